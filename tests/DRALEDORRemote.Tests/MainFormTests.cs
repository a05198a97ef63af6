using System;
using System.Linq;
using System.Windows.Forms;
using Selriren.DRALEDOR.VisualControls;
using WindowActnr;
using Xunit;

namespace DRALEDORRemote.Tests
{
    public class MainFormTests
    {
        [Fact]
        public void MainWindowConnectsShowsStatusAndSendsClickedCommand()
        {
            TestUi.Run(() =>
            {
                using (ControllerSession session = new ControllerSession())
                using (MainForm main = new MainForm())
                {
                    main.Show();
                    Assert.True(TestUi.PumpUntil(() => main.statusBox.Controls.OfType<StatusVariable>().Any(
                        row => row.Text == "Azimuth: " + session.Server.Variable("pedaz"))));
                    LedControl manual = main.commandBox.Controls.OfType<LedControl>().First(led => led.CommandString == "mc");
                    TestUi.Call(manual, "OnClick", EventArgs.Empty);
                    Assert.True(TestUi.PumpUntil(() => session.Server.Variable("curCommand") == "mc"));
                    main.Close();
                }
            });
        }

        [Fact]
        public void LoginPromptReachesControllerAndLevelGatesWindows()
        {
            TestUi.Run(() =>
            {
                using (ControllerSession session = new ControllerSession())
                using (MainForm main = new MainForm())
                {
                    main.Show();
                    Assert.True(TestUi.PumpUntil(() => main.remote.ControllerConfig.Count > 0));
                    Timer fill = new Timer { Interval = 200 };
                    fill.Tick += delegate
                    {
                        LoginPrompt prompt = Application.OpenForms.OfType<LoginPrompt>().FirstOrDefault();
                        if (prompt == null) return;
                        fill.Stop();
                        prompt.userBox.Text = "admin";
                        prompt.passwordBox.Text = "admin";
                        prompt.okButton.PerformClick();
                    };
                    fill.Start();
                    ToolStripMenuItem file = (ToolStripMenuItem)main.menu.Items[0];
                    file.DropDownItems[0].PerformClick();
                    Assert.True(TestUi.PumpUntil(() => main.remote.CurrentUser == "admin" && main.loginLevel == 9));
                    main.OpenDVBForm();
                    Assert.Equal(9, main.dvbForm.loginLevel);
                    main.Close();
                }
            });
        }
    }
}
