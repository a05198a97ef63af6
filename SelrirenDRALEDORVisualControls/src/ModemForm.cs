/*
 * Shows the current device's network details and warns when the controller, modem and client
 * subnets differ. The eight label/data display pairs feed the modem IP and subnet boxes according
 * to each label's text. The client address and mask come from the local IPv4 adapter whose address
 * shares the longest leading run of parts with the controller address set through AAQIPAddress.
 * The controller address and mask come from parsing command output in DoWork, which runs on
 * backgroundWorker1 when button1 is clicked. Any change to one of the six address boxes reruns
 * checkModemMatch, which sets the message text and LED image.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Windows.Forms;

namespace Selriren.DRALEDOR.VisualControls
{
    public partial class ModemForm : ControlForm
    {
        /// <summary>
        /// Pattern that DisplayIPAddresses compares each local IPv4 address against, part by part;
        /// AAQIPAddress replaces it and triggers a rescan.
        /// </summary>
        string ControllerIPAddress = "192.168.129.51";
        /// <summary>
        /// Cleared by DoWork when output outside the ifconfig section mentions an error or failure;
        /// RunWorkerCompleted reads it to decide whether to show the eth1 warning.
        /// </summary>
        bool goodFTP = true;
        string romFilePath = "";

        public ModemForm()
        {
            // InitializeComponent must run first so the controls exist before handlers attach. The
            // chain runs from a ModemData display to a modem box via its TextChanged handler, and
            // from there to checkModemMatch.
            InitializeComponent();
            ModemData1.TextChanged +=ModemData1_TextChanged;
            ModemData2.TextChanged += ModemData2_TextChanged;
            ModemData3.TextChanged += ModemData3_TextChanged;
            ModemData4.TextChanged += ModemData4_TextChanged;
            ModemData5.TextChanged += ModemData5_TextChanged;
            ModemData6.TextChanged += ModemData6_TextChanged;
            ModemData7.TextChanged += ModemData7_TextChanged;
            ModemData8.TextChanged += ModemData8_TextChanged;
            controllerIP.TextChanged += controllerIP_TextChanged;
            controllerSubnet.TextChanged += controllerSubnet_TextChanged;
            modemIPaddress.TextChanged += modemIPaddress_TextChanged;
            modemSubnet.TextChanged += modemSubnet_TextChanged;
            clientIPaddress.TextChanged += clientIPaddress_TextChanged;
            clientSubnet.TextChanged += clientSubnet_TextChanged;
        }

        /// <summary>
        /// Each of the six address boxes reruns the subnet comparison on every text change, so the
        /// LED always reflects the latest value, including controller values written by the worker
        /// thread.
        /// </summary>
        private void clientSubnet_TextChanged(object sender, EventArgs e)
        {
            checkModemMatch();
        }

        private void clientIPaddress_TextChanged(object sender, EventArgs e)
        {
            checkModemMatch();
        }

        private void modemSubnet_TextChanged(object sender, EventArgs e)
        {
            checkModemMatch();
        }

        private void modemIPaddress_TextChanged(object sender, EventArgs e)
        {
            checkModemMatch();
        }

        private void controllerSubnet_TextChanged(object sender, EventArgs e)
        {
            checkModemMatch();
        }

        private void controllerIP_TextChanged(object sender, EventArgs e)
        {
            checkModemMatch();
        }

        private void checkModemMatch()
        {
            if (controllerSubnet.Text == modemSubnet.Text && controllerSubnet.Text == clientSubnet.Text)
            {
                subnetMessage.Text = "Subnets Match";
                subnetLED.Image = Selriren.DRALEDOR.VisualControls.Properties.Resources.square_led_black;
            }
            else
            {
                subnetMessage.Text = "Subnets do not match, ethernet comm. issue possible.";
                subnetLED.Image = Selriren.DRALEDOR.VisualControls.Properties.Resources.square_led_red;
            }
        }

        /// <summary>
        /// Write-only: storing the address and immediately rescanning the local adapters keeps the
        /// client boxes in step with the current controller address.
        /// </summary>
        public string AAQIPAddress
        {
            set
            {
                ControllerIPAddress = value;
                DisplayIPAddresses();
            }
        }

        public bool CheckController
        {
            set
            {
                if (value)
                {

                }
            }
        }

        /// <summary>
        /// Collects every IPv4 unicast address that has a mask and scores it by how many leading
        /// dot-separated parts equal the controller's. The highest score wins, so a local address
        /// sharing three parts beats one sharing two.
        /// </summary>
        private void DisplayIPAddresses()
        {
            NetworkInterface[] networkInterfaces = NetworkInterface.GetAllNetworkInterfaces();
            List<string> AddressList = new List<string>();
            List<string> MaskList = new List<string>();
            List<string> NetworkAddress = new List<string>();
            List<int> percentMatch = new List<int>();

            foreach (NetworkInterface adapter in networkInterfaces)
            {
                System.Net.NetworkInformation.IPInterfaceProperties properties = adapter.GetIPProperties();
                // Only InterNetwork entries are kept, so each address splits into four parts and
                // CalculateNetwork gets four-byte arrays.
                IEnumerable<System.Net.NetworkInformation.UnicastIPAddressInformation> a = from addr in properties.UnicastAddresses where addr.Address.AddressFamily == AddressFamily.InterNetwork select addr;
                foreach (System.Net.NetworkInformation.UnicastIPAddressInformation addr in a)
                {
                    IPAddress FinalAddress = CalculateNetwork(addr);
                    // A null network means the adapter reported no mask; such addresses are left
                    // out of all four lists, which stay aligned by index.
                    if (FinalAddress != null)
                    {
                        int patternStrength = 0;
                        String[] ClientIP = ControllerIPAddress.Split('.');
                        String my_own_ip = addr.Address.ToString();
                        String[] ControllerIP = my_own_ip.Split('.');
                        // Stops at the first differing part, so the score is a prefix length, not
                        // a count of equal parts. If parts 1, 2 and 4 match but part 3 differs,
                        // the score is 2.
                        for (int i = 0; i < ClientIP.Length; i++)
                        {
                            if (ClientIP[i] == ControllerIP[i])
                            {
                                patternStrength += 1;
                            }
                            else
                            {
                                break;
                            }
                        }
                        AddressList.Add(addr.Address.ToString());
                        MaskList.Add(addr.IPv4Mask.ToString());
                        NetworkAddress.Add(FinalAddress.ToString());
                        percentMatch.Add(patternStrength);
                    }
                }
            }
            // Starting at 0 means only addresses sharing at least the first part are shown. The
            // comparison is strictly greater, so on a tie the adapter enumerated first keeps the
            // boxes.
            int biggestPercent = 0;
            for (int i = 0; i < AddressList.Count; i++)
            {
                if (percentMatch[i] > biggestPercent)
                {
                    biggestPercent = percentMatch[i];
                    clientIPaddress.Text = AddressList.ElementAt(i);
                    clientSubnet.Text = MaskList.ElementAt(i);
                }
            }
            // No local address shares even the first part, so both client boxes get the fixed "not
            // connected" text instead of an address.
            if (biggestPercent == 0)
            {
                clientIPaddress.Text = "CPU not connected to DRALEDOR";
                clientSubnet.Text = "CPU not connected to DRALEDOR";

            }

        }

        private static IPAddress CalculateNetwork(System.Net.NetworkInformation.UnicastIPAddressInformation addr)
        {
            // Returning null here is the caller's signal to skip this address entirely.
            if (addr.IPv4Mask == null) return null;

            var ipAddress = addr.Address.GetAddressBytes();
            var ipv4Mask = addr.IPv4Mask.GetAddressBytes();

            var calcedNetwork = new byte[4];
            for (int i = 0; i < 4; i++)
            {
                calcedNetwork[i] = (byte)(ipAddress[i] & ipv4Mask[i]);
            }

            return new IPAddress(calcedNetwork);
        }

        /// <summary>
        /// Each data display routes its text according to its paired label. If the label contains
        /// "IP" (case-sensitive), the text goes to the modem IP box; otherwise, if it contains
        /// "Subnet", it goes to the modem subnet box. Because "IP" is tested first, a label
        /// containing both goes to the IP box. The other seven handlers follow the same rule.
        /// </summary>
        private void ModemData8_TextChanged(object sender, EventArgs e)
        {
            if (ModemLabel8.Text.Contains("IP"))
            {
                modemIPaddress.Text = ModemData8.Text;
            }
            else if (ModemLabel8.Text.Contains("Subnet"))
            {
                modemSubnet.Text = ModemData8.Text;
            }
        }

        private void ModemData7_TextChanged(object sender, EventArgs e)
        {
            if (ModemLabel7.Text.Contains("IP"))
            {
                modemIPaddress.Text = ModemData7.Text;
            }
            else if (ModemLabel7.Text.Contains("Subnet"))
            {
                modemSubnet.Text = ModemData7.Text;
            }
        }

        private void ModemData6_TextChanged(object sender, EventArgs e)
        {
            if (ModemLabel6.Text.Contains("IP"))
            {
                modemIPaddress.Text = ModemData6.Text;
            }
            else if (ModemLabel6.Text.Contains("Subnet"))
            {
                modemSubnet.Text = ModemData6.Text;
            }
        }

        private void ModemData5_TextChanged(object sender, EventArgs e)
        {
            if (ModemLabel5.Text.Contains("IP"))
            {
                modemIPaddress.Text = ModemData5.Text;
            }
            else if (ModemLabel5.Text.Contains("Subnet"))
            {
                modemSubnet.Text = ModemData5.Text;
            }
        }

        private void ModemData4_TextChanged(object sender, EventArgs e)
        {
            if (ModemLabel4.Text.Contains("IP"))
            {
                modemIPaddress.Text = ModemData4.Text;
            }
            else if (ModemLabel4.Text.Contains("Subnet"))
            {
                modemSubnet.Text = ModemData4.Text;
            }
        }

        private void ModemData3_TextChanged(object sender, EventArgs e)
        {
            if (ModemLabel3.Text.Contains("IP"))
            {
                modemIPaddress.Text = ModemData3.Text;
            }
            else if (ModemLabel3.Text.Contains("Subnet"))
            {
                modemSubnet.Text = ModemData3.Text;
            }
        }

        private void ModemData2_TextChanged(object sender, EventArgs e)
        {
            if (ModemLabel2.Text.Contains("IP"))
            {
                modemIPaddress.Text = ModemData2.Text;
            }
            else if (ModemLabel2.Text.Contains("Subnet"))
            {
                modemSubnet.Text = ModemData2.Text;
            }
        }

        private void ModemData1_TextChanged(object sender, EventArgs e)
        {
            if (ModemLabel1.Text.Contains("IP"))
            {
                modemIPaddress.Text = ModemData1.Text;
            }
            else if (ModemLabel1.Text.Contains("Subnet"))
            {
                modemSubnet.Text = ModemData1.Text;
            }
        }

        /// <summary>
        /// Queues commands on the process's standard input, then reads output lines until one is
        /// null or equals "winscp&gt;". Output between a line mentioning ifconfig and one
        /// mentioning sync is treated as ifconfig output. The line after one containing "eth1"
        /// supplies the controller IP and mask.
        /// </summary>
        public void DoWork(string fileName)
        {
            string line;
            System.Diagnostics.Process process = new System.Diagnostics.Process();
            WinSCP.startWinSCP(process);
            process.StandardInput.WriteLine("cd /root");
            string a = WinSCP.parseOutFileName(fileName);
            process.StandardInput.WriteLine("call cd /sbin");
            process.StandardInput.WriteLine("call ./ifconfig");
            goodFTP = true;
            process.StandardInput.WriteLine("call sync");
            // Closing input after the last command lets the process reach end of input and
            // eventually stop producing output, which ends the read loop.
            process.StandardInput.Close();
            line = "";  // Just to get the while loop started

            bool eth1detected = false;
            bool ifconfig = false;
            while (line != null && !line.Equals("winscp>"))
            {
                line = process.StandardOutput.ReadLine();

                if (line != null)
                {
                    if (line.Contains("ifconfig"))
                    {
                        ifconfig = true;
                    }
                    else if(line.Contains("sync"))
                    {
                        ifconfig = false;
                    }
                }

                // The flag was set on a previous iteration, so this parse applies to the line
                // after the one containing "eth1". It must stay above the eth1 check below for
                // that ordering to hold. The line is split on single spaces; the 12th and 16th
                // tokens are split on ':', and the second piece of each is used.
                if (eth1detected)
                {
                    goodFTP = true;
                    string[] words = line.Split(' ');
                    string[] eth1Add = words[11].Split(':');
                    string[] eth1Mask = words[15].Split(':');

                    // DoWork normally runs on the worker thread, so the text is marshalled to the
                    // UI thread through Invoke. A direct call on the UI thread sets it in place.
                    if (controllerIP.InvokeRequired)
                        this.Invoke(new MethodInvoker(delegate { controllerIP.Text = eth1Add[1]; }));
                    else
                        controllerIP.Text = eth1Add[1];
                    if (controllerSubnet.InvokeRequired)
                        this.Invoke(new MethodInvoker(delegate { controllerSubnet.Text = eth1Mask[1]; }));
                    else
                        controllerSubnet.Text = eth1Mask[1];
                    eth1detected = false;

                    
                }
                if (line != null)
                {
                    if (line.Contains("eth1"))
                    {
                        eth1detected = true;
                    }
                }

                // Any line whose last "scp" starts at index 4 or later is replaced by fixed text
                // before the error checks, so such lines never raise the error dialogs.
                if (line != "" && line != null)
                {
                    int iLoginStartsAt = line.LastIndexOf("scp");
                    if (iLoginStartsAt > 3)
                    {
                        line = "loging in through scp";
                    }
                }
                // Error words inside the ifconfig section are ignored. Each other matching line
                // clears goodFTP and shows its own message box, so a line containing both "error"
                // and "failure" shows twice.
                if (line != "" && line != null)
                {
                    if (!ifconfig)
                    {
                        if (line.Contains("error") || line.Contains("Error"))
                        {
                            goodFTP = false;
                            System.Windows.Forms.MessageBox.Show(line);
                        }
                        if (line.Contains("failure"))
                        {
                            goodFTP = false;
                            System.Windows.Forms.MessageBox.Show(line);
                        }
                    }
                        
                }
            }
            // Waits for exit only after output has been read to the end.
            process.WaitForExit();
        }

        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            DoWork(romFilePath);
        }

        /// <summary>
        /// Runs on the UI thread. An exception thrown by DoWork arrives as e.Error and is shown;
        /// cancellation closes the form; otherwise the eth1 warning appears only when goodFTP was
        /// cleared.
        /// </summary>
        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                System.Windows.Forms.MessageBox.Show(e.Error.Message);
            }
            else if (e.Cancelled)
            {
                this.Close();
            }
            else
            {
                if (!goodFTP)
                {
                    System.Windows.Forms.MessageBox.Show(this, "Error in Modem Window: Did not recieve eth1 information\n");
                }
                else
                {
                }
            }
        }

        /// <summary>
        /// Raised only for user-initiated closes, just before the form hides itself instead of
        /// closing.
        /// </summary>
        public event FormClosingEventHandler FormClosingEvent;

        /// <summary>
        /// With at least one subscriber, a user close raises FormClosingEvent, hides the form and
        /// cancels the close, so the instance survives to be shown again. Without subscribers, or
        /// for other close reasons, the form closes normally.
        /// </summary>
        private void ModemForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                if (FormClosingEvent != null)
                {
                    FormClosingEvent(sender, e);
                    this.Hide();
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// BackgroundWorker refuses a second RunWorkerAsync while busy, so a repeat click shows a
        /// wait message instead of starting another run.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (!backgroundWorker1.IsBusy)
            {
                backgroundWorker1.RunWorkerAsync();
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(this, "Action in progress.  Please wait...");
            }
        }




    }
}
