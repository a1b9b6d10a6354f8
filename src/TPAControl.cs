/*
 * Runs one TPA experiment on the instrument and handles its saved data. send_parameter encodes the
 * parameters from TechniqueData and writes them to ConfigData.ic. PaintProc then sends a start
 * command, starts a UI timer and starts a background reader thread. The reader decodes 512-byte
 * packets, feeds filtered points to the graph form and, when it ends, signals the timer through
 * StopEvent or OutTimeEvent; the timer changes the experiment state and stops itself. Stop, Pause
 * and Resume write command packets over the same channel, while Save, Export, Load and the overlay
 * methods move all_data_list and the parameters through TPAFileControl and FileSaveLoad.
 */
using System;
using System.Collections.Generic;
using ZedGraph;
using System.Threading;
using System.Windows.Forms;
using Timer = System.Windows.Forms.Timer;

namespace SECMGUI
{
    /// <summary>
    /// Supplies the TPA behaviour behind the ExpControl overrides, so the main form can drive this
    /// technique through the base type.
    /// </summary>
    class TPAControl:ExpControl
    {
        #region data
        /// <summary>
        /// Graph settings filled by get_fc: title, axes, result names and whether a second y axis
        /// is drawn.
        /// </summary>
        private FormConfig fc = new FormConfig();
        private TPAParameter tpa = new TPAParameter();
        private PeakDefault peak_data = new PeakDefault();
        /// <summary>
        /// Set by the reader thread when decoding fails. Being auto-reset, one WaitOne in
        /// TimerProcess consumes the signal, so it is handled once.
        /// </summary>
        private AutoResetEvent StopEvent = new AutoResetEvent(false);
        private AutoResetEvent OutTimeEvent = new AutoResetEvent(false);
        private SECMMainForm mainForm;
        private SecmForm sf;
        private TechData current_tech;
        /// <summary>
        /// All decoded points of the run. The reader thread appends its packets only when it exits,
        /// so during a run this list lags behind the graph.
        /// </summary>
        private List<TPA_data_struct> all_data_list = new List<TPA_data_struct>();
        /// <summary>
        /// Last parameter reply decoded by read_for_protocol.
        /// </summary>
        private TPA_parameter_struct parameter_struct;
        private Timer zedgraph_refresh;
        Thread reading;
        /// <summary>
        /// Delay in seconds that PaintProc waits after sending the start command.
        /// </summary>
        private float Qtime;
        private TPAFileControl tpa_file = new TPAFileControl();
        /// <summary>
        /// Together with draw_list, this collects one curve per loaded run across every OnOverlay
        /// and AddOverlay call on this instance; the calls only append.
        /// </summary>
        private List<PointPairList> draw_list_1 = new List<PointPairList>(); //右侧y轴坐标
        private List<PointPairList> draw_list = new List<PointPairList>();//左侧y轴坐标
        #endregion
        #region public function
        public override void SetForm(SECMMainForm amain, IForm asf)
        {
            // fc must be filled by get_fc before CreateGraph, and the control must be registered
            // before the graph is built.
            sf = (SecmForm)asf;
            mainForm = amain;
            sf.set_close_delegate(GlobalParameter.experiment_state.is_enable_closed);
            get_fc();
            sf.setControl(this);
            sf.CreateGraph(fc);
            sf.setTech();
            sf.setLable(" ");
            tpa_right_view right_viewer=new tpa_right_view(this.tpa);             
            this.show_right_viewer(right_viewer.get_right_view_list() );
        }

