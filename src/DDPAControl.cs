/*
 * Defines the DDPAParameter settings record and the control that runs a DDPA experiment on the
 * instrument. The flow matches the CV control: send_parameter pushes settings and reads a reply
 * that also sets the time axis end; PaintProc sends the start command and starts a UI timer and a
 * reader thread; TimerProcess reacts to the reader's StopEvent or OutTimeEvent and redraws. Unlike
 * CV, proc_data pairs consecutive raw samples into one record holding two currents and their
 * difference, written straight into all_data_list during the run. Overlays plot that difference
 * against time, and Save, Export, Load and the overlays go through ddpa_file.
 */
using System;
using System.Collections.Generic;
using System.Threading;


using System.Windows;
using System.Windows.Forms;

using ZedGraph;



namespace SECMGUI
{
    /// <summary>
    /// Flat settings record that load_bin fills and TechniqueData stores. Every member is a float,
    /// mode and cycle count included, so get_fc casts WE2Mode to int and Load multiplies by
    /// NumberOfCycles as a float.
    /// </summary>
    public class DDPAParameter
    {
        public float WE2Mode;
        public float WE2ConstantPotential;
        public float WE2DifferencePotential;
        public float WE2Sensitivity;
        public float SwapWE2WE1;
        public float PotentialFilter;
        public float WE1ConvFilter;
        public float WE1SingleFilter;
        public float WE2ConvFilter;
        public float WE2SingleFilter;
        public float InitialPotential;
        public float FirstCleaningPotential;
        public float FirstCleaningTime;
        public float FirstPulsePotential;
        public float FirstPulseWidth;
        public float SecondPulsePotential;
        public float SecondPulseWidth;
        public float SecondCleaningPotential;
        public float SecondCleaningTime;
        public float ThirdPulsePotential;
        public float ThirdPulseWidth;
        public float FourthPulsePotential;
        public float FourthPulseWidth;
        /// <summary>
        /// Multiplies the summed step times in Load to give the time axis end.
        /// </summary>
        public float NumberOfCycles;
        public float QuietTime;
        public float Sensitivity;
    }
}



namespace SECMGUI
{
    /// <summary>
    /// Holds one run: the form, the parameters, the paired records, and the reader thread and
    /// events linked to the UI timer.
    /// </summary>
    class DDPAControl : ExpControl   
    {

        /// <summary>
        /// Set by the reader when the decode result ends its loop; consumed once by TimerProcess.
        /// </summary>
        private System.Threading.AutoResetEvent StopEvent = new System.Threading.AutoResetEvent(false);
        /// <summary>
        /// Set by the reader when ReadFileSync returns non-zero.
        /// </summary>
        private System.Threading.AutoResetEvent OutTimeEvent = new System.Threading.AutoResetEvent(false);

        /// <summary>
        /// Last reply decoded by read_for_protocol.
        /// </summary>
        private DDPA_parameter_struct parameter_struct;
        private System.Windows.Forms.Timer zedgraph_refresh;
        private System.Threading.Thread reading;

        /// <summary>
        /// Paired records built by proc_data from two raw samples each; filled while the run goes
        /// on and kept across a resume.
        /// </summary>
        private List<DDPA_data_struct> all_data_list = new List<DDPA_data_struct>();

        private DDPAFileControl ddpa_file = new DDPAFileControl();

        // data define
        private List<PointPairList> draw_list_1 = new List<PointPairList>();
        /// <summary>
        /// Overlay curves of current_sub against time, one per loaded file; nothing in this class
        /// adds to draw_list_1, so the WE2 overlay is passed that list as it stands.
        /// </summary>
        private List<PointPairList> draw_list = new List<PointPairList>();
        private FormConfig fc = new FormConfig();
        private DDPAParameter ddpa = new DDPAParameter();
        private PeakDefault peak_data = new PeakDefault();

