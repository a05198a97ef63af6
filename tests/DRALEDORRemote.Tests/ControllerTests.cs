/*
 * Each fact runs on the shared UI thread through TestUi.Run with its own ControllerSession. It
 * binds the variables it watches before Connect, then drives the remote and pumps messages until
 * the bound values, config list, login reply or current user reach the expected state.
 */
using Selriren.DRALEDOR.DRALEDORRemProtCli;
using Xunit;

namespace DRALEDORRemote.Tests
{
    /// <summary>The program's DRALEDORRemote against the controller stand-in.</summary>
    public class ControllerTests
    {
        [Fact]
        public void ConnectAndLoadReachesSteadyPolling()
        {
            TestUi.Run(() =>
            {
                using (ControllerSession s = new ControllerSession())
                {
                    ControllerVariable az = s.Remote.dataSource.BindVariable("pedaz");
                    s.Connect();
                    // Passes only once a poll has brought the azimuth text "180.00" into the bound
                    // variable; PumpUntil gives up after its default 15 s.
                    Assert.True(TestUi.PumpUntil(() => az.Value == "180.00"));
                    // Find takes a key, not the Name: the item found by "navOperationMode" has the
                    // Name "Nav operation mode".
                    Assert.Equal("Nav operation mode", s.Remote.ControllerConfig.Find("navOperationMode").Name);
                }
            });
        }

        [Fact]
        public void LoginSetsCurrentUserOnlyForTheRightPassword()
        {
            TestUi.Run(() =>
            {
                using (ControllerSession s = new ControllerSession())
                {
                    LoginResponse reply = null;
                    s.Remote.LoginResponseEvent += (o, e) => reply = e.LoginResponse;
                    s.Connect();
                    s.Remote.SendLogin("admin", "wrong");
                    Assert.True(TestUi.PumpUntil(() => reply != null));
                    Assert.Equal("", s.Remote.CurrentUser);
                    // Cleared so the next wait ends only on the reply to the second login.
                    reply = null;
                    s.Remote.SendLogin("admin", "admin");
                    Assert.True(TestUi.PumpUntil(() => reply != null));
                    Assert.Equal(9, reply.m_Level.Value);
                    Assert.Equal("admin", s.Remote.CurrentUser);
                }
            });
        }

        [Fact]
        public void GotoMovesAzimuthAndConfigUpdateComesBackChanged()
        {
            TestUi.Run(() =>
            {
                using (ControllerSession s = new ControllerSession())
                {
                    ControllerVariable az = s.Remote.dataSource.BindVariable("pedaz");
                    ControllerVariable cmd = s.Remote.dataSource.BindVariable("curCommand");
                    s.Connect();
                    // The goto target is set before the command that uses it, so the move ends
                    // with azimuth at "200.00".
                    s.Remote.SendUpdateCmdParm("goto", "az", "200");
                    s.Remote.SendCmdReq("goto", null);
                    Assert.True(TestUi.PumpUntil(() => cmd.Value == "goto"));
                    // Seeing "goto" first shows the command started, so this "stop" is its end and
                    // not the idle state before it.
                    Assert.True(TestUi.PumpUntil(() => cmd.Value == "stop"));
                    Assert.Equal("200.00", az.Value);

                    FormDataType form = new FormDataType();
                    FormDataType.Data data = form.createData(true);
                    data.m_Name.setValue("DigitalOutDigOut1");
                    data.m_Value.setValue("1");
                    s.Remote.SendConfigUpdate(form);
                    // "1".Equals returns false for a null Value instead of throwing while the
                    // update is still on its way.
                    Assert.True(TestUi.PumpUntil(() => "1".Equals(s.Remote.ControllerConfig.Find("DigitalOutDigOut1").Value)));
                }
            });
        }
    }
}