        /// <summary>
        /// Reads the current technique and TPA parameters and copies them into fc. The second y
        /// axis is on for every WE2 mode except off. A WE2Mode matching none of the five branches
        /// leaves IsY2 as it was.
        /// </summary>
        private void get_fc()
        {
            this.current_tech = TechSetting.getTechData();
            this.tpa = TechniqueData.getTPAParameter();
            fc.setTitle(current_tech.GetTech());
            fc.setXAxis(current_tech.GetXAxis());
            fc.setYAxis(current_tech.GetYAxis());
            fc.setIsX2(false);
            fc.setYresult(current_tech.GetResult1());
            fc.setY2result(current_tech.GetResult2());
            if (tpa.WE2Mode == (float)ALLConfig.WE2_mode.constant_potential)
            {
                fc.setIsY2(true);
            }
            else if (tpa.WE2Mode == (float)ALLConfig.WE2_mode.open_circuit_potential)
            {
                fc.setIsY2(true);
            }
            else if (tpa.WE2Mode == (float)ALLConfig.WE2_mode.off)
            {
                fc.setIsY2(false);
            }
            else if (tpa.WE2Mode == (float)ALLConfig.WE2_mode.scan)
            {
                fc.setIsY2(true);
            }
            else if (tpa.WE2Mode == (float)ALLConfig.WE2_mode.different_scan)
            {
                fc.setIsY2(true);
            }
        }
        /// <summary>
        /// Adds one "caption = value" label per row, with the English or Chinese caption chosen by
        /// the current language.
        /// </summary>
        private void show_right_viewer(List<one_line_in_right_view> rv) {
            for (int i = 0; i < rv.Count; i++) {
                if (ALLConfig.current_language == ALLConfig.language_mode.EN) {
                    sf.setLable(rv[i].get_caption_name_en() + " = " + rv[i].get_value());
                } else {
                    sf.setLable(rv[i].get_caption_name_ch() + " = " + rv[i].get_value());
                }
            }
        }
        public override void set_peak(PeakDefault peak)
        {
            this.peak_data = peak;
        }
        public PeakDefault get_peak_data()
        {
            return this.peak_data;
        }
        //响应zedgraph
        private void TimerProcess(Object myObject, EventArgs myEventArgs)
        {
            // WaitOne blocks the UI thread for up to 10 ms per event on each tick. When a wait
            // succeeds, the run is closed once and the timer stops; the graph is still redrawn on
            // that final tick.
            if (StopEvent.WaitOne(10, true))
            {
                GlobalParameter.experiment_state.state_migrate(ExperimentState.msg.last_packet);
                sf.setRun(false);
                this.zedgraph_refresh.Stop();
            }
            // OutTimeEvent is set when ReadFileSync returns a nonzero length, and that path is
            // reported as a stop. On that path the reader thread returns without StopEvent.
            if (OutTimeEvent.WaitOne(10, true))
            {
                GlobalParameter.experiment_state.state_migrate(ExperimentState.msg.stop);
                sf.setRun(false);
                this.zedgraph_refresh.Stop();
            }
            sf.refresh_zedgraph();
        }

        public override void Stop()
        {
            // Sends a stop command packet. Pause, resumecmd and start follow the same open, encode
            // and write pattern and differ only in the code given to send_command.
            ConfigData.ic.OpenFile();
            Data_stream ddd = new Data_stream();
            Protocol_Analysis_up protocol_up=new Protocol_Analysis_up();
            send_command cmd= new send_command(7001f);
            protocol_up.encode_send_command(cmd, ref ddd);                    
            ConfigData.ic.WriteFile(ddd); 
        }

        public override void Pause()
        {
            ConfigData.ic.OpenFile();
            Data_stream pause_data_stream = new Data_stream();
            Protocol_Analysis_up pau_protocol_up = new Protocol_Analysis_up();
            send_command cmd = new send_command(7002f);
            pau_protocol_up.encode_send_command(cmd, ref pause_data_stream);                   
            ConfigData.ic.WriteFile(pause_data_stream);   
        }

