/*
 * Runs an antenna pitch/roll calibration as a dialog: it homes the antenna if needed, drives
 * azimuth to the CCW limit, sweeps clockwise at a reduced manual speed while sampling pitch, roll
 * and azimuth, then fits constant pitch and roll offsets by least squares. The sequence is a small
 * state machine: each calWorker run performs one step, sends controller commands and sets
 * calWorkerState, and controller events (curCommand reporting "stop", the CW limit status turning
 * "1") start the worker again for the next step. A 200 ms WinForms timer fills three parallel
 * sample lists during the sweep. The DRALEDORRemoteConnection property must be set before Start is
 * pressed, because it binds every variable and configuration item the steps read. At the end the
 * user may apply the new offsets to the controller and export the samples as tab-separated text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using Selriren.DRALEDOR.DRALEDORRemProtCli;

using MathNet.Numerics.LinearAlgebra;

namespace DRALEDORRemote
{
    /// <summary>
    /// Dialog that owns the calibration sequence; all controller access goes through
    /// remoteConnection.
    /// </summary>
    public class PitchRollCalibration : Form
    {
        // bindable variables from AntennaGUI
        private const string pitchString = "pitch";
        private const string rollString = "roll";
        private const string azimuthString = "pedaz";
        private const string hasHomedString = "HasHomed";
        private const string curCommandString = "curCommand";
        private const string azCWLimitStatusString = "AzCWLimitStatus";

        /// <summary>
        /// Live controller variables, null until DRALEDORRemoteConnection is assigned; each is read
        /// as a string and parsed where a number is needed.
        /// </summary>
        ControllerVariable pitchValue = null;
        ControllerVariable rollValue = null;
        ControllerVariable azimuthValue = null;
        ControllerVariable hasHomedValue = null;
        ControllerVariable curCommandValue = null;
        ControllerVariable azCWLimitStatusValue = null;

        // bindable constants from AntennaGUI
        private const string CCWLimitString = "UserAzCCWLimit";
        private const string CWLimitString = "UserAzCWLimit";
        private const string pitchOffsetString = "PitchIncOffset";
        private const string rollOffsetString = "RollIncOffset";
        private const string manualAzSpeedString = "ManualControlAzSpeed";
        private const string manualFastAzSpeedString = "ManualControlAzFastSpeed";
        /// <summary>
        /// Configuration items read for limits, current offsets and azimuth speeds; also null until
        /// the connection is assigned.
        /// </summary>
        ConfigurationItemProperty CCWLimit = null;
        ConfigurationItemProperty CWLimit = null;
        ConfigurationItemProperty pitchOffset = null;
        ConfigurationItemProperty rollOffset = null;
        ConfigurationItemProperty manualAzSpeed = null;
        ConfigurationItemProperty manualFastAzSpeed = null;

        /// <summary>
        /// Parallel sample lists, one entry each per timer tick, so index i in all three belongs to
        /// the same moment; recreated on every Start.
        /// </summary>
        List<Double> pitchData;
        List<Double> rollData;
        List<Double> azimuthData;

        // internal workflow control variables
        string calWorkerState = "init";
        /// <summary>
        /// calWorkerState picks the step the next calWorker run performs: "needsHome", "init",
        /// "scan", "complete", then "done", with "restart" after analysis. The Requested flags mark
        /// a home or goto sent by this form.
        /// </summary>
        bool MoveToRequested = false;
        bool HomeRequested = false;

        /// <summary>
        /// Set when the controller reports the matching command as current; together with the
        /// Requested flags they let only this form's own home or goto, once finished, advance the
        /// sequence.
        /// </summary>
        bool isMoveToActive = false;
        bool isHomeActive = false;

        /// <summary>
        /// Offsets as read at Start; the new offsets are computed relative to these.
        /// </summary>
        double originalPitchOffset = 0;
        double originalRollOffset = 0;

        /// <summary>
        /// Results of CalculateOffset, shown to the user and written by saveOffsets and the data
        /// export.
        /// </summary>
        double newPitchOffset = 0;
        double newRollOffset = 0;

        /// <summary>
        /// Manual azimuth speed before the scan, raised to the item's minimum if lower, and written
        /// back by resetAzSpeed.
        /// </summary>
        double originalAzSpeed = 0;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.RichTextBox richTextBox1;
        private System.Windows.Forms.Button startButton;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox statusTB;
        private System.Windows.Forms.Button saveDataButton;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown scanSpeed;
        private System.Windows.Forms.Button stopButton;
        private System.ComponentModel.BackgroundWorker calWorker;
        private System.Windows.Forms.Timer dataCollector;

        /// <summary>
        /// Worker and timer are created here rather than in InitializeComponent; their handlers
        /// drive the whole sequence.
        /// </summary>
        public PitchRollCalibration()
        {
            InitializeComponent();

            // we process the calibration profile in a backgroundworker
            this.calWorker = new System.ComponentModel.BackgroundWorker();
            this.calWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.calWorker_DoWork);
            this.calWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.calWorker_RunWorkerCompleted);

            // the actual variable data collection is done periodically in a timer object
            this.dataCollector = new System.Windows.Forms.Timer();
            // 200 ms gives about five samples per second during the sweep; the WinForms timer
            // ticks on the UI thread, so the lists are only touched there.
            this.dataCollector.Interval = 200;
            this.dataCollector.Tick += new System.EventHandler(this.dataCollector_Tick);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the scan speed control allows 0.2 to 2.0 in steps of 0.1, and Save Data
        /// stays disabled until a calibration finishes.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PitchRollCalibration));
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.startButton = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.statusTB = new System.Windows.Forms.TextBox();
            this.saveDataButton = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.scanSpeed = new System.Windows.Forms.NumericUpDown();
            this.stopButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.scanSpeed)).BeginInit();
            this.SuspendLayout();
            // 
            // richTextBox1
            // 
            this.richTextBox1.Location = new System.Drawing.Point(12, 12);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ReadOnly = true;
            this.richTextBox1.Size = new System.Drawing.Size(242, 61);
            this.richTextBox1.TabIndex = 0;
            this.richTextBox1.TabStop = false;
            this.richTextBox1.Text = "Please ensure that the Antenna is Pitched at least 5 degrees prior to starting the Pitch and Roll Calibration Procedure below.";
            // 
            // startButton
            // 
            this.startButton.Location = new System.Drawing.Point(12, 144);
            this.startButton.Name = "startButton";
            this.startButton.Size = new System.Drawing.Size(242, 39);
            this.startButton.TabIndex = 1;
            this.startButton.Text = "Perform Pitch/Roll Calibration";
            this.startButton.UseVisualStyleBackColor = true;
            this.startButton.Click += new System.EventHandler(this.startButton_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 88);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(92, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Calibration Status:";
            // 
            // statusTB
            // 
            this.statusTB.Location = new System.Drawing.Point(110, 85);
            this.statusTB.Name = "statusTB";
            this.statusTB.ReadOnly = true;
            this.statusTB.Size = new System.Drawing.Size(144, 20);
            this.statusTB.TabIndex = 3;
            this.statusTB.TabStop = false;
            this.statusTB.Text = "Inactive";
            // 
            // saveDataButton
            // 
            this.saveDataButton.Enabled = false;
            this.saveDataButton.Location = new System.Drawing.Point(178, 189);
            this.saveDataButton.Name = "saveDataButton";
            this.saveDataButton.Size = new System.Drawing.Size(75, 23);
            this.saveDataButton.TabIndex = 4;
            this.saveDataButton.Text = "Save Data";
            this.saveDataButton.UseVisualStyleBackColor = true;
            this.saveDataButton.Click += new System.EventHandler(this.saveDataButton_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 120);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(139, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "Azimuth Calibration Velocity:";
            // 
            // scanSpeed
            // 
            this.scanSpeed.DecimalPlaces = 1;
            this.scanSpeed.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.scanSpeed.Location = new System.Drawing.Point(157, 118);
            this.scanSpeed.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            65536});
            this.scanSpeed.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            65536});
            this.scanSpeed.Name = "scanSpeed";
            this.scanSpeed.Size = new System.Drawing.Size(47, 20);
            this.scanSpeed.TabIndex = 6;
            this.scanSpeed.Value = new decimal(new int[] {
            2,
            0,
            0,
            65536});
            // 
            // stopButton
            // 
            this.stopButton.BackColor = System.Drawing.Color.LightCoral;
            this.stopButton.Location = new System.Drawing.Point(12, 189);
            this.stopButton.Name = "stopButton";
            this.stopButton.Size = new System.Drawing.Size(115, 23);
            this.stopButton.TabIndex = 7;
            this.stopButton.Text = "Emergency STOP";
            this.stopButton.UseVisualStyleBackColor = false;
            this.stopButton.Visible = false;
            this.stopButton.Click += new System.EventHandler(this.stopButton_Click);
            // 
            // PitchRollCalibration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(265, 223);
            this.Controls.Add(this.stopButton);
            this.Controls.Add(this.scanSpeed);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.saveDataButton);
            this.Controls.Add(this.statusTB);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.startButton);
            this.Controls.Add(this.richTextBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "PitchRollCalibration";
            this.Text = "Pitch and Roll Calibration";
            ((System.ComponentModel.ISupportInitialize)(this.scanSpeed)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Write-only; it binds every variable and configuration item the sequence uses and
        /// subscribes the event handlers, then asks the connection to build its variable requests
        /// so the bound values get refreshed.
        /// </summary>
        public Selriren.DRALEDOR.DRALEDORRemProtCli.DRALEDORRemote DRALEDORRemoteConnection
        {
            set
            {
                this.remoteConnection = value;

                this.pitchValue = this.remoteConnection.dataSource.BindVariable(pitchString);
                this.rollValue = this.remoteConnection.dataSource.BindVariable(rollString);
                this.azimuthValue = this.remoteConnection.dataSource.BindVariable(azimuthString);
                this.hasHomedValue = this.remoteConnection.dataSource.BindVariable(hasHomedString);
                this.curCommandValue = this.remoteConnection.dataSource.BindVariable(curCommandString);
                // Command changes are how the form learns that a home or goto it requested has
                // finished.
                this.curCommandValue.ValueChanged += this.curCommandValue_ValueChanged;
                this.azCWLimitStatusValue = this.remoteConnection.dataSource.BindVariable(azCWLimitStatusString);
                // The CW limit status ends the azimuth sweep.
                this.azCWLimitStatusValue.ValueChanged += this.azCWLimitStatusValue_ValueChanged;

                this.CCWLimit = this.remoteConnection.ControllerConfig.GetBindableItem(CCWLimitString);
                this.CWLimit = this.remoteConnection.ControllerConfig.GetBindableItem(CWLimitString);
                this.pitchOffset = this.remoteConnection.ControllerConfig.GetBindableItem(pitchOffsetString);
                this.rollOffset = this.remoteConnection.ControllerConfig.GetBindableItem(rollOffsetString);
                this.manualAzSpeed = this.remoteConnection.ControllerConfig.GetBindableItem(manualAzSpeedString);
                this.manualFastAzSpeed = this.remoteConnection.ControllerConfig.GetBindableItem(manualFastAzSpeedString);

                // Subscribed last, after all bindings exist, so a status change cannot close the
                // form while binding is under way.
                this.remoteConnection.ConnectStatusEvent += new ConnectStatusEventHandler(remoteConnection_ConnectStatusEvent);
                this.remoteConnection.BuildVariableRequests();
            }
        }

        // remoteConnection class... required to bind controller variables for scanning
        private Selriren.DRALEDOR.DRALEDORRemProtCli.DRALEDORRemote remoteConnection;

        /// <summary>
        /// Any status other than "Connected" closes the visible form; Close is marshalled with
        /// Invoke because the event may be raised off the UI thread.
        /// </summary>
        private void remoteConnection_ConnectStatusEvent(object sender, ConnectStatusEventArgs e)
        {
            if (this.Visible)
            {
                if (!(e.ConnectStatus.Equals("Connected")))
                {
                    // need to close form for a lost connection
                    MethodInvoker mi = delegate
                    {
                        this.Close();
                    };
                    this.Invoke(mi);
                }
            }
        }

        /// <summary>
        /// Latches goto or home as active when the controller reports it, and when the command
        /// later becomes "stop" resumes the worker only if that same command was both requested
        /// here and seen active. Home is checked first; both flags are cleared before the worker
        /// restarts so a later "stop" does not run it twice.
        /// </summary>
        private void curCommandValue_ValueChanged(object sender, EventArgs e)
        {
            if (this.curCommandValue.Value.ToString() == "goto")
            {
                this.isMoveToActive = true;
            }
            else if (this.curCommandValue.Value.ToString() == "home")
            {
                this.isHomeActive = true;
            }

            if (this.curCommandValue.Value.ToString() == "stop")
            {
                if ((this.isHomeActive) && (this.HomeRequested))
                {
                    this.isHomeActive = false;
                    this.HomeRequested = false;
                    this.calWorker.RunWorkerAsync();
                }
                else if ((this.isMoveToActive) && (this.MoveToRequested))
                {
                    this.isMoveToActive = false;
                    this.MoveToRequested = false;
                    this.calWorker.RunWorkerAsync();
                }
            }
        }

        /// <summary>
        /// Resets all workflow state, records the current offsets, lowers the azimuth speed and
        /// starts the first worker step. Start stays disabled until the sequence finishes or
        /// Emergency STOP is pressed.
        /// </summary>
        private void startButton_Click(object sender, EventArgs e)
        {
            DialogResult dr = MessageBox.Show(this, "The calibration can take up to 30 minutes to complete.\n\nDo you wish to proceed?", "Please Confirm", MessageBoxButtons.YesNo);

            if (dr == System.Windows.Forms.DialogResult.Yes)
            {
                // disable start time control
                this.startButton.Enabled = false;
                this.saveDataButton.Enabled = false;
                this.stopButton.Visible = true;

                // clear previously collected data
                this.pitchData = new List<Double>();
                this.rollData = new List<Double>();
                this.azimuthData = new List<Double>();

                // initialize state related variables
                this.HomeRequested = false;
                this.MoveToRequested = false;
                this.isHomeActive = false;
                this.isMoveToActive = false;

                // perform a home if we need to
                if (this.hasHomedValue.Value.ToString() == "0")
                {
                    this.calWorkerState = "needsHome";
                }
                else
                {
                    this.calWorkerState = "init";
                }

                // measure and save original offsets
                double tempDouble;
                // A value that fails to parse leaves 0, so the original offset is then taken as 0.
                Double.TryParse(this.pitchOffset.Value.ToString(), out tempDouble);
                this.originalPitchOffset = tempDouble;

                Double.TryParse(this.rollOffset.Value.ToString(), out tempDouble);
                this.originalRollOffset = tempDouble;

                // change Azimuth speed if need be
                this.checkAzimuthSpeed();

                // start the background worker to manage the calibration process               
                this.calWorker.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Stores the current manual azimuth speed for later restore and writes the chosen scan
        /// speed, capped at the fast manual speed, to the controller. Example: scan speed 2.0 with
        /// a fast speed of 1.5 sends 1.5; a value that fails to parse reads as 0.
        /// </summary>
        private void checkAzimuthSpeed()
        {
            Double fast_azSpeed;
            Double.TryParse(this.manualFastAzSpeed.Value.ToString(), out fast_azSpeed);

            Double.TryParse(this.manualAzSpeed.Value.ToString(), out this.originalAzSpeed);

            // set the bounds for the value to ensure we don't violate against the controller settings
            Double min_slow_azSpeed;
            Double.TryParse(this.manualAzSpeed.minVal.ToString(), out min_slow_azSpeed);
            Double selected_azSpeed = Convert.ToDouble(this.scanSpeed.Value);

            // test the range to ensure azSpeed is within range
            if (this.originalAzSpeed < min_slow_azSpeed)
            {
                this.originalAzSpeed = min_slow_azSpeed;
            }

            if (selected_azSpeed > fast_azSpeed)
            {
                selected_azSpeed = fast_azSpeed;
            }

            // we found a containing config group, so find our item within it
            bool found_Config = false;

            // The local configuration copy is updated first; the controller update is sent only if
            // the item exists locally.
            for (int i = 0; i < this.remoteConnection.ControllerConfig.Count; i++)
            {
                if (this.remoteConnection.ControllerConfig[i].ItemName == manualAzSpeedString)
                {
                    found_Config = true;
                    this.remoteConnection.ControllerConfig[i].Value = selected_azSpeed.ToString();
                    // get out of our search loop
                    break;
                }
            }

            // send off our update
            if (found_Config)
            {
                // A one-entry form carries the new speed; SendPutConfigFile then stores the
                // controller's current settings under "current".
                FormDataType formData = new FormDataType(); // Define a variable to receive the data
                formData.createData(true);
                formData.m_Data[0].m_Name.setValue(manualAzSpeedString);
                formData.m_Data[0].m_Value.setValue(selected_azSpeed.ToString());
                this.remoteConnection.SendConfigUpdate(formData);

                // write the changes to the controller "current" settings
                this.remoteConnection.SendPutConfigFile("current", null);
            }
        }

        /// <summary>
        /// Mirror of checkAzimuthSpeed that writes originalAzSpeed back, both locally and to the
        /// controller; called after the analysis and on Emergency STOP.
        /// </summary>
        private void resetAzSpeed()
        {
            // we found a containing config group, so find our item within it
            bool found_Config = false;

            for (int i = 0; i < this.remoteConnection.ControllerConfig.Count; i++)
            {
                if (this.remoteConnection.ControllerConfig[i].ItemName == manualAzSpeedString)
                {
                    found_Config = true;
                    this.remoteConnection.ControllerConfig[i].Value = this.originalAzSpeed.ToString();
                    // get out of our search loop
                    break;
                }
            }

            // send off our update
            if (found_Config)
            {
                FormDataType formData = new FormDataType(); // Define a variable to receive the data
                formData.createData(true);
                formData.m_Data[0].m_Name.setValue(manualAzSpeedString);
                formData.m_Data[0].m_Value.setValue(this.originalAzSpeed.ToString());
                this.remoteConnection.SendConfigUpdate(formData);

                // write the changes to the controller "current" settings
                this.remoteConnection.SendPutConfigFile("current", null);
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread, so status text is set through Invoke. Each run performs a
        /// single step and sets the next state; the step after it is started by a controller event,
        /// not by this method.
        /// </summary>
        private void calWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            switch (this.calWorkerState)
            {
                case "needsHome":
                    // Flag is set before the command is sent, so the reply that changes curCommand
                    // is already recognised as this form's request.
                    this.HomeRequested = true;
                    this.remoteConnection.SendCmdReq("home", null);

                    // update the UI to show the current state
                    MethodInvoker mi_state1 = delegate
                    {
                        this.statusTB.Text = "Performing Home";
                    };
                    this.Invoke(mi_state1);

                    // After the home finishes, the "stop" handling reruns the worker and lands in
                    // "init".
                    this.calWorkerState = "init";

                    break;
                // Moves azimuth to the user CCW limit and elevation to 35 so the sweep starts at
                // one end of the range.
                case "init":
                    this.MoveToRequested = true;

                    // update the goto command with the CCW limit value, and reset Elevation back to 35.0
                    this.remoteConnection.SendUpdateCmdParm("goto", "az", this.CCWLimit.Value.ToString());
                    this.remoteConnection.SendUpdateCmdParm("goto", "el", "35");

                    // send off the command
                    this.remoteConnection.SendCmdReq("goto", null);

                    // update the UI
                    MethodInvoker mi_state2 = delegate
                    {
                        this.statusTB.Text = "Moving to CCW Limit";
                    };
                    this.Invoke(mi_state2);

                    this.calWorkerState = "scan";
                    break;
                // Switches to manual control at slow speed heading clockwise; movement continues
                // until the CW limit handler restarts the worker.
                case "scan":
                    // start manual control, then set its speed and direction to start the scan
                    this.remoteConnection.SendCmdReq("mc", null);
                    this.remoteConnection.SendUpdateCmdParm("mc", "motor", "slow");
                    this.remoteConnection.SendUpdateCmdParm("mc", "motor", "az-cw");

                    // update the UI for reference
                    MethodInvoker mi_state3 = delegate
                    {
                        this.statusTB.Text = "Sweeping Azimuth Range";
                    };
                    this.Invoke(mi_state3);

                    // "complete" means the sweep is running: RunWorkerCompleted starts sampling,
                    // and the CW limit event triggers the next run.
                    this.calWorkerState = "complete";

                    break;
                // Reached only from the CW limit event; it sets "done", which RunWorkerCompleted
                // turns into the analysis.
                case "complete":

                    // update the UI for reference
                    MethodInvoker mi_state4 = delegate
                    {
                        this.statusTB.Text = "Calculating Offsets";
                    };
                    this.Invoke(mi_state4);

                    this.calWorkerState = "done";
                    break;
            }
        }

        /// <summary>
        /// Reacts to the state the finished step left behind: "complete" starts sampling, "done"
        /// ends it, fits the offsets, restores the azimuth speed and asks whether to apply the
        /// result.
        /// </summary>
        private void calWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // this only gets called when additional "work" has been triggered
            if (this.calWorkerState == "complete")
            {
                // start up our data collection
                this.dataCollector.Start();
            }

            // this only gets called when the work is finished to do our final analysis
            if (this.calWorkerState == "done")
            {
                // "restart" matches no worker case, so the CW limit handler no longer acts and a
                // stray worker run does nothing until Start sets a new state.
                this.stopButton.Visible = false;
                this.calWorkerState = "restart";

                // be sure to stop our local data collection
                this.dataCollector.Stop();

                // run our analysis
                this.CalculateOffset(this.azimuthData, this.pitchData, this.rollData);

                // restore the azimuth speed
                this.resetAzSpeed();

                // show the final state
                MethodInvoker mi_final_complete = delegate
                {
                    this.statusTB.Text = "Complete";
                };
                this.Invoke(mi_final_complete);

                // ask the user if they want to save the new pitch and roll offset
                this.saveOffsets();


                // reset our button settings
                this.startButton.Enabled = true;
                this.saveDataButton.Enabled = true;
            }
        }

        /// <summary>
        /// A reading that fails to parse is stored as 0 rather than skipped, keeping the three
        /// lists the same length.
        /// </summary>
        private void dataCollector_Tick(object sender, EventArgs e)
        {
            // add our current data to our analysis pool
            Double pitch, roll;
            Double azimuth = 0;

            Double.TryParse(this.pitchValue.Value.ToString(), out pitch);
            Double.TryParse(this.rollValue.Value.ToString(), out roll);
            Double.TryParse(this.azimuthValue.Value.ToString(), out azimuth);

            this.pitchData.Add(pitch);
            this.rollData.Add(roll);
            this.azimuthData.Add(azimuth);
        }

        /// <summary>
        /// Only a CW limit reached during the sweep ends it; the same status in any other state is
        /// ignored.
        /// </summary>
        private void azCWLimitStatusValue_ValueChanged(object sender, EventArgs e)
        {
            if ((this.calWorkerState == "complete") && (this.azCWLimitStatusValue.Value.ToString() == "1"))
            {
                this.calWorker.RunWorkerAsync();
            }
        }

        // look at here for explanation of least squares regression and how to apply it
        //      http://mathinsight.org/least_squares_fitting_polynomial

        private void CalculateOffset(List<Double> Azimuth, List<Double> Pitch, List<Double> Roll)
        {
            // Model fitted with two rows per sample: pitch = d + Rx·cos(a) + Ry·sin(a) and roll =
            // u + Rx·sin(a) − Ry·cos(a), where d and u do not change with azimuth and Rx, Ry tilt
            // with it. N samples give a 2N×4 system for (d, u, Rx, Ry), overdetermined once N
            // exceeds 2 and solved as a least-squares fit.
            Double[,] matrixA = new Double[(Azimuth.Count() * 2), 4];
            Double[] vectorB = new Double[Azimuth.Count() * 2];
            

            for (int i = 0; i < (Azimuth.Count()); i++)
                {                   
                    // Example at azimuth 0: pitch row is [1, 0, 1, 0], so pitch = d + Rx; at
                    // azimuth 90 it is [1, 0, 0, 1], so pitch = d + Ry.
                    matrixA[(i * 2), 0] = 1; // d (or dp)
                    matrixA[(i * 2), 1] = 0; // u (or up)
                    matrixA[(i * 2), 2] = Math.Cos(Azimuth[i] * Math.PI / 180);  // x = cos(a)
                    matrixA[(i * 2), 3] = Math.Sin(Azimuth[i] * Math.PI / 180);  // y = sin(a)

                    // fill in the second row in the matrix for the roll offset metrics (identical to pitch, except 
                    // we rotate the x,y coordinates 90 degrees to model how the offset affects the roll caps
                    matrixA[(i * 2) + 1, 0] = 0; // d (or dp)
                    matrixA[(i * 2) + 1, 1] = 1; // u (or up)
                    // cos 90° is about 6e-17 rather than exactly 0, so this is effectively sin(a)
                    // and the next column effectively −cos(a); at azimuth 0 the roll row is [0, 1,
                    // 0, −1], giving roll = u − Ry.
                    matrixA[(i * 2) + 1, 2] = Math.Cos(90 * (Math.PI / 180)) * matrixA[(i * 2) + 0, 2] + Math.Sin(90 * (Math.PI / 180)) * matrixA[(i * 2) + 0, 3]; // x=cos90*cos(a)+sin90sin(a)
                    matrixA[(i * 2) + 1, 3] = Math.Cos(90 * (Math.PI / 180)) * matrixA[(i * 2) + 0, 3] - Math.Sin(90 * (Math.PI / 180)) * matrixA[(i * 2) + 0, 2]; // y=cos90*sin(a)-sin90*cos(a)

                    // fill the vector b with the correct metrics                  
                    vectorB[(i * 2) + 0] = Pitch[i];
                    vectorB[(i * 2) + 1] = Roll[i];
                }


                // instantiate our M# Matrix and load it with our data
                Matrix<Double> matrix_A = Matrix<Double>.Build.DenseOfArray(matrixA);

                // instantiate our M# Vector and load it with our data
                Vector<Double> vector_B = Vector<Double>.Build.Dense(vectorB);

                // actual solution, a will contain:  (d, u, Rx, Ry)
                Vector<Double> a = matrix_A.Solve(vector_B);

                // calculate our new offsets
                this.newPitchOffset = this.originalPitchOffset - a[0];
                // The fitted constant parts are subtracted from the offsets in use during the
                // sweep. Example: original pitch offset 0.500 and d = 0.200 give 0.300; original
                // roll offset −0.100 and u = −0.050 give −0.050.
                this.newRollOffset = this.originalRollOffset - a[1];
        }



        // we only get called when the whole process is complete
        private void saveOffsets()
        {

            // Offsets are shown and stored with "N3", three decimals using the current culture's
            // number format.
            DialogResult dr = MessageBox.Show(this, "The Pitch/Roll Calibration is complete\n\nThe recommended Pitch Offset is [" + this.newPitchOffset.ToString("N3") + "]\nThe recommended Roll Offset is [" + this.newRollOffset.ToString("N3") + "]\n\nDo you wish to apply these new Offsets?", "Calibration Complete", MessageBoxButtons.YesNo);

            if (dr == System.Windows.Forms.DialogResult.Yes)
            {
                // we found a containing config group, so find our item within it
                bool found_Pitch = false;
                bool found_Roll = false;

                // Both items are updated in the local copy; the search stops once both are found.
                for (int i = 0; i < this.remoteConnection.ControllerConfig.Count; i++)
                {
                    if (this.remoteConnection.ControllerConfig[i].ItemName == pitchOffsetString)
                    {
                        found_Pitch = true;
                        this.remoteConnection.ControllerConfig[i].Value = this.newPitchOffset.ToString("N3");
                    }

                    if (this.remoteConnection.ControllerConfig[i].ItemName == rollOffsetString)
                    {
                        found_Roll = true;
                        this.remoteConnection.ControllerConfig[i].Value = this.newRollOffset.ToString("N3");
                    }

                    if ((found_Pitch) && (found_Roll))
                    {
                        break;
                    }
                }

                // send off our update
                if ((found_Pitch) && (found_Roll))
                {
                    FormDataType formData = new FormDataType(); // Define a variable to receive the data
                    formData.createData(true);
                    formData.m_Data[0].m_Name.setValue(pitchOffsetString);
                    formData.m_Data[0].m_Value.setValue(this.newPitchOffset.ToString("N3"));
                    // A second createData call precedes filling index 1, giving the update two
                    // entries.
                    formData.createData(true);
                    formData.m_Data[1].m_Name.setValue(rollOffsetString);
                    formData.m_Data[1].m_Value.setValue(this.newRollOffset.ToString("N3"));
                    this.remoteConnection.SendConfigUpdate(formData);

                    // write the changes to the controller "current" settings
                    this.remoteConnection.SendPutConfigFile("current", null);

                    // The new offsets only take effect after the antenna is power-cycled.
                    MessageBox.Show(this, "The Pitch and Roll Offsets have been updated and Calibration is complete. Please Power-Cycle the Antenna for the changes to take effect");
                }
            }
            else
            {
                MessageBox.Show(this, "Please be aware that the Pitch and Roll Offsets need to be applied for the Antenna to function correctly.");
            }
        }

        private void saveDataButton_Click(object sender, EventArgs e)
        {
            // Exports the offsets and all samples; the button is enabled only after a finished
            // calibration, so the lists hold the last sweep.
            SaveFileDialog sDG = new System.Windows.Forms.SaveFileDialog();

            if (sDG.ShowDialog() == DialogResult.OK)
            {
                // calculate our differences from old to new
                double pitch_diff;
                double roll_diff = 0;

                // Delta is new minus original, which equals −d from the fit; the roll delta equals
                // −u.
                pitch_diff = this.newPitchOffset - this.originalPitchOffset;

                roll_diff = this.newRollOffset - this.originalRollOffset;

                // save our calibration data in a text file with TAB delimiters for easy copy-paste into
                // Excel
                using (StreamWriter os = new System.IO.StreamWriter(sDG.FileName))
                {
                    // The date uses the current culture's default DateTime format.
                    os.WriteLine("DRALEDOR Pitch/Roll Calibration Information" + "\t\t" + "Date: " + System.DateTime.Now);
                    os.WriteLine("---------------------------------------");

                    os.WriteLine("Original Pitch Offset: [" + this.originalPitchOffset.ToString("N3")  + "]");
                    os.WriteLine("Recommended Pitch Offset: [" + this.newPitchOffset.ToString("N3") + "]");
                    os.WriteLine("Original versus Recommended Pitch Delta: [" + pitch_diff.ToString("N3") + "]");

                    os.WriteLine("Original Roll Offset: [" + this.originalRollOffset.ToString("N3") + "]");
                    os.WriteLine("Recommended Roll Offset: [" + this.newRollOffset.ToString("N3") + "]");
                    os.WriteLine("Original versus Recommended Roll Delta: [" + roll_diff.ToString("N3") + "]");

                    os.WriteLine("---------------------------------------");

                    os.WriteLine("Azimuth" + "\t" + "Pitch" + "\t" + "Roll");

                    // One tab-separated row per tick; index i is valid in all three lists because
                    // every tick appends to each.
                    for (int i = 0; i < this.azimuthData.Count; i++)
                    {
                        os.WriteLine(this.azimuthData[i].ToString() + "\t" + this.pitchData[i].ToString() + "\t" + this.rollData[i].ToString());
                    }
                }
                MessageBox.Show(this, "Download Complete");
            }
        }

        private void stopButton_Click(object sender, EventArgs e)
        {
            // Emergency stop clears the UI and state, halts sampling, sends "stop" to the
            // controller and restores the azimuth speed.
            this.startButton.Enabled = true;
            this.saveDataButton.Enabled = false;
            this.stopButton.Visible = false;

            // Flags are cleared before "stop" is sent, so when the controller reports "stop" the
            // command handler does not resume the worker.
            this.HomeRequested = false;
            this.MoveToRequested = false;
            this.isHomeActive = false;
            this.isMoveToActive = false;
            // the CW limit no longer ends a sweep; a new Start runs a whole calibration
            this.calWorkerState = "init";

            // stop any current data collecting
            this.dataCollector.Stop();

            // e-stop
            this.remoteConnection.SendCmdReq("stop", null);           

            // restore the azimuth speed
            this.resetAzSpeed();
        }
    }
}
