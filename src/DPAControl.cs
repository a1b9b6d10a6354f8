/*
 * Runs one experiment of the ExpControl family: it sends parameter and command packets over
 * ConfigData.ic, reads result packets on a background thread, and draws them through the SecmForm.
 * PaintProc starts a UI timer and the reader thread. ReadingProc decodes and filters the data,
 * then signals the timer through StopEvent (normal end) or OutTimeEvent (read error). The timer
 * moves the experiment state and stops itself. The samples gathered in all_data_list feed Save,
 * while Load, OnOverlay and AddOverlay rebuild curves from saved float lists through dpa_file.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;

using ZedGraph;

namespace SECMGUI
{
    class DPAControl : ExpControl
    {
        #region Variable
        /// <summary>
        /// Set once by ReadingProc after a normal end of data and consumed by TimerProcess; as an
        /// AutoResetEvent it clears on the successful wait, so the end is handled on one tick only.
        /// </summary>
        private AutoResetEvent StopEvent = new AutoResetEvent(false);

        /// <summary>
        /// Set by ReadingProc when a read returns a nonzero value; handled like StopEvent but moves
        /// the state machine with the stop message instead of last_packet.
        /// </summary>
        private AutoResetEvent OutTimeEvent = new AutoResetEvent(false);

        private DPA_parameter_struct parameter_struct;

        /// <summary>
        /// Written by the reader thread at its exit and read by Save; Resume appends further runs
        /// after it rather than replacing it.
        /// </summary>
        private List<DPA_data_struct> all_data_list = new List<DPA_data_struct>();

        /// <summary>
        /// Recreated by PaintProc and Resume, so Resume needs PaintProc to have run first or the
        /// Stop call on it throws on null.
        /// </summary>
        private System.Windows.Forms.Timer zedgraph_refresh;
        private Thread reading=null;
        /// <summary>
        /// Seconds to wait after the start packet; PaintProc multiplies by 1000 and truncates, so
        /// 0.0015 becomes 1 ms.
        /// </summary>
        private float Qtime;

        private SECMMainForm mainForm;
        private FormConfig fc = new FormConfig();
        private DPAParameter dpa = new DPAParameter();
        private PeakDefault peak_data = new PeakDefault();
        private DPAFileControl dpa_file = new DPAFileControl();
        /// <summary>
        /// Overlay curves for the second working electrode, one list per loaded file whose WE2Mode
        /// is not 1; never cleared here, so curves from earlier overlay calls remain.
        /// </summary>
        private List<PointPairList> draw_list_1 = new List<PointPairList>();
        private List<PointPairList> draw_list = new List<PointPairList>();

        private SecmForm sf = null;
        private TechData current_tech;
        #endregion

        #region Function

        #region  Timer Process
        /// <summary>
        /// Runs on each tick: it checks each completion event with a 10 ms wait, so a tick can
        /// block up to 20 ms. It then redraws the graph even on the tick that ends the run, so the
        /// last points appear.
        /// </summary>
        private void TimerProcess(object myObject,
                                   EventArgs myEventArgs)
        {
            // 从读线程中收到完成信号，即数据已经发完
            if (this.StopEvent.WaitOne(10, true) == true)
            {
                GlobalParameter.experiment_state.state_migrate(ExperimentState.msg.last_packet);
                sf.setRun(false);
                this.zedgraph_refresh.Stop();
            }

            // 从读线程中收到超时退出的信号，因下位机关闭导致
            if (this.OutTimeEvent.WaitOne(10, true) == true)
            {
                GlobalParameter.experiment_state.state_migrate(ExperimentState.msg.stop);
                sf.setRun(false);
                this.zedgraph_refresh.Stop();
            }

            sf.refresh_zedgraph();
        }

        #endregion

        #region OverRidden Function
        /// <summary>
        /// Stop, Pause, resumecmd and start share one pattern: open the link, encode a single
        /// command code into a Data_stream and write it; only the code differs, and the result of
        /// OpenFile and WriteFile is ignored.
        /// </summary>
        public override void Stop()
        {
		    ConfigData.ic.OpenFile();
            send_command send_package = new send_command(7001f);
            Data_stream out_stream=new Data_stream ();

            Protocol_Analysis_up pc = new Protocol_Analysis_up();
            pc.encode_send_command(send_package, ref  out_stream );
            ConfigData.ic.WriteFile(out_stream);
        }

        public override void Pause()
        {
            ConfigData.ic.OpenFile();
            send_command send_package = new send_command(7002f);
            Data_stream out_stream = new Data_stream();

            Protocol_Analysis_up pc = new Protocol_Analysis_up();
            pc.encode_send_command(send_package, ref out_stream);
           ConfigData.ic.WriteFile(out_stream);
        }

        public override void Resume()
        {
            // Replaces the timer with a 50 ms one, twice the rate PaintProc uses, after stopping
            // the old one so two timers never tick into TimerProcess together.
            this.zedgraph_refresh.Stop();
            this.zedgraph_refresh = new System.Windows.Forms.Timer();
            this.zedgraph_refresh.Tick += new System.EventHandler(this.TimerProcess);
            this.zedgraph_refresh.Interval = 50;

            this.zedgraph_refresh.Stop();
            this.zedgraph_refresh.Start();
            // Clears any end signal left from before the pause so the first tick does not stop the
            // resumed run at once.
            this.StopEvent.Reset();
            this.OutTimeEvent.Reset();
            resumecmd();
            // A new reader starts with an empty data_list and appends it at its end to
            // all_data_list, after the samples read before the pause.
            if (this.reading == null || !this.reading.IsAlive)
            {
                this.reading = new Thread(new ThreadStart(this.ReadingProc));
                reading.Start();
            }
        }
        private void resumecmd()
        {
            ConfigData.ic.OpenFile();
            send_command resume_package = new send_command(7003f);
            Data_stream out_stream = new Data_stream();
            Protocol_Analysis_up pc = new Protocol_Analysis_up();
            pc.encode_send_command(resume_package, ref out_stream);
            ConfigData.ic.WriteFile(out_stream);
        }
        private void start() 
        {
            ConfigData.ic.OpenFile();
            send_command send_package = new send_command(7000f); 
            Data_stream out_stream=new Data_stream();

            Protocol_Analysis_up pc = new Protocol_Analysis_up();

            pc.encode_send_command(send_package, ref  out_stream );
            ConfigData.ic.WriteFile(out_stream);
        }

        /// <summary>
        /// Sets up a 100 ms refresh timer and clears both events before sending the start command,
        /// then waits Qtime seconds before marking the experiment running and launching the reader.
        /// </summary>
        public override void PaintProc()
        {
            this.zedgraph_refresh = new System.Windows.Forms.Timer();
            this.zedgraph_refresh.Tick += new System.EventHandler(this.TimerProcess);
            this.zedgraph_refresh.Interval = 100;

            this.zedgraph_refresh.Stop();
            this.zedgraph_refresh.Start();
            this.StopEvent.Reset();
            this.OutTimeEvent.Reset();
            
            start();
            
            // Blocks the calling thread; for example Qtime 1.25 waits 1250 ms.
            Thread.Sleep((int)((Qtime) * (1000)));
            
            TechniqueData.setStopped(false);
            sf.setRun(true);

            this.reading = new Thread(new ThreadStart(this.ReadingProc));
            reading.Start();

        } 
        /// <summary>
        /// Loops reading 512-byte blocks. A nonzero return from ReadFileSync ends with
        /// OutTimeEvent, and a failed decode ends the loop with StopEvent. Both paths append the
        /// collected samples to all_data_list first.
        /// </summary>
        private void ReadingProc()
        {

            List<DPA_data_struct> data_list = new List<DPA_data_struct>();
            dpa_filter_data ddata = new dpa_filter_data();


            while (true)
            {
                // A fresh buffer per read, since ods keeps a reference to it and the decoder reads
                // from it.
                byte[] data_buffer = new byte[512];
                int len=0;
                len = ConfigData.ic.ReadFileSync(ref  data_buffer);
                if (len != 0) 
                {
                    all_data_list.AddRange(data_list);
                    this.OutTimeEvent.Set();						//下位机关闭自主退出
                    return;
                }

                DPA_data_stream ods = new DPA_data_stream();
                ods.size = 512;
                ods.buffer = data_buffer;

                // decode_DPA_data fills data_list by reference; its false result is the loop's
                // only normal exit.
                if (new Protocol_Analysis_up().decode_DPA_data(ref data_list, ods) != true) 
                {
                    break;
                }

                // The whole accumulated list is passed to the filter each pass, not just the new
                // block.
                ddata.set_dpa_data(data_list,sf);

                ddata.filter_y1_data();
                // Y2 filtering follows the flag get_fc derived from WE2Mode.
                if (fc.getIsY2())
                {
                    ddata.filter_y2_data();
                }

            }

            // The list is assigned before StopEvent is set. Once TimerProcess sees the signal,
            // all_data_list already holds the finished run, the points read before a pause first.
            all_data_list.AddRange(data_list);
            this.StopEvent.Set();

        }
        #endregion

        #region DPA communicate

        protected override void refresh_ir_dr_from_gui()
        {
            this.send_parameter();
        }

        protected override void set_sensitivity()
        {
            // Creates the shared IRData on first use, so the sensitivity is always applied to an
            // existing object.
            if (GlobalParameter.irdata != null)
            {
                GlobalParameter.irdata.setSensitivity(TechniqueData.getDPAParameter().Sensitivity);
            }
            else
            {
                GlobalParameter.irdata = new IRData();
                GlobalParameter.irdata.setSensitivity(TechniqueData.getDPAParameter().Sensitivity);
            }
        }

        private void parameter_to_protocol(ref Data_stream dpa_stream) 
        {
            DPA_struct dpa_struct = new DPA_struct(TechniqueData.getDPAParameter());
            Protocol_Analysis_up pc = new Protocol_Analysis_up();
            pc.encode_DPA_struct(dpa_struct, ref dpa_stream);
        }

        private void send_protocol( Data_stream dpa_stream) 
        {

            ConfigData.ic.WriteFile(dpa_stream);

        }

        //antother modul may use  is common function;
        public int read_for_protocol() 
        {
            Data_stream dpa_stream=new Data_stream ();

            // A nonzero ReadFile result is mapped to the disconnected error code without decoding
            // anything, and parameter_struct keeps its old value.
            if (ConfigData.ic.ReadFile(ref dpa_stream) != 0)
            {
                return Err_Code.create_code_disconnectted().get_code();
            }
            DPA_parameter_struct dpa_parameter=new DPA_parameter_struct ();
            new Protocol_Analysis_up().decode_DPA_paramter_struct(ref dpa_parameter,dpa_stream );
            this.parameter_struct = dpa_parameter;

            // On success the device's result field becomes the return value and parameter_struct
            // holds the decoded reply.
            return (int)dpa_parameter.result;
        }

        //another modul may use common function;
        public Err_Code send_parameter() 
        {
            // Sensitivity is stored before the link is opened, so it changes even when the send
            // then fails.
            set_sensitivity();
            int open = ConfigData.ic.OpenFile();
           if( open != 0)
            {
                return Err_Code.create_code_disconnectted();
            }

            Data_stream dpa_stream = new Data_stream();
            parameter_to_protocol(ref dpa_stream);
            // Write failure is not checked here; only the reply read by read_for_protocol decides
            // the returned code.
            send_protocol( dpa_stream);
            int re = read_for_protocol();
            return new Err_Code(re);
        }
        

        #endregion

        #region Form

        //before we show the form
        public override void SetForm(SECMMainForm amain, IForm asf)
        {
            // The cast throws if asf is not a SecmForm.
            sf =(SecmForm) asf;
            mainForm = amain;
            SecmForm.is_enable_close b = new SecmForm.is_enable_close(GlobalParameter.experiment_state.is_enable_closed);
            // get_fc must come before CreateGraph because CreateGraph receives the fc it fills.
            get_fc();
            sf.setControl(this);

            sf.CreateGraph(fc);
            sf.setTech();
            // A blank label first, then one label per parameter line.
            sf.setLable(" ");
            dpa_right_view rightview = new dpa_right_view(dpa);
            show_right_viewer(rightview.get_right_view_list());
        }

        private void get_fc()
        {
            current_tech = TechSetting.getTechData();
            dpa = TechniqueData.getDPAParameter();
            fc.setTitle(current_tech.GetTech());
            fc.setXAxis(current_tech.GetXAxis());
            fc.setYAxis(current_tech.GetYAxis());
            fc.setIsX2(false);

            fc.setYresult(current_tech.GetResult1());
            fc.setY2result(current_tech.GetResult2());
            // Modes 2, 3, 4 and 5 enable the second Y axis and 1 disables it. Any other value
            // leaves the flag from the previous call, since fc is reused across calls.
            switch ((int)dpa.WE2Mode)
            {
                case 2:
                    {
                        fc.setIsY2(true);
                        break;
                    }
                case 4:
                    {
                        fc.setIsY2(true);
                        break;
                    }
                case 1:
                    {
                        fc.setIsY2(false);
                        break;
                    }
                case 5:
                    {
                        fc.setIsY2(true);
                        break;
                    }
                case 3:
                    {
                        fc.setIsY2(true);
                        break;
                    }
                default:
                    break;
            }
        }

        /// <summary>
        /// Each entry becomes a "caption = value" label, using the English caption when the
        /// language is EN and the other caption otherwise.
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

        #region Peak

        public override void set_peak(PeakDefault peak)
        {
            peak_data = peak;
        }
       
        public PeakDefault get_peak_data() 
        {
            return peak_data;
        }
        #endregion

        #region File

        /// <summary>
        /// save_export_init gets the collected samples, parameters and peaks before conversion to
        /// float lists, then FileSaveLoad writes them with the current technique.
        /// </summary>
        public override void Save(string path)
        {
            dpa_file.save_export_init(all_data_list, dpa, peak_data);
            List<List<float>> data_list = new List<List<float>>();
            List<float> peak_data_list = new List<float>();
            dpa_file.experiment_data_to_save_bin(ref data_list, ref peak_data_list);
            FileSaveLoad save_load = new FileSaveLoad();
            save_load.savedata(data_list, peak_data_list, current_tech, path);
        }

        /// <summary>
        /// Unlike Save, this does not call save_export_init first; it converts with whatever
        /// dpa_file already holds.
        /// </summary>
        public override void Export(string path)
        {
            List<List<float>> data_list = new List<List<float>>();
            List<one_line_in_export> data_list_export = new List<one_line_in_export>();
            dpa_file.experiment_data_to_export_data(ref data_list, ref data_list_export);
            FileSaveLoad save_load = new FileSaveLoad();
            save_load.exportdata(data_list, data_list_export, current_tech, path);
        }


        public override void Load(List<float> data, SECMMainForm secm_main, IForm m_sf)
        {
            // A new list is assigned before load_bin fills it, so loaded samples never mix with an
            // earlier run.
            all_data_list = new List<DPA_data_struct>();
            dpa_file.load_bin(data, ref dpa, ref all_data_list, ref peak_data);
            // Must precede SetForm, because SetForm calls get_fc, which reads the parameters back
            // from TechniqueData.
            TechniqueData.setDPAParameter(dpa);
            SetForm(secm_main,m_sf);

            dpa_filter_data ddata = new dpa_filter_data();
            ddata.set_dpa_data(all_data_list, sf);

            // Uses the _load filter variants on the full list at once, then redraws and applies
            // the loaded peaks.
            ddata.filter_y1_data_load();
            if (fc.getIsY2())
            {
                ddata.filter_y2_data_load();
            }
            sf.refresh_zedgraph();
            sf.set_peak(peak_data);
            sf.peak();
        }

        /// <summary>
        /// The first file sets the overlay's parameters, axis setup and labels. Each later file
        /// only adds curves. all_data must hold at least one list, and peak_data ends holding the
        /// peaks of the last file loaded.
        /// </summary>
        public override void OnOverlay(List<List<float>> all_data, SECMMainForm secm_main, OverlayForm of)
        {

            of.setTech(TechSetting.getTechData().GetTechName());

            List<DPA_data_struct> data_temp = new List<DPA_data_struct>();

            // Loads into the field dpa, so the first file's parameters replace the current ones;
            // later files use the local dpa_a.
            dpa_file.load_bin(all_data[0], ref dpa, ref data_temp, ref peak_data);
            dpa_struct_to_draw_list(dpa,data_temp);

            TechniqueData.setDPAParameter(dpa);   //对于一般GUI加载数据时使用
            get_fc();

            of.set_fc(fc);

            dpa_right_view rightview = new dpa_right_view(dpa);
            List<one_line_in_right_view> owlir = rightview.get_right_view_list();
            for (int j = 0; j < owlir.Count; j++)
            {
                if (ALLConfig.current_language == ALLConfig.language_mode.EN)
                {
                    of.setLable(owlir[j].get_caption_name_en() + " = " + owlir[j].get_value());
                }
                else
                {
                    of.setLable(owlir[j].get_caption_name_ch() + " = " + owlir[j].get_value());
                }
            }
            for (int i = 1; i < all_data.Count; i++)
            {
                DPAParameter dpa_a = new DPAParameter();
                data_temp = new List<DPA_data_struct>();
                dpa_file.load_bin(all_data[i], ref dpa_a, ref data_temp, ref peak_data);
                dpa_struct_to_draw_list(dpa_a, data_temp);   
            }

            of.add_curve(draw_list);
            of.add_curve_we2(draw_list_1);
            of.overlay();
            

        }
        /// <summary>
        /// Builds one current-1 curve per file and, unless WE2Mode is 1, a matching current-2
        /// curve. With files in modes 1 and 2, draw_list gains two lists and draw_list_1 only one,
        /// so their indices need not line up.
        /// </summary>
        private void dpa_struct_to_draw_list(DPAParameter dpa, List<DPA_data_struct> in_data)
        {
            PointPairList pp = new PointPairList(); 
            PointPairList pp1 = new PointPairList(); 
            for (int j = 0; j < in_data.Count; j++)
            {
                if ((int)dpa.WE2Mode != 1)
                {
                    pp1.Add(in_data[j].potential, in_data[j].current_2);
                }
                pp.Add(in_data[j].potential, in_data[j].current_1);
            }
            if ((int)dpa.WE2Mode != 1)
            {
                draw_list_1.Add(pp1);
            }
            draw_list.Add(pp);
        }

        /// <summary>
        /// Treats every file like the extra files of OnOverlay: it leaves dpa and fc unchanged and
        /// appends to the existing draw lists before redrawing.
        /// </summary>
        public override void AddOverlay(List<List<float>> all_data, SECMMainForm secm_main, OverlayForm of)
        {
            List<DPA_data_struct> data_temp = new List<DPA_data_struct>();

            for (int i = 0; i < all_data.Count; i++)
            {
                DPAParameter dpa_a = new DPAParameter();
                data_temp = new List<DPA_data_struct>();
                dpa_file.load_bin(all_data[i], ref dpa_a, ref data_temp, ref peak_data);
                dpa_struct_to_draw_list(dpa_a, data_temp);   
            }

            of.add_curve(draw_list);
            of.add_curve_we2(draw_list_1);
            of.overlay();
        }

        #endregion
        #endregion
    }
}
