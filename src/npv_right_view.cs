/*
 * Builds, once in the constructor, the label-value rows describing an NPV run's settings: eight
 * fixed rows for potentials, pulse timing, quiet time and sensitivity, then rows chosen by the WE2
 * mode. get_right_view_list returns that same list instance, not a copy.
 */
using System.Collections.Generic;
using System.Text;

namespace SECMGUI
{
    class npv_right_view
    {
        /// <summary>
        /// Holds the eight fixed rows plus zero to three WE2 rows; nothing in this class changes it
        /// after the constructor.
        /// </summary>
        private List<one_line_in_right_view> right_view_list = new List<one_line_in_right_view>();
        public npv_right_view(NPVParameter npv)
        {
            right_view_list.Add(new one_line_in_right_view("Initial Potential(V)", "初始电位(V)", npv.InitialPotential.ToString()));
            right_view_list.Add(new one_line_in_right_view("Final Potential(V)", "终止电位(V)", npv.FinalPotential.ToString()));
            right_view_list.Add(new one_line_in_right_view("Increment Potential(V)", "电位增量(V)", npv.IncrementPotential.ToString()));
            right_view_list.Add(new one_line_in_right_view("Pulse Width(s)", "脉冲宽度(s)", npv.PulseWidth.ToString()));
            right_view_list.Add(new one_line_in_right_view("Pulse Period(s)", "脉冲周期(s)", npv.PulsePeriod.ToString()));
            right_view_list.Add(new one_line_in_right_view("Sample Width(s)", "采样宽度(s)", npv.SampleWidth.ToString()));
            right_view_list.Add(new one_line_in_right_view("Quiet Time(s)", "静止时间", npv.QuietTime.ToString()));
            // Sensitivity is truncated to int and indexes GlobalParameter.sensitivity_list, so 2.0
            // shows element 2; an out-of-range value throws when the view is built.
            right_view_list.Add(new one_line_in_right_view("Sensitivity", "电流灵敏度", GlobalParameter.sensitivity_list[(int)npv.Sensitivity]));

            // 在WE2模式中添加相应的参数填写栏

            switch ((int)npv.WE2Mode)
            {
                // Mode 3 adds the mode name and the WE2 sensitivity label, read from
                // WE2Sensitivity rather than the fixed Sensitivity above.
                case 3:
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString("Scan")));
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("Sensitivity"), ResxConfig.get_ch().GetString("Sensitivity"), GlobalParameter.sensitivity_list[(int)npv.WE2Sensitivity]));
                    break;
                // Mode 2 adds three rows: mode name, constant potential, then WE2 sensitivity.
                case 2:
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString("ConstantPotential")));
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("ConstantPotential"), ResxConfig.get_ch().GetString("ConstantPotential"), npv.WE2ConstantPotential.ToString()));
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("Sensitivity"), ResxConfig.get_ch().GetString("Sensitivity"), GlobalParameter.sensitivity_list[(int)npv.WE2Sensitivity]));
                    break;
                // Mode 4 names the mode with the DifferencePotential resource, then lists
                // sensitivity before the difference potential value.
                case 4:
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString("DifferencePotential")));
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("Sensitivity"), ResxConfig.get_ch().GetString("Sensitivity"), GlobalParameter.sensitivity_list[(int)npv.WE2Sensitivity]));
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("DifferencePotential"), ResxConfig.get_ch().GetString("DifferencePotential"), npv.WE2DifferencePotential.ToString()));
                    break;
                // Mode 1 and any mode not listed add nothing, leaving only the eight fixed rows.
                case 1:
                    break;
                // Mode 5 adds only the mode name row, with no sensitivity.
                case 5:
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString("OpenCircuitPotential")));
                    break;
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
