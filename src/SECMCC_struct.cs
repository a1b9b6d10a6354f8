/*
 * Builds the 33-float settings block for technique code 6007 from a SECMCCParameter plus two
 * global settings, packed in declaration order with no padding (132 bytes). TechCode and Size are
 * constants, and DummyResistor and IrPara are copied from GlobalParameter at construction. Every
 * other field is copied one-to-one from the parameter object, with no derivation or range check.
 * The first 14 fields share names and order with the other settings blocks, such as ACV_struct and
 * SV_struct.
 */
using System.Runtime.InteropServices;

namespace SECMGUI
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    class SECMCC_struct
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
        /// ProbePotential through MaxZDistance are the ten fields absent from SECMP_struct; the
        /// motor, distance, QuietTime and BackToInitialPosition fields after them appear there in
        /// the same order.
        /// </summary>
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
        public float LongTravelDirection;
        public float XDistance;
        public float YDistance;
        public float MotoSpeed;
        public float DistanceIncrement;
        public float IncrementInterval;
        public float QuietTime;
        public float BackToInitialPosition;

        public SECMCC_struct(SECMCCParameter secmcc_para)
        {
            TechCode = 6007;
            // Matches the 33 float fields declared above; adding or removing a field leaves this
            // count out of step unless it is changed too.
            Size = 33;
            // These are snapshots of the globals taken when the constructor runs.
            DummyResistor = GlobalParameter.UseDummyResistor;
            IrPara = GlobalParameter.IRparameter;
            PotentialFilter = secmcc_para.PotentialFilter;
            // Parameter names use Single where these fields use Signal; the values pass through
            // unchanged.
            We1ConvFilter = secmcc_para.WE1ConvFilter;
            We1SignalFilter = secmcc_para.WE1SingleFilter;
            We2ConvFilter = secmcc_para.WE2ConvFilter;
            We2SignalFilter = secmcc_para.WE2SingleFilter;
            We2Mode = secmcc_para.WE2Mode;
            ConstantPotential = secmcc_para.WE2ConstantPotential;
            DifferencePotential = secmcc_para.WE2DifferencePotential;
            // Unlike ACV_struct, which fixes We2Sensitivity at 3, this copies the caller's value.
            We2Sensitivity = secmcc_para.WE2Sensitivity;
            SwapWe1We2 = secmcc_para.SwapWE2WE1;
            ProbePotential = secmcc_para.ProbePotential;
            Sensitivity = secmcc_para.Sensitivity;
            ProbePotentialPulseOn = secmcc_para.ProbePotentialPulseOn;
            PulsePotential = secmcc_para.PulsePotential;
            PulseWidth = secmcc_para.PulseWidth;
            DelayTime = secmcc_para.DelayTime;
            ConstantCurrent = secmcc_para.ConstantCurrent;
            CurrentTolerance = secmcc_para.CurrentTolerance;
            MaxZIncrement = secmcc_para.MaxZIncrement;
            MaxZDistance = secmcc_para.MaxZDistance;
            MotorSelection = secmcc_para.MotorSelection;
            LongTravelDirection = secmcc_para.LongTravelDirection;
            XDistance = secmcc_para.XDistance;
            YDistance = secmcc_para.YDistance;
            MotoSpeed = secmcc_para.MotoSpeed;
            DistanceIncrement = secmcc_para.DistanceIncrement;
            IncrementInterval = secmcc_para.IncrementInterval;
            QuietTime = secmcc_para.QuietTime;
            BackToInitialPosition = secmcc_para.BackToInitialPosition;
        }
    }
}
