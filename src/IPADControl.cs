/*
 * Runs one IPAD experiment on the control card, draws its data live, and saves, exports, loads and
 * overlays the results. PaintProc sends the start command, starts a UI timer and launches
 * ReadingProc on a worker thread. The worker decodes 512-byte packets and passes them to the
 * plotting filter. It then signals StopEvent or OutTimeEvent, which TimerProcess consumes on the
 * UI thread to move the shared experiment state and end the run. Stop, Pause and Resume each send
 * a numbered command through the same open, encode and write sequence.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using ZedGraph;

namespace SECMGUI
{
    class IPADControl : ExpControl
    {
        /// <summary>
        /// Each event is set by ReadingProc and consumed by TimerProcess. Because they auto-reset,
        /// one signal triggers only one state change.
        /// </summary>
        AutoResetEvent StopEvent = new AutoResetEvent(false);  //experiment terminated
        AutoResetEvent OutTimeEvent = new AutoResetEvent(false);  //read usb time out


        /// <summary>
        /// Holds the last parameter reply decoded by read_for_protocol.
        /// </summary>
        IPAD_parameter_struct parameter_struct;

        /// <summary>
        /// Filled only when a ReadingProc loop ends, and replaced wholesale by Load. Save reads
        /// from this list.
        /// </summary>
        List<IPAD_data_struct> all_data_list = new List<IPAD_data_struct>();

        //Timer will check the AutoResetEvent to update the GUI
        System.Windows.Forms.Timer zedgraph_refresh;

        //reading thread
        Thread reading;

        //sleep for Qtime seconds.
        float Qtime;
		
		FormConfig fc=new FormConfig();
		
		IPADParameter ipad=new IPADParameter();
		
		PeakDefault peak_data=new PeakDefault();

        IPADFileControl ipad_file = new IPADFileControl();

		SECMMainForm mainForm;
		
		SecmForm sf;
		
		TechData current_tech;
		
		/// <summary>
		/// These lists are never cleared in this class, so each overlay call passes every curve
		/// collected since this object was created. draw_list_1 only gets a curve for data whose
		/// WE2Mode is not 1.
		/// </summary>
		List<PointPairList> draw_list_1=new List<PointPairList>();
		List<PointPairList> draw_list=new List<PointPairList>();

        //Timer will check the AutoResetEvent to update the GUI
        private void TimerProcess(Object myObject, EventArgs myEventArgs)
        {
            // Waits up to 10 ms per event. The read thread ending normally is reported as
            // last_packet, while a read error or time-out is reported as stop.
            if (StopEvent.WaitOne(10, true))
            {
                GlobalParameter.experiment_state.state_migrate(ExperimentState.msg.last_packet);
                sf.setRun(false);
                zedgraph_refresh.Stop();
            }
            if (OutTimeEvent.WaitOne(10, true))
            {
                GlobalParameter.experiment_state.state_migrate(ExperimentState.msg.stop);
                sf.setRun(false);
                zedgraph_refresh.Stop();
            }
            // Runs on every tick, so the graph keeps refreshing until one of the events stops the
            // timer.
            sf.refresh_zedgraph();
        }

        public override void Stop()
        {
			// The device is opened before each write, because the command may be sent while no run
			// is active.
			ConfigData.ic.OpenFile();
            Data_stream ds = new Data_stream();
			Protocol_Analysis_up ana = new Protocol_Analysis_up();
			
			send_command sc=new send_command(7001);
			ana.encode_send_command(sc,ref ds);
			
			ConfigData.ic.WriteFile(ds);
        }

        public override void Pause()
        {
            ConfigData.ic.OpenFile();
            Data_stream ds = new Data_stream();
			Protocol_Analysis_up ana = new Protocol_Analysis_up();
			
			send_command sc=new send_command(7002);
			ana.encode_send_command(sc,ref ds);
			
			ConfigData.ic.WriteFile(ds);
		}

        /// <summary>
        /// Expects PaintProc to have run first, since zedgraph_refresh is stopped before it is
        /// replaced. The new timer ticks every 50 ms instead of 100 ms.
        /// </summary>
        public override void Resume()
        {
			//start zedgraph_refresh timer
            zedgraph_refresh.Stop();
            zedgraph_refresh = new System.Windows.Forms.Timer();
            zedgraph_refresh.Tick += new EventHandler(TimerProcess);
            zedgraph_refresh.Interval = 50;
            zedgraph_refresh.Stop();
            zedgraph_refresh.Start();

            //reset the AutoResetEvent
            StopEvent.Reset();
			// Clearing leftover signals stops the new timer from ending the run as soon as it
			// first ticks.
			OutTimeEvent.Reset();
			
			//send command
            resumecmd();

			//start reading thread
            if (reading == null || !reading.IsAlive)
            {
                // A new reader is started only when the previous thread has exited. This keeps two
                // threads from reading the same device.
                reading = new Thread(new ThreadStart(ReadingProc));
                reading.Start();	
            }
        }
		
        /// <summary>
        /// Code 7003 follows the same path as start (7000), Stop (7001) and Pause (7002).
        /// </summary>
        private void resumecmd()
        {
            ConfigData.ic.OpenFile();
			
            Data_stream ds = new Data_stream();
			Protocol_Analysis_up ana = new Protocol_Analysis_up();
			
			send_command sc=new send_command(7003);
			ana.encode_send_command(sc,ref ds);
			
			ConfigData.ic.WriteFile(ds);
        }

        // 7000 command    
        private void start()
        {
            ConfigData.ic.OpenFile();
			
            Data_stream ds = new Data_stream();
			Protocol_Analysis_up ana = new Protocol_Analysis_up();
			
			send_command sc=new send_command(7000);
			ana.encode_send_command(sc,ref ds);
			
			ConfigData.ic.WriteFile(ds);
        }

        //The main programmer for one excute.
        //including: create zedgraph_refresh timer, send command to control card,
        //sleep for Qtime seconds and create reading thread.
        public override void PaintProc()
        {
            // Timer for per 0.1s
            zedgraph_refresh = new System.Windows.Forms.Timer();
            // The timer is started before the start command, so events signalled by an early
            // failure are still caught.
            zedgraph_refresh.Tick += new EventHandler(TimerProcess);
            zedgraph_refresh.Interval = 100;
            zedgraph_refresh.Stop();
            zedgraph_refresh.Start();

            //reset the AutoResetEvent
            StopEvent.Reset();
			// Clears signals left over from an earlier run, which TimerProcess would otherwise
			// take for this run's end.
			OutTimeEvent.Reset();
			
			//send command
            start();

            //sleep for Qtime seconds
            Thread.Sleep((int)(Qtime * 1000));

            // Cleared only after the start command and the Qtime wait, just before the reader
            // begins.
            TechniqueData.setStopped(false);
			
			//enble run
            sf.setRun(true);

            //Reading thread
            reading = new Thread(new ThreadStart(ReadingProc));
            reading.Start();
        }
		

        private void ReadingProc()
        {
            // Accumulates every decoded point of this thread's run. The filter gets the whole
            // growing list after each packet.
            List<IPAD_data_struct> datastruct = new List<IPAD_data_struct>();
			ipad_filter_data ipad_filter=new ipad_filter_data();
				
            while (true)
            {
                byte[] buffer = new byte[512];

                int ret = ConfigData.ic.ReadFileSync(ref buffer);

                // On a read error the points gathered so far are kept. Only OutTimeEvent is
                // raised, so TimerProcess reports stop, not last_packet.
                if (ret != 0) //Read error or time out
                {
                    all_data_list.AddRange(datastruct);
                    OutTimeEvent.Set();
                    return;
                }
                    IPAD_data_stream ds = new IPAD_data_stream();
                    ds.size = 512;
                    ds.buffer = buffer;

                    // When decoding returns false, the loop ends and StopEvent is set after the
                    // data is published.
                    if (!new Protocol_Analysis_up().decode_IPAD_data(ref datastruct, ds))
                    {
                        break;
                    }
					ipad_filter.set_ipad_data(datastruct,sf);
                    ipad_filter.filter_y1_data();
					// The second curve is drawn only when get_fc enabled Y2, that is, when WE2Mode
					// is 2 to 5.
					if(fc.getIsY2())
					{
						ipad_filter.filter_y2_data();
					}
            }

            // Results are published only after the loop ends, so Save during a run sees the
            // previous run's data. After a pause the resumed points follow those read before it.
            all_data_list.AddRange(datastruct);
			
            StopEvent.Set();
        }

		protected override void refresh_ir_dr_from_gui()
        {
            // Resends the full IPAD parameter block, including sensitivity, and ignores the
            // returned code.
            send_parameter();
		}
		
        protected override void set_sensitivity()
        {
            // Creates the shared IRData on first use, so later calls only update its sensitivity.
            if (GlobalParameter.irdata != null)
            {
                GlobalParameter.irdata.setSensitivity(TechniqueData.getIPADParameter().Sensitivity);
            }
            else
            {
                GlobalParameter.irdata = new IRData();
                GlobalParameter.irdata.setSensitivity(TechniqueData.getIPADParameter().Sensitivity);
            }

        }

		
        private void parameter_to_protocol(ref Data_stream ipad_stream)
        {
            IPAD_struct ipad_struct = new IPAD_struct(TechniqueData.getIPADParameter());
            new Protocol_Analysis_up().encode_IPAD_struct(ipad_struct, ref ipad_stream);
        }


        private void send_protocol(Data_stream ipad_stream)
        {
            ConfigData.ic.WriteFile(ipad_stream);
        }

        public int read_for_protocol()
        {
            Data_stream ds = new Data_stream();
            // Any non-zero ReadFile status becomes the disconnected code, and parameter_struct is
            // left unchanged.
            if (ConfigData.ic.ReadFile(ref ds) != 0)
            {
                return Err_Code.create_code_disconnectted().get_code();
            }

            IPAD_parameter_struct ps = new IPAD_parameter_struct();
            new Protocol_Analysis_up().decode_IPAD_paramter_struct(ref ps, ds);

            parameter_struct = ps;
            // The device's own result field becomes the return code that send_parameter wraps in
            // Err_Code.
            return (int)ps.result;
        }

        /// <summary>
        /// Order matters: sensitivity is stored first, then the device is opened, and parameters
        /// are sent only if opening returned 0. The reply is read back on the same connection.
        /// </summary>
        public Err_Code send_parameter()
        {
            set_sensitivity();
			
            if(ConfigData.ic.OpenFile()!=0)
			{
				return Err_Code.create_code_disconnectted();
			}
				
            Data_stream ipad_stream = new Data_stream();
			
            parameter_to_protocol(ref ipad_stream);

            send_protocol(ipad_stream);

            return new Err_Code(read_for_protocol());
        }

        public override void SetForm(SECMMainForm amain,IForm asf)
        {
			// The cast throws if asf is not a SecmForm.
			sf=(SecmForm)(asf);
			mainForm=amain;
			
			_ = new SecmForm.is_enable_close(GlobalParameter.experiment_state.is_enable_closed);
						
			//IPAD
			get_fc();
			
			//call SecmForm.setControl() function.
			sf.setControl(this);

			//call SecmForm.CreateGraph function.
			sf.CreateGraph(fc);
			//call SecmForm.setTech function.
			sf.setTech();			
			//call SecmForm.setLable funciton
			sf.setLable(" ");
			
			ipad_right_view rv=new ipad_right_view(ipad);
			show_right_viewer(rv.get_right_view_list());	
		}
		
		private void get_fc()
		{
			current_tech=TechSetting.getTechData();
			ipad=TechniqueData.getIPADParameter();
			
			fc.setTitle(current_tech.GetTech());
			fc.setXAxis(current_tech.GetXAxis());
			fc.setYAxis(current_tech.GetYAxis());
			
			fc.setIsX2(false);
			fc.setYresult(current_tech.GetResult1());
			fc.setY2result(current_tech.GetResult2());
			
			// WE2Mode 1 turns the second Y axis off and 2 to 5 turn it on. Any other value leaves
			// fc's previous IsY2 setting in place.
			switch((int)(ipad.WE2Mode))
			{
			case 2:
				fc.setIsY2(true);
				break;
			case 4:
				fc.setIsY2(true);
				break;
			case 1:
				fc.setIsY2(false);
				break;
			case 5:
				fc.setIsY2(true);
				break;
			case 3:
				fc.setIsY2(true);
				break;
			}			
		}
		
		/// <summary>
		/// Adds one "caption = value" label per line, using the English caption when the language
		/// is EN and the _ch caption otherwise.
		/// </summary>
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

        public override void set_peak(PeakDefault peak)
        {
            peak_data = peak;
        }

        public PeakDefault get_peak_data()
        {
            return peak_data;
        }

		public override void Save(string path)
		{
			// The current run data, parameters and peaks are loaded into ipad_file before it
			// converts them to the binary lists.
			ipad_file.save_export_init(all_data_list,ipad,peak_data);
		
			List<List<float>> data=new List<List<float>>();
			List<float> context_list=new List<float>();
			ipad_file.experiment_data_to_save_bin(ref data,ref context_list);
			
			FileSaveLoad fsl=new FileSaveLoad();
			fsl.savedata(data,context_list,current_tech,path);
		}
		
		public override void Export(string path)
		{
			List<List<float>> data=new List<List<float>>();
			List<one_line_in_export> context_list=new List<one_line_in_export>();
			
			// No init step runs here, so the export content depends on what ipad_file already
			// holds.
			ipad_file.experiment_data_to_export_data(ref data,ref context_list);

			FileSaveLoad fsl=new FileSaveLoad();
			fsl.exportdata(data,context_list,current_tech,path);
		}

        public override void Load(List<float> data,SECMMainForm secm_main,IForm m_sf)
        {
			// A fresh list is used so loaded points replace any data from a live run instead of
			// being appended to it.
			all_data_list=new List<IPAD_data_struct>();
			
            ipad_file.load_bin(data,ref ipad,ref all_data_list,ref peak_data);
			
			// Stored before SetForm, because get_fc inside SetForm reads the parameters back from
			// TechniqueData.
			TechniqueData.setIPADParameter(ipad);
			
			SetForm(secm_main,m_sf);
			
            ipad_filter_data ipad_filter = new ipad_filter_data();
            ipad_filter.set_ipad_data(all_data_list, sf);
            // The _load filter variants are used here, and peaks are applied only after the curves
            // are drawn.
            ipad_filter.filter_y1_data_load();
            if (fc.getIsY2())
            {
                ipad_filter.filter_y2_data_load();
            }
				
			sf.refresh_zedgraph();
			
			sf.set_peak(peak_data);
			sf.peak();
		}
		
		public override void OnOverlay(List<List<float>> all_data,SECMMainForm secm_main, OverlayForm of)
		{
			of.setTech(TechSetting.getTechData().GetTechName());
			
			List<IPAD_data_struct> list_data=new List<IPAD_data_struct>();
			
            // The first dataset sets the technique parameters and chart settings. Later ones only
            // add curves, and each load_bin overwrites peak_data, so the last dataset's peaks
            // remain.
            ipad_file.load_bin(all_data[0], ref ipad, ref list_data, ref peak_data);

			ipad_struct_to_draw_list(ipad,list_data);
			
			TechniqueData.setIPADParameter(ipad);
			
			get_fc();
			
			of.set_fc(fc);
			
			ipad_right_view ipad_rv=new ipad_right_view(ipad);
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
				IPADParameter ipad_k=new IPADParameter();
				list_data=new List<IPAD_data_struct>();
				
				ipad_file.load_bin(all_data[k],ref ipad_k,ref list_data,ref peak_data);
				
				ipad_struct_to_draw_list(ipad_k,list_data);
			}
			
			of.add_curve(draw_list);
			of.add_curve_we2(draw_list_1);

			of.overlay();
			
		}
		
		/// <summary>
		/// Plots current against potential, not against time. For example, datasets with WE2Mode 2,
		/// 1 and 3 add three curves to draw_list but only two to draw_list_1.
		/// </summary>
		private void ipad_struct_to_draw_list(IPADParameter ipad,List<IPAD_data_struct> in_data)
		{
			PointPairList result_list=new PointPairList();
			PointPairList result_we2_list=new PointPairList();
			
			
			for(int i=0;i<in_data.Count;i++)
			{
				if((int)ipad.WE2Mode!=1)
				{
					result_we2_list.Add(in_data[i].potential,in_data[i].current_2);
				}
				
				result_list.Add(in_data[i].potential,in_data[i].current_1);
			}
			
			if((int)ipad.WE2Mode!=1)
			{
				draw_list_1.Add(result_we2_list);
			}
			draw_list.Add(result_list);
		}
		
		public override void AddOverlay(List<List<float>> all_data,SECMMainForm secm_main,OverlayForm of)
		{
			List<IPAD_data_struct> list_data=new List<IPAD_data_struct>();
			
			// Starts at index 0 and leaves the chart settings unchanged, so every dataset here is
			// added only as extra curves.
			for(int k=0;k<all_data.Count;k++)
			{
				IPADParameter ipad_k=new IPADParameter();
				list_data=new List<IPAD_data_struct>();
				
				ipad_file.load_bin(all_data[k],ref ipad_k,ref list_data,ref peak_data);
				
				ipad_struct_to_draw_list(ipad_k,list_data);
			}
			
			of.add_curve(draw_list);
			of.add_curve_we2(draw_list_1);

			of.overlay();
			
		}
    }
}
