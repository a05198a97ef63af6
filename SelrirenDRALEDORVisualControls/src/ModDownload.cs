using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;



namespace Selriren.DRALEDOR.VisualControls
{
    /// <summary>
    /// ModDownload is an interface that will load a dialog box that takes in user input.
    /// It uses a Background Worker to use winSCP to reach into the Controller with the 
    /// specific IP address in order to get a list of modules located in the default directory.
    /// Then the User is able to select the desired module to download from the Controller.
    /// </summary>
    public class ModDownload : System.Windows.Forms.Form
    {
        // Variable has to do with the background worker
        private string masterDec;

        // These 3 variables are referenced throughout the code and do not need to be edited
        private string sysFile;
        private string sysOper;
        private string errorFTP;

        /// <summary>
        /// Boolean that states whether or not the winSCP job was successful or not
        /// </summary>
        private bool goodFTP = true;

        // These 4 variables are publicly available so that other interfaces can
        // get the users input
        public string moduleSpecifics = "";
        public string moduleType = "";
        /// <summary>
        /// The first ls in DoWork lists this directory. Choosing a file sets it to that file's folder.
        /// </summary>
        public string moduleLocation = "/home/root";
        public string moduleName = "";

        // Private File string variable determines what directory in the Controller to get the module list from
        private string romFilePath;

        // Private string variable that is set to the Controllers IP Address
        private string ipAddress;

        // These booleans are the key to filtering the list of modules and becomes a 
        // way to determine the module type
        private bool beaconCheck = false;
        private bool processCheck = false;
        private bool generalCheck = false;

        // Lists of after the Controller module list has been srced and filtered
        private List<string> beaconList = new List<string>();
        private List<string> modemList = new List<string>();
        private List<string> libList = new List<string>();
        private List<string> geoList = new List<string>();
        private List<string> generalList = new List<string>();
        private List<string> processList = new List<string>();
        // The lines listed from /home/root/user/, so a chosen file's folder is known
        private List<string> userList = new List<string>();

        // Form variables
        private System.Windows.Forms.ComboBox modType;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button cancel;
        private System.Windows.Forms.Button downloadButton;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox modSpec;
        private System.Windows.Forms.Label status;
        private System.Windows.Forms.ProgressBar progressBar1;
        
        // Required designer variable.
        private System.ComponentModel.IContainer components = null;
        private BackgroundWorker backgroundWorker1;
        private SaveFileDialog saveFileDialog;
    

        // The constructor of ModDownload
        public ModDownload(string ControllerIPAddress)
        {

            // This must run first because it creates backgroundWorker1 and sets
            // WorkerReportsProgress. ReportProgress throws if that flag is false.
            InitializeComponent();

            ipAddress = ControllerIPAddress;
            masterDec = "directory";

            // This executes the functions in the background worker
            backgroundWorker1.ReportProgress(1, "Please wait...Retrieving Software on Controller");
            // On a newly built form the worker is never busy, so the listing always starts here.
            if (!backgroundWorker1.IsBusy)
                backgroundWorker1.RunWorkerAsync();

            // event handler for when the module specifics is updated
            modSpec.SelectedIndexChanged += new System.EventHandler(this.modSpec_SelectedIndexChanged);

            // event handler for when the module type is updated
            modType.SelectedIndexChanged += new System.EventHandler(this.modType_SelectedIndexChanged);
        }


        // Event hangler when the module type is updated
        private void modType_SelectedIndexChanged(object sender, EventArgs e)
        {
            moduleType = modType.Text;
        }

        // Event hangler when the module specifics is updated
        private void modSpec_SelectedIndexChanged(object sender, EventArgs e)
        {
            moduleSpecifics = modSpec.Text;
        }


