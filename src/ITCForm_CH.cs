namespace SECMGUI
{
    /// <summary>
    /// ITCForm_EN with the Chinese captions: the layout and the logic are the English form's.
    /// </summary>
    public class ITCForm_CH : ITCForm_EN
    {
        public ITCForm_CH()
        {
            this.Text = "电流-时间曲线";
            this.tabPage1.Text = "工作电极";
            this.tabPage2.Text = "滤波器";
            this.groupBox4.Text = "描述";
            this.custom_label0.Text = "初始电位(V)";
            this.custom_label1.Text = "运行时间(s)";
            this.custom_label2.Text = "采样间隔(s)";
            this.custom_label3.Text = "静止时间(s)";
            this.custom_label4.Text = "电流灵敏度";
            this.button1.Text = "确定";
            this.button2.Text = "取消";
        }
    }
}
