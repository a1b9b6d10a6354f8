using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;
using ZedGraph;

namespace SECMGUI.Tests
{
    public class DataProcTests : IDisposable
    {
        readonly string dir = Path.Combine(Path.GetTempPath(), "secmgui-dataproc-tests-" + Guid.NewGuid().ToString("N"));

        public DataProcTests()
        {
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        /// <summary>Answers the next dialog of type T from the UI thread's timer, as the user would.</summary>
        static void Answer<T>(Action<T> answer) where T : Form
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 50;
            timer.Tick += (s, e) =>
            {
                List<T> open = Ui.Open<T>();
                if (open.Count == 0) return;
                timer.Stop();
                answer(open[0]);
            };
            timer.Start();
        }

        /// <summary>
        /// Runs CV from 0 V to 0.5 V and back in 0.01 V steps (i = E / 10 kOhm, 101 points), then
        /// applies a DataProc menu entry with the point count typed into DataProcForm.
        /// </summary>
        static List<double> Process(string handler, string points)
        {
            SECMMainForm main = Jobs.Start(ALLConfig.language_mode.EN);
            SecmForm chart = FileTests.RunCv(main, 0.5f);
            Answer<DataProcForm>(f =>
            {
                Ui.Field<TextBox>(f, "textBox1").Text = points;
                Ui.Click(f, "button1_Click");
            });
            Ui.Click(main, handler);
            // The chart draws the processed list itself.
            Assert.Same(chart.getList(), Ui.Field<ZedGraphControl>(chart, "zedGraphControl1").GraphPane.CurveList[0].Points);
            return Jobs.Ys(chart.getList());
        }

        [Fact]
        public void Smooth_averages_each_point_with_its_neighbours()
        {
            Ui.Run(() =>
            {
                List<double> ys = Process("smoothToolStripMenuItem_Click", "10");
                Assert.Equal(101, ys.Count);
                // A straight stretch stays as it was; the vertex is the mean of E = 0.45 .. 0.5 .. 0.45 V.
                Assert.Equal(2e-5, ys[20], 1e-11);
                Assert.Equal(5.2 / 11 / 1e4, ys[50], 1e-11);
            });
        }

        [Fact]
        public void Derivatives_gives_each_point_its_step_divided_by_the_count()
        {
            Ui.Run(() =>
            {
                List<double> ys = Process("derivativesToolStripMenuItem_Click", "2");
                // 0.01 V / 10 kOhm per step, halved: rising to the vertex, falling after it.
                Assert.Equal(101, ys.Count);
                for (int k = 0; k <= 100; k++) Assert.Equal(k < 50 ? 5e-7 : -5e-7, ys[k], 1e-11);
            });
        }

        [Fact]
        public void Integration_sums_the_trapezoids_of_the_curve()
        {
            Ui.Run(() =>
            {
                List<double> ys = Process("integrationToolStripMenuItem_Click", "1");
                // The area under i = k * 1e-6 A up to point k is k^2 / 2 * 1e-6.
                Assert.Equal(0, ys[0]);
                Assert.Equal(200e-6, ys[20], 1e-11);
                Assert.Equal(1250e-6, ys[50], 1e-11);
                Assert.Equal(2500e-6, ys[100], 1e-11);
            });
        }

        /// <summary>
        /// Saves a CV file from -0.35 V to 0.65 V and back in 2 mV steps with the current given for
        /// each potential and sweep (true going up), as CVControl saves a run, and loads it as
        /// File ▸ LoadFile does; returns its chart window.
        /// </summary>
        static SecmForm LoadCv(SECMMainForm main, string path, Func<double, bool, double> current)
        {
            CVParameter cv = new CVParameter();
            cv.WE2Mode = (float)ALLConfig.WE2_mode.off;
            cv.InitialPotential = -0.35f;
            cv.FirstVertexPotential = 0.65f;
            cv.SecondVertexPotential = -0.35f;
            cv.ScanRate = 0.1f;
            cv.SweepSegments = 2;
            cv.SampleInterval = 0.002f;
            List<CV_data_struct> data = new List<CV_data_struct>();
            for (int k = 0; k <= 1000; k++)
            {
                CV_data_struct point = new CV_data_struct();
                point.potential = (float)(-0.35 + 0.002 * (k <= 500 ? k : 1000 - k));
                point.current_1 = (float)current(point.potential, k <= 500);
                data.Add(point);
            }
            CVFileControl file = new CVFileControl();
            file.save_export_init(data, cv, new PeakDefault());
            List<List<float>> rows = new List<List<float>>();
            List<float> para = new List<float>();
            file.experiment_data_to_save_bin(ref rows, ref para);
            new FileSaveLoad().savedata(rows, para, TechSetting.techList.Find(t => t.GetTechName() == "CV"), path);
            Ui.Invoke(main, "load_one_file", path);
            return (SecmForm)main.ActiveMdiChild;
        }

