/*
 * Stores one saved set of OCV settings as strings: run time, sample interval, and high and low
 * limit potentials. These sit next to the control-state fields shared with the other technique
 * classes. A caller writes values with the set methods and reads them with the get methods. Every
 * method touches just one field, so no call order is required. Nothing is validated or converted,
 * and unset strings read back as null.
 */
using System;

namespace SECMGUI
{
    public class OCVDefault
    {
        //File for holding/working with default file for the OCV technique

        //Variables of all of the text past owning fields
        private String Runtime;
        /// <summary>
        /// Sampleinterval and Runtime are not related to each other here, so an interval longer
        /// than the run time is stored without complaint.
        /// </summary>
        private String Sampleinterval;
        /// <summary>
        /// The two limits are separate strings that are never compared, so they can be set in
        /// either order or even reversed.
        /// </summary>
        private String Highlimitpotential;
        private String Lowlimitpotential;

        //Variables of all checked/text add on but non owning fields
        private String TextBox10Text;
        /// <summary>
        /// Text and enabled state are separate fields, so marking a control disabled does not clear
        /// its stored text.
        /// </summary>
        private Boolean TextBox10Enabled;
        private String TextBox11Text;
        private Boolean TextBox11Enabled;
        private String ComboBox1Text;
        private Boolean ComboBox1Enabled;
        /// <summary>
        /// The five radio flags default to false and are not kept mutually exclusive; any
        /// combination set by the caller is returned as stored.
        /// </summary>
        private Boolean RadioButton0Checked;
        private Boolean RadioButton1Checked;
        private Boolean RadioButton2Checked;
        private Boolean RadioButton3Checked;
        private Boolean RadioButton4Checked;
        private Boolean CheckBox1Checked;
        /// <summary>
        /// Each list index starts at 0 and stores any int given to it, including values outside a
        /// list's range.
        /// </summary>
        private int ListBox1SelectedIndex;
        private int ListBox2SelectedIndex;
        private int ListBox3SelectedIndex;
        private int ListBox4SelectedIndex;
        private int ListBox5SelectedIndex;

        /// <summary>
        /// Setters assign the argument directly, with no check on null or content, and the most
        /// recent call wins.
        /// </summary>
        public void setTextBox10Text(String aTextBox10Text)
        {
            TextBox10Text = aTextBox10Text;
        }

        /// <summary>
        /// Getters return the stored value unchanged and do not reset it, so repeated reads give
        /// the same result.
        /// </summary>
        public String getTextBox10Text()
        {
            return TextBox10Text;
        }

        public void setTextBox10Enabled(Boolean aTextBox10Enabled)
        {
            TextBox10Enabled = aTextBox10Enabled;
        }

        public Boolean getTextBox10Enabled()
        {
            return TextBox10Enabled;
        }

        public void setTextBox11Text(String aTextBox11Text)
        {
            TextBox11Text = aTextBox11Text;
        }

        public String getTextBox11Text()
        {
            return TextBox11Text;
        }

        public void setTextBox11Enabled(Boolean aTextBox11Enabled)
        {
            TextBox11Enabled = aTextBox11Enabled;
        }

        public Boolean getTextBox11Enabled()
        {
            return TextBox11Enabled;
        }

        public void setComboBox1Text(String aComboBox1Text)
        {
            ComboBox1Text = aComboBox1Text;
        }

        public String getComboBox1Text()
        {
            return ComboBox1Text;
        }

        public void setComboBox1Enabled(Boolean aComboBox1Enabled)
        {
            ComboBox1Enabled = aComboBox1Enabled;
        }

        public Boolean getComboBox1Enabled()
        {
            return ComboBox1Enabled;
        }

        public void setRadioButton0Checked(Boolean aRadioButton0Checked)
        {
            RadioButton0Checked = aRadioButton0Checked;
        }

        public Boolean getRadioButton0Checked()
        {
            return RadioButton0Checked;
        }

        public void setRadioButton1Checked(Boolean aRadioButton1Checked)
        {
            RadioButton1Checked = aRadioButton1Checked;
        }

        public Boolean getRadioButton1Checked()
        {
            return RadioButton1Checked;
        }

        public void setRadioButton2Checked(Boolean aRadioButton2Checked)
        {
            RadioButton2Checked = aRadioButton2Checked;
        }

        public Boolean getRadioButton2Checked()
        {
            return RadioButton2Checked;
        }

        public void setRadioButton3Checked(Boolean aRadioButton3Checked)
        {
            RadioButton3Checked = aRadioButton3Checked;
        }

        public Boolean getRadioButton3Checked()
        {
            return RadioButton3Checked;
        }

        public void setRadioButton4Checked(Boolean aRadioButton4Checked)
        {
            RadioButton4Checked = aRadioButton4Checked;
        }

        public Boolean getRadioButton4Checked()
        {
            return RadioButton4Checked;
        }

        public void setCheckBox1Checked(Boolean aCheckBox1Checked)
        {
            CheckBox1Checked = aCheckBox1Checked;
        }

        public Boolean getCheckBox1Checked()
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

        /// <summary>
        /// Stores the run time text exactly as given; a zero or an empty string is kept, not
        /// replaced by a default.
        /// </summary>
        public void setRuntime(String aRuntime)
        {
            Runtime = aRuntime;
        }

        public String getRuntime()
        {
            return Runtime;
        }

        public void setSampleinterval(String aSampleinterval)
        {
            Sampleinterval = aSampleinterval;
        }

        public String getSampleinterval()
        {
            return Sampleinterval;
        }

        /// <summary>
        /// Does not read or change Lowlimitpotential, so setting one limit never adjusts the other.
        /// </summary>
        public void setHighlimitpotential(String aHighlimitpotential)
        {
            Highlimitpotential = aHighlimitpotential;
        }

        public String getHighlimitpotential()
        {
            return Highlimitpotential;
        }

        public void setLowlimitpotential(String aLowlimitpotential)
        {
            Lowlimitpotential = aLowlimitpotential;
        }

        /// <summary>
        /// Returns the last string set, or null if setLowlimitpotential was never called on this
        /// instance.
        /// </summary>
        public String getLowlimitpotential()
        {
            return Lowlimitpotential;
        }
    }
}
