/*
 * Turns the English DPA dialog into a Chinese one by overwriting captions on the inherited
 * controls; layout, event handlers and default values stay as the base form sets them.
 */
namespace SECMGUI
{
    /// <summary>
    /// The DPA dialog with the Chinese captions of dpa_right_view.
    /// </summary>
    public class DPAForm_CH : DPAForm_EN
    {
        public DPAForm_CH()
        {
            Text = "差分脉冲安培法";
            tabPage1.Text = "工作电极";
            groupBox4.Text = "描述";
            tabPage2.Text = "滤波器";
            button1.Text = "确定";
            button2.Text = "取消";
            // Each custom_labelN captions the WE1 input custom_textBoxN or custom_comboBox9 with
            // the same N.
            custom_label0.Text = "初始电位(V)";
            custom_label1.Text = "清洗电位(V)";
            custom_label2.Text = "清洗时间(s)";
            custom_label3.Text = "第一脉冲电位(V)";
            custom_label4.Text = "第一脉冲宽度(s)";
            custom_label5.Text = "第二脉冲电位(V)";
            custom_label6.Text = "第二脉冲宽度(s)";
            custom_label7.Text = "循环次数";
            custom_label8.Text = "静止时间(s)";
            custom_label9.Text = "电流灵敏度";
        }
    }
}
