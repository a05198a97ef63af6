using System;
using System.Runtime.InteropServices;

using Selriren.DRALEDOR.DRALEDORRemProtSrv;



namespace Selriren.DRALEDOR.DRALEDORRemProtCli
{
	// NOTE : Do not delete .Equals lines. Fix for .NET CF bugs.
	// Static:  behave differently in the CF than in non-CF.

	/**
	 * The DRALEDORRemote class implements the DRALEDOR Remote Protocol Version 1.
	 *	This is simply a wrapper around the DRALEDORRemProtConnection2 class.
	 *	To use the DRALEDORRemote class
	 *	<P>
	 *	1. Create an instance of the DRALEDORRemote object<BR>
	 *	2. call Connect(lpHost, port) to start the Connection process. 
	 *		Lphost, port are the system and port of the serial -> IP converter that the controller is connected to.
	 *		Also if port is -1 it looks up the port to use.
	 *	3. call SendLogin to complete Connection process.
	 *	4. Make any necessary calls, and wait for events<br>
	 *	5. call Disconnect when done
	 */

	/**
	 * DRALEDORRemote wraps the DRALEDORRemProtConnection2 class
	 */
	public class DRALEDORRemote : DRALEDORRemProtConnection2
	{
		// Connection State
		public enum DRALEDORState
		{
			WaitingConnect = 0,	// have not connected to a controller, trying to connect
			NeedData = 1, 		// Have Connected, don't have data
			WaitLogin = 2,		// Connected and Have Sent Logged In, Not Logged In yet
		}
		/// <summary>
		/// Current and previous tick's state; OnConnectTick compares them to count how many ticks
		/// the state has held.
		/// </summary>
		DRALEDORState currentState = DRALEDORState.WaitingConnect;
		DRALEDORState lastState = DRALEDORState.WaitingConnect;
		int timeAtState = 0;
		IndexList variableIndexList = null;
		/// <summary>
		/// Guards variableIndexList, which BuildVariableRequests replaces while OnConnectTick reads
		/// it for the poll request.
		/// </summary>
		private System.Threading.Mutex indexMutex = new System.Threading.Mutex();//protects variableindexlist
		string requestedUser = null;
		string currentUser = null;
		bool dataRecievedOnce = false;
    bool _hasConfig;
    public bool satListCheck;
    public bool configSaveCheck;
    public bool configSetSaveCheck;
    
		bool _hasStatusFields;
		bool _hasVariableFields;
		bool _hasSatList;
		bool _hasCalList;
		bool _hasAlarms;
		bool _sentVersion;

		public VariableDataSource dataSource = null;
		private ConfigurationCollection controllerConfig = null;

		public DRALEDORRemote()
		{
			dataRecievedOnce = false;
			dataSource = new VariableDataSource(this);
			controllerConfig = new ConfigurationCollection();
			ClearStates(true);
		}

		public string CurrentUser
		{
			get { return currentUser; }
		}

		public ConfigurationCollection ControllerConfig
		{
			get { return controllerConfig; }
		}


		public bool HasData
		{
			get { return dataRecievedOnce; }
		}

		/// <summary>
		/// On "Connected" all load flags, including the satellite list, are cleared so the NeedData
		/// sequence starts over; any other status drops back to WaitingConnect.
		/// </summary>
		protected override void OnConnect(string status)
		{
			requestedUser = "";
			currentUser = "";
			if( status.Equals("Connected") )
			{
				ClearStates(true); //probably doesn't need to clear "Has..."'s..  Maybe versioninfo though.
				dataRecievedOnce = false;
				currentState = DRALEDORState.NeedData;
			}
			else
			{
				currentState = DRALEDORState.WaitingConnect;
				lastState = DRALEDORState.WaitingConnect;
			}
			base.OnConnect(status);
		}
		
    // add event to enforce alarm logic
    public event System.EventHandler AlarmRefreshEvent;
    public event Selriren.DRALEDOR.DRALEDORRemProtCli.RequestFieldListEventHandler requestFieldListEvent;

    /// <summary>
    /// Hides the base method so listeners hear of the alarm refresh before the request goes out.
    /// </summary>
    private void SendAlarmReq()
    {
      if (AlarmRefreshEvent != null)
      {
        AlarmRefreshEvent(null, null);
      }
      base.SendAlarmReq();
    }

