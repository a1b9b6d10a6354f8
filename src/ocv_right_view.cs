/*
 * Builds the rows of label and value text that a side panel shows for an OCV parameter set. The
 * constructor reads the OCVParameter once. It adds four fixed rows, each with an English label, a
 * Chinese label and the value as text, then adds the rows for the second working electrode's mode.
 * get_right_view_list hands out the finished list.
 */
using System.Collections.Generic;
using System.Text;

namespace SECMGUI
{
    class ocv_right_view
    {
        /// <summary>
        /// The list is filled only in the constructor, and get_right_view_list returns this same
        /// instance, so a caller that changes it changes what this object holds.
        /// </summary>
        List<one_line_in_right_view> right_view_list = new List<one_line_in_right_view>();
        public ocv_right_view(OCVParameter ocv)
        {
            // Each value is turned into text by ToString, so its number format follows the current
            // culture.
            right_view_list.Add(new one_line_in_right_view("Run Time(s)","运行时间(s)",ocv.RunTime.ToString()));
            right_view_list.Add(new one_line_in_right_view("Sample Interval(s)","采样间隔(s)",ocv.SampleInterval.ToString()));
            right_view_list.Add(new one_line_in_right_view("High Limit Potential(V)","高限制电位(V)",ocv.HighLimitPotential.ToString()));
            right_view_list.Add(new one_line_in_right_view("Low Limit Potential(V)","低限制电位(V)",ocv.LowLimitPotential.ToString()));


            // The rows for the second working electrode are appended after the four fixed rows.
            // Off adds nothing, so the panel then shows only those four rows.
            switch (ocv.WE2Mode)
            {
                // WE2Mode is a float compared against enum members cast to float, so a value that
                // matches no case adds no rows, just as Off does.
                case((float)ALLConfig.WE2_mode.constant_potential):
                    // The mode row takes its labels from the English and Chinese resource sets,
                    // but its value text comes from the getRM resource set.
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("WE2_Mode"),
                        ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString("ConstantPotential")));
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("ConstantPotential"),
                       ResxConfig.get_ch().GetString("ConstantPotential"), ocv.WE2ConstantPotential.ToString()));
                    // WE2Sensitivity is truncated to int and used as an index into
                    // sensitivity_list, so 2.0 reads entry 2; an index outside the list throws.
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("Sensitivity"),
                       ResxConfig.get_ch().GetString("Sensitivity"), GlobalParameter.sensitivity_list[(int)ocv.WE2Sensitivity]));
                    break;
                case ((float)ALLConfig.WE2_mode.off):
                    break;
                case ((float)ALLConfig.WE2_mode.different_scan):
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("WE2_Mode"),
                        ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString("DifferencePotential")));
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("Sensitivity"),
                       ResxConfig.get_ch().GetString("Sensitivity"), GlobalParameter.sensitivity_list[(int)ocv.WE2Sensitivity]));
                    // In this mode the potential row comes after the sensitivity row, whereas in
                    // constant potential mode it comes before it.
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("DifferencePotential"),
                      ResxConfig.get_ch().GetString("DifferencePotential"), ocv.WE2DifferencePotential.ToString()));
                    break;
                // Open circuit mode adds only the mode row, with no sensitivity row.
                case ((float)ALLConfig.WE2_mode.open_circuit_potential):
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("WE2_Mode"),
                       ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString("OpenCircuitPotential")));
                    break;
                case ((float)ALLConfig.WE2_mode.scan):
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("WE2_Mode"),
                        ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString("Scan")));
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("Sensitivity"),
                       ResxConfig.get_ch().GetString("Sensitivity"), GlobalParameter.sensitivity_list[(int)ocv.WE2Sensitivity]));
                    break;
            }

        }

        /// <summary>
        /// Rows come back in the order they were added: the four fixed rows first, then the mode
        /// rows.
        /// </summary>
        public List<one_line_in_right_view> get_right_view_list()
        {
            return this.right_view_list;
        }
    }
}
