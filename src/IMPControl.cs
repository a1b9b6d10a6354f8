/*
 * Runs an impedance frequency sweep on the instrument and also saves, loads and overlays its
 * results. PaintProc starts a 100 ms WinForms timer, presets per-band sensitivities, builds the
 * frequency list and launches ReadingProc on a worker thread. For each frequency that thread picks
 * a sensitivity for the frequency's band, probing the device if none is cached, then sends the
 * frequency and sensitivity, reads current/potential pairs, computes the complex impedance and
 * appends one point to all_data_list. The worker and the UI timer share the Stopped flag and two
 * AutoResetEvents: StopEvent marks the end of the sweep and OutTimeEvent a failed device read, and
 * TimerProcess turns either into a state change and stops refreshing. Load, Save, Export and the
 * overlay methods go through IMPFileControl and the form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using ZedGraph;

namespace SECMGUI
{
    internal class IMPControl : ExpControl
    {
        /// <summary>
        /// Set by ReadingProc once its loop ends, whether it ran through or broke off; TimerProcess
        /// polls it to finish the run.
        /// </summary>
        private AutoResetEvent StopEvent = new AutoResetEvent(false);
        /// <summary>
        /// Set by either read loop when ReadFileSync returns nonzero; TimerProcess turns it into a
        /// stop state.
        /// </summary>
        private AutoResetEvent OutTimeEvent = new AutoResetEvent(false);
        private IMP_parameter_struct parameter_struct;
        private System.Windows.Forms.Timer zedgraph_refresh;
        private Thread reading;
        /// <summary>
        /// Quiet time in seconds; PaintProc sleeps this long before launching the worker thread.
        /// </summary>
        private float Qtime;
        /// <summary>
        /// Written by Stop and by a failed read in read_for_IMP, and read by ReadingProc before
        /// each frequency, so a point already in progress still completes.
        /// </summary>
        private bool Stopped;
        /// <summary>
        /// Reset at the start of every read_for_IMP call so IMP can tell whether that point's read
        /// failed.
        /// </summary>
        private bool ReadFailed;
        private SECMMainForm mainForm;
        private SecmForm sf;
        private TechData current_tech;
        /// <summary>
        /// Written by ChooseFreq: 1 for the two bands below 1 Hz, 10 for all others.
        /// </summary>
        private float numberofcycles = 1;
        /// <summary>
        /// Grows by one point per measured frequency; Load replaces it wholesale.
        /// </summary>
        private List<IMP_data_struct> all_data_list = new List<IMP_data_struct>();
        private imp_filter_data filter = new imp_filter_data();


        /// <summary>
        /// Keys are 5·10^(i-2), that is 0.05, 0.5, 5, 50, 500, 5000 and 50000, the same band values
        /// ChooseFreq returns, so a nonzero Set_Frequency entry presets that band's sensitivity and
        /// that band is never probed. Dictionary.Add throws on an existing key, so this expects
        /// none of these bands to be present yet.
        /// </summary>
        public void InitFre_Sen()
        {
            for (int i = 0; i < 7; i++)
            {
                if (imp.Set_Frequency[i] != 0)
                {
                    frequence_sensitivity.Add((float)(5 * Math.Pow(10, i - 2)), (float)imp.Set_Frequency[i]);
                }
            }
        }

        private void IMP(float freq, float sensitivity)
        {
            System.Threading.Thread.Sleep(100);
            // At or above 100000 Hz the device is sent freq - 100, e.g. 100000 becomes 99900,
            // while the stored point and the impedance calculation keep the requested freq.
            if (freq > 99999)
            {
                SendSen((float)(freq - 100), sensitivity);
            }
            else
            {
                SendSen((float)freq, sensitivity);
            }
            List<double> current = new List<double>();
            List<double> potential = new List<double>();
            // Blocks until the device sends a zero-size packet or the read fails; on failure
            // ReadFailed and Stopped are set and this point is dropped.
            read_for_IMP(out current, out potential);
            if (ReadFailed)
                return;

            Complex_impedance complex = new Complex_impedance();
            double out_amplitude = 0;
            double out_rs = 0;
            double out_in = 0;
            double out_phase = 0;
            complex.complex_impedance(current, current.Count, potential, freq, ref out_amplitude, ref out_rs, ref out_in, ref out_phase);

            IMP_data_struct tmp_array = new IMP_data_struct();
            tmp_array.freq = freq;
            tmp_array.amplitude = (float)out_amplitude;
            tmp_array.phase = (float)out_phase;
            tmp_array.real_part = (float)out_rs;
            // The imaginary part is stored with the opposite sign to the one complex_impedance
            // returns.
            tmp_array.imaginary_part = (float)out_in * (float)(-1.0);

            all_data_list.Add(tmp_array);

                // The full accumulated list is passed again for every new point, and then each of
                // the three y series is filtered for the form.
                filter.set_imp_data(all_data_list, sf);
                filter.filter_y1_data();
                filter.filter_y2_data();
                filter.filter_y3_data();

            Console.WriteLine("freq + amplitude + phase:" + freq + " " + out_amplitude + " " + out_phase);

        }



        /// <summary>
        /// Maps a frequency to its band value, the key used in frequence_sensitivity: [0.01,0.1)
        /// gives 0.05, [0.1,1) gives 0.5, and [10^i,10^(i+1)) for i from 0 to 4 gives 5·10^i; e.g.
        /// 250 Hz lies in [100,1000) and gives 500. Anything at or above 100000, or below 0.01,
        /// falls through to 50000.
        /// </summary>
        private float ChooseFreq(float freq)
        {
            float result = (float)0.5;
            if (freq < 1 && freq >= 0.1)
            {
                result = (float)0.5;
                numberofcycles = 1;
                return result;
            }
            if (freq < 0.1 && freq >= 0.01)
            {
                result = (float)0.05;
                numberofcycles = 1;
                return result;
            }
            for (int i = 0; i < 5; i++)
            {
                if (freq >= (Math.Pow(10, i)) && freq < (Math.Pow(10, i + 1)))
                {
                    result = (float)(0.5 * Math.Pow(10, i + 1));
                    numberofcycles = 10;
                    return result;
                }
            }
            numberofcycles = 10;
            return (float)(0.5 * Math.Pow(10, 5));
        }

        /// <summary>
        /// Returns true when freq's band has a sensitivity, probing with fact 2 the first time a
        /// band is seen and caching the result. -1 (range exceeded already at index 1) returns
        /// false silently, -2 (no samples) shows a message box first, and either false makes
        /// ReadingProc abort the sweep.
        /// </summary>
        private bool LookupSensitivity(float freq)
        {
            float f=ChooseFreq(freq);
            if (frequence_sensitivity.ContainsKey(f))
            {
                return true;
            }
            else
            {
                float c = ChooseSensitivityOnCurrent(f, 2);
                Console.WriteLine("sensitivity choosen:" + c);
                if (c != -1 && c != -2)
                {
                    frequence_sensitivity.Add(f, c);
                    return true;
                }
                else if (c == -1)
                {
                    return false;
                }
                else
                {
                    MessageBox.Show("-2 Error");
                    return false;   
                }
            }

        }

        /// <summary>
        /// Encodes a full IMP parameter packet from the current global IMPParameter with only
        /// frequency and sensitivity replaced and writes it to the device; the read method called
        /// next collects what comes back.
        /// </summary>
        private void SendSen(float frequency, float sensitivity)
        {
            Data_stream imp_Sen = new Data_stream();
            IMP_struct imp_struct = new IMP_struct(TechniqueData.getIMPParameter());
            imp_struct.set_frequency_sensitivity(frequency, sensitivity);
            Protocol_Analysis_up analysis_up = new Protocol_Analysis_up();
            analysis_up.encode_IMP_struct(imp_struct, ref imp_Sen);

            send_protocol(imp_Sen);
        }

        /// <summary>
        /// This follows the same packet layout as read_for_IMP but keeps only the current float of
        /// each pair. It returns an empty list when the device ends with no samples, and the
        /// caller then reports -2.
        /// </summary>
        private List<float> read_for_sensitivity()
        {
            int iResult = 0;
            byte[] read = new byte[512];
            List<float> current = new List<float>();
            while (true)
            {
                // On a nonzero result this returns whatever was collected so far and, unlike
                // read_for_IMP, leaves Stopped unset.
                iResult = ConfigData.ic.ReadFileSync(ref read);
                if (iResult != 0)
                {
                    OutTimeEvent.Set();
                    return current;
                }
                float data_size = (float)BitConverter.ToSingle(read, 4);

                if (data_size == 0)
                {
                    return current;
                }

                for (int i = 8; i < ((int)data_size * 4 + 4); i += 8)
                {
                    float temp = BitConverter.ToSingle(read, i);
                    float temp1 = BitConverter.ToSingle(read, i + 4);
                    current.Add(temp);
                }
            }
        }

        /// <summary>
        /// Collects current/potential pairs from consecutive 512-byte packets until one reports
        /// size zero; samples from all packets are concatenated, so both lists always have the same
        /// length.
        /// </summary>
        private void read_for_IMP(out List<double> current, out List<double> potential)
        {
            int iResult = 0;
            byte[] read = new byte[512];
            current = new List<double>();
            potential = new List<double>();
            ReadFailed = false;
            while (true)
            {
                iResult = ConfigData.ic.ReadFileSync(ref read);
                // A failed read ends the sweep: OutTimeEvent lets the timer switch state, Stopped
                // makes ReadingProc leave its loop, and ReadFailed tells IMP to discard the
                // partial samples.
                if (iResult != 0)
                {
                    OutTimeEvent.Set();
                    Stopped = true;
                    ReadFailed = true;
                    return;
                }
                // Bytes 4 to 7 hold the payload size as a float counting floats; zero is the end
                // marker.
                float data_size = (float)BitConverter.ToSingle(read, 4);

                if (data_size == 0)
                {
                    return;
                }

                // Pairs start at byte 8, and the bound data_size*4+4 yields data_size/2 pairs:
                // data_size 10 gives i = 8, 16, 24, 32, 40, five pairs ending at byte 47. The
                // first float of a pair is current, the second potential.
                for (int i = 8; i < ((int)data_size * 4 + 4); i += 8)
                {
                    float temp = BitConverter.ToSingle(read, i);
                    float temp1 = BitConverter.ToSingle(read, i + 4);
                    current.Add((double)temp);
                    potential.Add((double)temp1);
                }
            }
        }
        List<float> frequency = new List<float>();
        List<float> indataX = new List<float>();
        List<float> indataY = new List<float>();
        /// <summary>
        /// Full-scale current per sensitivity index, filled in start(): index 1 is 0.1 and each
        /// later index is ten times smaller, down to 1e-13 at index 13; index 0 stays 0.
        /// </summary>
        private double[] senList = new double[14];
        private float V = 1;
        /// <summary>
        /// Maps a band value from ChooseFreq to its chosen sensitivity index, filled from the
        /// presets and by probing.
        /// </summary>
        private Dictionary<float, float> frequence_sensitivity = new Dictionary<float, float>();

        /// <summary>
        /// True when every sample lies strictly within ±8 times the full scale of index i.
        /// </summary>
        bool condition1_for_choosing_sensitivity(List<float> current, int i)
        {
            return current.Max() < senList[i] * 8.0 && current.Min() > senList[i] * -8.0;
        }

        /// <summary>
        /// True when the peak-to-peak span exceeds fact times the full scale, e.g. with fact 2 at
        /// index 2 (0.01) the span must be above 0.02.
        /// </summary>
        bool condition2_for_choosing_sensitivity(List<float> current, int i, float fact)
        {
            return current.Max() - current.Min() > senList[i] * fact;
        }

        /// <summary>
        /// Probes one band at increasing sensitivity indices and returns the index to use, -1 when
        /// index 1 already fails the ±8 range, or -2 when a read gives no samples. Index 1 is
        /// accepted if its span is large enough; otherwise indices 2 to 13 are tried and the first
        /// that leaves the range or meets both conditions returns i - 1. Example, fact 2, samples
        /// -0.01 to 0.03 at both reads: index 1 fails condition 2 (0.04 &lt; 0.2), index 2 passes
        /// both (0.04 &gt; 0.02), so 1 is returned. If none ends it, i reaches 14 and 13 is
        /// returned.
        /// </summary>
        public float ChooseSensitivityOnCurrent(float freq_to_sent, float fact)
        {
            int i;
            for (i = 0; i < frequency.Count; i++)
            {
                Console.WriteLine(frequency[i]);
            }
            Console.WriteLine("==============\nchoosing freq:" + freq_to_sent + " s:1");
            i = 2;
            SendSen(freq_to_sent, 1);
            List<float> current;
            current = read_for_sensitivity();
            if (current.Count == 0)
                return -2;

            bool condition1 = condition1_for_choosing_sensitivity(current, 1);///已经设了s=1
            bool condition2 = condition2_for_choosing_sensitivity(current, 1, fact);///已经设了s=1
            if (condition1 == false)
            {
                return -1;
            }
            else if (condition1 == true)
            {
                if (condition2 == true)
                {
                    return 1;
                }
            }
            for (i = 2; i < 14; i++)
            {
                Console.WriteLine("---------");
                Console.WriteLine("freq:" + freq_to_sent + " s:" + i);
                SendSen(freq_to_sent, i);

                current = read_for_sensitivity();
                if (current.Count == 0)
                    return -2;
                condition1 = condition1_for_choosing_sensitivity(current, i);
                condition2 = condition2_for_choosing_sensitivity(current, i, fact);
                Console.WriteLine("max:" + current.Max());
                Console.WriteLine("min:" + current.Min());
                Console.WriteLine("max-min:" + (current.Max() - current.Min()));
                Console.WriteLine("sen*fact:" + senList[i] * fact);
                Console.WriteLine("sen:" + senList[i]);
                Console.WriteLine("fact:" + fact);
                Console.WriteLine("s*8.0" + senList[i] * 8.0);
                Console.WriteLine("cond 1:" + condition1);
                Console.WriteLine("cond 2:" + condition2);
                if ((condition1 == true && condition2 == true) || (condition1 == false))
                {
                    return i - 1;
                }
            }
            return i - 1;
        }

        /// <summary>
        /// Rebuilds frequency from the global IMPParameter; when none is set, the existing list is
        /// left as it was.
        /// </summary>
        private void CreatFreList()
        {
            IMPParameter inf = TechniqueData.getIMPParameter();
            if (inf != null)
            {
                double fi = inf.InitF;
                double ff = inf.FinalF;
                double step = inf.Step;
                // count is the number of whole steps in the range, and the linear list has exactly
                // count points starting at fi, so ff itself is not included: fi 10, ff 100, step
                // 10 gives count 9 and 10, 20, …, 90.
                int count = (int)(Math.Abs(ff - fi) / Math.Abs(step));
                frequency.Clear();
                if (inf.LineOrLog == (float)IMP_Line_Log.Mode.Line)
                {
                    Console.WriteLine("ok");
                    // When fi > ff the step is negated, so a positive Step gives a descending
                    // list.
                    if (fi > ff)
                        step = 0 - step;
                    for (int i = 0; i < count; i++)
                    {
                        frequency.Add((float)(fi + i * step));
                        Console.WriteLine((float)(fi + i * step));
                    }
                }
                else
                {///array[j]=array[i]*step
                    double s = inf.StepsPerDecadeFrequency;

                    int i = 0;
                    while (true)
                    {
                        // Point i is fi multiplied (ascending) or divided (descending) by
                        // 10^(i/s), which gives s points per decade, and the loop stops at the
                        // first value past ff. Example fi 1, ff 100, s 2: 1, about 3.16, 10, about
                        // 31.6, then 100 only if rounding does not push it above ff. Equal fi and
                        // ff give the single point fi.
                        double step_temp = Math.Pow(Math.Pow(10.0, 1.0 / s), (double)i);
                        if (fi < ff)
                        {
                            float f = (float)(fi * step_temp);
                            if (f > ff)
                                break;
                            frequency.Add(f);
                        }
                        else
                        {
                            float f = (float)(fi / step_temp);
                            if (f < ff)
                                break;
                            frequency.Add(f);
                        }
                        i++;
                    }
                }
            }
        }

        /// <summary>
        /// Must run before ReadingProc, because the sensitivity probes read senList and the worker
        /// iterates the frequency list built here.
        /// </summary>
        private void start()
        {
            System.Console.WriteLine("start");
            senList[1] = 0.1;
            senList[2] = 0.01;
            senList[3] = 0.001;
            senList[4] = 0.0001;
            senList[5] = 0.00001;
            senList[6] = 0.000001;
            senList[7] = 0.0000001;
            senList[8] = 0.00000001;
            senList[9] = 0.000000001;
            senList[10] = 0.0000000001;
            senList[11] = 0.00000000001;
            senList[12] = 0.000000000001;
            senList[13] = 0.0000000000001;

            // Opens ConfigData.ic before any packet is written or read.
            ConfigData.ic.OpenFile();

            CreatFreList();
        }

        /// <summary>
        /// Runs on the UI thread every 100 ms and waits up to 10 ms on each event; because they are
        /// AutoResetEvents, each signal is handled only once. StopEvent moves the experiment state
        /// with last_packet and OutTimeEvent with stop; both clear the form's run flag and stop the
        /// timer, and the graph is redrawn on every tick, the final one included.
        /// </summary>
        private void TimerProcess(Object myObject, EventArgs myEventArgs)
        {
            bool k1 = StopEvent.WaitOne(10, true);
            if (k1)
            {
                GlobalParameter.experiment_state.state_migrate(ExperimentState.msg.last_packet);

                

                sf.setRun(false);
                
                
                zedgraph_refresh.Stop();
            }
            bool k2 = OutTimeEvent.WaitOne(10, true);
            if (k2)
            {
                GlobalParameter.experiment_state.state_migrate(ExperimentState.msg.stop);
                sf.setRun(false);
                zedgraph_refresh.Stop();
            }
            sf.refresh_zedgraph();///刷新图片
        }

        /// <summary>
        /// Only raises the flag: ReadingProc sees it before its next frequency, sets StopEvent, and
        /// the timer then ends the run.
        /// </summary>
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




        /// <summary>
        /// Order matters here: presets go in before any probing, start() fills senList and the
        /// frequency list the worker reads, and the quiet-time sleep blocks the calling thread
        /// before the run flag is set and the worker starts.
        /// </summary>
        public override void PaintProc()
        {
            zedgraph_refresh = new System.Windows.Forms.Timer();
            zedgraph_refresh.Tick += new EventHandler(TimerProcess);
            zedgraph_refresh.Interval = 100; //Picture refresh interval
            zedgraph_refresh.Stop();
            zedgraph_refresh.Start();
            // Clears a StopEvent left over from an earlier run, so the timer does not end this one
            // at once.
            StopEvent.Reset();
            InitFre_Sen();///初始化frequence sensitivity两成员
            start();
            System.Threading.Thread.Sleep((int)(Qtime * 1000));///等待Qtime，正式开始

            TechniqueData.setStopped(false);
            sf.setRun(true);
            reading = new Thread(new ThreadStart(ReadingProc));
            reading.Start();
        }

        /// <summary>
        /// Worker thread body that measures one impedance point per frequency, in list order. It
        /// ends early on Stop, on a failed read through Stopped, or when no usable sensitivity is
        /// found, and in every case sets StopEvent afterwards.
        /// </summary>
        private void ReadingProc()
        {
            for (int i = 0; i < frequency.Count; i++)
            {
                if (Stopped)
                    break;

                if (LookupSensitivity(frequency[i]) == false)
                {
                    MessageBox.Show("电流溢出，实验异常中止。");
                    break;
                }

                // Uses the band's cached sensitivity index, falling back to max_sensitivity (1)
                // when the band has no entry.
                if (frequence_sensitivity.ContainsKey(ChooseFreq(frequency[i])))
                    IMP(frequency[i], frequence_sensitivity[ChooseFreq(frequency[i])]);
                else
                    IMP(frequency[i], max_sensitivity);

            }
            StopEvent.Set();
        }

        protected override void refresh_ir_dr_from_gui()
        {

        }

        protected override void set_sensitivity()
        {

        }
        /// <summary>
        /// Encodes the full IMP parameter set without the frequency and sensitivity override that
        /// SendSen applies.
        /// </summary>
        private void parameter_to_protocol(ref Data_stream imp_stream)
        {
            IMP_struct imp_struct = new IMP_struct(TechniqueData.getIMPParameter());
            Protocol_Analysis_up analysis_up = new Protocol_Analysis_up();
            analysis_up.encode_IMP_struct(imp_struct, ref imp_stream);
        }
        private void send_protocol(Data_stream imp_stream)
        {
            ConfigData.ic.WriteFile(imp_stream);
        }

        private float max_sensitivity = 1;


        IMPFileControl imp_file = new IMPFileControl();



        /// <summary>
        /// Hands the measured points, parameters and peak settings to imp_file, which flattens them
        /// into float rows and a command-parameter list that FileSaveLoad writes together with the
        /// current technique.
        /// </summary>
        public override void Save(string path)
        {
            List<List<float>> all_data = new List<List<float>>();
            List<float> temp_cmd_parameter = new List<float>();
            imp_file.save_export_init(all_data_list,imp, peak_data);
            imp_file.experiment_data_to_save_bin(ref all_data, ref temp_cmd_parameter);                 ///待保存的所有数据。

            FileSaveLoad fsl_save = new FileSaveLoad();

            fsl_save.savedata(all_data, temp_cmd_parameter, current_tech, path);
        }

        /// <summary>
        /// Unlike Save, this makes no save_export_init call before converting.
        /// </summary>
        public override void Export(string path)
        {
            List<List<float>> all_data = new List<List<float>>();
            List<one_line_in_export> export_data = new List<one_line_in_export>();
            
            imp_file.experiment_data_to_export_data(ref all_data, ref export_data);         ///待保存的所有数据。一行一行保存每个实验参数。

            FileSaveLoad fsl_save = new FileSaveLoad();
            fsl_save.exportdata(all_data, export_data,current_tech,path);
        }

        /// <summary>
        /// Decodes a saved record into imp and a new point list that replaces all_data_list. The
        /// parameters go to TechniqueData before SetForm, because SetForm reads them back through
        /// get_fc and picks a linear or log frequency axis from LineOrLog.
        /// </summary>
        public override void Load(List<float> data, SECMMainForm secm_main, IForm m_sf)
        {
            List<IMP_data_struct> in_data_list = new List<IMP_data_struct>();
            imp_file.load_bin(data, ref imp, ref in_data_list, peak_data);
            all_data_list = in_data_list;

            TechniqueData.setIMPParameter(imp);


            SetForm(secm_main, m_sf);


                imp_filter_data f = new imp_filter_data();
                f.set_imp_data(in_data_list, sf);
                f.filter_y1_data();
                f.filter_y2_data();
                f.filter_y3_data();
            
            sf.refresh_zedgraph();
        }

        /// <summary>
        /// Takes the labels and the global IMP parameters from the first record, then adds one
        /// amplitude-versus-frequency curve per record. draw_list is a field these methods only
        /// append to, so curves from earlier overlay calls are passed to add_curve again.
        /// </summary>
        public override void OnOverlay(List<List<float>> all_data, SECMMainForm secm_main, OverlayForm of)
        {
            of.setTech(TechSetting.getTechData().GetTechName());

            List<IMP_data_struct> in_data_list = new List<IMP_data_struct>();
            imp_file.load_bin(all_data[0], ref imp, ref in_data_list, peak_data);///加载第一条线的实验参数。
            imp_struct_to_draw_list(imp, in_data_list);
            TechniqueData.setIMPParameter(imp);


            get_fc();
            of.set_fc(fc);

            imp_right_view rv = new imp_right_view(imp);
            List<one_line_in_right_view> r_v = rv.get_right_view_list();          ///取出右显示框的数据


            for (int i = 0; i < r_v.Count; i++)
            {                                                                   ///设置右边显示框
                if (ALLConfig.current_language == ALLConfig.language_mode.EN)
                {
                    of.setLable(r_v[i].get_caption_name_en() + " = " + r_v[i].get_value());
                }
                else
                {
                    of.setLable(r_v[i].get_caption_name_ch() + " = " + r_v[i].get_value());
                }
            }

            // Later records are decoded into a throwaway IMPParameter, so they add curves without
            // changing imp.
            for (int i = 1; i < all_data.Count; i++)
            {///读取从第二条到最后的数据点，然后转换成LIS 装载到PointPairLis中。
                IMPParameter IMP_tmp = new IMPParameter();
                in_data_list = new List<IMP_data_struct>();
                imp_file.load_bin(all_data[i], ref IMP_tmp, ref in_data_list, peak_data);
                imp_struct_to_draw_list(IMP_tmp, in_data_list);
            }
            of.add_curve(draw_list);
            of.add_curve_we2(draw_list_1);
            of.overlay();
        }
        List<PointPairList> draw_list_1 = new List<PointPairList>();
        List<PointPairList> draw_list = new List<PointPairList>();

        /// <summary>
        /// Builds amplitude and phase series against frequency; only the amplitude series is added
        /// to draw_list.
        /// </summary>
        private void imp_struct_to_draw_list(IMPParameter imp, List<IMP_data_struct> in_data)
        {
            PointPairList temp1 = new PointPairList();
            PointPairList temp2 = new PointPairList();

            for (int i = 0; i < in_data.Count; i++)
            {///读取数据到PointPairList temp1 temp2。
                temp1.Add(in_data[i].freq, in_data[i].amplitude);
                temp2.Add(in_data[i].freq, in_data[i].phase);
            }
            draw_list.Add(temp1);
        }

        /// <summary>
        /// Does the same as the loop in OnOverlay, but over every record and without changing
        /// labels or parameters.
        /// </summary>
        public override void AddOverlay(List<List<float>> all_data, SECMMainForm secm_main, OverlayForm of)
        {
            List<IMP_data_struct> in_data_list = new List<IMP_data_struct>();
            for (int i = 0; i < all_data.Count; i++)
            {
                IMPParameter IMP_tmp = new IMPParameter();
                in_data_list = new List<IMP_data_struct>();
                imp_file.load_bin(all_data[i], ref IMP_tmp, ref in_data_list, peak_data);
                imp_struct_to_draw_list(IMP_tmp, in_data_list);
            }
            of.add_curve(draw_list);
            of.add_curve_we2(draw_list_1);
            of.overlay();
        }

        /// <summary>
        /// Passed to imp_file on save and load; set_peak replaces it.
        /// </summary>
        PeakDefault peak_data = new PeakDefault();
        public override void set_peak(PeakDefault peak)
        {
            peak_data = peak;
        }
        public PeakDefault get_peak_data()
        {
            return peak_data;
        }

        FormConfig fc = new FormConfig();
        IMPParameter imp = new IMPParameter();
        /// <summary>
        /// Binds this control to the form: the cast requires a SecmForm, get_fc refreshes imp and
        /// fc, and the first graph gets a log frequency axis unless the sweep is linear. The
        /// right-hand labels then list the parameters in imp.
        /// </summary>
        public override void SetForm(SECMMainForm amain, IForm asf)
        {
            sf = (SecmForm)asf;
            mainForm = amain;
            SecmForm.is_enable_close is_enable = new SecmForm.is_enable_close(GlobalParameter.experiment_state.is_enable_closed);
            get_fc();
            sf.setControl(this);

            if (imp.LineOrLog == (float)IMP_Line_Log.Mode.Line)
                sf.CreateGraphToIMP(fc,false);
            else
                sf.CreateGraphToIMP(fc, true);
            sf.CreateGraphToIMP_2(fc);
            sf.setTech();
            sf.setLable(" ");


            imp_right_view rv = new imp_right_view(imp);
            show_right_viewer(rv.get_right_view_list());
        }

        /// <summary>
        /// Re-reads the current technique and IMP parameters from the globals into current_tech and
        /// imp, and describes the graph as having no second X axis and a second Y axis for result
        /// 2.
        /// </summary>
        private void get_fc()
        {
            current_tech = TechSetting.getTechData();
            imp = TechniqueData.getIMPParameter();
            fc.setTitle(current_tech.GetTech());
            fc.setXAxis(current_tech.GetXAxis());
            fc.setYAxis(current_tech.GetYAxis());
            fc.setIsX2(false);
            fc.setIsY2(true);
            fc.setYresult(current_tech.GetResult1());
            fc.setY2result(current_tech.GetResult2());
        }
        private void show_right_viewer(List<one_line_in_right_view> rv)
        {
            // Each caption is taken in English or Chinese according to the configured language.
            for (int i = 0; i < rv.Count; i++)
            {
                if (ALLConfig.current_language == ALLConfig.language_mode.EN)
                {
                    sf.setLable(rv[i].get_caption_name_en() + " = " + rv[i].get_value());
                }
                else
                {
                    sf.setLable(rv[i].get_caption_name_ch() + " = " + rv[i].get_value());
                }
            }
        }
    }
}
