namespace SECMGUI
{
    /// <summary>
    /// The IPAD dialog with English captions, those of the older IPADForm and of
    /// ipad_right_view.
    /// </summary>
    public class IPADForm_EN : IPADForm_CH
    {
        public IPADForm_EN()
        {
            Text = "Integrated Pulse Amperometric Detection";
            // Control name, caption. The controls are private to IPADForm_CH, so they are found by
            // name.
            string[] captions =
            {
                "tabPage1", "Work Electrode",
                "groupBox4", "Description",
                "tabPage2", "Filter",
                "button1", "OK",
                "button2", "CANCEL",
                "custom_label0", "Initial Potential(V)",
                "custom_label1", "Initial Potential Hold Time(s)",
                "custom_label2", "Peak Potential(V)",
                "custom_label3", "Forward Scan Time(s)",
                "custom_label4", "Return Potential(V)",
                "custom_label5", "Reverse Scan Time(s)",
                "custom_label6", "Hold Potential(V)",
                "custom_label7", "Hold Potential Hold Time(s)",
                "custom_label8", "Oxidation Potential(V)",
                "custom_label9", "Oxidation Time(s)",
                "custom_label10", "Reduction Potential(V)",
                "custom_label11", "Reduction Time(s)",
                "custom_label12", "Number of Cycles",
                "custom_label13", "Quiet Time(s)",
                "custom_label14", "Sensitivity"
            };
            for (int i = 0; i < captions.Length; i += 2)
                Controls.Find(captions[i], true)[0].Text = captions[i + 1];
        }
    }
}
