/*
 * Packs the settings for the technique with code 2002 into floats, beside a result header, a
 * sample record of a potential and two currents, and two size-plus-buffer holders. DNPV_struct's
 * constructor copies the shared filter and second-electrode settings and the sweep and two-pulse
 * values from a DNPVParameter. It takes the dummy-resistor and IR values from GlobalParameter as
 * they stand at that moment.
 */
namespace SECMGUI
{
	class DNPV_struct
	{
		//DNPV参数
		public float TechCode,Size,DummyResistor,IrPara;
		public float PotentialFilter,We1ConvFilter,We1SignalFilter;
		public float We2ConvFilter,We2SignalFilter;
		public float We2Mode,ConstantPotential,DifferencePotential;
		public float We2Sensitivity,SwapWe1We2;

		public float InitialPotential,FinalPotential,IncrementPotential;
		public float Amplitude,FirstPulseWidth,SecondPulseWidth;
		public float PulsePeriod,SampleWidth,QuietTime,Sensitivity;
		
		/// <summary>
		/// Size matches the float field count, TechCode and Size included: 14 shared plus 10 DNPV
		/// fields give 24.
		/// </summary>
		public DNPV_struct(DNPVParameter dnpv_para)
		{
			TechCode=2002;
			Size=24;
			DummyResistor=GlobalParameter.UseDummyResistor;
			IrPara=GlobalParameter.IRparameter;

			PotentialFilter=dnpv_para.PotentialFilter;
			We1ConvFilter=dnpv_para.WE1ConvFilter;
			We1SignalFilter=dnpv_para.WE1SingleFilter;
			We2ConvFilter=dnpv_para.WE2ConvFilter;
			We2SignalFilter=dnpv_para.WE2SingleFilter;
			We2Mode=dnpv_para.WE2Mode;
			ConstantPotential=dnpv_para.WE2ConstantPotential;
			DifferencePotential=dnpv_para.WE2DifferencePotential;
			We2Sensitivity=dnpv_para.WE2Sensitivity;
			SwapWe1We2=dnpv_para.SwapWE2WE1;

			InitialPotential=dnpv_para.InitialPotential;
			FinalPotential=dnpv_para.FinalPotential;
			IncrementPotential=dnpv_para.IncrementPotential;
			Amplitude=dnpv_para.Amplitude;
			FirstPulseWidth=dnpv_para.FirstPulseWidth;
			SecondPulseWidth=dnpv_para.SecondPulseWidth;
			PulsePeriod=dnpv_para.PulsePeriod;
			SampleWidth=dnpv_para.SampleWidth;
			QuietTime=dnpv_para.QuietTime;
			Sensitivity=dnpv_para.Sensitivity;
		}
	}

	class DNPV_parameter_struct
	{
		public float techcode,result,Xmax,Xmin,Datalength,Ymax,Y2max;
		public float timeout;
	}

	class DNPV_parameter_stream
	{
		public int size;
		/// <summary>
		/// Fixed at 512 bytes, room for 128 floats, whatever size holds.
		/// </summary>
		public byte[] buffer=new byte[512];
	}

	class DNPV_data_struct
	{
		public float potential;
		public float current_1,current_2;
	}

	class DNPV_data_stream
	{
		public int size;
		public byte[] buffer=new byte[512];
	}
}
