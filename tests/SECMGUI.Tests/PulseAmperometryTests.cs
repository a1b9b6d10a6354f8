/*
 * Runs each pulse and galvanostatic technique from a fresh start in English or Chinese. Each
 * technique's form is filled through Jobs, and the chart is checked against Ohm's law for a 10
 * kOhm resistor. Potentiostatic runs must give E / R for each listed potential, and the
 * galvanostatic runs (CP, CPCR, MCS) must plot points with Y = X / R. Every run then goes through
 * AssertSavedCurveLoads, which saves it to the temp folder with a .txt export, reopens it as a new
 * chart and compares points and label. DDPA also drives pause, resume and stop through the menu
 * handlers.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;
using ZedGraph;

namespace SECMGUI.Tests
{
    /// <summary>
    /// The jobs of DPA, DDPA, TPA, IPAD, CP, CPCR and MCS from the program's start: each technique
    /// is chosen, set in its own form, run against the stand-in (a 10 kOhm resistor), saved and
    /// loaded again.
    /// </summary>
    public class PulseAmperometryTests
    {
        /// <summary>
        /// The resistance, in ohms, that every expected current divides by.
        /// </summary>
        const double R = 10000;

        /// <summary>
        /// Each technique saves to its own file in the temp folder, named after it, so runs do not
        /// overwrite one another.
        /// </summary>
        static string Bin(string name)
        {
            return Path.Combine(Path.GetTempPath(), name + ".bin");
        }

        /// <summary>The currents the resistor gives at each potential, in order.</summary>
        static void AssertCurrents(List<double> ys, params double[] potentials)
        {
            // One point per expected potential, so a missing or extra sample fails here before any
            // value is compared.
            Assert.Equal(potentials.Length, ys.Count);
            // Compared to 9 decimal places. For example, 0.2 V / 10000 Ohm = 2e-5 A must match
            // within about 5e-10.
            for (int i = 0; i < ys.Count; i++)
                Assert.Equal(potentials[i] / R, ys[i], 9);
        }

        /// <summary>For the galvanostatic techniques every point is (potential, potential / R).</summary>
        static void AssertOhmic(PointPairList points)
        {
            // X is the measured potential and Y the applied current, so each point must satisfy Y
            // = X / R. An empty list passes.
            foreach (PointPair p in points)
                Assert.Equal(p.X / R, p.Y, 9);
        }

        static void AssertSavedCurveLoads(SECMMainForm main, SecmForm chart, string name)
        {
            SecmForm loaded = Jobs.SaveAndLoad(main, chart, Bin(name));
            // The reload must open a separate chart window, not reuse the one that was saved.
            Assert.NotSame(chart, loaded);
            // Save also writes a .txt export beside the .bin, named by appending .txt.
            Assert.True(File.Exists(Bin(name) + ".txt"));
            Assert.Equal(chart.getList().Select(p => p.X), loaded.getList().Select(p => p.X));
            Assert.Equal(Jobs.Ys(chart.getList()), Jobs.Ys(loaded.getList()));
            // The parameter label must come back unchanged from the file.
            Assert.Equal(chart.getLable(), loaded.getLable());
        }

        [Fact]
        public void DPA_in_Chinese_samples_the_end_of_both_pulses_of_each_cycle()
        {
            Ui.Run(() =>
            {
                SECMMainForm main = Jobs.Start(ALLConfig.language_mode.CH);
                Form form = Jobs.Choose(main, "DPA");
                Assert.IsType<DPAForm_CH>(form);
                Jobs.Ok(form, "custom_textBox0", "0", "custom_textBox1", "0", "custom_textBox2", "0.1", "custom_textBox3", "0.2",
                    "custom_textBox4", "0.05", "custom_textBox5", "0.5", "custom_textBox6", "0.05", "custom_textBox7", "3", "custom_textBox8", "0");
                // A valid OK closes the form.
                Assert.True(form.IsDisposed);
                SecmForm chart = Jobs.Run(main);
                // Six currents, two per cycle, alternating between the 0.2 V and 0.5 V pulses.
                AssertCurrents(Jobs.Ys(chart.getList()), 0.2, 0.5, 0.2, 0.5, 0.2, 0.5);
                // The label lists the parameters in Chinese, including the second pulse potential
                // of 0.5.
                Assert.Contains("第二脉冲电位(V) = 0.5", chart.getLable());
                AssertSavedCurveLoads(main, chart, "dpa");
            });
        }

        [Fact]
        public void DDPA_plots_the_difference_of_each_pulse_pair_and_pauses_resumes_and_stops()
        {
            Ui.Run(() =>
            {
                SECMMainForm main = Jobs.Start(ALLConfig.language_mode.EN);
                Form form = Jobs.Choose(main, "DDPA");
                Assert.IsType<DDPAForm_EN>(form);
                Jobs.Ok(form, "custom_textBox0", "0", "custom_textBox1", "0", "custom_textBox2", "0.1", "custom_textBox3", "0.3",
                    "custom_textBox4", "0.05", "custom_textBox5", "0.1", "custom_textBox6", "0.05", "custom_textBox7", "0",
                    "custom_textBox8", "0.1", "custom_textBox9", "0.6", "custom_textBox10", "0.05", "custom_textBox11", "0.2",
                    "custom_textBox12", "0.05", "custom_textBox13", "3000", "custom_textBox14", "0");
                // Starts the run directly so it can be paused and stopped partway, and waits for
                // more than 100 points first.
                Ui.Click(main, "runResumeToolStripMenuItem_Click");
                SecmForm chart = (SecmForm)Ui.Field<IForm>(main, "sf1");
                Assert.True(Ui.WaitFor(() => chart.getList().Count > 100));

                Ui.Click(main, "pauseToolStripMenuItem_Click");
                Ui.WaitFor(() => false, 500);
                // Waits 500 ms after pausing so points already in flight arrive. The count must
                // then hold still for another 500 ms.
                int paused = chart.getList().Count;
                Ui.WaitFor(() => false, 500);
                Assert.Equal(paused, chart.getList().Count);
                Ui.Click(main, "runResumeToolStripMenuItem_Click");
                // Resuming must add more than 100 new points.
                Assert.True(Ui.WaitFor(() => chart.getList().Count > paused + 100));
                Ui.Click(main, "stopToolStripMenuItem_Click");
                Assert.True(GlobalParameter.experiment_state.is_enable_closed());
                // After stop, the count must stay fixed over 500 ms and stay below 6000.
                Ui.WaitFor(() => false, 500);
                int stopped = chart.getList().Count;
                Ui.WaitFor(() => false, 500);
                Assert.Equal(stopped, chart.getList().Count);
                Assert.True(stopped < 6000);

                // The pairs go on over the pause: time rises, and the differences alternate
                // (0.3 V - 0.1 V) / R and (0.6 V - 0.2 V) / R.
                PointPairList points = chart.getList();
                for (int i = 0; i < points.Count; i++)
                {
                    // Time must rise strictly across the whole list, including the pause.
                    Assert.True(i == 0 || points[i].X > points[i - 1].X);
                    // Even-indexed points are 0.2 V / R = 2e-5 A and odd ones 0.4 V / R = 4e-5 A.
                    // The alternation holds only if no pair was split by the pause or the stop.
                    Assert.Equal((i % 2 == 0 ? 0.2 : 0.4) / R, points[i].Y, 9);
                }
                Assert.Contains("Fourth Pulse Potential(V) = 0.2", chart.getLable());
                AssertSavedCurveLoads(main, chart, "ddpa");
            });
        }

        [Fact]
        public void TPA_samples_the_end_of_each_of_three_pulses()
        {
            Ui.Run(() =>
            {
                SECMMainForm main = Jobs.Start(ALLConfig.language_mode.EN);
                Form form = Jobs.Choose(main, "TPA");
                Assert.IsType<TPAForm_EN>(form);
                Jobs.Ok(form, "custom_textBox0", "0", "custom_textBox1", "0", "custom_textBox2", "0.1", "custom_textBox3", "0.05",
                    "custom_textBox4", "0.2", "custom_textBox5", "0.05", "custom_textBox6", "0.3", "custom_textBox7", "0.05",
                    "custom_textBox8", "0", "custom_textBox9", "2", "custom_textBox10", "0");
                SecmForm chart = Jobs.Run(main);
                // Two cycles of the three pulse potentials give six currents.
                AssertCurrents(Jobs.Ys(chart.getList()), 0.1, 0.2, 0.3, 0.1, 0.2, 0.3);
                Assert.Contains("Third Pulse Potential(V) = 0.3", chart.getLable());
                AssertSavedCurveLoads(main, chart, "tpa");
            });
        }

        [Fact]
        public void IPAD_in_Chinese_samples_the_end_of_each_of_its_six_steps()
        {
            Ui.Run(() =>
            {
                SECMMainForm main = Jobs.Start(ALLConfig.language_mode.CH);
                Form form = Jobs.Choose(main, "IPAD");
                Assert.IsType<IPADForm_CH>(form);
                Jobs.Ok(form, "custom_textBox0", "0.1", "custom_textBox1", "0.05", "custom_textBox2", "0.2", "custom_textBox3", "0.05",
                    "custom_textBox4", "0.3", "custom_textBox5", "0.05", "custom_textBox6", "0.4", "custom_textBox7", "0.05",
                    "custom_textBox8", "0.5", "custom_textBox9", "0.05", "custom_textBox10", "-0.6", "custom_textBox11", "0.05",
                    "custom_textBox12", "1", "custom_textBox13", "1");
                SecmForm chart = Jobs.Run(main);
                // One current per step: 0.1 to 0.5 V, then -0.6 V for the last step.
                AssertCurrents(Jobs.Ys(chart.getList()), 0.1, 0.2, 0.3, 0.4, 0.5, -0.6);
                // The Chinese label carries -0.6 as the potential of the last step.
                Assert.Contains("还原电位(V) = -0.6", chart.getLable());
                AssertSavedCurveLoads(main, chart, "ipad");
            });
        }

        [Fact]
        public void CP_in_Chinese_refuses_a_blank_field_then_steps_the_current_through_the_resistor()
        {
            Ui.Run(() =>
            {
                SECMMainForm main = Jobs.Start(ALLConfig.language_mode.CH);
                Form form = Jobs.Choose(main, "CP");
                Assert.IsType<CPForm_CH>(form);
                string[] values = { "custom_textBox0", "0.0001", "custom_textBox1", "0.00005", "custom_textBox2", "0.01",
                    "custom_textBox3", "0.01", "custom_textBox4", "10", "custom_textBox5", "-10", "custom_textBox7", "2",
                    "custom_textBox8", "" };
                // custom_textBox8 is left blank, so OK shows the validation message and the form
                // stays open with the typed values kept.
                Jobs.Ok(form, values);
                Assert.Equal(ResxConfig.get_error().GetString("error_validation"), Ui.LastMessage());
                Assert.False(form.IsDisposed);
                Assert.Equal("0.01", Ui.Field<TextBox>(form, "custom_textBox2").Text);

                // Only the last value changes, and the same array is typed again.
                values[values.Length - 1] = "0.001";
                Jobs.Ok(form, values);
                SecmForm chart = Jobs.Run(main);
                // Cathodic first: -0.1 mA, then 0.05 mA, 10 samples each.
                Assert.Equal(20, chart.getList().Count);
                Assert.Equal(-1.0, chart.getList()[0].X, 6);
                Assert.Equal(0.5, chart.getList()[19].X, 6);
                AssertOhmic(chart.getList());
                AssertSavedCurveLoads(main, chart, "cp");
                // The export is read as gb2312 so its Chinese text, including the line showing the
                // polarity as cathodic, can be matched.
                Assert.Contains("初始极性 = cathodic", File.ReadAllText(Bin("cp") + ".txt", Encoding.GetEncoding("gb2312")));
            });
        }

        [Fact]
        public void CPCR_refused_by_the_instrument_stays_open_then_ramps_the_current_up_to_the_high_limit()
        {
            Ui.Run(() =>
            {
                SECMMainForm main = Jobs.Start(ALLConfig.language_mode.EN);
                Form form = Jobs.Choose(main, "CPCR");
                Assert.IsType<CPCRForm_EN>(form);
                string[] values = { "custom_textBox0", "0", "custom_textBox1", "0.0001", "custom_textBox2", "0",
                    "custom_textBox3", "0.8", "custom_textBox4", "-1", "custom_textBox5", "0.001" };
                // A scan rate of 0 is in range, but the instrument cannot ramp with it.
                Jobs.Ok(form, values);
                // The instrument's refusal shows the cpcr_error_1 message, and the form stays
                // open.
                Assert.Equal(ResxConfig.get_error().GetString("cpcr_error_1"), Ui.LastMessage());
                Assert.False(form.IsDisposed);

                // values[5] is the value for custom_textBox2, the scan rate, raised from 0 to
                // 0.001.
                values[5] = "0.001";
                Jobs.Ok(form, values);
                SecmForm chart = Jobs.Run(main);
                // 0 to 0.1 mA by 1 uA: 101 points, 0 to 1 V, held at 0.8 V by the limit.
                Assert.Equal(101, chart.getList().Count);
                Assert.Equal(0.8, chart.getList()[100].X, 6);
                AssertOhmic(chart.getList());
                AssertSavedCurveLoads(main, chart, "cpcr");
            });
        }

        [Fact]
        public void MCS_in_Chinese_steps_through_the_current_table()
        {
            Ui.Run(() =>
            {
                SECMMainForm main = Jobs.Start(ALLConfig.language_mode.CH);
                Form form = Jobs.Choose(main, "MCS");
                Assert.IsType<MCSForm_CH>(form);
                // The form title must be the Chinese technique name.
                Assert.Equal("多电流阶跃法", form.Text);
                // OK and Cancel lie inside the dialog, on the screen.
                foreach (string name in new[] { "button1", "button2" })
                {
                    Button button = Ui.Field<Button>(form, name);
                    // Each button must lie inside the dialog's client area and on the primary
                    // screen, so neither is laid out past an edge.
                    Assert.True(form.ClientRectangle.Contains(button.Bounds));
                    Assert.True(Screen.PrimaryScreen.Bounds.Contains(button.RectangleToScreen(button.ClientRectangle)));
                }
                List<string> values = new List<string> { "custom_textBox0", "0.0001", "custom_textBox1", "0.01",
                    "custom_textBox2", "-0.0002", "custom_textBox3", "0.01" };
                // custom_textBox4 to custom_textBox23 are all set to 0, leaving only the first two
                // steps non-zero.
                for (int i = 4; i < 24; i++)
                    values.AddRange(new[] { "custom_textBox" + i, "0" });
                values.AddRange(new[] { "custom_textBox24", "2", "custom_textBox25", "0.001", "custom_textBox26", "0",
                    "custom_textBox27", "10", "custom_textBox28", "-10" });
                Jobs.Ok(form, values.ToArray());
                SecmForm chart = Jobs.Run(main);
                // Two cycles of 1 V then -2 V, 10 samples per step.
                Assert.Equal(40, chart.getList().Count);
                Assert.Equal(1.0, chart.getList()[0].X, 6);
                Assert.Equal(-2.0, chart.getList()[39].X, 6);
                AssertOhmic(chart.getList());
                AssertSavedCurveLoads(main, chart, "mcs");
            });
        }
    }
}
