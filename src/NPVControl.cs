/*
 * Runs one experiment technique on an instrument and shows it on a graph form. SetForm configures
 * the form from the global technique settings, and send_parameter pushes the parameters and reads
 * the device's reply. PaintProc sends a start command and launches a background ReadingProc
 * thread, which decodes 512-byte packets and filters them onto the graph. A WinForms timer polls
 * two AutoResetEvents set by that thread to learn whether the run ended normally or a read failed,
 * then moves the global experiment state and stops itself. Measured points collect in
 * all_data_list, which Save serializes and Load rebuilds, and OnOverlay and AddOverlay decode
 * saved buffers into curve lists for an overlay form.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using ZedGraph;

namespace SECMGUI
{
    class NPVControl : ExpControl
    {
        /// <summary>
        /// Built by get_fc and reused across calls; Load and ReadingProc read its Y2 flag to decide
        /// whether the second current trace is filtered.
        /// </summary>
        FormConfig fc = new FormConfig();
        /// <summary>
        /// Current technique parameters, replaced from TechniqueData in get_fc and by load_bin in
        /// Load and OnOverlay.
        /// </summary>
        private NPVParameter npv = new NPVParameter();
        private SECMMainForm mainForm;
        private SecmForm sf;
        private NPVFileControl npv_file = new NPVFileControl();
        /// <summary>
        /// Overlay curves for the second current channel; within this class both draw lists are
        /// only appended to, so curves from earlier overlay calls stay in them.
        /// </summary>
        List<PointPairList> draw_list_1 = new List<PointPairList>();
        List<PointPairList> draw_list = new List<PointPairList>();
        PeakDefault peak_data = new PeakDefault();
        TechData current_tech;
        AutoResetEvent StopEvent = new AutoResetEvent(false); //是否已停止
        AutoResetEvent OutTimeEvent = new AutoResetEvent(false); //接收数据是否超时

        /// <summary>
        /// Points from finished runs or a loaded file. ReadingProc adds a run's points only when
        /// that run ends, and only Load replaces the list, so consecutive runs accumulate here.
        /// </summary>
        List<NPV_data_struct> all_data_list = new List<NPV_data_struct>();
        /// <summary>
        /// Last decoded parameter reply from the device, written by read_for_protocol.
        /// </summary>
        NPV_parameter_struct parameter_struct;
        System.Windows.Forms.Timer zedgraph_refresh;
        Thread reading;
        float Qtime; //恒电位响应时间
        /// <summary>
        /// The cast requires asf to be a SecmForm, and get_fc must run before CreateGraph because
        /// the graph is built from fc.
        /// </summary>
        public override void SetForm(SECMMainForm amain, IForm asf)
        {
            
            sf = (SecmForm)asf;
            mainForm = amain;
            SecmForm.is_enable_close check_close = new SecmForm.is_enable_close(GlobalParameter.experiment_state.is_enable_closed);
            
            //设置FormConfig
            get_fc();

            //设置sf控件
            sf.setControl(this);
            sf.CreateGraph(fc);
            sf.setTech();
            sf.setLable(" ");

            //显示右视图
            npv_right_view right_view = new npv_right_view(npv);
            show_right_viewer(right_view.get_right_view_list());
        }

        /// <summary>
        /// Fills fc from the global technique data and the global NPV parameters. The second Y axis
        /// is on for every listed WE2 mode except off; a mode matching no case leaves the previous
        /// IsY2 value in place.
        /// </summary>
        private void get_fc()
        {
            current_tech = TechSetting.getTechData();
            npv = TechniqueData.getNPVParameter();
            fc.setTitle(current_tech.GetTech());
            fc.setXAxis(current_tech.GetXAxis());
            fc.setYAxis(current_tech.GetYAxis());
            fc.setIsX2(false);
            fc.setYresult(current_tech.GetResult1());
            fc.setY2result(current_tech.GetResult2());
            switch (npv.WE2Mode)
            {
                case (float)ALLConfig.WE2_mode.constant_potential:
                    fc.setIsY2(true);
                    break;
                case (float)ALLConfig.WE2_mode.open_circuit_potential:
                    fc.setIsY2(true);
                    break;
                case (float)ALLConfig.WE2_mode.off:
                    fc.setIsY2(false);
                    break;
                case (float)ALLConfig.WE2_mode.scan:
                    fc.setIsY2(true);
                    break;
                case (float)ALLConfig.WE2_mode.different_scan:
                    fc.setIsY2(true);
                    break;
            }
        }

        /// <summary>
        /// Adds one label per right-view entry as "caption = value", using the English or Chinese
        /// caption according to the current language.
        /// </summary>
        private void show_right_viewer(List<one_line_in_right_view> rv)
        {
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

        /// <summary>
        /// Packs the data list, parameters and peak settings into float rows plus a float header
        /// and writes them with the technique descriptor; Load reverses this through load_bin.
        /// </summary>
        public override void Save(string path)
        {
            npv_file.save_export_init(all_data_list, npv, peak_data);
            List<List<float>> multi = new List<List<float>>();
            List<float> header = new List<float>();
            npv_file.experiment_data_to_save_bin(ref multi, ref header);
            FileSaveLoad fsl = new FileSaveLoad();
            fsl.savedata(multi, header, current_tech, path);
        }



        public override void Export(string path)
        {
            List<List<float>> multi = new List<List<float>>();
            List<one_line_in_export> header = new List<one_line_in_export>();
            npv_file.experiment_data_to_export_data(ref multi, ref header);
            FileSaveLoad fsl = new FileSaveLoad();
            fsl.exportdata(multi, header, current_tech, path);
        }




        /// <summary>
        /// Parameters must reach TechniqueData before SetForm, because get_fc reads them back from
        /// there to set titles, axes and the Y2 flag. The data is then filtered onto the graph,
        /// with Y2 only when that flag is set, and the saved peak settings are applied last.
        /// </summary>
        public override void Load(List<float> data, SECMMainForm secm_main,IForm m_sf)
        {
            all_data_list = new List<NPV_data_struct>();
            npv_file.load_bin(data, ref npv, ref all_data_list, ref peak_data);
            TechniqueData.setNPVParameter(npv);
            SetForm(secm_main, m_sf);
            npv_filter_data lnpv = new npv_filter_data();
            lnpv.set_npv_data(all_data_list, sf);
            lnpv.filter_y1_data_load();

            if (fc.getIsY2())
            {
                lnpv.filter_y2_data_load();
            }
            sf.refresh_zedgraph();

            sf.set_peak(peak_data);
            sf.peak();
        }


        /// <summary>
        /// 加载重叠图
        /// </summary>
        /// <param name="all_data"></param>
        /// <param name="secm_main"></param>
        /// <param name="of"></param>
        public override void OnOverlay(List<List<float>> all_data, SECMMainForm secm_main, OverlayForm of)
        {
            of.setTech(TechSetting.getTechData().GetTechName());
            // The first buffer sets npv, fc and the labels, so all_data needs at least one entry.
            // This local list hides the field, so loading an overlay leaves the recorded data
            // untouched.
            List<NPV_data_struct> all_data_list = new List<NPV_data_struct>();
            npv_file.load_bin(all_data[0], ref npv, ref all_data_list, ref peak_data);
            npv_struct_to_draw_list(npv, all_data_list);
            TechniqueData.setNPVParameter(npv);
            get_fc();
            of.set_fc(fc);

            //设置右视图
            npv_right_view right_view = new npv_right_view(npv);
            List<one_line_in_right_view> rv = right_view.get_right_view_list();
            for (int i = 0; i < rv.Count; i++)
            {
                if (ALLConfig.current_language == ALLConfig.language_mode.EN)
                {
                    of.setLable(rv[i].get_caption_name_en() + " = " + rv[i].get_value());
                }
                else
                {
                    of.setLable(rv[i].get_caption_name_ch() + " = " + rv[i].get_value());
                }
            }

            //重叠第1幅图
            for (int i = 1; i < all_data.Count; i++)
            {
                // Later buffers are decoded into a fresh NPVParameter so that the first file's
                // parameters, which set the axes, are kept; peak_data is passed by ref and can
                // still change on each load.
                NPVParameter npvtmp = new NPVParameter();
                all_data_list = new List<NPV_data_struct>();
                npv_file.load_bin(all_data[i], ref npvtmp, ref all_data_list, ref peak_data);
                npv_struct_to_draw_list(npvtmp, all_data_list);
            }

            // These lists may already hold curves from earlier overlay calls.
            of.add_curve(draw_list);
            of.add_curve_we2(draw_list_1);
            of.overlay();
        }



        /// <summary>
        /// Turns one decoded run into curves of current against potential: current_1 always, and
        /// current_2 only when that run's WE2 mode is not off. So index i of draw_list_1 need not
        /// match index i of draw_list: runs A (WE2 on) and B (off) give draw_list [A, B] and
        /// draw_list_1 [A].
        /// </summary>
        private void npv_struct_to_draw_list(NPVParameter npv, List<NPV_data_struct> in_data)
        {
            PointPairList pp = new PointPairList();
            PointPairList pp1 = new PointPairList();
            //y1
            for (int i = 0; i < in_data.Count; i++)
            {
                if (npv.WE2Mode != (float)ALLConfig.WE2_mode.off)
                {
                    pp1.Add(in_data[i].potential, in_data[i].current_2);
                }
                pp.Add(in_data[i].potential, in_data[i].current_1);
            }
            if (npv.WE2Mode != (float)ALLConfig.WE2_mode.off)
            {
                draw_list_1.Add(pp1);
            }
            draw_list.Add(pp);
        }

        /// <summary>
        /// Appends every buffer, the first included, as extra curves without touching fc or the
        /// labels, so the axes set by OnOverlay stay as they were.
        /// </summary>
        public override void AddOverlay(List<List<float>> all_data, SECMMainForm secm_main, OverlayForm of)
        {
            List<NPV_data_struct> all_data_list = new List<NPV_data_struct>();
            for (int i = 0; i < all_data.Count; i++)
            {
                NPVParameter npvtmp = new NPVParameter();
                all_data_list = new List<NPV_data_struct>();
                npv_file.load_bin(all_data[i], ref npvtmp, ref all_data_list, ref peak_data);
                npv_struct_to_draw_list(npvtmp, all_data_list);
            }

            of.add_curve(draw_list);
            of.add_curve_we2(draw_list_1);
            of.overlay();
        }

        public override void set_peak(PeakDefault peak)
        {
            peak_data = peak;
        }
        public PeakDefault get_peak_data()
        {
            return peak_data;
        }

        /// <summary>
        /// Runs on the UI thread. Each WaitOne blocks for up to 10 ms and, because the events
        /// auto-reset, consumes the signal, so each outcome is handled once: a normal end moves the
        /// state with last_packet, and a failed read moves it with stop. The graph is redrawn on
        /// every tick, including the one that stops the timer.
        /// </summary>
        private void TimerProcess(Object myObject, EventArgs myEventArgs)
        {
            // StopEvent is set at the end of ReadingProc on a normal end only; a timeout sets only
            // OutTimeEvent.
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
        /// Sends command code 7001 as one encoded frame. Nothing here stops the timer or the
        /// reading thread; they end through ReadingProc's exit paths.
        /// </summary>
        public override void Stop()
        {
            ConfigData.ic.OpenFile();
            Data_stream npv_stream = new Data_stream();
            Protocol_Analysis_up pu = new Protocol_Analysis_up();
            pu.encode_send_command(new send_command(7001f), ref npv_stream);
            ConfigData.ic.WriteFile(npv_stream);
        }

        /// <summary>
        /// Same pattern as Stop, with code 7002.
        /// </summary>
        public override void Pause()
        {
            ConfigData.ic.OpenFile();
            Data_stream npv_stream = new Data_stream();
            
            Protocol_Analysis_up pu = new Protocol_Analysis_up();
            pu.encode_send_command(new send_command(7002f), ref npv_stream);
            ConfigData.ic.WriteFile(npv_stream);
        }

        /// <summary>
        /// PaintProc must have run first, since zedgraph_refresh is created there. The old timer is
        /// replaced by one ticking every 50 ms instead of 100 ms. Both events are reset before the
        /// resume command is sent, so a signal left from the earlier run cannot end the resumed one
        /// on its first tick.
        /// </summary>
        public override void Resume()
        {
            zedgraph_refresh.Stop();
            zedgraph_refresh = new System.Windows.Forms.Timer();
            zedgraph_refresh.Tick += new EventHandler(TimerProcess);
            zedgraph_refresh.Interval = 50; // in miliseconds
            zedgraph_refresh.Stop();
            zedgraph_refresh.Start();

            StopEvent.Reset();
            OutTimeEvent.Reset();

            resumecmd();
            // The new thread starts with an empty list; ReadingProc appends the points read after
            // resuming to all_data_list when this run ends.
            if (reading == null || !reading.IsAlive)
            {
                // If the earlier thread is still alive it keeps reading, and no second reader is
                // started on the channel.
                reading = new Thread(new ThreadStart(ReadingProc));
                reading.Start();
            }
        }

        private void resumecmd()
        {
            ConfigData.ic.OpenFile();
            Data_stream npv_stream = new Data_stream();
            Protocol_Analysis_up pu = new Protocol_Analysis_up();
            pu.encode_send_command(new send_command(7003f), ref npv_stream);
            ConfigData.ic.WriteFile(npv_stream);
        }

        /// <summary>
        /// Sends command code 7000; only PaintProc calls it.
        /// </summary>
        private void start()
        {
            ConfigData.ic.OpenFile();
            Data_stream npv_stream = new Data_stream();
            Protocol_Analysis_up pu = new Protocol_Analysis_up();
            pu.encode_send_command(new send_command(7000f), ref npv_stream);
            ConfigData.ic.WriteFile(npv_stream);
        }

        /// <summary>
        /// The timer and the event reset come first, so the poller is ready before any data
        /// arrives. Then the start command is sent and the calling thread pauses for Qtime seconds
        /// before the reader is launched: 0.5 gives 500 ms, and the int cast drops any fraction of
        /// a millisecond.
        /// </summary>
        public override void PaintProc()
        {
            zedgraph_refresh = new System.Windows.Forms.Timer();

            zedgraph_refresh.Tick += new EventHandler(TimerProcess);
            zedgraph_refresh.Interval = 100; // in miliseconds
            zedgraph_refresh.Stop();
            zedgraph_refresh.Start();

            StopEvent.Reset();
            OutTimeEvent.Reset(); 
            
            start();
            Thread.Sleep((int)(Qtime*1000));
            TechniqueData.setStopped(false);
            sf.setRun(true);
            reading = new Thread(new ThreadStart(ReadingProc));
            reading.Start();
        }

        /// <summary>
        /// Each loop reads one 512-byte buffer and decodes it into tmp_all_data. A non-zero read
        /// status flushes the points to all_data_list and sets OutTimeEvent. A decode returning
        /// false ends the loop, flushes the points and sets StopEvent, so each thread sets exactly
        /// one event.
        /// </summary>
        private void ReadingProc()
        {
            List<NPV_data_struct> tmp_all_data = new List<NPV_data_struct>();
            npv_filter_data lnpv = new npv_filter_data();
            while (true)
            {
                byte[] receive_buffer = new byte[512];
                if (ConfigData.ic.ReadFileSync(ref receive_buffer) != 0)
                {
                    all_data_list.AddRange(tmp_all_data);
                    OutTimeEvent.Set();
                    return;
                }
                NPV_data_stream nds = new NPV_data_stream();

                nds.size = 512;
                nds.buffer = receive_buffer;
                Protocol_Analysis_up pu = new Protocol_Analysis_up();
                if (pu.decode_NPV_data(ref tmp_all_data, nds) == false)
                {
                    break;
                }
                      
                // The whole accumulated list goes to the filter after every packet, so each pass
                // works on all points received so far, not only the new packet.
                lnpv.set_npv_data(tmp_all_data, sf);
                lnpv.filter_y1_data();
                
                if (fc.getIsY2())
                {
                    lnpv.filter_y2_data();
                }

            }
            all_data_list.AddRange(tmp_all_data);
            StopEvent.Set();
        }


        /// <summary>
        /// The Err_Code returned by send_parameter is discarded here.
        /// </summary>
        protected override void refresh_ir_dr_from_gui()
        {
            send_parameter();
        }

        /// <summary>
        /// Creates the shared IRData on first use. Both branches then take the sensitivity from the
        /// global NPV parameters, not from the npv field.
        /// </summary>
        protected override void set_sensitivity()
        {
            if (GlobalParameter.irdata == null)
            {
                GlobalParameter.irdata = new IRData();
                GlobalParameter.irdata.setSensitivity(TechniqueData.getNPVParameter().Sensitivity);
            }
            else
            {
                GlobalParameter.irdata.setSensitivity(TechniqueData.getNPVParameter().Sensitivity);
            }
        }

        /// <summary>
        /// Encodes the global NPV parameters, not the npv field, into the outgoing stream.
        /// </summary>
        private void parameter_to_protocol(ref Data_stream npv_stream)
        {
            NPV_struct npv1 = new NPV_struct(TechniqueData.getNPVParameter());
            Protocol_Analysis_up pu = new Protocol_Analysis_up();
            pu.encode_NPV_struct(npv1, ref npv_stream);
        }

        private void send_protocol(Data_stream npv_stream)
        {           
            ConfigData.ic.WriteFile(npv_stream);
        }

        /// <summary>
        /// A non-zero read status returns the disconnected code. Otherwise the decoded reply is
        /// kept in parameter_struct and its result field is returned as the code.
        /// </summary>
        public int read_for_protocol()
        {
            Data_stream npv_stream = new Data_stream();
            if (ConfigData.ic.ReadFile(ref npv_stream) != 0)
            {
                return Err_Code.create_code_disconnectted().get_code();
            }
            NPV_parameter_struct loc_struct = new NPV_parameter_struct();
            Protocol_Analysis_up pu = new Protocol_Analysis_up();

            pu.decode_NPV_paramter_struct(ref loc_struct, npv_stream);
            parameter_struct = loc_struct;
            return (int)loc_struct.result;
        }

        /// <summary>
        /// Sensitivity is set locally first. If the channel fails to open, the disconnected code is
        /// returned and nothing is sent. Otherwise the parameters are encoded and written, and the
        /// reply is read back synchronously into the returned Err_Code.
        /// </summary>
        public Err_Code send_parameter()
        {
            set_sensitivity();
            if (ConfigData.ic.OpenFile() != 0)
            {
                return Err_Code.create_code_disconnectted();
            }
            Data_stream npv_stream = new Data_stream();
            parameter_to_protocol(ref npv_stream);
            send_protocol(npv_stream);
            return new Err_Code(read_for_protocol());
        }





    }
}
