/*
 * Builds the 22-float settings block for technique code 1003 from a TPParameter and two global
 * settings, packed in declaration order with no padding (88 bytes). TechCode and Size are
 * constants, and DummyResistor and IrPara are GlobalParameter snapshots. Every other field is a
 * one-to-one copy of the parameter object, with no derivation or range check.
 */
using System.Runtime.InteropServices;

namespace SECMGUI
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    class TP_struct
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
        public float InitialPotential;
        public float FinalPotential;
        /// <summary>
        /// After InitialPotential and FinalPotential this block differs from SV_struct: it has no
        /// IncrementPotential or StepPeriod, and adds FinalPotentialHoldTime, ScanRate and
        /// SampleInterval.
        /// </summary>
        public float FinalPotentialHoldTime;
        public float ScanRate;
        public float SweepSegments;
        public float SampleInterval;
        public float QuietTime;
        public float Sensitivity;

        public TP_struct(TPParameter tp_para)
        {
            TechCode = 1003;
            // Matches the 22 float fields declared above.
            Size = 22;
            // Global values are copied at construction.
            DummyResistor = GlobalParameter.UseDummyResistor;
            IrPara = GlobalParameter.IRparameter;
            PotentialFilter = tp_para.PotentialFilter;
            We1ConvFilter = tp_para.WE1ConvFilter;
            We1SignalFilter = tp_para.WE1SingleFilter;
            We2ConvFilter = tp_para.WE2ConvFilter;
            We2SignalFilter = tp_para.WE2SingleFilter;
            We2Mode = tp_para.WE2Mode;
            ConstantPotential = tp_para.WE2ConstantPotential;
            DifferencePotential = tp_para.WE2DifferencePotential;
            We2Sensitivity = tp_para.WE2Sensitivity;
            SwapWe1We2 = tp_para.SwapWE2WE1;
            InitialPotential = tp_para.InitialPotential;
            FinalPotential = tp_para.FinalPotential;
            FinalPotentialHoldTime = tp_para.FinalPotentialHoldTime;
            ScanRate = tp_para.ScanRate;
            SweepSegments = tp_para.SweepSegments;
            SampleInterval = tp_para.SampleInterval;
            QuietTime = tp_para.QuietTime;
            Sensitivity = tp_para.Sensitivity;
        }
    }
}
