/*
 * Converts an ITC experiment (its parameter set, peak-processing settings and sampled rows) to and
 * from flat float lists for binary saving, and builds bilingual label/value lines for text export.
 * save_export_init stores the references that both export paths read, so it must be called before
 * either of them. Saving writes 15 parameter floats and then 5 peak floats to one list, and writes
 * the rows to another. load_bin expects a single list holding the same 20 header floats followed
 * by the flattened rows, and tracks its read position in m_bin_data_ip. Row width depends on
 * WE2Mode: a value of 1 gives time and current_1, and any other value adds current_2.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SECMGUI
{
    class ITCFileControl
    {
        private ITCParameter m_para;

        private List<ITC_data_struct> m_itc_data;
        private List<float> m_bin_data;
        /// <summary>
        /// Read cursor into m_bin_data, shared by the three load steps; each step continues where
        /// the previous one stopped.
        /// </summary>
        private int m_bin_data_ip;

        private PeakDefault m_peak_data;
        /// <summary>
        /// Only stores the references. Changes the caller makes to these objects afterwards are
        /// seen by later exports.
        /// </summary>
        public void save_export_init(List<ITC_data_struct> itc_data, ITCParameter para,PeakDefault peak_data)
        {
            m_para = para;
            m_itc_data = itc_data;
            m_peak_data = peak_data;
        }
        /// <summary>
        /// Both lists are appended to, not cleared. The parameter floats (15) come before the peak
        /// floats (5) because load_bin reads the header back in that order.
        /// </summary>
        public void experiment_data_to_save_bin(ref List<List<float>> data, ref List<float> para)
        {
            data_struct_to_list_data(ref data);

            bin_parameter_to_list(ref para);
            
            data_proc_to_list(ref para);
        }
        /// <summary>
        /// Must follow bin_parameter_to_list. list_to_data_proc reads these five values from
        /// indices 15 to 19.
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
        /// The field order here must match list_to_bin_parameter exactly, since the stored floats
        /// carry no names. Reordering either method shifts every later value on load.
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
            para.Add(m_para.RunTime);
            para.Add(m_para.SampleInterval);
            para.Add(m_para.QuietTime);
            para.Add(m_para.Sensitivity);
        }
        /// <summary>
        /// Rows are appended in m_itc_data order. For example, with WE2Mode 2 each row is [time,
        /// current_1, current_2], while with WE2Mode 1 it is [time, current_1].
        /// </summary>
        private void data_struct_to_list_data(ref List<List<float>> data)
        {
            for (int i = 0; i < m_itc_data.Count; i++)
            {
                List<float> temp = new List<float>();
                temp.Add(m_itc_data[i].time);
                temp.Add(m_itc_data[i].current_1);
                // WE2Mode is stored as a float, so it is truncated to int before the comparison.
                // The same test in bin_data_to_experiment_data keeps the saved and loaded row
                // widths in step.
                if ((int)m_para.WE2Mode != 1)
                {
                    temp.Add(m_itc_data[i].current_2);
                }

                data.Add(temp);
            }
        }

        /// <summary>
        /// Uses the same row layout as the binary save, but the parameters become readable lines
        /// instead of raw floats.
        /// </summary>
        public void experiment_data_to_export_data(ref List<List<float>> data, ref List<one_line_in_export> para )
        {
            data_struct_to_list_data(ref data);

            txt_parameter_to_list(ref para);

        }
        /// <summary>
        /// Each line carries an English label, a Chinese label and a value string. The five common
        /// settings are always added, and the extra WE2 lines depend on the mode.
        /// </summary>
        private void txt_parameter_to_list( ref List<one_line_in_export> para)
        {

            para.Add(new one_line_in_export("Initial Potential(V)", "初始电位(V)", m_para.InitialPotential.ToString()));
            para.Add(new one_line_in_export("Run Time(s)", "运行时间(s)", m_para.RunTime.ToString()));
            para.Add(new one_line_in_export("Sample Interval(s)", "采样间隔(s)", m_para.SampleInterval.ToString()));
            para.Add(new one_line_in_export("Quiet Time(s)", "静止时间(s)", m_para.QuietTime.ToString()));
            // Sensitivity is stored as an index into GlobalParameter.sensitivity_list, so the
            // stored float is truncated and used to look up the displayed text.
            para.Add(new one_line_in_export("Sensitivity", "电流灵敏度",GlobalParameter.sensitivity_list[(int)m_para.Sensitivity]));
            // Modes 2 to 5 each add a mode line plus that mode's own settings. Mode 1 and any
            // unlisted value add nothing for WE2.
            switch ((int)m_para.WE2Mode)
            {
                case 2:
                    // Row labels come from the en and ch resource managers, but the mode name in
                    // the value column comes from getRM.
                    para.Add(new one_line_in_export(
                        ResxConfig.get_en().GetString("WE2_Mode"), 
                        ResxConfig.get_ch().GetString("WE2_Mode"), 
                        ResxConfig.getRM().GetString("ConstantPotential")));
                    para.Add(new one_line_in_export(
                        ResxConfig.get_en().GetString("ConstantPotential"), 
                        ResxConfig.get_ch().GetString("ConstantPotential"), 
                        m_para.WE2ConstantPotential.ToString()));
                    para.Add(new one_line_in_export(
                        ResxConfig.get_en().GetString("Sensitivity"), 
                        ResxConfig.get_ch().GetString("Sensitivity"), 
                        GlobalParameter.sensitivity_list[(int)m_para.WE2Sensitivity]));
                    break;
                case 4:
                    para.Add(new one_line_in_export(
                        ResxConfig.get_en().GetString("WE2_Mode"), 
                        ResxConfig.get_ch().GetString("WE2_Mode"), 
                        ResxConfig.getRM().GetString("DifferenceScan")));
                    para.Add(new one_line_in_export(
                        ResxConfig.get_en().GetString("Sensitivity"), 
                        ResxConfig.get_ch().GetString("Sensitivity"), 
                        GlobalParameter.sensitivity_list[(int)m_para.WE2Sensitivity]));
                    para.Add(new one_line_in_export(
                        ResxConfig.get_en().GetString("DifferencePotential"), 
                        ResxConfig.get_ch().GetString("DifferencePotential"), 
                        m_para.WE2DifferencePotential.ToString()));
                    break;
                case 5:
                    para.Add(new one_line_in_export(
                        ResxConfig.get_en().GetString("WE2_Mode"), 
                        ResxConfig.get_ch().GetString("WE2_Mode"),
                        ResxConfig.getRM().GetString("OpenCircuitPotential")));
                    break;
                case 3:
                    para.Add(new one_line_in_export(
                        ResxConfig.get_en().GetString("WE2_Mode"), 
                        ResxConfig.get_ch().GetString("WE2_Mode"), 
                        ResxConfig.getRM().GetString("Scan")));
                    para.Add(new one_line_in_export(
                        ResxConfig.get_en().GetString("Sensitivity"), 
                        ResxConfig.get_ch().GetString("Sensitivity"), 
                        GlobalParameter.sensitivity_list[(int)m_para.WE2Sensitivity]));
                    break;
                case 1:
                default:
                    break;
            }
        }


        /// <summary>
        /// Reading order is fixed: parameters from index 0, peak settings next, then rows. The
        /// parameters must be read first because they reset the cursor and supply WE2Mode for the
        /// row width.
        /// </summary>
        public void load_bin(List<float> bin_data,ref ITCParameter itc,ref List<ITC_data_struct> data, ref PeakDefault peak_data)  
        {
            m_bin_data = bin_data;
            list_to_bin_parameter(ref itc);

            list_to_data_proc(ref peak_data);
            // Receives itc after it has been filled, so rows are parsed with the loaded WE2Mode,
            // not with any earlier value.
            bin_data_to_experiment_data(itc,ref data);

        }
        private void list_to_data_proc(ref PeakDefault peak_data)
        {
            peak_data.peak_mode =m_bin_data[m_bin_data_ip++];
            peak_data.is_repeort_peak_e = m_bin_data[m_bin_data_ip++];
            peak_data.is_repeort_halfpeak_e = m_bin_data[m_bin_data_ip++];
            peak_data.is_repeort_peak_i = m_bin_data[m_bin_data_ip++];
            peak_data.threshold= m_bin_data[m_bin_data_ip++];
        }
        private void list_to_bin_parameter(ref ITCParameter para)
        {
            // Resetting here lets one instance load more than once. Each load starts at index 0
            // regardless of where the last one ended.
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
            para.RunTime = m_bin_data[m_bin_data_ip++];
            para.SampleInterval = m_bin_data[m_bin_data_ip++];
            para.QuietTime = m_bin_data[m_bin_data_ip++];
            para.Sensitivity = m_bin_data[m_bin_data_ip++];
        }
        /// <summary>
        /// Reads rows until the list is exhausted. For example, 26 floats with WE2Mode 1 give (26 -
        /// 20) / 2 = 3 rows. If a trailing row is incomplete, the List indexer throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private void bin_data_to_experiment_data(ITCParameter para, ref List<ITC_data_struct> data)
        {
            while ( m_bin_data_ip<m_bin_data.Count)
            {
                ITC_data_struct temp = new ITC_data_struct();
                temp.time = m_bin_data[m_bin_data_ip++];
                temp.current_1 = m_bin_data[m_bin_data_ip++];
                if ((int)para.WE2Mode != 1)
                {
                    temp.current_2 = m_bin_data[m_bin_data_ip++];
                }
                // Rows are appended, so any existing contents of data are kept ahead of the loaded
                // ones.
                data.Add(temp);
            }
        }
    }
}
