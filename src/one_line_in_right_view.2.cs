/*
 * An immutable display row that pairs an English label and a Chinese label with its value text,
 * all set once by the constructor.
 */
namespace SECMGUI
{
    class one_line_in_right_view
    {
        public one_line_in_right_view(string en, string ch, string text)
        {
            this.english_string = en;
            this.chinese_string = ch;
            this.text = text;   
        }
        public string english_string { private set; get; }
        public string chinese_string { private set; get; }
        public string text { private set; get; }
    }
}
