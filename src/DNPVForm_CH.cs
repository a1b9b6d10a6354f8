/*
 * Gives the DNPV parameter form Chinese captions for its window, tabs, WE1 labels and buttons;
 * everything else is inherited unchanged.
 */
namespace SECMGUI
{
    /// <summary>
    /// The DNPV parameter form with Chinese captions; loading, checking and sending are those of
    /// DNPVForm_EN.
    /// </summary>
    public class DNPVForm_CH : DNPVForm_EN
    {
        /// <summary>
        /// The base constructor runs first, so these assignments replace whatever captions it set.
        /// </summary>
        public DNPVForm_CH()
        {
            this.Text = "差分常规脉冲伏安法";
            this.tabPage1.Text = "工作电极";
            this.tabPage2.Text = "滤波器";
            this.groupBox4.Text = "描述";
            this.custom_label0.Text = "初始电位(V)";
            this.custom_label1.Text = "终止电位(V)";
            this.custom_label2.Text = "电位增量(V)";
            this.custom_label3.Text = "振幅(V)";
            this.custom_label4.Text = "第一脉冲宽度(s)";
            this.custom_label5.Text = "第二脉冲宽度(s)";
            this.custom_label6.Text = "脉冲周期(s)";
            this.custom_label7.Text = "采样宽度(s)";
            this.custom_label8.Text = "静止时间(s)";
            this.custom_label9.Text = "电流灵敏度";
            this.button1.Text = "确定";
            this.button2.Text = "取消";
        }
    }
}
