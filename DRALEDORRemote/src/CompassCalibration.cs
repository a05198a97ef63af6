using System.ComponentModel;
using System.Windows.Forms;
using System;
using XMLObjectCS;
using Selriren.DRALEDOR.DRALEDORRemProtCli;
namespace DRALEDORRemote
{
    public partial class CompassCalibration : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Label statusLabel;
        private Button closeButton;
        private bool rcConnected = false;
        private ControllerVariable pol = null; //stores the Controller POL value.
        private ControllerVariable el = null; // stores the Controller EL value.
        private ControllerVariable az = null; // stores the Controller AZ value.
        private ControllerVariable currentCommand = null;
        private ControllerVariable navCompassSource = null;
        private bool calibrationInProgress = false;
        private bool previousCommandComplete = false;
        private string previousState = null;
        private ProgressBar progressBar1;
        private Button manualCal;
        private ToolTip manualToolTip;
        private ToolTip settingsToolTip;
        private Button romCal;
        private ToolTip romToolTip;
        private bool manualCalActive = false;
        private Selriren.DRALEDOR.DRALEDORRemProtCli.DRALEDORRemote remoteConnection;
        private bool isHoneywell = true;
        /// <summary>
        /// The form starts with no calibration tracked. Which calibrations can be used is decided
        /// in CompassCalibration_Shown from the compass source.
        /// </summary>
        public CompassCalibration()
        {
            this.InitializeComponent();
            this.calibrationInProgress = false;
            this.manualCalActive = false;
            FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CompassCalibration_FormClosing);
            this.statusLabel.Text = "";
            this.romCal.Enabled = true;
            setToolTips();
        }

        private void currentCommand_ValueChanged(object sender, EventArgs e)
        {
            if (this.calibrationInProgress)
            {
                if (isHoneywell) //Honeywell Compass
                {
                    // A Honeywell run counts as finished only on the change from "honeywellcal" to
                    // "stop" in curCommand. A "stop" that follows any other command is ignored.
                    if (this.currentCommand.Value == "stop" && this.previousState == "honeywellcal")
                    {
                        this.statusLabel.Text = "";
                        this.progressBar1.Style = ProgressBarStyle.Continuous;
                        this.calibrationInProgress = false;
                        MessageBox.Show(this, "The Calibration is now Complete.  Please run the Compass Test Tool to determine the " +
                            "correct Heading Offset.");
                    }
                } // Honeywell Compass
                else // Freescale compass
                {
                    // A Freescale run finishes when curCommand becomes "stop" and the last command
                    // response was "Completed". The previousState check keeps a repeated "stop"
                    // value from ending the run twice.
                    if (this.currentCommand.Value == "stop" && this.previousCommandComplete && this.previousState != "stop")
                    {
                        this.manualCal.Enabled = true;
                        this.statusLabel.Text = "";
                        this.progressBar1.Style = ProgressBarStyle.Continuous;
                        this.calibrationInProgress = false;

                    }
                } // Freescale Compass
                // previousState is recorded only while an automated calibration is tracked, so
                // after a run it keeps its last value until the next run starts.
                previousState = currentCommand.Value;

            }
        }
        /// <summary>
        /// Sets the remote connection to the Controller, binds the Controller variables used by the calibration
        /// and subscribes to the connection status and command response events.  If the connection is already
        /// open, the rcConnected value is set to true.
        /// </summary>
        /// <value>The set remote connection.</value>
        public Selriren.DRALEDOR.DRALEDORRemProtCli.DRALEDORRemote DRALEDORRemoteConnection
        {
            set
            {
                // Assigning the connection binds the controller variables and subscribes the
                // handlers. Each assignment adds another subscription.
                this.remoteConnection = value;
                this.pol = this.remoteConnection.dataSource.BindVariable("pol");
                this.el = this.remoteConnection.dataSource.BindVariable("pedel");
                this.az = this.remoteConnection.dataSource.BindVariable("pedaz");
                this.navCompassSource = this.remoteConnection.dataSource.BindVariable("navCompassSource");
                this.currentCommand = this.remoteConnection.dataSource.BindVariable("curCommand");
                this.currentCommand.ValueChanged += new System.EventHandler(this.currentCommand_ValueChanged);
                ((DRALEDORRemProtConnection2)this.remoteConnection).ConnectStatusEvent +=
                    new ConnectStatusEventHandler(this.remoteConnection_ConnectStatusEvent);
                ((DRALEDORRemProtConnection2)this.remoteConnection).CmdRespEvent +=
                    new CmdRespEventHandler(this.remoteConnection_CmdRespEvent);

// Determine if there is a connectection to the Controller.
                if (((DRALEDORRemProtConnection2)this.remoteConnection).IsOpen())
                    this.rcConnected = true;
                // This runs after all five variables are bound.
                this.remoteConnection.BuildVariableRequests();
            }
        }


        private void remoteConnection_CmdRespEvent(object sender, CmdRespEventArgs e)
        {
            // The response is cast to XMLObjString. A response of any other type throws
            // InvalidCastException here.
            if (((XMLObjString)e.CmdResp.m_Resp).getValue().Equals("Completed"))
                this.previousCommandComplete = true;
            else
                this.previousCommandComplete = false;
        }
        /// <summary>
        /// This routine determines whether or not the remote connection to the Controller is currently open, closed or reset.
        /// </summary>
        /// <param name="sender">The object that sent this event.</param>
        /// <param name="e">Arguments required to process the event.</param>
        private void remoteConnection_ConnectStatusEvent(object sender, ConnectStatusEventArgs e)
        {
            // Any status other than "Connected" counts as disconnected. The tracked automated run
            // is dropped so that romCal can start a new one once the connection returns.
            if (e.ConnectStatus.Equals("Connected"))
            {
                this.rcConnected = true;
            }
            else
            {
                if (this.calibrationInProgress)
                {
                    this.calibrationInProgress = false;
                    this.progressBar1.Style = ProgressBarStyle.Continuous;
                }
                    this.rcConnected = false;
            }
        }

        /// <summary>
        /// Handles the Click event of the closeButton control.
        /// This routine handles the User request to close the Compass Calibration dialog.  If the automated
        /// calibration is already in progress, it presents a warning to the user indicating that the calibration
        /// will be stopped if the user choses to continue.
        /// </summary>
        /// <param name="sender">The object that sent this event.</param>
        /// <param name="e">Arguments required to process the event.</param>
        private void closeButton_Click(object sender, EventArgs e)
        {
            Console.WriteLine("Closing the Compass Calibration Form.");
            DialogResult result;
            // The automated run is checked first. romCal_Click disables manualCal and
            // manualCal_Click disables romCal, so both flags are not normally set together.
            if (this.calibrationInProgress)
            {
                result = MessageBox.Show(this, "The Automated Compass Calibration is already in progress, are " +
                    "you sure you wish to cancel?", "Stop Calibration", MessageBoxButtons.OKCancel);
                if (result == DialogResult.OK)
                {
                    // The flag is cleared before DialogResult is set, because setting DialogResult
                    // closes the modal dialog and raises FormClosing. With the flag still set,
                    // FormClosing would prompt again.
                    this.calibrationInProgress = false;
                    Console.WriteLine("Sending Stop Request from Close Button.");
                    ((DRALEDORRemProtConnection2)this.remoteConnection).SendCmdReq("stop", null);
                    Console.WriteLine("Ending Compass Calibration from Close Button");
                    DialogResult = DialogResult.OK;
                }
            }
            else if (this.manualCalActive)
            {
                result = MessageBox.Show(this, "The Manual Compass Calibration is already in progress, are " +
                    "you sure you wish to Cancel?", "Stop Calibration", MessageBoxButtons.OKCancel);
                if (result == DialogResult.OK)
                {
                    // Cleared before DialogResult is set so that FormClosing, which runs as the
                    // dialog closes, finds no manual calibration and does not prompt again.
                    this.manualCalActive = false;
                    // Returns the controller to Normal navigation mode. Unlike ending from the
                    // button, this does not send compasscalccal or compassoffsetreq.
                    setCalibrationMode(false);
                    this.progressBar1.Style = ProgressBarStyle.Continuous;
                    Console.WriteLine("Ending Manual Calibration from Close Button");
                    DialogResult = DialogResult.OK;
                }
            } else
                this.Close();
        }
        /// <summary>
        /// Handles the Click event of the manualCal control.
        /// This routine handles the click event for the manual Calibration button.  This routine implements the
        /// requirement to allow the user to enable/disable the calibration routine that asks the user to manually
        /// rotate the Antenna.  This routine validates user requests and either starts/stops the manual calibration.
        /// </summary>
        /// <param name="sender">The object that sent this event.</param>
        /// <param name="e">Arguments required to process the event.</param>
        private void manualCal_Click(object sender, EventArgs e)
        {
            DialogResult result;        //Used to hold the result of the Message Box
            // The same button both starts and ends manual calibration, switching on
            // manualCalActive.
            if (!this.manualCalActive) // Manual Calibration has likely not been enabled - BEGIN CALIBRATION
            {
                // Post a Message Box warning the user that this is not the normal process and to verify they
                // are sure they wish to regard this as such.  If they select yes, then we can proceed with the 
                // Calibration.  If they select no, then we can return.
                result = MessageBox.Show(this, "This Calibration process requires the User to manually rotate the antenna.  Are you " +
                    "sure this is the option you wish to use?", "Manual Calibration", MessageBoxButtons.OKCancel);
                if (result == DialogResult.OK)
                {
                    Console.WriteLine("Beginning Manual Compass Calibration");
                    // Change the text to indicate the user may need to End the manual Calibration here.
                    this.manualCal.Text = "End Manual Calibration";
                    // Remove the option to select the automated routine by disabling the automated button.
                    this.romCal.Enabled = false;
                    // Change the system to calibration mode by:
                    // Send a request to the controller to setNAV operation mode to "Calibration"
                    // Send a request to update the Controller for these changes by calling the "setconfiguration" command.
                    // Send a request to update the Controller NAV operation mode as a Variable Change.
                    setCalibrationMode(true);
                    this.progressBar1.Style = ProgressBarStyle.Marquee;
                    this.statusLabel.Text = "Manual Calibration in Progress";
                    // Update the manual calibration active flag.
                    this.manualCalActive = true;
                }
            } // Now begin the ending of the Manual Calibration
            else
            {
                // The user is attempting to end the Manual Calibration process, present a warning to the user that
                // ending the calibration before it is complete may cause the compass to calibrate improperly and 
                // confirm that this is what they wish to do.
                result = MessageBox.Show(this, "Are you sure you wish to end the Manual Calibration Process?", "Manual Calibration",
                    MessageBoxButtons.OKCancel);
                if (result == DialogResult.OK) // Yes, continue with ending the Manual Calibration
                {
                    Console.WriteLine("Ending Manual Compass Calibration");
                    // Change the text to indicate the user may need to Begin the manual Calibration here.
                    this.manualCal.Text = "Start Manual Calibration";
                    // Restore the option to select the automated routine by enabling the automated button.
                    this.romCal.Enabled = true;
                    // Change the system from calibration mode by:
                    // Send a request to the controller to setNAV operation mode to "Normal"
                    // Send a request to update the Controller for these changes by calling the "setconfiguration" command.
                    // Send a request to update the Controller NAV operation mode as a Variable Change.
                    setCalibrationMode(false);
                    this.progressBar1.Style = ProgressBarStyle.Continuous;
                    this.statusLabel.Text = "";
                    // Update the manual calibration active flag.
                    this.manualCalActive = false;
                    // Call the compassCalCalc command and the compassoffsetreq command.
                    ((DRALEDORRemProtConnection2)this.remoteConnection).SendCmdReq("compasscalccal", null);
                    // Blocks the UI thread for 5 seconds, so compassoffsetreq is sent only after
                    // compasscalccal has had that long. The dialog does not respond during the
                    // wait.
                    System.Threading.Thread.Sleep(5000);
                    ((DRALEDORRemProtConnection2)this.remoteConnection).SendCmdReq("compassoffsetreq", null);
                }
            } // End if else loop for Manual Calibration

        } // End Click Method - manualCal
        /// <summary>
        /// Handles the Click event of the romCal control.
        /// This routine handles the click event for the Automated ROM Calibration feature.  This routine validates
        /// that the user wants to in fact proceed with the ROM/Automated calibration routine and also ensures that
        /// the remote connection is available to perform such a task.
        /// </summary>
        /// <param name="sender">The object that sent this event.</param>
        /// <param name="e">Arguments required to process the event.</param>
        private void romCal_Click(object sender, EventArgs e)
        {
            // rcConnected comes from IsOpen when the connection is assigned and from later connect
            // status events.
            if (this.rcConnected) // Continue processing only if a valid connection to the Controller exists.
            {
                DialogResult result = MessageBox.Show(this, 
                    "The Compass Calibration requires the Antenna to " +
                    "sweep its full Azimuth Range.  This process can be " +
                    "time intensive, are you sure you wish to proceed?", 
                    "Automated Calibration", MessageBoxButtons.OKCancel);
                if (result == DialogResult.OK) // User indicated they wish to procced with the Automated Calibration
                {
                    // romCal stays enabled during an automated run, so a second click reaches this
                    // check and only shows a message.
                    if (!this.calibrationInProgress)
                    {
                        // Marquee style shows activity with no measured progress. Continuous style
                        // is restored wherever a run ends.
                        this.progressBar1.Style = ProgressBarStyle.Marquee;
                        this.statusLabel.Text = "Calibration in Progress";
                        if (isHoneywell) // Honeywell HMC-6343
                        {
                            Console.WriteLine("Sending honeywellcal request to Controller");
                            ((DRALEDORRemProtConnection2)this.remoteConnection).SendCmdReq("honeywellcal", null);
                        }
                        else // Officially Freescale but maybe PNI
                        {
                            Console.WriteLine("Sending freescalecal request to Controller");
                            ((DRALEDORRemProtConnection2)this.remoteConnection).SendCmdReq("freescalecal", null);
                        }
                        // manualCal is enabled again in currentCommand_ValueChanged when a
                        // Freescale run completes.
                        this.manualCal.Enabled = false;
                        this.calibrationInProgress = true;
                    }
                    else
                    {
                        MessageBox.Show(this, "Calibration Already in Progress!");
                    }
                }
            }
            else // No valid connection exists.
            {
                MessageBox.Show(this, "Unable to peform Calibration, please verify connection status of Controller.");
            }
        } // End ClickMethod - romCal
        /// <summary>
        /// This routine executes when the Form is requesting to close.  This routine is used to verify
        /// the user wants to end the Calibration in progress and if so it resets the System back to its
        /// previous mode (manual or normal).  Otherwise it cancels the event in process to close the dialog.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.FormClosingEventArgs"/> instance containing the event data.</param>
        private void CompassCalibration_FormClosing(object sender, FormClosingEventArgs e)
        {

            DialogResult result;        //Used to hold the result of the Message Box

            if (this.calibrationInProgress)
            {
                // This prompts only when DialogResult is Cancel, which Windows Forms sets when a
                // modal dialog is closed from the title bar. The Close button sets OK and clears
                // the flags first, so it does not get a second prompt here.
                if (this.DialogResult == DialogResult.Cancel)
                {
                result = MessageBox.Show(this, "The Automated Compass Calibration is already in progress, are " +
                    "you sure you wish to cancel?", "Stop Calibration", MessageBoxButtons.OKCancel);
                if (result == DialogResult.OK)
                {
                    this.calibrationInProgress = false;
                    Console.WriteLine("Sending Stop Request from Form Closing Event.");
                    ((DRALEDORRemProtConnection2)this.remoteConnection).SendCmdReq("stop", null);
                    this.DialogResult = DialogResult.OK;
                }
                else
                {
                    // Cancelling the close keeps the dialog open and the calibration running. No
                    // stop request is sent.
                    e.Cancel = true;
                }
                }

            }
            else if (this.manualCalActive)
            {
                if (DialogResult == DialogResult.Cancel)
                {
                result = MessageBox.Show(this, "The Manual Compass Calibration is already in progress, are " +
                    "you sure you wish to Cancel?", "Stop Calibration", MessageBoxButtons.OKCancel);
                if (result == DialogResult.OK)
                {
                    this.manualCalActive = false;
                    Console.WriteLine("Ending Manual Calibration from Form Closing Event.");
                    setCalibrationMode(false);
                    this.progressBar1.Style = ProgressBarStyle.Continuous;
                    DialogResult = DialogResult.OK;
                    // Returning here skips the e.Cancel below, so the dialog closes once the user
                    // confirms.
                    return;
                }
                    e.Cancel = true;
                }

            }
           
        }
        /// <summary>
        /// This routine handles the requirement to turn Calibration Mode On and Off.  This requires sending information to
        /// the controller configuration file to change the mode to calibration and sending the configuration information to
        /// the Application for use as part of the normal process.
        /// </summary>
        /// <param name="isActive">if set to <c>true</c> [is active].</param>
        private void setCalibrationMode(bool isActive)
        {
            FormDataType data = new FormDataType(); // First create/instantiate the class object
            // The form data carries a single entry, named "navOperationMode". Its value is set
            // below for the direction of the switch.
            data.createData(true);
            ((XMLObjValue)data.m_Data[0].m_Name).setValue("navOperationMode");
            int i;
            if (isActive) // Convert from Normal to Calibration Mode
            {
                // The loop has no break, so every entry named "Nav operation mode" is handled. The
                // local ControllerConfig value is changed together with the update sent to the
                // controller.
                for (i = 0; i < this.remoteConnection.ControllerConfig.Count; i++)
                {
                    if (this.remoteConnection.ControllerConfig[i].Name == "Nav operation mode")
                    {
                        // The mode is switched only from "Normal". If the entry holds any other
                        // value, no config update is sent.
                        if (this.remoteConnection.ControllerConfig[i].Value.ToString() == "Normal")
                        {
                            Console.WriteLine("Switching from Normal Mode to Calibration Mode");
                            this.remoteConnection.ControllerConfig[i].Value = "Calibration";
                            ((XMLObjValue)data.m_Data[0].m_Value).setValue("Calibration");
                            this.sendConfigUpdate(data);
                        }
                    }
                }
            }
            else // Convert from Calibration to Normal
            {
                for (i = 0; i < this.remoteConnection.ControllerConfig.Count; i++)
                {
                    if (this.remoteConnection.ControllerConfig[i].Name == "Nav operation mode")
                    {
                        // The mode is switched back only from "Calibration". If the mode is
                        // already "Normal", no update is sent.
                        if (this.remoteConnection.ControllerConfig[i].Value.ToString() == "Calibration")
                        {
                            Console.WriteLine("Switching from Calibration Mode to Normal Mode");
                            this.remoteConnection.ControllerConfig[i].Value = "Normal";
                            ((XMLObjValue)data.m_Data[0].m_Value).setValue("Normal");
                            this.sendConfigUpdate(data);
                        }
                    }
                }
            }
            ((DRALEDORRemProtConnection2)this.remoteConnection).SendPutConfigFile("current", null);
        }
        /// <summary>
        /// This routine sends the proper commands to save changes to a controller configuration file.
        /// </summary>
        /// <param name="data">The data.</param>
        private void sendConfigUpdate(FormDataType data)
        {
            // configSaveCheck stays true only for the duration of the SendConfigUpdate call.
            this.remoteConnection.configSaveCheck = true;
            ((DRALEDORRemProtConnection2)this.remoteConnection).SendConfigUpdate(data);
            this.remoteConnection.configSaveCheck = false;
        }
        /// <summary>
        /// This routine implements the Tool Tips popups.
        /// </summary>
        private void setToolTips()
        {
            this.manualToolTip.SetToolTip(this.manualCal, "This routine requires the User to manual rotate the " +
                "Antenna for the Calibration Process.");
            this.romToolTip.SetToolTip(this.romCal, "This routine will run the Calibration Process without any " +
                "aid from the User.");
        }
        /// <summary>
        /// Determine which compass the system is currently setup for Calibration
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void CompassCalibration_Shown(object sender, EventArgs e)
        {
            // This reads navCompassSource, so DRALEDORRemoteConnection must be set before the dialog is
            // shown. Otherwise the field is still null here.
            if (this.navCompassSource.Value.ToString() == "Freescale Compass")
            {
                this.isHoneywell = false;
                this.manualCal.Enabled = true;
            }
            else if (this.navCompassSource.Value.ToString() == "PNI Compass")
            {
                // For PNI both buttons are disabled, so neither calibration can be started from
                // this dialog.
                this.isHoneywell = false;
                this.manualCal.Enabled = false;
                this.romCal.Enabled = false;
                MessageBox.Show(this, "PNI Compass is not supported for Calibration");
            }
            else
            {
                // Any source other than the Freescale and PNI names is treated as Honeywell.
                // Manual calibration is offered only for Freescale.
                this.isHoneywell = true;
                this.manualCal.Enabled = false;
            }
        }
    }
}
