/*
 * Runs the ITC technique on the instrument, plotting current against time, and saves, exports,
 * loads and overlays its results. send_parameter encodes the ITC settings, writes them and waits
 * for the instrument's reply code. PaintProc starts a UI refresh timer, sends the start command
 * and launches ReadingProc on a worker thread. ReadingProc decodes 512-byte packets into its own
 * list and pushes new points to the graph through itc_filter_data. When the stream ends or a read
 * fails, it appends that list to all_data_list and sets StopEvent or OutTimeEvent, which
 * TimerProcess consumes on the UI thread. Resume relies on the timer that PaintProc created.
 */
using System;
using System.Collections.Generic;

using System.Windows.Forms;

using System.Threading;

using ZedGraph;

namespace SECMGUI
{
    /// <summary>
    /// all_data_list and the two events are written by the reader thread and read by the methods
    /// that handle the end of a run, saving and overlays.
    /// </summary>
    class ITCControl : ExpControl
    {
        /// <summary>
        /// Auto-reset, so a WaitOne in TimerProcess that succeeds also clears the signal, and each
        /// end of stream triggers one state change.
        /// </summary>
        private EventWaitHandle StopEvent = new AutoResetEvent(false);
        /// <summary>
        /// Set when ReadFileSync fails, not when decoding ends normally, so TimerProcess reports
        /// stop instead of last_packet.
        /// </summary>
        private EventWaitHandle OutTimeEvent = new AutoResetEvent(false);

        /// <summary>
        /// Grows only when a reader thread finishes, so during a run it holds none of the points
        /// being read at that moment; Load replaces it outright.
        /// </summary>
        private List<ITC_data_struct> all_data_list = new List<ITC_data_struct>();
        /// <summary>
        /// Plot configuration rebuilt by get_fc. Its IsY2 flag decides whether ReadingProc and Load
        /// also draw the second working-electrode current.
        /// </summary>
        private FormConfig fc = new FormConfig();
        private ITCParameter itc = new ITCParameter();
        private ITC_parameter_struct parameter_struct;
        private ITCFileControl itc_file = new ITCFileControl();

        /// <summary>
        /// Second-electrode overlay curves. Neither this list nor draw_list is cleared anywhere in
        /// the class, so each OnOverlay or AddOverlay call adds to the curves from earlier calls
        /// and hands the whole set to the form.
        /// </summary>
        private List<PointPairList> draw_list_1 = new List<PointPairList>();
        private List<PointPairList> draw_list = new List<PointPairList>();

        private System.Windows.Forms.Timer zedgraph_refresh;
        private Thread reading;
        private float Qtime;
        private SECMMainForm mainForm;
        private SecmForm sf;

        private TechData current_tech;

        private PeakDefault peak_data = new PeakDefault();

        /// <summary>
        /// Timer ticks run on the UI thread. Each WaitOne blocks for up to 10 ms, so a tick with
        /// neither event set spends about 20 ms before redrawing. The redraw still happens on the
        /// tick that stops the timer, so the last points the reader pushed appear.
        /// </summary>
        private void TimerProcess(Object myObject, EventArgs myEventArgs)
        {
            if (StopEvent.WaitOne(10, true))
            {
                // Reached when ReadingProc left its loop because decoding returned false.
                GlobalParameter.experiment_state.state_migrate(ExperimentState.msg.last_packet);
                sf.setRun(false);
                zedgraph_refresh.Stop();
            }

            if (OutTimeEvent.WaitOne(10, true))
            {
                // Reached when ReadFileSync returned non-zero; the state machine receives stop
                // rather than last_packet.
                GlobalParameter.experiment_state.state_migrate(ExperimentState.msg.stop);
                sf.setRun(false);
                zedgraph_refresh.Stop();
            }

            sf.refresh_zedgraph();
        }

        
        /// <summary>
        /// Only sends 7001 and returns at once. The reader keeps looping until decoding returns
        /// false or a read fails, and the timer is stopped from TimerProcess after that.
        /// </summary>
        public override void Stop()
        {
            ConfigData.ic.OpenFile();
            Data_stream command = new Data_stream();
            send_command c = new send_command(7001);
            Protocol_Analysis_up protocol = new Protocol_Analysis_up();
            protocol.encode_send_command(c, ref command);
            ConfigData.ic.WriteFile(command);

        }

