/*
 * Runs the client end of an XML message exchange over one TCP connection. Open connects, wraps the
 * socket stream in an XML reader and writer, sends an opening tag, and starts a background thread
 * running Parse. Parse matches each known element of the server's stream by name, has a message
 * object of that kind read itself, and hands it to a virtual On hook that is empty unless
 * overridden. Each Send method fills a request object, prints it to the shared writer and flushes,
 * logging and closing on any exception. Close writes the closing tag and closes the socket, and
 * the parser thread calls it when reading on its own connection stops.
 */
using System;
using System.Xml;
using System.Net.Sockets;
using System.IO;
using Selriren.DRALEDOR.DRALEDORRemProtSrv;

namespace Selriren.DRALEDOR.DRALEDORRemProtCli
{
	/// <summary>
	/// The DRALEDOR Remote Protocol Client Class
	/// </summary>
    public class DRALEDORRemProtClient : DRALEDORRemProt
	{
        /// <summary>
        /// Port that the one-argument Open connects to; any other port goes through Open(String,
        /// Int32).
        /// </summary>
        public const int defIpPort = 5011;
        /// <summary>
        /// Reader over clientStream, replaced by every Open and consumed by the parser thread that
        /// Open starts.
        /// </summary>
        private XmlTextReader xmlReader = null;
        /// <summary>
        /// Writer over the same clientStream as the reader; every Send method and Close write
        /// through it. It stays null until Open has connected.
        /// </summary>
        private XmlTextWriter xmlWriter = null;
        /// <summary>
        /// Current connection. IsOpen and Close test it, and the parser thread compares it with the
        /// copy it captured to learn whether Open has since replaced it. Close does not set it back
        /// to null, so afterwards IsOpen depends on the Connected flag of the closed client.
        /// </summary>
        private TcpClient tcpSocket = null;
        /// <summary>
        /// Single NetworkStream shared by the reader for incoming server elements and the writer
        /// for outgoing requests.
        /// </summary>
        private NetworkStream clientStream = null;
        /// <summary>
        /// Thread created by each Open to run Parse(); nothing in this class joins or stops it
        /// directly, and it ends when its read fails or the input ends.
        /// </summary>
        private System.Threading.Thread parserThread;
        /// <summary>
        /// Creates an unconnected client; Open must succeed before the Send methods have a writer
        /// to print to.
        /// </summary>
        public DRALEDORRemProtClient() : base() { }

        /// <summary>
        /// Opens TCP connection to an DRALEDOR Server Using Default Port.
        /// </summary>
        /// <param name="ipAddress">String containing the IP Address of the DRALEDOR server</param>
        public bool Open(String ipAddress)
        {
            // Same connect steps and the same true or false result as Open(ipAddress, 5011).
            return Open(ipAddress, defIpPort);
        }
        /// <summary>
        /// Fixed text held by this client, not a value obtained from the server; a version.resp
        /// element from the server is delivered to OnVersionResp instead.
        /// </summary>
        public String Version
        { get { return "11.1"; } }

