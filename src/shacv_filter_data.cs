/*
 * Feeds SHACV samples from a shared list into a SecmForm chart in increments, each curve with its
 * own cursor, so repeated calls send only the samples added since the last. The first curve plots
 * amplitude against potential both live and on load; the _load methods pass true to the chart.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SECMGUI
{
    class shacv_filter_data
    {
        List<SHACV_data_struct> m_shacv_data;
        /// <summary>
        /// Cursors start at 0 and are not reset by set_shacv_data; a call with nothing new adds no
        /// point.
        /// </summary>
        int cursor1_for_filter;
        int cursor2_for_filter;
        SecmForm m_sf;

        public void set_shacv_data(List<SHACV_data_struct> shacv_data,SecmForm sf)
        {
            m_shacv_data = shacv_data;
            m_sf = sf;
        }
        public void filter_y1_data()
        {
            while (cursor1_for_filter < m_shacv_data.Count)
            {
                m_sf.addPoint(m_shacv_data[cursor1_for_filter].potential, m_shacv_data[cursor1_for_filter].amplitude);
                cursor1_for_filter++;
            }
        }
        public void filter_y2_data()
        {
            while (cursor2_for_filter < m_shacv_data.Count)
            {
                m_sf.addPoint2(m_shacv_data[cursor2_for_filter].potential, m_shacv_data[cursor2_for_filter].imaginary_part);
                cursor2_for_filter++;
            }
        }
        public void filter_y1_data_load()
        {
            while (cursor1_for_filter < m_shacv_data.Count)
            {
                m_sf.addPoint(m_shacv_data[cursor1_for_filter].potential, m_shacv_data[cursor1_for_filter].amplitude, true);
                cursor1_for_filter++;
            }
        }
        public void filter_y2_data_load()
        {
            while (cursor2_for_filter < m_shacv_data.Count)
            {
                m_sf.addPoint2(m_shacv_data[cursor2_for_filter].potential, m_shacv_data[cursor2_for_filter].phase, true);
                cursor2_for_filter++;
            }
        }
    }
}
