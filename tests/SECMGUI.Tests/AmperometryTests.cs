/*
 * Drives the program's form flow end to end for six amperometric techniques, checking label text,
 * point counts and current values, then checking that a saved file loads back with identical Y
 * values. The expected currents follow Ohm's law on the 10 kOhm cell, and the point counts are run
 * times divided by sample intervals. Two tests also check refusals, one by the instrument and one
 * by validation; after each, the parameter form must still be open.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;
using ZedGraph;

namespace SECMGUI.Tests
{
    /// <summary>
    /// The jobs of CA, CC, OCV, ITC, BE and MPS from the program's start. The instrument
    /// stand-in has a 10 kOhm resistor as its cell, so a current is the potential / 10 kOhm.
    /// </summary>
    public class AmperometryTests
    {
        /// <summary>
        /// Every test writes to this one temporary file, so each save overwrites the previous
        /// test's data.
        /// </summary>
        static readonly string path = Path.Combine(Path.GetTempPath(), "amperometry_test.bin");

        /// <summary>
        /// Resistance in ohms; expected currents are volts / R in amperes.
        /// </summary>
        const double R = 10000;

        [Fact]
        public void CA_refused_by_the_instrument_stays_open_then_runs_both_steps_and_saves_and_loads_the_same_curve()
        {
            Ui.Run(() =>
            {
                SECMMainForm main = Jobs.Start(ALLConfig.language_mode.EN);
                Form form = Jobs.Choose(main, "CA");
                Jobs.Ok(form, "custom_textBox0", "0", "custom_textBox1", "0.3", "custom_textBox2", "-0.2", "custom_textBox3", "0", "custom_textBox4", "2", "custom_textBox5", "0.01", "custom_textBox6", "0");
                // The instrument refuses a pulse width of 0 and its ca_error_1 message is shown.
                // The form stays open, so the second Ok only needs to change custom_textBox3.
                Assert.Equal(ResxConfig.get_error().GetString("ca_error_1"), Ui.LastMessage());
                Assert.False(form.IsDisposed);

                Jobs.Ok(form, "custom_textBox3", "0.05");
                Assert.True(form.IsDisposed);
                SecmForm chart = Jobs.Run(main);
                Assert.Contains("Pulse Width(s) = 0.05", chart.getLable());
                // Two steps of 0.05 s sampled every 0.01 s give 10 points. 0.055 lies between the
                // samples at 0.05 and 0.06 s, so the first five expect 0.3 V / 10 kOhm = 30 µA and
                // the rest -20 µA.
                Assert.Equal(10, chart.getList().Count);
                foreach (PointPair p in chart.getList())
                    Assert.Equal((p.X < 0.055 ? 0.3 : -0.2) / R, p.Y, 9);

                SecmForm loaded = Jobs.SaveAndLoad(main, chart, path);
                Assert.Equal(Jobs.Ys(chart.getList()), Jobs.Ys(loaded.getList()));
            });
        }

        [Fact]
        public void CC_in_Chinese_pauses_resumes_and_stops_with_the_charge_the_current_times_the_time_and_saves_the_whole_run()
        {
            Ui.Run(() =>
            {
                SECMMainForm main = Jobs.Start(ALLConfig.language_mode.CH);
                Form form = Jobs.Choose(main, "CC");
                Jobs.Ok(form, "custom_textBox0", "0", "custom_textBox1", "0.5", "custom_textBox3", "20", "custom_textBox4", "1", "custom_textBox5", "0.001", "custom_textBox6", "0");
                // The run is started from the menu handler and the chart is read from the main
                // form's sf1 field while points still arrive, so pause and stop act mid-run.
                Ui.Click(main, "runResumeToolStripMenuItem_Click");
                SecmForm chart = (SecmForm)Ui.Field<IForm>(main, "sf1");
                Assert.Contains("第一电位(V) = 0.5", chart.getLable());
                Assert.True(Ui.WaitFor(() => chart.getList().Count > 100));

                Ui.Click(main, "pauseToolStripMenuItem_Click");
                // Two 300 ms waits with an equal count show that no point arrives while paused.
                Ui.WaitFor(() => false, 300);
                int paused = chart.getList().Count;
                Ui.WaitFor(() => false, 300);
                Assert.Equal(paused, chart.getList().Count);

                Ui.Click(main, "runResumeToolStripMenuItem_Click");
                Assert.True(Ui.WaitFor(() => chart.getList().Count > paused + 100));
                Ui.Click(main, "stopToolStripMenuItem_Click");
                // After stop the count is read across two waits to show nothing is appended late.
                Assert.True(Ui.WaitFor(() => GlobalParameter.experiment_state.is_enable_closed()));
                Ui.WaitFor(() => false, 300);
                int stopped = chart.getList().Count;
                Ui.WaitFor(() => false, 300);
                Assert.Equal(stopped, chart.getList().Count);
                Assert.True(stopped < 20000);

                // No point is lost or repeated across the pause, and the charge goes on from
                // before it: the current 0.5 V / 10 kOhm times the time.
                PointPairList charge = chart.getList();
                for (int i = 0; i < charge.Count; i++)
                {
                    Assert.Equal((i + 1) * 0.001, charge[i].X, 6);
                    // Example: at X = 0.01 s the expected charge is 0.5 / 10000 × 0.01 = 5e-7 C,
                    // and Y must be within 0.01% of it.
                    Assert.InRange(charge[i].Y / (0.5 / R * charge[i].X), 0.9999, 1.0001);
                }

                SecmForm loaded = Jobs.SaveAndLoad(main, chart, path);
                Assert.Equal(Jobs.Ys(charge), Jobs.Ys(loaded.getList()));
            });
        }

        [Fact]
        public void OCV_in_Chinese_plots_the_run_time_in_sample_intervals_and_saves_and_loads_the_same_curve()
        {
            Ui.Run(() =>
            {
                SECMMainForm main = Jobs.Start(ALLConfig.language_mode.CH);
                Form form = Jobs.Choose(main, "OCV");
                Jobs.Ok(form, "custom_textBox0", "0.2", "custom_textBox1", "0.01", "custom_textBox2", "1", "custom_textBox3", "-1");
                SecmForm chart = Jobs.Run(main);
                Assert.Contains("运行时间(s) = 0.2", chart.getLable());
                // A 0.2 s run at 0.01 s per sample gives 20 points, the last at X = 0.2.
                Assert.Equal(20, chart.getList().Count);
                Assert.Equal(0.2, chart.getList()[19].X, 6);
                // Saved straight from the chart before the 0.1 s run, so the file holds the 0.2 s
                // curve.
                chart.getControl().Save(path);

                // After a shorter run the loaded file's time axis is still its own.
                Jobs.Ok(Jobs.Choose(main, "OCV"), "custom_textBox0", "0.1");
                Jobs.Run(main);
                SecmForm loaded = Jobs.Load(main, path);
                Assert.Equal(Jobs.Ys(chart.getList()), Jobs.Ys(loaded.getList()));
                Assert.Equal(0.2, Ui.Field<ZedGraphControl>(loaded, "zedGraphControl1").GraphPane.XAxis.Scale.Max, 6);
            });
        }

        [Fact]
        public void ITC_holds_the_initial_potential_for_the_run_time_and_saves_and_loads_the_same_curve()
        {
            Ui.Run(() =>
            {
                SECMMainForm main = Jobs.Start(ALLConfig.language_mode.EN);
                Form form = Jobs.Choose(main, "ITC");
                Jobs.Ok(form, "custom_textBox0", "0.25", "custom_textBox1", "0.1", "custom_textBox2", "0.01", "custom_textBox3", "0");
                SecmForm chart = Jobs.Run(main);
                Assert.Contains("Run Time(s) = 0.1", chart.getLable());
                // 0.1 s at 0.01 s per sample is 10 points, each at 0.25 V / 10 kOhm = 25 µA.
                Assert.Equal(10, chart.getList().Count);
                foreach (PointPair p in chart.getList())
                    Assert.Equal(0.25 / R, p.Y, 9);

                SecmForm loaded = Jobs.SaveAndLoad(main, chart, path);
                Assert.Equal(Jobs.Ys(chart.getList()), Jobs.Ys(loaded.getList()));
            });
        }

        [Fact]
        public void BE_in_Chinese_refuses_a_blank_field_then_preelectrolyses_and_electrolyses_and_saves_and_loads_the_same_curve()
        {
            Ui.Run(() =>
            {
                SECMMainForm main = Jobs.Start(ALLConfig.language_mode.CH);
                Form form = Jobs.Choose(main, "BE");
                // custom_textBox3 is blank, so validation refuses and the form stays open.
                Jobs.Ok(form, "custom_textBox0", "0.4", "custom_textBox1", "0.5", "custom_textBox2", "0.1", "custom_textBox3", "", "custom_textBox5", "0.1", "custom_textBox6", "0.05");
                Assert.Equal(ResxConfig.get_error().GetString("error_validation"), Ui.LastMessage());
                Assert.False(form.IsDisposed);

                Jobs.Ok(form, "custom_textBox3", "0.01");
                Assert.True(form.IsDisposed);
                SecmForm chart = Jobs.Run(main);
                Assert.Contains("预电解时间(s) = 0.05", chart.getLable());
                // 15 points: those before 0.055 s carry 0.1 V, i.e. 10 µA, and the later ones 0.4
                // V, i.e. 40 µA.
                Assert.Equal(15, chart.getList().Count);
                foreach (PointPair p in chart.getList())
                    Assert.Equal((p.X < 0.055 ? 0.1 : 0.4) / R, p.Y, 9);

                SecmForm loaded = Jobs.SaveAndLoad(main, chart, path);
                Assert.Equal(Jobs.Ys(chart.getList()), Jobs.Ys(loaded.getList()));
            });
        }

        [Fact]
        public void MPS_steps_through_its_potentials_each_cycle_and_saves_and_loads_the_same_curve()
        {
            Ui.Run(() =>
            {
                SECMMainForm main = Jobs.Start(ALLConfig.language_mode.EN);
                Form form = Jobs.Choose(main, "MPS");
                Jobs.Ok(form, "custom_textBox0", "0.2", "custom_textBox1", "0.05", "custom_textBox2", "-0.1", "custom_textBox3", "0.05", "custom_textBox25", "2", "custom_textBox26", "0.01", "custom_textBox27", "0");
                SecmForm chart = Jobs.Run(main);
                Assert.Contains("Number of Cycles = 2", chart.getLable());
                // Each cycle has 10 points, five at 0.2 V (20 µA) and then five at -0.1 V (-10
                // µA); two cycles give 20.
                Assert.Equal(20, chart.getList().Count);
                for (int i = 0; i < 20; i++)
                    Assert.Equal((i % 10 < 5 ? 0.2 : -0.1) / R, chart.getList()[i].Y, 9);
                // Saved before the one-cycle run, so the file keeps both cycles.
                chart.getControl().Save(path);

                // After a run of one cycle the loaded file's time axis is still its own.
                Jobs.Ok(Jobs.Choose(main, "MPS"), "custom_textBox25", "1");
                Jobs.Run(main);
                SecmForm loaded = Jobs.Load(main, path);
                Assert.Equal(Jobs.Ys(chart.getList()), Jobs.Ys(loaded.getList()));
                Assert.Equal(0.2, Ui.Field<ZedGraphControl>(loaded, "zedGraphControl1").GraphPane.XAxis.Scale.Max, 6);
            });
        }
    }
}
