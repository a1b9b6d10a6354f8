/*
 * Plain data holders: SVParameter keeps one run's settings, with every field a float, including
 * mode and flag values such as WE2Mode and SwapWE2WE1, and pair carries an x/y value pair.
 */
namespace SECMGUI
{
	public class SVParameter
	{
		public float WE2Mode;
		public float WE2ConstantPotential;
		public float WE2DifferencePotential;
		public float WE2Sensitivity;
		public float SwapWE2WE1;
		public float PotentialFilter;
		public float WE1ConvFilter;
		public float WE1SingleFilter;
		public float WE2ConvFilter;
		public float WE2SingleFilter;
		public float InitialPotential;
		public float FinalPotential;
		public float IncrementPotential;
		public float StepPeriod;
		public float SweepSegments;
		public float QuietTime;
		public float Sensitivity;
		public SVParameter()
		{
		}
	}
	
	public class pair //This is a simili structure.
	{
		public double x;
		public double y;
		public pair(){}
		/// <summary>
		/// The parameterless constructor leaves x and y at 0.
		/// </summary>
		public pair(double ax,double ay){x=ax;y=ay;}			
	}
}
