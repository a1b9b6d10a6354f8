/*
 * Holds one set of settings as nineteen public float fields, so modes and on/off choices are
 * stored as floats as well.
 */
namespace SECMGUI
{
    public class SECMPParameter
    {
        /// <summary>
        /// The first ten fields match, in name and order, the first ten values IMPTFileControl
        /// saves for IMPTParameter.
        /// </summary>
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
        public float LongTravelDirection;       
        public float XDistance;       
        public float YDistance;       
        public float MotoSpeed;       
        public float DistanceIncrement;
        public float IncrementInterval;       
        public float QuietTime;
        public float BackToInitialPosition;
    }
}
