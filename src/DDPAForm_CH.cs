/*
 * Reuses the whole DDPA parameter dialog and only replaces the title, tab, group, button and WE1
 * label captions with Chinese text, leaving layout, validation and behaviour to DDPAForm_EN.
 */
namespace SECMGUI
{
    /// <summary>
    /// The DDPA dialog with the Chinese captions of ddpa_right_view.
    /// </summary>
    public class DDPAForm_CH : DDPAForm_EN
    {
        /// <summary>
        /// The base constructor runs before this body, so these assignments overwrite the captions
        /// it set. The WE2, swap and filter captions are left unchanged.
        /// </summary>
        public DDPAForm_CH()
        {
            Text = "双差分脉冲安培法";
            tabPage1.Text = "工作电极";
            groupBox4.Text = "描述";
            tabPage2.Text = "滤波器";
            button1.Text = "确定";
            button2.Text = "取消";
            custom_label0.Text = "初始电位(V)";
            custom_label1.Text = "第一清洗电位(V)";
            custom_label2.Text = "第一清洗时间(s)";
            custom_label3.Text = "第一脉冲电位(V)";
            custom_label4.Text = "第一脉冲宽度(s)";
            custom_label5.Text = "第二脉冲电位(V)";
            custom_label6.Text = "第二脉冲宽度(s)";
            custom_label7.Text = "第二清洗电位(V)";
            custom_label8.Text = "第二清洗时间(s)";
            custom_label9.Text = "第三脉冲电位(V)";
            custom_label10.Text = "第三脉冲宽度(s)";
            custom_label11.Text = "第四脉冲电位(V)";
            custom_label12.Text = "第四脉冲宽度(s)";
            custom_label13.Text = "循环次数";
            custom_label14.Text = "静止时间(s)";
            custom_label15.Text = "电流灵敏度";
        }
    }
}
