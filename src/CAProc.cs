/*
 * Runs one experiment against the instrument and plots its data. SetForm builds the graph
 * configuration and the parameter labels from ExperimentParameter's dictionary and stores the
 * quiet time. PaintProc then sends the start command, starts a UI refresh timer, and starts a
 * reader thread that waits out the quiet time before reading data blocks into two curves of sf.
 * The reader and the timer talk only through StopEvent and OutTimeEvent: the reader sets them when
 * the run ends or a read fails, and the timer, on the UI thread, restores the buttons and stops
 * itself. Stop, Pause and Resume each send one command code to ConfigData.ic.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;

namespace SECMGUI
{
    /// <summary>
    /// State here is shared between the UI thread (SetForm, TimerProcess, Stop, Pause, Resume) and
    /// the reader thread (ReadingProc), and SetForm must run before PaintProc because both use sf
    /// and Qtime.
    /// </summary>
    class CAProc:OperateObject
    {
        //Declare a system timer
        private System.Windows.Forms.Timer zedgraph_refresh;

        //Declare two event flags
        private AutoResetEvent StopEvent = new AutoResetEvent(false);
        /// <summary>
        /// AutoResetEvents clear themselves on a successful WaitOne, so TimerProcess acts on each
        /// signal once; a failed read sets OutTimeEvent and then StopEvent too.
        /// </summary>
        private AutoResetEvent OutTimeEvent = new AutoResetEvent(false);

        private SECMMainForm mainForm;

        private SecmForm sf;
        private FormConfig fc;

        /// <summary>
        /// Resume checks IsAlive on this thread so a second reader is not started while one is
        /// still running.
        /// </summary>
        private Thread reading;

        /// <summary>
        /// Seconds; stays 0 when the parameters lack "Quiet Time(s)", and then the reader starts at
        /// once.
        /// </summary>
        private float Qtime; //静息时间

        public override void SetForm(SECMMainForm amain,IForm asf)
        {
            sf = (SecmForm)asf;
            mainForm = amain;
            
            FormConfig fc = new FormConfig();
            // These flags are filled only when the loop reaches "RadioButtons", so the
            // ConstantPotential, DifferencePotential and WE2Sensitivity labels show only if that
            // key is enumerated before them; a key seen earlier finds the flags still false.
            bool isPrePotential = false,isDPOCV=false,isCP=false;
            fc.setTitle(TechSetting.getTechData().GetTech());
            fc.setXAxis(TechSetting.getTechData().GetXAxis());
            fc.setYAxis(TechSetting.getTechData().GetYAxis());
            fc.setIsX2(false);
            fc.setYresult("i-v");

            Dictionary<string, float> data = ExperimentParameter.getDictionary();

            #region y2-Axis setting
            if (data.ContainsKey("RadioButtons"))
            {
                // Any value above 0 turns on the second Y axis: below 4 it uses GetY2Axis and
                // GetResult2, otherwise GetY22Axis and GetResult22, so 3 picks the first pair and
                // 4 the second. A missing key or a value of 0 or less leaves one Y axis.
                if (data["RadioButtons"] > 0)
                {
                    fc.setIsY2(true);
                    if (data["RadioButtons"] < 4)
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
            #endregion
            // CreateGraph2 receives fc only after every axis setting above is in place.
            sf.CreateGraph2(fc);
            sf.setTech();
            sf.setLable(" ");
            #region Update lables
            if (data.ContainsKey("Quiet Time(s)"))
            {
                this.Qtime = data["Quiet Time(s)"];
            }
            foreach (string key in data.Keys)
            {
                // These keys print no label; every key not matched below, "Quiet Time(s)"
                // included, is printed as "key = value".
                if (key.Equals("TechCode"))
                {

                }
                else if (key.Equals("ParaNumber"))
                {

                }
                else if (key.Equals("UseDummyResistor"))
                {

                }
                else if (key.Equals("IRparameter"))
                {

                }
                else if (key.Equals("PotentialFilter"))
                {

                }
                else if (key.Equals("WE1ConvFilter"))
                {

                }
                else if (key.Equals("WE1SignalFilter"))
                {

                }
                else if (key.Equals("WE2ConvFilter"))
                {

                }
                else if (key.Equals("WE2SignalFilter"))
                {

                }
                else if (key.Equals("SwapWE1WE2"))
                {

                }
                else if (key.Equals("RadioButtons"))
                {
                    // The cast truncates, so 2.7 becomes 2 and selects Scan; values outside 0 to 4
                    // set no flag and print no mode line.
                    float select = (int)data[key];
                    if (select == 4||select == 0)
                    {                     
                        isCP = false;
                        isDPOCV = false;
                        isPrePotential = false;
                        if (select == 4)
                            sf.setLable_for_we2("WE2 Mode = OCV");
                    }
                    else if (select == 1)
                    {
                        // Only mode 1 enables the ConstantPotential label and only mode 3 the
                        // DifferencePotential label; modes 1 to 3 all enable the WE2 Sensitivity
                        // label.
                        isPrePotential = true;         
                        isCP = true;
                        sf.setLable_for_we2("WE2 Mode = Constant Potential");
                    }
                    else if (select == 2)
                    {
                        isCP = true;
                        sf.setLable_for_we2("WE2 Mode = Scan");
                    }
                    else if (select == 3)
                    {
                        isDPOCV = true;
                        isCP = true;
                        sf.setLable_for_we2("WE2 Mode = Difference Scan");
                    }
                }
                else if (key.Equals("ConstantPotential"))
                {                
                    if (isPrePotential)
                    {
                        sf.setLable_for_we2("WE2 Constant Potential = " + data[key].ToString());
                    }
                }                
                else if (key.Equals("DifferencePotential"))
                {
                    if (isDPOCV)
                    {
                        sf.setLable_for_we2("WE2 Difference Potential = " + data[key].ToString());
                    }
                }
                else if (key.Equals("Sensitivity"))
                {
                    // The stored float is truncated to an index into
                    // GlobalParameter.sensitivity_list, so 3 prints the fourth entry.
                    sf.setLable_for_we2(key.ToString()+"="+GlobalParameter.sensitivity_list[(int)data[key]]);
                }   
                else if (key.Equals("WE2Sensitivity"))
                {
                    if(isCP)
                        sf.setLable_for_we2("WE2 Sensitivity="+GlobalParameter.sensitivity_list[(int)data[key]]);
                }             
                else
                {
                    sf.setLable_for_we2(key.ToString()+" = "+data[key].ToString());
                }
            }
            #endregion
        }

        public override void PaintProc()
        {
            #region Prepare the Timer
            zedgraph_refresh = new System.Windows.Forms.Timer();
            zedgraph_refresh.Tick += new EventHandler(TimerProcess);
            zedgraph_refresh.Interval = 100;
            //Stop the timer.
            zedgraph_refresh.Stop();
            //Restart the timer.
            zedgraph_refresh.Start();
            #endregion

            //Process the start of running an experiment...
            StopEvent.Reset();
            // Clearing both events drops signals left from an earlier run, which would otherwise
            // let the first tick end this run at once.
            OutTimeEvent.Reset();
            TechniqueData.setStopped(false);
            sf.setRun(true);            
            // The start command goes out before the quiet-time wait, so the instrument's quiet
            // period and this wait overlap. The reader thread reads only after the wait.
            start();
            //Start the thread for reading data, which sleeps for a while first.
            reading = new Thread(() =>
            {
                // Seconds become milliseconds, truncated: 2.5 s sleeps 2500 ms.
                Thread.Sleep((int)(Qtime * 1000));
                Console.WriteLine(Qtime);
                ReadingProc();
            });
            reading.Start();
        }

        /// <summary>
        /// Reads 512-byte blocks until a block reports a zero count or a read returns nonzero, then
        /// sets StopEvent so TimerProcess ends the run.
        /// </summary>
        private void ReadingProc()
        {
            while (true)
            {                
                byte[] data = new byte[512];
                // A nonzero result is a failed read; OutTimeEvent brings up the message box, and
                // the break still reaches StopEvent.Set below.
                int result = ConfigData.ic.ReadFileSync(ref data);
                if (result != 0)
                {
                    OutTimeEvent.Set();
                    break;
                }
                // Bytes 4 to 7 hold the count as a float and bytes 0 to 3 are not read; a count of
                // zero ends the data.
                float count = BitConverter.ToSingle(data, 4);
                if (count == 0)
                {
                    break;
                }
                // Records of three floats start at byte 8, and the bound counts floats: count 6
                // gives bound 28, so i takes 8 and 20 and two records are read; count 3 reads only
                // the record at 8.
                for (int i = 8; i < ((int)count * 4 + 4); i +=12)
                {
                    float time = BitConverter.ToSingle(data, i);
                    float point = BitConverter.ToSingle(data, i+ 4);
                    float jingpoint = BitConverter.ToSingle(data, i + 8);
                    // Both curves get the same time, the first value on the main curve and the
                    // second on curve 2.
                    sf.addPointTime(time,point);
                    sf.addPointTime2(time,jingpoint);                   
                }
            }

            StopEvent.Set();
        }

        /// <summary>
        /// Each WaitOne holds the UI thread for up to 10 ms when nothing is signalled.
        /// </summary>
        private void TimerProcess(Object myObject, EventArgs myEventArgs)
        {
            if (StopEvent.WaitOne(10, true))
            {
                mainForm.ExperBtn(true, false, false);
                mainForm.setStop();
                sf.setRun(false);
                zedgraph_refresh.Stop();                
            }

            // After a failed read both events are set, so one tick can run both blocks, the second
            // adding the message box.
            if (OutTimeEvent.WaitOne(10, true))
            {
                MessageBox.Show("连接错误");
                mainForm.ExperBtn(true, false, false);
                mainForm.setStop();
                sf.setRun(false);
                zedgraph_refresh.Stop();
            }
            
            // Redrawn on every tick, including the one that stops the timer, so the last points
            // appear.
            sf.refresh_zedgraph();
        }

        /// <summary>
        /// Sends 7001 and stops refreshing; the reader thread is left to end through its own exit
        /// conditions.
        /// </summary>
        public override void Stop()
        {
            ConfigData.ic.OpenFile();
            List<float> orders = new List<float>();
            orders.Add(7001);
            ConfigData.ic.WriteFile(orders);
            zedgraph_refresh.Stop();
        }

        /// <summary>
        /// Sends 7002; with the timer stopped the graph is not redrawn until Resume starts a new
        /// one.
        /// </summary>
        public override void Pause()
        {
            ConfigData.ic.OpenFile();
            List<float> orders = new List<float>();
            orders.Add(7002);
            ConfigData.ic.WriteFile(orders);
            zedgraph_refresh.Stop();
        }

        /// <summary>
        /// Needs PaintProc to have created the timer, since the first step stops it; the new timer
        /// ticks every 50 ms against 100 ms in PaintProc.
        /// </summary>
        public override void Resume()
        {
            #region Prepare the Timer
            zedgraph_refresh.Stop();
            zedgraph_refresh = new System.Windows.Forms.Timer();
            zedgraph_refresh.Tick += new EventHandler(TimerProcess);
            zedgraph_refresh.Interval = 50;
            zedgraph_refresh.Stop();
            zedgraph_refresh.Start();
            StopEvent.Reset();
            OutTimeEvent.Reset();
            #endregion

            resumecmd();
            // A new reader starts only if the last one finished, and unlike PaintProc it reads at
            // once, with no quiet-time wait.
            if (reading == null || !reading.IsAlive)
            {
                reading = new Thread(new ThreadStart(ReadingProc));
                reading.Start();
            }
        }

        /// <summary>
        /// Every command is a one-element float list written after OpenFile: 7000 start, 7001 stop,
        /// 7002 pause, 7003 resume.
        /// </summary>
        private void resumecmd()
        {
            ConfigData.ic.OpenFile();
            List<float> orders = new List<float>();
            orders.Add(7003);
            ConfigData.ic.WriteFile(orders);
        }

        private void start()
        {
            ConfigData.ic.OpenFile();
            List<float> orders = new List<float>();
            orders.Add(7000);
            ConfigData.ic.WriteFile(orders);
        }
    }
}
