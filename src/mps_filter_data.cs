/*
 * Feeds MPS samples from a list into a SecmForm plot incrementally, with time on the x axis:
 * current_1 goes through addPointTime and current_2 through addPointTime2. Each curve keeps its
 * own cursor, so each call sends only samples appended since that curve's last call.
 */
using System.Collections.Generic;
using System.Linq;

namespace SECMGUI
{
    class mps_filter_data
    {
        List<MPS_data_struct> m_mps_data;
        int cursor1_for_filter = 0;
        int cursor2_for_filter = 0;
        SecmForm m_sf;
        /// <summary>
        /// Must run before either filter method, and it does not reset the cursors.
        /// </summary>
        public void set_mps_data(List<MPS_data_struct> mps_data, SecmForm sf)
        {
            m_mps_data = mps_data;
            m_sf = sf;
        }
        public void filter_y1_data()
        {
            {
                while (cursor1_for_filter < m_mps_data.Count())
                {
                    m_sf.addPointTime(m_mps_data[cursor1_for_filter].time, m_mps_data[cursor1_for_filter].current_1);
                    cursor1_for_filter++;
                }
            }

        }
        public void filter_y2_data()
        {
            {
                while (cursor2_for_filter < m_mps_data.Count())
                {
                    m_sf.addPointTime2(m_mps_data[cursor2_for_filter].time, m_mps_data[cursor2_for_filter].current_2);
                    cursor2_for_filter++;
                }
            }
        }
    }
}
