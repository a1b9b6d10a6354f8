namespace SECMGUI
{
    /// <summary>
    /// The SWV parameter form with Chinese captions; loading, checking and sending are those of
    /// SWVForm_EN.
    /// </summary>
    public class SWVForm_CH : SWVForm_EN
    {
        public SWVForm_CH()
        {
            this.Text = "方波伏安法";
            this.tabPage1.Text = "工作电极";
            this.tabPage2.Text = "滤波器";
            this.groupBox4.Text = "描述";
            this.custom_label0.Text = "初始电位(V)";
            this.custom_label1.Text = "终止电位(V)";
            this.custom_label2.Text = "电位增量(V)";
            this.custom_label3.Text = "振幅(V)";
            this.custom_label4.Text = "频率(Hz)";
            this.custom_label5.Text = "采样宽度(s)";
            this.custom_label6.Text = "静止时间(s)";
            this.custom_label7.Text = "电流灵敏度";
            this.button1.Text = "确定";
            this.button2.Text = "取消";
        }
    }
}
