using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using ZedGraph;

namespace SECMGUI
{
    /// <summary>
    /// Sends IMPT points to the graph incrementally. Each cursor counts the points already drawn
    /// for its curve, so calling again after the list grows draws only the new points.
    /// </summary>
    class impt_filter_data
    {
        List<IMPT_data_struct> m_impt_data;
        int cursor1_for_filter;
        int cursor2_for_filter;
        SecmForm m_sf;

        /// <summary>
        /// The cursors are not reset here. If a different or shorter list is passed to the same
        /// instance, its first points are skipped.
        /// </summary>
        public void set_impt_data(List<IMPT_data_struct> impt_data,SecmForm sf)
        {
            m_impt_data = impt_data;
            m_sf = sf;
        }

        public void filter_y1_data()
        {
            //filter data
            //y1
            while (cursor1_for_filter < m_impt_data.Count)
            {
                //time,amplitude
                m_sf.addPointIMP(m_impt_data[cursor1_for_filter].time, m_impt_data[cursor1_for_filter].amplitude);
                cursor1_for_filter++;
            }
        }

        public void filter_y2_data()
        {
            //filter data
            //y2
            while (cursor2_for_filter < m_impt_data.Count)
            {
                //time,phase
                m_sf.addPointIMP2(m_impt_data[cursor2_for_filter].time, m_impt_data[cursor2_for_filter].phase);
                cursor2_for_filter++;
            }
        }
    }

    /// <summary>
    /// providing experiment control for impedance-time technique
    /// </summary>
    class IMPTControl : ExpControl
    {
        //Timer will check the AutoResetEvent to update the GUI
        System.Windows.Forms.Timer zedgraph_refresh;

        //reading thread
        Thread reading;

        //sleep for Qtime seconds.
        float Qtime;
		
		/// <summary>
		/// Number of 100 ms timer ticks per sample, set to SampleInterval × 10. For example, an
		/// interval of 2 gives a Tick of 20, so one sample is taken every 2 s.
		/// </summary>
		int Tick;
		
		IMPTFileControl impt_file=new IMPTFileControl();
		
		Dictionary<string,float> dict;//potential-current list from file
		
		List<PointPairList> draw_list_1=new List<PointPairList>();
		List<PointPairList> draw_list=new List<PointPairList>();
		
		bool Stopped;
		bool ReadFailed;

		SECMMainForm mainForm;
		
		SecmForm sf;
		
		TechData current_tech;

        AutoResetEvent StopEvent = new AutoResetEvent(false);  //experiment terminated
        AutoResetEvent OutTimeEvent = new AutoResetEvent(false);  //read usb time out

        AutoResetEvent TimeEvent = new AutoResetEvent(false);  //sample interval elapsed
		/// <summary>
		/// Counts ticks up to Tick. When it reaches Tick, TimeEvent is set and the count starts
		/// again at 1.
		/// </summary>
		int TickNum=1;   //1,2,3,1,2,3,1,2,3,1,...


        List<IMPT_data_struct> all_data_list = new List<IMPT_data_struct>();

        impt_filter_data filter = new impt_filter_data();
		
		List<float> potential = new List<float>();  

        List<float> frequency = new List<float>();
        
        //for pretest
        //used to save the in data of one measurement ,and then to calculate the Z information
        List<float> indataX = new List<float>();
        List<float> indataY = new List<float>();
        
        //sensitivity list
        double[] senList=new double[14];
        
        /// <summary>
        /// Default sensitivity: 1.0 means senList[1], the first range tried.
        /// </summary>
        float V=1.0f;

        //frequence to sensitivity
        Dictionary<float, float> frequence_sensitivity = new Dictionary<float, float>();

        float max_sensitivity = 1.0f;
		
		PeakDefault peak_data=new PeakDefault();
		
		FormConfig fc=new FormConfig();
		
		IMPTParameter impt=new IMPTParameter();

		public override void Save(string path)
		{
			impt_file.save_export_init(all_data_list,impt,peak_data);
		
			List<List<float>> data=new List<List<float>>();
			List<float> context_list=new List<float>();
			impt_file.experiment_data_to_save_bin(ref data,ref context_list);
			
			FileSaveLoad fsl=new FileSaveLoad();
			fsl.savedata(data,context_list,current_tech,path);
		}
		
