/*
 * Keeps one saved set of MPS settings in memory, all as strings: twelve step potential/time pairs,
 * an initial potential, a cycle count, a sample interval, a quiet time and a sensitivity. It also
 * holds the same seventeen control-state fields as MCSDefault. Values go in through set methods
 * and come back through get methods. Each pair touches only its own private field, so the order of
 * calls does not matter. No value is checked, parsed or converted, and an instance that was never
 * filled reads back null strings, false flags and zero indices.
 */
using System;

namespace SECMGUI
{
    /// <summary>
    /// Each instance is independent, and two instances share no state. Copying values from one to
    /// another means calling every getter on the first and the matching setter on the second.
    /// </summary>
    public class MPSDefault
    {
        //File for holding/working with default file for the MPS technique

        //Variables of all of the text past owning fields
        private String Steppotential1;
        /// <summary>
        /// Potentials and times for the twelve steps are stored as separate strings per step.
        /// Nothing links Steppotential1 to Steptime1 beyond the shared number, and no field records
        /// how many steps are filled.
        /// </summary>
        private String Steptime1;
        private String Steppotential2;
        private String Steptime2;
        private String Steppotential3;
        private String Steptime3;
        private String Steppotential4;
        private String Steptime4;
        private String Steppotential5;
        private String Steptime5;
        private String Steppotential6;
        private String Steptime6;
        private String Steppotential7;
        private String Steptime7;
        private String Steppotential8;
        private String Steptime8;
        private String Steppotential9;
        private String Steptime9;
        private String Steppotential10;
        private String Steptime10;
        private String Steppotential11;
        private String Steptime11;
        private String Steppotential12;
        private String Steptime12;
        /// <summary>
        /// Held apart from the twelve step potentials; setting it leaves them unchanged, and it is
        /// not derived from any of them.
        /// </summary>
        private String Initialpotential;
        /// <summary>
        /// A string, so "2", "two" and an empty string are all accepted and returned unchanged.
        /// </summary>
        private String Numberofcycles;
        private String Sampleinterval;
        private String Quiettime;
        /// <summary>
        /// Stored as free text rather than as a choice from a list, so any string is kept. This
        /// class has no high or low limit fields, unlike MCSDefault.
        /// </summary>
        private String Sensitivity;

        //Variables of all checked/text add on but non owning fields
        private String TextBox10Text;
        /// <summary>
        /// A control's enabled flag and its text are separate fields. The text survives being
        /// marked disabled, and the getter returns it either way.
        /// </summary>
        private Boolean TextBox10Enabled;
        private String TextBox11Text;
        private Boolean TextBox11Enabled;
        private String ComboBox1Text;
        private Boolean ComboBox1Enabled;
        /// <summary>
        /// Nothing here makes exactly one of the five radio flags true. All five default to false,
        /// so a fresh instance reports none selected.
        /// </summary>
        private Boolean RadioButton0Checked;
        private Boolean RadioButton1Checked;
        private Boolean RadioButton2Checked;
        private Boolean RadioButton3Checked;
        private Boolean RadioButton4Checked;
        private Boolean CheckBox1Checked;
        /// <summary>
        /// Defaults to 0, not -1, so an unset instance reports index 0 for each list.
        /// </summary>
        private int ListBox1SelectedIndex;
        private int ListBox2SelectedIndex;
        private int ListBox3SelectedIndex;
        private int ListBox4SelectedIndex;
        private int ListBox5SelectedIndex;

        /// <summary>
        /// Setters here assign the argument straight to the field, with no null check and no
        /// trimming; a later call replaces the earlier value.
        /// </summary>
        public void setTextBox10Text(String aTextBox10Text)
        {
            TextBox10Text = aTextBox10Text;
        }

        /// <summary>
        /// Getters hand back the stored value unchanged; for a string, that is null if its setter
        /// never ran.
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

        /// <summary>
        /// Changes only this flag and leaves the other radio flags as they are. Moving a selection
        /// needs the old flag cleared with its own call.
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

        /// <summary>
        /// Any int is accepted, negative or beyond a list's length; no check is made here against
        /// any list.
        /// </summary>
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
        /// Steps can be filled in any order, and any subset can be left out. An unfilled step's
        /// getters return null, which differs from a step set to an empty string.
        /// </summary>
        public void setSteppotential1(String aSteppotential1)
        {
            Steppotential1 = aSteppotential1;
        }

        public String getSteppotential1()
        {
            return Steppotential1;
        }

        public void setSteptime1(String aSteptime1)
        {
            Steptime1 = aSteptime1;
        }

        public String getSteptime1()
        {
            return Steptime1;
        }

        public void setSteppotential2(String aSteppotential2)
        {
            Steppotential2 = aSteppotential2;
        }

        public String getSteppotential2()
        {
            return Steppotential2;
        }

        public void setSteptime2(String aSteptime2)
        {
            Steptime2 = aSteptime2;
        }

        public String getSteptime2()
        {
            return Steptime2;
        }

