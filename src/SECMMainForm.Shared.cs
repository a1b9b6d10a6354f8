/*
 * Measures open-circuit potential in one pass on the calling thread. A parameter packet is written
 * and its reply checked, then a start command is sent. Readings are collected until the device
 * reports none left. The mean of the final hundred readings is shown in a message box. Every step
 * goes through the shared ConfigData.ic connection, so the window is busy until the read loop
 * ends.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using ZedGraph;
using System.Data;
using System.Text;

namespace SECMGUI
{
    partial class SECMMainForm
    {
        #region OCV
        //主界面中打开OCV
        private void openCircuitPotentialToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OCV();
        }
        private void OCV() 
        {
            // Starting and reading happen only when this value is 0. A value of -1 means the write
            // or reply failed, and a message has already been shown. Any other value also skips
            // the run and prints error.
            int fifo_length = this.send_para_for_OCV();
            if (fifo_length == 0) //有足够的缓存
            {
                this.send_start();
                List<double> potential = this.read_for_OCV();
                Console.WriteLine("count=" + potential.Count);
                double av = this.calc_OCV(potential);
                MessageBox.Show("E ="+av.ToString());
            }
            else 
            {
                Console.WriteLine("error");
            }
        }
        #region 测量开路电压
        /// <summary>
        /// 测量开路电压OCV的工作流程
        /// 给下位机发送命令1006，同时发送命令0x12字符
        /// 
        /// </summary>
        private int send_para_for_OCV() 
        {
            // The packet is eighteen floats: 1006, 18, ten zeros, then 3, 0, 5, 0.01, 5 and -5.
            // The connection is opened before the packet is written.
            List<float> para = new List<float>();
            para.Add(1006);
            para.Add(18);
            for(int i=0;i<10;i++){
                para.Add(0);
            }
            para.Add(3);
            para.Add(0);
            para.Add(5);
            para.Add(0.01f);
            para.Add(5);
            para.Add(-5);
            ConfigData.ic.OpenFile();
            int temp=ConfigData.ic.WriteFile(para);
            if (temp == -1) 
            {
                MessageBox.Show(ResxConfig.getRM().GetString("link_error_1"));
                return -1;
            }

            byte[] d=new byte[512];
            int ret=ConfigData.ic.ReadFile(ref d);
            if (ret != 0)
            {
                MessageBox.Show(ResxConfig.getRM().GetString("link_error_1"));
                Console.WriteLine("here");
                return -1;
            }
            // The reply's float at byte offset 8, truncated to int, is the value OCV tests against
            // 0.
            int fifo_length = (int)BitConverter.ToSingle(d, 8);
            return fifo_length;
        }
        private void send_start() 
        {
            List<float> para = new List<float>();
            para.Add(7000);
            ConfigData.ic.WriteFile(para);
        }
        private List<double> read_for_OCV() 
        {
            int ret_v = 0;
            byte[] d = new byte[512];
            List<double> all_potential = new List<double>();
            while (true)
            {
                ret_v = ConfigData.ic.ReadFileSync(ref d);
                if (ret_v != 0)
                {
                    return all_potential;
                }
                float m_length = BitConverter.ToSingle(d, 4);
                if (m_length == 0)//0就表示没有数据了
                {
                    break;
                }
                // Records start at byte 8 and each spans three floats, of which only the middle
                // one is kept. With a count of 6 the bound is 28, so i takes 8 and 20, and the
                // floats at bytes 12 and 24 are added.
                for (int i = 8; i < (int)m_length * 4 + 4; i = i + 3 * 4)
                {
                    float potential = BitConverter.ToSingle(d, i + 4);
                    all_potential.Add(potential);
                }
            }
            return all_potential;
        }
        private double calc_OCV(List<double> potential) //求解均值
        {
            double av=0;
            // Sums the last 100 readings from the end backwards and divides by 100. For example, a
            // list ending in 100 readings of 0.21 gives 0.21.
            for (int i = potential.Count - 1; i >= potential.Count - 100; i--) 
            {
                av = potential[i]+av;
            }
            double av2 = av / 100;
            return av2;
            
        }


        
        #endregion
        #endregion
    }
}
