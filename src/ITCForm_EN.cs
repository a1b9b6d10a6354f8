/*
 * Collects the amperometric i-t curve settings in a dialog, checks them, stores them in
 * TechniqueData and sends them to the instrument. On load the form sets some captions through
 * LoadString and applies fixed default selections. If a stored ITCParameter exists, its values
 * then replace those defaults. OK runs validation_parameter, then set_parameter builds and stores
 * a new ITCParameter, and then ITCControl.send_parameter, which takes no arguments, is called. Its
 * result decides whether an error is shown or the dialog closes. The WE2 mode radio buttons' Click
 * handlers enable or disable the WE2 inputs, and that decides which of those boxes are validated.
 */
using System;
using System.Windows.Forms;

namespace SECMGUI
{
    /// <summary>
    /// Parameter form of the technique "Amperometric i-t Curve", laid out as DPVForm_EN.
    /// The controls and the OK/Cancel handlers are protected so that ITCForm_CH, which only
    /// sets the Chinese captions, shares them.
    /// </summary>
    public partial class ITCForm_EN : Form
    {
        public ITCForm_EN()
        => InitializeComponent();

        private void ITCForm_Load(object sender, EventArgs e)
        {
            // Captions come from the ResxConfig resource manager. Only captions change here, so
            // running it before the selections are set does not affect any value.
            LoadString();

            // Defaults, replaced below by the stored settings. Index 0 of each sensitivity list is
            // the blank entry; index 0 of each filter list is Auto.
            custom_comboBox4.SelectedIndex = 2;
            // comboBox1 is the WE2 sensitivity list, which Load fills from WE2Sensitivity; its
            // default index is 3, against 2 for WE1.
            comboBox1.SelectedIndex = 3;
            // listBox1 to listBox5 hold, in order, the potential, WE1 conv, WE1 single, WE2 conv
            // and WE2 single filters, matching the stored fields below.
            listBox1.SelectedIndex = 0;
            listBox2.SelectedIndex = 0;
            listBox3.SelectedIndex = 0;
            listBox4.SelectedIndex = 0;
            listBox5.SelectedIndex = 0;

            // A null result means no settings have been stored yet, and the defaults above stay.
            if (TechniqueData.getITCParameter() != null)
            {
                // ToString and the float.Parse in set_parameter both use the current culture, so a
                // stored number round-trips through the text box.
                this.custom_textBox0.Text = TechniqueData.getITCParameter().InitialPotential.ToString();
                this.custom_textBox1.Text = TechniqueData.getITCParameter().RunTime.ToString();
                this.custom_textBox2.Text = TechniqueData.getITCParameter().SampleInterval.ToString();
                this.custom_textBox3.Text = TechniqueData.getITCParameter().QuietTime.ToString();
                // The stored values are list indices cast to int; each must lie inside its list,
                // since an out-of-range SelectedIndex throws ArgumentOutOfRangeException.
                this.custom_comboBox4.SelectedIndex = (int)TechniqueData.getITCParameter().Sensitivity;

                this.textBox10.Text = TechniqueData.getITCParameter().WE2ConstantPotential.ToString();
                this.textBox11.Text = TechniqueData.getITCParameter().WE2DifferencePotential.ToString();
                this.comboBox1.SelectedIndex = (int)TechniqueData.getITCParameter().WE2Sensitivity;

                // WE2Mode values 1 to 5 map to radioButton0 to radioButton4; any other value
                // leaves the designer default, Off.
                if ((int)TechniqueData.getITCParameter().WE2Mode == 1)
                    radioButton0.Checked = true;
                if ((int)TechniqueData.getITCParameter().WE2Mode == 2)
                    radioButton1.Checked = true;
                if ((int)TechniqueData.getITCParameter().WE2Mode == 3)
                    radioButton2.Checked = true;
                if ((int)TechniqueData.getITCParameter().WE2Mode == 4)
                    radioButton3.Checked = true;
                if ((int)TechniqueData.getITCParameter().WE2Mode == 5)
                    radioButton4.Checked = true;

                // Any nonzero value ticks the box; set_parameter writes back only 0 or 1.
                this.checkBox1.Checked = TechniqueData.getITCParameter().SwapWE2WE1 != 0;

                listBox1.SelectedIndex = (int)TechniqueData.getITCParameter().PotentialFilter;
                listBox2.SelectedIndex = (int)TechniqueData.getITCParameter().WE1ConvFilter;
                listBox3.SelectedIndex = (int)TechniqueData.getITCParameter().WE1SingleFilter;
                listBox4.SelectedIndex = (int)TechniqueData.getITCParameter().WE2ConvFilter;
                listBox5.SelectedIndex = (int)TechniqueData.getITCParameter().WE2SingleFilter;
            }
        }

