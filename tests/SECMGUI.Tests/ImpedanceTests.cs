/*
 * Drives each impedance technique through the main window the way a user would. Jobs.Start opens
 * the program in a language, and Jobs.Choose and Jobs.Ok pick the technique and fill its form.
 * Jobs.Run, or the run and stop menu handlers called directly, records a chart, and
 * Jobs.SaveAndLoad writes it to one temporary .bin and reopens it. AssertResistor is the shared
 * check that a modulus/phase pair describes a plain 10 kOhm resistance. The last test skips the UI
 * and reads the byte layout of encoded IMPT and IMPP parameter frames.
 */
using System;
using System.IO;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using ZedGraph;

namespace SECMGUI.Tests
{
    /// <summary>
    /// The impedance family (IMP, IMPT, IMPP, ACV, SHACV) from the program's start: its form,
    /// Run against the stand-in's 10 kOhm resistor, save and load. Their controls send one 5000
    /// frame per point and compute the impedance from the raw samples themselves.
    /// </summary>
    public class ImpedanceTests
    {
        /// <summary>
        /// One path is shared by every test here, and each save overwrites the previous file. xUnit
        /// runs the tests of one class one after another, so two saves never overlap and each test
        /// reloads only its own data.
        /// </summary>
        static readonly string path = Path.Combine(Path.GetTempPath(), "secmgui_impedance.bin");

        /// <summary>
        /// Takes the modulus curve from getList and the phase curve from getList2. An empty list
        /// passes, so tests that care how many points there are check the count themselves.
        /// </summary>
        static void AssertResistor(PointPairList modulus, PointPairList phase)
        {
            // 10 kOhm with a 1% margin either way: 9900 to 10100.
            foreach (PointPair p in modulus) Assert.InRange(p.Y, 9900, 10100);
            // A pure resistance has no reactive part, so every phase value must lie within 1 of
            // zero.
            foreach (PointPair p in phase) Assert.InRange(p.Y, -1, 1);
        }

        [Fact]
        public void IMP_sweeps_the_frequencies_of_its_form_and_finds_the_resistor()
        {
            Ui.Run(() =>
            {
                // The form's own sweep, 100 kHz down to 1 Hz, 10 per decade: from 1 kHz up the
                // analysis takes the whole periods that fit in 4000 samples.
                SECMMainForm main = Jobs.Start(ALLConfig.language_mode.EN);
                Form form = Jobs.Choose(main, "IMP");
                Assert.IsType<IMPForm_EN>(form);
                // Index 1 selects the per-decade sweep typed below. The second sweep in this test
                // sets IMP_Line_Log.Mode.Line instead.
                Ui.Field<ComboBox>(form, "custom_comboBox4").SelectedIndex = 1;
                Jobs.Ok(form, "custom_textBox0", "0", "custom_textBox1", "0.005", "custom_textBox2", "100000", "custom_textBox3", "1", "custom_textBox5", "10");
                SecmForm chart = Jobs.Run(main);
                // From 100000 Hz down to 1 Hz is five decades. At 10 points per decade that is 50
                // intervals, so 51 points with both ends included.
                Assert.Equal(51, chart.getList().Count);
                // The first point must be the start frequency and the last the end frequency. This
                // shows the logarithmic steps land on 1 Hz rather than drifting past it.
                Assert.Equal(100000, chart.getList()[0].X, 1);
                Assert.Equal(1, chart.getList()[50].X, 3);
                AssertResistor(chart.getList(), chart.getList2());
                // The real/imaginary chart below lies inside the window and holds the points.
                ZedGraphControl nyquist = Ui.Field<ZedGraphControl>(chart, "zedGraphControl2");
                Assert.True(nyquist.Visible);
                // Maps the control's top-left corner to the screen and back into the chart
                // window's client coordinates. The result equals Location only if the control
                // really sits at that spot inside the chart window.
                Assert.Equal(nyquist.Location, chart.PointToClient(nyquist.PointToScreen(Point.Empty)));
                IPointList points = nyquist.GraphPane.CurveList[0].Points;
                Assert.Equal(51, points.Count);
                for (int i = 0; i < points.Count; i++)
                {
                    // In the real/imaginary plot, a resistor's real part is its 10 kOhm.
                    Assert.InRange(points[i].X, 9900, 10100);
                    // A resistor's imaginary part is about zero; ±10 Ohm is 0.1% of the modulus.
                    Assert.InRange(points[i].Y, -10, 10);
                }
                SecmForm loaded = Jobs.SaveAndLoad(main, chart, path);
                // The reloaded curve must hold exactly the same Y values, so the save and load
                // round trip loses nothing.
                Assert.Equal(Jobs.Ys(chart.getList()), Jobs.Ys(loaded.getList()));

                // A linear sweep, 1000 to 50000 Hz in steps of 7000 (the final one is not added).
                form = Jobs.Choose(main, "IMP");
                Ui.Field<ComboBox>(form, "custom_comboBox4").SelectedIndex = (int)IMP_Line_Log.Mode.Line;
                // Only the range and the step are typed; the other boxes keep what the form shows
                // when it opens.
                Jobs.Ok(form, "custom_textBox2", "1000", "custom_textBox3", "50000", "custom_textBox6", "7000");
                chart = Jobs.Run(main);
                // Seven points, 1000 + 7000·k for k = 0 to 6. The next step, 50000, equals the end
                // and is not added.
                Assert.Equal(new double[] { 1000, 8000, 15000, 22000, 29000, 36000, 43000 }, chart.getList().Select(p => p.X));
                AssertResistor(chart.getList(), chart.getList2());
            });
        }

