/*
 * Runs one DNPV experiment over the instrument connection in ConfigData.ic, and shows, saves,
 * loads and overlays its curves. PaintProc sends a command, starts a UI timer and launches
 * ReadingProc on a background thread. That thread decodes 512-byte blocks into points, redraws
 * them, and at its end sets StopEvent or OutTimeEvent. TimerProcess picks up that event on the UI
 * thread, changes the experiment state and stops the timer. Finished points gather in
 * all_data_list for Save, Export and Load, and the overlay methods turn each file into curves in
 * draw_list and draw_list_1.
 */
using System.Collections.Generic;
using ZedGraph;
using System;
using System.Windows.Forms;
using System.Threading;
using System.IO.Ports;
using System.Net.Sockets;

namespace SECMGUI
{
    class DNPVControl : ExpControl
    {
        /// <summary>
        /// Graph settings. get_fc rewrites this object's fields instead of making a new one, so any
        /// setting it skips keeps its earlier value.
        /// </summary>
        FormConfig fc = new FormConfig();
        DNPVParameter dnpv = new DNPVParameter();
        SECMMainForm mainForm;
        SecmForm sf;

        /// <summary>
        /// Set by ReadingProc when decoding ends the loop, and waited on by TimerProcess each tick.
        /// As an AutoResetEvent it clears itself after a successful wait, so each signal is handled
        /// once.
        /// </summary>
        AutoResetEvent StopEvent = new AutoResetEvent(false);
        /// <summary>
        /// Set by ReadingProc when a read returns nonzero; TimerProcess turns it into the stop
        /// state message.
        /// </summary>
        AutoResetEvent OutTimeEvent = new AutoResetEvent(false);

        private TechData current_tech;

        /// <summary>
        /// Points from each reader pass, appended when ReadingProc exits. Save hands this list to
        /// dnpv_file, and Load replaces it.
        /// </summary>
        List<DNPV_data_struct> all_data_list = new List<DNPV_data_struct>();
        DNPVFileControl dnpv_file = new DNPVFileControl();

        DNPV_parameter_struct parameter_struct;

        /// <summary>
        /// Overlay curves: draw_list_1 holds WE2 currents and draw_list holds WE1 currents, both
        /// against potential.
        /// </summary>
        List<PointPairList> draw_list_1 = new List<PointPairList>();
        List<PointPairList> draw_list = new List<PointPairList>();
        private System.Windows.Forms.Timer zedgraph_refresh;
        Thread reading;
        /// <summary>
        /// Seconds PaintProc sleeps after the start command; for example, 1.5 becomes a 1500 ms
        /// sleep.
        /// </summary>
        float Qtime;

        PeakDefault peak_data = new PeakDefault();
        /// <summary>
        /// get_fc runs before CreateGraph because the graph is built from fc, including the
        /// second-axis flag. The blank label goes out before show_right_viewer adds one parameter
        /// line per row.
        /// </summary>
        public override void SetForm(SECMMainForm amain, IForm asf)
        {
            sf = (SecmForm)asf;
            SecmForm.is_enable_close is_enable_v = new SecmForm.is_enable_close(GlobalParameter.experiment_state.is_enable_closed);
            mainForm = amain;

            get_fc();

            sf.setControl(this);
            sf.CreateGraph(fc);
            sf.setTech();
            sf.setLable(" ");

            dnpv_right_view viewer = new dnpv_right_view(dnpv);
            List<one_line_in_right_view> view_list = viewer.get_right_view_list();
            show_right_viewer(view_list);
        }

