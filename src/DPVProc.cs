/*
 * Runs one DPV experiment against the instrument. SetForm builds the graph layout and parameter
 * labels from the experiment dictionary. PaintProc sends the start command, starts a UI timer and
 * launches a reader thread that waits out the quiet time and then plots 512-byte packets. The
 * reader and the timer share two AutoResetEvents, which the reader sets when data ends or a read
 * fails and which the timer's tick consumes to reset the buttons and stop refreshing. Stop, Pause
 * and Resume each write a one-value command code to the device.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Threading;

namespace SECMGUI
{
    class DPVProc : OperateObject
    {
        SECMMainForm mainForm = null;
        SecmForm sf;

        FormConfig fc;

        /// <summary>
        /// A WinForms timer, so its ticks run on the UI thread; every button change and graph
        /// redraw happens there rather than on the reader thread.
        /// </summary>
        System.Windows.Forms.Timer zedgraph_refresh;

        Thread reading;

        /// <summary>
        /// Quiet time in seconds, taken from the dictionary in SetForm; if the key is absent it
        /// keeps its earlier value, 0 at first, and reading starts at once.
        /// </summary>
        float Qtime;

        /// <summary>
        /// Set by the reader when its loop ends and consumed by TimerProcess; auto-reset means a
        /// single tick handles it.
        /// </summary>
        AutoResetEvent StopEvent = new AutoResetEvent(false);

        AutoResetEvent OutTimeEvent = new AutoResetEvent(false);

        public override void SetForm(SECMMainForm amain,IForm asf)
        {
            sf = (SecmForm)asf;
            mainForm = amain;

            FormConfig fc = new FormConfig();
            fc.setTitle(TechSetting.getTechData().GetTech());
            fc.setXAxis(TechSetting.getTechData().GetXAxis());
            fc.setYAxis(TechSetting.getTechData().GetYAxis());
            fc.setIsX2(false); 
            fc.setYresult(TechSetting.getTechData().GetResult1());
            Dictionary<string, float> dc = ExperimentParameter.getDictionary();

            // The RadioButtons value picks the second Y axis: absent, zero or negative gives none,
            // 1 to 3 reuses the primary Y axis, and 4 or more uses the technique's Y2 axis.
            if (dc.ContainsKey("RadioButtons"))
            {
                if (dc["RadioButtons"] > 0)
                {
                    fc.setIsY2(true);
                    if (dc["RadioButtons"] < 4)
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
            if (dc.ContainsKey("Quiet Time(s)"))
            {
                Qtime = dc["Quiet Time(s)"];
            }
            // Each entry except TechCode and ParaNumber becomes a label line; the sensitivity
            // entries hold an index, so a value of 3 shows the fourth entry of sensitivity_list.
            foreach (KeyValuePair<string, float> kv in dc)
            {
                if (!kv.Key.Equals("TechCode") && !kv.Key.Equals("ParaNumber"))
                {
                    if (kv.Key.Equals("Sensitivity"))
                    {
                        sf.setLable(kv.Key.ToString() + "=" + GlobalParameter.sensitivity_list[(int)kv.Value]);
                    }
                    else if (kv.Key.Equals("WE2Sensitivity"))
                    {
                        sf.setLable(kv.Key.ToString() + "=" + GlobalParameter.sensitivity_list[(int)kv.Value]);
                    }
                    else
                    {
                        sf.setLable(kv.Key.ToString() + " = " + kv.Value.ToString());
                    }
                }
            }


        }
        public override void PaintProc()
        {
            zedgraph_refresh = new System.Windows.Forms.Timer();
            zedgraph_refresh.Tick += new EventHandler(TimerProcess);
            zedgraph_refresh.Interval = 100;
            zedgraph_refresh.Stop();
            zedgraph_refresh.Start();

            // Cleared before the run so that a signal left from an earlier run cannot end this one
            // on the first tick.
            StopEvent.Reset();
            OutTimeEvent.Reset();
            start();

            // Quiet time is in seconds, so 2.5 gives 2500 ms. The reader thread waits it, and
            // reading starts only after it.
            Console.WriteLine(Qtime);
            TechniqueData.setStopped(false);

            sf.setRun(true);
            reading = new Thread(new ThreadStart(() => { Thread.Sleep((int)(Qtime * 1000)); ReadingProc(); }));
            reading.Start();
        }

        private void ReadingProc()
        {

            for (; ; )
            {
                byte[] recvBytes = new byte[512];
                int index = ConfigData.ic.ReadFileSync(ref recvBytes);
                // A non-zero result counts as a failed read; after the break StopEvent is also
                // set, so a tick can see both events.
                if (index != 0)
                {
                    OutTimeEvent.Set();
                    break;
                }
                // Bytes 4–7 hold the float count, and triples (Pulse, x, y) follow from byte 8. A
                // count of 6 gives a bound of 28, so ii takes 8 and 20 and two triples are read.
                float lenADBuf = BitConverter.ToSingle(recvBytes, 4);

                // A zero count marks the end of data and ends the reader.
                if (lenADBuf == 0)
                {
                    break;
                }
                for (int ii = 8; ii < (int)lenADBuf * 4 + 4; ii += 12)
                {
                    float Pulse = BitConverter.ToSingle(recvBytes, ii);
                    float x = BitConverter.ToSingle(recvBytes, ii + 4);
                    float y = BitConverter.ToSingle(recvBytes, ii + 8);

                    sf.addPoint(Pulse, x);
                    sf.addPoint2(Pulse, y);
                }
            }
            StopEvent.Set();
        }
        private void TimerProcess(Object myObject, EventArgs myEventArgs)
        {
            // Each WaitOne blocks the UI thread for up to 10 ms, so a tick with neither event set
            // takes about 20 ms.
            if (StopEvent.WaitOne(10, true))
            {
                mainForm.ExperBtn(true, false, false);
                mainForm.setStop();
                sf.setRun(false);
                zedgraph_refresh.Stop();
            }
            if (OutTimeEvent.WaitOne(10, true))
            {
                MessageBox.Show("连接错误");
                mainForm.ExperBtn(true, false, false);
                mainForm.setStop();
                sf.setRun(false);
                zedgraph_refresh.Stop();
            }

            // Runs on every tick, including the one that stops the timer, so the last points are
            // drawn.
            sf.refresh_zedgraph();

        }
        public override void Stop()
        {
            ConfigData.ic.OpenFile();
            List<float> src = new List<float>();
            src.Add(7001);
            ConfigData.ic.WriteFile(src);
            // Only the refresh timer stops here; the reader keeps looping until a zero count or a
            // failed read.
            zedgraph_refresh.Stop();
        }

        public override void Pause()
        {
            ConfigData.ic.OpenFile();
            List<float> src = new List<float>();
            src.Add(7002);
            ConfigData.ic.WriteFile(src);
            zedgraph_refresh.Stop();
        }



        public override void Resume()
        {
            // The old timer is stopped before it is replaced so that two timers don't both tick;
            // the new one runs at 50 ms, not 100.
            zedgraph_refresh.Stop();
            zedgraph_refresh = new System.Windows.Forms.Timer();
            zedgraph_refresh.Tick += new EventHandler(TimerProcess);
            zedgraph_refresh.Interval = 50;
            zedgraph_refresh.Stop();
            zedgraph_refresh.Start();
            StopEvent.Reset();
            OutTimeEvent.Reset();



            resumecmd();

            // A restarted reader skips the quiet-time wait, and a reader that is still alive is
            // reused.
            if (reading == null || !reading.IsAlive)
            {
                reading = new Thread(new ThreadStart(ReadingProc));
                reading.Start();
            }
        }

        private void resumecmd()
        {
            ConfigData.ic.OpenFile();
            List<float> src = new List<float>();
            src.Add(7003);
            ConfigData.ic.WriteFile(src);
        }

        /// <summary>
        /// Sends 7000; Stop, Pause and resumecmd send 7001, 7002 and 7003 the same way, each
        /// opening the file before writing.
        /// </summary>
        private void start()
        {
            ConfigData.ic.OpenFile();
            List<float> src = new List<float>();
            src.Add(7000);
            ConfigData.ic.WriteFile(src);
        }
    }
}
