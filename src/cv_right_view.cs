/*
 * Turns a CV parameter set into display rows, each holding an English label, a Chinese label and
 * the value as text. All rows are built once, in the constructor: nine fixed rows and a
 * terminate-potential flag come first, then rows chosen by the WE2 mode. get_right_view_list hands
 * callers the one stored list, so row order here is the order shown.
 */
using System.Collections.Generic;
using System.Text;
using SECMGUI;

namespace SECMGUI
{
    class cv_right_view
    {
        private List<one_line_in_right_view> right_view_list = new List<one_line_in_right_view>();

        public cv_right_view(CVParameter cv)
        {
            //just use getString and search with key to adapt to different languages.
            right_view_list.Add(new one_line_in_right_view("Initial Potential(V)", "初始电位(V)",cv .InitialPotential .ToString()));
            right_view_list.Add(new one_line_in_right_view("First Vertex Potential(V)", "第一峰电位(V)",cv .FirstVertexPotential .ToString()));
            right_view_list.Add(new one_line_in_right_view("Second Vertex Potential(V)", "第二峰电位(V)",cv .SecondVertexPotential .ToString()));
            right_view_list.Add(new one_line_in_right_view("Final Potential(V)", "终止电位(V)",cv .FinalPotential .ToString()));
            right_view_list.Add(new one_line_in_right_view("Scan Rate(V/s)", "扫描速度(V/s)",cv .ScanRate .ToString()));
            right_view_list.Add(new one_line_in_right_view("Sweep Segments", "扫描段数",cv .SweepSegments .ToString()));
            right_view_list.Add(new one_line_in_right_view("Sample Interval(V)", "采样间隔(V)",cv .SampleInterval.ToString()));
            right_view_list.Add(new one_line_in_right_view("Quiet Time(s)", "静止时间(s)",cv .QuietTime .ToString()));
            // The float sensitivity is cast to int before indexing
            // GlobalParameter.sensitivity_list, which drops any fraction; for example, 2.9 shows
            // entry 2.
            right_view_list.Add(new one_line_in_right_view("Sensitivity", "电流灵敏度",GlobalParameter.sensitivity_list[(int)cv .Sensitivity]));
            // Any non-zero value, not only 1, is shown as true.
            if(cv.EnableTerminatePotential == 0)
                right_view_list.Add(new one_line_in_right_view("Enable Terminate Potential", "使能终止电位","false"));
            else
                right_view_list.Add(new one_line_in_right_view("Enable Terminate Potential", "使能终止电位","true"));
            // Labels for WE2 rows come from the English and Chinese resources, and the mode name
            // itself from ResxConfig.getRM. Modes other than 2, 3, 4 and 5 add no WE2 rows, so the
            // view ends at the terminate-potential row.
            switch ((int)cv.WE2Mode)
            {
                case 2: //supply ResX as a destitution.
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString("ConstantPotential")));
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("ConstantPotential"), ResxConfig.get_ch().GetString("ConstantPotential"),cv .WE2ConstantPotential .ToString()));
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("Sensitivity"), ResxConfig.get_ch().GetString("Sensitivity"), GlobalParameter.sensitivity_list[(int)cv.WE2Sensitivity]));
                    break;
                // Difference mode lists WE2 sensitivity before the difference potential, the
                // reverse of the order used in constant mode.
                case 4:
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString("DifferencePotential")));
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("Sensitivity"), ResxConfig.get_ch().GetString("Sensitivity"), GlobalParameter.sensitivity_list[(int)cv.WE2Sensitivity]));
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("DifferencePotential"), ResxConfig.get_ch().GetString("DifferencePotential"), cv.WE2DifferencePotential.ToString()));
                    break;
                // Open circuit mode has no further settings, so only the mode row is added.
                case 5:
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString("OpenCircuitPotential")));
                    break;
                // Scan mode shows the mode and WE2 sensitivity but no WE2 potential.
                case 3:
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString("Scan")));
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("Sensitivity"),ResxConfig.get_ch().GetString("Sensitivity"),GlobalParameter.sensitivity_list[(int)cv.WE2Sensitivity]));
                    break;
            }
        }

        /// <summary>
        /// Returns the list built by the constructor, not a copy, so edits made by one caller are
        /// seen by every later caller.
        /// </summary>
        public List<one_line_in_right_view> get_right_view_list()
        {
            return right_view_list;
        }
    }
}
