/*
 * Drives two techniques over the same instrument link. SHACVProc steps a potential from the
 * initial to the final value. For each step it writes a full parameter block, collects current and
 * potential samples until the end marker, and plots three results from a complex impedance
 * computation; it can also pick a sensitivity index by probing the current range. SSFProc writes
 * one start command, waits out the quiet time on its reader thread, plots two curves from 12-byte
 * records, and sends pause, resume and stop commands. In both classes a reader thread signals
 * StopEvent or OutTimeEvent, and a WinForms timer polls these on the UI thread to end the run and
 * redraw.
 */
using System;
using System.Linq;
using System.Threading;
using System.Collections.Generic;
using System.Windows.Forms;
using JALVAREX;

namespace SECMGUI
{
	/// <summary>
	/// For ShortACV
	/// </summary>
	class SHACVProc:OperateObject
	{
        SECMMainForm mainForm;
        SecmForm sf;
        FormConfig fc;
        System.Windows.Forms.Timer zedgraph_refresh;
        AutoResetEvent StopEvent = new AutoResetEvent(false);
        AutoResetEvent OutTimeEvent = new AutoResetEvent(false);
        List<float> potential = new List<float>();
        List<float> indataX = new List<float>();
        List<float> indataY = new List<float>();
        Thread reading;
        SHACVDefault instance;
        float max_sensitivity = 1;
        // The full-scale current of each sensitivity index; entry 0 is not used.
        double[] senList = { 0, 0.1, 0.01, 0.001, 0.0001, 0.00001, 0.000001, 0.0000001, 0.00000001, 0.000000001, 0.0000000001, 0.00000000001, 0.000000000001, 0.0000000000001 };
        float V = 1.0f;
        Dictionary<float, float> frequence_sensitivity = new Dictionary<float, float>();
        Dictionary<string, float> dict;

         /// <summary>
         /// Shared by the UI thread and the reader thread. Stop and a failed read in read_for_IMP
         /// set it, ReadingProc checks it before each potential step, and PaintProc and the
         /// end-of-run tick clear it.
         /// </summary>
         bool Stopped;

