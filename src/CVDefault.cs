/*
 * Holds one snapshot of settings as plain in-memory values: nine parameter strings, one Boolean
 * parameter, and the text, enabled flag, checked flag or selected index for controls named
 * TextBox10, TextBox11, ComboBox1, RadioButton0 to RadioButton4, CheckBox1 and ListBox1 to
 * ListBox5. Each field has a set method that stores its argument and a get method that returns it,
 * with no validation, conversion or link between fields. Nothing ties the object to live controls,
 * so it reflects them only after a caller copies values in.
 */
using System;
using System.Windows.Forms;

namespace SECMGUI
{
    /// <summary>
    /// With no constructor declared, a new instance reads null for every String, false for every
    /// Boolean (Enableterminatepotential included) and 0 for every int until each is set.
    /// </summary>
    public class CVDefault
    {
        /// <summary>
        /// These values are held as text, so "" or "abc" is accepted and returned unchanged.
        /// Numeric parsing and range checks belong to the reader.
        /// </summary>
        private String Initialpotential;
        private String Firstvertexpotential;
        private String Secondvertexpotential;
        private String Finalpotential;
        private String Scanrate;
        /// <summary>
        /// Sweepsegments is a String like the rest, so nothing here checks that it is a whole
        /// number, and "2.5" is stored as is.
        /// </summary>
        private String Sweepsegments;
        private String Sampleinterval;
        private String Quiettime;
        private String Sensitivity;
        /// <summary>
        /// This is the only parameter held as a Boolean. It is a separate field from
        /// CheckBox1Checked, so setting one leaves the other as it was.
        /// </summary>
        private Boolean Enableterminatepotential;

        // widget type
        private String TextBox10Text;
        /// <summary>
        /// Text and enabled state are separate fields. A disabled text box can still carry text
        /// here, and that text is returned unchanged.
        /// </summary>
        private Boolean TextBox10Enabled;

        // widget type
        private String TextBox11Text;
        private Boolean TextBox11Enabled;

        // widget type
        private String ComboBox1Text;
        /// <summary>
        /// ComboBox1 is stored by its text, not by an index, so a string matching no item is kept.
        /// </summary>
        private Boolean ComboBox1Enabled;

        // widget type
        private Boolean RadioButton0Checked;
        /// <summary>
        /// No rule links the five radio flags. All start false, and setting one true leaves the
        /// others as they were, so more than one can read true.
        /// </summary>
        private Boolean RadioButton1Checked;
        private Boolean RadioButton2Checked;
        private Boolean RadioButton3Checked;
        private Boolean RadioButton4Checked;

        // widget type
        private Boolean CheckBox1Checked;

        // widget type
        private int ListBox1SelectedIndex;
        /// <summary>
        /// An unset index reads 0, the same as a stored 0. Values such as -1 or an index past the
        /// end are kept without any range check.
        /// </summary>
        private int ListBox2SelectedIndex;
        private int ListBox3SelectedIndex;
        private int ListBox4SelectedIndex;
        private int ListBox5SelectedIndex;

        /// <summary>
        /// Every set method overwrites its field in one assignment and every get method returns it,
        /// so the last call wins: setting "0.5" and then "0.6" makes the get return "0.6".
        /// </summary>
        public void setTextBox10Text(String aTextBox10Text)
        {
            this.TextBox10Text = aTextBox10Text;
        }

        public String getTextBox10Text()
        {
            return this.TextBox10Text;
        }

        public void setTextBox10Enabled(Boolean aTextBox10Enabled)
        {
            this.TextBox10Enabled = aTextBox10Enabled;
        }

        public Boolean getTextBox10Enabled()
        {
            return this.TextBox10Enabled;
        }

        public void setTextBox11Text(String aTextBox11Text)
        {
            this.TextBox11Text = aTextBox11Text;
        }

        public String getTextBox11Text()
        {
            return this.TextBox11Text;
        }

        public void setTextBox11Enabled(Boolean aTextBox11Enabled)
        {
            this.TextBox11Enabled = aTextBox11Enabled;
        }

        public Boolean getTextBox11Enabled()
        {
            return this.TextBox11Enabled;
        }

        public void setComboBox1Text(String aComboBox1Text)
        {
            this.ComboBox1Text = aComboBox1Text;
        }

