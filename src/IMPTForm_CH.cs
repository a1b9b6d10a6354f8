/*
 * Sets the Chinese captions of IMPTForm_EN. It changes only control texts, so loading, validation
 * and storage are the same as in the base form.
 */
namespace SECMGUI
{
    /// <summary>
    /// The Chinese IMPT parameter form: IMPTForm_EN with the captions of impt_right_view.
    /// </summary>
    public class IMPTForm_CH : IMPTForm_EN
    {
        /// <summary>
        /// This relies on the base constructor having created the protected controls before these
        /// captions overwrite their English texts.
        /// </summary>
        public IMPTForm_CH()
        {
            this.Text = "阻抗-时间";
            this.tabPage1.Text = "工作电极";
            this.tabPage2.Text = "滤波器";
            this.groupBox4.Text = "描述";
            this.button1.Text = "确定";
            this.button2.Text = "取消";
            this.custom_label0.Text = "偏置电位(V)";
            this.custom_label1.Text = "振幅(V)";
            this.custom_label2.Text = "频率(Hz)";
            this.custom_label3.Text = "采样间隔(s)";
            this.custom_label4.Text = "运行时间(s)";
            this.custom_label5.Text = "周期个数";
            this.custom_label6.Text = "静止时间(s)";
            this.custom_label7.Text = "电流灵敏度";
        }
    }
}
