/*
 * Builds, once in the constructor, the list of labelled DPV parameter rows for the right-hand
 * view, each with an English label, a Chinese label and a value string. Nine fixed rows come
 * first, followed by WE2 rows chosen by the mode. Values are turned into strings at construction,
 * so later changes to the DPVParameter do not appear until a new instance is built.
 */
using System.Collections.Generic;
using System.Text;

namespace SECMGUI
{
    class dpv_right_view
    {
        /// <summary>
        /// get_right_view_list returns this same list, not a copy, so changes the caller makes to
        /// it persist in this object.
        /// </summary>
        private List<one_line_in_right_view> right_view_list = new List<one_line_in_right_view>();
        public dpv_right_view(DPVParameter dpv)
        {
            this.right_view_list.Add(new one_line_in_right_view("Initial Potential(V)", "初始电位(V)", dpv.InitialPotential.ToString()));
            this.right_view_list.Add(new one_line_in_right_view("Final Potential(V)", "终止电位(V)", dpv.FinalPotential.ToString()));
            this.right_view_list.Add(new one_line_in_right_view("Increment Potential(V)", "电位增量(V)", dpv.IncrementPotential.ToString()));
            this.right_view_list.Add(new one_line_in_right_view("Amplitude(V)", "振幅(V)", dpv.Amplitude.ToString()));
            this.right_view_list.Add(new one_line_in_right_view("Pulse Width(s)", "脉冲宽度(s)", dpv.PulseWidth.ToString()));
            this.right_view_list.Add(new one_line_in_right_view("Pulse Period(s)", "脉冲周期(s)", dpv.PulsePeriod.ToString()));
            this.right_view_list.Add(new one_line_in_right_view("Sample Width(s)", "采样宽度(s)", dpv.SampleWidth.ToString()));
            this.right_view_list.Add(new one_line_in_right_view("Quiet Time(s)", "静止时间(s)", dpv.QuietTime.ToString()));
            // Sensitivity is truncated to int and used as an index into
            // GlobalParameter.sensitivity_list, so it must lie within that list's range.
            this.right_view_list.Add(new one_line_in_right_view("Sensitivity", "电流灵敏度", GlobalParameter.sensitivity_list[(int)dpv.Sensitivity]));

            // WE2Mode truncated to int selects the extra rows. Mode 2 adds mode, constant
            // potential and WE2 sensitivity; 4 adds mode, WE2 sensitivity and difference
            // potential; 3 adds mode and sensitivity; 5 adds only the mode; 1 and any other value
            // add nothing. For example, mode 3.0 gives 11 rows in total.
            switch ((int)dpv.WE2Mode)
            {
                case 2:
                    {
                        // Row labels come from the English and Chinese resource managers, while
                        // the mode name in the value column comes from getRM.
                        this.right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("WE2_Mode"),
                            ResxConfig.get_ch().GetString("WE2_Mode"),
                            ResxConfig.getRM().GetString("ConstantPotential")));
                        this.right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("ConstantPotential"),
                            ResxConfig.get_ch().GetString("ConstantPotential"),
                            dpv.WE2ConstantPotential.ToString()));
                        this.right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("Sensitivity"),
                            ResxConfig.get_ch().GetString("Sensitivity"),
                            GlobalParameter.sensitivity_list[(int)dpv.WE2Sensitivity]));
                        break;
                    }
                case 4:
                    {
                        // The mode text here is looked up under the DifferencePotential key, the
                        // same key that labels the row added after it.
                        this.right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("WE2_Mode"),
                            ResxConfig.get_ch().GetString("WE2_Mode"),
                            ResxConfig.getRM().GetString("DifferencePotential")));
                        this.right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("Sensitivity"),
                            ResxConfig.get_ch().GetString("Sensitivity"),
                            GlobalParameter.sensitivity_list[(int)dpv.WE2Sensitivity]));
                        this.right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("DifferencePotential"),
                            ResxConfig.get_ch().GetString("DifferencePotential"),
                            dpv.WE2DifferencePotential.ToString()));
                        break;
                    }
                case 5:
                    {
                        this.right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("WE2_Mode"),
                            ResxConfig.get_ch().GetString("WE2_Mode"),
                            ResxConfig.getRM().GetString("OpenCircuitPotential")));
                        break;
                    }
                case 3:
                    {
                        this.right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("WE2_Mode"),
                            ResxConfig.get_ch().GetString("WE2_Mode"),
                           ResxConfig.getRM().GetString("Scan")));
                        this.right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("Sensitivity"),
                            ResxConfig.get_ch().GetString("Sensitivity"),
                           GlobalParameter.sensitivity_list[(int)dpv.WE2Sensitivity]));
                        break;
                    }
            }
        }
        public List<one_line_in_right_view> get_right_view_list()
        {
            return this.right_view_list;
        }
    }
}