        public void setSteppotential3(String aSteppotential3)
        {
            Steppotential3 = aSteppotential3;
        }

        public String getSteppotential3()
        {
            return Steppotential3;
        }

        public void setSteptime3(String aSteptime3)
        {
            Steptime3 = aSteptime3;
        }

        public String getSteptime3()
        {
            return Steptime3;
        }

        public void setSteppotential4(String aSteppotential4)
        {
            Steppotential4 = aSteppotential4;
        }

        public String getSteppotential4()
        {
            return Steppotential4;
        }

        public void setSteptime4(String aSteptime4)
        {
            Steptime4 = aSteptime4;
        }

        public String getSteptime4()
        {
            return Steptime4;
        }

        public void setSteppotential5(String aSteppotential5)
        {
            Steppotential5 = aSteppotential5;
        }

        public String getSteppotential5()
        {
            return Steppotential5;
        }

        public void setSteptime5(String aSteptime5)
        {
            Steptime5 = aSteptime5;
        }

        public String getSteptime5()
        {
            return Steptime5;
        }

        public void setSteppotential6(String aSteppotential6)
        {
            Steppotential6 = aSteppotential6;
        }

        public String getSteppotential6()
        {
            return Steppotential6;
        }

        public void setSteptime6(String aSteptime6)
        {
            Steptime6 = aSteptime6;
        }

        public String getSteptime6()
        {
            return Steptime6;
        }

        public void setSteppotential7(String aSteppotential7)
        {
            Steppotential7 = aSteppotential7;
        }

        public String getSteppotential7()
        {
            return Steppotential7;
        }

        public void setSteptime7(String aSteptime7)
        {
            Steptime7 = aSteptime7;
        }

        public String getSteptime7()
        {
            return Steptime7;
        }

        public void setSteppotential8(String aSteppotential8)
        {
            Steppotential8 = aSteppotential8;
        }

        public String getSteppotential8()
        {
            return Steppotential8;
        }

        public void setSteptime8(String aSteptime8)
        {
            Steptime8 = aSteptime8;
        }

        public String getSteptime8()
        {
            return Steptime8;
        }

        public void setSteppotential9(String aSteppotential9)
        {
            Steppotential9 = aSteppotential9;
        }

        public String getSteppotential9()
        {
            return Steppotential9;
        }

        public void setSteptime9(String aSteptime9)
        {
            Steptime9 = aSteptime9;
        }

        public String getSteptime9()
        {
            return Steptime9;
        }

        public void setSteppotential10(String aSteppotential10)
        {
            Steppotential10 = aSteppotential10;
        }

        public String getSteppotential10()
        {
            return Steppotential10;
        }

        public void setSteptime10(String aSteptime10)
        {
            Steptime10 = aSteptime10;
        }

        public String getSteptime10()
        {
            return Steptime10;
        }

        public void setSteppotential11(String aSteppotential11)
        {
            Steppotential11 = aSteppotential11;
        }

        public String getSteppotential11()
        {
            return Steppotential11;
        }

        public void setSteptime11(String aSteptime11)
        {
            Steptime11 = aSteptime11;
        }

        public String getSteptime11()
        {
            return Steptime11;
        }

        public void setSteppotential12(String aSteppotential12)
        {
            Steppotential12 = aSteppotential12;
        }

        public String getSteppotential12()
        {
            return Steppotential12;
        }

        /// <summary>
        /// Twelve is the fixed upper bound on steps here. Each step has its own named field and
        /// method pair, with no array or loop to extend.
        /// </summary>
        public void setSteptime12(String aSteptime12)
        {
            Steptime12 = aSteptime12;
        }

        public String getSteptime12()
        {
            return Steptime12;
        }

        /// <summary>
        /// Overwrites only the initial potential; step potentials set earlier are left as they
        /// were.
        /// </summary>
        public void setInitialpotential(String aInitialpotential)
        {
            Initialpotential = aInitialpotential;
        }

        public String getInitialpotential()
        {
            return Initialpotential;
        }

        public void setNumberofcycles(String aNumberofcycles)
        {
            Numberofcycles = aNumberofcycles;
        }

        public String getNumberofcycles()
        {
            return Numberofcycles;
        }

        public void setSampleinterval(String aSampleinterval)
        {
            Sampleinterval = aSampleinterval;
        }

        public String getSampleinterval()
        {
            return Sampleinterval;
        }

        public void setQuiettime(String aQuiettime)
        {
            Quiettime = aQuiettime;
        }

        public String getQuiettime()
        {
            return Quiettime;
        }

        /// <summary>
        /// Accepts any text, since this class has no fixed set of sensitivity values to check
        /// against.
        /// </summary>
        public void setSensitivity(String aSensitivity)
        {
            Sensitivity = aSensitivity;
        }

        /// <summary>
        /// Returns the last string set, or null if setSensitivity was never called on this
        /// instance.
        /// </summary>
        public String getSensitivity()
        {
            return Sensitivity;
        }

    }
}
