/*
 * Converts one NPV experiment between in-memory structures and two flat forms: float lists for a
 * binary save, and labelled text lines plus float rows for export. Saving or exporting needs
 * save_export_init first, because every writer reads the parameter, point and peak references it
 * stores. Loading runs the reverse path through load_bin, which walks one float list with the
 * shared cursor m_bin_data_ip. It reads the 18 parameter values, then the 5 peak values, then
 * point rows until the list ends. The save and load methods must keep the same field order, or
 * loaded values land in the wrong fields.
 */
using System;


using System.Collections.Generic;


namespace SECMGUI 
{
    class NPVFileControl
    {
        /// <summary>
        /// Parameters whose WE2Mode decides row width in both directions, and whose fields fill the
        /// saved header and the export text.
        /// </summary>
        private NPVParameter m_para;
        private List<NPV_data_struct> m_npv_data;
        /// <summary>
        /// List being loaded and the read cursor into it; the cursor moves forward by one per value
        /// read and is shared by the three load steps.
        /// </summary>
        private List<float> m_bin_data;
        private int m_bin_data_ip;
        PeakDefault m_peak_data;

        /// <summary>
        /// Only stores references, so later changes to these objects show up in whatever is saved
        /// or exported afterwards.
        /// </summary>
        public void save_export_init(List<NPV_data_struct> npv_data, NPVParameter para, PeakDefault peak_data)
        {
            m_para = para;
            m_npv_data = npv_data;
            m_peak_data = peak_data;
        }

        /// <summary>
        /// Fills data with one row per point and appends 23 header values to para: 18 parameters,
        /// then 5 peak settings. load_bin expects that same header order at the start of its list.
        /// </summary>
        public void experiment_data_to_save_bin(ref List<List<float>> data, ref List<float> para)
        {
            data_struct_to_list_data(ref data);
            bin_parameter_to_list(ref para);
            // Runs after the parameters, so the peak values take header positions 18 to 22, where
            // list_to_data_proc reads them.
            data_proc_to_list (ref para);
        }

        /// <summary>
        /// Each peak field must be convertible to float to enter this list.
        /// </summary>
        private void data_proc_to_list(ref List<float> para)
        {
            para.Add(m_peak_data.peak_mode);
            para.Add(m_peak_data.is_repeort_peak_e);
            para.Add(m_peak_data.is_repeort_halfpeak_e);
            para.Add(m_peak_data.is_repeort_peak_i);
            para.Add(m_peak_data.threshold);
        }

        /// <summary>
        /// Order here is the file layout: WE2Mode is header value 0 and Sensitivity is value 17,
        /// matching list_to_bin_parameter line for line.
        /// </summary>
        private void bin_parameter_to_list(ref List<float> para)
        {
            para.Add(m_para.WE2Mode);
            para.Add(m_para.WE2ConstantPotential);
            para.Add(m_para.WE2DifferencePotential);
            para.Add(m_para.WE2Sensitivity);
            para.Add(m_para.SwapWE2WE1);
            para.Add(m_para.PotentialFilter);
            para.Add(m_para.WE1ConvFilter);
            para.Add(m_para.WE1SingleFilter);
            para.Add(m_para.WE2ConvFilter);
            para.Add(m_para.WE2SingleFilter);
            para.Add(m_para.InitialPotential);
            para.Add(m_para.FinalPotential);
            para.Add(m_para.IncrementPotential);
            para.Add(m_para.PulseWidth);
            para.Add(m_para.PulsePeriod);
            para.Add(m_para.SampleWidth);
            para.Add(m_para.QuietTime);
            para.Add(m_para.Sensitivity);  
        }

