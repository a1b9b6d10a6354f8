/*
 * Edits the stored DPA settings in a modal dialog. On load it fills the controls from
 * TechniqueData, or keeps fixed defaults when getDPAParameter returns null. OK validates the text
 * boxes, writes a new DPAParameter back to TechniqueData, then asks DPAControl to send it. The
 * dialog closes only when the send returns code 0; a disconnection or any other code shows a
 * resource message and leaves it open. The WE2 mode click handlers set which WE2 inputs are
 * enabled, and validation reads that Enabled state, so the handlers and validation_parameter must
 * stay in step.
 */
using System;
using System.Windows.Forms;

namespace SECMGUI
{
    /// <summary>
    /// Dialog for the differential pulse amperometry settings: the WE1 potentials, pulse widths,
    /// cycles, quiet time and sensitivity, plus the WE2 mode and the filters. DPAForm_CH derives from
    /// it and only sets Chinese captions, so the controls and the OK and Cancel handlers are protected.
    /// </summary>
    public partial class DPAForm_EN : Form
    {
        public DPAForm_EN()
            => InitializeComponent();

        private void DPAForm_Load(object sender, EventArgs e)
        {
            // Only the group captions and the WE2 captions come from resources here; the WE1
            // labels keep the text the designer or a subclass gave them.
            LoadString();

            // Defaults first: index 2 is "10mA" for WE1, index 3 "1mA" for WE2, index 0 of each
            // filter list is Auto. Stored settings, when present, replace them.
            custom_comboBox9.SelectedIndex = 2;
            comboBox1.SelectedIndex = 3;
            listBox1.SelectedIndex = 0;
            listBox2.SelectedIndex = 0;
            listBox3.SelectedIndex = 0;
            listBox4.SelectedIndex = 0;
            listBox5.SelectedIndex = 0;

            // A null result leaves the defaults above in force.
            DPAParameter p = TechniqueData.getDPAParameter();
            if (p != null)
            {
                // ToString and the later float.Parse both use the current culture, so a value
                // written here parses back the same way.
                custom_textBox0.Text = p.InitialPotential.ToString();
                custom_textBox1.Text = p.CleaningPotential.ToString();
                custom_textBox2.Text = p.CleaningTime.ToString();
                custom_textBox3.Text = p.FirstPulsePotential.ToString();
                custom_textBox4.Text = p.FirstPulseWidth.ToString();
                custom_textBox5.Text = p.SecondPulsePotential.ToString();
                custom_textBox6.Text = p.SecondPulseWidth.ToString();
                custom_textBox7.Text = p.NumberOfCycles.ToString();
                custom_textBox8.Text = p.QuietTime.ToString();
                // Each stored value is cast to int and used as an item position, so its numbering
                // must match the item order of its combo box or list box.
                custom_comboBox9.SelectedIndex = (int)p.Sensitivity;

                textBox10.Text = p.WE2ConstantPotential.ToString();
                textBox11.Text = p.WE2DifferencePotential.ToString();
                comboBox1.SelectedIndex = (int)p.WE2Sensitivity;

                // WE2Mode 1 to 5 checks radioButton0 to radioButton4; any other value leaves the
                // designer default, Off.
                if (p.WE2Mode == 1) radioButton0.Checked = true;
                if (p.WE2Mode == 2) radioButton1.Checked = true;
                if (p.WE2Mode == 3) radioButton2.Checked = true;
                if (p.WE2Mode == 4) radioButton3.Checked = true;
                if (p.WE2Mode == 5) radioButton4.Checked = true;
                // Any nonzero SwapWE2WE1 counts as checked, while set_parameter writes back only 0
                // or 1.
                checkBox1.Checked = p.SwapWE2WE1 != 0;

                listBox1.SelectedIndex = (int)p.PotentialFilter;
                listBox2.SelectedIndex = (int)p.WE1ConvFilter;
                listBox3.SelectedIndex = (int)p.WE1SingleFilter;
                listBox4.SelectedIndex = (int)p.WE2ConvFilter;
                listBox5.SelectedIndex = (int)p.WE2SingleFilter;
            }
        }

