/*
 * Holds one run's settings as public floats: the shared WE2 and filter settings, then initial
 * potential, run time, sample interval, quiet time and sensitivity.
 */
namespace SECMGUI
{
    public class ITCParameter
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
        public float RunTime;
        public float SampleInterval;
        public float QuietTime;
        public float Sensitivity;
    }
}
