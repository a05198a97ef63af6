// Entry point of the controller stand-in (a stand-in for the DRALEDOR antenna controller device).
// Usage: mono DRALEDORController.exe [data file] [address]; serves port 5011 until killed.
using System;
using System.IO;
using System.Threading;

namespace DRALEDORController
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            string dataFile = args.Length > 0 ? args[0] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "controller-data.xml");
            string address = args.Length > 1 ? args[1] : "127.0.0.1";
            ControllerServer server = new ControllerServer(dataFile);
            server.Start(address, 5011);
            Console.WriteLine("Controller stand-in listening on {0}:5011 (data {1})", address, dataFile);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
