/*
 * Overwrites the inherited parameter dialog's title, tab, group, button and WE1 label captions in
 * its constructor.
 */
namespace SECMGUI
{
    /// <summary>
    /// The Chinese SHACV parameter form: SHACVForm_EN with the captions of shacv_right_view.
    /// </summary>
    public class SHACVForm_CH : SHACVForm_EN
    {
        public SHACVForm_CH()
        {
            // This constructor runs before the inherited Load handler, and the LoadString call
            // there sets none of these controls, so these captions survive.
            this.Text = "二次谐波交流伏安法";
            this.tabPage1.Text = "工作电极";
            this.tabPage2.Text = "滤波器";
            this.groupBox4.Text = "描述";
            this.button1.Text = "确定";
            this.button2.Text = "取消";
            this.custom_label0.Text = "初始电压(V)";
            this.custom_label1.Text = "终止电压(V)";
            this.custom_label2.Text = "增加电压(V)";
            this.custom_label3.Text = "振幅(V)";
            this.custom_label4.Text = "频率(Hz)";
            this.custom_label5.Text = "采样间隔(s)";
            this.custom_label6.Text = "电流灵敏度";
        }
    }
}
