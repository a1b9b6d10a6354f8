/*
 * Record for one parameter control: int, text and bool values, English and Chinese labels, control
 * name, type code, and visibility and enable flags.
 */
using System.Windows.Forms;

namespace SECMGUI
{
    public class parameter_unit
    {
        public int value_int;
        public string value_text = "";
        public string display_text_en = "";
        public string display_text_cn = "";
        public bool value_bool = true;
        public string control_name = "";
        public int parameter_type = 1;
        public bool is_visible = true;
        public bool is_enable = true;
    }
}
