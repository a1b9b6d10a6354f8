/*
 * Drives one PSCCC experiment run and the display of saved PSCCC files. PaintProc starts a Windows
 * Forms timer, sends the start command and launches ReadingProc on a worker thread. The worker
 * decodes 512-byte packets and filters them onto the SecmForm graph. When the stream ends, it
 * publishes the points to all_data_list and sets StopEvent or OutTimeEvent. TimerProcess, on the
 * UI thread, redraws the graph and turns those events into experiment-state messages and timer
 * shutdown. Parameters pass through TechniqueData: send_parameter encodes them to the device,
 * while Load and OnOverlay decode files, store the parameters back and rebuild the graph config in
 * get_fc.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using ZedGraph;
using Timer = System.Windows.Forms.Timer;

namespace SECMGUI
{
    class PSCCCControl :ExpControl
    {
        
        /// <summary>
        /// Last reply decoded by read_for_protocol; each parameter send overwrites it.
        /// </summary>
        private PSCCC_parameter_struct parameter_struct;
        /// <summary>
        /// Redraw timer. PaintProc creates it, Resume replaces it, and TimerProcess stops it once
        /// the worker signals an end. Resume dereferences it, so PaintProc must have run first.
        /// </summary>
        private Timer zedgraph_refresh;
        private System.Threading.Thread reading;
        /// <summary>
        /// Only ReadingProc sets this, on a normal end. As an AutoResetEvent it clears on the
        /// successful WaitOne in TimerProcess, so each end is acted on once.
        /// </summary>
        private System.Threading.AutoResetEvent StopEvent = new System.Threading.AutoResetEvent(false);
        /// <summary>
        /// Set by ReadingProc when a read fails. TimerProcess consumes it the same way as StopEvent
        /// but maps it to the stop message.
        /// </summary>
        private System.Threading.AutoResetEvent OutTimeEvent = new System.Threading.AutoResetEvent(false);
        /// <summary>
        /// Points of the finished run, or of a loaded file once Load replaces it. Save writes from
        /// this list.
        /// </summary>
        private List<PSCCC_data_struct> all_data_list = new List<PSCCC_data_struct>();
        PSCCCFileControl psccc_file = new PSCCCFileControl();
        private float Qtime;
        private SECMMainForm mainForm;
        /// <summary>
        /// The new modifier hides an inherited sf, so SetForm and the methods here use this
        /// SecmForm-typed field rather than the base one.
        /// </summary>
        private new SecmForm sf;
        private TechData current_tech;
        /// <summary>
        /// draw_list_1 goes to add_curve_we2 and draw_list to add_curve. Neither is cleared in this
        /// class, so curves from earlier overlay calls on the same instance are handed over again.
        /// </summary>
        List<PointPairList> draw_list_1 = new List<PointPairList>();
        List<PointPairList> draw_list = new List<PointPairList>();
        /// <summary>
        /// Graph configuration filled by get_fc. Its IsY2 flag also decides whether Y2 filtering
        /// runs.
        /// </summary>
        FormConfig fc = new FormConfig();
        /// <summary>
        /// Parameter set shown in the side panel; get_fc and load_bin overwrite it.
        /// </summary>
        PSCCCParameter psccc = new PSCCCParameter();

       
        /// <summary>
        /// A Windows Forms timer raises this on the UI thread. Each event check can block for up to
        /// 10 ms. If both events are set in one tick, last_packet is sent before stop. The graph is
        /// refreshed on every tick, including the one that stops the timer, so the last points read
        /// are drawn.
        /// </summary>
        void TimerProcess(Object myObject, EventArgs myEventArgs)
        {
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
            sf.refresh_zedgraph();
        }

        /// <summary>
        /// Sends one encoded command to the device and reads no reply; the worker and the timer are
        /// left as they are. Pause, resumecmd and start repeat the same open, encode and write
        /// sequence with other codes.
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
            // The old timer is stopped before it is replaced. Only the new one then redraws,
            // ticking every 50 ms instead of PaintProc's 100 ms.
            zedgraph_refresh.Stop();
            zedgraph_refresh = new Timer();
            zedgraph_refresh.Tick += new EventHandler(TimerProcess);
            zedgraph_refresh.Interval = 50;  // in miliseconds
            zedgraph_refresh.Stop();
            zedgraph_refresh.Start();
            // Both events are cleared before the resume command, so a signal left over from an
            // earlier end cannot stop the new timer on its first tick.
            StopEvent.Reset();
            OutTimeEvent.Reset();
            resumecmd();
            // A worker is started only if none is running, for example after a read error ended
            // the previous one.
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
            // The timer starts before the start command, so redraws and end checks run from the
            // beginning of the experiment.
            zedgraph_refresh = new Timer();
            zedgraph_refresh.Tick += new EventHandler(TimerProcess);
            zedgraph_refresh.Interval = 100;  // in miliseconds
            zedgraph_refresh.Stop();
            zedgraph_refresh.Start();

            StopEvent.Reset();
            OutTimeEvent.Reset();

            start();

            // Waits Qtime seconds on the calling thread before reading. For example, 1.5 gives
            // 1500 ms, and the int cast drops fractions of a millisecond.
            Thread.Sleep((int)(Qtime*1000));
            TechniqueData.setStopped(false);
            sf.setRun(true);
            // A new worker is created unconditionally here, unlike Resume.
            reading = new Thread(ReadingProc);
            reading.Start();
        }
        /// <summary>
        /// Reads 512-byte packets into one growing list until a read error (timeout event) or a
        /// failed decode (normal end). Only then is the list published, and StopEvent set on a
        /// normal end.
        /// </summary>
        void ReadingProc()
        {
            // Passed by ref to every decode call, and given whole to the filter after each packet.
            List<PSCCC_data_struct> list_one_point = new List<PSCCC_data_struct>();
            psccc_filter_data sfd = new psccc_filter_data();
            
            while (true)
            {
                // A fresh buffer is made on each pass and passed by ref, so ReadFileSync may
                // replace it; sds.size is set to the same 512.
                byte[] byte_buffer = new byte[512];
                int i = ConfigData.ic.ReadFileSync(ref byte_buffer);
                // A non-zero read result publishes the list and goes to the timeout path without
                // StopEvent.
                if (i != 0)
                {
                    all_data_list.AddRange(list_one_point);
                    OutTimeEvent.Set();
                    return;
                }
                PSCCC_data_stream sds = new PSCCC_data_stream();
                sds.size = 512;
                sds.buffer = byte_buffer;

                Protocol_Analysis_up pa = new Protocol_Analysis_up();
                if (!pa.decode_PSCCC_data(ref list_one_point, sds))
                {
                    break;
                }

                // Filtering runs on the worker thread after each packet. Y2 is filtered only when
                // get_fc set IsY2 for a WE2 mode other than off.
                sfd.set_psccc_data(list_one_point, sf as SecmForm);
                sfd.filter_y1_data();
                if (fc.getIsY2())
                {
                    sfd.filter_y2_data();
                }
            }
            all_data_list.AddRange(list_one_point);
            StopEvent.Set();
        }

        protected override void refresh_ir_dr_from_gui()
        {
            // The Err_Code returned by send_parameter is discarded here.
            send_parameter();
        }
        
        protected override void set_sensitivity() 
        {
            // Creates the shared IRData on first use. Both branches then apply the sensitivity of
            // the parameters currently stored in TechniqueData.
            if (GlobalParameter.irdata != null)
            {
                GlobalParameter.irdata.setSensitivity(TechniqueData.getPSCCCParameter().Sensitivity);
            }
            else
            {
                GlobalParameter.irdata=new IRData();
                GlobalParameter.irdata.setSensitivity(TechniqueData.getPSCCCParameter().Sensitivity);
            }
        }
        private void parameter_to_protocol(ref Data_stream psccc_stream)
        {
            // Reads the globally stored parameters rather than the psccc field, so the device gets
            // whatever TechniqueData last received.
            PSCCCParameter right_Psccc = TechniqueData.getPSCCCParameter();
            PSCCC_struct the_psccc = new PSCCC_struct(right_Psccc);
           
            Protocol_Analysis_up pa = new Protocol_Analysis_up();
            pa.encode_PSCCC_struct(the_psccc, ref psccc_stream);
        }

        private void send_protocol(Data_stream psccc_stream)
        {
            ConfigData.ic.WriteFile(psccc_stream);
        }

        /// <summary>
        /// Waits for the device reply. Its result field is returned as the status code. A failed
        /// read gives the disconnected code.
        /// </summary>
        public int read_for_protocol()
        {
            Data_stream ds = new Data_stream();
            // On any non-zero ReadFile result, parameter_struct keeps its previous value.
            if (ConfigData.ic.ReadFile(ref ds) != 0)
            {
                return Err_Code.create_code_disconnectted().get_code();
            }

            PSCCC_parameter_struct psccc_ps = new PSCCC_parameter_struct();
            Protocol_Analysis_up pa = new Protocol_Analysis_up();
            pa.decode_PSCCC_paramter_struct(ref psccc_ps,ds);
            parameter_struct = psccc_ps;

            // The result field is cast to int unchanged; send_parameter wraps it back into an
            // Err_Code.
            return (int)psccc_ps.result;
        }

        public Err_Code send_parameter()
        {
            // Sensitivity is applied locally before the device check, so it changes even when the
            // send below is skipped.
            set_sensitivity();
  
            //before send check there is device
            int re=ConfigData.ic.OpenFile();
            // A non-zero OpenFile result returns early; nothing is encoded, written or read.
            if (re != 0)
            {
                return Err_Code.create_code_disconnectted();
            }

            Data_stream psccc_parameter_stream = new Data_stream();
            // The steps run in order: encode, write, then block in read_for_protocol for the reply
            // to this write.
            parameter_to_protocol(ref psccc_parameter_stream);
            send_protocol(psccc_parameter_stream);
            
            return new Err_Code(read_for_protocol());
        }

        public override void Save(string path)
        {
            // save_export_init receives the run data and the psccc field. The conversion then
            // fills save_data and database, which FileSaveLoad writes together with current_tech.
            psccc_file.save_export_init(all_data_list,psccc);
            List<List<float>> save_data = new List<List<float>>();
            List<float> database = new List<float>();
            psccc_file.experiment_data_to_save_bin(ref save_data, ref database);
            FileSaveLoad sl = new FileSaveLoad();
            sl.savedata(save_data, database, current_tech, path);
        }

        public override void Export(string path)
        {
            List<List<float>> export_data = new List<List<float>>();
            List<one_line_in_export> title = new List<one_line_in_export>();
            // Unlike Save, no save_export_init call comes before this, so the exported rows depend
            // on what psccc_file was last given.
            psccc_file.experiment_data_to_export_data(ref export_data,  ref title);
            FileSaveLoad sl = new FileSaveLoad();
            sl.exportdata(export_data,title, current_tech, path);
        }

        public override void Load(List<float> data, SECMMainForm secm_main, IForm m_sf)
        {
            List<PSCCC_data_struct> s_s = new List<PSCCC_data_struct>();
            psccc_file.load_bin(data, ref psccc, ref s_s);
            // The loaded points replace the run data, so a later Save writes this file's contents.
            all_data_list = s_s;

            // Must be stored before SetForm, because get_fc reloads psccc from TechniqueData. In
            // the reverse order, the graph setup and the panel would use the previous parameters.
            TechniqueData.setPSCCCParameter(psccc);
            
            SetForm(secm_main, m_sf);
            psccc_filter_data sfd = new psccc_filter_data();
            sfd.set_psccc_data(s_s, sf);
            sfd.filter_y1_data();
            if (fc.getIsY2())
            {
                sfd.filter_y2_data();
            }
            sf.refresh_zedgraph();
        }
        public override void OnOverlay(List<List<float>> all_data, SECMMainForm secm_main, OverlayForm of)
        {
            of.setTech(TechSetting.getTechData().GetTechName());
            List<PSCCC_data_struct> s_s = new List<PSCCC_data_struct>();
            // all_data[0] is indexed, so an empty list throws. Only the first file sets psccc, the
            // global parameters, the graph config and the labels.
            psccc_file.load_bin(all_data[0], ref psccc,ref s_s);
            psccc_struct_to_draw_list(psccc, s_s);
            TechniqueData.setPSCCCParameter(psccc);
            get_fc();
            of.set_fc(fc);
            psccc_right_view prv = new psccc_right_view(psccc);
            List<one_line_in_right_view> rv_list = prv.get_right_view_list();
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
            // Files after the first only add curves; their parameters are loaded into psccc1 and
            // dropped.
            for (int i = 1; i < all_data.Count; i++)
            {
                PSCCCParameter psccc1 = new PSCCCParameter();
                s_s = new List<PSCCC_data_struct>();
                psccc_file.load_bin(all_data[i], ref psccc1, ref s_s);
                psccc_struct_to_draw_list(psccc1, s_s);
            }

            of.add_curve(draw_list);
            of.add_curve_we2(draw_list_1);
            of.overlay();

        }

        /// <summary>
        /// Adds one curve, the heights as filter_y1_data plots them. The WE2 list is not used.
        /// </summary>
        private void psccc_struct_to_draw_list(PSCCCParameter psccc, List<PSCCC_data_struct> in_data)
        {
       
            PointPairList point_list = new PointPairList();
            PointPairList point_list_we2 = new PointPairList();
            for (int i = 0; i < in_data.Count; i++)
            {
                point_list.Add(in_data[i].Xaxis, in_data[i].Zaxis);
            }
            draw_list.Add(point_list);
        }

        /// <summary>
        /// Adds every file, from index 0, as a curve without touching parameters, config or labels,
        /// then redraws the overlay form.
        /// </summary>
        public override void AddOverlay(List<List<float>> all_data, SECMMainForm secm_main, OverlayForm of)
        {
            List<PSCCC_data_struct> s_s = new List<PSCCC_data_struct>();
            for (int i = 0; i < all_data.Count; i++)
            {
                PSCCCParameter psccc1 = new PSCCCParameter();
                s_s = new List<PSCCC_data_struct>();
                psccc_file.load_bin(all_data[i], ref psccc1, ref s_s);
                psccc_struct_to_draw_list(psccc1, s_s);
            }

            of.add_curve(draw_list);
            of.add_curve_we2(draw_list_1);
            of.overlay();
        }

        public override void SetForm(SECMMainForm amain, IForm asf)
        {
            // The cast throws InvalidCastException if asf is not a SecmForm.
            sf = (SecmForm)asf;
            mainForm = amain;
            SecmForm.is_enable_close set = new SecmForm.is_enable_close(GlobalParameter.experiment_state.is_enable_closed);
            // get_fc must run before CreateGraph, which builds the graph from fc. It must also run
            // before the right view, which reads the psccc field that get_fc refreshes.
            get_fc();
            sf.setControl(this);
            sf.CreateGraph(fc);
            sf.setTech();
            sf.setLable(" ");
            psccc_right_view prv = new psccc_right_view(psccc);
            show_right_viewer(prv.get_right_view_list());
        }
        /// <summary>
        /// Replaces the psccc field with the global parameters. Only Off turns off Y2, and an
        /// unlisted mode keeps the earlier setting.
        /// </summary>
        private void get_fc()
        {
            current_tech = TechSetting.getTechData();
            psccc = TechniqueData.getPSCCCParameter();
            fc.setTitle(current_tech.GetTech());
            fc.setXAxis(current_tech.GetXAxis());
            fc.setYAxis(current_tech.GetYAxis());
            fc.setIsX2(false);
            fc.setYresult(current_tech.GetResult1());
            fc.setY2result(current_tech.GetResult2());
            // The IsY2 set here is also read by ReadingProc and Load to decide whether
            // filter_y2_data runs.
            switch ((int)psccc.WE2Mode)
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
        private void show_right_viewer(List<one_line_in_right_view> rv)
        {
            // Adds one "caption = value" label per line. Any language mode other than EN uses the
            // Chinese caption.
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
