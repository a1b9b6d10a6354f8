/*
 * Packs the settings for the technique with code 4001 into floats: one cleaning potential and
 * time, two pulse potentials and widths, a cycle count, quiet time and sensitivity. DPA_struct's
 * constructor copies them with the shared electrode settings from a DPAParameter and reads the
 * dummy-resistor and IR values from GlobalParameter once. The result header, sample record and
 * buffer holders beside it only declare fields.
 */
namespace SECMGUI
{
	class DPA_struct
	{
		//DPA参数
		public float TechCode,Size,DummyResistor,IrPara;
		public float PotentialFilter,We1ConvFilter,We1SignalFilter;
		public float We2ConvFilter,We2SignalFilter;
		public float We2Mode,ConstantPotential,DifferencePotential;
		public float We2Sensitivity,SwapWe1We2;

		public float InitialPotential,CleaningPotential,CleaningTime,FirstPulsePotential,FirstPulseWidth;
		public float SecondPulsePotential,SecondPulseWidth;
		public float NumberOfCycles,QuietTime,Sensitivity;
		
		/// <summary>
		/// Size matches the float field count: 14 shared plus 10 DPA fields give 24.
		/// </summary>
		public DPA_struct(DPAParameter dpa_para)
		{
			TechCode=4001;
			Size=24;
			DummyResistor=GlobalParameter.UseDummyResistor;
			IrPara=GlobalParameter.IRparameter;

			PotentialFilter=dpa_para.PotentialFilter;
			We1ConvFilter=dpa_para.WE1ConvFilter;
			We1SignalFilter=dpa_para.WE1SingleFilter;
			We2ConvFilter=dpa_para.WE2ConvFilter;
			We2SignalFilter=dpa_para.WE2SingleFilter;
			We2Mode=dpa_para.WE2Mode;
			ConstantPotential=dpa_para.WE2ConstantPotential;
			DifferencePotential=dpa_para.WE2DifferencePotential;
			We2Sensitivity=dpa_para.WE2Sensitivity;
			SwapWe1We2=dpa_para.SwapWE2WE1;

			InitialPotential=dpa_para.InitialPotential;
			CleaningPotential=dpa_para.CleaningPotential;
			CleaningTime=dpa_para.CleaningTime;
			FirstPulsePotential=dpa_para.FirstPulsePotential;
			FirstPulseWidth=dpa_para.FirstPulseWidth;
			SecondPulsePotential=dpa_para.SecondPulsePotential;
			SecondPulseWidth=dpa_para.SecondPulseWidth;
			NumberOfCycles=dpa_para.NumberOfCycles;
			QuietTime=dpa_para.QuietTime;
			Sensitivity=dpa_para.Sensitivity;
		}
	}

	class DPA_parameter_struct
	{
		public float techcode,result,Xmax,Xmin,Datalength,Ymax,Y2max;
		public float timeout;
	}

	class DPA_parameter_stream
	{
		public int size;
		public byte[] buffer=new byte[512];
	}

	class DPA_data_struct
	{
		/// <summary>
		/// Unlike the DDPA record, each sample starts with a potential rather than a time and has
		/// no third current.
		/// </summary>
		public float potential;
		public float current_1,current_2;
	}

	class DPA_data_stream
	{
		public int size;
		public byte[] buffer=new byte[512];
	}
}
