/*
 * Draws LSV records on the plot without redrawing old points, and declares the float-valued LSV
 * settings. lsv_filter_data holds a reference to a list that its owner keeps appending to, plus
 * one cursor per curve. Each filter call sends only the entries past its cursor and then advances
 * that cursor.
 */
using System;
using System.Collections.Generic;


namespace SECMGUI
{
    /// <summary>
    /// The cursors are never reset in this class, so reusing an instance with a fresh or shorter
    /// list draws nothing until that list grows past them.
    /// </summary>
    class lsv_filter_data
    {
        private List<LSV_data_struct> m_lsv_data;
        /// <summary>
        /// The live and _load variants share these cursors, so calling one kind after the other
        /// skips the points the first already drew.
        /// </summary>
        private int cursor1_for_filter = 0;
        private int cursor2_for_filter = 0;
        private SecmForm m_sf;

        /// <summary>
        /// Swaps only the list and the form; the cursor positions carry over.
        /// </summary>
        public void set_lsv_data(List<LSV_data_struct> lsv_data, SecmForm sf)
        {
            m_lsv_data = lsv_data;
            m_sf = sf;
        }

        public void filter_y1_data()
        {
            while (cursor1_for_filter < m_lsv_data.Count)
            {
                m_sf.addPoint((double)m_lsv_data[cursor1_for_filter].potential, (double)m_lsv_data[cursor1_for_filter].current_1);
                cursor1_for_filter += 1;
            }
        }

        public void filter_y2_data()
        {
            while (cursor2_for_filter < m_lsv_data.Count)
            {
                m_sf.addPoint2((double)m_lsv_data[cursor2_for_filter].potential, (double)m_lsv_data[cursor2_for_filter].current_2);
                cursor2_for_filter += 1;
            }
        }

        public void filter_y1_data_load()
        {
            while (cursor1_for_filter < m_lsv_data.Count)
            {
                m_sf.addPoint((double)m_lsv_data[cursor1_for_filter].potential, (double)m_lsv_data[cursor1_for_filter].current_1, true);
                cursor1_for_filter += 1;
            }
        }

        public void filter_y2_data_load()
        {
            while (cursor2_for_filter < m_lsv_data.Count)
            {
                m_sf.addPoint2((double)m_lsv_data[cursor2_for_filter].potential, (double)m_lsv_data[cursor2_for_filter].current_2, true);
                cursor2_for_filter += 1;
            }
        }
    }
    /// <summary>
    /// Sweep settings stored as floats, including mode flags such as WE2Mode, which callers cast to
    /// int before comparing with ALLConfig.WE2_mode.
    /// </summary>
    public class LSVParameter
    {
        public float WE2Mode;
        public float WE2ConstantPotential;
        public float WE2DifferencePotential;
        public float WE2Sensitivity;
        public float SwapWE2WE1;
        public float PotentialFilter;
        public float WE1ConvFilter;
        public float WE1SingleFilter;
        public float WE2ConvFilter;
        public float WE2SingleFilter;
        public float InitialPotential;
        public float FinalPotential;
        public float ScanRate;
        public float SampleInterval;
        public float QuietTime;
        public float Sensitivity;
    }
}
