/*
 * Runs an ACV experiment and shows its results: it sets up the graph and the parameter labels,
 * steps the potential on a worker thread, and loads, saves, exports and overlays stored runs.
 * PaintProc starts a 100 ms UI timer and the reading thread. For each potential step, the thread
 * sends one encoded command and reads sample packets until a packet reports zero values. It then
 * turns the samples into an amplitude and a phase, adds the point to all_data_list and hands the
 * list to the filter for plotting. The thread reports back only through StopEvent and
 * OutTimeEvent, which the timer polls to change the experiment state and stop redrawing. The
 * Stopped flag is the only way in the other direction.
 */
#region 引用
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
#endregion

namespace SECMGUI
{
    /// <summary>
    /// Holds everything about one experiment window: the ACV parameters in use, the graph config,
    /// the points gathered during a run or read from a file, the peak data, and the overlay curves,
    /// which build up across overlay calls because nothing here clears them.
    /// </summary>
    class ACVControl : ExpControl
    {
        #region 变量定义
        /// <summary>
        /// formconfig
        /// </summary>
        FormConfig fc = new FormConfig();

        /// <summary>
        /// 主窗口
        /// </summary>
        SECMMainForm mainForm;

        /// <summary>
        /// 实验窗口
        /// </summary>
        SecmForm sf;

        /// <summary>
        /// 当前实验的技术相关的参数
        /// </summary>
        TechData current_tech;

        /// <summary>
        /// ACV实验参数
        /// </summary>
        ACVParameter acv = new ACVParameter();

        /// <summary>
        /// acv文件控制，用于之前的保存、读取与输出
        /// </summary>
        ACVFileControl acv_file = new ACVFileControl();

        /// <summary>
        /// zedgraph重绘定时器
        /// </summary>
        System.Windows.Forms.Timer zedgraph_refresh;

        /// <summary>
        /// 线程执行
        /// </summary>
        Thread reading;

        /// <summary>
        /// 中止试验
        /// </summary>
        bool Stopped;

        /// <summary>
        /// 本步读取失败
        /// </summary>
        bool ReadFailed;

        /// <summary>
        /// draw_list_1
        /// </summary>
        List<ZedGraph.PointPairList> draw_list_1 = new List<ZedGraph.PointPairList>();

        /// <summary>
        /// draw_list
        /// </summary>
        List<ZedGraph.PointPairList> draw_list = new List<ZedGraph.PointPairList>();

        /// <summary>
        /// StopEvent
        /// </summary>
        AutoResetEvent StopEvent = new AutoResetEvent(false);

        /// <summary>
        /// 超时异常
        /// </summary>
        AutoResetEvent OutTimeEvent = new AutoResetEvent(false);

        /// <summary>
        /// 用于临时过程中保存Down的数据，后续存在acv_file里
        /// </summary>
        List<ACV_data_struct> all_data_list = new List<ACV_data_struct>();

        /// <summary>
        /// 滤波类
        /// </summary>
        acv_filter_data filter = new acv_filter_data();

        /// <summary>
        /// 存储峰数据
        /// </summary>
        PeakDefault peak_data = new PeakDefault();


        #endregion
        /// <summary>
        /// 建立图
        /// </summary>
        /// <param name="amain"></param>
        /// <param name="asf"></param>
        public override void SetForm(SECMMainForm amain, IForm asf)
        {
            // asf must really be a SecmForm; any other IForm makes this cast throw.
            sf = (SecmForm)asf;
            mainForm = amain;
            SecmForm.is_enable_close iec = new SecmForm.is_enable_close(GlobalParameter.experiment_state.is_enable_closed);
            // Must come before CreateGraph: it fills fc and reloads acv from TechniqueData, and
            // the label list built below reads that acv.
            get_fc();
            sf.setControl(this);
            sf.CreateGraph(fc);
            sf.setTech();
            sf.setLable(" ");//空一行
            // The labels show the acv that get_fc just fetched, so after Load they describe the
            // parameters read from the file.
            acv_right_view rv = new acv_right_view(acv);
            show_right_viewer(rv.get_right_view_list());
        }
        /// <summary>
        /// 获取formconfig(弄成这种格式，zedgraph很容易共用)
        /// </summary>
        private void get_fc()
        {
            //格式是对的，有点不想进一步优化
            current_tech = TechSetting.getTechData();
            // Replaces the field with the globally stored parameters, so callers that want other
            // parameters shown must store them with setACVParameter first, as Load and OnOverlay
            // do.
            acv = TechniqueData.getACVParameter();
            fc.setTitle(current_tech.GetTech());
            fc.setXAxis(current_tech.GetXAxis());
            fc.setYAxis(current_tech.GetYAxis());
            fc.setIsX2(false);
            fc.setYresult(current_tech.GetResult1());
            fc.setY2result(current_tech.GetResult2());
            // The second Y axis is on for every listed WE2 mode except off; a value matching no
            // case leaves fc's previous setting.
            switch (acv.WE2Mode)
            {
                case (float)ALLConfig.WE2_mode.constant_potential:
                    {
                        fc.setIsY2(true);
                        break;
                    }  
                case (float)ALLConfig.WE2_mode.different_scan:
                    {
                        fc.setIsY2(true);
                        break;
                    }
                case (float)ALLConfig.WE2_mode.off:
                    {
                        fc.setIsY2(false);
                        break;
                    }
                case (float)ALLConfig.WE2_mode.open_circuit_potential:
                    {
                        fc.setIsY2(true);
                        break;
                    }
                case (float)ALLConfig.WE2_mode.scan:
                    fc.setIsY2(true);
                    break;
            }
        }

