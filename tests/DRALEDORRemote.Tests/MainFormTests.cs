/*
 * Drives the main window of the remote client through its menus, LEDs and dialogs, and checks both
 * what the window shows and what the ControllerSession's server received or stored. Each test runs
 * inside TestUi.Run and opens a session and a MainForm in nested using blocks. It waits on UI
 * conditions with TestUi.PumpUntil rather than sleeping. A call that opens a modal dialog does not
 * return until the dialog closes, so a WinForms Timer is started first; its Tick handler runs
 * inside the dialog's message loop and fills or answers the dialog there. Private members are
 * reached through TestUi.Field and TestUi.Call.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Selriren.DRALEDOR.DRALEDORRemProtCli;
using Selriren.DRALEDOR.VisualControls;
using WindowActnr;
using Xunit;

namespace DRALEDORRemote.Tests
{
    public class MainFormTests
    {
        internal static ToolStripItem Item(MainForm main, string menu, string item)
        {
            // Menus are matched by their exact caption, ellipsis included as in "Login...". First
            // throws InvalidOperationException when no menu or item matches, so a renamed caption
            // fails the test at this point.
            ToolStripMenuItem top = main.menu.Items.OfType<ToolStripMenuItem>().First(m => m.Text == menu);
            return top.DropDownItems.Cast<ToolStripItem>().First(i => i.Text == item);
        }

        /// <summary>File > Login, with the prompt filled by a timer as the user would.</summary>
        static void Login(MainForm main, string user, string password)
        {
            // The timer is started before the menu click because the prompt may be shown modally,
            // and the click would then not return until the prompt closed.
            Timer fill = new Timer { Interval = 200 };
            fill.Tick += delegate
            {
                LoginPrompt prompt = Application.OpenForms.OfType<LoginPrompt>().FirstOrDefault();
                // Ticks that come before the prompt opens do nothing; the timer keeps polling
                // every 200 ms.
                if (prompt == null) return;
                // Stopping before filling keeps a later tick from filling and clicking the same
                // prompt twice.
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
            // The expected row is built from the server's current "pedaz" value rather than a
            // fixed number, so this holds once a poll has carried that value to the Status pane.
            // It gets a 30000 timeout because the first polls can take longer than the default
            // wait.
            return TestUi.PumpUntil(() => main.statusBox.Controls.OfType<StatusVariable>().Any(
                row => row.Text == "Azimuth: " + session.Server.Variable("pedaz")), 30000);
        }

        static LedControl Led(MainForm main, string command)
        {
            // LEDs are found by their command string ("mc", "goto", "home" in these tests), not by
            // caption.
            return main.commandBox.Controls.OfType<LedControl>().First(led => led.CommandString == command);
        }

        /// <summary>Waits until the Status pane shows the row.</summary>
        static bool Shows(MainForm main, string row)
        {
            // Uses PumpUntil's default timeout, unlike Polling.
            return TestUi.PumpUntil(() => main.statusBox.Controls.OfType<StatusVariable>().Any(r => r.Text == row));
        }

        /// <summary>Answers each modal window of the named type with the action, as the user would.</summary>
        internal static Timer Answer(string type, Action<Form> answer)
        {
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += delegate
            {
                // ToArray takes a snapshot because answering can close a form and change
                // Application.OpenForms during the loop. Forms are matched by type name, and every
                // visible match is answered on each tick until the caller stops or disposes the
                // returned timer.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == type && f.Visible).ToArray())
                    answer(f);
            };
            timer.Start();
            return timer;
        }

        [Fact]
        public void ManualStepJogOfAzRightMovesAzimuthByTheStep()
        {
            TestUi.Run(() =>
            {
                using (ControllerSession session = new ControllerSession())
                using (MainForm main = new MainForm())
                {
                    main.Show();
                    Assert.True(Shows(main, "Azimuth: 180.00"));
                    // Clicking the "mc" LED puts the controller under manual control, and the
                    // manual panel becomes usable only after that.
                    TestUi.Call(Led(main, "mc"), "OnClick", EventArgs.Empty);
                    Assert.True(TestUi.PumpUntil(() => main.manualControl.ControlEnabled));
                    TestUi.Field<CheckBox>(main.manualControl, "jogMode").Checked = true;
                    TestUi.Field<Control>(main.manualControl, "stepSize").Text = "2.50";
                    // 180.00 plus the 2.50 step gives the 182.50 checked below.
                    TestUi.Call(TestUi.Field<PictureBox>(main.manualControl, "cwButton"), "OnClick", EventArgs.Empty);
                    Assert.True(Shows(main, "Azimuth: 182.50"));
                    main.Close();
                }
            });
        }

        [Fact]
        public void MoveToTargetReachesControllerAndStatusEndsThere()
        {
            TestUi.Run(() =>
            {
                using (ControllerSession session = new ControllerSession())
                using (MainForm main = new MainForm())
                {
                    main.Show();
                    Assert.True(Shows(main, "Azimuth: 180.00"));
                    // The dialog is modal: a timer fills it and presses OK.
                    using (Answer("MoveTo", f =>
                    {
                        // The timer is disposed only after the "goto" click returns, and that
                        // happens once this handler has pressed OK.
                        MoveTo target = (MoveTo)f;
                        target.azimuth.Text = "200";
                        target.elevation.Text = "45";
                        target.AcceptButton.PerformClick();
                    }))
                        TestUi.Call(Led(main, "goto"), "OnClick", EventArgs.Empty);
                    // Both rows must reach the values typed in the dialog. The two waits run one
                    // after the other because of &&.
                    Assert.True(Shows(main, "Azimuth: 200.00") && Shows(main, "Elevation: 45.00"));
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
                    // Login waits until the controller's configuration list has arrived.
                    Assert.True(TestUi.PumpUntil(() => main.remote.ControllerConfig.Count > 0));
                    Login(main, "operator", "operator");
                    // "operator" is expected to map to level 4, which keeps only the "Positions"
                    // tab in Show Movement.
                    Assert.True(TestUi.PumpUntil(() => main.loginLevel == 4));
                    Item(main, "Tools", "Show Movement").PerformClick();
                    Assert.Equal(new[] { "Positions" }, TestUi.Field<TabControl>(main.showMovesForm, "tabControl1").TabPages.Cast<TabPage>().Select(p => p.Text));
                    Login(main, "admin", "admin");
                    // Both the user name and the level must change; level 9 alone could remain
                    // from an earlier state.
                    Assert.True(TestUi.PumpUntil(() => main.remote.CurrentUser == "admin" && main.loginLevel == 9));
                    main.OpenDVBForm();
                    // The DVB window opened after the admin login takes on the main window's
                    // level.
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
                    // Range(1, 8) covers ModemLabel1 to ModemLabel8 and ModemData1 to ModemData8.
                    // The window's labels must show the server's values for all sixteen before the
                    // wait ends.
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
                    // The Configured Items list names each target the controller's rules set (Feed).
                    DataGridView list = TestUi.Field<DataGridView>(main.autoConfig, "dataGridView2");
                    Func<bool> listed = () => list.Rows.Cast<DataGridViewRow>().Any(row => "Feed".Equals(row.Cells[0].Value));
                    // The window asks when it opens; Get empties the list, so it is pressed once that reply is in.
                    Assert.True(TestUi.PumpUntil(listed));
                    // Requests already sent when the window opened are counted first, so the wait
                    // after Get needs a new request as well as a refilled list.
                    int asked = session.Server.Received.Count(r => r == "auto.config.req");
                    TestUi.Field<Button>(main.autoConfig, "getACbutton").PerformClick();
                    Assert.True(TestUi.PumpUntil(() => session.Server.Received.Count(r => r == "auto.config.req") > asked && listed()));
                    main.Close();
                }
            });
        }

        [Fact]
        public void SystemLogLevelChosenIsSentAndControllerLinesAppear()
        {
            TestUi.Run(() =>
            {
                using (ControllerSession session = new ControllerSession())
                using (MainForm main = new MainForm())
                {
                    main.Show();
                    Assert.True(Polling(main, session));
                    Item(main, "Tools", "System Log").PerformClick();
                    ComboBox level = TestUi.Field<ComboBox>(main.systemLog, "logLevel");
                    level.SelectedItem = "info";
                    // Setting SelectedItem in code does not raise SelectionChangeCommitted, so the
                    // handler is called directly, as a user's choice would trigger it.
                    TestUi.Call(level, "OnSelectionChangeCommitted", EventArgs.Empty);
                    // The controller logs only once a level is set, each line tagged with it.
                    ListBox messages = TestUi.Field<ListBox>(main.systemLog, "messages");
                    Assert.True(TestUi.PumpUntil(() => messages.Items.Cast<string>().Any(line => line.StartsWith("[info]"))));
                    main.Close();
                }
            });
        }

        [Fact]
        public void ShowMovementCyclesBetweenTwoAzimuthsWithASpeedFormulaAndSavesTheRecord()
        {
            // Kept beside the tests: Mono's file dialogs reopen in the last folder used.
            string file = Path.Combine(Path.GetDirectoryName(ControllerSession.DataFile), "showMoves.txt");
            // File.Delete does nothing when the file is absent, so a run with no earlier file
            // still starts clean.
            File.Delete(file);
            TestUi.Run(() =>
            {
                using (ControllerSession session = new ControllerSession())
                using (MainForm main = new MainForm())
                {
                    main.Show();
                    Assert.True(Polling(main, session));
                    // Saving the record takes level 7; the moves need a homed unit.
                    Login(main, "admin", "admin");
                    Assert.True(TestUi.PumpUntil(() => main.loginLevel == 9));
                    TestUi.Call(Led(main, "home"), "OnClick", EventArgs.Empty);
                    Item(main, "Tools", "Show Movement").PerformClick();
                    ShowMovesForm form = main.showMovesForm;
                    // The move fields are filled only after the form's hasHomed variable reads
                    // "1", following the "home" LED click.
                    Assert.True(TestUi.PumpUntil(() => TestUi.Field<ControllerVariable>(form, "hasHomed").Value == "1"));
                    TestUi.Field<TextBox>(form, "azMove1").Text = "100.00";
                    TestUi.Field<TextBox>(form, "azMove2").Text = "120.00";
                    TestUi.Field<TextBox>(form, "cyclesTextBox").Text = "2";
                    // Set again at each move end, with x the cycles completed: 1 at the last.
                    TestUi.Field<TextBox>(form, "azSpeedChangeFormula").Text = "sqrt(x+8)*5";
                    TestUi.Field<CheckBox>(form, "speedAz").Checked = true;
                    string told = null;
                    using (Answer("MessageBoxForm", box => { told = TestUi.Field<string>(box, "msgbox_text"); box.DialogResult = DialogResult.OK; }))
                    {
                        TestUi.Field<Button>(form, "button1").PerformClick();
                        // The message box appears only when all cycles are done, hence the 30000
                        // timeout.
                        Assert.True(TestUi.PumpUntil(() => told != null, 30000));
                    }
                    Assert.Equal("Performed 2 movement cycles", told);
                    Assert.Equal("15", session.Server.Config("FullSpeedAzVelocity"));
                    // IsNewRow skips the grid's empty entry row. Each remaining row becomes an
                    // array of its cell texts, both for the position checks and for comparing with
                    // the saved file.
                    string[][] rows = TestUi.Field<DataGridView>(form, "dataGridView").Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow)
                        .Select(r => r.Cells.Cast<DataGridViewCell>().Select(c => c.Value.ToString()).ToArray()).ToArray();
                    // Two cycles of two moves give four rows, alternating between the two
                    // azimuths; column 3 holds each recorded position.
                    Assert.Equal(new[] { "(100.00,30.00,0.00)", "(120.00,30.00,0.00)", "(100.00,30.00,0.00)", "(120.00,30.00,0.00)" }, rows.Select(r => r[3]));
                    using (Answer("DialogForm", dialog =>
                    {
                        // The file-name box is the combo box whose default text starts with
                        // "showMoves-". It is replaced with the full path so the record is written
                        // where the test reads it.
                        dialog.Controls.OfType<ComboBox>().First(c => c.Text.StartsWith("showMoves-")).Text = file;
                        dialog.AcceptButton.PerformClick();
                    }))
                        TestUi.Call(TestUi.Field<PictureBox>(form, "pictureBox1"), "OnClick", EventArgs.Empty);
                    // The first two lines of the saved file are skipped. Each later line must be
                    // the row's cells joined by tabs, with a trailing tab.
                    Assert.Equal(rows.Select(r => string.Join("\t", r) + "\t"), File.ReadAllLines(file).Skip(2));

                    // A jog run stopped and started again while its worker still sleeps in a step runs on.
                    TestUi.Field<CheckBox>(form, "useJogMoves").Checked = true;
                    TestUi.Field<ComboBox>(form, "jogAzDir1").SelectedItem = "CW";
                    TestUi.Field<TextBox>(form, "jogTimeDelay1").Text = "1000";
                    Button jog = TestUi.Field<Button>(form, "button4"), stop = TestUi.Field<Button>(form, "stopButton");
                    jog.PerformClick();
                    stop.PerformClick();
                    jog.PerformClick();
                    stop.PerformClick();
                    // The two quick start/stop pairs must still leave backgroundWorker2 idle in
                    // the end.
                    Assert.True(TestUi.PumpUntil(() => !TestUi.Field<System.ComponentModel.BackgroundWorker>(form, "backgroundWorker2").IsBusy));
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
                    // This timer stays running through both logins and the reconnect, and is
                    // stopped only at the end.
                    Timer answer = Answer("MessageBoxForm", box => { told = TestUi.Field<string>(box, "msgbox_text"); box.DialogResult = DialogResult.OK; });
                    Login(main, "admin", "wrong");
                    Assert.True(TestUi.PumpUntil(() => told != null));
                    Assert.Equal("Invalid user id or password", told);
                    // The refused login leaves the level at 0.
                    Assert.Equal(0, main.loginLevel);
                    Login(main, "admin", "admin");
                    Assert.True(TestUi.PumpUntil(() => main.loginLevel == 9));
                    session.Server.Stop();
                    Assert.True(TestUi.PumpUntil(() => !main.remote.IsOpen()));
                    // Config list requests are counted before the restart. A new one shows that
                    // the client has reconnected and reloaded its configuration.
                    int loads = session.Server.Received.Count(r => r == "config.list.req");
                    session.Server.Start("127.0.0.1", 5011);
                    // 30000 allows for the client's reconnect attempts to reach the restarted
                    // server.
                    Assert.True(TestUi.PumpUntil(() => session.Server.Received.Count(r => r == "config.list.req") > loads, 30000));
                    // After the reconnect the earlier admin login no longer holds: the user is
                    // empty and the level is back to 0.
                    Assert.Equal("", main.remote.CurrentUser);
                    Assert.Equal(0, main.loginLevel);
                    answer.Stop();
                    main.Close();
                }
            });
        }
    }
}
