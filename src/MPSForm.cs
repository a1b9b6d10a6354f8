/*
 * Collects the settings for a multi-step potential experiment from a modal dialog, checks them,
 * and publishes them in two forms when OK is pressed. The first form is a saved snapshot of every
 * control's text, enabled state and selection, kept in TechniqueData so the next Load can restore
 * it. The second is a name-to-float dictionary handed to ExperimentParameter, which runs its own
 * check and returns an error code. The WE2 radio buttons drive which WE2 inputs are enabled. The
 * OK handler reads those enabled flags to decide which inputs to check and which values to send as
 * zero. Load applies fixed defaults first and then overwrites them with the snapshot, if one
 * exists.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SECMGUI {
  public partial class MPSForm : Form {
    /// <summary>
    /// Opens the form modally, so the caller is blocked until Close runs from OK or CANCEL. OK
    /// calls Close only after both validation passes succeed.
    /// </summary>
    public void showForm() {
      this.ShowDialog();
    }

    /// <summary>
    /// Disables all three WE2 inputs. This handler is wired only to Click, not to CheckedChanged,
    /// so a programmatic change to radioButton0.Checked does not run it.
    /// </summary>
    private void radioButton0_Click(object sender, EventArgs e) {
      textBox10.Enabled = false;
      textBox11.Enabled = false;
      comboBox1.Enabled = false;
    }

    /// <summary>
    /// Leaves the constant-potential box and the WE2 sensitivity list enabled and the difference
    /// box disabled. This handler is wired to both CheckedChanged and Click. When the selection
    /// moves away from this button, its unchecking also runs it, and the chosen button's own
    /// handler then sets the final state.
    /// </summary>
    private void radioButton1_Click(object sender, EventArgs e) {
      textBox10.Enabled = true;
      textBox11.Enabled = false;
      comboBox1.Enabled = true;
    }

    /// <summary>
    /// Enables only the WE2 sensitivity list; both potential boxes stay disabled.
    /// </summary>
    private void radioButton2_Click(object sender, EventArgs e) {
      textBox10.Enabled = false;
      textBox11.Enabled = false;
      comboBox1.Enabled = true;
    }


    /// <summary>
    /// Enables the difference-potential box and the WE2 sensitivity list. The OK handler then
    /// checks textBox11 against -1..1 and sends its value.
    /// </summary>
    private void radioButton3_Click(object sender, EventArgs e) {
      textBox10.Enabled = false;
      textBox11.Enabled = true;
      comboBox1.Enabled = true;
    }

    /// <summary>
    /// Disables every WE2 input, the same end state as radioButton0. The difference is that this
    /// button still selects radio index 4 in the outgoing dictionary.
    /// </summary>
    private void radioButton4_Click(object sender, EventArgs e) {
      textBox10.Enabled = false;
      textBox11.Enabled = false;
      comboBox1.Enabled = false;
    }
        /// <summary>
        /// InitializeComponent builds every control and wires the Click, CheckedChanged and Load
        /// handlers. No handler below can touch a control before it runs.
        /// </summary>
        public MPSForm()
        {
            InitializeComponent();
        }

    /// <summary>
    /// Validates every input, and only if all pass does it save the snapshot, build the parameter
    /// dictionary and run ExperimentParameter.checkParameter. Any failure leaves the dialog open.
    /// </summary>
    private void button1_Click(object sender, EventArgs e) {
      // Stays true only if every check passes. Each failed check clears its box rather than
      // returning early, so one click reports and empties all bad fields together.
      bool flag = true;
      // Each field goes through a parse check, then a low bound, then an upper bound. Once an
      // earlier check clears a box, the later checks see an empty string, and flag is already
      // false either way.
      if (!Validation.TryParseDouble(custom_textBox0.Text)) {
        custom_textBox0.Text = "";
        flag = false;
      }
      if (!Validation.InRangeLow(-10.0, custom_textBox0.Text)) {
        custom_textBox0.Text = "";
        flag = false;
      }
      if (!Validation.InRangeUpper(10.0, custom_textBox0.Text)) {
        custom_textBox0.Text = "";
        flag = false;
      }
      // Step times are bounded 0..10000 s. Step potentials, here and in every even-numbered box up
      // to custom_textBox24, are bounded -10..10 V.
      if (!Validation.TryParseDouble(custom_textBox1.Text)) {
        custom_textBox1.Text = "";
        flag = false;
      }
      if (!Validation.InRangeLow(0.0, custom_textBox1.Text)) {
        custom_textBox1.Text = "";
        flag = false;
      }
      if (!Validation.InRangeUpper(10000.0, custom_textBox1.Text)) {
        custom_textBox1.Text = "";
        flag = false;
      }
      if (!Validation.TryParseDouble(custom_textBox2.Text)) {
        custom_textBox2.Text = "";
        flag = false;
      }
      if (!Validation.InRangeLow(-10.0, custom_textBox2.Text)) {
        custom_textBox2.Text = "";
        flag = false;
      }
      if (!Validation.InRangeUpper(10.0, custom_textBox2.Text)) {
        custom_textBox2.Text = "";
        flag = false;
      }
      if (!Validation.TryParseDouble(custom_textBox3.Text)) {
        custom_textBox3.Text = "";
        flag = false;
      }
      if (!Validation.InRangeLow(0.0, custom_textBox3.Text)) {
        custom_textBox3.Text = "";
        flag = false;
      }
      if (!Validation.InRangeUpper(10000.0, custom_textBox3.Text)) {
        custom_textBox3.Text = "";
        flag = false;
      }
      if (!Validation.TryParseDouble(custom_textBox4.Text)) {
        custom_textBox4.Text = "";
        flag = false;
      }
      if (!Validation.InRangeLow(-10.0, custom_textBox4.Text)) {
        custom_textBox4.Text = "";
        flag = false;
      }
      if (!Validation.InRangeUpper(10.0, custom_textBox4.Text)) {
        custom_textBox4.Text = "";
        flag = false;
      }
      if (!Validation.TryParseDouble(custom_textBox5.Text)) {
        custom_textBox5.Text = "";
        flag = false;
      }
      if (!Validation.InRangeLow(0.0, custom_textBox5.Text)) {
        custom_textBox5.Text = "";
        flag = false;
      }
      if (!Validation.InRangeUpper(10000.0, custom_textBox5.Text)) {
        custom_textBox5.Text = "";
        flag = false;
      }
      if (!Validation.TryParseDouble(custom_textBox6.Text)) {
        custom_textBox6.Text = "";
        flag = false;
      }
      if (!Validation.InRangeLow(-10.0, custom_textBox6.Text)) {
        custom_textBox6.Text = "";
        flag = false;
      }
      if (!Validation.InRangeUpper(10.0, custom_textBox6.Text)) {
        custom_textBox6.Text = "";
        flag = false;
      }
      if (!Validation.TryParseDouble(custom_textBox7.Text)) {
        custom_textBox7.Text = "";
        flag = false;
      }
      if (!Validation.InRangeLow(0.0, custom_textBox7.Text)) {
        custom_textBox7.Text = "";
        flag = false;
      }
      if (!Validation.InRangeUpper(10000.0, custom_textBox7.Text)) {
        custom_textBox7.Text = "";
        flag = false;
      }
      if (!Validation.TryParseDouble(custom_textBox8.Text)) {
        custom_textBox8.Text = "";
        flag = false;
      }
      if (!Validation.InRangeLow(-10.0, custom_textBox8.Text)) {
        custom_textBox8.Text = "";
        flag = false;
      }
      if (!Validation.InRangeUpper(10.0, custom_textBox8.Text)) {
        custom_textBox8.Text = "";
        flag = false;
      }
      if (!Validation.TryParseDouble(custom_textBox9.Text)) {
        custom_textBox9.Text = "";
        flag = false;
      }
      if (!Validation.InRangeLow(0.0, custom_textBox9.Text)) {
        custom_textBox9.Text = "";
        flag = false;
      }
      if (!Validation.InRangeUpper(10000.0, custom_textBox9.Text)) {
        custom_textBox9.Text = "";
        flag = false;
      }
      if (!Validation.TryParseDouble(custom_textBox10.Text)) {
        custom_textBox10.Text = "";
        flag = false;
      }
      if (!Validation.InRangeLow(-10.0, custom_textBox10.Text)) {
        custom_textBox10.Text = "";
        flag = false;
      }
      if (!Validation.InRangeUpper(10.0, custom_textBox10.Text)) {
        custom_textBox10.Text = "";
        flag = false;
      }
      if (!Validation.TryParseDouble(custom_textBox11.Text)) {
        custom_textBox11.Text = "";
        flag = false;
      }
      if (!Validation.InRangeLow(0.0, custom_textBox11.Text)) {
        custom_textBox11.Text = "";
        flag = false;
      }
      if (!Validation.InRangeUpper(10000.0, custom_textBox11.Text)) {
        custom_textBox11.Text = "";
        flag = false;
      }
      if (!Validation.TryParseDouble(custom_textBox12.Text)) {
        custom_textBox12.Text = "";
        flag = false;
      }
      if (!Validation.InRangeLow(-10.0, custom_textBox12.Text)) {
        custom_textBox12.Text = "";
        flag = false;
      }
      if (!Validation.InRangeUpper(10.0, custom_textBox12.Text)) {
        custom_textBox12.Text = "";
        flag = false;
      }
      if (!Validation.TryParseDouble(custom_textBox13.Text)) {
        custom_textBox13.Text = "";
        flag = false;
      }
      if (!Validation.InRangeLow(0.0, custom_textBox13.Text)) {
        custom_textBox13.Text = "";
        flag = false;
      }
      if (!Validation.InRangeUpper(10000.0, custom_textBox13.Text)) {
        custom_textBox13.Text = "";
        flag = false;
      }
      if (!Validation.TryParseDouble(custom_textBox14.Text)) {
        custom_textBox14.Text = "";
        flag = false;
      }
      if (!Validation.InRangeLow(-10.0, custom_textBox14.Text)) {
        custom_textBox14.Text = "";
        flag = false;
      }
      if (!Validation.InRangeUpper(10.0, custom_textBox14.Text)) {
        custom_textBox14.Text = "";
        flag = false;
      }
      if (!Validation.TryParseDouble(custom_textBox15.Text)) {
        custom_textBox15.Text = "";
        flag = false;
      }
      if (!Validation.InRangeLow(0.0, custom_textBox15.Text)) {
        custom_textBox15.Text = "";
        flag = false;
      }
      if (!Validation.InRangeUpper(10000.0, custom_textBox15.Text)) {
        custom_textBox15.Text = "";
        flag = false;
      }
      if (!Validation.TryParseDouble(custom_textBox16.Text)) {
        custom_textBox16.Text = "";
        flag = false;
      }
      if (!Validation.InRangeLow(-10.0, custom_textBox16.Text)) {
        custom_textBox16.Text = "";
        flag = false;
      }
      if (!Validation.InRangeUpper(10.0, custom_textBox16.Text)) {
        custom_textBox16.Text = "";
        flag = false;
      }
      if (!Validation.TryParseDouble(custom_textBox17.Text)) {
        custom_textBox17.Text = "";
        flag = false;
      }
      if (!Validation.InRangeLow(0.0, custom_textBox17.Text)) {
        custom_textBox17.Text = "";
        flag = false;
      }
      if (!Validation.InRangeUpper(10000.0, custom_textBox17.Text)) {
        custom_textBox17.Text = "";
        flag = false;
      }
      if (!Validation.TryParseDouble(custom_textBox18.Text)) {
        custom_textBox18.Text = "";
        flag = false;
      }
      if (!Validation.InRangeLow(-10.0, custom_textBox18.Text)) {
        custom_textBox18.Text = "";
        flag = false;
      }
      if (!Validation.InRangeUpper(10.0, custom_textBox18.Text)) {
        custom_textBox18.Text = "";
        flag = false;
      }
      if (!Validation.TryParseDouble(custom_textBox19.Text)) {
        custom_textBox19.Text = "";
        flag = false;
      }
      if (!Validation.InRangeLow(0.0, custom_textBox19.Text)) {
        custom_textBox19.Text = "";
        flag = false;
      }
      if (!Validation.InRangeUpper(10000.0, custom_textBox19.Text)) {
        custom_textBox19.Text = "";
        flag = false;
      }
      if (!Validation.TryParseDouble(custom_textBox20.Text)) {
        custom_textBox20.Text = "";
        flag = false;
      }
      if (!Validation.InRangeLow(-10.0, custom_textBox20.Text)) {
        custom_textBox20.Text = "";
        flag = false;
      }
      if (!Validation.InRangeUpper(10.0, custom_textBox20.Text)) {
        custom_textBox20.Text = "";
        flag = false;
      }
      if (!Validation.TryParseDouble(custom_textBox21.Text)) {
        custom_textBox21.Text = "";
        flag = false;
      }
      if (!Validation.InRangeLow(0.0, custom_textBox21.Text)) {
        custom_textBox21.Text = "";
        flag = false;
      }
      if (!Validation.InRangeUpper(10000.0, custom_textBox21.Text)) {
        custom_textBox21.Text = "";
        flag = false;
      }
      if (!Validation.TryParseDouble(custom_textBox22.Text)) {
        custom_textBox22.Text = "";
        flag = false;
      }
      if (!Validation.InRangeLow(-10.0, custom_textBox22.Text)) {
        custom_textBox22.Text = "";
        flag = false;
      }
      if (!Validation.InRangeUpper(10.0, custom_textBox22.Text)) {
        custom_textBox22.Text = "";
        flag = false;
      }
      if (!Validation.TryParseDouble(custom_textBox23.Text)) {
        custom_textBox23.Text = "";
        flag = false;
      }
      if (!Validation.InRangeLow(0.0, custom_textBox23.Text)) {
        custom_textBox23.Text = "";
        flag = false;
      }
      if (!Validation.InRangeUpper(10000.0, custom_textBox23.Text)) {
        custom_textBox23.Text = "";
        flag = false;
      }
      if (!Validation.TryParseDouble(custom_textBox24.Text)) {
        custom_textBox24.Text = "";
        flag = false;
      }
      if (!Validation.InRangeLow(-10.0, custom_textBox24.Text)) {
        custom_textBox24.Text = "";
        flag = false;
      }
      if (!Validation.InRangeUpper(10.0, custom_textBox24.Text)) {
        custom_textBox24.Text = "";
        flag = false;
      }
      // Number of Cycles is the only box checked as an integer, with bounds 1..100000. It is still
      // sent later as a float. Floats hold every integer exactly up to 16,777,216, so the maximum
      // of 100000 arrives unchanged.
      if (!Validation.TryParseInt(custom_textBox25.Text)) {
        custom_textBox25.Text = "";
        flag = false;
      }
      if (!Validation.InRangeLow(1.0, custom_textBox25.Text)) {
        custom_textBox25.Text = "";
        flag = false;
      }
      if (!Validation.InRangeUpper(100000.0, custom_textBox25.Text)) {
        custom_textBox25.Text = "";
        flag = false;
      }
      if (!Validation.TryParseDouble(custom_textBox26.Text)) {
        custom_textBox26.Text = "";
        flag = false;
      }
      // The sample interval must lie between 1.0E-05 and 0.1. The designer default of 0.001 sits
      // inside that range.
      if (!Validation.InRangeLow(1.0E-05, custom_textBox26.Text)) {
        custom_textBox26.Text = "";
        flag = false;
      }
      if (!Validation.InRangeUpper(0.1, custom_textBox26.Text)) {
        custom_textBox26.Text = "";
        flag = false;
      }
      // Quiet time allows 0..100000, a wider upper bound than the 10000 used for step times.
      if (!Validation.TryParseDouble(custom_textBox27.Text)) {
        custom_textBox27.Text = "";
        flag = false;
      }
      if (!Validation.InRangeLow(0.0, custom_textBox27.Text)) {
        custom_textBox27.Text = "";
        flag = false;
      }
      if (!Validation.InRangeUpper(100000.0, custom_textBox27.Text)) {
        custom_textBox27.Text = "";
        flag = false;
      }
      // textBox10 is checked only while its radio mode has it enabled. A disabled box may hold
      // text that was never checked, which is why the dictionary code below also tests Enabled
      // before parsing it.
      if (textBox10.Enabled) {
        if (!Validation.TryParseDouble(textBox10.Text)) {
          textBox10.Text = "";
          flag = false;
        }
        if (!Validation.InRangeLow(-10.0, textBox10.Text)) {
          textBox10.Text = "";
          flag = false;
        }
        if (!Validation.InRangeUpper(10.0, textBox10.Text)) {
          textBox10.Text = "";
          flag = false;
        }
      }
      // The difference potential has a narrower range, -1..1, than the constant potential's
      // -10..10.
      if (textBox11.Enabled) {
        if (!Validation.TryParseDouble(textBox11.Text)) {
          textBox11.Text = "";
          flag = false;
        }
        if (!Validation.InRangeLow(-1.0, textBox11.Text)) {
          textBox11.Text = "";
          flag = false;
        }
        if (!Validation.InRangeUpper(1.0, textBox11.Text)) {
          textBox11.Text = "";
          flag = false;
        }
      }
      // Everything in this branch runs only after all checks pass. Otherwise the else branch tells
      // the user that out-of-range fields have been cleared, and the dialog stays open.
      if (flag) {

        // used for hold the status of component
        MPSDefault mpsDefault = new MPSDefault();

        // The snapshot stores raw text rather than parsed numbers, so Load can put back exactly
        // what the user typed.
        mpsDefault.setSteppotential1(custom_textBox0.Text);
        mpsDefault.setSteptime1(custom_textBox1.Text);
        mpsDefault.setSteppotential2(custom_textBox2.Text);
        mpsDefault.setSteptime2(custom_textBox3.Text);
        mpsDefault.setSteppotential3(custom_textBox4.Text);
        mpsDefault.setSteptime3(custom_textBox5.Text);
        mpsDefault.setSteppotential4(custom_textBox6.Text);
        mpsDefault.setSteptime4(custom_textBox7.Text);
        mpsDefault.setSteppotential5(custom_textBox8.Text);
        mpsDefault.setSteptime5(custom_textBox9.Text);
        mpsDefault.setSteppotential6(custom_textBox10.Text);
        mpsDefault.setSteptime6(custom_textBox11.Text);
        mpsDefault.setSteppotential7(custom_textBox12.Text);
        mpsDefault.setSteptime7(custom_textBox13.Text);
        mpsDefault.setSteppotential8(custom_textBox14.Text);
        mpsDefault.setSteptime8(custom_textBox15.Text);
        mpsDefault.setSteppotential9(custom_textBox16.Text);
        mpsDefault.setSteptime9(custom_textBox17.Text);
        mpsDefault.setSteppotential10(custom_textBox18.Text);
        mpsDefault.setSteptime10(custom_textBox19.Text);
        mpsDefault.setSteppotential11(custom_textBox20.Text);
        mpsDefault.setSteptime11(custom_textBox21.Text);
        mpsDefault.setSteppotential12(custom_textBox22.Text);
        mpsDefault.setSteptime12(custom_textBox23.Text);
        mpsDefault.setInitialpotential(custom_textBox24.Text);
        mpsDefault.setNumberofcycles(custom_textBox25.Text);
        mpsDefault.setSampleinterval(custom_textBox26.Text);
        mpsDefault.setQuiettime(custom_textBox27.Text);
        mpsDefault.setSensitivity(custom_comboBox28.Text);

        // Enabled flags are saved alongside the texts because Load restores them directly, not by
        // replaying the radio handlers.
        mpsDefault.setTextBox10Text(textBox10.Text);
        mpsDefault.setTextBox10Enabled(textBox10.Enabled);

        mpsDefault.setTextBox11Text(textBox11.Text);
        mpsDefault.setTextBox11Enabled(textBox11.Enabled);

        mpsDefault.setComboBox1Text(comboBox1.Text);
        mpsDefault.setComboBox1Enabled(comboBox1.Enabled);

        // All five radio states are stored separately. Load assigns them one by one, and the
        // CheckedChanged handlers fire on each change.
        mpsDefault.setRadioButton0Checked(radioButton0.Checked);
        mpsDefault.setRadioButton1Checked(radioButton1.Checked);
        mpsDefault.setRadioButton2Checked(radioButton2.Checked);
        mpsDefault.setRadioButton3Checked(radioButton3.Checked);
        mpsDefault.setRadioButton4Checked(radioButton4.Checked);

        mpsDefault.setCheckBox1Checked(checkBox1.Checked);

        // List selections are stored by index, so reordering the filter items would change what a
        // saved index means.
        mpsDefault.setListBox1SelectedIndex(listBox1.SelectedIndex);
        mpsDefault.setListBox2SelectedIndex(listBox2.SelectedIndex);
        mpsDefault.setListBox3SelectedIndex(listBox3.SelectedIndex);
        mpsDefault.setListBox4SelectedIndex(listBox4.SelectedIndex);
        mpsDefault.setListBox5SelectedIndex(listBox5.SelectedIndex);

        // The technique name, snapshot and ready flag are set before checkParameter runs below.
        // They therefore remain set even when that check reports an error and the form stays open.
        SECMGUI.TechniqueData.setTechName("MPS");
        SECMGUI.TechniqueData.setMPSDefault(mpsDefault);

        SECMGUI.TechniqueData.setReady(true);




        // Every value, including indexes, flags and integer counts, is stored as a float.
        // Dictionary.Add throws on a repeated key, so each new entry needs a name not used
        // elsewhere in this method.
        Dictionary<string, float> dict = new Dictionary<string, float>();
        // The literal 1010 is the code sent under TechCode for this technique.
        dict.Add("TechCode", 1010);


        // A list with no selection gives SelectedIndex -1, and that is sent as -1.0. Load normally
        // selects index 0, which is Auto.
        float tempListbox1index = listBox1.SelectedIndex;
        float tempListbox2index = listBox2.SelectedIndex;
        float tempListbox3index = listBox3.SelectedIndex;
        float tempListbox4index = listBox4.SelectedIndex;
        float tempListbox5index = listBox5.SelectedIndex;
        // Stays -1 if no WE2 radio is checked. Otherwise it becomes the index of the checked
        // button; for example, Difference Scan gives 3.
        float tempRadiobutton = -1;
        if (radioButton0.Checked) {
          tempRadiobutton = 0;
        }
        if (radioButton1.Checked) {
          tempRadiobutton = 1;
        }
        if (radioButton2.Checked) {
          tempRadiobutton = 2;
        }
        if (radioButton3.Checked) {
          tempRadiobutton = 3;
        }
        if (radioButton4.Checked) {
          tempRadiobutton = 4;
        }
        // A disabled potential box sends 0 without parsing its text. This also prevents a parse of
        // a field that was skipped by validation.
        float tempConstantPotential = 0;
        if (textBox10.Enabled) {
          tempConstantPotential = float.Parse(textBox10.Text);
        }
        float tempDifferencePotential = 0;
        if (textBox11.Enabled) {
          tempDifferencePotential = float.Parse(textBox11.Text);
        }
        // A disabled WE2 sensitivity list sends 0, which is the same value as choosing its first
        // item, Auto. With Constant Potential and 1mA selected, this sends 3.
        float tempComboBox = 0;
        if (comboBox1.Enabled) {
          tempComboBox = comboBox1.SelectedIndex;
        }
        // The swap checkbox is sent as 1 when checked and 0 otherwise.
        float tempCheckBox = 0;
        if (checkBox1.Checked) {
          tempCheckBox = 1;
        }

        // These three entries come from GlobalParameter rather than this form, so their values are
        // whatever that shared state holds at click time.
        dict.Add("ParaNumber", GlobalParameter.ParaNumber);
        dict.Add("UseDummyResistor", GlobalParameter.UseDummyResistor);
        dict.Add("IRparameter", GlobalParameter.IRparameter);
        dict.Add("PotentialFilter", tempListbox1index);
        dict.Add("WE1ConvFilter", tempListbox2index);
        dict.Add("WE1SignalFilter", tempListbox3index);
        dict.Add("WE2ConvFilter", tempListbox4index);
        dict.Add("WE2SignalFilter", tempListbox5index);
        dict.Add("RadioButtons", tempRadiobutton);
        dict.Add("ConstantPotential", tempConstantPotential);
        dict.Add("DifferencePotential", tempDifferencePotential);
        dict.Add("WE2Sensitivity", tempComboBox);
        dict.Add("SwapWE1WE2", tempCheckBox);

        // float.Parse runs only after the checks above have passed for every box. Values narrow
        // from their checked precision to float, so 0.001 arrives as the nearest float to it.
        float custom_parse0 = float.Parse(custom_textBox0.Text);
        dict.Add("Step Potential 1(V)", custom_parse0);
        float custom_parse1 = float.Parse(custom_textBox1.Text);
        dict.Add("Step Time 1(s)", custom_parse1);
        float custom_parse2 = float.Parse(custom_textBox2.Text);
        dict.Add("Step Potential 2(V)", custom_parse2);
        float custom_parse3 = float.Parse(custom_textBox3.Text);
        dict.Add("Step Time 2(s)", custom_parse3);
        float custom_parse4 = float.Parse(custom_textBox4.Text);
        dict.Add("Step Potential 3(V)", custom_parse4);
        float custom_parse5 = float.Parse(custom_textBox5.Text);
        dict.Add("Step Time 3(s)", custom_parse5);
        float custom_parse6 = float.Parse(custom_textBox6.Text);
        dict.Add("Step Potential 4(V)", custom_parse6);
        float custom_parse7 = float.Parse(custom_textBox7.Text);
        dict.Add("Step Time 4(s)", custom_parse7);
        float custom_parse8 = float.Parse(custom_textBox8.Text);
        dict.Add("Step Potential 5(V)", custom_parse8);
        float custom_parse9 = float.Parse(custom_textBox9.Text);
        dict.Add("Step Time 5(s)", custom_parse9);
        float custom_parse10 = float.Parse(custom_textBox10.Text);
        dict.Add("Step Potential 6(V)", custom_parse10);
        float custom_parse11 = float.Parse(custom_textBox11.Text);
        dict.Add("Step Time 6(s)", custom_parse11);
        float custom_parse12 = float.Parse(custom_textBox12.Text);
        dict.Add("Step Potential 7(V)", custom_parse12);
        float custom_parse13 = float.Parse(custom_textBox13.Text);
        dict.Add("Step Time 7(s)", custom_parse13);
        float custom_parse14 = float.Parse(custom_textBox14.Text);
        dict.Add("Step Potential 8(V)", custom_parse14);
        float custom_parse15 = float.Parse(custom_textBox15.Text);
        dict.Add("Step Time 8(s)", custom_parse15);
        float custom_parse16 = float.Parse(custom_textBox16.Text);
        dict.Add("Step Potential 9(V)", custom_parse16);
        float custom_parse17 = float.Parse(custom_textBox17.Text);
        dict.Add("Step Time 9(s)", custom_parse17);
        float custom_parse18 = float.Parse(custom_textBox18.Text);
        dict.Add("Step Potential 10(V)", custom_parse18);
        float custom_parse19 = float.Parse(custom_textBox19.Text);
        dict.Add("Step Time 10(s)", custom_parse19);
        float custom_parse20 = float.Parse(custom_textBox20.Text);
        dict.Add("Step Potential 11(V)", custom_parse20);
        float custom_parse21 = float.Parse(custom_textBox21.Text);
        dict.Add("Step Time 11(s)", custom_parse21);
        float custom_parse22 = float.Parse(custom_textBox22.Text);
        dict.Add("Step Potential 12(V)", custom_parse22);
        float custom_parse23 = float.Parse(custom_textBox23.Text);
        dict.Add("Step Time 12(s)", custom_parse23);
        float custom_parse24 = float.Parse(custom_textBox24.Text);
        dict.Add("Initial Potential(V)", custom_parse24);
        // The integer cycle count is parsed as a float here, not as an int.
        float custom_parse25 = float.Parse(custom_textBox25.Text);
        dict.Add("Number of Cycles", custom_parse25);
        // The key text for the sample interval uses the unit shown on its label.
        float custom_parse26 = float.Parse(custom_textBox26.Text);
        dict.Add("Sample Interval(V)", custom_parse26);
        float custom_parse27 = float.Parse(custom_textBox27.Text);
        dict.Add("Quiet Time(s)", custom_parse27);

        // The WE1 sensitivity is sent by index. Index 0 is the empty first item in this list,
        // while Load's default of 3 selects 1mA.
        float custom_parse29 = custom_comboBox28.SelectedIndex;
        dict.Add("Sensitivity", custom_parse29);

        // The dictionary is handed over before checkParameter, which returns 0 when the parameters
        // are accepted.
        ExperimentParameter.setDictionary(dict);

        // check the parameter to make sure they are correct

        int errorcode = ExperimentParameter.checkParameter();
        // A nonzero code is treated as 1-based. Code 1 shows the message at errorlist[0], and so
        // on.
        if (errorcode != 0) {
          // After showing the message the method returns without closing, so the user can correct
          // the values and press OK again.
          MessageBox.Show(GlobalParameter.errorlist[errorcode - 1].errorinfo);
          return;
        }

        // Closing ends the ShowDialog call started in showForm.
        this.Close();
      } else
        MessageBox.Show("some parameters are out of range, and have been cleared");
    }

    /// <summary>
    /// CANCEL closes without touching TechniqueData or ExperimentParameter, so any earlier snapshot
    /// stays as it was.
    /// </summary>
    private void button2_Click(object sender, EventArgs e) {
      this.Close();
    }

    /// <summary>
    /// Applies fixed defaults first, then overwrites them from the saved snapshot when one exists.
    /// The defaults therefore show only on the first open or when no snapshot has been saved.
    /// </summary>
    private void MPSForm_Load(object sender, EventArgs e) {
      // Index 3 selects 1mA in both sensitivity lists. comboBox1 starts disabled because
      // radioButton0 (Off) is checked by default.
      comboBox1.SelectedIndex = 3;
      custom_comboBox28.SelectedIndex = 3;
      // Index 0 is Auto in every filter list.
      listBox1.SelectedIndex = 0;
      listBox2.SelectedIndex = 0;
      listBox3.SelectedIndex = 0;
      listBox4.SelectedIndex = 0;
      listBox5.SelectedIndex = 0;

      // set the component to the last status
      if (SECMGUI.TechniqueData.getMPSDefault() != null) {
        // The getter is called once per field. Each text goes back exactly as saved, so it passed
        // validation when it was stored.
        custom_textBox0.Text = SECMGUI.TechniqueData.getMPSDefault().getSteppotential1();
        custom_textBox1.Text = SECMGUI.TechniqueData.getMPSDefault().getSteptime1();
        custom_textBox2.Text = SECMGUI.TechniqueData.getMPSDefault().getSteppotential2();
        custom_textBox3.Text = SECMGUI.TechniqueData.getMPSDefault().getSteptime2();
        custom_textBox4.Text = SECMGUI.TechniqueData.getMPSDefault().getSteppotential3();
        custom_textBox5.Text = SECMGUI.TechniqueData.getMPSDefault().getSteptime3();
        custom_textBox6.Text = SECMGUI.TechniqueData.getMPSDefault().getSteppotential4();
        custom_textBox7.Text = SECMGUI.TechniqueData.getMPSDefault().getSteptime4();
        custom_textBox8.Text = SECMGUI.TechniqueData.getMPSDefault().getSteppotential5();
        custom_textBox9.Text = SECMGUI.TechniqueData.getMPSDefault().getSteptime5();
        custom_textBox10.Text = SECMGUI.TechniqueData.getMPSDefault().getSteppotential6();
        custom_textBox11.Text = SECMGUI.TechniqueData.getMPSDefault().getSteptime6();
        custom_textBox12.Text = SECMGUI.TechniqueData.getMPSDefault().getSteppotential7();
        custom_textBox13.Text = SECMGUI.TechniqueData.getMPSDefault().getSteptime7();
        custom_textBox14.Text = SECMGUI.TechniqueData.getMPSDefault().getSteppotential8();
        custom_textBox15.Text = SECMGUI.TechniqueData.getMPSDefault().getSteptime8();
        custom_textBox16.Text = SECMGUI.TechniqueData.getMPSDefault().getSteppotential9();
        custom_textBox17.Text = SECMGUI.TechniqueData.getMPSDefault().getSteptime9();
        custom_textBox18.Text = SECMGUI.TechniqueData.getMPSDefault().getSteppotential10();
        custom_textBox19.Text = SECMGUI.TechniqueData.getMPSDefault().getSteptime10();
        custom_textBox20.Text = SECMGUI.TechniqueData.getMPSDefault().getSteppotential11();
        custom_textBox21.Text = SECMGUI.TechniqueData.getMPSDefault().getSteptime11();
        custom_textBox22.Text = SECMGUI.TechniqueData.getMPSDefault().getSteppotential12();
        custom_textBox23.Text = SECMGUI.TechniqueData.getMPSDefault().getSteptime12();
        custom_textBox24.Text = SECMGUI.TechniqueData.getMPSDefault().getInitialpotential();
        custom_textBox25.Text = SECMGUI.TechniqueData.getMPSDefault().getNumberofcycles();
        custom_textBox26.Text = SECMGUI.TechniqueData.getMPSDefault().getSampleinterval();
        custom_textBox27.Text = SECMGUI.TechniqueData.getMPSDefault().getQuiettime();
        // Assigning Text on a drop-down list selects the item with matching text. A saved empty
        // string matches the blank first item of custom_comboBox28.
        custom_comboBox28.Text = SECMGUI.TechniqueData.getMPSDefault().getSensitivity();

        // Enabled states are restored directly, so the WE2 inputs match the saved radio mode
        // without its handler needing to run.
        textBox10.Text = SECMGUI.TechniqueData.getMPSDefault().getTextBox10Text();
        textBox10.Enabled = SECMGUI.TechniqueData.getMPSDefault().getTextBox10Enabled();

        textBox11.Text = SECMGUI.TechniqueData.getMPSDefault().getTextBox11Text();
        textBox11.Enabled = SECMGUI.TechniqueData.getMPSDefault().getTextBox11Enabled();

        // The saved item text is restored, and Enabled is then set from the snapshot rather than
        // from the radio mode.
        comboBox1.Text = SECMGUI.TechniqueData.getMPSDefault().getComboBox1Text();
        comboBox1.Enabled = SECMGUI.TechniqueData.getMPSDefault().getComboBox1Enabled();

        // These assignments raise CheckedChanged only when a value actually changes. For example,
        // a saved Difference Scan runs radioButton3_Click, which reapplies the same enabled states
        // restored just above. radioButton0 has no CheckedChanged handler, so restoring it runs
        // nothing.
        radioButton0.Checked = SECMGUI.TechniqueData.getMPSDefault().getRadioButton0Checked();
        radioButton1.Checked = SECMGUI.TechniqueData.getMPSDefault().getRadioButton1Checked();
        radioButton2.Checked = SECMGUI.TechniqueData.getMPSDefault().getRadioButton2Checked();
        radioButton3.Checked = SECMGUI.TechniqueData.getMPSDefault().getRadioButton3Checked();
        radioButton4.Checked = SECMGUI.TechniqueData.getMPSDefault().getRadioButton4Checked();

        checkBox1.Checked = SECMGUI.TechniqueData.getMPSDefault().getCheckBox1Checked();

        // Restoring by index overrides the Auto defaults set at the top of this method.
        listBox1.SelectedIndex = SECMGUI.TechniqueData.getMPSDefault().getListBox1SelectedIndex();
        listBox2.SelectedIndex = SECMGUI.TechniqueData.getMPSDefault().getListBox2SelectedIndex();
        listBox3.SelectedIndex = SECMGUI.TechniqueData.getMPSDefault().getListBox3SelectedIndex();
        listBox4.SelectedIndex = SECMGUI.TechniqueData.getMPSDefault().getListBox4SelectedIndex();
        listBox5.SelectedIndex = SECMGUI.TechniqueData.getMPSDefault().getListBox5SelectedIndex();

      }

    }
  }
}
