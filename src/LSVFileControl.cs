/*
 * Turns one experiment's parameters, peak settings and sample rows into flat float lists for
 * saving, or into labelled text rows for export, and rebuilds them from a flat float list on load.
 * Saving and exporting read the fields set by save_export_init, so that call must come first. The
 * float layout is 16 parameter values, then 5 peak values, then sample rows of 2 or 3 floats
 * depending on WE2Mode. Loading walks one list in that same order, with a shared read index that
 * the parameter step resets.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace SECMGUI
{
    class LSVFileControl
    {
        LSVParameter m_para;
        List<LSV_data_struct> m_lsv_data;
        List<float> m_bin_data;
        /// <summary>
        /// Read position into m_bin_data, shared by the three load steps so each one continues
        /// where the previous one stopped.
        /// </summary>
        int m_bin_data_ip;
        PeakDefault m_peak_data;

        /// <summary>
        /// Must be called before experiment_data_to_save_bin or experiment_data_to_export_data,
        /// since both read these fields.
        /// </summary>
        public void save_export_init(List<LSV_data_struct> lsv_data, LSVParameter para, PeakDefault peak_data)
        {
            m_para = para;
            m_lsv_data = lsv_data;
            m_peak_data = peak_data;
        }

        /// <summary>
        /// Appends to the caller's lists rather than clearing them; para receives the 16 parameter
        /// values followed by the 5 peak values, the order load_bin reads them back.
        /// </summary>
        public void experiment_data_to_save_bin(ref List<List<float>> data, ref List<float> para)
        {
            data_struct_to_list_data(ref data);

            bin_parameter_to_list(ref para);

            data_proc_to_list(ref para);
        }

        void data_proc_to_list(ref List<float> para)
        {
            // These five follow the 16 parameters, and list_to_data_proc reads them back in
            // exactly this order.
            para.Add(m_peak_data.peak_mode);
            para.Add(m_peak_data.is_repeort_peak_e);
            para.Add(m_peak_data.is_repeort_halfpeak_e);
            para.Add(m_peak_data.is_repeort_peak_i);
            para.Add(m_peak_data.threshold);
        }

        void bin_parameter_to_list(ref List<float> para)
        {
            // This order is the stored layout: list_to_bin_parameter reads the same positions, so
            // adding, removing or reordering a value here must be mirrored there, or every later
            // value and row shifts.
            para.Add((float)m_para.WE2Mode);
            para.Add(m_para.WE2ConstantPotential);
            para.Add(m_para.WE2DifferencePotential);
            para.Add(m_para.WE2Sensitivity);
            para.Add(m_para.SwapWE2WE1);
            para.Add(m_para.PotentialFilter);
            para.Add(m_para.WE1ConvFilter);
            para.Add(m_para.WE1SingleFilter);
            para.Add(m_para.WE2ConvFilter);
            para.Add(m_para.WE2SingleFilter);
            para.Add(m_para.InitialPotential);
            para.Add(m_para.FinalPotential);
            para.Add(m_para.ScanRate);
            para.Add(m_para.SampleInterval);
            para.Add(m_para.QuietTime);
            para.Add((float)m_para.Sensitivity);
        }

        /// <summary>
        /// Each row is potential and current_1, plus current_2 when WE2Mode is not off; for
        /// example, 100 samples with WE2 active give 100 rows of 3 floats. Row width is not stored,
        /// so loading infers it from WE2Mode alone.
        /// </summary>
        void data_struct_to_list_data(ref List<List<float>> data)
        {
            for (int i = 0; i < m_lsv_data.Count; i++)
            {
                List<float> one_line = new List<float>();
                one_line.Add(m_lsv_data[i].potential);
                one_line.Add(m_lsv_data[i].current_1);

                if ((int)m_para.WE2Mode != (int)ALLConfig.WE2_mode.off)
                {
                    one_line.Add(m_lsv_data[i].current_2);
                }

                data.Add(one_line);
            }
        }

        /// <summary>
        /// Uses the same numeric rows as saving, but describes the parameters as labelled text rows
        /// instead of floats.
        /// </summary>
        public void experiment_data_to_export_data(ref List<List<float>> data, ref List<one_line_in_export> para)
        {
            data_struct_to_list_data(ref data);

            txt_parameter_to_list(ref para);
        }

        /// <summary>
        /// Each entry carries an English label, a Chinese label and the value as text;
        /// sensitivities are shown by using the stored number as an index into
        /// GlobalParameter.sensitivity_list.
        /// </summary>
        void txt_parameter_to_list(ref List<one_line_in_export> para)
        {
            para.Add(new one_line_in_export("Initial Potential(V)", "初始电位(V)", m_para.InitialPotential.ToString()));
            para.Add(new one_line_in_export("Final Potential(V)", "终止电位(V)", m_para.FinalPotential.ToString()));
            para.Add(new one_line_in_export("Scan Rate(V/s)", "扫描速度(V/s)", m_para.ScanRate.ToString()));
            para.Add(new one_line_in_export("Sample Interval(V)", "采样间隔(V)", m_para.SampleInterval.ToString()));
            para.Add(new one_line_in_export("Quiet Time(s)", "静止时间(s)", m_para.QuietTime.ToString()));
            para.Add(new one_line_in_export("Sensitivity", "电流灵敏度", GlobalParameter.sensitivity_list[(int)m_para.Sensitivity]));

            // The extra WE2 rows depend on the mode; off and any other mode without a case fall to
            // default and add none.
            switch ((ALLConfig.WE2_mode)m_para.WE2Mode)
            {
                default: break;
                case ALLConfig.WE2_mode.constant_potential:
                    // Labels come from the fixed English and Chinese sources, while the mode name
                    // in the value column comes from getRM().
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString("ConstantPotential")));
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("ConstantPotential"), ResxConfig.get_ch().GetString("ConstantPotential"), m_para.WE2ConstantPotential.ToString()));
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("Sensitivity"), ResxConfig.get_ch().GetString("Sensitivity"), GlobalParameter.sensitivity_list[(int)m_para.WE2Sensitivity]));
                    break;
                case ALLConfig.WE2_mode.different_scan:
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString("DifferenceScan")));
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("Sensitivity"), ResxConfig.get_ch().GetString("Sensitivity"), GlobalParameter.sensitivity_list[(int)m_para.WE2Sensitivity]));
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("DifferencePotential"), ResxConfig.get_ch().GetString("DifferencePotential"), m_para.WE2DifferencePotential.ToString()));
                    break;
                case ALLConfig.WE2_mode.open_circuit_potential:
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString("OpenCircuitPotential")));
                    break;
                case ALLConfig.WE2_mode.scan:
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString("Scan")));
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("Sensitivity"), ResxConfig.get_ch().GetString("Sensitivity"), GlobalParameter.sensitivity_list[(int)m_para.WE2Sensitivity]));
                    break;
            }
        }

        /// <summary>
        /// The step order is required: the parameter step resets the read index, the peak step
        /// continues after it, and the row step needs the WE2Mode just loaded into lsv. Rows are
        /// appended to data.
        /// </summary>
        public void load_bin(List<float> bin_data, ref LSVParameter lsv, ref List<LSV_data_struct> data, ref PeakDefault peak_data)
        {
            m_bin_data = bin_data;

            list_to_bin_parameter(ref lsv);

            list_to_data_proc(ref peak_data);

            bin_data_to_experiment_data(lsv, ref data);
        }

        void list_to_data_proc(ref PeakDefault peak_data)
        {
            peak_data.peak_mode = m_bin_data[m_bin_data_ip++];
            peak_data.is_repeort_peak_e = m_bin_data[m_bin_data_ip++];
            peak_data.is_repeort_halfpeak_e = m_bin_data[m_bin_data_ip++];
            peak_data.is_repeort_peak_i = m_bin_data[m_bin_data_ip++];
            peak_data.threshold = m_bin_data[m_bin_data_ip++];
        }

        void list_to_bin_parameter(ref LSVParameter para)
        {
            // Reset so that each load starts at the front of the new list, even if this object has
            // loaded before.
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
            para.FinalPotential = m_bin_data[m_bin_data_ip++];
            para.ScanRate = m_bin_data[m_bin_data_ip++];
            para.SampleInterval = m_bin_data[m_bin_data_ip++];
            para.QuietTime = m_bin_data[m_bin_data_ip++];
            para.Sensitivity = m_bin_data[m_bin_data_ip++];
        }
        
        void bin_data_to_experiment_data(LSVParameter para, ref List<LSV_data_struct> data)
        {
            // Consumes everything after the 21 header values; for example, 30 floats with WE2
            // active give 3 rows of 3. If the remainder is not a whole number of rows, reading
            // past the end throws.
            while (m_bin_data_ip < m_bin_data.Count)
            {
                LSV_data_struct one_line = new LSV_data_struct();
                one_line.potential = m_bin_data[m_bin_data_ip++];
                one_line.current_1 = m_bin_data[m_bin_data_ip++];
                // Uses the mode just loaded from the file, so the row width matches the width used
                // when the file was saved.
                if ((int)para.WE2Mode != (int)ALLConfig.WE2_mode.off)
                {
                    one_line.current_2 = m_bin_data[m_bin_data_ip++];
                }

                data.Add(one_line);
            }
        }
    }
}
