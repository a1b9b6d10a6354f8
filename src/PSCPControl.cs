/*
 * Runs one measurement technique over the device link and handles its stored results. PaintProc
 * sends start code 7000, starts a UI refresh timer and launches ReadingProc on a worker thread.
 * ReadingProc decodes 512-byte packets into records and redraws the graph after each one, then
 * signals StopEvent or OutTimeEvent. TimerProcess polls those events to update the experiment
 * state. SetForm or Load must run first, since both the timer and the reader use sf. Save, Export,
 * Load and the overlay methods move records between all_data_list, pscp_file and the graph.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using ZedGraph;

namespace SECMGUI
{
    class PSCPControl : ExpControl
    {
        /// <summary>
        /// AutoResetEvents, so each signal is consumed by one WaitOne in TimerProcess. StopEvent
        /// means decoding reported the end of data; OutTimeEvent means a read failed.
        /// </summary>
        private AutoResetEvent StopEvent = new AutoResetEvent(false);
        private AutoResetEvent OutTimeEvent = new AutoResetEvent(false);
        /// <summary>
        /// Holds records from a finished reader or a loaded file. The worker appends to it only
        /// when it exits, not after each packet.
        /// </summary>
        private List<PSCP_data_struct> all_data_list = new List<PSCP_data_struct>();
        private PSCP_parameter_struct parameter_struct;
        private PSCPFileControl pscp_file = new PSCPFileControl();
        /// <summary>
        /// Overlay curves, one per loaded run: draw_list holds current_1 and draw_list_1 holds
        /// current_2. Curves are only added here, so repeated overlays keep earlier curves.
        /// </summary>
        private List<PointPairList> draw_list_1 = new List<PointPairList>();
        private List<PointPairList> draw_list = new List<PointPairList>();
        private FormConfig fc = new FormConfig();
        private PSCPParameter pscp = new PSCPParameter();

        private System.Windows.Forms.Timer zedgraph_refresh;
        private Thread reading;
        private float Qtime;
        private SECMMainForm mainForm;
        private SecmForm sf;
        TechData current_tech;


        /// <summary>
        /// Runs on the UI thread. Each WaitOne can block up to 10 ms, so one tick may wait 20 ms. A
        /// normal end migrates the state with last_packet and a failed read uses stop. The graph is
        /// redrawn on every tick, including the one that stops the timer.
        /// </summary>
        void TimerProcess(object myObject, EventArgs myEventArgs)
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
        /// Only opens the link and sends command code 7001. The timer and reader keep running until
        /// the worker signals one of the events.
        /// </summary>
        public override void Stop()
        {
            ConfigData.ic.OpenFile();
            Data_stream stream = new Data_stream();
            Protocol_Analysis_up pup = new Protocol_Analysis_up();
            send_command command = new send_command(7001);
            pup.encode_send_command(command, ref stream);
            ConfigData.ic.WriteFile(stream);

        }

        /// <summary>
        /// Sends command code 7002; the reader thread and timer are not touched here.
        /// </summary>
        public override void Pause()
        {
            ConfigData.ic.OpenFile();
            Data_stream stream = new Data_stream();
            Protocol_Analysis_up pup = new Protocol_Analysis_up();
            send_command command = new send_command(7002);
            pup.encode_send_command(command, ref stream);
            ConfigData.ic.WriteFile(stream);
        }

        /// <summary>
        /// Replaces the timer with a new one ticking every 50 ms, against 100 ms in PaintProc. The
        /// old timer is stopped first so only one handler ticks. Both events are reset so a signal
        /// left from before the pause cannot end the resumed run at once.
        /// </summary>
        public override void Resume()
        {
            zedgraph_refresh.Stop();
            zedgraph_refresh = new System.Windows.Forms.Timer();
            zedgraph_refresh.Tick += new EventHandler(TimerProcess);
            zedgraph_refresh.Interval = 50;
            zedgraph_refresh.Stop();
            zedgraph_refresh.Start();
            StopEvent.Reset();
            OutTimeEvent.Reset();

            resumecmd();

            // A new reader is started once the previous ReadingProc has exited its loop; its local
            // list starts empty and is appended to all_data_list, after the data read before the
            // pause.
            if (reading == null || !reading.IsAlive)
            {
                reading = new Thread(ReadingProc);
                reading.Start();
            }
        }

        /// <summary>
        /// Sends command code 7003 to continue after a pause.
        /// </summary>
        private void resumecmd()
        {
            ConfigData.ic.OpenFile();
            Data_stream stream = new Data_stream();
            Protocol_Analysis_up pup = new Protocol_Analysis_up();
            send_command command = new send_command(7003);
            pup.encode_send_command(command, ref stream);
            ConfigData.ic.WriteFile(stream);
        }
        /// <summary>
        /// Sends command code 7000, which begins the run.
        /// </summary>
        private void start()
        {
            ConfigData.ic.OpenFile();
            Data_stream stream = new Data_stream();
            Protocol_Analysis_up pup = new Protocol_Analysis_up();
            send_command command = new send_command(7000);
            pup.encode_send_command(command, ref stream);
            ConfigData.ic.WriteFile(stream);
        }
        /// <summary>
        /// Order matters: the timer and cleared events are in place before the start command. The
        /// calling thread then blocks for Qtime seconds, truncated to whole milliseconds; for
        /// example 2.5 gives Sleep(2500). Only after that are the run flag set and the reader
        /// started.
        /// </summary>
        public override void PaintProc()
        {
            zedgraph_refresh = new System.Windows.Forms.Timer();
            zedgraph_refresh.Tick += new EventHandler(TimerProcess);
            zedgraph_refresh.Interval = 100;
            zedgraph_refresh.Stop();
            zedgraph_refresh.Start();
            StopEvent.Reset();
            OutTimeEvent.Reset();

            start();
            Thread.Sleep((int)(Qtime * 1000));

            TechniqueData.setStopped(false);
            sf.setRun(true);
            reading = new Thread(ReadingProc);
            reading.Start();
        }

        /// <summary>
        /// The local list shadows the all_data_list field, so decoding never touches the shared
        /// list while the UI might read it.
        /// </summary>
        private void ReadingProc()
        {
            List<PSCP_data_struct> all_data_list = new List<PSCP_data_struct>();

            pscp_filter_data pscp_filter = new pscp_filter_data();
            while (true)
            {

                byte[] buffer = new byte[512];
                int result;

                // A nonzero result counts as a failed read. Records read so far are kept, and
                // OutTimeEvent tells the timer to stop.
                result = ConfigData.ic.ReadFileSync(ref buffer);

                if (result != 0)
                {
                    this.all_data_list.AddRange(all_data_list);
                    OutTimeEvent.Set();
                    return;
                }

                PSCP_data_stream data = new PSCP_data_stream();
                data.size = 512;
                data.buffer = buffer;

                // decode_PSCP_data appends the packet's records to the local list; false leaves
                // the loop and leads to StopEvent.
                if (new Protocol_Analysis_up().decode_PSCP_data(ref all_data_list, data) == false)
                {
                    break;
                }

                // The whole list, not just the new packet, is passed to the filter on every
                // packet. The second curve is filtered only when the form config enables Y2.
                pscp_filter.set_pscp_data(all_data_list,sf);
                pscp_filter.filter_y1_data();
        
                if (fc.getIsY2() == true)
                {
                    pscp_filter.filter_y2_data();
                }
            }
            // The worker fills a local list and appends it here only once the read loop ends, so
            // Save sees only what was read before a pause until the run finishes.
            this.all_data_list.AddRange(all_data_list);
            StopEvent.Set();
        }
        /// <summary>
        /// Refreshing from the GUI sends the full parameter set again and waits for the device's
        /// reply.
        /// </summary>
        protected override void refresh_ir_dr_from_gui()
        {
            send_parameter();
        }
        protected override void set_sensitivity()
        { }

        /// <summary>
        /// Encodes the parameters currently held in TechniqueData, not the pscp field, into the
        /// outgoing stream.
        /// </summary>
        private void parameter_to_protocol(ref Data_stream pscp_stream)
        {
            PSCP_struct pscp_str = new PSCP_struct(TechniqueData.getPSCPParameter());
            Protocol_Analysis_up pup = new Protocol_Analysis_up();
            
            pup.encode_PSCP_struct(pscp_str, ref pscp_stream);
        }


        private void send_protocol(Data_stream pscp_stream)
        {
            ConfigData.ic.WriteFile(pscp_stream);
       
        }

        /// <summary>
        /// return run result
        /// </summary>
        public int read_for_protocol()
        {
            // A failed read returns the disconnected code without decoding. Otherwise the decoded
            // reply replaces parameter_struct and its result field becomes the return value.
            Data_stream stream = new Data_stream();
            if (ConfigData.ic.ReadFile(ref stream) != 0)
            {
                return Err_Code.create_code_disconnectted().get_code();
            }
            PSCP_parameter_struct para = new PSCP_parameter_struct();
            Protocol_Analysis_up pup = new Protocol_Analysis_up();
            pup.decode_PSCP_paramter_struct(ref para,stream);
            parameter_struct = para;
            return (int)para.result;
        }

        /// <summary>
        /// Steps run as open link, encode, write, then block on the reply through
        /// read_for_protocol. If open fails, nothing is sent.
        /// </summary>
        public Err_Code send_parameter()
        {
            set_sensitivity();

            if (ConfigData.ic.OpenFile() != 0)
            {
               return Err_Code.create_code_disconnectted();
            }

            Data_stream pscp_stream = new Data_stream();
            parameter_to_protocol(ref pscp_stream);
            send_protocol(pscp_stream);
            return new Err_Code( (int)read_for_protocol());
        }

        public override void Save(String path)
        {
            // Converts all_data_list with the pscp parameters into float lists, then writes them
            // tagged with current_tech.
            pscp_file.save_export_init(all_data_list, pscp);
            List<List<float>> all_data = new List<List<float>>();
            List<float> all_para = new List<float>();
            pscp_file.experiment_data_to_save_bin(ref all_data,ref all_para);
            FileSaveLoad fsl = new FileSaveLoad();
            fsl.savedata(all_data, all_para, current_tech, path);
        }

        public override void Export(String path)
        {
            List<List<float>> all_data = new List<List<float>>();
            List<one_line_in_export> all_para = new List<one_line_in_export>();
            // No save_export_init call comes before this conversion, unlike Save.
            pscp_file.experiment_data_to_export_data(ref all_data, ref all_para);
            FileSaveLoad fsl = new FileSaveLoad();
            fsl.exportdata(all_data, all_para, current_tech,path);
        }

        public override void Load(List<float> data, SECMMainForm secm_main, IForm m_sf)
        {
            List<PSCP_data_struct> all_data = new List<PSCP_data_struct>();
            // Parses one saved run into pscp and a fresh record list, which then replaces
            // all_data_list.
            pscp_file.load_bin(data, ref pscp,ref  all_data);
            all_data_list = all_data;
            // Must come before SetForm, because get_fc reads the parameters back from
            // TechniqueData to build the graph config and labels.
            TechniqueData.setPSCPParameter(pscp);
            SetForm(secm_main, m_sf);
            pscp_filter_data pscp_filter = new pscp_filter_data();
            pscp_filter.set_pscp_data(all_data,sf);
            pscp_filter.filter_y1_data();
            if (fc.getIsY2()==true)
            {
                pscp_filter.filter_y2_data();
            }
            sf.refresh_zedgraph();      
        }

        public override void OnOverlay(List<List<float>> all_data, SECMMainForm secm_main, OverlayForm of)
        {
            // The first entry of all_data is the reference run. Its parameters become global and
            // supply the graph config and labels; the remaining entries only add curves.
            of.setTech(TechSetting.getTechData().GetTechName());
            List<PSCP_data_struct> all_data_list = new List<PSCP_data_struct>();
            pscp_file.load_bin(all_data[0],ref  pscp, ref  all_data_list);
            pscp_struct_to_draw_list(pscp, all_data_list);
            TechniqueData.setPSCPParameter(pscp);

            get_fc();
            of.set_fc(fc);
            pscp_right_view right_view = new pscp_right_view(pscp);
            List<one_line_in_right_view> rv_list=right_view.get_right_view_list();

            for (int i = 0; i < rv_list.Count; i++)
            {
                if (ALLConfig.current_language == ALLConfig.language_mode.EN)
                {
                    of.setLable(rv_list[i].get_caption_name_en() + " = " + rv_list[i].get_value());
                }
                else
                {
                    of.setLable(rv_list[i].get_caption_name_ch() + " = " + rv_list[i].get_value());
                }
            }

            // Starts at 1 because entry 0 was already drawn above.
            for (int i=1 ;i< all_data.Count;i++ )
            {
                PSCPParameter para=new PSCPParameter();
                all_data_list = new List<PSCP_data_struct>();
                pscp_file.load_bin(all_data[i], ref para, ref all_data_list);
                pscp_struct_to_draw_list(para, all_data_list);
            }

            of.add_curve(draw_list);
            of.add_curve_we2(draw_list_1);
            of.overlay();
        }

        /// <summary>
        /// Builds one current_1 curve per run, plus one current_2 curve only when that run's
        /// WE2Mode is not off. Xaxis gives the X values.
        /// </summary>
        private void pscp_struct_to_draw_list(PSCPParameter pscp, List<PSCP_data_struct> in_data)
        {
            PointPairList l = new PointPairList();
            PointPairList l1 = new PointPairList();

            for (int i = 0; i < in_data.Count; i++)
            {
                if (pscp.WE2Mode != (float)ALLConfig.WE2_mode.off)
                {
                    l1.Add(in_data[i].Xaxis, in_data[i].current_2);
                }
                l.Add(in_data[i].Xaxis, in_data[i].current_1);
            }
            if (pscp.WE2Mode != (float)ALLConfig.WE2_mode.off)
            {
                this.draw_list_1.Add(l1);
            }

            this.draw_list.Add(l);
        }

        /// <summary>
        /// Treats every entry, including the first, as an extra curve. No parameters or labels are
        /// applied.
        /// </summary>
        public override void AddOverlay(List<List<float>> all_data, SECMMainForm secm_main, OverlayForm of)
        {
            List<PSCP_data_struct> all_data_list = new List<PSCP_data_struct>();
            for (int i = 0; i < all_data.Count; i++)
            {
                PSCPParameter para = new PSCPParameter();
                all_data_list = new List<PSCP_data_struct>();
                pscp_file.load_bin(all_data[i], ref para, ref all_data_list);
                pscp_struct_to_draw_list(para, all_data_list);
            }

            of.add_curve(draw_list);
            of.add_curve_we2(draw_list_1);
            of.overlay();

        }

        public override void SetForm(SECMMainForm amain, IForm asf)
        {

            // The cast throws InvalidCastException if asf is not a SecmForm.
            sf = (SecmForm)asf;
            mainForm = amain;
            SecmForm.is_enable_close secf = new SecmForm.is_enable_close(GlobalParameter.experiment_state.is_enable_closed);
            // get_fc must run before CreateGraph so the graph is built with the current title,
            // axes and Y2 setting.
            this.get_fc();
            sf.setControl(this);
            sf.CreateGraph(fc);   
            sf.setTech();
            sf.setLable(" ");
            pscp_right_view right_view = new pscp_right_view(pscp);
            show_right_viewer(right_view.get_right_view_list());
        }
        /// <summary>
        /// Loads current_tech and pscp from the global settings and copies them into fc. Every
        /// listed WE2 mode except off turns on the second Y axis. An unlisted value leaves the
        /// previous Y2 setting unchanged.
        /// </summary>
        private void get_fc()
        {
            current_tech = TechSetting.getTechData();
            pscp=TechniqueData.getPSCPParameter();
            fc.setTitle(current_tech.GetTech());
            fc.setXAxis(current_tech.GetXAxis());
            fc.setYAxis(current_tech.GetYAxis());
            fc.setIsX2(false);
            fc.setYresult(current_tech.GetResult1());
            fc.setY2result(current_tech.GetResult2());

            switch (pscp.WE2Mode)
            {
                case (float)ALLConfig.WE2_mode.constant_potential:
                    fc.setIsY2(true);
                    break;
                case (float)ALLConfig.WE2_mode.scan:
                    fc.setIsY2( true);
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
        /// Adds one "caption = value" label per line, using the English caption when that language
        /// is active and the Chinese caption otherwise.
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
    }
}
