using System;
using System.ComponentModel;
using Selriren.DRALEDOR.DRALEDORRemProtCli;
using System.Threading;

namespace Selriren.DRALEDOR.DRALEDORRemProtCli
{
	/// <summary>
	/// DRALEDORRemProtConnection2 manages connections to DRALEDOR remote protocol server. Handles all messages received
	/// from the server. For each received message this class raises an event where the application can
	/// process the received message and, where required, supply a response.
	/// </summary>
	public class DRALEDORRemProtConnection2 : System.ComponentModel.Component
	{
    // required designer variable
    private System.ComponentModel.IContainer components = null;

    /// <summary> The implementation of DRALEDORRemProtClient used by this connection </summary>
		protected Remote remote = null;


    /// <summary> Constructs DRALEDORRemProtConnection2 without connecting. Call Start to connect.  </summary>
    public DRALEDORRemProtConnection2()
		{
      // The parameterless form creates only the mutex and the designer container. Nothing connects
      // until Start.
      InitializeComponent();
		}


    /// <summary> Returns open status of DRALEDOR remote protocol connection  </summary>
    public bool IsOpen()
		{
			// This returns false before Start and after Stop, since no Remote exists then.
			return remote != null && remote.IsOpen();
		}


    /// <summary> Sets and returns the IP address of DRALEDOR remote protocol connection  </summary>
    public string IPAddress
    {
      get
			{
				// Before Start there is no Remote, so the address reads as empty.
				if (remote != null)
					return remote.IPAddress;
				else
					return "";
			}
      set
			{
				// Before Start the value is discarded, and the address passed to Start applies
				// instead. After Start, setting it closes the current link so that the loop
				// reconnects to the new address.
				if (remote != null)
					remote.IPAddress = value;
			}
    }



    /// <summary> The ConnectStatusEvent EventHandler </summary>
    public event ConnectStatusEventHandler ConnectStatusEvent;


    /// <summary> The ConnectTickEvent EventHandler </summary>
    public event ConnectTickEventHandler ConnectTickEvent;



    /// <summary>
    /// Raises the ConnectStatusEvent event with the supplied connection status.
    /// </summary>
    protected virtual void OnConnect(string status)
    {
      // initialize in/out status for a new connection, unless a sender currently holds the writer
      if (_writerMutex.WaitOne(0))
      {
        _transmitting = false;
        _writerMutex.ReleaseMutex();
      }
      // Both flags are reset before the handlers run, so a handler that reads IsWaitingForResponse
      // sees the state of the new connection attempt.
      _waitingForResponse = false;

      ConnectStatusEventArgs e = new ConnectStatusEventArgs(status);
      if (ConnectStatusEvent != null)
        ConnectStatusEvent(this, e);
    }


