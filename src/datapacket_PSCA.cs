/*
 * Fills PSCA_struct, a 29-float packet tagged 6002, from a PSCAParameter and the shared global
 * dummy-resistor and IR settings. Its probe and pulse fields match the approach packets, but the
 * scan fields ScanDirection and ScanDistance replace the ratio and approach settings. The result
 * record carries the three secm position values. Each sample records X, Y and Z with two currents,
 * and each stream holder owns a 512-byte buffer and a byte count starting at 0.
 */
using System;

namespace SECMGUI
{
    class PSCA_struct
    {
        public float TechCode;	//6002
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
        /// <summary>
        /// Only the absolute current limits are carried here; the HighStopCurrentRatio and
        /// LowStopCurrentRatio fields of the approach packets are absent.
        /// </summary>
        public float HighAbsoluteCurrent;
        public float LowAbsoluteCurrent;
        public float MotorSelection;
        public float ScanDirection;
        public float ScanDistance;
        public float DistanceIncrement;
        public float IncrementInterval;
        public float QuietTime;
        /// <summary>
        /// Assigns all 29 fields by direct copy. Because the floats are value types, later changes
        /// to psca_para or GlobalParameter leave this object as it was.
        /// </summary>
        public PSCA_struct(PSCAParameter psca_para)
        {
            this.TechCode = 6002.0f;		//PSCA
            // 29 = 14 header floats + 15 scan fields from ProbePotential through QuietTime; this
            // number has to be kept in step with the declarations.
            this.Size = 29.0f;              //PSCA

            this.DummyResistor = GlobalParameter.UseDummyResistor;
            this.IrPara = (float)GlobalParameter.IRparameter;
            this.PotentialFilter = psca_para.PotentialFilter;
            this.We1ConvFilter = psca_para.WE1ConvFilter;
            this.We1SignalFilter = psca_para.WE1SingleFilter;
            this.We2ConvFilter = psca_para.WE2ConvFilter;
            this.We2SignalFilter = psca_para.WE2SingleFilter;
            this.We2Mode = psca_para.WE2Mode;
            this.ConstantPotential = psca_para.WE2ConstantPotential;
            this.DifferencePotential = psca_para.WE2DifferencePotential;
            this.We2Sensitivity = psca_para.WE2Sensitivity;
            this.SwapWe1We2 = psca_para.SwapWE2WE1;
            this.ProbePotential = psca_para.ProbePotential;
            this.Sensitivity = psca_para.Sensitivity;
            this.ProbePotentialPulseOn = psca_para.ProbePotentialPulseOn;
            this.PulsePotential = psca_para.PulsePotential;
            this.PulseWidth = psca_para.PulseWidth;
            this.DelayTime = psca_para.DelayTime;
            this.StopCurrentMode = psca_para.StopCurrentMode;
            this.HighAbsoluteCurrent = psca_para.HighAbsoluteCurrent;
            this.LowAbsoluteCurrent = psca_para.LowAbsoluteCurrent;
            this.MotorSelection = psca_para.MotorSelection;
            this.ScanDirection = psca_para.ScanDirection;
            this.ScanDistance = psca_para.ScanDistance;
            this.DistanceIncrement = psca_para.DistanceIncrement;
            this.IncrementInterval = psca_para.IncrementInterval;
            this.QuietTime = psca_para.QuietTime;
        }
    }

    class PSCA_parameter_struct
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

    class PSCA_parameter_stream
    {
        public int size = 0;
        public Byte[] buffer = new Byte[512];
    }

    /// <summary>
    /// Five floats per sample, giving the full X, Y, Z position plus both currents, so a scan point
    /// can be placed without other context.
    /// </summary>
    class PSCA_data_struct
    {
        public float Xaxis;
        public float Yaxis;
        public float Zaxis;
        public float current_1;
        public float current_2;
    }

    class PSCA_data_stream
    {
        public int size = 0;
        public Byte[] buffer = new Byte[512];
    }
}
