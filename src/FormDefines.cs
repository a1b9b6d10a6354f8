/*
 * Defines four plain data classes, BEDefault, CADefault, CCDefault and CPDefault, each holding a
 * set of technique parameters as strings. Each class also holds the state of one control group:
 * two text boxes with enabled flags, a combo box with an enabled flag, five radio buttons, a check
 * box and five list box selections. Every field is private and reached only through a set/get pair
 * that stores or returns the value unchanged, with no validation or conversion. No class declares
 * a constructor, so until a setter runs, strings read back as null, flags as false and indexes as
 * 0. CADefault and CCDefault declare the same fields.
 */
using System.Windows.Forms;

namespace SECMGUI
{
    /**
     * Summary:
     * This file defineds the structure of following Form. You can reteive the data
     * by designed way.
     */
    
    /**
     * BE
     */
    public class BEDefault
    {
        /// <summary>
        /// The BE parameter values are kept as the raw strings handed to the setters; turning them
        /// into numbers is left to whoever reads them.
        /// </summary>
        private string Electrolysispotential;

        private string Endcurrentratio;

        private string Maxruntime;

        private string Sampleinterval;

        private string Sensitivity;

        private string Preelectrolysispotential;

        private string Preelectrolysistime;

        /// <summary>
        /// Each text box has two independent fields, so setting TextBox10Text leaves
        /// TextBox10Enabled as it was; the same holds for the 11 pair and for ComboBox1.
        /// </summary>
        private string TextBox10Text;

        private bool TextBox10Enabled;

        private string TextBox11Text;

        private bool TextBox11Enabled;

        private string ComboBox1Text;

        private bool ComboBox1Enabled;

        /// <summary>
        /// The five radio flags are stored separately; setting one to true does not clear the
        /// others, so any combination can be held and read back.
        /// </summary>
        private bool RadioButton0Checked;

        private bool RadioButton1Checked;

        private bool RadioButton2Checked;

        private bool RadioButton3Checked;

        private bool RadioButton4Checked;

        private bool CheckBox1Checked;

        /// <summary>
        /// Selection indexes are plain ints with no range check; 0 is also the value before any
        /// setter call, so a read cannot tell an unset index from a stored 0.
        /// </summary>
        private int ListBox1SelectedIndex;

        private int ListBox2SelectedIndex;

        private int ListBox3SelectedIndex;

        private int ListBox4SelectedIndex;

        private int ListBox5SelectedIndex;

        /// <summary>
        /// Stores the reference as given, null included; each instance keeps its own copy of every
        /// field.
        /// </summary>
        public void setTextBox10Text(string aTextBox10Text)
        {
            this.TextBox10Text = aTextBox10Text;
        }

        public string getTextBox10Text()
        {
            return this.TextBox10Text;
        }

        public void setTextBox10Enabled(bool aTextBox10Enabled)
        {
            this.TextBox10Enabled = aTextBox10Enabled;
        }

        public bool getTextBox10Enabled()
        {
            return this.TextBox10Enabled;
        }

        public void setTextBox11Text(string aTextBox11Text)
        {
            this.TextBox11Text = aTextBox11Text;
        }

        public string getTextBox11Text()
        {
            return this.TextBox11Text;
        }

        public void setTextBox11Enabled(bool aTextBox11Enabled)
        {
            this.TextBox11Enabled = aTextBox11Enabled;
        }

        public bool getTextBox11Enabled()
        {
            return this.TextBox11Enabled;
        }

        public void setComboBox1Text(string aComboBox1Text)
        {
            this.ComboBox1Text = aComboBox1Text;
        }

        public string getComboBox1Text()
        {
            return this.ComboBox1Text;
        }
        
        public void setComboBox1Enabled(bool aComboBox1Enabled)
        {
            this.ComboBox1Enabled = aComboBox1Enabled;
        }

        public bool getComboBox1Enabled()
        {
            return this.ComboBox1Enabled;
        }
        
