/*
 * Runs one measurement of this technique on the connected instrument and plots it. SetForm sets up
 * the graph and parameter labels, and PaintProc sends the start command and starts two things: a
 * UI timer and, after the quiet time, a background reader thread. The reader signals the timer
 * through StopEvent and OutTimeEvent, and the timer resets the main form's buttons and stops
 * redrawing. Pause, Stop and Resume each write a single-value command through ConfigData.ic, and
 * Resume restarts the reader only if the earlier one has ended.
 */
using System;
using System.Threading;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SECMGUI
{
    class DDPAProc : OperateObject
    {
        private SECMMainForm mainForm;
        private SecmForm sf;
        private FormConfig fc;
        /// <summary>
        /// Redraws the graph on the UI thread and polls the two events, because the reader thread
        /// never touches the main form's buttons directly.
        /// </summary>
        private System.Windows.Forms.Timer zedgraph_refresh;
        private Thread reading;
        ///GUI 事件
        private AutoResetEvent StopEvent = new AutoResetEvent(false);
        /// <summary>
        /// Set by the reader when ReadFileSync returns non-zero, and consumed by TimerProcess to
        /// show the connection error.
        /// </summary>
        private AutoResetEvent OutTimeEvent = new AutoResetEvent(false);
        /// <summary>
        /// 静止时间
        /// </summary>
        private float Qtime;
        public DDPAProc()
        {

        }
        /// <summary>
        /// 设置参数
        /// </summary>
        /// <param name="amain"></param>
        /// <param name="asf"></param>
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

            Dictionary<string, float> techdic = ExperimentParameter.getDictionary();
            //双电极测试，WE1 continous 和 WE2 continous 判断
            if (techdic.ContainsKey("RadioButtons"))
            {

                // A RadioButtons value above zero adds a second Y curve. Below 4 it reuses the
                // primary Y axis (for example 2), and 4 or more uses GetY2Axis.
                if (techdic["RadioButtons"] > 0)
                {
                    fc.setIsY2(true);

                    if (techdic["RadioButtons"] < 4)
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

            // If the key is absent, Qtime keeps its previous value, which is 0 on a new instance.
            if (techdic.ContainsKey("Quiet Time(s)"))
            {
                Qtime = techdic["Quiet Time(s)"];
            }

            // TechCode and ParaNumber are skipped. The two sensitivity values are truncated to an
            // int and used as an index into sensitivity_list, so 3.0 shows entry 3.
            foreach (var item in techdic)
            {
                if (!item.Key.Equals("TechCode") && !item.Key.Equals("ParaNumber"))
                {
                    if (item.Key.Equals("Sensitivity"))
                    {
                        sf.setLable(item.Key.ToString() + "=" + GlobalParameter.sensitivity_list[(int)item.Value]);
                    }
                    else if (item.Key.Equals("WE2Sensitivity"))
                    {
                        sf.setLable(item.Key.ToString() + "=" + GlobalParameter.sensitivity_list[(int)item.Value]);
                    }
                    else
                    {
                        sf.setLable(item.Key.ToString() + " = " + item.Value.ToString());
                    }
                }
            }
        }


        public override void PaintProc()
        {
            //快速定时器
            zedgraph_refresh = new System.Windows.Forms.Timer();
            zedgraph_refresh.Tick += new EventHandler(TimerProcess);
            zedgraph_refresh.Interval = 100; // in miliseconds
            zedgraph_refresh.Stop();
            zedgraph_refresh.Start();
            // Clears any signals left from an earlier run, so the first tick does not stop the new
            // run at once.
            StopEvent.Reset();
            OutTimeEvent.Reset();

            start();

            //等待时间
            Console.WriteLine(Qtime);
            TechniqueData.setStopped(false);
            sf.setRun(true);
            //启动读线程线程
            reading = new Thread(new ThreadStart(() => { Thread.Sleep((int)(Qtime * 1000)); ReadingProc(); }));
            reading.Start();
        }

        private void ReadingProc()
        {
            float x1 = 0;
            float x2 = 0;
            float y1 = 0;
            float y2 = 0;
            // Counts records across all packets, so odd/even pairing continues over packet
            // boundaries.
            int s = 1;
            while (true)
            {
                byte[] input_i = new byte[512];
                int res = ConfigData.ic.ReadFileSync(ref input_i);
                if (res != 0)
                {
                    OutTimeEvent.Set();
                    break;
                }
                // The float at byte 4 is a count, and the loop bound is count*4+4. For example, a
                // count of 6 gives a bound of 28, so i takes the values 8 and 20, which is two
                // 12-byte records. Only the first two floats of each record are read.
                float num = (BitConverter.ToSingle(input_i, 4));
                if (num == 0)
                {
                    break;
                }
                for (int i = 8; i < (int)num * 4 + 4; i += 12)
                {
                    if (s % 2 == 1)
                    {
                        x1 = BitConverter.ToSingle(input_i, i);
                        y1 = BitConverter.ToSingle(input_i, i + 4);

                        sf.add_list1(x1, y1);
                    }
                    else
                    {
                        x2 = BitConverter.ToSingle(input_i, i);
                        y2 = BitConverter.ToSingle(input_i, i + 4);
                        // Each even record is paired with the odd record just before it and
                        // plotted at x1 with y1-y2. For example, y1=5 and y2=3 plot 2.
                        sf.addPointDDPA(x1, y1-y2);
                        sf.add_list2(x2, y2);
                        
                    }
                    s++;
                }
            }
            // Reached both when the count is 0 and after a read failure, so a failure sets
            // OutTimeEvent and then StopEvent.
            StopEvent.Set();
        }
        // GUI定时线程
        private void TimerProcess(Object myObject, EventArgs myEventArgs)
        {
            // Each WaitOne blocks the UI thread for up to 10 ms. Because the events auto-reset,
            // each branch runs once per signal, and after a read failure both branches may run.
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

        public override void Stop()//停止
        {
            // Each command opens ic first and then writes a one-element list. Stopping the timer
            // ends redraws, while the reader ends only when the device sends a zero count or a
            // read fails.
            ConfigData.ic.OpenFile();
            List<float> Fuck = new List<float>();
            Fuck.Add(7001);
            ConfigData.ic.WriteFile(Fuck);
            zedgraph_refresh.Stop();
        }
        public override void Pause()//暂停
        {
            ConfigData.ic.OpenFile();
            List<float> Fuck = new List<float>();
            Fuck.Add(7002);
            ConfigData.ic.WriteFile(Fuck);
            zedgraph_refresh.Stop();
        }
        public override void Resume()//继续
        {
            //快速定时器
            zedgraph_refresh.Stop();
            zedgraph_refresh = new System.Windows.Forms.Timer();
            zedgraph_refresh.Tick += new EventHandler(TimerProcess);
            // Resume refreshes every 50 ms instead of the 100 ms used by PaintProc.
            zedgraph_refresh.Interval = 50; // in miliseconds
            zedgraph_refresh.Stop();
            zedgraph_refresh.Start();
            StopEvent.Reset();
            OutTimeEvent.Reset();

            //send resume cmd
            resumecmd();

            // now start reading thread
            if (reading == null || !reading.IsAlive)
            {
                reading = new Thread(new ThreadStart(ReadingProc));
                reading.Start();
            }
        }
        //向下位机发送继续指令
        private void resumecmd()
        {
            ConfigData.ic.OpenFile();
            List<float> Fuck = new List<float>();
            Fuck.Add(7003);
            ConfigData.ic.WriteFile(Fuck);
        }
        //向下位机发送开始测试的指令
        private void start()
        {
            // Sent before the reader thread starts, so the device is already running during the
            // quiet time.
            ConfigData.ic.OpenFile();
            List<float> Fuck = new List<float>();
            Fuck.Add(7000);
            ConfigData.ic.WriteFile(Fuck);
        }
    }
}
