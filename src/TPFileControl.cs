/*
 * Converts TP experiment results to and from flat float lists for saving, and to labelled lines
 * for text export. save_export_init stores what the two output methods read. load_bin reads one
 * list through the cursor m_bin_data_ip in a fixed order: 18 parameter values, then 5 peak values,
 * then data rows until the list ends. A row holds potential, current_1 and its log value, plus
 * current_2 and its log value when WE2Mode is not off, so the row width is 3 or 5.
 */
using System.Collections.Generic;

namespace SECMGUI
{
    class TPFileControl
    {
        TPParameter m_para;
        List<TP_data_struct> m_tp_data;
        List<float> m_bin_data;
        int m_bin_data_ip;
        
        PeakDefault m_peak_data;

        /// <summary>
        /// Must be called before either output method, since they read only these fields.
        /// </summary>
        public void save_export_init(List<TP_data_struct> tp_data, TPParameter para, PeakDefault peak_data)
        {
            m_para = para;
            m_tp_data = tp_data;
            m_peak_data = peak_data;
        }

        /// <summary>
        /// Rows go to data, while para gets the 18 parameters followed by the 5 peak values, the
        /// order list_to_bin_parameter and list_to_data_proc read them back.
        /// </summary>
        public void experiment_data_to_save_bin(ref List<List<float>> data, ref List<float> para)
        {
            data_struct_to_list_data(ref data);
            bin_parameter_to_list(ref para);
            data_proc_to_list(ref para);
        }

        /// <summary>
        /// WE2Mode, the sensitivities and the filter and swap settings are stored as floats like
        /// the potentials, and later uses cast them back with (int).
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
            para.Add(m_para.FinalPotentialHoldTime);
            para.Add(m_para.ScanRate);
            para.Add(m_para.SweepSegments);
            para.Add(m_para.SampleInterval);
            para.Add(m_para.QuietTime);
            para.Add(m_para.Sensitivity);
        }

        /// <summary>
        /// WE2Mode sets one row width for all rows; with WE2 off, 10 points give 10 rows of 3
        /// values.
        /// </summary>
        private void data_struct_to_list_data(ref List<List<float>> data)
        {
            for (int i = 0; i < m_tp_data.Count; i++)
            {
                List<float> datai = new List<float>();
                datai.Add(m_tp_data[i].potential);
                datai.Add(m_tp_data[i].current_1);
                datai.Add(m_tp_data[i].current_1_log);
                if ((int)m_para.WE2Mode != (int)ALLConfig.WE2_mode.off)
                {
                    datai.Add(m_tp_data[i].current_2);
                    datai.Add(m_tp_data[i].current_2_log);
                }
                data.Add(datai);
            }
        }

        public void experiment_data_to_export_data(ref List<List<float>> data, ref List<one_line_in_export> para)
        {
            data_struct_to_list_data(ref data);
            txt_parameter_to_list(ref para);
        }

