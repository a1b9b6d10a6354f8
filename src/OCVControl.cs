/*
 * Runs an OCV experiment on the instrument reached through ConfigData.ic, plots it on a SecmForm,
 * and saves, exports, reloads or overlays its data. A run begins in ExpControl.run. First
 * send_parameter encodes the global OCV parameters and reads the reply. Then SetForm builds the
 * graph, and PaintProc sends the start command and launches ReadingProc on a worker thread. That
 * thread decodes reads into a growing list and feeds it to the graph filters. When it finishes, it
 * appends the list to all_data_list and sets StopEvent, or OutTimeEvent on a read failure, which a
 * form timer polls to end the run.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using ZedGraph;
using System.Windows.Forms;

namespace SECMGUI
{
    internal class OCVControl : ExpControl
    {
        OCVFileControl ocv_file = new OCVFileControl();

        /// <summary>
        /// WE2 curves for overlay, added only for files whose WE2 mode is not off, so its entries
        /// need not line up by index with draw_list.
        /// </summary>
        List<PointPairList> draw_list_1 = new List<PointPairList>();
        /// <summary>
        /// First-electrode curves for overlay, one per loaded file; both lists are fields and keep
        /// growing across overlay calls on the same instance.
        /// </summary>
        List<PointPairList> draw_list = new List<PointPairList>();

        /// <summary>
        /// Set by the reading thread and polled by TimerProcess; being auto-reset, a successful
        /// wait consumes the signal, so each end of run is handled once.
        /// </summary>
        private AutoResetEvent StopEvent = new AutoResetEvent(false);
        private AutoResetEvent OutTimeEvent = new AutoResetEvent(false);
        private OCV_parameter_struct parameter_struct; 

        private System.Windows.Forms.Timer zedgraph_refresh;
        private Thread reading;
        /// <summary>
        /// Points of the finished run; filled only when a reading thread exits, so points of a run
        /// still in progress are not in it.
        /// </summary>
        private List<OCV_data_struct> all_data_list = new List<OCV_data_struct>();
        private float Qtime;
        SECMMainForm mainForm;

        /// <summary>
        /// Graph setup rebuilt by get_fc; getIsY2 decides whether the second-electrode series is
        /// filtered in Load and ReadingProc.
        /// </summary>
        FormConfig fc = new FormConfig();
        OCVParameter ocv = new OCVParameter();
        SecmForm sf;
        TechData current_tech;
        PeakDefault peak_data = new PeakDefault();


        public override void Save(string path)
        {
            // Hands the finished points, current parameters and peak settings to ocv_file, which
            // lays them out as float rows and a header for FileSaveLoad.
            ocv_file.save_export_init(all_data_list, ocv, peak_data);
            List<List<float>> framework = new List<List<float>>();
            List<float> header = new List<float>();
            ocv_file.experiment_data_to_save_bin(ref framework, ref header);
            FileSaveLoad fsl = new FileSaveLoad();
            fsl.savedata(framework, header, current_tech, path);
        }

        public override void Export(string path)
        {
            List<List<float>> framework = new List<List<float>>();
            List<one_line_in_export> head_and_tail = new List<one_line_in_export>();
            ocv_file.experiment_data_to_export_data(ref framework, ref head_and_tail);
            FileSaveLoad fsl = new FileSaveLoad();
            fsl.exportdata(framework, head_and_tail, current_tech, path);
        }

        public override void Load(List<float> data, SECMMainForm secm_main, IForm m_sf)
        {
            // A fresh list keeps points of an earlier run from mixing with the loaded ones.
            all_data_list = new List<OCV_data_struct>();
            ocv_file.load_bin(data, ref ocv, ref all_data_list, ref peak_data);
            // Must come before SetForm, because get_fc reloads ocv from TechniqueData; without it
            // the form would show the previous parameters.
            TechniqueData.setOCVParameter(ocv);
            // The time axis ends where the loaded run ends, as the run's reply sets it.
            GlobalParameter.Xmax = ocv.RunTime;
            SetForm(secm_main, m_sf);

            // Pushes the loaded points into the form's series the same way live readings are, the
            // second series only when get_fc enabled Y2.
            ocv_filter_data iod = new ocv_filter_data();
            iod.set_ocv_data(all_data_list, sf);
            iod.filter_y1_data();
            if (fc.getIsY2()) iod.filter_y2_data();

            sf.refresh_zedgraph();
            sf.set_peak(peak_data);
            sf.peak();
        }


        public override void OnOverlay(List<List<float>> all_data, SECMMainForm secm_main, OverlayForm of)
        {
            of.setTech(TechSetting.getTechData().GetTechName());
            List<OCV_data_struct> in_data = new List<OCV_data_struct>();
            // Only the first file's parameters become the global OCV parameters and supply the
            // labels; later files load into a throwaway OCVParameter.
            ocv_file.load_bin(all_data[0], ref ocv, ref in_data, ref peak_data);
            ocv_struct_to_draw_list(ocv, in_data);
            TechniqueData.setOCVParameter(ocv);
            // get_fc reads the parameters just set, so the overlay form's axes and Y2 choice
            // follow the first file.
            get_fc();
            of.set_fc(fc);

            ocv_right_view ocv_rv = new ocv_right_view(ocv);
            List<one_line_in_right_view> rv = ocv_rv.get_right_view_list();
            for (int i = 0; i < rv.Count; i++)
            {
                if (ALLConfig.current_language == ALLConfig.language_mode.EN) of.setLable(rv[i].get_caption_name_en() + " = " + rv[i].get_value());
                else of.setLable(rv[i].get_caption_name_ch() + " = " + rv[i].get_value());
            }

            for (int i = 1; i < all_data.Count; i++)
            {
                OCVParameter temp_ocv = new OCVParameter();
                in_data = new List<OCV_data_struct>();
                // peak_data is overwritten by every load, so the last file's peak settings remain.
                ocv_file.load_bin(all_data[i], ref temp_ocv, ref in_data, ref peak_data);
                ocv_struct_to_draw_list(temp_ocv, in_data);
            }
            of.add_curve(draw_list);
            of.add_curve_we2(draw_list_1);
            of.overlay();
        }

        private void ocv_struct_to_draw_list(OCVParameter ocv, List<OCV_data_struct> in_data)
        {
            PointPairList ppl1 = new PointPairList();
            PointPairList ppl2 = new PointPairList();
            for (int i = 0; i < in_data.Count; i++)
            {
                // The second electrode's current against time is collected only when WE2 mode is
                // not off; the first electrode's curve is always built.
                if (ocv.WE2Mode != (float)ALLConfig.WE2_mode.off)
                    ppl2.Add(in_data[i].time, in_data[i].current_2);
                ppl1.Add(in_data[i].time, in_data[i].current_1);

            }
            if (ocv.WE2Mode != (float)ALLConfig.WE2_mode.off)
                draw_list_1.Add(ppl2);
            draw_list.Add(ppl1);
        }

        /// <summary>
        /// Unlike OnOverlay, every file becomes an extra curve and no parameters or labels change;
        /// the form again receives the whole accumulated lists.
        /// </summary>
        public override void AddOverlay(List<List<float>> all_data, SECMMainForm secm_main, OverlayForm of)
        {
            List<OCV_data_struct> in_data = new List<OCV_data_struct>();
            for (int i = 0; i < all_data.Count; i++)
            {
                OCVParameter temp_ocv = new OCVParameter();
                in_data = new List<OCV_data_struct>();
                ocv_file.load_bin(all_data[i], ref temp_ocv, ref in_data, ref peak_data);
                ocv_struct_to_draw_list(temp_ocv, in_data);
            }
            of.add_curve(draw_list);
            of.add_curve_we2(draw_list_1);
            of.overlay();
        }

        private void TimerProcess(Object myObject, EventArgs myEventArgs)
        {
            // Each tick waits up to 10 ms on each event, so up to 20 ms on the UI thread when
            // neither is set; a normal end moves the state with last_packet.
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
            // Redraws on every tick, including the one that ends the run, so the last points
            // appear.
            sf.refresh_zedgraph();
        }

        public override void Stop()
        {
            // Only a command is sent; the timer and reading thread keep running until ReadingProc
            // ends and sets an event. Stop, Pause, resumecmd and start differ only in the command
            // value they encode.
            ConfigData.ic.OpenFile();
            Data_stream cmd = new Data_stream();
            send_command s_c = new send_command(7001f);
            Protocol_Analysis_up pau = new Protocol_Analysis_up();
            pau.encode_send_command(s_c, ref cmd);
            ConfigData.ic.WriteFile(cmd);
        }
        public override void Pause()
        {
            ConfigData.ic.OpenFile();
            Data_stream cmd = new Data_stream();
            send_command s_c = new send_command(7002f);
            Protocol_Analysis_up pau = new Protocol_Analysis_up();
            pau.encode_send_command(s_c, ref cmd);
            ConfigData.ic.WriteFile(cmd);
        }
        public override void Resume()
        {
            zedgraph_refresh.Stop();
             // The stopped timer is replaced by a new one ticking every 50 ms, twice as often as
             // the 100 ms timer from PaintProc.
             zedgraph_refresh = new System.Windows.Forms.Timer();
            zedgraph_refresh.Tick += new EventHandler(TimerProcess);
               zedgraph_refresh.Interval = 50;
            zedgraph_refresh.Stop();

            zedgraph_refresh.Start();
            // Clearing both events drops any signal left from before the pause, so the new timer
            // does not end the resumed run at once.
            StopEvent.Reset();
            OutTimeEvent.Reset();
            resumecmd();
           
            // A new reader starts only if the earlier one has exited; otherwise that thread keeps
            // reading into its own list.
            if (reading == null || !reading.IsAlive)
            {
                reading = new Thread(new ThreadStart(ReadingProc));
                reading.Start();
            }
        }
        private void resumecmd()
        {
            ConfigData.ic.OpenFile();
            Data_stream cmd = new Data_stream();
            send_command s_c = new send_command(7003f);
            Protocol_Analysis_up pau = new Protocol_Analysis_up();
            pau.encode_send_command(s_c, ref cmd);
            ConfigData.ic.WriteFile(cmd);
        }
        private void start()
        {
            ConfigData.ic.OpenFile();

            Data_stream cmd = new Data_stream();
            send_command s_c = new send_command(7000f);
            Protocol_Analysis_up pau = new Protocol_Analysis_up();
            pau.encode_send_command(s_c, ref cmd);
            ConfigData.ic.WriteFile(cmd);
        }

        public override void PaintProc()
        {
            zedgraph_refresh = new System.Windows.Forms.Timer();
            zedgraph_refresh.Tick += new EventHandler(TimerProcess);
            zedgraph_refresh.Interval = 100;
            zedgraph_refresh.Stop();

            zedgraph_refresh.Start();
            // Events are cleared before the start command and before the reader thread exists, so
            // a signal left from an earlier run cannot end this one.
            StopEvent.Reset();
            OutTimeEvent.Reset();

            start();
            // Blocks the calling thread for Qtime seconds between the start command and the first
            // read.
            Thread.Sleep((Int32)(Qtime * 1000));

            TechniqueData.setStopped(false);

            sf.setRun(true);
            reading = new Thread(new ThreadStart(ReadingProc));
            reading.Start();
        }

        private void ReadingProc()
        {
            List<OCV_data_struct> data_list = new List<OCV_data_struct>();
            ocv_filter_data iod = new ocv_filter_data();
            while (true)
            {
                Byte[] buf = new Byte[512];
                // A nonzero result from the 512-byte synchronous read counts as failure.
                Int32 ret = ConfigData.ic.ReadFileSync(ref buf);
                if (ret != 0)
                {
                    // A read failure publishes the data and sets only OutTimeEvent.
                    all_data_list.AddRange(data_list);
                    OutTimeEvent.Set();
                    return;
                }
                OCV_data_stream ds = new OCV_data_stream();
                ds.size = 512;
                ds.buffer = buf;

                // decode_OCV_data appends to data_list; a false return ends the loop as a normal
                // finish, which sets StopEvent rather than OutTimeEvent.
                if (new Protocol_Analysis_up().decode_OCV_data(ref data_list, ds) == false)
                {
                    break;
                }
                // The whole list so far is passed on each read, so the filters see every point
                // this thread has read.
                iod.set_ocv_data(data_list, sf);
                iod.filter_y1_data();
                if (fc.getIsY2())
                    iod.filter_y2_data();

            }//End while(true)
            // After a pause the resumed readings follow those read before it, so Save writes the
            // whole run.
            all_data_list.AddRange(data_list);
            StopEvent.Set();

        }//ReadingProc

        protected override void refresh_ir_dr_from_gui()
        {
            // Parameters reach the instrument before the form is built, so GlobalParameter.Xmax
            // already holds the reply's value when SetForm runs.
            send_parameter();
        }

        protected override void set_sensitivity()
        {
        }

        private void parameter_to_protocol(out Data_stream ocv_stream)
        {
            OCV_struct ocv_struct_frame = new OCV_struct(TechniqueData.getOCVParameter());
            ocv_stream = new Data_stream();
            new Protocol_Analysis_up().encode_OCV_struct(ocv_struct_frame, ref ocv_stream);
        }

        private void send_protocol(Data_stream ocv_stream)
        {
            ConfigData.ic.WriteFile(ocv_stream);
        }
        public int read_for_protocol()
        {
            Data_stream exp_data_stream = new Data_stream();
            // A failed read returns the disconnected code without decoding; otherwise the reply's
            // result field is returned and its Xmax becomes the time-axis end.
            if (ConfigData.ic.ReadFile(ref exp_data_stream) != 0)
            {
                return Err_Code.create_code_disconnectted().get_code();
            }

            OCV_parameter_struct ps = new OCV_parameter_struct();
            new Protocol_Analysis_up().decode_OCV_paramter_struct(ref ps, exp_data_stream);
            parameter_struct = ps;

            GlobalParameter.Xmax = ps.Xmax;

            return (int)ps.result;
        }

        public Err_Code send_parameter()
        {
            set_sensitivity();
            // If the link cannot be opened, nothing is sent and the disconnected code is returned.
            if (ConfigData.ic.OpenFile() != 0)
                return Err_Code.create_code_disconnectted();

            Data_stream exp_data_stream = new Data_stream();
            
            // Encodes the global OCV parameters from TechniqueData, not the ocv field.
            parameter_to_protocol(out exp_data_stream);
            send_protocol(exp_data_stream);

            return new Err_Code(read_for_protocol());
        }

        public override void SetForm(SECMMainForm amain, IForm asf)
        {
            // Throws InvalidCastException if the form is not a SecmForm.
            sf = (SecmForm)asf;

            mainForm = amain; 
            SecmForm.is_enable_close are_you_sure_you_want_to_close =
            new SecmForm.is_enable_close(GlobalParameter.experiment_state.is_enable_closed);

            // get_fc must run before CreateGraph2, which takes the freshly filled fc, and before
            // the labels, which read ocv.
            get_fc();
            sf.setControl(this);
            sf.CreateGraph2(fc);
            sf.setTech();
            sf.setLable(" ");
            ocv_right_view ocv_rv = new ocv_right_view(ocv);
            show_right_viewer(ocv_rv.get_right_view_list());
        }



        private void get_fc()
        {
            current_tech = TechSetting.getTechData();
            
            ocv = TechniqueData.getOCVParameter(); 

            fc.setTitle(current_tech.GetTech());
            fc.setXAxis(current_tech.GetXAxis());
            fc.setYAxis(current_tech.GetYAxis());
            fc.setIsX2(false);
            fc.setYresult(current_tech.GetResult1());
            fc.setY2result(current_tech.GetResult2());
            // Y2 is on for every listed WE2 mode except off; an unlisted value returns early and
            // keeps the setting from the previous call.
            switch (ocv.WE2Mode)
            {
                case (float)ALLConfig.WE2_mode.constant_potential:
                    fc.setIsY2(true);
                    break;
                case (float)ALLConfig.WE2_mode.scan:
                    fc.setIsY2(true);
                    break;
                case (float)ALLConfig.WE2_mode.off:
                    fc.setIsY2(false);
                    break;
                case (float)ALLConfig.WE2_mode.different_scan:
                    fc.setIsY2(true);
                    break;
                case (float)ALLConfig.WE2_mode.open_circuit_potential:
                    fc.setIsY2(true);
                    break;
                default:
                    return;
            }
        }

        private void show_right_viewer(List<one_line_in_right_view> rv)
        {
            for (int i = 0; i < rv.Count; i++)
            {
                // One "caption = value" label per line, with the English caption when the language
                // is EN and the _ch caption otherwise.
                if (ALLConfig.current_language == ALLConfig.language_mode.EN) sf.setLable(rv[i].get_caption_name_en() + " = " + rv[i].get_value());
                else sf.setLable(rv[i].get_caption_name_ch() + " = " + rv[i].get_value());
            }
        }

        public override void set_peak(PeakDefault peak)
        {
            // The stored settings are what Save writes; any later load_bin call replaces them.
            this.peak_data = peak;
        }


        public PeakDefault get_peak_data()
        {
            return peak_data;
        }

    }
}
