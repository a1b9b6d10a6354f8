/*
 * Sends impedance samples to the form's three plots. Each series keeps its own cursor, so a call
 * only sends the entries added since that series last ran.
 */
using System;
using System.Collections.Generic;

namespace SECMGUI {
    class imp_filter_data {
        List<IMP_data_struct> m_imp_data;
        int cursor1_for_filter = 0;
        int cursor2_for_filter = 0;
        int cursor3_for_filter = 0;
        SecmForm m_sf;
        /// <summary>
        /// The cursors are not reset here. A new list therefore continues from the old positions,
        /// and a shorter list sends nothing until it grows past them.
        /// </summary>
        public void set_imp_data(List<IMP_data_struct> imp_data, SecmForm sf) {
            m_imp_data = imp_data;
            m_sf = sf;
        }
        public void filter_y1_data() {
            while (cursor1_for_filter < m_imp_data.Count) {
                m_sf.addPointIMP(m_imp_data[cursor1_for_filter].freq,
                    m_imp_data[cursor1_for_filter].amplitude);
                cursor1_for_filter++;
            }
        }
        public void filter_y2_data() {
            while (cursor2_for_filter < m_imp_data.Count) {
                m_sf.addPointIMP2(m_imp_data[cursor2_for_filter].freq,
                    m_imp_data[cursor2_for_filter].phase);
                cursor2_for_filter++;
            }
        }
        public void filter_y3_data() {
            while (cursor3_for_filter < m_imp_data.Count) {
                m_sf.addPointIMP3(m_imp_data[cursor3_for_filter].real_part,
                    m_imp_data[cursor3_for_filter].imaginary_part);
                cursor3_for_filter++;
            }
        }
    }
}
