/*
 * Runs a distance-based measurement. PaintProc sends the start command and starts a reader thread
 * at once, which reads sample blocks and plots two values against distance until the instrument
 * reports no samples or a read fails. SetForm builds the graph and writes labels for the WE2
 * settings, showing only those that the selected mode uses. A WinForms timer polls the reader's
 * end and failure events, refreshes the graph and counts the quiet time down until the first block
 * arrives. Stop, Pause and Resume each send a single-value command.
 */
namespace SECMGUI
{
    using System;
    using System.Collections.Generic;
    using System.Threading;
    using System.Windows.Forms;

    internal class PACProc : OperateObject
    {
        private SECMMainForm mainForm;
        private SecmForm sf;
        private FormConfig fc;
        /// <summary>
        /// Set by the reader thread after its first read returns. TimerProcess uses it to stop
        /// counting Qtime down.
        /// </summary>
        private bool begin_read;
        private System.Windows.Forms.Timer zedgraph_refresh;
        private Thread reading;
        private AutoResetEvent StopEvent = new AutoResetEvent(false);
        private AutoResetEvent OutTimeEvent = new AutoResetEvent(false);
        private float Qtime;

        public override void SetForm(SECMMainForm amain, IForm asf)
        {
            this.sf = (SecmForm) asf;
            this.mainForm = amain;
            FormConfig config = new FormConfig();
            config.setTitle(TechSetting.getTechData().GetTech());
            config.setXAxis(TechSetting.getTechData().GetXAxis());
            config.setYAxis(TechSetting.getTechData().GetYAxis());
            config.setIsX2(false);
            config.setYresult(TechSetting.getTechData().GetResult1());
            Dictionary<string, float> dictionary = ExperimentParameter.getDictionary();
            bool constant = false;
            bool difference = false;
            bool sensitivity2 = false;
            // The quiet time here is parsed from the default settings text, not read from the
            // parameter dictionary. A non-number throws FormatException.
            this.Qtime = float.Parse(TechniqueData.getPACDefault().getQuiettime());
            // A mode from 1 to below 4 reuses the Y axis title for Y2 with the second result name.
            // A mode of 4 or above gives a Potential axis, and 0 or a missing key gives one axis.
            if (dictionary.ContainsKey("RadioButtons"))
            {
                if (dictionary[ "RadioButtons"] > 0f)
                {
                    config.setIsY2(true);
                    if (dictionary[ "RadioButtons"] < 4f)
                    {
                        config.setY2Axis(TechSetting.getTechData().GetYAxis());
                        config.setY2result(TechSetting.getTechData().GetResult2());
                    }
                    else
                    {
                        config.setY2Axis("Potential");
                        config.setY2result(TechSetting.getTechData().GetResult22());
                    }
                }
                else
                {
                    config.setIsY2(false);
                }
            }
            else
            {
                config.setIsY2(false);
            }
            this.sf.CreateGraph(config);
            this.sf.setTech();
            this.sf.setLable(" ");
            foreach (KeyValuePair<string, float> pair in dictionary)
            {
                // Device and filter settings are left out of the labels, along with TechCode and
                // ParaNumber.
                if (((((!pair.Key.Equals("TechCode") && !pair.Key.Equals("ParaNumber")) && (!pair.Key.Equals("UseDummyResistor") && !pair.Key.Equals("IRparameter"))) && ((!pair.Key.Equals("PotentialFilter") && !pair.Key.Equals("WE1ConvFilter")) && (!pair.Key.Equals("WE1SignalFilter") && !pair.Key.Equals("WE2ConvFilter")))) && !pair.Key.Equals("WE2SignalFilter")) && !pair.Key.Equals("SwapWE1WE2"))
                {
                    // The mode flags set here only affect the ConstantPotential,
                    // DifferencePotential and WE2Sensitivity keys that are visited after
                    // RadioButtons in the dictionary's enumeration order.
                    if (pair.Key.Equals("RadioButtons"))
                    {
                        // The mode is truncated to an integer, so 2.7 is handled as 2 (Scan).
                        // Values outside 0 to 4 set no flag and no label.
                        float mode = (int) pair.Value;
                        if ((mode == 4f) || (mode == 0f))
                        {
                            sensitivity2 = false;
                            difference = false;
                            constant = false;
                            if (mode == 4f)
                            {
                                this.sf.setLable_for_we2("WE2 Mode = OCV");
                            }
                            continue;
                        }
                        if (mode == 1f)
                        {
                            constant = true;
                            sensitivity2 = true;
                            this.sf.setLable_for_we2("WE2 Mode = Constant Potential");
                        }
                        else if (mode == 2f)
                        {
                            sensitivity2 = true;
                            this.sf.setLable_for_we2("WE2 Mode = Scan");
                        }
                        else if (mode == 3f)
                        {
                            difference = true;
                            sensitivity2 = true;
                            this.sf.setLable_for_we2("WE2 Mode = Difference Scan");
                        }
                        continue;
                    }
                    // This label is shown only in Constant Potential mode. In other modes the key
                    // is skipped and never reaches the generic label.
                    if (pair.Key.Equals("ConstantPotential"))
                    {
                        if (constant)
                        {
                            this.sf.setLable_for_we2("WE2 Constant Potential = " + pair.Value.ToString());
                        }
                        continue;
                    }
                    if (pair.Key.Equals("DifferencePotential"))
                    {
                        if (difference)
                        {
                            this.sf.setLable_for_we2("WE2 Difference Potential = " + pair.Value.ToString());
                        }
                        continue;
                    }
                    // Every label here, including the generic ones, goes through setLable_for_we2.
                    if (pair.Key.Equals("Sensitivity"))
                    {
                        this.sf.setLable_for_we2(pair.Key.ToString() + "=" + GlobalParameter.sensitivity_list[(int) pair.Value]);
                    }
                    else if (pair.Key.Equals("WE2Sensitivity"))
                    {
                        // WE2 sensitivity is shown only for modes 1, 2 and 3, which set
                        // sensitivity2.
                        if (sensitivity2)
                        {
                            this.sf.setLable_for_we2("WE2 Sensitivity=" + GlobalParameter.sensitivity_list[(int) pair.Value]);
                        }
                    }
                    else
                    {
                        this.sf.setLable_for_we2(pair.Key.ToString() + " = " + pair.Value.ToString());
                    }
                }
            }
        }
        /// <summary>
        /// Unlike CCProc and HMVProc, this method neither sets the run state nor sleeps before
        /// reading. The reader starts right after the start command.
        /// </summary>
        public override void PaintProc()
        {
            this.zedgraph_refresh = new System.Windows.Forms.Timer();
            this.zedgraph_refresh.Tick += new EventHandler(this.TimerProcess);
            this.zedgraph_refresh.Interval = 100;
            this.zedgraph_refresh.Stop();
            this.zedgraph_refresh.Start();
            this.OutTimeEvent.Reset();
            this.StopEvent.Reset();
            this.start();
            this.reading = new Thread(new ThreadStart(this.ReadingProc));
            this.reading.Start();
        }

