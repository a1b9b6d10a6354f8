/*
 * Shows a modal dialog where the user enters triple pulse amperometry parameters for WE1, an
 * optional WE2 mode, and signal filters. On load, it sets default selections and then overwrites
 * them with any parameters already held by TechniqueData. On OK, validation_parameter checks every
 * field and blanks each invalid one; set_parameter then builds a TPAParameter and stores it, and
 * TPAControl sends it. The dialog closes only when the send returns code 0. The WE2 radio buttons
 * switch which WE2 inputs are enabled, and validation checks those inputs only while they are
 * enabled.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using ZedGraph;
using Label = System.Windows.Forms.Label;
using SECMGUI.Properties;

namespace SECMGUI
{
	/// <summary>
	/// Dialog form; callers open it through showForm, and its results reach the rest of the program
	/// only through TechniqueData.setTPAParameter.
	/// </summary>
	public class TPAForm_EN : Form
	{	
		private System.ComponentModel.IContainer components;
		private TabControl tabControl1;
		private TabPage tabPage1;
		private GroupBox groupBox3;
		private CheckBox checkBox1;
		private GroupBox groupBox2;
		private RadioButton radioButton4;
		private RadioButton radioButton3;
		private RadioButton radioButton2;
		private RadioButton radioButton1;
		private RadioButton radioButton0;
		private Label label13;
		private Label label12;
		private Label label11;
		/// <summary>
		/// WE2 sensitivity list; its SelectedIndex is stored as-is in WE2Sensitivity, and index 0
		/// is an empty entry.
		/// </summary>
		private ComboBox comboBox1;
		private TextBox textBox11;
		private TextBox textBox10;
		private GroupBox groupBox1;
		private TabPage tabPage2;
		private ListBox listBox5;
		private ListBox listBox4;
		private ListBox listBox3;
		private ListBox listBox2;
		private ListBox listBox1;
		private Label label19;
		private Label label18;
		private Label label17;
		private Label label16;
		private Label label15;
		private Button button2;
		private Button button1;
		private Label custom_label0;
		private TextBox custom_textBox0;
		private Label custom_label1;
		private TextBox custom_textBox1;
		private Label custom_label2;
		private TextBox custom_textBox2;
		private Label custom_label3;
		private TextBox custom_textBox3;
		private Label custom_label4;
		private TextBox custom_textBox4;
		private Label custom_label5;
		private TextBox custom_textBox5;
		private Label custom_label6;
		private TextBox custom_textBox6;
		private Label custom_label7;
		private TextBox custom_textBox7;
		private Label custom_label8;
		private TextBox custom_textBox8;
		private Label custom_label9;
		private TextBox custom_textBox9;
		private Label custom_label10;
		private TextBox custom_textBox10;
		private Label custom_label11;
		/// <summary>
		/// WE1 sensitivity list; its SelectedIndex is stored as-is in Sensitivity, with index 0 as
		/// an empty entry, so this list has one entry fewer than comboBox1.
		/// </summary>
		private ComboBox custom_comboBox11;
		private GroupBox groupBox4;
		private Label label14;
		private PictureBox pictureBox1;
		
		/// <summary>
		/// Only builds the controls; values are filled in later, when the Load event runs
		/// TPAForm_Load.
		/// </summary>
		public TPAForm_EN()
		{
			InitializeComponent();
		}
		
		/// <summary>
		/// Creates and places every control and wires the OK, Cancel and WE2 radio button click
		/// handlers. The WE2 group, the swap group and the WE2 filter lists start hidden, yet
		/// set_parameter still reads their values. Text defaults are "0" for the WE1 entries and
		/// "1" for cycles and quiet time.
		/// </summary>
		private void InitializeComponent()
		{
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.label14 = new System.Windows.Forms.Label();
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
			this.custom_comboBox11 = new System.Windows.Forms.ComboBox();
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
			this.button2 = new System.Windows.Forms.Button();
			this.button1 = new System.Windows.Forms.Button();
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.groupBox4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.groupBox3.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.SuspendLayout();

			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Location = new System.Drawing.Point(0, 0);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(892, 431);
			this.tabControl1.TabIndex = 1;
			//
			// tabPage1
			//
			this.tabPage1.Controls.Add(this.groupBox4);
			this.tabPage1.Controls.Add(this.groupBox3);
			this.tabPage1.Controls.Add(this.groupBox2);
			this.tabPage1.Controls.Add(this.groupBox1);
			this.tabPage1.Location = new System.Drawing.Point(4, 22);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage1.Size = new System.Drawing.Size(884, 405);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "Work Electrode";
			this.tabPage1.UseVisualStyleBackColor = true;
			//
			// groupBox4
			//
			this.groupBox4.Controls.Add(this.pictureBox1);
			this.groupBox4.Controls.Add(this.label14);
			this.groupBox4.Location = new System.Drawing.Point(303, 6);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(575, 393);
			this.groupBox4.TabIndex = 3;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "Description";
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = global::SECMGUI.Properties.Resources.tpa;
			this.pictureBox1.Location = new System.Drawing.Point(9, 14);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(560, 373);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBox1.TabIndex = 2;
			this.pictureBox1.TabStop = false;
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point(7, 298);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(0, 12);
			this.label14.TabIndex = 1;
			//
			// groupBox3
			//
			this.groupBox3.Controls.Add(checkBox1);
			
			this.groupBox3.Location = new System.Drawing.Point(359, 157);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(346, 56);
			this.groupBox3.TabIndex = 2;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = ResxConfig.getRM().GetString("SWapWE1WE2");
			this.groupBox3.Visible = false;
			//
			//checkBox1
			//
			this.checkBox1.AutoSize = true;
			this.checkBox1.Location = new System.Drawing.Point(129,20);
			this.checkBox1.Name = "checkBox1";
			this.checkBox1.Size = new System.Drawing.Size(96, 16);
			this.checkBox1.TabIndex = 0;
			this.checkBox1.Text = ResxConfig.getRM().GetString("SWapWE1WE2");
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
			this.groupBox2.Location = new System.Drawing.Point(359, 6);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(346, 145);
			this.groupBox2.TabIndex = 1;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "WE2";
			this.groupBox2.Visible = false;
			//
			//radioButton4
			//

			this.radioButton4.AutoSize = true;
			this.radioButton4.Location = new System.Drawing.Point(195,118);
			this.radioButton4.Name = "radioButton4";
			this.radioButton4.Size = new System.Drawing.Size(155, 16);
			this.radioButton4.TabIndex = 10;
			this.radioButton4.Text = "Open Circuit Potential";
			this.radioButton4.UseVisualStyleBackColor = true;
			this.radioButton4.Click += new System.EventHandler(this.radioButton4_Click);

			//
			//radioButton3
			//

			this.radioButton3.AutoSize = true;
			this.radioButton3.Location = new System.Drawing.Point(195,92);
			this.radioButton3.Name = "radioButton3";
			this.radioButton3.Size = new System.Drawing.Size(113, 16);
			this.radioButton3.TabIndex = 9;
			this.radioButton3.Text = "Difference Scan";
			this.radioButton3.UseVisualStyleBackColor = true;
			this.radioButton3.Click += new System.EventHandler(this.radioButton3_Click);

			//
			//radioButton2
			//

			this.radioButton2.AutoSize = true;
			this.radioButton2.Location = new System.Drawing.Point(195,66);
			this.radioButton2.Name = "radioButton2";
			this.radioButton2.Size = new System.Drawing.Size(47, 16);
			this.radioButton2.TabIndex = 8;
			this.radioButton2.Text = "Scan";
			this.radioButton2.UseVisualStyleBackColor = true;
			this.radioButton2.Click += new System.EventHandler(this.radioButton2_Click);

			//
			//radioButton1
			//

			this.radioButton1.AutoSize = true;
			this.radioButton1.Location = new System.Drawing.Point(195,40);
			this.radioButton1.Name = "radioButton1";
			this.radioButton1.Size = new System.Drawing.Size(131, 16);
			this.radioButton1.TabIndex = 7;
			this.radioButton1.Text = "Constant Potential";
			this.radioButton1.UseVisualStyleBackColor = true;
			this.radioButton1.Click += new System.EventHandler(this.radioButton1_Click);

			//
			//radioButton0
			//
			this.radioButton0.AutoSize = true;
			this.radioButton0.Checked = true;
			this.radioButton0.Location = new System.Drawing.Point(195,14);
			this.radioButton0.Name = "radioButton0";
			this.radioButton0.Size = new System.Drawing.Size(41, 16);
			this.radioButton0.TabIndex = 6;
			this.radioButton0.TabStop = true;
			this.radioButton0.Text = "Off";
			this.radioButton0.UseVisualStyleBackColor = true;
			this.radioButton0.Click += new System.EventHandler(this.radioButton0_Click);
			//
			//label13
			//
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(6,100);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(71, 12);
			this.label13.TabIndex = 5;
			this.label13.Text = "Sensitivity";
			//
			//label12
			//
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(6,67);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(125, 12);
			this.label12.TabIndex = 4;
			this.label12.Text = "Difference Potential";
			//
			//label11
			//
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(6,32);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(113, 12);
			this.label11.TabIndex = 3;
			this.label11.Text = "Constant Potential";
			//
			//comboBox1
			//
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
			this.comboBox1.Location = new System.Drawing.Point(132,97);
			this.comboBox1.Name = "comboBox1";
			this.comboBox1.Size = new System.Drawing.Size(57, 20);
			this.comboBox1.TabIndex = 2;
			//
			//textBox11
			//
			this.textBox11.Enabled = false;
			this.textBox11.Location = new System.Drawing.Point(132,64);
			this.textBox11.Name = "textBox11";
			this.textBox11.Size = new System.Drawing.Size(57, 21);
			this.textBox11.TabIndex = 1;
			this.textBox11.Text = "0.";
			//
			//textBox10
			//
			this.textBox10.Enabled = false;
			this.textBox10.Location = new System.Drawing.Point(132,32);
			this.textBox10.Name = "textBox10";
			this.textBox10.Size = new System.Drawing.Size(57, 21);
			this.textBox10.TabIndex = 0;
			this.textBox10.Text = "0.";
			//
			//groupBox1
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
			this.groupBox1.Controls.Add(this.custom_comboBox11);
			this.groupBox1.Location = new System.Drawing.Point(6, 6);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(291, 393);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "WE1";
			//
			//custom_label0
			//
			this.custom_label0.AutoSize = true;
			this.custom_label0.Location = new System.Drawing.Point(7,21);
			this.custom_label0.Name = "custom_label0";
			this.custom_label0.Size = new System.Drawing.Size(125, 12);
			this.custom_label0.TabIndex = 0;
			this.custom_label0.Text = "Initial Potential(V)";
			//
			//custom_textBox0
			//
			this.custom_textBox0.Location = new System.Drawing.Point(192,18);
			this.custom_textBox0.Name = "custom_textBox0";
			this.custom_textBox0.Size = new System.Drawing.Size(67, 21);
			this.custom_textBox0.TabIndex = 12;
			this.custom_textBox0.Text = "0";			
			//
			//custom_label1
			//
			this.custom_label1.AutoSize = true;
			this.custom_label1.Location = new System.Drawing.Point(7,50);
			this.custom_label1.Name = "custom_label1";
			this.custom_label1.Size = new System.Drawing.Size(125, 12);
			this.custom_label1.TabIndex = 1;
			this.custom_label1.Text = "Final Potential(V)";
			//
			//custom_textBox1
			//
			this.custom_textBox1.Location = new System.Drawing.Point(192,47);
			this.custom_textBox1.Name = "custom_textBox1";
			this.custom_textBox1.Size = new System.Drawing.Size(67, 21);
			this.custom_textBox1.TabIndex = 13;
			this.custom_textBox1.Text = "0";
			//
			//custom_label2
			//
			this.custom_label2.AutoSize = true;
			this.custom_label2.Location = new System.Drawing.Point(7,79);
			this.custom_label2.Name = "custom_label2";
			this.custom_label2.Size = new System.Drawing.Size(125, 12);
			this.custom_label2.TabIndex = 2;
			this.custom_label2.Text = "First Pulse Potential(V)";
			//
			//custom_textBox2
			//
			this.custom_textBox2.Location = new System.Drawing.Point(192,76);
			this.custom_textBox2.Name = "custom_textBox2";
			this.custom_textBox2.Size = new System.Drawing.Size(67, 21);
			this.custom_textBox2.TabIndex = 14;
			this.custom_textBox2.Text = "0";
			//
			//custom_label3
			//
			this.custom_label3.AutoSize = true;
			this.custom_label3.Location = new System.Drawing.Point(7,108);
			this.custom_label3.Name = "custom_label3";
			this.custom_label3.Size = new System.Drawing.Size(125, 12);
			this.custom_label3.TabIndex = 3;
			this.custom_label3.Text = "First Pulse Width(s)";
			//
			//custom_textBox3
			//
			this.custom_textBox3.Location = new System.Drawing.Point(192,105);
			this.custom_textBox3.Name = "custom_textBox3";
			this.custom_textBox3.Size = new System.Drawing.Size(67, 21);
			this.custom_textBox3.TabIndex = 15;
			this.custom_textBox3.Text = "0";
			//
			//custom_label4
			//
			this.custom_label4.AutoSize = true;
			this.custom_label4.Location = new System.Drawing.Point(7,137);
			this.custom_label4.Name = "custom_label4";
			this.custom_label4.Size = new System.Drawing.Size(125, 12);
			this.custom_label4.TabIndex = 4;
			this.custom_label4.Text = "Second Pulse Potential(V)";
			//
			//custom_textBox4
			//
			this.custom_textBox4.Location = new System.Drawing.Point(192,134);
			this.custom_textBox4.Name = "custom_textBox4";
			this.custom_textBox4.Size = new System.Drawing.Size(67, 21);
			this.custom_textBox4.TabIndex = 16;
			this.custom_textBox4.Text = "0";
			//
			//custom_label5
			//
			this.custom_label5.AutoSize = true;
			this.custom_label5.Location = new System.Drawing.Point(7,166);
			this.custom_label5.Name = "custom_label5";
			this.custom_label5.Size = new System.Drawing.Size(125, 12);
			this.custom_label5.TabIndex = 5;
			this.custom_label5.Text = "Second Pulse Width(s)";
			//
			//custom_textBox5
			//
			this.custom_textBox5.Location = new System.Drawing.Point(192,163);
			this.custom_textBox5.Name = "custom_textBox5";
			this.custom_textBox5.Size = new System.Drawing.Size(67, 21);
			this.custom_textBox5.TabIndex = 17;
			this.custom_textBox5.Text = "0";
			//
			//custom_label6
			//
			this.custom_label6.AutoSize = true;
			this.custom_label6.Location = new System.Drawing.Point(7,195);
			this.custom_label6.Name = "custom_label6";
			this.custom_label6.Size = new System.Drawing.Size(125, 12);
			this.custom_label6.TabIndex = 6;
			this.custom_label6.Text = "Third Pulse Potential(V)";
			//
			//custom_textBox6
			//
			this.custom_textBox6.Location = new System.Drawing.Point(192,192);
			this.custom_textBox6.Name = "custom_textBox6";
			this.custom_textBox6.Size = new System.Drawing.Size(67, 21);
			this.custom_textBox6.TabIndex = 18;
			this.custom_textBox6.Text = "0";
			//
			//custom_label7
			//
			this.custom_label7.AutoSize = true;
			this.custom_label7.Location = new System.Drawing.Point(7,224);
			this.custom_label7.Name = "custom_label7";
			this.custom_label7.Size = new System.Drawing.Size(125, 12);
			this.custom_label7.TabIndex = 7;
			this.custom_label7.Text = "Third Pulse Width(s)";
			//
			//custom_textBox7
			//
			this.custom_textBox7.Location = new System.Drawing.Point(192,221);
			this.custom_textBox7.Name = "custom_textBox7";
			this.custom_textBox7.Size = new System.Drawing.Size(67, 21);
			this.custom_textBox7.TabIndex = 19;
			this.custom_textBox7.Text = "0";
			//
			//custom_label8
			//
			this.custom_label8.AutoSize = true;
			this.custom_label8.Location = new System.Drawing.Point(7,253);
			this.custom_label8.Name = "custom_label8";
			this.custom_label8.Size = new System.Drawing.Size(125, 12);
			this.custom_label8.TabIndex = 8;
			this.custom_label8.Text = "Increment Potential(V)";
			//
			//custom_textBox8
			//
			this.custom_textBox8.Location = new System.Drawing.Point(192,250);
			this.custom_textBox8.Name = "custom_textBox8";
			this.custom_textBox8.Size = new System.Drawing.Size(67, 21);
			this.custom_textBox8.TabIndex = 20;
			this.custom_textBox8.Text = "0";
			//
			//custom_label9
			//
			this.custom_label9.AutoSize = true;
			this.custom_label9.Location = new System.Drawing.Point(7,282);
			this.custom_label9.Name = "custom_label9";
			this.custom_label9.Size = new System.Drawing.Size(125, 12);
			this.custom_label9.TabIndex = 9;
			this.custom_label9.Text = "Number of Cycles";
			//
			//custom_textBox9
			//
			this.custom_textBox9.Location = new System.Drawing.Point(192,279);
			this.custom_textBox9.Name = "custom_textBox9";
			this.custom_textBox9.Size = new System.Drawing.Size(67, 21);
			this.custom_textBox9.TabIndex = 21;
			this.custom_textBox9.Text = "1";
			//
			//custom_label10
			//
			this.custom_label10.AutoSize = true;
			this.custom_label10.Location = new System.Drawing.Point(7,311);
			this.custom_label10.Name = "custom_label10";
			this.custom_label10.Size = new System.Drawing.Size(125, 12);
			this.custom_label10.TabIndex = 10;
			this.custom_label10.Text = "Quiet Time(s)";
			//
			//custom_textBox10
			//
			this.custom_textBox10.Location = new System.Drawing.Point(192,308);
			this.custom_textBox10.Name = "custom_textBox10";
			this.custom_textBox10.Size = new System.Drawing.Size(67, 21);
			this.custom_textBox10.TabIndex = 22;
			this.custom_textBox10.Text = "1";
			//
			//custom_label11
			//
			this.custom_label11.AutoSize = true;
			this.custom_label11.Location = new System.Drawing.Point(7,340);
			this.custom_label11.Name = "custom_label11";
			this.custom_label11.Size = new System.Drawing.Size(125, 12);
			this.custom_label11.TabIndex = 11;
			this.custom_label11.Text = "Sensitivity";
			//
			//custom_comboBox11
			//
			this.custom_comboBox11.DropDownStyle = ComboBoxStyle.DropDownList;
			this.custom_comboBox11.Items.AddRange(new object[] {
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
					"10pA"});
			this.custom_comboBox11.Location = new System.Drawing.Point(192,337);
			this.custom_comboBox11.Name = "custom_comboBox11";
			this.custom_comboBox11.Size = new System.Drawing.Size(67, 21);
			this.custom_comboBox11.TabIndex = 23;			
			//
			//tabPage2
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
			this.tabPage2.Location = new System.Drawing.Point(4, 22);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage2.Size = new System.Drawing.Size(884, 405);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "Filter";
			this.tabPage2.UseVisualStyleBackColor = true;
			//
			//listBox5
			//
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
			this.listBox5.Location = new System.Drawing.Point(765,123);
			this.listBox5.Name = "listBox5";
			this.listBox5.Size = new System.Drawing.Size(91, 172);
			this.listBox5.TabIndex = 9;
			this.listBox5.Visible = false;
			
			//
			//listBox4
			//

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
			this.listBox4.Location = new System.Drawing.Point(639,124);
			this.listBox4.Name = "listBox4";
			this.listBox4.Size = new System.Drawing.Size(91, 172);
			this.listBox4.TabIndex = 8;
			this.listBox4.Visible = false;
			
			//
			//listBox3
			//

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
			this.listBox3.Location = new System.Drawing.Point(527,124);
			this.listBox3.Name = "listBox3";
			this.listBox3.Size = new System.Drawing.Size(91, 172);
			this.listBox3.TabIndex = 7;
			
			//
			//listBox2
			//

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
			this.listBox2.Location = new System.Drawing.Point(392,124);
			this.listBox2.Name = "listBox2";
			this.listBox2.Size = new System.Drawing.Size(91, 172);
			this.listBox2.TabIndex = 6;
			
			//
			//listBox1
			//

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
			this.listBox1.Location = new System.Drawing.Point(257,124);
			this.listBox1.Name = "listBox1";
			this.listBox1.Size = new System.Drawing.Size(91, 172);
			this.listBox1.TabIndex = 5;
			//
			//label19
			//

			this.label19.AutoSize = true;
			this.label19.Location = new System.Drawing.Point(765,108);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(107, 12);
			this.label19.TabIndex = 4;
			this.label19.Text = "WE2 Signal Filter";
			this.label19.Visible = false;
			//
			//label18
			//

			this.label18.AutoSize = true;
			this.label18.Location = new System.Drawing.Point(635,108);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(95, 12);
			this.label18.TabIndex = 3;
			this.label18.Text = "WE2 Conv Filter";
			this.label18.Visible = false;
			//
			//label17
			//

			this.label17.AutoSize = true;
			this.label17.Location = new System.Drawing.Point(523,109);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(107, 12);
			this.label17.TabIndex = 2;
			this.label17.Text = "WE1 Signal Filter";
			//
			//label16
			//

			this.label16.AutoSize = true;
			this.label16.Location = new System.Drawing.Point(392,109);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(95, 12);
			this.label16.TabIndex = 1;
			this.label16.Text = "WE1 Conv Filter";
			//
			//label15
			//

			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point(255,109);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(101, 12);
			this.label15.TabIndex = 0;
			this.label15.Text = "Potential Filter";
			//
			//button2
			//

			this.button2.Location = new System.Drawing.Point(524,437);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(75, 23);
			this.button2.TabIndex = 4;
			this.button2.Text = "CANCEL";
			this.button2.UseVisualStyleBackColor = true;
			this.button2.Click +=new EventHandler(button2_Click);
			//
			//button1
			//

			this.button1.Location = new System.Drawing.Point(309,437);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(75, 23);
			this.button1.TabIndex = 3;
			this.button1.Text = "OK";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click +=new EventHandler(button1_Click);
			//
			//TPAForm_EN
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(894, 472);
			this.Controls.Add(button2);
			this.Controls.Add(button1);
			this.Controls.Add(this.tabControl1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.Name = "TPAForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Triple Pulse Amperometry";
			this.Load += new System.EventHandler(this.TPAForm_Load);
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.tabPage2.ResumeLayout(false);
			this.tabPage2.PerformLayout();
			this.ResumeLayout(false);
		}
		
		/// <summary>
		/// Disposes the component container when there is one, then lets the base form release its
		/// controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) 
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		
		//paramerte 체크
		private bool validation_parameter()
		{
			// Stays true only if every check passes; checks do not stop at the first failure, so
			// all invalid boxes get blanked in one pass.
			bool flag = true;
			
			// A box that fails to parse is blanked, so the range checks after it see an empty
			// string; whatever they return, flag is already false.
			if(!Validation.TryParseDouble(custom_textBox0.Text))
			{
				custom_textBox0.Text = "";
				flag = false;
			}
			// Potential entries are checked against a lower bound of -10 and an upper bound of 10
			// through Validation.
			if(!Validation.InRangeLow(-10,custom_textBox0.Text))
			{
				custom_textBox0.Text = "";
				flag = false;
			}
			if(!Validation.InRangeUpper(10,custom_textBox0.Text))
			{
				custom_textBox0.Text = "";
				flag = false;
			}
			
			if(!Validation.TryParseDouble(custom_textBox1.Text))
			{
				custom_textBox1.Text = "";
				flag = false;
			}
			if(!Validation.InRangeLow(-10,custom_textBox1.Text))
			{
				custom_textBox1.Text = "";
				flag = false;
			}
			if(!Validation.InRangeUpper(10,custom_textBox1.Text))
			{
				custom_textBox1.Text = "";
				flag = false;
			}
			
			if(!Validation.TryParseDouble(custom_textBox2.Text))
			{
				custom_textBox2.Text = "";
				flag = false;
			}
			if(!Validation.InRangeLow(-10,custom_textBox2.Text))
			{
				custom_textBox2.Text = "";
				flag = false;
			}
			if(!Validation.InRangeUpper(10,custom_textBox2.Text))
			{
				custom_textBox2.Text = "";
				flag = false;
			}
			
			if(!Validation.TryParseDouble(custom_textBox3.Text))
			{
				custom_textBox3.Text = "";
				flag = false;
			}
			// Pulse widths use bounds 0 and 100.
			if(!Validation.InRangeLow(0,custom_textBox3.Text))
			{
				custom_textBox3.Text = "";
				flag = false;
			}
			if(!Validation.InRangeUpper(100,custom_textBox3.Text))
			{
				custom_textBox3.Text = "";
				flag = false;
			}
			
			if(!Validation.TryParseDouble(custom_textBox4.Text))
			{
				custom_textBox4.Text = "";
				flag = false;
			}
			if(!Validation.InRangeLow(-10,custom_textBox4.Text))
			{
				custom_textBox4.Text = "";
				flag = false;
			}
			if(!Validation.InRangeUpper(10,custom_textBox4.Text))
			{
				custom_textBox4.Text = "";
				flag = false;
			}
			
			if(!Validation.TryParseDouble(custom_textBox5.Text))
			{
				custom_textBox5.Text = "";
				flag = false;
			}
			if(!Validation.InRangeLow(0,custom_textBox5.Text))
			{
				custom_textBox5.Text = "";
				flag = false;
			}
			if(!Validation.InRangeUpper(100,custom_textBox5.Text))
			{
				custom_textBox5.Text = "";
				flag = false;
			}

			if(!Validation.TryParseDouble(custom_textBox6.Text))
			{
				custom_textBox6.Text = "";
				flag = false;
			}
			if(!Validation.InRangeLow(-10,custom_textBox6.Text))
			{
				custom_textBox6.Text = "";
				flag = false;
			}
			if(!Validation.InRangeUpper(10,custom_textBox6.Text))
			{
				custom_textBox6.Text = "";
				flag = false;
			}

			if(!Validation.TryParseDouble(custom_textBox7.Text))
			{
				custom_textBox7.Text = "";
				flag = false;
			}
			if(!Validation.InRangeLow(0,custom_textBox7.Text))
			{
				custom_textBox7.Text = "";
				flag = false;
			}
			if(!Validation.InRangeUpper(100,custom_textBox7.Text))
			{
				custom_textBox7.Text = "";
				flag = false;
			}

			if(!Validation.TryParseDouble(custom_textBox8.Text))
			{
				custom_textBox8.Text = "";
				flag = false;
			}
			if(!Validation.InRangeLow(0,custom_textBox8.Text))
			{
				custom_textBox8.Text = "";
				flag = false;
			}
			// Increment potential is bounded between 0 and 0.1.
			if(!Validation.InRangeUpper(0.1,custom_textBox8.Text))
			{
				custom_textBox8.Text = "";
				flag = false;
			}
			
			// Cycle count must parse as an integer, so "2.5" fails here and the box is blanked; it
			// is then bounded between 1 and 100000.
			if(!Validation.TryParseInt(custom_textBox9.Text))
			{
				custom_textBox9.Text = "";
				flag = false;
			}
			if(!Validation.InRangeLow(1,custom_textBox9.Text))
			{
				custom_textBox9.Text = "";
				flag = false;
			}
			if(!Validation.InRangeUpper(100000,custom_textBox9.Text))
			{
				custom_textBox9.Text = "";
				flag = false;
			}
			
			// Quiet time uses bounds 0 and 100000.
			if(!Validation.TryParseDouble(custom_textBox10.Text))
			{
				custom_textBox10.Text = "";
				flag = false;
			}
			if(!Validation.InRangeLow(0,custom_textBox10.Text))
			{
				custom_textBox10.Text = "";
				flag = false;
			}
			if(!Validation.InRangeUpper(100000,custom_textBox10.Text))
			{
				custom_textBox10.Text = "";
				flag = false;
			}
			
			// WE2 constant potential is checked only while enabled, which after a click means the
			// Constant Potential mode was chosen.
			if(textBox10.Enabled)
			{
				if(!Validation.TryParseDouble(textBox10.Text))
				{
					textBox10.Text = "";
					flag = false;
				}
				if(!Validation.InRangeLow(-10,textBox10.Text))
				{
					textBox10.Text = "";
					flag = false;
				}
				if(!Validation.InRangeUpper(10,textBox10.Text))
				{
					textBox10.Text = "";
					flag = false;
				}
			}
			
			// Difference potential has the narrower bounds -1 and 1 and is checked only while
			// enabled (the Difference Scan mode).
			if(textBox11.Enabled)
			{
				if(!Validation.TryParseDouble(textBox11.Text))
				{
					textBox11.Text = "";
					flag = false;
				}
				if(!Validation.InRangeLow(-1,textBox11.Text))
				{
					textBox11.Text = "";
					flag = false;
				}
				if(!Validation.InRangeUpper(1,textBox11.Text))
				{
					textBox11.Text = "";
					flag = false;
				}
			}
			return flag;
		}
		
		
		//parameter 설정
		private void set_parameter()
		{
			// Must run only after validation_parameter returns true, because float.Parse throws on
			// the text of any box that did not pass.
			TPAParameter para = new TPAParameter();
			
			para.InitialPotential = float.Parse(custom_textBox0.Text);
			para.FinalPotential = float.Parse(custom_textBox1.Text);
			para.FirstPulsePotential = float.Parse(custom_textBox2.Text);
			para.FirstPulseWidth = float.Parse(custom_textBox3.Text);
			para.SecondPulsePotential = float.Parse(custom_textBox4.Text);
			para.SecondPulseWidth = float.Parse(custom_textBox5.Text);
			para.ThirdPulsePotential = float.Parse(custom_textBox6.Text);
			para.ThirdPulseWidth = float.Parse(custom_textBox7.Text);
			para.IncrementPotential = float.Parse(custom_textBox8.Text);
			// The integer cycle count is stored as a float.
			para.NumberOfCycles = float.Parse(custom_textBox9.Text);
			para.QuietTime = float.Parse(custom_textBox10.Text);
			// Selection index, not a current value; index 0 is the blank entry.
			para.Sensitivity = custom_comboBox11.SelectedIndex;
			
			// TryParse is used because these boxes are not validated while disabled; on a failed
			// parse the out field is set to 0.
			float.TryParse(textBox10.Text, out para.WE2ConstantPotential);
			float.TryParse(textBox11.Text, out para.WE2DifferencePotential);
			para.WE2Sensitivity = comboBox1.SelectedIndex;
			
				// Maps radioButton0 through radioButton4 to WE2Mode 1 through 5; TPAForm_Load
				// applies the reverse mapping.
				if(radioButton0.Checked)
				{
					para.WE2Mode = 1;
				}
				if(radioButton1.Checked)
				{
					para.WE2Mode = 2;
				}
				if(radioButton2.Checked)
				{
					para.WE2Mode = 3;
				}
				if(radioButton3.Checked)
				{
					para.WE2Mode = 4;
				}
				if(radioButton4.Checked)
				{
					para.WE2Mode = 5;
				}
			
			// Stored as 1 or 0; TPAForm_Load treats any nonzero value as checked.
			if(checkBox1.Checked)
			{
				para.SwapWE2WE1 = 1;
			}
			else
			{
				para.SwapWE2WE1 = 0;
			}
			
			// Filter choices are stored as list indices, where 0 is "Auto" and 1 is "None".
			para.PotentialFilter = listBox1.SelectedIndex;
			para.WE1ConvFilter = listBox2.SelectedIndex;
			para.WE1SingleFilter = listBox3.SelectedIndex;
			para.WE2ConvFilter = listBox4.SelectedIndex;
			para.WE2SingleFilter = listBox5.SelectedIndex;
			
			// Stores the parameters where the next TPAForm_Load reads them back, and where
			// TPAControl can pick them up.
			TechniqueData.setTPAParameter(para);
		}
		
		//OK 버튼
		void button1_Click(object sender, EventArgs e)
		{
			
			// Nothing is stored or sent unless validation passes, and invalid boxes are left blank
			// for the user to fix.
			if(validation_parameter())
			{
				set_parameter();
				TPAControl tc = new TPAControl();
				
				// Sent only after set_parameter has stored the new values.
				Err_Code code = tc.send_parameter();
				
				// Disconnection is tested first because it has its own message instead of a
				// numbered one.
				if(code.is_equals(Err_Code.create_code_disconnectted()))
				{
					MessageBox.Show(ResxConfig.get_error().GetString("error_link"));
				}
				else if(code.get_code() != 0)
				{
					// Any other nonzero code selects a resource key by number; for example, code 3
					// looks up "tpa_error_3".
					MessageBox.Show(ResxConfig.get_error().GetString("tpa_error_"+code.get_code()));
				}
				else
				{
					// The dialog closes only on success, so after an error the user can correct
					// the values and press OK again.
					Close();
				}
				
			}
			else
			{
				// Shown when validation fails; the blanked fields mark which entries were
				// rejected.
				MessageBox.Show(ResxConfig.get_error().GetString("error_validation"));
			}
		}
		
		//cancel 버튼
		void button2_Click(object sender, EventArgs e)
		{
			// Closes without storing anything, so the parameters from the last successful OK
			// remain in TechniqueData.
			Close();
		}
		
		/// <summary>
		/// Replaces several designer-set captions with localized strings from the resource manager;
		/// TPAForm_Load calls it before any values are filled in.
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
		
		//form load시 이전 값을 불러옴
		private void TPAForm_Load(object sender, EventArgs e)
		{
			// Defaults are set first so the lists have a selection even when no parameters are
			// stored. WE1 sensitivity index 2 is "10mA", WE2 index 3 is "1mA", and filter index 0
			// is "Auto".
			LoadString();
			
			custom_comboBox11.SelectedIndex = 2;
			comboBox1.SelectedIndex = 3;
			listBox1.SelectedIndex = 0;
			listBox2.SelectedIndex = 0;
			listBox3.SelectedIndex = 0;
			listBox4.SelectedIndex = 0;
			listBox5.SelectedIndex = 0;
			
			// Without stored parameters, the text boxes keep their designer defaults and the radio
			// buttons keep "Off".
			if(TechniqueData.getTPAParameter() != null)
			{
				custom_textBox0.Text = TechniqueData.getTPAParameter().InitialPotential.ToString();
				custom_textBox1.Text = TechniqueData.getTPAParameter().FinalPotential.ToString();
				custom_textBox2.Text = TechniqueData.getTPAParameter().FirstPulsePotential.ToString();
				custom_textBox3.Text = TechniqueData.getTPAParameter().FirstPulseWidth.ToString();
				custom_textBox4.Text = TechniqueData.getTPAParameter().SecondPulsePotential.ToString();
				custom_textBox5.Text = TechniqueData.getTPAParameter().SecondPulseWidth.ToString();
				custom_textBox6.Text = TechniqueData.getTPAParameter().ThirdPulsePotential.ToString();
				custom_textBox7.Text = TechniqueData.getTPAParameter().ThirdPulseWidth.ToString();
				custom_textBox8.Text = TechniqueData.getTPAParameter().IncrementPotential.ToString();
				custom_textBox9.Text = TechniqueData.getTPAParameter().NumberOfCycles.ToString();
				custom_textBox10.Text = TechniqueData.getTPAParameter().QuietTime.ToString();
				// Stored selection indices are cast back to int and applied directly to the lists.
				custom_comboBox11.SelectedIndex = (int)TechniqueData.getTPAParameter().Sensitivity;
				
				textBox10.Text = TechniqueData.getTPAParameter().WE2ConstantPotential.ToString();
				textBox11.Text = TechniqueData.getTPAParameter().WE2DifferencePotential.ToString();
				comboBox1.SelectedIndex = (int)TechniqueData.getTPAParameter().WE2Sensitivity;
				
				// Each mode value checks exactly one radio button and clears the other four; a
				// value outside 1 to 5 leaves the current selection unchanged.
				if((int)TechniqueData.getTPAParameter().WE2Mode == 1)
				{
					radioButton0.Checked = true;
					radioButton1.Checked = false;
					radioButton2.Checked = false;
					radioButton3.Checked = false;
					radioButton4.Checked = false;
				}
				if((int)TechniqueData.getTPAParameter().WE2Mode == 2)
				{
					radioButton0.Checked = false;
					radioButton1.Checked = true;
					radioButton2.Checked = false;
					radioButton3.Checked = false;
					radioButton4.Checked = false;
				}
				if((int)TechniqueData.getTPAParameter().WE2Mode == 3)
				{
					radioButton0.Checked = false;
					radioButton1.Checked = false;
					radioButton2.Checked = true;
					radioButton3.Checked = false;
					radioButton4.Checked = false;
				}
				if((int)TechniqueData.getTPAParameter().WE2Mode == 4)
				{
					radioButton0.Checked = false;
					radioButton1.Checked = false;
					radioButton2.Checked = false;
					radioButton3.Checked = true;
					radioButton4.Checked = false;
				}
				if((int)TechniqueData.getTPAParameter().WE2Mode == 5)
				{
					radioButton0.Checked = false;
					radioButton1.Checked = false;
					radioButton2.Checked = false;
					radioButton3.Checked = false;
					radioButton4.Checked = true;
				}
				
				// Zero clears the swap box, and any other value checks it.
				if(TechniqueData.getTPAParameter().SwapWE2WE1 == 0)
				{
					checkBox1.Checked = false;
				}
				else
				{
					checkBox1.Checked = true;
				}
				
				
				// Filter indices restore the list positions saved by set_parameter.
				listBox1.SelectedIndex = (int)TechniqueData.getTPAParameter().PotentialFilter;
				listBox2.SelectedIndex = (int)TechniqueData.getTPAParameter().WE1ConvFilter;
				listBox3.SelectedIndex = (int)TechniqueData.getTPAParameter().WE1SingleFilter;
				listBox4.SelectedIndex = (int)TechniqueData.getTPAParameter().WE2ConvFilter;
				listBox5.SelectedIndex = (int)TechniqueData.getTPAParameter().WE2SingleFilter;
			}
		}
		
		
		//form 실행
		public void showForm()
		{
			// Runs modally and returns only after OK succeeds, Cancel is pressed or the window is
			// closed.
			ShowDialog();
		}
		
		/// <summary>
		/// Off mode disables all WE2 inputs, so validation skips them and set_parameter falls back
		/// on TryParse for them.
		/// </summary>
		void radioButton0_Click(object sender, EventArgs e)
		{
			textBox10.Enabled = false;
			textBox11.Enabled = false;
			comboBox1.Enabled = false;
		}
		
		/// <summary>
		/// Constant Potential needs the constant potential box and the sensitivity list, but not
		/// the difference box.
		/// </summary>
		void radioButton1_Click(object sender, EventArgs e)
		{
			textBox10.Enabled = true;
			textBox11.Enabled = false;
			comboBox1.Enabled = true;
		}
		
		/// <summary>
		/// Scan uses only the WE2 sensitivity list.
		/// </summary>
		void radioButton2_Click(object sender, EventArgs e)
		{
			textBox10.Enabled = false;
			textBox11.Enabled = false;
			comboBox1.Enabled = true;
		}
		
		/// <summary>
		/// Difference Scan enables the difference potential box and the sensitivity list.
		/// </summary>
		void radioButton3_Click(object sender, EventArgs e)
		{
			textBox10.Enabled = false;
			textBox11.Enabled = true;
			comboBox1.Enabled = true;
		}
		
		/// <summary>
		/// Open Circuit Potential disables every WE2 input, the same as Off.
		/// </summary>
		void radioButton4_Click(object sender, EventArgs e)
		{
			textBox10.Enabled = false;
			textBox11.Enabled = false;
			comboBox1.Enabled = false;
		}
	}
}
