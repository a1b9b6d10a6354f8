/*
 * Feeds PSCA samples into a SecmForm plot incrementally, with Xaxis as x: current_1 goes through
 * addPoint and current_2 through addPoint2. Each curve keeps its own cursor.
 */
using System.Collections.Generic;
using System.Linq;

namespace SECMGUI
{
    class psca_filter_data
    {
        List<PSCA_data_struct> m_psca_data;
        int cursor1_for_filter = 0;
        int cursor2_for_filter = 0;
        SecmForm m_sf;
        public void set_psca_data(List<PSCA_data_struct> psca_data,SecmForm sf)
        {
            m_psca_data=psca_data;
            m_sf=sf;
        }
        public void filter_y1_data()
        {
            {
                // With 10 samples, the first call sends indexes 0 to 9 and leaves the cursor at
                // 10. After the list grows to 15, the next call sends 10 to 14.
                while (cursor1_for_filter < m_psca_data.Count())
                {
                    m_sf.addPoint(m_psca_data[cursor1_for_filter].Xaxis, m_psca_data[cursor1_for_filter].current_1);
                    cursor1_for_filter++;
                }
            }

        }
        public void filter_y2_data()
        {
            {
                while (cursor2_for_filter < m_psca_data.Count())
                {
                    m_sf.addPoint2(m_psca_data[cursor2_for_filter].Xaxis, m_psca_data[cursor2_for_filter].current_2);
                    cursor2_for_filter++;
                }
            }

        }
    }
}
