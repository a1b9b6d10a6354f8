/*
 * A modal settings dialog for the IPAD technique. On load it fills its inputs from the parameter
 * object held by TechniqueData, or keeps the designer defaults when none is stored. Pressing
 * button1 runs validation_parameter. set_parameter then copies the inputs into a new IPADParameter
 * and stores it through TechniqueData.setIPADParameter, and only after that is
 * IPADControl.send_parameter called, so the stored values change even when sending fails. The form
 * closes on a send result of code 0, while button2 closes without storing anything. The WE2 radio
 * buttons toggle which WE2 inputs are enabled, and that Enabled state decides whether validation
 * checks them.
 */
using System;
using System.Windows;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;

using System.Windows.Forms;
using System.Resources;

namespace SECMGUI
{
    /// <summary>
    /// InitializeComponent, called by the constructor, creates the layout and every control field
    /// below. The handlers in this class read and write those controls directly, so renaming a
    /// control means changing both the designer code and the handlers.
    /// </summary>
    public class IPADForm_CH : Form
    {
        /// <summary>
        /// Checks each WE1 text box for a parsable number within its range and clears any box that
        /// fails, so the user sees which fields to redo. Every check runs even after an earlier
        /// failure, so all bad fields are cleared in one pass. Boxes 0, 2, 4, 6, 8 and 10 take -10
        /// to 10; boxes 1, 3, 5, 7, 9 and 11 take 0 to 100; box 12 must parse as an integer from 1
        /// to 100000; box 13 is a double from 1 to 100000.
        /// </summary>
        private bool validation_parameter() {

            // Starts true and is only ever set to false, so one failed check anywhere makes the
            // whole result false.
            bool validation_pass = true;

            // Each field gets three checks in order: parse, lower bound, then upper bound. A box
            // cleared by an earlier check is still passed to the later ones.
            if (!Validation.TryParseDouble(custom_textBox0.Text))
            {
                custom_textBox0.Text = "";
                validation_pass = false;
            }

            if (!Validation.InRangeLow(-10, this.custom_textBox0.Text))
            {
                custom_textBox0.Text = "";
                validation_pass = false;
            }

            if (!Validation.InRangeUpper(10, this.custom_textBox0.Text))
            {
                custom_textBox0.Text = "";
                validation_pass = false;
            }

            if (!Validation.TryParseDouble(custom_textBox1.Text))
            {
                custom_textBox1.Text = "";
                validation_pass = false;
            }

            if (!Validation.InRangeLow(0, this.custom_textBox1.Text))
            {
                custom_textBox1.Text = "";
                validation_pass = false;
            }

            if (!Validation.InRangeUpper(100, this.custom_textBox1.Text))
            {
                custom_textBox1.Text = "";
                validation_pass = false;
            }

            if (!Validation.TryParseDouble(custom_textBox2.Text))
            {
                custom_textBox2.Text = "";
                validation_pass = false;
            }

            if (!Validation.InRangeLow(-10, this.custom_textBox2.Text))
            {
                custom_textBox2.Text = "";
                validation_pass = false;
            }

            if (!Validation.InRangeUpper(10, this.custom_textBox2.Text))
            {
                custom_textBox2.Text = "";
                validation_pass = false;
            }

            if (!Validation.TryParseDouble(custom_textBox3.Text))
            {
                custom_textBox3.Text = "";
                validation_pass = false;
            }

            if (!Validation.InRangeLow(0, this.custom_textBox3.Text))
            {
                custom_textBox3.Text = "";
                validation_pass = false;
            }

            if (!Validation.InRangeUpper(100, this.custom_textBox3.Text))
            {
                custom_textBox3.Text = "";
                validation_pass = false;
            }

            if (!Validation.TryParseDouble(custom_textBox4.Text))
            {
                custom_textBox4.Text = "";
                validation_pass = false;
            }

            if (!Validation.InRangeLow(-10, this.custom_textBox4.Text))
            {
                custom_textBox4.Text = "";
                validation_pass = false;
            }

            if (!Validation.InRangeUpper(10, this.custom_textBox4.Text))
            {
                custom_textBox4.Text = "";
                validation_pass = false;
            }

            if (!Validation.TryParseDouble(custom_textBox5.Text))
            {
                custom_textBox5.Text = "";
                validation_pass = false;
            }

            if (!Validation.InRangeLow(0, this.custom_textBox5.Text))
            {
                custom_textBox5.Text = "";
                validation_pass = false;
            }

            if (!Validation.InRangeUpper(100, this.custom_textBox5.Text))
            {
                custom_textBox5.Text = "";
                validation_pass = false;
            }

            if (!Validation.TryParseDouble(custom_textBox6.Text))
            {
                custom_textBox6.Text = "";
                validation_pass = false;
            }

            if (!Validation.InRangeLow(-10, this.custom_textBox6.Text))
            {
                custom_textBox6.Text = "";
                validation_pass = false;
            }

            if (!Validation.InRangeUpper(10, this.custom_textBox6.Text))
            {
                custom_textBox6.Text = "";
                validation_pass = false;
            }

            if (!Validation.TryParseDouble(custom_textBox7.Text))
            {
                custom_textBox7.Text = "";
                validation_pass = false;
            }

            if (!Validation.InRangeLow(0, this.custom_textBox7.Text))
            {
                custom_textBox7.Text = "";
                validation_pass = false;
            }

            if (!Validation.InRangeUpper(100, this.custom_textBox7.Text))
            {
                custom_textBox7.Text = "";
                validation_pass = false;
            }

            if (!Validation.TryParseDouble(custom_textBox8.Text))
            {
                custom_textBox8.Text = "";
                validation_pass = false;
            }

            if (!Validation.InRangeLow(-10, this.custom_textBox8.Text))
            {
                custom_textBox8.Text = "";
                validation_pass = false;
            }

            if (!Validation.InRangeUpper(10, this.custom_textBox8.Text))
            {
                custom_textBox8.Text = "";
                validation_pass = false;
            }

            if (!Validation.TryParseDouble(custom_textBox9.Text))
            {
                custom_textBox9.Text = "";
                validation_pass = false;
            }

            if (!Validation.InRangeLow(0, this.custom_textBox9.Text))
            {
                custom_textBox9.Text = "";
                validation_pass = false;
            }

            if (!Validation.InRangeUpper(100, this.custom_textBox9.Text))
            {
                custom_textBox9.Text = "";
                validation_pass = false;
            }

            if (!Validation.TryParseDouble(custom_textBox10.Text))
            {
                custom_textBox10.Text = "";
                validation_pass = false;
            }

            if (!Validation.InRangeLow(-10, this.custom_textBox10.Text))
            {
                custom_textBox10.Text = "";
                validation_pass = false;
            }

            if (!Validation.InRangeUpper(10, this.custom_textBox10.Text))
            {
                custom_textBox10.Text = "";
                validation_pass = false;
            }

            if (!Validation.TryParseDouble(custom_textBox11.Text))
            {
                custom_textBox11.Text = "";
                validation_pass = false;
            }

            if (!Validation.InRangeLow(0, this.custom_textBox11.Text))
            {
                custom_textBox11.Text = "";
                validation_pass = false;
            }

            if (!Validation.InRangeUpper(100, this.custom_textBox11.Text))
            {
                custom_textBox11.Text = "";
                validation_pass = false;
            }

            // Only this field is checked with TryParseInt rather than TryParseDouble, yet
            // set_parameter still reads it with float.Parse into NumberOfCycles.
            if (!Validation.TryParseInt(custom_textBox12.Text))
            {
                custom_textBox12.Text = "";
                validation_pass = false;
            }

            if (!Validation.InRangeLow(1, this.custom_textBox12.Text))
            {
                custom_textBox12.Text = "";
                validation_pass = false;
            }

            if (!Validation.InRangeUpper(100000, this.custom_textBox12.Text))
            {
                custom_textBox12.Text = "";
                validation_pass = false;
            }

            // QuietTime is checked as a double, unlike the cycle count above, but it shares the
            // same 1 to 100000 bounds.
            if (!Validation.TryParseDouble(custom_textBox13.Text))
            {
                custom_textBox13.Text = "";
                validation_pass = false;
            }

            if (!Validation.InRangeLow(1, this.custom_textBox13.Text))
            {
                custom_textBox13.Text = "";
                validation_pass = false;
            }

            if (!Validation.InRangeUpper(100000, this.custom_textBox13.Text))
            {
                custom_textBox13.Text = "";
                validation_pass = false;
            }


            //WE2
            if (textBox10.Enabled)
            {

                // textBox10 is checked only while it is enabled, and only the radioButton1 click
                // handler turns it on. Otherwise its text is skipped here and read later with
                // TryParse.
                if (!Validation.TryParseDouble(textBox10.Text))
                {
                    textBox10.Text = "";
                    validation_pass = false;
                }

                if (!Validation.InRangeLow(-10, this.textBox10.Text))
                {
                    textBox10.Text = "";
                    validation_pass = false;
                }

                if (!Validation.InRangeUpper(10, this.textBox10.Text))
                {
                    textBox10.Text = "";
                    validation_pass = false;
                }
            }

            // textBox11 is enabled only by radioButton3's handler and must lie between -1 and 1, a
            // narrower range than any WE1 potential.
            if (textBox11.Enabled)
            {
                if (!Validation.TryParseDouble(textBox11.Text))
                {
                    textBox11.Text = "";
                    validation_pass = false;
                }

                if (!Validation.InRangeLow(-1, this.textBox11.Text))
                {
                    textBox11.Text = "";
                    validation_pass = false;
                }

                if (!Validation.InRangeUpper(1, this.textBox11.Text))
                {
                    textBox11.Text = "";
                    validation_pass = false;
                }
            }

            // False means at least one box has been emptied; button1_Click then shows the
            // validation message and leaves the form open.
            return validation_pass;
        }

