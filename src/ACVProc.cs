/*
 * Runs a stepped AC measurement. A reader thread walks the potential from the initial value to the
 * final value. At each step it sends a settings command to the instrument, reads back current and
 * potential samples, computes the impedance parts and plots them against the potential. SetForm
 * must run before PaintProc, because it loads the parameter dictionary and the defaults that the
 * reader thread uses. A WinForms timer polls two events that the reader sets, one at the end of
 * the sweep and one on a read failure, and updates the buttons and graph on the UI thread.
 * ChooseSensitivityOnCurrent reuses the same send and read path to pick a sensitivity index.
 */
namespace SECMGUI
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading;
    using System.Windows.Forms;

    internal class ACVProc : OperateObject
    {
        private SECMMainForm mainForm;
        private SecmForm sf;
        private FormConfig fc;
        private System.Windows.Forms.Timer zedgraph_refresh;
        private Thread reading;
        private ACVDefault instance;
        private Dictionary<string, float> dict;
        /// <summary>
        /// Set by the reader thread when the sweep loop ends. TimerProcess consumes it with
        /// WaitOne, and WaitOne resets an AutoResetEvent, so each end of a sweep is handled once.
        /// </summary>
        private AutoResetEvent StopEvent = new AutoResetEvent(false);
        /// <summary>
        /// Set when a read from the instrument returns a nonzero result, and also handled once per
        /// signal by TimerProcess.
        /// </summary>
        private AutoResetEvent OutTimeEvent = new AutoResetEvent(false);
        private float max_sensitivity = 1f;
        private List<float> potential = new List<float>();
        private List<float> indataX = new List<float>();
        private List<float> indataY = new List<float>();
        // The full-scale current of each sensitivity index; entry 0 is not used.
        private double[] senList = { 0, 0.1, 0.01, 0.001, 0.0001, 0.00001, 0.000001, 0.0000001, 0.00000001, 0.000000001, 0.0000000001, 0.00000000001, 0.000000000001, 0.0000000000001 };
        private float V = 1f;
        private Dictionary<float, float> frequence_sensitivity = new Dictionary<float, float>();
        /// <summary>
        /// Written by Stop, by read_for_IMP on a read failure and by TimerProcess. ReadingProc
        /// checks it before each potential step, so a stop takes effect only after the point in
        /// progress finishes.
        /// </summary>
        private bool Stopped;

        public override void SetForm(SECMMainForm amain, IForm asf)
        {
            this.dict = ExperimentParameter.getDictionary();
            // The stored sensitivity is raised by one before use, so both the label below and the
            // value that ReadingProc sends are one index above the entered value. For example, an
            // entered 3 is labelled from sensitivity_list[4] and sent as 4.
            this.dict["Sensitivity"] = this.dict["Sensitivity"] + 1f;
            this.sf = (SecmForm) asf;
            this.mainForm = amain;
            FormConfig config = new FormConfig();
            config.setTitle(TechSetting.getTechData().GetTech());
            config.setXAxis(TechSetting.getTechData().GetXAxis());
            config.setYAxis(TechSetting.getTechData().GetYAxis());
            config.setY2Axis(TechSetting.getTechData().GetY2Axis());
            config.setIsX2(false);
            config.setYresult(TechSetting.getTechData().GetResult1());
            config.setY2result(TechSetting.getTechData().GetResult2());
            config.setIsY2(false);
            this.instance = TechniqueData.getACVDefault();
            this.sf.CreateGraph(config);
            this.sf.setTech();
            this.sf.setLable(" ");
            // TechCode and ParaNumber are not shown, and Sensitivity is shown as the list entry at
            // its index rather than as the raw number.
            foreach (KeyValuePair<string, float> pair in this.dict)
            {
                if (!pair.Key.Equals("TechCode") && !pair.Key.Equals("ParaNumber"))
                {
                    if (pair.Key.Equals("Sensitivity"))
                    {
                        this.sf.setLable(pair.Key.ToString() + "=" + GlobalParameter.sensitivity_list[(int) pair.Value]);
                    }
                    else
                    {
                        this.sf.setLable(pair.Key.ToString() + " = " + pair.Value.ToString());
                    }
                }
            }
        }

        public override void PaintProc()
        {
            this.zedgraph_refresh = new System.Windows.Forms.Timer();
            this.zedgraph_refresh.Tick += new EventHandler(this.TimerProcess);
            this.zedgraph_refresh.Interval = 100;
            this.zedgraph_refresh.Stop();
            // Calling Stop before Start restarts the interval count. The 100 ms interval sets both
            // the graph refresh rate and the longest delay before TimerProcess sees a finished
            // sweep.
            this.zedgraph_refresh.Start();
            // The events are cleared before the reader thread starts, so a signal left over from
            // an earlier run is not taken as the end of this one.
            this.StopEvent.Reset();
            this.OutTimeEvent.Reset();
            this.Stopped = false;
            TechniqueData.setStopped(false);
            this.sf.setRun(true);
            this.reading = new Thread(new ThreadStart(this.ReadingProc));
            this.reading.Start();
        }

        private void ReadingProc()
        {
            float.Parse(this.instance.getFrequency());
            float sensitivity = this.dict["Sensitivity"];
            float start = float.Parse(this.instance.getInitprotential());
            float stop = float.Parse(this.instance.getFinalprotential());
            float increase = float.Parse(this.instance.getIncrprotential());
            // The step count is truncated and the loop bound is inclusive. Start 0, stop 1 and
            // increase 0.25 give steps 4 and five points: 0, 0.25, 0.5, 0.75 and 1. If stop is
            // below start and the increase is positive, steps is negative and no point is
            // measured.
            int steps = (int) ((stop - start) / increase);
            for (int i = 0; i <= steps; i++)
            {
                if (this.Stopped)
                {
                    break;
                }
                this.IMP(start + (increase * i), sensitivity);
            }
            // Set whether the loop ran to the end or was ended early by Stopped.
            this.StopEvent.Set();
        }

        /// <summary>
        /// Measures one point. It waits 100 ms, sends the settings for this potential and reads the
        /// sample block. If any samples came back, it computes amplitude, real part, imaginary part
        /// and phase and adds three plot points at this potential. An empty read, including a
        /// failed one, adds no point.
        /// </summary>
        private void IMP(float apotential, float sensitivity)
        {
            List<double> current = new List<double>();
            List<double> potential = new List<double>();
            Thread.Sleep(100);
            this.SendSen(apotential, sensitivity);
            this.read_for_IMP(out current, out potential);
            if (current.Count == 0)
            {
                return;
            }
            acv_Complex_impedance impedance = new acv_Complex_impedance();
            double amplitude = 0.0;
            double real_part = 0.0;
            double imaginary_part = 0.0;
            double phase = 0.0;
            // The frequency used in the calculation comes from the parameter dictionary, not from
            // the default settings text that SendSen sends.
            this.dict = ExperimentParameter.getDictionary();
            float frequency = (float)this.dict["Frequency"];
            impedance.complex_impedance(current, current.Count, potential, frequency, ref amplitude, ref real_part, ref imaginary_part, ref phase);
            // Amplitude goes to the main curve, the imaginary part to the second curve and the
            // real part to the series filled by addPoint_for_IMP.
            this.sf.addPoint(apotential, amplitude);
            this.sf.addPoint2(apotential, imaginary_part);
            this.sf.addPoint_for_IMP(apotential, real_part);
            Console.WriteLine("freq + amplitude + phase:" + frequency + " " + amplitude + " " + phase);
        }

        /// <summary>
        /// Builds the float list that WriteFile sends. Each value is identified only by its
        /// position, so the entries must keep this order. Parsing the amplitude, frequency or
        /// sample period throws FormatException if the settings text is not a number.
        /// </summary>
        private void SendSen(float potential, float sensitivity)
        {
            List<float> list = new List<float>();
            list.Add(5000f);
            list.Add(GlobalParameter.ParaNumber);
            list.Add(GlobalParameter.UseDummyResistor);
            list.Add(GlobalParameter.IRparameter);
            list.Add((float) this.instance.getListBox1SelectedIndex());
            list.Add((float) this.instance.getListBox2SelectedIndex());
            list.Add((float) this.instance.getListBox3SelectedIndex());
            list.Add((float) this.instance.getListBox4SelectedIndex());
            list.Add((float) this.instance.getListBox5SelectedIndex());
            list.Add(0f);
            list.Add(0f);
            list.Add(0f);
            list.Add(3f);
            list.Add(0f);
            list.Add(potential);
            float amplitude = float.Parse(this.instance.getAmplitude());
            list.Add(amplitude);
            float frequency = float.Parse(this.instance.getFrequency());
            list.Add(frequency);
            float sampletime = float.Parse(this.instance.getSampleperiod());
            float sampling_points = 0f;
            // Below 1000 the sample period is halved, and the sample count is the halved period
            // times the frequency. For example, a period of 0.2 at frequency 100 gives a period of
            // 0.1 and 10 points. At 1000 or above the period is sent unchanged and the count stays
            // 0.
            if (frequency < 1000.0)
            {
                sampletime /= 2f;
                sampling_points = sampletime * frequency; 
            }
            list.Add(sampletime);
            list.Add(sensitivity);
            list.Add(400f);
            list.Add(sampling_points);
            list.Add(2f);
            list.Add(0.001f);
            list.Add(0f);
            ConfigData.ic.WriteFile(list);
        }

        /// <summary>
        /// Reads blocks until a block reports a zero count or a read fails, and keeps only the
        /// first float of each two-float record. A failure sets OutTimeEvent and returns what was
        /// gathered so far, which can be an empty list.
        /// </summary>
        private List<float> read_for_sensitivity()
        {
            int number = 0;
            byte[] buffer = new byte[0x200];
            List<float> list = new List<float>();
            while (true)
            {
                number = ConfigData.ic.ReadFileSync(ref buffer);
                if (number != 0)
                {
                    this.OutTimeEvent.Set();
                    return list;
                }
                // The float at byte 4 is the number of floats in the block, and the records start
                // at byte 8. The bound count*4+4 stops after count/2 records: count 6 gives a
                // bound of 28 and reads at i = 8, 16 and 24.
                float count = BitConverter.ToSingle(buffer, 4);
                if (count == 0f)
                {
                    return list;
                }
                for (int i = 8; i < (((int) count * 4) + 4); i += 8)
                {
                    float item = BitConverter.ToSingle(buffer, i);
                    BitConverter.ToSingle(buffer, i + 4);
                    list.Add(item);
                }
            }
        }

        /// <summary>
        /// Uses the same block layout as read_for_sensitivity but keeps both floats of each record
        /// as a current and potential pair, so the two lists always have equal length.
        /// </summary>
        private void read_for_IMP(out List<double> current, out List<double> potential)
        {
            int number = 0;
            byte[] buffer = new byte[0x200];
            current = new List<double>();
            potential = new List<double>();
            while (true)
            {
                number = ConfigData.ic.ReadFileSync(ref buffer);
                if (number != 0)
                {
                    // Setting Stopped here ends the sweep after this point, because ReadingProc
                    // checks it before the next step.
                    this.Stopped = true;
                    this.OutTimeEvent.Set();
                    return;
                }
                float count = BitConverter.ToSingle(buffer, 4);
                if (count == 0f)
                {
                    return;
                }
                for (int i = 8; i < (((int) count * 4) + 4); i += 8)
                {
                    float current_value = BitConverter.ToSingle(buffer, i);
                    float potential_value = BitConverter.ToSingle(buffer, i + 4);
                    current.Add((double) current_value);
                    potential.Add((double) potential_value);
                }
            }
        }

        /// <summary>
        /// True when every sample lies strictly inside eight times the full scale of index i, in
        /// both directions. At index 3 that means between -0.008 and 0.008.
        /// </summary>
        private bool condition1_for_choosing_sensitivity(List<float> current,int i)
        {
            // Max and Min throw on an empty list, so the caller checks for one first.
            return ((current.Max() < (this.senList[i] * 8.0))
                && (current.Min() > (this.senList[i] * -8.0)));
        }

        /// <summary>
        /// True when the peak-to-peak current exceeds the full scale of index i times fact. At
        /// index 2 with fact 0.5, the spread must be above 0.005.
        /// </summary>
        private bool condition2_for_choosing_sensitivity(List<float> current,int i,float fact)
        {
            return (((current.Max() - current.Min())) > (this.senList[i] * fact));
        }

        /// <summary>
        /// Tries sensitivity indexes from 1 upward, passing freq_to_sent to SendSen in its
        /// potential position. It returns -1 when no samples come back or index 1 is already out of
        /// range. It returns 1 when index 1 is in range with a large enough spread. Otherwise it
        /// stops at the first index i that is either large enough or out of range and returns i -
        /// 1. If no index up to 13 stops the loop, i ends at 14 and 13 is returned.
        /// </summary>
        public float ChooseSensitivityOnCurrent(float freq_to_sent,float fact)
        {
            int i;
            this.SendSen(freq_to_sent, 1f);
            List<float> current = this.read_for_sensitivity();
            if (current.Count == 0)
            {
                return -1f;
            }
            bool in_range = this.condition1_for_choosing_sensitivity(current, 1);
            bool large_enough = this.condition2_for_choosing_sensitivity(current, 1, fact);
            if (!in_range)
            {
                return -1f;
            }
            if (in_range && large_enough)
            {
                return 1f;
            }
            i = 2;
            while (i < 14)
            {       
                Console.WriteLine("---------");
                Console.WriteLine("freq:" + freq_to_sent + " s:" + i);
                this.SendSen(freq_to_sent, (float) i);
                current = this.read_for_sensitivity();
                if (current.Count == 0)
                {
                    return -1f;
                }
                in_range = this.condition1_for_choosing_sensitivity(current, i);
                large_enough = this.condition2_for_choosing_sensitivity(current, i, fact);
                Console.WriteLine("max:" + current.Max());
                Console.WriteLine("min:" + current.Min());
                Console.WriteLine("max-min:" + (current.Max() - current.Min()));
                Console.WriteLine("sen*fact:" + (this.senList[i] * fact));
                Console.WriteLine("sen:" + this.senList[i]);
                Console.WriteLine("fact:" + fact);
                Console.WriteLine("s*8.0" + (this.senList[i] * 8.0));
                Console.WriteLine("cond 1:" + in_range);
                Console.WriteLine("cond 2:" + large_enough);
                // For example, if index 2 is in range but its spread is too small and index 3 is
                // out of range, the loop stops at i = 3 and returns 2.
                if (((in_range && large_enough) || !(in_range)))
                {
                    return (float) (i - 1);
                }
                i++;
            }
            return (float) (i - 1);
        }

        private void TimerProcess(object myObject, EventArgs myEventArgs)
        {
            // WaitOne(0) only polls, so the UI thread never blocks on the reader. Clearing Stopped
            // here lets a later PaintProc run a full sweep.
            if (this.StopEvent.WaitOne(0, true))
            {
                this.mainForm.ExperBtn(true, false, false);
                this.mainForm.setStop();
                this.sf.setRun(false);
                this.zedgraph_refresh.Stop();
                this.Stopped = false;
            }
            // The timer is stopped before the modal message box, so no further ticks run while it
            // is open. The buttons are re-enabled after it closes.
            if (this.OutTimeEvent.WaitOne(0, true))
            {
                this.zedgraph_refresh.Stop();
                MessageBox.Show("连接错误");
                this.mainForm.ExperBtn(true, false, false);
            }
            this.sf.refresh_zedgraph();
        }

        public override void Stop()
        {
            // Only sets the flag. No command is sent to the instrument, and the sweep ends after
            // the point in progress.
            this.Stopped = true;
        }

        public override void Pause()
        {
        }

        public override void Resume()
        {
        }

        private void resumecmd()
        {
        }  
    }
}
