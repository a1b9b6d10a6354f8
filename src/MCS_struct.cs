/*
 * Packs the settings for the technique with code 4007 into floats. After the shared electrode and
 * filter settings come twelve current-and-time step pairs, a cycle count, a sample interval, a
 * quiet time, and high and low potential limits. The constructor copies every one of these from an
 * MCSParameter and reads the dummy-resistor and IR values from GlobalParameter at that moment. No
 * header, sample record or buffer holder is declared beside it.
 */
namespace SECMGUI
{
	class MCS_struct
	{
		//MCS参数
		public float TechCode,Size,DummyResistor,IrPara;
		public float PotentialFilter,We1ConvFilter,We1SignalFilter;
		public float We2ConvFilter,We2SignalFilter;
		public float We2Mode,ConstantPotential,DifferencePotential;
		public float We2Sensitivity,SwapWe1We2;

		/// <summary>
		/// The steps are twelve numbered fields rather than an array, so each pair is copied by
		/// name in the constructor and the count is fixed at twelve.
		/// </summary>
		public float StepCurrent1,StepTime1,StepCurrent2,StepTime2,StepCurrent3,StepTime3;
		public float StepCurrent4,StepTime4,StepCurrent5,StepTime5,StepCurrent6,StepTime6;
		public float StepCurrent7,StepTime7,StepCurrent8,StepTime8,StepCurrent9,StepTime9;
		public float StepCurrent10,StepTime10,StepCurrent11,StepTime11,StepCurrent12,StepTime12;
		public float NumberOfCycles;
		/// <summary>
		/// Unlike the other technique classes this one has no Sensitivity field and adds potential
		/// limits instead.
		/// </summary>
		public float SampleInterval,QuietTime,HighLimitPotential,LowLimitPotential;
		
		/// <summary>
		/// Size matches the float field count: 14 shared, 24 step, 1 cycle and 4 trailing fields
		/// give 43, so a new step pair means raising Size by 2.
		/// </summary>
		public MCS_struct(MCSParameter mcs_para)
		{
			TechCode=4007;
			Size=43;
			DummyResistor=GlobalParameter.UseDummyResistor;
			IrPara=GlobalParameter.IRparameter;

			PotentialFilter=mcs_para.PotentialFilter;
			We1ConvFilter=mcs_para.WE1ConvFilter;
			We1SignalFilter=mcs_para.WE1SingleFilter;
			We2ConvFilter=mcs_para.WE2ConvFilter;
			We2SignalFilter=mcs_para.WE2SingleFilter;
			We2Mode=mcs_para.WE2Mode;
			ConstantPotential=mcs_para.WE2ConstantPotential;
			DifferencePotential=mcs_para.WE2DifferencePotential;
			We2Sensitivity=mcs_para.WE2Sensitivity;
			SwapWe1We2=mcs_para.SwapWE2WE1;

			StepCurrent1=mcs_para.StepCurrent1;
			StepTime1=mcs_para.StepTime1;
			StepCurrent2=mcs_para.StepCurrent2;
			StepTime2=mcs_para.StepTime2;
			StepCurrent3=mcs_para.StepCurrent3;
			StepTime3=mcs_para.StepTime3;
			StepCurrent4=mcs_para.StepCurrent4;
			StepTime4=mcs_para.StepTime4;
			StepCurrent5=mcs_para.StepCurrent5;
			StepTime5=mcs_para.StepTime5;
			StepCurrent6=mcs_para.StepCurrent6;
			StepTime6=mcs_para.StepTime6;
			StepCurrent7=mcs_para.StepCurrent7;
			StepTime7=mcs_para.StepTime7;
			StepCurrent8=mcs_para.StepCurrent8;
			StepTime8=mcs_para.StepTime8;
			StepCurrent9=mcs_para.StepCurrent9;
			StepTime9=mcs_para.StepTime9;
			StepCurrent10=mcs_para.StepCurrent10;
			StepTime10=mcs_para.StepTime10;
			StepCurrent11=mcs_para.StepCurrent11;
			StepTime11=mcs_para.StepTime11;
			StepCurrent12=mcs_para.StepCurrent12;
			StepTime12=mcs_para.StepTime12;
			
			NumberOfCycles=mcs_para.NumberOfCycles;
			SampleInterval=mcs_para.SampleInterval;
			QuietTime=mcs_para.QuietTime;
			HighLimitPotential=mcs_para.HighLimitPotential;
			LowLimitPotential=mcs_para.LowLimitPotential;
		}
	}
}
