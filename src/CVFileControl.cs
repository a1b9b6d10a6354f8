/*
 * Converts one sweep experiment's parameters, peak-processing settings and sample rows into float
 * lists for binary saving or into label/value rows for text export, and rebuilds all three from a
 * saved float list. save_export_init must run before either export path, because both read only
 * the references it stores. Loading shares m_bin_data as the read buffer and m_bin_data_ip as a
 * cursor. list_to_bin_parameter resets the cursor to zero and the later readers advance it, so the
 * read order must mirror the write order exactly. On both save and load, whether WE2 is off
 * decides if a sample row holds two or three values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace SECMGUI
{
    class CVFileControl
    {
        /// <summary>
        /// Parameter set given to save_export_init. Its WE2Mode also decides on save whether each
        /// sample row gets a third value.
        /// </summary>
        CVParameter m_para;
        List<CV_data_struct> m_cv_data;

        /// <summary>
        /// Float list handed to load_bin. The private readers index it through m_bin_data_ip
        /// instead of receiving it as an argument.
        /// </summary>
        List<float> m_bin_data;
        /// <summary>
        /// Read position in m_bin_data. It is set to zero only in list_to_bin_parameter, and every
        /// read increments it by one.
        /// </summary>
        int m_bin_data_ip;
        PeakDefault m_peak_data;

        /// <summary>
        /// Must be called before experiment_data_to_save_bin or experiment_data_to_export_data,
        /// since nothing else sets m_para, m_cv_data or m_peak_data.
        /// </summary>
        public void save_export_init(List<CV_data_struct> cv_data, CVParameter para, PeakDefault peak_data)
        {
            m_para = para;
            m_cv_data = cv_data;
            m_peak_data = peak_data;
        }

        /* 把实验数据(参数，数据，数据处理)转换成可以存储的列表，返回给调用者 */
        public void experiment_data_to_save_bin(ref List<List<float>> data, ref List<float> para)
        {
            // Both lists are appended to, not cleared. The two para calls must stay in this order:
            // the 20 parameters land at indices 0..19 and the five peak values at 20..24, which is
            // the order load_bin reads them back.
            data_struct_to_list_data(ref data);
            bin_parameter_to_list(ref para);
            data_proc_to_list(ref para);
        }

        private void data_proc_to_list(ref List<float> para)
        {
            // These five values follow the 20 parameters, so in a list that started empty they sit
            // at indices 20..24. list_to_data_proc reads them in this same order.
            para.Add(m_peak_data.peak_mode);
            para.Add(m_peak_data.is_repeort_peak_e);
            para.Add(m_peak_data.is_repeort_halfpeak_e);
            para.Add(m_peak_data.is_repeort_peak_i);
            para.Add(m_peak_data.threshold);
        }

        /* 把参数转换成数字列表 */
        private void bin_parameter_to_list(ref List<float> para)
        {
            // The 20 values written here must match list_to_bin_parameter field for field.
            // Reordering or inserting one here without the same change there shifts every value
            // read after it.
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
            para.Add(m_para.InitialPotential);
            para.Add(m_para.FirstVertexPotential);
            para.Add(m_para.SecondVertexPotential);
            para.Add(m_para.FinalPotential);
            para.Add(m_para.ScanRate);
            para.Add(m_para.SweepSegments);
            para.Add(m_para.SampleInterval);
            para.Add(m_para.QuietTime);
            para.Add(m_para.Sensitivity);
            para.Add(m_para.EnableTerminatePotential);
        }

        /* 把实验数据转换成数字列表 */
        private void data_struct_to_list_data(ref List<List<float>> data)
        {
            // Each sample becomes one row: [potential, current_1], or [potential, current_1,
            // current_2] when WE2 is not off. An empty m_cv_data adds no rows.
            for (int i = 0; i < m_cv_data.Count; i++)
            {
                List<float> tmp = new List<float>();
                tmp.Add(m_cv_data[i].potential);
                tmp.Add(m_cv_data[i].current_1);
                // WE2Mode is stored as a float, so it is truncated to int before being compared
                // with the enum value.
                if ((int)m_para.WE2Mode != (int)ALLConfig.WE2_mode.off)
                {
                    tmp.Add(m_cv_data[i].current_2);
                }
                data.Add(tmp);
            }
        }
        //------------------------------------------------------------------------//

        /* 把实验数据(参数，数据，数据处理)转换成可用文本表示的列表，返回给调用者 */
        public void experiment_data_to_export_data(ref List<List<float>> data, ref List<one_line_in_export> para)
        {
            /* 数据最简单。 直接调用data_struct_to_list_data */
            data_struct_to_list_data(ref data);
            /* 参数有一定转换。 */
            txt_parameter_to_list(ref para);
        }

        /* 把文本参数转换成列表,可用在保存ascii和导出excel中 */
        private void txt_parameter_to_list(ref List<one_line_in_export> para)
        {
            // 几行处理
            para.Add(new one_line_in_export("Initial Potential(V)", "初始电位(V)", m_para.InitialPotential.ToString()));
            // Each row carries an English label, a Chinese label and the value as text. Only these
            // fixed sweep settings are exported; the filter and swap values that the binary list
            // holds are left out.
            para.Add(new one_line_in_export("First Vertex Potential(V)", "第一峰电位(V)", m_para.FirstVertexPotential.ToString()));
            para.Add(new one_line_in_export("Second Vertex Potential(V)", "第二峰电位(V)", m_para.SecondVertexPotential.ToString()));
            para.Add(new one_line_in_export("Final Potential(V)", "终止电位(V)", m_para.FinalPotential.ToString()));
            para.Add(new one_line_in_export("Scan Rate(V/s)", "扫描速度(V/s)", m_para.ScanRate.ToString()));
            para.Add(new one_line_in_export("Sweep Segments", "扫描段数", m_para.SweepSegments.ToString()));
            para.Add(new one_line_in_export("Sample Interval(V)", "采样间隔(V)", m_para.SampleInterval.ToString()));
            para.Add(new one_line_in_export("Quiet Time(s)", "静止时间(s)", m_para.QuietTime.ToString()));
            // Sensitivity is truncated to int and used as an index into sensitivity_list. For
            // example, 2.0 selects entry 2. A value outside the list's range throws instead of
            // producing a row.
            para.Add(new one_line_in_export("Sensitivity", "电流灵敏度", GlobalParameter.sensitivity_list[(int)m_para.Sensitivity]));
            // The stored flag is truncated to int, and GlobalParameter.get_checkbox_value turns it
            // into the text shown in the export.
            para.Add(new one_line_in_export("Enable Terminate Potential", "使能终止电位", GlobalParameter.get_checkbox_value((int)m_para.EnableTerminatePotential)));

            // Rows for WE2 are appended only for the recognised modes. Off, or any unmatched
            // value, adds nothing after the ten fixed rows. Labels come from the English and
            // Chinese resources, and the mode value text comes from getRM.
            switch ((int)m_para.WE2Mode)
            {
                case (int)ALLConfig.WE2_mode.off:                
                    break;
                case (int)ALLConfig.WE2_mode.constant_potential:
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("WE2_Mode"),ResxConfig.get_ch().GetString("WE2_Mode") , ResxConfig.getRM().GetString("ConstantPotential")));
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("ConstantPotential"),ResxConfig.get_ch().GetString("ConstantPotential"), m_para.WE2ConstantPotential.ToString()));
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("Sensitivity"),ResxConfig.get_ch().GetString("Sensitivity"), GlobalParameter.sensitivity_list[(int)m_para.WE2Sensitivity]));
                    break;
                case (int)ALLConfig.WE2_mode.different_scan:
                    // In this mode the sensitivity row comes before the potential row, the reverse
                    // of the constant-potential case, so consumers must not rely on a fixed
                    // position for these rows.
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("WE2_Mode"),ResxConfig.get_ch().GetString("WE2_Mode") , ResxConfig.getRM().GetString("DifferenceScan")));
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("Sensitivity"),ResxConfig.get_ch().GetString("Sensitivity"), GlobalParameter.sensitivity_list[(int)m_para.WE2Sensitivity]));
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("DifferencePotential"),ResxConfig.get_ch().GetString("DifferencePotential"),m_para.WE2DifferencePotential.ToString()));
                    break;
                case (int)ALLConfig.WE2_mode.open_circuit_potential:
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode") ,ResxConfig.getRM().GetString("OpenCircuitPotential")));
                    break;
                case (int)ALLConfig.WE2_mode.scan:
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode") ,ResxConfig.getRM().GetString("Scan") ));
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("Sensitivity"), ResxConfig.get_ch().GetString("Sensitivity")  ,GlobalParameter.sensitivity_list[(int)m_para.WE2Sensitivity]));
                    break;
                default:
                    break;
            }
        }

        /* 从保存的bin格式里读取出参数 */
        /* 输入参数(.bin格式数据，对象参数，实验数据结构体，数据处理结构体) */
        /* 输出结果： 直接通过引用修改 */
        public void load_bin(List<float> bin_data,ref CVParameter cv,ref List<CV_data_struct> data,ref PeakDefault peak_data)
        {
            // The buffer is kept in a field so that the three readers below can share it together
            // with m_bin_data_ip.
            m_bin_data = bin_data;

            // The order matters. The first reader resets the cursor and takes indices 0..19, peak
            // data takes 20..24, and the sample loop consumes the rest. The loop also needs cv
            // already filled so it can choose the row width.
            list_to_bin_parameter(ref cv);
            list_to_data_proc(ref peak_data);
            bin_data_to_experiment_data(cv,ref data);
        }

        private void list_to_data_proc(ref PeakDefault peak_data)
        {
            // Continues from where list_to_bin_parameter stopped, at index 20 for a well-formed
            // list, so it must run after that call and not on its own.
            peak_data.peak_mode          = m_bin_data[m_bin_data_ip++];
            peak_data.is_repeort_peak_e  = m_bin_data[m_bin_data_ip++];
            peak_data.is_repeort_halfpeak_e = m_bin_data[m_bin_data_ip++];
            peak_data.is_repeort_peak_i  = m_bin_data[m_bin_data_ip++];
            peak_data.threshold          = m_bin_data[m_bin_data_ip++];
        }

        /* 把数字数组转换成参数 */
        private void list_to_bin_parameter(ref CVParameter para)
        {
            // This is the only place the cursor is reset, which is why load_bin calls this reader
            // first.
            m_bin_data_ip = 0;
            para.WE2Mode                = m_bin_data[m_bin_data_ip++];
            para.WE2ConstantPotential   = m_bin_data[m_bin_data_ip++];
            para.WE2DifferencePotential = m_bin_data[m_bin_data_ip++];
            para.WE2Sensitivity         = m_bin_data[m_bin_data_ip++];
            para.SwapWE2WE1             = m_bin_data[m_bin_data_ip++];
            para.PotentialFilter        = m_bin_data[m_bin_data_ip++];
            para.WE1ConvFilter          = m_bin_data[m_bin_data_ip++];
            para.WE1SingleFilter        = m_bin_data[m_bin_data_ip++];
            para.WE2ConvFilter          = m_bin_data[m_bin_data_ip++];
            para.WE2SingleFilter        = m_bin_data[m_bin_data_ip++];
            para.InitialPotential       = m_bin_data[m_bin_data_ip++];
            para.FirstVertexPotential   = m_bin_data[m_bin_data_ip++];
            para.SecondVertexPotential  = m_bin_data[m_bin_data_ip++];
            para.FinalPotential         = m_bin_data[m_bin_data_ip++];
            para.ScanRate               = m_bin_data[m_bin_data_ip++];
            para.SweepSegments          = m_bin_data[m_bin_data_ip++];
            para.SampleInterval         = m_bin_data[m_bin_data_ip++];
            para.QuietTime              = m_bin_data[m_bin_data_ip++];
            para.Sensitivity            = m_bin_data[m_bin_data_ip++];
            para.EnableTerminatePotential = m_bin_data[m_bin_data_ip++];
        }

        /* 把数字数组转换成实验数据 */
        private void bin_data_to_experiment_data(CVParameter para,ref List<CV_data_struct> data)
        {
            // Consumes everything after the 25 header values. Each row takes two floats when WE2
            // is off, otherwise three. For example, a 225-float list with WE2 off gives 100 rows,
            // and 325 floats with WE2 on also gives 100 rows. If the remainder is not a multiple
            // of the row width, the final read indexes past the end and throws.
            while (m_bin_data_ip < m_bin_data.Count)
            {
                CV_data_struct tmp = new CV_data_struct();
                tmp.potential = m_bin_data[m_bin_data_ip++];
                tmp.current_1 = m_bin_data[m_bin_data_ip++];
                // The row width comes from the WE2Mode just loaded from the same list, so it
                // matches the width that data_struct_to_list_data used when the rows were written.
                if ((int)para.WE2Mode != (int)ALLConfig.WE2_mode.off)
                {
                    tmp.current_2 = m_bin_data[m_bin_data_ip++];
                }
                data.Add(tmp);
            }
        }
    }
}
