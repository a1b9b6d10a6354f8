/*
 * Builds PACU_struct from a PACUParameter and the global dummy-resistor and IR values. The result
 * is a 31-float packet with technique code 6000. Apart from that code, its fields, count and copy
 * order are the same as PAC_struct, and its result, sample and stream holders have the same shapes
 * too. The result record ends with secm_x, secm_y and secm_z, and each sample holds Zaxis plus two
 * currents. Each stream holder keeps a byte count that starts at 0 next to a 512-byte buffer.
 */
using System;

namespace SECMGUI
{
    class PACU_struct
    {
        public float TechCode;	//6000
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
        public float ProbePotential;
        public float Sensitivity;
        public float ProbePotentialPulseOn;
        public float PulsePotential;
        public float PulseWidth;
        public float DelayTime;
        public float StopCurrentMode;
        public float HighStopCurrentRatio;
        public float LowStopCurrentRatio;
        public float HighAbsoluteCurrent;
        public float LowAbsoluteCurrent;
        public float MotorSelection;
        public float ApproachMode;
        public float DistanceIncrement;
        public float WithDrawDistance;
        public float IncrementInterval;
        public float QuietTime;
        /// <summary>
        /// Copies each value straight across, two from GlobalParameter and the other 29 from
        /// pacu_para, with no conversion or check except the float cast on IRparameter.
        /// </summary>
        public PACU_struct(PACUParameter pacu_para)
        {
            this.TechCode = 6000.0f;		//PACU
            // Same count as PAC: 14 header floats plus the 17 approach fields. Editing the field
            // list above means recounting here.
            this.Size = 31.0f;              //PACU

            this.DummyResistor = GlobalParameter.UseDummyResistor;
            this.IrPara = (float)GlobalParameter.IRparameter;
            this.PotentialFilter = pacu_para.PotentialFilter;
            this.We1ConvFilter = pacu_para.WE1ConvFilter;
            this.We1SignalFilter = pacu_para.WE1SingleFilter;
            this.We2ConvFilter = pacu_para.WE2ConvFilter;
            this.We2SignalFilter = pacu_para.WE2SingleFilter;
            this.We2Mode = pacu_para.WE2Mode;
            this.ConstantPotential = pacu_para.WE2ConstantPotential;
            this.DifferencePotential = pacu_para.WE2DifferencePotential;
            this.We2Sensitivity = pacu_para.WE2Sensitivity;
            this.SwapWe1We2 = pacu_para.SwapWE2WE1;
            this.ProbePotential = pacu_para.ProbePotential;
            this.Sensitivity = pacu_para.Sensitivity;
            this.ProbePotentialPulseOn = pacu_para.ProbePotentialPulseOn;
            this.PulsePotential = pacu_para.PulsePotential;
            this.PulseWidth = pacu_para.PulseWidth;
            this.DelayTime = pacu_para.DelayTime;
            this.StopCurrentMode = pacu_para.StopCurrentMode;
            this.HighStopCurrentRatio = pacu_para.HighStopCurrentRatio;
            this.LowStopCurrentRatio = pacu_para.LowStopCurrentRatio;
            this.HighAbsoluteCurrent = pacu_para.HighAbsoluteCurrent;
            this.LowAbsoluteCurrent = pacu_para.LowAbsoluteCurrent;
            this.MotorSelection = pacu_para.MotorSelection;
            this.ApproachMode = pacu_para.ApproachMode;
            this.DistanceIncrement = pacu_para.DistanceIncrement;
            this.WithDrawDistance = pacu_para.WithDrawDistance;
            this.IncrementInterval = pacu_para.IncrementInterval;
            this.QuietTime = pacu_para.QuietTime;
        }
    }

    /// <summary>
    /// Holds plain floats with no logic. The field order matches the PAC result record, so code
    /// written for one reads the same way for the other.
    /// </summary>
    class PACU_parameter_struct
    {
        public float techcode;
        public float result;//0
        public float Datalength;
        public float Ymax;
        public float Y2max;
        public float timeout;
        public float secm_x;
        public float secm_y;
        public float secm_z;
    }

    class PACU_parameter_stream
    {
        public int size = 0;
        public Byte[] buffer = new Byte[512];
    }

    /// <summary>
    /// One approach sample, a Z position with two currents, in the same layout as PAC_data_struct.
    /// </summary>
    class PACU_data_struct
    {
        public float Zaxis;
        public float current_1;
        public float current_2;
    }

    class PACU_data_stream
    {
        public int size = 0;
        public Byte[] buffer = new Byte[512];
    }
}
