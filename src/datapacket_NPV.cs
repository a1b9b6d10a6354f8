/*
 * Flattens an NPVParameter and the global dummy-resistor and IR settings into NPV_struct, a
 * 22-float packet headed by technique code 2001 and its own field count. The other classes are
 * value holders: an eight-float result record, a sample of potential and two currents, and two
 * stream holders. Each stream holder owns a 512-byte buffer and a byte count that starts at zero.
 */
using System;

namespace SECMGUI
{
    class NPV_struct     //대전류에서 정밀한 측정을 위해 npv도 4mΩ을 포함해야 한다. 
    {
        public float TechCode;//2001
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
        public float PulseWidth;
        public float PulsePeriod;
        public float SampleWidth;
        public float QuietTime;
        public float Sensitivity;
        public NPV_struct(NPVParameter npv_para)
        {
            this.TechCode = 2001.0f;//NPV
            // 22 is the number of float fields declared above, TechCode and Size included: the 14
            // shared header fields plus the 8 NPV fields from InitialPotential through
            // Sensitivity.
            this.Size = 22.0f;		//NPV

            // Both global values are read once, at construction. The packet keeps whatever
            // settings were in force at that moment.
            this.DummyResistor = (float)GlobalParameter.UseDummyResistor;
            this.IrPara = (float)GlobalParameter.IRparameter;
            this.PotentialFilter = npv_para.PotentialFilter;
            this.We1ConvFilter = npv_para.WE1ConvFilter;
            this.We1SignalFilter = npv_para.WE1SingleFilter;
            this.We2ConvFilter = npv_para.WE2ConvFilter;
            this.We2SignalFilter = npv_para.WE2SingleFilter;
            this.We2Mode = npv_para.WE2Mode;
            this.ConstantPotential = npv_para.WE2ConstantPotential;
            this.DifferencePotential = npv_para.WE2DifferencePotential;
            this.We2Sensitivity = npv_para.WE2Sensitivity;
            this.SwapWe1We2 = npv_para.SwapWE2WE1;
            // The eight NPV values follow the shared header and are assigned in the same order
            // they are declared. They are copied without any range check.
            this.InitialPotential = npv_para.InitialPotential;
            this.FinalPotential = npv_para.FinalPotential;
            this.IncrementPotential = npv_para.IncrementPotential;
            this.PulseWidth = npv_para.PulseWidth;
            this.PulsePeriod = npv_para.PulsePeriod;
            this.SampleWidth = npv_para.SampleWidth;
            this.QuietTime = npv_para.QuietTime;
            this.Sensitivity = npv_para.Sensitivity;
        }
    }

    class NPV_parameter_struct
    {
        public float techcode;//2001
        public float result;//0
        public float Xmax;
        public float Xmin;
        public float Datalength;
        public float Ymax;
        public float Y2max;
        public float timeout;
    }

    class NPV_parameter_stream
    {
        public int size = 0;
        public Byte[] buffer = new Byte[512];
    }

    class NPV_data_struct
    {
        public float potential;
        public float current_1;
        public float current_2;
    }

    class NPV_data_stream
    {
        public int size = 0;
        public Byte[] buffer = new Byte[512];
    }
}
