using System.Collections.Generic;

namespace SECMGUI
{
    /// <summary>
    /// Holds a shared list of data points and keeps a separate cursor per plotted series, so each
    /// series can be stepped through on its own. The probe height Z is plotted against X; a record
    /// carries no WE2 value, so the second series draws nothing.
    /// </summary>
    class psccc_filter_data
    {
        private List<PSCCC_data_struct> m_psccc_data;
        int cursor1_for_filter = 0;
        int cursor2_for_filter = 0;

        SecmForm m_sf = null;
        public void set_psccc_data(List<PSCCC_data_struct> psccc_data, SecmForm sf)
        {
            m_psccc_data = psccc_data;
            m_sf = sf;
        }

        public void filter_y1_data()
        {
            // Resumes from where the last call stopped; only points added since then are visited,
            // and nothing runs if the list has not grown.
            while (cursor1_for_filter < m_psccc_data.Count)
            {
                m_sf.addPoint(m_psccc_data[cursor1_for_filter].Xaxis, m_psccc_data[cursor1_for_filter].Zaxis);
                cursor1_for_filter += 1;
            }
        }

        public void filter_y2_data()
        {
            while (cursor2_for_filter < m_psccc_data.Count)
            {   
                cursor2_for_filter += 1;
            }
        }

    }
}
