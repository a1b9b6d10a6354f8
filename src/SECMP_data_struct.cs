/*
 * Declares a packed record of three floats, Xaxis, Yaxis and current_1 (12 bytes), and a holder
 * pairing an int size, left at 0, with a 512-byte array.
 */
using System.Runtime.InteropServices;

namespace SECMGUI
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    class SECMP_data_struct
    {
        public float Xaxis;
        public float Yaxis;
        public float current_1;
    }
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    class SECMP_data_stream
    {
        public int size;
        public byte[] buffer = new byte[512];
    }
}
