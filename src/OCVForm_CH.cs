/*
 * Shows a modal settings dialog that collects the OCV technique's run time, sample interval, high
 * and low limit potentials, WE2 mode inputs, an electrode swap flag and five filter choices.
 * OCVForm_Load sets defaults in the controls, then overwrites them from
 * TechniqueData.getOCVParameter when a stored parameter exists. The OK button runs
 * validation_parameter first, and only when it passes does set_parameter copy the controls into a
 * new OCVParameter for TechniqueData before OCVControl.send_parameter is called. The WE2 mode
 * radio buttons switch which WE2 inputs are enabled, and validation checks only the enabled ones.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System;

namespace SECMGUI
{
    /// <summary>
    /// Every control field is assigned only in InitializeComponent; the tab pages, custom labels
    /// and buttons are protected so subclasses can reach them.
    /// </summary>
    public class OCVForm_CH : Form
	{
	    TabControl tabControl1;
	    protected TabPage tabPage1;
	    GroupBox groupBox1;
	    /// <summary>
	    /// Holds the five WE2 mode radio buttons and their inputs; the designer keeps it hidden,
	    /// yet set_parameter still reads all of its controls.
	    /// </summary>
	    GroupBox groupBox2;
	    RadioButton radioButton4;
	    RadioButton radioButton3;
	    RadioButton radioButton2;
	    RadioButton radioButton1;
	    /// <summary>
	    /// Starts checked in the designer, so a WE2 mode is selected even before any stored
	    /// parameter is applied.
	    /// </summary>
	    RadioButton radioButton0;
	    Label label13;
	    Label label12;
	    Label label11;
	    /// <summary>
	    /// Saved by SelectedIndex rather than text: index 0 is the empty entry, 1 is 100mA, and so
	    /// on down to 12 for 1pA.
	    /// </summary>
	    ComboBox comboBox1;
	    TextBox textBox11;
	    TextBox textBox10;
	    GroupBox groupBox3;
	    CheckBox checkBox1;
	
	    protected TabPage tabPage2;
	    /// <summary>
	    /// Filter choices are stored as indices, where 0 is Auto, 1 is None and higher indices pick
	    /// the listed cut-offs; listBox4, listBox5, label18 and label19 are hidden but are still
	    /// read.
	    /// </summary>
	    ListBox listBox5;
	    ListBox listBox4;
	    ListBox listBox3;
	    ListBox listBox2;
	    ListBox listBox1;
	    Label label19;
	    Label label18;
	    Label label17;
	    Label label16;
	    Label label15;

        /// <summary>
        /// custom_textBox0 to custom_textBox3 hold run time, sample interval, high limit and low
        /// limit in that order, matching both set_parameter and OCVForm_Load.
        /// </summary>
        protected Label custom_label0;
        TextBox custom_textBox0;
        protected Label custom_label1;
        TextBox custom_textBox1;
        protected Label custom_label2;
        TextBox custom_textBox2;
        protected Label custom_label3;
        TextBox custom_textBox3;

        protected Button button1;
        protected Button button2;

        IContainer components;

        /// <summary>
        /// Builds the controls only; their values are filled in when the Load event fires.
        /// </summary>
        public OCVForm_CH()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls and nests them (groupBox1 in tabPage1, groupBox2 and groupBox3 in
        /// groupBox1). It wires the radio, button and Load handlers, and suspends layout during
        /// setup so positions are applied together on ResumeLayout.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl1 = new TabControl();
            this.tabPage1 = new TabPage();
            this.groupBox1 = new GroupBox();
            this.groupBox2 = new GroupBox();
            this.radioButton4 = new RadioButton();
            this.radioButton3 = new RadioButton();
            this.radioButton2 = new RadioButton();
            this.radioButton1 = new RadioButton();
            this.radioButton0 = new RadioButton();
            this.label13 = new Label();
            this.label12 = new Label();
            this.label11 = new Label();
            this.comboBox1 = new ComboBox();
            this.textBox11 = new TextBox();
            this.textBox10 = new TextBox();
            this.groupBox3 = new GroupBox();
            this.checkBox1 = new CheckBox();
            this.custom_label0 = new Label();
            this.custom_textBox0 = new TextBox();
            this.custom_label1 = new Label();
            this.custom_textBox1 = new TextBox();
            this.custom_label2 = new Label();
            this.custom_textBox2 = new TextBox();
            this.custom_label3 = new Label();
            this.custom_textBox3 = new TextBox();
            this.tabPage2 = new TabPage();
            this.listBox5 = new ListBox();
            this.listBox4 = new ListBox();
            this.listBox3 = new ListBox();
            this.listBox2 = new ListBox();
            this.listBox1 = new ListBox();
            this.label19 = new Label();
            this.label18 = new Label();
            this.label17 = new Label();
            this.label16 = new Label();
            this.label15 = new Label();
            this.button2 = new Button();
            this.button1 = new Button();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.SuspendLayout();
            // tabControl1
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Location = new Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new Size(444, 263);
            this.tabControl1.TabIndex = 1;
            // tabPage1
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Location = new Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new Padding(3);
            this.tabPage1.Size = new Size(436, 237);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "工作电极";
            this.tabPage1.UseVisualStyleBackColor = true;
            // groupBox1
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Controls.Add(this.groupBox3);
            this.groupBox1.Controls.Add(this.custom_label0);
            this.groupBox1.Controls.Add(this.custom_textBox0);
            this.groupBox1.Controls.Add(this.custom_label1);
            this.groupBox1.Controls.Add(this.custom_textBox1);
            this.groupBox1.Controls.Add(this.custom_label2);
            this.groupBox1.Controls.Add(this.custom_textBox2);
            this.groupBox1.Controls.Add(this.custom_label3);
            this.groupBox1.Controls.Add(this.custom_textBox3);
            this.groupBox1.Location = new Point(6, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(428, 184);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "WE1";
            // groupBox2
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
            this.groupBox2.Location = new Point(152, 45);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(21, 39);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "WE2";
            this.groupBox2.Visible = false;
            // radioButton4
            this.radioButton4.AutoSize = true;
            this.radioButton4.Location = new Point(195, 118);
            this.radioButton4.Name = "radioButton4";
            this.radioButton4.Size = new Size(155, 16);
            this.radioButton4.TabIndex = 10;
            this.radioButton4.Text = "Open Circuit Potential";
            this.radioButton4.UseVisualStyleBackColor = true;
            this.radioButton4.Click += new EventHandler(this.radioButton4_Click);
            // radioButton3
            this.radioButton3.AutoSize = true;
            this.radioButton3.Location = new Point(195, 92);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.Size = new Size(113, 16);
            this.radioButton3.TabIndex = 9;
            this.radioButton3.Text = "Difference Scan";
            this.radioButton3.UseVisualStyleBackColor = true;
            this.radioButton3.Click += new EventHandler(this.radioButton3_Click);
            // radioButton2
            this.radioButton2.AutoSize = true;
            this.radioButton2.Location = new Point(195, 66);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new Size(47, 16);
            this.radioButton2.TabIndex = 8;
            this.radioButton2.Text = "Scan";
            this.radioButton2.UseVisualStyleBackColor = true;
            this.radioButton2.Click += new EventHandler(this.radioButton2_Click);
            // radioButton1
            this.radioButton1.AutoSize = true;
            this.radioButton1.Location = new Point(195, 40);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new Size(131, 16);
            this.radioButton1.TabIndex = 7;
            this.radioButton1.Text = "Constant Potential";
            this.radioButton1.UseVisualStyleBackColor = true;
            this.radioButton1.Click += new EventHandler(this.radioButton1_Click);
            // radioButton0
            this.radioButton0.AutoSize = true;
            this.radioButton0.Checked = true;
            this.radioButton0.Location = new Point(195, 14);
            this.radioButton0.Name = "radioButton0";
            this.radioButton0.Size = new Size(41, 16);
            this.radioButton0.TabIndex = 6;
            this.radioButton0.TabStop = true;
            this.radioButton0.Text = "Off";
            this.radioButton0.UseVisualStyleBackColor = true;
            this.radioButton0.Click += new EventHandler(this.radioButton0_Click);
            // label13
            this.label13.AutoSize = true;
            this.label13.Location = new Point(6, 100);
            this.label13.Name = "label13";
            this.label13.Size = new Size(71, 12);
            this.label13.TabIndex = 5;
            this.label13.Text = "Sensitivity";
            // label12
            this.label12.AutoSize = true;
            this.label12.Location = new Point(6, 67);
            this.label12.Name = "label12";
            this.label12.Size = new Size(125, 12);
            this.label12.TabIndex = 4;
            this.label12.Text = "Difference Potential";
            // label11
            this.label11.AutoSize = true;
            this.label11.Location = new Point(6, 32);
            this.label11.Name = "label11";
            this.label11.Size = new Size(113, 12);
            this.label11.TabIndex = 3;
            this.label11.Text = "Constant Potential";
            // comboBox1
            this.comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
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
            this.comboBox1.Location = new Point(132, 97);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new Size(57, 20);
            this.comboBox1.TabIndex = 2;
            // textBox11
            this.textBox11.Enabled = false;
            this.textBox11.Location = new Point(132, 64);
            this.textBox11.Name = "textBox11";
            this.textBox11.Size = new Size(57, 21);
            this.textBox11.TabIndex = 1;
            this.textBox11.Text = "0.";
            // textBox10
            this.textBox10.Enabled = false;
            this.textBox10.Location = new Point(132, 32);
            this.textBox10.Name = "textBox10";
            this.textBox10.Size = new Size(57, 21);
            this.textBox10.TabIndex = 0;
            this.textBox10.Text = "0.";
            // groupBox3
            this.groupBox3.Controls.Add(this.checkBox1);
            this.groupBox3.Location = new Point(152, 101);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new Size(10, 35);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "交换电极";
            this.groupBox3.Visible = false;
            // checkBox1
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new Point(129, 20);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new Size(72, 16);
            this.checkBox1.TabIndex = 0;
            this.checkBox1.Text = "交换电极";
            this.checkBox1.UseVisualStyleBackColor = true;
            // custom_label0
            this.custom_label0.AutoSize = true;
            this.custom_label0.Location = new Point(35, 37);
            this.custom_label0.Name = "custom_label0";
            this.custom_label0.Size = new Size(71, 12);
            this.custom_label0.TabIndex = 0;
            this.custom_label0.Text = "运行时间(s)";
            // custom_textBox0
            this.custom_textBox0.Location = new Point(220, 34);
            this.custom_textBox0.Name = "custom_textBox0";
            this.custom_textBox0.Size = new Size(67, 21);
            this.custom_textBox0.TabIndex = 4;
            this.custom_textBox0.Text = "10";
            // custom_label1
            this.custom_label1.AutoSize = true;
            this.custom_label1.Location = new Point(35, 66);
            this.custom_label1.Name = "custom_label1";
            this.custom_label1.Size = new Size(71, 12);
            this.custom_label1.TabIndex = 1;
            this.custom_label1.Text = "采样间隔(s)";
            // custom_textBox1
            this.custom_textBox1.Location = new Point(220, 63);
            this.custom_textBox1.Name = "custom_textBox1";
            this.custom_textBox1.Size = new Size(67, 21);
            this.custom_textBox1.TabIndex = 5;
            this.custom_textBox1.Text = "0.01";
            // custom_label2
            this.custom_label2.AutoSize = true;
            this.custom_label2.Location = new Point(35, 95);
            this.custom_label2.Name = "custom_label2";
            this.custom_label2.Size = new Size(83, 12);
            this.custom_label2.TabIndex = 2;
            this.custom_label2.Text = "高限制电位(V)";
            // custom_textBox2
            this.custom_textBox2.Location = new Point(220, 92);
            this.custom_textBox2.Name = "custom_textBox2";
            this.custom_textBox2.Size = new Size(67, 21);
            this.custom_textBox2.TabIndex = 6;
            this.custom_textBox2.Text = "5";
            // custom_label3
            this.custom_label3.AutoSize = true;
            this.custom_label3.Location = new Point(35, 124);
            this.custom_label3.Name = "custom_label3";
            this.custom_label3.Size = new Size(83, 12);
            this.custom_label3.TabIndex = 3;
            this.custom_label3.Text = "低限制电位(V)";
            // custom_textBox3
            this.custom_textBox3.Location = new Point(220, 121);
            this.custom_textBox3.Name = "custom_textBox3";
            this.custom_textBox3.Size = new Size(67, 21);
            this.custom_textBox3.TabIndex = 7;
            this.custom_textBox3.Text = "-5";
            // tabPage2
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
            this.tabPage2.Location = new Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new Padding(3);
            this.tabPage2.Size = new Size(436, 237);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "滤波器";
            this.tabPage2.UseVisualStyleBackColor = true;
            // listBox5
            this.listBox5.FormattingEnabled = true;
            this.listBox5.ItemHeight = 12;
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
            this.listBox5.Location = new Point(230, 94);
            this.listBox5.Name = "listBox5";
            this.listBox5.Size = new Size(86, 148);
            this.listBox5.TabIndex = 9;
            this.listBox5.Visible = false;
            // listBox4
            this.listBox4.FormattingEnabled = true;
            this.listBox4.ItemHeight = 12;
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
            this.listBox4.Location = new Point(107, 94);
            this.listBox4.Name = "listBox4";
            this.listBox4.Size = new Size(86, 148);
            this.listBox4.TabIndex = 8;
            this.listBox4.Visible = false;
            // listBox3
            this.listBox3.FormattingEnabled = true;
            this.listBox3.ItemHeight = 12;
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
            this.listBox3.Location = new Point(307, 46);
            this.listBox3.Name = "listBox3";
            this.listBox3.Size = new Size(91, 172);
            this.listBox3.TabIndex = 7;
            // listBox2
            this.listBox2.FormattingEnabled = true;
            this.listBox2.ItemHeight = 12;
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
            this.listBox2.Location = new Point(172, 46);
            this.listBox2.Name = "listBox2";
            this.listBox2.Size = new Size(91, 172);
            this.listBox2.TabIndex = 6;
            // listBox1
            this.listBox1.FormattingEnabled = true;
            this.listBox1.ItemHeight = 12;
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
            this.listBox1.Location = new Point(37, 46);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new Size(91, 172);
            this.listBox1.TabIndex = 5;
            // label19
            this.label19.AutoSize = true;
            this.label19.Location = new Point(228, 161);
            this.label19.Name = "label19";
            this.label19.Size = new Size(107, 12);
            this.label19.TabIndex = 4;
            this.label19.Text = "WE2 Signal Filter";
            this.label19.Visible = false;
            // label18
            this.label18.AutoSize = true;
            this.label18.Location = new Point(98, 161);
            this.label18.Name = "label18";
            this.label18.Size = new Size(95, 12);
            this.label18.TabIndex = 3;
            this.label18.Text = "WE2 Conv Filter";
            this.label18.Visible = false;
            // label17
            this.label17.AutoSize = true;
            this.label17.Location = new Point(303, 31);
            this.label17.Name = "label17";
            this.label17.Size = new Size(107, 12);
            this.label17.TabIndex = 2;
            this.label17.Text = "WE1 Signal Filter";
            // label16
            this.label16.AutoSize = true;
            this.label16.Location = new Point(172, 31);
            this.label16.Name = "label16";
            this.label16.Size = new Size(95, 12);
            this.label16.TabIndex = 1;
            this.label16.Text = "WE1 Conv Filter";
            // label15
            this.label15.AutoSize = true;
            this.label15.Location = new Point(35, 31);
            this.label15.Name = "label15";
            this.label15.Size = new Size(101, 12);
            this.label15.TabIndex = 0;
            this.label15.Text = "Potential Filter";
            // button2
            this.button2.Location = new Point(288, 284);
            this.button2.Name = "button2";
            this.button2.Size = new Size(75, 23);
            this.button2.TabIndex = 4;
            this.button2.Text = "取消";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.button2_Click);
            // button1
            this.button1.Location = new Point(73, 284);
            this.button1.Name = "button1";
            this.button1.Size = new Size(75, 23);
            this.button1.TabIndex = 3;
            this.button1.Text = "确定";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // OCVForm_CH
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(446, 329);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "OCVForm_CH";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "开路电位法 ";
            this.Load += new EventHandler(this.OCVForm_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Checks each field in turn, and on any failure clears that text box and sets the result
        /// to false. It does not stop at the first failure, so every bad field is cleared in one
        /// pass. The bounds passed are 0.1 to 100000.0 for run time, 0.00001 to 100.0 for sample
        /// interval, and -10.0 to 10.0 for both limits.
        /// </summary>
        bool validation_parameter()
        {
            bool judge = true;
            if (!Validation.TryParseDouble(this.custom_textBox0.Text))
            {
                this.custom_textBox0.Text = "";
                judge = false;
            }
            if (!Validation.InRangeLow(0.1, this.custom_textBox0.Text))
            {
                this.custom_textBox0.Text = "";
                judge = false;
            }
            if (!Validation.InRangeUpper(100000.0, this.custom_textBox0.Text))
            {
                this.custom_textBox0.Text = "";
                judge = false;
            }
            if (!Validation.TryParseDouble(this.custom_textBox1.Text))
            {
                this.custom_textBox1.Text = "";
                judge = false;
            }
            if (!Validation.InRangeLow(0.00001, this.custom_textBox1.Text))
            {
                this.custom_textBox1.Text = "";
                judge = false;
            }
            if (!Validation.InRangeUpper(100.0, this.custom_textBox1.Text))
            {
                this.custom_textBox1.Text = "";
                judge = false;
            }
            if (!Validation.TryParseDouble(this.custom_textBox2.Text))
            {
                this.custom_textBox2.Text = "";
                judge = false;
            }
            if (!Validation.InRangeLow(-10.0, this.custom_textBox2.Text))
            {
                this.custom_textBox2.Text = "";
                judge = false;
            }
            if (!Validation.InRangeUpper(10.0, this.custom_textBox2.Text))
            {
                this.custom_textBox2.Text = "";
                judge = false;
            }
            if (!Validation.TryParseDouble(this.custom_textBox3.Text))
            {
                this.custom_textBox3.Text = "";
                judge = false;
            }
            if (!Validation.InRangeLow(-10.0, this.custom_textBox3.Text))
            {
                this.custom_textBox3.Text = "";
                judge = false;
            }
            if (!Validation.InRangeUpper(10.0, this.custom_textBox3.Text))
            {
                this.custom_textBox3.Text = "";
                judge = false;
            }





            // Checked only while enabled, which only radioButton1_Click does; a disabled box
            // reaches set_parameter unchecked.
            if (this.textBox10.Enabled)
            {
                if (!Validation.TryParseDouble(this.textBox10.Text))
                {
                    this.textBox10.Text = "";
                    judge = false;
                }
                if (!Validation.InRangeLow(-10.0, this.textBox10.Text))
                {
                    this.textBox10.Text = "";
                    judge = false;
                }
                if (!Validation.InRangeUpper(10.0, this.textBox10.Text))
                {
                    this.textBox10.Text = "";
                    judge = false;
                }

            }
            // Bounds here are -1.0 to 1, and only radioButton3_Click enables this box.
            if (this.textBox11.Enabled)
            {
                if (!Validation.TryParseDouble(this.textBox11.Text))
                {
                    this.textBox11.Text = "";
                    judge = false;
                }
                if (!Validation.InRangeLow(-1.0, this.textBox11.Text))
                {
                    this.textBox11.Text = "";
                    judge = false;
                }
                if (!Validation.InRangeUpper(1, this.textBox11.Text))
                {
                    this.textBox11.Text = "";
                    judge = false;
                }
            }

            return judge;
        }

	    /// <summary>
	    /// Must run only after validation_parameter returns true, because float.Parse on the four
	    /// custom boxes throws on the empty text that validation leaves behind when it clears a
	    /// box.
	    /// </summary>
	    void set_parameter()
        {
            OCVParameter parameter = new OCVParameter();
            parameter.RunTime = float.Parse(this.custom_textBox0.Text);
            parameter.SampleInterval = float.Parse(this.custom_textBox1.Text);
            parameter.HighLimitPotential = float.Parse(this.custom_textBox2.Text);
            parameter.LowLimitPotential = float.Parse(this.custom_textBox3.Text);
            // TryParse is used because these boxes may be disabled and unvalidated; when parsing
            // fails, the out field is set to 0.
            float.TryParse(this.textBox10.Text, out parameter.WE2ConstantPotential);
            float.TryParse(this.textBox11.Text, out parameter.WE2DifferencePotential);
            parameter.WE2Sensitivity = comboBox1.SelectedIndex;
            // Radio buttons 0 to 4 map to WE2Mode 1 to 5, and OCVForm_Load applies the same
            // mapping in reverse, so the two must change together.
            if (this.radioButton0.Checked)
            {
                //off
                parameter.WE2Mode = 1;
            }
            if (this.radioButton1.Checked)
            {
                //ConstantPotential
                parameter.WE2Mode = 2;
            }
            if (this.radioButton2.Checked)
            {
                //Scan
                parameter.WE2Mode = 3;
            }
            if (this.radioButton3.Checked)
            {
                //Difference Scan
                parameter.WE2Mode = 4;
            }
            if (this.radioButton4.Checked)
            {
                //OpenCircuitPotential
                parameter.WE2Mode = 5;
            }

            // Saved as 1 or 0; OCVForm_Load treats any nonzero value as checked.
            if (this.checkBox1.Checked)
            {
                parameter.SwapWE2WE1 = 1;

            }
            else
            {
                parameter.SwapWE2WE1 = 0;
            }
            // Each filter is saved as its list index, e.g. choosing 1KHZ in listBox1 stores 4.
            parameter.PotentialFilter = this.listBox1.SelectedIndex;
            parameter.WE1ConvFilter = this.listBox2.SelectedIndex;
            parameter.WE1SingleFilter = this.listBox3.SelectedIndex;
            parameter.WE2ConvFilter = this.listBox4.SelectedIndex;
            parameter.WE2SingleFilter = this.listBox5.SelectedIndex;
            // Hands the filled parameter to TechniqueData before button1_Click sends it.
            TechniqueData.setOCVParameter(parameter);
        }

        /// <summary>
        /// OK handler that validates, stores, then sends. Because set_parameter runs before
        /// sending, the new values reach TechniqueData even when sending then fails. The dialog
        /// closes only when the send returns code 0, so on any error it stays open for another try.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (validation_parameter())
            {
                set_parameter();
                OCVControl c = new OCVControl();
                Err_Code result = c.send_parameter();
                if (result.is_equals(Err_Code.create_code_disconnectted()))
                {
                    MessageBox.Show(ResxConfig.get_error().GetString("error_link"));
                    return;
                }
                else
                {
                    if (result.get_code() != 0)
                    {
                        // Looks up a message keyed by the code, e.g. code 3 reads "ocv_error_3".
                        MessageBox.Show(ResxConfig.get_error().GetString("ocv_error_" + result.get_code())); return;
                    }
                    else
                    {
                        this.Close(); return;

                    }
                }

            }
            else
            {
                // The dialog stays open, with the failing fields already cleared by
                // validation_parameter.
                MessageBox.Show(ResxConfig.get_error().GetString("error_validation"));
            }
        }
        /// <summary>
        /// Closes without validating or storing anything.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Replaces designer captions with resource strings. radioButton1 and label11 share the
        /// ConstantPotential key, and groupBox3 and checkBox1 share SWapWE1WE2. The tab pages,
        /// custom labels and buttons keep their designer text.
        /// </summary>
        public void LoadString()
        {
            //WE2
            this.groupBox2.Text = ResxConfig.getRM().GetString("WE2_Mode");
            this.radioButton0.Text = ResxConfig.getRM().GetString("Off");

            this.radioButton1.Text = ResxConfig.getRM().GetString("ConstantPotential");

            this.radioButton2.Text = ResxConfig.getRM().GetString("Scan");

            this.radioButton3.Text = ResxConfig.getRM().GetString("DifferenceScan");

            this.radioButton4.Text = ResxConfig.getRM().GetString("OpenCircuitPotential");
            this.label11.Text = ResxConfig.getRM().GetString("ConstantPotential");

            this.label12.Text = ResxConfig.getRM().GetString("DifferencePotential");
            this.label13.Text = ResxConfig.getRM().GetString("Sensitivity");
            this.groupBox3.Text = ResxConfig.getRM().GetString("SWapWE1WE2");
            this.checkBox1.Text = ResxConfig.getRM().GetString("SWapWE1WE2");

            this.groupBox1.Text = ResxConfig.getRM().GetString("WE1_Mode");

        }

        /// <summary>
        /// Sets defaults first, sensitivity index 3 (1mA) and Auto for all five filters, so every
        /// list has a selection when no stored parameter exists; a stored parameter then overwrites
        /// them.
        /// </summary>
        void OCVForm_Load(object sender, System.EventArgs e)
        {

            LoadString();
            this.comboBox1.SelectedIndex = 3;
            this.listBox1.SelectedIndex = 0;
            this.listBox2.SelectedIndex = 0;
            this.listBox3.SelectedIndex = 0;
            this.listBox4.SelectedIndex = 0;
            this.listBox5.SelectedIndex = 0;

            OCVParameter parameter = TechniqueData.getOCVParameter();
            if (parameter != null)
            {
                this.custom_textBox0.Text = parameter.RunTime.ToString();
                this.custom_textBox1.Text = parameter.SampleInterval.ToString();
                this.custom_textBox2.Text = parameter.HighLimitPotential.ToString();
                this.custom_textBox3.Text = parameter.LowLimitPotential.ToString();
                this.textBox10.Text = parameter.WE2ConstantPotential.ToString();
                this.textBox11.Text = parameter.WE2DifferencePotential.ToString();
                // Stored indices go straight into SelectedIndex, so they must lie within each
                // list: 0 to 12 for sensitivity and 0 to 8 for the filters.
                this.comboBox1.SelectedIndex = (int)parameter.WE2Sensitivity;
                // A WE2Mode outside 1 to 5 matches no branch and leaves radioButton0 checked from
                // the designer default.
                if ((int)parameter.WE2Mode == 1)
                {
                    //off
                    this.radioButton0.Checked = true;
                    this.radioButton1.Checked = false;
                    this.radioButton2.Checked = false;
                    this.radioButton3.Checked = false;
                    this.radioButton4.Checked = false;
                }
                if ((int)parameter.WE2Mode == 2)
                {
                    //ConstantPotential
                    this.radioButton0.Checked = false;
                    this.radioButton1.Checked = true;
                    this.radioButton2.Checked = false;
                    this.radioButton3.Checked = false;
                    this.radioButton4.Checked = false;
                }
                if ((int)parameter.WE2Mode == 3)
                {
                    //Scan
                    this.radioButton0.Checked = false;
                    this.radioButton1.Checked = false;
                    this.radioButton2.Checked = true;
                    this.radioButton3.Checked = false;
                    this.radioButton4.Checked = false;
                }
                if ((int)parameter.WE2Mode == 4)
                {
                    //Difference Scan
                    this.radioButton0.Checked = false;
                    this.radioButton1.Checked = false;
                    this.radioButton2.Checked = false;
                    this.radioButton3.Checked = true;
                    this.radioButton4.Checked = false;
                }
                if ((int)parameter.WE2Mode == 5)
                {
                    //OpenCircuitPotential
                    this.radioButton0.Checked = false;
                    this.radioButton1.Checked = false;
                    this.radioButton2.Checked = false;
                    this.radioButton3.Checked = false;
                    this.radioButton4.Checked = true;
                }

                if (parameter.SwapWE2WE1 == 0)
                {
                    this.checkBox1.Checked = false;

                }
                else
                {
                    this.checkBox1.Checked = true;
                }
                this.listBox1.SelectedIndex = (int)parameter.PotentialFilter;
                this.listBox2.SelectedIndex = (int)parameter.WE1ConvFilter;
                this.listBox3.SelectedIndex = (int)parameter.WE1SingleFilter;
                this.listBox4.SelectedIndex = (int)parameter.WE2ConvFilter;
                this.listBox5.SelectedIndex = (int)parameter.WE2SingleFilter;
            }
        }
        /// <summary>
        /// Shows the dialog modally; the call returns once either button closes it.
        /// </summary>
        public void showForm()
        {
            ShowDialog();
        }
        /// <summary>
        /// Off disables all three WE2 inputs, so validation_parameter skips them.
        /// </summary>
        void radioButton0_Click(object sender, EventArgs e)
        {
            this.textBox10.Enabled = false;
            this.textBox11.Enabled = false;
            this.comboBox1.Enabled = false;
        }
        /// <summary>
        /// Constant Potential enables the constant potential box and the sensitivity list only.
        /// </summary>
        void radioButton1_Click(object sender, EventArgs e)
        {
            this.textBox10.Enabled = true;
            this.textBox11.Enabled = false;
            this.comboBox1.Enabled = true;
        }
        /// <summary>
        /// Scan needs only the sensitivity list.
        /// </summary>
        void radioButton2_Click(object sender, EventArgs e)
        {
            this.textBox10.Enabled = false;
            this.textBox11.Enabled = false;
            this.comboBox1.Enabled = true;
        }
        /// <summary>
        /// Difference Scan enables the difference potential box and the sensitivity list.
        /// </summary>
        void radioButton3_Click(object sender, EventArgs e)
        {
            this.textBox10.Enabled = false;
            this.textBox11.Enabled = true;
            this.comboBox1.Enabled = true;
        }
        /// <summary>
        /// Open Circuit Potential disables all three WE2 inputs, the same as Off.
        /// </summary>
        void radioButton4_Click(object sender, EventArgs e)
        {
            this.textBox10.Enabled = false;
            this.textBox11.Enabled = false;
            this.comboBox1.Enabled = false;
        }

    }
}