        /// <summary>
        /// Seconds PaintProc sleeps after the start command.
        /// </summary>
        float Qtime;
        /// <summary>
        /// Index of the next raw sample proc_data reads in the current reader's list; its parity
        /// decides whether a sample opens a record or completes one.
        /// </summary>
        private int cursor_for_ddpa;
        /// <summary>
        /// Kept for the whole run, so a resumed reader plots on from the last pair drawn.
        /// </summary>
        private ddpa_filter_data ddpa_filter = new ddpa_filter_data();
        SECMMainForm mainForm;
        SecmForm sf;
        private TechData current_tech;
        // timer running process !

        private void TimerProcess(Object myObject, EventArgs myEventArgs)
        {                        
            // Each WaitOne blocks the UI thread up to 10 ms. A finish moves the state with
            // last_packet, a timeout with stop; both clear the run flag and stop the timer, and
            // the redraw below still runs on that tick.
            if (this.StopEvent.WaitOne(10, true))
            {                 
                GlobalParameter.experiment_state.state_migrate(ExperimentState.msg.last_packet);
                sf.setRun(false);
                zedgraph_refresh.Stop();
            }

            if (this.OutTimeEvent.WaitOne(10, true))
            {

                
                GlobalParameter.experiment_state.state_migrate(ExperimentState.msg.stop);
                sf.setRun(false);
                zedgraph_refresh.Stop();
            }
            
            sf.refresh_zedgraph();
        }


        /// <summary>
        /// Only sends command 7001; the reader and timer go on until the reader returns.
        /// </summary>
        public override void Stop()
        {
                ConfigData.ic.OpenFile();
                Data_stream tmp_stream = new Data_stream();
                Protocol_Analysis_up protocol = new Protocol_Analysis_up();
                send_command myscmd = new send_command(7001);
                protocol.encode_send_command(myscmd, ref tmp_stream);

                ConfigData.ic.WriteFile(tmp_stream);
        }

        /// <summary>
        /// Only sends command 7002; no thread or timer is stopped here.
        /// </summary>
        public override void Pause()
        {
            ConfigData.ic.OpenFile();
            Data_stream tmp_stream = new Data_stream();
            Protocol_Analysis_up protocol = new Protocol_Analysis_up();
            send_command myscmd = new send_command(7002);
            protocol.encode_send_command(myscmd, ref tmp_stream);
            ConfigData.ic.WriteFile(tmp_stream);
        }

        /// <summary>
        /// Needs zedgraph_refresh from PaintProc, since the first step stops it; the new timer
        /// ticks every 50 ms. If the earlier reader is still alive no second one starts, and its
        /// list and cursor carry on.
        /// </summary>
        public override void Resume()
        {

            zedgraph_refresh.Stop();
            zedgraph_refresh = new System.Windows.Forms.Timer();
            zedgraph_refresh.Tick += new EventHandler(TimerProcess);
            zedgraph_refresh.Interval = 50;
            zedgraph_refresh.Stop();
            zedgraph_refresh.Start();

            // Reset before the resume command so a signal raised before the pause does not stop
            // the new timer on its first tick.
            this.StopEvent.Reset();
            this.OutTimeEvent.Reset();

            resumecmd();

            // A new reader thread is started, and it calls proc_data again on a new list.
            // all_data_list and ddpa_filter are kept, so resumed data is appended to the earlier
            // run.
            if (reading == null || !reading.IsAlive)
            {
                reading = new System.Threading.Thread( new System.Threading.ThreadStart( this.ReadingProc ) );

                reading.Start();
            }
        }

        /// <summary>
        /// Sends command 7003 the same way as start().
        /// </summary>
        private void resumecmd()
        {
            ConfigData.ic.OpenFile();
            Data_stream tmp_stream = new Data_stream();
            Protocol_Analysis_up protocol = new Protocol_Analysis_up();
            send_command myscmd = new send_command(7003);
            protocol.encode_send_command(myscmd, ref tmp_stream);
            ConfigData.ic.WriteFile(tmp_stream);
        }

        /// <summary>
        /// Opens the connection and writes command 7000 encoded by Protocol_Analysis_up.
        /// </summary>
        private void start()
        {
            ConfigData.ic.OpenFile();
            Data_stream tmp_stream = new Data_stream();
            Protocol_Analysis_up protocol = new Protocol_Analysis_up();
            send_command myscmd = new send_command(7000);
            protocol.encode_send_command(myscmd, ref tmp_stream);
            ConfigData.ic.WriteFile(tmp_stream);
        }



