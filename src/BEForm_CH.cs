namespace SECMGUI
{
    /// <summary>
    /// BEForm_EN with the Chinese captions: the layout and the logic are the English form's.
    /// </summary>
    public class BEForm_CH : BEForm_EN
    {
        public BEForm_CH()
        {
            this.Text = "控制电位电解库仑法";
            this.tabPage1.Text = "工作电极";
            this.tabPage2.Text = "滤波器";
            this.groupBox4.Text = "描述";
            this.custom_label0.Text = "电解电位(V)";
            this.custom_label1.Text = "结束电流比";
            this.custom_label2.Text = "最大运行时间";
            this.custom_label3.Text = "采样间隔(s)";
            this.custom_label4.Text = "灵敏度";
            this.custom_label5.Text = "预电解电位(V)";
            this.custom_label6.Text = "预电解时间(s)";
            this.button1.Text = "确定";
            this.button2.Text = "取消";
        }
    }
}
