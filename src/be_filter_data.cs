/*
 * Streams time-based readings from a shared list into the form's two plot series. set_be_data must
 * run first. Each filter method then sends every entry past its own cursor to the form and
 * advances that cursor, so repeated calls plot only entries appended since the last call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ZedGraph;

namespace SECMGUI
{
    class be_filter_data
    {

        List<BE_data_struct> m_be_data;
        int cursor1_for_filter;
        int cursor2_for_filter;
        SecmForm m_sf;
        public void set_be_data(List<BE_data_struct> be_data, SecmForm sf)
        {
            m_be_data = be_data;
            m_sf = sf;
        }

        public void filter_y1_data()
        {
            while (cursor1_for_filter < m_be_data.Count)
            {
                m_sf.addPointTime(m_be_data[cursor1_for_filter].time, m_be_data[cursor1_for_filter].current_1);
                cursor1_for_filter++;
            }
        }

        public void filter_y2_data()
        {
            while (cursor2_for_filter < m_be_data.Count)
            {
                m_sf.addPointTime2(m_be_data[cursor2_for_filter].time, m_be_data[cursor2_for_filter].current_2);
                cursor2_for_filter++;
            }
        }

    }
}
