/*
 * Edits the constant-current SECM parameters: Load fills the controls with defaults and then with
 * the stored parameter when one exists, and OK builds a whole new parameter from the controls. The
 * WE2 mode buttons tie the methods together: their Click handlers set which WE2 inputs are
 * enabled, validation_parameter checks only the enabled ones, and set_parameter reads the others
 * with TryParse. For that reason Load replays the Click handler of the stored mode after checking
 * its button. The dialog closes only after a send that returns code 0, or on Cancel.
 */
using System;
using System.Windows.Forms;

namespace SECMGUI
{
    /// <summary>
    /// The parameter dialog of constant-current SECM imaging, laid out as DPVForm_EN: OK checks
    /// every field, stores the values with TechniqueData.setSECMCCParameter and sends them with
    /// SECMCCControl.send_parameter. The fields follow the order of SECMCCFileControl, their
    /// captions are those secmcc_right_view shows. SECMCCForm_CH is the same dialog with the
    /// Chinese captions.
    /// </summary>
    public partial class SECMCCForm_EN : Form
    {
        public SECMCCForm_EN()
            => InitializeComponent();

        /// <summary>
        /// Runs on the form's Load event; captions are set first, then the defaults, then any
        /// stored values on top of them.
        /// </summary>
        private void SECMCCForm_Load(object sender, EventArgs e)
        {
            LoadString();

            // Defaults, replaced below by the stored settings when there are some. Every
            // combo and list index is a position in its list, the value the parameter keeps.
            custom_comboBox1.SelectedIndex = 2;
            custom_comboBox10.SelectedIndex = 0;
            custom_comboBox11.SelectedIndex = 0;
            comboBox1.SelectedIndex = 3;
            listBox1.SelectedIndex = 0;
            listBox2.SelectedIndex = 0;
            listBox3.SelectedIndex = 0;
            listBox4.SelectedIndex = 0;
            listBox5.SelectedIndex = 0;

            // A null result leaves the defaults above and the text the boxes already hold.
            SECMCCParameter parameter = TechniqueData.getSECMCCParameter();
            if (parameter != null)
            {
                this.custom_textBox0.Text = parameter.ProbePotential.ToString();
                // The stored number is used directly as a list position, so it must lie within the
                // combo's items; WinForms throws ArgumentOutOfRangeException for a SelectedIndex
                // past the end.
                this.custom_comboBox1.SelectedIndex = (int)parameter.Sensitivity;
                // Any nonzero value counts as checked; set_parameter writes these flags back as 1
                // or 0.
                this.custom_checkBox2.Checked = parameter.ProbePotentialPulseOn != 0;
                this.custom_textBox3.Text = parameter.PulsePotential.ToString();
                this.custom_textBox4.Text = parameter.PulseWidth.ToString();
                this.custom_textBox5.Text = parameter.DelayTime.ToString();
                this.custom_textBox6.Text = parameter.ConstantCurrent.ToString();
                this.custom_textBox7.Text = parameter.CurrentTolerance.ToString();
                this.custom_textBox8.Text = parameter.MaxZIncrement.ToString();
                this.custom_textBox9.Text = parameter.MaxZDistance.ToString();
                this.custom_comboBox10.SelectedIndex = (int)parameter.MotorSelection;
                this.custom_comboBox11.SelectedIndex = (int)parameter.LongTravelDirection;
                this.custom_textBox12.Text = parameter.XDistance.ToString();
                this.custom_textBox13.Text = parameter.YDistance.ToString();
                this.custom_textBox14.Text = parameter.MotoSpeed.ToString();
                this.custom_textBox15.Text = parameter.DistanceIncrement.ToString();
                this.custom_textBox16.Text = parameter.IncrementInterval.ToString();
                this.custom_textBox17.Text = parameter.QuietTime.ToString();
                this.custom_checkBox18.Checked = parameter.BackToInitialPosition != 0;

                // The WE2 values are restored even when the mode chosen below leaves their boxes
                // disabled.
                this.textBox10.Text = parameter.WE2ConstantPotential.ToString();
                this.textBox11.Text = parameter.WE2DifferencePotential.ToString();
                this.comboBox1.SelectedIndex = (int)parameter.WE2Sensitivity;
                // WE2Mode 1 to 5 checks radioButton0 to radioButton4; its Click handler then
                // enables the WE2 inputs of that mode, which the validation checks.
                switch ((int)parameter.WE2Mode)
                {
                    case 1:
                        radioButton0.Checked = true;
                        // Setting Checked in code raises CheckedChanged but not Click, so the
                        // handler is called directly; a WE2Mode outside 1 to 5 matches no case and
                        // leaves the buttons and enabled states as they were.
                        radioButton0_Click(radioButton0, EventArgs.Empty);
                        break;
                    case 2:
                        radioButton1.Checked = true;
                        radioButton1_Click(radioButton1, EventArgs.Empty);
                        break;
                    case 3:
                        radioButton2.Checked = true;
                        radioButton2_Click(radioButton2, EventArgs.Empty);
                        break;
                    case 4:
                        radioButton3.Checked = true;
                        radioButton3_Click(radioButton3, EventArgs.Empty);
                        break;
                    case 5:
                        radioButton4.Checked = true;
                        radioButton4_Click(radioButton4, EventArgs.Empty);
                        break;
                }
                this.checkBox1.Checked = parameter.SwapWE2WE1 != 0;

                // Each filter is stored as a position in its list, so reordering the list items
                // changes what a stored value means.
                listBox1.SelectedIndex = (int)parameter.PotentialFilter;
                listBox2.SelectedIndex = (int)parameter.WE1ConvFilter;
                listBox3.SelectedIndex = (int)parameter.WE1SingleFilter;
                listBox4.SelectedIndex = (int)parameter.WE2ConvFilter;
                listBox5.SelectedIndex = (int)parameter.WE2SingleFilter;
            }
        }

