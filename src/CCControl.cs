/*
 * Runs a CC experiment on the instrument and plots it. send_parameter encodes the CC settings and
 * reads the reply; PaintProc sends the start command and starts a UI timer and a reader thread;
 * Pause, Resume and Stop send further command codes. The reader decodes 512-byte packets, turns
 * current_1 into a running sum in current_sum, and hands new rows to a cc_filter_data that plots
 * them. When the reader ends it appends its rows to all_data_list and signals StopEvent or
 * OutTimeEvent, which the timer turns into an experiment state change. Save passes all_data_list
 * to cc_file, while Load and the overlay methods rebuild plots from saved float data.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Collections.Generic;
using ZedGraph;


namespace SECMGUI
{
	/// <summary>
	/// CC控制类（用于恒电流）。
	/// </summary>
	class CCControl : ExpControl
	{
        /// <summary>
        /// Converts between rows, settings and peaks and the float lists used to save, export and
        /// load.
        /// </summary>
        CCFileControl cc_file = new CCFileControl();
        List<PointPairList> draw_list_1 = new List<PointPairList>();//for we2 line
        /// <summary>
        /// One time/current_sum curve per loaded dataset. As a field it keeps curves from earlier
        /// OnOverlay and AddOverlay calls, so each call passes every curve built so far.
        /// </summary>
        List<PointPairList> draw_list = new List<PointPairList>();
        /// <summary>
        /// Plot settings refilled by get_fc; the same instance is given to the graph and to the
        /// overlay form.
        /// </summary>
        FormConfig fc = new FormConfig();
        /// <summary>
        /// Current CC settings. get_fc replaces them with what TechniqueData.getCCParameter
        /// returns, Load and OnOverlay overwrite them from a file, and sum_cc reads SampleInterval
        /// from them.
        /// </summary>
        CCParameter cc = new CCParameter();
        /// <summary>
        /// Every load_bin call overwrites this by ref, so after an overlay it holds the last
        /// dataset's peaks.
        /// </summary>
        private PeakDefault peak_data = new PeakDefault();
        private SECMMainForm mainForm;
        private SecmForm sf;
        /// <summary>
        /// Set by get_fc and passed to FileSaveLoad, so Save and Export use the technique read at
        /// the last get_fc call.
        /// </summary>
        TechData current_tech;//global tech

        /// <summary>
        /// Last parameter reply decoded by read_for_protocol.
        /// </summary>
        CC_parameter_struct parameter_struct;
		/// <summary>
		/// UI-thread timer that redraws and polls the reader's end events; PaintProc and Resume
		/// each create a new one.
		/// </summary>
		private System.Windows.Forms.Timer zedgraph_refresh;
        /// <summary>
        /// Set by the reader when a decode failure ends its loop; being auto-reset, a successful
        /// wait in TimerProcess clears it.
        /// </summary>
        AutoResetEvent StopEvent = new AutoResetEvent( false ); 
        /// <summary>
        /// Set by the reader when ReadFileSync returns nonzero.
        /// </summary>
        AutoResetEvent OutTimeEvent = new AutoResetEvent( false ); 
		Thread reading;
		float Qtime;//读取定时器控件时间刻度
        /// <summary>
        /// Rows from finished reader threads, appended as each reader exits. Save reads this list
        /// and Load replaces it.
        /// </summary>
        List<CC_data_struct> all_data_list = new List<CC_data_struct>();//所有数据

        /// <summary>
        /// 保存.seca文件
        /// </summary>
        /// <param name="path"></param>
        public override void Save(string path)
        {
            // The rows, settings and peaks must reach cc_file before it can build the float lists
            // that savedata writes.
            cc_file.save_export_init(all_data_list, cc,peak_data);
            List<List<float>> data_list = new List<List<float>>();//实验数据
            List<float> cc_list = new List<float>();
            cc_file.experiment_data_to_save_bin(ref data_list,ref cc_list);
            FileSaveLoad fsl = new FileSaveLoad();
            fsl.savedata(data_list, cc_list, current_tech, path);
        }
        /// <summary>
        /// 保存.csv文件
        /// </summary>
        /// <param name="path"></param>
        public override void Export(string path)
        {
            List<List<float>> data_list = new List<List<float>>();//实验数据
            List<one_line_in_export> export_list = new List<one_line_in_export>();
            // No rows are passed in, so the export uses whatever data cc_file already holds, such
            // as what the last save_export_init gave it.
            cc_file.experiment_data_to_export_data(ref data_list, ref export_list);
            FileSaveLoad fsl = new FileSaveLoad();
            fsl.exportdata(data_list, export_list, current_tech, path);
        }

        /// <summary>
        /// 对已经存有数据的文件画图
        /// </summary>
        /// <param name="data"></param>
        public override void Load(List<float> data, SECMMainForm secm_main, IForm m_sf)
        {
            // A fresh list, so rows from an earlier run are not mixed with the loaded ones.
            all_data_list = new List<CC_data_struct>();
            cc_file.load_bin(data, ref cc, ref all_data_list, ref peak_data);
            // Must come before SetForm, whose get_fc reads the settings back from TechniqueData to
            // refill cc and the label box.
            TechniqueData.setCCParameter(cc);
            // The time axis ends where the loaded run ends, as the run's reply sets it.
            GlobalParameter.Xmax = cc.PulseWidth * cc.NumberOfSteps;
            SetForm(secm_main, m_sf);
            // A new filter starts its cursors at 0, so every loaded row is plotted. sum_cc is not
            // run here, so y1 uses current_sum as load_bin left it.
            cc_filter_data t1 = new cc_filter_data();
            t1.set_cc_data(all_data_list, sf);
            t1.filter_y1_data();
            t1.filter_y2_data();
            // Drawn once, after all loaded points are added.
            sf.refresh_zedgraph();
        }
        /// <summary>
        /// 将数据放入DLL的类变量中，然后ui加载这些数据
        /// </summary>
        /// <param name="all_data"></param>
        public override void OnOverlay(List<List<float>> all_data, SECMMainForm secm_main, OverlayForm of)
        {
            of.setTech(TechSetting.getTechData().GetTechName());
            List<CC_data_struct> temp_data_list = new List<CC_data_struct>();
            // Only the first dataset sets cc, the technique settings, the axis config and the
            // label box; the loop below only adds curves.
            cc_file.load_bin(all_data[0], ref cc, ref temp_data_list, ref peak_data);
            cc_struct_to_draw_list(cc, temp_data_list);
            TechniqueData.setCCParameter(cc);
            get_fc();
            of.set_fc(fc);//set FormConfig
            //获取右侧小框数据并显示在小框中
            cc_right_view cc_rv = new cc_right_view(cc);
            List<one_line_in_right_view> temp1 = cc_rv.get_right_view_list();
            // The same label lines as show_right_viewer, written to the overlay form instead.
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
            // Starts at 1 because all_data[0] was drawn above. Each later dataset is read into its
            // own CCParameter, so cc keeps the first file's settings.
            for (int i = 1; i < all_data.Count; i++)
            {
                CCParameter temp_cc = new CCParameter();
                temp_data_list = new List<CC_data_struct>();
                cc_file.load_bin(all_data[i], ref temp_cc, ref temp_data_list, ref peak_data);
                cc_struct_to_draw_list(temp_cc, temp_data_list);
            }
            // draw_list also holds curves from earlier calls on this instance.
            of.add_curve(draw_list);
            of.add_curve_we2(draw_list_1);
            of.overlay();
        }
        /// <summary>
        /// Builds one curve of time against current_sum for a dataset and appends it to draw_list.
        /// </summary>
        private void cc_struct_to_draw_list(CCParameter cc, List<CC_data_struct> in_data)
        {
            PointPairList temp = new PointPairList();
            PointPairList temp1 = new PointPairList();
            for (int i = 0; i < in_data.Count; i++)
            {
                temp.Add(new PointPair(in_data[i].time, in_data[i].current_sum));
                temp1.Add(new PointPair(in_data[i].time, in_data[i].current_1));
            }
            draw_list.Add(temp);
        }
        /// <summary>
        /// Reads every dataset from index 0 and adds its curves to those already in draw_list,
        /// without touching settings, axes or labels.
        /// </summary>
        public override void AddOverlay(List<List<float>> all_data, SECMMainForm secm_main, OverlayForm of)
        {
            List<CC_data_struct> temp_data_list = new List<CC_data_struct>();
            for (int i = 0; i < all_data.Count; i++)
            {
                CCParameter temp_cc = new CCParameter();
                temp_data_list = new List<CC_data_struct>();
                cc_file.load_bin(all_data[i], ref temp_cc, ref temp_data_list, ref peak_data);
                cc_struct_to_draw_list(temp_cc, temp_data_list);
            }
            of.add_curve(draw_list);
            of.add_curve_we2(draw_list_1);
            of.overlay();
        }
        public override void SetForm(SECMMainForm amain, IForm asf)
        {
            // The cast throws InvalidCastException if the form is not a SecmForm.
            sf = (SecmForm)asf;
            mainForm = amain;
            SecmForm.is_enable_close t3 = new SecmForm.is_enable_close(GlobalParameter.experiment_state.is_enable_closed);
            // get_fc must run before CreateGraph2, so the graph gets the current titles and axes,
            // and before the label box is built from cc.
            get_fc();
            sf.setControl(this);
            sf.CreateGraph2(fc);
            sf.setTech();
            sf.setLable(" ");//clean the right first
            //获取右侧小框数据并显示在小框中
            cc_right_view cc_rv = new cc_right_view(cc);
            List<one_line_in_right_view> temp = cc_rv.get_right_view_list();
            show_right_viewer(temp);
        }
        private void get_fc()
        {
            // Reloads cc from TechniqueData, replacing any value loaded earlier.
            current_tech = TechSetting.getTechData();
            cc = TechniqueData.getCCParameter();
            fc.setTitle(current_tech.GetTech());
            fc.setXAxis(current_tech.GetXAxis());
            fc.setYAxis(current_tech.GetYAxis());
            fc.setY2Axis(current_tech.GetY2Axis());
            fc.setIsX2(false);
            fc.setYresult(current_tech.GetResult1());
            fc.setY2result(current_tech.GetResult2());
            // Always on for CC, because y1 is current_sum and y2 is current_1, both plotted
            // against time.
            fc.setIsY2(true);
        }
        private void show_right_viewer(List<one_line_in_right_view> rv)
        {
            // Caption language follows ALLConfig.current_language; any mode other than EN uses the
            // Chinese caption.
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
        private void TimerProcess(Object myObject, EventArgs myEventArgs)
        {
            // Runs on the UI thread every tick. Each WaitOne blocks at most 10 ms and, since the
            // event is auto-reset, consumes the signal so the state change happens once.
            if (StopEvent.WaitOne(10, true))
            {
                GlobalParameter.experiment_state.state_migrate(ExperimentState.msg.last_packet);
                sf.setRun( false );
				zedgraph_refresh.Stop();
			}
			// A timeout ends the run with msg.stop, unlike the normal end above, which reports
			// last_packet.
			if ( OutTimeEvent.WaitOne( 10, true))
			{
                GlobalParameter.experiment_state.state_migrate(ExperimentState.msg.stop);
				sf.setRun( false );
				zedgraph_refresh.Stop();
			}
			// Redrawing after the checks lets the final tick still show the reader's last points.
			sf.refresh_zedgraph();
		}
        /// <summary>
        /// 停止
        /// </summary>
        public override void Stop()
        {
            // Sends command code 7001 only. The reader thread is not touched; it ends by itself
            // when a read returns nonzero or decoding fails.
            ConfigData.ic.OpenFile();
            Data_stream ds = new Data_stream();
            send_command in_sc = new send_command( 7001 );
            Protocol_Analysis_up tempupp = new Protocol_Analysis_up();
            tempupp.encode_send_command(in_sc, ref ds);
            ConfigData.ic.WriteFile(ds);
        }
        /// <summary>
        /// 暂停
        /// </summary>
        public override void Pause()
        {
            // Only sends code 7002; the reader and the timer keep running.
            ConfigData.ic.OpenFile();
            Data_stream ds = new Data_stream();
            send_command in_sc = new send_command( 7002);
            Protocol_Analysis_up tempupp = new Protocol_Analysis_up();
            tempupp.encode_send_command(in_sc, ref ds);
            ConfigData.ic.WriteFile(ds);
        }
        /// <summary>
        /// 继续
        /// </summary>
        public override void Resume()
        {
            // The old timer is stopped before it is replaced so its ticks do not run alongside the
            // new one. The new timer ticks every 50 ms, against 100 ms in PaintProc.
            zedgraph_refresh.Stop();
            zedgraph_refresh = new System.Windows.Forms.Timer();
            this.zedgraph_refresh.Tick += new System.EventHandler(this.TimerProcess);
            this.zedgraph_refresh.Interval = 50;
            zedgraph_refresh.Stop();
            zedgraph_refresh.Start();
            // Clears any end signal left over from before the pause, so the new timer does not
            // stop at once.
            StopEvent.Reset();
            OutTimeEvent.Reset();
            resumecmd();
            // A reader still alive from before the pause keeps reading; a new one is started only
            // if the old one has ended.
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
            // Code 7000, sent by PaintProc before the reader starts.
            ConfigData.ic.OpenFile();
            Data_stream ds = new Data_stream();
            send_command in_sc = new send_command(7000);
            Protocol_Analysis_up tempupp = new Protocol_Analysis_up();
            tempupp.encode_send_command(in_sc, ref ds);
            ConfigData.ic.WriteFile(ds);
        }

        public override void PaintProc()
        {
            // The timer is created and both events are cleared before start(), so the reader's
            // first end signal is not confused with an old one.
            zedgraph_refresh = new System.Windows.Forms.Timer();
            this.zedgraph_refresh.Tick += new System.EventHandler(this.TimerProcess);
            this.zedgraph_refresh.Interval = 100;
            zedgraph_refresh.Stop();
            zedgraph_refresh.Start();
            StopEvent.Reset();
            OutTimeEvent.Reset();
            //发启动控制命令
            start();
    
            // Waits Qtime seconds before reading, converted to milliseconds: Qtime 0.5 gives
            // Thread.Sleep(500). The calling thread is blocked meanwhile.
            Thread.Sleep((int)(Qtime*1000));
            TechniqueData.setStopped(false);
            sf.setRun( true );
            //启动新线程读取数据
            reading = new Thread(new ThreadStart(ReadingProc));
            reading.Start();
        }
        /// <summary>
        /// An index of the next row to accumulate in the reader's list, and the charge summed so
        /// far. A resumed run reads into a new list, so the cursor starts again at 0 while the
        /// charge goes on.
        /// </summary>
        int cursor1_for_sum = 0;
        float charge = 0;
        /// <summary>
        /// 读取线程
        /// </summary>
        private void ReadingProc()
        {
            // A new list per reader thread, so the sum starts at its first row.
            List<CC_data_struct> lst_endstruct = new List<CC_data_struct>();
            cursor1_for_sum = 0;
            // Created per reader, so its plot cursors start at 0 together with the new list.
            cc_filter_data ccfilter = new cc_filter_data();

            while (true)
            {
                // A fresh 512-byte buffer for each read; the decoder is told the same size.
                byte[] buf = new byte[512];
                int ret = ConfigData.ic.ReadFileSync(ref buf);
                // Any nonzero return ends the thread through OutTimeEvent, keeping the rows read
                // so far.
                if (ret != 0)//超时
                {
                    all_data_list.AddRange(lst_endstruct);
                    OutTimeEvent.Set();
                    return;
                }
                CC_data_stream tempouts = new CC_data_stream();
                tempouts.size = 512;
                tempouts.buffer = buf;
                Protocol_Analysis_up tempupp = new Protocol_Analysis_up();
                // A false decode ends the loop as a normal finish, which leads to StopEvent.
                if (tempupp.decode_CC_data(ref lst_endstruct, tempouts) == false)
                {
                    break;
                }
                // Summing comes first so the y1 points sent below already carry current_sum.
                sum_cc(ref lst_endstruct);
                // Pointing the filter at the same list keeps its cursors, so each pass plots only
                // the rows added since the last packet.
                ccfilter.set_cc_data(lst_endstruct, sf);
                ccfilter.filter_y1_data();
                ccfilter.filter_y2_data();
            }
            // After a pause the resumed rows follow those read before it.
            all_data_list.AddRange(lst_endstruct);
            StopEvent.Set();
        }
        /// <summary>
        /// current_sum[i] = current_sum[i-1] + current_1[i] × SampleInterval. For example, with
        /// currents 2, 3, 4 and interval 0.5, the sums are 1, 2.5, 4.5.
        /// </summary>
        private void sum_cc(ref List<CC_data_struct> data_list)
        {
            // Starting at the cursor skips rows summed on an earlier packet, while charge carries
            // the running total across calls.
            while (cursor1_for_sum < data_list.Count)
            {
                charge += data_list[cursor1_for_sum].current_1 * cc.SampleInterval;
                data_list[cursor1_for_sum].current_sum = charge;
                cursor1_for_sum++;
            }
        }
        protected override void refresh_ir_dr_from_gui()
        {
            // The Err_Code result is dropped.
            send_parameter();
        }
        protected override void set_sensitivity()
        {
            // Creates the shared IRData on first use; in both branches the sensitivity comes from
            // the CC settings in TechniqueData.
            if (GlobalParameter.irdata != null)
            {
                GlobalParameter.irdata.setSensitivity(TechniqueData.getCCParameter().Sensitivity);
            }
            else
            {
                GlobalParameter.irdata = new IRData();
                GlobalParameter.irdata.setSensitivity(TechniqueData.getCCParameter().Sensitivity);
            }
        }
        private void parameter_to_protocol(ref Data_stream cc_stream)
        {
            // Encodes the settings held by TechniqueData, not the cc field.
            CC_struct temp = new CC_struct(TechniqueData.getCCParameter());
            Protocol_Analysis_up temppau = new Protocol_Analysis_up();
            temppau.encode_CC_struct(temp, ref cc_stream);
        }
        private void send_protocol(Data_stream cc_stream)
        {
            ConfigData.ic.WriteFile(cc_stream);
        }
        public int read_for_protocol()
        {
            Data_stream ds = new Data_stream();
            // A failed read returns the disconnected code instead of a result from the reply.
            if (ConfigData.ic.ReadFile(ref ds) != 0)
            {
                return Err_Code.create_code_disconnectted().get_code();
            }
            CC_parameter_struct ccs = new CC_parameter_struct();
            Protocol_Analysis_up tempupp = new Protocol_Analysis_up();
            tempupp.decode_CC_paramter_struct(ref ccs, ds);
            parameter_struct = ccs;
            // The reply's Xmax becomes the global x-axis limit.
            GlobalParameter.Xmax = ccs.Xmax;
            return (int)ccs.result;
        }
        public Err_Code send_parameter()
        {
            // Sensitivity is set before the connection is opened, so it is updated even when
            // opening fails.
            set_sensitivity();
            int connect_flag = ConfigData.ic.OpenFile();
            // If opening fails, nothing is sent and the disconnected code is returned.
            if (connect_flag != 0)
            {
                return Err_Code.create_code_disconnectted();
            }
            Data_stream cc_stream = new Data_stream();
            parameter_to_protocol(ref cc_stream);
            send_protocol(cc_stream);
            // Blocks until the reply is read; its result code becomes the returned Err_Code.
            int rev_result = read_for_protocol();
            Err_Code err = new Err_Code(rev_result);
            return err;

        }        
	}
}
