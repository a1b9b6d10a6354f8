/*
 * Runs a PSCA experiment and handles its files, overlays and parameter upload for the main GUI.
 * Parameters come from TechniqueData; get_fc uses them for the graph configuration, they fill the
 * right-hand labels, and send_parameter sends them to the instrument. PaintProc sends the start
 * command and starts a UI timer and a background reader. The reader decodes 512-byte blocks into
 * points and passes them to psca_filter_data with the form. When it ends it appends them to
 * all_data_list and signals StopEvent or OutTimeEvent, which the timer turns into a state change.
 * Save writes all_data_list through PSCAFileControl, and Load and the overlay methods rebuild
 * parameters and points from saved float lists.
 */
using System;
using System.Collections.Generic;
using ZedGraph;
using System.Windows.Forms;
using System.Threading;
namespace SECMGUI
{
    class PSCAControl : ExpControl
    {
        private SECMMainForm mainForm;
        private SecmForm sf;
        /// <summary>
        /// Technique descriptor from TechSetting; get_fc refreshes it, and Save and Export pass it
        /// to FileSaveLoad.
        /// </summary>
        private TechData current_tech;
        private float Qtime;
        /// <summary>
        /// Graph configuration rebuilt by get_fc; its Y2 flag also tells Load and ReadingProc
        /// whether to filter the second current.
        /// </summary>
        FormConfig fc = new FormConfig();
        /// <summary>
        /// Current parameters: get_fc replaces them from TechniqueData, and load_bin overwrites
        /// them in place in Load and OnOverlay.
        /// </summary>
        PSCAParameter psca = new PSCAParameter();
        PSCAFileControl psca_file = new PSCAFileControl();
        /// <summary>
        /// WE2 (current_2) overlay curves, one per file whose WE2Mode is not 1.
        /// </summary>
        List<PointPairList> draw_list_1 = new List<PointPairList>();
        /// <summary>
        /// current_1 overlay curves, one per loaded file.
        /// </summary>
        List<PointPairList> draw_list = new List<PointPairList>();
        /// <summary>
        /// asf must be a SecmForm, or the cast throws InvalidCastException. get_fc must run before
        /// CreateGraph because it fills fc, and it reloads this.psca, which the right viewer then
        /// shows.
        /// </summary>
        public override void SetForm(SECMMainForm amain, IForm asf)
        {
            sf = (SecmForm)asf;
            mainForm = amain;
            
            SecmForm.is_enable_close e_close = GlobalParameter.experiment_state.is_enable_closed;

            get_fc();

            sf.setControl(this);
            sf.CreateGraph(this.fc);
            sf.setTech();
            sf.setLable(" ");

            //set right veiwer
            psca_right_view psca_rv = new psca_right_view(this.psca);

            this.show_right_viewer(psca_rv.get_right_view_list());
        }




        /// <summary>
        /// WE2Mode 2, 3, 4 and 5 turn the second Y axis on and 1 turns it off; any other value
        /// leaves the flag as an earlier call set it, because fc is a reused field.
        /// </summary>
        private void get_fc()
        {
            current_tech = TechSetting.getTechData();
            this.psca = TechniqueData.getPSCAParameter();
            //set form config
            fc.setTitle(current_tech.GetTech());
            fc.setXAxis(current_tech.GetXAxis());
            fc.setYAxis(current_tech.GetYAxis());
            fc.setIsX2(false);

            fc.setYresult(current_tech.GetResult1());
            fc.setY2result(current_tech.GetResult2());
            switch ((int)psca.WE2Mode)
            {
                case 2:         //constant potential
                    fc.setIsY2(true);
                    break;
                case 4:         //DifferenceScan
                    fc.setIsY2(true);
                    break;
                case 1:        // Off
                    fc.setIsY2(false);
                    break;
                case 5:        // OpenCircuitPotential
                    fc.setIsY2(true);
                    break;
                case 3:
                    fc.setIsY2(true);
                    break;
                default:
                    break;
            }
        }

