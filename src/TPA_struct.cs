/*
 * Builds the 26-float settings block for technique code 4003 from a TPAParameter and two global
 * settings, packed in declaration order with no padding (104 bytes). TechCode and Size are
 * constants, and DummyResistor and IrPara are read from GlobalParameter. The remaining fields are
 * copied one-to-one from the parameter object, with no derivation or range check.
 */
using System.Runtime.InteropServices;

namespace SECMGUI
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    class TPA_struct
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
        /// Three potential and width pairs follow in first, second, third order; the packed layout
        /// puts each potential directly before its width.
        /// </summary>
        public float FirstPulsePotential;
        public float FirstPulseWidth;
        public float SecondPulsePotential;
        public float SecondPulseWidth;
        public float ThirdPulsePotential;
        public float ThirdPulseWidth;
        public float IncrementPotential;
        public float NumberOfCycles;
        public float QuietTime;
        public float Sensitivity;

        public TPA_struct(TPAParameter tpa_para)
        {
            TechCode = 4003;
            // Matches the 26 float fields declared above.
            Size = 26;
            DummyResistor = GlobalParameter.UseDummyResistor;
            // These are snapshots of GlobalParameter taken when the constructor runs.
            IrPara = GlobalParameter.IRparameter;
            PotentialFilter = tpa_para.PotentialFilter;
            We1ConvFilter = tpa_para.WE1ConvFilter;
            We1SignalFilter = tpa_para.WE1SingleFilter;
            We2ConvFilter = tpa_para.WE2ConvFilter;
            We2SignalFilter = tpa_para.WE2SingleFilter;
            We2Mode = tpa_para.WE2Mode;
            ConstantPotential = tpa_para.WE2ConstantPotential;
            DifferencePotential = tpa_para.WE2DifferencePotential;
            We2Sensitivity = tpa_para.WE2Sensitivity;
            SwapWe1We2 = tpa_para.SwapWE2WE1;
            InitialPotential = tpa_para.InitialPotential;
            FinalPotential = tpa_para.FinalPotential;
            FirstPulsePotential = tpa_para.FirstPulsePotential;
            FirstPulseWidth = tpa_para.FirstPulseWidth;
            SecondPulsePotential = tpa_para.SecondPulsePotential;
            SecondPulseWidth = tpa_para.SecondPulseWidth;
            ThirdPulsePotential = tpa_para.ThirdPulsePotential;
            ThirdPulseWidth = tpa_para.ThirdPulseWidth;
            IncrementPotential = tpa_para.IncrementPotential;
            // Copied as given; unlike ACV_struct, no cycle count is derived here.
            NumberOfCycles = tpa_para.NumberOfCycles;
            QuietTime = tpa_para.QuietTime;
            Sensitivity = tpa_para.Sensitivity;
        }
    }
}
