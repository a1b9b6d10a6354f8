/*
 * Holds one saved set of MCS settings in memory as plain private fields, each reached only through
 * its own get/set method pair. A caller fills an instance by calling the setters and later reads
 * the same values back through the getters. No method reads or changes any field other than its
 * own, so the calls may come in any order and any number of times. Nothing is validated, parsed or
 * converted: step, cycle, interval, time and limit values stay as the strings passed in, and
 * control states stay as the booleans and integers passed in.
 */
using System;

namespace SECMGUI
{
    /// <summary>
    /// Until a setter is called, each string field reads back as null, each Boolean as false and
    /// each list index as 0. A caller that reads an instance it has not filled gets these language
    /// defaults, not MCS-specific values. Setting a field twice keeps only the second value.
    /// </summary>
    public class MCSDefault
    {
        //File for holding/working with default file for the MCS technique

        //Variables of all of the text post owning fields
        private String Stepcurrent1;
        /// <summary>
        /// Step values come in twelve current/time pairs, numbered 1 to 12. Each pair is just two
        /// independent strings: nothing ties a current to its time, checks that a time comes with a
        /// current, or records how many of the twelve steps are used.
        /// </summary>
        private String Steptime1;
        private String Stepcurrent2;
        private String Steptime2;
        private String Stepcurrent3;
        private String Steptime3;
        private String Stepcurrent4;
        private String Steptime4;
        private String Stepcurrent5;
        private String Steptime5;
        private String Stepcurrent6;
        private String Steptime6;
        private String Stepcurrent7;
        private String Steptime7;
        private String Stepcurrent8;
        private String Steptime8;
        private String Stepcurrent9;
        private String Steptime9;
        private String Stepcurrent10;
        private String Steptime10;
        private String Stepcurrent11;
        private String Steptime11;
        private String Stepcurrent12;
        private String Steptime12;
        /// <summary>
        /// Stored as text like every other setting, so a value such as "3", an empty string or a
        /// non-numeric string is kept exactly as given; any conversion to a number happens outside
        /// this class.
        /// </summary>
        private String Numberofcycles;
        /// <summary>
        /// Sampleinterval and Quiettime follow the same rule: the string is kept verbatim,
        /// including whatever units or number format the caller wrote.
        /// </summary>
        private String Sampleinterval;
        private String Quiettime;
        /// <summary>
        /// The high and low limits are held separately and never compared, so a low limit above the
        /// high limit is stored without complaint.
        /// </summary>
        private String Highlimitpotential;
        private String Lowlimitpotential;

        //Variables of all checked/text add on but non owning fields
        private String TextBox10Text;
        /// <summary>
        /// Each text field in this group is paired with a flag recording whether that control was
        /// enabled. The text is kept whatever the flag says, so a disabled control's text still
        /// reads back.
        /// </summary>
        private Boolean TextBox10Enabled;
        private String TextBox11Text;
        private Boolean TextBox11Enabled;
        /// <summary>
        /// This class holds no item list, so nothing checks that the stored text is one of the
        /// combo box's entries.
        /// </summary>
        private String ComboBox1Text;
        private Boolean ComboBox1Enabled;
        /// <summary>
        /// The five radio flags are independent fields, and nothing here keeps just one of them
        /// true. Several or none can be set at once, and a reader gets back whatever combination
        /// was stored.
        /// </summary>
        private Boolean RadioButton0Checked;
        private Boolean RadioButton1Checked;
        private Boolean RadioButton2Checked;
        private Boolean RadioButton3Checked;
        private Boolean RadioButton4Checked;
        /// <summary>
        /// A single flag with no link to the other fields; setting it does not enable or disable
        /// any stored text field.
        /// </summary>
        private Boolean CheckBox1Checked;
        /// <summary>
        /// The five list indices are plain integers with no range check. A fresh instance reports
        /// 0, and any value passed in, including a negative one, is stored and returned unchanged.
        /// </summary>
        private int ListBox1SelectedIndex;
        private int ListBox2SelectedIndex;
        private int ListBox3SelectedIndex;
        private int ListBox4SelectedIndex;
        private int ListBox5SelectedIndex;

        /// <summary>
        /// Every setter in this class overwrites its one field with the argument, null included,
        /// and the last call before a read wins.
        /// </summary>
        public void setTextBox10Text(String aTextBox10Text)
        {
            TextBox10Text = aTextBox10Text;
        }

        /// <summary>
        /// Every getter returns its field as it stands, which is null for an unset string, with no
        /// fallback value.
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
        /// Setting one radio flag to true leaves the other four unchanged. Moving a selection from
        /// one choice to another takes two calls if the old flag must read false.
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
        /// An index of -1, or one past the end of a list, is stored as readily as a valid one; no
        /// check is made here against any list's length.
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
        /// The step setters can be called for any subset of the twelve steps. Steps that are never
        /// set keep null, which tells them apart from steps set to an empty string.
        /// </summary>
        public void setStepcurrent1(String aStepcurrent1)
        {
            Stepcurrent1 = aStepcurrent1;
        }

