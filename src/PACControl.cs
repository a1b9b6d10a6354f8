/*
 * Runs a PAC experiment on the electrochemical workstation through the shared ConfigData.ic
 * channel. Parameters are encoded and written, and the workstation's reply is decoded; one-code
 * commands start, pause, resume and stop a run. PaintProc starts a UI timer and a background
 * reading thread. The thread decodes 512-byte blocks into records, feeds them to the filter that
 * builds the graph curves, and finally sets one of two AutoResetEvents; the timer then moves the
 * experiment state and re-enables the start button. Save, Export, Load and the overlay methods
 * move records between all_data_list, pac_file and the forms, and SetForm must run before any
 * method that uses sf.
 */
using System;
using System.Collections.Generic;



using ZedGraph;
using System.Windows.Forms;
using System.Threading;



namespace SECMGUI
{
/// <summary>
/// PAC类和其他类都不一样，每次进来都进行全局配置文件更新
/// </summary>
    class PACControl:ExpControl
    {

        /// <summary>
        /// Set by the reading thread when a block fails to decode and its loop ends. Because it is
        /// an AutoResetEvent, one TimerProcess poll consumes each signal.
        /// </summary>
        AutoResetEvent StopEvent = new AutoResetEvent(false);
        /// <summary>
        /// Set by the reading thread when ReadFileSync returns a nonzero code. TimerProcess answers
        /// it with the stop message instead of last_packet.
        /// </summary>
        AutoResetEvent OutTimeEvent = new AutoResetEvent(false);       
        /// <summary>
        /// Records from the current run, or from a loaded file, since Load replaces this list. Save
        /// hands it to pac_file.
        /// </summary>
        private List<PAC_data_struct> all_data_list = new List<PAC_data_struct>();

        /// <summary>
        /// Holds the last reply decoded by read_for_protocol; its result field is the code that
        /// method returns.
        /// </summary>
        PAC_parameter_struct parameter_struct;

        /// <summary>
        /// 控制PAC数据存储文件 初始化
        /// </summary>
        PACFileControl pac_file = new PACFileControl();

        /// <summary>
        /// Overlay curves, with WE2 curves held here and WE1 curves in draw_list below. These are
        /// fields that are not cleared in these methods, so each overlay call passes along the
        /// curves from earlier calls together with the new ones.
        /// </summary>
        private List<ZedGraph.PointPairList> draw_list_1 = new List<ZedGraph.PointPairList>();
        private List<ZedGraph.PointPairList> draw_list = new List<ZedGraph.PointPairList>();

        /// <summary>
        /// Filled by get_fc. Its Y2 flag decides whether the second curve is filtered in
        /// ReadingProc and Load.
        /// </summary>
        FormConfig fc = new FormConfig();

        /// <summary>
        /// Created in PaintProc and recreated in Resume. Its Tick handler runs on the UI thread.
        /// </summary>
        System.Windows.Forms.Timer zedgraph_refresh;

        private System.Threading.Thread reading;

        /// <summary>
        /// Seconds that PaintProc waits after the start command. For example, 0.5 gives Sleep(500);
        /// fractions of a millisecond are cut off by the int cast.
        /// </summary>
        private float Qtime;

        /// <summary>
        /// PAC参数类
        /// </summary>
        PACParameter pac = new PACParameter();

        /// <summary>
        /// 主窗体对象SECMMainForm
        /// </summary>
        SECMMainForm mainForm;

        /// <summary>
        /// 扫描窗体对象SecmForm
        /// </summary>
        SecmForm sf;

        /// <summary>
        /// Tech data captured by get_fc and passed to FileSaveLoad by Save and Export.
        /// </summary>
        TechData current_tech;

  

