/*
 * Holds two static flags, both false at start, that any code in the process can read or set.
 */
using Selriren.DRALEDOR.DRALEDORRemProtCli;
using System.Windows.Forms;
namespace DRALEDORRemote
{
    public class Globals
    {
        public Globals() { }
        public static bool configUploaded = false;
        public static bool isConfigEncrypted = false;
    }
    
}