		public override void Export(string path)
		{
			List<List<float>> data=new List<List<float>>();
			List<one_line_in_export> context_list=new List<one_line_in_export>();
			
			impt_file.experiment_data_to_export_data(ref data,ref context_list);

			FileSaveLoad fsl=new FileSaveLoad();
			fsl.exportdata(data,context_list,current_tech,path);
		}

		public override void Load(List<float> data,SECMMainForm secm_main,IForm m_sf)
        {
			List<IMPT_data_struct> list_data=new List<IMPT_data_struct>();
			
			impt_file.load_bin(data,ref impt,ref list_data,ref peak_data);
			
			TechniqueData.setIMPTParameter(impt);
			
			SetForm(secm_main,m_sf);
			
			impt_filter_data filter=new impt_filter_data();
			filter.set_impt_data(list_data,sf);
			filter.filter_y1_data();
			if(fc.getIsY2())
			{
				filter.filter_y2_data();
			}
			sf.refresh_zedgraph();
		}
		
		public override void OnOverlay(List<List<float>> all_data,SECMMainForm secm_main, OverlayForm of)
		{
			of.setTech(TechSetting.getTechData().GetTechName());
			
			List<IMPT_data_struct> list_data=new List<IMPT_data_struct>();
			
			impt_file.load_bin(all_data[0], ref impt, ref list_data, ref peak_data);

			impt_struct_to_draw_list(impt,list_data);
			
			TechniqueData.setIMPTParameter(impt);
			
			get_fc();
			
			of.set_fc(fc);
			
			impt_right_view ipad_rv=new impt_right_view(impt);
			List<one_line_in_right_view> l=ipad_rv.get_right_view_list();
			for(int i=0;i<l.Count;i++)
			{
				if(ALLConfig.current_language==ALLConfig.language_mode.EN)
				{
					of.setLable(l[i].get_caption_name_en()+" = "+l[i].get_value());
				}
				else
				{
					of.setLable(l[i].get_caption_name_ch()+" = "+l[i].get_value());
				}
				
			}				
			
			for(int k=1;k<all_data.Count;k++)
			{
				IMPTParameter ipad_k=new IMPTParameter();
				list_data=new List<IMPT_data_struct>();
				
				impt_file.load_bin(all_data[k],ref ipad_k,ref list_data,ref peak_data);
				
				impt_struct_to_draw_list(ipad_k,list_data);
				
			}
			of.add_curve(draw_list);
			of.add_curve_we2(draw_list_1);

			of.overlay();
		}
		
		/// <summary>
		/// Only the amplitude curve is added. The phase points are collected but never stored.
		/// </summary>
		private void impt_struct_to_draw_list(IMPTParameter impt,List<IMPT_data_struct> in_data)
		{

			PointPairList result_y1_list=new PointPairList();
			PointPairList result_y2_list=new PointPairList();
			for(int i=0;i<in_data.Count;i++)
			{
	
				result_y1_list.Add(in_data[i].time,in_data[i].amplitude);
                result_y2_list.Add(in_data[i].time, in_data[i].phase);
			}			

			draw_list.Add(result_y1_list);
		}
		
		public override void AddOverlay(List<List<float>> all_data,SECMMainForm secm_main,OverlayForm of)
		{
			List<IMPT_data_struct> list_data=new List<IMPT_data_struct>();
			
			for(int k=0;k<all_data.Count;k++)
			{
				IMPTParameter impt_k=new IMPTParameter();
				list_data=new List<IMPT_data_struct>();
				
				impt_file.load_bin(all_data[k],ref impt_k,ref list_data,ref peak_data);
				
				impt_struct_to_draw_list(impt_k,list_data);
				
			}
			
			of.add_curve(draw_list);
			of.add_curve_we2(draw_list_1);

			of.overlay();
		}

