/*
 * Runs a CP experiment and plots potential against current. send_parameter sends the CP settings
 * and reads the reply; PaintProc sends the start command and starts a UI timer and a reader
 * thread; Pause, Resume and Stop send command codes. The reader decodes 512-byte packets into CP
 * rows and passes new ones to a cp_filter_data, which plots current_1 and, when the second axis is
 * on, current_2. When the reader ends it appends its rows to all_data_list and signals StopEvent
 * or OutTimeEvent, which TimerProcess turns into a state change. Whether the second axis is shown
 * depends on WE2Mode, which get_fc reads.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Collections.Generic;
using ZedGraph;

namespace SECMGUI
{
	/// <summary>
	/// CP control.
	/// </summary>
	class CPControl : ExpControl
	{
        /// <summary>
        /// File helper for CP rows, settings and peaks; Save fills it through save_export_init, and
        /// Export reads what it already holds.
        /// </summary>
        CPFileControl cp_file = new CPFileControl();
        /// <summary>
        /// Second-electrode curves, added only for datasets whose WE2Mode is not off, so this can
        /// hold fewer curves than draw_list.
        /// </summary>
        List<PointPairList> draw_list_1 = new List<PointPairList>();//for we2 line
        /// <summary>
        /// One potential/current_1 curve per loaded dataset, kept across overlay calls.
        /// </summary>
        List<PointPairList> draw_list = new List<PointPairList>();
        FormConfig fc = new FormConfig();
        /// <summary>
        /// Current CP settings. get_fc replaces them, and Load and OnOverlay overwrite them from
        /// the first dataset.
        /// </summary>
        CPParameter cp = new CPParameter();
        /// <summary>
        /// Overwritten by every load_bin call; Load hands it to the form for the peak display.
        /// </summary>
        private PeakDefault peak_data = new PeakDefault();
        /// <summary>
        /// Last decoded parameter reply; unlike in CC, its Xmax is not copied to GlobalParameter.
        /// </summary>
        CP_parameter_struct parameter_struct;
		/// <summary>
		/// UI-thread timer for redrawing and end polling; recreated by PaintProc and Resume.
		/// </summary>
		private System.Windows.Forms.Timer zedgraph_refresh;
        /// <summary>
        /// Set when the reader's loop ends on a decode failure.
        /// </summary>
        AutoResetEvent StopEvent = new AutoResetEvent( false ); 
        /// <summary>
        /// Set when a read returns nonzero.
        /// </summary>
        AutoResetEvent OutTimeEvent = new AutoResetEvent( false ); 
		Thread reading;
		float Qtime;//读取定时器控件时间刻度
        /// <summary>
        /// Rows from finished reader threads, appended once per reader when it exits.
        /// </summary>
        List<CP_data_struct> all_data_list = new List<CP_data_struct>();//所有数据
        private SECMMainForm mainForm;
        private SecmForm sf; 
        TechData current_tech;//global tech
        public override void Save(string path)
        {
            // The rows, settings and peaks must go into cp_file before the float lists are built
            // from them.
            cp_file.save_export_init(all_data_list, cp, peak_data);
            List<List<float>> data_list = new List<List<float>>();//实验数据
            List<float> cp_list = new List<float>();
            cp_file.experiment_data_to_save_bin(ref data_list, ref cp_list);
            FileSaveLoad fsl = new FileSaveLoad();
            fsl.savedata(data_list, cp_list, current_tech, path);
        }
        public override void Export(string path)
        {
            List<List<float>> data_list = new List<List<float>>();//实验数据
            List<one_line_in_export> export_list = new List<one_line_in_export>();
            // Rows come from cp_file's own state, so an export reflects what was last handed to
            // it.
            cp_file.experiment_data_to_export_data(ref data_list, ref export_list);
            FileSaveLoad fsl = new FileSaveLoad();
            fsl.exportdata(data_list, export_list, current_tech, path);
        }
        public override void Load(List<float> data, SECMMainForm secm_main, IForm m_sf)
        {
            all_data_list = new List<CP_data_struct>();
            // Fills cp, the rows and peak_data from the saved floats.
            cp_file.load_bin(data, ref cp, ref all_data_list,ref peak_data);
            // Must come before SetForm: get_fc reads cp back from TechniqueData, and its WE2Mode
            // decides the second axis that is checked just below.
            TechniqueData.setCPParameter(cp);
            SetForm(secm_main, m_sf);
            cp_filter_data t1 = new cp_filter_data();
            t1.set_cp_data(all_data_list, sf);
            // A fresh filter plots every loaded row; the load variants pass an extra true to
            // addPoint.
            t1.filter_y1_data_load();
            // Second-electrode points are drawn only when get_fc turned the second axis on for
            // this WE2Mode.
            if (fc.getIsY2())
            {
                t1.filter_y2_data_load();
            }
            sf.refresh_zedgraph();
            sf.set_peak(peak_data);//将获得得峰值数据传给cp窗口
            sf.peak();//update peak data
        }
        public override void OnOverlay(List<List<float>> all_data, SECMMainForm secm_main, OverlayForm of)
        {
            of.setTech(TechSetting.getTechData().GetTechName());
            List<CP_data_struct> temp_data_list = new List<CP_data_struct>();
            // Only the first dataset's settings become the current ones and feed the axis config
            // and labels.
            cp_file.load_bin(all_data[0], ref cp, ref temp_data_list, ref peak_data);
            cp_struct_to_draw_list(cp, temp_data_list);
            TechniqueData.setCPParameter(cp);
            get_fc();
            of.set_fc(fc);//set FormConfig
            //获取右侧小框数据并显示在小框中
            cp_right_view cp_rv = new cp_right_view(cp);
            List<one_line_in_right_view> temp1 = cp_rv.get_right_view_list();
            for (int i = 0; i < temp1.Count; i++)
            {
                if (ALLConfig.current_language == ALLConfig.language_mode.EN)
                {
                    of.setLable(temp1[i].get_caption_name_en() + " = " + temp1[i].get_value());
                }
                else
                {
                    of.setLable(temp1[i].get_caption_name_ch() + " = " + temp1[i].get_value());
                }
            }
            // Starts at 1 because the first dataset is already drawn. Each later dataset uses its
            // own CPParameter, so cp keeps the first file's values.
            for (int i = 1; i < all_data.Count; i++)
            {
                CPParameter temp_cp = new CPParameter();
                temp_data_list = new List<CP_data_struct>();
                cp_file.load_bin(all_data[i], ref temp_cp, ref temp_data_list, ref peak_data);
                cp_struct_to_draw_list(temp_cp, temp_data_list);
            }
            of.add_curve(draw_list);
            of.add_curve_we2(draw_list_1);
            of.overlay();
        }
        private void cp_struct_to_draw_list(CPParameter cp, List<CP_data_struct> in_data)
        {
            PointPairList temp = new PointPairList();
            PointPairList temp1 = new PointPairList();
            for (int i = 0; i < in_data.Count; i++)
            {
                // Checked per dataset, so a file recorded with WE2 off adds no curve to
                // draw_list_1, and the two lists no longer line up index by index.
                if (cp.WE2Mode != (int)ALLConfig.WE2_mode.off)
                {
                    temp1.Add(new PointPair(in_data[i].potential, in_data[i].current_2));
                }
                temp.Add(new PointPair(in_data[i].potential, in_data[i].current_1));
            }
            if (cp.WE2Mode != (int)ALLConfig.WE2_mode.off)
            {
                draw_list_1.Add(temp1);
            }
            draw_list.Add(temp);
        }
        public override void AddOverlay(List<List<float>> all_data, SECMMainForm secm_main, OverlayForm of)
        {
            // Adds every dataset as curves on top of those already in the lists, without changing
            // settings, labels or axes.
            List<CP_data_struct> temp_data_list = new List<CP_data_struct>();
            for (int i = 0; i < all_data.Count; i++)
            {
                CPParameter temp_cp = new CPParameter();
                temp_data_list = new List<CP_data_struct>();
                cp_file.load_bin(all_data[i], ref temp_cp, ref temp_data_list, ref peak_data);
                cp_struct_to_draw_list(temp_cp, temp_data_list);
            }
            of.add_curve(draw_list);
            of.add_curve_we2(draw_list_1);
            of.overlay();
        }
        /* 
         * update peak data
         */
        public override void set_peak(PeakDefault peak)
        {
            peak_data = peak;
        }
        public PeakDefault get_peak_data()
        {
            return peak_data;
        }
		/// <summary>
		/// 画曲线代理
		/// </summary>
		private void TimerProcess( Object myObject, EventArgs myEventArgs)
		{ 
			// Each WaitOne waits up to 10 ms on the UI thread; a successful wait clears the
			// auto-reset event, so each end signal is acted on once.
			if ( StopEvent.WaitOne( 10, true))
			{
                GlobalParameter.experiment_state.state_migrate(ExperimentState.msg.last_packet);
				sf.setRun( false );
				zedgraph_refresh.Stop();
			}
			// A timeout maps to msg.stop rather than last_packet.
			if ( OutTimeEvent.WaitOne( 10, true))
			{
                GlobalParameter.experiment_state.state_migrate(ExperimentState.msg.stop);
				sf.setRun( false );
				zedgraph_refresh.Stop();
			}
			// Redrawing after the checks lets the final tick show the reader's last rows.
			sf.refresh_zedgraph();
		}
        /// <summary>
        /// 停止
        /// </summary>
        public override void Stop()
        {
            // Sends code 7001 only; the reader ends by itself when a read returns nonzero or
            // decoding fails.
            ConfigData.ic.OpenFile();
            Data_stream ds = new Data_stream();
            send_command in_sc = new send_command(7001);
            Protocol_Analysis_up tempupp = new Protocol_Analysis_up();
            tempupp.encode_send_command(in_sc, ref ds);
            ConfigData.ic.WriteFile(ds);
        }
        /// <summary>
        /// 暂停
        /// </summary>
        public override void Pause()
        {
            // Sends code 7002 only; the timer and the reader keep running.
            ConfigData.ic.OpenFile();
            Data_stream ds = new Data_stream();
            send_command in_sc = new send_command(7002);
            Protocol_Analysis_up tempupp = new Protocol_Analysis_up();
            tempupp.encode_send_command(in_sc, ref ds);
            ConfigData.ic.WriteFile(ds);
        }
        /// <summary>
        /// 继续
        /// </summary>
        public override void Resume()
        {
            // The new timer ticks every 50 ms, twice as often as the 100 ms set in PaintProc.
            zedgraph_refresh.Stop();
            zedgraph_refresh = new System.Windows.Forms.Timer();
            this.zedgraph_refresh.Tick += new System.EventHandler(this.TimerProcess);
            this.zedgraph_refresh.Interval = 50;
            zedgraph_refresh.Stop();
            zedgraph_refresh.Start();
            // Drops any end signal raised before the pause, so the new timer does not stop at
            // once.
            StopEvent.Reset();
            OutTimeEvent.Reset();
            // The resume command is sent before the reader starts. The new reader begins with an
            // empty list and new cursors; its rows are appended to all_data_list when it ends.
            resumecmd();
            // A reader still alive is kept, so no second thread reads the same channel.
            if (reading == null || !reading.IsAlive)
            {
                reading = new Thread(new ThreadStart(ReadingProc));
                reading.Start();
            }
        }
        private void resumecmd()
        {
            ConfigData.ic.OpenFile();
            Data_stream ds = new Data_stream();
            send_command in_sc = new send_command(7003);
            Protocol_Analysis_up tempupp = new Protocol_Analysis_up();
            tempupp.encode_send_command(in_sc, ref ds);
            ConfigData.ic.WriteFile(ds);
        }
        private void start()
        {
            ConfigData.ic.OpenFile();
            Data_stream ds = new Data_stream();
            send_command in_sc = new send_command(7000);
            Protocol_Analysis_up tempupp = new Protocol_Analysis_up();
            tempupp.encode_send_command(in_sc, ref ds);
            ConfigData.ic.WriteFile(ds);
        }
        public override void PaintProc()
        {
            // The timer is set up and the events cleared before start() sends the command.
            zedgraph_refresh = new System.Windows.Forms.Timer();
            this.zedgraph_refresh.Tick += new System.EventHandler(this.TimerProcess);
            this.zedgraph_refresh.Interval = 100;
            zedgraph_refresh.Stop();
            zedgraph_refresh.Start();
            StopEvent.Reset();
            OutTimeEvent.Reset();
            //发启动控制命令
            start();
            // Blocks the caller for Qtime seconds; for example, 0.2 becomes 200 ms.
            Thread.Sleep((int)(Qtime * 1000));
            TechniqueData.setStopped(false);
            sf.setRun(true);
            //启动新线程读取数据
            reading = new Thread(new ThreadStart(ReadingProc));
            reading.Start();
        }
        /// <summary>
        /// 读取线程
        /// </summary>
        private void ReadingProc()
        {
            // The filter's cursors track this list only, and the list is merged into all_data_list
            // once, when the thread ends.
            List<CP_data_struct> lst_cpstruct = new List<CP_data_struct>();
            cp_filter_data cpfilter = new cp_filter_data();
            while (true)
            {
                byte[] buf = new byte[512];
                // Any nonzero return is treated as a timeout and ends the run via OutTimeEvent.
                // StopEvent is not set.
                int ret = ConfigData.ic.ReadFileSync(ref buf);
                if (ret != 0)//超时
                 {
                    all_data_list.AddRange(lst_cpstruct);
                    OutTimeEvent.Set();
                    return;
                }
                CP_data_stream tempouts = new CP_data_stream();
                tempouts.size = 512;
                tempouts.buffer = buf;
                Protocol_Analysis_up tempupp = new Protocol_Analysis_up();
                // False ends the loop as a normal finish, leading to StopEvent.
                if (tempupp.decode_CP_data(ref lst_cpstruct, tempouts) == false)
                {
                    break;
                }
                // The same list on every pass keeps the filter cursors, so only new rows are
                // plotted.
                cpfilter.set_cp_data(lst_cpstruct, sf);
                cpfilter.filter_y1_data();
                // The reader thread reads fc, so the second-axis choice that get_fc made before
                // the run applies.
                if (fc.getIsY2())
                {
                    cpfilter.filter_y2_data();
                }
            }
            all_data_list.AddRange(lst_cpstruct);
            StopEvent.Set();
        }
        protected override void refresh_ir_dr_from_gui()
        {
            // The returned Err_Code is discarded.
            send_parameter();
           
        }
        protected override void set_sensitivity()
        {
            //no use for cp test
        }
        private void parameter_to_protocol(ref Data_stream cp_stream)
        {
            // Encodes the settings held by TechniqueData, not the cp field.
            CP_struct temp = new CP_struct(TechniqueData.getCPParameter());
            Protocol_Analysis_up temppau = new Protocol_Analysis_up();
            temppau.encode_CP_struct(temp, ref cp_stream);
        }
        private void send_protocol(Data_stream cp_stream)
        {
            ConfigData.ic.WriteFile(cp_stream);
        }
        public int read_for_protocol()
        {
            Data_stream ds = new Data_stream();
            // A failed read returns the disconnected code instead of a reply result.
            if (ConfigData.ic.ReadFile(ref ds) != 0)
            {
                return Err_Code.create_code_disconnectted().get_code();
            }
            CP_parameter_struct ccs = new CP_parameter_struct();
            Protocol_Analysis_up tempupp = new Protocol_Analysis_up();
            tempupp.decode_CP_paramter_struct(ref ccs, ds);
            parameter_struct = ccs;
            // The reply's result field is returned as an int, which send_parameter wraps in an
            // Err_Code.
            return (int)ccs.result;
        }
        public Err_Code send_parameter()
        {
            // set_sensitivity does nothing for CP, so only the settings are sent.
            set_sensitivity();
            int connect_flag = ConfigData.ic.OpenFile();
            if (connect_flag != 0)
            {
                return Err_Code.create_code_disconnectted();
            }
            Data_stream cp_stream = new Data_stream();
            parameter_to_protocol( ref cp_stream );
            send_protocol( cp_stream );
            // Blocks until the reply is read.
            int rev_result = read_for_protocol();
            Err_Code err = new Err_Code(rev_result);
            return err;
        }
        public override void SetForm(SECMMainForm amain, IForm asf)
        {
            // The cast throws InvalidCastException if the form is not a SecmForm.
            sf = (SecmForm)asf;
            mainForm = amain;
            SecmForm.is_enable_close t3 = new SecmForm.is_enable_close(GlobalParameter.experiment_state.is_enable_closed);
            // Must precede CreateGraph, because get_fc decides from WE2Mode whether the graph gets
            // a second axis.
            get_fc();
            sf.setControl(this);
            sf.CreateGraph(fc);
            sf.setTech();
            sf.setLable(" ");//clean the right first
            //获取右侧小框数据并显示在小框中
            cp_right_view cp_rv = new cp_right_view(cp);
            List<one_line_in_right_view> temp = cp_rv.get_right_view_list();
            show_right_viewer(temp);

        }
        private void get_fc()
        {
            current_tech = TechSetting.getTechData();
            // Reloads cp from TechniqueData, replacing any value loaded earlier.
            cp = TechniqueData.getCPParameter();
            fc.setTitle(current_tech.GetTech());
            fc.setXAxis(current_tech.GetXAxis());
            fc.setYAxis(current_tech.GetYAxis());
            fc.setIsX2(false);
            fc.setYresult(current_tech.GetResult1());
            fc.setY2result(current_tech.GetResult2());
            // Every listed mode except off turns the second axis on. An unlisted value falls to
            // default and keeps whatever IsY2 an earlier call left in fc.
            switch ((int)cp.WE2Mode)
            {
                default:
                    break;
                case (int)(ALLConfig.WE2_mode.constant_potential):
                    fc.setIsY2(true);
                    break;
                case (int)(ALLConfig.WE2_mode.different_scan):
                    fc.setIsY2(true);
                    break;
                case (int)(ALLConfig.WE2_mode.off):
                    fc.setIsY2(false);
                    break;
                case (int)(ALLConfig.WE2_mode.open_circuit_potential):
                    fc.setIsY2(true);
                    break;
                case (int)(ALLConfig.WE2_mode.scan):
                    fc.setIsY2(true);
                    break;
            }
        }
        private void show_right_viewer(List<one_line_in_right_view> rv)
        {
            for (int i = 0; i < rv.Count; i++)
            {
                // Any language mode other than EN uses the Chinese caption.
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
