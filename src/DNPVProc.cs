/*
 * Runs one experiment of this technique and plots it live. SetForm turns the experiment parameter
 * dictionary into a graph configuration and one label per parameter. PaintProc sends the start
 * command and starts a 100 ms UI timer, and after the quiet time a background thread reads device
 * packets and adds each point to two series. The thread and the timer share only the two
 * AutoResetEvents: the thread sets them when reading ends, and the timer consumes them on the UI
 * thread to reset the main form and stop itself. Stop, Pause and Resume use the timer that
 * PaintProc creates, so PaintProc must run first.
 */
namespace SECMGUI
{
    using System;
    using System.Collections.Generic;
    using System.Threading;
    using System.Windows.Forms;
    using Timer = System.Windows.Forms.Timer;

    internal class DNPVProc : OperateObject
    {
        /// <summary>
        /// Set by the reading thread when a read returns a nonzero code, and consumed by
        /// TimerProcess, which then reports the connection error.
        /// </summary>
        private AutoResetEvent OutTimeEvent = new AutoResetEvent(false);
        /// <summary>
        /// Set whenever the reading loop ends. Being auto-reset, one Set satisfies only one
        /// successful WaitOne in TimerProcess.
        /// </summary>
        private AutoResetEvent StopEvent = new AutoResetEvent(false);

        /// <summary>
        /// Quiet time in seconds. When the dictionary has no "Quiet Time(s)" entry it keeps its
        /// previous value, which is 0 on first use.
        /// </summary>
        private float Qtime;
        private Thread reading;
        private FormConfig fc;
        private SECMMainForm mainForm;
        private SecmForm sf;
        private Timer zedgraph_refresh;

        public override void SetForm(SECMMainForm amain, IForm asf)
        {
            // asf must be a SecmForm, because the direct cast throws InvalidCastException
            // otherwise.
            this.sf = (SecmForm)asf;
            this.mainForm = amain;
            FormConfig fc = new FormConfig();
            fc.setTitle(TechSetting.getTechData().GetTech());
            fc.setXAxis(TechSetting.getTechData().GetXAxis());
            fc.setYAxis(TechSetting.getTechData().GetYAxis());
            fc.setIsX2(false);
            fc.setYresult(TechSetting.getTechData().GetResult1());
            Dictionary<string, float> exp = ExperimentParameter.getDictionary();
            // Any RadioButtons value above zero turns on the second Y axis. Below 4 it reuses the
            // primary Y axis title, and from 4 up it uses GetY2Axis; both cases label the result
            // "i-v". A missing key or a value of 0 leaves a single Y axis.
            if (exp.ContainsKey("RadioButtons"))
            {
                if (exp["RadioButtons"] > 0.0f)
                {
                    fc.setIsY2(true);
                    if (exp["RadioButtons"] < 4)
                    {
                        fc.setY2Axis(TechSetting.getTechData().GetYAxis());
                        fc.setY2result("i-v");
                    }
                    else {
                        fc.setY2Axis(TechSetting.getTechData().GetY2Axis());
                        fc.setY2result("i-v");
                    }
                }
                else {
                    fc.setIsY2(false);
                }
            }
            else {
                fc.setIsY2(false);
            }

            this.sf.CreateGraph(fc);
            this.sf.setTech();
            this.sf.setLable(" ");

            if (exp.ContainsKey("Quiet Time(s)"))
            {
                Qtime = exp["Quiet Time(s)"];
            }

            // Every parameter except TechCode and ParaNumber becomes one label. For the two
            // sensitivity keys the float is truncated to an int and used as an index into
            // sensitivity_list, so a stored 3.0 shows entry 3.
            foreach (KeyValuePair<string, float> pair in exp)
            {
                if ((pair.Key != "TechCode") && (pair.Key != "ParaNumber"))
                {
                    if (pair.Key.Equals("Sensitivity")){
                        this.sf.setLable(pair.Key.ToString() + "=" + GlobalParameter.sensitivity_list[(int)pair.Value]);
                    }
                    else if (pair.Key.Equals("WE2Sensitivity"))
                    {
                        this.sf.setLable(pair.Key.ToString() + "=" + GlobalParameter.sensitivity_list[(int)pair.Value]);
                    }

                    else this.sf.setLable(pair.Key.ToString() + " = " + pair.Value.ToString());
                }
            }
          
        }


        /// <summary>
        /// 绘图过程实现
        /// </summary>
        public override void PaintProc()
        {
            //zedgraph 定时器
            zedgraph_refresh = new Timer();
            zedgraph_refresh.Tick += new EventHandler(TimerProcess);
            zedgraph_refresh.Interval = 100;
            zedgraph_refresh.Stop();
            zedgraph_refresh.Start();
            //StopEvent OutTimeEvent 停止标志设定
            StopEvent.Reset();            
            OutTimeEvent.Reset();
            this.start();
            // The reading thread waits for the quiet time after the start command before it
            // reads, so no packets are read during the quiet time.
            Console.WriteLine(Qtime);
            TechniqueData.setStopped(false);
            sf.setRun(true);
            // The sleep happens on the new thread, so the UI stays responsive. The cast truncates,
            // so 2.5 s gives 2500 ms and 0.0004 s gives no wait.
            reading = new Thread(new ThreadStart(() => { Thread.Sleep((int)(Qtime * 1000)); ReadingProc(); }));
            reading.Start();
        }

