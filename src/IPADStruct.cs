/*
 * Packs the settings for the technique with code 4004 into floats. They include an initial
 * potential and hold time, a forward scan to a peak and a reverse scan to a return potential, and
 * a hold step. Oxidation and reduction potentials with times follow, then a cycle count.
 * IPAD_struct's constructor copies them with the shared electrode settings from an IPADParameter
 * and reads the dummy-resistor and IR values from GlobalParameter once. The header, sample record
 * and buffer holders only declare fields.
 */
namespace SECMGUI
{
	class IPAD_struct
	{
		//IPAD参数
		public float TechCode,Size,DummyResistor,IrPara;
		public float PotentialFilter,We1ConvFilter,We1SignalFilter;
		public float We2ConvFilter,We2SignalFilter;
		public float We2Mode,ConstantPotential,DifferencePotential;
		public float We2Sensitivity,SwapWe1We2;

		public float InitialPotential,InitialPotentialHoldTime,PeakPotential,ForwardScanTime;
		public float ReturnPotential,ReverseScanTime,HoldPotential,HoldPotentialHoldTime;
		public float OxidationPotential,OxidationTime,ReductionPotential,ReductionTime;
		public float NumberOfCycles,QuietTime,Sensitivity;
		
		/// <summary>
		/// Size matches the float field count: 14 shared plus 15 IPAD fields give 29, so adding a
		/// field means raising Size with it.
		/// </summary>
		public IPAD_struct(IPADParameter ipad_para)
		{
			TechCode=4004;
			Size=29;
			DummyResistor=GlobalParameter.UseDummyResistor;
			IrPara=GlobalParameter.IRparameter;

			PotentialFilter=ipad_para.PotentialFilter;
			We1ConvFilter=ipad_para.WE1ConvFilter;
			We1SignalFilter=ipad_para.WE1SingleFilter;
			We2ConvFilter=ipad_para.WE2ConvFilter;
			We2SignalFilter=ipad_para.WE2SingleFilter;
			We2Mode=ipad_para.WE2Mode;
			ConstantPotential=ipad_para.WE2ConstantPotential;
			DifferencePotential=ipad_para.WE2DifferencePotential;
			We2Sensitivity=ipad_para.WE2Sensitivity;
			SwapWe1We2=ipad_para.SwapWE2WE1;

			InitialPotential=ipad_para.InitialPotential;
			InitialPotentialHoldTime=ipad_para.InitialPotentialHoldTime;
			PeakPotential=ipad_para.PeakPotential;
			ForwardScanTime=ipad_para.ForwardScanTime;
			ReturnPotential=ipad_para.ReturnPotential;
			ReverseScanTime=ipad_para.ReverseScanTime;
			HoldPotential=ipad_para.HoldPotential;
			HoldPotentialHoldTime=ipad_para.HoldPotentialHoldTime;
			OxidationPotential=ipad_para.OxidationPotential;
			OxidationTime=ipad_para.OxidationTime;
			ReductionPotential=ipad_para.ReductionPotential;
			ReductionTime=ipad_para.ReductionTime;
			NumberOfCycles=ipad_para.NumberOfCycles;
			QuietTime=ipad_para.QuietTime;
			Sensitivity=ipad_para.Sensitivity;
		}
	}

	class IPAD_parameter_struct
	{
		public float techcode,result,Xmax,Xmin,Datalength,Ymax,Y2max;
		public float timeout;
	}

	class IPAD_parameter_stream
	{
		public int size;
		public byte[] buffer=new byte[512];
	}

	class IPAD_data_struct
	{
		/// <summary>
		/// Each sample holds a potential and two currents, the same layout as the LSV and DNPV
		/// records.
		/// </summary>
		public float potential;
		public float current_1,current_2;
	}

	class IPAD_data_stream
	{
		public int size;
		public byte[] buffer=new byte[512];
	}
}