        /// <summary>
        /// Starts the 100 ms timer, clears both events and sends the start command, then blocks the
        /// calling thread for Qtime seconds (1.5 gives 1500 ms) before clearing the stopped flag,
        /// showing the run and starting the reader.
        /// </summary>
        public override void PaintProc()
        {
            // run timer process !
            zedgraph_refresh = new System.Windows.Forms.Timer();
            zedgraph_refresh.Tick += new EventHandler(TimerProcess);
            zedgraph_refresh.Interval = 100;
            zedgraph_refresh.Stop();
            zedgraph_refresh.Start();

            // start reset 
            this.StopEvent.Reset();
            this.OutTimeEvent.Reset();

            start();


            // Thread.Sleep
            System.Threading.Thread.Sleep((int)(Qtime * 1000));

            // set stopped flag false
            TechniqueData.setStopped(false);          
            sf.setRun(true);
            // create receive worker thread !

            reading = new System.Threading.Thread(new System.Threading.ThreadStart(this.ReadingProc));
            reading.Start();


        }
        // Receving work thread !
        private void ReadingProc()
        {
            // decode_DDPA_data adds to this list, so it keeps every raw sample read by this
            // reader. proc_data moves through it using cursor_for_ddpa, from its start.
            List<DDPA_data_struct> data_list = new List<DDPA_data_struct>();
            // Reset because this reader's list starts empty: a cursor left at 40 by an earlier
            // reader would skip this reader's first 40 samples.
            cursor_for_ddpa = 0;
            
            while (true)
            {
                // Read one packet !
                byte[] indata = new byte[512];
                int time_out_flag;
                // Each read takes a fresh 512-byte buffer.
                time_out_flag = ConfigData.ic.ReadFileSync(ref indata);



                // set outtime flag !
                if (time_out_flag != 0)
                {
                    // notify ui thread
                    this.OutTimeEvent.Set();
                    // No merge is needed on timeout, since proc_data has already written every
                    // sample read so far into all_data_list.
                    return;
                }
                DDPA_data_stream indata_stream = new DDPA_data_stream();
                indata_stream.size = 512;
                indata_stream.buffer = indata;

                bool is_last_packet = false;
                Protocol_Analysis_up protocol = new Protocol_Analysis_up();


                // Appends the decoded samples to data_list; a false return ends the loop.
                is_last_packet = protocol.decode_DDPA_data(ref data_list, indata_stream);

                if (!is_last_packet)
                {
                    break;
                }

                        // Only samples from cursor_for_ddpa on are processed, so each packet costs
                        // work for its new samples only.
                        proc_data(data_list);
                        

                        // The filter is given all_data_list, the paired records, which include
                        // those from before a pause.
                        ddpa_filter.set_ddpa_data(all_data_list, sf);
                        ddpa_filter.filter_y1_data();                     
            }

            // Signalled only when the decode result ends the loop, not on timeout.
            this.StopEvent.Set();
        }


        /// <summary>
        /// Pairs raw samples: an even index opens a record with that sample's time and current_1,
        /// the next odd index puts its current_1 into current_2 and sets current_sub to current_1
        /// minus current_2. Samples (0.1, 5.0) and (0.2, 3.0) give one record at time 0.1 with
        /// currents 5.0 and 3.0 and current_sub 2.0; the second time is dropped. A list ending on
        /// an even index leaves the last record with current_1 only until the next sample.
        /// </summary>
        private void proc_data(List<DDPA_data_struct> data_list)
        {
            while (cursor_for_ddpa < data_list.Count)
            {
                if ((cursor_for_ddpa % 2) == 0)
                {
                    DDPA_data_struct temp_data_struct = new DDPA_data_struct();
                    temp_data_struct.time = data_list[cursor_for_ddpa].time;
                    temp_data_struct.current_1 = data_list[cursor_for_ddpa].current_1;

                    all_data_list.Add(temp_data_struct);
                }
                else
                {
                    // Writing a field through the list indexer compiles only for a reference type,
                    // so this updates the record opened by the previous even index in place.
                    all_data_list[all_data_list.Count - 1].current_2 = data_list[cursor_for_ddpa].current_1;
                    all_data_list[all_data_list.Count - 1].current_sub = all_data_list[all_data_list.Count - 1].current_1 - all_data_list[all_data_list.Count - 1].current_2;
                }


                cursor_for_ddpa++;
            }
        }


