/*
 * Holds one experiment's settings as public fields with no behavior. Every setting is a float,
 * including those that select a mode or a list entry, so code that reads them casts to int.
 */
namespace SECMGUI
{
    /// <summary>
    /// 微干研实验参数类
    /// </summary>
    public class SECMAParameter
    {
        /// <summary>
        /// These ten fields have the same names and order as the WE2 and filter values that lead
        /// the TPA parameter list in TPAFileControl.
        /// </summary>
        public float WE2Mode;
        public float WE2ConstantPotential;
        public float WE2DifferencePotential;
        public float WE2Sensitivity;
        public float SwapWE2WE1;
        public float PotentialFilter;
        public float WE1ConvFilter;
        public float WE1SingleFilter;
        public float WE2ConvFilter;
        public float WE2SingleFilter;

        public float ProbePotential;
        public float Sensitivity;
        public float ProbePotentialPulseOn;
        public float PulsePotential;
        public float PulseWidth;
        public float DelayTime;
        public float StopCurrentMode;
        public float HighAbsoluteCurrent;
        public float LowAbsoluteCurrent;
        public float MotorSelection;
        public float LongTravelDirection;
        public float XDistance;
        public float YDistance;
        public float MotoSpeed;
        public float DistanceIncrement;
        public float IncrementInterval;
        public float QuietTime;
        public float BackToInitialPosition;
    }
}
