/*
 * Runs a two-channel measurement. PaintProc sends the start command, and a reader thread then
 * waits through the quiet time and reads sample blocks until the instrument reports none or a read
 * fails. Each record plots two y values against a shared x. SetForm must run first, because it
 * sets up the graph and reads the quiet time. A WinForms timer polls the reader's end and failure
 * events on the UI thread, and Stop, Pause and Resume each send a single-value command.
 */
namespace SECMGUI
{
    using System;
    using System.Collections.Generic;
    using System.Threading;
    using System.Windows.Forms;

    internal class HMVProc : OperateObject
    {
        private SECMMainForm mainForm;
        private SecmForm sf;
        private FormConfig fc;
        private System.Windows.Forms.Timer zedgraph_refresh;
        private Thread reading;
        private float Qtime;
        private AutoResetEvent StopEvent = new AutoResetEvent(false);
        private AutoResetEvent OutTimeEvent = new AutoResetEvent(false);

        public override void SetForm(SECMMainForm amain, IForm asf)
        {
            this.sf = (SecmForm) asf;
            this.mainForm = amain;
            FormConfig config = new FormConfig();
            config.setTitle(TechSetting.getTechData().GetTech());
            config.setXAxis(TechSetting.getTechData().GetXAxis());
            config.setYAxis(TechSetting.getTechData().GetYAxis());
            config.setIsX2(false);
            config.setYresult(TechSetting.getTechData().GetResult1());
            Dictionary<string, float> dictionary = ExperimentParameter.getDictionary();
            // RadioButtons decides the second axis. A value of 0 or a missing key gives one axis.
            // A value from 1 to below 4 reuses the Y axis title for Y2, and 4 or above uses the
            // separate Y2 title. Both of those cases label the result i-v.
            if (dictionary.ContainsKey("RadioButtons"))
            {
                if (dictionary["RadioButtons"] > 0f)
                {
                    config.setIsY2(true);
                    if (dictionary["RadioButtons"] < 4f)
                    {
                        config.setY2Axis(TechSetting.getTechData().GetYAxis());
                        config.setY2result("i-v");
                    }
                    else
                    {
                        config.setY2Axis(TechSetting.getTechData().GetY2Axis());
                        config.setY2result("i-v");
                    }
                }
                else
                {
                    config.setIsY2(false);
                }
            }
            else
            {
                config.setIsY2(false);
            }
            this.sf.CreateGraph(config);
            this.sf.setTech();
            this.sf.setLable(" ");
            // Without this key Qtime keeps its earlier value, which is 0 on a fresh instance, so
            // the reader starts without delay.
            if (dictionary.ContainsKey("Quiet Time(s)"))
            {
                this.Qtime = dictionary["Quiet Time(s)"];
            }
            // Both sensitivity keys are shown as the list entry at their index, and TechCode and
            // ParaNumber are left out.
            foreach (KeyValuePair<string, float> pair in dictionary)
            {
                if (!pair.Key.Equals("TechCode") && !pair.Key.Equals("ParaNumber"))
                {
                    if (pair.Key.Equals("Sensitivity"))
                    {
                        this.sf.setLable(pair.Key.ToString() + "=" + GlobalParameter.sensitivity_list[(int) pair.Value]);
                    }
                    else if (pair.Key.Equals("WE2Sensitivity"))
                    {
                        this.sf.setLable(pair.Key.ToString() + "=" + GlobalParameter.sensitivity_list[(int) pair.Value]);
                    }
                    else
                    {
                        this.sf.setLable(pair.Key.ToString() + " = " + pair.Value.ToString());
                    }
                }
            }
        }

        public override void PaintProc()
        {
            this.zedgraph_refresh = new System.Windows.Forms.Timer();
            this.zedgraph_refresh.Tick += new EventHandler(this.TimerProcess);
            this.zedgraph_refresh.Interval = 100;
            this.zedgraph_refresh.Stop();
            this.zedgraph_refresh.Start();
            this.StopEvent.Reset();
            this.OutTimeEvent.Reset();
            // The start command is sent first. The reader thread then sleeps through the whole
            // quiet time, so no samples are read until the sleep ends.
            // For example, 2.5 s gives Sleep(2500).
            this.start();
            Console.WriteLine(this.Qtime);
            TechniqueData.setStopped(false);
            this.sf.setRun(true);
            this.reading = new Thread(new ThreadStart(() => { Thread.Sleep((int) (this.Qtime * 1000f)); this.ReadingProc(); }));
            this.reading.Start();
        }

