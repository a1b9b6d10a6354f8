/*
 * Drives one device experiment and handles its saved runs. PaintProc sends the start command and
 * starts a worker thread that reads blocks, decodes them into points and filters them onto the
 * graph. Meanwhile a UI timer polls two events that the worker sets when the run ends. Stop, Pause
 * and Resume send command codes, and send_parameter writes the parameter frame and waits for the
 * reply. The points gather in all_data_list, which Save writes through be_file. Load and the
 * overlay methods read saved float data back into parameters, points and curves.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;

namespace SECMGUI
{
    // control of experiment
    class BEControl : ExpControl
    {
        /// <summary>
        /// Graph settings filled by get_fc; CreateGraph2 and the Y2 checks in ReadingProc and Load
        /// read it.
        /// </summary>
        FormConfig fc = new FormConfig();
        SECMMainForm mainForm;
        SecmForm sf;
        /// <summary>
        /// Replaced by get_fc from TechniqueData and by load_bin in Load and OnOverlay, so it holds
        /// whatever was set last.
        /// </summary>
        BEParameter be = new BEParameter();

        TechData current_tech;

        /// <summary>
        /// Last parameter reply decoded by read_for_protocol.
        /// </summary>
        BE_parameter_struct parameter_struct;

        PeakDefault peak_data = new PeakDefault();
        /// <summary>
        /// Created by PaintProc and again by Resume. Resume calls Stop on it first, so PaintProc
        /// must have run before any Resume.
        /// </summary>
        System.Windows.Forms.Timer zedgraph_refresh = null;

        System.Threading.Thread reading;

        /// <summary>
        /// Both events are set only by the reading thread and consumed by TimerProcess. Being
        /// auto-reset, each signal is seen by one wait only.
        /// </summary>
        System.Threading.AutoResetEvent StopEvent = new System.Threading.AutoResetEvent(false);
        System.Threading.AutoResetEvent OutTimeEvent = new System.Threading.AutoResetEvent(false);

        /// <summary>
        /// Points of the finished run or the loaded file. The reading thread appends to it, and
        /// Save and Load use it on the UI thread.
        /// </summary>
        List<BE_data_struct> all_data_list = new List<BE_data_struct>();
        BEFileControl be_file = new BEFileControl();

        /// <summary>
        /// WE2 curves for the overlay form. Files with WE2 off add nothing here.
        /// </summary>
        List<ZedGraph.PointPairList> draw_list_1 = new List<ZedGraph.PointPairList>();
        /// <summary>
        /// One WE1 curve per loaded file, in load order.
        /// </summary>
        List<ZedGraph.PointPairList> draw_list = new List<ZedGraph.PointPairList>();

        public override void SetForm(SECMMainForm amain, IForm asf)
        {
            this.sf = (SecmForm)asf;
            this.mainForm = amain;
            // get_fc must come before CreateGraph2, because the graph is built from the fc it
            // fills.
            get_fc();
            sf.setControl(this);
            sf.CreateGraph2(fc);
            sf.setTech();
            sf.setLable(" ");

            // Built from the be that get_fc has just reloaded, so the labels match the stored
            // parameters.
            be_right_view be_rv = new be_right_view(be);
            show_right_viewer(be_rv.get_right_view_list());
        }

        private void get_fc()
        {
            // Both values are read back from global settings on each call. That is why Load and
            // OnOverlay call setBEParameter before they reach get_fc.
            this.current_tech = TechSetting.getTechData();
            this.be = TechniqueData.getBEParameter();

            fc.setTitle(this.current_tech.GetTech());
            fc.setXAxis(this.current_tech.GetXAxis());
            fc.setYAxis(this.current_tech.GetYAxis());
            fc.setIsX2(false);
            fc.setYresult(this.current_tech.GetResult1());
            fc.setY2result(this.current_tech.GetResult2());
            // Every WE2 mode other than off turns on the second Y axis.
            switch ((int)be.WE2Mode)
            {
                // A WE2Mode value outside these five cases leaves IsY2 as the previous call set
                // it.
                case ((int)ALLConfig.WE2_mode.off):
                    fc.setIsY2(false);
                    break;
                case ((int)ALLConfig.WE2_mode.constant_potential):
                case ((int)ALLConfig.WE2_mode.scan):
                case ((int)ALLConfig.WE2_mode.different_scan):
                case ((int)ALLConfig.WE2_mode.open_circuit_potential):
                    fc.setIsY2(true);
                    break;
            }
        }

        private void show_right_viewer(List<one_line_in_right_view> rv)
        {
            // Adds one label per line. Any language other than EN uses the Chinese caption.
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
            // Kept for Save, which hands it to be_file with the data.
            peak_data = peak;
        }

        /// <summary>
        /// Runs on the UI thread every timer tick: the reading thread's end (StopEvent) or a failed
        /// read (OutTimeEvent) moves the experiment state, then the graph is redrawn.
        /// </summary>
        private void TimerProcess(Object myObject, EventArgs myEventArgs)
        {
            // Waits up to 10 ms on each event, so one tick can hold the UI thread for up to 20 ms.
            // A normal end migrates with last_packet, while a failed read migrates with stop.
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
            // The graph is redrawn on every tick, including the tick that stops the timer, so the
            // final points are shown.
            sf.refresh_zedgraph();
        }

        public override void Stop()
        {
            // Only the command is sent. The experiment state changes later, when TimerProcess sees
            // the reading thread end.
            send_command_code(7001f);
        }

        public override void Pause()
        {
            send_command_code(7002f);
        }

        /// <summary>
        /// A new timer and reading thread take over from the paused ones; the events are cleared
        /// before the device is told to resume.
        /// </summary>
        public override void Resume()
        {
            zedgraph_refresh.Stop();
            zedgraph_refresh = new System.Windows.Forms.Timer();
            zedgraph_refresh.Tick += new EventHandler(this.TimerProcess);
            // This interval is 50 ms, while PaintProc uses 100 ms.
            zedgraph_refresh.Interval = 50;
            zedgraph_refresh.Start();

            StopEvent.Reset();
            OutTimeEvent.Reset();
            send_command_code(7003f);

            // A reader that is still running keeps its loop. A second thread starts only if the
            // first has ended, so two readers never drain the device together.
            if (reading == null || !reading.IsAlive)
            {
                reading = new Thread(new ThreadStart(this.ReadingProc));
                reading.Start();
            }
        }

        /// <summary>
        /// Sends one command frame: 7000 start, 7001 stop, 7002 pause, 7003 resume.
        /// </summary>
        private void send_command_code(float code)
        {
            // The OpenFile result is not looked at here; the frame is encoded and written right
            // after.
            ConfigData.ic.OpenFile();

            Data_stream st = new Data_stream();
            send_command command = new send_command(code);
            Protocol_Analysis_up protocol = new Protocol_Analysis_up();
            protocol.encode_send_command(command, ref st);
            ConfigData.ic.WriteFile(st);
        }

        public override void PaintProc()
        {
            zedgraph_refresh = new System.Windows.Forms.Timer();
            zedgraph_refresh.Tick += new EventHandler(this.TimerProcess);
            zedgraph_refresh.Interval = 100;
            zedgraph_refresh.Start();

            // The events are cleared before the start command and before the reader starts. This
            // keeps a signal from an earlier run from ending this one at the first tick.
            StopEvent.Reset();
            OutTimeEvent.Reset();
            send_command_code(7000f);
            // The stopped flag and the Run state are set before the reader starts.
            TechniqueData.setStopped(false);
            sf.setRun(true);
            reading = new Thread(new ThreadStart(this.ReadingProc));
            reading.Start();
        }

        /// <summary>
        /// This runs on a worker thread. It reads 512-byte blocks until a read fails or decoding
        /// returns false (the count-0 frame that ends the run).
        /// </summary>
        private void ReadingProc()
        {
            // lr grows over the whole run, because decode_BE_data appends to it by ref. The filter
            // is therefore given every point so far on each pass, not just the new block.
            List<BE_data_struct> lr = new List<BE_data_struct>();
            be_filter_data ftd = new be_filter_data();

            while (true)
            {
                byte[] idata = new byte[512];
                // A nonzero return counts as failure. The points read so far are still published
                // before OutTimeEvent is set.
                if (ConfigData.ic.ReadFileSync(ref idata) != 0)
                {
                    all_data_list.AddRange(lr);
                    OutTimeEvent.Set();
                    return;
                }
                BE_data_stream st = new BE_data_stream();
                st.size = 512;
                st.buffer = idata;
                Protocol_Analysis_up protocol = new Protocol_Analysis_up();
                // Decoding returns false for the frame that ends the run. The loop then breaks
                // without filtering that block.
                if (protocol.decode_BE_data(ref lr, st) == false)
                {
                    break;
                }
                ftd.set_be_data(lr, sf);
                ftd.filter_y1_data();
                // The second channel is filtered only when get_fc turned on the second Y axis.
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

        protected override void refresh_ir_dr_from_gui()
        {
            // The Err_Code from send_parameter is discarded here.
            send_parameter();
        }

        protected override void set_sensitivity()
        {
            // IRData is created on first use, so the sensitivity always has an object to land in.
            if (GlobalParameter.irdata == null)
            {
                GlobalParameter.irdata = new IRData();
            }
            GlobalParameter.irdata.setSensitivity(TechniqueData.getBEParameter().Sensitivity);
        }

        /// <summary>
        /// Blocks on the device reply to the parameter frame and updates the global Xmax from it.
        /// </summary>
        public int read_for_protocol()
        {
            Data_stream st = new Data_stream();
            // A failed read gives the disconnected code before anything is decoded, so
            // parameter_struct and Xmax keep their old values.
            if (ConfigData.ic.ReadFile(ref st) != 0)
            {
                return Err_Code.create_code_disconnectted().get_code();
            }
            BE_parameter_struct be_para = new BE_parameter_struct();
            Protocol_Analysis_up protocol = new Protocol_Analysis_up();
            protocol.decode_BE_paramter_struct(ref be_para, st);
            this.parameter_struct = be_para;
            GlobalParameter.Xmax = be_para.Xmax;

            // The device's own result field becomes the code that send_parameter wraps.
            return (int)be_para.result;
        }

        /// <summary>
        /// If the device cannot be opened, no parameters are written and a disconnected code is
        /// returned. Otherwise the device reply decides the result code.
        /// </summary>
        public Err_Code send_parameter()
        {
            // Sensitivity is applied first, so it reaches irdata even when the device cannot be
            // opened.
            set_sensitivity();
            if (ConfigData.ic.OpenFile() != 0)
            {
                return Err_Code.create_code_disconnectted();
            }
            Data_stream be_stream = new Data_stream();
            Protocol_Analysis_up protocol = new Protocol_Analysis_up();
            protocol.encode_BE_struct(new BE_struct(TechniqueData.getBEParameter()), ref be_stream);
            ConfigData.ic.WriteFile(be_stream);
            // Blocks until the reply is read or the read fails.
            return new Err_Code(read_for_protocol());
        }

        public override void Save(string path)
        {
            // This call also gives be_file the data that a later Export will use.
            be_file.save_export_init(all_data_list, be, peak_data);
            List<List<float>> data = new List<List<float>>();
            List<float> para = new List<float>();
            be_file.experiment_data_to_save_bin(ref data, ref para);
            FileSaveLoad fs = new FileSaveLoad();
            fs.savedata(data, para, current_tech, path);
        }

        /// <summary>
        /// Export uses whatever be_file was last given by Save or Load.
        /// </summary>
        public override void Export(string path)
        {
            List<List<float>> data = new List<List<float>>();
            List<one_line_in_export> para = new List<one_line_in_export>();
            be_file.experiment_data_to_export_data(ref data, ref para);
            FileSaveLoad fs = new FileSaveLoad();
            fs.exportdata(data, para, current_tech, path);
        }

        public override void Load(List<float> data, SECMMainForm secm_main, IForm m_sf)
        {
            // A fresh list is made for load_bin to fill, so points from an earlier run or load are
            // dropped.
            all_data_list = new List<BE_data_struct>();
            be_file.load_bin(data, ref be, ref all_data_list, ref peak_data);

            // This must come before SetForm, because get_fc reads the parameters back from
            // TechniqueData.
            TechniqueData.setBEParameter(be);
            // The time axis ends where the loaded run ends, as the run's reply sets it.
            GlobalParameter.Xmax = be.PreelectrolysisTime + be.MaxRunTime;
            SetForm(secm_main, m_sf);

            // The loaded points go through the same filter path as live data, then the peaks are
            // drawn from the loaded peak_data.
            be_filter_data be_fd = new be_filter_data();
            be_fd.set_be_data(all_data_list, sf);
            be_fd.filter_y1_data();
            if (fc.getIsY2())
            {
                be_fd.filter_y2_data();
            }
            sf.refresh_zedgraph();

            sf.set_peak(peak_data);
            sf.peak();
        }

        /// <summary>
        /// The first file sets the shown parameters and the axes. Files after it add only curves.
        /// </summary>
        public override void OnOverlay(List<List<float>> all_data, SECMMainForm secm_main, OverlayForm of)
        {
            of.setTech(TechSetting.getTechData().GetTechName());
            List<BE_data_struct> lr = new List<BE_data_struct>();
            // all_data must hold at least one entry. The first file's parameters go into the
            // shared be and drive the axes and the labels.
            be_file.load_bin(all_data[0], ref be, ref lr, ref this.peak_data);
            be_struct_to_draw_list(be, lr);

            TechniqueData.setBEParameter(be);
            get_fc();
            of.set_fc(fc);
            be_right_view be_rv = new be_right_view(be);
            List<one_line_in_right_view> rv = be_rv.get_right_view_list();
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

            // Later files load into a fresh BEParameter, so the shared be stays the first file's.
            // peak_data is overwritten each time and ends as the last file's.
            for (int i = 1; i < all_data.Count; i++)
            {
                BEParameter be_loop = new BEParameter();
                lr = new List<BE_data_struct>();
                be_file.load_bin(all_data[i], ref be_loop, ref lr, ref this.peak_data);
                be_struct_to_draw_list(be_loop, lr);
            }

            of.add_curve(draw_list);
            of.add_curve_we2(draw_list_1);
            of.overlay();
        }

        /// <summary>
        /// The WE2 curve is only added when WE2 is on, so draw_list_1 can have fewer entries than
        /// draw_list.
        /// </summary>
        private void be_struct_to_draw_list(BEParameter be, List<BE_data_struct> in_data)
        {
            ZedGraph.PointPairList list = new ZedGraph.PointPairList();
            ZedGraph.PointPairList list_1 = new ZedGraph.PointPairList();
            for (int i = 0; i < in_data.Count; i++)
            {
                // WE2Mode is checked per point. For a given file it picks the same branch every
                // time, so list_1 is either full or empty.
                if ((int)be.WE2Mode != (int)ALLConfig.WE2_mode.off)
                {
                    list_1.Add(in_data[i].time, in_data[i].current_2);
                }

                list.Add(in_data[i].time, in_data[i].current_1);
            }

            if ((int)be.WE2Mode != (int)ALLConfig.WE2_mode.off)
            {
                draw_list_1.Add(list_1);
            }

            draw_list.Add(list);
        }

        public override void AddOverlay(List<List<float>> all_data, SECMMainForm secm_main, OverlayForm of)
        {
            // Every file adds curves to the same draw lists, which are then passed whole to the
            // overlay form.
            for (int i = 0; i < all_data.Count; i++)
            {
                BEParameter be_loop = new BEParameter();
                List<BE_data_struct> lr = new List<BE_data_struct>();
                be_file.load_bin(all_data[i], ref be_loop, ref lr, ref this.peak_data);
                be_struct_to_draw_list(be_loop, lr);
            }

            of.add_curve(draw_list);
            of.add_curve_we2(draw_list_1);
            of.overlay();
        }
    }
}
