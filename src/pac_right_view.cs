/*
 * Turns a PACParameter into the ordered rows shown in the right-hand view. The constructor does
 * all the work: it adds a fixed sequence of rows with hard-coded bilingual captions, then appends
 * rows chosen by the WE2 mode, whose captions come from the English and Chinese resource sets.
 * Numeric fields become text with ToString, while coded fields are cast to int and used as indexes
 * into GlobalParameter lists. get_right_view_list hands the finished list to callers.
 */
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

namespace SECMGUI
{
    class pac_right_view
    {
        /// <summary>
        /// Filled only by the constructor; the order of the Add calls is the display order.
        /// </summary>
        private List<one_line_in_right_view> right_view_list = new List<one_line_in_right_view>();

        public pac_right_view(PACParameter pac)
        {
            // float.ToString follows the current culture, so 0.5 may appear as 0,5.
            right_view_list.Add(new one_line_in_right_view("Probe Potential(V)", "电极电位(V)", pac.ProbePotential.ToString()));
            // The cast to int truncates toward zero, so a Sensitivity of 2.9 selects entry 2; the
            // same holds for the other list lookups below.
            right_view_list.Add(new one_line_in_right_view("Sensitivity", "电流灵敏度", GlobalParameter.sensitivity_list[(int)pac.Sensitivity]));
            // Only an exact 0 reads as off; any other value, such as 0.5 or -1, shows true.
            if (pac.ProbePotentialPulseOn == 0)
                right_view_list.Add(new one_line_in_right_view("Probe Potential Pulse On", "电位脉冲开启", "false"));
            else
                right_view_list.Add(new one_line_in_right_view("Probe Potential Pulse On", "电位脉冲开启", "true"));
            right_view_list.Add(new one_line_in_right_view("Pulse Potential(V)", "脉冲电位(V)", pac.PulsePotential.ToString()));
            right_view_list.Add(new one_line_in_right_view("Pulse Width(S)", "脉冲宽度(S)", pac.PulseWidth.ToString()));
            right_view_list.Add(new one_line_in_right_view("Delay Time(S)", "延迟时间(S)", pac.DelayTime.ToString()));
            right_view_list.Add(new one_line_in_right_view("Stop Current Mode", "结束电流模式", GlobalParameter.stopcurrentmode_list[(int)pac.StopCurrentMode]));
            right_view_list.Add(new one_line_in_right_view("High Stop Current Ratio", "高结束电流比", pac.HighStopCurrentRatio.ToString()));
            right_view_list.Add(new one_line_in_right_view("Low Stop Current Ratio", "低结束电流比", pac.LowStopCurrentRatio.ToString()));
            right_view_list.Add(new one_line_in_right_view("High Absolute Current(A)", "高绝对结束电流(A)", pac.HighAbsoluteCurrent.ToString()));
            right_view_list.Add(new one_line_in_right_view("Low Absolute Current(A)", "低绝对结束电流(A)", pac.LowAbsoluteCurrent.ToString()));
            right_view_list.Add(new one_line_in_right_view("Motor Selection", "驱动器选择", GlobalParameter.motorselection_list[(int)pac.MotorSelection]));
            right_view_list.Add(new one_line_in_right_view("Approach Mode", "接近模式", GlobalParameter.approachmode_list[(int)pac.ApproachMode]));
            right_view_list.Add(new one_line_in_right_view("Distance Increment(μm)", "位移增量(微米)", pac.DistanceIncrement.ToString()));
            right_view_list.Add(new one_line_in_right_view("WithDraw Distance(μm)", "后退距离（微米)", pac.WithDrawDistance.ToString()));
            right_view_list.Add(new one_line_in_right_view("Increment Interval(S)", "时间间隔(S)", pac.IncrementInterval.ToString()));
			right_view_list.Add(new one_line_in_right_view("Quiet Time(S)", "静止时间(S)", pac.QuietTime.ToString()));

            // Modes other than 2, 3, 4 and 5 add no WE2 rows. Captions come from the English and
            // Chinese resources, while the mode value text comes from getRM().
            switch ((int)pac.WE2Mode)
            {
                case 2:
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString("ConstantPotential")));
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("ConstantPotential"), ResxConfig.get_ch().GetString("ConstantPotential"), pac.WE2ConstantPotential.ToString()));
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("Sensitivity"), ResxConfig.get_ch().GetString("Sensitivity"), GlobalParameter.sensitivity_list[(int)pac.WE2Sensitivity]));
                    break;
                // Here sensitivity precedes the potential row, the reverse of case 2.
                case 4:
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString("DifferencePotential")));
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("Sensitivity"), ResxConfig.get_ch().GetString("Sensitivity"), GlobalParameter.sensitivity_list[(int)pac.WE2Sensitivity]));
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("DifferencePotential"), ResxConfig.get_ch().GetString("DifferencePotential"), pac.WE2DifferencePotential.ToString()));
                    break;
                // Only the mode row; no sensitivity or potential is listed.
                case 5:
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString("OpenCircuitPotential")));
                    break;
                // Mode and sensitivity only, with no potential row.
                case 3:
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString("Scan")));
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("Sensitivity"), ResxConfig.get_ch().GetString("Sensitivity"), GlobalParameter.sensitivity_list[(int)pac.WE2Sensitivity]));
                    break;
            }
        }

        /// <summary>
        /// Returns the internal list itself, so changes a caller makes to it alter this view's
        /// rows.
        /// </summary>
        public List<one_line_in_right_view> get_right_view_list()
        {
            return right_view_list;
        }
    }
}