        private void ReadingProc()
        {
            while (true)
            {
                byte[] buffer = new byte[0x200];
                int res = ConfigData.ic.ReadFileSync(ref buffer);
                if (res != 0)
                {
                    this.OutTimeEvent.Set();
                    break;
                }
                float count = BitConverter.ToSingle(buffer, 4);
                if (count == 0f)
                {
                    break;
                }
                // Each record is three floats (x, y and y2) spaced 12 bytes apart. Count 6 gives a
                // bound of 28 and records at bytes 8 and 20.
                for (int i = 8; i < (((int) count * 4) + 4); i += 12)
                {
                    float x = BitConverter.ToSingle(buffer, i);
                    float y = BitConverter.ToSingle(buffer, i + 4);
                    float y2 = BitConverter.ToSingle(buffer, i + 8);
                    // y goes to the main curve and y2 to the second curve, both against the same
                    // x.
                    this.sf.addPoint(x, y);
                    this.sf.addPoint2(x, y2);
                }
            }
            // Set after a zero count and also after a failure. On a failure both events are set,
            // so TimerProcess runs both branches.
            this.StopEvent.Set();
        }

        private void TimerProcess(object myObject, EventArgs myEventArgs)
        {
            // Each WaitOne can block the UI thread for up to 10 ms, and a consumed signal resets
            // the AutoResetEvent.
            if (this.StopEvent.WaitOne(10, true))
            {
                this.mainForm.ExperBtn(true, false, false);
                this.mainForm.setStop();
                this.sf.setRun(false);
                this.zedgraph_refresh.Stop();
            }
            if (this.OutTimeEvent.WaitOne(10, true))
            {
                MessageBox.Show("连接错误");
                this.mainForm.ExperBtn(true, false, false);
                this.mainForm.setStop();
                this.sf.setRun(false);
                this.zedgraph_refresh.Stop();
            }
            this.sf.refresh_zedgraph();
        }

        public override void Stop()
        {
            // Sends 7001 after opening the channel and stops the timer. The reader keeps reading
            // until the instrument returns a zero count or a read fails.
            ConfigData.ic.OpenFile();
            List<float> list = new List<float>();
            list.Add(7001f);
            ConfigData.ic.WriteFile(list);
            this.zedgraph_refresh.Stop();
        }

        public override void Pause()
        {
            // Pause sends 7002 and only stops the timer, leaving the reader thread running.
            ConfigData.ic.OpenFile();
            List<float> list = new List<float>();
            list.Add(7002f);
            ConfigData.ic.WriteFile(list);
            this.zedgraph_refresh.Stop();
        }

        public override void Resume()
        {
            this.zedgraph_refresh.Stop();
            this.zedgraph_refresh = new System.Windows.Forms.Timer();
            this.zedgraph_refresh.Tick += new EventHandler(this.TimerProcess);
            this.zedgraph_refresh.Interval = 50;
            this.zedgraph_refresh.Stop();
            this.zedgraph_refresh.Start();
            this.StopEvent.Reset();
            this.OutTimeEvent.Reset();
            this.resumecmd();
            // The reader is restarted only when the old one has finished, and the restarted reader
            // has no quiet-time sleep.
            if (this.reading == null || !this.reading.IsAlive)
            {
                this.reading = new Thread(new ThreadStart(this.ReadingProc));
                this.reading.Start();
            }
        }

        private void resumecmd()
        {
            ConfigData.ic.OpenFile();
            List<float> list = new List<float>();
            list.Add(7003f);
            ConfigData.ic.WriteFile(list);
        }

        private void start()
        {
            ConfigData.ic.OpenFile();
            List<float> list = new List<float>();
            list.Add(7000f);
            ConfigData.ic.WriteFile(list);
        }
    } 
}
