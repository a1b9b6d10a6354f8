/*
 * Drives one experiment run and plots it. SetForm reads the shared experiment dictionary to shape
 * the graph and write label lines. PaintProc sends the start code and launches a reader thread
 * that sleeps for the quiet time, then turns device packets into points on two curves. A UI timer
 * redraws and reacts to two signals from the reader, StopEvent and OutTimeEvent, by resetting the
 * main form's buttons. Stop, Pause and Resume each send one float code to the device. SetForm must
 * come first, since sf and Qtime are set there.
 */
using System;
using System.Collections.Generic;
using System.Threading;


namespace SECMGUI
{
    /// <summary>
    /// The reader thread and the UI timer share sf and the two events; device commands are
    /// one-element float lists written after OpenFile.
    /// </summary>
    class OCVProc: OperateObject
    {
        private SECMMainForm mainForm;
       
        /// <summary>
        /// Graph form set in SetForm; it receives label lines, points from the reader thread and
        /// redraw calls from the timer.
        /// </summary>
        private SecmForm sf;
        private FormConfig fc;
        /// <summary>
        /// 100 ms redraw timer from PaintProc, replaced by a 50 ms one in Resume; its ticks run on
        /// the UI thread.
        /// </summary>
        private System.Windows.Forms.Timer zedgraph_refresh;
        /// <summary>
        /// Reader thread; Resume starts a new one only after this one has ended.
        /// </summary>
        private Thread reading;
        /// <summary>
        /// Quiet time in seconds; it stays at its earlier value, 0 on a new instance, if the
        /// dictionary lacks the entry.
        /// </summary>
        private float Qtime;

