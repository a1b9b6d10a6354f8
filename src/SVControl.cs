/*
 * Runs one SV experiment against the instrument held in ConfigData.ic, and also saves, exports,
 * loads and overlays SV data files. Parameters go out through send_parameter, and control codes go
 * out through small command helpers. After PaintProc or Resume, a background thread decodes
 * 512-byte blocks into SV_data_struct records and filters them onto the SecmForm graph. A WinForms
 * timer repaints the graph and watches two AutoResetEvents to learn when the reader has ended.
 * SetForm must run before PaintProc, Load or TimerProcess because they use sf, and get_fc decides
 * from WE2Mode whether a second Y curve is shown.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using System.IO.Ports;
using ZedGraph;

namespace SECMGUI
{
    class SVControl : ExpControl
    {
        /// <summary>
        /// Holds the last reply decoded by read_for_protocol.
        /// </summary>
        SV_parameter_struct parameter_struct;
        /// <summary>
        /// Set by ReadingProc when decoding ends normally and consumed by TimerProcess; an
        /// AutoResetEvent clears itself after one successful wait, so each signal is handled once.
        /// </summary>
        AutoResetEvent StopEvent = new AutoResetEvent(false);
        /// <summary>
        /// Set by ReadingProc when a read returns a nonzero status, and consumed by TimerProcess
        /// like StopEvent.
        /// </summary>
        AutoResetEvent OutTimeEvent = new AutoResetEvent(false);
        System.Windows.Forms.Timer zedgraph_refresh;
        /// <summary>
        /// Records of the run: the reader threads append to it, Save writes it, and Load replaces
        /// it.
        /// </summary>
        List<SV_data_struct> all_data_list = new List<SV_data_struct>();
        SVFileControl sv_file = new SVFileControl();
        /// <summary>
        /// Overlay curves built from current_2; they get an entry only for files whose WE2Mode is
        /// not 1.
        /// </summary>
        List<PointPairList> draw_list_1 = new List<PointPairList>();
        Thread reading;
        
        float Qtime;
        SECMMainForm mainForm;
        SecmForm sf;
        /// <summary>
        /// Overlay curves built from current_1, one per loaded file.
        /// </summary>
        List<PointPairList> draw_list = new List<PointPairList>();
        PeakDefault peak_data = new PeakDefault();
        FormConfig fc = new FormConfig();
        SVParameter sv = new SVParameter();
        TechData current_tech;
        public override void set_peak(PeakDefault peak)
        {
            peak_data = peak;
        }

        public PeakDefault get_peak_data()
        {
            return peak_data;
        }
        /// <summary>
        /// Runs on the UI thread on every tick. Each WaitOne waits at most 10 ms, so a tick costs
        /// up to 20 ms before the repaint. Both events are checked on the same tick, and the graph
        /// is refreshed on every tick, including the one that stops the timer.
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
        /// Opens the channel and writes a single send_command with code 7001f; no reply is read.
        /// </summary>
        public override void Stop()
        {
            ConfigData.ic.OpenFile();
            Data_stream send = new Data_stream();
            Protocol_Analysis_up protocol_switch = new Protocol_Analysis_up();
            protocol_switch.encode_send_command(new send_command(7001f), ref send);
            ConfigData.ic.WriteFile(send);

        }
        /// <summary>
        /// Same pattern as Stop with code 7002f.
        /// </summary>
        public override void Pause()
        {
            ConfigData.ic.OpenFile();
            Data_stream send = new Data_stream();
            Protocol_Analysis_up protocol_switch = new Protocol_Analysis_up();
            protocol_switch.encode_send_command(new send_command(7002f), ref send);
            ConfigData.ic.WriteFile(send);
        }
        /// <summary>
        /// Replaces the timer with a fresh one ticking every 50 ms, twice as often as the 100 ms
        /// set in PaintProc. The events are reset before the command is sent so that a signal left
        /// from the earlier run cannot stop the new timer on its first tick.
        /// </summary>
        public override void Resume()
        {
            zedgraph_refresh.Stop();
            zedgraph_refresh = new System.Windows.Forms.Timer();
            zedgraph_refresh.Tick += new EventHandler(TimerProcess);
            zedgraph_refresh.Interval = 50;
            zedgraph_refresh.Stop();
            zedgraph_refresh.Start();
            StopEvent.Reset();
            OutTimeEvent.Reset();
            resumecmd();
            // The new reader thread starts with an empty local list, and at its end that list is
            // added to all_data_list.
            if (reading == null || !reading.IsAlive)
            {
                reading = new Thread(ReadingProc);
                reading.Start();
            }
        }
        /// <summary>
        /// Sends code 7003f with the same open, encode and write steps as Stop.
        /// </summary>
        private void resumecmd()
        {
            ConfigData.ic.OpenFile();
            Data_stream send = new Data_stream();
            Protocol_Analysis_up protocol_switch = new Protocol_Analysis_up();
            protocol_switch.encode_send_command(new send_command(7003f), ref send);
            ConfigData.ic.WriteFile(send);
        }
        /// <summary>
        /// Sends code 7000f; PaintProc calls it after the timer is running and the events are
        /// cleared.
        /// </summary>
        private void start()
        {
            ConfigData.ic.OpenFile();
            Data_stream send = new Data_stream();
            Protocol_Analysis_up protocol_switch = new Protocol_Analysis_up();
            protocol_switch.encode_send_command(new send_command(7000f), ref send);
            ConfigData.ic.WriteFile(send);
        }
        /// <summary>
        /// Starts a run in this order: repaint timer, cleared events, start command, a wait of
        /// Qtime seconds, then the run flags and the reader thread. The cast truncates, so a Qtime
        /// of 0.0015 gives a wait of 1 ms.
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
            Thread.Sleep((int)(Qtime * 1000));
            TechniqueData.setStopped(false);
            sf.setRun(true);            
            reading = new Thread(ReadingProc);
            reading.Start();
        }
        /// <summary>
        /// Each pass reads one 512-byte block and lets decode_SV_data append its records to the
        /// local list passed by ref. The filter then receives the whole growing list, and the
        /// second curve is filtered only when get_fc enabled Y2. A false decode result ends the
        /// loop normally.
        /// </summary>
        private void ReadingProc()
        {
            List<SV_data_struct> cv_data = new List<SV_data_struct>();
            sv_filter_data last_data = new sv_filter_data();
            bool check = true;
            while (check)
            {
                // The buffer is new on each pass, so every decode sees only the latest block.
                byte[] temp = new byte[512];
                int status_data = ConfigData.ic.ReadFileSync(ref temp);
                // A nonzero status is treated as a timeout. The data gathered so far is stored and
                // the reader returns without StopEvent.
                if (status_data != 0)
                {
                    all_data_list.AddRange(cv_data);
                    OutTimeEvent.Set();
                    return;
                }
                SV_data_stream data = new SV_data_stream();
                data.size = 512;
                data.buffer = temp;
                Protocol_Analysis_up protocol_switch = new Protocol_Analysis_up();
                bool judge_data_get = true;
                judge_data_get = protocol_switch.decode_SV_data(ref cv_data, data);
                if (judge_data_get == false)
                {
                    break;
                }
                last_data.set_sv_data(cv_data, sf);
                last_data.filter_y1_data();
                if (fc.getIsY2() == true)
                {
                    last_data.filter_y2_data();
                }           
            }
            // Normal end: the local records are stored and StopEvent tells the timer to finish the
            // run.
            all_data_list.AddRange(cv_data);
            StopEvent.Set();
        }
        protected override void refresh_ir_dr_from_gui()
        {
            send_parameter();
        }
        /// <summary>
        /// Creates the shared IRData on first use, then copies the stored SV sensitivity into it in
        /// either branch.
        /// </summary>
        protected override void set_sensitivity()
        {
            if (GlobalParameter.irdata != null)
            {
                GlobalParameter.irdata.setSensitivity((TechniqueData.getSVParameter()).Sensitivity);
            }
            else
            {
                GlobalParameter.irdata = new IRData();
                GlobalParameter.irdata.setSensitivity((TechniqueData.getSVParameter()).Sensitivity);
            }
        }
        /// <summary>
        /// Builds the outgoing stream from the SV parameters in TechniqueData, not from the sv
        /// field.
        /// </summary>
        private void parameter_to_protocol(ref Data_stream sv_stream)
        {
            SV_struct tech_struct = new SV_struct(TechniqueData.getSVParameter());
            Protocol_Analysis_up protocol_switch = new Protocol_Analysis_up();
            protocol_switch.encode_SV_struct(tech_struct, ref sv_stream);
        }
        private void send_protocol(Data_stream sv_stream)
        {
            ConfigData.ic.WriteFile(sv_stream);
        }
        /// <summary>
        /// A nonzero read status gives the disconnected code; otherwise the decoded reply is stored
        /// in parameter_struct and its result field is returned as an int.
        /// </summary>
        public int read_for_protocol()
        {
            Data_stream receive = new Data_stream();
            if (ConfigData.ic.ReadFile(ref receive) != 0)
            {
                return Err_Code.create_code_disconnectted().get_code();
            }
            SV_parameter_struct tech_recieve = new SV_parameter_struct();
            Protocol_Analysis_up protocol_switch = new Protocol_Analysis_up();
            protocol_switch.decode_SV_paramter_struct(ref tech_recieve, receive);
            parameter_struct = tech_recieve;
            return (int)tech_recieve.result;
        }
        /// <summary>
        /// Sends the parameters in this order: sensitivity, open the channel, encode, write, then
        /// read the reply. If opening fails, nothing is written and the disconnected code is
        /// returned.
        /// </summary>
        public Err_Code send_parameter()
        {
            set_sensitivity();
            if (ConfigData.ic.OpenFile() != 0)
            {
                return Err_Code.create_code_disconnectted();
            }
            Data_stream sv_stream = new Data_stream();
            parameter_to_protocol(ref sv_stream);
            send_protocol(sv_stream);
            return new Err_Code(read_for_protocol());
        }
        /// <summary>
        /// Hands the records, sv and peak_data to sv_file, lets sv_file flatten them into float
        /// lists, and writes those lists with the current technique to path.
        /// </summary>
        public override void Save(string path)
        {
            sv_file.save_export_init(all_data_list,sv,peak_data);
            List<List<float>> all_data = new List<List<float>>();
            List<float> byte_stream = new List<float>();
            sv_file.experiment_data_to_save_bin(ref all_data,ref byte_stream);           
            FileSaveLoad fsl = new FileSaveLoad();
            fsl.savedata(all_data, byte_stream, current_tech, path);
        }
        /// <summary>
        /// No records are passed to sv_file here; within this class sv_file receives data only
        /// through save_export_init and load_bin.
        /// </summary>
        public override void Export(string path)
        {
            List<List<float>> all_data = new List<List<float>>();
            List<one_line_in_export> export_data = new List<one_line_in_export>();
            sv_file.experiment_data_to_export_data(ref all_data, ref export_data);
            FileSaveLoad fsl = new FileSaveLoad();
            fsl.exportdata(all_data, export_data, current_tech, path);
        }
        /// <summary>
        /// Replaces the run data with the file's contents. sv is stored in TechniqueData before
        /// SetForm because get_fc reloads sv from there and uses its WE2Mode to enable Y2 before
        /// the filters below run.
        /// </summary>
        public override void Load(List<float> data, SECMMainForm secm_main, IForm m_sf)
        {
            all_data_list = new List<SV_data_struct>();
            sv_file.load_bin(data, ref sv, ref all_data_list, ref peak_data);
            TechniqueData.setSVParameter(sv);
            SetForm(secm_main, m_sf);
            sv_filter_data last_data = new sv_filter_data();
            last_data.set_sv_data(all_data_list, sf);
            last_data.filter_y1_data_load();
            if (fc.getIsY2() == true)
            {
                last_data.filter_y2_data_load();
            }
            sf.refresh_zedgraph();
            sf.set_peak(peak_data);
            sf.peak();
        }
        /// <summary>
        /// all_data[0] supplies the parameters, the axis setup and the labels, and every entry adds
        /// curves. The local all_data_list hides the field, so the run data stays untouched, while
        /// the peak_data field is overwritten by each load_bin.
        /// </summary>
        public override void OnOverlay(List<List<float>> all_data,SECMMainForm  secm_main,OverlayForm of)
        {
            TechData TE = TechSetting.getTechData();
            of.setTech(TE.GetTechName());
            List<SV_data_struct> all_data_list = new List<SV_data_struct>();
            sv_file.load_bin(all_data[0], ref sv, ref all_data_list, ref peak_data);
            sv_struct_to_draw_list(sv, all_data_list);
            TechniqueData.setSVParameter(sv);
            get_fc();
            of.set_fc(fc);
            sv_right_view rig_view = new sv_right_view(sv);
            List<one_line_in_right_view> right_view_list = rig_view.get_right_view_list();
            for (int right_view_num = 0; right_view_num < right_view_list.Count; right_view_num++)
            {
                if (ALLConfig.current_language == ALLConfig.language_mode.EN)
                {
                    of.setLable(right_view_list[right_view_num].get_caption_name_en() + " = " + right_view_list[right_view_num].get_value());
                }
                else
                {
                    of.setLable(right_view_list[right_view_num].get_caption_name_ch() + " = " + right_view_list[right_view_num].get_value());
                }
            }
            // Files from index 1 add curves only; sv_temp keeps their parameters out of sv and
            // TechniqueData.
            for (int i = 1; i < all_data.Count; i++)
            {
                SVParameter sv_temp = new SVParameter();
                all_data_list = new List<SV_data_struct>();
                sv_file.load_bin(all_data[i], ref sv_temp, ref all_data_list, ref peak_data);
                sv_struct_to_draw_list(sv_temp, all_data_list);
            }
            of.add_curve(draw_list);
            of.add_curve_we2(draw_list_1);
            of.overlay();
        }
        /// <summary>
        /// Adds one curve per file, with potential on X. With WE2Mode 1, only draw_list grows, so
        /// the two lists can differ in length and their indices need not match.
        /// </summary>
        private void sv_struct_to_draw_list(SVParameter sv,List<SV_data_struct> in_data)
        {
            PointPairList temp1 = new PointPairList();
            PointPairList temp2 = new PointPairList();
            for (int i = 0; i < in_data.Count; i++)
            {
                if ((int)(sv.WE2Mode) != 1)
                {
                    temp2.Add(in_data[i].potential, in_data[i].current_2);
                }
                temp1.Add(in_data[i].potential, in_data[i].current_1);
            }
            if ((int)(sv.WE2Mode) != 1)
            {
                draw_list_1.Add(temp2);
            }
            draw_list.Add(temp1);
        }
        /// <summary>
        /// Adds curves for every file given, on top of the curves already in draw_list and
        /// draw_list_1, which this class never clears.
        /// </summary>
        public override void AddOverlay(List<List<float>> all_data,SECMMainForm secm_main,OverlayForm of)
        {
            List<SV_data_struct> all_data_list = new List<SV_data_struct>();
            for (int i = 0; i < all_data.Count; i++)
            {
                SVParameter sv_temp = new SVParameter();
                all_data_list = new List<SV_data_struct>();
                sv_file.load_bin(all_data[i], ref sv_temp, ref all_data_list, ref peak_data);
                sv_struct_to_draw_list(sv_temp, all_data_list);
            }
            of.add_curve(draw_list);
            of.add_curve_we2(draw_list_1);
            of.overlay();
        }
        /// <summary>
        /// Wires this control to the form: it stores sf, builds fc, creates the graph from it, then
        /// writes an empty label followed by one label per parameter line.
        /// </summary>
        public override void SetForm(SECMMainForm amain, IForm asf)
        {
            sf = (SecmForm)asf;
            mainForm = amain;
            SecmForm.is_enable_close cb = new SecmForm.is_enable_close(GlobalParameter.experiment_state.is_enable_closed);
            get_fc();
            sf.setControl(this);
            sf.CreateGraph(fc);
            sf.setTech();
            sf.setLable(" ");
            sv_right_view rig_view = new sv_right_view(sv);
            show_right_viewer(rig_view.get_right_view_list());          
        }
        /// <summary>
        /// Reloads current_tech and sv from the global settings and copies the axis titles into fc.
        /// </summary>
        private void get_fc()
        {
            current_tech = TechSetting.getTechData();
            sv = TechniqueData.getSVParameter();
            fc.setTitle(current_tech.GetTech());
            fc.setXAxis(current_tech.GetXAxis());
            fc.setYAxis(current_tech.GetYAxis());
            fc.setIsX2(false);
            fc.setYresult(current_tech.GetResult1());
            fc.setY2result(current_tech.GetResult2());
            // WE2Mode 2, 3, 4 and 5 enable Y2, and 1 disables it. Any other value leaves the
            // setting from the previous call, because fc is a reused field.
            switch ((int)(sv.WE2Mode))
            {
                case 2:
                    {
                        fc.setIsY2(true);
                        break;
                    }
                case 4:
                    {
                        fc.setIsY2(true);
                        break;
                    }
                case 1:
                    {
                        fc.setIsY2(false);
                        break;
                    }
                case 5:
                    {
                        fc.setIsY2(true);
                        break;
                    }
                case 3:
                    {
                        fc.setIsY2(true);
                        break;
                    }
                default:
                    {
                        break;
                    }
            }
        }
        /// <summary>
        /// Writes one label per parameter line, using the English caption when the language is EN
        /// and the get_caption_name_ch caption otherwise.
        /// </summary>
        private void show_right_viewer(List<one_line_in_right_view> rv)
        {
            for (int right_view_num = 0; right_view_num < rv.Count; right_view_num++)
            {
                if (ALLConfig.current_language == ALLConfig.language_mode.EN)
                {
                    sf.setLable(rv[right_view_num].get_caption_name_en() + " = " + rv[right_view_num].get_value());
                }
                else
                {
                    sf.setLable(rv[right_view_num].get_caption_name_ch() + " = " + rv[right_view_num].get_value());
                }
            }
        }
        
    }
}
