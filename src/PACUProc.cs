/*
 * Drives one PACU run. SetForm sets up the graph axes from the technique settings and fills the
 * parameter labels. PaintProc sends the start command, starts a 100 ms UI timer and launches a
 * background thread that reads 512-byte packets from ConfigData.ic and adds points to the form.
 * The reader thread and the timer share begin_read and two AutoResetEvents, which the timer polls
 * to end the run or report a timeout. SetForm must come before PaintProc, and PaintProc must come
 * before Stop or Pause, which stop the timer it creates.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;

namespace SECMGUI
{
    class PACUProc : OperateObject
    {
        private SECMMainForm mainForm;
        private SecmForm sf;
        private FormConfig fc;
        /// <summary>
        /// Written by the reading thread once its first read returns and read by each timer tick;
        /// until then the tick counts down Qtime.
        /// </summary>
        private bool begin_read = false;
        private System.Windows.Forms.Timer zedgraph_refresh;
        private Thread reading;
        /// <summary>
        /// Starts from the PACU default quiet time and drops by 0.1 on each timer tick before the
        /// first read returns.
        /// </summary>
        private float Qtime = 0;
        /// <summary>
        /// Set by the reading thread whenever its loop ends; being auto-reset, one successful
        /// WaitOne consumes each Set.
        /// </summary>
        private AutoResetEvent StopEvent = new AutoResetEvent(false);
        /// <summary>
        /// Set only when ReadFileSync returns nonzero; the reading thread then also sets StopEvent
        /// after leaving its loop.
        /// </summary>
        private AutoResetEvent OutTimeEvent = new AutoResetEvent(false);

        /// <summary>
        /// Casting asf to SecmForm throws InvalidCastException for any other IForm.
        /// </summary>
        public override void SetForm(SECMMainForm amain, IForm asf)
        {
            sf = (SecmForm)asf;
            mainForm = amain;

            fc = new FormConfig();
            fc.setTitle(TechSetting.getTechData().GetTech());
            fc.setXAxis(TechSetting.getTechData().GetXAxis());
            fc.setYAxis(TechSetting.getTechData().GetYAxis());
            fc.setIsX2(false);
            fc.setYresult(TechSetting.getTechData().GetResult1());
            Dictionary<string, float> dictionary = ExperimentParameter.getDictionary();
            bool WE2_CP = false;
            bool WE2_CD = false;
            bool WE2_SCAN = false;
            Qtime = float.Parse(TechniqueData.getPACUDefault().getQuiettime());

            // RadioButtons selects the WE2 plot: a missing key or a value of 0 or below gives no
            // second Y axis, 1 to 3 reuse the Y axis with Result2, and 4 or more plot Result22
            // against a Potential axis.
            if (dictionary.ContainsKey("RadioButtons"))
            {
                if (dictionary["RadioButtons"] > 0)
                {
                    fc.setIsY2(true);
                    if (dictionary["RadioButtons"] < 4)
                    {
                        fc.setY2Axis(TechSetting.getTechData().GetYAxis());
                        fc.setY2result(TechSetting.getTechData().GetResult2());
                    }
                    else
                    {//PAC (2差分)
                        fc.setY2Axis("Potential");//电位
                        fc.setY2result(TechSetting.getTechData().GetResult22());
                    }
                }
                else
                {//不使用WE2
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
            // The WE2 flags are set only when RadioButtons is enumerated, so ConstantPotential,
            // DifferencePotential and WE2Sensitivity entries enumerated before it are labelled as
            // if WE2 were off.
            foreach (KeyValuePair<string, float> pair in dictionary)
            {
                if (pair.Key.Equals("TechCode") || pair.Key.Equals("ParaNumber") || pair.Key.Equals("UseDummyResistor")
                    || pair.Key.Equals("IRparameter") || pair.Key.Equals("PotentialFilter")
                    || pair.Key.Equals("WE1ConvFilter") || pair.Key.Equals("WE1SignalFilter")
                    || pair.Key.Equals("WE2ConvFilter") || pair.Key.Equals("WE2SignalFilter")
                    || pair.Key.Equals("SwapWE1WE2"))
                {
                    continue;
                }
                if (pair.Key.Equals("RadioButtons"))
                {
                    int index = (int)pair.Value;
                    // Both 0 and 4 clear the flags, but only 4 writes a mode label; index 1 sets
                    // WE2_CD and WE2_SCAN, so both the constant potential and the WE2 sensitivity
                    // lines appear. Indexes above 4 match no branch and add no label.
                    if (index == 4 || index == 0)//不使用WE2
                    { WE2_CP = false; WE2_CD = false; WE2_SCAN = false; if (index == 4) { sf.setLable_for_we2("WE2 Mode = OCV"); } }
                    else if (index == 1) { WE2_CD = true; WE2_SCAN = true; sf.setLable_for_we2("WE2 Mode = Constant Potential"); }
                    else if (index == 2) { WE2_SCAN = true; sf.setLable_for_we2("WE2 Mode = Scan"); }
                    else if (index == 3) { WE2_CP = true; WE2_SCAN = true; sf.setLable_for_we2("WE2 Mode = Difference Scan"); }
                    continue;
                }
                if (pair.Key.Equals("ConstantPotential"))
                {
                    if (WE2_CD)
                    {//使用WE2且电位输出方式为常电位
                        sf.setLable_for_we2("WE2 Constant Potential = " + pair.Value.ToString());
                    }
                    continue;
                }
                if (pair.Key.Equals("DifferencePotential"))
                {
                    if (WE2_CP)
                    {
                        sf.setLable_for_we2("WE2 Difference Potential = " + pair.Value.ToString());
                    }
                    continue;
                }
                if (pair.Key.Equals("Sensitivity"))
                {
                    // The stored float is truncated to an index, so it must lie within
                    // sensitivity_list.
                    sf.setLable_for_we2(pair.Key + "=" + GlobalParameter.sensitivity_list[(int)pair.Value]);
                    continue;
                }
                if (pair.Key.Equals("WE2Sensitivity"))
                {
                    if (WE2_SCAN)
                        sf.setLable_for_we2("WE2 Sensitivity=" + GlobalParameter.sensitivity_list[(int)pair.Value]);
                    continue;
                }
                sf.setLable_for_we2(pair.Key.ToString() + " = " + pair.Value.ToString());
            }
        }

        public override void PaintProc()
        {
            // A Windows Forms timer raises Tick on the UI thread, so TimerProcess can update
            // mainForm directly; each 100 ms tick lines up with the 0.1 subtracted from Qtime.
            zedgraph_refresh = new System.Windows.Forms.Timer();
            zedgraph_refresh.Tick += new EventHandler(TimerProcess);
            zedgraph_refresh.Interval = 100;
            zedgraph_refresh.Stop();
            zedgraph_refresh.Start();
            // Both events are cleared before the start command and the new thread, so a signal
            // left from an earlier run cannot end this one at once.
            OutTimeEvent.Reset();
            StopEvent.Reset();

            start();
            reading = new Thread(ReadingProc);
            reading.Start();
        }

        private void ReadingProc()
        {
            // num only marks the first pass, so begin_read is set once the first read returns.
            int num = 0;//区分是第一次读取数据 还是已经开始发来有效数据
            while (true)
            {
                Byte[] readBuffer = new Byte[512];
                // ReadFileSync blocks this thread, and a nonzero return ends the loop as a
                // timeout.
                int isfailed = ConfigData.ic.ReadFileSync(ref readBuffer);

                if (num == 0) { begin_read = true; }
                num++;
                if (isfailed != 0)
                {
                    OutTimeEvent.Set();
                    break;
                }
                // Bytes 4 to 7 hold the float count of values; a count of zero ends the run
                // normally.
                float num_of_data = BitConverter.ToSingle(readBuffer, 4);
                if (num_of_data == 0)
                {
                    break;
                }
                // Records are 28 bytes long from offset 8, and the loop stops at count*4+4. A
                // count of 14 gives a limit of 60, so records start at 8 and 36, and the last one
                // reads up to byte 63.
                for (int i = 8; i < (int)num_of_data * 4 + 4; i += 7 * 4)
                {
                    // The value at i+8 is the shared X; the value at i+16 goes to the first curve
                    // and the one at i+24 to the second.
                    float i1 = BitConverter.ToSingle(readBuffer, i + 8);
                    float i2 = BitConverter.ToSingle(readBuffer, i + 16);
                    float i3 = BitConverter.ToSingle(readBuffer, i + 24);
                    sf.addPoint(i1, i2);
                    sf.addPoint2(i1, i3);
                }
            }
            try
            {
                // Reached after both a zero count and a failed read, so a timeout signals both
                // events.
                StopEvent.Set();
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Each WaitOne waits up to 10 ms and consumes the signal on success. After a timeout both
        /// branches can run in one tick: the timer stops, the buttons reset, and then the message
        /// box shows.
        /// </summary>
        private void TimerProcess(Object myObject, EventArgs myEventArgs)
        {
            if (StopEvent.WaitOne(10, true))
            {
                ///触发完成
                zedgraph_refresh.Stop();//停止定时器
                mainForm.ExperBtn(true, false, false);
            }
            if (OutTimeEvent.WaitOne(10, true))
            {
                MessageBox.Show("超时");
                mainForm.ExperBtn(true, false, false);
            }
            // Both branches refresh the graph; Qtime counts down only before the first read
            // returns.
            if (begin_read) { sf.refresh_zedgraph(); }
            else//quiettime阶段
            {
                sf.refresh_zedgraph();
                Qtime -= 0.1f;
            }
        }

        /// <summary>
        /// Stop and Pause use the timer created by PaintProc or Resume, so calling either first
        /// throws NullReferenceException; neither waits for nor ends the reading thread.
        /// </summary>
        public override void Stop()
        {
            ConfigData.ic.OpenFile();
            List<float> cmd = new List<float>();
            cmd.Add(7001);
            ConfigData.ic.WriteFile(cmd);
            zedgraph_refresh.Stop();
        }

        public override void Pause()
        {
            ConfigData.ic.OpenFile();
            List<float> cmd = new List<float>();
            cmd.Add(7002);
            ConfigData.ic.WriteFile(cmd);
            zedgraph_refresh.Stop();
        }

        /// <summary>
        /// Replaces the timer with a new 50 ms one and clears both events before the resume
        /// command; a reading thread is started only if the previous one has finished, so Resume
        /// never starts a second reader beside a live one.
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
                reading = new Thread(ReadingProc);
                reading.Start();
            }
        }

        private void resumecmd()
        {
            ConfigData.ic.OpenFile();
            List<float> cmd = new List<float>();
            cmd.Add(7003);
            ConfigData.ic.WriteFile(cmd);
        }
        /// <summary>
        /// Like Stop, Pause and resumecmd, reopens ConfigData.ic and writes a single float value.
        /// </summary>
        private void start()
        {
            ConfigData.ic.OpenFile();
            List<float> cmd = new List<float>();
            cmd.Add(7000);
            ConfigData.ic.WriteFile(cmd);
        }
    }
}
