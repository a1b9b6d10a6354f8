/*
 * A modal dialog for editing normal pulse voltammetry settings. On load it fills its controls from
 * the parameters stored in TechniqueData, or keeps the defaults when none are stored. On OK it
 * validates the text boxes, builds a new NPVParameter and stores it with
 * TechniqueData.setNPVParameter. Only after that does it create an NPVControl and send, closing
 * only when the returned code is zero. The WE2 radio handlers enable or disable the WE2 inputs,
 * and validation checks the WE2 text boxes only while they are enabled.
 */
using System;
using System.Windows.Forms;

namespace SECMGUI
{
    public partial class NPVForm_EN : Form
    {
        #region Constructer

        public NPVForm_EN()
        => InitializeComponent();

        #endregion Constructer

        #region フォーム読込

        //フォーム読込
        private void NPVForm_Load(object sender, EventArgs e)
        {
            //テキストリソース、国際化対応
            LoadString();

            //メインフォームから受け取った、テクニックデータを読み込み
            custom_comboBox7.SelectedIndex = 2;
            // Default selections, used as they stand when no parameters are stored; the block
            // below overwrites them when parameters exist.
            comboBox1.SelectedIndex = 3;
            listBox1.SelectedIndex = 0;
            listBox2.SelectedIndex = 0;
            listBox3.SelectedIndex = 0;
            listBox4.SelectedIndex = 0;
            listBox5.SelectedIndex = 0;

            // getNPVParameter is called again for every field, so each read goes through the
            // accessor rather than through a local copy.
            if (TechniqueData.getNPVParameter() != null)
            {
                //テクニックデータがnullじゃなかったら設定する
                this.custom_textBox0.Text = TechniqueData.getNPVParameter().InitialPotential.ToString();
                this.custom_textBox1.Text = TechniqueData.getNPVParameter().FinalPotential.ToString();
                this.custom_textBox2.Text = TechniqueData.getNPVParameter().IncrementPotential.ToString();
                this.custom_textBox3.Text = TechniqueData.getNPVParameter().PulseWidth.ToString();
                this.custom_textBox4.Text = TechniqueData.getNPVParameter().PulsePeriod.ToString();
                this.custom_textBox5.Text = TechniqueData.getNPVParameter().SampleWidth.ToString();
                this.custom_textBox6.Text = TechniqueData.getNPVParameter().QuietTime.ToString();
                // Selection values are stored as whole-number floats and cast back to indices
                // here. An index outside a control's item range makes the SelectedIndex setter
                // throw ArgumentOutOfRangeException.
                this.custom_comboBox7.SelectedIndex = (int)TechniqueData.getNPVParameter().Sensitivity;

                this.textBox10.Text = TechniqueData.getNPVParameter().WE2ConstantPotential.ToString();
                this.textBox11.Text = TechniqueData.getNPVParameter().WE2DifferencePotential.ToString();
                this.comboBox1.SelectedIndex = (int)TechniqueData.getNPVParameter().WE2Sensitivity;

                //WE2のモード設定。
                if ((int)TechniqueData.getNPVParameter().WE2Mode == 1)
                {
                    radioButton0.Checked = true;
                    radioButton1.Checked = false;
                    radioButton2.Checked = false;
                    radioButton3.Checked = false;
                    radioButton4.Checked = false;
                }
                if ((int)TechniqueData.getNPVParameter().WE2Mode == 2)
                {
                    radioButton0.Checked = false;
                    radioButton1.Checked = true;
                    radioButton2.Checked = false;
                    radioButton3.Checked = false;
                    radioButton4.Checked = false;
                }
                if ((int)TechniqueData.getNPVParameter().WE2Mode == 3)
                {
                    radioButton0.Checked = false;
                    radioButton1.Checked = false;
                    radioButton2.Checked = true;
                    radioButton3.Checked = false;
                    radioButton4.Checked = false;
                }
                if ((int)TechniqueData.getNPVParameter().WE2Mode == 4)
                {
                    radioButton0.Checked = false;
                    radioButton1.Checked = false;
                    radioButton2.Checked = false;
                    radioButton3.Checked = true;
                    radioButton4.Checked = false;
                }
                if ((int)TechniqueData.getNPVParameter().WE2Mode == 5)
                {
                    radioButton0.Checked = false;
                    radioButton1.Checked = false;
                    radioButton2.Checked = false;
                    radioButton3.Checked = false;
                    radioButton4.Checked = true;
                }

                //WE1とWE2を入れ替えるか設定
                if (TechniqueData.getNPVParameter().SwapWE2WE1 == 0)
                    this.checkBox1.Checked = false;
                else
                    this.checkBox1.Checked = true;

                // The five filter list boxes take their indices in the same order in which
                // set_parameter reads them back.
                listBox1.SelectedIndex = (int)TechniqueData.getNPVParameter().PotentialFilter;
                listBox2.SelectedIndex = (int)TechniqueData.getNPVParameter().WE1ConvFilter;
                listBox3.SelectedIndex = (int)TechniqueData.getNPVParameter().WE1SingleFilter;
                listBox4.SelectedIndex = (int)TechniqueData.getNPVParameter().WE2ConvFilter;
                listBox5.SelectedIndex = (int)TechniqueData.getNPVParameter().WE2SingleFilter;
            }
        }
        #endregion