        /// <summary>
        /// Sends the current settings through send_parameter; its Err_Code is not used here.
        /// </summary>
        protected override void refresh_ir_dr_from_gui()
        {
            send_parameter();
        }

        /// <summary>
        /// Creates the shared IRData if needed, then sets its sensitivity from the stored
        /// DDPAParameter.
        /// </summary>
        protected override void set_sensitivity()
        {
            if (GlobalParameter.irdata != null)
            {
                GlobalParameter.irdata.setSensitivity(TechniqueData.getDDPAParameter().Sensitivity);
            }
            else
            {
                GlobalParameter.irdata = new IRData();
                GlobalParameter.irdata.setSensitivity(TechniqueData.getDDPAParameter().Sensitivity);
            }
        }
        

        private void parameter_to_protocol(ref Data_stream ddpa_stream)
        {
            // Encodes the parameters held in TechniqueData, not the ddpa field.
            DDPA_struct ddpa = new DDPA_struct(TechniqueData.getDDPAParameter());

            Protocol_Analysis_up protocol_analysis = new Protocol_Analysis_up();

            protocol_analysis.encode_DDPA_struct(ddpa, ref ddpa_stream);

        }

        private void send_protocol(Data_stream ddpa_stream)
        {
            ConfigData.ic.WriteFile(ddpa_stream);
        }

        /// <summary>
        /// Reads the instrument's reply to the parameter block and stores it. Xmax is published
        /// globally for plotting, and the device result code is returned. A failed read gives the
        /// disconnected code.
        /// </summary>
        public int read_for_protocol()
        {
            Data_stream indata_stream = new Data_stream();
            Protocol_Analysis_up protocol_analysis = new Protocol_Analysis_up();
            if (ConfigData.ic.ReadFile(ref indata_stream) != 0)
            {
                return Err_Code.create_code_disconnectted().get_code();
            }
            DDPA_parameter_struct output = new DDPA_parameter_struct();
            protocol_analysis.decode_DDPA_paramter_struct(ref output, indata_stream);
            parameter_struct = output;
            GlobalParameter.Xmax = output.Xmax;

            return (int)output.result;
        }

        /// <summary>
        /// Sets sensitivity, opens the connection (a non-zero code returns the disconnected code
        /// without sending), writes the encoded parameters and wraps the reply's code in an
        /// Err_Code.
        /// </summary>
        public Err_Code send_parameter()
        {
            set_sensitivity();


            int code = ConfigData.ic.OpenFile();

            if (code != 0)
            {
                return Err_Code.create_code_disconnectted();
            }


            Data_stream cv_stream = new Data_stream();
            parameter_to_protocol(ref cv_stream);
            send_protocol(cv_stream);
            int code2 = read_for_protocol();
            return new Err_Code(code2);
        }

        /// <summary>
        /// Passes the paired records, the ddpa settings and the peak settings to ddpa_file, then
        /// writes the float lists it produces with current_tech.
        /// </summary>
        public override void Save(string path)
        {
            ddpa_file.save_export_init( all_data_list, ddpa, peak_data );
            List<List<float>> all_data = new List<List<float>>();

            List<float> public_data = new List<float>();

            ddpa_file.experiment_data_to_save_bin( ref all_data, ref public_data );

            FileSaveLoad fsload = new FileSaveLoad();

            fsload.savedata(all_data, public_data, current_tech, path);
        }

