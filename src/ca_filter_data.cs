using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace SECMGUI
{
    class ca_filter_data
    {
        //This class is aimed to cleanly handle obtaining the data values from the secm class and sending them to the graph.
        //By keeping this method the same, we can use the same data points regardless of refreshing the graph.

        //The point of this class is to remove all the data filtering from the main functions and pass pointers around.
        //The data member  variables are what are being maintained here.
        private List<CA_data_struct> m_ca_data;
        private int cursor1_for_filter;
        private int cursor2_for_filter;

        private SecmForm m_sf;

        public void set_ca_data(List<CA_data_struct> ca_data, SecmForm sf)
        {
            m_ca_data = ca_data;
            m_sf = sf;
        }
        //setting data time wise.

        //axis 1
        public void filter_y1_data()
        {
            // Plots against time rather than potential; each sample is sent once per axis.
            while (cursor1_for_filter < m_ca_data.Count)
            {
                m_sf.addPointTime(m_ca_data[cursor1_for_filter].time, m_ca_data[cursor1_for_filter].current_1);
                cursor1_for_filter++;
            }
        }

        //axis 2
        public void filter_y2_data()
        {
            // Uses its own cursor, so calling this never advances or blocks the axis 1 plotting.
            while (cursor2_for_filter < m_ca_data.Count)
            {
                m_sf.addPointTime2(m_ca_data[cursor2_for_filter].time, m_ca_data[cursor2_for_filter].current_2);
                cursor2_for_filter++;
            }
        }
    }
}
