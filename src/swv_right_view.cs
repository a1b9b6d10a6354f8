/*
 * Turns square-wave voltammetry parameters into caption/value rows for the parameter panel. Each
 * row carries an English caption, a Chinese caption and the value text. Eight fixed rows are added
 * first, then up to three WE2 rows chosen by WE2Mode. Sensitivity values are used as indexes into
 * GlobalParameter.sensitivity_list, so they must be valid positions in it.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace SECMGUI
{
    class swv_right_view
    {
        List<one_line_in_right_view> right_view_list = new List<one_line_in_right_view>();
        public swv_right_view(SWVParameter swv)
        {
            right_view_list.Add(new one_line_in_right_view("Initial Potential(V)", "初始电位(V)", swv.InitialPotential.ToString()));
            right_view_list.Add(new one_line_in_right_view("Final Potential(V)", "终止电位(V)", swv.FinalPotential.ToString()));
            right_view_list.Add(new one_line_in_right_view("Increment Potential(V)", "电位增量(V)", swv.IncrementPotential.ToString()));
            right_view_list.Add(new one_line_in_right_view("Amplitude(V)", "振幅(V)", swv.Amplitude.ToString()));
            right_view_list.Add(new one_line_in_right_view("Frequency(Hz)", "频率(Hz)", swv.Frequency.ToString()));
            right_view_list.Add(new one_line_in_right_view("Sample Width(s)", "采样宽度(s)", swv.SampleWidth.ToString()));
            right_view_list.Add(new one_line_in_right_view("Quiet Time(s)", "静止时间(s)", swv.QuietTime.ToString()));
            right_view_list.Add(new one_line_in_right_view("Sensitivity", "电流灵敏度", GlobalParameter.sensitivity_list[(int)swv.Sensitivity]));
            // Casting to int lets the mode be compared with the integer enum cases. Constant
            // potential gives three rows, difference scan gives three in a different order, scan
            // gives two, open circuit gives one, and off or an unlisted value gives none.
            switch ((int)swv.WE2Mode)
            {
                case (int)ALLConfig.WE2_mode.constant_potential:
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString("ConstantPotential")));
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("ConstantPotential"), ResxConfig.get_ch().GetString("ConstantPotential"), swv.WE2ConstantPotential.ToString()));
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("Sensitivity"), ResxConfig.get_ch().GetString("Sensitivity"), GlobalParameter.sensitivity_list[(int)swv.WE2Sensitivity]));
                    break;
                case (int)ALLConfig.WE2_mode.different_scan:
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString("DifferencePotential")));
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("Sensitivity"), ResxConfig.get_ch().GetString("Sensitivity"), GlobalParameter.sensitivity_list[(int)swv.WE2Sensitivity]));
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("DifferencePotential"), ResxConfig.get_ch().GetString("DifferencePotential"), swv.WE2DifferencePotential.ToString()));
                    break;
                case (int)ALLConfig.WE2_mode.open_circuit_potential:
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString("OpenCircuitPotential")));
                    break;
                case (int)ALLConfig.WE2_mode.scan:
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString("Scan")));
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("Sensitivity"), ResxConfig.get_ch().GetString("Sensitivity"), GlobalParameter.sensitivity_list[(int)swv.WE2Sensitivity]));
                    break;
            }
        }
        /// <summary>
        /// Returns the list itself, so callers that change it alter this object's rows.
        /// </summary>
        public List<one_line_in_right_view> get_right_view_list()
        {
            return right_view_list;
        }
    }
}
