/*
 * Builds the rows of the right-hand parameter view for a BE parameter set, each row holding an
 * English label, a Chinese label and the value to show. The constructor fills the list once from
 * the BEParameter, and get_right_view_list returns that same list. Seven fixed rows come first,
 * followed by zero to three rows for WE2 chosen by WE2Mode.
 */
using System.Collections.Generic;
using System.Text;

namespace SECMGUI
{
    class be_right_view
    {
        /// <summary>
        /// Filled only in the constructor. Because the getter returns this instance itself, any
        /// change a caller makes to the returned list also changes it here.
        /// </summary>
        private List<one_line_in_right_view> right_view_list = new List<one_line_in_right_view>();
        public be_right_view(BEParameter be)
        {
            right_view_list.Add(new one_line_in_right_view("Electrolysis Potential(V)", "电解电位(V)", be.ElectrolysisPotential.ToString()));
            right_view_list.Add(new one_line_in_right_view("End Current Ratio", "结束电流比", be.EndCurrentRatio.ToString()));
            right_view_list.Add(new one_line_in_right_view("Max Run Time(s)", "最大运行时间", be.MaxRunTime.ToString()));
            right_view_list.Add(new one_line_in_right_view("Sample Interval(s)", "采样间隔(s)", be.SampleInterval.ToString()));
            // The Sensitivity value is cast to int and used as an index into
            // GlobalParameter.sensitivity_list, so the row shows that list entry rather than the
            // raw number.
            right_view_list.Add(new one_line_in_right_view("Sensitivity", "灵敏度", GlobalParameter.sensitivity_list[(int)be.Sensitivity]));
            right_view_list.Add(new one_line_in_right_view("Preelectrolysis Potential(V)", "预电解电位(V)", be.PreelectrolysisPotential.ToString()));
            right_view_list.Add(new one_line_in_right_view("Preelectrolysis Time(s)", "预电解时间(s)", be.PreelectrolysisTime.ToString()));
            // WE2Mode 1, or any value outside 2 to 5, adds no rows. Mode 3 adds mode and
            // sensitivity; mode 2 adds mode, constant potential and sensitivity; mode 4 adds mode,
            // sensitivity and difference potential; mode 5 adds only the mode. For example, mode 2
            // gives ten rows in total. These labels come from ResxConfig resources, unlike the
            // literal labels of the fixed rows.
            switch (be.WE2Mode)
            {
                case 1:
                    break;
                case 3:
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString("Scan")));
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("Sensitivity"), ResxConfig.get_ch().GetString("Sensitivity"), GlobalParameter.sensitivity_list[(int)be.WE2Sensitivity]));
                    break;
                case 2:
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString("ConstantPotential")));
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("ConstantPotential"), ResxConfig.get_ch().GetString("ConstantPotential"), be.WE2ConstantPotential.ToString()));
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("Sensitivity"), ResxConfig.get_ch().GetString("Sensitivity"), GlobalParameter.sensitivity_list[(int)be.WE2Sensitivity]));
                    break;
                case 4:
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString("DifferencePotential")));
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("Sensitivity"), ResxConfig.get_ch().GetString("Sensitivity"), GlobalParameter.sensitivity_list[(int)be.WE2Sensitivity]));
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("DifferencePotential"), ResxConfig.get_ch().GetString("DifferencePotential"), be.WE2DifferencePotential.ToString()));
                    break;
                case 5:
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString("OpenCircuitPotential")));
                    break;
            }

        }

        public List<one_line_in_right_view> get_right_view_list()
        {
            return right_view_list;
        }
    }

}
