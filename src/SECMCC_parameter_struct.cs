/*
 * Declares a packed 13-float record (52 bytes) whose first eight slots follow the eight-float
 * parameter records except that Ymin replaces Y2max, then adds secm_z, Zmax, Zmin, x_inc and
 * y_inc; also a holder of an int size and a 512-byte array.
 */
using System.Runtime.InteropServices;

namespace SECMGUI
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    class SECMCC_parameter_struct
    {
        public float techcode;
        public float result;
        public float Xmax;
        public float Xmin;
        public float Datalength;
        public float Ymax;
        public float Ymin;
        public float timeout;
        public float secm_z;
        public float Zmax;
        public float Zmin;
        public float x_inc;
        public float y_inc;
    }
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    class SECMCC_parameter_stream
    {
        public int size;
        public byte[] buffer = new byte[512];
    }
}
