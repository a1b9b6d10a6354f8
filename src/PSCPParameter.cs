/*
 * Holds another experiment's settings as public float fields: the same WE2, filter and scan-motion
 * fields as PSCAParameter, but without the probe potential, sensitivity, pulse, delay or
 * stop-current settings.
 */
namespace SECMGUI
{
    public class PSCPParameter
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
        public float MotorSelection;
        public float ScanDirection;
        public float ScanDistance;
        public float DistanceIncrement;
        public float IncrementInterval;
        public float QuietTime;
    }
}
