/*
 * Builds the impedance settings for code 5000 whose samples are keyed by time. The constructor
 * copies the shared electrode settings, offset potential and amplitude from an IMPTParameter and
 * fixes the sampling values, with a provisional cycle count of 10. set_frequency_sensitivity then
 * sets frequency and sensitivity, both 0 until then, and replaces that cycle count.
 */
namespace SECMGUI
{
	class IMPT_struct
	{
		//IMPT参数
		public float TechCode,Size,DummyResistor,IrPara;
		public float PotentialFilter,We1ConvFilter,We1SignalFilter;
		public float We2ConvFilter,We2SignalFilter;
		public float We2Mode,ConstantPotential,DifferencePotential;
		public float We2Sensitivity,SwapWe1We2;

		public float OffsetPotential,Amplitude,Frequency;
		public float QuietTime,Sensitivity;
		public float SamplePreCycles,NumberOfCycles,SweepSegments,SampleInterval,EnableTerminatePotential;
		
		/// <summary>
		/// TechCode 5000 and Size 24 match IMP_struct and IMPP_struct, and all three declare the
		/// same 24 fields: 14 shared and 10 impedance ones.
		/// </summary>
		public IMPT_struct(IMPTParameter imp_para)
		{
			TechCode=5000;
			Size=24;
			DummyResistor=GlobalParameter.UseDummyResistor;
			IrPara=GlobalParameter.IRparameter;

			PotentialFilter=imp_para.PotentialFilter;
			We1ConvFilter=imp_para.WE1ConvFilter;
			We1SignalFilter=imp_para.WE1SingleFilter;
			We2ConvFilter=imp_para.WE2ConvFilter;
			We2SignalFilter=imp_para.WE2SingleFilter;
			We2Mode=imp_para.WE2Mode;
			ConstantPotential=imp_para.WE2ConstantPotential;
			DifferencePotential=imp_para.WE2DifferencePotential;
			We2Sensitivity=imp_para.WE2Sensitivity;
			SwapWe1We2=imp_para.SwapWE2WE1;

			OffsetPotential=imp_para.OffsetPotential;
			Amplitude=imp_para.Amplitude;
		  QuietTime=0;
			SamplePreCycles=400;
			// NumberOfCycles is set with the frequency in set_frequency_sensitivity.
			NumberOfCycles=10;
			SweepSegments=2;
			SampleInterval=0.001f;
			EnableTerminatePotential=0;

		}



		/// <summary>
		/// As in the IMP version, below 1 Hz a single cycle is used and from 1.0 upward ten.
		/// </summary>
		public void set_frequency_sensitivity(float a_frequency,float a_sensitivity)
		{
			Frequency=a_frequency;
			Sensitivity=a_sensitivity;
			// Example: a_frequency 0.999 replaces the constructor's 10 cycles with 1.
			if (Frequency<1.0f)
				NumberOfCycles=1;
			else
				NumberOfCycles=10;
		}

	}

	class IMPT_parameter_struct
	{
		public float techcode,result,Xmax,Xmin,Datalength,Ymax,Y2max;
		public float timeout;

	}

	class IMPT_parameter_stream
	{
		public int size;
		public byte[] buffer=new byte[512];
	}

	class IMPT_data_struct
	{
		/// <summary>
		/// Each sample is keyed by time, with the same four impedance values as the IMP record.
		/// </summary>
		public float time;
		public float amplitude,phase,real_part,imaginary_part;
	}

	class IMPT_data_stream
	{
		public int size;
		public byte[] buffer=new byte[512];
	}
}