        public override void Resume()
        {
            // Replaces the timer with a fresh one ticking every 50 ms, half of PaintProc's 100 ms.
            this.zedgraph_refresh.Stop();
            this.zedgraph_refresh = new Timer();
            this.zedgraph_refresh.Tick += new EventHandler(TimerProcess);
            this.zedgraph_refresh.Interval = 50;
            this.zedgraph_refresh.Stop();
            this.zedgraph_refresh.Start();
            // The events are cleared before the resume command so that a signal left from before
            // the pause cannot end the resumed run on its first tick.
            StopEvent.Reset();
            OutTimeEvent.Reset();
            resumecmd();
            // A new reader thread is started once the last one has ended. Its in_data list starts
            // empty and is appended at exit to all_data_list, after the packets read before the pause.
            if (reading == null || !reading.IsAlive)
            {
                reading = new Thread(this.ReadingProc);
                reading.Start();
            }
        }
        private void resumecmd()
        {
            ConfigData.ic.OpenFile();
            Data_stream rr = new Data_stream();
            Protocol_Analysis_up communication_protocol = new Protocol_Analysis_up();
            send_command cmd = new send_command(7003f);
            communication_protocol.encode_send_command(cmd, ref rr);  
            ConfigData.ic.WriteFile(rr);
        }
        private void start()
        {
            ConfigData.ic.OpenFile();
            Data_stream start_data_stream = new Data_stream();
            Protocol_Analysis_up tpa = new Protocol_Analysis_up();
            send_command cmd = new send_command(7000f);
            tpa.encode_send_command(cmd, ref start_data_stream);            
            ConfigData.ic.WriteFile(start_data_stream);
        }
        public override void PaintProc()
        {
            // The timer is running before the start command is sent, so the polling of StopEvent
            // and OutTimeEvent covers the whole run.
            this.zedgraph_refresh = new Timer();
            this.zedgraph_refresh.Tick += new EventHandler(TimerProcess);
            this.zedgraph_refresh.Interval =100;
            this.zedgraph_refresh.Stop();
            this.zedgraph_refresh.Start();
            StopEvent.Reset();
            OutTimeEvent.Reset();
            start();
            // Blocks the calling thread for Qtime seconds; for example, 2.5 becomes a 2500 ms
            // sleep before the run is marked as started.
            System.Threading.Thread.Sleep((int)(Qtime * 1000));
            TechniqueData.setStopped(false);
            sf.setRun(true);

            // The reader thread is started last, after the form has been switched to the running
            // state.
            reading = new Thread(ReadingProc);
            reading.Start();
        }

        private void ReadingProc()
        {
            // Local to this thread. decode_TPA_data appends to it through ref, so it grows packet
            // by packet and is only merged into all_data_list on exit.
            List<TPA_data_struct> in_data = new List<TPA_data_struct>();

            tpa_filter_data filter_data = new tpa_filter_data();
            while (true)
            {
                // A new 512-byte buffer is allocated on every pass, so a packet is never decoded
                // from bytes left over from an earlier read.
                byte[] buffer = new byte[512];
                int read_length = ConfigData.ic.ReadFileSync(ref buffer);
                if (read_length != 0)
                {
                    this.all_data_list.AddRange(in_data);
                    this.OutTimeEvent.Set();
                    return;
                }

                TPA_data_stream stream = new TPA_data_stream();
                stream.size = 512;
                stream.buffer = buffer;
                Protocol_Analysis_up communication_protocol = new Protocol_Analysis_up();
                // A false result from decoding ends the loop. That path merges in_data and sets
                // StopEvent, which TimerProcess reports as the last packet.
                if (communication_protocol.decode_TPA_data(ref in_data, stream) == false)
                {
                    break;
                }

                // The filter is given the whole accumulated list each pass and redraws y1, and
                // also y2 when the second axis is on.
                filter_data.set_tpa_data(in_data, this.sf);
                filter_data.filter_y1_data();
                if (fc.getIsY2())
                {
                    filter_data.filter_y2_data();
                }
            }
            this.all_data_list.AddRange(in_data);
            StopEvent.Set();
        }
        protected override void refresh_ir_dr_from_gui()
        {
            this.send_parameter();
        }
        protected override void set_sensitivity()
        {
            // Creates the shared IRData on first use, so the sensitivity is always applied to a
            // non-null object.
            if (GlobalParameter.irdata != null)
            {
                GlobalParameter.irdata.setSensitivity(TechniqueData.getTPAParameter().Sensitivity);
            }
            else
            {
                GlobalParameter.irdata = new IRData();
                GlobalParameter.irdata.setSensitivity(TechniqueData.getTPAParameter().Sensitivity);
            }

        }
        #endregion
        #region private function