        public override void SetForm(SECMMainForm amain, IForm asf)
        {
            dict = ExperimentParameter.getDictionary();
            // Raises the stored sensitivity index by one before the labels and ReadingProc use it.
            // A missing Sensitivity key throws KeyNotFoundException.
            dict["Sensitivity"] += 1;
            sf = (SecmForm)asf;
            mainForm = amain;

            FormConfig fc = new FormConfig();
            fc.setTitle(TechSetting.getTechData().GetTech());
            fc.setXAxis(TechSetting.getTechData().GetXAxis());
            fc.setYAxis(TechSetting.getTechData().GetYAxis());
            fc.setY2Axis(TechSetting.getTechData().GetY2Axis());
            fc.setIsX2(false);
            fc.setYresult(TechSetting.getTechData().GetResult1());
            fc.setY2result(TechSetting.getTechData().GetResult2());
            fc.setIsY2(false);
            instance = TechniqueData.getSHACVDefault();
            sf.CreateGraph(fc);
            sf.setTech();
            sf.setLable(" ");
            
            foreach (KeyValuePair<string, float> pair in dict)
            {
                if (!pair.Key.Equals("TechCode") && !pair.Key.Equals("ParaNumber"))
                {
                    if (pair.Key.Equals("Sensitivity"))
                    {
                        // The label shows the sensitivity_list entry at the raised index rather
                        // than the raw number.
                        sf.setLable(pair.Key.ToString() + "=" + GlobalParameter.sensitivity_list[(int)pair.Value]);
                    }
                    else
                    {
                        sf.setLable(pair.Key.ToString() + " = " + pair.Value.ToString());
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
            // Clearing both events and Stopped keeps a signal left over from an earlier run from
            // ending this run at once.
            StopEvent.Reset();
            OutTimeEvent.Reset();
            Stopped = false;
            TechniqueData.setStopped(false);
            sf.setRun(true);
            // No start command is written here; IMP sends a separate parameter block for each
            // potential step.
            reading = new Thread(this.ReadingProc);
            reading.Start();
        }

        void ReadingProc()
        {
            double frequency = float.Parse(instance.getFrequency());
            float sensitivity = (float)dict["Sensitivity"];
            float start = float.Parse(instance.getInitprotential());
            float stop = float.Parse(instance.getFinalprotential());
            float increase = float.Parse(instance.getIncrprotential());
            // Measures step+1 points, both ends included. Start 0, stop 1 and increase 0.25 give
            // step 4 and the potentials 0, 0.25, 0.5, 0.75 and 1. A stop below start with a
            // positive increase gives a negative step and no points.
            int step = (int)((stop - start) / increase);
            for (int i = 0; i <= step; i++)
            {
                // Stop takes effect only between steps, so a step in progress finishes its read
                // first.
                if (Stopped)
                {
                    break;
                }
                IMP(start + increase * i, sensitivity);
            }

            // Signalled after the last step or when Stopped ends the loop early, including when a
            // failed read set Stopped.
            StopEvent.Set();
        }

        private void IMP(float apotential, float sensitivity)
        {
            // Each step waits 100 ms, writes its parameters, and then blocks in read_for_IMP until
            // the end marker arrives or a read fails.
            System.Threading.Thread.Sleep(100);
            List<double> current = new List<double>();
            List<double> potential = new List<double>();
            SendSen(apotential, sensitivity);
            read_for_IMP(out current, out potential);
            // An empty result, as after a failed read, plots nothing for this potential.
            if (current.Count == 0)
            {
                return;
            }
            shacv_Complex_impedance cmx = new shacv_Complex_impedance();
            double impedance =0;
            double impedance_for_imp = 0;
            double acv_response = 0;
            double phase = 0;
            // The frequency given to the computation comes from the dictionary entry Frequency,
            // while SendSen writes the value from instance.getFrequency.
            dict=ExperimentParameter.getDictionary();
            float frequency = (float)dict["Frequency"];
            cmx.complex_impedance(current, current.Count, potential, frequency, ref impedance, ref impedance_for_imp, ref acv_response, ref phase);
            // The three curves share the same potential on x: impedance on the first, acv_response
            // on the second and impedance_for_imp on the third.
            sf.addPoint(apotential, impedance);
            sf.addPoint2(apotential, acv_response);
            sf.addPoint_for_IMP(apotential, impedance_for_imp);
            Console.WriteLine("freq + amplitude + phase:" + frequency + " " + impedance + " " + phase);

        }

        /// <summary>
        /// Builds one parameter block whose order is the layout written to the instrument: 5000,
        /// the global settings, five list-box indices, fixed values, then potential, amplitude,
        /// frequency, sample time, sensitivity index, 400 and the sample count. The first argument
        /// always lands in the potential slot, so ChooseSensitivityOnCurrent puts freq_to_sent
        /// there.
        /// </summary>
        private void  SendSen(float potential,float sensitivity)
        {
            List<float> data = new List<float>();
            data.Add(5000);
            data.Add(GlobalParameter.ParaNumber);
            data.Add(GlobalParameter.UseDummyResistor);
            data.Add(GlobalParameter.IRparameter);
            data.Add((float)instance.getListBox1SelectedIndex());
            data.Add((float)instance.getListBox2SelectedIndex());
            data.Add((float)instance.getListBox3SelectedIndex());
            data.Add((float)instance.getListBox4SelectedIndex());
            data.Add((float)instance.getListBox5SelectedIndex());
            data.Add(0);
            data.Add(0);
            data.Add(0);
            data.Add(3);
            data.Add(0); 
            data.Add(potential);   
            float amplitude = float.Parse(instance.getAmplitude());
            data.Add(amplitude);
            float frequency = float.Parse(instance.getFrequency());
            data.Add(frequency);
            
            float sampletime = float.Parse(instance.getSampleperiod());
            float sampling_points = 0;
            // Below 1000 Hz the sample period is halved and the point count is derived from it;
            // for example, a period of 0.2 at 100 Hz sends 0.1 and 10 points. At 1000 Hz and above
            // the period is sent unchanged with a count of 0.
            if (frequency < 1000)
            {
                sampletime /= 2;
                sampling_points = sampletime * frequency;
            }
            data.Add(sampletime);
            data.Add(sensitivity);
            data.Add(400);
            data.Add(sampling_points);
            data.Add(2);
            data.Add(0.001f);
            data.Add(0);
            ConfigData.ic.WriteFile(data);

        }
        /// <summary>
        /// Keeps only the first float of each 8-byte record until the end marker. A failed read
        /// signals OutTimeEvent and returns the samples gathered so far without setting Stopped.
        /// </summary>
        List<float> read_for_sensitivity()
        {
            int state = 0;
            byte[] result = new byte[512];
            List<float> indataY = new List<float>();
            while (true)
            {
                state = ConfigData.ic.ReadFileSync(ref result);
                if (state != 0)
                {
                    OutTimeEvent.Set();
                    return indataY;
                }
                float Stopstate = System.BitConverter.ToSingle(result, 4);

                if (Stopstate == 0)
                    break;
                // A count of 4 gives a limit of 20, so records start at 8 and 16.
                for (int i = 8; i < (int)Stopstate * 4 + 4; i += 8)
                {
                    float y = System.BitConverter.ToSingle(result, i);
                    float y2 = System.BitConverter.ToSingle(result, i + 4);
                    indataY.Add(y);
                }
            }
            
            return indataY;
        }

        /// <summary>
        /// Walks the packets the same way as read_for_sensitivity but keeps both floats, current
        /// first and potential second. A failed read also sets Stopped, so ReadingProc ends after
        /// this step.
        /// </summary>
        void read_for_IMP(out List<double> current, out List<double> potential)
        {
            int state = 0;
            byte[] result = new byte[512];
            current = new List<double>();
            potential = new List<double>();
            while (true)
            {
                state = ConfigData.ic.ReadFileSync(ref result);
                if (state != 0)
                {
                    Stopped = true;
                    OutTimeEvent.Set();
                    return;
                }
                float Stopstate = System.BitConverter.ToSingle(result, 4);

                if (Stopstate == 0)
                    break;
                for (int i = 8; i < (int)Stopstate * 4 + 4; i += 8)
                {
                    float y = System.BitConverter.ToSingle(result, i);
                    float y2 = System.BitConverter.ToSingle(result, i + 4);
                    current.Add(y);
                    potential.Add(y2);
                }
            }
            
            return ;
        }
        /// <summary>
        /// True when every sample lies strictly within eight times the full scale of index i; index
        /// 3 (0.001) allows values between -0.008 and 0.008. Max and Min throw on an empty list, so
        /// callers check Count first.
        /// </summary>
        bool condition1_for_choosing_sensitivity(List<float> current,int i)
        {
            return current.Max() < senList[i] * 8 && current.Min() > -senList[i] * 8;
        }
        /// <summary>
        /// True when the peak-to-peak swing exceeds the full scale of index i times fact. For
        /// example, index 2 (0.01) with a fact of 5 needs a swing above 0.05.
        /// </summary>
        bool condition2_for_choosing_sensitivity(List<float> current, int i,float fact)
        {
            return current.Max() - current.Min() > senList[i] * fact;

        }
        /// <summary>
        /// Returns 1 when index 1 already fits and has a large enough swing, and -1 when index 1
        /// overflows. Otherwise it tries indices 2 to 13 and returns one less than the index where
        /// the search stopped. A read that returns no samples gives -1.
        /// </summary>
        public float ChooseSensitivityOnCurrent(float freq_to_sent,float fact)
        {
            // i keeps its value after the loop and sets the result.
            int i = 2;
            SendSen(freq_to_sent, 1);
            List<float> current = read_for_sensitivity();
            if (current.Count == 0)
            {
                return -1;
            }
            bool cond1=condition1_for_choosing_sensitivity(current,1);
            bool cond2 = condition2_for_choosing_sensitivity(current, 1, fact);
            
            // If index 1 fits but the swing is too small, the method falls through to the search;
            // only an overflow at index 1 returns -1 here.
            if(cond1==true)
            {
                if (cond2 == true)
                {
                   
                    return 1;
                }
            }
            else
            {
                return -1;
            }
            for (i = 2; i < 14; i++)
            {
                Console.WriteLine("---------");
                Console.WriteLine("freq:" + freq_to_sent + " s:" + i);
                SendSen(freq_to_sent, i);
                current = read_for_sensitivity();
                if (current.Count == 0)
                {
                    return -1;
                }
                cond1 = condition1_for_choosing_sensitivity(current, i);
                cond2 = condition2_for_choosing_sensitivity(current, i, fact);
                Console.WriteLine("max:"+current.Max());
                Console.WriteLine("min:" +  current.Min());
                Console.WriteLine("max-min:" + (current.Max()-current.Min()));
                Console.WriteLine("sen*fact:"+senList[i]*fact);
                Console.WriteLine("sen:" + senList[i]);
                Console.WriteLine("fact:"+fact);
                Console.WriteLine("s*8.0"+senList[i]*8.0);
                Console.WriteLine("cond 1:" + cond1);
                Console.WriteLine("cond 2:" + cond2);


                // The search stops on a fit with enough swing or on an overflow, and a fit with
                // too small a swing moves on to the next, smaller full scale. If index 2 fits with
                // a small swing and index 3 fits with enough swing, the loop breaks at 3 and
                // returns 2. If indices 2 and 3 fit with small swings and index 4 overflows, it
                // returns 3.
                if (cond1 == true && cond2==true)
                {
                    break;
                }
                if (cond1 == true)
                {
                    continue;
                }
                break;
            }
            // If every index up to 13 fits with a small swing, the loop ends with i at 14 and the
            // result is 13.
            return i-1;
        }

        void TimerProcess(object myObject, EventArgs myEventArgs)
        {
            // Polls without blocking. On the end signal it re-enables the buttons, marks the form
            // as stopped, stops the timer and clears Stopped for the next run.
            if (StopEvent.WaitOne(0, true))
            {
                mainForm.ExperBtn(true, false, false);
                mainForm.setStop();
                sf.setRun(false);
                zedgraph_refresh.Stop();
                Stopped = false;

            }
            // On a failed read it stops the timer, shows a message box and re-enables the buttons.
            if (OutTimeEvent.WaitOne(0, true))
            {
                zedgraph_refresh.Stop();
                MessageBox.Show("连接错误");
                mainForm.ExperBtn(true, false, false);

            }
            // Redraws on every tick, including the tick that stops the timer.
            sf.refresh_zedgraph();
        }


        public override void Stop()
        {   
            // Only sets the flag and sends nothing to the instrument; the reader thread ends after
            // its current step.
            Stopped = true;
        }
        public override void Pause()
        {
        }
        public override void Resume()
        {
        }
        void resumecmd()
        {
            
        }
    }
	class SSFProc:OperateObject
	{
        SECMMainForm mainForm;
        SecmForm sf;
        FormConfig fc;
        System.Windows.Forms.Timer zedgraph_refresh;
        AutoResetEvent StopEvent = new AutoResetEvent(false);
        AutoResetEvent OutTimeEvent = new AutoResetEvent(false);
        /// <summary>
        /// Quiet time in seconds from the Quiet Time(s) entry. If that entry is missing, it stays 0
        /// and the reader starts at once.
        /// </summary>
        float Qtime;
        Thread reading;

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
            
            Dictionary<string, float> dict = ExperimentParameter.getDictionary();
            if (dict.ContainsKey("RadioButtons"))
            {
                // A RadioButtons value above 0 adds a second Y axis with an i-v result. Values 1
                // to 3 use the Y axis title and 4 and above use the Y2 axis title.
                if (dict["RadioButtons"] > 0)
                {
                    fc.setIsY2(true);
                    if (dict["RadioButtons"] < 4)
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
            if (dict.ContainsKey("Quiet Time(s)"))
            {
                Qtime = dict["Quiet Time(s)"];
            }
            foreach (KeyValuePair<string, float> pair in dict)
            {
                if (!pair.Key.Equals("TechCode") && !pair.Key.Equals("ParaNumber"))
                {
                    // Both sensitivity keys are labelled with their sensitivity_list entry. Unlike
                    // in SHACVProc, the index is not raised first.
                    if (pair.Key.Equals("Sensitivity"))
                    {
                        sf.setLable(pair.Key.ToString() + "=" + GlobalParameter.sensitivity_list[(int)pair.Value]);
                    }
                    else if (pair.Key.Equals("WE2Sensitivity"))
                    {
                        sf.setLable(pair.Key.ToString() + "=" + GlobalParameter.sensitivity_list[(int)pair.Value]);
                    }
                    else
                    {
                        sf.setLable(pair.Key.ToString() + " = " + pair.Value.ToString());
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
            StopEvent.Reset();
            OutTimeEvent.Reset();
            start();
            // The reader thread waits the whole quiet time after start is sent before it
            // reads.
            Console.WriteLine(Qtime);
            TechniqueData.setStopped(false);
            sf.setRun(true);
            // A Qtime of 2.5 gives a 2500 ms sleep; the int cast drops any fractional
            // milliseconds.
            reading = new Thread(() => { System.Threading.Thread.Sleep((int)(Qtime * 1000)); this.ReadingProc(); });
            reading.Start();
        }

        void ReadingProc()
        {
            while (true)
            {
                byte[] result = new byte[512];
                int state = ConfigData.ic.ReadFileSync(ref result);
                if (state != 0)
                {
                    OutTimeEvent.Set();
                    break;
                }
                float Stopstate = System.BitConverter.ToSingle(result, 4);
                if (Stopstate == 0)
                {
                    break;
                }
                // Records of 12 bytes hold x, y and y2. A count of 7 gives a limit of 32, so
                // records start at 8 and 20.
                for (int i = 8; i < (int)Stopstate * 4 + 4; i += 12)
                {
                    float x = System.BitConverter.ToSingle(result, i);
                    float y = System.BitConverter.ToSingle(result, i + 4);
                    float y2 = System.BitConverter.ToSingle(result, i + 8);
                    sf.addPoint(x, y);
                    sf.addPoint2(x, y2);
                }
            }
            StopEvent.Set();
        }

        void TimerProcess(object myObject, EventArgs myEventArgs)
        {
            // WaitOne(10) can hold the UI thread for up to 10 ms per event, so a tick with no
            // signals takes about 20 ms before the redraw.
            if (StopEvent.WaitOne(10, true))
            {
                mainForm.ExperBtn(true, false, false);
                mainForm.setStop();
                sf.setRun(false);
                zedgraph_refresh.Stop();

            }
            // A failed read shows a message box and then ends the run on the form the same way as
            // the end signal.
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
        /// Writes 7001 and stops the redraw timer right away instead of waiting for a tick to see
        /// StopEvent.
        /// </summary>
        public override void Stop()
        {
            ConfigData.ic.OpenFile();
            List<float> data = new List<float>();
            data.Add(7001);
            ConfigData.ic.WriteFile(data);
            zedgraph_refresh.Stop();
        }
        /// <summary>
        /// Writes 7002 and stops the redraw timer, so no redraws happen until Resume.
        /// </summary>
        public override void Pause()
        {
            ConfigData.ic.OpenFile();
            List<float> data = new List<float>();
            data.Add(7002);
            ConfigData.ic.WriteFile(data);
            zedgraph_refresh.Stop();
        }
        /// <summary>
        /// Starts a fresh 50 ms timer and a new reader thread after writing 7003. The old timer is
        /// stopped but keeps its handler, and no quiet-time wait is applied.
        /// </summary>
        public override void Resume()
        {
            zedgraph_refresh.Stop();
            zedgraph_refresh = new System.Windows.Forms.Timer();
            zedgraph_refresh.Tick += new EventHandler(TimerProcess);
            zedgraph_refresh.Interval = 50;
            zedgraph_refresh.Stop();
            zedgraph_refresh.Start();
            // Resetting the events drops any end or failure signal left from before the pause.
            StopEvent.Reset();
            OutTimeEvent.Reset();
            resumecmd();
            reading = new Thread(this.ReadingProc);
            reading.Start();
        }

        void resumecmd()
        {
            ConfigData.ic.OpenFile();
            List<float> data = new List<float>();
            data.Add(7003);
            ConfigData.ic.WriteFile(data);
        }
        /// <summary>
        /// Opens the link and writes 7000 before the reader thread begins its quiet-time sleep.
        /// </summary>
        void start()
        {
              ConfigData.ic.OpenFile();
              List<float> data = new List<float>();
              data.Add(7000);
              ConfigData.ic.WriteFile(data);
        }
	}
}
