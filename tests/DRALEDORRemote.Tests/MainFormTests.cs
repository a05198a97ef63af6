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
        static ToolStripItem Item(MainForm main, string menu, string item)
        {
            ToolStripMenuItem top = main.menu.Items.OfType<ToolStripMenuItem>().First(m => m.Text == menu);
            return top.DropDownItems.Cast<ToolStripItem>().First(i => i.Text == item);
        }

        /// <summary>File > Login, with the prompt filled by a timer as the user would.</summary>
        static void Login(MainForm main, string user, string password)
        {
            Timer fill = new Timer { Interval = 200 };
            fill.Tick += delegate
            {
                LoginPrompt prompt = Application.OpenForms.OfType<LoginPrompt>().FirstOrDefault();
                if (prompt == null) return;
                fill.Stop();
                prompt.userBox.Text = user;
                prompt.passwordBox.Text = password;
                prompt.okButton.PerformClick();
            };
            fill.Start();
            Item(main, "File", "Login...").PerformClick();
        }

        /// <summary>Waits until the main window polls the controller's variables steadily.</summary>
        static bool Polling(MainForm main, ControllerSession session)
        {
            return TestUi.PumpUntil(() => main.statusBox.Controls.OfType<StatusVariable>().Any(
                row => row.Text == "Azimuth: " + session.Server.Variable("pedaz")), 30000);
        }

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
                    Login(main, "admin", "admin");
                    Assert.True(TestUi.PumpUntil(() => main.remote.CurrentUser == "admin" && main.loginLevel == 9));
                    main.OpenDVBForm();
                    Assert.Equal(9, main.dvbForm.loginLevel);
                    main.Close();
                }
            });
        }

        [Fact]
        public void DeviceStatsOpenedFromMenuShowsControllerValues()
        {
            TestUi.Run(() =>
            {
                using (ControllerSession session = new ControllerSession())
                using (MainForm main = new MainForm())
                {
                    main.Show();
                    Assert.True(Polling(main, session));
                    Item(main, "Tools", "Device Stats").PerformClick();
                    Assert.True(TestUi.PumpUntil(() => Enumerable.Range(1, 8).All(i =>
                        TestUi.Field<Control>(main.modemForm, "ModemLabel" + i).Text == session.Server.Variable("ModemLabel" + i) &&
                        TestUi.Field<Control>(main.modemForm, "ModemData" + i).Text == session.Server.Variable("ModemData" + i))));
                    main.Close();
                }
            });
        }

        [Fact]
        public void AutoConfigOpenedFromMenuGetsControllerRules()
        {
            TestUi.Run(() =>
            {
                using (ControllerSession session = new ControllerSession())
                using (MainForm main = new MainForm())
                {
                    main.Show();
                    Assert.True(Polling(main, session));
                    Item(main, "Tools", "Automatic Configuration").PerformClick();
                    int asked = session.Server.Received.Count(r => r == "auto.config.req");
                    TestUi.Field<Button>(main.autoConfig, "getACbutton").PerformClick();
                    // The window keeps each target's rules in its objects; the controller holds Feed's.
                    System.Collections.IList targets = TestUi.Field<System.Collections.IList>(main.autoConfig, "autoConfigObjectList");
                    Func<object, string, object> get = (t, name) => t.GetType().GetProperty(name).GetValue(t);
                    Assert.True(TestUi.PumpUntil(() => session.Server.Received.Count(r => r == "auto.config.req") > asked
                        && targets.Cast<object>().Any(t => "Feed".Equals(get(t, "Name")) && new[] { "Ku-LP", "C-LP", "Ka-LP" }.SequenceEqual((string[])get(t, "Values") ?? new string[0]))));
                    main.Close();
                }
            });
        }

        [Fact]
        public void LoginRefusedOrConnectionRemadeLeavesLevelZero()
        {
            TestUi.Run(() =>
            {
                using (ControllerSession session = new ControllerSession())
                using (MainForm main = new MainForm())
                {
                    main.Show();
                    Assert.True(Polling(main, session));
                    string told = null;
                    Timer answer = new Timer { Interval = 100 };
                    answer.Tick += delegate
                    {
                        foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToArray())
                        {
                            told = TestUi.Field<string>(box, "msgbox_text");
                            box.DialogResult = DialogResult.OK;
                        }
                    };
                    answer.Start();
                    Login(main, "admin", "wrong");
                    Assert.True(TestUi.PumpUntil(() => told != null));
                    Assert.Equal("Invalid user id or password", told);
                    Assert.Equal(0, main.loginLevel);
                    Login(main, "admin", "admin");
                    Assert.True(TestUi.PumpUntil(() => main.loginLevel == 9));
                    session.Server.Stop();
                    Assert.True(TestUi.PumpUntil(() => !main.remote.IsOpen()));
                    int loads = session.Server.Received.Count(r => r == "config.list.req");
                    session.Server.Start("127.0.0.1", 5011);
                    Assert.True(TestUi.PumpUntil(() => session.Server.Received.Count(r => r == "config.list.req") > loads, 30000));
                    Assert.Equal("", main.remote.CurrentUser);
                    Assert.Equal(0, main.loginLevel);
                    answer.Stop();
                    main.Close();
                }
            });
        }
    }
}
