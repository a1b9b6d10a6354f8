/*
 * Holds single-precision settings for a measurement: second working-electrode mode, potentials,
 * sensitivity and swap choice, filter choices, twelve potential/time step pairs, and run values
 * such as cycle count, sample interval and quiet time.
 */
using System;

namespace SECMGUI
{
	public class MPSParameter
	{
		/// <summary>
		/// Mode, swap and cycle-count fields are Single too; no field here is an integer type.
		/// </summary>
		public Single WE2Mode;
		public Single WE2ConstantPotential;
		public Single WE2DifferencePotential;
		public Single WE2Sensitivity;
		public Single SwapWE2WE1;

		public Single PotentialFilter;
		public Single WE1ConvFilter;
		public Single WE1SingleFilter;
		public Single WE2ConvFilter;
		public Single WE2SingleFilter;
		
		/// <summary>
		/// The twelve steps are separate fields rather than an array, so each must be named
		/// individually.
		/// </summary>
		public Single StepPotential1;
		public Single StepTime1;
		public Single StepPotential2;
		public Single StepTime2;
		public Single StepPotential3;
		public Single StepTime3;
		public Single StepPotential4;
		public Single StepTime4;
		public Single StepPotential5;
		public Single StepTime5;
		public Single StepPotential6;
		public Single StepTime6;
		public Single StepPotential7;
		public Single StepTime7;
		public Single StepPotential8;
		public Single StepTime8;
		public Single StepPotential9;
		public Single StepTime9;
		public Single StepPotential10;
		public Single StepTime10;
		public Single StepPotential11;
		public Single StepTime11;
		public Single StepPotential12;
		public Single StepTime12;
		
		public Single InitialPotential;
		public Single NumberOfCycles;
		public Single SampleInterval;
		public Single QuietTime;
		public Single Sensitivity;
	}
}
