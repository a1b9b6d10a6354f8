using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SECMGUI
{
    /*
     * Defines a form which allows the user to enter parameters used for a MCS
     * experiment.
    */
    partial class MCSForm : System.Windows.Forms.Form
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
            this.custom_textBox28 = new System.Windows.Forms.TextBox();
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
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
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
            this.tabControl1.Size = new System.Drawing.Size(720, 607);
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
            this.tabPage1.Size = new System.Drawing.Size(712, 581);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Work Electrode";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.checkBox1);
            this.groupBox3.Location = new System.Drawing.Point(359, 423);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(346, 61);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "SWAP WE1/WE2";
            this.groupBox3.Visible = false;
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(129, 22);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(114, 18);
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
            this.groupBox2.Location = new System.Drawing.Point(6, 423);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(346, 154);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Visible = false;
            // 
            // radioButton4
            // 
            this.radioButton4.AutoSize = true;
            this.radioButton4.Location = new System.Drawing.Point(191, 128);
            this.radioButton4.Name = "radioButton4";
            this.radioButton4.Size = new System.Drawing.Size(127, 18);
            this.radioButton4.TabIndex = 10;
            this.radioButton4.Text = "Open Circuit Potential";
            this.radioButton4.UseVisualStyleBackColor = true;
            this.radioButton4.Click += new System.EventHandler(this.radioButton4_Click);
            // 
            // radioButton3
            // 
            this.radioButton3.AutoSize = true;
            this.radioButton3.Location = new System.Drawing.Point(191, 100);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.Size = new System.Drawing.Size(102, 18);
            this.radioButton3.TabIndex = 9;
            this.radioButton3.Text = "Difference Scan";
            this.radioButton3.UseVisualStyleBackColor = true;
            this.radioButton3.Click += new System.EventHandler(this.radioButton3_Click);
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Location = new System.Drawing.Point(191, 72);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(50, 18);
            this.radioButton2.TabIndex = 8;
            this.radioButton2.Text = "Scan";
            this.radioButton2.UseVisualStyleBackColor = true;
            this.radioButton2.Click += new System.EventHandler(this.radioButton2_Click);
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Location = new System.Drawing.Point(191, 43);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(111, 18);
            this.radioButton1.TabIndex = 7;
            this.radioButton1.Text = "Constant Potential";
            this.radioButton1.UseVisualStyleBackColor = true;
            this.radioButton1.Click += new System.EventHandler(this.radioButton1_Click);
            // 
            // radioButton0
            // 
            this.radioButton0.AutoSize = true;
            this.radioButton0.Checked = true;
            this.radioButton0.Location = new System.Drawing.Point(191, 15);
            this.radioButton0.Name = "radioButton0";
            this.radioButton0.Size = new System.Drawing.Size(39, 18);
            this.radioButton0.TabIndex = 6;
            this.radioButton0.TabStop = true;
            this.radioButton0.Text = "Off";
            this.radioButton0.UseVisualStyleBackColor = true;
            this.radioButton0.Click += new System.EventHandler(this.radioButton0_Click);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(6, 108);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(54, 13);
            this.label13.TabIndex = 5;
            this.label13.Text = "Sensitivity";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(6, 73);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(100, 13);
            this.label12.TabIndex = 4;
            this.label12.Text = "Difference Potential";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(6, 35);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(93, 13);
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
            this.comboBox1.Location = new System.Drawing.Point(132, 105);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(57, 21);
            this.comboBox1.TabIndex = 2;
            // 
            // textBox11
            // 
            this.textBox11.Enabled = false;
            this.textBox11.Location = new System.Drawing.Point(132, 69);
            this.textBox11.Name = "textBox11";
            this.textBox11.Size = new System.Drawing.Size(57, 20);
            this.textBox11.TabIndex = 1;
            this.textBox11.Text = "0.";
            // 
            // textBox10
            // 
            this.textBox10.Enabled = false;
            this.textBox10.Location = new System.Drawing.Point(132, 35);
            this.textBox10.Name = "textBox10";
            this.textBox10.Size = new System.Drawing.Size(57, 20);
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
            this.groupBox1.Controls.Add(this.custom_textBox28);
            this.groupBox1.Location = new System.Drawing.Point(6, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(699, 423);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "WE1";
            // 
            // custom_label0
            // 
            this.custom_label0.AutoSize = true;
            this.custom_label0.Location = new System.Drawing.Point(7, 18);
            this.custom_label0.Name = "custom_label0";
            this.custom_label0.Size = new System.Drawing.Size(88, 13);
            this.custom_label0.TabIndex = 0;
            this.custom_label0.Text = "Step Current 1(A)";
            // 
            // custom_textBox0
            // 
            this.custom_textBox0.Location = new System.Drawing.Point(175, 15);
            this.custom_textBox0.Name = "custom_textBox0";
            this.custom_textBox0.Size = new System.Drawing.Size(149, 20);
            this.custom_textBox0.TabIndex = 29;
            this.custom_textBox0.Text = "0";
            // 
            // custom_label1
            // 
            this.custom_label1.AutoSize = true;
            this.custom_label1.Location = new System.Drawing.Point(7, 46);
            this.custom_label1.Name = "custom_label1";
            this.custom_label1.Size = new System.Drawing.Size(75, 13);
            this.custom_label1.TabIndex = 1;
            this.custom_label1.Text = "Step Time 1(s)";
            // 
            // custom_textBox1
            // 
            this.custom_textBox1.Location = new System.Drawing.Point(175, 42);
            this.custom_textBox1.Name = "custom_textBox1";
            this.custom_textBox1.Size = new System.Drawing.Size(149, 20);
            this.custom_textBox1.TabIndex = 30;
            this.custom_textBox1.Text = "0";
            // 
            // custom_label2
            // 
            this.custom_label2.AutoSize = true;
            this.custom_label2.Location = new System.Drawing.Point(7, 73);
            this.custom_label2.Name = "custom_label2";
            this.custom_label2.Size = new System.Drawing.Size(88, 13);
            this.custom_label2.TabIndex = 2;
            this.custom_label2.Text = "Step Current 2(A)";
            // 
            // custom_textBox2
            // 
            this.custom_textBox2.Location = new System.Drawing.Point(175, 69);
            this.custom_textBox2.Name = "custom_textBox2";
            this.custom_textBox2.Size = new System.Drawing.Size(149, 20);
            this.custom_textBox2.TabIndex = 31;
            this.custom_textBox2.Text = "0";
            // 
            // custom_label3
            // 
            this.custom_label3.AutoSize = true;
            this.custom_label3.Location = new System.Drawing.Point(7, 100);
            this.custom_label3.Name = "custom_label3";
            this.custom_label3.Size = new System.Drawing.Size(75, 13);
            this.custom_label3.TabIndex = 3;
            this.custom_label3.Text = "Step Time 2(s)";
            // 
            // custom_textBox3
            // 
            this.custom_textBox3.Location = new System.Drawing.Point(175, 96);
            this.custom_textBox3.Name = "custom_textBox3";
            this.custom_textBox3.Size = new System.Drawing.Size(149, 20);
            this.custom_textBox3.TabIndex = 32;
            this.custom_textBox3.Text = "0";
            // 
            // custom_label4
            // 
            this.custom_label4.AutoSize = true;
            this.custom_label4.Location = new System.Drawing.Point(7, 127);
            this.custom_label4.Name = "custom_label4";
            this.custom_label4.Size = new System.Drawing.Size(88, 13);
            this.custom_label4.TabIndex = 4;
            this.custom_label4.Text = "Step Current 3(A)";
            // 
            // custom_textBox4
            // 
            this.custom_textBox4.Location = new System.Drawing.Point(175, 124);
            this.custom_textBox4.Name = "custom_textBox4";
            this.custom_textBox4.Size = new System.Drawing.Size(149, 20);
            this.custom_textBox4.TabIndex = 33;
            this.custom_textBox4.Text = "0";
            // 
            // custom_label5
            // 
            this.custom_label5.AutoSize = true;
            this.custom_label5.Location = new System.Drawing.Point(7, 154);
            this.custom_label5.Name = "custom_label5";
            this.custom_label5.Size = new System.Drawing.Size(75, 13);
            this.custom_label5.TabIndex = 5;
            this.custom_label5.Text = "Step Time 3(s)";
            // 
            // custom_textBox5
            // 
            this.custom_textBox5.Location = new System.Drawing.Point(175, 151);
            this.custom_textBox5.Name = "custom_textBox5";
            this.custom_textBox5.Size = new System.Drawing.Size(149, 20);
            this.custom_textBox5.TabIndex = 34;
            this.custom_textBox5.Text = "0";
            // 
            // custom_label6
            // 
            this.custom_label6.AutoSize = true;
            this.custom_label6.Location = new System.Drawing.Point(7, 181);
            this.custom_label6.Name = "custom_label6";
            this.custom_label6.Size = new System.Drawing.Size(88, 13);
            this.custom_label6.TabIndex = 6;
            this.custom_label6.Text = "Step Current 4(A)";
            // 
            // custom_textBox6
            // 
            this.custom_textBox6.Location = new System.Drawing.Point(175, 178);
            this.custom_textBox6.Name = "custom_textBox6";
            this.custom_textBox6.Size = new System.Drawing.Size(149, 20);
            this.custom_textBox6.TabIndex = 35;
            this.custom_textBox6.Text = "0";
            // 
            // custom_label7
            // 
            this.custom_label7.AutoSize = true;
            this.custom_label7.Location = new System.Drawing.Point(7, 208);
            this.custom_label7.Name = "custom_label7";
            this.custom_label7.Size = new System.Drawing.Size(75, 13);
            this.custom_label7.TabIndex = 7;
            this.custom_label7.Text = "Step Time 4(s)";
            // 
            // custom_textBox7
            // 
            this.custom_textBox7.Location = new System.Drawing.Point(175, 205);
            this.custom_textBox7.Name = "custom_textBox7";
            this.custom_textBox7.Size = new System.Drawing.Size(149, 20);
            this.custom_textBox7.TabIndex = 36;
            this.custom_textBox7.Text = "0";
            // 
            // custom_label8
            // 
            this.custom_label8.AutoSize = true;
            this.custom_label8.Location = new System.Drawing.Point(7, 235);
            this.custom_label8.Name = "custom_label8";
            this.custom_label8.Size = new System.Drawing.Size(88, 13);
            this.custom_label8.TabIndex = 8;
            this.custom_label8.Text = "Step Current 5(A)";
            // 
            // custom_textBox8
            // 
            this.custom_textBox8.Location = new System.Drawing.Point(175, 232);
            this.custom_textBox8.Name = "custom_textBox8";
            this.custom_textBox8.Size = new System.Drawing.Size(149, 20);
            this.custom_textBox8.TabIndex = 37;
            this.custom_textBox8.Text = "0";
            // 
            // custom_label9
            // 
            this.custom_label9.AutoSize = true;
            this.custom_label9.Location = new System.Drawing.Point(7, 262);
            this.custom_label9.Name = "custom_label9";
            this.custom_label9.Size = new System.Drawing.Size(75, 13);
            this.custom_label9.TabIndex = 9;
            this.custom_label9.Text = "Step Time 5(s)";
            // 
            // custom_textBox9
            // 
            this.custom_textBox9.Location = new System.Drawing.Point(175, 259);
            this.custom_textBox9.Name = "custom_textBox9";
            this.custom_textBox9.Size = new System.Drawing.Size(149, 20);
            this.custom_textBox9.TabIndex = 38;
            this.custom_textBox9.Text = "0";
            // 
            // custom_label10
            // 
            this.custom_label10.AutoSize = true;
            this.custom_label10.Location = new System.Drawing.Point(7, 289);
            this.custom_label10.Name = "custom_label10";
            this.custom_label10.Size = new System.Drawing.Size(88, 13);
            this.custom_label10.TabIndex = 10;
            this.custom_label10.Text = "Step Current 6(A)";
            // 
            // custom_textBox10
            // 
            this.custom_textBox10.Location = new System.Drawing.Point(175, 286);
            this.custom_textBox10.Name = "custom_textBox10";
            this.custom_textBox10.Size = new System.Drawing.Size(149, 20);
            this.custom_textBox10.TabIndex = 39;
            this.custom_textBox10.Text = "0";
            // 
            // custom_label11
            // 
            this.custom_label11.AutoSize = true;
            this.custom_label11.Location = new System.Drawing.Point(7, 316);
            this.custom_label11.Name = "custom_label11";
            this.custom_label11.Size = new System.Drawing.Size(75, 13);
            this.custom_label11.TabIndex = 11;
            this.custom_label11.Text = "Step Time 6(s)";
            // 
            // custom_textBox11
            // 
            this.custom_textBox11.Location = new System.Drawing.Point(175, 313);
            this.custom_textBox11.Name = "custom_textBox11";
            this.custom_textBox11.Size = new System.Drawing.Size(149, 20);
            this.custom_textBox11.TabIndex = 40;
            this.custom_textBox11.Text = "0";
            // 
            // custom_label12
            // 
            this.custom_label12.AutoSize = true;
            this.custom_label12.Location = new System.Drawing.Point(7, 343);
            this.custom_label12.Name = "custom_label12";
            this.custom_label12.Size = new System.Drawing.Size(88, 13);
            this.custom_label12.TabIndex = 12;
            this.custom_label12.Text = "Step Current 7(A)";
            // 
            // custom_textBox12
            // 
            this.custom_textBox12.Location = new System.Drawing.Point(175, 340);
            this.custom_textBox12.Name = "custom_textBox12";
            this.custom_textBox12.Size = new System.Drawing.Size(149, 20);
            this.custom_textBox12.TabIndex = 41;
            this.custom_textBox12.Text = "0";
            // 
            // custom_label13
            // 
            this.custom_label13.AutoSize = true;
            this.custom_label13.Location = new System.Drawing.Point(7, 371);
            this.custom_label13.Name = "custom_label13";
            this.custom_label13.Size = new System.Drawing.Size(75, 13);
            this.custom_label13.TabIndex = 13;
            this.custom_label13.Text = "Step Time 7(s)";
            // 
            // custom_textBox13
            // 
            this.custom_textBox13.Location = new System.Drawing.Point(175, 367);
            this.custom_textBox13.Name = "custom_textBox13";
            this.custom_textBox13.Size = new System.Drawing.Size(149, 20);
            this.custom_textBox13.TabIndex = 42;
            this.custom_textBox13.Text = "0";
            // 
            // custom_label14
            // 
            this.custom_label14.AutoSize = true;
            this.custom_label14.Location = new System.Drawing.Point(7, 398);
            this.custom_label14.Name = "custom_label14";
            this.custom_label14.Size = new System.Drawing.Size(88, 13);
            this.custom_label14.TabIndex = 14;
            this.custom_label14.Text = "Step Current 8(A)";
            // 
            // custom_textBox14
            // 
            this.custom_textBox14.Location = new System.Drawing.Point(175, 394);
            this.custom_textBox14.Name = "custom_textBox14";
            this.custom_textBox14.Size = new System.Drawing.Size(149, 20);
            this.custom_textBox14.TabIndex = 43;
            this.custom_textBox14.Text = "0";
            // 
            // custom_label15
            // 
            this.custom_label15.AutoSize = true;
            this.custom_label15.Location = new System.Drawing.Point(360, 18);
            this.custom_label15.Name = "custom_label15";
            this.custom_label15.Size = new System.Drawing.Size(75, 13);
            this.custom_label15.TabIndex = 15;
            this.custom_label15.Text = "Step Time 8(s)";
            // 
            // custom_textBox15
            // 
            this.custom_textBox15.Location = new System.Drawing.Point(540, 15);
            this.custom_textBox15.Name = "custom_textBox15";
            this.custom_textBox15.Size = new System.Drawing.Size(149, 20);
            this.custom_textBox15.TabIndex = 44;
            this.custom_textBox15.Text = "0";
            // 
            // custom_label16
            // 
            this.custom_label16.AutoSize = true;
            this.custom_label16.Location = new System.Drawing.Point(360, 46);
            this.custom_label16.Name = "custom_label16";
            this.custom_label16.Size = new System.Drawing.Size(88, 13);
            this.custom_label16.TabIndex = 16;
            this.custom_label16.Text = "Step Current 9(A)";
            // 
            // custom_textBox16
            // 
            this.custom_textBox16.Location = new System.Drawing.Point(540, 42);
            this.custom_textBox16.Name = "custom_textBox16";
            this.custom_textBox16.Size = new System.Drawing.Size(149, 20);
            this.custom_textBox16.TabIndex = 45;
            this.custom_textBox16.Text = "0";
            // 
            // custom_label17
            // 
            this.custom_label17.AutoSize = true;
            this.custom_label17.Location = new System.Drawing.Point(360, 73);
            this.custom_label17.Name = "custom_label17";
            this.custom_label17.Size = new System.Drawing.Size(75, 13);
            this.custom_label17.TabIndex = 17;
            this.custom_label17.Text = "Step Time 9(s)";
            // 
            // custom_textBox17
            // 
            this.custom_textBox17.Location = new System.Drawing.Point(540, 69);
            this.custom_textBox17.Name = "custom_textBox17";
            this.custom_textBox17.Size = new System.Drawing.Size(149, 20);
            this.custom_textBox17.TabIndex = 46;
            this.custom_textBox17.Text = "0";
            // 
            // custom_label18
            // 
            this.custom_label18.AutoSize = true;
            this.custom_label18.Location = new System.Drawing.Point(360, 102);
            this.custom_label18.Name = "custom_label18";
            this.custom_label18.Size = new System.Drawing.Size(94, 13);
            this.custom_label18.TabIndex = 18;
            this.custom_label18.Text = "Step Current 10(A)";
            // 
            // custom_textBox18
            // 
            this.custom_textBox18.Location = new System.Drawing.Point(540, 96);
            this.custom_textBox18.Name = "custom_textBox18";
            this.custom_textBox18.Size = new System.Drawing.Size(149, 20);
            this.custom_textBox18.TabIndex = 47;
            this.custom_textBox18.Text = "0";
            // 
            // custom_label19
            // 
            this.custom_label19.AutoSize = true;
            this.custom_label19.Location = new System.Drawing.Point(360, 127);
            this.custom_label19.Name = "custom_label19";
            this.custom_label19.Size = new System.Drawing.Size(81, 13);
            this.custom_label19.TabIndex = 19;
            this.custom_label19.Text = "Step Time 10(s)";
            // 
            // custom_textBox19
            // 
            this.custom_textBox19.Location = new System.Drawing.Point(540, 124);
            this.custom_textBox19.Name = "custom_textBox19";
            this.custom_textBox19.Size = new System.Drawing.Size(149, 20);
            this.custom_textBox19.TabIndex = 48;
            this.custom_textBox19.Text = "0";
            // 
            // custom_label20
            // 
            this.custom_label20.AutoSize = true;
            this.custom_label20.Location = new System.Drawing.Point(360, 154);
            this.custom_label20.Name = "custom_label20";
            this.custom_label20.Size = new System.Drawing.Size(94, 13);
            this.custom_label20.TabIndex = 20;
            this.custom_label20.Text = "Step Current 11(A)";
            // 
            // custom_textBox20
            // 
            this.custom_textBox20.Location = new System.Drawing.Point(540, 151);
            this.custom_textBox20.Name = "custom_textBox20";
            this.custom_textBox20.Size = new System.Drawing.Size(149, 20);
            this.custom_textBox20.TabIndex = 49;
            this.custom_textBox20.Text = "0";
            // 
            // custom_label21
            // 
            this.custom_label21.AutoSize = true;
            this.custom_label21.Location = new System.Drawing.Point(360, 181);
            this.custom_label21.Name = "custom_label21";
            this.custom_label21.Size = new System.Drawing.Size(81, 13);
            this.custom_label21.TabIndex = 21;
            this.custom_label21.Text = "Step Time 11(s)";
            // 
            // custom_textBox21
            // 
            this.custom_textBox21.Location = new System.Drawing.Point(540, 178);
            this.custom_textBox21.Name = "custom_textBox21";
            this.custom_textBox21.Size = new System.Drawing.Size(149, 20);
            this.custom_textBox21.TabIndex = 50;
            this.custom_textBox21.Text = "0";
            // 
            // custom_label22
            // 
            this.custom_label22.AutoSize = true;
            this.custom_label22.Location = new System.Drawing.Point(360, 208);
            this.custom_label22.Name = "custom_label22";
            this.custom_label22.Size = new System.Drawing.Size(94, 13);
            this.custom_label22.TabIndex = 22;
            this.custom_label22.Text = "Step Current 12(A)";
            // 
            // custom_textBox22
            // 
            this.custom_textBox22.Location = new System.Drawing.Point(540, 205);
            this.custom_textBox22.Name = "custom_textBox22";
            this.custom_textBox22.Size = new System.Drawing.Size(149, 20);
            this.custom_textBox22.TabIndex = 51;
            this.custom_textBox22.Text = "0";
            // 
            // custom_label23
            // 
            this.custom_label23.AutoSize = true;
            this.custom_label23.Location = new System.Drawing.Point(360, 235);
            this.custom_label23.Name = "custom_label23";
            this.custom_label23.Size = new System.Drawing.Size(81, 13);
            this.custom_label23.TabIndex = 23;
            this.custom_label23.Text = "Step Time 12(s)";
            // 
            // custom_textBox23
            // 
            this.custom_textBox23.Location = new System.Drawing.Point(540, 232);
            this.custom_textBox23.Name = "custom_textBox23";
            this.custom_textBox23.Size = new System.Drawing.Size(149, 20);
            this.custom_textBox23.TabIndex = 52;
            this.custom_textBox23.Text = "0";
            // 
            // custom_label24
            // 
            this.custom_label24.AutoSize = true;
            this.custom_label24.Location = new System.Drawing.Point(360, 262);
            this.custom_label24.Name = "custom_label24";
            this.custom_label24.Size = new System.Drawing.Size(90, 13);
            this.custom_label24.TabIndex = 24;
            this.custom_label24.Text = "Number of Cycles";
            // 
            // custom_textBox24
            // 
            this.custom_textBox24.Location = new System.Drawing.Point(540, 259);
            this.custom_textBox24.Name = "custom_textBox24";
            this.custom_textBox24.Size = new System.Drawing.Size(149, 20);
            this.custom_textBox24.TabIndex = 53;
            this.custom_textBox24.Text = "1";
            // 
            // custom_label25
            // 
            this.custom_label25.AutoSize = true;
            this.custom_label25.Location = new System.Drawing.Point(360, 289);
            this.custom_label25.Name = "custom_label25";
            this.custom_label25.Size = new System.Drawing.Size(93, 13);
            this.custom_label25.TabIndex = 25;
            this.custom_label25.Text = "Sample Interval(V)";
            // 
            // custom_textBox25
            // 
            this.custom_textBox25.Location = new System.Drawing.Point(540, 286);
            this.custom_textBox25.Name = "custom_textBox25";
            this.custom_textBox25.Size = new System.Drawing.Size(149, 20);
            this.custom_textBox25.TabIndex = 54;
            this.custom_textBox25.Text = "0.001";
            // 
            // custom_label26
            // 
            this.custom_label26.AutoSize = true;
            this.custom_label26.Location = new System.Drawing.Point(360, 316);
            this.custom_label26.Name = "custom_label26";
            this.custom_label26.Size = new System.Drawing.Size(69, 13);
            this.custom_label26.TabIndex = 26;
            this.custom_label26.Text = "Quiet Time(s)";
            // 
            // custom_textBox26
            // 
            this.custom_textBox26.Location = new System.Drawing.Point(540, 313);
            this.custom_textBox26.Name = "custom_textBox26";
            this.custom_textBox26.Size = new System.Drawing.Size(149, 20);
            this.custom_textBox26.TabIndex = 55;
            this.custom_textBox26.Text = "0";
            // 
            // custom_label27
            // 
            this.custom_label27.AutoSize = true;
            this.custom_label27.Location = new System.Drawing.Point(360, 343);
            this.custom_label27.Name = "custom_label27";
            this.custom_label27.Size = new System.Drawing.Size(110, 13);
            this.custom_label27.TabIndex = 27;
            this.custom_label27.Text = "High Limit Potential(V)";
            // 
            // custom_textBox27
            // 
            this.custom_textBox27.Location = new System.Drawing.Point(540, 340);
            this.custom_textBox27.Name = "custom_textBox27";
            this.custom_textBox27.Size = new System.Drawing.Size(149, 20);
            this.custom_textBox27.TabIndex = 56;
            this.custom_textBox27.Text = "5";
            // 
            // custom_label28
            // 
            this.custom_label28.AutoSize = true;
            this.custom_label28.Location = new System.Drawing.Point(360, 371);
            this.custom_label28.Name = "custom_label28";
            this.custom_label28.Size = new System.Drawing.Size(108, 13);
            this.custom_label28.TabIndex = 28;
            this.custom_label28.Text = "Low Limit Potential(V)";
            // 
            // custom_textBox28
            // 
            this.custom_textBox28.Location = new System.Drawing.Point(540, 367);
            this.custom_textBox28.Name = "custom_textBox28";
            this.custom_textBox28.Size = new System.Drawing.Size(149, 20);
            this.custom_textBox28.TabIndex = 57;
            this.custom_textBox28.Text = "-5";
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
            this.tabPage2.Size = new System.Drawing.Size(712, 581);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Filter";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // listBox5
            // 
            this.listBox5.FormattingEnabled = true;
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
            this.listBox5.Location = new System.Drawing.Point(568, 194);
            this.listBox5.Name = "listBox5";
            this.listBox5.Size = new System.Drawing.Size(91, 186);
            this.listBox5.TabIndex = 9;
            this.listBox5.Visible = false;
            // 
            // listBox4
            // 
            this.listBox4.FormattingEnabled = true;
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
            this.listBox4.Location = new System.Drawing.Point(434, 194);
            this.listBox4.Name = "listBox4";
            this.listBox4.Size = new System.Drawing.Size(91, 186);
            this.listBox4.TabIndex = 8;
            this.listBox4.Visible = false;
            // 
            // listBox3
            // 
            this.listBox3.FormattingEnabled = true;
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
            this.listBox3.Location = new System.Drawing.Point(299, 194);
            this.listBox3.Name = "listBox3";
            this.listBox3.Size = new System.Drawing.Size(91, 186);
            this.listBox3.TabIndex = 7;
            // 
            // listBox2
            // 
            this.listBox2.FormattingEnabled = true;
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
            this.listBox2.Location = new System.Drawing.Point(164, 194);
            this.listBox2.Name = "listBox2";
            this.listBox2.Size = new System.Drawing.Size(91, 186);
            this.listBox2.TabIndex = 6;
            // 
            // listBox1
            // 
            this.listBox1.FormattingEnabled = true;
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
            this.listBox1.Location = new System.Drawing.Point(29, 194);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(91, 186);
            this.listBox1.TabIndex = 5;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(568, 143);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(88, 13);
            this.label19.TabIndex = 4;
            this.label19.Text = "WE2 Signal Filter";
            this.label19.Visible = false;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(438, 143);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(84, 13);
            this.label18.TabIndex = 3;
            this.label18.Text = "WE2 Conv Filter";
            this.label18.Visible = false;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(295, 143);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(88, 13);
            this.label17.TabIndex = 2;
            this.label17.Text = "WE1 Signal Filter";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(164, 143);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(84, 13);
            this.label16.TabIndex = 1;
            this.label16.Text = "WE1 Conv Filter";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(27, 143);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(73, 13);
            this.label15.TabIndex = 0;
            this.label15.Text = "Potential Filter";
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.pictureBox1);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(712, 581);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Description";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::SECMGUI.Properties.Resources.mcs;
            this.pictureBox1.Location = new System.Drawing.Point(6, 7);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(625, 436);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(429, 622);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 25);
            this.button2.TabIndex = 4;
            this.button2.Text = "CANCEL";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(214, 622);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 25);
            this.button1.TabIndex = 3;
            this.button1.Text = "OK";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // MCSForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(721, 657);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.tabControl1);
            this.MaximizeBox = false;
            this.Name = "MCSForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Multi Current Step";
            this.Load += new System.EventHandler(this.MCSForm_Load);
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
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TabPage tabPage2;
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

        //Textboxes from tab 1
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
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.PictureBox pictureBox1;

    // Shows the form.
    public void showForm()
    {
        ShowDialog();
    }

    // Updates the UI on the form when the user checks the "off" radio box.
    private void radioButton0_Click(object sender, EventArgs e)
    {
        // Disables all of the textboxes in the WE2 part of the form.
        textBox10.Enabled = false;
        textBox11.Enabled = false;
        comboBox1.Enabled = false;
    }

    // Updates the UI on the form when the user checks the "constant potential" radio box. 
    private void radioButton1_Click(object sender, EventArgs e)
    {
        textBox10.Enabled = true;
        textBox11.Enabled = false;
        comboBox1.Enabled = true;
    }

    // Updates the UI on the form when the user checks the "scan" radio box. 
    private void radioButton2_Click(object sender, EventArgs e)
    {
        textBox10.Enabled = false;
        textBox11.Enabled = false;
        comboBox1.Enabled = true;
    }

    // Updates the UI on the form when the user checks the "difference scan" radio box. 
    private void radioButton3_Click(object sender, EventArgs e)
    {
        textBox10.Enabled = false;
        textBox11.Enabled = true;
        comboBox1.Enabled = true;
    }

    // Updates the UI on the form when the user checks the "open circuit potential" radio box. 
    private void radioButton4_Click(object sender, EventArgs e)
    {

        textBox10.Enabled = false;
        textBox11.Enabled = false;
        comboBox1.Enabled = false;
    }

    // Initializes the UI component. 
    public MCSForm()
    {
        InitializeComponent();
    }

    // Validates the experiment parameters entered by the user and stores them for the experiment.
    private void button1_Click(object sender, EventArgs e)
    {
        Boolean flag = true;
        if (!Validation.TryParseDouble(custom_textBox0.Text))
        {
            custom_textBox0.Text = "";
            flag = false;
        }

        if (!Validation.InRangeLow(-0.2, custom_textBox0.Text))
        {
            custom_textBox0.Text = "";
            flag = false;
        }
        if (!Validation.InRangeUpper(0.2, custom_textBox0.Text))
        {
            custom_textBox0.Text = "";
            flag = false;
        }


        if (!Validation.TryParseDouble(custom_textBox1.Text))
        {
            custom_textBox1.Text = "";
            flag = false;
        }
        if (!Validation.InRangeLow(0, custom_textBox1.Text))
        {
            custom_textBox1.Text = "";
            flag = false;
        }
        if (!Validation.InRangeUpper(10000, custom_textBox1.Text))
        {
            custom_textBox1.Text = "";
            flag = false;
        }


        if (!Validation.TryParseDouble(custom_textBox2.Text))
        {
            custom_textBox2.Text = "";
            flag = false;
        }
        if (!Validation.InRangeLow(-0.2, custom_textBox2.Text))
        {
            custom_textBox2.Text = "";
            flag = false;
        }
        if (!Validation.InRangeUpper(0.2, custom_textBox2.Text))
        {
            custom_textBox2.Text = "";
            flag = false;
        }


        if (!Validation.TryParseDouble(custom_textBox3.Text))
        {
            custom_textBox3.Text = "";
            flag = false;
        }
        if (!Validation.InRangeLow(0, custom_textBox3.Text))
        {
            custom_textBox3.Text = "";
            flag = false;
        }
        if (!Validation.InRangeUpper(10000, custom_textBox3.Text))
        {
            custom_textBox3.Text = "";
            flag = false;
        }


        if (!Validation.TryParseDouble(custom_textBox4.Text))
        {
            custom_textBox4.Text = "";
            flag = false;
        }
        if (!Validation.InRangeLow(-0.2, custom_textBox4.Text))
        {
            custom_textBox4.Text = "";
            flag = false;
        }
        if (!Validation.InRangeUpper(0.2, custom_textBox4.Text))
        {
            custom_textBox4.Text = "";
            flag = false;
        }


        if (!Validation.TryParseDouble(custom_textBox5.Text))
        {
            custom_textBox5.Text = "";
            flag = false;
        }
        if (!Validation.InRangeLow(0, custom_textBox5.Text))
        {
            custom_textBox5.Text = "";
            flag = false;
        }
        if (!Validation.InRangeUpper(10000, custom_textBox5.Text))
        {
            custom_textBox5.Text = "";
            flag = false;
        }

        if (!Validation.TryParseDouble(custom_textBox6.Text))
        {
            custom_textBox6.Text = "";
            flag = false;
        }
        if (!Validation.InRangeLow(-0.2, custom_textBox6.Text))
        {
            custom_textBox6.Text = "";
            flag = false;
        }
        if (!Validation.InRangeUpper(0.2, custom_textBox6.Text))
        {
            custom_textBox6.Text = "";
            flag = false;
        }


        if (!Validation.TryParseDouble(custom_textBox7.Text))
        {
            custom_textBox7.Text = "";
            flag = false;
        }
        if (!Validation.InRangeLow(0, custom_textBox7.Text))
        {
            custom_textBox7.Text = "";
            flag = false;
        }
        if (!Validation.InRangeUpper(10000, custom_textBox7.Text))
        {
            custom_textBox7.Text = "";
            flag = false;
        }


        if (!Validation.TryParseDouble(custom_textBox8.Text))
        {
            custom_textBox8.Text = "";
            flag = false;
        }
        if (!Validation.InRangeLow(-0.2, custom_textBox8.Text))
        {
            custom_textBox8.Text = "";
            flag = false;
        }
        if (!Validation.InRangeUpper(0.2, custom_textBox8.Text))
        {
            custom_textBox8.Text = "";
            flag = false;
        }


        if (!Validation.TryParseDouble(custom_textBox9.Text))
        {
            custom_textBox9.Text = "";
            flag = false;
        }
        if (!Validation.InRangeLow(0, custom_textBox9.Text))
        {
            custom_textBox9.Text = "";
            flag = false;
        }
        if (!Validation.InRangeUpper(10000, custom_textBox9.Text))
        {
            custom_textBox9.Text = "";
            flag = false;
        }


        if (!Validation.TryParseDouble(custom_textBox10.Text))
        {
            custom_textBox10.Text = "";
            flag = false;
        }
        if (!Validation.InRangeLow(-0.2, custom_textBox10.Text))
        {
            custom_textBox10.Text = "";
            flag = false;
        }
        if (!Validation.InRangeUpper(0.2, custom_textBox10.Text))
        {
            custom_textBox10.Text = "";
            flag = false;
        }


        if (!Validation.TryParseDouble(custom_textBox11.Text))
        {
            custom_textBox11.Text = "";
            flag = false;
        }
        if (!Validation.InRangeLow(0, custom_textBox11.Text))
        {
            custom_textBox11.Text = "";
            flag = false;
        }
        if (!Validation.InRangeUpper(10000, custom_textBox11.Text))
        {
            custom_textBox11.Text = "";
            flag = false;
        }

        if (!Validation.TryParseDouble(custom_textBox12.Text))
        {
            custom_textBox12.Text = "";
            flag = false;
        }
        if (!Validation.InRangeLow(-0.2, custom_textBox12.Text))
        {
            custom_textBox12.Text = "";
            flag = false;
        }
        if (!Validation.InRangeUpper(0.2, custom_textBox12.Text))
        {
            custom_textBox12.Text = "";
            flag = false;
        }


        if (!Validation.TryParseDouble(custom_textBox13.Text))
        {
            custom_textBox13.Text = "";
            flag = false;
        }
        if (!Validation.InRangeLow(0, custom_textBox13.Text))
        {
            custom_textBox13.Text = "";
            flag = false;
        }
        if (!Validation.InRangeUpper(10000, custom_textBox13.Text))
        {
            custom_textBox13.Text = "";
            flag = false;
        }


        if (!Validation.TryParseDouble(custom_textBox14.Text))
        {
            custom_textBox14.Text = "";
            flag = false;
        }
        if (!Validation.InRangeLow(-0.2, custom_textBox14.Text))
        {
            custom_textBox14.Text = "";
            flag = false;
        }
        if (!Validation.InRangeUpper(0.2, custom_textBox14.Text))
        {
            custom_textBox14.Text = "";
            flag = false;
        }


        if (!Validation.TryParseDouble(custom_textBox15.Text))
        {
            custom_textBox15.Text = "";
            flag = false;
        }
        if (!Validation.InRangeLow(0, custom_textBox15.Text))
        {
            custom_textBox15.Text = "";
            flag = false;
        }
        if (!Validation.InRangeUpper(10000, custom_textBox15.Text))
        {
            custom_textBox15.Text = "";
            flag = false;
        }


        if (!Validation.TryParseDouble(custom_textBox16.Text))
        {
            custom_textBox16.Text = "";
            flag = false;
        }
        if (!Validation.InRangeLow(-0.2, custom_textBox16.Text))
        {
            custom_textBox16.Text = "";
            flag = false;
        }
        if (!Validation.InRangeUpper(0.2, custom_textBox16.Text))
        {
            custom_textBox16.Text = "";
            flag = false;
        }


        if (!Validation.TryParseDouble(custom_textBox17.Text))
        {
            custom_textBox17.Text = "";
            flag = false;
        }
        if (!Validation.InRangeLow(0, custom_textBox17.Text))
        {
            custom_textBox17.Text = "";
            flag = false;
        }
        if (!Validation.InRangeUpper(10000, custom_textBox17.Text))
        {
            custom_textBox17.Text = "";
            flag = false;
        }


        if (!Validation.TryParseDouble(custom_textBox18.Text))
        {
            custom_textBox18.Text = "";
            flag = false;
        }
        if (!Validation.InRangeLow(-0.2, custom_textBox18.Text))
        {
            custom_textBox18.Text = "";
            flag = false;
        }
        if (!Validation.InRangeUpper(0.2, custom_textBox18.Text))
        {
            custom_textBox18.Text = "";
            flag = false;
        }


        if (!Validation.TryParseDouble(custom_textBox19.Text))
        {
            custom_textBox19.Text = "";
            flag = false;
        }
        if (!Validation.InRangeLow(0, custom_textBox19.Text))
        {
            custom_textBox19.Text = "";
            flag = false;
        }
        if (!Validation.InRangeUpper(10000, custom_textBox19.Text))
        {
            custom_textBox19.Text = "";
            flag = false;
        }


        if (!Validation.TryParseDouble(custom_textBox20.Text))
        {
            custom_textBox20.Text = "";
            flag = false;
        }
        if (!Validation.InRangeLow(-0.2, custom_textBox20.Text))
        {
            custom_textBox20.Text = "";
            flag = false;
        }
        if (!Validation.InRangeUpper(0.2, custom_textBox20.Text))
        {
            custom_textBox20.Text = "";
            flag = false;
        }


        if (!Validation.TryParseDouble(custom_textBox21.Text))
        {
            custom_textBox21.Text = "";
            flag = false;
        }
        if (!Validation.InRangeLow(0, custom_textBox21.Text))
        {
            custom_textBox21.Text = "";
            flag = false;
        }
        if (!Validation.InRangeUpper(10000, custom_textBox21.Text))
        {
            custom_textBox21.Text = "";
            flag = false;
        }


        if (!Validation.TryParseDouble(custom_textBox22.Text))
        {
            custom_textBox22.Text = "";
            flag = false;
        }
        if (!Validation.InRangeLow(-0.2, custom_textBox22.Text))
        {
            custom_textBox22.Text = "";
            flag = false;
        }
        if (!Validation.InRangeUpper(0.2, custom_textBox22.Text))
        {
            custom_textBox22.Text = "";
            flag = false;
        }


        if (!Validation.TryParseDouble(custom_textBox23.Text))
        {
            custom_textBox23.Text = "";
            flag = false;
        }
        if (!Validation.InRangeLow(0, custom_textBox23.Text))
        {
            custom_textBox23.Text = "";
            flag = false;
        }
        if (!Validation.InRangeUpper(10000, custom_textBox23.Text))
        {
            custom_textBox23.Text = "";
            flag = false;
        }


        if (!Validation.TryParseInt(custom_textBox24.Text))
        {
            custom_textBox24.Text = "";
            flag = false;
        }
        if (!Validation.InRangeLow(1, custom_textBox24.Text))
        {
            custom_textBox24.Text = "";
            flag = false;
        }
        if (!Validation.InRangeUpper(100000, custom_textBox24.Text))
        {
            custom_textBox24.Text = "";
            flag = false;
        }


        if (!Validation.TryParseDouble(custom_textBox25.Text))
        {
            custom_textBox25.Text = "";
            flag = false;
        }
        if (!Validation.InRangeLow(0.00001, custom_textBox25.Text))
        {
            custom_textBox25.Text = "";
            flag = false;
        }
        if (!Validation.InRangeUpper(0.1, custom_textBox25.Text))
        {
            custom_textBox25.Text = "";
            flag = false;
        }


        if (!Validation.TryParseDouble(custom_textBox26.Text))
        {
            custom_textBox26.Text = "";
            flag = false;
        }
        if (!Validation.InRangeLow(0, custom_textBox26.Text))
        {
            custom_textBox26.Text = "";
            flag = false;
        }
        if (!Validation.InRangeUpper(100000, custom_textBox26.Text))
        {
            custom_textBox26.Text = "";
            flag = false;
        }


        if (!Validation.TryParseDouble(custom_textBox27.Text))
        {
            custom_textBox27.Text = "";
            flag = false;
        }
        if (!Validation.InRangeLow(-10, custom_textBox27.Text))
        {
            custom_textBox27.Text = "";
            flag = false;
        }
        if (!Validation.InRangeUpper(10, custom_textBox27.Text))
        {
            custom_textBox27.Text = "";
            flag = false;
        }


        if (!Validation.TryParseDouble(custom_textBox28.Text))
        {
            custom_textBox28.Text = "";
            flag = false;
        }
        if (!Validation.InRangeLow(-10, custom_textBox28.Text))
        {
            custom_textBox28.Text = "";
            flag = false;
        }
        if (!Validation.InRangeUpper(10, custom_textBox28.Text))
        {
            custom_textBox28.Text = "";
            flag = false;
        }

        if (textBox10.Enabled)
        {
            if (!Validation.TryParseDouble(textBox10.Text))
            {
                textBox10.Text = "";
                flag = false;
            }
            if (!Validation.InRangeLow(-10, textBox10.Text))
            {
                textBox10.Text = "";
                flag = false;
            }
            if (!Validation.InRangeUpper(10, textBox10.Text))
            {
                textBox10.Text = "";
                flag = false;
            }
        }

        if (textBox11.Enabled)
        {
            if (!Validation.TryParseDouble(textBox11.Text))
            {
                textBox11.Text = "";
                flag = false;
            }
            if (!Validation.InRangeLow(-1, textBox11.Text))
            {
                textBox11.Text = "";
                flag = false;
            }
            if (!Validation.InRangeUpper(1, textBox11.Text))
            {
                textBox11.Text = "";
                flag = false;
            }
        }

        if (flag)
        {

            MCSDefault tmp = new MCSDefault();
            tmp.setStepcurrent1(custom_textBox0.Text);
            tmp.setSteptime1(custom_textBox1.Text);
            tmp.setStepcurrent2(custom_textBox2.Text);
            tmp.setSteptime2(custom_textBox3.Text);
            tmp.setStepcurrent3(custom_textBox4.Text);
            tmp.setSteptime3(custom_textBox5.Text);
            tmp.setStepcurrent4(custom_textBox6.Text);
            tmp.setSteptime4(custom_textBox7.Text);
            tmp.setStepcurrent5(custom_textBox8.Text);
            tmp.setSteptime5(custom_textBox9.Text);
            tmp.setStepcurrent6(custom_textBox10.Text);
            tmp.setSteptime6(custom_textBox11.Text);
            tmp.setStepcurrent7(custom_textBox12.Text);
            tmp.setSteptime7(custom_textBox13.Text);
            tmp.setStepcurrent8(custom_textBox14.Text);
            tmp.setSteptime8(custom_textBox15.Text);
            tmp.setStepcurrent9(custom_textBox16.Text);
            tmp.setSteptime9(custom_textBox17.Text);
            tmp.setStepcurrent10(custom_textBox18.Text);
            tmp.setSteptime10(custom_textBox19.Text);
            tmp.setStepcurrent11(custom_textBox20.Text);
            tmp.setSteptime11(custom_textBox21.Text);
            tmp.setStepcurrent12(custom_textBox22.Text);
            tmp.setSteptime12(custom_textBox23.Text);
            tmp.setNumberofcycles(custom_textBox24.Text);
            tmp.setSampleinterval(custom_textBox25.Text);
            tmp.setQuiettime(custom_textBox26.Text);
            tmp.setHighlimitpotential(custom_textBox27.Text);
            tmp.setLowlimitpotential(custom_textBox28.Text);


            //extra for msc
            tmp.setTextBox10Text(textBox10.Text);
            tmp.setTextBox10Enabled(textBox10.Enabled);
            tmp.setTextBox11Text(textBox11.Text);
            tmp.setTextBox11Enabled(textBox11.Enabled);
            tmp.setComboBox1Text(comboBox1.Text);
            tmp.setComboBox1Enabled(comboBox1.Enabled);

            tmp.setRadioButton0Checked(radioButton0.Checked);
            tmp.setRadioButton1Checked(radioButton1.Checked);
            tmp.setRadioButton2Checked(radioButton2.Checked);
            tmp.setRadioButton3Checked(radioButton3.Checked);
            tmp.setRadioButton4Checked(radioButton4.Checked);
            tmp.setCheckBox1Checked(checkBox1.Checked);


            tmp.setListBox1SelectedIndex(listBox1.SelectedIndex);
            tmp.setListBox2SelectedIndex(listBox2.SelectedIndex);
            tmp.setListBox3SelectedIndex(listBox3.SelectedIndex);
            tmp.setListBox4SelectedIndex(listBox4.SelectedIndex);
            tmp.setListBox5SelectedIndex(listBox5.SelectedIndex);

            TechniqueData.setTechName("MCS");
            TechniqueData.setMCSDefault(tmp);
            TechniqueData.setReady(true);

            Dictionary<String, float> paraDic = new Dictionary<String, float>();

            paraDic.Add("TechCode", (float)4007);
            paraDic.Add("ParaNumber", GlobalParameter.ParaNumber);
            paraDic.Add("UseDummyResistor", GlobalParameter.UseDummyResistor);
            paraDic.Add("IRparameter", GlobalParameter.IRparameter);

            float PotentialFilter = listBox1.SelectedIndex;
            float WE1ConvFilter = listBox2.SelectedIndex;
            float WE1SignalFilter = listBox3.SelectedIndex;
            float WE2ConvFilter = listBox4.SelectedIndex;
            float WE2SignalFilter = listBox5.SelectedIndex;

            paraDic.Add("PotentialFilter", PotentialFilter);
            paraDic.Add("WE1ConvFilter", WE1ConvFilter);
            paraDic.Add("WE1SignalFilter", WE1SignalFilter);
            paraDic.Add("WE2ConvFilter", WE2ConvFilter);
            paraDic.Add("WE2SignalFilter", WE2SignalFilter);


            float RadioButtons = -1;
            if (radioButton0.Checked)
                RadioButtons = (float)0;
            if (radioButton1.Checked)
                RadioButtons = (float)1;
            if (radioButton2.Checked)
                RadioButtons = (float)2;
            if (radioButton3.Checked)
                RadioButtons = (float)3;
            if (radioButton4.Checked)
                RadioButtons = (float)4;

            paraDic.Add("RadioButtons", RadioButtons);

            float ConstantPotential = 0;
            if (textBox10.Enabled)
                ConstantPotential = float.Parse(textBox10.Text);
            float DifferencePotential = 0;
            if (textBox11.Enabled)
                DifferencePotential = float.Parse(textBox11.Text);
            paraDic.Add("ConstantPotential", ConstantPotential);
            paraDic.Add("DifferencePotential", DifferencePotential);
            float WE2Sensitivity = 0;
            if (comboBox1.Enabled)
                WE2Sensitivity = comboBox1.SelectedIndex;
            paraDic.Add("WE2Sensitivity", WE2Sensitivity);
            float checkbox = 0;
            if (checkBox1.Checked)
            {
                checkbox = 1;
            }
            paraDic.Add("SwapWE1WE2", checkbox);


            paraDic.Add("Step Current 1(A)", float.Parse(custom_textBox0.Text));
            paraDic.Add("Step Time 1(s)", float.Parse(custom_textBox1.Text));
            paraDic.Add("Step Current 2(A)", float.Parse(custom_textBox2.Text));
            paraDic.Add("Step Time 2(s)", float.Parse(custom_textBox3.Text));
            paraDic.Add("Step Current 3(A)", float.Parse(custom_textBox4.Text));
            paraDic.Add("Step Time 3(s)", float.Parse(custom_textBox5.Text));
            paraDic.Add("Step Current 4(A)", float.Parse(custom_textBox6.Text));
            paraDic.Add("Step Time 4(s)", float.Parse(custom_textBox7.Text));
            paraDic.Add("Step Current 5(A)", float.Parse(custom_textBox8.Text));
            paraDic.Add("Step Time 5(s)", float.Parse(custom_textBox9.Text));
            paraDic.Add("Step Current 6(A)", float.Parse(custom_textBox10.Text));
            paraDic.Add("Step Time 6(s)", float.Parse(custom_textBox11.Text));
            paraDic.Add("Step Current 7(A)", float.Parse(custom_textBox12.Text));
            paraDic.Add("Step Time 7(s)", float.Parse(custom_textBox13.Text));
            paraDic.Add("Step Current 8(A)", float.Parse(custom_textBox14.Text));
            paraDic.Add("Step Time 8(s)", float.Parse(custom_textBox15.Text));
            paraDic.Add("Step Current 9(A)", float.Parse(custom_textBox16.Text));
            paraDic.Add("Step Time 9(s)", float.Parse(custom_textBox17.Text));
            paraDic.Add("Step Current 10(A)", float.Parse(custom_textBox18.Text));
            paraDic.Add("Step Time 10(s)", float.Parse(custom_textBox19.Text));
            paraDic.Add("Step Current 11(A)", float.Parse(custom_textBox20.Text));
            paraDic.Add("Step Time 11(s)", float.Parse(custom_textBox21.Text));
            paraDic.Add("Step Current 12(A)", float.Parse(custom_textBox22.Text));
            paraDic.Add("Step Time 12(s)", float.Parse(custom_textBox23.Text));
            paraDic.Add("Number of Cycles", float.Parse(custom_textBox24.Text));
            paraDic.Add("Sample Interval(V)", float.Parse(custom_textBox25.Text));
            paraDic.Add("Quiet Time(s)", float.Parse(custom_textBox26.Text));
            paraDic.Add("High Limit Potential(V)", float.Parse(custom_textBox27.Text));
            paraDic.Add("Low Limit Potential(V)", float.Parse(custom_textBox28.Text));



            ExperimentParameter.setDictionary(paraDic);

            int error = ExperimentParameter.checkParameter();

            if (error != 0)
            {
                System.Windows.Forms.MessageBox.Show(GlobalParameter.errorlist[error - 1].errorinfo);
            }
            else
            {
                Close();
            }

        }
        else
        {
            MessageBox.Show("some parameters are out of range, and have been cleared");
        }
    }

    // Closes the form when the user hits cancel.
    private void button2_Click(object sender, EventArgs e)
    {
        Close();

    }

    // Loads only once when the form is instantiated.
    private void MCSForm_Load(object sender, EventArgs e)
    {
        comboBox1.SelectedIndex = 3;
        listBox1.SelectedIndex = 0;
        listBox2.SelectedIndex = 0;
        listBox3.SelectedIndex = 0;
        listBox4.SelectedIndex = 0;
        listBox5.SelectedIndex = 0;

        if (TechniqueData.getMCSDefault() != null)
        {
            custom_textBox0.Text = TechniqueData.getMCSDefault().getStepcurrent1();
            custom_textBox1.Text = TechniqueData.getMCSDefault().getSteptime1();
            custom_textBox2.Text = TechniqueData.getMCSDefault().getStepcurrent2();
            custom_textBox3.Text = TechniqueData.getMCSDefault().getSteptime2();
            custom_textBox4.Text = TechniqueData.getMCSDefault().getStepcurrent3();
            custom_textBox5.Text = TechniqueData.getMCSDefault().getSteptime3();
            custom_textBox6.Text = TechniqueData.getMCSDefault().getStepcurrent4();
            custom_textBox7.Text = TechniqueData.getMCSDefault().getSteptime4();
            custom_textBox8.Text = TechniqueData.getMCSDefault().getStepcurrent5();
            custom_textBox9.Text = TechniqueData.getMCSDefault().getSteptime5();
            custom_textBox10.Text = TechniqueData.getMCSDefault().getStepcurrent6();
            custom_textBox11.Text = TechniqueData.getMCSDefault().getSteptime6();
            custom_textBox12.Text = TechniqueData.getMCSDefault().getStepcurrent7();
            custom_textBox13.Text = TechniqueData.getMCSDefault().getSteptime7();
            custom_textBox14.Text = TechniqueData.getMCSDefault().getStepcurrent8();
            custom_textBox15.Text = TechniqueData.getMCSDefault().getSteptime8();
            custom_textBox16.Text = TechniqueData.getMCSDefault().getStepcurrent9();
            custom_textBox17.Text = TechniqueData.getMCSDefault().getSteptime9();
            custom_textBox18.Text = TechniqueData.getMCSDefault().getStepcurrent10();
            custom_textBox19.Text = TechniqueData.getMCSDefault().getSteptime10();
            custom_textBox20.Text = TechniqueData.getMCSDefault().getStepcurrent11();
            custom_textBox21.Text = TechniqueData.getMCSDefault().getSteptime11();
            custom_textBox22.Text = TechniqueData.getMCSDefault().getStepcurrent12();
            custom_textBox23.Text = TechniqueData.getMCSDefault().getSteptime12();
            custom_textBox24.Text = TechniqueData.getMCSDefault().getNumberofcycles();
            custom_textBox25.Text = TechniqueData.getMCSDefault().getSampleinterval();
            custom_textBox26.Text = TechniqueData.getMCSDefault().getQuiettime();
            custom_textBox27.Text = TechniqueData.getMCSDefault().getHighlimitpotential();
            custom_textBox28.Text = TechniqueData.getMCSDefault().getLowlimitpotential();


            textBox10.Text = TechniqueData.getMCSDefault().getTextBox10Text();
            textBox10.Enabled = TechniqueData.getMCSDefault().getTextBox10Enabled();
            textBox11.Text = TechniqueData.getMCSDefault().getTextBox11Text();
            textBox11.Enabled = TechniqueData.getMCSDefault().getTextBox11Enabled();
            comboBox1.Text = TechniqueData.getMCSDefault().getComboBox1Text();
            comboBox1.Enabled = TechniqueData.getMCSDefault().getComboBox1Enabled();


            radioButton0.Checked = TechniqueData.getMCSDefault().getRadioButton0Checked();
            radioButton1.Checked = TechniqueData.getMCSDefault().getRadioButton1Checked();
            radioButton2.Checked = TechniqueData.getMCSDefault().getRadioButton2Checked();
            radioButton3.Checked = TechniqueData.getMCSDefault().getRadioButton3Checked();
            radioButton4.Checked = TechniqueData.getMCSDefault().getRadioButton4Checked();
            checkBox1.Checked = TechniqueData.getMCSDefault().getCheckBox1Checked();


            listBox1.SelectedIndex = TechniqueData.getMCSDefault().getListBox1SelectedIndex();
            listBox2.SelectedIndex = TechniqueData.getMCSDefault().getListBox2SelectedIndex();
            listBox3.SelectedIndex = TechniqueData.getMCSDefault().getListBox3SelectedIndex();
            listBox4.SelectedIndex = TechniqueData.getMCSDefault().getListBox4SelectedIndex();
            listBox5.SelectedIndex = TechniqueData.getMCSDefault().getListBox5SelectedIndex();
        }


    }
}
}
