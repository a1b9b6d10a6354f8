/*
 * Sends the stored DPV rows to the form's plot: time against current_1 through addPoint, and time
 * against current_2 through addPoint2. Each current has its own cursor that persists between
 * calls, so repeated calls send only rows added to the list since the previous call.
 */
using System;
using System.Collections.Generic;
using System.Resources;

namespace SECMGUI
{
    class dpv_filter_data
    {
        private List<DPV_data_struct> m_dpv_data;
        /// <summary>
        /// set_dpv_data does not reset these cursors, so a newly set list is read from the old
        /// positions.
        /// </summary>
        private int cursor1_for_filter = 0;
        private int cursor2_for_filter = 0;
        private SecmForm m_sf;

        public void set_dpv_data(List<DPV_data_struct> dpv_data,SecmForm sf)
        {
            this.m_dpv_data = dpv_data;
            this.m_sf = sf;
        }

        public void filter_y1_data()
        {
            while (this.cursor1_for_filter < this.m_dpv_data.Count)
            {
                m_sf.addPoint((double)this.m_dpv_data[cursor1_for_filter].time, (double)this.m_dpv_data[cursor1_for_filter].current_1);
                this.cursor1_for_filter++;
            }
        }

        public void filter_y2_data()
        {
            while (this.cursor2_for_filter < this.m_dpv_data.Count)
            {
                m_sf.addPoint2((double)this.m_dpv_data[cursor2_for_filter].time, (double)this.m_dpv_data[cursor2_for_filter].current_2);
                this.cursor2_for_filter++;
            }
        }
    }
}
