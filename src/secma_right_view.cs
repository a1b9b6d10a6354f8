/*
 * Builds the parameter summary rows for a SECMA experiment. Each row pairs an English and a
 * Chinese caption with a display value. The constructor does all the work and get_right_view_list
 * returns the finished list. Eighteen fixed rows come first, in constructor order, followed by
 * zero to three WE2 rows that depend on the mode. Enumeration-valued settings are cast to int and
 * used as indexes into shared GlobalParameter text lists, so each value must fall inside its
 * list's range.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Threading;//for spawning a new thread

using ZedGraph;
namespace SECMGUI
{
    class secma_right_view
    {
        List<one_line_in_right_view> right_view_list = new List<one_line_in_right_view>();
        public secma_right_view(SECMAParameter secma)
        {
            right_view_list.Add(new one_line_in_right_view("Probe Potential(V)", "电极电位(V)", secma.ProbePotential.ToString()));
            // Sensitivity is stored as an index into the shared display list, not as an amperage.
            right_view_list.Add(new one_line_in_right_view("Sensitivity", "电流灵敏度", GlobalParameter.sensitivity_list[(int)secma.Sensitivity]));
            // Any non-zero flag is shown as true; only 0 shows as false.
            if (secma.ProbePotentialPulseOn == 0)
                right_view_list.Add(new one_line_in_right_view("Probe Potential Pulse On", "电位脉冲开启", "false"));
            else
                right_view_list.Add(new one_line_in_right_view("Probe Potential Pulse On", "电位脉冲开启", "true"));
            right_view_list.Add(new one_line_in_right_view("Pulse Potential(V)", "脉冲电位(V)", secma.PulsePotential.ToString()));
            right_view_list.Add(new one_line_in_right_view("Pulse Width(S)", "脉冲宽度(S)", secma.PulseWidth.ToString()));
            right_view_list.Add(new one_line_in_right_view("Delay Time(S)", "延迟时间(S)", secma.DelayTime.ToString()));
            right_view_list.Add(new one_line_in_right_view("Stop Current Mode", "结束电流模式", GlobalParameter.stopcurrentmode_list[(int)secma.StopCurrentMode]));
            right_view_list.Add(new one_line_in_right_view("High Absolute Current(A)", "高绝对结束电流(A)", secma.HighAbsoluteCurrent.ToString()));
            right_view_list.Add(new one_line_in_right_view("Low Absolute Current(A)", "低绝对结束电流(A)", secma.LowAbsoluteCurrent.ToString()));
            right_view_list.Add(new one_line_in_right_view("Motor Selection", "驱动器选择", GlobalParameter.motorselection_list[(int)secma.MotorSelection]));
            right_view_list.Add(new one_line_in_right_view("Long Travel Direction", "长距离行进方向", GlobalParameter.longtraveldirection_list[(int)secma.LongTravelDirection]));
            right_view_list.Add(new one_line_in_right_view("X Distance(μm)", "X轴行进距离(微米)", secma.XDistance.ToString()));
            right_view_list.Add(new one_line_in_right_view("Y Distance(μm)", "Y轴行进距离(微米)", secma.YDistance.ToString()));
            right_view_list.Add(new one_line_in_right_view("Moto Speed(μm/s)", "步进电机运动速度(微米/秒)", secma.MotoSpeed.ToString()));
            right_view_list.Add(new one_line_in_right_view("Distance Increment(μm)", "位移增量(微米)", secma.DistanceIncrement.ToString()));
            right_view_list.Add(new one_line_in_right_view("Increment Interval(S)", "时间间隔(S)", secma.IncrementInterval.ToString()));
            right_view_list.Add(new one_line_in_right_view("Quiet Time(S)", "静止时间(S)", secma.QuietTime.ToString()));
            if (secma.BackToInitialPosition == 0)
                right_view_list.Add(new one_line_in_right_view("Back to Initial Position", "回到初始位置", "false"));
            else
                right_view_list.Add(new one_line_in_right_view("Back to Initial Position", "回到初始位置", "true"));
            // WE2 rows take their captions from the English and Chinese resource sets, and the
            // mode name from getRM. Constant potential adds three rows (mode, potential,
            // sensitivity), difference scan adds three in a different order (mode, sensitivity,
            // difference), scan adds two, open circuit adds one, and off or any other value adds
            // none.
            switch (secma.WE2Mode)
            {
                case (int)ALLConfig.WE2_mode.constant_potential:
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString("ConstantPotential")));
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("ConstantPotential"), ResxConfig.get_ch().GetString("ConstantPotential"), secma.WE2ConstantPotential.ToString()));
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("Sensitivity"), ResxConfig.get_ch().GetString("Sensitivity"), GlobalParameter.sensitivity_list[(int)secma.WE2Sensitivity]));
                    break;
                case (int)ALLConfig.WE2_mode.different_scan:
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString("DifferencePotential")));
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("Sensitivity"), ResxConfig.get_ch().GetString("Sensitivity"), GlobalParameter.sensitivity_list[(int)secma.WE2Sensitivity]));
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("DifferencePotential"), ResxConfig.get_ch().GetString("DifferencePotential"), secma.WE2DifferencePotential.ToString()));
                    break;
                case (int)ALLConfig.WE2_mode.open_circuit_potential:
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString("OpenCircuitPotential")));
                    break;
                case (int)ALLConfig.WE2_mode.scan:
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString("Scan")));
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("Sensitivity"), ResxConfig.get_ch().GetString("Sensitivity"), GlobalParameter.sensitivity_list[(int)secma.WE2Sensitivity]));

                    break;

            }
        }
        /// <summary>
        /// Returns the list itself, so changes made by the caller affect this object's rows.
        /// </summary>
        public List<one_line_in_right_view> get_right_view_list()
        {
            return right_view_list;
        }
    }
}
