/*
 * Packs an OCVParameter plus the global dummy-resistor and IR settings into OCV_struct, 18 floats
 * that begin with code 1006 and the field count. The remaining classes only hold values: an
 * eight-float result record, a time sample with two currents, and two stream holders. Each stream
 * holder has a byte count starting at 0 and a 512-byte buffer.
 */
using System;

namespace SECMGUI
{
    class OCV_struct
    {
        public float TechCode;//1006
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
        /// Only these four fields set OCV apart from the 14-field header that the other technique
        /// packets here share.
        /// </summary>
        public float RunTime;
        public float SampleInterval;
        public float HighLimitPotential;
        public float LowLimitPotential;
        public OCV_struct(OCVParameter ocv_para)
        {
            this.TechCode = 1006.0f;
            // 18 counts every float field above: the 14 shared header fields plus RunTime,
            // SampleInterval and the two limit potentials.
            this.Size = 18.0f;

            this.DummyResistor = GlobalParameter.UseDummyResistor;
            this.IrPara = (float)GlobalParameter.IRparameter;
            this.PotentialFilter = ocv_para.PotentialFilter;
            this.We1ConvFilter = ocv_para.WE1ConvFilter;
            this.We1SignalFilter = ocv_para.WE1SingleFilter;
            this.We2ConvFilter = ocv_para.WE2ConvFilter;
            this.We2SignalFilter = ocv_para.WE2SingleFilter;
            this.We2Mode = ocv_para.WE2Mode;
            this.ConstantPotential = ocv_para.WE2ConstantPotential;
            this.DifferencePotential = ocv_para.WE2DifferencePotential;
            this.We2Sensitivity = ocv_para.WE2Sensitivity;
            this.SwapWe1We2 = ocv_para.SwapWE2WE1;
            // The values are copied unchanged, so keeping HighLimitPotential above
            // LowLimitPotential is up to whoever fills ocv_para.
            this.RunTime = ocv_para.RunTime;
            this.SampleInterval = ocv_para.SampleInterval;
            this.HighLimitPotential = ocv_para.HighLimitPotential;
            this.LowLimitPotential = ocv_para.LowLimitPotential;
        }
    }

    class OCV_parameter_struct
    {
        public float techcode;//1006
        public float result;//0
        public float Xmax;
        public float Xmin;
        public float Datalength;
        public float Ymax;
        public float Y2max;
        public float timeout;
    }

    class OCV_parameter_stream
    {
        public int size = 0;
        public Byte[] buffer = new Byte[512];
    }

    class OCV_data_struct
    {
        public float time;
        public float current_1;
        public float current_2;
    }

    class OCV_data_stream
    {
        public int size = 0;
        public Byte[] buffer = new Byte[512];
    }
}
