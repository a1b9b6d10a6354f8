namespace SECMGUI
{
    /// <summary>
    /// Settings for a probe approach curve. All fields are floats so they can be written straight
    /// into the binary parameter list; modes, flags and indices are kept as whole-number floats.
    /// </summary>
    public class PACParameter
    {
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