        /// <summary>
        /// Only this flag changes; RadioButton1 to RadioButton4 keep whatever was set before.
        /// </summary>
        public void setRadioButton0Checked(bool aRadioButton0Checked)
        {
            this.RadioButton0Checked = aRadioButton0Checked;
        }
        public bool getRadioButton0Checked()
        {
            return this.RadioButton0Checked;
        }
        public void setRadioButton1Checked(bool aRadioButton1Checked)
        {
            this.RadioButton1Checked = aRadioButton1Checked;
        }
        public bool getRadioButton1Checked()
        {
            return this.RadioButton1Checked;
        }
        public void setRadioButton2Checked(bool aRadioButton2Checked)
        {
            this.RadioButton2Checked = aRadioButton2Checked;
        }
        public bool getRadioButton2Checked()
        {
            return this.RadioButton2Checked;
        }
        public void setRadioButton3Checked(bool aRadioButton3Checked)
        {
            this.RadioButton3Checked = aRadioButton3Checked;
        }
        public bool getRadioButton3Checked()
        {
            return this.RadioButton3Checked;
        }
        public void setRadioButton4Checked(bool aRadioButton4Checked)
        {
            this.RadioButton4Checked = aRadioButton4Checked;
        }
        public bool getRadioButton4Checked()
        {
            return this.RadioButton4Checked;
        }
        
        /// <summary>
        /// Defaults to false until set, like the enabled and radio flags.
        /// </summary>
        public void setCheckBox1Checked(bool aCheckBox1Checked)
        {
            this.CheckBox1Checked = aCheckBox1Checked;
        }
        public bool getCheckBox1Checked()
        {
            return this.CheckBox1Checked;
        }
        /// <summary>
        /// Accepts any int, negative or large, with nothing tying it to a list's length.
        /// </summary>
        public void setListBox1SelectedIndex(int aListBox1SelectedIndex)
        {
            this.ListBox1SelectedIndex = aListBox1SelectedIndex;
        }
        public int getListBox1SelectedIndex()
        {
            return this.ListBox1SelectedIndex;
        }
        public void setListBox2SelectedIndex(int aListBox2SelectedIndex)
        {
            this.ListBox2SelectedIndex = aListBox2SelectedIndex;
        }
        public int getListBox2SelectedIndex()
        {
            return this.ListBox2SelectedIndex;
        }
        public void setListBox3SelectedIndex(int aListBox3SelectedIndex)
        {
            this.ListBox3SelectedIndex = aListBox3SelectedIndex;
        }
        public int getListBox3SelectedIndex()
        {
            return this.ListBox3SelectedIndex;
        }
        public void setListBox4SelectedIndex(int aListBox4SelectedIndex)
        {
            this.ListBox4SelectedIndex = aListBox4SelectedIndex;
        }
        public int getListBox4SelectedIndex()
        {
            return this.ListBox4SelectedIndex;
        }
        public void setListBox5SelectedIndex(int aListBox5SelectedIndex)
        {
            this.ListBox5SelectedIndex = aListBox5SelectedIndex;
        }
        public int getListBox5SelectedIndex()
        {
            return this.ListBox5SelectedIndex;
        }

        /// <summary>
        /// The parameter setters work like the control setters: one assignment, no trimming or
        /// checks, so the getter returns exactly what was stored.
        /// </summary>
        public void setElectrolysispotential(string aElectrolysispotential)
        {
            this.Electrolysispotential = aElectrolysispotential;
        }

        public string getElectrolysispotential()
        {
            return this.Electrolysispotential;
        }

        public void setEndcurrentratio(string aEndcurrentratio)
        {
            this.Endcurrentratio = aEndcurrentratio;
        }

        public string getEndcurrentratio()
        {
            return this.Endcurrentratio;
        }

        public void setMaxruntime(string aMaxruntime)
        {
            this.Maxruntime = aMaxruntime;
        }

        public string getMaxruntime()
        {
            return this.Maxruntime;
        }

