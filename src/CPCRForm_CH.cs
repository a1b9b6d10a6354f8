/*
 * Subclasses the English CPCR dialog and, in its constructor, replaces the title, tab, group,
 * button and WE1 field captions with Chinese text, keeping every control and handler of the base
 * form.
 */
namespace SECMGUI
{
    /// <summary>
    /// The CPCR dialog with the Chinese captions of cpcr_right_view.
    /// </summary>
    public class CPCRForm_CH : CPCRForm_EN
    {
        /// <summary>
        /// The base constructor runs before this body, so these assignments overwrite any captions
        /// it set.
        /// </summary>
        public CPCRForm_CH()
        {
            Text = "电流扫描计时电位法";
            tabPage1.Text = "工作电极";
            groupBox4.Text = "描述";
            tabPage2.Text = "滤波器";
            button1.Text = "确定";
            button2.Text = "取消";
            custom_label0.Text = "初始电流(A)";
            custom_label1.Text = "终止电流(A)";
            custom_label2.Text = "扫描速度(A/s)";
            custom_label3.Text = "高限制电位(V)";
            custom_label4.Text = "低限制电位(V)";
            custom_label5.Text = "采样间隔(V)";
        }
    }
}
