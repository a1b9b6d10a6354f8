using System.Windows.Forms;


namespace SECMGUI
{
    /// <summary>
    /// Each method assigns or returns a single field, so a new instance gives null, false or 0
    /// until the matching setter has run.
    /// </summary>
    public class TPADefault
    {
       /// <summary>
       /// The potentials are kept as strings, so no numeric comparison is made between
       /// Initialpotential and Finalpotential, and nothing requires either to parse.
       /// </summary>
       private string Initialpotential;
       private string Finalpotential;
       /// <summary>
       /// The three pulses are six separate fields, a potential and a width for each of First,
       /// Second and Third; setting one pulse's potential leaves its width and the other pulses as
       /// they were.
       /// </summary>
       private string Firstpulsepotential;
       private string Firstpulsewidth;
       private string Secondpulsepotential;
       private string Secondpulsewidth;
       private string Thirdpulsepotential;
       private string Thirdpulsewidth;
       /// <summary>
       /// Incrementpotential is held apart from the pulse fields; nothing here computes or checks
       /// it against them.
       /// </summary>
       private string Incrementpotential;
       /// <summary>
       /// Numberofcycles is a string, so a value like "0", "-1" or "two" is stored unchanged; the
       /// reader must parse and check it.
       /// </summary>
       private string Numberofcycles;
       private string Quiettime;
       private string Sensitivity;

       /// <summary>
       /// Text and enabled state are separate fields, so setting the text leaves the enabled flag
       /// as it was.
       /// </summary>
       private string TextBox10Text;
       private bool TextBox10Enabled;
       private string TextBox11Text;
       private bool TextBox11Enabled;
       private string ComboBox1Text;
       private bool ComboBox1Enabled;

       /// <summary>
       /// Each radio flag is independent; nothing here keeps only one of the five true.
       /// </summary>
       private bool RadioButton0Checked;
       private bool RadioButton1Checked;
       private bool RadioButton2Checked;
       private bool RadioButton3Checked;
       private bool RadioButton4Checked;

       /// <summary>
       /// CheckBox1Checked is false until it is set.
       /// </summary>
       private bool CheckBox1Checked;

       /// <summary>
       /// Indexes start at 0, which on a WinForms ListBox selects the first entry, whereas -1 would
       /// select none.
       /// </summary>
       private int ListBox1SelectedIndex;
       private int ListBox2SelectedIndex;
       private int ListBox3SelectedIndex;
       private int ListBox4SelectedIndex;
       private int ListBox5SelectedIndex;

       /// <summary>
       /// Keeps the string reference as given, null included; getTextBox10Text returns that same
       /// reference.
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
       /// Overwrites only Firstpulsepotential; for example, setFirstpulsepotential("a") then
       /// getSecondpulsepotential() still returns the earlier second value, or null.
       /// </summary>
       public void setFirstpulsepotential(string aFirstpulsepotential)
       {
           Firstpulsepotential = aFirstpulsepotential;
       }
       public string getFirstpulsepotential()
       {
           return Firstpulsepotential;
       }
       public void setFirstpulsewidth(string aFirstpulsewidth)
       {
           Firstpulsewidth = aFirstpulsewidth;
       }
       public string getFirstpulsewidth()
       {
           return Firstpulsewidth;
       }
       public void setSecondpulsepotential(string aSecondpulsepotential)
       {
           Secondpulsepotential = aSecondpulsepotential;
       }
       public string getSecondpulsepotential()
       {
           return Secondpulsepotential;
       }
       public void setSecondpulsewidth(string aSecondpulsewidth)
       {
           Secondpulsewidth = aSecondpulsewidth;
       }
       public string getSecondpulsewidth()
       {
           return Secondpulsewidth;
       }
       public void setThirdpulsepotential(string aThirdpulsepotential)
       {
           Thirdpulsepotential = aThirdpulsepotential;
       }
       public string getThirdpulsepotential()
       {
           return Thirdpulsepotential;
       }
       /// <summary>
       /// Thirdpulsewidth is not compared with the other widths; any string, empty included, is
       /// kept.
       /// </summary>
       public void setThirdpulsewidth(string aThirdpulsewidth)
       {
           Thirdpulsewidth = aThirdpulsewidth;
       }
       public string getThirdpulsewidth()
       {
           return Thirdpulsewidth;
       }
                     /// <summary>
                     /// Incrementpotential stays null in a new instance until this runs.
                     /// </summary>
                     public void setIncrementpotential(string aIncrementpotential)
       {
           Incrementpotential = aIncrementpotential;
       }
       public string getIncrementpotential()
       {
           return Incrementpotential;
       }
        /// <summary>
        /// Only the last value passed is kept; there is no range or format check.
        /// </summary>
        public void setNumberofcycles(string aNumberofcycles)
       {
           Numberofcycles = aNumberofcycles;
       }
       public string getNumberofcycles()
       {
           return Numberofcycles;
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
       /// Sensitivity is free text, stored and returned as given.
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
