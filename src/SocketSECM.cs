/*
 * Fixed-layout float records that describe six electrochemical techniques, each coded by a prefix
 * (BE, CA, CC, CPCR, CP, CV). Each technique has five classes. The *_struct class is filled by its
 * constructor from the technique's parameter object and the global dummy-resistor and IR settings.
 * The *_parameter_struct class is eight floats with the same names for every technique. The
 * *_data_struct class holds one sample. The *_parameter_stream and *_data_stream classes pair an
 * int size with a 512-byte buffer. Every *_struct starts with TechCode and Size, then twelve
 * shared fields, then its technique's own fields. Size always equals the total count of float
 * fields.
 */
using System.Net.Sockets;
using System.Windows.Forms;

/*
    Data_stream
    BE_struct
    BE_parameter_struct
    BE_parameter_stream
    BE_data_struct
    BE_data_stream
    CA_struct
    CA_parameter_struct
    CA_parameter_stream
    CA_data_struct
    CA_data_stream
    CC_struct
    CC_parameter_struct
    CC_parameter_stream
    CC_data_struct
    CC_data_stream
    CPCR_struct
    CPCR_parameter_struct
    CPCR_parameter_stream
    CPCR_data_struct
    CPCR_data_stream
    CP_struct
    CP_parameter_struct
    CP_parameter_stream
    CP_data_struct
    CP_data_stream
    CV_struct
    CV_parameter_struct
    CV_parameter_stream
    CV_data_struct
    CV_data_stream
 */



namespace SECMGUI
{
    /// <summary>
    /// Same shape as each *_parameter_stream and *_data_stream class: an int size plus a byte
    /// buffer.
    /// </summary>
    public class Data_stream
    {
        public int size;
        /// <summary>
        /// Each instance allocates its own 512-byte array. size is a separate field and is not
        /// derived from buffer.Length.
        /// </summary>
        public byte[] buffer = new byte[512];
    }
    
  /*****************************************************
   *
   * BE struct
   *
   *****************************************************/
    class BE_struct
    {
        /// <summary>
        /// The constructor sets a constant here that is different for each of the six *_struct
        /// classes.
        /// </summary>
        public float TechCode;
        /// <summary>
        /// Equals the number of float fields in the class, TechCode and Size included. Here that is
        /// 2 + 2 + 4 + 6 + 7 = 21, so adding or removing a field means changing this value.
        /// </summary>
        public float Size;//sct总大小

        /// <summary>
        /// Taken from GlobalParameter rather than from be_para. Because the value is copied into a
        /// float when the struct is built, later global changes do not reach an existing instance.
        /// </summary>
        public float DummyResistor;
        public float IrPara;

        /// <summary>
        /// The filter group and the WE2 group below are copied the same way in all six
        /// constructors.
        /// </summary>
        public float PotentialFilter;
        public float We1ConvFilter;
        public float We1SignalFilter;
        public float We2ConvFilter;

        public float We2SignalFilter;
        /// <summary>
        /// WE2Mode, WE2Sensitivity and SwapWE2WE1 are cast to float, so codes travel as float
        /// values like every other field.
        /// </summary>
        public float We2Mode;
        public float ConstantPotential;
        public float DifferencePotential;
        public float We2Sensitivity;
        public float SwapWe1We2;

        /// <summary>
        /// Seven BE-specific fields, which make up the last 7 of the 21 that Size counts.
        /// </summary>
        public float ElectrolysisPotential;
        public float EndCurrentRatio;
        public float MaxRunTime;
        public float SampleInterval;
        public float Sensitivity;
        public float PreelectrolysisPotential;
        public float PreelectrolysisTime;

