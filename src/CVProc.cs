/*
 * Runs one measurement and plots its samples as two series against time. SetForm builds the graph
 * from the tech settings and the experiment dictionary, and fills the parameter labels. PaintProc
 * writes the start code, starts a UI timer and launches a reader thread that decodes packets into
 * points. The reader and the timer share two auto-reset events: the reader sets them when data
 * ends or a read fails, and the next tick resets the buttons and stops redrawing. Stop, Pause and
 * Resume each write a one-value command through the same device channel.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using ZedGraph;

namespace SECMGUI
{
    /// <summary>
    /// SetForm must run before PaintProc, since PaintProc, the reader and the timer all use the
    /// form and main window stored there.
    /// </summary>
    class CVProc : OperateObject
    {
        private SECMMainForm mainForm;
        private SecmForm sf;
        private FormConfig fc;
        /// <summary>
        /// Remade by PaintProc and Resume; Stop and Pause only stop it. Its ticks run on the UI
        /// thread, where the events are polled.
        /// </summary>
        private System.Windows.Forms.Timer zedgraph_refresh;
        /// <summary>
        /// Holds the latest reader thread so Resume can tell whether one is still alive.
        /// </summary>
        private Thread reading;
        /// <summary>
        /// Seconds read from the dictionary in SetForm; zero until a call finds the key.
        /// </summary>
        private float Qtime;
        /// <summary>
        /// Set once the reader loop ends for any reason; one successful wait in TimerProcess clears
        /// it.
        /// </summary>
        private AutoResetEvent StopEvent = new AutoResetEvent(false);
        /// <summary>
        /// Set only when a read returns nonzero, and StopEvent is then set as well.
        /// </summary>
        private AutoResetEvent OutTimeEvent = new AutoResetEvent(false);

        public override void SetForm(SECMMainForm amain, IForm asf)
        {
            sf = (SecmForm)asf;
            mainForm = amain;
            // This local, not the field of the same name, carries the graph settings into
            // CreateGraph.
            FormConfig fc = new FormConfig();
            // These flags change only when the loop meets RadioButtons, and they gate labels for
            // keys met after it.
            bool isconstantP2 = false;
            bool isdifferP2 = false;
            bool isY2 = false;
            fc.setTitle(TechSetting.getTechData().GetTech());
            fc.setXAxis(TechSetting.getTechData().GetXAxis());
            fc.setYAxis(TechSetting.getTechData().GetYAxis());
            fc.setIsX2(false);
            fc.setYresult(TechSetting.getTechData().GetResult1());

            Dictionary<string, float> mydictionary = ExperimentParameter.getDictionary();
            // 0 or a missing key leaves the second axis off, 1 to 3 use the Y2 pair, and 4 or more
            // use the Y22 pair; for example 4 passes the > 0 test, fails < 4 and takes the else
            // branch.
            if (mydictionary.ContainsKey("RadioButtons"))
            {
                if (mydictionary["RadioButtons"] > 0)
                {
                    fc.setIsY2(true);
                    if (mydictionary["RadioButtons"] < 4)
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
                    fc.setIsY2(false);
            }
            else
                fc.setIsY2(false);
            sf.CreateGraph(fc);
            sf.setTech();
            sf.setLable(" ");
            // Without the key, Qtime keeps the value from an earlier call.
            if (mydictionary.ContainsKey("Quiet Time(s)"))
            {
                Qtime = mydictionary["Quiet Time(s)"];
            }
            foreach (KeyValuePair<string, float> k in mydictionary)
            {
                if (!(k.Key.Equals("TechCode") || k.Key.Equals("ParaNumber") 
                    || k.Key.Equals("UseDummyResistor") || k.Key.Equals("IRparameter")
                    || k.Key.Equals("PotentialFilter") || k.Key.Equals("WE1ConvFilter") || k.Key.Equals("WE1SignalFilter")
                    || k.Key.Equals("WE2ConvFilter") || k.Key.Equals("WE2SignalFilter") || k.Key.Equals("SwapWE1WE2")))
                {
                    if (k.Key.Equals("RadioButtons"))
                    {
                        // The float is truncated, so 1.9 counts as mode 1; a value outside 0 to 4
                        // sets no flag and writes no mode line.
                        int value = (int)k.Value;
                        if (value == 4 || value==0)
                        {
                            isdifferP2 = false;
                            isconstantP2 = false;
                            isY2 = false;

                            if (value == 4)
                                sf.setLable_for_we2("WE2 Mode = OCV");
                        }
                        else if (value == 1)
                        {
                            isconstantP2 = true;
                            isY2 = true;
                            sf.setLable_for_we2("WE2 Mode = Constant Potential");
                        }
                        else if (value == 2)
                        {
                            // Scan sets only isY2, so no potential line is written but the WE2
                            // sensitivity still is.
                            isY2 = true;
                            sf.setLable_for_we2("WE2 Mode = Scan");
                        }
                        else if (value == 3)
                        {
                            isdifferP2 = true;
                            isY2 = true;
                            sf.setLable_for_we2("WE2 Mode = Difference Scan");
                        }
                    }
                    else if (k.Key.Equals("ConstantPotential"))
                    {
                        // Written only if RadioButtons was enumerated earlier with mode 1;
                        // otherwise the flag is still false and the line is dropped.
                        if (isconstantP2)
                        {
                            sf.setLable_for_we2("WE2 Constant Potential = " + k.Value.ToString());
                        }
                    }
                    else if (k.Key.Equals("DifferencePotential"))
                    {
                        if (isdifferP2)
                        {
                            sf.setLable_for_we2("WE2 Difference Potential = " + k.Value.ToString());
                        }
                    }
                    else if (k.Key.Equals("Sensitivity"))
                    {
                        // The value, cast to int, indexes sensitivity_list, so 3 shows the fourth
                        // entry.
                        sf.setLable_for_we2(k.Key.ToString() + "=" + GlobalParameter.sensitivity_list[(int)k.Value]);
                    }
                    else if (k.Key.Equals("WE2Sensitivity"))
                    {
                        if (isY2)
                        {
                            sf.setLable_for_we2("WE2 Sensitivity=" + GlobalParameter.sensitivity_list[(int)k.Value]);
                        }
                    }
                    else
                    {
                        // Every other kept key, Quiet Time(s) included, shows as name = value.
                        sf.setLable_for_we2(k.Key.ToString() + " = " + k.Value.ToString());
                    }
                }
               
                
            }
        }

        public override void PaintProc()
        {
            zedgraph_refresh = new System.Windows.Forms.Timer();
            zedgraph_refresh.Tick += new EventHandler(TimerProcess);
            zedgraph_refresh.Interval = 100;																//刷新时间
            zedgraph_refresh.Stop();
            zedgraph_refresh.Start();
            // Clears events left from an earlier run so the first tick does not end this one.
            StopEvent.Reset();
            OutTimeEvent.Reset();
            start();
            // The reader thread waits the quiet time after the start code and before any
            // reading. Qtime 2.5 gives 2500 ms.
            Console.WriteLine(Qtime);
            // The form is marked running at once, before the quiet wait ends.
            TechniqueData.setStopped(false);  //将停止标志设为假
            sf.setRun(true);
            reading = new Thread(() => { System.Threading.Thread.Sleep((int)(Qtime * 1000)); ReadingProc(); });
            reading.Start();
        }

        private void ReadingProc()
        {
            // Each pass reads one packet of up to 512 bytes into a fresh buffer.
            while (true)
            {
                byte[] recvbytes = new byte[512];
                int len = ConfigData.ic.ReadFileSync(ref recvbytes);
                if (len != 0)
                {
                    OutTimeEvent.Set();
                    break;
                }
                // The float at offset 4 counts the floats that follow from offset 8, and zero
                // marks the end of data.
                float recvcode = BitConverter.ToSingle(recvbytes,4);
                if (recvcode == 0)
                    break;
                // Reads triples of time, x and y: with a count of 6 the bound is 6*4+4 = 28, so i
                // takes 8 and 20 and two points go to each series.
                for (int i = 8; i < (int)recvcode * 4 + 4; i += 12)
                {
                    float time = BitConverter.ToSingle(recvbytes, i);
                    float x = BitConverter.ToSingle(recvbytes, i + 4);
                    float y = BitConverter.ToSingle(recvbytes, i + 8);
                    // Points are added from this thread and drawn later by the timer.
                    sf.addPoint(time, x);
                    sf.addPoint2(time, y);
                }
            }
            // Reached after either break, so a failed read raises both events.
            StopEvent.Set();
        }

        /// <summary>
        /// Each tick can block the UI thread up to 10 ms per event, 20 ms when neither is set.
        /// </summary>
        private void TimerProcess(Object myObject, EventArgs myEventArgs)
        {
            if (StopEvent.WaitOne(10, true))
            {
                mainForm.ExperBtn(true, false,false);
                mainForm.setStop();
                sf.setRun(false);
                zedgraph_refresh.Stop();
            }
            // After a failed read, one tick runs the stop branch and then this one, which shows
            // the error box.
            if (OutTimeEvent.WaitOne(10, true))
            {
                MessageBox.Show("连接错误");
                mainForm.ExperBtn(true, false, false);
                mainForm.setStop();
                sf.setRun(false);
                zedgraph_refresh.Stop();
            }
            // Runs on the ending tick too, so the last points appear.
            sf.refresh_zedgraph();
        }
        public override void Stop()
        {
            ConfigData.ic.OpenFile();
            List<float> stoppoint = new List<float>();
            stoppoint.Add(7001);
            // Stop leaves the reader thread alone; only the redraw ends here.
            ConfigData.ic.WriteFile(stoppoint);
            zedgraph_refresh.Stop();
        }

        public override void Pause()
        {
            ConfigData.ic.OpenFile();
            List<float> stoppoint = new List<float>();
            stoppoint.Add(7002);
            ConfigData.ic.WriteFile(stoppoint);
            zedgraph_refresh.Stop();
        }

        public override void Resume()
        {
            // The replacement timer ticks every 50 ms, twice as often as the one PaintProc makes.
            zedgraph_refresh.Stop();
            zedgraph_refresh = new System.Windows.Forms.Timer();
            zedgraph_refresh.Tick += new EventHandler(TimerProcess);
            zedgraph_refresh.Interval = 50; 															//刷新时间
            zedgraph_refresh.Stop();
            zedgraph_refresh.Start();
            // A reader that ended during the pause left StopEvent set while no timer ran; clearing
            // it keeps the resumed run from ending on its first tick.
            StopEvent.Reset();
            OutTimeEvent.Reset();
            resumecmd();
            // A new reader starts only if the last has ended, and it reads at once with no quiet
            // wait.
            if (reading == null || !reading.IsAlive)
            {
                reading = new Thread(ReadingProc);
                reading.Start();
            }
        }

        /// <summary>
        /// Writes the single float 7003; start, Stop and Pause do the same with 7000, 7001 and
        /// 7002, each opening the channel first.
        /// </summary>
        private void resumecmd()
        {
            ConfigData.ic.OpenFile();
            List<float> stoppoint = new List<float>();
            stoppoint.Add(7003);
            ConfigData.ic.WriteFile(stoppoint);
        }

        private void start()
        {
            ConfigData.ic.OpenFile();
            List<float> stoppoint = new List<float>();
            stoppoint.Add(7000);
            ConfigData.ic.WriteFile(stoppoint);
        }

    }
}
