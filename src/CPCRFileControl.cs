/*
 * Converts a CPCR experiment into the float lists handed on for saving and into labelled lines for
 * text export, and rebuilds it from a loaded float list. save_export_init must be called first,
 * because both output paths read the parameters, points and peak settings it stores. Saving
 * produces sixteen parameter values followed by five peak settings, and each point as two floats,
 * or three when WE2 mode is not off. Loading walks one flat list with a shared cursor in the same
 * order: parameters, then peak settings, then points. Its three steps must therefore run in that
 * sequence.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace SECMGUI
{
    internal class CPCRFileControl
    {
        private CPCRParameter m_para;
        private List<CPCR_data_struct> m_cpcr_data;
        /// <summary>
        /// Flat float list being loaded. It is held as a reference to the caller's list, not a
        /// copy.
        /// </summary>
        private List<float> m_bin_data;
        /// <summary>
        /// Read position in m_bin_data. list_to_bin_parameter resets it to 0, and every value read
        /// during loading advances it.
        /// </summary>
        private int m_bin_data_ip;
        private PeakDefault m_peak_data;

        /// <summary>
        /// Must run before either output method, since both read these fields. The point list is
        /// held by reference, so points added to it later are included in the output.
        /// </summary>
        public void save_export_init(List<CPCR_data_struct> cpcr_data, CPCRParameter para, PeakDefault peak_data)
        {
            m_para = para;
            m_cpcr_data = cpcr_data;
            m_peak_data = peak_data;
        }

        /// <summary>
        /// Appends one row per point to data, then the parameter block to para. The block holds
        /// sixteen experiment values followed by five peak settings, which is the order load_bin
        /// reads them back.
        /// </summary>
        public void experiment_data_to_save_bin(ref List<List<float>> data, ref List<float> para)
        {
            data_struct_to_list_data(ref data);
            bin_parameter_to_list(ref para);
            data_proc_to_list(ref para);
        }
        private void data_proc_to_list(ref List<float> para)
        {
            para.Add(m_peak_data.peak_mode);
            para.Add(m_peak_data.is_repeort_peak_e);
            para.Add(m_peak_data.is_repeort_halfpeak_e);
            para.Add(m_peak_data.is_repeort_peak_i);
            para.Add(m_peak_data.threshold);
        }
        /// <summary>
        /// This order is the stored layout and must match list_to_bin_parameter field for field;
        /// otherwise every later value would load into the wrong field.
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
            para.Add(m_para.InitialCurrent);
            para.Add(m_para.FinalCurrent);
            para.Add(m_para.ScanRate);
            para.Add(m_para.HighLimitPotential);
            para.Add(m_para.LowLimitPotential);
            para.Add(m_para.SampleInterval);
        }

        /// <summary>
        /// Rows are appended after whatever data already holds. Example: with WE2 mode off and
        /// three points, three rows of two floats are added; any other mode gives rows of three.
        /// </summary>
        private void data_struct_to_list_data(ref List<List<float>> data)
        {
            for (int i = 0; i < m_cpcr_data.Count; i++)
            {
                List<float> temp = new List<float>();
                temp.Add(m_cpcr_data[i].potential);
                temp.Add(m_cpcr_data[i].current_1);
                // The float WE2Mode is compared with the integer code of off; any stored value
                // other than that code adds the second current.
                if (m_para.WE2Mode != (int)ALLConfig.WE2_mode.off)
                {
                    temp.Add(m_cpcr_data[i].current_2);
                }
                data.Add(temp);
            }

        }

        /// <summary>
        /// Fills data with the same rows as saving and para with labelled export lines; the peak
        /// settings are not included here.
        /// </summary>
        public void experiment_data_to_export_data(ref List<List<float>> data, ref List<one_line_in_export> para)
        {
            data_struct_to_list_data(ref data);
            txt_parameter_to_list(ref para);
        }
        /// <summary>
        /// Each line carries an English label, a Chinese label and the value as text. Values come
        /// from float.ToString, so their decimal format follows the current culture.
        /// </summary>
        private void txt_parameter_to_list(ref List<one_line_in_export> para)
        {
            para.Add(new one_line_in_export("Initial Current(A)", "初始电流（A)", m_para.InitialCurrent.ToString()));
            para.Add(new one_line_in_export("Final Current", "终止电流(A)", m_para.FinalCurrent.ToString()));
            para.Add(new one_line_in_export("Scan Rate(A/s)", "扫描速度(A/s)", m_para.ScanRate.ToString()));
            para.Add(new one_line_in_export("High Limit Potential(V)", "高限制电位(V)", m_para.HighLimitPotential.ToString()));
            para.Add(new one_line_in_export("Low Limit Potential(V)", "低限制电位(V)", m_para.LowLimitPotential.ToString()));
            para.Add(new one_line_in_export("Sample Interval(V)", "采样间隔(V)", m_para.SampleInterval.ToString()));
            // The float mode is truncated to int to pick a case, and off or any unknown value adds
            // no WE2 lines. The mode name comes from ResxConfig.getRM(), while the labels come
            // from the English and Chinese resources.
            switch ((int)m_para.WE2Mode)
            {
                case (int)ALLConfig.WE2_mode.constant_potential:
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString("ConstantPotential")));
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("ConstantPotential"), ResxConfig.get_ch().GetString("ConstantPotential"), m_para.WE2ConstantPotential.ToString()));
                    // WE2Sensitivity is truncated to an index into sensitivity_list; for example,
                    // 2.0 selects entry 2. A value outside the list's range throws.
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
                default:
                    break;
            }
        }
        /// <summary>
        /// Expects bin_data laid out as sixteen parameters, then five peak settings, then points,
        /// and appends the points to data. The WE2Mode read in the first step decides whether each
        /// point takes two or three floats in the last step, so the steps cannot be reordered.
        /// </summary>
        public void load_bin(List<float> bin_data, ref CPCRParameter cpcr, ref List<CPCR_data_struct> data, ref PeakDefault peak_data)
        {
            m_bin_data = bin_data;
            list_to_bin_parameter(ref cpcr);
            list_to_data_proc(ref peak_data);
            bin_data_to_experiment_data(cpcr, ref data);
        }

        private void list_to_data_proc(ref PeakDefault peak_data)
        {
            // Continues from the cursor left by list_to_bin_parameter, so it starts at index 16
            // and must run after that method.
            peak_data.peak_mode = m_bin_data[m_bin_data_ip++];
            peak_data.is_repeort_peak_e = m_bin_data[m_bin_data_ip++];
            peak_data.is_repeort_halfpeak_e = m_bin_data[m_bin_data_ip++];
            peak_data.is_repeort_peak_i = m_bin_data[m_bin_data_ip++];
            peak_data.threshold = m_bin_data[m_bin_data_ip++];
        }
        private void list_to_bin_parameter(ref CPCRParameter para)
        {
            // Resets the cursor so each load starts at the front of the list.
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
            para.InitialCurrent = m_bin_data[m_bin_data_ip++];
            para.FinalCurrent = m_bin_data[m_bin_data_ip++];
            para.ScanRate = m_bin_data[m_bin_data_ip++];
            para.HighLimitPotential = m_bin_data[m_bin_data_ip++];
            para.LowLimitPotential = m_bin_data[m_bin_data_ip++];
            para.SampleInterval = m_bin_data[m_bin_data_ip++];
        }
        private void bin_data_to_experiment_data(CPCRParameter para, ref List<CPCR_data_struct> data)
        {
            // Reads points until the list is used up. Example: with WE2 mode off, a list of 27
            // floats holds 21 header values and three points. A trailing partial point makes the
            // list indexer throw ArgumentOutOfRangeException.
            while (m_bin_data_ip < m_bin_data.Count)
            {
                CPCR_data_struct t_data = new CPCR_data_struct();
                t_data.potential = m_bin_data[m_bin_data_ip++];
                t_data.current_1 = m_bin_data[m_bin_data_ip++];
                // Uses the WE2Mode just loaded into para, so the row width matches what the save
                // side wrote.
                if ((int)para.WE2Mode != (int)ALLConfig.WE2_mode.off)
                {
                    t_data.current_2 = m_bin_data[m_bin_data_ip++];
                }
                data.Add(t_data);
            }

        }
    }
}
