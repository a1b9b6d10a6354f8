/*
 * Fills its controls from GlobalParameter.peakdata when it loads, and writes a new PeakDefault
 * back only when OK is pressed with a valid threshold. Cancel closes the dialog and leaves
 * peakdata as it was. The peak mode is stored as a float and compared through int casts. Each
 * report flag uses 0 for on, so the check boxes are set and read inverted.
 */
using System;
using System.Windows.Forms;

namespace SECMGUI
{
    /// <summary>
    /// Edits GlobalParameter.peakdata: how peaks are searched (off, guess list, singular), which
    /// values are reported and the threshold. The main form hands the result to the chart once
    /// the dialog has closed.
    /// </summary>
    public partial class DefinePeakForm : Form
    {
        public DefinePeakForm()
        {
            InitializeComponent();
        }

        private void DefinePeakForm_Load(object sender, EventArgs e)
        {
            bool en = ALLConfig.current_language == ALLConfig.language_mode.EN;
            this.Text = ResxConfig.getRM().GetString("DefinePeak");
            groupBox1.Text = en ? "Peak Search" : "峰搜索";
            radioButton0.Text = en ? "Off" : "关闭";
            radioButton1.Text = en ? "Guess Peak" : "估计峰";
            radioButton2.Text = en ? "S Peak" : "S形峰";
            checkBox1.Text = en ? "Report Peak Potential" : "报告峰电位";
            checkBox2.Text = en ? "Report Half Peak Potential" : "报告半峰电位";
            checkBox3.Text = en ? "Report Peak Current" : "报告峰电流";
            label1.Text = en ? "Threshold" : "阈值";
            button1.Text = en ? "OK" : "确定";
            button2.Text = en ? "Cancel" : "取消";

            PeakDefault peak = GlobalParameter.peakdata;
            // If peak_mode matches none of the three modes, no radio button is checked. Pressing
            // OK then saves it as off through the final else branch.
            radioButton0.Checked = (int)peak.peak_mode == (int)ALLConfig.Peak_mode.off;
            radioButton1.Checked = (int)peak.peak_mode == (int)ALLConfig.Peak_mode.guess;
            radioButton2.Checked = (int)peak.peak_mode == (int)ALLConfig.Peak_mode.s;
            // SecmForm reports a value when its flag is 0.
            checkBox1.Checked = peak.is_repeort_peak_e == 0;
            checkBox2.Checked = peak.is_repeort_halfpeak_e == 0;
            checkBox3.Checked = peak.is_repeort_peak_i == 0;
            textBox1.Text = peak.threshold.ToString();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            float threshold;
            // Zero is accepted and negatives are rejected. On failure the box is cleared and the
            // dialog stays open, so peakdata is not changed.
            if (!float.TryParse(textBox1.Text, out threshold) || threshold < 0)
            {
                textBox1.Text = "";
                MessageBox.Show(ResxConfig.get_error().GetString("error_validation"));
                return;
            }
            PeakDefault peak = new PeakDefault();
            if (radioButton1.Checked)
            {
                peak.peak_mode = (float)ALLConfig.Peak_mode.guess;
            }
            else if (radioButton2.Checked)
            {
                peak.peak_mode = (float)ALLConfig.Peak_mode.s;
            }
            else
            {
                // This branch covers radioButton0 and also the case where no button is checked.
                peak.peak_mode = (float)ALLConfig.Peak_mode.off;
            }
            // This uses the same inverted encoding as Load. A stored flag of 0 or 1 survives an
            // unedited OK, but any other value loads unchecked and comes back as 1.
            peak.is_repeort_peak_e = checkBox1.Checked ? 0 : 1;
            peak.is_repeort_halfpeak_e = checkBox2.Checked ? 0 : 1;
            peak.is_repeort_peak_i = checkBox3.Checked ? 0 : 1;
            peak.threshold = threshold;
            GlobalParameter.peakdata = peak;
            this.Close();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // Closes without writing, so peakdata keeps its earlier value.
            this.Close();
        }
    }
}
