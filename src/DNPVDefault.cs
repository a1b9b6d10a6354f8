/*
 * Holds one snapshot of settings as plain in-memory values: ten parameter strings, plus the text,
 * enabled flag, checked flag or selected index for controls named TextBox10, TextBox11, ComboBox1,
 * RadioButton0 to RadioButton4, CheckBox1 and ListBox1 to ListBox5. The parameters include an
 * increment, an amplitude, two pulse widths, a pulse period and a sample width. Each field has a
 * set method that stores its argument and a get method that returns it, without checks or links
 * between fields. The object holds no control references, so it changes only when a caller sets
 * values.
 */
using System;
using System.Windows.Forms;

namespace SECMGUI
{
    /// <summary>
    /// Without a constructor, a new instance returns null for each parameter and control text,
    /// false for each flag and 0 for each index until set.
    /// </summary>
    public class DNPVDefault
    {
        /// <summary>
        /// Values are held as String, so "" or non-numeric text is stored as given, and any
        /// conversion to a number belongs to the reader.
        /// </summary>
        private String Initialpotential;
        private String Finalpotential;
        private String Incrementpotential;
        private String Amplitude;
        /// <summary>
        /// The two pulse widths, Pulseperiod and Samplewidth are independent fields. Nothing here
        /// checks how they compare, so any combination of values is stored.
        /// </summary>
        private String Firstpulsewidth;
        private String Secondpulsewidth;
        private String Pulseperiod;
        private String Samplewidth;
        private String Quiettime;
        private String Sensitivity;

        // widget type
        private String TextBox10Text;
        /// <summary>
        /// Text and enabled state are separate fields, so a disabled box can still hold text and
        /// setting one never changes the other.
        /// </summary>
        private Boolean TextBox10Enabled;

        // widget type
        private String TextBox11Text;
        private Boolean TextBox11Enabled;

        // widget type
        private String ComboBox1Text;
        /// <summary>
        /// The combo box is kept as text, not an index, so strings that match no item are kept too.
        /// </summary>
        private Boolean ComboBox1Enabled;

        // widget type
        private Boolean RadioButton0Checked;
        /// <summary>
        /// No rule joins the radio flags. All start false, and any mix of true and false can be
        /// stored.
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
        /// Indices take any int. An unset one reads 0, like a stored 0, and -1 or an index past the
        /// end is kept unchanged.
        /// </summary>
        private int ListBox2SelectedIndex;
        private int ListBox3SelectedIndex;
        private int ListBox4SelectedIndex;
        private int ListBox5SelectedIndex;

        /// <summary>
        /// Every set method is one assignment and every get returns the field, so the last value
        /// set wins and a null argument comes back as null.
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
        /// Parameter accessors touch only their own field, and none of them reads or updates the
        /// control fields above.
        /// </summary>
        public void setInitialpotential(String aInitialpotential)
        {
            this.Initialpotential = aInitialpotential;
        }

        public String getInitialpotential()
        {
            return this.Initialpotential;
        }

        public void setFinalpotential(String aFinalpotential)
        {
            this.Finalpotential = aFinalpotential;
        }

        public String getFinalpotential()
        {
            return this.Finalpotential;
        }

        public void setIncrementpotential(String aIncrementpotential)
        {
            this.Incrementpotential = aIncrementpotential;
        }

        public String getIncrementpotential()
        {
            return this.Incrementpotential;
        }

        /// <summary>
        /// Amplitude and Incrementpotential are stored separately with no sign or size check, so
        /// "-50" and "0" are both accepted.
        /// </summary>
        public void setAmplitude(String aAmplitude)
        {
            this.Amplitude = aAmplitude;
        }

        public String getAmplitude()
        {
            return this.Amplitude;
        }

        public void setFirstpulsewidth(String aFirstpulsewidth)
        {
            this.Firstpulsewidth = aFirstpulsewidth;
        }

        public String getFirstpulsewidth()
        {
            return this.Firstpulsewidth;
        }

        public void setSecondpulsewidth(String aSecondpulsewidth)
        {
            this.Secondpulsewidth = aSecondpulsewidth;
        }

        public String getSecondpulsewidth()
        {
            return this.Secondpulsewidth;
        }

        /// <summary>
        /// Setting Pulseperiod does not adjust either pulse width, and setting a width does not
        /// adjust the period.
        /// </summary>
        public void setPulseperiod(String aPulseperiod)
        {
            this.Pulseperiod = aPulseperiod;
        }

        public String getPulseperiod()
        {
            return this.Pulseperiod;
        }

        public void setSamplewidth(String aSamplewidth)
        {
            this.Samplewidth = aSamplewidth;
        }

        public String getSamplewidth()
        {
            return this.Samplewidth;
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

        /// <summary>
        /// Returns null until setSensitivity has been called, so a fresh instance gives null here.
        /// </summary>
        public String getSensitivity()
        {
            return this.Sensitivity;
        }

    } // end class DNPVDefault
} // end namespace SECMGUI
