/*
 * Converts a DPA experiment between its in-memory form and two flat forms: float lists for the
 * binary file, and labelled text rows for txt or csv export. It also rebuilds the experiment from
 * a float list on load. save_export_init must run before either export path, because both read the
 * parameter, data and peak fields it sets. The binary layout is 20 parameter floats, then 5
 * peak-processing floats, then the data rows, and load_bin reads that same order back through one
 * shared cursor. Each row holds potential and current_1, plus current_2 unless WE2Mode truncates
 * to 1.
 */
using System.Collections.Generic;
using System.Text;

namespace SECMGUI
{
    /// <summary>
    /// The export methods use m_para, m_dpa_data and m_peak_data, while the load helpers use only
    /// m_bin_data and m_bin_data_ip, so one instance can serve both paths.
    /// </summary>
    class DPAFileControl
    {
        // 输出数据和二进制数据控制模块

        private DPAParameter m_para;//需要保存的数据
        private List<DPA_data_struct> m_dpa_data;//需要保存的数据
        private List<float> m_bin_data;//读取数据时的工作数据
        /// <summary>
        /// Read cursor into m_bin_data that every field read advances; list_to_bin_parameter resets
        /// it to 0, and each later load helper continues from where the previous one stopped.
        /// </summary>
        private int m_bin_data_ip;//读取数据时的工作数据
        /// <summary>
        /// Peak-processing settings, written to the binary parameter list after the 20 acquisition
        /// parameters.
        /// </summary>
        private PeakDefault m_peak_data;

        /// <summary>
        /// The data list is kept by reference, so rows the caller adds to it afterwards are
        /// included in later exports.
        /// </summary>
        public void save_export_init(List<DPA_data_struct> dpa_data, DPAParameter para, PeakDefault peak_data)
        {
            this.m_para = para;
            this.m_dpa_data = dpa_data;
            this.m_peak_data = peak_data;
        }
        /// <summary>
        /// Appends one float list per data row to data, and 25 settings floats to para: the 20 from
        /// bin_parameter_to_list, then the 5 peak values. Both lists are only appended to, so
        /// anything already in them stays in front of the new entries.
        /// </summary>
        public void experiment_data_to_save_bin(ref List<List<float>> data, ref List<float> para)
        {
            this.data_struct_to_list_data(ref data);
            // Parameters must go before the peak values, because list_to_bin_parameter and then
            // list_to_data_proc read them back in that order.
            this.bin_parameter_to_list(ref para);
            this.data_proc_to_list(ref para);

        }

        /// <summary>
        /// Writes the five peak settings in the exact order list_to_data_proc reads them;
        /// reordering either side shifts every later value on load.
        /// </summary>
        private void data_proc_to_list(ref List<float> para)
        {
            para.Add(this.m_peak_data.peak_mode);
            para.Add(this.m_peak_data.is_repeort_peak_e);
            para.Add(this.m_peak_data.is_repeort_halfpeak_e);
            para.Add(this.m_peak_data.is_repeort_peak_i);
            para.Add(this.m_peak_data.threshold);
        }

        /// <summary>
        /// Writes 20 values whose order must match list_to_bin_parameter exactly; WE2Mode comes
        /// first, and on load it decides the row width of the data that follows.
        /// </summary>
        private void bin_parameter_to_list(ref List<float> para)
        {
            para.Add(this.m_para.WE2Mode);
            para.Add(this.m_para.WE2ConstantPotential);
            para.Add(this.m_para.WE2DifferencePotential);
            para.Add(this.m_para.WE2Sensitivity);
            para.Add(this.m_para.SwapWE2WE1);
            para.Add(this.m_para.PotentialFilter);
            para.Add(this.m_para.WE1ConvFilter);
            para.Add(this.m_para.WE1SingleFilter);
            para.Add(this.m_para.WE2ConvFilter);
            para.Add(this.m_para.WE2SingleFilter);
            para.Add(this.m_para.InitialPotential);
            para.Add(this.m_para.CleaningPotential);
            para.Add(this.m_para.CleaningTime);
            para.Add(this.m_para.FirstPulsePotential);
            para.Add(this.m_para.FirstPulseWidth);
            para.Add(this.m_para.SecondPulsePotential);
            para.Add(this.m_para.SecondPulseWidth);
            para.Add(this.m_para.NumberOfCycles);
            para.Add(this.m_para.QuietTime);
            para.Add(this.m_para.Sensitivity);

        }

