/*
 * Declares a packed record of eight floats (32 bytes, declaration order, no padding). Also
 * declares a holder pairing an int size, left at 0, with a fresh 512-byte array per instance.
 */
using System.Runtime.InteropServices;

namespace SECMGUI
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    class TPA_parameter_struct
    {
        public float techcode;
        public float result;
        public float Xmax;
        public float Xmin;
        public float Datalength;
        public float Ymax;
        public float Y2max;
        public float timeout;
    }
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    class TPA_parameter_stream
    {
        public int size;
        public byte[] buffer = new byte[512];
    }
}
