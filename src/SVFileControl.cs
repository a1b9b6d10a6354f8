/*
 * Converts an SV experiment three ways: to flat float lists for saving, to labelled parameter
 * lines plus numeric rows for text export, and back from a loaded float list. save_export_init
 * must be called first, because save and export read the parameter object, point list and peak
 * settings it stores. The row width depends on the WE2 mode, both when writing and when reading
 * back: two values per point when WE2 is off, three otherwise. load_bin walks one flat list with a
 * shared cursor: 17 parameter values, 5 peak values, then the point rows.
 */
using System;
using System.Collections.Generic;
using System.Text;


namespace SECMGUI
{
    class SVFileControl
    {
        private SVParameter m_para;
        private List<SV_data_struct> m_sv_data;
        private List<float> m_bin_data;
        /// <summary>
        /// This is the read position in m_bin_data during load_bin. It is reset to 0 only in
        /// list_to_bin_parameter, so every load must begin with that call.
        /// </summary>
        private int m_bin_data_ip;
        private PeakDefault m_peak_data;

        /// <summary>
        /// The point list is kept by reference, so points added after this call appear in a later
        /// save or export.
        /// </summary>
        public void save_export_init(List<SV_data_struct> sv_data, SVParameter para, PeakDefault peak_data)
        {
            m_para = para;
            m_sv_data = sv_data;
            m_peak_data = peak_data;
        }

        #region 保存实验过程时需要的函数
        /// <summary>
        /// This appends to both lists without clearing them. para receives 17 parameter values and
        /// then 5 peak values, 22 in all. load_bin expects exactly this order, so any change here
        /// must be mirrored in the matching reader.
        /// </summary>
        public void experiment_data_to_save_bin(ref List<List<float>> data, ref List<float> para)
        {
            data_struct_to_list_data(ref data); //转换实验数据
            bin_parameter_to_list(ref para);//转换参数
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
        /// The order of these Adds is the header layout, indices 0 to 16, and it matches
        /// list_to_bin_parameter line for line.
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
            para.Add(m_para.StepPeriod);
            para.Add(m_para.SweepSegments);
            para.Add(m_para.QuietTime);
            para.Add(m_para.Sensitivity);
        }

        /// <summary>
        /// Each point gives potential and current_1, plus current_2 only when the stored WE2 mode
        /// is not off. The mode float is truncated to int before the comparison, so only its
        /// integer part decides the row width.
        /// </summary>
        private void data_struct_to_list_data(ref List<List<float>> data)
        {
            for (int i = 0; i < m_sv_data.Count; i++)
            {
                List<float> one = new List<float>();
                one.Add(m_sv_data[i].potential) ;
                one.Add(m_sv_data[i].current_1);
                if ((int)m_para.WE2Mode != (int)ALLConfig.WE2_mode.off)
                {
                    one.Add(m_sv_data[i].current_2);
                }
                data.Add(one);
            }
        }
        #endregion

        #region 导出数据需要的函数
        public void experiment_data_to_export_data(ref List<List<float>> data, ref List<one_line_in_export> para)
        {
            data_struct_to_list_data(ref data); //转换实验数据
            txt_parameter_to_list(ref para);//转换参数
        }

