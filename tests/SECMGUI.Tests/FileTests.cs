/*
 * Tests on the UI thread drive the main form through Save As, Load File, drag-and-drop, overlays
 * and files in older formats, then check label text, chart points and messages. Each instance gets
 * its own temporary folder, made in the constructor and removed with everything in it by Dispose.
 * RunCv stores CV parameters in TechniqueData, then chooses the technique and runs it. A menu
 * click that opens a modal file dialog blocks until the dialog closes, so AnswerFileDialog must be
 * called before that click: its timer answers the dialog from inside the dialog's message loop.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Xunit;
using ZedGraph;

namespace SECMGUI.Tests
{
    public class FileTests : IDisposable
    {
        /// <summary>
        /// The Guid in "N" format is 32 hex digits with no hyphens, so no two instances share a
        /// folder.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "secmgui-file-tests-" + Guid.NewGuid().ToString("N"));

        public FileTests()
        {
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            // The recursive delete also removes the .bin and .bin.txt files the tests write.
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// Runs CV against the stand-in, Ei 0 V to a vertex and back in 0.01 V steps, so that
        /// i = E / 10 kOhm; returns its chart window.
        /// </summary>
        internal static SecmForm RunCv(SECMMainForm main, float vertex)
        {
            // With 0.01 V steps and two segments, a vertex of 0.5 V gives 50 steps up and 50 down,
            // so 101 points; 0.4 V gives 81 and 0.3 V gives 61, as the overlay test checks.
            CVParameter cv = new CVParameter();
            cv.WE2Mode = (float)ALLConfig.WE2_mode.off;
            cv.PotentialFilter = 1f;
            cv.WE1ConvFilter = 5f;
            cv.WE1SingleFilter = 5f;
            cv.FirstVertexPotential = vertex;
            cv.ScanRate = 0.1f;
            cv.SweepSegments = 2;
            cv.SampleInterval = 0.01f;
            cv.Sensitivity = 5;
            // The parameters are stored before the technique is chosen and run.
            TechniqueData.setCVParameter(cv);
            Jobs.Choose(main, "CV");
            return Jobs.Run(main);
        }

        /// <summary>
        /// Answers the next file dialog from the UI thread's timer: types the names into its file
        /// name box (quoted when there are several) and presses Open/Save.
        /// </summary>
        internal static void AnswerFileDialog(params string[] files)
        {
            // The timer ticks on the UI thread, which keeps pumping messages while the modal
            // dialog is open, so it can polls every 50 ms for the dialog that a later click opens.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 50;
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Ui.Open<Form>())
                {
                    // Only the form whose type name is DialogForm is answered; other open forms
                    // are skipped.
                    if (f.GetType().Name != "DialogForm") continue;
                    // Stopping first means each armed timer answers exactly one dialog.
                    timer.Stop();
                    FileDialog dialog = Ui.Field<FileDialog>(f, "owner");
                    BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Instance;
                    // The name box is the private field fileNameComboBox of FileDialog, reached
                    // through reflection with the non-public instance flags.
                    ComboBox name = (ComboBox)typeof(FileDialog).GetField("fileNameComboBox", flags).GetValue(dialog);
                    // Example: files a and b become "a" "b" with the quotes kept, while a single
                    // name is typed unquoted.
                    name.Text = files.Length == 1 ? files[0] : "\"" + string.Join("\" \"", files) + "\"";
                    // The private button handler is called with a null sender, as pressing Open or
                    // Save would.
                    typeof(FileDialog).GetMethod("OnClickOpenSaveButton", flags).Invoke(dialog, new object[] { null, EventArgs.Empty });
                    return;
                }
            };
            timer.Start();
        }

        [Fact]
        public void Save_AS_writes_the_bin_and_its_GB2312_export_which_LoadFile_and_a_drop_open_again()
        {
            Ui.Run(() =>
            {
                // The CH language makes the label and export text use the Chinese captions
                // asserted below.
                SECMMainForm main = Jobs.Start(ALLConfig.language_mode.CH);
                SecmForm run = RunCv(main, 0.5f);
                string name = Path.Combine(dir, "run1");
                // The name has no extension; Save As writes name.bin and the export name.bin.txt
                // beside it, which are then read back.
                AnswerFileDialog(name);
                Ui.Click(main, "saveASToolStripMenuItem_Click");

                // The export is read with the gb2312 encoding so the Chinese captions compare
                // equal.
                string txt = File.ReadAllText(name + ".bin.txt", Encoding.GetEncoding("gb2312"));
                Assert.StartsWith("Technique: Cyclic Voltammetry\r\n初始电位(V) = 0\r\n第一峰电位(V) = 0.5\r\n", txt);
                // The row for E = 0.5 V carries i = 0.5 / 10000 = 5e-5 A, written with three
                // decimals and an exponent.
                Assert.Contains("\r\n5.000E-001 5.000E-005 \r\n", txt);

                AnswerFileDialog(name + ".bin");
                Ui.Click(main, "loadFileToolStripMenuItem_Click");
                SecmForm loaded = (SecmForm)main.ActiveMdiChild;
                Assert.Equal(name + ".bin", loaded.Text);
                Assert.Equal("CV", TechSetting.getTechData().GetTechName());
                Assert.Contains("第一峰电位(V) = 0.5", loaded.getLable());
                // The loaded run must reproduce every current of the live run.
                Assert.Equal(Jobs.Ys(run.getList()), Jobs.Ys(loaded.getList()));

                string broken = Path.Combine(dir, "broken.bin");
                // A four-byte file that is not a valid saved run.
                File.WriteAllBytes(broken, new byte[] { 3, (byte)'a', (byte)'b', (byte)'c' });
                int windows = main.MdiChildren.Length;
                // The drop names the good file twice with the broken one between them.
                DataObject drop = new DataObject(DataFormats.FileDrop, new string[] { name + ".bin", broken, name + ".bin" });
                Ui.Invoke(main, "SECMMainForm_DragDrop", main, new DragEventArgs(drop, 0, 0, 0, DragDropEffects.All, DragDropEffects.None));
                // The whole drop adds one window, and the last message shown is the open-file
                // error.
                Assert.Equal(windows + 1, main.MdiChildren.Length);
                Assert.Equal(ResxConfig.getRM().GetString("OpenFileError"), Ui.LastMessage());
            });
        }

        [Fact]
        public void Overlay_Plots_draws_CV_files_together_and_Add_Data_adds_more_but_refuses_another_technique_and_leaves_a_run_its_controls()
        {
            Ui.Run(() =>
            {
                SECMMainForm main = Jobs.Start(ALLConfig.language_mode.EN);
                string[] cv = new string[3];
                for (int k = 0; k < 3; k++)
                {
                    cv[k] = Path.Combine(dir, "cv" + k + ".bin");
                    // Vertices 0.5, 0.4 and 0.3 V; Save is called on each run's control directly,
                    // so no dialog is needed.
                    RunCv(main, 0.5f - 0.1f * k).getControl().Save(cv[k]);
                }
                // The first two files are picked together in one dialog.
                AnswerFileDialog(cv[0], cv[1]);
                Ui.Click(main, "overlayPlotsToolStripMenuItem_Click");
                OverlayForm overlay = (OverlayForm)main.ActiveMdiChild;
                // The label shows the parameters of the first file, cv0.
                Assert.Contains("First Vertex Potential(V) = 0.5", Ui.Field<System.Windows.Forms.Label>(overlay, "label1").Text);

                // Another technique runs meanwhile; the overlay keeps its own.
                Jobs.Ok(Jobs.Choose(main, "DPV"), "custom_textBox0", "0", "custom_textBox1", "0.5", "custom_textBox2", "0.01", "custom_textBox3", "0.05", "custom_textBox4", "0.05", "custom_textBox5", "0.2", "custom_textBox6", "0.01", "custom_textBox7", "0");
                string dpv = Path.Combine(dir, "dpv.bin");
                Jobs.Run(main).getControl().Save(dpv);
                // The overlay is activated again so that Add Data goes to it and not to the DPV
                // chart.
                overlay.Activate();
                AnswerFileDialog(cv[2]);
                Ui.Click(main, "addDataToOverlayToolStripMenuItem_Click");
                // Messages are cleared so the last message can only come from the refused DPV add.
                Ui.Messages.Clear();
                AnswerFileDialog(dpv);
                Ui.Click(main, "addDataToOverlayToolStripMenuItem_Click");
                Assert.Equal("实验类型不一致！", Ui.LastMessage());
                Ui.Click(main, "saveASToolStripMenuItem_Click");

                CurveList curves = Ui.Field<ZedGraphControl>(overlay, "zedGraphControl1").GraphPane.CurveList;
                // Curves are labelled by file name; the refused DPV file added none.
                Assert.Equal(new[] { "cv0.bin", "cv1.bin", "cv2.bin" }, curves.ConvertAll(c => c.Label.Text).ToArray());
                // The counts follow from the vertices: 2 * 50 + 1, 2 * 40 + 1 and 2 * 30 + 1
                // points.
                Assert.Equal(new[] { 101, 81, 61 }, curves.ConvertAll(c => c.Points.Count).ToArray());
                // Point 50 of cv0 is its vertex at 0.5 V, so 0.5 / 10000 = 5e-5 A.
                Assert.Equal(5e-5, curves[0].Points[50].Y, 10);

                Ui.Messages.Clear();
                AnswerFileDialog(cv[0], dpv);
                Ui.Click(main, "overlayPlotsToolStripMenuItem_Click");
                // A selection mixing CV and DPV shows the same refusal message.
                Assert.Equal("实验类型不一致！", Ui.LastMessage());
                // The refused selection opens no second overlay.
                Assert.Single(Ui.Open<OverlayForm>());

                // An overlay opened during a run leaves pause, resume and stop to the run.
                Jobs.Ok(Jobs.Choose(main, "CC"), "custom_textBox0", "0", "custom_textBox1", "0.5", "custom_textBox3", "20", "custom_textBox4", "1", "custom_textBox5", "0.001", "custom_textBox6", "0");
                Ui.Click(main, "runResumeToolStripMenuItem_Click");
                // The chart of the running CC experiment is read from the main form's sf1 field.
                SecmForm chart = (SecmForm)Ui.Field<IForm>(main, "sf1");
                AnswerFileDialog(cv[0]);
                Ui.Click(main, "overlayPlotsToolStripMenuItem_Click");
                Ui.Click(main, "pauseToolStripMenuItem_Click");
                // A condition that is never true makes this a plain 300 ms wait before the paused
                // point count is taken.
                Ui.WaitFor(() => false, 300);
                int paused = chart.getList().Count;
                Ui.Click(main, "runResumeToolStripMenuItem_Click");
                // After resume the run must add more than 100 points beyond the paused count.
                Assert.True(Ui.WaitFor(() => chart.getList().Count > paused + 100));
                Ui.Click(main, "stopToolStripMenuItem_Click");
                // The stop is complete once the experiment state allows closing.
                Assert.True(Ui.WaitFor(() => GlobalParameter.experiment_state.is_enable_closed()));
            });
        }

        [Fact]
        public void A_CV_file_of_the_first_format_opens_through_file_v1tov2()
        {
            Ui.Run(() =>
            {
                SECMMainForm main = Jobs.Start(ALLConfig.language_mode.EN);
                // As the first generation saved a CV run: technique, form type, Y2 flag, named
                // parameters (WE2 off is radio button 0), then E, i pairs.
                SaveLoadConfig.Tech = "CV";
                SaveLoadConfig.FormType = "SecmForm";
                SaveLoadConfig.IsY2 = false;
                SaveLoadConfig.ParaNameList = new List<string> { "UseDummyResistor", "IRparameter", "PotentialFilter", "WE1ConvFilter", "WE1SignalFilter", "WE2ConvFilter", "WE2SignalFilter", "RadioButtons", "ConstantPotential", "DifferencePotential", "WE2Sensitivity", "SwapWE1WE2",
                    "Initial Potential(V)", "First Vertex Potential(V)", "Second Vertex Potential(V)", "Final Potential(V)", "Scan Rate(V/s)", "Sweep Segments", "Sample Interval(V)", "Quiet Time(s)", "Sensitivity", "Enable terminate potential" };
                // The 22 values pair by position with the 22 names; RadioButtons 0 is WE2 off and
                // Sensitivity 4 is shown as 100uA below.
                SaveLoadConfig.ParaValueList = new List<float> { 0, 0, 1, 5, 5, 0, 0, 0, 0, 0, 0, 0, -0.2f, 0.6f, -0.2f, 0, 0.05f, 2, 0.2f, 2, 4, 0 };
                SaveLoadConfig.ExpData = new PointPairList(new double[] { -0.2, 0, 0.2, 0.4, 0.6 }, new double[] { -2e-5, 0, 2e-5, 4e-5, 6e-5 });
                SaveLoadConfig.ExpData2 = SaveLoadConfig.ExpData;
                // The two-curve file is saved first so that the single-curve load afterwards must
                // clear ExpData2.
                SaveLoadConfig.IsY2 = true;
                SaveLoad.save(Path.Combine(dir, "two.bin"));
                SaveLoadConfig.ExpData2 = new PointPairList();
                SaveLoadConfig.IsY2 = false;
                string file = Path.Combine(dir, "first.bin");
                SaveLoad.save(file);
                // A single-curve file read after a two-curve one keeps no second curve.
                SaveLoad.load(Path.Combine(dir, "two.bin"));
                SaveLoad.load(file);
                // After loading the single-curve file, the second curve list is empty again.
                Assert.Empty(SaveLoadConfig.ExpData2);

                Ui.Invoke(main, "load_one_file", file);
                SecmForm loaded = (SecmForm)main.ActiveMdiChild;
                Assert.Equal(file, loaded.Text);
                Assert.Equal("CV", TechSetting.getTechData().GetTechName());
                Assert.Contains("First Vertex Potential(V) = 0.6\r\n\r\nSecond Vertex Potential(V) = -0.2\r\n\r\nFinal Potential(V) = 0\r\n\r\nScan Rate(V/s) = 0.05\r\n\r\nSweep Segments = 2\r\n\r\nSample Interval(V) = 0.2\r\n\r\nQuiet Time(s) = 2\r\n\r\nSensitivity = 100uA", loaded.getLable());
                // Currents are rounded to 10 decimals, since the saved values are floats.
                Assert.Equal(new List<double> { -2e-5, 0, 2e-5, 4e-5, 6e-5 }, Jobs.Ys(loaded.getList()).ConvertAll(y => Math.Round(y, 10)));
            });
        }

        [Fact]
        public void An_IMP_file_of_format_2_opens_through_imp_v2_to_v3()
        {
            Ui.Run(() =>
            {
                SECMMainForm main = Jobs.Start(ALLConfig.language_mode.EN);
                // Format 2.0 had no Set_Frequency values: 17 settings, 5 peak values, then rows of
                // frequency, |Z|, phase, real and imaginary part.
                List<float> para = new List<float> { 1, 0, 0, 0, 0, 0, 4, 4, 0, 0, 0.1f, 0.005f, 1000, 10, 1, 10, 1, 0, 0, 0, 0, 0.01f };
                // Each row is frequency, |Z|, phase, real part and imaginary part.
                List<List<float>> rows = new List<List<float>> { new List<float> { 1000, 10000, 0, 10000, 0 }, new List<float> { 100, 10000, 0, 10000, 0 }, new List<float> { 10, 10000, 0, 10000, 0 } };
                FileSaveLoad writer = new FileSaveLoad();
                // Writing with the version2.0 marker makes the loader take the imp_v2_to_v3 path.
                writer.set_version("version2.0");
                writer.savedata(rows, para, TechSetting.techList.Find(t => t.GetTechName() == "IMP"), Path.Combine(dir, "imp2.bin"));

                Ui.Invoke(main, "load_one_file", Path.Combine(dir, "imp2.bin"));
                SecmForm loaded = (SecmForm)main.ActiveMdiChild;
                Assert.Contains("Offset Potential(V) = 0.1\r\n\r\nAmplitude(V) = 0.005\r\n\r\nInit F(Hz) = 1000\r\n\r\nFinal F(Hz) = 10", loaded.getLable());
                Assert.Equal(new double[] { 1000, 100, 10 }, loaded.getList().ConvertAll(p => p.X).ToArray());
                Assert.Equal(new List<double> { 10000, 10000, 10000 }, Jobs.Ys(loaded.getList()));
                // Format 2.0 has no Set_Frequency values, so the loaded parameter holds seven
                // zeros.
                Assert.Equal(new float[7], TechniqueData.getIMPParameter().Set_Frequency);
            });
        }

        [Fact]
        public void A_file_of_a_technique_that_has_no_controller_opens_nothing_alone_or_in_an_overlay()
        {
            Ui.Run(() =>
            {
                SECMMainForm main = Jobs.Start(ALLConfig.language_mode.EN);
                TechData unknown = new TechData();
                // A technique name that no controller handles.
                unknown.SetTechName("XYZ");
                new FileSaveLoad().savedata(new List<List<float>> { new List<float> { 0, 0 } }, new List<float> { 0 }, unknown, Path.Combine(dir, "xyz.bin"));

                Ui.Invoke(main, "load_one_file", Path.Combine(dir, "xyz.bin"));
                AnswerFileDialog(Path.Combine(dir, "xyz.bin"));
                Ui.Click(main, "overlayPlotsToolStripMenuItem_Click");
                // Neither the direct load nor the overlay leaves any window open.
                Assert.Empty(main.MdiChildren);
            });
        }
    }
}
