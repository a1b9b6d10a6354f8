/*
 * Runs one scan on the instrument and shows it: commands are encoded and written through
 * ConfigData.ic, 512-byte data packets are read on a background thread, and the decoded potential
 * and current points are plotted. The reader thread and a UI timer share all_data_list and two
 * reset events. The thread signals how it ended, and on its next tick the timer updates the
 * experiment state and stops itself. SetForm must run before any run or plot call, since every UI
 * call goes through sf and get_fc sets whether the second current is drawn.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using ZedGraph;

namespace SECMGUI
{
    class SWVControl : ExpControl
    {
        SWVFileControl swv_file = new SWVFileControl();

        /// <summary>
        /// Second-current overlay curves. The list lives as long as this object, so each overlay
        /// call adds to the curves of earlier calls.
        /// </summary>
        List<PointPairList> draw_list_1 = new List<PointPairList>();

        #region >>>>>>> variable
      
        private SWV_parameter_struct parameter_struct;
        private System.Windows.Forms.Timer zedgraph_refresh;
      
        private Thread reading;

        /// <summary>
        /// Set by the reader when the decoder reports the end of data. WaitOne clears this
        /// AutoResetEvent when it returns true, so each signal is handled once.
        /// </summary>
        AutoResetEvent StopEvent = new AutoResetEvent(false);
        /// <summary>
        /// Set by the reader when a synchronous read fails.
        /// </summary>
        AutoResetEvent OutTimeEvent = new AutoResetEvent(false);
        /// <summary>
        /// Seconds PaintProc sleeps after the start command, multiplied by 1000 for Sleep: 1.5
        /// gives 1500 ms, and 0 gives no wait.
        /// </summary>
        float Qtime;
        SECMMainForm mainForm;
        /// <summary>
        /// Passed to load_bin on Load and appended by each reader thread when it exits. Save hands
        /// it to swv_file.
        /// </summary>
        List<SWV_data_struct> all_data_list = new List<SWV_data_struct>();
        #endregion
       
        #region >>>>>>> read to file
        /// <summary>
        /// Round-trips the data through swv_file into float rows plus a parameter list, then writes
        /// them with current_tech, which only get_fc assigns.
        /// </summary>
        public override void Save(string path) 
        {
            swv_file.save_export_init(all_data_list, swv, peak_data);
            List<List<float>> data_to_save = new List<List<float>>();

            List<float> swv_p = new List<float>();
            swv_file.experiment_data_to_save_bin(ref data_to_save, ref swv_p);
            new FileSaveLoad().savedata(data_to_save, swv_p, current_tech, path);      
        }
        /// <summary>
        /// Passes swv_file no data, so the export rests on what that helper already holds.
        /// </summary>
        public override void Export(string path)
        {
            List<List<float>> export_data = new List<List<float>>();
            List<one_line_in_export> export_protocol = new List<one_line_in_export>();
            swv_file.experiment_data_to_export_data(ref export_data, ref export_protocol);
            new FileSaveLoad().exportdata(export_data, export_protocol,  current_tech, path);
        }        
        #endregion

        #region >>>>>>> public function 
        /// <summary>
        /// Graph settings filled by get_fc. Its second-axis flag also decides whether Load and
        /// ReadingProc plot the second current.
        /// </summary>
        FormConfig fc = new FormConfig();
        SWVParameter swv = new SWVParameter();
        /// <summary>
        /// Publishes the decoded swv to TechniqueData before SetForm, because SetForm calls get_fc,
        /// which reads the parameter back from there and sets the second axis from its WE2Mode.
        /// Points are then replayed through the load variants of the filter, and the peaks are
        /// drawn last.
        /// </summary>
        public override void Load(List<float> data, SECMMainForm secm_main, IForm m_sf)
        {
            all_data_list = new List<SWV_data_struct>();

            swv_file.load_bin(data, ref swv, ref all_data_list,ref peak_data);
            TechniqueData.setSWVParameter(swv);
            SetForm(secm_main, m_sf);
            swv_filter_data s_fd = new swv_filter_data();
            s_fd.set_swv_data(all_data_list, sf);
            s_fd.filter_y1_data_load();
            if (fc.getIsY2())
            {
                s_fd.filter_y2_data_load();
            }           
            sf.refresh_zedgraph();
            sf.set_peak(peak_data);
            sf.peak();
        }
        List<PointPairList> draw_list = new List<PointPairList>();
        /// <summary>
        /// The first entry supplies the parameter labels and graph settings. Every later entry is
        /// decoded into its own parameter object and adds only curves.
        /// </summary>
        public override void OnOverlay(List<List<float>> all_data, SECMMainForm secm_main, OverlayForm of)
        {
            of.setTech(TechSetting.getTechData().GetTechName());

            List<SWV_data_struct> swv_data = new List<SWV_data_struct>();
            swv_file.load_bin(all_data[0], ref swv, ref swv_data, ref peak_data);
            swv_struct_to_draw_list(swv, swv_data);
            
            // Published before get_fc because get_fc replaces swv with the value held in
            // TechniqueData.
            TechniqueData.setSWVParameter(swv);
            get_fc();
            of.set_fc(fc);

            swv_right_view srv = new swv_right_view(swv);
            List<one_line_in_right_view> view_l = srv.get_right_view_list();
            for (int i = 0; i < view_l.Count; i++)
            {
                if (ALLConfig.current_language == ALLConfig.language_mode.EN)
                {
                    of.setLable(view_l[i].get_caption_name_en() + " = " + view_l[i].get_value());
                }
                else
                {
                    of.setLable(view_l[i].get_caption_name_ch() + " = " + view_l[i].get_value());
                }
            }
            for (int i = 1; i < all_data.Count; i++)
            {
                SWVParameter swv_l = new SWVParameter();
                swv_data = new List<SWV_data_struct>();
                swv_file.load_bin(all_data[i], ref swv_l, ref swv_data, ref peak_data);
                swv_struct_to_draw_list(swv_l, swv_data);
            }
            of.add_curve(draw_list);
            of.add_curve_we2(draw_list_1);
            of.overlay();
        }
        /// <summary>
        /// Builds one curve of potential against the first current and, unless WE2Mode truncates to
        /// 1, one against the second. The two lists can then fall out of step: files with modes 0,
        /// 1 and 0 give three curves in draw_list but two in draw_list_1.
        /// </summary>
        private void swv_struct_to_draw_list(SWVParameter swv, List<SWV_data_struct> in_data)
        {
            PointPairList curve_1 = new PointPairList();
            PointPairList curve_2 = new PointPairList();
            for (int j = 0; j < in_data.Count; j++)
            {
                if ((int)swv.WE2Mode != 1)
                {
                    curve_2.Add(in_data[j].potential, in_data[j].current_2);
                }
                curve_1.Add(in_data[j].potential, in_data[j].current_1);
            }
            if ((int)swv.WE2Mode != 1)
            {
                draw_list_1.Add(curve_2);
            }
            draw_list.Add(curve_1);
        }
        /// <summary>
        /// Unlike OnOverlay, this decodes every entry, leaves the labels and graph settings alone,
        /// and passes the whole accumulated lists to the form again.
        /// </summary>
        public override void AddOverlay(List<List<float>> all_data, SECMMainForm secm_main, OverlayForm of)
        {
            List<SWV_data_struct> swv_data = new List<SWV_data_struct>();
            for (int i = 0; i < all_data.Count; i++)
            {
                SWVParameter swv_l = new SWVParameter();
                swv_data = new List<SWV_data_struct>();
                swv_file.load_bin(all_data[i], ref swv_l, ref swv_data, ref peak_data);
                swv_struct_to_draw_list(swv_l, swv_data);
            }
            of.add_curve(draw_list);
            of.add_curve_we2(draw_list_1);
            of.overlay();
        }

        #endregion
          
        #region >>>>>>> get data thread

        /// <summary>
        /// Waits up to 10 ms on each event, so one tick can hold the UI thread for 20 ms. A normal
        /// end moves the state with last_packet and a failed read with stop. Both clear the run
        /// flag and stop the timer, and the graph is still refreshed on that tick so the final
        /// points appear.
        /// </summary>
        private void TimerProcess(Object myObject, EventArgs myEventArgs)
        {
            if (StopEvent.WaitOne(10, true) == true) //实验正常结束  receive last packet
            {
                GlobalParameter.experiment_state.state_migrate(ExperimentState.msg.last_packet);
                sf.setRun(false);
                zedgraph_refresh.Stop();            
            }
            if (OutTimeEvent.WaitOne(10, true) == true) //读取线程超时退出
            {
                GlobalParameter.experiment_state.state_migrate(ExperimentState.msg.stop);
                sf.setRun(false);
                zedgraph_refresh.Stop();
            }
            sf.refresh_zedgraph();
        }
        /// <summary>
        /// Opens the connection and writes one encoded command. The timer and reader are not
        /// touched here; they stop through the reader's own end of data or read failure.
        /// </summary>
        public override void Stop()
        {
            ConfigData.ic.OpenFile();
            Data_stream d_s = new Data_stream();
            Protocol_Analysis_up pau = new Protocol_Analysis_up();
            send_command command_8001 = new send_command(7001);
            pau.encode_send_command(command_8001, ref d_s);
            ConfigData.ic.WriteFile(d_s);
          
        }
        /// <summary>
        /// Sends one command and leaves the timer and the reader thread running.
        /// </summary>
        public override void Pause()
        {
            ConfigData.ic.OpenFile();
            Data_stream d_s = new Data_stream();
            Protocol_Analysis_up pau = new Protocol_Analysis_up();
            send_command command_8002 = new send_command(7002);
            pau.encode_send_command(command_8002, ref d_s);
            ConfigData.ic.WriteFile(d_s);

        }
        /// <summary>
        /// Restarts after a pause with a fresh 50 ms timer and cleared events, so an old signal
        /// cannot end the resumed run at once. It then sends the resume command and starts a new
        /// reader only if the old one has exited.
        /// </summary>
        public override void Resume()
        {

            // Stopped before being replaced; otherwise the old timer would keep ticking beside the
            // new one.
            zedgraph_refresh.Stop();

            zedgraph_refresh = new System.Windows.Forms.Timer();
            zedgraph_refresh.Tick += new EventHandler(TimerProcess);
            zedgraph_refresh.Interval = 50;
            zedgraph_refresh.Stop();
            zedgraph_refresh.Start();

            StopEvent.Reset();
            OutTimeEvent.Reset();

            resumecmd();

            // A new reader starts with an empty list; its points are appended to all_data_list
            // when it finishes.
            if (reading == null || !reading.IsAlive)
            {
                reading = new System.Threading.Thread(new System.Threading.ThreadStart(ReadingProc));
                reading.Start();
            }
        }
        private void resumecmd()
        {
            ConfigData.ic.OpenFile();
            Data_stream d_s = new Data_stream();
            Protocol_Analysis_up pau = new Protocol_Analysis_up();
            send_command command_8003 = new send_command(7003);
            pau.encode_send_command(command_8003, ref d_s);
            ConfigData.ic.WriteFile(d_s);

        }
        private void start()
        {
            ConfigData.ic.OpenFile();
            Data_stream d_s = new Data_stream();
            Protocol_Analysis_up pau = new Protocol_Analysis_up();
            send_command command_8000 = new send_command(7000);
            pau.encode_send_command(command_8000, ref d_s);
            ConfigData.ic.WriteFile(d_s);

        }
        /// <summary>
        /// Order matters: the timer and cleared events are ready before the start command. Sleep
        /// then blocks the calling thread for Qtime, and only after that is the run flagged and the
        /// reader thread started.
        /// </summary>
        public override void PaintProc()
        {
            //zedgraph refresh
            zedgraph_refresh = new System.Windows.Forms.Timer();
            zedgraph_refresh.Tick += new EventHandler(TimerProcess);

            zedgraph_refresh.Interval = 100 ;
            zedgraph_refresh.Stop();
            zedgraph_refresh.Start();

            //reset event 
            StopEvent.Reset();
            OutTimeEvent.Reset();

            start();
            System.Threading.Thread.Sleep((int)(Qtime * 1000.0f ));
            TechniqueData.setStopped(false);
            sf.setRun(true);
            //read data thread
            reading = new System.Threading.Thread(new System.Threading.ThreadStart(ReadingProc));
            reading.Start();
        }


        /// <summary>
        /// Loops on 512-byte synchronous reads until a read fails or the decoder returns false,
        /// then appends m_data to all_data_list and sets the matching event. The decoder fills
        /// m_data by ref, and the same list goes to the filter on each pass. The filter's cursors
        /// draw only entries past those already drawn, so growth from 10 to 25 entries draws
        /// entries 10 to 24.
        /// </summary>
        private void ReadingProc()
        {
            List<SWV_data_struct> m_data = new List<SWV_data_struct>();
            swv_filter_data s_fd = new swv_filter_data();
            while (true)
            {
                 byte []buffer_data = new byte[512];

                 int flag_doing = ConfigData.ic.ReadFileSync(ref buffer_data);

                // A nonzero return means the read failed: the points read so far are kept and the
                // timeout event is set.
                if (flag_doing != 0)
                {
                    all_data_list.AddRange(m_data);
                    OutTimeEvent.Set();
                    return;
                }         
                SWV_data_stream sds = new SWV_data_stream();
                sds.size = 512;
                sds.buffer = buffer_data;
                Protocol_Analysis_up pau = new Protocol_Analysis_up();
                if (pau.decode_SWV_data(ref  m_data, sds) == false)
                {
                    break;
                }

                s_fd.set_swv_data(m_data, sf);
                s_fd.filter_y1_data();
                if (fc.getIsY2())
                {
                    s_fd.filter_y2_data();
                }
            }
            all_data_list.AddRange(m_data);
            StopEvent.Set();
        }
        #endregion
     
        #region >>>>>>> Set parameter
        protected override void refresh_ir_dr_from_gui()
        {
            send_parameter();
        }
        /// <summary>
        /// Creates the shared IRData on first use, then gives it the sensitivity of the published
        /// parameter.
        /// </summary>
        protected override void set_sensitivity()
        {
            if (GlobalParameter.irdata != null)
            {
                GlobalParameter.irdata.setSensitivity(TechniqueData.getSWVParameter().Sensitivity);
            }
            else
            {
                GlobalParameter.irdata = new IRData();
                GlobalParameter.irdata.setSensitivity(TechniqueData.getSWVParameter().Sensitivity);
            }
        }
        /// <summary>
        /// Encodes the parameter held in TechniqueData, not the swv field, so the published value
        /// is what gets written to the instrument.
        /// </summary>
        private void parameter_to_protocol(ref Data_stream swv_stream)
        {

            SWV_struct swv_struct = new SWV_struct(TechniqueData.getSWVParameter());
            Protocol_Analysis_up pau = new Protocol_Analysis_up();
            pau.encode_SWV_struct(swv_struct, ref swv_stream);
        }
        private void send_protocol(Data_stream swv_stream)
        {
            ConfigData.ic.WriteFile(swv_stream);
        }
        /// <summary>
        /// Reads the instrument reply to the settings and returns its result code. A failed read
        /// gives the disconnected code.
        /// </summary>
        public int read_for_protocol()
        {

            Data_stream d_s = new Data_stream();
            if (ConfigData.ic.ReadFile(ref d_s) != 0)
            {
                return Err_Code.create_code_disconnectted().get_code();
            }
            SWV_parameter_struct swv_struct_r = new SWV_parameter_struct();
            Protocol_Analysis_up pau = new Protocol_Analysis_up();
            pau.decode_SWV_paramter_struct(ref swv_struct_r, d_s);
            parameter_struct = swv_struct_r;
            return (int)swv_struct_r.result;
        }
        /// <summary>
        /// Sets sensitivity before opening the connection. If opening fails, nothing is sent and
        /// the disconnected code is returned; otherwise the settings are written and the reply read
        /// by read_for_protocol decides the result.
        /// </summary>
        public Err_Code send_parameter()
        {
            set_sensitivity();

            ///<<<< open file
            if (ConfigData.ic.OpenFile() != 0)
            {
                return Err_Code.create_code_disconnectted();
            }
           
            Data_stream d_s = new Data_stream();

            parameter_to_protocol(ref d_s);
            send_protocol(d_s);
            return new Err_Code(read_for_protocol());
        }


        #endregion
    
        #region >>>>>>> fc

        /// <summary>
        /// The form every UI call goes through; only SetForm assigns it.
        /// </summary>
        SecmForm sf;

        /// <summary>
        /// get_fc runs before CreateGraph because the graph is built from fc. The label area is
        /// reset with a blank line before the parameter lines are added.
        /// </summary>
        public override void SetForm(SECMMainForm amain,IForm asf)
        {            
            sf = (SecmForm)asf;            
            mainForm = amain;
            SecmForm.is_enable_close sf_delegate = GlobalParameter.experiment_state.is_enable_closed;
            get_fc();
            sf.setControl(this);
            sf.CreateGraph(fc);
            sf.setTech();
            sf.setLable(" ");
            swv_right_view srv = new swv_right_view(swv);
            show_right_viewer(srv.get_right_view_list());
        }
        TechData current_tech;
        /// <summary>
        /// Reloads swv from TechniqueData and copies the title, axes and result names from the
        /// current tech data. The second X axis is always off.
        /// </summary>
        private void get_fc()
        {

            current_tech = TechSetting.getTechData();
            swv = TechniqueData.getSWVParameter();
            fc.setTitle(current_tech.GetTech());
            fc.setXAxis(current_tech.GetXAxis());
            fc.setYAxis(current_tech.GetYAxis());
            fc.setIsX2(false);
            fc.setYresult(current_tech.GetResult1());
            fc.setY2result(current_tech.GetResult2());
            // Only Off hides the second axis; every other known mode shows it, and an unknown
            // code keeps the previous setting.
            switch ((int)swv.WE2Mode)
            {
                case (int)ALLConfig.WE2_mode.constant_potential :
                    {
                        fc.setIsY2(true);
                        break;
                    }
                case (int)ALLConfig.WE2_mode.different_scan :
                    {
                        fc.setIsY2(true);
                        break;
                    }
                case (int)ALLConfig.WE2_mode.off :
                    {
                        fc.setIsY2(false);
                        break;
                    }
                case (int)ALLConfig.WE2_mode.open_circuit_potential :
                    {
                        fc.setIsY2(true);
                        break;
                    }
                case (int)ALLConfig.WE2_mode.scan :
                    {
                        fc.setIsY2(true);
                        break;
                    }
            }           
        }

     
        /// <summary>
        /// Adds one label per line, using English captions when the language is EN and Chinese
        /// captions for any other setting.
        /// </summary>
        private void show_right_viewer(List<one_line_in_right_view> rv)
        {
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
#endregion
 
        #region >>>>>>>  peak file

        /// <summary>
        /// Replaced by set_peak and passed by ref to every load_bin call. Save and Load use
        /// whatever it holds at that moment.
        /// </summary>
        PeakDefault peak_data  = new PeakDefault();
        public override void set_peak(PeakDefault peak) 
        {
            peak_data = peak;        
        }
        
        public  PeakDefault get_peak_data()
        {
            return peak_data;
        }

        #endregion


    }
}
