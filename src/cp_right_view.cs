/*
 * Builds the caption/value lines shown in the right-hand parameter panel for a CP experiment. The
 * constructor turns one CPParameter into a fixed list of lines, and get_right_view_list hands that
 * list to the caller.
 */
using System.Collections.Generic;
using System.Text;

namespace SECMGUI
{
    /// <summary>
    /// The list is filled once, in the constructor; nothing here changes it afterwards.
    /// </summary>
    class cp_right_view
    {
        /// <summary>
        /// 右侧electrode显示参数
        /// </summary>
        List<one_line_in_right_view> right_view_list = new List<one_line_in_right_view>();

        /// <summary>
        /// 根据CP的实验参数填充显示
        /// </summary>
        /// <param name="cp"></param>
        public cp_right_view(CPParameter cp)
        {
            // Nine lines always appear first, in this order, each with an English caption, a
            // Chinese caption and the value as text.
            right_view_list.Add(new one_line_in_right_view("Cathodic Current(A)", "阴极电流(A)", cp.CathodicCurrent.ToString()));
            right_view_list.Add(new one_line_in_right_view("Anodic Current(A)", "阳极电流(A)", cp.AnodicCurrent.ToString()));
            right_view_list.Add(new one_line_in_right_view("Cathodic Timel(s)", "阴极时间(s)", cp.CathodicTimel.ToString()));
            right_view_list.Add(new one_line_in_right_view("Anodic Timel(s)", "阳极时间(s)", cp.AnodicTimel.ToString()));
            right_view_list.Add(new one_line_in_right_view("High Limit Potential(V)", "高限制电位(V)", cp.HighLimitPotential.ToString()));
            right_view_list.Add(new one_line_in_right_view("Low Limit Potential(V)", "低限制电位(V)", cp.LowLimitPotential.ToString()));
            // The float InitialPolarity is cut to an int and used as an index into the global
            // polarity names, so it must fall within that list.
            right_view_list.Add(new one_line_in_right_view("Initial Polarity", "初始极性", GlobalParameter.initialpolarity_list[(int)cp.InitialPolarity]));
            right_view_list.Add(new one_line_in_right_view("Number of Segments", "阶跃次数", cp.NumberOfSegments.ToString()));
            right_view_list.Add(new one_line_in_right_view("Sample Interval(V)", "采样间隔(V)", cp.SampleInterval.ToString()));
            // WE2 lines are added after the fixed nine: scan and different_scan add two,
            // constant_potential three, open_circuit_potential one; off, or any unmatched value,
            // adds none.
            switch (cp.WE2Mode)
            {
                case (float)ALLConfig.WE2_mode.scan:
                    {
                        // Captions come from the English and Chinese resource sets, while the
                        // mode's value text comes from getRM. WE2Sensitivity is cut to an int to
                        // index the global sensitivity names.
                        right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString("Scan")));
                        right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("Sensitivity"), ResxConfig.get_ch().GetString("Sensitivity"), GlobalParameter.sensitivity_list[(int)cp.WE2Sensitivity]));
                        break;
                    }
                case (float)ALLConfig.WE2_mode.constant_potential:
                    {
                        right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString("ConstantPotential")));
                        right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("ConstantPotential"), ResxConfig.get_ch().GetString("ConstantPotential"), cp.WE2ConstantPotential.ToString()));
                        right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("Sensitivity"), ResxConfig.get_ch().GetString("Sensitivity"), GlobalParameter.sensitivity_list[(int)cp.WE2Sensitivity]));
                        break;
                    }
                case (float)ALLConfig.WE2_mode.different_scan:
                    {
                        right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString("DifferencePotential")));
                        right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("Sensitivity"), ResxConfig.get_ch().GetString("Sensitivity"), GlobalParameter.sensitivity_list[(int)cp.WE2Sensitivity]));
                        right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("DifferencePotential"),ResxConfig.get_ch().GetString("DifferencePotential"), cp.WE2DifferencePotential.ToString()));
                        break;
                    }
                case (float)ALLConfig.WE2_mode.open_circuit_potential:
                    {
                        right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString("OpenCircuitPotential")));
                        break;
                    }
            }
        }

        /// <summary>
        /// Returns the field itself, so changes made by the caller show up in this object.
        /// </summary>
        public List<one_line_in_right_view> get_right_view_list()
        {
            return right_view_list;
        }
    }
}
