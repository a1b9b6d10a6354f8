/*
 * Converts a potential-step (PSCA) experiment between its in-memory form and flat values for
 * saving, exporting and loading. To save or export, call save_export_init first, because both
 * output methods read the parameters and rows it stores. The bin layout is 25 parameter floats in
 * a fixed order, followed by one row per sample. A row holds X, current 1 and, unless WE2 mode is
 * off, current 2. load_bin reverses this: it reads the parameters first, then uses the decoded
 * WE2Mode to decide how many floats each row takes.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace SECMGUI
{
    class PSCAFileControl
    {
        /// <summary>
        /// Parameters stored by save_export_init for the save and export paths. Its WE2Mode also
        /// decides whether current_2 is written. The load path does not use this field; it fills
        /// the caller's PSCAParameter instead.
        /// </summary>
        PSCAParameter m_para;
        /// <summary>
        /// Rows stored by save_export_init. The list is held by reference, so rows added to it
        /// after initialisation are included in the next save or export.
        /// </summary>
        List<PSCA_data_struct> m_psca_data;

        /// <summary>
        /// Flat input handed to load_bin: 25 parameter floats, then the sample rows.
        /// </summary>
        List<float> m_bin_data;
        /// <summary>
        /// Read cursor into m_bin_data. list_to_bin_parameter resets it to 0, and it is 25 when the
        /// row reader starts.
        /// </summary>
        int m_bin_data_ip;

        /// <summary>
        /// Must run before experiment_data_to_save_bin or experiment_data_to_export_data; until
        /// then m_para and m_psca_data are null.
        /// </summary>
        public void save_export_init(List<PSCA_data_struct> psca_data, PSCAParameter para)
        {
            m_para = para;
            m_psca_data = psca_data;
        }

        /// <summary>
        /// Appends to both caller lists without clearing them, so pass empty lists to get exactly
        /// the rows and the 25 parameter values.
        /// </summary>
        public void experiment_data_to_save_bin(ref List<List<float>> data, ref List<float> para)
        {
            data_struct_to_list_data(ref data);
            bin_parameter_to_list(ref para);
        }

        /// <summary>
        /// The order of these Add calls is the bin layout, and list_to_bin_parameter reads the
        /// values back in exactly this order. A field added or moved here must change there at the
        /// same position: index 0 is WE2Mode, 10 is ProbePotential, and 24 is QuietTime.
        /// </summary>
        private void bin_parameter_to_list(ref List<float> para)
        {
            para.Add((float)m_para.WE2Mode);
            para.Add((float)m_para.WE2ConstantPotential);
            para.Add(m_para.WE2DifferencePotential);
            para.Add((float)m_para.WE2Sensitivity);
            para.Add(m_para.SwapWE2WE1);
            para.Add(m_para.PotentialFilter);
            para.Add(m_para.WE1ConvFilter);
            para.Add(m_para.WE1SingleFilter);
            para.Add(m_para.WE2ConvFilter);
            para.Add(m_para.WE2SingleFilter);

            para.Add(m_para.ProbePotential);
            para.Add((float)m_para.Sensitivity);
            para.Add((float)m_para.ProbePotentialPulseOn);
            para.Add(m_para.PulsePotential);
            para.Add(m_para.PulseWidth);
            para.Add(m_para.DelayTime);
            para.Add((float)m_para.StopCurrentMode);
            para.Add(m_para.HighAbsoluteCurrent);
            para.Add(m_para.LowAbsoluteCurrent);
            para.Add((float)m_para.MotorSelection);
            para.Add((float)m_para.ScanDirection);
            para.Add(m_para.ScanDistance);
            para.Add(m_para.DistanceIncrement);
            para.Add(m_para.IncrementInterval);
            para.Add(m_para.QuietTime);
        }

        /// <summary>
        /// Builds one inner list per sample. With WE2 off a row is [Xaxis, current_1]; in any other
        /// mode it is [Xaxis, current_1, current_2]. WE2Mode is stored as a float, so it is cast
        /// through int to the enum before the comparison.
        /// </summary>
        private void data_struct_to_list_data(ref List<List<float>> data)
        {
            for (int i = 0; i < m_psca_data.Count; i++)
            {
                List<float> temp = new List<float>();
                temp.Add((float)m_psca_data[i].Xaxis);
                temp.Add((float)m_psca_data[i].current_1);

                if ((ALLConfig.WE2_mode)(int)m_para.WE2Mode != ALLConfig.WE2_mode.off)
                {
                    temp.Add((float)m_psca_data[i].current_2);
                }

                data.Add(temp);
            }
        }

        /// <summary>
        /// Produces the same rows as the bin save, but as labelled text parameters instead of raw
        /// parameter floats.
        /// </summary>
        public void experiment_data_to_export_data(ref List<List<float>> data, ref List<one_line_in_export> para)
        {
            data_struct_to_list_data(ref data);
            txt_parameter_to_list(ref para);
        }

        /// <summary>
        /// Each line carries an English label, a Chinese label and the value as text. Coded values
        /// such as Sensitivity, StopCurrentMode, MotorSelection and ScanDirection are truncated to
        /// int and used as list indices, so the stored float must be a valid index. The filter
        /// values and SwapWE2WE1 are written to the bin file but are not part of this export.
        /// </summary>
        private void txt_parameter_to_list(ref List<one_line_in_export> para)
        {
            para.Add(new one_line_in_export("Probe Potential(V)", "电极电位(V)", m_para.ProbePotential.ToString()));
            para.Add(new one_line_in_export("Sensitivity", "电流灵敏度",
                GlobalParameter.sensitivity_list[(int)(m_para.Sensitivity)]));
            para.Add(new one_line_in_export("Probe Potential Pulse On", "电位脉冲开启",
                GlobalParameter.get_checkbox_value((int)(m_para.ProbePotentialPulseOn))));
            
            para.Add(new one_line_in_export("Pulse Potential(V)", "脉冲电位(V)", m_para.PulsePotential.ToString()));
            para.Add(new one_line_in_export("Pulse Width(S)", "脉冲宽度(S)", m_para.PulseWidth.ToString()));
            para.Add(new one_line_in_export("Delay Time(S)", "延迟时间(S)", m_para.DelayTime.ToString()));
            para.Add(new one_line_in_export("Stop Current Mode", "结束电流模式",
                GlobalParameter.stopcurrentmode_list[(int)(m_para.StopCurrentMode)]));
            
            para.Add(new one_line_in_export("High Absolute Current(A)", "高绝对结束电流(A)",
                m_para.HighAbsoluteCurrent.ToString()));
            para.Add(new one_line_in_export("Low Absolute Current(A)", "低绝对结束电流(A)",
                m_para.LowAbsoluteCurrent.ToString()));

            para.Add(new one_line_in_export("Motor Selection", "驱动器选择",
                GlobalParameter.motorselection_list[(int)(m_para.MotorSelection)]));
            para.Add(new one_line_in_export("Scan Direction", "扫描方向",
                GlobalParameter.scandirection_list[(int)(m_para.ScanDirection)]));
            para.Add(new one_line_in_export("Scan Distance(μm)", "扫描距离",
                m_para.ScanDistance.ToString()));
            para.Add(new one_line_in_export("Distance Increment(μm)", "位移增量(微米)",
                m_para.DistanceIncrement.ToString()));
            para.Add(new one_line_in_export("Increment Interval(S)", "时间间隔(S)",
                m_para.IncrementInterval.ToString()));
            para.Add(new one_line_in_export("Quiet Time(S)", "静止时间(S)",
                m_para.QuietTime.ToString()));
            // WE2 lines come last, and how many depends on the mode: scan adds 2,
            // constant_potential 3, different_scan 3, open_circuit_potential 1, and off none. Both
            // labels come from get_en and get_ch; the mode name in the value comes from getRM.
            switch ((ALLConfig.WE2_mode)(int)m_para.WE2Mode)
            {
                case ALLConfig.WE2_mode.scan:
                    para.Add(new one_line_in_export(
                        ResxConfig.get_en().GetString("WE2_Mode"),
                        ResxConfig.get_ch().GetString("WE2_Mode"),
                        ResxConfig.getRM().GetString("Scan")
                        ));
                        para.Add(new one_line_in_export(
                            ResxConfig.get_en().GetString("Sensitivity"),
                            ResxConfig.get_ch().GetString("Sensitivity"),
                            GlobalParameter.sensitivity_list[(int)(m_para.WE2Sensitivity)]
                            ));
                    break;
                case ALLConfig.WE2_mode.constant_potential:
                    para.Add(new one_line_in_export(
                        ResxConfig.get_en().GetString("WE2_Mode"),
                        ResxConfig.get_ch().GetString("WE2_Mode"),
                        ResxConfig.getRM().GetString("ConstantPotential")
                        ));
                    para.Add(new one_line_in_export(
                        ResxConfig.get_en().GetString("ConstantPotential"),
                        ResxConfig.get_ch().GetString("ConstantPotential"),
                        m_para.WE2ConstantPotential.ToString()
                        ));
                    para.Add(new one_line_in_export(
                        ResxConfig.get_en().GetString("Sensitivity"),
                        ResxConfig.get_ch().GetString("Sensitivity"),
                        GlobalParameter.sensitivity_list[(int)(m_para.WE2Sensitivity)]
                        ));
                    break;
                case ALLConfig.WE2_mode.different_scan:
                    para.Add(new one_line_in_export(
                        ResxConfig.get_en().GetString("WE2_Mode"),
                        ResxConfig.get_ch().GetString("WE2_Mode"),
                        ResxConfig.getRM().GetString("DifferenceScan")
                        ));
                    para.Add(new one_line_in_export(
                        ResxConfig.get_en().GetString("Sensitivity"),
                        ResxConfig.get_ch().GetString("Sensitivity"),
                        GlobalParameter.sensitivity_list[(int)m_para.WE2Sensitivity]
                        ));
                    para.Add(new one_line_in_export(
                        ResxConfig.get_en().GetString("DifferencePotential"),
                        ResxConfig.get_ch().GetString("DifferencePotential"),
                        m_para.WE2DifferencePotential.ToString()
                        ));
                    break;
                case ALLConfig.WE2_mode.open_circuit_potential:
                    para.Add(new one_line_in_export(
                        ResxConfig.get_en().GetString("WE2_Mode"),
                        ResxConfig.get_ch().GetString("WE2_Mode"),
                        ResxConfig.getRM().GetString("OpenCircuitPotential")
                        ));
                    break;

                case ALLConfig.WE2_mode.off:
                    break;
            }

        }

        /// <summary>
        /// Parameters must be decoded before the rows, because the row width depends on the WE2Mode
        /// just read. For example, 31 floats with WE2 off give the 25 parameters plus 3 rows of 2
        /// values. If WE2 is in any other mode, each row is 3 values.
        /// </summary>
        public void load_bin(List<float> bin_data, ref PSCAParameter psca,ref List<PSCA_data_struct> data)
        {
            m_bin_data = bin_data;
            list_to_bin_parameter(ref psca);
            bin_data_to_experiment_data(psca, ref data);
        }

        /// <summary>
        /// Reads indices 0 to 24 in the same order bin_parameter_to_list writes them. It leaves the
        /// cursor at 25 for bin_data_to_experiment_data.
        /// </summary>
        private void list_to_bin_parameter(ref PSCAParameter para)
        {
            m_bin_data_ip = 0;
            para.WE2Mode = m_bin_data[m_bin_data_ip++];
            para.WE2ConstantPotential = m_bin_data[m_bin_data_ip++];
            para.WE2DifferencePotential = (float)m_bin_data[m_bin_data_ip++];
            para.WE2Sensitivity = m_bin_data[m_bin_data_ip++];
            para.SwapWE2WE1 = m_bin_data[m_bin_data_ip++];
            para.PotentialFilter = m_bin_data[m_bin_data_ip++];
            para.WE1ConvFilter = m_bin_data[m_bin_data_ip++];
            para.WE1SingleFilter = m_bin_data[m_bin_data_ip++];
            para.WE2ConvFilter = m_bin_data[m_bin_data_ip++];
            para.WE2SingleFilter = m_bin_data[m_bin_data_ip++];

            para.ProbePotential = m_bin_data[m_bin_data_ip++];
            para.Sensitivity = (float)m_bin_data[m_bin_data_ip++];
            para.ProbePotentialPulseOn = m_bin_data[m_bin_data_ip++];
            para.PulsePotential = m_bin_data[m_bin_data_ip++];
            para.PulseWidth = m_bin_data[m_bin_data_ip++];
            para.DelayTime = m_bin_data[m_bin_data_ip++];
            para.StopCurrentMode = m_bin_data[m_bin_data_ip++];
            para.HighAbsoluteCurrent = m_bin_data[m_bin_data_ip++];
            para.LowAbsoluteCurrent = m_bin_data[m_bin_data_ip++];
            para.MotorSelection = m_bin_data[m_bin_data_ip++];
            para.ScanDirection = m_bin_data[m_bin_data_ip++];
            para.ScanDistance = m_bin_data[m_bin_data_ip++];
            para.DistanceIncrement = m_bin_data[m_bin_data_ip++];
            para.IncrementInterval = m_bin_data[m_bin_data_ip++];
            para.QuietTime = m_bin_data[m_bin_data_ip++];
        }

        /// <summary>
        /// Loops until the cursor reaches the end of the list. Each pass uses 2 floats, or 3 when
        /// WE2 is not off, and appends one new struct to the caller's list.
        /// </summary>
        private void bin_data_to_experiment_data(PSCAParameter para, ref List<PSCA_data_struct> data)
        {
            while(m_bin_data_ip < m_bin_data.Count)
            {
                PSCA_data_struct temp = new PSCA_data_struct();
                temp.Xaxis = m_bin_data[m_bin_data_ip++];
                temp.current_1 = m_bin_data[m_bin_data_ip++];
                if ((ALLConfig.WE2_mode)(int)para.WE2Mode != ALLConfig.WE2_mode.off)
                {
                    temp.current_2 = m_bin_data[m_bin_data_ip++];
                }
                data.Add(temp);
            }
        }
    }
}
