using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using ZedGraph;

namespace SECMGUI.Tests
{
    /// <summary>
    /// The SECM probe techniques, each from its parameter form through a run against the instrument
    /// stand-in (a 10 kOhm resistor as the cell, at rest 0.215 V) to its saved file opened again.
    /// </summary>
    public class ProbeTests
    {
        static string Bin(string tech)
        {
            return Path.Combine(Path.GetTempPath(), "probe_" + tech + ".bin");
        }

        /// <summary>The X values less the first one: the probe starts wherever the positioner is.</summary>
        static List<double> Steps(PointPairList list, bool y)
        {
            // With y true the offsets are heights (the constant-current tests); otherwise they are
            // positions. X values 500, 510 and 520 become 0, 10 and 20, so the first entry is
            // always 0.
            List<double> steps = new List<double>();
            // On an empty list the loop body never runs, so list[0] is never read and the result
            // is empty.
            foreach (PointPair p in list) steps.Add(y ? p.Y - list[0].Y : p.X - list[0].X);
            return steps;
        }

        /// <summary>
        /// Assert.Equal with a precision rounds both values to that many decimals. With digits 9, a
        /// reading of 2.0004e-5 still matches 2e-5.
        /// </summary>
        static void Check(PointPairList list, double expected, int digits)
        {
            // An empty curve passes Assert.All, so tests that need points also check a count or an
            // index.
            Assert.All(Jobs.Ys(list), v => Assert.Equal(expected, v, digits));
        }

        /// <summary>
        /// Save AS and LoadFile: the file opens to the same points of both curves and the same
        /// parameter lines.
        /// </summary>
        static void AssertSavedCurveLoads(SECMMainForm main, SecmForm chart, string tech)
        {
            SecmForm loaded = Jobs.SaveAndLoad(main, chart, Bin(tech));
            // The reloaded chart must be a new window, or the comparisons below would compare a
            // curve with itself.
            Assert.NotSame(chart, loaded);
            Assert.True(File.Exists(Bin(tech) + ".txt"));
            Assert.Equal(chart.getList().Select(p => p.X), loaded.getList().Select(p => p.X));
            Assert.Equal(Jobs.Ys(chart.getList()), Jobs.Ys(loaded.getList()));
            Assert.Equal(Jobs.Ys(chart.getList2()), Jobs.Ys(loaded.getList2()));
            Assert.Equal(chart.getLable(), loaded.getLable());
            // The opened file saves its own points again.
            Assert.Equal(Jobs.Ys(chart.getList()), Jobs.Ys(Jobs.SaveAndLoad(main, loaded, Bin(tech + "_again")).getList()));
            // Overlay Plots draws the saved points.
            FileTests.AnswerFileDialog(Bin(tech));
            // The file dialog answer is queued before the click, because the menu handler opens
            // the dialog itself.
            Ui.Click(main, "overlayPlotsToolStripMenuItem_Click");
            // The overlay opens as the active MDI child, and its first curve holds the saved WE1
            // points.
            CurveList curves = Ui.Field<ZedGraphControl>(main.ActiveMdiChild, "zedGraphControl1").GraphPane.CurveList;
            Assert.Equal(chart.getList().Select(p => p.X), ((PointPairList)curves[0].Points).Select(p => p.X));
            Assert.Equal(Jobs.Ys(chart.getList()), Jobs.Ys((PointPairList)curves[0].Points));
        }

        /// <summary>
        /// The approach runs eleven points from the start position, and X falls as the probe moves
        /// down.
        /// </summary>
        [Fact]
        public void PAC_plots_the_probe_current_along_the_approach_and_opens_the_saved_curve()
        {
            Ui.Run(() =>
            {
                SECMMainForm main = Jobs.Start(ALLConfig.language_mode.EN);
                Form form = Jobs.Choose(main, "PAC");
                Assert.IsType<PACForm_EN>(form);
                Jobs.Ok(form, "custom_textBox0", "0.2", "custom_textBox13", "100", "custom_textBox15", "0.01", "custom_textBox16", "0");
                // A disposed form means Ok accepted every value and closed the dialog.
                Assert.True(form.IsDisposed);
                SecmForm chart = Jobs.Run(main);
                // 1000 um of travel in 100 um steps; 0.2 V over 10 kOhm.
                Assert.Equal(-1000, Steps(chart.getList(), false)[10]);
                // 0.2 V across 10 kOhm gives 2e-5 A at every point.
                Check(chart.getList(), 2e-5, 9);
                Assert.Contains("Probe Potential(V) = 0.2", chart.getLable());
                AssertSavedCurveLoads(main, chart, "PAC");
            });
        }

