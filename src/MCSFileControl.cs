/*
 * Converts between an in-memory MCS experiment (a parameter object, a list of sample rows and
 * peak-report settings) and flat float lists for saving, or labelled rows for text export.
 * save_export_init must be called first to supply the objects that experiment_data_to_save_bin and
 * experiment_data_to_export_data read. Saving produces a parameter list of 39 MCS values followed
 * by 5 peak values, plus one row list per sample. load_bin reverses this from one flat list
 * holding those 44 values first and the samples after them, walking it with the cursor
 * m_bin_data_ip. Rows have two values when WE2Mode is 1 and three otherwise.
 */
using System;
using System.Collections.Generic;
using System.Text;
namespace SECMGUI
{
    class MCSFileControl
    {
        private MCSParameter m_para;
        private List<MCS_data_struct> m_mcs_data;
        private List<float> m_bin_data;
        /// <summary>
        /// Read cursor into m_bin_data. It is reset to 0 by list_to_bin_parameter and advanced by
        /// every read, so the three loaders must run in load_bin's order.
        /// </summary>
        private int m_bin_data_ip;
        private PeakDefault m_peak_data;
        /// <summary>
        /// Stores references only. The objects are read later, so changes the caller makes before
        /// saving or exporting are included.
        /// </summary>
        public void save_export_init(List<MCS_data_struct> mcs_data, MCSParameter para,PeakDefault peak_data)
        {
            this.m_para = para;
            this.m_mcs_data = mcs_data;
            this.m_peak_data = peak_data;
        }

        
        /// <summary>
        /// Appends to the caller's lists instead of replacing them, so pass empty lists to get only
        /// this experiment. The parameter order written here, 39 MCS values then 5 peak values, is
        /// the order load_bin reads back.
        /// </summary>
        public void experiment_data_to_save_bin(ref List<List<float>> data, ref List<float> para)
        {
            this.data_struct_to_list_data(ref data);
            this.bin_parameter_to_list(ref  para);
            this.data_proc_to_list(ref para);
        }


        /// <summary>
        /// Added after the MCS parameters, so these occupy indices 39 to 43 of the parameter list.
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
        /// Writes 39 values: 10 WE2 and filter settings, 12 step current/time pairs (24 values),
        /// then cycles, interval, quiet time and the two limit potentials. Any change here needs
        /// the same change, at the same position, in list_to_bin_parameter.
        /// </summary>
        private void bin_parameter_to_list(ref List<float> para)
        {
            #region add mcs parameter
            para.Add(this.m_para.WE2Mode);
            para.Add(this.m_para.WE2ConstantPotential);
            para.Add(this.m_para.WE2DifferencePotential);
            para.Add(this.m_para.WE2Sensitivity);
            para.Add(this.m_para.SwapWE2WE1);
            para.Add(this.m_para.PotentialFilter);
            para.Add(this.m_para.WE1ConvFilter);
            para.Add(this.m_para.WE1SingleFilter);
            para.Add(this.m_para.WE2ConvFilter);
            para.Add(this.m_para.WE2SingleFilter);

            para.Add(this.m_para.StepCurrent1);
            para.Add(this.m_para.StepTime1);
            para.Add(this.m_para.StepCurrent2);
            para.Add(this.m_para.StepTime2);
            para.Add(this.m_para.StepCurrent3);
            para.Add(this.m_para.StepTime3);
            para.Add(this.m_para.StepCurrent4);
            para.Add(this.m_para.StepTime4);
            para.Add(this.m_para.StepCurrent5);
            para.Add(this.m_para.StepTime5);
            para.Add(this.m_para.StepCurrent6);
            para.Add(this.m_para.StepTime6);
            para.Add(this.m_para.StepCurrent7);
            para.Add(this.m_para.StepTime7);
            para.Add(this.m_para.StepCurrent8);
            para.Add(this.m_para.StepTime8);
            para.Add(this.m_para.StepCurrent9);
            para.Add(this.m_para.StepTime9);
            para.Add(this.m_para.StepCurrent10);
            para.Add(this.m_para.StepTime10);
            para.Add(this.m_para.StepCurrent11);
            para.Add(this.m_para.StepTime11);
            para.Add(this.m_para.StepCurrent12);
            para.Add(this.m_para.StepTime12);
            para.Add(this.m_para.NumberOfCycles);
            para.Add(this.m_para.SampleInterval);
            para.Add(this.m_para.QuietTime);
            para.Add(this.m_para.HighLimitPotential);
            para.Add(this.m_para.LowLimitPotential);
            #endregion
        }

