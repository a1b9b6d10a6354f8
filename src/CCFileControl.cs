/*
 * Converts a chronocoulometry run between its in-memory form and two flat layouts: float lists for
 * a binary save, and data rows plus labelled text lines for a text export. save_export_init must
 * run before the save or export methods, since both read its fields. load_bin uses the cursor
 * m_bin_data_ip to read 18 instrument values, 5 peak settings, and then rows in that order. Every
 * row is always three values: time, summed charge column and WE1 column. Unlike the
 * chronoamperometry rows, the row width does not depend on WE2Mode.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ZedGraph;

namespace SECMGUI
{
    class CCFileControl
    {
        /// <summary>
        /// Set only by save_export_init; the load path writes to its ref arguments instead.
        /// </summary>
        CCParameter m_para;
        List<CC_data_struct> m_cc_data;
        PeakDefault m_peak_data;

        /// <summary>
        /// Must precede experiment_data_to_save_bin and experiment_data_to_export_data, which
        /// dereference these fields.
        /// </summary>
        public void save_export_init(List<CC_data_struct> cc_data, CCParameter para, PeakDefault peak_data)
        {
            m_para = para;
            m_cc_data = cc_data;
            m_peak_data = peak_data;
        }

        /// <summary>
        /// The list being loaded and the read cursor shared by the load steps, each continuing from
        /// where the previous one stopped.
        /// </summary>
        List<float> m_bin_data;
        int m_bin_data_ip;

        /// <summary>
        /// Appends rows to data, then 18 instrument values and 5 peak values to para, 23 in total.
        /// That is the settings prefix load_bin expects at the front of the list.
        /// </summary>
        public void experiment_data_to_save_bin(ref List<List<float>> data, ref List<float> para)
        {
            //数据
            data_struct_to_list_data(ref data);
            //仪器参数
            bin_parameter_to_list(ref para);

            //数据处理参数
            data_proc_to_list(ref para);
        }

        /// <summary>
        /// The order here is the binary layout read back by list_to_bin_parameter, so any change
        /// must be made in both places.
        /// </summary>
        void bin_parameter_to_list(ref List<float> para)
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
            para.Add(m_para.FirstPotential);
            para.Add(m_para.SecondPotential);
            para.Add(m_para.PulseWidth);
            para.Add(m_para.NumberOfSteps);

            para.Add(m_para.SampleInterval);
            para.Add(m_para.QuietTime);
            para.Add(m_para.Sensitivity);


        }

        /// <summary>
        /// Always three values per row, so a file loaded back reads exactly three floats per sample
        /// whatever WE2Mode holds.
        /// </summary>
        void data_struct_to_list_data(ref List<List<float>> data)
        {
            for (int i = 0; i < m_cc_data.Count; i++)
            {
                List<float> line = new List<float>();
                line.Add(m_cc_data[i].time);
                line.Add(m_cc_data[i].current_sum);
                line.Add(m_cc_data[i].current_1);
                data.Add(line);
            }
        }

        /// <summary>
        /// Same rows as the binary save, with settings turned into labelled text lines; peak
        /// settings are left out.
        /// </summary>
        public void experiment_data_to_export_data(ref List<List<float>> data, ref List<one_line_in_export> para)
        {
            //数据
            data_struct_to_list_data(ref data);
            //仪器参数
            txt_parameter_to_list(ref para);
        }

        /// <summary>
        /// Lines hold an English label, a Chinese label and a value string. Eight fixed lines come
        /// first, then WE2 lines by mode.
        /// </summary>
        void txt_parameter_to_list(ref List<one_line_in_export> para)
        {
            para.Add(new one_line_in_export("Initial Potential(V)", "初始电位(V)", m_para.InitialPotential.ToString()));
            para.Add(new one_line_in_export("First Potential(V)", "第一电位(V)", m_para.FirstPotential.ToString()));
            para.Add(new one_line_in_export("Second Potential(V)", "第二电位(V)", m_para.SecondPotential.ToString()));
            para.Add(new one_line_in_export("Pulse Width(s)", "脉冲宽度(s)", m_para.PulseWidth.ToString()));
            para.Add(new one_line_in_export("Number of Steps", "阶跃次数", m_para.NumberOfSteps.ToString()));
            para.Add(new one_line_in_export("Sample Interval(s)", "采样间隔(s)", m_para.SampleInterval.ToString()));
            para.Add(new one_line_in_export("Quiet Time(s)", "静止时间(s)", m_para.QuietTime.ToString()));
            // The float Sensitivity is truncated to an index into sensitivity_list, so 2.0 exports
            // the text of entry 2.
            para.Add(new one_line_in_export("Sensitivity", "电流灵敏度", GlobalParameter.sensitivity_list[(int)m_para.Sensitivity]));

            // Mode 1 and unlisted values add no lines; modes 2, 3, 4 and 5 add 3, 2, 3 and 1
            // lines.
            switch ((int)m_para.WE2Mode)
            {
                case 1:
                    break;
                case 2:
                    // Labels come from the English and Chinese resource sets; the mode name given
                    // as the value comes from getRM().
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString("ConstantPotential")));
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("ConstantPotential"), ResxConfig.get_ch().GetString("ConstantPotential"), m_para.WE2ConstantPotential.ToString()));
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("Sensitivity"), ResxConfig.get_ch().GetString("Sensitivity"), GlobalParameter.sensitivity_list[(int)m_para.WE2Sensitivity]));
                    break;
                case 3:
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString("Scan")));
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("Sensitivity"), ResxConfig.get_ch().GetString("Sensitivity"), GlobalParameter.sensitivity_list[(int)m_para.WE2Sensitivity]));
                    break;
                case 4:
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString("DifferenceScan")));
                    // In this mode the stored index is also written as its text from
                    // sensitivity_list.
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
        /// Settings, peak values and rows are read in sequence from one cursor, so the call order
        /// matters. For example, 50 samples give 23 + 50×3 = 173 floats, with rows starting at
        /// index 23.
        /// </summary>
        public void load_bin(List<float> bin_data, ref CCParameter cc, ref List<CC_data_struct> data, ref PeakDefault peak_data)
        {
            m_bin_data = bin_data;
            list_to_bin_parameter(ref cc);

            list_to_data_proc(ref peak_data);

            bin_data_to_experiment_data(cc,ref data);
        }

        /// <summary>
        /// Resets the cursor to 0, so this must run first in every load.
        /// </summary>
        void list_to_bin_parameter(ref CCParameter para)
        {
            //仪器参数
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
            para.FirstPotential = m_bin_data[m_bin_data_ip++];
            para.SecondPotential = m_bin_data[m_bin_data_ip++];
            para.PulseWidth = m_bin_data[m_bin_data_ip++];
            para.NumberOfSteps = m_bin_data[m_bin_data_ip++];

            para.SampleInterval = m_bin_data[m_bin_data_ip++];
            para.QuietTime = m_bin_data[m_bin_data_ip++];
            para.Sensitivity = m_bin_data[m_bin_data_ip++];
        }

        /// <summary>
        /// Reads rows from index 23 to the end of the list; a list of exactly 23 values yields no
        /// rows.
        /// </summary>
        void bin_data_to_experiment_data(CCParameter para, ref List<CC_data_struct> data)
        {
            // Three values are read per pass without a bounds check, so a remainder that is not a
            // multiple of three makes the List indexer throw ArgumentOutOfRangeException.
            while (m_bin_data_ip < m_bin_data.Count)
            {
                CC_data_struct temp = new CC_data_struct();
                //3组
                temp.time = m_bin_data[m_bin_data_ip++];
                temp.current_sum = m_bin_data[m_bin_data_ip++];

                temp.current_1 = m_bin_data[m_bin_data_ip++];
                data.Add(temp);
            }
        }

        /// <summary>
        /// Five peak settings in the order list_to_data_proc reads them back.
        /// </summary>
        void data_proc_to_list(ref List<float> para)
        {
            para.Add(m_peak_data.peak_mode);
            para.Add(m_peak_data.is_repeort_peak_e);
            para.Add(m_peak_data.is_repeort_halfpeak_e);
            para.Add(m_peak_data.is_repeort_peak_i);
            para.Add(m_peak_data.threshold);
        }

        /// <summary>
        /// Depends on list_to_bin_parameter having advanced the cursor to 18.
        /// </summary>
        void list_to_data_proc(ref PeakDefault peak_data)
        {
            peak_data.peak_mode = m_bin_data[m_bin_data_ip++];
            peak_data.is_repeort_peak_e = m_bin_data[m_bin_data_ip++];
            peak_data.is_repeort_halfpeak_e = m_bin_data[m_bin_data_ip++];
            peak_data.is_repeort_peak_i = m_bin_data[m_bin_data_ip++];
            peak_data.threshold = m_bin_data[m_bin_data_ip++];
        }
    }
}