        #region OKボタン

        //OKボタン押下
        protected void button1_Click(object sender, EventArgs e)
        {
            // Parameters are stored before sending. A failed send therefore still leaves the new
            // values in TechniqueData while the dialog stays open.
            if (validation_parameter())
            {
                //パラメータの検査で引っかからなかった場合
                set_parameter();
                NPVControl d = new NPVControl();
                // The returned Err_Code is first checked for the disconnected case and then for a
                // nonzero code.
                Err_Code code = d.send_parameter();
                if (code.is_equals(Err_Code.create_code_disconnectted()))
                {
                    //コントロールサーバに繋がっていない場合
                    MessageBox.Show(ResxConfig.get_error().GetString("error_link"));
                    return;
                }

                // The message resource key is built from the code, so code 3 shows the text under
                // "npv_error_3".
                if (code.get_code() != 0)
                {
                    //パラメータデータをサーバに送信して、帰ってきたコードが0じゃなかった場合
                    MessageBox.Show(ResxConfig.get_error().GetString("npv_error_" + code.get_code()));
                    return;
                }
                // The dialog closes only on a zero code; every error path returns and leaves it
                // open for correction.
                this.Close();
                return;
            }

            // By this point validation_parameter has already emptied every field that failed, so
            // the user can see which ones to re-enter.
            MessageBox.Show(ResxConfig.get_error().GetString("error_validation"));
        }
        #endregion

        #region キャンセルボタン

        //キャンセルボタン押下
        protected void button2_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        #region パラメータ検証

