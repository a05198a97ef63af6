/*
 * A Windows Forms window for remote control of a slide motor. Assigning DRALEDORRemoteConnection
 * binds three controller variables by name: motor status, slide position and current command.
 * Their change events drive the window's picture-box buttons and the position label. The three
 * position buttons request a "movemotor" command with a target of 1, 2 or 3. The two arrow buttons
 * work only while the current command is "mc" and send left, right or stop parameters while the
 * mouse is held. changeMotorImage picks each arrow's image from the motor status bits, the press
 * flags and whether manual mode is active.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Selriren.DRALEDOR.DRALEDORRemProtCli;

namespace DRALEDORRemote
{
    public class SlideControl : Form
    {
        /// <summary>
        /// Null until DRALEDORRemoteConnection is assigned; every click and mouse handler calls it
        /// without a check, so the property must be set before the user can interact.
        /// </summary>
        private Selriren.DRALEDOR.DRALEDORRemProtCli.DRALEDORRemote remoteConnection;
        /// <summary>
        /// The three bound variables are filled by the property setter. SlideControl_Shown and
        /// changeMotorImage read currentCommand.Value, so the setter must run before the form is
        /// shown.
        /// </summary>
        private ControllerVariable slideMotorStatus = null;
        private ControllerVariable currentSlidePosition = null;
        private ControllerVariable currentCommand = null;
        /// <summary>
        /// Single-bit masks tested against motorStatusValue in changeMotorImage; several may be set
        /// at once.
        /// </summary>
        private static int MOT_STATUS_CW        = 0x00000001;
        private static int MOT_STATUS_CCW       = 0x00000002;
        private static int MOT_STATUS_CWLIMIT   = 0x00000004;
        private static int MOT_STATUS_CCWLIMIT  = 0x00000008;
        private static int MOT_STATUS_FAULT     = 0x00000010;



        /// <summary>
        /// Left-arrow image set. The plain, red, yellow and green images are used in manual mode,
        /// and the Off variants are used when the current command is not "mc".
        /// </summary>
        private Image redLeftImage            = Properties.Resources.Left_Red;
        private Image yellowLeftImage         = Properties.Resources.Left_Yellow;
        private Image greenLeftImage          = Properties.Resources.Left_Green;
        private Image normalLeftImage         = Properties.Resources.Left;
        private Image disabledLeftImage       = Properties.Resources.Left_Off;
        private Image disabledRedLeftImage    = Properties.Resources.Left_RedOff;
        private Image disabledYellowLeftImage = Properties.Resources.Left_YellowOff;
        private Image disabledGreenLeftImage  = Properties.Resources.Left_GreenOff;

        /// <summary>
        /// Shown instead of the unpressed colour while leftImagePressed is true, that is, between
        /// MouseDown and MouseUp.
        /// </summary>
        private Image redLeftImagePressed = Properties.Resources.Left_RedPressed;
        private Image yellowLeftImagePressed = Properties.Resources.Left_YellowPressed;
        private Image greenLeftImagePressed = Properties.Resources.Left_GreenPressed;
        private Image normalLeftImagePressed = Properties.Resources.Left_Pressed;

        /// <summary>
        /// Right-arrow counterparts of the left images, chosen by the same rules from the clockwise
        /// bits.
        /// </summary>
        private Image redRightImage = Properties.Resources.Right_Red;
        private Image yellowRightImage = Properties.Resources.Right_Yellow;
        private Image greenRightImage = Properties.Resources.Right_Green;
        private Image normalRightImage = Properties.Resources.Right;
        private Image disabledRightImage = Properties.Resources.Right_Off;
        private Image disabledRedRightImage = Properties.Resources.Right_RedOff;
        private Image disabledYellowRightImage = Properties.Resources.Right_YellowOff;
        private Image disabledGreenRightImage = Properties.Resources.Right_GreenOff;

        private Image redRightImagePressed = Properties.Resources.Right_RedPressed;
        private Image yellowRightImagePressed = Properties.Resources.Right_YellowPressed;
        private Image greenRightImagePressed = Properties.Resources.Right_GreenPressed;
        private Image normalRightImagePressed = Properties.Resources.Right_Pressed;


        /// <summary>
        /// Grey marks an idle position button; green marks the position whose move request was
        /// followed by a "movemotor" command.
        /// </summary>
        private Image defaultPositonImage = Properties.Resources.circle_led_grey;
        private Image movingPositionImage = Properties.Resources.circle_led_green;

        /// <summary>
        /// Last motor status parsed from SlideMotorStatus, or 0 when parsing failed.
        /// </summary>
        private int motorStatusValue = 0;

        /// <summary>
        /// Press flags are set by MouseDown for one arrow and cleared together by MouseUp. The
        /// position-requested flags record which position button was clicked until the matching
        /// "movemotor" command arrives.
        /// </summary>
        private bool leftImagePressed = false;
        private bool rightImagePressed = false;
        private bool positionMovement = false;
        private bool position1Requested = false;
        private bool position2Requested = false;
        private bool position3Requested = false;

        public SlideControl()
        {
            InitializeComponent();
        }
        
        /// <summary>
        /// Write-only. It binds the three variables by name, hooks their change events and the
        /// connection-status event, then calls BuildVariableRequests last, after all three bindings
        /// exist.
        /// </summary>
        public Selriren.DRALEDOR.DRALEDORRemProtCli.DRALEDORRemote DRALEDORRemoteConnection
        { 
            set
            {
                remoteConnection = value;

                slideMotorStatus = remoteConnection.dataSource.BindVariable("SlideMotorStatus");
                currentSlidePosition = remoteConnection.dataSource.BindVariable("SlideStringPosition");
                currentCommand = remoteConnection.dataSource.BindVariable("curCommand");

                slideMotorStatus.ValueChanged += new EventHandler(slideMotorStatus_ValueChanged);
                currentSlidePosition.ValueChanged += new EventHandler(currentSlidePosition_ValueChanged);
                currentCommand.ValueChanged += new EventHandler(currentCommand_ValueChanged);
                remoteConnection.ConnectStatusEvent += new ConnectStatusEventHandler(remoteConnection_ConnectStatusEvent);
                

                remoteConnection.BuildVariableRequests();
            }
        }

         
        /// <summary>
        /// Closes the window when a status other than "Connected" arrives while it is visible.
        /// Invoke runs Close on the form's own thread; a hidden form is left open.
        /// </summary>
        private void remoteConnection_ConnectStatusEvent(object sender, ConnectStatusEventArgs e)
        {

            if (this.Visible)
            {
                if (e.ConnectStatus != "Connected")
                {
                    Console.WriteLine("Closing Slide Form due to not being Connected");
                    Invoke(new MethodInvoker(() => { Close(); }));
                }
            }
        }

        /// <summary>
        /// Mirrors the current command into the UI. For "movemotor", the first pending position
        /// request, checked in order 1, 2, 3, lights that button green and clears its flag, so only
        /// one move is shown per click. A "movemotor" with no pending request leaves the images as
        /// they are. Any other command clears the green marker on a visible form.
        /// </summary>
        private void currentCommand_ValueChanged(object sender, EventArgs e)
        {

            if (currentCommand.Value.ToString() == "movemotor")
            {
                positionMovement = true;
                if (position1Requested)
                {
                    position1Button.Image = movingPositionImage;
                    position2Button.Image = defaultPositonImage;
                    position3Button.Image = defaultPositonImage;
                    position1Requested = false;
                }
                else if (position2Requested)
                {
                    position1Button.Image = defaultPositonImage;
                    position2Button.Image = movingPositionImage;
                    position3Button.Image = defaultPositonImage;
                    position2Requested = false;
                }
                else if (position3Requested)
                {
                    position1Button.Image = defaultPositonImage;
                    position2Button.Image = defaultPositonImage;
                    position3Button.Image = movingPositionImage;
                    position3Requested = false;
                }
            }
            else
            {
                positionMovement = false;
            }

            if (!positionMovement)
            {
                if (this.Visible)
                {
                    position1Button.Image = defaultPositonImage;
                    position2Button.Image = defaultPositonImage;
                    position3Button.Image = defaultPositonImage;
                }
            }

            // Manual arrows are enabled only in "mc" mode. Their images reset to plain or Off
            // here, ignoring status colours until the next changeMotorImage call.
            if (currentCommand.Value.ToString() == "mc")
            {
                manualLeftButton.Image = normalLeftImage;
                manualRightButton.Image = normalRightImage;

                manualLeftButton.Enabled = true;
                manualRightButton.Enabled = true;
            }
            else
            {
                manualLeftButton.Image = disabledLeftImage;
                manualRightButton.Image = disabledRightImage;

                manualLeftButton.Enabled = false;
                manualRightButton.Enabled = false;
            }
        }

        private void currentSlidePosition_ValueChanged(object sender, EventArgs e)
        {
            // Shows the position variable's raw string; no parsing or formatting is applied.
            currentPosition.Text = currentSlidePosition.Value.ToString();
        }

        /// <summary>
        /// Converts the status variable to an int. Any value that Int32.Parse rejects, such as a
        /// non-numeric or overflowing string, becomes 0, which changeMotorImage shows as no bits
        /// set. The images are then redrawn.
        /// </summary>
        private void slideMotorStatus_ValueChanged(object sender, EventArgs e)
        {
            int internalValue = 0;
            try
            {
                internalValue = Int32.Parse(slideMotorStatus.Value.ToString());
            }
            catch
            {
                internalValue = 0;
            }

            motorStatusValue = internalValue;

            changeMotorImage();
        }

        /// <summary>
        /// Dispatches on the sender's Name, so the three designer names must match these strings
        /// exactly. The requested flag is set before the command is sent, so it is already pending
        /// when "movemotor" comes back through currentCommand_ValueChanged. The "fs" parameter is
        /// updated before SendCmdReq is issued.
        /// </summary>
        private void positionalButton_Click(object sender, EventArgs e)
        {
            PictureBox senderButton = (PictureBox)sender;

            Console.WriteLine("Positional Button Sender is " + senderButton.Name.ToString());

            if (senderButton.Name.ToString() == "position1Button")
            {
                position1Requested = true;
                remoteConnection.SendUpdateCmdParm("movemotor", "fs", "1");
                remoteConnection.SendCmdReq("movemotor", null);
            }
            else if (senderButton.Name.ToString() == "position2Button")
            {
                position2Requested = true;
                remoteConnection.SendUpdateCmdParm("movemotor", "fs", "2");
                remoteConnection.SendCmdReq("movemotor", null);
            }
            else if (senderButton.Name.ToString() == "position3Button")
            {
                position3Requested = true;
                remoteConnection.SendUpdateCmdParm("movemotor", "fs", "3");
                remoteConnection.SendCmdReq("movemotor", null);
            }
            else
            {
                Console.WriteLine("Invalid state");
            }
        }

        /// <summary>
        /// Held-button manual drive: sets the "motor" parameter of "mc" to "fs-left" or "fs-right"
        /// and marks that arrow pressed. The buttons are enabled only in "mc" mode, so this
        /// normally runs only then.
        /// </summary>
        private void manualControl_MouseDown(object sender, MouseEventArgs e)
        {
            PictureBox senderButton = (PictureBox)sender;

            Console.WriteLine("Mouse Down Sender is " + senderButton.Name.ToString());

            if (senderButton.Name.ToString() == "manualLeftButton")
            {
                remoteConnection.SendUpdateCmdParm("mc", "motor", "fs-left");
                leftImagePressed = true;
            }
            else if (senderButton.Name.ToString() == "manualRightButton")
            {
                remoteConnection.SendUpdateCmdParm("mc", "motor", "fs-right");
                rightImagePressed = true;
            }
            else
            {
                Console.WriteLine("Invalid State");
            }
            changeMotorImage();
        }

        /// <summary>
        /// Releasing either arrow clears both press flags and sends "stop" for "mc", whichever
        /// button was held.
        /// </summary>
        private void manualControl_MouseUp(object sender, MouseEventArgs e)
        {
            leftImagePressed = false;
            rightImagePressed = false;
            remoteConnection.SendUpdateCmdParm("mc", "stop", "");

            changeMotorImage();
        }

        /// <summary>
        /// Sets the arrow state and position text once when the form first appears, since the
        /// value-change events may have fired before it was visible.
        /// </summary>
        private void SlideControl_Shown(object sender, EventArgs e)
        {
            if (currentCommand.Value.ToString() == "mc")
            {
                manualLeftButton.Image = normalLeftImage;
                manualRightButton.Image = normalRightImage;

                manualLeftButton.Enabled = true;
                manualRightButton.Enabled = true;
            }
            else
            {
                manualLeftButton.Image = disabledLeftImage;
                manualRightButton.Image = disabledRightImage;

                manualLeftButton.Enabled = false;
                manualRightButton.Enabled = false;
            }

            currentPosition.Text = currentSlidePosition.Value.ToString();
        }

        // bit 0 - motor CW
        // bit 1 - motor CCW
        // bit 2 - clock wise limit switch
        // bit 3 - counter clock wise limit switch
        // bit 4 - fault
        private void changeMotorImage()
        {
            // Precedence runs as follows: the fault bit wins (red on both arrows), then both
            // limits together (yellow on both), then the individual bits. In that last branch each
            // check can overwrite the one before it. For example, status 4 makes the right arrow
            // red and leaves the left arrow plain. Status 5 first sets the right arrow red, then
            // the CW bit turns it green. Status 0x11 shows red on both arrows despite CW.
            if (currentCommand.Value.ToString() == "mc")
            {
                if ((motorStatusValue & MOT_STATUS_FAULT) != 0)
                {
                    if (rightImagePressed)
                        manualRightButton.Image = redRightImagePressed;
                    else
                        manualRightButton.Image = redRightImage;
                    if (leftImagePressed)
                        manualLeftButton.Image = redLeftImagePressed;
                    else
                        manualLeftButton.Image = redLeftImage;
                }
                else if (((motorStatusValue & MOT_STATUS_CWLIMIT) != 0) && ((motorStatusValue & MOT_STATUS_CCWLIMIT) != 0))
                {
                    if (rightImagePressed)
                        manualRightButton.Image = yellowRightImagePressed;
                    else
                        manualRightButton.Image = yellowRightImage;
                    if (leftImagePressed)
                        manualLeftButton.Image = yellowLeftImagePressed;
                    else
                        manualLeftButton.Image = yellowLeftImage;
                }
                else
                {
                    if (rightImagePressed)
                        manualRightButton.Image = normalRightImagePressed;
                    else
                        manualRightButton.Image = normalRightImage;
                    if (leftImagePressed)
                        manualLeftButton.Image = normalLeftImagePressed;
                    else
                        manualLeftButton.Image = normalLeftImage;

                    if ((motorStatusValue & MOT_STATUS_CWLIMIT) != 0)
                    {
                        if (rightImagePressed)
                            manualRightButton.Image = redRightImagePressed;
                        else
                            manualRightButton.Image = redRightImage;
                    }
                    if ((motorStatusValue & MOT_STATUS_CCWLIMIT) != 0)
                    {
                        if (leftImagePressed)
                            manualLeftButton.Image = redLeftImagePressed;
                        else
                            manualLeftButton.Image = redLeftImage;
                    }
                    if ((motorStatusValue & MOT_STATUS_CW) != 0)
                    {
                        if (rightImagePressed)
                            manualRightButton.Image = greenRightImagePressed;
                        else
                            manualRightButton.Image = greenRightImage;
                    }
                    if ((motorStatusValue & MOT_STATUS_CCW) != 0)
                    {
                        if (leftImagePressed)
                            manualLeftButton.Image = greenLeftImagePressed;
                        else
                            manualLeftButton.Image = greenLeftImage;
                    }
                }
            }
            else
            {
                // Same precedence as manual mode, but with the Off images and no pressed variants,
                // since the arrows are disabled.
                if ((motorStatusValue & MOT_STATUS_FAULT) != 0)
                {
                    manualRightButton.Image = disabledRedRightImage;
                    manualLeftButton.Image = disabledRedLeftImage;
                }
                else if (((motorStatusValue & MOT_STATUS_CWLIMIT) != 0) && ((motorStatusValue & MOT_STATUS_CCWLIMIT) != 0))
                {
                    manualRightButton.Image = disabledYellowRightImage;
                    manualLeftButton.Image = disabledYellowLeftImage;
                }
                else
                {
                    manualRightButton.Image = disabledRightImage;
                    manualLeftButton.Image = disabledLeftImage;

                    if ((motorStatusValue & MOT_STATUS_CWLIMIT) != 0)
                    {
                        manualRightButton.Image = disabledRedRightImage;
                    }
                    if ((motorStatusValue & MOT_STATUS_CCWLIMIT) != 0)
                    {
                        manualLeftButton.Image = disabledRedLeftImage;
                    }
                    if ((motorStatusValue & MOT_STATUS_CW) != 0)
                    {
                        manualRightButton.Image = disabledGreenRightImage;
                    }
                    if ((motorStatusValue & MOT_STATUS_CCW) != 0)
                    {
                        manualLeftButton.Image = disabledGreenLeftImage;
                    }
                }
            }
        }

        /// <summary>
        /// Standard designer disposal: disposes the component container when it exists, then the
        /// base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SlideControl));
            this.position2Button = new System.Windows.Forms.PictureBox();
            this.position1Button = new System.Windows.Forms.PictureBox();
            this.position3Button = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.currentPosition = new System.Windows.Forms.Label();
            this.manualLeftButton = new System.Windows.Forms.PictureBox();
            this.manualRightButton = new System.Windows.Forms.PictureBox();
            this.label6 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label7 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.position2Button)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.position1Button)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.position3Button)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.manualLeftButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.manualRightButton)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // position2Button
            // 
            this.position2Button.Image = global::DRALEDORRemote.Properties.Resources.circle_led_grey;
            this.position2Button.Location = new System.Drawing.Point(120, 65);
            this.position2Button.Name = "position2Button";
            this.position2Button.Size = new System.Drawing.Size(24, 22);
            this.position2Button.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.position2Button.TabIndex = 0;
            this.position2Button.TabStop = false;
            this.position2Button.Click += new System.EventHandler(this.positionalButton_Click);
            // 
            // position1Button
            // 
            this.position1Button.Image = global::DRALEDORRemote.Properties.Resources.circle_led_grey;
            this.position1Button.Location = new System.Drawing.Point(28, 65);
            this.position1Button.Name = "position1Button";
            this.position1Button.Size = new System.Drawing.Size(24, 22);
            this.position1Button.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.position1Button.TabIndex = 1;
            this.position1Button.TabStop = false;
            this.position1Button.Click += new System.EventHandler(this.positionalButton_Click);
            // 
            // position3Button
            // 
            this.position3Button.Image = global::DRALEDORRemote.Properties.Resources.circle_led_grey;
            this.position3Button.Location = new System.Drawing.Point(212, 65);
            this.position3Button.Name = "position3Button";
            this.position3Button.Size = new System.Drawing.Size(24, 22);
            this.position3Button.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.position3Button.TabIndex = 2;
            this.position3Button.TabStop = false;
            this.position3Button.Click += new System.EventHandler(this.positionalButton_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(14, 49);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Position 1";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(107, 49);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Position 2";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(198, 49);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "Position 3";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(45, 25);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(84, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "Current Position:";
            // 
            // currentPosition
            // 
            this.currentPosition.AutoSize = true;
            this.currentPosition.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.currentPosition.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.currentPosition.Location = new System.Drawing.Point(135, 25);
            this.currentPosition.MinimumSize = new System.Drawing.Size(100, 0);
            this.currentPosition.Name = "currentPosition";
            this.currentPosition.Size = new System.Drawing.Size(100, 15);
            this.currentPosition.TabIndex = 7;
            // 
            // manualLeftButton
            // 
            this.manualLeftButton.Enabled = false;
            this.manualLeftButton.Image = global::DRALEDORRemote.Properties.Resources.Left;
            this.manualLeftButton.Location = new System.Drawing.Point(57, 26);
            this.manualLeftButton.Name = "manualLeftButton";
            this.manualLeftButton.Size = new System.Drawing.Size(66, 50);
            this.manualLeftButton.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.manualLeftButton.TabIndex = 8;
            this.manualLeftButton.TabStop = false;
            this.manualLeftButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.manualControl_MouseDown);
            this.manualLeftButton.MouseUp += new System.Windows.Forms.MouseEventHandler(this.manualControl_MouseUp);
            // 
            // manualRightButton
            // 
            this.manualRightButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.manualRightButton.Enabled = false;
            this.manualRightButton.Image = global::DRALEDORRemote.Properties.Resources.Right;
            this.manualRightButton.Location = new System.Drawing.Point(145, 26);
            this.manualRightButton.Name = "manualRightButton";
            this.manualRightButton.Size = new System.Drawing.Size(66, 50);
            this.manualRightButton.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.manualRightButton.TabIndex = 9;
            this.manualRightButton.TabStop = false;
            this.manualRightButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.manualControl_MouseDown);
            this.manualRightButton.MouseUp += new System.Windows.Forms.MouseEventHandler(this.manualControl_MouseUp);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(89)))), ((int)(((byte)(175)))));
            this.label6.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label6.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.label6.Location = new System.Drawing.Point(0, 0);
            this.label6.MinimumSize = new System.Drawing.Size(274, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(274, 14);
            this.label6.TabIndex = 10;
            this.label6.Text = "Manual Slide Control";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(231)))), ((int)(((byte)(197)))));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.manualRightButton);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.manualLeftButton);
            this.panel1.Location = new System.Drawing.Point(0, 107);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(274, 88);
            this.panel1.TabIndex = 11;
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel2.Controls.Add(this.label7);
            this.panel2.Controls.Add(this.position2Button);
            this.panel2.Controls.Add(this.currentPosition);
            this.panel2.Controls.Add(this.position3Button);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.position1Button);
            this.panel2.Location = new System.Drawing.Point(0, 1);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(273, 104);
            this.panel2.TabIndex = 12;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(89)))), ((int)(((byte)(175)))));
            this.label7.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label7.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.label7.Location = new System.Drawing.Point(0, 0);
            this.label7.MinimumSize = new System.Drawing.Size(274, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(274, 14);
            this.label7.TabIndex = 11;
            this.label7.Text = "Positional Slide Control";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // SlideControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(231)))), ((int)(((byte)(197)))));
            this.ClientSize = new System.Drawing.Size(274, 196);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "SlideControl";
            this.Text = "Slide Control";
            this.Shown += new System.EventHandler(this.SlideControl_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.position2Button)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.position1Button)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.position3Button)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.manualLeftButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.manualRightButton)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// InitializeComponent never assigns this, so it stays null and Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.PictureBox position2Button;
        private System.Windows.Forms.PictureBox position1Button;
        private System.Windows.Forms.PictureBox position3Button;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// Receives the slide position text from currentSlidePosition_ValueChanged and
        /// SlideControl_Shown.
        /// </summary>
        private System.Windows.Forms.Label currentPosition;
        /// <summary>
        /// Both arrows start disabled in the designer and are enabled only while the current
        /// command is "mc".
        /// </summary>
        private System.Windows.Forms.PictureBox manualLeftButton;
        private System.Windows.Forms.PictureBox manualRightButton;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label7;
    }
        
}
