namespace SECMGUI
{
    /// <summary>
    /// OCVForm_CH with the English captions: the layout and the logic are the Chinese form's.
    /// </summary>
    public class OCVForm_EN : OCVForm_CH
    {
        public OCVForm_EN()
        {
            this.Text = "Open Circuit Potential - Time";
            this.tabPage1.Text = "Work Electrode";
            this.tabPage2.Text = "Filter";
            this.custom_label0.Text = "Run Time(s)";
            this.custom_label1.Text = "Sample Interval(s)";
            this.custom_label2.Text = "High Limit Potential(V)";
            this.custom_label3.Text = "Low Limit Potential(V)";
            this.button1.Text = "OK";
            this.button2.Text = "CANCEL";
        }
    }
}