        public String getComboBox1Text()
        {
            return this.ComboBox1Text;
        }

        public void setComboBox1Enabled(Boolean aComboBox1Enabled)
        {
            this.ComboBox1Enabled = aComboBox1Enabled;
        }

        public Boolean getComboBox1Enabled()
        {
            return this.ComboBox1Enabled;
        }

        public void setRadioButton0Checked(Boolean aRadioButton0Checked)
        {
            this.RadioButton0Checked = aRadioButton0Checked;
        }

        public Boolean getRadioButton0Checked()
        {
            return this.RadioButton0Checked;
        }

        public void setRadioButton1Checked(Boolean aRadioButton1Checked)
        {
            this.RadioButton1Checked = aRadioButton1Checked;
        }

        public Boolean getRadioButton1Checked()
        {
            return this.RadioButton1Checked;
        }

        public void setRadioButton2Checked(Boolean aRadioButton2Checked)
        {
            this.RadioButton2Checked = aRadioButton2Checked;
        }

        public Boolean getRadioButton2Checked()
        {
            return this.RadioButton2Checked;
        }

        public void setRadioButton3Checked(Boolean aRadioButton3Checked)
        {
            this.RadioButton3Checked = aRadioButton3Checked;
        }

        public Boolean getRadioButton3Checked()
        {
            return this.RadioButton3Checked;
        }

        public void setRadioButton4Checked(Boolean aRadioButton4Checked)
        {
            this.RadioButton4Checked = aRadioButton4Checked;
        }

        public Boolean getRadioButton4Checked()
        {
            return this.RadioButton4Checked;
        }

        public void setCheckBox1Checked(Boolean aCheckBox1Checked)
        {
            this.CheckBox1Checked = aCheckBox1Checked;
        }

        public Boolean getCheckBox1Checked()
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
        /// Parameter accessors share no state with the control fields above, so keeping a parameter
        /// in step with any control that shows it is up to the caller.
        /// </summary>
        public void setInitialpotential(String aInitialpotential)
        {
            this.Initialpotential = aInitialpotential;
        }

        public String getInitialpotential()
        {
            return this.Initialpotential;
        }

        public void setFirstvertexpotential(String aFirstvertexpotential)
        {
            this.Firstvertexpotential = aFirstvertexpotential;
        }

        public String getFirstvertexpotential()
        {
            return this.Firstvertexpotential;
        }

        public void setSecondvertexpotential(String aSecondvertexpotential)
        {
            this.Secondvertexpotential = aSecondvertexpotential;
        }

        public String getSecondvertexpotential()
        {
            return this.Secondvertexpotential;
        }

        public void setFinalpotential(String aFinalpotential)
        {
            this.Finalpotential = aFinalpotential;
        }

        public String getFinalpotential()
        {
            return this.Finalpotential;
        }

        public void setScanrate(String aScanrate)
        {
            this.Scanrate = aScanrate;
        }

        public String getScanrate()
        {
            return this.Scanrate;
        }

        public void setSweepsegments(String aSweepsegments)
        {
            this.Sweepsegments = aSweepsegments;
        }

        public String getSweepsegments()
        {
            return this.Sweepsegments;
        }

        public void setSampleinterval(String aSampleinterval)
        {
            this.Sampleinterval = aSampleinterval;
        }

        public String getSampleinterval()
        {
            return this.Sampleinterval;
        }

        public void setQuiettime(String aQuiettime)
        {
            this.Quiettime = aQuiettime;
        }

        public String getQuiettime()
        {
            return this.Quiettime;
        }

        public void setSensitivity(String aSensitivity)
        {
            this.Sensitivity = aSensitivity;
        }

        public String getSensitivity()
        {
            return this.Sensitivity;
        }

        /// <summary>
        /// Stores the flag as given. It does not change any potential field, each of which keeps
        /// its own value whether the flag is true or false.
        /// </summary>
        public void setEnableterminatepotential(Boolean aEnableterminatepotential)
        {
            this.Enableterminatepotential = aEnableterminatepotential;
        }

        /// <summary>
        /// Returns false until set, since Boolean fields default to false.
        /// </summary>
        public Boolean getEnableterminatepotential()
        {
            return this.Enableterminatepotential;
        }

    } // end class CVDefault
} // end namespace SECMGUI