        /// <summary>
        /// 计数器，在SECM实验期间
        /// 不断的更新zedgraph控件
        /// </summary>
        /// <param name="myObject"></param>
        /// <param name="myEventArgs"></param>
        private void TimerProcess(Object myObject, EventArgs myEventArgs)
        {
            // Each WaitOne blocks the UI thread for up to 10 ms, so one tick can take about 20 ms
            // before the graph is refreshed.
            if(StopEvent.WaitOne(10, true))
            {
                // A normal end of data sends the last_packet message, while a read failure below
                // sends the stop message.
                GlobalParameter.experiment_state.state_migrate(ExperimentState.msg.last_packet);
                sf.setRun(false);//此语句为使开始按钮可以用
                zedgraph_refresh.Stop();
            }
            if(OutTimeEvent.WaitOne(10, true))
            {
                GlobalParameter.experiment_state.state_migrate(ExperimentState.msg.stop);
                sf.setRun(false);//此语句为使开始按钮可以用
                zedgraph_refresh.Stop();
            }
            // The refresh still runs on the tick that stops the timer, so the last decoded points
            // get drawn.
            sf.refresh_zedgraph();
        }
        public override void Stop()
        {
            // Each command method opens the channel, encodes a single send_command whose code
            // selects the action, and writes it. No reply is read.
            ConfigData.ic.OpenFile();
            Data_stream data_c = new Data_stream();
            Protocol_Analysis_up pa = new Protocol_Analysis_up();

            ////停止
            pa.encode_send_command(new send_command(7001f), ref data_c);
            ConfigData.ic.WriteFile(data_c);
        }
        public override void Pause()
        {
            ConfigData.ic.OpenFile();
            Data_stream data_c = new Data_stream();

            ////暂停
            Protocol_Analysis_up pa = new Protocol_Analysis_up();
            pa.encode_send_command(new send_command(7002f), ref data_c);
            ConfigData.ic.WriteFile(data_c);
        }
        public override void Resume()
        {
            // Replaces the timer with a fresh one that ticks at 50 ms, where PaintProc uses 100
            // ms.
            zedgraph_refresh.Stop();
            zedgraph_refresh = new System.Windows.Forms.Timer();
            zedgraph_refresh.Tick += new EventHandler(TimerProcess);
            zedgraph_refresh.Interval = 50;
            zedgraph_refresh.Stop();
            zedgraph_refresh.Start();
            // The events are cleared before the resume command so that a signal left from before
            // the pause cannot end the resumed run.
            StopEvent.Reset();
            OutTimeEvent.Reset();
            this.resumecmd();
            
            // A new reading thread starts only if the previous one has finished. Otherwise the
            // running thread goes on reading the resumed data.
            if (reading == null || !reading.IsAlive)
            {
                reading = new System.Threading.Thread(this.ReadingProc);
                reading.Start();
            }
        }
        private void resumecmd()
        {
            ConfigData.ic.OpenFile();
            Protocol_Analysis_up pa = new Protocol_Analysis_up();
            Data_stream data_c = new Data_stream();

            ////恢复
            pa.encode_send_command(new send_command(7003f), ref data_c);
            ConfigData.ic.WriteFile(data_c);
        }
        private void start()
        {
            ConfigData.ic.OpenFile();
            Data_stream data_c = new Data_stream();

            ////启动SECM
            Protocol_Analysis_up pa = new Protocol_Analysis_up();
            pa.encode_send_command(new send_command(7000f), ref data_c);
            ConfigData.ic.WriteFile(data_c);
        }
        /// <summary>
        /// 这是个PAC实验主要过程
        /// ①发送启动命令给电化学工作站
        /// ②计数器TimeProcess为实验过程中定时刷新软件界面
        /// ③启动电化学工作站测量线程，将数据读入并绘图，循环进行直到读完数据或者被终止
        /// </summary>
        public override void PaintProc()
        {
            
            // The timer starts and the events are cleared before the start command is written. The
            // reading thread is created only after the wait below.
            zedgraph_refresh = new System.Windows.Forms.Timer();
            zedgraph_refresh.Tick += new EventHandler(TimerProcess);
            zedgraph_refresh.Interval = 100;
            zedgraph_refresh.Stop();
            zedgraph_refresh.Start();
            StopEvent.Reset();
            OutTimeEvent.Reset();
            this.start();
            
            // This sleep blocks whichever thread called PaintProc.
            Thread.Sleep((int)(Qtime*1000));
            TechniqueData.setStopped(false);
            sf.setRun(true);
            reading = new System.Threading.Thread(this.ReadingProc);
            reading.Start();         
        }

