/*
 * Reuses all of SECMCCForm_EN's behaviour and only reassigns the Text of the window, the two tabs,
 * one group box, the two buttons and the labels custom_label0 to custom_label18.
 */
namespace SECMGUI
{
    /// <summary>
    /// SECMCCForm_EN with the Chinese captions, those secmcc_right_view shows.
    /// </summary>
    public class SECMCCForm_CH : SECMCCForm_EN
    {
        /// <summary>
        /// The base constructor runs before this body, so every caption set here replaces the one
        /// the base set, while event handling stays the base's.
        /// </summary>
        public SECMCCForm_CH()
        {
            Text = "恒电流扫描电化学显微镜成像";
            tabPage1.Text = "工作电极";
            tabPage2.Text = "滤波器";
            groupBox4.Text = "描述";
            button1.Text = "确定";
            button2.Text = "取消";
            custom_label0.Text = "电极电位(V)";
            custom_label1.Text = "电流灵敏度";
            custom_label2.Text = "电位脉冲开启";
            custom_label3.Text = "脉冲电位(V)";
            custom_label4.Text = "脉冲宽度(S)";
            custom_label5.Text = "延迟时间(S)";
            custom_label6.Text = "恒定电流(安)";
            custom_label7.Text = "电流容差";
            custom_label8.Text = "最大Z轴增量(微米)";
            custom_label9.Text = "最大Z轴行进距离(微米)";
            custom_label10.Text = "驱动器选择";
            custom_label11.Text = "长距离行进方向";
            custom_label12.Text = "X轴行进距离(微米)";
            custom_label13.Text = "Y轴行进距离(微米)";
            custom_label14.Text = "步进电机运动速度(微米/秒)";
            custom_label15.Text = "位移增量(微米)";
            custom_label16.Text = "时间间隔(S)";
            custom_label17.Text = "静止时间(S)";
            custom_label18.Text = "回到初始位置";
        }
    }
}