        public void setSampleinterval(string aSampleinterval)
        {
            this.Sampleinterval = aSampleinterval;
        }

        public string getSampleinterval()
        {
            return this.Sampleinterval;
        }

        public void setSensitivity(string aSensitivity)
        {
            this.Sensitivity = aSensitivity;
        }

        public string getSensitivity()
        {
            return this.Sensitivity;
        }

        public void setPreelectrolysispotential(string aPreelectrolysispotential)
        {
            this.Preelectrolysispotential = aPreelectrolysispotential;
        }

        public string getPreelectrolysispotential()
        {
            return this.Preelectrolysispotential;
        }

        public void setPreelectrolysistime(string aPreelectrolysistime)
        {
            this.Preelectrolysistime = aPreelectrolysistime;
        }

        public string getPreelectrolysistime()
        {
            return this.Preelectrolysistime;
        }
    }
    /**
     * CA
     */
    public class CADefault
    {
        /// <summary>
        /// Eight parameter strings, null until set; CCDefault declares the same eight names, so the
        /// two classes are filled field by field in the same way.
        /// </summary>
        private string Initialpotential;
        private string Firstpotential;
        private string Secondpotential;
        private string Pulsewidth;
        private string Numberofsteps;
        private string Sampleinterval;
        private string Quiettime;
        private string Sensitivity;

        /// <summary>
        /// The control-state fields repeat BEDefault's set, stored per CADefault instance.
        /// </summary>
        private string TextBox10Text;

        private bool TextBox10Enabled;

        private string TextBox11Text;

        private bool TextBox11Enabled;

        private string ComboBox1Text;

        private bool ComboBox1Enabled;

        /// <summary>
        /// As in BEDefault, the radio flags do not exclude one another; any number of them can be
        /// true at once.
        /// </summary>
        private bool RadioButton0Checked;

        private bool RadioButton1Checked;

        private bool RadioButton2Checked;

        private bool RadioButton3Checked;

        private bool RadioButton4Checked;

        private bool CheckBox1Checked;

        /// <summary>
        /// Indexes read back as 0 until set, with no check against any list size.
        /// </summary>
        private int ListBox1SelectedIndex;

        private int ListBox2SelectedIndex;

        private int ListBox3SelectedIndex;

        private int ListBox4SelectedIndex;

        private int ListBox5SelectedIndex;

        public void setTextBox10Text(string aTextBox10Text)
        {
            this.TextBox10Text = aTextBox10Text;
        }

        public string getTextBox10Text()
        {
            return this.TextBox10Text;
        }

        public void setTextBox10Enabled(bool aTextBox10Enabled)
        {
            this.TextBox10Enabled = aTextBox10Enabled;
        }

        public bool getTextBox10Enabled()
        {
            return this.TextBox10Enabled;
        }

        public void setTextBox11Text(string aTextBox11Text)
        {
            this.TextBox11Text = aTextBox11Text;
        }

        public string getTextBox11Text()
        {
            return this.TextBox11Text;
        }

        public void setTextBox11Enabled(bool aTextBox11Enabled)
        {
            this.TextBox11Enabled = aTextBox11Enabled;
        }

        public bool getTextBox11Enabled()
        {
            return this.TextBox11Enabled;
        }

        public void setComboBox1Text(string aComboBox1Text)
        {
            this.ComboBox1Text = aComboBox1Text;
        }

        public string getComboBox1Text()
        {
            return this.ComboBox1Text;
        }

        public void setComboBox1Enabled(bool aComboBox1Enabled)
        {
            this.ComboBox1Enabled = aComboBox1Enabled;
        }

        public bool getComboBox1Enabled()
        {
            return this.ComboBox1Enabled;
        }

