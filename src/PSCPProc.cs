/*
 * Runs one experiment run, from setting up the graph to plotting data read back from the device.
 * SetForm builds the graph setup and labels from the parameter dictionary. PaintProc starts a 50
 * ms UI timer and sends the start command. A background thread then waits the quiet time and reads
 * 512-byte buffers from ConfigData.ic into two plot series. The reader and the UI timer share two
 * AutoResetEvents that report the end of data or a failed read. Stop, Pause and Resume each send a
 * single-value command, and SetForm must run before PaintProc because the reader uses dict and sf.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;


namespace SECMGUI
{
    class PSCPProc:OperateObject
    {
        /// <summary>
        /// Set by the reader thread whenever it leaves its loop; TimerProcess then stops the timer
        /// and re-enables the buttons.
        /// </summary>
        AutoResetEvent StopEvent = new AutoResetEvent(false);
        /// <summary>
        /// Set when ReadFileSync returns nonzero; TimerProcess then shows a message box.
        /// </summary>
        AutoResetEvent OutTimeEvent = new AutoResetEvent(false);
        Dictionary<String, float> dict=new Dictionary<string, float>();
        SECMMainForm mainForm;
        SecmForm sf;
        FormConfig fc;
        System.Windows.Forms.Timer zedgraph_refresh;
        Thread reading;

        /// <summary>
        /// Quiet time in seconds; it stays 0 if neither key spelling is present, so reading starts
        /// at once.
        /// </summary>
        float Qtime;

        public override void SetForm(SECMMainForm amain, IForm asf)
        {
            dict = ExperimentParameter.getDictionary();
            sf = (SecmForm)asf;
            mainForm = amain;

            FormConfig fc = new FormConfig();
            fc.setTitle(TechSetting.getTechData().GetTech());
            // The Scan Direction value is truncated to an int: 0 gives X, 1 gives Y, and anything
            // else gives Z. ReadingProc uses the same value to pick the x offset.
            if ((int)(dict["Scan Direction"]) == 0)
                fc.setXAxis("X");
            else if ((int)(dict["Scan Direction"]) == 1)
                fc.setXAxis("Y");
            else
                fc.setXAxis("Z");
            fc.setYAxis(TechSetting.getTechData().GetYAxis());
            fc.setIsX2(false);
            fc.setYresult("i-v");

            // A RadioButtons value that is absent or at most 0 means no second Y axis. Values from
            // above 0 up to below 4 reuse the tech Y axis, so 2.5 takes that branch, and 4 or more
            // labels the axis Potential.
            if (dict.ContainsKey("RadioButtons"))
            {
                if (dict["RadioButtons"] > 0)
                {
                    fc.setIsY2(true);
                    if (dict["RadioButtons"] < 4)
                    {
                        fc.setY2Axis(TechSetting.getTechData().GetYAxis());
                        fc.setY2result("i-v");
                    }
                    else
                    {
                        fc.setY2Axis("Potential");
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
            if (dict.ContainsKey("Quiet Time(S)"))
            {
                Qtime = dict["Quiet Time(S)"];
            }
            // If both spellings exist, the lowercase key wins because it is read last.
            if (dict.ContainsKey("Quiet Time(s)"))
            {
                Qtime = dict["Quiet Time(s)"];
            }
            sf.CreateGraph(fc);
            sf.setTech();

            sf.setLable(" ");
            // Every parameter except TechCode and ParaNumber becomes a label, after a blank first
            // label.
            foreach (KeyValuePair<String, float> kvp in dict)
            {

                if (!kvp.Key.Equals("TechCode") && !kvp.Key.Equals("ParaNumber"))
                    sf.setLable(kvp.Key.ToString()+" = " + kvp.Value.ToString());
            }
        }

        public override void PaintProc()
        {
            zedgraph_refresh = new System.Windows.Forms.Timer();
            zedgraph_refresh.Tick += new EventHandler(TimerProcess);
            zedgraph_refresh.Interval = 50; // in miliseconds
            zedgraph_refresh.Stop();
            zedgraph_refresh.Start();
            // Resetting both events before reading starts keeps a signal left from an earlier run
            // from ending this one on the first tick.
            OutTimeEvent.Reset();
            StopEvent.Reset();

            // The start command goes out before the reader thread is created, so the quiet-time
            // sleep counts from the command.
            start();

            // The quiet time (in seconds) passes after the start command before reading begins.
            // The reader thread waits that whole time.

            reading = new Thread(new ThreadStart(() => { Thread.Sleep((int)(Qtime * 1000)); ReadingProc(); }));
            reading.Start();
        }

        void ReadingProc(  )
        {
           
            while (true)
            {
                byte[] recBuffer = new byte[512];
                // A nonzero return is treated as a timeout and ends the loop.
                int ret = ConfigData.ic.ReadFileSync(ref recBuffer);

                Console.WriteLine("ViewData begin");
                for (int j = 4; j < 8; j++)
                {
                    Console.Write(recBuffer[j] + " ");
                }

                Console.WriteLine("ViewData end");

                if (ret != 0)
                {
                    OutTimeEvent.Set();
                    break;
                }

                // Bytes 4–7 hold a float count, and a zero count ends the run normally.
                float num = BitConverter.ToSingle(recBuffer, 4);
                if (num == 0)
                {
                    break;
                }
                // Records are 28 bytes (seven floats) starting at byte 8. For num=14 the bound is
                // 60, so i takes 8 and 36, giving two records. Within a record, x sits at offset
                // dir*4 (0, 4 or 8), the first series value at 16 and the second at 24.
                for (int i = 8; i < (int)num * 4 + 4; i += 28)
                {
                    int dir = (int)dict["Scan Direction"];
                    float x = BitConverter.ToSingle(recBuffer, i + dir*4);
                    float ix = BitConverter.ToSingle(recBuffer, i + 16);
                    float ii = BitConverter.ToSingle(recBuffer, i + 24);
                    sf.addPoint(x, ix);
                    sf.addPoint2(x, ii);

                }
            }
            // Reached on both exits, so after a timeout both events are set and TimerProcess
            // handles both.
            StopEvent.Set();
            
        }
        /// <summary>
        /// Runs on the UI thread every 50 ms, so graph refreshes and button changes stay off the
        /// reader thread. Each WaitOne blocks for up to 10 ms, and the graph still refreshes on the
        /// tick that stops the timer.
        /// </summary>
        void TimerProcess(Object myObject, EventArgs myEventArgs)
        {
            //每循环一次触发一次
            if (StopEvent.WaitOne(10, true))
            {
                zedgraph_refresh.Stop();
                mainForm.ExperBtn(true, false, false);
            }
            if (OutTimeEvent.WaitOne(10, true))
            {
                zedgraph_refresh.Stop();
                MessageBox.Show("超时");
                mainForm.ExperBtn(true, false, false);
            }

            sf.refresh_zedgraph();
        }

        /// <summary>
        /// Stop and Pause only send their command and stop the refresh timer; the reader thread
        /// keeps running until the device reports a zero count or a read fails.
        /// </summary>
        public override void Stop()
        {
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
            zedgraph_refresh = new System.Windows.Forms.Timer();
            zedgraph_refresh.Tick += new EventHandler(TimerProcess);
            zedgraph_refresh.Interval = 50; // in miliseconds
            zedgraph_refresh.Stop();
            zedgraph_refresh.Start();
            // Clearing the events keeps a stop signal from the paused run from immediately ending
            // the resumed refresh.
            StopEvent.Reset();
            OutTimeEvent.Reset();
            resumecmd();
            // A new reader starts only if the old one has exited, so two threads never read at
            // once; the new reader skips the quiet-time sleep.
            if (reading == null || !reading.IsAlive)
            {
                reading = new Thread(new ThreadStart(ReadingProc));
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
