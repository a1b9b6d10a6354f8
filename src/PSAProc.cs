/*
 * Runs a technique that streams float triples into two curves sharing one x value, with labels and
 * an optional second Y axis set up by SetForm. PaintProc writes 7000, starts a 100 ms UI timer
 * and, after the quiet time, a reader thread that loops over 512-byte packets. The reader signals
 * OutTimeEvent on a nonzero read status and StopEvent when it leaves the loop. TimerProcess closes
 * the connection and stops the timer when it sees either event. Stop, Pause and Resume write 7001,
 * 7002 and 7003 and manage the timer and the reader.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using ZedGraph;

namespace SECMGUI
{
	class PSAProc:OperateObject
	{
		/// <summary>
		/// Shared between the reader thread, which sets it, and TimerProcess on the UI thread,
		/// which consumes it through an auto-resetting WaitOne.
		/// </summary>
		AutoResetEvent StopEvent = new AutoResetEvent(false);
		AutoResetEvent OutTimeEvent = new AutoResetEvent(false);
        private SECMMainForm mainForm;
        private SecmForm sf;
        private FormConfig fc;
        private System.Windows.Forms.Timer zedgraph_refresh;
        private Thread reading;
        /// <summary>
        /// Quiet time in seconds; 0 unless the parameter list holds the key.
        /// </summary>
        private float Qtime;
		public override void SetForm(SECMMainForm amain,IForm asf)
        {
            sf = (SecmForm)asf;
            mainForm = amain;
            FormConfig fc = new FormConfig();
            fc.setTitle(TechSetting.getTechData().GetTech());
            fc.setXAxis(TechSetting.getTechData().GetXAxis());
            fc.setYAxis(TechSetting.getTechData().GetYAxis());
            fc.setIsX2(false);
            // The primary result is fixed to "i-v" here instead of coming from TechSetting.
            fc.setYresult("i-v");
            // 是否有第二个坐标
            Dictionary<string, float> paraList = ExperimentParameter.getDictionary();
            // A RadioButtons value above 0 enables Y2. Below 4, Y2 takes the primary Y axis title;
            // from 4 upward it is titled "Potential". A missing key or a value of 0 or less keeps
            // one axis.
            if (paraList.ContainsKey("RadioButtons"))
            {
                if (paraList["RadioButtons"] > 0)
                {
                    fc.setIsY2(true);
                    if (paraList["RadioButtons"] < 4)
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
            if (paraList.ContainsKey("Quiet Time(s)"))
            {
                this.Qtime = paraList["Quiet Time(s)"];
            }
            // Every parameter except TechCode and ParaNumber is shown as its raw float, so
            // index-like values are not mapped to list entries here.
            foreach (KeyValuePair<string,float> kvp in paraList)
            {
                if (!(kvp.Key.Equals("TechCode")) && !(kvp.Key.Equals("ParaNumber")))
                {
                        sf.setLable(kvp.Key.ToString() + " = " + kvp.Value.ToString());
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
            // Drops signals left from a prior run so they cannot end this one early.
            StopEvent.Reset();
            OutTimeEvent.Reset();
            start();
            // The reader thread waits the quiet time (2.5 s gives 2500 ms), so reading
            // starts only after it.
            System.Console.WriteLine(Qtime);
            reading = new Thread(new ThreadStart(() => { System.Threading.Thread.Sleep((int)(Qtime * 1000)); ReadingProc(); }));
            reading.Start();
        }
        private void ReadingProc()
        {
            /*
            * Normal working start:
            * 20FF+4(float size)+12(float pointnum)*size(2+4+11+4)
            * normal stop:
            * 20FF+4(float 0)
            * container's point minus zero and cocurrent
            * container size the graph size
            */
            while (true)
            {
                byte[] data = new byte[512];
                int ret = ConfigData.ic.ReadFileSync(ref data);
                // 连接超时
                if (ret != 0)
                {
                    OutTimeEvent.Set();
                    break;
                }
                // Offset 4 holds the size float; a size of 0 ends the loop as a normal finish.
                float size = BitConverter.ToSingle(data, 4);
                // 实验结束
                if (size == 0)
                {
                    break;
                }
                // Reads 12-byte triples from offset 8 while i is below size*4+4. For size 12 the
                // bound is 52, so i takes 8, 20, 32 and 44, and four points are read. x1 is shared
                // by both curves.
                for (int i = 8; i < (int)size * 4 + 4; i += 12)
                {
                    float x1 = BitConverter.ToSingle(data, i);
                    float y1 = BitConverter.ToSingle(data, i + 4);
                    float y2 = BitConverter.ToSingle(data, i + 8);
                    sf.addPoint(x1, y1);
                    sf.addPoint2(x1, y2);
                }
            }
            // Reached after both a zero size and a failed read, so one signal here covers both
            // endings.
            StopEvent.Set();
        }
        /// <summary>
        /// Each event check can block the UI thread for 10 ms. Either event closes the connection
        /// and stops the timer before the buttons are reset, and the graph is redrawn on every
        /// tick, including the last.
        /// </summary>
        private void TimerProcess(Object myObject, EventArgs myEventArgs)
        {
            /* 
			* for mutual exclusion using timer
			*/
            if (StopEvent.WaitOne(10, true))
            {
                ConfigData.ic.CloseFile();
                zedgraph_refresh.Stop();
                mainForm.ExperBtn(true, false, false);
            }
            // A failed read sets this and StopEvent, so CloseFile and ExperBtn run twice in that
            // tick, and the message box appears after the first pass.
            if (OutTimeEvent.WaitOne(10, true))
            {
                ConfigData.ic.CloseFile();
                zedgraph_refresh.Stop();
                System.Windows.Forms.MessageBox.Show("连接错误");
                mainForm.ExperBtn(true, false, false);
            }
			sf.refresh_zedgraph();
        }
       
        /// <summary>
        /// After the timer stops, TimerProcess no longer runs, so the reader's later signals wait
        /// for the next reset in PaintProc or Resume.
        /// </summary>
        public override void Stop()
        {
            ConfigData.ic.OpenFile();
            List<float> vlist = new List<float>();
            vlist.Add(7001);
            ConfigData.ic.WriteFile(vlist);
            zedgraph_refresh.Stop();
        }
        public override void Pause()
        { 
            ConfigData.ic.OpenFile();
            List<float> vlist = new List<float>();
            vlist.Add(7002);
            ConfigData.ic.WriteFile(vlist);
            zedgraph_refresh.Stop();
        }
        /// <summary>
        /// Rebuilds the timer at 50 ms, clears both events, writes 7003 and starts a reader without
        /// the quiet-time wait, but only when no reader is alive.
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
            if (reading == null || !reading.IsAlive)
            {
                reading = new Thread(new ThreadStart(ReadingProc));
                reading.Start();
            }
        }
        #region private methods
        private void resumecmd()
        {
            ConfigData.ic.OpenFile();
            List<float> vlist = new List<float>();
            vlist.Add(7003);
            ConfigData.ic.WriteFile(vlist);
        }
        private void start()
        {
            ConfigData.ic.OpenFile();
            List<float> vlist = new List<float>();
            vlist.Add(7000);
            ConfigData.ic.WriteFile(vlist);
        }
        #endregion
	}
}
