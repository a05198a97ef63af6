using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using Selriren.DRALEDOR.DRALEDORRemProtCli;
using Selriren.DRALEDOR.VisualControls;
using WindowActnr;
using Xunit;

namespace DRALEDORRemote.Tests
{
    public class ControlsTests
    {
        // Shows the control in a form, so its handle exists as in the program.
        static Form Host(Control c)
        {
            Form form = new Form();
            form.Controls.Add(c);
            form.Show();
            return form;
        }

        [Fact]
        public void EveryFormConstructs()
        {
            TestUi.Run(() =>
            {
                // ModDownload and ModRemove list the controller's files as they are built (FileJobsTests).
                Form[] forms = { new AutoConfig(), new ModemForm(), new MoveTo(), new ShowMovesForm(), new SystemLog() };
                foreach (Form f in forms)
                    f.Dispose();
            });
        }

        [Fact]
        public void ClickedLedSendsCommandAndAnswerLightsStop()
        {
            TestUi.Run(() =>
            {
                using (ControllerSession session = new ControllerSession())
                using (CommandBox box = new CommandBox())
                using (Host(box))
                {
                    box.RemoteConnection = session.Remote;
                    session.Connect();
                    LedControl[] leds = box.Controls.OfType<LedControl>().ToArray();
                    TestUi.Call(leds[2], "OnClick", EventArgs.Empty);
                    Assert.True(TestUi.PumpUntil(() => session.Server.Variable("HasHomed") == "1"));
                    // "Completed" and the controller's return to stop light Stop alone.
                    Assert.True(TestUi.PumpUntil(() => leds[0].On && !leds[2].On));
                }
            });
        }

        [Fact]
        public void StatusBoxRowShowsLabelAndValue()
        {
            TestUi.Run(() =>
            {
                using (ControllerSession session = new ControllerSession())
                using (StatusBox box = new StatusBox())
                using (Host(box))
                {
                    box.RemoteConnection = session.Remote;
                    session.Connect();
                    Assert.Equal(new[] { "pedaz", "pedel", "pol", "curCommand", "FeedType", "CurrentSignalSource", "satnameDetails" },
                        box.GetStringList());
                    Control row = box.Controls["pedaz"];
                    Assert.True(TestUi.PumpUntil(() => row.Text == "Azimuth: " + session.Server.Variable("pedaz")), row.Text);
                }
            });
        }

        [Fact]
        public void AlarmScrollerShowsActiveAlarmUntilCleared()
        {
            TestUi.Run(() =>
            {
                using (ControllerSession session = new ControllerSession())
                using (AlarmScroller scroller = new AlarmScroller())
                using (Host(scroller))
                {
                    scroller.DelayAtZero = 0;
                    scroller.RemoteConnection = session.Remote;
                    session.Connect();
                    Assert.True(TestUi.PumpUntil(() => scroller.Text == "LNB Current - Active"));
                    XmlReader reader = new XmlTextReader(new StringReader("<alarm.resp MSGID=\"0\" name=\"LNB Current\" state=\"Clear\" />"));
                    reader.MoveToContent();
                    AlarmResp clear = new AlarmResp();
                    clear.Parse(reader);
                    typeof(DRALEDORRemProtConnection2).GetMethod("OnAlarmResp", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(session.Remote, new object[] { clear });
                    Assert.True(TestUi.PumpUntil(() => scroller.Text == ""));
                }
            });
        }
    }
}
