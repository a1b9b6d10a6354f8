/*
 * Declares a packed record of three floats, potential, current_1 and current_2 (12 bytes), and a
 * holder pairing an int size, left at 0, with a 512-byte array.
 */
using System.Runtime.InteropServices;

namespace SECMGUI
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    class SV_data_struct
    {
        public float potential;
        public float current_1;
        public float current_2;
    }
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    class SV_data_stream
    {
        public int size;
        public byte[] buffer = new byte[512];
    }
}
