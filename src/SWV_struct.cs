/*
 * Builds the 22-float settings block for technique code 2003 from an SWVParameter and two global
 * settings, packed in declaration order with no padding (88 bytes). TechCode and Size are
 * constants, and DummyResistor and IrPara are GlobalParameter snapshots. Every other field is
 * copied one-to-one, with no derivation or range check.
 */
using System.Runtime.InteropServices;

namespace SECMGUI
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    class SWV_struct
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
        public float IncrementPotential;
        /// <summary>
        /// From here the fields differ from SV_struct: Amplitude, Frequency and SampleWidth take
        /// the place of StepPeriod and SweepSegments.
        /// </summary>
        public float Amplitude;
        public float Frequency;
        public float SampleWidth;
        public float QuietTime;
        public float Sensitivity;

        public SWV_struct(SWVParameter swv_para)
        {
            TechCode = 2003;
            // Matches the 22 float fields declared above.
            Size = 22;
            DummyResistor = GlobalParameter.UseDummyResistor;
            IrPara = GlobalParameter.IRparameter;
            PotentialFilter = swv_para.PotentialFilter;
            We1ConvFilter = swv_para.WE1ConvFilter;
            We1SignalFilter = swv_para.WE1SingleFilter;
            We2ConvFilter = swv_para.WE2ConvFilter;
            We2SignalFilter = swv_para.WE2SingleFilter;
            We2Mode = swv_para.WE2Mode;
            ConstantPotential = swv_para.WE2ConstantPotential;
            DifferencePotential = swv_para.WE2DifferencePotential;
            // Copied from the caller, unlike ACV_struct, which fixes it at 3.
            We2Sensitivity = swv_para.WE2Sensitivity;
            SwapWe1We2 = swv_para.SwapWE2WE1;
            InitialPotential = swv_para.InitialPotential;
            FinalPotential = swv_para.FinalPotential;
            IncrementPotential = swv_para.IncrementPotential;
            Amplitude = swv_para.Amplitude;
            Frequency = swv_para.Frequency;
            SampleWidth = swv_para.SampleWidth;
            QuietTime = swv_para.QuietTime;
            Sensitivity = swv_para.Sensitivity;
        }
    }
}