        /// <summary>
        /// 主要用于读取整个一次试验过程中的数据
        /// 结束条件：读完所有数据或者被终止
        /// </summary>
        private void ReadingProc()
        {
            // The same list is passed by ref to every decode and to the filter. Its final contents
            // are what get appended to all_data_list.
            List<PAC_data_struct> data_decodeds = new List<PAC_data_struct>();
            pac_filter_data pfd = new pac_filter_data();
            while (true)
            {
                //每次接收512字节
                byte[] return_data;
                return_data = new byte[512];
                // On a nonzero result the records read so far are still kept before OutTimeEvent
                // is set and the thread returns.
                int i = ConfigData.ic.ReadFileSync(ref return_data);
                if (i != 0)
                {
                    this.all_data_list.AddRange(data_decodeds);
                    OutTimeEvent.Set();
                    return;
                }

                PAC_data_stream data_c = new PAC_data_stream();
                data_c.size = 512;
                data_c.buffer = return_data;
                Protocol_Analysis_up pa = new Protocol_Analysis_up();
                // A decode failure leaves the loop and leads to StopEvent, which is the normal end
                // path.
                if(!pa.decode_PAC_data(ref data_decodeds, data_c))
                {
                    break;
                }
                pfd.set_pac_data(data_decodeds,sf);
                pfd.filter_y1_data();
                // The second curve is filtered only when get_fc has enabled Y2, which it does for
                // every WE2 mode except Off.
                if(fc.getIsY2())
                {
                    pfd.filter_y2_data();
                }               
            }
            // The records are added to all_data_list only after the loop ends, so Save before a run
            // finishes sees only what was read before a pause; a resumed run appends its records.
            this.all_data_list.AddRange(data_decodeds);
            StopEvent.Set();
        }

        /// <summary>
        /// 将参数发送给电化学工作站
        /// </summary>
        protected override void refresh_ir_dr_from_gui()
        {

            // Delegates to send_parameter, which also updates the sensitivity and reads the
            // workstation's reply.
            this.send_parameter();
        }
        /// <summary>
        /// 设定IR地灵敏度
        /// </summary>
        protected override void set_sensitivity()
        {
            // The first call creates the shared IRData. Both branches then set the same
            // sensitivity from the global PAC parameters.
            if (GlobalParameter.irdata!= null)
            {
                GlobalParameter.irdata.setSensitivity(TechniqueData.getPACParameter().Sensitivity);
            }
            else
            {
                GlobalParameter.irdata = new IRData();
                GlobalParameter.irdata.setSensitivity(TechniqueData.getPACParameter().Sensitivity);
            }
        }
        /// <summary>
        /// 将PAC参数编码为协议数据
        /// </summary>
        private void parameter_to_protocol(ref Data_stream pac_stream)
        {
            // Encodes the global PAC parameters, not the pac field of this class.
            PAC_struct po = new PAC_struct(TechniqueData.getPACParameter());
            Protocol_Analysis_up pa = new Protocol_Analysis_up();
            pa.encode_PAC_struct(po, ref pac_stream);           
        }
        private void send_protocol(Data_stream pac_stream)
        {
            // Writes without opening the channel; send_parameter opens it before calling this
            // method.
            ConfigData.ic.WriteFile(pac_stream);
        }

        /// <summary>
        /// 刷新模型的参数
        /// </summary>
        /// <returns></returns>
        public int read_for_protocol()
        {
            Data_stream received_paramter = new Data_stream();
            // Any nonzero read result is reported as a disconnection, and nothing is decoded.
            if (ConfigData.ic.ReadFile(ref received_paramter) != 0)
            {
                return Err_Code.create_code_disconnectted().get_code();
            }
            PAC_parameter_struct PPS = new PAC_parameter_struct();
            Protocol_Analysis_up pa = new Protocol_Analysis_up();
            pa.decode_PAC_paramter_struct(ref PPS, received_paramter);
            this.parameter_struct = PPS;
            return (int)PPS.result;
        }
        /// <summary>
        /// 配置SECM参数，将参数发送给电化学工作站
        /// 返回值指示此过程是否成功
        /// </summary>
        /// <returns></returns>
        public Err_Code send_parameter()
        {           
            // Sensitivity is applied even when the channel then fails to open. After that the
            // steps are open, encode, write, and read the reply, and the reply's result code is
            // wrapped in an Err_Code.
            this.set_sensitivity();
            if (ConfigData.ic.OpenFile() != 0)
            {
                return Err_Code.create_code_disconnectted();
            }
            Data_stream pac_stream = new Data_stream();
            this.parameter_to_protocol(ref pac_stream);

            this.send_protocol(pac_stream);

            return new Err_Code(this.read_for_protocol());           
        }

