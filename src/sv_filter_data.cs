using System;
using System.Collections.Generic;
using System.Linq;

// Passes the collected data on to the display, during acquisition or when loaded from a file
namespace SECMGUI
{
	/// <summary>
	/// Sends each sample of a shared list to the form's plots once per channel, tracking how far
	/// each channel has sent so far.
	/// </summary>
	class sv_filter_data
	{
		private List<SV_data_struct> m_sv_data;
		/// <summary>
		/// Cursors start at zero and only grow; set_sv_data does not reset them, so a new list is
		/// read from the old positions.
		/// </summary>
		private int cursor1_for_filter;
		private int cursor2_for_filter;

        private SecmForm m_sf;

		public void set_sv_data(List<SV_data_struct> sv_data, SecmForm sf)
		{
			m_sv_data = sv_data;
			m_sf = sf;
		}

		public void filter_y1_data()
		{
			// Count is read every pass, so samples appended during the loop are sent too; an empty
			// list sends nothing.
			while (cursor1_for_filter < m_sv_data.Count)
			{
				// This method is in the main form
                m_sf.addPoint(m_sv_data[cursor1_for_filter].potential, m_sv_data[cursor1_for_filter].current_1);
				cursor1_for_filter++;
			}
		}

		public void filter_y2_data()
		{
			while (cursor2_for_filter < m_sv_data.Count)
			{
				// This method is in the main form
				m_sf.addPoint2(m_sv_data[cursor2_for_filter].potential, m_sv_data[cursor2_for_filter].current_2);
				cursor2_for_filter++;
			}
		}

		public void filter_y1_data_load()
		{
			// Shares cursor1 with filter_y1_data, so samples already sent live are not sent again
			// here.
			while (cursor1_for_filter < m_sv_data.Count)
			{
				// This method is in the main form
				m_sf.addPoint(m_sv_data[cursor1_for_filter].potential, m_sv_data[cursor1_for_filter].current_1, true); // added "true" to indicate this is from a file
				cursor1_for_filter++;
			}
		}

		public void filter_y2_data_load()
		{
			while (cursor2_for_filter < m_sv_data.Count)
			{
				// This method is in the main form
				m_sf.addPoint2(m_sv_data[cursor2_for_filter].potential, m_sv_data[cursor2_for_filter].current_2, true); // added "true" to indicate this is from a file
				cursor2_for_filter++;
			}
		}

	}
}
