namespace SECMGUI
{
    partial class PMForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.ActionMode_Step = new System.Windows.Forms.RadioButton();
            this.ActionMode_Crystal = new System.Windows.Forms.RadioButton();
            this.Reset_Step = new System.Windows.Forms.Button();
            this.Reset_crystal = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.CrystalDistance_txt = new System.Windows.Forms.TextBox();
            this.MotoSpeed_txt = new System.Windows.Forms.TextBox();
            this.MotoDistance_txt = new System.Windows.Forms.TextBox();
            this.CrystalDistance = new System.Windows.Forms.Label();
            this.MotoSpeed = new System.Windows.Forms.Label();
            this.MotoDistance = new System.Windows.Forms.Label();
            this.Reset_X = new System.Windows.Forms.Button();
            this.Reset_Z = new System.Windows.Forms.Button();
            this.Reset_Y = new System.Windows.Forms.Button();
            this.button6 = new System.Windows.Forms.Button();
            this.button10 = new System.Windows.Forms.Button();
            this.button7 = new System.Windows.Forms.Button();
            this.button8 = new System.Windows.Forms.Button();
            this.button9 = new System.Windows.Forms.Button();
            this.button11 = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.z_txt = new System.Windows.Forms.TextBox();
            this.label_Z = new System.Windows.Forms.Label();
            this.y_txt = new System.Windows.Forms.TextBox();
            this.label_Y = new System.Windows.Forms.Label();
            this.x_txt = new System.Windows.Forms.TextBox();
            this.label_X = new System.Windows.Forms.Label();
            this.PMStatus_txt = new System.Windows.Forms.TextBox();
            this.PMStatus = new System.Windows.Forms.Label();
            this.z1_txt = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.y1_txt = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.x1_txt = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.ActionMode_Step);
            this.groupBox1.Controls.Add(this.ActionMode_Crystal);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(253, 77);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            // 
            // ActionMode_Step
            // 
            this.ActionMode_Step.AutoSize = true;
            this.ActionMode_Step.Location = new System.Drawing.Point(115, 35);
            this.ActionMode_Step.Name = "ActionMode_Step";
            this.ActionMode_Step.Size = new System.Drawing.Size(71, 16);
            this.ActionMode_Step.TabIndex = 3;
            this.ActionMode_Step.TabStop = true;
            this.ActionMode_Step.Text = "步进电机";
            this.ActionMode_Step.UseVisualStyleBackColor = true;
            this.ActionMode_Step.CheckedChanged += new System.EventHandler(this.ActionMode_Step_CheckedChanged);
            // 
            // ActionMode_Crystal
            // 
            this.ActionMode_Crystal.AutoSize = true;
            this.ActionMode_Crystal.Location = new System.Drawing.Point(20, 35);
            this.ActionMode_Crystal.Name = "ActionMode_Crystal";
            this.ActionMode_Crystal.Size = new System.Drawing.Size(71, 16);
            this.ActionMode_Crystal.TabIndex = 2;
            this.ActionMode_Crystal.TabStop = true;
            this.ActionMode_Crystal.Text = "压电晶体";
            this.ActionMode_Crystal.UseVisualStyleBackColor = true;
            this.ActionMode_Crystal.CheckedChanged += new System.EventHandler(this.ActionMode_Crystal_CheckedChanged);
            // 
            // Reset_Step
            // 
            this.Reset_Step.Location = new System.Drawing.Point(29, 277);
            this.Reset_Step.Name = "Reset_Step";
            this.Reset_Step.Size = new System.Drawing.Size(105, 23);
            this.Reset_Step.TabIndex = 2;
            this.Reset_Step.Text = "Reset_Step";
            this.Reset_Step.UseVisualStyleBackColor = true;
            this.Reset_Step.Click += new System.EventHandler(this.Reset_Step_Click);
            // 
            // Reset_crystal
            // 
            this.Reset_crystal.Location = new System.Drawing.Point(145, 277);
            this.Reset_crystal.Name = "Reset_crystal";
            this.Reset_crystal.Size = new System.Drawing.Size(105, 23);
            this.Reset_crystal.TabIndex = 3;
            this.Reset_crystal.Text = "Reset_Crystal";
            this.Reset_crystal.UseVisualStyleBackColor = true;
            this.Reset_crystal.Click += new System.EventHandler(this.Reset_crystal_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.CrystalDistance_txt);
            this.groupBox2.Controls.Add(this.MotoSpeed_txt);
            this.groupBox2.Controls.Add(this.MotoDistance_txt);
            this.groupBox2.Controls.Add(this.CrystalDistance);
            this.groupBox2.Controls.Add(this.MotoSpeed);
            this.groupBox2.Controls.Add(this.MotoDistance);
            this.groupBox2.Location = new System.Drawing.Point(12, 107);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(253, 136);
            this.groupBox2.TabIndex = 4;
            this.groupBox2.TabStop = false;
            // 
            // CrystalDistance_txt
            // 
            this.CrystalDistance_txt.Location = new System.Drawing.Point(145, 92);
            this.CrystalDistance_txt.Name = "CrystalDistance_txt";
            this.CrystalDistance_txt.Size = new System.Drawing.Size(100, 21);
            this.CrystalDistance_txt.TabIndex = 5;
            // 
            // MotoSpeed_txt
            // 
            this.MotoSpeed_txt.Location = new System.Drawing.Point(146, 53);
            this.MotoSpeed_txt.Name = "MotoSpeed_txt";
            this.MotoSpeed_txt.Size = new System.Drawing.Size(100, 21);
            this.MotoSpeed_txt.TabIndex = 4;
            // 
            // MotoDistance_txt
            // 
            this.MotoDistance_txt.Location = new System.Drawing.Point(145, 20);
            this.MotoDistance_txt.Name = "MotoDistance_txt";
            this.MotoDistance_txt.Size = new System.Drawing.Size(100, 21);
            this.MotoDistance_txt.TabIndex = 3;
            // 
            // CrystalDistance
            // 
            this.CrystalDistance.AutoSize = true;
            this.CrystalDistance.Location = new System.Drawing.Point(18, 95);
            this.CrystalDistance.Name = "CrystalDistance";
            this.CrystalDistance.Size = new System.Drawing.Size(101, 12);
            this.CrystalDistance.TabIndex = 2;
            this.CrystalDistance.Text = "Crystal Distance";
            // 
            // MotoSpeed
            // 
            this.MotoSpeed.AutoSize = true;
            this.MotoSpeed.Location = new System.Drawing.Point(18, 58);
            this.MotoSpeed.Name = "MotoSpeed";
            this.MotoSpeed.Size = new System.Drawing.Size(65, 12);
            this.MotoSpeed.TabIndex = 1;
            this.MotoSpeed.Text = "Moto Speed";
            // 
            // MotoDistance
            // 
            this.MotoDistance.AutoSize = true;
            this.MotoDistance.Location = new System.Drawing.Point(18, 23);
            this.MotoDistance.Name = "MotoDistance";
            this.MotoDistance.Size = new System.Drawing.Size(83, 12);
            this.MotoDistance.TabIndex = 0;
            this.MotoDistance.Text = "Moto Distance";
            // 
            // Reset_X
            // 
            this.Reset_X.Location = new System.Drawing.Point(12, 326);
            this.Reset_X.Name = "Reset_X";
            this.Reset_X.Size = new System.Drawing.Size(75, 23);
            this.Reset_X.TabIndex = 5;
            this.Reset_X.Text = "Reset_X";
            this.Reset_X.UseVisualStyleBackColor = true;
            this.Reset_X.Click += new System.EventHandler(this.Reset_X_Click);
            // 
            // Reset_Z
            // 
            this.Reset_Z.Location = new System.Drawing.Point(182, 326);
            this.Reset_Z.Name = "Reset_Z";
            this.Reset_Z.Size = new System.Drawing.Size(75, 23);
            this.Reset_Z.TabIndex = 7;
            this.Reset_Z.Text = "Reset_Z";
            this.Reset_Z.UseVisualStyleBackColor = true;
            this.Reset_Z.Click += new System.EventHandler(this.Reset_Z_Click);
            // 
            // Reset_Y
            // 
            this.Reset_Y.Location = new System.Drawing.Point(97, 326);
            this.Reset_Y.Name = "Reset_Y";
            this.Reset_Y.Size = new System.Drawing.Size(75, 23);
            this.Reset_Y.TabIndex = 6;
            this.Reset_Y.Text = "Reset_Y";
            this.Reset_Y.UseVisualStyleBackColor = true;
            this.Reset_Y.Click += new System.EventHandler(this.Reset_Y_Click);
            // 
            // button6
            // 
            this.button6.Location = new System.Drawing.Point(442, 227);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(44, 55);
            this.button6.TabIndex = 8;
            this.button6.Text = "+";
            this.button6.UseVisualStyleBackColor = true;
            this.button6.Click += new System.EventHandler(this.button6_Click);
            // 
            // button10
            // 
            this.button10.Location = new System.Drawing.Point(442, 308);
            this.button10.Name = "button10";
            this.button10.Size = new System.Drawing.Size(44, 55);
            this.button10.TabIndex = 12;
            this.button10.Text = "-";
            this.button10.UseVisualStyleBackColor = true;
            this.button10.Click += new System.EventHandler(this.button10_Click);
            // 
            // button7
            // 
            this.button7.Location = new System.Drawing.Point(573, 308);
            this.button7.Name = "button7";
            this.button7.Size = new System.Drawing.Size(44, 55);
            this.button7.TabIndex = 14;
            this.button7.Text = "-";
            this.button7.UseVisualStyleBackColor = true;
            this.button7.Click += new System.EventHandler(this.button7_Click);
            // 
            // button8
            // 
            this.button8.Location = new System.Drawing.Point(573, 227);
            this.button8.Name = "button8";
            this.button8.Size = new System.Drawing.Size(44, 55);
            this.button8.TabIndex = 13;
            this.button8.Text = "+";
            this.button8.UseVisualStyleBackColor = true;
            this.button8.Click += new System.EventHandler(this.button8_Click);
            // 
            // button9
            // 
            this.button9.Location = new System.Drawing.Point(507, 308);
            this.button9.Name = "button9";
            this.button9.Size = new System.Drawing.Size(44, 55);
            this.button9.TabIndex = 16;
            this.button9.Text = "-";
            this.button9.UseVisualStyleBackColor = true;
            this.button9.Click += new System.EventHandler(this.button9_Click);
            // 
            // button11
            // 
            this.button11.Location = new System.Drawing.Point(507, 227);
            this.button11.Name = "button11";
            this.button11.Size = new System.Drawing.Size(44, 55);
            this.button11.TabIndex = 15;
            this.button11.Text = "+";
            this.button11.UseVisualStyleBackColor = true;
            this.button11.Click += new System.EventHandler(this.button11_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(455, 191);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(11, 12);
            this.label1.TabIndex = 17;
            this.label1.Text = "X";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(525, 192);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(11, 12);
            this.label2.TabIndex = 18;
            this.label2.Text = "Y";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(591, 192);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(11, 12);
            this.label3.TabIndex = 19;
            this.label3.Text = "Z";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label8);
            this.groupBox3.Controls.Add(this.label7);
            this.groupBox3.Controls.Add(this.z1_txt);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.y1_txt);
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Controls.Add(this.x1_txt);
            this.groupBox3.Controls.Add(this.label6);
            this.groupBox3.Controls.Add(this.z_txt);
            this.groupBox3.Controls.Add(this.label_Z);
            this.groupBox3.Controls.Add(this.y_txt);
            this.groupBox3.Controls.Add(this.label_Y);
            this.groupBox3.Controls.Add(this.x_txt);
            this.groupBox3.Controls.Add(this.label_X);
            this.groupBox3.Controls.Add(this.PMStatus_txt);
            this.groupBox3.Controls.Add(this.PMStatus);
            this.groupBox3.Location = new System.Drawing.Point(358, 9);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(337, 168);
            this.groupBox3.TabIndex = 20;
            this.groupBox3.TabStop = false;
            // 
            // z_txt
            // 
            this.z_txt.Location = new System.Drawing.Point(61, 130);
            this.z_txt.Name = "z_txt";
            this.z_txt.Size = new System.Drawing.Size(75, 21);
            this.z_txt.TabIndex = 7;
            // 
            // label_Z
            // 
            this.label_Z.AutoSize = true;
            this.label_Z.Location = new System.Drawing.Point(31, 134);
            this.label_Z.Name = "label_Z";
            this.label_Z.Size = new System.Drawing.Size(11, 12);
            this.label_Z.TabIndex = 6;
            this.label_Z.Text = "Z";
            // 
            // y_txt
            // 
            this.y_txt.Location = new System.Drawing.Point(61, 104);
            this.y_txt.Name = "y_txt";
            this.y_txt.Size = new System.Drawing.Size(75, 21);
            this.y_txt.TabIndex = 5;
            // 
            // label_Y
            // 
            this.label_Y.AutoSize = true;
            this.label_Y.Location = new System.Drawing.Point(31, 108);
            this.label_Y.Name = "label_Y";
            this.label_Y.Size = new System.Drawing.Size(11, 12);
            this.label_Y.TabIndex = 4;
            this.label_Y.Text = "Y";
            // 
            // x_txt
            // 
            this.x_txt.Location = new System.Drawing.Point(61, 78);
            this.x_txt.Name = "x_txt";
            this.x_txt.Size = new System.Drawing.Size(75, 21);
            this.x_txt.TabIndex = 3;
            // 
            // label_X
            // 
            this.label_X.AutoSize = true;
            this.label_X.Location = new System.Drawing.Point(31, 82);
            this.label_X.Name = "label_X";
            this.label_X.Size = new System.Drawing.Size(11, 12);
            this.label_X.TabIndex = 2;
            this.label_X.Text = "X";
            // 
            // PMStatus_txt
            // 
            this.PMStatus_txt.Location = new System.Drawing.Point(89, 20);
            this.PMStatus_txt.Name = "PMStatus_txt";
            this.PMStatus_txt.Size = new System.Drawing.Size(201, 21);
            this.PMStatus_txt.TabIndex = 1;
            // 
            // PMStatus
            // 
            this.PMStatus.AutoSize = true;
            this.PMStatus.Location = new System.Drawing.Point(24, 24);
            this.PMStatus.Name = "PMStatus";
            this.PMStatus.Size = new System.Drawing.Size(41, 12);
            this.PMStatus.TabIndex = 0;
            this.PMStatus.Text = "Status";
            // 
            // z1_txt
            // 
            this.z1_txt.Location = new System.Drawing.Point(247, 129);
            this.z1_txt.Name = "z1_txt";
            this.z1_txt.Size = new System.Drawing.Size(75, 21);
            this.z1_txt.TabIndex = 13;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(221, 133);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(11, 12);
            this.label4.TabIndex = 12;
            this.label4.Text = "Z";
            // 
            // y1_txt
            // 
            this.y1_txt.Location = new System.Drawing.Point(247, 103);
            this.y1_txt.Name = "y1_txt";
            this.y1_txt.Size = new System.Drawing.Size(75, 21);
            this.y1_txt.TabIndex = 11;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(221, 107);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(11, 12);
            this.label5.TabIndex = 10;
            this.label5.Text = "Y";
            // 
            // x1_txt
            // 
            this.x1_txt.Location = new System.Drawing.Point(247, 77);
            this.x1_txt.Name = "x1_txt";
            this.x1_txt.Size = new System.Drawing.Size(75, 21);
            this.x1_txt.TabIndex = 9;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(221, 81);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(11, 12);
            this.label6.TabIndex = 8;
            this.label6.Text = "X";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(28, 53);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(53, 12);
            this.label7.TabIndex = 14;
            this.label7.Text = "当前位置";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(216, 53);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(77, 12);
            this.label8.TabIndex = 15;
            this.label8.Text = "压电晶体位置";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(327, 241);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(82, 71);
            this.button1.TabIndex = 21;
            this.button1.Text = "get_status";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // PMForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(773, 380);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.button9);
            this.Controls.Add(this.button11);
            this.Controls.Add(this.button7);
            this.Controls.Add(this.button8);
            this.Controls.Add(this.button10);
            this.Controls.Add(this.button6);
            this.Controls.Add(this.Reset_Z);
            this.Controls.Add(this.Reset_Y);
            this.Controls.Add(this.Reset_X);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.Reset_crystal);
            this.Controls.Add(this.Reset_Step);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "PMForm";
            this.Text = "PMForm";
            this.Load += new System.EventHandler(this.PMForm_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton ActionMode_Step;
        private System.Windows.Forms.RadioButton ActionMode_Crystal;
        private System.Windows.Forms.Button Reset_Step;
        private System.Windows.Forms.Button Reset_crystal;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox CrystalDistance_txt;
        private System.Windows.Forms.TextBox MotoSpeed_txt;
        private System.Windows.Forms.TextBox MotoDistance_txt;
        private System.Windows.Forms.Label CrystalDistance;
        private System.Windows.Forms.Label MotoSpeed;
        private System.Windows.Forms.Label MotoDistance;
        private System.Windows.Forms.Button Reset_X;
        private System.Windows.Forms.Button Reset_Z;
        private System.Windows.Forms.Button Reset_Y;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.Button button10;
        private System.Windows.Forms.Button button7;
        private System.Windows.Forms.Button button8;
        private System.Windows.Forms.Button button9;
        private System.Windows.Forms.Button button11;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TextBox z_txt;
        private System.Windows.Forms.Label label_Z;
        private System.Windows.Forms.TextBox y_txt;
        private System.Windows.Forms.Label label_Y;
        private System.Windows.Forms.TextBox x_txt;
        private System.Windows.Forms.Label label_X;
        private System.Windows.Forms.TextBox PMStatus_txt;
        private System.Windows.Forms.Label PMStatus;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox z1_txt;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox y1_txt;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox x1_txt;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button button1;
    }
}