        private void parameter_to_protocol(ref Data_stream tpa_stream)
        {

            // Builds the outgoing struct from the parameters held by TechniqueData, not from
            // this.tpa.
            TPA_struct tpa_struct_1 = new TPA_struct(TechniqueData.getTPAParameter());

            Protocol_Analysis_up communication_protocol = new Protocol_Analysis_up();
            communication_protocol.encode_TPA_struct(tpa_struct_1, ref tpa_stream);

        }
        private void send_protocol(Data_stream tpa_stream)
        {
            ConfigData.ic.WriteFile(tpa_stream);

        }
        /// <summary>
        /// Reads the device's reply to the parameter block and keeps the decoded struct. The
        /// returned int is the device result code, which send_parameter wraps in an Err_Code.
        /// A failed read gives the disconnected code.
        /// </summary>
        public int read_for_protocol()
        {
            Data_stream read_stream = new Data_stream();
            // A nonzero return from ReadFile is treated as a lost connection, and the reply is not
            // decoded.
            if (ConfigData.ic.ReadFile(ref read_stream) != 0)
            {
                return Err_Code.create_code_disconnectted().get_code();
            }
            TPA_parameter_struct para_struct = new TPA_parameter_struct();
            Protocol_Analysis_up communication_protocol = new Protocol_Analysis_up();
            communication_protocol.decode_TPA_paramter_struct(ref para_struct, read_stream);
            parameter_struct = para_struct;
            return (int) para_struct.result;
        }
        public Err_Code send_parameter()
        {
            // Sensitivity is applied before the parameters are sent. The result code is then read
            // synchronously, so this call returns only after the device replies or the read fails.
            this.set_sensitivity();
            if (ConfigData.ic.OpenFile() == 0)
            {
                Data_stream tpa_stream = new Data_stream();
                parameter_to_protocol(ref tpa_stream);
                send_protocol(tpa_stream);

                return new Err_Code(this.read_for_protocol());
            }

            return Err_Code.create_code_disconnectted();

        }
        /// <summary>
        /// 保存原点点列
        /// </summary>
        /// <param name="path"></param>
        public override void Save(string path)
        {
            // Loads tpa_file with the current points, parameters and peak settings. Export calls
            // no such step and writes whatever tpa_file holds at that moment.
            tpa_file.save_export_init(this.all_data_list, this.tpa, this.peak_data);
            List<List<float>> all_data = new List<List<float>>();
            List<float> one_list = new List<float>();
            tpa_file.experiment_data_to_save_bin(ref all_data,ref one_list);
            FileSaveLoad fileSaveLoad = new FileSaveLoad();            
            fileSaveLoad.savedata(all_data,one_list, current_tech,path);
        }
        /// <summary>
        /// 导出实验数据
        /// </summary>
        public override void Export(string path)
        {
            List<List<float>> all_data = new List<List<float>>();
            List<one_line_in_export> one_data = new List<one_line_in_export>();
            tpa_file.experiment_data_to_export_data(ref all_data,ref one_data);
            FileSaveLoad fileSaveLoad = new FileSaveLoad();
            fileSaveLoad.exportdata(all_data, one_data, current_tech, path);
        }
        /// <summary>
        /// 加载实验数据
        /// </summary>
        /// <param name="data"></param>
        public override void Load(List<float> data, SECMMainForm secm_main, IForm m_sf)
        {
            // The old list is replaced instead of cleared, so a reader thread that still holds a
            // reference to the previous list cannot mix with the loaded data.
            this.all_data_list = new List<TPA_data_struct>();
            tpa_file.load_bin(data,ref this.tpa, ref this.all_data_list,ref this.peak_data);
            
            // The loaded parameters are published before SetForm, because get_fc reads them back
            // from TechniqueData to build fc and the labels.
            TechniqueData.setTPAParameter(this.tpa);      
            this.SetForm(secm_main, m_sf);
            tpa_filter_data filter_data=new tpa_filter_data();
            filter_data.set_tpa_data(this.all_data_list, this.sf);
            // The *_load filter variants draw the complete loaded set at once rather than during a
            // run.
            filter_data.filter_y1_data_load();
            if (fc.getIsY2())
            {
                filter_data.filter_y2_data_load();
            }
            sf.refresh_zedgraph();
            sf.set_peak(this.peak_data);
            sf.peak();

        }