        /// <summary>
        /// Reads every field once, when the object is built. After the parameters change, a new
        /// instance is needed to reflect them.
        /// </summary>
        public BE_struct(BEParameter be_para)
        {
            TechCode = 1008;
            Size = 21;

            DummyResistor = GlobalParameter.UseDummyResistor;
            IrPara = GlobalParameter.IRparameter;

            PotentialFilter = be_para.PotentialFilter;
            We1ConvFilter = be_para.WE1ConvFilter;
            We1SignalFilter = be_para.WE1SingleFilter;
            We2ConvFilter = be_para.WE2ConvFilter;

            We2SignalFilter = be_para.WE2SingleFilter;
            We2Mode = (float)be_para.WE2Mode;
            ConstantPotential = be_para.WE2ConstantPotential;
            DifferencePotential = be_para.WE2DifferencePotential;
            We2Sensitivity = (float)be_para.WE2Sensitivity;
            SwapWe1We2 = (float)be_para.SwapWE2WE1;

            ElectrolysisPotential = be_para.ElectrolysisPotential;
            EndCurrentRatio = be_para.EndCurrentRatio;
            MaxRunTime = be_para.MaxRunTime;
            SampleInterval = be_para.SampleInterval;
            Sensitivity = (float)be_para.Sensitivity;
            PreelectrolysisPotential = be_para.PreelectrolysisPotential;
            PreelectrolysisTime = be_para.PreelectrolysisTime;
        }
 
    }

    /// <summary>
    /// Eight floats with the same names and order as in every other *_parameter_struct. There is no
    /// constructor, so each field is 0 until assigned.
    /// </summary>
    class BE_parameter_struct
    {
        public float techcode;
        public float result;
        public float Xmax;
        public float Xmin;
        public float Datalength;
        public float Ymax;
        public float Y2max;
        public float timeout;
    }

    /// <summary>
    /// Like Data_stream: each instance allocates its own 512-byte buffer.
    /// </summary>
    class BE_parameter_stream
    {
        public int size;
        public byte[] buffer = new byte[512];
    }

    /// <summary>
    /// One BE sample keyed by time, with a reading for each of the two working electrodes.
    /// </summary>
    class BE_data_struct
    {
        public float time;
        public float current_1;
        public float current_2;
    }

    class BE_data_stream
    {
        public int size;
        public byte[] buffer = new byte[512];
    }

   /*****************************************************
    *
    * CA struct
    *
    *****************************************************/
    class CA_struct
    {
        /// <summary>
        /// Shares the twelve common fields with BE_struct. Size 22 is 2 + 2 + 4 + 6 + 8 technique
        /// fields.
        /// </summary>
        public float TechCode;
        public float Size;//sct总大小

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
        /// CA-specific block: potentials, step timing, sampling and sensitivity.
        /// </summary>
        public float InitialPotential;
        public float FirstPotential;        
        public float SecondPotential;
        public float PulseWidth;        
        public float NumberOfSteps;
        public float SampleInterval;
        public float QuietTime;
        public float Sensitivity;       

        /// <summary>
        /// Sensitivity is the only field in the CA-specific block with an explicit float cast.
        /// </summary>
        public CA_struct(CAParameter ca_para)
        {
            TechCode = 1004;
            Size = 22;//sct总大小

            DummyResistor = GlobalParameter.UseDummyResistor;
            IrPara = GlobalParameter.IRparameter;

            PotentialFilter = ca_para.PotentialFilter;
            We1ConvFilter = ca_para.WE1ConvFilter;
            We1SignalFilter = ca_para.WE1SingleFilter;
            We2ConvFilter = ca_para.WE2ConvFilter;

            We2SignalFilter = ca_para.WE2SingleFilter;
            We2Mode = (float)ca_para.WE2Mode;
            ConstantPotential = ca_para.WE2ConstantPotential;
            DifferencePotential = ca_para.WE2DifferencePotential;
            We2Sensitivity = (float)ca_para.WE2Sensitivity;
            SwapWe1We2 = (float)ca_para.SwapWE2WE1;

            InitialPotential = ca_para.InitialPotential;
            FirstPotential = ca_para.FirstPotential;
            SecondPotential = ca_para.SecondPotential;
            PulseWidth = ca_para.PulseWidth;
            NumberOfSteps = ca_para.NumberOfSteps;
            SampleInterval = ca_para.SampleInterval;
            QuietTime = ca_para.QuietTime;
            Sensitivity = (float)ca_para.Sensitivity;
        }
    }

    /// <summary>
    /// Same layout as BE_parameter_struct.
    /// </summary>
    class CA_parameter_struct
    {
        public float techcode;
        public float result;
        public float Xmax;
        public float Xmin;
        public float Datalength;
        public float Ymax;
        public float Y2max;
        public float timeout;
    }

