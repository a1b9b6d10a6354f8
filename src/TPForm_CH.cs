/*
 * Subclasses the English Tafel plot dialog and replaces its title, tab, description box, WE1 field
 * labels and button captions with Chinese text, leaving every other caption in English.
 */
namespace SECMGUI
{
    /// <summary>
    /// TPForm_EN with the Chinese captions of tp_right_view.
    /// </summary>
    public class TPForm_CH : TPForm_EN
    {
        public TPForm_CH()
        {
            this.Text = "塔菲尔曲线";
            // The designer fields are protected in TPForm_EN, so they are set directly rather than
            // found by name.
            this.tabPage1.Text = "工作电极";
            this.tabPage2.Text = "滤波器";
            this.groupBox4.Text = "描述";
            this.custom_label0.Text = "初始电位(V)";
            this.custom_label1.Text = "终止电位(V)";
            this.custom_label2.Text = "终止电位保持时间(s)";
            this.custom_label3.Text = "扫描速度(V/s)";
            this.custom_label4.Text = "扫描段数";
            this.custom_label5.Text = "采样间隔(V)";
            this.custom_label6.Text = "静止时间(s)";
            this.custom_label7.Text = "电流灵敏度";
            this.button1.Text = "确定";
            this.button2.Text = "取消";
        }
    }
}
