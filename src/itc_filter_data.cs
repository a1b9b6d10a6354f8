/*
 * Sends ITC samples to a SecmForm plot a little at a time. Each filter method sends time and one
 * current from its own cursor onward, so a repeat call adds only samples appended since the last
 * one. set_itc_data must be called first, and it does not reset the cursors.
 */
using System;
using System.Collections.Generic;
namespace SECMGUI
{
	class itc_filter_data
	{
		List<ITC_data_struct> m_itc_data;
		int cursor1_for_filter=0;
		int cursor2_for_filter=0;
		SecmForm m_sf;
		public void set_itc_data(List<ITC_data_struct> itc_data,SecmForm sf)
		{
			m_itc_data=itc_data;
			m_sf=sf;
		}
		public void filter_y1_data()
		{
			while(cursor1_for_filter<m_itc_data.Count)
			{
				m_sf.addPointTime(m_itc_data[cursor1_for_filter].time,
				                  m_itc_data[cursor1_for_filter].current_1);
				cursor1_for_filter++;
			}
			
		}
		public void filter_y2_data()
		{
			while(cursor2_for_filter<m_itc_data.Count)
			{
				m_sf.addPointTime2(m_itc_data[cursor2_for_filter].time,m_itc_data[cursor2_for_filter].current_2);
				cursor2_for_filter++;
			}
		}
		
	}
}
