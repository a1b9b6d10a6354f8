/*
 * Fills, once at construction, the right-view rows for an IMPTParameter set. Eight fixed rows
 * cover offset potential, amplitude, frequency, sample interval, run time, cycles, quiet time and
 * sensitivity, followed by WE2 rows picked by WE2Mode. Each row pairs an English and a Chinese
 * label with the value as text, and get_right_view_list exposes the result.
 */
using System.Collections.Generic;

namespace SECMGUI {
    class impt_right_view {
        /// <summary>
        /// Rows are appended only in the constructor, and their order is the order of those calls.
        /// </summary>
        List<one_line_in_right_view> right_view_list = new List<one_line_in_right_view>();
        public impt_right_view(IMPTParameter impt) {
            right_view_list.Add(new one_line_in_right_view(
                "Offset Potential(V)",
                "偏置电位(V)",
                impt.OffsetPotential.ToString()));
            right_view_list.Add(new one_line_in_right_view(
                "Amplitude(V)",
                "振幅",
                impt.Amplitude.ToString()));
            right_view_list.Add(new one_line_in_right_view(
                "Frequency(Hz)",
                "频率",
                impt.Frequency.ToString()));
            right_view_list.Add(new one_line_in_right_view(
                "Sample Interval(s)",
                "采样间隔",
                impt.SampleInterval.ToString()));
            right_view_list.Add(new one_line_in_right_view(
                "Run Time(s)",
                "运行时间",
                impt.RunTime.ToString()));
            right_view_list.Add(new one_line_in_right_view(
                "Cycles (Blow 1000HZ)",
                "周期个数",
                impt.Cycles.ToString()));
            right_view_list.Add(new one_line_in_right_view(
                "Quiet Time(s)",
                "静止时间",
                impt.QuietTime.ToString()));
            // The row shows sensitivity_list at the int-cast sensitivity. An index outside that
            // list makes the constructor throw.
            right_view_list.Add(new one_line_in_right_view(
                "Sensitivity",
                "电流灵敏度",
                GlobalParameter.sensitivity_list[(int)impt.Sensitivity]));
            // WE2 rows vary by mode. Offset or an unknown mode adds nothing.
            switch ((int)impt.WE2Mode) {
                // Row totals are 11 for this case and for different_scan, 9 for
                // open_circuit_potential and 10 for scan. Other values keep just the 8 fixed rows.
                case (int)ALLConfig.WE2_mode.constant_potential:
                    // Only the value cell uses getRM(). The two labels always come from the en and
                    // ch resources.
                    right_view_list.Add(new one_line_in_right_view(
                        ResxConfig.get_en().GetString("WE2_Mode"),
                        ResxConfig.get_ch().GetString("WE2_Mode"),
                        ResxConfig.getRM().GetString("ConstantPotential")));
                    right_view_list.Add(new one_line_in_right_view(
                        ResxConfig.get_en().GetString("ConstantPotential"),
                        ResxConfig.get_ch().GetString("ConstantPotential"),
                        impt.WE2ConstantPotential.ToString()));
                    right_view_list.Add(new one_line_in_right_view(
                        ResxConfig.get_en().GetString("Sensitivity"),
                        ResxConfig.get_ch().GetString("Sensitivity"),
                        GlobalParameter.sensitivity_list[(int)impt.WE2Sensitivity]));
                    break;
                // In this case the rows run mode, WE2 sensitivity, then difference potential.
                case (int)ALLConfig.WE2_mode.different_scan:
                    right_view_list.Add(new one_line_in_right_view(
                        ResxConfig.get_en().GetString("WE2_Mode"),
                        ResxConfig.get_ch().GetString("WE2_Mode"),
                        ResxConfig.getRM().GetString("DifferencePotential")));
                    right_view_list.Add(new one_line_in_right_view(
                        ResxConfig.get_en().GetString("Sensitivity"),
                        ResxConfig.get_ch().GetString("Sensitivity"),
                        GlobalParameter.sensitivity_list[(int)impt.WE2Sensitivity]));
                    right_view_list.Add(new one_line_in_right_view(
                        ResxConfig.get_en().GetString("DifferencePotential"),
                        ResxConfig.get_ch().GetString("DifferencePotential"),
                        impt.WE2DifferencePotential.ToString()));
                    break;
                case (int)ALLConfig.WE2_mode.open_circuit_potential:
                    right_view_list.Add(new one_line_in_right_view(
                        ResxConfig.get_en().GetString("WE2_Mode"),
                        ResxConfig.get_ch().GetString("WE2_Mode"),
                        ResxConfig.getRM().GetString("OpenCircuitPotential")));
                    break;
                // Scan shows the mode and the WE2 sensitivity but no potential value.
                case (int)ALLConfig.WE2_mode.scan:
                    right_view_list.Add(new one_line_in_right_view(
                        ResxConfig.get_en().GetString("WE2_Mode"),
                        ResxConfig.get_ch().GetString("WE2_Mode"),
                        ResxConfig.getRM().GetString("Scan")));
                    right_view_list.Add(new one_line_in_right_view(
                        ResxConfig.get_en().GetString("Sensitivity"),
                        ResxConfig.get_ch().GetString("Sensitivity"),
                        GlobalParameter.sensitivity_list[(int)impt.WE2Sensitivity]));
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Hands out the same list instance, not a copy, so changes made by the caller are seen by
        /// every later call.
        /// </summary>
        public List<one_line_in_right_view> get_right_view_list() {
            return right_view_list;
        }
    }
}
