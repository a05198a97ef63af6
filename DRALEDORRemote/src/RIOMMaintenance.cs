/*
 * Lists, uploads, deletes and flashes .hex payloads on a remote controller by starting a WinSCP
 * process and writing script lines to its standard input from BackgroundWorker threads. Showing
 * the form, or a "Connected" status while it is visible, starts a listing whose output fills
 * payloadList, and updatePayloadList copies that list into the delete checklist and all fourteen
 * device drop-downs. Upload, delete and program each disable the UI and fill uploadPayloadList or
 * removedPayloads on the UI thread, then start a worker that reads those fields. Control updates
 * from workers go through Invoke, and worker exceptions reach showWorkerError through
 * RunWorkerCompleted.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.ComponentModel;
using System.Windows.Forms;

namespace DRALEDORRemote
{
    public partial class RIOMMaintenance : Form
    {
        /// <summary>
        /// Connection whose status events trigger a payload reload; it is set only through
        /// DRALEDORRemoteConnection.
        /// </summary>
        private Selriren.DRALEDOR.DRALEDORRemProtCli.DRALEDORRemote remoteConnection;

        /// <summary>
        /// Local paths picked in the latest upload dialog; uploadWorker_DoWork reads them, and
        /// updatePayloadList(true, ...) merges their file names into payloadList.
        /// </summary>
        private List<string> uploadPayloadList;
        /// <summary>
        /// File names of .hex payloads believed to be in /home/root on the controller. Each listing
        /// replaces it, uploads and deletes edit it, and it is the only source for every drop-down
        /// and for the delete checklist.
        /// </summary>
        private List<string> payloadList;
        /// <summary>
        /// Names checked for deletion. They are captured on the UI thread before
        /// deleteWorker_DoWork runs, and the same list is later used to filter payloadList.
        /// </summary>
        private List<string> removedPayloads;

        public RIOMMaintenance()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Write-only. Each assignment adds one more ConnectStatusEvent subscription, so assigning
        /// the same connection twice runs the handler twice per event.
        /// </summary>
        public Selriren.DRALEDOR.DRALEDORRemProtCli.DRALEDORRemote DRALEDORRemoteConnection
        {
            set
            {
                remoteConnection = value;
                remoteConnection.ConnectStatusEvent += 
                    new Selriren.DRALEDOR.DRALEDORRemProtCli.ConnectStatusEventHandler(
                        remoteConnection_ConnectStatusEvent);
            }
        }

        /// <summary>
        /// The UI work is wrapped in Invoke, which marshals it to the form's thread when the event
        /// arrives on another one. The message box comes first and blocks, so the status text and
        /// the reload start only after it is dismissed.
        /// </summary>
        void remoteConnection_ConnectStatusEvent(object sender, Selriren.DRALEDOR.DRALEDORRemProtCli.ConnectStatusEventArgs e)
        {
            // Only the exact status "Connected" triggers a reload, and only while the window is
            // shown. Other statuses are ignored.
            if (this.Visible && e.ConnectStatus.Equals("Connected"))
            {
                MessageBox.Show(this, "New Connection Established, Updating Payloads");
                this.Invoke(new MethodInvoker(() => { statusLabel.Text = "Updating Available Payloads"; }));
                this.Invoke(new MethodInvoker(() => { progressBar.Style = ProgressBarStyle.Marquee; }));
                this.Invoke(new MethodInvoker(() => { populatePayloadList(); }));
            }
        }

        /// <summary>
        /// Disables all three panels, then lists the controller's payloads on a worker thread. The
        /// panels come back either in updatePayloadList at the end of a successful listing or in
        /// showWorkerError.
        /// </summary>
        private void populatePayloadList()
        {
            BackgroundWorker winscpListWorker = new BackgroundWorker();
            winscpListWorker.DoWork += new DoWorkEventHandler(identifyPayloads_DoWork);
            winscpListWorker.RunWorkerCompleted += (s, args) => showWorkerError(args, "Unable to identify Payloads on the Controller: ");
            changeButtons(false);
            winscpListWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Runs on the worker thread and lists *.hex in /home/root, the directory that uploads are
        /// moved into and that deletes and programming work in. Reading the output and filling the
        /// controls happen in winscpWaitForExitIndentifyPayloads.
        /// </summary>
        private void identifyPayloads_DoWork(object sender, DoWorkEventArgs e)
        {
            System.Diagnostics.Process winscp = new System.Diagnostics.Process();
            WinSCP.startWinSCP(winscp);

            winscp.StandardInput.WriteLine("cd /home/root");
            winscp.StandardInput.WriteLine("call ls *.hex");

            winscpWaitForExitIndentifyPayloads(winscp);
        }

        /// <summary>
        /// Enabling or disabling a whole panel also greys out every child control. Unlike
        /// toggleButtons, this method touches controls directly, so callers on worker threads wrap
        /// it in Invoke.
        /// </summary>
        private void changeButtons(bool enable)
        {
            if (enable)
            {
                uploadPanel.Enabled = true;
                deletePanel.Enabled = true;
                programPanel.Enabled = true;
            }

            else
            {
                uploadPanel.Enabled = false;
                deletePanel.Enabled = false;
                programPanel.Enabled = false;
            }
        }

        /// <summary>
        /// When a worker failed, clears the status, gives the panels and buttons back and shows the
        /// message with the error. Returns whether it failed. Runs on the UI thread.
        /// </summary>
        private bool showWorkerError(RunWorkerCompletedEventArgs e, string message)
        {
            // On success nothing is restored here, so each success path re-enables the UI itself:
            // the upload completion handler does it, while listing, delete and program do it at
            // the end of their own DoWork.
            if (e.Error == null)
                return false;
            statusLabel.Text = "";
            progressBar.Style = ProgressBarStyle.Continuous;
            changeButtons(true);
            toggleButtons(true);
            MessageBox.Show(this, message + e.Error.Message);
            return true;
        }

        //Wraps a value in single quotes for the remote shell.
        private static string quoteShellArgument(string value)
        {
            // Each embedded quote closes the quoted string, adds an escaped quote and reopens it,
            // so the shell sees the whole name as one literal word. For example, a'b becomes
            // 'a'\''b'.
            return "'" + value.Replace("'", "'\\''") + "'";
        }

        //Upload a new Payload.
        private void uploadButton_Click(object sender, EventArgs e)
        {
            // Multiselect lets one upload send several files in a single WinSCP session.
            OpenFileDialog openFile = new OpenFileDialog();
            openFile.Multiselect = true;
            openFile.FileName = "";
            openFile.Title = "Select a Payload to Upload";
            openFile.Filter = "HEX (*.hex)|*.hex";
            // The dialog starts in the folder stored in the romPath application setting.
            openFile.InitialDirectory = Properties.Settings.Default.romPath;

            if (openFile.ShowDialog() == DialogResult.OK)
            //Confirm which Payload(s) to upload.
            {
                // A new list for each dialog, so only the files picked this time are uploaded and
                // later merged into payloadList.
                uploadPayloadList = new List<string>();
                foreach (String file in openFile.FileNames)
                {
                    // The extension check ignores case, so X.HEX and x.hex are both accepted. Any
                    // other file is reported and skipped, and if every file is skipped no worker
                    // starts.
                    if (String.Equals(System.IO.Path.GetExtension(file), ".hex", StringComparison.OrdinalIgnoreCase))
                       uploadPayloadList.Add(file);
                    else
                        MessageBox.Show(file.ToString() + " is not a .hex file and will not be uploaded.");
                }
                //Verify atleast 1 payload to upload and perform upload.
                if (uploadPayloadList.Count > 0)
                {
                    // Panels and buttons are disabled before the worker starts, so a second click
                    // cannot replace uploadPayloadList while the worker is reading it.
                    changeButtons(false);

                    statusLabel.Text = "Uploading RIOM Payload(s)";
                    progressBar.Style = ProgressBarStyle.Marquee;
                    toggleButtons(false);

                    // A new worker for each upload. Its DoWork and its completion handler share no
                    // state other than uploadPayloadList.
                    BackgroundWorker uploadWorker = new BackgroundWorker();
                    uploadWorker.DoWork += new DoWorkEventHandler(uploadWorker_DoWork);
                    uploadWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(uploadWorker_RunWorkerCompleted);
                    uploadWorker.RunWorkerAsync();
                }
            }
        }

        /// <summary>
        /// Raised on the UI thread, because the worker was started from a UI event handler.
        /// </summary>
        private void uploadWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // On failure showWorkerError has already restored the UI and reported the error, so
            // payloadList is left unchanged.
            if (showWorkerError(e, "Upload of the Payload(s) failed: "))
                return;

            MessageBox.Show(this, "Upload of the new Payload(s) has been completed");

            this.Invoke(new MethodInvoker(() => { changeButtons(true); }));
            this.Invoke(new MethodInvoker(() => { statusLabel.Text = ""; }));
            this.Invoke(new MethodInvoker(() => { progressBar.Style = ProgressBarStyle.Continuous; }));
            toggleButtons(true);
            // Merges the uploaded file names into payloadList without listing the controller
            // again, then rebuilds every drop-down.
            updatePayloadList(true, false);
        }

        /// <summary>
        /// Runs on the worker thread, with one WinSCP session for all files. Any exception here
        /// arrives in e.Error of the completion handler.
        /// </summary>
        private void uploadWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            System.Diagnostics.Process winscp = new System.Diagnostics.Process();
            WinSCP.startWinSCP(winscp);

            //Transfer all files in list.
            foreach (string payload in uploadPayloadList)
            {
                //Need to parse out only file name for the move.  Not full path.
                string winscpPayloadFile = WinSCP.parseOutFileName(payload);

                // Each file is put into /root under its own name and then moved with a remote
                // shell mv into /home/root, the directory that listing, deleting and programming
                // use.
                winscp.StandardInput.WriteLine("cd /root");
                // The full local path is wrapped in double quotes for the WinSCP put command, so a
                // path with spaces stays one argument.
                winscp.StandardInput.WriteLine(string.Format("put \"{0}\"", payload));
                // Only the bare file name is single-quoted for the remote shell, because after the
                // put the file sits in the current remote directory /root.
                winscp.StandardInput.WriteLine(string.Format("call mv {0} /home/root", quoteShellArgument(winscpPayloadFile)));
            }
            WinSCP.winscpWaitForExit(winscp);
        }

        //If adding a new RIOM payload, pass in true to add the payload to each combobox.
        //If deleting, pass in true to remove from each combobox.
        private void updatePayloadList(bool addNewItem, bool removeOldItem)
        {
            // For uploads, the bare name of each uploaded path is appended unless it is already
            // present. Uploading x.hex twice still leaves one entry.
            if (addNewItem)
            {
                foreach (string file in uploadPayloadList)
                {
                    this.Invoke(new MethodInvoker(() =>
                    {
                        string fileName = WinSCP.parseOutFileName(file);
                        if (!payloadList.Contains(fileName))
                            payloadList.Add(fileName);
                    }));
                }
            }

            if (removeOldItem)
            {
                // equal is reset on every inner pass, so it only records whether the current
                // payload matched some removed name. Example: payloadList [a.hex, b.hex, c.hex]
                // with removedPayloads [b.hex] gives [a.hex, c.hex]. Matching is exact and
                // case-sensitive, and an empty removedPayloads keeps every payload.
                bool equal = false;
                List<string> newPayloadList = new List<string>();
                //remove payloads
                foreach (string payload in payloadList)
                {
                    foreach (string removedPayload in removedPayloads)
                    {
                        if (payload == removedPayload)
                        {
                            equal = true;
                            break;
                        }
                        else equal = false;
                    }
                    if (!equal)
                        newPayloadList.Add(payload);
                }
                // The old list is cleared and replaced by the filtered copy, instead of being
                // changed while the loop above enumerates it.
                payloadList.Clear();
                payloadList = newPayloadList;
            }

            //Clear all combo boxes.
            this.Invoke(new MethodInvoker(() =>
            {
                // Everything is rebuilt from payloadList. Clearing Items also drops each
                // drop-down's current selection, so the user must choose again after any refresh.
                deleteCheckList.Items.Clear();

                DD_selriren.Items.Clear();
                DD_auxTilt1.Items.Clear();
                DD_auxTilt2.Items.Clear();
                DD_azimuth.Items.Clear();
                DD_baseplate.Items.Clear();
                DD_boresight.Items.Clear();
                DD_digio.Items.Clear();
                DD_dvb.Items.Clear();
                DD_elevation.Items.Clear();
                DD_navigation.Items.Clear();
                DD_panelDisplay.Items.Clear();
                DD_panelRG.Items.Clear();
                DD_polarization.Items.Clear();
                DD_slide.Items.Clear();
            }));
            
            // Each name goes into the checklist and into all fourteen drop-downs in the same
            // order, so every list holds the same items.
            foreach (string line in payloadList)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    deleteCheckList.Items.Add(line);

                    DD_selriren.Items.Add(line);
                    DD_auxTilt1.Items.Add(line);
                    DD_auxTilt2.Items.Add(line);
                    DD_azimuth.Items.Add(line);
                    DD_baseplate.Items.Add(line);
                    DD_boresight.Items.Add(line);
                    DD_digio.Items.Add(line);
                    DD_dvb.Items.Add(line);
                    DD_elevation.Items.Add(line);
                    DD_navigation.Items.Add(line);
                    DD_panelDisplay.Items.Add(line);
                    DD_panelRG.Items.Add(line);
                    DD_polarization.Items.Add(line);
                    DD_slide.Items.Add(line);
                })); 
            }

            // Resets the status text and the progress bar, whichever operation led here.
            this.Invoke(new MethodInvoker(() => { statusLabel.Text = ""; })); ;
            this.Invoke(new MethodInvoker(() => { progressBar.Style = ProgressBarStyle.Continuous; }));
            // This is where the panels are re-enabled after a listing, upload or delete.
            // populatePayloadList's own completion handler acts only when the listing fails.
            this.Invoke(new MethodInvoker(() => { changeButtons(true); })); 
        }

        //Waits for winscp to exit and populate the available payloads list.
        private void winscpWaitForExitIndentifyPayloads(System.Diagnostics.Process winscp)
        {
            // A fresh list for each listing, so names no longer on the controller disappear.
            payloadList = new List<string>();

            // sync is the last script command. Closing standard input right after it means no
            // further commands follow.
            winscp.StandardInput.WriteLine("call sync");
            winscp.StandardInput.Close();

            string line = "";

            // Reads WinSCP output until the stream ends or a line is exactly the bare prompt
            // winscp>. A whole line is kept as a name when it contains "hex". A line containing
            // "*", such as one repeating the ls *.hex pattern, is skipped.
            while (line != null && !line.Equals("winscp>"))
            {
                line = winscp.StandardOutput.ReadLine();
                Console.WriteLine(line);

                if (line != null)
                    if (line.Contains("hex") && !line.Contains("*"))

                        payloadList.Add(line);
            }
            // Waits for the process only after its output has been read to the end.
            winscp.WaitForExit();

            // With no add and no remove, this only copies the new payloadList into the controls
            // and re-enables the panels.
            updatePayloadList(false, false);
        }

        /// <summary>
        /// Raised the first time the form is displayed. It starts the initial listing with a
        /// marquee progress bar.
        /// </summary>
        private void RIOMMaintenance_Shown(object sender, EventArgs e)
        {
            this.Invoke(new MethodInvoker(() => { statusLabel.Text = "Identifying current Payloads on the Controller"; })); ;
            this.Invoke(new MethodInvoker(() => { progressBar.Style = ProgressBarStyle.Marquee; }));
            this.Invoke(new MethodInvoker(() => { populatePayloadList(); })); ;
        }

        /// <summary>
        /// Runs on the worker thread. It removes every name in removedPayloads from /home/root in
        /// one session, then filters payloadList locally instead of listing the controller again.
        /// </summary>
        private void deleteWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            System.Diagnostics.Process winscp = new System.Diagnostics.Process();
            WinSCP.startWinSCP(winscp);

            winscp.StandardInput.WriteLine("cd /home/root");
            for (int i = 0; i < removedPayloads.Count; i++)
            {
                // Each name is single-quoted, so spaces or quotes in a file name reach rm as one
                // argument.
                winscp.StandardInput.WriteLine(string.Format("call rm {0}", quoteShellArgument(removedPayloads[i])));
            }

            WinSCP.winscpWaitForExit(winscp);
           
            this.Invoke(new MethodInvoker(() => { updatePayloadList(false, true); }));
            this.Invoke(new MethodInvoker(() => { statusLabel.Text = ""; })); ;
            this.Invoke(new MethodInvoker(() => { progressBar.Style = ProgressBarStyle.Continuous; }));
            MessageBox.Show(this, "The Payload(s) were successfully removed from the Controller");

            // Only the buttons are re-enabled here. The panels come back through the changeButtons
            // call inside updatePayloadList above.
            this.Invoke(new MethodInvoker(() => { toggleButtons(true);})); 
        }

        /// <summary>
        /// Shared by all fourteen check boxes. Each case label must match a check box's Text
        /// exactly as set in the designer; a check box with any other text leaves its drop-down
        /// unchanged. Unchecking disables the drop-down but keeps its selection.
        /// </summary>
        private void CB_Click(object sender, EventArgs e)
        {
            CheckBox checkBox = (CheckBox)sender;

            switch (checkBox.Text)
            {
                case "Azimuth":
                    if (CB_azimuth.Checked) DD_azimuth.Enabled = true;
                    else DD_azimuth.Enabled = false;
                    break;

                case "Elevation":
                    if (CB_elevation.Checked) DD_elevation.Enabled = true;
                    else DD_elevation.Enabled = false;
                    break;

                case "Polarization":
                    if (CB_polarization.Checked) DD_polarization.Enabled = true;
                    else DD_polarization.Enabled = false;
                    break;

                case "Navigation":
                    if (CB_navigation.Checked) DD_navigation.Enabled = true;
                    else DD_navigation.Enabled = false;
                    break;

                case "Digital IO":
                    if (CB_digio.Checked) DD_digio.Enabled = true;
                    else DD_digio.Enabled = false;
                    break;

                case "DVB":
                    if (CB_dvb.Checked) DD_dvb.Enabled = true;
                    else DD_dvb.Enabled = false;
                    break;

                case "SELRIREN Receiver":
                    if (CB_selriren.Checked) DD_selriren.Enabled = true;
                    else DD_selriren.Enabled = false;
                    break;

                case "Slide":
                    if (CB_slide.Checked) DD_slide.Enabled = true;
                    else DD_slide.Enabled = false;
                    break;

                case "Panel (Display)":
                    if (CB_panelDisplay.Checked) DD_panelDisplay.Enabled = true;
                    else DD_panelDisplay.Enabled = false;
                    break;

                case "Panel (R/G Buttons)":
                    if (CB_panelRG.Checked) DD_panelRG.Enabled = true;
                    else DD_panelRG.Enabled = false;
                    break;

                case "Baseplate":
                    if (CB_baseplate.Checked) DD_baseplate.Enabled = true;
                    else DD_baseplate.Enabled = false;
                    break;

                case "Boresight":
                    if (CB_boresight.Checked) DD_boresight.Enabled = true;
                    else DD_boresight.Enabled = false;
                    break;

                case "Auxiliary Tilt One":
                    if (CB_auxTilt1.Checked) DD_auxTilt1.Enabled = true;
                    else DD_auxTilt1.Enabled = false;
                    break;

                case "Auxiliary Tilt Two":
                    if (CB_auxTilt2.Checked) DD_auxTilt2.Enabled = true;
                    else DD_auxTilt2.Enabled = false;
                    break;
            }
        }

        /// <summary>
        /// The checks run in order: at least one box ticked, then a selection for every ticked box,
        /// then a Yes to stopping the controller. Answering No leaves the UI unchanged.
        /// </summary>
        private void programButton_Click(object sender, EventArgs e)
        {
            if(checkCheckboxes())
            {
                if(checkValidPayloads())
                {
                    DialogResult result2 = MessageBox.Show(this,
                        "This will stop the controller from running while RIOM(s) are programmed.  Are you sure you wish to stop the Controller?",
                        "Please Confirm", MessageBoxButtons.YesNo);

                    if (result2 == DialogResult.Yes)
                    {

                        changeButtons(false);

                        statusLabel.Text = "Programming RIOM";
                        progressBar.Style = ProgressBarStyle.Marquee;
                        toggleButtons(false);

                        BackgroundWorker programWorker = new BackgroundWorker();
                        programWorker.DoWork += new DoWorkEventHandler(programWorker_DoWork);
                        // On success programWorker_DoWork restores the UI itself, so this handler
                        // only acts on an exception.
                        programWorker.RunWorkerCompleted += (s, args) => showWorkerError(args, "Programming of RIOMs failed: ");
                        programWorker.RunWorkerAsync();
                    }
                }
                else MessageBox.Show(this, "Please select a Payload for All boxes you have checked");
            }
            else MessageBox.Show(this, "Please select a RIOM and Payload to apply");
        }

        /// <summary>
        /// Runs on the worker thread. Default targets for azimuth, elevation and digital IO are set
        /// first, then adjusted from the selected image names before any command is sent.
        /// </summary>
        private void programWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            string azimuthIP = "192.168.0.20";
            string elevationIP = "192.168.0.30";
            string digioIP = "192.168.0.71";
            // Drop-down selections are read through Invoke because they belong to the UI thread.
            // Invoke blocks until the delegate finishes, so the target variables are final before
            // they are used below. Example: an azimuth image whose name contains 90V switches
            // azimuth to its second target.
            this.Invoke(new MethodInvoker(() =>
            {
                //Determine if older az or elevation boxes are used.
                if (DD_azimuth.SelectedItem != null)
                {
                    if (DD_azimuth.SelectedItem.ToString().Contains("90V")) azimuthIP = "192.168.0.21";
                }
                if (DD_elevation.SelectedItem != null)
                {
                    if (DD_elevation.SelectedItem.ToString().Contains("90V")) elevationIP = "192.168.0.31";
                }

                //Determine if older digio box is used.
                if (DD_digio.SelectedItem != null)
                {
                    // An image name containing "DRALEDOR2000" sends the digital IO image to .70 instead
                    // of .71.
                    if (DD_digio.SelectedItem.ToString().Contains("DRALEDOR2000")) digioIP = "192.168.0.70";
                }
            }));
            System.Diagnostics.Process winscp = new System.Diagnostics.Process();
            WinSCP.startWinSCP(winscp);

            winscp.StandardInput.WriteLine("cd /home/root");
            // Both processes are stopped before any device is flashed, which is why the user had
            // to confirm stopping the controller.
            winscp.StandardInput.WriteLine("call killall maintenanceServer");
            winscp.StandardInput.WriteLine("call killall draledor.rom");

            // Each ticked device gets one line, "call ./draledor.rom -p <target> <image>", written
            // in a fixed order starting with azimuth; unticked devices are skipped. The image name
            // is read from the drop-down inside Invoke and single-quoted.
            if (CB_azimuth.Checked)
                this.Invoke(new MethodInvoker(() =>
                {
                    winscp.StandardInput.WriteLine(
                            string.Format("call ./draledor.rom -p {0} {1}", azimuthIP, quoteShellArgument(DD_azimuth.SelectedItem.ToString())));
                })); 

            if (CB_elevation.Checked)
                this.Invoke(new MethodInvoker(() =>
                {
                    winscp.StandardInput.WriteLine(
                            string.Format("call ./draledor.rom -p {0} {1}", elevationIP, quoteShellArgument(DD_elevation.SelectedItem.ToString())));
                })); 

            // Devices other than azimuth, elevation and digital IO each have a single fixed
            // target.
            if (CB_polarization.Checked)
                this.Invoke(new MethodInvoker(() =>
                {
                    winscp.StandardInput.WriteLine(
                        string.Format("call ./draledor.rom -p {0} {1}", "192.168.0.40", quoteShellArgument(DD_polarization.SelectedItem.ToString())));
                })); 

            if (CB_navigation.Checked)
                this.Invoke(new MethodInvoker(() =>
                {
                    winscp.StandardInput.WriteLine(
                            string.Format("call ./draledor.rom -p {0} {1}", "192.168.0.63", quoteShellArgument(DD_navigation.SelectedItem.ToString())));
                })); 

            if (CB_digio.Checked)
                this.Invoke(new MethodInvoker(() =>
                {
                    winscp.StandardInput.WriteLine(
                            string.Format("call ./draledor.rom -p {0} {1}", digioIP, quoteShellArgument(DD_digio.SelectedItem.ToString())));
                })); 

            if (CB_dvb.Checked)
                this.Invoke(new MethodInvoker(() =>
                {
                    winscp.StandardInput.WriteLine(
                            string.Format("call ./draledor.rom -p {0} {1}", "192.168.0.130", quoteShellArgument(DD_dvb.SelectedItem.ToString())));
                })); 
            
            if (CB_selriren.Checked)
                this.Invoke(new MethodInvoker(() =>
                {
                    winscp.StandardInput.WriteLine(
                            string.Format("call ./draledor.rom -p {0} {1}", "192.168.0.131", quoteShellArgument(DD_selriren.SelectedItem.ToString())));
                })); 

            if (CB_slide.Checked)
                this.Invoke(new MethodInvoker(() =>
                {
                    winscp.StandardInput.WriteLine(
                            string.Format("call ./draledor.rom -p {0} {1}", "192.168.0.110", quoteShellArgument(DD_slide.SelectedItem.ToString())));
                })); 
            if (CB_panelDisplay.Checked)
                this.Invoke(new MethodInvoker(() =>
                {
                    winscp.StandardInput.WriteLine(
                            string.Format("call ./draledor.rom -p {0} {1}", "192.168.0.55", quoteShellArgument(DD_panelDisplay.SelectedItem.ToString())));
                })); 

            if (CB_panelRG.Checked)
                this.Invoke(new MethodInvoker(() =>
                {
                    winscp.StandardInput.WriteLine(
                            string.Format("call ./draledor.rom -p {0} {1}", "192.168.0.56", quoteShellArgument(DD_panelRG.SelectedItem.ToString())));
                })); 

            if (CB_baseplate.Checked)
                this.Invoke(new MethodInvoker(() =>
                {
                    winscp.StandardInput.WriteLine(
                            string.Format("call ./draledor.rom -p {0} {1}", "192.168.0.91", quoteShellArgument(DD_baseplate.SelectedItem.ToString())));
                })); 

            if (CB_boresight.Checked)
                this.Invoke(new MethodInvoker(() =>
                {
                    winscp.StandardInput.WriteLine(
                            string.Format("call ./draledor.rom -p {0} {1}", "192.168.0.90", quoteShellArgument(DD_boresight.SelectedItem.ToString())));
                })); 

            if (CB_auxTilt1.Checked)
                this.Invoke(new MethodInvoker(() =>
                {
                    winscp.StandardInput.WriteLine(
                            string.Format("call ./draledor.rom -p {0} {1}", "192.168.0.92", quoteShellArgument(DD_auxTilt1.SelectedItem.ToString())));
                })); 

            if (CB_auxTilt2.Checked)
                this.Invoke(new MethodInvoker(() =>
                {
                    winscp.StandardInput.WriteLine(
                            string.Format("call ./draledor.rom -p {0} {1}", "192.168.0.93", quoteShellArgument(DD_auxTilt2.SelectedItem.ToString())));
                })); 
           
            // All flash commands run in this one WinSCP session. An exception before this point
            // skips the rest of the method and goes to showWorkerError.
            WinSCP.winscpWaitForExit(winscp);

            this.Invoke(new MethodInvoker(() => { statusLabel.Text = ""; })); 
            this.Invoke(new MethodInvoker(() => { progressBar.Style = ProgressBarStyle.Continuous; }));
            // The message box blocks this worker until it is dismissed, and only then are the
            // panels and buttons re-enabled.
            MessageBox.Show(this, "Programming of RIOMs has been complete, please power-cycle the unit");
            this.Invoke(new MethodInvoker(() => { changeButtons(true); }));
            this.Invoke(new MethodInvoker(() => { toggleButtons(true); })); 
        }

        /// <summary>
        /// True when at least one of the fourteen check boxes is ticked.
        /// </summary>
        private bool checkCheckboxes()
        {
            if ( CB_azimuth.Checked || CB_elevation.Checked || CB_polarization.Checked ||
                CB_navigation.Checked || CB_digio.Checked || CB_dvb.Checked || CB_selriren.Checked ||CB_slide.Checked || 
                CB_panelDisplay.Checked || CB_panelRG.Checked || CB_baseplate.Checked || CB_boresight.Checked ||
                CB_auxTilt1.Checked || CB_auxTilt2.Checked)
                return true;
            else return false;
        }

        private bool checkValidPayloads()
        {
            // SelectedIndex -1 means nothing is chosen. The first ticked box without a choice
            // fails the whole check, and unticked boxes are ignored even if they have a selection.
            if (CB_azimuth.Checked && DD_azimuth.SelectedIndex == -1) return false;
            else if (CB_elevation.Checked && DD_elevation.SelectedIndex == -1) return false;
            else if (CB_polarization.Checked && DD_polarization.SelectedIndex == -1) return false;
            else if (CB_navigation.Checked && DD_navigation.SelectedIndex == -1) return false;
            else if (CB_digio.Checked && DD_digio.SelectedIndex == -1) return false;
            else if (CB_dvb.Checked && DD_dvb.SelectedIndex == -1) return false;
            else if (CB_selriren.Checked && DD_selriren.SelectedIndex == -1) return false;
            else if (CB_slide.Checked && DD_slide.SelectedIndex == -1) return false;
            else if (CB_panelDisplay.Checked && DD_panelDisplay.SelectedIndex == -1) return false;
            else if (CB_panelRG.Checked && DD_panelRG.SelectedIndex == -1) return false;
            else if (CB_baseplate.Checked && DD_baseplate.SelectedIndex == -1) return false;
            else if (CB_boresight.Checked && DD_boresight.SelectedIndex == -1) return false;
            else if (CB_auxTilt1.Checked && DD_auxTilt1.SelectedIndex == -1) return false;
            else if (CB_auxTilt2.Checked && DD_auxTilt2.SelectedIndex == -1) return false;
            else return true;
        }

        //Disable access to Upload/Change/Delete buttons due to activity on form.
        private void toggleButtons(bool enable)
        {
            // Each change is wrapped in Invoke, so this method can be called from workers as well
            // as from the UI thread. It covers only the three action buttons, not the panels.
            if (enable)
            {
                this.Invoke(new MethodInvoker(() => { uploadButton.Enabled = true; }));
                this.Invoke(new MethodInvoker(() => { programButton.Enabled = true; }));
                this.Invoke(new MethodInvoker(() => { deletePayloadButton.Enabled = true; }));
            }
            else
            {
                this.Invoke(new MethodInvoker(() => { uploadButton.Enabled = false; }));
                this.Invoke(new MethodInvoker(() => { programButton.Enabled = false; }));
                this.Invoke(new MethodInvoker(() => { deletePayloadButton.Enabled = false; }));
            }
        }

        private void deletePayloadButton_Click(object sender, EventArgs e)
        {
            //Ensure atleast one item has been selected.
            if (deleteCheckList.CheckedItems.Count > 0)
            {
                string checkedItems = "";
                removedPayloads = new List<string>();
                // The newline-separated confirmation text and removedPayloads are both built from
                // the same checked items, so the user confirms exactly the names that rm receives.
                for (int i = 0; i < deleteCheckList.CheckedItems.Count; i++)
                {
                    checkedItems = checkedItems + deleteCheckList.CheckedItems[i].ToString() + "\n";
                    removedPayloads.Add(deleteCheckList.CheckedItems[i].ToString());
                }

                DialogResult result = MessageBox.Show(this,
                    "Are you sure you wish to delete the following Payload(s)?\n\n" + checkedItems, "Please Confirm", MessageBoxButtons.YesNo);

                // removedPayloads is filled before the answer is known, but the worker that reads
                // it only starts on Yes. Only the buttons are disabled here, not the panels.
                if (result == DialogResult.Yes)
                {
                    statusLabel.Text = "Deleting requested Payload(s)";
                    progressBar.Style = ProgressBarStyle.Marquee; 
                    toggleButtons(false);

                    BackgroundWorker programWorker = new BackgroundWorker();
                    programWorker.DoWork += new DoWorkEventHandler(deleteWorker_DoWork);
                    programWorker.RunWorkerCompleted += (s, args) => showWorkerError(args, "Removal of the Payload(s) failed: ");
                    programWorker.RunWorkerAsync();
                }
            }
            else
            {
                MessageBox.Show(this, "Please select one or more Payloads to remove from the Controller");
            }
        }
    }      
}
