namespace SECMGUI
{
    /// <summary>
    /// Settings for a chronoamperometry run. All fields are floats so they can be written straight
    /// into the binary parameter list; modes, flags and indices are kept as whole-number floats.
    /// </summary>
    public class CAParameter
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

        public float InitialPotential;

        public float FirstPotential;

        public float SecondPotential;

        public float PulseWidth;

        public float NumberOfSteps;

        public float SampleInterval;

        public float QuietTime;

        public float Sensitivity;
    }
}
