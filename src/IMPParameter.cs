/*
 * Holds one run's settings as public floats: WE2 and filter settings, then offset, amplitude and
 * frequency sweep values. imp_right_view truncates WE2Mode, WE2Sensitivity and LineOrLog to int
 * for display.
 */
namespace SECMGUI
{
    public class IMPParameter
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
        public float OffsetPotential;
        public float Amplitude;
        public float InitF;
        public float FinalF;
        public float LineOrLog;            
        public float StepsPerDecadeFrequency;
        public float Step;

        public float[] Set_Frequency;
    }
}
