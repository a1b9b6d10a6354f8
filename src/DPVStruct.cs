/*
 * Packs the settings for the technique with code 2000 into floats: a sweep from initial to final
 * potential in increments, with one pulse amplitude, width and period and a sample width.
 * DPV_struct's constructor copies these and the shared electrode settings from a DPVParameter, and
 * reads the dummy-resistor and IR values from GlobalParameter once. The neighbouring classes only
 * declare fields.
 */
namespace SECMGUI
{
	class DPV_struct
	{
		//DPV参数
		public float TechCode,Size,DummyResistor,IrPara;
		public float PotentialFilter,We1ConvFilter,We1SignalFilter;
		public float We2ConvFilter,We2SignalFilter;
		public float We2Mode,ConstantPotential,DifferencePotential;
		public float We2Sensitivity,SwapWe1We2;

		public float InitialPotential,FinalPotential,IncrementPotential;
		public float Amplitude,PulseWidth,PulsePeriod,SampleWidth,QuietTime,Sensitivity;
		
		/// <summary>
		/// Size matches the float field count: 14 shared plus 9 DPV fields give 23, one fewer than
		/// DNPV, which has two pulse widths.
		/// </summary>
		public DPV_struct(DPVParameter dpv_para)
		{
			TechCode=2000;
			Size=23;
			DummyResistor=GlobalParameter.UseDummyResistor;
			IrPara=GlobalParameter.IRparameter;

			PotentialFilter=dpv_para.PotentialFilter;
			We1ConvFilter=dpv_para.WE1ConvFilter;
			We1SignalFilter=dpv_para.WE1SingleFilter;
			We2ConvFilter=dpv_para.WE2ConvFilter;
			We2SignalFilter=dpv_para.WE2SingleFilter;
			We2Mode=dpv_para.WE2Mode;
			ConstantPotential=dpv_para.WE2ConstantPotential;
			DifferencePotential=dpv_para.WE2DifferencePotential;
			We2Sensitivity=dpv_para.WE2Sensitivity;
			SwapWe1We2=dpv_para.SwapWE2WE1;

			InitialPotential=dpv_para.InitialPotential;
			FinalPotential=dpv_para.FinalPotential;
			IncrementPotential=dpv_para.IncrementPotential;
			Amplitude=dpv_para.Amplitude;
			PulseWidth=dpv_para.PulseWidth;
			PulsePeriod=dpv_para.PulsePeriod;
			SampleWidth=dpv_para.SampleWidth;
			QuietTime=dpv_para.QuietTime;
			Sensitivity=dpv_para.Sensitivity;
		}
	}

	class DPV_parameter_struct
	{
		public float techcode,result,Xmax,Xmin,Datalength,Ymax,Y2max;
		public float timeout;

	}

	class DPV_parameter_stream
	{
		public int size;
		public byte[] buffer=new byte[512];
	}

	class DPV_data_struct
	{
		/// <summary>
		/// Each sample here starts with a time, whereas the DNPV, LSV and IPAD records start with a
		/// potential.
		/// </summary>
		public float time;
		public float current_1,current_2;
	}

	class DPV_data_stream
	{
		public int size;
		public byte[] buffer=new byte[512];
	}
}