        /// <summary>
        /// Rows are appended and data is not cleared. With WE2 off a row is [potential, current_1];
        /// in any other mode it is [potential, current_1, current_2].
        /// </summary>
        private void data_struct_to_list_data(ref List<List<float>> data)
        {
            for (int i = 0; i < m_npv_data.Count; ++i)
            {
                List<float> v = new List<float>();
                v.Add(m_npv_data[i].potential);
                v.Add(m_npv_data[i].current_1);
                // WE2Mode is stored as a float, so the enum value is cast to float before
                // comparing.
                if ((float)ALLConfig.WE2_mode.off != m_para.WE2Mode)
                    v.Add(m_npv_data[i].current_2);

                data.Add(v);
            }
        }

        /// <summary>
        /// Export uses the same point rows as saving, but the header becomes readable lines instead
        /// of raw floats.
        /// </summary>
        public void experiment_data_to_export_data(ref List<List<float>> data, ref List<one_line_in_export> para)
        {
            data_struct_to_list_data(ref data);
            txt_parameter_to_list(ref para);
        }

        /// <summary>
        /// Each line carries an English label, a Chinese label and the value as text.
        /// </summary>
        private void txt_parameter_to_list(ref List<one_line_in_export> para)
        {


            para.Add(new one_line_in_export("Initial Potential(V)", "初始电位(V)", m_para.InitialPotential.ToString()));
            para.Add(new one_line_in_export("Final Potential(V)", "终止电位(V)", m_para.FinalPotential.ToString()));
            para.Add(new one_line_in_export("Increment Potential(V)", "电位增量(V)", m_para.IncrementPotential.ToString()));
            para.Add(new one_line_in_export("Pulse Width(s)", "脉冲宽度(s)", m_para.PulseWidth.ToString()));
            para.Add(new one_line_in_export("Pulse Period(s)", "脉冲周期(s)", m_para.PulsePeriod.ToString()));
            para.Add(new one_line_in_export("Sample Width(s)", "采样宽度(s)", m_para.SampleWidth.ToString()));
            para.Add(new one_line_in_export("Quiet Time(s)", "静止时间", m_para.QuietTime.ToString()));
            // The float is truncated to an index, so 3.0 selects sensitivity_list[3]; a value
            // outside the list's range throws.
            para.Add(new one_line_in_export("Sensitivity", "电流灵敏度", GlobalParameter.sensitivity_list[(int)m_para.Sensitivity]));

            // Extra WE2 lines are added only for the four listed modes; off, or any other value,
            // adds nothing here.
            switch ((int)m_para.WE2Mode)
            {
                case (int)ALLConfig.WE2_mode.constant_potential:
                    // Labels come from the English and Chinese resource sets, while the shown
                    // value comes from getRM().
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("WE2_Mode"), 
                        ResxConfig.get_ch().GetString("WE2_Mode"), 
                        ResxConfig.getRM().GetString("ConstantPotential")));
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("ConstantPotential"),
                        ResxConfig.get_ch().GetString("ConstantPotential"),
                        m_para.WE2ConstantPotential.ToString()));
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("Sensitivity"),
                        ResxConfig.get_ch().GetString("Sensitivity"), 
                        GlobalParameter.sensitivity_list[(int)m_para.WE2Sensitivity]));
                    break;
                case (int)ALLConfig.WE2_mode.different_scan:
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("WE2_Mode"),
                        ResxConfig.get_ch().GetString("WE2_Mode"), 
                        ResxConfig.getRM().GetString("DifferenceScan")));
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("Sensitivity"),
                        ResxConfig.get_ch().GetString("Sensitivity"), 
                        GlobalParameter.sensitivity_list[(int)m_para.WE2Sensitivity]));
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("DifferencePotential"),
                        ResxConfig.get_ch().GetString("DifferencePotential"), 
                        m_para.WE2DifferencePotential.ToString()));
                   
                    break;
                case (int)ALLConfig.WE2_mode.open_circuit_potential:
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("WE2_Mode"),
                        ResxConfig.get_ch().GetString("WE2_Mode"),
                        ResxConfig.getRM().GetString("OpenCircuitPotential")));
                    break;
                case (int)ALLConfig.WE2_mode.scan:
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("WE2_Mode"),
                        ResxConfig.get_ch().GetString("WE2_Mode"),
                        ResxConfig.getRM().GetString("Scan")));
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("Sensitivity"),
                        ResxConfig.get_ch().GetString("Sensitivity"),
                        GlobalParameter.sensitivity_list[(int)m_para.WE2Sensitivity]));
                    break;
            }
        }

        /// <summary>
        /// Must be called in this order: list_to_bin_parameter resets the cursor, list_to_data_proc
        /// continues at index 18, and the point reader starts at index 23.
        /// </summary>
        public void load_bin(List<float> bin_data, ref NPVParameter npv, ref List<NPV_data_struct> data, ref PeakDefault peak_data)
        {
            m_bin_data = bin_data;
            list_to_bin_parameter(ref npv);
            list_to_data_proc(ref peak_data);
            // Takes the freshly loaded npv, so the row width used here follows the saved WE2Mode.
            bin_data_to_experiment_data(npv, ref data);
        }

        /// <summary>
        /// Reads header indices 18 to 22 in the same order data_proc_to_list wrote them.
        /// </summary>
        private void list_to_data_proc(ref PeakDefault peak_data)
        {
            peak_data.peak_mode = m_bin_data[m_bin_data_ip++];
            peak_data.is_repeort_peak_e = m_bin_data[m_bin_data_ip++];
            peak_data.is_repeort_halfpeak_e = m_bin_data[m_bin_data_ip++];
            peak_data.is_repeort_peak_i = m_bin_data[m_bin_data_ip++];
            peak_data.threshold = m_bin_data[m_bin_data_ip++];
        }

        private void list_to_bin_parameter(ref NPVParameter para)
        {
            
            // Resetting here lets one instance load several lists, as long as this step runs
            // first.
            m_bin_data_ip = 0;
            para.WE2Mode = m_bin_data[m_bin_data_ip++];
            para.WE2ConstantPotential = m_bin_data[m_bin_data_ip++];
            para.WE2DifferencePotential = m_bin_data[m_bin_data_ip++];
            para.WE2Sensitivity = m_bin_data[m_bin_data_ip++];
            para.SwapWE2WE1 = m_bin_data[m_bin_data_ip++];
            para.PotentialFilter = m_bin_data[m_bin_data_ip++];
            para.WE1ConvFilter = m_bin_data[m_bin_data_ip++];
            para.WE1SingleFilter = m_bin_data[m_bin_data_ip++];
            para.WE2ConvFilter = m_bin_data[m_bin_data_ip++];
            para.WE2SingleFilter = m_bin_data[m_bin_data_ip++];
            para.InitialPotential = m_bin_data[m_bin_data_ip++];
            para.FinalPotential = m_bin_data[m_bin_data_ip++];
            para.IncrementPotential = m_bin_data[m_bin_data_ip++];
            para.PulseWidth = m_bin_data[m_bin_data_ip++];
            para.PulsePeriod = m_bin_data[m_bin_data_ip++];
            para.SampleWidth = m_bin_data[m_bin_data_ip++];
            para.QuietTime = m_bin_data[m_bin_data_ip++];
            para.Sensitivity = m_bin_data[m_bin_data_ip++];
        }

        /// <summary>
        /// Consumes everything after the header and appends to data without clearing it. Example: 6
        /// remaining floats give 3 points with WE2 off, or 2 points otherwise. If the remainder
        /// does not divide evenly into rows, the last read goes past the end and throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private void bin_data_to_experiment_data(NPVParameter para,  ref List<NPV_data_struct> data)
        {
            while (m_bin_data_ip < m_bin_data.Count)
            {
                NPV_data_struct v = new NPV_data_struct();
                v.potential = m_bin_data[m_bin_data_ip++];
                v.current_1 = m_bin_data[m_bin_data_ip++];
                if ((float)ALLConfig.WE2_mode.off != para.WE2Mode)
                    v.current_2 = m_bin_data[m_bin_data_ip++];
                data.Add(v);
            }
        }
    }
}
