/*
 * Static holders for XPort address values. The current IP and mask come from application settings
 * when the type initialises.
 */
using System.Net.NetworkInformation;
using Selriren.DRALEDOR.DRALEDORRemProtCli;


public class XportUpdater
{
    public XportUpdater()
    {
    }

    public class AddressValues
    {
        public static string currentIP = Selriren.DRALEDOR.VisualControls.Properties.Settings.Default.XPortIP;
        public static string currentMask = Selriren.DRALEDOR.VisualControls.Properties.Settings.Default.XPortMask;
        public static string newIP;
        public static string newMask;
        /// <summary>
        /// Both validity flags start true. The new values start null until assigned.
        /// </summary>
        public static bool validIP = true;
        public static bool validMask = true;
    }
}