        private void ReadingProc()
        {
            int read_count = 0;
            while (true)
            {
                byte[] buffer = new byte[0x200];
                int res = ConfigData.ic.ReadFileSync(ref buffer);
                // begin_read is set after the first read returns, even if that read failed.
                if (read_count == 0)
                {
                    this.begin_read = true;
                }
                read_count++;
                if (res != 0)
                {
                    this.OutTimeEvent.Set();
                    break;
                }
                float count = BitConverter.ToSingle(buffer, 4);
                if (count == 0f)
                {
                    break;
                }
                // Each record is seven floats (28 bytes). Distance is the third float, and the two
                // plotted values are the fifth and seventh. Count 14 gives a bound of 60 and
                // records at bytes 8 and 36.
                for (int i = 8; i < (((int) count * 4) + 4); i += 0x1c)
                {
                    float distance = BitConverter.ToSingle(buffer, i + 8);
                    float y = BitConverter.ToSingle(buffer, i + 0x10);
                    float y2 = BitConverter.ToSingle(buffer, i + 0x18);
                    this.sf.addPoint(distance, y);
                    this.sf.addPoint2(distance, y2);
                }
            }
            try
            {
                this.StopEvent.Set();
            }
            catch (Exception)
            {
            }
        }

        private void TimerProcess(object myObject, EventArgs myEventArgs)
        {
            // The end event stops the timer and re-enables the buttons.
            if (this.StopEvent.WaitOne(10, true))
            {
                this.zedgraph_refresh.Stop();
                this.mainForm.ExperBtn(true, false, false);
            }
            // A failure sets both events, so the first branch has already stopped the timer by the
            // time this message box shows.
            if (this.OutTimeEvent.WaitOne(10, true))
            {
                MessageBox.Show("超时");
                this.mainForm.ExperBtn(true, false, false);
            }
            if (this.begin_read)
            {
                this.sf.refresh_zedgraph();
            }
            else
            {
                // Before the first block arrives the quiet time is counted down by 0.1 per tick.
                // That matches the 100 ms start interval only, not the 50 ms used after Resume.
                this.sf.refresh_zedgraph();
                this.Qtime -= 0.1f;
            }
        }

        public override void Stop()
        {
            // Stop sends 7001, Pause 7002, resumecmd 7003 and start 7000, each as a one-value list
            // written after OpenFile.
            ConfigData.ic.OpenFile();
            List<float> list = new List<float>();
            list.Add(7001f);
            ConfigData.ic.WriteFile(list);
            this.zedgraph_refresh.Stop();
        }

        public override void Pause()
        {
            ConfigData.ic.OpenFile();
            List<float> list = new List<float>();
            list.Add(7002f);
            ConfigData.ic.WriteFile(list);
            this.zedgraph_refresh.Stop();
        }

        public override void Resume()
        {
            this.zedgraph_refresh.Stop();
            this.zedgraph_refresh = new System.Windows.Forms.Timer();
            this.zedgraph_refresh.Tick += new EventHandler(this.TimerProcess);
            this.zedgraph_refresh.Interval = 50;
            this.zedgraph_refresh.Stop();
            this.zedgraph_refresh.Start();
            this.StopEvent.Reset();
            this.OutTimeEvent.Reset();
            this.resumecmd();
            // begin_read is never cleared, so once any reader has read a block the Qtime countdown
            // stays off for later readers too.
            if (this.reading == null || !this.reading.IsAlive)
            {
                this.reading = new Thread(new ThreadStart(this.ReadingProc));
                this.reading.Start();
            }
        }

        private void resumecmd()
        {
            ConfigData.ic.OpenFile();
            List<float> list = new List<float>();
            list.Add(7003f);
            ConfigData.ic.WriteFile(list);
        }

        private void start()
        {
            ConfigData.ic.OpenFile();
            List<float> list = new List<float>();
            list.Add(7000f);
            ConfigData.ic.WriteFile(list);
        }
    } 
}
