/*
 * Gives the potentiometric SECM dialog Chinese captions, setting them over the English designer
 * text.
 */
namespace SECMGUI
{
    /// <summary>
    /// SECMPForm_EN with the Chinese captions, those secmp_right_view shows.
    /// </summary>
    public class SECMPForm_CH : SECMPForm_EN
    {
        /// <summary>
        /// Only captions change here; the fields, range checks and handlers stay those of
        /// SECMPForm_EN.
        /// </summary>
        public SECMPForm_CH()
        {
            Text = "电位法扫描电化学显微镜成像";
            tabPage1.Text = "工作电极";
            tabPage2.Text = "滤波器";
            groupBox4.Text = "描述";
            button1.Text = "确定";
            button2.Text = "取消";
            custom_label0.Text = "驱动器选择";
            custom_label1.Text = "长距离行进方向";
            custom_label2.Text = "X轴行进距离(微米)";
            custom_label3.Text = "Y轴行进距离(微米)";
            custom_label4.Text = "步进电机运动速度(微米/秒)";
            custom_label5.Text = "位移增量(微米)";
            custom_label6.Text = "时间间隔(S)";
            custom_label7.Text = "静止时间(S)";
            custom_label8.Text = "回到初始位置";
        }
    }
}
