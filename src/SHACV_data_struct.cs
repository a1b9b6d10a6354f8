/*
 * Declares one packed record of five floats, potential through imaginary_part, laid out in
 * declaration order with no padding (20 bytes).
 */
using System.Runtime.InteropServices;

namespace SECMGUI
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    class SHACV_data_struct
    {
        public float potential;
        public float amplitude;
        public float phase;
        public float real_part;
        public float imaginary_part;
    }
}