        /// <summary>
        /// Row width depends on WE2Mode truncated to an int: mode 1 (or 1.7) keeps only potential
        /// and current_1, and any other mode adds current_2. For example, 100 samples in mode 2
        /// give 100 rows of 3.
        /// </summary>
        private void data_struct_to_list_data(ref List<List<float>> data)
        {
            for (int i = 0; i < this.m_mcs_data.Count; i++)
            {
                List<float> one_line = new List<float>();
                one_line.Add(this.m_mcs_data[i].potential);
                one_line.Add(this.m_mcs_data[i].current_1);
                if ((int)this.m_para.WE2Mode != 1)
                {
                    one_line.Add(this.m_mcs_data[i].current_2);
                }
                data.Add(one_line);
            }
        }
       

        /// <summary>
        /// Shares the row conversion with saving but replaces the numeric parameter block with
        /// labelled text rows and leaves out the peak settings.
        /// </summary>
        public void experiment_data_to_export_data(ref List<List<float>> data, ref List<one_line_in_export> para)
        {
            this.data_struct_to_list_data(ref data);
            this.txt_parameter_to_list(ref para);
        }
        /// <summary>
        /// Each row carries an English label, a second label and the value as text from ToString.
        /// The 29 step, cycle, timing and limit rows are always added; the filter settings are not
        /// exported here.
        /// </summary>
        private void txt_parameter_to_list(ref List<one_line_in_export> para)//export use this)
        {
            #region add mcs parameter
            
            para.Add(new one_line_in_export("Step Current 1(A)", "电位1(A)", this.m_para.StepCurrent1.ToString()));
            para.Add(new one_line_in_export("Step Time 1(s)", "时间1(s)", this.m_para.StepTime1.ToString()));
            para.Add(new one_line_in_export("Step Current 2(A)", "电位2(A)", this.m_para.StepCurrent2.ToString()));
            para.Add(new one_line_in_export("Step Time 2(s)", "时间2(s)", this.m_para.StepTime2.ToString()));
            para.Add(new one_line_in_export("Step Current 3(A)", "电位3(A)", this.m_para.StepCurrent3.ToString()));
            para.Add(new one_line_in_export("Step Time 3(s)", "时间3(s)", this.m_para.StepTime3.ToString()));
            para.Add(new one_line_in_export("Step Current 4(A)", "电位4(A)", this.m_para.StepCurrent4.ToString()));
            para.Add(new one_line_in_export("Step Time 4(s)", "时间4(s)", this.m_para.StepTime4.ToString()));
            para.Add(new one_line_in_export("Step Current 5(A)", "电位5(A)", this.m_para.StepCurrent5.ToString()));
            para.Add(new one_line_in_export("Step Time 5(s)", "时间5(s)", this.m_para.StepTime5.ToString()));
            para.Add(new one_line_in_export("Step Current 6(A)", "电位6(A)", this.m_para.StepCurrent6.ToString()));
            para.Add(new one_line_in_export("Step Time 6(s)", "时间6(s)", this.m_para.StepTime6.ToString()));
            para.Add(new one_line_in_export("Step Current 7(A)", "电位7(A)", this.m_para.StepCurrent7.ToString()));
            para.Add(new one_line_in_export("Step Time 7(s)", "时间7(s)", this.m_para.StepTime7.ToString()));
            para.Add(new one_line_in_export("Step Current 8(A)", "电位8(A)", this.m_para.StepCurrent8.ToString()));
            para.Add(new one_line_in_export("Step Time 8(s)", "时间8(s)", this.m_para.StepTime8.ToString()));
            para.Add(new one_line_in_export("Step Current 9(A)", "电位9(A)", this.m_para.StepCurrent9.ToString()));
            para.Add(new one_line_in_export("Step Time 9(s)", "时间9(s)", this.m_para.StepTime9.ToString()));
            para.Add(new one_line_in_export("Step Current 10(A)", "电位10(A)", this.m_para.StepCurrent10.ToString()));
            para.Add(new one_line_in_export("Step Time 10(s)", "时间10(s)", this.m_para.StepTime10.ToString()));
            para.Add(new one_line_in_export("Step Current 11(A)", "电位11(A)", this.m_para.StepCurrent11.ToString()));
            para.Add(new one_line_in_export("Step Time 11(s)", "时间11(s)", this.m_para.StepTime11.ToString()));
            para.Add(new one_line_in_export("Step Current 12(A)", "电位12(A)", this.m_para.StepCurrent12.ToString()));
            para.Add(new one_line_in_export("Step Time 12(s)", "时间12(s)", this.m_para.StepTime12.ToString()));
            para.Add(new one_line_in_export("Number of Cycles", "循环次数", this.m_para.NumberOfCycles.ToString()));
            para.Add(new one_line_in_export("Sample Interval(V)", "采样间隔(V)",this.m_para.SampleInterval.ToString()));
            para.Add(new one_line_in_export("Quiet Time(s)", "静止时间(s)", this.m_para.QuietTime.ToString()));
            para.Add(new one_line_in_export("High Limit Potential(V)", "高限制电位(V)" ,this.m_para.HighLimitPotential.ToString()));
            para.Add(new one_line_in_export("Low Limit Potential(V)", "低限制电位(V)", this.m_para.LowLimitPotential.ToString()));


            // Adds mode-specific rows: mode 2 adds 3 (mode, constant potential, sensitivity), 3
            // adds 2, 4 adds 3 (mode, sensitivity, difference potential) and 5 adds 1. Any other
            // mode, including 1, adds none. Labels come from get_en and get_ch, while the mode's
            // value text comes from getRM.
            switch ((int)this.m_para.WE2Mode)
            {
                case 2://constant
                    para.Add(new one_line_in_export
                        (ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString("ConstantPotential")));
                    para.Add(new one_line_in_export
                        (ResxConfig.get_en().GetString("ConstantPotential"), ResxConfig.get_ch().GetString("ConstantPotential"),this.m_para.WE2ConstantPotential.ToString()));
                    // WE2Sensitivity is truncated to an int and used as an index into
                    // GlobalParameter.sensitivity_list, so it must lie within that list's range or
                    // the lookup throws.
                    para.Add(new one_line_in_export
                        (ResxConfig.get_en().GetString("Sensitivity"), ResxConfig.get_ch().GetString("Sensitivity"),GlobalParameter.sensitivity_list[(int)this.m_para.WE2Sensitivity]));
                    break;
                case 3://swept
                    para.Add(new one_line_in_export
                        (ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString("Scan")));
                    para.Add(new one_line_in_export
                        (ResxConfig.get_en().GetString("Sensitivity"), ResxConfig.get_ch().GetString("Sensitivity"),GlobalParameter.sensitivity_list[(int)this.m_para.WE2Sensitivity]));
                    break;
                case 4://difference
                    para.Add(new one_line_in_export
                        (ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString("DifferenceScan")));
                    para.Add(new one_line_in_export
                        (ResxConfig.get_en().GetString("Sensitivity"), ResxConfig.get_ch().GetString("Sensitivity"), GlobalParameter.sensitivity_list[(int)this.m_para.WE2Sensitivity]));
                    para.Add(new one_line_in_export
                        (ResxConfig.get_en().GetString("DifferencePotential"), ResxConfig.get_ch().GetString("DifferencePotential"), this.m_para.WE2DifferencePotential.ToString()));
                    break;
                case 5://open circle
                    para.Add(new one_line_in_export
                        (ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString("OpenCircuitPotential")));
                    break;
            }
            #endregion
        }