    /// <summary>
    /// Raises the ConnectTickEvent event.
    /// </summary>
    protected virtual void OnConnectTick()
    {
      ConnectTickEventArgs e = new ConnectTickEventArgs();
      if (ConnectTickEvent != null)
				ConnectTickEvent(this, e);
    }


    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      // This ends the connection thread through Stop and releases the designer container.
      if (disposing)
        Stop();
      if( disposing && components != null)
      	components.Dispose();
      base.Dispose( disposing );
		}


    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      _writerMutex = new Mutex();
      _transmitting = false;
      _waitingForResponse = false;
      this.components = new System.ComponentModel.Container();
		}


		/// <summary> A Mutex to protect the writer. </summary>
		private Mutex _writerMutex;


		/// <summary> If true writer is transmitting for this object, false otherwise. </summary>
		private bool _transmitting;

		/// <summary> True if we are waiting on a response, false otherwise. </summary>
		private bool _waitingForResponse;

		/// <summary>
		/// True if the writer is currently transmitting for this object, false otherwise.
		/// </summary>
		public bool IsTransmitting
		{
			get 
			{ 
				// This is true only while a Send method holds the writer. It is read without
				// locking, so the value is a snapshot that may already have changed.
				return _transmitting;
			}
		}

		/// <summary> True if we are waiting on a response, false if we are
		/// not waiting. </summary>
		public bool IsWaitingForResponse
		{
			get 
			{ 
				// This is true from a request that expects a reply until that reply's handler
				// runs, until any new send starts, or until a reconnect. It is read without
				// locking.
				return _waitingForResponse;
			}
		}

		/// <summary>
		/// Waits up to 20 seconds for the writer mutex. On success moves to
		/// transmitting state, clears the waiting state and returns true.
		/// Otherwise returns false.
		/// </summary>
		///
		/// <returns> True if able to lock writer, false otherwise. </returns>
		private bool LockWriter()
		{
			// A Mutex is owned by the thread that acquires it, and that thread may acquire it
			// again without blocking. If the wait runs the full 20000 ms (20 s), the command is
			// dropped with no exception, and the Send method returns as if it had sent. If a
			// thread ended while owning the mutex, WaitOne throws AbandonedMutexException.
			if (_writerMutex.WaitOne(20000))
			{
				_transmitting = true;
				// Starting any new send ends the previous wait. The request methods that expect a
				// reply set the flag again after this call returns.
				_waitingForResponse = false;
				return true;
			}
			else
			{
				return false;
			}

		}


		///
		/// <summary>
		/// Releases the writer to allow another command to be written. 
		/// </summary>
		///
		private void UnlockWriter()
		{
			// _transmitting is the only record that this object holds the mutex, and ReleaseMutex
			// runs only while it is true. ReleaseMutex must be called on the thread that called
			// LockWriter, so each Send method locks and unlocks within one call.
			if (_transmitting)
			{
				// The flag is cleared before ReleaseMutex. Once the mutex is released, another
				// sender may acquire it and set the flag to true, and clearing it after that point
				// would undo that sender's state.
				_transmitting = false;
				_writerMutex.ReleaseMutex();
			}
		}


		/// <summary>
		/// Starts connecting to the specified address unless a connection is already started.
		/// </summary>
		public void Start(string address)
		{
			// A second Start is ignored while a Remote exists, and so is its address. Call Stop
			// first, or set IPAddress, to switch targets.
			if (remote == null)
			{
				remote = new Remote();
				remote.Connect(this, address);
			}
		}

		/// <summary>
		/// Stops the connection thread and closes the connection.
		/// </summary>
		public void Stop()
		{
			if (remote != null)
			{
				remote.Stop();
				// Clearing remote makes IsOpen false and lets a later Start build a new Remote
				// with a new thread. The Send methods must not be called again until Start has
				// been called.
				remote = null;
			}
		}
		/// <summary>
		/// Create an instance of DRALEDORRemProtConnection2 in the specified container and
		/// start connecting to the default address.
		/// </summary>
		/// <param name="container"> The container that holds this component. </param>
		public DRALEDORRemProtConnection2(System.ComponentModel.IContainer container)
		{
			// Registering with the container lets the container dispose this component along with
			// its other components.
			container.Add(this);
			// This creates the writer mutex before any connection thread exists.
			InitializeComponent();

			remote = new Remote();
			// Unlike the parameterless form, this constructor starts connecting at once to a fixed
			// address. A later Start is ignored because remote is already set. Use IPAddress to
			// change the target instead.
			remote.Connect(this, "192.168.0.50");
		}



    /// <summary> The GraphRespEvent EventHandler </summary>
    public event GraphRespEventHandler GraphRespEvent;


    /// <summary>
    /// Raises the GraphRespEvent event. The object passed to the handler provides access
    /// to the received message.
    /// </summary>
    protected virtual void OnGraphResp(GraphResp oData)
    {
      // A null message raises no event. This handler does not touch _waitingForResponse, because
      // SendReqGraph never sets it.
      if (oData != null)
      {
        if (GraphRespEvent != null)
        {
          GraphRespEventArgs e = new GraphRespEventArgs(oData);
          GraphRespEvent(this, e);
        }
      }
    }


    /// <summary> The LoginResponseEvent EventHandler </summary>
    public event LoginResponseEventHandler LoginResponseEvent;


    /// <summary>
    /// Raises the LoginResponseEvent event. The object passed to the handler provides access
    /// to the received message.
    /// </summary>
    protected virtual void OnLoginResponse(LoginResponse oData)
    {
      if (oData != null)
      {
        if (LoginResponseEvent != null)
        {
          LoginResponseEventArgs e = new LoginResponseEventArgs(oData);
          LoginResponseEvent(this, e);
        }
      }
    }


    /// <summary> The ProcRespEvent EventHandler </summary>
    public event ProcRespEventHandler ProcRespEvent;


    /// <summary>
    /// Raises the ProcRespEvent event. The object passed to the handler provides access
    /// to the received message.
    /// </summary>
    protected virtual void OnProcResp(ProcResp oData)
    {
      if (oData != null)
      {
        if (ProcRespEvent != null)
        {
          ProcRespEventArgs e = new ProcRespEventArgs(oData);
          ProcRespEvent(this, e);
        }
      }
    }


    /// <summary> The VersionRespEvent EventHandler </summary>
    public event VersionRespEventHandler VersionRespEvent;


    /// <summary>
    /// Raises the VersionRespEvent event. The object passed to the handler provides access
    /// to the received message.
    /// </summary>
    protected virtual void OnVersionResp(VersionResp oData)
    {
      if (oData != null)
      {
        if (VersionRespEvent != null)
        {
          VersionRespEventArgs e = new VersionRespEventArgs(oData);
          VersionRespEvent(this, e);
        }
      }
      // The flag is cleared outside the null check. A VersionResp therefore ends the wait even
      // when oData is null or no handler is attached. An override that does not call this base
      // method leaves IsWaitingForResponse true.
      _waitingForResponse = false;
    }


    /// <summary> The StatusFldListEvent EventHandler </summary>
    public event StatusFldListEventHandler StatusFldListEvent;


    /// <summary>
    /// Raises the StatusFldListEvent event. The object passed to the handler provides access
    /// to the received message.
    /// </summary>
    protected virtual void OnStatusFldList(StatusFldList oData)
    {
      if (oData != null)
      {
        if (StatusFldListEvent != null)
        {
          StatusFldListEventArgs e = new StatusFldListEventArgs(oData);
          StatusFldListEvent(this, e);
        }
      }
      // Cleared outside the null check, so every StatusFldList ends the wait.
      _waitingForResponse = false;
    }


    /// <summary> The StatusDataRespEvent EventHandler </summary>
    public event StatusDataRespEventHandler StatusDataRespEvent;


    /// <summary>
    /// Raises the StatusDataRespEvent event. The object passed to the handler provides access
    /// to the received message.
    /// </summary>
    protected virtual void OnStatusDataResp(StatusDataResp oData)
    {
      if (oData != null)
      {
        if (StatusDataRespEvent != null)
        {
          StatusDataRespEventArgs e = new StatusDataRespEventArgs(oData);
          StatusDataRespEvent(this, e);
        }
      }
      // Cleared even when oData is null or no handler is attached.
      _waitingForResponse = false;
    }


    /// <summary> The VariableFldListEvent EventHandler </summary>
    public event VariableFldListEventHandler VariableFldListEvent;


    /// <summary>
    /// Raises the VariableFldListEvent event. The object passed to the handler provides access
    /// to the received message.
    /// </summary>
    protected virtual void OnVariableFldList(VariableFldList oData)
    {
      if (oData != null)
      {
        if (VariableFldListEvent != null)
        {
          VariableFldListEventArgs e = new VariableFldListEventArgs(oData);
          VariableFldListEvent(this, e);
        }
      }
      // Cleared even when oData is null or no handler is attached.
      _waitingForResponse = false;
    }


    /// <summary> The VariableDataRespEvent EventHandler </summary>
    public event VariableDataRespEventHandler VariableDataRespEvent;


    /// <summary>
    /// Raises the VariableDataRespEvent event. The object passed to the handler provides access
    /// to the received message.
    /// </summary>
    protected virtual void OnVariableDataResp(VariableDataResp oData)
    {
      if (oData != null)
      {
        if (VariableDataRespEvent != null)
        {
          VariableDataRespEventArgs e = new VariableDataRespEventArgs(oData);
          VariableDataRespEvent(this, e);
        }
      }
      // Cleared even when oData is null or no handler is attached.
      _waitingForResponse = false;
    }


    /// <summary> The CalListRespEvent EventHandler </summary>
    public event CalListRespEventHandler CalListRespEvent;


    /// <summary>
    /// Raises the CalListRespEvent event. The object passed to the handler provides access
    /// to the received message.
    /// </summary>
    protected virtual void OnCalListResp(CalListResp oData)
    {
      if (oData != null)
      {
        if (CalListRespEvent != null)
        {
          CalListRespEventArgs e = new CalListRespEventArgs(oData);
          CalListRespEvent(this, e);
        }
      }
      // Cleared even when oData is null or no handler is attached.
      _waitingForResponse = false;
    }


    /// <summary> The CalExeFormEvent EventHandler </summary>
    public event CalExeFormEventHandler CalExeFormEvent;


    /// <summary>
    /// Raises the CalExeFormEvent event. The object passed to the handler provides access
    /// to the received message.
    /// </summary>
    protected virtual void OnCalExeForm(CalExeForm oData)
    {
      if (oData != null)
      {
        if (CalExeFormEvent != null)
        {
          CalExeFormEventArgs e = new CalExeFormEventArgs(oData);
          CalExeFormEvent(this, e);
        }
      }
    }


    /// <summary> The CmdRespEvent EventHandler </summary>
    public event CmdRespEventHandler CmdRespEvent;


    /// <summary>
    /// Raises the CmdRespEvent event. The object passed to the handler provides access
    /// to the received message.
    /// </summary>
    protected virtual void OnCmdResp(CmdResp oData)
    {
      if (oData != null)
      {
        if (CmdRespEvent != null)
        {
          CmdRespEventArgs e = new CmdRespEventArgs(oData);
          CmdRespEvent(this, e);
        }
      }
    }


    /// <summary> The LogRespEvent EventHandler </summary>
    public event LogRespEventHandler LogRespEvent;


    /// <summary>
    /// Raises the LogRespEvent event. The object passed to the handler provides access
    /// to the received message.
    /// </summary>
    protected virtual void OnLogResp(LogResp oData)
    {
      if (oData != null)
      {
        if (LogRespEvent != null)
        {
          LogRespEventArgs e = new LogRespEventArgs(oData);
          LogRespEvent(this, e);
        }
      }
    }


    /// <summary> The DataLogRespEvent EventHandler </summary>
    public event DataLogRespEventHandler DataLogRespEvent;


    /// <summary>
    /// Raises the DataLogRespEvent event. The object passed to the handler provides access
    /// to the received message.
    /// </summary>
    protected virtual void OnDataLogResp(DataLogResp oData)
    {
      if (oData != null)
      {
        if (DataLogRespEvent != null)
        {
          DataLogRespEventArgs e = new DataLogRespEventArgs(oData);
          DataLogRespEvent(this, e);
        }
      }
    }


    /// <summary> The ConfigListRespEvent EventHandler </summary>
    public event ConfigListRespEventHandler ConfigListRespEvent;


    /// <summary>
    /// Raises the ConfigListRespEvent event. The object passed to the handler provides access
    /// to the received message.
    /// </summary>
    protected virtual void OnConfigListResp(ConfigListResp oData)
    {
      if (oData != null)
      {
        if (ConfigListRespEvent != null)
        {
          ConfigListRespEventArgs e = new ConfigListRespEventArgs(oData);
          ConfigListRespEvent(this, e);
        }
      }
      // Cleared even when oData is null or no handler is attached.
      _waitingForResponse = false;
    }


    /// <summary> The ConfigChangedEvent EventHandler </summary>
    public event ConfigChangedEventHandler ConfigChangedEvent;


    /// <summary>
    /// Raises the ConfigChangedEvent event. The object passed to the handler provides access
    /// to the received message.
    /// </summary>
    protected virtual void OnConfigChanged(ConfigChanged oData)
    {
      if (oData != null)
      {
        if (ConfigChangedEvent != null)
        {
          ConfigChangedEventArgs e = new ConfigChangedEventArgs(oData);
          ConfigChangedEvent(this, e);
        }
      }
    }


    /// <summary> The SatListRespEvent EventHandler </summary>
    public event SatListRespEventHandler SatListRespEvent;


    /// <summary>
    /// Raises the SatListRespEvent event. The object passed to the handler provides access
    /// to the received message.
    /// </summary>
    protected virtual void OnSatListResp(SatListResp oData)
    {
      if (oData != null)
      {
        if (SatListRespEvent != null)
        {
          SatListRespEventArgs e = new SatListRespEventArgs(oData);
          SatListRespEvent(this, e);
        }
      }
      // Cleared even when oData is null or no handler is attached.
      _waitingForResponse = false;
    }


    /// <summary> The ConfigFileRespEvent EventHandler </summary>
    public event ConfigFileRespEventHandler ConfigFileRespEvent;


    /// <summary>
    /// Raises the ConfigFileRespEvent event. The object passed to the handler provides access
    /// to the received message.
    /// </summary>
    protected virtual void OnConfigFileResp(ConfigFileResp oData)
    {
      if (oData != null)
      {
        if (ConfigFileRespEvent != null)
        {
          ConfigFileRespEventArgs e = new ConfigFileRespEventArgs(oData);
          ConfigFileRespEvent(this, e);
        }
      }
    }


    /// <summary> The AlarmRespEvent EventHandler </summary>
    public event AlarmRespEventHandler AlarmRespEvent;


    /// <summary>
    /// Raises the AlarmRespEvent event. The object passed to the handler provides access
    /// to the received message.
    /// </summary>
    protected virtual void OnAlarmResp(AlarmResp oData)
    {
      if (oData != null)
      {
        if (AlarmRespEvent != null)
        {
          AlarmRespEventArgs e = new AlarmRespEventArgs(oData);
          AlarmRespEvent(this, e);
        }
      }
    }


    /// <summary> The SpecAlarmRespEvent EventHandler </summary>
    public event SpecAlarmRespEventHandler SpecAlarmRespEvent;


    /// <summary>
    /// Raises the SpecAlarmRespEvent event. The object passed to the handler provides access
    /// to the received message.
    /// </summary>
    protected virtual void OnSpecAlarmResp(SpecAlarmResp oData)
    {
      if (oData != null)
      {
        if (SpecAlarmRespEvent != null)
        {
          SpecAlarmRespEventArgs e = new SpecAlarmRespEventArgs(oData);
          SpecAlarmRespEvent(this, e);
        }
      }
      // Cleared even when oData is null or no handler is attached.
      _waitingForResponse = false;
    }


    /// <summary> The LayoutRespEvent EventHandler </summary>
    public event LayoutRespEventHandler LayoutRespEvent;


    /// <summary>
    /// Raises the LayoutRespEvent event. The object passed to the handler provides access
    /// to the received message.
    /// </summary>
    protected virtual void OnLayoutResp(LayoutResp oData)
    {
      if (oData != null)
      {
        if (LayoutRespEvent != null)
        {
          LayoutRespEventArgs e = new LayoutRespEventArgs(oData);
          LayoutRespEvent(this, e);
        }
      }
      // Cleared even when oData is null or no handler is attached.
      _waitingForResponse = false;
    }


    /// <summary> The AutoConfigRespEvent EventHandler </summary>
    public event AutoConfigRespEventHandler AutoConfigRespEvent;


    /// <summary>
    /// Raises the AutoConfigRespEvent event. The object passed to the handler provides access
    /// to the received message.
    /// </summary>
    protected virtual void OnAutoConfigResp(AutoConfigResp oData)
    {
      if (oData != null)
      {
        if (AutoConfigRespEvent != null)
        {
          AutoConfigRespEventArgs e = new AutoConfigRespEventArgs(oData);
          AutoConfigRespEvent(this, e);
        }
      }
      // Cleared even when oData is null or no handler is attached.
      _waitingForResponse = false;
    }


    /// <summary> The ConfigSetRespEvent EventHandler </summary>
    public event ConfigSetRespEventHandler ConfigSetRespEvent;


    /// <summary>
    /// Raises the ConfigSetRespEvent event. The object passed to the handler provides access
    /// to the received message.
    /// </summary>
    protected virtual void OnConfigSetResp(ConfigSetResp oData)
    {
      if (oData != null)
      {
        if (ConfigSetRespEvent != null)
        {
          ConfigSetRespEventArgs e = new ConfigSetRespEventArgs(oData);
          ConfigSetRespEvent(this, e);
        }
      }
      // Cleared even when oData is null or no handler is attached.
      _waitingForResponse = false;
    }


    /// <summary> The SigConfigSetRespEvent EventHandler </summary>
    public event SigConfigSetRespEventHandler SigConfigSetRespEvent;


    /// <summary>
    /// Raises the SigConfigSetRespEvent event. The object passed to the handler provides access
    /// to the received message.
    /// </summary>
    protected virtual void OnSigConfigSetResp(SigConfigSetResp oData)
    {
      if (oData != null)
      {
        if (SigConfigSetRespEvent != null)
        {
          SigConfigSetRespEventArgs e = new SigConfigSetRespEventArgs(oData);
          SigConfigSetRespEvent(this, e);
        }
      }
      // Cleared even when oData is null or no handler is attached.
      _waitingForResponse = false;
    }


    /// <summary> The ModuleListRespEvent EventHandler </summary>
    public event ModuleListRespEventHandler ModuleListRespEvent;


    /// <summary>
    /// Raises the ModuleListRespEvent event. The object passed to the handler provides access
    /// to the received message.
    /// </summary>
    protected virtual void OnModuleListResp(ModuleListResp oData)
    {
      if (oData != null)
      {
        if (ModuleListRespEvent != null)
        {
          ModuleListRespEventArgs e = new ModuleListRespEventArgs(oData);
          ModuleListRespEvent(this, e);
        }
      }
      // Cleared even when oData is null or no handler is attached.
      _waitingForResponse = false;
    }


    /// <summary> The BroadcastRespEvent EventHandler </summary>
    public event BroadcastRespEventHandler BroadcastRespEvent;


    /// <summary>
    /// Raises the BroadcastRespEvent event. The object passed to the handler provides access
    /// to the received message.
    /// </summary>
    protected virtual void OnBroadcastResp(BroadcastResp oData)
    {
      if (oData != null)
      {
        if (BroadcastRespEvent != null)
        {
          BroadcastRespEventArgs e = new BroadcastRespEventArgs(oData);
          BroadcastRespEvent(this, e);
        }
      }
    }


    /// <summary> The TimeRespEvent EventHandler </summary>
    public event TimeRespEventHandler TimeRespEvent;


    /// <summary>
    /// Raises the TimeRespEvent event. The object passed to the handler provides access
    /// to the received message.
    /// </summary>
    protected virtual void OnTimeResp(TimeResp oData)
    {
      if (oData != null)
      {
        if (TimeRespEvent != null)
        {
          TimeRespEventArgs e = new TimeRespEventArgs(oData);
          TimeRespEvent(this, e);
        }
      }
      // Cleared even when oData is null or no handler is attached. This is the reply that ends the
      // wait set by SendEchoTime.
      _waitingForResponse = false;
    }


    /// <summary> The ModuleRespEvent EventHandler </summary>
    public event ModuleRespEventHandler ModuleRespEvent;


    /// <summary>
    /// Raises the ModuleRespEvent event. The object passed to the handler provides access
    /// to the received message.
    /// </summary>
    protected virtual void OnModuleResp(ModuleResp oData)
    {
      if (oData != null)
      {
        if (ModuleRespEvent != null)
        {
          ModuleRespEventArgs e = new ModuleRespEventArgs(oData);
          ModuleRespEvent(this, e);
        }
      }
    }


    /// <summary> The UserListRespEvent EventHandler </summary>
    public event UserListRespEventHandler UserListRespEvent;


    /// <summary>
    /// Raises the UserListRespEvent event. The object passed to the handler provides access
    /// to the received message.
    /// </summary>
    protected virtual void OnUserListResp(UserListResp oData)
    {
      if (oData != null)
      {
        if (UserListRespEvent != null)
        {
          UserListRespEventArgs e = new UserListRespEventArgs(oData);
          UserListRespEvent(this, e);
        }
      }
      // Cleared even when oData is null or no handler is attached.
      _waitingForResponse = false;
    }


    /// <summary> The PromptUserEvent EventHandler </summary>
    public event PromptUserEventHandler PromptUserEvent;


    /// <summary>
    /// Raises the PromptUserEvent event. The object passed to the handler provides access
    /// to the received message.
    /// </summary>
    protected virtual void OnPromptUser(PromptUser oData)
    {
      if (oData != null)
      {
        if (PromptUserEvent != null)
        {
          PromptUserEventArgs e = new PromptUserEventArgs(oData);
          PromptUserEvent(this, e);
        }
      }
    }


    /// <summary> The PromptCloseEvent EventHandler </summary>
    public event PromptCloseEventHandler PromptCloseEvent;


    /// <summary>
    /// Raises the PromptCloseEvent event. The object passed to the handler provides access
    /// to the received message.
    /// </summary>
    protected virtual void OnPromptClose(PromptClose oData)
    {
      if (oData != null)
      {
        if (PromptCloseEvent != null)
        {
          PromptCloseEventArgs e = new PromptCloseEventArgs(oData);
          PromptCloseEvent(this, e);
        }
      }
    }


    /// <summary>
    /// Sends Server command with message type: adj_target. The forms of this
    /// method supply the expected parm values as method args.<br /><br />
    ///
    /// This method formats and sends message to server. The message includes a
    /// sequence number. The server response to this message includes the sent
    /// sequence number to ensure that the expected response is received.<br /><br />
    ///
    /// Target rotator to a specific azimuth and elevation, in degrees.
    /// </summary>
    public void SendAdjTarget(string strAz, string strEl)
    {
      // Every Send method follows the same pattern: lock, send, unlock, all within one call on the
      // caller's thread. Start must have been called first, since every send goes through remote.
      // This command sets no reply flag.
      if (LockWriter())
      {
        remote.SendAdjTarget(strAz, strEl);
        UnlockWriter();
      }
    }


    /// <summary>
    /// Sends Server command with message type: req_graph. The forms of this
    /// method supply the expected parm values as method args.<br /><br />
    ///
    /// This method formats and sends message to server. The message includes a
    /// sequence number. The server response to this message includes the sent
    /// sequence number to ensure that the expected response is received.<br /><br />
    ///
    /// Request graph data of the specified status or variable item at the specified
    /// interval in seconds.
    /// </summary>
    public void SendReqGraph(string strItem, string strInterval)
    {
      // No reply flag is set. OnGraphResp leaves IsWaitingForResponse as it is.
      if (LockWriter())
      {
        remote.SendReqGraph(strItem, strInterval);
        UnlockWriter();
      }
    }


    /// <summary>
    /// Sends Server command with message type: login. The forms of this
    /// method supply the expected parm values as method args.<br /><br />
    ///
    /// This method formats and sends message to server. The message includes a
    /// sequence number. The server response to this message includes the sent
    /// sequence number to ensure that the expected response is received.<br /><br />
    ///
    /// Supply user credentials during a login session. Used to gain upper
    /// access levels. Returns a loginResponse message to the requested login
    /// level, and DOES DISCONNECT AFTER SENDING LOGIN RESPONSE if the userid
    /// and password are invalid.
    /// </summary>
    public void SendLogin(string strUserid, string strPassword)
    {
      // With invalid credentials the server closes the link after its loginResponse. Once IsOpen
      // turns false, the Run loop reports "Waiting" and reconnects, which clears the in/out flags.
      // Any login level gained is not restored by this class.
      if (LockWriter())
      {
        remote.SendLogin(strUserid, strPassword);
        UnlockWriter();
      }
    }


    /// <summary>
    /// Sends Server command with message type: edit_login. The forms of this
    /// method supply the expected parm values as method args.<br /><br />
    ///
    /// This method formats and sends message to server. The message includes a
    /// sequence number. The server response to this message includes the sent
    /// sequence number to ensure that the expected response is received.<br /><br />
    ///
    /// Edit user configuration. Adds, alters, and deletes are performed. This
    /// command can by used to change a password.
    /// </summary>
    public void SendEditLogin(string strUserid, string strPassword, string strLevel)
    {
      if (LockWriter())
      {
        remote.SendEditLogin(strUserid, strPassword, strLevel);
        UnlockWriter();
      }
    }


    /// <summary>
    /// Sends Server command with message type: delete_login. The forms of this
    /// method supply the expected parm values as method args.<br /><br />
    ///
    /// This method formats and sends message to server. The message includes a
    /// sequence number. The server response to this message includes the sent
    /// sequence number to ensure that the expected response is received.<br /><br />
    ///
    /// Delete user login. Requires access level 10 (admin).
    /// </summary>
    public void SendDeleteLogin(string strUserid)
    {
      if (LockWriter())
      {
        remote.SendDeleteLogin(strUserid);
        UnlockWriter();
      }
    }


    /// <summary>
    /// Sends Server command with message type: put_filepart. The forms of this
    /// method supply the expected parm values as method args.<br /><br />
    ///
    /// This method formats and sends message to server. The message includes a
    /// sequence number. The server response to this message includes the sent
    /// sequence number to ensure that the expected response is received.<br /><br />
    ///
    /// Transfer a portion of a file to the server, identifying the file name,
    /// sequence number, and the start, data, or stop type. Each type must be
    /// sent sequentially (0 to 262143 data types, for example). Maximum source
    /// file size is "262144 X 1024 = 268435456" (0x10000000).
    /// </summary>
    public void SendPutFilepart(string strFilename, string strSequence, PutFilepartType oPutFilepartType)
    {
      // The lock covers a single part. Keeping the start, data and stop parts of one file in order
      // across calls is the caller's job. strSequence is passed through unchecked.
      if (LockWriter())
      {
        remote.SendPutFilepart(strFilename, strSequence, oPutFilepartType);
        UnlockWriter();
      }
    }


    /// <summary>
    /// Sends Server command with message type: gps_scan. The forms of this
    /// method supply the expected parm values as method args.<br /><br />
    ///
    /// This method formats and sends message to server. The message includes a
    /// sequence number. The server response to this message includes the sent
    /// sequence number to ensure that the expected response is received.<br /><br />
    ///
    /// Start a search for a GPS target at the specified azimuth and elevation,
    /// with the specified timeout for success. The mission will fail if this
    /// operation does not succeed within scansize + starttime seconds.
    /// </summary>
    public void SendGpsScan(string strStartaz, string strStartel, string strScansize, string strStarttime)
    {
      // For example, with strScansize "60" and strStarttime "10", the scan must succeed within 70
      // seconds. All four values are passed through as strings, unchecked.
      if (LockWriter())
      {
        remote.SendGpsScan(strStartaz, strStartel, strScansize, strStarttime);
        UnlockWriter();
      }
    }


    /// <summary>
    /// Sends Client command with message type: version_req. The forms of this
    /// method supply the expected parm values as method args.<br /><br />
    ///
    /// This method formats and sends message to client. The message includes a
    /// sequence number. The client response to this message includes the sent
    /// sequence number to ensure that the expected response is received.<br /><br />
    ///
    /// Supply client program version and possible program configurations.
    /// </summary>
    public void SendVersionReq()
    {
      if (LockWriter())
      {
        // The flag is set after LockWriter, which clears it, and before the send, so a reply that
        // arrives before the send returns can still clear it. There is a single flag for all
        // requests. It shows only that some request expecting a reply has not yet been answered,
        // and any handler that clears it ends the wait. OnVersionResp clears it.
        _waitingForResponse = true;
        remote.SendVersionReq();
        UnlockWriter();
      }
    }


    /// <summary>
    /// Sends Client command with message type: status_fields_req. The forms of this
    /// method supply the expected parm values as method args.<br /><br />
    ///
    /// This method formats and sends message to client. The message includes a
    /// sequence number. The client response to this message includes the sent
    /// sequence number to ensure that the expected response is received.<br /><br />
    ///
    /// Request list of status field IDs.
    /// </summary>
    public void SendStatusFieldsReq()
    {
      if (LockWriter())
      {
        // OnStatusFldList clears this flag, whatever its message holds.
        _waitingForResponse = true;
        remote.SendStatusFieldsReq();
        UnlockWriter();
      }
    }


    /// <summary>
    /// Sends Client command with message type: status_data_req. The forms of this
    /// method supply the expected parm values as method args.<br /><br />
    ///
    /// This method formats and sends message to client. The message includes a
    /// sequence number. The client response to this message includes the sent
    /// sequence number to ensure that the expected response is received.<br /><br />
    ///
    /// Request box status details for all box status fields.
    /// </summary>
    public void SendStatusDataReq()
    {
      if (LockWriter())
      {
        // OnStatusDataResp clears this flag.
        _waitingForResponse = true;
        remote.SendStatusDataReq();
        UnlockWriter();
      }
    }


    /// <summary>
    /// Sends Client command with message type: variable_fields_req. The forms of this
    /// method supply the expected parm values as method args.<br /><br />
    ///
    /// This method formats and sends message to client. The message includes a
    /// sequence number. The client response to this message includes the sent
    /// sequence number to ensure that the expected response is received.<br /><br />
    ///
    /// Request list of variable field IDs.
    /// </summary>
    public void SendVariableFieldsReq()
    {
      if (LockWriter())
      {
        // OnVariableFldList clears this flag.
        _waitingForResponse = true;
        remote.SendVariableFieldsReq();
        UnlockWriter();
      }
    }


    /// <summary>
    /// Sends Client command with message type: variable_data_req. The forms of this
    /// method supply the expected parm values as method args.<br /><br />
    ///
    /// This method formats and sends message to client. The message includes a
    /// sequence number. The client response to this message includes the sent
    /// sequence number to ensure that the expected response is received.<br /><br />
    ///
    /// Request box variable details. Specify whether all data or only the changed
    /// data is desired in the response.
    /// </summary>
    public void SendVariableDataReq(string strChangeOnly, IndexList oIndexList)
    {
      if (LockWriter())
      {
        // OnVariableDataResp clears this flag. strChangeOnly is passed through as given and is not
        // checked here.
        _waitingForResponse = true;
        remote.SendVariableDataReq(strChangeOnly, oIndexList);
        UnlockWriter();
      }
    }


    /// <summary>
    /// Sends Client command with message type: cal_list_req. The forms of this
    /// method supply the expected parm values as method args.<br /><br />
    ///
    /// This method formats and sends message to client. The message includes a
    /// sequence number. The client response to this message includes the sent
    /// sequence number to ensure that the expected response is received.<br /><br />
    ///
    /// Request list of available calibration programs.
    /// </summary>
    public void SendCalListReq()
    {
      if (LockWriter())
      {
        // OnCalListResp clears this flag.
        _waitingForResponse = true;
        remote.SendCalListReq();
        UnlockWriter();
      }
    }


    /// <summary>
    /// Sends Client command with message type: cal_exe_req. The forms of this
    /// method supply the expected parm values as method args.<br /><br />
    ///
    /// This method formats and sends message to client. The message includes a
    /// sequence number. The client response to this message includes the sent
    /// sequence number to ensure that the expected response is received.<br /><br />
    ///
    /// Execute calibration program with specified command code, returning a new
    /// configuration parmaters form. User must be in-control.
    /// </summary>
    public void SendCalExeReq(string strName, string strCmd, FormDataType oFormDataType)
    {
      // No reply flag is set, and OnCalExeForm does not clear it.
      if (LockWriter())
      {
        remote.SendCalExeReq(strName, strCmd, oFormDataType);
        UnlockWriter();
      }
    }


    /// <summary>
    /// Sends Client command with message type: cmd_req. The forms of this
    /// method supply the expected parm values as method args.<br /><br />
    ///
    /// This method formats and sends message to client. The message includes a
    /// sequence number. The client response to this message includes the sent
    /// sequence number to ensure that the expected response is received.<br /><br />
    ///
    /// Execute command identified  with a string and a list of name-value elements.
    /// If cmd is set and called repeatedly with the same command code, then values
    /// set in a previous cmd_req message will persist for the duration of the
    /// in-control session unless otherwise modified, or if on_lost is set to ack.
    /// spectrum will always contain the entire string, including commas, as provided
    /// in the req_cmd command line, and pvLength identifies the length in characters
    /// of the entire string. Set explicitly if this is the active command. If not
    /// set explicitly, this is the active command. Send the update_cmd_parm message
    /// to alter a command parameter value.
    /// </summary>
    public void SendCmdReq(string strCmd, CmdParm oCmdParm)
    {
      if (LockWriter())
      {
        remote.SendCmdReq(strCmd, oCmdParm);
        UnlockWriter();
      }
    }


    /// <summary>
    /// Sends Client command with message type: update_cmd_parm. The forms of this
    /// method supply the expected parm values as method args.<br /><br />
    ///
    /// This method formats and sends message to client. The message includes a
    /// sequence number. The client response to this message includes the sent
    /// sequence number to ensure that the expected response is received.<br /><br />
    ///
    /// Update runtime command parameter. Parameter updates persist only for the
    /// duration of an active in-control session. Future calls to req_cmd would
    /// revert the parameter to its default value.
    /// </summary>
    public void SendUpdateCmdParm(string strCmd, string strParm, string strValue)
    {
      if (LockWriter())
      {
        remote.SendUpdateCmdParm(strCmd, strParm, strValue);
        UnlockWriter();
      }
    }


    /// <summary>
    /// Sends Client command with message type: log_req. The forms of this
    /// method supply the expected parm values as method args.<br /><br />
    ///
    /// This method formats and sends message to client. The message includes a
    /// sequence number. The client response to this message includes the sent
    /// sequence number to ensure that the expected response is received.<br /><br />
    ///
    /// Start or stop event logging. User must be in-control.<br /><br />
    ///
    /// Logging levels
    /// "0" sconfig    Send changed configuration information
    /// "1" suser      Send user input information
    /// "2" s1hz       Send 1 Hz state information
    /// "3" sflt       Send changed fault status information
    /// "4" satt       Send changed position data
    /// "5" serr       Send error information
    /// "6" settings   Send timed status information
    /// "7" scycles    Send cycle settings
    /// "8" step       Send step settings
    /// </summary>
    public void SendLogReq(string strLevel)
    {
      // The level codes are listed in the summary above. strLevel is passed through as given.
      if (LockWriter())
      {
        remote.SendLogReq(strLevel);
        UnlockWriter();
      }
    }


    /// <summary>
    /// Sends Client command with message type: data_log_req. The forms of this
    /// method supply the expected parm values as method args.<br /><br />
    ///
    /// This method formats and sends message to client. The message includes a
    /// sequence number. The client response to this message includes the sent
    /// sequence number to ensure that the expected response is received.<br /><br />
    ///
    /// Start or stop data logging at specified sampling rate, where 0 stops logging.
    /// User must be in-control.
    /// </summary>
    public void SendDataLogReq(string strSamplesPerSecond, FieldList oFieldList)
    {
      // A strSamplesPerSecond of "0" stops logging. The value is not parsed here.
      if (LockWriter())
      {
        remote.SendDataLogReq(strSamplesPerSecond, oFieldList);
        UnlockWriter();
      }
    }


    /// <summary>
    /// Sends Client command with message type: config_list_req. The forms of this
    /// method supply the expected parm values as method args.<br /><br />
    ///
    /// This method formats and sends message to client. The message includes a
    /// sequence number. The client response to this message includes the sent
    /// sequence number to ensure that the expected response is received.<br /><br />
    ///
    /// Request list of available configurations.
    /// </summary>
    public void SendConfigListReq()
    {
      if (LockWriter())
      {
        // OnConfigListResp clears this flag.
        _waitingForResponse = true;
        remote.SendConfigListReq();
        UnlockWriter();
      }
    }


    /// <summary>
    /// Sends Client command with message type: config_update. The forms of this
    /// method supply the expected parm values as method args.<br /><br />
    ///
    /// This method formats and sends message to client. The message includes a
    /// sequence number. The client response to this message includes the sent
    /// sequence number to ensure that the expected response is received.<br /><br />
    ///
    /// Acknowledge configuration instance event. The client_type field in this message
    /// is not required but may be added in the future. The only valid data_types
    /// is config_val.
    /// </summary>
    public void SendConfigUpdate(FormDataType oFormDataType)
    {
      if (LockWriter())
      {
        remote.SendConfigUpdate(oFormDataType);
        UnlockWriter();
      }
    }


    /// <summary>
    /// Sends Client command with message type: sat_list_req. The forms of this
    /// method supply the expected parm values as method args.<br /><br />
    ///
    /// This method formats and sends message to client. The message includes a
    /// sequence number. The client response to this message includes the sent
    /// sequence number to ensure that the expected response is received.<br /><br />
    ///
    /// Request satellite observation list.
    /// </summary>
    public void SendSatListReq()
    {
      if (LockWriter())
      {
        // OnSatListResp clears this flag.
        _waitingForResponse = true;
        remote.SendSatListReq();
        UnlockWriter();
      }
    }


    /// <summary>
    /// Sends Client command with message type: sat_list_save. The forms of this
    /// method supply the expected parm values as method args.<br /><br />
    ///
    /// This method formats and sends message to client. The message includes a
    /// sequence number. The client response to this message includes the sent
    /// sequence number to ensure that the expected response is received.<br /><br />
    ///
    /// Add satellite entries to existing list. Set active flag to true to add entries
    /// to active satellite list.
    /// </summary>
    public void SendSatListSave(SatEntryList oSatEntryList)
    {
      if (LockWriter())
      {
        remote.SendSatListSave(oSatEntryList);
        UnlockWriter();
      }
    }


    /// <summary>
    /// Sends Client command with message type: put_config_file. The forms of this
    /// method supply the expected parm values as method args.<br /><br />
    ///
    /// This method formats and sends message to client. The message includes a
    /// sequence number. The client response to this message includes the sent
    /// sequence number to ensure that the expected response is received.<br /><br />
    ///
    /// Upload configuration file parameters.
    /// </summary>
    public void SendPutConfigFile(string strConfigType, DraledorConfigFile oConfigFile)
    {
      if (LockWriter())
      {
        remote.SendPutConfigFile(strConfigType, oConfigFile);
        UnlockWriter();
      }
    }


    /// <summary>
    /// Sends Client command with message type: get_config_file. The forms of this
    /// method supply the expected parm values as method args.<br /><br />
    ///
    /// This method formats and sends message to client. The message includes a
    /// sequence number. The client response to this message includes the sent
    /// sequence number to ensure that the expected response is received.<br /><br />
    ///
    /// Send configuration file parameters.
    /// </summary>
    public void SendGetConfigFile(string strConfigType)
    {
      // No reply flag is set, and OnConfigFileResp does not clear it.
      if (LockWriter())
      {
        remote.SendGetConfigFile(strConfigType);
        UnlockWriter();
      }
    }


    /// <summary>
    /// Sends Client command with message type: alarm_req. The forms of this
    /// method supply the expected parm values as method args.<br /><br />
    ///
    /// This method formats and sends message to client. The message includes a
    /// sequence number. The client response to this message includes the sent
    /// sequence number to ensure that the expected response is received.<br /><br />
    ///
    /// Request list of available alarms. Use connect_poll settings to request
    /// updates of alarm status information.
    /// </summary>
    public void SendAlarmReq()
    {
      // No reply flag is set, and OnAlarmResp leaves it alone.
      if (LockWriter())
      {
        remote.SendAlarmReq();
        UnlockWriter();
      }
    }


    /// <summary>
    /// Sends Client command with message type: spec_alarm_req. The forms of this
    /// method supply the expected parm values as method args.<br /><br />
    ///
    /// This method formats and sends message to client. The message includes a
    /// sequence number. The client response to this message includes the sent
    /// sequence number to ensure that the expected response is received.<br /><br />
    ///
    /// Request specified alarm details.
    /// </summary>
    public void SendSpecAlarmReq(string strName)
    {
      if (LockWriter())
      {
        // OnSpecAlarmResp clears this flag.
        _waitingForResponse = true;
        remote.SendSpecAlarmReq(strName);
        UnlockWriter();
      }
    }


    /// <summary>
    /// Sends Client command with message type: layout_req. The forms of this
    /// method supply the expected parm values as method args.<br /><br />
    ///
    /// This method formats and sends message to client. The message includes a
    /// sequence number. The client response to this message includes the sent
    /// sequence number to ensure that the expected response is received.<br /><br />
    ///
    /// Request panel layout data box variables.
    /// </summary>
    public void SendLayoutReq()
    {
      if (LockWriter())
      {
        // OnLayoutResp clears this flag.
        _waitingForResponse = true;
        remote.SendLayoutReq();
        UnlockWriter();
      }
    }


    /// <summary>
    /// Sends Client command with message type: layout_save. The forms of this
    /// method supply the expected parm values as method args.<br /><br />
    ///
    /// This method formats and sends message to client. The message includes a
    /// sequence number. The client response to this message includes the sent
    /// sequence number to ensure that the expected response is received.<br /><br />
    ///
    /// Save panel layout data.
    /// </summary>
    public void SendLayoutSave(Layout oLayout)
    {
      if (LockWriter())
      {
        remote.SendLayoutSave(oLayout);
        UnlockWriter();
      }
    }


    /// <summary>
    /// Sends Client command with message type: auto_config_req. The forms of this
    /// method supply the expected parm values as method args.<br /><br />
    ///
    /// This method formats and sends message to client. The message includes a
    /// sequence number. The client response to this message includes the sent
    /// sequence number to ensure that the expected response is received.<br /><br />
    ///
    /// Request auto configuration data.
    /// </summary>
    public void SendAutoConfigReq()
    {
      if (LockWriter())
      {
        // OnAutoConfigResp clears this flag.
        _waitingForResponse = true;
        remote.SendAutoConfigReq();
        UnlockWriter();
      }
    }


    /// <summary>
    /// Sends Client command with message type: auto_config_save. The forms of this
    /// method supply the expected parm values as method args.<br /><br />
    ///
    /// This method formats and sends message to client. The message includes a
    /// sequence number. The client response to this message includes the sent
    /// sequence number to ensure that the expected response is received.<br /><br />
    ///
    /// Edit auto configuration data.
    /// </summary>
    public void SendAutoConfigSave(AutoConfigFile oAutoConfigFile)
    {
      if (LockWriter())
      {
        remote.SendAutoConfigSave(oAutoConfigFile);
        UnlockWriter();
      }
    }


    /// <summary>
    /// Sends Client command with message type: config_set_req. The forms of this
    /// method supply the expected parm values as method args.<br /><br />
    ///
    /// This method formats and sends message to client. The message includes a
    /// sequence number. The client response to this message includes the sent
    /// sequence number to ensure that the expected response is received.<br /><br />
    ///
    /// Request configuration set data.
    /// </summary>
    public void SendConfigSetReq()
    {
      if (LockWriter())
      {
        // OnConfigSetResp clears this flag.
        _waitingForResponse = true;
        remote.SendConfigSetReq();
        UnlockWriter();
      }
    }


    /// <summary>
    /// Sends Client command with message type: config_set_save. The forms of this
    /// method supply the expected parm values as method args.<br /><br />
    ///
    /// This method formats and sends message to client. The message includes a
    /// sequence number. The client response to this message includes the sent
    /// sequence number to ensure that the expected response is received.<br /><br />
    ///
    /// Edit configuration set.
    /// </summary>
    public void SendConfigSetSave(ConfigSetFile oConfigSetFile)
    {
      if (LockWriter())
      {
        remote.SendConfigSetSave(oConfigSetFile);
        UnlockWriter();
      }
    }


    /// <summary>
    /// Sends Client command with message type: sig_config_set_req. The forms of this
    /// method supply the expected parm values as method args.<br /><br />
    ///
    /// This method formats and sends message to client. The message includes a
    /// sequence number. The client response to this message includes the sent
    /// sequence number to ensure that the expected response is received.<br /><br />
    ///
    /// Request signal configuration set data.
    /// </summary>
    public void SendSigConfigSetReq()
    {
      if (LockWriter())
      {
        // OnSigConfigSetResp clears this flag.
        _waitingForResponse = true;
        remote.SendSigConfigSetReq();
        UnlockWriter();
      }
    }


    /// <summary>
    /// Sends Client command with message type: sig_config_set_save. The forms of this
    /// method supply the expected parm values as method args.<br /><br />
    ///
    /// This method formats and sends message to client. The message includes a
    /// sequence number. The client response to this message includes the sent
    /// sequence number to ensure that the expected response is received.<br /><br />
    ///
    /// Edit signal configuration set.
    /// </summary>
    public void SendSigConfigSetSave(ConfigSetFile oConfigSetFile)
    {
      if (LockWriter())
      {
        remote.SendSigConfigSetSave(oConfigSetFile);
        UnlockWriter();
      }
    }


    /// <summary>
    /// Sends Client command with message type: config_set_select. The forms of this
    /// method supply the expected parm values as method args.<br /><br />
    ///
    /// This method formats and sends message to client. The message includes a
    /// sequence number. The client response to this message includes the sent
    /// sequence number to ensure that the expected response is received.<br /><br />
    ///
    /// Change active configuration set.
    /// </summary>
    public void SendConfigSetSelect(string strName)
    {
      if (LockWriter())
      {
        remote.SendConfigSetSelect(strName);
        UnlockWriter();
      }
    }


    /// <summary>
    /// Sends Client command with message type: module_list_req. The forms of this
    /// method supply the expected parm values as method args.<br /><br />
    ///
    /// This method formats and sends message to client. The message includes a
    /// sequence number. The client response to this message includes the sent
    /// sequence number to ensure that the expected response is received.<br /><br />
    ///
    /// Request list of available user-defined modules. One of these user-defined
    /// modules may be the default module.
    /// </summary>
    public void SendModuleListReq()
    {
      if (LockWriter())
      {
        // OnModuleListResp clears this flag.
        _waitingForResponse = true;
        remote.SendModuleListReq();
        UnlockWriter();
      }
    }


    /// <summary>
    /// Sends Client command with message type: request_broadcast. The forms of this
    /// method supply the expected parm values as method args.<br /><br />
    ///
    /// This method formats and sends message to client. The message includes a
    /// sequence number. The client response to this message includes the sent
    /// sequence number to ensure that the expected response is received.<br /><br />
    ///
    /// Request server to generate and send broadcast messages containing selected
    /// or all data frame items at specified intervals.
    /// </summary>
    public void SendRequestBroadcast(string strInterval, string strChangeOnly, StatusFldReqList oStatusFldReqList)
    {
      if (LockWriter())
      {
        remote.SendRequestBroadcast(strInterval, strChangeOnly, oStatusFldReqList);
        UnlockWriter();
      }
    }


    /// <summary>
    /// Sends Client command with message type: set_time. The forms of this
    /// method supply the expected parm values as method args.<br /><br />
    ///
    /// This method formats and sends message to client. The message includes a
    /// sequence number. The client response to this message includes the sent
    /// sequence number to ensure that the expected response is received.<br /><br />
    ///
    /// Set date and time.
    /// </summary>
    public void SendSetTime(string strDate, string strTime, string strTimeS, string strDraledorTimeS)
    {
      if (LockWriter())
      {
        remote.SendSetTime(strDate, strTime, strTimeS, strDraledorTimeS);
        UnlockWriter();
      }
    }


    /// <summary>
    /// Sends Client command with message type: echo_time. The forms of this
    /// method supply the expected parm values as method args.<br /><br />
    ///
    /// This method formats and sends message to client. The message includes a
    /// sequence number. The client response to this message includes the sent
    /// sequence number to ensure that the expected response is received.<br /><br />
    ///
    /// Request date and time.
    /// </summary>
    public void SendEchoTime(string strDate, string strTime, string strTimeS)
    {
      if (LockWriter())
      {
        // OnTimeResp clears this flag.
        _waitingForResponse = true;
        remote.SendEchoTime(strDate, strTime, strTimeS);
        UnlockWriter();
      }
    }


    /// <summary>
    /// Sends Client command with message type: send_module_data. The forms of this
    /// method supply the expected parm values as method args.<br /><br />
    ///
    /// This method formats and sends message to client. The message includes a
    /// sequence number. The client response to this message includes the sent
    /// sequence number to ensure that the expected response is received.<br /><br />
    ///
    /// Send data defined for a user-defined module.
    /// </summary>
    public void SendSendModuleData(string strModule, string strParamA, string strParamB, string strParamC, string strParamD, ModuleDataList oModuleDataList)
    {
      if (LockWriter())
      {
        remote.SendSendModuleData(strModule, strParamA, strParamB, strParamC, strParamD, oModuleDataList);
        UnlockWriter();
      }
    }


    /// <summary>
    /// Sends Client command with message type: user_list_req. The forms of this
    /// method supply the expected parm values as method args.<br /><br />
    ///
    /// This method formats and sends message to client. The message includes a
    /// sequence number. The client response to this message includes the sent
    /// sequence number to ensure that the expected response is received.<br /><br />
    ///
    /// Request list of active user logins. Requires access level 10 (admin).
    /// </summary>
    public void SendUserListReq()
    {
      if (LockWriter())
      {
        // OnUserListResp clears this flag.
        _waitingForResponse = true;
        remote.SendUserListReq();
        UnlockWriter();
      }
    }


    /// <summary>
    /// Sends Client command with message type: set_version. The forms of this
    /// method supply the expected parm values as method args.<br /><br />
    ///
    /// This method formats and sends message to client. The message includes a
    /// sequence number. The client response to this message includes the sent
    /// sequence number to ensure that the expected response is received.<br /><br />
    ///
    /// This message is used to notify this client of the version number used by
    /// the delivered client software.
    /// </summary>
    public void SendSetVersion(string strVersion)
    {
      if (LockWriter())
      {
        remote.SendSetVersion(strVersion);
        UnlockWriter();
      }
    }


    /// <summary>
    /// Sends Client command with message type: prompt_resp. The forms of this
    /// method supply the expected parm values as method args.<br /><br />
    ///
    /// This method formats and sends message to client. The message includes a
    /// sequence number. The client response to this message includes the sent
    /// sequence number to ensure that the expected response is received.<br /><br />
    ///
    /// Respond to a prompt message. Includes prompt_id of the prompt message, type
    /// "text" if the return value is in the value field of this message, or "file
    /// name" field if the prompt_resp is being sent as a result of the user browsing
    /// for a filename.
    /// </summary>
    public void SendPromptResp(string strPromptId, string strType, string strValue)
    {
      // strPromptId ties this reply to the PromptUser message being answered.
      if (LockWriter())
      {
        remote.SendPromptResp(strPromptId, strType, strValue);
        UnlockWriter();
      }
    }



		/// <summary>
		/// The Remote class handles the specific responses for the DRALEDORRemProt client.
		/// </summary>
		protected class Remote : DRALEDORRemProtClient
		{
			/// <summary> Holds a callback object for raising events. </summary>
			private DRALEDORRemProtConnection2 connection;

			/// <summary> If true close connection. </summary>
			private bool stop;

			/// <summary> Thread to connect to remote system. </summary>
			private Thread connectThread;

			/// <summary> The target address. </summary>
			private string ipAddress;


			/// <summary> Gets or sets the ip address. </summary>
			public string IPAddress
			{
				get 
				{ 
					return ipAddress;
				}
				set
				{
					// Closing drops the current link. The background loop then finds it down and
					// reopens it on a later pass, using the ipAddress assigned on the next line.
					// Nothing else makes a new address take effect on a running connection.
					Close();
					ipAddress = value;
				}
			}


			///
			/// <summary>
			/// Connect to the designated target address. 
			/// </summary>
			///
			/// <param name="parent">
			/// The parent DRALEDORRemProtConnection2 object. Used as a callback to
			/// raise events.
			/// </param>
			/// <param name="address">
			/// The target address. 
			/// </param>
			///
			public void Connect(DRALEDORRemProtConnection2 parent, string address)
			{
				// stop must be cleared before the thread starts, or Run would leave its loop at
				// once.
				stop = false;
				// connection must be set before the thread starts, because Run and every response
				// callback call through it.
				connection = parent;
				ipAddress = address;
				// Each Connect starts a new thread. Start builds a fresh Remote for every
				// connection, so each Remote runs exactly one loop.
				connectThread = new Thread(new ThreadStart(Run));
				connectThread.Start();
			}


			///
			/// <summary>
			/// Stop this thread and close the connection.
			/// </summary>
			///
			public void Stop()
			{
				// Order matters. stop is set first, and the pause gives the loop time to see it
				// before Close runs. If Close ran first, a loop still running would find the link
				// down and call Open again.
				stop = true;
				// This blocks the caller of DRALEDORRemProtConnection2.Stop for half a second. The
				// pause covers one 250 ms tick sleep, but it does not wait for a slow Open call to
				// return. The thread itself is not joined.
				Thread.Sleep(500);
				Close();
			}


			///
			/// <summary>
			/// Main thread loop. Continue looping while stop false. Whenever the
			/// connection is open, call the OnConnectTick callback method. Whenever
			/// the connection is not open, call the OnConnect callback method and then
			/// try to open the connection.
			/// </summary>
			///
			public void Run()
			{
				// The first connection attempt comes no sooner than two seconds after Connect.
				// During that pause no ConnectStatusEvent or ConnectTickEvent is raised, so
				// handlers attached right after Start still see the first "Waiting".
				Thread.Sleep(2000);
			
				// stop is read once per pass. A stop request therefore takes effect only after the
				// current tick sleep or Open call returns. There is no pause in the not-open
				// branch, so the rate of retries depends entirely on how long Open takes to return
				// false.
				while(!stop)
				{
					if (IsOpen())
					{
						// This loop runs on connectThread, not on the thread that called Start.
						// ConnectTickEvent and ConnectStatusEvent handlers therefore run on
						// connectThread and must marshal any UI work themselves.
						connection.OnConnectTick();
						// While the link is open, ticks arrive about four times a second: every
						// 250 ms plus the time the handlers take.
						Thread.Sleep(250);
					}
					else
					{
						// This is raised before every attempt, including each retry after a failed
						// Open, so a handler may see "Waiting" many times in a row. OnConnect also
						// clears the in/out flags (the transmit flag only while no send holds the
						// writer). A reconnect after the server drops the link therefore starts
						// with no pending response.
						connection.OnConnect("Waiting");

						if (Open(ipAddress) == true)
						{
							// "Connected" follows only a successful Open. The next pass finds the
							// link open and switches to ticks.
							connection.OnConnect("Connected");
						}
					}
				}
			}


			///
			/// <summary>
			/// Callback notifying of received message. Calls parent OnGraphResp
			/// callback method.
			/// </summary>
			///
			/// <param name="oData">
			/// The received message.
			/// </param>
			///
			protected override void OnGraphResp(GraphResp oData) { connection.OnGraphResp(oData); }


			///
			/// <summary>
			/// Callback notifying of received message. Calls parent OnLoginResponse
			/// callback method.
			/// </summary>
			///
			/// <param name="oData">
			/// The received message.
			/// </param>
			///
			protected override void OnLoginResponse(LoginResponse oData) { connection.OnLoginResponse(oData); }


			///
			/// <summary>
			/// Callback notifying of received message. Calls parent OnProcResp
			/// callback method.
			/// </summary>
			///
			/// <param name="oData">
			/// The received message.
			/// </param>
			///
			protected override void OnProcResp(ProcResp oData) { connection.OnProcResp(oData); }


			///
			/// <summary>
			/// Callback notifying of received message. Calls parent OnVersionResp
			/// callback method.
			/// </summary>
			///
			/// <param name="oData">
			/// The received message.
			/// </param>
			///
			protected override void OnVersionResp(VersionResp oData) { connection.OnVersionResp(oData); }


			///
			/// <summary>
			/// Callback notifying of received message. Calls parent OnStatusFldList
			/// callback method.
			/// </summary>
			///
			/// <param name="oData">
			/// The received message.
			/// </param>
			///
			protected override void OnStatusFldList(StatusFldList oData) { connection.OnStatusFldList(oData); }


			///
			/// <summary>
			/// Callback notifying of received message. Calls parent OnStatusDataResp
			/// callback method.
			/// </summary>
			///
			/// <param name="oData">
			/// The received message.
			/// </param>
			///
			protected override void OnStatusDataResp(StatusDataResp oData) { connection.OnStatusDataResp(oData); }


			///
			/// <summary>
			/// Callback notifying of received message. Calls parent OnVariableFldList
			/// callback method.
			/// </summary>
			///
			/// <param name="oData">
			/// The received message.
			/// </param>
			///
			protected override void OnVariableFldList(VariableFldList oData) { connection.OnVariableFldList(oData); }


			///
			/// <summary>
			/// Callback notifying of received message. Calls parent OnVariableDataResp
			/// callback method.
			/// </summary>
			///
			/// <param name="oData">
			/// The received message.
			/// </param>
			///
			protected override void OnVariableDataResp(VariableDataResp oData) { connection.OnVariableDataResp(oData); }


			///
			/// <summary>
			/// Callback notifying of received message. Calls parent OnCalListResp
			/// callback method.
			/// </summary>
			///
			/// <param name="oData">
			/// The received message.
			/// </param>
			///
			protected override void OnCalListResp(CalListResp oData) { connection.OnCalListResp(oData); }


			///
			/// <summary>
			/// Callback notifying of received message. Calls parent OnCalExeForm
			/// callback method.
			/// </summary>
			///
			/// <param name="oData">
			/// The received message.
			/// </param>
			///
			protected override void OnCalExeForm(CalExeForm oData) { connection.OnCalExeForm(oData); }


			///
			/// <summary>
			/// Callback notifying of received message. Calls parent OnCmdResp
			/// callback method.
			/// </summary>
			///
			/// <param name="oData">
			/// The received message.
			/// </param>
			///
			protected override void OnCmdResp(CmdResp oData) { connection.OnCmdResp(oData); }


			///
			/// <summary>
			/// Callback notifying of received message. Calls parent OnLogResp
			/// callback method.
			/// </summary>
			///
			/// <param name="oData">
			/// The received message.
			/// </param>
			///
			protected override void OnLogResp(LogResp oData) { connection.OnLogResp(oData); }


			///
			/// <summary>
			/// Callback notifying of received message. Calls parent OnDataLogResp
			/// callback method.
			/// </summary>
			///
			/// <param name="oData">
			/// The received message.
			/// </param>
			///
			protected override void OnDataLogResp(DataLogResp oData) { connection.OnDataLogResp(oData); }


			///
			/// <summary>
			/// Callback notifying of received message. Calls parent OnConfigListResp
			/// callback method.
			/// </summary>
			///
			/// <param name="oData">
			/// The received message.
			/// </param>
			///
			protected override void OnConfigListResp(ConfigListResp oData) { connection.OnConfigListResp(oData); }


			///
			/// <summary>
			/// Callback notifying of received message. Calls parent OnConfigChanged
			/// callback method.
			/// </summary>
			///
			/// <param name="oData">
			/// The received message.
			/// </param>
			///
			protected override void OnConfigChanged(ConfigChanged oData) { connection.OnConfigChanged(oData); }


			///
			/// <summary>
			/// Callback notifying of received message. Calls parent OnSatListResp
			/// callback method.
			/// </summary>
			///
			/// <param name="oData">
			/// The received message.
			/// </param>
			///
			protected override void OnSatListResp(SatListResp oData) { connection.OnSatListResp(oData); }


			///
			/// <summary>
			/// Callback notifying of received message. Calls parent OnConfigFileResp
			/// callback method.
			/// </summary>
			///
			/// <param name="oData">
			/// The received message.
			/// </param>
			///
			protected override void OnConfigFileResp(ConfigFileResp oData) { connection.OnConfigFileResp(oData); }


			///
			/// <summary>
			/// Callback notifying of received message. Calls parent OnAlarmResp
			/// callback method.
			/// </summary>
			///
			/// <param name="oData">
			/// The received message.
			/// </param>
			///
			protected override void OnAlarmResp(AlarmResp oData) { connection.OnAlarmResp(oData); }


			///
			/// <summary>
			/// Callback notifying of received message. Calls parent OnSpecAlarmResp
			/// callback method.
			/// </summary>
			///
			/// <param name="oData">
			/// The received message.
			/// </param>
			///
			protected override void OnSpecAlarmResp(SpecAlarmResp oData) { connection.OnSpecAlarmResp(oData); }


			///
			/// <summary>
			/// Callback notifying of received message. Calls parent OnLayoutResp
			/// callback method.
			/// </summary>
			///
			/// <param name="oData">
			/// The received message.
			/// </param>
			///
			protected override void OnLayoutResp(LayoutResp oData) { connection.OnLayoutResp(oData); }


			///
			/// <summary>
			/// Callback notifying of received message. Calls parent OnAutoConfigResp
			/// callback method.
			/// </summary>
			///
			/// <param name="oData">
			/// The received message.
			/// </param>
			///
			protected override void OnAutoConfigResp(AutoConfigResp oData) { connection.OnAutoConfigResp(oData); }


			///
			/// <summary>
			/// Callback notifying of received message. Calls parent OnConfigSetResp
			/// callback method.
			/// </summary>
			///
			/// <param name="oData">
			/// The received message.
			/// </param>
			///
			protected override void OnConfigSetResp(ConfigSetResp oData) { connection.OnConfigSetResp(oData); }


			///
			/// <summary>
			/// Callback notifying of received message. Calls parent OnSigConfigSetResp
			/// callback method.
			/// </summary>
			///
			/// <param name="oData">
			/// The received message.
			/// </param>
			///
			protected override void OnSigConfigSetResp(SigConfigSetResp oData) { connection.OnSigConfigSetResp(oData); }


			///
			/// <summary>
			/// Callback notifying of received message. Calls parent OnModuleListResp
			/// callback method.
			/// </summary>
			///
			/// <param name="oData">
			/// The received message.
			/// </param>
			///
			protected override void OnModuleListResp(ModuleListResp oData) { connection.OnModuleListResp(oData); }


			///
			/// <summary>
			/// Callback notifying of received message. Calls parent OnBroadcastResp
			/// callback method.
			/// </summary>
			///
			/// <param name="oData">
			/// The received message.
			/// </param>
			///
			protected override void OnBroadcastResp(BroadcastResp oData) { connection.OnBroadcastResp(oData); }


			///
			/// <summary>
			/// Callback notifying of received message. Calls parent OnTimeResp
			/// callback method.
			/// </summary>
			///
			/// <param name="oData">
			/// The received message.
			/// </param>
			///
			protected override void OnTimeResp(TimeResp oData) { connection.OnTimeResp(oData); }


			///
			/// <summary>
			/// Callback notifying of received message. Calls parent OnModuleResp
			/// callback method.
			/// </summary>
			///
			/// <param name="oData">
			/// The received message.
			/// </param>
			///
			protected override void OnModuleResp(ModuleResp oData) { connection.OnModuleResp(oData); }


			///
			/// <summary>
			/// Callback notifying of received message. Calls parent OnUserListResp
			/// callback method.
			/// </summary>
			///
			/// <param name="oData">
			/// The received message.
			/// </param>
			///
			protected override void OnUserListResp(UserListResp oData) { connection.OnUserListResp(oData); }


			///
			/// <summary>
			/// Callback notifying of received message. Calls parent OnPromptUser
			/// callback method.
			/// </summary>
			///
			/// <param name="oData">
			/// The received message.
			/// </param>
			///
			protected override void OnPromptUser(PromptUser oData) { connection.OnPromptUser(oData); }


			///
			/// <summary>
			/// Callback notifying of received message. Calls parent OnPromptClose
			/// callback method.
			/// </summary>
			///
			/// <param name="oData">
			/// The received message.
			/// </param>
			///
			protected override void OnPromptClose(PromptClose oData) { connection.OnPromptClose(oData); }
		}
	}
}