        public override void OnOverlay(List<List<float>> all_data, SECMMainForm secm_main, OverlayForm of)
        {

            // The first entry in all_data defines the parameters, axes and labels of the overlay
            // form; an empty all_data throws at the index. Every load_bin call overwrites
            // peak_data, so after the loop it holds the last file's values.
            of.setTech(TechSetting.getTechData().GetTechName());
            List<TPA_data_struct> cur_list=new List<TPA_data_struct>();
            tpa_file.load_bin(all_data[0], ref this.tpa, ref cur_list ,ref this.peak_data);
            tpa_struct_to_draw_list(this.tpa,cur_list);
            TechniqueData.setTPAParameter(this.tpa);
            this.get_fc();
            of.set_fc(this.fc);

            tpa_right_view right_viewer = new tpa_right_view(this.tpa);
            List<one_line_in_right_view> rv = right_viewer.get_right_view_list();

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
            // The remaining entries add only curves, each drawn with its own parameters so that
            // its WE2 mode decides whether it gets a second-axis curve.
            for (int j = 1; j < all_data.Count; j++)
            {
                TPAParameter o_tpa = new TPAParameter();
                cur_list = new List<TPA_data_struct>();
                tpa_file.load_bin(all_data[j], ref o_tpa, ref cur_list,ref this.peak_data);
                tpa_struct_to_draw_list(o_tpa,cur_list);
            }
            of.add_curve(this.draw_list);
            of.add_curve_we2(this.draw_list_1);
            of.overlay();
                
        }

        /// <summary>
        /// Converts one run into curves plotting potential on x against current_1 on y. The WE2
        /// curve, using current_2, is kept only when WE2 is not off, so draw_list_1 can hold fewer
        /// curves than draw_list and their indexes need not match.
        /// </summary>
        private void tpa_struct_to_draw_list(TPAParameter tpa, List<TPA_data_struct> in_data)
        {
            PointPairList data_list = new PointPairList();
            PointPairList data_list_1 = new PointPairList();
            for (int i = 0; i < in_data.Count; i++)
            {
                if (tpa.WE2Mode != (float)ALLConfig.WE2_mode.off)
                {
                    data_list_1.Add(in_data[i].potential, in_data[i].current_2);
                }
                data_list.Add(in_data[i].potential, in_data[i].current_1);
            }
            if (tpa.WE2Mode != (float)ALLConfig.WE2_mode.off)
            {
                this.draw_list_1.Add(data_list_1);
            }
            this.draw_list.Add(data_list);
        }

        /// <summary>
        /// Same as the extra-file loop in OnOverlay, but starts at entry 0 and leaves the form's
        /// parameters, axes and labels unchanged. An empty all_data adds no curves but still calls
        /// overlay.
        /// </summary>
        public override void AddOverlay(List<List<float>> all_data, SECMMainForm secm_main, OverlayForm of)
        {
            List<TPA_data_struct> cur_list = new List<TPA_data_struct>();
            for (int i = 0; i < all_data.Count; i++)
            {
                TPAParameter o_tpa = new TPAParameter();
                cur_list = new List<TPA_data_struct>();
                tpa_file.load_bin(all_data[i], ref o_tpa, ref cur_list,ref this.peak_data);
                tpa_struct_to_draw_list(o_tpa, cur_list);                 
            }
            of.add_curve(this.draw_list);
            of.add_curve_we2(this.draw_list_1);
            of.overlay();
        }
        #endregion
    }
}
