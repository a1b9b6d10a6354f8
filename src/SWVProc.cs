/*
 * Drives a measurement run on the device reached through ConfigData.ic and plots its data live.
 * SetForm must run first: it builds the graph setup and parameter labels from the experiment
 * dictionary and stores the quiet time. PaintProc sends the start command, then starts a UI timer
 * and a background thread. After the quiet time, that thread reads 512-byte packets and adds each
 * point to two curves. The reader reports its end through StopEvent or OutTimeEvent, which the
 * timer polls to reset the main form and stop itself.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;

namespace SECMGUI
{
    class SWVProc : OperateObject
    {
        private SECMMainForm mainForm;
        private SecmForm sf;
        private FormConfig fc;
        private System.Windows.Forms.Timer zedgraph_refresh;
        private System.Threading.Thread reading;
        /// <summary>
        /// Set by the reader thread whenever its loop ends, for any reason; polled and auto-cleared
        /// by TimerProcess on the UI thread.
        /// </summary>
        private AutoResetEvent StopEvent = new AutoResetEvent(false);
        /// <summary>
        /// Set by the reader thread only when a read returns a nonzero code.
        /// </summary>
        private AutoResetEvent OutTimeEvent = new AutoResetEvent(false);
        /// <summary>
        /// Quiet time in seconds; stays 0 if the key is absent, so the reader starts at once.
        /// </summary>
        float Qtime;
        public override void SetForm(SECMMainForm amain, IForm asf)
        {
            sf = (SecmForm)asf;
            mainForm = amain;

            fc = new FormConfig();
            fc.setTitle(TechSetting.getTechData().GetTech());
            fc.setXAxis(TechSetting.getTechData().GetXAxis());
            fc.setYAxis(TechSetting.getTechData().GetYAxis());
            fc.setIsX2(false);
            fc.setYresult(TechSetting.getTechData().GetResult1());

            Dictionary<string, float> dic =  ExperimentParameter.getDictionary();
            // A RadioButtons value above 0 adds a second Y axis. Values below 4 reuse the primary
            // Y axis label and 4 or more use the technique's Y2 axis; a missing key or a value of
            // 0 or less keeps one axis.
            if (dic.ContainsKey("RadioButtons"))
            {
                if (dic["RadioButtons"] > 0)
                {
                    fc.setIsY2(true);
                    if (dic["RadioButtons"] < 4)
                    {
                        fc.setY2Axis(TechSetting.getTechData().GetYAxis());
                        fc.setY2result("i-v");
                    }
                    else
                    {
                        fc.setY2Axis(TechSetting.getTechData().GetY2Axis());
                        fc.setY2result("i-v");
                    }
                }
                else
                    fc.setIsY2(false);
            }
            else
                fc.setIsY2(false);

            sf.CreateGraph(fc);
            sf.setTech();
            sf.setLable(" ");
            if (dic.ContainsKey("Quiet Time(s)"))
            {
                Qtime = dic["Quiet Time(s)"];
            }
            // Each parameter becomes one label, except TechCode and ParaNumber. Sensitivity values
            // are truncated to an index into sensitivity_list, so 3.0 shows the list's fourth
            // entry.
            foreach (KeyValuePair<string, float> pair in dic)
            {
                if (!pair.Key.Equals("TechCode") && !pair.Key.Equals("ParaNumber"))
                {
                    if (pair.Key.Equals("Sensitivity"))
                    {
                        sf.setLable(pair.Key.ToString() + "=" + GlobalParameter.sensitivity_list[(int)pair.Value]);
                    }
                    else if (pair.Key.Equals("WE2Sensitivity"))
                    {
                        sf.setLable(pair.Key.ToString() + "=" + GlobalParameter.sensitivity_list[(int)pair.Value]);
                    }
                    else
                        sf.setLable(pair.Key.ToString() + " = " + pair.Value.ToString());
                }
            }
        }

        public override void PaintProc()
        {
            // A WinForms timer, so TimerProcess runs on the UI thread and redraws every 100 ms.
            zedgraph_refresh = new System.Windows.Forms.Timer();
            zedgraph_refresh.Tick += new EventHandler(TimerProcess);
            zedgraph_refresh.Interval = 100;
            zedgraph_refresh.Stop();
            zedgraph_refresh.Start();
            // Clears signals left from an earlier run so the new timer does not end this one at
            // once.
            StopEvent.Reset();
            OutTimeEvent.Reset();
            start();
            // The device is told to start before the quiet period elapses, and reading only begins
            // after it. The wait runs on the reader thread.
            Console.WriteLine(Qtime);
            TechniqueData.setStopped(false);
            sf.setRun(true);
            reading = new System.Threading.Thread(() => { Thread.Sleep((int)(Qtime*1000)); ReadingProc(); });
            reading.Start();
        }

        private void ReadingProc()
        {
            while (true)
            {
                byte[] bytes = new byte[64 * 8];
                // A nonzero return ends the loop as a connection failure; StopEvent is still set
                // after the loop, so both events fire.
                int ret = ConfigData.ic.ReadFileSync(ref bytes);
                if (ret != 0)
                {
                    OutTimeEvent.Set();
                    break;
                }
                float count = System.BitConverter.ToSingle(bytes, 4);
                // A count of zero ends the run normally.
                if (count == 0.0f)
                {
                    break;
                }
                // The float at byte 4 counts the values that follow from byte 8, so points stop at
                // byte count*4+4. With count = 6, the bound is 28, so i takes 8 and 20, giving two
                // points. The second test keeps a large count from reading past the 512-byte
                // buffer.
                for (int i = 8; i < (int)count * 4 + 4 && i + 12 <= bytes.Length; i = i + 12)
                {
                    float tx = System.BitConverter.ToSingle(bytes, i);
                    float ycc = System.BitConverter.ToSingle(bytes, i +4);
                    float ycw = System.BitConverter.ToSingle(bytes, i + 8);
                    // Each 12-byte point holds x followed by two y values, which go to the two
                    // curves at the same x.
                    sf.addPoint(tx, ycc);
                    sf.addPoint2(tx, ycw);
                }

            }
            StopEvent.Set();
        }

        private void TimerProcess(Object myObject, EventArgs myEventArgs)
        {
            // WaitOne with a 10 ms timeout both tests and clears the auto-reset event, so each end
            // is handled once. After a read failure both blocks run on the same tick.
            if (StopEvent.WaitOne(10, true))
            {
                mainForm.ExperBtn(true, false, false);
                mainForm.setStop();
                sf.setRun(false);
                zedgraph_refresh.Stop();
            }
            if (OutTimeEvent.WaitOne(10, true))
            {
                MessageBox.Show("连接错误");
                mainForm.ExperBtn(true, false, false);
                mainForm.setStop();
                sf.setRun(false);
                zedgraph_refresh.Stop();
            }
            // Redraws on every tick, including the last, so points added just before the end
            // appear.
            sf.refresh_zedgraph();
        }

        /// <summary>
        /// Sends code 7001 and stops redrawing; the reader thread keeps running until a read fails
        /// or returns a zero count.
        /// </summary>
        public override void Stop()
        {
            ConfigData.ic.OpenFile();
            List<float> data = new List<float>();
            data.Add(7001);
            ConfigData.ic.WriteFile(data);
            zedgraph_refresh.Stop();
        }
        /// <summary>
        /// Sends code 7002; the reader thread may still be alive, so Resume starts a new one only
        /// if it has ended.
        /// </summary>
        public override void Pause()
        {
            ConfigData.ic.OpenFile();
            List<float> data = new List<float>();
            data.Add(7002);
            ConfigData.ic.WriteFile(data);
            zedgraph_refresh.Stop();
        }
        public override void Resume()
        {
            zedgraph_refresh.Stop();

            // The new timer ticks every 50 ms, twice the first run's rate; the old timer is
            // stopped but keeps its Tick handler.
            zedgraph_refresh = new System.Windows.Forms.Timer();
            zedgraph_refresh.Tick += new EventHandler(TimerProcess);
            zedgraph_refresh.Interval = 50;
            zedgraph_refresh.Stop();
            zedgraph_refresh.Start();
            StopEvent.Reset();
            OutTimeEvent.Reset();
            resumecmd();
            // A new reader starts only if the old one has finished, and it skips the quiet-time
            // wait.
            if (reading == null || !reading.IsAlive)
            {
                reading = new System.Threading.Thread(ReadingProc);
                reading.Start();
            }
        }

        private void resumecmd()
        {
            ConfigData.ic.OpenFile();
            List<float> data = new List<float>();
            data.Add(7003);
            ConfigData.ic.WriteFile(data);
        }

        /// <summary>
        /// Each command is an OpenFile followed by WriteFile of one float code.
        /// </summary>
        private void start()
        {
            ConfigData.ic.OpenFile();
            List<float> data = new List<float>();
            data.Add(7000);
            ConfigData.ic.WriteFile(data);
        }
    }
}