    class CA_parameter_stream
    {
        public int size;
        public byte[] buffer = new byte[512];
    }

    /// <summary>
    /// One CA sample keyed by time.
    /// </summary>
    class CA_data_struct
    {
        public float time;
        public float current_1;
        public float current_2;
    }

    /// <summary>
    /// Separate buffer allocation per instance, as in the other stream classes.
    /// </summary>
    class CA_data_stream
    {
        public int size;
        public byte[] buffer = new byte[512];
    }   

     /*****************************************************
     *
     * CC struct
     *
     *****************************************************/
    class CC_struct
    {
        /// <summary>
        /// Field list and Size are identical to CA_struct; only TechCode and the constructor's
        /// parameter type differ.
        /// </summary>
        public float TechCode;
        public float Size;//sct总大小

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
        public float FirstPotential;        
        public float SecondPotential;
        public float PulseWidth;        
        public float NumberOfSteps;
        public float SampleInterval;
        public float QuietTime;
        public float Sensitivity;       

        /// <summary>
        /// Mirrors the CA_struct constructor, reading from a CCParameter instead.
        /// </summary>
        public CC_struct(CCParameter cc_para)
        {
            TechCode = 1005;
            Size = 22;//sct总大小

            DummyResistor = GlobalParameter.UseDummyResistor;
            IrPara = GlobalParameter.IRparameter;

            PotentialFilter = cc_para.PotentialFilter;
            We1ConvFilter = cc_para.WE1ConvFilter;
            We1SignalFilter = cc_para.WE1SingleFilter;
            We2ConvFilter = cc_para.WE2ConvFilter;

            We2SignalFilter = cc_para.WE2SingleFilter;
            We2Mode = (float)cc_para.WE2Mode;
            ConstantPotential = cc_para.WE2ConstantPotential;
            DifferencePotential = cc_para.WE2DifferencePotential;
            We2Sensitivity = (float)cc_para.WE2Sensitivity;
            SwapWe1We2 = (float)cc_para.SwapWE2WE1;

            InitialPotential = cc_para.InitialPotential;
            FirstPotential = cc_para.FirstPotential;
            SecondPotential = cc_para.SecondPotential;
            PulseWidth = cc_para.PulseWidth;
            NumberOfSteps = cc_para.NumberOfSteps;
            SampleInterval = cc_para.SampleInterval;
            QuietTime = cc_para.QuietTime;
            Sensitivity = (float)cc_para.Sensitivity;
        }
    }

    /// <summary>
    /// Same layout as the other *_parameter_struct classes.
    /// </summary>
    class CC_parameter_struct
    {
        public float techcode;
        public float result;
        public float Xmax;
        public float Xmin;
        public float Datalength;
        public float Ymax;
        public float Y2max;
        public float timeout;
    }

    class CC_parameter_stream
    {
        public int size;
        public byte[] buffer = new byte[512];
    }

    /// <summary>
    /// CC samples are keyed by time like BE and CA, but carry a fourth value.
    /// </summary>
    class CC_data_struct
    {
        public float time;
        public float current_1;
        public float current_2;
        /// <summary>
        /// Makes this the only *_data_struct with four floats instead of three.
        /// </summary>
        public float current_sum;
    }

    class CC_data_stream
    {
        public int size;
        public byte[] buffer = new byte[512];
    }   


     /*****************************************************
     *
     * CPCR struct
     *
     *****************************************************/
    class CPCR_struct
    {
        /// <summary>
        /// Size 20 is 2 + 2 + 4 + 6 + 6. There is no Sensitivity or QuietTime field here, unlike
        /// CA, CC and CV.
        /// </summary>
        public float TechCode;
        public float Size;//sct总大小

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
        /// CPCR-specific block: start and end currents, scan rate, potential limits and sample
        /// interval.
        /// </summary>
        public float InitialCurrent;
        public float FinalCurrent;        
        public float ScanRate;
        public float HighLimitPotential;        
        public float LowLimitPotential;
        public float SampleInterval;

