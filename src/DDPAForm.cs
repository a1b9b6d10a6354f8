/*
 * Gathers the settings for a double differential pulse amperometry run in a modal dialog, checks
 * them, and publishes them to shared state. On load, fixed preset selections are applied first,
 * and any snapshot saved earlier in TechniqueData then overwrites them. OK checks every field by
 * parsing and range; each failing field is blanked and the dialog stays open. When all fields
 * pass, the raw control state is saved as a DDPADefault snapshot, TechniqueData is marked ready,
 * and a name-to-float dictionary goes to ExperimentParameter, whose check decides whether the
 * dialog closes or shows an error. Cancel closes without writing anything.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SECMGUI
{
    public partial class DDPAForm : Form
    {
        public DDPAForm()
        {
            // Builds every control and wires the Load, button and radio handlers, so it must run
            // before any code reads or writes a control.
            InitializeComponent();

        }

        /// <summary>
        /// OK handler: check all inputs, then save the snapshot, build the parameter dictionary and
        /// close if the shared check passes.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {

            // Cleared to false by any failed check. The checks never return early, so one click
            // blanks every bad field, not just the first one found.
            bool checking = true;

            // Potentials must lie in -10..10. The parse, low and high checks run independently, so
            // one bad entry may set checking false more than once; the result is the same.
            if (!Validation.TryParseDouble(custom_textBox0.Text)) { custom_textBox0.Text = ""; checking = false; }
            if (!Validation.InRangeLow(-10, custom_textBox0.Text)) { custom_textBox0.Text = ""; checking = false; }
            if (!Validation.InRangeUpper(10, custom_textBox0.Text)) { custom_textBox0.Text = ""; checking = false; }

            if (!Validation.TryParseDouble(custom_textBox1.Text)) { custom_textBox1.Text = ""; checking = false; }
            if (!Validation.InRangeLow(-10, custom_textBox1.Text)) { custom_textBox1.Text = ""; checking = false; }
            if (!Validation.InRangeUpper(10, custom_textBox1.Text)) { custom_textBox1.Text = ""; checking = false; }

            // Durations in seconds use the range 0..100, unlike the potentials.
            if (!Validation.TryParseDouble(custom_textBox2.Text)) { custom_textBox2.Text = ""; checking = false; }
            if (!Validation.InRangeLow(0, custom_textBox2.Text)) { custom_textBox2.Text = ""; checking = false; }
            if (!Validation.InRangeUpper(100, custom_textBox2.Text)) { custom_textBox2.Text = ""; checking = false; }

            if (!Validation.TryParseDouble(custom_textBox3.Text)) { custom_textBox3.Text = ""; checking = false; }
            if (!Validation.InRangeLow(-10, custom_textBox3.Text)) { custom_textBox3.Text = ""; checking = false; }
            if (!Validation.InRangeUpper(10, custom_textBox3.Text)) { custom_textBox3.Text = ""; checking = false; }

            if (!Validation.TryParseDouble(custom_textBox4.Text)) { custom_textBox4.Text = ""; checking = false; }
            if (!Validation.InRangeLow(0, custom_textBox4.Text)) { custom_textBox4.Text = ""; checking = false; }
            if (!Validation.InRangeUpper(100, custom_textBox4.Text)) { custom_textBox4.Text = ""; checking = false; }

            if (!Validation.TryParseDouble(custom_textBox5.Text)) { custom_textBox5.Text = ""; checking = false; }
            if (!Validation.InRangeLow(-10, custom_textBox5.Text)) { custom_textBox5.Text = ""; checking = false; }
            if (!Validation.InRangeUpper(10, custom_textBox5.Text)) { custom_textBox5.Text = ""; checking = false; }

            if (!Validation.TryParseDouble(custom_textBox6.Text)) { custom_textBox6.Text = ""; checking = false; }
            if (!Validation.InRangeLow(0, custom_textBox6.Text)) { custom_textBox6.Text = ""; checking = false; }
            if (!Validation.InRangeUpper(100, custom_textBox6.Text)) { custom_textBox6.Text = ""; checking = false; }

            if (!Validation.TryParseDouble(custom_textBox7.Text)) { custom_textBox7.Text = ""; checking = false; }
            if (!Validation.InRangeLow(-10, custom_textBox7.Text)) { custom_textBox7.Text = ""; checking = false; }
            if (!Validation.InRangeUpper(10, custom_textBox7.Text)) { custom_textBox7.Text = ""; checking = false; }

            if (!Validation.TryParseDouble(custom_textBox8.Text)) { custom_textBox8.Text = ""; checking = false; }
            if (!Validation.InRangeLow(0, custom_textBox8.Text)) { custom_textBox8.Text = ""; checking = false; }
            if (!Validation.InRangeUpper(100, custom_textBox8.Text)) { custom_textBox8.Text = ""; checking = false; }

            if (!Validation.TryParseDouble(custom_textBox9.Text)) { custom_textBox9.Text = ""; checking = false; }
            if (!Validation.InRangeLow(-10, custom_textBox9.Text)) { custom_textBox9.Text = ""; checking = false; }
            if (!Validation.InRangeUpper(10, custom_textBox9.Text)) { custom_textBox9.Text = ""; checking = false; }

            if (!Validation.TryParseDouble(custom_textBox10.Text)) { custom_textBox10.Text = ""; checking = false; }
            if (!Validation.InRangeLow(0, custom_textBox10.Text)) { custom_textBox10.Text = ""; checking = false; }
            if (!Validation.InRangeUpper(100, custom_textBox10.Text)) { custom_textBox10.Text = ""; checking = false; }

            if (!Validation.TryParseDouble(custom_textBox11.Text)) { custom_textBox11.Text = ""; checking = false; }
            if (!Validation.InRangeLow(-10, custom_textBox11.Text)) { custom_textBox11.Text = ""; checking = false; }
            if (!Validation.InRangeUpper(10, custom_textBox11.Text)) { custom_textBox11.Text = ""; checking = false; }

            if (!Validation.TryParseDouble(custom_textBox12.Text)) { custom_textBox12.Text = ""; checking = false; }
            if (!Validation.InRangeLow(0, custom_textBox12.Text)) { custom_textBox12.Text = ""; checking = false; }
            if (!Validation.InRangeUpper(100, custom_textBox12.Text)) { custom_textBox12.Text = ""; checking = false; }

            // The cycle count must parse as an integer, not a double, and lie in 1..100000. "2.5"
            // therefore fails here, though the designer default "1" passes.
            if (!Validation.TryParseInt(custom_textBox13.Text)) { custom_textBox13.Text = ""; checking = false; }
            if (!Validation.InRangeLow(1, custom_textBox13.Text)) { custom_textBox13.Text = ""; checking = false; }
            if (!Validation.InRangeUpper(100000, custom_textBox13.Text)) { custom_textBox13.Text = ""; checking = false; }

            // Quiet time allows a wider upper bound (100000) than the pulse and cleaning times.
            if (!Validation.TryParseDouble(custom_textBox14.Text)) { custom_textBox14.Text = ""; checking = false; }
            if (!Validation.InRangeLow(0, custom_textBox14.Text)) { custom_textBox14.Text = ""; checking = false; }
            if (!Validation.InRangeUpper(100000, custom_textBox14.Text)) { custom_textBox14.Text = ""; checking = false; }


            // The constant potential box is only checked while enabled. Only the Constant
            // Potential radio enables it, or a restored snapshot, so a disabled box with bad text
            // does not block OK.
            if (textBox10.Enabled)
            {
                if (!Validation.TryParseDouble(textBox10.Text)) { textBox10.Text = ""; checking = false; }
                if (!Validation.InRangeLow(-10, textBox10.Text)) { textBox10.Text = ""; checking = false; }
                if (!Validation.InRangeUpper(10, textBox10.Text)) { textBox10.Text = ""; checking = false; }
            }

            // The difference potential has a narrower range (-1..1). It is checked only when
            // enabled, which the Difference Scan radio does.
            if (textBox11.Enabled)
            {
                if (!Validation.TryParseDouble(textBox11.Text)) { textBox11.Text = ""; checking = false; }
                if (!Validation.InRangeLow(-1, textBox11.Text)) { textBox11.Text = ""; checking = false; }
                if (!Validation.InRangeUpper(1, textBox11.Text)) { textBox11.Text = ""; checking = false; }
            }

            if (checking)
            {

                // Snapshot of the controls as text and flags. DDPAForm_Load reads it back so the
                // dialog reopens as the user left it.
                DDPADefault p = new DDPADefault();
                p.setInitialpotential(custom_textBox0.Text);
                p.setFirstcleaningpotential(custom_textBox1.Text);
                p.setFirstcleaningtime(custom_textBox2.Text);
                p.setFirstpulsepotential(custom_textBox3.Text);
                p.setFirstpulsewidth(custom_textBox4.Text);
                p.setSecondpulsepotential(custom_textBox5.Text);
                p.setSecondpulsewidth(custom_textBox6.Text);
                p.setSecondcleaningpotential(custom_textBox7.Text);
                p.setSecondcleaningtime(custom_textBox8.Text);
                p.setThirdpulsepotential(custom_textBox9.Text);
                p.setThirdpulsewidth(custom_textBox10.Text);
                p.setFourthpulsepotential(custom_textBox11.Text);
                p.setFourthpulsewidth(custom_textBox12.Text);
                p.setNumberofcycles(custom_textBox13.Text);
                p.setQuiettime(custom_textBox14.Text);
                p.setSensitivity(custom_comboBox15.Text);

                // The enabled flags of the WE2 boxes are saved as well, so Load can restore them
                // directly instead of rebuilding them from the radio handlers.
                p.setTextBox10Text(textBox10.Text);
                p.setTextBox10Enabled(textBox10.Enabled);
                p.setTextBox11Text(textBox11.Text);
                p.setTextBox11Enabled(textBox11.Enabled);
                p.setComboBox1Text(comboBox1.Text);
                p.setComboBox1Enabled(comboBox1.Enabled);

                p.setRadioButton0Checked(radioButton0.Checked);
                p.setRadioButton1Checked(radioButton1.Checked);
                p.setRadioButton2Checked(radioButton2.Checked);
                p.setRadioButton3Checked(radioButton3.Checked);
                p.setRadioButton4Checked(radioButton4.Checked);

                p.setCheckBox1Checked(checkBox1.Checked);

                p.setListBox1SelectedIndex(listBox1.SelectedIndex);
                p.setListBox2SelectedIndex(listBox2.SelectedIndex);
                p.setListBox3SelectedIndex(listBox3.SelectedIndex);
                p.setListBox4SelectedIndex(listBox4.SelectedIndex);
                p.setListBox5SelectedIndex(listBox5.SelectedIndex);


                // These three calls run before checkParameter below, so the name, the snapshot and
                // the ready flag are set even when that check later keeps the dialog open.
                TechniqueData.setTechName("DDPA");
                TechniqueData.setDDPADefault(p);

                TechniqueData.setReady(true);

                // Dictionary.Add throws on a repeated key, so every key added below must be
                // distinct. TechCode is added first.
                Dictionary<string, float> list = new Dictionary<string, float>();
                list.Add("TechCode", 4002);


                // Filter choices are sent as list indices. For example, index 0 is "Auto", which
                // Load preselects. An empty selection gives -1.
                float f1 = (float)listBox1.SelectedIndex;
                float f2 = (float)listBox2.SelectedIndex;
                float f3 = (float)listBox3.SelectedIndex;
                float f4 = (float)listBox4.SelectedIndex;
                float f5 = (float)listBox5.SelectedIndex;

                // Stays -1 only if no radio is checked. The radios share groupBox2, so at most one
                // is normally checked; for example, a checked Difference Scan gives 3.
                float radioButtonFlag = -1;
                if (radioButton0.Checked) { radioButtonFlag = 0; }
                if (radioButton1.Checked) { radioButtonFlag = 1; }
                if (radioButton2.Checked) { radioButtonFlag = 2; }
                if (radioButton3.Checked) { radioButtonFlag = 3; }
                if (radioButton4.Checked) { radioButtonFlag = 4; }

                // Disabled boxes send 0 instead of their text, so float.Parse runs only on boxes
                // that passed validation above.
                float f7 = 0; if (textBox10.Enabled) { f7 = float.Parse(textBox10.Text); }
                float f8 = 0; if (textBox11.Enabled) { f8 = float.Parse(textBox11.Text); }
                // The WE2 sensitivity is sent as an index into the list, whose first entry is
                // empty. For example, "1mA" is index 3, the value Load preselects.
                float f9 = 0; if (comboBox1.Enabled) { f9 = comboBox1.SelectedIndex; }
                // The swap checkbox is encoded as 0 or 1.
                float f10 = 0; if (checkBox1.Checked == true) { f10 = 1; }


                // Global settings from GlobalParameter are added next to this form's own values.
                list.Add("ParaNumber", GlobalParameter.ParaNumber);
                list.Add("UseDummyResistor", GlobalParameter.UseDummyResistor);
                list.Add("IRparameter", GlobalParameter.IRparameter);
                list.Add("PotentialFilter", f1);
                list.Add("WE1ConvFilter", f2);
                list.Add("WE1SignalFilter", f3);
                list.Add("WE2ConvFilter", f4);
                list.Add("WE2SignalFilter", f5);
                list.Add("RadioButtons", radioButtonFlag);
                list.Add("ConstantPotential", f7);
                list.Add("DifferencePotential", f8);
                list.Add("WE2Sensitivity", f9);
                list.Add("SwapWE1WE2", f10);


                //Custom Parameters
                // WE1 Parameters



                float f17 = float.Parse(custom_textBox0.Text);
                // Each key repeats its field's label text, for example "Initial Potential(V)".
                list.Add("Initial Potential(V)", f17);

                float f18 = float.Parse(custom_textBox1.Text);
                list.Add("First Cleaning Potential(V)", f18);

                float f19 = float.Parse(custom_textBox2.Text);
                list.Add("First Cleaning Time(s)", f19);

                float f20 = float.Parse(custom_textBox3.Text);
                list.Add("First Pulse Potential(V)", f20);

                float f21 = float.Parse(custom_textBox4.Text);
                list.Add("First Pulse Width(s)", f21);

                float f22 = float.Parse(custom_textBox5.Text);
                list.Add("Second Pulse Potential(V)", f22);


                float f24 = float.Parse(custom_textBox6.Text);
                list.Add("Second Pulse Width(s)", f24);

                float f25 = float.Parse(custom_textBox7.Text);
                list.Add("Second Cleaning Potential(V)", f25);

                float f26 = float.Parse(custom_textBox8.Text);
                list.Add("Second Cleaning Time(s)", f26);

                float f27 = float.Parse(custom_textBox9.Text);
                list.Add("Third Pulse Potential(V)", f27);

                float f29 = float.Parse(custom_textBox10.Text);
                list.Add("Third Pulse Width(s)", f29);

                float f30 = float.Parse(custom_textBox11.Text);
                list.Add("Fourth Pulse Potential(V)", f30);

                float f831 = float.Parse(custom_textBox12.Text);
                list.Add("Fourth Pulse Width(s)", f831);

                // The validated integer cycle count is sent as a float, so "5" becomes 5.0.
                float f33 = float.Parse(custom_textBox13.Text);
                list.Add("Number of Cycles", f33);

                float f34 = float.Parse(custom_textBox14.Text);
                list.Add("Quiet Time(s)", f34);


                // WE1 sensitivity is sent as an index into the same list as the WE2 one, so "1mA"
                // again gives 3.
                float f36 = (float)custom_comboBox15.SelectedIndex;
                list.Add("Sensitivity", f36);


                // The dictionary is handed over whole, then checked. A non-zero result is a
                // 1-based error number that selects errorlist[i - 1]; returning leaves the dialog
                // open with the inputs kept.
                ExperimentParameter.setDictionary(list);
                int i = ExperimentParameter.checkParameter();
                if (i != 0)
                {
                    MessageBox.Show(GlobalParameter.errorlist[i - 1].errorinfo); return;
                }

                // Closes only after the shared check passes, which ends the ShowDialog call in
                // showForm.
                this.Close();

            }
            else
            {
                // The failing fields were already blanked above, so the user can see which ones to
                // re-enter.
                MessageBox.Show("some parameters are out of range, and have been cleared");
            }
        }

        /// <summary>
        /// Cancel closes without touching TechniqueData, so an earlier snapshot, if there was one,
        /// stays in place.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Runs once when the dialog opens. The presets here hold only when no snapshot exists;
        /// otherwise the block below overwrites them.
        /// </summary>
        private void DDPAForm_Load(object sender, EventArgs e)
        {
            // Index 3 in both sensitivity lists is "1mA". Index 0 in each filter list is "Auto".
            custom_comboBox15.SelectedIndex = 3;
            comboBox1.SelectedIndex = 3;
            listBox1.SelectedIndex = 0;
            listBox2.SelectedIndex = 0;
            listBox3.SelectedIndex = 0;
            listBox4.SelectedIndex = 0;
            listBox5.SelectedIndex = 0;


            // A null snapshot means OK has not yet succeeded past the range checks, so the presets
            // and designer defaults stay.
            if (TechniqueData.getDDPADefault() != null)
            {

                custom_textBox0.Text = TechniqueData.getDDPADefault().getInitialpotential();
                custom_textBox1.Text = TechniqueData.getDDPADefault().getFirstcleaningpotential();
                custom_textBox2.Text = TechniqueData.getDDPADefault().getFirstcleaningtime();
                custom_textBox3.Text = TechniqueData.getDDPADefault().getFirstpulsepotential();
                custom_textBox4.Text = TechniqueData.getDDPADefault().getFirstpulsewidth();
                custom_textBox5.Text = TechniqueData.getDDPADefault().getSecondpulsepotential();
                custom_textBox6.Text = TechniqueData.getDDPADefault().getSecondpulsewidth();
                custom_textBox7.Text = TechniqueData.getDDPADefault().getSecondcleaningpotential();
                custom_textBox8.Text = TechniqueData.getDDPADefault().getSecondcleaningtime();
                custom_textBox9.Text = TechniqueData.getDDPADefault().getThirdpulsepotential();
                custom_textBox10.Text = TechniqueData.getDDPADefault().getThirdpulsewidth();
                custom_textBox11.Text = TechniqueData.getDDPADefault().getFourthpulsepotential();
                custom_textBox12.Text = TechniqueData.getDDPADefault().getFourthpulsewidth();
                custom_textBox13.Text = TechniqueData.getDDPADefault().getNumberofcycles();
                custom_textBox14.Text = TechniqueData.getDDPADefault().getQuiettime();
                custom_comboBox15.Text = TechniqueData.getDDPADefault().getSensitivity();

                // Enabled flags are restored from the snapshot rather than from the radio
                // handlers, so the WE2 boxes match what was saved.
                textBox10.Text = TechniqueData.getDDPADefault().getTextBox10Text();
                textBox10.Enabled = TechniqueData.getDDPADefault().getTextBox10Enabled();
                textBox11.Text = TechniqueData.getDDPADefault().getTextBox11Text();
                textBox11.Enabled = TechniqueData.getDDPADefault().getTextBox11Enabled();
                comboBox1.Text = TechniqueData.getDDPADefault().getComboBox1Text();
                comboBox1.Enabled = TechniqueData.getDDPADefault().getComboBox1Enabled();

                // Setting Checked on each radio in turn leaves the saved one checked, because
                // setting one radio true clears the others in groupBox2.
                radioButton0.Checked = TechniqueData.getDDPADefault().getRadioButton0Checked();
                radioButton1.Checked = TechniqueData.getDDPADefault().getRadioButton1Checked();
                radioButton2.Checked = TechniqueData.getDDPADefault().getRadioButton2Checked();
                radioButton3.Checked = TechniqueData.getDDPADefault().getRadioButton3Checked();
                radioButton4.Checked = TechniqueData.getDDPADefault().getRadioButton4Checked();
                checkBox1.Checked = TechniqueData.getDDPADefault().getCheckBox1Checked();

                // Restores each filter selection by index. A saved -1 leaves that list with no
                // selection.
                listBox1.SelectedIndex = TechniqueData.getDDPADefault().getListBox1SelectedIndex();
                listBox2.SelectedIndex = TechniqueData.getDDPADefault().getListBox2SelectedIndex();
                listBox3.SelectedIndex = TechniqueData.getDDPADefault().getListBox3SelectedIndex();
                listBox4.SelectedIndex = TechniqueData.getDDPADefault().getListBox4SelectedIndex();
                listBox5.SelectedIndex = TechniqueData.getDDPADefault().getListBox5SelectedIndex();


            }
        }

        /// <summary>
        /// Empty handler wired in InitializeComponent. Deleting it also requires removing that
        /// wiring, or the build fails.
        /// </summary>
        private void groupBox1_Enter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Empty handler wired to the WE1 sensitivity list. OK reads the selection directly, so
        /// nothing needs to happen here.
        /// </summary>
        private void custom_comboBox15_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Empty handler wired to the WE2 group, kept only because InitializeComponent refers to
        /// it.
        /// </summary>
        private void groupBox2_Enter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Empty handler wired to the potential filter list. Its index is read only when OK is
        /// pressed.
        /// </summary>
        private void listBox1_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

    }
}
