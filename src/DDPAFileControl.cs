/*
 * Converts one pulse-sequence experiment's parameters, peak-processing settings and time/current
 * samples into float lists for binary saving or into label/value rows for text export, and
 * rebuilds them from a saved float list. save_export_init must come first for either export path,
 * since both read only the references it stores. Loading reads m_bin_data through the shared
 * cursor m_bin_data_ip: list_to_bin_parameter resets it and takes 26 values, list_to_data_proc
 * takes the next five, and the sample loop takes the rest. The read order must therefore mirror
 * the write order. Every sample row is four floats, whatever the WE2 mode.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace SECMGUI
{
    class DDPAFileControl
    {
        DDPAParameter m_para;
        List<DDPA_data_struct> m_ddpa_data;

        /// <summary>
        /// Float list from load_bin, read by the private helpers through m_bin_data_ip.
        /// </summary>
        List<float> m_bin_data;
        /// <summary>
        /// Read position in m_bin_data. It is reset only in list_to_bin_parameter and incremented
        /// once per value read.
        /// </summary>
        int m_bin_data_ip;
        PeakDefault m_peak_data;
        /// <summary>
        /// Must be called before experiment_data_to_save_bin or experiment_data_to_export_data;
        /// nothing else sets these three fields.
        /// </summary>
        public void save_export_init(List<DDPA_data_struct> ddpa_data, DDPAParameter para, PeakDefault peak_data)
        {
            m_para = para;
            m_ddpa_data = ddpa_data;
            m_peak_data = peak_data;
        }

        /* 把实验数据(参数，数据，数据处理)转换成可以存储的列表，返回给调用者 */
        public void experiment_data_to_save_bin(ref List<List<float>> data,ref List<float> para)
        {
            // Both lists are appended to, not cleared. Parameters are written before peak
            // settings, giving indices 0..25 for the parameters and 26..30 for the peak values in
            // an initially empty list. This matches the reading order in load_bin.
            data_struct_to_list_data(ref data);
            bin_parameter_to_list(ref para);
            data_proc_to_list(ref para);
        }

        /* 把参数转换成数字列表 */
        private void bin_parameter_to_list(ref List<float> para)
        {
            // The order of these 26 values must match list_to_bin_parameter exactly. The first
            // eleven follow the same order as the CV parameter list; the pulse and cleaning values
            // start at index 11.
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
            para.Add(m_para.FirstCleaningPotential);
            para.Add(m_para.FirstCleaningTime);
            para.Add(m_para.FirstPulsePotential);
            para.Add(m_para.FirstPulseWidth);
            para.Add(m_para.SecondPulsePotential);
            para.Add(m_para.SecondPulseWidth);
            para.Add(m_para.SecondCleaningPotential);
            para.Add(m_para.SecondCleaningTime);
            para.Add(m_para.ThirdPulsePotential);
            para.Add(m_para.ThirdPulseWidth);
            para.Add(m_para.FourthPulsePotential);
            para.Add(m_para.FourthPulseWidth);
            para.Add(m_para.NumberOfCycles);
            para.Add(m_para.QuietTime);
            para.Add(m_para.Sensitivity);
        }

        /* 把实验数据转换成数字列表 */
        private void data_struct_to_list_data(ref List<List<float>> data)
        {
            // Each sample becomes a four-value row [time, current_1, current_2, current_sub].
            // Unlike the CV rows, the width does not depend on the WE2 mode. An empty list adds no
            // rows.
            for (int i = 0; i < m_ddpa_data.Count; i++)
            {
                List<float> tmp = new List<float>();
                tmp.Add(m_ddpa_data[i].time);
                tmp.Add(m_ddpa_data[i].current_1);
                tmp.Add(m_ddpa_data[i].current_2);
                tmp.Add(m_ddpa_data[i].current_sub);
                data.Add(tmp);
            }
        }
        //------------------------------------------------------------------------//
        
        /* 把实验数据(参数，数据，数据处理)转换成可用文本表示的列表，返回给调用者 */
        // 相比bin格式，要将一些数字转换成文字
        public void experiment_data_to_export_data(ref List<List<float>> data,ref List<one_line_in_export> para)
        {
            // The sample rows are identical to the binary path. Only the parameters differ: they
            // become text rows, and the peak settings are not exported.
            data_struct_to_list_data(ref data);
            txt_parameter_to_list(ref para);
        }

        /* 把文本参数转换成列表,可用在保存ascii和导出excel中 */
        private void txt_parameter_to_list(ref List<one_line_in_export> para)
        {
            // 几行处理
            para.Add(new one_line_in_export("Initial Potential(V)"   , "初始电位(V)"        , m_para.InitialPotential.ToString()));
            // Sixteen fixed rows of English label, Chinese label and value text. The WE2 filter,
            // swap and offset values stored in the binary list are not included here.
            para.Add(new one_line_in_export("First Cleaning Potential(V)", "第一清洗电位(V)"     , m_para.FirstCleaningPotential.ToString()));
            para.Add(new one_line_in_export("First Cleaning Time(s)"     , "第一清洗时间(s)"     , m_para.FirstCleaningTime.ToString()));
            para.Add(new one_line_in_export("First Pulse Potential(V)"   , "第一脉冲电位(V)"     , m_para.FirstPulsePotential.ToString()));
            para.Add(new one_line_in_export("First Pulse Width(s)"       , "第一脉冲宽度(s)"     , m_para.FirstPulseWidth.ToString()));
            para.Add(new one_line_in_export("Second Pulse Potential(V)"   , "第二脉冲电位(V)"     , m_para.SecondPulsePotential.ToString()));
            para.Add(new one_line_in_export("Second Pulse Width(s)"      , "第二脉冲宽度(s)"     , m_para.SecondPulseWidth.ToString()));
            para.Add(new one_line_in_export("Second Cleaning Potential(V)", "第二清洗电位(V)"     , m_para.SecondCleaningPotential.ToString()));
            para.Add(new one_line_in_export("Second Cleaning Time(s)"    , "第二清洗时间(s)"     , m_para.SecondCleaningTime.ToString()));
            para.Add(new one_line_in_export("Third Pulse Potential(V)"   , "第三脉冲电位(V)"     , m_para.ThirdPulsePotential.ToString()));
            para.Add(new one_line_in_export("Third Pulse Width(s)"       , "第三脉冲宽度(s)"     , m_para.ThirdPulseWidth.ToString()));
            para.Add(new one_line_in_export("Fourth Pulse Potential(V)"   , "第四脉冲电位(V)"     , m_para.FourthPulsePotential.ToString()));
            para.Add(new one_line_in_export("Fourth Pulse Width(s)"      , "第四脉冲宽度(s)"     , m_para.FourthPulseWidth.ToString()));
            para.Add(new one_line_in_export("Number of Cycles"           , "循环次数"           , m_para.NumberOfCycles.ToString()));
            para.Add(new one_line_in_export("Quiet Time(s)"              , "静止时间(s)"        , m_para.QuietTime.ToString()));
            // Sensitivity is truncated to int and indexes sensitivity_list, so 3.0 selects entry
            // 3. A value outside the list's range throws.
            para.Add(new one_line_in_export("Sensitivity"                , "电流灵敏度"          , GlobalParameter.sensitivity_list[(int)m_para.Sensitivity]));

            // WE2 rows are added only for the matched modes. Off or an unmatched value adds none.
            // Labels come from the English and Chinese resources, and the mode value text comes
            // from getRM.
            switch ((int)m_para.WE2Mode)
            {
                case (int)ALLConfig.WE2_mode.off:                
                    break;
                case (int)ALLConfig.WE2_mode.constant_potential:
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("WE2_Mode"),ResxConfig.get_ch().GetString("WE2_Mode")     ,ResxConfig.getRM().GetString("ConstantPotential")));
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("ConstantPotential"),ResxConfig.get_ch().GetString("ConstantPotential"),m_para.WE2ConstantPotential.ToString()));
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("Sensitivity"),ResxConfig.get_ch().GetString("Sensitivity"),GlobalParameter.sensitivity_list[(int)m_para.WE2Sensitivity]));
                    break;
                case (int)ALLConfig.WE2_mode.different_scan:
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("WE2_Mode"),ResxConfig.get_ch().GetString("WE2_Mode"),ResxConfig.getRM().GetString("DifferenceScan")));
                    // Here sensitivity precedes the difference-potential row, the reverse of the
                    // constant-potential case, so row positions vary by mode.
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("Sensitivity"),ResxConfig.get_ch().GetString("Sensitivity"),GlobalParameter.sensitivity_list[(int)m_para.WE2Sensitivity]));
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("DifferencePotential"),ResxConfig.get_ch().GetString("DifferencePotential"),m_para.WE2DifferencePotential.ToString()));
                    break;
                case (int)ALLConfig.WE2_mode.open_circuit_potential:
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("WE2_Mode"),ResxConfig.get_ch().GetString("WE2_Mode")     ,ResxConfig.getRM().GetString("OpenCircuitPotential") ));
                    break;
                case (int)ALLConfig.WE2_mode.scan:
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("WE2_Mode"),ResxConfig.get_ch().GetString("WE2_Mode")     ,ResxConfig.getRM().GetString("Scan") ));
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("Sensitivity"),ResxConfig.get_ch().GetString("Sensitivity"),GlobalParameter.sensitivity_list[(int)m_para.WE2Sensitivity]));
                    break;
                default:
                    break;
            }
        }

        /* 从保存的bin格式里读取出参数 */
        /* 输入参数(.bin格式数据，对象参数，实验数据结构体，数据处理结构体) */
        /* 输出结果： 直接通过引用修改 */
        public void load_bin(List<float> bin_data, ref DDPAParameter ddpa,ref List<DDPA_data_struct> data, ref PeakDefault peak)
        {
            // Kept in a field so the three readers below can share it with m_bin_data_ip.
            m_bin_data = bin_data;

            // The order is fixed. This call resets the cursor and reads indices 0..25, peak data
            // reads 26..30, and the sample loop reads everything after. Calling the later readers
            // first would start from a stale cursor.
            list_to_bin_parameter(ref ddpa);
            list_to_data_proc(ref peak);
            bin_data_to_experiment_data(ddpa, ref data);
        }

        /* 把数字数组转换成参数 */
        private void list_to_bin_parameter(ref DDPAParameter para)
        {
            // This is the only cursor reset, so this reader must run first on every load.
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
            para.FirstCleaningPotential = m_bin_data[m_bin_data_ip++];
            para.FirstCleaningTime      = m_bin_data[m_bin_data_ip++];
            para.FirstPulsePotential    = m_bin_data[m_bin_data_ip++];
            para.FirstPulseWidth        = m_bin_data[m_bin_data_ip++];
            para.SecondPulsePotential   = m_bin_data[m_bin_data_ip++];
            para.SecondPulseWidth       = m_bin_data[m_bin_data_ip++];
            para.SecondCleaningPotential= m_bin_data[m_bin_data_ip++];
            para.SecondCleaningTime     = m_bin_data[m_bin_data_ip++];
            para.ThirdPulsePotential    = m_bin_data[m_bin_data_ip++];
            para.ThirdPulseWidth        = m_bin_data[m_bin_data_ip++];
            para.FourthPulsePotential   = m_bin_data[m_bin_data_ip++];
            para.FourthPulseWidth       = m_bin_data[m_bin_data_ip++];
            para.NumberOfCycles         = m_bin_data[m_bin_data_ip++];
            para.QuietTime              = m_bin_data[m_bin_data_ip++];
            para.Sensitivity            = m_bin_data[m_bin_data_ip++];
        }

        /* 把数字数组转换成实验数据 */
        private void bin_data_to_experiment_data(DDPAParameter para, ref List<DDPA_data_struct> data)
        {
            // Reads four floats per row until the list ends. For example, 31 header values plus
            // 200 floats give 50 rows. If the remainder is not a multiple of four, the final reads
            // index past the end and throw.
            while (m_bin_data_ip < m_bin_data.Count)
            {
                DDPA_data_struct tmp = new DDPA_data_struct();
                tmp.time       = m_bin_data[m_bin_data_ip++];
                tmp.current_1  = m_bin_data[m_bin_data_ip++];
                tmp.current_2  = m_bin_data[m_bin_data_ip++];
                tmp.current_sub= m_bin_data[m_bin_data_ip++];
                data.Add(tmp);
            }
        }

        /* 把数据处理转换成数字 */
        private void data_proc_to_list(ref List<float> para)
        {
            // Appended after the 26 parameters, so these land at indices 26..30 of a list that
            // started empty. list_to_data_proc reads them back in the same order.
            para.Add(m_peak_data.peak_mode);
            para.Add(m_peak_data.is_repeort_peak_e);
            para.Add(m_peak_data.is_repeort_halfpeak_e);
            para.Add(m_peak_data.is_repeort_peak_i);
            para.Add(m_peak_data.threshold);
        }

        /* 把数组转换成数据处理 */
        private void list_to_data_proc(ref PeakDefault peak_data)
        {
            // Continues from index 26 where list_to_bin_parameter left the cursor, so it depends
            // on that call having run first.
            peak_data.peak_mode        = m_bin_data[m_bin_data_ip++];
            peak_data.is_repeort_peak_e= m_bin_data[m_bin_data_ip++];
            peak_data.is_repeort_halfpeak_e= m_bin_data[m_bin_data_ip++];
            peak_data.is_repeort_peak_i= m_bin_data[m_bin_data_ip++];
            peak_data.threshold        = m_bin_data[m_bin_data_ip++];
        }
    }
}