        [Fact]
        public void IMPT_refuses_a_blank_field_then_samples_the_resistor_over_time()
        {
            Ui.Run(() =>
            {
                SECMMainForm main = Jobs.Start(ALLConfig.language_mode.CH);
                Form form = Jobs.Choose(main, "IMPT");
                Assert.IsType<IMPTForm_CH>(form);
                // custom_textBox0 is left blank, so OK must be refused.
                Jobs.Ok(form, "custom_textBox0", "", "custom_textBox1", "0.01", "custom_textBox2", "0.5", "custom_textBox3", "1", "custom_textBox4", "2");
                Assert.Equal(ResxConfig.get_error().GetString("error_validation"), Ui.LastMessage());
                // A refused OK shows the validation message, leaves the blank box as it was and
                // keeps the form open.
                Assert.Equal("", Ui.Field<TextBox>(form, "custom_textBox0").Text);
                Assert.True(form.Visible);
                // Only the blank box is filled. The other values are still in the form from the
                // refused OK, so this press closes it.
                Jobs.Ok(form, "custom_textBox0", "0");
                Assert.True(form.IsDisposed);
                SecmForm chart = Jobs.Run(main);
                // X holds the sample time, and the run gives points at 0 and 1.
                Assert.Equal(new double[] { 0, 1 }, chart.getList().Select(p => p.X));
                AssertResistor(chart.getList(), chart.getList2());
                SecmForm loaded = Jobs.SaveAndLoad(main, chart, path);
                Assert.Equal(Jobs.Ys(chart.getList()), Jobs.Ys(loaded.getList()));
            });
        }

        [Fact]
        public void IMPP_stops_between_potentials_and_keeps_what_it_measured()
        {
            Ui.Run(() =>
            {
                SECMMainForm main = Jobs.Start(ALLConfig.language_mode.EN);
                Form form = Jobs.Choose(main, "IMPP");
                Jobs.Ok(form, "custom_textBox0", "0", "custom_textBox1", "0.5", "custom_textBox2", "0.05", "custom_textBox3", "0.01", "custom_textBox4", "1000");
                // Starts the run directly rather than through Jobs.Run so the test can stop it
                // partway.
                Ui.Click(main, "runResumeToolStripMenuItem_Click");
                SecmForm chart = (SecmForm)Ui.Field<IForm>(main, "sf1");
                Assert.True(Ui.WaitFor(() => chart.getList().Count >= 2));
                Ui.Click(main, "stopToolStripMenuItem_Click");
                // After stop, the shared experiment state must allow closing again.
                Assert.True(GlobalParameter.experiment_state.is_enable_closed());
                // Takes the control's reading thread by its field name. The test waits for that
                // thread to end so that no point arrives while the list is checked.
                Thread reading = Ui.Field<Thread>(chart.getControl(), "reading");
                Assert.True(Ui.WaitFor(() => !reading.IsAlive));
                // A count between 2 and 9 shows the stop cut the potential sweep short while
                // keeping the points already measured.
                Assert.InRange(chart.getList().Count, 2, 9);
                // The second point at 0.05 shows the potential advances by the step typed in
                // custom_textBox2.
                Assert.Equal(0.05, chart.getList()[1].X, 6);
                AssertResistor(chart.getList(), chart.getList2());
                SecmForm loaded = Jobs.SaveAndLoad(main, chart, path);
                Assert.Equal(Jobs.Ys(chart.getList()), Jobs.Ys(loaded.getList()));
            });
        }

