/*
 * Runs one measurement and plots each sample's two values as time series on the graph made by
 * CreateGraph2. SetForm sets a fixed "i-v" main result, picks the second axis from the
 * RadioButtons mode and writes the parameter labels. PaintProc marks the form running, writes the
 * start code and launches a reader thread. The reader decodes packets into points and signals the
 * UI timer through two auto-reset events when data ends or a read fails. Stop, Pause and Resume
 * send one-value commands over the same channel.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using ZedGraph;

namespace SECMGUI
{
    /// <summary>
    /// SetForm has to come first, because every later method uses the form and main window it
    /// stores.
    /// </summary>
    class MPSProc : OperateObject
    {
        private SECMMainForm mainForm;
        private SecmForm sf;
        private FormConfig fc;
        /// <summary>
        /// Created in PaintProc and again in Resume; its Tick handler does the polling and
        /// redrawing.
        /// </summary>
        private System.Windows.Forms.Timer zedgraph_refresh;
        private Thread reading;
        /// <summary>
        /// Zero until SetForm finds the Quiet Time(s) key.
        /// </summary>
        private float Qtime;
        /// <summary>
        /// Raised when the reader loop exits, both at end of data and after a failed read.
        /// </summary>
        private AutoResetEvent StopEvent = new AutoResetEvent(false);
        /// <summary>
        /// Raised only by a nonzero read result.
        /// </summary>
        private AutoResetEvent OutTimeEvent = new AutoResetEvent(false);

        public override void SetForm(SECMMainForm amain, IForm asf)
        {
            sf = (SecmForm)asf;
            mainForm = amain;
            // The graph settings travel in this local, while the field of the same name stays
            // unset.
            FormConfig fc = new FormConfig();
            bool isconstantP2 = false;
            bool isdifferP2 = false;
            // Flags filled in only when the loop reaches RadioButtons; keys enumerated before it
            // see them all false.
            bool isY2 = false;
            fc.setTitle(TechSetting.getTechData().GetTech());
            fc.setXAxis(TechSetting.getTechData().GetXAxis());
            fc.setYAxis(TechSetting.getTechData().GetYAxis());
            fc.setIsX2(false);
            fc.setYresult("i-v");

            Dictionary<string, float> mydictionary = ExperimentParameter.getDictionary();
            if (mydictionary.ContainsKey("RadioButtons"))
            {
                // The mode turns the second axis on for any value above 0; 1 to 3 take the Y2 axis
                // and result, and 4 or more take the Y22 pair.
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
            sf.CreateGraph2(fc);
            sf.setTech();
            sf.setLable(" ");
            if (mydictionary.ContainsKey("Quiet Time(s)"))
            {
                Qtime = mydictionary["Quiet Time(s)"];
            }
            foreach (KeyValuePair<string, float> k in mydictionary)
            {
                // Filter, swap and bookkeeping keys in this list never appear as labels.
                if (!(k.Key.Equals("TechCode") || k.Key.Equals("ParaNumber")
                    || k.Key.Equals("UseDummyResistor") || k.Key.Equals("IRparameter")
                    || k.Key.Equals("PotentialFilter") || k.Key.Equals("WE1ConvFilter") || k.Key.Equals("WE1SignalFilter")
                    || k.Key.Equals("WE2ConvFilter") || k.Key.Equals("WE2SignalFilter") || k.Key.Equals("SwapWE1WE2")))
                {
                    if (k.Key.Equals("RadioButtons"))
                    {
                        // Truncation makes 3.7 mode 3; other values write no mode line and change
                        // no flag.
                        int value = (int)k.Value;
                        if (value == 4 || value == 0)
                        {
                            isdifferP2 = false;
                            isconstantP2 = false;
                            isY2 = false;

                            // Mode 0 writes nothing, mode 4 the OCV line; both clear every WE2
                            // flag.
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
                        // Shown only in mode 1, and only if RadioButtons came earlier in the
                        // enumeration.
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
                        // The truncated value picks an entry of sensitivity_list, for example 0
                        // the first.
                        sf.setLable_for_we2(k.Key.ToString() + "=" + GlobalParameter.sensitivity_list[(int)k.Value]);
                    }
                    else if (k.Key.Equals("WE2Sensitivity"))
                    {
                        // Modes 1, 2 and 3 show WE2 sensitivity; modes 0 and 4 hide it.
                        if (isY2)
                        {
                            sf.setLable_for_we2("WE2 Sensitivity=" + GlobalParameter.sensitivity_list[(int)k.Value]);
                        }
                    }
                    else
                    {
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
            // Clears events from a previous run so the first tick does not end this one.
            StopEvent.Reset();
            OutTimeEvent.Reset();
            TechniqueData.setStopped(false);  //将停止标志设为假
            // The form is marked running before the start code is written.
            sf.setRun(true);
            start();
            // The reader thread waits Qtime seconds before reading starts, so 0.5 gives 500
            // ms. If the key is absent, Qtime keeps its earlier value.
            Console.WriteLine(Qtime);
            reading = new Thread(() => { System.Threading.Thread.Sleep((int)(Qtime * 1000)); ReadingProc(); });
            reading.Start();
        }

        private void ReadingProc()
        {
            while (true)
            {
                // A new 512-byte buffer for each packet read.
                byte[] recvtype = new byte[512];
                int len = ConfigData.ic.ReadFileSync(ref recvtype);
                // Any nonzero return ends reading and raises the timeout event.
                if (len != 0)
                {
                    OutTimeEvent.Set();
                    break;
                }
                // Offset 4 holds the count of floats from offset 8 on, and a count of zero ends
                // the run normally.
                float recvcode = BitConverter.ToSingle(recvtype, 4);
                if (recvcode == 0)
                    break;
                // Steps 12 bytes per sample: a count of 9 gives the bound 40, so i takes 8, 20 and
                // 32, which is three samples.
                for (int i = 8; i < (int)recvcode * 4 + 4; i += 12)
                {
                    float time = BitConverter.ToSingle(recvtype, i);
                    float x = BitConverter.ToSingle(recvtype, i + 4);
                    float y = BitConverter.ToSingle(recvtype, i + 8);
                    // Both values share the same time stamp; the timer thread draws them later.
                    sf.addPointTime(time, x);
                    sf.addPointTime2(time, y);
                }
            }
            // Runs after either exit, so a failed read leaves both events set.
            StopEvent.Set();
        }

        private void TimerProcess(Object myObject, EventArgs myEventArgs)
        {
            // The wait consumes the event; the branch resets the buttons, marks the run stopped
            // and halts the timer.
            if (StopEvent.WaitOne(10, true))
            {
                mainForm.ExperBtn(true, false, false);
                mainForm.setStop();
                sf.setRun(false);
                zedgraph_refresh.Stop();
            }
            // When both events are set, this branch runs in the same tick, right after the stop
            // branch.
            if (OutTimeEvent.WaitOne(10, true))
            {
                MessageBox.Show("连接错误");
                mainForm.ExperBtn(true, false, false);
                mainForm.setStop();
                sf.setRun(false);
                zedgraph_refresh.Stop();
            }
            // Redraws on every tick, including the one that ends the run.
            sf.refresh_zedgraph();
        }
        public override void Stop()
        {
            ConfigData.ic.OpenFile();
            List<float> stoppoint = new List<float>();
            stoppoint.Add(7001);
            // Only the redraw stops here; the reader runs until the device sends a zero count or a
            // read fails.
            ConfigData.ic.WriteFile(stoppoint);
            zedgraph_refresh.Stop();
        }

        public override void Pause()
        {
            ConfigData.ic.OpenFile();
            List<float> stoppoint = new List<float>();
            stoppoint.Add(7002);
            ConfigData.ic.WriteFile(stoppoint);
            // The reader thread keeps running through a pause.
            zedgraph_refresh.Stop();
        }

        public override void Resume()
        {
            zedgraph_refresh.Stop();
            zedgraph_refresh = new System.Windows.Forms.Timer();
            zedgraph_refresh.Tick += new EventHandler(TimerProcess);
            // 50 ms here against 100 ms in PaintProc.
            zedgraph_refresh.Interval = 50; 															//刷新时间
            zedgraph_refresh.Stop();
            zedgraph_refresh.Start();
            // StopEvent may have been set during the pause with no timer polling it; reset keeps
            // resume from ending at once.
            StopEvent.Reset();
            OutTimeEvent.Reset();
            resumecmd();
            // Only a dead or missing reader is replaced, and the replacement skips the quiet wait.
            if (reading == null || !reading.IsAlive)
            {
                reading = new Thread(ReadingProc);
                reading.Start();
            }
        }

        /// <summary>
        /// Like start, Stop and Pause, this writes one float code (here 7003) after opening the
        /// channel.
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
