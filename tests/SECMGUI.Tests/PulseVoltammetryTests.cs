/*
 * Drives the four pulse techniques end to end from the main form. Each test starts the main form
 * in English or Chinese, picks a technique, and passes field/value pairs to Jobs.Ok. It then runs
 * the technique and checks every plotted point against a 10 kOhm resistor with AssertOnResistor.
 * Last, it saves to one temp path and loads the chart back. Each body runs inside Ui.Run, so a
 * refused OK can be read back through Ui.LastMessage instead of blocking.
 */
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using ZedGraph;

namespace SECMGUI.Tests
{
    /// <summary>
    /// DPV, NPV, DNPV and SWV from the program's start: the parameter form, the run against the
    /// stand-in (a 10 kOhm resistor: NPV's current is its potential / 10 kOhm, the difference
    /// currents of DPV and DNPV amplitude / 10 kOhm, of SWV 2 amplitude / 10 kOhm), save and load.
    /// </summary>
    public class PulseVoltammetryTests
    {
        /// <summary>
        /// One fixed temp path, shared by every test in the class and passed to each SaveAndLoad.
        /// </summary>
        readonly string path = Path.Combine(Path.GetTempPath(), "pulse_voltammetry_test.bin");

        /// <summary>
        /// The staircase from..to plotted point by point with the resistor's current, or with the
        /// difference current given, the same at every step.
        /// </summary>
        static void AssertOnResistor(PointPairList list, double from, double to, double difference = double.NaN)
        {
            // Potentials are compared to 5 decimal places and currents to 9, fine enough for
            // currents near 1e-5 A.
            Assert.Equal(from, list[0].X, 5);
            Assert.Equal(to, list[list.Count - 1].X, 5);
            // A NaN difference selects Ohm's law, so 0.2 V expects 2e-5 A; any other value must
            // appear unchanged at every point.
            foreach (PointPair p in list) Assert.Equal(double.IsNaN(difference) ? p.X / 10000 : difference, p.Y, 9);
        }

        [Fact]
        public void DPV_runs_from_its_form_and_saves_and_loads_the_same_curve()
        {
            Ui.Run(() =>
            {
                SECMMainForm main = Jobs.Start(ALLConfig.language_mode.EN);
                Form form = Jobs.Choose(main, "DPV");
                Jobs.Ok(form, "custom_textBox0", "0", "custom_textBox1", "0.5", "custom_textBox2", "0.01", "custom_textBox3", "0.05", "custom_textBox4", "0.05", "custom_textBox5", "0.2", "custom_textBox6", "0.01", "custom_textBox7", "0");
                SecmForm chart = Jobs.Run(main);
                // 51 points: 0 to 0.5 V in 0.01 V steps is 50 steps plus the first point.
                Assert.Equal(51, chart.getList().Count);
                // The 0.05 V in custom_textBox3 over 10 kOhm gives 5e-6 A at every step.
                AssertOnResistor(chart.getList(), 0, 0.5, 5e-6);
                Assert.Contains("Amplitude(V) = 0.05", chart.getLable());
                SecmForm loaded = Jobs.SaveAndLoad(main, chart, path);
                Assert.Equal(Jobs.Ys(chart.getList()), Jobs.Ys(loaded.getList()));

                // A blank WE2 potential, unused while WE2 is off, does not stop OK.
                Jobs.Ok(Jobs.Choose(main, "DPV"), "custom_textBox3", "0.1", "textBox10", "");
                chart = Jobs.Run(main);
                // Only the amplitude and WE2 fields were given, yet the range is still 0 to 0.5.
                // The doubled 0.1 V amplitude doubles the current to 10e-6 A.
                AssertOnResistor(chart.getList(), 0, 0.5, 10e-6);
            });
        }

        [Fact]
        public void NPV_in_Chinese_refuses_a_blank_field_then_runs_and_loads_the_same_curve()
        {
            Ui.Run(() =>
            {
                SECMMainForm main = Jobs.Start(ALLConfig.language_mode.CH);
                Form form = Jobs.Choose(main, "NPV");
                Assert.IsType<NPVForm_CH>(form);
                // With custom_textBox3 blank, OK is refused. The validation message shows, the
                // form stays visible, and afterwards custom_textBox2 reads empty while
                // custom_textBox4 keeps 0.2.
                Jobs.Ok(form, "custom_textBox0", "0.2", "custom_textBox1", "-0.2", "custom_textBox2", "0.5", "custom_textBox3", "", "custom_textBox4", "0.2", "custom_textBox5", "0.01", "custom_textBox6", "0");
                Assert.Equal(ResxConfig.get_error().GetString("error_validation"), Ui.LastMessage());
                Assert.True(form.Visible);
                Assert.Equal("", Ui.Field<TextBox>(form, "custom_textBox2").Text);
                Assert.Equal("0.2", Ui.Field<TextBox>(form, "custom_textBox4").Text);

                // Only custom_textBox2 and custom_textBox3 are filled this time; with the rest
                // kept, OK now disposes the form.
                Jobs.Ok(form, "custom_textBox2", "0.01", "custom_textBox3", "0.05");
                Assert.True(form.IsDisposed);
                SecmForm chart = Jobs.Run(main);
                // 41 points: 0.2 down to -0.2 V at 0.01 V is 40 steps plus the first.
                Assert.Equal(41, chart.getList().Count);
                // No difference is given, so each current must be its potential over 10 kOhm, e.g.
                // -0.2 V gives -2e-5 A.
                AssertOnResistor(chart.getList(), 0.2, -0.2);
                Assert.Contains("脉冲宽度(s) = 0.05", chart.getLable());
                SecmForm loaded = Jobs.SaveAndLoad(main, chart, path);
                Assert.Equal(Jobs.Ys(chart.getList()), Jobs.Ys(loaded.getList()));
            });
        }

