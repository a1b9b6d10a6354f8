/*
 * Converts square-wave runs between in-memory rows and flat float lists for binary saving, or a
 * labelled parameter table for text export. save_export_init stores the rows, parameters and peak
 * settings that both output methods read, so it must be called before them. Binary output writes
 * 18 parameter values and then 5 peak settings into one list, and each data row into another.
 * load_bin reads them back from one flat list in that same order, moving through it with the
 * shared m_bin_data_ip index. WE2Mode decides, in both directions, whether a row holds a second
 * current.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Collections.Generic;

namespace SECMGUI
{
    class SWVFileControl
    {
        //用于处理swv的实验参数信息和实验数据的写入/读取
        SWVParameter m_para;
        /// <summary>
        /// Rows to save or export; set only by save_export_init.
        /// </summary>
        List<SWV_data_struct> m_swv_data;
        //bin_data专用，用于处理读取数据的过程
        List<float> m_bin_data;
        /// <summary>
        /// Read position into m_bin_data; list_to_bin_parameter resets it to 0 and each later
        /// reader continues from where the previous one stopped.
        /// </summary>
        int m_bin_data_ip;
        PeakDefault m_peak_data;

        //初始化保存的两类数据格式，一类为实验数据，一类为导出数据
        //保存是数据：数据文件，参数文件
        public void save_export_init(List<SWV_data_struct> swv_data, SWVParameter para, PeakDefault peak_data)
        {
            m_para = para;
            m_swv_data = swv_data;
            m_peak_data = peak_data;
        }
        //将实验数据输出为bin模式存储
        public void experiment_data_to_save_bin(ref List<List<float>> data, ref List<float> para)
        {
            // Rows go to data while the 23 header values go to para; load_bin expects the header
            // values first, so para must come ahead of the flattened rows when the two are
            // combined.
            data_struct_to_list_data(ref data);
            //先放入参数，便于反向读取
            bin_parameter_to_list(ref para);
            // Peak settings follow the 18 parameters, so they occupy indices 18 to 22 and the
            // first data value lands at index 23.
            data_proc_to_list(ref para);
        }
        /// <summary>
        /// Writes 5 peak settings in the exact order list_to_data_proc reads them.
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
        /// Writes 18 values that list_to_bin_parameter reads back one for one; adding, removing or
        /// reordering a field here without the same change there shifts every later value, rows
        /// included.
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
            para.Add(m_para.Frequency);
            para.Add(m_para.SampleWidth);
            para.Add(m_para.QuietTime);
            para.Add(m_para.Sensitivity);
        }
        /// <summary>
        /// Appends one inner list per row without clearing data first, so a reused list keeps its
        /// old rows.
        /// </summary>
        private void data_struct_to_list_data(ref List<List<float>> data)
        {
            for (int i = 0; i < m_swv_data.Count; i++)
            {
                List<float> temp = new List<float>();
                temp.Add(m_swv_data[i].potential);
                temp.Add(m_swv_data[i].current_1);
                // The cast truncates the float mode; only mode 1 leaves out current_2, so rows are
                // 2 values wide in mode 1 and 3 wide otherwise, the same test the reader uses to
                // know the row width.
                if ((int)m_para.WE2Mode != 1)
                {
                    temp.Add(m_swv_data[i].current_2);
                }
                data.Add(temp);
            }
        }
        //将实验数据输出为txt模式存储
        public void experiment_data_to_export_data(ref List<List<float>> data, ref List<one_line_in_export> para)
        {
            // Text export carries no peak settings, unlike the binary path.
            data_struct_to_list_data(ref data);
            txt_parameter_to_list(ref para);
        }

        /// <summary>
        /// Each entry holds an English label, a Chinese label and a value string; 8 rows are always
        /// added, then mode 2 adds 3, mode 3 adds 2, mode 4 adds 3, mode 5 adds 1 and any other
        /// mode adds none, so mode 4 gives 11 rows.
        /// </summary>
        private void txt_parameter_to_list(ref List<one_line_in_export> para)
        {
            para.Add(new one_line_in_export("Initial Potential(V)", "初始电位(V)", m_para.InitialPotential.ToString()));
            para.Add(new one_line_in_export("Final Potential(V)", "终止电位(V)", m_para.FinalPotential.ToString()));
            para.Add(new one_line_in_export("Increment Potential(V)", "电位增量(V)", m_para.IncrementPotential.ToString()));
            para.Add(new one_line_in_export("Amplitude(V)", "振幅(V)", m_para.Amplitude.ToString()));
            para.Add(new one_line_in_export("Frequency(Hz)", "频率(Hz)", m_para.Frequency.ToString()));            
            para.Add(new one_line_in_export("Sample Width(s)", "采样宽度(s)", m_para.SampleWidth.ToString()));
            para.Add(new one_line_in_export("Quiet Time(s)", "静止时间(s)", m_para.QuietTime.ToString()));
            // Sensitivity is truncated to an int and used as an index into sensitivity_list, so it
            // must lie inside that list's range or the lookup throws.
            para.Add(new one_line_in_export("Sensitivity", "电流灵敏度", GlobalParameter.sensitivity_list[(int)m_para.Sensitivity]));
            switch((int)m_para.WE2Mode)
            {
                case 2:
                    // Labels come from the English and Chinese resource sets, while the value
                    // naming the mode comes from getRM.
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString("ConstantPotential")));
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("ConstantPotential"), ResxConfig.get_ch().GetString("ConstantPotential"), m_para.WE2ConstantPotential.ToString()));
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("Sensitivity"), ResxConfig.get_ch().GetString("Sensitivity"), GlobalParameter.sensitivity_list[(int)m_para.WE2Sensitivity]));
                    break;
                case 3:
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString( "Scan")));
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("Sensitivity"), ResxConfig.get_ch().GetString("Sensitivity"), GlobalParameter.sensitivity_list[(int)m_para.WE2Sensitivity]));
                    break;
                case 4:
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString( "DifferenceScan")));
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("Sensitivity"), ResxConfig.get_ch().GetString("Sensitivity"), GlobalParameter.sensitivity_list[(int)m_para.WE2Sensitivity]));
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("DifferencePotential"), ResxConfig.get_ch().GetString("DifferencePotential"), m_para.WE2DifferencePotential.ToString()));
                    break;
                case 5:
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString( "OpenCircuitPotential")));
                    break;
            }
        }
        /// <summary>
        /// The calls must stay in this order: list_to_bin_parameter resets the index to 0 and
        /// leaves it at 18, list_to_data_proc moves it to 23, and only then do rows begin. Parsed
        /// rows are appended to data, which is not cleared first.
        /// </summary>
        public void load_bin(List<float> bin_data, ref SWVParameter swv, ref List<SWV_data_struct> data, ref PeakDefault peak_data)
        {
            m_bin_data = bin_data;
            list_to_bin_parameter(ref swv);
            list_to_data_proc(ref peak_data);
            bin_data_to_experiment_data(swv, ref data);
        }
        /// <summary>
        /// Reads indices 18 to 22 when called after list_to_bin_parameter.
        /// </summary>
        private void list_to_data_proc(ref PeakDefault peak_data)
        {

            peak_data.peak_mode = m_bin_data[m_bin_data_ip++];
            peak_data.is_repeort_peak_e = m_bin_data[m_bin_data_ip++];
            peak_data.is_repeort_halfpeak_e = m_bin_data[m_bin_data_ip++];
            peak_data.is_repeort_peak_i = m_bin_data[m_bin_data_ip++];
            peak_data.threshold = m_bin_data[m_bin_data_ip++];
        }
        private void list_to_bin_parameter(ref SWVParameter para)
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
            para.IncrementPotential = m_bin_data[m_bin_data_ip++];
            para.Amplitude = m_bin_data[m_bin_data_ip++];
            para.Frequency = m_bin_data[m_bin_data_ip++];
            para.SampleWidth = m_bin_data[m_bin_data_ip++];
            para.QuietTime = m_bin_data[m_bin_data_ip++];
            para.Sensitivity = m_bin_data[m_bin_data_ip++];
        }
        /// <summary>
        /// Reads rows until the index reaches the end, with the width set by the WE2Mode just
        /// loaded. Example: mode 1 with 43 values leaves 20 after the 23 header values, giving 10
        /// rows of potential and current_1. The remaining values must form whole rows; a partial
        /// last row reads past the end and the List indexer throws.
        /// </summary>
        private void bin_data_to_experiment_data(SWVParameter para, ref List<SWV_data_struct> data)
        {
            while (m_bin_data_ip < m_bin_data.Count)
            {
                SWV_data_struct temp = new SWV_data_struct();
                temp.potential = m_bin_data[m_bin_data_ip++];
                temp.current_1 = m_bin_data[m_bin_data_ip++];
                if ((int)para.WE2Mode != 1)
                {
                    temp.current_2 = m_bin_data[m_bin_data_ip++];
                }
                data.Add(temp);
            }
        }
    }
}