        /// <summary>
        /// This function filters out the src information and adds it to the certain combo box
        /// </summary>
        /// <param name="item"></param>
        private void addItemsToBox(string item)
        {
            // The checks run in order, so ".mod" wins: "magCalc.mod" goes to the module list, not
            // the process list. Every other non-matching line counts as general.
            if (item.Contains(".mod"))
            {
                beaconCheck = true;
                beaconList.Add(item);
            }
            else if (item.Contains("magCalc") || item.Contains("Lcd_via_Moxa"))
            {
                processCheck = true;
                processList.Add(item);
            }
            else
            {
                generalCheck = true;
                generalList.Add(item);
            }
        }

        /// <summary>
        /// This function invokes with the form dialog to add the module types to the combo box.
        /// </summary>
        private void populateModTypes()
        {
            // Only non-empty groups get an entry, in the order Module, General, Process. Invoke is
            // needed because this runs on the worker thread.
            if (beaconCheck)
            {
                if (modType.InvokeRequired)
                    modType.Invoke(new MethodInvoker(delegate { modType.Items.Add("Module"); }));
                else modType.Items.Add("Module");
            }
            if (generalCheck)
            {
                if (modType.InvokeRequired)
                    modType.Invoke(new MethodInvoker(delegate { modType.Items.Add("General"); }));
                else modType.Items.Add("General");
            }
            if (processCheck)
            {
                if (modType.InvokeRequired)
                    modType.Invoke(new MethodInvoker(delegate { modType.Items.Add("Process"); }));
                else modType.Items.Add("Process");
            }
        }

        // This function is essentially the method to really stop the bar
        private void stopProgressBar()
        {
            // This does nothing when called on the UI thread. It only acts from the worker thread.
            if (progressBar1.InvokeRequired)
            {
                progressBar1.Invoke(new MethodInvoker(delegate { progressBar1.MarqueeAnimationSpeed = 0; }));
                progressBar1.Invoke(new MethodInvoker(delegate { progressBar1.Value = 0; }));
            }
        }

        // This actually activates the progress bar
        private void startProgressBar()
        {
            // Like stopProgressBar, this only acts when called from the worker thread.
            if (progressBar1.InvokeRequired)
                progressBar1.Invoke(new MethodInvoker(delegate { progressBar1.MarqueeAnimationSpeed = 30; }));
        }

        // This function does not have to be edited
        private void enableActions()
        {
        }

        // DOWORK is essentially the part of the background worker that gets the directory
        // information from the controller

        // It then filters the combo boxes and only adds the srcinformation to the 
        // related combo boxes

