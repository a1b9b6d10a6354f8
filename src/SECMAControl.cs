/*
 * Runs a SECMA experiment against the device reached through ConfigData.ic and shows its records
 * on a SecmForm. PaintProc sends a start command and starts a UI timer and a reader thread.
 * ReadingProc decodes 512-byte frames into records and has secma_filter_data plot only records not
 * yet drawn. When reading ends, ReadingProc stores the records in all_data_list and sets StopEvent
 * on the last packet, or OutTimeEvent when a read fails; TimerProcess turns those events into
 * experiment-state changes and redraws. Save, Export, Load and the overlay methods move stored
 * float data to and from records through SECMAFileControl, and get_fc builds the graph
 * configuration from the global technique settings, which Load and OnOverlay publish first.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;

using ZedGraph;

namespace SECMGUI
{
    /// <summary>
    /// Passes records from a list to a SecmForm in order, using a separate cursor for each Y pass,
    /// so repeated calls on a growing list handle each record once; set_secma_data must run before
    /// either filter method and swaps the list and form without touching the cursors.
    /// </summary>
    class secma_filter_data
    {
        /// <summary>
        /// Held by reference, not copied, so records added to the caller's list after
        /// set_secma_data are seen by the next filter call.
        /// </summary>
        private List<SECMA_data_struct> m_secma_data;
        /// <summary>
        /// Index of the next record to plot; after a call it equals the list Count, e.g. 0 at
        /// first, 5 after five records, then 8 once three more arrive.
        /// </summary>
        private int cursor1_for_filter = 0;
        /// <summary>
        /// Kept apart from the Y1 cursor so filter_y2_data advances independently of
        /// filter_y1_data.
        /// </summary>
        private int cursor2_for_filter = 0;


        private SecmForm m_sf;
        /// <summary>
        /// A fresh object starts both cursors at 0, so the first filter call covers the whole list,
        /// which Load relies on to plot a loaded file in one call.
        /// </summary>
        public void set_secma_data(List<SECMA_data_struct> secma_data, SecmForm sf)
        {
            m_secma_data = secma_data;
            m_sf = sf;
        }

        public void filter_y1_data()
        {
            // Plots the current against X up to the current Count. Calling it again after more
            // entries arrive covers only the new ones; a record carries no WE2 current.
            while (cursor1_for_filter < m_secma_data.Count)
            {
                m_sf.addPoint(m_secma_data[cursor1_for_filter].Xaxis, m_secma_data[cursor1_for_filter].current_1);
                cursor1_for_filter++;
            }
        }

        /// <summary>
        /// Moves its cursor up to the current Count, so a second call with no new records does
        /// nothing.
        /// </summary>
        public void filter_y2_data()
        {
            while (cursor2_for_filter < m_secma_data.Count)
            {
                cursor2_for_filter++;
            }
        }

        

    }
    /// <summary>
    /// Implements ExpControl's overrides for this technique; several fields below are used both by
    /// the UI thread, through the timer, and by the reader thread.
    /// </summary>
    class SECMAControl : ExpControl
    {
       
        /// <summary>
        /// Last reply decoded by read_for_protocol, replaced on each successful read.
        /// </summary>
        private SECMA_parameter_struct parameter_struct;
        /// <summary>
        /// Created by PaintProc at 100 ms and replaced by Resume at 50 ms; it is a Windows Forms
        /// timer, so TimerProcess runs on the UI thread.
        /// </summary>
        private System.Windows.Forms.Timer zedgraph_refresh;
        /// <summary>
        /// Resume checks IsAlive on this thread so it does not start a second reader while one is
        /// still running.
        /// </summary>
        private Thread reading;

        /// <summary>
        /// Seconds PaintProc sleeps after the start command, multiplied by 1000 and truncated to
        /// whole milliseconds.
        /// </summary>
        private float Qtime;


        

        

        //================新架构
        private SECMMainForm mainForm;
        /// <summary>
        /// Assigned only in SetForm; the timer, the reader and the filters all draw on it, so
        /// SetForm must run before PaintProc.
        /// </summary>
        private SecmForm sf;
        
        /// <summary>
        /// Filled by get_fc and passed to FileSaveLoad by Save and Export, so get_fc must have run
        /// before either.
        /// </summary>
        private TechData current_tech;

        /// <summary>
        /// Shared by Save, Export, Load and the overlay methods; only Save calls save_export_init
        /// on it.
        /// </summary>
        private SECMAFileControl secma_file = new SECMAFileControl();

        //定义SECMA线图的图像绘制内容
        private List<PointPairList> draw_list_1 = new List<PointPairList>();
        /// <summary>
        /// Gets one curve per run from secma_struct_to_draw_list and is never cleared in this
        /// class, so each overlay call passes every curve built so far.
        /// </summary>
        private List<PointPairList> draw_list = new List<PointPairList>();

        //定义实验线程事件，用于在最后一帧传入后推出实验进行的过程
        private AutoResetEvent StopEvent = new AutoResetEvent(false);

        //定义读超时线程事件
        private AutoResetEvent OutTimeEvent = new AutoResetEvent(false);

        //定义接收的电量结构数组
        private List<SECMA_data_struct> all_data_list = new List<SECMA_data_struct>();

        /// <summary>
        /// Rebuilt by get_fc; its IsY2 flag decides whether the Y2 filter pass runs in Load and
        /// ReadingProc.
        /// </summary>
        private FormConfig fc = new FormConfig();
        /// <summary>
        /// Replaced by get_fc with the global SECMA parameter and by load_bin in Load and
        /// OnOverlay.
        /// </summary>
        private SECMAParameter secma = new SECMAParameter();

        //============================================================

        public override void Save(string path)
        {
            // The records and parameters go to secma_file first; experiment_data_to_save_bin then
            // fills both lists, which savedata writes together with the technique info.
            secma_file.save_export_init(all_data_list, secma);

            List<List<float>> all_data = new List<List<float>>();
            List<float> report_data = new List<float>();
            secma_file.experiment_data_to_save_bin(ref all_data, ref report_data);
            FileSaveLoad save = new FileSaveLoad();
            save.savedata(all_data, report_data, current_tech, path);

        }

        /// <summary>
        /// Neither all_data_list nor secma is handed to secma_file here; only Save calls
        /// save_export_init.
        /// </summary>
        public override void Export(string path)
        {

            List<List<float>> all_data = new List<List<float>>();
            List<one_line_in_export> out_line = new List<one_line_in_export>();
            secma_file.experiment_data_to_export_data(ref all_data, ref out_line);
            FileSaveLoad save = new FileSaveLoad();
            save.exportdata(all_data, out_line, current_tech, path);

        }

        /// <summary>
        /// Rebuilds a finished run from stored floats: parse, publish the parameters, set up the
        /// form, then plot every record once and redraw.
        /// </summary>
        public override void Load(List<float> data, SECMMainForm secm_main, IForm m_sf)
        {
            List<SECMA_data_struct> secma_array_list = new List<SECMA_data_struct>();
            // Fills secma and the record list from the float data; all_data_list then points at
            // the loaded records, so a following Save writes them back.
            secma_file.load_bin(data, ref secma, ref secma_array_list);
            all_data_list = secma_array_list;
            // Must come before SetForm, because get_fc inside it reads the parameters back from
            // TechniqueData and replaces secma; otherwise the graph and labels would use the
            // earlier settings.
            TechniqueData.setSECMAParameter(secma);

            SetForm(secm_main, m_sf);
            secma_filter_data filter_data = new secma_filter_data();
            filter_data.set_secma_data(secma_array_list, sf);
            filter_data.filter_y1_data();
            // IsY2 was just set by get_fc inside SetForm, from the loaded WE2Mode.
            if (fc.getIsY2())
            {
                filter_data.filter_y2_data();
            }
            sf.refresh_zedgraph();
        }

        /// <summary>
        /// all_data holds one float block per stored run. Block 0 sets the parameters, the graph
        /// config and the labels, and later blocks only add curves; an empty list throws at
        /// all_data[0].
        /// </summary>
        public override void OnOverlay(List<List<float>> all_data, SECMMainForm secm_main, OverlayForm of)
        {

            //=========获取技术名称===============//
            of.setTech(TechSetting.getTechData().GetTechName());

            //=========获取首条数据===============//
            List<SECMA_data_struct> secma_array_list = new List<SECMA_data_struct>();
            // secma is overwritten here and then published, so get_fc reads the first run's
            // settings.
            secma_file.load_bin(all_data[0], ref secma, ref secma_array_list);
            secma_struct_to_draw_list(secma, secma_array_list);
            TechniqueData.setSECMAParameter(secma);
            get_fc();
            of.set_fc(fc);
            secma_right_view rv_object = new secma_right_view(secma);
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
                // A throwaway parameter object keeps later runs from overwriting secma and the
                // global settings.
                SECMAParameter secma_dump = new SECMAParameter();
                secma_array_list = new List<SECMA_data_struct>();
                secma_file.load_bin(all_data[i], ref secma_dump, ref secma_array_list);
                secma_struct_to_draw_list(secma_dump, secma_array_list);
            }

            of.add_curve(draw_list);
            of.add_curve_we2(draw_list_1);
            of.overlay();
        }

        /// <summary>
        /// Builds one curve per run from each record's Xaxis and current_1, e.g. three records give
        /// one PointPairList of three points, which is appended to draw_list.
        /// </summary>
        private void secma_struct_to_draw_list(SECMAParameter secma, List<SECMA_data_struct> in_data)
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
        /// Unlike OnOverlay, every block is treated as an extra curve and no settings or labels
        /// change; curves from earlier calls stay in draw_list and are sent again.
        /// </summary>
        public override void AddOverlay(List<List<float>> all_data, SECMMainForm secm_main, OverlayForm of)
        {
            List<SECMA_data_struct> secma_array_list = new List<SECMA_data_struct>();
            for (int i = 0; i < all_data.Count; i++)
            {
                SECMAParameter secma_dump = new SECMAParameter();
                secma_array_list = new List<SECMA_data_struct>();
                secma_file.load_bin(all_data[i], ref secma_dump, ref secma_array_list);
                secma_struct_to_draw_list(secma_dump, secma_array_list);
            }


            of.add_curve(draw_list);
            of.add_curve_we2(draw_list_1);
            of.overlay();
        }

        /// <summary>
        /// Each WaitOne blocks the UI thread for at most 10 ms, so a tick can spend about 20 ms
        /// before the redraw. An AutoResetEvent clears on the wait that sees it, so each end signal
        /// moves the experiment state once.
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
            
            // The redraw also runs on the tick that stops the timer, so points plotted just before
            // the last frame still appear.
            sf.refresh_zedgraph();
            
        }


        //实验过程中的函数==========================
        public override void Stop()
        {
            //1.打开文件
            ConfigData.ic.OpenFile();
            //2.写文件
            Data_stream temp_data = new Data_stream();
            // Each command is encoded into a fresh Data_stream and written; unlike send_parameter,
            // no reply is read afterwards.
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

        public override void Resume()
        {
            // zedgraph_refresh is null until PaintProc has run, so Resume must follow it; the old
            // timer is stopped before a new 50 ms one replaces it.
            zedgraph_refresh.Stop();
            zedgraph_refresh = new System.Windows.Forms.Timer();
            zedgraph_refresh.Tick += TimerProcess;
            zedgraph_refresh.Interval = 50;
            zedgraph_refresh.Stop();
            zedgraph_refresh.Start();



            // Cleared before the resume command goes out, so a signal left over from before the
            // pause cannot stop the new timer at once.
            StopEvent.Reset();
            OutTimeEvent.Reset();
            resumecmd();
            //下面是data reading
            if (reading == null || !reading.IsAlive)
            {
                // Only runs when the previous reader has ended; a reader still blocked in
                // ReadFileSync keeps its own list and filter.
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
        /// Both events are cleared before the reader thread exists, so only signals from this run
        /// reach TimerProcess.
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
            //等待秒数，以防电化学没有到正确状态
            Thread.Sleep((int)(Qtime * 1000));
            //需要设置电化学是否stopped状态
            TechniqueData.setStopped(false);
            // The run flag goes up only after the Qtime wait, e.g. Qtime 1.5 blocks the caller for
            // 1500 ms first.
            sf.setRun(true);
            //下面是data reading
            reading = new Thread(new ThreadStart(ReadingProc));
            reading.Start();
        }

        /// <summary>
        /// Loops on blocking 512-byte reads. A failed read stores the decoded records and sets
        /// OutTimeEvent; a frame that decode_SECMA_data rejects ends the loop, stores the records
        /// and sets StopEvent. In both cases the records reach all_data_list before the event is
        /// set.
        /// </summary>
        private void ReadingProc()
        {
            //1.定义数据读取数组
            List<SECMA_data_struct> data_out = new List<SECMA_data_struct>();
            //2.定义过滤对象
            secma_filter_data filter_out = new secma_filter_data();
            while (true)
            {
                //=====================从Socket接收数据开始
                byte[] buf = new byte[512];
                // Non-zero means the read failed and the thread ends through the timeout path.
                int ret = ConfigData.ic.ReadFileSync(ref buf);
                if (ret != 0)
                {
                    all_data_list.AddRange(data_out);
                    OutTimeEvent.Set();
                    return;
                }
                //=====================从Socket接收数据结束
                SECMA_data_stream receive_data = new SECMA_data_stream();
                receive_data.size = 512;
                receive_data.buffer = buf;
                Protocol_Analysis_up pa = new Protocol_Analysis_up();
                // A false return is handled as the last packet: the loop ends and StopEvent leads
                // TimerProcess to the last_packet state.
                if (!pa.decode_SECMA_data(ref data_out, receive_data))
                {
                    break;
                }

                //=====================实验过滤过程开始
                filter_out.set_secma_data(data_out,sf);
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
            // Sends the parameters the same way as the first setup; the returned Err_Code is not
            // used here.
            this.send_parameter();
        }

        protected override void set_sensitivity()
        {
            //发送参数指示2
            if (GlobalParameter.irdata != null)
            {
                GlobalParameter.irdata.setSensitivity(TechniqueData.getSECMAParameter().Sensitivity);
            }
            else
            {
                // Creates the shared IRData on first use, so the sensitivity is never set on null.
                GlobalParameter.irdata = new IRData();
                GlobalParameter.irdata.setSensitivity(TechniqueData.getSECMAParameter().Sensitivity);
            }
        }

        /// <summary>
        /// Encodes the global SECMA parameters from TechniqueData, not the secma field.
        /// </summary>
        private void parameter_to_protocol(ref Data_stream secma_stream)
        {
            SECMA_struct aSEMA = new SECMA_struct(TechniqueData.getSECMAParameter());
            Protocol_Analysis_up pa = new Protocol_Analysis_up();
            pa.encode_SECMA_struct(aSEMA, ref secma_stream);
        }

        private void send_protocol(Data_stream secma_stream)
        {
            ConfigData.ic.WriteFile(secma_stream);
        }

        /// <summary>
        /// Blocks on ReadFile for the device's reply. A failed read returns the disconnected code;
        /// otherwise the decoded reply is kept in parameter_struct and its result is returned as an
        /// int.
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
            SECMA_parameter_struct secma_parameter_struct = new SECMA_parameter_struct();
            Protocol_Analysis_up pa = new Protocol_Analysis_up();
            pa.decode_SECMA_paramter_struct(ref secma_parameter_struct, temp);
            //其他信息读取
            this.parameter_struct = secma_parameter_struct;

            return (int)secma_parameter_struct.result;
        }

        /// <summary>
        /// Steps run in order: sensitivity, open, encode, write, then wait for the reply. If
        /// OpenFile fails, nothing is sent and no reply is awaited; otherwise the reply's result
        /// becomes the returned Err_Code.
        /// </summary>
        public Err_Code send_parameter()
        {
            //发送参数指示2
            set_sensitivity();
            if (ConfigData.ic.OpenFile() != 0)
            {
                return Err_Code.create_code_disconnectted();
            }
            //结构体至字符流
            Data_stream mycomd = new Data_stream();
            parameter_to_protocol(ref mycomd);
            //字符流发送给下位机
            send_protocol(mycomd);
            return new Err_Code(read_for_protocol());
        }

        /// <summary>
        /// The cast throws unless asf is a SecmForm. get_fc runs before CreateGraph because the
        /// graph is built from fc.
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

            // The labels come from secma as get_fc has just reloaded it.
            secma_right_view rv = new secma_right_view(secma);
            show_right_viewer(rv.get_right_view_list());
        }

        /// <summary>
        /// 通过protocl_analysis类内的消息提取出fc变量内的全部数据
        /// </summary>
        private void get_fc()
        {
            // Both values are read from the globals on every call, so secma follows whatever Load
            // or OnOverlay published.
            current_tech = TechSetting.getTechData();
            secma = TechniqueData.getSECMAParameter();
            fc.setTitle(current_tech.GetTech());
            fc.setXAxis(current_tech.GetXAxis());
            fc.setYAxis(current_tech.GetYAxis());
            fc.setIsX2(false);
            fc.setYresult(current_tech.GetResult1());
            fc.setY2result(current_tech.GetResult2());
            // Only Off hides Y2. A mode not listed keeps the previous setting.
            switch (secma.WE2Mode)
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
            // Adds one label per line as "name = value", using the English caption when the
            // language is EN and the Chinese caption otherwise.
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
