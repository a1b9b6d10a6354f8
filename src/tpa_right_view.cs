/*
 * Builds the list of caption pairs and values shown beside the graph for a parameter set with
 * three pulse potentials and widths. The list is filled once, in the constructor. The main rows
 * use literal English and Chinese captions. The second-electrode rows take their captions from the
 * two resource sets and their value text from the current one.
 */
using System.Collections.Generic;
using System.Text;

namespace SECMGUI
{
    class tpa_right_view
    {
        /// <summary>
        /// Filled once by the constructor; nothing here adds to it later.
        /// </summary>
        List<one_line_in_right_view> right_view_list = new List<one_line_in_right_view>();
        public tpa_right_view(TPAParameter tpa)
        {
            string s = "";
            // Values use float.ToString, so they follow the current culture: 0.5 shows as 0,5
            // where the comma is the decimal separator.
            right_view_list.Add(new one_line_in_right_view("Initial Potential(V)", "初始电位(V)", tpa.InitialPotential.ToString()));
            right_view_list.Add(new one_line_in_right_view("Final Potential(V)", "终止电位(V)", tpa.FinalPotential.ToString()));
            right_view_list.Add(new one_line_in_right_view("First Pulse Potential(V)", "第一脉冲电位(V)", tpa.FirstPulsePotential.ToString()));
            right_view_list.Add(new one_line_in_right_view("First Pulse Width(s)", "第一脉冲宽度(s)", tpa.FirstPulseWidth.ToString()));
            right_view_list.Add(new one_line_in_right_view("Second Pulse Potential(V)", "第二脉冲电位(V)", tpa.SecondPulsePotential.ToString()));
            right_view_list.Add(new one_line_in_right_view("Second Pulse Width(s)", "第二脉冲宽度(s)", tpa.SecondPulseWidth.ToString()));
            right_view_list.Add(new one_line_in_right_view("Third Pulse Potential(V)", "第三脉冲电位(V)", tpa.ThirdPulsePotential.ToString()));
            right_view_list.Add(new one_line_in_right_view("Third Pulse Width(s)", "第三脉冲宽度（s)", tpa.ThirdPulseWidth.ToString()));
            right_view_list.Add(new one_line_in_right_view("Increment Potential(V)", "电位增量(V)", tpa.IncrementPotential.ToString()));
            right_view_list.Add(new one_line_in_right_view("Number of Cycles", "循环次数", tpa.NumberOfCycles.ToString()));
            right_view_list.Add(new one_line_in_right_view("Quiet Time(s)", "静止时间(s)", tpa.QuietTime.ToString()));
            // The sensitivity float is truncated to an index into the global sensitivity list, so
            // 3.0 picks entry 3, and an index outside the list throws.
            s = GlobalParameter.sensitivity_list[(int)tpa.Sensitivity];
            right_view_list.Add(new one_line_in_right_view("Sensitivity", "电流灵敏度", s));
            // Each known mode adds the mode name, then sensitivity and a potential where the mode
            // has them. Open circuit adds only the mode name, and an unrecognised code adds
            // nothing.
            switch ((int)tpa.WE2Mode)
            {
                case (int)ALLConfig.WE2_mode.scan :
                    {
                        // The captions come from the English and Chinese resource sets and the
                        // value from the current one, so the mode text follows the active
                        // language.
                        right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString("Scan")));
                        s = GlobalParameter.sensitivity_list[(int)tpa.WE2Sensitivity];
                        right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("Sensitivity"), ResxConfig.get_ch().GetString("Sensitivity"), s));
                        break;
                    }
                case (int)ALLConfig.WE2_mode.constant_potential :
                    {          
                        right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString("ConstantPotential")));
                        right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("ConstantPotential"), ResxConfig.get_ch().GetString("ConstantPotential"), tpa.WE2ConstantPotential.ToString()));
                        s = GlobalParameter.sensitivity_list[(int)tpa.WE2Sensitivity];
                        right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("Sensitivity"), ResxConfig.get_ch().GetString("Sensitivity"), s));
                        break;
                    }
                // Here sensitivity comes before the difference potential, the reverse of the
                // constant-potential order.
                case (int)ALLConfig.WE2_mode.different_scan :
                    {
                       
                        right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString("DifferencePotential")));
                        // This branch shows the sensitivity text from the sensitivity list, like
                        // the other modes.
                        right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("Sensitivity"), ResxConfig.get_ch().GetString("Sensitivity"), GlobalParameter.sensitivity_list[(int)tpa.WE2Sensitivity]));
                        right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("DifferencePotential"), ResxConfig.get_ch().GetString("DifferencePotential"), tpa.WE2DifferencePotential.ToString()));
                        break;
                    }
                case (int)ALLConfig.WE2_mode.open_circuit_potential :
                    {
                        right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString("OpenCircuitPotential")));
                        break;
                    }
            }
        }
        /// <summary>
        /// Returns the list itself, so any change a caller makes shows in later calls.
        /// </summary>
        public List<one_line_in_right_view> get_right_view_list()
        {
            return right_view_list;
        }
    }
}
