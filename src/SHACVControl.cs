/*
 * Runs a stepped-potential impedance measurement and then shows, saves, reloads and overlays its
 * results. PaintProc starts a 100 ms UI timer and a background thread running ReadingProc. For
 * each potential step, IMP sends a command through SendSen, collects current/potential sample
 * pairs with read_for_IMP, reduces them to amplitude and real part, appends a point to
 * all_data_list and redraws through filter. The thread talks to the UI timer only through
 * StopEvent and OutTimeEvent, and the timer then updates the experiment state. SetForm must run
 * before PaintProc, because both the timer and the thread use sf.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
//for spawning a new thread
using System.Threading;
using ZedGraph;
using JALVAREX;

namespace SECMGUI
{
    class SHACVControl:ExpControl
    {
        FormConfig fc = new FormConfig();
        /// <summary>
        /// Overwritten from TechniqueData by get_fc and from file data by Load and OnOverlay;
        /// ReadingProc and SendSen use whatever it holds when they run.
        /// </summary>
        SHACVParameter shacv = new SHACVParameter();//SHACV 参数
        private SECMMainForm mainForm;
        private SecmForm sf;//ZED窗口
        /// <summary>
        /// Set by the reading thread whenever its step loop ends, whether finished, stopped or
        /// failed. TimerProcess consumes it.
        /// </summary>
        private AutoResetEvent StopEvent = new AutoResetEvent(false);
        /// <summary>
        /// Set only by read_for_IMP when the device read returns a non-zero code.
        /// </summary>
        private AutoResetEvent OutTimeEvent = new AutoResetEvent(false);
        private TechData current_tech;
        /// <summary>
        /// Gets one entry per completed potential step, added from the reading thread; Save, Load
        /// and the filter all work on this list.
        /// </summary>
        List<SHACV_data_struct> all_data_list = new List<SHACV_data_struct>();
        shacv_filter_data filter = new shacv_filter_data();
        PeakDefault peak_data = new PeakDefault();       //##进行峰检测时的记录数据##
        private SHACVFileControl shacv_file = new SHACVFileControl();//用于文件保存的对象
        /// <summary>
        /// Each PointPairList is one overlaid file's amplitude-versus-potential curve.
        /// </summary>
        private List<PointPairList> draw_list_1 = new List<PointPairList>();
        private List<PointPairList> draw_list = new List<PointPairList>();
        public override void SetForm(SECMMainForm amain, IForm asf)
        {
            sf = (SecmForm)asf;
            mainForm = amain;
            SecmForm.is_enable_close e_close = GlobalParameter.experiment_state.is_enable_closed;//设置enable
            // get_fc has to run before CreateGraph, because it fills fc with the titles, axes and
            // Y2 setting the graph is built from.
            get_fc();
            sf.setControl(this);
            sf.CreateGraph(fc);
            sf.setTech();
            sf.setLable(" ");
            shacv_right_view srv = new shacv_right_view(shacv);
            show_right_viewer(srv.get_right_view_list());
        }
        private void get_fc()
        {
            current_tech = TechSetting.getTechData();
            shacv = TechniqueData.getSHACVParameter();
            fc.setTitle(current_tech.GetTech());
            fc.setXAxis(current_tech.GetXAxis());
            fc.setYAxis(current_tech.GetYAxis());

            fc.setIsX2(false);
            fc.setYresult(current_tech.GetResult1());
            fc.setY2result(current_tech.GetResult2());
            // The second Y axis appears for every listed WE2 mode except off; an unlisted value
            // leaves the previous IsY2 setting in fc unchanged.
            switch (shacv.WE2Mode)
            {
                case (int)ALLConfig.WE2_mode.constant_potential:
                    fc.setIsY2(true);
                    break;
                case (int)ALLConfig.WE2_mode.different_scan:
                    fc.setIsY2(true);
                    break;
                case (int)ALLConfig.WE2_mode.scan:
                    fc.setIsY2(true);
                    break;
                case (int)ALLConfig.WE2_mode.open_circuit_potential:
                    fc.setIsY2(true);
                    break;
                case (int)ALLConfig.WE2_mode.off:
                    fc.setIsY2(false);
                    break;
            }
        }
        private void show_right_viewer(List<one_line_in_right_view> rv)
        {
            // Adds one label line per parameter row, using the English caption when the UI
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
        /// 定时刷新界面过程
        private void TimerProcess(Object myObject, EventArgs myEventArgs)
        {
            // Runs on the UI thread and blocks it for up to 10 ms on each wait. AutoResetEvent
            // clears itself on a successful wait, so each signal is handled once. After a read
            // failure both events end up set, since ReadingProc still sets StopEvent when it
            // breaks out, so a tick may migrate with last_packet and then with stop.
            if (StopEvent.WaitOne(10, true))
            {
                GlobalParameter.experiment_state.state_migrate(ExperimentState.msg.last_packet);
                sf.setRun(false);//修改界面控制按钮的可用性
                zedgraph_refresh.Stop();
            }
            if (OutTimeEvent.WaitOne(10, true))
            {
                GlobalParameter.experiment_state.state_migrate(ExperimentState.msg.stop);
                sf.setRun(false);//修改界面控制按钮的可用性
                zedgraph_refresh.Stop();
            }
            // Redraws on every tick, including the one that stops the timer, so the last points
            // appended are shown.
            sf.refresh_zedgraph();
        }
        ///尝试停止
        public override void Stop()
        {
            // Only raises the flag. ReadingProc checks it before each step, so the step in
            // progress, including its read loop, finishes first.
            Stopped = true;
        }
        ///尝试暂停
        public override void Pause()
        {

        }
        /// 尝试恢复
        public override void Resume()
        {

        }
        ///重新开始
        private void resumecmd()
        {

        }
        private void start()
        {

        }


        /// 控制界面循环刷新，启动接收数据并且显示的线程
        System.Windows.Forms.Timer zedgraph_refresh;
        bool Stopped;
        /// <summary>
        /// Set by read_for_IMP on a device read error; IMP and ReadingProc check it to abandon the
        /// step and the whole sweep.
        /// </summary>
        bool ReadFailed;
        Thread reading;
        public override void PaintProc()
        {
            zedgraph_refresh = new System.Windows.Forms.Timer();
            zedgraph_refresh.Tick += new System.EventHandler(TimerProcess); //对时间控件添加响应函数
            zedgraph_refresh.Interval = 100;//定时刷新图像部分的值
            // Stopping before starting resets the timer's countdown.
            zedgraph_refresh.Stop();
            zedgraph_refresh.Start();//开启定时器

            // Clears any signal left over from an earlier run, which would otherwise end this run
            // on the first tick.
            StopEvent.Reset();//为了重新使用事件
            OutTimeEvent.Reset();
            reading = new Thread(new ThreadStart(ReadingProc));
            reading.Start();
        }
        /// <summary>
        /// Measures one potential step. It sends the potential and sensitivity, reads sample pairs
        /// until the device ends the block, computes magnitude, real part and phase at
        /// shacv.Frequency, and appends a point to all_data_list. The 100 ms sleep runs before each
        /// command is sent. On a read error no point is added.
        /// </summary>
        private void IMP(float apotential, float sensitivity)
        {
            System.Threading.Thread.Sleep(100);
            List<double> current = new List<double>();
            List<double> potential = new List<double>();
            SendSen(apotential, sensitivity);
            read_for_IMP(out current, out potential);
            // OutTimeEvent is already set at this point, so the timer will stop the run; the
            // partial samples are discarded.
            if (ReadFailed)
            {
                return;
            }
            Console.WriteLine(current.Count + "," + potential.Count);
            shacv_Complex_impedance complex_impedance = new shacv_Complex_impedance();
            double mag = 0, realz = 0, imgz = 0, phi = 0;
            float Freq = shacv.Frequency;

            // The sample count passed is current.Count; read_for_IMP adds to both lists together,
            // so the potential list has the same length.
            complex_impedance.complex_impedance(current, current.Count, potential, Freq,
                ref mag, ref realz, ref imgz, ref phi);
            SHACV_data_struct temp_struct = new SHACV_data_struct();
            // Only potential, magnitude and real part are stored; imgz is not kept and phi is only
            // written to the console.
            temp_struct.potential = apotential;
            temp_struct.amplitude = (float)mag;
            temp_struct.real_part = (float)realz;
            all_data_list.Add(temp_struct);
            //在界面上绘图相关
            filter.set_shacv_data(all_data_list,sf);
            filter.filter_y1_data();
            filter.filter_y2_data();
            Console.WriteLine("freq + amplitude + phase:" + Freq + " " + mag + " " + phi);
        }
        private void ReadingProc()
        {
            // The step count is truncated. For example, Init -0.5, Final 0.5 and Incr 0.25 give 4,
            // and the loop runs i = 0..4 for five steps at -0.5, -0.25, 0, 0.25 and 0.5. Init 0,
            // Final 1 and Incr 0.3 give 3.33, truncated to 3, for steps 0, 0.3, 0.6 and 0.9.
            int num = (int)((shacv.FinalProtential - shacv.InitProtential) / shacv.IncrProtential);
            for (int i = 0; i <= num; i++)
            {
                // Checked before each step, so a stop or a failure skips all remaining potentials.
                if(Stopped == true || ReadFailed)
                {
                    break;
                }
                IMP(shacv.InitProtential + shacv.IncrProtential * i, shacv.Sensitivity);
            }
            // Signals the UI timer that the sweep is over, however it ended.
            StopEvent.Set();
        }

        protected override void refresh_ir_dr_from_gui()
        {

        }
        protected override void set_sensitivity()
        {
            // Creates the shared IRData on first use, then sets it to the SHACV sensitivity read
            // fresh from TechniqueData, not from the shacv field.
            if (GlobalParameter.irdata != null)
            {
                GlobalParameter.irdata.setSensitivity(TechniqueData.getSHACVParameter().Sensitivity);
            }
            else
            {
                GlobalParameter.irdata = new IRData();
                GlobalParameter.irdata.setSensitivity(TechniqueData.getSHACVParameter().Sensitivity);
            }
        }
        private void parameter_to_protocol(ref Data_stream acv_stream)
        {

        }
        private void send_protocol(Data_stream acv_stream)
        {
            ConfigData.ic.WriteFile(acv_stream);
        }
        private void SendSen(float potential,float sensitivity)
        {
            Data_stream sen_stream = new Data_stream();
            // Copies the current parameters and overrides only sensitivity and potential for this
            // step before encoding the device packet.
            SHACV_struct shacv_s = new SHACV_struct(this.shacv);
            shacv_s.set_sensitivity_potential(sensitivity, potential);
            Protocol_Analysis_up protocol = new Protocol_Analysis_up();
            protocol.encode_SHACV_struct(shacv_s, ref sen_stream);
            send_protocol(sen_stream);
        }
        private void read_for_IMP(out List<double> current, out List<double> potential)
        {
            int rc = 0;
            byte[] readbuf = new byte[512];
            current = new List<double>();
            potential = new List<double>();
            while (true)
            {
                // Blocks until the device returns a packet into the 512-byte buffer; any non-zero
                // result aborts the whole sweep.
                rc = ConfigData.ic.ReadFileSync(ref readbuf);
                if (rc != 0)
                {
                    ReadFailed = true;
                    OutTimeEvent.Set();
                    return;
                }

                // The float at byte offset 4 is the number of data floats in the packet. A value
                // of zero marks the end of this step's block.
                float packet_size = BitConverter.ToSingle(readbuf, 4);
                if (packet_size == 0)
                {
                    return;
                }
                // Pairs start at byte 8, as current then potential, 8 bytes per pair. For
                // packet_size 4 the limit is 20, so i = 8 and 16 read two pairs from bytes 8–23.
                for (int i = 8; i < (int)packet_size * 4 + 4; i += 8)
                {
                    float cur = BitConverter.ToSingle(readbuf, i);
                    float pot = BitConverter.ToSingle(readbuf, i + 4);
                    current.Add(cur);
                    potential.Add(pot);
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
        //保存以及导出************************************************
        public override void Save(string path)
        {
            // save_export_init must come first, so that shacv_file holds the current data,
            // parameters and peaks before the binary lists are built.
            shacv_file.save_export_init(all_data_list, this.shacv,this.peak_data);
            List<List<float>> bin_data_list = new List<List<float>>();
            List<float> cellparameter_list = new List<float>();
            shacv_file.experiment_data_to_save_bin(ref bin_data_list,ref cellparameter_list);
            FileSaveLoad FSave = new FileSaveLoad();
            FSave.savedata(bin_data_list, cellparameter_list, current_tech, path);

        }
        public override void Export(string path)
        {
            // This local list is the export table and hides the field of the same name. Export
            // does not call save_export_init, so it uses whatever shacv_file was last given.
            List<List<float>> all_data_list = new List<List<float>>();
            List<one_line_in_export> cellparameter_list = new List<one_line_in_export>();
            shacv_file.experiment_data_to_export_data(ref all_data_list,ref cellparameter_list);
            FileSaveLoad FSave = new FileSaveLoad();
            FSave.exportdata(all_data_list, cellparameter_list, current_tech, path);

        }
        public override void Load(List<float> data, SECMMainForm secm_main, IForm m_sf)
        {
            // Replaces the current data with the file's, and fills shacv and peak_data from it as
            // well.
            all_data_list = new List<SHACV_data_struct>();
            shacv_file.load_bin(data, ref this.shacv, ref this.all_data_list,ref this.peak_data);
            // Publishing the loaded parameters first matters because SetForm calls get_fc, which
            // rereads TechniqueData. This makes the graph layout and labels match the file.
            TechniqueData.setSHACVParameter(this.shacv);
            SetForm(secm_main, m_sf);
            shacv_filter_data filter = new shacv_filter_data();
            filter.set_shacv_data(all_data_list, sf);
            filter.filter_y1_data_load();
            // WE2 data is drawn only when the loaded WE2 mode turned on the second Y axis.
            if (fc.getIsY2())
            {
                filter.filter_y2_data_load();
            }
            this.sf.refresh_zedgraph();
            this.sf.set_peak(peak_data);                        //##峰检测##
            this.sf.peak();
        }
        public override void OnOverlay(List<List<float>> all_data, SECMMainForm secm_main, OverlayForm of)
        {
            // The first file sets the parameters, graph configuration and labels for the overlay
            // form. Each later file only adds a curve.
            of.setTech(TechSetting.getTechData().GetTechName());
            List<SHACV_data_struct> t_all_data_list = new List<SHACV_data_struct>();
            shacv_file.load_bin(all_data[0], ref this.shacv, ref t_all_data_list,ref this.peak_data);
            shacv_struct_to_draw_list(shacv, t_all_data_list);
            TechniqueData.setSHACVParameter(this.shacv);
            get_fc();
            of.set_fc(fc);
            shacv_right_view srv = new shacv_right_view(shacv);
            List<one_line_in_right_view> lorv = srv.get_right_view_list();
            for (int i = 0; i < lorv.Count; i++)
            {
                if (ALLConfig.current_language == ALLConfig.language_mode.EN)
                {
                    of.setLable(lorv[i].get_caption_name_en() + " = " + lorv[i].get_value());
                }
                else
                {
                    of.setLable(lorv[i].get_caption_name_ch() + " = " + lorv[i].get_value());
                }
            }
            // Later files are loaded into their own parameter objects, so the shacv set from the
            // first file stays in place; peak_data is still overwritten by each load.
            for (int i = 1; i < all_data.Count; i++)
            {
                SHACVParameter tt_shacv = new SHACVParameter();
                t_all_data_list = new List<SHACV_data_struct>();
                shacv_file.load_bin(all_data[i], ref tt_shacv, ref t_all_data_list, ref this.peak_data);
                shacv_struct_to_draw_list(tt_shacv, t_all_data_list);
            }
            of.add_curve(draw_list);
            of.add_curve_we2(draw_list_1);
            of.overlay();

        }
        private void shacv_struct_to_draw_list(SHACVParameter shacv, List<SHACV_data_struct> in_data)
        {
            // Builds one curve of amplitude against potential, in list order.
            PointPairList p_list = new PointPairList();
            for (int j = 0; j < in_data.Count; j++)
            {
                p_list.Add((double)in_data[j].potential, (double)in_data[j].amplitude);
            }
            draw_list.Add(p_list);
        }
        public override void AddOverlay(List<List<float>> all_data, SECMMainForm secm_main, OverlayForm of)
        {
            List<SHACV_data_struct> t_all_data_list = new List<SHACV_data_struct>();
            // Unlike OnOverlay, every file here, including the first, only adds a curve; the
            // form's configuration and labels are not changed.
            for (int i = 0; i < all_data.Count; i++)
            {
                SHACVParameter tt_shacv = new SHACVParameter();
                t_all_data_list = new List<SHACV_data_struct>();
                shacv_file.load_bin(all_data[i], ref tt_shacv, ref t_all_data_list,ref peak_data);
                shacv_struct_to_draw_list(tt_shacv, t_all_data_list);
            }
            of.add_curve(draw_list);
            of.add_curve_we2(draw_list_1);
            of.overlay();
        }
    }
}
