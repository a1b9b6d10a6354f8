/*
 * Stores one set of form values in private fields and returns them through paired set and get
 * methods, with no other logic. The measurement settings, Offsetpotential, Amplitude, Initf,
 * Finalf, Lineorlog, Stepsperdecadefrequency, Step and Fre0 to Fre5, are all kept as strings.
 * Control state is kept as the text, enabled flag, checked flag or selected index of named
 * controls. A caller fills an instance through the setters in any order and reads the same values
 * back through the getters; nothing is validated, converted or cross-checked.
 */
using System.Windows.Forms;


namespace SECMGUI
{
    /// <summary>
    /// Every method assigns one field or returns one field, so a new instance holds only C#
    /// defaults until its setters run: null strings, false flags and zero indexes.
    /// </summary>
    public class IMPDefault
    {
       /// <summary>
       /// Settings stay raw strings, so an empty or non-numeric entry is stored and returned
       /// unchanged; parsing, units and range checks fall to the code that reads them.
       /// </summary>
       private string Offsetpotential;
       private string Amplitude;
       private string Initf;
       private string Finalf;
       private string Lineorlog;
       private string Stepsperdecadefrequency;
       private string Step;
       /// <summary>
       /// Fre0 through Fre5 are six independent strings; nothing here ties them to Initf, Finalf or
       /// to one another.
       /// </summary>
       private string Fre0;
       private string Fre1;
       private string Fre2;
       private string Fre3;
       private string Fre4;
       private string Fre5;

       /// <summary>
       /// Text and enabled state are separate fields, so setting a control's text leaves its
       /// enabled flag as it was, and the reverse.
       /// </summary>
       private string TextBox10Text;
       private bool TextBox10Enabled;
       private string TextBox11Text;
       private bool TextBox11Enabled;
       private string ComboBox1Text;
       private bool ComboBox1Enabled;

       /// <summary>
       /// The five flags are stored independently; nothing here keeps only one of them true, so the
       /// getters return whatever combination was set.
       /// </summary>
       private bool RadioButton0Checked;
       private bool RadioButton1Checked;
       private bool RadioButton2Checked;
       private bool RadioButton3Checked;
       private bool RadioButton4Checked;

       private bool CheckBox1Checked;

       /// <summary>
       /// Indexes start at 0, not -1; written back to a WinForms ListBox, 0 selects the first item
       /// while -1 clears the selection, so a value read before its setter ran still picks an item.
       /// </summary>
       private int ListBox1SelectedIndex;
       private int ListBox2SelectedIndex;
       private int ListBox3SelectedIndex;
       private int ListBox4SelectedIndex;
       private int ListBox5SelectedIndex;

