/*
 * Packs the settings for the technique with code 1001 into floats: the shared electrode settings
 * plus initial and final potentials, scan rate, sample interval, quiet time and sensitivity.
 * LSV_struct's constructor copies them from an LSVParameter and takes the dummy-resistor and IR
 * values from GlobalParameter when it runs. The other classes only declare fields.
 */
namespace SECMGUI
{
	class LSV_struct
	{
		//LSV参数
		public float TechCode,Size,DummyResistor,IrPara;
		public float PotentialFilter,We1ConvFilter,We1SignalFilter;
		public float We2ConvFilter,We2SignalFilter;
		public float We2Mode,ConstantPotential,DifferencePotential;
		public float We2Sensitivity,SwapWe1We2;

		public float InitialPotential,FinalPotential,ScanRate,SampleInterval,QuietTime,Sensitivity;
		
		/// <summary>
		/// Size matches the float field count: 14 shared plus 6 LSV fields give 20.
		/// </summary>
		public LSV_struct(LSVParameter lsv_para)
		{
			TechCode=1001;
			Size=20;
			DummyResistor=GlobalParameter.UseDummyResistor;
			IrPara=GlobalParameter.IRparameter;

			PotentialFilter=lsv_para.PotentialFilter;
			We1ConvFilter=lsv_para.WE1ConvFilter;
			We1SignalFilter=lsv_para.WE1SingleFilter;
			We2ConvFilter=lsv_para.WE2ConvFilter;
			We2SignalFilter=lsv_para.WE2SingleFilter;
			We2Mode=lsv_para.WE2Mode;
			ConstantPotential=lsv_para.WE2ConstantPotential;
			DifferencePotential=lsv_para.WE2DifferencePotential;
			We2Sensitivity=lsv_para.WE2Sensitivity;
			SwapWe1We2=lsv_para.SwapWE2WE1;

			InitialPotential=lsv_para.InitialPotential;
			FinalPotential=lsv_para.FinalPotential;
			ScanRate=lsv_para.ScanRate;
			SampleInterval=lsv_para.SampleInterval;
			QuietTime=lsv_para.QuietTime;
			Sensitivity=lsv_para.Sensitivity;
		}
	}

	class LSV_parameter_struct
	{
		public float techcode,result,Xmax,Xmin,Datalength,Ymax,Y2max;
		public float timeout;
	}

	class LSV_parameter_stream
	{
		public int size;
		public byte[] buffer=new byte[512];
	}

	class LSV_data_struct
	{
		/// <summary>
		/// Each sample is a potential with two currents.
		/// </summary>
		public float potential;
		public float current_1,current_2;
	}

	class LSV_data_stream
	{
		public int size;
		public byte[] buffer=new byte[512];
	}
}