        /// <summary>
        /// set_parameter runs before send_parameter, so TechniqueData already holds the new values
        /// even when the send fails and the dialog stays open.
        /// </summary>
        protected void button1_Click(object sender, EventArgs e)
        {
            if (validation_parameter())
            {
                set_parameter();
                Err_Code code = new DPAControl().send_parameter();
                // Disconnection is tested first so that it gets its own message rather than the
                // numbered lookup below.
                if (code.is_equals(Err_Code.create_code_disconnectted()))
                {
                    MessageBox.Show(ResxConfig.get_error().GetString("error_link"));
                    return;
                }

                if (code.get_code() != 0)
                {
                    // Any other nonzero code picks a resource string by number: code 3 looks up
                    // "dpa_error_3".
                    MessageBox.Show(ResxConfig.get_error().GetString("dpa_error_" + code.get_code()));
                    return;
                }
                this.Close();
                return;
            }

            // Reached only when validation failed; the bad fields are already blank, which shows
            // the user which ones to retype.
            MessageBox.Show(ResxConfig.get_error().GetString("error_validation"));
        }

        protected void button2_Click(object sender, EventArgs e)
        {
            // Cancel never calls set_parameter, so TechniqueData keeps the settings it had before
            // the dialog opened.
            this.Close();
        }