        /// <summary>
        /// Converts whatever ddpa_file holds; in this class it receives data only in Save.
        /// </summary>
        public override void Export(string path)
        {
            List<List<float>> all_data = new List<List<float>>();
            List<one_line_in_export> public_data = new List<one_line_in_export>();

            ddpa_file.experiment_data_to_export_data( ref all_data, ref public_data );

            FileSaveLoad fsload = new FileSaveLoad();
            fsload.exportdata(all_data, public_data, current_tech, path);
        }


        /// <summary>
        /// Restores a saved run: load_bin fills ddpa, a fresh record list and the peak settings
        /// from the flat float list.
        /// </summary>
        public override void Load( List<float> data, SECMMainForm secm_main, IForm m_sf )
        {
            all_data_list = new List<DDPA_data_struct>();

            ddpa_file.load_bin( data, ref ddpa, ref all_data_list, ref peak_data );

            // Stored before SetForm because get_fc reads the parameters back from TechniqueData.
            // For Xmax below, step times 0.5, 0.1, 0.1, 0.5, 0.1 and 0.1 sum to 1.4, and 3 cycles
            // give 4.2.
            TechniqueData.setDDPAParameter(ddpa);
            // The time axis ends where the loaded run ends, as the run's reply sets it.
            GlobalParameter.Xmax = (ddpa.FirstCleaningTime + ddpa.FirstPulseWidth + ddpa.SecondPulseWidth + ddpa.SecondCleaningTime
                + ddpa.ThirdPulseWidth + ddpa.FourthPulseWidth) * ddpa.NumberOfCycles;

            SetForm( secm_main, m_sf );
            // A local filter, separate from the run's ddpa_filter field, draws the loaded records
            // once; only Y1 is drawn and no peak is applied here.
            ddpa_filter_data ddpa_filter = new ddpa_filter_data();

            ddpa_filter.set_ddpa_data(all_data_list, sf);
            ddpa_filter.filter_y1_data();          
            sf.refresh_zedgraph();
        }

        /// <summary>
        /// The first file sets ddpa, the global parameters, fc and the labels; the rest add curves
        /// only. The local all_data_list hides the field, so the current run is kept.
        /// </summary>
        public override void OnOverlay( List<List<float>> all_data, SECMMainForm secm_main, OverlayForm of )
        {
            of.setTech(TechSetting.getTechData().GetTechName());
            List<DDPA_data_struct> all_data_list = new List<DDPA_data_struct>();
            ddpa_file.load_bin(all_data[0], ref ddpa, ref all_data_list, ref peak_data);

            ddpa_struct_to_draw_list(ddpa, all_data_list);

            TechniqueData.setDDPAParameter(ddpa);
            get_fc();
            of.set_fc(fc);
            // generate STR for overlayform !

            ddpa_right_view ret_cv_rv = new ddpa_right_view(ddpa);

            List<one_line_in_right_view> rv = ret_cv_rv.get_right_view_list();

            for( int i = 0; i < rv.Count; i++ )
            {
                if (ALLConfig.current_language == ALLConfig.language_mode.EN)
                {
                    string sline = rv[i].get_caption_name_en() + " = " + rv[i].get_value();
                    of.setLable( sline );
                }
                else
                {
                    string sline = rv[i].get_caption_name_ch() + " = " + rv[i].get_value();
                    of.setLable( sline );
                }
            }
            // Each later file uses its own DDPAParameter, so ddpa stays the first file's;
            // peak_data ends as the last file's.
            for (int i = 1; i < all_data.Count; i++)
            {
                DDPAParameter ddpa1 = new DDPAParameter();
                 all_data_list = new List<DDPA_data_struct>();
                ddpa_file.load_bin(all_data[i], ref ddpa1, ref all_data_list, ref peak_data);
                ddpa_struct_to_draw_list(ddpa1, all_data_list);
            }

            of.add_curve(draw_list);
            of.add_curve_we2(draw_list_1);
            of.overlay();
        }

