/*
 * Holds two incremental plot feeders for potential-based readings, a flat parameter set, and a
 * builder for a parameter display list. Each feeder is bound to a list and the form by its set
 * method and keeps separate cursors for the first and second current, so the two series advance
 * independently. The _load variants share those cursors and only add a trailing true argument.
 * tp_right_view turns a parameter object into bilingual caption and value rows, adding
 * second-electrode rows by numeric mode.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ZedGraph;

namespace SECMGUI
{
    /// <summary>
    /// The list is held by reference, so entries added to it after binding are picked up by the
    /// next call.
    /// </summary>
    class dpa_filter_data
    {
        List<DPA_data_struct> m_dpa_data;
        /// <summary>
        /// This is the index of the next entry for the first series. It starts at 0 and only moves
        /// forward, and binding again through set_dpa_data does not reset it.
        /// </summary>
        int cursor1_for_filter;
        int cursor2_for_filter;
        SecmForm m_sf;
        public void set_dpa_data(List<DPA_data_struct> dpa_data, SecmForm sf)
        {
            m_dpa_data = dpa_data;
            m_sf = sf;           
        }

        /// <summary>
        /// Sends every entry from the cursor to the current end, with potential as x and current_1
        /// as y. A list that is empty or already fully sent does nothing.
        /// </summary>
        public void filter_y1_data()
        {
            while(cursor1_for_filter < m_dpa_data.Count)
            {
                m_sf.addPoint(m_dpa_data[cursor1_for_filter].potential, m_dpa_data[cursor1_for_filter].current_1);
                cursor1_for_filter++;
            }
        }


        public void filter_y2_data()
        {
            while(cursor2_for_filter < m_dpa_data.Count)
            {
                m_sf.addPoint2(m_dpa_data[cursor2_for_filter].potential, m_dpa_data[cursor2_for_filter].current_2);
                cursor2_for_filter++;
            }
        }


        /// <summary>
        /// Shares cursor1_for_filter with filter_y1_data, so an entry sent by either method is not
        /// sent again by the other. The only difference is the extra true passed to addPoint.
        /// </summary>
        public void filter_y1_data_load()
        {
            while (cursor1_for_filter < m_dpa_data.Count)
            {
                m_sf.addPoint(m_dpa_data[cursor1_for_filter].potential, m_dpa_data[cursor1_for_filter].current_1,true);
                cursor1_for_filter++;
            }
        }

        /// <summary>
        /// Same as filter_y2_data, but it passes true to addPoint2 and shares its cursor.
        /// </summary>
        public void filter_y2_data_load()
        {
            while (cursor2_for_filter < m_dpa_data.Count)
            {
                m_sf.addPoint2(m_dpa_data[cursor2_for_filter].potential, m_dpa_data[cursor2_for_filter].current_2, true);
                cursor2_for_filter++;
            }
        }

    }


    /// <summary>
    /// Uses the same cursor scheme as dpa_filter_data, over DNPV_data_struct entries.
    /// </summary>
    class dnpv_filter_data
    {
        List<DNPV_data_struct> m_dnpv_data;
        int cursor1_for_filter;
        int cursor2_for_filter;
        SecmForm m_sf;
        /// <summary>
        /// Binding again keeps both cursors where they are.
        /// </summary>
        public void set_dnpv_data(List<DNPV_data_struct> dnpv_data, SecmForm sf)
        {
            m_dnpv_data = dnpv_data;
            m_sf = sf;
        }

        public void filter_y1_data()
        {
            while (cursor1_for_filter < m_dnpv_data.Count)
            {
                m_sf.addPoint(m_dnpv_data[cursor1_for_filter].potential, m_dnpv_data[cursor1_for_filter].current_1);
                cursor1_for_filter++;
            }
        }


        public void filter_y2_data()
        {
            while (cursor2_for_filter < m_dnpv_data.Count)
            {
                m_sf.addPoint2(m_dnpv_data[cursor2_for_filter].potential, m_dnpv_data[cursor2_for_filter].current_2);
                cursor2_for_filter++;
            }
        }


        public void filter_y1_data_load()
        {
            while (cursor1_for_filter < m_dnpv_data.Count)
            {
                m_sf.addPoint(m_dnpv_data[cursor1_for_filter].potential, m_dnpv_data[cursor1_for_filter].current_1, true);
                cursor1_for_filter++;
            }
        }

        public void filter_y2_data_load()
        {
            while (cursor2_for_filter < m_dnpv_data.Count)
            {
                m_sf.addPoint2(m_dnpv_data[cursor2_for_filter].potential, m_dnpv_data[cursor2_for_filter].current_2, true);
                cursor2_for_filter++;
            }
        }

    }



    /// <summary>
    /// Every setting, mode and filter values included, is a public float that defaults to 0 until
    /// assigned.
    /// </summary>
    public class CCParameter
    {
        public float WE2Mode;
        public float WE2ConstantPotential;
        public float WE2DifferencePotential;
        public float WE2Sensitivity;
        public float SwapWE2WE1;
        public float PotentialFilter;
        public float WE1ConvFilter;
        public float WE1SingleFilter;
        public float WE2ConvFilter;
        public float WE2SingleFilter;
        public float InitialPotential;
        public float FirstPotential;
        public float SecondPotential;
        public float PulseWidth;
        public float NumberOfSteps;
        public float SampleInterval;
        public float QuietTime;
        public float Sensitivity;

    }

   
    /// <summary>
    /// The rows are built once in the constructor, in the order they are added.
    /// </summary>
    class tp_right_view
    {
        List<one_line_in_right_view> right_view_list = new List<one_line_in_right_view>();

        public tp_right_view(TPParameter tp)
        {
            right_view_list.Add(new one_line_in_right_view("Initial Potential(V)", "初始电位(V)", tp.InitialPotential.ToString()));

            right_view_list.Add(new one_line_in_right_view("Final Potential(V)", "终止电位(V)", tp.FinalPotential.ToString()));

            right_view_list.Add(new one_line_in_right_view("Final Potential Hold Time(s)", "终止电位保持时间(s)", tp.FinalPotentialHoldTime.ToString()));

            right_view_list.Add(new one_line_in_right_view("Scan Rate(V/s)", "扫描速度(V/s)", tp.ScanRate.ToString()));

            right_view_list.Add(new one_line_in_right_view("Sweep Segments", "扫描段数", tp.SweepSegments.ToString()));

            right_view_list.Add(new one_line_in_right_view("Sample Interval(V)", "采样间隔(V)", tp.SampleInterval.ToString()));

            right_view_list.Add(new one_line_in_right_view("Quiet Time(s)", "静止时间(s)", tp.QuietTime.ToString()));

            // Sensitivity is truncated to int and used as an index into
            // GlobalParameter.sensitivity_list. The row shows that entry, and a value outside the
            // list's range throws here.
            right_view_list.Add(new one_line_in_right_view("Sensitivity", "电流灵敏度", GlobalParameter.sensitivity_list[(int)tp.Sensitivity]));

            // Mode 2 adds constant potential and sensitivity, 4 adds sensitivity then difference
            // potential, 3 adds sensitivity, and 5 adds only the mode row. Any other mode adds no
            // second-electrode rows. Captions are read by key from get_en() and get_ch(), and the
            // mode text comes from getRM().
            switch ((int)tp.WE2Mode)
            {
                case 2:
                    right_view_list.Add(new one_line_in_right_view(("WE2_Mode" == null) ? "" : ResxConfig.get_en().GetString("WE2_Mode"), ("WE2_Mode" == null) ? "" : ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString("ConstantPotential")));
                    right_view_list.Add(new one_line_in_right_view(("ConstantPotential" == null) ? "" : ResxConfig.get_en().GetString("ConstantPotential"), ("ConstantPotential" == null) ? "" : ResxConfig.get_ch().GetString("ConstantPotential"), tp.WE2ConstantPotential.ToString()));
                    right_view_list.Add(new one_line_in_right_view(("Sensitivity" == null) ? "" : ResxConfig.get_en().GetString("Sensitivity"), ("Sensitivity" == null) ? "" : ResxConfig.get_ch().GetString("Sensitivity"), GlobalParameter.sensitivity_list[(int)tp.WE2Sensitivity]));
                    break;
                case 4:
                    right_view_list.Add(new one_line_in_right_view(("WE2_Mode" == null) ? "" : ResxConfig.get_en().GetString("WE2_Mode"), ("WE2_Mode" == null) ? "" : ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString("DifferencePotential")));
                    right_view_list.Add(new one_line_in_right_view(("Sensitivity" == null) ? "" : ResxConfig.get_en().GetString("Sensitivity"), ("Sensitivity" == null) ? "" : ResxConfig.get_ch().GetString("Sensitivity"), GlobalParameter.sensitivity_list[(int)tp.WE2Sensitivity]));
                    right_view_list.Add(new one_line_in_right_view(("DifferencePotential" == null) ? "" : ResxConfig.get_en().GetString("DifferencePotential"), ("DifferencePotential" == null) ? "" : ResxConfig.get_ch().GetString("DifferencePotential"), tp.WE2DifferencePotential.ToString()));
                    break;
                case 5:
                    right_view_list.Add(new one_line_in_right_view(("WE2_Mode" == null) ? "" : ResxConfig.get_en().GetString("WE2_Mode"), ("WE2_Mode" == null) ? "" : ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString("OpenCircuitPotential")));
                    break;
                case 3:
                    right_view_list.Add(new one_line_in_right_view(("WE2_Mode" == null) ? "" : ResxConfig.get_en().GetString("WE2_Mode"), ("WE2_Mode" == null) ? "" : ResxConfig.get_ch().GetString("WE2_Mode"), ResxConfig.getRM().GetString("Scan")));
                    right_view_list.Add(new one_line_in_right_view(("Sensitivity" == null) ? "" : ResxConfig.get_en().GetString("Sensitivity"), ("Sensitivity" == null) ? "" : ResxConfig.get_ch().GetString("Sensitivity"), GlobalParameter.sensitivity_list[(int)tp.WE2Sensitivity]));
                    break;
            }
        }

        /// <summary>
        /// Returns the same list instance each time, so changes made by a caller show in later
        /// calls.
        /// </summary>
        public List<one_line_in_right_view> get_right_view_list()
        {
            return right_view_list;
        }
    }
}
