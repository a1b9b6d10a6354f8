/*
 * Runs an impedance measurement at one frequency, taking a sample at a fixed interval until the
 * run time is used up. SetForm prepares the graph and the parameter labels. PaintProc opens the
 * device channel, starts a 100 ms UI timer and starts a background reading thread. The timer paces
 * sampling by setting TimeEvent every Tick ticks. The reader sets OutTimeEvent on a failed read
 * and StopEvent when it finishes, and the timer turns both into UI state. Each sample writes a
 * parameter frame to the device, reads back current/potential pairs and plots values computed from
 * them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ZedGraph;

namespace SECMGUI
{
    class IMPTProc : OperateObject
    {

        private SECMMainForm mainForm;
        private SecmForm sf;
        private FormConfig fc; 
        
        private float max_sensitivity=1.0f;
        /// <summary>
        /// Number of 100 ms timer ticks between samples. It stays 0 until ReadingProc computes it,
        /// which keeps TimerProcess from releasing any sample before then.
        /// </summary>
        private int Tick;
        /// <summary>
        /// Shared between threads. Stop() or a read timeout sets it to end the sampling loop, and
        /// TimerProcess clears it once StopEvent arrives.
        /// </summary>
        private bool Stopped;
        private int TickNum=1;

        /// <summary>
        /// Set by the reader thread whenever its loop ends; TimerProcess polls it to restore the
        /// buttons and stop the timer.
        /// </summary>
        private AutoResetEvent StopEvent = new AutoResetEvent(false);
        /// <summary>
        /// Set by either read routine when ReadFileSync reports a failure; TimerProcess polls it to
        /// abort the run.
        /// </summary>
        private AutoResetEvent OutTimeEvent = new AutoResetEvent(false);

        /// <summary>
        /// Set by the timer when a sample is due; the reader thread blocks on it.
        /// </summary>
        private AutoResetEvent TimeEvent = new AutoResetEvent(false);
        private System.Windows.Forms.Timer zedgraph_refresh;
        private Thread reading;

        private List<float> frequency = new List<float>();
        private List<float> indataX =new List<float>();
        private List<float> indataY = new List<float>();

        /// <summary>
        /// Current full-scale per sensitivity index, filled by start(). Indices 1 to 13 hold
        /// decades from 0.1 down to 1e-13, and index 0 stays 0.
        /// </summary>
        private double[] senList = new double[14];

        private IMPTDefault instance;
        private Dictionary<string, float> dict=ExperimentParameter.getDictionary();
        /// <summary>
        /// Sensitivity used when automatic ranging returns -1.
        /// </summary>
        private float V = 1.0f;
        private Dictionary<float, float> frequence_sensitivity = new Dictionary<float, float>();
        
        public override void SetForm(SECMMainForm amain, IForm asf)
        {
            instance = TechniqueData.getIMPTDefault();
            dict = ExperimentParameter.getDictionary();

            sf = (SecmForm)asf;
            mainForm = amain;

            // A local FormConfig is built here, so the fc field is not assigned.
            FormConfig fc = new FormConfig();
            fc.setTitle(TechSetting.getTechData().GetTech());
            fc.setXAxis(TechSetting.getTechData().GetXAxis());
            fc.setYAxis(TechSetting.getTechData().GetYAxis());
            fc.setY2Axis(TechSetting.getTechData().GetY2Axis());
            fc.setIsX2(false);
            fc.setYresult( "Amp-Freq");
            fc.setY2result( "Phase-Freq");
            fc.setIsY2(true);
            sf.CreateGraph(fc);
            Console.WriteLine("form");
            sf.setTech();
            Console.WriteLine("form");
            sf.setLable(" ");
            // Each parameter becomes one label, except TechCode and ParaNumber. Sensitivity is
            // stored as an index and is shown as the matching entry of
            // GlobalParameter.sensitivity_list.
            foreach (KeyValuePair<string, float> kvp in dict)
            {
                if (!kvp.Key.Equals("TechCode") && !kvp.Key.Equals("ParaNumber"))
                {
                    if (kvp.Key.Equals("Sensitivity"))
                    {
                        sf.setLable(kvp.Key.ToString()+"="+GlobalParameter.sensitivity_list[(int)kvp.Value]);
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
            // A WinForms timer ticks on the UI thread; it paces sampling and redraws the graph.
            zedgraph_refresh = new System.Windows.Forms.Timer();
            zedgraph_refresh.Tick += new EventHandler(TimerProcess);

            zedgraph_refresh.Interval = 100;
            zedgraph_refresh.Stop();
            zedgraph_refresh.Start();

            // Clearing the events drops signals left from an earlier run, which would otherwise
            // abort or trigger the new run at once.
            StopEvent.Reset();
            OutTimeEvent.Reset();
            TimeEvent.Reset();
            // start() must run before the reader thread starts, because it opens the device
            // channel used by SendSen and the reads and fills senList for ranging.
            start();
            reading = new Thread(ReadingProc);
            reading.Start(); 
        }

        private void ReadingProc()
        {
            instance = TechniqueData.getIMPTDefault();
            dict = ExperimentParameter.getDictionary();

            float freq = (float)dict["Frequency(Hz)"];

            instance.getSensitivity();
            float sensitivity = (float)dict["Sensitivity"];
            // A stored sensitivity below 0.5 selects automatic ranging. What
            // ChooseSensitivityOnCurrent returns is used for every sample in this run; -1 falls
            // back to V.
            if (sensitivity <0.5)
            {
                sensitivity = ChooseSensitivityOnCurrent(freq, 2.0f);
                if (sensitivity < 0)
                {
                    sensitivity = V;
                }
                // Ranging takes several device round trips; resetting the counter makes the first
                // sample wait a full Tick period afterwards.
                TickNum = 1;
            }

            double X_time = 0; 
            string runtime = instance.getRuntime();
            // The run time is truncated to an integer. With runtime 10.7 and interval 0.5, X_time
            // runs 0, 0.5, …, 9.5, which gives 20 samples.
            int runtimeint = (int)(double.Parse(runtime));
            double sampleinterval = double.Parse(instance.getSampleinterval());
            
            // Converts the interval into timer ticks, at least one. An interval of 0.5 gives 5,
            // and 0.04 rounds to 0 and is raised to 1.
            Tick = Math.Max(1, (int)Math.Round(sampleinterval*10));
            Console.WriteLine("Tick= " + Tick);
            while (X_time < runtimeint)
            {
                if (Stopped == true)
                {
                    break;
                }
                // This blocks until TimerProcess sets TimeEvent. A Stop request is therefore seen
                // only when the next sample is due, and that sample is skipped.
                if (TimeEvent.WaitOne() && !Stopped)
                {
                    IMP(freq, sensitivity, X_time);
                    X_time = X_time + sampleinterval;
                }
            }
            // Reached on every exit from the loop, including Stop and timeout, so TimerProcess can
            // restore the UI.
            StopEvent.Set();
          
        }

        /// <summary>
        /// Takes one sample: it sends the frame, reads the whole response and hands both series to
        /// Complex_impedance, which fills the four ref outputs. Magnitude and Re are plotted
        /// against X_time on the two axes, and imped against phase on another series.
        /// </summary>
        private void IMP(float freq,float sensitivity,double X_time)  
        {
            Console.WriteLine("here IMP");
            SendSen(freq,sensitivity);
            List<double> current = new List<double>();
            List<double> potential = new List<double>();
            read_for_IMP(out current, out potential);

            Complex_impedance com = new Complex_impedance();
            double magnitude = 0;
            double imped = 0;
            double phase = 0;
            double Re = 0;
            // After a timeout the lists hold only what arrived before it, possibly nothing, and
            // they are still passed on.
            com.complex_impedance(current, current.Count, potential, freq, ref magnitude, ref imped, ref phase, ref Re);

            sf.addPoint(X_time, magnitude);
            sf.addPoint2(X_time, Re);
            sf.addPoint_for_IMP(imped, phase);
            Console.WriteLine("freq + amplitude + phase:" + freq+" "+magnitude + " " + Re);

        }

        /// <summary>
        /// Builds the positional float frame written to the device: a header starting with 5000,
        /// zero blocks, sync 3, then offset potential, amplitude, frequency, quiet time,
        /// sensitivity, 400, cycles and three timing values, 24 floats in all. Inserting or
        /// removing an entry shifts every later field.
        /// </summary>
        private void SendSen(float frequency,float sensitivity)
        {
            List<float> lst = new List<float>();
            //Head
            lst.Add(5000f);
            lst.Add((float)(GlobalParameter.ParaNumber));
            lst.Add(GlobalParameter.UseDummyResistor);
            lst.Add(GlobalParameter.IRparameter);
            //ISV
            lst.Add(0);
            lst.Add(0);
            lst.Add(0);

            //dc_block
            lst.Add(0);
            lst.Add(0);
            lst.Add(0);

            //ir_block_C
            lst.Add(0);

            //dc_block_C
            lst.Add(0);

            //sync
            lst.Add(3f);

            lst.Add(0);
            float offsetpotential = float.Parse(instance.getOffsetpotential());
            lst.Add(offsetpotential);
            float amplitude = float.Parse(instance.getAmplitude());
            lst.Add(amplitude);

            float conf = frequency;
            lst.Add(conf);

            float quiettime = float.Parse(instance.getQuiettime());
            lst.Add(quiettime);

            float curSensitivity = sensitivity;

            lst.Add(curSensitivity);



            lst.Add(400);

            lst.Add(float.Parse(instance.getCycles()));//N cycles

            lst.Add((float)(2));//Init_delay
            lst.Add((float)(0.001));//Delay
            lst.Add((float)(0));//Echo

            ConfigData.ic.WriteFile(lst);
        }

        /// <summary>
        /// Reads 512-byte blocks until one reports length zero, keeping only the first value of
        /// each pair. On a failed read it sets OutTimeEvent and returns what it has collected so
        /// far.
        /// </summary>
        private List<float> read_for_sensitivity()
        {
            int res = 0;
            List<float> current = new List<float>();
            byte[] data = new byte[512];
            while (true)
            {
                res = ConfigData.ic.ReadFileSync(ref data);
                if (res != 0)
                {
                    OutTimeEvent.Set();
                    return current;
                }

                // The float at byte 4 is the index of the last data float, and pairs start at byte
                // 8. With len 5, pairs are read at bytes 8 and 16, covering floats 2 to 5.
                float len = BitConverter.ToSingle(data, 1 * 4);
                if (len == 0) {
                    break;
                }
                for (int i = (int)2 * 4; i < (int)len * 4 + 4; i += 8)
                {
                    float ndataI = BitConverter.ToSingle(data, i);
                    float ndataV = BitConverter.ToSingle(data, i + 4);
                    current.Add(ndataI);
                }
            }
            return current;
        }
        /// <summary>
        /// Uses the same block protocol as read_for_sensitivity, but keeps both values of each
        /// pair, current then potential, widened to double.
        /// </summary>
        private void read_for_IMP(out List<double> current, out List<double> potential)
        {
            int res = 0;
            current = new List<double>();
            potential = new List<double>();
            byte[] data = new byte[512];
            while (true)
            {
                res = ConfigData.ic.ReadFileSync(ref data);
                if (res != 0)
                {
                    OutTimeEvent.Set();
                    return;
                }

                float len = BitConverter.ToSingle(data, 1 * 4);
                if (len == 0) break;
                for (int i = (int)2 * 4; i < (int)len * 4 + 4; i += 8)
                {
                    float ndataI = BitConverter.ToSingle(data, i);
                    float ndataV = BitConverter.ToSingle(data, i + 4);
                    current.Add(ndataI);
                    potential.Add(ndataV);
                }
            }
        }

        /// <summary>
        /// True when every current lies strictly within ±8 times the full-scale of index i, for
        /// example within ±0.8 for index 1. Max and Min throw on an empty list, so callers check
        /// Count first.
        /// </summary>
        private bool condition1_for_choosing_sensitivity(List<float> current, int i)
        {
            return (current.Max() < senList[i] * 8) && (current.Min() > senList[i] * (-8));
        }

        /// <summary>
        /// True when the peak-to-peak current exceeds fact times the full-scale; with fact 2 at
        /// index 1, the swing must exceed 0.2.
        /// </summary>
        private bool condition2_for_choosing_sensitivity(List<float> current, int i, float fact)
        {
            return (current.Max() - current.Min()) > senList[i] * fact;
        }

        /// <summary>
        /// Sends a frame and reads currents at one sensitivity index after another, starting from
        /// 1. It returns the chosen index, or -1 when a read yields nothing or index 1 is already
        /// out of range.
        /// </summary>
        public float ChooseSensitivityOnCurrent(float freq_to_sent, float fact)
        {
            
            for (int k=0; k<frequency.Count;k++)
            {
                Console.WriteLine(frequency[k]);
            }
            Console.WriteLine("==============\nchoosing freq:" + freq_to_sent + " s:1");
            int i = 2;
            SendSen(freq_to_sent, 1);
            // If the read times out before any data arrives, the list is empty and -1 is
            // returned.
            List<float> current = read_for_sensitivity();
            if (current.Count == 0) return -1;
            

            bool cond1 = condition1_for_choosing_sensitivity(current, 1);
            bool cond2 = condition2_for_choosing_sensitivity(current, 1, fact);
            if (!cond1)
            {
                return -1;
            }
            if (cond1)
            {
                if (cond2)
                    return 1;
            }
            // Returns i - 1 as soon as index i is out of range or both conditions hold. Otherwise
            // the loop ends with i at 14 and 13 is returned. Example with fact 2: currents from
            // -0.05 to 0.05 fit index 1, but their 0.1 swing is below 0.2; at index 2 they fit
            // ±0.08 and exceed 0.02, so 1 is returned.
            for (i = 2; i < 14; i++)
            {
                Console.WriteLine("---------");
                Console.WriteLine("freq:" + freq_to_sent + " s:" + i);
                SendSen(freq_to_sent, i);
                current = read_for_sensitivity();
                if (current.Count == 0) return -1;

                cond1 = condition1_for_choosing_sensitivity(current, i);
                cond2 = condition2_for_choosing_sensitivity(current, i, fact);

                Console.WriteLine("max:" + current.Max());
                Console.WriteLine("min:" + current.Min());
                Console.WriteLine("max-min:" + (current.Max() - current.Min()));
                Console.WriteLine("sen*fact:" + (senList[i] * fact));

                Console.WriteLine("sen:" + senList[i]);
                Console.WriteLine("fact:" + fact);
                Console.WriteLine("s*8.0" + (senList[i]*8.0));

                Console.WriteLine("cond 1:" + cond1);
                Console.WriteLine("cond 2:" + cond2);

                if ((cond1 && cond2 != false) || (!cond1))
                {
                    return i - 1;
                }
            }
            return i - 1;
        }

        /// <summary>
        /// Polls OutTimeEvent and StopEvent without blocking on each tick; taking a signal clears
        /// it.
        /// </summary>
        private void TimerProcess(Object myObject, EventArgs myEventArgs)
        {
            if (OutTimeEvent.WaitOne(0, true))
            {
                // Stopping the timer keeps ticks from re-entering while the modal box runs its own
                // message loop. Stopped plus TimeEvent wakes the reader, which leaves its loop and
                // sets StopEvent, handled on a later tick.
                zedgraph_refresh.Stop();
                Stopped = true;
                TimeEvent.Set();
                MessageBox.Show("连接错误");
                mainForm.ExperBtn(true, false, false);
                zedgraph_refresh.Start();
            }
            if (StopEvent.WaitOne(0, true))
            {
                mainForm.ExperBtn(true, false, false);
                mainForm.setStop();
                sf.setRun(false);
                zedgraph_refresh.Stop();
                // Clearing Stopped lets the next run sample again.
                Stopped = false;
            }

            // With Tick 5, TickNum counts from 1 to 5 and TimeEvent is set on every fifth tick,
            // that is every 500 ms.
            if (Tick > 0 && TickNum >= Tick)
            {
                TimeEvent.Set();
                Console.WriteLine("set");
                TickNum = 1;
            }
            else
            {
                TickNum++;
            }
            Console.WriteLine("Tick num=" + TickNum);
            sf.refresh_zedgraph();
        }

        public override void Stop()
        {
            Stopped = true;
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

        private void start()
        {
            senList[1] = 0.1;
            senList[2] = 0.01;
            senList[3] = 0.001;
            senList[4] = 0.0001;
            senList[5] = 1e-05;
            senList[6] = 1e-06;
            senList[7] = 1e-07;
            senList[8] = 1e-08;
            senList[9] = 1e-09;
            senList[10] = 1e-10;
            senList[11] = 1e-11;
            senList[12] = 1e-12;
            senList[13] = 1e-13;
            ConfigData.ic.OpenFile();
        }
    }
}
