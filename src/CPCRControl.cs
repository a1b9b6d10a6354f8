/*
 * Runs one CPCR experiment and manages its stored results for the main SECM window. SetForm and
 * get_fc build the graph format and parameter labels from the global technique settings. PaintProc
 * sends the start command, then starts a UI timer and a background reader. The reader decodes
 * device packets and draws them through the filter. When the stream ends or a read fails, it
 * appends the points to all_data_list and signals StopEvent or OutTimeEvent, which the timer picks
 * up to leave the running state. Save, Export and Load move all_data_list, cpcr and peak_data
 * through cpcr_file, and the overlay methods turn loaded files into curves.
 */
using System;
using System.Collections.Generic;
using ZedGraph;
using System.Windows.Forms;
using System.Threading;


namespace SECMGUI
{
    /// <summary>
    /// CPCR管理器
    /// </summary>
    class CPCRControl:ExpControl
    {
        /// <summary>
        /// Graph format filled by get_fc. Its IsY2 flag also decides, in ReadingProc and Load,
        /// whether the second current is filtered and drawn.
        /// </summary>
        FormConfig fc = new FormConfig();                               //控制器公共格式
        /// <summary>
        /// get_fc replaces this with the global CPCR parameters, and Load or OnOverlay replace it
        /// with those read from a file. Save writes this object out with the data.
        /// </summary>
        CPCRParameter cpcr = new CPCRParameter();                       //cpcr参数
        PeakDefault peak_data = new PeakDefault();                      //峰值数据
        CPCRFileControl cpcr_file = new CPCRFileControl();

        /// <summary>
        /// Second-electrode curves for overlays. Neither list is cleared in this class, so each
        /// OnOverlay or AddOverlay call appends to the curves from earlier calls.
        /// </summary>
        List<PointPairList> draw_list_1 = new List<PointPairList>();
        List<PointPairList> draw_list = new List<PointPairList>();

        private SECMMainForm mainForm;
        private SecmForm sf;

        /// <summary>
        /// Set by the reading thread when decoding ends normally and read by TimerProcess on the UI
        /// thread. Because it is auto-reset, one successful wait consumes the signal.
        /// </summary>
        private AutoResetEvent StopEvent = new AutoResetEvent(false);       //停止事件
        /// <summary>
        /// Set by the reading thread when ReadFileSync returns a non-zero result.
        /// </summary>
        private AutoResetEvent OutTimeEvent = new AutoResetEvent(false);    //超时事件

        TechData current_tech;   //当前实验配置

        /// <summary>
        /// Written by the reading thread once, at its end, and replaced by Load. Save hands it to
        /// cpcr_file.
        /// </summary>
        List<CPCR_data_struct> all_data_list = new List<CPCR_data_struct>();   //所有数据
        CPCR_parameter_struct parameter_struct;     //cpcr的参数结构体
        System.Windows.Forms.Timer zedgraph_refresh;                     //刷新
        Thread reading;                             //启动线程

        /// <summary>
        /// Seconds that PaintProc waits after the start command. It is multiplied by 1000 for
        /// Thread.Sleep.
        /// </summary>
        float Qtime;

        public override void SetForm(SECMMainForm amain, IForm asf)
        {
            // The cast throws InvalidCastException if asf is not a SecmForm.
            sf = (SecmForm)asf;
            mainForm = amain;
            SecmForm.is_enable_close is_enable_close = new SecmForm.is_enable_close(GlobalParameter.experiment_state.is_enable_closed);         //事件代理
            //绘图参数
            get_fc();
            // get_fc above must run before these calls, because it reloads cpcr and fills fc from
            // the global settings that the graph and the right-hand labels are built from.
            sf.setControl(this);                    //设置控件
            sf.CreateGraph(fc);                     //根据参数生成表格
            sf.setTech();
            sf.setLable(" ");                 //初始显示参数

            cpcr_right_view rv_v = new cpcr_right_view(cpcr);
            List<one_line_in_right_view> right_view = rv_v.get_right_view_list();
            show_right_viewer(right_view);          //显示右侧的参数
        }


