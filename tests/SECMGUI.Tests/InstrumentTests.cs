/*
 * Exercises two Setup menu items on a freshly shown main window. Connect is judged by its success
 * message and the timeout it leaves in GlobalParameter. Dummy Resistance is judged by its check
 * mark and by the flag the next CV parameter frame carries.
 */
using System.Windows.Forms;
using Xunit;

namespace SECMGUI.Tests
{
    public class InstrumentTests
    {
        [Fact]
        public void Setup_Connect_queries_the_link_and_reports_success()
        {
            Ui.Run(() =>
            {
                SECMMainForm main = new SECMMainForm();
                main.Show();
                Ui.Click(main, "connectToolStripMenuItem_Click");
                Assert.Equal(ResxConfig.getRM().GetString("link_sucessful"), Ui.LastMessage());
                // A successful connect leaves the shared link timeout at 2.0.
                Assert.Equal(2.0f, GlobalParameter.timeout);
            });
        }

        [Fact]
        public void Dummy_Resistance_toggles_and_goes_out_in_the_next_parameter_frame()
        {
            Ui.Run(() =>
            {
                SECMMainForm main = new SECMMainForm();
                main.Show();
                ToolStripMenuItem item = Ui.Field<ToolStripMenuItem>(main, "dummyResistanceToolStripMenuItem");
                Ui.Click(main, "dummyResistanceToolStripMenuItem_Click");
                Assert.True(item.Checked);
                // A CV_struct built from the current CV parameters shows the check reaches the
                // outgoing frame as 1.0f.
                Assert.Equal(1.0f, new CV_struct(TechniqueData.getCVParameter()).DummyResistor);
                Ui.Click(main, "dummyResistanceToolStripMenuItem_Click");
                Assert.False(item.Checked);
                // Clicking again unchecks the item and resets the shared global flag to 0.
                Assert.Equal(0.0f, GlobalParameter.UseDummyResistor);
            });
        }
    }
}
