/*
 * Feeds rows of a shared TPA_data_struct list to a SecmForm plot a few at a time. Two independent
 * cursors record how far each series has been sent, so repeated calls add only the rows appended
 * since the last call. Potential against current_1 goes through addPoint, and potential against
 * current_2 through addPoint2. The _load variants use the same cursors and pass true as an extra
 * argument.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;

namespace SECMGUI
{
    class tpa_filter_data
    {
        List<TPA_data_struct> m_tpa_data;
        /// <summary>
        /// Cursors start at 0 and only move forward; set_tpa_data does not reset them.
        /// </summary>
        int cursor1_for_filter = 0;
        int cursor2_for_filter = 0;
        SecmForm m_sf;
        /// <summary>
        /// Must run before any filter call, since those calls read m_tpa_data and m_sf.
        /// </summary>
        public void set_tpa_data(List<TPA_data_struct> tpa_data,SecmForm sf)
        {
            m_tpa_data = tpa_data;
            m_sf = sf;
        }
        public void filter_y1_data()
        {
            while (cursor1_for_filter <m_tpa_data.Count)
            {
                m_sf.addPoint(m_tpa_data[cursor1_for_filter].potential, m_tpa_data[cursor1_for_filter].current_1);
                cursor1_for_filter++;
            }
        }
        public void filter_y2_data()
        {
            while (cursor2_for_filter < m_tpa_data.Count)
            {
                m_sf.addPoint2(m_tpa_data[cursor2_for_filter].potential, m_tpa_data[cursor2_for_filter].current_2);
                cursor2_for_filter++;
            }
        }
        /// <summary>
        /// Shares cursor1_for_filter with filter_y1_data, so rows already sent by either method are
        /// skipped by the other.
        /// </summary>
        public void filter_y1_data_load()
        {
            while (cursor1_for_filter < m_tpa_data.Count)
            {
                m_sf.addPoint(m_tpa_data[cursor1_for_filter].potential, m_tpa_data[cursor1_for_filter].current_1,true);
                cursor1_for_filter++;
            }
        }
        public void filter_y2_data_load()
        {
            while (cursor2_for_filter < m_tpa_data.Count)
            {
                m_sf.addPoint2(m_tpa_data[cursor2_for_filter].potential, m_tpa_data[cursor2_for_filter].current_2,true);
                cursor2_for_filter++;
            }
        }
    }
}