        /// <summary>
        /// Sends 7002 only and touches no thread or timer, so by the time Resume runs the reader
        /// may still be alive or may have exited.
        /// </summary>
        public override void Pause()
        {
            ConfigData.ic.OpenFile();
            Data_stream command = new Data_stream();
            send_command c = new send_command(7002);
            Protocol_Analysis_up protocol = new Protocol_Analysis_up();
            protocol.encode_send_command(c, ref command);
            ConfigData.ic.WriteFile(command);
        }

        public override void Resume()
        {
            // Needs the timer that PaintProc created. The old timer is stopped and replaced, so
            // only the new one ticks, at 50 ms instead of 100 ms.
            zedgraph_refresh.Stop();
            zedgraph_refresh = new System.Windows.Forms.Timer();
            zedgraph_refresh.Tick += new EventHandler(TimerProcess);
            zedgraph_refresh.Interval = 50;
            zedgraph_refresh.Stop();
            zedgraph_refresh.Start();
            // Clears a signal that no tick consumed before the old timer stopped, so the resumed
            // run is not ended by it on its first tick.
            StopEvent.Reset();
            OutTimeEvent.Reset();

            resumecmd();

            // A new reader starts with an empty list; ReadingProc appends the points received
            // after resuming to all_data_list.
            if (reading == null || !reading.IsAlive)
            {
                reading = new Thread(new ThreadStart(this.ReadingProc));
                reading.Start();
            }
        }

        private void resumecmd()
        {
            ConfigData.ic.OpenFile();
            Data_stream command = new Data_stream();
            send_command c = new send_command(7003);
            Protocol_Analysis_up protocol = new Protocol_Analysis_up();
            protocol.encode_send_command(c, ref command);
            ConfigData.ic.WriteFile(command);
        }

        /// <summary>
        /// Sends 7000 to begin a run; resumecmd sends 7003 to resume after a pause.
        /// </summary>
        private void start()
        {
            ConfigData.ic.OpenFile();
            Data_stream command = new Data_stream();
            send_command c = new send_command(7000);
            Protocol_Analysis_up protocol = new Protocol_Analysis_up();
            protocol.encode_send_command(c, ref command);
            ConfigData.ic.WriteFile(command);
        }

        /// <summary>
        /// The 100 ms timer is started and both events are cleared before the start command goes
        /// out. The run is marked as not stopped and the form as running before the reader exists,
        /// so the first points arrive on a form already in its running state.
        /// </summary>
        public override void PaintProc()
        {
            zedgraph_refresh = new System.Windows.Forms.Timer();
            zedgraph_refresh.Tick += new EventHandler(TimerProcess);
            zedgraph_refresh.Interval = 100;
            zedgraph_refresh.Stop();
            zedgraph_refresh.Start();
            StopEvent.Reset();
            OutTimeEvent.Reset();

            start();

            // Qtime is in seconds and becomes milliseconds here; a value of 2.5 would block this
            // thread for 2500 ms before the reader starts.
            Thread.Sleep((int)(Qtime * 1000));

            TechniqueData.setStopped(false);
            sf.setRun(true);


            // A new reader thread is created on each call. Threads are foreground by default, so
            // this one keeps the process alive until its loop exits.
            reading = new Thread(new ThreadStart(this.ReadingProc));
            reading.Start();
        }

