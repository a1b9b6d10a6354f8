/*
 * Converts SECM CC experiment settings and measured points between typed objects and flat float
 * lists for a binary file, and into bilingual label/value lines for text export. save_export_init
 * has to run first, because both save and export read the parameter object and point list it
 * stores, then append to the caller's lists. Loading goes the other way: load_bin keeps the float
 * list, reads 29 parameters from its start in the order saving writes them, and turns the rest
 * into X, Y, Z points. The read position m_bin_data_ip carries the offset from the parameter step
 * to the point step.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace SECMGUI
{
    class SECMCCFileControl
    {
        /// <summary>
        /// Null until save_export_init runs, so calling a save or export method earlier throws
        /// NullReferenceException.
        /// </summary>
        SECMCCParameter m_para;
        List<SECMCC_data_struct> m_secmcc_data;

        /// <summary>
        /// Keeps the caller's list reference, so points the caller adds or removes before saving
        /// show up in the output.
        /// </summary>
        public void save_export_init(List<SECMCC_data_struct> secmcc_data, SECMCCParameter para)
        {
            m_para = para;
            m_secmcc_data = secmcc_data;
        }

        /// <summary>
        /// Appends one row per point and then the 29 parameters. The lists are not cleared, so
        /// anything already in them stays ahead of the new values.
        /// </summary>
        public void experiment_data_to_save_bin(ref List<List<float>> data, ref List<float> para)
        {
            data_struct_to_list_data(ref data);
            bin_parameter_to_list(ref para);
        }

        /// <summary>
        /// This order is the binary layout and must match list_to_bin_parameter value for value.
        /// Adding or moving a field in only one of them shifts every later value on load.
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
            para.Add(m_para.ProbePotential);
            para.Add(m_para.Sensitivity);
            para.Add(m_para.ProbePotentialPulseOn);
            para.Add(m_para.PulsePotential);
            para.Add(m_para.PulseWidth);
            para.Add(m_para.DelayTime);
            para.Add(m_para.ConstantCurrent);
            para.Add(m_para.CurrentTolerance);
            para.Add(m_para.MaxZIncrement);
            para.Add(m_para.MaxZDistance);
            para.Add(m_para.MotorSelection);
            para.Add(m_para.LongTravelDirection);
            para.Add(m_para.XDistance);
            para.Add(m_para.YDistance);
            para.Add(m_para.MotoSpeed);
            para.Add(m_para.DistanceIncrement);
            para.Add(m_para.IncrementInterval);
            para.Add(m_para.QuietTime);
            para.Add(m_para.BackToInitialPosition);
        }

        /// <summary>
        /// Each point becomes its own three-float row [X, Y, Z]. An empty point list adds no rows.
        /// </summary>
        private void data_struct_to_list_data(ref List<List<float>> data)
        {

            for (int i = 0; i < m_secmcc_data.Count; i++)
            {
                List<float> list_data = new List<float>();
                list_data.Add(m_secmcc_data[i].Xaxis);
                list_data.Add(m_secmcc_data[i].Yaxis);
                list_data.Add(m_secmcc_data[i].Zaxis);
                data.Add(list_data);
            }
        }

        /// <summary>
        /// Uses the same data rows as the binary save, but labeled text lines in place of the raw
        /// parameter floats.
        /// </summary>
        public void experiment_data_to_export_data(ref List<List<float>> data, ref List<one_line_in_export> para)
        {
            data_struct_to_list_data(ref data);
            txt_parameter_to_list(ref para);
        }

        /// <summary>
        /// Each line holds an English label, a Chinese label and the value as text. The swap flag
        /// and the potential and WE1/WE2 filter values go only into the binary save and have no
        /// line here.
        /// </summary>
        private void txt_parameter_to_list(ref List<one_line_in_export> para)
        {
            para.Add(new one_line_in_export("Probe Potential(V)", "电极电位(V)", m_para.ProbePotential.ToString()));
            // The float is truncated to an int index. For example, 3.0 selects entry 3, so the
            // stored value must be a valid index into sensitivity_list.
            para.Add(new one_line_in_export("Sensitivity", "电流灵敏度", GlobalParameter.sensitivity_list[(int)m_para.Sensitivity]));
            // The pulse-on flag is cast to int and shown through get_checkbox_value, as is
            // BackToInitialPosition further down.
            para.Add(new one_line_in_export("Probe Potential Pulse On", "电位脉冲开启", GlobalParameter.get_checkbox_value((int)m_para.ProbePotentialPulseOn)));
            para.Add(new one_line_in_export("Pulse Potential(V)", "脉冲电位(V)", m_para.PulsePotential.ToString()));
            para.Add(new one_line_in_export("Pulse Width(S)", "脉冲宽度(S)", m_para.PulseWidth.ToString()));
            para.Add(new one_line_in_export("Delay Time(S)", "延迟时间(S)", m_para.DelayTime.ToString()));
            para.Add(new one_line_in_export("Constant Current(A)", "恒定电流(安)", m_para.ConstantCurrent.ToString()));
            para.Add(new one_line_in_export("Current Tolerance", "电流容差", m_para.CurrentTolerance.ToString()));
            para.Add(new one_line_in_export("Max Z Increment(μm)", "最大Z轴增量(微米)", m_para.MaxZIncrement.ToString()));
            para.Add(new one_line_in_export("Max Z Distance(μm)", "最大Z轴行进距离(微米)", m_para.MaxZDistance.ToString()));
            // Motor selection and travel direction are cast and used as indexes into their combo
            // lists, so each must be a valid index there or this throws.
            para.Add(new one_line_in_export("Motor Selection", "驱动器选择", GlobalParameter.motorselection_list[(int)m_para.MotorSelection]));
            para.Add(new one_line_in_export("Long Travel Direction", "长距离行进方向", GlobalParameter.longtraveldirection_list[(int)m_para.LongTravelDirection]));
            para.Add(new one_line_in_export("X Distance(μm)", "X轴行进距离(微米)", m_para.XDistance.ToString()));
            para.Add(new one_line_in_export("Y Distance(μm)", "Y轴行进距离(微米)", m_para.YDistance.ToString()));
            para.Add(new one_line_in_export("Moto Speed(μm/s)", "步进电机运动速度(微米/秒)", m_para.MotoSpeed.ToString()));
            para.Add(new one_line_in_export("Distance Increment(μm)", "位移增量(微米)", m_para.DistanceIncrement.ToString()));
            para.Add(new one_line_in_export("Increment Interval(S)", "时间间隔(S)", m_para.IncrementInterval.ToString()));
            para.Add(new one_line_in_export("Quiet Time(S)", "静止时间(S)", m_para.QuietTime.ToString()));
            para.Add(new one_line_in_export("Back to Initial Position", "回到初始位置", GlobalParameter.get_checkbox_value((int)m_para.BackToInitialPosition)));

            // The WE2 lines added after the fixed ones depend on the mode code. 2 adds the mode,
            // constant potential and sensitivity. 3 adds the mode and sensitivity. 4 adds the
            // mode, sensitivity and difference potential. 5 adds only the mode. Any other code,
            // such as 0 or 1, adds no WE2 lines at all.
            switch ((int)m_para.WE2Mode)
            {
                case 3:
                    // Labels come from the English and Chinese resource sets, while the mode name
                    // itself comes from getRM().
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString("Scan")));
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("Sensitivity"), ResxConfig.get_ch().GetString("Sensitivity"), GlobalParameter.sensitivity_list[(int)m_para.WE2Sensitivity]));
                    break;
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
                case 5:
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString("OpenCircuitPotential")));
                    break;
            }

        }

        //从档案文档读到程序里
        #region load_bin
        List<float> m_bin_data;
        /// <summary>
        /// Index of the next unread value in m_bin_data. It is shared so that the point reader
        /// starts where the parameter reader stopped, at 29.
        /// </summary>
        int m_bin_data_ip;

        /// <summary>
        /// The order is required. list_to_bin_parameter resets the position to 0 and leaves it
        /// after the parameters, and only then can the points be read. Points are appended to the
        /// caller's list.
        /// </summary>
        public void load_bin(List<float> bin_data, ref SECMCCParameter secmcc, ref List<SECMCC_data_struct> data)
        {
            m_bin_data = bin_data;
            list_to_bin_parameter(ref secmcc);
            bin_data_to_experiment_data(secmcc, ref data);
        }

        /// <summary>
        /// Reads the first 29 floats in the same order bin_parameter_to_list writes them. A list
        /// with fewer than 29 values throws ArgumentOutOfRangeException from the indexer.
        /// </summary>
        private void list_to_bin_parameter(ref SECMCCParameter para)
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
            para.ProbePotential = m_bin_data[m_bin_data_ip++];
            para.Sensitivity = m_bin_data[m_bin_data_ip++];
            para.ProbePotentialPulseOn = m_bin_data[m_bin_data_ip++];
            para.PulsePotential = m_bin_data[m_bin_data_ip++];
            para.PulseWidth = m_bin_data[m_bin_data_ip++];
            para.DelayTime = m_bin_data[m_bin_data_ip++];
            para.ConstantCurrent = m_bin_data[m_bin_data_ip++];
            para.CurrentTolerance = m_bin_data[m_bin_data_ip++];
            para.MaxZIncrement = m_bin_data[m_bin_data_ip++];
            para.MaxZDistance = m_bin_data[m_bin_data_ip++];
            para.MotorSelection = m_bin_data[m_bin_data_ip++];
            para.LongTravelDirection = m_bin_data[m_bin_data_ip++];
            para.XDistance = m_bin_data[m_bin_data_ip++];
            para.YDistance = m_bin_data[m_bin_data_ip++];
            para.MotoSpeed = m_bin_data[m_bin_data_ip++];
            para.DistanceIncrement = m_bin_data[m_bin_data_ip++];
            para.IncrementInterval = m_bin_data[m_bin_data_ip++];
            para.QuietTime = m_bin_data[m_bin_data_ip++];
            para.BackToInitialPosition = m_bin_data[m_bin_data_ip++];
        }

        private void bin_data_to_experiment_data(SECMCCParameter para, ref List<SECMCC_data_struct> data)
        {
            // Expects the values after the parameters to come in whole X, Y, Z triples, as
            // data_struct_to_list_data writes them. For example, 35 floats give 29 parameters and
            // two points, read from positions 29–31 and 32–34. With exactly 29 floats, no points
            // are added.
            while (m_bin_data_ip < m_bin_data.Count)
            {
                SECMCC_data_struct secmcc_data = new SECMCC_data_struct();
                secmcc_data.Xaxis = m_bin_data[m_bin_data_ip++];
                secmcc_data.Yaxis = m_bin_data[m_bin_data_ip++];
                secmcc_data.Zaxis = m_bin_data[m_bin_data_ip++];
                data.Add(secmcc_data);
            }
        }
        #endregion
    }
}