        /// <summary>
        /// The six CPCR-specific values are copied without casts.
        /// </summary>
        public CPCR_struct(CPCRParameter cpcr_para)
        {
            TechCode = 4006;
            Size = 20;//sct总大小

            DummyResistor = GlobalParameter.UseDummyResistor;
            IrPara = GlobalParameter.IRparameter;

            PotentialFilter = cpcr_para.PotentialFilter;
            We1ConvFilter = cpcr_para.WE1ConvFilter;
            We1SignalFilter = cpcr_para.WE1SingleFilter;
            We2ConvFilter = cpcr_para.WE2ConvFilter;

            We2SignalFilter = cpcr_para.WE2SingleFilter;
            We2Mode = (float)cpcr_para.WE2Mode;
            ConstantPotential = cpcr_para.WE2ConstantPotential;
            DifferencePotential = cpcr_para.WE2DifferencePotential;
            We2Sensitivity = (float)cpcr_para.WE2Sensitivity;
            SwapWe1We2 = (float)cpcr_para.SwapWE2WE1;

            InitialCurrent = cpcr_para.InitialCurrent;
            FinalCurrent = cpcr_para.FinalCurrent;
            ScanRate = cpcr_para.ScanRate;
            HighLimitPotential = cpcr_para.HighLimitPotential;
            LowLimitPotential = cpcr_para.LowLimitPotential;
            SampleInterval = cpcr_para.SampleInterval;
        }
        
    }

    /// <summary>
    /// Same layout as the other *_parameter_struct classes.
    /// </summary>
    class CPCR_parameter_struct
    {
        public float techcode;
        public float result;
        public float Xmax;
        public float Xmin;
        public float Datalength;
        public float Ymax;
        public float Y2max;
        public float timeout;
    }

    class CPCR_parameter_stream
    {
        public int size;
        public byte[] buffer = new byte[512];
    }

    /// <summary>
    /// Keyed by potential rather than time, as are the CP and CV rows.
    /// </summary>
    class CPCR_data_struct
    {
        public float potential;
        public float current_1;
        public float current_2;
    }

    class CPCR_data_stream
    {
        public int size;
        public byte[] buffer = new byte[512];
    }   

   /*****************************************************
   *
   * CP struct
   *
   *****************************************************/
    class CP_struct
    {
        /// <summary>
        /// Size 23 is 2 + 2 + 4 + 6 + 9 CP-specific fields.
        /// </summary>
        public float TechCode;
        public float Size;//sct总大小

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
        /// CP-specific block: currents and times per direction, potential limits, starting
        /// polarity, segment count and sample interval.
        /// </summary>
        public float CathodicCurrent;
        public float AnodicCurrent;        
        public float CathodicTimel;
        public float AnodicTimel;        
        public float HighLimitPotential;
        public float LowLimitPotential;
        public float InitialPolarity;
        public float NumberOfSegments;
        public float SampleInterval;

        /// <summary>
        /// InitialPolarity is the only CP-specific value cast to float.
        /// </summary>
        public CP_struct(CPParameter cp_para)
        {
            TechCode = 4005;
            Size = 23;//sct总大小

            DummyResistor = GlobalParameter.UseDummyResistor;
            IrPara = GlobalParameter.IRparameter;

            PotentialFilter = cp_para.PotentialFilter;
            We1ConvFilter = cp_para.WE1ConvFilter;
            We1SignalFilter = cp_para.WE1SingleFilter;
            We2ConvFilter = cp_para.WE2ConvFilter;

            We2SignalFilter = cp_para.WE2SingleFilter;
            We2Mode = (float)cp_para.WE2Mode;
            ConstantPotential = cp_para.WE2ConstantPotential;
            DifferencePotential = cp_para.WE2DifferencePotential;
            We2Sensitivity = (float)cp_para.WE2Sensitivity;
            SwapWe1We2 = (float)cp_para.SwapWE2WE1;

            CathodicCurrent = cp_para.CathodicCurrent;
            AnodicCurrent = cp_para.AnodicCurrent;
            CathodicTimel = cp_para.CathodicTimel;
            AnodicTimel = cp_para.AnodicTimel;
            HighLimitPotential = cp_para.HighLimitPotential;
            LowLimitPotential = cp_para.LowLimitPotential;
            InitialPolarity = (float)cp_para.InitialPolarity;
            NumberOfSegments = cp_para.NumberOfSegments;
            SampleInterval = cp_para.SampleInterval;
        }       
    }

