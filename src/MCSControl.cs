/*
 * Runs the MCS experiment for the SECM window and turns its parameters and results into display
 * text, curves and files. mcs_right_view flattens an MCSParameter into caption/value rows, which
 * MCSControl prints to the form's label area. PaintProc starts a run: it starts a UI timer, sends
 * the start command and launches ReadingProc on a worker thread. The reader decodes 512-byte
 * packets, passes them to the filter that plots them, and signals StopEvent or OutTimeEvent when
 * it ends; TimerProcess consumes those signals to update the experiment state and stop refreshing.
 * Stop, Pause and Resume each send one command code over ConfigData.ic, while Save, Export, Load
 * and the overlay methods move data between all_data_list, mcs_file and the forms.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;

using ZedGraph;

namespace SECMGUI
{
    /***********************************************************************/
    /// \brief 
    ///     MCS的界面显示类
    /***********************************************************************/
    class mcs_right_view
    {
        /// <summary>
        /// Rows in display order: 24 step current/time rows (current then time for steps 1 to 12),
        /// then five scalar settings, then zero to three WE2 rows depending on the mode.
        /// </summary>
        private List<one_line_in_right_view> right_view_list = new List<one_line_in_right_view>();
        /// \brief 
        ///     初始化右侧显示框
        /// \details
        ///     根据MCSParameter参数初始化右侧显示框
        /// \param mcs
        ///     根据MCS 参数结构
        public mcs_right_view(MCSParameter mcs)
        {
            right_view_list.Add(new one_line_in_right_view("Step Current 1(A)", "电位1(A)", mcs.StepCurrent1.ToString()));
            right_view_list.Add(new one_line_in_right_view("Step Time 1(s)", "时间1(s)", mcs.StepTime1.ToString()));

            right_view_list.Add(new one_line_in_right_view("Step Current 2(A)", "电位2(A)", mcs.StepCurrent2.ToString()));
            right_view_list.Add(new one_line_in_right_view("Step Time 2(s)", "时间2(s)", mcs.StepTime2.ToString()));

            right_view_list.Add(new one_line_in_right_view("Step Current 3(A)", "电位3(A)", mcs.StepCurrent3.ToString()));
            right_view_list.Add(new one_line_in_right_view("Step Time 3(s)", "时间3(s)", mcs.StepTime3.ToString()));

            right_view_list.Add(new one_line_in_right_view("Step Current 4(A)", "电位4(A)", mcs.StepCurrent4.ToString()));
            right_view_list.Add(new one_line_in_right_view("Step Time 4(s)", "时间4(s)", mcs.StepTime4.ToString()));

            right_view_list.Add(new one_line_in_right_view("Step Current 5(A)", "电位5(A)", mcs.StepCurrent5.ToString()));
            right_view_list.Add(new one_line_in_right_view("Step Time 5(s)", "时间5(s)", mcs.StepTime5.ToString()));

            right_view_list.Add(new one_line_in_right_view("Step Current 6(A)", "电位6(A)", mcs.StepCurrent6.ToString()));
            right_view_list.Add(new one_line_in_right_view("Step Time 6(s)", "时间6(s)", mcs.StepTime6.ToString()));

            right_view_list.Add(new one_line_in_right_view("Step Current 7(A)", "电位7(A)", mcs.StepCurrent7.ToString()));
            right_view_list.Add(new one_line_in_right_view("Step Time 7(s)", "时间7(s)", mcs.StepTime7.ToString()));

            right_view_list.Add(new one_line_in_right_view("Step Current 8(A)", "电位8(A)", mcs.StepCurrent8.ToString()));
            right_view_list.Add(new one_line_in_right_view("Step Time 8(s)", "时间8(s)", mcs.StepTime8.ToString()));

            right_view_list.Add(new one_line_in_right_view("Step Current 9(A)", "电位9(A)", mcs.StepCurrent9.ToString()));
            right_view_list.Add(new one_line_in_right_view("Step Time 9(s)", "时间9(s)", mcs.StepTime9.ToString()));

            right_view_list.Add(new one_line_in_right_view("Step Current 10(A)", "电位10(A)", mcs.StepCurrent10.ToString()));
            right_view_list.Add(new one_line_in_right_view("Step Time 10(s)", "时间10(s)", mcs.StepTime10.ToString()));

            right_view_list.Add(new one_line_in_right_view("Step Current 11(A)", "电位11(A)", mcs.StepCurrent11.ToString()));
            right_view_list.Add(new one_line_in_right_view("Step Time 11(s)", "时间11(s)", mcs.StepTime11.ToString()));

            right_view_list.Add(new one_line_in_right_view("Step Current 12(A)", "电位12(A)", mcs.StepCurrent12.ToString()));
            right_view_list.Add(new one_line_in_right_view("Step Time 12(s)", "时间12(s)", mcs.StepTime12.ToString()));

            right_view_list.Add(new one_line_in_right_view("Number of Cycles", "循环次数", mcs.NumberOfCycles.ToString()));
            right_view_list.Add(new one_line_in_right_view("Sample Interval(V)", "采样间隔(V)", mcs.SampleInterval.ToString()));
            right_view_list.Add(new one_line_in_right_view("Quiet Time(s)", "静止时间(s)", mcs.QuietTime.ToString()));
            right_view_list.Add(new one_line_in_right_view("High Limit Potential(V)", "高限制电位(V)", mcs.HighLimitPotential.ToString()));
            right_view_list.Add(new one_line_in_right_view("Low Limit Potential(V)", "低限制电位(V)", mcs.LowLimitPotential.ToString()));
            // Chooses the WE2 rows by mode. Off, and any value matching no case, adds nothing.
            // Constant potential lists the potential before the sensitivity; difference scan lists
            // the sensitivity first. The captions come from the English and Chinese resource
            // managers, while the mode name shown as the value comes from getRM.
            switch ((int)mcs.WE2Mode)
            {
                case (int)ALLConfig.WE2_mode.constant_potential:
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString("ConstantPotential")));
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("ConstantPotential"), ResxConfig.get_ch().GetString("ConstantPotential"), mcs.WE2ConstantPotential.ToString()));
                    // WE2Sensitivity is cast and used directly as an index into sensitivity_list,
                    // so its value must lie within that list's range or the lookup throws. The
                    // same holds in the other two modes that show sensitivity.
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("Sensitivity"), ResxConfig.get_ch().GetString("Sensitivity"), GlobalParameter.sensitivity_list[(Int32)mcs.WE2Sensitivity]));
                    break;
                case (int)ALLConfig.WE2_mode.different_scan:
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString("DifferencePotential")));
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("Sensitivity"), ResxConfig.get_ch().GetString("Sensitivity"), GlobalParameter.sensitivity_list[(int)mcs.WE2Sensitivity]));
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("DifferencePotential"), ResxConfig.get_ch().GetString("DifferencePotential"), mcs.WE2DifferencePotential.ToString()));
                    break;
                case (int)ALLConfig.WE2_mode.open_circuit_potential:
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString("OpenCircuitPotential")));
                    break;
                case (int)ALLConfig.WE2_mode.scan:
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString("Scan")));
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("Sensitivity"), ResxConfig.get_ch().GetString("Sensitivity"), GlobalParameter.sensitivity_list[(Int32)mcs.WE2Sensitivity]));
                    break;
                case (int)ALLConfig.WE2_mode.off:
                default:
                    break;
            }
        }
        /// <summary>
        /// Returns the list itself rather than a copy, so any change a caller makes to it changes
        /// this view's rows.
        /// </summary>
        public List<one_line_in_right_view> get_right_view_list()
        {
            return right_view_list;
        }

    }


    /// <summary>
    /// Ties one MCS experiment to a SecmForm. The fields below are shared between the UI thread,
    /// which runs the timer and the public commands, and the worker thread running ReadingProc.
    /// </summary>
    class MCSControl : ExpControl
    {
        private SECMMainForm mainForm;
        private SecmForm sf;
        /// <summary>
        /// Built once and reconfigured by each get_fc call, so a setting that a call leaves unset
        /// keeps its earlier value.
        /// </summary>
        private FormConfig fc = new FormConfig();
        private TechData current_tech;
        /// <summary>
        /// Replaced by get_fc with TechniqueData's current parameters, and by load_bin in Load and
        /// OnOverlay.
        /// </summary>
        private MCSParameter mcs = new MCSParameter();

        /// <summary>
        /// Holds the last parameter reply decoded by read_for_protocol.
        /// </summary>
        private MCS_parameter_struct parameter_struct;

        /// <summary>
        /// Created in PaintProc. Resume stops it and replaces it, so Resume needs PaintProc to have
        /// run first, or the Stop call on a null timer throws.
        /// </summary>
        private System.Windows.Forms.Timer zedgraph_refresh;
        private Thread reading;

        private AutoResetEvent StopEvent = new AutoResetEvent(false);      //结束事件
        private AutoResetEvent OutTimeEvent = new AutoResetEvent(false);      //超时事件

        /// <summary>
        /// Accumulated results of the run or the loaded file. Save reads it, and Load replaces it
        /// with a fresh list.
        /// </summary>
        private List<MCS_data_struct> all_data_list = new List<MCS_data_struct>();

        /// <summary>
        /// Set from outside by set_peak, and overwritten by every load_bin call, including each
        /// file loaded in the overlay methods.
        /// </summary>
        private PeakDefault peak_data = new PeakDefault();
        private MCSFileControl mcs_file = new MCSFileControl();

        private float Qtime;

        // 多曲线叠加参数设置
        List<PointPairList> draw_list_1 = new List<PointPairList>();
        /// <summary>
        /// draw_list gets one WE1 curve per loaded file, and draw_list_1 gets one WE2 curve only
        /// for files whose WE2 mode is not off. Nothing in this class clears either list, so curves
        /// pile up across OnOverlay and AddOverlay calls.
        /// </summary>
        List<PointPairList> draw_list = new List<PointPairList>();

        public override void set_peak(PeakDefault peak)
        {
            this.peak_data = peak;
        }
        public PeakDefault get_peak_data()
        {
            return this.peak_data;
        }

        /// <summary>
        /// The order matters: get_fc must fill fc and mcs before CreateGraph uses fc and before the
        /// right view is built from mcs. The blank label is written ahead of the parameter rows.
        /// </summary>
        public override void SetForm(SECMMainForm amain, IForm asf)
        {
            this.sf = (SecmForm)asf;
            this.mainForm = amain;
            SecmForm.is_enable_close iec = GlobalParameter.experiment_state.is_enable_closed;
            get_fc();
            this.sf.setControl(this);
            this.sf.CreateGraph(this.fc);
            this.sf.setTech();
            this.sf.setLable(" ");
            mcs_right_view mrv = new mcs_right_view(this.mcs);
            show_right_viewer(mrv.get_right_view_list());
        }

        /// <summary>
        /// Reloads mcs from TechniqueData, overwriting whatever this.mcs held. Any caller that
        /// wants its own parameters shown must first store them with TechniqueData.setMCSParameter,
        /// as Load and OnOverlay do.
        /// </summary>
        private void get_fc()
        {
            current_tech = TechSetting.getTechData();
            mcs = TechniqueData.getMCSParameter();
            fc.setTitle(current_tech.GetTech());
            fc.setXAxis(current_tech.GetXAxis());
            fc.setYAxis(current_tech.GetYAxis());
            fc.setIsX2(false);
            fc.setYresult(current_tech.GetResult1());
            fc.setY2result(current_tech.GetResult2());
            // A second Y axis is enabled for every listed WE2 mode except off. A value that
            // matches none of the cases leaves IsY2 as the previous call set it.
            switch ((int)(mcs.WE2Mode))
            {
                case (int)ALLConfig.WE2_mode.constant_potential:
                    fc.setIsY2(true);
                    break;
                case (int)ALLConfig.WE2_mode.different_scan:
                    fc.setIsY2(true);
                    break;
                case (int)ALLConfig.WE2_mode.off:
                    fc.setIsY2(false);
                    break;
                case (int)ALLConfig.WE2_mode.open_circuit_potential:
                    fc.setIsY2(true);
                    break;
                case (int)ALLConfig.WE2_mode.scan:
                    fc.setIsY2(true);
                    break;
            }
        }

        /// <summary>
        /// Writes one label line per row, as caption, " = ", then value, choosing the English or
        /// Chinese caption from the current language.
        /// </summary>
        private void show_right_viewer(List<one_line_in_right_view> rv)
        {
            for (int i = 0; i < rv.Count; ++i)
            {
                if (ALLConfig.current_language == ALLConfig.language_mode.EN)
                    sf.setLable(rv[i].get_caption_name_en() + " = " + rv[i].get_value());
                else
                    sf.setLable(rv[i].get_caption_name_ch() + " = " + rv[i].get_value());
            }
        }

        /// <summary>
        /// Runs on the UI thread at each timer tick. Each WaitOne blocks for up to 10 ms when the
        /// event is unset, so a tick can take about 20 ms before the graph refresh. Since the
        /// events are AutoResetEvent, a successful wait clears the signal, so each end of a run is
        /// handled on one tick only.
        /// </summary>
        private void TimerProcess(Object myObject, EventArgs myEventArgs)
        {
            if (StopEvent.WaitOne(10, true))
            {
                // A normal end: the reader left its loop because decoding returned false, so the
                // state machine gets last_packet.
                GlobalParameter.experiment_state.state_migrate(ExperimentState.msg.last_packet);
                sf.setRun(false);
                zedgraph_refresh.Stop();
            }
            // A read failure makes the reader return without setting StopEvent, so only stop is
            // migrated.
            if (OutTimeEvent.WaitOne(10, true))
            {
                GlobalParameter.experiment_state.state_migrate(ExperimentState.msg.stop);
                sf.setRun(false);
                zedgraph_refresh.Stop();
            }
            // Runs on every tick, including the one that stops the timer, so the last decoded
            // points get drawn.
            this.sf.refresh_zedgraph();
        }

        /// <summary>
        /// Stop, Pause, resumecmd and start share one pattern: open the link, encode a single
        /// command code (7001, 7002, 7003 and 7000 here) into a fresh stream, and write it. None of
        /// them checks the result of OpenFile or WriteFile.
        /// </summary>
        public override void Stop()
        {
            ConfigData.ic.OpenFile();
            Data_stream m_stream = new Data_stream();
            new Protocol_Analysis_up().encode_send_command(new send_command(7001), ref m_stream);
            ConfigData.ic.WriteFile(m_stream);
        }

        public override void Pause()
        {
            ConfigData.ic.OpenFile();
            Data_stream m_stream = new Data_stream();
            new Protocol_Analysis_up().encode_send_command(new send_command(7002), ref m_stream);
            ConfigData.ic.WriteFile(m_stream);
        }

        /// <summary>
        /// Replaces the timer with a new one at 50 ms, half of PaintProc's 100 ms. The old timer is
        /// stopped but keeps its Tick handler.
        /// </summary>
        public override void Resume()
        {
            zedgraph_refresh.Stop();
            zedgraph_refresh = new System.Windows.Forms.Timer();
            zedgraph_refresh.Tick += new EventHandler(TimerProcess);
            zedgraph_refresh.Interval = 50; // in miliseconds
            zedgraph_refresh.Stop();
            zedgraph_refresh.Start();
            // Clears signals left from before the pause so the new timer does not end the resumed
            // run at once.
            StopEvent.Reset();
            OutTimeEvent.Reset();
            resumecmd();
            // A reader still running from before the pause keeps going; a new one is started only
            // if none exists or the last one has ended.
            if (reading == null || !reading.IsAlive)
            {
                reading = new Thread(ReadingProc);
                reading.Start();
            }
        }

        private void resumecmd()
        {
            ConfigData.ic.OpenFile();
            Data_stream m_stream = new Data_stream();
            new Protocol_Analysis_up().encode_send_command(new send_command(7003), ref m_stream);
            ConfigData.ic.WriteFile(m_stream);
        }

        private void start()
        {
            ConfigData.ic.OpenFile();
            Data_stream m_stream = new Data_stream();
            new Protocol_Analysis_up().encode_send_command(new send_command(7000), ref m_stream);
            ConfigData.ic.WriteFile(m_stream);
        }

        /// <summary>
        /// Starts a run. The timer and the reset events are ready before the start command is sent,
        /// so a reader that ends early is still noticed.
        /// </summary>
        public override void PaintProc()
        {
            zedgraph_refresh = new System.Windows.Forms.Timer();
            zedgraph_refresh.Tick += new EventHandler(TimerProcess);
            zedgraph_refresh.Interval = 100; // in miliseconds
            zedgraph_refresh.Stop();
            zedgraph_refresh.Start();
            StopEvent.Reset();
            OutTimeEvent.Reset();
            start();
            // Blocks the calling thread for Qtime seconds, converted to milliseconds, between
            // sending the start command and starting the reader. For example, 2.5 becomes 2500 ms.
            System.Threading.Thread.Sleep((int)(Qtime * 1000));
            TechniqueData.setStopped(false);
            sf.setRun(true);
            reading = new Thread(ReadingProc);
            reading.Start();
        }

        /// <summary>
        /// Worker-thread loop that ends in one of two ways. If a read returns non-zero, it keeps
        /// the data decoded so far, signals OutTimeEvent and returns. If decoding returns false, it
        /// breaks out, keeps the data and signals StopEvent. The read result is checked before
        /// decoding, so a failed read's buffer is never decoded.
        /// </summary>
        private void ReadingProc()
        {
            List<MCS_data_struct> temp = new List<MCS_data_struct>();

            mcs_filter_data filter_instance = new mcs_filter_data();
            while (true)
            {
                // A fresh 512-byte buffer is used for each read, and in_d.size below is set to
                // match it.
                byte[] read_data = new byte[512];
                Int32 res = ConfigData.ic.ReadFileSync(ref read_data); // 通讯协议已经修改，收到第一个包就返回，大概需要20ms

                if (res != 0)
                {
                    all_data_list.AddRange(temp);
                    OutTimeEvent.Set();
                    return;
                }

                MCS_data_stream in_d = new MCS_data_stream();
                in_d.size = 512;
                in_d.buffer = read_data;
                // temp is passed by ref, and the same list is then handed to the filter together
                // with the form, which draws the WE1 curve and, only when fc has a second Y axis,
                // the WE2 curve.
                if (!new Protocol_Analysis_up().decode_MCS_data(ref temp, in_d))
                    break;
                filter_instance.set_mcs_data(temp, this.sf);
                filter_instance.filter_y1_data();
                if (fc.getIsY2())
                {
                    filter_instance.filter_y2_data();
                }
            }
            // all_data_list is extended only after the loop. While a run is in progress, Save and
            // Export still see the previous data; after a pause the resumed points follow.
            all_data_list.AddRange(temp);

            StopEvent.Set();
        }

        /// <summary>
        /// Sends the current GUI parameters to the instrument; the Err_Code that send_parameter
        /// returns is dropped here.
        /// </summary>
        protected override void refresh_ir_dr_from_gui()
        {
            this.send_parameter();
        }

        protected override void set_sensitivity()
        {
        }

        /// <summary>
        /// Encodes the parameters held in TechniqueData, not this.mcs. The two can differ when
        /// nothing has stored this.mcs back into TechniqueData.
        /// </summary>
        private void parameter_to_protocol(ref Data_stream mcs_stream)
        {
            MCS_struct m_mcs = new MCS_struct(TechniqueData.getMCSParameter());
            new Protocol_Analysis_up().encode_MCS_struct(m_mcs, ref mcs_stream);
        }

        private void send_protocol(Data_stream mcs_stream)
        {
            ConfigData.ic.WriteFile(mcs_stream);
        }

        /// <summary>
        /// Reads the instrument's reply to the parameters. A failed read returns the disconnected
        /// code without decoding; otherwise the decoded struct is cached in parameter_struct and
        /// its result field is returned as an integer.
        /// </summary>
        public int read_for_protocol()
        {
            Data_stream m_stream = new Data_stream();
            if (ConfigData.ic.ReadFile(ref m_stream) != 0)
            {
                return Err_Code.create_code_disconnectted().get_code();
            }
            MCS_parameter_struct mps = new MCS_parameter_struct();
            new Protocol_Analysis_up().decode_MCS_paramter_struct(ref mps, m_stream);
            parameter_struct = mps;
            return (Int32)mps.result;
        }

        /// <summary>
        /// If OpenFile fails, it returns the disconnected code before anything is encoded or sent.
        /// Otherwise it writes the encoded parameters and wraps the reply code from
        /// read_for_protocol in an Err_Code; the result of the write itself is not checked.
        /// </summary>
        public Err_Code send_parameter()
        {
            set_sensitivity();
            if (ConfigData.ic.OpenFile() != 0)
            {
                return Err_Code.create_code_disconnectted();
            }
            Data_stream mcs_stream = new Data_stream();
            parameter_to_protocol(ref mcs_stream);
            send_protocol(mcs_stream);
            return new Err_Code(read_for_protocol());
        }

        /// <summary>
        /// Loads the current data, parameters and peak into mcs_file, converts them to float lists,
        /// and saves them under the current technique.
        /// </summary>
        public override void Save(string path)
        {
            mcs_file.save_export_init(this.all_data_list, this.mcs, this.peak_data);
            List<List<float>> all_temp = new List<List<float>>();
            List<float> one_temp = new List<float>();
            mcs_file.experiment_data_to_save_bin(ref all_temp,ref one_temp);
            new FileSaveLoad().savedata(all_temp, one_temp, this.current_tech, path);
        }
        /// <summary>
        /// Calls no save_export_init, so what it writes depends on the state mcs_file already holds
        /// from earlier calls.
        /// </summary>
        public override void Export(string path)
        {
            List<List<float>> all_temp = new List<List<float>>();
            List<one_line_in_export> one_temp = new List<one_line_in_export>();
            mcs_file.experiment_data_to_export_data(ref all_temp, ref one_temp);
            new FileSaveLoad().exportdata(all_temp, one_temp, this.current_tech, path);
        }
        /// <summary>
        /// Stores the loaded parameters in TechniqueData before SetForm, because SetForm's get_fc
        /// reads mcs back from there. Without that step the graph setup and label rows would use
        /// the old parameters. The data are then redrawn with the filter's load variants, and the
        /// peak is set on the form.
        /// </summary>
        public override void Load(List<float> data, SECMMainForm secm_main, IForm m_sf)
        {
            this.all_data_list = new List<MCS_data_struct>();
            mcs_file.load_bin(data, ref this.mcs, ref this.all_data_list, ref this.peak_data);
            TechniqueData.setMCSParameter(this.mcs);
            SetForm(secm_main, m_sf);
            mcs_filter_data f_m = new mcs_filter_data();
            f_m.set_mcs_data(this.all_data_list, this.sf);
            f_m.filter_y1_data_load();
            if (fc.getIsY2())
            {
                f_m.filter_y2_data_load();
            }
            sf.refresh_zedgraph();
            sf.set_peak(this.peak_data);
            sf.peak();
        }

        /// <summary>
        /// all_data[0] is treated as the main file: its parameters become this.mcs and the global
        /// MCS parameters, and they set the overlay form's graph config and labels. The remaining
        /// files only add curves, using their own temporary parameters.
        /// </summary>
        public override void OnOverlay(List<List<float>> all_data, SECMMainForm secm_main, OverlayForm of)
        {
            of.setTech(TechSetting.getTechData().GetTechName());
            List<MCS_data_struct> all_data_list_temp = new List<MCS_data_struct>();
            mcs_file.load_bin(all_data[0], ref this.mcs, ref all_data_list_temp, ref this.peak_data);
            mcs_struct_to_draw_list(this.mcs, all_data_list_temp);
            TechniqueData.setMCSParameter(this.mcs);
            get_fc();
            of.set_fc(fc);
            mcs_right_view mrv = new mcs_right_view(this.mcs);
            List<one_line_in_right_view> rv = mrv.get_right_view_list();
            for (int i = 0; i < rv.Count; ++i)
            {
                if (ALLConfig.current_language == ALLConfig.language_mode.EN)
                    of.setLable(rv[i].get_caption_name_en() + " = " + rv[i].get_value());
                else
                    of.setLable(rv[i].get_caption_name_ch() + " = " + rv[i].get_value());
            }
            for (int i = 1; i < all_data.Count; ++i)
            {
                MCSParameter mcs_temp = new MCSParameter();
                all_data_list_temp = new List<MCS_data_struct>();
                this.mcs_file.load_bin(all_data[i], ref mcs_temp, ref all_data_list_temp, ref this.peak_data);
                mcs_struct_to_draw_list(mcs_temp, all_data_list_temp);
            }
            of.add_curve(this.draw_list);
            of.add_curve_we2(this.draw_list_1);
            of.overlay();
        }
        /// <summary>
        /// Makes one WE1 curve of current_1 against potential for every file, and a WE2 curve of
        /// current_2 against potential only when the file's WE2 mode is not off. As a result,
        /// draw_list_1 can be shorter than draw_list: with three files where the middle one has WE2
        /// off, draw_list gets 3 curves and draw_list_1 gets 2.
        /// </summary>
        private void mcs_struct_to_draw_list(MCSParameter mcs, List<MCS_data_struct> in_data)
        {
            PointPairList draw = new PointPairList();
            PointPairList draw_1= new PointPairList();
            for (int i = 0; i < in_data.Count; ++i)
            {
                if ((int)mcs.WE2Mode != (int)ALLConfig.WE2_mode.off)
                {
                    draw_1.Add(in_data[i].potential, in_data[i].current_2);
                }
                draw.Add(in_data[i].potential, in_data[i].current_1);
            }
            if ((int)mcs.WE2Mode != (int)ALLConfig.WE2_mode.off)
            {
                this.draw_list_1.Add(draw_1);
            }
            this.draw_list.Add(draw);
        }

        /// <summary>
        /// Unlike OnOverlay, every file, including the first, is read with temporary parameters, so
        /// this.mcs, fc and the labels stay as OnOverlay left them. The full accumulated curve
        /// lists are handed to the form again.
        /// </summary>
        public override void AddOverlay(List<List<float>> all_data, SECMMainForm secm_main, OverlayForm of)
        {
            List<MCS_data_struct> all_data_list_temp = new List<MCS_data_struct>();
            for (int i = 0; i < all_data.Count; ++i)
            {
                MCSParameter mcs_temp = new MCSParameter();
                all_data_list_temp = new List<MCS_data_struct>();
                this.mcs_file.load_bin(all_data[i], ref mcs_temp, ref all_data_list_temp, ref this.peak_data);
                mcs_struct_to_draw_list(mcs_temp, all_data_list_temp);
            }
            of.add_curve(this.draw_list);
            of.add_curve_we2(this.draw_list_1);
            of.overlay();
        }

    }
}