        /// <summary>
        /// Row width depends on WE2Mode truncated to int: mode 1 gives [potential, current_1], and
        /// any other mode adds current_2. For example, two rows in mode 2 give [[p0, i0, c0], [p1,
        /// i1, c1]].
        /// </summary>
        private void data_struct_to_list_data(ref List<List<float>> data)
        {
            for (int i = 0; i < this.m_dpa_data.Count; i++)
            {
                List<float> tmp = new List<float>();
                tmp.Add(this.m_dpa_data[i].potential);
                tmp.Add(this.m_dpa_data[i].current_1);
                if ((int)this.m_para.WE2Mode != 1)
                {
                    tmp.Add(this.m_dpa_data[i].current_2);
                }
                data.Add(tmp);
            }
        }
        //导出txt或csv
        public void experiment_data_to_export_data(ref List<List<float>> data, ref List<one_line_in_export> para)
        {
            // Fills the same data rows as the binary path, but produces labelled rows in English
            // and Chinese in place of the float parameter list.
            this.data_struct_to_list_data(ref data);
            this.txt_parameter_to_list(ref para);

        }

        /// <summary>
        /// Emits nine fixed rows, then extra rows chosen by WE2Mode truncated to int. Mode 2 adds
        /// mode, constant potential and WE2 sensitivity; 4 adds mode, sensitivity and difference
        /// potential; 3 adds mode and sensitivity; 5 adds only the mode; any other value, including
        /// 1, adds nothing.
        /// </summary>
        private void txt_parameter_to_list(ref List<one_line_in_export> para)
        {
            para.Add(new one_line_in_export("Initial Potential(V)", "初始电位(V)", this.m_para.InitialPotential.ToString()));
            para.Add(new one_line_in_export("Cleaning Potential(V)", "清洗电位(V)", this.m_para.CleaningPotential.ToString()));
            para.Add(new one_line_in_export("Cleaning Time(s)", "清洗时间(s)", this.m_para.CleaningTime.ToString()));
            para.Add(new one_line_in_export("First Pulse Potential(V)", "第一脉冲电位(V)", this.m_para.FirstPulsePotential.ToString()));
            para.Add(new one_line_in_export("First Pulse Width(s)", "第一脉冲宽度(s)", this.m_para.FirstPulseWidth.ToString()));
            para.Add(new one_line_in_export("Second Pulse Potential(V)", "第二脉冲电位(V)", this.m_para.SecondPulsePotential.ToString()));
            para.Add(new one_line_in_export("Second Pulse Width(s)", "第二脉冲宽度(s)", this.m_para.SecondPulseWidth.ToString()));
            para.Add(new one_line_in_export("Number of Cycles", "循环次数", this.m_para.NumberOfCycles.ToString()));
            para.Add(new one_line_in_export("Quiet Time(s)", "静止时间(s)", this.m_para.QuietTime.ToString()));
            // Sensitivity is stored as a float index that is truncated to pick the display text
            // from GlobalParameter.sensitivity_list, so it must lie within that list's range.
            para.Add(new one_line_in_export("Sensitivity", "电流灵敏度", GlobalParameter.sensitivity_list[(int)this.m_para.Sensitivity]));

            switch ((int)this.m_para.WE2Mode)
            {
                case 2:
                    {
                        // Labels come from the English and Chinese resource managers, while the
                        // mode's value text comes from getRM.
                        para.Add(new one_line_in_export(
                            ResxConfig.get_en().GetString("WE2_Mode"),
                            ResxConfig.get_ch().GetString("WE2_Mode"),
                            ResxConfig.getRM().GetString("ConstantPotential")));
                        para.Add(new one_line_in_export(
                           ResxConfig.get_en().GetString("ConstantPotential"),
                            ResxConfig.get_ch().GetString("ConstantPotential"),
                            this.m_para.WE2ConstantPotential.ToString()));
                        para.Add(new one_line_in_export(
                            ResxConfig.get_en().GetString("Sensitivity"),
                            ResxConfig.get_ch().GetString("Sensitivity"),
                            GlobalParameter.sensitivity_list[(int)this.m_para.WE2Sensitivity]));
                        
                        break;
                    }
                case 4:
                    {
                        para.Add(new one_line_in_export(
                            ResxConfig.get_en().GetString("WE2_Mode"),
                            ResxConfig.get_ch().GetString("WE2_Mode"),
                            ResxConfig.getRM().GetString("DifferenceScan")));
                        para.Add(new one_line_in_export(
                            ResxConfig.get_en().GetString("Sensitivity"),
                            ResxConfig.get_ch().GetString("Sensitivity"),
                            GlobalParameter.sensitivity_list[(int)this.m_para.WE2Sensitivity]));
                        para.Add(new one_line_in_export(
                            ResxConfig.get_en().GetString("DifferencePotential"),
                            ResxConfig.get_ch().GetString("DifferencePotential"),
                            this.m_para.WE2DifferencePotential.ToString()));
                        break;
                    }
                case 5:
                    {
                        para.Add(new one_line_in_export(
                            ResxConfig.get_en().GetString("WE2_Mode"),
                            ResxConfig.get_ch().GetString("WE2_Mode"),
                            ResxConfig.getRM().GetString("OpenCircuitPotential")));
                        break;
                    }
                case 3:
                    {
                        para.Add(new one_line_in_export(
                            ResxConfig.get_en().GetString("WE2_Mode"),
                            ResxConfig.get_ch().GetString("WE2_Mode"),
                           ResxConfig.getRM().GetString("Scan")));
                        para.Add(new one_line_in_export(
                            ResxConfig.get_en().GetString("Sensitivity"),
                            ResxConfig.get_ch().GetString("Sensitivity"),
                           GlobalParameter.sensitivity_list[(int)this.m_para.WE2Sensitivity]));
                        break;
                    }
            }

        }

