/*
 * Lets the user switch the controller's configuration item "DigitalOutDigOut1" between 0 and 1,
 * shown as Channel 1 and Channel 2 on a two-position slider. The connection setter must be
 * assigned before the form is shown, because it caches the item and records the value last known
 * on the controller. It also subscribes to the login and connect events, which close the form
 * while it is visible. Moving the slider or clicking a label sets the pending value and enables
 * Save only when that value differs from the recorded one. Save asks for confirmation, writes the
 * value into the local configuration, sends a one-entry update, calls SendPutConfigFile with
 * "current", and then treats the new value as recorded.
 */
using System;
using System.Windows.Forms;

using Selriren.DRALEDOR.DRALEDORRemProtCli;

namespace DRALEDORRemote
{
    public partial class RFChannelControl : Form
    {
        /// <summary>
        /// These are the values written to the item; slider position 0 maps to channel1 and
        /// position 1 to channel2.
        /// </summary>
        private const int channel1 = 0;
        private const int channel2 = 1;
        
        private Selriren.DRALEDOR.DRALEDORRemProtCli.DRALEDORRemote remoteConnection;
        private ConfigurationItemProperty digitalOut1 = null;
        /// <summary>
        /// Pending value chosen in the form; it is -1 until the form is shown or a choice is made.
        /// </summary>
        private int digOut1 = -1;
        /// <summary>
        /// Value last known on the controller; the pending value is compared with it to decide
        /// whether Save is enabled.
        /// </summary>
        private int currentDigOut1 = -1;

        public RFChannelControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// This property is write-only, and the Shown handler reads digitalOut1, which is cached
        /// here. Each assignment adds another pair of event handlers.
        /// </summary>
        public Selriren.DRALEDOR.DRALEDORRemProtCli.DRALEDORRemote DRALEDORRemoteConnection
        {
            set
            {
                this.remoteConnection = value;
                this.digitalOut1 = this.remoteConnection.ControllerConfig.GetBindableItem("DigitalOutDigOut1");
                // TryParse yields 0 on failure, so an unparsable value counts as channel 1.
                int.TryParse(this.digitalOut1.Value.ToString(), out this.currentDigOut1);
                this.remoteConnection.LoginResponseEvent +=new LoginResponseEventHandler(remoteConnection_LoginResponseEvent);
                this.remoteConnection.ConnectStatusEvent += new ConnectStatusEventHandler(remoteConnection_ConnectStatusEvent);
            }
        }

     
        void remoteConnection_ConnectStatusEvent(object sender, ConnectStatusEventArgs e)
        {
            // Any connect status change closes a visible form whatever its value; Close runs on
            // the form's thread through Invoke.
            if (this.Visible)
                this.Invoke(new MethodInvoker(delegate()
                {
                    this.Close();
                }));
        }

        void remoteConnection_LoginResponseEvent(object sender, LoginResponseEventArgs e)
        {
            int level = 0;
            if (this.Visible)
            {
                
                // A failed parse leaves level at 0, so the form closes; only a level of 4 or above
                // keeps it open.
                int.TryParse(e.LoginResponse.m_Level.toString(), out level);
                if (level < 4)
                {
                    this.Invoke(new MethodInvoker(delegate()
                    {
                        this.Close();
                    }));
                }
            }
         
        }

        private void RFChannelControl_Shown(object sender, EventArgs e)
        {
            
            // The item is reread on every show, and any value other than 0 puts the slider at
            // channel 2.
            int.TryParse(this.digitalOut1.Value.ToString(), out this.digOut1);
            if (this.digOut1 == channel1)
                this.channelSelect.Value = 0;
            else
                this.channelSelect.Value = 1;
        }

        private void channelSelect_Scroll(object sender, EventArgs e)
        {
            // For example, with 0 recorded, moving to position 1 enables Save with pending 1, and
            // moving back to 0 disables it again.
            if (this.channelSelect.Value == 0)
            {
                if( this.currentDigOut1 == channel1)
                    this.saveButton.Enabled = false;
                else
                    this.saveButton.Enabled = true;
                this.digOut1 = channel1;

            }
            else
            {
                if( this.currentDigOut1 == channel1)
                    this.saveButton.Enabled = true;
                else
                    this.saveButton.Enabled = false;
                this.digOut1 = channel2;
               
            } 
        }

        private void saveButton_Click(object sender, EventArgs e)
        {
            DialogResult result;
            if( this.digOut1 == channel1 )
                result = MessageBox.Show(this, "Are you sure you wish to switch to Channel 1?", "Please Confirm", MessageBoxButtons.YesNo);
            else
                result = MessageBox.Show(this, "Are you sure you wish to switch to Channel 2?", "Please Confirm", MessageBoxButtons.YesNo);
            if (result == System.Windows.Forms.DialogResult.Yes)
            {
                // create update message object
                bool found = false;
                // If no entry has this name, nothing is sent and Save stays enabled.
                for (int i = 0; i < this.remoteConnection.ControllerConfig.Count; i++)
                {
                    if (this.remoteConnection.ControllerConfig[i].ItemName == "DigitalOutDigOut1")
                    {
                        found = true;
                        this.remoteConnection.ControllerConfig[i].Value = this.digOut1;
                        break;
                    }
                }
                if (found)
                {
                    FormDataType UpDateMessage = new FormDataType();
                    UpDateMessage.createData(true);
                    // Entry 0 of the message carries the item name, and the next line gives it the
                    // pending value as text.
                    UpDateMessage.m_Data[0].m_Name.setValue("DigitalOutDigOut1");
                    UpDateMessage.m_Data[0].m_Value.setValue(this.digOut1.ToString());
                    // Send update
                    this.remoteConnection.SendConfigUpdate(UpDateMessage);
                    this.remoteConnection.SendPutConfigFile("current", null);
                    // Later slider moves compare against this newly recorded value.
                    this.currentDigOut1 = this.digOut1;
                    this.saveButton.Enabled = false;
                }
            }
        }

        private void chan1Label_Click(object sender, EventArgs e)
        {
            // Setting Value in code does not raise Scroll, so the label handlers repeat the Scroll
            // logic themselves.
            this.channelSelect.Value = 0;
            if (this.currentDigOut1 == channel1)
                this.saveButton.Enabled = false;
            else
                this.saveButton.Enabled = true;
            this.digOut1 = channel1;
        }

        private void chan2Label_Click(object sender, EventArgs e)
        {
            this.channelSelect.Value = 1;
            if (this.currentDigOut1 == channel2)
                this.saveButton.Enabled = false;
            else
                this.saveButton.Enabled = true;
            this.digOut1 = channel2;
        }
            
       
        
    }
}
