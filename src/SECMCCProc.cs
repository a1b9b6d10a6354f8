/*
 * Runs one scan experiment: it sets up the graph form from global limits and the parameter
 * dictionary, sends a start value through ConfigData.ic, then reads data blocks on a background
 * thread and plots each point. A 100 ms WinForms timer polls AutoResetEvents set by the reader, so
 * closing the file, resetting buttons and showing messages happen on the UI thread. SetForm must
 * run before PaintProc, since the reader uses sf and Qtime.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;

namespace SECMGUI
{
    class SECMCCProc : OperateObject
    {
        private SECMMainForm mainForm;
        private CurrentForm sf;
        private FormConfig fc;

        private System.Windows.Forms.Timer zedgraph_refresh;

        private Thread reading;

        /// <summary>
        /// Set by the reader whenever it leaves its loop, including after a read error.
        /// </summary>
        private AutoResetEvent StopEvent = new AutoResetEvent(false);

	    private AutoResetEvent OutTimeEvent = new AutoResetEvent(false);

	    private AutoResetEvent PaintEvent = new AutoResetEvent(false);

        private float Qtime;

        private int Xnum;
        private int Ynum;
        private int x_int = 1;

        private int y_int = 1;

        private float z;

        private bool paintflag;

        public override void SetForm(SECMMainForm amain, IForm asf)
        {
            this.sf = (CurrentForm)asf;
            this.mainForm = amain;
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

            Dictionary<string, float> dic = ExperimentParameter.getDictionary();

            // A RadioButtons value above 0 turns on a second Y axis: below 4 it reuses the
            // technique's Y axis label, otherwise it is labelled Potential.
            if (dic.ContainsKey("RadioButtons"))
            {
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

            if (dic.ContainsKey("Quiet Time(S)"))
            {
                this.Qtime = dic["Quiet Time(S)"];
            }

            sf.CreateGraph(fc);
            sf.setLable(" ");
            // Parameters other than TechCode and ParaNumber are shown as "key = value" labels
            // after the blank one.
            foreach (KeyValuePair<string, float> tt in dic)
            {
                if (tt.Key.Equals("TechCode") || tt.Key.Equals("ParaNumber"))
                    continue;
                sf.setLable(tt.Key.ToString() + " = " + tt.Value.ToString());

            }
            sf.setTech();
        }

        public override void PaintProc()
        {

            // The order is fixed: the timer starts, then the start value 7000 is written, then the
            // reader thread begins.
            zedgraph_refresh = new System.Windows.Forms.Timer();
            zedgraph_refresh.Tick += new EventHandler(this.TimerProcess);
            zedgraph_refresh.Interval = 100;
            zedgraph_refresh.Stop();
            zedgraph_refresh.Start();
            start();
            // The reader thread waits the quiet time. Qtime stays 0 when that key is absent.
            reading = new Thread(() => { Thread.Sleep((int)(Qtime * 1000)); ReadingProc(); });
            reading.Start();
        }

        private void ReadingProc()
        {
            int ii = 0;
            while (true)
            {
                ii++;
                // Each read fills a fresh 512-byte buffer. The float at offset 4 sets the loop
                // limit, and a value of 0 ends the run.
                byte[] buffer = new byte[512];
                int err = ConfigData.ic.ReadFileSync(ref buffer);
                if (err != 0)
                {
                    OutTimeEvent.Set();
                    break;
                }
                float size = BitConverter.ToSingle(buffer, 4);
                if (size == 0) break;
                Console.WriteLine("size:" + size + " " + ii);

                // Records are seven floats (28 bytes) starting at offset 8, and only the first
                // three (x, y, z) are used. With size 14 the limit is 60, so records start at
                // offsets 8 and 36.
                for (int i = 8; i < (int)size * 4 + 4; i += 7 * 4)
                {
                    float x_temp = BitConverter.ToSingle(buffer, i);
                    float y_temp = BitConverter.ToSingle(buffer, i + 4);
                    z = BitConverter.ToSingle(buffer, i + 8);
                    // Maps each position to a 1-based grid index rounded to the nearest step. With
                    // Xmin 0 and x_inc 0.5, x 1.2 gives (int)(2.4+0.5)=2, plus 1 is 3. Results of
                    // 0 or less are clamped to 1.
                    x_int=(int)((x_temp-GlobalParameter.Xmin)/GlobalParameter.x_inc+0.5)+1;
                    y_int = (int)((y_temp - GlobalParameter.Ymin) / GlobalParameter.y_inc + 0.5) + 1;
                    if (x_int <= 0) x_int = 1;
                    if(y_int <= 0) y_int = 1;

                    Console.WriteLine("ReadingProc: " + x_int + " " + y_int + " " + z);
                    sf.addPoint(x_int, y_int, z);
                }
            }
            StopEvent.Set();
        }

        private void TimerProcess(Object myObject,EventArgs myEventArgs)
        {
            // WaitOne(0) does not block and resets the event, so this branch runs on only one
            // tick.
            if (StopEvent.WaitOne(0, true))
            {
                sf.repaint();
                ConfigData.ic.CloseFile();
                zedgraph_refresh.Stop();
                mainForm.ExperBtn(true, false, false);
            }
            // A failed read also sets StopEvent, so a single tick can run both branches.
            if (OutTimeEvent.WaitOne(0, true))
            {
                ConfigData.ic.CloseFile();
                zedgraph_refresh.Stop();
                MessageBox.Show("连接错误");
            }
            sf.reFresh();//必须在最后面
        }

        public override void Stop()
        {
            // Writes the single value 7001. It does not end the reader or the timer; they stop
            // only after the reader sees a zero size or an error.
            ConfigData.ic.OpenFile();
            List<float> tempList = new List<float>();

            tempList.Add(7001);
            ConfigData.ic.WriteFile(tempList);
        }

        public override void Pause()
        {
            // Only the refresh timer stops; the reader thread keeps reading and adding points.
            zedgraph_refresh.Stop();
        }

        public override void Resume()
        {

        }

        private void start()
        {
            ConfigData.ic.OpenFile();
            List<float> tempList = new List<float>();

            tempList.Add(7000);
            ConfigData.ic.WriteFile(tempList);

        }

    }
}
