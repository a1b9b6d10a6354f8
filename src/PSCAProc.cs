/*
 * Runs a scan-style experiment on the device behind ConfigData.ic and plots its data live. SetForm
 * picks the X axis label from the "Scan Direction" entry and builds the graph and labels, and it
 * must run before PaintProc. PaintProc writes a one-value command list and starts a worker thread
 * that reads 512-byte blocks. The worker plots each record's chosen position against two values,
 * then signals StopEvent or OutTimeEvent. A 50 ms UI timer polls those events, redraws the graph
 * and re-enables the main form's buttons.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ZedGraph;
using System.Threading;

namespace SECMGUI
{
    class PSCAProc : OperateObject
    {
        //event
        private AutoResetEvent StopEvent = new AutoResetEvent(false);
        /// <summary>
        /// Both events are set only by the reader thread and consumed by TimerProcess. Because they
        /// auto-reset, each set is handled by one successful wait.
        /// </summary>
        private AutoResetEvent OutTimeEvent = new AutoResetEvent(false);

        private SECMMainForm mainForm;
        private SecmForm sf;
        private FormConfig fc;
        private System.Windows.Forms.Timer zedgraph_refresh;
        private System.Threading.Thread reading;
        private float Qtime;
        /// <summary>
        /// Kept as a field because ReadingProc reads "Scan Direction" from it on every record.
        /// SetForm replaces it with the current experiment dictionary.
        /// </summary>
        private Dictionary<string, float> dict = new Dictionary<string, float>();

        public override void SetForm(SECMMainForm amain, IForm asf)
        {
            dict = ExperimentParameter.getDictionary();
            //参数
            sf = (SecmForm)asf;
            mainForm = amain;
            //创建FormConfig
            FormConfig f = new FormConfig();
            f.setTitle(TechSetting.getTechData().GetTech());
            // The indexer throws if "Scan Direction" is missing. Any value other than 0 or 1
            // labels the axis Z.
            if ((int)dict["Scan Direction"] == 0)
            {
                f.setXAxis("X");
            }
            else if ((int)dict["Scan Direction"] == 1)
            {
                f.setXAxis("Y");
            }
            else f.setXAxis("Z");
            f.setYAxis(TechSetting.getTechData().GetYAxis());
            f.setIsX2(false);
            f.setYresult("i-v");
            // A RadioButtons value above zero enables the second Y axis. Values 1 to 3 reuse the
            // primary Y axis label, and 4 or more label it Potential.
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
                        f.setY2Axis("Potential");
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
            // Both spellings of the key are checked. The lowercase one is read last, so it wins
            // when both are present.
            if (dict.ContainsKey("Quiet Time(S)"))
            {
                Qtime = (float)dict["Quiet Time(S)"];
            }
            if (dict.ContainsKey("Quiet Time(s)"))
            {
                Qtime = (float)dict["Quiet Time(s)"];
            }

            sf.CreateGraph(f);
            sf.setTech();
            sf.setLable(" ");
            // TechCode and ParaNumber are excluded from the labels. Every other entry is shown as
            // a raw number.
            foreach (KeyValuePair<string, float> kvp in dict)
            {
                if (!kvp.Key.Equals("TechCode") && !kvp.Key.Equals("ParaNumber"))
                {
                    sf.setLable(kvp.Key.ToString() + " = " + kvp.Value.ToString());
                }
            }
            
        }

        public override void PaintProc()
        {
            // A new timer is made per run. The events are cleared after it starts so that stale
            // signals from a previous run are dropped.
            zedgraph_refresh = new System.Windows.Forms.Timer();
            zedgraph_refresh.Tick += new EventHandler(TimerProcess);
            zedgraph_refresh.Interval = 50;
            zedgraph_refresh.Stop();
            zedgraph_refresh.Start();
            OutTimeEvent.Reset();
            StopEvent.Reset();
            start();
            // The reader thread waits the quiet time before reading starts. For example, Qtime
            // 2.5 gives a 2500 ms sleep.
            reading = new System.Threading.Thread(() => { Thread.Sleep((int)(Qtime * 1000)); ReadingProc(); });
            reading.Start();
        }

        /// <summary>
        /// Loops until ReadFileSync returns nonzero, which sets OutTimeEvent, or a block reports a
        /// zero count. StopEvent is set either way.
        /// </summary>
        private void ReadingProc()
        {
            int flag;
            while (true)
            {                
                byte[] readbuffer = new byte[512];//32bit is the word
                flag=ConfigData.ic.ReadFileSync(ref readbuffer);
                Console.WriteLine("ViewData begin");
                for (int f = 4; f < 8; f++)
                {
                    Console.Write(readbuffer[f] + " ");
                }                
                Console.WriteLine("ViewData end");
                if (flag != 0)
                {
                    OutTimeEvent.Set();
                    break;
                }
                // Bytes 4 to 7 hold the count as a float, and records start at byte 8.
                float valueNumber = System.BitConverter.ToSingle(readbuffer, 4);
                if (valueNumber == 0)
                {
                    break;
                }
                // Each record is seven floats, 28 bytes. The x value is float 0, 1 or 2 chosen by
                // Scan Direction, matching the X, Y or Z axis label. The plotted values sit at
                // offsets 16 and 24. With a count of 15 the bound is 64: records at 8 and 36 are
                // read, and 64 stops the loop.
                for (int nReadNumber = 00 + 8; nReadNumber < (int)valueNumber * 4 + 4; nReadNumber = nReadNumber + 28)
                {
                    int nScanDirection = (int)dict["Scan Direction"];
                    float fDevi = System.BitConverter.ToSingle(readbuffer, nReadNumber+nScanDirection*4);
                    float current = System.BitConverter.ToSingle(readbuffer, nReadNumber+16);
                    float elect = System.BitConverter.ToSingle(readbuffer, nReadNumber + 24);
                    sf.addPoint(fDevi, current);
                    sf.addPoint2(fDevi, elect);
                }
            }
            StopEvent.Set();
        }

        /// <summary>
        /// Runs on the UI thread and blocks up to 10 ms per wait. After a read error both events
        /// are set, so the buttons are reset and the message is shown in the same tick.
        /// </summary>
        private void TimerProcess(Object myObject, EventArgs myEventArgs)
        {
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
        /// Writes the value 7001 and stops polling. The reader thread is left running.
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
        /// Writes 7002 and stops the timer. The reader may keep adding points that are not redrawn
        /// until Resume.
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
        /// Stops the old timer before replacing it, so only one timer ticks. Events signalled
        /// during the pause are discarded by the Reset calls.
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
            // A reader is started only when none is alive. It skips the quiet-time sleep that
            // PaintProc's reader uses.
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
