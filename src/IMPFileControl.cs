/*
 * Converts impedance experiment results and their settings between in-memory objects and flat
 * float lists for binary saving, and into labeled rows for text export. save_export_init stores
 * the point list, parameters and peak settings that the save and export paths read, so it must run
 * before them. Saving emits the parameters as 24 floats followed by 5 peak settings, with each
 * point as a separate five-float row. Loading walks one flat list in that same order with a shared
 * read cursor, so the reader methods must run in the order parameters, peak settings, then points.
 */
using System;
using System.Collections.Generic;

namespace SECMGUI
{
    class IMPFileControl
    {
        IMPParameter m_para;
        List<IMP_data_struct> m_imp_data;
        List<float> m_bin_data;
        /// <summary>
        /// Read position into m_bin_data. Only list_to_bin_parameter resets it to 0, and every
        /// later read advances it by one.
        /// </summary>
        int m_bin_data_ip;
        PeakDefault m_peak_data;
        /// <summary>
        /// Keeps references to the caller's objects, so the save and export methods read whatever
        /// they hold at call time.
        /// </summary>
        public void save_export_init(List<IMP_data_struct> imp_data, IMPParameter para, PeakDefault peak_data)
        {
            this.m_para = para;
            this.m_imp_data = imp_data;
            this.m_peak_data = peak_data;
        }
        /// <summary>
        /// Each point goes to data as its own row. para gets the 24 parameter floats and then the 5
        /// peak settings, the exact order load_bin reads back.
        /// </summary>
        public void experiment_data_to_save_bin(ref List<List<float>> data, ref List<float> para)
        {
            this.data_struct_to_list_data(ref data);
            this.bin_parameter_to_list(ref para);
            this.data_proc_to_list(ref para);
        }
        /// <summary>
        /// Writes 17 scalar settings and then the seven Set_Frequency entries, so Set_Frequency
        /// must hold at least seven values. Any change in order or count here must be mirrored in
        /// list_to_bin_parameter.
        /// </summary>
        private void bin_parameter_to_list(ref List<float> para)
        {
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
            para.Add(this.m_para.OffsetPotential);
            para.Add(this.m_para.Amplitude);
            para.Add(this.m_para.InitF);
            para.Add(this.m_para.FinalF);
            para.Add(this.m_para.LineOrLog);
            para.Add(this.m_para.StepsPerDecadeFrequency);
            para.Add(this.m_para.Step);
            para.Add(this.m_para.Set_Frequency[0]);
            para.Add(this.m_para.Set_Frequency[1]);
            para.Add(this.m_para.Set_Frequency[2]);
            para.Add(this.m_para.Set_Frequency[3]);
            para.Add(this.m_para.Set_Frequency[4]);
            para.Add(this.m_para.Set_Frequency[5]);
            para.Add(this.m_para.Set_Frequency[6]);
        }
        /// <summary>
        /// Appends rather than replaces, so rows add to whatever data already holds. Each row is
        /// frequency, amplitude, phase, real part and imaginary part, and an empty point list adds
        /// nothing.
        /// </summary>
        private void data_struct_to_list_data(ref List<List<float>> data)
        {
            for (int i = 0; i < this.m_imp_data.Count; i++)
            {
                List<float> ll = new List<float>();
                ll.Add(this.m_imp_data[i].freq);
                ll.Add(this.m_imp_data[i].amplitude);
                ll.Add(this.m_imp_data[i].phase);
                ll.Add(this.m_imp_data[i].real_part);
                ll.Add(this.m_imp_data[i].imaginary_part);
                data.Add(ll);
            }
        }
        /// <summary>
        /// Shares the row builder with the binary path but swaps the float parameters for labeled
        /// export lines. Peak settings are not written here.
        /// </summary>
        public void experiment_data_to_export_data(ref List<List<float>> data, ref List<one_line_in_export> para)
        {
            this.data_struct_to_list_data(ref data);
            this.txt_parameter_to_list(ref para);
        }
        /// <summary>
        /// Each line carries an English label, a Chinese label and the value as text. Numeric
        /// values use float ToString, which formats with the current culture.
        /// </summary>
        private void txt_parameter_to_list(ref List<one_line_in_export> para)
        {
            para.Add(new one_line_in_export("Offset Potential(V)", "偏置电位(V)", this.m_para.OffsetPotential.ToString()));
            para.Add(new one_line_in_export("Amplitude(V)", "振幅", this.m_para.Amplitude.ToString()));
            para.Add(new one_line_in_export("Init F(Hz)", "初始频率", this.m_para.InitF.ToString()));
            para.Add(new one_line_in_export("Final F(Hz)", "终止频率", this.m_para.FinalF.ToString()));
            // LineOrLog is truncated to int to index imp_log_list, so the stored value must be a
            // valid index; for example 1.0 selects entry 1.
            para.Add(new one_line_in_export("Linear or Logarithmic", "线性/对数", GlobalParameter.imp_log_list[(int)this.m_para.LineOrLog]));
            para.Add(new one_line_in_export("Steps/Decade", "步长/10点", this.m_para.StepsPerDecadeFrequency.ToString()));
            para.Add(new one_line_in_export("Frequency Step", "步长", this.m_para.Step.ToString()));
            // WE2Mode is stored as a float, so the cast truncates it before matching the mode
            // enum. The off mode and any unmatched value add no WE2 lines.
            switch ((int)this.m_para.WE2Mode)
            {
                case (int)ALLConfig.WE2_mode.constant_potential:
                    {
                        // The mode's value text comes from getRM, while its two labels come from
                        // the English and Chinese resources.
                        para.Add(new one_line_in_export(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString("ConstantPotential")));
                        para.Add(new one_line_in_export(ResxConfig.get_en().GetString("ConstantPotential"), ResxConfig.get_ch().GetString("ConstantPotential"), this.m_para.WE2ConstantPotential.ToString()));
                        // Sensitivity is truncated to int the same way and indexes
                        // sensitivity_list.
                        para.Add(new one_line_in_export(ResxConfig.get_en().GetString("Sensitivity"), ResxConfig.get_ch().GetString("Sensitivity"), GlobalParameter.sensitivity_list[(int)this.m_para.WE2Sensitivity]));
                    }
                    break;
                case (int)ALLConfig.WE2_mode.different_scan:
                    {
                        para.Add(new one_line_in_export(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString("DifferenceScan")));
                        para.Add(new one_line_in_export(ResxConfig.get_en().GetString("Sensitivity"), ResxConfig.get_ch().GetString("Sensitivity"), GlobalParameter.sensitivity_list[(int)this.m_para.WE2Sensitivity]));
                        para.Add(new one_line_in_export(ResxConfig.get_en().GetString("DifferencePotential"), ResxConfig.get_ch().GetString("DifferencePotential"), this.m_para.WE2DifferencePotential.ToString()));
                    }
                    break;
                case (int)ALLConfig.WE2_mode.open_circuit_potential:
                    {
                        para.Add(new one_line_in_export(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString("OpenCircuitPotential")));
                    }
                    break;
                case (int)ALLConfig.WE2_mode.off:
                    break;
                case (int)ALLConfig.WE2_mode.scan:
                    {
                        para.Add(new one_line_in_export(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString("Scan")));
                        para.Add(new one_line_in_export(ResxConfig.get_en().GetString("Sensitivity"), ResxConfig.get_ch().GetString("Sensitivity"), GlobalParameter.sensitivity_list[(int)this.m_para.WE2Sensitivity]));
                    }
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Expects bin_data to be one flat list of 24 parameter floats, then 5 peak floats, then
        /// five floats per point. For example, a 44-float list gives 29 header values and three
        /// points. The three calls below share the cursor, so their order cannot change.
        /// </summary>
        public void load_bin(List<float> bin_data, ref IMPParameter imp, ref List<IMP_data_struct> data, PeakDefault peak_data)
        {
            this.m_bin_data = bin_data;
            this.list_to_bin_parameter(ref imp);
            this.list_to_data_proc(ref peak_data);
            this.bin_data_to_experiment_data(imp, ref data);
        }
        /// <summary>
        /// Resets the cursor so loading always starts at the head of the list. The reads mirror
        /// bin_parameter_to_list one for one and leave the cursor at 24.
        /// </summary>
        private void list_to_bin_parameter(ref IMPParameter para)
        {
            this.m_bin_data_ip = 0;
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
            para.OffsetPotential = this.m_bin_data[this.m_bin_data_ip++];
            para.Amplitude = this.m_bin_data[this.m_bin_data_ip++];
            para.InitF = this.m_bin_data[this.m_bin_data_ip++];
            para.FinalF = this.m_bin_data[this.m_bin_data_ip++];
            para.LineOrLog = this.m_bin_data[this.m_bin_data_ip++];
            para.StepsPerDecadeFrequency = this.m_bin_data[this.m_bin_data_ip++];
            para.Step = this.m_bin_data[this.m_bin_data_ip++];
            // A new seven-entry array replaces any earlier one before it is filled.
            para.Set_Frequency = new float[7];
            para.Set_Frequency[0] = this.m_bin_data[this.m_bin_data_ip++];
            para.Set_Frequency[1] = this.m_bin_data[this.m_bin_data_ip++];
            para.Set_Frequency[2] = this.m_bin_data[this.m_bin_data_ip++];
            para.Set_Frequency[3] = this.m_bin_data[this.m_bin_data_ip++];
            para.Set_Frequency[4] = this.m_bin_data[this.m_bin_data_ip++];
            para.Set_Frequency[5] = this.m_bin_data[this.m_bin_data_ip++];
            para.Set_Frequency[6] = this.m_bin_data[this.m_bin_data_ip++];
        }
        /// <summary>
        /// Consumes five floats per point until the cursor reaches the end, so the values after the
        /// header must come in groups of five. With exactly 29 floats the loop does not run and
        /// data gains no points.
        /// </summary>
        private void bin_data_to_experiment_data(IMPParameter para, ref List<IMP_data_struct> data)
        {
            while (this.m_bin_data_ip < this.m_bin_data.Count)
            {
                IMP_data_struct ll = new IMP_data_struct();
                ll.freq = this.m_bin_data[this.m_bin_data_ip++];
                ll.amplitude = this.m_bin_data[this.m_bin_data_ip++];
                ll.phase = this.m_bin_data[this.m_bin_data_ip++];
                ll.real_part = this.m_bin_data[this.m_bin_data_ip++];
                ll.imaginary_part = this.m_bin_data[this.m_bin_data_ip++];
                data.Add(ll);
            }
        }
        /// <summary>
        /// The five peak settings are appended after the parameters, and their order must match
        /// list_to_data_proc.
        /// </summary>
        private void data_proc_to_list(ref List<float> para)
        {
            para.Add(this.m_peak_data.peak_mode);
            para.Add(this.m_peak_data.is_repeort_peak_e);
            para.Add(this.m_peak_data.is_repeort_halfpeak_e);
            para.Add(this.m_peak_data.is_repeort_peak_i);
            para.Add(this.m_peak_data.threshold);
        }
        /// <summary>
        /// Runs with the cursor at 24, right after the parameters, and leaves it at 29, where the
        /// point data begins.
        /// </summary>
        private void list_to_data_proc(ref PeakDefault peak_data)
        {
            peak_data.peak_mode = this.m_bin_data[this.m_bin_data_ip++];
            peak_data.is_repeort_peak_e = this.m_bin_data[this.m_bin_data_ip++];
            peak_data.is_repeort_halfpeak_e = this.m_bin_data[this.m_bin_data_ip++];
            peak_data.is_repeort_peak_i = this.m_bin_data[this.m_bin_data_ip++];
            peak_data.threshold = this.m_bin_data[this.m_bin_data_ip++];
        }
    }
}