        /// <summary>
        /// 文件存储入口
        /// </summary>
        /// <param name="path"></param>
        public override void Save(string path)
        {
            // save_export_init gives pac_file the records and parameters. Export calls no init, so
            // it works from whatever state pac_file holds from earlier calls such as this one.
            pac_file.save_export_init(this.all_data_list,this.pac);
            List<List<float>> data = new List<List<float>>();
            List<float> add_data = new List<float>();
            pac_file.experiment_data_to_save_bin(ref data,ref add_data);
            new FileSaveLoad().savedata(data, add_data, current_tech, path);
        }
        /// <summary>
        /// 文件导出入口
        /// </summary>
        /// <param name="path"></param>
        public override void Export(string path)
        {
            List<List<float>> data = new List<List<float>>();
            List<one_line_in_export> true_data = new List<one_line_in_export>();
            pac_file.experiment_data_to_export_data(ref data, ref true_data);
            new FileSaveLoad().exportdata(data, true_data, current_tech, path);   
        }
        /// <summary>
        /// 加载方法
        /// </summary>
        /// <param name="data"></param>
        public override void Load(List<float> data,SECMMainForm secm_main,IForm m_sf)
        {
            List<PAC_data_struct> pac_draw_list = new List<PAC_data_struct>();
            // load_bin fills both pac and the records from the flat float list.
            pac_file.load_bin(data, ref pac, ref pac_draw_list);
            this.all_data_list = pac_draw_list;
            // The parameters are made global before SetForm because SetForm's get_fc reads them
            // back into pac and fc.
            TechniqueData.setPACParameter(pac);


            this.SetForm(secm_main,m_sf);

            //显示
            pac_filter_data pfd = new pac_filter_data();
            pfd.set_pac_data(pac_draw_list, sf);
            pfd.filter_y1_data();
            // The fc used here was rebuilt by SetForm from the loaded parameters.
            if (fc.getIsY2())
            {
                pfd.filter_y2_data();
            }
            
            this.sf.refresh_zedgraph();

        }
        