        private void show_right_viewer(List<one_line_in_right_view> rv)
        {
            // The for loop has no braces, so its body is the single if/else; each row adds one
            // "caption = value" label in the current language.
            for (int i = 0; i < rv.Count; i++)

                if(ALLConfig.current_language==ALLConfig.language_mode.EN)
                {
                    sf.setLable(rv[i].get_caption_name_en() + " = " + rv[i].get_value());
                }
                else
                {
                    sf.setLable(rv[i].get_caption_name_ch() + " = " + rv[i].get_value());
                }
        }



        /// <summary>
        /// Saves all_data_list. Points are added to it only when the reading thread ends, so saving
        /// during a run writes only the points read before a pause.
        /// </summary>
        public override void Save(string path)
        {
            // Registers the field all_data_list and the current parameters with psca_file before
            // they are converted.
            psca_file.save_export_init(all_data_list, psca);
            List<List<float>> save_data = new List<List<float>>();
            List<float> bin_parameter = new List<float>();
            psca_file.experiment_data_to_save_bin(ref save_data, ref bin_parameter);
            FileSaveLoad sf_save_load = new FileSaveLoad();
            sf_save_load.savedata(save_data, bin_parameter, current_tech, path);
        }

        public override void Export(string path)
        {
            // Local output list, separate from the all_data_list field; this method itself hands
            // psca_file no points or parameters.
            List<List<float>> all_data_list = new List<List<float>>();
            List<one_line_in_export> all_para_list = new List<one_line_in_export>();
            psca_file.experiment_data_to_export_data(ref all_data_list, ref all_para_list);
            FileSaveLoad sf_save_load = new FileSaveLoad();
            sf_save_load.exportdata(all_data_list, all_para_list, current_tech, path);
        }

        public override void Load(List<float> data, SECMMainForm secm_main, IForm m_sf)
        {
            //get data and get form
            List<PSCA_data_struct> the_result = new List<PSCA_data_struct>();
            // this.psca is overwritten with the parameters stored in the file.
            psca_file.load_bin(data, ref this.psca, ref the_result);
            all_data_list = the_result;
            // Must come before SetForm, because get_fc reloads this.psca from TechniqueData and
            // would otherwise bring back the previous settings.
            TechniqueData.setPSCAParameter(this.psca);
            SetForm(secm_main, m_sf);
            //filter
            psca_filter_data s_plot = new psca_filter_data();
            // The whole loaded list is filtered for sf in one pass; the second current is filtered
            // only when get_fc turned Y2 on.
            s_plot.set_psca_data(the_result, this.sf);
            s_plot.filter_y1_data();
            if (fc.getIsY2())
            {
                s_plot.filter_y2_data();
            }
            this.sf.refresh_zedgraph();
        }

        public override void OnOverlay(List<List<float>> all_data, SECMMainForm secm_main, OverlayForm of)
        {
            of.setTech(TechSetting.getTechData().GetTechName());
            List<PSCA_data_struct> the_result = new List<PSCA_data_struct>();
            // The first file decides the overlay's parameters, graph configuration and labels, and
            // is drawn like the others.
            psca_file.load_bin(all_data[0], ref this.psca, ref the_result);

            psca_struct_to_draw_list(this.psca, the_result);

            // Stored before get_fc for the same reason as in Load: get_fc reloads this.psca from
            // TechniqueData.
            TechniqueData.setPSCAParameter(this.psca);

            get_fc();
            of.set_fc(fc);

            //set right veiwer
            psca_right_view psca_rv = new psca_right_view(this.psca);

            List<one_line_in_right_view> rv = psca_rv.get_right_view_list();

            for (int i = 0; i < rv.Count; i++)

                if (ALLConfig.current_language == ALLConfig.language_mode.EN)
                {
                    of.setLable(rv[i].get_caption_name_en() + " = " + rv[i].get_value());
                }
                else
                {
                    of.setLable(rv[i].get_caption_name_ch() + " = " + rv[i].get_value());
                }


            // Later files are drawn with their own parameters in psca1, so each one decides
            // whether it has a WE2 curve, but they leave the labels and axes unchanged.
            for (int i = 1; i < all_data.Count; i++)
            {
                PSCAParameter psca1 = new PSCAParameter();
                the_result = new List<PSCA_data_struct>();
                psca_file.load_bin(all_data[i], ref psca1, ref the_result);
                psca_struct_to_draw_list(psca1, the_result);
            }
            // draw_list and draw_list_1 are fields that are not cleared here, so curves from
            // earlier overlay calls on this instance are passed again.
            of.add_curve(this.draw_list);
            of.add_curve_we2(this.draw_list_1);
            of.overlay();
        }
        
