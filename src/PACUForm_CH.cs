/*
 * Derives from PACUForm_EN and changes only captions to Chinese text, so layout, handlers and
 * parameter handling all come from the base dialog.
 */
namespace SECMGUI
{
    /// <summary>
    /// PACUForm_EN with the Chinese captions, those pacu_right_view shows.
    /// </summary>
    public class PACUForm_CH : PACUForm_EN
    {
        /// <summary>
        /// This body runs after the base constructor, so these captions overwrite the ones set
        /// there. Labels, mode buttons and group boxes not listed keep the base text.
        /// </summary>
        public PACUForm_CH()
        {
            Text = "无偏压探针逼近曲线";
            tabPage1.Text = "工作电极";
            tabPage2.Text = "滤波器";
            groupBox4.Text = "描述";
            button1.Text = "确定";
            button2.Text = "取消";
            // Units stay in the captions; for example, 电极电位(V) keeps the (V) of Probe
            // Potential(V).
            custom_label0.Text = "电极电位(V)";
            custom_label1.Text = "电流灵敏度";
            custom_label2.Text = "电位脉冲开启";
            custom_label3.Text = "脉冲电位(V)";
            custom_label4.Text = "脉冲宽度(S)";
            custom_label5.Text = "延迟时间(S)";
            custom_label6.Text = "结束电流模式";
            custom_label7.Text = "高结束电流比";
            custom_label8.Text = "低结束电流比";
            custom_label9.Text = "高绝对结束电流(A)";
            custom_label10.Text = "低绝对结束电流(A)";
            custom_label11.Text = "驱动器选择";
            custom_label12.Text = "接近模式";
            custom_label13.Text = "位移增量(微米)";
            custom_label14.Text = "后退距离(微米)";
            custom_label15.Text = "时间间隔(S)";
            custom_label16.Text = "静止时间(S)";
        }
    }
}
