/*
 * Holds one experiment's settings as public float fields, keeping mode, switch and selection
 * choices in floats beside the potentials, filters, pulse timing, stop-current limits and
 * scan-motion values, so the whole set can be carried as a flat list of numbers.
 */
namespace SECMGUI
{
    public class PSCAParameter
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
        public float ProbePotential;
        public float Sensitivity;
        public float ProbePotentialPulseOn;
        public float PulsePotential;
        public float PulseWidth;
        public float DelayTime;
        public float StopCurrentMode;
        public float HighAbsoluteCurrent;
        public float LowAbsoluteCurrent;
        public float MotorSelection;
        public float ScanDirection;
        public float ScanDistance;
        public float DistanceIncrement;
        public float IncrementInterval;
        public float QuietTime;

    }
}