        /// <summary>
        /// Decoding and drawing both happen on this thread against a private data_list. A failed
        /// read appends what was decoded and signals OutTimeEvent. A false decode breaks the loop,
        /// after which the same append happens and StopEvent is signalled.
        /// </summary>
        private void ReadingProc()
        {
            List<ITC_data_struct> data_list = new List<ITC_data_struct>();
            itc_filter_data lf = new itc_filter_data();

            while (true)
            {
                // A fresh 512-byte buffer on each pass, and stream.size is set to 512 whatever
                // ReadFileSync filled.
                byte[] b = new byte[512];
                int ret = ConfigData.ic.ReadFileSync(ref b);
                if (ret != 0)
                {
                    this.all_data_list.AddRange(data_list);
                    this.OutTimeEvent.Set();
                    return;
                }

                ITC_data_stream stream = new ITC_data_stream();
                stream.size = 512;
                stream.buffer = b;
                Protocol_Analysis_up p = new Protocol_Analysis_up();
                // decode_ITC_data appends the packet's points to data_list through ref; a false
                // return ends the run normally.
                if (!p.decode_ITC_data(ref data_list, stream))
                {
                    break;
                }

                // Binding lf to the same growing list each time keeps its cursors valid: with 40
                // entries already drawn and 10 more decoded now, only indices 40 to 49 go to the
                // graph.
                lf.set_itc_data(data_list, sf);

                lf.filter_y1_data();

                // IsY2 was fixed by get_fc before the run, and this worker thread only reads it.
                if (fc.getIsY2() == true)
                {
                    lf.filter_y2_data();
                }

            }

            // Published only after the loop ends, then StopEvent tells the UI timer the run is
            // over. After a pause the resumed points follow those read before it.
            this.all_data_list.AddRange(data_list);
            this.StopEvent.Set();
        }
        
        /// <summary>
        /// Resends the whole parameter block. The Err_Code from send_parameter is not passed on, so
        /// callers of this override get no result.
        /// </summary>
        protected override void refresh_ir_dr_from_gui()
        {
            send_parameter();
        }

        protected override void set_sensitivity()
        {

            // Creates the shared IRData on first use. After that, ITCControl and LSVControl both
            // write their sensitivity into the same GlobalParameter.irdata object.
            if (GlobalParameter.irdata != null)
            {
                GlobalParameter.irdata.setSensitivity(TechniqueData.getITCParameter().Sensitivity);
            }
            else
            {
                GlobalParameter.irdata = new IRData();
                GlobalParameter.irdata.setSensitivity(TechniqueData.getITCParameter().Sensitivity);
            }
        }


        /// <summary>
        /// Reads the settings from TechniqueData rather than the itc field, so the values encoded
        /// are whatever TechniqueData holds at send time.
        /// </summary>
        private void parameter_to_protocol(ref Data_stream itc_stream)
        {
            ITC_struct itc = new ITC_struct(TechniqueData.getITCParameter());
            Protocol_Analysis_up protocol = new Protocol_Analysis_up();
            protocol.encode_ITC_struct(itc, ref itc_stream);
        }

        private void send_protocol(Data_stream itc_stream)
        {
            ConfigData.ic.WriteFile(itc_stream);
        }

        /// <summary>
        /// Besides the result code, stores the reply's Xmax in GlobalParameter for shared use. A
        /// failed read gives the disconnected code.
        /// </summary>
        public int read_for_protocol()
        {
            Data_stream itc_stream = new Data_stream();
            if (ConfigData.ic.ReadFile(ref itc_stream) != 0)
            {
                return Err_Code.create_code_disconnectted().get_code();
            }
            ITC_parameter_struct parameter_struct = new ITC_parameter_struct();

            Protocol_Analysis_up protocol = new Protocol_Analysis_up();
            protocol.decode_ITC_paramter_struct(ref parameter_struct, itc_stream);

            // Kept in the field; within this class only its result and Xmax are read.
            this.parameter_struct = parameter_struct;
            GlobalParameter.Xmax = parameter_struct.Xmax;
            // result is cast to int, so a reply result of 3 yields code 3, which send_parameter
            // wraps in an Err_Code.
            return ((int)parameter_struct.result);
        }

        /// <summary>
        /// Sensitivity is pushed to irdata before the connection is opened, so it changes even when
        /// OpenFile fails and the disconnected code comes back. After the write, the reply is read
        /// synchronously, so this returns only once the instrument answers or the read fails.
        /// </summary>
        public Err_Code send_parameter()
        {
            set_sensitivity();

            Data_stream itc_stream = new Data_stream();

            int ret = ConfigData.ic.OpenFile();
            if (ret != 0)
            {
                return Err_Code.create_code_disconnectted();
            }

            parameter_to_protocol(ref itc_stream);
            send_protocol(itc_stream);


            return new Err_Code(read_for_protocol());
        }

