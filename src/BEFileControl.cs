/*
 * Converts a BE experiment between its in-memory form and flat float lists for bin files, and
 * builds the labelled rows for text export. Saving needs save_export_init first, so that the
 * parameter, data and peak objects are set. Loading walks one float list with a shared read
 * cursor: 17 parameter values, then 5 peak settings, then data rows whose width depends on
 * WE2Mode. The loader expects the saved parameter list followed by the flattened rows, in the same
 * field order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using ZedGraph;

/**********************************************************************
 * This file is used for SVM4EC BE mode.
 * 
 * This file is used to saving and loading bin file.
 * *********************************************************************/

namespace SECMGUI{
    class BEFileControl
    {
        private BEParameter m_para;
        private List<BE_data_struct> m_be_data;
        private List<float> m_bin_data;
        /// <summary>
        /// Read cursor into m_bin_data, shared by the three load steps; only list_to_bin_parameter
        /// resets it to 0, so that step has to run first.
        /// </summary>
        private int m_bin_data_ip;
        private PeakDefault m_peak_data;

// when saving bin.
        public void save_export_init(List<BE_data_struct> be_data, BEParameter para, PeakDefault peak_data)
        {
            this.m_para = para;
            this.m_be_data = be_data;
            this.m_peak_data = peak_data;
        }
        /// <summary>
        /// Appends to the caller's lists rather than replacing them, so any existing entries stay
        /// ahead of the new ones. para gets the 17 parameter floats, then the 5 peak settings,
        /// which is the order load_bin reads back.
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
        /// The order of these Add calls is the file layout: list_to_bin_parameter reads the same 17
        /// fields in the same sequence, so adding, removing or reordering one here needs the same
        /// change there.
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
            para.Add(m_para.ElectrolysisPotential);
            para.Add(m_para.EndCurrentRatio);
            para.Add(m_para.MaxRunTime);
            para.Add(m_para.SampleInterval);
            para.Add(m_para.Sensitivity);
            para.Add(m_para.PreelectrolysisPotential);
            para.Add(m_para.PreelectrolysisTime);
        }
        /// <summary>
        /// Each row is time, current_1 and, unless WE2Mode truncates to 1, current_2. Example: 3
        /// samples with WE2Mode 1 give three 2-float rows; with WE2Mode 2 they give three 3-float
        /// rows.
        /// </summary>
        private void data_struct_to_list_data(ref List<List<float>> data)
        {
            for (int i = 0; i < m_be_data.Count;i++)
            {
                List<float> tmp = new List<float>();
                tmp.Add(m_be_data[i].time);
                tmp.Add(m_be_data[i].current_1);
                if ((int)m_para.WE2Mode != 1)
                {
                    tmp.Add(m_be_data[i].current_2);
                }
                data.Add(tmp);
            }
        }

// txt
        public void experiment_data_to_export_data(ref List<List<float>> data, ref  List<one_line_in_export> para)
        {
            this.data_struct_to_list_data(ref data);
            this.txt_parameter_to_list(ref para);
            
        }
        /// <summary>
        /// Appends one row per setting with English and Chinese captions. Sensitivity text is
        /// looked up in GlobalParameter.sensitivity_list by casting the float to an int index, so a
        /// stored 3.0 selects entry 3.
        /// </summary>
        private void txt_parameter_to_list(ref  List<one_line_in_export> para)
        {
            para.Add(new one_line_in_export("Electrolysis Potential(V)", "电解电位(V)", m_para.ElectrolysisPotential.ToString()));
            para.Add(new one_line_in_export("End Current Ratio", "结束电流比", m_para.EndCurrentRatio.ToString()));
            para.Add(new one_line_in_export("Max Run Time(s)", "最大运行时间", m_para.MaxRunTime.ToString()));
            para.Add(new one_line_in_export("Sample Interval(s)", "采样间隔(s)", m_para.SampleInterval.ToString()));
            para.Add(new one_line_in_export("Sensitivity", "灵敏度",GlobalParameter.sensitivity_list[(int)m_para.Sensitivity]));
            para.Add(new one_line_in_export("Preelectrolysis Potential(V)", "预电解电位(V)", m_para.PreelectrolysisPotential.ToString()));
            para.Add(new one_line_in_export("Preelectrolysis Time(s)", "预电解时间(s)", m_para.PreelectrolysisTime.ToString()));

            // Only modes 2, 3, 4 and 5 add WE2 rows; 1 and any other value add nothing. The cast
            // truncates, so 2.9 is handled as 2.
            switch ((int)m_para.WE2Mode)
            {
                case 2:
                    // The mode name in the value column comes from ResxConfig.getRM(), not from
                    // the fixed English or Chinese tables used for the captions.
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString("ConstantPotential")));
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("ConstantPotential"), ResxConfig.get_ch().GetString("ConstantPotential"), m_para.WE2ConstantPotential.ToString()));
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
                case 3:
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString("Scan")));
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("Sensitivity"), ResxConfig.get_ch().GetString("Sensitivity"), GlobalParameter.sensitivity_list[(int)m_para.WE2Sensitivity]));
                    break;
                default:
                    break;
            }

        }

