/*
 * Runs one experiment and keeps two plots: potential against a running sum of current times the
 * sample interval, and potential against raw current. SetForm builds the graph and the parameter
 * labels from the shared experiment dictionary. PaintProc then sends the start code and starts a
 * WinForms refresh timer. After the quiet time, it starts a reader thread that parses device
 * packets into points. When the reader ends it signals StopEvent or OutTimeEvent, and TimerProcess
 * consumes those signals on the UI thread to reset the buttons and stop the timer.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;

namespace SECMGUI
{
    class BEProc : OperateObject
    {
        private SECMMainForm mainForm;
        private SecmForm sf;
        private FormConfig fc;
        private System.Windows.Forms.Timer zedgraph_refresh;
        private System.Threading.Thread reading;
        /// <summary>
        /// Quiet time in seconds, taken from the "Quiet Time(s)" entry. If that key is missing, the
        /// field keeps its prior value (0 on a fresh instance), so the reader starts without delay.
        /// </summary>
        private float Qtime;

        public override void SetForm(SECMMainForm amain, IForm asf)
        {
            sf = (SecmForm)asf;
            mainForm = amain;

            FormConfig formconfig = new FormConfig();

            formconfig.setTitle(TechSetting.getTechData().GetTech());
            formconfig.setXAxis(TechSetting.getTechData().GetXAxis());
            formconfig.setYAxis(TechSetting.getTechData().GetYAxis());
            formconfig.setIsX2(false);
            formconfig.setYresult("i-v");
            Dictionary<String, float> dic = ExperimentParameter.getDictionary();

            if (dic.ContainsKey("RadioButtons"))
            {
                // Any value above 0 turns on a second Y axis: 1 to 3 take GetY2Axis, and 4 and
                // above take GetY22Axis.
                if (dic["RadioButtons"] > 0)
                {
                    formconfig.setIsY2(true);
                    if (dic["RadioButtons"] < 4)
                    {
                        formconfig.setY2Axis(TechSetting.getTechData().GetY2Axis());
                        formconfig.setY2result("i-v");
                    }
                    else
                    {
                        formconfig.setY2Axis(TechSetting.getTechData().GetY22Axis());
                        formconfig.setY2result("i-v");
                    }
                }
                else { formconfig.setIsY2(false); }
            }
            else { formconfig.setIsY2(false); }

            sf.CreateGraph2(formconfig);
            sf.setTech();
            sf.setLable(" ");

            if (dic.ContainsKey("Quiet Time(s)"))
            {
                Qtime = dic["Quiet Time(s)"];
            }

            // Each entry except TechCode and ParaNumber becomes one label line. Sensitivity
            // entries show the sensitivity_list item at the truncated value, so 2.0 shows
            // sensitivity_list[2] rather than the number.
            foreach (KeyValuePair<String, float> kvp in dic)
            {
                if (!kvp.Key.Equals("TechCode") && !kvp.Key.Equals("ParaNumber"))
                {
                    if (kvp.Key.Equals("Sensitivity"))
                    {
                        sf.setLable(kvp.Key.ToString() + "=" + GlobalParameter.sensitivity_list[((int)kvp.Value)]);
                    }
                    else if (kvp.Key.Equals("WE2Sensitivity"))
                    {
                        sf.setLable(kvp.Key.ToString() + "=" + GlobalParameter.sensitivity_list[((int)kvp.Value)]);
                    }
                    else
                    {
                        sf.setLable(kvp.Key.ToString() + " = " + kvp.Value.ToString());
                    }
                 }
            }
            
        }

        public override void PaintProc()
        {
            zedgraph_refresh = new System.Windows.Forms.Timer();
            zedgraph_refresh.Tick += new EventHandler(TimerProcess);
            zedgraph_refresh.Interval = 100;
            zedgraph_refresh.Stop();
            zedgraph_refresh.Start();

            // The events are cleared so a signal left by an earlier run does not end this one on
            // the first tick.
            StopEvent.Reset();
            OutTimeEvent.Reset();
            TechniqueData.setStopped(false);
            sf.setRun(true);
            start();
            // Seconds become milliseconds, so 2.5 s sleeps 2500 ms. The reader thread sleeps, so
            // timer ticks go on meanwhile.
            Console.WriteLine(Qtime);
            reading = new System.Threading.Thread(() => { System.Threading.Thread.Sleep((int)(Qtime * 1000)); ReadingProc(); });
            reading.Start();

        }
        private AutoResetEvent StopEvent = new AutoResetEvent(false);
        private AutoResetEvent OutTimeEvent = new AutoResetEvent(false);

        /// <summary>
        /// A nonzero read result sets OutTimeEvent and leaves the loop, and StopEvent is set after
        /// the loop as well, so a timeout raises both events. A zero count ends the loop with
        /// StopEvent alone.
        /// </summary>
        private void ReadingProc()
        {
                // Running sum over all packets of current1 times the sample interval. For example,
                // an interval of "0.5" with currents 2 then 4 gives 1, then 3.
                float num = 0;
                while (true)
                {
                    Byte[] ReadBuffer = new Byte[512];
                    int OutTime = ConfigData.ic.ReadFileSync(ref ReadBuffer);
                    if (OutTime != 0)
                    {
                        OutTimeEvent.Set();
                        break;
                    }
                    same.dataType _dataType;
                    _dataType.temp = BitConverter.ToSingle(ReadBuffer, 4);
                    if (_dataType.temp == 0)
                    {
                        break;
                    }
                    int i;
                    float potential;
                    // Points are three floats, 12 bytes each, starting at offset 8 while the
                    // offset stays below count*4+4. A count of 7 gives bound 32 and points at 8
                    // and 20; a count of 4 gives one point at 8.
                    for (i = 8; i < (int)_dataType.temp * 4 + 4; i = i + 3 * 4)
                    {

                        potential = BitConverter.ToSingle(ReadBuffer, i);
                        float current1 = BitConverter.ToSingle(ReadBuffer, i + 4);
                        float current2 = BitConverter.ToSingle(ReadBuffer, i + 8);
                        // float.Parse reads the interval text with the current culture on every
                        // point and throws on text it cannot parse.
                        num += current1*float.Parse(TechniqueData.getBEDefault().getSampleinterval());
                        sf.addPointTime(potential, num);
                        sf.add_list2(potential, current1);

                    }
                }
                StopEvent.Set();
        }
        private void TimerProcess(Object myObject, EventArgs myEventArgs)
        {
            // WaitOne consumes the AutoResetEvent signal, so each end of run is handled once. Each
            // check holds the UI thread for up to 10 ms.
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
            // Redraws on every tick, including the one that ends the run, so the last points
            // appear.
            sf.refresh_zedgraph();
        }
        /// <summary>
        /// Writes 7001 and halts the refresh. The reader thread is left to end through a timeout or
        /// a zero count, and with the timer stopped nothing polls its events.
        /// </summary>
        public override void Stop()
        {
            ConfigData.ic.OpenFile();
            List<float> WriteBuffer = new List<float>();
            WriteBuffer.Add(7001);
            ConfigData.ic.WriteFile(WriteBuffer);
            zedgraph_refresh.Stop();

        }
        /// <summary>
        /// Writes 7002 and halts the refresh. The reader thread stays in its read loop, so Resume
        /// can find it still alive.
        /// </summary>
        public override void Pause()
        {
            ConfigData.ic.OpenFile();
            List<float> WriteBuffer = new List<float>();
            WriteBuffer.Add(7002);
            ConfigData.ic.WriteFile(WriteBuffer);
            zedgraph_refresh.Stop();

        }
        /// <summary>
        /// Swaps in a 50 ms timer, clears stale events and writes 7003. It starts a reader, with no
        /// quiet-time wait, only if the earlier thread has ended, so resuming does not add a second
        /// reader.
        /// </summary>
        public override void Resume()
        {
            zedgraph_refresh.Stop();
            zedgraph_refresh = new System.Windows.Forms.Timer();
            zedgraph_refresh.Tick += new EventHandler(TimerProcess);
            zedgraph_refresh.Interval = 50;
            zedgraph_refresh.Stop();
            zedgraph_refresh.Start();
            StopEvent.Reset();
            OutTimeEvent.Reset();
            resumecmd();
            if (reading == null || !reading.IsAlive)
            {
                reading = new System.Threading.Thread(ReadingProc);
                reading.Start();
            }

        }
        private void resumecmd()
        {
            ConfigData.ic.OpenFile();
            List<float> WriteBuffer = new List<float>();
            WriteBuffer.Add(7003);
            ConfigData.ic.WriteFile(WriteBuffer);
        }
        private void start()
        {
            ConfigData.ic.OpenFile();
            List<float> WriteBuffer = new List<float>();
            WriteBuffer.Add(7000);
            ConfigData.ic.WriteFile(WriteBuffer);
        }
    }
}
