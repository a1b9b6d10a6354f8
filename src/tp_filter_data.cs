/*
 * Pushes TP records to the SecmForm plot: each method forwards every record not yet sent,
 * potential as x and the logged first or second current as y, without dropping or changing any
 * value. Two separate cursors track how far each curve has been sent, so repeated calls add only
 * new records.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SECMGUI
{
    class tp_filter_data
    {
        List<TP_data_struct> m_tp_data;
        /// <summary>
        /// Both cursors start at 0 and only grow; set_tp_data does not reset them.
        /// </summary>
        int cursor1_for_filter;
        int cursor2_for_filter;
        SecmForm m_sf;
        public void set_tp_data(List<TP_data_struct> tp_data, SecmForm sf)
        {
            m_tp_data = tp_data;
            m_sf = sf;
        }
        public void filter_y1_data()
        {
            while (cursor1_for_filter < m_tp_data.Count)
            {
                m_sf.addPoint(m_tp_data[cursor1_for_filter].potential, m_tp_data[cursor1_for_filter].current_1_log);
                cursor1_for_filter++;
            }
        }
        public void filter_y2_data()
        {
            while (cursor2_for_filter < m_tp_data.Count)
            {
                m_sf.addPoint2(m_tp_data[cursor2_for_filter].potential, m_tp_data[cursor2_for_filter].current_2_log);
                cursor2_for_filter++;
            }

        }
        /// <summary>
        /// Same walk as filter_y1_data but passes true as the third argument to addPoint; it shares
        /// cursor1_for_filter, so mixing the two still sends each record once.
        /// </summary>
        public void filter_y1_data_load()
        {
            while (cursor1_for_filter < m_tp_data.Count)
            {
                m_sf.addPoint(m_tp_data[cursor1_for_filter].potential, m_tp_data[cursor1_for_filter].current_1_log, true);
                cursor1_for_filter++;
            }
        }
        public void filter_y2_data_load()
        {
            while (cursor2_for_filter < m_tp_data.Count)
            {
                m_sf.addPoint2(m_tp_data[cursor2_for_filter].potential, m_tp_data[cursor2_for_filter].current_2_log, true);
                cursor2_for_filter++;
            }

        }
    }
}