        /// <summary>
        /// Sets only RadioButton0; the caller must clear the others if only one should be true.
        /// </summary>
        public void setRadioButton0Checked(bool aRadioButton0Checked)
        {
            this.RadioButton0Checked = aRadioButton0Checked;
        }
        public bool getRadioButton0Checked()
        {
            return this.RadioButton0Checked;
        }
        public void setRadioButton1Checked(bool aRadioButton1Checked)
        {
            this.RadioButton1Checked = aRadioButton1Checked;
        }
        public bool getRadioButton1Checked()
        {
            return this.RadioButton1Checked;
        }
        public void setRadioButton2Checked(bool aRadioButton2Checked)
        {
            this.RadioButton2Checked = aRadioButton2Checked;
        }
        public bool getRadioButton2Checked()
        {
            return this.RadioButton2Checked;
        }
        public void setRadioButton3Checked(bool aRadioButton3Checked)
        {
            this.RadioButton3Checked = aRadioButton3Checked;
        }
        public bool getRadioButton3Checked()
        {
            return this.RadioButton3Checked;
        }
        public void setRadioButton4Checked(bool aRadioButton4Checked)
        {
            this.RadioButton4Checked = aRadioButton4Checked;
        }
        public bool getRadioButton4Checked()
        {
            return this.RadioButton4Checked;
        }

        public void setCheckBox1Checked(bool aCheckBox1Checked)
        {
            this.CheckBox1Checked = aCheckBox1Checked;
        }
        public bool getCheckBox1Checked()
        {
            return this.CheckBox1Checked;
        }
        public void setListBox1SelectedIndex(int aListBox1SelectedIndex)
        {
            this.ListBox1SelectedIndex = aListBox1SelectedIndex;
        }
        public int getListBox1SelectedIndex()
        {
            return this.ListBox1SelectedIndex;
        }
        public void setListBox2SelectedIndex(int aListBox2SelectedIndex)
        {
            this.ListBox2SelectedIndex = aListBox2SelectedIndex;
        }
        public int getListBox2SelectedIndex()
        {
            return this.ListBox2SelectedIndex;
        }
        public void setListBox3SelectedIndex(int aListBox3SelectedIndex)
        {
            this.ListBox3SelectedIndex = aListBox3SelectedIndex;
        }
        public int getListBox3SelectedIndex()
        {
            return this.ListBox3SelectedIndex;
        }
        public void setListBox4SelectedIndex(int aListBox4SelectedIndex)
        {
            this.ListBox4SelectedIndex = aListBox4SelectedIndex;
        }
        public int getListBox4SelectedIndex()
        {
            return this.ListBox4SelectedIndex;
        }
        public void setListBox5SelectedIndex(int aListBox5SelectedIndex)
        {
            this.ListBox5SelectedIndex = aListBox5SelectedIndex;
        }
        public int getListBox5SelectedIndex()
        {
            return this.ListBox5SelectedIndex;
        }

        /// <summary>
        /// Each potential is held as text, so no unit, sign or range is applied on the way in or
        /// out.
        /// </summary>
        public void setInitialpotential(string aInitialpotential)
        {
            this.Initialpotential = aInitialpotential;
        }

        public string getInitialpotential()
        {
            return this.Initialpotential;
        }

        public void setFirstpotential(string aFirstpotential)
        {
            this.Firstpotential = aFirstpotential;
        }

        public string getFirstpotential()
        {
            return this.Firstpotential;
        }

        public void setSecondpotential(string aSecondpotential)
        {
            this.Secondpotential = aSecondpotential;
        }

        public string getSecondpotential()
        {
            return this.Secondpotential;
        }

        public void setPulsewidth(string aPulsewidth)
        {
            this.Pulsewidth = aPulsewidth;
        }

        public string getPulsewidth()
        {
            return this.Pulsewidth;
        }

        public void setNumberofsteps(string aNumberofsteps)
        {
            this.Numberofsteps = aNumberofsteps;
        }

        public string getNumberofsteps()
        {
            return this.Numberofsteps;
        }

        public void setSampleinterval(string aSampleinterval)
        {
            this.Sampleinterval = aSampleinterval;
        }

