/*
 * Builds, once, at construction, the label-box lines for a CPCR parameter set, each holding an
 * English caption, a Chinese caption and a value text. Six lines are always present; the rest
 * depend on WE2Mode and take their captions from resource managers.
 */
using System.Collections.Generic;
using System.Text;

namespace SECMGUI
{
    class cpcr_right_view
    {
        List<one_line_in_right_view> right_view_list = new List<one_line_in_right_view>();
        public cpcr_right_view(CPCRParameter cpcr)
        {
            // The first six captions are written out in both languages, and each value is the
            // parameter's ToString text.
            right_view_list.Add(new one_line_in_right_view("Initial Current(A)", "初始电流（A)", cpcr.InitialCurrent.ToString()));
            right_view_list.Add(new one_line_in_right_view("Final Current", "终止电流(A)", cpcr.FinalCurrent.ToString()));
            right_view_list.Add(new one_line_in_right_view("Scan Rate(A/s)", "扫描速度(A/s)", cpcr.ScanRate.ToString()));
            right_view_list.Add(new one_line_in_right_view("High Limit Potential(V)", "高限制电位(V)", cpcr.HighLimitPotential.ToString()));
            right_view_list.Add(new one_line_in_right_view("Low Limit Potential(V)", "低限制电位(V)", cpcr.LowLimitPotential.ToString()));
            right_view_list.Add(new one_line_in_right_view("Sample Interval(V)", "采样间隔(V)", cpcr.SampleInterval.ToString()));
            // Lines after the first six depend on WE2Mode; off and any unlisted value add none.
            switch ((int)cpcr.WE2Mode)
            {
                // The captions come from the English and Chinese resource managers, while the mode
                // line's value comes from getRM.
                case (int)ALLConfig.WE2_mode.constant_potential:
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString("ConstantPotential")));
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("ConstantPotential"), ResxConfig.get_ch().GetString("ConstantPotential"), cpcr.WE2ConstantPotential.ToString()));
                    // The sensitivity text is looked up by index in
                    // GlobalParameter.sensitivity_list; an index outside the list throws.
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("Sensitivity"), ResxConfig.get_ch().GetString("Sensitivity"), GlobalParameter.sensitivity_list[(int)cpcr.WE2Sensitivity]));
                    break;
                case (int)ALLConfig.WE2_mode.scan:
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString("Scan")));
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("Sensitivity"), ResxConfig.get_ch().GetString("Sensitivity"), GlobalParameter.sensitivity_list[(int)cpcr.WE2Sensitivity]));
                    break;
                case (int)ALLConfig.WE2_mode.different_scan:
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString("DifferencePotential")));
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("Sensitivity"), ResxConfig.get_ch().GetString("Sensitivity"), GlobalParameter.sensitivity_list[(int)cpcr.WE2Sensitivity]));
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("DifferencePotential"), ResxConfig.get_ch().GetString("DifferencePotential"), cpcr.WE2DifferencePotential.ToString()));
                    break;
                // Open circuit adds only the mode line.
                case (int)ALLConfig.WE2_mode.open_circuit_potential:
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString("OpenCircuitPotential")));
                    break;
                default:
                    break;
            }
        }
        public List<one_line_in_right_view> get_right_view_list()
        {
            // Returns the internal list itself, so changes made by a caller show up in later
            // calls.
            return right_view_list;
        }
    }
}