        /// <summary>
        /// Opens TCP connection to an DRALEDOR Server.
        /// </summary>
        /// <param name="ipAddress">String containing the IP Address of the DRALEDOR server</param>
        /// <param name="ipPort">IP port number</param>
        public bool Open(String ipAddress, Int32 ipPort)
        {
            // Becomes true only when every step below has completed, including starting the parser
            // thread; any exception leaves it false.
            bool isConnected = false;
            try
            {
                // Ends any earlier connection first, writing its closing tag, so reopening the
                // same object closes the previous socket before creating a new one. The old parser
                // thread calls Close only while tcpSocket still refers to its own socket.
                Close();
                // Resolves the host and connects synchronously; an unreachable or refusing server
                // throws SocketException and a null address throws ArgumentNullException, both
                // caught below.
                tcpSocket = new TcpClient(ipAddress, ipPort);
                // 5000 ms: a blocking read on this socket that gets no data for 5 seconds fails
                // with an IOException. The parser thread blocks on this socket, so a server silent
                // for longer than that ends Parse() and, through it, the connection.
                tcpSocket.ReceiveTimeout = 5000;
                // One stream for both directions, so closing the socket ends reading and writing
                // together.
                clientStream = tcpSocket.GetStream();
                // Reads the server's side of the stream; only the parser thread started below
                // consumes it.
                xmlReader = new XmlTextReader(clientStream);
                // A null encoding makes XmlTextWriter write UTF-8 without an encoding attribute in
                // any XML declaration.
                xmlWriter = new XmlTextWriter(clientStream, null);
                // Created here but started only after the opening tag is flushed, so a failed
                // write leaves it unstarted and Open returns false.
                parserThread = new System.Threading.Thread(Parse);
                // PrintOpenTagOn from the base class writes the start of the outgoing stream
                // before any request; Close pairs it with PrintCloseTagOn.
                PrintOpenTagOn(xmlWriter);
                // Pushes the tag onto the socket now instead of leaving it in the writer's buffer.
                xmlWriter.Flush();
                // From here the parser thread reads at the same time as whatever thread calls Send
                // or Close.
                parserThread.Start();
                isConnected = true;
            }
            catch (ArgumentNullException e)
            {
                // A null ipAddress ends up here; like every catch below, it logs and reports
                // failure by returning false rather than throwing.
                Console.WriteLine("ArgumentNullException during open: {0}", e);
                isConnected = false;
            }
            catch (SocketException e)
            {
                // Name resolution or connection failure, for example no server listening on the
                // port.
                Console.WriteLine("SocketException during open: {0}", e);
                isConnected = false;
            }
            catch (System.IO.IOException e)
            {
                // I/O failure on the new stream, for example while flushing the opening tag.
                Console.WriteLine("IO Exception during open: {0}", e);
                isConnected = false;
            }
            catch (Exception e)
            {
                // Anything else, such as a port outside the range TcpClient accepts
                // (ArgumentOutOfRangeException). Fields assigned before the failure keep their
                // values.
                Console.WriteLine("Unhandled Exception during openL {0}", e);
                isConnected = false;
            }
            // The only signal of a failed connect; no exception escapes Open.
            return isConnected;
        }
        /// <summary>
        /// Check if DRALEDORRemProt is open.
        /// </summary>
        /// <returns>Returns true if open else false.</returns>
        public bool IsOpen() { if (tcpSocket != null && tcpSocket.Connected) return true; else return false; }
        /// <summary>
        /// Close connection to DRALEDOR server
        /// </summary>
        public void Close()
        {
            // Every exception is caught and logged, so Close never throws, which lets Send methods
            // and the parser thread call it from their own error paths.
            try
            {
                // Skipped before the first Open; since tcpSocket is never cleared, a later call
                // runs both steps again and any resulting exception is only logged.
                if (tcpSocket != null)
                {
                    // Written before the socket closes, pairing the opening tag that Open wrote.
                    PrintCloseTagOn(xmlWriter);
                    // Closing the client ends the shared stream, so the parser thread's blocking
                    // read fails and Parse() returns through one of its catches.
                    tcpSocket.Close();
                }
            }
            catch (ArgumentNullException e)
            {
                // Each catch here only logs; the caller learns nothing of the failure.
                Console.WriteLine("ArgumentNullException during close: {0}", e);
            }
            catch (SocketException e)
            {
                Console.WriteLine("SocketException during close: {0}", e);
            }
            catch (Exception e)
            {
                Console.WriteLine("Unhandled Exception during close: {0}", e);
            }
        }
        /// <summary>
        /// Start parsing the received XML text stream.
        /// </summary>
        public void Parse()
        {
            // Captured before reading so that, once parsing stops, this thread can tell whether
            // tcpSocket still refers to the connection it was started for.
            TcpClient ownSocket = tcpSocket;
            try
            {
                // Blocks on the shared reader for the whole life of the connection and returns
                // when the server's root element ends. Exceptions from the socket (including the 5
                // s receive timeout), malformed XML, or any On hook override all land in the
                // catches below, which only log.
                Parse(xmlReader);
            }
            catch (System.IO.IOException e)
            { Console.WriteLine("Socket closed. IOException {0}", e); }
            catch (SocketException e)
            { Console.WriteLine("Socket closed. SocketException {0}", e); }
            catch (XmlException e)
            { Console.WriteLine("Socket closed. XML exception {0}", e); }
            catch (Exception e) 
			{ Console.WriteLine("Socket Closed. Unhandled Exception : {0}", e); 
			}
			// Runs after every exit from parsing, normal end of document or exception alike, so
			// the connection this thread read from is closed when reading stops, unless Open has
			// since replaced it.
			if (ownSocket == tcpSocket)
				Close();
		}
		/// <summary>
		/// Parse the xml stream.
		/// </summary>
		/// <param name="input">XmlTextReader Input Stream</param>
        /// <exception cref="System.Xml.XmlException" />
		public override void Parse(XmlReader input)
		{
			// Parse() calls this on a reader that has not read any node yet, where IsEmptyElement
			// is false, so hasContent is true and the loop runs. For a reader positioned on an
			// empty element such as <x/>, hasContent is false and nothing further is read.
			bool hasContent = !input.IsEmptyElement;

			// Steps over any attributes without using them; none of them affect dispatch.
			while (input.MoveToNextAttribute())
			{
			}
			if (hasContent)
			{
				// Reads node by node and stops at the first EndElement this loop sees itself, or
				// when Read returns false at end of input. Recognised child elements are handed
				// the reader to read their own content before this loop reads again.
				while ((input.Read()) && (input.NodeType != XmlNodeType.EndElement))
				{
					// Character data at this level goes to setValue; every other node kind falls
					// through to the name checks.
					if (input.NodeType == XmlNodeType.Text)
					{
						// Stored through the base class's setValue, the same call the Send methods
						// use on request fields.
						setValue(input.Value);
					}
					else
					if (input.Name.Equals("graph.resp"))
					{
						// Names are matched exactly and case-sensitively against input.Name. For
						// each match a new message object reads its own part of the stream and is
						// then passed to its On hook on this parser thread, not the thread that
						// called Open; the next node is read only after the hook returns.
						GraphResp oGraphResp = new GraphResp();
						oGraphResp.Parse(input);
						// If an override throws, the exception leaves this method, Parse() logs it
						// and the connection is closed.
						OnGraphResp(oGraphResp);	
					}
					else
					if (input.Name.Equals("login.response"))
					{
						// This tag is login.response, unlike the .resp names of most other
						// branches, so the string must match the server's tag in full.
						LoginResponse oLoginResponse = new LoginResponse();
						oLoginResponse.Parse(input);
						OnLoginResponse(oLoginResponse);	
					}
					else
					if (input.Name.Equals("proc.resp"))
					{
						ProcResp oProcResp = new ProcResp();
						oProcResp.Parse(input);
						OnProcResp(oProcResp);	
					}
					else
					if (input.Name.Equals("version.resp"))
					{
						VersionResp oVersionResp = new VersionResp();
						oVersionResp.Parse(input);
						OnVersionResp(oVersionResp);	
					}
					else
					if (input.Name.Equals("status.fld.list"))
					{
						// Tag ends in .fld.list rather than .resp; matching is on the whole
						// string, so suffixes are not interchangeable.
						StatusFldList oStatusFldList = new StatusFldList();
						oStatusFldList.Parse(input);
						OnStatusFldList(oStatusFldList);	
					}
					else
					if (input.Name.Equals("status.data.resp"))
					{
						StatusDataResp oStatusDataResp = new StatusDataResp();
						oStatusDataResp.Parse(input);
						OnStatusDataResp(oStatusDataResp);	
					}
					else
					if (input.Name.Equals("variable.fld.list"))
					{
						VariableFldList oVariableFldList = new VariableFldList();
						oVariableFldList.Parse(input);
						OnVariableFldList(oVariableFldList);	
					}
					else
					if (input.Name.Equals("variable.data.resp"))
					{
						VariableDataResp oVariableDataResp = new VariableDataResp();
						oVariableDataResp.Parse(input);
						OnVariableDataResp(oVariableDataResp);	
					}
					else
					if (input.Name.Equals("cal.list.resp"))
					{
						CalListResp oCalListResp = new CalListResp();
						oCalListResp.Parse(input);
						OnCalListResp(oCalListResp);	
					}
					else
					if (input.Name.Equals("cal.exe.form"))
					{
						// cal.exe.form is dispatched the same way as the others, though its tag
						// carries no .resp suffix.
						CalExeForm oCalExeForm = new CalExeForm();
						oCalExeForm.Parse(input);
						OnCalExeForm(oCalExeForm);	
					}
					else
					if (input.Name.Equals("cmd.resp"))
					{
						CmdResp oCmdResp = new CmdResp();
						oCmdResp.Parse(input);
						OnCmdResp(oCmdResp);	
					}
					else
					if (input.Name.Equals("log.resp"))
					{
						LogResp oLogResp = new LogResp();
						oLogResp.Parse(input);
						OnLogResp(oLogResp);	
					}
					else
					if (input.Name.Equals("data.log.resp"))
					{
						DataLogResp oDataLogResp = new DataLogResp();
						oDataLogResp.Parse(input);
						OnDataLogResp(oDataLogResp);	
					}
					else
					if (input.Name.Equals("config.list.resp"))
					{
						ConfigListResp oConfigListResp = new ConfigListResp();
						oConfigListResp.Parse(input);
						OnConfigListResp(oConfigListResp);	
					}
					else
					if (input.Name.Equals("config.changed"))
					{
						// config.changed is handled like any other branch; nothing here links it
						// to a request the client sent.
						ConfigChanged oConfigChanged = new ConfigChanged();
						oConfigChanged.Parse(input);
						OnConfigChanged(oConfigChanged);	
					}
					else
					if (input.Name.Equals("sat.list.resp"))
					{
						SatListResp oSatListResp = new SatListResp();
						oSatListResp.Parse(input);
						OnSatListResp(oSatListResp);	
					}
					else
					if (input.Name.Equals("config.file.resp"))
					{
						ConfigFileResp oConfigFileResp = new ConfigFileResp();
						oConfigFileResp.Parse(input);
						OnConfigFileResp(oConfigFileResp);	
					}
					else
					if (input.Name.Equals("alarm.resp"))
					{
						AlarmResp oAlarmResp = new AlarmResp();
						oAlarmResp.Parse(input);
						OnAlarmResp(oAlarmResp);	
					}
					else
					if (input.Name.Equals("spec.alarm.resp"))
					{
						SpecAlarmResp oSpecAlarmResp = new SpecAlarmResp();
						oSpecAlarmResp.Parse(input);
						OnSpecAlarmResp(oSpecAlarmResp);	
					}
					else
					if (input.Name.Equals("layout.resp"))
					{
						LayoutResp oLayoutResp = new LayoutResp();
						oLayoutResp.Parse(input);
						OnLayoutResp(oLayoutResp);	
					}
					else
					if (input.Name.Equals("auto.config.resp"))
					{
						AutoConfigResp oAutoConfigResp = new AutoConfigResp();
						oAutoConfigResp.Parse(input);
						OnAutoConfigResp(oAutoConfigResp);	
					}
					else
					if (input.Name.Equals("config.set.resp"))
					{
						ConfigSetResp oConfigSetResp = new ConfigSetResp();
						oConfigSetResp.Parse(input);
						OnConfigSetResp(oConfigSetResp);	
					}
					else
					if (input.Name.Equals("sig.config.set.resp"))
					{
						SigConfigSetResp oSigConfigSetResp = new SigConfigSetResp();
						oSigConfigSetResp.Parse(input);
						OnSigConfigSetResp(oSigConfigSetResp);	
					}
					else
					if (input.Name.Equals("module.list.resp"))
					{
						ModuleListResp oModuleListResp = new ModuleListResp();
						oModuleListResp.Parse(input);
						OnModuleListResp(oModuleListResp);	
					}
					else
					if (input.Name.Equals("broadcast.resp"))
					{
						BroadcastResp oBroadcastResp = new BroadcastResp();
						oBroadcastResp.Parse(input);
						OnBroadcastResp(oBroadcastResp);	
					}
					else
					if (input.Name.Equals("time.resp"))
					{
						TimeResp oTimeResp = new TimeResp();
						oTimeResp.Parse(input);
						OnTimeResp(oTimeResp);	
					}
					else
					if (input.Name.Equals("module.resp"))
					{
						ModuleResp oModuleResp = new ModuleResp();
						oModuleResp.Parse(input);
						OnModuleResp(oModuleResp);	
					}
					else
					if (input.Name.Equals("user.list.resp"))
					{
						UserListResp oUserListResp = new UserListResp();
						oUserListResp.Parse(input);
						OnUserListResp(oUserListResp);	
					}
					else
					if (input.Name.Equals("prompt.user"))
					{
						// prompt.user and the following prompt.close branch reach their hooks in
						// the order the server sends them, both on the parser thread.
						PromptUser oPromptUser = new PromptUser();
						oPromptUser.Parse(input);
						OnPromptUser(oPromptUser);	
					}
					else
					if (input.Name.Equals("prompt.close"))
					{
						// Nodes matching none of the names, such as the root's own start tag, an
						// XML declaration or whitespace, reach the empty branch below.
						PromptClose oPromptClose = new PromptClose();
						oPromptClose.Parse(input);
						OnPromptClose(oPromptClose);	
					}
					else
					{
					}
				}
			}
		}
        /// <summary>
        /// Response from a Graph request.
        /// </summary>
        protected virtual void OnGraphResp(GraphResp oData)
        {}
        /// <summary>
        /// Response from a Login request.
        /// </summary>
        protected virtual void OnLoginResponse(LoginResponse oData)
        {}
        /// <summary>
        /// Response from a Proc request.
        /// </summary>
        protected virtual void OnProcResp(ProcResp oData)
        {}
        /// <summary>
        /// Response from a Version request.
        /// </summary>
        protected virtual void OnVersionResp(VersionResp oData)
        {}
        /// <summary>
        /// Response from a StatusFields request.
        /// </summary>
        protected virtual void OnStatusFldList(StatusFldList oData)
        {}
        /// <summary>
        /// Response from a StatusData request.
        /// </summary>
        protected virtual void OnStatusDataResp(StatusDataResp oData)
        {}
        /// <summary>
        /// Response from a VariableFields request.
        /// </summary>
        protected virtual void OnVariableFldList(VariableFldList oData)
        {}
        /// <summary>
        /// Response from a VariableData request.
        /// </summary>
        protected virtual void OnVariableDataResp(VariableDataResp oData)
        {}
        /// <summary>
        /// Response from a CalibrationList request.
        /// </summary>
        protected virtual void OnCalListResp(CalListResp oData)
        {}
        /// <summary>
        /// Response From a Calibration Execute Request.
        /// </summary>
        protected virtual void OnCalExeForm(CalExeForm oData)
        {}
        /// <summary>
        /// Response from a command request.
        /// </summary>
        protected virtual void OnCmdResp(CmdResp oData)
        {}
        /// <summary>
        /// Response from a log request.
        /// </summary>
        protected virtual void OnLogResp(LogResp oData)
        {}
        /// <summary>
        /// Response from a data log request.
        /// </summary>
        protected virtual void OnDataLogResp(DataLogResp oData)
        {}
        /// <summary>
        /// Response from a config file list request.
        /// </summary>
        protected virtual void OnConfigListResp(ConfigListResp oData)
        {}
        /// <summary>
        /// Response when a configuration element has changed.
        /// </summary>
        protected virtual void OnConfigChanged(ConfigChanged oData)
        {}
        /// <summary>
        /// Response from a Configuration Satellite List Request.
        /// </summary>
        protected virtual void OnSatListResp(SatListResp oData)
        {}
        /// <summary>
        /// Response from a get config file request.
        /// </summary>
        protected virtual void OnConfigFileResp(ConfigFileResp oData)
        {}
        /// <summary>
        /// Response from a AlarmReq.
        /// </summary>
        protected virtual void OnAlarmResp(AlarmResp oData)
        {}
        /// <summary>
        /// Response from a SpecAlarmReq.
        /// </summary>
        protected virtual void OnSpecAlarmResp(SpecAlarmResp oData)
        {}
        /// <summary>
        /// Response from a layout Req
        /// </summary>
        protected virtual void OnLayoutResp(LayoutResp oData)
        {}
        /// <summary>
        /// Response from a AutoConfigReq.
        /// </summary>
        protected virtual void OnAutoConfigResp(AutoConfigResp oData)
        {}
        /// <summary>
        /// Response from a ConfigSetReq.
        /// </summary>
        protected virtual void OnConfigSetResp(ConfigSetResp oData)
        {}
        /// <summary>
        /// Response from a SigConfigSetReq.
        /// </summary>
        protected virtual void OnSigConfigSetResp(SigConfigSetResp oData)
        {}
        /// <summary>
        /// Response from a ModuleListReq.
        /// </summary>
        protected virtual void OnModuleListResp(ModuleListResp oData)
        {}
        /// <summary>
        /// Response from a RequestBroadcast.
        /// </summary>
        protected virtual void OnBroadcastResp(BroadcastResp oData)
        {}
        /// <summary>
        /// Response from a TimeReq.
        /// </summary>
        protected virtual void OnTimeResp(TimeResp oData)
        {}
        /// <summary>
        /// Response from a module.
        /// </summary>
        protected virtual void OnModuleResp(ModuleResp oData)
        {}
        /// <summary>
        /// Response from a UserListReq.
        /// </summary>
        protected virtual void OnUserListResp(UserListResp oData)
        {}
        /// <summary>
        /// Response from a PromptUser.
        /// </summary>
        protected virtual void OnPromptUser(PromptUser oData)
        {}
        /// <summary>
        /// Response from a PromptClose.
        /// </summary>
        protected virtual void OnPromptClose(PromptClose oData)
        {}



