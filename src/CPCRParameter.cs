namespace SECMGUI
{
    /// <summary>
    /// Settings for a chronopotentiometry run with a current ramp. All fields are floats so they can be written straight
    /// into the binary parameter list; modes, flags and indices are kept as whole-number floats.
    /// </summary>
    public class CPCRParameter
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

        public float InitialCurrent;

        public float FinalCurrent;

        public float ScanRate;

        public float HighLimitPotential;

        public float LowLimitPotential;

        public float SampleInterval;
    }
}
