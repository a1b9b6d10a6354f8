/*
 * Runs one experiment on the connected instrument and plots its results live. SetForm builds the
 * graph layout and parameter labels from the chosen technique and experiment parameters. PaintProc
 * then sends the start command, starts a UI timer and launches a reader thread that waits out the
 * quiet time before pulling packets. The reader adds points to the form and signals two events,
 * which the timer polls to end the run and redraw. Stop, Pause and Resume each write a one-value
 * command to the device, and Resume also restarts the timer and, if needed, the reader.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using Timer = System.Windows.Forms.Timer;

namespace SECMGUI
{
    /// <summary>
    /// Call SetForm before PaintProc, because PaintProc and the reader use sf, mainForm and Qtime,
    /// which SetForm sets.
    /// </summary>
    class IPADProc : OperateObject
    {
        private SECMMainForm mainForm;

        private SecmForm sf;

        private FormConfig fc;

        /// <summary>
        /// This is a Windows Forms timer, so its ticks run on the UI thread and can touch the forms
        /// directly.
        /// </summary>
        private Timer zedgraph_refresh;

        /// <summary>
        /// The reader thread sets this when its loop ends. It is auto-reset, so one successful wait
        /// in TimerProcess consumes the signal.
        /// </summary>
        private AutoResetEvent StopEvent = new AutoResetEvent(false);
        /// <summary>
        /// The reader thread sets this when a read returns nonzero.
        /// </summary>
        private AutoResetEvent OutTimeEvent = new AutoResetEvent(false);
        private Thread reading;
        /// <summary>
        /// Seconds to wait before reading. It stays 0 when the parameter is missing, so reading
        /// then starts at once.
        /// </summary>
        private float Qtime;

        public override void SetForm(SECMMainForm amain, IForm asf)
        {
            sf = (SecmForm)asf;
            mainForm = amain;
            FormConfig fc = new FormConfig();
            fc.setTitle(TechSetting.getTechData().GetTech());
            fc.setXAxis(TechSetting.getTechData().GetXAxis());
            fc.setYAxis(TechSetting.getTechData().GetYAxis());
            fc.setIsX2(false);
            fc.setYresult(TechSetting.getTechData().GetResult1());
            Dictionary<string, float> dictionary = ExperimentParameter.getDictionary();
            // A positive RadioButtons value turns on a second Y axis. Below 4 it reuses the
            // primary Y axis label, so 2 gives both axes the same label; 4 or more takes the
            // technique's Y2 axis.
            if (dictionary.ContainsKey("RadioButtons"))
            {
                if (dictionary["RadioButtons"] > 0.0f)
                {
                    fc.setIsY2(true);
                    if (dictionary["RadioButtons"] < 4.0f)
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
            if (dictionary.ContainsKey("Quiet Time(s)"))
            {
                Qtime = dictionary["Quiet Time(s)"];
            }
            foreach (var pair in dictionary)
            {
                if (!pair.Key.Equals("TechCode") && !pair.Key.Equals("ParaNumber"))
                {
                    if (pair.Key.Equals("Sensitivity"))
                    {
                        // Sensitivity values are indexes. The float is truncated, so 3.0 shows
                        // sensitivity_list[3].
                        sf.setLable(pair.Key.ToString() + "=" + GlobalParameter.sensitivity_list[(int)pair.Value]);
                    }
                    else { 
                        if (pair.Key.Equals("WE2Sensitivity"))
                        {
                            sf.setLable(pair.Key.ToString() + "=" + GlobalParameter.sensitivity_list[(int)pair.Value]);
                        }
                        else
                        {
                            sf.setLable(pair.Key.ToString() + " = " + pair.Value.ToString());
                        }
                            
                    
                    }
                   
                }
            }
        }

        public override void PaintProc()
        {
            zedgraph_refresh = new Timer();                                 
            zedgraph_refresh.Tick += new EventHandler(TimerProcess);        
            zedgraph_refresh.Interval = 100;                                
            zedgraph_refresh.Stop();                                        
            zedgraph_refresh.Start();                                       
            // Clears signals left from an earlier run so the first tick doesn't end this run at
            // once.
            StopEvent.Reset();
            OutTimeEvent.Reset();
            start(); //向下位机发送启动指令
            // The reader thread waits the quiet time, so 2.5 s becomes 2500 ms. Reading
            // starts only after it ends.
            Console.WriteLine(Qtime);
            TechniqueData.setStopped(false);
            sf.setRun(true);
            // The sleep runs on the new thread, so the UI thread keeps ticking during the quiet
            // time.
            reading = new Thread(() => { Thread.Sleep((int)(Qtime * 1000.0f)); ReadingProc(); });                               
            reading.Start();                                                
        }

        private void ReadingProc()
        {
            while (true)
            {
                // Packet layout: bytes 4–7 hold a float count Len, and from byte 8 come float
                // triples (Index, X, Y) of 12 bytes each.
                Byte[] recvBytes = new Byte[512];
                int nRet = ConfigData.ic.ReadFileSync(ref recvBytes);       
                if (nRet != 0)                                              
                {
                    OutTimeEvent.Set();                                    
                    break;
                }
                float Len = BitConverter.ToSingle(recvBytes, 4);
                // A zero count marks the end of data and finishes the run normally.
                if (Len == 0.0)
                {
                    break;
                }
                // The bound Len*4+4 treats Len as the number of floats from byte 4 on, count
                // included. For example, Len = 7 gives a bound of 32, so i takes 8 and 20 and
                // reads two triples.
                for (int i = 8; i < (int)(Len) * 4 + 4; i += 12)
                {
                    float Index = BitConverter.ToSingle(recvBytes, i); 
                    float DataX = BitConverter.ToSingle(recvBytes, i + 4); 
                    float DataY = BitConverter.ToSingle(recvBytes, i + 8); 
                    // Index is the x value for both curves: X goes to the first curve and Y to the
                    // second.
                    sf.addPoint(Index, DataX); 
                    sf.addPoint2(Index, DataY);
                }
            }
            // Reached after either break, so a read error sets both events.
            StopEvent.Set();
        }

        private void TimerProcess(object myObject, EventArgs myEventArgs)
        {
            // Each wait blocks the UI thread for up to 10 ms, and a true result also resets the
            // event. Both branches re-enable the buttons, mark the form stopped and stop the
            // timer.
            if (StopEvent.WaitOne(10, true))
            {
                mainForm.ExperBtn(true, false, false);
                mainForm.setStop();             

               
                sf.setRun(false);
                zedgraph_refresh.Stop();
               
            }
            // A read error sets both events, so this branch runs in the same tick as the stop
            // branch and adds the error message.
            if (OutTimeEvent.WaitOne(10, true))
            {
                MessageBox.Show("连接错误");
                mainForm.ExperBtn(true, false, false);
                mainForm.setStop();             

              
                sf.setRun(false);
                zedgraph_refresh.Stop();
               
            }
            // Redraws on every tick, including the one that ends the run, so the last points are
            // shown.
            sf.refresh_zedgraph();
        }

        public override void Stop()
        {
            // Opens the device channel before the write, as every command method here does.
            ConfigData.ic.OpenFile();
            List<float> floats = new List<float>();
            floats.Add(7001.0f);
            ConfigData.ic.WriteFile(floats);
            // Only the timer stops here; the reader thread keeps reading until the device sends a
            // zero count or a read fails.
            zedgraph_refresh.Stop();
        }

        public override void Pause()
        {
            ConfigData.ic.OpenFile();
            List<float> floats = new List<float>();
            floats.Add(7002.0f);
            ConfigData.ic.WriteFile(floats);
            // The reader thread is left running while paused.
            zedgraph_refresh.Stop();
        }

        public override void Resume()
        {
            // Replaces the timer with a 50 ms one, half of PaintProc's interval.
            zedgraph_refresh.Stop();
            zedgraph_refresh = new Timer();                                 
            zedgraph_refresh.Tick += new EventHandler(TimerProcess);        
            zedgraph_refresh.Interval = 50;                                
            zedgraph_refresh.Stop();                                        
            zedgraph_refresh.Start();                                       
            StopEvent.Reset();
            OutTimeEvent.Reset();
            resumecmd(); //向下位机发送恢复指令
            // Starts a new reader only when the old one has ended, and this reader skips the
            // quiet-time wait.
            if (reading == null || !reading.IsAlive)
            {
                reading = new Thread(ReadingProc);                               
                reading.Start();                                                 
            }
        }

        private void resumecmd()
        {
            ConfigData.ic.OpenFile();
            List<float> floats = new List<float>();
            floats.Add(7003.0f);
            ConfigData.ic.WriteFile(floats);
        }
        private void start()
        {
            ConfigData.ic.OpenFile();
            List<float> floats = new List<float>();
            floats.Add(7000.0f);
            ConfigData.ic.WriteFile(floats);
        }
    }
}
