/*
 * Builds, once in the constructor, the caption and value rows that describe a PSCA parameter set,
 * each with an English and a Chinese caption. get_right_view_list returns that same list instance,
 * so a caller that modifies it changes what later callers see. Fifteen fixed rows come first,
 * followed by WE2 rows chosen by WE2Mode.
 */
using System.Collections.Generic;
using System.Text;

namespace SECMGUI
{
    class psca_right_view
    {
        /// <summary>
        /// Filled entirely in the constructor; nothing else adds to it.
        /// </summary>
        private List<one_line_in_right_view> right_view_list = new List<one_line_in_right_view>();
        public psca_right_view(PSCAParameter psca)
        {
            right_view_list.Add(new one_line_in_right_view("Probe Potential(V)", "电极电位(V)", psca.ProbePotential.ToString()));
            // Float fields used as indices are cast to int, which truncates: a Sensitivity of 3.0
            // or 3.7 both select entry 3 of the shared list.
            right_view_list.Add(new one_line_in_right_view("Sensitivity", "电流灵敏度", GlobalParameter.sensitivity_list[(int)psca.Sensitivity]));

            // Only exactly 0 shows false; any other value, such as 1 or 0.5, shows true.
            if (psca.ProbePotentialPulseOn == 0)
            {
                right_view_list.Add(new one_line_in_right_view("Probe Potential Pulse On", "电位脉冲开启", "false"));
            }
            else
            {
                right_view_list.Add(new one_line_in_right_view("Probe Potential Pulse On", "电位脉冲开启", "true"));
            }
            right_view_list.Add(new one_line_in_right_view("Pulse Potential(V)", "脉冲电位(V)", psca.PulsePotential.ToString()));
            right_view_list.Add(new one_line_in_right_view("Pulse Width(S)", "脉冲宽度(S)", psca.PulseWidth.ToString()));
            right_view_list.Add(new one_line_in_right_view("Delay Time(S)", "延迟时间(S)", psca.DelayTime.ToString()));
            right_view_list.Add(new one_line_in_right_view("Stop Current Mode", "结束电流模式", GlobalParameter.stopcurrentmode_list[(int)psca.StopCurrentMode]));
            right_view_list.Add(new one_line_in_right_view("High Absolute Current(A)", "高绝对结束电流(A)", psca.HighAbsoluteCurrent.ToString()));
            right_view_list.Add(new one_line_in_right_view("Low Absolute Current(A)", "低绝对结束电流(A)", psca.LowAbsoluteCurrent.ToString()));
            right_view_list.Add(new one_line_in_right_view("Motor Selection", "驱动器选择", GlobalParameter.motorselection_list[(int)psca.MotorSelection]));
            right_view_list.Add(new one_line_in_right_view("Scan Direction", "扫描方向", GlobalParameter.scandirection_list[(int)psca.ScanDirection]));
            right_view_list.Add(new one_line_in_right_view("Scan Distance(μm)", "扫描距离", psca.ScanDistance.ToString()));
            right_view_list.Add(new one_line_in_right_view("Distance Increment(μm)", "位移增量(微米)", psca.DistanceIncrement.ToString()));
            right_view_list.Add(new one_line_in_right_view("Increment Interval(S)", "时间间隔(S)", psca.IncrementInterval.ToString()));
            right_view_list.Add(new one_line_in_right_view("Quiet Time(S)", "静止时间(S)", psca.QuietTime.ToString()));

            // WE2 rows: mode 2 adds mode, constant potential and WE2 sensitivity; 4 adds mode, WE2
            // sensitivity and difference potential, with the mode labelled by the
            // DifferencePotential resource; 3 adds mode and sensitivity; 5 adds only the mode; 1
            // and any other value add none. Captions come from the English and Chinese resource
            // sets, and the mode text from getRM.
            switch ((int)psca.WE2Mode)
            { 
                case 2:
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString("ConstantPotential")));
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("ConstantPotential"), ResxConfig.get_ch().GetString("ConstantPotential"), psca.WE2ConstantPotential.ToString()));
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("Sensitivity"), ResxConfig.get_ch().GetString("Sensitivity"), GlobalParameter.sensitivity_list[(int)psca.WE2Sensitivity]));
                    break;
                case 4:
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString("DifferencePotential")));
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("Sensitivity"), ResxConfig.get_ch().GetString("Sensitivity"), GlobalParameter.sensitivity_list[(int)psca.WE2Sensitivity]));
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("DifferencePotential"), ResxConfig.get_ch().GetString("DifferencePotential"), psca.WE2DifferencePotential.ToString()));
                    break;
                case 5:
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString("OpenCircuitPotential")));
                    break;
                case 3:
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString("Scan")));
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("Sensitivity"), ResxConfig.get_ch().GetString("Sensitivity"), GlobalParameter.sensitivity_list[(int)psca.WE2Sensitivity]));
                    break;
                case 1:
                default:
                    break;
            }
        }

        public List<one_line_in_right_view> get_right_view_list()
        {
            return right_view_list;
        }
    }
}
