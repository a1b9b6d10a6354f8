using System.Windows.Forms;


namespace SECMGUI
{
   /// <summary>
   /// Holds no logic beyond assignment and return, so a new instance reports null for every string,
   /// false for every flag and 0 for every index until set.
   /// </summary>
   public class SVDefault
    {
       /// <summary>
       /// All seven settings are strings, so a value like "abc" or "" is kept as is; turning them
       /// into numbers and checking them is left to the caller.
       /// </summary>
       private string Initialpotential;
       private string Finalpotential;
       private string Incrementpotential;
       private string Stepperiod;
       private string Sweepsegments;
       private string Quiettime;
       private string Sensitivity;

       /// <summary>
       /// Each control keeps its text and its enabled flag in separate fields, and a change to one
       /// never touches the other.
       /// </summary>
       private string TextBox10Text;
       private bool TextBox10Enabled;
       private string TextBox11Text;
       private bool TextBox11Enabled;
       private string ComboBox1Text;
       private bool ComboBox1Enabled;

       /// <summary>
       /// Each flag is stored on its own; nothing here keeps only one radio button true, so two
       /// true flags are returned exactly as set.
       /// </summary>
       private bool RadioButton0Checked;
       private bool RadioButton1Checked;
       private bool RadioButton2Checked;
       private bool RadioButton3Checked;
       private bool RadioButton4Checked;

       private bool CheckBox1Checked;

       /// <summary>
       /// These start at 0, which in a WinForms ListBox selects the first entry rather than leaving
       /// it empty as -1 would.
       /// </summary>
       private int ListBox1SelectedIndex;
       private int ListBox2SelectedIndex;
       private int ListBox3SelectedIndex;
       private int ListBox4SelectedIndex;
       private int ListBox5SelectedIndex;

       /// <summary>
       /// Keeps the given reference, null included; getTextBox10Text hands back that same string.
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
       /// Setting one radio flag leaves the other four as they were; for example,
       /// setRadioButton0Checked(true) then setRadioButton1Checked(true) leaves both getters
       /// returning true.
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
       /// <summary>
       /// CheckBox1Checked defaults to false until this setter runs.
       /// </summary>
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
       /// Any int is accepted, including negative or out-of-range values.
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
       /// Initialpotential is null in a new instance until this setter is called.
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
       /// <summary>
       /// Incrementpotential is kept as a string, so it is not checked against Initialpotential or
       /// Finalpotential, nor those two against each other.
       /// </summary>
       public void setIncrementpotential(string aIncrementpotential)
       {
           Incrementpotential = aIncrementpotential;
       }
       public string getIncrementpotential()
       {
           return Incrementpotential;
       }
       public void setStepperiod(string aStepperiod)
       {
           Stepperiod = aStepperiod;
       }
       public string getStepperiod()
       {
           return Stepperiod;
       }
       /// <summary>
       /// Sweepsegments is kept as text rather than an integer, so a value like "2.5" is stored
       /// unchanged.
       /// </summary>
       public void setSweepsegments(string aSweepsegments)
       {
           Sweepsegments = aSweepsegments;
       }
       public string getSweepsegments()
       {
           return Sweepsegments;
       }
       public void setQuiettime(string aQuiettime)
       {
           Quiettime = aQuiettime;
       }
       public string getQuiettime()
       {
           return Quiettime;
       }
       public void setSensitivity(string aSensitivity)
       {
           Sensitivity = aSensitivity;
       }
       /// <summary>
       /// Returns the stored string or null; no default is supplied.
       /// </summary>
       public string getSensitivity()
       {
           return Sensitivity;
       }

    }
}