        /// <summary>
        /// Nothing is stored or sent unless every field passes; the settings are stored before
        /// the send and the dialog closes only when the instrument accepts them.
        /// </summary>
        protected void button1_Click(object sender, EventArgs e)
        {
            if (validation_parameter())
            {
                // The settings are stored in TechniqueData before the send, so they stay stored
                // even when the send fails and the dialog stays open.
                set_parameter();
                ITCControl control = new ITCControl();
                Err_Code code = control.send_parameter();
                // The disconnection case is tested before the numeric code and has its own
                // message.
                if (code.is_equals(Err_Code.create_code_disconnectted()))
                {
                    MessageBox.Show(ResxConfig.get_error().GetString("error_link"));
                    return;
                }

                if (code.get_code() != 0)
                {
                    // Any other nonzero code picks its message by number; for example, code 3
                    // looks up the resource key itc_error_3.
                    MessageBox.Show(ResxConfig.get_error().GetString("itc_error_" + code.get_code()));
                    return;
                }
                // Only code 0 closes the dialog.
                this.Close();
                return;
            }

            // Reached only when validation fails; every failing box has been emptied by now.
            MessageBox.Show(ResxConfig.get_error().GetString("error_validation"));
        }

        protected void button2_Click(object sender, EventArgs e)
        {
            // Cancel closes without calling set_parameter, so the stored settings stay as they
            // were.
            this.Close();
        }

        /// <summary>
        /// Every check runs even after an earlier one fails, so all bad fields are cleared at
        /// once. The WE2 boxes are checked only while their mode enables them.
        /// </summary>
        private bool validation_parameter()
        {
            bool result = true;

            // Each box gets a parse check, then a lower and an upper bound check; a failure
            // empties the box, and the later checks on that box then see the empty text.
            if (!Validation.TryParseDouble(this.custom_textBox0.Text))
            {
                this.custom_textBox0.Text = "";
                result = false;
            }

            // Initial potential must lie between -10 and 10.
            if (!Validation.InRangeLow(-10, this.custom_textBox0.Text))
            {
                this.custom_textBox0.Text = "";
                result = false;
            }

            if (!Validation.InRangeUpper(10, this.custom_textBox0.Text))
            {
                this.custom_textBox0.Text = "";
                result = false;
            }

            // Run time must lie between 0.1 and 100000.
            if (!Validation.TryParseDouble(this.custom_textBox1.Text))
            {
                this.custom_textBox1.Text = "";
                result = false;
            }

            if (!Validation.InRangeLow(0.1, this.custom_textBox1.Text))
            {
                this.custom_textBox1.Text = "";
                result = false;
            }

            if (!Validation.InRangeUpper(100000, this.custom_textBox1.Text))
            {
                this.custom_textBox1.Text = "";
                result = false;
            }

            // Sample interval must lie between 0.00001 and 100.
            if (!Validation.TryParseDouble(this.custom_textBox2.Text))
            {
                this.custom_textBox2.Text = "";
                result = false;
            }

            if (!Validation.InRangeLow(0.00001, this.custom_textBox2.Text))
            {
                this.custom_textBox2.Text = "";
                result = false;
            }

            if (!Validation.InRangeUpper(100, this.custom_textBox2.Text))
            {
                this.custom_textBox2.Text = "";
                result = false;
            }

            // Quiet time must lie between 0 and 100000.
            if (!Validation.TryParseDouble(this.custom_textBox3.Text))
            {
                this.custom_textBox3.Text = "";
                result = false;
            }

            if (!Validation.InRangeLow(0, this.custom_textBox3.Text))
            {
                this.custom_textBox3.Text = "";
                result = false;
            }

            if (!Validation.InRangeUpper(100000, this.custom_textBox3.Text))
            {
                this.custom_textBox3.Text = "";
                result = false;
            }

            // textBox10 holds the WE2 constant potential, enabled only by radioButton1; its range
            // is -10 to 10.
            if (this.textBox10.Enabled)
            {
                if (!Validation.TryParseDouble(this.textBox10.Text))
                {
                    this.textBox10.Text = "";
                    result = false;
                }

                if (!Validation.InRangeLow(-10, this.textBox10.Text))
                {
                    this.textBox10.Text = "";
                    result = false;
                }

                if (!Validation.InRangeUpper(10, this.textBox10.Text))
                {
                    this.textBox10.Text = "";
                    result = false;
                }
            }

            // textBox11 holds the WE2 difference potential, enabled only by radioButton3; its
            // range is -1 to 1.
            if (this.textBox11.Enabled)
            {
                if (!Validation.TryParseDouble(this.textBox11.Text))
                {
                    this.textBox11.Text = "";
                    result = false;
                }

                if (!Validation.InRangeLow(-1, this.textBox11.Text))
                {
                    this.textBox11.Text = "";
                    result = false;
                }

                if (!Validation.InRangeUpper(1, this.textBox11.Text))
                {
                    this.textBox11.Text = "";
                    result = false;
                }
            }

            return result;
        }

