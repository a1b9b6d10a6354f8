namespace SECMGUI
{
    partial class PSCPForm_EN
    {
        private System.ComponentModel.IContainer components = null;
        protected System.Windows.Forms.TabControl tabControl1;
        protected System.Windows.Forms.TabPage tabPage1;
        protected System.Windows.Forms.GroupBox groupBox3;
        protected System.Windows.Forms.CheckBox checkBox1;
        protected System.Windows.Forms.GroupBox groupBox2;
        protected System.Windows.Forms.RadioButton radioButton4;
        protected System.Windows.Forms.RadioButton radioButton3;
        protected System.Windows.Forms.RadioButton radioButton2;
        protected System.Windows.Forms.RadioButton radioButton1;
        protected System.Windows.Forms.RadioButton radioButton0;
        protected System.Windows.Forms.Label label13;
        protected System.Windows.Forms.Label label12;
        protected System.Windows.Forms.Label label11;
        protected System.Windows.Forms.ComboBox comboBox1;
        protected System.Windows.Forms.TextBox textBox11;
        protected System.Windows.Forms.TextBox textBox10;
        protected System.Windows.Forms.GroupBox groupBox1;
        protected System.Windows.Forms.TabPage tabPage2;
        protected System.Windows.Forms.ListBox listBox5;
        protected System.Windows.Forms.ListBox listBox4;
        protected System.Windows.Forms.ListBox listBox3;
        protected System.Windows.Forms.ListBox listBox2;
        protected System.Windows.Forms.ListBox listBox1;
        protected System.Windows.Forms.Label label19;
        protected System.Windows.Forms.Label label18;
        protected System.Windows.Forms.Label label17;
        protected System.Windows.Forms.Label label16;
        protected System.Windows.Forms.Label label15;
        protected System.Windows.Forms.Button button2;
        protected System.Windows.Forms.Button button1;
        protected System.Windows.Forms.Label custom_label0;
        protected System.Windows.Forms.ComboBox custom_comboBox0;
        protected System.Windows.Forms.Label custom_label1;
        protected System.Windows.Forms.ComboBox custom_comboBox1;
        protected System.Windows.Forms.Label custom_label2;
        protected System.Windows.Forms.TextBox custom_textBox2;
        protected System.Windows.Forms.Label custom_label3;
        protected System.Windows.Forms.TextBox custom_textBox3;
        protected System.Windows.Forms.Label custom_label4;
        protected System.Windows.Forms.TextBox custom_textBox4;
        protected System.Windows.Forms.Label custom_label5;
        protected System.Windows.Forms.TextBox custom_textBox5;
        protected System.Windows.Forms.GroupBox groupBox4;
        protected System.Windows.Forms.PictureBox pictureBox1;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                if (this.components != null)
                    this.components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            tabControl1 = new System.Windows.Forms.TabControl();
            tabPage1 = new System.Windows.Forms.TabPage();
            groupBox4 = new System.Windows.Forms.GroupBox();
            pictureBox1 = new System.Windows.Forms.PictureBox();
            groupBox3 = new System.Windows.Forms.GroupBox();
            checkBox1 = new System.Windows.Forms.CheckBox();
            groupBox2 = new System.Windows.Forms.GroupBox();
            radioButton4 = new System.Windows.Forms.RadioButton();
            radioButton3 = new System.Windows.Forms.RadioButton();
            radioButton2 = new System.Windows.Forms.RadioButton();
            radioButton1 = new System.Windows.Forms.RadioButton();
            radioButton0 = new System.Windows.Forms.RadioButton();
            label13 = new System.Windows.Forms.Label();
            label12 = new System.Windows.Forms.Label();
            label11 = new System.Windows.Forms.Label();
            comboBox1 = new System.Windows.Forms.ComboBox();
            textBox11 = new System.Windows.Forms.TextBox();
            textBox10 = new System.Windows.Forms.TextBox();
            groupBox1 = new System.Windows.Forms.GroupBox();
            custom_label0 = new System.Windows.Forms.Label();
            custom_comboBox0 = new System.Windows.Forms.ComboBox();
            custom_label1 = new System.Windows.Forms.Label();
            custom_comboBox1 = new System.Windows.Forms.ComboBox();
            custom_label2 = new System.Windows.Forms.Label();
            custom_textBox2 = new System.Windows.Forms.TextBox();
            custom_label3 = new System.Windows.Forms.Label();
            custom_textBox3 = new System.Windows.Forms.TextBox();
            custom_label4 = new System.Windows.Forms.Label();
            custom_textBox4 = new System.Windows.Forms.TextBox();
            custom_label5 = new System.Windows.Forms.Label();
            custom_textBox5 = new System.Windows.Forms.TextBox();
            tabPage2 = new System.Windows.Forms.TabPage();
            listBox5 = new System.Windows.Forms.ListBox();
            listBox4 = new System.Windows.Forms.ListBox();
            listBox3 = new System.Windows.Forms.ListBox();
            listBox2 = new System.Windows.Forms.ListBox();
            listBox1 = new System.Windows.Forms.ListBox();
            label19 = new System.Windows.Forms.Label();
            label18 = new System.Windows.Forms.Label();
            label17 = new System.Windows.Forms.Label();
            label16 = new System.Windows.Forms.Label();
            label15 = new System.Windows.Forms.Label();
            button2 = new System.Windows.Forms.Button();
            button1 = new System.Windows.Forms.Button();
            tabControl1.SuspendLayout();
            tabPage1.SuspendLayout();
            groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
            groupBox3.SuspendLayout();
            groupBox2.SuspendLayout();
            groupBox1.SuspendLayout();
            tabPage2.SuspendLayout();
            SuspendLayout();
            // 
            // tabControl1
            // 
            tabControl1.Controls.Add(tabPage1);
            tabControl1.Controls.Add(tabPage2);
            tabControl1.Location = new System.Drawing.Point(0, 0);
            tabControl1.Name = "tabControl1";
            tabControl1.SelectedIndex = 0;
            tabControl1.Size = new System.Drawing.Size(720, 431);
            tabControl1.TabIndex = 1;
            // 
            // tabPage1
            // 
            tabPage1.Controls.Add(groupBox4);
            tabPage1.Controls.Add(groupBox3);
            tabPage1.Controls.Add(groupBox2);
            tabPage1.Controls.Add(groupBox1);
            tabPage1.Location = new System.Drawing.Point(4, 22);
            tabPage1.Name = "tabPage1";
            tabPage1.Padding = new System.Windows.Forms.Padding(3);
            tabPage1.Size = new System.Drawing.Size(712, 405);
            tabPage1.TabIndex = 0;
            tabPage1.Text = "Work Electrode";
            tabPage1.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            groupBox4.Controls.Add(pictureBox1);
            groupBox4.Location = new System.Drawing.Point(359, 172);
            groupBox4.Name = "groupBox4";
            groupBox4.Size = new System.Drawing.Size(346, 227);
            groupBox4.TabIndex = 3;
            groupBox4.TabStop = false;
            groupBox4.Text = "Description";
            // 
            // pictureBox1
            // 
            pictureBox1.Location = new System.Drawing.Point(9, 14);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new System.Drawing.Size(331, 207);
            pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            pictureBox1.TabIndex = 2;
            pictureBox1.TabStop = false;
            // 
            // groupBox3
            // 
            groupBox3.Controls.Add(checkBox1);
            groupBox3.Location = new System.Drawing.Point(359, 172);
            groupBox3.Name = "groupBox3";
            groupBox3.Size = new System.Drawing.Size(346, 56);
            groupBox3.TabIndex = 2;
            groupBox3.TabStop = false;
            groupBox3.Text = ResxConfig.getRM().GetString("SWapWE1WE2");
            groupBox3.Visible = false;
            // 
            // checkBox1
            // 
            checkBox1.AutoSize = true;
            checkBox1.Location = new System.Drawing.Point(129, 20);
            checkBox1.Name = "checkBox1";
            checkBox1.Size = new System.Drawing.Size(96, 16);
            checkBox1.TabIndex = 0;
            checkBox1.Text = ResxConfig.getRM().GetString("SWapWE1WE2");
            checkBox1.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            groupBox2.Controls.Add(radioButton4);
            groupBox2.Controls.Add(radioButton3);
            groupBox2.Controls.Add(radioButton2);
            groupBox2.Controls.Add(radioButton1);
            groupBox2.Controls.Add(radioButton0);
            groupBox2.Controls.Add(label13);
            groupBox2.Controls.Add(label12);
            groupBox2.Controls.Add(label11);
            groupBox2.Controls.Add(comboBox1);
            groupBox2.Controls.Add(textBox11);
            groupBox2.Controls.Add(textBox10);
            groupBox2.Location = new System.Drawing.Point(359, 6);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new System.Drawing.Size(346, 160);
            groupBox2.TabIndex = 1;
            groupBox2.TabStop = false;
            groupBox2.Text = "WE2";
            // 
            // radioButton4
            // 
            radioButton4.AutoSize = true;
            radioButton4.Location = new System.Drawing.Point(195, 118);
            radioButton4.Name = "radioButton4";
            radioButton4.Size = new System.Drawing.Size(155, 16);
            radioButton4.TabIndex = 10;
            radioButton4.Text = "Open Circuit Potential";
            radioButton4.UseVisualStyleBackColor = true;
            radioButton4.Click += new System.EventHandler(radioButton4_Click);
            // 
            // radioButton3
            // 
            radioButton3.AutoSize = true;
            radioButton3.Location = new System.Drawing.Point(195, 92);
            radioButton3.Name = "radioButton3";
            radioButton3.Size = new System.Drawing.Size(113, 16);
            radioButton3.TabIndex = 9;
            radioButton3.Text = "Difference Scan";
            radioButton3.UseVisualStyleBackColor = true;
            radioButton3.Click += new System.EventHandler(radioButton3_Click);
            // 
            // radioButton2
            // 
            radioButton2.AutoSize = true;
            radioButton2.Location = new System.Drawing.Point(195, 66);
            radioButton2.Name = "radioButton2";
            radioButton2.Size = new System.Drawing.Size(47, 16);
            radioButton2.TabIndex = 8;
            radioButton2.Text = "Scan";
            radioButton2.UseVisualStyleBackColor = true;
            radioButton2.Click += new System.EventHandler(radioButton2_Click);
            // 
            // radioButton1
            // 
            radioButton1.AutoSize = true;
            radioButton1.Location = new System.Drawing.Point(195, 40);
            radioButton1.Name = "radioButton1";
            radioButton1.Size = new System.Drawing.Size(131, 16);
            radioButton1.TabIndex = 7;
            radioButton1.Text = "Constant Potential";
            radioButton1.UseVisualStyleBackColor = true;
            radioButton1.Click += new System.EventHandler(radioButton1_Click);
            // 
            // radioButton0
            // 
            radioButton0.AutoSize = true;
            radioButton0.Checked = true;
            radioButton0.Location = new System.Drawing.Point(195, 14);
            radioButton0.Name = "radioButton0";
            radioButton0.Size = new System.Drawing.Size(41, 16);
            radioButton0.TabIndex = 6;
            radioButton0.TabStop = true;
            radioButton0.Text = "Off";
            radioButton0.UseVisualStyleBackColor = true;
            radioButton0.Click += new System.EventHandler(radioButton0_Click);
            // 
            // label13
            // 
            label13.AutoSize = true;
            label13.Location = new System.Drawing.Point(6, 100);
            label13.Name = "label13";
            label13.Size = new System.Drawing.Size(71, 12);
            label13.TabIndex = 5;
            label13.Text = "Sensitivity";
            // 
            // label12
            // 
            label12.AutoSize = true;
            label12.Location = new System.Drawing.Point(6, 67);
            label12.Name = "label12";
            label12.Size = new System.Drawing.Size(125, 12);
            label12.TabIndex = 4;
            label12.Text = "Difference Potential";
            // 
            // label11
            // 
            label11.AutoSize = true;
            label11.Location = new System.Drawing.Point(6, 32);
            label11.Name = "label11";
            label11.Size = new System.Drawing.Size(113, 12);
            label11.TabIndex = 3;
            label11.Text = "Constant Potential";
            // 
            // comboBox1
            // 
            comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBox1.Enabled = false;
            comboBox1.Items.AddRange(new object[] { "", "100mA", "10mA", "1mA", "100uA", "10uA", "1uA", "100nA", "10nA", "1nA", "100pA", "10pA", "1pA" });
            comboBox1.Location = new System.Drawing.Point(132, 97);
            comboBox1.Name = "comboBox1";
            comboBox1.Size = new System.Drawing.Size(57, 20);
            comboBox1.TabIndex = 2;
            // 
            // textBox11
            // 
            textBox11.Enabled = false;
            textBox11.Location = new System.Drawing.Point(132, 64);
            textBox11.Name = "textBox11";
            textBox11.Size = new System.Drawing.Size(57, 21);
            textBox11.TabIndex = 1;
            textBox11.Text = "0.";
            // 
            // textBox10
            // 
            textBox10.Enabled = false;
            textBox10.Location = new System.Drawing.Point(132, 32);
            textBox10.Name = "textBox10";
            textBox10.Size = new System.Drawing.Size(57, 21);
            textBox10.TabIndex = 0;
            textBox10.Text = "0.";
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(custom_label0);
            groupBox1.Controls.Add(custom_comboBox0);
            groupBox1.Controls.Add(custom_label1);
            groupBox1.Controls.Add(custom_comboBox1);
            groupBox1.Controls.Add(custom_label2);
            groupBox1.Controls.Add(custom_textBox2);
            groupBox1.Controls.Add(custom_label3);
            groupBox1.Controls.Add(custom_textBox3);
            groupBox1.Controls.Add(custom_label4);
            groupBox1.Controls.Add(custom_textBox4);
            groupBox1.Controls.Add(custom_label5);
            groupBox1.Controls.Add(custom_textBox5);
            groupBox1.Location = new System.Drawing.Point(6, 6);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(347, 393);
            groupBox1.TabIndex = 0;
            groupBox1.TabStop = false;
            groupBox1.Text = "WE1";
            // 
            // custom_label0
            // 
            custom_label0.AutoSize = true;
            custom_label0.Location = new System.Drawing.Point(7, 24);
            custom_label0.Name = "custom_label0";
            custom_label0.Size = new System.Drawing.Size(137, 12);
            custom_label0.TabIndex = 0;
            custom_label0.Text = "Motor Selection";
            // 
            // custom_comboBox0
            // 
            custom_comboBox0.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            custom_comboBox0.Items.AddRange(GlobalParameter.motorselection_list);
            custom_comboBox0.Location = new System.Drawing.Point(192, 21);
            custom_comboBox0.Name = "custom_comboBox0";
            custom_comboBox0.Size = new System.Drawing.Size(149, 20);
            custom_comboBox0.TabIndex = 6;
            // 
            // custom_label1
            // 
            custom_label1.AutoSize = true;
            custom_label1.Location = new System.Drawing.Point(7, 49);
            custom_label1.Name = "custom_label1";
            custom_label1.Size = new System.Drawing.Size(137, 12);
            custom_label1.TabIndex = 1;
            custom_label1.Text = "Scan Direction";
            // 
            // custom_comboBox1
            // 
            custom_comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            custom_comboBox1.Items.AddRange(GlobalParameter.scandirection_list);
            custom_comboBox1.Location = new System.Drawing.Point(192, 46);
            custom_comboBox1.Name = "custom_comboBox1";
            custom_comboBox1.Size = new System.Drawing.Size(149, 20);
            custom_comboBox1.TabIndex = 7;
            // 
            // custom_label2
            // 
            custom_label2.AutoSize = true;
            custom_label2.Location = new System.Drawing.Point(7, 74);
            custom_label2.Name = "custom_label2";
            custom_label2.Size = new System.Drawing.Size(137, 12);
            custom_label2.TabIndex = 2;
            custom_label2.Text = "Scan Distance(μm)";
            // 
            // custom_textBox2
            // 
            custom_textBox2.Location = new System.Drawing.Point(192, 71);
            custom_textBox2.Name = "custom_textBox2";
            custom_textBox2.Size = new System.Drawing.Size(149, 21);
            custom_textBox2.TabIndex = 8;
            custom_textBox2.Text = "100";
            // 
            // custom_label3
            // 
            custom_label3.AutoSize = true;
            custom_label3.Location = new System.Drawing.Point(7, 99);
            custom_label3.Name = "custom_label3";
            custom_label3.Size = new System.Drawing.Size(137, 12);
            custom_label3.TabIndex = 3;
            custom_label3.Text = "Distance Increment(μm)";
            // 
            // custom_textBox3
            // 
            custom_textBox3.Location = new System.Drawing.Point(192, 96);
            custom_textBox3.Name = "custom_textBox3";
            custom_textBox3.Size = new System.Drawing.Size(149, 21);
            custom_textBox3.TabIndex = 9;
            custom_textBox3.Text = "1";
            // 
            // custom_label4
            // 
            custom_label4.AutoSize = true;
            custom_label4.Location = new System.Drawing.Point(7, 124);
            custom_label4.Name = "custom_label4";
            custom_label4.Size = new System.Drawing.Size(137, 12);
            custom_label4.TabIndex = 4;
            custom_label4.Text = "Increment Interval(S)";
            // 
            // custom_textBox4
            // 
            custom_textBox4.Location = new System.Drawing.Point(192, 121);
            custom_textBox4.Name = "custom_textBox4";
            custom_textBox4.Size = new System.Drawing.Size(149, 21);
            custom_textBox4.TabIndex = 10;
            custom_textBox4.Text = "0.1";
            // 
            // custom_label5
            // 
            custom_label5.AutoSize = true;
            custom_label5.Location = new System.Drawing.Point(7, 149);
            custom_label5.Name = "custom_label5";
            custom_label5.Size = new System.Drawing.Size(137, 12);
            custom_label5.TabIndex = 5;
            custom_label5.Text = "Quiet Time(S)";
            // 
            // custom_textBox5
            // 
            custom_textBox5.Location = new System.Drawing.Point(192, 146);
            custom_textBox5.Name = "custom_textBox5";
            custom_textBox5.Size = new System.Drawing.Size(149, 21);
            custom_textBox5.TabIndex = 11;
            custom_textBox5.Text = "2";
            // 
            // tabPage2
            // 
            tabPage2.Controls.Add(listBox5);
            tabPage2.Controls.Add(listBox4);
            tabPage2.Controls.Add(listBox3);
            tabPage2.Controls.Add(listBox2);
            tabPage2.Controls.Add(listBox1);
            tabPage2.Controls.Add(label19);
            tabPage2.Controls.Add(label18);
            tabPage2.Controls.Add(label17);
            tabPage2.Controls.Add(label16);
            tabPage2.Controls.Add(label15);
            tabPage2.Location = new System.Drawing.Point(4, 22);
            tabPage2.Name = "tabPage2";
            tabPage2.Padding = new System.Windows.Forms.Padding(3);
            tabPage2.Size = new System.Drawing.Size(712, 405);
            tabPage2.TabIndex = 1;
            tabPage2.Text = "Filter";
            tabPage2.UseVisualStyleBackColor = true;
            // 
            // listBox5
            // 
            listBox5.FormattingEnabled = true;
            listBox5.ItemHeight = 12;
            listBox5.Items.AddRange(new object[] { "Auto", "None", "100KHA", "10KHZ", "1KHZ", "100HZ", "10HZ", "1HZ", "0.1HZ" });
            listBox5.Location = new System.Drawing.Point(568, 179);
            listBox5.Name = "listBox5";
            listBox5.Size = new System.Drawing.Size(91, 172);
            listBox5.TabIndex = 9;
            listBox5.Visible = false;
            // 
            // listBox4
            // 
            listBox4.FormattingEnabled = true;
            listBox4.ItemHeight = 12;
            listBox4.Items.AddRange(new object[] { "Auto", "None", "150KHA", "15KHZ", "1.5KHZ", "150HZ", "15HZ", "1.5HZ", "0.15HZ" });
            listBox4.Location = new System.Drawing.Point(434, 179);
            listBox4.Name = "listBox4";
            listBox4.Size = new System.Drawing.Size(91, 172);
            listBox4.TabIndex = 8;
            listBox4.Visible = false;
            // 
            // listBox3
            // 
            listBox3.FormattingEnabled = true;
            listBox3.ItemHeight = 12;
            listBox3.Items.AddRange(new object[] { "Auto", "None", "100KHA", "10KHZ", "1KHZ", "100HZ", "10HZ", "1HZ", "0.1HZ" });
            listBox3.Location = new System.Drawing.Point(299, 179);
            listBox3.Name = "listBox3";
            listBox3.Size = new System.Drawing.Size(91, 172);
            listBox3.TabIndex = 7;
            // 
            // listBox2
            // 
            listBox2.FormattingEnabled = true;
            listBox2.ItemHeight = 12;
            listBox2.Items.AddRange(new object[] { "Auto", "None", "150KHA", "15KHZ", "1.5KHZ", "150HZ", "15HZ", "1.5HZ", "0.15HZ" });
            listBox2.Location = new System.Drawing.Point(164, 179);
            listBox2.Name = "listBox2";
            listBox2.Size = new System.Drawing.Size(91, 172);
            listBox2.TabIndex = 6;
            // 
            // listBox1
            // 
            listBox1.FormattingEnabled = true;
            listBox1.ItemHeight = 12;
            listBox1.Items.AddRange(new object[] { "Auto", "None", "100KHA", "10KHZ", "1KHZ", "100HZ", "10HZ", "1HZ", "0.1HZ" });
            listBox1.Location = new System.Drawing.Point(29, 179);
            listBox1.Name = "listBox1";
            listBox1.Size = new System.Drawing.Size(91, 172);
            listBox1.TabIndex = 5;
            // 
            // label19
            // 
            label19.AutoSize = true;
            label19.Location = new System.Drawing.Point(568, 164);
            label19.Name = "label19";
            label19.Size = new System.Drawing.Size(107, 12);
            label19.TabIndex = 4;
            label19.Text = "WE2 Signal Filter";
            label19.Visible = false;
            // 
            // label18
            // 
            label18.AutoSize = true;
            label18.Location = new System.Drawing.Point(434, 164);
            label18.Name = "label18";
            label18.Size = new System.Drawing.Size(95, 12);
            label18.TabIndex = 3;
            label18.Text = "WE2 Conv Filter";
            label18.Visible = false;
            // 
            // label17
            // 
            label17.AutoSize = true;
            label17.Location = new System.Drawing.Point(299, 164);
            label17.Name = "label17";
            label17.Size = new System.Drawing.Size(107, 12);
            label17.TabIndex = 2;
            label17.Text = "WE1 Signal Filter";
            // 
            // label16
            // 
            label16.AutoSize = true;
            label16.Location = new System.Drawing.Point(164, 164);
            label16.Name = "label16";
            label16.Size = new System.Drawing.Size(95, 12);
            label16.TabIndex = 1;
            label16.Text = "WE1 Conv Filter";
            // 
            // label15
            // 
            label15.AutoSize = true;
            label15.Location = new System.Drawing.Point(29, 164);
            label15.Name = "label15";
            label15.Size = new System.Drawing.Size(101, 12);
            label15.TabIndex = 0;
            label15.Text = "Potential Filter";
            // 
            // button2
            // 
            button2.Location = new System.Drawing.Point(416, 437);
            button2.Name = "button2";
            button2.Size = new System.Drawing.Size(75, 23);
            button2.TabIndex = 4;
            button2.Text = "CANCEL";
            button2.UseVisualStyleBackColor = true;
            button2.Click += new System.EventHandler(button2_Click);
            // 
            // button1
            // 
            button1.Location = new System.Drawing.Point(229, 437);
            button1.Name = "button1";
            button1.Size = new System.Drawing.Size(75, 23);
            button1.TabIndex = 3;
            button1.Text = "OK";
            button1.UseVisualStyleBackColor = true;
            button1.Click += new System.EventHandler(button1_Click);
            // 
            // PSCPForm_EN
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(722, 472);
            Controls.Add(button2);
            Controls.Add(button1);
            Controls.Add(tabControl1);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            Name = "PSCPForm_EN";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "Probe Scan Curve, Potentiometric";
            Load += new System.EventHandler(PSCPForm_Load);
            tabControl1.ResumeLayout(false);
            tabPage1.ResumeLayout(false);
            groupBox4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)pictureBox1).EndInit();
            groupBox3.ResumeLayout(false);
            groupBox3.PerformLayout();
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            tabPage2.ResumeLayout(false);
            tabPage2.PerformLayout();
            ResumeLayout(false);
        }
    }
}
