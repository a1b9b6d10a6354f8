/*
 * Converts a PSCPParameter plus the global dummy-resistor and IR settings into PSCP_struct, a
 * 20-float packet tagged 6003. It has no probe, pulse or current-limit fields, only the shared
 * header and the motion settings. The result record carries the three secm positions. Each sample
 * holds X, Y and Z with two currents, and each stream holder keeps a zero-started byte count
 * beside a 512-byte buffer.
 */
using System;

namespace SECMGUI
{
    class PSCP_struct
    {
        public float TechCode;	//6003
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
        /// Right after the 14 header fields come these six motion settings; nothing sits between
        /// them.
        /// </summary>
        public float MotorSelection;
        public float ScanDirection;
        public float ScanDistance;
        public float DistanceIncrement;
        public float IncrementInterval;
        public float QuietTime;
        public PSCP_struct(PSCPParameter pscp_para)
        {
            this.TechCode = 6003.0f;		//PSCP
            // 20 = 14 header floats + 6 motion fields, the smallest of the scan packets.
            this.Size = 20.0f;              //PSCP

            this.DummyResistor = GlobalParameter.UseDummyResistor;
            this.IrPara = (float)GlobalParameter.IRparameter;
            this.PotentialFilter = pscp_para.PotentialFilter;
            this.We1ConvFilter = pscp_para.WE1ConvFilter;
            this.We1SignalFilter = pscp_para.WE1SingleFilter;
            this.We2ConvFilter = pscp_para.WE2ConvFilter;
            this.We2SignalFilter = pscp_para.WE2SingleFilter;
            this.We2Mode = pscp_para.WE2Mode;
            this.ConstantPotential = pscp_para.WE2ConstantPotential;
            this.DifferencePotential = pscp_para.WE2DifferencePotential;
            this.We2Sensitivity = pscp_para.WE2Sensitivity;
            this.SwapWe1We2 = pscp_para.SwapWE2WE1;
            this.MotorSelection = pscp_para.MotorSelection;
            this.ScanDirection = pscp_para.ScanDirection;
            this.ScanDistance = pscp_para.ScanDistance;
            this.DistanceIncrement = pscp_para.DistanceIncrement;
            this.IncrementInterval = pscp_para.IncrementInterval;
            this.QuietTime = pscp_para.QuietTime;
        }
    }

    class PSCP_parameter_struct
    {
        public float techcode;
        public float result;//0
        public float Datalength;
        public float Ymax; //current min
        public float Y2max;//current max
        public float timeout;
        public float secm_x;
        public float secm_y;
        public float secm_z;
    }

    class PSCP_parameter_stream
    {
        public int size = 0;
        public Byte[] buffer = new Byte[512];
    }

    /// <summary>
    /// Each sample stores the full position and both currents, the same layout as PSCA_data_struct.
    /// </summary>
    class PSCP_data_struct
    {
        public float Xaxis;
        public float Yaxis;
        public float Zaxis;
        public float current_1;
        public float current_2;
    }

    class PSCP_data_stream
    {
        public int size = 0;
        public Byte[] buffer = new Byte[512];
    }
}
