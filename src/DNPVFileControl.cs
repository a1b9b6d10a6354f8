/*
 * Converts a DNPV experiment between in-memory objects and flat float lists used for .dat files,
 * and builds labelled header lines for text export. For saving, save_export_init stores the
 * parameter, data and peak-setting objects; experiment_data_to_save_bin then fills a list of data
 * rows and a list holding 20 parameters followed by 5 peak settings. Loading reads one flat list
 * in the order parameters, peak settings, data rows, with the shared index m_bin_data_ip carrying
 * the position from step to step. The loaded WE2Mode decides whether each row read back has 2 or 3
 * floats.
 */
using System.Collections.Generic;
using System.Text;

namespace SECMGUI
{
  /// <summary>
  /// DNPV加载/保存Experiment对象
  /// </summary>
  class DNPVFileControl
  {
    #region 成员变量
    DNPVParameter m_para;//参数引用
    List<DNPV_data_struct> m_dnpv_data;//数据引用
    /// <summary>
    /// Set by load_bin and read by list_to_bin_parameter, list_to_data_proc and
    /// bin_data_to_experiment_data.
    /// </summary>
    List<float> m_bin_data;//bin数据存储(读文件/存文件)
    /// <summary>
    /// Reset to 0 by list_to_bin_parameter and advanced by every read, so each load step starts
    /// where the previous one stopped.
    /// </summary>
    int m_bin_data_ip;//文件指针
    PeakDefault m_peak_data;//数处理参数
    #endregion

    /// <summary>
    /// *.dat文件保存init
    /// </summary>
    /// <param name="dnpv_data">num_of_data_point是实际采集的样点个数</param>
    /// <param name="para"></param>
    public void save_export_init(List<DNPV_data_struct> dnpv_data, DNPVParameter para, PeakDefault peak_data)
    {
      // Must run before experiment_data_to_save_bin or experiment_data_to_export_data, since both
      // read these fields.
      m_para = para;
      m_dnpv_data = dnpv_data;
      m_peak_data = peak_data;
    }

    /// <summary>
    /// 利用mDNPVPara参数构造List<float>bin数据类型
    /// </summary>
    /// <param name="data">存储data数据的列表的列表</param>
    /// <param name="para">存储参数设置的列表</param>
    public void experiment_data_to_save_bin(ref List<List<float>> data, ref List<float> para)
    {
      // The data rows go into data, and para receives the 20 parameters first and then the 5 peak
      // values. This matches the read order in load_bin.
      data_struct_to_list_data(ref data);//数据点
      bin_parameter_to_list(ref para);//参数设置
      data_proc_to_list(ref para);//数处理设置
    }

    /// <summary>
    /// 数处理设置导入
    /// </summary>
    /// <param name="para"></param>
    private void data_proc_to_list(ref List<float> para)
    {
      // These five values follow the 20 parameters, and list_to_data_proc reads them back from
      // indexes 20 to 24.
      para.Add(m_peak_data.peak_mode);
      para.Add(m_peak_data.is_repeort_peak_e);
      para.Add(m_peak_data.is_repeort_halfpeak_e);
      para.Add(m_peak_data.is_repeort_peak_i);
      para.Add(m_peak_data.threshold);
    }

    /// <summary>
    /// 参数设置导入
    /// </summary>
    /// <param name="para"></param>
    private void bin_parameter_to_list(ref List<float> para)
    {
      // The order of these 20 Add calls is the stored layout. list_to_bin_parameter reads the same
      // fields in the same order, so any field added, removed or moved must be changed there too,
      // or every later value shifts.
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
      para.Add(m_para.FinalPotential);
      para.Add(m_para.IncrementPotential);
      para.Add(m_para.Amplitude);
      para.Add(m_para.FirstPulseWidth);
      para.Add(m_para.SecondPulseWidth);
      para.Add(m_para.PulsePeriod);
      para.Add(m_para.SampleWidth);
      para.Add(m_para.QuietTime);
      para.Add(m_para.Sensitivity);
    }

    /// <summary>
    /// 数据点导入
    /// </summary>
    /// <param name="data"></param>
    private void data_struct_to_list_data(ref List<List<float>> data)
    {
      // Each saved row is potential, WE1 current and, unless WE2Mode is Off, the WE2
      // current. A row is therefore 2 or 3 floats, and the loader must use the same test to read
      // it back.
      for (int i = 0; i < m_dnpv_data.Count; ++i)
      {
        List<float> temp = new List<float>();
        temp.Add(m_dnpv_data[i].potential);
        temp.Add(m_dnpv_data[i].current_1);
        // With Off, current_2 is left out, so the exported and saved rows have only two
        // columns.
        if (ALLConfig.WE2_mode.off != (ALLConfig.WE2_mode)m_para.WE2Mode)
        {
          temp.Add(m_dnpv_data[i].current_2);
        }
        data.Add(temp);
      }
    }

