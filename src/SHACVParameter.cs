/*
 * Holds the settings of one SHACV run as public fields, all of type float, including the mode,
 * swap and filter settings alongside the potentials and timing values.
 */
namespace SECMGUI
{
    public class SHACVParameter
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

        public float InitProtential;
        public float FinalProtential;
        public float IncrProtential;
        public float Amplitude;
        public float Frequency;
        public float SamplePeriod;
        public float Sensitivity;
    }
}