        [Fact]
        public void ACV_steps_the_potential_and_plots_the_current_the_resistor_passes()
        {
            Ui.Run(() =>
            {
                SECMMainForm main = Jobs.Start(ALLConfig.language_mode.CH);
                Form form = Jobs.Choose(main, "ACV");
                Assert.IsType<ACVForm_CH>(form);
                // The AC current's amplitude, 0.01 V / 10 kOhm, whatever the number of periods the
                // sample period gives (2 at 0.04 s, 10 at 1 s).
                Jobs.Ok(form, "custom_textBox0", "0", "custom_textBox1", "0.02", "custom_textBox2", "0.01", "custom_textBox3", "0.01", "custom_textBox4", "100", "custom_textBox5", "0.04");
                SecmForm chart = Jobs.Run(main);
                // 0.01 V over 10 kOhm is 1e-6 A, and a 1% margin is allowed either way.
                foreach (PointPair p in chart.getList()) Assert.InRange(p.Y, 0.99e-6, 1.01e-6);
                // Reopens the ACV form and changes only the sample period, to 1 s; the other
                // fields keep their earlier values.
                Jobs.Ok(Jobs.Choose(main, "ACV"), "custom_textBox5", "1");
                chart = Jobs.Run(main);
                // Rounded to 6 places because the potentials are floats. The expected values are
                // 0, 0.01 and 0.02.
                Assert.Equal(new double[] { 0, 0.01, 0.02 }, chart.getList().Select(p => Math.Round(p.X, 6)));
                foreach (PointPair p in chart.getList()) Assert.InRange(p.Y, 0.99e-6, 1.01e-6);
                SecmForm loaded = Jobs.SaveAndLoad(main, chart, path);
                Assert.Equal(Jobs.Ys(chart.getList()), Jobs.Ys(loaded.getList()));
            });
        }

        [Fact]
        public void SHACV_finds_no_second_harmonic_in_the_resistor()
        {
            Ui.Run(() =>
            {
                SECMMainForm main = Jobs.Start(ALLConfig.language_mode.EN);
                Form form = Jobs.Choose(main, "SHACV");
                Jobs.Ok(form, "custom_textBox0", "0.1", "custom_textBox1", "0", "custom_textBox2", "-0.05", "custom_textBox3", "0.01", "custom_textBox4", "2000", "custom_textBox5", "0.2");
                SecmForm chart = Jobs.Run(main);
                // The sweep runs downward, 0.1 to 0 in steps of -0.05, giving three points.
                Assert.Equal(new double[] { 0.1, 0.05, 0 }, chart.getList().Select(p => Math.Round(p.X, 6)));
                // A linear resistor produces no second harmonic, so only a current between 0 and
                // 1e-6 A is accepted.
                foreach (PointPair p in chart.getList()) Assert.InRange(p.Y, 0, 1e-6);
                SecmForm loaded = Jobs.SaveAndLoad(main, chart, path);
                Assert.Equal(Jobs.Ys(chart.getList()), Jobs.Ys(loaded.getList()));
            });
        }

        [Fact]
        public void IMPT_and_IMPP_frames_carry_the_sample_interval_after_the_sweep_segments()
        {
            // Encodes default IMPT and IMPP parameter objects straight into frames, with no form
            // or run involved.
            Data_stream impt = new Data_stream();
            new Protocol_Analysis_up().encode_IMPT_struct(new IMPT_struct(new IMPTParameter()), ref impt);
            Data_stream impp = new Data_stream();
            new Protocol_Analysis_up().encode_IMPP_struct(new IMPP_struct(new IMPPParameter()), ref impp);
            foreach (Data_stream frame in new[] { impt, impp })
            {
                // Offsets 84 and 88 are neighbouring 4-byte floats. The defaults of 2 sweep
                // segments and a 0.001 sample interval must sit there, in that order, for both
                // techniques.
                Assert.Equal(2f, BitConverter.ToSingle(frame.buffer, 84));
                Assert.Equal(0.001f, BitConverter.ToSingle(frame.buffer, 88));
            }
        }
    }
}
