/*
 * Runs one experiment on the device behind ConfigData.ic and plots its data live. SetForm builds
 * the graph and parameter labels from the experiment dictionary, and it must run before PaintProc,
 * which relies on the form and Qtime it sets. PaintProc writes a one-value command list, then
 * starts a worker thread that reads fixed 512-byte blocks and adds each sample to both plots. The
 * worker signals StopEvent or OutTimeEvent, and a WinForms timer on the UI thread polls those
 * events, redraws the graph and resets the main form's buttons once reading ends.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ZedGraph;
using System.Threading;


namespace SECMGUI
{
    class NPVProc : OperateObject
    {
        //event
        private AutoResetEvent StopEvent = new AutoResetEvent(false);
        /// <summary>
        /// Both events are set only by the reader thread and consumed by TimerProcess. Because they
        /// auto-reset, each set is handled by only one successful wait.
        /// </summary>
        private AutoResetEvent OutTimeEvent = new AutoResetEvent(false);

        private SECMMainForm mainForm;
        private SecmForm sf;
        private FormConfig fc;
        private System.Windows.Forms.Timer zedgraph_refresh;
        private System.Threading.Thread reading;
        /// <summary>
        /// Quiet time in seconds. If the dictionary lacks the key, the value from an earlier
        /// SetForm on this instance is kept, which is zero for a new instance.
        /// </summary>
        private float Qtime;
        public override void SetForm(SECMMainForm amain, IForm asf)
        {
            //参数            
            sf = (SecmForm)asf;
            mainForm = amain;
            //创建FormConfig
            FormConfig f = new FormConfig();
            f.setTitle(TechSetting.getTechData().GetTech());
            f.setXAxis(TechSetting.getTechData().GetXAxis());
            f.setYAxis(TechSetting.getTechData().GetYAxis());
            f.setIsX2(false);
            f.setYresult(TechSetting.getTechData().GetResult1());
            Dictionary<string, float> dict = ExperimentParameter.getDictionary();
            // A RadioButtons value above zero turns on the second Y axis. Values 1 to 3 reuse the
            // primary Y axis label, and 4 or more use the technique's Y2 axis label.
            if (dict.ContainsKey("RadioButtons"))
            {
                if (dict["RadioButtons"] > 0)
                {
                    f.setIsY2(true);
                    if (dict["RadioButtons"] < 4)
                    {
                        f.setY2Axis(TechSetting.getTechData().GetYAxis());
                        f.setY2result("i-v");
                    }
                    else
                    {
                        f.setY2Axis(TechSetting.getTechData().GetY2Axis());
                        f.setY2result("i-v");
                    }
                }
                else
                {
                    f.setIsY2(false);
                }
            }
            else
            {
                f.setIsY2(false);
            }
            

            sf.CreateGraph(f);
            sf.setTech();
            sf.setLable(" ");
            if (dict.ContainsKey("Quiet Time(s)"))
            {
                Qtime = (float)dict["Quiet Time(s)"];
            }
            foreach (KeyValuePair<string, float> kvp in dict)
            {
                // TechCode and ParaNumber are left off the label list. Sensitivity entries store
                // an index, so they are shown as the matching sensitivity_list text rather than as
                // the number.
                if (!kvp.Key.Equals("TechCode") && !kvp.Key.Equals("ParaNumber"))
                {
                    if (kvp.Key.Equals("Sensitivity"))
                    {
                        sf.setLable(kvp.Key.ToString() + "=" + GlobalParameter.sensitivity_list[(int)kvp.Value]);
                        continue;
                    }
                    if (kvp.Key.Equals("WE2Sensitivity"))
                    {
                        sf.setLable(kvp.Key.ToString() + "=" + GlobalParameter.sensitivity_list[(int)kvp.Value]);
                        continue;
                    }
                    sf.setLable(kvp.Key.ToString() + " = " + kvp.Value.ToString());
                }
            }
            
        }

        public override void PaintProc()
        {   
            // A new 100 ms timer is made for each run, with TimerProcess wired to its Tick. The
            // events are cleared after the timer starts so that signals left over from an earlier
            // run cannot end this one.
            zedgraph_refresh = new System.Windows.Forms.Timer();
            zedgraph_refresh.Tick += new EventHandler(TimerProcess);
            zedgraph_refresh.Interval = 100;
            zedgraph_refresh.Stop();
            zedgraph_refresh.Start();
            StopEvent.Reset();
            OutTimeEvent.Reset();
            start();
            // The run is marked as not stopped at once; the reader waits out the quiet time
            // before it reads.
            Console.WriteLine(Qtime);
            TechniqueData.setStopped(false);
            sf.setRun(true);
            // The quiet-time wait happens on the worker, so the UI stays responsive. The cast
            // truncates, so Qtime 1.2345 sleeps 1234 ms.
            reading = new System.Threading.Thread(() => { Thread.Sleep((int)(Qtime * 1000)); ReadingProc(); });
            reading.Start();
        }

        /// <summary>
        /// Reads until ReadFileSync returns a nonzero flag or a block reports a count of zero.
        /// StopEvent is set in both cases, so after an error both events end up signalled.
        /// </summary>
        private void ReadingProc()
        {
            int flag;
            while (true)
            {
                byte[] readbuffer = new byte[512];//32bit is the word
                flag=ConfigData.ic.ReadFileSync(ref readbuffer);
                if (flag != 0)
                {
                    OutTimeEvent.Set();
                    break;
                }
                // Bytes 4 to 7 hold the count as a float. Sample records start at byte 8.
                float valueNumber = System.BitConverter.ToSingle(readbuffer, 4);
                if (valueNumber == 0)
                {
                    break;
                }
                // Each record is three floats, 12 bytes, giving the x value and then the two
                // plotted values. With a count of 7 the bound is 32: records at offsets 8 and 20
                // are read, and 32 ends the loop.
                for (int nReadNumber = 00 + 8; nReadNumber < (int)valueNumber * 4 + 4; nReadNumber = nReadNumber + 12)
                {
                    float fDevi = System.BitConverter.ToSingle(readbuffer, nReadNumber);
                    float current = System.BitConverter.ToSingle(readbuffer, nReadNumber + 4);
                    float elect = System.BitConverter.ToSingle(readbuffer, nReadNumber + 8);
                    sf.addPoint(fDevi, current);
                    sf.addPoint2(fDevi, elect);
                }
            }
            StopEvent.Set();
        }

        /// <summary>
        /// Runs on the UI thread. The button reset and the message box happen here rather than on
        /// the reader thread. Each wait blocks the tick for up to 10 ms.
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
            // The error path repeats the stop handling after showing the message. This means it
            // still resets the UI if StopEvent was already consumed in the same tick.
            if (OutTimeEvent.WaitOne(10, true))
            {
                MessageBox.Show("连接错误");
                mainForm.ExperBtn(true, false, false);
                mainForm.setStop();
                sf.setRun(false);
                zedgraph_refresh.Stop();
            }

            sf.refresh_zedgraph();
        }

        /// <summary>
        /// Writes the value 7001 and halts polling. The reader thread is not touched here and keeps
        /// blocking in ReadFileSync until the device answers.
        /// </summary>
        public override void Stop()
        {
            ConfigData.ic.OpenFile();
            List<float> runcommand = new List<float>();
            runcommand.Add(7001);
            ConfigData.ic.WriteFile(runcommand);
            zedgraph_refresh.Stop();
        }

        /// <summary>
        /// Writes 7002 and stops the timer. The reader thread keeps running, so points may still be
        /// added while nothing redraws.
        /// </summary>
        public override void Pause()
        {
            ConfigData.ic.OpenFile();
            List<float> runcommand = new List<float>();
            runcommand.Add(7002);
            ConfigData.ic.WriteFile(runcommand);
            zedgraph_refresh.Stop();
        }

        /// <summary>
        /// Replaces the timer with a fresh 50 ms one after stopping the old timer, so only one
        /// timer ticks. Events set while paused are discarded by the Reset calls.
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
            // A new reader is started only if the previous one has ended. It begins reading at
            // once, without the quiet-time sleep.
            if (reading == null || !reading.IsAlive)
            {
                reading = new System.Threading.Thread(ReadingProc);
                reading.Start();
            }
        }
        private void resumecmd()
        {
            ConfigData.ic.OpenFile();
            List<float> runcommand = new List<float>();
            runcommand.Add(7003);
            ConfigData.ic.WriteFile(runcommand);
        }
        private void start()
        {
            ConfigData.ic.OpenFile();
            List<float> runcommand = new List<float>();
            runcommand.Add(7000);
            ConfigData.ic.WriteFile(runcommand);
        }
     
    }
}
