/*
 * Flattens an MPSParameter and two GlobalParameter settings into MPS_struct, a 43-float packet
 * whose technique code is fixed at 1010. The other classes carry no logic. The parameter record
 * holds eight plain floats, and each sample is a time value with two currents. Each stream holder
 * pairs a byte count that starts at 0 with its own 512-byte array. None of these classes converts
 * between the float records and the byte buffers.
 */
using System;

namespace SECMGUI
{
    class MPS_struct
    {
        public float TechCode;//1010
        /// <summary>
        /// Holds the count of float fields declared in this class, TechCode and Size included.
        /// </summary>
        public float Size;//for MPS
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
        /// The twelve potential/time pairs come in step order, and the constructor fills each one
        /// from the MPSParameter property with the same number.
        /// </summary>
        public float StepPotential1;
        public float StepTime1;
        public float StepPotential2;
        public float StepTime2;
        public float StepPotential3;
        public float StepTime3;
        public float StepPotential4;
        public float StepTime4;
        public float StepPotential5;
        public float StepTime5;
        public float StepPotential6;
        public float StepTime6;
        public float StepPotential7;
        public float StepTime7;
        public float StepPotential8;
        public float StepTime8;
        public float StepPotential9;
        public float StepTime9;
        public float StepPotential10;
        public float StepTime10;
        public float StepPotential11;
        public float StepTime11;
        public float StepPotential12;
        public float StepTime12;
        public float InitialPotential;
        public float NumberOfCycles;
        public float SampleInterval;
        public float QuietTime;
        public float Sensitivity;
        /// <summary>
        /// Builds the packet by copying values. Two come from GlobalParameter and the rest from
        /// mps_para, so the struct keeps a snapshot that later edits to either source do not
        /// change.
        /// </summary>
        public MPS_struct(MPSParameter mps_para)
        {
            this.TechCode = 1010.0f;//MPS
            // 43 = 14 header fields shared by every technique packet here + 24 step fields + 5
            // trailing fields; adding or removing a field above means changing this count too.
            this.Size = 43.0f;      //MPS

            this.DummyResistor = GlobalParameter.UseDummyResistor;
            // The explicit cast turns IRparameter into the float type that every field here uses.
            this.IrPara = (float)GlobalParameter.IRparameter;
            this.PotentialFilter = mps_para.PotentialFilter;
            this.We1ConvFilter = mps_para.WE1ConvFilter;
            // The source and target names differ here: WE1SingleFilter feeds We1SignalFilter and
            // SwapWE2WE1 feeds SwapWe1We2. Renaming a field means following these pairings, not
            // matching by name.
            this.We1SignalFilter = mps_para.WE1SingleFilter;
            this.We2ConvFilter = mps_para.WE2ConvFilter;
            this.We2SignalFilter = mps_para.WE2SingleFilter;
            this.We2Mode = mps_para.WE2Mode;
            this.ConstantPotential = mps_para.WE2ConstantPotential;
            this.DifferencePotential = mps_para.WE2DifferencePotential;
            this.We2Sensitivity = mps_para.WE2Sensitivity;
            this.SwapWe1We2 = mps_para.SwapWE2WE1;
            this.StepPotential1 = mps_para.StepPotential1;
            this.StepTime1 = mps_para.StepTime1;
            this.StepPotential2 = mps_para.StepPotential2;
            this.StepTime2 = mps_para.StepTime2;
            this.StepPotential3 = mps_para.StepPotential3;
            this.StepTime3 = mps_para.StepTime3;
            this.StepPotential4 = mps_para.StepPotential4;
            this.StepTime4 = mps_para.StepTime4;
            this.StepPotential5 = mps_para.StepPotential5;
            this.StepTime5 = mps_para.StepTime5;
            this.StepPotential6 = mps_para.StepPotential6;
            this.StepTime6 = mps_para.StepTime6;
            this.StepPotential7 = mps_para.StepPotential7;
            this.StepTime7 = mps_para.StepTime7;
            this.StepPotential8 = mps_para.StepPotential8;
            this.StepTime8 = mps_para.StepTime8;
            this.StepPotential9 = mps_para.StepPotential9;
            this.StepTime9 = mps_para.StepTime9;
            this.StepPotential10 = mps_para.StepPotential10;
            this.StepTime10 = mps_para.StepTime10;
            this.StepPotential11 = mps_para.StepPotential11;
            this.StepTime11 = mps_para.StepTime11;
            this.StepPotential12 = mps_para.StepPotential12;
            this.StepTime12 = mps_para.StepTime12;
            this.InitialPotential = mps_para.InitialPotential;
            this.NumberOfCycles = mps_para.NumberOfCycles;
            this.SampleInterval = mps_para.SampleInterval;
            this.QuietTime = mps_para.QuietTime;
            this.Sensitivity = mps_para.Sensitivity;
        }
    }

    class MPS_parameter_struct
    {
        public float techcode;//1010
        public float result;//0
        public float Xmax;
        public float Xmin;
        public float Datalength;
        public float Ymax;
        public float Y2max;
        public float timeout;
    }

    class MPS_parameter_stream
    {
        /// <summary>
        /// size starts at 0 and is kept apart from buffer.Length, which stays 512; that array has
        /// room for 128 four-byte floats.
        /// </summary>
        public int size = 0;
        public Byte[] buffer = new Byte[512];
    }

    class MPS_data_struct
    {
        public float time;
        public float current_1;
        public float current_2;
    }

    class MPS_data_stream
    {
        public int size = 0;
        public Byte[] buffer = new Byte[512];
    }
}
