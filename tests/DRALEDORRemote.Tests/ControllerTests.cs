using System.Globalization;
using Selriren.DRALEDOR.DRALEDORRemProtCli;
using Xunit;

namespace DRALEDORRemote.Tests
{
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
                    Assert.True(TestUi.PumpUntil(() => az.Value == s.Server.Variable("pedaz")));
                    Assert.Equal("Nav operation mode", s.Remote.ControllerConfig.Find("navOperationMode").Name);
                }
            });
        }
    }
}
