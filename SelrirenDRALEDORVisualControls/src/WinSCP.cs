/*
 * Runs the WinSCP command-line program as a child process with redirected standard input and
 * output, scripting a session to a fixed host. Callers pass a fresh Process to one of the two
 * start methods. Each start method configures and launches the process, sends "option confirm off"
 * and an open command, then reads output lines until it sees a success marker. After issuing their
 * own commands, callers finish with the matching wait-for-exit method, which sends a closing
 * command, shuts input, echoes output and waits for the process to end.
 */
using System;
using System.Diagnostics;
using Selriren.DRALEDOR.DRALEDORRemProtCli;

public class WinSCP
{

    /// <summary>
    /// Built from the working directory when the class is first used, so a later directory change
    /// does not move it.
    /// </summary>
    public static string Location = Environment.CurrentDirectory.ToString() + "\\WinSCP\\WinSCP.com";
    public static string ipAddress = "192.168.129.51";


    public static void startWinSCP(Process winscp)
    {
        Console.WriteLine("Beginning WinSCP Connection");
        winscp.StartInfo.FileName = Location;
        winscp.StartInfo.UseShellExecute = false;
        winscp.StartInfo.RedirectStandardInput = true;
        winscp.StartInfo.RedirectStandardOutput = true;
        winscp.StartInfo.CreateNoWindow = true;
        winscp.Start();
        Console.WriteLine("WinSCP Started");
        winscp.StandardInput.WriteLine("option confirm off");
        string ip = "scp://root:PASSWORD_PLACEHOLDER@" + ipAddress;
        string timeout = "-timeout=60";
        winscp.StandardInput.WriteLine("open {0} {1}", timeout, ip);
        bool authorized = false;
        while (authorized == false)
        {
            string data = winscp.StandardOutput.ReadLine();
            if (data.Contains("Authenticated"))
            {
                Console.WriteLine("WinSCP Connection Authenticated");
                return;
            }
            else if (data.Contains("ssh-rsa 1040"))
            {
                // The output line reporting the host key is passed back whole as the -hostkey
                // value, with each quote doubled so it survives inside the quoted argument, and
                // the open command is resent.
                Console.WriteLine("WinSCP Connection Requires SSH Key");
                ip = "scp://root:PASSWORD_PLACEHOLDER@" + ipAddress + " -hostkey=\"" + data.Replace("\"", "\"\"") + "\"";
                winscp.StandardInput.WriteLine("open {0} {1}", timeout, ip);
            }
        }
    }
    public static bool startWinFTP(Process winscp)
    {
        Console.WriteLine("Beginning WinFTP Connection");
        winscp.StartInfo.FileName = Location;
        winscp.StartInfo.UseShellExecute = false;
        winscp.StartInfo.RedirectStandardInput = true;
        winscp.StartInfo.RedirectStandardOutput = true;
        winscp.StartInfo.CreateNoWindow = true;
        winscp.Start();
        Console.WriteLine("WinSCP Started");
        winscp.StandardInput.WriteLine("option confirm off");
        string ip = "ftp://ftpuser:PASSWORD_PLACEHOLDER@" + ipAddress;
        string timeout = "-timeout=60";
        winscp.StandardInput.WriteLine("open {0} {1}", timeout, ip);
        bool authorized = false;
        while (authorized == false)
        {
            string data = winscp.StandardOutput.ReadLine();
            // Null means WinSCP closed its output, so this reports failure instead of looping.
            if (data == null)
            {
                Console.WriteLine("WinFTP Connection Failed");
                return false;
            }
            if (data.Contains("Session started."))
            {
                Console.WriteLine("WinFTP Connection Established");
                return true;
            }
            else if (data.Contains("Connection failed."))
            {
                Console.WriteLine("WinFTP Connection Failed");
                return false;
            }
        }
        return true;
    }
    public static void winscpWaitForExit(Process winscp)
    {
        // Closing input ends the script. Draining output until the "winscp>" prompt or end of
        // stream keeps a full output pipe from blocking the process before WaitForExit.
        winscp.StandardInput.WriteLine("call sync");
        winscp.StandardInput.Close();
        string data = "";
        while ((data != null) && (!data.Equals("winscp>")))
        {
            data = winscp.StandardOutput.ReadLine();
            Console.WriteLine(data);
        }
        winscp.WaitForExit();
    }
    public static void winftpWaitForExit(Process winscp)
    {
        winscp.StandardInput.WriteLine("exit");
        winscp.StandardInput.Close();
        string data = "";
        while ((data != null) && (!data.Equals("winscp>")))
        {
            data = winscp.StandardOutput.ReadLine();
            Console.WriteLine(data);
        }
        winscp.WaitForExit();
    }
    public static string parseOutFileName(string location)
    {
        string fileName = "";
        // Splits on both separators and keeps the last piece: "a/b\\c.txt" gives "c.txt", and a
        // trailing separator gives "".
        string[] split = location.Split('\\', '/');
        foreach (string s in split) {
            fileName = s;
        }
        return fileName;
    }
}
