/*
 * Runs one experiment through a device link and plots the returned data as it arrives. SetForm
 * builds the graph and the parameter label from the shared ExperimentParameter dictionary and
 * stores the quiet time, so it must run before PaintProc. PaintProc sends a start command, starts
 * a UI refresh timer, and launches a reader thread that parses 512-byte packets into points for
 * two curves. The reader signals StopEvent or OutTimeEvent, and the timer polls these on the UI
 * thread to reset the buttons. Stop, Pause and Resume send their own command codes and use the
 * timer created by PaintProc, so they must not be called before it.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using ZedGraph;

namespace SECMGUI
{
    internal class DPAProc : OperateObject
    {
        private SECMMainForm mainForm;
        private SecmForm sf;
        private FormConfig fc;
        private System.Windows.Forms.Timer zedgraph_refresh;
        private Thread reading;
        /// <summary>
        /// Quiet time in seconds, taken from the dictionary in SetForm; if the key is absent it
        /// keeps its earlier value, which is 0 on a new instance.
        /// </summary>
        private float Qtime;
        public DPAProc()
        {
        }

        public override void SetForm(SECMMainForm amain, IForm asf)
        {
            sf = (SecmForm)asf;
            mainForm = amain;

            // config form
            FormConfig fc = new FormConfig();
            // set the title
            fc.setTitle(TechSetting.getTechData().GetTech());
            // set x and y axis
            fc.setXAxis(TechSetting.getTechData().GetXAxis());
            fc.setYAxis(TechSetting.getTechData().GetYAxis());
            fc.setIsX2(false);
            fc.setYresult(TechSetting.getTechData().GetResult1());

            // get the experiment parameters
            Dictionary<string, float> dic = ExperimentParameter.getDictionary();
            if (dic.ContainsKey("RadioButtons"))
            {
                // A RadioButtons value above zero turns on a second Y axis; values 1 to 3 reuse
                // the primary Y axis title, and 4 or more use the technique's own Y2 axis title.
                if (dic["RadioButtons"] > 0)
                {
                    fc.setIsY2(true);
                    if (dic["RadioButtons"] < 4)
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
            else {
                fc.setIsY2(false);
            }
            // create the zedgraph
            sf.CreateGraph(fc);

            //clear the garph
            sf.setTech();

            //initial the label string
            sf.setLable(" ");

            if (dic.ContainsKey("Quiet Time(s)"))
            {
                Qtime = dic["Quiet Time(s)"];
            }
            //get the experiment technique and write to the label
            foreach (KeyValuePair<string, float> kvp in dic)
            {
                // TechCode and ParaNumber are skipped so they never appear in the label.
                if (kvp.Key.Equals("TechCode"))
                {
                    continue;
                }
                if (kvp.Key.Equals("ParaNumber"))
                {
                    continue;
                }
                if (kvp.Key.Equals("Sensitivity"))
                {
                    // The Sensitivity value is an index into sensitivity_list, so a stored 2.0
                    // shows the entry at index 2 rather than the number itself.
                    sf.setLable(kvp.Key.ToString() + "=" + (GlobalParameter.sensitivity_list[(int)kvp.Value]));

                    continue;
                }
                else
                {
                    if (kvp.Key.Equals("WE2Sensitivity"))
                    {
                        sf.setLable(kvp.Key.ToString() + "=" + (GlobalParameter.sensitivity_list[(int)kvp.Value]));

                        continue;
                    }
                    sf.setLable(kvp.Key.ToString() + " = " + kvp.Value.ToString());
                }
            }
        }
        /// <summary>
        /// These two events are set by the reader thread and consumed by TimerProcess on the UI
        /// thread; being auto-reset, each signal is handled by only one successful wait.
        /// </summary>
        private AutoResetEvent StopEvent = new AutoResetEvent(false);
        private AutoResetEvent OutTimeEvent = new AutoResetEvent(false);
        public override void PaintProc()
        {
            // inital the timer
            zedgraph_refresh = new System.Windows.Forms.Timer();
            zedgraph_refresh.Tick += new EventHandler(TimerProcess);
            zedgraph_refresh.Interval = 100;
            zedgraph_refresh.Stop();
            zedgraph_refresh.Start();

            // Clearing both events first keeps a signal left from an earlier run from stopping
            // this one at once.
            StopEvent.Reset();
            OutTimeEvent.Reset();


            // start the experiment , send the technique parameter to the microprocess
            start();

            // The reader thread waits the whole quiet time, and reading starts only
            // after it, so no data is read before the quiet time ends.
            Console.WriteLine(Qtime);

            TechniqueData.setStopped(false);
            sf.setRun(true);
            // start a thread to receive the data
            reading = new Thread(new ThreadStart(() => { Thread.Sleep((int)(Qtime * 1000)); ReadingProc(); }));
            reading.Start();
        }

        private void ReadingProc()
        {
            int okr;

            while (true)
            {
                // to protect
                byte[] bs = new byte[512];

                // A nonzero result counts as a connection failure: the loop exits through
                // OutTimeEvent, and StopEvent is not set on that path.
                okr = ConfigData.ic.ReadFileSync(ref bs);
                if (okr != 0)
                {
                    OutTimeEvent.Set();
                    break;
                }

                // The float at byte offset 4 is the number of data floats following the header at
                // offset 8, and a count of zero ends the run normally.
                float count = BitConverter.ToSingle(bs, 4);
                if (count == 0)
                {
                    break;
                }
                // Each point takes three floats (x, first y, second y), that is 12 bytes; with
                // count 6 the limit is 28, so i takes the values 8 and 20, reading bytes 8 to 31
                // as two points.
                for (int i = 8; i < (int)count * 4 + 4; i = i + 12)
                {
                    // add the point to the zedgraph
                    float f1 = BitConverter.ToSingle(bs, i);
                    float f2 = BitConverter.ToSingle(bs, i + 4);
                    float f3 = BitConverter.ToSingle(bs, i + 8);
                    sf.addPoint(f1, f2);
                    sf.addPoint2(f1, f3);
                }
            }

            StopEvent.Set();
        }
        private void TimerProcess(Object myObject, EventArgs myEventArgs)
        {
            // Each tick waits up to 10 ms on each event; once either fires, the buttons are reset,
            // the global stop is set, and the timer is stopped.
            if (StopEvent.WaitOne(10, true))
            {
                mainForm.ExperBtn(true, false, false);
                //set the global stoped is ture  
                mainForm.setStop();
                sf.setRun(false);
                zedgraph_refresh.Stop();
            }

            if (OutTimeEvent.WaitOne(10, true))
            {
                MessageBox.Show("连接错误");
                mainForm.ExperBtn(true, false, false);

                //set the global stoped is ture  
                mainForm.setStop();
                sf.setRun(false);
                zedgraph_refresh.Stop();
            }

            // control the zedgraph
            sf.refresh_zedgraph();
        }
        public override void Stop()
        {
            // The link is opened before each command is written; Stop does not end the reader
            // thread, which keeps reading until it gets a zero count or a failed read.
            ConfigData.ic.OpenFile();
            System.Collections.Generic.List<float> cmdList = new System.Collections.Generic.List<float>();
            cmdList.Add(7001);

            ConfigData.ic.WriteFile(cmdList);

            // stop the zedgraph refresh
            zedgraph_refresh.Stop();
        }
        public override void Pause()
        {
            ConfigData.ic.OpenFile();
            System.Collections.Generic.List<float> cmdList = new System.Collections.Generic.List<float>();
            cmdList.Add(7002);

            ConfigData.ic.WriteFile(cmdList);

            // stop the zedgraph refresh
            zedgraph_refresh.Stop();
        }
        public override void Resume()
        {
            // The old timer is stopped before it is replaced, and the new one ticks every 50 ms
            // instead of 100 ms.
            zedgraph_refresh.Stop();


            // inital the timer
            zedgraph_refresh = new System.Windows.Forms.Timer();
            zedgraph_refresh.Tick += new EventHandler(TimerProcess);
            zedgraph_refresh.Interval = 50;
            zedgraph_refresh.Stop();
            zedgraph_refresh.Start();

            StopEvent.Reset();
            OutTimeEvent.Reset();

            resumecmd();
            // start a thread to receive the data
            if (reading == null || !reading.IsAlive)
            {
                reading = new Thread(new ThreadStart(ReadingProc));
                reading.Start();
            }
        }
        private void resumecmd()
        {
            ConfigData.ic.OpenFile();
            System.Collections.Generic.List<float> cmdList = new System.Collections.Generic.List<float>();
            cmdList.Add(7003);

            ConfigData.ic.WriteFile(cmdList);
        }
        private void start()
        {
            ConfigData.ic.OpenFile();
            System.Collections.Generic.List<float> cmdList = new System.Collections.Generic.List<float>();
            cmdList.Add(7000);

            ConfigData.ic.WriteFile(cmdList);
        }
    }
}
