/*
 * Builds the rows shown for an IPADParameter set, where each row pairs an English caption, a
 * Chinese caption and the value as text. The constructor fills the list in a fixed order, from
 * initial potential through quiet time and sensitivity. It then appends rows for the second
 * electrode chosen by its numeric mode. get_right_view_list hands back that same list.
 */
using System.Collections.Generic;
using System.Text;

namespace SECMGUI
{
    class ipad_right_view
    {
        /// <summary>
        /// Filled only by the constructor; the order of the Add calls is the row order of the list.
        /// </summary>
        private List<one_line_in_right_view> right_view_list = new List<one_line_in_right_view>();

        public ipad_right_view(IPADParameter ipad)
        {
            // Values are converted with ToString() and no format argument, and the captions are
            // fixed literals.
            right_view_list.Add(new one_line_in_right_view("Initial Potential(V)", "初始电位(V)", ipad.InitialPotential.ToString()));

            right_view_list.Add(new one_line_in_right_view("Initial Potential Hold Time(s)", "初始电位保持时间(s)", ipad.InitialPotentialHoldTime.ToString()));

            right_view_list.Add(new one_line_in_right_view("Peak Potential(V)", "峰电位(V)", ipad.PeakPotential.ToString()));

            right_view_list.Add(new one_line_in_right_view("Forward Scan Time(s)", "正向扫描时间(s)", ipad.ForwardScanTime.ToString()));

            right_view_list.Add(new one_line_in_right_view("Return Potential(V)", "返回电位(V)", ipad.ReturnPotential.ToString()));

            right_view_list.Add(new one_line_in_right_view("Reverse Scan Time(s)", "反向扫描时间(s)", ipad.ReverseScanTime.ToString()));

            right_view_list.Add(new one_line_in_right_view("Hold Potential(V)", "返回电位(V)", ipad.HoldPotential.ToString()));

            right_view_list.Add(new one_line_in_right_view("Hold Potential Hold Time(s)", "保持电位保持时间(s)", ipad.HoldPotentialHoldTime.ToString()));

            right_view_list.Add(new one_line_in_right_view("Oxidation Potential(V)", "氧化电位(V)", ipad.OxidationPotential.ToString()));

            right_view_list.Add(new one_line_in_right_view("Oxidation Time(s)", "氧化时间(s)", ipad.OxidationTime.ToString()));

            right_view_list.Add(new one_line_in_right_view("Reduction Potential(V)", "还原电位(V)", ipad.ReductionPotential.ToString()));

            right_view_list.Add(new one_line_in_right_view("Reduction Time(s)", "还原时间（s)", ipad.ReductionTime.ToString()));

            right_view_list.Add(new one_line_in_right_view("Number of Cycles", "循环次数", ipad.NumberOfCycles.ToString()));

            right_view_list.Add(new one_line_in_right_view("Quiet Time(s)", "静止时间(s)", ipad.QuietTime.ToString()));

            // Sensitivity is truncated to int and used as an index into
            // GlobalParameter.sensitivity_list, so the cell shows that entry rather than the raw
            // number. An out-of-range value throws while the view is built.
            right_view_list.Add(new one_line_in_right_view("Sensitivity", "电流灵敏度", GlobalParameter.sensitivity_list[(int)ipad.Sensitivity]));

            // The second-electrode rows follow the same mode numbers as the PACU view.
            switch ((int)ipad.WE2Mode)
            {
                // Mode 2 adds the mode row, the constant potential and the second electrode's own
                // sensitivity, which is looked up in the same list as the first.
                case 2:
                    right_view_list.Add(new one_line_in_right_view(("WE2_Mode" == null) ? "" : ResxConfig.get_en().GetString("WE2_Mode"), ("WE2_Mode" == null) ? "" : ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString("ConstantPotential")));
                    right_view_list.Add(new one_line_in_right_view(("ConstantPotential" == null) ? "" : ResxConfig.get_en().GetString("ConstantPotential"), ("ConstantPotential" == null) ? "" : ResxConfig.get_ch().GetString("ConstantPotential"), ipad.WE2ConstantPotential.ToString()));
                    right_view_list.Add(new one_line_in_right_view(("Sensitivity" == null) ? "" : ResxConfig.get_en().GetString("Sensitivity"), ("Sensitivity" == null) ? "" : ResxConfig.get_ch().GetString("Sensitivity"), GlobalParameter.sensitivity_list[(int)ipad.WE2Sensitivity]));
                    break;
                // Mode 4 lists sensitivity before the difference potential.
                case 4:
                    right_view_list.Add(new one_line_in_right_view(("WE2_Mode" == null) ? "" : ResxConfig.get_en().GetString("WE2_Mode"), ("WE2_Mode" == null) ? "" : ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString("DifferencePotential")));
                    right_view_list.Add(new one_line_in_right_view(("Sensitivity" == null) ? "" : ResxConfig.get_en().GetString("Sensitivity"), ("Sensitivity" == null) ? "" : ResxConfig.get_ch().GetString("Sensitivity"), GlobalParameter.sensitivity_list[(int)ipad.WE2Sensitivity]));
                    right_view_list.Add(new one_line_in_right_view(("DifferencePotential" == null) ? "" : ResxConfig.get_en().GetString("DifferencePotential"), ("DifferencePotential" == null) ? "" : ResxConfig.get_ch().GetString("DifferencePotential"), ipad.WE2DifferencePotential.ToString()));
                    break;
                // Mode 5 shows only the mode row, with no value rows.
                case 5:
                    right_view_list.Add(new one_line_in_right_view(("WE2_Mode" == null) ? "" : ResxConfig.get_en().GetString("WE2_Mode"), ("WE2_Mode" == null) ? "" : ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString("OpenCircuitPotential")));
                    break;
                // Mode 3 shows the mode row and sensitivity. Modes outside 2 to 5 match no case
                // and add nothing.
                case 3:
                    right_view_list.Add(new one_line_in_right_view(("WE2_Mode" == null) ? "" : ResxConfig.get_en().GetString("WE2_Mode"), ("WE2_Mode" == null) ? "" : ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString("Scan")));
                    right_view_list.Add(new one_line_in_right_view(("Sensitivity" == null) ? "" : ResxConfig.get_en().GetString("Sensitivity"), ("Sensitivity" == null) ? "" : ResxConfig.get_ch().GetString("Sensitivity"), GlobalParameter.sensitivity_list[(int)ipad.WE2Sensitivity]));
                    break;
            }
        }

        /// <summary>
        /// Returns the constructor's list itself, not a copy.
        /// </summary>
        public List<one_line_in_right_view> get_right_view_list()
        {
            return right_view_list;
        }
    }

}