        /// <summary>
        /// Builds a fresh IPADParameter from the controls and hands it to TechniqueData, replacing
        /// whatever was stored. It must run only after validation_parameter returns true.
        /// float.Parse throws FormatException on an empty or non-numeric box, which is exactly what
        /// a failed validation leaves behind.
        /// </summary>
        private void set_parameter() {

            IPADParameter parameter = new IPADParameter();

            //parameter

            parameter.InitialPotential = float.Parse(this.custom_textBox0.Text);
            parameter.InitialPotentialHoldTime = float.Parse(this.custom_textBox1.Text);
            parameter.PeakPotential = float.Parse(this.custom_textBox2.Text);
            parameter.ForwardScanTime = float.Parse(this.custom_textBox3.Text);
            parameter.ReturnPotential = float.Parse(this.custom_textBox4.Text);
            parameter.ReverseScanTime = float.Parse(this.custom_textBox5.Text);
            parameter.HoldPotential = float.Parse(this.custom_textBox6.Text);
            parameter.HoldPotentialHoldTime = float.Parse(this.custom_textBox7.Text);
            parameter.OxidationPotential = float.Parse(this.custom_textBox8.Text);
            parameter.OxidationTime = float.Parse(this.custom_textBox9.Text);
            parameter.ReductionPotential = float.Parse(this.custom_textBox10.Text);
            parameter.ReductionTime = float.Parse(this.custom_textBox11.Text);
            // NumberOfCycles is a float field, so an integer entered in custom_textBox12, such as
            // 3, is stored as 3f.
            parameter.NumberOfCycles = float.Parse(this.custom_textBox12.Text);
            parameter.QuietTime = float.Parse(this.custom_textBox13.Text);
            // Sensitivity holds the combo box index, not its text; index 2 is the third entry,
            // "10mA".
            parameter.Sensitivity = this.custom_comboBox14.SelectedIndex;


            // TryParse is used because these boxes are not validated while disabled. On failure it
            // writes 0 into the field instead of throwing, so an invalid or skipped WE2 value
            // becomes 0.
            float.TryParse(this.textBox10.Text, out parameter.WE2ConstantPotential);
            float.TryParse(this.textBox11.Text, out parameter.WE2DifferencePotential);
            // Stored even while comboBox1 is disabled, so the index last shown, 3 by default from
            // IPADForm_Load, is kept.
            parameter.WE2Sensitivity = this.comboBox1.SelectedIndex;

            // The five radio buttons share groupBox2, so at most one is checked. radioButton0 to
            // radioButton4 map to WE2Mode 1 to 5, and IPADForm_Load reverses this mapping.
            if (this.radioButton0.Checked) {
                parameter.WE2Mode = 1f;
            }

            if (this.radioButton1.Checked)
            {
                parameter.WE2Mode = 2f;
            }

            if (this.radioButton2.Checked)
            {
                parameter.WE2Mode = 3f;
            }

            if (this.radioButton3.Checked)
            {
                parameter.WE2Mode = 4f;
            }

            if (this.radioButton4.Checked)
            {
                parameter.WE2Mode = 5f;
            }

            // The check box becomes 1f or 0f; IPADForm_Load treats any nonzero stored value as
            // checked.
            if (this.checkBox1.Checked)
            {
                parameter.SwapWE2WE1 = 1f;
            }
            else {

                parameter.SwapWE2WE1 = 0f;

            }

            // Filter choices are stored as list box indexes, where 0 is the first entry, "Auto".
            // IPADForm_Load selects index 0 in every list before restoring, so each list has a
            // selection, including the hidden listBox4 and listBox5.
            parameter.PotentialFilter = this.listBox1.SelectedIndex;
            parameter.WE1ConvFilter = this.listBox2.SelectedIndex;
            parameter.WE1SingleFilter = this.listBox3.SelectedIndex;
            parameter.WE2ConvFilter = this.listBox4.SelectedIndex;
            parameter.WE2SingleFilter = this.listBox5.SelectedIndex;

            // From here on, the stored parameter reflects this dialog, before anything is sent.
            TechniqueData.setIPADParameter(parameter);
        }

