/*
 * Builds the bilingual caption and value rows for a PACUParameter set and defines a plain
 * three-string row holder. pacu_right_view fills its list once in the constructor. It turns the
 * pulse flag into "true" or "false" and several numeric codes into text through GlobalParameter
 * lookup lists, then appends second-electrode rows by mode. one_line_in_export only stores the two
 * captions and the value it is given and returns them through getters.
 */
using System.Collections.Generic;
using System.Text;

namespace SECMGUI
{
    class pacu_right_view
    {
        /// <summary>
        /// The row order here follows the order of the Add calls in the constructor.
        /// </summary>
        private List<one_line_in_right_view> right_view_list = new List<one_line_in_right_view>();

        public pacu_right_view(PACUParameter pacu)
        {
            right_view_list.Add(new one_line_in_right_view("Probe Potential(V)", "电极电位(V)", pacu.ProbePotential.ToString()));

            right_view_list.Add(new one_line_in_right_view("Sensitivity", "电流灵敏度", GlobalParameter.sensitivity_list[(int)pacu.Sensitivity]));

            // Only exactly 0.0 shows "false"; any other value, not just 1, shows "true".
            if(pacu.ProbePotentialPulseOn == 0.0)
                right_view_list.Add(new one_line_in_right_view("Probe Potential Pulse On", "电位脉冲开启", "false"));
            else 
                right_view_list.Add(new one_line_in_right_view("Probe Potential Pulse On", "电位脉冲开启", "true"));

            right_view_list.Add(new one_line_in_right_view("Pulse Potential(V)", "脉冲电位(V)", pacu.PulsePotential.ToString()));

            right_view_list.Add(new one_line_in_right_view("Pulse Width(S)", "脉冲宽度(S)", pacu.PulseWidth.ToString()));

            right_view_list.Add(new one_line_in_right_view("Delay Time(S)", "延迟时间(S)", pacu.DelayTime.ToString()));

            // StopCurrentMode, and below it MotorSelection and ApproachMode, are truncated to int
            // and used as indexes into their GlobalParameter lists. A value outside a list's range
            // throws while the view is built.
            right_view_list.Add(new one_line_in_right_view("Stop Current Mode", "结束电流模式", GlobalParameter.stopcurrentmode_list[(int)pacu.StopCurrentMode]));

            right_view_list.Add(new one_line_in_right_view("High Stop Current Ratio", "高结束电流比", pacu.HighStopCurrentRatio.ToString()));

            right_view_list.Add(new one_line_in_right_view("Low Stop Current Ratio", "低结束电流比", pacu.LowStopCurrentRatio.ToString()));

            right_view_list.Add(new one_line_in_right_view("High Absolute Current(A)", "高绝对结束电流(A)", pacu.HighAbsoluteCurrent.ToString()));

            right_view_list.Add(new one_line_in_right_view("Low Absolute Current(A)", "低绝对结束电流(A)", pacu.LowAbsoluteCurrent.ToString()));

            // The motor and approach cells show the list entry text, not the stored number.
            right_view_list.Add(new one_line_in_right_view("Motor Selection", "驱动器选择", GlobalParameter.motorselection_list[(int)pacu.MotorSelection]));

            right_view_list.Add(new one_line_in_right_view("Approach Mode", "接近模式", GlobalParameter.approachmode_list[(int)pacu.ApproachMode]));

            right_view_list.Add(new one_line_in_right_view("Distance Increment(μm)", "位移增量(微米)", pacu.DistanceIncrement.ToString()));

            right_view_list.Add(new one_line_in_right_view("WithDraw Distance(μm)", "后退距离（微米)", pacu.WithDrawDistance.ToString()));

            right_view_list.Add(new one_line_in_right_view("Increment Interval(S)", "时间间隔(S)", pacu.IncrementInterval.ToString()));

            right_view_list.Add(new one_line_in_right_view("Quiet Time(S)", "静止时间(S)", pacu.QuietTime.ToString()));

            // Mode 2 adds constant potential and sensitivity, 4 adds sensitivity then difference
            // potential, 3 adds sensitivity, and 5 adds only the mode row. Other modes add none.
            // Captions are read by key from get_en() and get_ch(), and the mode text comes from
            // getRM().
            switch ((int)pacu.WE2Mode)
            {
                case 2:
                    right_view_list.Add(new one_line_in_right_view(("WE2_Mode" == null) ? "" : ResxConfig.get_en().GetString("WE2_Mode"), ("WE2_Mode" == null) ? "" : ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString("ConstantPotential")));
                    right_view_list.Add(new one_line_in_right_view(("ConstantPotential" == null) ? "" : ResxConfig.get_en().GetString("ConstantPotential"), ("ConstantPotential" == null) ? "" : ResxConfig.get_ch().GetString("ConstantPotential"), pacu.WE2ConstantPotential.ToString()));
                    right_view_list.Add(new one_line_in_right_view(("Sensitivity" == null) ? "" : ResxConfig.get_en().GetString("Sensitivity"), ("Sensitivity" == null) ? "" : ResxConfig.get_ch().GetString("Sensitivity"), GlobalParameter.sensitivity_list[(int)pacu.WE2Sensitivity]));
                    break;
                case 4:
                    right_view_list.Add(new one_line_in_right_view(("WE2_Mode" == null) ? "" : ResxConfig.get_en().GetString("WE2_Mode"), ("WE2_Mode" == null) ? "" : ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString("DifferencePotential")));
                    right_view_list.Add(new one_line_in_right_view(("Sensitivity" == null) ? "" : ResxConfig.get_en().GetString("Sensitivity"), ("Sensitivity" == null) ? "" : ResxConfig.get_ch().GetString("Sensitivity"), GlobalParameter.sensitivity_list[(int)pacu.WE2Sensitivity]));
                    right_view_list.Add(new one_line_in_right_view(("DifferencePotential" == null) ? "" : ResxConfig.get_en().GetString("DifferencePotential"), ("DifferencePotential" == null) ? "" : ResxConfig.get_ch().GetString("DifferencePotential"), pacu.WE2DifferencePotential.ToString()));
                    break;
                case 5:
                    right_view_list.Add(new one_line_in_right_view(("WE2_Mode" == null) ? "" : ResxConfig.get_en().GetString("WE2_Mode"), ("WE2_Mode" == null) ? "" : ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString("OpenCircuitPotential")));
                    break;
                case 3:
                    right_view_list.Add(new one_line_in_right_view(("WE2_Mode" == null) ? "" : ResxConfig.get_en().GetString("WE2_Mode"), ("WE2_Mode" == null) ? "" : ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString("Scan")));
                    right_view_list.Add(new one_line_in_right_view(("Sensitivity" == null) ? "" : ResxConfig.get_en().GetString("Sensitivity"), ("Sensitivity" == null) ? "" : ResxConfig.get_ch().GetString("Sensitivity"), GlobalParameter.sensitivity_list[(int)pacu.WE2Sensitivity]));
                    break;
            }
        }

        /// <summary>
        /// Returns the same list instance on every call, so a caller's edits persist.
        /// </summary>
        public List<one_line_in_right_view> get_right_view_list()
        {
            return right_view_list;
        }
    }

    /// <summary>
    /// The three strings are private, set only by the constructor and read through getters, so a
    /// row does not change after it is built. Null values are stored as given.
    /// </summary>
    class one_line_in_export
    {
        private string m_caption_name_en;
        private string m_caption_name_ch;
        private string m_value;

        /// <summary>
        /// No check is made on the arguments.
        /// </summary>
        public one_line_in_export(string caption_name_en, string caption_name_ch, string value)
        {
            m_caption_name_en = caption_name_en;
            m_caption_name_ch = caption_name_ch;
            m_value = value;
        }

        public string get_caption_name_en()
        {
            return m_caption_name_en;
        }

        public string get_caption_name_ch()
        {
            return m_caption_name_ch;
        }

        public string get_value()
        {
            return m_value;
        }
    }

}