        static void DefinePeak(SECMMainForm main, string mode)
        {
            Answer<DefinePeakForm>(f =>
            {
                Ui.Field<RadioButton>(f, mode).Checked = true;
                Ui.Field<CheckBox>(f, "checkBox1").Checked = true;
                Ui.Field<CheckBox>(f, "checkBox2").Checked = true;
                Ui.Field<CheckBox>(f, "checkBox3").Checked = true;
                Ui.Click(f, "button1_Click");
            });
            Ui.Click(main, "definePeakToolStripMenuItem_Click");
        }

        [Fact]
        public void Define_Peak_marks_and_reports_the_peaks_of_a_loaded_CV_and_keeps_them_in_the_file()
        {
            Ui.Run(() =>
            {
                SECMMainForm main = Jobs.Start(ALLConfig.language_mode.EN);
                // An anodic peak of 0.1 mA at 0.25 V and a cathodic one at 0.21 V.
                string path = Path.Combine(dir, "peaks.bin");
                SecmForm chart = LoadCv(main, path, (e, up) => (up ? 1e-4 : -1e-4) / Math.Pow(Math.Cosh((e - (up ? 0.25 : 0.21)) / 0.03), 2));
                Assert.DoesNotContain("Ep =", chart.getLable());

                DefinePeak(main, "radioButton1");
                string report = "Segment 1\nEp = 0.25V\nip = " + (double)1e-4f + "A\n\nSegment 2\nEp = " + (double)0.21f + "V\nip = " + (double)-1e-4f + "A\n";
                Assert.Contains(report, chart.getLable());
                CurveList curves = Ui.Field<ZedGraphControl>(chart, "zedGraphControl1").GraphPane.CurveList;
                Assert.Equal(2, curves.FindAll(c => ((LineItem)c).Line.Color == Color.Red).Count);

                Assert.Contains(report, Jobs.SaveAndLoad(main, chart, path).getLable());

                // An anodic peak close to the start of the sweep, at -0.03 V.
                chart = LoadCv(main, Path.Combine(dir, "early.bin"), (e, up) => e / 1e4 + (up ? 1e-5 : -1e-5) / Math.Pow(Math.Cosh((e - (up ? -0.03 : 0.21)) / 0.03), 2));
                DefinePeak(main, "radioButton1");
                Assert.Contains("Segment 1\nEp = " + (double)-0.03f + "V", chart.getLable());
                Assert.Contains("Segment 2\nEp = " + (double)0.21f + "V", chart.getLable());
            });
        }

        [Fact]
        public void Define_Peak_searches_a_resistor_CV_from_0_V_in_either_mode_and_finds_no_peak()
        {
            Ui.Run(() =>
            {
                SECMMainForm main = Jobs.Start(ALLConfig.language_mode.EN);
                // With no window open, the peak items do nothing.
                Ui.Click(main, "findGuessPeakToolStripMenuItem_Click");
                Ui.Click(main, "findSPeakToolStripMenuItem_Click");
                SecmForm chart = FileTests.RunCv(main, 0.6f);
                DefinePeak(main, "radioButton1");
                DefinePeak(main, "radioButton2");
                Assert.DoesNotContain("Ep =", chart.getLable());
            });
        }

        [Fact]
        public void S_Peak_reports_the_half_wave_of_a_sigmoidal_wave_once_however_often_it_is_searched()
        {
            Ui.Run(() =>
            {
                SECMMainForm main = Jobs.Start(ALLConfig.language_mode.EN);
                // A steady-state wave of 0.1 mA with its half-wave potential at 0.25 V.
                SecmForm chart = LoadCv(main, Path.Combine(dir, "wave.bin"), (e, up) => 1e-4 / (1 + Math.Exp(-(e - 0.25) / 0.026)));
                DefinePeak(main, "radioButton2");
                DefinePeak(main, "radioButton2");
                Assert.Contains("Segment 1\nEw = " + (double)0.246f + "V\n", chart.getLable());
                Assert.Contains("Segment 2\nEw = " + (double)0.254f + "V\n", chart.getLable());
                Assert.DoesNotContain("Segment 3", chart.getLable());
            });
        }
    }
}
