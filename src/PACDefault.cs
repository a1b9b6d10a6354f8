/*
 * Holds one set of values as private fields behind get/set method pairs, with no constructor, no
 * checks and no logic between them. The fields form two groups. One group is strings, flags and
 * indexes named after form controls: text, enabled state, checked state and selected index. The
 * other is strings plus one flag named after run settings such as potentials, currents, motor,
 * approach mode and timings. Each getter returns exactly what its setter last stored; before that,
 * strings read null, Boolean fields false and int fields 0, the C# field defaults.
 */
using System;
using System.Windows.Forms;

namespace SECMGUI
{
    /// <summary>
    /// Each instance keeps its own values and holds no lock, so callers on separate threads
    /// coordinate access themselves.
    /// </summary>
    public class PACDefault
    {
        /// <summary>
        /// Numeric-looking settings are kept as strings, not numbers. No parsing happens here, so
        /// "abc" or an empty string is stored and returned unchanged, and any conversion falls to
        /// whoever reads them.
        /// </summary>
        private String Probepotential,
                       Sensitivity;
        /// <summary>
        /// The only setting kept as a flag rather than text; false until its setter runs.
        /// </summary>
        private Boolean Probepotentialpulseon;
        /// <summary>
        /// There are two high/low pairs, one of ratios and one of absolute currents. Nothing here
        /// ties Stopcurrentmode to either pair or clears one pair when the other is set, so a
        /// caller must pick which to read.
        /// </summary>
        private String Pulsepotential,
                       Pulsewidth,
                       Delaytime,
                       Stopcurrentmode,
                       Highstopcurrentratio,
                       Lowstopcurrentratio,
                       Highabsolutecurrent,
                       Lowabsolutecurrent,
                       Motorselection,
                       Approachmode,
                       Distanceincrement,
                       Withdrawdistance,
                       Incrementinterval,
                       Quiettime;

        /// <summary>
        /// Text and enabled state are stored separately, so setting only the text leaves the
        /// enabled flag as it was, false on a fresh instance.
        /// </summary>
        private String TextBox10Text;
        private Boolean TextBox10Enabled;
        private String TextBox11Text;
        private Boolean TextBox11Enabled;
        private String ComboBox1Text;
        private Boolean ComboBox1Enabled;
        /// <summary>
        /// The five radio flags are independent Booleans, and nothing stops several, or none, from
        /// being true at once. Any one-of-five rule must be kept by the code that sets them.
        /// </summary>
        private Boolean RadioButton0Checked;
        private Boolean RadioButton1Checked;
        private Boolean RadioButton2Checked;
        private Boolean RadioButton3Checked;
        private Boolean RadioButton4Checked;
        private Boolean CheckBox1Checked;
        /// <summary>
        /// Selected indexes are plain ints with no range check, so -1 or a value past a list's
        /// length is kept and handed back unchanged. A fresh instance reads 0 for each, not -1.
        /// </summary>
        private int ListBox1SelectedIndex;
        private int ListBox2SelectedIndex;
        private int ListBox3SelectedIndex;
        private int ListBox4SelectedIndex;
        private int ListBox5SelectedIndex;

        /// <summary>
        /// Stores the reference passed in. Because .NET strings are immutable, later reassigning
        /// the caller's variable does not change the stored text, and null is accepted and read
        /// back as null.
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
        /// <summary>
        /// Setting one radio flag true leaves the other four untouched. To move the selection, a
        /// caller also sets the previous one false.
        /// </summary>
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
        /// <summary>
        /// Overwrites the previous index without checking it. For example, setting 3 and then -1
        /// makes the getter return -1.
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
        /// Stored exactly as given: "0.5" stays "0.5", with no unit, rounding or number check here.
        /// </summary>
        public void setProbepotential(String aProbepotential)
        {
            this.Probepotential = aProbepotential;
        }
        public String getProbepotential()
        {
            return this.Probepotential;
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
        /// This flag is independent of the pulse potential, width and delay strings. Turning it off
        /// leaves those strings in place, still returned by their getters.
        /// </summary>
        public void setProbepotentialpulseon(Boolean aProbepotentialpulseon)
        {
            this.Probepotentialpulseon = aProbepotentialpulseon;
        }
        public Boolean getProbepotentialpulseon()
        {
            return this.Probepotentialpulseon;
        }
        public void setPulsepotential(String aPulsepotential)
        {
            this.Pulsepotential = aPulsepotential;
        }
        public String getPulsepotential()
        {
            return this.Pulsepotential;
        }
        public void setPulsewidth(String aPulsewidth)
        {
            this.Pulsewidth = aPulsewidth;
        }
        public String getPulsewidth()
        {
            return this.Pulsewidth;
        }
        public void setDelaytime(String aDelaytime)
        {
            this.Delaytime = aDelaytime;
        }
        public String getDelaytime()
        {
            return this.Delaytime;
        }
        public void setStopcurrentmode(String aStopcurrentmode)
        {
            this.Stopcurrentmode = aStopcurrentmode;
        }
        public String getStopcurrentmode()
        {
            return this.Stopcurrentmode;
        }
        /// <summary>
        /// Ratio and absolute limits can both hold values at once, and setting one pair never
        /// clears the other.
        /// </summary>
        public void setHighstopcurrentratio(String aHighstopcurrentratio)
        {
            this.Highstopcurrentratio = aHighstopcurrentratio;
        }
        public String getHighstopcurrentratio()
        {
            return this.Highstopcurrentratio;
        }
        public void setLowstopcurrentratio(String aLowstopcurrentratio)
        {
            this.Lowstopcurrentratio = aLowstopcurrentratio;
        }
        public String getLowstopcurrentratio()
        {
            return this.Lowstopcurrentratio;
        }
        public void setHighabsolutecurrent(String aHighabsolutecurrent)
        {
            this.Highabsolutecurrent = aHighabsolutecurrent;
        }
        public String getHighabsolutecurrent()
        {
            return this.Highabsolutecurrent;
        }
        public void setLowabsolutecurrent(String aLowabsolutecurrent)
        {
            this.Lowabsolutecurrent = aLowabsolutecurrent;
        }
        public String getLowabsolutecurrent()
        {
            return this.Lowabsolutecurrent;
        }
        public void setMotorselection(String aMotorselection)
        {
            this.Motorselection = aMotorselection;
        }
        public String getMotorselection()
        {
            return this.Motorselection;
        }
        /// <summary>
        /// Approach mode is free text like the other settings, so any value, even one no reader
        /// expects, is stored without complaint.
        /// </summary>
        public void setApproachmode(String aApproachmode)
        {
            this.Approachmode = aApproachmode;
        }
        public String getApproachmode()
        {
            return this.Approachmode;
        }
        public void setDistanceincrement(String aDistanceincrement)
        {
            this.Distanceincrement = aDistanceincrement;
        }
        public String getDistanceincrement()
        {
            return this.Distanceincrement;
        }
        public void setWithdrawdistance(String aWithdrawdistance)
        {
            this.Withdrawdistance = aWithdrawdistance;
        }
        public String getWithdrawdistance()
        {
            return this.Withdrawdistance;
        }
        public void setIncrementinterval(String aIncrementinterval)
        {
            this.Incrementinterval = aIncrementinterval;
        }
        public String getIncrementinterval()
        {
            return this.Incrementinterval;
        }
        public void setQuiettime(String aQuiettime)
        {
            this.Quiettime = aQuiettime;
        }
        public String getQuiettime()
        {
            return this.Quiettime;
        }
    }
}
