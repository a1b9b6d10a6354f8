/*
 * Feeds stored samples to the form's two current plots incrementally: each filter method resumes
 * from its own cursor, sends every unplotted sample and advances, so repeated calls add only newly
 * appended points.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SECMGUI
{
    class ocv_filter_data
    {
        private List<OCV_data_struct> m_ocv_data;
        /// <summary>
        /// Both cursors start at zero and nothing here resets them, so a list passed later to
        /// set_ocv_data is read from the old positions.
        /// </summary>
        private int cursor1_for_filter;
        private int cursor2_for_filter;
        private SecmForm m_sf;

        public void set_ocv_data(List<OCV_data_struct> ocv_data, SecmForm sf)
        {
            m_ocv_data = ocv_data;
            m_sf = sf;
        }

        public void filter_y1_data()
        {
            while (cursor1_for_filter < m_ocv_data.Count)
            {
                m_sf.addPointTime(m_ocv_data[cursor1_for_filter].time, m_ocv_data[cursor1_for_filter].current_1);
                cursor1_for_filter++;
            }
        }

        public void filter_y2_data()
        {
            while (cursor2_for_filter < m_ocv_data.Count)
            {
                m_sf.addPointTime2(m_ocv_data[cursor2_for_filter].time, m_ocv_data[cursor2_for_filter].current_2);
                cursor2_for_filter++;
            }
        }
    }
}
