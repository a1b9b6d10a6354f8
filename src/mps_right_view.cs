/*
 * Turns an MPSParameter into an ordered list of display rows, each a one_line_in_right_view built
 * from an English label, a Chinese label and the value as text. The constructor fills the list
 * once, in a fixed order: twelve step potential and time pairs, then initial potential, cycle
 * count, sample interval, quiet time and sensitivity, then rows for the second working electrode
 * that depend on its mode. get_right_view_list hands that list out afterwards, and nothing else in
 * the class changes it.
 */
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Resources;

namespace SECMGUI
{
    class mps_right_view
    {
        /// <summary>
        /// Holds the rows in display order, and only the constructor adds to it.
        /// </summary>
        List<one_line_in_right_view> right_view_list = new List<one_line_in_right_view>();

        /// <summary>
        /// Each pair adds the potential before the time, so step k occupies rows 2k-2 and 2k-1; for
        /// example, step 3 is rows 4 and 5.
        /// </summary>
        public mps_right_view(MPSParameter mps)
        {
            right_view_list.Add(new one_line_in_right_view("Step Potential 1(V)", "电位1(V)", mps.StepPotential1.ToString()));
            right_view_list.Add(new one_line_in_right_view("Step Time 1(s)", "时间1(s)", mps.StepTime1.ToString()));

            right_view_list.Add(new one_line_in_right_view("Step Potential 2(V)", "电位2(V)", mps.StepPotential2.ToString()));
            right_view_list.Add(new one_line_in_right_view("Step Time 2(s)", "时间2(s)", mps.StepTime2.ToString()));

            right_view_list.Add(new one_line_in_right_view("Step Potential 3(V)", "电位3(V)", mps.StepPotential3.ToString()));
            right_view_list.Add(new one_line_in_right_view("Step Time 3(s)", "时间3(s)", mps.StepTime3.ToString()));

            right_view_list.Add(new one_line_in_right_view("Step Potential 4(V)", "电位4(V)", mps.StepPotential4.ToString()));
            right_view_list.Add(new one_line_in_right_view("Step Time 4(s)", "时间4(s)", mps.StepTime4.ToString()));

            right_view_list.Add(new one_line_in_right_view("Step Potential 5(V)", "电位5(V)", mps.StepPotential5.ToString()));
            right_view_list.Add(new one_line_in_right_view("Step Time 5(s)", "时间5(s)", mps.StepTime5.ToString()));

            right_view_list.Add(new one_line_in_right_view("Step Potential 6(V)", "电位6(V)", mps.StepPotential6.ToString()));
            right_view_list.Add(new one_line_in_right_view("Step Time 6(s)", "时间6(s)", mps.StepTime6.ToString()));

            right_view_list.Add(new one_line_in_right_view("Step Potential 7(V)", "电位7(V)", mps.StepPotential7.ToString()));
            right_view_list.Add(new one_line_in_right_view("Step Time 7(s)", "时间7(s)", mps.StepTime7.ToString()));

            right_view_list.Add(new one_line_in_right_view("Step Potential 8(V)", "电位8(V)", mps.StepPotential8.ToString()));
            right_view_list.Add(new one_line_in_right_view("Step Time 8(s)", "时间8(s)", mps.StepTime8.ToString()));

            right_view_list.Add(new one_line_in_right_view("Step Potential 9(V)", "电位9(V)", mps.StepPotential9.ToString()));
            right_view_list.Add(new one_line_in_right_view("Step Time 9(s)", "时间9(s)", mps.StepTime9.ToString()));

            right_view_list.Add(new one_line_in_right_view("Step Potential 10(V)", "电位10(V)", mps.StepPotential10.ToString()));
            right_view_list.Add(new one_line_in_right_view("Step Time 10(s)", "时间10(s)", mps.StepTime10.ToString()));

            right_view_list.Add(new one_line_in_right_view("Step Potential 11(V)", "电位11(V)", mps.StepPotential11.ToString()));
            right_view_list.Add(new one_line_in_right_view("Step Time 11(s)", "时间11(s)", mps.StepTime11.ToString()));

            right_view_list.Add(new one_line_in_right_view("Step Potential 12(V)", "电位12(V)", mps.StepPotential12.ToString()));
            right_view_list.Add(new one_line_in_right_view("Step Time 12(s)", "时间12(s)", mps.StepTime12.ToString()));

            // The general settings follow the 24 step rows, so they begin at row 24.
            right_view_list.Add(new one_line_in_right_view("Initial Potential(V)", "初始电位(V)", mps.InitialPotential.ToString()));
            right_view_list.Add(new one_line_in_right_view("Number of Cycles", "循环次数", mps.NumberOfCycles.ToString()));
            right_view_list.Add(new one_line_in_right_view("Sample Interval(V)", "采样间隔(V)", mps.SampleInterval.ToString()));
            right_view_list.Add(new one_line_in_right_view("Quiet Time(s)", "静止时间(s)", mps.QuietTime.ToString()));
            // Sensitivity is shown as the entry of GlobalParameter.sensitivity_list at the
            // setting's integer value, so that value must be a valid index into the list.
            right_view_list.Add(new one_line_in_right_view("Sensitivity", "电流灵敏度", GlobalParameter.sensitivity_list[(int)mps.Sensitivity]));

            // The WE2 mode is switched on its integer value. Only 2 to 5 add rows; any other value
            // leaves the sensitivity row as the last one.
            switch ((int)mps.WE2Mode)
            {
                // Mode 2 adds three rows: the mode, the WE2 constant potential and the WE2
                // sensitivity.
                case 2:
                    // Labels are looked up by key in the English and Chinese managers from
                    // ResxConfig, while the mode name shown as the value comes from getRM, so each
                    // key used here must exist in all three.
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString("ConstantPotential")));
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("ConstantPotential"), ResxConfig.get_ch().GetString("ConstantPotential"), mps.WE2ConstantPotential.ToString()));
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("Sensitivity"), ResxConfig.get_ch().GetString("Sensitivity"), GlobalParameter.sensitivity_list[(int)mps.WE2Sensitivity]));
                    break;
                // Mode 3 has no potential row, only the mode and the WE2 sensitivity.
                case 3:
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString("Scan")));
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("Sensitivity"), ResxConfig.get_ch().GetString("Sensitivity"), GlobalParameter.sensitivity_list[(int)mps.WE2Sensitivity]));
                    break;
                // Here the sensitivity row comes before the difference potential, whereas in mode
                // 2 the potential comes first.
                case 4:
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString("DifferencePotential")));
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("Sensitivity"), ResxConfig.get_ch().GetString("Sensitivity"), GlobalParameter.sensitivity_list[(int)mps.WE2Sensitivity]));
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("DifferencePotential"), ResxConfig.get_ch().GetString("DifferencePotential"), mps.WE2DifferencePotential.ToString()));
                    break;
                // Mode 5 adds only the mode row, with no sensitivity.
                case 5:
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString("OpenCircuitPotential")));
                    break;
            }
        }

        /// <summary>
        /// Returns the stored list itself, not a copy, so changes made by a caller show up in later
        /// calls.
        /// </summary>
        public List<one_line_in_right_view> get_right_view_list()
        {
            return right_view_list;
        }
    }
}
