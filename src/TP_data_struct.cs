/*
 * Declares a packed record of five floats, potential, two currents and their two log fields (20
 * bytes), and a holder pairing an int size, left at 0, with a 512-byte array.
 */
using System.Runtime.InteropServices;

namespace SECMGUI
{
    [StructLayout(LayoutKind.Sequential, Pack=1)]      
    class TP_data_struct
    {
        public float potential;
        public float current_1;
        public float current_2;
        public float current_1_log;
        public float current_2_log;
    }
    [StructLayout(LayoutKind.Sequential, Pack = 1)]      
    class TP_data_stream
    {
        public int size;
        public byte[] buffer = new byte[512];      
    }
}
