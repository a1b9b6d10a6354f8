using System.Collections.Generic;
using System.Windows.Forms;
using ZedGraph;

namespace SECMGUI.Tests
{
    /// <summary>
    /// The steps of a technique job as the user takes them from the program's start. Call them
    /// inside Ui.Run.
    /// </summary>
    static class Jobs
    {
        /// <summary>Starts the program in a language, as Language ▸ English/Chinese and a restart do.</summary>
        public static SECMMainForm Start(ALLConfig.language_mode language)
        {
            SECMMainForm main = new SECMMainForm();
            main.Show();
            Ui.Click(main, language == ALLConfig.language_mode.EN ? "englishToolStripMenuItem_Click" : "chineseToolStripMenuItem_Click");
            main.Dispose();
            main = new SECMMainForm();
            main.Show();
            return main;
        }

        /// <summary>Setup ▸ Technique, the technique chosen, OK: returns the parameter form that opens.</summary>
        public static Form Choose(SECMMainForm main, string tech)
        {
            List<Form> before = Ui.Open<Form>();
            Ui.Click(main, "techniqueToolStripMenuItem_Click");
            TechniqueForm tf = Ui.Open<TechniqueForm>()[0];
            Ui.Field<ListBox>(tf, "listBox1").SelectedIndex = TechSetting.techList.FindIndex(t => t.GetTechName() == tech);
            Ui.Click(tf, "button1_Click");
            foreach (Form f in Ui.Open<Form>())
                if (!before.Contains(f) && !(f is TechniqueForm)) return f;
            return null;
        }

        /// <summary>Types into the parameter form's text boxes, named as in its designer, and presses OK.</summary>
        public static void Ok(Form form, params string[] name_value)
        {
            for (int i = 0; i < name_value.Length; i += 2)
                Ui.Field<TextBox>(form, name_value[i]).Text = name_value[i + 1];
            Ui.Click(form, "button1_Click");
        }

        /// <summary>Control ▸ Run, then waits until the run has ended; returns its chart window.</summary>
        public static SecmForm Run(SECMMainForm main)
        {
            Ui.Click(main, "runResumeToolStripMenuItem_Click");
            Ui.WaitFor(() => GlobalParameter.experiment_state.is_enable_closed(), 60000);
            Ui.WaitFor(() => false, 300);
            return (SecmForm)Ui.Field<IForm>(main, "sf1");
        }

        /// <summary>
        /// Saves the chart's run as File ▸ Save AS does (the .bin and its .txt export), then
        /// opens the .bin again as File ▸ LoadFile does; returns the new chart window.
        /// </summary>
        public static SecmForm SaveAndLoad(SECMMainForm main, SecmForm chart, string path)
        {
            chart.getControl().Save(path);
            chart.getControl().Export(path + ".txt");
            return Load(main, path);
        }

        /// <summary>Opens a .bin as File ▸ LoadFile does; returns the new chart window.</summary>
        public static SecmForm Load(SECMMainForm main, string path)
        {
            Ui.Invoke(main, "load_one_file", path);
            return (SecmForm)Ui.Field<IForm>(main, "sf1");
        }

        public static List<double> Ys(PointPairList list)
        {
            List<double> ys = new List<double>();
            foreach (PointPair p in list) ys.Add(p.Y);
            return ys;
        }
    }
}
