/*
 * Builds the caption/value rows shown in a parameter view for three parameter types. Each row
 * holds an English caption, a Chinese caption and a value string. Each constructor adds a fixed
 * set of rows read from its parameter object, then appends rows chosen by WE2Mode, and
 * get_right_view_list hands back the finished list. cc_right_view and ca_right_view add identical
 * rows. sv_right_view swaps the pulse and step rows for final potential, increment, step period
 * and sweep segment rows.
 */
using System.Collections.Generic;
using System.Text;
using System.Resources;
using System.Windows.Forms;

namespace SECMGUI
{
    /// <summary>
    /// Rows are built once, in the constructor, and hold strings. Later changes to the CCParameter
    /// do not show up, so a new instance is needed to display updated values.
    /// </summary>
    class cc_right_view
    {
        /// <summary>
        /// Rows keep insertion order: eight fixed rows, then zero to three WE2 rows.
        /// </summary>
        private List<one_line_in_right_view> right_view_list = new List<one_line_in_right_view>();

        public cc_right_view(CCParameter cc)
        {
            // Numbers are formatted with ToString() in the current culture, with no fixed number
            // of decimals.
            right_view_list.Add(new one_line_in_right_view("Initial Potential(V)", "初始电位(V)",
                                                           cc.InitialPotential.ToString()));

            right_view_list.Add(new one_line_in_right_view("First Potential(V)", "第一电位(V)",
                cc.FirstPotential.ToString()));

            right_view_list.Add(new one_line_in_right_view("Second Potential(V)", "第二电位(V)",
                cc.SecondPotential.ToString()));

            right_view_list.Add(new one_line_in_right_view("Pulse Width(s)", "脉冲宽度(s)",
                cc.PulseWidth.ToString()));

            right_view_list.Add(new one_line_in_right_view("Number of Steps", "阶跃次数",
                cc.NumberOfSteps.ToString()));

            right_view_list.Add(new one_line_in_right_view("Sample Interval(s)", "采样间隔(s)",
                cc.SampleInterval.ToString()));

            right_view_list.Add(new one_line_in_right_view("Quiet Time(s)", "静止时间(s)",
               cc.QuietTime.ToString()));

            // Sensitivity is truncated to an int and used as an index, so it must fall inside
            // sensitivity_list. The row shows the list entry, not the number.
            right_view_list.Add(new one_line_in_right_view("Sensitivity", "电流灵敏度",
               GlobalParameter.sensitivity_list[(int)cc.Sensitivity]));

            // Mode 1 and any unlisted value add no rows. The other modes first add a mode-name row
            // whose value comes from getRM(), while its captions come from the English and Chinese
            // resources.
            switch ((int)cc.WE2Mode)
            {
                case 1:
                    break;
                // Mode 3 adds the Scan mode name, then a row for the WE2 sensitivity, indexed the
                // same way as the main sensitivity.
                case 3:
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"),
                                    ResxConfig.getRM().GetString("Scan")));
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("Sensitivity"), ResxConfig.get_ch().GetString("Sensitivity"),
                                    GlobalParameter.sensitivity_list[(int)cc.WE2Sensitivity]));
                    break;
                // Mode 2 adds three rows: the mode name, the WE2 constant potential and the WE2
                // sensitivity.
                case 2:
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"),
                                    ResxConfig.getRM().GetString("ConstantPotential")));
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("ConstantPotential"), ResxConfig.get_ch().GetString("ConstantPotential"),
                                    cc.WE2ConstantPotential.ToString()));
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("Sensitivity"), ResxConfig.get_ch().GetString("Sensitivity"),
                                    GlobalParameter.sensitivity_list[(int)cc.WE2Sensitivity]));
                    break;
                // The mode name here is looked up under the DifferencePotential key, the same key
                // used as the caption of the third row.
                case 4:
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"),
                                        ResxConfig.getRM().GetString("DifferencePotential")));
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("Sensitivity"), ResxConfig.get_ch().GetString("Sensitivity"),
                                    GlobalParameter.sensitivity_list[(int)cc.WE2Sensitivity]));
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("DifferencePotential"), ResxConfig.get_ch().GetString("DifferencePotential"),
                                    cc.WE2DifferencePotential.ToString()));
                    break;
                // Mode 5 adds only the mode-name row and no values.
                case 5:
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("WE2_Mode"),ResxConfig.get_ch().GetString("WE2_Mode"),
                                ResxConfig.getRM().GetString("OpenCircuitPotential")));
                    break;
            }
        }

        /// <summary>
        /// Returns the class's own list, not a copy, so a caller that adds or removes rows changes
        /// what later callers get.
        /// </summary>
        public List<one_line_in_right_view> get_right_view_list()
        {
            return right_view_list;
        }

    }

    /// <summary>
    /// Adds the same rows, with the same WE2 handling, as cc_right_view, but reads them from a
    /// CAParameter.
    /// </summary>
    class ca_right_view
    {
        private List<one_line_in_right_view> right_view_list = new List<one_line_in_right_view>();

        public ca_right_view(CAParameter ca)
        {
            right_view_list.Add(new one_line_in_right_view("Initial Potential(V)", "初始电位(V)",
                                                           ca.InitialPotential.ToString()));

            right_view_list.Add(new one_line_in_right_view("First Potential(V)", "第一电位(V)",
                ca.FirstPotential.ToString()));

            right_view_list.Add(new one_line_in_right_view("Second Potential(V)", "第二电位(V)",
                ca.SecondPotential.ToString()));

            right_view_list.Add(new one_line_in_right_view("Pulse Width(s)", "脉冲宽度(s)",
                ca.PulseWidth.ToString()));

            right_view_list.Add(new one_line_in_right_view("Number of Steps", "阶跃次数",
                ca.NumberOfSteps.ToString()));

            right_view_list.Add(new one_line_in_right_view("Sample Interval(s)", "采样间隔(s)",
                ca.SampleInterval.ToString()));

            right_view_list.Add(new one_line_in_right_view("Quiet Time(s)", "静止时间(s)",
               ca.QuietTime.ToString()));

            // As in cc_right_view, the truncated Sensitivity must fall inside sensitivity_list, or
            // the constructor throws before any WE2 rows are added.
            right_view_list.Add(new one_line_in_right_view("Sensitivity", "电流灵敏度",
               GlobalParameter.sensitivity_list[(int)ca.Sensitivity]));

            // WE2Mode is truncated the same way, so a value such as 2.7 selects case 2.
            switch ((int)ca.WE2Mode)
            {
                case 1:
                    break;
                case 3:
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"), 
                                    ResxConfig.getRM().GetString("Scan")));
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("Sensitivity"), ResxConfig.get_ch().GetString("Sensitivity"), 
                                    GlobalParameter.sensitivity_list[(int)ca.WE2Sensitivity]));
                    break;
                case 2:
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"), 
                                    ResxConfig.getRM().GetString("ConstantPotential")));
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("ConstantPotential"),ResxConfig.get_ch().GetString("ConstantPotential"),
                                    ca.WE2ConstantPotential.ToString()));
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("Sensitivity"), ResxConfig.get_ch().GetString("Sensitivity"), 
                                    GlobalParameter.sensitivity_list[(int)ca.WE2Sensitivity]));
                    break;
                // Again uses the DifferencePotential key for both the mode-name value and the
                // following caption.
                case 4:
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"), 
                                    ResxConfig.getRM().GetString("DifferencePotential")));
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("Sensitivity"), ResxConfig.get_ch().GetString("Sensitivity"), 
                                    GlobalParameter.sensitivity_list[(int)ca.WE2Sensitivity]));
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("DifferencePotential"), ResxConfig.get_ch().GetString("DifferencePotential"), 
                                    ca.WE2DifferencePotential.ToString()));
                    break;
                case 5:
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("WE2_Mode"),ResxConfig.get_ch().GetString("WE2_Mode"),
                                ResxConfig.getRM().GetString("OpenCircuitPotential")));
                    break;
            }
        }

        /// <summary>
        /// Returns the list itself, so callers share one set of rows.
        /// </summary>
        public List<one_line_in_right_view> get_right_view_list()
        {
            return right_view_list;
        }
    }

    /// <summary>
    /// Builds seven fixed rows from an SVParameter instead of eight. The three pulse and step rows
    /// are replaced by final potential, increment potential, step period and sweep segments.
    /// </summary>
    class sv_right_view
    {
        private List<one_line_in_right_view> right_view_list = new List<one_line_in_right_view>();

        /// <summary>
        /// Rows are added in constructor order, so the view lists them as written here, followed by
        /// any WE2 rows.
        /// </summary>
        public sv_right_view(SVParameter sv)
        {
            right_view_list.Add(new one_line_in_right_view("Initial Potential(V)", "初始电位(V)",
                                                           sv.InitialPotential.ToString()));

            right_view_list.Add(new one_line_in_right_view("Final Potential(V)", "终止电位(V)",
                sv.FinalPotential.ToString()));

            right_view_list.Add(new one_line_in_right_view("Increment Potential(V)", "电位增量(V)",
                sv.IncrementPotential.ToString()));

            right_view_list.Add(new one_line_in_right_view("Step Period(s)", "阶跃周期(s)",
                sv.StepPeriod.ToString()));

            right_view_list.Add(new one_line_in_right_view("Sweep Segments", "扫描段数",
                sv.SweepSegments.ToString()));

            right_view_list.Add(new one_line_in_right_view("Quiet Time(s)", "静止时间(s)",
               sv.QuietTime.ToString()));

            // The last fixed row; any WE2 rows follow it.
            right_view_list.Add(new one_line_in_right_view("Sensitivity", "电流灵敏度",
              GlobalParameter.sensitivity_list[(int)sv.Sensitivity]));

            // Same WE2 cases and row counts as the other two classes: zero rows for mode 1 and
            // unlisted values, two for 3, three for 2 and 4, one for 5.
            switch ((int)sv.WE2Mode)
            {
                case 1:
                    break;
                case 3:
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"),
                                  ResxConfig.getRM().GetString("Scan")));
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("Sensitivity"), ResxConfig.get_ch().GetString("Sensitivity"),
                                 GlobalParameter.sensitivity_list[(int)sv.WE2Sensitivity]));
                    break;
                case 2:
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"),
                                 ResxConfig.getRM().GetString("ConstantPotential")));
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("ConstantPotential"),ResxConfig.get_ch().GetString("ConstantPotential"),
                                 sv.WE2ConstantPotential.ToString()));
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("Sensitivity"), ResxConfig.get_ch().GetString("Sensitivity"),
                                 GlobalParameter.sensitivity_list[(int)sv.WE2Sensitivity]));
                    break;
                // The mode-name value again uses the DifferencePotential key.
                case 4:
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"),
                                ResxConfig.getRM().GetString("DifferencePotential")));
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("Sensitivity"), ResxConfig.get_ch().GetString("Sensitivity"),
                                 GlobalParameter.sensitivity_list[(int)sv.WE2Sensitivity]));
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("DifferencePotential"), ResxConfig.get_ch().GetString("DifferencePotential"),
                                 sv.WE2DifferencePotential.ToString()));
                    break;
                case 5:
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"),
                                ResxConfig.getRM().GetString("OpenCircuitPotential")));
                    break;
            }
        }

        /// <summary>
        /// Returns the internal list, so any change a caller makes to it is visible to every other
        /// holder.
        /// </summary>
        public List<one_line_in_right_view> get_right_view_list()
        {
            return right_view_list;
        }
    }
}
