/*
 * Plots PACU records incrementally: each filter call draws from its own cursor to the end of the
 * list and advances the cursor, so repeated calls on a growing list add only the new points. The
 * WE1 and WE2 cursors are independent, and set_pacu_data never resets them, so a different list is
 * read from the old positions.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SECMGUI
{
    /// <summary>
    /// 第一次画线用，增量读取，可过滤
    /// </summary>
    class pacu_filter_data
    {
        /// <summary>
        /// 传入需要画的数据
        /// </summary>
        /// <param name="pacu_data"></param>
        /// <param name="sf"></param>
        public void set_pacu_data(List<PACU_data_struct> pacu_data,SecmForm sf)
        {
            m_pacu_data = pacu_data;
            m_sf = sf;
        }
        /// <summary>
        /// 把CV数据分小段画出来
        /// </summary>
        public void filter_y1_data()
        {
            while (cursor1_for_filter < m_pacu_data.Count)
            {
                // Plots Zaxis against current_1; addPoint2 below uses current_2.
                m_sf.addPoint((double)m_pacu_data[cursor1_for_filter].Zaxis, (double)m_pacu_data[cursor1_for_filter].current_1);
                cursor1_for_filter++;
            }
        }
        /// <summary>
        /// 把从解析器获得的数据用ZedGraph画出来
        /// </summary>
        public void filter_y2_data()
        {
            while (cursor2_for_filter < m_pacu_data.Count)
            {
                m_sf.addPoint2((double)m_pacu_data[cursor2_for_filter].Zaxis, (double)m_pacu_data[cursor2_for_filter].current_2);
                cursor2_for_filter++;
            }
        }
        /// <summary>
        /// 需要画的数据
        /// </summary>
        private List<PACU_data_struct> m_pacu_data;
        /// <summary>
        /// 用于还原界面内容
        /// </summary>
        private int cursor1_for_filter;
        private int cursor2_for_filter;
        private SecmForm m_sf;
    }
}
