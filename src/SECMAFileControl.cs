/*
 * Converts a SECMA scan between its in-memory form and flat lists used for saving, text export and
 * loading. After save_export_init stores the settings object and point list, the save and export
 * methods append each point as an [X, Y, current] row to a caller's list. They also append the
 * settings, either as 28 raw floats or as labelled bilingual text rows. load_bin goes the other
 * way, walking one flat float list with a shared cursor: the 28 settings first, in exactly the
 * order they are saved, then point triples until the list ends.
 */
using System.Collections.Generic;

namespace SECMGUI
{
    class SECMAFileControl
    {
        /// <summary>
        /// Settings and points captured by save_export_init and read by both save and export.
        /// Calling either path before initialisation dereferences a null field.
        /// </summary>
        SECMAParameter m_para;
        List<SECMA_data_struct> m_secma_data;

        /// <summary>
        /// Flat list handed to load_bin and the read position in it. list_to_bin_parameter resets
        /// the position to 0, and bin_data_to_experiment_data continues from wherever it stopped.
        /// </summary>
        List<float> m_bin_data;
        int m_bin_data_ip;

        public void save_export_init(List<SECMA_data_struct> secma_data, SECMAParameter para)
        {
            m_para = para;
            m_secma_data = secma_data;
        }

        /// <summary>
        /// Both lists are only appended to, never cleared. Given empty lists, the result is one row
        /// per point in data and 28 values in para.
        /// </summary>
        public void experiment_data_to_save_bin(ref List<List<float>> data, ref List<float> para)
        {
            data_struct_to_list_data(ref data);
            bin_parameter_to_list(ref para);
        }

        /// <summary>
        /// The order of these 28 values is the file layout. list_to_bin_parameter reads them back
        /// by position, so adding, removing or reordering a value here needs the same change there.
        /// Otherwise every later setting and all point triples shift.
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
            para.Add(m_para.ProbePotential);
            para.Add(m_para.Sensitivity);
            para.Add(m_para.ProbePotentialPulseOn);
            para.Add(m_para.PulsePotential);
            para.Add(m_para.PulseWidth);
            para.Add(m_para.DelayTime);
            para.Add(m_para.StopCurrentMode);
            para.Add(m_para.HighAbsoluteCurrent);
            para.Add(m_para.LowAbsoluteCurrent);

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
        /// Shared by save and export. Each point becomes a new three-element row, X then Y then
        /// current_1, and an empty point list adds nothing.
        /// </summary>
        void data_struct_to_list_data(ref List<List<float>> data)
        {
            for (int i = 0; i < m_secma_data.Count; i++)
            {
                List<float> tempdata = new List<float>( );
                tempdata.Add(m_secma_data[i].Xaxis);
                tempdata.Add(m_secma_data[i].Yaxis);
                tempdata.Add(m_secma_data[i].current_1);
                data.Add(tempdata);
            }
        }
        /// <summary>
        /// Produces the same point rows as the binary save, but the settings become display text
        /// rows instead of raw floats.
        /// </summary>
        public void experiment_data_to_export_data(ref List<List<float>> data, ref List<one_line_in_export> para)
        {
            data_struct_to_list_data(ref data);
            txt_parameter_to_list(ref para);
        }
        /// <summary>
        /// Writes 18 fixed rows, each holding an English label, a Chinese label and the value as
        /// text, then adds WE2 rows chosen by mode. Coded settings such as Sensitivity are stored
        /// as floats and cast to int to index GlobalParameter lookup lists. The cast truncates, so
        /// 2.0 becomes index 2, and a code outside a list's range fails the lookup.
        /// </summary>
        void txt_parameter_to_list(ref List<one_line_in_export> para)
        {
            // SwapWE2WE1 and the four filter values get no text row; they appear only in the
            // binary parameter block.
            para.Add(new one_line_in_export("Probe Potential(V)", "电极电位(V)", m_para.ProbePotential.ToString()));
            para.Add(new one_line_in_export("Sensitivity", "电流灵敏度", GlobalParameter.sensitivity_list[(int)m_para.Sensitivity]));
            para.Add(new one_line_in_export("Probe Potential Pulse On", "电位脉冲开启", GlobalParameter.get_checkbox_value((int)m_para.ProbePotentialPulseOn)));
            para.Add(new one_line_in_export("Pulse Potential(V)", "脉冲电位(V)", m_para.PulsePotential.ToString()));
            para.Add(new one_line_in_export("Pulse Width(S)", "脉冲宽度(S)", m_para.PulseWidth.ToString()));
            para.Add(new one_line_in_export("Delay Time(S)", "延迟时间(S)", m_para.DelayTime.ToString()));
            para.Add(new one_line_in_export("Stop Current Mode", "结束电流模式", GlobalParameter.stopcurrentmode_list[(int)m_para.StopCurrentMode]));
            para.Add(new one_line_in_export("High Absolute Current(A)", "高绝对结束电流(A)", m_para.HighAbsoluteCurrent.ToString()));
            para.Add(new one_line_in_export("Low Absolute Current(A)", "低绝对结束电流(A)", m_para.LowAbsoluteCurrent.ToString()));
            para.Add(new one_line_in_export("Motor Selection", "驱动器选择", GlobalParameter.motorselection_list[(int)m_para.MotorSelection]));
            para.Add(new one_line_in_export("Long Travel Direction", "长距离行进方向", GlobalParameter.longtraveldirection_list[(int)m_para.LongTravelDirection]));
            para.Add(new one_line_in_export("X Distance(μm)", "X轴行进距离(微米)", m_para.XDistance.ToString()));
            para.Add(new one_line_in_export("Y Distance(μm)", "Y轴行进距离(微米)", m_para.YDistance.ToString()));
            para.Add(new one_line_in_export("Moto Speed(μm/s)", "步进电机运动速度(微米/秒)", m_para.MotoSpeed.ToString()));
            para.Add(new one_line_in_export("Distance Increment(μm)", "位移增量(微米)", m_para.DistanceIncrement.ToString()));
            para.Add(new one_line_in_export("Increment Interval(S)", "时间间隔(S)", m_para.IncrementInterval.ToString()));
            para.Add(new one_line_in_export("Quiet Time(S)", "静止时间(S)", m_para.QuietTime.ToString()));
            para.Add(new one_line_in_export("Back to Initial Position", "回到初始位置", GlobalParameter.get_checkbox_value((int)m_para.BackToInitialPosition)));

            // WE2Mode chooses the extra rows: 2 adds constant potential and sensitivity, 3 adds
            // sensitivity, 4 adds sensitivity and difference potential, and 5 adds only the mode
            // name. Any other value adds no WE2 rows. Labels come from the English and Chinese
            // resource sets, and the mode name from getRM.
            switch ((int)m_para.WE2Mode)
            {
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
                case 2:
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
            }
        }

