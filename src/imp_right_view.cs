/*
 * Builds, once in the constructor, the label-value rows that show a run's settings: seven fixed
 * rows for offset, amplitude, frequency range and stepping, then rows chosen by the WE2 mode.
 * get_right_view_list returns that same list instance, so changes made by one caller are seen by
 * later callers.
 */
using System.Collections.Generic;
using System.Text;


namespace SECMGUI
{
    internal class imp_right_view
    {
        /// <summary>
        /// Filled only in the constructor; later changes to the IMPParameter do not update it.
        /// </summary>
        private List<one_line_in_right_view> right_view_list = new List<one_line_in_right_view>();
        public imp_right_view(IMPParameter imp)
        {
            right_view_list.Add(new one_line_in_right_view("Offset Potential(V)", "偏置电位(V)", imp.OffsetPotential.ToString()));
            right_view_list.Add(new one_line_in_right_view("Amplitude(V)", "振幅", imp.Amplitude.ToString()));
            right_view_list.Add(new one_line_in_right_view("Init F(Hz)", "初始频率", imp.InitF.ToString()));
            right_view_list.Add(new one_line_in_right_view("Final F(Hz)", "终止频率", imp.FinalF.ToString()));
            // LineOrLog is truncated to int and used as an index into
            // GlobalParameter.lineorlog_list, so a value of 1.0 selects element 1 and a value
            // outside the list's range throws.
            right_view_list.Add(new one_line_in_right_view("Linear or Logarithmic", "线性/对数", GlobalParameter.lineorlog_list[(int)imp.LineOrLog]));
            right_view_list.Add(new one_line_in_right_view("Steps/Decade", "步长/10点", imp.StepsPerDecadeFrequency.ToString()));
            right_view_list.Add(new one_line_in_right_view("Frequency Step", "步长", imp.Step.ToString()));

            // 在WE2模式中添加相应的参数填写栏
            switch ((int)imp.WE2Mode)
            {
                // Each WE2 case starts with the mode name row; sensitivity values are truncated to
                // int and used as indexes into GlobalParameter.sensitivity_list.
                case 3:
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString("Scan")));
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("Sensitivity"), ResxConfig.get_ch().GetString("Sensitivity"), GlobalParameter.sensitivity_list[(int)imp.WE2Sensitivity]));
                    break;
                // Mode 2 places the constant potential between the mode and sensitivity rows.
                case 2:
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString("ConstantPotential")));
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("ConstantPotential"), ResxConfig.get_ch().GetString("ConstantPotential"), imp.WE2ConstantPotential.ToString()));
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("Sensitivity"), ResxConfig.get_ch().GetString("Sensitivity"), GlobalParameter.sensitivity_list[(int)imp.WE2Sensitivity]));
                    break;
                // Mode 4 labels the mode with the DifferencePotential resource and lists
                // sensitivity before the difference potential.
                case 4:
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString("DifferencePotential")));
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("Sensitivity"), ResxConfig.get_ch().GetString("Sensitivity"), GlobalParameter.sensitivity_list[(int)imp.WE2Sensitivity]));
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("DifferencePotential"), ResxConfig.get_ch().GetString("DifferencePotential"), imp.WE2DifferencePotential.ToString()));
                    break;
                // Mode 1 and any unlisted mode add no WE2 rows, so the list keeps only its seven
                // fixed rows.
                case 1:
                    break;  
                case 5:
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString("OpenCircuitPotential")));
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Returns the stored list itself rather than a copy.
        /// </summary>
        public List<one_line_in_right_view> get_right_view_list()
        {
            return right_view_list;
        }
    }
}
