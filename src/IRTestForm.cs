using System;
using System.Windows.Forms;

namespace SECMGUI
{
    /// <summary>
    /// The iR compensation test. Test hands the entered values to IRComp, which measures in the
    /// background and calls back set_para with the result and setBtn to free the button again.
    /// The compensation found becomes GlobalParameter.IRparameter, which goes out with the next
    /// parameter frame.
    /// </summary>
    public partial class IRTestForm : Form
    {
        public IRTestForm()
        {
            InitializeComponent();
        }

        private void IRTestForm_Load(object sender, EventArgs e)
        {
            bool en = ALLConfig.current_language == ALLConfig.language_mode.EN;
            this.Text = ResxConfig.getRM().GetString("iRCompensationToolStripMenuItem");
            label1.Text = en ? "Test Potential(V)" : "测试电位(V)";
            label2.Text = en ? "Step Amplitude(V)" : "阶跃幅度(V)";
            label3.Text = en ? "Overshoot(%)" : "过冲(%)";
            label4.Text = en ? "Compensation Level(%)" : "补偿水平(%)";
            label5.Text = en ? "Uncompensated Resistance(ohm)" : "未补偿电阻(ohm)";
            label6.Text = en ? "RC Time Constant(s)" : "RC时间常数(s)";
            label7.Text = en ? "Compensation Applied(%)" : "实际补偿(%)";
            label8.Text = en ? "iR Parameter" : "iR参数";
            button1.Text = en ? "Test" : "测试";
            button2.Text = en ? "Close" : "关闭";
        }

        private void button1_Click(object sender, EventArgs e)
        {
            float potential, amplitude, overshoot, level;
            bool ok = true;
            if (!float.TryParse(textBox1.Text, out potential)) { textBox1.Text = ""; ok = false; }
            if (!float.TryParse(textBox2.Text, out amplitude) || amplitude == 0) { textBox2.Text = ""; ok = false; }
            if (!float.TryParse(textBox3.Text, out overshoot) || overshoot < 0) { textBox3.Text = ""; ok = false; }
            if (!float.TryParse(textBox4.Text, out level) || level <= 0 || level > 100) { textBox4.Text = ""; ok = false; }
            if (!ok)
            {
                MessageBox.Show(ResxConfig.get_error().GetString("error_validation"));
                return;
            }
            IRData irdata = new IRData();
            irdata.setPotential(potential);
            irdata.setAmplitude(amplitude);
            // IRComp compares the overshoot with a ratio (trough over peak), the level it takes in %.
            irdata.setOvershoot(overshoot / 100);
            irdata.setPersent_go(level);
            setBtn(false);
            new IRComp(irdata, this).ir_run();
        }

        public void setBtn(bool b)
        {
            button1.Enabled = b;
        }

        public void set_para(IRData d)
        {
            textBox5.Text = d.getIrr().ToString();
            textBox6.Text = d.getRc().ToString();
            textBox7.Text = d.getPersent_back().ToString();
            textBox8.Text = d.getIrPara().ToString();
            GlobalParameter.IRparameter = d.getIrPara();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