        /// <summary>
        /// Builds one curve of Xaxis against current_1 and, unless WE2Mode is 1, one of Xaxis
        /// against current_2. Indexes in the two lists can differ: files with modes 2, 1, 4 give
        /// three current_1 curves but two WE2 curves, the second of which belongs to the third
        /// file.
        /// </summary>
        private void psca_struct_to_draw_list(PSCAParameter psca, List<PSCA_data_struct> in_data)
        {
            PointPairList draw_point_pair = new PointPairList();
            PointPairList draw_point_pair_1 = new PointPairList();
            for (int i = 0; i < in_data.Count; i++)
            {
                if (psca.WE2Mode != 1)//Not off, record y2
                {
                    draw_point_pair_1.Add(in_data[i].Xaxis, in_data[i].current_2);
                }
                draw_point_pair.Add(in_data[i].Xaxis, in_data[i].current_1);
            }
            if (psca.WE2Mode != 1)//Not off
            {
                draw_list_1.Add(draw_point_pair_1);
            }
            draw_list.Add(draw_point_pair);
        }

        /// <summary>
        /// Unlike OnOverlay, it reads every file from index 0 and leaves the parameters, graph
        /// configuration and labels unchanged.
        /// </summary>
        public override void AddOverlay(List<List<float>> all_data, SECMMainForm secm_main, OverlayForm of)
        {
            List<PSCA_data_struct> the_result = new List<PSCA_data_struct>();
            for (int i = 0; i < all_data.Count; i++)
            {
                PSCAParameter psca1 = new PSCAParameter();
                the_result = new List<PSCA_data_struct>();
                psca_file.load_bin(all_data[i], ref psca1, ref the_result);
                psca_struct_to_draw_list(psca1, the_result);
            }
            of.add_curve(this.draw_list);
            of.add_curve_we2(this.draw_list_1);
            of.overlay();
        }
        
        /// <summary>
        /// Set by ReadingProc after a normal end; because it auto-resets, the first successful
        /// WaitOne in TimerProcess consumes it.
        /// </summary>
        private AutoResetEvent StopEvent = new AutoResetEvent(false);
        /// <summary>
        /// Set by ReadingProc when a block read returns a nonzero code.
        /// </summary>
        private AutoResetEvent OutTimeEvent = new AutoResetEvent(false);

        /// <summary>
        /// Points of the last finished reading thread or of the last loaded file; Load replaces the
        /// list and the reader appends to it.
        /// </summary>
        List<PSCA_data_struct> all_data_list = new List<PSCA_data_struct>();

        /// <summary>
        /// UI timer driving TimerProcess; PaintProc creates it with a 100 ms interval, and Resume
        /// replaces it with one at 50 ms.
        /// </summary>
        private System.Windows.Forms.Timer zedgraph_refresh;
        private Thread reading;

