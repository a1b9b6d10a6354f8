/*
 * Reuses the English dialog's controls and handlers through inheritance, and only changes caption
 * text in its constructor.
 */
namespace SECMGUI
{
    /// <summary>
    /// The CP dialog with the Chinese captions of cp_right_view.
    /// </summary>
    public class CPForm_CH : CPForm_EN
    {
        public CPForm_CH()
        {
            // Runs after the CPForm_EN constructor, so these assignments overwrite its captions;
            // controls not named here, such as the WE2 and filter labels, keep their base text.
            Text = "计时电位法";
            tabPage1.Text = "工作电极";
            groupBox4.Text = "描述";
            tabPage2.Text = "滤波器";
            button1.Text = "确定";
            button2.Text = "取消";
            custom_label0.Text = "阴极电流(A)";
            custom_label1.Text = "阳极电流(A)";
            custom_label2.Text = "阴极时间(s)";
            custom_label3.Text = "阳极时间(s)";
            custom_label4.Text = "高限制电位(V)";
            custom_label5.Text = "低限制电位(V)";
            custom_label6.Text = "初始极性";
            custom_label7.Text = "阶跃次数";
            custom_label8.Text = "采样间隔(V)";
        }
    }
}
