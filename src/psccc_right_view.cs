/*
 * Turns a PSCCCParameter set into display rows, each an English label, a Chinese label and a value
 * string, built once in the constructor. Sixteen rows are always added in a fixed order, three of
 * them through index lookups in GlobalParameter tables, and WE2Mode then adds zero to three more.
 * get_right_view_list returns the finished list.
 */
using System.Collections.Generic;
using System.Text;

namespace SECMGUI
{
    class psccc_right_view
    {
        /// <summary>
        /// Filled only by the constructor; the order of the Add calls is the order the rows appear
        /// in.
        /// </summary>
        List<one_line_in_right_view> right_view_list = new List<one_line_in_right_view>();
        public psccc_right_view(PSCCCParameter psccc)
        {
            right_view_list.Add(new one_line_in_right_view("Probe Potential(V)", "电极电位(V)", psccc.ProbePotential.ToString()));
            right_view_list.Add(new one_line_in_right_view("Sensitivity", "电流灵敏度", GlobalParameter.sensitivity_list[(int)psccc.Sensitivity]));
            // Only an exact 0 shows false; any other value, such as 1 or 0.5, shows true. The row
            // itself appears in both cases.
            if (psccc.ProbePotentialPulseOn == 0)
            {
                right_view_list.Add(new one_line_in_right_view("Probe Potential Pulse On", "电位脉冲开启", "false"));
            }
            else
            {
                right_view_list.Add(new one_line_in_right_view("Probe Potential Pulse On", "电位脉冲开启", "true"));
            }
            // The pulse potential and width rows are added whatever the pulse flag shows.
            right_view_list.Add(new one_line_in_right_view("Pulse Potential(V)", "脉冲电位(V)", psccc.PulsePotential.ToString()));
            right_view_list.Add(new one_line_in_right_view("Pulse Width(S)", "脉冲宽度(S)", psccc.PulseWidth.ToString()));
            right_view_list.Add(new one_line_in_right_view("Delay Time(S)", "延迟时间(S)", psccc.DelayTime.ToString()));
            right_view_list.Add(new one_line_in_right_view("Constant Current(A)", "恒定电流(安)", psccc.ConstantCurrent.ToString()));
            right_view_list.Add(new one_line_in_right_view("Current Tolerance", "电流容差", psccc.CurrentTolerance.ToString()));
            right_view_list.Add(new one_line_in_right_view("Max Z Increment(μm)", "最大Z轴增量(微米)", psccc.MaxZIncrement.ToString()));
            right_view_list.Add(new one_line_in_right_view("Max Z Distance(μm)", "最大Z轴行进距离(微米)", psccc.MaxZDistance.ToString()));
            // MotorSelection and ScanDirection are truncated to ints and used as indexes into
            // their GlobalParameter lists, so each must fall inside its list's range or the lookup
            // throws.
            right_view_list.Add(new one_line_in_right_view("Motor Selection", "驱动器选择", GlobalParameter.motorselection_list[(int)psccc.MotorSelection]));
            right_view_list.Add(new one_line_in_right_view("Scan Direction", "扫描方向", GlobalParameter.scandirection_list[(int)psccc.ScanDirection]));
            right_view_list.Add(new one_line_in_right_view("Scan Distance(μm)", "扫描距离", psccc.ScanDistance.ToString()));
            right_view_list.Add(new one_line_in_right_view("Distance Increment(μm)", "位移增量(微米)", psccc.DistanceIncrement.ToString()));
            right_view_list.Add(new one_line_in_right_view("Increment Interval(S)", "时间间隔(S)", psccc.IncrementInterval.ToString()));
            right_view_list.Add(new one_line_in_right_view("Quiet Time(S)", "静止时间(S)", psccc.QuietTime.ToString()));
            // Mode 2 adds 3 rows, 3 adds 2, 4 adds 3, 5 adds 1 and any other value adds none. For
            // example, mode 2 gives 16 + 3 = 19 rows in total.
            switch ((int)psccc.WE2Mode)
            {
                case 2:
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString( "ConstantPotential")));
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("ConstantPotential"), ResxConfig.get_ch().GetString("ConstantPotential"), psccc.WE2ConstantPotential.ToString()));
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("Sensitivity"), ResxConfig.get_ch().GetString("Sensitivity"), GlobalParameter.sensitivity_list[(int)psccc.WE2Sensitivity]));
                    break;
                case 3:
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString( "Scan")));
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("Sensitivity"), ResxConfig.get_ch().GetString("Sensitivity"), GlobalParameter.sensitivity_list[(int)psccc.WE2Sensitivity]));
                    break;
                case 4:
                    // In mode 4 the value of the mode row is the DifferencePotential resource
                    // string, not a separate mode name.
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString("DifferencePotential")));
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("Sensitivity"), ResxConfig.get_ch().GetString("Sensitivity"), GlobalParameter.sensitivity_list[(int)psccc.WE2Sensitivity]));
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("DifferencePotential"), ResxConfig.get_ch().GetString("DifferencePotential"), psccc.WE2DifferencePotential.ToString()));
                    break;
                case 5:
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString( "OpenCircuitPotential")));
                    break;
            }
        }
        /// <summary>
        /// Returns the list itself rather than a copy, so edits by the caller persist in this
        /// instance.
        /// </summary>
        public List<one_line_in_right_view> get_right_view_list()
        {
            return right_view_list;
        }
    }
}
