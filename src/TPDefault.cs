using System.Windows.Forms;


namespace SECMGUI
{
    /// <summary>
    /// A new instance holds null strings, false flags and zero indexes, since nothing initializes
    /// the fields.
    /// </summary>
    public class TPDefault
    {
       /// <summary>
       /// Settings are raw strings, so an empty or non-numeric value is stored and returned
       /// unchanged; the reader has to parse and check it.
       /// </summary>
       private string Initialpotential;
       private string Finalpotential;
       /// <summary>
       /// Finalpotentialholdtime is a separate field from Finalpotential; setting one leaves the
       /// other as it was.
       /// </summary>
       private string Finalpotentialholdtime;
       /// <summary>
       /// Scanrate is not checked against Sampleinterval or anything else here; any string, null
       /// included, is kept.
       /// </summary>
       private string Scanrate;
       private string Sweepsegments;
       private string Sampleinterval;
       private string Quiettime;
       private string Sensitivity;

       /// <summary>
       /// Text and enabled state are held separately, so changing the text leaves the enabled flag
       /// as it was.
       /// </summary>
       private string TextBox10Text;
       private bool TextBox10Enabled;
       private string TextBox11Text;
       private bool TextBox11Enabled;
       private string ComboBox1Text;
       private bool ComboBox1Enabled;

       /// <summary>
       /// These five flags are independent; nothing here stops more than one from being true.
       /// </summary>
       private bool RadioButton0Checked;
       private bool RadioButton1Checked;
       private bool RadioButton2Checked;
       private bool RadioButton3Checked;
       private bool RadioButton4Checked;

       private bool CheckBox1Checked;

       /// <summary>
       /// Indexes default to 0, which on a WinForms ListBox selects the first item rather than
       /// none, as -1 would.
       /// </summary>
       private int ListBox1SelectedIndex;
       private int ListBox2SelectedIndex;
       private int ListBox3SelectedIndex;
       private int ListBox4SelectedIndex;
       private int ListBox5SelectedIndex;

       /// <summary>
       /// Stores the given reference, null included; the getter returns that same string.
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
       /// <summary>
       /// Setting this flag does not clear RadioButton0Checked to RadioButton3Checked; each keeps
       /// its own last value.
       /// </summary>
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
       public void setListBox5SelectedIndex(int aListBox5SelectedIndex)
       {
           ListBox5SelectedIndex = aListBox5SelectedIndex;
       }
       public int getListBox5SelectedIndex()
       {
           return ListBox5SelectedIndex;
       }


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
       /// <summary>
       /// Overwrites only Finalpotentialholdtime; getFinalpotential still returns its own earlier
       /// value.
       /// </summary>
       public void setFinalpotentialholdtime(string aFinalpotentialholdtime)
       {
           Finalpotentialholdtime = aFinalpotentialholdtime;
       }
       public string getFinalpotentialholdtime()
       {
           return Finalpotentialholdtime;
       }
       /// <summary>
       /// Scanrate is text, so a value like "0.1" or "fast" is stored unchanged.
       /// </summary>
       public void setScanrate(string aScanrate)
       {
           Scanrate = aScanrate;
       }
       public string getScanrate()
       {
           return Scanrate;
       }
       public void setSweepsegments(string aSweepsegments)
       {
           Sweepsegments = aSweepsegments;
       }
       public string getSweepsegments()
       {
           return Sweepsegments;
       }
       /// <summary>
       /// Sampleinterval is null until set, and afterwards holds only the last value passed.
       /// </summary>
       public void setSampleinterval(string aSampleinterval)
       {
           Sampleinterval = aSampleinterval;
       }
       public string getSampleinterval()
       {
           return Sampleinterval;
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
       /// Sensitivity is free text, not limited to a fixed list of choices.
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