        /// <summary>
        /// Lays out the graph from TechSetting and the RadioButtons value, then adds label lines
        /// for the remaining dictionary entries in enumeration order.
        /// </summary>
        public override void SetForm(SECMMainForm amain, IForm asf)
        {
            sf = (SecmForm)asf;
            mainForm = amain;
            FormConfig sfc = new FormConfig();

            // Set by the RadioButtons entry and checked by WE2 entries enumerated after it.
            bool constant = false;
            bool difference = false;
            bool sensitivity2 = false;

            sfc.setTitle(TechSetting.getTechData().GetTech());
            sfc.setXAxis(TechSetting.getTechData().GetXAxis());
            sfc.setYAxis(TechSetting.getTechData().GetYAxis());
            sfc.setIsX2(false);
            sfc.setYresult("i-v");

            Dictionary<String, float> dic = ExperimentParameter.getDictionary();

            // Any value above 0 adds a second Y axis whose result is "i-v". Below 4 it uses the
            // main axis title from GetYAxis, and 4 or more uses GetY2Axis.
            if (dic.ContainsKey("RadioButtons"))
            {
                if (dic["RadioButtons"] > 0)
                {
                    sfc.setIsY2(true);
                    if (dic["RadioButtons"] < 4)
                    {
                        sfc.setY2Axis(TechSetting.getTechData().GetYAxis());
                        sfc.setY2result("i-v");
                    }
                    else
                    {
                        sfc.setY2Axis(TechSetting.getTechData().GetY2Axis());
                        sfc.setY2result("i-v");
                    }

                }
                else
                {
                    sfc.setIsY2(false);
                }
            }
            else
            {
                sfc.setIsY2(false);
            }

            sf.CreateGraph2(sfc);
            sf.setTech();
            sf.setLable(" ");

           // Read here so PaintProc can delay the reader thread by it.
           if (dic.ContainsKey("Quiet Time(s)"))
            {
                Qtime = dic["Quiet Time(s)"] ;
            }



            // Every entry not skipped below adds one line through setLable_for_we2.
            foreach (KeyValuePair<string, float> item in dic)
            {
                // These ten keys add no line.
                if (!item.Key.Equals("TechCode") &&
                    !item.Key.Equals("ParaNumber") &&
                    !item.Key.Equals("UseDummyResistor") &&
                    !item.Key.Equals("IRparameter") &&
                    !item.Key.Equals("PotentialFilter") &&
                    !item.Key.Equals("WE1ConvFilter") &&
                    !item.Key.Equals("WE1SignalFilter") &&
                    !item.Key.Equals("WE2ConvFilter") &&
                    !item.Key.Equals("WE2SignalFilter") &&
                    !item.Key.Equals("SwapWE1WE2")

                    )
                {
                    if (item.Key.Equals("RadioButtons"))
                    {
                        // Truncated to an int first: 1.9 is mode 1. Values outside 0 to 4 add
                        // nothing and keep the flags.
                        float re = (int)item.Value;
                        if (re == 4 || re == 0)
                        {
                            sensitivity2 = false;
                            difference = false;
                            constant = false;
                            if (re == 4)
                            {
                                sf.setLable_for_we2("WE2 Mode = OCV");
                            }
                        }
                        else if (re == 1)
                        {
                            constant = true;
                            sensitivity2 = true;
                            sf.setLable_for_we2("WE2 Mode = Constant Potential");
                        }
                        else if (re == 2)
                        {
                            sensitivity2 = true;
                            sf.setLable_for_we2("WE2 Mode = Scan");
                        }
                        else if (re == 3)
                        {
                            difference = true;
                            sensitivity2 = true;
                            sf.setLable_for_we2("WE2 Mode = Difference Scan");
                        }
                    }
                    else if (item.Key.Equals("ConstantPotential"))
                    {
                        // Depends on RadioButtons having been enumerated earlier with mode 1;
                        // otherwise no line is added.
                        if (constant)
                        {
                            sf.setLable_for_we2("WE2 Constant Potential = " + item.Value.ToString());
                        }
                    }
                    else if (item.Key.Equals("DifferencePotential"))
                    {
                        // Shown only for mode 3 from an earlier RadioButtons entry.
                        if (difference)
                        {
                            sf.setLable_for_we2("WE2 Difference Potential = " + item.Value.ToString());
                        }
                    }
                    else if (item.Key.Equals("Sensitivity"))
                    {

                        // The truncated value is an index into GlobalParameter.sensitivity_list
                        // and must fall inside it; 0.0 shows the first entry.
                        sf.setLable_for_we2(item.Key.ToString() + "=" + GlobalParameter.sensitivity_list[(int)item.Value]);
                    }
                    else if (item.Key.Equals("WE2Sensitivity"))
                    {
                        // Shown only after mode 1, 2 or 3 has set sensitivity2.
                        if (sensitivity2)
                        {
                            sf.setLable_for_we2("WE2 Sensitivity=" + GlobalParameter.sensitivity_list[(int)item.Value]);
                        }
                    }
                    else
                    {
                        // Other keys print as "Key = value".
                        sf.setLable_for_we2(item.Key.ToString() + " = " + item.Value.ToString());
                    }
                }
            }
        }
        
        /// <summary>
        /// Both signals are reset before the reader starts, so no stale signal ends the new run.
        /// </summary>
        public override void PaintProc()
        {

            zedgraph_refresh=new System.Windows.Forms.Timer();
            zedgraph_refresh.Tick += new EventHandler(TimerProcess);
            zedgraph_refresh.Interval = 100;
            zedgraph_refresh.Stop();
            zedgraph_refresh.Start();
            StopEvent.Reset();
            OutTimeEvent.Reset();
            
            TechniqueData.setStopped(false);
            sf.setRun(true);
            start();
            // The reader thread sleeps for the quiet time after start is sent; for example
            // Qtime = 1.5 gives 1500 ms.
            Console.WriteLine(Qtime);
            reading = new Thread(() => { Thread.Sleep((Int32)(Qtime * 1000)); ReadingProc(); });
            reading.Start();
            
        }

