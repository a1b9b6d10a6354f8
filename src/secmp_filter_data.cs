using System;
using System.Collections.Generic;
using System.Linq;

namespace SECMGUI
{
    /// <summary>
    /// Holds two independent cursors over the shared SECMP data list.
    /// </summary>
    class secmp_filter_data
    {
        private List<SECMP_data_struct> m_secmp_data;
        private int cursor1_for_filter;
        private int cursor2_for_filter;
        private SecmForm m_sf;


        public void set_secmp_data(List<SECMP_data_struct> secmp_data, SecmForm sf){
            m_secmp_data = secmp_data;
            m_sf = sf;
        }


        /// <summary>
        /// Plots the potential of each row added since the last call against its X, and moves
        /// cursor1 up to the current data count; an empty list leaves it unchanged.
        /// </summary>
        public void filter_y1_data()
        {
            while (cursor1_for_filter < m_secmp_data.Count)
            {
                m_sf.addPoint(m_secmp_data[cursor1_for_filter].Xaxis, m_secmp_data[cursor1_for_filter].current_1);
                cursor1_for_filter++;
            }
        }
        /// <summary>
        /// Moves its own cursor, so the two series advance separately; a row carries no WE2 value,
        /// so nothing is plotted.
        /// </summary>
        public void filter_y2_data()
        {
            while (cursor2_for_filter < m_secmp_data.Count)
            {
                cursor2_for_filter++;
            }
        }

    }
}
