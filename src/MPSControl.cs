/*
 * Runs one MPS experiment in the GUI. It sets up the graph and the parameter labels from the
 * stored parameters, sends the parameter set and the start, stop, pause and resume commands to the
 * device, and reads data packets on a background thread. PaintProc starts a UI timer, sends start,
 * sleeps Qtime seconds and then launches ReadingProc. ReadingProc decodes 512-byte buffers and
 * filters the points into the graph, then signals StopEvent or OutTimeEvent, which TimerProcess
 * polls to end the run. Finished points collect in all_data_list, which Save writes with mps and
 * peak_data. Load and the overlay methods rebuild points from saved float lists through
 * MPSFileControl.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using ZedGraph;

namespace SECMGUI
{
    /// <summary>
    /// MPS test.
    /// </summary>
    class MPSControl : ExpControl
    {
        /// <summary>
        /// Peak defaults written into saved files. set_peak replaces them, and so does every
        /// load_bin call in Load, OnOverlay and AddOverlay.
        /// </summary>
        private PeakDefault peak_data = new PeakDefault();

        // Set MPS Default Peak Data.
        public override void set_peak(PeakDefault peak){
            peak_data = peak;
        }

        public PeakDefault get_peak_data()
        {
            return peak_data;
        }
        //变量
        private FormConfig fc = new FormConfig();
        /// <summary>
        /// Parameters used for labels, the Y2 choice and Save. get_fc reloads them from
        /// TechniqueData, and Load and OnOverlay replace them from a file.
        /// </summary>
        private MPSParameter mps = new MPSParameter();
        private SECMMainForm mainForm;
        private SecmForm sf;
        private TechData current_tech;
        /// <summary>
        /// Last parameter reply decoded by read_for_protocol.
        /// </summary>
        private MPS_parameter_struct parameter_struct;

        //显示曲线
        private System.Windows.Forms.Timer zedgraph_refresh;
        /// <summary>
        /// Thread running ReadingProc; Resume checks IsAlive so that it does not start a second
        /// reader.
        /// </summary>
        private Thread reading;
        //单行设定
        private float Qtime;

        /// <summary>
        /// The reader sets StopEvent when a packet fails to decode and OutTimeEvent when a read
        /// fails. Both are auto-reset, so the WaitOne in TimerProcess that sees a signal also
        /// consumes it.
        /// </summary>
        AutoResetEvent StopEvent = new AutoResetEvent(false);
        AutoResetEvent OutTimeEvent = new AutoResetEvent(false);

        //按键
        public override void SetForm(SECMMainForm amain, IForm asf)
        {
            // The IForm passed in must be a SecmForm, or this cast throws InvalidCastException.
            sf = (SecmForm)asf;
            mainForm = amain;
            SecmForm.is_enable_close func_is_enable = GlobalParameter.experiment_state.is_enable_closed;
            
            // get_fc must run before CreateGraph2 so that fc already holds this technique's title,
            // axes and Y2 flag.
            get_fc();


            //设置窗口按键与图像
            sf.setControl(this);
            sf.CreateGraph2(fc);
            sf.setTech();
            sf.setLable(" ");
            mps_right_view rv = new mps_right_view(mps);
            List<one_line_in_right_view> rv_list = rv.get_right_view_list();
            show_right_viewer(rv_list);
        }
        //从单行配置参数重画曲线和设定表内容;
        private  void get_fc()
        {
            // Reads the technique and the MPS parameters fresh from global storage, so the graph
            // setup and a later Save use the current values.
            current_tech = TechSetting.getTechData();
            mps = TechniqueData.getMPSParameter();
            fc.setTitle(current_tech.GetTech());
            fc.setXAxis(current_tech.GetXAxis());
            fc.setYAxis(current_tech.GetYAxis());
            fc.setIsX2(false);
            fc.setYresult(current_tech.GetResult1());
            fc.setY2result(current_tech.GetResult2());
            //根据WE2 MODE 赋值 is y2.
            switch ((ALLConfig.WE2_mode)mps.WE2Mode)
            {
                case ALLConfig.WE2_mode.scan:
                    fc.setIsY2(true);
                    break;
                case ALLConfig.WE2_mode.constant_potential:
                    fc.setIsY2(true);
                    break;
                case ALLConfig.WE2_mode.off:
                    fc.setIsY2(false);
                    break;
                case ALLConfig.WE2_mode.different_scan:
                    fc.setIsY2(true);
                    break;
                case ALLConfig.WE2_mode.open_circuit_potential:
                    fc.setIsY2(true);
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Each line becomes "caption = value", with English or Chinese captions chosen by the
        /// current language.
        /// </summary>
        private void show_right_viewer(List<one_line_in_right_view> rv) 
        {
            for (int i = 0; i < rv.Count; i++)
            {
                if (ALLConfig.current_language == ALLConfig.language_mode.EN)
                    sf.setLable(rv[i].get_caption_name_en() + " = " + rv[i].get_value());
                else
                    sf.setLable(rv[i].get_caption_name_ch() + " = " + rv[i].get_value());
               
            }
        }
        /// <summary>
        /// Runs on the UI thread at each tick. Each WaitOne waits up to 10 ms, so a tick can take
        /// about 20 ms before the redraw. A decode end moves the state with last_packet and a read
        /// failure moves it with stop. Either one clears the running flag and stops the timer, but
        /// the graph is still redrawn once on that tick.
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


        /// <summary>
        /// Stop, Pause, resumecmd and start differ only in the command code they send: 7001, 7002,
        /// 7003 and 7000. Each reopens the device before writing. Stop does not end the reader
        /// itself; the run ends when the reader sees a failed read or an undecodable packet.
        /// </summary>
        public override void Stop()
        {
            ConfigData.ic.OpenFile();

            Data_stream mps_stream = new Data_stream();
            new Protocol_Analysis_up().encode_send_command(new send_command(7001f), ref mps_stream);
            ConfigData.ic.WriteFile(mps_stream);
        }
        public override void Pause()
        {
            ConfigData.ic.OpenFile();

            Data_stream mps_stream = new Data_stream();
            new Protocol_Analysis_up().encode_send_command(new send_command(7002f), ref mps_stream);
            ConfigData.ic.WriteFile(mps_stream);
        }
        public override void Resume()
        {
           
            // Needs the timer that PaintProc created; if PaintProc never ran, this call throws
            // NullReferenceException. The new timer ticks every 50 ms, while PaintProc's ticks
            // every 100 ms.
            zedgraph_refresh.Stop();
            zedgraph_refresh = new System.Windows.Forms.Timer();
            zedgraph_refresh.Tick += new EventHandler(TimerProcess);
            zedgraph_refresh.Interval = 50;
            zedgraph_refresh.Stop();
            zedgraph_refresh.Start();

            // Clearing both events before resume is sent keeps a leftover signal from ending the
            // resumed run on its first tick.
            StopEvent.Reset();
            OutTimeEvent.Reset();

            resumecmd();
            
            // A new reader thread starts with an empty data_list; ReadingProc appends it to
            // all_data_list when the run ends.
            if (reading == null || !reading.IsAlive)
            {
                reading = new Thread(ReadingProc);
                reading.Start();
            }
        }
        private void resumecmd()
        {
            ConfigData.ic.OpenFile();

            Data_stream mps_stream = new Data_stream();
            new Protocol_Analysis_up().encode_send_command(new send_command(7003f), ref mps_stream);
            ConfigData.ic.WriteFile(mps_stream);
            
        }

        private void start()
        { 
              ConfigData.ic.OpenFile();

            Data_stream mps_stream = new Data_stream();
            new Protocol_Analysis_up().encode_send_command(new send_command(7000f), ref mps_stream);
            ConfigData.ic.WriteFile(mps_stream); 
        }

        //GRAPH重画
        public override void PaintProc()
        {
            // The timer is created and the events are cleared before the start command goes out,
            // so the first ticks cannot see a signal from an earlier run.
            zedgraph_refresh = new System.Windows.Forms.Timer();
            zedgraph_refresh.Tick += new EventHandler(TimerProcess);
            zedgraph_refresh.Interval = 100;
            zedgraph_refresh.Stop();
            zedgraph_refresh.Start();

            StopEvent.Reset();
            OutTimeEvent.Reset();

            start();
           
            // Seconds become milliseconds, so a Qtime of 2.5 gives 2500 ms. This blocks the
            // calling thread, and the reader starts only after the wait.
            System.Threading.Thread.Sleep((int)(Qtime * 1000));
            TechniqueData.setStopped(false);
            sf.setRun(true);
            reading = new Thread(ReadingProc);
            reading.Start();
        }

     

        private void ReadingProc()
        {
           
            // This list is local to one reader thread. It is passed by ref to decode_MPS_data and
            // then passed whole to set_mps_data on each pass.
            List<MPS_data_struct> data_list = new List<MPS_data_struct>();
            
            mps_filter_data mfd = new mps_filter_data();
            while (true)
            {
                // A fresh 512-byte buffer for each read; the stream size is fixed at 512 whatever
                // the read returned.
                byte[] buffer = new byte[512];
                int res = ConfigData.ic.ReadFileSync(ref buffer); ;
                
                // A non-zero read result ends the run as stopped. The points gathered so far are
                // still published, and TimerProcess is signalled through OutTimeEvent.
                if (res != 0)
                {
                    all_data_list.AddRange(data_list);
                    OutTimeEvent.Set();
                    return;
                }

                MPS_data_stream mps_stream = new MPS_data_stream();
                mps_stream.size = 512;
                mps_stream.buffer = buffer;
                bool okedit = new Protocol_Analysis_up().decode_MPS_data(ref data_list, mps_stream);
                // This path ends the loop and reaches StopEvent below, which TimerProcess reports
                // as last_packet.
                if (!okedit)
                {
                    break;
                }
                  
                mfd.set_mps_data(data_list, sf);
                mfd.filter_y1_data();
                // The second current is filtered only when get_fc turned the Y2 axis on, that is,
                // when WE2 mode is anything but off.
                if (fc.getIsY2())
                    mfd.filter_y2_data();

            }

            // The list is published only after the loop ends, so Save keeps the previous run's
            // data until the reader finishes. After a pause the resumed points follow those read
            // before it.
            all_data_list.AddRange(data_list);

            
            StopEvent.Set();
         
            
        }
  

        //刷新参数
        //设置 并 读取遥控板设置
        //设置 GLOBAL DATA
        protected override void refresh_ir_dr_from_gui()
        {
           send_parameter();
        }

        /// <summary>
        /// Creates the global IRData on first use, then copies the stored MPS sensitivity into it.
        /// </summary>
        protected override void set_sensitivity()
        {
            if (GlobalParameter.irdata != null)
            {
                GlobalParameter.irdata.setSensitivity(TechniqueData.getMPSParameter().Sensitivity);
            }
            else
            {
                GlobalParameter.irdata = new IRData();
                GlobalParameter.irdata.setSensitivity(TechniqueData.getMPSParameter().Sensitivity);
            }
        }
        /// <summary>
        /// Encodes the parameters held in TechniqueData rather than the mps field, so a change
        /// stored there after get_fc is still sent.
        /// </summary>
        private void parameter_to_protocol(ref Data_stream mps_stream)
        {
          
                MPS_struct mps_struct = new MPS_struct(TechniqueData.getMPSParameter());
            new Protocol_Analysis_up().encode_MPS_struct(mps_struct, ref mps_stream);
        }

    
        
        private void send_protocol(Data_stream  mps_stream)
        { 
            ConfigData.ic.WriteFile(mps_stream);
        }

        /// <summary>
        /// This blocks on a reply from the device and stores pa.Xmax globally. The decoded result
        /// becomes the error code. A failed read gives the disconnected code.
        /// </summary>
        public int read_for_protocol()
        {
            Data_stream data_stream = new Data_stream();
            if (ConfigData.ic.ReadFile(ref data_stream) != 0)
            {
                return Err_Code.create_code_disconnectted().get_code();
            }
            MPS_parameter_struct pa = new MPS_parameter_struct();
            new Protocol_Analysis_up().decode_MPS_paramter_struct(ref pa, data_stream);
            parameter_struct = pa;
            GlobalParameter.Xmax = pa.Xmax;
            return (int)pa.result;
        }
        /// <summary>
        /// Steps run in this order: set the sensitivity, open the device, encode and write the
        /// parameters, then block on the device's reply. A failed open returns the disconnected
        /// code without sending anything.
        /// </summary>
        public Err_Code send_parameter()
        {
            set_sensitivity();
            if(ConfigData.ic.OpenFile()!=0)
                return Err_Code.create_code_disconnectted();
            Data_stream dr = new Data_stream();

            parameter_to_protocol(ref dr );

            send_protocol(dr);

            return new Err_Code(read_for_protocol());
        }



        /*
         * save,export,load部分
         * 
         */
         List<MPS_data_struct> all_data_list = new List<MPS_data_struct>();
        /// <summary>
        /// Shared by Save, Export, Load and the overlays. Export converts whatever state
        /// save_export_init left here, and only Save calls that method.
        /// </summary>
        MPSFileControl mps_file = new MPSFileControl();

         //save,export,load
        public override void Save(string path)
        {
            mps_file.save_export_init(all_data_list, mps, peak_data );
            List<List<float>> save_data2 = new List<List<float>>();
            List<float> save_p1 = new List<float>();
            mps_file.experiment_data_to_save_bin(ref save_data2, ref save_p1);
            new FileSaveLoad().savedata(save_data2, save_p1, current_tech, path);
        }
        public override void Export(string path)
        {
            List<List<float>> data_out = new List<List<float>>();
            List<one_line_in_export> out_list = new List<one_line_in_export>();
            mps_file.experiment_data_to_export_data(ref data_out, ref out_list);

            new FileSaveLoad().exportdata(data_out, out_list, current_tech, path);
        }

        public override void Load(List<float> data, SECMMainForm secm_main, IForm m_sf)
        {
            // A new list replaces the old one, so loaded points are not mixed with an earlier run.
            all_data_list = new List<MPS_data_struct>();
            mps_file.load_bin(data, ref mps, ref all_data_list, ref peak_data);

            // The parameters are stored globally first so that SetForm's get_fc reads them back.
            // For the axis sum below, two steps of 10 s and 20 s with the others zero over 3
            // cycles give 90 s.
            TechniqueData.setMPSParameter(mps);
            // The time axis ends where the loaded run ends, as the run's reply sets it.
            GlobalParameter.Xmax = (mps.StepTime1 + mps.StepTime2 + mps.StepTime3 + mps.StepTime4 + mps.StepTime5 + mps.StepTime6 + mps.StepTime7
                + mps.StepTime8 + mps.StepTime9 + mps.StepTime10 + mps.StepTime11 + mps.StepTime12) * mps.NumberOfCycles;
            // SetForm rebuilds the graph and labels from the loaded parameters; the loaded points
            // are then filtered and drawn through the same path the reader uses.
            SetForm(secm_main, m_sf);
            mps_filter_data mfd = new mps_filter_data();
            mfd.set_mps_data(all_data_list, sf);
            mfd.filter_y1_data();
            if (fc.getIsY2())
                mfd.filter_y2_data();
            sf.refresh_zedgraph();

            sf.set_peak(peak_data);
            sf.peak();

        }

        //Overlay Functions
        private List<ZedGraph.PointPairList> draw_list_1 = new List<PointPairList>();
        /// <summary>
        /// draw_list gets one WE1 curve for each loaded file, and draw_list_1 gets one WE2 curve
        /// for each file whose WE2 mode is not off. Neither list is cleared here, so each call
        /// hands the form the curves from all earlier calls as well.
        /// </summary>
        private List<ZedGraph.PointPairList> draw_list = new List<PointPairList>();
        /// <summary>
        /// all_data must hold at least one file, or all_data[0] throws. The first file's parameters
        /// become the global and displayed parameters and fix the axis setup; later files only add
        /// curves. Each load overwrites peak_data, so it ends up with the last file's peaks.
        /// </summary>
        public override void OnOverlay(List<List<float>> all_data, SECMMainForm secm_main, OverlayForm of)
        {

            //set tech name
            of.setTech(TechSetting.getTechData().GetTechName());

            //load first defaults / time is in second
            List<MPS_data_struct> data_list = new List<MPS_data_struct>();
            mps_file.load_bin(all_data[0], ref mps, ref data_list, ref peak_data);
            mps_struct_to_draw_list(mps, data_list);

            //global to gui mps values
            TechniqueData.setMPSParameter(mps);

            // Reads back the parameters just stored, so fc follows the first file's WE2 mode.
            get_fc();

            of.set_fc(fc);

            mps_right_view rv = new mps_right_view(mps);
            List<one_line_in_right_view> rv_list = rv.get_right_view_list();

            for (int j = 0; j < rv_list.Count; j++)
            {
                if (ALLConfig.current_language == ALLConfig.language_mode.EN)
                    of.setLable(rv_list[j].get_caption_name_en() + " = " + rv_list[j].get_value());
                else
                    of.setLable(rv_list[j].get_caption_name_ch() + " = " + rv_list[j].get_value());
               
            }

            //remainders curve  / time is in second
            for (int i = 1; i < all_data.Count; i++)
            {
                MPSParameter temp_mps = new MPSParameter();
                data_list = new List<MPS_data_struct>();
                mps_file.load_bin(all_data[i], ref temp_mps, ref data_list, ref peak_data);
                mps_struct_to_draw_list(temp_mps,data_list);
            }
            of.add_curve(draw_list);
            of.add_curve_we2(draw_list_1);
            of.overlay();


        }

        /// <summary>
        /// The mps parameter hides the field of the same name. Time goes on X and current on Y.
        /// Because WE2 curves are added only for files with WE2 on, index n in draw_list_1 need not
        /// be the same file as index n in draw_list.
        /// </summary>
        private void mps_struct_to_draw_list(MPSParameter mps, List<MPS_data_struct> in_data)
        {
            PointPairList pp = new PointPairList();
            PointPairList pp1 = new PointPairList();

            for (int i = 0; i < in_data.Count; i++)
            {
                if ((ALLConfig.WE2_mode)mps.WE2Mode != ALLConfig.WE2_mode.off)
                    pp1.Add(in_data[i].time, in_data[i].current_2);
                pp.Add(in_data[i].time, in_data[i].current_1);
           
            }
            if ((ALLConfig.WE2_mode)mps.WE2Mode != ALLConfig.WE2_mode.off)
                draw_list_1.Add(pp1);
            draw_list.Add(pp);
        }

        /// <summary>
        /// Unlike OnOverlay, every file here, the first included, only adds curves, and the
        /// displayed parameters and axes stay as they were set before.
        /// </summary>
        public override void AddOverlay(List<List<float>> all_data, SECMMainForm secm_main, OverlayForm of)
        {

            List<MPS_data_struct> data_list = new List<MPS_data_struct>();

            //remainders curve  / time is in second
            for (int i = 0; i < all_data.Count; i++)
            {
                MPSParameter temp_mps = new MPSParameter();
                data_list = new List<MPS_data_struct>();
                mps_file.load_bin(all_data[i], ref temp_mps, ref data_list, ref peak_data);
                mps_struct_to_draw_list(temp_mps, data_list);
            }
            of.add_curve(draw_list);
            of.add_curve_we2(draw_list_1);
            of.overlay();


        }
    }
}