        /// <summary>
        /// Runs on the UI thread at each tick. Each event is polled for up to 10 ms, so one tick
        /// can block for up to 20 ms. A normal end moves the state with last_packet and a read
        /// failure with stop; both clear the run flag and stop the timer. The graph is redrawn on
        /// every tick, the last one included.
        /// </summary>
        private void TimerProcess(Object myObject,
                                              EventArgs myEventArgs)
        {
            if (StopEvent.WaitOne(10, true))
            {
                GlobalParameter.experiment_state.state_migrate(ExperimentState.msg.last_packet);
                this.sf.setRun(false);
                zedgraph_refresh.Stop();
            }
            if (OutTimeEvent.WaitOne(10, true))
            {
                GlobalParameter.experiment_state.state_migrate(ExperimentState.msg.stop);
                this.sf.setRun(false);
                zedgraph_refresh.Stop();
            }
            this.sf.refresh_zedgraph();
        }
        /// <summary>
        /// Stop, Pause, resumecmd and start share one pattern: open the device, encode a single
        /// command code and write it. They differ only in the code sent, and none reads a reply.
        /// </summary>
        public override void Stop()
        {
            ConfigData.ic.OpenFile();
            Data_stream ds_data = new Data_stream();
            Protocol_Analysis_up encoder_up = new Protocol_Analysis_up();
            send_command sdcmd = new send_command(7001f);
            encoder_up.encode_send_command(sdcmd, ref ds_data);
            ConfigData.ic.WriteFile(ds_data);
        }
        public override void Pause()
        {
            ConfigData.ic.OpenFile();
            Data_stream ds_data = new Data_stream();
            Protocol_Analysis_up encoder_up = new Protocol_Analysis_up();
            send_command sdcmd = new send_command(7002f);
            encoder_up.encode_send_command(sdcmd, ref ds_data);
            ConfigData.ic.WriteFile(ds_data);
        }
        public override void Resume()
        {
            // The old timer is stopped before it is replaced; otherwise it would keep ticking
            // alongside the new one.
            this.zedgraph_refresh.Stop();
            zedgraph_refresh = new System.Windows.Forms.Timer();
            zedgraph_refresh.Tick += new EventHandler(TimerProcess);
            zedgraph_refresh.Interval = 50;
            zedgraph_refresh.Stop();
            zedgraph_refresh.Start();
            // Drops any signal not yet consumed by the previous timer, so the new timer does not
            // end the resumed run at once.
            StopEvent.Reset();
            OutTimeEvent.Reset();
            resumecmd();
            // A new reader thread starts once the last one has ended. Its local list starts empty, and its points
            // are appended to all_data_list when it ends.
            if (this.reading == null || !this.reading.IsAlive)
            {
                this.reading = new Thread(new ThreadStart(ReadingProc));
                this.reading.Start();
            }
        }

        private void resumecmd()
        {
            ConfigData.ic.OpenFile();
            Data_stream ds_data = new Data_stream();
            Protocol_Analysis_up encoder_up = new Protocol_Analysis_up();
            send_command sdcmd = new send_command(7003f);
            encoder_up.encode_send_command(sdcmd, ref ds_data);
            ConfigData.ic.WriteFile(ds_data);
        }

        private void start()
        {
            ConfigData.ic.OpenFile();
            Data_stream ds_data = new Data_stream();
            Protocol_Analysis_up encoder_up = new Protocol_Analysis_up();
            send_command sdcmd = new send_command(7000f);
            encoder_up.encode_send_command(sdcmd, ref ds_data);
            ConfigData.ic.WriteFile(ds_data);
        }
        public override void PaintProc()
        {
            //graph refresh
            zedgraph_refresh = new System.Windows.Forms.Timer();
            zedgraph_refresh.Tick += new EventHandler(TimerProcess);
            zedgraph_refresh.Interval = 100;
            zedgraph_refresh.Stop();
            zedgraph_refresh.Start();

            StopEvent.Reset();
            OutTimeEvent.Reset();

            start();
            // Blocks the calling thread for Qtime seconds after the start command and before the
            // reader starts; the cast truncates, so a Qtime of 1.5 gives 1500 ms.
            System.Threading.Thread.Sleep((int)(Qtime * 1000));

            TechniqueData.setStopped(false);
            sf.setRun(true);
            // Here the reader is started without checking for a live earlier thread, unlike in
            // Resume.
            reading = new Thread(new ThreadStart(ReadingProc));
            reading.Start();
        }

