/*
 * Runs an experiment that plots two current curves against potential, using the first and second
 * current of each device point. SetForm builds the graph, choosing a second Y axis from
 * RadioButtons. It writes the parameter labels through setLable_for_we2, where WE2 mode flags
 * decide which WE2 entries appear. PaintProc sends the start code, starts a 100 ms refresh timer
 * and starts a reader thread. The reader waits the quiet time, parses packets until a zero count
 * or a timeout, and signals the UI thread through two AutoResetEvents. TimerProcess handles those
 * signals; Stop, Pause and Resume each write one command value.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;

namespace SECMGUI
{
    class LSVProc : OperateObject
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
            // These flags are set when the loop reaches RadioButtons. They only gate entries
            // enumerated after it; an entry reached earlier still sees them as false.
            bool IsWE2Mode = false;
            bool IsWE2DS = false;
            bool customparam = false;

            formconfig.setTitle(TechSetting.getTechData().GetTech());
            formconfig.setXAxis(TechSetting.getTechData().GetXAxis());
            formconfig.setYAxis(TechSetting.getTechData().GetYAxis());
            formconfig.setIsX2(false);
            formconfig.setYresult(TechSetting.getTechData().GetResult1());
            Dictionary<String, float> dic = ExperimentParameter.getDictionary();
            if (dic.ContainsKey("RadioButtons"))
            {
                // Values 1 to 3 take the second axis and result from GetY2Axis and GetResult2, and
                // 4 and above from GetY22Axis and GetResult22. A value of 0 or less keeps a single
                // Y axis.
                if (dic["RadioButtons"] > 0)
                {
                    formconfig.setIsY2(true);
                    if (dic["RadioButtons"] < 4)
                    {
                        formconfig.setY2Axis(TechSetting.getTechData().GetY2Axis());
                        formconfig.setY2result(TechSetting.getTechData().GetResult2());
                    }
                    else 
                    { 
                        formconfig.setY2Axis(TechSetting.getTechData().GetY22Axis());
                        formconfig.setY2result(TechSetting.getTechData().GetResult22());
                    }
                }
                else { formconfig.setIsY2(false); }
            }
            else { formconfig.setIsY2(false); }

            sf.CreateGraph(formconfig);
            sf.setTech();
            sf.setLable(" ");

            if (dic.ContainsKey("Quiet Time(s)"))
            {
                Qtime = dic["Quiet Time(s)"];
            }

            foreach (KeyValuePair<String, float> kvp in dic)
            {
                // Filter and setup keys are kept out of the labels. RadioButtons is not excluded
                // but becomes a mode line below instead of a raw number.
                if (!kvp.Key.Equals("TechCode") && !kvp.Key.Equals("ParaNumber") && !kvp.Key.Equals("UseDummyResistor") 
                    && !kvp.Key.Equals("IRparameter") && !kvp.Key.Equals("PotentialFilter") && !kvp.Key.Equals("WE1ConvFilter") 
                    && !kvp.Key.Equals("WE1SignalFilter") && !kvp.Key.Equals("WE2ConvFilter") && !kvp.Key.Equals("WE2SignalFilter")
                    && !kvp.Key.Equals("SwapWE1WE2")
                    )
                {
                    if (kvp.Key.Equals("RadioButtons"))
                    {
                        // The value is truncated, so 2.7 counts as mode 2. Values outside 0 to 4
                        // set no flag and write no mode line.
                        float dis = (int)kvp.Value;
                        // Mode 0 writes nothing and mode 4 writes the OCV line. Both clear all
                        // three flags, so no WE2 potential or WE2 sensitivity lines follow.
                        if (dis == 4 || dis == 0)
                        {
                            IsWE2Mode = false;
                            IsWE2DS = false;
                            customparam = false;
                            if (dis == 4)
                            {
                                sf.setLable_for_we2("WE2 Mode = OCV");
                            }
                        }

                        else if (dis == 1)
                        {
                            // Only mode 1 sets customparam, so ConstantPotential is labeled only
                            // in this mode.
                            customparam = true;
                            IsWE2Mode = true;
                            sf.setLable_for_we2("WE2 Mode = Constant Potential");
                        }
                        else if (dis == 2)
                        {
                            IsWE2Mode = true;
                            sf.setLable_for_we2("WE2 Mode = Scan");
                        }
                        else if (dis == 3)
                        {
                            // Mode 3 alone sets IsWE2DS, which is needed to label
                            // DifferencePotential. Mode 2 shows WE2Sensitivity but neither
                            // potential.
                            IsWE2DS = true;
                            IsWE2Mode = true;
                            sf.setLable_for_we2("WE2 Mode = Difference Scan");
                        }
                    }
                    else if (kvp.Key.Equals("ConstantPotential"))
                    {
                        if (customparam)
                            sf.setLable_for_we2("WE2 Constant Potential = " + kvp.Value.ToString());
                    }
                    else if (kvp.Key.Equals("DifferencePotential"))
                    {
                        if (IsWE2DS)
                            sf.setLable_for_we2("WE2 Difference Potential = " + kvp.Value.ToString());
                    }
                    else if (kvp.Key.Equals("Sensitivity"))
                    {
                        // WE1 sensitivity is shown in every mode, as the sensitivity_list item at
                        // the truncated value.
                        sf.setLable_for_we2(kvp.Key.ToString() + "=" + GlobalParameter.sensitivity_list[((int)kvp.Value)]);
                    }
                    else if (kvp.Key.Equals("WE2Sensitivity"))
                    {
                        if (IsWE2Mode)
                            sf.setLable_for_we2("WE2 Sensitivity=" + GlobalParameter.sensitivity_list[((int)kvp.Value)]);
                    }
                    else
                    {
                        sf.setLable_for_we2(kvp.Key.ToString() + " = " + kvp.Value.ToString());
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

            // Clearing both events first stops a signal left by an earlier run from ending this
            // one on the first tick.
            StopEvent.Reset();
            OutTimeEvent.Reset();
            start();
            // Seconds to milliseconds: 2 s sleeps 2000 ms on the reader thread after the start
            // code is sent.
            Console.WriteLine(Qtime);
            // The run flags are set at once, before the quiet wait ends.
            TechniqueData.setStopped(false);
            sf.setRun(true);
            reading = new System.Threading.Thread(() => { System.Threading.Thread.Sleep((int)(Qtime * 1000)); ReadingProc(); });
            reading.Start();

        }
        private AutoResetEvent StopEvent = new AutoResetEvent(false);
        private AutoResetEvent OutTimeEvent = new AutoResetEvent(false);

        /// <summary>
        /// A nonzero read result sets OutTimeEvent and leaves the loop, and StopEvent is set
        /// afterwards too, so a timeout raises both events. A zero count at bytes 4 to 7 ends the
        /// loop with StopEvent alone.
        /// </summary>
        private void ReadingProc()
        {
            while (true)
            {
                Byte[] ReadBuffer = new Byte[512];
                int OutTime = ConfigData.ic.ReadFileSync(ref ReadBuffer);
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
                // Each point is three floats read at 12-byte steps from offset 8 while the offset
                // stays below count*4+4. A count of 10 gives bound 44 and points at 8, 20 and 32.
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
            // WaitOne consumes the AutoResetEvent signal, so each end of run is handled once. The
            // two checks can hold the UI thread for up to 20 ms per tick.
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
        /// <summary>
        /// Writes 7001 and stops the refresh. The reader thread ends through its own timeout or
        /// zero count, and with the timer stopped TimerProcess no longer reacts to it.
        /// </summary>
        public override void Stop()
        {
            ConfigData.ic.OpenFile();
            List<float> WriteBuffer = new List<float>();
            WriteBuffer.Add(7001);
            ConfigData.ic.WriteFile(WriteBuffer);
            zedgraph_refresh.Stop();

        }
        /// <summary>
        /// Writes 7002 and stops the refresh. The reader stays in its loop, which Resume relies on
        /// through its IsAlive check.
        /// </summary>
        public override void Pause()
        {
            ConfigData.ic.OpenFile();            
            List<float> WriteBuffer = new List<float>();
            WriteBuffer.Add(7002);
            ConfigData.ic.WriteFile(WriteBuffer);
            zedgraph_refresh.Stop();

        }
        /// <summary>
        /// Builds a new 50 ms timer in place of the stopped one, clears stale events and writes
        /// 7003. It starts a reader, without the quiet wait, only when the earlier thread has
        /// ended.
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
        /// <summary>
        /// OpenFile is called before every command write, here as in Stop, Pause and resumecmd.
        /// </summary>
        private void start()
        {
            ConfigData.ic.OpenFile();

            List<float> WriteBuffer = new List<float>();
            WriteBuffer.Add(7000);
            ConfigData.ic.WriteFile(WriteBuffer);
        }
    }
}
