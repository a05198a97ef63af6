/*
 * Tests the program's separate windows. Most are built directly on a connected ControllerSession;
 * some are opened from a MainForm. Private handlers are invoked through TestUi.Call, and private
 * fields are read through TestUi.Field, both imported unqualified by the using static. Modal
 * windows raised by those handlers are answered by a timer that clicks buttons by caption, in the
 * order given, searching nested controls with All. Assertions compare grid contents, controller
 * variables and the server's stored configuration.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Selriren.DRALEDOR.DRALEDORRemProtCli;
using Xunit;
using static DRALEDORRemote.Tests.TestUi;

namespace DRALEDORRemote.Tests
{
    /// <summary>The program's windows, each driven through its own handlers against the controller stand-in.</summary>
    public class WindowsTests
    {
        /// <summary>Answers the next modal windows in turn, each by the button with the given caption (filling it first if asked).</summary>
        static void Answer(Action<Form> fill, params string[] buttons)
        {
            // Captions are consumed from the front of the queue, so the windows must appear in the
            // listed order.
            Queue<string> left = new Queue<string>(buttons);
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                // Only visible modal forms are considered. ToList takes a snapshot because the
                // click may close the form.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
                {
                    // A window without the caption at the head of the queue is skipped and left
                    // open.
                    Button b = All<Button>(f).FirstOrDefault(x => x.Text == left.Peek());
                    if (b == null) continue;
                    left.Dequeue();
                    // The fill action runs on each window answered, not just the first, before its
                    // button is pressed.
                    if (fill != null) fill(f);
                    b.PerformClick();
                    if (left.Count == 0) timer.Stop();
                    // At most one button is pressed per tick, so the next window is handled on a
                    // later tick.
                    return;
                }
            };
            timer.Start();
        }

        static IEnumerable<T> All<T>(Control c) where T : Control
        {
            // Depth-first over all descendants of c, with each control before its own children; c
            // itself is never included.
            return c.Controls.Cast<Control>().SelectMany(k => (k is T ? new[] { (T)k } : new T[0]).Concat(All<T>(k)));
        }

        [Fact]
        public void SatListShowsSortedListThenRemovesAndAdds()
        {
            TestUi.Run(() =>
            {
                using (ControllerSession s = new ControllerSession())
                {
                    // The session is connected before the form gets the remote connection.
                    s.Connect();
                    SatList form = new SatList();
                    form.SetRemoteConnection(s.Remote);
                    form.Show();
                    DataGridView grid = (DataGridView)Field(form, "satListDataGrid");
                    Func<string> rows = () => string.Join(",", grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value + " " + r.Cells[2].Value));
                    // Rows are ordered by signed longitude with west negative: -129, 13, 19.2,
                    // 68.5. The failure message is evaluated before the wait, so it shows the rows
                    // as they were when the wait began.
                    Assert.True(TestUi.PumpUntil(() => rows() == "SES-15 129.00 W,Hotbird 13C 13.00 E,Astra 1KR 19.20 E,Intelsat 36 68.50 E"), rows());

                    // From a site at 160 E only SES-15 at 129 W, 71 degrees away across 180, is in view.
                    s.Server.SetVariable("long", "160.00 E");
                    Assert.True(TestUi.PumpUntil(() => Field<ControllerVariable>(form, "longitude").Value == "160.00 E"));
                    CheckBox inView = (CheckBox)Field(form, "visibleCheckbox");
                    inView.Checked = true;
                    // The filter hides rows instead of removing them, so only Visible rows are
                    // compared.
                    Assert.Equal(new object[] { "SES-15" }, grid.Rows.Cast<DataGridViewRow>().Where(r => r.Visible).Select(r => r.Cells[1].Value));
                    inView.Checked = false;

                    Answer(null, "Yes");
                    // A click on column 8 of row 0 asks for confirmation; the "Yes" answer removes
                    // SES-15.
                    Call(form, "satListDataGrid_CellClick", grid, new DataGridViewCellEventArgs(8, 0));
                    Assert.True(TestUi.PumpUntil(() => rows() == "Hotbird 13C 13.00 E,Astra 1KR 19.20 E,Intelsat 36 68.50 E"), rows());

                    Answer(f => { ((SatListAdd)f).name.Text = "Test Sat"; ((SatListAdd)f).longitude.Text = "30.5"; }, "OK");
                    Call(form, "addButton_Click", null, EventArgs.Empty);
                    // The added longitude 30.5 shows as 30.50 W, so it sorts first, as -30.5,
                    // ahead of Hotbird 13C.
                    Assert.True(TestUi.PumpUntil(() => rows().StartsWith("Test Sat 30.50 W,Hotbird 13C")), rows());
                    form.Hide();
                }
            });
        }

        [Fact]
        public void SatListTLEImportKeepsInclinationAndCatalogueNumber()
        {
            // Kept after the run: Mono's file dialogs reopen in the last folder used.
            string file = Path.Combine(Path.GetDirectoryName(ControllerSession.DataFile), "tle-import.txt");
            // Three named entries: two new satellites and one whose name matches a satellite
            // already in the list.
            File.WriteAllLines(file, new[] {
                "TEST POLAR",
                "1 41001U 15077A   24001.50000000  .00000100  00000-0  50000-4 0  9990",
                "2 41001 101.5000 200.0000 0001000  90.0000 270.0000 14.19500000123450",
                "TEST OLD",
                "1 00901U 64063C   24001.50000000  .00000300  00000-0  30000-3 0  9990",
                "2 00901  32.8000 100.0000 0010000  45.0000 315.0000 14.00000000123450",
                "HOTBIRD 13C",
                "1 28924U 05052A   24001.50000000  .00000100  00000-0  50000-4 0  9990",
                "2 28924   0.0500 200.0000 0001000  90.0000 270.0000  1.00270000123450" });
            TestUi.Run(() =>
            {
                using (ControllerSession s = new ControllerSession())
                using (MainForm main = new MainForm())
                {
                    main.Show();
                    Assert.True(TestUi.PumpUntil(() => main.remote.ControllerConfig.Count > 0));
                    main.remote.SendLogin("admin", "admin");
                    Assert.True(TestUi.PumpUntil(() => main.loginLevel == 9));
                    main.OpenSatList();
                    DataGridView grid = (DataGridView)Field(main.satList, "satListDataGrid");
                    // Columns 1, 4 and 5 are name, inclination and catalogue number, matching the
                    // strings checked after each import.
                    Func<string[]> rows = () => grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value + " " + r.Cells[4].Value + " " + r.Cells[5].Value).ToArray();
                    // The list starts with the four satellites shown in the other list test.
                    Assert.True(TestUi.PumpUntil(() => rows().Length == 4));
                    // Counts the list replies once the window has shown them.
                    int replies = 0;
                    // Replies are counted only after the first four rows are in, so the count
                    // measures replies to the imports.
                    main.remote.SatListRespEvent += delegate { replies++; };
                    ConfigSetFile profiles = null;
                    main.remote.ConfigSetRespEvent += (o, e) => profiles = e.ConfigSetResp.m_ConfigSetFile;

                    // Append adds two and matches Hotbird 13C, Append again matches all three,
                    // Overwrite keeps only the file's. The controller's profiles hold TLE lines, so
                    // each import offers to update them: Yes at the first, answered while the
                    // controller holds back its list reply.
                    foreach (Tuple<string, int, string> import in new[] { Tuple.Create("Append to List", 6, "Yes"), Tuple.Create("Append to List", 6, "No"), Tuple.Create("Overwrite List", 3, "No") })
                    {
                        int answered = 0;
                        // Three windows per import: the file dialog answered "Open", the Append or
                        // Overwrite choice, then the profile update question. The fill puts the
                        // file path in every editable combo box of each window, and answered
                        // counts the windows handled.
                        Answer(f => { answered++; foreach (ComboBox name in All<ComboBox>(f).Where(c => c.DropDownStyle == ComboBoxStyle.DropDown)) name.Text = file; }, "Open", import.Item1, import.Item3);
                        int before = replies;
                        // Holding the server's sync object while all three windows are answered
                        // keeps the list reply from arriving mid-dialog. The wait for a new reply
                        // runs only after the lock is released.
                        lock (Field(s.Server, "sync"))
                        {
                            ((Button)Field(main.satList, "importTLEButton")).PerformClick();
                            Assert.True(TestUi.PumpUntil(() => answered == 3), import.Item1);
                        }
                        Assert.True(TestUi.PumpUntil(() => replies > before), import.Item1);
                        // 4 existing plus TEST POLAR and TEST OLD gives 6 for each append.
                        // Overwrite leaves only the file's 3.
                        Assert.Equal(import.Item2, rows().Length);
                        Assert.Contains("TEST POLAR 101.50 41001", rows());
                        Assert.Contains("TEST OLD 32.80 00901", rows());
                    }
                    Assert.True(TestUi.PumpUntil(() => profiles != null && ConfigurationTests.Pair(profiles, "Hotbird", "SatTLELine2") == "2 28924   0.0500 200.0000 0001000  90.0000 270.0000  1.00270000123450"));
                    main.Close();
                }
            });
        }

        [Fact]
        public void TLEStepSendsOffsetAndNextStepBuildsOnReply()
        {
            TestUi.Run(() =>
            {
                using (ControllerSession s = new ControllerSession())
                {
                    s.Connect();
                    TLEForm form = new TLEForm();
                    form.DRALEDORRemoteConnection = s.Remote;
                    form.Show();
                    Call(form, "elUpButton_Click", null, EventArgs.Empty);
                    // The first click is checked on the client's copy of the configuration and the
                    // second on the server's. 0.02 then 0.04 shows that each step adds to the
                    // offset from the last reply.
                    Assert.True(TestUi.PumpUntil(() => s.Remote.ControllerConfig.Find("TLE_Target_El_Offset").Value.ToString() == "0.02"));
                    Call(form, "elUpButton_Click", null, EventArgs.Empty);
                    Assert.True(TestUi.PumpUntil(() => s.Server.Config("TLE_Target_El_Offset") == "0.04"));
                    form.Hide();
                }
            });
        }

        [Fact]
        public void DVBForcedScanFillsResultGrid()
        {
            TestUi.Run(() =>
            {
                using (ControllerSession s = new ControllerSession())
                {
                    s.Connect();
                    DVBForm form = new DVBForm();
                    // The level is set before the connection is handed over.
                    form.loginLevel = 4;
                    form.DRALEDORRemoteConnection = s.Remote;
                    form.Show();
                    DataGridView grid = (DataGridView)Field(form, "dvbDataGrid");
                    Call(form, "forceScanButton_Click", null, EventArgs.Empty);
                    // The DataGridView indexer is [column, row]: grid[0, 1] is the first cell of
                    // the second row.
                    Assert.True(TestUi.PumpUntil(() => grid.RowCount == 12 && "CARRIER LOCK".Equals(grid[0, 1].Value)));
                    Assert.Equal(new object[] { "DVB LOCK", "OK", "-45.0", "1100.0 MHz", "1100.3 MHz", "36.0 MHz", "Assign Freq" },
                        Enumerable.Range(0, 7).Select(c => grid[c, 0].Value).ToArray());
                    // Row 2 has no "Assign Freq" cell value, and row 4 is empty in its first
                    // column.
                    Assert.Null(grid[6, 2].Value);
                    Assert.Null(grid[0, 4].Value);
                    form.Hide();
                }
            });
        }

        [Fact]
        public void CompassAutomatedCalibrationRunsToCompletion()
        {
            TestUi.Run(() =>
            {
                using (ControllerSession s = new ControllerSession())
                {
                    s.Connect();
                    CompassCalibration form = new CompassCalibration();
                    form.DRALEDORRemoteConnection = s.Remote;
                    // Waits for the compass source to arrive before the form is shown.
                    Assert.True(TestUi.PumpUntil(() => ((ControllerVariable)Field(form, "navCompassSource")).Value == "Freescale Compass"));
                    form.Show();
                    Answer(null, "OK");
                    Call(form, "romCal_Click", null, EventArgs.Empty);
                    // The flag is set by the time the click handler returns, and cleared when the
                    // run completes.
                    Assert.True((bool)Field(form, "calibrationInProgress"));
                    Assert.True(TestUi.PumpUntil(() => !(bool)Field(form, "calibrationInProgress")));
                    Assert.True(((Button)Field(form, "manualCal")).Enabled);
                    form.Hide();
                }
            });
        }

        [Fact]
        public void PitchRollCalibrationFitsOffsetsAndSavesThem()
        {
            TestUi.Run(() =>
            {
                using (ControllerSession s = new ControllerSession())
                {
                    s.Connect();
                    // A short sweep, 330 to 350 degrees at 2 degrees a poll, over a level base
                    // reading pitch 0.50 and roll -0.30 throughout.
                    FormDataType limit = new FormDataType();
                    // A one-entry update that moves the CCW limit to 330, where the sweep starts.
                    limit.createData(true);
                    limit.m_Data[0].m_Name.setValue("UserAzCCWLimit");
                    limit.m_Data[0].m_Value.setValue("330");
                    s.Remote.SendConfigUpdate(limit);
                    Assert.True(TestUi.PumpUntil(() => s.Remote.ControllerConfig.Find("UserAzCCWLimit").Value.ToString() == "330"));
                    PitchRollCalibration form = new PitchRollCalibration();
                    form.DRALEDORRemoteConnection = s.Remote;
                    ((NumericUpDown)Field(form, "scanSpeed")).Value = 2.0m;
                    form.Show();
                    // The form must read "not homed" before start; the two "Yes" answers and the
                    // "OK" cover the dialogs the start raises.
                    Assert.True(TestUi.PumpUntil(() => ((ControllerVariable)Field(form, "hasHomedValue")).Value == "0"));
                    Answer(null, "Yes", "Yes", "OK");
                    Call(form, "startButton_Click", null, EventArgs.Empty);
                    // The fitted offsets cancel the readings: pitch 0.50 gives -0.500, and roll
                    // -0.30 gives 0.300. The 60000 timeout covers the whole sweep.
                    Assert.True(TestUi.PumpUntil(() => s.Server.Config("RollIncOffset") == "0.300", 60000));
                    Assert.Equal("-0.500", s.Server.Config("PitchIncOffset"));
                    // A sweep from 330 to 350 in 2 degree steps gives up to 11 azimuths; more than
                    // 3 distinct ones shows that the data collected really moved.
                    Assert.True(((List<double>)Field(form, "azimuthData")).Distinct().Count() > 3);
                    // After the run the manual az speed is back to 1, not the 2 used for the scan.
                    Assert.Equal("1", s.Server.Config("ManualControlAzSpeed"));

                    // STOP during a second sweep puts the manual az speed back as well.
                    Answer(null, "Yes");
                    Call(form, "startButton_Click", null, EventArgs.Empty);
                    Assert.True(TestUi.PumpUntil(() => ((Timer)Field(form, "dataCollector")).Enabled, 60000));
                    // During the sweep the scan speed of 2 is the manual az speed.
                    Assert.Equal("2", s.Server.Config("ManualControlAzSpeed"));
                    // The sweep runs under manual control.
                    Assert.True(TestUi.PumpUntil(() => s.Server.Variable("curCommand") == "mc"));
                    Call(form, "stopButton_Click", null, EventArgs.Empty);
                    Assert.True(TestUi.PumpUntil(() => s.Server.Config("ManualControlAzSpeed") == "1"), s.Server.Config("ManualControlAzSpeed"));
                    // After STOP the CW limit finishes nothing.
                    s.Remote.SendUpdateCmdParm("goto", "az", "350");
                    s.Remote.SendCmdReq("goto", null);
                    // A goto to 350 drives into the CW limit.
                    Assert.True(TestUi.PumpUntil(() => ((ControllerVariable)Field(form, "azCWLimitStatusValue")).Value == "1", 30000));
                    // Assert.False on the wait means calWorkerState stayed "init" for the full
                    // 2000 ms: reaching the limit after STOP did not restart the calibration
                    // steps.
                    Assert.False(TestUi.PumpUntil(() => (string)Field(form, "calWorkerState") != "init", 2000));
                    form.Hide();
                }
            });
        }

        [Fact]
        public void RiomClosedThenReconnectKeepsTheProgramRunning()
        {
            TestUi.Run(() =>
            {
                using (ControllerSession s = new ControllerSession())
                using (MainForm main = new MainForm())
                {
                    main.Show();
                    Assert.True(TestUi.PumpUntil(() => main.remote.ControllerConfig.Count > 0));
                    main.OpenRIOMMaintenance();
                    // The window is opened and closed before the reconnect, so its handlers must
                    // cope with a closed form.
                    main.riomMaintenance.Close();
                    // Subscribed after the closed window, so it hears "Connected" after that window's handler.
                    bool reconnected = false;
                    // The |= keeps the flag true once any "Connected" status arrives, even if
                    // other statuses follow.
                    main.remote.ConnectStatusEvent += (o, e) => reconnected |= e.ConnectStatus == "Connected";
                    s.Server.Stop();
                    // Restarts on the same address and port the client reconnects to.
                    s.Server.Start("127.0.0.1", 5011);
                    Assert.True(TestUi.PumpUntil(() => reconnected, 30000));
                    main.Close();
                }
            });
        }

        [Fact]
        public void SlideGoesToPosition()
        {
            TestUi.Run(() =>
            {
                using (ControllerSession s = new ControllerSession())
                {
                    s.Connect();
                    SlideControl form = new SlideControl();
                    form.DRALEDORRemoteConnection = s.Remote;
                    form.Show();
                    // position3Button is passed as the sender, the button the shared handler is
                    // given for position 3.
                    Call(form, "positionalButton_Click", Field(form, "position3Button"), EventArgs.Empty);
                    // The failure message joins the shown position, the server's slide position
                    // and its current command.
                    Assert.True(TestUi.PumpUntil(() => ((Control)Field(form, "currentPosition")).Text == "3"), ((Control)Field(form, "currentPosition")).Text + "/" + s.Server.Variable("SlideStringPosition") + "/" + s.Server.Variable("curCommand"));
                    // Once the slide arrives the controller's command is back to "stop".
                    Assert.Equal("stop", s.Server.Variable("curCommand"));
                    form.Hide();
                }
            });
        }

        [Fact]
        public void RFChannelSwitchesToChannelTwo()
        {
            TestUi.Run(() =>
            {
                using (ControllerSession s = new ControllerSession())
                {
                    s.Connect();
                    RFChannelControl form = new RFChannelControl();
                    form.DRALEDORRemoteConnection = s.Remote;
                    form.Show();
                    Call(form, "chan2Label_Click", null, EventArgs.Empty);
                    // The save asks for confirmation, answered "Yes"; channel 2 then shows up on
                    // the server as DigitalOutDigOut1 set to "1".
                    Answer(null, "Yes");
                    Call(form, "saveButton_Click", null, EventArgs.Empty);
                    Assert.True(TestUi.PumpUntil(() => s.Server.Config("DigitalOutDigOut1") == "1"));
                    form.Hide();
                }
            });
        }
    }
}
