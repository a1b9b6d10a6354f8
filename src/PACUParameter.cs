/*
 * Holds 27 float settings as plain public fields, with no layout attribute and no behaviour; each
 * field stays 0 until a caller assigns it.
 */
namespace SECMGUI
{
    public class PACUParameter
    {
        public float WE2Mode;
        public float WE2ConstantPotential;
        public float WE2DifferencePotential;
        public float WE2Sensitivity;
        public float SwapWE2WE1;
        public float PotentialFilter;
        public float WE1ConvFilter;
        /// <summary>
        /// Named WE1SingleFilter, as in the parameter classes whose matching value the *_struct
        /// constructors copy into a We1SignalFilter field.
        /// </summary>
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
        public float HighStopCurrentRatio;
        public float LowStopCurrentRatio;
        public float HighAbsoluteCurrent;
        public float LowAbsoluteCurrent;
        public float MotorSelection;
        public float ApproachMode;
        public float DistanceIncrement;
        public float WithDrawDistance;
        public float IncrementInterval;
        public float QuietTime;
    }
}