       /// <summary>
       /// Stores the reference as given, null included; the getter returns that same string, and
       /// because .NET strings are immutable the caller cannot alter the stored text afterwards.
       /// </summary>
       public void setTextBox10Text(string aTextBox10Text)
       {
           TextBox10Text = aTextBox10Text;
       }
       public string getTextBox10Text()
       {
           return TextBox10Text;
       }
       public void setTextBox10Enabled(bool aTextBox10Enabled)
       {
           TextBox10Enabled = aTextBox10Enabled;
       }
       public bool getTextBox10Enabled()
       {
           return TextBox10Enabled;
       }
       public void setTextBox11Text(string aTextBox11Text)
       {
           TextBox11Text = aTextBox11Text;
       }
       public string getTextBox11Text()
       {
           return TextBox11Text;
       }
       public void setTextBox11Enabled(bool aTextBox11Enabled)
       {
           TextBox11Enabled = aTextBox11Enabled;
       }
       public bool getTextBox11Enabled()
       {
           return TextBox11Enabled;
       }
       public void setComboBox1Text(string aComboBox1Text)
       {
           ComboBox1Text = aComboBox1Text;
       }
       public string getComboBox1Text()
       {
           return ComboBox1Text;
       }
       public void setComboBox1Enabled(bool aComboBox1Enabled)
       {
           ComboBox1Enabled = aComboBox1Enabled;
       }
       public bool getComboBox1Enabled()
       {
           return ComboBox1Enabled;
       }
       public void setRadioButton0Checked(bool aRadioButton0Checked)
       {
           RadioButton0Checked = aRadioButton0Checked;
       }
       public bool getRadioButton0Checked()
       {
           return RadioButton0Checked;
       }
       public void setRadioButton1Checked(bool aRadioButton1Checked)
       {
           RadioButton1Checked = aRadioButton1Checked;
       }
       public bool getRadioButton1Checked()
       {
           return RadioButton1Checked;
       }
       public void setRadioButton2Checked(bool aRadioButton2Checked)
       {
           RadioButton2Checked = aRadioButton2Checked;
       }
       public bool getRadioButton2Checked()
       {
           return RadioButton2Checked;
       }
       public void setRadioButton3Checked(bool aRadioButton3Checked)
       {
           RadioButton3Checked = aRadioButton3Checked;
       }
       public bool getRadioButton3Checked()
       {
           return RadioButton3Checked;
       }
       public void setRadioButton4Checked(bool aRadioButton4Checked)
       {
           RadioButton4Checked = aRadioButton4Checked;
       }
       public bool getRadioButton4Checked()
       {
           return RadioButton4Checked;
       }
       public void setCheckBox1Checked(bool aCheckBox1Checked)
       {
           CheckBox1Checked = aCheckBox1Checked;
       }
       public bool getCheckBox1Checked()
       {
           return CheckBox1Checked;
       }
       /// <summary>
       /// Accepts any int, including negative values or ones past the end of a list; no bounds
       /// check is made here.
       /// </summary>
       public void setListBox1SelectedIndex(int aListBox1SelectedIndex)
       {
           ListBox1SelectedIndex = aListBox1SelectedIndex;
       }
       public int getListBox1SelectedIndex()
       {
           return ListBox1SelectedIndex;
       }
       public void setListBox2SelectedIndex(int aListBox2SelectedIndex)
       {
           ListBox2SelectedIndex = aListBox2SelectedIndex;
       }
       public int getListBox2SelectedIndex()
       {
           return ListBox2SelectedIndex;
       }
       public void setListBox3SelectedIndex(int aListBox3SelectedIndex)
       {
           ListBox3SelectedIndex = aListBox3SelectedIndex;
       }
       public int getListBox3SelectedIndex()
       {
           return ListBox3SelectedIndex;
       }
       public void setListBox4SelectedIndex(int aListBox4SelectedIndex)
       {
           ListBox4SelectedIndex = aListBox4SelectedIndex;
       }
       public int getListBox4SelectedIndex()
       {
           return ListBox4SelectedIndex;
       }
       public void setListBox5SelectedIndex(int aListBox5SelectedIndex)
       {
           ListBox5SelectedIndex = aListBox5SelectedIndex;
       }
       public int getListBox5SelectedIndex()
       {
           return ListBox5SelectedIndex;
       }

           /// <summary>
           /// Until this setter runs, getOffsetpotential returns null.
           /// </summary>
           public void setOffsetpotential(string aOffsetpotential)
       {
           Offsetpotential = aOffsetpotential;
       }
       public string getOffsetpotential()
       {
           return Offsetpotential;
       }
       public void setAmplitude(string aAmplitude)
       {
           Amplitude = aAmplitude;
       }
       public string getAmplitude()
       {
           return Amplitude;
       }
       public void setInitf(string aInitf)
       {
           Initf = aInitf;
       }
       public string getInitf()
       {
           return Initf;
       }
       public void setFinalf(string aFinalf)
       {
           Finalf = aFinalf;
       }
       public string getFinalf()
       {
           return Finalf;
       }
       /// <summary>
       /// Lineorlog is free text, so the class does not restrict it to a fixed set of choices.
       /// </summary>
       public void setLineorlog(string aLineorlog)
       {
           Lineorlog = aLineorlog;
       }
       public string getLineorlog()
       {
           return Lineorlog;
       }
        public void setStepsperdecadefrequency(string aStepsperdecadefrequency)
       {
           Stepsperdecadefrequency = aStepsperdecadefrequency;
       }
       public string getStepsperdecadefrequency()
       {
           return Stepsperdecadefrequency;
       }
       public void setStep(string aStep)
       {
          Step = aStep;
       }
       public string getStep()
       {
           return Step;
       }
        /// <summary>
        /// Each FreN setter overwrites only its own field; for example, setFre2("x") followed by
        /// getFre3() still returns the earlier Fre3 value, or null.
        /// </summary>
        public void setFre0(string aFre0)
       {
          Fre0 = aFre0;
       }
       public string getFre0()
       {
           return Fre0;
       }
        public void setFre1(string aFre1)
       {
          Fre1 = aFre1;
       }
       public string getFre1()
       {
           return Fre1;
       }
        public void setFre2(string aFre2)
       {
          Fre2 = aFre2;
       }
       public string getFre2()
       {
           return Fre2;
       }
        public void setFre3(string aFre3)
       {
          Fre3 = aFre3;
       }
       public string getFre3()
       {
           return Fre3;
       }
        public void setFre4(string aFre4)
       {
          Fre4 = aFre4;
       }
       public string getFre4()
       {
           return Fre4;
       }
        public void setFre5(string aFre5)
       {
          Fre5 = aFre5;
       }
       /// <summary>
       /// Like every getter here, it returns the stored value without parsing or supplying a
       /// default.
       /// </summary>
       public string getFre5()
       {
           return Fre5;
       }


    }
}