        // OK: nothing is stored or sent unless every field passes; the bad fields are blank
        // when the message shows, and the dialog stays open.
        protected void button1_Click(object sender, EventArgs e)
        {
            // set_parameter reads the boxes with float.Parse, so it runs only after
            // validation_parameter returns true.
            if (validation_parameter())
            {
                // The new values are stored before sending, so they stay stored even when the send
                // below fails.
                set_parameter();
                Err_Code code = new SECMCCControl().send_parameter();
                // A lost link is checked before the general code test so it gets its own message
                // instead of a code-keyed one.
                if (code.is_equals(Err_Code.create_code_disconnectted()))
                {
                    MessageBox.Show(ResxConfig.get_error().GetString("error_link"));
                    return;
                }

                if (code.get_code() != 0)
                {
                    // The resource key is built from the code, so code 3 looks up
                    // "secmcc_error_3".
                    MessageBox.Show(ResxConfig.get_error().GetString("secmcc_error_" + code.get_code()));
                    return;
                }
                // Only a zero code closes the dialog; any other result returns with the dialog
                // still open.
                this.Close();
                return;
            }

            MessageBox.Show(ResxConfig.get_error().GetString("error_validation"));
        }

        protected void button2_Click(object sender, EventArgs e)
        {
            // Cancel neither stores nor sends, so the previously stored parameter is left as it
            // was.
            this.Close();
        }

        /// <summary>
        /// Returns true only when every box it checks is within its bounds, for example pulse width
        /// 0.0005 to 50 and motor speed 100 to 1000.
        /// </summary>
        private bool validation_parameter()
        {
            // & rather than &&, so every field is checked and all bad ones are cleared at once.
            bool result = true;
            result &= Validation.InRange(this.custom_textBox0, -10, 10);
            result &= Validation.InRange(this.custom_textBox3, -10, 10);
            result &= Validation.InRange(this.custom_textBox4, 0.0005, 50);
            result &= Validation.InRange(this.custom_textBox5, 0, 100000);
            // The constant current may be negative, from -0.2 to 0.2, while its tolerance runs
            // only from 0 to 0.2.
            result &= Validation.InRange(this.custom_textBox6, -0.2, 0.2);
            result &= Validation.InRange(this.custom_textBox7, 0, 0.2);
            result &= Validation.InRange(this.custom_textBox8, 0.002, 100);
            result &= Validation.InRange(this.custom_textBox9, 0, 25000);
            result &= Validation.InRange(this.custom_textBox12, -25000, 25000);
            result &= Validation.InRange(this.custom_textBox13, -25000, 25000);
            result &= Validation.InRange(this.custom_textBox14, 100, 1000);
            result &= Validation.InRange(this.custom_textBox15, 0.002, 100);
            result &= Validation.InRange(this.custom_textBox16, 0.001, 1);
            result &= Validation.InRange(this.custom_textBox17, 0, 100000);

            // The WE2 boxes are checked only while their mode enables them.
            if (this.textBox10.Enabled)
                result &= Validation.InRange(this.textBox10, -10, 10);
            // The difference potential has a narrower range, -1 to 1, than the constant
            // potential's -10 to 10.
            if (this.textBox11.Enabled)
                result &= Validation.InRange(this.textBox11, -1, 1);
            return result;
        }

