/*
 * Converts PSCCC experiment parameters and X/Y/Z records to and from a flat float list for bin
 * files, and builds bilingual caption rows for text export. Callers first hand over parameters and
 * records with save_export_init; experiment_data_to_save_bin and experiment_data_to_export_data
 * then read that stored state. load_bin keeps the incoming list and a read position in fields: the
 * 26 parameters are read from the front in the same order bin_parameter_to_list writes them, and
 * reading then continues with the records from where the parameters stopped.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace SECMGUI
{
    /// <summary>
    /// 文件读写类
    /// </summary>
    class PSCCCFileControl
    {
        /// <summary>
        /// 初始化保存实验参数
        /// </summary>
        /// <param name="psccc_data"></param>
        /// <param name="para"></param>
        public void save_export_init(List<PSCCC_data_struct> psccc_data, PSCCCParameter para)
        {
            m_para = para;
            // The record list is kept by reference, so records added to the caller's list
            // afterwards are included in the next save or export.
            m_psccc_data = psccc_data;
        }
        /// <summary>
        /// 把数据存入一个List传递给file类来用于保存bin文件
        /// </summary>
        /// <param name="data">数据1：采样数据</param>
        public void experiment_data_to_save_bin(ref List<List<float>> data, ref List<float> para)
        {
            // m_psccc_data is null until save_export_init runs, so calling this first throws
            // NullReferenceException. Records go into data before parameters go into para, and
            // both lists are appended to, not cleared.
            data_struct_to_list_data(ref data);
            bin_parameter_to_list(ref para);
        }
        /// <summary>
        /// 把实验参数pscca，编码为float list,保存在bin文件中
        /// </summary>
        /// <param name="para"></param>
        private void bin_parameter_to_list(ref List<float> para)
        {
            // This is the 26-float header layout. list_to_bin_parameter reads it back in exactly
            // this order, so adding, removing or reordering a field here has to be mirrored there,
            // or a file written under one order loads into the wrong fields under the other.
            para.Add(m_para.WE2Mode);
            para.Add(m_para.WE2ConstantPotential);
            para.Add(m_para.WE2DifferencePotential);
            para.Add(m_para.WE2Sensitivity);
            para.Add(m_para.SwapWE2WE1);
            para.Add(m_para.PotentialFilter);
            para.Add(m_para.WE1ConvFilter);
            para.Add(m_para.WE1SingleFilter);
            para.Add(m_para.WE2ConvFilter);
            para.Add(m_para.WE2SingleFilter);
            para.Add(m_para.ProbePotential);
            para.Add(m_para.Sensitivity);
            para.Add(m_para.ProbePotentialPulseOn);
            para.Add(m_para.PulsePotential);
            para.Add(m_para.PulseWidth);
            para.Add(m_para.DelayTime);
            para.Add(m_para.ConstantCurrent);
            para.Add(m_para.CurrentTolerance);
            para.Add(m_para.MaxZIncrement);
            para.Add(m_para.MaxZDistance);
            para.Add(m_para.MotorSelection);
            para.Add(m_para.ScanDirection);
            para.Add(m_para.ScanDistance);
            para.Add(m_para.DistanceIncrement);
            para.Add(m_para.IncrementInterval);
            para.Add(m_para.QuietTime);
        }

        /// <summary>
        /// 推矩形的实验数据导表格
        /// </summary>
        /// <param name="data"></param>
        private void data_struct_to_list_data(ref List<List<float>> data)
        {
            // One row of three floats per record, X then Y then Z, matching the triples read back
            // by bin_data_to_experiment_data; the same rows feed both the bin save and the export.
            for (int i = 0; i < m_psccc_data.Count; i++)
            {
                List<float> l_data = new List<float>();
                l_data.Add(m_psccc_data[i].Xaxis);
                l_data.Add(m_psccc_data[i].Yaxis);
                l_data.Add(m_psccc_data[i].Zaxis);
                data.Add(l_data);
            }
        }
        /// <summary>
        /// 把数据存入一个List传递给file类来用于保存export文件
        /// </summary>
        /// <param name="data">数据1：采样数据</param>
        /// <param name="para">参数</param>
        public void experiment_data_to_export_data(ref List<List<float>> data, ref List<one_line_in_export> para)
        {
            // Export rows carry fewer parameters than the bin header: the swap and filter fields
            // are left out, and the WE2 rows depend on the mode.
            data_struct_to_list_data(ref data);
            txt_parameter_to_list(ref para);
        }

        /// <summary>
        ///把实验参数pscca，编码为one_line_in_export,保存在export文件中
        /// </summary>
        /// <param name="para"></param>
        private void txt_parameter_to_list(ref List<one_line_in_export> para)
        {
            // The 16 fixed rows come first. Fields used for lookups are floats cast to int before
            // indexing, so 2.0 and 2.9 both pick entry 2 of their list.
            para.Add(new one_line_in_export("Probe Potential(V)", "电极电位(V)", m_para.ProbePotential.ToString()));
            para.Add(new one_line_in_export("Sensitivity", "电流灵敏度", GlobalParameter.sensitivity_list[(int)m_para.Sensitivity]));
            para.Add(new one_line_in_export("Probe Potential Pulse On", "电位脉冲开启", GlobalParameter.get_checkbox_value((int)m_para.ProbePotentialPulseOn)));
            para.Add(new one_line_in_export("Pulse Potential(V)", "脉冲电位(V)", m_para.PulsePotential.ToString()));
            para.Add(new one_line_in_export("Pulse Width(S)", "脉冲宽度(S)", m_para.PulseWidth.ToString()));
            para.Add(new one_line_in_export("Delay Time(S)", "延迟时间(S)", m_para.DelayTime.ToString()));
            para.Add(new one_line_in_export("Constant Current(A)", "恒定电流(安)", m_para.ConstantCurrent.ToString()));
            para.Add(new one_line_in_export("Current Tolerance", "电流容差", m_para.CurrentTolerance.ToString()));
            para.Add(new one_line_in_export("Max Z Increment(μm)", "最大Z轴增量(微米)", m_para.MaxZIncrement.ToString()));
            para.Add(new one_line_in_export("Max Z Distance(μm)", "最大Z轴行进距离(微米)", m_para.MaxZDistance.ToString()));
            para.Add(new one_line_in_export("Motor Selection", "驱动器选择", GlobalParameter.motorselection_list[(int)m_para.MotorSelection]));
            para.Add(new one_line_in_export("Scan Direction", "扫描方向", GlobalParameter.scandirection_list[(int)m_para.ScanDirection]));
            para.Add(new one_line_in_export("Scan Distance(μm)", "扫描距离", m_para.ScanDistance.ToString()));
            para.Add(new one_line_in_export("Distance Increment(μm)", "位移增量(微米)", m_para.DistanceIncrement.ToString()));
            para.Add(new one_line_in_export("Increment Interval(S)", "时间间隔(S)", m_para.IncrementInterval.ToString()));
            para.Add(new one_line_in_export("Quiet Time(S)", "静止时间(S)", m_para.QuietTime.ToString()));

            // WE2 rows by mode: 2 adds mode, constant potential and sensitivity; 4 adds mode,
            // sensitivity and difference potential; 3 adds mode and sensitivity; 5 adds only the
            // mode; 1 and any other value add nothing. Captions come from the English and Chinese
            // resource sets, while the mode value text comes from getRM.
            switch ((int)m_para.WE2Mode)
            {
                case 2:
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString("ConstantPotential")));
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("ConstantPotential"), ResxConfig.get_ch().GetString("ConstantPotential"), m_para.WE2ConstantPotential.ToString()));
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("Sensitivity"), ResxConfig.get_ch().GetString("Sensitivity"), GlobalParameter.sensitivity_list[(int)m_para.WE2Sensitivity]));
                    break;
                case 4:
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString("DifferenceScan")));
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("Sensitivity"), ResxConfig.get_ch().GetString("Sensitivity"), GlobalParameter.sensitivity_list[(int)m_para.WE2Sensitivity]));
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("DifferencePotential"), ResxConfig.get_ch().GetString("DifferencePotential"), m_para.WE2DifferencePotential.ToString()));
                    break;
                case 5:
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString("OpenCircuitPotential")));
                    break;
                case 3:
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString("Scan")));
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("Sensitivity"), ResxConfig.get_ch().GetString("Sensitivity"), GlobalParameter.sensitivity_list[(int)m_para.WE2Sensitivity]));
                    break;
                case 1:
                default:
                    break;
            }
        }
        /// <summary>
        /// 讲bin文件load回来的数据编码到实验参数和实验数据中
        /// </summary>
        /// <param name="bin_data"></param>
        /// <param name="psccc"></param>
        /// <param name="data"></param>
        public void load_bin(List<float> bin_data, ref PSCCCParameter psccc, ref List<PSCCC_data_struct> data)
        {
            // The list is kept so the two helpers below can share it, with m_bin_data_ip as the
            // cursor; records are appended to the caller's data without clearing it.
            m_bin_data = bin_data;
            list_to_bin_parameter(ref psccc);
            bin_data_to_experiment_data(psccc, ref data);
        }

        /// <summary>
        /// 把load后的txt_data编码为psccc
        /// </summary>
        /// <param name="para"></param>
        private void list_to_bin_parameter(ref PSCCCParameter para)
        {
            // Resetting the cursor lets one instance load several files in turn. A list shorter
            // than 26 floats throws ArgumentOutOfRangeException partway through, after some fields
            // of para have already been set.
            m_bin_data_ip = 0;
            para.WE2Mode = m_bin_data[m_bin_data_ip++];
            para.WE2ConstantPotential = m_bin_data[m_bin_data_ip++];
            para.WE2DifferencePotential = m_bin_data[m_bin_data_ip++];
            para.WE2Sensitivity = m_bin_data[m_bin_data_ip++];
            para.SwapWE2WE1 = m_bin_data[m_bin_data_ip++];
            para.PotentialFilter = m_bin_data[m_bin_data_ip++];
            para.WE1ConvFilter = m_bin_data[m_bin_data_ip++];
            para.WE1SingleFilter = m_bin_data[m_bin_data_ip++];
            para.WE2ConvFilter = m_bin_data[m_bin_data_ip++];
            para.WE2SingleFilter = m_bin_data[m_bin_data_ip++];
            para.ProbePotential = m_bin_data[m_bin_data_ip++];
            para.Sensitivity = m_bin_data[m_bin_data_ip++];
            para.ProbePotentialPulseOn = m_bin_data[m_bin_data_ip++];
            para.PulsePotential = m_bin_data[m_bin_data_ip++];
            para.PulseWidth = m_bin_data[m_bin_data_ip++];
            para.DelayTime = m_bin_data[m_bin_data_ip++];
            para.ConstantCurrent = m_bin_data[m_bin_data_ip++];
            para.CurrentTolerance = m_bin_data[m_bin_data_ip++];
            para.MaxZIncrement = m_bin_data[m_bin_data_ip++];
            para.MaxZDistance = m_bin_data[m_bin_data_ip++];
            para.MotorSelection = m_bin_data[m_bin_data_ip++];
            para.ScanDirection = m_bin_data[m_bin_data_ip++];
            para.ScanDistance = m_bin_data[m_bin_data_ip++];
            para.DistanceIncrement = m_bin_data[m_bin_data_ip++];
            para.IncrementInterval = m_bin_data[m_bin_data_ip++];
            para.QuietTime = m_bin_data[m_bin_data_ip++];
        }
        private void bin_data_to_experiment_data(PSCCCParameter para,ref List<PSCCC_data_struct> data)
        {
            // Reads X, Y, Z triples from index 26 to the end, so a 26-float list yields no
            // records. A remainder that is not a multiple of three throws: with 33 floats, indices
            // 26 to 31 give two records, index 32 becomes the X of a third, and reading its Y at
            // index 33 fails.
            while (m_bin_data_ip < m_bin_data.Count)
            {
                PSCCC_data_struct p_data = new PSCCC_data_struct();
                p_data.Xaxis = m_bin_data[m_bin_data_ip++];
                p_data.Yaxis = m_bin_data[m_bin_data_ip++];
                p_data.Zaxis = m_bin_data[m_bin_data_ip++];
                data.Add(p_data);
            }
        }
        /// <summary>
        /// 所有的参数
        /// </summary>
        private PSCCCParameter m_para;
        /// <summary>
        /// 所有的实验数据
        /// </summary>
        private List<PSCCC_data_struct> m_psccc_data;
        /// <summary>
        /// 所有读入之后的数据
        /// </summary>
        private List<float> m_bin_data;
        /// <summary>
        /// 读文件用到的指针位移
        /// </summary>
        private int m_bin_data_ip;
    }
}
