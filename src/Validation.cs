/*
 * Static checks for numeric text used by the parameter forms: each parses the text with double or
 * int TryParse and returns false on text that does not parse. The Abs checks compare the absolute
 * value with a bound given as text that may start with "+/-". InRange and AbsInRange combine the
 * checks on a TextBox and empty it on failure. Parsing follows the current culture's number
 * format.
 */
using System;

namespace SECMGUI
{
    public class Validation
    {
        /// <summary>
        /// Strips a leading "+/-" from the bound, then requires |value| &gt;= bound; e.g. bound
        /// "+/-0.001" with value "-0.002" gives 0.002, which passes, while "0.0005" fails. A bound
        /// that does not parse fails every value.
        /// </summary>
        public static bool AbsInRangeLow(string aLow, string aValue)
        {
            double low, value;
            string strLow=aLow;
            if (strLow.StartsWith("+/-"))//标定时的校验值前面会多出"+/-"符号
            {
                strLow = strLow.Substring(3, strLow.Length - 3);
            }

            if (!double.TryParse(strLow, out low))
            {
                return false;
            }
            if (!double.TryParse(aValue, out value))
            {
                return false;
            }
            value = double.Parse(aValue);
            value = Math.Abs(value);
            if (value < low)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Mirror of AbsInRangeLow: requires |value| &lt;= bound, so a value equal to the bound
        /// passes.
        /// </summary>
        public static bool AbsInRangeUpper(string aUpper, string aValue)
        {
            double upper, value;
            string strUpper = aUpper;
            if (strUpper.StartsWith("+/-"))
            {
                strUpper = strUpper.Substring(3, strUpper.Length - 3);
            }

            if (!double.TryParse(strUpper, out upper))
            {
                return false;
            }
            if (!double.TryParse(aValue, out value))
            {
                return false;
            }
            value = double.Parse(aValue);
            value = Math.Abs(value);
            if (value > upper)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Reports only whether the text parses; the parsed number is discarded.
        /// </summary>
        public static bool TryParseInt(string aInt)
        {
            int _int;
            if (!int.TryParse(aInt,out _int))
            {
                return false;
            }
            return true;
        }
        public static bool TryParseDouble(string aDouble)
        {
            double _double;
            if (!double.TryParse(aDouble, out _double))
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Inclusive: a value equal to aLow passes.
        /// </summary>
        public static bool InRangeLow(double aLow, string aValue)
        {
            double value;
            if (!double.TryParse(aValue,out value))
            {
                return false;
            }
            value = double.Parse(aValue);
            if (value < aLow)
            {
                return false;
            }
            return true;
        }
        public static bool InRangeUpper(double aUpper, string aValue)
        {
            double value;
            if (!double.TryParse(aValue, out value))
            {
                return false;
            }
            value = double.Parse(aValue);
            if (value > aUpper)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// The parameter forms' check of one text box: it must parse and lie within aLow and
        /// aUpper. A box that fails is cleared.
        /// </summary>
        public static bool InRange(System.Windows.Forms.TextBox aBox, double aLow, double aUpper)
        {
            // The || chain stops at the first failed check, so bounds are compared only for text
            // that parses; with bounds 0 and 10, "10" passes and "10.5" empties the box.
            if (!TryParseDouble(aBox.Text) || !InRangeLow(aLow, aBox.Text) || !InRangeUpper(aUpper, aBox.Text))
            {
                aBox.Text = "";
                return false;
            }
            return true;
        }

        /// <summary>
        /// As InRange, with the bounds on the absolute value ("+/-0.001"). A box that fails is
        /// cleared.
        /// </summary>
        public static bool AbsInRange(System.Windows.Forms.TextBox aBox, string aLow, string aUpper)
        {
            if (!TryParseDouble(aBox.Text) || !AbsInRangeLow(aLow, aBox.Text) || !AbsInRangeUpper(aUpper, aBox.Text))
            {
                aBox.Text = "";
                return false;
            }
            return true;
        }
    }
}