        private void get_fc()
        {
            current_tech = TechSetting.getTechData();

            // Parameters are read fresh from TechniqueData, so Load and OnOverlay store theirs
            // there before calling this.
            dnpv = TechniqueData.getDNPVParameter();

            fc.setTitle(current_tech.GetTech());
            fc.setXAxis(current_tech.GetXAxis());
            fc.setYAxis(current_tech.GetYAxis());
            fc.setIsX2(false);
            fc.setYresult(current_tech.GetResult1());
            fc.setY2result(current_tech.GetResult2());

            // Only Off runs with a single curve. Every other WE2 mode turns on the second
            // Y axis, and ReadingProc, Load and dnpv_struct_to_draw_list all rely on this flag or
            // mode to decide whether a WE2 curve exists.
            switch (dnpv.WE2Mode)
            {
                // A WE2Mode that matches none of these cases leaves fc's earlier IsY2 value in
                // place.
                case ((float)ALLConfig.WE2_mode.constant_potential):
                    {
                        fc.setIsY2(true);
                        break;
                    }
                case ((float)ALLConfig.WE2_mode.scan):
                    {
                        fc.setIsY2(true);
                        break;
                    }
                case ((float)ALLConfig.WE2_mode.different_scan):
                    {
                        fc.setIsY2(true);
                        break;
                    }
                case ((float)ALLConfig.WE2_mode.off):
                    {
                        fc.setIsY2(false);
                        break;
                    }
                case ((float)ALLConfig.WE2_mode.open_circuit_potential):
                    {
                        fc.setIsY2(true);
                        break;
                    }
            }
        }