        /// <summary>
        /// IMP finction
        /// </summary>
        /// <param name="freq">the frequency that will be send</param>
        /// <param name="sensitivity">the sensitivity option that will be send</param>
        private void IMP(float freq, float sensitivity,int X_time)
        {
            //send freq and sensitivity
            SendSen(freq,sensitivity);

            //read indata
            List<double> inDataX;
            List<double> inDataY;

            read_for_IMP(out inDataX,out inDataY);
            if (ReadFailed)
            {
                return;
            }
			
            //calculate impedance

            Complex_impedance impedance = new Complex_impedance();
            double Z1 = 0;
            double real=0;
            double imagninary=0;
            double phase = 0;

            impedance.complex_impedance(inDataX, inDataX.Count, inDataY, freq, ref Z1, ref real, ref imagninary, ref phase);

            //create IMPT_data_struct
            IMPT_data_struct tmpData = new IMPT_data_struct();
            tmpData.time=X_time;
            tmpData.amplitude=(float)(Z1);
			tmpData.phase=(float)(phase);
			
			tmpData.real_part=(float)(real);
			tmpData.imaginary_part=(float)(imagninary);

            //push to data list
            all_data_list.Add(tmpData);

            //filter the data
            filter.set_impt_data(all_data_list, sf);
            filter.filter_y1_data();
            filter.filter_y2_data();

            Console.WriteLine("freq + amplitude + phase:" + freq + " " + Z1 + " " + phase);
        }

        /// <summary>
        /// Choose the corresponding frequency according to the input
        /// @input frequency
        /// @return frequency to be send
        /// </summary>
        private float ChooseFreq(float freq)
        {
            //initial value
            float returnvalue = 0.5f;
            //if condition1, then return 0.5
            if (freq < 1 && freq >= 0)
            {
                returnvalue = 0.5f;
                return returnvalue;
            }
            //if 1 <= freq < 10^5 
            for (int index = 0; index < 5; index++)
            {
                if (freq >= Math.Pow(10, index) && freq < Math.Pow(10, index+1))
                {
                    returnvalue = (float)(0.5 * Math.Pow(10, index+1));
                    return returnvalue;
                }
            }
            return (float)(0.5 * Math.Pow(10, 5));
        }


        /// <summary>
        /// Look up the sensitivity corresponding to the specific frequency, 
		/// measure and save the data if it is unavilable
        /// </summary>
        /// <returns>If the value of frequency and sensitivity are avaiable</returns>
        private bool LookupSensitivity(float freq)
        {
            //choose freq
            float choosedfreq = ChooseFreq((float)freq);

            //look up whether exist in list
            if (frequence_sensitivity.ContainsKey(choosedfreq))
            {
                return true;
            }
			
            //if not exist in list
            //measure and add to list
            float s = ChooseSensitivityOnCurrent(choosedfreq, 2f);
            Console.WriteLine("sensitivity choosen:" + s);
            // -1 means the current exceeds even the first range, and nothing is cached. -2 is
            // never returned by ChooseSensitivityOnCurrent but is still handled here.
            if (s != -1 && s != -2)
            {
                frequence_sensitivity.Add(choosedfreq, s);
                return true;
            }
            else if (s == -1)
            {
                return false;
            }
            else
            {
				MessageBox.Show("-2 Error");
				
                return false;
            }            
        }

        #region choose sensitivity

        /// <summary>
        /// Send the sensitivity
        /// </summary>
        /// <param name="frequency">the frequency that will be send</param>
        /// <param name="sensitivity">the sensitivity option that will be send</param>
        private void SendSen(float frequency, float sensitivity)
        {
            Data_stream ds = new Data_stream();

            //commandIMPT
            IMPT_struct impStruct = new IMPT_struct(impt);
            impStruct.set_frequency_sensitivity(frequency,sensitivity);

            new Protocol_Analysis_up().encode_IMPT_struct(impStruct, ref ds);

			send_protocol(ds);
        }

