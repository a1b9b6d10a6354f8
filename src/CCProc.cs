/*
 * Runs a charge measurement. PaintProc sends the start command, and a reader thread then waits
 * through the quiet time and reads sample blocks until the instrument reports none or a read
 * fails. The reader adds each current sample into a running charge and plots both the charge and
 * the current against time. The charge total is kept in a field, so a reader restarted by Resume
 * continues the sum. Stop, Pause and Resume send one-value commands, and a WinForms timer polls
 * the reader's end and failure events to reset the buttons and refresh the graph.
 */
namespace SECMGUI
{
    using System;
    using System.Collections.Generic;
    using System.Threading;
    using System.Windows.Forms;

    internal class CCProc : OperateObject
    {
        private SECMMainForm mainForm;
        private SecmForm sf;
        private FormConfig fc;
        private System.Windows.Forms.Timer zedgraph_refresh;
        private Thread reading;
        private AutoResetEvent StopEvent = new AutoResetEvent(false);
        private AutoResetEvent OutTimeEvent = new AutoResetEvent(false);
        private float Qtime;
        private double charge;

        public override void SetForm(SECMMainForm amain, IForm asf)
        {
            this.sf = (SecmForm) asf;
            this.mainForm = amain;
            FormConfig config = new FormConfig();
            config.setTitle(TechSetting.getTechData().GetTech());
            config.setXAxis(TechSetting.getTechData().GetXAxis());
            config.setYAxis(TechSetting.getTechData().GetYAxis());
            config.setIsX2(false);
            config.setYresult("i-v");
            Dictionary<string, float> dictionary = ExperimentParameter.getDictionary();
            config.setIsY2(true);
            config.setY2Axis(TechSetting.getTechData().GetY2Axis());
            this.sf.CreateGraph2(config);
            this.sf.setTech();
            this.sf.setLable(" ");
            // Without this key Qtime keeps its previous value, which is 0 on a new instance, so
            // the reader starts at once.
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
            // Unlike HMV, the running state is set before the start command and before the
            // quiet-time sleep. The sleep runs on the reader thread.
            this.charge = 0.0;
            TechniqueData.setStopped(false);
            this.sf.setRun(true);
            this.start();
            Console.WriteLine(this.Qtime);
            this.reading = new Thread(new ThreadStart(() => { System.Threading.Thread.Sleep((int) (this.Qtime * 1000f)); this.ReadingProc(); }));
            this.reading.Start();
        }

        private void ReadingProc()
        {
            // The charge total is kept across reader threads. A reader started by Resume
            // continues from the total reached before the pause.
            double x = this.charge;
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
                // Each record is three floats (12 bytes), and only the first two are read. Count 6
                // gives a bound of 28 and records at bytes 8 and 20.
                for (int i = 8; i < (((int) count * 4) + 4); i += 12)
                {
                    float time = BitConverter.ToSingle(buffer, i);
                    float y = BitConverter.ToSingle(buffer, i + 4);
                    // Each current is multiplied by the sample interval and added, which is a
                    // rectangle sum. For example, 2e-6 with an interval of 0.01 adds 2e-8. The
                    // interval text is parsed again for every sample, and a non-number throws.
                    x += y * float.Parse(TechniqueData.getCCDefault().getSampleinterval());
                    this.charge = x;
                    this.sf.addPointTime(time, x);
                    this.sf.addPointTime2(time, y);
                }
            }
            this.StopEvent.Set();
        }

        private void TimerProcess(object myObject, EventArgs myEventArgs)
        {
            // Each WaitOne can block the UI thread for up to 10 ms. A consumed signal resets the
            // AutoResetEvent, so it is handled once.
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
            // OpenFile is called before each command write. Stop sends 7001 and stops the timer,
            // and the reader thread ends when the instrument returns a zero count or a read fails.
            ConfigData.ic.OpenFile();
            List<float> list = new List<float>();
            list.Add(7001f);
            ConfigData.ic.WriteFile(list);
            this.zedgraph_refresh.Stop();
        }

        public override void Pause()
        {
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
            // After Resume the graph refreshes every 50 ms instead of every 100 ms.
            this.zedgraph_refresh.Interval = 50;
            this.zedgraph_refresh.Stop();
            this.zedgraph_refresh.Start();
            this.StopEvent.Reset();
            this.OutTimeEvent.Reset();
            this.resumecmd();
            // A new reader starts only if the previous one has ended, so two readers never read at
            // the same time. The restarted reader skips the quiet-time sleep.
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
