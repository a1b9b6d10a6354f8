/*
 * Turns a DNPV parameter set into display rows, each holding an English label, a Chinese label and
 * the value as text, all built once in the constructor. Ten fixed rows come first: the potentials,
 * the amplitude, the pulse timing, the quiet time and the sensitivity. Rows chosen by the WE2 mode
 * follow. get_right_view_list hands back that one list.
 */
using System.Collections.Generic;
using System.Text;
using SECMGUI;

namespace SECMGUI
{
    class dnpv_right_view
    {
        private List<one_line_in_right_view> right_view_list = new List<one_line_in_right_view>();

        public dnpv_right_view(DNPVParameter dnpv)
        {
            //ResXConfig is a ResX file. Just in this way, GetString can get a searchresult when calling it.
            // rm, string.
            right_view_list.Add(new one_line_in_right_view("Initial Potential(V)", "初始电位(V)",dnpv.InitialPotential.ToString ()));
            right_view_list.Add(new one_line_in_right_view("Final Potential(V)", "终止电位(V)",dnpv.FinalPotential.ToString()));

            right_view_list.Add(new one_line_in_right_view("Increment Potential(V)", "电位增量(V)",dnpv.IncrementPotential.ToString()));
            right_view_list.Add(new one_line_in_right_view("Amplitude(V)", "振幅(V)",dnpv.Amplitude.ToString()));
            right_view_list.Add(new one_line_in_right_view("First Pulse Width(s)", "第一脉冲宽度(s)",dnpv.FirstPulseWidth.ToString()));
            right_view_list.Add(new one_line_in_right_view("Second Pulse Width(s)", "第二脉冲宽度(s)",dnpv .SecondPulseWidth .ToString()));
            right_view_list.Add(new one_line_in_right_view("Pulse Period(s)", "脉冲周期(s)",dnpv .PulsePeriod.ToString()));
            right_view_list.Add(new one_line_in_right_view("Sample Width(s)", "采样宽度(s)",dnpv .SampleWidth .ToString()));

            right_view_list.Add(new one_line_in_right_view("Quiet Time(s)", "静止时间(s)",dnpv .QuietTime .ToString()));

            // Sensitivity is cast to int before it indexes GlobalParameter.sensitivity_list, which
            // drops any fraction; for example, 4.5 shows entry 4.
            right_view_list.Add(new one_line_in_right_view("Sensitivity", "电流灵敏度",GlobalParameter.sensitivity_list[(int)dnpv.Sensitivity]));
            // Modes other than 2, 3, 4 and 5 add nothing, so the view ends after the sensitivity
            // row.
            switch ((int)dnpv.WE2Mode)
            {
                // Constant mode shows the mode, the WE2 constant potential and the WE2
                // sensitivity. The mode name comes from getRM, and the labels come from the
                // English and Chinese resources.
                case 2:
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString("ConstantPotential")));
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("ConstantPotential"), ResxConfig.get_ch().GetString("ConstantPotential"), dnpv.WE2ConstantPotential.ToString()));
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("Sensitivity"),ResxConfig.get_ch().GetString("Sensitivity"),GlobalParameter.sensitivity_list[(int)dnpv.WE2Sensitivity]));
                    break;
                // Difference mode lists WE2 sensitivity before the difference potential.
                case 4:
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString("DifferencePotential")));
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("Sensitivity"), ResxConfig.get_ch().GetString("Sensitivity"),GlobalParameter.sensitivity_list[(int)dnpv.WE2Sensitivity]));
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("DifferencePotential"), ResxConfig.get_ch().GetString("DifferencePotential"),dnpv .WE2DifferencePotential.ToString()));
                    break;
                // Open circuit mode has no extra settings to show.
                case 5:
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString("OpenCircuitPotential")));
                    break;
                case 3:
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString("Scan")));
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("Sensitivity"), ResxConfig.get_ch().GetString("Sensitivity"),GlobalParameter.sensitivity_list[(int)dnpv .WE2Sensitivity]));
                    break;
            }
        }

        /// <summary>
        /// Returns the list built by the constructor, not a copy.
        /// </summary>
        public List<one_line_in_right_view> get_right_view_list()
        {
            return right_view_list;
        }
    }
}
