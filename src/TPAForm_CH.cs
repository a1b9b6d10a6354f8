namespace SECMGUI
{
    /// <summary>
    /// The TPA dialog with the Chinese captions of tpa_right_view.
    /// </summary>
    public class TPAForm_CH : TPAForm_EN
    {
        public TPAForm_CH()
        {
            Text = "三脉冲安培法";
            // Control name, caption. The controls are private to TPAForm_EN, so they are found by
            // name.
            string[] captions =
            {
                "tabPage1", "工作电极",
                "groupBox4", "描述",
                "tabPage2", "滤波器",
                "button1", "确定",
                "button2", "取消",
                "custom_label0", "初始电位(V)",
                "custom_label1", "终止电位(V)",
                "custom_label2", "第一脉冲电位(V)",
                "custom_label3", "第一脉冲宽度(s)",
                "custom_label4", "第二脉冲电位(V)",
                "custom_label5", "第二脉冲宽度(s)",
                "custom_label6", "第三脉冲电位(V)",
                "custom_label7", "第三脉冲宽度(s)",
                "custom_label8", "电位增量(V)",
                "custom_label9", "循环次数",
                "custom_label10", "静止时间(s)",
                "custom_label11", "电流灵敏度"
            };
            for (int i = 0; i < captions.Length; i += 2)
                Controls.Find(captions[i], true)[0].Text = captions[i + 1];
        }
    }
}
