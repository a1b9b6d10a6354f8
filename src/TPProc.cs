/*
 * Runs one technique against the device behind ConfigData.ic and plots what it sends back. SetForm
 * must run first: it builds the chart axes and parameter labels from the experiment dictionary and
 * reads the quiet time. PaintProc sends the start command, starts a 100 ms UI timer and launches a
 * reader thread that sleeps for the quiet time and then parses frames into two chart series. The
 * reader reports to the UI only through two AutoResetEvents, one for a normal end and one for a
 * read failure. The timer polls these on each tick and restores the main form's controls when
 * either fires.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;

namespace SECMGUI
{
    class TPProc : OperateObject
    {
        private SECMMainForm mainForm;
        private SecmForm sf;
        private FormConfig fc;
        private System.Windows.Forms.Timer zedgraph_refresh;
        private Thread reading;
        /// <summary>
        /// Quiet time in seconds, copied from the dictionary by SetForm; PaintProc reads it, so the
        /// order SetForm then PaintProc matters.
        /// </summary>
        private float Qtime;

        /// <summary>
        /// Set by the reader when a frame reports a count of zero; an AutoResetEvent, so only one
        /// successful WaitOne in TimerProcess consumes each Set.
        /// </summary>
        private AutoResetEvent StopEvent = new AutoResetEvent(false);
        /// <summary>
        /// Set by the reader when ReadFileSync returns nonzero; in that case the reader exits
        /// without setting StopEvent.
        /// </summary>
        private AutoResetEvent OutTimeEvent = new AutoResetEvent(false);

        public override void SetForm(SECMMainForm amain, IForm asf)
        {
            sf = (SecmForm)asf;
            mainForm = amain;
            FormConfig fc = new FormConfig();
            bool isDifferenceMode = false;
            bool isConstPoteMode = false;
            bool needSensitivity = false;
            fc.setTitle(TechSetting.getTechData().GetTech());
            fc.setXAxis(TechSetting.getTechData().GetXAxis());
            fc.setYAxis(TechSetting.getTechData().GetYAxis());
            fc.setIsX2(false);
            fc.setYresult(TechSetting.getTechData().GetResult1());
            Dictionary<string, float> dict = ExperimentParameter.getDictionary();
            if (dict.ContainsKey("RadioButtons"))
            {
                // Any value above zero enables a second Y axis: 1 to 3 use GetY2Axis and
                // GetResult2, and 4 or more use GetY22Axis and GetResult22. For example, 4 gives
                // the Y22 pair and 0 gives no second axis.
                if (dict["RadioButtons"] > 0)
                {
                    fc.setIsY2(true);
                    if (dict["RadioButtons"] < 4)
                    {
                        fc.setY2Axis(TechSetting.getTechData().GetY2Axis());
                        fc.setY2result(TechSetting.getTechData().GetResult2());
                    }
                    else
                    {
                        fc.setY2Axis(TechSetting.getTechData().GetY22Axis());
                        fc.setY2result(TechSetting.getTechData().GetResult22());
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

            if (dict.ContainsKey("Quiet Time(s)"))
            {
                Qtime = dict["Quiet Time(s)"];
            }

            // The mode flags are set only when the RadioButtons entry is reached, so
            // DifferencePotential, ConstantPotential and WE2Sensitivity are labelled only if they
            // come after it in enumeration order.
            foreach (KeyValuePair<String, float> item in dict)
            {
                // These keys are left out of the parameter labels.
                if (item.Key.Equals("TechCode") || item.Key.Equals("ParaNumber") ||
                    item.Key.Equals("UseDummyResistor") || item.Key.Equals("IRparameter") ||
                    item.Key.Equals("PotentialFilter") || item.Key.Equals("WE1ConvFilter") ||
                    item.Key.Equals("WE1SignalFilter") || item.Key.Equals("WE2ConvFilter") ||
                    item.Key.Equals("WE2SignalFilter") || item.Key.Equals("SwapWE1WE2"))
                {
                    // do nothing
                }
                else if (item.Key.Equals("RadioButtons"))
                {
                    var v = (int)item.Value;

                    // Values 0 and 4 clear all three flags, and 4 also adds the OCV label. A value
                    // outside 0 to 4 leaves the flags as they were.
                    if (v == 4 || v == 0)
                    {
                        needSensitivity = false;
                        isDifferenceMode = false;
                        isConstPoteMode = false;
                        if (v == 4)
                        {
                            sf.setLable_for_we2("WE2 Mode = OCV");
                        }
                    }
                    else if (v == 1) // v = 1 constant potential
                    {
                        isConstPoteMode = true;
                        needSensitivity = true;
                        sf.setLable_for_we2("WE2 Mode = Constant Potential");
                    }
                    else if (v == 2)
                    {
                        needSensitivity = true;
                        sf.setLable_for_we2("WE2 Mode = Scan");
                    }
                    else if (v == 3)
                    {
                        isDifferenceMode = true;
                        needSensitivity = true;
                        sf.setLable_for_we2("WE2 Mode = Difference Scan");
                    }
                }
                else if (item.Key.Equals("DifferencePotential"))
                {
                    if (isDifferenceMode)
                    {
                        sf.setLable_for_we2("WE2 Difference Potential = " + item.Value.ToString());
                    }
                }
                else if (item.Key.Equals("ConstantPotential"))
                {
                    if (isConstPoteMode)
                    {
                        sf.setLable_for_we2("WE2 Constant Potential = " + item.Value.ToString());
                    }
                }
                else if (item.Key.Equals("Sensitivity"))
                {
                    // The float is truncated to an int to index sensitivity_list, so 2.0 selects
                    // entry 2 and the value must be a valid index.
                    sf.setLable_for_we2(item.Key.ToString () + "=" + GlobalParameter.sensitivity_list[(int)item.Value]);
                }
                else if (item.Key.Equals("WE2Sensitivity"))
                {
                    if (needSensitivity)
                    {
                        sf.setLable_for_we2("WE2 Sensitivity=" + GlobalParameter.sensitivity_list[(int)item.Value]);
                    }
                }
                else
                {
                    sf.setLable_for_we2(item.Key.ToString() + " = " + item.Value.ToString());
                }
            }
        }

        public override void PaintProc()
        {
            // process the parameters
            zedgraph_refresh = new System.Windows.Forms.Timer();
            // UI-thread timer, so TimerProcess can touch the forms directly. Resume rebuilds it at
            // 50 ms.
            zedgraph_refresh.Tick += new EventHandler(TimerProcess);
            zedgraph_refresh.Interval = 100;
            zedgraph_refresh.Stop();
            zedgraph_refresh.Start();

            // Clears signals left from an earlier run, which would otherwise end the new run on
            // the first tick.
            StopEvent.Reset();
            OutTimeEvent.Reset();
            // The start command goes out before the reader thread exists.
            start();
            // The reader thread waits the quiet time after the start command. Reading
            // begins only after it, and Qtime stays 0 when no quiet time is set.
            Console.WriteLine(Qtime);

            TechniqueData.setStopped(false);
            sf.setRun(true);
            // The quiet time is truncated to whole milliseconds, so 2.5 s becomes 2500 ms. The
            // sleep runs on the reader thread, so the graph timer keeps ticking meanwhile.
            reading = new Thread(new ThreadStart(() => { Thread.Sleep((int)(Qtime * 1000)); ReadingProc(); }));
            reading.Start();
        }

        private void ReadingProc()
        {
            while (true)
            {
                Byte[] readBytes = new Byte[512];
                // A nonzero return is treated as failure: OutTimeEvent is raised and the loop
                // ends.
                int n = ConfigData.ic.ReadFileSync(ref readBytes);
                if (n != 0)
                {
                    OutTimeEvent.Set();   //设置超时事件
                    break;
                }

                // The float at byte offset 4 is a count, and zero ends the run normally. Records
                // start at offset 8 and are 12 bytes each: x, y, then a third float that is read
                // and discarded. For example, a count of 26 gives a bound of 108, so records are
                // read at 8, 20, up to 104, which makes nine records.
                float frame2 = BitConverter.ToSingle(readBytes, 4);
                if (frame2 == 0)
                {
                    break;
                }
                for (int i = 8; i < (int)frame2 * 4 + 4; i += 12)
                {
                    float fdata = BitConverter.ToSingle(readBytes, i);
                    float fdata2 = BitConverter.ToSingle(readBytes, i + 4);
                    BitConverter.ToSingle(readBytes, i + 8);

                    // The first series plots log10 of the second value, so a zero gives negative
                    // infinity and a negative value gives NaN. The second series gets the raw
                    // value.
                    sf.addPoint(fdata, Math.Log10(fdata2));
                    sf.addPoint2(fdata, fdata2);
                }
            }
            StopEvent.Set();
        }

        private void TimerProcess(Object myObject, EventArgs myEventArgs)
        {
            // Each WaitOne can block the UI thread for up to 10 ms, so a tick may take about 20 ms
            // before the graph is redrawn.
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
            sf.refresh_zedgraph();
        }

        public override void Stop()
        {
            // Sends 7001 and stops the timer but leaves the reader thread alone. The reader ends
            // only when it reads a zero count or its read fails.
            ConfigData.ic.OpenFile();
            List<float> space = new List<float>();
            space.Add(7001);
            ConfigData.ic.WriteFile(space);
            zedgraph_refresh.Stop();
        }


        public override void Pause()
        {
            // Sends 7002 and stops the timer. The reader thread keeps running and stays blocked in
            // ReadFileSync.
            ConfigData.ic.OpenFile();
            List<float> space = new List<float>();
            space.Add(7002);
            ConfigData.ic.WriteFile(space);
            zedgraph_refresh.Stop();
        }

        public override void Resume()
        {
            // The old timer is stopped before being replaced, so only the new one drives
            // TimerProcess.
            zedgraph_refresh.Stop();
            zedgraph_refresh = new System.Windows.Forms.Timer();
            zedgraph_refresh.Tick += new EventHandler(TimerProcess);
            zedgraph_refresh.Interval = 50;
            zedgraph_refresh.Stop();
            zedgraph_refresh.Start();

            StopEvent.Reset();
            OutTimeEvent.Reset();
            resumecmd();
            // The reader is restarted only if it has ended, which keeps two readers off the same
            // device. There is no quiet-time wait on this path.
            if (reading == null || !reading.IsAlive)
            {
                reading = new Thread(new ThreadStart(ReadingProc));
                reading.Start();
            }
        }

        private void resumecmd()
        {
            ConfigData.ic.OpenFile();
            List<float> space = new List<float>();
            space.Add(7003);
            ConfigData.ic.WriteFile(space);
        }

        /// <summary>
        /// Like Stop, Pause and resumecmd, this opens the device and writes a single-float command
        /// list, here 7000.
        /// </summary>
        private void start()
        {
            ConfigData.ic.OpenFile();
            List<float> space = new List<float>();
            space.Add(7000);
            ConfigData.ic.WriteFile(space);
        }
    }
}
