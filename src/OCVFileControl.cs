/*
 * Converts open-circuit run results between in-memory records and flat float lists for a binary
 * file, and builds labelled rows for a text export. Saving and exporting read the state set by
 * save_export_init. Loading walks one flat list with a shared cursor, reading 14 run parameters,
 * then 5 peak-processing values, then data rows whose width depends on the WE2 mode. The write
 * order in bin_parameter_to_list and data_proc_to_list must match the read order in
 * list_to_bin_parameter and list_to_data_proc.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace SECMGUI
{
    class OCVFileControl
    {
        /// <summary>
        /// Set only by save_export_init and read by all save and export helpers; load_bin leaves
        /// these three fields untouched.
        /// </summary>
        private OCVParameter m_para;
        private List<OCV_data_struct> m_ocv_data;

        // 读bin的参数
        private List<float> m_bin_data;
        /// <summary>
        /// Read cursor into m_bin_data, reset to 0 by list_to_bin_parameter and advanced by each
        /// read, so the three load steps must run in the order load_bin calls them.
        /// </summary>
        private int m_bin_data_ip;
        private PeakDefault m_peak_data;
        /// <summary>
        /// Must be called before experiment_data_to_save_bin or experiment_data_to_export_data,
        /// which read only these stored values.
        /// </summary>
        public void save_export_init(List<OCV_data_struct> ocv_data, OCVParameter para, PeakDefault peak_data)
        {
            m_para = para;
            m_ocv_data = ocv_data;
            m_peak_data = peak_data;
        }
        /// <summary>
        /// para receives 14 run parameters followed by 5 peak values, 19 floats in all, appended
        /// after whatever para already holds; data gets one row per record.
        /// </summary>
        public void experiment_data_to_save_bin(ref List<List<float>> data, ref List<float> para)
        {// 将需要存储在文件中的其它数据整合到list中

            data_struct_to_list_data(ref data); // 将主要数据（电压，电流等）整合的list中

            bin_parameter_to_list(ref para);   // 将不同模式的参数整合到list中

            data_proc_to_list(ref para);         // 将数据加工的参数整合到list中

        }

        /// <summary>
        /// Writes the five peak values in the order list_to_data_proc reads them back.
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
        /// Field order is the file format: list_to_bin_parameter reads these 14 values back by
        /// position, so adding, removing or reordering one here needs the same change there or
        /// every later value shifts.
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
            para.Add(m_para.RunTime);
            para.Add(m_para.SampleInterval);
            para.Add(m_para.HighLimitPotential);
            para.Add(m_para.LowLimitPotential);
        }

        /// <summary>
        /// Rows are appended after any existing content. Each row is time and current_1, plus
        /// current_2 unless WE2Mode truncates to 1, so a WE2Mode of 1 gives 2-wide rows and any
        /// other value gives 3-wide rows.
        /// </summary>
        private void data_struct_to_list_data(ref List<List<float>> data)
        {
            for (int i = 0; i < m_ocv_data.Count; i++)
            {// 数据按次序放入list
                List<float> data_list = new List<float>();
                data_list.Add(m_ocv_data[i].time);
                data_list.Add(m_ocv_data[i].current_1);
                if ((int)m_para.WE2Mode != 1)
                {
                    data_list.Add(m_ocv_data[i].current_2);
                }
                data.Add(data_list);
            }
        }

        /// <summary>
        /// Uses the same data rows as the binary save, but the parameters go out as labelled text
        /// rows instead of floats.
        /// </summary>
        public void experiment_data_to_export_data(ref List<List<float>> data, ref List<one_line_in_export> para)
        {// 将需要导出文件中的其它数据整合到list中
            data_struct_to_list_data(ref data); // 将主要数据（电压，电流等）整合的list中

            // 将所有参数整合到一个list中，其中的元素为结构（英文参数名，中文参数名，参数值）
            txt_parameter_to_list(ref para);   // 将不同模式的参数整合到list中
        }

        /// <summary>
        /// Only run time, sample interval and the two limit potentials are always written; the
        /// filter and swap settings kept in the binary form are not exported.
        /// </summary>
        private void txt_parameter_to_list(ref List<one_line_in_export> para)
        {
            para.Add(new one_line_in_export("Run Time(s)", "运行时间(s)", m_para.RunTime.ToString()));
            para.Add(new one_line_in_export("Sample Interval(s)", "采样间隔(s)", m_para.SampleInterval.ToString()));
            para.Add(new one_line_in_export("High Limit Potential(V)", "高限制电位(V)", m_para.HighLimitPotential.ToString()));
            para.Add(new one_line_in_export("Low Limit Potential(V)", "低限制电位(V)", m_para.LowLimitPotential.ToString()));


            // #2模式
            switch ((int)m_para.WE2Mode)
            {
                // Mode 3 adds the mode name and a sensitivity label; WE2Sensitivity is truncated
                // to int and used as an index into GlobalParameter.sensitivity_list, so it must be
                // within that list's range.
                case 3:
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString("Scan")));
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("Sensitivity"), ResxConfig.get_ch().GetString("Sensitivity"), GlobalParameter.sensitivity_list[(int)m_para.WE2Sensitivity]));
                    break;
                // Mode 2 also reports the constant potential, between the mode and sensitivity
                // rows.
                case 2:
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString("ConstantPotential")));
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("ConstantPotential"), ResxConfig.get_ch().GetString("ConstantPotential"), m_para.WE2ConstantPotential.ToString()));
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("Sensitivity"), ResxConfig.get_ch().GetString("Sensitivity"), GlobalParameter.sensitivity_list[(int)m_para.WE2Sensitivity]));
                    break;
                case 4:
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString("DifferenceScan")));
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("Sensitivity"), ResxConfig.get_ch().GetString("Sensitivity"), GlobalParameter.sensitivity_list[(int)m_para.WE2Sensitivity]));
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("DifferencePotential"), ResxConfig.get_ch().GetString("DifferencePotential"), m_para.WE2DifferencePotential.ToString()));
                    break;
                // Mode 1 and any unlisted mode add no WE2 rows; mode 5 adds only the mode name.
                case 1:
                    break;
                case 5:
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString("OpenCircuitPotential")));
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// bin_data must start with the 19 header floats written by experiment_data_to_save_bin,
        /// with all data rows after them. Parameters are read first because the row width depends
        /// on the WE2Mode they contain.
        /// </summary>
        public void load_bin(List<float> bin_data, ref OCVParameter ocv, ref List<OCV_data_struct> data, ref PeakDefault peak_data)
        {
            m_bin_data = bin_data;
            list_to_bin_parameter(ref ocv); // 从读出的list文件中提取参数

            // Runs after list_to_bin_parameter, so the cursor starts at index 14.
            list_to_data_proc(ref peak_data);

            // Example: WE2Mode 1 with 27 floats gives 19 header values and 4 rows of 2; WE2Mode 3
            // with 31 floats gives 4 rows of 3.
            bin_data_to_experiment_data(ocv, ref data); // 从读出的list文件中提取数据
        }

        private void list_to_data_proc(ref PeakDefault peak_data)
        {
            peak_data.peak_mode = m_bin_data[m_bin_data_ip++];               // 数据加工模式
            peak_data.is_repeort_peak_e = m_bin_data[m_bin_data_ip++];       // 上报蜂电位
            peak_data.is_repeort_halfpeak_e = m_bin_data[m_bin_data_ip++];   // 上报半峰电位
            peak_data.is_repeort_peak_i = m_bin_data[m_bin_data_ip++];       // 上报蜂电流
            peak_data.threshold = m_bin_data[m_bin_data_ip++];               // 数据加工阈值
        }

        private void list_to_bin_parameter(ref OCVParameter para)
        {
            // Resetting here lets one instance load several lists, and is why this step must come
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
            para.RunTime = m_bin_data[m_bin_data_ip++];
            para.SampleInterval = m_bin_data[m_bin_data_ip++];
            para.HighLimitPotential = m_bin_data[m_bin_data_ip++];
            para.LowLimitPotential = m_bin_data[m_bin_data_ip++];
        }

        private void bin_data_to_experiment_data(OCVParameter para, ref List<OCV_data_struct> data)
        {

            // Loops until the list is consumed; if fewer floats are left than a full row needs,
            // the indexer throws ArgumentOutOfRangeException.
            while (m_bin_data_ip < m_bin_data.Count)
            {
                OCV_data_struct data_one = new OCV_data_struct();
                data_one.time = m_bin_data[m_bin_data_ip++];
                data_one.current_1 = m_bin_data[m_bin_data_ip++];
                {
                    // Uses the WE2Mode just loaded, with the same test used when saving, so the
                    // row width matches what was written.
                    if ((int)para.WE2Mode != 1)
                    {
                        data_one.current_2 = m_bin_data[m_bin_data_ip++];
                    }
                }
                data.Add(data_one);
            }
        }
    }
}
