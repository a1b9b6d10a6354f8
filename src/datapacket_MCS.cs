/*
 * Plain value holders for MCS exchanges: an eight-float parameter record, a per-sample record of
 * potential and two currents, and two stream holders that each pair a byte count with a 512-byte
 * buffer.
 */
using System;

namespace SECMGUI
{
    class MCS_parameter_struct
    {
        public float techcode;
        public float result;//0
        public float Xmax;
        public float Xmin;
        public float Datalength;
        public float Ymax;
        public float Y2max;
        public float timeout;
    }

    class MCS_parameter_stream
    {
        public int size = 0;
        public Byte[] buffer = new Byte[512];
    }

    class MCS_data_struct
    {
        public float potential;
        public float current_1;
        public float current_2;
    }

    class MCS_data_stream
    {
        public int size = 0;
        public Byte[] buffer = new Byte[512];
    }
}
