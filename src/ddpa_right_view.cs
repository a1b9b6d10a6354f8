/*
 * Turns a DDPA parameter set into display rows, each holding an English label, a Chinese label and
 * the value as text, all built in the constructor. Sixteen fixed rows come first: the cleaning and
 * pulse potentials and times, the cycle count, the quiet time and the sensitivity. Rows chosen by
 * the WE2 mode follow. get_right_view_list returns that same list.
 */
using System.Collections.Generic;
using System.Text;

namespace SECMGUI
{
     class ddpa_right_view
    {
        private List<one_line_in_right_view> right_view_list = new List<one_line_in_right_view>();

        /// <summary>
        /// Rows are shown in the order they are added here, so moving an Add call moves that row in
        /// the view.
        /// </summary>
        public ddpa_right_view(DDPAParameter ddpa)
        { 
            //ResXConfig is a ResX file. Just in this way, GetString can get a searchresult when calling it.
            // rm, string.
            right_view_list.Add(new one_line_in_right_view("Initial Potential(V)", "初始电位(V)",ddpa .InitialPotential .ToString()));
            right_view_list.Add(new one_line_in_right_view("First Cleaning Potential(V)", "第一清洗电位(V)",ddpa .FirstCleaningPotential .ToString()));

            right_view_list.Add(new one_line_in_right_view("First Cleaning Time(s)", "第一清洗时间(s)",ddpa .FirstCleaningTime.ToString()));
            right_view_list.Add(new one_line_in_right_view("First Pulse Potential(V)", "第一脉冲电位(V)",ddpa .FirstPulsePotential.ToString()));
            right_view_list.Add(new one_line_in_right_view("First Pulse Width(s)", "第一脉冲宽度(s)",ddpa .FirstPulseWidth .ToString()));
            right_view_list.Add(new one_line_in_right_view("Second Pulse Potential(V)", "第二脉冲电位(V)",ddpa .SecondPulsePotential .ToString()));
            right_view_list.Add(new one_line_in_right_view("Second Pulse Width(s)", "第二脉冲宽度(s)",ddpa .SecondPulseWidth .ToString()));
            right_view_list.Add(new one_line_in_right_view("Second Cleaning Potential(V)", "第二清洗电位(V)",ddpa .SecondCleaningPotential .ToString()));
            right_view_list.Add(new one_line_in_right_view("Second Cleaning Time(s)", "第二清洗时间(s)",ddpa .SecondCleaningTime .ToString()));
            right_view_list.Add(new one_line_in_right_view("Third Pulse Potential(V)", "第三脉冲电位(V)",ddpa .ThirdPulsePotential .ToString()));
            right_view_list.Add(new one_line_in_right_view("Third Pulse Width(s)", "第三脉冲宽度(s)",ddpa. ThirdPulseWidth .ToString()));
            right_view_list.Add(new one_line_in_right_view("Fourth Pulse Potential(V)", "第四脉冲电位(V)",ddpa .FourthPulsePotential .ToString()));
            right_view_list.Add(new one_line_in_right_view("Fourth Pulse Width(s)", "第四脉冲宽度(s)",ddpa .FourthPulseWidth .ToString()));
            right_view_list.Add(new one_line_in_right_view("Number of Cycles", "循环次数",ddpa .NumberOfCycles .ToString()));
            right_view_list.Add(new one_line_in_right_view("Quiet Time(s)", "静止时间(s)",ddpa .QuietTime .ToString ()));

            // The float sensitivity is cast to int and used as an index into
            // GlobalParameter.sensitivity_list; any fraction is dropped, so 3.7 shows entry 3.
            right_view_list.Add(new one_line_in_right_view("Sensitivity", "电流灵敏度",GlobalParameter.sensitivity_list[(int)ddpa .Sensitivity]));
            // Only modes 2, 3, 4 and 5 add rows. Any other value, including a fractional one that
            // truncates to a different mode, leaves the list at its sixteen fixed rows.
            switch ((int)ddpa.WE2Mode)
            {
                // Constant mode adds three rows: the mode name, the WE2 constant potential and the
                // WE2 sensitivity.
                case 2:
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString("ConstantPotential")));
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("ConstantPotential"), ResxConfig.get_ch().GetString("ConstantPotential"),ddpa .WE2ConstantPotential .ToString()));
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("Sensitivity"), ResxConfig.get_ch().GetString("Sensitivity"), GlobalParameter.sensitivity_list[(int)ddpa.WE2Sensitivity]));
                    break;
                case 4:
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString("DifferencePotential")));
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("Sensitivity"), ResxConfig.get_ch().GetString("Sensitivity"),ddpa .WE2Sensitivity .ToString()));
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("DifferencePotential"), ResxConfig.get_ch().GetString("DifferencePotential"),ddpa .WE2DifferencePotential .ToString()));
                    break;
                // Open circuit mode adds only the mode row.
                case 5:
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString("OpenCircuitPotential")));
                    break;
                // Scan mode adds the mode row and the WE2 sensitivity, but no WE2 potential.
                case 3:
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString("Scan")));
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("Sensitivity"), ResxConfig.get_ch().GetString("Sensitivity"), GlobalParameter.sensitivity_list[(int)ddpa .WE2Sensitivity]));
                    break;
            }
        }
        /// <summary>
        /// Returns the stored list itself, so a caller that changes it changes what later callers
        /// get.
        /// </summary>
        public List<one_line_in_right_view> get_right_view_list()
        {
            return right_view_list;
        }
    }
}