        private void set_parameter()
        {
            // A new object is built on each OK, so any field not set below keeps the ITCParameter
            // default rather than an earlier stored value.
            ITCParameter parameter = new ITCParameter();

            // float.Parse relies on validation_parameter having accepted these four boxes, which
            // are always checked.
            parameter.InitialPotential = float.Parse(this.custom_textBox0.Text);
            parameter.RunTime = float.Parse(this.custom_textBox1.Text);
            parameter.SampleInterval = float.Parse(this.custom_textBox2.Text);
            parameter.QuietTime = float.Parse(this.custom_textBox3.Text);
            parameter.Sensitivity = this.custom_comboBox4.SelectedIndex;
            // The WE2 boxes may be disabled and so unchecked; TryParse writes 0 into the field
            // when the text does not parse, instead of throwing.
            float.TryParse(this.textBox10.Text, out parameter.WE2ConstantPotential);
            float.TryParse(this.textBox11.Text, out parameter.WE2DifferencePotential);
            parameter.WE2Sensitivity = this.comboBox1.SelectedIndex;

            // radioButton0 (Off) stores 1, so WE2Mode values 1 to 5 round-trip with the mapping in
            // ITCForm_Load.
            if (this.radioButton0.Checked == true)
                parameter.WE2Mode = 1;

            if (this.radioButton1.Checked == true)
                parameter.WE2Mode = 2;

            if (this.radioButton2.Checked == true)
                parameter.WE2Mode = 3;

            if (this.radioButton3.Checked == true)
                parameter.WE2Mode = 4;

            if (this.radioButton4.Checked == true)
                parameter.WE2Mode = 5;

            if (this.checkBox1.Checked == true)
                parameter.SwapWE2WE1 = 1;
            else
                parameter.SwapWE2WE1 = 0;

            // Filter indices are stored as they are; Load always selects an item in each list, so
            // none is -1 unless the user can clear it.
            parameter.PotentialFilter = listBox1.SelectedIndex;
            parameter.WE1ConvFilter = listBox2.SelectedIndex;
            parameter.WE1SingleFilter = listBox3.SelectedIndex;
            parameter.WE2ConvFilter = listBox4.SelectedIndex;
            parameter.WE2SingleFilter = listBox5.SelectedIndex;

            // This replaces whatever TechniqueData held, and it is read again the next time the
            // form loads.
            TechniqueData.setITCParameter(parameter);
        }

        /// <summary>
        /// Sets only the WE2, swap and group captions; the other captions come from the designer or
        /// from a subclass such as ITCForm_CH.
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

            // The group and the check box share one resource key, so they show the same text.
            this.groupBox3.Text = ResxConfig.getRM().GetString("SWapWE1WE2");
            this.checkBox1.Text = ResxConfig.getRM().GetString("SWapWE1WE2");

            this.groupBox1.Text = ResxConfig.getRM().GetString("WE1_Mode");
        }

        /// <summary>
        /// Blocks until the dialog closes, whether through OK, Cancel or the window's own close
        /// box.
        /// </summary>
        public void showForm()
            => this.ShowDialog();

        /// <summary>
        /// These handlers decide which WE2 inputs are enabled, and so which ones are validated.
        /// </summary>
        private void radioButton0_Click(object sender, EventArgs e)
        {
            // Off: none of the WE2 inputs apply, so neither potential box is validated.
            this.textBox10.Enabled = false;
            this.textBox11.Enabled = false;
            this.comboBox1.Enabled = false;
        }

        private void radioButton1_Click(object sender, EventArgs e)
        {
            // Constant potential: only the constant potential and the sensitivity apply.
            this.textBox10.Enabled = true;
            this.textBox11.Enabled = false;
            this.comboBox1.Enabled = true;
        }

        private void radioButton2_Click(object sender, EventArgs e)
        {
            // Scan: only the WE2 sensitivity applies.
            this.textBox10.Enabled = false;
            this.textBox11.Enabled = false;
            this.comboBox1.Enabled = true;
        }

        private void radioButton3_Click(object sender, EventArgs e)
        {
            // Difference scan: the difference potential and the sensitivity apply.
            this.textBox10.Enabled = false;
            this.textBox11.Enabled = true;
            this.comboBox1.Enabled = true;
        }

        private void radioButton4_Click(object sender, EventArgs e)
        {
            // Open circuit potential disables the same inputs as Off.
            this.textBox10.Enabled = false;
            this.textBox11.Enabled = false;
            this.comboBox1.Enabled = false;
        }
    }
}