    /// <summary>
    /// 根据mDNPVPara参数构造List<one_line_in_export>txt文件头类型
    /// </summary>
    /// <param name="data">存储数据的列表的列表</param>
    /// <param name="para">存储参数设置的列表</param>
    public void experiment_data_to_export_data(ref List<List<float>> data, ref List<one_line_in_export> para)
    {
      //导出实验数据数据点
      data_struct_to_list_data(ref data);

      //导出实验数据参数设置
      txt_parameter_to_list(ref para);      
    }

    /// <summary>
    /// 下拉框和编辑框设置参数导出
    /// </summary>
    /// <param name="para"></param>
    private void txt_parameter_to_list(ref List<one_line_in_export> para)
    {
      // Each line holds an English label, a Chinese label and the value text. The float values are
      // formatted with plain ToString, which follows the current culture.
      para.Add(new one_line_in_export("Initial Potential(V)", "初始电位(V)", m_para.InitialPotential.ToString()));
      para.Add(new one_line_in_export("Final Potential(V)", "终止电位(V)", m_para.FinalPotential.ToString()));
      para.Add(new one_line_in_export("Increment Potential(V)", "电位增量(V)", m_para.IncrementPotential.ToString()));
      para.Add(new one_line_in_export("Amplitude(V)", "振幅(V)", m_para.Amplitude.ToString()));
      para.Add(new one_line_in_export("First Pulse Width(s)", "第一脉冲宽度(s)", m_para.FirstPulseWidth.ToString()));
      para.Add(new one_line_in_export("Second Pulse Width(s)", "第二脉冲宽度(s)", m_para.SecondPulseWidth.ToString()));
      para.Add(new one_line_in_export("Pulse Period(s)", "脉冲周期(s)", m_para.PulsePeriod.ToString()));
      para.Add(new one_line_in_export("Sample Width(s)", "采样宽度(s)", m_para.SampleWidth.ToString()));
      para.Add(new one_line_in_export("Quiet Time(s)", "静止时间(s)", m_para.QuietTime.ToString()));
      // Sensitivity is a float, cast to int and used as an index, so 3.0 picks entry 3. It must be
      // a valid index into sensitivity_list.
      para.Add(new one_line_in_export("Sensitivity", "电流灵敏度", GlobalParameter.sensitivity_list[(int)m_para.Sensitivity]));

      // WE2Mode is a float and is cast to int and then to WE2_mode, so any fractional part is
      // dropped. Only the lines for the chosen mode are written. Off and unknown modes
      // add no WE2 lines.
      switch ((ALLConfig.WE2_mode)(int)m_para.WE2Mode)
      {
        case ALLConfig.WE2_mode.constant_potential:
          // The two labels come from get_en and get_ch, while the mode text comes from getRM.
          para.Add(new one_line_in_export(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString("ConstantPotential")));
          para.Add(new one_line_in_export(ResxConfig.get_en().GetString("ConstantPotential"), ResxConfig.get_ch().GetString("ConstantPotential"), m_para.WE2ConstantPotential.ToString()));
          // WE2Sensitivity is turned into text the same way as Sensitivity, by casting it to int
          // and indexing sensitivity_list.
          para.Add(new one_line_in_export(ResxConfig.get_en().GetString("Sensitivity"), ResxConfig.get_ch().GetString("Sensitivity"), GlobalParameter.sensitivity_list[(int)m_para.WE2Sensitivity]));
          break;

        case ALLConfig.WE2_mode.different_scan:
          para.Add(new one_line_in_export(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString("DifferenceScan")));
          // In this mode the sensitivity line comes before the potential value. In
          // constant_potential mode the order is the other way round.
          para.Add(new one_line_in_export(ResxConfig.get_en().GetString("Sensitivity"), ResxConfig.get_ch().GetString("Sensitivity"), GlobalParameter.sensitivity_list[(int)m_para.WE2Sensitivity]));
          para.Add(new one_line_in_export(ResxConfig.get_en().GetString("DifferencePotential"), ResxConfig.get_ch().GetString("DifferencePotential"), m_para.WE2DifferencePotential.ToString()));
          break;

        // Open circuit writes only the mode line, with no potential or sensitivity value.
        case ALLConfig.WE2_mode.open_circuit_potential:
          para.Add(new one_line_in_export(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString("OpenCircuitPotential")));
          break;

        case ALLConfig.WE2_mode.off:
          break;

        case ALLConfig.WE2_mode.scan:
          para.Add(new one_line_in_export(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString("Scan")));
          para.Add(new one_line_in_export(ResxConfig.get_en().GetString("Sensitivity"), ResxConfig.get_ch().GetString("Sensitivity"), GlobalParameter.sensitivity_list[(int)m_para.WE2Sensitivity]));
          break;

        default:
          break;
      }
    }

