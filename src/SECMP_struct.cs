/*
 * Builds the 23-float settings block for technique code 6006 from a SECMPParameter and two global
 * settings, packed in declaration order with no padding (92 bytes). TechCode and Size are
 * constants, and DummyResistor and IrPara are read from GlobalParameter at construction. All other
 * fields are copied one-to-one, with no derivation or checks.
 */
using System.Runtime.InteropServices;

namespace SECMGUI
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    class SECMP_struct
    {
        public float TechCode;
        public float Size;
        public float DummyResistor;
        public float IrPara;
        public float PotentialFilter;
        public float We1ConvFilter;
        public float We1SignalFilter;
        public float We2ConvFilter;
        public float We2SignalFilter;
        public float We2Mode;
        public float ConstantPotential;
        public float DifferencePotential;
        public float We2Sensitivity;
        public float SwapWe1We2;
        /// <summary>
        /// These nine fields, MotorSelection to BackToInitialPosition, also end SECMCC_struct in
        /// the same order; this block has none of its probe, pulse or constant-current fields.
        /// </summary>
        public float MotorSelection;
        public float LongTravelDirection;
        public float XDistance;
        public float YDistance;
        public float MotoSpeed;
        public float DistanceIncrement;
        public float IncrementInterval;
        public float QuietTime;
        public float BackToInitialPosition;

        public SECMP_struct(SECMPParameter secmp_para)
        {
            TechCode = 6006;
            // Matches the 23 float fields declared above.
            Size = 23;
            DummyResistor = GlobalParameter.UseDummyResistor;
            IrPara = GlobalParameter.IRparameter;
            PotentialFilter = secmp_para.PotentialFilter;
            // WE1SingleFilter and WE2SingleFilter feed the *SignalFilter fields; only the names
            // differ.
            We1ConvFilter = secmp_para.WE1ConvFilter;
            We1SignalFilter = secmp_para.WE1SingleFilter;
            We2ConvFilter = secmp_para.WE2ConvFilter;
            We2SignalFilter = secmp_para.WE2SingleFilter;
            We2Mode = secmp_para.WE2Mode;
            ConstantPotential = secmp_para.WE2ConstantPotential;
            DifferencePotential = secmp_para.WE2DifferencePotential;
            We2Sensitivity = secmp_para.WE2Sensitivity;
            SwapWe1We2 = secmp_para.SwapWE2WE1;
            MotorSelection = secmp_para.MotorSelection;
            LongTravelDirection = secmp_para.LongTravelDirection;
            XDistance = secmp_para.XDistance;
            YDistance = secmp_para.YDistance;
            MotoSpeed = secmp_para.MotoSpeed;
            DistanceIncrement = secmp_para.DistanceIncrement;
            IncrementInterval = secmp_para.IncrementInterval;
            QuietTime = secmp_para.QuietTime;
            BackToInitialPosition = secmp_para.BackToInitialPosition;
        }
    }
}