        /// <summary>
        /// Each line holds an English label, a Chinese label and a value. Sensitivity floats are
        /// truncated to int and used as an index into GlobalParameter.sensitivity_list, so a stored
        /// value outside that list's range throws.
        /// </summary>
        private void txt_parameter_to_list(ref List<one_line_in_export> para)
        {
            para.Add(new one_line_in_export("Initial Potential(V)", "初始电位(V)", m_para.InitialPotential.ToString()));
            para.Add(new one_line_in_export("Final Potential(V)", "终止电位(V)", m_para.FinalPotential.ToString()));
            para.Add(new one_line_in_export("Increment Potential(V)", "电位增量(V)", m_para.IncrementPotential.ToString()));
            para.Add(new one_line_in_export("Step Period(s)", "阶跃周期(s)", m_para.StepPeriod.ToString()));
            para.Add(new one_line_in_export("Sweep Segments", "扫描段数", m_para.SweepSegments.ToString()));
            para.Add(new one_line_in_export("Quiet Time(s)", "静止时间(s)", m_para.QuietTime.ToString()));
            para.Add(new one_line_in_export("Sensitivity", "电流灵敏度", SECMGUI.GlobalParameter.sensitivity_list[(int)m_para.Sensitivity]));
            // The extra lines depend on the WE2 mode: constant potential adds three, difference
            // scan adds three, open circuit potential adds one, scan adds two, and any other value
            // adds none. The mode name comes from getRM, while the labels come from the English
            // and Chinese resource sets.
            switch ((int)m_para.WE2Mode)
            {
                case (int)ALLConfig.WE2_mode.constant_potential:
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString("ConstantPotential")));
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("ConstantPotential"), ResxConfig.get_ch().GetString("ConstantPotential"), m_para.WE2ConstantPotential.ToString()));
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("Sensitivity"), ResxConfig.get_ch().GetString("Sensitivity"), SECMGUI.GlobalParameter.sensitivity_list[(int)m_para.WE2Sensitivity]));
                    break;
                case (int)ALLConfig.WE2_mode.different_scan:
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString("DifferenceScan")));
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("Sensitivity"), ResxConfig.get_ch().GetString("Sensitivity"), SECMGUI.GlobalParameter.sensitivity_list[(int)m_para.WE2Sensitivity]));
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("DifferencePotential"), ResxConfig.get_ch().GetString("DifferencePotential"), m_para.WE2DifferencePotential.ToString()));
                    break;
                case (int)ALLConfig.WE2_mode.open_circuit_potential:
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString("OpenCircuitPotential")));
                    break;
                case (int)ALLConfig.WE2_mode.scan:
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString("Scan")));
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("Sensitivity"), ResxConfig.get_ch().GetString("Sensitivity"), SECMGUI.GlobalParameter.sensitivity_list[(int)m_para.WE2Sensitivity]));
                    break;
                default:
                    break;
            }
        }
        #endregion

        #region 载入二进制文件时需要的函数

        /// <summary>
        /// The three steps must run in this order. The first resets the cursor and reads values 0
        /// to 16, including the WE2 mode. The second reads 17 to 21. The third uses that WE2 mode
        /// to split the rest into rows. Points are appended to data, which is not cleared.
        /// </summary>
        public void load_bin(List<float> bin_data, ref SVParameter sv, ref List<SV_data_struct> data, ref PeakDefault peak_data)
        {
            m_bin_data = bin_data;
            list_to_bin_parameter(ref sv); //载入二进制文件中的参数
            list_to_data_proc(ref peak_data);
            bin_data_to_experiment_data(sv, ref data);
        }

        private void list_to_data_proc(ref PeakDefault peak_data)
        {
            peak_data.peak_mode = m_bin_data[m_bin_data_ip++];
            peak_data.is_repeort_peak_e = m_bin_data[m_bin_data_ip++];
            peak_data.is_repeort_halfpeak_e = m_bin_data[m_bin_data_ip++];
            peak_data.is_repeort_peak_i = m_bin_data[m_bin_data_ip++];
            peak_data.threshold = m_bin_data[m_bin_data_ip++];
        }

        private void list_to_bin_parameter(ref SVParameter para)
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
            para.StepPeriod = m_bin_data[m_bin_data_ip++];
            para.SweepSegments = m_bin_data[m_bin_data_ip++];
            para.QuietTime = m_bin_data[m_bin_data_ip++];
            para.Sensitivity = m_bin_data[m_bin_data_ip++];
        }

        private void bin_data_to_experiment_data(SVParameter para, ref List<SV_data_struct> data)
        {
            // The WE2 mode just read from the header sets the row width. With WE2 off, 30 values
            // hold the 22-value header plus four two-value points. With WE2 on, 34 values hold
            // four three-value points. A remainder that does not fit whole rows makes the last
            // read index past the end and throw.
            while (m_bin_data_ip < m_bin_data.Count) //只要还有数据
            {
                SV_data_struct one = new SV_data_struct();
                one.potential = m_bin_data[m_bin_data_ip++];
                one.current_1 = m_bin_data[m_bin_data_ip++];
                if ((int)para.WE2Mode != (int)ALLConfig.WE2_mode.off)
                {
                    one.current_2 = m_bin_data[m_bin_data_ip++];
                }
                data.Add(one);
            }
        }
        #endregion
    }
}
