/*
 * Sets up the graph from the experiment parameters, sends single-value commands through
 * ConfigData.ic, and plots the data frames that a background thread reads from it. The reader
 * thread adds each frame's triples of floats to two curves. It signals the UI through StopEvent
 * when a frame reports zero entries and through OutTimeEvent when a read fails. A 50 ms WinForms
 * timer checks both events on the UI thread, closes the connection, resets the experiment buttons
 * and redraws the graph. SetForm must run before PaintProc, Stop, Pause or Resume because they use
 * sf and mainForm.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ZedGraph;
using System.Threading;

namespace SECMGUI
{
    class IMPEProc : OperateObject
    {
        private SECMMainForm mainForm;
        private SecmForm sf;
        private FormConfig fc;
        private System.Windows.Forms.Timer zedgraph_refresh;
        private Thread reading;
        /// <summary>
        /// Set by the reader thread and consumed by TimerProcess. Being auto-reset, each signal is
        /// handled on only one tick.
        /// </summary>
        private AutoResetEvent StopEvent = new AutoResetEvent(false);
        private AutoResetEvent OutTimeEvent = new AutoResetEvent(false);
        /// <summary>
        /// Quiet time in seconds, taken from the parameters. PaintProc delays the first read by it,
        /// so 2.5 gives a 2500 ms sleep.
        /// </summary>
        private float Qtime = 0;

        #region 以下是重写的方法
        public override void SetForm(SECMMainForm amain, IForm asf)
        {
            sf = (SecmForm)asf;
            mainForm = amain;
            FormConfig fc = new FormConfig();
            fc.setTitle(TechSetting.getTechData().GetTech());
            fc.setXAxis(TechSetting.getTechData().GetXAxis());
            fc.setYAxis(TechSetting.getTechData().GetYAxis());
            fc.setIsX2(false);
            fc.setYresult("i-v");
            Dictionary<string, Single> dic = ExperimentParameter.getDictionary();
            // A "RadioButtons" value above 0 turns on the second Y axis. Values below 4 (for
            // example 2) reuse the technique's Y axis, while 4 or more label it "Potential". A
            // value of 0 or below, or no such key, leaves it off.
            if (dic.ContainsKey("RadioButtons"))
            {
                if (dic["RadioButtons"] > 0)
                {
                    fc.setIsY2(true);
                    if (dic["RadioButtons"] < 4)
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
            sf.CreateGraph(fc);
            sf.setTech();
            sf.setLable(" ");
            
            if (dic.ContainsKey("Quiet Time(s)"))
            {
                Qtime = dic["Quiet Time(s)"];
            }

            // Every parameter except TechCode and ParaNumber is shown as a "key = value" label.
            foreach (KeyValuePair<string, Single> item in dic)
            {
                if (!item.Key.Equals("TechCode") && !item.Key.Equals("ParaNumber"))
                    sf.setLable(item.Key.ToString() + " = " + item.Value.ToString());
            }
        }

    
        public override void PaintProc()
        {
            zedgraph_refresh = new System.Windows.Forms.Timer();
            zedgraph_refresh.Tick += new EventHandler(TimerProcess);
            zedgraph_refresh.Interval = 50;
            zedgraph_refresh.Stop();
            zedgraph_refresh.Start();
            // Clearing the events keeps a signal left over from an earlier run from ending this
            // one on the first tick.
            StopEvent.Reset();
            OutTimeEvent.Reset();
            start();
            Console.WriteLine(Qtime);
            // Only the first start waits for the quiet time; Resume starts its reader without the
            // delay.
            reading = new Thread(() => { Thread.Sleep((Int32)(Qtime * 1000)); ReadingProc(); });
            reading.Start();
            

        }

        private void ReadingProc()
        {
            while (true)
            {
                Byte[] data = new byte[512];
                // A nonzero result ends the loop through OutTimeEvent only, so StopEvent is not
                // set.
                int flag = ConfigData.ic.ReadFile(ref data);
                if (flag != 0)
                {
                    OutTimeEvent.Set();
                    break;
                }
                // The float at byte 4 holds the entry count; a count of 0 ends the run normally.
                Single n = System.BitConverter.ToSingle(data, 4);
                if (n == 0) break;
                // Reads e, i1 and i2 from 12-byte groups starting at byte 8 while j < n*4+4. For n
                // = 6 the bound is 28, so j = 8 and 20 read two groups.
                for (int j = 8; j <(Int32)n * 4 + 4; j += 12)
                {
                    
                    Single e = BitConverter.ToSingle(data, j);
                    Single i1 = BitConverter.ToSingle(data, j + 4);
                    Single i2 = BitConverter.ToSingle(data, j + 8);
                    sf.addPoint(e, i1);
                    sf.addPoint2(e, i2);
                   
                }
            }
            StopEvent.Set();
        }

        private void TimerProcess(Object myObject,
                                                EventArgs myEventArgs)
        {
            // Each WaitOne can block the UI thread for up to 10 ms per tick. The redraw below
            // still runs on the tick that stops the timer, so the last points appear.
            if (StopEvent.WaitOne(10, true))
            {
                ConfigData.ic.CloseFile();
                zedgraph_refresh.Stop();
                mainForm.ExperBtn(true, false, false);
            }
            if (OutTimeEvent.WaitOne(10, true))
            {
                ConfigData.ic.CloseFile();
                zedgraph_refresh.Stop();
                MessageBox.Show("连接错误");
                mainForm.ExperBtn(true, false, false);
            }
            sf.refresh_zedgraph();

        }

        /// <summary>
        /// Stop sends 7001 and halts redrawing but does not signal the reader thread. The thread
        /// ends only when a read fails or returns a zero count.
        /// </summary>
        public override void Stop()
        {
            ConfigData.ic.OpenFile();
            List<Single> commands = new List<Single>();
            commands.Add(7001);
            ConfigData.ic.WriteFile(commands);
            zedgraph_refresh.Stop();
        }

        public override void Pause()
        {
           ConfigData.ic.OpenFile();
            List<Single> commands = new List<Single>();
            commands.Add(7002);
            ConfigData.ic.WriteFile(commands);
            zedgraph_refresh.Stop();
        }

        public override void Resume()
        {
            // The old timer is stopped before being replaced so it cannot keep ticking alongside
            // the new one.
            zedgraph_refresh.Stop();
            zedgraph_refresh = new System.Windows.Forms.Timer();
            zedgraph_refresh.Tick += new EventHandler(TimerProcess);
            zedgraph_refresh.Interval = 50;
            zedgraph_refresh.Stop();
            zedgraph_refresh.Start();
            StopEvent.Reset();
            OutTimeEvent.Reset();
            resumecmd();
            // The reader thread started earlier may still be running after Pause; it is reused
            // instead of starting a second reader.
            if (reading == null || !reading.IsAlive)
            {
                reading = new Thread(ReadingProc);
                reading.Start();
            }
        }

        private void resumecmd()
        {
            ConfigData.ic.OpenFile();
            List<Single> commands = new List<Single>();
            commands.Add(7003);
            ConfigData.ic.WriteFile(commands);

        }


        #endregion


        private void start()
        {
            ConfigData.ic.OpenFile();
            List<Single> commands = new List<Single>();
            commands.Add(7000);
            ConfigData.ic.WriteFile(commands);
        }



    }
}
