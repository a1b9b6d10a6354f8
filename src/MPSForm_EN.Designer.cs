using SECMGUI.Properties;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SECMGUI
{
    public class MPSForm_EN : Form
    {
        private IContainer components;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private GroupBox groupBox3;
        private CheckBox checkBox1;
        private GroupBox groupBox2;
        private RadioButton radioButton4;
        private RadioButton radioButton3;
        private RadioButton radioButton2;
        private RadioButton radioButton1;
        private RadioButton radioButton0;
        private Label label13;
        private Label label12;
        private Label label11;
        private ComboBox comboBox1;
        private TextBox textBox11;
        private TextBox textBox10;
        private GroupBox groupBox1;
        private TabPage tabPage2;
        private ListBox listBox5;
        private ListBox listBox4;
        private ListBox listBox3;
        private ListBox listBox2;
        private ListBox listBox1;
        private Label label19;
        private Label label18;
        private Label label17;
        private Label label16;
        private Label label15;
        private Button button2;
        private Button button1;
        private Label custom_label0;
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
        private TextBox custom_textBox24;
        private Label custom_label25;
        private TextBox custom_textBox25;
        private Label custom_label26;
        private TextBox custom_textBox26;
        private Label custom_label27;
        private TextBox custom_textBox27;
        private Label custom_label28;
        private ComboBox custom_comboBox28;
        private GroupBox groupBox4;
        private Label label14;
        private PictureBox pictureBox1;

        private bool validation_parameter()
        {
            bool result = true;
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
            if (!Validation.TryParseDouble(this.custom_textBox26.Text))
            {
                this.custom_textBox26.Text = "";
                result = false;
            }
            if (!Validation.InRangeLow(1E-05, this.custom_textBox26.Text))
            {
                this.custom_textBox26.Text = "";
                result = false;
            }
            if (!Validation.InRangeUpper(0.1, this.custom_textBox26.Text))
            {
                this.custom_textBox26.Text = "";
                result = false;
            }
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
            return result;
        }

        private void set_parameter()
        {
            MPSParameter mpsparameter = new MPSParameter();
            mpsparameter.StepPotential1 = float.Parse(this.custom_textBox0.Text);
            mpsparameter.StepTime1 = float.Parse(this.custom_textBox1.Text);
            mpsparameter.StepPotential2 = float.Parse(this.custom_textBox2.Text);
            mpsparameter.StepTime2 = float.Parse(this.custom_textBox3.Text);
            mpsparameter.StepPotential3 = float.Parse(this.custom_textBox4.Text);
            mpsparameter.StepTime3 = float.Parse(this.custom_textBox5.Text);
            mpsparameter.StepPotential4 = float.Parse(this.custom_textBox6.Text);
            mpsparameter.StepTime4 = float.Parse(this.custom_textBox7.Text);
            mpsparameter.StepPotential5 = float.Parse(this.custom_textBox8.Text);
            mpsparameter.StepTime5 = float.Parse(this.custom_textBox9.Text);
            mpsparameter.StepPotential6 = float.Parse(this.custom_textBox10.Text);
            mpsparameter.StepTime6 = float.Parse(this.custom_textBox11.Text);
            mpsparameter.StepPotential7 = float.Parse(this.custom_textBox12.Text);
            mpsparameter.StepTime7 = float.Parse(this.custom_textBox13.Text);
            mpsparameter.StepPotential8 = float.Parse(this.custom_textBox14.Text);
            mpsparameter.StepTime8 = float.Parse(this.custom_textBox15.Text);
            mpsparameter.StepPotential9 = float.Parse(this.custom_textBox16.Text);
            mpsparameter.StepTime9 = float.Parse(this.custom_textBox17.Text);
            mpsparameter.StepPotential10 = float.Parse(this.custom_textBox18.Text);
            mpsparameter.StepTime10 = float.Parse(this.custom_textBox19.Text);
            mpsparameter.StepPotential11 = float.Parse(this.custom_textBox20.Text);
            mpsparameter.StepTime11 = float.Parse(this.custom_textBox21.Text);
            mpsparameter.StepPotential12 = float.Parse(this.custom_textBox22.Text);
            mpsparameter.StepTime12 = float.Parse(this.custom_textBox23.Text);
            mpsparameter.InitialPotential = float.Parse(this.custom_textBox24.Text);
            mpsparameter.NumberOfCycles = float.Parse(this.custom_textBox25.Text);
            mpsparameter.SampleInterval = float.Parse(this.custom_textBox26.Text);
            mpsparameter.QuietTime = float.Parse(this.custom_textBox27.Text);
            mpsparameter.Sensitivity = this.custom_comboBox28.SelectedIndex;
            float.TryParse(this.textBox10.Text, out mpsparameter.WE2ConstantPotential);
            float.TryParse(this.textBox11.Text, out mpsparameter.WE2DifferencePotential);
            mpsparameter.WE2Sensitivity = this.comboBox1.SelectedIndex;
            if (this.radioButton0.Checked)
            {
                mpsparameter.WE2Mode = 1f;
            }
            if (this.radioButton1.Checked)
            {
                mpsparameter.WE2Mode = 2f;
            }
            if (this.radioButton2.Checked)
            {
                mpsparameter.WE2Mode = 3f;
            }
            if (this.radioButton3.Checked)
            {
                mpsparameter.WE2Mode = 4f;
            }
            if (this.radioButton4.Checked)
            {
                mpsparameter.WE2Mode = 5f;
            }
            if (this.checkBox1.Checked)
            {
                mpsparameter.SwapWE2WE1 = 1f;
            }
            else
            {
                mpsparameter.SwapWE2WE1 = 0f;
            }
            mpsparameter.PotentialFilter = (float)this.listBox1.SelectedIndex;
            mpsparameter.WE1ConvFilter = (float)this.listBox2.SelectedIndex;
            mpsparameter.WE1SingleFilter = (float)this.listBox3.SelectedIndex;
            mpsparameter.WE2ConvFilter = (float)this.listBox4.SelectedIndex;
            mpsparameter.WE2SingleFilter = (float)this.listBox5.SelectedIndex;
            TechniqueData.setMPSParameter(mpsparameter);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            if (this.validation_parameter())
            {
                this.set_parameter();
                Err_Code err_Code = new MPSControl().send_parameter();
                if (err_Code.is_equals(Err_Code.create_code_disconnectted()))
                {
                    MessageBox.Show(ResxConfig.get_error().GetString("error_link"));
                    return;
                }
                if (err_Code.get_code() != 0)
                {
                    MessageBox.Show(ResxConfig.get_error().GetString("mps_error_" + err_Code.get_code().ToString()));
                    return;
                }
                this.Close();
                return;
            }
            else
            {
                MessageBox.Show(ResxConfig.get_error().GetString("error_validation"));
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            this.Close();
        }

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

        private void MPSForm_Load(object sender, EventArgs e)
        {
            this.LoadString();
            this.custom_comboBox28.SelectedIndex = 5;
            this.comboBox1.SelectedIndex = 3;
            this.listBox1.SelectedIndex = 0;
            this.listBox2.SelectedIndex = 0;
            this.listBox3.SelectedIndex = 0;
            this.listBox4.SelectedIndex = 0;
            this.listBox5.SelectedIndex = 0;
            if (TechniqueData.getMPSParameter() != null)
            {
                this.custom_textBox0.Text = TechniqueData.getMPSParameter().StepPotential1.ToString();
                this.custom_textBox1.Text = TechniqueData.getMPSParameter().StepTime1.ToString();
                this.custom_textBox2.Text = TechniqueData.getMPSParameter().StepPotential2.ToString();
                this.custom_textBox3.Text = TechniqueData.getMPSParameter().StepTime2.ToString();
                this.custom_textBox4.Text = TechniqueData.getMPSParameter().StepPotential3.ToString();
                this.custom_textBox5.Text = TechniqueData.getMPSParameter().StepTime3.ToString();
                this.custom_textBox6.Text = TechniqueData.getMPSParameter().StepPotential4.ToString();
                this.custom_textBox7.Text = TechniqueData.getMPSParameter().StepTime4.ToString();
                this.custom_textBox8.Text = TechniqueData.getMPSParameter().StepPotential5.ToString();
                this.custom_textBox9.Text = TechniqueData.getMPSParameter().StepTime5.ToString();
                this.custom_textBox10.Text = TechniqueData.getMPSParameter().StepPotential6.ToString();
                this.custom_textBox11.Text = TechniqueData.getMPSParameter().StepTime6.ToString();
                this.custom_textBox12.Text = TechniqueData.getMPSParameter().StepPotential7.ToString();
                this.custom_textBox13.Text = TechniqueData.getMPSParameter().StepTime7.ToString();
                this.custom_textBox14.Text = TechniqueData.getMPSParameter().StepPotential8.ToString();
                this.custom_textBox15.Text = TechniqueData.getMPSParameter().StepTime8.ToString();
                this.custom_textBox16.Text = TechniqueData.getMPSParameter().StepPotential9.ToString();
                this.custom_textBox17.Text = TechniqueData.getMPSParameter().StepTime9.ToString();
                this.custom_textBox18.Text = TechniqueData.getMPSParameter().StepPotential10.ToString();
                this.custom_textBox19.Text = TechniqueData.getMPSParameter().StepTime10.ToString();
                this.custom_textBox20.Text = TechniqueData.getMPSParameter().StepPotential11.ToString();
                this.custom_textBox21.Text = TechniqueData.getMPSParameter().StepTime11.ToString();
                this.custom_textBox22.Text = TechniqueData.getMPSParameter().StepPotential12.ToString();
                this.custom_textBox23.Text = TechniqueData.getMPSParameter().StepTime12.ToString();
                this.custom_textBox24.Text = TechniqueData.getMPSParameter().InitialPotential.ToString();
                this.custom_textBox25.Text = TechniqueData.getMPSParameter().NumberOfCycles.ToString();
                this.custom_textBox26.Text = TechniqueData.getMPSParameter().SampleInterval.ToString();
                this.custom_textBox27.Text = TechniqueData.getMPSParameter().QuietTime.ToString();
                this.custom_comboBox28.SelectedIndex = (int)TechniqueData.getMPSParameter().Sensitivity;
                this.textBox10.Text = TechniqueData.getMPSParameter().WE2ConstantPotential.ToString();
                this.textBox11.Text = TechniqueData.getMPSParameter().WE2DifferencePotential.ToString();
                this.comboBox1.SelectedIndex = (int)TechniqueData.getMPSParameter().WE2Sensitivity;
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
                if (TechniqueData.getMPSParameter().SwapWE2WE1 == 0f)
                {
                    this.checkBox1.Checked = false;
                }
                else
                {
                    this.checkBox1.Checked = true;
                }
                this.listBox1.SelectedIndex = (int)TechniqueData.getMPSParameter().PotentialFilter;
                this.listBox2.SelectedIndex = (int)TechniqueData.getMPSParameter().WE1ConvFilter;
                this.listBox3.SelectedIndex = (int)TechniqueData.getMPSParameter().WE1SingleFilter;
                this.listBox4.SelectedIndex = (int)TechniqueData.getMPSParameter().WE2ConvFilter;
                this.listBox5.SelectedIndex = (int)TechniqueData.getMPSParameter().WE2SingleFilter;
            }
        }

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
            ((ISupportInitialize)this.pictureBox1).BeginInit();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            base.SuspendLayout();
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Location = new Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new Size(593, 879);
            this.tabControl1.TabIndex = 1;
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Controls.Add(this.groupBox4);
            this.tabPage1.Controls.Add(this.groupBox3);
            this.tabPage1.Controls.Add(this.groupBox2);
            this.tabPage1.Location = new Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new Padding(3);
            this.tabPage1.Size = new Size(585, 853);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Work Electrode";
            this.tabPage1.UseVisualStyleBackColor = true;
            this.groupBox4.Controls.Add(this.pictureBox1);
            this.groupBox4.Controls.Add(this.label14);
            this.groupBox4.Location = new Point(6, 459);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new Size(575, 393);
            this.groupBox4.TabIndex = 3;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Description";
            this.pictureBox1.Image = Resources.mps;
            this.pictureBox1.Location = new Point(9, 14);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(560, 373);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 2;
            this.pictureBox1.TabStop = false;
            this.label14.AutoSize = true;
            this.label14.Location = new Point(7, 298);
            this.label14.Name = "label14";
            this.label14.Size = new Size(0, 12);
            this.label14.TabIndex = 1;
            this.groupBox3.Controls.Add(this.checkBox1);
            this.groupBox3.Location = new Point(760, 265);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new Size(346, 56);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "交换电极";
            this.groupBox3.Visible = false;
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new Point(129, 20);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new Size(72, 16);
            this.checkBox1.TabIndex = 0;
            this.checkBox1.Text = "交换电极";
            this.checkBox1.UseVisualStyleBackColor = true;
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
            this.groupBox2.Location = new Point(760, 114);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(346, 145);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "WE2";
            this.groupBox2.Visible = false;
            this.radioButton4.AutoSize = true;
            this.radioButton4.Location = new Point(195, 118);
            this.radioButton4.Name = "radioButton4";
            this.radioButton4.Size = new Size(155, 16);
            this.radioButton4.TabIndex = 10;
            this.radioButton4.Text = "Open Circuit Potential";
            this.radioButton4.UseVisualStyleBackColor = true;
            this.radioButton4.Click += new EventHandler(this.radioButton4_Click);
            this.radioButton3.AutoSize = true;
            this.radioButton3.Location = new Point(195, 92);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.Size = new Size(113, 16);
            this.radioButton3.TabIndex = 9;
            this.radioButton3.Text = "Difference Scan";
            this.radioButton3.UseVisualStyleBackColor = true;
            this.radioButton3.Click += new EventHandler(this.radioButton3_Click);
            this.radioButton2.AutoSize = true;
            this.radioButton2.Location = new Point(195, 66);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new Size(47, 16);
            this.radioButton2.TabIndex = 8;
            this.radioButton2.Text = "Scan";
            this.radioButton2.UseVisualStyleBackColor = true;
            this.radioButton2.Click += new EventHandler(this.radioButton2_Click);
            this.radioButton1.AutoSize = true;
            this.radioButton1.Location = new Point(195, 40);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new Size(131, 16);
            this.radioButton1.TabIndex = 7;
            this.radioButton1.Text = "Constant Potential";
            this.radioButton1.UseVisualStyleBackColor = true;
            this.radioButton1.Click += new EventHandler(this.radioButton1_Click);
            this.radioButton0.AutoSize = true;
            this.radioButton0.Checked = true;
            this.radioButton0.Location = new Point(195, 14);
            this.radioButton0.Name = "radioButton0";
            this.radioButton0.Size = new Size(41, 16);
            this.radioButton0.TabIndex = 6;
            this.radioButton0.TabStop = true;
            this.radioButton0.Text = "Off";
            this.radioButton0.UseVisualStyleBackColor = true;
            this.radioButton0.Click += new EventHandler(this.radioButton0_Click);
            this.label13.AutoSize = true;
            this.label13.Location = new Point(6, 100);
            this.label13.Name = "label13";
            this.label13.Size = new Size(71, 12);
            this.label13.TabIndex = 5;
            this.label13.Text = "Sensitivity";
            this.label12.AutoSize = true;
            this.label12.Location = new Point(6, 67);
            this.label12.Name = "label12";
            this.label12.Size = new Size(125, 12);
            this.label12.TabIndex = 4;
            this.label12.Text = "Difference Potential";
            this.label11.AutoSize = true;
            this.label11.Location = new Point(6, 32);
            this.label11.Name = "label11";
            this.label11.Size = new Size(113, 12);
            this.label11.TabIndex = 3;
            this.label11.Text = "Constant Potential";
            this.comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox1.Enabled = false;
            this.comboBox1.Items.AddRange(new object[]
            {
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
                "1pA"
            });
            this.comboBox1.Location = new Point(132, 97);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new Size(57, 20);
            this.comboBox1.TabIndex = 2;
            this.textBox11.Enabled = false;
            this.textBox11.Location = new Point(132, 64);
            this.textBox11.Name = "textBox11";
            this.textBox11.Size = new Size(57, 21);
            this.textBox11.TabIndex = 1;
            this.textBox11.Text = "0.";
            this.textBox10.Enabled = false;
            this.textBox10.Location = new Point(132, 32);
            this.textBox10.Name = "textBox10";
            this.textBox10.Size = new Size(57, 21);
            this.textBox10.TabIndex = 0;
            this.textBox10.Text = "0.";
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
            this.groupBox1.Location = new Point(6, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(575, 449);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "WE1";
            this.custom_label0.AutoSize = true;
            this.custom_label0.Location = new Point(7, 21);
            this.custom_label0.Name = "custom_label0";
            this.custom_label0.Size = new Size(119, 12);
            this.custom_label0.TabIndex = 0;
            this.custom_label0.Text = "Step Potential 1(V)";
            this.custom_textBox0.Location = new Point(192, 18);
            this.custom_textBox0.Name = "custom_textBox0";
            this.custom_textBox0.Size = new Size(67, 21);
            this.custom_textBox0.TabIndex = 29;
            this.custom_textBox0.Text = "0";
            this.custom_label1.AutoSize = true;
            this.custom_label1.Location = new Point(7, 50);
            this.custom_label1.Name = "custom_label1";
            this.custom_label1.Size = new Size(89, 12);
            this.custom_label1.TabIndex = 1;
            this.custom_label1.Text = "Step Time 1(s)";
            this.custom_textBox1.Location = new Point(192, 47);
            this.custom_textBox1.Name = "custom_textBox1";
            this.custom_textBox1.Size = new Size(67, 21);
            this.custom_textBox1.TabIndex = 30;
            this.custom_textBox1.Text = "0";
            this.custom_label2.AutoSize = true;
            this.custom_label2.Location = new Point(7, 79);
            this.custom_label2.Name = "custom_label2";
            this.custom_label2.Size = new Size(119, 12);
            this.custom_label2.TabIndex = 2;
            this.custom_label2.Text = "Step Potential 2(V)";
            this.custom_textBox2.Location = new Point(192, 76);
            this.custom_textBox2.Name = "custom_textBox2";
            this.custom_textBox2.Size = new Size(67, 21);
            this.custom_textBox2.TabIndex = 31;
            this.custom_textBox2.Text = "0";
            this.custom_label3.AutoSize = true;
            this.custom_label3.Location = new Point(7, 108);
            this.custom_label3.Name = "custom_label3";
            this.custom_label3.Size = new Size(89, 12);
            this.custom_label3.TabIndex = 3;
            this.custom_label3.Text = "Step Time 2(s)";
            this.custom_textBox3.Location = new Point(192, 105);
            this.custom_textBox3.Name = "custom_textBox3";
            this.custom_textBox3.Size = new Size(67, 21);
            this.custom_textBox3.TabIndex = 32;
            this.custom_textBox3.Text = "0";
            this.custom_label4.AutoSize = true;
            this.custom_label4.Location = new Point(7, 137);
            this.custom_label4.Name = "custom_label4";
            this.custom_label4.Size = new Size(119, 12);
            this.custom_label4.TabIndex = 4;
            this.custom_label4.Text = "Step Potential 3(V)";
            this.custom_textBox4.Location = new Point(192, 134);
            this.custom_textBox4.Name = "custom_textBox4";
            this.custom_textBox4.Size = new Size(67, 21);
            this.custom_textBox4.TabIndex = 33;
            this.custom_textBox4.Text = "0";
            this.custom_label5.AutoSize = true;
            this.custom_label5.Location = new Point(7, 166);
            this.custom_label5.Name = "custom_label5";
            this.custom_label5.Size = new Size(89, 12);
            this.custom_label5.TabIndex = 5;
            this.custom_label5.Text = "Step Time 3(s)";
            this.custom_textBox5.Location = new Point(192, 163);
            this.custom_textBox5.Name = "custom_textBox5";
            this.custom_textBox5.Size = new Size(67, 21);
            this.custom_textBox5.TabIndex = 34;
            this.custom_textBox5.Text = "0";
            this.custom_label6.AutoSize = true;
            this.custom_label6.Location = new Point(7, 195);
            this.custom_label6.Name = "custom_label6";
            this.custom_label6.Size = new Size(119, 12);
            this.custom_label6.TabIndex = 6;
            this.custom_label6.Text = "Step Potential 4(V)";
            this.custom_textBox6.Location = new Point(192, 192);
            this.custom_textBox6.Name = "custom_textBox6";
            this.custom_textBox6.Size = new Size(67, 21);
            this.custom_textBox6.TabIndex = 35;
            this.custom_textBox6.Text = "0";
            this.custom_label7.AutoSize = true;
            this.custom_label7.Location = new Point(7, 224);
            this.custom_label7.Name = "custom_label7";
            this.custom_label7.Size = new Size(89, 12);
            this.custom_label7.TabIndex = 7;
            this.custom_label7.Text = "Step Time 4(s)";
            this.custom_textBox7.Location = new Point(192, 221);
            this.custom_textBox7.Name = "custom_textBox7";
            this.custom_textBox7.Size = new Size(67, 21);
            this.custom_textBox7.TabIndex = 36;
            this.custom_textBox7.Text = "0";
            this.custom_label8.AutoSize = true;
            this.custom_label8.Location = new Point(7, 253);
            this.custom_label8.Name = "custom_label8";
            this.custom_label8.Size = new Size(119, 12);
            this.custom_label8.TabIndex = 8;
            this.custom_label8.Text = "Step Potential 5(V)";
            this.custom_textBox8.Location = new Point(192, 250);
            this.custom_textBox8.Name = "custom_textBox8";
            this.custom_textBox8.Size = new Size(67, 21);
            this.custom_textBox8.TabIndex = 37;
            this.custom_textBox8.Text = "0";
            this.custom_label9.AutoSize = true;
            this.custom_label9.Location = new Point(7, 282);
            this.custom_label9.Name = "custom_label9";
            this.custom_label9.Size = new Size(89, 12);
            this.custom_label9.TabIndex = 9;
            this.custom_label9.Text = "Step Time 5(s)";
            this.custom_textBox9.Location = new Point(192, 279);
            this.custom_textBox9.Name = "custom_textBox9";
            this.custom_textBox9.Size = new Size(67, 21);
            this.custom_textBox9.TabIndex = 38;
            this.custom_textBox9.Text = "0";
            this.custom_label10.AutoSize = true;
            this.custom_label10.Location = new Point(7, 311);
            this.custom_label10.Name = "custom_label10";
            this.custom_label10.Size = new Size(119, 12);
            this.custom_label10.TabIndex = 10;
            this.custom_label10.Text = "Step Potential 6(V)";
            this.custom_textBox10.Location = new Point(192, 308);
            this.custom_textBox10.Name = "custom_textBox10";
            this.custom_textBox10.Size = new Size(67, 21);
            this.custom_textBox10.TabIndex = 39;
            this.custom_textBox10.Text = "0";
            this.custom_label11.AutoSize = true;
            this.custom_label11.Location = new Point(7, 340);
            this.custom_label11.Name = "custom_label11";
            this.custom_label11.Size = new Size(89, 12);
            this.custom_label11.TabIndex = 11;
            this.custom_label11.Text = "Step Time 6(s)";
            this.custom_textBox11.Location = new Point(192, 337);
            this.custom_textBox11.Name = "custom_textBox11";
            this.custom_textBox11.Size = new Size(67, 21);
            this.custom_textBox11.TabIndex = 40;
            this.custom_textBox11.Text = "0";
            this.custom_label12.AutoSize = true;
            this.custom_label12.Location = new Point(7, 369);
            this.custom_label12.Name = "custom_label12";
            this.custom_label12.Size = new Size(119, 12);
            this.custom_label12.TabIndex = 12;
            this.custom_label12.Text = "Step Potential 7(V)";
            this.custom_textBox12.Location = new Point(192, 366);
            this.custom_textBox12.Name = "custom_textBox12";
            this.custom_textBox12.Size = new Size(67, 21);
            this.custom_textBox12.TabIndex = 41;
            this.custom_textBox12.Text = "0";
            this.custom_label13.AutoSize = true;
            this.custom_label13.Location = new Point(7, 398);
            this.custom_label13.Name = "custom_label13";
            this.custom_label13.Size = new Size(89, 12);
            this.custom_label13.TabIndex = 13;
            this.custom_label13.Text = "Step Time 7(s)";
            this.custom_textBox13.Location = new Point(192, 395);
            this.custom_textBox13.Name = "custom_textBox13";
            this.custom_textBox13.Size = new Size(67, 21);
            this.custom_textBox13.TabIndex = 42;
            this.custom_textBox13.Text = "0";
            this.custom_label14.AutoSize = true;
            this.custom_label14.Location = new Point(311, 21);
            this.custom_label14.Name = "custom_label14";
            this.custom_label14.Size = new Size(119, 12);
            this.custom_label14.TabIndex = 14;
            this.custom_label14.Text = "Step Potential 8(V)";
            this.custom_textBox14.Location = new Point(496, 18);
            this.custom_textBox14.Name = "custom_textBox14";
            this.custom_textBox14.Size = new Size(67, 21);
            this.custom_textBox14.TabIndex = 43;
            this.custom_textBox14.Text = "0";
            this.custom_label15.AutoSize = true;
            this.custom_label15.Location = new Point(311, 50);
            this.custom_label15.Name = "custom_label15";
            this.custom_label15.Size = new Size(89, 12);
            this.custom_label15.TabIndex = 15;
            this.custom_label15.Text = "Step Time 8(s)";
            this.custom_textBox15.Location = new Point(496, 47);
            this.custom_textBox15.Name = "custom_textBox15";
            this.custom_textBox15.Size = new Size(67, 21);
            this.custom_textBox15.TabIndex = 44;
            this.custom_textBox15.Text = "0";
            this.custom_label16.AutoSize = true;
            this.custom_label16.Location = new Point(311, 79);
            this.custom_label16.Name = "custom_label16";
            this.custom_label16.Size = new Size(119, 12);
            this.custom_label16.TabIndex = 16;
            this.custom_label16.Text = "Step Potential 9(V)";
            this.custom_textBox16.Location = new Point(496, 76);
            this.custom_textBox16.Name = "custom_textBox16";
            this.custom_textBox16.Size = new Size(67, 21);
            this.custom_textBox16.TabIndex = 45;
            this.custom_textBox16.Text = "0";
            this.custom_label17.AutoSize = true;
            this.custom_label17.Location = new Point(311, 108);
            this.custom_label17.Name = "custom_label17";
            this.custom_label17.Size = new Size(89, 12);
            this.custom_label17.TabIndex = 17;
            this.custom_label17.Text = "Step Time 9(s)";
            this.custom_textBox17.Location = new Point(496, 105);
            this.custom_textBox17.Name = "custom_textBox17";
            this.custom_textBox17.Size = new Size(67, 21);
            this.custom_textBox17.TabIndex = 46;
            this.custom_textBox17.Text = "0";
            this.custom_label18.AutoSize = true;
            this.custom_label18.Location = new Point(311, 137);
            this.custom_label18.Name = "custom_label18";
            this.custom_label18.Size = new Size(125, 12);
            this.custom_label18.TabIndex = 18;
            this.custom_label18.Text = "Step Potential 10(V)";
            this.custom_textBox18.Location = new Point(496, 134);
            this.custom_textBox18.Name = "custom_textBox18";
            this.custom_textBox18.Size = new Size(67, 21);
            this.custom_textBox18.TabIndex = 47;
            this.custom_textBox18.Text = "0";
            this.custom_label19.AutoSize = true;
            this.custom_label19.Location = new Point(311, 166);
            this.custom_label19.Name = "custom_label19";
            this.custom_label19.Size = new Size(95, 12);
            this.custom_label19.TabIndex = 19;
            this.custom_label19.Text = "Step Time 10(s)";
            this.custom_textBox19.Location = new Point(496, 163);
            this.custom_textBox19.Name = "custom_textBox19";
            this.custom_textBox19.Size = new Size(67, 21);
            this.custom_textBox19.TabIndex = 48;
            this.custom_textBox19.Text = "0";
            this.custom_label20.AutoSize = true;
            this.custom_label20.Location = new Point(311, 195);
            this.custom_label20.Name = "custom_label20";
            this.custom_label20.Size = new Size(125, 12);
            this.custom_label20.TabIndex = 20;
            this.custom_label20.Text = "Step Potential 11(V)";
            this.custom_textBox20.Location = new Point(496, 192);
            this.custom_textBox20.Name = "custom_textBox20";
            this.custom_textBox20.Size = new Size(67, 21);
            this.custom_textBox20.TabIndex = 49;
            this.custom_textBox20.Text = "0";
            this.custom_label21.AutoSize = true;
            this.custom_label21.Location = new Point(311, 224);
            this.custom_label21.Name = "custom_label21";
            this.custom_label21.Size = new Size(95, 12);
            this.custom_label21.TabIndex = 21;
            this.custom_label21.Text = "Step Time 11(s)";
            this.custom_textBox21.Location = new Point(496, 221);
            this.custom_textBox21.Name = "custom_textBox21";
            this.custom_textBox21.Size = new Size(67, 21);
            this.custom_textBox21.TabIndex = 50;
            this.custom_textBox21.Text = "0";
            this.custom_label22.AutoSize = true;
            this.custom_label22.Location = new Point(311, 253);
            this.custom_label22.Name = "custom_label22";
            this.custom_label22.Size = new Size(125, 12);
            this.custom_label22.TabIndex = 22;
            this.custom_label22.Text = "Step Potential 12(V)";
            this.custom_textBox22.Location = new Point(496, 250);
            this.custom_textBox22.Name = "custom_textBox22";
            this.custom_textBox22.Size = new Size(67, 21);
            this.custom_textBox22.TabIndex = 51;
            this.custom_textBox22.Text = "0";
            this.custom_label23.AutoSize = true;
            this.custom_label23.Location = new Point(311, 282);
            this.custom_label23.Name = "custom_label23";
            this.custom_label23.Size = new Size(95, 12);
            this.custom_label23.TabIndex = 23;
            this.custom_label23.Text = "Step Time 12(s)";
            this.custom_textBox23.Location = new Point(496, 279);
            this.custom_textBox23.Name = "custom_textBox23";
            this.custom_textBox23.Size = new Size(67, 21);
            this.custom_textBox23.TabIndex = 52;
            this.custom_textBox23.Text = "0";
            this.custom_label24.AutoSize = true;
            this.custom_label24.Location = new Point(311, 311);
            this.custom_label24.Name = "custom_label24";
            this.custom_label24.Size = new Size(125, 12);
            this.custom_label24.TabIndex = 24;
            this.custom_label24.Text = "Initial Potential(V)";
            this.custom_textBox24.Location = new Point(496, 308);
            this.custom_textBox24.Name = "custom_textBox24";
            this.custom_textBox24.Size = new Size(67, 21);
            this.custom_textBox24.TabIndex = 53;
            this.custom_textBox24.Text = "0";
            this.custom_label25.AutoSize = true;
            this.custom_label25.Location = new Point(311, 340);
            this.custom_label25.Name = "custom_label25";
            this.custom_label25.Size = new Size(101, 12);
            this.custom_label25.TabIndex = 25;
            this.custom_label25.Text = "Number of Cycles";
            this.custom_textBox25.Location = new Point(496, 337);
            this.custom_textBox25.Name = "custom_textBox25";
            this.custom_textBox25.Size = new Size(67, 21);
            this.custom_textBox25.TabIndex = 54;
            this.custom_textBox25.Text = "1";
            this.custom_label26.AutoSize = true;
            this.custom_label26.Location = new Point(311, 369);
            this.custom_label26.Name = "custom_label26";
            this.custom_label26.Size = new Size(113, 12);
            this.custom_label26.TabIndex = 26;
            this.custom_label26.Text = "Sample Interval(V)";
            this.custom_textBox26.Location = new Point(496, 366);
            this.custom_textBox26.Name = "custom_textBox26";
            this.custom_textBox26.Size = new Size(67, 21);
            this.custom_textBox26.TabIndex = 55;
            this.custom_textBox26.Text = "0.001";
            this.custom_label27.AutoSize = true;
            this.custom_label27.Location = new Point(311, 398);
            this.custom_label27.Name = "custom_label27";
            this.custom_label27.Size = new Size(83, 12);
            this.custom_label27.TabIndex = 27;
            this.custom_label27.Text = "Quiet Time(s)";
            this.custom_textBox27.Location = new Point(496, 395);
            this.custom_textBox27.Name = "custom_textBox27";
            this.custom_textBox27.Size = new Size(67, 21);
            this.custom_textBox27.TabIndex = 56;
            this.custom_textBox27.Text = "1";
            this.custom_label28.AutoSize = true;
            this.custom_label28.Location = new Point(311, 427);
            this.custom_label28.Name = "custom_label28";
            this.custom_label28.Size = new Size(71, 12);
            this.custom_label28.TabIndex = 28;
            this.custom_label28.Text = "Sensitivity";
            this.custom_comboBox28.DropDownStyle = ComboBoxStyle.DropDownList;
            this.custom_comboBox28.Items.AddRange(new object[]
            {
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
                "10pA"
            });
            this.custom_comboBox28.Location = new Point(496, 424);
            this.custom_comboBox28.Name = "custom_comboBox28";
            this.custom_comboBox28.Size = new Size(67, 20);
            this.custom_comboBox28.TabIndex = 57;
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
            this.tabPage2.Location = new Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new Padding(3);
            this.tabPage2.Size = new Size(884, 405);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Filter";
            this.tabPage2.UseVisualStyleBackColor = true;
            this.listBox5.FormattingEnabled = true;
            this.listBox5.ItemHeight = 12;
            this.listBox5.Items.AddRange(new object[]
            {
                "Auto",
                "None",
                "100KHA",
                "10KHZ",
                "1KHZ",
                "100HZ",
                "10HZ",
                "1HZ",
                "0.1HZ"
            });
            this.listBox5.Location = new Point(765, 123);
            this.listBox5.Name = "listBox5";
            this.listBox5.Size = new Size(91, 172);
            this.listBox5.TabIndex = 9;
            this.listBox5.Visible = false;
            this.listBox4.FormattingEnabled = true;
            this.listBox4.ItemHeight = 12;
            this.listBox4.Items.AddRange(new object[]
            {
                "Auto",
                "None",
                "150KHA",
                "15KHZ",
                "1.5KHZ",
                "150HZ",
                "15HZ",
                "1.5HZ",
                "0.15HZ"
            });
            this.listBox4.Location = new Point(639, 124);
            this.listBox4.Name = "listBox4";
            this.listBox4.Size = new Size(91, 172);
            this.listBox4.TabIndex = 8;
            this.listBox4.Visible = false;
            this.listBox3.FormattingEnabled = true;
            this.listBox3.ItemHeight = 12;
            this.listBox3.Items.AddRange(new object[]
            {
                "Auto",
                "None",
                "100KHA",
                "10KHZ",
                "1KHZ",
                "100HZ",
                "10HZ",
                "1HZ",
                "0.1HZ"
            });
            this.listBox3.Location = new Point(527, 124);
            this.listBox3.Name = "listBox3";
            this.listBox3.Size = new Size(91, 172);
            this.listBox3.TabIndex = 7;
            this.listBox2.FormattingEnabled = true;
            this.listBox2.ItemHeight = 12;
            this.listBox2.Items.AddRange(new object[]
            {
                "Auto",
                "None",
                "150KHA",
                "15KHZ",
                "1.5KHZ",
                "150HZ",
                "15HZ",
                "1.5HZ",
                "0.15HZ"
            });
            this.listBox2.Location = new Point(392, 124);
            this.listBox2.Name = "listBox2";
            this.listBox2.Size = new Size(91, 172);
            this.listBox2.TabIndex = 6;
            this.listBox1.FormattingEnabled = true;
            this.listBox1.ItemHeight = 12;
            this.listBox1.Items.AddRange(new object[]
            {
                "Auto",
                "None",
                "100KHA",
                "10KHZ",
                "1KHZ",
                "100HZ",
                "10HZ",
                "1HZ",
                "0.1HZ"
            });
            this.listBox1.Location = new Point(257, 124);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new Size(91, 172);
            this.listBox1.TabIndex = 5;
            this.label19.AutoSize = true;
            this.label19.Location = new Point(765, 108);
            this.label19.Name = "label19";
            this.label19.Size = new Size(107, 12);
            this.label19.TabIndex = 4;
            this.label19.Text = "WE2 Signal Filter";
            this.label19.Visible = false;
            this.label18.AutoSize = true;
            this.label18.Location = new Point(635, 108);
            this.label18.Name = "label18";
            this.label18.Size = new Size(95, 12);
            this.label18.TabIndex = 3;
            this.label18.Text = "WE2 Conv Filter";
            this.label18.Visible = false;
            this.label17.AutoSize = true;
            this.label17.Location = new Point(523, 109);
            this.label17.Name = "label17";
            this.label17.Size = new Size(107, 12);
            this.label17.TabIndex = 2;
            this.label17.Text = "WE1 Signal Filter";
            this.label16.AutoSize = true;
            this.label16.Location = new Point(392, 109);
            this.label16.Name = "label16";
            this.label16.Size = new Size(95, 12);
            this.label16.TabIndex = 1;
            this.label16.Text = "WE1 Conv Filter";
            this.label15.AutoSize = true;
            this.label15.Location = new Point(255, 109);
            this.label15.Name = "label15";
            this.label15.Size = new Size(101, 12);
            this.label15.TabIndex = 0;
            this.label15.Text = "Potential Filter";
            this.button2.Location = new Point(345, 881);
            this.button2.Name = "button2";
            this.button2.Size = new Size(75, 23);
            this.button2.TabIndex = 4;
            this.button2.Text = "CANCEL";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.button2_Click);
            this.button1.Location = new Point(130, 881);
            this.button1.Name = "button1";
            this.button1.Size = new Size(75, 23);
            this.button1.TabIndex = 3;
            this.button1.Text = "OK";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(593, 905);
            base.Controls.Add(this.button2);
            base.Controls.Add(this.button1);
            base.Controls.Add(this.tabControl1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            base.Name = "MPSForm_EN";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Multi Potential Step";
            base.Load += new EventHandler(this.MPSForm_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((ISupportInitialize)this.pictureBox1).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            base.ResumeLayout(false);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        public void showForm()
        {
            base.ShowDialog();
        }

        private void radioButton0_Click(object sender, EventArgs e)
        {
            this.textBox10.Enabled = false;
            this.textBox11.Enabled = false;
            this.comboBox1.Enabled = false;
        }

        private void radioButton1_Click(object sender, EventArgs e)
        {
            this.textBox10.Enabled = true;
            this.textBox11.Enabled = false;
            this.comboBox1.Enabled = true;
        }

        private void radioButton2_Click(object sender, EventArgs e)
        {
            this.textBox10.Enabled = false;
            this.textBox11.Enabled = false;
            this.comboBox1.Enabled = true;
        }

        private void radioButton3_Click(object sender, EventArgs e)
        {
            this.textBox10.Enabled = false;
            this.textBox11.Enabled = true;
            this.comboBox1.Enabled = true;
        }

        private void radioButton4_Click(object sender, EventArgs e)
        {
            this.textBox10.Enabled = false;
            this.textBox11.Enabled = false;
            this.comboBox1.Enabled = false;
        }

        public MPSForm_EN()
        {
            this.InitializeComponent();
        }
    }
}
