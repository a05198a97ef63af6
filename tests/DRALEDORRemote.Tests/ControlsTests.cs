/*
 * Each control is shown in a form and given the session's remote before Connect. It is then driven
 * by invoking its own nonpublic handlers through reflection, as a click, a key press or an alarm
 * message would. Results are read either from the server's variables through Server.Variable or
 * from the control's text, LEDs or private fields. The using blocks dispose in reverse order: the
 * form first, then the control, then the session.
 */
using System;
using System.Collections.Generic;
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
            // The caller owns the returned form, and its using block disposes it.
            Form form = new Form();
            form.Controls.Add(c);
            form.Show();
            return form;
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
                    // The indices rely on the order in which the box adds its LED children to
                    // Controls.
                    LedControl[] leds = box.Controls.OfType<LedControl>().ToArray();
                    TestUi.Call(leds[2], "OnClick", EventArgs.Empty);
                    // Reading HasHomed on the server confirms that the command reached the
                    // controller, whatever the remote has polled so far.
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
                    // The box's rows, in display order; the lookup below relies on each row
                    // control being named after its variable.
                    Assert.Equal(new[] { "pedaz", "pedel", "pol", "curCommand", "FeedType", "CurrentSignalSource", "satnameDetails" },
                        box.GetStringList());
                    Control row = box.Controls["pedaz"];
                    // The expected text is built from the server's current value, and the message
                    // argument shows the row's text if the wait times out.
                    Assert.True(TestUi.PumpUntil(() => row.Text == "Azimuth: " + session.Server.Variable("pedaz")), row.Text);
                }
            });
        }

        [Fact]
        public void AlarmScrollerShowsEachAlarmOnceWithItsLatestStateUntilCleared()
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
                    // The data file starts with this alarm active; the scroller's text takes the
                    // form "name - state".
                    Assert.True(TestUi.PumpUntil(() => scroller.Text == "LNB Current - Active"));
                    Action<string, string> report = (name, state) =>
                    {
                        XmlReader reader = new XmlTextReader(new StringReader("<alarm.resp MSGID=\"0\" name=\"" + name + "\" state=\"" + state + "\" />"));
                        reader.MoveToContent();
                        AlarmResp alarm = new AlarmResp();
                        alarm.Parse(reader);
                        // OnAlarmResp is declared on DRALEDORRemProtConnection2, so invoking it on
                        // the remote feeds in the alarm as if the connection had received it,
                        // without the network.
                        typeof(DRALEDORRemProtConnection2).GetMethod("OnAlarmResp", BindingFlags.NonPublic | BindingFlags.Instance)
                            .Invoke(session.Remote, new object[] { alarm });
                    };
                    report("Az-Motor Fault", "Active");
                    report("LNB Current", "Warning");
                    // Only two entries: the Warning report replaced the earlier "LNB Current -
                    // Active" instead of adding a line, and sorting removes any dependence on list
                    // order.
                    Assert.Equal(new[] { "Az-Motor Fault - Active", "LNB Current - Warning" },
                        TestUi.Field<List<string>>(scroller, "alarmList").OrderBy(entry => entry));
                    report("Az-Motor Fault", "Clear");
                    report("LNB Current", "Clear");
                    // With both alarms cleared, nothing is left to scroll and the text falls back
                    // to empty.
                    Assert.True(TestUi.PumpUntil(() => scroller.Text == ""));
                }
            });
        }

        [Fact]
        public void StepModeMinusKeyStepsPolNegativeAndPlusKeyPositive()
        {
            TestUi.Run(() =>
            {
                using (ControllerSession session = new ControllerSession())
                using (CommandBox box = new CommandBox())
                using (ManualControl manual = new ManualControl())
                using (Form form = Host(box))
                {
                    // Adding it to the same shown form gives the manual control a handle, which
                    // the key messages below are created with.
                    form.Controls.Add(manual);
                    box.SetManualControl(manual);
                    box.RemoteConnection = session.Remote;
                    manual.RemoteConnection = session.Remote;
                    session.Connect();
                    // Clicking the "mc" LED is what makes the manual control report
                    // ControlEnabled; the key presses are only sent after that.
                    TestUi.Call(box.Controls.OfType<LedControl>().First(led => led.CommandString == "mc"), "OnClick", EventArgs.Empty);
                    Assert.True(TestUi.PumpUntil(() => manual.ControlEnabled));
                    TestUi.Field<CheckBox>(manual, "jogMode").Checked = true;
                    // WM_KEYDOWN of the '-' key (VK_OEM_MINUS), then of the '+' key (VK_OEM_PLUS).
                    TestUi.Call(manual, "ProcessKeyPreview", Message.Create(manual.Handle, 0x100, (IntPtr)189, IntPtr.Zero));
                    // Trace: "-0.10" and then "0.00" mean one step of 0.10 down from 0.00 and one
                    // back up; the message argument shows the value reached.
                    Assert.True(TestUi.PumpUntil(() => session.Server.Variable("pol") == "-0.10"), session.Server.Variable("pol"));
                    TestUi.Call(manual, "ProcessKeyPreview", Message.Create(manual.Handle, 0x100, (IntPtr)187, IntPtr.Zero));
                    Assert.True(TestUi.PumpUntil(() => session.Server.Variable("pol") == "0.00"), session.Server.Variable("pol"));
                }
            });
        }
    }
}
