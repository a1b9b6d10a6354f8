/*
 * Packs a PSCCCParameter and the global dummy-resistor and IR values into PSCCC_struct, a 30-float
 * packet tagged 6004. It keeps the probe and pulse block of the other scan packets. In place of
 * stop-current limits it uses ConstantCurrent, CurrentTolerance and the two MaxZ fields. The
 * result record carries secm_x, secm_y and secm_z. Samples hold only X, Y and Z, and each stream
 * holder pairs a zero-started byte count with a 512-byte buffer.
 */
using System;

namespace SECMGUI
{
    class PSCCC_struct
    {
        public float TechCode;	//6004
        public float Size;      //PSCCC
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
        /// <summary>
        /// These four fields take the place of StopCurrentMode and the absolute current limits
        /// found in PSCA_struct.
        /// </summary>
        public float ConstantCurrent;
        public float CurrentTolerance;
        public float MaxZIncrement;
        public float MaxZDistance;
        public float MotorSelection;
        public float ScanDirection;
        public float ScanDistance;
        public float DistanceIncrement;
        public float IncrementInterval;
        public float QuietTime;
        /// <summary>
        /// Copies every value without validation, so ranges such as a positive CurrentTolerance or
        /// MaxZIncrement not exceeding MaxZDistance depend on psccc_para.
        /// </summary>
        public PSCCC_struct(PSCCCParameter psccc_para)
        {
            this.TechCode = 6004.0f;		//PSCCC
            // 30 = 14 header floats + 16 PSCCC fields from ProbePotential through QuietTime;
            // adding a field above means raising this number.
            this.Size = 30.0f;              //PSCCC

            this.DummyResistor = GlobalParameter.UseDummyResistor;
            this.IrPara = (float)GlobalParameter.IRparameter;
            this.PotentialFilter = psccc_para.PotentialFilter;
            this.We1ConvFilter = psccc_para.WE1ConvFilter;
            this.We1SignalFilter = psccc_para.WE1SingleFilter;
            this.We2ConvFilter = psccc_para.WE2ConvFilter;
            this.We2SignalFilter = psccc_para.WE2SingleFilter;
            this.We2Mode = psccc_para.WE2Mode;
            this.ConstantPotential = psccc_para.WE2ConstantPotential;
            this.DifferencePotential = psccc_para.WE2DifferencePotential;
            this.We2Sensitivity = psccc_para.WE2Sensitivity;
            this.SwapWe1We2 = psccc_para.SwapWE2WE1;
            this.ProbePotential = psccc_para.ProbePotential;
            this.Sensitivity = psccc_para.Sensitivity;
            this.ProbePotentialPulseOn = psccc_para.ProbePotentialPulseOn;
            this.PulsePotential = psccc_para.PulsePotential;
            this.PulseWidth = psccc_para.PulseWidth;
            this.DelayTime = psccc_para.DelayTime;
            this.ConstantCurrent = psccc_para.ConstantCurrent;
            this.CurrentTolerance = psccc_para.CurrentTolerance;
            this.MaxZIncrement = psccc_para.MaxZIncrement;
            this.MaxZDistance = psccc_para.MaxZDistance;
            this.MotorSelection = psccc_para.MotorSelection;
            this.ScanDirection = psccc_para.ScanDirection;
            this.ScanDistance = psccc_para.ScanDistance;
            this.DistanceIncrement = psccc_para.DistanceIncrement;
            this.IncrementInterval = psccc_para.IncrementInterval;
            this.QuietTime = psccc_para.QuietTime;
        }
    }

    class PSCCC_parameter_struct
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

    class PSCCC_parameter_stream
    {
        public int size = 0;
        public Byte[] buffer = new Byte[512];
    }

    /// <summary>
    /// A sample here has three floats, two fewer than a PSCA sample, because no current values are
    /// stored.
    /// </summary>
    class PSCCC_data_struct    //current omit
    {
        public float Xaxis;
        public float Yaxis;
        public float Zaxis;//nontouch distance
    }

    class PSCCC_data_stream
    {
        public int size = 0;
        public Byte[] buffer = new Byte[512];
    }
}
