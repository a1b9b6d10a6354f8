/*
 * Converts IPAD experiment results between in-memory objects and flat lists, for binary save, text
 * export and binary load. Saving needs save_export_init first, which stores the samples, the
 * parameter set and the peak settings in fields. experiment_data_to_save_bin then turns them into
 * sample rows plus 30 raw floats, while experiment_data_to_export_data turns them into labelled
 * text lines. load_bin walks one flat list in the order parameters, peak settings, samples, using
 * the shared cursor m_bin_data_ip. Each sample row holds potential and current_1, plus current_2
 * unless WE2 mode is off.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace SECMGUI {
    class IPADFileControl {
        private IPADParameter m_para;
        private List<IPAD_data_struct> m_ipad_data;
        /// <summary>
        /// The list handed to load_bin, held by reference and only read from.
        /// </summary>
        private List<float> m_bin_data;
        /// <summary>
        /// Read position in m_bin_data during a load. list_to_bin_parameter sets it to 0, and each
        /// later reader continues where the one before stopped.
        /// </summary>
        private int m_bin_data_ip;
        private PeakDefault m_peak_data;

        #region export
        /// <summary>
        /// Only keeps the references, so edits made to these objects before a save or export still
        /// show up in the output. Calling the save or export methods before this one dereferences
        /// null fields and throws NullReferenceException.
        /// </summary>
        public void save_export_init(List<IPAD_data_struct> ipad_data, IPADParameter para, PeakDefault peak_data) {
            m_para = para;
            m_ipad_data = ipad_data;
            m_peak_data = peak_data;
        }
        #region save_bin
        /// <summary>
        /// Appends and never clears. Sample rows go to data, then 25 parameter floats and 5 peak
        /// floats go to para in that order, so an empty para ends with 30 entries. load_bin expects
        /// this same field order at the start of its list.
        /// </summary>
        public void experiment_data_to_save_bin(ref List<List<float>> data, ref List<float> para) {
            data_struct_to_list_data(ref data);
            bin_parameter_to_list(ref para);
            data_proc_to_list(ref para);
        }
        /// <summary>
        /// With an empty para these five land at indices 25 to 29, and list_to_data_proc reads them
        /// back in the same order.
        /// </summary>
        private void data_proc_to_list(ref List<float> para) {
            para.Add(m_peak_data.peak_mode);
            para.Add(m_peak_data.is_repeort_peak_e);
            para.Add(m_peak_data.is_repeort_halfpeak_e);
            para.Add(m_peak_data.is_repeort_peak_i);
            para.Add(m_peak_data.threshold);
        }
        /// <summary>
        /// The order of these 25 values is the stored layout. list_to_bin_parameter reads them back
        /// one for one, so adding, removing or reordering a field here must be done there too.
        /// </summary>
        private void bin_parameter_to_list(ref List<float> para) {
            para.Add((float)m_para.WE2Mode);
            para.Add((float)m_para.WE2ConstantPotential);
            para.Add((float)m_para.WE2DifferencePotential);
            para.Add((float)m_para.WE2Sensitivity);
            para.Add((float)m_para.SwapWE2WE1);
            para.Add((float)m_para.PotentialFilter);
            para.Add((float)m_para.WE1ConvFilter);
            para.Add((float)m_para.WE1SingleFilter);
            para.Add((float)m_para.WE2ConvFilter);
            para.Add((float)m_para.WE2SingleFilter);
            para.Add((float)m_para.InitialPotential);
            para.Add((float)m_para.InitialPotentialHoldTime);
            para.Add((float)m_para.PeakPotential);
            para.Add((float)m_para.ForwardScanTime);
            para.Add((float)m_para.ReturnPotential);
            para.Add((float)m_para.ReverseScanTime);
            para.Add((float)m_para.HoldPotential);
            para.Add((float)m_para.HoldPotentialHoldTime);
            para.Add((float)m_para.OxidationPotential);
            para.Add((float)m_para.OxidationTime);
            para.Add((float)m_para.ReductionPotential);
            para.Add((float)m_para.ReductionTime);
            para.Add((float)m_para.NumberOfCycles);
            para.Add((float)m_para.QuietTime);
            para.Add((float)m_para.Sensitivity);
        }
        /// <summary>
        /// Builds one row per sample. A row has 2 values when WE2Mode is off and 3 otherwise, so
        /// 100 samples with WE2 on give 100 rows of potential, current_1 and current_2. The mode is
        /// cast to int before the test, which truncates any fraction.
        /// </summary>
        private void data_struct_to_list_data(ref List<List<float>> data) {
            for (int i = 0; i < m_ipad_data.Count; i++) {
                List<float> sub_data = new List<float>();
                sub_data.Add(m_ipad_data[i].potential);
                sub_data.Add(m_ipad_data[i].current_1);
                if ((int)m_para.WE2Mode != (int)ALLConfig.WE2_mode.off)
                    sub_data.Add(m_ipad_data[i].current_2);
                data.Add(sub_data);
            }
        }
        #endregion
        /// <summary>
        /// Uses the same sample rows as the binary save but writes labelled parameter lines instead
        /// of raw floats. The peak settings and the swap and filter fields are left out.
        /// </summary>
        public void experiment_data_to_export_data(ref List<List<float>> data, ref List<one_line_in_export> para) {
            data_struct_to_list_data(ref data);
            txt_parameter_to_list(ref para);
        }
        /// <summary>
        /// Each line holds an English label, a Chinese label and the value text. The numbers are
        /// formatted with ToString, so decimal separators follow the current culture.
        /// </summary>
        private void txt_parameter_to_list(ref List<one_line_in_export> para) {
            para.Add(new one_line_in_export("Initial Potential(V)", "初始电位(V)", m_para.InitialPotential.ToString()));
            para.Add(new one_line_in_export("Initial Potential Hold Time(s)", "初始电位保持时间(s)", m_para.InitialPotentialHoldTime.ToString()));
            para.Add(new one_line_in_export("Peak Potential(V)", "峰电位(V)", m_para.PeakPotential.ToString()));
            para.Add(new one_line_in_export("Forward Scan Time(s)", "正向扫描时间(s)", m_para.ForwardScanTime.ToString()));
            para.Add(new one_line_in_export("Return Potential(V)", "返回电位(V)", m_para.ReturnPotential.ToString()));
            para.Add(new one_line_in_export("Reverse Scan Time(s)", "反向扫描时间(s)", m_para.ReverseScanTime.ToString()));
            para.Add(new one_line_in_export("Hold Potential(V)", "保持电位(V)", m_para.HoldPotential.ToString()));
            para.Add(new one_line_in_export("Hold Potential Hold Time(s)", "保持电位保持时间(s)", m_para.HoldPotentialHoldTime.ToString()));
            para.Add(new one_line_in_export("Oxidation Potential(V)", "氧化电位(V)", m_para.OxidationPotential.ToString()));
            para.Add(new one_line_in_export("Oxidation Time(s)", "氧化时间(s)", m_para.OxidationTime.ToString()));
            para.Add(new one_line_in_export("Reduction Potential(V)", "还原电位(V)", m_para.ReductionPotential.ToString()));
            para.Add(new one_line_in_export("Reduction Time(s)", "还原时间（s)", m_para.ReductionTime.ToString()));
            para.Add(new one_line_in_export("Number of Cycles", "循环次数", m_para.NumberOfCycles.ToString()));
            para.Add(new one_line_in_export("Quiet Time(s)", "静止时间(s)", m_para.QuietTime.ToString()));
            // The index is the stored sensitivity cast to int. A value outside sensitivity_list
            // makes the lookup throw.
            para.Add(new one_line_in_export("Sensitivity", "电流灵敏度", GlobalParameter.sensitivity_list[(int)m_para.Sensitivity]));
            // Adds 3 lines for constant_potential, 3 for different_scan, 1 for
            // open_circuit_potential and 2 for scan, and none for any other value. Together with
            // the 15 fixed lines this gives 15 to 18 lines.
            switch ((int)m_para.WE2Mode) {
                case (int)ALLConfig.WE2_mode.constant_potential:
                    // The mode name comes from getRM(), while both labels are taken from the fixed
                    // en and ch resources.
                    para.Add(new one_line_in_export(
                        ResxConfig.get_en().GetString("WE2_Mode"),
                        ResxConfig.get_ch().GetString("WE2_Mode"),
                        ResxConfig.getRM().GetString("ConstantPotential")));
                    para.Add(new one_line_in_export(
                        ResxConfig.get_en().GetString("ConstantPotential"),
                        ResxConfig.get_ch().GetString("ConstantPotential"),
                        m_para.WE2ConstantPotential.ToString()));
                    para.Add(new one_line_in_export(
                        ResxConfig.get_en().GetString("Sensitivity"),
                        ResxConfig.get_ch().GetString("Sensitivity"),
                        GlobalParameter.sensitivity_list[(int)m_para.WE2Sensitivity]));
                    break;
                // The order here is mode, sensitivity, then difference potential, which differs
                // from the constant_potential case where the potential comes before the
                // sensitivity.
                case (int)ALLConfig.WE2_mode.different_scan:
                    para.Add(new one_line_in_export(
                        ResxConfig.get_en().GetString("WE2_Mode"),
                        ResxConfig.get_ch().GetString("WE2_Mode"),
                        ResxConfig.getRM().GetString("DifferenceScan")));
                    para.Add(new one_line_in_export(
                        ResxConfig.get_en().GetString("Sensitivity"),
                        ResxConfig.get_ch().GetString("Sensitivity"),
                        GlobalParameter.sensitivity_list[(int)m_para.WE2Sensitivity]));
                    para.Add(new one_line_in_export(
                        ResxConfig.get_en().GetString("DifferencePotential"),
                        ResxConfig.get_ch().GetString("DifferencePotential"),
                        m_para.WE2DifferencePotential.ToString()));
                    break;
                case (int)ALLConfig.WE2_mode.open_circuit_potential:
                    para.Add(new one_line_in_export(
                        ResxConfig.get_en().GetString("WE2_Mode"),
                        ResxConfig.get_ch().GetString("WE2_Mode"),
                        ResxConfig.getRM().GetString("OpenCircuitPotential")));
                    break;
                case (int)ALLConfig.WE2_mode.scan:
                    para.Add(new one_line_in_export(
                        ResxConfig.get_en().GetString("WE2_Mode"),
                        ResxConfig.get_ch().GetString("WE2_Mode"),
                        ResxConfig.getRM().GetString("Scan")));
                    para.Add(new one_line_in_export(
                        ResxConfig.get_en().GetString("Sensitivity"),
                        ResxConfig.get_ch().GetString("Sensitivity"),
                        GlobalParameter.sensitivity_list[(int)m_para.WE2Sensitivity]));
                    break;
                default:
                    break;
            }
        }
        #endregion

        #region load_bin
        #region load_bin
        /// <summary>
        /// The three reads must stay in this order. The parameter reader resets the cursor to 0,
        /// the peak reader picks up at index 25, and the sample reader needs ipad.WE2Mode already
        /// loaded to know the row width. ipad and peak_data are overwritten field by field, and
        /// samples are appended to data.
        /// </summary>
        public void load_bin(List<float> bin_data, ref IPADParameter ipad,
            ref List<IPAD_data_struct> data, ref PeakDefault peak_data) {
            m_bin_data = bin_data;
            list_to_bin_parameter(ref ipad);
            list_to_data_proc(ref peak_data);
            bin_data_to_experiment_data(ipad, ref data);
        }
        private void list_to_data_proc(ref PeakDefault peak_data) {
            // Reads indices 25 to 29, directly after the 25 parameters.
            peak_data.peak_mode = m_bin_data[m_bin_data_ip++];
            peak_data.is_repeort_peak_e = m_bin_data[m_bin_data_ip++];
            peak_data.is_repeort_halfpeak_e = m_bin_data[m_bin_data_ip++];
            peak_data.is_repeort_peak_i = m_bin_data[m_bin_data_ip++];
            peak_data.threshold = m_bin_data[m_bin_data_ip++];
        }
        private void list_to_bin_parameter(ref IPADParameter para) {
            // Resetting here is what lets one instance load several lists one after another.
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
            para.InitialPotential = m_bin_data[m_bin_data_ip++];
            para.InitialPotentialHoldTime = m_bin_data[m_bin_data_ip++];
            para.PeakPotential = m_bin_data[m_bin_data_ip++];
            para.ForwardScanTime = m_bin_data[m_bin_data_ip++];
            para.ReturnPotential = m_bin_data[m_bin_data_ip++];
            para.ReverseScanTime = m_bin_data[m_bin_data_ip++];
            para.HoldPotential = m_bin_data[m_bin_data_ip++];
            para.HoldPotentialHoldTime = m_bin_data[m_bin_data_ip++];
            para.OxidationPotential = m_bin_data[m_bin_data_ip++];
            para.OxidationTime = m_bin_data[m_bin_data_ip++];
            para.ReductionPotential = m_bin_data[m_bin_data_ip++];
            para.ReductionTime = m_bin_data[m_bin_data_ip++];
            para.NumberOfCycles = m_bin_data[m_bin_data_ip++];
            para.QuietTime = m_bin_data[m_bin_data_ip++];
            para.Sensitivity = m_bin_data[m_bin_data_ip++];
        }
        /// <summary>
        /// Treats everything from index 30 on as rows of 2 floats, or 3 when WE2 is not off. With
        /// WE2 on, a 36-float list yields rows from 30–32 and 33–35. A 35-float list throws
        /// ArgumentOutOfRangeException at index 35 on the second row. Exactly 30 floats yields no
        /// rows.
        /// </summary>
        private void bin_data_to_experiment_data(IPADParameter para, ref List<IPAD_data_struct> data) {
            while (m_bin_data_ip < m_bin_data.Count) {
                IPAD_data_struct ipad_data_struct = new IPAD_data_struct();
                ipad_data_struct.potential = m_bin_data[m_bin_data_ip++];
                ipad_data_struct.current_1 = m_bin_data[m_bin_data_ip++];
                // When WE2 is off, current_2 is not read and keeps the value the new object was
                // created with.
                if ((int)para.WE2Mode != (int)ALLConfig.WE2_mode.off)
                    ipad_data_struct.current_2 = m_bin_data[m_bin_data_ip++];
                data.Add(ipad_data_struct);
            }
        }
        #endregion
        #endregion
    }
}
