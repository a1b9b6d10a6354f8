/*
 * Builds the 21-float settings block for technique code 1002 from an SVParameter and two global
 * settings, packed in declaration order with no padding (84 bytes). TechCode and Size are
 * constants, and DummyResistor and IrPara are GlobalParameter snapshots. Every other field is a
 * one-to-one copy of the parameter object, with no derivation or range check.
 */
using System.Runtime.InteropServices;

namespace SECMGUI
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    class SV_struct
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
        /// The 14 fields above share names and order with the other settings blocks; the fields
        /// particular to this block start here.
        /// </summary>
        public float InitialPotential;
        public float FinalPotential;
        public float IncrementPotential;
        public float StepPeriod;
        public float SweepSegments;
        public float QuietTime;
        public float Sensitivity;

        public SV_struct(SVParameter sv_para)
        {
            TechCode = 1002;
            // Matches the 21 float fields declared above.
            Size = 21;
            DummyResistor = GlobalParameter.UseDummyResistor;
            // Read once here, so later changes to GlobalParameter do not reach this instance.
            IrPara = GlobalParameter.IRparameter;
            PotentialFilter = sv_para.PotentialFilter;
            We1ConvFilter = sv_para.WE1ConvFilter;
            We1SignalFilter = sv_para.WE1SingleFilter;
            We2ConvFilter = sv_para.WE2ConvFilter;
            We2SignalFilter = sv_para.WE2SingleFilter;
            We2Mode = sv_para.WE2Mode;
            ConstantPotential = sv_para.WE2ConstantPotential;
            DifferencePotential = sv_para.WE2DifferencePotential;
            We2Sensitivity = sv_para.WE2Sensitivity;
            SwapWe1We2 = sv_para.SwapWE2WE1;
            InitialPotential = sv_para.InitialPotential;
            FinalPotential = sv_para.FinalPotential;
            IncrementPotential = sv_para.IncrementPotential;
            StepPeriod = sv_para.StepPeriod;
            SweepSegments = sv_para.SweepSegments;
            QuietTime = sv_para.QuietTime;
            Sensitivity = sv_para.Sensitivity;
        }
    }
}
