/*
 * Feeds CP rows to the plot form incrementally, as potential against current_1 on y1 and against
 * current_2 on y2. Each method sends only the rows past its cursor and then advances it, so
 * calling again on a growing list adds only new rows. The live and load variants differ only in
 * the extra true they pass to the form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZedGraph;

namespace SECMGUI
{
    class cp_filter_data
    {
        List<CP_data_struct> m_cp_data;
        int cursor1_for_filter = 0;
        int cursor2_for_filter = 0;
        SecmForm m_sf;
        //一次性传入数据
        public void set_cp_data(List<CP_data_struct> cp_data,SecmForm sf)
        {
            m_cp_data = cp_data;
            m_sf = sf;
        }
        //用于画y1
        public void filter_y1_data()
        {
            while (cursor1_for_filter < m_cp_data.Count) 
            {
                m_sf.addPoint(m_cp_data[cursor1_for_filter].potential, m_cp_data[cursor1_for_filter].current_1);
                cursor1_for_filter++;
            }
        }
        //用于画y2
        public void filter_y2_data()
        {
            while (cursor2_for_filter < m_cp_data.Count)
            {
                m_sf.addPoint2(m_cp_data[cursor2_for_filter].potential, m_cp_data[cursor2_for_filter].current_2);
                cursor2_for_filter++;
            }
        }
        //用于读取已有数据
        public void filter_y1_data_load()
        {
            while (cursor1_for_filter < m_cp_data.Count)
            {
                m_sf.addPoint(m_cp_data[cursor1_for_filter].potential, m_cp_data[cursor1_for_filter].current_1,true);
                cursor1_for_filter++;
            }
        }
        //用于读取已有数据
        public void filter_y2_data_load()
        {
            while (cursor2_for_filter < m_cp_data.Count)
            {
                m_sf.addPoint2(m_cp_data[cursor2_for_filter].potential, m_cp_data[cursor2_for_filter].current_2,true);
                cursor2_for_filter++;
            }
        }
    }
}
