/*
 * Runs one DPV experiment and manages its saved results, with the same flow as the CPCR
 * controller. SetForm and get_fc build the graph format and labels from the global DPV parameters.
 * PaintProc sends the start command and starts a UI timer and a reading thread. The reader decodes
 * packets and feeds them to the filter for drawing. At the end it appends them to all_data_list
 * and signals StopEvent, or OutTimeEvent on a read failure. send_parameter pushes the sensitivity
 * into the shared IRData, writes the parameters to the device and stores the reply's Xmax
 * globally. Save, Export, Load and the overlay methods move data through dpv_file.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;

using ZedGraph;

namespace SECMGUI
{
    class DPVControl : ExpControl
    {
        private SECMMainForm mainForm;
        private SecmForm sf;
        private FormConfig fc = new FormConfig();
        private TechData current_tech;
        /// <summary>
        /// get_fc reloads this from TechniqueData. Load and OnOverlay replace it with the first
        /// file's parameters.
        /// </summary>
        private DPVParameter dpv = new DPVParameter();

        /// <summary>
        /// The last reply decoded by read_for_protocol.
        /// </summary>
        private DPV_parameter_struct parameter_struct;

        private System.Windows.Forms.Timer zedgraph_refresh;
        private Thread reading;

        /// <summary>
        /// Auto-reset: one successful WaitOne in TimerProcess consumes each signal.
        /// </summary>
        private AutoResetEvent StopEvent = new AutoResetEvent(false);      //结束事件
        private AutoResetEvent OutTimeEvent = new AutoResetEvent(false);      //超时事件

        /// <summary>
        /// Written by the reading thread once, at its end, and replaced by Load.
        /// </summary>
        private List<DPV_data_struct> all_data_list = new List<DPV_data_struct>();
        private PeakDefault peak_data = new PeakDefault();

        private DPVFileControl dpv_file = new DPVFileControl();

        /// <summary>
        /// Seconds that PaintProc sleeps after the start command.
        /// </summary>
        private float Qtime;

        // 多曲线叠加参数设置
        List<PointPairList> draw_list_1 = new List<PointPairList>();
        /// <summary>
        /// Overlay curves, with draw_list_1 holding the WE2 curves. Neither list is cleared here,
        /// so each overlay call appends to the curves of earlier calls.
        /// </summary>
        List<PointPairList> draw_list = new List<PointPairList>();

        public override void SetForm(SECMMainForm amain, IForm asf)
        {
            this.sf = (SecmForm)asf;
            this.mainForm = amain;
            SecmForm.is_enable_close iec = GlobalParameter.experiment_state.is_enable_closed;
            // Must run before CreateGraph, because it reloads dpv and fc from the global settings
            // that the graph and labels are built from.
            get_fc();
            this.sf.setControl(this);
            this.sf.CreateGraph(this.fc);
            this.sf.setTech();
            this.sf.setLable(" ");
            dpv_right_view drv = new dpv_right_view(this.dpv);
            show_right_viewer(drv.get_right_view_list());
        }

        private void get_fc()
        {
            current_tech = TechSetting.getTechData();
            dpv = TechniqueData.getDPVParameter();
            fc.setTitle(current_tech.GetTech());
            fc.setXAxis(current_tech.GetXAxis());
            fc.setYAxis(current_tech.GetYAxis());
            fc.setIsX2(false);
            fc.setYresult(current_tech.GetResult1());
            fc.setY2result(current_tech.GetResult2());
            // off is the only mode without a second Y axis. constant_potential, different_scan,
            // open_circuit_potential and scan turn it on, and any other value leaves IsY2
            // unchanged.
            switch ((int)(dpv.WE2Mode))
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

        private void show_right_viewer(List<one_line_in_right_view> rv)
        {          
            // One label of the form "caption = value" per entry. Captions are English for EN and
            // Chinese for any other language.
            for (int i = 0; i < rv.Count; ++i)
            {
                if (ALLConfig.current_language == ALLConfig.language_mode.EN)       
                    sf.setLable(rv[i].get_caption_name_en()+" = " + rv[i].get_value());
                else
                    sf.setLable(rv[i].get_caption_name_ch() + " = " + rv[i].get_value());
            }
        }

        /// <summary>
        /// Runs on the UI thread. Each WaitOne may block for up to 10 ms. A read failure sets only
        /// OutTimeEvent, not StopEvent.
        /// </summary>
        private void TimerProcess(Object myObject, EventArgs myEventArgs)
        {
            // Normal end: the state gets last_packet and the timer stops. The refresh below still
            // runs once, so the last points show.
            if (StopEvent.WaitOne(10, true))
            {
                GlobalParameter.experiment_state.state_migrate(ExperimentState.msg.last_packet);
                sf.setRun(false);
                zedgraph_refresh.Stop();
            }
            // A read failure moves the state straight to stop.
            if (OutTimeEvent.WaitOne(10, true))
            {
                GlobalParameter.experiment_state.state_migrate(ExperimentState.msg.stop);
                sf.setRun(false);
                zedgraph_refresh.Stop();
            }
            this.sf.refresh_zedgraph();
        }

        /// <summary>
        /// Sends code 7001 and nothing more. The timer and the reader keep running until the stream
        /// ends or a read fails.
        /// </summary>
        public override void Stop()
        {
            ConfigData.ic.OpenFile();
            Data_stream m_stream = new Data_stream();
            new Protocol_Analysis_up().encode_send_command(new send_command(7001), ref m_stream);
            ConfigData.ic.WriteFile(m_stream);
        }

        /// <summary>
        /// Sends 7002. Like Stop, it leaves the timer and the reader alone.
        /// </summary>
        public override void Pause()
        {
            ConfigData.ic.OpenFile();
            Data_stream m_stream = new Data_stream();
            new Protocol_Analysis_up().encode_send_command(new send_command(7002), ref m_stream);
            ConfigData.ic.WriteFile(m_stream);
        }

        public override void Resume()
        {
            // Needs the timer that PaintProc created. The replacement ticks every 50 ms instead of
            // every 100 ms.
            zedgraph_refresh.Stop();
            zedgraph_refresh = new System.Windows.Forms.Timer();
            zedgraph_refresh.Tick += new EventHandler(TimerProcess);
            zedgraph_refresh.Interval = 50; // in miliseconds
            zedgraph_refresh.Stop();
            zedgraph_refresh.Start();
            // Cleared before the resume command, so an old signal cannot stop the new timer at
            // once.
            StopEvent.Reset();
            OutTimeEvent.Reset();
            resumecmd();
            // A reader starts only if none is alive, so a reader left running from before the
            // pause keeps the points it has collected.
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

        /// <summary>
        /// Code 7000 begins the run. The other commands send 7001 to 7003 the same way.
        /// </summary>
        private void start()
        {
            ConfigData.ic.OpenFile();
            Data_stream m_stream = new Data_stream();
            new Protocol_Analysis_up().encode_send_command(new send_command(7000), ref m_stream);
            ConfigData.ic.WriteFile(m_stream);
        }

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
            // Blocks the caller for Qtime seconds before the run is marked as started and the
            // reader is launched. For example, 2 s becomes 2000 ms.
            System.Threading.Thread.Sleep((int)(Qtime * 1000));
            TechniqueData.setStopped(false);
            sf.setRun(true);
            reading = new Thread(ReadingProc);
            reading.Start();
        }

        private void ReadingProc()
        {
            // All points of this run. decode_DPV_data appends to it, and after each packet the
            // filter works from the whole list.
            List<DPV_data_struct> temp = new List<DPV_data_struct>();
            
            dpv_filter_data filter_instance = new dpv_filter_data();
            while (true)
            {
                byte[] read_data = new byte[512];
                Int32 res = ConfigData.ic.ReadFileSync(ref read_data); // 通讯协议已经修改，收到第一个包就返回，大概需要20ms

                // A non-zero read result publishes the points gathered so far and returns at once.
                if (res != 0)
                {
                    all_data_list.AddRange(temp);
                    OutTimeEvent.Set();
                    return;
                }

                DPV_data_stream in_d = new DPV_data_stream();
                in_d.size = 512;
                in_d.buffer = read_data;
                // A false decode result is the normal end of the data and leaves the loop.
                if (!new Protocol_Analysis_up().decode_DPV_data(ref temp, in_d))
                    break;
                // The filter receives sf and runs on this reading thread, not the UI thread.
                filter_instance.set_dpv_data(temp, this.sf);
                filter_instance.filter_y1_data();
                if (fc.getIsY2())
                {
                    filter_instance.filter_y2_data();
                }
            }
            // The data is published only at the end, before StopEvent, so the final refresh and
            // Save see the full run. After a pause the resumed points follow those read before it.
            all_data_list.AddRange(temp);

            StopEvent.Set();
        }

        /// <summary>
        /// Resends all DPV parameters. The returned Err_Code is dropped.
        /// </summary>
        protected override void refresh_ir_dr_from_gui()
        {
            this.send_parameter();
        }

        /// <summary>
        /// Creates the shared IRData on first use, then stores the global DPV sensitivity in it in
        /// either case.
        /// </summary>
        protected override void set_sensitivity()
        {
            if (GlobalParameter.irdata != null)
            {
                GlobalParameter.irdata.setSensitivity(TechniqueData.getDPVParameter().Sensitivity);
            }
            else
            {
                GlobalParameter.irdata = new IRData();
                GlobalParameter.irdata.setSensitivity(TechniqueData.getDPVParameter().Sensitivity);
            }
        }

        private void parameter_to_protocol(ref Data_stream dpv_stream)
        {
            // Encodes the global DPV parameters from TechniqueData, not the dpv field.
            DPV_struct m_dpv = new DPV_struct(TechniqueData.getDPVParameter());
            new Protocol_Analysis_up().encode_DPV_struct(m_dpv, ref dpv_stream);
        }

        private void send_protocol(Data_stream dpv_stream)
        {
            ConfigData.ic.WriteFile(dpv_stream);
        }

        /// <summary>
        /// Blocks on ReadFile. A non-zero result returns the disconnected code and leaves
        /// parameter_struct and Xmax as they were.
        /// </summary>
        public int read_for_protocol()
        {
            Data_stream m_stream = new Data_stream();
            if (ConfigData.ic.ReadFile(ref m_stream) != 0)
            {
                return Err_Code.create_code_disconnectted().get_code();
            }
            DPV_parameter_struct dps = new DPV_parameter_struct();
            new Protocol_Analysis_up().decode_DPV_paramter_struct(ref dps, m_stream);
            parameter_struct = dps;
            // The device's Xmax goes into the global setting on each successful reply.
            GlobalParameter.Xmax = dps.Xmax;
            return (Int32)dps.result;

        }

        /// <summary>
        /// The sensitivity is set before the port is opened, so IRData changes even when OpenFile
        /// fails and the disconnected code is returned.
        /// </summary>
        public Err_Code send_parameter()
        {
            set_sensitivity();
            if (ConfigData.ic.OpenFile() != 0)
            {
                return Err_Code.create_code_disconnectted();
            }
            Data_stream dpv_stream = new Data_stream();
            parameter_to_protocol(ref dpv_stream);
            send_protocol(dpv_stream);
            return new Err_Code(read_for_protocol());
        }
        public override void set_peak(PeakDefault peak)
        {
            this.peak_data = peak;
        }
        public PeakDefault get_peak_data()
        {
            return this.peak_data;
        }
        public override void Save(string path)
        {
            // save_export_init must run first, so dpv_file holds the current points, parameters
            // and peaks before they are flattened into float lists.
            dpv_file.save_export_init(this.all_data_list, this.dpv, this.peak_data);
            List<List<float>> all_temp = new List<List<float>>();
            List<float> one_temp = new List<float>();
            dpv_file.experiment_data_to_save_bin(ref all_temp, ref one_temp);
            new FileSaveLoad().savedata(all_temp, one_temp, this.current_tech, path);
        }
        public override void Export(string path)
        {
            // save_export_init is not called here, so the export uses what dpv_file already holds.
            // Within this class only Save sets that.
            List<List<float>> all_temp = new List<List<float>>();
            List<one_line_in_export> one_temp = new List<one_line_in_export>();
            dpv_file.experiment_data_to_export_data(ref all_temp, ref one_temp);
            new FileSaveLoad().exportdata(all_temp, one_temp, this.current_tech, path);
        }
        public override void Load(List<float> data, SECMMainForm secm_main, IForm m_sf)
        {
            // A new list, so the loaded points replace those of any earlier run.
            this.all_data_list = new List<DPV_data_struct>();
            dpv_file.load_bin(data, ref this.dpv, ref this.all_data_list, ref this.peak_data);
            // Stored globally before SetForm, because SetForm's get_fc reloads dpv from
            // TechniqueData and would otherwise restore the previous parameters.
            TechniqueData.setDPVParameter(this.dpv);
            this.SetForm(secm_main, m_sf);
            dpv_filter_data f_m = new dpv_filter_data();
            f_m.set_dpv_data(this.all_data_list, this.sf);
            f_m.filter_y1_data();
            // SetForm has just refilled fc from the loaded WE2 mode.
            if (fc.getIsY2())
            {
                f_m.filter_y2_data();
            }
            sf.refresh_zedgraph();
            sf.set_peak(this.peak_data);
            sf.peak();
        }
        public override void OnOverlay(List<List<float>> all_data, SECMMainForm secm_main, OverlayForm of)
        {
            of.setTech(TechSetting.getTechData().GetTechName());
            List<DPV_data_struct> all_data_list_temp = new List<DPV_data_struct>();
            // Index 0 sets dpv, the labels and the plot format. Later files load into dpv_temp, so
            // dpv keeps the first file's values.
            dpv_file.load_bin(all_data[0], ref this.dpv, ref all_data_list_temp, ref this.peak_data);
            dpv_struct_to_draw_list(this.dpv, all_data_list_temp);
            TechniqueData.setDPVParameter(this.dpv);
            get_fc();
            of.set_fc(fc);
            dpv_right_view drv = new dpv_right_view(this.dpv);
            List<one_line_in_right_view> rv = drv.get_right_view_list();
            for (int i = 0; i < rv.Count; ++i)
            {
                if (ALLConfig.current_language == ALLConfig.language_mode.EN)
                    of.setLable(rv[i].get_caption_name_en() + " = " + rv[i].get_value());
                else
                    of.setLable(rv[i].get_caption_name_ch() + " = " + rv[i].get_value());
            }

            for (int i = 1; i < all_data.Count; ++i)
            {
                DPVParameter dpv_temp = new DPVParameter();
                all_data_list_temp = new List<DPV_data_struct>();
                // Each load overwrites peak_data, so it ends up holding the last file's peaks.
                this.dpv_file.load_bin(all_data[i], ref dpv_temp, ref all_data_list_temp, ref this.peak_data);
                dpv_struct_to_draw_list(dpv_temp, all_data_list_temp);
            }
            of.add_curve(this.draw_list);
            of.add_curve_we2(this.draw_list_1);
            of.overlay();
        }
        /// <summary>
        /// x is the time. current_1 always gives a curve, but current_2 gives one only when WE2Mode
        /// is not off. For example, two files, one with WE2 off, add two curves to draw_list and
        /// one to draw_list_1.
        /// </summary>
        private void dpv_struct_to_draw_list(DPVParameter dpv, List<DPV_data_struct> in_data)
        {
            PointPairList draw = new PointPairList();
            PointPairList draw_1 = new PointPairList();
            for (int i = 0; i < in_data.Count; ++i)
            {
                if ((int)dpv.WE2Mode != (int)ALLConfig.WE2_mode.off)
                {
                    draw_1.Add(in_data[i].time, in_data[i].current_2);
                }
                draw.Add(in_data[i].time, in_data[i].current_1);
            }
            if ((int)dpv.WE2Mode != (int)ALLConfig.WE2_mode.off)
            {
                this.draw_list_1.Add(draw_1);
            }
            this.draw_list.Add(draw);
        }
        public override void AddOverlay(List<List<float>> all_data, SECMMainForm secm_main, OverlayForm of)
        {
            List<DPV_data_struct> all_data_list_temp = new List<DPV_data_struct>();
            // Every entry, index 0 too, loads into a temporary DPVParameter, so dpv, fc and the
            // labels stay unchanged.
            for (int i = 0; i < all_data.Count; ++i)
            {
                DPVParameter dpv_temp = new DPVParameter();
                all_data_list_temp = new List<DPV_data_struct>();
                this.dpv_file.load_bin(all_data[i], ref dpv_temp, ref all_data_list_temp, ref this.peak_data);
                dpv_struct_to_draw_list(dpv_temp, all_data_list_temp);
            }
            of.add_curve(this.draw_list);
            of.add_curve_we2(this.draw_list_1);
            of.overlay();
        }
    }
}
