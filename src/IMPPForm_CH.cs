/*
 * Gives IMPPForm_EN fixed captions for its title, tabs, description group, buttons and WE1 labels,
 * and adds nothing else.
 */
namespace SECMGUI
{
    /// <summary>
    /// The Chinese IMPP parameter form: IMPPForm_EN with the captions of impp_right_view.
    /// </summary>
    public class IMPPForm_CH : IMPPForm_EN
    {
        public IMPPForm_CH()
        {
            // The base constructor runs before this body, so these assignments overwrite the
            // captions set there.
            this.Text = "阻抗-电位";
            this.tabPage1.Text = "工作电极";
            this.tabPage2.Text = "滤波器";
            this.groupBox4.Text = "描述";
            this.button1.Text = "确定";
            this.button2.Text = "取消";
            this.custom_label0.Text = "初始电位(V)";
            this.custom_label1.Text = "终止电位(V)";
            this.custom_label2.Text = "电位增量(V)";
            this.custom_label3.Text = "振幅(V)";
            this.custom_label4.Text = "频率(Hz)";
            this.custom_label5.Text = "周期个数";
            this.custom_label6.Text = "静止时间(s)";
            this.custom_label7.Text = "电流灵敏度";
        }
    }
}
