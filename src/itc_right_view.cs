/*
 * Turns an ITCParameter into display rows, each holding an English label, a Chinese label and the
 * value as text. The constructor builds the whole list once: five fixed rows, then rows chosen by
 * the WE2 mode. get_right_view_list hands that list out, and nothing is recomputed, so a changed
 * ITCParameter needs a new instance.
 */
using System.Collections.Generic;
using System.Text;

namespace SECMGUI
{
    class itc_right_view
    {
        /// <summary>
        /// Filled only by the constructor; its order is the display order.
        /// </summary>
        List<one_line_in_right_view> right_view_list = new List<one_line_in_right_view>();

        public itc_right_view(ITCParameter itc)
        {
            right_view_list.Add(new one_line_in_right_view("Initial Potential(V)", "初始电位(V)", itc.InitialPotential.ToString()));
            right_view_list.Add(new one_line_in_right_view("Run Time(s)","运行时间(s)", itc.RunTime.ToString()));
            right_view_list.Add(new one_line_in_right_view("Sample Interval(s)","采样间隔(s)", itc.SampleInterval.ToString()));
            right_view_list.Add(new one_line_in_right_view("Quiet Time(s)","静止时间(s)", itc.QuietTime.ToString()));
            // Sensitivity is cast to int and used as an index into sensitivity_list, so it must be
            // within that list's range or the lookup throws.
            right_view_list.Add(new one_line_in_right_view("Sensitivity","电流灵敏度", GlobalParameter.sensitivity_list[(int)itc.Sensitivity]));
            // Counting the five rows above, constant_potential and different_scan give eight rows,
            // scan seven and open_circuit_potential six; a mode matching no case leaves five.
            switch ((ALLConfig.WE2_mode)itc.WE2Mode)
            {
               
                case ALLConfig.WE2_mode.constant_potential:
                    // Labels come from the English and Chinese resource sets, while the mode's
                    // value text comes from getRM.
                    right_view_list.Add(new one_line_in_right_view( ResxConfig.get_en().GetString("WE2_Mode"),ResxConfig.get_ch().GetString("WE2_Mode"),   ResxConfig.getRM().GetString("ConstantPotential")));
                    right_view_list.Add(new one_line_in_right_view( ResxConfig.get_en().GetString("ConstantPotential"),ResxConfig.get_ch().GetString("ConstantPotential"), itc.WE2ConstantPotential.ToString()));
                    right_view_list.Add(new one_line_in_right_view( ResxConfig.get_en().GetString("Sensitivity"),ResxConfig.get_ch().GetString("Sensitivity"), GlobalParameter.sensitivity_list[(int)itc.WE2Sensitivity]));
                    break;
                case ALLConfig.WE2_mode.different_scan:
                    // Sensitivity comes before the difference potential here, the reverse of the
                    // constant_potential order.
                    right_view_list.Add(new one_line_in_right_view( ResxConfig.get_en().GetString("WE2_Mode"),ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString("DifferencePotential")));
                    right_view_list.Add(new one_line_in_right_view( ResxConfig.get_en().GetString("Sensitivity"),ResxConfig.get_ch().GetString("Sensitivity"), GlobalParameter.sensitivity_list[(int)itc.WE2Sensitivity]));
                    right_view_list.Add(new one_line_in_right_view( ResxConfig.get_en().GetString("DifferencePotential"),ResxConfig.get_ch().GetString("DifferencePotential"), itc.WE2DifferencePotential.ToString()));
                    break;

                case ALLConfig.WE2_mode.open_circuit_potential:
                    right_view_list.Add(new one_line_in_right_view( ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString("OpenCircuitPotential")));
                    break;
                case ALLConfig.WE2_mode.scan:
                    right_view_list.Add(new one_line_in_right_view( ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString("Scan")));
                    right_view_list.Add(new one_line_in_right_view( ResxConfig.get_en().GetString("Sensitivity"),ResxConfig.get_ch().GetString("Sensitivity"), GlobalParameter.sensitivity_list[(int)itc.WE2Sensitivity]));
                    break;

            }
        }


        /// <summary>
        /// Returns the list itself, not a copy, so a caller's changes show up in this instance.
        /// </summary>
        public List<one_line_in_right_view> get_right_view_list()
        {
            return right_view_list;
        }
    }
}
