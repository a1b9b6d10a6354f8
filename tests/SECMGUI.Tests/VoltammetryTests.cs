/*
 * Runs CV, LSV, SV and TP from the main form in English or Chinese and checks that every plotted
 * current follows a 10 kOhm resistor. Each test starts the main form, chooses a technique and
 * passes field/value pairs to Jobs.Ok. It then runs either through Jobs.Run or through the run,
 * pause and stop handlers. Last, it checks that a chart saved and loaded through one temp file
 * gives back the same currents.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;
using ZedGraph;

namespace SECMGUI.Tests
{
    /// <summary>
    /// CV, LSV, SV and TP from the program's start: the stand-in's cell is a 10 kOhm resistor, so
    /// each plotted current is the potential / 10000.
    /// </summary>
    public class VoltammetryTests
    {
        /// <summary>
        /// GetTempFileName creates one file when the class is first used, and all four tests pass
        /// that same path to SaveAndLoad.
        /// </summary>
        static readonly string path = Path.GetTempFileName();

        [Fact]
        public void CV_runs_from_its_form_and_saves_and_loads_the_same_curve()
        {
            Ui.Run(() =>
            {
                SECMMainForm main = Jobs.Start(ALLConfig.language_mode.EN);
                Form form = Jobs.Choose(main, "CV");
                Jobs.Ok(form, "custom_textBox0", "0", "custom_textBox1", "0.5", "custom_textBox2", "-0.5", "custom_textBox3", "0", "custom_textBox4", "1", "custom_textBox5", "2", "custom_textBox6", "0.01", "custom_textBox7", "0");
                Assert.True(form.IsDisposed);
                SecmForm chart = Jobs.Run(main);
                // 151 points: 0 up to 0.5 V is 50 steps of 0.01 V, and back down to -0.5 V is 100
                // more. That puts the last point, index 150, at -0.5.
                Assert.Equal(151, chart.getList().Count);
                Assert.Equal(-0.5, chart.getList()[150].X, 6);
                // Both sweep directions must give the current over 10 kOhm, e.g. 0.5 V gives 5e-5
                // A.
                foreach (PointPair p in chart.getList()) Assert.Equal(p.X / 10000, p.Y, 9);
                Assert.Contains("Scan Rate(V/s) = 1", chart.getLable());
                SecmForm loaded = Jobs.SaveAndLoad(main, chart, path);
                Assert.Equal(Jobs.Ys(chart.getList()), Jobs.Ys(loaded.getList()));
            });
        }

        [Fact]
        public void LSV_in_Chinese_refuses_a_blank_field_then_runs_and_saves_and_loads()
        {
            Ui.Run(() =>
            {
                SECMMainForm main = Jobs.Start(ALLConfig.language_mode.CH);
                Form form = Jobs.Choose(main, "LSV");
                Assert.IsType<LSVForm_CH>(form);
                // With custom_textBox2 blank, OK is refused with the validation message and the
                // form is not disposed. The second OK supplies only that field, and the others
                // keep their values.
                Jobs.Ok(form, "custom_textBox0", "-0.2", "custom_textBox1", "0.3", "custom_textBox2", "", "custom_textBox3", "0.005", "custom_textBox4", "0");
                Assert.Equal(ResxConfig.get_error().GetString("error_validation"), Ui.LastMessage());
                Assert.False(form.IsDisposed);
                Jobs.Ok(form, "custom_textBox2", "0.5");
                Assert.True(form.IsDisposed);
                SecmForm chart = Jobs.Run(main);
                // 101 points: -0.2 to 0.3 V at 0.005 V is 100 steps plus the first.
                Assert.Equal(101, chart.getList().Count);
                foreach (PointPair p in chart.getList()) Assert.Equal(p.X / 10000, p.Y, 9);
                // The label carries the 0.5 given on the second OK, not a value from the refused
                // one.
                Assert.Contains("扫描速度(V/s) = 0.5", chart.getLable());
                SecmForm loaded = Jobs.SaveAndLoad(main, chart, path);
                Assert.Equal(Jobs.Ys(chart.getList()), Jobs.Ys(loaded.getList()));
            });
        }

        [Fact]
        public void SV_runs_from_its_form_and_saves_and_loads_the_same_curve()
        {
            Ui.Run(() =>
            {
                SECMMainForm main = Jobs.Start(ALLConfig.language_mode.EN);
                Form form = Jobs.Choose(main, "SV");
                Jobs.Ok(form, "custom_textBox0", "0", "custom_textBox1", "0.5", "custom_textBox2", "0.005", "custom_textBox3", "0.1", "custom_textBox4", "2", "custom_textBox5", "0");
                Assert.True(form.IsDisposed);
                SecmForm chart = Jobs.Run(main);
                // 201 points: twice the 100 steps of 0 to 0.5 V at 0.005 V, plus the first point.
                Assert.Equal(201, chart.getList().Count);
                foreach (PointPair p in chart.getList()) Assert.Equal(p.X / 10000, p.Y, 9);
                SecmForm loaded = Jobs.SaveAndLoad(main, chart, path);
                Assert.Equal(Jobs.Ys(chart.getList()), Jobs.Ys(loaded.getList()));
            });
        }

        [Fact]
        public void TP_in_Chinese_pauses_resumes_and_stops_and_saves_the_whole_curve()
        {
            Ui.Run(() =>
            {
                SECMMainForm main = Jobs.Start(ALLConfig.language_mode.CH);
                Form form = Jobs.Choose(main, "TP");
                Assert.IsType<TPForm_CH>(form);
                Jobs.Ok(form, "custom_textBox0", "0.001", "custom_textBox1", "1", "custom_textBox2", "0", "custom_textBox3", "1", "custom_textBox4", "2", "custom_textBox5", "0.0001", "custom_textBox6", "0");
                // The run is driven through its menu handlers rather than Jobs.Run, so the test
                // can pause, resume and stop while it is still running.
                Ui.Click(main, "runResumeToolStripMenuItem_Click");
                SecmForm chart = (SecmForm)Ui.Field<IForm>(main, "sf1");
                Ui.WaitFor(() => chart.getList().Count > 0);
                Ui.Click(main, "pauseToolStripMenuItem_Click");
                // The count is read only once getRun reports the run halted.
                Assert.True(Ui.WaitFor(() => !chart.getRun()));
                int paused = chart.getList().Count;
                Ui.Click(main, "runResumeToolStripMenuItem_Click");
                Ui.WaitFor(() => chart.getList().Count > paused);
                Ui.Click(main, "stopToolStripMenuItem_Click");
                // No thread is waited on after the stop here; messages are pumped for 300 ms
                // before the count is checked.
                Ui.WaitFor(() => false, 300);
                Assert.InRange(chart.getList().Count, paused + 1, 19980);
                // log(i1) of every point, those read before the pause and after the resume.
                foreach (PointPair p in chart.getList()) Assert.Equal(Math.Log10(p.X / 10000), p.Y, 4);
                // The label must still carry the 1 given to custom_textBox3, even though the run
                // was stopped early.
                Assert.Contains("终止电位(V) = 1", chart.getLable());
                SecmForm loaded = Jobs.SaveAndLoad(main, chart, path);
                Assert.Equal(Jobs.Ys(chart.getList()), Jobs.Ys(loaded.getList()));
            });
        }
    }
}
