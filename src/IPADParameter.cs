/*
 * Holds one run's settings as public floats: the WE2 and filter settings shared with the other
 * parameter classes, then potentials with their hold, scan, oxidation and reduction times, a cycle
 * count, quiet time and sensitivity. Count-like values such as NumberOfCycles are stored as floats
 * as well.
 */
namespace SECMGUI
{
    public class IPADParameter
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
        public float InitialPotentialHoldTime;
        public float PeakPotential;
        public float ForwardScanTime; 
        public float ReturnPotential;
        public float ReverseScanTime;
        public float HoldPotential;
        public float HoldPotentialHoldTime;
        public float OxidationPotential;
        public float OxidationTime;
        public float ReductionPotential;
        public float ReductionTime;
        public float NumberOfCycles;
        public float QuietTime;
        public float Sensitivity;
    }
}
