/*
 * Chinese-language variant of the staircase voltammetry settings dialog; it inherits every control
 * and handler from SVForm_EN and only replaces captions.
 */
namespace SECMGUI
{
    /// <summary>
    /// SVForm_EN with the Chinese captions of sv_right_view.
    /// </summary>
    public class SVForm_CH : SVForm_EN
    {
        /// <summary>
        /// Runs after the base constructor, so these assignments override its English captions.
        /// Captions not reassigned here, such as groupBox1 and the filter labels, stay in English.
        /// </summary>
        public SVForm_CH()
        {
            this.Text = "阶梯伏安法";
            this.tabPage1.Text = "工作电极";
            this.tabPage2.Text = "滤波器";
            this.groupBox4.Text = "描述";
            this.custom_label0.Text = "初始电位(V)";
            this.custom_label1.Text = "终止电位(V)";
            this.custom_label2.Text = "电位增量(V)";
            this.custom_label3.Text = "阶跃周期(s)";
            this.custom_label4.Text = "扫描段数";
            this.custom_label5.Text = "静止时间(s)";
            this.custom_label6.Text = "电流灵敏度";
            this.button1.Text = "确定";
            this.button2.Text = "取消";
        }
    }
}
