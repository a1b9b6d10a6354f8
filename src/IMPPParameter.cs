/*
 * Plain holder of float fields for one experiment's settings: WE2 mode, potentials and
 * sensitivity, filter settings, and the potential sweep with amplitude, frequency, cycles, quiet
 * time and sensitivity. It has no methods, so callers set and read the fields directly.
 */
namespace SECMGUI
{
    public class IMPPParameter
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
        public float IncrementPontential;
        public float Amplitude;
        public float Frequency;
        public float Cycles;
        public float QuietTime;
        public float Sensitivity;
    }
}
