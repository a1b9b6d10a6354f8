/*
 * Converts PACU experiment results between in-memory structures and flat float lists for saving,
 * exporting and loading. For saving or exporting, save_export_init first registers a point list
 * and a parameter set. A public method then turns each point into a row of two or three floats,
 * and the parameters into either 27 floats or labelled bilingual text rows. load_bin goes the
 * other way: it reads 27 parameter floats and then the points from one flat list, using a shared
 * read cursor. WE2Mode decides the row width in both directions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace SECMGUI
{
    /// <summary>
    /// Each public method relies on fields set by an earlier call, so calls on one instance must
    /// follow the orders described on them.
    /// </summary>
    class PACUFileControl
    {
        /// <summary>
        /// Parameters registered by save_export_init and read by both the binary and the text
        /// output paths.
        /// </summary>
        private PACUParameter m_para;
        /// <summary>
        /// Points registered by save_export_init; the field holds the caller's list reference, so
        /// rows reflect the list's contents at conversion time.
        /// </summary>
        private List<PACU_data_struct> m_pacu_data;
        /// <summary>
        /// Flat list given to load_bin: the 27 parameter values first, then the point values.
        /// </summary>
        private List<float> m_bin_data;
        /// <summary>
        /// Read cursor into m_bin_data shared by the two load steps; list_to_bin_parameter resets
        /// it to 0 and leaves it at 27 for the point reader.
        /// </summary>
        private int m_bin_data_ip=0;
        /////export init
        public void save_export_init(List<PACU_data_struct> pacu_data, PACUParameter para)
        {
            this.m_para = para;
            this.m_pacu_data = pacu_data;
        }
        /*****save the data into the file,with the format list<list<float>> and list<float>****/
        public void experiment_data_to_save_bin(ref List<List<float>> data, ref List<float> para)
        {
            data_struct_to_list_data(ref data);
            bin_parameter_to_list(ref para);
        }

        /// <summary>
        /// Writes exactly 27 values in a fixed order; list_to_bin_parameter reads them back by
        /// position, so any change here must be mirrored there or every later value shifts.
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
            para.Add(m_para.StopCurrentMode);
            para.Add(m_para.HighStopCurrentRatio);
            para.Add(m_para.LowStopCurrentRatio);
            para.Add(m_para.HighAbsoluteCurrent);
            para.Add(m_para.LowAbsoluteCurrent);
            para.Add(m_para.MotorSelection);
            para.Add(m_para.ApproachMode);
            para.Add(m_para.DistanceIncrement);
            para.Add(m_para.WithDrawDistance);
            para.Add(m_para.IncrementInterval);
            para.Add(m_para.QuietTime);
        }

        /// <summary>
        /// Each point becomes [Zaxis, current_1] when WE2Mode is 1 and [Zaxis, current_1,
        /// current_2] otherwise; for example 4 points with WE2Mode 2 give 4 rows of 3 floats.
        /// </summary>
        private void data_struct_to_list_data(ref List<List<float>> data)
        {
            for (int i = 0; i < m_pacu_data.Count; i++)
            {
                List<float> beenSaved = new List<float>();
                beenSaved.Add(m_pacu_data[i].Zaxis);
                beenSaved.Add(m_pacu_data[i].current_1);
                if (m_para.WE2Mode != 1)
                {
                    beenSaved.Add(m_pacu_data[i].current_2);
                }
                data.Add(beenSaved);
            }
        }
        /**********export data******/
        public void experiment_data_to_export_data(ref List<List<float>> data, ref List<one_line_in_export> para)
        {
            data_struct_to_list_data(ref data);
            txt_parameter_to_list(ref para);
        }

        /// <summary>
        /// Each row holds an English label, a Chinese label and a value. Enumerated settings are
        /// cast to int and used as indexes into the GlobalParameter lists, so their stored values
        /// must be valid indexes. The WE2 block depends on the mode: 2 and 4 add three rows, 3 adds
        /// two, 5 adds only the mode row, and any other value, 1 included, adds nothing. Filter and
        /// swap settings are not part of this export.
        /// </summary>
        private void txt_parameter_to_list(ref List<one_line_in_export> para)
        {
            //tehnique
            para.Add(new one_line_in_export("Probe Potential(V)", "电极电位(V)", m_para.ProbePotential.ToString()));
            para.Add(new one_line_in_export("Sensitivity", "电流灵敏度", GlobalParameter.sensitivity_list[(int)m_para.Sensitivity]));
            para.Add(new one_line_in_export("Probe Potential Pulse On", "电位脉冲开启", GlobalParameter.get_checkbox_value((int)m_para.ProbePotentialPulseOn)));
            para.Add(new one_line_in_export("Pulse Potential(V)", "脉冲电位(V)", m_para.PulsePotential.ToString()));
            para.Add(new one_line_in_export("Pulse Width(S)", "脉冲宽度(S)", m_para.PulseWidth.ToString()));
            para.Add(new one_line_in_export("Delay Time(S)", "延迟时间(S)", m_para.DelayTime.ToString()));
            para.Add(new one_line_in_export("Stop Current Mode", "结束电流模式", GlobalParameter.stopcurrentmode_list[(int)m_para.StopCurrentMode]));
            para.Add(new one_line_in_export("High Stop Current Ratio", "高结束电流比", m_para.HighStopCurrentRatio.ToString()));
            para.Add(new one_line_in_export("Low Stop Current Ratio", "低结束电流比", m_para.LowStopCurrentRatio.ToString()));
            para.Add(new one_line_in_export("High Absolute Current(A)", "高绝对结束电流(A)", m_para.HighAbsoluteCurrent.ToString()));
            para.Add(new one_line_in_export("Low Absolute Current(A)", "低绝对结束电流(A)", m_para.LowAbsoluteCurrent.ToString()));
            para.Add(new one_line_in_export("Motor Selection", "驱动器选择", GlobalParameter.motorselection_list[(int)m_para.MotorSelection]));
            para.Add(new one_line_in_export("Approach Mode", "接近模式", GlobalParameter.approachmode_list[(int)m_para.ApproachMode]));
            para.Add(new one_line_in_export("Distance Increment(μm)", "位移增量(微米)", m_para.DistanceIncrement.ToString()));
            para.Add(new one_line_in_export("WithDraw Distance(μm)", "后退距离（微米)", m_para.WithDrawDistance.ToString()));
            para.Add(new one_line_in_export("Increment Interval(S)", "时间间隔(S)", m_para.IncrementInterval.ToString()));
            para.Add(new one_line_in_export("Quiet Time(S)", "静止时间(S)", m_para.QuietTime.ToString()));
            switch ((int)m_para.WE2Mode)
            {
                case 2:         //constant potential
                    // Labels come from the English and Chinese resources, while the mode name in
                    // the value column comes from getRM.
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString("ConstantPotential")));
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("ConstantPotential"), ResxConfig.get_ch().GetString("ConstantPotential"), m_para.WE2ConstantPotential.ToString()));
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("Sensitivity"), ResxConfig.get_ch().GetString("Sensitivity"), GlobalParameter.sensitivity_list[(int)m_para.WE2Sensitivity]));
                    break;
                case 4:         //DifferenceScan
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString("DifferenceScan")));
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("Sensitivity"), ResxConfig.get_ch().GetString("Sensitivity"), GlobalParameter.sensitivity_list[(int)m_para.WE2Sensitivity]));
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("DifferencePotential"), ResxConfig.get_ch().GetString("DifferencePotential"), m_para.WE2DifferencePotential.ToString()));
                    break;
                case 3:
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString("Scan")));
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("Sensitivity"), ResxConfig.get_ch().GetString("Sensitivity"), GlobalParameter.sensitivity_list[(int)m_para.WE2Sensitivity]));
                    break;
                case 5:        // OpenCircuitPotential
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString("OpenCircuitPotential")));
                    break;

                default:
                    break;
            }

        }

        /*****load to set form*******/
        public void load_bin(List<float> bin_data, ref PACUParameter pacu, ref List<PACU_data_struct> data)
        {
            this.m_bin_data = bin_data;
            list_to_bin_parameter(ref pacu);
            bin_data_to_experiment_data(pacu, ref data);
           
        }
        private void list_to_bin_parameter(ref PACUParameter para)
        {
            // Resetting makes each load start at the first value of the new list, even after an
            // earlier load on this instance.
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
            para.StopCurrentMode = m_bin_data[m_bin_data_ip++];
            para.HighStopCurrentRatio = m_bin_data[m_bin_data_ip++];
            para.LowStopCurrentRatio = m_bin_data[m_bin_data_ip++];
            para.HighAbsoluteCurrent = m_bin_data[m_bin_data_ip++];
            para.LowAbsoluteCurrent = m_bin_data[m_bin_data_ip++];
            para.MotorSelection = m_bin_data[m_bin_data_ip++];
            para.ApproachMode = m_bin_data[m_bin_data_ip++];
            para.DistanceIncrement = m_bin_data[m_bin_data_ip++];
            para.WithDrawDistance = m_bin_data[m_bin_data_ip++];
            para.IncrementInterval = m_bin_data[m_bin_data_ip++];
            para.QuietTime = m_bin_data[m_bin_data_ip++];
        }
        /// <summary>
        /// Consumes from the cursor to the end of the list, 2 floats per point when WE2Mode is 1
        /// and 3 otherwise. With 33 values, the 6 after the parameters give 3 points for WE2Mode 1
        /// and 2 points for WE2Mode 2. A remainder shorter than a full row makes the list indexer
        /// throw ArgumentOutOfRangeException.
        /// </summary>
        private void bin_data_to_experiment_data(PACUParameter para, ref List<PACU_data_struct> data)
        {
            while (m_bin_data_ip < m_bin_data.Count)
            {
                PACU_data_struct every_point = new PACU_data_struct();
                every_point.Zaxis = m_bin_data[m_bin_data_ip++];
                every_point.current_1 = m_bin_data[m_bin_data_ip++];
                // current_2 is not set when WE2 is off, which matches the narrower rows written by
                // data_struct_to_list_data.
                if (para.WE2Mode != 1)
                {
                    every_point.current_2 = m_bin_data[m_bin_data_ip++];
                }
                data.Add(every_point);
            }
        }
    }
}
