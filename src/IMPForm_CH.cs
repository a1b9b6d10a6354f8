/*
 * Reuses IMPForm_EN's layout and handlers and only replaces the visible captions with Chinese
 * text. Every other setting comes from the base form unchanged.
 */
namespace SECMGUI
{
    /// <summary>
    /// The Chinese IMP parameter form: IMPForm_EN with the captions of imp_right_view.
    /// </summary>
    public class IMPForm_CH : IMPForm_EN
    {
        public IMPForm_CH()
        {
            // This body runs after the IMPForm_EN constructor, so these captions replace the ones
            // that constructor set.
            this.Text = "交流阻抗";
            this.tabPage1.Text = "工作电极";
            this.tabPage2.Text = "滤波器";
            this.groupBox4.Text = "描述";
            this.button1.Text = "确定";
            this.button2.Text = "取消";
            // Only captions are changed here. Combo box items such as "Linear", "Logarithmic" and
            // "Auto", and the filter tab's labels, stay in English.
            this.custom_label0.Text = "偏置电位(V)";
            this.custom_label1.Text = "振幅(V)";
            this.custom_label2.Text = "初始频率(Hz)";
            this.custom_label3.Text = "终止频率(Hz)";
            this.custom_label4.Text = "线性/对数";
            this.custom_label5.Text = "步长/10点";
            this.custom_label6.Text = "步长(Hz)";
            this.custom_label7.Text = "灵敏度 0.01-0.1Hz";
            this.custom_label8.Text = "灵敏度 0.1-1Hz";
            this.custom_label9.Text = "灵敏度 1-10Hz";
            this.custom_label10.Text = "灵敏度 10-100Hz";
            this.custom_label11.Text = "灵敏度 100-1kHz";
            this.custom_label12.Text = "灵敏度 1k-10kHz";
            this.custom_label13.Text = "灵敏度 10k-100kHz";
        }
    }
}
