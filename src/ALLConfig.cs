/*
 * Holds program-wide statics: a color cycle that hands out one entry per call, a table of
 * current-range labels, the enums whose numeric values other code casts and compares, and the
 * display language setting.
 */
using System.Collections.Generic;
using System.Drawing;

namespace SECMGUI
{
    public class ALLConfig
    {
        /// <summary>
        /// Returns the next color and advances the shared index modulo the 15-entry table, so the
        /// sixteenth call returns CadetBlue again.
        /// </summary>
        public static Color getColor() {
            Color c = allColor[currentIndex];
            currentIndex++;
            currentIndex %= allColor.Length;
            return c;
        }

        static Color[] allColor = new Color[]{
            Color.CadetBlue, Color.BlueViolet, Color.Black, Color.Brown, Color.Crimson,
            Color.Chocolate, Color.DarkGray, Color.DarkGreen, Color.DeepPink, Color.LawnGreen,
            Color.RoyalBlue, Color.Tomato, Color.SkyBlue, Color.Aqua, Color.Khaki,
        };
        static int currentIndex = 0;

        static Dictionary<string, string> Smap = new Dictionary<string, string>{
            {"1pA","00"},
            {"10pA","10"},
            {"100pA","20"},
            {"1nA","30"},
            {"10nA","40"},
            {"100nA","50"},
            {"1μA","60"},
            {"10μA","70"},
            {"100μA","80"},
            {"1mA","90"},
            {"10mA","A0"},
            {"100mA","B0"},
            {"1A","C0"},
            {"10A","D0"}
        };

        public enum Peak_mode{
            off = 0,
            guess = 1,
            s = 2
        }
        public enum ParameterType
        {
            textbox = 1,
            sensitivity_combobox = 2,
            cp_combobox = 3,
            checkbox = 4,
            we2_radiobutton = 5,
            listbox = 6
        }
        /// <summary>
        /// Code compares these values by casting to int, and TPFileControl stores WE2Mode as a
        /// float in saved lists, so renumbering them would change how saved files load.
        /// </summary>
        public enum WE2_mode
        {
            off = 1,
            constant_potential = 2,
            scan = 3,
            different_scan = 4,
            open_circuit_potential = 5
        }
        public enum language_mode
        {
            EN = 1,
            CH = 2
        }

        /// <summary>
        /// CAControl picks English or Chinese captions by this value, which starts as CH.
        /// </summary>
        public static language_mode current_language = language_mode.CH;
    }
}
