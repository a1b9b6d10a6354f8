/*
 * Holds one set of float-valued settings as public mutable fields with no logic, defaults or
 * validation, so every field reads 0 until a caller assigns it.
 */
using System.Windows.Forms;

namespace SECMGUI
{
    /// <summary>
    /// Mode, swap, selection and direction settings are floats like the rest, so any code that
    /// reads them must agree on how their values are encoded.
    /// </summary>
    public class PSCCCParameter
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
        public float ConstantCurrent;
        public float CurrentTolerance;
        public float MaxZIncrement;
        public float MaxZDistance;
        public float MotorSelection;
        public float ScanDirection;
        public float ScanDistance;
        public float DistanceIncrement;
        public float IncrementInterval;
        public float QuietTime;
    }
}