        /// <summary>
        /// 右侧electrode显示参数
        /// </summary>
        /// <param name="rv"></param>
        private void show_right_viewer(List<one_line_in_right_view> rv)
        {
            for (int i = 0; i < rv.Count; i++)
            {
                // The language is checked for each line, and only the caption changes; the value
                // text is the same in both languages.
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
        /// 保存ACV
        /// </summary>
        /// <param name="path"></param>
        public override void Save(string path)
        {
            //由于初始化后来我们没有进行保存，所以数据只存储在all_data_list里，所以这里进行ACV_save_export的数据导入
            acv_file.save_export_init(all_data_list, acv, peak_data);
            // acv_file turns the points, parameters and peaks into float rows and a header, which
            // are written together with the current technique data.
            List<List<float>> out_data = new List<List<float>>();
            List<float> out_head = new List<float>();
            acv_file.experiment_data_to_save_bin(ref out_data, ref out_head);
            new FileSaveLoad().savedata(out_data, out_head, current_tech, path);
        }
        /// <summary>
        /// 输出
        /// </summary>
        /// <param name="path"></param>
        public override void Export(string path)
        {
            List<List<float>> out_data = new List<List<float>>();
            List<one_line_in_export> out_head = new List<one_line_in_export>();
            // Uses whatever acv_file holds at that moment; in this class it is filled by Save
            // through save_export_init or by load_bin when a file is read.
            acv_file.experiment_data_to_export_data(ref out_data, ref out_head);
            new FileSaveLoad().exportdata(out_data, out_head, current_tech, path);
        }
        /// <summary>
        /// 读取
        /// </summary>
        /// <param name="data"></param>
        /// <param name="secm_main"></param>
        /// <param name="m_sf"></param>
        public override void Load(List<float> data, SECMMainForm secm_main, IForm m_sf)
        {
            // A new list, so points from an earlier run or load do not mix with the file's data.
            all_data_list = new List<ACV_data_struct>();
            acv_file.load_bin(data, ref acv, ref all_data_list, ref peak_data);
            TechniqueData.setACVParameter(acv);
            // Runs after setACVParameter, so get_fc inside SetForm picks up the loaded parameters
            // for the axes and labels.
            SetForm(secm_main, m_sf);//导入，Form窗口同EIS一样比较统一了，所给的所有控制都可以访问右侧窗口的label属性
            acv_filter_data filter = new acv_filter_data();
            filter.set_acv_data(all_data_list, sf);
            filter.filter_y1_data_load();
            // Second-axis data is drawn only when get_fc turned the second Y axis on for the
            // loaded WE2 mode.
            if (fc.getIsY2())
            {
                filter.filter_y2_data_load();
            }
            sf.refresh_zedgraph();
            // Restores the peaks stored in the file and redraws them.
            sf.set_peak(peak_data);
            sf.peak();
        }
        /// <summary>
        /// 叠加绘图
        /// </summary>
        /// <param name="all_data"></param>
        /// <param name="secm_main"></param>
        /// <param name="of"></param>
        public override void OnOverlay(List<List<float>> all_data, SECMMainForm secm_main, OverlayForm of)
        {
            of.setTech(TechSetting.getTechData().GetTechName());
            List<ACV_data_struct> all_data_list_over = new List<ACV_data_struct>();
            // Only the first dataset sets acv, the form config and the labels; datasets from index
            // 1 on are parsed into their own acv1 and only add curves.
            acv_file.load_bin(all_data[0], ref acv, ref all_data_list_over, ref peak_data);
            acv_struct_to_draw_list(acv, all_data_list_over);
            TechniqueData.setACVParameter(acv);
            get_fc();//这里面默认包含了acv的信息，注意这里面的acv数据来自于加载的0
            of.set_fc(fc);
            //输出右侧窗口的信息
            acv_right_view rv = new acv_right_view(acv);
            List<one_line_in_right_view> right_view_list = rv.get_right_view_list();
            for (int j = 0; j < right_view_list.Count; j++)
            {
                if (ALLConfig.current_language == ALLConfig.language_mode.EN)
                {
                    of.setLable(right_view_list[j].get_caption_name_en() + " = " + right_view_list[j].get_value());
                }
                else
                {
                    of.setLable(right_view_list[j].get_caption_name_ch() + " = " + right_view_list[j].get_value());
                }
            }
            // Starts at 1 because dataset 0 was handled above.
            for (int i = 1; i < all_data.Count; i++)
            {
                ACVParameter acv1 = new ACVParameter();
                all_data_list_over = new List<ACV_data_struct>();
                acv_file.load_bin(all_data[i], ref acv1, ref all_data_list_over, ref peak_data);
                acv_struct_to_draw_list(acv1, all_data_list_over);
            }
            of.add_curve(draw_list);
            of.add_curve_we2(draw_list_1);
            of.overlay();
        }
        /// <summary>
        /// 根据ACV参数判断是给draw_list_1还是给ACV
        /// </summary>
        /// <param name="acv"></param>
        /// <param name="in_data"></param>
        private void acv_struct_to_draw_list(ACVParameter acv, List<ACV_data_struct> in_data)
        {
            ZedGraph.PointPairList pplist = new ZedGraph.PointPairList();
            ZedGraph.PointPairList pplist_1 = new ZedGraph.PointPairList();
            // Each call adds one main curve (potential against amplitude) and, unless WE2 is off,
            // one WE2 curve (potential against imaginary_part). So with WE2 off, draw_list_1 gets
            // fewer curves than draw_list.
            for (int i = 0; i < in_data.Count; i++)
            {
                if (acv.WE2Mode != (float)ALLConfig.WE2_mode.off)
                {
                    pplist_1.Add(in_data[i].potential, in_data[i].imaginary_part);
                }
                pplist.Add(in_data[i].potential, in_data[i].amplitude);
            }
            if (acv.WE2Mode != (float)ALLConfig.WE2_mode.off)//Nyquist curve
            {
                draw_list_1.Add(pplist_1);
            }
            //装入y1图
            draw_list.Add(pplist);
        }
        /// <summary>
        /// 叠加绘图
        /// </summary>
        /// <param name="all_data"></param>
        /// <param name="secm_main"></param>
        /// <param name="of"></param>
        public override void AddOverlay(List<List<float>> all_data, SECMMainForm secm_main, OverlayForm of)
        {
            // Unlike OnOverlay, this treats every dataset as an extra curve, index 0 included, and
            // leaves fc, acv and the labels as they are.
            List<ACV_data_struct> all_data_list_over;
            for (int i = 0; i < all_data.Count; i++)
            {
                ACVParameter acv1 = new ACVParameter();
                all_data_list_over = new List<ACV_data_struct>();
                acv_file.load_bin(all_data[i], ref acv1, ref all_data_list_over, ref peak_data);
                acv_struct_to_draw_list(acv1, all_data_list_over);
            }
            //叠加绘图
            of.add_curve(draw_list);
            of.add_curve_we2(draw_list_1);
            of.overlay();
        }
        /// <summary>
        /// 定时器事件
        /// </summary>
        /// <param name="myObject"></param>
        /// <param name="myEventArgs"></param>
        void TimerProcess(Object myObject, EventArgs myEventArgs)
        {
            // Runs on the UI thread every 100 ms and waits at most 10 ms on each event. StopEvent
            // comes from ReadingProc when the loop ends, whether it finished or was stopped. Being
            // an AutoResetEvent, each signal is handled once.
            if (StopEvent.WaitOne(10, true))//收到停止信号，1，中止了;2，做完了
            {
                GlobalParameter.experiment_state.state_migrate(ExperimentState.msg.last_packet);//转移状态
                sf.setRun(false);//重绘button名字
                zedgraph_refresh.Stop();//停止绘图
            }
            // Set by read_for_IMP when a read fails. That failure also sets Stopped, so
            // ReadingProc then leaves its loop and sets StopEvent, and both branches run within
            // the next ticks.
            if (OutTimeEvent.WaitOne(10, true))//超时异常,停止绘图
            {
                GlobalParameter.experiment_state.state_migrate(ExperimentState.msg.stop);
                sf.setRun(false);//重绘button名字
                zedgraph_refresh.Stop();//停止绘图
            }
            // Redraws on every tick, including the tick that stops the timer, so the last points
            // appear.
            sf.refresh_zedgraph();
        }
        /// <summary>
        /// 中止
        /// </summary>
        public override void Stop()
        {
            // Only raises the flag; ReadingProc checks it before each potential step, so the send
            // and read in progress finish first.
            Stopped = true;
        }
        /// <summary>
        /// 暂停
        /// </summary>
        public override void Pause()
        {
        }
        /// <summary>
        /// 重新开始
        /// </summary>
        public override void Resume()
        {
        }
        /// <summary>
        /// 重新开始下位机发送
        /// </summary>
        private void resumecmd()
        {
        }
        /// <summary>
        /// 开始（暂不用，画图都在paintproc中）
        /// </summary>
        private void start()
        {
        }
        /// <summary>
        /// 画图
        /// </summary>
        public override void PaintProc()
        {
            //绘图
            zedgraph_refresh = new System.Windows.Forms.Timer();
            zedgraph_refresh.Tick += new EventHandler(TimerProcess);
            zedgraph_refresh.Interval = 100;
            // Stop then Start makes the new timer start counting 100 ms intervals from now.
            zedgraph_refresh.Stop();
            zedgraph_refresh.Start();

            //ACV,固件版本向量
            StopEvent.Reset();
            // Both events are reset so a signal left over from an earlier run cannot end this run
            // on the first tick.
            OutTimeEvent.Reset();
            // Runs the whole potential sweep off the UI thread; plotting from it goes through the
            // filter.
            reading = new Thread(new ThreadStart(ReadingProc));
            reading.Start();
        }
        /// <summary>
        /// 下位机发送函数
        /// </summary>
        /// <param name="apotential"></param>
        /// <param name="sensitivity"></param>
        private void IMP(float apotential, float sensitivity)
        {
            // Waits 100 ms before every step, so a sweep of N points takes at least N tenths of a
            // second.
            System.Threading.Thread.Sleep(100);//延时，为了ic
            List<double> current;
            List<double> potential;
            //点频率循环，发送，
            SendSen(apotential, sensitivity);
            // Fills both lists from packets until a zero count; on a failed read, the step adds no
            // point.
            read_for_IMP(out current, out potential);
            if (ReadFailed)
            {
                return;
            }
            System.Console.WriteLine(current.Count + "," + potential.Count);
            acv_Complex_impedance aci = new acv_Complex_impedance();
            double amplitude = 0;
            double different_phase_angle = 0;
            double max_current = 0;
            double max_potential = 0;
            float fre = acv.Frequency;
            // Amplitude and phase difference are worked out from the current and potential samples
            // at the single frequency acv.Frequency.
            aci.complex_impedance(current, current.Count, potential, fre, ref amplitude, ref different_phase_angle, ref max_current, ref max_potential);
            ACV_data_struct tem_data_struct = new ACV_data_struct();
            tem_data_struct.potential = apotential;
            tem_data_struct.amplitude = (float)amplitude;
            // The phase difference is stored in real_part.
            tem_data_struct.real_part = (float)different_phase_angle;
            all_data_list.Add(tem_data_struct);
            // The filter gets the whole list after every point and redraws from it; this runs on
            // the reading thread.
            filter.set_acv_data(all_data_list, sf);
            filter.filter_y1_data();
            filter.filter_y2_data();
            System.Console.WriteLine("freq + amplitude + phase:" + fre + " " + amplitude + " " + max_potential);
        }
        /// <summary>
        /// 线程执行下位机
        /// </summary>
        private void ReadingProc()
        {
            // The number of steps after the first, cut toward zero. Init 0, Final 0.5, Incr 0.25
            // gives 2, so i runs 0..2 and potentials 0, 0.25 and 0.5 are measured. Final 0.6 also
            // gives 2 (2.4 cut down), so the last point is 0.5. If Final is below Init with a
            // positive increment, index is negative and no step runs.
            int index = (int)((acv.FinalProtential - acv.InitProtential) / acv.IncrProtential);
            for (int i = 0; i <= index; i++)
            {
                if (Stopped)
                {
                    break;
                }
                IMP(acv.InitProtential + acv.IncrProtential * i, acv.Sensitivity);
            }
            //向表格发生终结信号
            StopEvent.Set();
        }
        /// <summary>
        /// 把ir，dr的设定从GUI中拿来
        /// </summary>
        protected override void refresh_ir_dr_from_gui()
        {
        }
        /// <summary>
        /// 根据相关的控件设置Sensitivity
        /// </summary>
        protected override void set_sensitivity()
        {
            // Copies the stored ACV sensitivity into the global IR data, creating that object
            // first if none exists yet.
            if (GlobalParameter.irdata != null)
            {
                GlobalParameter.irdata.setSensitivity(TechniqueData.getACVParameter().Sensitivity);
            }
            else
            {
                GlobalParameter.irdata = new IRData();
                GlobalParameter.irdata.setSensitivity(TechniqueData.getACVParameter().Sensitivity);
            }
        }
        /// <summary>
        /// 指令集生成
        /// </summary>
        private void parameter_to_protocol(ref Data_stream acv_stream)
        {
        }
        /// <summary>
        /// 下位机发送函数
        /// </summary>
        /// <param name="acv_stream"></param>
        private void send_protocol(Data_stream acv_stream)
        {
            // Writes the encoded command to the instrument through the shared ConfigData.ic
            // connection.
            ConfigData.ic.WriteFile(acv_stream);
        }
        /// <summary>
        /// 下位机发送函数
        /// </summary>
        private void SendSen(float potential, float sensitivity)
        {
            Data_stream tem_data_stream = new Data_stream();
            // The local acv hides the field here: the command is built from the field's
            // parameters, with this step's sensitivity and potential set on top.
            ACV_struct acv = new ACV_struct(this.acv);
            acv.set_sensitivity_potential(sensitivity, potential);
            new Protocol_Analysis_up().encode_ACV_struct(acv, ref tem_data_stream);
            send_protocol(tem_data_stream);
        }
        /// <summary>
        /// 下位机读取
        /// </summary>
        /// <param name="current"></param>
        /// <param name="potential"></param>
        private void read_for_IMP(out List<double> current, out List<double> potential)
        {
            // Each packet is read into the same 512-byte buffer. The float at byte 4 is the number
            // of values, and current/potential float pairs start at byte 8. For a count of 6 the
            // bound is 28, so i takes 8, 16 and 24 and three pairs are read.
            int flag = 0;
            byte[] read_data = new byte[512];
            current = new List<double>();
            potential = new List<double>();
            ReadFailed = false;
            while (true)
            {
                flag = ConfigData.ic.ReadFileSync(ref read_data);
                // A nonzero result is treated as failure: the step is marked failed, the sweep is
                // stopped and the timer is told through OutTimeEvent.
                if (flag != 0)//说明发送失败，需要break掉
                {
                    ReadFailed = true;
                    Stopped = true;
                    OutTimeEvent.Set();//写队列
                    return;
                }
                float data_count = System.BitConverter.ToSingle(read_data, 4);
                // A packet with zero values is the normal end of a step; the samples from earlier
                // packets are kept.
                if (data_count == 0)
                {
                    return;
                }
                for (int i = 8; i < (int)data_count * 4 + 4; i += 8)
                {
                    float tem_current = System.BitConverter.ToSingle(read_data, i);
                    float tem_potential = System.BitConverter.ToSingle(read_data, i + 4);
                    current.Add(tem_current);
                    potential.Add(tem_potential);
                }
            }
        }
        /// <summary>
        /// 向实验文件传递peak数据
        /// </summary>
        /// <param name="peak"></param>
        public override void set_peak(PeakDefault peak)
        {
            // Keeps the caller's peak object itself; Save then writes it and Load replaces it with
            // the file's peaks.
            peak_data = peak;
        }
        /// <summary>
        /// 返回保存的peak数据
        /// </summary>
        /// <returns></returns>
        public PeakDefault get_peak_data()
        {
            // Returns the same peak object used for saving, not a copy.
            return peak_data;
        }
    }
}
