using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using DRALEDORController;
using Selriren.DRALEDOR.DRALEDORRemProtCli;

namespace DRALEDORRemote.Tests
{
    /// <summary>
    /// The controller stand-in on 127.0.0.1:5011 (fresh state from controller-data.xml) and the
    /// program's own DRALEDORRemote. Create it inside TestUi.Run so the remote captures the UI
    /// context; bind windows, then call Connect.
    /// </summary>
    public sealed class ControllerSession : IDisposable
    {
        public ControllerServer Server { get; private set; }
        public Selriren.DRALEDOR.DRALEDORRemProtCli.DRALEDORRemote Remote { get; private set; }

        public static string DataFile
        {
            get { return Path.Combine(Path.GetDirectoryName(new Uri(typeof(ControllerSession).Assembly.CodeBase).LocalPath), "controller-data.xml"); }
        }

        public ControllerSession()
        {
            Server = new ControllerServer(DataFile);
            Server.Start("127.0.0.1", 5011);
            Remote = new Selriren.DRALEDOR.DRALEDORRemProtCli.DRALEDORRemote();
        }

        /// <summary>Starts the remote and pumps until it polls steadily (config loaded, a bound variable has its value).</summary>
        public void Connect()
        {
            ControllerVariable probe = Remote.dataSource.BindVariable("curCommand");
            Remote.Start("127.0.0.1");
            if (!TestUi.PumpUntil(() => Remote.ControllerConfig.Count > 0 && probe.Value != "", 30000))
                throw new TimeoutException("No steady polling from the controller stand-in");
        }

        public void Dispose()
        {
            Remote.Stop();
            Server.Stop();
            // The next test binds the port again.
            for (int i = 0; i < 50; i++)
            {
                TcpListener probe = new TcpListener(IPAddress.Loopback, 5011);
                probe.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
                try { probe.Start(); probe.Stop(); return; }
                catch (SocketException) { Thread.Sleep(100); }
            }
        }
    }
}