        /// <summary>
        /// The cast requires a SecmForm, or InvalidCastException is thrown. get_fc must run before
        /// CreateGraph2 so the graph is built with this technique's title, axes and second-curve
        /// flag.
        /// </summary>
        public override void SetForm(SECMMainForm amain, IForm asf)
        {
            this.sf = (SecmForm)asf;
            this.mainForm = amain;
            SecmForm.is_enable_close check_when_close = new SecmForm.is_enable_close(GlobalParameter.experiment_state.is_enable_closed);


            get_fc();


            sf.setControl(this);
            sf.CreateGraph2(fc);
            sf.setTech();
            sf.setLable(" ");

            // Uses the itc field that get_fc has just reloaded from TechniqueData.
            itc_right_view right_view = new itc_right_view(itc);

            this.show_right_viewer(right_view.get_right_view_list());
        }

        /// <summary>
        /// Reloads both the technique description and the ITC settings from their global holders.
        /// Each WE2Mode named here except off turns the second curve on; a value that matches no
        /// case leaves IsY2 as the previous call left it.
        /// </summary>
        private void get_fc()
        {
            current_tech = TechSetting.getTechData();
            itc = TechniqueData.getITCParameter();

            fc.setTitle(current_tech.GetTech());
            fc.setXAxis(current_tech.GetXAxis());
            fc.setYAxis(current_tech.GetYAxis());
            fc.setIsX2(false);
            fc.setYresult(current_tech.GetResult1());
            fc.setY2result(current_tech.GetResult2());
            switch ((int)itc.WE2Mode)
            {
                case (int)ALLConfig.WE2_mode.constant_potential:
                    fc.setIsY2(true);
                    break;
                case (int)ALLConfig.WE2_mode.scan:
                    fc.setIsY2(true);
                    break;
                case (int)ALLConfig.WE2_mode.off:
                    fc.setIsY2(false);
                    break;
                case (int)ALLConfig.WE2_mode.open_circuit_potential:
                    fc.setIsY2(true);
                    break;
                case (int)ALLConfig.WE2_mode.different_scan:
                    fc.setIsY2(true);
                    break;
            }
        }

        /// <summary>
        /// Adds one "caption = value" label per line; any language other than EN gets the Chinese
        /// caption.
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
        /// save_export_init first gives itc_file the current data, settings and peak.
        /// experiment_data_to_save_bin then builds the binary layout, and FileSaveLoad writes it
        /// under the current technique.
        /// </summary>
        public override void Save(string path)
        {

            this.itc_file.save_export_init(all_data_list, this.itc, this.peak_data);

            List<List<float>> out_data = new List<List<float>>();
            List<float> out_data_head = new List<float>();

            itc_file.experiment_data_to_save_bin(ref out_data, ref out_data_head);

            FileSaveLoad save_load = new FileSaveLoad();

            save_load.savedata(out_data, out_data_head, current_tech, path);
        }

        /// <summary>
        /// Does not call save_export_init, so it converts whatever state itc_file holds from
        /// earlier calls such as Save.
        /// </summary>
        public override void Export(string path)
        {
            List<List<float>> out_data = new List<List<float>>();
            List<one_line_in_export> head_data = new List<one_line_in_export>();

            itc_file.experiment_data_to_export_data(ref out_data, ref head_data);

            FileSaveLoad save_load = new FileSaveLoad();

            save_load.exportdata(out_data, head_data, current_tech, path);
        }

        public override void Load(List<float> data, SECMMainForm secm_main, IForm m_sf)
        {
            // A fresh list keeps loaded points from mixing with a previous run. TechniqueData gets
            // the loaded settings before SetForm because get_fc reads them from there.
            all_data_list = new List<ITC_data_struct>();
            itc_file.load_bin(data, ref this.itc, ref this.all_data_list, ref this.peak_data);
            TechniqueData.setITCParameter(itc);
            // The time axis ends where the loaded run ends, as the run's reply sets it.
            GlobalParameter.Xmax = itc.RunTime;
            this.SetForm(secm_main, m_sf);

            // A new filter starts both cursors at 0, so every loaded point is pushed in one pass
            // before the redraw and the saved peak is applied.
            itc_filter_data lf = new itc_filter_data();
            lf.set_itc_data(all_data_list, sf);
            lf.filter_y1_data();

            if (fc.getIsY2() == true)
            {
                lf.filter_y2_data();
            }

            sf.refresh_zedgraph();
            sf.set_peak(this.peak_data);
            sf.peak();
        }