        /// <summary>
        /// Sends AdjTarget command.
        /// </summary>
        public void SendAdjTarget(
          String strAz,
          String strEl
        )
        {
            // Pattern shared by every Send method: build a new request object, copy the arguments
            // into its fields unchecked, print it to the shared writer and flush so it leaves at
            // once. Nothing is returned, so a failed send shows only as a console line and a
            // closed connection seen through IsOpen.
            try
            {
                AdjTarget oAdjTarget = new AdjTarget();

                oAdjTarget.m_Az.setValue(strAz);
                oAdjTarget.m_El.setValue(strEl);
                oAdjTarget.PrintOn(xmlWriter);
                // Without this Flush the request could sit in the writer's buffer until a later
                // write.
                xmlWriter.Flush();
            }
            catch (Exception e)
            {
                // Any failure, including a write to a connection that is already gone, closes it;
                // the parser thread's read then fails too and it may call Close again, which only
                // logs.
                Console.WriteLine("SendAdjTarget Method Unhandled Exception: {0}", e);
                // Close attempts the closing tag first; if that write also fails, Close only logs
                // it.
                Close();
            }
        }
        /// <summary>
        /// Sends ReqGraph command.
        /// </summary>
        public void SendReqGraph(
          String strItem,
          String strInterval
        )
        {
            try
            {
                ReqGraph oReqGraph = new ReqGraph();

                // Item and interval strings go into the request unchanged; a graph.resp element
                // from the server later reaches OnGraphResp, with nothing here pairing it to this
                // call.
                oReqGraph.m_Item.setValue(strItem);
                oReqGraph.m_Interval.setValue(strInterval);
                oReqGraph.PrintOn(xmlWriter);
                xmlWriter.Flush();
            }
            catch (Exception e)
            {
                Console.WriteLine("SendReqGraph Method Unhandled Exception: {0}", e);
                Close();
            }
        }
        /// <summary>
        /// Sends Login command.
        /// </summary>
        public void SendLogin(
          String strUserid,
          String strPassword
        )
        {
            try
            {
                Login oLogin = new Login();

                // No reply is awaited here; a login.response element arrives separately on the
                // parser thread through OnLoginResponse.
                oLogin.m_Userid.setValue(strUserid);
                oLogin.m_Password.setValue(strPassword);
                oLogin.PrintOn(xmlWriter);
                xmlWriter.Flush();
            }
            catch (Exception e)
            {
                Console.WriteLine("SendLogin Method Unhandled Exception: {0}", e);
                Close();
            }
        }
        /// <summary>
        /// Sends EditLogin command.
        /// </summary>
        public void SendEditLogin(
          String strUserid,
          String strPassword,
          String strLevel
        )
        {
            try
            {
                EditLogin oEditLogin = new EditLogin();

                oEditLogin.m_Userid.setValue(strUserid);
                oEditLogin.m_Password.setValue(strPassword);
                // Level is passed as a string; which values the server accepts is not checked in
                // this client.
                oEditLogin.m_Level.setValue(strLevel);
                oEditLogin.PrintOn(xmlWriter);
                xmlWriter.Flush();
            }
            catch (Exception e)
            {
                Console.WriteLine("SendEditLogin Method Unhandled Exception: {0}", e);
                Close();
            }
        }
        /// <summary>
        /// Sends DeleteLogin command.
        /// </summary>
        public void SendDeleteLogin(
          String strUserid
        )
        {
            try
            {
                DeleteLogin oDeleteLogin = new DeleteLogin();

                oDeleteLogin.m_Userid.setValue(strUserid);
                oDeleteLogin.PrintOn(xmlWriter);
                xmlWriter.Flush();
            }
            catch (Exception e)
            {
                Console.WriteLine("SendDeleteLogin Method Unhandled Exception: {0}", e);
                Close();
            }
        }
        /// <summary>
        /// Sends PutFilepart command.
        /// </summary>
        public void SendPutFilepart(
          String strFilename,
          String strSequence,
          PutFilepartType oPutFilepartType
        )
        {
            try
            {
                PutFilepart oPutFilepart = new PutFilepart();

                oPutFilepart.m_Filename.setValue(strFilename);
                oPutFilepart.m_Sequence.setValue(strSequence);
                // The typed child is optional: with null, the request is printed without it;
                // otherwise AddChild attaches it before printing. The same null check guards every
                // Send method that takes an object argument.
                if (null != oPutFilepartType)
                {
                    oPutFilepart.AddChild(oPutFilepartType);
                }
                oPutFilepart.PrintOn(xmlWriter);
                xmlWriter.Flush();
            }
            catch (Exception e)
            {
                Console.WriteLine("SendPutFilepart Method Unhandled Exception: {0}", e);
                Close();
            }
        }
        /// <summary>
        /// Sends GpsScan command.
        /// </summary>
        public void SendGpsScan(
          String strStartaz,
          String strStartel,
          String strScansize,
          String strStarttime
        )
        {
            try
            {
                GpsScan oGpsScan = new GpsScan();

                // All four values, including the start time, are strings the caller has already
                // formatted; this method converts nothing.
                oGpsScan.m_Startaz.setValue(strStartaz);
                oGpsScan.m_Startel.setValue(strStartel);
                oGpsScan.m_Scansize.setValue(strScansize);
                oGpsScan.m_Starttime.setValue(strStarttime);
                oGpsScan.PrintOn(xmlWriter);
                xmlWriter.Flush();
            }
            catch (Exception e)
            {
                Console.WriteLine("SendGpsScan Method Unhandled Exception: {0}", e);
                Close();
            }
        }
        /// <summary>
        /// Sends VersionReq command.
        /// </summary>
        public void SendVersionReq()
        {
            try
            {
                // Requests with no arguments only create the object and print it, so the element
                // carries nothing supplied by the caller.
                VersionReq oVersionReq = new VersionReq();

                oVersionReq.PrintOn(xmlWriter);
                xmlWriter.Flush();
            }
            catch (Exception e)
            {
                Console.WriteLine("SendVersionReq Method Unhandled Exception: {0}", e);
                Close();
            }
        }
        /// <summary>
        /// Sends StatusFieldsReq command.
        /// </summary>
        public void SendStatusFieldsReq()
        {
            try
            {
                StatusFieldsReq oStatusFieldsReq = new StatusFieldsReq();

                oStatusFieldsReq.PrintOn(xmlWriter);
                xmlWriter.Flush();
            }
            catch (Exception e)
            {
                Console.WriteLine("SendStatusFieldsReq Method Unhandled Exception: {0}", e);
                Close();
            }
        }
        /// <summary>
        /// Sends StatusDataReq command.
        /// </summary>
        public void SendStatusDataReq()
        {
            try
            {
                StatusDataReq oStatusDataReq = new StatusDataReq();

                oStatusDataReq.PrintOn(xmlWriter);
                xmlWriter.Flush();
            }
            catch (Exception e)
            {
                Console.WriteLine("SendStatusDataReq Method Unhandled Exception: {0}", e);
                Close();
            }
        }
        /// <summary>
        /// Sends VariableFieldsReq command.
        /// </summary>
        public void SendVariableFieldsReq()
        {
            try
            {
                VariableFieldsReq oVariableFieldsReq = new VariableFieldsReq();

                oVariableFieldsReq.PrintOn(xmlWriter);
                xmlWriter.Flush();
            }
            catch (Exception e)
            {
                Console.WriteLine("SendVariableFieldsReq Method Unhandled Exception: {0}", e);
                Close();
            }
        }
        /// <summary>
        /// Sends VariableDataReq command.
        /// </summary>
        public void SendVariableDataReq(
          String strChangeOnly,
          IndexList oIndexList
        )
        {
            try
            {
                VariableDataReq oVariableDataReq = new VariableDataReq();

                // ChangeOnly is a string, not a bool; the caller supplies its text form. A null
                // IndexList leaves the request without an index child.
                oVariableDataReq.m_ChangeOnly.setValue(strChangeOnly);
                if (null != oIndexList)
                {
                    oVariableDataReq.AddChild(oIndexList);
                }
                oVariableDataReq.PrintOn(xmlWriter);
                xmlWriter.Flush();
            }
            catch (Exception e)
            {
                Console.WriteLine("SendVariableDataReq Method Unhandled Exception: {0}", e);
                Close();
            }
        }
        /// <summary>
        /// Sends CalListReq command.
        /// </summary>
        public void SendCalListReq()
        {
            try
            {
                CalListReq oCalListReq = new CalListReq();

                oCalListReq.PrintOn(xmlWriter);
                xmlWriter.Flush();
            }
            catch (Exception e)
            {
                Console.WriteLine("SendCalListReq Method Unhandled Exception: {0}", e);
                Close();
            }
        }
        /// <summary>
        /// Sends CalExeReq command.
        /// </summary>
        public void SendCalExeReq(
          String strName,
          String strCmd,
          FormDataType oFormDataType
        )
        {
            try
            {
                CalExeReq oCalExeReq = new CalExeReq();

                oCalExeReq.m_Name.setValue(strName);
                oCalExeReq.m_Cmd.setValue(strCmd);
                // Form data is optional, as with the other object arguments; the name and command
                // strings are always copied first.
                if (null != oFormDataType)
                {
                    oCalExeReq.AddChild(oFormDataType);
                }
                oCalExeReq.PrintOn(xmlWriter);
                xmlWriter.Flush();
            }
            catch (Exception e)
            {
                Console.WriteLine("SendCalExeReq Method Unhandled Exception: {0}", e);
                Close();
            }
        }
        /// <summary>
        /// Sends CmdReq command.
        /// </summary>
        public void SendCmdReq(
          String strCmd,
          CmdParm oCmdParm
        )
        {
            try
            {
                CmdReq oCmdReq = new CmdReq();

                oCmdReq.m_Cmd.setValue(strCmd);
                // CmdParm is attached only when non-null, so a command without parameters is sent
                // with no parameter child.
                if (null != oCmdParm)
                {
                    oCmdReq.AddChild(oCmdParm);
                }
                oCmdReq.PrintOn(xmlWriter);
                xmlWriter.Flush();
            }
            catch (Exception e)
            {
                Console.WriteLine("SendCmdReq Method Unhandled Exception: {0}", e);
                Close();
            }
        }
        /// <summary>
        /// Sends UpdateCmdParm command.
        /// </summary>
        public void SendUpdateCmdParm(
          String strCmd,
          String strParm,
          String strValue
        )
        {
            try
            {
                UpdateCmdParm oUpdateCmdParm = new UpdateCmdParm();

                oUpdateCmdParm.m_Cmd.setValue(strCmd);
                oUpdateCmdParm.m_Parm.setValue(strParm);
                oUpdateCmdParm.m_Value.setValue(strValue);
                oUpdateCmdParm.PrintOn(xmlWriter);
                xmlWriter.Flush();
            }
            catch (Exception e)
            {
                Console.WriteLine("SendUpdateCmdParm Method Unhandled Exception: {0}", e);
                Close();
            }
        }
        /// <summary>
        /// Sends LogReq command.
        /// </summary>
        public void SendLogReq(
          String strLevel
        )
        {
            try
            {
                LogReq oLogReq = new LogReq();

                oLogReq.m_Level.setValue(strLevel);
                oLogReq.PrintOn(xmlWriter);
                xmlWriter.Flush();
            }
            catch (Exception e)
            {
                Console.WriteLine("SendLogReq Method Unhandled Exception: {0}", e);
                Close();
            }
        }
        /// <summary>
        /// Sends DataLogReq command.
        /// </summary>
        public void SendDataLogReq(
          String strSamplesPerSecond,
          FieldList oFieldList
        )
        {
            try
            {
                DataLogReq oDataLogReq = new DataLogReq();

                // Samples per second travels as text; no numeric parsing or bounds check happens
                // here, and a null FieldList sends the request without a field list.
                oDataLogReq.m_SamplesPerSecond.setValue(strSamplesPerSecond);
                if (null != oFieldList)
                {
                    oDataLogReq.AddChild(oFieldList);
                }
                oDataLogReq.PrintOn(xmlWriter);
                xmlWriter.Flush();
            }
            catch (Exception e)
            {
                Console.WriteLine("SendDataLogReq Method Unhandled Exception: {0}", e);
                Close();
            }
        }
        /// <summary>
        /// Sends ConfigListReq command.
        /// </summary>
        public void SendConfigListReq()
        {
            try
            {
                ConfigListReq oConfigListReq = new ConfigListReq();

                oConfigListReq.PrintOn(xmlWriter);
                xmlWriter.Flush();
            }
            catch (Exception e)
            {
                Console.WriteLine("SendConfigListReq Method Unhandled Exception: {0}", e);
                Close();
            }
        }
        /// <summary>
        /// Sends ConfigUpdate command.
        /// </summary>
        public void SendConfigUpdate(
          FormDataType oFormDataType
        )
        {
            try
            {
                ConfigUpdate oConfigUpdate = new ConfigUpdate();

                // With a null argument the ConfigUpdate element is still sent, only without form
                // data.
                if (null != oFormDataType)
                {
                    oConfigUpdate.AddChild(oFormDataType);
                }
                oConfigUpdate.PrintOn(xmlWriter);
                xmlWriter.Flush();
            }
            catch (Exception e)
            {
                Console.WriteLine("SendConfigUpdate Method Unhandled Exception: {0}", e);
                Close();
            }
        }
        /// <summary>
        /// Sends SatListReq command.
        /// </summary>
        public void SendSatListReq()
        {
            try
            {
                SatListReq oSatListReq = new SatListReq();

                oSatListReq.PrintOn(xmlWriter);
                xmlWriter.Flush();
            }
            catch (Exception e)
            {
                Console.WriteLine("SendSatListReq Method Unhandled Exception: {0}", e);
                Close();
            }
        }
        /// <summary>
        /// Sends SatListSave command.
        /// </summary>
        public void SendSatListSave(
          SatEntryList oSatEntryList
        )
        {
            try
            {
                SatListSave oSatListSave = new SatListSave();

                // Like ConfigUpdate, a null list still sends SatListSave, just with no child
                // attached.
                if (null != oSatEntryList)
                {
                    oSatListSave.AddChild(oSatEntryList);
                }
                oSatListSave.PrintOn(xmlWriter);
                xmlWriter.Flush();
            }
            catch (Exception e)
            {
                Console.WriteLine("SendSatListSave Method Unhandled Exception: {0}", e);
                Close();
            }
        }
        /// <summary>
        /// Sends PutConfigFile command.
        /// </summary>
        public void SendPutConfigFile(
          String strConfigType,
          DraledorConfigFile oConfigFile
        )
        {
            try
            {
                PutConfigFile oPutConfigFile = new PutConfigFile();

                // The config type is set before the file object is attached with AddChild, and
                // only when the file is non-null.
                oPutConfigFile.m_ConfigType.setValue(strConfigType);
                if (null != oConfigFile)
                {
                    oPutConfigFile.AddChild(oConfigFile);
                }
                oPutConfigFile.PrintOn(xmlWriter);
                xmlWriter.Flush();
            }
            catch (Exception e)
            {
                Console.WriteLine("SendPutConfigFile Method Unhandled Exception: {0}", e);
                Close();
            }
        }
        /// <summary>
        /// Sends GetConfigFile command.
        /// </summary>
        public void SendGetConfigFile(
          String strConfigType
        )
        {
            try
            {
                GetConfigFile oGetConfigFile = new GetConfigFile();

                // Only the config type is sent; a config.file.resp element from the server is
                // dispatched to OnConfigFileResp with no link back to this call.
                oGetConfigFile.m_ConfigType.setValue(strConfigType);
                oGetConfigFile.PrintOn(xmlWriter);
                xmlWriter.Flush();
            }
            catch (Exception e)
            {
                Console.WriteLine("SendGetConfigFile Method Unhandled Exception: {0}", e);
                Close();
            }
        }
        /// <summary>
        /// Sends AlarmReq command.
        /// </summary>
        public void SendAlarmReq()
        {
            try
            {
                AlarmReq oAlarmReq = new AlarmReq();

                oAlarmReq.PrintOn(xmlWriter);
                xmlWriter.Flush();
            }
            catch (Exception e)
            {
                Console.WriteLine("SendAlarmReq Method Unhandled Exception: {0}", e);
                Close();
            }
        }
        /// <summary>
        /// Sends SpecAlarmReq command.
        /// </summary>
        public void SendSpecAlarmReq(
          String strName
        )
        {
            try
            {
                SpecAlarmReq oSpecAlarmReq = new SpecAlarmReq();

                oSpecAlarmReq.m_Name.setValue(strName);
                oSpecAlarmReq.PrintOn(xmlWriter);
                xmlWriter.Flush();
            }
            catch (Exception e)
            {
                Console.WriteLine("SendSpecAlarmReq Method Unhandled Exception: {0}", e);
                Close();
            }
        }
        /// <summary>
        /// Sends LayoutReq command.
        /// </summary>
        public void SendLayoutReq()
        {
            try
            {
                LayoutReq oLayoutReq = new LayoutReq();

                oLayoutReq.PrintOn(xmlWriter);
                xmlWriter.Flush();
            }
            catch (Exception e)
            {
                Console.WriteLine("SendLayoutReq Method Unhandled Exception: {0}", e);
                Close();
            }
        }
        /// <summary>
        /// Sends LayoutSave command.
        /// </summary>
        public void SendLayoutSave(
          Layout oLayout
        )
        {
            try
            {
                LayoutSave oLayoutSave = new LayoutSave();

                if (null != oLayout)
                {
                    oLayoutSave.AddChild(oLayout);
                }
                oLayoutSave.PrintOn(xmlWriter);
                xmlWriter.Flush();
            }
            catch (Exception e)
            {
                Console.WriteLine("SendLayoutSave Method Unhandled Exception: {0}", e);
                Close();
            }
        }
        /// <summary>
        /// Sends AutoConfigReq command.
        /// </summary>
        public void SendAutoConfigReq()
        {
            try
            {
                AutoConfigReq oAutoConfigReq = new AutoConfigReq();

                oAutoConfigReq.PrintOn(xmlWriter);
                xmlWriter.Flush();
            }
            catch (Exception e)
            {
                Console.WriteLine("SendAutoConfigReq Method Unhandled Exception: {0}", e);
                Close();
            }
        }
        /// <summary>
        /// Sends AutoConfigSave command.
        /// </summary>
        public void SendAutoConfigSave(
          AutoConfigFile oAutoConfigFile
        )
        {
            try
            {
                AutoConfigSave oAutoConfigSave = new AutoConfigSave();

                if (null != oAutoConfigFile)
                {
                    oAutoConfigSave.AddChild(oAutoConfigFile);
                }
                oAutoConfigSave.PrintOn(xmlWriter);
                xmlWriter.Flush();
            }
            catch (Exception e)
            {
                Console.WriteLine("SendAutoConfigSave Method Unhandled Exception: {0}", e);
                Close();
            }
        }
        /// <summary>
        /// Sends ConfigSetReq command.
        /// </summary>
        public void SendConfigSetReq()
        {
            try
            {
                ConfigSetReq oConfigSetReq = new ConfigSetReq();

                oConfigSetReq.PrintOn(xmlWriter);
                xmlWriter.Flush();
            }
            catch (Exception e)
            {
                Console.WriteLine("SendConfigSetReq Method Unhandled Exception: {0}", e);
                Close();
            }
        }
        /// <summary>
        /// Sends ConfigSetSave command.
        /// </summary>
        public void SendConfigSetSave(
          ConfigSetFile oConfigSetFile
        )
        {
            try
            {
                ConfigSetSave oConfigSetSave = new ConfigSetSave();

                // ConfigSetSave and SigConfigSetSave both take a ConfigSetFile; only the request
                // class differs between the two methods.
                if (null != oConfigSetFile)
                {
                    oConfigSetSave.AddChild(oConfigSetFile);
                }
                oConfigSetSave.PrintOn(xmlWriter);
                xmlWriter.Flush();
            }
            catch (Exception e)
            {
                Console.WriteLine("SendConfigSetSave Method Unhandled Exception: {0}", e);
                Close();
            }
        }
        /// <summary>
        /// Sends SigConfigSetReq command.
        /// </summary>
        public void SendSigConfigSetReq()
        {
            try
            {
                SigConfigSetReq oSigConfigSetReq = new SigConfigSetReq();

                oSigConfigSetReq.PrintOn(xmlWriter);
                xmlWriter.Flush();
            }
            catch (Exception e)
            {
                Console.WriteLine("SendSigConfigSetReq Method Unhandled Exception: {0}", e);
                Close();
            }
        }
        /// <summary>
        /// Sends SigConfigSetSave command.
        /// </summary>
        public void SendSigConfigSetSave(
          ConfigSetFile oConfigSetFile
        )
        {
            try
            {
                SigConfigSetSave oSigConfigSetSave = new SigConfigSetSave();

                if (null != oConfigSetFile)
                {
                    oSigConfigSetSave.AddChild(oConfigSetFile);
                }
                oSigConfigSetSave.PrintOn(xmlWriter);
                xmlWriter.Flush();
            }
            catch (Exception e)
            {
                Console.WriteLine("SendSigConfigSetSave Method Unhandled Exception: {0}", e);
                Close();
            }
        }
        /// <summary>
        /// Sends ConfigSetSelect command.
        /// </summary>
        public void SendConfigSetSelect(
          String strName
        )
        {
            try
            {
                ConfigSetSelect oConfigSetSelect = new ConfigSetSelect();

                oConfigSetSelect.m_Name.setValue(strName);
                oConfigSetSelect.PrintOn(xmlWriter);
                xmlWriter.Flush();
            }
            catch (Exception e)
            {
                Console.WriteLine("SendConfigSetSelect Method Unhandled Exception: {0}", e);
                Close();
            }
        }
        /// <summary>
        /// Sends ModuleListReq command.
        /// </summary>
        public void SendModuleListReq()
        {
            try
            {
                ModuleListReq oModuleListReq = new ModuleListReq();

                oModuleListReq.PrintOn(xmlWriter);
                xmlWriter.Flush();
            }
            catch (Exception e)
            {
                Console.WriteLine("SendModuleListReq Method Unhandled Exception: {0}", e);
                Close();
            }
        }
        /// <summary>
        /// Sends RequestBroadcast command.
        /// </summary>
        public void SendRequestBroadcast(
          String strInterval,
          String strChangeOnly,
          StatusFldReqList oStatusFldReqList
        )
        {
            try
            {
                RequestBroadcast oRequestBroadcast = new RequestBroadcast();

                // Interval and ChangeOnly are strings in the caller's own text form, and the
                // optional StatusFldReqList is attached only when non-null. broadcast.resp
                // elements reach OnBroadcastResp, with nothing here tying them to this call.
                oRequestBroadcast.m_Interval.setValue(strInterval);
                oRequestBroadcast.m_ChangeOnly.setValue(strChangeOnly);
                if (null != oStatusFldReqList)
                {
                    oRequestBroadcast.AddChild(oStatusFldReqList);
                }
                oRequestBroadcast.PrintOn(xmlWriter);
                xmlWriter.Flush();
            }
            catch (Exception e)
            {
                Console.WriteLine("SendRequestBroadcast Method Unhandled Exception: {0}", e);
                Close();
            }
        }
        /// <summary>
        /// Sends SetTime command.
        /// </summary>
        public void SendSetTime(
          String strDate,
          String strTime,
          String strTimeS,
          String strDraledorTimeS
        )
        {
            try
            {
                SetTime oSetTime = new SetTime();

                // The four strings are copied as given; this method reads no clock and derives
                // none of them.
                oSetTime.m_Date.setValue(strDate);
                oSetTime.m_Time.setValue(strTime);
                oSetTime.m_TimeS.setValue(strTimeS);
                oSetTime.m_DraledorTimeS.setValue(strDraledorTimeS);
                oSetTime.PrintOn(xmlWriter);
                xmlWriter.Flush();
            }
            catch (Exception e)
            {
                Console.WriteLine("SendSetTime Method Unhandled Exception: {0}", e);
                Close();
            }
        }
        /// <summary>
        /// Sends EchoTime command.
        /// </summary>
        public void SendEchoTime(
          String strDate,
          String strTime,
          String strTimeS
        )
        {
            try
            {
                EchoTime oEchoTime = new EchoTime();

                // Same first three fields as SendSetTime, without the fourth.
                oEchoTime.m_Date.setValue(strDate);
                oEchoTime.m_Time.setValue(strTime);
                oEchoTime.m_TimeS.setValue(strTimeS);
                oEchoTime.PrintOn(xmlWriter);
                xmlWriter.Flush();
            }
            catch (Exception e)
            {
                Console.WriteLine("SendEchoTime Method Unhandled Exception: {0}", e);
                Close();
            }
        }
        /// <summary>
        /// Sends SendModuleData command.
        /// </summary>
        public void SendSendModuleData(
          String strModule,
          String strParamA,
          String strParamB,
          String strParamC,
          String strParamD,
          ModuleDataList oModuleDataList
        )
        {
            try
            {
                SendModuleData oSendModuleData = new SendModuleData();

                // The four parameters are copied in order A to D; the optional ModuleDataList is
                // attached after them when non-null.
                oSendModuleData.m_Module.setValue(strModule);
                oSendModuleData.m_ParamA.setValue(strParamA);
                oSendModuleData.m_ParamB.setValue(strParamB);
                oSendModuleData.m_ParamC.setValue(strParamC);
                oSendModuleData.m_ParamD.setValue(strParamD);
                if (null != oModuleDataList)
                {
                    oSendModuleData.AddChild(oModuleDataList);
                }
                oSendModuleData.PrintOn(xmlWriter);
                xmlWriter.Flush();
            }
            catch (Exception e)
            {
                Console.WriteLine("SendSendModuleData Method Unhandled Exception: {0}", e);
                Close();
            }
        }
        /// <summary>
        /// Sends UserListReq command.
        /// </summary>
        public void SendUserListReq()
        {
            try
            {
                UserListReq oUserListReq = new UserListReq();

                oUserListReq.PrintOn(xmlWriter);
                xmlWriter.Flush();
            }
            catch (Exception e)
            {
                Console.WriteLine("SendUserListReq Method Unhandled Exception: {0}", e);
                Close();
            }
        }
        /// <summary>
        /// Sends SetVersion command.
        /// </summary>
        public void SendSetVersion(
          String strVersion
        )
        {
            try
            {
                SetVersion oSetVersion = new SetVersion();

                // Sends the caller's string; the fixed Version property is not used here.
                oSetVersion.m_Version.setValue(strVersion);
                oSetVersion.PrintOn(xmlWriter);
                xmlWriter.Flush();
            }
            catch (Exception e)
            {
                Console.WriteLine("SendSetVersion Method Unhandled Exception: {0}", e);
                Close();
            }
        }
        /// <summary>
        /// Sends PromptResp command.
        /// </summary>
        public void SendPromptResp(
          String strPromptId,
          String strType,
          String strValue
        )
        {
            try
            {
                PromptResp oPromptResp = new PromptResp();

                // The prompt id, type and value are copied as given; this class keeps no record of
                // received prompts, so the id comes entirely from the caller.
                oPromptResp.m_PromptId.setValue(strPromptId);
                oPromptResp.m_Type.setValue(strType);
                oPromptResp.m_Value.setValue(strValue);
                oPromptResp.PrintOn(xmlWriter);
                xmlWriter.Flush();
            }
            catch (Exception e)
            {
                Console.WriteLine("SendPromptResp Method Unhandled Exception: {0}", e);
                // As in every Send method, a failure closes the connection, so a later send can
                // only succeed after a new Open.
                Close();
            }
        }
	}
}
