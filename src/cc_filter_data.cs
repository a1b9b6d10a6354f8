/*
 * Feeds CC rows to the plot form incrementally. Each filter call sends only rows past its own
 * cursor: y1 as time against current_sum, y2 as time against current_1. The cursors advance
 * independently and persist, so repeated calls on a growing list add each row once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZedGraph;

namespace SECMGUI
{
    class cc_filter_data
    {
        List<CC_data_struct> m_cc_data;
        int cursor1_for_filter = 0;
        int cursor2_for_filter = 0;
        SecmForm m_sf;
        //一次性传入数据
        public void set_cc_data(List<CC_data_struct> cc_data, SecmForm sf)
        {
            m_cc_data = cc_data;
            m_sf = sf;
        }
        //用于画y1
        public void filter_y1_data()
        {
            while (cursor1_for_filter < m_cc_data.Count)
            {
                m_sf.addPointTime(m_cc_data[cursor1_for_filter].time, m_cc_data[cursor1_for_filter].current_sum);
                cursor1_for_filter++;
            }
        }
        //用于画y2
        public void filter_y2_data()
        {
            while (cursor2_for_filter < m_cc_data.Count)
            {
                m_sf.addPointTime2(m_cc_data[cursor2_for_filter].time, m_cc_data[cursor2_for_filter].current_1);
                cursor2_for_filter++;
            }
        }
    }
}
