/*
 * Pushes newly appended pulse samples to the SecmForm plots. Each filter method moves its own
 * cursor from where it last stopped to the list's current end, so repeated calls add only new
 * points. The cursors start at zero, and set_ddpa_data does not reset them.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SECMGUI
{
    class ddpa_filter_data
    {
        // 每次会添加一个点，所以要记住当前位置
 
        List<DDPA_data_struct> m_ddpa_data;

        int cursor1_for_filter;
        int cursor2_for_filter;

        SecmForm m_sf;
        public void set_ddpa_data(List<DDPA_data_struct> ddpa_data,SecmForm sf)
        {
            m_ddpa_data = ddpa_data;
            m_sf = sf;
        }
        public void filter_y1_data()
        {
            while (cursor1_for_filter < m_ddpa_data.Count)
            {
                m_sf.addPointTime(m_ddpa_data[cursor1_for_filter].time, m_ddpa_data[cursor1_for_filter].current_sub);
                ++cursor1_for_filter;
            }
        }
        public void filter_y2_data()
        {
            while (cursor2_for_filter < m_ddpa_data.Count)
            {
                m_sf.addPointTime2(m_ddpa_data[cursor2_for_filter].time, m_ddpa_data[cursor2_for_filter].current_2);
                ++cursor2_for_filter;
            }
        }
    }

}
