/*
 * Runs one experiment and plots it on a graph form. SetForm builds the graph and the label lines
 * from the shared experiment dictionary and must run first, because it sets sf and Qtime.
 * PaintProc sends the start code and launches a reader thread. After the quiet time, that thread
 * decodes device packets into points on two curves. A UI timer redraws the graph and watches two
 * signals from the reader: StopEvent, set whenever the read loop ends, and OutTimeEvent, set as
 * well when a read fails. When it sees them it resets the main form's run buttons. Stop, Pause and
 * Resume each write one float code to the device.
 */
using System;
using System.Collections.Generic;
using System.Threading;


namespace SECMGUI
{
    /// <summary>
    /// Every command reaches the device as a one-element float list, written by WriteFile after
    /// OpenFile. The UI side and the reader thread share sf and the two events.
    /// </summary>
    class ITCProc: OperateObject
    {
        /// <summary>
        /// Main window whose run buttons and stop state are reset when a run ends.
        /// </summary>
        private SECMMainForm mainForm;
        
        /// <summary>
        /// Graph form that receives the labels and points; PaintProc, the reader thread and the
        /// timer all use it.
        /// </summary>
        private SecmForm sf;
        private FormConfig fc;

        /// <summary>
        /// Redraw timer: PaintProc creates a 100 ms one and Resume swaps in a 50 ms one. Being a
        /// Forms timer, its ticks run on the UI thread.
        /// </summary>
        private System.Windows.Forms.Timer zedgraph_refresh;
        /// <summary>
        /// Reader thread; Resume checks IsAlive so that it never starts a second reader while the
        /// first is still reading.
        /// </summary>
        private Thread reading;
        /// <summary>
        /// Quiet time in seconds. It keeps its earlier value when the dictionary has no "Quiet
        /// Time(s)" entry, which is 0 on a new instance.
        /// </summary>
        private float Qtime;

        /// <summary>
        /// Sets the title and axes from TechSetting and turns the second Y axis on by the
        /// RadioButtons value. It then adds one label line per remaining dictionary entry, in the
        /// dictionary's enumeration order.
        /// </summary>
        public override void SetForm(SECMMainForm amain, IForm asf)
        {
            sf = (SecmForm)asf;
            mainForm = amain;
            FormConfig sfc = new FormConfig();

            // Set while the RadioButtons entry is handled and read by WE2 entries later in the
            // same loop.
            bool constant = false;
            bool difference = false;
            bool sensitivity2 = false;

            sfc.setTitle(TechSetting.getTechData().GetTech());
            sfc.setXAxis(TechSetting.getTechData().GetXAxis());
            sfc.setYAxis(TechSetting.getTechData().GetYAxis());
            sfc.setIsX2(false);
            sfc.setYresult("i-v");

            Dictionary<String, float> dic = ExperimentParameter.getDictionary();

            // Values above 0 and below 4 (e.g. 2) use GetY2Axis and GetResult2, 4 or more use
            // GetY22Axis and GetResult22, and 0 or a missing entry keeps one Y axis.
            if (dic.ContainsKey("RadioButtons"))
            {
                if (dic["RadioButtons"] > 0)
                {
                    sfc.setIsY2(true);

                    if (dic["RadioButtons"] < 4)
                    {
                        sfc.setY2Axis(TechSetting.getTechData().GetY2Axis());
                        sfc.setY2result(TechSetting.getTechData().GetResult2());
                    } else
                    {
                        sfc.setY2Axis(TechSetting.getTechData().GetY22Axis());
                        sfc.setY2result(TechSetting.getTechData().GetResult22());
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

            // The graph is built from sfc before any label or point is added.
            sf.CreateGraph2(sfc);
            sf.setTech();

            sf.setLable(" ");

            if (dic.ContainsKey("Quiet Time(s)"))
            {
                Qtime = dic["Quiet Time(s)"];
            }

            // Each entry not in the skip list becomes one line through setLable_for_we2.
            foreach (KeyValuePair<string, float> item in dic)
            {

                // These ten keys never produce a label.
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
                        // The value is truncated to an int before matching, so 3.7 counts as mode
                        // 3. Values outside 0 to 4 add no line and leave the flags as they were.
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
                        // Shown only when an earlier RadioButtons entry chose mode 1. If
                        // ConstantPotential is enumerated first, constant is still false and no
                        // line is added.
                        if (constant)
                        {
                            sf.setLable_for_we2("WE2 Constant Potential = " + item.Value.ToString());
                        }
                    }
                    else if (item.Key.Equals("DifferencePotential"))
                    {
                        // Same ordering rule: only mode 3 from an earlier RadioButtons entry shows
                        // this line.
                        if (difference)
                        {
                            sf.setLable_for_we2("WE2 Difference Potential = " + item.Value.ToString());
                        }
                    }
                    else if (item.Key.Equals("Sensitivity"))
                    {

                        // The truncated value indexes GlobalParameter.sensitivity_list, so it must
                        // be within that list's range; 2.0 shows the third entry.
                        sf.setLable_for_we2(item.Key.ToString() + "=" + GlobalParameter.sensitivity_list[(int)item.Value]);
                    }
                    else if (item.Key.Equals("WE2Sensitivity"))
                    {
                        // Needs mode 1, 2 or 3 from an earlier RadioButtons entry.
                        if (sensitivity2)
                        {
                           sf.setLable_for_we2("WE2 Sensitivity=" + GlobalParameter.sensitivity_list[(int)item.Value]);
                        }
                    }
                    else
                    {
                        // Any other key prints as "Key = value" using the float's default
                        // ToString.
                        sf.setLable_for_we2(item.Key.ToString() + " = " + item.Value.ToString());
                    }
                }
             
            }
        }
        
        /// <summary>
        /// Both signals are cleared before the reader starts, so a signal left from an earlier run
        /// cannot end this run on the first tick.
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
            // The start command goes out before the quiet-time wait, so the instrument counts the
            // quiet time while the reader thread sleeps.
            start();
            Console.WriteLine(Qtime);
            // The sleep uses Qtime*1000 truncated to whole milliseconds: 2.5 s gives 2500 ms and
            // 0.0004 s gives 0.
            reading = new Thread(() => { Thread.Sleep((Int32)(Qtime * 1000)); ReadingProc(); });
            reading.Start();
            
        }

