/*
 * Builds a list of bilingual label/value lines describing a PSCP experiment's settings, once, in
 * the constructor. get_right_view_list then hands that list out. Six fixed lines come first,
 * followed by zero to three WE2 lines chosen by the mode. Motor selection, scan direction and
 * sensitivity are floats that are cast to int and used as indexes into GlobalParameter lists.
 */
using System.Collections.Generic;
using System.Text;

namespace SECMGUI
{
    class pscp_right_view
    {
        /// <summary>
        /// Filled only by the constructor. The getter returns this same list object, so any change
        /// a caller makes is seen by later callers.
        /// </summary>
        private List<one_line_in_right_view> right_view_list = new List<one_line_in_right_view>();

        /// <summary>
        /// The float settings MotorSelection and ScanDirection are truncated to int and used as
        /// list indexes. A value outside a list's range makes the constructor throw.
        /// </summary>
        public pscp_right_view(PSCPParameter pscp)
        {
            right_view_list.Add(new one_line_in_right_view("Motor Selection", "驱动器选择", GlobalParameter.motorselection_list[(int)pscp.MotorSelection]));
            right_view_list.Add(new one_line_in_right_view("Scan Direction", "扫描方向", GlobalParameter.scandirection_list[(int)pscp.ScanDirection]));
            right_view_list.Add(new one_line_in_right_view("Scan Distance(μm)", "扫描距离", pscp.ScanDistance.ToString()));
            right_view_list.Add(new one_line_in_right_view("Distance Increment(μm)", "位移增量(微米)", pscp.DistanceIncrement.ToString()));
            right_view_list.Add(new one_line_in_right_view("Increment Interval(S)", "时间间隔(S)", pscp.IncrementInterval.ToString()));
            right_view_list.Add(new one_line_in_right_view("Quiet Time(S)", "静止时间(S)", pscp.QuietTime.ToString()));

            // Only modes that have a case add WE2 lines; any other mode, such as Off, adds
            // nothing.
            switch ((int)pscp.WE2Mode)
            {
                default:

                    break;

                // Adds three lines: the mode name, the constant potential and the WE2 sensitivity,
                // which is looked up by index.
                case (int)ALLConfig.WE2_mode.constant_potential:
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString("ConstantPotential")));
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("ConstantPotential"), ResxConfig.get_ch().GetString("ConstantPotential"), pscp.WE2ConstantPotential.ToString()));
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("Sensitivity"), ResxConfig.get_ch().GetString("Sensitivity"), GlobalParameter.sensitivity_list[(int)pscp.WE2Sensitivity]));
                    break;

                // Adds three lines: the mode text, the WE2 sensitivity and the difference
                // potential.
                case (int)ALLConfig.WE2_mode.different_scan:
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString("DifferencePotential")));
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("Sensitivity"), ResxConfig.get_ch().GetString("Sensitivity"), GlobalParameter.sensitivity_list[(int)pscp.WE2Sensitivity]));
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("DifferencePotential"), ResxConfig.get_ch().GetString("DifferencePotential"), pscp.WE2DifferencePotential.ToString()));
                    break;

                // Adds only the mode line, with no value lines after it.
                case (int)ALLConfig.WE2_mode.open_circuit_potential:
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString("OpenCircuitPotential")));
                    break;

                // Adds two lines: the mode name and the WE2 sensitivity.
                case (int)ALLConfig.WE2_mode.scan:
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString("Scan")));
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("Sensitivity"), ResxConfig.get_ch().GetString("Sensitivity"), GlobalParameter.sensitivity_list[(int)pscp.WE2Sensitivity]));
                    break;
            }
        }

        /// <summary>
        /// Returns the list built in the constructor, not a copy.
        /// </summary>
        public List<one_line_in_right_view> get_right_view_list()
        {
            return right_view_list;
        }
    }
}
