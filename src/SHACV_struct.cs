/*
 * Builds a 24-float settings block from an SHACVParameter with the same field layout, TechCode
 * 5000 and derivation as ACV_struct, packed with no padding (96 bytes). Sensitivity and
 * OffsetPotential stay 0 until set_sensitivity_potential is called after construction. Below a
 * frequency of 1000, the sample period is halved into QuietTime and a cycle count is derived from
 * it.
 */
using System.Runtime.InteropServices;

namespace SECMGUI
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    class SHACV_struct
    {
        public float TechCode;
        /// <summary>
        /// Size matches the count of float fields declared in this class, 24.
        /// </summary>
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
        /// Packed order follows these declarations, not the constructor's assignments, so
        /// OffsetPotential precedes Amplitude.
        /// </summary>
        public float OffsetPotential;
        public float Amplitude;
        public float Frequency;
        public float QuietTime;
        public float Sensitivity;
        public float SamplePreCycles;
        public float NumberOfCycles;
        public float SweepSegments;
        public float SampleInterval;
        public float EnableTerminatePotential;

        public SHACV_struct(SHACVParameter acv_para)
        {
            TechCode = 5000;
            Size = 24;
            // Global values are copied when the constructor runs, so later changes do not reach
            // this instance.
            DummyResistor = GlobalParameter.UseDummyResistor;
            IrPara = GlobalParameter.IRparameter;
            PotentialFilter = acv_para.PotentialFilter;
            We1ConvFilter = acv_para.WE1ConvFilter;
            We1SignalFilter = acv_para.WE1SingleFilter;
            We2ConvFilter = acv_para.WE2ConvFilter;
            We2SignalFilter = acv_para.WE2SingleFilter;
            We2Mode = acv_para.WE2Mode;
            ConstantPotential = acv_para.WE2ConstantPotential;
            DifferencePotential = acv_para.WE2DifferencePotential;
            // Fixed at 3 rather than read from acv_para.
            We2Sensitivity = 3;
            SwapWe1We2 = acv_para.SwapWE2WE1;
            Frequency = acv_para.Frequency;
            Amplitude = acv_para.Amplitude;
            QuietTime = acv_para.SamplePeriod;
            NumberOfCycles = 0;
            // Example: SamplePeriod 2 and Frequency 5 give QuietTime 1 and NumberOfCycles min(5,
            // 10) = 5. Frequency 2000 keeps QuietTime at 2 and NumberOfCycles at 0.
            if (Frequency < 1000)
            {
                QuietTime /= 2;
                // shacv_Complex_impedance takes at most 10 cycles here, so no more are asked for.
                NumberOfCycles = System.Math.Min(QuietTime * Frequency, 10);
            }
            SamplePreCycles = 400;
            SweepSegments = 2;
            SampleInterval = 0.001F;
            EnableTerminatePotential = 0;
        }

        public void set_sensitivity_potential(float a_sensitivity, float a_OffsetPotential)
        {
            Sensitivity = a_sensitivity;
            OffsetPotential = a_OffsetPotential;
        }
    }
}
