using System;
using System.Collections.Generic;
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
            Queue<string> left = new Queue<string>(buttons);
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
                {
                    Button b = Buttons(f).FirstOrDefault(x => x.Text == left.Peek());
                    if (b == null) continue;
                    left.Dequeue();
                    if (fill != null) fill(f);
                    b.PerformClick();
                    if (left.Count == 0) timer.Stop();
                    return;
                }
            };
            timer.Start();
        }

        static IEnumerable<Button> Buttons(Control c)
        {
            return c.Controls.Cast<Control>().SelectMany(k => (k is Button ? new[] { (Button)k } : new Button[0]).Concat(Buttons(k)));
        }

        [Fact]
        public void SatListShowsSortedListThenRemovesAndAdds()
        {
            TestUi.Run(() =>
            {
                using (ControllerSession s = new ControllerSession())
                {
                    s.Connect();
                    SatList form = new SatList();
                    form.SetRemoteConnection(s.Remote);
                    form.Show();
                    DataGridView grid = (DataGridView)Field(form, "satListDataGrid");
                    Func<string> rows = () => string.Join(",", grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value + " " + r.Cells[2].Value));
                    Assert.True(TestUi.PumpUntil(() => rows() == "SES-15 129.00 W,Hotbird 13C 13.00 E,Astra 1KR 19.20 E,Intelsat 36 68.50 E"), rows());

                    Answer(null, "Yes");
                    Call(form, "satListDataGrid_CellClick", grid, new DataGridViewCellEventArgs(8, 0));
                    Assert.True(TestUi.PumpUntil(() => rows() == "Hotbird 13C 13.00 E,Astra 1KR 19.20 E,Intelsat 36 68.50 E"), rows());

                    Answer(f => { ((SatListAdd)f).name.Text = "Test Sat"; ((SatListAdd)f).longitude.Text = "30.5"; }, "OK");
                    Call(form, "addButton_Click", null, EventArgs.Empty);
                    Assert.True(TestUi.PumpUntil(() => rows().StartsWith("Test Sat 30.50 W,Hotbird 13C")), rows());
                    form.Hide();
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
                    form.loginLevel = 4;
                    form.DRALEDORRemoteConnection = s.Remote;
                    form.Show();
                    DataGridView grid = (DataGridView)Field(form, "dvbDataGrid");
                    Call(form, "forceScanButton_Click", null, EventArgs.Empty);
                    Assert.True(TestUi.PumpUntil(() => grid.RowCount == 12 && "CARRIER LOCK".Equals(grid[0, 1].Value)));
                    Assert.Equal(new object[] { "DVB LOCK", "OK", "-45.0", "1100.0 MHz", "1100.3 MHz", "36.0 MHz", "Assign Freq" },
                        Enumerable.Range(0, 7).Select(c => grid[c, 0].Value).ToArray());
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
                    Assert.True(TestUi.PumpUntil(() => ((ControllerVariable)Field(form, "navCompassSource")).Value == "Freescale Compass"));
                    form.Show();
                    Answer(null, "OK");
                    Call(form, "romCal_Click", null, EventArgs.Empty);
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
                    limit.createData(true);
                    limit.m_Data[0].m_Name.setValue("UserAzCCWLimit");
                    limit.m_Data[0].m_Value.setValue("330");
                    s.Remote.SendConfigUpdate(limit);
                    Assert.True(TestUi.PumpUntil(() => s.Remote.ControllerConfig.Find("UserAzCCWLimit").Value.ToString() == "330"));
                    PitchRollCalibration form = new PitchRollCalibration();
                    form.DRALEDORRemoteConnection = s.Remote;
                    ((NumericUpDown)Field(form, "scanSpeed")).Value = 2.0m;
                    form.Show();
                    Assert.True(TestUi.PumpUntil(() => ((ControllerVariable)Field(form, "hasHomedValue")).Value == "0"));
                    Answer(null, "Yes", "Yes", "OK");
                    Call(form, "startButton_Click", null, EventArgs.Empty);
                    Assert.True(TestUi.PumpUntil(() => s.Server.Config("RollIncOffset") == "0.300", 60000));
                    Assert.Equal("-0.500", s.Server.Config("PitchIncOffset"));
                    Assert.True(((List<double>)Field(form, "azimuthData")).Distinct().Count() > 3);
                    form.Hide();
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
                    Call(form, "positionalButton_Click", Field(form, "position3Button"), EventArgs.Empty);
                    Assert.True(TestUi.PumpUntil(() => ((Control)Field(form, "currentPosition")).Text == "3"), ((Control)Field(form, "currentPosition")).Text + "/" + s.Server.Variable("SlideStringPosition") + "/" + s.Server.Variable("curCommand"));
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
                    Answer(null, "Yes");
                    Call(form, "saveButton_Click", null, EventArgs.Empty);
                    Assert.True(TestUi.PumpUntil(() => s.Server.Config("DigitalOutDigOut1") == "1"));
                    form.Hide();
                }
            });
        }
    }
}
