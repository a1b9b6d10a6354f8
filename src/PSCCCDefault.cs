/*
 * Stores one set of values in private fields behind get/set method pairs and does nothing beyond
 * assigning and returning them. It has the same control-state fields as the other default classes
 * and the probe, pulse, motor, scan and timing settings of PSCADefault. In place of the
 * stop-current entries it holds a constant current, a current tolerance and two maximum-z limits.
 * Values come back exactly as last set; before that, strings are null, flags false and indexes 0,
 * and since no value depends on another, calls may come in any order.
 */
using System;
using System.Windows.Forms;

namespace SECMGUI
{
    /// <summary>
    /// Shares no base class or interface with the sibling default classes, so each is handled
    /// through its own methods.
    /// </summary>
    public class PSCCCDefault
    {
        /// <summary>
        /// Every setting but the pulse flag is a string, and no number parsing happens here, so "",
        /// "abc" or "1,5" are stored unchanged.
        /// </summary>
        private String Probepotential,
                       Sensitivity;
        /// <summary>
        /// Defaults to false.
        /// </summary>
        private Boolean Probepotentialpulseon;
        /// <summary>
        /// Constant current and tolerance are unlinked strings, so a tolerance larger than the
        /// current, or a negative one, is kept as given. Likewise Maxzincrement is not checked
        /// against Maxzdistance.
        /// </summary>
        private String Pulsepotential,
                       Pulsewidth,
                       Delaytime,
                       Constantcurrent,
                       Currenttolerance,
                       Maxzincrement,
                       Maxzdistance,
                       Motorselection,
                       Scandirection,
                       Scandistance,
                       Distanceincrement,
                       Incrementinterval,
                       Quiettime;

        /// <summary>
        /// These mirror control properties and are independent of the settings; setting one group
        /// never changes the other.
        /// </summary>
        private String TextBox10Text;
        private Boolean TextBox10Enabled;
        private String TextBox11Text;
        private Boolean TextBox11Enabled;
        private String ComboBox1Text;
        private Boolean ComboBox1Enabled;
        /// <summary>
        /// Any combination of the five radio flags can be stored, including all true or all false.
        /// </summary>
        private Boolean RadioButton0Checked;
        private Boolean RadioButton1Checked;
        private Boolean RadioButton2Checked;
        private Boolean RadioButton3Checked;
        private Boolean RadioButton4Checked;
        private Boolean CheckBox1Checked;
        /// <summary>
        /// Indexes are accepted without range checks, so -1 and values past any list end are
        /// returned as stored. They are zero on a new instance.
        /// </summary>
        private int ListBox1SelectedIndex;
        private int ListBox2SelectedIndex;
        private int ListBox3SelectedIndex;
        private int ListBox4SelectedIndex;
        private int ListBox5SelectedIndex;

        /// <summary>
        /// Stores the given reference. .NET strings are immutable, so the stored text changes only
        /// through this setter; null is accepted.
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
        /// <summary>
        /// The enabled flag has its own setter, so restoring text alone leaves it false on a fresh
        /// instance.
        /// </summary>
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
        /// This flag and the pulse strings are independent; clearing it keeps the pulse potential,
        /// width and delay values readable.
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
        /// <summary>
        /// Stored verbatim: "1e-9" stays the string "1e-9" and is never converted to a number here.
        /// </summary>
        public void setConstantcurrent(String aConstantcurrent)
        {
            this.Constantcurrent = aConstantcurrent;
        }
        public String getConstantcurrent()
        {
            return this.Constantcurrent;
        }
        public void setCurrenttolerance(String aCurrenttolerance)
        {
            this.Currenttolerance = aCurrenttolerance;
        }
        public String getCurrenttolerance()
        {
            return this.Currenttolerance;
        }
        /// <summary>
        /// No check that the increment is smaller than the maximum distance; an increment of "20"
        /// with a distance of "5" is accepted as is.
        /// </summary>
        public void setMaxzincrement(String aMaxzincrement)
        {
            this.Maxzincrement = aMaxzincrement;
        }
        public String getMaxzincrement()
        {
            return this.Maxzincrement;
        }
        public void setMaxzdistance(String aMaxzdistance)
        {
            this.Maxzdistance = aMaxzdistance;
        }
        public String getMaxzdistance()
        {
            return this.Maxzdistance;
        }
        public void setMotorselection(String aMotorselection)
        {
            this.Motorselection = aMotorselection;
        }
        public String getMotorselection()
        {
            return this.Motorselection;
        }
        public void setScandirection(String aScandirection)
        {
            this.Scandirection = aScandirection;
        }
        public String getScandirection()
        {
            return this.Scandirection;
        }
        /// <summary>
        /// Scan distance, like Maxzdistance, is free text, with no relation between the two
        /// enforced.
        /// </summary>
        public void setScandistance(String aScandistance)
        {
            this.Scandistance = aScandistance;
        }
        public String getScandistance()
        {
            return this.Scandistance;
        }
        public void setDistanceincrement(String aDistanceincrement)
        {
            this.Distanceincrement = aDistanceincrement;
        }
        public String getDistanceincrement()
        {
            return this.Distanceincrement;
        }
        public void setIncrementinterval(String aIncrementinterval)
        {
            this.Incrementinterval = aIncrementinterval;
        }
        public String getIncrementinterval()
        {
            return this.Incrementinterval;
        }
        /// <summary>
        /// As with every setter in this class, it only assigns, raising no event and checking
        /// nothing.
        /// </summary>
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
