/*
 * Holds one row for the right-hand parameter view: an English caption, a Chinese caption and a
 * value already formatted as text, fixed at construction and exposed only through getters.
 */
namespace SECMGUI
{
    class one_line_in_right_view
    {
        private string m_caption_name_en;
        private string m_caption_name_ch;
        private string m_value;
        public one_line_in_right_view(string caption_name_en, string caption_name_ch, string value)
        {
            m_caption_name_en = caption_name_en;
            m_caption_name_ch = caption_name_ch;
            m_value = value;
        }

        public string get_caption_name_en()
        {
            return m_caption_name_en;
        }

        public string get_caption_name_ch()
        {
            return m_caption_name_ch;
        }

        public string get_value()
        {
            return m_value;
        }
    }
}
