/*
 * Holds the DPV and DPA parameter sets as plain public float fields, with no checks, plus a small
 * holder for a CV data list. The DPV controller reads these values through TechniqueData and
 * converts WE2Mode to int to choose the graph layout.
 */
using System.Collections.Generic;
using ZedGraph;
using System.Windows.Forms;

namespace SECMGUI
{
    //DPV 控制器
    #region
    public class DPVParameter
    {
        /// <summary>
        /// Stored as a float. DPVControl casts it to int and compares it with the
        /// ALLConfig.WE2_mode values, so the fraction is dropped before matching.
        /// </summary>
        public float WE2Mode;                    //值模式代码
        public float WE2ConstantPotential;       //常电势模式下电势值 mv
        public float WE2DifferencePotential;     //差电势模式下电势差 mv
        public float WE2Sensitivity;             //WE2灵敏度值
        public float SwapWE2WE1;
        public float PotentialFilter;
        public float WE1ConvFilter;
        public float WE1SingleFilter;
        public float WE2ConvFilter;
        public float WE2SingleFilter;
        public float InitialPotential;
        public float FinalPotential;
        public float IncrementPotential;
        public float Amplitude;
        public float PulseWidth;
        public float PulsePeriod;

        public float SampleWidth;   //差分脉冲特殊
        public float QuietTime;
        /// <summary>
        /// DPVControl.set_sensitivity copies this into the shared IRData before the parameters are
        /// sent.
        /// </summary>
        public float Sensitivity;
    }

    /// <summary>
    /// DPA参数结构
    /// </summary>
    public class DPAParameter
    {
        public float WE2Mode;                    //值模式代码
        public float WE2ConstantPotential;       //常电势模式下电势值 mv
        public float WE2DifferencePotential;     //差电势模式下电势差 mv
        public float WE2Sensitivity;             //WE2灵敏度值
        public float SwapWE2WE1;
        public float PotentialFilter;
        public float WE1ConvFilter;
        public float WE1SingleFilter;
        public float WE2ConvFilter;
        public float WE2SingleFilter;
        public float InitialPotential;
        public float CleaningPotential;
        public float CleaningTime;
        public float FirstPulsePotential;
        public float FirstPulseWidth;
        public float SecondPulsePotential;
        public float SecondPulseWidth;
        public float NumberOfCycles;
        public float QuietTime;
        public float Sensitivity;
    }
    #endregion

    //CV数据管理器
    internal class CVDataControl
    {
        /// <summary>
        /// Null until set_cv_data is called. get_process_data returns this same list reference, so
        /// changes made through either side are shared.
        /// </summary>
        List<CV_data_struct> m_cv_data;

        /// <summary>
        /// 设置电流数值
        /// </summary>
        /// <param name="cv_data"></param>
        public void set_cv_data(List<CV_data_struct> cv_data)
        {
            m_cv_data = cv_data;
        }

        /// <summary>
        /// 获得电流数组
        /// </summary>
        /// <returns></returns>
        public List<CV_data_struct> get_process_data()
        {
            return m_cv_data;
        }
    }
}
