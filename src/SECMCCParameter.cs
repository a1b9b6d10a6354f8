/*
 * Plain data holder for one measurement setup: shared working-electrode, filter, probe potential
 * and sensitivity settings, then single-point pulse settings, constant-current Z settings and
 * scan-motion settings. Every field is a public float with no initial value set here, so a new
 * instance starts with all of them at 0.
 */
namespace SECMGUI
{
    public class SECMCCParameter
    {
        //公共参数
        public float WE2Mode;
        public float WE2ConstantPotential;
        public float WE2DifferencePotential;
        public float WE2Sensitivity;
        public float SwapWE2WE1;
        public float PotentialFilter;//电位输入信号的低通滤波器带宽，参数为1-6
        public float WE1ConvFilter;//尖端电流（WE1）卷积信号的低通滤波器带宽
        public float WE1SingleFilter;//尖端电流（WE1）单点信号的低通滤波器带宽
        public float WE2ConvFilter;//尖端电流（WE2）卷积信号的低通滤波器带宽
        public float WE2SingleFilter;//尖端电流（WE2）单点信号的低通滤波器带宽
        public float ProbePotential;
        public float Sensitivity;


        //单点测量
        public float ProbePotentialPulseOn;
        public float PulsePotential;
        public float PulseWidth;


        //恒流测量
        public float DelayTime;
        public float ConstantCurrent;
        public float CurrentTolerance;
        public float MaxZIncrement;
        public float MaxZDistance;

        //扫描
        public float MotorSelection;
        public float LongTravelDirection;
        public float XDistance;
        public float YDistance;
        public float MotoSpeed;//电机运行速度
        public float DistanceIncrement;//采样距离。
        public float IncrementInterval;
        public float QuietTime;
        public float BackToInitialPosition;



    }
}
