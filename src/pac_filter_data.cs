/*
 * Feeds records from a shared list to the form's two plots a bit at a time. Each method sends only
 * the entries added since its last call, and tracks its progress with its own cursor.
 */
using System;
using System.Collections.Generic;

namespace SECMGUI {
    class pac_filter_data {


        private List<PAC_data_struct> m_pac_data;
        /// <summary>
        /// Index of the next entry not yet sent to addPoint. It starts at zero, and set_pac_data
        /// does not reset it.
        /// </summary>
        private int cursor1_for_filter;
        private int cursor2_for_filter;
        private SecmForm m_sf;

        public void set_pac_data(List<PAC_data_struct> pac_data, SecmForm sf) {
            m_pac_data = pac_data;
            m_sf = sf;
        }

        public void filter_y1_data() {
            while (cursor1_for_filter < m_pac_data.Count) {
                m_sf.addPoint(m_pac_data[cursor1_for_filter].Zaxis, m_pac_data[cursor1_for_filter].current_1);
                cursor1_for_filter++;
            }
        }
        public void filter_y2_data() {
            // This cursor is kept apart from the first one, so drawing one series never skips or
            // repeats entries of the other.
            while (cursor2_for_filter < m_pac_data.Count) {
                m_sf.addPoint2(m_pac_data[cursor2_for_filter].Zaxis, m_pac_data[cursor2_for_filter].current_2);
                cursor2_for_filter++;
            }
        }
    }
}
