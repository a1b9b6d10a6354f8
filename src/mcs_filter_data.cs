/*
 * Sends MCS samples to a SecmForm plot as potential against current. Separate cursors for
 * current_1 and current_2 make sure each sample is sent once per series, so later calls add only
 * new samples. set_mcs_data must be called before any filter method.
 */
using System;
using System.Collections.Generic;
namespace SECMGUI
{
	class mcs_filter_data
	{
		List<MCS_data_struct> m_mcs_data;
		int cursor1_for_filter=0;
		int cursor2_for_filter=0;
		SecmForm m_sf;
		public void set_mcs_data(List<MCS_data_struct> mcs_data,SecmForm sf)
		{
			m_mcs_data=mcs_data;
			m_sf=sf;
		}
		public void filter_y1_data()
		{
			while(cursor1_for_filter<m_mcs_data.Count)
			{
				m_sf.addPoint(m_mcs_data[cursor1_for_filter].potential,m_mcs_data[cursor1_for_filter].current_1);
				cursor1_for_filter++;
			}
			
		}
		public void filter_y2_data()
		{
			while(cursor2_for_filter<m_mcs_data.Count)
			{
				m_sf.addPoint2(m_mcs_data[cursor2_for_filter].potential,m_mcs_data[cursor2_for_filter].current_2);
				cursor2_for_filter++;
			}
		}
		//all load in fuctioing are used for processing filtering data load from encoding file.
		public void filter_y1_data_load()
		{
			// Passes true as a third argument to addPoint and shares cursor1 with filter_y1_data,
			// so once either method has run through the list, the other sends nothing.
			while(cursor1_for_filter<m_mcs_data.Count)
			{
				m_sf.addPoint(m_mcs_data[cursor1_for_filter].potential,m_mcs_data[cursor1_for_filter].current_1,true);
				cursor1_for_filter++;
			}
			
		}
		public void filter_y2_data_load()
		{
			while(cursor2_for_filter<m_mcs_data.Count)
			{
				m_sf.addPoint2(m_mcs_data[cursor2_for_filter].potential,m_mcs_data[cursor2_for_filter].current_2,true);
				cursor2_for_filter++;
			}
			
		}
	}
}
