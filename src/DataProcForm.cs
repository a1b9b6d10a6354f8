using System;
using System.Windows.Forms;

namespace SECMGUI
{
    /// <summary>
    /// Asks for the point count of a data operation. setName tells which operation (Smooth,
    /// Derivatives or Integration); OK stores the count in GlobalParameter.distance, which
    /// DataProc uses once the dialog has closed. The main form applies the operation whenever
    /// the dialog closes, so there is no Cancel.
    /// </summary>
    public partial class DataProcForm : Form
    {
        public DataProcForm()
        {
            InitializeComponent();
        }

        public void setName(string name)
        {
            this.Text = name;
            label1.Text = name;
        }

        private void DataProcForm_Load(object sender, EventArgs e)
        {
            bool en = ALLConfig.current_language == ALLConfig.language_mode.EN;
            label2.Text = en ? "Points" : "点数";
            button1.Text = en ? "OK" : "确定";
            textBox1.Text = GlobalParameter.distance.ToString();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            double points;
            if (!double.TryParse(textBox1.Text, out points) || points <= 0)
            {
                textBox1.Text = "";
                MessageBox.Show(ResxConfig.get_error().GetString("error_validation"));
                return;
            }
            GlobalParameter.distance = points;
            this.Close();
        }
    }
}
