/*
 * Holds one set of step-experiment settings as public float fields with no behaviour of its own:
 * second-working-electrode options, filter choices, twelve numbered current and time step pairs, a
 * cycle count, and sampling, quiet-time and potential-limit values. Mode-like settings such as
 * WE2Mode and SwapWE2WE1 are also stored as floats.
 */
using System.Windows.Forms;
using ZedGraph;

namespace SECMGUI
{
    /// <summary>
    /// Step defination.
    /// </summary>
    public class MCSParameter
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

        /// <summary>
        /// Steps pair by number, StepCurrentN with StepTimeN. They are separate fields rather than
        /// arrays, so any code that walks the steps has to name each of the twelve pairs.
        /// </summary>
        public float StepCurrent1;
        public float StepTime1;
        public float StepCurrent2;
        public float StepTime2;
        public float StepCurrent3;
        public float StepTime3;
        public float StepCurrent4;
        public float StepTime4;
        public float StepCurrent5;
        public float StepTime5;
        public float StepCurrent6;
        public float StepTime6;
        public float StepCurrent7;
        public float StepTime7;
        public float StepCurrent8;
        public float StepTime8;
        public float StepCurrent9;
        public float StepTime9;
        public float StepCurrent10;
        public float StepTime10;
        public float StepCurrent11;
        public float StepTime11;
        public float StepCurrent12;
        public float StepTime12;

        public float NumberOfCycles;

        public float SampleInterval;
        public float QuietTime;
        public float HighLimitPotential;
        public float LowLimitPotential;
    }

   
}