        /// <summary>
        /// Reads packets until the point count is zero or the read fails, keeping only the first
        /// float of each pair. A read failure also sets OutTimeEvent, which ends the run on the
        /// next timer tick.
        /// </summary>
        private List<float> read_for_sensitivity()
        {
            int indexResult = 0;
            byte[] buffer = new byte[512];
                     
            List<float> indataY = new List<float>();

            while (true)
            {
                indexResult = ConfigData.ic.ReadFileSync(ref buffer);
                if (indexResult != 0) //Read error or time out
                {
                    OutTimeEvent.Set();
                    break;
                }

                //decode
                // The first 4byte express ERROR FLAG or not
                // The second 4byte express 'point number' data read back
                // The rest part express the point number data
                // floatx and floaty

                float intZero = System.BitConverter.ToSingle(buffer, 4);
                if (intZero == 0)
                {
                    break;
                }
                // The bound is count × 4 + 4 with a step of 8, so a count of n gives about n/2
                // pairs. For example, a count of 10 reads the offsets 8, 16, 24, 32 and 40.
                for (int i = 8; i < (int)intZero * 4 + 4; i = i + 8)
                {
                    //floating point data
                    float tmpX = System.BitConverter.ToSingle(buffer, i);
                    float tmpY = System.BitConverter.ToSingle(buffer, i + 4);
                    //push the current to data list
                    indataY.Add((float)tmpX);

                }
            }

            return indataY;
        }

        /// <summary>
        /// The same packet layout as read_for_sensitivity, but both floats of each pair are kept.
        /// The caller passes its lists so that X goes to current and Y goes to potential.
        /// </summary>
        private void read_for_IMP(out List<double> current, out List<double> potential)
        {
            int indexResult = 0;
            byte[] buffer = new byte[512];

            current=new List<double>();
            potential=new List<double>();
            ReadFailed = false;
			

            while (true)
            {
                indexResult = ConfigData.ic.ReadFileSync(ref buffer);

                if (indexResult != 0) //Read error or time out
                {
                    OutTimeEvent.Set();
                    ReadFailed = true;
                    return;
                }

                //decode
                // The first 4byte express ERROR FLAG or not
                // The second 4byte express 'point number' data read back
                // The rest part express the point number data
                // floatx and floaty
                float intZero = System.BitConverter.ToSingle(buffer, 4);
                if (intZero == 0)
                {
                    return;
                }
                for (int i = 8; i < (int)intZero * 4 + 4; i = i + 8)
                {
                    //floating point data
                    float tmpX = System.BitConverter.ToSingle(buffer, i);
                    float tmpY = System.BitConverter.ToSingle(buffer, i + 4);
                    //push to data list
                    current.Add((double)tmpX);
                    potential.Add((double)tmpY);

                }
            }
        }

        /// <summary>
        /// first condition for each sending result
        /// </summary>
        /// <param name="current">All current inspect from the result</param>
        /// <param name="i">current sensitivity</param>
        /// <returns></returns>
        private bool condition1_for_choosing_sensitivity(List<float> current, int i)
        {
            // The signal is in range when all samples lie within ±8 × the range value.
            return current.Max() < senList[i] * 8 && current.Min() > senList[i] * (-8);
        }

        private bool condition2_for_choosing_sensitivity(List<float> current, int i, float fact)
        {
            // The swing is large enough when max − min exceeds fact × the range value.
            return (current.Max() - current.Min()) > senList[i] * fact;
        }