        /// <summary>
        /// 叠图
        /// </summary>
        /// <param name="all_data"></param>
        public override void OnOverlay(List<List<float>> all_data,SECMMainForm secm_main,OverlayForm of)
        {
            of.setTech(TechSetting.getTechData().GetTechName());
            List<PAC_data_struct> pac_draw_list = new List<PAC_data_struct>();
            // all_data[0] supplies the parameters, labels and fc, so an empty all_data throws.
            // Later entries only add curves.
            pac_file.load_bin(all_data[0], ref pac, ref pac_draw_list);
            pac_struct_to_draw_list(pac, pac_draw_list);
            TechniqueData.setPACParameter(pac);
            // Runs after setPACParameter so that fc's Y2 setting matches the first data set.
            this.get_fc();
            of.set_fc(fc);
            pac_right_view prv1 = new pac_right_view(pac);
            List<one_line_in_right_view> rv1 = prv1.get_right_view_list();
            for (int i = 0; i < rv1.Count; i++)
            {
                 if (ALLConfig.current_language == ALLConfig.language_mode.EN)
                {
                    of.setLable(rv1[i].get_caption_name_en() + " = " + rv1[i].get_value());
                }
                 else
                {
                    of.setLable(rv1[i].get_caption_name_ch() + " = " + rv1[i].get_value());
                }
            }
            
            // Starts at 1 because entry 0 is already handled. A fresh pp for each set lets that
            // set's own WE2Mode decide whether it gets a WE2 curve.
            for (int i = 1; i < all_data.Count; i++)
            {
                
                PACParameter pp = new PACParameter();               
                
                pac_draw_list = new List<PAC_data_struct>();
                pac_file.load_bin(all_data[i], ref pp, ref pac_draw_list);
                pac_struct_to_draw_list(pp, pac_draw_list);
            }
            of.add_curve(draw_list);
            of.add_curve_we2(draw_list_1);
            of.overlay();
        }
        /// <summary>
        /// 将数据解析入draw_list,draw_list_1中
        /// </summary>
        /// <param name="pac"></param>
        /// <param name="in_data"></param>
        private void pac_struct_to_draw_list(PACParameter pac, List<PAC_data_struct> in_data)
        {
            // Builds one WE1 curve with Zaxis as x and current_1 as y, plus a WE2 curve from
            // current_2 when WE2 is not Off. For example, three records with WE2 Off add one
            // three-point curve to draw_list and nothing to draw_list_1.
            PointPairList p = new PointPairList();
            PointPairList p1 = new PointPairList();
            for (int i = 0; i < in_data.Count; i++)
            {
                if (pac.WE2Mode != (float)ALLConfig.WE2_mode.off)
                {
                    p1.Add(in_data[i].Zaxis, in_data[i].current_2);
                }
                p.Add(in_data[i].Zaxis, in_data[i].current_1);
            }
            if (pac.WE2Mode != (float)ALLConfig.WE2_mode.off)
            {
                // A WE2 curve is added only for data sets whose WE2Mode is not Off, so
                // draw_list_1 can hold fewer entries than draw_list and the indexes may not line
                // up.
                draw_list_1.Add(p1);

            }
            draw_list.Add(p);
        }
        /// <summary>
        /// 在之前的基础上增加叠图
        /// </summary>
        /// <param name="all_data"></param>
        public override void AddOverlay(List<List<float>> all_data, SECMMainForm secm_main, OverlayForm of)
        {
            // Unlike OnOverlay, this starts at index 0 and changes no labels, parameters or fc.
            List<PAC_data_struct> pac_draw_list = new List<PAC_data_struct>();
            for (int i = 0; i < all_data.Count; i++)
            {
                PACParameter pp = new PACParameter();                               
                pac_draw_list = new List<PAC_data_struct>();
                pac_file.load_bin(all_data[i], ref pp, ref pac_draw_list);
                pac_struct_to_draw_list(pp, pac_draw_list);
            }
            of.add_curve(draw_list);
            of.add_curve_we2(draw_list_1);
            of.overlay();
        }
        public override void SetForm(SECMMainForm amain,IForm asf)
        {
            // Throws InvalidCastException if asf is not a SecmForm.
            sf = (SecmForm)asf;
            mainForm = amain;
            _ = new SecmForm.is_enable_close(GlobalParameter.experiment_state.is_enable_closed);
            // get_fc runs before CreateGraph so that the graph is built with the current Y2
            // setting. The right view below reads the pac that get_fc just loaded.
            get_fc();
            sf.setControl((ExpControl)this);
            sf.CreateGraph(fc);

            sf.setTech();
            sf.setLable(" ");
            pac_right_view prv1 = new pac_right_view(pac);
            this.show_right_viewer(prv1.get_right_view_list());
        }
        private void get_fc()
        {
            current_tech = TechSetting.getTechData();

            
            // Overwrites the pac field with the global parameters, which discards any values this
            // class loaded earlier.
            pac = TechniqueData.getPACParameter();
            fc.setTitle(current_tech.GetTech());
            fc.setXAxis(current_tech.GetXAxis());
            fc.setYAxis(current_tech.GetYAxis());
            fc.setIsX2(false);
            fc.setYresult(current_tech.GetResult1());
            fc.setY2result(current_tech.GetResult2());

            // Every WE2 mode except Off turns on the second Y axis. An unlisted value leaves
            // the previous Y2 setting as it was.
            switch (pac.WE2Mode)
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
                    break;
            }
        }

        /// <summary>
        /// 右侧Viwer 界面显示
        /// </summary>
        private void show_right_viewer(List<one_line_in_right_view> rv)
        {
            // Adds one label per line. Any language other than EN gets the Chinese caption.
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
        
    }

  
}
