/*
 * Fills SECMA_struct, a 32-float packet tagged 6005, from a SECMAParameter and the global
 * dummy-resistor and IR settings. Its probe, pulse and absolute current-limit fields match PSCA.
 * The single scan distance is replaced by separate X and Y distances, a long-travel direction, a
 * motor speed and a return flag. The result record is the largest here, with X, Y and Z bounds and
 * per-axis increments. Each sample holds X, Y and one current, and each stream holder pairs a
 * zero-started byte count with a 512-byte buffer.
 */
using System;

namespace SECMGUI
{
    class SECMA_struct
    {
        public float TechCode;	//6005
        public float Size;      //SECMA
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
        public float HighAbsoluteCurrent;
        public float LowAbsoluteCurrent;
        public float MotorSelection;
        /// <summary>
        /// These fields describe a two-axis scan: LongTravelDirection selects the long axis, and
        /// XDistance and YDistance are given separately.
        /// </summary>
        public float LongTravelDirection;
        public float XDistance;
        public float YDistance;
        public float MotoSpeed;
        public float DistanceIncrement;
        public float IncrementInterval;
        public float QuietTime;
        /// <summary>
        /// BackToInitialPosition is stored as a float like every other field, so any on/off meaning
        /// travels as a number.
        /// </summary>
        public float BackToInitialPosition;
        /// <summary>
        /// Copies all 32 values as is. The two globals are read at this moment, so later changes to
        /// GlobalParameter do not reach a packet that is already built.
        /// </summary>
        public SECMA_struct(SECMAParameter secma_para)
        {
            this.TechCode = 6005.0f;		//SECMA
            // 32 = 14 header floats + 18 SECMA fields from ProbePotential through
            // BackToInitialPosition; this count has to follow the field list above.
            this.Size = 32.0f;              //SECMA

            this.DummyResistor = GlobalParameter.UseDummyResistor;
            this.IrPara = (float)GlobalParameter.IRparameter;
            this.PotentialFilter = secma_para.PotentialFilter;
            this.We1ConvFilter = secma_para.WE1ConvFilter;
            this.We1SignalFilter = secma_para.WE1SingleFilter;
            this.We2ConvFilter = secma_para.WE2ConvFilter;
            this.We2SignalFilter = secma_para.WE2SingleFilter;
            this.We2Mode = secma_para.WE2Mode;
            this.ConstantPotential = secma_para.WE2ConstantPotential;
            this.DifferencePotential = secma_para.WE2DifferencePotential;
            this.We2Sensitivity = secma_para.WE2Sensitivity;
            this.SwapWe1We2 = secma_para.SwapWE2WE1;
            this.ProbePotential = secma_para.ProbePotential;
            this.Sensitivity = secma_para.Sensitivity;
            this.ProbePotentialPulseOn = secma_para.ProbePotentialPulseOn;
            this.PulsePotential = secma_para.PulsePotential;
            this.PulseWidth = secma_para.PulseWidth;
            this.DelayTime = secma_para.DelayTime;
            this.StopCurrentMode = secma_para.StopCurrentMode;
            this.HighAbsoluteCurrent = secma_para.HighAbsoluteCurrent;
            this.LowAbsoluteCurrent = secma_para.LowAbsoluteCurrent;
            this.MotorSelection = secma_para.MotorSelection;
            this.LongTravelDirection = secma_para.LongTravelDirection;
            this.XDistance = secma_para.XDistance;
            this.YDistance = secma_para.YDistance;
            this.MotoSpeed = secma_para.MotoSpeed;
            this.DistanceIncrement = secma_para.DistanceIncrement;
            this.IncrementInterval = secma_para.IncrementInterval;
            this.QuietTime = secma_para.QuietTime;
            this.BackToInitialPosition = secma_para.BackToInitialPosition;
        }
    }

    /// <summary>
    /// Thirteen floats. It keeps Xmax, Xmin and Ymax like the MPS-style records but adds Ymin,
    /// Zmax, Zmin and the x_inc and y_inc steps. Of the positions it carries only secm_z.
    /// </summary>
    class SECMA_parameter_struct
    {
        public float techcode;
        public float result;//0
        public float Xmax;
        public float Xmin;
        public float Datalength;
        public float Ymax;
        public float Ymin;  //general 0/absolute or relative c.d 
        public float timeout;
        public float secm_z;
        public float Zmax;  //general 0
        public float Zmin;  //general 0
        public float x_inc;
        public float y_inc;
    }

    class SECMA_parameter_stream
    {
        public int size = 0;
        public Byte[] buffer = new Byte[512];
    }

    /// <summary>
    /// Each sample records an X, Y position with a single current value, three floats in all.
    /// </summary>
    class SECMA_data_struct    //current omit
    {
        public float Xaxis;
        public float Yaxis;
        public float current_1;
    }

    class SECMA_data_stream
    {
        public int size = 0;
        public Byte[] buffer = new Byte[512];
    }
}