        /// <summary>
        /// Choose sensitivity according to current value
        /// </summary>
        /// <param name="freq_to_sent">the frequency that will be send</param>
        /// <param name="fact">the parameter for distingtion</param>
        /// <returns></returns>
        public float ChooseSensitivityOnCurrent(float freq_to_sent, float fact)
        {
            //test print out 
            for (int i = 0; i < frequency.Count; i++)
            {
                Console.WriteLine(frequency[i]);
            }
            
            Console.WriteLine("==============\nchoosing freq:"+freq_to_sent+" s:1");
            int index = 2;

            SendSen(freq_to_sent, 1);
            // An empty reading is not passed to Max and Min, which need at least one value.
            List<float> inDataY = read_for_sensitivity();
            if (inDataY.Count == 0)
            {
                return -1;
            }
            bool condition1 = condition1_for_choosing_sensitivity(inDataY, 1);
            bool condition2 = condition2_for_choosing_sensitivity(inDataY, 1, fact);

            if (!condition1)
            {
                return -1;
            }
            if (condition1 && condition2)
            {
                return 1;
            }
            for (index = 2; index < 14; index++)
            {
                Console.WriteLine("---------");
                Console.WriteLine("freq:" + freq_to_sent + " s:" + index);
                SendSen(freq_to_sent, (float)(index));
				
                
                inDataY = read_for_sensitivity();
                if (inDataY.Count == 0)
                {
                    return index - 1;
                }
                condition1 = condition1_for_choosing_sensitivity(inDataY, index);
                condition2 = condition2_for_choosing_sensitivity(inDataY, index, fact);
				
				Console.WriteLine("max:" + inDataY.Max());
                Console.WriteLine("min:" + inDataY.Min());
                Console.WriteLine("max-min:" + (inDataY.Max() - inDataY.Min()));
                Console.WriteLine("sen*fact:" + senList[index] * fact);
                Console.WriteLine("sen:" + senList[index]);
                Console.WriteLine("fact:"+fact);
                Console.WriteLine("s*8.0" + (senList[index] * 8.0));
                Console.WriteLine("cond 1:" + condition1);
                Console.WriteLine("cond 2:" + condition2);
                if ((condition1 && condition2) == true)
                {
                    // Returns the previous range even when this range fits. This matches the
                    // out-of-range case and leaves one range of headroom.
                    return index - 1;
                }
                else if (condition1 == false)
                {
                    return index - 1;
                }
            }

            return index - 1;
        }

        #endregion
        // 7000 command    
        private void start()
        {
            Console.WriteLine("start");
            //for compensation with different sensitivity
            #region initiate the sensitivity list

            senList[1] = 1.0e-1;
            senList[2] = 1.0e-2;

            senList[3] = 1.0e-3;
            senList[4] = 1.0e-4;

            senList[5] = 1.0e-5;
            senList[6] = 1.0e-6;

            senList[7] = 1.0e-7;
            senList[8] = 1.0e-8;

            senList[9] = 1.0e-9;
            senList[10] = 1.0e-10;

            senList[11] = 1.0e-11;
            senList[12] = 1.0e-12;

            senList[13] = 1.0e-13;


            #endregion

            ConfigData.ic.OpenFile();
        }

        //Timer will check the AutoResetEvent to update the GUI
        private void TimerProcess(Object myObject, EventArgs myEventArgs)
        {
            if (StopEvent.WaitOne(10, true))//experiment terminated
            {
                GlobalParameter.experiment_state.state_migrate(ExperimentState.msg.last_packet);
                sf.setRun(false);
                zedgraph_refresh.Stop();
            }
            if (OutTimeEvent.WaitOne(10, true))//usb message error
            {
                GlobalParameter.experiment_state.state_migrate(ExperimentState.msg.stop);
                sf.setRun(false);
                zedgraph_refresh.Stop();
                Stopped = true;
                TimeEvent.Set();
            }
            // This paces sampling: the worker thread waits on TimeEvent, which is set here once
            // every Tick ticks.
            if (Tick > 0 && TickNum >= Tick)//timeout
            {
				TimeEvent.Set();
				TickNum=1;
            }
			else
			{
				TickNum++;
			}

            sf.refresh_zedgraph();
        }


        public override void Stop()
        {
			// Only a flag is set. The worker checks it before each sample and sees it after the
			// current sample finishes.
			Stopped=true;
        }

        public override void Pause()
        {
        }

        /// <summary>
        /// Continue command
        /// </summary>
        public override void Resume()
        {
        }

		private void resumecmd()
		{
        }

        //The main programmer for one excute.
        //including: create zedgraph_refresh timer, sent comaand to control card,
        //create reading thread.
        public override void PaintProc()
        {
            // Timer for per 0.1s
            zedgraph_refresh = new System.Windows.Forms.Timer();
            zedgraph_refresh.Tick += new EventHandler(TimerProcess);
            zedgraph_refresh.Interval = 100;
            zedgraph_refresh.Stop();
            zedgraph_refresh.Start();

            //reset the AutoResetEvent
            StopEvent.Reset();
			OutTimeEvent.Reset();
			// Clears any sample signal left over from the previous run, so the first sample waits
			// a full interval.
			TimeEvent.Reset();
			
			//send command
            start();

            //Reading thread
            reading = new Thread(new ThreadStart(ReadingProc));
            reading.Start();
		}
		

