/*
 * Runs a streaming measurement. SetForm sets up the graph axes and parameter labels. PaintProc
 * sends a start command and launches a background thread that reads 512-byte frames from the
 * device and adds time/WE1/WE2 points. A UI timer redraws the graph and reacts when reading ends
 * or fails. The reader thread and the timer share only StopEvent and OutTimeEvent. SetForm must
 * run before PaintProc, because it creates the graph and sets the quiet time.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System;
using System.Threading;

namespace SECMGUI
{
    class MCSProc:OperateObject
    {
        private SECMMainForm mainForm;
        private SecmForm sf;
        private FormConfig fc;
        private System.Windows.Forms.Timer zedgraph_refresh;
        private Thread reading;
        /// <summary>
        /// Both events auto-reset, so a successful WaitOne in TimerProcess consumes the signal and
        /// its handling runs once per set.
        /// </summary>
        private AutoResetEvent StopEvent = new AutoResetEvent(false);
        private AutoResetEvent OutTimeEvent = new AutoResetEvent(false);
        /// <summary>
        /// Quiet time in seconds; it stays 0 when the parameter is absent, so the reader starts
        /// without delay.
        /// </summary>
        private float Qtime;
        public override void SetForm(SECMMainForm amain, IForm asf)
        {
            this.sf = (SecmForm)asf;
            this.mainForm = amain;
            FormConfig fc = new FormConfig();
            fc.setTitle(TechSetting.getTechData().GetTech());
            fc.setXAxis(TechSetting.getTechData().GetXAxis());
            fc.setYAxis(TechSetting.getTechData().GetYAxis());
            fc.setIsX2(false);
            fc.setYresult(TechSetting.getTechData().GetResult1());
            Dictionary<string, float> parameter = ExperimentParameter.getDictionary();
            // A RadioButtons value above 0 adds a second Y axis: values 1 to 3 reuse the primary Y
            // axis label, and 4 or more take the technique's Y2 axis label.
            if (parameter.ContainsKey("RadioButtons"))
            {
                if (parameter["RadioButtons"] > 0)
                {
                    fc.setIsY2(true);
                    if (parameter["RadioButtons"] < 4)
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
                {
                    fc.setIsY2(false);
                }
            }
            else
            {
                fc.setIsY2(false);
            }
            sf.CreateGraph(fc);
            sf.setTech();
            sf.setLable(" ");
            if (parameter.ContainsKey("Quiet Time(s)"))
            {
                Qtime = parameter["Quiet Time(s)"];
            }
            // Every parameter except TechCode and ParaNumber becomes a label line, in dictionary
            // order.
            foreach (KeyValuePair<string, float> k in parameter)
            {
                if (!k.Key.Equals("TechCode") 
                    && !k.Key.Equals("ParaNumber"))
                {
                    if (k.Key.Equals("Sensitivity"))
                    {
                        // The stored value is an index into sensitivity_list, so it is cast to int
                        // before lookup.
                        sf.setLable(k.Key.ToString() + "=" + GlobalParameter.sensitivity_list[(int)k.Value]);
                    }
                    else if (k.Key.Equals("WE2Sensitivity"))
                    {
                        sf.setLable(k.Key.ToString() + "=" + GlobalParameter.sensitivity_list[(int)k.Value]);
                    }
                    else
                    {
                        sf.setLable(k.Key.ToString() + " = " + k.Value);
                    }
                }
            }           
        }

        public override void PaintProc()
        {
            zedgraph_refresh = new System.Windows.Forms.Timer();
            zedgraph_refresh.Tick+= TimerProcess;
            zedgraph_refresh.Interval = 100;
            zedgraph_refresh.Stop();
            zedgraph_refresh.Start();
            StopEvent.Reset();
            OutTimeEvent.Reset();
            start();
            // The reader thread waits the quiet time after the start command, before
            // any frame is read; a value of 0 means no wait.
            Console.WriteLine(Qtime);
            TechniqueData.setStopped(false);
            sf.setRun(true);
            // The thread sleeps Qtime*1000 ms, truncated to whole milliseconds; for example, 2.5 s
            // gives 2500 ms.
            reading = new Thread(() => { System.Threading.Thread.Sleep((int)(Qtime*1000)); ReadingProc(); });
            reading.Start();
        }

        private void ReadingProc()
        {
            while (true)
            {
                byte[] readbuffer = new byte[512];
                // A non-zero state is treated as a failed read. The loop exits, and StopEvent is
                // still set below, so TimerProcess sees both events.
                int state=ConfigData.ic.ReadFileSync(ref readbuffer);
                if (state != 0)
                {
                    OutTimeEvent.Set();
                    break;
                }

                // Frame layout: the float at byte 4 counts 4-byte words starting at byte 4,
                // including itself. Triples of time, WE1 and WE2 follow from byte 8. A count of 0
                // ends the run.
                float len = BitConverter.ToSingle(readbuffer, 4);
                if (len == 0)
                {
                    break;
                }
                // With len = 7 the bound is 7*4+4 = 32, so i takes 8 and 20, giving two points
                // from bytes 8 to 31.
                for (int i = 8; i < (int)len * 4 + 4; i = i + 12)
                {
                    float time = BitConverter.ToSingle(readbuffer, i);
                    float WE1 = BitConverter.ToSingle(readbuffer, i + 4);
                    float WE2 = BitConverter.ToSingle(readbuffer, i + 8);

                    sf.addPoint(time, WE1);
                    sf.addPoint2(time, WE2);
                }
            }
            StopEvent.Set();
        }

        private void TimerProcess(Object myObject, EventArgs myEventArgs)
        {
            // WaitOne blocks the UI thread for up to 10 ms on each wait, so a tick can take about
            // 20 ms before redrawing.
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
            // The redraw runs after the stop checks, so points added just before the reader ended
            // are still drawn.
            sf.refresh_zedgraph();
        }

        public override void Stop()
        {
            // Commands go out as one float over a freshly opened channel: 7000 starts, 7001 stops,
            // 7002 pauses and 7003 resumes. The reader thread is not ended here, and with the
            // timer stopped, a later StopEvent is not handled until PaintProc or Resume resets it.
            ConfigData.ic.OpenFile();
            List<float> data = new List<float>();
            data.Add(7001);
            ConfigData.ic.WriteFile(data);
            zedgraph_refresh.Stop();
        }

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
            // The old timer is stopped and replaced by one that ticks every 50 ms instead of 100
            // ms.
            zedgraph_refresh = new System.Windows.Forms.Timer();
            zedgraph_refresh.Tick+=TimerProcess;
            zedgraph_refresh.Interval = 50;
            zedgraph_refresh.Stop();
            zedgraph_refresh.Start();
            StopEvent.Reset();
            OutTimeEvent.Reset();
            resumecmd();
            // A new reader starts only if the previous one has ended. It gets no quiet-time delay.
            if (reading == null || !reading.IsAlive)
            {
                reading = new Thread(ReadingProc);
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

        private void start()
        {
            ConfigData.ic.OpenFile();
            List<float> data = new List<float>();
            data.Add(7000);
            ConfigData.ic.WriteFile(data);
        }
    }
}
