/*
 * Runs one measurement technique that plots two curves over a shared x value. SetForm builds the
 * graph layout and parameter labels from ExperimentParameter, and PaintProc must be called after
 * it: PaintProc writes 7000, starts a WinForms timer and then starts a reader thread once the
 * quiet time has passed. The reader parses 512-byte packets into float triples, hands them to sf,
 * and ends by signalling StopEvent. The timer, ticking on the UI thread, polls those events,
 * resets the buttons and redraws. Stop, Pause and Resume write 7001, 7002 and 7003.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using ZedGraph;

namespace SECMGUI
{
    class CPCRProc : OperateObject
    {
		/// <summary>
		/// Set by the reader thread and consumed by TimerProcess on the UI thread; being
		/// auto-reset, each signal is handled by one successful WaitOne.
		/// </summary>
		AutoResetEvent StopEvent = new AutoResetEvent(false);
		/// <summary>
		/// After a failed read the reader sets this and then StopEvent too, so one tick can run
		/// both branches of TimerProcess.
		/// </summary>
		AutoResetEvent OutTimeEvent = new AutoResetEvent(false);
        private SECMMainForm mainForm;
        private SecmForm sf;
        private FormConfig fc;
		private System.Windows.Forms.Timer zedgraph_refresh;
		private Thread reading;
        /// <summary>
        /// Seconds to wait before reading; it stays 0 when the parameter list has no quiet time
        /// key, and the reader then starts at once.
        /// </summary>
        private float Qtime;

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
            // 是否有第二个坐标
            Dictionary<string, float> paraList = ExperimentParameter.getDictionary();
            // Any RadioButtons value above 0 turns on the second Y axis, and both ranges below set
            // the same axis and result; a missing key or a value of 0 or less leaves it off.
            if (paraList.ContainsKey("RadioButtons"))
            {
                if (paraList["RadioButtons"] > 0)
                {
                    fc.setIsY2(true);
                    if (paraList["RadioButtons"] < 4)
                    {
                        fc.setY2Axis(TechSetting.getTechData().GetY2Axis());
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
            if (paraList.ContainsKey("Quiet Time(s)"))
            {
                this.Qtime = paraList["Quiet Time(s)"];
            }
            // Every parameter except TechCode and ParaNumber becomes one label. Sensitivity values
            // are indexes, so 2 shows the third entry of sensitivity_list, and the int cast
            // truncates any fraction.
            foreach (KeyValuePair<string, float> kvp in paraList)
            {
                if (!(kvp.Key.Equals("TechCode")) && !(kvp.Key.Equals("ParaNumber")))
                {
                    if (kvp.Key.Equals("Sensitivity"))
                    {
                        sf.setLable(kvp.Key.ToString() + "=" + GlobalParameter.sensitivity_list[(int)kvp.Value]);
                    }
                    else if (kvp.Key.Equals("WE2Sensitivity"))
                    {
                        sf.setLable(kvp.Key.ToString() + "=" + GlobalParameter.sensitivity_list[(int)kvp.Value]);
                    }
                    else
                    {
                        sf.setLable(kvp.Key.ToString() + " = " + kvp.Value.ToString());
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
            // Clearing both events drops signals left over from an earlier run, which would
            // otherwise end this run on its first ticks.
            StopEvent.Reset();
            OutTimeEvent.Reset();
            start();
            // The reader thread waits the quiet time, e.g. 1.5 s gives 1500 ms.
            System.Console.WriteLine(Qtime);
            // The run flags are set on the calling thread before the reader thread starts.
            TechniqueData.setStopped(false);
            sf.setRun(true);
            // The sleep and the reads run on their own thread so they do not hold up the caller;
            // the int cast drops any fraction of a millisecond.
            reading = new Thread(new ThreadStart(() => { System.Threading.Thread.Sleep((int)(Qtime * 1000)); ReadingProc(); }));
            reading.Start();
        }
        private void ReadingProc()
        {/*
            * Normal working start:
            * 20FF+4(float size)+12(float pointnum)*size(2+4+4+2)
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
                // Bytes 0 to 3 are skipped. The float at offset 4 is the size, and a size of 0
                // ends the run normally.
                float size = BitConverter.ToSingle(data, 4);
                // 正常情况下结束
                if (size == 0)
                {
                    break;
                }
                // Triples of 12 bytes are read from offset 8 while i stays under size*4+4. For
                // size 9 the bound is 40, so i takes 8, 20 and 32, and three points are read. The
                // first float is the shared x, paired with the second for addPoint and the third
                // for addPoint2.
                for (int i = 8; i < (int)size * 4 + 4; i += 12)
                {
                    float z1 = BitConverter.ToSingle(data, i);
                    float z2 = BitConverter.ToSingle(data, i + 4);
                    float z3 = BitConverter.ToSingle(data, i + 8); 
                    sf.addPoint(z1, z2);
                    sf.addPoint2(z1, z3);
                }
            }
            // Reached after a zero size and after a failed read, so the timer learns that reading
            // has ended either way.
            StopEvent.Set();
        }
        /// <summary>
        /// Each tick waits up to 10 ms on each event, so a tick with no signal holds the UI thread
        /// for about 20 ms. The graph is redrawn on every tick, including the one that stops the
        /// timer, so the last points are drawn.
        /// </summary>
        private void TimerProcess(Object myObject, EventArgs myEventArgs)
        {
            /* 
			* for mutual exclusion using timer
			*/
            if (StopEvent.WaitOne(10, true))
            {
                // 实验主动结束
                mainForm.ExperBtn(true, false, false);
                mainForm.setStop();
                sf.setRun(false);
                zedgraph_refresh.Stop();
            }            
            if(OutTimeEvent.WaitOne(10, true))
            {
                //串口读取超时
                System.Windows.Forms.MessageBox.Show("连接错误");
                mainForm.ExperBtn(true, false, false);
                mainForm.setStop();
                sf.setRun(false);
                zedgraph_refresh.Stop();
            }
            sf.refresh_zedgraph();
        }
		/// <summary>
		/// After the timer stops, TimerProcess no longer runs, so a signal the reader sets later
		/// stays pending until PaintProc or Resume resets it.
		/// </summary>
		public override void Stop()
        {
            ConfigData.ic.OpenFile();
            List<float> vlist = new List<float>();
            vlist.Add(7001);
            ConfigData.ic.WriteFile(vlist);
			zedgraph_refresh.Stop();
        }
        /// <summary>
        /// The reader thread is left as it is, so Resume reuses it while it is still alive.
        /// </summary>
        public override void Pause()
        { 
            ConfigData.ic.OpenFile();
            List<float> vlist = new List<float>();
            vlist.Add(7002);
            ConfigData.ic.WriteFile(vlist);
			zedgraph_refresh.Stop();
        }
        public override void Resume()
        {
            // The timer is rebuilt with a 50 ms interval and both events are cleared before 7003
            // is written. A reader starts only when none is alive, so a live reader is not joined
            // by a second one. This reader starts without the quiet-time wait.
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
