/*
 * Packs the settings for the technique with code 1007 into floats: the shared electrode settings
 * plus an initial potential, run time, sample interval, quiet time and sensitivity. ITC_struct's
 * constructor copies them from an ITCParameter and takes the dummy-resistor and IR values from
 * GlobalParameter at that moment. The other classes only declare fields.
 */
namespace SECMGUI
{
	class ITC_struct
	{
		//ITC参数
		public float TechCode,Size,DummyResistor,IrPara;
		public float PotentialFilter,We1ConvFilter,We1SignalFilter;
		public float We2ConvFilter,We2SignalFilter;
		public float We2Mode,ConstantPotential,DifferencePotential;
		public float We2Sensitivity,SwapWe1We2;

		public float InitialPotential,RunTime,SampleInterval,QuietTime,Sensitivity;
		
		/// <summary>
		/// Size matches the float field count: 14 shared plus 5 ITC fields give 19.
		/// </summary>
		public ITC_struct(ITCParameter itc_para)
		{
			TechCode=1007;
			Size=19;
			DummyResistor=GlobalParameter.UseDummyResistor;
			IrPara=GlobalParameter.IRparameter;

			PotentialFilter=itc_para.PotentialFilter;
			We1ConvFilter=itc_para.WE1ConvFilter;
			We1SignalFilter=itc_para.WE1SingleFilter;
			We2ConvFilter=itc_para.WE2ConvFilter;
			We2SignalFilter=itc_para.WE2SingleFilter;
			We2Mode=itc_para.WE2Mode;
			ConstantPotential=itc_para.WE2ConstantPotential;
			DifferencePotential=itc_para.WE2DifferencePotential;
			We2Sensitivity=itc_para.WE2Sensitivity;
			SwapWe1We2=itc_para.SwapWE2WE1;

			InitialPotential=itc_para.InitialPotential;
			RunTime=itc_para.RunTime;
			SampleInterval=itc_para.SampleInterval;
			QuietTime=itc_para.QuietTime;
			Sensitivity=itc_para.Sensitivity;
		}
	}

	class ITC_parameter_struct
	{
		public float techcode,result,Xmax,Xmin,Datalength,Ymax,Y2max;
		public float timeout;
	}

	class ITC_parameter_stream
	{
		public int size;
		public byte[] buffer=new byte[512];
	}

	class ITC_data_struct
	{
		/// <summary>
		/// Each sample is a time with two currents.
		/// </summary>
		public float time;
		public float current_1,current_2;
	}

	class ITC_data_stream
	{
		public int size;
		public byte[] buffer=new byte[512];
	}
}