    /// <summary>
    /// DAT文件的数据存到实验变量
    /// </summary>
    /// <param name="bin_data"></param>
    /// <param name="dnpv"></param>
    /// <param name="data"></param>
    public void load_bin(List<float> bin_data, ref DNPVParameter dnpv, ref List<DNPV_data_struct> data, ref PeakDefault peak_data)
    {
      // No reset is needed here, because list_to_bin_parameter sets the read index back to 0.
      m_bin_data = bin_data;

      // The order matters: parameters, then peak settings, then data. The data step depends on the
      // WE2Mode just loaded into dnpv.
      list_to_bin_parameter(ref dnpv);

      list_to_data_proc(ref peak_data);

      bin_data_to_experiment_data(dnpv, ref data);
    }

    /// <summary>
    /// 数处理list转数处理设置
    /// </summary>
    /// <param name="peak_data"></param>
    private void list_to_data_proc(ref PeakDefault peak_data)
    {
      // Reading continues from index 20, where list_to_bin_parameter stopped.
      peak_data.peak_mode = m_bin_data[m_bin_data_ip++];
      peak_data.is_repeort_peak_e = m_bin_data[m_bin_data_ip++];
      peak_data.is_repeort_halfpeak_e = m_bin_data[m_bin_data_ip++];
      peak_data.is_repeort_peak_i = m_bin_data[m_bin_data_ip++];
      peak_data.threshold = m_bin_data[m_bin_data_ip++];
    }

    /// <summary>
    /// 参数list转参数设置
    /// </summary>
    /// <param name="para"></param>
    private void list_to_bin_parameter(ref DNPVParameter para)
    {
      // Resetting here lets a later load_bin call start again at the first float.
      m_bin_data_ip = 0;
      // A list shorter than the 20 parameters plus 5 peak values throws
      // ArgumentOutOfRangeException at the first missing index.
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
      para.IncrementPotential = m_bin_data[m_bin_data_ip++];
      para.Amplitude = m_bin_data[m_bin_data_ip++];
      para.FirstPulseWidth = m_bin_data[m_bin_data_ip++];
      para.SecondPulseWidth = m_bin_data[m_bin_data_ip++];
      para.PulsePeriod = m_bin_data[m_bin_data_ip++];
      para.SampleWidth = m_bin_data[m_bin_data_ip++];
      para.QuietTime = m_bin_data[m_bin_data_ip++];
      para.Sensitivity = m_bin_data[m_bin_data_ip++];
    }

    /// <summary>
    /// 数据点list转数据，参数list只辨认传感器模式，传入参数不被修改
    /// </summary>
    /// <param name="data"></param>
    private void bin_data_to_experiment_data(DNPVParameter para, ref List<DNPV_data_struct> data)
    {
      // Rows are read from index 25 to the end of the list. For example, with 31 floats and
      // WE2Mode off, rows start at 25, 27 and 29. With 3 columns the same 31 floats give rows at
      // 25 and 28. If the remaining count is not a multiple of the row width, the last row reads
      // past the end and throws.
      for (; m_bin_data_ip < m_bin_data.Count; )
      {
        DNPV_data_struct temp = new DNPV_data_struct();

        temp.potential = m_bin_data[m_bin_data_ip++];
        temp.current_1 = m_bin_data[m_bin_data_ip++];
        // The float is cast straight to WE2_mode, which uses the same test as
        // data_struct_to_list_data, so rows are read with the width they were saved with.
        if (ALLConfig.WE2_mode.off != (ALLConfig.WE2_mode)para.WE2Mode)
        {
          // When the mode is off, current_2 keeps the default value of a new DNPV_data_struct.
          temp.current_2 = m_bin_data[m_bin_data_ip++];
        }
        // Rows are appended, so any rows already in the caller's list are kept ahead of the loaded
        // ones.
        data.Add(temp);
      }
    }    
  }
}
