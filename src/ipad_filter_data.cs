/*
 * Feeds IPAD samples from a shared list into a SecmForm chart, plotting current_1 against
 * potential on the first curve and current_2 against potential on the second. The _load variants
 * walk the list the same way but pass true to addPoint and addPoint2.
 */
using System.Collections.Generic;

namespace SECMGUI
{
    /// <summary>
    /// Pushes IPAD samples to the charts in increments. Each curve keeps its own cursor, so a later
    /// call sends only the samples added since the last one.
    /// </summary>
    class ipad_filter_data
    {
        List<IPAD_data_struct> m_ipad_data;
        /// <summary>
        /// Both cursors start at 0, and set_ipad_data does not reset them. Example: if the list
        /// grows to 5 and then to 8 items, two filter_y1_data calls send items 0 to 4, then 5 to 7.
        /// </summary>
        int cursor1_for_filter;
        int cursor2_for_filter;
        SecmForm m_sf;
        public void set_ipad_data(List<IPAD_data_struct> ipad_data, SecmForm sf)
        {
            m_ipad_data = ipad_data;
            m_sf = sf;           
        }

        public void filter_y1_data()
        {
            while(cursor1_for_filter < m_ipad_data.Count)
            {
                m_sf.addPoint(m_ipad_data[cursor1_for_filter].potential, m_ipad_data[cursor1_for_filter].current_1);
                cursor1_for_filter++;
            }
        }


        public void filter_y2_data()
        {
            while(cursor2_for_filter < m_ipad_data.Count)
            {
                m_sf.addPoint2(m_ipad_data[cursor2_for_filter].potential, m_ipad_data[cursor2_for_filter].current_2);
                cursor2_for_filter++;
            }
        }


        public void filter_y1_data_load()
        {
            while (cursor1_for_filter < m_ipad_data.Count)
            {
                m_sf.addPoint(m_ipad_data[cursor1_for_filter].potential, m_ipad_data[cursor1_for_filter].current_1,true);
                cursor1_for_filter++;
            }
        }

        public void filter_y2_data_load()
        {
            while (cursor2_for_filter < m_ipad_data.Count)
            {
                m_sf.addPoint2(m_ipad_data[cursor2_for_filter].potential, m_ipad_data[cursor2_for_filter].current_2, true);
                cursor2_for_filter++;
            }
        }

    }
}
