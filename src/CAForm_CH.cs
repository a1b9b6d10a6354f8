namespace SECMGUI
{
    /// <summary>
    /// CAForm_EN with the Chinese captions: the layout and the logic are the English form's.
    /// </summary>
    public class CAForm_CH : CAForm_EN
    {
        public CAForm_CH()
        {
            this.Text = "计时电流法";
            this.tabPage1.Text = "工作电极";
            this.tabPage2.Text = "滤波器";
            this.groupBox4.Text = "描述";
            this.custom_label0.Text = "初始电位(V)";
            this.custom_label1.Text = "第一电位(V)";
            this.custom_label2.Text = "第二电位(V)";
            this.custom_label3.Text = "脉冲宽度(s)";
            this.custom_label4.Text = "阶跃次数";
            this.custom_label5.Text = "采样间隔(s)";
            this.custom_label6.Text = "静止时间(s)";
            this.custom_label7.Text = "电流灵敏度";
            this.button1.Text = "确定";
            this.button2.Text = "取消";
        }
    }
}