        public string getSampleinterval()
        {
            return this.Sampleinterval;
        }

        /// <summary>
        /// Quiettime is a string here; no conversion to seconds happens in this class.
        /// </summary>
        public void setQuiettime(string aQuiettime)
        {
            this.Quiettime = aQuiettime;
        }

        public string getQuiettime()
        {
            return this.Quiettime;
        }

        public void setSensitivity(string aSensitivity)
        {
            this.Sensitivity = aSensitivity;
        }

        public string getSensitivity()
        {
            return this.Sensitivity;
        }
    }
    /**
     * CC
     */
    public class CCDefault
    {
        /// <summary>
        /// Same eight parameter names as CADefault, kept in a separate class so CC values and CA
        /// values live in different instances.
        /// </summary>
        private string Initialpotential;
        private string Firstpotential;
        private string Secondpotential;
        private string Pulsewidth;
        private string Numberofsteps;
        private string Sampleinterval;
        private string Quiettime;
        private string Sensitivity;

        /// <summary>
        /// Control-state fields matching the other classes, each stored per CCDefault instance.
        /// </summary>
        private string TextBox10Text;

        private bool TextBox10Enabled;

        private string TextBox11Text;

        private bool TextBox11Enabled;

        private string ComboBox1Text;

        private bool ComboBox1Enabled;

        /// <summary>
        /// Radio flags are independent here too, so reading them back gives exactly the combination
        /// last written.
        /// </summary>
        private bool RadioButton0Checked;

        private bool RadioButton1Checked;

        private bool RadioButton2Checked;

        private bool RadioButton3Checked;

        private bool RadioButton4Checked;

        private bool CheckBox1Checked;

        /// <summary>
        /// These five indexes start at 0 and take any int the setters receive.
        /// </summary>
        private int ListBox1SelectedIndex;

        private int ListBox2SelectedIndex;

        private int ListBox3SelectedIndex;

        private int ListBox4SelectedIndex;

        private int ListBox5SelectedIndex;

        public void setTextBox10Text(string aTextBox10Text)
        {
            this.TextBox10Text = aTextBox10Text;
        }

        public string getTextBox10Text()
        {
            return this.TextBox10Text;
        }

        public void setTextBox10Enabled(bool aTextBox10Enabled)
        {
            this.TextBox10Enabled = aTextBox10Enabled;
        }

        public bool getTextBox10Enabled()
        {
            return this.TextBox10Enabled;
        }

        public void setTextBox11Text(string aTextBox11Text)
        {
            this.TextBox11Text = aTextBox11Text;
        }

        public string getTextBox11Text()
        {
            return this.TextBox11Text;
        }

        public void setTextBox11Enabled(bool aTextBox11Enabled)
        {
            this.TextBox11Enabled = aTextBox11Enabled;
        }

        public bool getTextBox11Enabled()
        {
            return this.TextBox11Enabled;
        }

        public void setComboBox1Text(string aComboBox1Text)
        {
            this.ComboBox1Text = aComboBox1Text;
        }

        public string getComboBox1Text()
        {
            return this.ComboBox1Text;
        }

        public void setComboBox1Enabled(bool aComboBox1Enabled)
        {
            this.ComboBox1Enabled = aComboBox1Enabled;
        }

        public bool getComboBox1Enabled()
        {
            return this.ComboBox1Enabled;
        }

        public void setRadioButton0Checked(bool aRadioButton0Checked)
        {
            this.RadioButton0Checked = aRadioButton0Checked;
        }
        public bool getRadioButton0Checked()
        {
            return this.RadioButton0Checked;
        }
        public void setRadioButton1Checked(bool aRadioButton1Checked)
        {
            this.RadioButton1Checked = aRadioButton1Checked;
        }
        public bool getRadioButton1Checked()
        {
            return this.RadioButton1Checked;
        }
        public void setRadioButton2Checked(bool aRadioButton2Checked)
        {
            this.RadioButton2Checked = aRadioButton2Checked;
        }
        public bool getRadioButton2Checked()
        {
            return this.RadioButton2Checked;
        }
        public void setRadioButton3Checked(bool aRadioButton3Checked)
        {
            this.RadioButton3Checked = aRadioButton3Checked;
        }
        public bool getRadioButton3Checked()
        {
            return this.RadioButton3Checked;
        }
        public void setRadioButton4Checked(bool aRadioButton4Checked)
        {
            this.RadioButton4Checked = aRadioButton4Checked;
        }
        public bool getRadioButton4Checked()
        {
            return this.RadioButton4Checked;
        }

