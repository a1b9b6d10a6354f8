/*
 * Carries the settings for an open-circuit run as public float fields, including mode, swap and
 * filter selections; each starts at zero until assigned.
 */
namespace SECMGUI
{
    public class OCVParameter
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
        public float RunTime;
        public float SampleInterval;
        public float HighLimitPotential;
        public float LowLimitPotential;
    }
}
