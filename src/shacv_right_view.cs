/*
 * Builds, once in its constructor, the list of bilingual label/value lines that describes a SHACV
 * parameter set, and get_right_view_list hands that list out. The fixed lines for the potentials,
 * amplitude, frequency, sample period and sensitivity come first. After them come WE2 lines chosen
 * by mode code, following the same pattern as the SECM CC text export.
 */
using System.Collections.Generic;
using System.Text;

namespace SECMGUI
{
    class shacv_right_view
    {
        /// <summary>
        /// Filled only by the constructor. Later changes to the SHACVParameter are not reflected
        /// here.
        /// </summary>
        List<one_line_in_right_view> right_view_list = new List<one_line_in_right_view>();

        public shacv_right_view(SHACVParameter shacv)
        {
            right_view_list.Add(new one_line_in_right_view("Init Protential(V)", "初始电压", shacv.InitProtential.ToString()));
            right_view_list.Add(new one_line_in_right_view("Final Protential(V)", "终止电压", shacv.FinalProtential.ToString()));
            right_view_list.Add(new one_line_in_right_view("Increase Protential(V)", "增加电压", shacv.IncrProtential.ToString()));
            right_view_list.Add(new one_line_in_right_view("Amplitude(V)", "振幅", shacv.Amplitude.ToString()));
            right_view_list.Add(new one_line_in_right_view("Frequency(Hz)", "频率", shacv.Frequency.ToString()));
            right_view_list.Add(new one_line_in_right_view("Sample Period(s)", "采样间隔", shacv.SamplePeriod.ToString()));
            // Sensitivity is truncated to an int and used as an index, so it must be a valid
            // position in sensitivity_list or this throws.
            right_view_list.Add(new one_line_in_right_view("Sensitivity", "电流灵敏度", GlobalParameter.sensitivity_list[(int)shacv.Sensitivity]));
            // Mode codes 2 to 5 add lines; any other code adds none. In case 4 the mode name shown
            // is the "DifferencePotential" resource string, the same key used for that case's
            // value label.
            switch ((int)shacv.WE2Mode)
            {
                case 3:
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString("Scan")));
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("Sensitivity"), ResxConfig.get_ch().GetString("Sensitivity"), GlobalParameter.sensitivity_list[(int)shacv.WE2Sensitivity]));
                    break;
                case 2:
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString("ConstantPotential")));
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("ConstantPotential"), ResxConfig.get_ch().GetString("ConstantPotential"), shacv.WE2ConstantPotential.ToString()));
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("Sensitivity"), ResxConfig.get_ch().GetString("Sensitivity"), GlobalParameter.sensitivity_list[(int)shacv.WE2Sensitivity]));
                    break;
                case 4:
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString("DifferencePotential")));
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("Sensitivity"), ResxConfig.get_ch().GetString("Sensitivity"), GlobalParameter.sensitivity_list[(int)shacv.WE2Sensitivity]));
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("DifferencePotential"), ResxConfig.get_ch().GetString("DifferencePotential"), shacv.WE2DifferencePotential.ToString()));
                    break;
                case 5:
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString("OpenCircuitPotential")));
                    break;
            }


        }

        /// <summary>
        /// Returns the stored list itself, not a copy, so a caller that changes it changes what
        /// later callers receive.
        /// </summary>
        public List<one_line_in_right_view> get_right_view_list()
        {
            return right_view_list;
        }


    }


}
