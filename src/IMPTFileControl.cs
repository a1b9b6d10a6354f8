/*
 * Converts measurement records (time, amplitude, phase, real and imaginary part), their parameter
 * set and peak settings into flat float lists for a binary save or into label/value rows for a
 * text export, and rebuilds them from a float list on load. save_export_init must run before
 * either export method, as both read the references it stores. load_bin expects one list laid out
 * as 18 parameter values, then 5 peak values, then five floats per record, which is the order the
 * save methods append in. So each write method and its read method must list fields in the same
 * order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace SECMGUI
{
    class IMPTFileControl
    {
        IMPTParameter m_para;
        List<IMPT_data_struct> m_impt_data;
        List<float> m_bin_data;
        /// <summary>
        /// Read position in m_bin_data; list_to_bin_parameter resets it to 0 and each later reader
        /// continues from where the previous one stopped.
        /// </summary>
        int m_bin_data_ip;
        PeakDefault m_peak_data;
        /// <summary>
        /// Stores references only; both export methods read these fields, so this must be called
        /// first, and records added to the list afterwards appear in the next save or export.
        /// </summary>
        public void save_export_init(List<IMPT_data_struct> impt_data, IMPTParameter para, PeakDefault peak_data)
        {
            m_para = para;
            m_impt_data = impt_data;
            m_peak_data = peak_data;
        }
        /// <summary>
        /// Appends rather than replaces: data gets one row per record, and para gets the 18
        /// parameter values followed by the 5 peak values, 23 in all, so non-empty lists keep their
        /// older entries in front.
        /// </summary>
        public void experiment_data_to_save_bin(ref List<List<float>> data, ref List<float> para)
        {
            data_struct_to_list_data(ref data);
            bin_parameter_to_list(ref para);
            data_proc_to_list(ref para);
        }
        /// <summary>
        /// This order is the saved format; list_to_bin_parameter reads the same 18 fields in the
        /// same order, so any added, removed or moved line must be mirrored there.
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
            para.Add(m_para.OffsetPotential);
            para.Add(m_para.Amplitude);
            para.Add(m_para.Frequency);
            para.Add(m_para.SampleInterval);
            para.Add(m_para.RunTime);
            para.Add(m_para.Cycles);
            para.Add(m_para.QuietTime);
            para.Add(m_para.Sensitivity);
        }
        /// <summary>
        /// Each row is time, amplitude, phase, real part, imaginary part; an empty record list adds
        /// no rows.
        /// </summary>
        private void data_struct_to_list_data(ref List<List<float>> data)
        {
            for (int i = 0; i < m_impt_data.Count; i++)
            {
                List<float> a = new List<float>();
                a.Add(m_impt_data[i].time);
                a.Add(m_impt_data[i].amplitude);
                a.Add(m_impt_data[i].phase);
                a.Add(m_impt_data[i].real_part);
                a.Add(m_impt_data[i].imaginary_part);
                data.Add(a);
            }
        }
        public void experiment_data_to_export_data(ref List<List<float>> data, ref List<one_line_in_export> para)
        {
            data_struct_to_list_data(ref data);
            txt_parameter_to_list(ref para);
        }
        /// <summary>
        /// Each row holds an English label, a Chinese label and the value text; the first eight
        /// rows are always written, the WE2 rows depend on the mode.
        /// </summary>
        private void txt_parameter_to_list(ref List<one_line_in_export> para)
        {
            para.Add(new one_line_in_export("Offset Potential(V)","偏置电位(V)", m_para.OffsetPotential.ToString()));
            para.Add(new one_line_in_export("Amplitude(V)", "振幅", m_para.Amplitude.ToString()));
            para.Add(new one_line_in_export("Frequency(Hz)", "频率", m_para.Frequency.ToString()));
            para.Add(new one_line_in_export("Sample Interval(s)", "采样间隔", m_para.SampleInterval.ToString()));
            para.Add(new one_line_in_export("Run Time(s)", "运行时间", m_para.RunTime.ToString()));
            para.Add(new one_line_in_export("Cycles (Blow 1000HZ)", "周期个数", m_para.Cycles.ToString()));
            para.Add(new one_line_in_export("Quiet Time(s)", "静止时间", m_para.QuietTime.ToString()));
            // The stored sensitivity is a float code; the cast truncates it to an index into
            // GlobalParameter.sensitivity_list, e.g. 3.0 picks entry 3, and a code outside the
            // list throws.
            para.Add(new one_line_in_export("Sensitivity", "电流灵敏度", GlobalParameter.sensitivity_list[(int)m_para.Sensitivity]));
            // Mode 2 adds constant potential and sensitivity, 3 the sensitivity, 4 sensitivity and
            // difference potential, 5 only the mode row; any other value adds no WE2 rows.
            switch ((int)m_para.WE2Mode)
            {
                case 3:
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("WE2_Mode"),ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString("Scan")));
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("Sensitivity"), ResxConfig.get_ch().GetString("Sensitivity"), GlobalParameter.sensitivity_list[(int)m_para.WE2Sensitivity]));
                    break;
                case 2:
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString("ConstantPotential")));
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("ConstantPotential"),ResxConfig.get_ch().GetString("ConstantPotential"), m_para.WE2ConstantPotential.ToString()));
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("Sensitivity"), ResxConfig.get_ch().GetString("Sensitivity"), GlobalParameter.sensitivity_list[(int)m_para.WE2Sensitivity]));
                    break;
                case 4:
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString("DifferenceScan")));
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("Sensitivity"), ResxConfig.get_ch().GetString("Sensitivity"), GlobalParameter.sensitivity_list[(int)m_para.WE2Sensitivity]));
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("DifferencePotential"), ResxConfig.get_ch().GetString("DifferencePotential"), m_para.WE2DifferencePotential.ToString()));
                    break;
                case 5:
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString("OpenCircuitPotential")));
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// The three steps share m_bin_data_ip and must run in this order: parameters first, which
        /// also resets the cursor, then peak values, then records until the list ends.
        /// </summary>
        public void load_bin(List<float> bin_data, ref IMPTParameter impt, ref List<IMPT_data_struct> data,ref PeakDefault peak)
        {
            m_bin_data = bin_data;
            list_to_bin_parameter(ref impt);
            list_to_data_proc(ref peak);
            bin_data_to_experiment_data(impt, ref data);           
        }
        private void list_to_bin_parameter(ref IMPTParameter para)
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
            para.OffsetPotential = m_bin_data[m_bin_data_ip++];
            para.Amplitude = m_bin_data[m_bin_data_ip++];
            para.Frequency = m_bin_data[m_bin_data_ip++];
            para.SampleInterval = m_bin_data[m_bin_data_ip++];
            para.RunTime = m_bin_data[m_bin_data_ip++];
            para.Cycles = m_bin_data[m_bin_data_ip++];
            para.QuietTime = m_bin_data[m_bin_data_ip++];
            para.Sensitivity = m_bin_data[m_bin_data_ip++];            
        }
        private void bin_data_to_experiment_data(IMPTParameter para, ref List<IMPT_data_struct> data)
        {
            // Reads five floats per record, so the list should hold 23 + 5n values, e.g. 33 gives
            // two records; a trailing partial group makes the indexer throw
            // ArgumentOutOfRangeException.
            while (m_bin_data_ip < m_bin_data.Count)
            {
                IMPT_data_struct a = new IMPT_data_struct();
                a.time = m_bin_data[m_bin_data_ip++];
                a.amplitude = m_bin_data[m_bin_data_ip++];
                a.phase = m_bin_data[m_bin_data_ip++];
                a.real_part = m_bin_data[m_bin_data_ip++];
                a.imaginary_part = m_bin_data[m_bin_data_ip++];
                data.Add(a);
            }
        }
        /// <summary>
        /// Appended after the parameter block, so these five values sit at positions 18 to 22 of
        /// the saved list.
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
        /// Relies on list_to_bin_parameter having already moved the cursor to 18.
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