    /// <summary>
    /// Same layout as the other *_parameter_struct classes.
    /// </summary>
    class CP_parameter_struct
    {
        public float techcode;
        public float result;
        public float Xmax;
        public float Xmin;
        public float Datalength;
        public float Ymax;
        public float Y2max;
        public float timeout;
    }

    class CP_parameter_stream
    {
        public int size;
        public byte[] buffer = new byte[512];
    }

    /// <summary>
    /// One CP sample keyed by potential.
    /// </summary>
    class CP_data_struct
    {
        public float potential;
        public float current_1;
        public float current_2;
    }

    class CP_data_stream
    {
        public int size;
        public byte[] buffer = new byte[512];
    }   

  /*****************************************************
   *
   * CV struct
   *
   *****************************************************/
    class CV_struct
    {
        /// <summary>
        /// The largest record here: Size 24 is 2 + 2 + 4 + 6 + 10 CV-specific fields.
        /// </summary>
        public float TechCode;
        public float Size;//sct总大小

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
        /// CV-specific block: the potentials along the sweep, then rate, segments, sampling, quiet
        /// time and sensitivity.
        /// </summary>
        public float InitialPotential;
        public float FirstVertexPotential;        
        public float SecondVertexPotential;
        public float FinalPotential;        
        public float ScanRate;
        public float SweepSegments;
        public float SampleInterval;
        public float QuietTime;
        public float Sensitivity;
        /// <summary>
        /// The last field of the record, which Size still counts.
        /// </summary>
        public float EnableTerminatePotential;

        /// <summary>
        /// Copies EnableTerminatePotential last, after Sensitivity, matching the field order.
        /// </summary>
        public CV_struct(CVParameter cv_para)
        {
            TechCode = 1000;
            Size = 24;//sct总大小

            DummyResistor = GlobalParameter.UseDummyResistor;
            IrPara = GlobalParameter.IRparameter;

            PotentialFilter = cv_para.PotentialFilter;
            We1ConvFilter = cv_para.WE1ConvFilter;
            We1SignalFilter = cv_para.WE1SingleFilter;
            We2ConvFilter = cv_para.WE2ConvFilter;

            We2SignalFilter = cv_para.WE2SingleFilter;
            We2Mode = (float)cv_para.WE2Mode;
            ConstantPotential = cv_para.WE2ConstantPotential;
            DifferencePotential = cv_para.WE2DifferencePotential;
            We2Sensitivity = (float)cv_para.WE2Sensitivity;
            SwapWe1We2 = (float)cv_para.SwapWE2WE1;

            InitialPotential = cv_para.InitialPotential;
            FirstVertexPotential = cv_para.FirstVertexPotential;
            SecondVertexPotential = cv_para.SecondVertexPotential;
            FinalPotential = cv_para.FinalPotential;
            ScanRate = cv_para.ScanRate;
            SweepSegments = cv_para.SweepSegments;
            SampleInterval = cv_para.SampleInterval;
            QuietTime = cv_para.QuietTime;
            Sensitivity = (float)cv_para.Sensitivity;

            EnableTerminatePotential = cv_para.EnableTerminatePotential;
        }
    }

    /// <summary>
    /// Same layout as the other *_parameter_struct classes.
    /// </summary>
    class CV_parameter_struct
    {
        public float techcode;
        public float result;
        public float Xmax;
        public float Xmin;
        public float Datalength;
        public float Ymax;
        public float Y2max;
        public float timeout;
    }

    class CV_parameter_stream
    {
        public int size;
        public byte[] buffer = new byte[512];
    }

    /// <summary>
    /// One CV sample keyed by potential.
    /// </summary>
    class CV_data_struct
    {
        public float potential;
        public float current_1;
        public float current_2;
    }

    class CV_data_stream
    {
        public int size;
        public byte[] buffer = new byte[512];
    }   
   
}
