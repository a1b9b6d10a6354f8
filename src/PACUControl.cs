/*
 * Drives a PACU experiment: it sends start, stop, pause and resume commands through ConfigData.ic,
 * runs a background thread that reads 512-byte blocks, decodes them into PACU records and plots
 * them, and polls two AutoResetEvents with a Windows Forms timer to learn how reading ended.
 * SetForm and get_fc build the graph configuration from the global PACU parameters, including
 * whether a second Y curve is drawn. Loaded or overlaid bin files pass through PACUFileControl
 * into records, then into the form or into the accumulated overlay curve lists. Save and Export
 * hand records back out through the same file helper.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using ZedGraph;

namespace SECMGUI
{
    class PACUControl : ExpControl
    {
        public override void Save(string path)
        {
            // Hands over the data from the last completed read or load; before any run or load this
            // is the empty list set at construction.
            pacu_file.save_export_init(all_data_list, pacu);
            List<List<float>> data = new List<List<float>>();
            List<float> para = new List<float>();
            // The file helper fills both empty lists, per-record rows in data and parameter floats
            // in para, which then go with the current technique to FileSaveLoad.
            pacu_file.experiment_data_to_save_bin(ref data, ref para);
            FileSaveLoad fsl = new FileSaveLoad();
            // current_tech is only assigned by get_fc, so before SetForm or OnOverlay has run it
            // is still null when passed here.
            fsl.savedata(data, para, current_tech, path);
        }

        /// <summary>
        /// Unlike Save, this does not call save_export_init first, so pacu_file is not handed the
        /// current all_data_list or pacu here; what gets exported comes from the state pacu_file
        /// already holds.
        /// </summary>
        public override void Export(string path)
        {
            List<List<float>> data = new List<List<float>>();
            List<one_line_in_export> para = new List<one_line_in_export>();
            pacu_file.experiment_data_to_export_data(ref data, ref para);
            FileSaveLoad fsl = new FileSaveLoad();
            fsl.exportdata(data, para, current_tech, path);
        }

        public override void Load(List<float> data, SECMMainForm secm_main, IForm m_sf)
        {

            List<PACU_data_struct> pacu_data = new List<PACU_data_struct>();
            // load_bin fills both pacu and the new record list from the flat float list;
            // all_data_list is then replaced rather than appended to, so a later Save writes
            // exactly the loaded records.
            pacu_file.load_bin(data, ref pacu, ref pacu_data);
            all_data_list = pacu_data;
            // Must come before SetForm: SetForm calls get_fc, which reads this global parameter
            // back into pacu and decides from its WE2Mode whether the form has a second Y curve,
            // and the check below relies on that decision.
            TechniqueData.setPACUParameter(pacu);
            SetForm(secm_main, m_sf);
            // A fresh filter starts both cursors at zero, so every loaded record is drawn once.
            pacu_filter_data fm = new pacu_filter_data();
            fm.set_pacu_data(pacu_data, sf);
            fm.filter_y1_data();

            if (fc.getIsY2() == true)
            {
                fm.filter_y2_data();
            }
            sf.refresh_zedgraph();
        }

        public override void OnOverlay(List<List<float>> all_data, SECMMainForm secm_main, OverlayForm of)
        {
            // Only the first file sets pacu, the global parameters, the graph configuration and
            // the caption labels; the later files only contribute curves.
            of.setTech(TechSetting.getTechData().GetTechName());
            List<PACU_data_struct> result = new List<PACU_data_struct>();
            pacu_file.load_bin(all_data[0],ref pacu,ref result);
            pacu_struct_to_draw_list(pacu, result);
            TechniqueData.setPACUParameter(pacu);
            get_fc();
            of.set_fc(fc);
            pacu_right_view pv = new pacu_right_view(pacu);
            List<one_line_in_right_view> rv = pv.get_right_view_list();
            // The labels show the first file's parameters, with English or Chinese captions
            // depending on the current language.
            for (int i = 0; i < rv.Count;++i )
            {
                if (ALLConfig.current_language == ALLConfig.language_mode.EN)
                {
                    of.setLable(rv[i].get_caption_name_en()+" = "+rv[i].get_value());
                }
                else
                {
                    of.setLable(rv[i].get_caption_name_ch() + " = " + rv[i].get_value());
                }
            }

            // Each further file gets its own PACUParameter, so its own WE2Mode decides whether it
            // adds a WE2 curve, and pacu is left untouched.
            for (int i = 1; i < all_data.Count; ++i)
            {
                PACUParameter pacu_i = new PACUParameter();
                result = new List<PACU_data_struct>();
                pacu_file.load_bin(all_data[i], ref pacu_i, ref result);
                pacu_struct_to_draw_list(pacu_i, result);
            }
            // draw_list and draw_list_1 are fields that no method here clears, so the form also
            // receives every curve gathered by earlier OnOverlay and AddOverlay calls on this
            // object.
            of.add_curve(draw_list);
            of.add_curve_we2(draw_list_1);
            of.overlay();

        }

        /// <summary>
        /// Turns one file's records into a WE1 curve (Zaxis against current_1) and, unless WE2Mode
        /// casts to 1, a WE2 curve (Zaxis against current_2). Mode-1 files add nothing to
        /// draw_list_1, so the two lists can differ in length: overlaying a mode-2 file and a
        /// mode-1 file gives two WE1 curves but one WE2 curve, and their indices do not pair up.
        /// </summary>
        private void pacu_struct_to_draw_list(PACUParameter pacu,List<PACU_data_struct> in_data)
        {
            PointPairList list = new PointPairList();
            PointPairList list2 = new PointPairList();
            for (int i = 0; i < in_data.Count; ++i)
            {
                if ((int)pacu.WE2Mode != 1)
                {
                    list2.Add(in_data[i].Zaxis, in_data[i].current_2);
                }
                list.Add(in_data[i].Zaxis, in_data[i].current_1);
            }
            if ((int)pacu.WE2Mode != 1)
            {
                draw_list_1.Add(list2);
            }
            draw_list.Add(list);
        }

        /// <summary>
        /// Unlike OnOverlay, every file here, the first included, only adds curves; labels, fc and
        /// pacu are left as they are.
        /// </summary>
        public override void AddOverlay(List<List<float>> all_data, SECMMainForm secm_main, OverlayForm of)
        {
            List<PACU_data_struct> result = new List<PACU_data_struct>();
            for (int i = 0; i < all_data.Count; ++i)
            {
                PACUParameter pacu_i = new PACUParameter();
                result = new List<PACU_data_struct>();
                pacu_file.load_bin(all_data[i], ref pacu_i, ref result);
                pacu_struct_to_draw_list(pacu_i, result);
            }
            of.add_curve(draw_list);
            of.add_curve_we2(draw_list_1);
            of.overlay();
        }

        /// <summary>
        /// Runs on each timer tick. WaitOne with a 10 ms timeout consumes a signal set by
        /// ReadingProc, so each end of reading is acted on once. StopEvent moves the state machine
        /// with last_packet and OutTimeEvent with stop, and either one clears the run flag and
        /// stops the timer. The graph is refreshed on every tick, including the one that sees the
        /// end, so the last points get painted. A tick with neither event set waits up to 20 ms.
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
        //发送停止命令
        public override void Stop()
        {
            ConfigData.ic.OpenFile();
            Data_stream stream = new Data_stream();
            Protocol_Analysis_up pap = new Protocol_Analysis_up();
            // Command codes used in this class: 7000 in start, 7001 here, 7002 in Pause and 7003
            // in resumecmd. Each of these methods opens the interface, encodes one send_command
            // and writes it without reading a reply.
            send_command cmd = new send_command(7001);
            pap.encode_send_command(cmd, ref stream);
            ConfigData.ic.WriteFile(stream);
        }
        //发送暂停命令
        public override void Pause()
        {
            ConfigData.ic.OpenFile();
            Data_stream stream = new Data_stream();
            Protocol_Analysis_up pap = new Protocol_Analysis_up();
            send_command cmd = new send_command(7002);
            pap.encode_send_command(cmd, ref stream);
            ConfigData.ic.WriteFile(stream);
        }
        //发送继续命令
        public override void Resume()
        {
            // The existing timer, which PaintProc first creates, is stopped so its ticks end, then
            // replaced by a fresh one that polls every 50 ms instead of the 100 ms PaintProc uses.
            zedgraph_refresh.Stop();
            zedgraph_refresh = new System.Windows.Forms.Timer();
            zedgraph_refresh.Tick += new System.EventHandler(TimerProcess);
            zedgraph_refresh.Interval = 50;
            zedgraph_refresh.Stop();
            zedgraph_refresh.Start();
            // The events are reset before the resume command goes out, so a signal left over from
            // the paused read cannot end the resumed run on its first tick.
            StopEvent.Reset();
            OutTimeEvent.Reset();
            resumecmd();
            // A new reading thread is started only if the previous one has exited; a thread that
            // is still alive is kept as it is.
            if (reading == null || !reading.IsAlive)
            {
                // The new thread builds its own record list and filter, so its cursors start at
                // zero, and only records read after the resume are appended to all_data_list when
                // it ends.
                reading = new Thread(new ThreadStart(ReadingProc));
                reading.Start();
            }
        }
        private void resumecmd()
        {
            ConfigData.ic.OpenFile();
            Data_stream stream = new Data_stream();
            Protocol_Analysis_up pap = new Protocol_Analysis_up();
            send_command cmd = new send_command(7003);
            pap.encode_send_command(cmd, ref stream);
            ConfigData.ic.WriteFile(stream);
        }
        private void start()
        {
            ConfigData.ic.OpenFile();
            Data_stream stream = new Data_stream();
            Protocol_Analysis_up pap = new Protocol_Analysis_up();
            send_command cmd = new send_command(7000);
            pap.encode_send_command(cmd, ref stream);
            ConfigData.ic.WriteFile(stream);
        }
        //重新设置一下timer的类型，然后启动计时器
        public override void PaintProc()
        {
            zedgraph_refresh = new System.Windows.Forms.Timer();
            zedgraph_refresh.Tick += new System.EventHandler(TimerProcess);
            zedgraph_refresh.Interval = 100;
            zedgraph_refresh.Stop();
            zedgraph_refresh.Start();
            // Reset before start() so that a signal left from an earlier run does not end this one
            // on the first tick.
            StopEvent.Reset();
            OutTimeEvent.Reset();
            start();
            //等待VNC增量画
            Thread.Sleep((int)(Qtime * 1000));
            TechniqueData.setStopped(false);
            sf.setRun(true);
            // Unlike Resume, this always starts a new thread, whether or not an earlier reading
            // thread is alive.
            reading = new Thread(new ThreadStart(ReadingProc));
            reading.Start();
        }
        //每次读512个字节并解码，读取出错或解码结束时退出线程
        private void ReadingProc()
        {
            // t_data grows with every decoded block and is handed whole to the filter each time;
            // the filter's cursors make each pass draw only the records added since the previous
            // pass.
            List<PACU_data_struct> t_data = new List<PACU_data_struct>();
            pacu_filter_data m_filter = new pacu_filter_data();
            while (true)
            {
                byte[] temp1 = new byte[512];
                int size = ConfigData.ic.ReadFileSync(ref temp1);
                // Any non-zero return from ReadFileSync ends the loop and is signalled as
                // OutTimeEvent; StopEvent is not set.
                if (size != 0)
                {
                    all_data_list.AddRange(t_data);
                    OutTimeEvent.Set();
                    return;
                }
                PACU_data_stream temp2 = new PACU_data_stream();
                temp2.size = 512;
                temp2.buffer = temp1;
                Protocol_Analysis_up decode = new Protocol_Analysis_up();
                // decode_PACU_data appends into t_data; a false result ends the loop, which is the
                // finish that is signalled through StopEvent below.
                bool result = decode.decode_PACU_data(ref t_data, temp2);
                if (result == false)
                {
                    break;
                }
                m_filter.set_pacu_data(t_data, sf);
                m_filter.filter_y1_data();
                // fc is read on this worker thread; its IsY2 flag was set by get_fc before the run
                // started.
                if (fc.getIsY2() == true)
                {
                    m_filter.filter_y2_data();
                }
            }
            // Appended only after the loop, so Save during a run sees only what was read before a
            // pause; a resumed run adds its records to those.
            all_data_list.AddRange(t_data);
            StopEvent.Set();
        }

        /// <summary>
        /// 刷新仪器的一些参数
        /// </summary>
        protected override void refresh_ir_dr_from_gui()
        {
            // Refreshing performs the full exchange in send_parameter: sensitivity update,
            // encoding, write, then waiting for the reply.
            send_parameter();
        }

        /// <summary>
        /// Creates the shared IRData on first use; in both branches it then takes the Sensitivity
        /// of the global PACU parameter.
        /// </summary>
        protected override void set_sensitivity()
        {
            if (GlobalParameter.irdata != null)
            {
                GlobalParameter.irdata.setSensitivity(TechniqueData.getPACUParameter().Sensitivity);
            }
            else
            {
                GlobalParameter.irdata = new IRData();
                GlobalParameter.irdata.setSensitivity(TechniqueData.getPACUParameter().Sensitivity);
            }
        }

        /// <summary>
        /// 把实验参数编码为协议数据
        /// </summary>
        private void parameter_to_protocol(ref Data_stream pacu_stream)
        {
            // Encodes the global PACU parameter rather than the pacu field, so it sends whatever
            // TechniqueData holds at the time of the call.
            PACU_struct ps = new PACU_struct(TechniqueData.getPACUParameter());
            Protocol_Analysis_up pt = new Protocol_Analysis_up();
            pt.encode_PACU_struct(ps, ref pacu_stream);

        }

        private void send_protocol(Data_stream pacu_stream)
        {
            ConfigData.ic.WriteFile(pacu_stream);
        }

        /// <summary>
        /// Reads one reply. A non-zero ReadFile status returns the disconnected code as an int;
        /// otherwise the decoded struct is kept in parameter_struct and its result field becomes
        /// the return value.
        /// </summary>
        public int read_for_protocol()
        {
            Data_stream result_data = new Data_stream();
            if (ConfigData.ic.ReadFile(ref result_data) != 0)
            {
                return Err_Code.create_code_disconnectted().get_code();
            }
            PACU_parameter_struct pps = new PACU_parameter_struct();
            Protocol_Analysis_up pt = new Protocol_Analysis_up();
            pt.decode_PACU_paramter_struct(ref pps, result_data);
            parameter_struct = pps;
            return (int)pps.result;
        }

        /// <summary>
        /// Order: set the sensitivity locally, open the interface, encode and write the parameters,
        /// then block on the reply. If OpenFile returns non-zero, nothing is sent and the
        /// disconnected code comes back; otherwise the reply's result, or the disconnected code
        /// from read_for_protocol, is wrapped in an Err_Code.
        /// </summary>
        public Err_Code send_parameter()
        {
            set_sensitivity();
            int hret = ConfigData.ic.OpenFile();
            if (hret != 0)
            {
                return Err_Code.create_code_disconnectted();
            }
            else
            {
                Data_stream pacu_stream = new Data_stream();
                parameter_to_protocol(ref pacu_stream);
                send_protocol(pacu_stream);
                int result = read_for_protocol();
                return new Err_Code(result);
            }
        }

        public override void SetForm(SECMMainForm amain, IForm asf)
        {
            // The cast throws InvalidCastException if asf is not a SecmForm.
            sf = (SecmForm)asf;
            mainForm = amain;
            //泛型委托有问题，可以跑，但是会报一个warning，这是mono独有的bug
            SecmForm.is_enable_close _idc = new SecmForm.is_enable_close(GlobalParameter.experiment_state.is_enable_closed);

            //设置要画图的参数，是否显示坐标，显示CV的图
            get_fc();
            // get_fc has just filled fc and pacu; the graph is then created from fc and the labels
            // from pacu, so both steps have to follow it.
            sf.setControl(this);
            //画右侧控制条
            sf.CreateGraph(fc);
            sf.setTech();
            sf.setLable(" ");
            pacu_right_view pv = new pacu_right_view(pacu);
            show_right_viewer(pv.get_right_view_list());
        }
        /// <summary>
        /// Refreshes current_tech and pacu from global state, then writes titles, axes and result
        /// names into the shared fc. WE2Mode is truncated to int: 1 clears IsY2 and 2 to 5 set it,
        /// so 2.7 counts as 2. Any other value leaves IsY2 as the previous setting left it.
        /// </summary>
        private void get_fc()
        {
            current_tech = TechSetting.getTechData();
            pacu = TechniqueData.getPACUParameter();
            fc.setTitle(current_tech.GetTech());
            fc.setXAxis(current_tech.GetXAxis());
            fc.setYAxis(current_tech.GetYAxis());
            fc.setIsX2(false);
            fc.setYresult(current_tech.GetResult1());
            fc.setY2result(current_tech.GetResult2());
            switch ((int)(pacu.WE2Mode))
            {
                case 2:
                    fc.setIsY2(true);
                    break;
                case 4:
                    fc.setIsY2(true);
                    break;
                case 1:
                    fc.setIsY2(false);
                    break;
                case 5:
                    fc.setIsY2(true);
                    break;
                case 3:
                    fc.setIsY2(true);
                    break;
            }

        }
        /// <summary>
        /// Adds one label per row in the form caption = value, choosing the English or Chinese
        /// caption from the current language.
        /// </summary>
        private void show_right_viewer(List<one_line_in_right_view> rv)
        {

            for (int i = 0; i < rv.Count; ++i)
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
        /// One helper for the object's whole lifetime, shared by Save, Export, Load and the overlay
        /// methods.
        /// </summary>
        private PACUFileControl pacu_file = new PACUFileControl();
        /// <summary>
        /// WE2 curves for overlays; only files whose WE2Mode is not 1 add to it.
        /// </summary>
        private List<ZedGraph.PointPairList> draw_list_1 = new List<ZedGraph.PointPairList>();
        /// <summary>
        /// WE1 curves, one per overlaid file, accumulated across overlay calls.
        /// </summary>
        private List<ZedGraph.PointPairList> draw_list = new List<ZedGraph.PointPairList>();
        /// <summary>
        /// Set by ReadingProc when decoding finishes and consumed by TimerProcess.
        /// </summary>
        private System.Threading.AutoResetEvent StopEvent = new System.Threading.AutoResetEvent(false);
        /// <summary>
        /// Set by ReadingProc when ReadFileSync returns non-zero and consumed by TimerProcess.
        /// </summary>
        private System.Threading.AutoResetEvent OutTimeEvent = new System.Threading.AutoResetEvent(false);
        /// <summary>
        /// 读完所有文件之后就放这里面
        /// </summary>
        private List<PACU_data_struct> all_data_list = new List<PACU_data_struct>();
        /// <summary>
        /// The last instrument reply decoded by read_for_protocol.
        /// </summary>
        private PACU_parameter_struct parameter_struct;

        /// <summary>
        /// 获取结果参数，公共数据结构
        /// </summary>
        private FormConfig fc = new FormConfig();

        /// <summary>
        /// Created in PaintProc and replaced in Resume.
        /// </summary>
        private System.Windows.Forms.Timer zedgraph_refresh;
        /// <summary>
        /// The current reading thread; Resume checks IsAlive before it starts another.
        /// </summary>
        private Thread reading;
        /// <summary>
        /// Seconds PaintProc sleeps after sending the start command.
        /// </summary>
        private float Qtime;
        private SECMMainForm mainForm;
        private SecmForm sf;
        /// <summary>
        /// Starts as a default PACUParameter and is replaced by get_fc and Load.
        /// </summary>
        private PACUParameter pacu = new PACUParameter();
        /// <summary>
        /// Passed to FileSaveLoad by Save and Export.
        /// </summary>
        private TechData current_tech;
    }
}
