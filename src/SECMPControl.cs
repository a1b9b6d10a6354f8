/*
 * Runs a SECMP experiment against the device reached through ConfigData.ic and shows it on a
 * SecmForm. PaintProc sends the start command and starts a 100 ms UI timer and a reader thread.
 * ReadingProc decodes 512-byte frames into records and passes them, with the form, to
 * secmp_filter_data. When reading ends, ReadingProc stores the records in all_data_list and sets
 * StopEvent at the last packet, or OutTimeEvent on a read failure; TimerProcess turns these into
 * experiment-state changes and redraws. Parameters go out through send_parameter, which waits for
 * the device's reply, and stored runs come back through SECMPFileControl in Load and the overlay
 * methods, with get_fc reading the global settings into the graph configuration.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ZedGraph;
using System.Threading;

namespace SECMGUI
{
    /// <summary>
    /// 定义一个关于WESECM的类。此类继承原图类
    /// </summary>
    class SECMPControl:ExpControl
    {

        /// <summary>
        /// Rebuilt by get_fc; its IsY2 flag gates the second filter pass in Load and ReadingProc.
        /// </summary>
        private FormConfig fc = new FormConfig();
        /// <summary>
        /// Overwritten by get_fc from TechniqueData and by load_bin in Load and OnOverlay.
        /// </summary>
        private SECMPParameter secmp = new SECMPParameter();
        /// <summary>
        /// Shared by Save, Export, Load and the overlays; only Save calls save_export_init on it.
        /// </summary>
        private SECMPFileControl secmp_file = new SECMPFileControl();
        private List<PointPairList> draw_list_1 = new List<PointPairList>();
        /// <summary>
        /// Gets one curve per run and is never cleared in this class, so later overlay calls resend
        /// earlier curves too.
        /// </summary>
        private List<PointPairList> draw_list = new List<PointPairList>();


        private SECMMainForm mainForm;
        /// <summary>
        /// Assigned only in SetForm, yet needed by PaintProc, TimerProcess and the filters.
        /// </summary>
        private SecmForm sf;
        /// <summary>
        /// Set in get_fc; Save and Export pass it to FileSaveLoad.
        /// </summary>
        private TechData current_tech;
        /// <summary>
        /// Holds the last reply decoded by read_for_protocol.
        /// </summary>
        private SECMP_parameter_struct parameter_struct;
        /// <summary>
        /// UI-thread timer; PaintProc creates it at 100 ms and Resume replaces it at 50 ms.
        /// </summary>
        private System.Windows.Forms.Timer zedgraph_refresh;
        /// <summary>
        /// Resume starts a new reader only when this is null or has finished.
        /// </summary>
        private Thread reading;
        /// <summary>
        /// Start delay in seconds, e.g. 0.25 gives Thread.Sleep(250); fractions under a millisecond
        /// are truncated.
        /// </summary>
        private float Qtime;

        //定义实验线程事件，用于在最后一帧传入后推出实验进行的过程
        private AutoResetEvent StopEvent = new AutoResetEvent(false);

        //定义读超时线程事件
        private AutoResetEvent OutTimeEvent = new AutoResetEvent(false);

        //定义接收的电量结构数组
        private List<SECMP_data_struct> all_data_list = new List<SECMP_data_struct>();

        /// <summary>
        /// The cast throws unless asf is a SecmForm. fc is filled by get_fc before CreateGraph uses
        /// it, and the labels are built from the secmp it has just reloaded.
        /// </summary>
        public override void SetForm(SECMMainForm amain, IForm asf)
        {
            sf = (SecmForm)asf;
            mainForm = amain;
            SecmForm.is_enable_close per_handle = GlobalParameter.experiment_state.is_enable_closed;
            get_fc();
            sf.setControl(this);
            sf.CreateGraph(fc);
            sf.setTech();
            sf.setLable(" ");

            secmp_right_view rv = new secmp_right_view(secmp);
            show_right_viewer(rv.get_right_view_list());

        }

        /// <summary>
        /// 通过protocl_analysis类内的消息提取出fc变量内的全部数据
        /// </summary>
        private void get_fc()
        {
            // Reloaded on each call, so get_fc picks up parameters that Load or OnOverlay
            // published just before.
            current_tech = TechSetting.getTechData();
            secmp = TechniqueData.getSECMPParameter();
            fc.setTitle(current_tech.GetTech());
            fc.setXAxis(current_tech.GetXAxis());
            fc.setYAxis(current_tech.GetYAxis());
            fc.setIsX2(false);
            fc.setYresult(current_tech.GetResult1());
            fc.setY2result(current_tech.GetResult2());
            // Only Off hides the second Y curve. A mode not listed here leaves the
            // previous IsY2 value in place.
            switch (secmp.WE2Mode)
            {
                //统一用Y2电位 110531
                case (float)ALLConfig.WE2_mode.constant_potential:
                    fc.setIsY2(true);
                    break;
                case (float)ALLConfig.WE2_mode.open_circuit_potential:
                    fc.setIsY2(true);
                    break;
                case (float)ALLConfig.WE2_mode.off:
                    fc.setIsY2(false);
                    break;
                case (float)ALLConfig.WE2_mode.different_scan:
                    fc.setIsY2(true);
                    break;
                case (float)ALLConfig.WE2_mode.scan:
                    fc.setIsY2(true);
                    break;
            }
        }

        /// <summary>
        /// 显示右参数显示
        /// </summary>
        /// <param name="rv">参数链表</param>
        private void show_right_viewer(List<one_line_in_right_view> rv)
        {
            // Adds "caption = value" for each line, with the English caption under EN and the
            // Chinese one otherwise.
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

        public override void Save(string path)
        {
            // save_export_init receives the records and parameters before
            // experiment_data_to_save_bin fills the data and report lists.
            secmp_file.save_export_init(all_data_list,secmp);
            
            List<List<float>> all_data = new List<List<float>>();
            List<float> report_data = new List<float>();
            secmp_file.experiment_data_to_save_bin(ref all_data, ref report_data);
            FileSaveLoad save = new FileSaveLoad();
            save.savedata(all_data, report_data, current_tech, path);
            
        }

        /// <summary>
        /// Neither all_data_list nor secmp is handed to secmp_file here; only Save calls
        /// save_export_init.
        /// </summary>
        public override void Export(string path)
        {
            
            List<List<float>> all_data = new List<List<float>>();
            List<one_line_in_export> out_line = new List<one_line_in_export>();
            secmp_file.experiment_data_to_export_data(ref all_data,ref out_line);
            FileSaveLoad save = new FileSaveLoad();
            save.exportdata(all_data, out_line, current_tech, path);
            
        }

        /// <summary>
        /// Parses the stored floats, replaces all_data_list, publishes the parameters before
        /// SetForm so get_fc reads the loaded ones, then plots with a fresh filter and redraws
        /// once.
        /// </summary>
        public override void Load(List<float> data, SECMMainForm secm_main, IForm m_sf)
        {
            List<SECMP_data_struct> secmp_array_list = new List<SECMP_data_struct>();
            secmp_file.load_bin(data, ref secmp, ref secmp_array_list);
            // A later Save writes these loaded records back out.
            all_data_list = secmp_array_list;
            TechniqueData.setSECMPParameter(secmp);

            SetForm(secm_main, m_sf);
            secmp_filter_data filter_data = new secmp_filter_data();
            filter_data.set_secmp_data(secmp_array_list, sf);
            filter_data.filter_y1_data();
            if (fc.getIsY2())
            {
                filter_data.filter_y2_data();
            }
            sf.refresh_zedgraph();
        }

        /// <summary>
        /// Needs at least one block in all_data, or all_data[0] throws. Block 0 drives the title,
        /// config and labels; blocks 1 onward only add curves.
        /// </summary>
        public override void OnOverlay(List<List<float>> all_data, SECMMainForm secm_main, OverlayForm of)
        {
            
            //=========获取技术名称===============//
            of.setTech(TechSetting.getTechData().GetTechName());

            //=========获取首条数据===============//
            List<SECMP_data_struct> secmp_array_list = new List<SECMP_data_struct>();
            secmp_file.load_bin(all_data[0], ref secmp, ref secmp_array_list);
            secmp_struct_to_draw_list(secmp, secmp_array_list);
            // Published before get_fc, which would otherwise replace secmp with the older global
            // value.
            TechniqueData.setSECMPParameter(secmp);
            get_fc();
            of.set_fc(fc);
            secmp_right_view rv_object = new secmp_right_view(secmp);
            List<one_line_in_right_view> rv = rv_object.get_right_view_list();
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
            //=========获取从第二条开始的数据===============//
            for (int i = 1; i < all_data.Count; i++)
            {
                // A separate parameter object, so later runs leave secmp and the global settings
                // alone.
                SECMPParameter secmp_dump = new SECMPParameter();
                secmp_array_list = new List<SECMP_data_struct>();
                
                secmp_file.load_bin(all_data[i], ref secmp_dump, ref secmp_array_list);
                secmp_struct_to_draw_list(secmp_dump, secmp_array_list);
            }

            of.add_curve(draw_list);
            of.add_curve_we2(draw_list_1);
            of.overlay();
        }

        /// <summary>
        /// Turns one run into one curve of (Xaxis, current_1) points, e.g. four records give four
        /// points, and appends it to draw_list.
        /// </summary>
        private void secmp_struct_to_draw_list(SECMPParameter secmp, List<SECMP_data_struct> in_data)
        {
            PointPairList pplist1 = new PointPairList();
            PointPairList pplist2 = new PointPairList();
            for (int i = 0; i < in_data.Count; i++)
            {
                pplist1.Add(in_data[i].Xaxis, in_data[i].current_1);
            }
            draw_list.Add(pplist1);
        }

        /// <summary>
        /// Every block becomes an extra curve, and settings and labels stay unchanged; draw_list
        /// keeps earlier curves, so they are passed again.
        /// </summary>
        public override void AddOverlay(List<List<float>> all_data, SECMMainForm secm_main, OverlayForm of)
        {
            List<SECMP_data_struct> secmp_array_list = new List<SECMP_data_struct>();
            for (int i = 0; i < all_data.Count; i++)
            {
                SECMPParameter secmp_dump = new SECMPParameter();
                secmp_array_list = new List<SECMP_data_struct>();
                secmp_file.load_bin(all_data[i], ref secmp_dump, ref secmp_array_list);
                secmp_struct_to_draw_list(secmp_dump, secmp_array_list);
            }

            
            of.add_curve(draw_list);
            of.add_curve_we2(draw_list_1);
            of.overlay();
        }

        /// <summary>
        /// Runs on the UI thread for each tick, and each wait gives up after 10 ms. A signalled
        /// AutoResetEvent resets on the wait that sees it, so the state moves once per signal; the
        /// redraw runs on every tick, including the last.
        /// </summary>
        private void TimerProcess(Object myObject, EventArgs myEventArgs)
        {
            //通走到此处表示实验结束，等待最后一帧达到后停止实验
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

        //实验过程中的函数==========================
        public override void Stop()
        {
            //1.打开文件
            ConfigData.ic.OpenFile();
            //2.写文件
            Data_stream temp_data = new Data_stream();
            // The frame is written with no reply read back, unlike send_parameter.
            Protocol_Analysis_up pa = new Protocol_Analysis_up();
            send_command temp = new send_command(7001);
            pa.encode_send_command(temp, ref temp_data);
            ConfigData.ic.WriteFile(temp_data);
        }

        public override void Pause()
        {
            //1.打开文件
            ConfigData.ic.OpenFile();
            //2.写文件
            Data_stream temp_data = new Data_stream();
            Protocol_Analysis_up pa = new Protocol_Analysis_up();
            send_command temp = new send_command(7002);
            pa.encode_send_command(temp, ref temp_data);
            ConfigData.ic.WriteFile(temp_data);
        }

        /// <summary>
        /// Rebuilds the timer at 50 ms and starts a new reader thread if the previous one has
        /// ended. The events are reset first so a signal left from before the pause does not end
        /// the resumed run.
        /// </summary>
        public override void Resume()
        {
            // zedgraph_refresh is null until PaintProc has run, so Resume must come after it.
            zedgraph_refresh.Stop();
            zedgraph_refresh = new System.Windows.Forms.Timer();
            zedgraph_refresh.Tick += TimerProcess;
            zedgraph_refresh.Interval = 50;
            zedgraph_refresh.Stop();
            zedgraph_refresh.Start();

            StopEvent.Reset();
            OutTimeEvent.Reset();
            resumecmd();

            //下面是data reading
            if (reading == null || !reading.IsAlive)
            {
                // A reader that is still alive keeps running with its own list and filter.
                reading = new Thread(new ThreadStart(ReadingProc));
                reading.Start();
            }
        }


        private void resumecmd()
        {
            //1.打开文件
            ConfigData.ic.OpenFile();
            //2.写文件
            Data_stream temp_data = new Data_stream();
            Protocol_Analysis_up pa = new Protocol_Analysis_up();
            send_command temp = new send_command(7003);
            pa.encode_send_command(temp, ref temp_data);
            ConfigData.ic.WriteFile(temp_data);
        }

        private void start()
        {
            //1.打开文件
            ConfigData.ic.OpenFile();
            //2.写文件
            Data_stream temp_data = new Data_stream();
            Protocol_Analysis_up pa = new Protocol_Analysis_up();
            send_command temp = new send_command(7000);
            pa.encode_send_command(temp, ref temp_data);
            ConfigData.ic.WriteFile(temp_data);
        }

        /// <summary>
        /// Both events are cleared before the reader starts, so only this run's signals reach
        /// TimerProcess; the run flag goes up after the Qtime wait.
        /// </summary>
        public override void PaintProc()
        {
            //1.绘制zedgraph线程
            zedgraph_refresh = new System.Windows.Forms.Timer();
            zedgraph_refresh.Tick += TimerProcess;
            zedgraph_refresh.Interval = 100;
            zedgraph_refresh.Stop();
            zedgraph_refresh.Start();


            StopEvent.Reset();
            OutTimeEvent.Reset();
            //发送开始指令
            start();
            // Blocks the calling thread for Qtime seconds, e.g. 2 gives 2000 ms.
            Thread.Sleep((int)(Qtime * 1000));
            //需要设置电化学是否stopped状态
            TechniqueData.setStopped(false);
            sf.setRun(true);
            //下面是data reading
            reading = new Thread(new ThreadStart(ReadingProc));
            reading.Start();
        }

        /// <summary>
        /// A blocking read loop. On a failed read the decoded records go to all_data_list and
        /// OutTimeEvent is set. When decode_SECMP_data returns false, the loop breaks, the records
        /// are stored and StopEvent is set. In both cases the records are stored before the signal.
        /// </summary>
        private void ReadingProc()
        {
            //1.定义数据读取数组
            List<SECMP_data_struct> data_out = new List<SECMP_data_struct>();
            //2.定义过滤对象
            secmp_filter_data filter_out = new secmp_filter_data();

            while (true)
            {
                //=====================从Socket接收数据开始
                byte[] buf = new byte[512];
                // A non-zero return ends the thread through the timeout path.
                int ret = ConfigData.ic.ReadFileSync(ref buf);
                if (ret != 0)
                {
                    all_data_list.AddRange(data_out);
                    OutTimeEvent.Set();
                    return;
                }
                //=====================从Socket接收数据结束
                SECMP_data_stream receive_data = new SECMP_data_stream();
                receive_data.size = 512;
                receive_data.buffer = buf;
                Protocol_Analysis_up pa = new Protocol_Analysis_up();
                // A false return ends reading as the last packet.
                if (!pa.decode_SECMP_data(ref data_out, receive_data))
                {
                    break;
                }
                //=====================实验过滤过程开始
                filter_out.set_secmp_data(data_out, sf);
                filter_out.filter_y1_data();
                if (fc.getIsY2())
                {
                    filter_out.filter_y2_data();

                }
                //=====================实验过滤过程结束
            }
            all_data_list.AddRange(data_out);
            
            StopEvent.Set();
        }
        //结束实验过程中的函数==========================

        protected override void refresh_ir_dr_from_gui()
        {
            // Resends all parameters; the Err_Code result is not used here.
            this.send_parameter();
        }

        /// <summary>
        /// Has no body, so send_parameter goes straight on to opening the connection.
        /// </summary>
        protected override void set_sensitivity()
        {
        }

        private void parameter_to_protocol(ref Data_stream secmp_stream)
        {
            // Encodes the global SECMP parameters, not the secmp field.
            SECMP_struct aSEMP = new SECMP_struct(TechniqueData.getSECMPParameter());
            Protocol_Analysis_up pa = new Protocol_Analysis_up();
            pa.encode_SECMP_struct(aSEMP, ref secmp_stream);
            
        }

        private void send_protocol(Data_stream secmp_stream)
        {
            ConfigData.ic.WriteFile(secmp_stream);
        }

        /// <summary>
        /// Blocks until the device replies. It keeps the decoded reply and returns its result code.
        /// A failed read gives the disconnected code.
        /// </summary>
        public int read_for_protocol()
        {
            //读取流结构体
            Data_stream temp = new Data_stream();
            //接收命令至connect类
            if (ConfigData.ic.ReadFile(ref temp) != 0)
            {
                return Err_Code.create_code_disconnectted().get_code();
            }
            //响应数据结构体
            SECMP_parameter_struct secmp_parameter_struct = new SECMP_parameter_struct();
            Protocol_Analysis_up pa = new Protocol_Analysis_up();
            pa.decode_SECMP_paramter_struct(ref secmp_parameter_struct, temp);
            //其他信息读取
            this.parameter_struct = secmp_parameter_struct;

            return (int)secmp_parameter_struct.result;
        }

        public Err_Code send_parameter()
        {
            //发送参数指示2
            set_sensitivity();
            // A failed open returns the disconnected code before anything is encoded or sent.
            if (ConfigData.ic.OpenFile() != 0)
            {
                return Err_Code.create_code_disconnectted();
            }
            //结构体至字符流
            Data_stream mycomd = new Data_stream();
            parameter_to_protocol(ref mycomd);
            //字符流发送给下位机
            send_protocol(mycomd);
            // Waits for the reply; its result code, or the disconnected code on a read failure,
            // becomes the Err_Code.
            return new Err_Code(read_for_protocol());
        }

    }
}
