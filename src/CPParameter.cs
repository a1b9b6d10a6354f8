namespace SECMGUI
{
    /// <summary>
    /// Settings for a chronopotentiometry run. All fields are floats so they can be written straight
    /// into the binary parameter list; modes, flags and indices are kept as whole-number floats.
    /// </summary>
    public class CPParameter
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

        public float CathodicCurrent;

        public float AnodicCurrent;

        public float CathodicTimel;

        public float AnodicTimel;

        public float HighLimitPotential;

        public float LowLimitPotential;

        public float InitialPolarity;

        public float NumberOfSegments;

        public float SampleInterval;
    }
}