// load bin
        public void load_bin(List<float> bin_data, ref BEParameter be, ref List<BE_data_struct> data, ref PeakDefault peak_data)
        {
            // These steps must stay in this order: the parameters reset the cursor and take the
            // first 17 values, the peak settings take the next 5, and the data reader starts at
            // index 22 using the WE2Mode just loaded into be.
            m_bin_data = bin_data;
            list_to_bin_parameter(ref be);
            list_to_data_proc(ref peak_data);
            bin_data_to_experiment_data(be, ref data);
        }
        private void list_to_data_proc(ref PeakDefault peak_data)
        {
            peak_data.peak_mode = m_bin_data[m_bin_data_ip++];
            peak_data.is_repeort_peak_e = m_bin_data[m_bin_data_ip++];
            peak_data.is_repeort_halfpeak_e = m_bin_data[m_bin_data_ip++];
            peak_data.is_repeort_peak_i = m_bin_data[m_bin_data_ip++];
            peak_data.threshold = m_bin_data[m_bin_data_ip++];
        }
        /// <summary>
        /// Resetting the cursor here lets load_bin be called again with a new list; the list needs
        /// at least 17 values or the indexer throws.
        /// </summary>
        private void list_to_bin_parameter(ref BEParameter para)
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
            para.ElectrolysisPotential = m_bin_data[m_bin_data_ip++];
            para.EndCurrentRatio = m_bin_data[m_bin_data_ip++];
            para.MaxRunTime = m_bin_data[m_bin_data_ip++];
            para.SampleInterval = m_bin_data[m_bin_data_ip++];
            para.Sensitivity = m_bin_data[m_bin_data_ip++];
            para.PreelectrolysisPotential = m_bin_data[m_bin_data_ip++];
            para.PreelectrolysisTime = m_bin_data[m_bin_data_ip++];
            
        }
        /// <summary>
        /// Reads rows until the cursor reaches the end, so the values after the 22-value header
        /// should form whole rows. Example: 30 values with WE2Mode 1 leave 8, which gives 4 rows of
        /// time and current_1; with any other mode, each row takes 3 values.
        /// </summary>
        private void bin_data_to_experiment_data(BEParameter para, ref List<BE_data_struct> data)
        {
            while (m_bin_data_ip < m_bin_data.Count)
            {
                BE_data_struct tmp = new BE_data_struct();
                tmp.time = m_bin_data[m_bin_data_ip++];
                tmp.current_1 = m_bin_data[m_bin_data_ip++];
                if ((int)para.WE2Mode != 1)
                {
                    tmp.current_2 = m_bin_data[m_bin_data_ip++];
                }
                data.Add(tmp);
            }
        }
    }

}
