/*
 * Collects the settings for a multi current step run through a modal dialog and hands them to the
 * rest of the program. When the form loads, the fields show designer defaults, or the values of
 * the MCSParameter already held by TechniqueData if there is one. The WE2 mode radio buttons
 * switch which WE2 inputs are enabled, and that Enabled state also decides which WE2 boxes
 * validation_parameter checks. Pressing OK validates every field, builds a new MCSParameter,
 * stores it in TechniqueData and then asks MCSControl to send the parameters. The dialog closes
 * only after a successful send or on Cancel.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using ZedGraph;

namespace SECMGUI
{
    public partial class MCSForm_EN : Form
    {
        /// <summary>
        /// ShowDialog blocks the caller until the form closes, so any code after showForm runs only
        /// after OK or Cancel has finished.
        /// </summary>
        public void showForm()
        {
            this.ShowDialog();
        }

        /// <summary>
        /// Off mode uses none of the WE2 inputs, so the constant potential box, the difference
        /// potential box and the sensitivity list are all disabled.
        /// </summary>
        private void radioButton0_Click(object sender, EventArgs e)
        {
            this.textBox10.Enabled = false;
            this.textBox11.Enabled = false;
            this.comboBox1.Enabled = false;
        }

        /// <summary>
        /// Constant Potential needs a fixed potential and a sensitivity, so textBox10 and comboBox1
        /// are enabled and the difference box stays disabled.
        /// </summary>
        private void radioButton1_Click(object sender, EventArgs e)
        {
            this.textBox10.Enabled = true;
            this.textBox11.Enabled = false;
            this.comboBox1.Enabled = true;
        }

        /// <summary>
        /// Scan needs only a sensitivity, so comboBox1 is the only WE2 input that is enabled.
        /// </summary>
        private void radioButton2_Click(object sender, EventArgs e)
        {
            this.textBox10.Enabled = false;
            this.textBox11.Enabled = false;
            this.comboBox1.Enabled = true;
        }

        /// <summary>
        /// Difference Scan needs an offset and a sensitivity, so textBox11 and comboBox1 are
        /// enabled and the constant potential box is disabled.
        /// </summary>
        private void radioButton3_Click(object sender, EventArgs e)
        {
            this.textBox10.Enabled = false;
            this.textBox11.Enabled = true;
            this.comboBox1.Enabled = true;
        }

        /// <summary>
        /// Open Circuit Potential takes no WE2 inputs, so all three are disabled, the same as Off.
        /// </summary>
        private void radioButton4_Click(object sender, EventArgs e)
        {
            this.textBox10.Enabled = false;
            this.textBox11.Enabled = false;
            this.comboBox1.Enabled = false;
        }

        /// <summary>
        /// InitializeComponent builds every control, sets its default text and wires the Click and
        /// Load handlers. No stored parameters are read until MCSForm_Load runs.
        /// </summary>
        public MCSForm_EN()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns true only if every field passes its checks. All fields are checked and there is
        /// no early return, so one press of OK clears every bad field at once. This lets the user
        /// see all rejected inputs together.
        /// </summary>
        private bool validation_parameter()
        {
            // Starts as true and is only ever set to false, so any single failed check makes the
            // whole result false.
            bool res = true;

            // Each field gets three checks in a row: it must parse, it must pass the low bound,
            // and it must pass the upper bound. A failed check empties the box, and the later
            // checks for that field then run on the emptied text. Step current fields
            // (custom_textBox0, 2, 4 and so on up to 22) use the bounds -0.2 and 0.2.
            if (!Validation.TryParseDouble(this.custom_textBox0.Text))
            {
                this.custom_textBox0.Text = "";
                res = false;
            }
            if (!Validation.InRangeLow(-0.2, this.custom_textBox0.Text))
            {
                this.custom_textBox0.Text = "";
                res = false;
            }
            if (!Validation.InRangeUpper(0.2, this.custom_textBox0.Text))
            {
                this.custom_textBox0.Text = "";
                res = false;
            }

            // Step time fields (custom_textBox1, 3, 5 and so on up to 23) use the bounds 0 and
            // 10000.
            if (!Validation.TryParseDouble(this.custom_textBox1.Text))
            {
                this.custom_textBox1.Text = "";
                res = false;
            }
            if (!Validation.InRangeLow(0, this.custom_textBox1.Text))
            {
                this.custom_textBox1.Text = "";
                res = false;
            }
            if (!Validation.InRangeUpper(10000, this.custom_textBox1.Text))
            {
                this.custom_textBox1.Text = "";
                res = false;
            }

            if (!Validation.TryParseDouble(this.custom_textBox2.Text))
            {
                this.custom_textBox2.Text = "";
                res = false;
            }
            if (!Validation.InRangeLow(-0.2, this.custom_textBox2.Text))
            {
                this.custom_textBox2.Text = "";
                res = false;
            }
            if (!Validation.InRangeUpper(0.2, this.custom_textBox2.Text))
            {
                this.custom_textBox2.Text = "";
                res = false;
            }

            if (!Validation.TryParseDouble(this.custom_textBox3.Text))
            {
                this.custom_textBox3.Text = "";
                res = false;
            }
            if (!Validation.InRangeLow(0, this.custom_textBox3.Text))
            {
                this.custom_textBox3.Text = "";
                res = false;
            }
            if (!Validation.InRangeUpper(10000, this.custom_textBox3.Text))
            {
                this.custom_textBox3.Text = "";
                res = false;
            }

            if (!Validation.TryParseDouble(this.custom_textBox4.Text))
            {
                this.custom_textBox4.Text = "";
                res = false;
            }
            if (!Validation.InRangeLow(-0.2, this.custom_textBox4.Text))
            {
                this.custom_textBox4.Text = "";
                res = false;
            }
            if (!Validation.InRangeUpper(0.2, this.custom_textBox4.Text))
            {
                this.custom_textBox4.Text = "";
                res = false;
            }

            if (!Validation.TryParseDouble(this.custom_textBox5.Text))
            {
                this.custom_textBox5.Text = "";
                res = false;
            }
            if (!Validation.InRangeLow(0, this.custom_textBox5.Text))
            {
                this.custom_textBox5.Text = "";
                res = false;
            }
            if (!Validation.InRangeUpper(10000, this.custom_textBox5.Text))
            {
                this.custom_textBox5.Text = "";
                res = false;
            }

            if (!Validation.TryParseDouble(this.custom_textBox6.Text))
            {
                this.custom_textBox6.Text = "";
                res = false;
            }
            if (!Validation.InRangeLow(-0.2, this.custom_textBox6.Text))
            {
                this.custom_textBox6.Text = "";
                res = false;
            }
            if (!Validation.InRangeUpper(0.2, this.custom_textBox6.Text))
            {
                this.custom_textBox6.Text = "";
                res = false;
            }

            if (!Validation.TryParseDouble(this.custom_textBox7.Text))
            {
                this.custom_textBox7.Text = "";
                res = false;
            }
            if (!Validation.InRangeLow(0, this.custom_textBox7.Text))
            {
                this.custom_textBox7.Text = "";
                res = false;
            }
            if (!Validation.InRangeUpper(10000, this.custom_textBox7.Text))
            {
                this.custom_textBox7.Text = "";
                res = false;
            }

            if (!Validation.TryParseDouble(this.custom_textBox8.Text))
            {
                this.custom_textBox8.Text = "";
                res = false;
            }
            if (!Validation.InRangeLow(-0.2, this.custom_textBox8.Text))
            {
                this.custom_textBox8.Text = "";
                res = false;
            }
            if (!Validation.InRangeUpper(0.2, this.custom_textBox8.Text))
            {
                this.custom_textBox8.Text = "";
                res = false;
            }

            if (!Validation.TryParseDouble(this.custom_textBox9.Text))
            {
                this.custom_textBox9.Text = "";
                res = false;
            }
            if (!Validation.InRangeLow(0, this.custom_textBox9.Text))
            {
                this.custom_textBox9.Text = "";
                res = false;
            }
            if (!Validation.InRangeUpper(10000, this.custom_textBox9.Text))
            {
                this.custom_textBox9.Text = "";
                res = false;
            }

            if (!Validation.TryParseDouble(this.custom_textBox10.Text))
            {
                this.custom_textBox10.Text = "";
                res = false;
            }
            if (!Validation.InRangeLow(-0.2, this.custom_textBox10.Text))
            {
                this.custom_textBox10.Text = "";
                res = false;
            }
            if (!Validation.InRangeUpper(0.2, this.custom_textBox10.Text))
            {
                this.custom_textBox10.Text = "";
                res = false;
            }

            if (!Validation.TryParseDouble(this.custom_textBox11.Text))
            {
                this.custom_textBox11.Text = "";
                res = false;
            }
            if (!Validation.InRangeLow(0, this.custom_textBox11.Text))
            {
                this.custom_textBox11.Text = "";
                res = false;
            }
            if (!Validation.InRangeUpper(10000, this.custom_textBox11.Text))
            {
                this.custom_textBox11.Text = "";
                res = false;
            }

            if (!Validation.TryParseDouble(this.custom_textBox12.Text))
            {
                this.custom_textBox12.Text = "";
                res = false;
            }
            if (!Validation.InRangeLow(-0.2, this.custom_textBox12.Text))
            {
                this.custom_textBox12.Text = "";
                res = false;
            }
            if (!Validation.InRangeUpper(0.2, this.custom_textBox12.Text))
            {
                this.custom_textBox12.Text = "";
                res = false;
            }

            if (!Validation.TryParseDouble(this.custom_textBox13.Text))
            {
                this.custom_textBox13.Text = "";
                res = false;
            }
            if (!Validation.InRangeLow(0, this.custom_textBox13.Text))
            {
                this.custom_textBox13.Text = "";
                res = false;
            }
            if (!Validation.InRangeUpper(10000, this.custom_textBox13.Text))
            {
                this.custom_textBox13.Text = "";
                res = false;
            }

            if (!Validation.TryParseDouble(this.custom_textBox14.Text))
            {
                this.custom_textBox14.Text = "";
                res = false;
            }
            if (!Validation.InRangeLow(-0.2, this.custom_textBox14.Text))
            {
                this.custom_textBox14.Text = "";
                res = false;
            }
            if (!Validation.InRangeUpper(0.2, this.custom_textBox14.Text))
            {
                this.custom_textBox14.Text = "";
                res = false;
            }

            if (!Validation.TryParseDouble(this.custom_textBox15.Text))
            {
                this.custom_textBox15.Text = "";
                res = false;
            }
            if (!Validation.InRangeLow(0, this.custom_textBox15.Text))
            {
                this.custom_textBox15.Text = "";
                res = false;
            }
            if (!Validation.InRangeUpper(10000, this.custom_textBox15.Text))
            {
                this.custom_textBox15.Text = "";
                res = false;
            }

            if (!Validation.TryParseDouble(this.custom_textBox16.Text))
            {
                this.custom_textBox16.Text = "";
                res = false;
            }
            if (!Validation.InRangeLow(-0.2, this.custom_textBox16.Text))
            {
                this.custom_textBox16.Text = "";
                res = false;
            }
            if (!Validation.InRangeUpper(0.2, this.custom_textBox16.Text))
            {
                this.custom_textBox16.Text = "";
                res = false;
            }

            if (!Validation.TryParseDouble(this.custom_textBox17.Text))
            {
                this.custom_textBox17.Text = "";
                res = false;
            }
            if (!Validation.InRangeLow(0, this.custom_textBox17.Text))
            {
                this.custom_textBox17.Text = "";
                res = false;
            }
            if (!Validation.InRangeUpper(10000, this.custom_textBox17.Text))
            {
                this.custom_textBox17.Text = "";
                res = false;
            }

            if (!Validation.TryParseDouble(this.custom_textBox18.Text))
            {
                this.custom_textBox18.Text = "";
                res = false;
            }
            if (!Validation.InRangeLow(-0.2, this.custom_textBox18.Text))
            {
                this.custom_textBox18.Text = "";
                res = false;
            }
            if (!Validation.InRangeUpper(0.2, this.custom_textBox18.Text))
            {
                this.custom_textBox18.Text = "";
                res = false;
            }

            if (!Validation.TryParseDouble(this.custom_textBox19.Text))
            {
                this.custom_textBox19.Text = "";
                res = false;
            }
            if (!Validation.InRangeLow(0, this.custom_textBox19.Text))
            {
                this.custom_textBox19.Text = "";
                res = false;
            }
            if (!Validation.InRangeUpper(10000, this.custom_textBox19.Text))
            {
                this.custom_textBox19.Text = "";
                res = false;
            }

            if (!Validation.TryParseDouble(this.custom_textBox20.Text))
            {
                this.custom_textBox20.Text = "";
                res = false;
            }
            if (!Validation.InRangeLow(-0.2, this.custom_textBox20.Text))
            {
                this.custom_textBox20.Text = "";
                res = false;
            }
            if (!Validation.InRangeUpper(0.2, this.custom_textBox20.Text))
            {
                this.custom_textBox20.Text = "";
                res = false;
            }

            if (!Validation.TryParseDouble(this.custom_textBox21.Text))
            {
                this.custom_textBox21.Text = "";
                res = false;
            }
            if (!Validation.InRangeLow(0, this.custom_textBox21.Text))
            {
                this.custom_textBox21.Text = "";
                res = false;
            }
            if (!Validation.InRangeUpper(10000, this.custom_textBox21.Text))
            {
                this.custom_textBox21.Text = "";
                res = false;
            }

            if (!Validation.TryParseDouble(this.custom_textBox22.Text))
            {
                this.custom_textBox22.Text = "";
                res = false;
            }
            if (!Validation.InRangeLow(-0.2, this.custom_textBox22.Text))
            {
                this.custom_textBox22.Text = "";
                res = false;
            }
            if (!Validation.InRangeUpper(0.2, this.custom_textBox22.Text))
            {
                this.custom_textBox22.Text = "";
                res = false;
            }

            if (!Validation.TryParseDouble(this.custom_textBox23.Text))
            {
                this.custom_textBox23.Text = "";
                res = false;
            }
            if (!Validation.InRangeLow(0, this.custom_textBox23.Text))
            {
                this.custom_textBox23.Text = "";
                res = false;
            }
            if (!Validation.InRangeUpper(10000, this.custom_textBox23.Text))
            {
                this.custom_textBox23.Text = "";
                res = false;
            }

            // The cycle count is the only custom field checked with TryParseInt rather than
            // TryParseDouble, and its bounds are 1 and 100000.
            if (!Validation.TryParseInt(this.custom_textBox24.Text))
            {
                this.custom_textBox24.Text = "";
                res = false;
            }
            if (!Validation.InRangeLow(1, this.custom_textBox24.Text))
            {
                this.custom_textBox24.Text = "";
                res = false;
            }
            if (!Validation.InRangeUpper(100000, this.custom_textBox24.Text))
            {
                this.custom_textBox24.Text = "";
                res = false;
            }

            // The sample interval uses the narrowest bounds on the form, 0.00001 and 0.1. The
            // designer default of 0.001 lies between them.
            if (!Validation.TryParseDouble(this.custom_textBox25.Text))
            {
                this.custom_textBox25.Text = "";
                res = false;
            }
            if (!Validation.InRangeLow(0.00001, this.custom_textBox25.Text))
            {
                this.custom_textBox25.Text = "";
                res = false;
            }
            if (!Validation.InRangeUpper(0.1, this.custom_textBox25.Text))
            {
                this.custom_textBox25.Text = "";
                res = false;
            }

            // Quiet time uses the bounds 0 and 100000. The designer default text "1   " has
            // trailing spaces and is passed to the Validation calls exactly as written.
            if (!Validation.TryParseDouble(this.custom_textBox26.Text))
            {
                this.custom_textBox26.Text = "";
                res = false;
            }
            if (!Validation.InRangeLow(0, this.custom_textBox26.Text))
            {
                this.custom_textBox26.Text = "";
                res = false;
            }
            if (!Validation.InRangeUpper(100000, this.custom_textBox26.Text))
            {
                this.custom_textBox26.Text = "";
                res = false;
            }

            // The high limit uses the bounds -10 and 10. The two limits are each checked on their
            // own, and no comparison between them is made here.
            if (!Validation.TryParseDouble(this.custom_textBox27.Text))
            {
                this.custom_textBox27.Text = "";
                res = false;
            }
            if (!Validation.InRangeLow(-10, this.custom_textBox27.Text))
            {
                this.custom_textBox27.Text = "";
                res = false;
            }
            if (!Validation.InRangeUpper(10, this.custom_textBox27.Text))
            {
                this.custom_textBox27.Text = "";
                res = false;
            }

            // The low limit uses the same -10 to 10 bounds as the high limit. Its designer default
            // is -5.
            if (!Validation.TryParseDouble(this.custom_textBox28.Text))
            {
                this.custom_textBox28.Text = "";
                res = false;
            }
            if (!Validation.InRangeLow(-10, this.custom_textBox28.Text))
            {
                this.custom_textBox28.Text = "";
                res = false;
            }
            if (!Validation.InRangeUpper(10, this.custom_textBox28.Text))
            {
                this.custom_textBox28.Text = "";
                res = false;
            }

            // textBox10 is checked only while it is enabled. In practice that means only after the
            // Constant Potential radio button has been clicked. When it is disabled, its text is
            // not validated at all.
            if (this.textBox10.Enabled)
            {
                if (!Validation.TryParseDouble(this.textBox10.Text))
                {
                    this.textBox10.Text = "";
                    res = false;
                }
                if (!Validation.InRangeLow(-10, this.textBox10.Text))
                {
                    this.textBox10.Text = "";
                    res = false;
                }
                if (!Validation.InRangeUpper(10, this.textBox10.Text))
                {
                    this.textBox10.Text = "";
                    res = false;
                }
            }

            // The difference potential is checked only while textBox11 is enabled, which follows a
            // click on Difference Scan. Its bounds are -1 and 1, which are tighter than the -10 to
            // 10 used for the constant potential.
            if (this.textBox11.Enabled)
            {
                if (!Validation.TryParseDouble(this.textBox11.Text))
                {
                    this.textBox11.Text = "";
                    res = false;
                }
                if (!Validation.InRangeLow(-1, this.textBox11.Text))
                {
                    this.textBox11.Text = "";
                    res = false;
                }
                if (!Validation.InRangeUpper(1, this.textBox11.Text))
                {
                    this.textBox11.Text = "";
                    res = false;
                }
            }

            // Returning false leaves the emptied boxes on screen; button1_Click then shows the
            // validation message and keeps the dialog open.
            return res;
        }

        /// <summary>
        /// Copies every control into a new MCSParameter and stores it through
        /// TechniqueData.setMCSParameter. It must only run after validation_parameter has returned
        /// true. Every custom box is read with float.Parse, which throws a FormatException on empty
        /// or unreadable text.
        /// </summary>
        private void set_parameter()
        {
            // A new object is built on each call, so values are never partly merged into the
            // previously stored parameters.
            MCSParameter p = new MCSParameter();
            // float.Parse uses the current culture and allows surrounding white space. For
            // example, the quiet time default "1   " becomes 1, and "-0.05" in custom_textBox0
            // becomes -0.05.
            p.StepCurrent1 = float.Parse(this.custom_textBox0.Text);
            p.StepTime1 = float.Parse(this.custom_textBox1.Text);
            p.StepCurrent2 = float.Parse(this.custom_textBox2.Text);
            p.StepTime2 = float.Parse(this.custom_textBox3.Text);
            p.StepCurrent3 = float.Parse(this.custom_textBox4.Text);
            p.StepTime3 = float.Parse(this.custom_textBox5.Text);
            p.StepCurrent4 = float.Parse(this.custom_textBox6.Text);
            p.StepTime4 = float.Parse(this.custom_textBox7.Text);
            p.StepCurrent5 = float.Parse(this.custom_textBox8.Text);
            p.StepTime5 = float.Parse(this.custom_textBox9.Text);
            p.StepCurrent6 = float.Parse(this.custom_textBox10.Text);
            p.StepTime6 = float.Parse(this.custom_textBox11.Text);
            p.StepCurrent7 = float.Parse(this.custom_textBox12.Text);
            p.StepTime7 = float.Parse(this.custom_textBox13.Text);
            p.StepCurrent8 = float.Parse(this.custom_textBox14.Text);
            p.StepTime8 = float.Parse(this.custom_textBox15.Text);
            p.StepCurrent9 = float.Parse(this.custom_textBox16.Text);
            p.StepTime9 = float.Parse(this.custom_textBox17.Text);
            p.StepCurrent10 = float.Parse(this.custom_textBox18.Text);
            p.StepTime10 = float.Parse(this.custom_textBox19.Text);
            p.StepCurrent11 = float.Parse(this.custom_textBox20.Text);
            p.StepTime11 = float.Parse(this.custom_textBox21.Text);
            p.StepCurrent12 = float.Parse(this.custom_textBox22.Text);
            p.StepTime12 = float.Parse(this.custom_textBox23.Text);
            // The cycle count has already been checked as an integer but is stored as a float. For
            // example, "3" is stored as 3f.
            p.NumberOfCycles = float.Parse(this.custom_textBox24.Text);
            p.SampleInterval = float.Parse(this.custom_textBox25.Text);
            p.QuietTime = float.Parse(this.custom_textBox26.Text);
            p.HighLimitPotential = float.Parse(this.custom_textBox27.Text);
            p.LowLimitPotential = float.Parse(this.custom_textBox28.Text);
            // Both WE2 potential boxes are parsed whatever mode is selected, so their text is
            // stored even when the mode does not use them. Text that cannot be read is stored as 0.
            float we2Constant;
            float we2Difference;
            float.TryParse(this.textBox10.Text, out we2Constant);
            float.TryParse(this.textBox11.Text, out we2Difference);
            p.WE2ConstantPotential = we2Constant;
            p.WE2DifferencePotential = we2Difference;
            // Sensitivity is stored as the list position, not the text. Index 0 is the empty entry
            // and index 3 is "1mA", so reordering comboBox1's items changes what a stored value
            // means.
            p.WE2Sensitivity = this.comboBox1.SelectedIndex;
            // The radio buttons share groupBox2, so at most one is checked. Off to Open Circuit
            // Potential map to modes 1 to 5 in order. If none is checked, WE2Mode keeps whatever
            // value MCSParameter starts with.
            if (this.radioButton0.Checked)
            {
                p.WE2Mode = 1;
            }
            if (this.radioButton1.Checked)
            {
                p.WE2Mode = 2;
            }
            if (this.radioButton2.Checked)
            {
                p.WE2Mode = 3;
            }
            if (this.radioButton3.Checked)
            {
                p.WE2Mode = 4;
            }
            if (this.radioButton4.Checked)
            {
                p.WE2Mode = 5;
            }
            // The swap flag is stored as 1 or 0 rather than as a bool. MCSForm_Load reads any
            // value other than 0 as checked.
            if (this.checkBox1.Checked)
            {
                p.SwapWE2WE1 = 1;
            }
            else
            {
                p.SwapWE2WE1 = 0;
            }
            // Each filter is stored as the list index, where 0 is Auto and 1 is None. MCSForm_Load
            // selects index 0 in every list, so these values start at 0 rather than -1 unless the
            // user clears a selection.
            p.PotentialFilter = this.listBox1.SelectedIndex;
            p.WE1ConvFilter = this.listBox2.SelectedIndex;
            p.WE1SingleFilter = this.listBox3.SelectedIndex;
            p.WE2ConvFilter = this.listBox4.SelectedIndex;
            p.WE2SingleFilter = this.listBox5.SelectedIndex;

            // After this call the new values replace the old ones in TechniqueData, even if
            // sending them later fails.
            TechniqueData.setMCSParameter(p);
        }



        /// <summary>
        /// OK handler. It validates, stores the parameters, sends them, and closes the dialog only
        /// when the send reports code 0.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (this.validation_parameter())
            {
                // set_parameter runs before MCSControl is created, so TechniqueData already holds
                // the new values when send_parameter is called.
                this.set_parameter();
                MCSControl m = new MCSControl();
                Err_Code code = m.send_parameter();
                // A lost connection is detected first by comparing against the disconnected code,
                // and it gets its own message, error_link. The dialog stays open so the user can
                // retry once the link is back.
                if (code.is_equals(Err_Code.create_code_disconnectted()))
                {
                    MessageBox.Show(ResxConfig.get_error().GetString("error_link"));
                    return;
                }
                else
                    if (code.get_code() != 0)
                    {
                        // Any other nonzero code is turned into a resource key by appending the
                        // number. For example, code 3 looks up "mcs_error_3". The return keeps the
                        // dialog open.
                        MessageBox.Show(ResxConfig.get_error().GetString("mcs_error_" + code.get_code()));
                        return;
                    }
                // Reached only when validation passed and the send returned code 0.
                this.Close();
            }
            else
            {
                // Shown after validation_parameter has emptied the failing boxes, so the message
                // and the empty fields appear together.
                MessageBox.Show(ResxConfig.get_error().GetString("error_validation"));
            }
        }

        /// <summary>
        /// Closes without calling set_parameter, so TechniqueData keeps whatever parameters it held
        /// before the dialog opened.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Replaces the captions of the WE2 group, its radio buttons and labels, the swap group and
        /// checkbox, and groupBox1 with strings from the resource manager. The step field labels
        /// and the filter tab keep their designer text. The same "ConstantPotential" key is used
        /// for both radioButton1 and label11, and "SWapWE1WE2" is used for both groupBox3 and
        /// checkBox1.
        /// </summary>
        public void LoadString()
        {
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
        /// Applies the built-in defaults first and then, if TechniqueData holds stored parameters,
        /// overwrites every field with them. Without stored parameters, the designer texts and the
        /// indices set here are what the user sees.
        /// </summary>
        private void MCSForm_Load(object sender, EventArgs e)
        {
            this.LoadString();
            // Index 3 selects "1mA" as the default sensitivity, because index 0 is the empty
            // entry.
            comboBox1.SelectedIndex = 3;
            // Every filter list starts on index 0, which is Auto. This way set_parameter never
            // reads -1 for a list the user did not touch.
            this.listBox1.SelectedIndex = 0;
            this.listBox2.SelectedIndex = 0;
            this.listBox3.SelectedIndex = 0;
            this.listBox4.SelectedIndex = 0;
            this.listBox5.SelectedIndex = 0;
            // getMCSParameter is called again for each field below. Each call reads the value
            // TechniqueData holds at that moment.
            if (TechniqueData.getMCSParameter() != null)
            {
                // Floats are written back with ToString in the current culture. That matches the
                // culture float.Parse uses in set_parameter, so a value saved and then reloaded
                // reads back the same.
                this.custom_textBox0.Text = TechniqueData.getMCSParameter().StepCurrent1.ToString();
                this.custom_textBox1.Text = TechniqueData.getMCSParameter().StepTime1.ToString();
                this.custom_textBox2.Text = TechniqueData.getMCSParameter().StepCurrent2.ToString();
                this.custom_textBox3.Text = TechniqueData.getMCSParameter().StepTime2.ToString();
                this.custom_textBox4.Text = TechniqueData.getMCSParameter().StepCurrent3.ToString();
                this.custom_textBox5.Text = TechniqueData.getMCSParameter().StepTime3.ToString();
                this.custom_textBox6.Text = TechniqueData.getMCSParameter().StepCurrent4.ToString();
                this.custom_textBox7.Text = TechniqueData.getMCSParameter().StepTime4.ToString();
                this.custom_textBox8.Text = TechniqueData.getMCSParameter().StepCurrent5.ToString();
                this.custom_textBox9.Text = TechniqueData.getMCSParameter().StepTime5.ToString();
                this.custom_textBox10.Text = TechniqueData.getMCSParameter().StepCurrent6.ToString();
                this.custom_textBox11.Text = TechniqueData.getMCSParameter().StepTime6.ToString();
                this.custom_textBox12.Text = TechniqueData.getMCSParameter().StepCurrent7.ToString();
                this.custom_textBox13.Text = TechniqueData.getMCSParameter().StepTime7.ToString();
                this.custom_textBox14.Text = TechniqueData.getMCSParameter().StepCurrent8.ToString();
                this.custom_textBox15.Text = TechniqueData.getMCSParameter().StepTime8.ToString();
                this.custom_textBox16.Text = TechniqueData.getMCSParameter().StepCurrent9.ToString();
                this.custom_textBox17.Text = TechniqueData.getMCSParameter().StepTime9.ToString();
                this.custom_textBox18.Text = TechniqueData.getMCSParameter().StepCurrent10.ToString();
                this.custom_textBox19.Text = TechniqueData.getMCSParameter().StepTime10.ToString();
                this.custom_textBox20.Text = TechniqueData.getMCSParameter().StepCurrent11.ToString();
                this.custom_textBox21.Text = TechniqueData.getMCSParameter().StepTime11.ToString();
                this.custom_textBox22.Text = TechniqueData.getMCSParameter().StepCurrent12.ToString();
                this.custom_textBox23.Text = TechniqueData.getMCSParameter().StepTime12.ToString();
                this.custom_textBox24.Text = TechniqueData.getMCSParameter().NumberOfCycles.ToString();
                this.custom_textBox25.Text = TechniqueData.getMCSParameter().SampleInterval.ToString();
                this.custom_textBox26.Text = TechniqueData.getMCSParameter().QuietTime.ToString();
                this.custom_textBox27.Text = TechniqueData.getMCSParameter().HighLimitPotential.ToString();
                this.custom_textBox28.Text = TechniqueData.getMCSParameter().LowLimitPotential.ToString();
                this.textBox10.Text = TechniqueData.getMCSParameter().WE2ConstantPotential.ToString();
                this.textBox11.Text = TechniqueData.getMCSParameter().WE2DifferencePotential.ToString();
                // The stored index must lie within comboBox1's thirteen entries; an out-of-range
                // index makes the SelectedIndex setter throw ArgumentOutOfRangeException.
                this.comboBox1.SelectedIndex = (int)TechniqueData.getMCSParameter().WE2Sensitivity;
                // Only modes 1 to 5 change the selection; any other value leaves radioButton0, the
                // designer default, checked. Setting Checked in code does not raise Click, so the
                // WE2 boxes keep their designer Enabled state after a restore.
                if ((int)TechniqueData.getMCSParameter().WE2Mode == 1)
                {
                    this.radioButton0.Checked = true;
                    this.radioButton1.Checked = false;
                    this.radioButton2.Checked = false;
                    this.radioButton3.Checked = false;
                    this.radioButton4.Checked = false;
                }
                if ((int)TechniqueData.getMCSParameter().WE2Mode == 2)
                {
                    this.radioButton0.Checked = false;
                    this.radioButton1.Checked = true;
                    this.radioButton2.Checked = false;
                    this.radioButton3.Checked = false;
                    this.radioButton4.Checked = false;
                }
                if ((int)TechniqueData.getMCSParameter().WE2Mode == 3)
                {
                    this.radioButton0.Checked = false;
                    this.radioButton1.Checked = false;
                    this.radioButton2.Checked = true;
                    this.radioButton3.Checked = false;
                    this.radioButton4.Checked = false;
                }
                if ((int)TechniqueData.getMCSParameter().WE2Mode == 4)
                {
                    this.radioButton0.Checked = false;
                    this.radioButton1.Checked = false;
                    this.radioButton2.Checked = false;
                    this.radioButton3.Checked = true;
                    this.radioButton4.Checked = false;
                }
                if ((int)TechniqueData.getMCSParameter().WE2Mode == 5)
                {
                    this.radioButton0.Checked = false;
                    this.radioButton1.Checked = false;
                    this.radioButton2.Checked = false;
                    this.radioButton3.Checked = false;
                    this.radioButton4.Checked = true;
                }
                // Only exactly 0 clears the checkbox; any other stored value, not just 1, checks
                // it.
                if (TechniqueData.getMCSParameter().SwapWE2WE1 == 0)
                {
                    this.checkBox1.Checked = false;
                }
                else
                {
                    this.checkBox1.Checked = true;
                }

                // Each stored filter index goes straight to SelectedIndex. A value of -1 clears
                // the selection, and any index beyond the list's nine entries throws
                // ArgumentOutOfRangeException.
                this.listBox1.SelectedIndex = (int)TechniqueData.getMCSParameter().PotentialFilter;
                this.listBox2.SelectedIndex = (int)TechniqueData.getMCSParameter().WE1ConvFilter;
                this.listBox3.SelectedIndex = (int)TechniqueData.getMCSParameter().WE1SingleFilter;
                this.listBox4.SelectedIndex = (int)TechniqueData.getMCSParameter().WE2ConvFilter;
                this.listBox5.SelectedIndex = (int)TechniqueData.getMCSParameter().WE2SingleFilter;
            }
        }
    }
}
