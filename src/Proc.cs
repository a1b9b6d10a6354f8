/*
 * Runs an experiment that plots the first and second current of each device point against
 * potential, labeling every parameter except TechCode and ParaNumber with its raw value. PaintProc
 * sends the start code and starts a 50 ms refresh timer. It also starts a reader thread that waits
 * the quiet time, then parses packets until a zero count or a read timeout. The reader hands the
 * end of the run to the UI thread through two AutoResetEvents. TimerProcess consumes those events
 * to close the device file and re-enable the buttons.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;

namespace SECMGUI
{
    class Proc : OperateObject
    {

        private SECMMainForm mainForm;
        private SecmForm sf;
        private FormConfig fc;
        private System.Windows.Forms.Timer zedgraph_refresh;
        private System.Threading.Thread reading;
        private float Qtime;

        public override void SetForm(SECMMainForm amain, IForm asf)
        {
            sf = (SecmForm)asf;
            mainForm = amain;

            FormConfig formconfig = new FormConfig();

            formconfig.setTitle(TechSetting.getTechData().GetTech());
            formconfig.setXAxis(TechSetting.getTechData().GetXAxis());
            formconfig.setYAxis(TechSetting.getTechData().GetYAxis());
            formconfig.setIsX2(false);
            formconfig.setYresult("i-v");
            Dictionary<String, float> dic = ExperimentParameter.getDictionary();
            if (dic.ContainsKey("RadioButtons"))
            {
                // Any value above 0 adds a second Y axis: 1 to 3 reuse the name from GetYAxis, and
                // 4 and above use the fixed name "Potential".
                if (dic["RadioButtons"] > 0)
                {
                    formconfig.setIsY2(true);
                    if (dic["RadioButtons"] < 4)
                    {
                        formconfig.setY2Axis(TechSetting.getTechData().GetYAxis());
                        formconfig.setY2result("i-v");
                    }
                    else
                    {
                        formconfig.setY2Axis("Potential");
                        formconfig.setY2result("i-v");
                    }
                }
                else { formconfig.setIsY2(false); }
            }
            else { formconfig.setIsY2(false); }

            sf.CreateGraph(formconfig);
            sf.setTech();
            sf.setLable(" ");

            // Quiet time in seconds. If the key is missing, Qtime keeps its prior value (0 on a
            // fresh instance), and the reader starts at once.
            if (dic.ContainsKey("Quiet Time(s)"))
            {
                Qtime = dic["Quiet Time(s)"];
            }

            foreach (KeyValuePair<String, float> kvp in dic)
            {
                if (!kvp.Key.Equals("TechCode") && !kvp.Key.Equals("ParaNumber"))
                    sf.setLable(kvp.Key.ToString() + " = " + kvp.Value.ToString());
            }
            
        }

        public override void PaintProc()
        {
            zedgraph_refresh = new System.Windows.Forms.Timer();
            zedgraph_refresh.Tick += new EventHandler(TimerProcess);
            zedgraph_refresh.Interval = 50;
            zedgraph_refresh.Stop();
            zedgraph_refresh.Start();

            // Both events are cleared before the start code so a signal left from a previous run
            // does not end this one at once.
            StopEvent.Reset();
            OutTimeEvent.Reset();
            start();
            // Seconds to milliseconds: 1.5 s sleeps 1500 ms on the reader thread.
            Console.WriteLine(Qtime);
            reading = new System.Threading.Thread(() => { System.Threading.Thread.Sleep((int)(Qtime * 1000)); ReadingProc(); });
            reading.Start();

        }
        private AutoResetEvent StopEvent = new AutoResetEvent(false);
        private AutoResetEvent OutTimeEvent = new AutoResetEvent(false);

        private void ReadingProc()
        {
            while (true)
            {
                Byte[] ReadBuffer = new Byte[512];
                // Uses ReadFile, and any nonzero result is treated as a timeout.
                int OutTime = ConfigData.ic.ReadFile(ref ReadBuffer);

                // A timeout sets OutTimeEvent and leaves the loop, and StopEvent is set after the
                // loop as well, so both branches of TimerProcess can run.
                if (OutTime != 0)
                {
                    OutTimeEvent.Set();
                    break;
                }
                same.dataType _dataType;
                _dataType.temp = BitConverter.ToSingle(ReadBuffer, 4);
                if (_dataType.temp == 0)
                {
                    break;
                }
                // Three floats per point from offset 8, stepping 12 bytes while below count*4+4. A
                // count of 7 gives bound 32 and points at 8 and 20.
                for (int i = 8; i < (int)_dataType.temp * 4 + 4; i = i + 3 * 4)
                {
                    float potential = BitConverter.ToSingle(ReadBuffer, i);
                    float current1 = BitConverter.ToSingle(ReadBuffer, i + 4);
                    float current2 = BitConverter.ToSingle(ReadBuffer, i + 8);
                    sf.addPoint(potential, current1);
                    sf.addPoint2(potential, current2);
                }
            }
            StopEvent.Set();
        }
        private void TimerProcess(Object myObject, EventArgs myEventArgs)
        {
            // On either event the device file is closed and the timer stopped before the buttons
            // are re-enabled. Each WaitOne waits up to 10 ms and consumes the signal.
            if (StopEvent.WaitOne(10, true))
            {
                ConfigData.ic.CloseFile();
                zedgraph_refresh.Stop();
                
                mainForm.ExperBtn(true, false, false);
            }
            if (OutTimeEvent.WaitOne(10, true))
            {
                ConfigData.ic.CloseFile();
                zedgraph_refresh.Stop();
                MessageBox.Show("连接错误");
                mainForm.ExperBtn(true, false, false);
            }
            sf.refresh_zedgraph();
        }
        /// <summary>
        /// Writes 7001 and stops the refresh. The reader is not joined and ends on its own.
        /// </summary>
        public override void Stop()
        {
            ConfigData.ic.OpenFile();
            List<float> WriteBuffer = new List<float>();
            WriteBuffer.Add(7001);
            ConfigData.ic.WriteFile(WriteBuffer);
            zedgraph_refresh.Stop();

        }
        public override void Pause()
        {
            ConfigData.ic.OpenFile();
            List<float> WriteBuffer = new List<float>();
            WriteBuffer.Add(7002);
            ConfigData.ic.WriteFile(WriteBuffer);
            zedgraph_refresh.Stop();

        }
        /// <summary>
        /// Swaps in a new 50 ms timer, clears stale events and writes 7003. It restarts the reader,
        /// without the quiet wait, only if the earlier thread has ended.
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
                reading = new System.Threading.Thread(ReadingProc);
                reading.Start();
            }

        }
        private void resumecmd()
        {
            ConfigData.ic.OpenFile();
            List<float> WriteBuffer = new List<float>();
            WriteBuffer.Add(7003);
            ConfigData.ic.WriteFile(WriteBuffer);
        }
        private void start()
        {
            ConfigData.ic.OpenFile();
            List<float> WriteBuffer = new List<float>();
            WriteBuffer.Add(7000);
            ConfigData.ic.WriteFile(WriteBuffer);
        }
    }
}
