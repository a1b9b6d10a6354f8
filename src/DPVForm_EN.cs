/*
 * Shows a modal dialog for differential pulse voltammetry settings: WE1 pulse parameters, WE2 mode
 * values and filter choices. On load it applies resource texts and default selections. It then
 * copies any parameter set already held by TechniqueData into the controls. OK runs
 * validation_parameter, which blanks each rejected box. If validation passes, set_parameter builds
 * a new DPVParameter and stores it in TechniqueData, and DPVControl then sends it; the dialog
 * closes only when the returned code is 0. The WE2 radio button Click handlers decide which WE2
 * inputs are enabled, and validation checks the WE2 text boxes only while they are enabled.
 */
using System;
using System.Windows.Forms;

namespace SECMGUI
{
    public partial class DPVForm_EN : Form
    {
        #region Constructer

        /// <summary>
        /// Only builds the controls. Values are filled in later by DPVForm_Load, which the designer
        /// code attaches to the Load event.
        /// </summary>
        public DPVForm_EN()
        => InitializeComponent();

        #endregion Constructer

        #region フォーム読込

        //フォーム読込
        private void DPVForm_Load(object sender, EventArgs e)
        {
            //テキストリソース、国際化対応
            LoadString();

            //メインフォームから受け取った、テクニックデータを読み込み
            custom_comboBox8.SelectedIndex = 2;
            // The line above selects "10mA" (index 2) in the WE1 list. This line selects "1mA"
            // (index 3) in comboBox1, whose list has one more trailing entry, "1pA". Index 0 in
            // both lists is the empty entry.
            comboBox1.SelectedIndex = 3;
            // Index 0 of every filter list is "Auto", so a first opening shows automatic filtering
            // on all five lists, including the hidden WE2 ones.
            listBox1.SelectedIndex = 0;
            listBox2.SelectedIndex = 0;
            listBox3.SelectedIndex = 0;
            listBox4.SelectedIndex = 0;
            listBox5.SelectedIndex = 0;

            // When nothing has been stored yet, the defaults set above stay in place; otherwise
            // each stored value overwrites them. getDPVParameter is called again for every field.
            if (TechniqueData.getDPVParameter() != null)
            {
                //テクニックデータがnullじゃなかったら設定する
                this.custom_textBox0.Text = TechniqueData.getDPVParameter().InitialPotential.ToString();
                this.custom_textBox1.Text = TechniqueData.getDPVParameter().FinalPotential.ToString();
                this.custom_textBox2.Text = TechniqueData.getDPVParameter().IncrementPotential.ToString();
                this.custom_textBox3.Text = TechniqueData.getDPVParameter().Amplitude.ToString();
                this.custom_textBox4.Text = TechniqueData.getDPVParameter().PulseWidth.ToString();
                this.custom_textBox5.Text = TechniqueData.getDPVParameter().PulsePeriod.ToString();
                this.custom_textBox6.Text = TechniqueData.getDPVParameter().SampleWidth.ToString();
                this.custom_textBox7.Text = TechniqueData.getDPVParameter().QuietTime.ToString();
                // Stored sensitivity is an index into the item list, so a value of 3 selects "1mA"
                // and 0 selects the empty first entry.
                this.custom_comboBox8.SelectedIndex = (int)TechniqueData.getDPVParameter().Sensitivity;

                this.textBox10.Text = TechniqueData.getDPVParameter().WE2ConstantPotential.ToString();
                this.textBox11.Text = TechniqueData.getDPVParameter().WE2DifferencePotential.ToString();
                this.comboBox1.SelectedIndex = (int)TechniqueData.getDPVParameter().WE2Sensitivity;

                //WE2のモード設定。
                if ((int)TechniqueData.getDPVParameter().WE2Mode == 1)
                {
                    // WE2Mode values 1 to 5 map in order to radioButton0 through radioButton4. Any
                    // other value leaves the designer default, radioButton0, checked. Setting
                    // Checked in code does not raise the Click handlers, so the enabled state of
                    // textBox10, textBox11 and comboBox1 is not changed here.
                    radioButton0.Checked = true;
                    radioButton1.Checked = false;
                    radioButton2.Checked = false;
                    radioButton3.Checked = false;
                    radioButton4.Checked = false;
                }
                if ((int)TechniqueData.getDPVParameter().WE2Mode == 2)
                {
                    radioButton0.Checked = false;
                    radioButton1.Checked = true;
                    radioButton2.Checked = false;
                    radioButton3.Checked = false;
                    radioButton4.Checked = false;
                }
                if ((int)TechniqueData.getDPVParameter().WE2Mode == 3)
                {
                    radioButton0.Checked = false;
                    radioButton1.Checked = false;
                    radioButton2.Checked = true;
                    radioButton3.Checked = false;
                    radioButton4.Checked = false;
                }
                if ((int)TechniqueData.getDPVParameter().WE2Mode == 4)
                {
                    radioButton0.Checked = false;
                    radioButton1.Checked = false;
                    radioButton2.Checked = false;
                    radioButton3.Checked = true;
                    radioButton4.Checked = false;
                }
                if ((int)TechniqueData.getDPVParameter().WE2Mode == 5)
                {
                    radioButton0.Checked = false;
                    radioButton1.Checked = false;
                    radioButton2.Checked = false;
                    radioButton3.Checked = false;
                    radioButton4.Checked = true;
                }

                //WE1とWE2を入れ替えるか設定
                if (TechniqueData.getDPVParameter().SwapWE2WE1 == 0)
                    this.checkBox1.Checked = false;
                else
                    this.checkBox1.Checked = true;

                // Filter values are list indexes, where 0 is "Auto" and 1 is "None". A stored 4
                // selects "1KHZ" in listBox1 but "1.5KHZ" in listBox2, because the two lists hold
                // different steps.
                listBox1.SelectedIndex = (int)TechniqueData.getDPVParameter().PotentialFilter;
                listBox2.SelectedIndex = (int)TechniqueData.getDPVParameter().WE1ConvFilter;
                listBox3.SelectedIndex = (int)TechniqueData.getDPVParameter().WE1SingleFilter;
                listBox4.SelectedIndex = (int)TechniqueData.getDPVParameter().WE2ConvFilter;
                listBox5.SelectedIndex = (int)TechniqueData.getDPVParameter().WE2SingleFilter;
            }
        }
        #endregion

