namespace SECMGUI
{
    /// <summary>
    /// Settings for a normal pulse voltammetry run. All fields are floats so they can be written straight
    /// into the binary parameter list; modes, flags and indices are kept as whole-number floats.
    /// </summary>
    public class NPVParameter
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

        public float FinalPotential;

        public float IncrementPotential;

        public float PulseWidth;

        public float PulsePeriod;

        public float SampleWidth;

        public float QuietTime;

        public float Sensitivity;
    }
}
