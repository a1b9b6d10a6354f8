/*
 * Pairs an integer x and y position with a System.Drawing.Color value.
 */
namespace SECMGUI
{
    public struct grid_color
    {
        public int x;
        public int y;
        public System.Drawing.Color color;
    }
}
