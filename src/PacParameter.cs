/*
 * Converts a PAC experiment's parameters and samples into flat float lists for saving to a bin
 * file, into labelled rows for text export, and back from a loaded float list. For saving or
 * export, save_export_init must run first to hold the parameter object and sample list; then one
 * of the two public conversion methods flattens them. For loading, load_bin reads a fixed block of
 * 27 parameter floats and then the sample rows, using the shared cursor m_bin_data_ip. The write
 * order in bin_parameter_to_list and the read order in list_to_bin_parameter define the file
 * layout and must stay identical. PeakDefault holds peak-reporting defaults, with a threshold of
 * 0.01.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;


namespace SECMGUI
{
    //default peak data
    public class PeakDefault
    {
        public float peak_mode;
        public float is_repeort_peak_e;
        public float is_repeort_halfpeak_e;
        public float is_repeort_peak_i;
        /// <summary>
        /// Only the threshold has a non-zero starting value; the other fields start at 0.
        /// </summary>
        public float threshold = 0.01f;
    }

    class PACFileControl
    {
        /// <summary>
        /// Both fields stay null until save_export_init runs, so calling either export method
        /// before it fails when the fields are read.
        /// </summary>
        private PACParameter m_para;
        private List<PAC_data_struct> m_pac_data;

        /// <summary>
        /// Source list and read cursor shared by the two load helpers; the cursor carries the
        /// position from the parameter block into the sample rows.
        /// </summary>
        private List<float> m_bin_data;
        private int m_bin_data_ip;

        /// <summary>
        /// export initiation
        /// </summary>
        public void save_export_init(List<PAC_data_struct> pac_data, PACParameter para)
        {
            // Keeps the caller's list reference rather than a copy, so samples added to that list
            // later still appear in the output.
            m_para = para;
            m_pac_data = pac_data;
        }



        /// <summary>
        /// prepare experiment data and parameter to save in bin file 
        /// </summary>
        public void experiment_data_to_save_bin(ref List<List<float>> data, ref List<float> para)
        {
            // Both lists are appended to and never cleared, so callers should pass empty lists to
            // get a clean layout.
            data_struct_to_list_data(ref data);
            bin_parameter_to_list(ref para);
        }
        /// <summary>
        /// Experiment parameter to save into bin
        /// </summary>
        private void bin_parameter_to_list(ref List<float> para)
        {
            // Writes 27 values in a fixed order that forms the bin header; adding, removing or
            // reordering an entry here needs the same change in list_to_bin_parameter, or every
            // later value loads into the wrong field.
            para.Add((float)m_para.WE2Mode);
            para.Add((float)m_para.WE2ConstantPotential);
            para.Add((float)m_para.WE2DifferencePotential);
            para.Add((float)m_para.WE2Sensitivity);
            para.Add((float)m_para.SwapWE2WE1);
            para.Add((float)m_para.PotentialFilter);
            para.Add((float)m_para.WE1ConvFilter);
            para.Add((float)m_para.WE1SingleFilter);
            para.Add((float)m_para.WE2ConvFilter);
            para.Add((float)m_para.WE2SingleFilter);
            para.Add((float)m_para.ProbePotential);
            para.Add((float)m_para.Sensitivity);
            para.Add((float)m_para.ProbePotentialPulseOn);
            para.Add((float)m_para.PulsePotential);
            para.Add((float)m_para.PulseWidth);
            para.Add((float)m_para.DelayTime);
            para.Add((float)m_para.StopCurrentMode);
            para.Add((float)m_para.HighStopCurrentRatio);
            para.Add((float)m_para.LowStopCurrentRatio);
            para.Add((float)m_para.HighAbsoluteCurrent);
            para.Add((float)m_para.LowAbsoluteCurrent);
            para.Add((float)m_para.MotorSelection);
            para.Add((float)m_para.ApproachMode);
            para.Add((float)m_para.DistanceIncrement);
            para.Add((float)m_para.WithDrawDistance);
            para.Add((float)m_para.IncrementInterval);
            para.Add((float)m_para.QuietTime);
        }

        /// <summary>
        /// Data structure to save into txt
        /// </summary>
        private void data_struct_to_list_data(ref List<List<float>> data)
        {
            // Builds one row per sample: Zaxis and current_1, plus current_2 when WE2 is not off.
            // For example, 100 samples with WE2 on give 100 rows of 3 floats.
            for (int i = 0; i < m_pac_data.Count; i++)
            {
                List<float> list_data = new List<float>();

                list_data.Add(m_pac_data[i].Zaxis);
                list_data.Add(m_pac_data[i].current_1);
                // WE2Mode is stored as a float, so it is cast to int before being compared with
                // the enum value; the same test in bin_data_to_experiment_data decides the row
                // width on load.
                if ((int)m_para.WE2Mode != (int)ALLConfig.WE2_mode.off)
                {
                    list_data.Add(m_pac_data[i].current_2);
                }
                data.Add(list_data);
            }
        }

        /// <summary>
        /// Produces the same sample rows as the bin path, but the parameters become labelled text
        /// lines instead of raw floats.
        /// </summary>
        public void experiment_data_to_export_data(ref List<List<float>> data, ref List<one_line_in_export> para)
        {
            data_struct_to_list_data(ref data);
            txt_parameter_to_list(ref para);
        }
        /// <summary>
        /// Experiment parameter to save into txt
        /// </summary>
        private void txt_parameter_to_list(ref List<one_line_in_export> para)
        {
            // Each line carries an English label, a Chinese label and the value as text;
            // float.ToString uses the current culture, so the decimal separator follows the
            // machine's settings.
            para.Add(new one_line_in_export("Probe Potential(V)", "电极电位(V)", m_para.ProbePotential.ToString()));
            // The float setting is truncated to an int and used as an index into the sensitivity
            // names, so it must be a valid position in that list.
            para.Add(new one_line_in_export("Sensitivity", "电流灵敏度", GlobalParameter.sensitivity_list[(int)m_para.Sensitivity]));
            para.Add(new one_line_in_export("Probe Potential Pulse On", "电位脉冲开启", GlobalParameter.get_checkbox_value((int)m_para.ProbePotentialPulseOn)));
            para.Add(new one_line_in_export("Pulse Potential(V)", "脉冲电位(V)", m_para.PulsePotential.ToString()));
            para.Add(new one_line_in_export("Pulse Width(S)", "脉冲宽度(S)", m_para.PulseWidth.ToString()));
            para.Add(new one_line_in_export("Delay Time(S)", "延迟时间(S)", m_para.DelayTime.ToString()));
            // StopCurrentMode, MotorSelection and ApproachMode are shown through their own combo
            // lists, with the same index range rule.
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

            // WE2 lines are added only for a recognised mode: scan adds 2 lines, constant
            // potential 3, difference scan 3 and open circuit 1. Off, or any value matching no
            // case, adds none. Labels come from the English and Chinese resource sets; the mode
            // name comes from getRM.
            switch ((int)m_para.WE2Mode )
            {
                case (int)ALLConfig.WE2_mode.off:
                    break;
                case (int)ALLConfig.WE2_mode.scan:
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("WE2_Mode")  , ResxConfig.get_ch().GetString("WE2_Mode"),  ResxConfig.getRM().GetString("Scan")));
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("Sensitivity") , ResxConfig.get_ch().GetString("Sensitivity"),  GlobalParameter.sensitivity_list[(int)m_para.WE2Sensitivity]));
                    
                    break;
                case (int)ALLConfig.WE2_mode.constant_potential:
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("WE2_Mode") , ResxConfig.get_ch().GetString("WE2_Mode"),  ResxConfig.getRM().GetString("ConstantPotential")));
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("ConstantPotential") , ResxConfig.get_ch().GetString("ConstantPotential"), m_para.WE2ConstantPotential .ToString()));
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("Sensitivity") , ResxConfig.get_ch().GetString("Sensitivity") , GlobalParameter.sensitivity_list[(int)m_para.WE2Sensitivity]));

                    break;
                case (int)ALLConfig.WE2_mode.different_scan:
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("WE2_Mode") , ResxConfig.get_ch().GetString("WE2_Mode"),  ResxConfig.getRM().GetString("DifferenceScan")));
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("Sensitivity") , ResxConfig.get_ch().GetString("Sensitivity"),  GlobalParameter.sensitivity_list[(int)m_para.WE2Sensitivity]));
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("DifferencePotential"), ResxConfig.get_ch().GetString("DifferencePotential"),  m_para.WE2DifferencePotential.ToString()));
                    break;
                case (int)ALLConfig.WE2_mode.open_circuit_potential:
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("WE2_Mode") , ResxConfig.get_ch().GetString("WE2_Mode"),  ResxConfig.getRM().GetString("OpenCircuitPotential")));
                    break;
            }
        }


        /// <summary>
        /// load bin into parameter and data
        /// </summary>
        public void load_bin(List<float> bin_data, ref PACParameter pac, ref List<PAC_data_struct> data)
        {
            // The list is kept in a field so both helpers can read it through the shared cursor.
            m_bin_data = bin_data;
            // The parameters must be read first: this leaves the cursor just past the 27-value
            // header, and the sample loop needs WE2Mode to know how many floats each row holds.
            list_to_bin_parameter(ref pac);
            bin_data_to_experiment_data(pac, ref data);

        }
        /// <summary>
        /// bin file parameter to experiment parameter
        /// </summary>
        private void list_to_bin_parameter(ref PACParameter para)
        {
            // Resetting the cursor lets the same instance load another file from the start.
            m_bin_data_ip = 0;
            // Reads back in exactly the order bin_parameter_to_list writes.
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
        /// bin file data to data structure
        /// </summary>
        private void bin_data_to_experiment_data(PACParameter para, ref List<PAC_data_struct> data)
        {
            // Consumes everything after the header as whole rows. For example, a 36-float list
            // with WE2 on gives 27 header values and 3 rows of 3. The remaining count should be a
            // multiple of the row width, because each row reads all of its values without
            // checking.
            while (m_bin_data_ip < m_bin_data.Count)
            {
                PAC_data_struct d = new PAC_data_struct();

                d.Zaxis = m_bin_data[m_bin_data_ip++];
                d.current_1 = m_bin_data[m_bin_data_ip++];
                // Uses the WE2Mode just loaded into para, not m_para, so the row width matches the
                // file being read.
                if ((int)para.WE2Mode != (int)ALLConfig.WE2_mode.off )
                {
                    d.current_2 = m_bin_data[m_bin_data_ip++];
                }
                data.Add(d);
            }
        }

    }
}