        #region OKボタン

        //OKボタン押下
        protected void button1_Click(object sender, EventArgs e)
        {
            // Parameters are stored only after every check passes. A failure falls through to the
            // generic validation message, with the rejected boxes already blanked.
            if (validation_parameter())
            {
                //パラメータの検査で引っかからなかった場合
                set_parameter();
                // set_parameter has already written the new values to TechniqueData, so they stay
                // stored even if the send below reports an error.
                DPVControl d = new DPVControl();
                Err_Code code = d.send_parameter();
                // A lost link to the control server is reported first, with its own message, and
                // the dialog stays open.
                if (code.is_equals(Err_Code.create_code_disconnectted()))
                {
                    //コントロールサーバに繋がっていない場合
                    MessageBox.Show(ResxConfig.get_error().GetString("error_link"));
                    return;
                }

                // Any other non-zero code picks its message by key; for example, code 3 looks up
                // "dpv_error_3". The dialog stays open so the user can correct the values.
                if (code.get_code() != 0)
                {
                    //パラメータデータをサーバに送信して、帰ってきたコードが0じゃなかった場合
                    MessageBox.Show(ResxConfig.get_error().GetString("dpv_error_" + code.get_code()));
                    return;
                }
                // Only a returned code of 0 closes the dialog.
                this.Close();
                return;
            }

            MessageBox.Show(ResxConfig.get_error().GetString("error_validation"));
        }
        #endregion

        #region キャンセルボタン

        //キャンセルボタン押下
        protected void button2_Click(object sender, EventArgs e)
        {
            // Closes without validating or storing, so TechniqueData keeps whatever it held before
            // the dialog opened.
            this.Close();
        }
        #endregion

        #region パラメータ検証

