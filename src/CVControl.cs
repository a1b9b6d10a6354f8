/*
 * Drives one instrument experiment of the CV technique from settings to saved file. send_parameter
 * pushes the settings held in TechniqueData and reads the device's reply. PaintProc sends the
 * start command, starts a UI timer and then a background reader thread. ReadingProc decodes
 * 512-byte packets into records, feeds them to the plot filter, and when it ends merges them into
 * all_data_list and signals StopEvent or OutTimeEvent. TimerProcess, on the UI thread, picks up
 * those signals, moves the experiment state and redraws. Save, Export, Load and the overlay
 * methods convert between all_data_list plus the CVParameter and the file format through cv_file.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows;
using System.Windows.Forms;

using ZedGraph;

namespace SECMGUI
{
    class CVControl : ExpControl
    {
        SECMMainForm mainForm;
        /// <summary>
        /// Cast from the IForm in SetForm; the reader thread, the timer and PaintProc all draw
        /// through it, so SetForm must run before a run starts.
        /// </summary>
        SecmForm sf;

        /// <summary>
        /// Graph configuration rebuilt by get_fc; its IsY2 flag decides whether second-channel data
        /// is filtered and drawn.
        /// </summary>
        private FormConfig fc = new FormConfig();
        private CVParameter cv = new CVParameter();
        private PeakDefault peak_data = new PeakDefault();
        private CVFileControl cv_file = new CVFileControl();

        /// <summary>
        /// Set in get_fc; Save and Export pass it to FileSaveLoad, so they rely on get_fc having
        /// run through SetForm or OnOverlay.
        /// </summary>
        private TechData current_tech;

        /// <summary>
        /// Last parameter reply decoded by read_for_protocol.
        /// </summary>
        private CV_parameter_struct parameter_struct;
        private System.Windows.Forms.Timer zedgraph_refresh;
        private System.Threading.Thread reading;

        /// <summary>
        /// Set by the reader thread when its loop ends through the decode result; TimerProcess
        /// waits on it. Being auto-reset, each Set is consumed by one wait only.
        /// </summary>
        private System.Threading.AutoResetEvent StopEvent = new System.Threading.AutoResetEvent(false);
        /// <summary>
        /// Set by the reader when ReadFileSync returns a non-zero code.
        /// </summary>
        private System.Threading.AutoResetEvent OutTimeEvent = new System.Threading.AutoResetEvent(false);

        /// <summary>
        /// Overlay curves of current_2 against potential, one per loaded file whose WE2Mode is not
        /// off.
        /// </summary>
        private List<PointPairList> draw_list_1 = new List<PointPairList>();

        /// <summary>
        /// Overlay curves of current_1 against potential, one per loaded file; neither list is
        /// cleared in this class, so curves build up across overlay calls.
        /// </summary>
        private List<PointPairList> draw_list = new List<PointPairList>();

        /// <summary>
        /// Records of the finished or loaded run. A reader adds its own list here only when it
        /// ends, so during a run the plot is fed from the reader's list instead.
        /// </summary>
        private List<CV_data_struct> all_data_list = new List<CV_data_struct>();

        /// <summary>
        /// Seconds PaintProc sleeps after the start command; 0.5 gives a 500 ms sleep.
        /// </summary>
        float Qtime;

        /// <summary>
        /// Binds the form and builds the graph for the current parameters, then writes a blank
        /// label followed by one line per parameter.
        /// </summary>
        public override void SetForm(SECMMainForm amain, IForm asf)
        {
            // set IForm !
            sf = (SecmForm)asf;
            mainForm = amain;

            SecmForm.is_enable_close del1 = new SecmForm.is_enable_close(GlobalParameter.experiment_state.is_enable_closed);

            get_fc();

            // ALL TIME !
            sf.setControl(this);
            // CreateGraph reads fc, so get_fc above must come first.
            sf.CreateGraph(fc);
            sf.setTech();
            sf.setLable(" ");

            // cv was just reloaded from TechniqueData by get_fc, so the labels show the stored
            // parameters.
            cv_right_view ret_cv_rv = new cv_right_view(cv);

            show_right_viewer(ret_cv_rv.get_right_view_list());

        }

        /// <summary>
        /// Copies the technique's title, axes and result captions into fc and replaces cv with the
        /// object held in TechniqueData.
        /// </summary>
        private void get_fc()
        {
            current_tech = TechSetting.getTechData();

            cv = TechniqueData.getCVParameter();
            fc.setTitle(this.current_tech.GetTech());
            fc.setXAxis(this.current_tech.GetXAxis());
            fc.setYAxis(this.current_tech.GetYAxis());
            fc.setIsX2(false);
            fc.setYresult(this.current_tech.GetResult1());
            fc.setY2result(this.current_tech.GetResult2());

            // WE2Mode is a float cast to int: 2, 3, 4 and 5 turn the second Y axis on, 1 turns it
            // off, and any other value leaves fc's earlier setting, so 0 keeps whatever a previous
            // call chose.
            switch ((int)cv.WE2Mode)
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
        /// Writes one "caption = value" label per line, using the English caption when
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
        /// Kept for Save, which passes it to cv_file.
        /// </summary>
        public override void set_peak(PeakDefault peak)
        {
            this.peak_data = peak;
        }

        public PeakDefault get_peak_data()
        {
            return this.peak_data;
        }

        /// <summary>
        /// Hands the records, parameters and peak settings to cv_file, which turns them into a list
        /// of float lists plus a list of shared floats; FileSaveLoad writes those with
        /// current_tech.
        /// </summary>
        public override void Save(string path)
        {
            cv_file.save_export_init(all_data_list, cv, peak_data);
            List<List<float>> all_data = new List<List<float>>();

            List<float> public_data = new List<float>();

            cv_file.experiment_data_to_save_bin(ref all_data, ref public_data);

            FileSaveLoad fsload = new FileSaveLoad();

            fsload.savedata(all_data, public_data, current_tech, path);
        }

        /// <summary>
        /// Converts whatever cv_file holds; in this class cv_file receives data only through
        /// save_export_init in Save.
        /// </summary>
        public override void Export(string path)
        {
            List<List<float>> all_data = new List<List<float>>();
            List<one_line_in_export> public_data = new List<one_line_in_export>();

            cv_file.experiment_data_to_export_data(ref all_data, ref public_data);

            FileSaveLoad fsload = new FileSaveLoad();
            fsload.exportdata(all_data, public_data, current_tech, path);
        }

        /// <summary>
        /// Restores a saved run: load_bin fills cv, a fresh record list and the peak settings from
        /// the flat float list.
        /// </summary>
        public override void Load(List<float> data, SECMMainForm secm_main, IForm m_sf)
        {
            all_data_list = new List<CV_data_struct>();

            cv_file.load_bin(data, ref cv, ref all_data_list, ref peak_data);

            // Stored before SetForm because get_fc inside it reloads cv from TechniqueData;
            // otherwise the graph and labels would follow the earlier settings.
            TechniqueData.setCVParameter(cv);


            SetForm(secm_main, m_sf);
            // The load filters draw the whole restored list at once; the second channel only when
            // fc, built from the loaded WE2Mode, enables Y2.
            cv_filter_data cv_filter = new cv_filter_data();

            cv_filter.set_cv_data(all_data_list, sf);
            cv_filter.filter_y1_data_load();
            if (fc.getIsY2())
            {
                cv_filter.filter_y2_data_load();
            }
            sf.refresh_zedgraph();
            // Peak settings from the file are applied after the curves are drawn.
            sf.set_peak(peak_data);
            sf.peak();
        }

        /// <summary>
        /// Builds an overlay from several saved runs: the first file sets the global parameters, fc
        /// and labels, the others add curves only.
        /// </summary>
        public override void OnOverlay(List<List<float>> all_data, SECMMainForm secm_main, OverlayForm of)
        {
            of.setTech(TechSetting.getTechData().GetTechName());
            // This local list hides the field, so the current run's records stay untouched.
            List<CV_data_struct> all_data_list = new List<CV_data_struct>();
            cv_file.load_bin(all_data[0], ref cv, ref all_data_list, ref peak_data);

            cv_struct_to_draw_list(cv, all_data_list);

            // Stored before get_fc, which reads the parameters back from TechniqueData to build
            // fc.
            TechniqueData.setCVParameter(cv);
            get_fc();
            of.set_fc(fc);
            // generate STR for overlayform !

            cv_right_view ret_cv_rv = new cv_right_view(cv);

            List<one_line_in_right_view> rv = ret_cv_rv.get_right_view_list();

            for (int i = 0; i < rv.Count; i++)
            {
                if (ALLConfig.current_language == ALLConfig.language_mode.EN)
                {
                    string sline = rv[i].get_caption_name_en() + " = " + rv[i].get_value();
                    of.setLable(sline);
                }
                else
                {
                    string sline = rv[i].get_caption_name_ch() + " = " + rv[i].get_value();
                    of.setLable(sline);
                }
            }
            // Each later file loads into its own CVParameter so cv stays the first file's;
            // peak_data is overwritten by every load and ends as the last file's.
            for (int i = 1; i < all_data.Count; i++)
            {
                CVParameter cv1 = new CVParameter();
                all_data_list = new List<CV_data_struct>();
                cv_file.load_bin(all_data[i], ref cv1, ref all_data_list, ref peak_data);
                cv_struct_to_draw_list(cv1, all_data_list);
            }

            of.add_curve(draw_list);
            of.add_curve_we2(draw_list_1);
            of.overlay();
        }

        /// <summary>
        /// Turns one run into a current_1 curve and, when that run's WE2Mode is not off, a
        /// current_2 curve, both against potential. Two records at 0.1 and 0.2 give two points in
        /// each list. A file with WE2 off adds to draw_list only, so the two lists can differ in
        /// length and their indices need not match.
        /// </summary>
        private void cv_struct_to_draw_list(CVParameter cv, List<CV_data_struct> in_data)
        {
            PointPairList pplist = new PointPairList();
            PointPairList pplist_1 = new PointPairList();

            for (int iterate = 0; iterate < in_data.Count; iterate++)
            {
                if ((int)cv.WE2Mode != (int)ALLConfig.WE2_mode.off)
                {
                    pplist_1.Add(in_data[iterate].potential, in_data[iterate].current_2);
                }
                pplist.Add(in_data[iterate].potential, in_data[iterate].current_1);
            }
            if ((int)cv.WE2Mode != (int)ALLConfig.WE2_mode.off)
            {
                draw_list_1.Add(pplist_1);
            }
            draw_list.Add(pplist);
        }


        /// <summary>
        /// Adds curves for more files without touching fc, labels or cv; every file, the first
        /// included, loads into a fresh CVParameter. draw_list still holds curves from earlier
        /// calls and is passed whole.
        /// </summary>
        public override void AddOverlay(List<List<float>> all_data, SECMMainForm secm_main, OverlayForm of)
        {
            List<CV_data_struct> all_data_list = new List<CV_data_struct>();

            for (int iterate = 0; iterate < all_data.Count; iterate++)
            {
                CVParameter cv1 = new CVParameter();

                all_data_list = new List<CV_data_struct>();
                cv_file.load_bin(all_data[iterate], ref cv1, ref all_data_list, ref peak_data);

                cv_struct_to_draw_list(cv1, all_data_list);
            }

            of.add_curve(draw_list);
            of.add_curve_we2(draw_list_1);
            of.overlay();
        }
        /// <summary>
        /// Runs on the UI thread each tick. Each WaitOne blocks up to 10 ms, so a tick can spend
        /// about 20 ms before the redraw. A finish signal moves the state with last_packet, a
        /// timeout with stop; either clears the run flag and stops the timer, and the redraw below
        /// still runs on that tick so the last data shows.
        /// </summary>
        private void TimerProcess(Object myObject, EventArgs myEventArgs)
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
        /// Only sends command 7001; the reader and the timer keep running until the reader's loop
        /// ends.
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
        /// Expects PaintProc to have created zedgraph_refresh, as the first step stops it; the new
        /// timer ticks every 50 ms instead of 100. A reader that is still alive keeps its own list
        /// and goes on; a new one starts only after the old one has returned.
        /// </summary>
        public override void Resume()
        {

            zedgraph_refresh.Stop();
            zedgraph_refresh = new System.Windows.Forms.Timer();
            zedgraph_refresh.Tick += new EventHandler(TimerProcess);
            zedgraph_refresh.Interval = 50;
            zedgraph_refresh.Stop();
            zedgraph_refresh.Start();

            // Reset before the resume command so a signal left from before the pause does not stop
            // the new timer on its first tick.
            this.StopEvent.Reset();
            this.OutTimeEvent.Reset();

            resumecmd();

            // The new reader starts with its own empty list. It is added to all_data_list at the
            // end, so a saved result keeps the data received before and after the pause.
            if (reading == null || !reading.IsAlive)
            {
                reading = new System.Threading.Thread(new System.Threading.ThreadStart(this.ReadingProc));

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
        /// Opens the connection, encodes command 7000 into a Data_stream and writes it.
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
        /// Starts a run: the 100 ms timer starts and both events are reset before the start
        /// command, so early ticks see no old signal. The calling thread then sleeps Qtime seconds
        /// (2 gives 2000 ms) before the stopped flag is cleared and the run is shown.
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
            System.Threading.Thread.Sleep( ( int )( Qtime * 1000 ) );
            // set stopped flag false
            TechniqueData.setStopped(false);
            sf.setRun(true);
            // create receive worker thread !

            reading = new System.Threading.Thread(new System.Threading.ThreadStart(this.ReadingProc));
            // The reader starts last, so no packet is read during the Qtime sleep.
            reading.Start();
        }
        // Receving work thread !
        private void ReadingProc()
        {
            // A fresh list per reader; decode_CV_data appends to it, and the filter is given the
            // whole list after each packet.
            List<CV_data_struct> data_list = new List<CV_data_struct>();
            cv_filter_data cv_filter = new cv_filter_data();
            while (true)
            {
                // Each read fills a new 512-byte buffer, and the stream is given the same size.
                byte[] indata = new byte[512];
                int time_out_flag;
                time_out_flag = ConfigData.ic.ReadFileSync(ref indata);



                // set outtime flag !
                if (time_out_flag != 0)
                {
                    
                    // Records are merged before the event is set, so the data read so far is in
                    // all_data_list when the UI reacts to the timeout.
                    all_data_list.AddRange(data_list);
                    OutTimeEvent.Set();
                    return;
                }
                CV_data_stream indata_stream = new CV_data_stream();
                indata_stream.size =512;
                indata_stream.buffer = indata;



                bool is_last_packet = false;
                Protocol_Analysis_up protocol = new Protocol_Analysis_up();


                // Appends this packet's records to data_list; a false return ends the loop, a true
                // one keeps reading.
                is_last_packet = protocol.decode_CV_data(ref data_list, indata_stream);

                if (!is_last_packet)
                {
                    break;
                }
                // The whole accumulated list is refiltered; Y2 only when fc enables it.
                cv_filter.set_cv_data(data_list, sf);
                cv_filter.filter_y1_data();
                if (fc.getIsY2())
                {
                    cv_filter.filter_y2_data();
                }
                
            }
            // Merged before StopEvent is set, so the final redraw and a later Save see this
            // reader's data.
            all_data_list.AddRange(data_list);
            StopEvent.Set();
        }

        // protocol prepare !
        protected override void refresh_ir_dr_from_gui()
        {
            send_parameter();
        }

        /// <summary>
        /// Creates the shared IRData on first use, then sets its sensitivity from the stored
        /// CVParameter.
        /// </summary>
        protected override void set_sensitivity()
        {
            if (GlobalParameter.irdata != null)
            {
                GlobalParameter.irdata.setSensitivity(TechniqueData.getCVParameter().Sensitivity);
            }
            else
            {
                GlobalParameter.irdata = new IRData();
                GlobalParameter.irdata.setSensitivity(TechniqueData.getCVParameter().Sensitivity);
            }
        }

        private void parameter_to_protocol(ref Data_stream cv_stream)
        {
            // Built from the parameters in TechniqueData, not from the cv field.
            CV_struct cv = new CV_struct(TechniqueData.getCVParameter());

            Protocol_Analysis_up protocol_analysis = new Protocol_Analysis_up();

            protocol_analysis.encode_CV_struct(cv, ref cv_stream);

        }

        private void send_protocol(Data_stream cv_stream)
        {
            ConfigData.ic.WriteFile(cv_stream);
        }

        /// <summary>
        /// Reads one reply; a non-zero ReadFile return gives the disconnected code as an int.
        /// Otherwise the decoded reply is kept in parameter_struct and its result field returned.
        /// </summary>
        public int read_for_protocol()
        {
            Data_stream indata_stream = new Data_stream();
            Protocol_Analysis_up protocol_analysis = new Protocol_Analysis_up();
            if (ConfigData.ic.ReadFile(ref indata_stream) != 0)
            {
                return Err_Code.create_code_disconnectted().get_code();
            }
            CV_parameter_struct output = new CV_parameter_struct();
            protocol_analysis.decode_CV_paramter_struct(ref output, indata_stream);
            parameter_struct = output;

            return (int)output.result;
        }

        /// <summary>
        /// Sends the cyclic settings and returns the device result code, or a disconnected code if
        /// the connection cannot be opened or no reply is read.
        /// </summary>
        public Err_Code send_parameter()
        {
            // Sensitivity is set before the connection is opened, so IRData changes even when the
            // open fails.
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
    }
}
