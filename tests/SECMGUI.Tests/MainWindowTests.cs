/*
 * Checks the main window's basics from a fresh start: language switching, Setup ▸ Technique, New
 * File, About and Exit. The language choice lives in the file at the form's language_path field.
 * Clicking a language item writes that file, and only a window created and shown afterwards picks
 * the choice up.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace SECMGUI.Tests
{
    public class MainWindowTests
    {
        static SECMMainForm Start()
        {
            SECMMainForm main = new SECMMainForm();
            main.Show();
            return main;
        }

        [Fact]
        public void Start_shows_the_settings_title_and_Chinese_menus_until_English_is_chosen()
        {
            Ui.Run(() =>
            {
                SECMMainForm main = new SECMMainForm();
                string language_file = Ui.Field<string>(main, "language_path");
                // With the language file deleted before Show, the window starts with Chinese
                // menus.
                File.Delete(language_file);
                main.Show();
                Assert.Equal(SECMGUI.Properties.Settings.Default.main_text, main.Text);
                Assert.Equal("文件(&F)", Ui.Field<ToolStripMenuItem>(main, "FileStripMenuItem").Text);

                Ui.Click(main, "englishToolStripMenuItem_Click");
                // The choice affects only a new window, so the old one is disposed before the file
                // is checked and another window is started.
                main.Dispose();
                Assert.True(File.Exists(language_file));
                main = Start();
                Assert.Equal("&File", Ui.Field<ToolStripMenuItem>(main, "FileStripMenuItem").Text);
                Assert.Equal("Technique", Ui.Field<ToolStripButton>(main, "toolStripButton3").Text);

                Ui.Click(main, "chineseToolStripMenuItem_Click");
                main.Dispose();
                // Switching back to Chinese likewise shows only in the next window.
                Assert.Equal("文件(&F)", Ui.Field<ToolStripMenuItem>(Start(), "FileStripMenuItem").Text);
            });
        }

        [Fact]
        public void Setup_Technique_makes_the_chosen_technique_current_and_opens_its_parameter_form()
        {
            Ui.Run(() =>
            {
                SECMMainForm main = Start();
                Ui.Click(main, "techniqueToolStripMenuItem_Click");
                TechniqueForm tf = Ui.Open<TechniqueForm>()[0];
                ListBox list = Ui.Field<ListBox>(tf, "listBox1");
                // The list holds one entry per technique, in TechSetting.techList order. That is
                // why an index found in techList selects the matching item.
                Assert.Equal(TechSetting.techList.Count, list.Items.Count);
                int mps = TechSetting.techList.FindIndex(t => t.GetTechName() == "MPS");
                list.SelectedIndex = mps;
                Ui.Click(tf, "button1_Click");

                Assert.Equal("MPS", TechSetting.getTechData().GetTechName());
                // The MPS form opens in its Chinese variant, following whatever language file is
                // present when this window starts.
                Assert.Single(Ui.Open<MPSForm_CH>());
            });
        }

        [Fact]
        public void New_File_opens_an_empty_chart_window_titled_by_the_technique()
        {
            Ui.Run(() =>
            {
                // Clearing the current technique first makes the new chart window take the title
                // EC1.
                TechSetting.setTechData(null);
                SECMMainForm main = Start();
                Ui.Click(main, "newFileToolStripMenuItem_Click");
                SecmForm chart = (SecmForm)main.ActiveMdiChild;
                Assert.Equal("EC1", chart.Text);
                Assert.Equal(0, chart.getList().Count);
            });
        }

        [Fact]
        public void About_shows_the_version_and_Exit_closes_the_program()
        {
            Ui.Run(() =>
            {
                SECMMainForm main = Start();
                Ui.Click(main, "aboutToolStripMenuItem_Click");
                // The message is built from the assembly version, with the prefix spelled as the
                // program shows it.
                Assert.Equal("verson " + typeof(SECMMainForm).Assembly.GetName().Version, Ui.LastMessage());
                Ui.Click(main, "exitToolStripMenuItem_Click");
                Assert.True(main.IsDisposed);
            });
        }
    }
}