        //读取二进制解析部分
        public void load_bin(List<float> bin_data, ref DPAParameter dpa, ref List<DPA_data_struct> data, ref PeakDefault peak_data)
        {
            // Expects the flat layout the save path writes: 20 parameter floats, 5 peak floats,
            // then data rows. The three calls below must stay in this order, because they share
            // m_bin_data_ip and only the first one resets it.
            this.m_bin_data = bin_data;
            this.list_to_bin_parameter(ref dpa);
            this.list_to_data_proc(ref peak_data);
            // Receives the freshly decoded dpa, so the row width follows the WE2Mode stored in the
            // same list.
            this.bin_data_to_experiment_data(dpa, ref data);
        }

        /// <summary>
        /// Starts at index 20, where list_to_bin_parameter left the cursor, and leaves it at 25.
        /// </summary>
        private void list_to_data_proc(ref PeakDefault peak_data)
        {
            peak_data.peak_mode = this.m_bin_data[this.m_bin_data_ip++];
            peak_data.is_repeort_peak_e = this.m_bin_data[this.m_bin_data_ip++];
            peak_data.is_repeort_halfpeak_e = this.m_bin_data[this.m_bin_data_ip++];
            peak_data.is_repeort_peak_i = this.m_bin_data[this.m_bin_data_ip++];
            peak_data.threshold = this.m_bin_data[this.m_bin_data_ip++];
        }

        /// <summary>
        /// Resets the cursor, so this must be the first reader called in load_bin.
        /// </summary>
        private void list_to_bin_parameter(ref DPAParameter para)
        {
            this.m_bin_data_ip = 0;
            para.WE2Mode = this.m_bin_data[this.m_bin_data_ip++];
            para.WE2ConstantPotential = this.m_bin_data[this.m_bin_data_ip++];
            para.WE2DifferencePotential = this.m_bin_data[this.m_bin_data_ip++];
            para.WE2Sensitivity = this.m_bin_data[this.m_bin_data_ip++];
            para.SwapWE2WE1 = this.m_bin_data[this.m_bin_data_ip++];
            para.PotentialFilter = this.m_bin_data[this.m_bin_data_ip++];
            para.WE1ConvFilter = this.m_bin_data[this.m_bin_data_ip++];
            para.WE1SingleFilter = this.m_bin_data[this.m_bin_data_ip++];
            para.WE2ConvFilter = this.m_bin_data[this.m_bin_data_ip++];
            para.WE2SingleFilter = this.m_bin_data[this.m_bin_data_ip++];
            para.InitialPotential = this.m_bin_data[this.m_bin_data_ip++];
            para.CleaningPotential = this.m_bin_data[this.m_bin_data_ip++];
            para.CleaningTime = this.m_bin_data[this.m_bin_data_ip++];
            para.FirstPulsePotential = this.m_bin_data[this.m_bin_data_ip++];
            para.FirstPulseWidth = this.m_bin_data[this.m_bin_data_ip++];
            para.SecondPulsePotential = this.m_bin_data[this.m_bin_data_ip++];
            para.SecondPulseWidth = this.m_bin_data[this.m_bin_data_ip++];
            para.NumberOfCycles = this.m_bin_data[this.m_bin_data_ip++];
            para.QuietTime = this.m_bin_data[this.m_bin_data_ip++];
            para.Sensitivity = this.m_bin_data[this.m_bin_data_ip++];
  
        }

        /// <summary>
        /// Reads rows until the cursor reaches the end of the list, taking three values per row, or
        /// two when WE2Mode truncates to 1, and appends them to data. Example: 31 floats in mode 1
        /// give 25 header values, then three rows of two.
        /// </summary>
        private void bin_data_to_experiment_data(DPAParameter para, ref List<DPA_data_struct> data)
        {
            for (; this.m_bin_data_ip < this.m_bin_data.Count; )
            {
                DPA_data_struct tmp = new DPA_data_struct();
                    tmp.potential = this.m_bin_data[this.m_bin_data_ip++];
                    tmp.current_1 = this.m_bin_data[this.m_bin_data_ip++];
                    if ((int)para.WE2Mode != 1)
                    {
                        tmp.current_2 = this.m_bin_data[this.m_bin_data_ip++];

                    }
                    data.Add(tmp);
            }
        }
    }
}
