/*
 * Runs one scan in which start writes a single command value to the instrument link, a background
 * thread reads 512-byte packets and plots each sample as a z value at a grid cell, and a 100 ms
 * WinForms timer redraws the graph and reacts to the end of the run or a failed read. The reader
 * thread and the timer share begin_read, the fields x_int, y_int and z, and two AutoResetEvents.
 * Because a WinForms timer ticks on the UI thread, the end-of-run form calls are made there.
 * SetForm must run before PaintProc, which relies on sf and the graph built in SetForm.
 */
using System;
using System.Threading;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SECMGUI
{
	class SECMAProc:OperateObject
	{
        SECMMainForm mainForm;
        CurrentForm sf;
        FormConfig fc;
        System.Windows.Forms.Timer zedgraph_refresh;
        AutoResetEvent StopEvent = new AutoResetEvent(false);
        AutoResetEvent OutTimeEvent = new AutoResetEvent(false);
        AutoResetEvent PaintEvent = new AutoResetEvent(false);
        /// <summary>
        /// Quiet time in seconds, read from the SECMA defaults. The timer lowers it by 0.1 on each
        /// tick until the first read returns.
        /// </summary>
        float Qtime;
        /// <summary>
        /// Set by the reader thread after its first ReadFileSync returns, whether or not that read
        /// failed. Until then each tick shows a countdown instead of a plain refresh.
        /// </summary>
        bool begin_read;
        Thread reading;
        int Xnum;
        int Ynum;
        int x_int = 1;
        int y_int = 1;
        float z;
        bool paintflag;
        public override void SetForm(SECMMainForm amain, IForm asf)
        {
            sf = (CurrentForm)asf;
            mainForm = amain;
            FormConfig fc = new FormConfig();
            fc.setXinc(GlobalParameter.x_inc);
            fc.setYinc(GlobalParameter.y_inc);
            fc.setXmin(GlobalParameter.Xmin);
            fc.setXmax(GlobalParameter.Xmax);
            fc.setYmin(GlobalParameter.Ymin);
            fc.setYmax(GlobalParameter.Ymax);
            fc.setZmin(GlobalParameter.Zmin);
            fc.setZmax(GlobalParameter.Zmax);
            fc.setTitle(TechSetting.getTechData().GetTech());
            fc.setXAxis(TechSetting.getTechData().GetXAxis());
            fc.setYAxis(TechSetting.getTechData().GetYAxis());
            fc.setIsX2(false);
            fc.setYresult(TechSetting.getTechData().GetResult1());
            Dictionary<string, float> dict = ExperimentParameter.getDictionary();
            // A RadioButtons value above 0 adds a second Y axis. Values 1 to 3 reuse the
            // technique's Y axis and second result, and 4 and above use a Potential axis with an
            // i-v result. A missing key or 0 leaves the axis off.
            if (dict.ContainsKey("RadioButtons"))
            {
                if (dict["RadioButtons"] > 0)
                {
                    fc.setIsY2(true);
                    if (dict["RadioButtons"] < 4)
                    {
                        fc.setY2Axis(TechSetting.getTechData().GetYAxis());
                        fc.setY2result(TechSetting.getTechData().GetResult2());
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
            Qtime = float.Parse(TechniqueData.getSECMADefault().getQuiettime());
            sf.CreateGraph(fc);
            sf.setLable(" ");
            // After the blank label above, every parameter except TechCode and ParaNumber becomes
            // a key = value label.
            foreach (KeyValuePair<string, float> pair in dict)
            {
                if (!pair.Key.Equals("TechCode") && !pair.Key.Equals("ParaNumber"))
                {
                    sf.setLable(pair.Key.ToString() + " = " + pair.Value.ToString());
                }
            }
            sf.setTech(); 
        }

        public override void PaintProc()
        {
            zedgraph_refresh = new System.Windows.Forms.Timer();
            zedgraph_refresh.Tick += new EventHandler(TimerProcess);
            zedgraph_refresh.Interval = 100;
            zedgraph_refresh.Stop();
            zedgraph_refresh.Start();
            start();
            reading = new Thread(this.ReadingProc);
            reading.Start();
        }

        void ReadingProc()
        {
            int index = 0;
            while (true)
            {
                index++;
                byte[] result = new byte[512];
                // begin_read is set before the state check, so the countdown stops even when the
                // first read fails. A nonzero state signals OutTimeEvent and ends the loop.
                int state = ConfigData.ic.ReadFileSync(ref result);
                if (index == 1)
                {
                    begin_read = true;
                }
                if (state != 0)
                {
                    OutTimeEvent.Set();
                    break;
                }
                // Offset 4 holds a float count, and 0 marks the end of the run. Records of 28
                // bytes start at offset 8 and run while i < count*4+4. For example, a count of 14
                // gives a limit of 60, so records start at 8 and 36.
                float Stopstate = System.BitConverter.ToSingle(result, 4);
                if (Stopstate == 0)
                {
                    break;
                }
                for (int i = 8; i < (int)Stopstate * 4 + 4; i += 28)
                {
                    float x = System.BitConverter.ToSingle(result, i);
                    float y = System.BitConverter.ToSingle(result, i + 4);
                    z = System.BitConverter.ToSingle(result, i + 16);
                    // Maps a coordinate to a 1-based grid index rounded to the nearest step. With
                    // Xmin 0 and x_inc 10, x = 24 gives (int)(2.4+0.5)+1 = 3. Points far enough
                    // below the minimum give 0 or less and are clamped to 1.
                    x_int = (int)((x - GlobalParameter.Xmin) / GlobalParameter.x_inc + 0.5) + 1;
                    y_int = (int)((y - GlobalParameter.Ymin) / GlobalParameter.y_inc + 0.5) + 1;
                    if (x_int <= 0)
                    {
                        x_int = 1;
                    }
                    if (y_int <= 0)
                    {
                        y_int = 1;
                    }
                    Console.WriteLine("ReadingProc: " + x_int + " " + y_int + " " + z);
                    sf.addPoint(x_int, y_int, z);
                }
            }    
            // Reached on the end marker or after a failed read; the timer picks it up on its next
            // tick.
            StopEvent.Set();
        }

        void TimerProcess(object myObject, EventArgs myEventArgs)
        {
            // WaitOne(0) only polls, and an AutoResetEvent clears once a wait succeeds, so each
            // signal is handled on a single tick.
            if (StopEvent.WaitOne(0, true))
            {
                sf.repaint();
                zedgraph_refresh.Stop();
                mainForm.ExperBtn(true,false,false);
            }

            if (OutTimeEvent.WaitOne(0,true ))
            {
                ConfigData.ic.CloseFile();
                zedgraph_refresh.Stop();
                MessageBox.Show("连接错误" );
            }
          
            // Before the first read returns, each 100 ms tick passes the remaining quiet time and
            // lowers it by 0.1 s. For example, a Qtime of 2 shows 1.9, then 1.8, and so on.
            if (begin_read)
            {
                sf.reFresh();
            }
            else
            {
                sf.reFresh(Qtime-0.1);
                Qtime -= 0.1f;
            }
        }

        /// <summary>
        /// Only opens the link and writes 7001. The redraw timer is not stopped here; it stops once
        /// a tick sees StopEvent.
        /// </summary>
        public override void Stop()
        {
            ConfigData.ic.OpenFile();
            List<float> data = new List<float>();
            data.Add(7001);
            ConfigData.ic.WriteFile(data);
        }
        /// <summary>
        /// Stops only the redraw timer, while the reader thread keeps adding points. Resume does
        /// not start the timer again.
        /// </summary>
        public override void Pause()
        {
            zedgraph_refresh.Stop();
            return;
           
        }
        public override void Resume()
        {
            return;
           
        }

        /// <summary>
        /// Opens the link and writes 7000 as a one-value command before the reader thread starts.
        /// </summary>
        void start()
        {
            ConfigData.ic.OpenFile();
            List<float> data = new List<float>();
            data.Add(7000);
            ConfigData.ic.WriteFile(data);
        }
	}
}