        [Fact]
        public void PACU_in_Chinese_plots_WE1_and_the_WE2_current_at_its_constant_potential()
        {
            Ui.Run(() =>
            {
                SECMMainForm main = Jobs.Start(ALLConfig.language_mode.CH);
                Form form = Jobs.Choose(main, "PACU");
                Assert.IsType<PACUForm_CH>(form);
                // This radio button switches WE2 on, so textBox10 is read as the WE2 potential.
                Ui.Field<RadioButton>(form, "radioButton1").PerformClick();
                Jobs.Ok(form, "custom_textBox0", "0.1", "textBox10", "-0.3", "custom_textBox13", "100", "custom_textBox15", "0.01", "custom_textBox16", "0");
                SecmForm chart = Jobs.Run(main);
                // 100 um steps over the same travel as PAC give the start point plus ten.
                Assert.Equal(11, chart.getList().Count);
                Check(chart.getList(), 1e-5, 9);
                // WE2 at -0.3 V across 10 kOhm gives -3e-5 A, while WE1 at 0.1 V gives 1e-5 A.
                Check(chart.getList2(), -3e-5, 9);
                Assert.Contains("电极电位(V) = 0.1", chart.getLable());
                AssertSavedCurveLoads(main, chart, "PACU");

                // Setup > Parameters opens the form again with the stored WE2 setting.
                Ui.Click(main, "parametersToolStripMenuItem_Click");
                // The first open PACU form is the one the Parameters item just reopened.
                PACUForm_CH again = Ui.Open<PACUForm_CH>()[0];
                Assert.True(Ui.Field<RadioButton>(again, "radioButton1").Checked);
                // The WE2 box is enabled only while radioButton1 is checked, so both show that the
                // WE2 setting was kept.
                Assert.True(Ui.Field<TextBox>(again, "textBox10").Enabled);
                Assert.Equal("-0.3", Ui.Field<TextBox>(again, "textBox10").Text);
            });
        }

        [Fact]
        public void PSCA_pauses_resumes_and_stops_and_saves_every_point_it_plotted()
        {
            Ui.Run(() =>
            {
                SECMMainForm main = Jobs.Start(ALLConfig.language_mode.EN);
                Jobs.Ok(Jobs.Choose(main, "PSCA"), "custom_textBox0", "0.1", "custom_textBox11", "3000", "custom_textBox12", "1", "custom_textBox13", "0.01", "custom_textBox14", "0");
                // The run is started from the menu item rather than Jobs.Run, so the test can act
                // while points arrive. The chart is read from the main form's sf1 field.
                Ui.Click(main, "runResumeToolStripMenuItem_Click");
                SecmForm chart = (SecmForm)Ui.Field<IForm>(main, "sf1");
                Assert.True(Ui.WaitFor(() => chart.getList().Count > 0));
                Ui.Click(main, "pauseToolStripMenuItem_Click");
                // The condition is never true, so WaitFor only serves as a fixed wait.
                Ui.WaitFor(() => false, 300);
                int paused = chart.getList().Count;
                Ui.WaitFor(() => false, 300);
                // An unchanged count across the second wait shows that no points are added while
                // paused.
                Assert.Equal(paused, chart.getList().Count);

                Ui.Click(main, "runResumeToolStripMenuItem_Click");
                Assert.True(Ui.WaitFor(() => chart.getList().Count > paused));
                Ui.Click(main, "stopToolStripMenuItem_Click");
                Ui.WaitFor(() => false, 300);
                Assert.True(GlobalParameter.experiment_state.is_enable_closed());
                // Stopping ends the run early, so the count lies between one past the paused count
                // and the 3000 asked for.
                Assert.InRange(chart.getList().Count, paused + 1, 3000);
                Check(chart.getList(), 1e-5, 9);
                AssertSavedCurveLoads(main, chart, "PSCA");
            });
        }

        [Fact]
        public void PSCP_in_Chinese_refuses_a_blank_field_then_plots_the_probe_and_WE2_potentials()
        {
            Ui.Run(() =>
            {
                SECMMainForm main = Jobs.Start(ALLConfig.language_mode.CH);
                Form form = Jobs.Choose(main, "PSCP");
                // A blank field is refused with the validation message, and the form stays open
                // for correction.
                Jobs.Ok(form, "custom_textBox2", "");
                Assert.Equal(ResxConfig.get_error().GetString("error_validation"), Ui.LastMessage());
                Assert.False(form.IsDisposed);

                Ui.Field<RadioButton>(form, "radioButton1").PerformClick();
                Jobs.Ok(form, "custom_textBox2", "40", "custom_textBox3", "10", "textBox10", "0.3", "custom_textBox4", "0.01", "custom_textBox5", "0");
                SecmForm chart = Jobs.Run(main);
                // Points at 0 to 40 um in 10 um steps give five positions.
                Assert.Equal(new List<double> { 0, 10, 20, 30, 40 }, Steps(chart.getList(), false));
                // A potentiometric probe reads the cell's rest potential, while WE2 holds the 0.3
                // V set.
                Check(chart.getList(), 0.215, 6);
                Check(chart.getList2(), 0.3, 6);
                AssertSavedCurveLoads(main, chart, "PSCP");
            });
        }

