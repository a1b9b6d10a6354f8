/*
 * Moves one multi-step measurement between memory and two flat forms: a float list for the bin
 * file and rows of labelled text for the txt export. For saving and exporting, save_export_init
 * first stores the parameters, data points and peak settings in fields, and the public methods
 * then append values to the caller's lists. For loading, load_bin walks a single float list with a
 * shared cursor: 39 experiment parameters, then 5 peak settings, then the data points to the end.
 * The order of values written by bin_parameter_to_list and data_proc_to_list must match the order
 * read by list_to_bin_parameter and list_to_data_proc, because the file stores no field names.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ZedGraph;
using System.Resources;

namespace SECMGUI
{    
    //数据结构，保存点用的，不要随便改
    class MPSFileControl
    {        
        /// <summary>
        /// Parameters used by the save and export paths. The load path fills the caller's
        /// MPSParameter instead and never assigns this field.
        /// </summary>
        private MPSParameter m_para;       //实验参数
        private List<MPS_data_struct> m_mps_data;
        /// <summary>
        /// The flat list given to load_bin. It is read in place through m_bin_data_ip and kept
        /// after loading.
        /// </summary>
        private List<float> m_bin_data;         //用于bin文件的存取
        /// <summary>
        /// Read cursor into m_bin_data. Only list_to_bin_parameter resets it to 0, so the three
        /// load steps must run in the order load_bin uses; each later step continues from where the
        /// earlier one stopped.
        /// </summary>
        private int m_bin_data_ip;              //暂存指针
        /// <summary>
        /// Peak settings written after the 39 experiment parameters in the bin list.
        /// </summary>
        private PeakDefault m_peak_data;        //峰检测参数，由用户设定
        
        /// <summary>
        /// Must be called before experiment_data_to_save_bin or experiment_data_to_export_data,
        /// because both read only these fields. The references are stored as given, so later
        /// changes the caller makes to mps_data are seen by the next save.
        /// </summary>
        public void save_export_init(List<MPS_data_struct> mps_data, MPSParameter para, PeakDefault peak_data)
        {
            m_para = para;
            m_mps_data = mps_data;
            m_peak_data = peak_data;
        }

        //经每次测量的参数转换成list，用于存bin
        //[当前数据][实验参数][数据处理参数]
        public void experiment_data_to_save_bin(ref List<List<float>> data, ref List<float> para)
        {
            //试验数据
            data_struct_to_list_data(ref data);
            //实验参数
            bin_parameter_to_list(ref para);
            //数据处理参数
            data_proc_to_list(ref para);
        }

        /// <summary>
        /// Appends the 5 peak settings at positions 39 to 43 of the bin parameter list, right after
        /// bin_parameter_to_list. list_to_data_proc reads them back in the same order.
        /// </summary>
        private void data_proc_to_list(ref List<float> para)
        {
            para.Add(m_peak_data.peak_mode);
            para.Add(m_peak_data.is_repeort_peak_e);
            para.Add(m_peak_data.is_repeort_halfpeak_e);
            para.Add(m_peak_data.is_repeort_peak_i);
            para.Add(m_peak_data.threshold);
        }

        /// <summary>
        /// Appends exactly 39 floats: 10 WE2 and filter settings, 12 potential/time pairs, then 5
        /// scan settings. This order is the bin layout and is mirrored field by field in
        /// list_to_bin_parameter. Inserting or moving a value here without changing that method
        /// shifts every later value on load.
        /// </summary>
        private void bin_parameter_to_list(ref List<float> para)
        {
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
            para.Add(m_para.StepPotential1);
            para.Add(m_para.StepTime1);
            para.Add(m_para.StepPotential2);
            para.Add(m_para.StepTime2);
            para.Add(m_para.StepPotential3);
            para.Add(m_para.StepTime3);
            para.Add(m_para.StepPotential4);
            para.Add(m_para.StepTime4);
            para.Add(m_para.StepPotential5);
            para.Add(m_para.StepTime5);
            para.Add(m_para.StepPotential6);
            para.Add(m_para.StepTime6);
            para.Add(m_para.StepPotential7);
            para.Add(m_para.StepTime7);
            para.Add(m_para.StepPotential8);
            para.Add(m_para.StepTime8);
            para.Add(m_para.StepPotential9);
            para.Add(m_para.StepTime9);
            para.Add(m_para.StepPotential10);
            para.Add(m_para.StepTime10);
            para.Add(m_para.StepPotential11);
            para.Add(m_para.StepTime11);
            para.Add(m_para.StepPotential12);
            para.Add(m_para.StepTime12);
            para.Add(m_para.InitialPotential);
            para.Add(m_para.NumberOfCycles);
            para.Add(m_para.SampleInterval);
            para.Add(m_para.QuietTime);
            para.Add(m_para.Sensitivity);
        }

        /// <summary>
        /// Appends one row per data point and does not clear the caller's list. A row has 2 values
        /// (time, current_1) when WE2 is off and 3 values otherwise, so every row in one call has
        /// the same length.
        /// </summary>
        private void data_struct_to_list_data(ref List<List<float>> data)
        {
           for(int i = 0; i < m_mps_data.Count; ++ i)
            {
                List<float> this_data_pt = new List<float>();
                this_data_pt.Add(m_mps_data[i].time);
                this_data_pt.Add(m_mps_data[i].current_1);
                // The mode is a float cast to int, so a stored 1.0f compares as 1. The same test
                // decides the row width on load, in bin_data_to_experiment_data.
                if((int)m_para.WE2Mode != (int)ALLConfig.WE2_mode.off)
                {
                    this_data_pt.Add(m_mps_data[i].current_2);
                }
                data.Add(this_data_pt);
            }
        }

        //用于txt的实验结果存储
        public void experiment_data_to_export_data(ref List<List<float>> data, ref List<one_line_in_export> para)
        {
            //试验数据
            data_struct_to_list_data(ref data);
            //实验参数
            txt_parameter_to_list(ref para);
        }

        //实验参数，意思是为readme设计的记录，我觉得txt文件还是应该把参数附上，方便使用
        private void txt_parameter_to_list(ref List<one_line_in_export> para)
        {
            // The first 29 rows follow a fixed pattern of English label, Chinese label and value
            // text: the 12 step pairs, then the scan settings. The WE2 rows that follow depend on
            // the mode.
            para.Add(new one_line_in_export("Step Potential 1(V)", "电位1(V)", m_para.StepPotential1.ToString()));
            para.Add(new one_line_in_export("Step Time 1(s)", "时间1(s)",m_para.StepTime1.ToString()));
            para.Add(new one_line_in_export("Step Potential 2(V)", "电位2(V)",m_para.StepPotential2.ToString()));
            para.Add(new one_line_in_export("Step Time 2(s)", "时间2(s)",m_para.StepTime2.ToString()));
            para.Add(new one_line_in_export("Step Potential 3(V)", "电位3(V)",m_para.StepPotential3.ToString()));
            para.Add(new one_line_in_export("Step Time 3(s)", "时间3(s)",m_para.StepTime3.ToString()));
            para.Add(new one_line_in_export("Step Potential 4(V)", "电位4(V)",m_para.StepPotential4.ToString()));
            para.Add(new one_line_in_export("Step Time 4(s)", "时间4(s)",m_para.StepTime4.ToString()));
            para.Add(new one_line_in_export("Step Potential 5(V)", "电位5(V)",m_para.StepPotential5.ToString()));
            para.Add(new one_line_in_export("Step Time 5(s)", "时间5(s)",m_para.StepTime5.ToString()));
            para.Add(new one_line_in_export("Step Potential 6(V)", "电位6(V)",m_para.StepPotential6.ToString()));
            para.Add(new one_line_in_export("Step Time 6(s)", "时间6(s)",m_para.StepTime6.ToString()));
            para.Add(new one_line_in_export("Step Potential 7(V)", "电位7(V)",m_para.StepPotential7.ToString()));
            para.Add(new one_line_in_export("Step Time 7(s)", "时间7(s)",m_para.StepTime7.ToString()));
            para.Add(new one_line_in_export("Step Potential 8(V)", "电位8(V)",m_para.StepPotential8.ToString()));
            para.Add(new one_line_in_export("Step Time 8(s)", "时间8(s)",m_para.StepTime8.ToString()));
            para.Add(new one_line_in_export("Step Potential 9(V)", "电位9(V)",m_para.StepPotential9.ToString()));
            para.Add(new one_line_in_export("Step Time 9(s)", "时间9(s)",m_para.StepTime9.ToString()));
            para.Add(new one_line_in_export("Step Potential 10(V)", "电位10(V)",m_para.StepPotential10.ToString()));
            para.Add(new one_line_in_export("Step Time 10(s)", "时间10(s)",m_para.StepTime10.ToString()));
            para.Add(new one_line_in_export("Step Potential 11(V)", "电位11(V)",m_para.StepPotential11.ToString()));
            para.Add(new one_line_in_export("Step Time 11(s)", "时间11(s)",m_para.StepTime11.ToString()));
            para.Add(new one_line_in_export("Step Potential 12(V)", "电位12(V)",m_para.StepPotential12.ToString()));
            para.Add(new one_line_in_export("Step Time 12(s)", "时间12(s)",m_para.StepTime12.ToString()));
            para.Add(new one_line_in_export("Initial Potential(V)", "初始电位(V)",m_para.InitialPotential.ToString()));
            para.Add(new one_line_in_export("Number of Cycles", "循环次数",m_para.NumberOfCycles.ToString()));
            para.Add(new one_line_in_export("Sample Interval(V)", "采样间隔(V)", m_para.SampleInterval.ToString()));
            para.Add(new one_line_in_export("Quiet Time(s)", "静止时间(s)", m_para.QuietTime.ToString()));
            // The float Sensitivity is truncated to an int index into
            // GlobalParameter.sensitivity_list. For example, 3.0f selects entry 3, so the text
            // shows the list entry rather than the raw number. The WE2 sensitivity rows below do
            // the same.
            para.Add(new one_line_in_export("Sensitivity", "电流灵敏度", GlobalParameter.sensitivity_list[(int)m_para.Sensitivity]));
            // The label cells come from get_en and get_ch. The mode value cell comes from getRM.
            // Constant potential and difference scan add 3 rows each, open circuit and scan add 1
            // row each.
            switch((int)m_para.WE2Mode)
            {
                case (int)ALLConfig.WE2_mode.constant_potential:
                    {
                        para.Add(new one_line_in_export(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString("ConstantPotential")));
                        para.Add(new one_line_in_export(ResxConfig.get_en().GetString("ConstantPotential"), ResxConfig.get_ch().GetString("ConstantPotential"), m_para.WE2ConstantPotential.ToString()));
                        para.Add(new one_line_in_export(ResxConfig.get_en().GetString("Sensitivity"), ResxConfig.get_ch().GetString("Sensitivity"), GlobalParameter.sensitivity_list[(int)m_para.WE2Sensitivity]));
                    } break;
                case (int)ALLConfig.WE2_mode.different_scan:
                    {
                        para.Add(new one_line_in_export(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString("DifferenceScan")));
                        para.Add(new one_line_in_export(ResxConfig.get_en().GetString("Sensitivity"), ResxConfig.get_ch().GetString("Sensitivity"), GlobalParameter.sensitivity_list[(int)m_para.WE2Sensitivity]));
                        para.Add(new one_line_in_export(ResxConfig.get_en().GetString("DifferencePotential"), ResxConfig.get_ch().GetString("DifferencePotential"),m_para.WE2DifferencePotential.ToString()));
                    } break;
                case (int)ALLConfig.WE2_mode.open_circuit_potential:
                    {
                        para.Add(new one_line_in_export(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString("OpenCircuitPotential")));
                    } break;
                case (int)ALLConfig.WE2_mode.scan:
                    {
                        para.Add(new one_line_in_export(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString("Scan")));
                        para.Add(new one_line_in_export(ResxConfig.get_en().GetString("Sensitivity"), ResxConfig.get_ch().GetString("Sensitivity"), GlobalParameter.sensitivity_list[(int)m_para.WE2Sensitivity]));
                    } break;
                // Any other mode value, including off, adds no WE2 rows.
                default:break;
            }

            
        }

        /// <summary>
        /// bin file to data and parameter
        /// </summary>
        public void load_bin(List<float> bin_data, ref MPSParameter mps, ref List<MPS_data_struct> data,
                                                                                    ref PeakDefault peak_data)
        {
            // Expects the flat layout: 39 parameters, 5 peak values, then the points. The order of
            // the three calls matters, because the first call resets the shared cursor and each
            // later call starts where the previous one stopped. Points are appended to the
            // caller's list without clearing it.
            m_bin_data = bin_data;     
            list_to_bin_parameter(ref mps);
            list_to_data_proc(ref peak_data);
            bin_data_to_experiment_data(mps, ref data);            
        }

        /// <summary>
        /// Runs with the cursor at 39 and leaves it at 44, the first data value.
        /// </summary>
        private void list_to_data_proc(ref PeakDefault peak_data)
        {
            peak_data.peak_mode = m_bin_data[m_bin_data_ip++];
            peak_data.is_repeort_peak_e = m_bin_data[m_bin_data_ip++];
            peak_data.is_repeort_halfpeak_e = m_bin_data[m_bin_data_ip++];
            peak_data.is_repeort_peak_i = m_bin_data[m_bin_data_ip++];
            peak_data.threshold = m_bin_data[m_bin_data_ip++];
        }

        //将文件读取的list转换
        private void list_to_bin_parameter(ref MPSParameter para)
        {
            // The only reset of the cursor. Without it, a second load would start reading past the
            // previous file's data.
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
            para.StepPotential1 = m_bin_data[m_bin_data_ip++];
            para.StepTime1 = m_bin_data[m_bin_data_ip++];
            para.StepPotential2 = m_bin_data[m_bin_data_ip++];
            para.StepTime2 = m_bin_data[m_bin_data_ip++];
            para.StepPotential3 = m_bin_data[m_bin_data_ip++];
            para.StepTime3 = m_bin_data[m_bin_data_ip++];
            para.StepPotential4 = m_bin_data[m_bin_data_ip++];
            para.StepTime4 = m_bin_data[m_bin_data_ip++];
            para.StepPotential5 = m_bin_data[m_bin_data_ip++];
            para.StepTime5 = m_bin_data[m_bin_data_ip++];
            para.StepPotential6 = m_bin_data[m_bin_data_ip++];
            para.StepTime6 = m_bin_data[m_bin_data_ip++];
            para.StepPotential7 = m_bin_data[m_bin_data_ip++];
            para.StepTime7 = m_bin_data[m_bin_data_ip++];
            para.StepPotential8 = m_bin_data[m_bin_data_ip++];
            para.StepTime8 = m_bin_data[m_bin_data_ip++];
            para.StepPotential9 = m_bin_data[m_bin_data_ip++];
            para.StepTime9 = m_bin_data[m_bin_data_ip++];
            para.StepPotential10 = m_bin_data[m_bin_data_ip++];
            para.StepTime10 = m_bin_data[m_bin_data_ip++];
            para.StepPotential11 = m_bin_data[m_bin_data_ip++];
            para.StepTime11 = m_bin_data[m_bin_data_ip++];
            para.StepPotential12 = m_bin_data[m_bin_data_ip++];
            para.StepTime12 = m_bin_data[m_bin_data_ip++];
            para.InitialPotential = m_bin_data[m_bin_data_ip++];
            para.NumberOfCycles = m_bin_data[m_bin_data_ip++];
            para.SampleInterval = m_bin_data[m_bin_data_ip++];
            para.QuietTime = m_bin_data[m_bin_data_ip++];
            para.Sensitivity = m_bin_data[m_bin_data_ip++];
        }
        /// <summary>
        /// The row width comes from the WE2Mode just loaded into para, not from m_para, so the file
        /// decides whether each point has 2 or 3 values. For example, 44 header values plus 30 data
        /// values with WE2 on gives 10 points. If fewer values remain than one full point needs,
        /// the list index throws.
        /// </summary>
        private void bin_data_to_experiment_data(MPSParameter para, ref List<MPS_data_struct> data)
        {
            // Reads until the list is exhausted. An empty data section, with exactly 44 values in
            // total, adds no points.
            while (m_bin_data_ip < m_bin_data.Count)
            {
                MPS_data_struct mpt = new MPS_data_struct();
                mpt.time = m_bin_data[m_bin_data_ip++];
                mpt.current_1 = m_bin_data[m_bin_data_ip++];
                // current_2 is read only when the point was saved with 3 values. Otherwise it
                // stays at the value MPS_data_struct's constructor gives it.
                if ((int)para.WE2Mode != (int)ALLConfig.WE2_mode.off)
                {
                    mpt.current_2 = m_bin_data[m_bin_data_ip++];
                }
                data.Add(mpt);
            }
        }    
    }
}
