/*
 * Adds the stored rows to a SecmForm's two plot series incrementally, with one cursor per series,
 * so each call plots only rows added since that series' last call; set_pscp_data must run first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace SECMGUI
{
    class pscp_filter_data
    {
        System.Collections.Generic.List<PSCP_data_struct> m_pscp_data = null;
        public void set_pscp_data(List<PSCP_data_struct> pscp_data, SecmForm sf)
        {
            m_pscp_data = pscp_data;
            m_sf = sf;
        }
        /// <summary>
        /// set_pscp_data does not reset these cursors, so a replacement list plots nothing until it
        /// grows past the old positions.
        /// </summary>
        private int cursor1_for_filter = 0;
        private int cursor2_for_filter = 0;
        SecmForm m_sf = null;
        public void filter_y1_data()
        {
            // With the cursor at 3 and 5 rows, rows 3 and 4 are plotted and the cursor ends at 5.
            while (cursor1_for_filter<m_pscp_data.Count)
            {
                m_sf.addPoint(m_pscp_data[cursor1_for_filter].Xaxis, m_pscp_data[cursor1_for_filter].current_1);
                cursor1_for_filter++;
            }

        }
        public void filter_y2_data()
        {
            while (cursor2_for_filter < m_pscp_data.Count)
            {
                m_sf.addPoint2(m_pscp_data[cursor2_for_filter].Xaxis, m_pscp_data[cursor2_for_filter].current_2);
                cursor2_for_filter++;
            }

        }
   }
}
