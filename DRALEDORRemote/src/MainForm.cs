/*
 * Builds the main window around one shared protocol client: the panes and the auto configuration
 * window get the client on Load, before Start connects to the configured address, and the menus
 * open tool windows that are either kept and reused or made as modal dialogs for one use. Replies
 * that several windows need (config set, signal config set, autoconfig) arrive here and are passed
 * on only to windows that are open. The login level from the last login reply is copied into most
 * windows when they are created, and reset to zero when the connection drops. Closing the main
 * window force-closes Configuration, stops the client and saves pane properties.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Selriren.DRALEDOR.DRALEDORRemProtCli;
using Selriren.DRALEDOR.VisualControls;

namespace DRALEDORRemote
{
    /// <summary>
    /// The main window: one connection to the controller, the status, command, manual control and
    /// alarm panes, and menus that open the other windows.
    /// </summary>
    public class MainForm : Form
    {
        /// <summary>
        /// The single client every pane and window is given; this form starts and stops it.
        /// </summary>
        public Selriren.DRALEDOR.DRALEDORRemProtCli.DRALEDORRemote remote = new Selriren.DRALEDOR.DRALEDORRemProtCli.DRALEDORRemote();
        /// <summary>
        /// Read once from the settings; the title, WinSCP jobs, module dialogs and device windows
        /// all use this one address.
        /// </summary>
        public string controllerAddress = Properties.Settings.Default.ControllerAddress;
        /// <summary>
        /// Stays 0 until a login reply arrives; a refused login or a dropped connection sets it
        /// back to 0.
        /// </summary>
        public int loginLevel = 0;

        public StatusBox statusBox = new StatusBox();
        public CommandBox commandBox = new CommandBox();
        public ManualControl manualControl = new ManualControl();
        public AlarmScroller alarmScroller = new AlarmScroller();
        public MenuStrip menu = new MenuStrip();

        /// <summary>
        /// These windows stay null until first opened; most are made again only once they are no
        /// longer open (IsOpen), but systemLog, modemForm and showMovesForm are made only while
        /// null.
        /// </summary>
        public SystemLog systemLog;
        public ModemForm modemForm;
        public ShowMovesForm showMovesForm;
        public AutoConfig autoConfig;
        public SatList satList;
        public TLEForm tleForm;
        public DVBForm dvbForm;
        public PitchRollCalibration pitchRollCalibration;
        public RIOMMaintenance riomMaintenance;
        public SlideControl slideControl;
        public RFChannelControl rfChannelControl;
        public Configuration configuration;

        public MainForm()
        {
            // File work follows the one controller address.
            WinSCP.ipAddress = controllerAddress;
            Text = "DRALEDOR Remote - " + controllerAddress;
            ClientSize = new Size(760, 520);

            statusBox.PaneTitle = "Status";
            commandBox.PaneTitle = "Commands";
            manualControl.PaneTitle = "Manual Control";
            commandBox.SetManualControl(manualControl);
            statusBox.SetBounds(5, 30, 300, 440);
            // The command pane is sized to its default content height plus its title box.
            commandBox.SetBounds(310, 30, 160, commandBox.DefaultHeight + commandBox.TitleBoxHeight);
            manualControl.Location = new Point(475, 30);
            alarmScroller.SetBounds(5, 480, 750, 30);
            Controls.AddRange(new Control[] { statusBox, commandBox, manualControl, alarmScroller, menu });

            ToolStripMenuItem file = new ToolStripMenuItem("File");
            file.DropDownItems.Add("Login...", null, loginMenuItem_Click);
            file.DropDownItems.Add("Exit", null, delegate { Close(); });
            ToolStripMenuItem tools = new ToolStripMenuItem("Tools");
            tools.DropDownItems.Add("System Log", null, delegate { OpenSystemLog(); });
            tools.DropDownItems.Add("Device Stats", null, delegate { OpenModemForm(); });
            tools.DropDownItems.Add("Show Movement", null, delegate { OpenShowMovesForm(); });
            tools.DropDownItems.Add("Automatic Configuration", null, delegate { OpenAutoConfig(); });
            tools.DropDownItems.Add("Download Module...", null, delegate { DownloadModule(); });
            tools.DropDownItems.Add("Remove Module...", null, delegate { RemoveModule(); });
            ToolStripMenuItem windows = new ToolStripMenuItem("Windows");
            windows.DropDownItems.Add("Configuration", null, delegate { OpenConfiguration(); });
            windows.DropDownItems.Add("Satellites", null, delegate { OpenSatList(); });
            windows.DropDownItems.Add("TLE Offsets", null, delegate { OpenTLEForm(); });
            windows.DropDownItems.Add("DVB", null, delegate { OpenDVBForm(); });
            windows.DropDownItems.Add("Compass Calibration", null, delegate { OpenCompassCalibration(); });
            windows.DropDownItems.Add("Pitch/Roll Calibration", null, delegate { OpenPitchRollCalibration(); });
            windows.DropDownItems.Add("RIOM Maintenance", null, delegate { OpenRIOMMaintenance(); });
            windows.DropDownItems.Add("Slide Control", null, delegate { OpenSlideControl(); });
            windows.DropDownItems.Add("RF Channel", null, delegate { OpenRFChannelControl(); });
            ToolStripMenuItem power = new ToolStripMenuItem("Power");
            // The power items do not go through the protocol client; each passes a command word to
            // TCPMessageHandler.Connect.
            power.DropDownItems.Add("On", null, delegate { TCPMessageHandler.Connect("on"); });
            power.DropDownItems.Add("Off", null, delegate { TCPMessageHandler.Connect("off"); });
            power.DropDownItems.Add("Reboot", null, delegate { TCPMessageHandler.Connect("reboot"); });
            menu.Items.AddRange(new ToolStripItem[] { file, tools, windows, power });
            MainMenuStrip = menu;

            // These handlers pass shared replies on to whichever child windows are open.
            remote.LoginResponseEvent += new LoginResponseEventHandler(remote_LoginResponseEvent);
            remote.ConfigSetRespEvent += new ConfigSetRespEventHandler(remote_ConfigSetRespEvent);
            remote.SigConfigSetRespEvent += new SigConfigSetRespEventHandler(remote_SigConfigSetRespEvent);
            remote.AutoConfigRespEvent += new AutoConfigRespEventHandler(remote_AutoConfigRespEvent);
            // The new session is not logged in.
            remote.ConnectStatusEvent += delegate(object s, ConnectStatusEventArgs c) { if (!c.ConnectStatus.Equals("Connected")) loginLevel = 0; };
            Load += new EventHandler(MainForm_Load);
            FormClosed += new FormClosedEventHandler(MainForm_FormClosed);
        }

        // The module dialogs only choose; the chosen file is fetched to a local file, or removed,
        // here, in the folder the listing found it in.
        private void DownloadModule()
        {
            // The chooser is built with the controller address.
            ModDownload chooser = new ModDownload(controllerAddress);
            SaveFileDialog save = new SaveFileDialog();
            // Cancelling the chooser returns before the save dialog is shown.
            if (chooser.ShowDialog(this) != DialogResult.OK) return;
            // Offers the module's own name as the local file name.
            save.FileName = chooser.moduleName;
            // Both names are wrapped in double quotes so a name with spaces stays one argument;
            // the get runs after changing into moduleLocation, the folder where the chooser listed
            // the file.
            if (save.ShowDialog(this) == DialogResult.OK)
                RunModuleJob(chooser.moduleLocation, string.Format("get \"{0}\" \"{1}\"", chooser.moduleName, save.FileName));
        }

        private void RemoveModule()
        {
            // An "All ..." type removes its whole list (its moduleName may be a file chosen before).
            ModRemove chooser = new ModRemove(controllerAddress);
            if (chooser.ShowDialog(this) != DialogResult.OK) return;
            // "All Modules" takes every name in beaconList, "All General Files" every name in
            // generalList, and any other type only moduleName.
            string[] files = chooser.moduleType == "All Modules" ? chooser.beaconList.ToArray()
                : chooser.moduleType == "All General Files" ? chooser.generalList.ToArray() : new[] { chooser.moduleName };
            string rm = "";
            foreach (string file in files)
                rm += "call rm '" + (chooser.userList.Contains(file) ? "/home/root/user/" : "/home/root/") + file.Replace("'", "'\\''") + "'\n";
            // TrimEnd drops the last newline, so no empty line is written before exit.
            RunModuleJob("/home/root", rm.TrimEnd());
        }

        // One WinSCP session as the other file jobs open theirs; what WinSCP answered is shown.
        private void RunModuleJob(string folder, string command)
        {
            // Writing to StandardInput and reading StandardOutput need the process to have been
            // started with both streams redirected.
            System.Diagnostics.Process winscp = new System.Diagnostics.Process();
            WinSCP.startWinSCP(winscp);
            winscp.StandardInput.WriteLine("cd " + folder);
            winscp.StandardInput.WriteLine(command);
            winscp.StandardInput.WriteLine("exit");
            // Closing input ends the script that WinSCP reads.
            winscp.StandardInput.Close();
            // All output is read before waiting for exit, so a full output pipe cannot leave the
            // child blocked while this thread waits.
            string answer = winscp.StandardOutput.ReadToEnd();
            winscp.WaitForExit();
            // The whole WinSCP transcript is shown, success or not.
            MessageBox.Show(this, answer);
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            // The panes subscribe before the connection starts, so they see it connect and load.
            statusBox.RemoteConnection = remote;
            commandBox.RemoteConnection = remote;
            manualControl.RemoteConnection = remote;
            alarmScroller.RemoteConnection = remote;
            // Made here rather than on first use; OpenAutoConfig only shows it, so it relies on
            // Load having run.
            autoConfig = new AutoConfig();
            autoConfig.DRALEDORRemoteConnection = remote;
            // The same empty FormClosingEvent subscriber as the tool windows get, so this one
            // instance is shown again by every OpenAutoConfig.
            autoConfig.FormClosingEvent += delegate { };
            // Compass Calibration and System Log read these once, when first shown: poll them from the start.
            remote.dataSource.BindVariable("navCompassSource");
            remote.dataSource.BindVariable("SystemLogLevel");
            // Started last, after every subscription and bound variable is in place.
            remote.Start(controllerAddress);
        }

        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // forceClose must be set before Close, or the Configuration window cancels the close
            // and only hides.
            if (configuration != null)
            {
                configuration.forceClose = true;
                configuration.Close();
            }
            // Stopped after the child windows are dealt with.
            remote.Stop();
            ControlPane.SaveProperties();
        }

        private void loginMenuItem_Click(object sender, EventArgs e)
        {
            // The prompt is disposed once the boxes have been read.
            using (LoginPrompt prompt = new LoginPrompt())
            {
                // Only OK sends a login; any other way of closing sends nothing.
                if (prompt.ShowDialog(this) == DialogResult.OK)
                    remote.SendLogin(prompt.userBox.Text, prompt.passwordBox.Text);
            }
        }

        private void remote_LoginResponseEvent(object sender, LoginResponseEventArgs e)
        {
            // An empty message means the login was accepted: message "" with level 3 gives 3,
            // while any non-empty message gives 0 whatever the level.
            loginLevel = (e.LoginResponse.m_Message.getValue() == "") ? e.LoginResponse.m_Level.Value : 0;
            // BeginInvoke posts the message box to the UI thread, so this handler returns at once.
            if (e.LoginResponse.m_Message.getValue() != "")
                BeginInvoke(new MethodInvoker(delegate { MessageBox.Show(this, e.LoginResponse.m_Message.getValue(), "Login"); }));
            // Only this window gets the new level here; the others keep the level they were
            // created with.
            if (showMovesForm != null)
                showMovesForm.CurrentUserLevel = loginLevel;
        }

        private void remote_ConfigSetRespEvent(object sender, ConfigSetRespEventArgs e)
        {
            // Each reply goes to every one of these windows that is open; windows never made or
            // already disposed are skipped.
            if (IsOpen(satList)) satList.configSetRespEvent(e);
            if (IsOpen(tleForm)) tleForm.configSetRespEvent(e);
            if (IsOpen(dvbForm)) dvbForm.configSetRespEvent(e);
            // Configuration hides instead of closing, so it keeps getting replies while hidden.
            if (IsOpen(configuration)) configuration.configSetRespEvent(e);
        }

        private void remote_SigConfigSetRespEvent(object sender, SigConfigSetRespEventArgs e)
        {
            if (IsOpen(configuration)) configuration.sigConfigSetRespEvent(e);
        }

        private void remote_AutoConfigRespEvent(object sender, AutoConfigRespEventArgs e)
        {
            // The auto configuration window takes the reply through a property.
            if (IsOpen(autoConfig)) autoConfig.AutoConfigResponse = e;
            if (IsOpen(configuration)) configuration.autoConfigRespEvent(e);
        }

        private static bool IsOpen(Form form)
        {
            // The windows' reply handlers call Invoke or BeginInvoke, which need a created handle.
            return form != null && !form.IsDisposed && form.IsHandleCreated;
        }

        /// <summary>
        /// BringToFront raises a window that was already showing behind others.
        /// </summary>
        private static void ShowWindow(Form form)
        {
            form.Show();
            form.BringToFront();
        }

        public void OpenSystemLog()
        {
            // Made on first use only; the field is never cleared, so later calls just show it.
            if (systemLog == null)
            {
                systemLog = new SystemLog();
                systemLog.SetRemoteConnection(remote);
                // The version handler is subscribed and the request sent only once, when the
                // window is made.
                remote.VersionRespEvent += delegate(object s, VersionRespEventArgs v) { systemLog.RemoteBuildNumber = v.VersionResp.m_BuildNum.toString(); };
                remote.SendVersionReq();
                // A subscriber to FormClosingEvent makes the tool window hide instead of closing.
                systemLog.FormClosingEvent += delegate { };
            }
            ShowWindow(systemLog);
        }

        public void OpenModemForm()
        {
            if (modemForm == null)
            {
                modemForm = new ModemForm();
                modemForm.RemoteConnection = remote;
                modemForm.AAQIPAddress = controllerAddress;
                modemForm.FormClosingEvent += delegate { };
                // The variable requests are built again after the new window has the connection.
                remote.BuildVariableRequests();
            }
            ShowWindow(modemForm);
        }

        public void OpenShowMovesForm()
        {
            if (showMovesForm == null)
            {
                showMovesForm = new ShowMovesForm();
                showMovesForm.CurrentUserLevel = loginLevel;
                showMovesForm.AAQIPAddress = controllerAddress;
                showMovesForm.RemoteConnection = remote;
                showMovesForm.FormClosingEvent += delegate { };
                remote.BuildVariableRequests();
            }
            ShowWindow(showMovesForm);
        }

        public void OpenAutoConfig()
        {
            // No null check: autoConfig exists from Load onwards.
            ShowWindow(autoConfig);
        }

        public void OpenConfiguration()
        {
            // A lost connection closes the form for real.
            if (configuration == null || configuration.IsDisposed)
            {
                configuration = new Configuration();
                configuration.loginLevel = loginLevel;
                configuration.use46mFeedChoices = false;
                // Its reply handlers Invoke: the handle must exist before replies arrive.
                IntPtr handle = configuration.Handle;
                // The connection is set only after the handle exists.
                configuration.SetRemoteConnection(remote);
            }
            ShowWindow(configuration);
        }

        public void OpenSatList()
        {
            // A disposed list is replaced by a new one rather than shown again.
            if (!IsOpen(satList))
            {
                satList = new SatList();
                satList.userLevel = loginLevel;
                // Whether the controller has a SatTLELine1 item is read once, when the window is
                // made.
                satList.hasTLE = remote.ControllerConfig.Find("SatTLELine1") != null;
                IntPtr handle = satList.Handle;
                satList.SetRemoteConnection(remote);
            }
            ShowWindow(satList);
        }

        public void OpenTLEForm()
        {
            // The field holds the dialog while it runs, so config set replies reach it; once it is
            // disposed IsOpen is false and they are no longer passed on.
            using (tleForm = new TLEForm())
            {
                // The handle is forced before the connection is set, as in OpenConfiguration.
                IntPtr handle = tleForm.Handle;
                tleForm.DRALEDORRemoteConnection = remote;
                tleForm.ShowDialog(this);
            }
        }

        public void OpenDVBForm()
        {
            if (!IsOpen(dvbForm))
            {
                dvbForm = new DVBForm();
                dvbForm.loginLevel = loginLevel;
                IntPtr handle = dvbForm.Handle;
                dvbForm.DRALEDORRemoteConnection = remote;
            }
            ShowWindow(dvbForm);
        }

        public void OpenCompassCalibration()
        {
            // Kept in no field, so no shared reply is passed on to it.
            using (CompassCalibration compass = new CompassCalibration())
            {
                compass.DRALEDORRemoteConnection = remote;
                compass.ShowDialog(this);
            }
        }

        public void OpenPitchRollCalibration()
        {
            if (!IsOpen(pitchRollCalibration))
            {
                pitchRollCalibration = new PitchRollCalibration();
                pitchRollCalibration.DRALEDORRemoteConnection = remote;
            }
            ShowWindow(pitchRollCalibration);
        }

        public void OpenRIOMMaintenance()
        {
            if (!IsOpen(riomMaintenance))
            {
                riomMaintenance = new RIOMMaintenance();
                riomMaintenance.DRALEDORRemoteConnection = remote;
            }
            ShowWindow(riomMaintenance);
        }

        public void OpenSlideControl()
        {
            if (!IsOpen(slideControl))
            {
                slideControl = new SlideControl();
                slideControl.DRALEDORRemoteConnection = remote;
            }
            ShowWindow(slideControl);
        }

        public void OpenRFChannelControl()
        {
            // The window serves level 4 and above; it closes itself on a lower login.
            if (loginLevel < 4)
            {
                // The level checked is the one known at the time of the click.
                MessageBox.Show("RF channel control needs login level 4 or above.");
                return;
            }
            if (!IsOpen(rfChannelControl))
            {
                rfChannelControl = new RFChannelControl();
                rfChannelControl.DRALEDORRemoteConnection = remote;
            }
            ShowWindow(rfChannelControl);
        }
    }
}
