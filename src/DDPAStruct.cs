/*
 * Packs the settings for the technique with code 4002 into a flat set of floats, beside a result
 * header, a sample record and two size-plus-buffer holders. DDPA_struct's constructor copies the
 * shared filter and second-electrode settings and the two cleaning steps and four pulses from a
 * DDPAParameter. It reads the dummy-resistor and IR values from GlobalParameter at that moment, so
 * later global changes do not reach an existing instance. The other classes only declare fields.
 */
namespace SECMGUI
{
	class DDPA_struct
	{
		//DDPA参数
		public float TechCode,Size,DummyResistor,IrPara;
		public float PotentialFilter,We1ConvFilter,We1SignalFilter;
		public float We2ConvFilter,We2SignalFilter;
		public float We2Mode,ConstantPotential,DifferencePotential;
		public float We2Sensitivity,SwapWe1We2;

		public float InitialPotential,FirstCleaningPotential,FirstCleaningTime,FirstPulsePotential,FirstPulseWidth;
		public float SecondPulsePotential,SecondPulseWidth,SecondCleaningPotential,SecondCleaningTime;
		public float ThirdPulsePotential,ThirdPulseWidth,FourthPulsePotential,FourthPulseWidth;
		public float NumberOfCycles,QuietTime,Sensitivity;
		
		/// <summary>
		/// Size equals the number of float fields in this class, TechCode and Size included: 14
		/// shared plus 16 DDPA fields give 30, so adding a field means raising Size with it.
		/// </summary>
		public DDPA_struct(DDPAParameter ddpa_para)
		{
			TechCode=4002;
			Size=30;
			DummyResistor=GlobalParameter.UseDummyResistor;
			IrPara=GlobalParameter.IRparameter;

			PotentialFilter=ddpa_para.PotentialFilter;
			We1ConvFilter=ddpa_para.WE1ConvFilter;
			We1SignalFilter=ddpa_para.WE1SingleFilter;
			We2ConvFilter=ddpa_para.WE2ConvFilter;
			We2SignalFilter=ddpa_para.WE2SingleFilter;
			We2Mode=ddpa_para.WE2Mode;
			ConstantPotential=ddpa_para.WE2ConstantPotential;
			DifferencePotential=ddpa_para.WE2DifferencePotential;
			We2Sensitivity=ddpa_para.WE2Sensitivity;
			SwapWe1We2=ddpa_para.SwapWE2WE1;

			InitialPotential=ddpa_para.InitialPotential;
			FirstCleaningPotential=ddpa_para.FirstCleaningPotential;
			FirstCleaningTime=ddpa_para.FirstCleaningTime;
			FirstPulsePotential=ddpa_para.FirstPulsePotential;
			FirstPulseWidth=ddpa_para.FirstPulseWidth;
			SecondPulsePotential=ddpa_para.SecondPulsePotential;
			SecondPulseWidth=ddpa_para.SecondPulseWidth;
			SecondCleaningPotential=ddpa_para.SecondCleaningPotential;
			SecondCleaningTime=ddpa_para.SecondCleaningTime;
			ThirdPulsePotential=ddpa_para.ThirdPulsePotential;
			ThirdPulseWidth=ddpa_para.ThirdPulseWidth;
			FourthPulsePotential=ddpa_para.FourthPulsePotential;
			FourthPulseWidth=ddpa_para.FourthPulseWidth;

			NumberOfCycles=ddpa_para.NumberOfCycles;
			QuietTime=ddpa_para.QuietTime;
			Sensitivity=ddpa_para.Sensitivity;
		}
	}

	class DDPA_parameter_struct
	{
		public float techcode,result,Xmax,Xmin,Datalength,Ymax,Y2max;
		public float timeout;

	}

	class DDPA_parameter_stream
	{
		public int size;
		/// <summary>
		/// The 512-byte array holds 128 four-byte floats, and size is a separate count, not the
		/// array length.
		/// </summary>
		public byte[] buffer=new byte[512];
	}

	class DDPA_data_struct
	{
		public float time;
		public float current_1,current_2,current_sub;
	}

	class DDPA_data_stream
	{
		public int size;
		public byte[] buffer=new byte[512];
	}
}
