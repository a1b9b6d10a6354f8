/*
 * Edits the staircase voltammetry parameters. On load, the controls first get fixed defaults, then
 * the values of any SVParameter stored in TechniqueData. OK runs validation_parameter, which
 * blanks each bad field. Only when every field passes does set_parameter build a new SVParameter
 * from the controls and store it in TechniqueData; SVControl.send_parameter then sends it, and its
 * Err_Code decides between an error box and closing. The WE2 radio buttons switch which WE2 inputs
 * are enabled, and validation checks only the enabled WE2 boxes.
 */
using System;
using System.Windows.Forms;

namespace SECMGUI
{
    /// <summary>
    /// Parameter dialog of the staircase voltammetry run, laid out and checked as DPVForm_EN. The
    /// fields follow SVParameter; SVForm_CH only puts Chinese captions on it.
    /// </summary>
    public partial class SVForm_EN : Form
    {
        #region Constructer

        /// <summary>
        /// Only builds the controls; their values are filled in by the Load handler.
        /// </summary>
        public SVForm_EN()
        => InitializeComponent();

        #endregion Constructer

        #region フォーム読込

        //フォーム読込
        private void SVForm_Load(object sender, EventArgs e)
        {
            //テキストリソース、国際化対応
            LoadString();

            // Defaults before the stored values, as in DPVForm_EN: 10mA for WE1, 1mA for WE2, Auto
            // filters.
            custom_comboBox6.SelectedIndex = 2;
            comboBox1.SelectedIndex = 3;
            listBox1.SelectedIndex = 0;
            listBox2.SelectedIndex = 0;
            listBox3.SelectedIndex = 0;
            listBox4.SelectedIndex = 0;
            listBox5.SelectedIndex = 0;

            // When nothing is stored, the defaults above remain. Stored combo and list values are
            // the SelectedIndex numbers that set_parameter wrote, so a stored Sensitivity of 4
            // selects the fifth entry again.
            if (TechniqueData.getSVParameter() != null)
            {
                //テクニックデータがnullじゃなかったら設定する
                this.custom_textBox0.Text = TechniqueData.getSVParameter().InitialPotential.ToString();
                this.custom_textBox1.Text = TechniqueData.getSVParameter().FinalPotential.ToString();
                this.custom_textBox2.Text = TechniqueData.getSVParameter().IncrementPotential.ToString();
                this.custom_textBox3.Text = TechniqueData.getSVParameter().StepPeriod.ToString();
                this.custom_textBox4.Text = TechniqueData.getSVParameter().SweepSegments.ToString();
                this.custom_textBox5.Text = TechniqueData.getSVParameter().QuietTime.ToString();
                this.custom_comboBox6.SelectedIndex = (int)TechniqueData.getSVParameter().Sensitivity;

                this.textBox10.Text = TechniqueData.getSVParameter().WE2ConstantPotential.ToString();
                this.textBox11.Text = TechniqueData.getSVParameter().WE2DifferencePotential.ToString();
                this.comboBox1.SelectedIndex = (int)TechniqueData.getSVParameter().WE2Sensitivity;

                //WE2のモード設定。WE2Mode 1 to 5 check radioButton0 to radioButton4.
                if ((int)TechniqueData.getSVParameter().WE2Mode == 1)
                    radioButton0.Checked = true;
                if ((int)TechniqueData.getSVParameter().WE2Mode == 2)
                    radioButton1.Checked = true;
                if ((int)TechniqueData.getSVParameter().WE2Mode == 3)
                    radioButton2.Checked = true;
                if ((int)TechniqueData.getSVParameter().WE2Mode == 4)
                    radioButton3.Checked = true;
                if ((int)TechniqueData.getSVParameter().WE2Mode == 5)
                    radioButton4.Checked = true;

                //WE1とWE2を入れ替えるか設定
                this.checkBox1.Checked = TechniqueData.getSVParameter().SwapWE2WE1 != 0;

                // Filter values come back as list indices in the same order set_parameter saves
                // them: potential, WE1 conv, WE1 single, WE2 conv, WE2 single.
                listBox1.SelectedIndex = (int)TechniqueData.getSVParameter().PotentialFilter;
                listBox2.SelectedIndex = (int)TechniqueData.getSVParameter().WE1ConvFilter;
                listBox3.SelectedIndex = (int)TechniqueData.getSVParameter().WE1SingleFilter;
                listBox4.SelectedIndex = (int)TechniqueData.getSVParameter().WE2ConvFilter;
                listBox5.SelectedIndex = (int)TechniqueData.getSVParameter().WE2SingleFilter;
            }
        }
        #endregion

