/*
 * Lists the files on the controller through a WinSCP process run on a BackgroundWorker, then lets
 * the user pick a type and a file to remove. The constructor starts the worker. DoWork sends ls
 * commands for /home/root and /home/root/user/, reads the output line by line and sorts entries
 * into beaconList or generalList through addItemsToBox. populateModTypes then fills the type combo
 * box on the UI thread, and choosing a type refills the file combo box from the matching list.
 * Choosing a file sets moduleName and moduleLocation, and Remove sets DialogResult.OK once a
 * choice is complete.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace Selriren.DRALEDOR.VisualControls
{
    /// <summary>
    /// Dialog that lists files on the controller in the background, then lets the user choose a
    /// type and file. The caller reads moduleType, moduleSpecifics, moduleName and moduleLocation
    /// (the chosen file's folder) after DialogResult.OK, and for an "All" type the listed files
    /// (beaconList, generalList; userList holds those from the user folder).
    /// </summary>
    public class ModRemove : Form
    {
        /// <summary>
        /// Starts true and turns false when any output line holds "error", "Error" or "failure".
        /// Nothing here sets it back, so one such line marks the whole listing as failed.
        /// </summary>
        bool goodFTP = true;
        public string moduleSpecifics = "";
        public string moduleType = "";
        /// <summary>
        /// DoWork also lists this folder, and the listing runs before any file is chosen.
        /// modSpec_SelectedIndexChanged_1 later sets it to the chosen file's folder.
        /// </summary>
        public string moduleLocation = "/home/root";
        public string moduleName = "";
        /// <summary>
        /// Chooses what backgroundWorker1_DoWork runs, and RunWorkerCompleted branches on it too.
        /// Only "directory" starts a listing.
        /// </summary>
        private string masterDec;
        private string sysFile;
        private string sysOper;
        /// <summary>
        /// The last output line containing "error" or "Error", shown by RunWorkerCompleted.
        /// </summary>
        private string errorFTP;
        private string romFilePath;
        private string ipAddress;
        private ProgressBar progressBar1;
        private Label status;
        private Label label2;
        private ComboBox modSpec;
        private Button cancel;
        private Button removeButton;
        private Label label1;
        private ComboBox modType;
        /// <summary>
        /// Set by addItemsToBox when its list gains an entry, and read by populateModTypes to
        /// decide which type names to offer.
        /// </summary>
        private bool beaconCheck = false;
        private bool modemCheck = false;
        private bool libCheck = false;
        private bool geoCheck = false;
        private bool generalCheck = false;
        public List<String> beaconList = new List<string>();
        private List<String> modemList = new List<string>();
        private List<String> libList = new List<string>();
        private List<String> geoList = new List<string>();
        public List<string> generalList = new List<string>();
        /// <summary>
        /// Lines read after the output line containing /home/root/user/. Each one is also in
        /// beaconList or generalList, and membership here decides the chosen file's folder.
        /// </summary>
        public List<string> userList = new List<string>();
        private BackgroundWorker backgroundWorker1;
        private System.ComponentModel.IContainer components = null;

        public ModRemove(string ControllerIPAddress)
        {
            this.InitializeComponent();
            this.ipAddress = ControllerIPAddress;
          
            //now, gather the necessary info to allow the user to drill down into the
            //specific file they wish to remove
                masterDec = "directory";
                // The worker is not running yet, so this report is raised on the constructing
                // thread and sets the status text before the listing starts.
                this.backgroundWorker1.ReportProgress(1, "Please wait...Retrieving Software on Controller");
                
                if (!this.backgroundWorker1.IsBusy)
                {
                    this.backgroundWorker1.RunWorkerAsync();
                }

            // These are added after the _1 handlers that InitializeComponent wired, so they run
            // after them. One selection therefore updates both moduleType or moduleSpecifics and
            // the dependent list or location.
            modSpec.SelectedIndexChanged += new EventHandler(modSpec_SelectedIndexChanged);
            modType.SelectedIndexChanged += new EventHandler(modType_SelectedIndexChanged);
        }

        //modType combo box selected index changed event


        private void modType_SelectedIndexChanged(object sender, EventArgs e)
        {
            moduleType = modType.Text;
        }

        //modSpec combo box selected index changed event

        private void modSpec_SelectedIndexChanged(object sender, EventArgs e)
        {
            moduleSpecifics = modSpec.Text;
           
        }


        /*
         * addItemsToBox:
         *  Function to add items to the correct items list for the controller
         *  
         *  The items list for the combo boxes will then be created depending on
         *  The item being searched for
         */

        private void addItemsToBox(String item)
        {
            // This is a substring test, so a line holding ".mod" anywhere goes to beaconList.
            // Every other line it is given, blank ones included, goes to generalList.
            if (item.Contains(".mod"))
            {
                beaconCheck = true;
                beaconList.Add(item);
            }

      
            else
            {
                generalCheck = true;
                generalList.Add(item);
            }
            
        }


        /* 
         * populateModTypes:
         * 
         * Populates the Module type combo box with types of modules that exist on the
         * current controller
         */
        private void populateModTypes()
        {
            // Each entry is added through Invoke on the combo box's thread, and only while
            // InvokeRequired is true, as when called from the worker. The order of the four checks
            // fixes the list order: Module, General, All Modules, All General Files.
            if (beaconCheck)
            {
                if (this.modType.InvokeRequired)
                {
                    modType.Invoke((MethodInvoker)delegate
                    {

                        modType.Items.Add("Module");

                    });
                }
            }

            if (generalCheck)
            {
                if (this.modType.InvokeRequired)
                {
                    modType.Invoke((MethodInvoker)delegate
                    {

                        modType.Items.Add("General");

                    });
                }
            }

            if (beaconCheck)
            {
                if (this.modType.InvokeRequired)
                {
                    modType.Invoke((MethodInvoker)delegate
                    {
                        modType.Items.Add("All Modules");
                    });
                }
            }

            if (generalCheck)
            {
                if (this.modType.InvokeRequired)
                {
                    modType.Invoke((MethodInvoker)delegate
                    {
                        modType.Items.Add("All General Files");
                    });
                }
            }
        }

        /// <summary>
        /// Speed 0 halts the marquee. Like startProgressBar, it only acts when called from a thread
        /// other than the bar's.
        /// </summary>
        private void stopProgressBar()
        {
            if (this.progressBar1.InvokeRequired)
            {
                progressBar1.Invoke((MethodInvoker)delegate
                {
                    this.progressBar1.MarqueeAnimationSpeed = 0;
                    this.progressBar1.Value = 0;
                });
            }
        }

        private void startProgressBar()
        {
            if (this.progressBar1.InvokeRequired)
            {
                progressBar1.Invoke((MethodInvoker)delegate
                {
                    this.progressBar1.MarqueeAnimationSpeed = 30;

                });
            }
        }

        private void enableActions()
        {
        }
       
        /// <summary>
        /// Runs on the worker thread. Writes every command to the WinSCP process's standard input
        /// and closes it. Then it reads standard output until a line equal to "winscp&gt;" or the
        /// end of the stream, passing listed entries to addItemsToBox. Only the "directory"
        /// objective sends ls commands.
        /// </summary>
        public void DoWork(String fileName, String fileType, String objective, String unitType, BackgroundWorker worker)
        {
            System.Diagnostics.Debug.WriteLine("beginning doWork");
            startProgressBar();
            System.Diagnostics.Debug.WriteLine("Gathering info...");
            string line;

            Process p = new Process();
            WinSCP.startWinSCP(p);
            p.StandardInput.WriteLine("cd /root");
                     
            String fileNameOnly = "";
            if (objective != "directory" && objective != "program")
            {
                fileNameOnly = WinSCP.parseOutFileName(fileName);
            }

            if (objective == "directory")
            {
                p.StandardInput.WriteLine("call ls {0}", this.moduleLocation);
            }

             if (objective == "directory")
            {
                p.StandardInput.WriteLine("call ls /home/root/user/");
            }

            //enter the command on the second line for the return value
            p.StandardInput.WriteLine("call sync");

            // Closing input after the last command tells the scripted session that no more
            // commands follow, so the read loop below can reach the end of output.
            p.StandardInput.Close();
            line = "";
            bool check = false;
            // Each pass handles the line read in the previous pass; the first pass sees "". Lines
            // after one containing "/home/root/user/" are collected, once each, until a line
            // containing "winscp>".
            while ((line != null) && (!line.Equals("winscp>")))
            {
                if (line.Contains("winscp>"))
                {
                    check = false;
                }

                 // Before the user folder section, only lines containing ".mod" are kept, so other
                 // /home/root entries are dropped. Inside that section every line is kept.
                 if (line.Contains(".mod") && (objective == "directory") && !check)
                {
                    addItemsToBox(line);
                }


                if (check)
                {
                    addItemsToBox(line);
                    userList.Add(line);
                }


                if (line.Contains("/home/root/user/")) {
                    check = true;
                }

                 line = p.StandardOutput.ReadLine();
                if (line != "" && line != null)
                {
                    //Search for start of winscp in text.
                    //Return index to the location of the first instance
                    int indexOfScp = line.LastIndexOf("scp");
                    // Example: "winscp>" has "scp" at index 3, so prompt lines pass unchanged and
                    // can still end the loop or close the user section. A line with "scp" past
                    // index 3 is replaced, so it never matches ".mod", an error word or the user
                    // path.
                    if (indexOfScp > 3)//presumably the first three characters will be "C:/" 
                    {
                        line = "loging in through scp";
                    }
                }
                if (line != "" && line != null)
                {
                    // The replacement above runs first, so a replaced line is never counted as an
                    // error.
                    if (line.Contains("error") | line.Contains("Error"))
                    {
                        this.goodFTP = false;
                        this.errorFTP = line;
                    }

                    if (line.Contains("failure"))
                        this.goodFTP = false;


                }
                // Listing output never reaches the status label. Only non-directory runs echo each
                // line, and only while no error has been seen.
                if((this.goodFTP) && (objective != "directory"))
                    worker.ReportProgress(1, line);

            }

            populateModTypes();

            if (objective == "directory")
            {
                worker.ReportProgress(1, "Ready to Remove Module");
                stopProgressBar();
                enableActions();
            }
            else
                worker.ReportProgress(1, "Module interaction completed");
            // Blocks the worker until WinSCP exits, so RunWorkerCompleted fires only after that.
            p.WaitForExit();
        }

        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            System.Diagnostics.Debug.WriteLine("\n" + masterDec);
            
                if(masterDec == "directory")
                {
                    System.Diagnostics.Debug.WriteLine("Gathering directory info.");
                    this.sysFile = "";
                    this.sysOper = "directory";
                    // With "directory" as the objective, DoWork sends the ls commands for both
                    // folders and does not use the file name.
                    this.DoWork(romFilePath, this.sysFile, this.sysOper, "2000", this.backgroundWorker1);
                }
            else
            {
                return;
            }
        }

        //overriding the backgroundWorker's completed event to check that the sftp finished correctly before sending
        //message box or closing form.
        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Exceptions thrown in DoWork arrive here as e.Error and are shown without closing the
            // dialog.
            if (e.Error != null)
            {
                MessageBox.Show(e.Error.Message);
            }
            else if (e.Cancelled)
            {
                this.Close(); //if process was cancelled.......exit window
            }
            else
            {
                // A successful listing returns here without setting DialogResult, so the dialog
                // stays open for selection. The bar style is left unchanged. A failed listing
                // shows its error.
                if (masterDec == "directory" && this.goodFTP)
                    return;
                else if ((!this.goodFTP) && (masterDec != "program"))
                {
                    // After a run whose only bad line held "failure", errorFTP is null and the
                    // message shows no detail.
                    MessageBox.Show(this, "Error in FTP:\n" + this.errorFTP);

                }
                else
                {
                    switch (masterDec)
                    {
                        case "directory":
                            MessageBox.Show(this, "done");
                            break;
                        default:
                            MessageBox.Show(this, "Error.\n Please try again.");
                            break;
                    }
                    this.DialogResult = DialogResult.OK;
                }
            }
            
            // Reached on every path except a successful listing, switching the bar from Marquee
            // back to Blocks.
            progressBar1.Style = ProgressBarStyle.Blocks;
        }

                private void backgroundWorker1_ProgressChanged(object sender, 
                ProgressChangedEventArgs e)
        {

            // Reports from the worker are handled here on the UI thread. Each report also switches
            // the bar to Marquee, and Update repaints at once so the text shows while the worker
            // keeps running.
            this.status.Text = e.UserState as String;
            progressBar1.Style = ProgressBarStyle.Marquee;
            this.Update();
        }

        private void cancelButton_Click(System.Object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Choosing "All Modules" or "All General Files" leaves the file list empty, which
        /// removeButton_Click accepts for any type containing "All". "General" has no branch of its
        /// own and reaches the final else.
        /// </summary>
        private void modType_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            modSpec.Items.Clear();

            if(modType.Text != "All Modules" && modType.Text != "All General Files")
            {
                if (modType.Text == "Module")
                {
                    for (int i = 0; i < beaconList.Count; i++)
                        modSpec.Items.Add(beaconList[i]);
                }
                else if (modType.Text == "Modem")
                {
                    for (int i = 0; i < modemList.Count; i++)
                        modSpec.Items.Add(modemList[i]);
                }
                else if (modType.Text == "Tracking Library")
                {
                    for (int i = 0; i < libList.Count; i++)
                        modSpec.Items.Add(libList[i]);
                }
                else if (modType.Text == "Geometry")
                {
                    for (int i = 0; i < geoList.Count; i++)
                        modSpec.Items.Add(geoList[i]);
                }
                else
                {
                    for (int i = 0; i < generalList.Count; i++)
                        modSpec.Items.Add(generalList[i]);
                }
            }
        }

        private void downloadButton_Click(object sender, EventArgs e)
        {
                     
            if (modSpec.Text == "")
            {
                MessageBox.Show(this, "Please select a module to download");
                 
            }
            else
            {
                
                this.Close();
            }
             
        }

        private void modSpec_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            moduleName = modSpec.Text;
            // Example: a name present in userList gives "/home/root/user", with no trailing slash,
            // and any other name gives "/home/root". A name listed in both folders is treated as a
            // user folder file.
            moduleLocation = userList.Contains(moduleName) ? "/home/root/user" : "/home/root";
        }

        private void removeButton_Click(object sender, EventArgs e)
        {
            // With DropDownList combo boxes, Text is "" until an item is chosen. The "All" test
            // lets All Modules or All General Files pass with no file chosen. Setting DialogResult
            // closes the modally shown dialog.
            if ((this.modType.Text != "" && this.modSpec.Text != "") || this.modType.Text.Contains("All"))
                this.DialogResult = DialogResult.OK;
             else
            MessageBox.Show(this, "Please select a Module Type and Module Specifics");
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        /// 
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Wires the _1 selection handlers and the three worker events. WorkerReportsProgress must
        /// stay true, because the constructor and DoWork call ReportProgress, which throws
        /// otherwise.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ModRemove));
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.status = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.modSpec = new System.Windows.Forms.ComboBox();
            this.cancel = new System.Windows.Forms.Button();
            this.removeButton = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.modType = new System.Windows.Forms.ComboBox();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.SuspendLayout();
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(12, 12);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(224, 23);
            this.progressBar1.TabIndex = 24;
            // 
            // status
            // 
            this.status.AutoSize = true;
            this.status.Location = new System.Drawing.Point(18, 38);
            this.status.MinimumSize = new System.Drawing.Size(200, 0);
            this.status.Name = "status";
            this.status.Size = new System.Drawing.Size(200, 13);
            this.status.TabIndex = 23;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 107);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(88, 13);
            this.label2.TabIndex = 22;
            this.label2.Text = "Module Specifics";
            // 
            // modSpec
            // 
            this.modSpec.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.modSpec.FormattingEnabled = true;
            this.modSpec.Location = new System.Drawing.Point(10, 126);
            this.modSpec.Name = "modSpec";
            this.modSpec.Size = new System.Drawing.Size(226, 21);
            this.modSpec.TabIndex = 21;
            this.modSpec.SelectedIndexChanged += new System.EventHandler(this.modSpec_SelectedIndexChanged_1);
            // 
            // cancel
            // 
            this.cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancel.Location = new System.Drawing.Point(160, 162);
            this.cancel.Name = "cancel";
            this.cancel.Size = new System.Drawing.Size(75, 23);
            this.cancel.TabIndex = 20;
            this.cancel.Text = "Cancel";
            // 
            // removeButton
            // 
            this.removeButton.Location = new System.Drawing.Point(79, 162);
            this.removeButton.Name = "removeButton";
            this.removeButton.Size = new System.Drawing.Size(75, 23);
            this.removeButton.TabIndex = 19;
            this.removeButton.Text = "Remove";
            this.removeButton.Click += new System.EventHandler(this.removeButton_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 61);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(72, 13);
            this.label1.TabIndex = 18;
            this.label1.Text = "Module Type ";
            // 
            // modType
            // 
            this.modType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.modType.FormattingEnabled = true;
            this.modType.Location = new System.Drawing.Point(9, 80);
            this.modType.Name = "modType";
            this.modType.Size = new System.Drawing.Size(227, 21);
            this.modType.TabIndex = 17;
            this.modType.SelectedIndexChanged += new System.EventHandler(this.modType_SelectedIndexChanged_1);
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.WorkerReportsProgress = true;
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker1_ProgressChanged);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // ModRemove
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(254, 190);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.status);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.modSpec);
            this.Controls.Add(this.cancel);
            this.Controls.Add(this.removeButton);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.modType);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ModRemove";
            this.Text = "ModRemove";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
