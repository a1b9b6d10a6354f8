/*
 * Fills the dialog on Load from the SHACVParameter held by TechniqueData, or from fixed defaults
 * when none is stored. OK writes a new SHACVParameter back only after validation passes. Text
 * boxes map to float fields, combo and list selections to index fields, and the WE2 radio buttons
 * to a mode number from 1 to 5. The WE2 radio Click handlers set which WE2 inputs are enabled, and
 * that state decides which WE2 boxes validation checks.
 */
using System;
using System.Windows.Forms;

namespace SECMGUI
{
    /// <summary>
    /// Parameter form of Second Harmonic AC Voltammetry, laid out as DPVForm_EN. SHACVControl sends its own frame
    /// for each potential at Run, so OK only checks and stores the values.
    /// </summary>
    public partial class SHACVForm_EN : Form
    {
        public SHACVForm_EN()
            => InitializeComponent();

        private void SHACVForm_Load(object sender, EventArgs e)
        {
            LoadString();

            // These defaults apply when nothing is stored: "10mA" for WE1, "1mA" for WE2 and
            // "Auto" for all five filters. The stored values below overwrite them.
            custom_comboBox6.SelectedIndex = 2;
            comboBox1.SelectedIndex = 3;
            listBox1.SelectedIndex = 0;
            listBox2.SelectedIndex = 0;
            listBox3.SelectedIndex = 0;
            listBox4.SelectedIndex = 0;
            listBox5.SelectedIndex = 0;

            SHACVParameter shacv = TechniqueData.getSHACVParameter();
            if (shacv != null)
            {
                this.custom_textBox0.Text = shacv.InitProtential.ToString();
                this.custom_textBox1.Text = shacv.FinalProtential.ToString();
                this.custom_textBox2.Text = shacv.IncrProtential.ToString();
                this.custom_textBox3.Text = shacv.Amplitude.ToString();
                this.custom_textBox4.Text = shacv.Frequency.ToString();
                this.custom_textBox5.Text = shacv.SamplePeriod.ToString();
                // A stored index past a list's item count makes the SelectedIndex setter throw
                // ArgumentOutOfRangeException, so stored indexes must match the item lists built
                // in InitializeComponent.
                this.custom_comboBox6.SelectedIndex = (int)shacv.Sensitivity;

                this.textBox10.Text = shacv.WE2ConstantPotential.ToString();
                this.textBox11.Text = shacv.WE2DifferencePotential.ToString();
                this.comboBox1.SelectedIndex = (int)shacv.WE2Sensitivity;

                // WE2Mode values 1 to 5 map to radioButton0 to radioButton4.
                radioButton0.Checked = (int)shacv.WE2Mode == 1;
                // Setting Checked raises CheckedChanged, not Click, so the radio handlers below
                // don't run here and the WE2 inputs keep their designer enabled state. A WE2Mode
                // outside 1 to 5 leaves no button checked.
                radioButton1.Checked = (int)shacv.WE2Mode == 2;
                radioButton2.Checked = (int)shacv.WE2Mode == 3;
                radioButton3.Checked = (int)shacv.WE2Mode == 4;
                radioButton4.Checked = (int)shacv.WE2Mode == 5;

                // Any nonzero stored value checks the box, but set_parameter writes back only 1 or
                // 0.
                this.checkBox1.Checked = shacv.SwapWE2WE1 != 0;

                listBox1.SelectedIndex = (int)shacv.PotentialFilter;
                listBox2.SelectedIndex = (int)shacv.WE1ConvFilter;
                listBox3.SelectedIndex = (int)shacv.WE1SingleFilter;
                listBox4.SelectedIndex = (int)shacv.WE2ConvFilter;
                listBox5.SelectedIndex = (int)shacv.WE2SingleFilter;
            }
        }

        protected void button1_Click(object sender, EventArgs e)
        {
            // On failure the form stays open with the entered text for correction. On success
            // set_parameter runs before Close, so the new parameter is stored when the dialog
            // returns.
            if (validation_parameter())
            {
                set_parameter();
                this.Close();
                return;
            }

            MessageBox.Show(ResxConfig.get_error().GetString("error_validation"));
        }

        protected void button2_Click(object sender, EventArgs e)
        {
            // Closes without calling set_parameter, so TechniqueData keeps whatever it held
            // before.
            this.Close();
        }

