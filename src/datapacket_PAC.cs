/*
 * Turns a PACParameter and two global settings into PAC_struct, a 31-float packet tagged 6001. Its
 * field list matches PACU_struct field for field, so the technique code is what tells the two
 * apart. Unlike the MPS, NPV and OCV result records, the result record here has no Xmin or Xmax
 * and adds secm_x, secm_y and secm_z. Each sample pairs a Zaxis value with two currents, and each
 * stream holder owns a 512-byte buffer with a byte count that starts at 0.
 */
using System;

namespace SECMGUI
{
    class PAC_struct
    {
        public float TechCode;	//6001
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
        /// <summary>
        /// StopCurrentMode is sent alongside both the ratio pair and the absolute pair below. All
        /// four limits travel together whatever mode is chosen.
        /// </summary>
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
        /// Assigns every field, so none is left at its default of 0. Nothing is validated: the
        /// ratios, distances and intervals are exactly what pac_para holds.
        /// </summary>
        public PAC_struct(PACParameter pac_para)
        {
            this.TechCode = 6001.0f;		//PAC
            // 31 = 14 shared header floats + 17 approach fields from ProbePotential through
            // QuietTime; this count has to follow the declarations above.
            this.Size = 31.0f;              //PAC

            this.DummyResistor = GlobalParameter.UseDummyResistor;
            this.IrPara = (float)GlobalParameter.IRparameter;
            this.PotentialFilter = pac_para.PotentialFilter;
            this.We1ConvFilter = pac_para.WE1ConvFilter;
            this.We1SignalFilter = pac_para.WE1SingleFilter;
            this.We2ConvFilter = pac_para.WE2ConvFilter;
            this.We2SignalFilter = pac_para.WE2SingleFilter;
            this.We2Mode = pac_para.WE2Mode;
            this.ConstantPotential = pac_para.WE2ConstantPotential;
            this.DifferencePotential = pac_para.WE2DifferencePotential;
            this.We2Sensitivity = pac_para.WE2Sensitivity;
            this.SwapWe1We2 = pac_para.SwapWE2WE1;
            this.ProbePotential = pac_para.ProbePotential;
            this.Sensitivity = pac_para.Sensitivity;
            this.ProbePotentialPulseOn = pac_para.ProbePotentialPulseOn;
            this.PulsePotential = pac_para.PulsePotential;
            this.PulseWidth = pac_para.PulseWidth;
            this.DelayTime = pac_para.DelayTime;
            this.StopCurrentMode = pac_para.StopCurrentMode;
            this.HighStopCurrentRatio = pac_para.HighStopCurrentRatio;
            this.LowStopCurrentRatio = pac_para.LowStopCurrentRatio;
            this.HighAbsoluteCurrent = pac_para.HighAbsoluteCurrent;
            this.LowAbsoluteCurrent = pac_para.LowAbsoluteCurrent;
            this.MotorSelection = pac_para.MotorSelection;
            this.ApproachMode = pac_para.ApproachMode;
            this.DistanceIncrement = pac_para.DistanceIncrement;
            this.WithDrawDistance = pac_para.WithDrawDistance;
            this.IncrementInterval = pac_para.IncrementInterval;
            this.QuietTime = pac_para.QuietTime;
        }
    }

    /// <summary>
    /// Nine floats. The three secm position fields come after timeout, where the MPS-style records
    /// carry no position at all.
    /// </summary>
    class PAC_parameter_struct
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

    class PAC_parameter_stream
    {
        public int size = 0;
        public Byte[] buffer = new Byte[512];
    }

    /// <summary>
    /// One approach sample, in which the Z position is recorded with both working-electrode
    /// currents.
    /// </summary>
    class PAC_data_struct
    {
        public float Zaxis;
        public float current_1;
        public float current_2;
    }

    class PAC_data_stream
    {
        public int size = 0;
        public Byte[] buffer = new Byte[512];
    }
}
