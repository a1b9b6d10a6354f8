/*
 * Converts an ACV experiment between its in-memory form and the flat float lists used for saving,
 * exporting and loading. save_export_init must run first to hand over the points, parameters and
 * peak settings. experiment_data_to_save_bin then emits one five-float row per point, plus a
 * parameter list of 17 ACV values followed by 5 peak values. experiment_data_to_export_data emits
 * the same rows with captioned text lines. load_bin reverses the binary form from one flat list
 * using a shared read cursor, so its field order must match the save order exactly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ZedGraph;

namespace SECMGUI
{
    class ACVFileControl
    {
        //load
        ACVParameter m_para;
        /// <summary>
        /// Holds the list reference given to save_export_init. Save and export both read it, so it
        /// must be set before either is called.
        /// </summary>
        List<ACV_data_struct> m_acv_data;
        List<float> m_bin_data;
        /// <summary>
        /// Read position in m_bin_data, shared by the three load helpers. Each read advances it by
        /// one, so each helper continues where the previous one stopped.
        /// </summary>
        int m_bin_data_ip;
        PeakDefault m_peak_data;

        public void save_export_init(List<ACV_data_struct> acv_data, ACVParameter para, PeakDefault peak_data)
        {
            m_para = para;
            m_acv_data = acv_data;
            m_peak_data = peak_data;
        }
        //save
        public void experiment_data_to_save_bin(ref List<List<float>> data, ref List<float> para)
        {
            // Rows and parameters are appended, so anything already in the lists stays ahead of
            // them. The parameter list gets the 17 ACV values first and then the 5 peak values,
            // which is the order load_bin reads them back.
            data_struct_to_list_data(ref data);
            bin_parameter_to_list(ref para);
            data_proc_to_list(ref para);
        }
        void data_proc_to_list(ref List<float> para)
        {
            para.Add(m_peak_data.peak_mode);
            para.Add(m_peak_data.is_repeort_peak_e);
            para.Add(m_peak_data.is_repeort_halfpeak_e);
            para.Add(m_peak_data.is_repeort_peak_i);
            para.Add(m_peak_data.threshold);
        }
        void bin_parameter_to_list(ref List<float> para)
        {
            // This order is the binary format. list_to_bin_parameter reads the same 17 fields in
            // the same order, so adding, removing or swapping one needs the same change there.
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
            para.Add(m_para.InitProtential);
            para.Add(m_para.FinalProtential);
            para.Add(m_para.IncrProtential);
            para.Add(m_para.Amplitude);
            para.Add(m_para.Frequency);
            para.Add(m_para.SamplePeriod);
            para.Add(m_para.Sensitivity);
        }
        /// <summary>
        /// Each point becomes a five-value row: potential, amplitude, real part, imaginary part,
        /// phase, the order bin_data_to_experiment_data reads back. An empty point list adds no
        /// rows.
        /// </summary>
        void data_struct_to_list_data(ref List<List<float>> data)
        {
            List<float> tmp;
            for (int i = 0; i < m_acv_data.Count; i++)
            {
                tmp = new List<float>();
                tmp.Add(m_acv_data[i].potential);
                tmp.Add(m_acv_data[i].amplitude);
                tmp.Add(m_acv_data[i].real_part);
                tmp.Add(m_acv_data[i].imaginary_part);
                tmp.Add(m_acv_data[i].phase);
                data.Add(tmp);
            }
        }
        //exp do export write to txt list<float> , List<one_line_in_export>
        public void experiment_data_to_export_data(ref List<List<float>> data, ref List<one_line_in_export> para)
        {
            data_struct_to_list_data(ref data);
            txt_parameter_to_list(ref para);
        }
        void txt_parameter_to_list(ref List<one_line_in_export> para)
        {
            para.Add(new one_line_in_export("Init Protential(V)", "初始电压", m_para.InitProtential.ToString()));
            para.Add(new one_line_in_export("Final Protential(V)", "终止电压", m_para.FinalProtential.ToString()));
            para.Add(new one_line_in_export("Increase Protential(V)", "增加电压", m_para.IncrProtential.ToString()));
            para.Add(new one_line_in_export("Amplitude(V)", "振幅", m_para.Amplitude.ToString()));
            para.Add(new one_line_in_export("Frequency(Hz)", "频率", m_para.Frequency.ToString()));
            para.Add(new one_line_in_export("Sample Period(s)", "采样间隔", m_para.SamplePeriod.ToString()));
            // The sensitivity float is cast to an index into sensitivity_list, so it must hold a
            // whole number within that list's range; for example, 3.0 selects entry 3.
            para.Add(new one_line_in_export("Sensitivity", "电流灵敏度", GlobalParameter.sensitivity_list[(int)m_para.Sensitivity]));
            // The WE2 lines depend on the mode value. 0, 1 and any unlisted value add nothing. 2
            // adds mode, constant potential and the looked-up WE2 sensitivity. 3 adds mode and the
            // looked-up sensitivity. 4 adds mode, the WE2 sensitivity number as it is, and the
            // difference potential. 5 adds only the mode. English and Chinese captions come from
            // two resource lookups, and the mode text from a third.
            switch ((int)m_para.WE2Mode)
            {
                case 0:
                    break;
                case 1:
                    break;
                case 2:
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"),
                        ResxConfig.getRM().GetString("ConstantPotential")));
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("ConstantPotential"), ResxConfig.get_ch().GetString("ConstantPotential"),
                        m_para.WE2ConstantPotential.ToString()));
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("Sensitivity"), ResxConfig.get_ch().GetString("Sensitivity"),
                        GlobalParameter.sensitivity_list[(int)m_para.WE2Sensitivity]));
                    break;
                case 3:
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"),
                        ResxConfig.getRM().GetString("Scan")));
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("Sensitivity"), ResxConfig.get_ch().GetString("Sensitivity"),
                        GlobalParameter.sensitivity_list[(int)m_para.WE2Sensitivity]));
                    break;
                case 4:
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"),
                        ResxConfig.getRM().GetString("DifferenceScan")));
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("Sensitivity"), ResxConfig.get_ch().GetString("Sensitivity"),
                        (m_para.WE2Sensitivity).ToString()));
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("DifferencePotential"), ResxConfig.get_ch().GetString("DifferencePotential"),
                        (m_para.WE2DifferencePotential).ToString()));
                    break;
                case 5:
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"),
                        ResxConfig.getRM().GetString("OpenCircuitPotential")));
                    break;
            }
        }
        //load register
        public void load_bin(List<float> bin_data, ref ACVParameter acv, ref List<ACV_data_struct> data, ref PeakDefault peak_data)
        {
            // Expects the flat layout: 17 parameters, then 5 peak values, then five floats per
            // point. Call order matters because list_to_bin_parameter resets the cursor and the
            // other two continue from it. For example, a 32-float list gives parameters from 0–16,
            // peak settings from 17–21 and two points from 22–31.
            m_bin_data = bin_data;
            list_to_bin_parameter(ref acv);
            list_to_data_proc(ref peak_data);
            bin_data_to_experiment_data(acv, ref data);
        }
        void list_to_data_proc(ref PeakDefault peak_data)
        {
            peak_data.peak_mode = m_bin_data[m_bin_data_ip++];
            peak_data.is_repeort_peak_e = m_bin_data[m_bin_data_ip++];
            peak_data.is_repeort_halfpeak_e = m_bin_data[m_bin_data_ip++];
            peak_data.is_repeort_peak_i = m_bin_data[m_bin_data_ip++];
            peak_data.threshold = m_bin_data[m_bin_data_ip++];
        }
        void list_to_bin_parameter(ref ACVParameter para)
        {
            // Resetting here lets one instance load several lists in turn, as long as this helper
            // runs first.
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
            para.InitProtential = m_bin_data[m_bin_data_ip++];
            para.FinalProtential = m_bin_data[m_bin_data_ip++];
            para.IncrProtential = m_bin_data[m_bin_data_ip++];
            para.Amplitude = m_bin_data[m_bin_data_ip++];
            para.Frequency = m_bin_data[m_bin_data_ip++];
            para.SamplePeriod = m_bin_data[m_bin_data_ip++];
            para.Sensitivity = m_bin_data[m_bin_data_ip++];
        }
        void bin_data_to_experiment_data(ACVParameter para, ref List<ACV_data_struct> data)
        {
            // Each pass reads five values while any remain, so the count after the 22 header
            // values must be a multiple of five. An empty tail leaves data unchanged; points are
            // appended.
            while (m_bin_data_ip < m_bin_data.Count)
            {
                ACV_data_struct acv = new ACV_data_struct();
                acv.potential = m_bin_data[m_bin_data_ip++];
                acv.amplitude = m_bin_data[m_bin_data_ip++];
                acv.real_part = m_bin_data[m_bin_data_ip++];
                acv.imaginary_part = m_bin_data[m_bin_data_ip++];
                acv.phase = m_bin_data[m_bin_data_ip++];
                data.Add(acv);
            }
        }
    }

}