        public void setCheckBox1Checked(bool aCheckBox1Checked)
        {
            this.CheckBox1Checked = aCheckBox1Checked;
        }
        public bool getCheckBox1Checked()
        {
            return this.CheckBox1Checked;
        }
        public void setListBox1SelectedIndex(int aListBox1SelectedIndex)
        {
            this.ListBox1SelectedIndex = aListBox1SelectedIndex;
        }
        public int getListBox1SelectedIndex()
        {
            return this.ListBox1SelectedIndex;
        }
        public void setListBox2SelectedIndex(int aListBox2SelectedIndex)
        {
            this.ListBox2SelectedIndex = aListBox2SelectedIndex;
        }
        public int getListBox2SelectedIndex()
        {
            return this.ListBox2SelectedIndex;
        }
        public void setListBox3SelectedIndex(int aListBox3SelectedIndex)
        {
            this.ListBox3SelectedIndex = aListBox3SelectedIndex;
        }
        public int getListBox3SelectedIndex()
        {
            return this.ListBox3SelectedIndex;
        }
        public void setListBox4SelectedIndex(int aListBox4SelectedIndex)
        {
            this.ListBox4SelectedIndex = aListBox4SelectedIndex;
        }
        public int getListBox4SelectedIndex()
        {
            return this.ListBox4SelectedIndex;
        }

        public void setListBox5SelectedIndex(int aListBox5SelectedIndex)
        {
            this.ListBox5SelectedIndex = aListBox5SelectedIndex;
        }
        public int getListBox5SelectedIndex()
        {
            return this.ListBox5SelectedIndex;
        }

        /// <summary>
        /// Stores the string unchanged, null included, and getInitialpotential returns that same
        /// value.
        /// </summary>
        public void setInitialpotential(string aInitialpotential)
        {
            this.Initialpotential = aInitialpotential;
        }

        public string getInitialpotential()
        {
            return this.Initialpotential;
        }

        public void setFirstpotential(string aFirstpotential)
        {
            this.Firstpotential = aFirstpotential;
        }

        public string getFirstpotential()
        {
            return this.Firstpotential;
        }

        public void setSecondpotential(string aSecondpotential)
        {
            this.Secondpotential = aSecondpotential;
        }

        public string getSecondpotential()
        {
            return this.Secondpotential;
        }

        public void setPulsewidth(string aPulsewidth)
        {
            this.Pulsewidth = aPulsewidth;
        }

        public string getPulsewidth()
        {
            return this.Pulsewidth;
        }

        /// <summary>
        /// Numberofsteps is kept as text; any count must be parsed by the reader.
        /// </summary>
        public void setNumberofsteps(string aNumberofsteps)
        {
            this.Numberofsteps = aNumberofsteps;
        }

        public string getNumberofsteps()
        {
            return this.Numberofsteps;
        }

        public void setSampleinterval(string aSampleinterval)
        {
            this.Sampleinterval = aSampleinterval;
        }

        public string getSampleinterval()
        {
            return this.Sampleinterval;
        }

        public void setQuiettime(string aQuiettime)
        {
            this.Quiettime = aQuiettime;
        }

        public string getQuiettime()
        {
            return this.Quiettime;
        }

        public void setSensitivity(string aSensitivity)
        {
            this.Sensitivity = aSensitivity;
        }

        public string getSensitivity()
        {
            return this.Sensitivity;
        }
    }