        /// <summary>
        /// File 0 sets this.itc, TechniqueData, the plot configuration and the labels, so they
        /// describe that file alone, and later files only add curves. Every load_bin call writes
        /// this.peak_data, so with three files the peak left afterwards is the third file's.
        /// </summary>
        public override void OnOverlay(List<List<float>> all_data, SECMMainForm secm_main, OverlayForm of)
        {
            of.setTech(TechSetting.getTechData().GetTechName());

            List<ITC_data_struct> now_data_list = new List<ITC_data_struct>();

            itc_file.load_bin(all_data[0], ref this.itc, ref now_data_list, ref this.peak_data);
            this.itc_struct_to_draw_list(this.itc, now_data_list);
            TechniqueData.setITCParameter(itc);

            this.get_fc();
            of.set_fc(fc);

            itc_right_view right_view = new itc_right_view(itc);

            List<one_line_in_right_view> lists = right_view.get_right_view_list();
            for (int i = 0; i < lists.Count; i++)
            {
                if (ALLConfig.current_language == ALLConfig.language_mode.EN)
                {
                    of.setLable(lists[i].get_caption_name_en() + " = " + lists[i].get_value());
                }
                else
                {
                    of.setLable(lists[i].get_caption_name_ch() + " = " + lists[i].get_value());
                }
            }


            // Index 0 was loaded above, so the loop starts at 1. Each later file gets a fresh
            // ITCParameter, so this.itc keeps describing file 0.
            for (int i = 1; i < all_data.Count; i++)
            {
                ITCParameter li = new ITCParameter();
                now_data_list = new List<ITC_data_struct>();
                itc_file.load_bin(all_data[i], ref li, ref now_data_list, ref this.peak_data);
                this.itc_struct_to_draw_list(li, now_data_list);
            }

            of.add_curve(this.draw_list);
            of.add_curve_we2(this.draw_list_1);

            of.overlay();

        }

        /// <summary>
        /// Builds one time-versus-current curve per file. The second-electrode curve is added only
        /// when that file's WE2Mode is not off, so with file A off and file B on, draw_list gains
        /// two curves and draw_list_1 gains one, and their indices need not line up.
        /// </summary>
        private void itc_struct_to_draw_list(ITCParameter itc, List<ITC_data_struct> in_data)
        {
            PointPairList list = new PointPairList();
            PointPairList list_2 = new PointPairList();

            for (int i = 0; i < in_data.Count; i++)
            {
                if ((int)itc.WE2Mode != (int)ALLConfig.WE2_mode.off)
                {
                    list_2.Add((double)in_data[i].time, (double)in_data[i].current_2);
                }
                list.Add((double)in_data[i].time, (double)in_data[i].current_1);
            }

            if ((int)itc.WE2Mode != (int)ALLConfig.WE2_mode.off)
            {
                this.draw_list_1.Add(list_2);
            }
            this.draw_list.Add(list);
        }

        /// <summary>
        /// Unlike OnOverlay, every file from index 0 goes through the loop, and settings, labels
        /// and plot configuration stay as they were. peak_data still ends as the last file's.
        /// </summary>
        public override void AddOverlay(List<List<float>> all_data, SECMMainForm secm_main, OverlayForm of)
        {
            List<ITC_data_struct> now_data_list = new List<ITC_data_struct>();

            for (int i = 0; i < all_data.Count; i++)
            {
                ITCParameter ls = new ITCParameter();
                now_data_list = new List<ITC_data_struct>();
                itc_file.load_bin(all_data[i], ref ls, ref now_data_list, ref this.peak_data);
                this.itc_struct_to_draw_list(ls, now_data_list);
            }

            of.add_curve(this.draw_list);
            of.add_curve_we2(this.draw_list_1);


            of.overlay();
        }

        /// <summary>
        /// The peak stored here is what Save writes and what Load and the overlay methods overwrite
        /// through load_bin.
        /// </summary>
        public override void set_peak(PeakDefault peak)
        {
            peak_data = peak;
        }

        public PeakDefault get_peak_data()
        {
            return this.peak_data;
        }
    }
}