        /// <summary>
        /// Returns null for a step whose setter was never called, so code that builds a step
        /// sequence from these getters has to handle that case.
        /// </summary>
        public String getStepcurrent1()
        {
            return Stepcurrent1;
        }

        public void setSteptime1(String aSteptime1)
        {
            Steptime1 = aSteptime1;
        }

        public String getSteptime1()
        {
            return Steptime1;
        }

        public void setStepcurrent2(String aStepcurrent2)
        {
            Stepcurrent2 = aStepcurrent2;
        }

        public String getStepcurrent2()
        {
            return Stepcurrent2;
        }

        public void setSteptime2(String aSteptime2)
        {
            Steptime2 = aSteptime2;
        }

        public String getSteptime2()
        {
            return Steptime2;
        }

        public void setStepcurrent3(String aStepcurrent3)
        {
            Stepcurrent3 = aStepcurrent3;
        }

        public String getStepcurrent3()
        {
            return Stepcurrent3;
        }

        public void setSteptime3(String aSteptime3)
        {
            Steptime3 = aSteptime3;
        }

        public String getSteptime3()
        {
            return Steptime3;
        }

        public void setStepcurrent4(String aStepcurrent4)
        {
            Stepcurrent4 = aStepcurrent4;
        }

        public String getStepcurrent4()
        {
            return Stepcurrent4;
        }

        public void setSteptime4(String aSteptime4)
        {
            Steptime4 = aSteptime4;
        }

        public String getSteptime4()
        {
            return Steptime4;
        }

        public void setStepcurrent5(String aStepcurrent5)
        {
            Stepcurrent5 = aStepcurrent5;
        }

        public String getStepcurrent5()
        {
            return Stepcurrent5;
        }

        public void setSteptime5(String aSteptime5)
        {
            Steptime5 = aSteptime5;
        }

        public String getSteptime5()
        {
            return Steptime5;
        }

        public void setStepcurrent6(String aStepcurrent6)
        {
            Stepcurrent6 = aStepcurrent6;
        }

        public String getStepcurrent6()
        {
            return Stepcurrent6;
        }

        public void setSteptime6(String aSteptime6)
        {
            Steptime6 = aSteptime6;
        }

        public String getSteptime6()
        {
            return Steptime6;
        }

        public void setStepcurrent7(String aStepcurrent7)
        {
            Stepcurrent7 = aStepcurrent7;
        }

        public String getStepcurrent7()
        {
            return Stepcurrent7;
        }

        public void setSteptime7(String aSteptime7)
        {
            Steptime7 = aSteptime7;
        }

        public String getSteptime7()
        {
            return Steptime7;
        }

        public void setStepcurrent8(String aStepcurrent8)
        {
            Stepcurrent8 = aStepcurrent8;
        }

        public String getStepcurrent8()
        {
            return Stepcurrent8;
        }

        public void setSteptime8(String aSteptime8)
        {
            Steptime8 = aSteptime8;
        }

        public String getSteptime8()
        {
            return Steptime8;
        }

        public void setStepcurrent9(String aStepcurrent9)
        {
            Stepcurrent9 = aStepcurrent9;
        }

        public String getStepcurrent9()
        {
            return Stepcurrent9;
        }

        public void setSteptime9(String aSteptime9)
        {
            Steptime9 = aSteptime9;
        }

        public String getSteptime9()
        {
            return Steptime9;
        }

        public void setStepcurrent10(String aStepcurrent10)
        {
            Stepcurrent10 = aStepcurrent10;
        }

        public String getStepcurrent10()
        {
            return Stepcurrent10;
        }

        public void setSteptime10(String aSteptime10)
        {
            Steptime10 = aSteptime10;
        }

        public String getSteptime10()
        {
            return Steptime10;
        }

        public void setStepcurrent11(String aStepcurrent11)
        {
            Stepcurrent11 = aStepcurrent11;
        }

        public String getStepcurrent11()
        {
            return Stepcurrent11;
        }

        public void setSteptime11(String aSteptime11)
        {
            Steptime11 = aSteptime11;
        }

        public String getSteptime11()
        {
            return Steptime11;
        }

        public void setStepcurrent12(String aStepcurrent12)
        {
            Stepcurrent12 = aStepcurrent12;
        }

        public String getStepcurrent12()
        {
            return Stepcurrent12;
        }

        /// <summary>
        /// Step 12 is the last pair this class can hold. Each step has its own named fields and
        /// methods, with no array or indexed access to extend.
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
        /// Accepts any string, including "0" or a negative count, because no parsing happens here.
        /// </summary>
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
        /// Does not look at the low limit, so the two limits can be set in either order.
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
        /// As with every getter here, reading does not clear or change the stored value; repeated
        /// reads return the same string until the next set.
        /// </summary>
        public String getLowlimitpotential()
        {
            return Lowlimitpotential;
        }

    }
}
