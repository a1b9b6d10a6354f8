/*
 * Runs a SECMCC experiment and shows SECMCC data, following the same pattern as the PSCCC control
 * with SECMCC types and parameters. PaintProc arms a 100 ms UI timer, sends the start command,
 * waits the quiet time and starts ReadingProc on a new thread. The worker decodes packets and
 * redraws through the SECMCC filter. On exit, it fills all_data_list and signals StopEvent or
 * OutTimeEvent, which TimerProcess turns into experiment-state messages. Parameters flow out
 * through send_parameter and in through Load and OnOverlay, with get_fc rebuilding the graph
 * config from TechniqueData.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using ZedGraph;
using Timer = System.Windows.Forms.Timer;

namespace SECMGUI
{
    class SECMCCControl : ExpControl
    {
        public override void SetForm(SECMMainForm amain, IForm asf)
        {
            // The cast throws if asf is not a SecmForm.
            sf = (SecmForm)asf;
            mainForm = amain;
            SecmForm.is_enable_close set = new SecmForm.is_enable_close(GlobalParameter.experiment_state.is_enable_closed);
            // get_fc goes first, because CreateGraph draws from fc and the right view reads the
            // secmcc field that get_fc reloads.
            get_fc();
            sf.setControl(this);
            sf.CreateGraph(fc);
            sf.setTech();
            sf.setLable(" ");
            secmcc_right_view srv = new secmcc_right_view(secmcc);
            show_right_viewer(srv.get_right_view_list());
        }
        void get_fc()
        {
            // Refreshes current_tech and secmcc from the global stores on every call, so Save and
            // the panel see the latest values.
            current_tech = TechSetting.getTechData();
            secmcc = TechniqueData.getSECMCCParameter();
            fc.setTitle(current_tech.GetTech());
            fc.setXAxis(current_tech.GetXAxis());
            fc.setYAxis(current_tech.GetYAxis());
            fc.setIsX2(false);
            fc.setYresult(current_tech.GetResult1());
            fc.setY2result(current_tech.GetResult2());
            // Only Off turns off the second Y axis. A mode not listed leaves the earlier IsY2
            // setting unchanged.
            switch ((int)secmcc.WE2Mode)
            {
                case (int)ALLConfig.WE2_mode.constant_potential:
                    {
                        fc.setIsY2(true);
                        break;
                    }
                case (int)ALLConfig.WE2_mode.different_scan:
                    {
                        fc.setIsY2(true);
                        break;
                    }
                case (int)ALLConfig.WE2_mode.off:
                    {
                        fc.setIsY2(false);
                        break;
                    }
                case (int)ALLConfig.WE2_mode.open_circuit_potential:
                    {
                        fc.setIsY2(true);
                        break;
                    }
                case (int)ALLConfig.WE2_mode.scan:
                    {
                        fc.setIsY2(true);
                        break;
                    }
            }

        }

        void show_right_viewer(List<one_line_in_right_view> rv)
        {
            for (int i = 0; i < rv.Count; i++)
            {
                // Each entry becomes one "caption = value" label. Any language other than EN falls
                // back to the Chinese caption.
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
        public override void Save(string path)
        {
            // The run data and the parameter field go to secmcc_file first; the bin conversion
            // then fills save_data and database from that state.
            secmcc_file.save_export_init(all_data_list,secmcc);
            List<List<float>> save_data = new List<List<float>>();
            List<float> database = new List<float>();
            secmcc_file.experiment_data_to_save_bin(ref save_data, ref database);
            FileSaveLoad sl = new FileSaveLoad();
            sl.savedata(save_data, database, current_tech, path);
        }
        public override void Export(string path)
        {
            List<List<float>> export_data = new List<List<float>>();
            List<one_line_in_export> title = new List<one_line_in_export>();
            // No save_export_init comes before this call, so the export reflects the data
            // secmcc_file was last handed.
            secmcc_file.experiment_data_to_export_data(ref export_data, ref title);
            FileSaveLoad sl = new FileSaveLoad();
            sl.exportdata(export_data, title, current_tech, path);
        }
        public override void Load(List<float> data, SECMMainForm secm_main, IForm m_sf)
        {
            List<SECMCC_data_struct> s_s = new List<SECMCC_data_struct>();
            // load_bin fills secmcc by ref and returns the points, which then replace
            // all_data_list.
            secmcc_file.load_bin(data, ref secmcc, ref s_s);
            all_data_list = s_s;
            
            // Must come before SetForm. get_fc reloads secmcc from TechniqueData, so otherwise the
            // loaded parameters would be replaced by the previous ones.
            TechniqueData.setSECMCCParameter(secmcc);  
            SetForm(secm_main, m_sf);

            secmcc_filter_data sfd = new secmcc_filter_data();
            sfd.set_secmcc_data(s_s, sf);
            sfd.filter_y1_data();
            // Uses the IsY2 that SetForm's get_fc just set from the loaded WE2 mode.
            if (fc.getIsY2())
            {
                sfd.filter_y2_data();
            }

            sf.refresh_zedgraph();
        }
        public override void OnOverlay(List<List<float>> all_data, SECMMainForm secm_main, OverlayForm of)
        {
            of.setTech(TechSetting.getTechData().GetTechName());
            List<SECMCC_data_struct> s_s = new List<SECMCC_data_struct>();
            // all_data[0] must exist. This first file alone sets the overlay's parameters, graph
            // config and labels.
            secmcc_file.load_bin(all_data[0], ref secmcc, ref s_s);
            secmcc_struct_to_draw_list(secmcc, s_s);
            TechniqueData.setSECMCCParameter(secmcc);
            get_fc();
            of.set_fc(fc);
            secmcc_right_view srv = new secmcc_right_view(secmcc);
            List<one_line_in_right_view> rv_list = srv.get_right_view_list();
            for (int i = 0; i < rv_list.Count; i++)
            {
                if (ALLConfig.current_language == ALLConfig.language_mode.EN)
                {
                    of.setLable(rv_list[i].get_caption_name_en() + " = " + rv_list[i].get_value());
                }
                else
                {
                    of.setLable(rv_list[i].get_caption_name_ch() + " = " + rv_list[i].get_value());
                }
            }
            // Later files only contribute curves; their parameters go into secmcc1 and are then
            // dropped.
            for (int i = 1; i < all_data.Count; i++)
            {
                SECMCCParameter secmcc1 = new SECMCCParameter();
                s_s = new List<SECMCC_data_struct>();
                secmcc_file.load_bin(all_data[i], ref secmcc1, ref s_s);
                secmcc_struct_to_draw_list(secmcc1, s_s);
               
            }

            // draw_list is a field that is not cleared here, so curves from earlier overlay calls
            // on this instance are passed again.
            of.add_curve(draw_list);
            of.add_curve_we2(draw_list_1);
            of.overlay();
        }

        /// <summary>
        /// Adds one curve per file, the heights as filter_y1_data plots them. point_list_we2 is
        /// dropped.
        /// </summary>
        private void secmcc_struct_to_draw_list(SECMCCParameter secmcc,List<SECMCC_data_struct> in_data) 
        {
            PointPairList point_list = new PointPairList();
            PointPairList point_list_we2 = new PointPairList();
            for (int i = 0; i < in_data.Count; i++)
            {
                point_list.Add(in_data[i].Xaxis, in_data[i].Zaxis);
            }
            draw_list.Add(point_list);
        }

        public override void AddOverlay(List<List<float>> all_data, SECMMainForm secm_main, OverlayForm of)
        {
            List<SECMCC_data_struct> s_s = new List<SECMCC_data_struct>();
            // Every file, index 0 included, becomes a curve; parameters, config and labels stay as
            // they are.
            for (int i = 0; i < all_data.Count; i++)
            {
                SECMCCParameter secmcc1 = new SECMCCParameter();
                s_s = new List<SECMCC_data_struct>();
                secmcc_file.load_bin(all_data[i], ref secmcc1, ref s_s);
                secmcc_struct_to_draw_list(secmcc1, s_s);
            }

            of.add_curve(draw_list);
            of.add_curve_we2(draw_list_1);
            of.overlay();
        }
        void TimerProcess(Object myObject, EventArgs myEventArgs)
        {
            // Runs on the UI thread each tick. A successful WaitOne clears the AutoResetEvent, so
            // each worker end is handled once; a miss costs up to 10 ms.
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
            // Refreshing after the checks draws the final points on the same tick that stops the
            // timer.
            sf.refresh_zedgraph();
        }
        /// <summary>
        /// Opens the device and writes one encoded command without reading a reply. Pause,
        /// resumecmd and start differ only in the code.
        /// </summary>
        public override void Stop()
        {
            ConfigData.ic.OpenFile();
            Data_stream db = new Data_stream();
            Protocol_Analysis_up pa = new Protocol_Analysis_up();
            send_command sc = new send_command(7001);
            pa.encode_send_command(sc, ref db);
            ConfigData.ic.WriteFile(db);
        }
        public override void Pause()
        {
            ConfigData.ic.OpenFile();
            Data_stream db = new Data_stream();
            Protocol_Analysis_up pa = new Protocol_Analysis_up();
            send_command sc = new send_command(7002);
            pa.encode_send_command(sc, ref db);
            ConfigData.ic.WriteFile(db);
        }
        public override void Resume()
        {
            // Replaces the 100 ms timer with a new 50 ms one. Stopping the old one first keeps two
            // timers from redrawing.
            zedgraph_refresh.Stop();
            zedgraph_refresh = new Timer();
            zedgraph_refresh.Tick += new EventHandler(TimerProcess);
            zedgraph_refresh.Interval = 50;  // in miliseconds
            zedgraph_refresh.Stop();
            zedgraph_refresh.Start();
            // Signals left from a previous end are cleared before resuming, so the new timer does
            // not stop at once.
            StopEvent.Reset();
            OutTimeEvent.Reset();
            resumecmd();
            // The worker is restarted only if the previous one has exited.
            if (reading == null || !reading.IsAlive)
            {
                reading = new Thread(ReadingProc);
                reading.Start();
            }
        }
        private void resumecmd()
        {
            ConfigData.ic.OpenFile();
            Data_stream db = new Data_stream();
            Protocol_Analysis_up pa = new Protocol_Analysis_up();
            send_command sc = new send_command(7003);
            pa.encode_send_command(sc, ref db);
            ConfigData.ic.WriteFile(db);
        }
        void start()
        {
            ConfigData.ic.OpenFile();
            Data_stream db = new Data_stream();
            Protocol_Analysis_up pa = new Protocol_Analysis_up();
            send_command sc = new send_command(7000);
            pa.encode_send_command(sc, ref db);
            ConfigData.ic.WriteFile(db);
        }
        public override void PaintProc()
        {
            // Started before the start command, so end signals are noticed from the beginning.
            zedgraph_refresh = new Timer();
            zedgraph_refresh.Tick += new EventHandler(TimerProcess);
            zedgraph_refresh.Interval = 100;  // in miliseconds
            zedgraph_refresh.Stop();
            zedgraph_refresh.Start();

            StopEvent.Reset();
            OutTimeEvent.Reset();

            start();

            // Converts the quiet time from seconds to milliseconds and sleeps on the calling
            // thread. For example, 0.25 gives 250 ms; the cast drops fractions of a millisecond.
            Thread.Sleep((int)(Qtime * 1000));
            TechniqueData.setStopped(false);
            sf.setRun(true);
            reading = new Thread(ReadingProc);
            reading.Start();
        }
        /// <summary>
        /// Worker thread. It reads 512-byte packets until a read error (which signals the timeout
        /// event) or a failed decode (which ends normally), then hands the points over; only the
        /// normal end signals StopEvent.
        /// </summary>
        void ReadingProc()
        {
            
            List<SECMCC_data_struct> list_one_point = new List<SECMCC_data_struct>();
            secmcc_filter_data sfd = new secmcc_filter_data();
         
            while (true)
            {
                // A new array is allocated on each pass and passed by ref, so ReadFileSync may
                // swap it; sds.size matches its 512 bytes.
                byte[] byte_buffer = new byte[512];
                int i = ConfigData.ic.ReadFileSync(ref byte_buffer);
                // A non-zero return counts as a time-out or lost device. The points are handed
                // over and the reader returns without StopEvent.
                if (i != 0)
                {
                    all_data_list.AddRange(list_one_point);
                    OutTimeEvent.Set();
                    return;
                }
                SECMCC_data_stream sds = new SECMCC_data_stream();
                sds.size = 512;
                sds.buffer = byte_buffer;

                Protocol_Analysis_up pa = new Protocol_Analysis_up();
                // The same list goes by ref into every decode call.
                if (!pa.decode_SECMCC_data(ref list_one_point, sds))
                {
                    break;
                }

                // The filter receives the whole accumulated list after each packet and runs on the
                // worker thread.
                sfd.set_secmcc_data(list_one_point, sf as SecmForm);
                sfd.filter_y1_data();
                // IsY2 comes from the fc last set by get_fc.
                if (fc.getIsY2())
                {
                    sfd.filter_y2_data();
                }
            }
            // Appended only after the loop ends, so Save during a run sees only the data read
            // before a pause.
            all_data_list.AddRange(list_one_point);
            StopEvent.Set();
        }

        protected override void refresh_ir_dr_from_gui()
        {
            // The returned Err_Code is ignored.
            send_parameter();
        }
        
        protected override void set_sensitivity() 
        {
            // Creates the shared IRData if it is missing, then applies the sensitivity stored in
            // TechniqueData either way.
            if (GlobalParameter.irdata != null)
            {
                GlobalParameter.irdata.setSensitivity(TechniqueData.getSECMCCParameter().Sensitivity);
            }
            else
            {
                GlobalParameter.irdata=new IRData();
                GlobalParameter.irdata.setSensitivity(TechniqueData.getSECMCCParameter().Sensitivity);
            }
        }
        private void parameter_to_protocol(ref Data_stream secmcc_stream)
        {
            // Encodes the globally stored parameters rather than the secmcc field.
            SECMCCParameter right_Secmcc = TechniqueData.getSECMCCParameter();

            SECMCC_struct the_secmcc = new SECMCC_struct(right_Secmcc);
           
            //change secmcc param_struct to ds
            Protocol_Analysis_up pa = new Protocol_Analysis_up();
            pa.encode_SECMCC_struct(the_secmcc, ref secmcc_stream);
        }

        private void send_protocol(Data_stream secmcc_stream)
        {
            ConfigData.ic.WriteFile(secmcc_stream);
        }

        /// <summary>
        /// Blocks on a reply read. The reply's result field becomes the error code, and the decoded
        /// struct is kept in parameter_struct. A failed read gives the disconnected code.
        /// </summary>
        public int read_for_protocol()
        {
            Data_stream ds = new Data_stream();
            // On a failed read, parameter_struct keeps its previous value.
            if (ConfigData.ic.ReadFile(ref ds) != 0)
            {
                return Err_Code.create_code_disconnectted().get_code();
            }

            SECMCC_parameter_struct psccc_ps = new SECMCC_parameter_struct();
            Protocol_Analysis_up pa = new Protocol_Analysis_up();
            pa.decode_SECMCC_paramter_struct(ref psccc_ps,ds);
            parameter_struct = psccc_ps;

            // The result field is cast to int unchanged; send_parameter turns it back into an
            // Err_Code.
            return (int)psccc_ps.result;
        }

        public Err_Code send_parameter()
        {
            // Sensitivity is set locally even when the device check below fails.
            set_sensitivity();

            //before send check there is device
            int re=ConfigData.ic.OpenFile();
            // Any non-zero OpenFile result stops here, before anything is encoded or written.
            if (re != 0)
            {
                Err_Code ec= Err_Code.create_code_disconnectted();
                return ec;
            }

            Data_stream secmcc_parameter_stream = new Data_stream();
            parameter_to_protocol(ref secmcc_parameter_stream);
            // The write comes first; read_for_protocol then blocks for the reply to this write.
            send_protocol(secmcc_parameter_stream);
            
            return new Err_Code(read_for_protocol());
        }

        private SECMMainForm mainForm;
        private SecmForm sf;
        private TechData current_tech;
        /// <summary>
        /// Last reply decoded by read_for_protocol.
        /// </summary>
        private SECMCC_parameter_struct parameter_struct;
        private Timer zedgraph_refresh;
        private System.Threading.Thread reading;
        /// <summary>
        /// Quiet time in seconds, used by the sleep in PaintProc.
        /// </summary>
        private float Qtime;
        FormConfig fc = new FormConfig();
        SECMCCParameter secmcc = new SECMCCParameter();
        SECMCCFileControl secmcc_file = new SECMCCFileControl();
        List<PointPairList> draw_list_1 = new List<PointPairList>();
        List<PointPairList> draw_list = new List<PointPairList>();
        /// <summary>
        /// Set by ReadingProc on a normal end and consumed by TimerProcess.
        /// </summary>
        System.Threading.AutoResetEvent StopEvent = new System.Threading.AutoResetEvent(false);
        /// <summary>
        /// Set by ReadingProc when a read fails, and consumed by TimerProcess.
        /// </summary>
        System.Threading.AutoResetEvent OutTimeEvent = new System.Threading.AutoResetEvent(false);
        /// <summary>
        /// Points of the finished run or of a loaded file; Save writes from this list.
        /// </summary>
        List<SECMCC_data_struct> all_data_list = new List<SECMCC_data_struct>();
    }
}
