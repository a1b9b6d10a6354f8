/*
 * Runs an impedance frequency sweep: it builds a frequency list from the stored IMP settings, and
 * a background thread sends one instrument command per frequency, reads back current and potential
 * packets, computes impedance and adds points to three graph series. Before each point the
 * frequency is mapped to a decade bucket, and a sensitivity code for that bucket is taken from the
 * saved "Fre n" parameters or found by probing the instrument with stepwise finer ranges, then
 * cached. A WinForms timer on the UI thread redraws the graph every 100 ms and watches two events
 * set by the reader thread, one for the end of the sweep and one for a read timeout, to reset the
 * buttons. SetForm must run before PaintProc, which uses the dictionary and form that SetForm
 * stores.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Timers;
using System.Windows.Forms;
using System.Threading;

//性能测试展示类

namespace SECMGUI
{
    class IMPProc : OperateObject
    {
        /// <summary>
        /// Sensitivity code used for a frequency whose bucket has no entry in
        /// frequence_sensitivity.
        /// </summary>
        private float max_sensitivity = 1.0f;
        private SECMMainForm mainForm;
        private SecmForm sf;

        private FormConfig fc;
        /// <summary>
        /// Written by the UI thread (Stop, TimerProcess) and by the reader thread on a timeout; the
        /// sweep loop checks it only between frequencies, so a point already in progress still
        /// completes.
        /// </summary>
        private bool Stopped = false;
        /// <summary>
        /// Set by read_for_IMP so that IMP skips the calculation and plotting when the read timed
        /// out.
        /// </summary>
        private bool ReadFailed;

        private System.Windows.Forms.Timer zedgraph_refresh;  //zedgraph's refresh timer

        /// <summary>
        /// Both events carry signals from the reader thread to TimerProcess; as AutoResetEvents,
        /// each signal is consumed by one successful wait.
        /// </summary>
        private AutoResetEvent StopEvent = new AutoResetEvent(false);
        private AutoResetEvent OutTimeEvent = new AutoResetEvent(false);

        List<float> frequency = new List<float>();  //the frequency variety of IMP
        List<float> indataX = new List<float>();//the voltage variety of IMP后台数据的X
        List<float> indataY = new List<float>();//the voltage variety of IMP后台数据的Y

        private System.Threading.Thread reading;
        private IMPDefault instance;

        /// <summary>
        /// Index is the sensitivity code sent to the instrument; entries 1 to 13 are filled in
        /// start, each ten times smaller than the one before, and index 0 is never read.
        /// </summary>
        double[] senList = new double[14];  //频率扫描所可能用到的档位
        private Dictionary<string, float> dict;

        private float V = 1;

        /// <summary>
        /// Maps a decade bucket from ChooseFreq (0.5, 5, 50 ... 500000) to a sensitivity code,
        /// seeded by InitFre_Sen and filled lazily by LookupSensitivity.
        /// </summary>
        private Dictionary<float, float> frequence_sensitivity = new Dictionary<float, float>();

        public override void SetForm(SECMMainForm amain, IForm asf)
        {
            //在参数读进来之后，再画图

            dict = ExperimentParameter.getDictionary();

            sf = (SecmForm)asf;
            this.mainForm = amain;

            //设置zedgraph绘图的基本参数，显示窗体
            FormConfig fc = new FormConfig();
            fc.setTitle(TechSetting.getTechData().GetTech());
            fc.setXAxis(TechSetting.getTechData().GetXAxis());
            fc.setYAxis(TechSetting.getTechData().GetYAxis());
            fc.setY2Axis(TechSetting.getTechData().GetY2Axis());
            fc.setIsX2(false);
            fc.setYresult("Amp-Freq");
            fc.setY2result("Phase-Freq");
            fc.setIsY2(true);
            instance = TechniqueData.getIMPDefault();
            // Any setting other than "Linear" gives the graph a logarithmic frequency axis.
            if (instance.getLineorlog().Equals("Linear"))
            {
                sf.CreateGraphToIMP(fc, false);
            }
            else
            {
                sf.CreateGraphToIMP(fc, true);
            }

            sf.setTech();   //set the Canvas's graph
            sf.setLable(" ");
            // Each parameter before "Fre 0" becomes one label line; three keys get friendlier
            // captions, and "Line or log" stores an index into imp_log_list rather than a number
            // to show.
            foreach (KeyValuePair<string, float> kvp in dict)
            {
                if (!kvp.Key.Equals("TechCode") && !kvp.Key.Equals("ParaNumber"))
                {
                    if (kvp.Key.Equals("Fre 0"))  //参数读完,跳出
                    {
                        break;
                    }
                    if (kvp.Key.Equals("Line or log"))
                    {
                        sf.setLable("Linear or Logarithmic = " + GlobalParameter.imp_log_list[(int)kvp.Value]);
                    }
                    else if (kvp.Key.Equals("Stepsperdecadefrequency"))
                    {
                        sf.setLable("Steps/Decade = " + kvp.Value.ToString());
                    }
                    else if (kvp.Key.Equals("Step"))
                    {
                        sf.setLable("Frequency Step = " + kvp.Value.ToString());
                    }
                    else
                    {
                        sf.setLable(kvp.Key.ToString() + " = " + kvp.Value.ToString());
                    }
                }
            }
        }

        /// <summary>
        /// Seeds the sensitivity table from "Fre 0" to "Fre 5", so all six keys must be in dict; a
        /// value of 0 means the bucket is left for probing. ChooseFreq turns 10^i into the bucket
        /// key, for example i = 2 gives 100, which falls in [100, 1000) and becomes 500, while i =
        /// 5 falls past the loop and becomes 500000.
        /// </summary>
        public void InitFre_Sen()
        {
            for (int i = 0; i < 6; i++)
            {
                string fre = "Fre " + i.ToString();
                if (dict[fre] != 0)
                {
                    frequence_sensitivity.Add(ChooseFreq((float)Math.Pow(10, i)), (float)dict[fre]);
                }
            }
        }


        /// <summary>
        /// 开始绘图
        /// </summary>
        public override void PaintProc()
        {
            // The timer lives on the UI thread, so TimerProcess can touch form controls while the
            // reader thread runs.
            zedgraph_refresh = new System.Windows.Forms.Timer();
            zedgraph_refresh.Tick += new EventHandler(TimerProcess);
            zedgraph_refresh.Interval = 100;
            zedgraph_refresh.Stop();
            zedgraph_refresh.Start();
            StopEvent.Reset();
            OutTimeEvent.Reset();
            Stopped = false;
            // The table is seeded and start() builds the frequency list before the thread starts,
            // because ReadingProc reads both without locking.
            InitFre_Sen();
            start();
            TechniqueData.setStopped(false);
            sf.setRun(true);
            reading = new Thread(ReadingProc);
            reading.Start();   //start reading thread
        }

        private void ReadingProc()
        {
            // An empty frequency list skips the loop and goes straight to StopEvent, so the sweep
            // ends on the next timer tick.
            for (int i = 0; i < frequency.Count; i++)
            {
                if (Stopped)
                {
                    break;
                }
                // A false result means the bucket could not get a sensitivity code, which ends the
                // whole sweep rather than skipping this frequency.
                if (!LookupSensitivity(frequency[i]))  //always 2
                {
                    MessageBox.Show("电流溢出，实验异常中止。");
                    //stop
                    break;
                }

                if (frequence_sensitivity.ContainsKey(ChooseFreq(frequency[i])))
                {
                    IMP(frequency[i], frequence_sensitivity[ChooseFreq(frequency[i])]);
                }
                else
                {
                    IMP(frequency[i], max_sensitivity);
                }
            }
            // Reached after a normal end, a Stop request, an overflow or a read timeout;
            // TimerProcess reacts to it by resetting the UI.
            StopEvent.Set();
        }

        private void IMP(float freq, float sensitivity)
        {
            // Each point sends its own command with the bucket's sensitivity and waits for the
            // full packet stream before the result is computed.
            Thread.Sleep(100);   // wait sensitivity to be in effect
            SendSen(freq, sensitivity);
            List<double> current;
            List<double> potential;
            //读取
            read_for_IMP(out current, out potential);
            if (ReadFailed)
            {
                return;
            }
            //calculate
            Complex_impedance ci = new Complex_impedance();
            double amplitude = 0, phase = 0, capacitance = 0, resistance=0;
            // The sample lists, their count and the frequency feed the calculation, which returns
            // the amplitude, phase, capacitance and resistance through ref parameters.
            ci.complex_impedance(
                current, current.Count, potential, freq,
                ref amplitude, ref phase, ref capacitance, ref resistance);
            //read the Ampfre point to zedgraph
            sf.addPoint(freq, amplitude);
            //read the Phafre point to zedgraph
            sf.addPoint2(freq, resistance);
            //read the Nyqu point to zedgraph
            sf.addPoint_for_IMP(phase, capacitance);

            Console.WriteLine("freq + amplitude + phase:" + freq + " " + amplitude + " " + resistance);
        }

        /// <summary>
        /// Maps a frequency to one representative value per decade: [0, 1) gives 0.5, [10^i,
        /// 10^(i+1)) for i from 0 to 4 gives 0.5 x 10^(i+1), and anything at or above 100000, or
        /// negative, gives 500000. For example 250 Hz falls in [100, 1000) and gives 500.
        /// </summary>
        private float ChooseFreq(float freq)
        {
            float result = 0.5f;
            if (freq < 1 && freq >= 0)
            {
                result = 0.5f;
                return result;
            }
            for (int i = 0; i < 5; i++)
            {
                if (freq >= Math.Pow(10, i) && freq < Math.Pow(10, i + 1))
                {
                    result = (float)(0.5 * Math.Pow(10, i + 1));
                    return result;
                }
            }
            return (float)(0.5 * Math.Pow(10, 6));
        }

        /// <summary>
        /// Returns true when the frequency's bucket already has a code or one is found and cached
        /// now, so probing happens at most once per successful bucket.
        /// </summary>
        private bool LookupSensitivity(float freq)
        {
            //test choosen sensitivity
            float freq_to_sent = ChooseFreq(freq);
            if (frequence_sensitivity.ContainsKey(freq_to_sent))
            {
                return true;
            }
            
          
            float choosenSen = ChooseSensitivityOnCurrent(freq_to_sent, 2);
            System.Console.WriteLine("sensitivity choosen:" + choosenSen);
            // ChooseSensitivityOnCurrent returns -1 when even code 1 overflows and -2 when a read
            // produced no samples; any other value is a usable code.
            if (choosenSen != -1 && choosenSen != -2)
            {
                frequence_sensitivity.Add(freq_to_sent, choosenSen);   
                return true;
            }
            else if (choosenSen == -1)
            {
                return false;
            }
            MessageBox.Show("-2 Error");
            return false;
            
        }

        /// <summary>
        /// Builds one command of 24 floats whose meaning depends only on position, so inserting or
        /// reordering entries shifts every later field the instrument reads. The offset and
        /// amplitude strings must parse as floats under the current culture, or float.Parse throws.
        /// </summary>
        private void SendSen(float frequency, float sensitivity)
        {
            List<float> cmd = new List<float>();
            cmd.Add(5000); //IMP, IR-drop, analog
            cmd.Add(GlobalParameter.ParaNumber);
            cmd.Add(GlobalParameter.UseDummyResistor);
            cmd.Add(GlobalParameter.IRparameter);
            cmd.Add(0);  //input range, obsolete
            cmd.Add(0);  //input average for AC voltammetry
            cmd.Add(0); //Sampling of analog inputs (continuous = 1/Event = 0),obsolete
            cmd.Add(0); //Controls the level 1 of analog outputs 
            cmd.Add(0); //Controls the level 2 of analog outputs
            cmd.Add(0); //AC ammeter option
            cmd.Add(0); //High speed AC mode option
            cmd.Add(0); //ImpExpMode option
            cmd.Add(3); //event queue setting, obsolete
            cmd.Add(0); //ZSync setting
            float offsetpotential = float.Parse(instance.getOffsetpotential());//Offsetpotential
            cmd.Add(offsetpotential); //Offsetpotential
            float amplitude = float.Parse(instance.getAmplitude());//Amplitude
            cmd.Add(amplitude); //Amplitude
            cmd.Add(frequency); //Frequency
            cmd.Add(0); //SensorGain
            cmd.Add(sensitivity); //Sensitivity
            cmd.Add(400);//MaxIAC, max AC current, obsolete
            cmd.Add(10);  //SampleSpacing
            cmd.Add(2);   //Cycles
            cmd.Add(0.001f);   //PreCycleTime
            cmd.Add(0);  //Impedance Model, obsolete
            ConfigData.ic.WriteFile(cmd);
        }

        /// <summary>
        /// Collects only the current samples, dropping the potential, and returns on the first
        /// packet whose count is zero. On a timeout it sets OutTimeEvent and returns whatever
        /// samples were gathered before it.
        /// </summary>
        private List<float> read_for_sensitivity()
        {
            int outTimeControl = 0;
            byte[] byte213 = new byte[512];
            List<float> current = new List<float>();
            while (true)
            {
                outTimeControl = ConfigData.ic.ReadFileSync(ref byte213);
                if (outTimeControl != 0)
                {
                    OutTimeEvent.Set();
                    return current;
                }
                //把每次读到的值塞入容器current, i 为每个大数据包的长度
                float i = BitConverter.ToSingle(byte213, 4);
                if (i == 0)  break;  //unormal case  
                for (int j = 8; j < (int)i * 4 + 4; j = j + 8)
                {
                    //根据有线电INPEXIMP的输出格式来分别写入容器current和potential
                    float c = BitConverter.ToSingle(byte213, j);   //current
                    float vol = BitConverter.ToSingle(byte213, j + 4); //potential not use                    
                    current.Add(c);
                }
            }
            return current;
        }

        /// <summary>
        /// Same packet layout as read_for_sensitivity, keeping both current and potential as
        /// doubles. A timeout also sets Stopped so the sweep ends after this frequency, and
        /// ReadFailed so IMP plots nothing.
        /// </summary>
        private void read_for_IMP(out List<double> current, out List<double> potential)
        {
            int outTimeControl = 0;
            byte[] byte213 = new byte[512];
            current = new List<double>();
            potential = new List<double>();
            ReadFailed = false;
            while (true)
            {
                outTimeControl = ConfigData.ic.ReadFileSync(ref byte213);
                if (outTimeControl != 0)
                {
                    OutTimeEvent.Set();
                    Stopped = true;
                    ReadFailed = true;
                    return ;
                }
                //把每次读到的值塞入容器current, i 为每个大数据包的长度
                float i = BitConverter.ToSingle(byte213, 4);
                if (i == 0)  
                {
                    break;  //unormal case  
                }
                    for (int j = 8; j < (int)i * 4 + 4; j = j + 8)
                    {
                        //根据有线电INPEXIMP的输出格式来分别写入容器current和potential
                        float c = BitConverter.ToSingle(byte213, j);   //current
                        float vol = BitConverter.ToSingle(byte213, j + 4); //potential
                        current.Add((double)c);
                        potential.Add((double)vol);
                    }
            }
        }

        /// <summary>
        /// True when every sample stays within plus or minus 8 times the range value of code i,
        /// meaning the signal did not overflow that range. Max and Min throw on an empty list, so
        /// callers check Count first.
        /// </summary>
        private bool condition1_for_choosing_sensitivity(List<float> current, int i)
        {
            return (current.Max() < senList[i] * 8 && current.Min() > (-1)*senList[i] * 8);
        }

        /// <summary>
        /// True when the peak-to-peak swing is larger than fact times the range value, meaning the
        /// signal already fills a good part of range i.
        /// </summary>
        private bool condition2_for_choosing_sensitivity(List<float> current, int i, float fact)
        {
            return ((current.Max() - current.Min()) > (senList[i] * fact));
        }
        

        //返回值： -1 未找到
        public float ChooseSensitivityOnCurrent(float freq_to_sent, float fact)
        {
            for (int i = 0; i < frequency.Count; i++)
            {
                System.Console.WriteLine(frequency[i]);
            }
            System.Console.WriteLine("==============\nchoosing freq:" + freq_to_sent + " s:" + 1);
            int s = 2;
            SendSen(freq_to_sent, 1);
            List<float> current;
            // On a timeout this list is empty, and -2 is returned before Max/Min are reached.
            current = read_for_sensitivity();
            if (current.Count == 0)
            {
                return -2;
            }
            //check the conditions of the reaction method
            bool C1 = condition1_for_choosing_sensitivity(current, 1);
            bool C2 = condition2_for_choosing_sensitivity(current, 1, fact);
            
            // Code 1 is the coarsest range, so an overflow here has no coarser code to fall back
            // on.
            if(!C1)
            {
                return -1;
            }

            if (C1)
            {
                if (C2)
                {
                    return 1;
                }
            }

            s = 2;
            for (; s < 14; s++)
            {
                System.Console.WriteLine("---------");
                System.Console.WriteLine("freq:" + freq_to_sent + " s:" + s);
                SendSen(freq_to_sent, s);
                current = read_for_sensitivity();
                if (current.Count == 0)
                {
                    return -2;
                }

                //check the conditions of the reaction method
                C1 = condition1_for_choosing_sensitivity(current, s);
                C2 = condition2_for_choosing_sensitivity(current, s, fact);
                Console.WriteLine("max:" + current.Max());
                Console.WriteLine("min:" + current.Min());
                Console.WriteLine("max-min:" + (current.Max() - current.Min()));

                Console.WriteLine("sen*fact:" + senList[s] * fact);
                Console.WriteLine("sen:" + senList[s]);
                Console.WriteLine("fact:" + fact);
                Console.WriteLine("s*8.0" + senList[s] * 8.0);
                Console.WriteLine("cond 1:" + C1);
                Console.WriteLine("cond 2:" + C2);
                // Either case picks the previous code, s - 1. A swing above fact x senList[s]
                // already exceeds range s, so s - 1 is the finest range that holds the signal, or
                // the last one that did not overflow.
                if ((C1 && C2) || !C1)
                {             
                    return s - 1;
                }
                else if (C1)
                {
                    continue;
                }
            }
            return s - 1;
        }

        /// <summary>
        /// Waits at most 10 ms on each event, so a tick never blocks the UI for long. A timeout
        /// during a sweep read sets Stopped, and the reading loop then also sets StopEvent, so both
        /// branches can run for the same failure.
        /// </summary>
        private void TimerProcess(Object myObject, EventArgs myEventArgs)
        {
            if (StopEvent.WaitOne(10, true))  // normal test end
            {
                mainForm.ExperBtn(true, false, false);
                mainForm.setStop();
                sf.setRun(false);
                zedgraph_refresh.Stop();
                // Clears the flag after the end of a sweep so a later PaintProc starts with it
                // false.
                Stopped = false;
            }
            if (OutTimeEvent.WaitOne(10, true))
            {
                MessageBox.Show("连接错误");
                mainForm.ExperBtn(true, false, false);
                mainForm.setStop();
                sf.setRun(false);
                zedgraph_refresh.Stop();
            }
            // Runs on every tick, including the last one after the timer has been stopped, so the
            // final points are drawn.
            sf.refresh_zedgraph();
        }

        public override void Stop()
        {
            // Only requests the stop; the reader thread ends after finishing its current frequency
            // and then signals StopEvent.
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

        /// <summary>
        /// some init work for starting an experiment
        /// </summary>
        private void start()
        {
            // senList is filled and the port opened here, before the reading thread starts,
            // because sensitivity probing and every SendSen rely on both.
            System.Console.WriteLine("start");

            //range from +/-2mv to +-10v
            senList[1] = 0.1; //!< Do not change the order
            senList[2] = 0.01; //!< Do not change the order
            senList[3] = 0.001; //!< Do not change the order
            senList[4] = 0.0001; //!< Do not change the order
            senList[5] = 0.00001; //!< Do not change the order
            senList[6] = 0.000001; //!< Do not change the order
            senList[7] = 0.0000001; //!< Do not change the order
            senList[8] = 0.00000001; //!< Do not change the order
            senList[9] = 0.000000001; //!< Do not change the order
            senList[10] = 0.0000000001; //!< Do not change the order
            senList[11] = 0.00000000001; //!< Do not change the order
            senList[12] = 0.000000000001; //!< Do not change the order
            senList[13] = 0.0000000000001; //!< Do not change the order


            // Opens the .port file that SendSen writes to and the read methods read from.
            ConfigData.ic.OpenFile();  //open the .port file

            CreatFreList();   //create the frequency container
        }

        /// <summary>
        /// Reloads the IMP settings and rebuilds the frequency list from scratch, either as an
        /// arithmetic series or as a geometric series with a fixed number of points per decade.
        /// </summary>
        private void CreatFreList()
        {
            instance = TechniqueData.getIMPDefault();
            if (instance != null)
            {
                double initf = double.Parse(instance.getInitf());
                double finalf = double.Parse(instance.getFinalf());
                double step = double.Parse(instance.getStep());
                // Rounded down, and the loop below stops before reaching this count, so the final
                // frequency is left out. For example 10 to 100 with step 10 gives 9 points, 10 to
                // 90.
                int frelistnumber = (int)(Math.Abs(finalf - initf) / Math.Abs(step));
                frequency.Clear();
                double stepsperdecadefrequency = double.Parse(instance.getStepsperdecadefrequency());
                if (instance.getLineorlog().Equals("Linear"))
                {
                    Console.WriteLine("ok");
                    // Flipping the sign lets the same loop count down when the sweep runs from
                    // high to low.
                    if(initf > finalf)
                    {
                        step = -step;
                    }
                    for (int i = 0; i < frelistnumber; i++)
                    {
                        frequency.Add((float)(initf + i * step));
                        Console.WriteLine((float)(initf + i * step));
                    }
                }
                else
                {
                    int ii = 0;
                    while (true)  //create frequency container
                    {
                        // A start of zero would stay zero when multiplied and never pass the end
                        // value, so the list is left empty instead.
                        if (initf == 0)
                        {
                            break;
                        }
                        // Each step multiplies by 10^(1/stepsperdecade). For example 1 to 10 with
                        // one step per decade gives 1 and 10, and 100 then passes the end and
                        // stops the loop.
                        double temp = Math.Pow(Math.Pow(10, 1 / stepsperdecadefrequency), ii);
                        if (initf < finalf)
                        {
                            float ff = (float)(initf * temp);
                            if (!(ff <= finalf))
                            {
                                break;
                            }
                            frequency.Add(ff);
                        }
                        else
                        {
                            // A descending log sweep divides by the same factor and stops once the
                            // value drops below the end frequency.
                            float ff = (float)(initf / temp);
                            if (!(ff >= finalf))
                            {
                                break;
                            }
                            frequency.Add(ff);
                        }
                        ii++;
                    }
                }
            }
        }
    }    
}