        private void ReadingProc()
        {
			//get setting from TechniqueData
			float freqInAHZ=impt.Frequency;
			float s=impt.Sensitivity;
			
            //choose the sensitivity automatically
            if (s < 0.5)
            {
                s = ChooseSensitivityOnCurrent(freqInAHZ, 2f);
                if (s < 0)
                {
                    s = V;
                }
            }

		int indexStart=0;
		int indexEnd=(int)(impt.RunTime);
		Int32 interval=(int)(impt.SampleInterval);
		Tick=interval*10;
		// The timer has counted on while the sensitivity was chosen; counting starts again here,
		// or a TickNum already past Tick would never meet it.
		TickNum=1;

            // index is in seconds. It advances by the interval only after a sample, so RunTime 10
            // with an interval of 2 gives samples at 0, 2, 4, 6 and 8. An interval of 0 gives a
            // Tick of 0, which TickNum never reaches, so no sample is ever taken.
            for (int index = indexStart; index < indexEnd; )
            {
				if (Stopped)
				{
					break;
				}
				
				// A stop is noticed only after the next tick signal, because WaitOne has no
				// timeout.
				if(TimeEvent.WaitOne() && !Stopped)
				{
					IMP(freqInAHZ,s,index);
                    index=index+interval;
				}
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
        /// Encodes the IMP parameters rather than the IMPT ones, and nothing in this class calls
        /// it.
        /// </summary>
        private void parameter_to_protocol(ref Data_stream imp_stream)
        {
            IMP_struct imp_struct = new IMP_struct(TechniqueData.getIMPParameter());
            new Protocol_Analysis_up().encode_IMP_struct(imp_struct, ref imp_stream);
        }

        private void send_protocol(Data_stream imp_stream)
        {
            ConfigData.ic.WriteFile(imp_stream);
        }

        public override void set_peak(PeakDefault peak)
        {
            peak_data = peak;
        }

        public PeakDefault get_peak_data()
        {
            return peak_data;
        }

        public override void SetForm(SECMMainForm amain,IForm asf)
        {
			sf=(SecmForm)(asf);
			mainForm=amain;
			_ = new SecmForm.is_enable_close(GlobalParameter.experiment_state.is_enable_closed);

			//IMPT
			get_fc();
			
			//call SecmForm.setControl() function.
			sf.setControl(this);

			//call SecmForm.CreateGraphToIMP function.
			sf.CreateGraphToIMP(fc,false);
			//call SecmForm.setTech function.
			sf.setTech();			
			//call SecmForm.setLable funciton
			sf.setLable(" ");
			
			impt_right_view ipad_rv=new impt_right_view(impt);
			show_right_viewer(ipad_rv.get_right_view_list());		
		}
		
		private void get_fc()
		{
			current_tech=TechSetting.getTechData();
			impt=TechniqueData.getIMPTParameter();
			
			fc.setTitle(current_tech.GetTech());
			fc.setXAxis(current_tech.GetXAxis());
			fc.setYAxis(current_tech.GetYAxis());
			
			fc.setIsX2(false);
			fc.setYresult(current_tech.GetResult1());
			fc.setY2result(current_tech.GetResult2());
			
			// The second Y curve is always shown, because it carries the phase.
			fc.setIsY2(true);
		}
		
		private void show_right_viewer(List<one_line_in_right_view> rv)
		{
			for(int i=0;i<rv.Count;i++)
			{
				if(ALLConfig.current_language==ALLConfig.language_mode.EN)
				{
					sf.setLable(rv[i].get_caption_name_en()+" = "+rv[i].get_value());
				}
				else
				{
					sf.setLable(rv[i].get_caption_name_ch()+" = "+rv[i].get_value());
				}
				
			}				
		}
    }
}