        [Fact]
        public void PSCCC_plots_the_height_the_probe_withdraws_to_while_its_current_is_too_high()
        {
            Ui.Run(() =>
            {
                SECMMainForm main = Jobs.Start(ALLConfig.language_mode.EN);
                Jobs.Ok(Jobs.Choose(main, "PSCCC"), "custom_textBox0", "0.1", "custom_textBox6", "0.000001", "custom_textBox7", "0.0000001",
                    "custom_textBox8", "2", "custom_textBox9", "5", "custom_textBox12", "50", "custom_textBox13", "10", "custom_textBox14", "0.01", "custom_textBox15", "0");
                // 0.1 V across 10 kOhm gives 10 uA. The six expected heights match 50 um in 10 um
                // steps.
                SecmForm chart = Jobs.Run(main);
                // 10 uA through the resistor is above the 1 uA set: 2 um up per point, 5 um at most.
                Assert.Equal(new List<double> { 0, 2, 4, 5, 5, 5 }, Steps(chart.getList(), true));
                AssertSavedCurveLoads(main, chart, "PSCCC");
            });
        }

        [Fact]
        public void SECMA_in_Chinese_shows_the_instrument_refusal_then_plots_the_raster_in_its_own_window()
        {
            Ui.Run(() =>
            {
                SECMMainForm main = Jobs.Start(ALLConfig.language_mode.CH);
                Form form = Jobs.Choose(main, "SECMA");
                Jobs.Ok(form, "custom_textBox0", "0.05", "custom_textBox11", "25000", "custom_textBox12", "25000", "custom_textBox14", "0.002", "custom_textBox15", "0.01", "custom_textBox16", "0");
                // A 25000 by 25000 raster is refused with the instrument's secma_error_1 message,
                // and the form stays open.
                Assert.Equal(ResxConfig.get_error().GetString("secma_error_1"), Ui.LastMessage());
                Assert.False(form.IsDisposed);

                // Keeping the potential, a 30 by 20 area in 10 um steps gives 4 by 3, or 12
                // points.
                Jobs.Ok(form, "custom_textBox11", "30", "custom_textBox12", "20", "custom_textBox14", "10");
                SecmForm chart = Jobs.Run(main);
                Assert.StartsWith("SECMA", chart.Text);
                Assert.Equal(12, chart.getList().Count);
                // 0.05 V across 10 kOhm gives 5e-6 A.
                Check(chart.getList(), 5e-6, 9);
                AssertSavedCurveLoads(main, chart, "SECMA");
            });
        }

        [Fact]
        public void SECMP_plots_the_probe_potential_over_the_raster_in_its_own_window()
        {
            Ui.Run(() =>
            {
                SECMMainForm main = Jobs.Start(ALLConfig.language_mode.EN);
                Jobs.Ok(Jobs.Choose(main, "SECMP"), "custom_textBox2", "20", "custom_textBox3", "10", "custom_textBox5", "10", "custom_textBox6", "0.01", "custom_textBox7", "0");
                SecmForm chart = Jobs.Run(main);
                Assert.StartsWith("SECMP", chart.Text);
                // The X offsets return to 0 at the start of each row, giving two rows of three
                // points.
                Assert.Equal(new List<double> { 0, 10, 20, 0, 10, 20 }, Steps(chart.getList(), false));
                Check(chart.getList(), 0.215, 6);
                // The reloaded SECMP chart must keep the raster order of its points as well as its
                // values.
                AssertSavedCurveLoads(main, chart, "SECMP");
                // A reply that never comes is the lost link, not the instrument's consent.
                Assert.Equal(Err_Code.create_code_disconnectted().get_code(), new SECMPControl().read_for_protocol());
            });
        }

        [Fact]
        public void SECMCC_in_Chinese_plots_the_height_the_probe_approaches_to_while_its_current_is_too_low()
        {
            Ui.Run(() =>
            {
                SECMMainForm main = Jobs.Start(ALLConfig.language_mode.CH);
                Jobs.Ok(Jobs.Choose(main, "SECMCC"), "custom_textBox0", "0.1", "custom_textBox6", "0.001", "custom_textBox7", "0.0000001", "custom_textBox8", "1",
                    "custom_textBox9", "3", "custom_textBox12", "20", "custom_textBox13", "10", "custom_textBox15", "10", "custom_textBox16", "0.01", "custom_textBox17", "0");
                SecmForm chart = Jobs.Run(main);
                // The title shows that the raster opens in its own window.
                Assert.StartsWith("SECMCC", chart.Text);
                // 10 uA is below the 1 mA set: 1 um down per point, 3 um at most.
                Assert.Equal(new List<double> { 0, -1, -2, -3, -3, -3 }, Steps(chart.getList(), true));
                // The descending heights must survive the save and reload as well.
                AssertSavedCurveLoads(main, chart, "SECMCC");
            });
        }
    }
}
