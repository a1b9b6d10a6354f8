/*
 * Runs one measurement, plots the samples on the graph made by CreateGraph, and lists every
 * parameter in the main label. PaintProc writes the start code, starts a 50 ms UI timer and
 * launches a reader thread after the quiet time. The reader turns packets into points and raises
 * one of two auto-reset events when data ends or a read fails. The timer then closes the channel,
 * stops and re-enables the buttons. Stop, Pause and Resume write one-value commands over the same
 * channel.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using ZedGraph;

namespace SECMGUI
{
    /// <summary>
    /// SetForm must be called before PaintProc, since the later methods use the form it stores.
    /// </summary>
    class SPCProc : OperateObject
    {
        private SECMMainForm mainForm;
        private SecmForm sf;
        private FormConfig fc;
        private System.Windows.Forms.Timer zedgraph_refresh;
        private Thread reading;
        /// <summary>
        /// Zero until SetForm finds Quiet Time(s), then kept across calls that lack the key.
        /// </summary>
        private float Qtime;
        /// <summary>
        /// Raised when the reader loop ends, including after a failed read.
        /// </summary>
        private AutoResetEvent StopEvent = new AutoResetEvent(false);
        /// <summary>
        /// Raised only on a nonzero read result.
        /// </summary>
        private AutoResetEvent OutTimeEvent = new AutoResetEvent(false);

        public override void SetForm(SECMMainForm amain, IForm asf)
        {
            sf = (SecmForm)asf;
            mainForm = amain;
            FormConfig fc = new FormConfig();
            fc.setTitle(TechSetting.getTechData().GetTech());
            fc.setXAxis(TechSetting.getTechData().GetXAxis());
            fc.setYAxis(TechSetting.getTechData().GetYAxis());
            fc.setIsX2(false);
            fc.setYresult("i-v");

            Dictionary<string, float> mydictionary = ExperimentParameter.getDictionary();
            // Any mode above 0 turns the second axis on: 1 to 3 reuse the main Y axis name, and 4
            // or more use the literal "Potential"; both keep the "i-v" result.
            if (mydictionary.ContainsKey("RadioButtons"))
            {
                if (mydictionary["RadioButtons"] > 0)
                {
                    fc.setIsY2(true);
                    if (mydictionary["RadioButtons"] < 4)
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
                    fc.setIsY2(false);
            }
            else
                fc.setIsY2(false);
            sf.CreateGraph(fc);
            sf.setTech();
            sf.setLable(" ");
            if (mydictionary.ContainsKey("Quiet Time(s)"))
            {
                Qtime = mydictionary["Quiet Time(s)"];
            }
            // Every key except the two excluded is written to the main label, RadioButtons
            // included as its raw number.
            foreach (KeyValuePair<string, float> k in mydictionary)
            {
                if (!(k.Key.Equals("TechCode") || k.Key.Equals("ParaNumber")))
                    sf.setLable(k.Key.ToString() + " = " + k.Value.ToString());
            }
        }

        public override void PaintProc()
        {
            zedgraph_refresh = new System.Windows.Forms.Timer();
            zedgraph_refresh.Tick += new EventHandler(TimerProcess);
            zedgraph_refresh.Interval = 50;																//刷新时间
            zedgraph_refresh.Stop();
            zedgraph_refresh.Start();
            StopEvent.Reset();
            // Clears events from an earlier run so the first tick does not end this one.
            OutTimeEvent.Reset();
            start();
            // The reader thread waits the quiet time after the start code, so Qtime 1.5
            // gives 1500 ms. No run flags are set here.
            Console.WriteLine(Qtime);
            reading = new Thread(() => { System.Threading.Thread.Sleep((int)(Qtime * 1000)); ReadingProc(); });
            reading.Start();
        }

        private void ReadingProc()
        {
            while (true)
            {
                byte[] recvtype = new byte[512];
                // This class uses ReadFile; a nonzero result ends reading with a timeout.
                int len = ConfigData.ic.ReadFile(ref recvtype);
                if (len != 0)
                {
                    OutTimeEvent.Set();
                    break;
                }
                // The float at offset 4 counts the floats from offset 8; zero ends the loop.
                float recvcode = BitConverter.ToSingle(recvtype, 4);
                if (recvcode == 0)
                    break;
                // A count of 3 gives the bound 16, so only i = 8 runs and one sample is plotted.
                for (int i = 8; i < (int)recvcode * 4 + 4; i += 12)
                {
                    float time = BitConverter.ToSingle(recvtype, i);
                    float x = BitConverter.ToSingle(recvtype, i + 4);
                    float y = BitConverter.ToSingle(recvtype, i + 8);
                    sf.addPoint(time, x);
                    sf.addPoint2(time, y);
                }
            }
            // Reached on both exits, so a failed read sets both events.
            StopEvent.Set();
        }

        private void TimerProcess(Object myObject, EventArgs myEventArgs)
        {
            // Unlike the other branch, this one shows no message; neither branch changes the run
            // flags.
            if (StopEvent.WaitOne(10, true))
            {
                ConfigData.ic.CloseFile();
                zedgraph_refresh.Stop();
                mainForm.ExperBtn(true, false,false);
            }
            // Runs in the same tick after the stop branch when both events are set, so CloseFile
            // is called twice.
            if (OutTimeEvent.WaitOne(10, true))
            {
                ConfigData.ic.CloseFile();
                zedgraph_refresh.Stop();
                MessageBox.Show("连接错误");
                mainForm.ExperBtn(true, false,false);
            }
            // Redraws every tick, including the last.
            sf.refresh_zedgraph();
        }
        public override void Stop()
        {
            ConfigData.ic.OpenFile();
            List<float> stoppoint = new List<float>();
            stoppoint.Add(7001);
            ConfigData.ic.WriteFile(stoppoint);
            // Stop ends only the redraw; the reader thread is not touched.
            zedgraph_refresh.Stop();
        }

        public override void Pause()
        {
            ConfigData.ic.OpenFile();
            List<float> stoppoint = new List<float>();
            stoppoint.Add(7002);
            ConfigData.ic.WriteFile(stoppoint);
            zedgraph_refresh.Stop();
        }

        public override void Resume()
        {
            // The new timer keeps the 50 ms rate of PaintProc.
            zedgraph_refresh.Stop();
            zedgraph_refresh = new System.Windows.Forms.Timer();
            zedgraph_refresh.Tick += new EventHandler(TimerProcess);
            zedgraph_refresh.Interval = 50; 															//刷新时间
            zedgraph_refresh.Stop();
            zedgraph_refresh.Start();
            // Clears a StopEvent raised during the pause, when no timer was polling it.
            StopEvent.Reset();
            OutTimeEvent.Reset();
            resumecmd();
            // A new reader starts only if none is alive, and it begins reading with no quiet wait.
            if (reading == null || !reading.IsAlive)
            {
                reading = new Thread(ReadingProc);
                reading.Start();
            }
        }

        /// <summary>
        /// Writes the single code 7003; start writes 7000, Stop 7001 and Pause 7002 in the same
        /// way.
        /// </summary>
        private void resumecmd()
        {
            ConfigData.ic.OpenFile();
            List<float> stoppoint = new List<float>();
            stoppoint.Add(7003);
            ConfigData.ic.WriteFile(stoppoint);
        }

        private void start()
        {
            ConfigData.ic.OpenFile();
            List<float> stoppoint = new List<float>();
            stoppoint.Add(7000);
            ConfigData.ic.WriteFile(stoppoint);
        }

    }
}