        private void set_parameter()
        {
            // A fresh object is filled on every OK, so no field carries over from the parameter
            // that Load read.
            SECMCCParameter parameter = new SECMCCParameter();

            // float.Parse uses the current culture's number format, the same one float.ToString
            // used when Load filled the boxes.
            parameter.ProbePotential = float.Parse(this.custom_textBox0.Text);
            parameter.Sensitivity = this.custom_comboBox1.SelectedIndex;
            parameter.ProbePotentialPulseOn = this.custom_checkBox2.Checked ? 1 : 0;
            parameter.PulsePotential = float.Parse(this.custom_textBox3.Text);
            parameter.PulseWidth = float.Parse(this.custom_textBox4.Text);
            parameter.DelayTime = float.Parse(this.custom_textBox5.Text);
            parameter.ConstantCurrent = float.Parse(this.custom_textBox6.Text);
            parameter.CurrentTolerance = float.Parse(this.custom_textBox7.Text);
            parameter.MaxZIncrement = float.Parse(this.custom_textBox8.Text);
            parameter.MaxZDistance = float.Parse(this.custom_textBox9.Text);
            parameter.MotorSelection = this.custom_comboBox10.SelectedIndex;
            parameter.LongTravelDirection = this.custom_comboBox11.SelectedIndex;
            parameter.XDistance = float.Parse(this.custom_textBox12.Text);
            parameter.YDistance = float.Parse(this.custom_textBox13.Text);
            parameter.MotoSpeed = float.Parse(this.custom_textBox14.Text);
            parameter.DistanceIncrement = float.Parse(this.custom_textBox15.Text);
            parameter.IncrementInterval = float.Parse(this.custom_textBox16.Text);
            parameter.QuietTime = float.Parse(this.custom_textBox17.Text);
            parameter.BackToInitialPosition = this.custom_checkBox18.Checked ? 1 : 0;

            // TryParse because these boxes skip validation while disabled; text that does not
            // parse stores 0 instead of throwing.
            float.TryParse(this.textBox10.Text, out parameter.WE2ConstantPotential);
            float.TryParse(this.textBox11.Text, out parameter.WE2DifferencePotential);
            // The WE2 sensitivity is saved even while its combo is disabled.
            parameter.WE2Sensitivity = this.comboBox1.SelectedIndex;
            // The five buttons share groupBox2, so one of them gives WE2Mode its value 1 to 5.
            if (this.radioButton0.Checked == true)
                parameter.WE2Mode = 1;
            // If no button were checked, WE2Mode would keep whatever a new SECMCCParameter holds.
            if (this.radioButton1.Checked == true)
                parameter.WE2Mode = 2;
            if (this.radioButton2.Checked == true)
                parameter.WE2Mode = 3;
            if (this.radioButton3.Checked == true)
                parameter.WE2Mode = 4;
            if (this.radioButton4.Checked == true)
                parameter.WE2Mode = 5;
            parameter.SwapWE2WE1 = this.checkBox1.Checked ? 1 : 0;

            parameter.PotentialFilter = listBox1.SelectedIndex;
            parameter.WE1ConvFilter = listBox2.SelectedIndex;
            parameter.WE1SingleFilter = listBox3.SelectedIndex;
            parameter.WE2ConvFilter = listBox4.SelectedIndex;
            parameter.WE2SingleFilter = listBox5.SelectedIndex;

            // Stores the parameter; the caller then sends it.
            TechniqueData.setSECMCCParameter(parameter);
        }

        // The WE2 captions come from the resources of the current language.
        public void LoadString()
        {
            // Each caption is a lookup in the current resource set, and the constant-potential
            // caption is shared by the radio button and label11.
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
        /// ShowDialog makes the dialog modal and blocks the caller until Close runs from OK or
        /// Cancel.
        /// </summary>
        public void showForm()
            => this.ShowDialog();

        // The mode buttons enable the WE2 inputs their mode uses.
        private void radioButton0_Click(object sender, EventArgs e)
        {
            // Off disables all three WE2 inputs, so validation checks neither WE2 box.
            this.textBox10.Enabled = false;
            this.textBox11.Enabled = false;
            this.comboBox1.Enabled = false;
        }

        private void radioButton1_Click(object sender, EventArgs e)
        {
            // Constant potential validates textBox10 against -10 to 10 and uses the sensitivity.
            this.textBox10.Enabled = true;
            this.textBox11.Enabled = false;
            this.comboBox1.Enabled = true;
        }

        private void radioButton2_Click(object sender, EventArgs e)
        {
            // Scan uses only the sensitivity; neither WE2 box is validated.
            this.textBox10.Enabled = false;
            this.textBox11.Enabled = false;
            this.comboBox1.Enabled = true;
        }

        private void radioButton3_Click(object sender, EventArgs e)
        {
            // Difference scan validates textBox11 against -1 to 1 and uses the sensitivity.
            this.textBox10.Enabled = false;
            this.textBox11.Enabled = true;
            this.comboBox1.Enabled = true;
        }

        private void radioButton4_Click(object sender, EventArgs e)
        {
            // Open circuit potential disables all three WE2 inputs, just as Off does.
            this.textBox10.Enabled = false;
            this.textBox11.Enabled = false;
            this.comboBox1.Enabled = false;
        }
    }
}
