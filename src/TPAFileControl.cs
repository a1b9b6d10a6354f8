/*
 * Converts a TPA experiment between its objects and flat float lists for a binary save, and into
 * data rows plus bilingual label lines for a text export. save_export_init must run first, because
 * both export methods read only the fields it stores. The saved parameter list is 22 parameter
 * values followed by 5 peak values. The data rows hold 2 or 3 values per point, depending on the
 * WE2 mode. load_bin reads one flat list in that order (parameters, peak values, then points)
 * through the shared cursor m_bin_data_ip, so its three readers must run in the order it calls
 * them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace SECMGUI
{
    class TPAFileControl
    {
        /// <summary>
        /// Parameters and measured points set by save_export_init and read by both export paths.
        /// </summary>
        TPAParameter m_para;
        List<TPA_data_struct> m_tpa_data;

        /// <summary>
        /// Flat list given to load_bin; m_bin_data_ip is the index of its next unread value.
        /// </summary>
        List<float> m_bin_data;
        int m_bin_data_ip;

        /// <summary>
        /// Peak settings written after the parameters and read back from positions 22 to 26.
        /// </summary>
        PeakDefault m_peak_data;

        /// <summary>
        /// Must be called before experiment_data_to_save_bin or experiment_data_to_export_data,
        /// which use these fields as they are stored here.
        /// </summary>
        public void save_export_init(List<TPA_data_struct> tpa_data, TPAParameter para, PeakDefault peak_data)
        {
            m_para = para;
            m_tpa_data = tpa_data;
            
            m_peak_data = peak_data;
        }
        
        /// <summary>
        /// Appends to the caller's lists rather than replacing them, so it expects empty lists. The
        /// parameters are added before the peak values because list_to_bin_parameter and
        /// list_to_data_proc read them back in that order.
        /// </summary>
        public void experiment_data_to_save_bin(ref List<List<float>> data, ref List<float> para)
        {
            data_struct_to_list_data(ref data);

            bin_parameter_to_list(ref para);

            data_proc_to_list(ref para);
        }

        /// <summary>
        /// Adds five values after the 22 parameters; list_to_data_proc reads them back in this same
        /// order.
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
        /// Position is the only key. Adding, removing or reordering a value here needs the same
        /// change in list_to_bin_parameter, or every value read after it shifts by one.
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
            para.Add(m_para.FirstPulsePotential);
            para.Add(m_para.FirstPulseWidth);
            para.Add(m_para.SecondPulsePotential);
            para.Add(m_para.SecondPulseWidth);
            para.Add(m_para.ThirdPulsePotential);
            para.Add(m_para.ThirdPulseWidth);
            para.Add(m_para.IncrementPotential);
            para.Add(m_para.NumberOfCycles);
            para.Add(m_para.QuietTime);
            para.Add(m_para.Sensitivity);
        }

        /// <summary>
        /// i, potential, we1, we2, 等数据写入到二维链表data中
        /// </summary>
        /// <param name="data"></param>
        private void data_struct_to_list_data(ref List<List<float>> data)
        {
            // Makes one row per point. For example, 100 points with a WE2 mode other than 1 give
            // 100 rows of three values (potential, current_1, current_2), and with mode 1 give
            // rows of two.
            for (int i = 0; i < m_tpa_data.Count; i++)
            {
                List<float> temp = new List<float>();

                temp.Add(m_tpa_data[i].potential);
                temp.Add(m_tpa_data[i].current_1);
                // The float mode is truncated by the cast, so only a stored value in [1, 2) counts
                // as 1 here.
                if ((int)m_para.WE2Mode != 1)
                {
                    temp.Add(m_tpa_data[i].current_2);
                }

                data.Add(temp);
            }
        }

        /// <summary>
        /// Produces the same rows as the binary save, plus label lines instead of raw parameter
        /// values.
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
            para.Add(new one_line_in_export("First Pulse Potential(V)", "第一脉冲电位(V)", m_para.FirstPulsePotential.ToString()));
            para.Add(new one_line_in_export("First Pulse Width(s)", "第一脉冲宽度(s)", m_para.FirstPulseWidth.ToString()));
            para.Add(new one_line_in_export("Second Pulse Potential(V)", "第二脉冲电位(V)", m_para.SecondPulsePotential.ToString()));
            para.Add(new one_line_in_export("Second Pulse Width(s)", "第二脉冲宽度(s)", m_para.SecondPulseWidth.ToString()));
            para.Add(new one_line_in_export("Third Pulse Potential(V)", "第三脉冲电位(V)", m_para.ThirdPulsePotential.ToString()));
            para.Add(new one_line_in_export("Third Pulse Width(s)", "第三脉冲宽度（s)", m_para.ThirdPulseWidth.ToString()));
            para.Add(new one_line_in_export("Increment Potential(V)", "电位增量(V)", m_para.IncrementPotential.ToString()));
            para.Add(new one_line_in_export("Number of Cycles", "循环次数", m_para.NumberOfCycles.ToString()));
            para.Add(new one_line_in_export("Quiet Time(s)", "静止时间(s)", m_para.QuietTime.ToString()));
            // The float sensitivity is truncated and used as an index into sensitivity_list, so it
            // must be a whole number within that list's range (e.g. 3.0 selects entry 3).
            para.Add(new one_line_in_export("Sensitivity", "电流灵敏度", GlobalParameter.sensitivity_list[(int)m_para.Sensitivity]));

            // Only modes with a case add WE2 lines; the default case adds nothing. In each case
            // the mode's value text comes from getRM(), while the labels come from the English and
            // Chinese resources.
            switch ((int)m_para.WE2Mode)
            {
                default:
                    break;

                case (int)ALLConfig.WE2_mode.constant_potential:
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
            }
        }

        /// <summary>
        /// Fills tpa, peak_data and data from bin_data. The points are appended to data, not put in
        /// place of what is already there.
        /// </summary>
        public void load_bin(List<float> bin_data, ref TPAParameter tpa, ref List<TPA_data_struct> data, ref PeakDefault peak_data)
        {
            m_bin_data = bin_data;

            list_to_bin_parameter(ref tpa);
            list_to_data_proc(ref peak_data);
            // Runs last because each point's width depends on tpa.WE2Mode, which
            // list_to_bin_parameter has just set.
            bin_data_to_experiment_data(tpa, ref data);
        }

        /// <summary>
        /// Continues from the cursor position left by list_to_bin_parameter (22), so it must not be
        /// called first.
        /// </summary>
        private void list_to_data_proc(ref PeakDefault peak_data)
        {
            peak_data.peak_mode = m_bin_data[m_bin_data_ip++];
            peak_data.is_repeort_peak_e = m_bin_data[m_bin_data_ip++];
            peak_data.is_repeort_halfpeak_e = m_bin_data[m_bin_data_ip++];
            peak_data.is_repeort_peak_i = m_bin_data[m_bin_data_ip++];
            peak_data.threshold = m_bin_data[m_bin_data_ip++];

        }

        /// <summary>
        /// Reads the first 22 values. A list shorter than 27 values makes this method or
        /// list_to_data_proc index past the end, and the List indexer throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private void list_to_bin_parameter(ref TPAParameter para)
        {
            // Resetting the cursor here lets the same instance load several files.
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
            para.FirstPulsePotential = m_bin_data[m_bin_data_ip++];
            para.FirstPulseWidth = m_bin_data[m_bin_data_ip++];
            para.SecondPulsePotential = m_bin_data[m_bin_data_ip++];
            para.SecondPulseWidth = m_bin_data[m_bin_data_ip++];
            para.ThirdPulsePotential = m_bin_data[m_bin_data_ip++];
            para.ThirdPulseWidth = m_bin_data[m_bin_data_ip++];
            para.IncrementPotential = m_bin_data[m_bin_data_ip++];
            para.NumberOfCycles = m_bin_data[m_bin_data_ip++];
            para.QuietTime = m_bin_data[m_bin_data_ip++];
            para.Sensitivity = m_bin_data[m_bin_data_ip++];
            
        }

        private void bin_data_to_experiment_data(TPAParameter para, ref List<TPA_data_struct> data)
        {
            // Each pass reads 2 or 3 values until the cursor reaches the end. If the remaining
            // count is not a multiple of that width, the last pass indexes past the end and
            // throws. For example, with WE2 on and 37 values, three points use 9 values and the 1
            // value left over causes the throw.
            while (m_bin_data_ip < m_bin_data.Count)
            {
                TPA_data_struct current_data = new TPA_data_struct();

                current_data.potential = m_bin_data[m_bin_data_ip++];
                current_data.current_1 = m_bin_data[m_bin_data_ip++];
                // When the mode is off, current_2 is not assigned.
                if ((int)para.WE2Mode != (int)ALLConfig.WE2_mode.off)
                {
                    current_data.current_2 = m_bin_data[m_bin_data_ip++];
                }
                data.Add(current_data);
            }
            
        }
    }
}
