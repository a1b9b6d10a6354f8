/*
 * Builds the rows of a read-only parameter panel for a DPAParameter. Each row holds an English
 * label, a Chinese label and a value text. Ten fixed rows come first, with literal labels and
 * values taken from the parameter object. Rows that depend on the WE2 mode follow, with labels
 * read from resource sets. The list is filled once, in the constructor, and get_right_view_list
 * hands it to the caller.
 */
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing.Printing;

namespace SECMGUI
{
    class dpa_right_view
    {
        /// <summary>
        /// The order of the rows added here is the order they are returned in.
        /// </summary>
        private List<one_line_in_right_view> right_view_list=new List<one_line_in_right_view>();

        public dpa_right_view(DPAParameter dpa)
        {
            right_view_list.Add(new one_line_in_right_view("Initial Potential(V)", "初始电位(V)", dpa.InitialPotential.ToString()));
            right_view_list.Add(new one_line_in_right_view("Cleaning Potential(V)", "清洗电位(V)", dpa.CleaningPotential.ToString()));
            right_view_list.Add(new one_line_in_right_view("Cleaning Time(s)", "清洗时间(s)", dpa.CleaningTime.ToString()));
            right_view_list.Add(new one_line_in_right_view("First Pulse Potential(V)", "第一脉冲电位(V)", dpa.FirstPulsePotential.ToString()));
            right_view_list.Add(new one_line_in_right_view("First Pulse Width(s)", "第一脉冲宽度(s)", dpa.FirstPulseWidth.ToString()));
            right_view_list.Add(new one_line_in_right_view("Second Pulse Potential(V)", "第二脉冲电位(V)", dpa.SecondPulsePotential.ToString()));
            right_view_list.Add(new one_line_in_right_view("Second Pulse Width(s)", "第二脉冲宽度(s)", dpa.SecondPulseWidth.ToString()));
            right_view_list.Add(new one_line_in_right_view("Number of Cycles", "循环次数", dpa.NumberOfCycles.ToString()));
            right_view_list.Add(new one_line_in_right_view("Quiet Time(s)", "静止时间(s)", dpa.QuietTime.ToString()));
            // The sensitivity is stored as a number, and its int cast indexes
            // GlobalParameter.sensitivity_list, so it must lie within that list's range.
            right_view_list.Add(new one_line_in_right_view("Sensitivity", "电流灵敏度", GlobalParameter.sensitivity_list[(int)dpa.Sensitivity]));

            // WE2Mode is matched against the mode constants cast to float. A value matching no
            // case adds no WE2 rows.
            switch (dpa.WE2Mode)
            {
                // Constant potential adds three rows: the mode, its potential and the WE2
                // sensitivity.
                case (float)ALLConfig.WE2_mode.constant_potential:
                    // Both labels come from the English and Chinese resource sets, while the mode
                    // name shown as the value is read through getRM.
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString("ConstantPotential")));
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("ConstantPotential"), ResxConfig.get_ch().GetString("ConstantPotential"), dpa.WE2ConstantPotential.ToString()));
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("Sensitivity"), ResxConfig.get_ch().GetString("Sensitivity"), GlobalParameter.sensitivity_list[(int)dpa.WE2Sensitivity]));
                    break;
                // Scan adds two rows: the mode and the WE2 sensitivity.
                case (float)ALLConfig.WE2_mode.scan:
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString("Scan")));
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("Sensitivity"), ResxConfig.get_ch().GetString("Sensitivity"), GlobalParameter.sensitivity_list[(int)dpa.WE2Sensitivity]));
                    break;
                // Difference scan adds three rows: the mode, the WE2 sensitivity and the
                // difference potential.
                case (float)ALLConfig.WE2_mode.different_scan:
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString("DifferencePotential")));
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("Sensitivity"), ResxConfig.get_ch().GetString("Sensitivity"), GlobalParameter.sensitivity_list[(int)dpa.WE2Sensitivity]));
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("DifferencePotential"), ResxConfig.get_ch().GetString("DifferencePotential"), dpa.WE2DifferencePotential.ToString()));
                    break;
                // Open circuit potential adds only the mode row.
                case (float)ALLConfig.WE2_mode.open_circuit_potential:
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString("OpenCircuitPotential")));
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Returns the internal list itself rather than a copy, so a caller that changes it also
        /// changes this object's rows.
        /// </summary>
        public List<one_line_in_right_view> get_right_view_list()
        {
            return this.right_view_list;
        }

    }
}