        // It checks the output for errors while getting the data
        public void DoWork(string fileName, string fileType, string objective, 
            string unitType, System.ComponentModel.BackgroundWorker worker)
        {
            Debug.WriteLine("beginning doWork");
            startProgressBar();
            Debug.WriteLine("Gathering info...");
            string checkPoint;
            Process p = new Process();
            WinSCP.startWinSCP(p);
            p.StandardInput.WriteLine("cd /root");
            string takeOutFileName = "";
            if (objective != "directory" && objective != "program") takeOutFileName = WinSCP.parseOutFileName(fileName);
            if (objective == "directory")
            {
                // Strips CR and LF so the path cannot split into a second script command, and
                // turns each ' into '\'' so it stays inside the single-quoted shell argument. For
                // example, a'b is sent as 'a'\''b'.
                string safeLocation = (moduleLocation ?? "").Replace("\r", "").Replace("\n", "").Replace("'", "'\\''");
                p.StandardInput.WriteLine("call ls '{0}'", safeLocation);
            }
            if (objective == "directory")
            {
                p.StandardInput.WriteLine("call ls /home/root/user/");
            }
            p.StandardInput.WriteLine("call sync");
            // Closing stdin ends the script after sync, so WinSCP finishes and its output reaches
            // end of stream instead of ReadLine blocking.
            p.StandardInput.Close();
            checkPoint = "";
            // Until the user directory listing starts, only lines matching ".mod" or "magCalc" are
            // collected.
            bool moduleCheck = false;
            // Each line is classified on the pass after it is read. The loop stops on an exact
            // "winscp>" line or on null at end of output, and the null is never classified.
            while (checkPoint != null && !checkPoint.Equals("winscp>"))
            {
                // A prompt line ends the previous listing. The echoed "winscp> call ls
                // /home/root/user/" sets the flag only after it is checked, so that prompt line is
                // not listed, while "winscp> call sync" leaves it off. Each line is added once.
                if (checkPoint.Contains("winscp>"))
                {
                    moduleCheck = false;
                }
                if (checkPoint.Contains(".mod") && objective == "directory" && !moduleCheck)
                {
                    addItemsToBox(checkPoint);
                }
                if (checkPoint.Contains("magCalc") && objective == "directory" && !moduleCheck)
                {
                    addItemsToBox(checkPoint);
                }
                if (moduleCheck)
                {
                    addItemsToBox(checkPoint);
                    userList.Add(checkPoint);
                }
                if (checkPoint.Contains("/home/root/user/"))
                {
                    moduleCheck = true;
                }
                checkPoint = p.StandardOutput.ReadLine();
                if (checkPoint != "" && checkPoint != null)
                {
                    // The limit of 3 keeps WinSCP prompt lines intact: in "winscp>" the text "scp"
                    // sits at index 3. Any line with "scp" further right is replaced by fixed text
                    // before it is classified or checked for errors.
                    int scpCheck = checkPoint.LastIndexOf("scp");
                    if (scpCheck > 3)
                    {
                        checkPoint = "loging in through scp";
                    }
                }
                if (checkPoint != "" && checkPoint != null)
                {
                    // The last error line wins in errorFTP. goodFTP is never set back to true on
                    // this instance.
                    if (checkPoint.Contains("error") || checkPoint.Contains("Error"))
                    {
                        goodFTP = false;
                        errorFTP = checkPoint;
                    }
                    if (checkPoint.Contains("failure")) goodFTP = false;
                }
                if (goodFTP && objective != "directory") worker.ReportProgress(1, checkPoint);
            }
            // This runs after the output loop, so every list is complete before any type can be
            // picked.
            populateModTypes();
            if (objective == "directory")
            {
                worker.ReportProgress(1, "Ready to Download Module");
                stopProgressBar();
                enableActions();
            }
            else worker.ReportProgress(1, "Module interaction completed");
            // Output has already been read to end of stream, so this wait does not block on a full
            // pipe.
            p.WaitForExit();
        }

        // Essentially the do work of the background worker - calls the real do work function
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            Debug.WriteLine("\n" + masterDec);
            if (masterDec == "directory")
            {
                Debug.WriteLine("Gathering directory info.");
                sysFile = "";
                sysOper = "directory";
                DoWork(romFilePath, sysFile, sysOper, "2000", backgroundWorker1);
            }
        }

