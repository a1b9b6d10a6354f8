/*
 * Runs one experiment of the technique chosen in TechSetting on the instrument reached through
 * ConfigData.ic, and plots its data as it arrives. SetForm must run first: it loads the parameter
 * dictionary, builds the graph and reads the quiet time that PaintProc later waits out. PaintProc
 * sends start code 7000 and starts a 50 ms UI timer and a reader thread. The reader decodes float
 * records into the graph and signals StopEvent or OutTimeEvent. On each tick the timer checks
 * these events, redraws the graph, and ends the run and resets the buttons when one is set. Stop,
 * Pause and Resume send codes 7001, 7002 and 7003.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;

namespace SECMGUI
{
    class PSCCCProc : OperateObject
    {
        //线程事件
        private AutoResetEvent StopEvent = new AutoResetEvent(false);    //停止事件
        /// <summary>
        /// Both events are AutoResetEvents, so a successful WaitOne clears the signal and the timer
        /// handles each signal only once.
        /// </summary>
        private AutoResetEvent OutTimeEvent = new AutoResetEvent(false); //超时事件

        private Dictionary<string, float> dict = new Dictionary<string, float>();   //参数字典

        private SECMMainForm mainForm;
        private SecmForm sf;
        private FormConfig fc;

        private System.Windows.Forms.Timer zedgraph_refresh;
        private Thread reading;
        /// <summary>
        /// Seconds to wait after the start command before the first read; it stays 0 if the
        /// dictionary has neither quiet-time key.
        /// </summary>
        private float Qtime;

        public override void SetForm(SECMMainForm amain, IForm asf)
        {
            this.dict = ExperimentParameter.getDictionary();
            this.sf = (SecmForm)asf;
            this.mainForm = amain;

            FormConfig fc = new FormConfig();

            fc.setTitle(TechSetting.getTechData().GetTech());

            // A Scan Direction of 0 labels the X axis "X" and any other value labels it "Y";
            // ReadingProc uses the same value to choose which float of each record is the
            // abscissa.
            if((int)dict["Scan Direction"] == 0)   
                fc.setXAxis("X");
            else 
                fc.setXAxis("Y");
            
            fc.setYAxis(TechSetting.getTechData().GetYAxis());
            fc.setIsX2(false);
            fc.setYresult("i-v");


            if (dict.ContainsKey("RadioButtons"))
            {
                // A RadioButtons value of 1 to 3 adds a second curve on the technique's Y axis,
                // and 4 or more adds a Potential curve; 0 or a missing key gives a single curve.
                if (dict["RadioButtons"] > 0)
                {
                    fc.setIsY2(true);
                    if (dict["RadioButtons"] < 4)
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
            
            
            if (dict.ContainsKey("Quiet Time(S)"))
            {
                Qtime = dict["Quiet Time(S)"];
            }


            // Both spellings are accepted; if both keys exist, the lower-case one wins because it
            // is read last.
            if (dict.ContainsKey("Quiet Time(s)"))
            {
                Qtime = dict["Quiet Time(s)"];
            }
           

            this.sf.CreateGraph(fc);
            this.sf.setLable(" ");
            foreach (KeyValuePair<string, float> kvp in dict)
            {
                // Every parameter is shown as a label except the two bookkeeping keys.
                if(!kvp.Key.Equals("TechCode") && !kvp.Key.Equals("ParaNumber"))
                sf.setLable(kvp.Key.ToString() + " = " + kvp.Value.ToString());
            }

        }

        public override void PaintProc()
        {
            //开始定时器
            zedgraph_refresh = new System.Windows.Forms.Timer();
            zedgraph_refresh.Tick += new EventHandler(TimerProcess);
            zedgraph_refresh.Interval = 50; // in miliseconds
            zedgraph_refresh.Stop();
            zedgraph_refresh.Start();

            // The events are reset before the reader starts, so a signal left over from an earlier
            // run cannot end this one at once.
            OutTimeEvent.Reset();
            StopEvent.Reset();

            //开始实验,发送7000
            start();

            //开始发送数据，等待反馈数据
            reading = new Thread(() =>
            {
                //等待Qtime时间
                Thread.Sleep((int)(Qtime*1000));
                ReadingProc();
            });
            // The quiet-time sleep runs on the reader thread, so the timer keeps ticking and
            // redrawing while it waits.
            reading.Start();

        }

        //读取数据线程
        private void ReadingProc()
        {
            while (true)
            {
                Byte[] sendBuffer = new Byte[512];

                // A nonzero return is treated as a timeout. Otherwise bytes 4 to 7 hold the float
                // count and records begin at byte 8.
                int fl = ConfigData.ic.ReadFileSync(ref sendBuffer);

                Console.WriteLine("ViewData begin");
                for (int i = 4; i < 8; i++)
                {
                    Console.Write(sendBuffer[i] + " ");
                }
                Console.WriteLine("ViewData end");
                

                if (fl != 0)
                {

                    // After the break, StopEvent is also set, so the timer sees both signals.
                    OutTimeEvent.Set();
                    break;
                }

                float dataNum = BitConverter.ToSingle(sendBuffer, 4);    // dataNum

                // A count of zero means no more data and ends the run normally.
                if (dataNum == 0)
                    break;

                // Each record is 7 floats (28 bytes). Example: a dataNum of 14 gives a limit of
                // 14*4+4 = 60, so i takes 8 and 36, reading two records, and stops at 64.
                for (int i = 8; i < (int)dataNum * 4 + 4; i += 28)
                {
                    int j = (int)dict["Scan Direction"];
                    
                    // A j of 0 reads the record's first float and 1 reads the second; Data2 is the
                    // third float and Data22 the seventh, and Data22 goes to the second curve.
                    float Data1 = BitConverter.ToSingle(sendBuffer, i + j * 4);   // data1 default X

                    float Data2 = BitConverter.ToSingle(sendBuffer, i + 8);   // data2

                    float Data22 = BitConverter.ToSingle(sendBuffer, i + 4 * 6);   // data22

                    sf.addPoint(Data1, Data2);
                    sf.addPoint2(Data1,Data22);
                }
            }

            StopEvent.Set();
        }

        //定时器
        private void TimerProcess(Object myObject, EventArgs myEventArgs)
        {

            // Each check waits up to 10 ms on the UI thread, and the graph is redrawn on every
            // tick, including the one that ends the run.
            if (StopEvent.WaitOne(10, true))
            {
                this.zedgraph_refresh.Stop();
                this.mainForm.ExperBtn(true, false, false);
            }
            if (OutTimeEvent.WaitOne(10, true))
            {
                this.zedgraph_refresh.Stop();
                MessageBox.Show("超时");
                this.mainForm.ExperBtn(true, false, false);
            }
            sf.refresh_zedgraph();
        }

        //停止
        public override void Stop()
        {
            //入口计数器关闭
            ConfigData.ic.OpenFile();

            //关闭实验命令
            List<float> sendBuffer = new List<float>();
            // As in start, Pause and resumecmd, the channel is opened before the command is
            // written.
            sendBuffer.Add(7001);
            ConfigData.ic.WriteFile(sendBuffer);

            this.zedgraph_refresh.Stop();

        }

        public override void Pause()
        {

            ConfigData.ic.OpenFile();

            List<float> sendBuffer = new List<float>();
            sendBuffer.Add(7002);
            ConfigData.ic.WriteFile(sendBuffer);
            this.zedgraph_refresh.Stop();
        }

        public override void Resume()
        {
            // The old timer is stopped and replaced by a new one with the same handler and
            // interval.
            this.zedgraph_refresh.Stop();
            //开始定时器
            zedgraph_refresh = new System.Windows.Forms.Timer();
            zedgraph_refresh.Tick += new EventHandler(TimerProcess);
            zedgraph_refresh.Interval = 50; // in miliseconds
            zedgraph_refresh.Stop();
            zedgraph_refresh.Start();

            StopEvent.Reset();
            OutTimeEvent.Reset();
            //发送继续命令
            resumecmd();
             //开始发送数据，等待反馈数据
            if (reading == null || !reading.IsAlive)
            {
                // A new reader starts only if the previous one has ended, and unlike in PaintProc
                // it does not wait out the quiet time first.
                reading = new Thread(ReadingProc);
                reading.Start();
            }
        }
        private void resumecmd()
        {
            ConfigData.ic.OpenFile();

            List<float> sendBuffer = new List<float>();
            sendBuffer.Add(7003);
            ConfigData.ic.WriteFile(sendBuffer);
        }

        private void start()
        {
            //开始实验
            ConfigData.ic.OpenFile();

            List<float> sendBuffer = new List<float>();
            sendBuffer.Add(7000);
            ConfigData.ic.WriteFile(sendBuffer);

        }
    }
}
