/*
 * Holds one group of settings as public float fields with no behavior of its own; TechniqueData
 * stores and hands out a shared instance through setTPParameter and getTPParameter.
 */
using System.Xml.Serialization;

using System.Windows.Forms;



namespace SECMGUI
{
    public class TPParameter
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
        public float FinalPotentialHoldTime;
        public float ScanRate;
        public float SweepSegments;
        public float SampleInterval;
        public float QuietTime;
        public float Sensitivity;

        /// <summary>
        /// The empty body leaves every field at 0f until a caller assigns it after construction.
        /// </summary>
        public TPParameter()
        {

        }
    }
}
