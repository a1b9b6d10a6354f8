namespace SECMGUI
{
    /// <summary>
    /// The NPV parameter form with Chinese captions; loading, checking and sending are those of
    /// NPVForm_EN.
    /// </summary>
    public class NPVForm_CH : NPVForm_EN
    {
        public NPVForm_CH()
        {
            this.Text = "常规脉冲伏安法";
            this.tabPage1.Text = "工作电极";
            this.tabPage2.Text = "滤波器";
            this.groupBox4.Text = "描述";
            this.custom_label0.Text = "初始电位(V)";
            this.custom_label1.Text = "终止电位(V)";
            this.custom_label2.Text = "电位增量(V)";
            this.custom_label3.Text = "脉冲宽度(s)";
            this.custom_label4.Text = "脉冲周期(s)";
            this.custom_label5.Text = "采样宽度(s)";
            this.custom_label6.Text = "静止时间";
            this.custom_label7.Text = "电流灵敏度";
            this.button1.Text = "确定";
            this.button2.Text = "取消";
        }
    }
}
