/*
 * Runs a modal dialog that collects the settings for a multi-step current run and hands them on.
 * The inputs are twelve current/time step pairs, a cycle count, a sample interval, a quiet time,
 * two potential limits, the WE2 mode and inputs, a swap flag and five filter choices. On Load, the
 * form applies resource strings and default selections, then overwrites every input from the
 * parameter held by TechniqueData, if one exists. The OK button runs validation_parameter, then
 * set_parameter, which stores a new MCSParameter through TechniqueData.setMCSParameter, then
 * MCSControl.send_parameter, and closes only when the returned code is zero. The radio-button
 * handlers set which WE2 inputs are enabled, and validation checks the two WE2 text boxes only
 * while they are enabled.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

namespace SECMGUI
{
    /// <summary>
    /// Summary description for MCSForm.
    /// </summary>
    public class MCSForm_CH : System.Windows.Forms.Form
    {
        /// <summary>
        /// Dispose releases this container only when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        /// <summary>
        /// The five radio buttons share groupBox2, so Windows Forms keeps at most one checked.
        /// set_parameter maps radioButton0 through radioButton4 to WE2Mode 1 through 5, and Load
        /// maps the stored mode back the same way.
        /// </summary>
        private System.Windows.Forms.RadioButton radioButton4;
        private System.Windows.Forms.RadioButton radioButton3;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.RadioButton radioButton0;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        /// <summary>
        /// Its SelectedIndex is stored raw as WE2Sensitivity. Index 0 is the empty entry, and the
        /// Load default of 3 selects the "1mA" item.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBox1;
        /// <summary>
        /// WE2 difference-potential input. Validation checks it against -1 and 1, but only while it
        /// is enabled.
        /// </summary>
        private System.Windows.Forms.TextBox textBox11;
        /// <summary>
        /// WE2 constant-potential input. Validation checks it against -10 and 10, but only while it
        /// is enabled.
        /// </summary>
        private System.Windows.Forms.TextBox textBox10;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TabPage tabPage2;
        /// <summary>
        /// The five filter list boxes are read by SelectedIndex into PotentialFilter,
        /// WE1ConvFilter, WE1SingleFilter, WE2ConvFilter and WE2SingleFilter, so the position of
        /// each item is the stored value. listBox4 and listBox5 are hidden but are still read and
        /// restored like the others.
        /// </summary>
        private System.Windows.Forms.ListBox listBox5;
        private System.Windows.Forms.ListBox listBox4;
        private System.Windows.Forms.ListBox listBox3;
        private System.Windows.Forms.ListBox listBox2;
        private System.Windows.Forms.ListBox listBox1;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label15;
        /// <summary>
        /// Cancel closes the dialog without touching the stored parameter.
        /// </summary>
        private System.Windows.Forms.Button button2;
        /// <summary>
        /// OK runs the validate, store and send sequence in button1_Click.
        /// </summary>
        private System.Windows.Forms.Button button1;

        /// <summary>
        /// The custom_textBox fields pair up by index. Even index 2k holds step current k+1 and odd
        /// index 2k+1 holds step time k+1, so custom_textBox9 (2·4+1) feeds StepTime5. Indexes 24
        /// to 28 feed the cycle count, sample interval, quiet time, high limit and low limit.
        /// </summary>
        private System.Windows.Forms.Label custom_label0;
        private System.Windows.Forms.TextBox custom_textBox0;
        private System.Windows.Forms.Label custom_label1;
        private System.Windows.Forms.TextBox custom_textBox1;
        private System.Windows.Forms.Label custom_label2;
        private System.Windows.Forms.TextBox custom_textBox2;
        private System.Windows.Forms.Label custom_label3;
        private System.Windows.Forms.TextBox custom_textBox3;
        private System.Windows.Forms.Label custom_label4;
        private System.Windows.Forms.TextBox custom_textBox4;
        private System.Windows.Forms.Label custom_label5;
        private System.Windows.Forms.TextBox custom_textBox5;
        private System.Windows.Forms.Label custom_label6;
        private System.Windows.Forms.TextBox custom_textBox6;
        private System.Windows.Forms.Label custom_label7;
        private System.Windows.Forms.TextBox custom_textBox7;
        private System.Windows.Forms.Label custom_label8;
        private System.Windows.Forms.TextBox custom_textBox8;
        private System.Windows.Forms.Label custom_label9;
        private System.Windows.Forms.TextBox custom_textBox9;
        private System.Windows.Forms.Label custom_label10;
        private System.Windows.Forms.TextBox custom_textBox10;
        private System.Windows.Forms.Label custom_label11;
        private System.Windows.Forms.TextBox custom_textBox11;
        private System.Windows.Forms.Label custom_label12;
        private System.Windows.Forms.TextBox custom_textBox12;
        private System.Windows.Forms.Label custom_label13;
        private System.Windows.Forms.TextBox custom_textBox13;
        private System.Windows.Forms.Label custom_label14;
        private System.Windows.Forms.TextBox custom_textBox14;
        private System.Windows.Forms.Label custom_label15;
        private System.Windows.Forms.TextBox custom_textBox15;
        private System.Windows.Forms.Label custom_label16;
        private System.Windows.Forms.TextBox custom_textBox16;
        private System.Windows.Forms.Label custom_label17;
        private System.Windows.Forms.TextBox custom_textBox17;
        private System.Windows.Forms.Label custom_label18;
        private System.Windows.Forms.TextBox custom_textBox18;
        private System.Windows.Forms.Label custom_label19;
        private System.Windows.Forms.TextBox custom_textBox19;
        private System.Windows.Forms.Label custom_label20;
        private System.Windows.Forms.TextBox custom_textBox20;
        private System.Windows.Forms.Label custom_label21;
        private System.Windows.Forms.TextBox custom_textBox21;
        private System.Windows.Forms.Label custom_label22;
        private System.Windows.Forms.TextBox custom_textBox22;
        private System.Windows.Forms.Label custom_label23;
        private System.Windows.Forms.TextBox custom_textBox23;
        private System.Windows.Forms.Label custom_label24;
        private System.Windows.Forms.TextBox custom_textBox24;
        private System.Windows.Forms.Label custom_label25;
        private System.Windows.Forms.TextBox custom_textBox25;
        private System.Windows.Forms.Label custom_label26;
        private System.Windows.Forms.TextBox custom_textBox26;
        private System.Windows.Forms.Label custom_label27;
        private System.Windows.Forms.TextBox custom_textBox27;
        private System.Windows.Forms.Label custom_label28;
        private System.Windows.Forms.TextBox custom_textBox28;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.PictureBox pictureBox1;

        /// <summary>
        /// ShowDialog blocks the caller until button1_Click or button2_Click closes the form, or
        /// the user closes it another way.
        /// </summary>
        public void showForm()
        {
            this.ShowDialog();
        }

        /// <summary>
        /// "Off" disables both WE2 text boxes and the sensitivity box, so validation_parameter
        /// skips textBox10 and textBox11.
        /// </summary>
        private void radioButton0_Click(object sender, EventArgs e)
        {
            this.textBox10.Enabled = false;
            this.textBox11.Enabled = false;
            this.comboBox1.Enabled = false;
        }

        /// <summary>
        /// "Constant Potential" enables only the constant-potential box and the sensitivity box.
        /// Validation then checks textBox10 against -10 and 10.
        /// </summary>
        private void radioButton1_Click(object sender, EventArgs e)
        {
            this.textBox10.Enabled = true;
            this.textBox11.Enabled = false;
            this.comboBox1.Enabled = true;
        }

        /// <summary>
        /// "Scan" leaves both WE2 text boxes disabled and enables only the sensitivity box.
        /// </summary>
        private void radioButton2_Click(object sender, EventArgs e)
        {
            this.textBox10.Enabled = false;
            this.textBox11.Enabled = false;
            this.comboBox1.Enabled = true;
        }

        /// <summary>
        /// "Difference Scan" enables the difference-potential box and the sensitivity box.
        /// Validation then checks textBox11 against -1 and 1.
        /// </summary>
        private void radioButton3_Click(object sender, EventArgs e)
        {
            this.textBox10.Enabled = false;
            this.textBox11.Enabled = true;
            this.comboBox1.Enabled = true;
        }

        /// <summary>
        /// "Open Circuit Potential" disables the same three inputs as "Off".
        /// </summary>
        private void radioButton4_Click(object sender, EventArgs e)
        {
            this.textBox10.Enabled = false;
            this.textBox11.Enabled = false;
            this.comboBox1.Enabled = false;
        }


        /// <summary>
        /// Builds the controls with their designer defaults. Stored values and localized strings
        /// are applied later in MCSForm_Load, when the form is shown.
        /// </summary>
        public MCSForm_CH()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Creates every control, nests them into the two tab pages and their group boxes, and
        /// gives the text boxes their starting values. Steps start at "0", cycles at "1", the
        /// interval at "0.001" and the limits at "5   " and "-5". The method also wires the Click
        /// and Load handlers, and layout is suspended until all properties are set. groupBox2,
        /// groupBox3, listBox4, listBox5 and their labels are hidden, yet set_parameter still reads
        /// their state.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.listBox5 = new System.Windows.Forms.ListBox();
            this.listBox4 = new System.Windows.Forms.ListBox();
            this.listBox3 = new System.Windows.Forms.ListBox();
            this.listBox2 = new System.Windows.Forms.ListBox();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.label19 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label14 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.custom_label0 = new System.Windows.Forms.Label();
            this.custom_textBox0 = new System.Windows.Forms.TextBox();
            this.custom_label1 = new System.Windows.Forms.Label();
            this.custom_textBox1 = new System.Windows.Forms.TextBox();
            this.custom_label2 = new System.Windows.Forms.Label();
            this.custom_textBox2 = new System.Windows.Forms.TextBox();
            this.custom_label3 = new System.Windows.Forms.Label();
            this.custom_textBox3 = new System.Windows.Forms.TextBox();
            this.custom_label4 = new System.Windows.Forms.Label();
            this.custom_textBox4 = new System.Windows.Forms.TextBox();
            this.custom_label5 = new System.Windows.Forms.Label();
            this.custom_textBox5 = new System.Windows.Forms.TextBox();
            this.custom_label6 = new System.Windows.Forms.Label();
            this.custom_textBox6 = new System.Windows.Forms.TextBox();
            this.custom_label7 = new System.Windows.Forms.Label();
            this.custom_textBox7 = new System.Windows.Forms.TextBox();
            this.custom_label8 = new System.Windows.Forms.Label();
            this.custom_textBox8 = new System.Windows.Forms.TextBox();
            this.custom_label9 = new System.Windows.Forms.Label();
            this.custom_textBox9 = new System.Windows.Forms.TextBox();
            this.custom_label10 = new System.Windows.Forms.Label();
            this.custom_textBox10 = new System.Windows.Forms.TextBox();
            this.custom_label11 = new System.Windows.Forms.Label();
            this.custom_textBox11 = new System.Windows.Forms.TextBox();
            this.custom_label12 = new System.Windows.Forms.Label();
            this.custom_textBox12 = new System.Windows.Forms.TextBox();
            this.custom_label13 = new System.Windows.Forms.Label();
            this.custom_textBox13 = new System.Windows.Forms.TextBox();
            this.custom_label14 = new System.Windows.Forms.Label();
            this.custom_textBox14 = new System.Windows.Forms.TextBox();
            this.custom_label15 = new System.Windows.Forms.Label();
            this.custom_textBox15 = new System.Windows.Forms.TextBox();
            this.custom_label16 = new System.Windows.Forms.Label();
            this.custom_textBox16 = new System.Windows.Forms.TextBox();
            this.custom_label17 = new System.Windows.Forms.Label();
            this.custom_textBox17 = new System.Windows.Forms.TextBox();
            this.custom_label18 = new System.Windows.Forms.Label();
            this.custom_textBox18 = new System.Windows.Forms.TextBox();
            this.custom_label19 = new System.Windows.Forms.Label();
            this.custom_textBox19 = new System.Windows.Forms.TextBox();
            this.custom_label20 = new System.Windows.Forms.Label();
            this.custom_textBox20 = new System.Windows.Forms.TextBox();
            this.custom_label21 = new System.Windows.Forms.Label();
            this.custom_textBox21 = new System.Windows.Forms.TextBox();
            this.custom_label22 = new System.Windows.Forms.Label();
            this.custom_textBox22 = new System.Windows.Forms.TextBox();
            this.custom_label23 = new System.Windows.Forms.Label();
            this.custom_textBox23 = new System.Windows.Forms.TextBox();
            this.custom_label24 = new System.Windows.Forms.Label();
            this.custom_textBox24 = new System.Windows.Forms.TextBox();
            this.custom_label25 = new System.Windows.Forms.Label();
            this.custom_textBox25 = new System.Windows.Forms.TextBox();
            this.custom_label26 = new System.Windows.Forms.Label();
            this.custom_textBox26 = new System.Windows.Forms.TextBox();
            this.custom_label27 = new System.Windows.Forms.Label();
            this.custom_textBox27 = new System.Windows.Forms.TextBox();
            this.custom_label28 = new System.Windows.Forms.Label();
            this.custom_textBox28 = new System.Windows.Forms.TextBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.radioButton4 = new System.Windows.Forms.RadioButton();
            this.radioButton3 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.radioButton0 = new System.Windows.Forms.RadioButton();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.textBox11 = new System.Windows.Forms.TextBox();
            this.textBox10 = new System.Windows.Forms.TextBox();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Margin = new System.Windows.Forms.Padding(4);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(783, 910);
            this.tabControl1.TabIndex = 1;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.listBox5);
            this.tabPage2.Controls.Add(this.listBox4);
            this.tabPage2.Controls.Add(this.listBox3);
            this.tabPage2.Controls.Add(this.listBox2);
            this.tabPage2.Controls.Add(this.listBox1);
            this.tabPage2.Controls.Add(this.label19);
            this.tabPage2.Controls.Add(this.label18);
            this.tabPage2.Controls.Add(this.label17);
            this.tabPage2.Controls.Add(this.label16);
            this.tabPage2.Controls.Add(this.label15);
            this.tabPage2.Location = new System.Drawing.Point(4, 25);
            this.tabPage2.Margin = new System.Windows.Forms.Padding(4);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(4);
            this.tabPage2.Size = new System.Drawing.Size(775, 1156);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "滤波器";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // listBox5
            // 
            this.listBox5.FormattingEnabled = true;
            this.listBox5.ItemHeight = 16;
            this.listBox5.Items.AddRange(new object[] {
            "Auto",
            "None",
            "100KHA",
            "10KHZ",
            "1KHZ",
            "100HZ",
            "10HZ",
            "1HZ",
            "0.1HZ"});
            this.listBox5.Location = new System.Drawing.Point(1020, 164);
            this.listBox5.Margin = new System.Windows.Forms.Padding(4);
            this.listBox5.Name = "listBox5";
            this.listBox5.Size = new System.Drawing.Size(120, 228);
            this.listBox5.TabIndex = 9;
            this.listBox5.Visible = false;
            // 
            // listBox4
            // 
            this.listBox4.FormattingEnabled = true;
            this.listBox4.ItemHeight = 16;
            this.listBox4.Items.AddRange(new object[] {
            "Auto",
            "None",
            "150KHA",
            "15KHZ",
            "1.5KHZ",
            "150HZ",
            "15HZ",
            "1.5HZ",
            "0.15HZ"});
            this.listBox4.Location = new System.Drawing.Point(852, 165);
            this.listBox4.Margin = new System.Windows.Forms.Padding(4);
            this.listBox4.Name = "listBox4";
            this.listBox4.Size = new System.Drawing.Size(120, 228);
            this.listBox4.TabIndex = 8;
            this.listBox4.Visible = false;
            // 
            // listBox3
            // 
            this.listBox3.FormattingEnabled = true;
            this.listBox3.ItemHeight = 16;
            this.listBox3.Items.AddRange(new object[] {
            "Auto",
            "None",
            "100KHA",
            "10KHZ",
            "1KHZ",
            "100HZ",
            "10HZ",
            "1HZ",
            "0.1HZ"});
            this.listBox3.Location = new System.Drawing.Point(533, 140);
            this.listBox3.Margin = new System.Windows.Forms.Padding(4);
            this.listBox3.Name = "listBox3";
            this.listBox3.Size = new System.Drawing.Size(120, 228);
            this.listBox3.TabIndex = 7;
            // 
            // listBox2
            // 
            this.listBox2.FormattingEnabled = true;
            this.listBox2.ItemHeight = 16;
            this.listBox2.Items.AddRange(new object[] {
            "Auto",
            "None",
            "150KHA",
            "15KHZ",
            "1.5KHZ",
            "150HZ",
            "15HZ",
            "1.5HZ",
            "0.15HZ"});
            this.listBox2.Location = new System.Drawing.Point(353, 140);
            this.listBox2.Margin = new System.Windows.Forms.Padding(4);
            this.listBox2.Name = "listBox2";
            this.listBox2.Size = new System.Drawing.Size(120, 228);
            this.listBox2.TabIndex = 6;
            // 
            // listBox1
            // 
            this.listBox1.FormattingEnabled = true;
            this.listBox1.ItemHeight = 16;
            this.listBox1.Items.AddRange(new object[] {
            "Auto",
            "None",
            "100KHA",
            "10KHZ",
            "1KHZ",
            "100HZ",
            "10HZ",
            "1HZ",
            "0.1HZ"});
            this.listBox1.Location = new System.Drawing.Point(173, 140);
            this.listBox1.Margin = new System.Windows.Forms.Padding(4);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(120, 228);
            this.listBox1.TabIndex = 5;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(1020, 144);
            this.label19.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(116, 17);
            this.label19.TabIndex = 4;
            this.label19.Text = "WE2 Signal Filter";
            this.label19.Visible = false;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(847, 144);
            this.label18.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(109, 17);
            this.label18.TabIndex = 3;
            this.label18.Text = "WE2 Conv Filter";
            this.label18.Visible = false;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(527, 120);
            this.label17.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(116, 17);
            this.label17.TabIndex = 2;
            this.label17.Text = "WE1 Signal Filter";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(353, 120);
            this.label16.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(109, 17);
            this.label16.TabIndex = 1;
            this.label16.Text = "WE1 Conv Filter";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(170, 120);
            this.label15.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(98, 17);
            this.label15.TabIndex = 0;
            this.label15.Text = "Potential Filter";
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.groupBox4);
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Controls.Add(this.groupBox3);
            this.tabPage1.Controls.Add(this.groupBox2);
            this.tabPage1.Location = new System.Drawing.Point(4, 25);
            this.tabPage1.Margin = new System.Windows.Forms.Padding(4);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(4);
            this.tabPage1.Size = new System.Drawing.Size(775, 1156);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "工作电极";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.pictureBox1);
            this.groupBox4.Controls.Add(this.label14);
            this.groupBox4.Location = new System.Drawing.Point(8, 623);
            this.groupBox4.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox4.Size = new System.Drawing.Size(756, 250);
            this.groupBox4.TabIndex = 3;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "描述";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::SECMGUI.Properties.Resources.mcs;
            this.pictureBox1.Location = new System.Drawing.Point(7, 19);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(4);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(744, 223);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 2;
            this.pictureBox1.TabStop = false;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(9, 397);
            this.label14.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(0, 17);
            this.label14.TabIndex = 1;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.custom_label0);
            this.groupBox1.Controls.Add(this.custom_textBox0);
            this.groupBox1.Controls.Add(this.custom_label1);
            this.groupBox1.Controls.Add(this.custom_textBox1);
            this.groupBox1.Controls.Add(this.custom_label2);
            this.groupBox1.Controls.Add(this.custom_textBox2);
            this.groupBox1.Controls.Add(this.custom_label3);
            this.groupBox1.Controls.Add(this.custom_textBox3);
            this.groupBox1.Controls.Add(this.custom_label4);
            this.groupBox1.Controls.Add(this.custom_textBox4);
            this.groupBox1.Controls.Add(this.custom_label5);
            this.groupBox1.Controls.Add(this.custom_textBox5);
            this.groupBox1.Controls.Add(this.custom_label6);
            this.groupBox1.Controls.Add(this.custom_textBox6);
            this.groupBox1.Controls.Add(this.custom_label7);
            this.groupBox1.Controls.Add(this.custom_textBox7);
            this.groupBox1.Controls.Add(this.custom_label8);
            this.groupBox1.Controls.Add(this.custom_textBox8);
            this.groupBox1.Controls.Add(this.custom_label9);
            this.groupBox1.Controls.Add(this.custom_textBox9);
            this.groupBox1.Controls.Add(this.custom_label10);
            this.groupBox1.Controls.Add(this.custom_textBox10);
            this.groupBox1.Controls.Add(this.custom_label11);
            this.groupBox1.Controls.Add(this.custom_textBox11);
            this.groupBox1.Controls.Add(this.custom_label12);
            this.groupBox1.Controls.Add(this.custom_textBox12);
            this.groupBox1.Controls.Add(this.custom_label13);
            this.groupBox1.Controls.Add(this.custom_textBox13);
            this.groupBox1.Controls.Add(this.custom_label14);
            this.groupBox1.Controls.Add(this.custom_textBox14);
            this.groupBox1.Controls.Add(this.custom_label15);
            this.groupBox1.Controls.Add(this.custom_textBox15);
            this.groupBox1.Controls.Add(this.custom_label16);
            this.groupBox1.Controls.Add(this.custom_textBox16);
            this.groupBox1.Controls.Add(this.custom_label17);
            this.groupBox1.Controls.Add(this.custom_textBox17);
            this.groupBox1.Controls.Add(this.custom_label18);
            this.groupBox1.Controls.Add(this.custom_textBox18);
            this.groupBox1.Controls.Add(this.custom_label19);
            this.groupBox1.Controls.Add(this.custom_textBox19);
            this.groupBox1.Controls.Add(this.custom_label20);
            this.groupBox1.Controls.Add(this.custom_textBox20);
            this.groupBox1.Controls.Add(this.custom_label21);
            this.groupBox1.Controls.Add(this.custom_textBox21);
            this.groupBox1.Controls.Add(this.custom_label22);
            this.groupBox1.Controls.Add(this.custom_textBox22);
            this.groupBox1.Controls.Add(this.custom_label23);
            this.groupBox1.Controls.Add(this.custom_textBox23);
            this.groupBox1.Controls.Add(this.custom_label24);
            this.groupBox1.Controls.Add(this.custom_textBox24);
            this.groupBox1.Controls.Add(this.custom_label25);
            this.groupBox1.Controls.Add(this.custom_textBox25);
            this.groupBox1.Controls.Add(this.custom_label26);
            this.groupBox1.Controls.Add(this.custom_textBox26);
            this.groupBox1.Controls.Add(this.custom_label27);
            this.groupBox1.Controls.Add(this.custom_textBox27);
            this.groupBox1.Controls.Add(this.custom_label28);
            this.groupBox1.Controls.Add(this.custom_textBox28);
            this.groupBox1.Location = new System.Drawing.Point(8, 8);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox1.Size = new System.Drawing.Size(756, 607);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "WE1";
            // 
            // custom_label0
            // 
            this.custom_label0.AutoSize = true;
            this.custom_label0.Location = new System.Drawing.Point(9, 28);
            this.custom_label0.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.custom_label0.Name = "custom_label0";
            this.custom_label0.Size = new System.Drawing.Size(63, 17);
            this.custom_label0.TabIndex = 0;
            this.custom_label0.Text = "电流1(A)";
            // 
            // custom_textBox0
            // 
            this.custom_textBox0.Location = new System.Drawing.Point(256, 24);
            this.custom_textBox0.Margin = new System.Windows.Forms.Padding(4);
            this.custom_textBox0.Name = "custom_textBox0";
            this.custom_textBox0.Size = new System.Drawing.Size(88, 22);
            this.custom_textBox0.TabIndex = 29;
            this.custom_textBox0.Text = "0";
            // 
            // custom_label1
            // 
            this.custom_label1.AutoSize = true;
            this.custom_label1.Location = new System.Drawing.Point(9, 67);
            this.custom_label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.custom_label1.Name = "custom_label1";
            this.custom_label1.Size = new System.Drawing.Size(61, 17);
            this.custom_label1.TabIndex = 1;
            this.custom_label1.Text = "时间1(s)";
            // 
            // custom_textBox1
            // 
            this.custom_textBox1.Location = new System.Drawing.Point(256, 63);
            this.custom_textBox1.Margin = new System.Windows.Forms.Padding(4);
            this.custom_textBox1.Name = "custom_textBox1";
            this.custom_textBox1.Size = new System.Drawing.Size(88, 22);
            this.custom_textBox1.TabIndex = 30;
            this.custom_textBox1.Text = "0";
            // 
            // custom_label2
            // 
            this.custom_label2.AutoSize = true;
            this.custom_label2.Location = new System.Drawing.Point(9, 105);
            this.custom_label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.custom_label2.Name = "custom_label2";
            this.custom_label2.Size = new System.Drawing.Size(63, 17);
            this.custom_label2.TabIndex = 2;
            this.custom_label2.Text = "电流2(A)";
            // 
            // custom_textBox2
            // 
            this.custom_textBox2.Location = new System.Drawing.Point(256, 101);
            this.custom_textBox2.Margin = new System.Windows.Forms.Padding(4);
            this.custom_textBox2.Name = "custom_textBox2";
            this.custom_textBox2.Size = new System.Drawing.Size(88, 22);
            this.custom_textBox2.TabIndex = 31;
            this.custom_textBox2.Text = "0";
            // 
            // custom_label3
            // 
            this.custom_label3.AutoSize = true;
            this.custom_label3.Location = new System.Drawing.Point(9, 144);
            this.custom_label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.custom_label3.Name = "custom_label3";
            this.custom_label3.Size = new System.Drawing.Size(61, 17);
            this.custom_label3.TabIndex = 3;
            this.custom_label3.Text = "时间2(s)";
            // 
            // custom_textBox3
            // 
            this.custom_textBox3.Location = new System.Drawing.Point(256, 140);
            this.custom_textBox3.Margin = new System.Windows.Forms.Padding(4);
            this.custom_textBox3.Name = "custom_textBox3";
            this.custom_textBox3.Size = new System.Drawing.Size(88, 22);
            this.custom_textBox3.TabIndex = 32;
            this.custom_textBox3.Text = "0";
            // 
            // custom_label4
            // 
            this.custom_label4.AutoSize = true;
            this.custom_label4.Location = new System.Drawing.Point(9, 183);
            this.custom_label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.custom_label4.Name = "custom_label4";
            this.custom_label4.Size = new System.Drawing.Size(63, 17);
            this.custom_label4.TabIndex = 4;
            this.custom_label4.Text = "电流3(A)";
            // 
            // custom_textBox4
            // 
            this.custom_textBox4.Location = new System.Drawing.Point(256, 179);
            this.custom_textBox4.Margin = new System.Windows.Forms.Padding(4);
            this.custom_textBox4.Name = "custom_textBox4";
            this.custom_textBox4.Size = new System.Drawing.Size(88, 22);
            this.custom_textBox4.TabIndex = 33;
            this.custom_textBox4.Text = "0";
            // 
            // custom_label5
            // 
            this.custom_label5.AutoSize = true;
            this.custom_label5.Location = new System.Drawing.Point(9, 221);
            this.custom_label5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.custom_label5.Name = "custom_label5";
            this.custom_label5.Size = new System.Drawing.Size(61, 17);
            this.custom_label5.TabIndex = 5;
            this.custom_label5.Text = "时间3(s)";
            // 
            // custom_textBox5
            // 
            this.custom_textBox5.Location = new System.Drawing.Point(256, 217);
            this.custom_textBox5.Margin = new System.Windows.Forms.Padding(4);
            this.custom_textBox5.Name = "custom_textBox5";
            this.custom_textBox5.Size = new System.Drawing.Size(88, 22);
            this.custom_textBox5.TabIndex = 34;
            this.custom_textBox5.Text = "0";
            // 
            // custom_label6
            // 
            this.custom_label6.AutoSize = true;
            this.custom_label6.Location = new System.Drawing.Point(9, 260);
            this.custom_label6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.custom_label6.Name = "custom_label6";
            this.custom_label6.Size = new System.Drawing.Size(63, 17);
            this.custom_label6.TabIndex = 6;
            this.custom_label6.Text = "电流4(A)";
            // 
            // custom_textBox6
            // 
            this.custom_textBox6.Location = new System.Drawing.Point(256, 256);
            this.custom_textBox6.Margin = new System.Windows.Forms.Padding(4);
            this.custom_textBox6.Name = "custom_textBox6";
            this.custom_textBox6.Size = new System.Drawing.Size(88, 22);
            this.custom_textBox6.TabIndex = 35;
            this.custom_textBox6.Text = "0";
            // 
            // custom_label7
            // 
            this.custom_label7.AutoSize = true;
            this.custom_label7.Location = new System.Drawing.Point(9, 299);
            this.custom_label7.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.custom_label7.Name = "custom_label7";
            this.custom_label7.Size = new System.Drawing.Size(61, 17);
            this.custom_label7.TabIndex = 7;
            this.custom_label7.Text = "时间4(s)";
            // 
            // custom_textBox7
            // 
            this.custom_textBox7.Location = new System.Drawing.Point(256, 295);
            this.custom_textBox7.Margin = new System.Windows.Forms.Padding(4);
            this.custom_textBox7.Name = "custom_textBox7";
            this.custom_textBox7.Size = new System.Drawing.Size(88, 22);
            this.custom_textBox7.TabIndex = 36;
            this.custom_textBox7.Text = "0";
            // 
            // custom_label8
            // 
            this.custom_label8.AutoSize = true;
            this.custom_label8.Location = new System.Drawing.Point(9, 337);
            this.custom_label8.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.custom_label8.Name = "custom_label8";
            this.custom_label8.Size = new System.Drawing.Size(63, 17);
            this.custom_label8.TabIndex = 8;
            this.custom_label8.Text = "电流5(A)";
            // 
            // custom_textBox8
            // 
            this.custom_textBox8.Location = new System.Drawing.Point(256, 333);
            this.custom_textBox8.Margin = new System.Windows.Forms.Padding(4);
            this.custom_textBox8.Name = "custom_textBox8";
            this.custom_textBox8.Size = new System.Drawing.Size(88, 22);
            this.custom_textBox8.TabIndex = 37;
            this.custom_textBox8.Text = "0";
            // 
            // custom_label9
            // 
            this.custom_label9.AutoSize = true;
            this.custom_label9.Location = new System.Drawing.Point(9, 376);
            this.custom_label9.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.custom_label9.Name = "custom_label9";
            this.custom_label9.Size = new System.Drawing.Size(61, 17);
            this.custom_label9.TabIndex = 9;
            this.custom_label9.Text = "时间5(s)";
            // 
            // custom_textBox9
            // 
            this.custom_textBox9.Location = new System.Drawing.Point(256, 372);
            this.custom_textBox9.Margin = new System.Windows.Forms.Padding(4);
            this.custom_textBox9.Name = "custom_textBox9";
            this.custom_textBox9.Size = new System.Drawing.Size(88, 22);
            this.custom_textBox9.TabIndex = 38;
            this.custom_textBox9.Text = "0";
            // 
            // custom_label10
            // 
            this.custom_label10.AutoSize = true;
            this.custom_label10.Location = new System.Drawing.Point(9, 415);
            this.custom_label10.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.custom_label10.Name = "custom_label10";
            this.custom_label10.Size = new System.Drawing.Size(63, 17);
            this.custom_label10.TabIndex = 10;
            this.custom_label10.Text = "电流6(A)";
            // 
            // custom_textBox10
            // 
            this.custom_textBox10.Location = new System.Drawing.Point(256, 411);
            this.custom_textBox10.Margin = new System.Windows.Forms.Padding(4);
            this.custom_textBox10.Name = "custom_textBox10";
            this.custom_textBox10.Size = new System.Drawing.Size(88, 22);
            this.custom_textBox10.TabIndex = 39;
            this.custom_textBox10.Text = "0";
            // 
            // custom_label11
            // 
            this.custom_label11.AutoSize = true;
            this.custom_label11.Location = new System.Drawing.Point(9, 453);
            this.custom_label11.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.custom_label11.Name = "custom_label11";
            this.custom_label11.Size = new System.Drawing.Size(61, 17);
            this.custom_label11.TabIndex = 11;
            this.custom_label11.Text = "时间6(s)";
            // 
            // custom_textBox11
            // 
            this.custom_textBox11.Location = new System.Drawing.Point(256, 449);
            this.custom_textBox11.Margin = new System.Windows.Forms.Padding(4);
            this.custom_textBox11.Name = "custom_textBox11";
            this.custom_textBox11.Size = new System.Drawing.Size(88, 22);
            this.custom_textBox11.TabIndex = 40;
            this.custom_textBox11.Text = "0";
            // 
            // custom_label12
            // 
            this.custom_label12.AutoSize = true;
            this.custom_label12.Location = new System.Drawing.Point(9, 492);
            this.custom_label12.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.custom_label12.Name = "custom_label12";
            this.custom_label12.Size = new System.Drawing.Size(63, 17);
            this.custom_label12.TabIndex = 12;
            this.custom_label12.Text = "电流7(A)";
            // 
            // custom_textBox12
            // 
            this.custom_textBox12.Location = new System.Drawing.Point(256, 488);
            this.custom_textBox12.Margin = new System.Windows.Forms.Padding(4);
            this.custom_textBox12.Name = "custom_textBox12";
            this.custom_textBox12.Size = new System.Drawing.Size(88, 22);
            this.custom_textBox12.TabIndex = 41;
            this.custom_textBox12.Text = "0";
            // 
            // custom_label13
            // 
            this.custom_label13.AutoSize = true;
            this.custom_label13.Location = new System.Drawing.Point(9, 531);
            this.custom_label13.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.custom_label13.Name = "custom_label13";
            this.custom_label13.Size = new System.Drawing.Size(61, 17);
            this.custom_label13.TabIndex = 13;
            this.custom_label13.Text = "时间7(s)";
            // 
            // custom_textBox13
            // 
            this.custom_textBox13.Location = new System.Drawing.Point(256, 527);
            this.custom_textBox13.Margin = new System.Windows.Forms.Padding(4);
            this.custom_textBox13.Name = "custom_textBox13";
            this.custom_textBox13.Size = new System.Drawing.Size(88, 22);
            this.custom_textBox13.TabIndex = 42;
            this.custom_textBox13.Text = "0";
            // 
            // custom_label14
            // 
            this.custom_label14.AutoSize = true;
            this.custom_label14.Location = new System.Drawing.Point(400, 28);
            this.custom_label14.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.custom_label14.Name = "custom_label14";
            this.custom_label14.Size = new System.Drawing.Size(63, 17);
            this.custom_label14.TabIndex = 14;
            this.custom_label14.Text = "电流8(A)";
            // 
            // custom_textBox14
            // 
            this.custom_textBox14.Location = new System.Drawing.Point(647, 24);
            this.custom_textBox14.Margin = new System.Windows.Forms.Padding(4);
            this.custom_textBox14.Name = "custom_textBox14";
            this.custom_textBox14.Size = new System.Drawing.Size(88, 22);
            this.custom_textBox14.TabIndex = 43;
            this.custom_textBox14.Text = "0";
            // 
            // custom_label15
            // 
            this.custom_label15.AutoSize = true;
            this.custom_label15.Location = new System.Drawing.Point(400, 67);
            this.custom_label15.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.custom_label15.Name = "custom_label15";
            this.custom_label15.Size = new System.Drawing.Size(61, 17);
            this.custom_label15.TabIndex = 15;
            this.custom_label15.Text = "时间8(s)";
            // 
            // custom_textBox15
            // 
            this.custom_textBox15.Location = new System.Drawing.Point(647, 63);
            this.custom_textBox15.Margin = new System.Windows.Forms.Padding(4);
            this.custom_textBox15.Name = "custom_textBox15";
            this.custom_textBox15.Size = new System.Drawing.Size(88, 22);
            this.custom_textBox15.TabIndex = 44;
            this.custom_textBox15.Text = "0";
            // 
            // custom_label16
            // 
            this.custom_label16.AutoSize = true;
            this.custom_label16.Location = new System.Drawing.Point(400, 105);
            this.custom_label16.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.custom_label16.Name = "custom_label16";
            this.custom_label16.Size = new System.Drawing.Size(63, 17);
            this.custom_label16.TabIndex = 16;
            this.custom_label16.Text = "电流9(A)";
            // 
            // custom_textBox16
            // 
            this.custom_textBox16.Location = new System.Drawing.Point(647, 101);
            this.custom_textBox16.Margin = new System.Windows.Forms.Padding(4);
            this.custom_textBox16.Name = "custom_textBox16";
            this.custom_textBox16.Size = new System.Drawing.Size(88, 22);
            this.custom_textBox16.TabIndex = 45;
            this.custom_textBox16.Text = "0";
            // 
            // custom_label17
            // 
            this.custom_label17.AutoSize = true;
            this.custom_label17.Location = new System.Drawing.Point(400, 144);
            this.custom_label17.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.custom_label17.Name = "custom_label17";
            this.custom_label17.Size = new System.Drawing.Size(61, 17);
            this.custom_label17.TabIndex = 17;
            this.custom_label17.Text = "时间9(s)";
            // 
            // custom_textBox17
            // 
            this.custom_textBox17.Location = new System.Drawing.Point(647, 140);
            this.custom_textBox17.Margin = new System.Windows.Forms.Padding(4);
            this.custom_textBox17.Name = "custom_textBox17";
            this.custom_textBox17.Size = new System.Drawing.Size(88, 22);
            this.custom_textBox17.TabIndex = 46;
            this.custom_textBox17.Text = "0";
            // 
            // custom_label18
            // 
            this.custom_label18.AutoSize = true;
            this.custom_label18.Location = new System.Drawing.Point(400, 183);
            this.custom_label18.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.custom_label18.Name = "custom_label18";
            this.custom_label18.Size = new System.Drawing.Size(71, 17);
            this.custom_label18.TabIndex = 18;
            this.custom_label18.Text = "电流10(A)";
            // 
            // custom_textBox18
            // 
            this.custom_textBox18.Location = new System.Drawing.Point(647, 179);
            this.custom_textBox18.Margin = new System.Windows.Forms.Padding(4);
            this.custom_textBox18.Name = "custom_textBox18";
            this.custom_textBox18.Size = new System.Drawing.Size(88, 22);
            this.custom_textBox18.TabIndex = 47;
            this.custom_textBox18.Text = "0";
            // 
            // custom_label19
            // 
            this.custom_label19.AutoSize = true;
            this.custom_label19.Location = new System.Drawing.Point(400, 221);
            this.custom_label19.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.custom_label19.Name = "custom_label19";
            this.custom_label19.Size = new System.Drawing.Size(69, 17);
            this.custom_label19.TabIndex = 19;
            this.custom_label19.Text = "时间10(s)";
            // 
            // custom_textBox19
            // 
            this.custom_textBox19.Location = new System.Drawing.Point(647, 217);
            this.custom_textBox19.Margin = new System.Windows.Forms.Padding(4);
            this.custom_textBox19.Name = "custom_textBox19";
            this.custom_textBox19.Size = new System.Drawing.Size(88, 22);
            this.custom_textBox19.TabIndex = 48;
            this.custom_textBox19.Text = "0";
            // 
            // custom_label20
            // 
            this.custom_label20.AutoSize = true;
            this.custom_label20.Location = new System.Drawing.Point(400, 260);
            this.custom_label20.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.custom_label20.Name = "custom_label20";
            this.custom_label20.Size = new System.Drawing.Size(71, 17);
            this.custom_label20.TabIndex = 20;
            this.custom_label20.Text = "电流11(A)";
            // 
            // custom_textBox20
            // 
            this.custom_textBox20.Location = new System.Drawing.Point(647, 256);
            this.custom_textBox20.Margin = new System.Windows.Forms.Padding(4);
            this.custom_textBox20.Name = "custom_textBox20";
            this.custom_textBox20.Size = new System.Drawing.Size(88, 22);
            this.custom_textBox20.TabIndex = 49;
            this.custom_textBox20.Text = "0";
            // 
            // custom_label21
            // 
            this.custom_label21.AutoSize = true;
            this.custom_label21.Location = new System.Drawing.Point(400, 299);
            this.custom_label21.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.custom_label21.Name = "custom_label21";
            this.custom_label21.Size = new System.Drawing.Size(69, 17);
            this.custom_label21.TabIndex = 21;
            this.custom_label21.Text = "时间11(s)";
            // 
            // custom_textBox21
            // 
            this.custom_textBox21.Location = new System.Drawing.Point(647, 295);
            this.custom_textBox21.Margin = new System.Windows.Forms.Padding(4);
            this.custom_textBox21.Name = "custom_textBox21";
            this.custom_textBox21.Size = new System.Drawing.Size(88, 22);
            this.custom_textBox21.TabIndex = 50;
            this.custom_textBox21.Text = "0";
            // 
            // custom_label22
            // 
            this.custom_label22.AutoSize = true;
            this.custom_label22.Location = new System.Drawing.Point(400, 337);
            this.custom_label22.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.custom_label22.Name = "custom_label22";
            this.custom_label22.Size = new System.Drawing.Size(71, 17);
            this.custom_label22.TabIndex = 22;
            this.custom_label22.Text = "电流12(A)";
            // 
            // custom_textBox22
            // 
            this.custom_textBox22.Location = new System.Drawing.Point(647, 333);
            this.custom_textBox22.Margin = new System.Windows.Forms.Padding(4);
            this.custom_textBox22.Name = "custom_textBox22";
            this.custom_textBox22.Size = new System.Drawing.Size(88, 22);
            this.custom_textBox22.TabIndex = 51;
            this.custom_textBox22.Text = "0";
            // 
            // custom_label23
            // 
            this.custom_label23.AutoSize = true;
            this.custom_label23.Location = new System.Drawing.Point(400, 376);
            this.custom_label23.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.custom_label23.Name = "custom_label23";
            this.custom_label23.Size = new System.Drawing.Size(69, 17);
            this.custom_label23.TabIndex = 23;
            this.custom_label23.Text = "时间12(s)";
            // 
            // custom_textBox23
            // 
            this.custom_textBox23.Location = new System.Drawing.Point(647, 372);
            this.custom_textBox23.Margin = new System.Windows.Forms.Padding(4);
            this.custom_textBox23.Name = "custom_textBox23";
            this.custom_textBox23.Size = new System.Drawing.Size(88, 22);
            this.custom_textBox23.TabIndex = 52;
            this.custom_textBox23.Text = "0";
            // 
            // custom_label24
            // 
            this.custom_label24.AutoSize = true;
            this.custom_label24.Location = new System.Drawing.Point(400, 415);
            this.custom_label24.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.custom_label24.Name = "custom_label24";
            this.custom_label24.Size = new System.Drawing.Size(64, 17);
            this.custom_label24.TabIndex = 24;
            this.custom_label24.Text = "循环次数";
            // 
            // custom_textBox24
            // 
            this.custom_textBox24.Location = new System.Drawing.Point(647, 411);
            this.custom_textBox24.Margin = new System.Windows.Forms.Padding(4);
            this.custom_textBox24.Name = "custom_textBox24";
            this.custom_textBox24.Size = new System.Drawing.Size(88, 22);
            this.custom_textBox24.TabIndex = 53;
            this.custom_textBox24.Text = "1";
            // 
            // custom_label25
            // 
            this.custom_label25.AutoSize = true;
            this.custom_label25.Location = new System.Drawing.Point(400, 453);
            this.custom_label25.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.custom_label25.Name = "custom_label25";
            this.custom_label25.Size = new System.Drawing.Size(83, 17);
            this.custom_label25.TabIndex = 25;
            this.custom_label25.Text = "采样间隔(V)";
            // 
            // custom_textBox25
            // 
            this.custom_textBox25.Location = new System.Drawing.Point(647, 449);
            this.custom_textBox25.Margin = new System.Windows.Forms.Padding(4);
            this.custom_textBox25.Name = "custom_textBox25";
            this.custom_textBox25.Size = new System.Drawing.Size(88, 22);
            this.custom_textBox25.TabIndex = 54;
            this.custom_textBox25.Text = "0.001";
            // 
            // custom_label26
            // 
            this.custom_label26.AutoSize = true;
            this.custom_label26.Location = new System.Drawing.Point(400, 492);
            this.custom_label26.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.custom_label26.Name = "custom_label26";
            this.custom_label26.Size = new System.Drawing.Size(81, 17);
            this.custom_label26.TabIndex = 26;
            this.custom_label26.Text = "静止时间(s)";
            // 
            // custom_textBox26
            // 
            this.custom_textBox26.Location = new System.Drawing.Point(647, 488);
            this.custom_textBox26.Margin = new System.Windows.Forms.Padding(4);
            this.custom_textBox26.Name = "custom_textBox26";
            this.custom_textBox26.Size = new System.Drawing.Size(88, 22);
            this.custom_textBox26.TabIndex = 55;
            this.custom_textBox26.Text = "1   ";
            // 
            // custom_label27
            // 
            this.custom_label27.AutoSize = true;
            this.custom_label27.Location = new System.Drawing.Point(400, 531);
            this.custom_label27.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.custom_label27.Name = "custom_label27";
            this.custom_label27.Size = new System.Drawing.Size(97, 17);
            this.custom_label27.TabIndex = 27;
            this.custom_label27.Text = "高限制电位(V)";
            // 
            // custom_textBox27
            // 
            this.custom_textBox27.Location = new System.Drawing.Point(647, 527);
            this.custom_textBox27.Margin = new System.Windows.Forms.Padding(4);
            this.custom_textBox27.Name = "custom_textBox27";
            this.custom_textBox27.Size = new System.Drawing.Size(88, 22);
            this.custom_textBox27.TabIndex = 56;
            this.custom_textBox27.Text = "5   ";
            // 
            // custom_label28
            // 
            this.custom_label28.AutoSize = true;
            this.custom_label28.Location = new System.Drawing.Point(400, 569);
            this.custom_label28.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.custom_label28.Name = "custom_label28";
            this.custom_label28.Size = new System.Drawing.Size(97, 17);
            this.custom_label28.TabIndex = 28;
            this.custom_label28.Text = "低限制电位(V)";
            // 
            // custom_textBox28
            // 
            this.custom_textBox28.Location = new System.Drawing.Point(647, 565);
            this.custom_textBox28.Margin = new System.Windows.Forms.Padding(4);
            this.custom_textBox28.Name = "custom_textBox28";
            this.custom_textBox28.Size = new System.Drawing.Size(88, 22);
            this.custom_textBox28.TabIndex = 57;
            this.custom_textBox28.Text = "-5";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.checkBox1);
            this.groupBox3.Location = new System.Drawing.Point(1023, 439);
            this.groupBox3.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox3.Size = new System.Drawing.Size(461, 75);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "交换电极";
            this.groupBox3.Visible = false;
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(172, 27);
            this.checkBox1.Margin = new System.Windows.Forms.Padding(4);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(86, 21);
            this.checkBox1.TabIndex = 0;
            this.checkBox1.Text = "交换电极";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.radioButton4);
            this.groupBox2.Controls.Add(this.radioButton3);
            this.groupBox2.Controls.Add(this.radioButton2);
            this.groupBox2.Controls.Add(this.radioButton1);
            this.groupBox2.Controls.Add(this.radioButton0);
            this.groupBox2.Controls.Add(this.label13);
            this.groupBox2.Controls.Add(this.label12);
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Controls.Add(this.comboBox1);
            this.groupBox2.Controls.Add(this.textBox11);
            this.groupBox2.Controls.Add(this.textBox10);
            this.groupBox2.Location = new System.Drawing.Point(1003, 99);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox2.Size = new System.Drawing.Size(461, 193);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "WE2";
            this.groupBox2.Visible = false;
            // 
            // radioButton4
            // 
            this.radioButton4.AutoSize = true;
            this.radioButton4.Location = new System.Drawing.Point(260, 157);
            this.radioButton4.Margin = new System.Windows.Forms.Padding(4);
            this.radioButton4.Name = "radioButton4";
            this.radioButton4.Size = new System.Drawing.Size(166, 21);
            this.radioButton4.TabIndex = 10;
            this.radioButton4.Text = "Open Circuit Potential";
            this.radioButton4.UseVisualStyleBackColor = true;
            this.radioButton4.Click += new System.EventHandler(this.radioButton4_Click);
            // 
            // radioButton3
            // 
            this.radioButton3.AutoSize = true;
            this.radioButton3.Location = new System.Drawing.Point(260, 123);
            this.radioButton3.Margin = new System.Windows.Forms.Padding(4);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.Size = new System.Drawing.Size(130, 21);
            this.radioButton3.TabIndex = 9;
            this.radioButton3.Text = "Difference Scan";
            this.radioButton3.UseVisualStyleBackColor = true;
            this.radioButton3.Click += new System.EventHandler(this.radioButton3_Click);
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Location = new System.Drawing.Point(260, 88);
            this.radioButton2.Margin = new System.Windows.Forms.Padding(4);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(61, 21);
            this.radioButton2.TabIndex = 8;
            this.radioButton2.Text = "Scan";
            this.radioButton2.UseVisualStyleBackColor = true;
            this.radioButton2.Click += new System.EventHandler(this.radioButton2_Click);
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Location = new System.Drawing.Point(260, 53);
            this.radioButton1.Margin = new System.Windows.Forms.Padding(4);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(144, 21);
            this.radioButton1.TabIndex = 7;
            this.radioButton1.Text = "Constant Potential";
            this.radioButton1.UseVisualStyleBackColor = true;
            this.radioButton1.Click += new System.EventHandler(this.radioButton1_Click);
            // 
            // radioButton0
            // 
            this.radioButton0.AutoSize = true;
            this.radioButton0.Checked = true;
            this.radioButton0.Location = new System.Drawing.Point(260, 19);
            this.radioButton0.Margin = new System.Windows.Forms.Padding(4);
            this.radioButton0.Name = "radioButton0";
            this.radioButton0.Size = new System.Drawing.Size(48, 21);
            this.radioButton0.TabIndex = 6;
            this.radioButton0.TabStop = true;
            this.radioButton0.Text = "Off";
            this.radioButton0.UseVisualStyleBackColor = true;
            this.radioButton0.Click += new System.EventHandler(this.radioButton0_Click);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(8, 133);
            this.label13.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(71, 17);
            this.label13.TabIndex = 5;
            this.label13.Text = "Sensitivity";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(8, 89);
            this.label12.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(132, 17);
            this.label12.TabIndex = 4;
            this.label12.Text = "Difference Potential";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(8, 43);
            this.label11.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(123, 17);
            this.label11.TabIndex = 3;
            this.label11.Text = "Constant Potential";
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.Enabled = false;
            this.comboBox1.Items.AddRange(new object[] {
            "",
            "100mA",
            "10mA",
            "1mA",
            "100uA",
            "10uA",
            "1uA",
            "100nA",
            "10nA",
            "1nA",
            "100pA",
            "10pA",
            "1pA"});
            this.comboBox1.Location = new System.Drawing.Point(176, 129);
            this.comboBox1.Margin = new System.Windows.Forms.Padding(4);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(75, 24);
            this.comboBox1.TabIndex = 2;
            // 
            // textBox11
            // 
            this.textBox11.Enabled = false;
            this.textBox11.Location = new System.Drawing.Point(176, 85);
            this.textBox11.Margin = new System.Windows.Forms.Padding(4);
            this.textBox11.Name = "textBox11";
            this.textBox11.Size = new System.Drawing.Size(75, 22);
            this.textBox11.TabIndex = 1;
            this.textBox11.Text = "0.";
            // 
            // textBox10
            // 
            this.textBox10.Enabled = false;
            this.textBox10.Location = new System.Drawing.Point(176, 43);
            this.textBox10.Margin = new System.Windows.Forms.Padding(4);
            this.textBox10.Name = "textBox10";
            this.textBox10.Size = new System.Drawing.Size(75, 22);
            this.textBox10.TabIndex = 0;
            this.textBox10.Text = "0.";
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(469, 918);
            this.button2.Margin = new System.Windows.Forms.Padding(4);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(100, 31);
            this.button2.TabIndex = 4;
            this.button2.Text = "取消";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(183, 918);
            this.button1.Margin = new System.Windows.Forms.Padding(4);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(100, 31);
            this.button1.TabIndex = 3;
            this.button1.Text = "确定";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // MCSForm_CH
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(777, 957);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.Name = "MCSForm_CH";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "多电流阶跃法";
            this.Load += new System.EventHandler(this.MCSForm_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Disposes the designer container when called with disposing true, then lets the base form
        /// release its own resources.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Checks every input with a parse check, then a lower-bound check, then an upper-bound
        /// check. Each failed check blanks the box and clears the flag. Nothing returns early, so
        /// one pass blanks every bad field. Example: custom_textBox0 = "0.5" parses and passes the
        /// -0.2 bound but fails the 0.2 bound, so it is blanked and the method returns false.
        /// </summary>
        private bool validation_parameter()
        {
            // Starts true and can only be set to false below, so any single failed check makes the
            // whole result false.
            bool isvalidate = true;

            if (!Validation.TryParseDouble(custom_textBox0.Text))
            {
                custom_textBox0.Text = "";
                isvalidate = false;
            }

            // Once a box has been blanked by an earlier check, the later checks see an empty
            // string. Whatever they return, the flag cannot become true again.
            if (!Validation.InRangeLow(-0.2, custom_textBox0.Text))
            {
                custom_textBox0.Text = "";
                isvalidate = false;
            }

            if (!Validation.InRangeUpper(0.2, custom_textBox0.Text))
            {
                custom_textBox0.Text = "";

                isvalidate = false;
            }

            // Odd-indexed boxes are step times and are bounded by 0 and 10000. Even-indexed boxes
            // are step currents and are bounded by -0.2 and 0.2.
            if (!Validation.TryParseDouble(custom_textBox1.Text))
            {
                custom_textBox1.Text = "";

                isvalidate = false;
            }

            if (!Validation.InRangeLow(0, custom_textBox1.Text))
            {
                custom_textBox1.Text = "";
                isvalidate = false;
            }

            if (!Validation.InRangeUpper(10000, custom_textBox1.Text))
            {
                custom_textBox1.Text = "";
                isvalidate = false;
            }

            if (!Validation.TryParseDouble(custom_textBox2.Text))
            {
                custom_textBox2.Text = "";

                isvalidate = false;
            }

            if (!Validation.InRangeLow(-0.2, custom_textBox2.Text))
            {
                custom_textBox2.Text = "";
                isvalidate = false;
            }

            if (!Validation.InRangeUpper(0.2, custom_textBox2.Text))
            {
                custom_textBox2.Text = "";

                isvalidate = false;
            }

            if (!Validation.TryParseDouble(custom_textBox3.Text))
            {
                custom_textBox3.Text = "";

                isvalidate = false;
            }

            if (!Validation.InRangeLow(0, custom_textBox3.Text))
            {
                custom_textBox3.Text = "";
                isvalidate = false;
            }

            if (!Validation.InRangeUpper(10000, custom_textBox3.Text))
            {
                custom_textBox3.Text = "";
                isvalidate = false;
            }

            if (!Validation.TryParseDouble(custom_textBox4.Text))
            {
                custom_textBox4.Text = "";
                isvalidate = false;
            }

            if (!Validation.InRangeLow(-0.2, custom_textBox4.Text))
            {
                custom_textBox4.Text = "";
                isvalidate = false;
            }


            if (!Validation.InRangeUpper(0.2, custom_textBox4.Text))
            {
                custom_textBox4.Text = "";

                isvalidate = false;
            }


            if (!Validation.TryParseDouble(custom_textBox5.Text))
            {
                custom_textBox5.Text = "";

                isvalidate = false;
            }

            if (!Validation.InRangeLow(0, custom_textBox5.Text))
            {
                custom_textBox5.Text = "";
                isvalidate = false;
            }

            if (!Validation.InRangeUpper(10000, custom_textBox5.Text))
            {
                custom_textBox5.Text = "";
                isvalidate = false;
            }

            if (!Validation.TryParseDouble(custom_textBox6.Text))
            {
                custom_textBox6.Text = "";

                isvalidate = false;
            }

            if (!Validation.InRangeLow(-0.2, custom_textBox6.Text))
            {
                custom_textBox6.Text = "";

                isvalidate = false;
            }


            if (!Validation.InRangeUpper(0.2, custom_textBox6.Text))
            {
                custom_textBox6.Text = "";
                isvalidate = false;
            }

            if (!Validation.TryParseDouble(custom_textBox7.Text))
            {
                custom_textBox7.Text = "";

                isvalidate = false;
            }

            if (!Validation.InRangeLow(0, custom_textBox7.Text))
            {
                custom_textBox7.Text = "";
                isvalidate = false;
            }

            if (!Validation.InRangeUpper(10000, custom_textBox7.Text))
            {
                custom_textBox7.Text = "";

                isvalidate = false;
            }

            if (!Validation.TryParseDouble(custom_textBox8.Text))
            {
                custom_textBox8.Text = "";

                isvalidate = false;
            }

            if (!Validation.InRangeLow(-0.2, custom_textBox8.Text))
            {
                custom_textBox8.Text = "";

                isvalidate = false;
            }

            if (!Validation.InRangeUpper(0.2, custom_textBox8.Text))
            {
                custom_textBox8.Text = "";
                isvalidate = false;
            }

            if (!Validation.TryParseDouble(custom_textBox9.Text))
            {
                custom_textBox9.Text = "";
                isvalidate = false;
            }

            if (!Validation.InRangeLow(0, custom_textBox9.Text))
            {
                custom_textBox9.Text = "";
                isvalidate = false;
            }

            if (!Validation.InRangeUpper(10000, custom_textBox9.Text))
            {
                custom_textBox9.Text = "";

                isvalidate = false;
            }

            if (!Validation.TryParseDouble(custom_textBox10.Text))
            {
                custom_textBox10.Text = "";

                isvalidate = false;
            }

            if (!Validation.InRangeLow(-0.2, custom_textBox10.Text))
            {
                custom_textBox10.Text = "";

                isvalidate = false;
            }

            if (!Validation.InRangeUpper(0.2, custom_textBox10.Text))
            {
                custom_textBox10.Text = "";
                isvalidate = false;
            }

            if (!Validation.TryParseDouble(custom_textBox11.Text))
            {
                custom_textBox11.Text = "";
                isvalidate = false;
            }

            if (!Validation.InRangeLow(0, custom_textBox11.Text))
            {
                custom_textBox11.Text = "";
                isvalidate = false;
            }

            if (!Validation.InRangeUpper(10000, custom_textBox11.Text))
            {
                custom_textBox11.Text = "";
                isvalidate = false;
            }

            if (!Validation.TryParseDouble(custom_textBox12.Text))
            {
                custom_textBox12.Text = "";

                isvalidate = false;
            }

            if (!Validation.InRangeLow(-0.2, custom_textBox12.Text))
            {
                custom_textBox12.Text = "";
                isvalidate = false;
            }


            if (!Validation.InRangeUpper(0.2, custom_textBox12.Text))
            {
                custom_textBox12.Text = "";

                isvalidate = false;
            }

            if (!Validation.TryParseDouble(custom_textBox13.Text))
            {
                custom_textBox13.Text = "";

                isvalidate = false;
            }

            if (!Validation.InRangeLow(0, custom_textBox13.Text))
            {
                custom_textBox13.Text = "";

                isvalidate = false;
            }

            if (!Validation.InRangeUpper(10000, custom_textBox13.Text))
            {
                custom_textBox13.Text = "";

                isvalidate = false;
            }

            if (!Validation.TryParseDouble(custom_textBox14.Text))
            {
                custom_textBox14.Text = "";
                isvalidate = false;
            }

            if (!Validation.InRangeLow(-0.2, custom_textBox14.Text))
            {
                custom_textBox14.Text = "";
                isvalidate = false;
            }

            if (!Validation.InRangeUpper(0.2, custom_textBox14.Text))
            {
                custom_textBox14.Text = "";
                isvalidate = false;
            }

            if (!Validation.TryParseDouble(custom_textBox15.Text))
            {
                custom_textBox15.Text = "";

                isvalidate = false;
            }

            if (!Validation.InRangeLow(0, custom_textBox15.Text))
            {
                custom_textBox15.Text = "";

                isvalidate = false;
            }

            if (!Validation.InRangeUpper(10000, custom_textBox15.Text))
            {
                custom_textBox15.Text = "";

                isvalidate = false;
            }

            if (!Validation.TryParseDouble(custom_textBox16.Text))
            {
                custom_textBox16.Text = "";
                isvalidate = false;
            }

            if (!Validation.InRangeLow(-0.2, custom_textBox16.Text))
            {
                custom_textBox16.Text = "";

                isvalidate = false;
            }

            if (!Validation.InRangeUpper(0.2, custom_textBox16.Text))
            {
                custom_textBox16.Text = "";
                isvalidate = false;
            }

            if (!Validation.TryParseDouble(custom_textBox17.Text))
            {
                custom_textBox17.Text = "";
                isvalidate = false;
            }

            if (!Validation.InRangeLow(0, custom_textBox17.Text))
            {
                custom_textBox17.Text = "";
                isvalidate = false;
            }

            if (!Validation.InRangeUpper(10000, custom_textBox17.Text))
            {
                custom_textBox17.Text = "";

                isvalidate = false;
            }

            if (!Validation.TryParseDouble(custom_textBox18.Text))
            {
                custom_textBox18.Text = "";

                isvalidate = false;
            }

            if (!Validation.InRangeLow(-0.2, custom_textBox18.Text))
            {
                custom_textBox18.Text = "";

                isvalidate = false;
            }

            if (!Validation.InRangeUpper(0.2, custom_textBox18.Text))
            {
                custom_textBox18.Text = "";

                isvalidate = false;
            }

            if (!Validation.TryParseDouble(custom_textBox19.Text))
            {
                custom_textBox19.Text = "";
                isvalidate = false;
            }

            if (!Validation.InRangeLow(0, custom_textBox19.Text))
            {
                custom_textBox19.Text = "";
                isvalidate = false;
            }

            if (!Validation.InRangeUpper(10000, custom_textBox19.Text))
            {
                custom_textBox19.Text = "";

                isvalidate = false;
            }

            if (!Validation.TryParseDouble(custom_textBox20.Text))
            {
                custom_textBox20.Text = "";

                isvalidate = false;
            }

            if (!Validation.InRangeLow(-0.2, custom_textBox20.Text))
            {
                custom_textBox20.Text = "";
                isvalidate = false;
            }


            if (!Validation.InRangeUpper(0.2, custom_textBox20.Text))
            {
                custom_textBox20.Text = "";

                isvalidate = false;
            }

            if (!Validation.TryParseDouble(custom_textBox21.Text))
            {
                custom_textBox21.Text = "";

                isvalidate = false;
            }

            if (!Validation.InRangeLow(0, custom_textBox21.Text))
            {
                custom_textBox21.Text = "";
                isvalidate = false;
            }

            if (!Validation.InRangeUpper(10000, custom_textBox21.Text))
            {
                custom_textBox21.Text = "";

                isvalidate = false;
            }


            if (!Validation.TryParseDouble(custom_textBox22.Text))
            {
                custom_textBox22.Text = "";

                isvalidate = false;
            }

            if (!Validation.InRangeLow(-0.2, custom_textBox22.Text))
            {
                custom_textBox22.Text = "";
                isvalidate = false;
            }

            if (!Validation.InRangeUpper(0.2, custom_textBox22.Text))
            {
                custom_textBox22.Text = "";
                isvalidate = false;
            }

            if (!Validation.TryParseDouble(custom_textBox23.Text))
            {
                custom_textBox23.Text = "";
                isvalidate = false;
            }

            if (!Validation.InRangeLow(0, custom_textBox23.Text))
            {
                custom_textBox23.Text = "";

                isvalidate = false;
            }

            if (!Validation.InRangeUpper(10000, custom_textBox23.Text))
            {
                custom_textBox23.Text = "";

                isvalidate = false;
            }

            // The cycle count is the only field checked with TryParseInt, so text such as "1.5"
            // fails here even though set_parameter later reads the value with float.Parse.
            if (!Validation.TryParseInt(custom_textBox24.Text))
            {
                custom_textBox24.Text = "";

                isvalidate = false;
            }

            // The cycle-count band is 1 to 100000, and it contains the designer default of "1".
            if (!Validation.InRangeLow(1, custom_textBox24.Text))
            {
                custom_textBox24.Text = "";

                isvalidate = false;
            }

            if (!Validation.InRangeUpper(100000, custom_textBox24.Text))
            {
                custom_textBox24.Text = "";

                isvalidate = false;
            }

            // The sample interval is bounded by 0.00001 and 0.1, and the default "0.001" lies
            // inside that band.
            if (!Validation.TryParseDouble(custom_textBox25.Text))
            {
                custom_textBox25.Text = "";

                isvalidate = false;
            }

            if (!Validation.InRangeLow(0.00001, custom_textBox25.Text))
            {
                custom_textBox25.Text = "";
                isvalidate = false;
            }

            if (!Validation.InRangeUpper(0.1, custom_textBox25.Text))
            {
                custom_textBox25.Text = "";
                isvalidate = false;
            }

            // The quiet-time default is "1   " with trailing spaces. That text must pass
            // TryParseDouble for the dialog to be accepted unchanged.
            if (!Validation.TryParseDouble(custom_textBox26.Text))
            {
                custom_textBox26.Text = "";
                isvalidate = false;
            }

            if (!Validation.InRangeLow(0, custom_textBox26.Text))
            {
                custom_textBox26.Text = "";
                isvalidate = false;
            }

            if (!Validation.InRangeUpper(100000, custom_textBox26.Text))
            {
                custom_textBox26.Text = "";

                isvalidate = false;
            }

            // The high and low limits are each range-checked on their own against -10 and 10.
            if (!Validation.TryParseDouble(custom_textBox27.Text))
            {
                custom_textBox27.Text = "";
                isvalidate = false;
            }

            if (!Validation.InRangeLow(-10, custom_textBox27.Text))
            {
                custom_textBox27.Text = "";
                isvalidate = false;
            }

            if (!Validation.InRangeUpper(10, custom_textBox27.Text))
            {
                custom_textBox27.Text = "";

                isvalidate = false;
            }

            if (!Validation.TryParseDouble(custom_textBox28.Text))
            {
                custom_textBox28.Text = "";
                isvalidate = false;
            }

            if (!Validation.InRangeLow(-10, custom_textBox28.Text))
            {
                custom_textBox28.Text = "";
                isvalidate = false;
            }

            if (!Validation.InRangeUpper(10, custom_textBox28.Text))
            {
                custom_textBox28.Text = "";
                isvalidate = false;
            }

            // textBox10 is validated only after the "Constant Potential" handler has enabled it.
            // When it is disabled, its text goes straight to float.TryParse in set_parameter.
            if (textBox10.Enabled)
            {
                if (!Validation.TryParseDouble(textBox10.Text))
                {
                    textBox10.Text = "";

                    isvalidate = false;
                }

                if (!Validation.InRangeLow(-10, textBox10.Text))
                {
                    textBox10.Text = "";
                    isvalidate = false;
                }

                if (!Validation.InRangeUpper(10, textBox10.Text))
                {
                    textBox10.Text = "";
                    isvalidate = false;
                }
            }

            // textBox11 is validated only after the "Difference Scan" handler has enabled it, and
            // its band of -1 to 1 is narrower than the constant potential's band.
            if (textBox11.Enabled)
            {
                if (!Validation.TryParseDouble(textBox11.Text))
                {
                    textBox11.Text = "";
                    isvalidate = false;
                }

                if (!Validation.InRangeLow(-1, textBox11.Text))
                {
                    textBox11.Text = "";

                    isvalidate = false;
                }

                if (!Validation.InRangeUpper(1, textBox11.Text))
                {
                    textBox11.Text = "";
                    isvalidate = false;
                }
            }

            // The caller, button1_Click, calls set_parameter only when this is true, because
            // set_parameter uses float.Parse, which throws on text that does not parse.
            return isvalidate;
        }

        /// <summary>
        /// Builds a fresh MCSParameter from the current control state and stores it, replacing
        /// whatever TechniqueData held. It must run only after validation_parameter succeeds, or a
        /// float.Parse call can throw FormatException.
        /// </summary>
        private void set_parameter()
        {
            // Every field of the stored parameter is written from the controls, so nothing carries
            // over from the previously stored object.
            MCSParameter parameter = new MCSParameter();

            // The box index maps to the step number as index/2+1. custom_textBox0 and
            // custom_textBox1 give step 1, and custom_textBox22 and custom_textBox23 give step 12.
            parameter.StepCurrent1 = float.Parse(custom_textBox0.Text);
            parameter.StepTime1 = float.Parse(custom_textBox1.Text);
            parameter.StepCurrent2 = float.Parse(custom_textBox2.Text);
            parameter.StepTime2 = float.Parse(custom_textBox3.Text);
            parameter.StepCurrent3 = float.Parse(custom_textBox4.Text);
            parameter.StepTime3 = float.Parse(custom_textBox5.Text);
            parameter.StepCurrent4 = float.Parse(custom_textBox6.Text);
            parameter.StepTime4 = float.Parse(custom_textBox7.Text);
            parameter.StepCurrent5 = float.Parse(custom_textBox8.Text);
            parameter.StepTime5 = float.Parse(custom_textBox9.Text);
            parameter.StepCurrent6 = float.Parse(custom_textBox10.Text);
            parameter.StepTime6 = float.Parse(custom_textBox11.Text);
            parameter.StepCurrent7 = float.Parse(custom_textBox12.Text);
            parameter.StepTime7 = float.Parse(custom_textBox13.Text);
            parameter.StepCurrent8 = float.Parse(custom_textBox14.Text);
            parameter.StepTime8 = float.Parse(custom_textBox15.Text);
            parameter.StepCurrent9 = float.Parse(custom_textBox16.Text);
            parameter.StepTime9 = float.Parse(custom_textBox17.Text);
            parameter.StepCurrent10 = float.Parse(custom_textBox18.Text);
            parameter.StepTime10 = float.Parse(custom_textBox19.Text);
            parameter.StepCurrent11 = float.Parse(custom_textBox20.Text);
            parameter.StepTime11 = float.Parse(custom_textBox21.Text);
            parameter.StepCurrent12 = float.Parse(custom_textBox22.Text);
            parameter.StepTime12 = float.Parse(custom_textBox23.Text);

            // The cycle count was validated as an integer but is parsed as float here. Load later
            // turns it back into text with ToString.
            parameter.NumberOfCycles = float.Parse(custom_textBox24.Text);
            parameter.SampleInterval = float.Parse(custom_textBox25.Text);
            parameter.QuietTime = float.Parse(custom_textBox26.Text);
            parameter.HighLimitPotential = float.Parse(custom_textBox27.Text);
            parameter.LowLimitPotential = float.Parse(custom_textBox28.Text);
            // float.TryParse writes 0 to the out field when the text does not parse, and its bool
            // result is ignored. A disabled, unvalidated WE2 box therefore still yields a number
            // rather than throwing.
            float.TryParse(textBox10.Text, out parameter.WE2ConstantPotential);
            float.TryParse(textBox11.Text, out parameter.WE2DifferencePotential);
            // Stores the raw combo position, so -1 is stored if nothing is selected. MCSForm_Load
            // sets index 3 before any OK click.
            parameter.WE2Sensitivity = this.comboBox1.SelectedIndex;

            // The five ifs run in sequence, but the radio group allows only one checked button, so
            // exactly one assignment takes effect when one is checked.
            if (radioButton0.Checked == true)
            {
                parameter.WE2Mode = 1;
            }

            if (radioButton1.Checked == true)
            {
                parameter.WE2Mode = 2;
            }


            if (radioButton2.Checked == true)
            {
                parameter.WE2Mode = 3;
            }


            if (radioButton3.Checked == true)
            {
                parameter.WE2Mode = 4;
            }

            if (radioButton4.Checked == true)
            {
                parameter.WE2Mode = 5;
            }

            // Stores the swap checkbox as 1 or 0. Load treats any nonzero value as checked.
            if (checkBox1.Checked == true)
            {
                parameter.SwapWE2WE1 = 1;
            }
            else
            {
                parameter.SwapWE2WE1 = 0;
            }

            // Stores list positions, not item text. For example, listBox1 on "Auto" stores 0 and
            // on "1KHZ" stores 4.
            parameter.PotentialFilter = this.listBox1.SelectedIndex;
            parameter.WE1ConvFilter = this.listBox2.SelectedIndex;
            parameter.WE1SingleFilter = this.listBox3.SelectedIndex;
            parameter.WE2ConvFilter = this.listBox4.SelectedIndex;
            parameter.WE2SingleFilter = this.listBox5.SelectedIndex;

            // This is the object MCSForm_Load reads back the next time the dialog opens. It is
            // stored before the send, so a failed send still leaves these values stored.
            TechniqueData.setMCSParameter(parameter);
        }

        /// <summary>
        /// Runs validation, then storage, then the send. The form closes only when the send returns
        /// code zero, and it stays open with its inputs on any error so the user can correct them.
        /// </summary>
        private void button1_Click(object sender, System.EventArgs e)
        {
            // On failure, validation_parameter has already blanked the offending boxes, and the
            // else branch only shows the message.
            if (this.validation_parameter())
            {
                this.set_parameter();
                // A new MCSControl is created per click. send_parameter takes no argument, and it
                // runs after set_parameter has stored the parameter in TechniqueData.
                MCSControl control = new MCSControl();
                Err_Code err_code = control.send_parameter();
                // The disconnected code is tested first so that it gets its own "error_link"
                // message instead of the numbered lookup below.
                if (err_code.is_equals(Err_Code.create_code_disconnectted()))
                {
                    MessageBox.Show(ResxConfig.get_error().GetString("error_link"));
                    return;
                }

                // Any other nonzero code selects a resource key by number, so code 3 looks up
                // "mcs_error_3".
                if (err_code.get_code() != 0)
                {
                    MessageBox.Show(ResxConfig.get_error().GetString("mcs_error_" + err_code.get_code()));
                    return;
                }
                // Reached only when the code is 0, after storing and sending have both completed.
                this.Close();

            }
            else
            {
                // Shown after the failing boxes were blanked, so the user sees which fields to
                // re-enter.
                MessageBox.Show(ResxConfig.get_error().GetString("error_validation"));
            }
        }

        /// <summary>
        /// Leaves TechniqueData untouched, so the next Load restores the last values accepted by
        /// OK.
        /// </summary>
        private void button2_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Replaces the designer text of twelve controls with strings from ResxConfig.getRM(),
        /// while the other labels keep their designer text. radioButton1 and label11 share the
        /// "ConstantPotential" key, and groupBox3 and checkBox1 share "SWapWE1WE2". It is public
        /// and can be run again.
        /// </summary>
        public void LoadString()
        {
            groupBox2.Text = ResxConfig.getRM().GetString("WE2_Mode");
            radioButton0.Text = ResxConfig.getRM().GetString("Off");
            radioButton1.Text = ResxConfig.getRM().GetString("ConstantPotential");
            radioButton2.Text = ResxConfig.getRM().GetString("Scan");
            radioButton3.Text = ResxConfig.getRM().GetString("DifferenceScan");
            radioButton4.Text = ResxConfig.getRM().GetString("OpenCircuitPotential");
            label11.Text = ResxConfig.getRM().GetString("ConstantPotential");
            label12.Text = ResxConfig.getRM().GetString("DifferencePotential");
            label13.Text = ResxConfig.getRM().GetString("Sensitivity");
            groupBox3.Text = ResxConfig.getRM().GetString("SWapWE1WE2");
            checkBox1.Text = ResxConfig.getRM().GetString("SWapWE1WE2");
            groupBox1.Text = ResxConfig.getRM().GetString("WE1_Mode");
        }

        /// <summary>
        /// Applies the localized strings and default list selections first, then overwrites them
        /// from the stored parameter if one exists. The first opening therefore shows the defaults,
        /// and later openings show the last stored values.
        /// </summary>
        private void MCSForm_Load(object sender, EventArgs e)
        {
            LoadString();

            // Default sensitivity index 3 is the "1mA" entry. Index 0 is the empty first item.
            this.comboBox1.SelectedIndex = 3;
            // Each filter list starts at index 0, which is "Auto" in every list.
            this.listBox1.SelectedIndex = 0;
            this.listBox2.SelectedIndex = 0;
            this.listBox3.SelectedIndex = 0;
            this.listBox4.SelectedIndex = 0;
            this.listBox5.SelectedIndex = 0;

            // getMCSParameter is called again for every field below. A null result means no
            // parameter has been stored, so the designer defaults and the selections above remain.
            if (TechniqueData.getMCSParameter() != null)
            {
                // Turns each stored float back into text with ToString. The text goes through
                // validation_parameter again on the next OK.
                this.custom_textBox0.Text = TechniqueData.getMCSParameter().StepCurrent1.ToString();
                this.custom_textBox1.Text = TechniqueData.getMCSParameter().StepTime1.ToString();
                this.custom_textBox2.Text = TechniqueData.getMCSParameter().StepCurrent2.ToString();
                this.custom_textBox3.Text = TechniqueData.getMCSParameter().StepTime2.ToString();
                this.custom_textBox4.Text = TechniqueData.getMCSParameter().StepCurrent3.ToString();
                this.custom_textBox5.Text = TechniqueData.getMCSParameter().StepTime3.ToString();
                this.custom_textBox6.Text = TechniqueData.getMCSParameter().StepCurrent4.ToString();
                this.custom_textBox7.Text = TechniqueData.getMCSParameter().StepTime4.ToString();
                this.custom_textBox8.Text = TechniqueData.getMCSParameter().StepCurrent5.ToString();
                this.custom_textBox9.Text = TechniqueData.getMCSParameter().StepTime5.ToString();
                this.custom_textBox10.Text = TechniqueData.getMCSParameter().StepCurrent6.ToString();
                this.custom_textBox11.Text = TechniqueData.getMCSParameter().StepTime6.ToString();
                this.custom_textBox12.Text = TechniqueData.getMCSParameter().StepCurrent7.ToString();
                this.custom_textBox13.Text = TechniqueData.getMCSParameter().StepTime7.ToString();
                this.custom_textBox14.Text = TechniqueData.getMCSParameter().StepCurrent8.ToString();
                this.custom_textBox15.Text = TechniqueData.getMCSParameter().StepTime8.ToString();
                this.custom_textBox16.Text = TechniqueData.getMCSParameter().StepCurrent9.ToString();
                this.custom_textBox17.Text = TechniqueData.getMCSParameter().StepTime9.ToString();
                this.custom_textBox18.Text = TechniqueData.getMCSParameter().StepCurrent10.ToString();
                this.custom_textBox19.Text = TechniqueData.getMCSParameter().StepTime10.ToString();
                this.custom_textBox20.Text = TechniqueData.getMCSParameter().StepCurrent11.ToString();
                this.custom_textBox21.Text = TechniqueData.getMCSParameter().StepTime11.ToString();
                this.custom_textBox22.Text = TechniqueData.getMCSParameter().StepCurrent12.ToString();
                this.custom_textBox23.Text = TechniqueData.getMCSParameter().StepTime12.ToString();

                // A whole-number cycle count such as 1 prints as "1", so it still passes the
                // TryParseInt check on the next OK.
                this.custom_textBox24.Text = TechniqueData.getMCSParameter().NumberOfCycles.ToString();
                this.custom_textBox25.Text = TechniqueData.getMCSParameter().SampleInterval.ToString();
                this.custom_textBox26.Text = TechniqueData.getMCSParameter().QuietTime.ToString();
                this.custom_textBox27.Text = TechniqueData.getMCSParameter().HighLimitPotential.ToString();
                this.custom_textBox28.Text = TechniqueData.getMCSParameter().LowLimitPotential.ToString();

                // Restores both WE2 potentials even when the restored mode leaves their boxes
                // disabled, because set_parameter reads them in every mode.
                this.textBox10.Text = TechniqueData.getMCSParameter().WE2ConstantPotential.ToString();
                this.textBox11.Text = TechniqueData.getMCSParameter().WE2DifferencePotential.ToString();
                // The stored index is cast to int. Setting ComboBox.SelectedIndex to -1 clears the
                // selection, and an index past the 13 items throws ArgumentOutOfRangeException.
                this.comboBox1.SelectedIndex = (int)TechniqueData.getMCSParameter().WE2Sensitivity;

                // Each mode value 1 to 5 sets all five buttons explicitly. With any other stored
                // value, none of these blocks runs and the designer default (radioButton0 checked)
                // stays.
                if ((int)TechniqueData.getMCSParameter().WE2Mode == 1)
                {
                    this.radioButton0.Checked = true;
                    this.radioButton1.Checked = false;
                    this.radioButton2.Checked = false;
                    this.radioButton3.Checked = false;
                    this.radioButton4.Checked = false;
                }

                if ((int)TechniqueData.getMCSParameter().WE2Mode == 2)
                {
                    this.radioButton0.Checked = false;
                    this.radioButton1.Checked = true;
                    this.radioButton2.Checked = false;
                    this.radioButton3.Checked = false;
                    this.radioButton4.Checked = false;
                }

                if ((int)TechniqueData.getMCSParameter().WE2Mode == 3)
                {
                    this.radioButton0.Checked = false;
                    this.radioButton1.Checked = false;
                    this.radioButton2.Checked = true;
                    this.radioButton3.Checked = false;
                    this.radioButton4.Checked = false;
                }

                if ((int)TechniqueData.getMCSParameter().WE2Mode == 4)
                {
                    this.radioButton0.Checked = false;
                    this.radioButton1.Checked = false;
                    this.radioButton2.Checked = false;
                    this.radioButton3.Checked = true;
                    this.radioButton4.Checked = false;
                }

                if ((int)TechniqueData.getMCSParameter().WE2Mode == 5)
                {
                    this.radioButton0.Checked = false;
                    this.radioButton1.Checked = false;
                    this.radioButton2.Checked = false;
                    this.radioButton3.Checked = false;
                    this.radioButton4.Checked = true;
                }

                // 0 clears the checkbox and any other value checks it, mirroring the 1/0 that
                // set_parameter writes.
                if (TechniqueData.getMCSParameter().SwapWE2WE1 == 0)
                {
                    this.checkBox1.Checked = false;
                }
                else
                {
                    this.checkBox1.Checked = true;
                }

                // Restores the stored list positions. ListBox.SelectedIndex throws
                // ArgumentOutOfRangeException for a value past the nine items in each list.
                this.listBox1.SelectedIndex = (int)TechniqueData.getMCSParameter().PotentialFilter;
                this.listBox2.SelectedIndex = (int)TechniqueData.getMCSParameter().WE1ConvFilter;
                this.listBox3.SelectedIndex = (int)TechniqueData.getMCSParameter().WE1SingleFilter;
                this.listBox4.SelectedIndex = (int)TechniqueData.getMCSParameter().WE2ConvFilter;
                this.listBox5.SelectedIndex = (int)TechniqueData.getMCSParameter().WE2SingleFilter;
            }
        }
    }
}
