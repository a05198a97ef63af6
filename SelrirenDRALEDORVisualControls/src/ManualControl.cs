/*
 * Turns mouse presses, key presses and a typed step size into command strings passed to
 * remoteConnection.SendUpdateCmdParm. With the jogMode box unchecked, a press may first send
 * "fast" or "slow", then sends a direction, and the release sends "mc" "stop". With it checked, a
 * click or key-down sends the axis, then the size, then "mc" "jog". OnRemoteChanged binds
 * controller variables whose change handlers do three things: enable the pane while the current
 * command reads "mc", switch the polarization buttons between normal and CP images by feed type,
 * and hide those buttons for some feed types or for an update rate of "0". The shared fields
 * enabled, isCircularFeed, fastMode and showSpeedControl decide which images and commands the
 * handlers use.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Selriren.DRALEDOR.DRALEDORRemProtCli;
using System.Diagnostics;

namespace Selriren.DRALEDOR.VisualControls
{
    public partial class ManualControl : ControlPane
    {
        private IContainer components = null;
        /// <summary>
        /// Bound to the controller's "curCommand" in OnRemoteChanged. Its value is compared with
        /// "mc" to decide whether the pane is enabled.
        /// </summary>
        ControllerVariable commandVariable = null;

        int buttonWidth = 40;
        int buttonHeight = 30;
        int xPadding = 4;       
        int yPadding = 0;       

        /// <summary>
        /// Backing value of ControlEnabled. The feed-type handlers read it to choose between
        /// enabled and greyed polarization images.
        /// </summary>
        bool enabled;
        /// <summary>
        /// One flag covers all keyboard directions. The first WM_KEYDOWN of a mapped key sets it,
        /// so auto-repeated key-downs send nothing more, and any mapped WM_KEYUP clears it. While
        /// one key is held, a second direction key sends nothing, and releasing either key sends
        /// stop.
        /// </summary>
        bool buttonPressed = false;
        /// <summary>
        /// Window message identifiers compared with Message.Msg in ProcessKeyPreview to tell key
        /// presses from key releases.
        /// </summary>
        const int WM_KEYDOWN = 0x100;
        const int WM_KEYUP = 0x101;

        bool showAcquireMessage = false;

        /// <summary>
        /// Toggled by clicking speedPictureBox. While showSpeedControl is true, each continuous
        /// press sends "fast" or "slow" before its direction word.
        /// </summary>
        bool fastMode = false;
        /// <summary>
        /// Set only through isSpeedControlShown. The press handlers read it to decide whether a
        /// speed word goes out before the direction.
        /// </summary>
        bool showSpeedControl = false;

        /// <summary>
        /// Bound to "FeedType". Its text is searched for "-CP" and "MOTORIZED" to set
        /// isCircularFeed and the visibility of the polarization buttons.
        /// </summary>
        ControllerVariable feedType = null;
        /// <summary>
        /// Bound to "PolMotorUpdateRate". A value of exactly "0" hides both polarization buttons.
        /// </summary>
        ControllerVariable polUpdateRate = null;
        /// <summary>
        /// True when the last non-blank FeedType contained "-CP". A mouse press then sends
        /// "cf-lhcp" or "cf-rhcp" instead of "pr-ccw" or "pr-cw", CP images are used, and
        /// polarization step clicks are ignored.
        /// </summary>
        bool isCircularFeed = false;

        /// <summary>
        /// Starts with every motion box disabled and enabled false. Nothing becomes pressable until
        /// ControlEnabled is set, which commandVariable_ValueChanged does when curCommand reads
        /// "mc".
        /// </summary>
        public ManualControl()
        {
            InitializeComponent();
            enabled = false;
            upButton.Enabled = false;
            downButton.Enabled = false;
            cwButton.Enabled = false;
            ccwButton.Enabled = false;
            polCcwButton.Enabled = false;
            polCwButton.Enabled = false;
            // Replaces the designer's initial text. Step jogs send this string as typed, so "0.10"
            // is the default positive step.
            stepSize.Text = "0.10";
            this.MouseDown += new MouseEventHandler(ManualControl_MouseDown);
            // Zoom scales the polarization images to fit their 40 by 30 boxes while keeping the
            // aspect ratio.
            this.polCcwButton.SizeMode = PictureBoxSizeMode.Zoom;
            this.polCwButton.SizeMode = PictureBoxSizeMode.Zoom;
        }

        public bool AqcuireLocked
        {
            set
            {
                showAcquireMessage = true;
            }
        }

        /// <summary>
        /// Shows and enables speedPictureBox together, or hides and disables it. When false, no
        /// press handler sends "fast" or "slow", so the speed the controller already uses applies.
        /// </summary>
        public bool isSpeedControlShown
        {
            get
            {
                return showSpeedControl;
            }
            set
            {
                showSpeedControl = value;
                if (showSpeedControl)
                {
                    speedPictureBox.Visible = true;
                    speedPictureBox.Enabled = true;
                }
                else
                {
                    speedPictureBox.Visible = false;
                    speedPictureBox.Enabled = false;
                }
            }
        }

        private void ManualControl_MouseDown(object sender, MouseEventArgs e)
        {
            Console.WriteLine("mouse");
        }


        /// <summary>
        /// Setting true restores the normal images, picking the CP polarization pair when
        /// isCircularFeed is set and the fast or slow speed image by fastMode. Setting false swaps
        /// in the greyed and _off variants. Only after the images are set are the six motion boxes
        /// enabled or disabled and enabled updated. speedPictureBox changes only its image; its
        /// Enabled state stays with isSpeedControlShown.
        /// </summary>
        public bool ControlEnabled
        {
            get
            {
                return enabled;
            }
            set
            {
                if (value)
                {
                    cwButton.Image = global::Selriren.DRALEDOR.VisualControls.Properties.Resources.rightbutton;
                    ccwButton.Image = global::Selriren.DRALEDOR.VisualControls.Properties.Resources.leftbutton;
                    upButton.Image = global::Selriren.DRALEDOR.VisualControls.Properties.Resources.upbutton;
                    downButton.Image = global::Selriren.DRALEDOR.VisualControls.Properties.Resources.downbutton;
                    if (isCircularFeed)
                    {
                        polCcwButton.Image = global::Selriren.DRALEDOR.VisualControls.Properties.Resources.polccwbuttonCP;
                        polCwButton.Image = global::Selriren.DRALEDOR.VisualControls.Properties.Resources.polcwbuttonCP;
                    }
                    else
                    {
                        polCcwButton.Image = global::Selriren.DRALEDOR.VisualControls.Properties.Resources.polccwbutton;
                        polCwButton.Image = global::Selriren.DRALEDOR.VisualControls.Properties.Resources.polcwbutton;
                    }

                    if (fastMode)
                        speedPictureBox.Image = global::Selriren.DRALEDOR.VisualControls.Properties.Resources._1RU_Fast_Jog;
                    else
                        speedPictureBox.Image = global::Selriren.DRALEDOR.VisualControls.Properties.Resources._1RU_Slow_Jog;

                }
                else
                {
                    cwButton.Image = global::Selriren.DRALEDOR.VisualControls.Properties.Resources.rightbuttondis;
                    ccwButton.Image = global::Selriren.DRALEDOR.VisualControls.Properties.Resources.leftbuttondis;
                    upButton.Image = global::Selriren.DRALEDOR.VisualControls.Properties.Resources.upbuttondis;
                    downButton.Image = global::Selriren.DRALEDOR.VisualControls.Properties.Resources.downbuttondis;

                    if (isCircularFeed)
                    {
                        polCcwButton.Image = global::Selriren.DRALEDOR.VisualControls.Properties.Resources.polccwbuttondisCP;
                        polCwButton.Image = global::Selriren.DRALEDOR.VisualControls.Properties.Resources.polcwbuttondisCP;
                    }
                    else
                    {
                        polCcwButton.Image = global::Selriren.DRALEDOR.VisualControls.Properties.Resources.polccwbuttondis;
                        polCwButton.Image = global::Selriren.DRALEDOR.VisualControls.Properties.Resources.polcwbuttondis;
                    }

                    if (fastMode)
                        speedPictureBox.Image = global::Selriren.DRALEDOR.VisualControls.Properties.Resources._1RU_Fast_Jog_off;
                    else
                        speedPictureBox.Image = global::Selriren.DRALEDOR.VisualControls.Properties.Resources._1RU_Slow_Jog_off;
                }
                upButton.Enabled = value;
                downButton.Enabled = value;
                cwButton.Enabled = value;
                ccwButton.Enabled = value;
                polCcwButton.Enabled = value;
                polCwButton.Enabled = value;
                enabled = value;
            }
        }

        /// <summary>
        /// Binds three controller variables and subscribes to their changes. It then applies
        /// whatever values they already hold, so the pane matches the controller without waiting
        /// for a change. All visibility and image changes go through Invoke, which runs them on the
        /// thread that owns the control's handle.
        /// </summary>
        public override void OnRemoteChanged()
        {
            commandVariable = remoteConnection.dataSource.BindVariable("curCommand");
            commandVariable.ValueChanged += new EventHandler(commandVariable_ValueChanged);

            feedType = remoteConnection.dataSource.BindVariable("FeedType");
            feedType.ValueChanged += new EventHandler(feedType_ValueChanged);
            // A null FeedType leaves isCircularFeed and the button visibility as they were.
            if (feedType.Value != null)
            {
                if (feedType.Value.Contains("-CP"))
                {
                    isCircularFeed = true;
                }
                else
                {
                    isCircularFeed = false;
                }

                // Hides both polarization buttons for a circular feed that is not motorized. For
                // example, "ABC-CP" hides them, "ABC-CP MOTORIZED" shows them with CP images, and
                // "ABC" shows them with the normal images.
                if (isCircularFeed && !feedType.Value.Contains("MOTORIZED"))
                {
                    this.Invoke((MethodInvoker)(() =>
                        {
                            polCcwButton.Visible = false;
                            polCwButton.Visible = false;
                        }));
                }
                else
                {
                    if (isCircularFeed)
                    {
                        this.Invoke((MethodInvoker)(() =>
                        {
                            // enabled is read inside the delegate, on the UI thread, to choose
                            // between the active and greyed CP images.
                            if (enabled)
                            {
                                polCcwButton.Image = global::Selriren.DRALEDOR.VisualControls.Properties.Resources.polccwbuttonCP;
                                polCwButton.Image = global::Selriren.DRALEDOR.VisualControls.Properties.Resources.polcwbuttonCP;
                            }
                            else
                            {
                                polCcwButton.Image = global::Selriren.DRALEDOR.VisualControls.Properties.Resources.polccwbuttondisCP;
                                polCwButton.Image = global::Selriren.DRALEDOR.VisualControls.Properties.Resources.polcwbuttondisCP;
                            }
                            polCcwButton.Visible = true;
                            polCwButton.Visible = true;
                        }));
                    }
                    else
                    {
                        this.Invoke((MethodInvoker)(() =>
                    {
                        if (enabled)
                        {
                            polCcwButton.Image = global::Selriren.DRALEDOR.VisualControls.Properties.Resources.polccwbutton;
                            polCwButton.Image = global::Selriren.DRALEDOR.VisualControls.Properties.Resources.polcwbutton;
                        }
                        else
                        {
                            polCcwButton.Image = global::Selriren.DRALEDOR.VisualControls.Properties.Resources.polccwbuttondis;
                            polCwButton.Image = global::Selriren.DRALEDOR.VisualControls.Properties.Resources.polcwbuttondis;
                        }
                        polCcwButton.Visible = true;
                        polCwButton.Visible = true;
                    }));
                    }

                }
            }

            polUpdateRate = remoteConnection.dataSource.BindVariable("PolMotorUpdateRate");
            polUpdateRate.ValueChanged += new EventHandler(polUpdateRate_ValueChanged);
            // Runs after the feed-type step, so a rate of "0" hides the buttons even when the feed
            // type would show them. Any other value leaves the feed-type result in place.
            if (polUpdateRate.Value != null)
            {
                if (polUpdateRate.Value.Equals("0"))
                {
                    
                    this.Invoke((MethodInvoker)(() =>
                    {
                        polCcwButton.Visible = false;
                        polCwButton.Visible = false;
                    }));
                    
                }
            }
        }

        /// <summary>
        /// A rate of exactly "0" hides both polarization buttons. Any other non-null rate shows
        /// them again, unless the feed is circular and not motorized. A null rate changes nothing.
        /// </summary>
        void polUpdateRate_ValueChanged(object sender, EventArgs e)
        {
            if (polUpdateRate.Value != null)
            {
                if (polUpdateRate.Value.Equals("0"))
                {
                    this.Invoke((MethodInvoker)(() =>
                    {
                        polCcwButton.Visible = false;
                        polCwButton.Visible = false;
                    }));
                }
                else
                {
                    // Keeps a non-motorized circular feed hidden, the same rule the feed-type
                    // handlers apply.
                    if (isCircularFeed && !feedType.Value.Contains("MOTORIZED")) return;
                    this.Invoke((MethodInvoker)(() =>
                    {
                        polCcwButton.Visible = true;
                        polCwButton.Visible = true;
                    }));
                }
            }
        }

        /// <summary>
        /// Applies the same rule as OnRemoteChanged, except that a blank value keeps the previous
        /// isCircularFeed and then reapplies visibility and images from it. Visibility here depends
        /// only on FeedType; polUpdateRate is not consulted.
        /// </summary>
        void feedType_ValueChanged(object sender, EventArgs e)
        {
            if (feedType.Value != null)
            {
                if (feedType.Value.Equals(""))
                {
                    Console.WriteLine("FeedType is Blank, do nothing");
                }
                else if (feedType.Value.Contains("-CP"))
                {
                    isCircularFeed = true;
                }
                else
                {
                    isCircularFeed = false;
                }

                if (isCircularFeed && !feedType.Value.Contains("MOTORIZED"))
                {
                    this.Invoke((MethodInvoker)(() =>
                    {
                        polCcwButton.Visible = false;
                        polCwButton.Visible = false;
                    }));
                }
                else
                {
                    if (isCircularFeed)
                    {
                        this.Invoke((MethodInvoker)(() =>
                        {
                            if (enabled)
                            {
                                polCcwButton.Image = global::Selriren.DRALEDOR.VisualControls.Properties.Resources.polccwbuttonCP;
                                polCwButton.Image = global::Selriren.DRALEDOR.VisualControls.Properties.Resources.polcwbuttonCP;
                            }
                            else
                            {
                                polCcwButton.Image = global::Selriren.DRALEDOR.VisualControls.Properties.Resources.polccwbuttondisCP;
                                polCwButton.Image = global::Selriren.DRALEDOR.VisualControls.Properties.Resources.polcwbuttondisCP;
                            }
                            polCcwButton.Visible = true;
                            polCwButton.Visible = true;
                        }));
                    }
                    else
                    {
                        this.Invoke((MethodInvoker)(() =>
                    {
                        if (enabled)
                        {
                            polCcwButton.Image = global::Selriren.DRALEDOR.VisualControls.Properties.Resources.polccwbutton;
                            polCwButton.Image = global::Selriren.DRALEDOR.VisualControls.Properties.Resources.polcwbutton;
                        }
                        else
                        {
                            polCcwButton.Image = global::Selriren.DRALEDOR.VisualControls.Properties.Resources.polccwbuttondis;
                            polCwButton.Image = global::Selriren.DRALEDOR.VisualControls.Properties.Resources.polcwbuttondis;
                        }
                        polCcwButton.Visible = true;
                        polCwButton.Visible = true;
                    }));
                    }

                }
            }
        }

        /// <summary>
        /// Enables the pane only while curCommand is exactly "mc" and disables it for any other
        /// value. The ControlEnabled setter, which swaps every image, runs only when the state
        /// actually flips, so a repeated identical value does nothing.
        /// </summary>
        void commandVariable_ValueChanged(object sender, EventArgs e)
        {
            bool newEnabled = enabled;
            if (commandVariable.Value.Equals("mc"))
            {
                if (!enabled)
                {
                    newEnabled = true;
                }
            }
            else
            {
                if (enabled)
                {
                    newEnabled = false;
                }
            }
            if (newEnabled != enabled)
            {
                this.ControlEnabled = newEnabled;
            }
        }

        /// <summary>
        /// A step jog needs the jogMode box checked and an open connection. The three calls go in
        /// order: axis, size, then the "mc" "jog" command that uses them. A circular feed gets no
        /// polarization step from this button.
        /// </summary>
        private void polCwButton_Click(object sender, EventArgs e)
        {
            if (jogMode.Checked && remoteConnection != null && remoteConnection.IsOpen())
            {
                if (isCircularFeed)
                    return;

                remoteConnection.SendUpdateCmdParm("jog", "axis", "pol");
                remoteConnection.SendUpdateCmdParm("jog", "size", stepSize.Text);
                remoteConnection.SendUpdateCmdParm("mc", "jog", "");
            }
        }

        /// <summary>
        /// Positive elevation step. stepSize.Text is sent exactly as typed, for example "0.10".
        /// </summary>
        private void upButton_Click(object sender, EventArgs e)
        {
            if (jogMode.Checked && remoteConnection != null && remoteConnection.IsOpen())
            {
                remoteConnection.SendUpdateCmdParm("jog", "axis", "el");
                remoteConnection.SendUpdateCmdParm("jog", "size", stepSize.Text);
                remoteConnection.SendUpdateCmdParm("mc", "jog", "");
            }
        }

        /// <summary>
        /// Positive azimuth step of stepSize.Text on the "az" axis.
        /// </summary>
        private void cwButton_Click(object sender, EventArgs e)
        {
            if (jogMode.Checked && remoteConnection != null && remoteConnection.IsOpen())
            {
                remoteConnection.SendUpdateCmdParm("jog", "axis", "az");
                remoteConnection.SendUpdateCmdParm("jog", "size", stepSize.Text);
                remoteConnection.SendUpdateCmdParm("mc", "jog", "");
            }
        }

        /// <summary>
        /// A negative step is formed by putting "-" in front of the raw text, with no parsing, so
        /// "0.10" is sent as "-0.10".
        /// </summary>
        private void ccwButton_Click(object sender, EventArgs e)
        {
            if (jogMode.Checked && remoteConnection != null && remoteConnection.IsOpen())
            {
                String jogSize = "-";
                jogSize += stepSize.Text;
                remoteConnection.SendUpdateCmdParm("jog", "axis", "az");
                remoteConnection.SendUpdateCmdParm("jog", "size", jogSize);
                remoteConnection.SendUpdateCmdParm("mc", "jog", "");
            }
        }

        /// <summary>
        /// Elevation counterpart of ccwButton_Click: "0.10" goes out as "-0.10" on the "el" axis.
        /// </summary>
        private void downButton_Click(object sender, EventArgs e)
        {
            if (jogMode.Checked && remoteConnection != null && remoteConnection.IsOpen())
            {
                String jogSize = "-";
                jogSize += stepSize.Text;
                remoteConnection.SendUpdateCmdParm("jog", "axis", "el");
                remoteConnection.SendUpdateCmdParm("jog", "size", jogSize);
                remoteConnection.SendUpdateCmdParm("mc", "jog", "");
            }
        }

        /// <summary>
        /// Negative polarization step. Like polCwButton_Click, it returns before sending anything
        /// when the feed is circular.
        /// </summary>
        private void polCcwButton_Click(object sender, EventArgs e)
        {
            if (jogMode.Checked && remoteConnection != null && remoteConnection.IsOpen())
            {
                if (isCircularFeed)
                    return;

                String jogSize = "-";
                jogSize += stepSize.Text;
                remoteConnection.SendUpdateCmdParm("jog", "axis", "pol");
                remoteConnection.SendUpdateCmdParm("jog", "size", jogSize);
                remoteConnection.SendUpdateCmdParm("mc", "jog", "");
            }
        }

        /// <summary>
        /// Shared MouseUp handler for all six motion boxes in continuous mode. It restores the
        /// sender's unpressed image and sends "mc" "stop". For a polarization box under a circular
        /// feed it restores the CP image and returns before the stop goes out. When the jogMode box
        /// is checked or the connection is closed, the release does nothing.
        /// </summary>
        public void button_MouseUp(object sender, MouseEventArgs e)
        {
            if (!jogMode.Checked && remoteConnection != null && remoteConnection.IsOpen())
            {
                if (sender.Equals(upButton))
                {
                    upButton.Image = global::Selriren.DRALEDOR.VisualControls.Properties.Resources.upbutton;
                }
                else if (sender.Equals(downButton))
                {
                    downButton.Image = global::Selriren.DRALEDOR.VisualControls.Properties.Resources.downbutton;
                }
                else if (sender.Equals(cwButton))
                {
                    cwButton.Image = global::Selriren.DRALEDOR.VisualControls.Properties.Resources.rightbutton;
                }
                else if (sender.Equals(ccwButton))
                {
                    ccwButton.Image = global::Selriren.DRALEDOR.VisualControls.Properties.Resources.leftbutton;
                }
                else if (sender.Equals(polCcwButton) )
                {
                    if (isCircularFeed)
                    {
                        polCcwButton.Image = global::Selriren.DRALEDOR.VisualControls.Properties.Resources.polccwbuttonCP;
                        return;
                    }
                    polCcwButton.Image = global::Selriren.DRALEDOR.VisualControls.Properties.Resources.polccwbutton;
                }

                // A plain if rather than else-if. It cannot match after an earlier branch has,
                // because sender is a single object.
                if(sender.Equals(polCwButton) )
                {
                    if (isCircularFeed)
                    {
                        polCwButton.Image = global::Selriren.DRALEDOR.VisualControls.Properties.Resources.polcwbuttonCP;
                        return;
                    }
                    polCwButton.Image = global::Selriren.DRALEDOR.VisualControls.Properties.Resources.polcwbutton;
                }
                

                remoteConnection.SendUpdateCmdParm("mc", "stop", "");
            }
        }

        /// <summary>
        /// Continuous-mode press. It shows the pressed image, sends the speed word first when speed
        /// control is shown, then sends the direction. The matching stop comes from button_MouseUp
        /// when the mouse is released.
        /// </summary>
        private void ccwButton_MouseDown(object sender, MouseEventArgs e)
        {
            if (!jogMode.Checked && remoteConnection != null && this.remoteConnection.IsOpen())
            {
            Console.WriteLine("Moving CCW");
                ccwButton.Image = global::Selriren.DRALEDOR.VisualControls.Properties.Resources.leftbuttonpressed;
                if (showSpeedControl)
                {
                    if (fastMode)
                        remoteConnection.SendUpdateCmdParm("mc", "motor", "fast");
                    else
                        remoteConnection.SendUpdateCmdParm("mc", "motor", "slow");
                }
                remoteConnection.SendUpdateCmdParm("mc", "motor", "az-ccw");
            }
        }

        /// <summary>
        /// Same press pattern with the direction "el-up". It is public, unlike the other press
        /// handlers.
        /// </summary>
        public void upButton_MouseDown(object sender, MouseEventArgs e)
        {
            if (!jogMode.Checked && remoteConnection != null && remoteConnection.IsOpen())
            {
                upButton.Image = global::Selriren.DRALEDOR.VisualControls.Properties.Resources.upbuttonpress;
                if (showSpeedControl)
                {
                    if (fastMode)
                        remoteConnection.SendUpdateCmdParm("mc", "motor", "fast");
                    else
                        remoteConnection.SendUpdateCmdParm("mc", "motor", "slow");
                }
                remoteConnection.SendUpdateCmdParm("mc", "motor", "el-up");
            }
        }

        /// <summary>
        /// Same press pattern with the direction "el-down".
        /// </summary>
        private void downButton_MouseDown(object sender, MouseEventArgs e)
        {
            if (!jogMode.Checked && remoteConnection != null && remoteConnection.IsOpen())
            {
                downButton.Image = global::Selriren.DRALEDOR.VisualControls.Properties.Resources.downbuttonpress;
                if (showSpeedControl)
                {
                    if (fastMode)
                        remoteConnection.SendUpdateCmdParm("mc", "motor", "fast");
                    else
                        remoteConnection.SendUpdateCmdParm("mc", "motor", "slow");
                }
                remoteConnection.SendUpdateCmdParm("mc", "motor", "el-down");
            }
        }

        /// <summary>
        /// Same press pattern with the direction "az-cw".
        /// </summary>
        private void cwButton_MouseDown(object sender, MouseEventArgs e)
        {
            if (!jogMode.Checked && remoteConnection != null && remoteConnection.IsOpen())
            {
                cwButton.Image = global::Selriren.DRALEDOR.VisualControls.Properties.Resources.rightbuttonpress;
                if (showSpeedControl)
                {
                    if (fastMode)
                        remoteConnection.SendUpdateCmdParm("mc", "motor", "fast");
                    else
                        remoteConnection.SendUpdateCmdParm("mc", "motor", "slow");
                }
                remoteConnection.SendUpdateCmdParm("mc", "motor", "az-cw");
            }
        }

        /// <summary>
        /// Under a circular feed the press shows the CP pressed image and sends only "cf-lhcp",
        /// with no speed word. Otherwise it follows the speed-then-"pr-ccw" pattern.
        /// </summary>
        private void polCcwButton_MouseDown(object sender, MouseEventArgs e)
        {
            if (!jogMode.Checked && remoteConnection != null && remoteConnection.IsOpen())
            {
                if (isCircularFeed)
                {
                    polCcwButton.Image = global::Selriren.DRALEDOR.VisualControls.Properties.Resources.polccwbuttonpressedCP;
                    remoteConnection.SendUpdateCmdParm("mc", "motor", "cf-lhcp");
                }
                else
                {
                    polCcwButton.Image = global::Selriren.DRALEDOR.VisualControls.Properties.Resources.polccwbuttonpressed;
                    if (showSpeedControl)
                    {
                        if (fastMode)
                            remoteConnection.SendUpdateCmdParm("mc", "motor", "fast");
                        else
                            remoteConnection.SendUpdateCmdParm("mc", "motor", "slow");
                    }
                    remoteConnection.SendUpdateCmdParm("mc", "motor", "pr-ccw");
                }
            }
        }

        /// <summary>
        /// Clockwise counterpart: "cf-rhcp" for a circular feed, otherwise an optional speed word
        /// followed by "pr-cw".
        /// </summary>
        private void polCwButton_MouseDown(object sender, MouseEventArgs e)
        {
            if (!jogMode.Checked && remoteConnection != null && remoteConnection.IsOpen())
            {
                if (isCircularFeed)
                {
                    polCwButton.Image = global::Selriren.DRALEDOR.VisualControls.Properties.Resources.polcwbuttonpressedCP;
                    remoteConnection.SendUpdateCmdParm("mc", "motor", "cf-rhcp");
                }
                else
                {
                    polCwButton.Image = global::Selriren.DRALEDOR.VisualControls.Properties.Resources.polcwbuttonpressed;
                    if (showSpeedControl)
                    {
                        if (fastMode)
                            remoteConnection.SendUpdateCmdParm("mc", "motor", "fast");
                        else
                            remoteConnection.SendUpdateCmdParm("mc", "motor", "slow");
                    }
                    remoteConnection.SendUpdateCmdParm("mc", "motor", "pr-cw");
                }
            }
        }

        /// <summary>
        /// Keyboard twin of the mouse handlers, active only while ControlEnabled. In continuous
        /// mode, the first WM_KEYDOWN of a mapped key shows the pressed image and sends speed then
        /// direction. It also makes stepSize read-only with its selection cleared, because the
        /// message still goes on to base.ProcessKeyPreview and the held key must not edit the step
        /// size. The WM_KEYUP restores editing and calls keyButtonDepressed, which sends stop.
        /// </summary>
        protected override bool ProcessKeyPreview(ref System.Windows.Forms.Message m)
        {
          if (ControlEnabled && !jogMode.Checked)
          {
              if ((m.Msg == WM_KEYDOWN) && ((int)(System.IntPtr)m.WParam == 37)) //left key
              {
                 // Auto-repeat delivers more WM_KEYDOWN messages while a key is held. This check
                 // sends the motion command once per physical press.
                 if (!buttonPressed)
                 {
                     this.stepSize.ReadOnly = true;
                     this.stepSize.Select(0, 0);
                    Debug.WriteLine("Left Pressed");
                     buttonPressed = true;
                     ccwButton.Image = global::Selriren.DRALEDOR.VisualControls.Properties.Resources.leftbuttonpressed;
                     if (showSpeedControl)
                     {
                         if (fastMode)
                             remoteConnection.SendUpdateCmdParm("mc", "motor", "fast");
                         else
                             remoteConnection.SendUpdateCmdParm("mc", "motor", "slow");
                     }
                    remoteConnection.SendUpdateCmdParm("mc", "motor", "az-ccw");
                }
                else
                    buttonPressed = true;
              }
              else if ((m.Msg == WM_KEYUP) && ((int)(System.IntPtr)m.WParam == 37)) //left key
              {
                  Debug.WriteLine("Left Depressed");
                  // Cleared before keyButtonDepressed so the next key-down starts a new motion.
                  // keyButtonDepressed sends stop only if the jogMode box is unchecked and the
                  // connection is open.
                  buttonPressed = false;
                  this.stepSize.ReadOnly = false;
                  keyButtonDepressed("ccwButton");
              }

            // Separate ifs rather than one chain. Each mapped key is tested in turn, and at most
            // one can match a given message.
            if ((m.Msg == WM_KEYDOWN) && ((int)(System.IntPtr)m.WParam == 39)) //right key
            {
                if (!buttonPressed)
                {
                    this.stepSize.ReadOnly = true;
                    this.stepSize.Select(0, 0);
                    Debug.WriteLine("Right Pressed");
                    buttonPressed = true;
                    cwButton.Image = global::Selriren.DRALEDOR.VisualControls.Properties.Resources.rightbuttonpress;
                    if (showSpeedControl)
                    {
                        if (fastMode)
                            remoteConnection.SendUpdateCmdParm("mc", "motor", "fast");
                        else
                            remoteConnection.SendUpdateCmdParm("mc", "motor", "slow");
                    }
                    remoteConnection.SendUpdateCmdParm("mc", "motor", "az-cw");
                }
                else
                    buttonPressed = true;

            }
            else if ((m.Msg == WM_KEYUP) && ((int)(System.IntPtr)m.WParam == 39)) //right key
            {
                 this.stepSize.ReadOnly = false;
                 Debug.WriteLine("Right Depressed");
                buttonPressed = false;
                this.stepSize.ReadOnly = false;
                keyButtonDepressed("cwButton");
            }

            if ((m.Msg == WM_KEYDOWN) && ((int)(System.IntPtr)m.WParam == 38)) //up key
            {
                 if (!buttonPressed)
                 {
                     this.stepSize.ReadOnly = true;
                     this.stepSize.Select(0, 0);
                     Debug.WriteLine("Up Pressed");
                     buttonPressed = true;
                     upButton.Image = global::Selriren.DRALEDOR.VisualControls.Properties.Resources.upbuttonpress;
                     if (showSpeedControl)
                     {
                         if (fastMode)
                             remoteConnection.SendUpdateCmdParm("mc", "motor", "fast");
                         else
                             remoteConnection.SendUpdateCmdParm("mc", "motor", "slow");
                     }
                     remoteConnection.SendUpdateCmdParm("mc", "motor", "el-up");
                 }
                 else
                     buttonPressed = true;
            }
            else if ((m.Msg == WM_KEYUP) && ((int)(System.IntPtr)m.WParam == 38)) //up key
            {
                Debug.WriteLine("Up Depressed");
                buttonPressed = false;
                this.stepSize.ReadOnly = false;
                keyButtonDepressed("upButton");
            }
            
            
            if ((m.Msg == WM_KEYDOWN) && ((int)(System.IntPtr)m.WParam == 40)) //down key
            {
                if (!buttonPressed)
                {
                    this.stepSize.ReadOnly = true;
                    this.stepSize.Select(0, 0);
                    Debug.WriteLine("Down Pressed");
                    buttonPressed = true;
                    downButton.Image = global::Selriren.DRALEDOR.VisualControls.Properties.Resources.downbuttonpress;
                    if (showSpeedControl)
                    {
                        if (fastMode)
                            remoteConnection.SendUpdateCmdParm("mc", "motor", "fast");
                        else
                            remoteConnection.SendUpdateCmdParm("mc", "motor", "slow");
                    }
                    remoteConnection.SendUpdateCmdParm("mc", "motor", "el-down");
                }
                else
                    buttonPressed = true;
            }
            else if ((m.Msg == WM_KEYUP) && ((int)(System.IntPtr)m.WParam == 40)) //down key
            {
                Debug.WriteLine("Down Depressed");
                buttonPressed = false;
                this.stepSize.ReadOnly = false;
                keyButtonDepressed("downButton");
            }
            

            // && binds tighter than ||, so this condition reads as a key-down of code 189 or a
            // key-down of code 33. Either one starts counterclockwise polarization.
            if ((m.Msg == WM_KEYDOWN) && ((int)(System.IntPtr)m.WParam == 189) || (m.Msg == WM_KEYDOWN) && ((int)(System.IntPtr)m.WParam == 33)) //- key or page up key
            {
                if (!buttonPressed)
                {
                    this.stepSize.ReadOnly = true;
                    this.stepSize.Select(0, 0);
                    Debug.WriteLine("Pol CCW Pressed");
                    buttonPressed = true;
                    polCcwButton.Image = global::Selriren.DRALEDOR.VisualControls.Properties.Resources.polccwbuttonpressed;
                    if (showSpeedControl)
                    {
                        if (fastMode)
                            remoteConnection.SendUpdateCmdParm("mc", "motor", "fast");
                        else
                            remoteConnection.SendUpdateCmdParm("mc", "motor", "slow");
                    }
                    remoteConnection.SendUpdateCmdParm("mc", "motor", "pr-ccw");
                }
                else
                    buttonPressed = true;
            }
            else if ((m.Msg == WM_KEYUP) && ((int)(System.IntPtr)m.WParam == 189) || (m.Msg == WM_KEYUP) && ((int)(System.IntPtr)m.WParam == 33)) //- key or page up key
            {
                // keyButtonDepressed picks the CP or normal released image from isCircularFeed.
                Debug.WriteLine("Pol CCW Depressed");
                buttonPressed = false;
                this.stepSize.ReadOnly = false;
                keyButtonDepressed("polCcwButton");
            }
         
            // Read with the same precedence as the counterclockwise test: a key-down of code 187
            // or of code 34 starts clockwise polarization.
            if ((m.Msg == WM_KEYDOWN) && ((int)(System.IntPtr)m.WParam == 187) || (m.Msg == WM_KEYDOWN) && ((int)(System.IntPtr)m.WParam == 34)) //+ key or page down key
            {
                if (!buttonPressed)
                {
                    this.stepSize.ReadOnly = true;
                    this.stepSize.Select(0, 0);
                    Debug.WriteLine("Pol CW Pressed");
                    buttonPressed = true;
                    polCwButton.Image = global::Selriren.DRALEDOR.VisualControls.Properties.Resources.polcwbuttonpressed;
                    if (showSpeedControl)
                    {
                        if (fastMode)
                            remoteConnection.SendUpdateCmdParm("mc", "motor", "fast");
                        else
                            remoteConnection.SendUpdateCmdParm("mc", "motor", "slow");
                    }
                    remoteConnection.SendUpdateCmdParm("mc", "motor", "pr-cw");
                }
                else
                    buttonPressed = true;
            }
            else if ((m.Msg == WM_KEYUP) && ((int)(System.IntPtr)m.WParam == 187) || (m.Msg == WM_KEYUP) && ((int)(System.IntPtr)m.WParam == 34))   //+ key or page down key
            {
                Debug.WriteLine("Pol CW Depressed");
                buttonPressed = false;
                this.stepSize.ReadOnly = false;
                keyButtonDepressed("polCwButton");
            }
            
          }
          else if (ControlEnabled && jogMode.Checked)
          {
              // Step mode: each key-down, auto-repeats included, sends one full axis, size and jog
              // triple. There is no buttonPressed gate, and key-ups send nothing.
              if ((m.Msg == WM_KEYDOWN) && ((int)(System.IntPtr)m.WParam == 37)) //left key
              {
                  // The "-" prefix makes the left key a negative azimuth step, as ccwButton_Click
                  // does.
                  String jogSize = "-";
                  jogSize += stepSize.Text;
                  remoteConnection.SendUpdateCmdParm("jog", "axis", "az");
                  remoteConnection.SendUpdateCmdParm("jog", "size", jogSize);
                  remoteConnection.SendUpdateCmdParm("mc", "jog", "");
              }

              if ((m.Msg == WM_KEYDOWN) && ((int)(System.IntPtr)m.WParam == 39)) //right key
              {
                  remoteConnection.SendUpdateCmdParm("jog", "axis", "az");
                  remoteConnection.SendUpdateCmdParm("jog", "size", stepSize.Text);
                  remoteConnection.SendUpdateCmdParm("mc", "jog", "");
              }

              if ((m.Msg == WM_KEYDOWN) && ((int)(System.IntPtr)m.WParam == 38)) //up key
              {
                  remoteConnection.SendUpdateCmdParm("jog", "axis", "el");
                  remoteConnection.SendUpdateCmdParm("jog", "size", stepSize.Text);
                  remoteConnection.SendUpdateCmdParm("mc", "jog", "");
              }

              if ((m.Msg == WM_KEYDOWN) && ((int)(System.IntPtr)m.WParam == 40)) //down key
              {
                  String jogSize = "-";
                  jogSize += stepSize.Text;
                  remoteConnection.SendUpdateCmdParm("jog", "axis", "el");
                  remoteConnection.SendUpdateCmdParm("jog", "size", jogSize);
                  remoteConnection.SendUpdateCmdParm("mc", "jog", "");
              }


              // Polarization step jogs: this key pair sends stepSize.Text as is, and the pair
              // below prefixes "-".
              if ((m.Msg == WM_KEYDOWN) && ((int)(System.IntPtr)m.WParam == 187) || (m.Msg == WM_KEYDOWN) && ((int)(System.IntPtr)m.WParam == 34)) //+ key or page down key
              {
                  remoteConnection.SendUpdateCmdParm("jog", "axis", "pol");
                  remoteConnection.SendUpdateCmdParm("jog", "size", stepSize.Text);
                  remoteConnection.SendUpdateCmdParm("mc", "jog", "");
              }

              if ((m.Msg == WM_KEYDOWN) && ((int)(System.IntPtr)m.WParam == 189) || (m.Msg == WM_KEYDOWN) && ((int)(System.IntPtr)m.WParam == 33)) //- key or page up key
              {
                  String jogSize = "-";
                  jogSize += stepSize.Text;
                  remoteConnection.SendUpdateCmdParm("jog", "axis", "pol");
                  remoteConnection.SendUpdateCmdParm("jog", "size", jogSize);
                  remoteConnection.SendUpdateCmdParm("mc", "jog", "");
              }
          }
          // The base result is always returned, so the key is never consumed here and still
          // reaches the focused child control.
          return base.ProcessKeyPreview(ref m);
        }

        /// <summary>
        /// Keyboard counterpart of button_MouseUp, taking the box name as a string. It restores the
        /// released image and sends "mc" "stop". The name must match one of the six literal strings
        /// for an image to change; any other string still sends stop. For a circular feed, the
        /// polarization names still lead to a stop.
        /// </summary>
        public void keyButtonDepressed(String sender)
        {
            if ((!jogMode.Checked) && (remoteConnection != null) && (remoteConnection.IsOpen()))
            {
                if (sender == "upButton")
                {
                    upButton.Image = global::Selriren.DRALEDOR.VisualControls.Properties.Resources.upbutton;

                }
                else if (sender == "downButton")
                {
                    downButton.Image = global::Selriren.DRALEDOR.VisualControls.Properties.Resources.downbutton;

                }
                else if (sender == "cwButton")
                {
                    cwButton.Image = global::Selriren.DRALEDOR.VisualControls.Properties.Resources.rightbutton;
                }
                else if (sender == "ccwButton")
                {
                    ccwButton.Image = global::Selriren.DRALEDOR.VisualControls.Properties.Resources.leftbutton;

                }
                else if (sender == "polCcwButton")
                {
                    if (isCircularFeed)
                        polCcwButton.Image = global::Selriren.DRALEDOR.VisualControls.Properties.Resources.polccwbuttonCP;
                    else
                        polCcwButton.Image = global::Selriren.DRALEDOR.VisualControls.Properties.Resources.polccwbutton;
                                  }

                // A separate if. It cannot match after an earlier branch has, because only one
                // name is passed.
                if (sender == "polCwButton")
                {
                    if (isCircularFeed)
                        polCwButton.Image = global::Selriren.DRALEDOR.VisualControls.Properties.Resources.polcwbuttonCP;
                    else
                        polCwButton.Image = global::Selriren.DRALEDOR.VisualControls.Properties.Resources.polcwbutton;
                   
                                   }
                // Sent for every key release that gets this far, whatever name was passed.
                this.remoteConnection.SendUpdateCmdParm("mc", "stop", "");
            }
        }

        /// <summary>
        /// Flips fastMode and shows the matching enabled image. The new speed is sent with the next
        /// press that sends a speed word. ControlEnabled picks the _off variant the next time it is
        /// set to false.
        /// </summary>
        private void speedPictureBox_Click(object sender, EventArgs e)
        {
            if (fastMode)
            {
                fastMode = false;
                speedPictureBox.Image = global::Selriren.DRALEDOR.VisualControls.Properties.Resources._1RU_Slow_Jog;
            }
            else
            {
                fastMode = true;
                speedPictureBox.Image = global::Selriren.DRALEDOR.VisualControls.Properties.Resources._1RU_Fast_Jog;
            }
        }
    }
}
