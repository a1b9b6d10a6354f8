/*
 * Converts probe-scan experiment data and its settings into flat float lists for binary saving,
 * into labelled two-language text lines for export, and back from a flat float list on load.
 * save_export_init must run first, because both outgoing conversions read the parameter object and
 * point list it stores. On the way out, each point becomes a three-float row of X, Y and current,
 * and the settings become a fixed-order list of 19 floats. On load, load_bin reads the 19 settings
 * from the start of the list, then reads the rest as X/Y/current triples, with one read index
 * shared between the two steps.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Resources;



namespace SECMGUI
{
    class SECMPFileControl
    {
        /// <summary>
        /// Both fields stay null until save_export_init sets them, so the save and export methods
        /// throw NullReferenceException if they are called first.
        /// </summary>
        private SECMPParameter m_para;
        private List<SECMP_data_struct> m_secmp_data;
        /// <summary>
        /// Read cursor into m_bin_data, shared by list_to_bin_parameter and
        /// bin_data_to_experiment_data. After the settings are read it is at 19, where the point
        /// data begins.
        /// </summary>
        private List<float> m_bin_data;
        private int m_bin_data_ip;

        public void save_export_init(List<SECMP_data_struct> secmp_data, SECMPParameter para)
        {

            m_para = para;
            m_secmp_data = secmp_data;

        }

        /// <summary>
        /// Appends to the caller's lists rather than replacing their contents, so both lists must
        /// already exist. Point rows go to data and settings go to para, as separate outputs.
        /// </summary>
        public void experiment_data_to_save_bin(ref List<List<float>> data, ref List<float> para)
        {

            data_struct_to_list_data(ref data);
            bin_parameter_to_list(ref para);



        }

        /// <summary>
        /// The order of these 19 values is the binary layout. Adding or reordering a setting here
        /// needs the same change in list_to_bin_parameter, or every later value loads into the
        /// wrong field.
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

            para.Add(m_para.MotorSelection);
            para.Add(m_para.LongTravelDirection);
            para.Add(m_para.XDistance);
            para.Add(m_para.YDistance);
            para.Add(m_para.MotoSpeed);
            para.Add(m_para.DistanceIncrement);
            para.Add(m_para.IncrementInterval);
            para.Add(m_para.QuietTime);
            para.Add(m_para.BackToInitialPosition);



        }

        /// <summary>
        /// Each point gives one inner list of exactly three values, in the order X, Y, current_1.
        /// An empty point list adds nothing.
        /// </summary>
        private void data_struct_to_list_data(ref List<List<float>> data)
        {

            for (int i = 0; i < m_secmp_data.Count; i++)
            {

                List<float> one_curve = new List<float>();
                one_curve.Add(m_secmp_data[i].Xaxis);
                one_curve.Add(m_secmp_data[i].Yaxis);
                one_curve.Add(m_secmp_data[i].current_1);
                data.Add(one_curve);


            }
        }

        /// <summary>
        /// The rows are built the same way as for a binary save; only the settings take a different
        /// form, as labelled lines.
        /// </summary>
        public void experiment_data_to_export_data(ref List<List<float>> data, ref List<one_line_in_export> para)
        {

            data_struct_to_list_data(ref data);
            txt_parameter_to_list(ref para);


        }


        /// <summary>
        /// Each line carries an English label, a Chinese label and a value string. The motion
        /// settings are always written, and the WE2 lines after them depend on the mode.
        /// </summary>
        private void txt_parameter_to_list(ref List<one_line_in_export> para)
        {
            // Settings are stored as floats, so the cast truncates toward zero. For example, 2.0
            // becomes index 2. The result must be a valid index into its combo list, or the
            // lookup throws.
            para.Add(new one_line_in_export("Motor Selection", "驱动器选择", GlobalParameter.motorselection_list[(int)  m_para.MotorSelection]));
            para.Add(new one_line_in_export("Long Travel Direction", "长距离行进方向", GlobalParameter.longtraveldirection_list[(int) m_para.LongTravelDirection]));
            para.Add(new one_line_in_export("X Distance(μm)", "X轴行进距离(微米)", m_para.XDistance.ToString()));
            para.Add(new one_line_in_export("Y Distance(μm)", "Y轴行进距离(微米)", m_para.YDistance.ToString()));
            para.Add(new one_line_in_export("Moto Speed(μm/s)", "步进电机运动速度(微米/秒)", m_para.MotoSpeed.ToString()));
            para.Add(new one_line_in_export("Distance Increment(μm)", "位移增量(微米)", m_para.DistanceIncrement.ToString()));
            para.Add(new one_line_in_export("Increment Interval(S)", "时间间隔(S)", m_para.IncrementInterval.ToString()));
            para.Add(new one_line_in_export("Quiet Time(S)", "静止时间(S)", m_para.QuietTime.ToString()));
            para.Add(new one_line_in_export("Back to Initial Position", "回到初始位置", GlobalParameter.get_checkbox_value((int) m_para.BackToInitialPosition )));
            // Constant potential adds the potential and sensitivity, scan adds only sensitivity,
            // and difference scan adds sensitivity and the difference potential. Open circuit adds
            // just the mode line, and a mode value matching no case adds no WE2 lines at all.
            switch ((int)m_para.WE2Mode)
            {
                case (int)ALLConfig.WE2_mode.constant_potential:
                    // The labels come from the fixed English and Chinese resources, while the
                    // mode's value text is taken from getRM.
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString("ConstantPotential")));
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("ConstantPotential"), ResxConfig.get_ch().GetString("ConstantPotential"), m_para.WE2ConstantPotential.ToString()));
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("Sensitivity"), ResxConfig.get_ch().GetString("Sensitivity"), GlobalParameter.sensitivity_list[(int)m_para.WE2Sensitivity]));

                    break;
                case (int)ALLConfig.WE2_mode.scan:
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString("Scan")));
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("Sensitivity"), ResxConfig.get_ch().GetString("Sensitivity"), GlobalParameter.sensitivity_list[(int)m_para.WE2Sensitivity]));
                    break;
                case (int)ALLConfig.WE2_mode.different_scan:
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString("DifferenceScan")));
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("Sensitivity"), ResxConfig.get_ch().GetString("Sensitivity"), GlobalParameter.sensitivity_list[(int)m_para.WE2Sensitivity]));
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("DifferencePotential"), ResxConfig.get_ch().GetString("DifferencePotential"), m_para.WE2DifferencePotential.ToString()));

                    break;
                case (int)ALLConfig.WE2_mode.open_circuit_potential:
                    para.Add(new one_line_in_export(ResxConfig.get_en().GetString("WE2_Mode"), ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString("OpenCircuitPotential")));

                    break;
                default:
                    break;

            }

        }

        /// <summary>
        /// The settings must be read before the points, because point reading starts wherever the
        /// settings read left the shared cursor. Points are appended to data, and secmp must be
        /// non-null since its fields are assigned.
        /// </summary>
        public void load_bin(List<float> bin_data, ref SECMPParameter secmp, ref List<SECMP_data_struct> data)
        {

            m_bin_data = bin_data;
            list_to_bin_parameter(ref secmp);
            bin_data_to_experiment_data(secmp, ref data);


        }

        private void list_to_bin_parameter(ref SECMPParameter para)
        {

            // Resetting the cursor here lets the same instance load more than one list. A list
            // with fewer than 19 floats throws ArgumentOutOfRangeException partway through.
            m_bin_data_ip = 0;


            // The read order must mirror bin_parameter_to_list exactly, one float per setting.
            para.WE2Mode = m_bin_data[m_bin_data_ip++];
            para.WE2ConstantPotential = m_bin_data[m_bin_data_ip++];
            para.WE2DifferencePotential = m_bin_data[m_bin_data_ip++];
            para.WE2Sensitivity = m_bin_data[m_bin_data_ip++]; ;
            para.SwapWE2WE1 = m_bin_data[m_bin_data_ip++];
            para.PotentialFilter = m_bin_data[m_bin_data_ip++];
            para.WE1ConvFilter = m_bin_data[m_bin_data_ip++];
            para.WE1SingleFilter = m_bin_data[m_bin_data_ip++];
            para.WE2ConvFilter = m_bin_data[m_bin_data_ip++];
            para.WE2SingleFilter = m_bin_data[m_bin_data_ip++];
            para.MotorSelection = m_bin_data[m_bin_data_ip++]; ;
            para.LongTravelDirection = m_bin_data[m_bin_data_ip++]; ;
            para.XDistance = m_bin_data[m_bin_data_ip++];
            para.YDistance = m_bin_data[m_bin_data_ip++];
            para.MotoSpeed = m_bin_data[m_bin_data_ip++];
            para.DistanceIncrement = m_bin_data[m_bin_data_ip++];
            para.IncrementInterval = m_bin_data[m_bin_data_ip++]; ;
            para.QuietTime = m_bin_data[m_bin_data_ip++];
            para.BackToInitialPosition = m_bin_data[m_bin_data_ip++];




        }


        private void bin_data_to_experiment_data(SECMPParameter para, ref List<SECMP_data_struct> data)
        {

            // Reads triples from the cursor until the list ends. For example, 25 floats hold 19
            // settings, then points at indexes 19–21 and 22–24, giving 2 points. With 23 floats
            // the second triple reads index 22 and then throws on index 23, because the remainder
            // after the settings is not a multiple of three.
            while (m_bin_data_ip < m_bin_data.Count)
            {
                SECMP_data_struct one_line = new SECMP_data_struct();
                one_line.Xaxis = m_bin_data[m_bin_data_ip++];
                one_line.Yaxis = m_bin_data[m_bin_data_ip++];
                one_line.current_1 = m_bin_data[m_bin_data_ip++];
                data.Add(one_line);

            }


        }

    }
}
