/*
 * Holds experiment settings as public float fields with no behaviour of its own; even the mode,
 * swap and filter fields are plain floats, so other code sets and reads every value directly.
 */
namespace SECMGUI
{
    public class BEParameter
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
        public float ElectrolysisPotential;
        public float EndCurrentRatio;
        public float MaxRunTime;
        public float SampleInterval;
        public float Sensitivity;
        public float PreelectrolysisPotential;
        public float PreelectrolysisTime;
    }
}