        #region OKボタン

        //OKボタン押下
        protected void button1_Click(object sender, EventArgs e)
        {
            // Validation runs first so set_parameter's float.Parse calls only see text that has
            // already passed. A failed check falls through to the generic message at the end, with
            // the bad fields already blanked.
            if (validation_parameter())
            {
                //パラメータの検査で引っかからなかった場合
                set_parameter();
                // set_parameter has already stored the values in TechniqueData, so they stay
                // stored even when sending fails and the form stays open.
                SVControl c = new SVControl();
                Err_Code code = c.send_parameter();
                // Disconnection is tested before the general nonzero check, so it gets the link
                // message rather than an sv_error_ lookup.
                if (code.is_equals(Err_Code.create_code_disconnectted()))
                {
                    //コントロールサーバに繋がっていない場合
                    MessageBox.Show(ResxConfig.get_error().GetString("error_link"));
                    return;
                }

                // Any other nonzero code picks its message key by number, for example code 3 reads
                // "sv_error_3", and the form stays open for correction.
                if (code.get_code() != 0)
                {
                    //パラメータデータをサーバに送信して、帰ってきたコードが0じゃなかった場合
                    MessageBox.Show(ResxConfig.get_error().GetString("sv_error_" + code.get_code()));
                    return;
                }
                // Only a zero code closes the dialog, which also ends the ShowDialog call in
                // showForm.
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
            // Cancel closes without storing or sending, so TechniqueData keeps whatever
            // SVParameter it held before.
            this.Close();
        }
        #endregion

        #region パラメータ検証

        /// <summary>
        /// Clears every field that does not parse or lies outside its range, as DPVForm_EN does.
        /// </summary>
        private bool validation_parameter()
        {
            // result only ever goes from true to false, and every check runs regardless, so one
            // press clears all bad fields at once. For example, 12 as initial potential and 0
            // segments both end blank, and the method returns false.
            bool result = true;

            // Initial and final potential: -10 to 10 V.
            foreach (TextBox box in new TextBox[] { custom_textBox0, custom_textBox1 })
            {
                if (!Validation.TryParseDouble(box.Text) || !Validation.InRangeLow(-10, box.Text) || !Validation.InRangeUpper(10, box.Text))
                {
                    box.Text = "";
                    result = false;
                }
            }

            // The increment goes through the Abs range helpers, with its bounds given as text
            // rather than numbers.
            if (!Validation.TryParseDouble(this.custom_textBox2.Text) || !Validation.AbsInRangeLow("+/-0.001", this.custom_textBox2.Text) || !Validation.AbsInRangeUpper("+/-0.1", this.custom_textBox2.Text))
            {
                this.custom_textBox2.Text = "";
                result = false;
            }

            if (!Validation.TryParseDouble(this.custom_textBox3.Text) || !Validation.InRangeLow(0.001, this.custom_textBox3.Text) || !Validation.InRangeUpper(100, this.custom_textBox3.Text))
            {
                this.custom_textBox3.Text = "";
                result = false;
            }

            // The segment count is whole, as IPAD's cycle count.
            if (!Validation.TryParseInt(this.custom_textBox4.Text) || !Validation.InRangeLow(1, this.custom_textBox4.Text) || !Validation.InRangeUpper(100000, this.custom_textBox4.Text))
            {
                this.custom_textBox4.Text = "";
                result = false;
            }

            if (!Validation.TryParseDouble(this.custom_textBox5.Text) || !Validation.InRangeLow(0, this.custom_textBox5.Text) || !Validation.InRangeUpper(100000, this.custom_textBox5.Text))
            {
                this.custom_textBox5.Text = "";
                result = false;
            }

            // The WE2 boxes are checked only while enabled.
            if (this.textBox10.Enabled)
            {
                // This box is enabled only by the Constant Potential button, so in every other
                // mode its text is not checked.
                if (!Validation.TryParseDouble(this.textBox10.Text) || !Validation.InRangeLow(-10, this.textBox10.Text) || !Validation.InRangeUpper(10, this.textBox10.Text))
                {
                    this.textBox10.Text = "";
                    result = false;
                }
            }

            if (this.textBox11.Enabled)
            {
                // This box is enabled only by the Difference Scan button; when enabled it must lie
                // between -1 and 1.
                if (!Validation.TryParseDouble(this.textBox11.Text) || !Validation.InRangeLow(-1, this.textBox11.Text) || !Validation.InRangeUpper(1, this.textBox11.Text))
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
        /// Builds a new SVParameter from the controls and stores it in TechniqueData. It depends on
        /// validation_parameter having passed, since float.Parse throws on text that does not
        /// parse.
        /// </summary>
        private void set_parameter()
        {
            SVParameter parameter = new SVParameter();

            parameter.InitialPotential = float.Parse(this.custom_textBox0.Text);
            parameter.FinalPotential = float.Parse(this.custom_textBox1.Text);
            parameter.IncrementPotential = float.Parse(this.custom_textBox2.Text);
            parameter.StepPeriod = float.Parse(this.custom_textBox3.Text);
            // The segment count was checked as an integer but is stored as a float.
            parameter.SweepSegments = float.Parse(this.custom_textBox4.Text);
            parameter.QuietTime = float.Parse(this.custom_textBox5.Text);
            parameter.Sensitivity = this.custom_comboBox6.SelectedIndex;
            // The WE2 boxes may be disabled and therefore unchecked, so TryParse is used. On
            // failure it writes 0, so "abc" left in a disabled box is stored as 0.
            float.TryParse(this.textBox10.Text, out parameter.WE2ConstantPotential);
            float.TryParse(this.textBox11.Text, out parameter.WE2DifferencePotential);
            parameter.WE2Sensitivity = this.comboBox1.SelectedIndex;

            // Each checked button maps to WE2Mode 1 to 5, the same numbering the Load handler uses
            // to check them again.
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
            parameter.SwapWE2WE1 = this.checkBox1.Checked ? 1 : 0;

            parameter.PotentialFilter = listBox1.SelectedIndex;
            parameter.WE1ConvFilter = listBox2.SelectedIndex;
            parameter.WE1SingleFilter = listBox3.SelectedIndex;
            parameter.WE2ConvFilter = listBox4.SelectedIndex;
            parameter.WE2SingleFilter = listBox5.SelectedIndex;

            // The whole stored parameter set is replaced; the next Load reads it back.
            TechniqueData.setSVParameter(parameter);
        }

        #endregion

        #region テキスト系
        //テキストリソース、国際化対応
        public void LoadString()
        {
            // Captions come from the resource manager by key. label11 shares the
            // "ConstantPotential" key with radioButton1, and groupBox3 and checkBox1 share
            // "SWapWE1WE2".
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
        /// Off and Open Circuit Potential both disable all three WE2 inputs. Validation then skips
        /// both WE2 boxes, and set_parameter stores whatever their text parses to, or 0.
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
            this.textBox11.Enabled = false;
            this.comboBox1.Enabled = true;
        }

        private void radioButton2_Click(object sender, EventArgs e)
        {
            //WE2のスキャンは、WE2のセンシティビティのみ選択可能。
            this.textBox10.Enabled = false;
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