        /// <summary>
        /// Background loop. It reads 512-byte blocks until a read fails or decoding returns false.
        /// Only then does it publish the points; only a normal end signals StopEvent.
        /// </summary>
        private void ReadingProc()
        {
            // Points accumulate here over all blocks of this thread.
            List<PSCA_data_struct> temp = new List<PSCA_data_struct>();
            psca_filter_data s_plot = new psca_filter_data();

            while (true)
            {
                byte[] dataResult = new byte[512];
                int retCode;
                // A nonzero code counts as a timeout. The points are published and the run ends
                // with OutTimeEvent, without StopEvent.
                retCode = ConfigData.ic.ReadFileSync(ref dataResult);//read 512 data
                if (retCode != 0)
                {
                    this.all_data_list.AddRange(temp);
                    OutTimeEvent.Set();
                    return;
                }

                //analysis data
                Protocol_Analysis_up decoder_up = new Protocol_Analysis_up();
                PSCA_data_stream tped = new PSCA_data_stream();
                tped.size = 512;
                tped.buffer = dataResult;
                // The decoder receives the full 512-byte block together with the growing temp
                // list, passed by ref.
                bool t_result = decoder_up.decode_PSCA_data(ref temp, tped);
                // A false result ends the loop the normal way, so StopEvent is signalled instead
                // of OutTimeEvent.
                if (!t_result)
                    break;

                //filter
                s_plot.set_psca_data(temp, this.sf);
                s_plot.filter_y1_data();
                if (fc.getIsY2())
                {
                    s_plot.filter_y2_data();
                }
            }
            this.all_data_list.AddRange(temp);
            StopEvent.Set();
        }

        protected override void refresh_ir_dr_from_gui()
        {
            send_parameter();
        }
        /// <summary>
        /// Creates the shared IRData on first use, then applies the sensitivity stored in
        /// TechniqueData, not the one in this.psca.
        /// </summary>
        protected override void set_sensitivity()
        {
            if (GlobalParameter.irdata != null)
            {
                GlobalParameter.irdata.setSensitivity(TechniqueData.getPSCAParameter().Sensitivity);
            }
            else
            {
                GlobalParameter.irdata = new IRData();
                GlobalParameter.irdata.setSensitivity(TechniqueData.getPSCAParameter().Sensitivity);
            }

        }

        /// <summary>
        /// Encodes the parameters stored in TechniqueData, which Load and OnOverlay update; the
        /// local psca is separate from the field of the same name.
        /// </summary>
        private void parameter_to_protocol(ref Data_stream psca_stream)
        {
            PSCA_struct psca = new PSCA_struct(TechniqueData.getPSCAParameter());//get psca paramter from GUI
            Protocol_Analysis_up encoder_up = new Protocol_Analysis_up();
            encoder_up.encode_PSCA_struct(psca, ref psca_stream);
        }


        private void send_protocol(Data_stream psca_stream)
        {
            //send down paramter
            ConfigData.ic.WriteFile(psca_stream);
        }

        /// <summary>
        /// Reads the instrument's reply to the parameter block synchronously and keeps it in
        /// parameter_struct. It returns the reply's result code, which send_parameter wraps in
        /// Err_Code. A failed read gives the disconnected code.
        /// </summary>
        public int read_for_protocol()
        {
            Data_stream temp = new Data_stream();
            if (ConfigData.ic.ReadFile(ref temp) != 0)
            {
                return Err_Code.create_code_disconnectted().get_code();
            }
            PSCA_parameter_struct para_return = new PSCA_parameter_struct();
            Protocol_Analysis_up decoder_up = new Protocol_Analysis_up();
            decoder_up.decode_PSCA_paramter_struct(ref para_return, temp);
            this.parameter_struct = para_return;
            return (int)para_return.result;
        }


        /// <summary>
        /// Order: IRData sensitivity is set first, then the device is opened, the parameter block
        /// is encoded and written, and the reply is read. A failed open returns the disconnected
        /// code without writing; otherwise the result wraps the reply's code, or the disconnected
        /// code if the read fails.
        /// </summary>
        public Err_Code send_parameter()
        {
            set_sensitivity();//set IRData
            int retCode;
            retCode = ConfigData.ic.OpenFile();
            if (retCode != 0)
                return Err_Code.create_code_disconnectted();
            Data_stream psca_stream = new Data_stream();
            parameter_to_protocol(ref psca_stream);//convert to protocol
            send_protocol(psca_stream);
            int ret = read_for_protocol();
            return new Err_Code(ret);
        }

        /// <summary>
        /// Last decoded reply to a parameter block; only read_for_protocol assigns it.
        /// </summary>
        PSCA_parameter_struct parameter_struct;
    }
}
