/*
 * Sends stored NPV samples to a SecmForm for plotting. set_npv_data must run first, or the filter
 * methods dereference null. Each method sends potential with current_1 or current_2 from its own
 * cursor to the list end. Cursors are never reset, so later calls send only newly appended
 * samples.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SECMGUI
{
    class npv_filter_data
    {
        private List<NPV_data_struct> m_npv_data;
        /// <summary>
        /// Next index for current_1; shared by both y1 methods.
        /// </summary>
        private int cursor1_for_filter;
        private int cursor2_for_filter;
        private SecmForm m_sf;
        public void set_npv_data(List<NPV_data_struct> npv_data, SecmForm sf)
        {
            m_npv_data = npv_data;
            m_sf = sf;
        }
        public void filter_y1_data()
        {
            while (cursor1_for_filter < m_npv_data.Count)
            {
                m_sf.addPoint(m_npv_data[cursor1_for_filter].potential, m_npv_data[cursor1_for_filter].current_1);
                cursor1_for_filter++;
            }
        }
        public void filter_y2_data()
        {
            while (cursor2_for_filter < m_npv_data.Count)
            {
                m_sf.addPoint2(m_npv_data[cursor2_for_filter].potential, m_npv_data[cursor2_for_filter].current_2);
                cursor2_for_filter++;
            }
        }

        /// <summary>
        /// Same traversal as filter_y1_data, but passes true as an extra argument to addPoint.
        /// </summary>
        public void filter_y1_data_load()
        {
            while (cursor1_for_filter < m_npv_data.Count)
            {
                m_sf.addPoint(m_npv_data[cursor1_for_filter].potential, m_npv_data[cursor1_for_filter].current_1, true);
                cursor1_for_filter++;
            }
        }
        public void filter_y2_data_load()
        {
            while (cursor2_for_filter < m_npv_data.Count)
            {
                m_sf.addPoint2(m_npv_data[cursor2_for_filter].potential, m_npv_data[cursor2_for_filter].current_2, true);
                cursor2_for_filter++;
            }
        }
    }
}
