/*
 * Shows every registered technique in a dialog and makes the picked one current. The list is
 * filled on load, reading the registry only while it is still empty, and the current technique is
 * preselected by name. OK, Enter or a double click stores the pick in TechSetting and, when a main
 * form was given through setForm, asks it for the parameter form.
 */
using System;
using System.Windows.Forms;

namespace SECMGUI
{
    /// <summary>
    /// Lists the techniques of TechSetting.techList. The one chosen becomes the current technique
    /// and the main form goes on to its parameter form.
    /// </summary>
    public partial class TechniqueForm : Form
    {
        private SECMMainForm main_form;

        public TechniqueForm()
        {
            InitializeComponent();
        }

        public void setForm(SECMMainForm f)
        {
            main_form = f;
        }

        private void TechniqueForm_Load(object sender, EventArgs e)
        {
            bool en = ALLConfig.current_language == ALLConfig.language_mode.EN;
            this.Text = ResxConfig.getRM().GetString("techniqueToolStripMenuItem");
            button1.Text = en ? "OK" : "确定";
            button2.Text = en ? "Cancel" : "取消";
            if (TechSetting.techList.Count == 0)
            {
                TechSetting.initial();
            }
            // Items are added in techList order, so a list index is also a techList index; when
            // names repeat, the last match stays selected.
            for (int i = 0; i < TechSetting.techList.Count; i++)
            {
                listBox1.Items.Add(TechSetting.techList[i].GetTechName() + "  -  " + TechSetting.techList[i].GetTech());
                if (TechSetting.getTechData() != null && TechSetting.getTechData().GetTechName() == TechSetting.techList[i].GetTechName())
                {
                    listBox1.SelectedIndex = i;
                }
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // With nothing selected the dialog stays open.
            if (listBox1.SelectedIndex < 0)
            {
                return;
            }
            TechSetting.setTechData(TechSetting.techList[listBox1.SelectedIndex]);
            this.Close();
            if (main_form != null)
            {
                main_form.getParaForm();
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
