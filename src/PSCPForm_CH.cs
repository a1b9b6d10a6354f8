/*
 * Replaces the English texts after the base constructor has built the controls, which works
 * because the designer fields are protected; layout, handlers and parameter logic are inherited
 * unchanged.
 */
namespace SECMGUI
{
    /// <summary>
    /// PSCPForm_EN with the Chinese captions, those pscp_right_view shows.
    /// </summary>
    public class PSCPForm_CH : PSCPForm_EN
    {
        public PSCPForm_CH()
        {
            Text = "电位法探针扫描曲线";
            tabPage1.Text = "工作电极";
            tabPage2.Text = "滤波器";
            groupBox4.Text = "描述";
            button1.Text = "确定";
            button2.Text = "取消";
            custom_label0.Text = "驱动器选择";
            custom_label1.Text = "扫描方向";
            custom_label2.Text = "扫描距离(微米)";
            custom_label3.Text = "位移增量(微米)";
            custom_label4.Text = "时间间隔(S)";
            custom_label5.Text = "静止时间(S)";
        }
    }
}
