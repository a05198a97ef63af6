/*
 * Shows a grid of LED-style command buttons for a remote controller. It sends the chosen command
 * over the remote connection and lights the button that matches the command the controller
 * reports. AddCommand appends an LedControl, and that control's position in the controls list is
 * the command index used everywhere else; Relayout places the buttons. RequestCommand either calls
 * SetCommand at once or starts the timer, so that timer_Tick flashes the button for a delay before
 * calling SetCommand. OnRemoteChanged binds the controller variables and subscribes to the
 * responses and status events that drive UpdateCommand.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using Selriren.DRALEDOR.DRALEDORRemProtCli;
using System.Collections.Generic;
using Selriren.DRALEDOR.VisualControls.Properties;
using WindowActnr;

namespace Selriren.DRALEDOR.VisualControls {
	public class CommandBox :
        ControlPane
	{

     
		/// <summary>
		/// Container that owns the timer, so Dispose releases the timer together with it.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Becomes true only when "mc" is sent with a manual control box attached; selecting goto
		/// or any other command sets it back to false.
		/// </summary>
		bool manualControl = false ;
		ManualControl manualControlBox = null;

		static int yPadding = 4 ;
		static int xPadding = 1 ;
		static int labelWidth = 120 ;
		int lineHeight = LedControl.DefaultHeight ;
		bool showAcquireMessage = false ;

		List<LedControl> controls ;
		System.Windows.Forms.Timer timer;

		/// <summary>
		/// Index of the lit command; -1 means none. Status events can set it to 999, which lies
		/// outside every index.
		/// </summary>
		int currentCommand ;
		/// <summary>
		/// Index waiting for its flash delay to run out before SetCommand sends it.
		/// </summary>
		int requestedCommand ;
		/// <summary>
		/// Timer ticks left before the requested command is sent; each tick toggles that button's
		/// LED.
		/// </summary>
		int flashCountdown ;
		/// <summary>
		/// Bound to "curSubCommand"; every value change is passed to UpdateCommand(string).
		/// </summary>
		ControllerVariable commandVariable ;
		/// <summary>
		/// The pedestal values pol, el and az fill blank fields in the Move to dialog; worldAz,
		/// worldEl and worldPol do the same when the dialog asks for world coordinates.
		/// </summary>
		ControllerVariable pol;
		ControllerVariable el;
		ControllerVariable az;
      ControllerVariable worldAz;
      ControllerVariable worldEl;
      ControllerVariable worldPol;
      ControllerVariable azUpdateRate = null;
      ControllerVariable elUpdateRate = null;
      ControllerVariable polUpdateRate = null;
      ControllerVariable navUpdateRate = null;
      
		/// <summary>
		/// Name of the last command shown. Response handling compares it with "config", and
		/// connection status events clear it.
		/// </summary>
		string curCommandString;

        public event CommandClickEventHandler CommandClickEvent;

		/// <summary>
		/// Kept in the range 0 to 10 by CommandDealy. With the 500 ms timer, a delay of 3 gives 6
		/// ticks, which is about 3 seconds of flashing.
		/// </summary>
		int commandDelay = 0;
        public CommandBox()
		{
			currentCommand = -1;
			requestedCommand = -1 ;
			flashCountdown = 0;
			controls = new List<LedControl>();

			this.Resize += new EventHandler(CommandBox_Resize);
			InitializeComponent();
			curCommandString = "" ;

			// The order of these calls fixes the indices, so Stop is index 0; UpdateCommand(0) and
			// SetCommand(0) rely on that. Only Stop is immediate and skips the flash delay.
			AddCommand("Stop","stop",true);
			AddCommand("Manual Control","mc",false);
			AddCommand("Home","home",false);
			AddCommand("Stow","stow",false);
			AddCommand("Acquire","acquire",false);
			AddCommand("Move to...", "goto", false);
			AddCommand("Repeak", "repeak",false);
			AddCommand("Peak", "peak", false);
			AddCommand("Track", "poshold", false);
			AddCommand("X Pol", "crosspol", false);
			Relayout();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null ) 
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.timer = new System.Windows.Forms.Timer(this.components);
			this.SuspendLayout();
			// 
			// timer
			// 
			this.timer.Interval = 500;
			this.timer.Tick += new System.EventHandler(this.timer_Tick);
			// 
			// CommandBox
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(238, 231, 197);
			this.Name = "CommandBox";
			this.Size = new System.Drawing.Size(146, 146);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Write-only. Setting true appends two commands after the existing ten, at indices 10 and
		/// 11, and lays out again; setting false does nothing.
		/// </summary>
		public bool includeWingCommands
		{
			set
			{
				if(value)
				{
					AddCommand("Wings Open", "wingsopen", false);
					AddCommand("Wings Close", "wingsclose", false);
					Relayout();
				}
			}
		}
		/// <summary>
		/// Clamps the value: anything below 1 becomes 0 and anything above 10 becomes 10, so 15
		/// gives 10 and -3 gives 0.
		/// </summary>
		public int CommandDealy { 
			get { return commandDelay; }
			
			set { if (value < 1) {
					commandDelay = 0;
				}
				else if (value > 10) {
					commandDelay = 10;
				}
				else {
					commandDelay = value;
				}
			}
		}
		
		//resize handles
		private void CommandBox_Resize(object sender, EventArgs e) {
			Relayout();
		}


		/// <summary>
		/// remoteConnection must be a DRALEDORRemProtConnection2, or these casts throw
		/// InvalidCastException.
		/// </summary>
		public override void OnRemoteChanged()
		{
			// Cast the Remote Connection to DRALEDORRemProtConnection2, then hookup updateable variabls and events
			((DRALEDORRemProtConnection2)remoteConnection).CmdRespEvent += new CmdRespEventHandler(remoteConnection_CmdRespEvent);
			// connectStatusEvent is a event callback connection
			((DRALEDORRemProtConnection2)remoteConnection).ConnectStatusEvent += new ConnectStatusEventHandler(remoteConnection_ConnectStatusEvent);
			
			commandVariable = remoteConnection.dataSource.BindVariable("curSubCommand");
			pol = remoteConnection.dataSource.BindVariable("pol");
			el = remoteConnection.dataSource.BindVariable("pedel");
			az = remoteConnection.dataSource.BindVariable("pedaz");
         worldAz = remoteConnection.dataSource.BindVariable("worldaz");
         worldEl = remoteConnection.dataSource.BindVariable("worldel");
         worldPol = remoteConnection.dataSource.BindVariable("worldpol");

         
			// callback onto myself for updating variables
			commandVariable.ValueChanged += new EventHandler(commandVariable_ValueChanged);

            //update motor velocity
            azUpdateRate = remoteConnection.dataSource.BindVariable("AzMotorUpdateRate");
            elUpdateRate = remoteConnection.dataSource.BindVariable("ElMotorUpdateRate");
            polUpdateRate = remoteConnection.dataSource.BindVariable("PolMotorUpdateRate");
            navUpdateRate = remoteConnection.dataSource.BindVariable("navDeviceUpdateRate");

         }

		/// <summary>
		/// The controller's reported sub-command name picks the lit button.
		/// </summary>
		private void commandVariable_ValueChanged(object sender, EventArgs e) {
			UpdateCommand(commandVariable.Value);
		}

		private void remoteConnection_ConnectStatusEvent(object sender, ConnectStatusEventArgs args)
		{
           // 999 matches no index, so every LED goes dark and currentCommand is set to 999.
           UpdateCommand(999); //Disclude all commands in case of a disconnect...
				curCommandString = "" ;
		}

		/// <summary>
		/// One row per command, each line height plus padding, with extra padding at the bottom;
		/// ten commands with a line height of 20 give 10 × 24 + 4 = 244.
		/// </summary>
		public int DefaultHeight
		{
			get { return controls.Count * (lineHeight + yPadding) + yPadding; }
		}

		/// <summary>
		/// Height of two rows, measured the same way as DefaultHeight.
		/// </summary>
		public int DefaultMCHeight
		{
			get {  return 2 * (lineHeight + yPadding) + yPadding;}
		}
		
		
      

      /// <summary>
      /// A "Completed" response lights Stop (index 0), unless the last command was "config"; in
      /// that case it falls through to the name mapping. An "Error" response always lights Stop.
      /// Other responses map variant command names onto button names, so "stowNP" lights Stow and
      /// "SatTantAcq" lights Acquire. m_Resp must be an XMLObjString, or the cast throws.
      /// </summary>
      private void remoteConnection_CmdRespEvent(object sender, CmdRespEventArgs args)
		{
		string cmd = args.CmdResp.m_Command.getValue();
        if ( ((XMLObjectCS.XMLObjString)args.CmdResp.m_Resp).getValue().Equals("Completed") )
        {
			System.Console.WriteLine( "cmdResp.m_Resp = Completed" );
			if ( curCommandString != "config" )
			{
			   UpdateCommand(0);
			    return ;
			}
        }
		  else 
		  if ( ((XMLObjectCS.XMLObjString)args.CmdResp.m_Resp).getValue().Equals("Error") )
		  {
			System.Console.WriteLine( "cmdResp.m_Resp = Error" );
			UpdateCommand(0);
			return ;
		  }

		System.Console.WriteLine("CmdRespEvent: Current Command [{0}]",cmd);
		if ( cmd == "home" || cmd == "compasspos" ) {
		    UpdateCommand("home");
		}
		else
		if ( cmd == "stow" || cmd == "stowNP" ) {
		    UpdateCommand("stow");
		}
		else
		if ( cmd == "acquire" || cmd == "acquireNP" || cmd == "clearsky" || cmd == "ArcScan" || cmd == "SatTant" || cmd == "SatTantAcq" || cmd == "acquiresat") {
		    UpdateCommand("acquire");
		}
		else
		     UpdateCommand( cmd );
	  }

		public void SetManualControl(ManualControl control) {
			manualControlBox = control;
		}

		public bool IsManualControl
		{
			get { return manualControl ;}
		}

		public bool AcquireMessageYes
		{
			get { return showAcquireMessage ;}
		}

		/// <summary>
		/// Turns every LED off, then lights one only if the index is in range. An out-of-range
		/// value such as -1 or 999 leaves all LEDs dark but is still stored.
		/// </summary>
		private void UpdateCommand(int commandIndex) {
			
			for (int i = 0; i < controls.Count; i++) {
              controls[i].On = false;
			}

			currentCommand = commandIndex;

			if (commandIndex >= 0 && commandIndex < controls.Count) {
				controls[commandIndex].On = true;
			}
		}

		/// <summary>
		/// Checks every control. "movemotor" lights the goto button. A name that matches nothing
		/// leaves the LEDs unchanged, but it is still recorded in curCommandString.
		/// </summary>
		private void UpdateCommand(string command)
		{
			System.Console.WriteLine("Update Command is changing command to = " + command);
			for (int index = 0; index < controls.Count; index++ ) {
				if ( controls[index].CommandString.Equals(command) ) {
					UpdateCommand(index);	
				}
				else if (command == "movemotor")
				{
					if ( controls[index].CommandString.Equals("goto") ) {
						UpdateCommand(index);	
					}
				}
			}
			curCommandString = command ;
		}

		
		private void SetShowInfo(bool value)
		{

		}
		
		/// <summary>
		/// Stops any pending flash, darkens the previously requested and current buttons, lights
		/// the new one, raises CommandClickEvent, and then sends the command when a connection
		/// exists. If there is no connection, only the event fires.
		/// </summary>
		private void SetCommand(int commandIndex) {

			timer.Enabled = false;
			flashCountdown = 0;

			int oldRequestCommand = requestedCommand;
			requestedCommand = commandIndex;

			if (oldRequestCommand >= 0 && oldRequestCommand < controls.Count
				&& commandIndex != oldRequestCommand) {

				controls[oldRequestCommand].On = false;
			}

			if (currentCommand >= 0 && currentCommand < controls.Count) {
				controls[currentCommand].On = false;
			}
			currentCommand = commandIndex;

			if (commandIndex >= 0 && commandIndex < controls.Count) {
				controls[commandIndex].On = true;

				// send command over network
				CommandClickEventArgs cmdArgs = new CommandClickEventArgs(controls[commandIndex].CommandString);
				if(CommandClickEvent != null)
					CommandClickEvent(this,cmdArgs);

				if (remoteConnection != null) {
				    // "mc" is sent only when a manual control box has been attached through
				    // SetManualControl; that box then gets focus.
				    if (controls[commandIndex].CommandString.Equals("mc")) {
						if (manualControlBox != null)
						{	
							manualControl = true;
							((DRALEDORRemProtConnection2)remoteConnection).SendCmdReq("mc",null);
							manualControlBox.Focus();
						}
					}
					else
                        if (controls[commandIndex].CommandString.Equals("goto"))
                        {
                            manualControl = false;
                            if (manualControlBox != null)
                            {
                            }


                            // A blank field in the dialog is filled from the live bound value:
                            // world values if the checkbox is ticked, pedestal values otherwise.
                            // If any blank field has no value to fill it, nothing is sent and a
                            // message is shown.
                            MoveTo gotoParams = new MoveTo();
                            
                            
                            if (gotoParams.ShowDialog() == DialogResult.OK)
                            {
                               bool canMove = true;

                                if(gotoParams.worldCheckbox.Checked){
                                   if(gotoParams.azimuth.Text == ""){
                                      if(worldAz.Value.ToString() == "" || worldAz.Value == null)
                                        canMove = false ;
                                      else                                      
                                        gotoParams.azimuth.Text = worldAz.Value ;
                                   }
                                   if(gotoParams.elevation.Text == ""){
                                        if(worldEl.Value.ToString() == "" ||worldEl.Value==null)
                                            canMove = false ;
                                        else                                      
                                            gotoParams.elevation.Text = worldEl.Value;
                                   }
                                    if(gotoParams.pol.Text == ""){
                                        if(worldPol.Value.ToString() == "" || worldPol.Value == null)
                                            canMove = false;
                                        else
                                            gotoParams.pol.Text = worldPol.Value;
                                    }
                                    // World moves send worldaz, worldel and worldpol; pedestal
                                    // moves send az, el and pol. The parameters always go out
                                    // before the goto request itself.
                                    if(canMove == true){
                                        ((DRALEDORRemProtConnection2)remoteConnection).SendUpdateCmdParm("goto","worldaz",gotoParams.azimuth.Text);
                                        ((DRALEDORRemProtConnection2)remoteConnection).SendUpdateCmdParm("goto","worldel",gotoParams.elevation.Text);
                                        ((DRALEDORRemProtConnection2)remoteConnection).SendUpdateCmdParm("goto","worldpol",gotoParams.pol.Text);
                                    } 
                                         
                               }else{
                                    if(gotoParams.azimuth.Text == ""){
                                        if(az.Value.ToString() == "" || az.Value == null)
                                            canMove = false;
                                        else
                                            gotoParams.azimuth.Text = az.Value;
                                   }
                                   if(gotoParams.elevation.Text == ""){
                                        if(el.Value.ToString() == "" || el.Value == null)
                                            canMove = false ;
                                        else
                                            gotoParams.elevation.Text = el.Value ;
                                   }
                                    if(gotoParams.pol.Text == ""){
                                        if(pol.Value.ToString() == "" || pol.Value == null)
                                            canMove = false;
                                        else
                                            gotoParams.pol.Text = pol.Value ;
                                    }
                                    if(canMove == true){
                                        ((DRALEDORRemProtConnection2)remoteConnection).SendUpdateCmdParm("goto", "az", gotoParams.azimuth.Text);
                                        ((DRALEDORRemProtConnection2)remoteConnection).SendUpdateCmdParm("goto", "el", gotoParams.elevation.Text);
                                        ((DRALEDORRemProtConnection2)remoteConnection).SendUpdateCmdParm("goto", "pol", gotoParams.pol.Text);
                                    }
                                }
                                if(canMove == true)
                                    ((DRALEDORRemProtConnection2)remoteConnection).SendCmdReq("goto", null);
                                else
                                    MessageBox.Show(this, "An issue occurred with the Requested Movement.  Please try again.");
                            }
                            else
                            {
                                // Cancelling the dialog selects Stop through this same method,
                                // which sends "stop".
                                SetCommand(0);
                            }
                        }
                        else
                        {
                            // Every other command disables the manual control box and is sent by
                            // its command string.
                            manualControl = false;
                            if (manualControlBox != null)
                            {
                                manualControlBox.ControlEnabled = false;
                            }
                            ((DRALEDORRemProtConnection2)remoteConnection).SendCmdReq(controls[commandIndex].CommandString, null);
                        }
                    }
                }
		}


		/// <summary>
		/// A negative index clears the request, and an index at or beyond the count is ignored. An
		/// immediate command, or a delay of 0, is sent at once; otherwise, with a delay of 2,
		/// flashCountdown starts at 4 and the timer toggles the LED four times over about 2
		/// seconds.
		/// </summary>
		public void RequestCommand(int commandIndex) {
			if (commandIndex < 0) {
				requestedCommand = -1;
				SetCommand(-1);
				return;
			}

			if (commandIndex < controls.Count) {

				if (controls[commandIndex].ImediateOn || commandDelay < 1) {	
					SetCommand(commandIndex);
				}
				else {
					requestedCommand = commandIndex ;
					flashCountdown = commandDelay * 2 ;
					timer.Enabled = true;
				}
			}
		}

		public void AddCommand(string label, string command, bool immediate) {
			// The new control's index is the list count before Add, so it equals its position in
			// the list.
			LedControl control = new LedControl(this, controls.Count);
			control.LabelText = label;
			control.CommandString = command;
			control.ImediateOn = immediate;

			control.MouseEnter += new System.EventHandler(control_MouseEnter);
			control.MouseLeave += new System.EventHandler(control_MouseLeave);
			controls.Add(control);
			
			this.Controls.Add(control);
		}


		private void control_MouseLeave(object sender, EventArgs e)
		{
		}

		private void control_MouseEnter(object sender, EventArgs e)
		{
		}

		private void control_MouseDown() {
		   Console.WriteLine("...Command Clicked...\n");
		}

		/// <summary>
		/// Wider than 240 pixels gives two columns with a first-column height rounded up: 11
		/// commands gives 5, raised to 6. When narrow, numRows is count + 1, so the switch to a
		/// second column never fires and buttons fill the width.
		/// </summary>
		public void Relayout() {
			int topOfControl;
			int leftOfControl = 0;
			
			int numRows;
			int mcWidth;

			if (Width > labelWidth*2) {
				numRows = controls.Count /2;
				if (numRows < controls.Count - numRows) {
					numRows++;
				}
            mcWidth = labelWidth - xPadding*2;
			}
			else {
				numRows = controls.Count+1;
            mcWidth = Width - xPadding*2;
			}
            topOfControl = ABSTitleBoxHeight + yPadding;
            
			for (int i = 0; i < controls.Count; i++) {
				
				// At the split, the row position goes back to the top and the left edge moves to
				// the second column.
				if (i == numRows ) {
					topOfControl = ABSTitleBoxHeight + yPadding;
					leftOfControl = labelWidth+xPadding;
				}

				controls[i].Top = topOfControl;
				controls[i].Left = leftOfControl;
				controls[i].Width = mcWidth;
				topOfControl +=	lineHeight + yPadding;
			}
		}

		/// <summary>
		/// Does nothing once the request is already current or the countdown has ended. Otherwise
		/// it toggles the LED, and when the countdown reaches 0 it calls SetCommand, which stops
		/// the timer.
		/// </summary>
		private void timer_Tick(object sender, System.EventArgs e) {

			if (requestedCommand == currentCommand) {
				return;
			}

			if ( flashCountdown <= 0) {
				return;
			}

			if (requestedCommand >= 0 && requestedCommand < controls.Count) {
				if (controls[requestedCommand].On) {
					controls[requestedCommand].On = false;
				}
				else {
					controls[requestedCommand].On = true;
				}
				flashCountdown -= 1 ;
				if (flashCountdown <= 0) {
					SetCommand(requestedCommand);
				}
			}
		}

		/// <summary>
		/// Sets the size directly, then lays the buttons out again.
		/// </summary>
		public void ResizeWindow(int width, int height)
		{
			components = new System.ComponentModel.Container();
			Size = new Size(width, height);
			Relayout();
			
		}
	}
}