        /// <summary>
        /// Plots current_sub against time, one point per paired record, and adds the curve to
        /// draw_list.
        /// </summary>
        private void ddpa_struct_to_draw_list( DDPAParameter ddpa, List<DDPA_data_struct> in_data )
        {

            PointPairList pplist = new PointPairList();
            PointPairList pplist_1 = new PointPairList();



            for (int iterate = 0; iterate < in_data.Count; iterate++)
            {
                pplist.Add(in_data[iterate].time, in_data[iterate].current_sub);
            }
            draw_list.Add(pplist);
        }


        /// <summary>
        /// Adds curves for more files without changing fc, labels or ddpa; each file loads into a
        /// fresh DDPAParameter. draw_list still holds earlier curves and is passed whole.
        /// </summary>
        public override void AddOverlay( List<List<float>> all_data, SECMMainForm secm_main, OverlayForm of )
        {
            List<DDPA_data_struct> all_data_list = new List<DDPA_data_struct>();

            for( int iterate = 0; iterate < all_data.Count; iterate++ )
            {
                DDPAParameter cv1 = new DDPAParameter();

                all_data_list = new List<DDPA_data_struct>();
                ddpa_file.load_bin( all_data[ iterate ], ref cv1, ref all_data_list, ref peak_data );

                ddpa_struct_to_draw_list(cv1, all_data_list); 
            }

            of.add_curve(draw_list);
            of.add_curve_we2(draw_list_1);
            of.overlay();
        }

        /// <summary>
        /// Casts the form, builds fc, then a graph from it through CreateGraph2, and writes a blank
        /// label followed by one line per parameter from the ddpa that get_fc just reloaded.
        /// </summary>
        public override void SetForm(SECMMainForm amain, IForm asf)
        {

            sf = (SecmForm)asf;
            mainForm = amain;

            SecmForm.is_enable_close del1 = new SecmForm.is_enable_close(GlobalParameter.experiment_state.is_enable_closed);

            get_fc();

            // ALL TIME !
            sf.setControl(this);
            sf.CreateGraph2(fc);
            sf.setTech();
            sf.setLable(" ");

            ddpa_right_view ret_cv_rv = new ddpa_right_view(ddpa);

            show_right_viewer(ret_cv_rv.get_right_view_list());

        }

        /// <summary>
        /// Fills fc from the current technique and reloads ddpa from TechniqueData. WE2Mode cast to
        /// int: 2 to 5 enable Y2, 1 disables it, and any other value keeps fc's previous flag.
        /// </summary>
        private void get_fc()
        {
            current_tech = TechSetting.getTechData();

            ddpa = TechniqueData.getDDPAParameter();
            fc.setTitle(this.current_tech.GetTech());
            fc.setXAxis(this.current_tech.GetXAxis());
            fc.setYAxis(this.current_tech.GetYAxis());
            fc.setIsX2(false);
            fc.setYresult(this.current_tech.GetResult1());
            fc.setY2result(this.current_tech.GetResult2());

            switch ((int)ddpa.WE2Mode)
            {
                case 2: fc.setIsY2(true); break;
                case 4: fc.setIsY2(true); break;
                case 1: fc.setIsY2(false); break;
                case 5: fc.setIsY2(true); break;
                case 3: fc.setIsY2(true); break;
                default: break;
            }
        }

        /// <summary>
        /// Writes one "caption = value" label per line, using English captions when
        /// ALLConfig.current_language is EN and the other caption otherwise.
        /// </summary>
        private void show_right_viewer(List<one_line_in_right_view> rv)
        {
            for (int iterate = 0; iterate < rv.Count; iterate++)
            {
                if (ALLConfig.current_language == ALLConfig.language_mode.EN)
                {
                    string sline = rv[iterate].get_caption_name_en() + " = " + rv[iterate].get_value();
                    sf.setLable(sline);
                }
                else
                {
                    string sline = rv[iterate].get_caption_name_ch() + " = " + rv[iterate].get_value();
                    sf.setLable(sline);
                }
            }
        }

        /// <summary>
        /// Kept for Save, which passes it to ddpa_file.
        /// </summary>
        public override void set_peak(PeakDefault peak)
        {
            this.peak_data = peak;
        }

        public PeakDefault get_peak_data()
        {
            return this.peak_data;
        }
    }
}
