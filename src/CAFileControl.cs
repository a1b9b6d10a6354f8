/*
 * Converts a chronoamperometry run between its in-memory form and two flat layouts: float lists
 * for a binary save, and data rows plus labelled text lines for a text export. save_export_init
 * must run first, because both the save path and the export path read the three fields it sets.
 * load_bin works the other way. It walks one flat float list with the shared cursor m_bin_data_ip,
 * in a fixed order: 18 instrument values, then 5 peak settings, then data rows. That order must
 * match the order used by bin_parameter_to_list and data_proc_to_list. Each row holds two or three
 * values, depending on the WE2 mode.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ZedGraph;

namespace SECMGUI
{
    class CAFileControl
    {
        /// <summary>
        /// Set only by save_export_init and read by the save and export methods; load_bin writes to
        /// its ref arguments instead of these fields.
        /// </summary>
        CAParameter m_para;
        List<CA_data_struct> m_ca_data;
        PeakDefault m_peak_data;

        /// <summary>
        /// Must be called before experiment_data_to_save_bin or experiment_data_to_export_data,
        /// since both dereference these fields.
        /// </summary>
        public void save_export_init(List<CA_data_struct> ca_data,CAParameter para, PeakDefault peak_data)
        {
            m_para = para;
            m_ca_data = ca_data;
            m_peak_data = peak_data;
        }

        /// <summary>
        /// Data rows go to data and settings to para, both appended to whatever the caller's lists
        /// already hold. para gets 18 instrument values and then 5 peak values, 23 in total, which
        /// is the prefix that load_bin later reads back.
        /// </summary>
        public void experiment_data_to_save_bin( ref List<List<float>> data, ref List<float> para)
        {
            //数据
            data_struct_to_list_data(ref data);
            //仪器参数
            bin_parameter_to_list(ref para);

            //数据处理参数
            data_proc_to_list(ref para);  
        }
        

        /// <summary>
        /// Five peak-processing settings in a fixed order; list_to_data_proc reads them back in the
        /// same order, so both must change together.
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
        /// Eighteen values whose order is the binary layout read back by list_to_bin_parameter;
        /// reordering, adding or removing one here without the same change there shifts every later
        /// value on load.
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
        /// Builds one row per sample, always time then WE1 current, plus the WE2 current when WE2
        /// is in use.
        /// </summary>
        void data_struct_to_list_data(ref List<List<float>> data)
        {
            for (int i = 0; i < m_ca_data.Count; i++)
            {
                List<float> line = new List<float>();
                line.Add(m_ca_data[i].time);
                line.Add(m_ca_data[i].current_1);

                // WE2Mode is stored as a float and truncated to int, with 1 meaning none. For
                // example, 2.0 gives three values per row and 1.0 gives two; the loader uses the
                // same test to know the row width.
                if((int)m_para.WE2Mode != 1)//非none时才插入WE2数据
                    line.Add(m_ca_data[i].current_2);
                data.Add(line);
            }
        }

        /// <summary>
        /// Same row layout as the binary save, but the settings become labelled text lines instead
        /// of raw floats, and peak settings are not included.
        /// </summary>
        public void experiment_data_to_export_data(ref List<List<float>> data, ref List<one_line_in_export> para)
        {
            //数据
            data_struct_to_list_data(ref data);
            //文本
            txt_parameter_to_list(ref para);
        }

        /// <summary>
        /// Each line carries an English label, a Chinese label and a value string. There are eight
        /// fixed lines first, then zero to three WE2 lines depending on the mode.
        /// </summary>
        void txt_parameter_to_list(ref List<one_line_in_export> para)
        {
            para.Add(new one_line_in_export("Initial Potential(V)","初始电位(V)", m_para.InitialPotential.ToString()));
            para.Add(new one_line_in_export("First Potential(V)", "第一电位(V)", m_para.FirstPotential.ToString()));
            para.Add(new one_line_in_export("Second Potential(V)", "第二电位(V)", m_para.SecondPotential.ToString()));
            para.Add(new one_line_in_export("Pulse Width(s)", "脉冲宽度(s)", m_para.PulseWidth.ToString()));
            para.Add(new one_line_in_export("Number of Steps", "阶跃次数", m_para.NumberOfSteps.ToString()));
            para.Add(new one_line_in_export("Sample Interval(s)", "采样间隔(s)", m_para.SampleInterval.ToString()));
            para.Add(new one_line_in_export("Quiet Time(s)", "静止时间(s)", m_para.QuietTime.ToString()));
            // Sensitivity holds an index into sensitivity_list as a float, so 3.0 selects entry 3
            // and the text, not the number, is exported.
            para.Add(new one_line_in_export("Sensitivity", "电流灵敏度", GlobalParameter.sensitivity_list[(int)m_para.Sensitivity]));

            // Mode 1 and any unlisted value add nothing. Mode 2 adds 3 lines, mode 3 adds 2, mode
            // 4 adds 3 and mode 5 adds 1.
            switch ((int)m_para.WE2Mode)
            {
                case 1:
                    break;
                case 2:
                    // Labels come from the English and Chinese resource sets, while the mode name
                    // shown as the value comes from getRM().
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString("ConstantPotential")));
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("ConstantPotential"), ResxConfig.get_ch().GetString("ConstantPotential"), m_para.WE2ConstantPotential.ToString()));
                    para.Add(new one_line_in_export( ResxConfig.get_en().GetString("Sensitivity"), ResxConfig.get_ch().GetString("Sensitivity"), GlobalParameter.sensitivity_list[(int)m_para.WE2Sensitivity]));
                    break;
                case 3:
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString("Scan")));
                    para.Add(new one_line_in_export( ResxConfig.get_en().GetString("Sensitivity"), ResxConfig.get_ch().GetString("Sensitivity"), GlobalParameter.sensitivity_list[(int)m_para.WE2Sensitivity]));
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
        /// The list being loaded, plus a read cursor shared by the three load steps so that each
        /// one continues where the previous stopped.
        /// </summary>
        List<float> m_bin_data;
        int m_bin_data_ip;
        /// <summary>
        /// Steps must run in this order because they consume consecutive values. For example, with
        /// WE2Mode 2 and 100 samples, the list holds 18 + 5 + 100×3 = 323 floats: settings at 0–17,
        /// peak settings at 18–22 and rows from 23 on. WE2Mode is applied to ca before the rows are
        /// read, which is why the data step can use it to pick the row width.
        /// </summary>
        public void load_bin(List<float> bin_data,ref CAParameter ca, ref List<CA_data_struct> data, ref PeakDefault peak_data)
        {
            m_bin_data = bin_data;
            list_to_bin_parameter(ref ca);

            list_to_data_proc(ref peak_data);

            bin_data_to_experiment_data(ca,ref data);
        }

        /// <summary>
        /// Relies on list_to_bin_parameter having left the cursor at 18.
        /// </summary>
        void list_to_data_proc(ref PeakDefault peak_data)
        {
            peak_data.peak_mode = m_bin_data[m_bin_data_ip++];
            peak_data.is_repeort_peak_e = m_bin_data[m_bin_data_ip++];
            peak_data.is_repeort_halfpeak_e = m_bin_data[m_bin_data_ip++];
            peak_data.is_repeort_peak_i = m_bin_data[m_bin_data_ip++];
            peak_data.threshold = m_bin_data[m_bin_data_ip++];
        }

        /// <summary>
        /// Resets the cursor to 0 before reading, so this must be the first step of every load and
        /// a repeated load_bin starts fresh.
        /// </summary>
        void list_to_bin_parameter(ref CAParameter para)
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
        /// Consumes everything after the 23 settings values, adding one struct per row until the
        /// list ends; an empty remainder adds no rows.
        /// </summary>
        void bin_data_to_experiment_data(CAParameter para, ref List<CA_data_struct> data)
        {
            // Each pass reads two or three values without checking the count, so a remainder that
            // is not a whole number of rows makes the List indexer throw
            // ArgumentOutOfRangeException partway through a row.
            while (m_bin_data_ip < m_bin_data.Count)
            {
                CA_data_struct temp = new CA_data_struct();
                //3组
                temp.time = m_bin_data[m_bin_data_ip++];
                temp.current_1 = m_bin_data[m_bin_data_ip++];
                // The same width rule as on save. For example, WE2Mode 1.0 leaves current_2 at its
                // default and reads only time and current_1.
                if ((int)para.WE2Mode != 1)//非none时才插入WE2数据
                    temp.current_2 = m_bin_data[m_bin_data_ip++];
                data.Add(temp);
            }
        }
    }
}
