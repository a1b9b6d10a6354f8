using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Xunit;

namespace SECMGUI.Tests
{
    /// <summary>
    /// Control ▸ Open Circuit Potential, Control ▸ iR Compensation and Setup ▸ Probe Move against
    /// the stand-in instrument: a 10 kOhm resistor, seen by the iR test through 1 µF of double
    /// layer, at a rest potential of 0.215 V.
    /// </summary>
    public class ToolsTests
    {
        static SECMMainForm Start()
        {
            SECMMainForm main = new SECMMainForm();
            main.Show();
            return main;
        }

        [Fact]
        public void Open_Circuit_Potential_shows_the_mean_rest_potential()
        {
            Ui.Run(() =>
            {
                SECMMainForm main = Start();
                Ui.Click(main, "openCircuitPotentialToolStripMenuItem_Click");
                string shown = Ui.LastMessage();
                Assert.StartsWith("E =", shown);
                Assert.Equal(0.215, double.Parse(shown.Substring(3)), 4);
            });
        }

        [Fact]
        public void IR_test_finds_the_resistance_and_its_compensation_goes_out_in_the_next_frame()
        {
            Ui.Run(() =>
            {
                Start();
                // As the menu item makes it, without its modal loop.
                IRTestForm form = new IRTestForm();
                form.Show();
                // No ringing on the resistor: the compensation applied is the percentage asked.
                foreach (string level in new[] { "100", "50" })
                {
                    Ui.Field<TextBox>(form, "textBox2").Text = "0.05";
                    Ui.Field<TextBox>(form, "textBox3").Text = "5";
                    Ui.Field<TextBox>(form, "textBox4").Text = level;
                    Button test = Ui.Field<Button>(form, "button1");
                    Ui.Click(form, "button1_Click");
                    Assert.False(test.Enabled);
                    Assert.True(Ui.WaitFor(() => test.Enabled, 90000));

                    double ru = double.Parse(Ui.Field<TextBox>(form, "textBox5").Text);
                    double rc = double.Parse(Ui.Field<TextBox>(form, "textBox6").Text);
                    double percent = double.Parse(Ui.Field<TextBox>(form, "textBox7").Text);
                    double irpara = double.Parse(Ui.Field<TextBox>(form, "textBox8").Text);
                    Assert.InRange(ru, 9900, 10100);
                    Assert.InRange(rc, 0.0009, 0.0011);
                    Assert.Equal(double.Parse(level), percent, 3);
                    // The value the stand-in takes off the resistor: irpara × 10^sensitivity / 65536 ohm.
                    Assert.Equal(ru * percent / 100, irpara * Math.Pow(10, GlobalParameter.Sensitivity) / 65536, 0);
                    Assert.Equal((float)irpara, new CV_struct(TechniqueData.getCVParameter()).IrPara, 0);
                }
            });
        }

        [Fact]
        public void IR1_and_IR2_time_the_decay_above_a_background_current_from_its_peak()
        {
            // 1000 samples of 25 uA before the step, then 100 uA more that decays with
            // tau = 1 ms (200 samples of 5 us).
            List<double> trace = new List<double>();
            for (int k = 0; k < 2000; k++)
                trace.Add(2.5e-5 + (k < 1000 ? 0 : 1e-4 * Math.Exp(-(k - 1000) / 200.0)));
            double r = 0, rc = 0;
            new IR1(trace).calculate(1, ref r, ref rc);
            Assert.InRange(rc, 0.00097, 0.00103);
            new IR2(trace).calculate(1, ref r, ref rc);
            Assert.InRange(rc, 0.00097, 0.00103);

            // A sample on the rise lies at the half level, and a 20 V step gives 200 kOhm, beyond
            // the window table.
            trace[1000] = 2.5e-5 + 5e-5;
            for (int k = 1001; k < 2000; k++)
                trace[k] = 2.5e-5 + 1e-4 * Math.Exp(-(k - 1001) / 200.0);
            new IR1(trace).calculate(20, ref r, ref rc);
            Assert.InRange(r, 190000, 210000);
            Assert.InRange(rc, 0.00097, 0.00103);
        }

        [Fact]
        public void Probe_Move_shows_the_positions_on_opening_and_after_a_move()
        {
            Ui.Run(() =>
            {
                Start();
                PMForm form = new PMForm();
                form.Show();
                TextBox x = Ui.Field<TextBox>(form, "x_txt");
                TextBox z1 = Ui.Field<TextBox>(form, "z1_txt");
                float x0 = float.Parse(x.Text), z10 = float.Parse(z1.Text);

                Ui.Field<RadioButton>(form, "ActionMode_Step").Checked = true;
                Ui.Field<TextBox>(form, "MotoDistance_txt").Text = "120";
                Ui.Field<TextBox>(form, "MotoSpeed_txt").Text = "10";
                Ui.Click(form, "button6_Click");           // + under X
                Assert.Equal(x0 + 120, float.Parse(x.Text));
                Assert.Equal(GlobalParameter.PMerrorlist[0].errorinfo, Ui.Field<TextBox>(form, "PMStatus_txt").Text);

                Ui.Field<RadioButton>(form, "ActionMode_Crystal").Checked = true;
                Ui.Field<TextBox>(form, "CrystalDistance_txt").Text = "2.5";
                Ui.Click(form, "button7_Click");           // - under Z
                Assert.Equal(z10 - 2.5f, float.Parse(z1.Text));

                Ui.Click(form, "Reset_X_Click");
                Assert.Equal("0", x.Text);
                Assert.Equal(GlobalParameter.PMerrorlist[1].errorinfo, Ui.Field<TextBox>(form, "PMStatus_txt").Text);
            });
        }
    }
}
