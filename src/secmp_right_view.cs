/*
 * Builds, once in its constructor, a list of label and value rows from an SECMPParameter's
 * settings, which get_right_view_list returns. Eight motion rows and a true/false return-to-start
 * row always come first. WE2 rows chosen by mode follow.
 */
using System.Collections.Generic;

namespace SECMGUI
{
    class secmp_right_view
    {

        /// <summary>
        /// Filled only by the constructor. get_right_view_list hands out this same list, so changes
        /// a caller makes show up in later calls.
        /// </summary>
        List<one_line_in_right_view> right_view_list = new List<one_line_in_right_view>();
        public secmp_right_view(SECMPParameter secmp)
        {
            // Selector fields are floats cast to int and used as indexes into GlobalParameter
            // lookup lists, so a code outside a list's range fails here.
            right_view_list.Add(new one_line_in_right_view("Motor Selection", "驱动器选择", GlobalParameter.motorselection_list[(int)secmp.MotorSelection]));
            right_view_list.Add(new one_line_in_right_view("Long Travel Direction", "长距离行进方向", GlobalParameter.longtraveldirection_list[(int)secmp.LongTravelDirection]));
            right_view_list.Add(new one_line_in_right_view("X Distance(μm)", "X轴行进距离(微米)", secmp.XDistance.ToString()));
            right_view_list.Add(new one_line_in_right_view("Y Distance(μm)", "Y轴行进距离(微米)", secmp.YDistance.ToString()));
            right_view_list.Add(new one_line_in_right_view("Moto Speed(μm/s)", "步进电机运动速度(微米/秒)", secmp.MotoSpeed.ToString()));
            right_view_list.Add(new one_line_in_right_view("Distance Increment(μm)", "位移增量(微米)", secmp.DistanceIncrement.ToString()));
            right_view_list.Add(new one_line_in_right_view("Increment Interval(S)", "时间间隔(S)", secmp.IncrementInterval.ToString()));
            right_view_list.Add(new one_line_in_right_view("Quiet Time(S)", "静止时间(S)", secmp.QuietTime.ToString()));

            // Any nonzero value, including a fraction such as 0.5, shows as "true"; only exactly 0
            // shows "false".
            if (secmp.BackToInitialPosition == 0)
            {
                right_view_list.Add(new one_line_in_right_view("Back to Initial Position", "回到初始位置", "false"));
            }
            else
            {
                right_view_list.Add(new one_line_in_right_view("Back to Initial Position", "回到初始位置", "true"));
            }

            // Mode 2 adds constant potential and sensitivity, 3 adds sensitivity, 4 adds
            // sensitivity and difference potential, and 5 adds only the mode name. Other values
            // add no WE2 rows. Mode 4's name text comes from the DifferencePotential resource key.
            switch ((int)secmp.WE2Mode)
            {
                case 3:
                    right_view_list.Add(new one_line_in_right_view(
                        ResxConfig.get_en().GetString("WE2_Mode"),
                        ResxConfig.get_ch().GetString("WE2_Mode"),
                        ResxConfig.getRM().GetString("Scan")));
                    right_view_list.Add(new one_line_in_right_view(
                        ResxConfig.get_en().GetString("Sensitivity"),
                        ResxConfig.get_ch().GetString("Sensitivity"),
                        GlobalParameter.sensitivity_list[(int)secmp.WE2Sensitivity]));

                    break;
                case 2:
                    right_view_list.Add(new one_line_in_right_view(
                        ResxConfig.get_en().GetString("WE2_Mode"),
                        ResxConfig.get_ch().GetString("WE2_Mode"),
                        ResxConfig.getRM().GetString("ConstantPotential")));
                    right_view_list.Add(new one_line_in_right_view(
                        ResxConfig.get_en().GetString("ConstantPotential"),
                        ResxConfig.get_ch().GetString("ConstantPotential"),
                        secmp.WE2ConstantPotential.ToString()));
                    right_view_list.Add(new one_line_in_right_view(
                        ResxConfig.get_en().GetString("Sensitivity"),
                        ResxConfig.get_ch().GetString("Sensitivity"),
                        GlobalParameter.sensitivity_list[(int)secmp.WE2Sensitivity]));

                    break;
				case 4:
				        right_view_list.Add(new one_line_in_right_view(
                        ResxConfig.get_en().GetString("WE2_Mode"),
                        ResxConfig.get_ch().GetString("WE2_Mode"),
                        ResxConfig.getRM().GetString("DifferencePotential")));
                        right_view_list.Add(new one_line_in_right_view(
                        ResxConfig.get_en().GetString("Sensitivity"),
                        ResxConfig.get_ch().GetString("Sensitivity"),
                        GlobalParameter.sensitivity_list[(int)secmp.WE2Sensitivity]));
                        right_view_list.Add(new one_line_in_right_view(
                        ResxConfig.get_en().GetString("DifferencePotential"),
                        ResxConfig.get_ch().GetString("DifferencePotential"),
                        secmp.WE2DifferencePotential.ToString()));

                    break;
				case 5:
                    right_view_list.Add(new one_line_in_right_view(
                        ResxConfig.get_en().GetString("WE2_Mode"),
                        ResxConfig.get_ch().GetString("WE2_Mode"),
                        ResxConfig.getRM().GetString("OpenCircuitPotential")));
                    
                    break;
            }

        }
        /// <summary>
        /// Returns the internal list itself, not a copy.
        /// </summary>
        public List<one_line_in_right_view> get_right_view_list()
        {
            return right_view_list;
        }
    }
}