        //パラメータ検証
        private bool validation_parameter()
        {
            // No check returns early. Every field is tested and every failing one is cleared, so a
            // single OK press marks all bad inputs at once. Each field follows the same order:
            // parse as a double, then the lower bound, then the upper bound.
            bool result = true;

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

            if (!Validation.TryParseDouble(this.custom_textBox1.Text))
            {
                this.custom_textBox1.Text = "";
                result = false;
            }

            // Final potential uses the same -10 to 10 range; nothing here relates it to the
            // initial potential.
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

            // The increment is checked by its magnitude against bounds given as strings, so a
            // negative step passes when its absolute value is in range.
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

            // Pulse width bounds: 0.0005 to 50.
            if (!Validation.InRangeLow(0.0005, this.custom_textBox3.Text))
            {
                this.custom_textBox3.Text = "";
                result = false;
            }

            if (!Validation.InRangeUpper(50, this.custom_textBox3.Text))
            {
                this.custom_textBox3.Text = "";
                result = false;
            }

            if (!Validation.TryParseDouble(this.custom_textBox4.Text))
            {
                this.custom_textBox4.Text = "";
                result = false;
            }

            // Pulse period bounds: 0.001 to 100. No check compares it with the pulse width or the
            // sample width.
            if (!Validation.InRangeLow(0.001, this.custom_textBox4.Text))
            {
                this.custom_textBox4.Text = "";
                result = false;
            }

            if (!Validation.InRangeUpper(100, this.custom_textBox4.Text))
            {
                this.custom_textBox4.Text = "";
                result = false;
            }

            if (!Validation.TryParseDouble(this.custom_textBox5.Text))
            {
                this.custom_textBox5.Text = "";
                result = false;
            }

            // Sample width bounds: 0.0001 to 10.
            if (!Validation.InRangeLow(0.0001, this.custom_textBox5.Text))
            {
                this.custom_textBox5.Text = "";
                result = false;
            }

            if (!Validation.InRangeUpper(10, this.custom_textBox5.Text))
            {
                this.custom_textBox5.Text = "";
                result = false;
            }

            if (!Validation.TryParseDouble(this.custom_textBox6.Text))
            {
                this.custom_textBox6.Text = "";
                result = false;
            }

            // Quiet time bounds: 0 to 100000.
            if (!Validation.InRangeLow(0, this.custom_textBox6.Text))
            {
                this.custom_textBox6.Text = "";
                result = false;
            }

            if (!Validation.InRangeUpper(100000, this.custom_textBox6.Text))
            {
                this.custom_textBox6.Text = "";
                result = false;
            }

            // The WE2 constant potential is checked only while its box is enabled. When disabled,
            // its text may be anything and set_parameter still parses it.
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

            // The WE2 difference potential, when enabled, must lie between -1 and 1.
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
        #endregion

        #region パラメータセット

        /// <summary>
        /// Builds a fresh NPVParameter from the controls and replaces the stored one. It is called
        /// only after validation_parameter returns true, which the float.Parse calls below rely on.
        /// </summary>
        private void set_parameter()
        {
            NPVParameter parameter = new NPVParameter();

            parameter.InitialPotential = float.Parse(this.custom_textBox0.Text);
            parameter.FinalPotential = float.Parse(this.custom_textBox1.Text);
            parameter.IncrementPotential = float.Parse(this.custom_textBox2.Text);
            parameter.PulseWidth = float.Parse(this.custom_textBox3.Text);
            parameter.PulsePeriod = float.Parse(this.custom_textBox4.Text);
            parameter.SampleWidth = float.Parse(this.custom_textBox5.Text);
            parameter.QuietTime = float.Parse(this.custom_textBox6.Text);
            // Combo and list indices are stored as floats; a control with no selection gives -1.
            parameter.Sensitivity = this.custom_comboBox7.SelectedIndex;
            // The WE2 boxes may have been skipped by validation. TryParse sets the out field to 0
            // when the text does not parse, so a disabled box holding junk stores 0.
            float.TryParse(this.textBox10.Text, out parameter.WE2ConstantPotential);
            float.TryParse(this.textBox11.Text, out parameter.WE2DifferencePotential);
            parameter.WE2Sensitivity = this.comboBox1.SelectedIndex;

            // When no radio button is checked, WE2Mode keeps the float default of 0, which the
            // load code maps to no button.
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

            parameter.PotentialFilter = listBox1.SelectedIndex;
            parameter.WE1ConvFilter = listBox2.SelectedIndex;
            parameter.WE1SingleFilter = listBox3.SelectedIndex;
            parameter.WE2ConvFilter = listBox4.SelectedIndex;
            parameter.WE2SingleFilter = listBox5.SelectedIndex;

            // The stored object is what the load code reads the next time the form opens.
            TechniqueData.setNPVParameter(parameter);
        }

        #endregion

        #region テキスト系
        //テキストリソース、国際化対応
        public void LoadString()
        {
            // Runs first in the load handler, before any values are set, and only replaces
            // captions. Each caption is looked up by key through ResxConfig.getRM().
            this.groupBox2.Text = ResxConfig.getRM().GetString("WE2_Mode");
            this.radioButton0.Text = ResxConfig.getRM().GetString("Off");
            this.radioButton1.Text = ResxConfig.getRM().GetString("ConstantPotential");
            this.radioButton2.Text = ResxConfig.getRM().GetString("Scan");
            this.radioButton3.Text = ResxConfig.getRM().GetString("DifferenceScan");
            this.radioButton4.Text = ResxConfig.getRM().GetString("OpenCircuitPotential");

            // The WE2 labels reuse the ConstantPotential key that radioButton1 also shows.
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
        /// The Enabled flags set by these handlers also decide whether validation_parameter checks
        /// textBox10 and textBox11.
        /// </summary>
        private void radioButton0_Click(object sender, EventArgs e)
        {
            //WE2を使用しないは、WE2の定電位、WE2の差分電位、WE2のセンシティビティを選択不可。
            this.textBox10.Enabled = false;
            this.textBox11.Enabled = false;
            this.comboBox1.Enabled = false;
        }

        /// <summary>
        /// Constant potential enables textBox10, which validation then limits to -10 to 10.
        /// </summary>
        private void radioButton1_Click(object sender, EventArgs e)
        {
            //定電位を選択は、WE2の定電位、WE2のセンシティビティを選択可能。
            this.textBox10.Enabled = true;
            this.textBox11.Enabled = false;
            this.comboBox1.Enabled = true;
        }

        /// <summary>
        /// Scan leaves both WE2 potential boxes unchecked by validation.
        /// </summary>
        private void radioButton2_Click(object sender, EventArgs e)
        {
            //WE2のスキャンは、WE2のセンシティビティのみ選択可能。
            this.textBox10.Enabled = false;
            this.textBox11.Enabled = false;
            this.comboBox1.Enabled = true;
        }

        /// <summary>
        /// Difference scan enables textBox11, which validation then limits to -1 to 1.
        /// </summary>
        private void radioButton3_Click(object sender, EventArgs e)
        {
            //Difference Scanは、WE2の差分電位、WE2のセンシティビティを選択可能。
            this.textBox10.Enabled = false;
            this.textBox11.Enabled = true;
            this.comboBox1.Enabled = true;
        }

        /// <summary>
        /// Same Enabled states as Off, so validation skips both WE2 text boxes.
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
