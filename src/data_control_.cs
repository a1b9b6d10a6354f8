/*
 * Converts one experiment's parameters, peak settings and measured points to and from flat float
 * lists, and writes or reads those lists as files. For saving, save_export_init must run first.
 * IMPPFileControl then yields 18 parameter floats, 5 peak floats and one 5-float row per point,
 * and FileSaveLoad.savedata writes a version string, a technique name and then every float.
 * loaddata reads the two strings back and collects the floats, and load_bin walks them with one
 * shared cursor in the same order. The text export instead writes bilingual caption lines and rows
 * of numbers in scientific notation, encoded as gb2312.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Resources;      

namespace SECMGUI
{
    class IMPPFileControl
    {
        private IMPPParameter m_para;
        private List<IMPP_data_struct> m_impp_data;
        private List<float> m_bin_data;
        /// <summary>
        /// Read cursor into m_bin_data, shared by the three loaders. list_to_bin_parameter resets
        /// it to 0, and each later loader continues where the previous one stopped, so their call
        /// order defines the file layout.
        /// </summary>
        private int m_bin_data_ip;
        private PeakDefault m_peak_data;

        /// <summary>
        /// Must be called before experiment_data_to_save_bin or experiment_data_to_export_data,
        /// because both read these fields.
        /// </summary>
        public void save_export_init(List<IMPP_data_struct> impp_data,IMPPParameter para,PeakDefault peak_data)
        {
            m_para = para;
            m_impp_data = impp_data;
            m_peak_data = peak_data;
        }

        /// <summary>
        /// Fills both caller lists without clearing them. data gets one row per point, and para
        /// gets the 18 parameter values followed by the 5 peak values, which is the order load_bin
        /// reads them back in.
        /// </summary>
        public void experiment_data_to_save_bin(ref List<List<float>> data, ref List<float> para)
        {
            data_struct_to_list_data(ref data);
            bin_parameter_to_list(ref para);
            data_proc_to_list(ref para);
        }

        /// <summary>
        /// This order is the on-disk order. list_to_bin_parameter reads the same 18 values in the
        /// same sequence, so adding, removing or moving a line here needs the same change there, or
        /// saved values load into the wrong fields.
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
            para.Add(m_para.InitialPotential);
            para.Add(m_para.FinalPotential);
            para.Add(m_para.IncrementPontential);
            para.Add(m_para.Amplitude);
            para.Add(m_para.Frequency);
            para.Add(m_para.Cycles);
            para.Add(m_para.QuietTime);
            para.Add(m_para.Sensitivity);     
        }

        /// <summary>
        /// Each point becomes a 5-value row in this order, and bin_data_to_experiment_data reads
        /// rows back in the same order. An empty point list adds no rows.
        /// </summary>
        private void data_struct_to_list_data(ref List<List<float>> data)
        {
            for (int i = 0; i < m_impp_data.Count; i++)
            {
                List<float> temp = new List<float>();
                temp.Add(m_impp_data[i].potential);  //电位，用于画2d图
                temp.Add(m_impp_data[i].amplitude);  //amplitude
                temp.Add(m_impp_data[i].phase);     //phase
                temp.Add(m_impp_data[i].real_part);
                temp.Add(m_impp_data[i].imaginary_part);
                data.Add(temp);
            }
        }

        public void experiment_data_to_export_data(ref List<List<float>> data, ref List<one_line_in_export> para)
        {
            data_struct_to_list_data(ref data);
            txt_parameter_to_list(ref para);       
        }

        private void txt_parameter_to_list(ref List<one_line_in_export> para)
        {
            para.Add(new one_line_in_export("Initial Potential(V)", "初始电位(V)", m_para.InitialPotential.ToString()));
            para.Add(new one_line_in_export("Final Potential(V)", "终止电位(V)", m_para.FinalPotential.ToString()));
            para.Add(new one_line_in_export("Increment Pontential(V)", "电位增量(V)", m_para.IncrementPontential.ToString()));
            para.Add(new one_line_in_export("Amplitude(V)", "振幅", m_para.Amplitude.ToString()));
            para.Add(new one_line_in_export("Frequency(Hz)", "频率", m_para.Frequency.ToString()));
            para.Add(new one_line_in_export("Cycles (Blow 1000HZ)", "周期个数", m_para.Cycles.ToString()));
            para.Add(new one_line_in_export("Quiet Time(s)", "静止时间", m_para.QuietTime.ToString()));
            // Sensitivity is truncated to an index, so 3.0 selects sensitivity_list[3]; the value
            // must fall inside that list.
            para.Add(new one_line_in_export("Sensitivity", "电流灵敏度", GlobalParameter.sensitivity_list[(int)m_para.Sensitivity]));

            // The float mode is truncated to an int. Mode 1 and unlisted values add nothing. Mode
            // 2 adds mode, constant potential and sensitivity; 3 adds mode and sensitivity; 4 adds
            // mode, sensitivity and difference potential; 5 adds only the mode. Captions come from
            // the English and Chinese resources, while the mode-name value comes from getRM().
            switch ((int)m_para.WE2Mode)
            {
                case 1:
                    break;
                case 3:
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"),
                        ResxConfig.getRM().GetString("Scan")));
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("Sensitivity"), ResxConfig.get_ch().GetString("Sensitivity"),
                        GlobalParameter.sensitivity_list[(int)m_para.WE2Sensitivity]));
                    break;
                case 2:
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"),
                        ResxConfig.getRM().GetString("ConstantPotential")));
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("ConstantPotential"), ResxConfig.get_ch().GetString("ConstantPotential"),
                        m_para.WE2ConstantPotential.ToString()));
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("Sensitivity"), ResxConfig.get_ch().GetString("Sensitivity"),
                        GlobalParameter.sensitivity_list[(int)m_para.WE2Sensitivity]));
                    break;
                case 4:
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"),
                        ResxConfig.getRM().GetString("DifferenceScan")));
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("Sensitivity"), ResxConfig.get_ch().GetString("Sensitivity"),
                        GlobalParameter.sensitivity_list[(int)m_para.WE2Sensitivity]));
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("DifferencePotential"), ResxConfig.get_ch().GetString("DifferencePotential"),
                        m_para.WE2DifferencePotential.ToString()));
                    break;
                case 5:
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"),
                        ResxConfig.getRM().GetString("OpenCircuitPotential")));
                    break;
            }       
        }

        /// <summary>
        /// Expects bin_data as filled by FileSaveLoad.loaddata: 18 parameter floats, then 5 peak
        /// floats, then 5-float rows. The three steps share m_bin_data_ip, so they must stay in
        /// this order. Points are appended to data.
        /// </summary>
        public void load_bin(List<float> bin_data, ref IMPPParameter impp, ref List<IMPP_data_struct> data,ref PeakDefault peakdata)
        {
            m_bin_data = bin_data;
            list_to_bin_parameter(ref impp);
            list_to_data_proc(ref peakdata);
            bin_data_to_experiment_data(impp, ref data);  
        }

        private void list_to_bin_parameter(ref IMPPParameter para)
        {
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
            para.IncrementPontential = m_bin_data[m_bin_data_ip++];
            para.Amplitude = m_bin_data[m_bin_data_ip++];
            para.Frequency = m_bin_data[m_bin_data_ip++];
            para.Cycles = m_bin_data[m_bin_data_ip++];
            para.QuietTime = m_bin_data[m_bin_data_ip++];
            para.Sensitivity = m_bin_data[m_bin_data_ip++];
        }

        private void bin_data_to_experiment_data(IMPPParameter para, ref List<IMPP_data_struct> data)
        {
            // Reads rows until the list ends; for example, 23 header floats plus 10 more give two
            // points. A trailing partial row makes the List indexer throw
            // ArgumentOutOfRangeException.
            while (m_bin_data_ip < m_bin_data.Count)
            {
                IMPP_data_struct temp = new IMPP_data_struct();
                temp.potential = m_bin_data[m_bin_data_ip++];
                temp.amplitude = m_bin_data[m_bin_data_ip++];
                temp.phase = m_bin_data[m_bin_data_ip++];
                temp.real_part = m_bin_data[m_bin_data_ip++];
                temp.imaginary_part = m_bin_data[m_bin_data_ip++];
                data.Add(temp);
            }
        }

       /// <summary>
       /// Appended right after the 18 parameters, so these five values sit at positions 18 to 22 of
       /// the saved float sequence.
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
       /// Continues from position 18, where list_to_bin_parameter left the cursor, and must finish
       /// before the point rows are read.
       /// </summary>
       private void list_to_data_proc(ref PeakDefault peak_data)
        {
            peak_data.peak_mode = m_bin_data[m_bin_data_ip++];
            peak_data.is_repeort_peak_e = m_bin_data[m_bin_data_ip++];
            peak_data.is_repeort_halfpeak_e = m_bin_data[m_bin_data_ip++];
            peak_data.is_repeort_peak_i = m_bin_data[m_bin_data_ip++];
            peak_data.threshold = m_bin_data[m_bin_data_ip++];         
        }

    }

    /*
     * 保存、读取数据
     */
    class FileSaveLoad
    {
        /// <summary>
        /// Written first in every saved file. loaddata only goes on reading when the first string
        /// begins with "version", so a value set through set_version without that prefix gives
        /// files that loaddata stops reading after the first string.
        /// </summary>
        string version_string = "version3.0";

        public void set_version(string version)
        {
            version_string = version;
        }
        
        /*
         * 将数据保存为bin形式
         */
        public void savedata(List<List<float>> data, List<float> para, TechData type, string file_path)
        {
            // FileMode.Create replaces any existing file. BinaryWriter.Write(string) stores a
            // length prefix before the text, which lets ReadString in loaddata find where each of
            // the two strings ends. Each float then takes 4 bytes: parameters first, rows second,
            // with no count or separator.
            FileStream fs = new FileStream(file_path, FileMode.Create);
            BinaryWriter bw = new BinaryWriter(fs);
            try
            {
                //第一个字符串，写入版本号
                bw.Write(version_string);
                bw.Write(type.GetTechName());
                //0-*：数  据
                for(int j=0;j<para.Count;j++)
                {
                    bw.Write(para[j]);
                }
                for (int i = 0; i < data.Count; i++)
                {
                    for (int j = 0; j < data[i].Count; j++)
                    {
                        bw.Write(data[i][j]);
                    }
                }
                bw.Flush();
            }
            catch { throw; }
            finally
            {
                // The finally block closes the writer and the stream whether or not a write threw;
                // the catch only rethrows.
                bw.Close();
                fs.Close();
            }
        }

        /*
         * 将数据保存为txt格式,txt每一列数据间\t分开
         */
        public void exportdata(List<List<float>> data, List<one_line_in_export> para, TechData type, string file_path)
        {
            // Writes one technique line, then one "caption = value" line per entry, then one line
            // per data row. Every line ends with CRLF, and only the English language setting
            // selects English captions.
            FileStream fs = new FileStream(file_path, FileMode.Create);
            WriteIntoFileTxt("Technique: " + type.GetTech() + "\r\n", fs);
            for (int j = 0; j < para.Count; j++)
            {
                string s = "";
                if (ALLConfig.current_language == ALLConfig.language_mode.EN)
                {
                    s += (para[j].get_caption_name_en() + " = " + para[j].get_value());
                }
                else
                {                   
                    s += (para[j].get_caption_name_ch() + " = " + para[j].get_value());
                }
                WriteIntoFileTxt(s + "\r\n",fs);
            }
            for (int i = 0; i < data.Count; i++)
            {
                string s = "";
                for (int j = 0; j < data[i].Count; j++)
                {
                    // Each value is written with three decimals in exponent form followed by a
                    // space, so 0.01234 becomes "1.234E-002 ". The current culture decides the
                    // decimal separator.
                    s += string.Format("{0:E3}", data[i][j]) + " ";
                }
				WriteIntoFileTxt(s + "\r\n", fs);
            }
            fs.Close();
        }

        // 写入文件
        private static void WriteIntoFileTxt(string aline, FileStream fs)
        {
            //开始写入
            byte[] data = System.Text.Encoding.GetEncoding("gb2312").GetBytes(aline);
            // Bytes go straight to the stream with no byte order mark, so a reader must decode the
            // file as gb2312 to show the Chinese captions.
            fs.Write(data, 0, data.Length);
        }

        /*
         * 从文件中读取数据
         */
        public void loaddata(string file_path,ref string tech,ref List<float> data, ref string current_version)
        {
            FileStream fs = new FileStream(file_path, FileMode.Open);
            BinaryReader br = new BinaryReader(fs);
            // An empty file makes ReadString throw EndOfStreamException here, before the try, so
            // that exception reaches the caller.
            string version = br.ReadString();
            // A first-format file starts with its technique name, which can be shorter than 7
            // characters. current_version is still set to the whole string, such as "version3.0",
            // before the check.
            string version_str = version.Length < 7 ? version : version.Substring(0, 7);
            current_version = version;
            // When the prefix does not match, the stream is closed and tech and data stay as they
            // were; the caller can detect this case from current_version.
            if (version_str != "version")
            {
                br.Close();
                return;
            }
            tech = br.ReadString();
            try
            {
                // The loop has no exit of its own. It ends when ReadSingle throws at end of file,
                // and the empty catch swallows that exception along with any other read error. A
                // payload of N bytes yields N/4 values, and 1 to 3 leftover bytes are dropped.
                while (true)
                {
                    float temp = br.ReadSingle();
                    data.Add(temp);
                }
            }
            catch { }
            finally
            {
                // Closing the reader also closes fs.
                br.Close();
            }
        }

    }
}
