/*
 * Fills, once in its constructor, the right-view rows that describe an IMPPParameter set. Each row
 * pairs an English label and a Chinese label with the value as text. Eight fixed rows come first,
 * then zero to three WE2 rows chosen by WE2Mode. get_right_view_list returns the finished list.
 */
using System.Collections.Generic;

namespace SECMGUI {
    class impp_right_view {
        /// <summary>
        /// Only the constructor adds to this list, and rows keep the order they were added in.
        /// </summary>
        List<one_line_in_right_view> right_view_list = new List<one_line_in_right_view>();
        public impp_right_view(IMPPParameter impp) {
            right_view_list.Add(new one_line_in_right_view(
                "Initial Potential(V)",
                "初始电位(V)", 
                impp.InitialPotential.ToString()));
            right_view_list.Add(new one_line_in_right_view(
                "Final Potential(V)",
                "终止电位(V)",
                impp.FinalPotential.ToString()));
            right_view_list.Add(new one_line_in_right_view(
                "Increment Pontential(V)",
                "电位增量(V)",
                impp.IncrementPontential.ToString()));
            right_view_list.Add(new one_line_in_right_view(
                "Amplitude(V)",
                "振幅",
                impp.Amplitude.ToString()));
            right_view_list.Add(new one_line_in_right_view(
                "Frequency(Hz)",
                "频率",
                impp.Frequency.ToString()));
            right_view_list.Add(new one_line_in_right_view(
                "Cycles (Blow 1000HZ)",
                "周期个数",
                impp.Cycles.ToString()));
            right_view_list.Add(new one_line_in_right_view(
                "Quiet Time(s)",
                "静止时间",
                impp.QuietTime.ToString()));
            // Shows the sensitivity_list entry at the stored value cast to int. That value must be
            // a valid index, or construction throws.
            right_view_list.Add(new one_line_in_right_view(
                "Sensitivity",
                "电流灵敏度",
                GlobalParameter.sensitivity_list[(int)impp.Sensitivity]));
            // WE2 rows vary by mode. Offset or an unknown mode adds none.
            switch ((int)impp.WE2Mode) {
                // In total, this case and different_scan give 11 rows, open_circuit_potential
                // gives 9 and scan gives 10. Any other value leaves the 8 fixed rows.
                case (int)ALLConfig.WE2_mode.constant_potential:
                    // The value cell comes from getRM(), while both labels stay fixed to the en
                    // and ch resources.
                    right_view_list.Add(new one_line_in_right_view(
                        ResxConfig.get_en().GetString("WE2_Mode"),
                        ResxConfig.get_ch().GetString("WE2_Mode"),
                        ResxConfig.getRM().GetString("ConstantPotential")));
                    right_view_list.Add(new one_line_in_right_view(
                        ResxConfig.get_en().GetString("ConstantPotential"),
                        ResxConfig.get_ch().GetString("ConstantPotential"),
                        impp.WE2ConstantPotential.ToString()));
                    // WE2 has its own sensitivity index, which must also fall inside
                    // sensitivity_list.
                    right_view_list.Add(new one_line_in_right_view(
                        ResxConfig.get_en().GetString("Sensitivity"),
                        ResxConfig.get_ch().GetString("Sensitivity"),
                        GlobalParameter.sensitivity_list[(int)impp.WE2Sensitivity]));
                    break;
                case (int)ALLConfig.WE2_mode.different_scan:
                    right_view_list.Add(new one_line_in_right_view(
                        ResxConfig.get_en().GetString("WE2_Mode"),
                        ResxConfig.get_ch().GetString("WE2_Mode"),
                        ResxConfig.getRM().GetString("DifferencePotential")));
                    right_view_list.Add(new one_line_in_right_view(
                        ResxConfig.get_en().GetString("Sensitivity"),
                        ResxConfig.get_ch().GetString("Sensitivity"),
                        GlobalParameter.sensitivity_list[(int)impp.WE2Sensitivity]));
                    right_view_list.Add(new one_line_in_right_view(
                        ResxConfig.get_en().GetString("DifferencePotential"),
                        ResxConfig.get_ch().GetString("DifferencePotential"),
                        impp.WE2DifferencePotential.ToString()));
                    break;
                case (int)ALLConfig.WE2_mode.open_circuit_potential:
                    right_view_list.Add(new one_line_in_right_view(
                        ResxConfig.get_en().GetString("WE2_Mode"),
                        ResxConfig.get_ch().GetString("WE2_Mode"),
                        ResxConfig.getRM().GetString("OpenCircuitPotential")));
                    break;
                // Scan adds only the mode and sensitivity rows and no potential row.
                case (int)ALLConfig.WE2_mode.scan:
                    right_view_list.Add(new one_line_in_right_view(
                        ResxConfig.get_en().GetString("WE2_Mode"),
                        ResxConfig.get_ch().GetString("WE2_Mode"),
                        ResxConfig.getRM().GetString("Scan")));
                    right_view_list.Add(new one_line_in_right_view(
                        ResxConfig.get_en().GetString("Sensitivity"),
                        ResxConfig.get_ch().GetString("Sensitivity"),
                        GlobalParameter.sensitivity_list[(int)impp.WE2Sensitivity]));
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Returns the stored list itself rather than a copy, so any change the caller makes alters
        /// this view's rows.
        /// </summary>
        public List<one_line_in_right_view> get_right_view_list() {
            return right_view_list;
        }
    }
}
