using System.Windows.Forms;


namespace SECMGUI
{
    /// <summary>
    /// A new instance holds null strings, false flags and zero indexes until its setters are
    /// called, since no constructor or initializer sets anything.
    /// </summary>
    public class SWVDefault
    {
       /// <summary>
       /// The eight settings are strings, so an empty or non-numeric value is stored and returned
       /// as is; converting and range-checking them is the reader's job.
       /// </summary>
       private string Initialpotential;
       private string Finalpotential;
       private string Incrementpotential;
       /// <summary>
       /// Amplitude, Frequency and Samplewidth are separate strings; nothing here relates one to
       /// another or to the potentials above.
       /// </summary>
       private string Amplitude;
       private string Frequency;
       private string Samplewidth;
       private string Quiettime;
       private string Sensitivity;

       /// <summary>
       /// Text and enabled state are separate fields, so setting either leaves the other as it was.
       /// </summary>
       private string TextBox10Text;
       private bool TextBox10Enabled;
       private string TextBox11Text;
       private bool TextBox11Enabled;
       private string ComboBox1Text;
       private bool ComboBox1Enabled;

       /// <summary>
       /// These flags are stored independently; nothing here limits them to one true value.
       /// </summary>
       private bool RadioButton0Checked;
       private bool RadioButton1Checked;
       private bool RadioButton2Checked;
       private bool RadioButton3Checked;
       private bool RadioButton4Checked;

       /// <summary>
       /// CheckBox1Checked reads false until it is set.
       /// </summary>
       private bool CheckBox1Checked;

       /// <summary>
       /// Indexes start at 0, which on a WinForms ListBox selects the first item, unlike -1 which
       /// selects none.
       /// </summary>
       private int ListBox1SelectedIndex;
       private int ListBox2SelectedIndex;
       private int ListBox3SelectedIndex;
       private int ListBox4SelectedIndex;
       private int ListBox5SelectedIndex;

       /// <summary>
       /// Keeps the reference as given, null included, and the getter returns that same string.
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
       /// <summary>
       /// Setting one radio flag does not clear the others; for example, after
       /// setRadioButton0Checked(true) and setRadioButton2Checked(true) both getters return true.
       /// </summary>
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
       /// <summary>
       /// Accepts any int, including negative values, with no bounds check.
       /// </summary>
       public void setListBox5SelectedIndex(int aListBox5SelectedIndex)
       {
           ListBox5SelectedIndex = aListBox5SelectedIndex;
       }
       public int getListBox5SelectedIndex()
       {
           return ListBox5SelectedIndex;
       }


       /// <summary>
       /// Initialpotential stays null until this setter runs.
       /// </summary>
       public void setInitialpotential(string aInitialpotential)
       {
           Initialpotential = aInitialpotential;
       }
       public string getInitialpotential()
       {
           return Initialpotential;
       }
       public void setFinalpotential(string aFinalpotential)
       {
           Finalpotential = aFinalpotential;
       }
       public string getFinalpotential()
       {
           return Finalpotential;
       }
       public void setIncrementpotential(string aIncrementpotential)
       {
           Incrementpotential = aIncrementpotential;
       }
       public string getIncrementpotential()
       {
           return Incrementpotential;
       }
       public void setAmplitude(string aAmplitude)
       {
           Amplitude = aAmplitude;
       }
       public string getAmplitude()
       {
           return Amplitude;
       }
       /// <summary>
       /// Frequency is stored as text, so "0" or "" is kept unchanged and nothing here rejects it.
       /// </summary>
       public void setFrequency(string aFrequency)
       {
           Frequency = aFrequency;
       }
       public string getFrequency()
       {
           return Frequency;
       }
       /// <summary>
       /// Samplewidth is overwritten on each call; only the last value passed is returned.
       /// </summary>
       public void setSamplewidth(string aSamplewidth)
       {
           Samplewidth = aSamplewidth;
       }
       public string getSamplewidth()
       {
           return Samplewidth;
       }
       public void setQuiettime(string aQuiettime)
       {
           Quiettime = aQuiettime;
       }
       public string getQuiettime()
       {
           return Quiettime;
       }
       /// <summary>
       /// Sensitivity is kept as free text, not as a member of any fixed list.
       /// </summary>
       public void setSensitivity(string aSensitivity)
       {
           Sensitivity = aSensitivity;
       }
       public string getSensitivity()
       {
           return Sensitivity;
       }

    }
}
