using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace SECMGUI
{
    class cpcr_filter_data
    {
        //This class is aimed to cleanly handle obtaining the data values from the secm class and sending them to the graph.
        //By keeping this method the same, we can use the same data points regardless of refreshing the graph.

        //The point of this class is to remove all the data filtering from the main functions and pass pointers around.
        //The data member  variables are what are being maintained here.
        private List<CPCR_data_struct> m_cpcr_data;
        /// <summary>
        /// Each axis keeps its own cursor so axis 1 and axis 2 can be drained at different times
        /// without replotting or skipping samples.
        /// </summary>
        private int cursor1_for_filter;
        private int cursor2_for_filter;

        private SecmForm m_sf;

        /// <summary>
        /// The list is held by reference, so samples appended to it later are picked up by the next
        /// filter call. The cursors are not reset here, so they keep counting from where they
        /// stopped.
        /// </summary>
        public void set_cpcr_data(List<CPCR_data_struct> cpcr_data, SecmForm sf)
        {
            m_cpcr_data = cpcr_data;
            m_sf = sf;
        }

        //axis 1
        public void filter_y1_data()
        {
            // Plots only samples not yet sent to axis 1, then leaves the cursor at Count so a
            // repeat call adds nothing until the list grows.
            while (cursor1_for_filter < m_cpcr_data.Count)
            {
                m_sf.addPoint(m_cpcr_data[cursor1_for_filter].potential, m_cpcr_data[cursor1_for_filter].current_1);
                cursor1_for_filter++;
            }
        }

        //axis 2
        public void filter_y2_data()
        {
            // Same as axis 1 but against current_2 on the second axis; for example, with 5 samples
            // and the cursor at 3, only samples 3 and 4 are plotted.
            while (cursor2_for_filter < m_cpcr_data.Count)
            {
                m_sf.addPoint2(m_cpcr_data[cursor2_for_filter].potential, m_cpcr_data[cursor2_for_filter].current_2);
                cursor2_for_filter++;
            }
        }

        //these methods add points for loaded data.
        public void filter_y1_data_load()
        {
            // Shares cursor1 with filter_y1_data, so any samples already plotted live are not
            // plotted again here.
            while (cursor1_for_filter < m_cpcr_data.Count)
            {
                m_sf.addPoint(m_cpcr_data[cursor1_for_filter].potential, m_cpcr_data[cursor1_for_filter].current_1, true);
                cursor1_for_filter++;
            }
        }

        public void filter_y2_data_load()
        {
            while (cursor2_for_filter < m_cpcr_data.Count)
            {
                m_sf.addPoint2(m_cpcr_data[cursor2_for_filter].potential, m_cpcr_data[cursor2_for_filter].current_2, true);
                cursor2_for_filter++;
            }
        }
    }
}