        /// <summary>
        /// 处理数据的线程。数据读出后，传到相应的绘图变量。
        /// </summary>
        private void ReadingProc()
        {
            while (true)
            {
                Byte[] readback = new Byte[512];


                // A fresh 512-byte buffer is passed by ref on each pass, so no data from an
                // earlier packet is carried over.
                int errval = ConfigData.ic.ReadFileSync(ref readback);//readback即指向发送过来的Byte[]数据buffer

                //判断读取是否超时
                if (errval != 0)
                {
                    this.OutTimeEvent.Set();
                    break;
                }

                //判断是不是空数据包
                float number = BitConverter.ToSingle(readback, 4);
                // The float at byte offset 4 is read as a count of floats. A count of 0 ends the
                // loop as a normal finish, without touching OutTimeEvent.
                if (number == 0)
                {
                    break;
                }
                // Each step reads one point of three floats (12 bytes) starting at offset 8. With
                // number = 6, the bound is 28, so i takes 8 and 20 and bytes 8 to 31 become two
                // points.
                for (int i = 8; i < (int)number * 4 + 4; i += 12)
                {

                    float x = BitConverter.ToSingle(readback, i);//t
                    float y1 = BitConverter.ToSingle(readback, i + 4);// I
                    float y2 = BitConverter.ToSingle(readback, i + 8);//Z
                    // x paired with the second float goes to the first series, and x paired with
                    // the third float goes to the second series.
                    sf.addPoint(x, y1);
                    sf.addPoint2(x, y2);
                }
            }
            // This line is reached after either break, so a failed read sets both OutTimeEvent and
            // StopEvent.
            StopEvent.Set();
        }


        /// <summary>
        /// 定时刷新绘图，并检查实验是否结束或连接出错
        /// </summary>
        /// <param name="myObject"></param>
        /// <param name="myEventArgs"></param>
        private void TimerProcess(Object myObject, EventArgs myEventArgs)
        {
            //判断是否为正常退出
            if (StopEvent.WaitOne(10, true))
            {
                // This is a Forms timer, so it runs on the UI thread, and each WaitOne can block
                // it for up to 10 ms. A successful wait resets the event, so this block runs once
                // per Set: it re-enables the buttons, marks the run stopped and stops this timer.
                mainForm.ExperBtn(true, false, false);
                mainForm.setStop();
                sf.setRun(false);
                zedgraph_refresh.Stop();

            }
            //判断是否为连接错误推出 
            if (OutTimeEvent.WaitOne(10, true))
            {
                // A failed read also sets StopEvent, so the block above runs in this tick or in a
                // later one as well.
                MessageBox.Show("连接错误");
                mainForm.ExperBtn(true, false, false);
                mainForm.setStop();
                sf.setRun(false);
                zedgraph_refresh.Stop();
            }

            // The graph is redrawn on every tick, including the tick that stops the timer, so the
            // last points received are drawn.
            sf.refresh_zedgraph();
        }

        /// <summary>
        /// 停止实验
        /// </summary>
        public override void Stop()
        {
            //向控制台发送停止实验的命令
            ConfigData.ic.OpenFile();//打开控制台文管
            // Sending 7001 stops only the redraw timer. The reading thread keeps looping until a
            // packet with a zero count arrives or a read fails.
            List<float> list = new List<float>();
            list.Add(7001);
            ConfigData.ic.WriteFile(list);//发送控制命令
            zedgraph_refresh.Stop();//停止绘图定时器
        }

        public override void Pause()
        {
            //向控制台发送暂停实验的命令
            ConfigData.ic.OpenFile();
            List<float> list = new List<float>();
            // Pause sends 7002 and stops redrawing. The reading thread is not stopped, so points
            // it still reads are added but not shown until Resume starts a new timer.
            list.Add(7002);
            ConfigData.ic.WriteFile(list);
            zedgraph_refresh.Stop();

        }


        public override void Resume()
        {
            //重新
            zedgraph_refresh.Stop();
            // A new timer replaces the stopped one, at 50 ms instead of the 100 ms that PaintProc
            // uses. The old timer stays stopped.
            zedgraph_refresh = new Timer();
            zedgraph_refresh.Tick += new EventHandler(TimerProcess);
            zedgraph_refresh.Interval = 50;
            zedgraph_refresh.Stop();
            zedgraph_refresh.Start();
            StopEvent.Reset();
            OutTimeEvent.Reset();
            // Ticks run on this UI thread, so none can fire before the two Resets above clear any
            // signal left from the earlier run.
            resumecmd();
            // The reading thread is restarted only if it has already ended, and it starts reading
            // at once with no quiet-time wait.
            if (reading == null || !reading.IsAlive)
            {
                reading = new Thread(new ThreadStart(ReadingProc));
                reading.Start();
            }
        }

        private void resumecmd()
        {
            //向控制台发送恢复实验的命令
            ConfigData.ic.OpenFile();//打开控制台文
            List<float> list = new List<float>();
            list.Add(7003);
            ConfigData.ic.WriteFile(list);//发送控制命令

        }


        /// <summary>
        /// Sends 7000 as a one-float list. PaintProc calls this before the reading thread's
        /// quiet-time sleep begins.
        /// </summary>
        private void start(){
            //向控制台发送开始实验的命令
            ConfigData.ic.OpenFile();//打开控制台文
            List<float> list = new List<float>();
            list.Add(7000);
            ConfigData.ic.WriteFile(list);//发送控制命令        
        }

    }
}
