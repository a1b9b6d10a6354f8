/*
 * Holds one saved set of NPV settings as strings: initial, final and increment potentials, pulse
 * width, pulse period, sample width, quiet time and sensitivity. It also holds the same
 * control-state fields as the other technique classes. Each value has a get/set pair that touches
 * only its own field, so values can be stored and read in any order. Nothing is computed from the
 * stored values; for example, the number of increments between the initial and final potentials is
 * not worked out here.
 */
using System;

namespace SECMGUI
{
    public class NPVDefault
    {
        //File for holding/working with default file for the NPV technique

        //Variables of all of the text past owning fields
        private String Initialpotential;
        /// <summary>
        /// Never compared with Initialpotential, so a final potential below, above or equal to the
        /// initial one is stored the same way.
        /// </summary>
        private String Finalpotential;
        /// <summary>
        /// Kept as text, so a zero, a negative value or an empty string passes through unchanged,
        /// and no step count is derived from it.
        /// </summary>
        private String Incrementpotential;
        private String Pulsewidth;
        /// <summary>
        /// Pulsewidth, Pulseperiod and Samplewidth are independent strings; nothing checks that a
        /// width fits inside a period.
        /// </summary>
        private String Pulseperiod;
        private String Samplewidth;
        private String Quiettime;
        private String Sensitivity;

        //Variables of all checked/text add on but non owning fields
        private String TextBox10Text;
        /// <summary>
        /// As in the other technique classes, a control's text and its enabled flag are stored
        /// apart, so text set on a disabled control still reads back.
        /// </summary>
        private Boolean TextBox10Enabled;
        private String TextBox11Text;
        private Boolean TextBox11Enabled;
        private String ComboBox1Text;
        private Boolean ComboBox1Enabled;
        private Boolean RadioButton0Checked;
        private Boolean RadioButton1Checked;
        private Boolean RadioButton2Checked;
        private Boolean RadioButton3Checked;
        private Boolean RadioButton4Checked;
        private Boolean CheckBox1Checked;
        /// <summary>
        /// List indices start at 0 on a new instance and accept any int without a range check.
        /// </summary>
        private int ListBox1SelectedIndex;
        private int ListBox2SelectedIndex;
        private int ListBox3SelectedIndex;
        private int ListBox4SelectedIndex;
        private int ListBox5SelectedIndex;

        /// <summary>
        /// Each setter replaces its field with the argument as given, null included, so the most
        /// recent call wins.
        /// </summary>
        public void setTextBox10Text(String aTextBox10Text)
        {
            TextBox10Text = aTextBox10Text;
        }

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

        /// <summary>
        /// The radio flags default to false and are set one at a time. Setting one to true does not
        /// clear the others, so more than one can read true.
        /// </summary>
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
        /// Setting the initial potential does not touch the final or increment values, so the three
        /// can be set in any order.
        /// </summary>
        public void setInitialpotential(String aInitialpotential)
        {
            Initialpotential = aInitialpotential;
        }

        public String getInitialpotential()
        {
            return Initialpotential;
        }

        public void setFinalpotential(String aFinalpotential)
        {
            Finalpotential = aFinalpotential;
        }

        public String getFinalpotential()
        {
            return Finalpotential;
        }

        public void setIncrementpotential(String aIncrementpotential)
        {
            Incrementpotential = aIncrementpotential;
        }

        public String getIncrementpotential()
        {
            return Incrementpotential;
        }

        /// <summary>
        /// Accepts a width larger than the stored period, because the two fields never see each
        /// other.
        /// </summary>
        public void setPulsewidth(String aPulsewidth)
        {
            Pulsewidth = aPulsewidth;
        }

        public String getPulsewidth()
        {
            return Pulsewidth;
        }

        public void setPulseperiod(String aPulseperiod)
        {
            Pulseperiod = aPulseperiod;
        }

        public String getPulseperiod()
        {
            return Pulseperiod;
        }

        public void setSamplewidth(String aSamplewidth)
        {
            Samplewidth = aSamplewidth;
        }

        public String getSamplewidth()
        {
            return Samplewidth;
        }

        public void setQuiettime(String aQuiettime)
        {
            Quiettime = aQuiettime;
        }

        public String getQuiettime()
        {
            return Quiettime;
        }

        public void setSensitivity(String aSensitivity)
        {
            Sensitivity = aSensitivity;
        }

        /// <summary>
        /// Returns null until setSensitivity has been called, then the most recent string passed to
        /// it.
        /// </summary>
        public String getSensitivity()
        {
            return Sensitivity;
        }
    }
}