        // Writes out the programmed actions once the module list has been gathered
        // in terms of the class variables and the interface that invoked this interface
        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                MessageBox.Show(e.Error.Message);
            }
            else if (e.Cancelled)
            {
                Close();
            }
            else
            {
                // masterDec is only ever set to "directory", so the dialog stays open after
                // listing, and the code below runs only to show a listing error.
                if (masterDec == "directory" && goodFTP) return;
                if (goodFTP == false && masterDec != "program")
                {
                    MessageBox.Show(this, "Error in FTP:\n" + errorFTP);
                }
                else
                {
                    switch (masterDec)
                    {
                        case "directory": MessageBox.Show(this, "done");
                            break;
                        default: MessageBox.Show(this, "Error.\n Please try again.");
                            break;
                    }
                    this.DialogResult = DialogResult.OK;
                }
                
            }
            progressBar1.Style = ProgressBarStyle.Blocks;
        }

        // Progress of the background worker has changed in terms of what the
        // Worker is actually doing
        private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // The "as" cast gives null for any non-string state, which clears the label.
            status.Text = e.UserState as string;
            progressBar1.Style = ProgressBarStyle.Marquee;
            // This forces a repaint now rather than waiting for the message loop.
            this.Update();
        }

        // Pressing the cancel button means that this interface closes
        private void cancelButton_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        // On the polling event of the module type combo box, load the module specifics combo box with
        // corresponding information
        private void modType_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            // Clearing first stops entries piling up when the type changes. Any type text other
            // than Module or Process, including empty, shows the general list.
            modSpec.Items.Clear();
            if (modType.Text == "Module")
            {
                for (int i = 0; i < beaconList.Count; i++)
                {
                    modSpec.Items.Add(beaconList[i]);
                }
            }

            else if (modType.Text == "Process")
            {
                for (int i = 0; i < processList.Count; i++)
                {
                    modSpec.Items.Add(processList[i]);
                }
            }

            else
            {
                for (int i = 0; i < generalList.Count; i++)
                {
                    modSpec.Items.Add(generalList[i]);
                }
            }
        }

        // Pressing the download button  means that this interface closes so that 
        // interface that invoked this one can proceed with the downloading
        private void downloadButton_Click(object sender, System.EventArgs e)
        {
            if (modSpec.Text == "")
            {
                MessageBox.Show(this, "Please select a module to download");
            }
            else
            {
                DialogResult = DialogResult.OK;
            }
        }

        private void modSpec_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            // This is set from the same combo box as moduleSpecifics. The caller reads it to know
            // what to download, from the folder the listing found it in.
            moduleName = modSpec.Text;
            moduleLocation = userList.Contains(moduleName) ? "/home/root/user" : "/home/root";
        }

        // Clean up any resources being used.
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ModDownload));
            this.modType = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cancel = new System.Windows.Forms.Button();
            this.downloadButton = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.modSpec = new System.Windows.Forms.ComboBox();
            this.status = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.SuspendLayout();
            // 
            // modType
            // 
            this.modType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.modType.FormattingEnabled = true;
            this.modType.Location = new System.Drawing.Point(9, 80);
            this.modType.Name = "modType";
            this.modType.Size = new System.Drawing.Size(227, 21);
            this.modType.TabIndex = 3;
            this.modType.SelectedIndexChanged += new System.EventHandler(this.modType_SelectedIndexChanged_1);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 61);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(72, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "Module Type ";
            // 
            // cancel
            // 
            this.cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancel.Location = new System.Drawing.Point(160, 162);
            this.cancel.Name = "cancel";
            this.cancel.Size = new System.Drawing.Size(75, 23);
            this.cancel.TabIndex = 9;
            this.cancel.Text = "Cancel";
            // 
            // downloadButton
            // 
            this.downloadButton.Location = new System.Drawing.Point(74, 162);
            this.downloadButton.Name = "downloadButton";
            this.downloadButton.Size = new System.Drawing.Size(79, 23);
            this.downloadButton.TabIndex = 8;
            this.downloadButton.Text = "Download";
            this.downloadButton.Click += new System.EventHandler(this.downloadButton_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 107);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(88, 13);
            this.label2.TabIndex = 11;
            this.label2.Text = "Module Specifics";
            // 
            // modSpec
            // 
            this.modSpec.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.modSpec.FormattingEnabled = true;
            this.modSpec.Location = new System.Drawing.Point(10, 126);
            this.modSpec.Name = "modSpec";
            this.modSpec.Size = new System.Drawing.Size(226, 21);
            this.modSpec.TabIndex = 10;
            this.modSpec.SelectedIndexChanged += new System.EventHandler(this.modSpec_SelectedIndexChanged_1);
            // 
            // status
            // 
            this.status.AutoSize = true;
            this.status.Location = new System.Drawing.Point(18, 38);
            this.status.MinimumSize = new System.Drawing.Size(200, 0);
            this.status.Name = "status";
            this.status.Size = new System.Drawing.Size(200, 13);
            this.status.TabIndex = 15;
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(12, 12);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(224, 23);
            this.progressBar1.TabIndex = 16;
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.WorkerReportsProgress = true;
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker1_ProgressChanged);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // ModDownload
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(253, 190);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.status);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.modSpec);
            this.Controls.Add(this.cancel);
            this.Controls.Add(this.downloadButton);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.modType);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ModDownload";
            this.Text = "Module Download";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