    /**
     * CP
     */
    public class CPDefault
    {
        /// <summary>
        /// Nine parameter strings, a different set from the CA and CC classes; Initialpolarity and
        /// Numberofsegments are strings too, so no conversion happens on set.
        /// </summary>
        private string Cathodiccurrent;
        private string Anodiccurrent;
        private string Cathodictimel;
        private string Anodictimel;
        private string Highlimitpotential;
        private string Lowlimitpotential;
        private string Initialpolarity;
        private string Numberofsegments;
        private string Sampleinterval;

        /// <summary>
        /// Control-state fields matching the other three classes.
        /// </summary>
        private string TextBox10Text;

        private bool TextBox10Enabled;

        private string TextBox11Text;

        private bool TextBox11Enabled;

        private string ComboBox1Text;

        private bool ComboBox1Enabled;

        /// <summary>
        /// As in the other classes, setting one radio flag leaves the rest unchanged.
        /// </summary>
        private bool RadioButton0Checked;

        private bool RadioButton1Checked;

        private bool RadioButton2Checked;

        private bool RadioButton3Checked;

        private bool RadioButton4Checked;

        private bool CheckBox1Checked;

        /// <summary>
        /// Indexes start at 0 and carry no range check.
        /// </summary>
        private int ListBox1SelectedIndex;

        private int ListBox2SelectedIndex;

        private int ListBox3SelectedIndex;

        private int ListBox4SelectedIndex;

        private int ListBox5SelectedIndex;

        public void setTextBox10Text(string aTextBox10Text)
        {
            this.TextBox10Text = aTextBox10Text;
        }

        public string getTextBox10Text()
        {
            return this.TextBox10Text;
        }

        public void setTextBox10Enabled(bool aTextBox10Enabled)
        {
            this.TextBox10Enabled = aTextBox10Enabled;
        }

        public bool getTextBox10Enabled()
        {
            return this.TextBox10Enabled;
        }

        public void setTextBox11Text(string aTextBox11Text)
        {
            this.TextBox11Text = aTextBox11Text;
        }

        public string getTextBox11Text()
        {
            return this.TextBox11Text;
        }

        public void setTextBox11Enabled(bool aTextBox11Enabled)
        {
            this.TextBox11Enabled = aTextBox11Enabled;
        }

        public bool getTextBox11Enabled()
        {
            return this.TextBox11Enabled;
        }

        public void setComboBox1Text(string aComboBox1Text)
        {
            this.ComboBox1Text = aComboBox1Text;
        }

        public string getComboBox1Text()
        {
            return this.ComboBox1Text;
        }

        public void setComboBox1Enabled(bool aComboBox1Enabled)
        {
            this.ComboBox1Enabled = aComboBox1Enabled;
        }

        public bool getComboBox1Enabled()
        {
            return this.ComboBox1Enabled;
        }

        public void setRadioButton0Checked(bool aRadioButton0Checked)
        {
            this.RadioButton0Checked = aRadioButton0Checked;
        }
        public bool getRadioButton0Checked()
        {
            return this.RadioButton0Checked;
        }
        public void setRadioButton1Checked(bool aRadioButton1Checked)
        {
            this.RadioButton1Checked = aRadioButton1Checked;
        }
        public bool getRadioButton1Checked()
        {
            return this.RadioButton1Checked;
        }
        public void setRadioButton2Checked(bool aRadioButton2Checked)
        {
            this.RadioButton2Checked = aRadioButton2Checked;
        }
        public bool getRadioButton2Checked()
        {
            return this.RadioButton2Checked;
        }
        public void setRadioButton3Checked(bool aRadioButton3Checked)
        {
            this.RadioButton3Checked = aRadioButton3Checked;
        }
        public bool getRadioButton3Checked()
        {
            return this.RadioButton3Checked;
        }
        public void setRadioButton4Checked(bool aRadioButton4Checked)
        {
            this.RadioButton4Checked = aRadioButton4Checked;
        }
        public bool getRadioButton4Checked()
        {
            return this.RadioButton4Checked;
        }

