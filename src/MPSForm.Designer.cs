namespace SECMGUI
{
    partial class MPSForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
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
            this.custom_comboBox28 = new System.Windows.Forms.ComboBox();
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
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(720, 560);
            this.tabControl1.TabIndex = 1;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.groupBox3);
            this.tabPage1.Controls.Add(this.groupBox2);
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(712, 534);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Work Electrode";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.checkBox1);
            this.groupBox3.Location = new System.Drawing.Point(359, 390);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(346, 56);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "SWAP WE1/WE2";
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(129, 20);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(96, 16);
            this.checkBox1.TabIndex = 0;
            this.checkBox1.Text = "SWAP WE1/WE2";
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
            this.groupBox2.Location = new System.Drawing.Point(6, 390);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(346, 142);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "WE2";
            // 
            // radioButton4
            // 
            this.radioButton4.AutoSize = true;
            this.radioButton4.Location = new System.Drawing.Point(191, 118);
            this.radioButton4.Name = "radioButton4";
            this.radioButton4.Size = new System.Drawing.Size(155, 16);
            this.radioButton4.TabIndex = 10;
            this.radioButton4.Text = "Open Circuit Potential";
            this.radioButton4.UseVisualStyleBackColor = true;
            this.radioButton4.CheckedChanged += new System.EventHandler(this.radioButton4_Click);
            this.radioButton4.Click += new System.EventHandler(this.radioButton4_Click);
            // 
            // radioButton3
            // 
            this.radioButton3.AutoSize = true;
            this.radioButton3.Location = new System.Drawing.Point(191, 92);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.Size = new System.Drawing.Size(113, 16);
            this.radioButton3.TabIndex = 9;
            this.radioButton3.Text = "Difference Scan";
            this.radioButton3.UseVisualStyleBackColor = true;
            this.radioButton3.CheckedChanged += new System.EventHandler(this.radioButton3_Click);
            this.radioButton3.Click += new System.EventHandler(this.radioButton3_Click);
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Location = new System.Drawing.Point(191, 66);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(47, 16);
            this.radioButton2.TabIndex = 8;
            this.radioButton2.Text = "Scan";
            this.radioButton2.UseVisualStyleBackColor = true;
            this.radioButton2.CheckedChanged += new System.EventHandler(this.radioButton2_Click);
            this.radioButton2.Click += new System.EventHandler(this.radioButton2_Click);
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Location = new System.Drawing.Point(191, 40);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(131, 16);
            this.radioButton1.TabIndex = 7;
            this.radioButton1.Text = "Constant Potential";
            this.radioButton1.UseVisualStyleBackColor = true;
            this.radioButton1.CheckedChanged += new System.EventHandler(this.radioButton1_Click);
            this.radioButton1.Click += new System.EventHandler(this.radioButton1_Click);
            // 
            // radioButton0
            // 
            this.radioButton0.AutoSize = true;
            this.radioButton0.Checked = true;
            this.radioButton0.Location = new System.Drawing.Point(191, 14);
            this.radioButton0.Name = "radioButton0";
            this.radioButton0.Size = new System.Drawing.Size(41, 16);
            this.radioButton0.TabIndex = 6;
            this.radioButton0.TabStop = true;
            this.radioButton0.Text = "Off";
            this.radioButton0.UseVisualStyleBackColor = true;
            this.radioButton0.Click += new System.EventHandler(this.radioButton0_Click);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(6, 100);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(71, 12);
            this.label13.TabIndex = 5;
            this.label13.Text = "Sensitivity";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(6, 67);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(125, 12);
            this.label12.TabIndex = 4;
            this.label12.Text = "Difference Potential";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(6, 32);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(113, 12);
            this.label11.TabIndex = 3;
            this.label11.Text = "Constant Potential";
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.Enabled = false;
            this.comboBox1.Items.AddRange(new object[] {
            "Auto",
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
            this.comboBox1.Location = new System.Drawing.Point(132, 97);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(57, 20);
            this.comboBox1.TabIndex = 2;
            // 
            // textBox11
            // 
            this.textBox11.Enabled = false;
            this.textBox11.Location = new System.Drawing.Point(132, 64);
            this.textBox11.Name = "textBox11";
            this.textBox11.Size = new System.Drawing.Size(57, 21);
            this.textBox11.TabIndex = 1;
            this.textBox11.Text = "0.";
            // 
            // textBox10
            // 
            this.textBox10.Enabled = false;
            this.textBox10.Location = new System.Drawing.Point(132, 32);
            this.textBox10.Name = "textBox10";
            this.textBox10.Size = new System.Drawing.Size(57, 21);
            this.textBox10.TabIndex = 0;
            this.textBox10.Text = "0.";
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
            this.groupBox1.Controls.Add(this.custom_comboBox28);
            this.groupBox1.Location = new System.Drawing.Point(6, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(699, 390);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "WE1";
            // 
            // custom_label0
            // 
            this.custom_label0.AutoSize = true;
            this.custom_label0.Location = new System.Drawing.Point(7, 17);
            this.custom_label0.Name = "custom_label0";
            this.custom_label0.Size = new System.Drawing.Size(119, 12);
            this.custom_label0.TabIndex = 0;
            this.custom_label0.Text = "Step Potential 1(V)";
            // 
            // custom_textBox0
            // 
            this.custom_textBox0.Location = new System.Drawing.Point(175, 14);
            this.custom_textBox0.Name = "custom_textBox0";
            this.custom_textBox0.Size = new System.Drawing.Size(149, 21);
            this.custom_textBox0.TabIndex = 29;
            this.custom_textBox0.Text = "0";
            // 
            // custom_label1
            // 
            this.custom_label1.AutoSize = true;
            this.custom_label1.Location = new System.Drawing.Point(7, 42);
            this.custom_label1.Name = "custom_label1";
            this.custom_label1.Size = new System.Drawing.Size(89, 12);
            this.custom_label1.TabIndex = 1;
            this.custom_label1.Text = "Step Time 1(s)";
            // 
            // custom_textBox1
            // 
            this.custom_textBox1.Location = new System.Drawing.Point(175, 39);
            this.custom_textBox1.Name = "custom_textBox1";
            this.custom_textBox1.Size = new System.Drawing.Size(149, 21);
            this.custom_textBox1.TabIndex = 30;
            this.custom_textBox1.Text = "0";
            // 
            // custom_label2
            // 
            this.custom_label2.AutoSize = true;
            this.custom_label2.Location = new System.Drawing.Point(7, 67);
            this.custom_label2.Name = "custom_label2";
            this.custom_label2.Size = new System.Drawing.Size(119, 12);
            this.custom_label2.TabIndex = 2;
            this.custom_label2.Text = "Step Potential 2(V)";
            // 
            // custom_textBox2
            // 
            this.custom_textBox2.Location = new System.Drawing.Point(175, 64);
            this.custom_textBox2.Name = "custom_textBox2";
            this.custom_textBox2.Size = new System.Drawing.Size(149, 21);
            this.custom_textBox2.TabIndex = 31;
            this.custom_textBox2.Text = "0";
            // 
            // custom_label3
            // 
            this.custom_label3.AutoSize = true;
            this.custom_label3.Location = new System.Drawing.Point(7, 92);
            this.custom_label3.Name = "custom_label3";
            this.custom_label3.Size = new System.Drawing.Size(89, 12);
            this.custom_label3.TabIndex = 3;
            this.custom_label3.Text = "Step Time 2(s)";
            // 
            // custom_textBox3
            // 
            this.custom_textBox3.Location = new System.Drawing.Point(175, 89);
            this.custom_textBox3.Name = "custom_textBox3";
            this.custom_textBox3.Size = new System.Drawing.Size(149, 21);
            this.custom_textBox3.TabIndex = 32;
            this.custom_textBox3.Text = "0";
            // 
            // custom_label4
            // 
            this.custom_label4.AutoSize = true;
            this.custom_label4.Location = new System.Drawing.Point(7, 117);
            this.custom_label4.Name = "custom_label4";
            this.custom_label4.Size = new System.Drawing.Size(119, 12);
            this.custom_label4.TabIndex = 4;
            this.custom_label4.Text = "Step Potential 3(V)";
            // 
            // custom_textBox4
            // 
            this.custom_textBox4.Location = new System.Drawing.Point(175, 114);
            this.custom_textBox4.Name = "custom_textBox4";
            this.custom_textBox4.Size = new System.Drawing.Size(149, 21);
            this.custom_textBox4.TabIndex = 33;
            this.custom_textBox4.Text = "0";
            // 
            // custom_label5
            // 
            this.custom_label5.AutoSize = true;
            this.custom_label5.Location = new System.Drawing.Point(7, 142);
            this.custom_label5.Name = "custom_label5";
            this.custom_label5.Size = new System.Drawing.Size(89, 12);
            this.custom_label5.TabIndex = 5;
            this.custom_label5.Text = "Step Time 3(s)";
            // 
            // custom_textBox5
            // 
            this.custom_textBox5.Location = new System.Drawing.Point(175, 139);
            this.custom_textBox5.Name = "custom_textBox5";
            this.custom_textBox5.Size = new System.Drawing.Size(149, 21);
            this.custom_textBox5.TabIndex = 34;
            this.custom_textBox5.Text = "0";
            // 
            // custom_label6
            // 
            this.custom_label6.AutoSize = true;
            this.custom_label6.Location = new System.Drawing.Point(7, 167);
            this.custom_label6.Name = "custom_label6";
            this.custom_label6.Size = new System.Drawing.Size(119, 12);
            this.custom_label6.TabIndex = 6;
            this.custom_label6.Text = "Step Potential 4(V)";
            // 
            // custom_textBox6
            // 
            this.custom_textBox6.Location = new System.Drawing.Point(175, 164);
            this.custom_textBox6.Name = "custom_textBox6";
            this.custom_textBox6.Size = new System.Drawing.Size(149, 21);
            this.custom_textBox6.TabIndex = 35;
            this.custom_textBox6.Text = "0";
            // 
            // custom_label7
            // 
            this.custom_label7.AutoSize = true;
            this.custom_label7.Location = new System.Drawing.Point(7, 192);
            this.custom_label7.Name = "custom_label7";
            this.custom_label7.Size = new System.Drawing.Size(89, 12);
            this.custom_label7.TabIndex = 7;
            this.custom_label7.Text = "Step Time 4(s)";
            // 
            // custom_textBox7
            // 
            this.custom_textBox7.Location = new System.Drawing.Point(175, 189);
            this.custom_textBox7.Name = "custom_textBox7";
            this.custom_textBox7.Size = new System.Drawing.Size(149, 21);
            this.custom_textBox7.TabIndex = 36;
            this.custom_textBox7.Text = "0";
            // 
            // custom_label8
            // 
            this.custom_label8.AutoSize = true;
            this.custom_label8.Location = new System.Drawing.Point(7, 217);
            this.custom_label8.Name = "custom_label8";
            this.custom_label8.Size = new System.Drawing.Size(119, 12);
            this.custom_label8.TabIndex = 8;
            this.custom_label8.Text = "Step Potential 5(V)";
            // 
            // custom_textBox8
            // 
            this.custom_textBox8.Location = new System.Drawing.Point(175, 214);
            this.custom_textBox8.Name = "custom_textBox8";
            this.custom_textBox8.Size = new System.Drawing.Size(149, 21);
            this.custom_textBox8.TabIndex = 37;
            this.custom_textBox8.Text = "0";
            // 
            // custom_label9
            // 
            this.custom_label9.AutoSize = true;
            this.custom_label9.Location = new System.Drawing.Point(7, 242);
            this.custom_label9.Name = "custom_label9";
            this.custom_label9.Size = new System.Drawing.Size(89, 12);
            this.custom_label9.TabIndex = 9;
            this.custom_label9.Text = "Step Time 5(s)";
            // 
            // custom_textBox9
            // 
            this.custom_textBox9.Location = new System.Drawing.Point(175, 239);
            this.custom_textBox9.Name = "custom_textBox9";
            this.custom_textBox9.Size = new System.Drawing.Size(149, 21);
            this.custom_textBox9.TabIndex = 38;
            this.custom_textBox9.Text = "0";
            // 
            // custom_label10
            // 
            this.custom_label10.AutoSize = true;
            this.custom_label10.Location = new System.Drawing.Point(7, 267);
            this.custom_label10.Name = "custom_label10";
            this.custom_label10.Size = new System.Drawing.Size(119, 12);
            this.custom_label10.TabIndex = 10;
            this.custom_label10.Text = "Step Potential 6(V)";
            // 
            // custom_textBox10
            // 
            this.custom_textBox10.Location = new System.Drawing.Point(175, 264);
            this.custom_textBox10.Name = "custom_textBox10";
            this.custom_textBox10.Size = new System.Drawing.Size(149, 21);
            this.custom_textBox10.TabIndex = 39;
            this.custom_textBox10.Text = "0";
            // 
            // custom_label11
            // 
            this.custom_label11.AutoSize = true;
            this.custom_label11.Location = new System.Drawing.Point(7, 292);
            this.custom_label11.Name = "custom_label11";
            this.custom_label11.Size = new System.Drawing.Size(89, 12);
            this.custom_label11.TabIndex = 11;
            this.custom_label11.Text = "Step Time 6(s)";
            // 
            // custom_textBox11
            // 
            this.custom_textBox11.Location = new System.Drawing.Point(175, 289);
            this.custom_textBox11.Name = "custom_textBox11";
            this.custom_textBox11.Size = new System.Drawing.Size(149, 21);
            this.custom_textBox11.TabIndex = 40;
            this.custom_textBox11.Text = "0";
            // 
            // custom_label12
            // 
            this.custom_label12.AutoSize = true;
            this.custom_label12.Location = new System.Drawing.Point(7, 317);
            this.custom_label12.Name = "custom_label12";
            this.custom_label12.Size = new System.Drawing.Size(119, 12);
            this.custom_label12.TabIndex = 12;
            this.custom_label12.Text = "Step Potential 7(V)";
            // 
            // custom_textBox12
            // 
            this.custom_textBox12.Location = new System.Drawing.Point(175, 314);
            this.custom_textBox12.Name = "custom_textBox12";
            this.custom_textBox12.Size = new System.Drawing.Size(149, 21);
            this.custom_textBox12.TabIndex = 41;
            this.custom_textBox12.Text = "0";
            // 
            // custom_label13
            // 
            this.custom_label13.AutoSize = true;
            this.custom_label13.Location = new System.Drawing.Point(7, 342);
            this.custom_label13.Name = "custom_label13";
            this.custom_label13.Size = new System.Drawing.Size(89, 12);
            this.custom_label13.TabIndex = 13;
            this.custom_label13.Text = "Step Time 7(s)";
            // 
            // custom_textBox13
            // 
            this.custom_textBox13.Location = new System.Drawing.Point(175, 339);
            this.custom_textBox13.Name = "custom_textBox13";
            this.custom_textBox13.Size = new System.Drawing.Size(149, 21);
            this.custom_textBox13.TabIndex = 42;
            this.custom_textBox13.Text = "0";
            // 
            // custom_label14
            // 
            this.custom_label14.AutoSize = true;
            this.custom_label14.Location = new System.Drawing.Point(7, 367);
            this.custom_label14.Name = "custom_label14";
            this.custom_label14.Size = new System.Drawing.Size(119, 12);
            this.custom_label14.TabIndex = 14;
            this.custom_label14.Text = "Step Potential 8(V)";
            // 
            // custom_textBox14
            // 
            this.custom_textBox14.Location = new System.Drawing.Point(175, 364);
            this.custom_textBox14.Name = "custom_textBox14";
            this.custom_textBox14.Size = new System.Drawing.Size(149, 21);
            this.custom_textBox14.TabIndex = 43;
            this.custom_textBox14.Text = "0";
            // 
            // custom_label15
            // 
            this.custom_label15.AutoSize = true;
            this.custom_label15.Location = new System.Drawing.Point(360, 17);
            this.custom_label15.Name = "custom_label15";
            this.custom_label15.Size = new System.Drawing.Size(89, 12);
            this.custom_label15.TabIndex = 15;
            this.custom_label15.Text = "Step Time 8(s)";
            // 
            // custom_textBox15
            // 
            this.custom_textBox15.Location = new System.Drawing.Point(540, 14);
            this.custom_textBox15.Name = "custom_textBox15";
            this.custom_textBox15.Size = new System.Drawing.Size(149, 21);
            this.custom_textBox15.TabIndex = 44;
            this.custom_textBox15.Text = "0";
            // 
            // custom_label16
            // 
            this.custom_label16.AutoSize = true;
            this.custom_label16.Location = new System.Drawing.Point(360, 42);
            this.custom_label16.Name = "custom_label16";
            this.custom_label16.Size = new System.Drawing.Size(119, 12);
            this.custom_label16.TabIndex = 16;
            this.custom_label16.Text = "Step Potential 9(V)";
            // 
            // custom_textBox16
            // 
            this.custom_textBox16.Location = new System.Drawing.Point(540, 39);
            this.custom_textBox16.Name = "custom_textBox16";
            this.custom_textBox16.Size = new System.Drawing.Size(149, 21);
            this.custom_textBox16.TabIndex = 45;
            this.custom_textBox16.Text = "0";
            // 
            // custom_label17
            // 
            this.custom_label17.AutoSize = true;
            this.custom_label17.Location = new System.Drawing.Point(360, 67);
            this.custom_label17.Name = "custom_label17";
            this.custom_label17.Size = new System.Drawing.Size(89, 12);
            this.custom_label17.TabIndex = 17;
            this.custom_label17.Text = "Step Time 9(s)";
            // 
            // custom_textBox17
            // 
            this.custom_textBox17.Location = new System.Drawing.Point(540, 64);
            this.custom_textBox17.Name = "custom_textBox17";
            this.custom_textBox17.Size = new System.Drawing.Size(149, 21);
            this.custom_textBox17.TabIndex = 46;
            this.custom_textBox17.Text = "0";
            // 
            // custom_label18
            // 
            this.custom_label18.AutoSize = true;
            this.custom_label18.Location = new System.Drawing.Point(360, 92);
            this.custom_label18.Name = "custom_label18";
            this.custom_label18.Size = new System.Drawing.Size(125, 12);
            this.custom_label18.TabIndex = 18;
            this.custom_label18.Text = "Step Potential 10(V)";
            // 
            // custom_textBox18
            // 
            this.custom_textBox18.Location = new System.Drawing.Point(540, 89);
            this.custom_textBox18.Name = "custom_textBox18";
            this.custom_textBox18.Size = new System.Drawing.Size(149, 21);
            this.custom_textBox18.TabIndex = 47;
            this.custom_textBox18.Text = "0";
            // 
            // custom_label19
            // 
            this.custom_label19.AutoSize = true;
            this.custom_label19.Location = new System.Drawing.Point(360, 117);
            this.custom_label19.Name = "custom_label19";
            this.custom_label19.Size = new System.Drawing.Size(95, 12);
            this.custom_label19.TabIndex = 19;
            this.custom_label19.Text = "Step Time 10(s)";
            // 
            // custom_textBox19
            // 
            this.custom_textBox19.Location = new System.Drawing.Point(540, 114);
            this.custom_textBox19.Name = "custom_textBox19";
            this.custom_textBox19.Size = new System.Drawing.Size(149, 21);
            this.custom_textBox19.TabIndex = 48;
            this.custom_textBox19.Text = "0";
            // 
            // custom_label20
            // 
            this.custom_label20.AutoSize = true;
            this.custom_label20.Location = new System.Drawing.Point(360, 142);
            this.custom_label20.Name = "custom_label20";
            this.custom_label20.Size = new System.Drawing.Size(125, 12);
            this.custom_label20.TabIndex = 20;
            this.custom_label20.Text = "Step Potential 11(V)";
            // 
            // custom_textBox20
            // 
            this.custom_textBox20.Location = new System.Drawing.Point(540, 139);
            this.custom_textBox20.Name = "custom_textBox20";
            this.custom_textBox20.Size = new System.Drawing.Size(149, 21);
            this.custom_textBox20.TabIndex = 49;
            this.custom_textBox20.Text = "0";
            // 
            // custom_label21
            // 
            this.custom_label21.AutoSize = true;
            this.custom_label21.Location = new System.Drawing.Point(360, 167);
            this.custom_label21.Name = "custom_label21";
            this.custom_label21.Size = new System.Drawing.Size(95, 12);
            this.custom_label21.TabIndex = 21;
            this.custom_label21.Text = "Step Time 11(s)";
            // 
            // custom_textBox21
            // 
            this.custom_textBox21.Location = new System.Drawing.Point(540, 164);
            this.custom_textBox21.Name = "custom_textBox21";
            this.custom_textBox21.Size = new System.Drawing.Size(149, 21);
            this.custom_textBox21.TabIndex = 50;
            this.custom_textBox21.Text = "0";
            // 
            // custom_label22
            // 
            this.custom_label22.AutoSize = true;
            this.custom_label22.Location = new System.Drawing.Point(360, 192);
            this.custom_label22.Name = "custom_label22";
            this.custom_label22.Size = new System.Drawing.Size(125, 12);
            this.custom_label22.TabIndex = 22;
            this.custom_label22.Text = "Step Potential 12(V)";
            // 
            // custom_textBox22
            // 
            this.custom_textBox22.Location = new System.Drawing.Point(540, 189);
            this.custom_textBox22.Name = "custom_textBox22";
            this.custom_textBox22.Size = new System.Drawing.Size(149, 21);
            this.custom_textBox22.TabIndex = 51;
            this.custom_textBox22.Text = "0";
            // 
            // custom_label23
            // 
            this.custom_label23.AutoSize = true;
            this.custom_label23.Location = new System.Drawing.Point(360, 217);
            this.custom_label23.Name = "custom_label23";
            this.custom_label23.Size = new System.Drawing.Size(95, 12);
            this.custom_label23.TabIndex = 23;
            this.custom_label23.Text = "Step Time 12(s)";
            // 
            // custom_textBox23
            // 
            this.custom_textBox23.Location = new System.Drawing.Point(540, 214);
            this.custom_textBox23.Name = "custom_textBox23";
            this.custom_textBox23.Size = new System.Drawing.Size(149, 21);
            this.custom_textBox23.TabIndex = 52;
            this.custom_textBox23.Text = "0";
            // 
            // custom_label24
            // 
            this.custom_label24.AutoSize = true;
            this.custom_label24.Location = new System.Drawing.Point(360, 242);
            this.custom_label24.Name = "custom_label24";
            this.custom_label24.Size = new System.Drawing.Size(125, 12);
            this.custom_label24.TabIndex = 24;
            this.custom_label24.Text = "Initial Potential(V)";
            // 
            // custom_textBox24
            // 
            this.custom_textBox24.Location = new System.Drawing.Point(540, 239);
            this.custom_textBox24.Name = "custom_textBox24";
            this.custom_textBox24.Size = new System.Drawing.Size(149, 21);
            this.custom_textBox24.TabIndex = 53;
            this.custom_textBox24.Text = "0";
            // 
            // custom_label25
            // 
            this.custom_label25.AutoSize = true;
            this.custom_label25.Location = new System.Drawing.Point(360, 267);
            this.custom_label25.Name = "custom_label25";
            this.custom_label25.Size = new System.Drawing.Size(101, 12);
            this.custom_label25.TabIndex = 25;
            this.custom_label25.Text = "Number of Cycles";
            // 
            // custom_textBox25
            // 
            this.custom_textBox25.Location = new System.Drawing.Point(540, 264);
            this.custom_textBox25.Name = "custom_textBox25";
            this.custom_textBox25.Size = new System.Drawing.Size(149, 21);
            this.custom_textBox25.TabIndex = 54;
            this.custom_textBox25.Text = "1";
            // 
            // custom_label26
            // 
            this.custom_label26.AutoSize = true;
            this.custom_label26.Location = new System.Drawing.Point(360, 292);
            this.custom_label26.Name = "custom_label26";
            this.custom_label26.Size = new System.Drawing.Size(113, 12);
            this.custom_label26.TabIndex = 26;
            this.custom_label26.Text = "Sample Interval(V)";
            // 
            // custom_textBox26
            // 
            this.custom_textBox26.Location = new System.Drawing.Point(540, 289);
            this.custom_textBox26.Name = "custom_textBox26";
            this.custom_textBox26.Size = new System.Drawing.Size(149, 21);
            this.custom_textBox26.TabIndex = 55;
            this.custom_textBox26.Text = "0.001";
            // 
            // custom_label27
            // 
            this.custom_label27.AutoSize = true;
            this.custom_label27.Location = new System.Drawing.Point(360, 317);
            this.custom_label27.Name = "custom_label27";
            this.custom_label27.Size = new System.Drawing.Size(83, 12);
            this.custom_label27.TabIndex = 27;
            this.custom_label27.Text = "Quiet Time(s)";
            // 
            // custom_textBox27
            // 
            this.custom_textBox27.Location = new System.Drawing.Point(540, 314);
            this.custom_textBox27.Name = "custom_textBox27";
            this.custom_textBox27.Size = new System.Drawing.Size(149, 21);
            this.custom_textBox27.TabIndex = 56;
            this.custom_textBox27.Text = "1";
            // 
            // custom_label28
            // 
            this.custom_label28.AutoSize = true;
            this.custom_label28.Location = new System.Drawing.Point(360, 342);
            this.custom_label28.Name = "custom_label28";
            this.custom_label28.Size = new System.Drawing.Size(71, 12);
            this.custom_label28.TabIndex = 28;
            this.custom_label28.Text = "Sensitivity";
            // 
            // custom_comboBox28
            // 
            this.custom_comboBox28.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.custom_comboBox28.Items.AddRange(new object[] {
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
            this.custom_comboBox28.Location = new System.Drawing.Point(540, 339);
            this.custom_comboBox28.Name = "custom_comboBox28";
            this.custom_comboBox28.Size = new System.Drawing.Size(149, 20);
            this.custom_comboBox28.TabIndex = 57;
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
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(712, 534);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Filter";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // listBox5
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
            this.listBox5.Location = new System.Drawing.Point(568, 179);
            this.listBox5.Name = "listBox5";
            this.listBox5.Size = new System.Drawing.Size(91, 172);
            this.listBox5.TabIndex = 9;
            // 
            // listBox4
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
            this.listBox4.Location = new System.Drawing.Point(434, 179);
            this.listBox4.Name = "listBox4";
            this.listBox4.Size = new System.Drawing.Size(91, 172);
            this.listBox4.TabIndex = 8;
            // 
            // listBox3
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
            this.listBox3.Location = new System.Drawing.Point(299, 179);
            this.listBox3.Name = "listBox3";
            this.listBox3.Size = new System.Drawing.Size(91, 172);
            this.listBox3.TabIndex = 7;
            // 
            // listBox2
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
            this.listBox2.Location = new System.Drawing.Point(164, 179);
            this.listBox2.Name = "listBox2";
            this.listBox2.Size = new System.Drawing.Size(91, 172);
            this.listBox2.TabIndex = 6;
            // 
            // listBox1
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
            this.listBox1.Location = new System.Drawing.Point(29, 179);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(91, 172);
            this.listBox1.TabIndex = 5;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(568, 132);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(107, 12);
            this.label19.TabIndex = 4;
            this.label19.Text = "WE2 Signal Filter";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(438, 132);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(95, 12);
            this.label18.TabIndex = 3;
            this.label18.Text = "WE2 Conv Filter";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(295, 132);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(107, 12);
            this.label17.TabIndex = 2;
            this.label17.Text = "WE1 Signal Filter";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(164, 132);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(95, 12);
            this.label16.TabIndex = 1;
            this.label16.Text = "WE1 Conv Filter";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(27, 132);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(101, 12);
            this.label15.TabIndex = 0;
            this.label15.Text = "Potential Filter";
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(429, 574);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 4;
            this.button2.Text = "CANCEL";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(214, 574);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 3;
            this.button1.Text = "OK";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.pictureBox1);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(712, 534);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Description";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::SECMGUI.Properties.Resources.mps;
            this.pictureBox1.Location = new System.Drawing.Point(6, 6);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(625, 402);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // MPSForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(721, 606);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.tabControl1);
            this.MaximizeBox = false;
            this.Name = "MPSForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Multi Potential Step";
            this.Load += new System.EventHandler(this.MPSForm_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TabPage tabPage2;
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
        private System.Windows.Forms.ComboBox custom_comboBox28;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton radioButton4;
        private System.Windows.Forms.RadioButton radioButton3;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.RadioButton radioButton0;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.TextBox textBox11;
        private System.Windows.Forms.TextBox textBox10;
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
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.PictureBox pictureBox1;
    }
}