        /// <summary>
        /// Every box is checked, so all bad ones are cleared at once. The WE2 boxes are checked
        /// only while enabled.
        /// </summary>
        private bool validation_parameter()
        {
            bool result = true;
            result &= Validation.InRange(this.custom_textBox0, -10, 10);
            result &= Validation.InRange(this.custom_textBox1, -10, 10);
            result &= Validation.AbsInRange(this.custom_textBox2, "+/-0.001", "+/-0.1");
            result &= Validation.InRange(this.custom_textBox3, 0.001, 1);
            result &= Validation.InRange(this.custom_textBox4, 0.01, 100000);
            result &= Validation.InRange(this.custom_textBox5, 0.001, 100);
            // textBox10 is enabled only by radioButton1_Click and textBox11 only by
            // radioButton3_Click, so in other modes their text goes unchecked.
            if (this.textBox10.Enabled)
                result &= Validation.InRange(this.textBox10, -10, 10);
            if (this.textBox11.Enabled)
                result &= Validation.InRange(this.textBox11, -1, 1);
            return result;
        }

        /// <summary>
        private void set_parameter()
        {
            SHACVParameter parameter = new SHACVParameter();

            parameter.InitProtential = float.Parse(this.custom_textBox0.Text);
            parameter.FinalProtential = float.Parse(this.custom_textBox1.Text);
            parameter.IncrProtential = float.Parse(this.custom_textBox2.Text);
            parameter.Amplitude = float.Parse(this.custom_textBox3.Text);
            parameter.Frequency = float.Parse(this.custom_textBox4.Text);
            parameter.SamplePeriod = float.Parse(this.custom_textBox5.Text);
            // Stores the list position, not the caption: index 0 is the blank entry and 2 is
            // "10mA".
            parameter.Sensitivity = this.custom_comboBox6.SelectedIndex;

            // TryParse writes 0 when the text doesn't parse, which covers WE2 boxes skipped by
            // validation. Passing them with out requires these members to be fields, not
            // properties.
            float.TryParse(this.textBox10.Text, out parameter.WE2ConstantPotential);
            float.TryParse(this.textBox11.Text, out parameter.WE2DifferencePotential);
            parameter.WE2Sensitivity = this.comboBox1.SelectedIndex;

            // The five buttons share groupBox2, so at most one branch assigns. With none checked,
            // WE2Mode keeps the value a new SHACVParameter starts with.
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

            parameter.SwapWE2WE1 = this.checkBox1.Checked ? 1 : 0;

            // Filter list positions are stored directly, with 0 meaning "Auto", and Load restores
            // them by the same index.
            parameter.PotentialFilter = listBox1.SelectedIndex;
            parameter.WE1ConvFilter = listBox2.SelectedIndex;
            parameter.WE1SingleFilter = listBox3.SelectedIndex;
            parameter.WE2ConvFilter = listBox4.SelectedIndex;
            parameter.WE2SingleFilter = listBox5.SelectedIndex;

            TechniqueData.setSHACVParameter(parameter);
        }

        public void LoadString()
        {
            // Replaces designer captions with ResxConfig resource strings; the title, tabs,
            // buttons and custom_label captions are left as they are.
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

        #region WE2のラジオボタン処理

        /// <summary>
        /// Disables both WE2 potential boxes and the WE2 sensitivity, so validation skips both
        /// boxes.
        /// </summary>
        private void radioButton0_Click(object sender, EventArgs e)
        {
            this.textBox10.Enabled = false;
            this.textBox11.Enabled = false;
            this.comboBox1.Enabled = false;
        }

        /// <summary>
        /// Enables the constant potential box and sensitivity; textBox10 is then checked from -10
        /// to 10.
        /// </summary>
        private void radioButton1_Click(object sender, EventArgs e)
        {
            this.textBox10.Enabled = true;
            this.textBox11.Enabled = false;
            this.comboBox1.Enabled = true;
        }

        /// <summary>
        /// Leaves only the WE2 sensitivity enabled.
        /// </summary>
        private void radioButton2_Click(object sender, EventArgs e)
        {
            this.textBox10.Enabled = false;
            this.textBox11.Enabled = false;
            this.comboBox1.Enabled = true;
        }

        /// <summary>
        /// Enables the difference box, checked from -1 to 1, plus sensitivity.
        /// </summary>
        private void radioButton3_Click(object sender, EventArgs e)
        {
            this.textBox10.Enabled = false;
            this.textBox11.Enabled = true;
            this.comboBox1.Enabled = true;
        }

        /// <summary>
        /// Disables the same three inputs as radioButton0_Click.
        /// </summary>
        private void radioButton4_Click(object sender, EventArgs e)
        {
            this.textBox10.Enabled = false;
            this.textBox11.Enabled = false;
            this.comboBox1.Enabled = false;
        }

        #endregion
    }
}