        void get_fc()
        {
            current_tech = TechSetting.getTechData();   //获得当前配置
            cpcr = TechniqueData.getCPCRParameter(); //获得参数
            fc.setTitle(current_tech.GetTech());        //获得Title
            fc.setXAxis(current_tech.GetXAxis());       //获得XAis
            fc.setYAxis(current_tech.GetYAxis());
            fc.setIsX2(false);                      //目前不支持第二X
            fc.setYresult(current_tech.GetResult1());    //设置y1结果类型
            fc.setY2result(current_tech.GetResult2());
            // Mode 1 is drawn without a second Y axis and modes 2 to 5 with one. Any other value
            // leaves IsY2 as it was.
            switch ((int)cpcr.WE2Mode)
            {
                case 1://Differential_Current
                    fc.setIsY2(false);
                    break;
                case 2: //Averaging_current
                    fc.setIsY2(true);
                    break;
                case 4://Min_current
                    fc.setIsY2(true);
                    break;
                case 5://Max_current
                    fc.setIsY2(true);
                    break;
                case 3: //Current
                    fc.setIsY2(true);
                    break;
            } 
        }

        /// <summary>
        /// 显示右侧所有信息
        /// </summary>
        /// <param name="rv"></param>
        void show_right_viewer(List<one_line_in_right_view> rv)
        {
            // Each entry becomes one label of the form "caption = value". Captions are English
            // when the language is EN and Chinese for any other setting.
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
        /// 设置峰值
        /// </summary>
        /// <param name="peak"></param>
        public override void set_peak(PeakDefault peak)
        {
            peak_data = peak;
        }

        /// <summary>
        /// 峰值数据
        /// </summary>
        /// <returns></returns>
        public PeakDefault get_peak_data()
        {
            return peak_data;
        }

        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="path"></param>
        public override void Save(string path)
        {
            // save_export_init must come first. It hands the current points, parameters and peaks
            // to cpcr_file, and experiment_data_to_save_bin then flattens them into the two float
            // lists.
            cpcr_file.save_export_init(all_data_list, cpcr, peak_data);    //保存数据

            List<List<float>> all_data = new List<List<float>>();
            List<float> techdata = new List<float>();

            cpcr_file.experiment_data_to_save_bin(ref all_data, ref techdata);//获取实验信息
            new FileSaveLoad().savedata(all_data, techdata, current_tech, path);//保存数据
        }

        /// <summary>
        /// 导出
        /// </summary>
        /// <param name="path"></param>
        public override void Export(string path)
        {
            // save_export_init is not called here, so the export uses whatever cpcr_file already
            // holds. Within this class only Save sets that.
            List<List<float>> all_data = new List<List<float>>();
            List<one_line_in_export> verbose_export_title = new List<one_line_in_export>();

            cpcr_file.experiment_data_to_export_data(ref all_data, ref verbose_export_title);
            new FileSaveLoad().exportdata(all_data, verbose_export_title, current_tech, path);
        }

        /// <summary>
        /// 装载数据
        /// </summary>
        /// <param name="data"></param>
        public override void Load(List<float> data, SECMMainForm secm_main, IForm m_sf)
        {
            // A fresh list, so the loaded points replace, rather than follow, those of any earlier
            // run.
            all_data_list = new List<CPCR_data_struct>();

            cpcr_file.load_bin(data, ref cpcr, ref all_data_list, ref peak_data);       //读取数据
            // The loaded parameters must be stored globally before SetForm. SetForm calls get_fc,
            // which reloads cpcr from TechniqueData and would otherwise bring back the previous
            // parameters.
            TechniqueData.setCPCRParameter(cpcr);
            SetForm(secm_main, m_sf);

            cpcr_filter_data filter = new cpcr_filter_data();
            filter.set_cpcr_data(all_data_list, sf);
            filter.filter_y1_data_load();
            // SetForm has just refilled fc from the loaded WE2 mode, so the second current is
            // drawn only for files that carry one.
            if (fc.getIsY2())
            {
                filter.filter_y2_data_load();
            }
            sf.refresh_zedgraph();
            // The peaks read from the file go to the form and are drawn after the curves.
            sf.set_peak(peak_data);
            sf.peak();
        }

        public override void OnOverlay(List<List<float>> all_data, SECMMainForm secm_main, OverlayForm of)
        {

            of.setTech(TechSetting.getTechData().GetTechName());
            List<CPCR_data_struct> one_data = new List<CPCR_data_struct>();
            // The first file sets cpcr, the labels and the plot format. Later files load into
            // their own CPCRParameter, so cpcr keeps the first file's values.
            cpcr_file.load_bin(all_data[0], ref cpcr, ref one_data, ref peak_data);
            cpcr_struct_to_draw_list(cpcr, one_data);

            // Same order reason as in Load: the global parameters must hold the first file before
            // get_fc reads them.
            TechniqueData.setCPCRParameter(cpcr);
            get_fc();
            of.set_fc(fc);  //set画图格式

            cpcr_right_view rv_v = new cpcr_right_view(cpcr);
            List<one_line_in_right_view> right_view = rv_v.get_right_view_list();
            for (int i = 0; i < right_view.Count; i++)
            {
                if (ALLConfig.current_language == ALLConfig.language_mode.EN)
                {
                    of.setLable(right_view[i].get_caption_name_en() + " = " + right_view[i].get_value());
                }
                else
                {
                    of.setLable(right_view[i].get_caption_name_ch() + " = " + right_view[i].get_value());
                }
            }

            // load_bin overwrites peak_data on every call, so it ends up holding the last file's
            // peaks.
            for (int i = 1; i < all_data.Count; i++)
            {
                CPCRParameter temp = new CPCRParameter();
                one_data = new List<CPCR_data_struct>();
                cpcr_file.load_bin(all_data[i], ref temp, ref one_data, ref peak_data);
                cpcr_struct_to_draw_list(temp, one_data);
            }
            // Both lists are passed whole, including curves added by earlier overlay calls.
            of.add_curve(draw_list);
            of.add_curve_we2(draw_list_1);
            of.overlay();

        }

        /// <summary>
        /// x is the potential. current_1 always gives a curve, but current_2 gives one only when
        /// WE2Mode is not 1. With three files where one uses mode 1, draw_list gains three curves
        /// and draw_list_1 gains two, so the indices of the two lists need not line up. The
        /// parameter cpcr hides the field of that name.
        /// </summary>
        private void cpcr_struct_to_draw_list(CPCRParameter cpcr, List<CPCR_data_struct> in_data)
        {
            PointPairList one_line = new PointPairList();
            PointPairList one_line2 = new PointPairList();
            for (int i = 0; i < in_data.Count; i++)
            {
                if ((int)cpcr.WE2Mode != 1)
                    one_line2.Add(in_data[i].potential, in_data[i].current_2);
                one_line.Add(in_data[i].potential, in_data[i].current_1);
            }
            if ((int)cpcr.WE2Mode != 1)
                draw_list_1.Add(one_line2);
            draw_list.Add(one_line);
        }

        /// <summary>
        /// 调用该函数将会把叠加模型下已经处理的数据添加到传入哪个类中
        /// </summary>
        /// <param name="all_data"></param>
        /// <returns></returns>
        public override void AddOverlay(List<List<float>> all_data, SECMMainForm secm_main, OverlayForm of)
        {
            List<CPCR_data_struct> one_data = new List<CPCR_data_struct>();
            // Every entry, index 0 included, is loaded into a temporary parameter object, so cpcr,
            // fc and the labels stay as they are.
            for (int i = 0; i < all_data.Count; i++)
            {
                CPCRParameter temp = new CPCRParameter();
                one_data = new List<CPCR_data_struct>();
                cpcr_file.load_bin(all_data[i], ref temp, ref one_data, ref peak_data);
                cpcr_struct_to_draw_list(temp, one_data);
            }
            of.add_curve(draw_list);
            of.add_curve_we2(draw_list_1);
            of.overlay();
        }

        /// <summary>
        /// Called by the WinForms timer on the UI thread every 100 ms, or every 50 ms after Resume.
        /// Each WaitOne can block for up to 10 ms.
        /// </summary>
        private void TimerProcess(Object myObject, EventArgs myEventArgs)
        {
            // Normal end of data. The state machine gets last_packet and the timer stops, but the
            // refresh below still runs once more, so the final points appear.
            if (StopEvent.WaitOne(10, true))
            {
                GlobalParameter.experiment_state.state_migrate(ExperimentState.msg.last_packet);     //设置为等待停止状态
                sf.setRun(false);
                zedgraph_refresh.Stop();
            }
            // A read failure moves the state straight to stop instead of last_packet.
            if (OutTimeEvent.WaitOne(10, true))
            {
                GlobalParameter.experiment_state.state_migrate(ExperimentState.msg.stop);     //设置为等待停止状态
                sf.setRun(false);
                zedgraph_refresh.Stop();
            }
            sf.refresh_zedgraph();
        }

        /// <summary>
        /// 发送停止命令
        /// </summary>
        public override void Stop()
        {
            // Stop only writes command 7001. It does not stop the timer or touch the reading
            // thread; both keep running until the device stream ends or a read fails.
            ConfigData.ic.OpenFile();             //锁定资源

            Data_stream stop_Stream = new Data_stream();
            new Protocol_Analysis_up().encode_send_command(new send_command(7001), ref stop_Stream);//编码停止命令

            ConfigData.ic.WriteFile(stop_Stream);//发送停止命令
        }

        /// <summary>
        /// 发送暂停命令
        /// </summary>
        public override void Pause()
        {
            // Like Stop, this only sends its command (7002). The reading thread and the timer are
            // left running.
            ConfigData.ic.OpenFile();         //锁定资源

            Data_stream stop_Stream = new Data_stream();
            new Protocol_Analysis_up().encode_send_command(new send_command(7002), ref stop_Stream);//编码暂停命令

            ConfigData.ic.WriteFile(stop_Stream);//发送暂停命令
        }

        /// <summary>
        /// 当停止后重开调用这个
        /// </summary>
        public override void Resume()
        {
            // zedgraph_refresh must already exist, so PaintProc has to have run before Resume. The
            // old timer is stopped and replaced by one that ticks every 50 ms.
            zedgraph_refresh.Stop();

            zedgraph_refresh = new System.Windows.Forms.Timer();        //初始化计时器
            zedgraph_refresh.Tick += new EventHandler(TimerProcess);        //指定计时器的定时方法
            zedgraph_refresh.Interval = 50;        //设置定时器的间隔
            zedgraph_refresh.Stop();                                        //停止
            zedgraph_refresh.Start();                                       //重新启动 

            // Both events are cleared before the resume command, so a signal left over from before
            // the pause cannot stop the new timer at once.
            StopEvent.Reset();              //重设事件
            OutTimeEvent.Reset();           //重设事件

            resumecmd();
            // A new reader starts only if the previous one has ended, so Resume does not add a
            // second reader while one is still alive.
            if (reading == null || !reading.IsAlive)
            {
                reading = new Thread(ReadingProc);     //启动读取线程
                reading.Start();
            }
        }

        private void resumecmd()
        {
            ConfigData.ic.OpenFile();
            Data_stream stop_Stream = new Data_stream();
            new Protocol_Analysis_up().encode_send_command(new send_command(7003), ref stop_Stream);//编码启动命令
            ConfigData.ic.WriteFile(stop_Stream);

        }


        /// <summary>
        /// Sends code 7000, which PaintProc uses to begin a run. Stop, Pause and resumecmd send
        /// 7001, 7002 and 7003 the same way.
        /// </summary>
        private void start()
        {
            ConfigData.ic.OpenFile();
            Data_stream stop_Stream = new Data_stream();
            new Protocol_Analysis_up().encode_send_command(new send_command(7000), ref stop_Stream);//编码启动命令
            ConfigData.ic.WriteFile(stop_Stream);
        }

        /// <summary>
        /// 主流程函数  启动线程 启动zedgraph刷新
        /// </summary>
        public override void PaintProc()
        {
            //启动定时器
            zedgraph_refresh = new System.Windows.Forms.Timer();        //初始化计时器
            zedgraph_refresh.Tick += new EventHandler(TimerProcess);        //指定计时器的定时方法
            zedgraph_refresh.Interval = 100;        //设置定时器的间隔
            zedgraph_refresh.Stop();                                        //停止
            zedgraph_refresh.Start();                                       //启动            

            StopEvent.Reset();              //重设事件
            OutTimeEvent.Reset();           //重设事件

            start();
            // Blocks the calling thread for Qtime seconds before the run is marked as started and
            // the reader is launched. For example, a Qtime of 1.5 gives 1500 ms.
            Thread.Sleep((int)(Qtime * 1000));
            TechniqueData.setStopped(false);
            sf.setRun(true);

            reading = new Thread(ReadingProc);     //启动读取线程
            reading.Start(); 
        }

        /// <summary>
        /// 读取线程
        /// </summary>
        private void ReadingProc()
        {
            // Holds every point decoded in this run. decode_CPCR_data appends to it, and after
            // each packet the filter works from the whole list.
            List<CPCR_data_struct> all_data = new List<CPCR_data_struct>();     //存储所有数据
            cpcr_filter_data in_data = new cpcr_filter_data();                  //滤波
            while (true)
            {
                // A fresh 512-byte buffer for each read. It is passed to the decoder with size
                // 512.
                byte[] data = new byte[512];
                int ret = ConfigData.ic.ReadFileSync(ref data);
                // Any non-zero read result is treated as a timeout. It publishes the data, signals
                // OutTimeEvent and returns without setting StopEvent.
                if (ret != 0)
                {
                    all_data_list.AddRange(all_data);
                    OutTimeEvent.Set();
                    return;
                }
                CPCR_data_stream pack = new CPCR_data_stream();
                pack.size = 512;
                pack.buffer = data;

                // A false result from the decoder is the normal end of the data and leaves the
                // loop.
                if (!new Protocol_Analysis_up().decode_CPCR_data(ref all_data, pack))
                    break;

                in_data.set_cpcr_data(all_data, sf);

                // The filter gets sf so it can update the form's curves. This call runs on the
                // reading thread.
                in_data.filter_y1_data();
                if (fc.getIsY2())
                {
                    in_data.filter_y2_data();
                }
            }

            // The data is published only after the loop ends, so Save or Export during a run sees
            // the previous data. After a pause the resumed points follow those read before it.
            all_data_list.AddRange(all_data);

            // Set only after the points are appended, so TimerProcess finds the full list once it
            // handles the stop.
            StopEvent.Set();
        }

        /// <summary>
        /// Resends the whole CPCR parameter set. The returned error code is dropped.
        /// </summary>
        protected override void refresh_ir_dr_from_gui()
        {
            send_parameter();
        }

        protected override void set_sensitivity()
        {
        }

        /// <summary>
        /// Encodes the global CPCR parameters from TechniqueData, not the cpcr field.
        /// </summary>
        private void parameter_to_protocol(ref Data_stream cpcr_stream)
        {
            CPCR_struct cpcr_struct = new CPCR_struct(TechniqueData.getCPCRParameter());
            new Protocol_Analysis_up().encode_CPCR_struct(cpcr_struct, ref cpcr_stream);
        }

        private void send_protocol(Data_stream cpcr_stream)
        {
            ConfigData.ic.WriteFile(cpcr_stream);
        }

        /// <summary>
        /// This blocks until the device replies. The decoded reply is kept in parameter_struct, and
        /// its result field becomes the error code. A failed read gives the disconnected code.
        /// </summary>
        public int read_for_protocol()
        {
            Data_stream protocol_data = new Data_stream();
            //读取ML605返回的信息
            if (ConfigData.ic.ReadFile(ref protocol_data) != 0)
            {
                return Err_Code.create_code_disconnectted().get_code();
            }
            CPCR_parameter_struct paras = new CPCR_parameter_struct();
            new Protocol_Analysis_up().decode_CPCR_paramter_struct(ref paras, protocol_data);
            // parameter_struct changes only when the read succeeds.
            parameter_struct = paras;

            return (int)paras.result;
        }

        /// <summary>
        /// The order is: sensitivity, open, encode and write, then a blocking read of the reply. A
        /// non-zero OpenFile result returns the disconnected code without writing anything.
        /// </summary>
        public Err_Code send_parameter()
        {
            this.set_sensitivity();

            if (ConfigData.ic.OpenFile() != 0)
                return Err_Code.create_code_disconnectted();
            Data_stream CPCR_stream = new Data_stream();

            parameter_to_protocol(ref CPCR_stream);
            send_protocol(CPCR_stream);
            return new Err_Code(read_for_protocol());
        }
    }
}
