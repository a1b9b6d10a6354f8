/*
 * Runs an impedance-versus-potential sweep on the instrument and graphs amplitude and phase
 * against potential; it also reloads, exports and overlays saved sweeps. PaintProc starts a
 * WinForms timer on the UI thread and a background thread (ReadingProc). The background thread may
 * first probe the current to pick a sensitivity, then measures each potential in turn through IMP,
 * which sends a command, reads sample pairs and computes a complex impedance. The two threads
 * share the Stopped flag and two AutoResetEvents: one marks the end of the sweep, the other a
 * failed read, and the timer stops itself on either. SetForm must run before PaintProc or Load
 * draws anything, because the graph calls go through the form it stores.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Collections.Generic;
using ZedGraph;
using System.Linq;

namespace SECMGUI
{
    /// <summary>
    /// Feeds rows from a growing measurement list to the form's two curves, amplitude on the first
    /// and phase on the second, adding each row only once.
    /// </summary>
    class impp_filter_data
    {
        private List<IMPP_data_struct> m_impp_data;
        /// <summary>
        /// Each cursor is the index of the next row its curve has not yet received; set_impp_data
        /// does not reset them, so they assume the same list keeps growing.
        /// </summary>
        private int cursor1_for_filter = 0;
        private int cursor2_for_filter = 0;
        private SecmForm m_sf;
        public void set_impp_data(List<IMPP_data_struct> impp_data,SecmForm sf)
        {
            m_impp_data = impp_data;
            m_sf = sf;
        }
        /// <summary>
        /// Adds amplitude against potential for every row from cursor1 to the end; with 5 rows and
        /// the cursor at 3, rows 3 and 4 are added and the cursor ends at 5.
        /// </summary>
        public void filter_y1_data()
        {
            while(cursor1_for_filter<m_impp_data.Count)
            {

                m_sf.addPointIMP(m_impp_data[cursor1_for_filter].potential, m_impp_data[cursor1_for_filter].amplitude);

                cursor1_for_filter++;
                
            }

        }
        /// <summary>
        /// Same as filter_y1_data but for phase, with its own cursor so the two curves advance
        /// independently.
        /// </summary>
        public void filter_y2_data()
        {
            while(cursor2_for_filter<m_impp_data.Count)
            {
                
                    m_sf.addPointIMP2(m_impp_data[cursor2_for_filter].potential, m_impp_data[cursor2_for_filter].phase);
                
                cursor2_for_filter++;
                
            }


        }

    }

    /// <summary>
    /// Drives one impedance-versus-potential experiment: measurement thread, graph refresh timer,
    /// file save/load and overlay.
    /// </summary>
    class IMPPControl : ExpControl
    {

        IMPPFileControl impp_file = new IMPPFileControl();

        List<PointPairList> draw_list_1 = new List<PointPairList>();
        /// <summary>
        /// One amplitude curve per loaded data set; it is never cleared here, so curves pile up
        /// across OnOverlay and AddOverlay calls.
        /// </summary>
        List<PointPairList> draw_list = new List<PointPairList>();
        /// <summary>
        /// Set by the reading thread when its sweep loop ends and consumed by TimerProcess; being
        /// auto-reset, each signal is handled once.
        /// </summary>
        private AutoResetEvent StopEvent = new AutoResetEvent(false);
        /// <summary>
        /// Set when ReadFileSync returns non-zero, so the timer can report the stop.
        /// </summary>
        private AutoResetEvent OutTimeEvent = new AutoResetEvent(false);
        /// <summary>
        /// Measured rows: appended by IMP, replaced by Load, and handed to impp_file by Save.
        /// </summary>
        private List<IMPP_data_struct> all_data_list = new List<IMPP_data_struct>();
        /// <summary>
        /// Kept as a field so its cursors persist between IMP calls and each new point is drawn
        /// only once.
        /// </summary>
        private impp_filter_data filter = new impp_filter_data();
        /// <summary>
        /// Sweep potentials built by CreatPotentialList; the reading thread measures one point per
        /// entry.
        /// </summary>
        private List<Single> potential = new List<Single>();
        private List<Single> frequency = new List<float>();
		private List<Single> indataX = new List<Single>();
		private List<Single> indataY = new List<Single>();
		/// <summary>
		/// Sensitivity table filled by start: index 1 is 0.1 and each following index is ten times
		/// smaller, down to 1e-13 at index 13; index 0 is not read by the code here.
		/// </summary>
		private double[] senList=new double[14];
		/// <summary>
		/// Fallback sensitivity used when automatic selection returns a negative value.
		/// </summary>
		private float V = (float)1.0;      
		/// <summary>
		/// Sensitivity cached per frequency band, keyed by the value ChooseFreq returns.
		/// </summary>
		private Dictionary<float, float> frequence_sensitivity = new Dictionary<float, float>();
		private float max_sensitivity = 1;

        System.Windows.Forms.Timer zedgraph_refresh;
	    Thread reading;
	    float Qtime;

        Dictionary<string, float> dict;
	    /// <summary>
	    /// Written by Stop on the UI thread and by read_for_IMP on the reading thread; checked
	    /// before each potential.
	    /// </summary>
	    bool Stopped;
	    /// <summary>
	    /// Reset at the start of each read_for_IMP and tested by IMP to skip computing a point.
	    /// </summary>
	    bool ReadFailed;

        SECMMainForm mainForm;
        SecmForm sf;

        FormConfig fc = new FormConfig();
	    IMPPParameter impp=new IMPPParameter();
        TechData current_tech;
        PeakDefault peak_data = new PeakDefault();
        /// <summary>
        /// save_export_init hands the rows, parameters and peak settings to impp_file first; the
        /// flattened lists it then produces are what gets written.
        /// </summary>
        public override void Save(string path)
        {
            impp_file.save_export_init(all_data_list, impp,peak_data);
            List<List<float>> all_data = new List<List<float>>();
            List<float> data_bin = new List<float>();
            impp_file.experiment_data_to_save_bin(ref all_data, ref data_bin);

            FileSaveLoad filesave_load = new FileSaveLoad();
            filesave_load.savedata(all_data, data_bin, current_tech, path);
        }
        /// <summary>
        /// Converts the experiment to export rows and writes them with the current technique's
        /// description.
        /// </summary>
        public override void Export( string path)
        {
            List<List<float>> all_data = new List<List<float>>();
            List<one_line_in_export> data_export = new List<one_line_in_export>();
            impp_file.experiment_data_to_export_data(ref all_data, ref data_export);
            FileSaveLoad filesave_load = new FileSaveLoad();
            filesave_load.exportdata(all_data, data_export, current_tech, path);
        }

        /// <summary>
        /// Decodes a saved binary block into parameters, rows and peak settings, then redraws them.
        /// </summary>
        public override void Load(List<Single> data, SECMMainForm secm_main, IForm m_sf)
        {

            List<IMPP_data_struct> data_list = new List<IMPP_data_struct>();
            impp_file.load_bin(data, ref impp, ref data_list,ref peak_data);
            all_data_list = data_list;
            // Must come before SetForm, because SetForm's get_fc reads the parameters back from
            // TechniqueData and would otherwise replace impp with the previous global set.
            TechniqueData.setIMPPParameter(impp);

            SetForm(secm_main, m_sf);

            // A fresh filter starts both cursors at zero, so every loaded row is drawn.
            impp_filter_data each_curve = new impp_filter_data();
            each_curve.set_impp_data(data_list, sf);
            each_curve.filter_y1_data();
            // get_fc inside SetForm sets IsY2 to true, so the phase curve is drawn here.
            if(fc.getIsY2())
            {
                
                each_curve.filter_y2_data();
            }
            

            sf.refresh_zedgraph();
        }

        /// <summary>
        /// The first data set supplies the parameters shown as labels; the rest are decoded with
        /// their own parameter objects and only added as curves. Each load_bin call writes
        /// peak_data, so the last set decoded leaves its peak settings.
        /// </summary>
        public override void OnOverlay(List<List<float>> all_data, SECMMainForm secm_main, OverlayForm of)
        {
            of.setTech(TechSetting.getTechData().GetTechName());
            List<IMPP_data_struct> data_list = new List<IMPP_data_struct>();
            impp_file.load_bin(all_data[0], ref impp, ref data_list,ref peak_data);
            impp_struct_to_draw_list(impp, data_list);
            // Published before get_fc, which reads the parameters back from TechniqueData.
            TechniqueData.setIMPPParameter(impp);

            get_fc();
            of.set_fc(fc);

            impp_right_view right_view_maker = new impp_right_view(impp);
            List<one_line_in_right_view> right_view_list = right_view_maker.get_right_view_list();
            // Writes one "caption = value" label per parameter, choosing the English or the other
            // caption by the language setting.
            for(int i=0;i<right_view_list.Count;++i)
            {
                if (ALLConfig.current_language == ALLConfig.language_mode.EN)
                {
                    of.setLable(right_view_list[i].get_caption_name_en() + " = " + right_view_list[i].get_value());
                }
                else
                {
                    
                    of.setLable(right_view_list[i].get_caption_name_ch() + " = " + right_view_list[i].get_value());

                    
                }
                    
            }
            

            
            // Starts at 1 because set 0 was already decoded and drawn above.
            for (int j = 1; j < all_data.Count; j++)
            {
                IMPPParameter sub_impp = new IMPPParameter();
                data_list = new List<IMPP_data_struct>();
                impp_file.load_bin(all_data[j], ref sub_impp, ref data_list,ref peak_data);
                impp_struct_to_draw_list(sub_impp, data_list);
            }
            of.add_curve(this.draw_list);
            of.add_curve_we2(this.draw_list_1);
            of.overlay();

        }
        /// <summary>
        /// Builds point lists from the rows and appends the amplitude-versus-potential one to
        /// draw_list as a new curve.
        /// </summary>
        void impp_struct_to_draw_list(IMPPParameter impp, List<IMPP_data_struct> in_data)
        {
            PointPairList pairs = new PointPairList();
            PointPairList pairs1 = new PointPairList();
            for (int i = 0; i < in_data.Count; i++)
            {
                IMPP_data_struct data = in_data[i];

                pairs.Add(data.potential, data.amplitude);
                pairs1.Add(data.potential, data.phase);
            }
            draw_list.Add(pairs);
        }
        /// <summary>
        /// Unlike OnOverlay, every set from index 0 is added as a curve and no labels or graph
        /// configuration are changed.
        /// </summary>
        public override void AddOverlay(List<List<float>> all_data, SECMMainForm secm_main, OverlayForm of)
        {
            

            List<IMPP_data_struct> data_list = new List<IMPP_data_struct>();
            for (int j = 0; j < all_data.Count; j++)
            {
                IMPPParameter sub_impp = new IMPPParameter();
                data_list = new List<IMPP_data_struct>();
                impp_file.load_bin(all_data[j], ref sub_impp, ref data_list,ref peak_data);
                impp_struct_to_draw_list(sub_impp, data_list);
            }
            of.add_curve(this.draw_list);
            of.add_curve_we2(this.draw_list_1);
            of.overlay();
        }

        /// <summary>
        /// Measures one potential: waits 100 ms, sends the command with this potential and
        /// sensitivity, reads the sample pairs and, unless the read failed, appends one row and
        /// pushes it to both curves.
        /// </summary>
        private void IMP(float apotential, float sensitivity)
        {
            
            Thread.Sleep(100);
            SendSen(apotential, sensitivity);
            
            List<Double> current = new List<Double>();
            List<Double> potential = new List<Double>();
            read_for_IMP(out current, out potential);
            if (ReadFailed)
                return;
            Complex_impedance c_imp = new Complex_impedance();

            double complex_modulus = 0;
            double complex_impedance = 0;
            double complex_part1 = 0;
            double complex_part2 = 0;
            float actual_freq = impp.Frequency;
            // Outputs map to the row as: modulus to amplitude, part2 to phase, impedance to real
            // part, part1 to imaginary part.
            c_imp.complex_impedance(current, current.Count, potential,
                actual_freq,
                ref complex_modulus, ref complex_impedance, ref complex_part1, ref complex_part2);
            
            IMPP_data_struct pline = new IMPP_data_struct();
            pline.potential = apotential;
            pline.amplitude = (float)complex_modulus;
            pline.phase = (float)complex_part2;
            pline.real_part = (float)complex_impedance;
            pline.imaginary_part = (float)complex_part1;
            all_data_list.Add(pline);

            filter.set_impp_data(all_data_list, sf);
            filter.filter_y1_data();
            filter.filter_y2_data();

            Console.WriteLine("freq + amplitude + phase:" + actual_freq + " " + complex_modulus + " " + complex_part2);
        }
        /// <summary>
        /// Maps a frequency to a decade band key: [0,1) gives 0.5 and [10^i, 10^(i+1)) for i from 0
        /// to 4 gives 0.5·10^(i+1). For example 250 falls in [100,1000) and gives 500. Everything
        /// from 10000 up, and negative values, gives 50000.
        /// </summary>
        float ChooseFreq( float freq)
		{
			float sensitivity=(float)0.5;
			if (freq < 1 && freq >= 0)
			{
				sensitivity = (float)0.5;
				return sensitivity;
			}
			for (int i = 0; i < 5; i++)
			{
				if (freq >= Math.Pow(10, i) && freq < Math.Pow(10, i + 1))
				{
					sensitivity = (float)(0.5 * Math.Pow(10, i+1));
					return sensitivity;
				}
				
			}

            return (float)(0.5 * Math.Pow(10, 5));

		}
		/// <summary>
		/// Returns true if the band already has a sensitivity; otherwise probes with fact 2, caches
		/// any result other than -1 or -2 and returns true, and returns false on -1 or -2, showing
		/// a message box for -2.
		/// </summary>
		bool LookupSensitivity(float freq)
		{
			float freq_sensi = ChooseFreq(freq);

			if (frequence_sensitivity.ContainsKey(freq_sensi))
				return true;

			float sen = ChooseSensitivityOnCurrent(freq_sensi, 2);
			Console.WriteLine("sensitivity choosen:" + sen);
			if (sen != -1 && sen != -2)
			{
				frequence_sensitivity.Add(freq_sensi, sen);
				return true;
			}
				
			else if (sen == -1)
				return false;
			else
			{
					
				System.Windows.Forms.MessageBox.Show("-2 Error");
				return false;
			}
		}
    
        /// <summary>
        /// Copies the current parameters into a command, overrides its sensitivity and potential,
        /// encodes it and writes it to the device.
        /// </summary>
        void SendSen(float potential,float sensitivity)
        {
            Data_stream imp_stream = new Data_stream();

            IMPP_struct my_con=new IMPP_struct(impp);
            my_con.set_sensitivity_potential(sensitivity, potential);

            Protocol_Analysis_up coder = new Protocol_Analysis_up();
            coder.encode_IMPP_struct(my_con, ref imp_stream);
    
            send_protocol(imp_stream);
        }
       
        /// <summary>
        /// Reads 512-byte packets until one has a zero count, keeping only the first float of each
        /// 8-byte pair. On a read error it signals OutTimeEvent and returns whatever was collected,
        /// possibly an empty list.
        /// </summary>
        List<float> read_for_sensitivity()
        {
			int ret = 0;
            byte[] databuffer = new byte[512];
            List<float> real_current = new List<float>();


            while (true)
            {
                ret = ConfigData.ic.ReadFileSync(ref databuffer);
                if (ret != 0)
                {
                    OutTimeEvent.Set();
                    
                    return real_current;
                }

                // The float at byte offset 4 is a count of floats; with 4 the loop bound is 4*4+4
                // = 20, so i takes 8 and 16 and two pairs are read from bytes 8 to 23.
                float pressegment = System.BitConverter.ToSingle(databuffer, 4);
                if (pressegment == 0)
                {
                    break;
                }
                for (int i = 8; i < (int)pressegment * 4 + 4; i += 8)
                {

                    
                    Single press_real_current = System.BitConverter.ToSingle(databuffer, i);
                    Single press_imaginary = System.BitConverter.ToSingle(databuffer, i + 4);
                    
                    real_current.Add(press_real_current);
                }
            }
			
			return real_current;

        }
        /// <summary>
        /// Same packet format as read_for_sensitivity but keeps both floats of each pair, the first
        /// as current and the second as potential. A read error sets Stopped as well as ReadFailed,
        /// so the sweep ends after this point.
        /// </summary>
        void read_for_IMP(out List<Double> current,out List<Double> potential)
        {
			int ret = 0;
            byte[] databuffer = new byte[512];
            current = new List<double>();
            potential = new List<double>();
            ReadFailed = false;
            while (true)
            {
                ret = ConfigData.ic.ReadFileSync(ref databuffer);
                if (ret != 0)
                {
                    OutTimeEvent.Set();
                    Stopped = true;
                    ReadFailed = true;
                    return;
                }

                float pressegment = System.BitConverter.ToSingle(databuffer, 4);
                if (pressegment == 0)
                {
                    return;
                }
                for (int i = 8; i < (int)pressegment * 4 + 4; i += 8)
                {

                    float press_real_current = System.BitConverter.ToSingle(databuffer, i);
                    Single press_imaginary = System.BitConverter.ToSingle(databuffer, i + 4);
                    current.Add(press_real_current);
                    potential.Add(press_imaginary);
                    
                }
            }
        }

		/// <summary>
		/// True when every sample lies strictly within ±8 times the table sensitivity at index i.
		/// </summary>
		bool condition1_for_choosing_sensitivity(List<float> current, int i)
		{
			return current.Max() < senList[i] * 8 &&
				   current.Min() > senList[i]* -8;
		}

		/// <summary>
		/// True when the peak-to-peak span exceeds fact times the table value; with index 2 (0.01)
		/// and fact 2 the span must exceed 0.02.
		/// </summary>
		bool condition2_for_choosing_sensitivity(List<float> current, int i, float fact)
		{
			return ( current.Max() - current.Min() ) > senList[i] * fact;
		}

		/// <summary>
		/// Probes the current at the initial potential, starting at table index 1 and moving to
		/// smaller ranges. freq_to_sent is only logged. Both conditions call Max and Min on the
		/// list, so they are only reached after the empty-list checks.
		/// </summary>
		public float ChooseSensitivityOnCurrent(float freq_to_sent, float fact)
		{
            for (int i = 0; i < frequency.Count; i++)
            {
                Console.WriteLine(frequency[i]);
            }
			Console.WriteLine("==============\nchoosing freq:" + freq_to_sent + " s:1");
			// Returns -1 if index 1 gives no data, and 1 if index 1 passes both conditions.
			int i_index = 2;
			SendSen(impp.InitialPotential, 1);
			List<float> current = read_for_sensitivity();
			if (current.Count == 0)
				return -1;
			bool cond1 = condition1_for_choosing_sensitivity(current,1);
			bool cond2 = condition2_for_choosing_sensitivity(current, 1, fact);
			

			if (!(cond1))
				return -1; //means current is too large, to avoid the ai overflow
			else if (cond1 && cond2)
				return 1; //means current is good and ok for us to go further

			i_index = 2;

			// At each index from 2 to 13, an empty read, both conditions passing, or cond1 failing
			// all return i_index - 1; only "fits but too small" moves to the next index. For
			// example, a span of 0.005 within ±0.008 at index 3 passes both and returns 2. If
			// every index only fits, the loop ends at 14 and returns 13.
			for (; i_index < 14; i_index++)
			{
				Console.WriteLine("---------");
				Console.WriteLine("freq:" + freq_to_sent + " s:" + i_index);
				// The table index itself, not senList's value, is sent as the sensitivity.
				SendSen(impp.InitialPotential, i_index);
				current = read_for_sensitivity();
				if (current.Count == 0)
					return i_index - 1;
				cond1 = condition1_for_choosing_sensitivity(current,i_index);
				cond2 = condition2_for_choosing_sensitivity(current, i_index, fact);
				Console.WriteLine("max:" + current.Max());
				Console.WriteLine("min:" + current.Min());
				Console.WriteLine("max-min:" + (current.Max() - current.Min()));
				Console.WriteLine("sen*fact:" + (senList[i_index] * fact));
				Console.WriteLine("sen:" + senList[i_index]);
				Console.WriteLine("fact:" + fact);
				Console.WriteLine("s*8.0" + (senList[i_index] * 8));
				Console.WriteLine("cond 1:" + cond1);
				Console.WriteLine("cond 2:" + cond2);
				if (cond1 && cond2)
					return i_index - 1;
				else if (cond1)
				{
					continue;
				}
				else
					return i_index - 1;

			}
			return i_index - 1;
		}
		/// <summary>
		/// Prepares a run: fills the sensitivity table, opens the device and builds the potential
		/// list; PaintProc calls it before starting the reading thread.
		/// </summary>
		private void start()
		{
            Console.WriteLine("start");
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
          
            ConfigData.ic.OpenFile();
            
			CreatPotentialList();

		}
	    /// <summary>
	    /// Runs on the UI thread every 100 ms, waiting up to 10 ms on each event. A normal end
	    /// moves the experiment state with last_packet and a read failure with stop; either one
	    /// clears the run flag and stops the timer. The graph is redrawn on every tick.
	    /// </summary>
	    void TimerProcess( System.Object myObject,EventArgs myEventArgs)
	    {
            if( StopEvent.WaitOne(10, true))
		    {
			    GlobalParameter.experiment_state.state_migrate(ExperimentState.msg.last_packet);
    			
                sf.setRun(false);
			    zedgraph_refresh.Stop();
		    }
		    if(OutTimeEvent.WaitOne(10,true) )
		    {
			    GlobalParameter.experiment_state.state_migrate(ExperimentState.msg.stop);
    			
                sf.setRun(false);
			    zedgraph_refresh.Stop();
		    }
            sf.refresh_zedgraph();
	    }
        /// <summary>
        /// Only sets the flag; the reading thread finishes its current point, leaves the loop and
        /// sets StopEvent, which the timer then handles.
        /// </summary>
        public override void Stop()
        {
            
            Stopped=true;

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
        /// Creates the refresh timer, clears any leftover StopEvent so the new timer does not stop
        /// at once, prepares the run and starts the reading thread.
        /// </summary>
        public override void PaintProc()
        {


            zedgraph_refresh=new System.Windows.Forms.Timer();
            zedgraph_refresh.Tick+=new System.EventHandler(TimerProcess);
            zedgraph_refresh.Interval=100;
            zedgraph_refresh.Stop();
            zedgraph_refresh.Start();
	        StopEvent.Reset();
	    
            start();
        	reading=new Thread(new ThreadStart(ReadingProc));
            reading.Start();
	    
        }
        /// <summary>
        /// Sensitivities below 0.5 trigger automatic selection, and a negative result falls back to
        /// V (1.0). StopEvent is set after the loop whether the sweep completed, was stopped or
        /// failed on a read.
        /// </summary>
        void ReadingProc()
	    {
	        float actual_freq = impp.Frequency;

		    float actual_sensitivity = impp.Sensitivity;
		    if (actual_sensitivity<0.5)
		    {
			    actual_sensitivity = ChooseSensitivityOnCurrent(actual_freq, (float)2.0);
			    if (actual_sensitivity < 0)
				    actual_sensitivity = V;
		    }
            for (int j = 0; j < potential.Count; ++j)
            {
                if (Stopped)
                {
                    break;
                }
                IMP(potential[j], actual_sensitivity);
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
        /// Encodes the IMP parameter set from TechniqueData into the given stream.
        /// </summary>
        void parameter_to_protocol(ref Data_stream imp_stream)
        {
			IMP_struct my_con=new IMP_struct(TechniqueData.getIMPParameter());
            Protocol_Analysis_up coder = new Protocol_Analysis_up();
            coder.encode_IMP_struct(my_con, ref imp_stream);

        }

      
        void send_protocol(Data_stream imp_stream)
        {
            
            ConfigData.ic.WriteFile(imp_stream);

        }

        /// <summary>
        /// Builds the half-open range from initial up to but not including final; initial 0, final
        /// 0.3 and increment 0.1 give 0, 0.1 and 0.2. The increment must be positive for the loop
        /// to end.
        /// </summary>
        void CreatPotentialList()
        {
		
		    if(impp!=null)
		    {
                double initial=impp.InitialPotential;
                double final=impp.FinalPotential;
                double inc=impp.IncrementPontential;
			    potential.Clear();
			    while(initial<final)
			    {
				    potential.Add((float)initial);
				    initial+=inc;
			    }
		    }

        }
	    
        /// <summary>
        /// Stores the form and main window and refreshes impp and fc through get_fc before the form
        /// builds the graph, since the graph and labels come from them.
        /// </summary>
        public override void SetForm(SECMMainForm amain,IForm asf)
        {
            sf = (SecmForm)asf;
        	mainForm=amain;
            SecmForm.is_enable_close enable_close_callback = new SecmForm.is_enable_close(GlobalParameter.experiment_state.is_enable_closed);
            
               
            
            
            get_fc();
        	sf.setControl(this);
    	    sf.CreateGraphToIMP(fc, false);
    	    sf.setTech();
    	    sf.setLable(" ");

            impp_right_view right_view_maker = new impp_right_view(impp);
            show_right_viewer(right_view_maker.get_right_view_list());

        }
        /// <summary>
        /// Reloads the current technique and parameters from the global settings, overwriting impp,
        /// and copies its title, axes and result names into fc with the second Y axis on and the
        /// second X axis off.
        /// </summary>
        void get_fc()
        {


            current_tech = TechSetting.getTechData();
            impp = TechniqueData.getIMPPParameter();
            fc.setTitle(current_tech.GetTech());
            fc.setXAxis(current_tech.GetXAxis());
            fc.setYAxis(current_tech.GetYAxis());
            fc.setIsX2(false);
            fc.setYresult(current_tech.GetResult1());
            fc.setY2result(current_tech.GetResult2());
            fc.setIsY2(true);
            


        }
        /// <summary>
        /// Writes one "caption = value" label per parameter to the experiment form, in English or
        /// the other caption by the language setting.
        /// </summary>
        void show_right_viewer(List<one_line_in_right_view> rv)
        {
            for (int i = 0; i < rv.Count; ++i)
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
        /// <summary>
        /// Kept for Save; Load and the overlay methods overwrite it with the peak settings decoded
        /// from file.
        /// </summary>
        public override void set_peak(PeakDefault peak)
        {
            peak_data = peak;
        }
        public PeakDefault get_peak_data()
        {
            return peak_data;
        }


	
    }

    /// <summary>
    /// Holds a graph's title, axis labels, result names, second-axis flags and axis ranges for
    /// passing to the forms.
    /// </summary>
    public class FormConfig
    {
        private String Title;
        private String XAxis;
        private String X2Axis;
        private String YAxis;
        private String Y2Axis;
        private bool IsY2;
        private bool IsX2;
        private String Yresult;
        private String Y2result;
        private String X2result;
        private float xmin;
        private float xmax;
        private float ymin;
        private float ymax;
        private float zmin;
        private float zmax;
        private float xinc;
        private float yinc;
        public void setTitle(String aTitle)
        {
            this.Title = aTitle;
        }
        public String getTitle()
        {
            return this.Title;
        }
        public void setXAxis(String aXAxis)
        {
            this.XAxis = aXAxis;
        }
        public String getXAxis()
        {
            return this.XAxis;
        }
        public void setYAxis(String aYAxis)
        {
            this.YAxis = aYAxis;
        }
        public String getYAxis()
        {
            return this.YAxis;
        }
        public void setY2Axis(String aY2Axis)
        {
            this.Y2Axis = aY2Axis;
        }
        public String getY2Axis()
        {
            return this.Y2Axis;
        }
        public void setX2Axis(String aX2Axis)
        {
            this.X2Axis = aX2Axis;
        }
        public String getX2Axis()
        {
            return this.X2Axis;
        }
        public void setIsY2(bool aIsY2)
        {
            this.IsY2 = aIsY2;
        }
        public bool getIsY2()
        {
            return this.IsY2;
        }
        public void setIsX2(bool aIsX2)
        {
            this.IsX2 = aIsX2;
        }
        public bool getIsX2()
        {
            return this.IsX2;
        }
        public void setYresult(String aYresult)
        {
            this.Yresult = aYresult;
        }
        public String getYresult()
        {
            return this.Yresult;
        }
        public void setY2result(String aY2result)
        {
            this.Y2result = aY2result;
        }
        public String getY2result()
        {
            return this.Y2result;
        }
        public void setX2result(String aX2result)
        {
            this.X2result = aX2result;
        }
        public String getX2result()
        {
            return this.X2result;
        }
        public void setXmin(float aXmin)
        {
            this.xmin = aXmin;
        }
        public float getXmin()
        {
            return this.xmin;
        }
        public void setXmax(float aXmax)
        {
            this.xmax = aXmax;
        }
        public float getXmax()
        {
            return this.xmax;
        }
        public void setYmin(float aYmin)
        {
            this.ymin = aYmin;
        }
        public float getYmin()
        {
            return this.ymin;
        }
        public void setYmax(float aYmax)
        {
            this.ymax = aYmax;
        }
        public float getYmax()
        {
            return this.ymax;
        }
        public void setZmin(float aZmin)
        {
            this.zmin = aZmin;
        }
        public float getZmin()
        {
            return this.zmin;
        }
        public void setZmax(float aZmax)
        {
            this.zmax = aZmax;
        }
        public float getZmax()
        {
            return this.zmax;
        }
        public void setXinc(float aXinc)
        {
            this.xinc = aXinc;
        }
        public float getXinc()
        {
            return this.xinc;
        }
        public void setYinc(float aYinc)
        {
            this.yinc = aYinc;
        }
        public float getYinc()
        {
            return this.yinc;
        }
    }
    
	
}
