/*
 * Builds the impedance settings for code 5000, the code IMP_struct and IMPT_struct also use. The
 * constructor copies the shared electrode settings, frequency and amplitude from an IMPPParameter
 * and fixes the quiet time and sampling values. It leaves OffsetPotential and Sensitivity for
 * set_sensitivity_potential, so the caller completes an instance in two steps.
 */
namespace SECMGUI
{
	class IMPP_struct
	{
		//IMPP参数
		public float TechCode,Size,DummyResistor,IrPara;
		public float PotentialFilter,We1ConvFilter,We1SignalFilter;
		public float We2ConvFilter,We2SignalFilter;
		public float We2Mode,ConstantPotential,DifferencePotential;
		public float We2Sensitivity,SwapWe1We2;

		public float OffsetPotential,Amplitude,Frequency;
		public float QuietTime,Sensitivity;
		public float SamplePreCycles,NumberOfCycles,SweepSegments,SampleInterval,EnableTerminatePotential;
		
		public IMPP_struct(IMPPParameter imp_para)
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

			Frequency=imp_para.Frequency;
			Amplitude=imp_para.Amplitude;
			// QuietTime is fixed at 0 here, not read from imp_para.
			QuietTime=0;
			// The cycle and sampling values are fixed constants, not taken from imp_para. As in
			// IMP_struct, below 1 Hz a single cycle is used: Complex_impedance takes only one there.
			SamplePreCycles=400;
			// This test has to come after Frequency is copied above: 0.5 Hz gives 1 cycle, while
			// 1.0 Hz and up give 10.
			if (Frequency<1.0f)
				NumberOfCycles=1;
			else
				NumberOfCycles=10;
			SweepSegments=2;
			SampleInterval=0.001f;
			EnableTerminatePotential=0;

		}





		/// <summary>
		/// Until this runs, Sensitivity and OffsetPotential keep the default float value 0.
		/// </summary>
		public void set_sensitivity_potential(float a_sensitivity,float a_OffsetPotential)
		{
			Sensitivity=a_sensitivity;
			OffsetPotential=a_OffsetPotential;
		}

	}

	class IMPP_parameter_struct
	{
		public float techcode,result,Xmax,Xmin,Datalength,Ymax,Y2max;
		public float timeout;

  }

	class IMPP_parameter_stream
	{
		public int size;
		public byte[] buffer=new byte[512];
	}

	class IMPP_data_struct
	{
		/// <summary>
		/// Each sample is keyed by a potential, where the IMP record uses a frequency and the IMPT
		/// record a time.
		/// </summary>
		public float potential;
		public float amplitude,phase,real_part,imaginary_part;
	}

	class IMPP_data_stream
	{
		public int size;
		public byte[] buffer=new byte[512];
	}
}