        public void setCheckBox1Checked(bool aCheckBox1Checked)
        {
            this.CheckBox1Checked = aCheckBox1Checked;
        }
        public bool getCheckBox1Checked()
        {
            return this.CheckBox1Checked;
        }
        public void setListBox1SelectedIndex(int aListBox1SelectedIndex)
        {
            this.ListBox1SelectedIndex = aListBox1SelectedIndex;
        }
        public int getListBox1SelectedIndex()
        {
            return this.ListBox1SelectedIndex;
        }
        public void setListBox2SelectedIndex(int aListBox2SelectedIndex)
        {
            this.ListBox2SelectedIndex = aListBox2SelectedIndex;
        }
        public int getListBox2SelectedIndex()
        {
            return this.ListBox2SelectedIndex;
        }
        public void setListBox3SelectedIndex(int aListBox3SelectedIndex)
        {
            this.ListBox3SelectedIndex = aListBox3SelectedIndex;
        }
        public int getListBox3SelectedIndex()
        {
            return this.ListBox3SelectedIndex;
        }
        public void setListBox4SelectedIndex(int aListBox4SelectedIndex)
        {
            this.ListBox4SelectedIndex = aListBox4SelectedIndex;
        }
        public int getListBox4SelectedIndex()
        {
            return this.ListBox4SelectedIndex;
        }

        public void setListBox5SelectedIndex(int aListBox5SelectedIndex)
        {
            this.ListBox5SelectedIndex = aListBox5SelectedIndex;
        }
        public int getListBox5SelectedIndex()
        {
            return this.ListBox5SelectedIndex;
        }

        /// <summary>
        /// Current values are stored as text with no unit or sign check.
        /// </summary>
        public void setCathodiccurrent(string aCathodiccurrent)
        {
            this.Cathodiccurrent = aCathodiccurrent;
        }

        public string getCathodiccurrent()
        {
            return this.Cathodiccurrent;
        }

        public void setAnodiccurrent(string aAnodiccurrent)
        {
            this.Anodiccurrent = aAnodiccurrent;
        }

        public string getAnodiccurrent()
        {
            return this.Anodiccurrent;
        }

        public void setCathodictimel(string aCathodictimel)
        {
            this.Cathodictimel = aCathodictimel;
        }

        public string getCathodictimel()
        {
            return this.Cathodictimel;
        }

        public void setAnodictimel(string aAnodictimel)
        {
            this.Anodictimel = aAnodictimel;
        }

        public string getAnodictimel()
        {
            return this.Anodictimel;
        }

        /// <summary>
        /// The high and low limits are stored separately with no check that one exceeds the other.
        /// </summary>
        public void setHighlimitpotential(string aHighlimitpotential)
        {
            this.Highlimitpotential = aHighlimitpotential;
        }

        public string getHighlimitpotential()
        {
            return this.Highlimitpotential;
        }

        public void setLowlimitpotential(string aLowlimitpotential)
        {
            this.Lowlimitpotential = aLowlimitpotential;
        }

        public string getLowlimitpotential()
        {
            return this.Lowlimitpotential;
        }

        public void setInitialpolarity(string aInitialpolarity)
        {
            this.Initialpolarity = aInitialpolarity;
        }

        public string getInitialpolarity()
        {
            return this.Initialpolarity;
        }

        /// <summary>
        /// Numberofsegments is stored as given, with no parse and no lower bound.
        /// </summary>
        public void setNumberofsegments(string aNumberofsegments)
        {
            this.Numberofsegments = aNumberofsegments;
        }

        public string getNumberofsegments()
        {
            return this.Numberofsegments;
        }

        public void setSampleinterval(string aSampleinterval)
        {
            this.Sampleinterval = aSampleinterval;
        }

        public string getSampleinterval()
        {
            return this.Sampleinterval;
        }
    }
}