        private void show_right_viewer(List<one_line_in_right_view> rv)
        {
            for (int i = 0; i < rv.Count; i++)
            {
                // Any language other than EN uses the Chinese caption; each row becomes one
                // "caption = value" label.
                if (ALLConfig.current_language == ALLConfig.language_mode.EN)
                    sf.setLable(rv[i].get_caption_name_en() + " = " + rv[i].get_value());
                else
                    sf.setLable(rv[i].get_caption_name_ch() + " = " + rv[i].get_value());
            }
        }
        /// <summary>
        /// Runs on the UI thread on each timer tick. Each WaitOne blocks for up to 10 ms, so a tick
        /// can wait up to 20 ms before it redraws. The redraw runs on every tick, including the one
        /// that stops the timer, so the last points read are drawn.
        /// </summary>
        private void TimerProcess(Object myObject, EventArgs myEventArgs)
        {
            if (StopEvent.WaitOne(10, true))
            {
                // A decoder end maps to the last_packet message, while a read failure below maps
                // to stop.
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
        /// Only writes one encoded command value; the timer and reader thread end through
        /// ReadingProc's own exits.
        /// </summary>
        public override void Stop()
        {
            ConfigData.ic.OpenFile();
            Data_stream dnpv_stream = new Data_stream();
            Protocol_Analysis_up encoder = new Protocol_Analysis_up();
            send_command cmd = new send_command(7001f);
            encoder.encode_send_command(cmd, ref dnpv_stream);
            ConfigData.ic.WriteFile(dnpv_stream);
        }
        public override void Pause()
        {
            ConfigData.ic.OpenFile();
            Data_stream dnpv_stream = new Data_stream();
            Protocol_Analysis_up encoder = new Protocol_Analysis_up();
            send_command cmd = new send_command(7002f);
            encoder.encode_send_command(cmd, ref dnpv_stream);
            ConfigData.ic.WriteFile(dnpv_stream);
        }
        /// <summary>
        /// Replaces the timer with a new one at 50 ms, where PaintProc uses 100 ms; the old timer
        /// is stopped first so it no longer ticks.
        /// </summary>
        public override void Resume()
        {
            zedgraph_refresh.Stop();
            zedgraph_refresh = new System.Windows.Forms.Timer();
            zedgraph_refresh.Tick += new EventHandler(TimerProcess);
            zedgraph_refresh.Interval = 50;
            zedgraph_refresh.Stop();
            zedgraph_refresh.Start();
            // Events are cleared before the command goes out, so a signal left from before the
            // pause cannot stop the resumed run on its first tick.
            StopEvent.Reset();
            OutTimeEvent.Reset();
            resumecmd();
            // A new reader starts only when none is alive, so two threads never read the
            // connection and append to all_data_list at once.
            if (reading == null || !reading.IsAlive)
            {
                reading = new Thread(new ThreadStart(ReadingProc));
                reading.Start();
            }
        }
        private void resumecmd()
        {
            ConfigData.ic.OpenFile();
            Data_stream dnpv_stream = new Data_stream();
            Protocol_Analysis_up encoder = new Protocol_Analysis_up();
            send_command cmd = new send_command(7003f);
            encoder.encode_send_command(cmd, ref dnpv_stream);
            ConfigData.ic.WriteFile(dnpv_stream);
        }

        /// <summary>
        /// Same open, encode and write sequence as Stop, Pause and resumecmd, with a different
        /// command value.
        /// </summary>
        private void start()
        {
            ConfigData.ic.OpenFile();
            Data_stream dnpv_stream = new Data_stream();
            Protocol_Analysis_up encoder = new Protocol_Analysis_up();
            send_command cmd = new send_command(7000f);
            encoder.encode_send_command(cmd, ref dnpv_stream);
            ConfigData.ic.WriteFile(dnpv_stream);
        }
        /// <summary>
        /// The order of steps is timer, event reset, start command, wait, run flags, then the
        /// reader thread.
        /// </summary>
        public override void PaintProc()
        {
            zedgraph_refresh = new System.Windows.Forms.Timer();
            zedgraph_refresh.Tick += new EventHandler(TimerProcess);/*时间处理*/
            zedgraph_refresh.Interval = 100;
            zedgraph_refresh.Stop();
            zedgraph_refresh.Start();
            StopEvent.Reset();
            OutTimeEvent.Reset();
            start();
            // The calling thread waits here; with Qtime 2 it is held for 2000 ms before
            // setRun(true) and the reader start.
            Thread.Sleep((int)(Qtime * 1000));
            TechniqueData.setStopped(false);
            sf.setRun(true);
            reading = new Thread(new ThreadStart(ReadingProc));
            reading.Start();
        }

        /// <summary>
        /// Background reader loop. Each pass reads one 512-byte block, decodes it into the shared
        /// list and redraws the filtered curves. It ends either when a read returns nonzero, which
        /// raises OutTimeEvent, or when decoding returns false. On both exits it appends the list to
        /// all_data_list; only the second raises StopEvent.
        /// </summary>
        private void ReadingProc()
        {
            // One list collects the decoded points until the run ends or pauses. The filters redraw
            // from this growing list on every block, and it joins all_data_list after the loop ends.
            List<DNPV_data_struct> a = new List<DNPV_data_struct>();
            // Created once per run, so its state lasts across blocks; each pass hands it the whole
            // list a, not just the new points.
            dnpv_filter_data dnpv_filter = new dnpv_filter_data();
            byte[] buffer;
            int read = 0;
            while (true)
            {
                // A new 512-byte array is made each pass, and data_stream.size is fixed at 512
                // whatever the read fills.
                buffer = new byte[512];
                read = ConfigData.ic.ReadFileSync(ref buffer);
                // Any nonzero return counts as a failed read. The points so far are kept, and
                // OutTimeEvent is raised instead of StopEvent.
                if (read != 0)
                {
                    all_data_list.AddRange(a);
                    OutTimeEvent.Set();
                    return;
                }
                DNPV_data_stream data_stream = new DNPV_data_stream();
                data_stream.size = 512;
                data_stream.buffer = buffer;
                Protocol_Analysis_up dnpv_data_parser = new Protocol_Analysis_up();
                // The decoder appends to a by reference, and a false result ends the loop.
                if (dnpv_data_parser.decode_DNPV_data(ref a, data_stream) == false)
                {
                    break;
                }
                dnpv_filter.set_dnpv_data(a, sf);
                dnpv_filter.filter_y1_data();
                // The WE2 curve is filtered only when get_fc turned on the second Y axis.
                if (fc.getIsY2())
                {
                    dnpv_filter.filter_y2_data();
                }
            }
            all_data_list.AddRange(a);
            StopEvent.Set();
        }

        protected override void refresh_ir_dr_from_gui()
        {
            send_parameter();
        }
        /// <summary>
        /// Creates the shared IRData on first use. Both paths then set the sensitivity from the
        /// DNPV parameters in TechniqueData.
        /// </summary>
        protected override void set_sensitivity()
        {
            if (GlobalParameter.irdata == null)
            {
                GlobalParameter.irdata = new IRData();
                GlobalParameter.irdata.setSensitivity(TechniqueData.getDNPVParameter().Sensitivity);
                return;
            }
            GlobalParameter.irdata.setSensitivity(TechniqueData.getDNPVParameter().Sensitivity);
        }
        private void parameter_to_protocol(ref Data_stream dnpv_stream)
        {
            // Built from the parameters in TechniqueData at call time, not from the dnpv field, so
            // what is stored there is what gets sent.
            DNPV_struct struct_parameter = new DNPV_struct(TechniqueData.getDNPVParameter());
            Protocol_Analysis_up encoder = new Protocol_Analysis_up();
            encoder.encode_DNPV_struct(struct_parameter, ref dnpv_stream);
        }
        private void send_protocol(Data_stream dnpv_stream)
        {
            ConfigData.ic.WriteFile(dnpv_stream);
        }
        /// <summary>
        /// Decodes the device's reply to a parameter block. The whole struct is kept in
        /// parameter_struct, and only its result field is returned as an int. A failed read gives
        /// the disconnected code.
        /// </summary>
        public int read_for_protocol()
        {
            Data_stream data_stream = new Data_stream();
            if (ConfigData.ic.ReadFile(ref data_stream) != 0)
            {
                return Err_Code.create_code_disconnectted().get_code();
            }
            DNPV_parameter_struct out_struct = new DNPV_parameter_struct();
            Protocol_Analysis_up m_analysis = new Protocol_Analysis_up();
            m_analysis.decode_DNPV_paramter_struct(ref out_struct, data_stream);
            parameter_struct = out_struct;
            return (int)out_struct.result;
        }

        /// <summary>
        /// Steps run in order: sensitivity, open, write, then a blocking read of the reply. If
        /// opening fails, nothing is written and the disconnected code is returned; otherwise the
        /// reply's result field becomes the Err_Code.
        /// </summary>
        public Err_Code send_parameter()
        {
            set_sensitivity();
            if (ConfigData.ic.OpenFile() != 0)
            {
                return Err_Code.create_code_disconnectted();
            }
            Data_stream dnpv_stream = new Data_stream();
            parameter_to_protocol(ref dnpv_stream);
            send_protocol(dnpv_stream);
            return new Err_Code(read_for_protocol());
        }
        public override void Save(String path)
        {
            // Gives dnpv_file the current points, parameters and peaks before they become the
            // float lists and extra values that FileSaveLoad writes.
            dnpv_file.save_export_init(all_data_list, dnpv, peak_data);
            List<List<float>> all_data = new List<List<float>>();
            List<float> expand = new List<float>();
            dnpv_file.experiment_data_to_save_bin(ref all_data, ref expand);
            FileSaveLoad saver = new FileSaveLoad();
            saver.savedata(all_data, expand, current_tech, path);
        }
        /// <summary>
        /// Does not call save_export_init, so it converts whatever state dnpv_file holds from
        /// earlier calls such as Save.
        /// </summary>
        public override void Export(String path)
        {
            List<List<float>> all_data = new List<List<float>>();
            List<one_line_in_export> expand = new List<one_line_in_export>();
            dnpv_file.experiment_data_to_export_data(ref all_data, ref expand);
            FileSaveLoad exporter = new FileSaveLoad();
            exporter.exportdata(all_data, expand, current_tech, path);
        }
        /// <summary>
        /// Replaces all_data_list so a previous run's points do not mix with the file's.
        /// </summary>
        public override void Load(List<float> data, SECMMainForm secm_main, IForm m_sf)
        {
            all_data_list = new List<DNPV_data_struct>();
            dnpv_file.load_bin(data, ref dnpv, ref all_data_list, ref peak_data);
            // Stored before SetForm because get_fc reads it there, so the file's WE2 mode decides
            // whether the second curve is filtered.
            TechniqueData.setDNPVParameter(dnpv);
            SetForm(secm_main, m_sf);
            dnpv_filter_data dnpv_filter = new dnpv_filter_data();
            dnpv_filter.set_dnpv_data(all_data_list, sf);
            dnpv_filter.filter_y1_data_load();
            if (fc.getIsY2())
            {
                dnpv_filter.filter_y2_data_load();
            }
            sf.refresh_zedgraph();
            // peak_data was filled by load_bin; the form receives it and then shows the peaks.
            sf.set_peak(peak_data);
            sf.peak();
        }
        /// <summary>
        /// The first file sets the dnpv field, TechniqueData and fc, and only its parameters are
        /// listed on the overlay form. load_bin rewrites peak_data for each file, so the last
        /// file's peaks remain.
        /// </summary>
        public override void OnOverlay(List<List<float>> all_data, SECMMainForm secm_main, OverlayForm of)
        {
            of.setTech(TechSetting.getTechData().GetTechName());
            List<DNPV_data_struct> data = new List<DNPV_data_struct>();
            dnpv_file.load_bin(all_data[0], ref dnpv, ref data, ref peak_data);
            dnpv_struct_to_draw_list(dnpv, data);
            TechniqueData.setDNPVParameter(dnpv);
            get_fc();

            of.set_fc(fc);
            dnpv_right_view viewer = new dnpv_right_view(dnpv);
            List<one_line_in_right_view> view_list = viewer.get_right_view_list();
            for (int i = 0; i < view_list.Count; i++)
            {
                if (ALLConfig.current_language == ALLConfig.language_mode.EN)
                    of.setLable(view_list[i].get_caption_name_en() + " = " + view_list[i].get_value());
                else
                    of.setLable(view_list[i].get_caption_name_ch() + " = " + view_list[i].get_value());
            }
            // Starts at 1 because file 0 was handled above, each later file keeping its own
            // parameter set.
            for (int i = 1; i < all_data.Count; i++)
            {
                DNPVParameter temp_dnpv = new DNPVParameter();
                data = new List<DNPV_data_struct>();
                dnpv_file.load_bin(all_data[i], ref temp_dnpv, ref data, ref peak_data);
                dnpv_struct_to_draw_list(temp_dnpv, data);
            }
            // Curves left in the lists by earlier overlay calls are handed over again along with
            // the new ones.
            of.add_curve(draw_list);
            of.add_curve_we2(draw_list_1);
            of.overlay();
        }

        /// <summary>
        /// Adds one curve per file to draw_list, and one to draw_list_1 unless the mode is
        /// Off. These lists are never cleared, so curves from earlier overlay calls stay
        /// and are passed to the form again.
        /// </summary>
        private void dnpv_struct_to_draw_list(DNPVParameter dnpv, List<DNPV_data_struct> in_data)
        {
            PointPairList points = new PointPairList();
            PointPairList points_1 = new PointPairList();
            for (int i = 0; i < in_data.Count; i++)
            {
                if (dnpv.WE2Mode != (float)ALLConfig.WE2_mode.off)
                    points_1.Add(in_data[i].potential, in_data[i].current_2);
                points.Add(in_data[i].potential, in_data[i].current_1);
            }
            // Files in Off mode add nothing here, so draw_list_1 can be shorter than draw_list and
            // its indexes need not match.
            if (dnpv.WE2Mode != (float)ALLConfig.WE2_mode.off)
            {
                draw_list_1.Add(points_1);
            }
            draw_list.Add(points);
        }
        /// <summary>
        /// Every file, including index 0, uses a temporary parameter set, so the dnpv field,
        /// TechniqueData and fc stay unchanged. peak_data still ends with the last file's peaks.
        /// </summary>
        public override void AddOverlay(List<List<float>> all_data, SECMMainForm secm_main, OverlayForm of)
        {

            List<DNPV_data_struct> data = new List<DNPV_data_struct>();
            for (int i = 0; i < all_data.Count; i++)
            {
                DNPVParameter temp_dnpv = new DNPVParameter();
                data = new List<DNPV_data_struct>();
                dnpv_file.load_bin(all_data[i], ref temp_dnpv, ref data, ref peak_data);
                dnpv_struct_to_draw_list(temp_dnpv, data);
            }
            of.add_curve(draw_list);
            of.add_curve_we2(draw_list_1);
            of.overlay();
        }
        /// <summary>
        /// The stored peaks go to dnpv_file on Save and are what get_peak_data returns.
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
}
