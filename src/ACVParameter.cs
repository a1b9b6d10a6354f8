/*
 * Holds one experiment's settings as public float fields that all start at zero: second-electrode
 * and filter values first, then scan and sampling values.
 */
namespace SECMGUI
{
    public class ACVParameter
    {
        public float WE2Mode = 0;
        public float WE2ConstantPotential = 0;
        public float WE2DifferencePotential = 0;
        public float WE2Sensitivity = 0;
        public float SwapWE2WE1 = 0;
        public float PotentialFilter = 0;
        public float WE1ConvFilter = 0;
        public float WE1SingleFilter = 0;
        public float WE2ConvFilter = 0;
        public float WE2SingleFilter = 0;

        /// <summary>
        /// No field checks its range, so any value assigned is kept as given.
        /// </summary>
        public float InitProtential = 0;
        public float FinalProtential = 0;
        public float IncrProtential = 0;
        public float Amplitude = 0;
        public float Frequency = 0;
        public float SamplePeriod = 0;
        public float Sensitivity = 0;
    }
}
