/*
 * A probe-positioning dialog that sends motor and piezo crystal commands through the shared
 * ConfigData.ic channel and shows the position values that come back. Each action opens the
 * channel, writes a list of floats, reads a 512-byte reply, fills the status and coordinate boxes
 * from fixed byte offsets and closes the channel again. MoveProbe and ResetProbe send the same
 * eight-float command and read the same reply layout. The status query in button1_Click uses a
 * two-float command and a different reply layout. The radio buttons choose which of the distance
 * and speed boxes are read and enabled.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;


namespace SECMGUI
{
    public partial class PMForm : Form
    {

        public PMForm()
        {
            InitializeComponent();
        }

        private void PMForm_Load(object sender, EventArgs e)
        {
            // Each caption is replaced by the string for its key in the resource manager, so the
            // captions set in the designer show only until the form loads.
            ActionMode_Crystal.Text = ResxConfig.getRM().GetString("ActionMode_Crystal");
            ActionMode_Step.Text = ResxConfig.getRM().GetString("ActionMode_Step");
            MotoDistance.Text = ResxConfig.getRM().GetString("MotoDistance");
            MotoSpeed.Text = ResxConfig.getRM().GetString("MotoSpeed");
            CrystalDistance.Text = ResxConfig.getRM().GetString("MotoDistance_Crystal");
            PMStatus.Text = ResxConfig.getRM().GetString("PMStatus");
            Reset_Step.Text =  ResxConfig.getRM().GetString("Reset_step");
            Reset_crystal.Text = ResxConfig.getRM().GetString("Reset_crystal");
            Reset_X.Text =  ResxConfig.getRM().GetString("Reset_X");
            Reset_Y.Text = ResxConfig.getRM().GetString("Reset_Y");
            Reset_Z.Text = ResxConfig.getRM().GetString("Reset_Z"); 
               
            // The status query runs on load, so the position boxes are filled before the user
            // sends any move.
            button1_Click(sender, e);        


      
        }

        private void button13_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void button12_Click(object sender, EventArgs e)
        {

        }

        private void button6_Click(object sender, EventArgs e)
        {
            // The X "+" button; the other five jog buttons differ only in the axis and sign of the
            // Direction value they pass.
            MoveProbe((float)GlobalParameter.PMActionModelist.Moto_X_AddOne);

        }
        /// <summary>
        /// Returns the result of double.TryParse, so "12.5" gives true while "", "abc" or null give
        /// false; the parsed number itself is thrown away.
        /// </summary>
        public bool ValidatePara(string aVaule)
        {
            double myData = 0;
            bool MyResult = double.TryParse(aVaule, out myData);
            if (MyResult == false)
            {
                return false;
            }
            else 
            {
                return true;
            }          
        }
        /// <summary>
        /// Builds one jog command from the selected mode and the text boxes, sends it, then shows
        /// the returned status text and both sets of coordinates.
        /// </summary>
        public void MoveProbe(float Direction)
        {
            bool validateresult = true;
            float ActionMode = 0;
            double MoveDistance = 0;
            double MoveSpeed = 0;
            double CrystalDistance = 0;
            string Moto_Distance = MotoDistance_txt.Text;
            string Moto_Speed = MotoSpeed_txt.Text;
            string Crystal_Distance = CrystalDistance_txt.Text;
           
            // Step mode sends ActionMode 1 and reads distance and speed; crystal mode sends 6 and
            // reads only the crystal distance. With neither button checked, ActionMode and all
            // three values stay 0.
            if (ActionMode_Step.Checked)
            {
                ActionMode = 1;
                if (!ValidatePara(Moto_Distance))
                {
                    validateresult = false;
                    // Each bad field is cleared on its own, so entering "5" and "x" clears only
                    // the speed box while both numbers stay 0.
                    MotoDistance_txt.Text = "";
                }
                if (!ValidatePara(Moto_Speed))
                {
                    validateresult = false;
                    MotoSpeed_txt.Text = "";
                }
                if (validateresult)
                {
                    MoveDistance = Double.Parse(Moto_Distance);
                    MoveSpeed = Double.Parse(Moto_Speed);
                }
                else
                {
                    MessageBox.Show("参数错误，已清空");
                }
            }
            else if (ActionMode_Crystal.Checked)
            {
                ActionMode = 6;
                if (ValidatePara(Crystal_Distance))
                {

                    CrystalDistance = Double.Parse(Crystal_Distance);
                }
                else
                {
                    CrystalDistance_txt.Text = "";
                    MessageBox.Show("参数错误，已清空");                     

                }
            }
            // Whether or not validation passed, the command below is sent, with any rejected value
            // still at 0.
            ConfigData.ic.OpenFile();

            List<float> parameter = new List<float>();
            parameter.Add((float)GlobalParameter.PMCommandlist.Pm_changeActionMode);
            parameter.Add((float)GlobalParameter.PMCommandlist.Pm_changeMode);
            parameter.Add(ActionMode);
            // Direction is placed twice, at the fourth and seventh positions, around the distance
            // and speed values.
            parameter.Add(Direction);
            parameter.Add((float)MoveDistance);
            parameter.Add((float)MoveSpeed);
            parameter.Add(Direction);
            parameter.Add((float)CrystalDistance);
            ConfigData.ic.WriteFile(parameter);
            byte[] file_data = new byte[512];
            // A nonzero ReadFile result counts as a link failure; the channel is closed before
            // returning so the next command can open it again.
            if (ConfigData.ic.ReadFile(ref file_data) != 0)
            {
                MessageBox.Show(ResxConfig.getRM().GetString("link_error_1"));
                ConfigData.ic.CloseFile();
                return;
            }
            // The float at byte 8 is truncated to an int and used as an index into PMerrorlist, so
            // a value of 2.0 picks entry 2.
            int errorinfo = (int)(System.BitConverter.ToSingle(file_data, 8));
            PMStatus_txt.Text = GlobalParameter.PMerrorlist[errorinfo].errorinfo;
            // Bytes 12, 16 and 20 hold the X, Y and Z values shown in the left column of the
            // status group.
            x_txt.Text = BitConverter.ToSingle(file_data, 12).ToString();
            y_txt.Text = BitConverter.ToSingle(file_data, 16).ToString();
            z_txt.Text = BitConverter.ToSingle(file_data, 20).ToString();

            // Bytes 24, 28 and 32 hold the values for the right column (x1, y1, z1).
            x1_txt.Text = BitConverter.ToSingle(file_data, 24).ToString();
            y1_txt.Text = BitConverter.ToSingle(file_data, 28).ToString();
            z1_txt.Text = BitConverter.ToSingle(file_data, 32).ToString();

            ConfigData.ic.CloseFile();
        }

        /// <summary>
        /// Sends the same eight-float layout as MoveProbe, but with distance, speed and crystal
        /// distance fixed at 0 and with ActionMode and Direction chosen by the caller. The text
        /// boxes are not read.
        /// </summary>
        public void ResetProbe(float ActionMode,float Direction) 
        {
            ConfigData.ic.OpenFile();
            double CrystalDistance = 0;
            double MoveSpeed = 0;
            double MoveDistance = 0;
            List<float> parameter = new List<float>();
            parameter.Add((float)GlobalParameter.PMCommandlist.Pm_changeActionMode);
            parameter.Add((float)GlobalParameter.PMCommandlist.Pm_changeMode);
            parameter.Add(ActionMode);
            parameter.Add(Direction);
            parameter.Add((float)MoveDistance);
            parameter.Add((float)MoveSpeed);
            parameter.Add(Direction);
            parameter.Add((float)CrystalDistance);
            ConfigData.ic.WriteFile(parameter);
            byte[] file_data = new byte[512];
            if (ConfigData.ic.ReadFile(ref file_data) != 0)
            {
                MessageBox.Show(ResxConfig.getRM().GetString("link_error_1"));
                ConfigData.ic.CloseFile();
                return;
            }
            int errorinfo = (int)(System.BitConverter.ToSingle(file_data, 8));
            PMStatus_txt.Text = GlobalParameter.PMerrorlist[errorinfo].errorinfo;
            x_txt.Text = BitConverter.ToSingle(file_data, 12).ToString();
            y_txt.Text = BitConverter.ToSingle(file_data, 16).ToString();
            z_txt.Text = BitConverter.ToSingle(file_data, 20).ToString();

            x1_txt.Text = BitConverter.ToSingle(file_data, 24).ToString();
            y1_txt.Text = BitConverter.ToSingle(file_data, 28).ToString();
            z1_txt.Text = BitConverter.ToSingle(file_data, 32).ToString();

            ConfigData.ic.CloseFile();
        }

        private void button10_Click(object sender, EventArgs e)
        {
            MoveProbe((float)GlobalParameter.PMActionModelist.Moto_X_MinusOne);
        }

        private void ActionMode_Step_CheckedChanged(object sender, EventArgs e)
        {
            // These mode handlers do not read Checked; each one enables only the boxes that
            // MoveProbe reads in its own mode.
            MotoDistance_txt.Enabled = true;
            MotoSpeed_txt.Enabled = true;
            CrystalDistance_txt.Enabled = false;
        }

        private void ActionMode_Crystal_CheckedChanged(object sender, EventArgs e)
        {
            MotoDistance_txt.Enabled = false;
            MotoSpeed_txt.Enabled = false;
            CrystalDistance_txt.Enabled = true;
        }

        private void Reset_Step_Click(object sender, EventArgs e)
        {
            // Both whole-mode resets pass ResetAll as the direction, the step reset with StepMode
            // and the crystal reset with PzrMode.
            ResetProbe((float)GlobalParameter.PMActionModelist.StepMode, (float)GlobalParameter.PMActionModelist.ResetAll);
        }

        private void Reset_crystal_Click(object sender, EventArgs e)
        {
            ResetProbe((float)GlobalParameter.PMActionModelist.PzrMode, (float)GlobalParameter.PMActionModelist.ResetAll);
        }

        private void Reset_X_Click(object sender, EventArgs e)
        {
            // The single-axis resets pass the axis as ActionMode and Set_Origin as the direction.
            ResetProbe((float)GlobalParameter.PMActionModelist.Moto_X, (float)GlobalParameter.PMActionModelist.Set_Origin);
        }

        private void Reset_Y_Click(object sender, EventArgs e)
        {
            ResetProbe((float)GlobalParameter.PMActionModelist.Moto_Y, (float)GlobalParameter.PMActionModelist.Set_Origin);
        }

        private void Reset_Z_Click(object sender, EventArgs e)
        {
            ResetProbe((float)GlobalParameter.PMActionModelist.Moto_Z, (float)GlobalParameter.PMActionModelist.Set_Origin);
        }

        private void button11_Click(object sender, EventArgs e)
        {
            MoveProbe((float)GlobalParameter.PMActionModelist.Moto_Y_AddOne);
        }

        private void button9_Click(object sender, EventArgs e)
        {
            MoveProbe((float)GlobalParameter.PMActionModelist.Moto_Y_MinusOne);
        }

        private void button8_Click(object sender, EventArgs e)
        {
            MoveProbe((float)GlobalParameter.PMActionModelist.Moto_Z_AddOne);
        }

        private void button7_Click(object sender, EventArgs e)
        {
            MoveProbe((float)GlobalParameter.PMActionModelist.Moto_Z_MinusOne);
        }

        /// <summary>
        /// Status query: sends Pm_getStatus with OriginMode as its only argument and shows the
        /// positions without a status message.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            ConfigData.ic.OpenFile();
            List<float> parameter = new List<float>();
            parameter.Add((float)GlobalParameter.PMCommandlist.Pm_getStatus);
            parameter.Add((float)GlobalParameter.PMActionModelist.OriginMode);
            ConfigData.ic.WriteFile(parameter);
           
            byte[] file_data = new byte[512];
            if (ConfigData.ic.ReadFile(ref file_data) != 0)
            {
                MessageBox.Show(ResxConfig.getRM().GetString("link_error_1"));
                ConfigData.ic.CloseFile();
                return;
            }
            // This reply puts the positions at bytes 8, 12 and 16, and the second set at bytes 32,
            // 36 and 40, unlike the move reply. Changing either read means checking which command
            // produced the buffer.
            x_txt.Text = BitConverter.ToSingle(file_data, 8).ToString();
            y_txt.Text = BitConverter.ToSingle(file_data, 12).ToString();
            z_txt.Text = BitConverter.ToSingle(file_data, 16).ToString();

            x1_txt.Text = BitConverter.ToSingle(file_data, 32).ToString();
            y1_txt.Text = BitConverter.ToSingle(file_data, 36).ToString();
            z1_txt.Text = BitConverter.ToSingle(file_data, 40).ToString();

            ConfigData.ic.CloseFile();
        
        }
    }
}
