using System;
using System.Windows.Forms;
using System.Collections.Generic;

namespace SECMGUI
{
    /// <summary>
    /// Has the same cursor layout as tpa_filter_data. The probe height Z is plotted against X; a
    /// record carries no WE2 value, so the second loop only moves its cursor.
    /// </summary>
    class secmcc_filter_data
    {
        List<SECMCC_data_struct> m_secmcc_data;
        int cursor1_for_filter = 0;
        int cursor2_for_filter = 0;
        SecmForm m_sf;
        public void set_secmcc_data(List<SECMCC_data_struct> secmcc_data, SecmForm sf)
        {
            m_secmcc_data = secmcc_data;
            m_sf = sf;
        }
        public void filter_y1_data()
        {
            while (cursor1_for_filter < m_secmcc_data.Count)
            {
                m_sf.addPoint(m_secmcc_data[cursor1_for_filter].Xaxis, m_secmcc_data[cursor1_for_filter].Zaxis);
                cursor1_for_filter++;
            }
        }
        public void filter_y2_data()
        {
            while (cursor2_for_filter < m_secmcc_data.Count)
            {
                cursor2_for_filter++;
            }
        }
    }
}