		/// <summary>
		/// clearAll=false keeps the satellite list, so a fresh login reloads everything but it;
		/// only OnConnect and the constructor pass true.
		/// </summary>
		private void ClearStates(bool clearAll)
		{
			_sentVersion = false;
			_hasConfig = false;
			_hasStatusFields = false;
			_hasVariableFields = false;
			if(clearAll) _hasSatList = false;
			_hasCalList = false;
			_hasAlarms = false;
		}
		/**
		 *	Overide for doing your own stuff.
		 *	make sure to call base (for the event handlers to get called)
		 */
		///OnConnectTick we want to do the requests
		protected override void OnConnectTick()
		{
			// timeAtState counts ticks spent in the same state; it resets to 0 on the first tick
			// after a change.
			if(lastState == currentState)
			{
				timeAtState ++;
			}
			else
			{
				timeAtState = 0;
			}

			if(timeAtState > 100)
			{
				// we are stuck in a state? get out?
				// this may be check by someone else, to see if the process has broke?
			}

			// Only one request is in flight at a time, so each tick sends at most one load
			// request.
			if(!IsTransmitting && !IsWaitingForResponse)
			{
				switch(currentState)
				{
					case DRALEDORState.WaitLogin:
						// With no login reply after about 40 ticks in WaitLogin, fall back to
						// WaitingConnect.
						if(timeAtState > 40)
						{
							currentState = DRALEDORState.WaitingConnect;
						}
						break;

					case DRALEDORState.NeedData:
						// The version is sent once per cycle, in the same tick as the first load
						// request.
						if(!_sentVersion)
						{
							_sentVersion = true;
							SendSetVersion(base.remote.Version);
						}
						// Loads run in a fixed order: config, status fields, variable fields,
						// satellites, calibrations, alarms. Each flag is set by its response
						// handler, so a lost reply re-sends the same request on a later tick.
						if(!_hasConfig)
						{
							SendConfigListReq();
						}
	  				else if(!_hasStatusFields)
						{
							SendStatusFieldsReq();
						}
						else if(!_hasVariableFields)
						{
              dataRecievedOnce = false;
							SendVariableFieldsReq();
						}
						else if(!_hasSatList)
						{
							SendSatListReq();
						}
						else if(!_hasCalList)
						{
							SendCalListReq();
						}
						else if(!_hasAlarms)
						{
							// Alarms are marked as had when requested, not on reply, so they are
							// asked for once per cycle.
							_hasAlarms = true;
              SendAlarmReq();
						}
						else
						{
							// Once all lists are loaded, every free tick polls live data for the
							// indices built in BuildVariableRequests.
							indexMutex.WaitOne();
				  		SendVariableDataReq("1", variableIndexList);
							indexMutex.ReleaseMutex();
						}
						break;

					case DRALEDORState.WaitingConnect:
            dataRecievedOnce = false;
						break;
				}
			}
			lastState = currentState;
			base.OnConnectTick();
		}

		/// <summary>
		/// Rebuilds the poll list from variables the user wants updated; a ControllerIndex of 0 or
		/// below is left out, so an empty list is possible.
		/// </summary>
		public void BuildVariableRequests()
		{
			indexMutex.WaitOne();
			
			variableIndexList = new IndexList();

			try
			{
				foreach(ControllerVariable m_Var in dataSource)
				{
					if(m_Var.UserRequestUpdates)
					{
						if(m_Var.ControllerIndex > 0)
						{
							variableIndexList.createIndex(true).Value = m_Var.ControllerIndex;
						}
						else
						{
							System.Console.WriteLine("Trying to send bad val! " + m_Var.VariableName);
						}
					}
				}
			}catch(Exception e)
			{
				System.Console.WriteLine("Exception Occured in BuildVariableRequests - " + e.Message);
			}
			indexMutex.ReleaseMutex();
		}

		public void SendLogin(string strUserid, string strPassword)
		{
			// Sets WaitLogin before sending so the tick loop stops polling and starts the login
			// timeout.
			currentState = DRALEDORState.WaitLogin;
			ClearStates(false);
			requestedUser = strUserid;
			base.SendLogin(strUserid, strPassword);
		}

		protected override void OnLoginResponse(LoginResponse oData)
		{
			if( oData.m_Command.toString().Equals("login") )
			{
				// An empty message means the login succeeded; on either outcome the lists are
				// reloaded under the new session.
				if(oData.m_Message.toString().Length == 0)
				{
					currentUser = requestedUser;
				}
				else
				{
					currentUser = "";
				}
				ClearStates(false);
				currentState = DRALEDORState.NeedData;
			}
			base.OnLoginResponse(oData);
		}

		protected override void OnSatListResp(SatListResp oData)
		{
			_hasSatList = true;
			base.OnSatListResp(oData);
		}
		protected override void OnCalListResp(CalListResp oData)
		{
			_hasCalList = true;
			base.OnCalListResp(oData);
		}
		protected override void OnStatusFldList(StatusFldList oData)
		{
      _hasStatusFields = true;
			base.OnStatusFldList(oData);
		}

		protected override void OnConfigListResp(ConfigListResp oData)
		{
			_hasConfig = true;
			// set the config data here
			controllerConfig.SetData(oData);
			base.OnConfigListResp(oData);
		}
    
    /// <summary>
    /// The poll list is rebuilt only after the data source holds the new variable list, since it
    /// reads from it.
    /// </summary>
    protected override void OnVariableFldList(VariableFldList oData)
		{
			_hasVariableFields = true;
			dataSource.SetVariableList(oData);
			BuildVariableRequests();
			base.OnVariableFldList(oData);
      if (requestFieldListEvent != null)
      {
        requestFieldListEvent(this,null);
      }
		}
		protected override void OnVariableDataResp(VariableDataResp oData)
		{
			base.OnVariableDataResp(oData);
			dataSource.UpdateData(oData);
			dataRecievedOnce = true;
		}

		protected override void OnConfigChanged(ConfigChanged oData)
		{
			base.OnConfigChanged(oData);
			// update the ControllerConfig list with this new value.
			if(oData != null)
			{
				controllerConfig.UpdateItemData(oData.m_Name.getValue(), oData.m_Value.getValue());
			}
		}
	}
}