        /// <summary>
        /// Fills the caller's objects from one flat list: parameters from index 0, peak settings
        /// from 39, samples from 44. mcs is filled first because the sample loop needs its WE2Mode
        /// to know the row width. Samples are appended to data, so pass an empty list.
        /// </summary>
        public void load_bin(List<float> bin_data, ref MCSParameter mcs, ref List<MCS_data_struct> data, ref PeakDefault peak_data)
        {
            this.m_bin_data = bin_data;
            this.list_to_bin_parameter(ref mcs);
            this.list_to_data_proc(ref peak_data);
            this.bin_data_to_experiment_data(mcs, ref data);
        }


        /// <summary>
        /// Continues from the cursor left by list_to_bin_parameter, reading indices 39 to 43.
        /// Called on its own, it would start wherever the cursor last stopped.
        /// </summary>
        private void list_to_data_proc(ref PeakDefault peak_data)
        {
            peak_data.peak_mode = this.m_bin_data[this.m_bin_data_ip++];
            peak_data.is_repeort_peak_e = this.m_bin_data[this.m_bin_data_ip++];
            peak_data.is_repeort_halfpeak_e = this.m_bin_data[this.m_bin_data_ip++];
            peak_data.is_repeort_peak_i = this.m_bin_data[this.m_bin_data_ip++];
            peak_data.threshold = this.m_bin_data[this.m_bin_data_ip++];
        }
        private void list_to_bin_parameter(ref MCSParameter para)
        {
            // Resetting here makes each load_bin start at the beginning, even when this instance
            // has loaded a file before.
            this.m_bin_data_ip = 0;
            #region add mcs parameter
            // Field order must match bin_parameter_to_list exactly. A list shorter than 39 values
            // makes the List indexer throw.
            para.WE2Mode = this.m_bin_data[this.m_bin_data_ip++];
            para.WE2ConstantPotential = this.m_bin_data[this.m_bin_data_ip++];
            para.WE2DifferencePotential = this.m_bin_data[this.m_bin_data_ip++];
            para.WE2Sensitivity = this.m_bin_data[this.m_bin_data_ip++];
            para.SwapWE2WE1 = this.m_bin_data[this.m_bin_data_ip++];
            para.PotentialFilter = this.m_bin_data[this.m_bin_data_ip++];
            para.WE1ConvFilter = this.m_bin_data[this.m_bin_data_ip++];
            para.WE1SingleFilter = this.m_bin_data[this.m_bin_data_ip++];
            para.WE2ConvFilter = this.m_bin_data[this.m_bin_data_ip++];
            para.WE2SingleFilter = this.m_bin_data[this.m_bin_data_ip++];

            para.StepCurrent1 = this.m_bin_data[this.m_bin_data_ip++];
            para.StepTime1 = this.m_bin_data[this.m_bin_data_ip++];
            para.StepCurrent2 = this.m_bin_data[this.m_bin_data_ip++];
            para.StepTime2 = this.m_bin_data[this.m_bin_data_ip++];
            para.StepCurrent3 = this.m_bin_data[this.m_bin_data_ip++];
            para.StepTime3 = this.m_bin_data[this.m_bin_data_ip++];
            para.StepCurrent4 = this.m_bin_data[this.m_bin_data_ip++];
            para.StepTime4 = this.m_bin_data[this.m_bin_data_ip++];
            para.StepCurrent5 = this.m_bin_data[this.m_bin_data_ip++];
            para.StepTime5 = this.m_bin_data[this.m_bin_data_ip++];
            para.StepCurrent6 = this.m_bin_data[this.m_bin_data_ip++];
            para.StepTime6 = this.m_bin_data[this.m_bin_data_ip++];
            para.StepCurrent7 = this.m_bin_data[this.m_bin_data_ip++];
            para.StepTime7 = this.m_bin_data[this.m_bin_data_ip++];
            para.StepCurrent8 = this.m_bin_data[this.m_bin_data_ip++];
            para.StepTime8 = this.m_bin_data[this.m_bin_data_ip++];
            para.StepCurrent9 = this.m_bin_data[this.m_bin_data_ip++];
            para.StepTime9 = this.m_bin_data[this.m_bin_data_ip++];
            para.StepCurrent10 = this.m_bin_data[this.m_bin_data_ip++];
            para.StepTime10 = this.m_bin_data[this.m_bin_data_ip++];
            para.StepCurrent11 = this.m_bin_data[this.m_bin_data_ip++];
            para.StepTime11 = this.m_bin_data[this.m_bin_data_ip++];
            para.StepCurrent12 = this.m_bin_data[this.m_bin_data_ip++];
            para.StepTime12 = this.m_bin_data[this.m_bin_data_ip++];
            para.NumberOfCycles = this.m_bin_data[this.m_bin_data_ip++];
            para.SampleInterval = this.m_bin_data[this.m_bin_data_ip++];
            para.QuietTime = this.m_bin_data[this.m_bin_data_ip++];
            para.HighLimitPotential = this.m_bin_data[this.m_bin_data_ip++];
            para.LowLimitPotential = this.m_bin_data[this.m_bin_data_ip++];
            #endregion
        }

        private void bin_data_to_experiment_data(MCSParameter para,ref List<MCS_data_struct> data)
        {
            // Reads rows until the list ends, testing the width per row with the mode loaded
            // above. For example, 50 floats after index 44 in mode 2 give 16 full rows and a
            // partial 17th, whose third read runs past the end and throws.
            while (this.m_bin_data_ip < this.m_bin_data.Count)
            {
                MCS_data_struct one = new MCS_data_struct();
                one.potential = this.m_bin_data[this.m_bin_data_ip++];
                one.current_1 = this.m_bin_data[this.m_bin_data_ip++];

                if ((int)para.WE2Mode != 1)
                {
                    one.current_2 = this.m_bin_data[this.m_bin_data_ip++];
                }
                data.Add(one);
            }
        }
    }
}