        /// <summary>
        /// Expects one flat list holding the 28 settings first, then X, Y, current triples. The
        /// list reference is stored, not copied, while parsing. Points are appended to data, so any
        /// existing entries stay.
        /// </summary>
        public void load_bin(List<float> bin_data, ref SECMAParameter secma, ref List<SECMA_data_struct> data)
        {
            m_bin_data = bin_data;
            list_to_bin_parameter(ref secma);
            bin_data_to_experiment_data(secma, ref data);
        }

        /// <summary>
        /// Resetting the cursor here is what lets load_bin run again on a new list. The reads must
        /// stay in the same order that bin_parameter_to_list writes. A list shorter than 28 values
        /// makes the List indexer throw ArgumentOutOfRangeException.
        /// </summary>
        void list_to_bin_parameter(ref SECMAParameter para)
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
            para.StopCurrentMode = m_bin_data[m_bin_data_ip++];
            para.HighAbsoluteCurrent = m_bin_data[m_bin_data_ip++];
            para.LowAbsoluteCurrent = m_bin_data[m_bin_data_ip++];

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

        /// <summary>
        /// Reads three values per point, starting where the settings ended and stopping when the
        /// list runs out. Example: 34 values leave 6 after the settings, so the cursor goes 28, 31,
        /// 34 and two points are added. The loop only checks that one value remains, so a tail of
        /// one or two values makes a later read throw.
        /// </summary>
        void bin_data_to_experiment_data(SECMAParameter para, ref List<SECMA_data_struct> data)
        {
            while (m_bin_data_ip < m_bin_data.Count)
            {
                SECMA_data_struct secma = new SECMA_data_struct();
                secma.Xaxis = m_bin_data[m_bin_data_ip++];
                secma.Yaxis = m_bin_data[m_bin_data_ip++];
                secma.current_1 = m_bin_data[m_bin_data_ip++];
                data.Add(secma);
            }
        }



    }
}