        /// <summary>
        /// Confirms the dialog: validate, store, send, and close only on a zero error code. Because
        /// set_parameter runs before send_parameter, a failed send leaves the new values in
        /// TechniqueData, and they reappear the next time the form loads.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (validation_parameter())
            {
                set_parameter();
                // A new IPADControl is created on each click and gets no arguments; the parameter
                // just stored through TechniqueData is the only data this method prepares for it.
                IPADControl control = new IPADControl();

                Err_Code err = control.send_parameter();
                // The disconnected case is tested first, so it gets its own message instead of the
                // per-code lookup below.
                if (err.is_equals(Err_Code.create_code_disconnectted()))
                {
                    System.Windows.Forms.MessageBox.Show(ResxConfig.get_error().GetString("error_link"));
                    return;
                }

                // Any other nonzero code selects a resource string by building its key; for
                // example, code 5 gives "ipad_error_5". The form stays open so the user can retry.
                if (err.get_code() != 0)
                {
                    System.Windows.Forms.MessageBox.Show(ResxConfig.get_error().GetString("ipad_error_" + err.get_code()));
                    return;
                }

                // Reached only when the code is 0. It ends the ShowDialog call started in
                // showForm.
                this.Close();

            }
            else {

                // Validation has already emptied each failing box, so after this message the user
                // can see which fields to re-enter.
                System.Windows.Forms.MessageBox.Show(ResxConfig.get_error().GetString("error_validation"));

            }
                

        }

        /// <summary>
        /// Closes without validating or calling set_parameter, so TechniqueData keeps whatever it
        /// held before.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {

            this.Close();
        }


        /// <summary>
        /// Replaces the designer captions of the WE2 group, its radio buttons and labels, and the
        /// swap group and check box with strings from the resource manager returned by
        /// ResxConfig.getRM. The WE1 field labels, tabs and buttons keep their designer text. It is
        /// public, though in this class only IPADForm_Load calls it.
        /// </summary>
        public void LoadString()
        {
            ResourceManager rm = ResxConfig.getRM();

            this.groupBox2.Text = rm.GetString("WE2_Mode");
            this.radioButton0.Text = rm.GetString("Off");
            this.radioButton1.Text = rm.GetString("ConstantPotential");
            this.radioButton2.Text = rm.GetString("Scan");
            this.radioButton3.Text = rm.GetString("DifferenceScan");
            this.radioButton4.Text = rm.GetString("OpenCircuitPotential");
            // label11 and radioButton1 share the ConstantPotential key, just as groupBox3 and
            // checkBox1 share SWapWE1WE2 below.
            this.label11.Text = rm.GetString("ConstantPotential");
            this.label12.Text = rm.GetString("DifferencePotential");
            this.label13.Text = rm.GetString("Sensitivity");
            this.groupBox3.Text = rm.GetString("SWapWE1WE2");
            this.checkBox1.Text = rm.GetString("SWapWE1WE2");
            this.groupBox1.Text = rm.GetString("WE1_Mode");

        }


        /// <summary>
        /// Runs when the form is first shown. It localizes captions, applies default selections,
        /// and then, if TechniqueData holds a parameter, overwrites the defaults with it. The
        /// defaults come first so that a form with no stored parameter still has every combo box
        /// and list selected, since set_parameter reads them as indexes.
        /// </summary>
        private void IPADForm_Load(object sender, EventArgs e)
        {
            LoadString();

            // custom_comboBox14 has 12 entries and comboBox1 has 13, so index 2 selects "10mA" and
            // index 3 selects "1mA".
            this.custom_comboBox14.SelectedIndex = 2;
            this.comboBox1.SelectedIndex = 3;


            this.listBox1.SelectedIndex = 0;
            this.listBox2.SelectedIndex = 0;
            this.listBox3.SelectedIndex = 0;
            this.listBox4.SelectedIndex = 0;
            this.listBox5.SelectedIndex = 0;

            // Each property read calls getIPADParameter again. Restoring expects values written by
            // set_parameter, because assigning a SelectedIndex outside a control's item count
            // throws ArgumentOutOfRangeException.
            if (TechniqueData.getIPADParameter() != null)
            {


                // Floats are turned back into text with the current culture's default format, so a
                // stored 0.5f shows as "0.5" where the decimal separator is a point.
                this.custom_textBox0.Text = TechniqueData.getIPADParameter().InitialPotential.ToString();
                this.custom_textBox1.Text = TechniqueData.getIPADParameter().InitialPotentialHoldTime.ToString();
                this.custom_textBox2.Text = TechniqueData.getIPADParameter().PeakPotential.ToString();
                this.custom_textBox3.Text = TechniqueData.getIPADParameter().ForwardScanTime.ToString();
                this.custom_textBox4.Text = TechniqueData.getIPADParameter().ReturnPotential.ToString();
                this.custom_textBox5.Text = TechniqueData.getIPADParameter().ReverseScanTime.ToString();
                this.custom_textBox6.Text = TechniqueData.getIPADParameter().HoldPotential.ToString();
                this.custom_textBox7.Text = TechniqueData.getIPADParameter().HoldPotentialHoldTime.ToString();
                this.custom_textBox8.Text = TechniqueData.getIPADParameter().OxidationPotential.ToString();
                this.custom_textBox9.Text = TechniqueData.getIPADParameter().OxidationTime.ToString();
                this.custom_textBox10.Text = TechniqueData.getIPADParameter().ReductionPotential.ToString();
                this.custom_textBox11.Text = TechniqueData.getIPADParameter().ReductionTime.ToString();
                this.custom_textBox12.Text = TechniqueData.getIPADParameter().NumberOfCycles.ToString();
                this.custom_textBox13.Text = TechniqueData.getIPADParameter().QuietTime.ToString();
                // Sensitivity and the other float-coded indexes are cast to int before use as
                // SelectedIndex, so 2f becomes 2.
                this.custom_comboBox14.SelectedIndex = (int)TechniqueData.getIPADParameter().Sensitivity;


                this.textBox10.Text = TechniqueData.getIPADParameter().WE2ConstantPotential.ToString();
                this.textBox11.Text = TechniqueData.getIPADParameter().WE2DifferencePotential.ToString();
                this.comboBox1.SelectedIndex = (int)TechniqueData.getIPADParameter().WE2Sensitivity;

                // WE2Mode 1 to 5 checks radioButton0 to radioButton4, undoing the mapping in
                // set_parameter; any other value leaves the designer's checked radioButton0 in
                // place. Setting Checked here does not raise the Click handlers, so these
                // assignments leave the Enabled state of textBox10, textBox11 and comboBox1
                // unchanged.
                if ((int)TechniqueData.getIPADParameter().WE2Mode == 1) {
                    this.radioButton0.Checked = true;
                    this.radioButton1.Checked = false;
                    this.radioButton2.Checked = false;
                    this.radioButton3.Checked = false;
                    this.radioButton4.Checked = false;

                }

                if ((int)TechniqueData.getIPADParameter().WE2Mode == 2){
                    this.radioButton0.Checked = false;
                    this.radioButton1.Checked = true;
                    this.radioButton2.Checked = false;
                    this.radioButton3.Checked = false;
                    this.radioButton4.Checked = false;

                }

                if ((int)TechniqueData.getIPADParameter().WE2Mode == 3)
                {
                    this.radioButton0.Checked = false;
                    this.radioButton1.Checked = false;
                    this.radioButton2.Checked = true;
                    this.radioButton3.Checked = false;
                    this.radioButton4.Checked = false;

                }

                if ((int)TechniqueData.getIPADParameter().WE2Mode == 4)
                {
                    this.radioButton0.Checked = false;
                    this.radioButton1.Checked = false;
                    this.radioButton2.Checked = false;
                    this.radioButton3.Checked = true;
                    this.radioButton4.Checked = false;
                }

                if ((int)TechniqueData.getIPADParameter().WE2Mode == 5)
                {
                    this.radioButton0.Checked = false;
                    this.radioButton1.Checked = false;
                    this.radioButton2.Checked = false;
                    this.radioButton3.Checked = false;
                    this.radioButton4.Checked = true;
                }

                // Only exactly 0f clears the check box; 1f or any other value checks it.
                if (TechniqueData.getIPADParameter().SwapWE2WE1 == 0f)
                {
                    this.checkBox1.Checked = false;
                }
                else {
                    this.checkBox1.Checked = true;
                }

                // These stored filter indexes replace the 0 defaults set above.
                this.listBox1.SelectedIndex = (int)TechniqueData.getIPADParameter().PotentialFilter;
                this.listBox2.SelectedIndex = (int)TechniqueData.getIPADParameter().WE1ConvFilter;
                this.listBox3.SelectedIndex = (int)TechniqueData.getIPADParameter().WE1SingleFilter;
                this.listBox4.SelectedIndex = (int)TechniqueData.getIPADParameter().WE2ConvFilter;
                this.listBox5.SelectedIndex = (int)TechniqueData.getIPADParameter().WE2SingleFilter;
            }

        }

        // Required designer variable.
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it stays null here and base.Dispose
            // alone releases the child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label14 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.radioButton4 = new System.Windows.Forms.RadioButton();
            this.radioButton3 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.radioButton0 = new System.Windows.Forms.RadioButton();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.textBox11 = new System.Windows.Forms.TextBox();
            this.textBox10 = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.custom_label0 = new System.Windows.Forms.Label();
            this.custom_textBox0 = new System.Windows.Forms.TextBox();
            this.custom_label1 = new System.Windows.Forms.Label();
            this.custom_textBox1 = new System.Windows.Forms.TextBox();
            this.custom_label2 = new System.Windows.Forms.Label();
            this.custom_textBox2 = new System.Windows.Forms.TextBox();
            this.custom_label3 = new System.Windows.Forms.Label();
            this.custom_textBox3 = new System.Windows.Forms.TextBox();
            this.custom_label4 = new System.Windows.Forms.Label();
            this.custom_textBox4 = new System.Windows.Forms.TextBox();
            this.custom_label5 = new System.Windows.Forms.Label();
            this.custom_textBox5 = new System.Windows.Forms.TextBox();
            this.custom_label6 = new System.Windows.Forms.Label();
            this.custom_textBox6 = new System.Windows.Forms.TextBox();
            this.custom_label7 = new System.Windows.Forms.Label();
            this.custom_textBox7 = new System.Windows.Forms.TextBox();
            this.custom_label8 = new System.Windows.Forms.Label();
            this.custom_textBox8 = new System.Windows.Forms.TextBox();
            this.custom_label9 = new System.Windows.Forms.Label();
            this.custom_textBox9 = new System.Windows.Forms.TextBox();
            this.custom_label10 = new System.Windows.Forms.Label();
            this.custom_textBox10 = new System.Windows.Forms.TextBox();
            this.custom_label11 = new System.Windows.Forms.Label();
            this.custom_textBox11 = new System.Windows.Forms.TextBox();
            this.custom_label12 = new System.Windows.Forms.Label();
            this.custom_textBox12 = new System.Windows.Forms.TextBox();
            this.custom_label13 = new System.Windows.Forms.Label();
            this.custom_textBox13 = new System.Windows.Forms.TextBox();
            this.custom_label14 = new System.Windows.Forms.Label();
            this.custom_comboBox14 = new System.Windows.Forms.ComboBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.listBox5 = new System.Windows.Forms.ListBox();
            this.listBox4 = new System.Windows.Forms.ListBox();
            this.listBox3 = new System.Windows.Forms.ListBox();
            this.listBox2 = new System.Windows.Forms.ListBox();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.label19 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(892, 487);
            this.tabControl1.TabIndex = 1;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.groupBox4);
            this.tabPage1.Controls.Add(this.groupBox3);
            this.tabPage1.Controls.Add(this.groupBox2);
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(884, 461);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "工作电极";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.pictureBox1);
            this.groupBox4.Controls.Add(this.label14);
            this.groupBox4.Location = new System.Drawing.Point(303, 6);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(575, 451);
            this.groupBox4.TabIndex = 3;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "描述";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(9, 14);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(560, 425);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 2;
            this.pictureBox1.TabStop = false;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(7, 298);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(0, 12);
            this.label14.TabIndex = 1;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.checkBox1);
            this.groupBox3.Location = new System.Drawing.Point(359, 157);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(346, 56);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "交换电极";
            this.groupBox3.Visible = false;
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(129, 20);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(72, 16);
            this.checkBox1.TabIndex = 0;
            this.checkBox1.Text = "交换电极";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.radioButton4);
            this.groupBox2.Controls.Add(this.radioButton3);
            this.groupBox2.Controls.Add(this.radioButton2);
            this.groupBox2.Controls.Add(this.radioButton1);
            this.groupBox2.Controls.Add(this.radioButton0);
            this.groupBox2.Controls.Add(this.label13);
            this.groupBox2.Controls.Add(this.label12);
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Controls.Add(this.comboBox1);
            this.groupBox2.Controls.Add(this.textBox11);
            this.groupBox2.Controls.Add(this.textBox10);
            this.groupBox2.Location = new System.Drawing.Point(359, 6);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(346, 145);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "WE2";
            this.groupBox2.Visible = false;
            // 
            // radioButton4
            // 
            this.radioButton4.AutoSize = true;
            this.radioButton4.Location = new System.Drawing.Point(195, 118);
            this.radioButton4.Name = "radioButton4";
            this.radioButton4.Size = new System.Drawing.Size(155, 16);
            this.radioButton4.TabIndex = 10;
            this.radioButton4.Text = "Open Circuit Potential";
            this.radioButton4.UseVisualStyleBackColor = true;
            this.radioButton4.Click += new System.EventHandler(this.radioButton4_Click);
            // 
            // radioButton3
            // 
            this.radioButton3.AutoSize = true;
            this.radioButton3.Location = new System.Drawing.Point(195, 92);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.Size = new System.Drawing.Size(113, 16);
            this.radioButton3.TabIndex = 9;
            this.radioButton3.Text = "Difference Scan";
            this.radioButton3.UseVisualStyleBackColor = true;
            this.radioButton3.Click += new System.EventHandler(this.radioButton3_Click);
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Location = new System.Drawing.Point(195, 66);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(47, 16);
            this.radioButton2.TabIndex = 8;
            this.radioButton2.Text = "Scan";
            this.radioButton2.UseVisualStyleBackColor = true;
            this.radioButton2.Click += new System.EventHandler(this.radioButton2_Click);
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Location = new System.Drawing.Point(195, 40);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(131, 16);
            this.radioButton1.TabIndex = 7;
            this.radioButton1.Text = "Constant Potential";
            this.radioButton1.UseVisualStyleBackColor = true;
            this.radioButton1.Click += new System.EventHandler(this.radioButton1_Click);
            // 
            // radioButton0
            // 
            this.radioButton0.AutoSize = true;
            this.radioButton0.Checked = true;
            this.radioButton0.Location = new System.Drawing.Point(195, 14);
            this.radioButton0.Name = "radioButton0";
            this.radioButton0.Size = new System.Drawing.Size(41, 16);
            this.radioButton0.TabIndex = 6;
            this.radioButton0.TabStop = true;
            this.radioButton0.Text = "Off";
            this.radioButton0.UseVisualStyleBackColor = true;
            this.radioButton0.Click += new System.EventHandler(this.radioButton0_Click);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(6, 100);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(71, 12);
            this.label13.TabIndex = 5;
            this.label13.Text = "Sensitivity";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(6, 67);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(125, 12);
            this.label12.TabIndex = 4;
            this.label12.Text = "Difference Potential";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(6, 32);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(113, 12);
            this.label11.TabIndex = 3;
            this.label11.Text = "Constant Potential";
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.Enabled = false;
            this.comboBox1.Items.AddRange(new object[] {
            "",
            "100mA",
            "10mA",
            "1mA",
            "100uA",
            "10uA",
            "1uA",
            "100nA",
            "10nA",
            "1nA",
            "100pA",
            "10pA",
            "1pA"});
            this.comboBox1.Location = new System.Drawing.Point(132, 97);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(57, 20);
            this.comboBox1.TabIndex = 2;
            // 
            // textBox11
            // 
            this.textBox11.Enabled = false;
            this.textBox11.Location = new System.Drawing.Point(132, 64);
            this.textBox11.Name = "textBox11";
            this.textBox11.Size = new System.Drawing.Size(57, 21);
            this.textBox11.TabIndex = 1;
            this.textBox11.Text = "0.";
            // 
            // textBox10
            // 
            this.textBox10.Enabled = false;
            this.textBox10.Location = new System.Drawing.Point(132, 32);
            this.textBox10.Name = "textBox10";
            this.textBox10.Size = new System.Drawing.Size(57, 21);
            this.textBox10.TabIndex = 0;
            this.textBox10.Text = "0.";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.custom_label0);
            this.groupBox1.Controls.Add(this.custom_textBox0);
            this.groupBox1.Controls.Add(this.custom_label1);
            this.groupBox1.Controls.Add(this.custom_textBox1);
            this.groupBox1.Controls.Add(this.custom_label2);
            this.groupBox1.Controls.Add(this.custom_textBox2);
            this.groupBox1.Controls.Add(this.custom_label3);
            this.groupBox1.Controls.Add(this.custom_textBox3);
            this.groupBox1.Controls.Add(this.custom_label4);
            this.groupBox1.Controls.Add(this.custom_textBox4);
            this.groupBox1.Controls.Add(this.custom_label5);
            this.groupBox1.Controls.Add(this.custom_textBox5);
            this.groupBox1.Controls.Add(this.custom_label6);
            this.groupBox1.Controls.Add(this.custom_textBox6);
            this.groupBox1.Controls.Add(this.custom_label7);
            this.groupBox1.Controls.Add(this.custom_textBox7);
            this.groupBox1.Controls.Add(this.custom_label8);
            this.groupBox1.Controls.Add(this.custom_textBox8);
            this.groupBox1.Controls.Add(this.custom_label9);
            this.groupBox1.Controls.Add(this.custom_textBox9);
            this.groupBox1.Controls.Add(this.custom_label10);
            this.groupBox1.Controls.Add(this.custom_textBox10);
            this.groupBox1.Controls.Add(this.custom_label11);
            this.groupBox1.Controls.Add(this.custom_textBox11);
            this.groupBox1.Controls.Add(this.custom_label12);
            this.groupBox1.Controls.Add(this.custom_textBox12);
            this.groupBox1.Controls.Add(this.custom_label13);
            this.groupBox1.Controls.Add(this.custom_textBox13);
            this.groupBox1.Controls.Add(this.custom_label14);
            this.groupBox1.Controls.Add(this.custom_comboBox14);
            this.groupBox1.Location = new System.Drawing.Point(6, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(291, 451);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "WE1";
            // 
            // custom_label0
            // 
            this.custom_label0.AutoSize = true;
            this.custom_label0.Location = new System.Drawing.Point(7, 21);
            this.custom_label0.Name = "custom_label0";
            this.custom_label0.Size = new System.Drawing.Size(71, 12);
            this.custom_label0.TabIndex = 0;
            this.custom_label0.Text = "初始电位(V)";
            // 
            // custom_textBox0
            // 
            this.custom_textBox0.Location = new System.Drawing.Point(192, 18);
            this.custom_textBox0.Name = "custom_textBox0";
            this.custom_textBox0.Size = new System.Drawing.Size(67, 21);
            this.custom_textBox0.TabIndex = 15;
            this.custom_textBox0.Text = "0";
            // 
            // custom_label1
            // 
            this.custom_label1.AutoSize = true;
            this.custom_label1.Location = new System.Drawing.Point(7, 50);
            this.custom_label1.Name = "custom_label1";
            this.custom_label1.Size = new System.Drawing.Size(119, 12);
            this.custom_label1.TabIndex = 1;
            this.custom_label1.Text = "初始电位保持时间(s)";
            // 
            // custom_textBox1
            // 
            this.custom_textBox1.Location = new System.Drawing.Point(192, 47);
            this.custom_textBox1.Name = "custom_textBox1";
            this.custom_textBox1.Size = new System.Drawing.Size(67, 21);
            this.custom_textBox1.TabIndex = 16;
            this.custom_textBox1.Text = "0";
            // 
            // custom_label2
            // 
            this.custom_label2.AutoSize = true;
            this.custom_label2.Location = new System.Drawing.Point(7, 79);
            this.custom_label2.Name = "custom_label2";
            this.custom_label2.Size = new System.Drawing.Size(59, 12);
            this.custom_label2.TabIndex = 2;
            this.custom_label2.Text = "峰电位(V)";
            // 
            // custom_textBox2
            // 
            this.custom_textBox2.Location = new System.Drawing.Point(192, 76);
            this.custom_textBox2.Name = "custom_textBox2";
            this.custom_textBox2.Size = new System.Drawing.Size(67, 21);
            this.custom_textBox2.TabIndex = 17;
            this.custom_textBox2.Text = "0";
            // 
            // custom_label3
            // 
            this.custom_label3.AutoSize = true;
            this.custom_label3.Location = new System.Drawing.Point(7, 108);
            this.custom_label3.Name = "custom_label3";
            this.custom_label3.Size = new System.Drawing.Size(95, 12);
            this.custom_label3.TabIndex = 3;
            this.custom_label3.Text = "正向扫描时间(s)";
            // 
            // custom_textBox3
            // 
            this.custom_textBox3.Location = new System.Drawing.Point(192, 105);
            this.custom_textBox3.Name = "custom_textBox3";
            this.custom_textBox3.Size = new System.Drawing.Size(67, 21);
            this.custom_textBox3.TabIndex = 18;
            this.custom_textBox3.Text = "0";
            // 
            // custom_label4
            // 
            this.custom_label4.AutoSize = true;
            this.custom_label4.Location = new System.Drawing.Point(7, 137);
            this.custom_label4.Name = "custom_label4";
            this.custom_label4.Size = new System.Drawing.Size(71, 12);
            this.custom_label4.TabIndex = 4;
            this.custom_label4.Text = "返回电位(V)";
            // 
            // custom_textBox4
            // 
            this.custom_textBox4.Location = new System.Drawing.Point(192, 134);
            this.custom_textBox4.Name = "custom_textBox4";
            this.custom_textBox4.Size = new System.Drawing.Size(67, 21);
            this.custom_textBox4.TabIndex = 19;
            this.custom_textBox4.Text = "0";
            // 
            // custom_label5
            // 
            this.custom_label5.AutoSize = true;
            this.custom_label5.Location = new System.Drawing.Point(7, 166);
            this.custom_label5.Name = "custom_label5";
            this.custom_label5.Size = new System.Drawing.Size(95, 12);
            this.custom_label5.TabIndex = 5;
            this.custom_label5.Text = "反向扫描时间(s)";
            // 
            // custom_textBox5
            // 
            this.custom_textBox5.Location = new System.Drawing.Point(192, 163);
            this.custom_textBox5.Name = "custom_textBox5";
            this.custom_textBox5.Size = new System.Drawing.Size(67, 21);
            this.custom_textBox5.TabIndex = 20;
            this.custom_textBox5.Text = "0";
            // 
            // custom_label6
            // 
            this.custom_label6.AutoSize = true;
            this.custom_label6.Location = new System.Drawing.Point(7, 195);
            this.custom_label6.Name = "custom_label6";
            this.custom_label6.Size = new System.Drawing.Size(71, 12);
            this.custom_label6.TabIndex = 6;
            this.custom_label6.Text = "返回电位(V)";
            // 
            // custom_textBox6
            // 
            this.custom_textBox6.Location = new System.Drawing.Point(192, 192);
            this.custom_textBox6.Name = "custom_textBox6";
            this.custom_textBox6.Size = new System.Drawing.Size(67, 21);
            this.custom_textBox6.TabIndex = 21;
            this.custom_textBox6.Text = "0";
            // 
            // custom_label7
            // 
            this.custom_label7.AutoSize = true;
            this.custom_label7.Location = new System.Drawing.Point(7, 224);
            this.custom_label7.Name = "custom_label7";
            this.custom_label7.Size = new System.Drawing.Size(119, 12);
            this.custom_label7.TabIndex = 7;
            this.custom_label7.Text = "保持电位保持时间(s)";
            // 
            // custom_textBox7
            // 
            this.custom_textBox7.Location = new System.Drawing.Point(192, 221);
            this.custom_textBox7.Name = "custom_textBox7";
            this.custom_textBox7.Size = new System.Drawing.Size(67, 21);
            this.custom_textBox7.TabIndex = 22;
            this.custom_textBox7.Text = "0";
            // 
            // custom_label8
            // 
            this.custom_label8.AutoSize = true;
            this.custom_label8.Location = new System.Drawing.Point(7, 253);
            this.custom_label8.Name = "custom_label8";
            this.custom_label8.Size = new System.Drawing.Size(71, 12);
            this.custom_label8.TabIndex = 8;
            this.custom_label8.Text = "氧化电位(V)";
            // 
            // custom_textBox8
            // 
            this.custom_textBox8.Location = new System.Drawing.Point(192, 250);
            this.custom_textBox8.Name = "custom_textBox8";
            this.custom_textBox8.Size = new System.Drawing.Size(67, 21);
            this.custom_textBox8.TabIndex = 23;
            this.custom_textBox8.Text = "0";
            // 
            // custom_label9
            // 
            this.custom_label9.AutoSize = true;
            this.custom_label9.Location = new System.Drawing.Point(7, 282);
            this.custom_label9.Name = "custom_label9";
            this.custom_label9.Size = new System.Drawing.Size(71, 12);
            this.custom_label9.TabIndex = 9;
            this.custom_label9.Text = "氧化时间(s)";
            // 
            // custom_textBox9
            // 
            this.custom_textBox9.Location = new System.Drawing.Point(192, 279);
            this.custom_textBox9.Name = "custom_textBox9";
            this.custom_textBox9.Size = new System.Drawing.Size(67, 21);
            this.custom_textBox9.TabIndex = 24;
            this.custom_textBox9.Text = "0";
            // 
            // custom_label10
            // 
            this.custom_label10.AutoSize = true;
            this.custom_label10.Location = new System.Drawing.Point(7, 311);
            this.custom_label10.Name = "custom_label10";
            this.custom_label10.Size = new System.Drawing.Size(71, 12);
            this.custom_label10.TabIndex = 10;
            this.custom_label10.Text = "还原电位(V)";
            // 
            // custom_textBox10
            // 
            this.custom_textBox10.Location = new System.Drawing.Point(192, 308);
            this.custom_textBox10.Name = "custom_textBox10";
            this.custom_textBox10.Size = new System.Drawing.Size(67, 21);
            this.custom_textBox10.TabIndex = 25;
            this.custom_textBox10.Text = "0";
            // 
            // custom_label11
            // 
            this.custom_label11.AutoSize = true;
            this.custom_label11.Location = new System.Drawing.Point(7, 340);
            this.custom_label11.Name = "custom_label11";
            this.custom_label11.Size = new System.Drawing.Size(77, 12);
            this.custom_label11.TabIndex = 11;
            this.custom_label11.Text = "还原时间（s)";
            // 
            // custom_textBox11
            // 
            this.custom_textBox11.Location = new System.Drawing.Point(192, 337);
            this.custom_textBox11.Name = "custom_textBox11";
            this.custom_textBox11.Size = new System.Drawing.Size(67, 21);
            this.custom_textBox11.TabIndex = 26;
            this.custom_textBox11.Text = "0";
            // 
            // custom_label12
            // 
            this.custom_label12.AutoSize = true;
            this.custom_label12.Location = new System.Drawing.Point(7, 369);
            this.custom_label12.Name = "custom_label12";
            this.custom_label12.Size = new System.Drawing.Size(53, 12);
            this.custom_label12.TabIndex = 12;
            this.custom_label12.Text = "循环次数";
            // 
            // custom_textBox12
            // 
            this.custom_textBox12.Location = new System.Drawing.Point(192, 366);
            this.custom_textBox12.Name = "custom_textBox12";
            this.custom_textBox12.Size = new System.Drawing.Size(67, 21);
            this.custom_textBox12.TabIndex = 27;
            this.custom_textBox12.Text = "1";
            // 
            // custom_label13
            // 
            this.custom_label13.AutoSize = true;
            this.custom_label13.Location = new System.Drawing.Point(7, 398);
            this.custom_label13.Name = "custom_label13";
            this.custom_label13.Size = new System.Drawing.Size(71, 12);
            this.custom_label13.TabIndex = 13;
            this.custom_label13.Text = "静止时间(s)";
            // 
            // custom_textBox13
            // 
            this.custom_textBox13.Location = new System.Drawing.Point(192, 395);
            this.custom_textBox13.Name = "custom_textBox13";
            this.custom_textBox13.Size = new System.Drawing.Size(67, 21);
            this.custom_textBox13.TabIndex = 28;
            this.custom_textBox13.Text = "1";
            // 
            // custom_label14
            // 
            this.custom_label14.AutoSize = true;
            this.custom_label14.Location = new System.Drawing.Point(7, 427);
            this.custom_label14.Name = "custom_label14";
            this.custom_label14.Size = new System.Drawing.Size(65, 12);
            this.custom_label14.TabIndex = 14;
            this.custom_label14.Text = "电流灵敏度";
            // 
            // custom_comboBox14
            // 
            this.custom_comboBox14.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.custom_comboBox14.Items.AddRange(new object[] {
            "",
            "100mA",
            "10mA",
            "1mA",
            "100uA",
            "10uA",
            "1uA",
            "100nA",
            "10nA",
            "1nA",
            "100pA",
            "10pA"});
            this.custom_comboBox14.Location = new System.Drawing.Point(192, 424);
            this.custom_comboBox14.Name = "custom_comboBox14";
            this.custom_comboBox14.Size = new System.Drawing.Size(67, 20);
            this.custom_comboBox14.TabIndex = 29;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.listBox5);
            this.tabPage2.Controls.Add(this.listBox4);
            this.tabPage2.Controls.Add(this.listBox3);
            this.tabPage2.Controls.Add(this.listBox2);
            this.tabPage2.Controls.Add(this.listBox1);
            this.tabPage2.Controls.Add(this.label19);
            this.tabPage2.Controls.Add(this.label18);
            this.tabPage2.Controls.Add(this.label17);
            this.tabPage2.Controls.Add(this.label16);
            this.tabPage2.Controls.Add(this.label15);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(884, 405);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "滤波器";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // listBox5
            // 
            this.listBox5.FormattingEnabled = true;
            this.listBox5.ItemHeight = 12;
            this.listBox5.Items.AddRange(new object[] {
            "Auto",
            "None",
            "100KHA",
            "10KHZ",
            "1KHZ",
            "100HZ",
            "10HZ",
            "1HZ",
            "0.1HZ"});
            this.listBox5.Location = new System.Drawing.Point(765, 123);
            this.listBox5.Name = "listBox5";
            this.listBox5.Size = new System.Drawing.Size(91, 172);
            this.listBox5.TabIndex = 9;
            this.listBox5.Visible = false;
            // 
            // listBox4
            // 
            this.listBox4.FormattingEnabled = true;
            this.listBox4.ItemHeight = 12;
            this.listBox4.Items.AddRange(new object[] {
            "Auto",
            "None",
            "150KHA",
            "15KHZ",
            "1.5KHZ",
            "150HZ",
            "15HZ",
            "1.5HZ",
            "0.15HZ"});
            this.listBox4.Location = new System.Drawing.Point(639, 124);
            this.listBox4.Name = "listBox4";
            this.listBox4.Size = new System.Drawing.Size(91, 172);
            this.listBox4.TabIndex = 8;
            this.listBox4.Visible = false;
            // 
            // listBox3
            // 
            this.listBox3.FormattingEnabled = true;
            this.listBox3.ItemHeight = 12;
            this.listBox3.Items.AddRange(new object[] {
            "Auto",
            "None",
            "100KHA",
            "10KHZ",
            "1KHZ",
            "100HZ",
            "10HZ",
            "1HZ",
            "0.1HZ"});
            this.listBox3.Location = new System.Drawing.Point(527, 124);
            this.listBox3.Name = "listBox3";
            this.listBox3.Size = new System.Drawing.Size(91, 172);
            this.listBox3.TabIndex = 7;
            // 
            // listBox2
            // 
            this.listBox2.FormattingEnabled = true;
            this.listBox2.ItemHeight = 12;
            this.listBox2.Items.AddRange(new object[] {
            "Auto",
            "None",
            "150KHA",
            "15KHZ",
            "1.5KHZ",
            "150HZ",
            "15HZ",
            "1.5HZ",
            "0.15HZ"});
            this.listBox2.Location = new System.Drawing.Point(392, 124);
            this.listBox2.Name = "listBox2";
            this.listBox2.Size = new System.Drawing.Size(91, 172);
            this.listBox2.TabIndex = 6;
            // 
            // listBox1
            // 
            this.listBox1.FormattingEnabled = true;
            this.listBox1.ItemHeight = 12;
            this.listBox1.Items.AddRange(new object[] {
            "Auto",
            "None",
            "100KHA",
            "10KHZ",
            "1KHZ",
            "100HZ",
            "10HZ",
            "1HZ",
            "0.1HZ"});
            this.listBox1.Location = new System.Drawing.Point(257, 124);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(91, 172);
            this.listBox1.TabIndex = 5;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(765, 108);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(107, 12);
            this.label19.TabIndex = 4;
            this.label19.Text = "WE2 Signal Filter";
            this.label19.Visible = false;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(635, 108);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(95, 12);
            this.label18.TabIndex = 3;
            this.label18.Text = "WE2 Conv Filter";
            this.label18.Visible = false;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(523, 109);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(107, 12);
            this.label17.TabIndex = 2;
            this.label17.Text = "WE1 Signal Filter";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(392, 109);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(95, 12);
            this.label16.TabIndex = 1;
            this.label16.Text = "WE1 Conv Filter";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(255, 109);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(101, 12);
            this.label15.TabIndex = 0;
            this.label15.Text = "Potential Filter";
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(524, 490);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 4;
            this.button2.Text = "取消";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(309, 490);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 3;
            this.button1.Text = "确定";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // IPADForm_CH
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(894, 517);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "IPADForm_CH";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "积分脉冲安培检测法";
            this.Load += new System.EventHandler(this.IPADForm_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        /// <summary>
        /// Holds checkBox1. The designer makes this group invisible, yet set_parameter still reads
        /// checkBox1.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.CheckBox checkBox1;
        /// <summary>
        /// Holds the WE2 mode radio buttons and inputs. It is hidden by the designer, but its
        /// controls are still read and, when enabled, validated.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton radioButton4;
        private System.Windows.Forms.RadioButton radioButton3;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.RadioButton radioButton0;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        /// <summary>
        /// WE2 sensitivity, enabled by the radioButton1, radioButton2 and radioButton3 handlers. It
        /// has one more entry, "1pA", than custom_comboBox14.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBox1;
        /// <summary>
        /// WE2 difference potential, validated from -1 to 1 only while enabled. The designer text
        /// is "0.".
        /// </summary>
        private System.Windows.Forms.TextBox textBox11;
        /// <summary>
        /// WE2 constant potential, validated from -10 to 10 only while enabled by radioButton1.
        /// </summary>
        private System.Windows.Forms.TextBox textBox10;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TabPage tabPage2;
        /// <summary>
        /// Read into WE2SingleFilter; hidden by the designer along with label19.
        /// </summary>
        private System.Windows.Forms.ListBox listBox5;
        /// <summary>
        /// Read into WE2ConvFilter; hidden by the designer along with label18.
        /// </summary>
        private System.Windows.Forms.ListBox listBox4;
        private System.Windows.Forms.ListBox listBox3;
        private System.Windows.Forms.ListBox listBox2;
        /// <summary>
        /// Read into PotentialFilter; listBox2 and listBox3 feed WE1ConvFilter and WE1SingleFilter.
        /// </summary>
        private System.Windows.Forms.ListBox listBox1;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label15;
        /// <summary>
        /// Wired to button2_Click, which closes the form without storing anything.
        /// </summary>
        private System.Windows.Forms.Button button2;
        /// <summary>
        /// Wired to button1_Click, which validates, stores, sends and closes on success.
        /// </summary>
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label custom_label0;
        /// <summary>
        /// custom_textBox0 to custom_textBox13 map, in order, to the IPADParameter fields set in
        /// set_parameter, from InitialPotential to QuietTime.
        /// </summary>
        private System.Windows.Forms.TextBox custom_textBox0;
        private System.Windows.Forms.Label custom_label1;
        private System.Windows.Forms.TextBox custom_textBox1;
        private System.Windows.Forms.Label custom_label2;
        private System.Windows.Forms.TextBox custom_textBox2;
        private System.Windows.Forms.Label custom_label3;
        private System.Windows.Forms.TextBox custom_textBox3;
        private System.Windows.Forms.Label custom_label4;
        private System.Windows.Forms.TextBox custom_textBox4;
        private System.Windows.Forms.Label custom_label5;
        private System.Windows.Forms.TextBox custom_textBox5;
        private System.Windows.Forms.Label custom_label6;
        private System.Windows.Forms.TextBox custom_textBox6;
        private System.Windows.Forms.Label custom_label7;
        private System.Windows.Forms.TextBox custom_textBox7;
        private System.Windows.Forms.Label custom_label8;
        private System.Windows.Forms.TextBox custom_textBox8;
        private System.Windows.Forms.Label custom_label9;
        private System.Windows.Forms.TextBox custom_textBox9;
        private System.Windows.Forms.Label custom_label10;
        private System.Windows.Forms.TextBox custom_textBox10;
        private System.Windows.Forms.Label custom_label11;
        private System.Windows.Forms.TextBox custom_textBox11;
        private System.Windows.Forms.Label custom_label12;
        private System.Windows.Forms.TextBox custom_textBox12;
        private System.Windows.Forms.Label custom_label13;
        private System.Windows.Forms.TextBox custom_textBox13;
        private System.Windows.Forms.Label custom_label14;
        /// <summary>
        /// WE1 sensitivity, always enabled and always read by index into Sensitivity.
        /// </summary>
        private System.Windows.Forms.ComboBox custom_comboBox14;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.PictureBox pictureBox1;

        /// <summary>
        /// Shows the form modally, and IPADForm_Load runs during this call. It returns only after
        /// button1 succeeds, button2 is pressed or the window is otherwise closed.
        /// </summary>
        public void showForm() {
            this.ShowDialog();
        }

        /// <summary>
        /// Off mode disables every WE2 input, so validation skips both WE2 boxes and set_parameter
        /// reads them with TryParse as they are.
        /// </summary>
        private void radioButton0_Click(object sender, EventArgs e)
        {
            this.textBox10.Enabled = false;
            this.textBox11.Enabled = false;
            this.comboBox1.Enabled = false;
        }

        /// <summary>
        /// Constant-potential mode enables only textBox10 and the sensitivity combo; textBox11 is
        /// turned off so it drops out of validation.
        /// </summary>
        private void radioButton1_Click(object sender, EventArgs e)
        {
            this.textBox10.Enabled = true;
            this.textBox11.Enabled = false;
            this.comboBox1.Enabled = true;
        }

        /// <summary>
        /// Only the sensitivity combo is enabled, so neither WE2 potential box is validated in this
        /// mode.
        /// </summary>
        private void radioButton2_Click(object sender, EventArgs e)
        {
            this.textBox10.Enabled = false;
            this.textBox11.Enabled = false;
            this.comboBox1.Enabled = true;
        }

        /// <summary>
        /// textBox11, with its -1 to 1 range, is the only WE2 box enabled here, alongside the
        /// sensitivity combo.
        /// </summary>
        private void radioButton3_Click(object sender, EventArgs e)
        {
            this.textBox10.Enabled = false;
            this.textBox11.Enabled = true;
            this.comboBox1.Enabled = true;
        }

        /// <summary>
        /// Leaves the same Enabled state as radioButton0: all WE2 inputs are disabled.
        /// </summary>
        private void radioButton4_Click(object sender, EventArgs e)
        {
            this.textBox10.Enabled = false;
            this.textBox11.Enabled = false;
            this.comboBox1.Enabled = false;
        }


        /// <summary>
        /// Creates every control and wires the Click and Load handlers. The field values are filled
        /// in later by IPADForm_Load when the form is shown.
        /// </summary>
        public IPADForm_CH()
        {
            InitializeComponent();
        }
    }
}