        /// <summary>
        /// Reader thread loop: it blocks on ReadFileSync for each 512-byte packet and stops on a
        /// failed read or a zero count. StopEvent is set in both cases.
        /// </summary>
        private void ReadingProc()
        {
            while (true)
            {
                byte[] pr_buf = new byte[512];
                int res = ConfigData.ic.ReadFileSync(ref pr_buf);
                // On failure OutTimeEvent is set, and the break still reaches StopEvent.Set, so
                // both signals are raised.
                if (res != 0)
                {
                    OutTimeEvent.Set();
                    break;
                }

                // The float at bytes 4 to 7 gives the value count; bytes 0 to 3 are ignored.
                float section = BitConverter.ToSingle(pr_buf, 4);

                // A zero count ends the run normally with only StopEvent set.
                if (section == 0)
                {
                    break;
                }

                // Each record is 12 bytes from byte 8 on, and the bound is count*4+4. For count 9
                // the bound is 40, so records sit at bytes 8, 20 and 32.
                for (int i = 8; i < (int)section * 4 + 4; i += 12)
                {

                    // Each float is read in place at its offset, in the machine's byte order.
                    float ep = BitConverter.ToSingle(pr_buf, i);

                    float is1 = BitConverter.ToSingle(pr_buf, i + 4);

                    float we2cur = BitConverter.ToSingle(pr_buf, i + 8);
                    // Both curves share ep as X; the timer does the redrawing.
                    sf.addPointTime(ep, is1);
                    sf.addPointTime2(ep, we2cur);

                }

            }

            StopEvent.Set();

        }


        private void TimerProcess(Object myObject, EventArgs myEventArgs)
        {

            // The auto-reset event is consumed by this wait, so the branch runs once per signal.
            // The wait may hold the UI thread for up to 10 ms.
            if (StopEvent.WaitOne(10, true))
            {
                mainForm.ExperBtn(true, false, false);
                mainForm.setStop();
                sf.setRun(false);

                zedgraph_refresh.Stop();

            }
            // After a failed read this runs on the same tick as the stop branch, adding the
            // message box.
            if (OutTimeEvent.WaitOne(10, true))
            {
                System.Windows.Forms.MessageBox.Show("连接错误");

                mainForm.ExperBtn(true, false, false);
                mainForm.setStop();
                sf.setRun(false);

                zedgraph_refresh.Stop();

            }

          
            // Redraws on every tick, including the final one.
            sf.refresh_zedgraph();

        }
       

        /// <summary>
        /// Sends 7001 and stops redraws. The reader keeps reading until a read fails or a zero
        /// count arrives.
        /// </summary>
        public override void Stop()
        {
            ConfigData.ic.OpenFile();
            List<float> tem = new List<float>();
            tem.Add(7001);
            ConfigData.ic.WriteFile(tem);
            zedgraph_refresh.Stop();
            
        }
        /// <summary>
        /// Sends 7002 and stops redraws. The reader thread stays alive in ReadFileSync, so Resume
        /// can skip creating one.
        /// </summary>
        public override void Pause() 
             {
            ConfigData.ic.OpenFile();
            List<float> tem = new List<float>();
            tem.Add(7002);
            ConfigData.ic.WriteFile(tem);
            zedgraph_refresh.Stop();
            
        }

        /// <summary>
        /// Replaces the timer with a 50 ms one, clears both signals, sends 7003, then starts a new
        /// reader thread if the previous one has ended.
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
                reading = new Thread(ReadingProc);
                reading.Start();
            }
            
        }

        private void resumecmd()
        {
            ConfigData.ic.OpenFile();
            List<float> tem = new List<float>();
            tem.Add(7003);
            ConfigData.ic.WriteFile(tem);
          
        }

        /// <summary>
        /// Sends 7000; PaintProc sends it before creating the reader thread.
        /// </summary>
        private void start()
        {
            ConfigData.ic.OpenFile();
            List<float> tem = new List<float>();
            tem.Add(7000);
            ConfigData.ic.WriteFile(tem);

          
        }

        
        /// <summary>
        /// Unsignaled at first. The reader thread sets them, TimerProcess consumes them, and
        /// PaintProc and Resume reset them.
        /// </summary>
        private AutoResetEvent StopEvent= new AutoResetEvent(false);
        private AutoResetEvent OutTimeEvent = new AutoResetEvent(false);
}
}