        //パラメータ検証
        private bool validation_parameter()
        {
            // Every check runs even after one fails, so all rejected boxes are blanked in one
            // pass. A box blanked by an earlier check is still passed to the later range checks
            // for the same box.
            bool result = true;

            if (!Validation.TryParseDouble(this.custom_textBox0.Text))
            {
                this.custom_textBox0.Text = "";
                result = false;
            }

            // Initial potential is bounded below by -10 here and above by 10 in the next check.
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

            if (!Validation.TryParseDouble(this.custom_textBox1.Text))
            {
                this.custom_textBox1.Text = "";
                result = false;
            }

            // Final potential uses the same -10 to 10 bounds. It is not compared with the initial
            // potential, so either scan direction passes.
            if (!Validation.InRangeLow(-10, this.custom_textBox1.Text))
            {
                this.custom_textBox1.Text = "";
                result = false;
            }

            if (!Validation.InRangeUpper(10, this.custom_textBox1.Text))
            {
                this.custom_textBox1.Text = "";
                result = false;
            }

            if (!Validation.TryParseDouble(this.custom_textBox2.Text))
            {
                this.custom_textBox2.Text = "";
                result = false;
            }

            // The increment's bounds, 0.001 and 0.1, are passed as text to the Abs helpers, unlike
            // the numeric bounds used for every other box.
            if (!Validation.AbsInRangeLow("+/-0.001", this.custom_textBox2.Text))
            {
                this.custom_textBox2.Text = "";
                result = false;
            }

            if (!Validation.AbsInRangeUpper("+/-0.1", this.custom_textBox2.Text))
            {
                this.custom_textBox2.Text = "";
                result = false;
            }

            if (!Validation.TryParseDouble(this.custom_textBox3.Text))
            {
                this.custom_textBox3.Text = "";
                result = false;
            }

            // Amplitude is bounded by 0.001 below and 1 above.
            if (!Validation.InRangeLow(0.001, this.custom_textBox3.Text))
            {
                this.custom_textBox3.Text = "";
                result = false;
            }

            if (!Validation.InRangeUpper(1, this.custom_textBox3.Text))
            {
                this.custom_textBox3.Text = "";
                result = false;
            }

            if (!Validation.TryParseDouble(this.custom_textBox4.Text))
            {
                this.custom_textBox4.Text = "";
                result = false;
            }

            // Pulse width is bounded by 0.0005 and 50, and pulse period below by 0.001 and 100.
            // The two are never checked against each other, nor is sample width checked against
            // pulse width.
            if (!Validation.InRangeLow(0.0005, this.custom_textBox4.Text))
            {
                this.custom_textBox4.Text = "";
                result = false;
            }

            if (!Validation.InRangeUpper(50, this.custom_textBox4.Text))
            {
                this.custom_textBox4.Text = "";
                result = false;
            }

            if (!Validation.TryParseDouble(this.custom_textBox5.Text))
            {
                this.custom_textBox5.Text = "";
                result = false;
            }

            if (!Validation.InRangeLow(0.001, this.custom_textBox5.Text))
            {
                this.custom_textBox5.Text = "";
                result = false;
            }

            if (!Validation.InRangeUpper(100, this.custom_textBox5.Text))
            {
                this.custom_textBox5.Text = "";
                result = false;
            }

            if (!Validation.TryParseDouble(this.custom_textBox6.Text))
            {
                this.custom_textBox6.Text = "";
                result = false;
            }

            if (!Validation.InRangeLow(0.0001, this.custom_textBox6.Text))
            {
                this.custom_textBox6.Text = "";
                result = false;
            }

            if (!Validation.InRangeUpper(10, this.custom_textBox6.Text))
            {
                this.custom_textBox6.Text = "";
                result = false;
            }

            if (!Validation.TryParseDouble(this.custom_textBox7.Text))
            {
                this.custom_textBox7.Text = "";
                result = false;
            }

            // Quiet time may be as low as 0 and as high as 100000.
            if (!Validation.InRangeLow(0, this.custom_textBox7.Text))
            {
                this.custom_textBox7.Text = "";
                result = false;
            }

            if (!Validation.InRangeUpper(100000, this.custom_textBox7.Text))
            {
                this.custom_textBox7.Text = "";
                result = false;
            }

            // The WE2 boxes are checked only while enabled, and the radio button Click handlers
            // control that. A disabled box can hold any text and still pass.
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

            if (this.textBox11.Enabled)
            {
                if (!Validation.TryParseDouble(this.textBox11.Text))
                {
                    this.textBox11.Text = "";
                    result = false;
                }

                // The difference potential has a narrower range, -1 to 1, than the WE2 constant
                // potential's -10 to 10.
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
        #endregion

        #region パラメータセット

        private void set_parameter()
        {
            // A new object is filled from scratch, so every field is written, including WE2 values
            // whose boxes are disabled; text that cannot be read is stored as 0.
            DPVParameter parameter = new DPVParameter();

            // The WE1 values go through float.Parse, which throws on text it cannot read. The WE2
            // values below use TryParse instead.
            parameter.InitialPotential = float.Parse(this.custom_textBox0.Text);
            parameter.FinalPotential = float.Parse(this.custom_textBox1.Text);
            parameter.IncrementPotential = float.Parse(this.custom_textBox2.Text);
            parameter.Amplitude = float.Parse(this.custom_textBox3.Text);
            parameter.PulseWidth = float.Parse(this.custom_textBox4.Text);
            parameter.PulsePeriod = float.Parse(this.custom_textBox5.Text);
            parameter.SampleWidth = float.Parse(this.custom_textBox6.Text);
            parameter.QuietTime = float.Parse(this.custom_textBox7.Text);
            // Sensitivities and filters are stored as the selected index, the same form
            // DPVForm_Load reads back into SelectedIndex.
            parameter.Sensitivity = this.custom_comboBox8.SelectedIndex;
            float.TryParse(this.textBox10.Text, out parameter.WE2ConstantPotential);
            float.TryParse(this.textBox11.Text, out parameter.WE2DifferencePotential);
            parameter.WE2Sensitivity = this.comboBox1.SelectedIndex;

            // WE2Mode is the checked radio button's position plus one, so Off gives 1 and
            // radioButton4 gives 5. This mirrors the mapping read in DPVForm_Load.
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

            //WE1とWE2を入れ替えるか設定
            if (this.checkBox1.Checked == true)
                parameter.SwapWE2WE1 = 1;
            else
                parameter.SwapWE2WE1 = 0;

            // A listBox whose selection was cleared gives -1 here. DPVForm_Load always sets an
            // index, so a fresh dialog starts at 0.
            parameter.PotentialFilter = listBox1.SelectedIndex;
            parameter.WE1ConvFilter = listBox2.SelectedIndex;
            parameter.WE1SingleFilter = listBox3.SelectedIndex;
            parameter.WE2ConvFilter = listBox4.SelectedIndex;
            parameter.WE2SingleFilter = listBox5.SelectedIndex;

            // The new object replaces whatever TechniqueData held, and nothing from the previous
            // parameter set is carried over.
            TechniqueData.setDPVParameter(parameter);
        }

        #endregion

        #region テキスト系
        //テキストリソース、国際化対応
        public void LoadString()
        {
            // Runs before the stored values are loaded. It replaces the designer texts of the WE2
            // group, its radio buttons and labels, the swap controls and the WE1 group title with
            // resource strings. Tab names, WE1 field labels and buttons keep their designer text.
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
        #endregion

        #region ShowForm

        /// <summary>
        /// フォームを表示するメソッド
        /// main_formから呼ばれる
        /// </summary>
        public void showForm()
            => this.ShowDialog();

        #endregion ShowForm

        #region WE2のラジオボタン処理

        /// <summary>
        /// Each WE2 radio handler sets the same three inputs: textBox10 (constant potential),
        /// textBox11 (difference potential) and comboBox1 (sensitivity).
        /// </summary>
        private void radioButton0_Click(object sender, EventArgs e)
        {
            //WE2を使用しないは、WE2の定電位、WE2の差分電位、WE2のセンシティビティを選択不可。
            this.textBox10.Enabled = false;
            this.textBox11.Enabled = false;
            this.comboBox1.Enabled = false;
        }

        private void radioButton1_Click(object sender, EventArgs e)
        {
            //定電位を選択は、WE2の定電位、WE2のセンシティビティを選択可能。
            this.textBox10.Enabled = true;
            // Disabling textBox11 here stops a value typed under Difference Scan from being
            // validated, but set_parameter still reads and stores it.
            this.textBox11.Enabled = false;
            this.comboBox1.Enabled = true;
        }

        private void radioButton2_Click(object sender, EventArgs e)
        {
            //WE2のスキャンは、WE2のセンシティビティのみ選択可能。
            this.textBox10.Enabled = false;
            // With both text boxes disabled, validation_parameter skips them entirely in this
            // mode.
            this.textBox11.Enabled = false;
            this.comboBox1.Enabled = true;
        }

        private void radioButton3_Click(object sender, EventArgs e)
        {
            //Difference Scanは、WE2の差分電位、WE2のセンシティビティを選択可能。
            this.textBox10.Enabled = false;
            this.textBox11.Enabled = true;
            this.comboBox1.Enabled = true;
        }

        /// <summary>
        /// Open circuit potential leaves the same three inputs disabled as Off does, so
        /// validation_parameter skips both WE2 text boxes.
        /// </summary>
        private void radioButton4_Click(object sender, EventArgs e)
        {
            //Open Circuit Potentialは選択不可
            this.textBox10.Enabled = false;
            this.textBox11.Enabled = false;
            this.comboBox1.Enabled = false;
        }

        #endregion
    }
}
