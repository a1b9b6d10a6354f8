/*
 * A modal dialog for entering a multi-step potential program and its acquisition settings,
 * checking them, and sending them to the instrument. MPSForm_Load applies control defaults and
 * then copies any stored parameter object from TechniqueData into the controls. The OK handler
 * first runs validation_parameter, then set_parameter, which reads every control into a new
 * MPSParameter and hands it to TechniqueData. Only after that does it call
 * MPSControl.send_parameter, and it closes the form when the returned code is zero. The WE2
 * radio-button handlers enable or disable textBox10, textBox11 and comboBox1, and that enabled
 * state decides whether validation checks those two text boxes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Resources;
using SECMGUI.Properties;

namespace SECMGUI
{
    /// <summary>
    /// A fixed-size, non-maximizable dialog shown centred on screen; its controls are created in
    /// InitializeComponent, which the constructor calls.
    /// </summary>
    public class MPSForm_CH : Form
    {
        /// <summary>
        /// Container for designer components, released by Dispose; InitializeComponent never
        /// assigns it, so it stays null unless set elsewhere.
        /// </summary>
        private IContainer components = (IContainer)null;
        /// <summary>
        /// Holds two pages: tabPage1 has the electrode settings and the description picture, and
        /// tabPage2 has the filter list boxes.
        /// </summary>
        private TabControl tabControl1;
        private TabPage tabPage1;
        /// <summary>
        /// Holds the swap-electrode check box; the designer sets it Visible = false and places it
        /// at x = 713, past the 587-pixel width of its tab page.
        /// </summary>
        private GroupBox groupBox3;
        /// <summary>
        /// Checked maps to SwapWE2WE1 = 1 and unchecked maps to 0 in set_parameter; on load any
        /// nonzero stored value checks it.
        /// </summary>
        private CheckBox checkBox1;
        /// <summary>
        /// WE2 settings group, hidden like groupBox3; its radio buttons, text boxes and combo box
        /// still feed set_parameter and validation.
        /// </summary>
        private GroupBox groupBox2;
        /// <summary>
        /// The five radio buttons share groupBox2, so WinForms keeps at most one checked;
        /// radioButton0..radioButton4 map to WE2Mode 1..5.
        /// </summary>
        private RadioButton radioButton4;
        private RadioButton radioButton3;
        private RadioButton radioButton2;
        private RadioButton radioButton1;
        private RadioButton radioButton0;
        private Label label13;
        private Label label12;
        private Label label11;
        /// <summary>
        /// WE2 sensitivity list: 13 items with an empty entry at index 0, so index 3 ("1mA") is the
        /// default set on load; the index itself is stored, not the text.
        /// </summary>
        private ComboBox comboBox1;
        /// <summary>
        /// WE2 difference potential, checked against -1..1 only while enabled; radioButton3 enables
        /// it.
        /// </summary>
        private TextBox textBox11;
        /// <summary>
        /// WE2 constant potential, checked against -10..10 only while enabled; radioButton1 enables
        /// it.
        /// </summary>
        private TextBox textBox10;
        private GroupBox groupBox1;
        private TabPage tabPage2;
        /// <summary>
        /// listBox1..listBox5 each hold nine filter choices with "Auto" at index 0; their
        /// SelectedIndex values go straight into the five filter fields of MPSParameter.
        /// </summary>
        private ListBox listBox5;
        /// <summary>
        /// listBox4 and listBox5 (WE2 filters) are hidden by the designer, but their indexes are
        /// still saved and restored.
        /// </summary>
        private ListBox listBox4;
        private ListBox listBox3;
        private ListBox listBox2;
        private ListBox listBox1;
        private Label label19;
        private Label label18;
        private Label label17;
        private Label label16;
        private Label label15;
        /// <summary>
        /// Cancel: closes the dialog without validating, storing or sending anything.
        /// </summary>
        private Button button2;
        /// <summary>
        /// OK: wired to button1_Click, which validates, stores, sends and closes on success.
        /// </summary>
        private Button button1;
        private Label custom_label0;
        /// <summary>
        /// custom_textBox0..custom_textBox23 alternate potential and time: even box 2k feeds
        /// StepPotential(k+1) and odd box 2k+1 feeds StepTime(k+1), so custom_textBox13 feeds
        /// StepTime7.
        /// </summary>
        private TextBox custom_textBox0;
        private Label custom_label1;
        private TextBox custom_textBox1;
        private Label custom_label2;
        private TextBox custom_textBox2;
        private Label custom_label3;
        private TextBox custom_textBox3;
        private Label custom_label4;
        private TextBox custom_textBox4;
        private Label custom_label5;
        private TextBox custom_textBox5;
        private Label custom_label6;
        private TextBox custom_textBox6;
        private Label custom_label7;
        private TextBox custom_textBox7;
        private Label custom_label8;
        private TextBox custom_textBox8;
        private Label custom_label9;
        private TextBox custom_textBox9;
        private Label custom_label10;
        private TextBox custom_textBox10;
        private Label custom_label11;
        private TextBox custom_textBox11;
        private Label custom_label12;
        private TextBox custom_textBox12;
        private Label custom_label13;
        private TextBox custom_textBox13;
        private Label custom_label14;
        private TextBox custom_textBox14;
        private Label custom_label15;
        private TextBox custom_textBox15;
        private Label custom_label16;
        private TextBox custom_textBox16;
        private Label custom_label17;
        private TextBox custom_textBox17;
        private Label custom_label18;
        private TextBox custom_textBox18;
        private Label custom_label19;
        private TextBox custom_textBox19;
        private Label custom_label20;
        private TextBox custom_textBox20;
        private Label custom_label21;
        private TextBox custom_textBox21;
        private Label custom_label22;
        private TextBox custom_textBox22;
        private Label custom_label23;
        private TextBox custom_textBox23;
        private Label custom_label24;
        /// <summary>
        /// Initial potential, validated against -10..10 like the step potentials.
        /// </summary>
        private TextBox custom_textBox24;
        private Label custom_label25;
        /// <summary>
        /// Cycle count, validated as an integer in 1..100000 but parsed with float.Parse when
        /// stored.
        /// </summary>
        private TextBox custom_textBox25;
        private Label custom_label26;
        /// <summary>
        /// Sample interval, validated against 0.00001..0.1; the designer default is "0.001".
        /// </summary>
        private TextBox custom_textBox26;
        private Label custom_label27;
        /// <summary>
        /// Quiet time, validated against 0..100000.
        /// </summary>
        private TextBox custom_textBox27;
        private Label custom_label28;
        /// <summary>
        /// WE1 sensitivity list: 12 items with an empty entry at index 0; index 5 ("10uA") is the
        /// default set on load.
        /// </summary>
        private ComboBox custom_comboBox28;
        /// <summary>
        /// Description group on tabPage1 holding pictureBox1 and an empty label.
        /// </summary>
        private GroupBox groupBox4;
        private Label label14;
        /// <summary>
        /// Shows the embedded resource image mps, scaled with Zoom to fit the 560x373 box.
        /// </summary>
        private PictureBox pictureBox1;

        /// <summary>
        /// Checks each numeric input in turn and returns false if any fails; every failing box is
        /// emptied so the user can see which ones to re-enter.
        /// </summary>
        private bool validation_parameter()
        {
            // Starts true and is only ever set to false; no check returns early, so one pass
            // clears every bad box and not just the first.
            bool result = true;

            // Each field gets the same three checks in order: numeric parse, lower bound, upper
            // bound. Once a parse fails the box is emptied, and the range checks that follow
            // receive the empty text, but result is already false either way.
            if (!Validation.TryParseDouble(this.custom_textBox0.Text))
            {
                this.custom_textBox0.Text = "";
                result = false;
            }
            if (!Validation.InRangeLow(-10.0, this.custom_textBox0.Text))
            {
                this.custom_textBox0.Text = "";
                result = false;
            }
            if (!Validation.InRangeUpper(10.0, this.custom_textBox0.Text))
            {
                this.custom_textBox0.Text = "";
                result = false;
            }

            // Odd-numbered boxes from custom_textBox1 to custom_textBox23 are step times, allowed
            // from 0 to 10000.
            if (!Validation.TryParseDouble(this.custom_textBox1.Text))
            {
                this.custom_textBox1.Text = "";
                result = false;
            }
            if (!Validation.InRangeLow(0.0, this.custom_textBox1.Text))
            {
                this.custom_textBox1.Text = "";
                result = false;
            }
            if (!Validation.InRangeUpper(10000.0, this.custom_textBox1.Text))
            {
                this.custom_textBox1.Text = "";
                result = false;
            }

            // Even-numbered boxes from custom_textBox0 to custom_textBox22 are step potentials,
            // allowed from -10 to 10.
            if (!Validation.TryParseDouble(this.custom_textBox2.Text))
            {
                this.custom_textBox2.Text = "";
                result = false;
            }
            if (!Validation.InRangeLow(-10.0, this.custom_textBox2.Text))
            {
                this.custom_textBox2.Text = "";
                result = false;
            }
            if (!Validation.InRangeUpper(10.0, this.custom_textBox2.Text))
            {
                this.custom_textBox2.Text = "";
                result = false;
            }

            if (!Validation.TryParseDouble(this.custom_textBox3.Text))
            {
                this.custom_textBox3.Text = "";
                result = false;
            }
            if (!Validation.InRangeLow(0.0, this.custom_textBox3.Text))
            {
                this.custom_textBox3.Text = "";
                result = false;
            }
            if (!Validation.InRangeUpper(10000.0, this.custom_textBox3.Text))
            {
                this.custom_textBox3.Text = "";
                result = false;
            }

            if (!Validation.TryParseDouble(this.custom_textBox4.Text))
            {
                this.custom_textBox4.Text = "";
                result = false;
            }
            if (!Validation.InRangeLow(-10.0, this.custom_textBox4.Text))
            {
                this.custom_textBox4.Text = "";
                result = false;
            }
            if (!Validation.InRangeUpper(10.0, this.custom_textBox4.Text))
            {
                this.custom_textBox4.Text = "";
                result = false;
            }

            if (!Validation.TryParseDouble(this.custom_textBox5.Text))
            {
                this.custom_textBox5.Text = "";
                result = false;
            }
            if (!Validation.InRangeLow(0.0, this.custom_textBox5.Text))
            {
                this.custom_textBox5.Text = "";
                result = false;
            }
            if (!Validation.InRangeUpper(10000.0, this.custom_textBox5.Text))
            {
                this.custom_textBox5.Text = "";
                result = false;
            }

            if (!Validation.TryParseDouble(this.custom_textBox6.Text))
            {
                this.custom_textBox6.Text = "";
                result = false;
            }
            if (!Validation.InRangeLow(-10.0, this.custom_textBox6.Text))
            {
                this.custom_textBox6.Text = "";
                result = false;
            }
            if (!Validation.InRangeUpper(10.0, this.custom_textBox6.Text))
            {
                this.custom_textBox6.Text = "";
                result = false;
            }

            if (!Validation.TryParseDouble(this.custom_textBox7.Text))
            {
                this.custom_textBox7.Text = "";
                result = false;
            }
            if (!Validation.InRangeLow(0.0, this.custom_textBox7.Text))
            {
                this.custom_textBox7.Text = "";
                result = false;
            }
            if (!Validation.InRangeUpper(10000.0, this.custom_textBox7.Text))
            {
                this.custom_textBox7.Text = "";
                result = false;
            }

            if (!Validation.TryParseDouble(this.custom_textBox8.Text))
            {
                this.custom_textBox8.Text = "";
                result = false;
            }
            if (!Validation.InRangeLow(-10.0, this.custom_textBox8.Text))
            {
                this.custom_textBox8.Text = "";
                result = false;
            }
            if (!Validation.InRangeUpper(10.0, this.custom_textBox8.Text))
            {
                this.custom_textBox8.Text = "";
                result = false;
            }

            if (!Validation.TryParseDouble(this.custom_textBox9.Text))
            {
                this.custom_textBox9.Text = "";
                result = false;
            }
            if (!Validation.InRangeLow(0.0, this.custom_textBox9.Text))
            {
                this.custom_textBox9.Text = "";
                result = false;
            }
            if (!Validation.InRangeUpper(10000.0, this.custom_textBox9.Text))
            {
                this.custom_textBox9.Text = "";
                result = false;
            }

            if (!Validation.TryParseDouble(this.custom_textBox10.Text))
            {
                this.custom_textBox10.Text = "";
                result = false;
            }
            if (!Validation.InRangeLow(-10.0, this.custom_textBox10.Text))
            {
                this.custom_textBox10.Text = "";
                result = false;
            }
            if (!Validation.InRangeUpper(10.0, this.custom_textBox10.Text))
            {
                this.custom_textBox10.Text = "";
                result = false;
            }

            if (!Validation.TryParseDouble(this.custom_textBox11.Text))
            {
                this.custom_textBox11.Text = "";
                result = false;
            }
            if (!Validation.InRangeLow(0.0, this.custom_textBox11.Text))
            {
                this.custom_textBox11.Text = "";
                result = false;
            }
            if (!Validation.InRangeUpper(10000.0, this.custom_textBox11.Text))
            {
                this.custom_textBox11.Text = "";
                result = false;
            }

            if (!Validation.TryParseDouble(this.custom_textBox12.Text))
            {
                this.custom_textBox12.Text = "";
                result = false;
            }
            if (!Validation.InRangeLow(-10.0, this.custom_textBox12.Text))
            {
                this.custom_textBox12.Text = "";
                result = false;
            }
            if (!Validation.InRangeUpper(10.0, this.custom_textBox12.Text))
            {
                this.custom_textBox12.Text = "";
                result = false;
            }

            if (!Validation.TryParseDouble(this.custom_textBox13.Text))
            {
                this.custom_textBox13.Text = "";
                result = false;
            }
            if (!Validation.InRangeLow(0.0, this.custom_textBox13.Text))
            {
                this.custom_textBox13.Text = "";
                result = false;
            }
            if (!Validation.InRangeUpper(10000.0, this.custom_textBox13.Text))
            {
                this.custom_textBox13.Text = "";
                result = false;
            }

            if (!Validation.TryParseDouble(this.custom_textBox14.Text))
            {
                this.custom_textBox14.Text = "";
                result = false;
            }
            if (!Validation.InRangeLow(-10.0, this.custom_textBox14.Text))
            {
                this.custom_textBox14.Text = "";
                result = false;
            }
            if (!Validation.InRangeUpper(10.0, this.custom_textBox14.Text))
            {
                this.custom_textBox14.Text = "";
                result = false;
            }

            if (!Validation.TryParseDouble(this.custom_textBox15.Text))
            {
                this.custom_textBox15.Text = "";
                result = false;
            }
            if (!Validation.InRangeLow(0.0, this.custom_textBox15.Text))
            {
                this.custom_textBox15.Text = "";
                result = false;
            }
            if (!Validation.InRangeUpper(10000.0, this.custom_textBox15.Text))
            {
                this.custom_textBox15.Text = "";
                result = false;
            }

            if (!Validation.TryParseDouble(this.custom_textBox16.Text))
            {
                this.custom_textBox16.Text = "";
                result = false;
            }
            if (!Validation.InRangeLow(-10.0, this.custom_textBox16.Text))
            {
                this.custom_textBox16.Text = "";
                result = false;
            }
            if (!Validation.InRangeUpper(10.0, this.custom_textBox16.Text))
            {
                this.custom_textBox16.Text = "";
                result = false;
            }

            if (!Validation.TryParseDouble(this.custom_textBox17.Text))
            {
                this.custom_textBox17.Text = "";
                result = false;
            }
            if (!Validation.InRangeLow(0.0, this.custom_textBox17.Text))
            {
                this.custom_textBox17.Text = "";
                result = false;
            }
            if (!Validation.InRangeUpper(10000.0, this.custom_textBox17.Text))
            {
                this.custom_textBox17.Text = "";
                result = false;
            }

            if (!Validation.TryParseDouble(this.custom_textBox18.Text))
            {
                this.custom_textBox18.Text = "";
                result = false;
            }
            if (!Validation.InRangeLow(-10.0, this.custom_textBox18.Text))
            {
                this.custom_textBox18.Text = "";
                result = false;
            }
            if (!Validation.InRangeUpper(10.0, this.custom_textBox18.Text))
            {
                this.custom_textBox18.Text = "";
                result = false;
            }

            if (!Validation.TryParseDouble(this.custom_textBox19.Text))
            {
                this.custom_textBox19.Text = "";
                result = false;
            }
            if (!Validation.InRangeLow(0.0, this.custom_textBox19.Text))
            {
                this.custom_textBox19.Text = "";
                result = false;
            }
            if (!Validation.InRangeUpper(10000.0, this.custom_textBox19.Text))
            {
                this.custom_textBox19.Text = "";
                result = false;
            }

            if (!Validation.TryParseDouble(this.custom_textBox20.Text))
            {
                this.custom_textBox20.Text = "";
                result = false;
            }
            if (!Validation.InRangeLow(-10.0, this.custom_textBox20.Text))
            {
                this.custom_textBox20.Text = "";
                result = false;
            }
            if (!Validation.InRangeUpper(10.0, this.custom_textBox20.Text))
            {
                this.custom_textBox20.Text = "";
                result = false;
            }

            if (!Validation.TryParseDouble(this.custom_textBox21.Text))
            {
                this.custom_textBox21.Text = "";
                result = false;
            }
            if (!Validation.InRangeLow(0.0, this.custom_textBox21.Text))
            {
                this.custom_textBox21.Text = "";
                result = false;
            }
            if (!Validation.InRangeUpper(10000.0, this.custom_textBox21.Text))
            {
                this.custom_textBox21.Text = "";
                result = false;
            }

            if (!Validation.TryParseDouble(this.custom_textBox22.Text))
            {
                this.custom_textBox22.Text = "";
                result = false;
            }
            if (!Validation.InRangeLow(-10.0, this.custom_textBox22.Text))
            {
                this.custom_textBox22.Text = "";
                result = false;
            }
            if (!Validation.InRangeUpper(10.0, this.custom_textBox22.Text))
            {
                this.custom_textBox22.Text = "";
                result = false;
            }

            if (!Validation.TryParseDouble(this.custom_textBox23.Text))
            {
                this.custom_textBox23.Text = "";
                result = false;
            }
            if (!Validation.InRangeLow(0.0, this.custom_textBox23.Text))
            {
                this.custom_textBox23.Text = "";
                result = false;
            }
            if (!Validation.InRangeUpper(10000.0, this.custom_textBox23.Text))
            {
                this.custom_textBox23.Text = "";
                result = false;
            }

            if (!Validation.TryParseDouble(this.custom_textBox24.Text))
            {
                this.custom_textBox24.Text = "";
                result = false;
            }
            if (!Validation.InRangeLow(-10.0, this.custom_textBox24.Text))
            {
                this.custom_textBox24.Text = "";
                result = false;
            }
            if (!Validation.InRangeUpper(10.0, this.custom_textBox24.Text))
            {
                this.custom_textBox24.Text = "";
                result = false;
            }

            // This is the only field parsed as an integer, so text like "2.5" fails here even
            // though it lies within 1..100000.
            if (!Validation.TryParseInt(this.custom_textBox25.Text))
            {
                this.custom_textBox25.Text = "";
                result = false;
            }
            if (!Validation.InRangeLow(1.0, this.custom_textBox25.Text))
            {
                this.custom_textBox25.Text = "";
                result = false;
            }
            if (!Validation.InRangeUpper(100000.0, this.custom_textBox25.Text))
            {
                this.custom_textBox25.Text = "";
                result = false;
            }

            // The lower bound here is 0.00001 rather than 0, so a zero sample interval is
            // rejected; for example, "0.001" passes both bounds.
            if (!Validation.TryParseDouble(this.custom_textBox26.Text))
            {
                this.custom_textBox26.Text = "";
                result = false;
            }
            if (!Validation.InRangeLow(0.00001, this.custom_textBox26.Text))
            {
                this.custom_textBox26.Text = "";
                result = false;
            }
            if (!Validation.InRangeUpper(0.1, this.custom_textBox26.Text))
            {
                this.custom_textBox26.Text = "";
                result = false;
            }

            // Quiet time uses the wider 0..100000 range instead of the 10000 used for step times.
            if (!Validation.TryParseDouble(this.custom_textBox27.Text))
            {
                this.custom_textBox27.Text = "";
                result = false;
            }
            if (!Validation.InRangeLow(0.0, this.custom_textBox27.Text))
            {
                this.custom_textBox27.Text = "";
                result = false;
            }
            if (!Validation.InRangeUpper(100000.0, this.custom_textBox27.Text))
            {
                this.custom_textBox27.Text = "";
                result = false;
            }
            // The WE2 constant potential is checked only while its box is enabled. When disabled
            // it is skipped, and set_parameter reads it with TryParse, so non-numeric text there
            // becomes 0 instead of blocking OK.
            if (this.textBox10.Enabled)
            {
                if (!Validation.TryParseDouble(this.textBox10.Text))
                {
                    this.textBox10.Text = "";
                    result = false;
                }
                if (!Validation.InRangeLow(-10.0, this.textBox10.Text))
                {
                    this.textBox10.Text = "";
                    result = false;
                }
                if (!Validation.InRangeUpper(10.0, this.textBox10.Text))
                {
                    this.textBox10.Text = "";
                    result = false;
                }
            }
            // The difference potential has a narrower range, -1..1, than the other potentials, and
            // is checked only while enabled.
            if (this.textBox11.Enabled)
            {
                if (!Validation.TryParseDouble(this.textBox11.Text))
                {
                    this.textBox11.Text = "";
                    result = false;
                }
                if (!Validation.InRangeLow(-1.0, this.textBox11.Text))
                {
                    this.textBox11.Text = "";
                    result = false;
                }
                if (!Validation.InRangeUpper(1.0, this.textBox11.Text))
                {
                    this.textBox11.Text = "";
                    result = false;
                }
            }
            // True only when every check above passed; button1_Click must see true before
            // set_parameter runs, because set_parameter uses float.Parse, which throws on text
            // that is not a number.
            return result;
        }

        /// <summary>
        /// Builds a new MPSParameter from the current control values and hands it to
        /// TechniqueData.setMPSParameter; fields are copied one to one, with no unit conversion.
        /// </summary>
        private void set_parameter()
        {
            // A fresh object on every call, so any field not assigned below keeps whatever value
            // MPSParameter's constructor gives it.
            MPSParameter para = new MPSParameter();

            // float.Parse uses the current culture, the same text the user typed; these calls rely
            // on validation_parameter having already accepted each box.
            para.StepPotential1 = float.Parse(this.custom_textBox0.Text);
            para.StepTime1 = float.Parse(this.custom_textBox1.Text);
            para.StepPotential2 = float.Parse(this.custom_textBox2.Text);
            para.StepTime2 = float.Parse(this.custom_textBox3.Text);
            para.StepPotential3 = float.Parse(this.custom_textBox4.Text);
            para.StepTime3 = float.Parse(this.custom_textBox5.Text);
            para.StepPotential4 = float.Parse(this.custom_textBox6.Text);
            para.StepTime4 = float.Parse(this.custom_textBox7.Text);
            para.StepPotential5 = float.Parse(this.custom_textBox8.Text);
            para.StepTime5 = float.Parse(this.custom_textBox9.Text);
            para.StepPotential6 = float.Parse(this.custom_textBox10.Text);
            para.StepTime6 = float.Parse(this.custom_textBox11.Text);
            para.StepPotential7 = float.Parse(this.custom_textBox12.Text);
            para.StepTime7 = float.Parse(this.custom_textBox13.Text);
            para.StepPotential8 = float.Parse(this.custom_textBox14.Text);
            para.StepTime8 = float.Parse(this.custom_textBox15.Text);
            para.StepPotential9 = float.Parse(this.custom_textBox16.Text);
            para.StepTime9 = float.Parse(this.custom_textBox17.Text);
            para.StepPotential10 = float.Parse(this.custom_textBox18.Text);
            para.StepTime10 = float.Parse(this.custom_textBox19.Text);
            para.StepPotential11 = float.Parse(this.custom_textBox20.Text);
            para.StepTime11 = float.Parse(this.custom_textBox21.Text);
            para.StepPotential12 = float.Parse(this.custom_textBox22.Text);
            para.StepTime12 = float.Parse(this.custom_textBox23.Text);
            para.InitialPotential = float.Parse(this.custom_textBox24.Text);
            // The cycle count is stored as a float even though validation required integer text;
            // for example, "3" becomes 3f.
            para.NumberOfCycles = float.Parse(this.custom_textBox25.Text);
            para.SampleInterval = float.Parse(this.custom_textBox26.Text);
            para.QuietTime = float.Parse(this.custom_textBox27.Text);
            // The list index is stored, not the label text; index 0 is the empty entry and -1
            // would mean nothing is selected.
            para.Sensitivity = this.custom_comboBox28.SelectedIndex;

            // TryParse writes straight into the fields through out, which C# allows only for
            // fields, not properties. When the text fails to parse the field becomes 0, which
            // covers the disabled boxes that validation skipped.
            float.TryParse(this.textBox10.Text, out para.WE2ConstantPotential);
            float.TryParse(this.textBox11.Text, out para.WE2DifferencePotential);
            para.WE2Sensitivity = this.comboBox1.SelectedIndex;
            // Radio buttons map to WE2Mode 1..5 in order; if none were checked, WE2Mode keeps its
            // constructor value.
            if (radioButton0.Checked) para.WE2Mode = 1f;
            if (radioButton1.Checked) para.WE2Mode = 2f;
            if (radioButton2.Checked) para.WE2Mode = 3f;
            if (radioButton3.Checked) para.WE2Mode = 4f;
            if (radioButton4.Checked) para.WE2Mode = 5f;
            if (checkBox1.Checked) para.SwapWE2WE1 = 1f;
            else para.SwapWE2WE1 = 0f;

            // Each filter index comes straight from its list box; index 0 is "Auto", and -1 would
            // be stored if a list had no selection.
            para.PotentialFilter = this.listBox1.SelectedIndex;
            para.WE1ConvFilter = this.listBox2.SelectedIndex;
            para.WE1SingleFilter = this.listBox3.SelectedIndex;
            para.WE2ConvFilter = this.listBox4.SelectedIndex;
            para.WE2SingleFilter = this.listBox5.SelectedIndex;

            // The new parameter set replaces whatever TechniqueData held; MPSForm_Load reads it
            // back from there the next time the form opens.
            TechniqueData.setMPSParameter(para);
        }

        /// <summary>
        /// OK handler. The new parameters are stored before sending, so a failed send still leaves
        /// them in TechniqueData and the form stays open for another attempt.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (validation_parameter())
            {
                // Must come before send_parameter, which takes no arguments, so the new values are
                // already in TechniqueData when it is called.
                set_parameter();
                MPSControl mc = new MPSControl();
                Err_Code ec = mc.send_parameter();
                // Checked before the generic nonzero test so a lost connection gets its own
                // message instead of a numbered one.
                if (ec.is_equals(Err_Code.create_code_disconnectted()))
                {
                    MessageBox.Show(ResxConfig.get_error().GetString("error_link"));
                    return;
                }
                else
                {
                    // Any other nonzero code picks a message by key; for example, code 3 looks up
                    // "mps_error_3" in the error resources.
                    if (ec.get_code() != 0)
                    {
                        MessageBox.Show(ResxConfig.get_error().GetString("mps_error_" + ec.get_code()));
                        return;
                    }
                    else
                    {
                        // Closes only on code 0; every failure path returns and leaves the form
                        // open.
                        this.Close();
                    }
                }
            }
            else
            {
                // The failing boxes were already emptied by validation_parameter, so this message
                // points the user at the blank fields.
                MessageBox.Show(ResxConfig.get_error().GetString("error_validation"));
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Replaces the WE2, swap and WE1 captions with strings from the resource manager
        /// ResxConfig.getRM(); the labels and texts set by the designer for the other controls keep
        /// their values.
        /// </summary>
        public void LoadString()
        {
            // "ConstantPotential" is used twice, for radioButton1 and label11, and "SWapWE1WE2"
            // for both the group and its check box.
            this.groupBox2.Text = ResxConfig.getRM().GetString("WE2_Mode");
            this.radioButton0.Text = ResxConfig.getRM().GetString("Off");
            this.radioButton1.Text = ResxConfig.getRM().GetString("ConstantPotential");
            this.radioButton2.Text = ResxConfig.getRM().GetString("Scan");
            this.radioButton3.Text = ResxConfig.getRM().GetString("DifferenceScan");
            this.radioButton4.Text = ResxConfig.getRM().GetString("OpenCircuitPotential");

            this.label11.Text = ResxConfig.getRM().GetString("ConstantPotential");
            this.label12.Text = ResxConfig.getRM().GetString("DifferencePotential");
            this.label13.Text = ResxConfig.getRM().GetString("Sensitivity");

            this.groupBox3.Text = ResxConfig.getRM().GetString("SWapWE1WE2");
            this.checkBox1.Text = ResxConfig.getRM().GetString("SWapWE1WE2");

            this.groupBox1.Text = ResxConfig.getRM().GetString("WE1_Mode");
        }

        /// <summary>
        /// Load handler: first applies localized captions and default selections, then overwrites
        /// them from the stored parameter object if TechniqueData has one.
        /// </summary>
        private void MPSForm_Load(object sender, EventArgs e)
        {
            LoadString();
            // Defaults come first so the lists have a selection even when nothing is stored; they
            // are replaced inside the block below.
            this.custom_comboBox28.SelectedIndex = 5;
            this.comboBox1.SelectedIndex = 3;
            this.listBox1.SelectedIndex = 0;
            this.listBox2.SelectedIndex = 0;
            this.listBox3.SelectedIndex = 0;
            this.listBox4.SelectedIndex = 0;
            this.listBox5.SelectedIndex = 0;

            // getMPSParameter is called again for each field below; all reads assume it keeps
            // returning the same non-null object.
            if (TechniqueData.getMPSParameter() != null)
            {
                // Each stored float is shown with ToString in the current culture, matching the
                // float.Parse used by set_parameter.
                this.custom_textBox0.Text = (TechniqueData.getMPSParameter().StepPotential1).ToString();
                this.custom_textBox1.Text = (TechniqueData.getMPSParameter().StepTime1).ToString();
                this.custom_textBox2.Text = (TechniqueData.getMPSParameter().StepPotential2).ToString();
                this.custom_textBox3.Text = (TechniqueData.getMPSParameter().StepTime2).ToString();
                this.custom_textBox4.Text = (TechniqueData.getMPSParameter().StepPotential3).ToString();
                this.custom_textBox5.Text = (TechniqueData.getMPSParameter().StepTime3).ToString();
                this.custom_textBox6.Text = (TechniqueData.getMPSParameter().StepPotential4).ToString();
                this.custom_textBox7.Text = (TechniqueData.getMPSParameter().StepTime4).ToString();
                this.custom_textBox8.Text = (TechniqueData.getMPSParameter().StepPotential5).ToString();
                this.custom_textBox9.Text = (TechniqueData.getMPSParameter().StepTime5).ToString();
                this.custom_textBox10.Text = (TechniqueData.getMPSParameter().StepPotential6).ToString();
                this.custom_textBox11.Text = (TechniqueData.getMPSParameter().StepTime6).ToString();
                this.custom_textBox12.Text = (TechniqueData.getMPSParameter().StepPotential7).ToString();
                this.custom_textBox13.Text = (TechniqueData.getMPSParameter().StepTime7).ToString();
                this.custom_textBox14.Text = (TechniqueData.getMPSParameter().StepPotential8).ToString();
                this.custom_textBox15.Text = (TechniqueData.getMPSParameter().StepTime8).ToString();
                this.custom_textBox16.Text = (TechniqueData.getMPSParameter().StepPotential9).ToString();
                this.custom_textBox17.Text = (TechniqueData.getMPSParameter().StepTime9).ToString();
                this.custom_textBox18.Text = (TechniqueData.getMPSParameter().StepPotential10).ToString();
                this.custom_textBox19.Text = (TechniqueData.getMPSParameter().StepTime10).ToString();
                this.custom_textBox20.Text = (TechniqueData.getMPSParameter().StepPotential11).ToString();
                this.custom_textBox21.Text = (TechniqueData.getMPSParameter().StepTime11).ToString();
                this.custom_textBox22.Text = (TechniqueData.getMPSParameter().StepPotential12).ToString();
                this.custom_textBox23.Text = (TechniqueData.getMPSParameter().StepTime12).ToString();
                this.custom_textBox24.Text = (TechniqueData.getMPSParameter().InitialPotential).ToString();
                this.custom_textBox25.Text = (TechniqueData.getMPSParameter().NumberOfCycles).ToString();
                this.custom_textBox26.Text = (TechniqueData.getMPSParameter().SampleInterval).ToString();
                this.custom_textBox27.Text = (TechniqueData.getMPSParameter().QuietTime).ToString();
                // The stored value is cast to int and used as an index. WinForms throws
                // ArgumentOutOfRangeException for an index outside -1..11 on this 12-item list,
                // and outside -1..12 for comboBox1 below.
                this.custom_comboBox28.SelectedIndex = (int)TechniqueData.getMPSParameter().Sensitivity;

                this.textBox10.Text = (TechniqueData.getMPSParameter().WE2ConstantPotential).ToString();
                this.textBox11.Text = (TechniqueData.getMPSParameter().WE2DifferencePotential).ToString();
                this.comboBox1.SelectedIndex = (int)TechniqueData.getMPSParameter().WE2Sensitivity;

                // Each branch sets all five buttons explicitly. A WE2Mode outside 1..5 matches no
                // branch, leaving the designer's choice, radioButton0, checked. Setting Checked
                // does not raise the Click handlers, so the enabled state of textBox10, textBox11
                // and comboBox1 stays as the designer set it, which is disabled.
                if ((int)TechniqueData.getMPSParameter().WE2Mode == 1)
                {
                    this.radioButton0.Checked = true;
                    this.radioButton1.Checked = false;
                    this.radioButton2.Checked = false;
                    this.radioButton3.Checked = false;
                    this.radioButton4.Checked = false;
                }
                if ((int)TechniqueData.getMPSParameter().WE2Mode == 2)
                {
                    this.radioButton0.Checked = false;
                    this.radioButton1.Checked = true;
                    this.radioButton2.Checked = false;
                    this.radioButton3.Checked = false;
                    this.radioButton4.Checked = false;
                }
                if ((int)TechniqueData.getMPSParameter().WE2Mode == 3)
                {
                    this.radioButton0.Checked = false;
                    this.radioButton1.Checked = false;
                    this.radioButton2.Checked = true;
                    this.radioButton3.Checked = false;
                    this.radioButton4.Checked = false;
                }
                if ((int)TechniqueData.getMPSParameter().WE2Mode == 4)
                {
                    this.radioButton0.Checked = false;
                    this.radioButton1.Checked = false;
                    this.radioButton2.Checked = false;
                    this.radioButton3.Checked = true;
                    this.radioButton4.Checked = false;
                }
                if ((int)TechniqueData.getMPSParameter().WE2Mode == 5)
                {
                    this.radioButton0.Checked = false;
                    this.radioButton1.Checked = false;
                    this.radioButton2.Checked = false;
                    this.radioButton3.Checked = false;
                    this.radioButton4.Checked = true;
                }

                // Only an exact 0 clears the box; any other stored value, such as 1, checks it,
                // matching the 0f/1f written by set_parameter.
                if (TechniqueData.getMPSParameter().SwapWE2WE1 == 0f)
                {
                    this.checkBox1.Checked = false;
                }
                else
                {
                    this.checkBox1.Checked = true;
                }

                // Stored indexes are cast back to int; each list has nine items, so valid values
                // are -1..8.
                this.listBox1.SelectedIndex = (int)TechniqueData.getMPSParameter().PotentialFilter;
                this.listBox2.SelectedIndex = (int)TechniqueData.getMPSParameter().WE1ConvFilter;
                this.listBox3.SelectedIndex = (int)TechniqueData.getMPSParameter().WE1SingleFilter;
                this.listBox4.SelectedIndex = (int)TechniqueData.getMPSParameter().WE2ConvFilter;
                this.listBox5.SelectedIndex = (int)TechniqueData.getMPSParameter().WE2SingleFilter;

            }

        }

        /// <summary>
        /// Creates every control, sets its layout and text, and wires the Click handlers and the
        /// Load event. SuspendLayout and ResumeLayout bracket the setup so layout runs once at the
        /// end rather than after each property change. The WE2 groups, the WE2 filter lists and
        /// their labels are created with Visible = false.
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
            this.custom_textBox14 = new System.Windows.Forms.TextBox();
            this.custom_label15 = new System.Windows.Forms.Label();
            this.custom_textBox15 = new System.Windows.Forms.TextBox();
            this.custom_label16 = new System.Windows.Forms.Label();
            this.custom_textBox16 = new System.Windows.Forms.TextBox();
            this.custom_label17 = new System.Windows.Forms.Label();
            this.custom_textBox17 = new System.Windows.Forms.TextBox();
            this.custom_label18 = new System.Windows.Forms.Label();
            this.custom_textBox18 = new System.Windows.Forms.TextBox();
            this.custom_label19 = new System.Windows.Forms.Label();
            this.custom_textBox19 = new System.Windows.Forms.TextBox();
            this.custom_label20 = new System.Windows.Forms.Label();
            this.custom_textBox20 = new System.Windows.Forms.TextBox();
            this.custom_label21 = new System.Windows.Forms.Label();
            this.custom_textBox21 = new System.Windows.Forms.TextBox();
            this.custom_label22 = new System.Windows.Forms.Label();
            this.custom_textBox22 = new System.Windows.Forms.TextBox();
            this.custom_label23 = new System.Windows.Forms.Label();
            this.custom_textBox23 = new System.Windows.Forms.TextBox();
            this.custom_label24 = new System.Windows.Forms.Label();
            this.custom_textBox24 = new System.Windows.Forms.TextBox();
            this.custom_label25 = new System.Windows.Forms.Label();
            this.custom_textBox25 = new System.Windows.Forms.TextBox();
            this.custom_label26 = new System.Windows.Forms.Label();
            this.custom_textBox26 = new System.Windows.Forms.TextBox();
            this.custom_label27 = new System.Windows.Forms.Label();
            this.custom_textBox27 = new System.Windows.Forms.TextBox();
            this.custom_label28 = new System.Windows.Forms.Label();
            this.custom_comboBox28 = new System.Windows.Forms.ComboBox();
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
            this.tabControl1.Size = new System.Drawing.Size(595, 881);
            this.tabControl1.TabIndex = 1;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Controls.Add(this.groupBox4);
            this.tabPage1.Controls.Add(this.groupBox3);
            this.tabPage1.Controls.Add(this.groupBox2);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(587, 855);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "工作电极";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.pictureBox1);
            this.groupBox4.Controls.Add(this.label14);
            this.groupBox4.Location = new System.Drawing.Point(6, 462);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(575, 393);
            this.groupBox4.TabIndex = 3;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "描述";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::SECMGUI.Properties.Resources.mps;
            this.pictureBox1.Location = new System.Drawing.Point(9, 14);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(560, 373);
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
            this.groupBox3.Location = new System.Drawing.Point(713, 254);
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
            this.groupBox2.Location = new System.Drawing.Point(713, 103);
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
            this.groupBox1.Controls.Add(this.custom_textBox14);
            this.groupBox1.Controls.Add(this.custom_label15);
            this.groupBox1.Controls.Add(this.custom_textBox15);
            this.groupBox1.Controls.Add(this.custom_label16);
            this.groupBox1.Controls.Add(this.custom_textBox16);
            this.groupBox1.Controls.Add(this.custom_label17);
            this.groupBox1.Controls.Add(this.custom_textBox17);
            this.groupBox1.Controls.Add(this.custom_label18);
            this.groupBox1.Controls.Add(this.custom_textBox18);
            this.groupBox1.Controls.Add(this.custom_label19);
            this.groupBox1.Controls.Add(this.custom_textBox19);
            this.groupBox1.Controls.Add(this.custom_label20);
            this.groupBox1.Controls.Add(this.custom_textBox20);
            this.groupBox1.Controls.Add(this.custom_label21);
            this.groupBox1.Controls.Add(this.custom_textBox21);
            this.groupBox1.Controls.Add(this.custom_label22);
            this.groupBox1.Controls.Add(this.custom_textBox22);
            this.groupBox1.Controls.Add(this.custom_label23);
            this.groupBox1.Controls.Add(this.custom_textBox23);
            this.groupBox1.Controls.Add(this.custom_label24);
            this.groupBox1.Controls.Add(this.custom_textBox24);
            this.groupBox1.Controls.Add(this.custom_label25);
            this.groupBox1.Controls.Add(this.custom_textBox25);
            this.groupBox1.Controls.Add(this.custom_label26);
            this.groupBox1.Controls.Add(this.custom_textBox26);
            this.groupBox1.Controls.Add(this.custom_label27);
            this.groupBox1.Controls.Add(this.custom_textBox27);
            this.groupBox1.Controls.Add(this.custom_label28);
            this.groupBox1.Controls.Add(this.custom_comboBox28);
            this.groupBox1.Location = new System.Drawing.Point(6, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(575, 450);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "WE1";
            // 
            // custom_label0
            // 
            this.custom_label0.AutoSize = true;
            this.custom_label0.Location = new System.Drawing.Point(7, 21);
            this.custom_label0.Name = "custom_label0";
            this.custom_label0.Size = new System.Drawing.Size(53, 12);
            this.custom_label0.TabIndex = 0;
            this.custom_label0.Text = "电位1(V)";
            // 
            // custom_textBox0
            // 
            this.custom_textBox0.Location = new System.Drawing.Point(192, 18);
            this.custom_textBox0.Name = "custom_textBox0";
            this.custom_textBox0.Size = new System.Drawing.Size(67, 21);
            this.custom_textBox0.TabIndex = 29;
            this.custom_textBox0.Text = "0";
            // 
            // custom_label1
            // 
            this.custom_label1.AutoSize = true;
            this.custom_label1.Location = new System.Drawing.Point(7, 50);
            this.custom_label1.Name = "custom_label1";
            this.custom_label1.Size = new System.Drawing.Size(53, 12);
            this.custom_label1.TabIndex = 1;
            this.custom_label1.Text = "时间1(s)";
            // 
            // custom_textBox1
            // 
            this.custom_textBox1.Location = new System.Drawing.Point(192, 47);
            this.custom_textBox1.Name = "custom_textBox1";
            this.custom_textBox1.Size = new System.Drawing.Size(67, 21);
            this.custom_textBox1.TabIndex = 30;
            this.custom_textBox1.Text = "0";
            // 
            // custom_label2
            // 
            this.custom_label2.AutoSize = true;
            this.custom_label2.Location = new System.Drawing.Point(7, 79);
            this.custom_label2.Name = "custom_label2";
            this.custom_label2.Size = new System.Drawing.Size(53, 12);
            this.custom_label2.TabIndex = 2;
            this.custom_label2.Text = "电位2(V)";
            // 
            // custom_textBox2
            // 
            this.custom_textBox2.Location = new System.Drawing.Point(192, 76);
            this.custom_textBox2.Name = "custom_textBox2";
            this.custom_textBox2.Size = new System.Drawing.Size(67, 21);
            this.custom_textBox2.TabIndex = 31;
            this.custom_textBox2.Text = "0";
            // 
            // custom_label3
            // 
            this.custom_label3.AutoSize = true;
            this.custom_label3.Location = new System.Drawing.Point(7, 108);
            this.custom_label3.Name = "custom_label3";
            this.custom_label3.Size = new System.Drawing.Size(53, 12);
            this.custom_label3.TabIndex = 3;
            this.custom_label3.Text = "时间2(s)";
            // 
            // custom_textBox3
            // 
            this.custom_textBox3.Location = new System.Drawing.Point(192, 105);
            this.custom_textBox3.Name = "custom_textBox3";
            this.custom_textBox3.Size = new System.Drawing.Size(67, 21);
            this.custom_textBox3.TabIndex = 32;
            this.custom_textBox3.Text = "0";
            // 
            // custom_label4
            // 
            this.custom_label4.AutoSize = true;
            this.custom_label4.Location = new System.Drawing.Point(7, 137);
            this.custom_label4.Name = "custom_label4";
            this.custom_label4.Size = new System.Drawing.Size(53, 12);
            this.custom_label4.TabIndex = 4;
            this.custom_label4.Text = "电位3(V)";
            // 
            // custom_textBox4
            // 
            this.custom_textBox4.Location = new System.Drawing.Point(192, 134);
            this.custom_textBox4.Name = "custom_textBox4";
            this.custom_textBox4.Size = new System.Drawing.Size(67, 21);
            this.custom_textBox4.TabIndex = 33;
            this.custom_textBox4.Text = "0";
            // 
            // custom_label5
            // 
            this.custom_label5.AutoSize = true;
            this.custom_label5.Location = new System.Drawing.Point(7, 166);
            this.custom_label5.Name = "custom_label5";
            this.custom_label5.Size = new System.Drawing.Size(53, 12);
            this.custom_label5.TabIndex = 5;
            this.custom_label5.Text = "时间3(s)";
            // 
            // custom_textBox5
            // 
            this.custom_textBox5.Location = new System.Drawing.Point(192, 163);
            this.custom_textBox5.Name = "custom_textBox5";
            this.custom_textBox5.Size = new System.Drawing.Size(67, 21);
            this.custom_textBox5.TabIndex = 34;
            this.custom_textBox5.Text = "0";
            // 
            // custom_label6
            // 
            this.custom_label6.AutoSize = true;
            this.custom_label6.Location = new System.Drawing.Point(7, 195);
            this.custom_label6.Name = "custom_label6";
            this.custom_label6.Size = new System.Drawing.Size(53, 12);
            this.custom_label6.TabIndex = 6;
            this.custom_label6.Text = "电位4(V)";
            // 
            // custom_textBox6
            // 
            this.custom_textBox6.Location = new System.Drawing.Point(192, 192);
            this.custom_textBox6.Name = "custom_textBox6";
            this.custom_textBox6.Size = new System.Drawing.Size(67, 21);
            this.custom_textBox6.TabIndex = 35;
            this.custom_textBox6.Text = "0";
            // 
            // custom_label7
            // 
            this.custom_label7.AutoSize = true;
            this.custom_label7.Location = new System.Drawing.Point(7, 224);
            this.custom_label7.Name = "custom_label7";
            this.custom_label7.Size = new System.Drawing.Size(53, 12);
            this.custom_label7.TabIndex = 7;
            this.custom_label7.Text = "时间4(s)";
            // 
            // custom_textBox7
            // 
            this.custom_textBox7.Location = new System.Drawing.Point(192, 221);
            this.custom_textBox7.Name = "custom_textBox7";
            this.custom_textBox7.Size = new System.Drawing.Size(67, 21);
            this.custom_textBox7.TabIndex = 36;
            this.custom_textBox7.Text = "0";
            // 
            // custom_label8
            // 
            this.custom_label8.AutoSize = true;
            this.custom_label8.Location = new System.Drawing.Point(7, 253);
            this.custom_label8.Name = "custom_label8";
            this.custom_label8.Size = new System.Drawing.Size(53, 12);
            this.custom_label8.TabIndex = 8;
            this.custom_label8.Text = "电位5(V)";
            // 
            // custom_textBox8
            // 
            this.custom_textBox8.Location = new System.Drawing.Point(192, 250);
            this.custom_textBox8.Name = "custom_textBox8";
            this.custom_textBox8.Size = new System.Drawing.Size(67, 21);
            this.custom_textBox8.TabIndex = 37;
            this.custom_textBox8.Text = "0";
            // 
            // custom_label9
            // 
            this.custom_label9.AutoSize = true;
            this.custom_label9.Location = new System.Drawing.Point(7, 282);
            this.custom_label9.Name = "custom_label9";
            this.custom_label9.Size = new System.Drawing.Size(53, 12);
            this.custom_label9.TabIndex = 9;
            this.custom_label9.Text = "时间5(s)";
            // 
            // custom_textBox9
            // 
            this.custom_textBox9.Location = new System.Drawing.Point(192, 279);
            this.custom_textBox9.Name = "custom_textBox9";
            this.custom_textBox9.Size = new System.Drawing.Size(67, 21);
            this.custom_textBox9.TabIndex = 38;
            this.custom_textBox9.Text = "0";
            // 
            // custom_label10
            // 
            this.custom_label10.AutoSize = true;
            this.custom_label10.Location = new System.Drawing.Point(7, 311);
            this.custom_label10.Name = "custom_label10";
            this.custom_label10.Size = new System.Drawing.Size(53, 12);
            this.custom_label10.TabIndex = 10;
            this.custom_label10.Text = "电位6(V)";
            // 
            // custom_textBox10
            // 
            this.custom_textBox10.Location = new System.Drawing.Point(192, 308);
            this.custom_textBox10.Name = "custom_textBox10";
            this.custom_textBox10.Size = new System.Drawing.Size(67, 21);
            this.custom_textBox10.TabIndex = 39;
            this.custom_textBox10.Text = "0";
            // 
            // custom_label11
            // 
            this.custom_label11.AutoSize = true;
            this.custom_label11.Location = new System.Drawing.Point(7, 340);
            this.custom_label11.Name = "custom_label11";
            this.custom_label11.Size = new System.Drawing.Size(53, 12);
            this.custom_label11.TabIndex = 11;
            this.custom_label11.Text = "时间6(s)";
            // 
            // custom_textBox11
            // 
            this.custom_textBox11.Location = new System.Drawing.Point(192, 337);
            this.custom_textBox11.Name = "custom_textBox11";
            this.custom_textBox11.Size = new System.Drawing.Size(67, 21);
            this.custom_textBox11.TabIndex = 40;
            this.custom_textBox11.Text = "0";
            // 
            // custom_label12
            // 
            this.custom_label12.AutoSize = true;
            this.custom_label12.Location = new System.Drawing.Point(7, 369);
            this.custom_label12.Name = "custom_label12";
            this.custom_label12.Size = new System.Drawing.Size(53, 12);
            this.custom_label12.TabIndex = 12;
            this.custom_label12.Text = "电位7(V)";
            // 
            // custom_textBox12
            // 
            this.custom_textBox12.Location = new System.Drawing.Point(192, 366);
            this.custom_textBox12.Name = "custom_textBox12";
            this.custom_textBox12.Size = new System.Drawing.Size(67, 21);
            this.custom_textBox12.TabIndex = 41;
            this.custom_textBox12.Text = "0";
            // 
            // custom_label13
            // 
            this.custom_label13.AutoSize = true;
            this.custom_label13.Location = new System.Drawing.Point(7, 398);
            this.custom_label13.Name = "custom_label13";
            this.custom_label13.Size = new System.Drawing.Size(53, 12);
            this.custom_label13.TabIndex = 13;
            this.custom_label13.Text = "时间7(s)";
            // 
            // custom_textBox13
            // 
            this.custom_textBox13.Location = new System.Drawing.Point(192, 395);
            this.custom_textBox13.Name = "custom_textBox13";
            this.custom_textBox13.Size = new System.Drawing.Size(67, 21);
            this.custom_textBox13.TabIndex = 42;
            this.custom_textBox13.Text = "0";
            // 
            // custom_label14
            // 
            this.custom_label14.AutoSize = true;
            this.custom_label14.Location = new System.Drawing.Point(310, 21);
            this.custom_label14.Name = "custom_label14";
            this.custom_label14.Size = new System.Drawing.Size(53, 12);
            this.custom_label14.TabIndex = 14;
            this.custom_label14.Text = "电位8(V)";
            // 
            // custom_textBox14
            // 
            this.custom_textBox14.Location = new System.Drawing.Point(495, 18);
            this.custom_textBox14.Name = "custom_textBox14";
            this.custom_textBox14.Size = new System.Drawing.Size(67, 21);
            this.custom_textBox14.TabIndex = 43;
            this.custom_textBox14.Text = "0";
            // 
            // custom_label15
            // 
            this.custom_label15.AutoSize = true;
            this.custom_label15.Location = new System.Drawing.Point(310, 50);
            this.custom_label15.Name = "custom_label15";
            this.custom_label15.Size = new System.Drawing.Size(53, 12);
            this.custom_label15.TabIndex = 15;
            this.custom_label15.Text = "时间8(s)";
            // 
            // custom_textBox15
            // 
            this.custom_textBox15.Location = new System.Drawing.Point(495, 47);
            this.custom_textBox15.Name = "custom_textBox15";
            this.custom_textBox15.Size = new System.Drawing.Size(67, 21);
            this.custom_textBox15.TabIndex = 44;
            this.custom_textBox15.Text = "0";
            // 
            // custom_label16
            // 
            this.custom_label16.AutoSize = true;
            this.custom_label16.Location = new System.Drawing.Point(310, 79);
            this.custom_label16.Name = "custom_label16";
            this.custom_label16.Size = new System.Drawing.Size(53, 12);
            this.custom_label16.TabIndex = 16;
            this.custom_label16.Text = "电位9(V)";
            // 
            // custom_textBox16
            // 
            this.custom_textBox16.Location = new System.Drawing.Point(495, 76);
            this.custom_textBox16.Name = "custom_textBox16";
            this.custom_textBox16.Size = new System.Drawing.Size(67, 21);
            this.custom_textBox16.TabIndex = 45;
            this.custom_textBox16.Text = "0";
            // 
            // custom_label17
            // 
            this.custom_label17.AutoSize = true;
            this.custom_label17.Location = new System.Drawing.Point(310, 108);
            this.custom_label17.Name = "custom_label17";
            this.custom_label17.Size = new System.Drawing.Size(53, 12);
            this.custom_label17.TabIndex = 17;
            this.custom_label17.Text = "时间9(s)";
            // 
            // custom_textBox17
            // 
            this.custom_textBox17.Location = new System.Drawing.Point(495, 105);
            this.custom_textBox17.Name = "custom_textBox17";
            this.custom_textBox17.Size = new System.Drawing.Size(67, 21);
            this.custom_textBox17.TabIndex = 46;
            this.custom_textBox17.Text = "0";
            // 
            // custom_label18
            // 
            this.custom_label18.AutoSize = true;
            this.custom_label18.Location = new System.Drawing.Point(310, 137);
            this.custom_label18.Name = "custom_label18";
            this.custom_label18.Size = new System.Drawing.Size(59, 12);
            this.custom_label18.TabIndex = 18;
            this.custom_label18.Text = "电位10(V)";
            // 
            // custom_textBox18
            // 
            this.custom_textBox18.Location = new System.Drawing.Point(495, 134);
            this.custom_textBox18.Name = "custom_textBox18";
            this.custom_textBox18.Size = new System.Drawing.Size(67, 21);
            this.custom_textBox18.TabIndex = 47;
            this.custom_textBox18.Text = "0";
            // 
            // custom_label19
            // 
            this.custom_label19.AutoSize = true;
            this.custom_label19.Location = new System.Drawing.Point(310, 166);
            this.custom_label19.Name = "custom_label19";
            this.custom_label19.Size = new System.Drawing.Size(59, 12);
            this.custom_label19.TabIndex = 19;
            this.custom_label19.Text = "时间10(s)";
            // 
            // custom_textBox19
            // 
            this.custom_textBox19.Location = new System.Drawing.Point(495, 163);
            this.custom_textBox19.Name = "custom_textBox19";
            this.custom_textBox19.Size = new System.Drawing.Size(67, 21);
            this.custom_textBox19.TabIndex = 48;
            this.custom_textBox19.Text = "0";
            // 
            // custom_label20
            // 
            this.custom_label20.AutoSize = true;
            this.custom_label20.Location = new System.Drawing.Point(310, 195);
            this.custom_label20.Name = "custom_label20";
            this.custom_label20.Size = new System.Drawing.Size(59, 12);
            this.custom_label20.TabIndex = 20;
            this.custom_label20.Text = "电位11(V)";
            // 
            // custom_textBox20
            // 
            this.custom_textBox20.Location = new System.Drawing.Point(495, 192);
            this.custom_textBox20.Name = "custom_textBox20";
            this.custom_textBox20.Size = new System.Drawing.Size(67, 21);
            this.custom_textBox20.TabIndex = 49;
            this.custom_textBox20.Text = "0";
            // 
            // custom_label21
            // 
            this.custom_label21.AutoSize = true;
            this.custom_label21.Location = new System.Drawing.Point(310, 224);
            this.custom_label21.Name = "custom_label21";
            this.custom_label21.Size = new System.Drawing.Size(59, 12);
            this.custom_label21.TabIndex = 21;
            this.custom_label21.Text = "时间11(s)";
            // 
            // custom_textBox21
            // 
            this.custom_textBox21.Location = new System.Drawing.Point(495, 221);
            this.custom_textBox21.Name = "custom_textBox21";
            this.custom_textBox21.Size = new System.Drawing.Size(67, 21);
            this.custom_textBox21.TabIndex = 50;
            this.custom_textBox21.Text = "0";
            // 
            // custom_label22
            // 
            this.custom_label22.AutoSize = true;
            this.custom_label22.Location = new System.Drawing.Point(310, 253);
            this.custom_label22.Name = "custom_label22";
            this.custom_label22.Size = new System.Drawing.Size(59, 12);
            this.custom_label22.TabIndex = 22;
            this.custom_label22.Text = "电位12(V)";
            // 
            // custom_textBox22
            // 
            this.custom_textBox22.Location = new System.Drawing.Point(495, 250);
            this.custom_textBox22.Name = "custom_textBox22";
            this.custom_textBox22.Size = new System.Drawing.Size(67, 21);
            this.custom_textBox22.TabIndex = 51;
            this.custom_textBox22.Text = "0";
            // 
            // custom_label23
            // 
            this.custom_label23.AutoSize = true;
            this.custom_label23.Location = new System.Drawing.Point(310, 282);
            this.custom_label23.Name = "custom_label23";
            this.custom_label23.Size = new System.Drawing.Size(59, 12);
            this.custom_label23.TabIndex = 23;
            this.custom_label23.Text = "时间12(s)";
            // 
            // custom_textBox23
            // 
            this.custom_textBox23.Location = new System.Drawing.Point(495, 279);
            this.custom_textBox23.Name = "custom_textBox23";
            this.custom_textBox23.Size = new System.Drawing.Size(67, 21);
            this.custom_textBox23.TabIndex = 52;
            this.custom_textBox23.Text = "0";
            // 
            // custom_label24
            // 
            this.custom_label24.AutoSize = true;
            this.custom_label24.Location = new System.Drawing.Point(310, 311);
            this.custom_label24.Name = "custom_label24";
            this.custom_label24.Size = new System.Drawing.Size(71, 12);
            this.custom_label24.TabIndex = 24;
            this.custom_label24.Text = "初始电位(V)";
            // 
            // custom_textBox24
            // 
            this.custom_textBox24.Location = new System.Drawing.Point(495, 308);
            this.custom_textBox24.Name = "custom_textBox24";
            this.custom_textBox24.Size = new System.Drawing.Size(67, 21);
            this.custom_textBox24.TabIndex = 53;
            this.custom_textBox24.Text = "0";
            // 
            // custom_label25
            // 
            this.custom_label25.AutoSize = true;
            this.custom_label25.Location = new System.Drawing.Point(310, 340);
            this.custom_label25.Name = "custom_label25";
            this.custom_label25.Size = new System.Drawing.Size(53, 12);
            this.custom_label25.TabIndex = 25;
            this.custom_label25.Text = "循环次数";
            // 
            // custom_textBox25
            // 
            this.custom_textBox25.Location = new System.Drawing.Point(495, 337);
            this.custom_textBox25.Name = "custom_textBox25";
            this.custom_textBox25.Size = new System.Drawing.Size(67, 21);
            this.custom_textBox25.TabIndex = 54;
            this.custom_textBox25.Text = "1";
            // 
            // custom_label26
            // 
            this.custom_label26.AutoSize = true;
            this.custom_label26.Location = new System.Drawing.Point(310, 369);
            this.custom_label26.Name = "custom_label26";
            this.custom_label26.Size = new System.Drawing.Size(71, 12);
            this.custom_label26.TabIndex = 26;
            this.custom_label26.Text = "采样间隔(V)";
            // 
            // custom_textBox26
            // 
            this.custom_textBox26.Location = new System.Drawing.Point(495, 366);
            this.custom_textBox26.Name = "custom_textBox26";
            this.custom_textBox26.Size = new System.Drawing.Size(67, 21);
            this.custom_textBox26.TabIndex = 55;
            this.custom_textBox26.Text = "0.001";
            // 
            // custom_label27
            // 
            this.custom_label27.AutoSize = true;
            this.custom_label27.Location = new System.Drawing.Point(310, 398);
            this.custom_label27.Name = "custom_label27";
            this.custom_label27.Size = new System.Drawing.Size(71, 12);
            this.custom_label27.TabIndex = 27;
            this.custom_label27.Text = "静止时间(s)";
            // 
            // custom_textBox27
            // 
            this.custom_textBox27.Location = new System.Drawing.Point(495, 395);
            this.custom_textBox27.Name = "custom_textBox27";
            this.custom_textBox27.Size = new System.Drawing.Size(67, 21);
            this.custom_textBox27.TabIndex = 56;
            this.custom_textBox27.Text = "1";
            // 
            // custom_label28
            // 
            this.custom_label28.AutoSize = true;
            this.custom_label28.Location = new System.Drawing.Point(310, 427);
            this.custom_label28.Name = "custom_label28";
            this.custom_label28.Size = new System.Drawing.Size(65, 12);
            this.custom_label28.TabIndex = 28;
            this.custom_label28.Text = "电流灵敏度";
            // 
            // custom_comboBox28
            // 
            this.custom_comboBox28.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.custom_comboBox28.Items.AddRange(new object[] {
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
            this.custom_comboBox28.Location = new System.Drawing.Point(495, 424);
            this.custom_comboBox28.Name = "custom_comboBox28";
            this.custom_comboBox28.Size = new System.Drawing.Size(67, 20);
            this.custom_comboBox28.TabIndex = 57;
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
            this.button2.Location = new System.Drawing.Point(351, 883);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 4;
            this.button2.Text = "取消";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(136, 883);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 3;
            this.button1.Text = "确定";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // MPSForm_CH
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(597, 907);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "MPSForm_CH";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "多电位阶跃法";
            this.Load += new System.EventHandler(this.MPSForm_Load);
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

        /// <summary>
        /// Releases the components container when called with disposing = true, then lets the base
        /// class release the controls.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Opens the form modally; the call does not return until the form closes, and the
        /// DialogResult is discarded.
        /// </summary>
        public void showForm()
        {
            this.ShowDialog();
        }

        /// <summary>
        /// Off (WE2Mode 1): disables all WE2 inputs, so validation skips both WE2 text boxes.
        /// </summary>
        private void radioButton0_Click(object sender, EventArgs e)
        {
            this.textBox10.Enabled = false;
            this.textBox11.Enabled = false;
            this.comboBox1.Enabled = false;
        }

        /// <summary>
        /// Constant potential (WE2Mode 2): enables only the constant-potential box and the WE2
        /// sensitivity list.
        /// </summary>
        private void radioButton1_Click(object sender, EventArgs e)
        {
            this.textBox10.Enabled = true;
            this.textBox11.Enabled = false;
            this.comboBox1.Enabled = true;
        }

        /// <summary>
        /// Scan (WE2Mode 3): neither WE2 potential box is used; only sensitivity stays enabled.
        /// </summary>
        private void radioButton2_Click(object sender, EventArgs e)
        {
            this.textBox10.Enabled = false;
            this.textBox11.Enabled = false;
            this.comboBox1.Enabled = true;
        }

        /// <summary>
        /// Difference scan (WE2Mode 4): enables the difference-potential box, checked against
        /// -1..1, and the sensitivity list.
        /// </summary>
        private void radioButton3_Click(object sender, EventArgs e)
        {
            this.textBox10.Enabled = false;
            this.textBox11.Enabled = true;
            this.comboBox1.Enabled = true;
        }

        /// <summary>
        /// Open circuit (WE2Mode 5): disables all WE2 inputs like Off, so neither WE2 text box is
        /// validated.
        /// </summary>
        private void radioButton4_Click(object sender, EventArgs e)
        {
            this.textBox10.Enabled = false;
            this.textBox11.Enabled = false;
            this.comboBox1.Enabled = false;
        }

        /// <summary>
        /// Only builds the controls; values are filled in later by MPSForm_Load when the form is
        /// shown.
        /// </summary>
        public MPSForm_CH()
        {
            InitializeComponent();
        }

    }
}
