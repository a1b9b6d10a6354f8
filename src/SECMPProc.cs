/*
 * Runs one scanning experiment: SetForm builds the plot and parameter labels, then PaintProc sends
 * the start command, starts a 100 ms UI timer and launches a reader thread. After the quiet time,
 * the reader thread pulls 512-byte packets from ConfigData.ic, maps each record to 1-based grid
 * cells and adds it to the form. It reports the end or a read failure only through two
 * AutoResetEvents, which the timer polls on the UI thread to close the device file and stop
 * refreshing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;

namespace SECMGUI
{
    class SECMPProc :OperateObject
    {

        SECMMainForm mainForm;//用于实验结束显示新的按钮
        CurrentForm sf;//个性化的窗口，用于接参数显示实验曲线
        FormConfig fc;//配置曲线

        System.Windows.Forms.Timer zedgraph_refresh;//程序运行计时器
        Thread reading;//数据读取线程
        float Qtime;//实验中的静电时间


        //发送命令线程的退出控制
        private AutoResetEvent StopEvent = new AutoResetEvent(false);
        private AutoResetEvent OutTimeEvent = new AutoResetEvent(false);
        private AutoResetEvent PaintEvent = new AutoResetEvent(false);
        int x_int = 1, y_int = 1;
        int Xnum, Ynum;
        private float z;

        private bool paintflag;

        //为曲线设置初始值，并且实例化测量方法中的一些变量
        public override void SetForm(SECMMainForm amain,IForm asf)
        {
            // The cast through object lets any IForm be passed, but a form that is not a
            // CurrentForm fails here.
            sf = (CurrentForm)(object)asf;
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
            fc.setYresult("i-v");
            Dictionary<string, float> d = ExperimentParameter.getDictionary();
            if (d.ContainsKey("RadioButtons"))
            {
                // A RadioButtons value above zero adds a second Y axis: 1 to 3 reuse the
                // technique's Y axis label and 4 or more label it Potential.
                if (d["RadioButtons"] > 0)
                {
                    fc.setIsY2(true);
                    if (d["RadioButtons"] < 4)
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
            // Qtime keeps its earlier value, zero at first, when the dictionary has no quiet time,
            // so reading then starts at once.
            if (d.ContainsKey("Quiet Time(S)"))
            {
                Qtime = d["Quiet Time(S)"];
            }
           
            sf.CreateGraph(fc);
            sf.setLable(" ");
            foreach (KeyValuePair<string, float> p in d)
            {
                // TechCode and ParaNumber are left off the labels; every other parameter is shown
                // as name = value.
                if (!p.Key.Equals("TechCode") && !p.Key.Equals("ParaNumber"))
                {
                    sf.setLable(p.Key.ToString() + " = " + p.Value.ToString());
                }
            }
            sf.setTech();
        }

        //启动计时器，发送开始命令，静置后开始读取数据
        public override void PaintProc()
        {
            zedgraph_refresh = new System.Windows.Forms.Timer();
            zedgraph_refresh.Tick += new EventHandler(TimerProcess);
            zedgraph_refresh.Interval = 100;
            zedgraph_refresh.Stop();
            zedgraph_refresh.Start();
            start();
            // Sleeping on this thread delays data reading by the quiet time without blocking the
            // UI, e.g. 2.5 s gives 2500 ms.
            reading = new Thread(new ThreadStart(() => { Thread.Sleep((int)(Qtime * 1000)); ReadingProc(); }));
            reading.Start();
        }

        //计时器，按照事件的方式确定是否绘制曲线
        private void TimerProcess(Object myObject, EventArgs myEventArgs)
        {
            // WaitOne(0) does not block, and an AutoResetEvent clears itself when it returns true,
            // so each signal is handled on one tick only.
            if (StopEvent.WaitOne(0, true))
            {
                sf.repaint();
                ConfigData.ic.CloseFile();
                zedgraph_refresh.Stop();
                mainForm.ExperBtn(true, false, false);//设置菜单
            }
            if (OutTimeEvent.WaitOne(0, true))
            {
                ConfigData.ic.CloseFile();
                zedgraph_refresh.Stop();
                MessageBox.Show("连接错误");
            }
            sf.reFresh();
        }

        //停止测量
        public override void Stop()
        {
            ConfigData.ic.OpenFile();
            List<float> l = new List<float>();
            // 7001 is written as the stop command; the reader thread then ends when the device
            // answers with a zero-size packet.
            l.Add(7001);
            ConfigData.ic.WriteFile(l);
        }

        //暂停测量
        public override void Pause()
        {
            zedgraph_refresh.Stop();
        }

        //恢复测量
        public override void Resume()
        {

        }

        private void start()
        {
            ConfigData.ic.OpenFile();
            List<float> l = new List<float>();
            l.Add(7000);
            ConfigData.ic.WriteFile(l);
        }

        private void ReadingProc()
        {
            int c = 0;
            while (true)
            {
                c++;
                byte[] buff = new byte[512];
                // A nonzero result is treated as a failed read: the timeout event is signalled,
                // and the StopEvent after the loop is signalled as well.
                int flag = ConfigData.ic.ReadFileSync(ref buff);
                if (flag != 0)
                {
                    OutTimeEvent.Set();
                    break;
                }

                // The float at byte offset 4 gives the packet's size, and zero ends the
                // experiment.
                float size = BitConverter.ToSingle(buff, 4);
                if (size == 0) break;
                Console.WriteLine("size:" + size + " " + c);

                // Records start at byte 8 and are 28 bytes apart; with size 14 the bound is 60, so
                // records at offsets 8 and 36 are read.
                for (int i = 8; i < (int)size * 4 + 4; i += 28)
                {
                    float x = BitConverter.ToSingle(buff, i);
                    float y = BitConverter.ToSingle(buff, i + 4);
                    z = BitConverter.ToSingle(buff, i + 16);
                    // Rounds to the nearest grid step and makes it 1-based, e.g. Xmin 0, x_inc 10,
                    // x 24 gives (int)2.9 + 1 = 3.
                    x_int = (int)((x - GlobalParameter.Xmin) / GlobalParameter.x_inc + 0.5) + 1;
                    y_int = (int)((y - GlobalParameter.Ymin) / GlobalParameter.y_inc + 0.5) + 1;

                    // Values below Xmin or Ymin would give indices of zero or less, so they are
                    // clamped to 1.
                    if (x_int <= 0) { x_int = 1; }
                    if (y_int <= 0) { y_int = 1; }
                    Console.WriteLine("ReadingProc: " + x_int + " " + y_int + " " + z);

                    // addPoint is called from the reader thread; the plot is redrawn only by the
                    // timer on the UI thread.
                    sf.addPoint(x_int, y_int, z);
                }
            }
            StopEvent.Set();
        }

    }
}
