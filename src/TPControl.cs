/*
 * Runs a TP experiment on the instrument reached through ConfigData.ic and plots it. SetForm
 * builds the graph settings from the current technique and TP parameters and shows those
 * parameters as labels. PaintProc sends the start command, then starts a UI timer and a reader
 * thread. The thread decodes 512-byte frames, adds log currents and feeds the plotting filter,
 * signalling StopEvent when decoding fails or OutTimeEvent when a read fails. The timer turns
 * those signals into state changes. all_data_list, tp and peak_data feed Save, while Load and the
 * overlay methods rebuild curves through TPFileControl.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

using System.Windows.Forms;
using ZedGraph;

namespace SECMGUI
{
    class TPControl : ExpControl
    {
        private SECMMainForm mainForm;
        private SecmForm sf = null;
        private TechData current_tech = null;
        private TPParameter tp = new TPParameter();
        private FormConfig fc = new FormConfig();
        private TP_parameter_struct parameter_struct;
        /// <summary>
        /// Set by the reader thread when it ends on a failed decode, and consumed by TimerProcess.
        /// As an AutoResetEvent, each signal releases exactly one wait.
        /// </summary>
        private AutoResetEvent StopEvent = new AutoResetEvent(false);
        /// <summary>
        /// Set by the reader thread when a read returns nonzero, and consumed by TimerProcess in
        /// the same way.
        /// </summary>
        private AutoResetEvent OutTimeEvent = new AutoResetEvent(false);
        private System.Windows.Forms.Timer zedgraph_refresh;
        private Thread reading;
        /// <summary>
        /// Seconds PaintProc sleeps after sending the start command, before the reader thread
        /// begins.
        /// </summary>
        private float Qtime;
        private int cursor_for_sum = 0;
        /// <summary>
        /// Points kept for saving. A reader thread appends its list when it ends, and Load replaces
        /// the whole list.
        /// </summary>
        List<TP_data_struct> all_data_list = new List<TP_data_struct>();
        TPFileControl tp_file = new TPFileControl();
        /// <summary>
        /// Nothing clears these lists, so curves build up across OnOverlay and AddOverlay calls.
        /// </summary>
        List<PointPairList> draw_list_1 = new List<PointPairList>();//ME2
        List<PointPairList> draw_list = new List<PointPairList>();//WE1
        PeakDefault peak_data = new PeakDefault();

        public override void SetForm(SECMMainForm amain, IForm asf)
        {
            sf = (SecmForm)asf;
            mainForm = amain;
            SecmForm.is_enable_close is_close = GlobalParameter.experiment_state.is_enable_closed;


            // get_fc must run before CreateGraph, which is handed fc. sf is assigned first because
            // every later call here writes through it.
            get_fc();
            sf.setControl(this);
            sf.CreateGraph(fc);
            sf.setTech();
            sf.setLable(" ");

            tp_right_view tpright_view = new tp_right_view(tp);
            show_right_viewer(tpright_view.get_right_view_list());
        }

        private void get_fc()
        {
            current_tech = TechSetting.getTechData();
            tp = TechniqueData.getTPParameter();
            //Form title
            fc.setTitle(current_tech.GetTech());
            //Y axis
            fc.setXAxis(current_tech.GetXAxis());
            fc.setYAxis(current_tech.GetYAxis());
            //
            fc.setIsX2(false);
            fc.setYresult(current_tech.GetResult1());
            fc.setY2result(current_tech.GetResult2());
            // Modes 2 to 5 turn the second Y axis on and 1 turns it off. Any other value leaves
            // whatever fc held from an earlier call, since fc is a reused field.
            switch ((int)tp.WE2Mode)
            {
                case 3:
                    fc.setIsY2(true);
                    break;
                case 2:
                    fc.setIsY2(true);
                    break;
                case 1:
                    fc.setIsY2(false);
                    break;
                case 4:
                    fc.setIsY2(true);
                    break;
                case 5:
                    fc.setIsY2(true);
                    break;
                default:
                    break;
            }
        }
        private void show_right_viewer(List<one_line_in_right_view> rv)
        {

            for (int i = 0; i < rv.Count; i++)
            {
                // One label per parameter line: the English caption when the language is EN, the
                // Chinese caption otherwise.
                if (ALLConfig.current_language == ALLConfig.language_mode.EN)
                    sf.setLable(rv[i].get_caption_name_en() + " = " + rv[i].get_value());
                else sf.setLable(rv[i].get_caption_name_ch() + " = " + rv[i].get_value());
            }
        }

        //----------------------------------------------------
        #region control

        void TimerProcess(Object myObject, EventArgs myEventArgs)
        {
            // Runs on the UI thread each tick and waits up to 10 ms on each event, so a tick can
            // block about 20 ms. A decode end migrates state with last_packet, a read failure with
            // stop. Both clear the run flag and stop the timer, and the graph still refreshes on
            // that final tick.
            if (StopEvent.WaitOne(10, true))//the last frame
            {
                GlobalParameter.experiment_state.state_migrate(ExperimentState.msg.last_packet);
                sf.setRun(false);
                zedgraph_refresh.Stop();
            }
            if (OutTimeEvent.WaitOne(10, true))//out time frame
            {
                GlobalParameter.experiment_state.state_migrate(ExperimentState.msg.stop);
                sf.setRun(false);
                zedgraph_refresh.Stop();
            }
            sf.refresh_zedgraph();
        }

        public override void Stop()
        {
            // Stop, Pause, resumecmd and start share one pattern: open the device, encode one
            // send_command with a fixed code, and write it. Only the code differs.
            ConfigData.ic.OpenFile();
            Data_stream ds_stream = new Data_stream();
            Protocol_Analysis_up downpck = new Protocol_Analysis_up();
            downpck.encode_send_command(new send_command(7001), ref ds_stream);
            ConfigData.ic.WriteFile(ds_stream);
        }

        public override void Pause()
        {
            ConfigData.ic.OpenFile();
            Data_stream ds_stream = new Data_stream();
            Protocol_Analysis_up downpck = new Protocol_Analysis_up();
            downpck.encode_send_command(new send_command(7002), ref ds_stream);
            ConfigData.ic.WriteFile(ds_stream);
        }

        public override void Resume()
        {
            // The timer created by PaintProc must already exist, since it is stopped here before a
            // new one replaces it. The new timer ticks every 50 ms rather than 100 ms.
            zedgraph_refresh.Stop();
            zedgraph_refresh = new System.Windows.Forms.Timer();
            zedgraph_refresh.Tick += new EventHandler(TimerProcess);
            zedgraph_refresh.Interval = 50;
            zedgraph_refresh.Stop();
            zedgraph_refresh.Start();

            // Clearing both events means a signal still pending from earlier is not taken by the
            // new timer as the end of this run.
            StopEvent.Reset();
            OutTimeEvent.Reset();

            resumecmd();

            // A new reader starts only if none is alive. A live reader keeps its own list and sum
            // cursor, while a fresh one starts empty and adds to all_data_list when it ends.
            if (reading == null || !reading.IsAlive)
            {
                reading = new Thread(ReadingProc);
                reading.Start();
            }
        }

        private void resumecmd()
        {
            ConfigData.ic.OpenFile();
            Data_stream ds_stream = new Data_stream();
            Protocol_Analysis_up downpck = new Protocol_Analysis_up();
            downpck.encode_send_command(new send_command(7003), ref ds_stream);
            ConfigData.ic.WriteFile(ds_stream);
        }

        private void start()
        {
            ConfigData.ic.OpenFile();
            Data_stream ds_stream = new Data_stream();
            Protocol_Analysis_up downpck = new Protocol_Analysis_up();
            downpck.encode_send_command(new send_command(7000), ref ds_stream);
            ConfigData.ic.WriteFile(ds_stream);
        }

        public override void PaintProc()
        {
            zedgraph_refresh = new System.Windows.Forms.Timer();
            zedgraph_refresh.Tick += new EventHandler(TimerProcess);
            zedgraph_refresh.Interval = 100;
            zedgraph_refresh.Stop();
            zedgraph_refresh.Start();

            StopEvent.Reset();
            OutTimeEvent.Reset();

            // Nothing is read until Qtime has passed after the start command; for example, Qtime
            // 1.5 gives a 1500 ms pause. The sleep blocks the calling thread.
            start();
            Thread.Sleep((int)(Qtime * 1000));

            TechniqueData.setStopped(false);
            sf.setRun(true);

            reading = new Thread(ReadingProc);
            reading.Start();

        }

        private void ReadingProc()
        {
            // ret_data is passed by reference to the decoder for every frame and handed whole to
            // the filter. It is added to all_data_list once, at whichever exit is taken.
            List<TP_data_struct> ret_data = new List<TP_data_struct>();
            cursor_for_sum = 0;

            tp_filter_data tp_filter = new tp_filter_data();
            byte[] ret_data_buf;

            while (true)
            {
                ret_data_buf = new byte[512];
                int ret = ConfigData.ic.ReadFileSync(ref ret_data_buf);
                // A nonzero result counts as a timeout: the UI is signalled through OutTimeEvent
                // and the reader returns without setting StopEvent.
                if (ret != 0)//out of time
                {
                    all_data_list.AddRange(ret_data);
                    OutTimeEvent.Set();
                    return;
                }
                TP_data_stream ds = new TP_data_stream();
                ds.size = 512;
                ds.buffer = ret_data_buf;
                Protocol_Analysis_up analy = new Protocol_Analysis_up();
                // A failed decode is the normal end of the loop. It falls through to the save and
                // StopEvent below.
                if (true != analy.decode_TP_data(ref ret_data, ds)) break;//decode ret_data

                //log
                sum_tp(ref ret_data);
                //get frame to tp_filter
                tp_filter.set_tp_data(ret_data, sf);
                //filer data por plot and peak detection

                tp_filter.filter_y1_data();
                // The WE2 series is filtered only when get_fc enabled the second Y axis.
                if (fc.getIsY2()) tp_filter.filter_y2_data();
            }

            all_data_list.AddRange(ret_data);//last data to save
            StopEvent.Set();
        }
        /// <summary>
        /// cursor_for_sum carries over between calls, so only newly decoded points get their log
        /// values. ReadingProc resets it with each new list (a resume starts one).
        /// </summary>
        void sum_tp(ref List<TP_data_struct> data_list)
        {
            //add log current to data list
            while (cursor_for_sum < data_list.Count)
            {
                // Takes Log10 of the absolute current; for example, -0.001 gives -3, and a zero
                // current gives negative infinity.
                data_list[cursor_for_sum].current_1_log = (float)Math.Log10(Math.Abs(data_list[cursor_for_sum].current_1));
                data_list[cursor_for_sum].current_2_log = (float)Math.Log10(Math.Abs(data_list[cursor_for_sum].current_2));
                cursor_for_sum++;
            }
        }

        #endregion

        #region send parameter


        protected override void refresh_ir_dr_from_gui()
        {
            send_parameter();
        }
        protected override void set_sensitivity()
        {
            // Creates the shared IRData on first use, then applies the TP sensitivity in either
            // case.
            if (GlobalParameter.irdata != null) GlobalParameter.irdata.setSensitivity(TechniqueData.getTPParameter().Sensitivity);
            else
            {
                GlobalParameter.irdata = new IRData();
                GlobalParameter.irdata.setSensitivity(TechniqueData.getTPParameter().Sensitivity);
            }
        }
        private void parameter_to_protocol(ref Data_stream tp_stream)
        {
            TP_struct struct_t = new TP_struct(TechniqueData.getTPParameter());
            Protocol_Analysis_up pack = new Protocol_Analysis_up();
            pack.encode_TP_struct(struct_t, ref tp_stream);
        }


        void send_protocol(Data_stream tp_stream)
        {
            ConfigData.ic.WriteFile(tp_stream);
        }

        public int read_for_protocol()
        {
            Data_stream ds_stream = new Data_stream();
            // Any nonzero read result maps to the disconnected code. Otherwise the decoded reply
            // is kept in parameter_struct and its result field is returned.
            if (ConfigData.ic.ReadFile(ref ds_stream) != 0)
            {
                return Err_Code.create_code_disconnectted().get_code();
            }
            TP_parameter_struct ps = new TP_parameter_struct();
            Protocol_Analysis_up pck = new Protocol_Analysis_up();
            pck.decode_TP_paramter_struct(ref ps, ds_stream);
            parameter_struct = ps;
            return (int)ps.result;
        }

        public Err_Code send_parameter()
        {
            // Order matters. Sensitivity is applied first, then the device is opened; a nonzero
            // result returns the disconnected code without sending. Next the current TP parameters
            // are encoded and written, and finally the reply is read and wrapped as an Err_Code.
            set_sensitivity();
            if(ConfigData.ic.OpenFile()!=0)return Err_Code.create_code_disconnectted();
            
            Data_stream tp_data_stream = new Data_stream();
            parameter_to_protocol(ref tp_data_stream);
            send_protocol(tp_data_stream);
            return new Err_Code(read_for_protocol());
        }

        #endregion
        //save
        public override void Save(string path)
        {
            // tp_file must be given the data, parameters and peak settings first, because
            // experiment_data_to_save_bin works from what save_export_init received.
            tp_file.save_export_init(all_data_list, tp, peak_data);
            List<List<float>> result_data = new List<List<float>>();
            List<float> bin_para = new List<float>();
            tp_file.experiment_data_to_save_bin(ref result_data, ref bin_para);
            FileSaveLoad tp_file_save = new FileSaveLoad();
            tp_file_save.savedata(result_data, bin_para, current_tech, path);
        }
        //export
        public override void Export(string path)
        {
            List<List<float>> data = new List<List<float>>();
            List<one_line_in_export> para = new List<one_line_in_export>();
            // Export passes in no data of its own: tp_file renders whatever it last received
            // through save_export_init.
            tp_file.experiment_data_to_export_data(ref data, ref para);
            FileSaveLoad tp_file_save = new FileSaveLoad();
            tp_file_save.exportdata(data, para, current_tech, path);
        }
        //load
        public override void Load(List<float> data, SECMMainForm secm_main, IForm m_sf)
        {
            all_data_list = new List<TP_data_struct>();
            // The decoded parameters are stored globally before SetForm because get_fc reads them
            // from TechniqueData. The whole list is then filtered with the load variants and drawn
            // in one refresh.
            tp_file.load_bin(data, ref tp, ref all_data_list, peak_data);
            TechniqueData.setTPParameter(tp);
            SetForm(secm_main, m_sf);
            tp_filter_data tp_filter = new tp_filter_data();
            tp_filter.set_tp_data(all_data_list, sf);
            tp_filter.filter_y1_data_load();
            if(fc.getIsY2())tp_filter.filter_y2_data_load();
            sf.refresh_zedgraph();
        }
        //overlay
        public override void OnOverlay(List<List<float>> all_data, SECMMainForm secm_main, OverlayForm of)
        {
            of.setTech(TechSetting.getTechData().GetTechName());
            List<TP_data_struct> data = new List<TP_data_struct>();
            // The first file's parameters become tp, the global TP parameters and fc, and they
            // supply the labels. Each later file decodes into a fresh TPParameter and only adds
            // curves.
            tp_file.load_bin(all_data[0], ref tp, ref data, peak_data);
            tp_struct_to_draw_list(tp, data);

            TechniqueData.setTPParameter(tp);
            get_fc();
            of.set_fc(fc);

            tp_right_view tpright_view = new tp_right_view(tp);
            List<one_line_in_right_view> rv = tpright_view.get_right_view_list();
            for (int i = 0; i < rv.Count; i++)
            {
                if (ALLConfig.current_language == ALLConfig.language_mode.EN)
                    of.setLable(rv[i].get_caption_name_en() + " = " + rv[i].get_value());
                else of.setLable(rv[i].get_caption_name_ch() + " = " + rv[i].get_value());

            }
            for (int i = 1; i < all_data.Count; i++)
            {
                TPParameter para = new TPParameter();
                data = new List<TP_data_struct>();
                tp_file.load_bin(all_data[i], ref para, ref data, peak_data);
                tp_struct_to_draw_list(para, data);
            }
            of.add_curve(draw_list);
            of.add_curve_we2(draw_list_1);
            of.overlay();
        }
        void tp_struct_to_draw_list(TPParameter tp, List<TP_data_struct> in_data)
        {
            PointPairList in_data_current_1 = new PointPairList();
            PointPairList in_data_current_2 = new PointPairList();
            for (int i = 0; i < in_data.Count; i++)
            {
                // X is potential and Y is the stored log current. The WE2 curve is skipped when
                // WE2Mode is 1, so draw_list_1 can hold fewer curves than draw_list and their
                // indexes need not line up.
                if (tp.WE2Mode != 1)in_data_current_2.Add(in_data[i].potential, in_data[i].current_2_log);
                in_data_current_1.Add(in_data[i].potential, in_data[i].current_1_log);
            }
            if (tp.WE2Mode != 1) draw_list_1.Add(in_data_current_2);
            draw_list.Add(in_data_current_1);
        }
        public override void AddOverlay(List<List<float>> all_data, SECMMainForm secm_main, OverlayForm of)
        {
            // Every file is treated as an added curve; tp, fc and the labels stay as they were.
            List<TP_data_struct> data = new List<TP_data_struct>();
            for (int i = 0; i < all_data.Count; i++)
            {
                TPParameter para = new TPParameter();
                data = new List<TP_data_struct>();
                tp_file.load_bin(all_data[i], ref para, ref data, peak_data);
                tp_struct_to_draw_list(para, data);
            }
            of.add_curve(draw_list);
            of.add_curve_we2(draw_list_1);
            of.overlay();
        }
        public override void set_peak(PeakDefault peak)
        {
            // Save writes this reference, and the load paths pass it to load_bin.
            peak_data = peak;
        }
        public PeakDefault get_peak_data()
        {
            return peak_data;
        }
    }
}
