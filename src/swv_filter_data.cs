/*
 * Feeds a growing list of points to the form's plot, with one cursor per current, so each call
 * plots only the points added since the previous call for that current.
 */
using System;
using System.Collections.Generic;

namespace SECMGUI
{
    class swv_filter_data
    {
        List<SWV_data_struct> m_swv_data = null;
        int cursor1_for_filter = 0;
        int cursor2_for_filter = 0;
        SecmForm m_sf = null;
        /// <summary>
        /// Cursors are not reset here, so a new list continues from the positions reached in the
        /// old one. The load variants share these cursors with the live ones.
        /// </summary>
        public void set_swv_data(List<SWV_data_struct> swv_data, SecmForm sf)
        {
            m_swv_data = swv_data;
            m_sf = sf;
        }
        public void filter_y1_data()
        {
            while (cursor1_for_filter < m_swv_data.Count)
            {
                m_sf.addPoint(m_swv_data[cursor1_for_filter].potential, m_swv_data[cursor1_for_filter].current_1);
                cursor1_for_filter++;
            }
        }
        public void filter_y2_data()
        {
            while (cursor2_for_filter < m_swv_data.Count)
            {
                m_sf.addPoint2(m_swv_data[cursor2_for_filter].potential, m_swv_data[cursor2_for_filter].current_2);
                cursor2_for_filter++;
            }
        }
        /// <summary>
        /// Same as filter_y1_data except for the extra true argument passed to the form.
        /// </summary>
        public void filter_y1_data_load()
        {
            while (cursor1_for_filter < m_swv_data.Count)
            {
                m_sf.addPoint(m_swv_data[cursor1_for_filter].potential, m_swv_data[cursor1_for_filter].current_1, true);
                cursor1_for_filter++;
            }
        }
        public void filter_y2_data_load()
        {
            while (cursor2_for_filter < m_swv_data.Count)
            {
                m_sf.addPoint2(m_swv_data[cursor2_for_filter].potential, m_swv_data[cursor2_for_filter].current_2, true);
                cursor2_for_filter++;
            }
        }
    }
}