        /// <summary>
        /// Every check runs, so all bad fields are cleared at once. Potentials lie in -10..10 V and
        /// times in 0..100 s, as in the DDPA dialog.
        /// </summary>
        private bool validation_parameter()
        {
            bool result = true;

            if (!Validation.TryParseDouble(custom_textBox0.Text)) { custom_textBox0.Text = ""; result = false; }
            // Each box gets three checks in order: parse, lower bound, upper bound. For example,
            // 12 in this box parses and passes the -10 bound, then fails the upper bound of 10 and
            // is cleared.
            if (!Validation.InRangeLow(-10, custom_textBox0.Text)) { custom_textBox0.Text = ""; result = false; }
            if (!Validation.InRangeUpper(10, custom_textBox0.Text)) { custom_textBox0.Text = ""; result = false; }

            if (!Validation.TryParseDouble(custom_textBox1.Text)) { custom_textBox1.Text = ""; result = false; }
            if (!Validation.InRangeLow(-10, custom_textBox1.Text)) { custom_textBox1.Text = ""; result = false; }
            if (!Validation.InRangeUpper(10, custom_textBox1.Text)) { custom_textBox1.Text = ""; result = false; }

            if (!Validation.TryParseDouble(custom_textBox2.Text)) { custom_textBox2.Text = ""; result = false; }
            if (!Validation.InRangeLow(0, custom_textBox2.Text)) { custom_textBox2.Text = ""; result = false; }
            if (!Validation.InRangeUpper(100, custom_textBox2.Text)) { custom_textBox2.Text = ""; result = false; }

            if (!Validation.TryParseDouble(custom_textBox3.Text)) { custom_textBox3.Text = ""; result = false; }
            if (!Validation.InRangeLow(-10, custom_textBox3.Text)) { custom_textBox3.Text = ""; result = false; }
            if (!Validation.InRangeUpper(10, custom_textBox3.Text)) { custom_textBox3.Text = ""; result = false; }

            if (!Validation.TryParseDouble(custom_textBox4.Text)) { custom_textBox4.Text = ""; result = false; }
            if (!Validation.InRangeLow(0, custom_textBox4.Text)) { custom_textBox4.Text = ""; result = false; }
            if (!Validation.InRangeUpper(100, custom_textBox4.Text)) { custom_textBox4.Text = ""; result = false; }

            if (!Validation.TryParseDouble(custom_textBox5.Text)) { custom_textBox5.Text = ""; result = false; }
            if (!Validation.InRangeLow(-10, custom_textBox5.Text)) { custom_textBox5.Text = ""; result = false; }
            if (!Validation.InRangeUpper(10, custom_textBox5.Text)) { custom_textBox5.Text = ""; result = false; }

            if (!Validation.TryParseDouble(custom_textBox6.Text)) { custom_textBox6.Text = ""; result = false; }
            if (!Validation.InRangeLow(0, custom_textBox6.Text)) { custom_textBox6.Text = ""; result = false; }
            if (!Validation.InRangeUpper(100, custom_textBox6.Text)) { custom_textBox6.Text = ""; result = false; }

            // The cycle count is a whole number from 1.
            if (!Validation.TryParseInt(custom_textBox7.Text)) { custom_textBox7.Text = ""; result = false; }
            if (!Validation.InRangeLow(1, custom_textBox7.Text)) { custom_textBox7.Text = ""; result = false; }
            if (!Validation.InRangeUpper(100000, custom_textBox7.Text)) { custom_textBox7.Text = ""; result = false; }

            // The quiet time is a time, yet its upper bound is 100000 rather than the 100 used for
            // the cleaning time and the pulse widths.
            if (!Validation.TryParseDouble(custom_textBox8.Text)) { custom_textBox8.Text = ""; result = false; }
            if (!Validation.InRangeLow(0, custom_textBox8.Text)) { custom_textBox8.Text = ""; result = false; }
            if (!Validation.InRangeUpper(100000, custom_textBox8.Text)) { custom_textBox8.Text = ""; result = false; }

            // The WE2 boxes are checked only while their mode enables them.
            if (textBox10.Enabled)
            {
                if (!Validation.TryParseDouble(textBox10.Text)) { textBox10.Text = ""; result = false; }
                if (!Validation.InRangeLow(-10, textBox10.Text)) { textBox10.Text = ""; result = false; }
                if (!Validation.InRangeUpper(10, textBox10.Text)) { textBox10.Text = ""; result = false; }
            }

            if (textBox11.Enabled)
            {
                if (!Validation.TryParseDouble(textBox11.Text)) { textBox11.Text = ""; result = false; }
                // The difference potential has a narrower window, -1 to 1 V, than the other
                // potentials.
                if (!Validation.InRangeLow(-1, textBox11.Text)) { textBox11.Text = ""; result = false; }
                if (!Validation.InRangeUpper(1, textBox11.Text)) { textBox11.Text = ""; result = false; }
            }

            return result;
        }

        /// <summary>
        /// Builds a fresh DPAParameter from the controls and stores it. It depends on
        /// validation_parameter having passed first, because float.Parse throws on text that does
        /// not parse.
        /// </summary>
        private void set_parameter()
        {
            DPAParameter parameter = new DPAParameter();

            parameter.InitialPotential = float.Parse(custom_textBox0.Text);
            parameter.CleaningPotential = float.Parse(custom_textBox1.Text);
            parameter.CleaningTime = float.Parse(custom_textBox2.Text);
            parameter.FirstPulsePotential = float.Parse(custom_textBox3.Text);
            parameter.FirstPulseWidth = float.Parse(custom_textBox4.Text);
            parameter.SecondPulsePotential = float.Parse(custom_textBox5.Text);
            parameter.SecondPulseWidth = float.Parse(custom_textBox6.Text);
            // The cycle count is checked as a whole number but stored as a float.
            parameter.NumberOfCycles = float.Parse(custom_textBox7.Text);
            parameter.QuietTime = float.Parse(custom_textBox8.Text);
            parameter.Sensitivity = custom_comboBox9.SelectedIndex;

            // TryParse is used because a disabled WE2 box is never validated and may hold any
            // text; when the parse fails, the field is set to 0.
            float.TryParse(textBox10.Text, out parameter.WE2ConstantPotential);
            float.TryParse(textBox11.Text, out parameter.WE2DifferencePotential);
            parameter.WE2Sensitivity = comboBox1.SelectedIndex;
            // radioButton0 to radioButton4 give WE2Mode 1 to 5.
            if (radioButton0.Checked) parameter.WE2Mode = 1;
            if (radioButton1.Checked) parameter.WE2Mode = 2;
            if (radioButton2.Checked) parameter.WE2Mode = 3;
            if (radioButton3.Checked) parameter.WE2Mode = 4;
            if (radioButton4.Checked) parameter.WE2Mode = 5;
            parameter.SwapWE2WE1 = checkBox1.Checked ? 1 : 0;

            parameter.PotentialFilter = listBox1.SelectedIndex;
            parameter.WE1ConvFilter = listBox2.SelectedIndex;
            parameter.WE1SingleFilter = listBox3.SelectedIndex;
            parameter.WE2ConvFilter = listBox4.SelectedIndex;
            parameter.WE2SingleFilter = listBox5.SelectedIndex;

            TechniqueData.setDPAParameter(parameter);
        }

