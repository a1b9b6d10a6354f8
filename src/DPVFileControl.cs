/*
 * Converts a DPV experiment's parameters, peak-analysis settings and sampled points into flat
 * float lists for binary saving or into labelled rows for text export, and rebuilds them from a
 * flat float list on load. save_export_init must run before either output method, because both
 * read the fields it sets. The float layout is 19 parameter values, then 5 peak settings, then one
 * record per point: time and current_1, plus current_2 unless WE2Mode is 1. load_bin reads that
 * layout back in the same order through a shared read cursor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace SECMGUI
{
    class DPVFileControl
    {
        private DPVParameter m_para;
        /// <summary>
        /// Holds the caller's list itself, not a copy, so later changes by the caller show up in
        /// what is saved or exported.
        /// </summary>
        private List<DPV_data_struct> m_dpv_data;
        private List<float> m_bin_data;
        /// <summary>
        /// Read cursor into m_bin_data. It is reset in list_to_bin_parameter and advanced by every
        /// read, so point records start at index 24 (19 parameters plus 5 peak settings).
        /// </summary>
        private int m_bin_data_ip;
        /*自动数据分析数据处理部分*/
        private PeakDefault m_peak_data;
        /*自动数据分析数据处理部分*/

        public void save_export_init(List<DPV_data_struct> dpv_data, DPVParameter para, PeakDefault peak_data)
        {
            m_para = para;
            m_dpv_data = dpv_data;
            /*自动数据分析数据处理部分*/
            m_peak_data = peak_data;
            /*自动数据分析数据处理部分*/
        }

        /// <summary>
        /// Appends to the caller's lists without clearing them. The order of para (parameters, then
        /// peak settings) must match the order list_to_bin_parameter and list_to_data_proc read it
        /// back.
        /// </summary>
        public void experiment_data_to_save_bin(ref List<List<float>> data, ref List<float> para)
        {
            data_struct_to_list_data(ref data);

            bin_parameter_to_list(ref para);
            // Must follow bin_parameter_to_list, since loading expects the five peak settings at
            // indexes 19 to 23.
            data_proc_to_list(ref para);
        }

        private void data_proc_to_list(ref List<float> para)
        {
            /*自动数据分析数据处理部分*/
            para.Add(m_peak_data.peak_mode);
            para.Add(m_peak_data.is_repeort_peak_e);
            para.Add(m_peak_data.is_repeort_halfpeak_e);
            para.Add(m_peak_data.is_repeort_peak_i);
            para.Add(m_peak_data.threshold);
            /*自动数据分析数据处理部分*/
        }

        /// <summary>
        /// The order here is the stored file order and must stay identical to
        /// list_to_bin_parameter. Inserting or moving a field shifts every later value on load.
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
            para.Add(m_para.Amplitude);
            para.Add(m_para.PulseWidth);
            para.Add(m_para.PulsePeriod);
            para.Add(m_para.SampleWidth);
            para.Add(m_para.QuietTime);
            para.Add(m_para.Sensitivity);
        }

        /// <summary>
        /// Each point becomes a row of 2 or 3 floats. The float WE2Mode is truncated to int, and
        /// only mode 1 drops the current_2 column. For example, with WE2Mode 2 a point gives [time,
        /// current_1, current_2].
        /// </summary>
        private void data_struct_to_list_data(ref List<List<float>> data)
        {
            for (int ip = 0; ip < m_dpv_data.Count; ip += 1)
            {
                List<float> one_point;
                one_point = new List<float>(); ;

                one_point.Add(m_dpv_data[ip].time);
                one_point.Add(m_dpv_data[ip].current_1);
                if ((int)m_para.WE2Mode != 1)
                {
                    one_point.Add(m_dpv_data[ip].current_2);
                }

                data.Add(one_point);
            }
        }

        /// <summary>
        /// Uses the same point rows as binary saving, but the parameters go out as labelled text
        /// lines instead of raw floats.
        /// </summary>
        public void experiment_data_to_export_data(ref List<List<float>> data, ref List<one_line_in_export> para)
        {
            data_struct_to_list_data(ref data);
            txt_parameter_to_list(ref para);
        }

        /// <summary>
        /// Each line carries an English label, a Chinese label and the value as text. The filter
        /// and swap settings are not written here.
        /// </summary>
        private void txt_parameter_to_list(ref List<one_line_in_export> para)
        {
            para.Add(new one_line_in_export("Initial Potential(V)", "初始电位(V)", m_para.InitialPotential.ToString()));
            para.Add(new one_line_in_export("Final Potential(V)", "终止电位(V)", m_para.FinalPotential.ToString()));
            para.Add(new one_line_in_export("Increment Potential(V)", "电位增量(V)", m_para.IncrementPotential.ToString()));
            para.Add(new one_line_in_export("Amplitude(V)", "振幅(V)", m_para.Amplitude.ToString()));
            para.Add(new one_line_in_export("Pulse Width(s)", "脉冲宽度(s)", m_para.PulseWidth.ToString()));
            para.Add(new one_line_in_export("Pulse Period(s)", "脉冲周期(s)", m_para.PulsePeriod.ToString()));
            para.Add(new one_line_in_export("Sample Width(s)", "采样宽度(s)", m_para.SampleWidth.ToString()));
            para.Add(new one_line_in_export("Quiet Time(s)", "静止时间(s)", m_para.QuietTime.ToString()));
            // Sensitivity is truncated to int and used as an index into sensitivity_list, so it
            // must lie within that list's range.
            para.Add(new one_line_in_export("Sensitivity", "电流灵敏度", GlobalParameter.sensitivity_list[(int)m_para.Sensitivity]));
            // Extra WE2 lines depend on the mode: 3 and 4 add sensitivity, 2 adds the constant
            // potential and sensitivity, 4 also adds the difference potential, 5 adds only the
            // mode. Mode 1 and any unlisted value add nothing.
            switch ((int)m_para.WE2Mode)
            {
                case 3:
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString("Scan")));
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("Sensitivity"), ResxConfig.get_ch().GetString("Sensitivity"), GlobalParameter.sensitivity_list[(int)m_para.WE2Sensitivity]));
                    break;
                case 2:
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString("ConstantPotential")));
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("ConstantPotential"), ResxConfig.get_ch().GetString("ConstantPotential"), m_para.WE2ConstantPotential.ToString()));
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("Sensitivity"), ResxConfig.get_ch().GetString("Sensitivity"), GlobalParameter.sensitivity_list[(int)m_para.WE2Sensitivity]));
                    break;
                case 5:
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString("OpenCircuitPotential")));
                    break;
                case 4:
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString("DifferenceScan")));
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("Sensitivity"), ResxConfig.get_ch().GetString("Sensitivity"), GlobalParameter.sensitivity_list[(int)m_para.WE2Sensitivity]));
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("DifferencePotential"), ResxConfig.get_ch().GetString("DifferencePotential"), m_para.WE2DifferencePotential.ToString()));
                    break;
            }
        }

        /// <summary>
        /// The parameters must be read first, because bin_data_to_experiment_data needs WE2Mode to
        /// know how wide each point record is. Points are appended to data, so existing entries
        /// stay.
        /// </summary>
        public void load_bin( List<float> bin_data, ref DPVParameter dpv, ref List<DPV_data_struct> data, ref PeakDefault peak_data)
        {
            m_bin_data = bin_data;

            list_to_bin_parameter(ref dpv);
            list_to_data_proc(ref peak_data);

            bin_data_to_experiment_data(dpv, ref data);
        }

        private void list_to_data_proc(ref PeakDefault peak_data)
        {
            peak_data.peak_mode = m_bin_data[m_bin_data_ip++];
            peak_data.is_repeort_peak_e = m_bin_data[m_bin_data_ip++];
            peak_data.is_repeort_halfpeak_e = m_bin_data[m_bin_data_ip++];
            peak_data.is_repeort_peak_i = m_bin_data[m_bin_data_ip++];
            peak_data.threshold = m_bin_data[m_bin_data_ip++];
        }

        private void list_to_bin_parameter(ref DPVParameter para)
        {
            // The cursor persists across calls, so it is reset here for each load. That is why
            // this method must be the first reader.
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
            para.Amplitude = m_bin_data[m_bin_data_ip++];
            para.PulseWidth = m_bin_data[m_bin_data_ip++];
            para.PulsePeriod = m_bin_data[m_bin_data_ip++];
            para.SampleWidth = m_bin_data[m_bin_data_ip++];
            para.QuietTime = m_bin_data[m_bin_data_ip++];
            para.Sensitivity = m_bin_data[m_bin_data_ip++];
        }

        private void bin_data_to_experiment_data(DPVParameter para, ref List<DPV_data_struct> data)
        {
            // Reads records until the list ends. If the floats left after the header are not a
            // whole number of records, the indexer runs past the end and throws.
            while (m_bin_data_ip < m_bin_data.Count)
            {
                DPV_data_struct one_data = new DPV_data_struct();
                one_data.time = m_bin_data[m_bin_data_ip++];
                one_data.current_1 = m_bin_data[m_bin_data_ip++];
                // Record width comes from the WE2Mode just loaded. For example, 24 header floats
                // plus 6 point floats give 2 points when WE2Mode is 2, or 3 points when it is 1.
                if ((int)para.WE2Mode != 1)
                {
                    one_data.current_2 = m_bin_data[m_bin_data_ip++];
                }
                data.Add(one_data);
            }
        }
    }
}