        /// <summary>
        /// Runs on the reader thread and blocks on ReadFileSync for each 512-byte packet. It stops
        /// when a read fails or a packet reports a count of zero, and either way it finishes by
        /// setting StopEvent.
        /// </summary>
        private void ReadingProc()
        {
             while (true)
             {
                
                 byte[] pr_buf = new byte[512];

                 int res = ConfigData.ic.ReadFileSync(ref pr_buf);

                 // A nonzero result counts as a failed read. The break still reaches
                 // StopEvent.Set, so both signals end up raised.
                 if( res!=0 )
                 {
                     OutTimeEvent.Set();
                     break;
                 }

                 // Bytes 4 to 7 hold the value count as a float in the machine's byte order; bytes
                 // 0 to 3 are not read.
                 float section = BitConverter.ToSingle(pr_buf, 4);

                 // A zero count ends the run with only StopEvent set.
                 if (section == 0)
                 {
                     break;
                 }

                 // Records start at byte 8 and hold three floats (ep, is1, we2cur) in 12 bytes.
                 // The bound is count*4+4, so count 6 gives bound 28 and records at bytes 8 and
                 // 20, while count 3 gives one record at byte 8.
                 for (int i = 8; i < (int)section * 4 + 4; i += 12)
                 {
                    
                     byte[] tmp = new byte[4];
                     float ep = 0;
                     for (int j = 0; j < 4; j++) tmp[j] = pr_buf[i + j];
                     ep = BitConverter.ToSingle(tmp, 0);
                     
                     float is1 = 0;
                     for (int j = 0; j < 4; j++) tmp[j] = pr_buf[i + 4 + j];
                     is1 = BitConverter.ToSingle(tmp, 0);

                     float we2cur = 0;
                     for (int j = 0; j < 4; j++) tmp[j] = pr_buf[i + 8 + j];
                     we2cur = BitConverter.ToSingle(tmp, 0);
                     // Both curves use ep as X. The reader only stores points, and the timer draws
                     // them.
                     sf.addPointTime(ep, is1);
                     sf.addPointTime2(ep, we2cur);
                 }

             }


            StopEvent.Set();
        }

        
        //回调函数的内容――对UI的刷新
        private void TimerProcess(Object myObject, EventArgs myEventArgs)
        {
            // AutoResetEvent clears itself on a successful wait, so this branch runs once for each
            // signal. Each wait can hold the UI thread for up to 10 ms.
            if (StopEvent.WaitOne(10, true))
            {



                mainForm.ExperBtn(true, false, false);
                mainForm.setStop();
                sf.setRun(false);
                zedgraph_refresh.Stop();
            

            }
            // After a failed read both signals are set, so one tick runs the branch above and then
            // this one, which shows the message box and resets the buttons again.
            if (OutTimeEvent.WaitOne(10, true))
            {

                System.Windows.Forms.MessageBox.Show("连接错误");

                mainForm.ExperBtn(true, false, false);
                mainForm.setStop();
                sf.setRun(false);
                zedgraph_refresh.Stop();
            
            }
          
            // Redraws on every tick, including the one that ends the run, so the last points read
            // are drawn.
            sf.refresh_zedgraph();

        }

        /// <summary>
        /// Sends 7001 and stops redraws. The reader thread ends only on its own, after a failed
        /// read or a zero-count packet.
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
        /// Sends 7002 and stops redraws. The reader thread stays blocked in ReadFileSync, so if it
        /// is still alive, Resume reuses it.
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
        /// The old timer is stopped and replaced with a new 50 ms timer, and both signals are
        /// cleared before reading goes on, so an old signal cannot end the resumed run.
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
            // Code 7003 resumes the run. It is sent before a new reader thread, if one is needed, starts.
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
        /// Sends 7000; PaintProc calls it before the reader thread is created.
        /// </summary>
        private void start()
        {
            ConfigData.ic.OpenFile();
            List<float> tem = new List<float>();
            tem.Add(7000);
            ConfigData.ic.WriteFile(tem);

          
        }

        
        /// <summary>
        /// Both start unsignaled. The reader thread sets them, TimerProcess consumes them on the UI
        /// thread, and PaintProc and Resume reset them.
        /// </summary>
        private AutoResetEvent StopEvent = new AutoResetEvent(false);
        private AutoResetEvent OutTimeEvent = new AutoResetEvent(false);
}

}