        [Fact]
        public void DNPV_pauses_resumes_and_stops_and_saves_the_whole_run()
        {
            Ui.Run(() =>
            {
                SECMMainForm main = Jobs.Start(ALLConfig.language_mode.EN);
                Form form = Jobs.Choose(main, "DNPV");
                // From -5 to 5 V at 0.001 V the full sweep would be 10001 points, so this run is
                // stopped partway.
                Jobs.Ok(form, "custom_textBox0", "-5", "custom_textBox1", "5", "custom_textBox2", "0.001", "custom_textBox3", "0.05", "custom_textBox4", "0.05", "custom_textBox5", "0.05", "custom_textBox6", "0.2", "custom_textBox7", "0.01", "custom_textBox8", "0");
                // The run handler is raised here and the chart is taken from main's sf1 field, so
                // the test can pause and stop while points still arrive.
                Ui.Click(main, "runResumeToolStripMenuItem_Click");
                SecmForm chart = (SecmForm)Ui.Field<IForm>(main, "sf1");
                PointPairList list = chart.getList();
                // Later checks read list.Count again and again, so they rely on getList returning
                // the list the run keeps filling.
                Assert.True(Ui.WaitFor(() => list.Count > 0));

                Ui.Click(main, "pauseToolStripMenuItem_Click");
                // A condition that stays false makes WaitFor pump messages for the whole time. 500
                // ms lets points already on their way land, then 300 ms more must add none.
                Ui.WaitFor(() => false, 500);
                int paused = list.Count;
                Ui.WaitFor(() => false, 300);
                Assert.Equal(paused, list.Count);

                Ui.Click(main, "runResumeToolStripMenuItem_Click");
                Assert.True(Ui.WaitFor(() => list.Count > paused));
                Ui.Click(main, "stopToolStripMenuItem_Click");
                // The stop counts as done only once the chart control's reading thread has ended,
                // so the count below no longer moves.
                Thread reading = Ui.Field<Thread>(chart.getControl(), "reading");
                Assert.True(Ui.WaitFor(() => !reading.IsAlive));
                Assert.InRange(list.Count, paused + 1, 10000);
                // The end is taken from the list itself, so only the start at -5 V and the 0.05 V
                // / 10 kOhm = 5e-6 A current are checked here.
                AssertOnResistor(list, -5, list[list.Count - 1].X, 5e-6);
                Assert.Equal(0.001, list[1].X - list[0].X, 5);

                SecmForm loaded = Jobs.SaveAndLoad(main, chart, path);
                Assert.Equal(Jobs.Ys(list), Jobs.Ys(loaded.getList()));
            });
        }

        [Fact]
        public void SWV_in_Chinese_runs_from_its_form_and_saves_and_loads_the_same_curve()
        {
            Ui.Run(() =>
            {
                SECMMainForm main = Jobs.Start(ALLConfig.language_mode.CH);
                Form form = Jobs.Choose(main, "SWV");
                Assert.IsType<SWVForm_CH>(form);
                Jobs.Ok(form, "custom_textBox0", "-0.4", "custom_textBox1", "0.2", "custom_textBox2", "0.004", "custom_textBox3", "0.025", "custom_textBox4", "100", "custom_textBox5", "0.001", "custom_textBox6", "0");
                SecmForm chart = Jobs.Run(main);
                // 151 points: -0.4 to 0.2 V at 0.004 V is 150 steps plus the first.
                Assert.Equal(151, chart.getList().Count);
                // The square-wave difference current is 2 × 0.025 V / 10 kOhm = 5e-6 A.
                AssertOnResistor(chart.getList(), -0.4, 0.2, 5e-6);
                Assert.Contains("频率(Hz) = 100", chart.getLable());
                SecmForm loaded = Jobs.SaveAndLoad(main, chart, path);
                Assert.Equal(Jobs.Ys(chart.getList()), Jobs.Ys(loaded.getList()));
            });
        }
    }
}
