/*
 * Builds the side-panel lines for one SECMCC parameter set, each holding an English caption, a
 * Chinese caption and a display value. The constructor adds the fixed lines in order, then the
 * lines for the chosen WE2 mode. get_right_view_list hands the list to SECMCCControl, which prints
 * each line as "caption = value".
 */
using System.Collections.Generic;
using System.Text;

namespace SECMGUI
{
    class secmcc_right_view
    {
        /// <summary>
        /// The list is filled once here, so changed parameters need a new instance, as SetForm and
        /// OnOverlay create.
        /// </summary>
        public secmcc_right_view(SECMCCParameter secmcc) 
        {
            right_view_list.Add(new one_line_in_right_view("Probe Potential(V)","电极电位(V)", secmcc.ProbePotential.ToString()));
            // Sensitivity, MotorSelection and LongTravelDirection index GlobalParameter lists, so
            // a value outside a list's range throws here.
            right_view_list.Add(new one_line_in_right_view("Sensitivity", "电流灵敏度", GlobalParameter.sensitivity_list[(int)secmcc.Sensitivity]));
            // Flags print 0 as false and any other value as true; for example, 2 shows true.
            if (secmcc.ProbePotentialPulseOn == 0) 
            {
                right_view_list.Add(new one_line_in_right_view("Probe Potential Pulse On","电位脉冲开启","false"));
            }
            else 
            {
                right_view_list.Add(new one_line_in_right_view("Probe Potential Pulse On", "电位脉冲开启", "true"));
            }
            right_view_list.Add(new one_line_in_right_view("Pulse Potential(V)","脉冲电位(V)",secmcc.PulsePotential.ToString()));
            right_view_list.Add(new one_line_in_right_view("Pulse Width(S)","脉冲宽度(S)",secmcc.PulseWidth.ToString()));
            right_view_list.Add(new one_line_in_right_view("Delay Time(S)","延迟时间(S)",secmcc.DelayTime.ToString()));
            right_view_list.Add(new one_line_in_right_view("Constant Current(A)","恒定电流(安)", secmcc.ConstantCurrent.ToString()));
            right_view_list.Add(new one_line_in_right_view("Current Tolerance","电流容差",secmcc.CurrentTolerance.ToString()));
            right_view_list.Add(new one_line_in_right_view("Max Z Increment(μm)","最大Z轴增量(微米)",secmcc.MaxZIncrement.ToString()));
            right_view_list.Add(new one_line_in_right_view("Max Z Distance(μm)","最大Z轴行进距离(微米)",secmcc.MaxZDistance.ToString()));
            right_view_list.Add(new one_line_in_right_view("Motor Selection","驱动器选择",GlobalParameter.motorselection_list[(int)secmcc.MotorSelection]));
            right_view_list.Add(new one_line_in_right_view("Long Travel Direction","长距离行进方向",GlobalParameter.longtraveldirection_list[(int)secmcc.LongTravelDirection]));
            right_view_list.Add(new one_line_in_right_view("X Distance(μm)","X轴行进距离(微米)",secmcc.XDistance.ToString()));
            right_view_list.Add(new one_line_in_right_view("Y Distance(μm)","Y轴行进距离(微米)",secmcc.YDistance.ToString()));
            right_view_list.Add(new one_line_in_right_view("Moto Speed(μm/s)","步进电机运动速度(微米/秒)",secmcc.MotoSpeed.ToString()));
            right_view_list.Add(new one_line_in_right_view("Distance Increment(μm)","位移增量(微米)", secmcc.DistanceIncrement.ToString()));
            right_view_list.Add(new one_line_in_right_view("Increment Interval(S)","时间间隔(S)",secmcc.IncrementInterval.ToString()));
            right_view_list.Add(new one_line_in_right_view("Quiet Time(S)","静止时间(S)",secmcc.QuietTime.ToString()));
            // The same rule applies: only 0 gives false.
            if (secmcc.BackToInitialPosition == 0) 
            {
                right_view_list.Add(new one_line_in_right_view("Back to Initial Position","回到初始位置","false"));
            }
            else 
            {
                right_view_list.Add(new one_line_in_right_view("Back to Initial Position", "回到初始位置", "true"));
            }
            // Only the WE2 lines vary. Scan adds the mode and sensitivity; constant_potential adds
            // the mode, potential and sensitivity; different_scan adds the mode, sensitivity and
            // difference potential; open_circuit_potential adds the mode alone. Off, or any other
            // value, adds nothing.
            switch ((int)secmcc.WE2Mode) 
            {
                case (int)ALLConfig.WE2_mode.scan:
                    // The scan mode shows the resource string "Scan" as its mode name.
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("WE2_Mode"),ResxConfig.get_ch().GetString("WE2_Mode"),ResxConfig.getRM().GetString("Scan")));
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("Sensitivity"), ResxConfig.get_ch().GetString("Sensitivity"), GlobalParameter.sensitivity_list[(int)secmcc.WE2Sensitivity]));
                    break;
                case (int)ALLConfig.WE2_mode.constant_potential:
                    // Captions come from the English and Chinese resource sets. The mode value is
                    // looked up once through getRM and shown under both captions.
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString("ConstantPotential")));
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("ConstantPotential"), ResxConfig.get_ch().GetString("ConstantPotential"), secmcc.WE2ConstantPotential.ToString()));
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("Sensitivity"), ResxConfig.get_ch().GetString("Sensitivity"),GlobalParameter.sensitivity_list[(int)secmcc.WE2Sensitivity]));
                    break;
                case (int)ALLConfig.WE2_mode.different_scan:
                    // Here sensitivity is listed before the difference potential, the reverse of
                    // the constant_potential order.
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("WE2_Mode"),ResxConfig.get_ch().GetString("WE2_Mode"),ResxConfig.getRM().GetString("DifferencePotential")));
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("Sensitivity"),ResxConfig.get_ch().GetString("Sensitivity"),GlobalParameter.sensitivity_list[(int)secmcc.WE2Sensitivity]));
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("DifferencePotential"),ResxConfig.get_ch().GetString("DifferencePotential"),secmcc.WE2DifferencePotential.ToString()));
                    break;
                case (int)ALLConfig.WE2_mode.open_circuit_potential:
                    right_view_list.Add(new one_line_in_right_view(ResxConfig.get_en().GetString("WE2_Mode"),ResxConfig.get_ch().GetString("WE2_Mode"),ResxConfig.getRM().GetString("OpenCircuitPotential")));
                    break;
            }
        }

        public List<one_line_in_right_view> get_right_view_list() 
        {
            // Returns the field itself, not a copy, so a caller's changes show in later calls on
            // this instance.
            return right_view_list;
        }

        List<one_line_in_right_view> right_view_list = new List<one_line_in_right_view>();
    }
}
