/*
 * Runs a CA experiment through ConfigData.ic and keeps its results for the form, for files and for
 * overlays. SetForm builds the graph setup and parameter labels from the current technique, and
 * send_parameter encodes the parameters, writes them and decodes the reply. PaintProc sends the
 * start command, waits the quiet time and launches ReadingProc on a worker thread. That thread
 * decodes 512-byte packets, filters them into the form and signals the end through StopEvent or
 * OutTimeEvent. A WinForms timer polls those events, moves the experiment state and redraws, while
 * Save, Export, Load and the overlay methods convert data through ca_file.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;

namespace SECMGUI
{
    // control of experiment
    class CAControl : ExpControl
    {
        FormConfig fc = new FormConfig();
        SECMMainForm mainForm;
        SecmForm sf;
        CAParameter ca = new CAParameter();

        TechData current_tech;

        CA_parameter_struct parameter_struct;

        PeakDefault peak_data = new PeakDefault();
        System.Windows.Forms.Timer zedgraph_refresh = null;

        System.Threading.Thread reading;

        /// <summary>
        /// These events pass the end of reading from the worker thread to the timer. Being
        /// auto-reset, each signal is acted on by one successful wait only.
        /// </summary>
        System.Threading.AutoResetEvent StopEvent = new System.Threading.AutoResetEvent(false);
        System.Threading.AutoResetEvent OutTimeEvent = new System.Threading.AutoResetEvent(false);
        float Qtime;

        /// <summary>
        /// Holds every decoded point of the run, appended when a reading thread ends; Save writes
        /// it out and Load replaces it.
        /// </summary>
        List<CA_data_struct> all_data_list = new List<CA_data_struct>();
        CAFileControl ca_file = new CAFileControl();

        /// <summary>
        /// draw_list holds one WE1 curve per loaded file, and draw_list_1 holds one WE2 curve per
        /// file whose WE2 mode is not off. Neither list is cleared, so curves build up across
        /// overlay calls.
        /// </summary>
        List<ZedGraph.PointPairList> draw_list_1 = new List<ZedGraph.PointPairList>();
        List<ZedGraph.PointPairList> draw_list = new List<ZedGraph.PointPairList>();

        /// <summary>
        /// The technique data must be in place first, because get_fc reads it from TechSetting and
        /// TechniqueData and replaces ca. After that the method hands this control to the form,
        /// builds the graph and writes a blank label followed by one label per parameter line.
        /// </summary>
        public override void SetForm(SECMMainForm amain, IForm asf)
        {
            this.sf = (SecmForm)asf;
            this.mainForm = amain;
            get_fc();
            sf.setControl(this);
            sf.CreateGraph2(fc);
            sf.setTech();
            sf.setLable(" ");

            ca_right_view ca_rv = new ca_right_view(ca);
            show_right_viewer(ca_rv.get_right_view_list());

        }

        private void get_fc()
        {
            this.current_tech = TechSetting.getTechData();
            this.ca = TechniqueData.getCAParameter();

            fc.setTitle(this.current_tech.GetTech());
            fc.setXAxis(this.current_tech.GetXAxis());
            fc.setYAxis(this.current_tech.GetYAxis());
            fc.setIsX2(false);
            fc.setYresult(this.current_tech.GetResult1());
            fc.setY2result(this.current_tech.GetResult2());
            // Every WE2 mode except off shows the second Y axis. A value outside the enum matches
            // no case and keeps whatever IsY2 the reused fc already had.
            switch ((int)ca.WE2Mode)
            {
                case ((int)ALLConfig.WE2_mode.off):
                    fc.setIsY2(false);
                    break;
                case ((int)ALLConfig.WE2_mode.constant_potential):
                    fc.setIsY2(true);
                    break;
                case ((int)ALLConfig.WE2_mode.different_scan):
                    fc.setIsY2(true);
                    break;
                case ((int)ALLConfig.WE2_mode.scan):
                    fc.setIsY2(true);
                    break;
                case ((int)ALLConfig.WE2_mode.open_circuit_potential):
                    fc.setIsY2(true);
                    break;
            }
        }

        /// <summary>
        /// Adds one "caption = value" label per line, taking the caption in the language set in
        /// ALLConfig.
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

        public override void set_peak(PeakDefault peak)
        {
            peak_data = peak;
        }

        public PeakDefault get_peak_data()
        {
            return peak_data;
        }

        /// <summary>
        /// Runs on every timer tick. Each WaitOne blocks for up to 10 ms, so a tick can wait about
        /// 20 ms before the graph is redrawn, and the redraw happens on every tick, including the
        /// one that stops the timer.
        /// </summary>
        private void TimerProcess(Object myObject, EventArgs myEventArgs)
        {
            // The reading thread sets StopEvent only when decoding ends, not after a timeout. It
            // moves the state with last_packet instead of stop.
            if (StopEvent.WaitOne(10, true))
            {        
                GlobalParameter.experiment_state.state_migrate(ExperimentState.msg.last_packet);
                sf.setRun(false);
                // stop zedgraph 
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
        /// Stop, Pause, resumecmd and start differ only in the code passed to send_command; each
        /// opens the device, encodes one command and writes it.
        /// </summary>
        public override void Stop()
        {
            ConfigData.ic.OpenFile();

            Data_stream st = new Data_stream();
            send_command command = new send_command(7001f);
            Protocol_Analysis_up protocol = new Protocol_Analysis_up();
            protocol.encode_send_command(command, ref st);
            ConfigData.ic.WriteFile(st);
        }

        public override void Pause()
        {
            ConfigData.ic.OpenFile();

            Data_stream st = new Data_stream();
            send_command command = new send_command(7002f);
            Protocol_Analysis_up protocol = new Protocol_Analysis_up();
            protocol.encode_send_command(command, ref st);
            ConfigData.ic.WriteFile(st); // write data
        }

        /// <summary>
        /// PaintProc must have run first, because this stops the existing timer; the old timer
        /// keeps its handler but stays stopped. The new timer ticks every 50 ms, where PaintProc
        /// uses 100 ms.
        /// </summary>
        public override void Resume()
        {
            zedgraph_refresh.Stop();
            zedgraph_refresh = new System.Windows.Forms.Timer();
            zedgraph_refresh.Tick += new EventHandler(this.TimerProcess);
            zedgraph_refresh.Interval = 50;
            zedgraph_refresh.Stop();
            zedgraph_refresh.Start();

            // Clears any end signal that the previous reading thread left unconsumed, so the new
            // timer does not stop the resumed run at once.
            StopEvent.Reset();
            OutTimeEvent.Reset();
            resumecmd();

            // A new reading thread is started and given the same lr handling as a fresh run. Its
            // list starts empty; ReadingProc appends it to all_data_list when the run ends.
            if (reading == null || !reading.IsAlive)
            {
                reading = new Thread(new ThreadStart(this.ReadingProc));
                reading.Start();
            }
        }

        private void resumecmd()
        {
            ConfigData.ic.OpenFile();

            Data_stream st = new Data_stream();
            send_command command = new send_command(7003f);
            Protocol_Analysis_up protocol = new Protocol_Analysis_up();
            protocol.encode_send_command(command, ref st);
            ConfigData.ic.WriteFile(st); // write data
        }

        private void start()
        {
            ConfigData.ic.OpenFile();

            // send exp start command
            Data_stream st = new Data_stream();
            send_command command = new send_command(7000f);
            Protocol_Analysis_up protocol = new Protocol_Analysis_up();
            protocol.encode_send_command(command, ref st);
            ConfigData.ic.WriteFile(st);
            

        }

        /// <summary>
        /// The timer starts, the events are cleared and the start command is sent. The calling
        /// thread then sleeps Qtime seconds (2.5 becomes 2500 ms) before the form is marked running
        /// and the reading thread starts, so no packet is read during that wait.
        /// </summary>
        public override void PaintProc()
        {
            zedgraph_refresh = new System.Windows.Forms.Timer();
            zedgraph_refresh.Tick += new EventHandler(this.TimerProcess);
            zedgraph_refresh.Interval = 100;
            zedgraph_refresh.Stop();
            zedgraph_refresh.Start();

            StopEvent.Reset();
            OutTimeEvent.Reset();
            start();
            System.Threading.Thread.Sleep((int)(Qtime * 1000));
            TechniqueData.setStopped(false);
            sf.setRun(true);
            reading = new Thread(new ThreadStart(this.ReadingProc));
            reading.Start();
        }


        /// <summary>
        /// Each pass reads one 512-byte block. A ReadFileSync result of 0 means data arrived, and
        /// any other value ends the run through OutTimeEvent, while decode_CA_data returning false
        /// ends it through StopEvent.
        /// </summary>
        private void ReadingProc()
        {
            List<CA_data_struct> lr = new List<CA_data_struct>();
            ca_filter_data ftd = new ca_filter_data();

            while (true)
            {
                UInt32 tr = 512;
                byte[] idata = new byte[tr];
                if (ConfigData.ic.ReadFileSync(ref idata) == 0)
                {

                }
                else
                {
                    all_data_list.AddRange(lr);
                    OutTimeEvent.Set();
                    return;
                }
                CA_data_stream st = new CA_data_stream();
                st.size = (int)tr;
                st.buffer = idata;
                Protocol_Analysis_up protocol = new Protocol_Analysis_up();
                if (protocol.decode_CA_data(ref lr, st) == false)
                {
                    break;
                }
                // The filter gets the whole list as decode_CA_data left it on every packet, not
                // only the new points. The WE2 column is filtered only when the graph shows a
                // second Y axis.
                ftd.set_ca_data(lr, sf);
                ftd.filter_y1_data();
                if (fc.getIsY2())
                {
                    ftd.filter_y2_data();
                }
            }
            // The collected list is published before StopEvent is set, so Save does not see an
            // empty list once the UI has seen the stop. After a pause the resumed points follow
            // those read before it.
            all_data_list.AddRange(lr);
            StopEvent.Set();
        }

        /// <summary>
        /// Sends the GUI parameters and discards the returned error code.
        /// </summary>
        protected override void refresh_ir_dr_from_gui()
        {
            send_parameter();
        }

        /// <summary>
        /// Creates the shared IRData on first use, then sets its sensitivity from the stored CA
        /// parameters.
        /// </summary>
        protected override void set_sensitivity()
        {
            if (GlobalParameter.irdata != null)
            {
                GlobalParameter.irdata.setSensitivity(TechniqueData.getCAParameter().Sensitivity);
            }
            else
            {
                GlobalParameter.irdata = new IRData();
                GlobalParameter.irdata.setSensitivity(TechniqueData.getCAParameter().Sensitivity);
            }
 
        }

        private void parameter_to_protocol(ref Data_stream ca_stream)
        {
            CA_struct ca = new CA_struct(TechniqueData.getCAParameter());
            Protocol_Analysis_up protocol = new Protocol_Analysis_up();
            protocol.encode_CA_struct(ca, ref ca_stream);
        }

        private void send_protocol(Data_stream ca_stream)
        {
            ConfigData.ic.WriteFile(ca_stream);
        }

        /// <summary>
        /// Reads the instrument's reply to the parameter block, and a nonzero ReadFile result gives
        /// the disconnected code. Otherwise the decoded struct is kept, its Xmax becomes the global
        /// time-axis end and its result field is returned as the code.
        /// </summary>
        public int read_for_protocol()
        {
            Data_stream st = new Data_stream();
            if (ConfigData.ic.ReadFile(ref st) != 0)
            {
                return Err_Code.create_code_disconnectted().get_code();
            }
            CA_parameter_struct ca = new CA_parameter_struct();
            Protocol_Analysis_up protocol = new Protocol_Analysis_up();
            protocol.decode_CA_paramter_struct(ref ca, st);
            this.parameter_struct = ca;
            GlobalParameter.Xmax = ca.Xmax;

            return (int)ca.result;
        }

        /// <summary>
        /// Sensitivity is set locally before anything is sent. If OpenFile fails, the disconnected
        /// code returns without sending; otherwise the parameters are encoded and written, and the
        /// reply read back decides the returned code.
        /// </summary>
        public Err_Code send_parameter()
        {
            set_sensitivity();
            if (ConfigData.ic.OpenFile() != 0)
            {
                return Err_Code.create_code_disconnectted();
            }
            Data_stream ca_stream = new Data_stream();
            parameter_to_protocol(ref ca_stream);
            send_protocol(ca_stream);
            return new Err_Code(read_for_protocol());
        }
        /// <summary>
        /// Gives ca_file the current point list, parameters and peak settings, then writes the
        /// resulting rows and parameter values through FileSaveLoad together with current_tech.
        /// </summary>
        public override void Save(string path)
        {
            ca_file.save_export_init(all_data_list, ca, peak_data);
            List<List<float>> data = new List<List<float>>();
            List<float> para = new List<float>();
            ca_file.experiment_data_to_save_bin(ref data, ref para);
            FileSaveLoad fs = new FileSaveLoad();
            fs.savedata(data, para, current_tech, path);
        }

        /// <summary>
        /// Only Save calls save_export_init in this class, so Export converts whatever ca_file was
        /// last given.
        /// </summary>
        public override void Export(string path)
        {
            List<List<float>> data = new List<List<float>>();
            List<one_line_in_export> para = new List<one_line_in_export>();
            ca_file.experiment_data_to_export_data(ref data, ref para);
            FileSaveLoad fs = new FileSaveLoad();
            fs.exportdata(data, para, current_tech, path);
           
        }

        /// <summary>
        /// The file's parameters must be stored with setCAParameter before SetForm. get_fc reloads
        /// ca from TechniqueData, so calling SetForm first would bring back the older parameters.
        /// </summary>
        public override void Load(List<float> data, SECMMainForm secm_main, IForm m_sf)
        {
            all_data_list = new List<CA_data_struct>();
            ca_file.load_bin(data, ref ca, ref all_data_list, ref peak_data);

            TechniqueData.setCAParameter(ca);
            // The time axis ends where the loaded run ends, as the run's reply sets it.
            GlobalParameter.Xmax = ca.PulseWidth * ca.NumberOfSteps;
            SetForm(secm_main, m_sf);
            
            // Runs the loaded points through the same filters ReadingProc uses, then redraws and
            // reapplies the file's peak settings.
            ca_filter_data ca_fd = new ca_filter_data();
            ca_fd.set_ca_data(all_data_list, sf);
            ca_fd.filter_y1_data();
            if (fc.getIsY2())
            {
                ca_fd.filter_y2_data();
            }
            

            sf.refresh_zedgraph();


            sf.set_peak(peak_data);
            sf.peak();

        }

        /// <summary>
        /// The first file sets the parameters, graph setup and labels of the overlay form, and each
        /// later file adds only its curves. Every load_bin call overwrites peak_data, so the last
        /// file's peak settings remain.
        /// </summary>
        public override void OnOverlay(List<List<float>> all_data, SECMMainForm secm_main, OverlayForm of)
        {
            of.setTech(TechSetting.getTechData().GetTechName());
            List<CA_data_struct> lr = new List<CA_data_struct>();
            ca_file.load_bin(all_data[0], ref ca, ref lr, ref this.peak_data);
            ca_struct_to_draw_list(ca, lr);

            TechniqueData.setCAParameter(ca);
            get_fc();
            of.set_fc(fc);
            ca_right_view ca_rv = new ca_right_view(ca);
            List<one_line_in_right_view> rv = ca_rv.get_right_view_list();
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

            for (int i = 1; i < all_data.Count; i++)
            {
                CAParameter tp_loop = new CAParameter();
                lr = new List<CA_data_struct>();
                ca_file.load_bin(all_data[i], ref tp_loop, ref lr, ref this.peak_data);
                ca_struct_to_draw_list(tp_loop, lr);
            }

            of.add_curve(draw_list);
            of.add_curve_we2(draw_list_1);
            of.overlay();
        }

        /// <summary>
        /// Builds one time/current curve per file, and with WE2 off it adds no second curve. The
        /// two lists can therefore differ in length: loading a file with WE2 off and then one with
        /// scan gives two WE1 curves but one WE2 curve.
        /// </summary>
        private void ca_struct_to_draw_list(CAParameter ca, List<CA_data_struct> in_data)
        {
            ZedGraph.PointPairList list = new ZedGraph.PointPairList();
            ZedGraph.PointPairList list_1 = new ZedGraph.PointPairList();
            for (int i = 0; i < in_data.Count; i++)
            {
                if ((int)ca.WE2Mode != (int)ALLConfig.WE2_mode.off)
                {
                    list_1.Add(in_data[i].time, in_data[i].current_2);
                }

                list.Add(in_data[i].time, in_data[i].current_1);
            }

            if ((int)ca.WE2Mode != (int)ALLConfig.WE2_mode.off)
            {
                draw_list_1.Add(list_1);
            }

            draw_list.Add(list);
        }

        /// <summary>
        /// Adds every file, the first included, as extra curves without touching ca or the graph
        /// setup, then passes the whole accumulated lists to the form again.
        /// </summary>
        public override void AddOverlay(List<List<float>> all_data, SECMMainForm secm_main, OverlayForm of)
        {
            List<CA_data_struct> lr = new List<CA_data_struct>();
            for (int i = 0; i < all_data.Count; i++)
            {
                CAParameter tp = new CAParameter();
                lr = new List<CA_data_struct>();
                ca_file.load_bin(all_data[i], ref tp, ref lr, ref this.peak_data);
                ca_struct_to_draw_list(tp, lr);
            }

            of.add_curve(draw_list);
            of.add_curve_we2(draw_list_1);
            of.overlay();
        }
    }
}
