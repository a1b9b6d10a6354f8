/*
 * Builds the display rows for an ACVParameter set once, in the constructor, each row carrying an
 * English label, a Chinese label and a value string. Seven rows are always present, and WE2Mode
 * then adds between zero and three more. get_right_view_list hands out the finished list.
 */
using System.Collections.Generic;
using System.Text;

namespace SECMGUI
{
    class acv_right_view
    {
        /// <summary>
        /// Filled only by the constructor; nothing here clears or rebuilds it, so a changed
        /// ACVParameter needs a new instance.
        /// </summary>
        List<one_line_in_right_view> right_view_list=new List<one_line_in_right_view>();
        public acv_right_view(ACVParameter acv)
        {
            right_view_list.Add(new one_line_in_right_view("Init Protential(V)", "初始电压", acv.InitProtential.ToString()));
            right_view_list.Add(new one_line_in_right_view("Final Protential(V)", "终止电压", acv.FinalProtential.ToString()));
            right_view_list.Add(new one_line_in_right_view("Increase Protential(V)", "增加电压", acv.IncrProtential.ToString()));
            right_view_list.Add(new one_line_in_right_view("Amplitude(V)", "振幅", acv.Amplitude.ToString()));
            right_view_list.Add(new one_line_in_right_view("Frequency(Hz)", "频率", acv.Frequency.ToString()));
            right_view_list.Add(new one_line_in_right_view("Sample Period(s)", "采样间隔", acv.SamplePeriod.ToString()));
            // The float sensitivity is truncated to an int index into sensitivity_list; a value
            // outside that list's range makes the lookup throw.
            right_view_list.Add(new one_line_in_right_view("Sensitivity", "电流灵敏度", GlobalParameter.sensitivity_list[(int)acv.Sensitivity]));
            // The mode is truncated to an int; modes 2 to 5 add rows and any other value, 1
            // included, adds none. Example: mode 4 gives 7 + 3 = 10 rows, mode 5 gives 8.
            switch((int)acv.WE2Mode)
            {
                case 2:
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString( "ConstantPotential")));
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("ConstantPotential"), ResxConfig.get_ch().GetString("ConstantPotential"), acv.WE2ConstantPotential.ToString()));
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("Sensitivity"), ResxConfig.get_ch().GetString("Sensitivity"), GlobalParameter.sensitivity_list[(int)acv.WE2Sensitivity]));
                    break;
                case 3:
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString( "Scan")));
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("Sensitivity"), ResxConfig.get_ch().GetString("Sensitivity"), GlobalParameter.sensitivity_list[(int)acv.WE2Sensitivity]));
                    break;
                case 4:
                    // In mode 4 the value of the mode row is the DifferencePotential resource
                    // string, the same key that labels the row two lines below.
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString("DifferencePotential")));
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("Sensitivity"), ResxConfig.get_ch().GetString("Sensitivity"), GlobalParameter.sensitivity_list[(int)acv.WE2Sensitivity]));
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("DifferencePotential"), ResxConfig.get_ch().GetString("DifferencePotential"), acv.WE2DifferencePotential.ToString()));
                    break;
                case 5:
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString( "OpenCircuitPotential")));
                    break;
            }
        }
        /// <summary>
        /// Returns the list itself rather than a copy, so changes the caller makes show up in later
        /// calls.
        /// </summary>
        public List<one_line_in_right_view> get_right_view_list()
        {
            return right_view_list;
        }
    }
}