        /// <summary>
        /// Looks up each caption from the resource manager returned by ResxConfig.getRM. The key
        /// SWapWE1WE2 is used for both the group box and its check box.
        /// </summary>
        public void LoadString()
        {
            groupBox2.Text = ResxConfig.getRM().GetString("WE2_Mode");
            radioButton0.Text = ResxConfig.getRM().GetString("Off");
            radioButton1.Text = ResxConfig.getRM().GetString("ConstantPotential");
            radioButton2.Text = ResxConfig.getRM().GetString("Scan");
            radioButton3.Text = ResxConfig.getRM().GetString("DifferenceScan");
            radioButton4.Text = ResxConfig.getRM().GetString("OpenCircuitPotential");
            label11.Text = ResxConfig.getRM().GetString("ConstantPotential");
            label12.Text = ResxConfig.getRM().GetString("DifferencePotential");
            label13.Text = ResxConfig.getRM().GetString("Sensitivity");
            groupBox3.Text = ResxConfig.getRM().GetString("SWapWE1WE2");
            checkBox1.Text = ResxConfig.getRM().GetString("SWapWE1WE2");
            groupBox1.Text = ResxConfig.getRM().GetString("WE1_Mode");
        }

        /// <summary>
        /// Shows the dialog modally; the call returns once the dialog closes.
        /// </summary>
        public void showForm()
            => this.ShowDialog();

        /// <summary>
        /// The WE2 mode buttons enable the WE2 inputs their mode uses; validation checks only the
        /// enabled ones.
        /// </summary>
        private void radioButton0_Click(object sender, EventArgs e)
        {
            textBox10.Enabled = false;
            textBox11.Enabled = false;
            comboBox1.Enabled = false;
        }

        private void radioButton1_Click(object sender, EventArgs e)
        {
            textBox10.Enabled = true;
            // Constant potential enables the WE2 potential box and the sensitivity, but not the
            // difference potential.
            textBox11.Enabled = false;
            comboBox1.Enabled = true;
        }

        private void radioButton2_Click(object sender, EventArgs e)
        {
            // Scan needs only the WE2 sensitivity.
            textBox10.Enabled = false;
            textBox11.Enabled = false;
            comboBox1.Enabled = true;
        }

        private void radioButton3_Click(object sender, EventArgs e)
        {
            textBox10.Enabled = false;
            // Difference scan uses the difference box in place of the constant potential box.
            textBox11.Enabled = true;
            comboBox1.Enabled = true;
        }

        private void radioButton4_Click(object sender, EventArgs e)
        {
            // Open circuit potential disables the same inputs as Off.
            textBox10.Enabled = false;
            textBox11.Enabled = false;
            comboBox1.Enabled = false;
        }
    }
}