        /// <summary>
        /// Writes the main parameters with English and Chinese captions, then WE2 lines chosen by
        /// mode. Constant potential adds mode, potential and sensitivity; difference scan adds
        /// mode, sensitivity and difference potential; open circuit adds the mode only; scan adds
        /// mode and sensitivity; off adds nothing. Filter and swap settings are not exported.
        /// </summary>
        private void txt_parameter_to_list(ref List<one_line_in_export> para)
        {
            para.Add(new one_line_in_export("Initial Potential(V)", "初始电位(V)", m_para.InitialPotential.ToString()));
            para.Add(new one_line_in_export("Final Potential(V)", "终止电位(V)", m_para.FinalPotential.ToString()));
            para.Add(new one_line_in_export("Final Potential Hold Time(s)", "终止电位保持时间(s)", m_para.FinalPotentialHoldTime.ToString()));
            para.Add(new one_line_in_export("Scan Rate(V/s)", "扫描速度(V/s)", m_para.ScanRate.ToString()));
            para.Add(new one_line_in_export("Sweep Segments", "扫描段数", m_para.SweepSegments.ToString()));
            para.Add(new one_line_in_export("Sample Interval(V)", "采样间隔(V)", m_para.SampleInterval.ToString()));
            para.Add(new one_line_in_export("Quiet Time(s)", "静止时间(s)", m_para.QuietTime.ToString()));
            // Sensitivity is stored as a float and cast to an index into sensitivity_list.
            para.Add(new one_line_in_export("Sensitivity", "电流灵敏度", GlobalParameter.sensitivity_list[(int)m_para.Sensitivity]));
            switch ((int)m_para.WE2Mode)
            {
                case (int)ALLConfig.WE2_mode.constant_potential:
                    // Captions come from the English and Chinese resources, while the mode name
                    // comes from getRM().
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString("ConstantPotential")));
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("ConstantPotential"), ResxConfig.get_ch().GetString("ConstantPotential"), m_para.WE2ConstantPotential.ToString()));
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("Sensitivity"), ResxConfig.get_ch().GetString("Sensitivity"), GlobalParameter.sensitivity_list[(int)m_para.WE2Sensitivity]));
                    break;
                case (int)ALLConfig.WE2_mode.different_scan:
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString("DifferenceScan")));
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("Sensitivity"), ResxConfig.get_ch().GetString("Sensitivity"), GlobalParameter.sensitivity_list[(int)m_para.WE2Sensitivity]));
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("DifferencePotential"), ResxConfig.get_ch().GetString("DifferencePotential"), m_para.WE2DifferencePotential.ToString()));
                    break;
                case (int)ALLConfig.WE2_mode.open_circuit_potential:
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString("OpenCircuitPotential")));
                    break;
                case (int)ALLConfig.WE2_mode.scan:
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString("Scan")));
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("Sensitivity"), ResxConfig.get_ch().GetString("Sensitivity"), GlobalParameter.sensitivity_list[(int)m_para.WE2Sensitivity]));
                    break;
                case (int)ALLConfig.WE2_mode.off:
                    break;
            }
        }

        /// <summary>
        /// list_to_bin_parameter resets the cursor, so each call starts at the head of bin_data.
        /// The parameters are read first because their WE2Mode sets the row width for the data. For
        /// example, WE2 on with 4 rows gives 18 + 5 + 4 × 5 = 43 values.
        /// </summary>
        public void load_bin(List<float> bin_data, ref TPParameter tp, ref List<TP_data_struct> data, PeakDefault peak)
        {
            m_bin_data = bin_data;
            list_to_bin_parameter(ref tp);
            list_to_data_proc(ref peak);
            bin_data_to_experiment_data(tp, ref data);
        }

        private void list_to_bin_parameter(ref TPParameter para)
        {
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
            para.FinalPotentialHoldTime = m_bin_data[m_bin_data_ip++];
            para.ScanRate = m_bin_data[m_bin_data_ip++];
            para.SweepSegments = m_bin_data[m_bin_data_ip++];
            para.SampleInterval = m_bin_data[m_bin_data_ip++];
            para.QuietTime = m_bin_data[m_bin_data_ip++];
            para.Sensitivity = m_bin_data[m_bin_data_ip++];    
        }

        /// <summary>
        /// Reads rows until the cursor reaches the end, so the values after the peak block must
        /// form whole rows of the width WE2Mode gives.
        /// </summary>
        private void bin_data_to_experiment_data(TPParameter para, ref List<TP_data_struct> data)
        {
            while (m_bin_data_ip < m_bin_data.Count)
            {
                TP_data_struct t = new TP_data_struct();
                t.potential = m_bin_data[m_bin_data_ip++];
                t.current_1 =  m_bin_data[m_bin_data_ip++];
                t.current_1_log = m_bin_data[m_bin_data_ip++];
                if ((int)para.WE2Mode != (int)ALLConfig.WE2_mode.off)
                {
                    t.current_2 = m_bin_data[m_bin_data_ip++];
                    t.current_2_log = m_bin_data[m_bin_data_ip++]; 
                }
                data.Add(t);
            }
        }

        /// <summary>
        /// Appends the peak mode, the three report flags and the threshold, in the order
        /// list_to_data_proc reads them.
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
        /// Continues from the cursor position left after the 18 parameters, so it must run after
        /// list_to_bin_parameter and before the rows are read.
        /// </summary>
        private void list_to_data_proc(ref PeakDefault peak_data)
        {
            peak_data.peak_mode = m_bin_data[m_bin_data_ip++];
            peak_data.is_repeort_peak_e = m_bin_data[m_bin_data_ip++];
            peak_data.is_repeort_halfpeak_e = m_bin_data[m_bin_data_ip++];
            peak_data.is_repeort_peak_i = m_bin_data[m_bin_data_ip++];
            peak_data.threshold = m_bin_data[m_bin_data_ip++];
        
        }
    }
}
