/*
 * Runs one live measurement on the instrument and plots it. SetForm builds the graph and parameter
 * labels from ExperimentParameter's dictionary and keeps the quiet time. PaintProc sends the start
 * command, starts a UI timer and launches a reader thread that waits the quiet time and then adds
 * incoming points to two curves. The reader thread tells the timer about the end of data or a read
 * failure through two AutoResetEvents. The timer then resets the main form's buttons and stops
 * itself. Stop, Pause and Resume each write a one-value command list to ConfigData.ic.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using Timer = System.Windows.Forms.Timer;
namespace SECMGUI
{
    class TPAProc : OperateObject
    {
        private SECMMainForm mainForm;
        private SecmForm sf;
        private FormConfig fc;
        private Timer zedgraph_refresh;                     // 图像刷新定时器
        private Thread reading;
        AutoResetEvent StopEvent = new AutoResetEvent(false);
        AutoResetEvent OutTimeEvent = new AutoResetEvent(false);
        /// <summary>
        /// Quiet time in seconds. It is set by SetForm only when the dictionary has "Quiet
        /// Time(s)", and otherwise keeps its earlier value, or 0 at first.
        /// </summary>
        private float Qtime;

        // 初始化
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
            
            Dictionary<String, float> dictionary = ExperimentParameter.getDictionary();  // 参数列表
            
            if (dictionary.ContainsKey("RadioButtons"))
            {
                // A RadioButtons value above 0 turns on the second Y axis. Values 1–3 reuse the
                // primary Y-axis title and 4 or more use GetY2Axis. Both use the "i-v" result
                // name.
                if (dictionary["RadioButtons"] > 0)
                {
                    fc.setIsY2(true);
                    if (dictionary["RadioButtons"] < 4)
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
            if(dictionary.ContainsKey("Quiet Time(s)"))
            {
                Qtime = dictionary["Quiet Time(s)"];
            }
            // Every entry except TechCode and ParaNumber becomes a label. Sensitivity values are
            // indices into sensitivity_list, truncated by the int cast, so Sensitivity=3.0 shows
            // sensitivity_list[3].
            foreach (KeyValuePair<String, float> kv in dictionary)
            {
                if (!kv.Key.Equals("TechCode") && !kv.Key.Equals("ParaNumber"))
                {
                    if (kv.Key.Equals("Sensitivity"))
                    {
                        sf.setLable(kv.Key.ToString()+"="+GlobalParameter.sensitivity_list[(int)kv.Value]);
                    } 
                    else if (kv.Key.Equals("WE2Sensitivity"))
                    {
                        sf.setLable(kv.Key.ToString()+"="+GlobalParameter.sensitivity_list[(int)kv.Value]);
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
            // This is a Windows Forms timer, so TimerProcess runs on the UI thread, where it can
            // touch the forms.
            zedgraph_refresh = new Timer();
            zedgraph_refresh.Tick += new EventHandler(TimerProcess);
            zedgraph_refresh.Interval = 100; // in miliseconds
            zedgraph_refresh.Stop();
            zedgraph_refresh.Start();

            // Clears any signals left over from an earlier run, so the first tick does not end the
            // new run at once.
            StopEvent.Reset();
            OutTimeEvent.Reset();
            
            start();
            // The reader thread waits the quiet time after the start command, and no
            // points are read until the sleep ends.
            Console.WriteLine(Qtime);
            TechniqueData.setStopped(false);
            sf.setRun(true);
            // The sleep runs on the reader thread, so the UI stays responsive. For example, Qtime
            // 2.5 gives 2500 ms.
            reading = new Thread(() => { Thread.Sleep((int)(Qtime*1000)); ReadingProc(); });
            reading.Start();
        }
        private void ReadingProc()
        {
            // The loop reads a 512-byte block per pass. It ends when the device reports no data or
            // the read fails.
            while (true)
            {
                byte[] readBuffer = new byte[512];
                int res = ConfigData.ic.ReadFileSync(ref readBuffer);
                // if read wrong
                if (res != 0)
                {
                    // After this break, StopEvent is also set below. The next tick therefore runs
                    // both the stop block and the connection-error block.
                    OutTimeEvent.Set();
                    break;
                }
                
                // The float at byte offset 4 gives the count the loop bound is based on. Bytes 0–3
                // are not read here.
                float len = BitConverter.ToSingle(readBuffer, 4);
                
                if ( len == 0 )
                {
                    break;
                }
                // Points are triplets of floats (x, y1, e2) starting at byte 8. For example, len=6
                // gives the bound 28, so i=8 and i=20 read two points (bytes 8–31).
                for (int i = 8; i < (int)len * 4+4; i += 4*3)
                {

                        float x = BitConverter.ToSingle(readBuffer, i);
                        float y1 = BitConverter.ToSingle(readBuffer, i + 4);

                        float e2 = BitConverter.ToSingle(readBuffer, i + 8);
                        sf.addPoint(x, y1);
                        sf.addPoint2(x, e2);
                    
                }
            }
            StopEvent.Set();
            
            
        }
        private void TimerProcess(Object myObject, EventArgs myEventArgs)
        {
            // AutoResetEvent.WaitOne consumes the signal, so each block runs once per signal. Each
            // wait can hold the UI thread for up to 10 ms per tick.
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
            sf.refresh_zedgraph();
        }

        // stop
        // 7001
        public override void Stop()
        {
            ConfigData.ic.OpenFile();
            List<float> ms = new List<float>();
            ms.Add(7001);
            ConfigData.ic.WriteFile(ms);
            // Only the refresh timer is stopped here. The reader thread keeps running until the
            // device sends a zero count or a read fails.
            zedgraph_refresh.Stop();
        }
        public override void Pause()
        {
            ConfigData.ic.OpenFile();
            List<float> ms = new List<float>();
            ms.Add(7002);
            ConfigData.ic.WriteFile(ms);
            zedgraph_refresh.Stop();
        }
        /// <summary>
        /// Resume replaces the timer with a 50 ms one and skips the quiet-time wait. It starts a
        /// new reader only if the old one has ended, so two readers never share the device.
        /// </summary>
        public override void Resume()
        {
            zedgraph_refresh.Stop();
            zedgraph_refresh = new Timer();
            zedgraph_refresh.Tick += new EventHandler(TimerProcess);
            zedgraph_refresh.Interval = 50; // in miliseconds
            zedgraph_refresh.Stop();
            zedgraph_refresh.Start();

            StopEvent.Reset();
            OutTimeEvent.Reset();
            resumecmd();
            if (reading == null || !reading.IsAlive)
            {
                reading = new Thread(ReadingProc);
                reading.Start();
            }
        }

        private void resumecmd()
        {
           
            ConfigData.ic.OpenFile();
            List<float> ms = new List<float>();
            ms.Add(7003);
            ConfigData.ic.WriteFile(ms);
        }
        private void start()
        {
            ConfigData.ic.OpenFile();
            List<float> ms = new List<float>();
            ms.Add(7000);
            ConfigData.ic.WriteFile(ms);
        }
    }
}
