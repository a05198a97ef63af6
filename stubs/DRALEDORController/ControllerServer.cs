// Stand-in for the DRALEDOR antenna controller device (not part of the program): it listens on
// TCP (127.0.0.1:5011 by default), serves one client at a time and answers the XML requests the
// program sends. State comes from controller-data.xml, written in the protocol's own element
// shapes, and is kept in memory: what the program saves is what later requests return.
// Requests are parsed with the library's DRALEDORRemProtSrv classes, replies printed with the
// DRALEDORRemProtCli response classes.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml;
using XMLObjectCS;
using Cli = Selriren.DRALEDOR.DRALEDORRemProtCli;
using Srv = Selriren.DRALEDOR.DRALEDORRemProtSrv;

namespace DRALEDORController
{
    public class ControllerServer
    {
        static readonly Dictionary<string, Func<XMLObjValue>> Requests = new Dictionary<string, Func<XMLObjValue>> {
            { "login", () => new Srv.Login() }, { "edit.login", () => new Srv.EditLogin() },
            { "delete.login", () => new Srv.DeleteLogin() }, { "user.list.req", () => new Srv.UserListReq() },
            { "set.version", () => new Srv.SetVersion() }, { "version.req", () => new Srv.VersionReq() },
            { "config.list.req", () => new Srv.ConfigListReq() }, { "status.fields.req", () => new Srv.StatusFieldsReq() },
            { "status.data.req", () => new Srv.StatusDataReq() }, { "variable.fields.req", () => new Srv.VariableFieldsReq() },
            { "variable.data.req", () => new Srv.VariableDataReq() }, { "sat.list.req", () => new Srv.SatListReq() },
            { "sat.list.save", () => new Srv.SatListSave() }, { "cal.list.req", () => new Srv.CalListReq() },
            { "alarm.req", () => new Srv.AlarmReq() }, { "spec.alarm.req", () => new Srv.SpecAlarmReq() },
            { "layout.req", () => new Srv.LayoutReq() }, { "layout.save", () => new Srv.LayoutSave() },
            { "module.list.req", () => new Srv.ModuleListReq() }, { "config.update", () => new Srv.ConfigUpdate() },
            { "put.config.file", () => new Srv.PutConfigFile() }, { "get.config.file", () => new Srv.GetConfigFile() },
            { "config.set.req", () => new Srv.ConfigSetReq() }, { "config.set.save", () => new Srv.ConfigSetSave() },
            { "config.set.select", () => new Srv.ConfigSetSelect() }, { "sig.config.set.req", () => new Srv.SigConfigSetReq() },
            { "sig.config.set.save", () => new Srv.SigConfigSetSave() }, { "auto.config.req", () => new Srv.AutoConfigReq() },
            { "auto.config.save", () => new Srv.AutoConfigSave() }, { "echo.time", () => new Srv.EchoTime() },
            { "log.req", () => new Srv.LogReq() }, { "cmd.req", () => new Srv.CmdReq() },
            { "update.cmd.parm", () => new Srv.UpdateCmdParm() },
        };
        static readonly XmlWriterSettings Fragment = new XmlWriterSettings {
            ConformanceLevel = ConformanceLevel.Fragment, OmitXmlDeclaration = true, Encoding = new UTF8Encoding(false) };
        // Manual-control directions: axis variable and sign.
        static readonly Dictionary<string, KeyValuePair<string, int>> McMotors = new Dictionary<string, KeyValuePair<string, int>> {
            { "az-cw", Dir("pedaz", 1) }, { "az-ccw", Dir("pedaz", -1) }, { "el-up", Dir("pedel", 1) }, { "el-down", Dir("pedel", -1) },
            { "pr-cw", Dir("pol", 1) }, { "pr-ccw", Dir("pol", -1) }, { "fs-left", Dir("SlideStringPosition", -1) }, { "fs-right", Dir("SlideStringPosition", 1) } };
                static KeyValuePair<string, int> Dir(string axis, int sign) { return new KeyValuePair<string, int>(axis, sign); }

        readonly object sync = new object();
        // State, in the protocol's element shapes.
        readonly Dictionary<string, XMLObjValue> state = new Dictionary<string, XMLObjValue>();
        readonly List<Cli.AlarmResp> alarms = new List<Cli.AlarmResp>();
        readonly List<Srv.EditLogin> users = new List<Srv.EditLogin>();
        readonly Dictionary<string, Cli.ConfigListResp.ConfigItems> config = new Dictionary<string, Cli.ConfigListResp.ConfigItems>();
        readonly Dictionary<string, string> savedConfig = new Dictionary<string, string>(), defaultConfig = new Dictionary<string, string>();
        readonly Dictionary<int, string> indexNames = new Dictionary<int, string>();
        readonly Dictionary<string, string> vars = new Dictionary<string, string>();
        readonly Dictionary<string, string> cmdParms = new Dictionary<string, string>();
        readonly List<string> received = new List<string>();
        // Motion: the running command, polls left, the manual-control axis.
        string motion = "stop", mcAxis; int mcSign, pollsLeft;
        string loggedIn = "", logLevel = ""; int logCount;

        TcpListener listener; TcpClient client; Stream stream; Thread acceptThread, timerThread;
        volatile bool running; DateTime lastWrite, lastLog;

        public ControllerServer(string dataFile)
        {
            using (XmlReader r = XmlReader.Create(dataFile, new XmlReaderSettings { IgnoreComments = true, IgnoreWhitespace = true }))
            {
                r.MoveToContent();
                while (r.Read())
                {
                    if (r.NodeType != XmlNodeType.Element || r.Depth != 1) continue;
                    XMLObjValue o = NewState(r.Name);
                    if (o == null) continue;
                    o.Parse(r);
                    if (o is Cli.AlarmResp) alarms.Add((Cli.AlarmResp)o);
                    else if (o is Srv.EditLogin) users.Add((Srv.EditLogin)o);
                    else state[o.getElementName()] = o;
                }
            }
            foreach (Cli.ConfigListResp.ConfigItems item in ((Cli.ConfigListResp)state["config.list.resp"]).m_ConfigItems)
            {
                config[item.m_Name.getValue()] = item;
                savedConfig[item.m_Name.getValue()] = defaultConfig[item.m_Name.getValue()] = item.m_Value.getValue();
            }
            foreach (Cli.VariableFldList.Fields f in ((Cli.VariableFldList)state["variable.fld.list"]).m_Fields)
            {
                indexNames[f.m_Index.Value] = f.m_Name.getValue();
                vars[f.m_Name.getValue()] = "";
            }
            foreach (Cli.VariableDataResp.FieldData d in ((Cli.VariableDataResp)state["variable.data.resp"]).m_FieldData)
                vars[indexNames[d.m_Index.Value]] = d.m_Data.getValue();
        }

        static XMLObjValue NewState(string name)
        {
            switch (name)
            {
                case "version.resp": return new Cli.VersionResp();
                case "config.list.resp": return new Cli.ConfigListResp();
                case "status.fld.list": return new Cli.StatusFldList();
                case "variable.fld.list": return new Cli.VariableFldList();
                case "variable.data.resp": return new Cli.VariableDataResp();
                case "sat.list.resp": return new Cli.SatListResp();
                case "cal.list.resp": return new Cli.CalListResp();
                case "alarm.resp": return new Cli.AlarmResp();
                case "config.set.resp": return new Cli.ConfigSetResp();
                case "sig.config.set.resp": return new Cli.SigConfigSetResp();
                case "auto.config.resp": return new Cli.AutoConfigResp();
                case "module.list.resp": return new Cli.ModuleListResp();
                case "layout.resp": return new Cli.LayoutResp();
                case "edit.login": return new Srv.EditLogin();
            }
            return null;
        }

        public string Variable(string name) { lock (sync) { string v; return vars.TryGetValue(name, out v) ? v : null; } }
        public void SetVariable(string name, string value) { lock (sync) vars[name] = value; }
        public string Config(string name) { lock (sync) return config[name].m_Value.getValue(); }
        public List<string> Received { get { lock (sync) return new List<string>(received); } }
        /// <summary>The value the last put.config.file kept for the item.</summary>
        public string SavedConfig(string name) { lock (sync) return savedConfig[name]; }

        public void Start(string address, int port)
        {
            listener = new TcpListener(IPAddress.Parse(address), port);
            listener.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            listener.Start();
            running = true;
            acceptThread = new Thread(AcceptLoop) { IsBackground = true, Name = "controller accept" };
            timerThread = new Thread(TimerLoop) { IsBackground = true, Name = "controller timer" };
            acceptThread.Start();
            timerThread.Start();
        }

        public void Stop()
        {
            running = false;
            listener.Stop();
            lock (sync) if (client != null) client.Close();
            acceptThread.Join(5000);
            timerThread.Join(5000);
        }

        void AcceptLoop()
        {
            while (running)
            {
                TcpClient c;
                try { c = listener.AcceptTcpClient(); }
                catch (Exception) { break; }
                try { Serve(c); }
                catch (Exception e) { if (running) Console.WriteLine("Client gone: " + e.Message); }
                lock (sync) { client = null; stream = null; c.Close(); }
            }
        }

        void Serve(TcpClient c)
        {
            lock (sync)
            {
                client = c; stream = c.GetStream();
                loggedIn = ""; logLevel = "";
                // Speak first: the client's reader waits for bytes before it writes anything.
                Write("<?xml version=\"1.0\" encoding=\"utf-8\"?><DRALEDORRemProt>");
            }
            XmlReader r = XmlReader.Create(c.GetStream(), new XmlReaderSettings { IgnoreWhitespace = true, IgnoreComments = true });
            while (running && r.Read())
            {
                if (r.NodeType != XmlNodeType.Element || r.Depth != 1) continue;
                string name = r.Name;
                Func<XMLObjValue> make;
                XMLObjValue req = Requests.TryGetValue(name, out make) ? make() : null;
                if (req != null) req.Parse(r);
                lock (sync)
                {
                    received.Add(name);
                    if (received.Count > 20000) received.RemoveRange(0, 10000);
                    if (req != null) Handle(req);
                }
            }
        }

        void TimerLoop()
        {
            while (running)
            {
                Thread.Sleep(250);
                lock (sync)
                {
                    if (stream == null) continue;
                    try
                    {
                        if (logLevel != "" && logLevel != "none" && (DateTime.Now - lastLog).TotalSeconds >= 2)
                        {
                            lastLog = DateTime.Now;
                            Send(new Cli.LogResp { m_Entry = S(string.Format("[{0}] {1} #{2}: curCommand={3} pedaz={4} pedel={5} pol={6}",
                                logLevel, DateTime.Now.ToString("HH:mm:ss"), ++logCount, vars["curCommand"], vars["pedaz"], vars["pedel"], vars["pol"])) });
                        }
                        // Something at least every 5 s, or the client times out: an unknown
                        // self-closing element, which the client skips.
                        if ((DateTime.Now - lastWrite).TotalSeconds >= 2)
                            Write("<keep.alive />");
                    }
                    catch (Exception) { client.Close(); }
                }
            }
        }

        static XMLObjString S(string v) { XMLObjString s = new XMLObjString(); s.setValue(v); return s; }
        static Cli.RespType Completed() { Cli.RespType r = new Cli.RespType(); r.setValue(Cli.RespType.Values.Completed); return r; }
        static XMLObjInteger I(int v) { XMLObjInteger i = new XMLObjInteger(); i.Value = v; return i; }

        void Write(string text)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(text);
            stream.Write(bytes, 0, bytes.Length);
            stream.Flush();
            lastWrite = DateTime.Now;
        }

        static string Print(XMLObjValue o)
        {
            StringBuilder sb = new StringBuilder();
            using (XmlWriter w = XmlWriter.Create(sb, Fragment)) o.PrintOn(w);
            return sb.ToString();
        }

        void Send(XMLObjValue reply) { Write(Print(reply)); }
        void SendState(string name) { Send(state[name]); }

        // Copies a request's payload into a response object: print one, parse it as the other.
        static T Reparse<T>(T target, XMLObjValue child) where T : XMLObjValue
        {
            StringBuilder sb = new StringBuilder();
            using (XmlWriter w = XmlWriter.Create(sb, Fragment))
            {
                w.WriteStartElement(target.getElementName());
                if (child != null) child.PrintOn(w);
                w.WriteEndElement();
            }
            XmlReader r = XmlReader.Create(new StringReader(sb.ToString()), new XmlReaderSettings { IgnoreWhitespace = true });
            r.MoveToContent();
            target.Parse(r);
            return target;
        }

        void Handle(XMLObjValue request)
        {
            switch (request)
            {
                case Srv.Login q:
                {
                    Srv.EditLogin u = users.Find(x => x.m_Userid.getValue() == q.m_Userid.getValue());
                    bool ok = u != null && u.m_Password.getValue() == q.m_Password.getValue();
                    if (ok) loggedIn = u.m_Userid.getValue();
                    Send(new Cli.LoginResponse { m_Command = S("login"), m_Message = S(ok ? "" : "Invalid user id or password"), m_Level = I(ok ? u.m_Level.Value : 0) });
                    break;
                }
                case Srv.EditLogin q:
                    users.RemoveAll(x => x.m_Userid.getValue() == q.m_Userid.getValue());
                    users.Add(q);
                    break;
                case Srv.DeleteLogin q: users.RemoveAll(x => x.m_Userid.getValue() == q.m_Userid.getValue()); break;
                case Srv.UserListReq q:
                {
                    Cli.UserListResp resp = new Cli.UserListResp();
                    Cli.UserDataList list = resp.createUserDataList(true);
                    foreach (Srv.EditLogin u in users)
                    {
                        Cli.UserDataList.Users e = list.createUsers(true);
                        e.m_Userid.setValue(u.m_Userid.getValue());
                        e.m_Level.Value = u.m_Level.Value;
                        e.m_ActiveCount.Value = u.m_Userid.getValue() == loggedIn ? 1 : 0;
                    }
                    Send(resp);
                    break;
                }
                case Srv.VersionReq q: SendState("version.resp"); break;
                case Srv.ConfigListReq q: SendState("config.list.resp"); break;
                case Srv.StatusFieldsReq q: SendState("status.fld.list"); break;
                case Srv.VariableFieldsReq q: SendState("variable.fld.list"); break;
                case Srv.SatListReq q: SendState("sat.list.resp"); break;
                case Srv.CalListReq q: SendState("cal.list.resp"); break;
                case Srv.LayoutReq q: SendState("layout.resp"); break;
                case Srv.ModuleListReq q: SendState("module.list.resp"); break;
                case Srv.ConfigSetReq q: SendState("config.set.resp"); break;
                case Srv.SigConfigSetReq q: SendState("sig.config.set.resp"); break;
                case Srv.AutoConfigReq q: SendState("auto.config.resp"); break;
                case Srv.AlarmReq q: foreach (Cli.AlarmResp a in alarms) Send(a); break;
                case Srv.SpecAlarmReq q:
                {
                    Cli.AlarmResp a = alarms.Find(x => x.m_Name.getValue() == q.m_Name.getValue());
                    Send(new Cli.SpecAlarmResp { m_State = S(a != null ? a.m_State.getValue() : "Clear") });
                    break;
                }
                case Srv.SatListSave q: state["sat.list.resp"] = Reparse(new Cli.SatListResp(), q.m_SatEntryList); break;
                case Srv.LayoutSave q: state["layout.resp"] = Reparse(new Cli.LayoutResp(), q.m_Layout); break;
                case Srv.ConfigSetSave q: state["config.set.resp"] = Reparse(new Cli.ConfigSetResp(), q.m_ConfigSetFile); break;
                case Srv.SigConfigSetSave q: state["sig.config.set.resp"] = Reparse(new Cli.SigConfigSetResp(), q.m_ConfigSetFile); break;
                case Srv.AutoConfigSave q: state["auto.config.resp"] = Reparse(new Cli.AutoConfigResp(), q.m_AutoConfigFile); break;
                case Srv.ConfigSetSelect q:
                {
                    string name = q.m_Name.getValue() ?? "";
                    vars["curconfigset"] = name;
                    foreach (Cli.ConfigSetFile.CsSets set in ((Cli.ConfigSetResp)state["config.set.resp"]).m_ConfigSetFile.m_CsSets)
                        if (set.m_CsName.getValue() == name)
                            foreach (Cli.ConfigSet.CsPairs p in set.m_CsPairs)
                                SetConfig(p.m_CsItemConfig.getValue(), p.m_CsItemValue.getValue());
                    break;
                }
                case Srv.ConfigUpdate q:
                    if (q.m_FormDataType != null)
                        foreach (Srv.FormDataType.Data d in q.m_FormDataType.m_Data)
                            SetConfig(d.m_Name.getValue(), d.m_Value.getValue());
                    break;
                case Srv.PutConfigFile q:
                    if (q.m_ConfigFile != null)
                        foreach (Srv.DraledorConfigFile.ConfigItems i in q.m_ConfigFile.m_ConfigItems)
                            SetConfig(i.m_Name.getValue(), i.m_Value.getValue());
                    foreach (KeyValuePair<string, Cli.ConfigListResp.ConfigItems> i in config)
                        savedConfig[i.Key] = i.Value.m_Value.getValue();
                    break;
                case Srv.GetConfigFile q:
                {
                    string type = q.m_ConfigType.getValue();
                    Cli.ConfigFileResp resp = new Cli.ConfigFileResp();
                    resp.m_ConfigType.setValue(type == "" ? "current" : type);
                    Cli.ConfigFileResp.ConfigFile file = resp.createConfigFile(true);
                    foreach (KeyValuePair<string, Cli.ConfigListResp.ConfigItems> i in config)
                    {
                        Cli.DraledorConfigFile.ConfigItems e = file.createConfigItems(true);
                        e.m_Name.setValue(i.Key);
                        e.m_Value.setValue(type == "default" ? defaultConfig[i.Key] : type == "lastgood" ? savedConfig[i.Key] : i.Value.m_Value.getValue());
                    }
                    Send(resp);
                    break;
                }
                case Srv.EchoTime q:
                {
                    Cli.TimeResp resp = new Cli.TimeResp();
                    resp.m_Date.setValue(DateTime.Now.ToString("yyyy-MM-dd"));
                    resp.m_TimeS.setValue(DateTime.Now.TimeOfDay.TotalSeconds);
                    Send(resp);
                    break;
                }
                case Srv.LogReq q:
                    logLevel = q.m_Level.getValue() ?? "";
                    vars["SystemLogLevel"] = logLevel;
                    break;
                case Srv.StatusDataReq q:
                {
                    Cli.StatusDataResp resp = new Cli.StatusDataResp();
                    foreach (Cli.StatusFldList.Fields f in ((Cli.StatusFldList)state["status.fld.list"]).m_Fields)
                    {
                        Cli.StatusDataResp.FieldData d = resp.createFieldData(true);
                        d.m_Index.Value = f.m_Index.Value;
                        d.m_Data.setValue(Variable(f.m_Name.getValue()) ?? "");
                    }
                    Send(resp);
                    break;
                }
                case Srv.VariableDataReq q:
                {
                    Step();
                    Cli.VariableDataResp resp = new Cli.VariableDataResp();
                    if (q.m_IndexList != null)
                        foreach (Srv.IndexList.Index i in q.m_IndexList.m_Index)
                        {
                            string name;
                            if (!indexNames.TryGetValue(i.Value, out name)) continue;
                            Cli.VariableDataResp.FieldData d = resp.createFieldData(true);
                            d.m_Index.Value = i.Value;
                            d.m_Data.setValue(vars[name]);
                        }
                    Send(resp);
                    break;
                }
                case Srv.UpdateCmdParm q: UpdateCmdParm(q.m_Cmd.getValue(), q.m_Parm.getValue(), q.m_Value.getValue()); break;
                case Srv.CmdReq q:
                {
                    string cmd = q.m_Cmd.getValue();
                    foreach (Srv.CmdParm p in q.m_CmdParm) UpdateCmdParm(cmd, p.m_Name.getValue(), p.m_Value.getValue());
                    Command(cmd);
                    Send(new Cli.CmdResp { m_Command = S(cmd), m_Resp = Completed(), m_Msg = S(""), m_ShortMsg = S(""), m_MsgCode = S("0") });
                    break;
                }
            }
        }

        void SetConfig(string name, string value)
        {
            Cli.ConfigListResp.ConfigItems item;
            if (name == null || !config.TryGetValue(name, out item)) return;
            item.m_Value.setValue(value);
            Send(new Cli.ConfigChanged { m_Name = S(name), m_Value = S(value) });
        }

        // Pedestal axis variable, its world twin and motor status variable, by goto/jog axis name.
        static readonly Dictionary<string, string[]> Axes = new Dictionary<string, string[]> {
            { "az", new[] { "pedaz", "worldaz", "AzMotorStatus" } }, { "el", new[] { "pedel", "worldel", "ElMotorStatus" } },
            { "pol", new[] { "pol", "worldpol", "PolMotorStatus" } }, { "fs", new[] { "SlideStringPosition", null, "SlideMotorStatus" } } };
        readonly Dictionary<string, double> gotoTarget = new Dictionary<string, double>();
        double mcSpeed = double.NaN;

        static double Num(string text) { double d; return double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out d) ? d : 0; }
        static string Text(double d) { return d.ToString("0.00", CultureInfo.InvariantCulture); }

        void UpdateCmdParm(string cmd, string parm, string value)
        {
            cmdParms[cmd + " " + parm] = value;
            if (cmd == "goto" && parm != null)
                gotoTarget[parm.Replace("world", "")] = Num(value);
            else if (cmd == "mc" && parm == "motor")
            {
                if (value == "fast" || value == "slow")
                    mcSpeed = Num(Config(value == "fast" ? "ManualControlAzFastSpeed" : "ManualControlAzSpeed"));
                else if (McMotors.ContainsKey(value))
                {
                    mcAxis = McMotors[value].Key; mcSign = McMotors[value].Value;
                }
            }
            else if (cmd == "mc" && parm == "stop")
            {
                mcAxis = null;
                StopMotors();
            }
            else if (cmd == "mc" && parm == "jog")
            {
                string axis, size;
                if (cmdParms.TryGetValue("jog axis", out axis) && Axes.ContainsKey(axis) && cmdParms.TryGetValue("jog size", out size))
                {
                    Move(axis, Num(size));
                    StopMotors();
                }
            }
        }

        void Command(string cmd)
        {
            vars["curCommand"] = vars["curSubCommand"] = cmd;
            motion = cmd;
            // In this stub every command, a goto included, ends after four variable polls however
            // far the axes must travel, and moves only while the client polls; a real pedestal
            // moves at motor speed over time, whether or not anyone polls.
            pollsLeft = 4;
            if (cmd != "mc") mcAxis = null;
            if (cmd == "DVBRiomSignalModuleForceScan") vars["DVBFreqListReady"] = "0";
            if (cmd == "stop") Finish();
        }

        // One motion step, run on every variable poll.
        void Step()
        {
            if (mcAxis != null)
            {
                string axis = null;
                foreach (KeyValuePair<string, string[]> a in Axes) if (a.Value[0] == mcAxis) axis = a.Key;
                double speed = double.IsNaN(mcSpeed) ? Num(Config("ManualControlAzSpeed")) : mcSpeed;
                if (axis == "fs") speed = 0.1;
                if (!Move(axis, mcSign * speed)) { mcAxis = null; StopMotors(); }
            }
            if (motion == "stop" || motion == "mc") return;
            if (motion == "goto")
                foreach (KeyValuePair<string, double> t in gotoTarget)
                    if (Axes.ContainsKey(t.Key))
                        Move(t.Key, (t.Value - Num(vars[Axes[t.Key][0]])) / pollsLeft);
            if (--pollsLeft <= 0) Finish();
        }

        // Moves an axis by delta within its limits and sets its motor status; false at a limit.
        bool Move(string axis, double delta)
        {
            string[] v = Axes[axis];
            double value = Num(vars[v[0]]) + delta;
            int status = delta > 0 ? 1 : delta < 0 ? 2 : 0;
            bool free = true;
            if (axis == "az")
            {
                double cw = Num(Config("UserAzCWLimit")), ccw = Num(Config("UserAzCCWLimit"));
                if (value >= cw) { value = cw; status |= 4; free = delta <= 0; }
                if (value <= ccw) { value = ccw; status |= 8; free = delta >= 0; }
                vars["AzCWLimitStatus"] = (status & 4) != 0 ? "1" : "0";
            }
            vars[v[0]] = Text(value);
            if (v[1] != null) vars[v[1]] = Text(value);
            vars[v[2]] = status.ToString();
            return free;
        }

        void StopMotors()
        {
            foreach (string[] v in Axes.Values)
                vars[v[2]] = ((int)Num(vars[v[2]]) & 12).ToString();
        }

        void Finish()
        {
            if (motion == "home") vars["HasHomed"] = "1";
            if (motion == "movemotor" && cmdParms.ContainsKey("movemotor fs")) vars["SlideStringPosition"] = cmdParms["movemotor fs"];
            if (motion == "DVBRiomSignalModuleForceScan")
            {
                // The scan results here are fixed text built from the slot number rather than
                // measured signals: slots 1 to 4 get set lock states and levels that step with the
                // slot, and slots 5 to 12 get "---".
                for (int i = 1; i <= 12; i++)
                    vars["DVBSlot" + i] = i > 4 ? "---" : string.Format(CultureInfo.InvariantCulture, "{0}@{1}@{2:0.0}@{3:0.0} MHz@{4:0.0} MHz@{5:0.0} MHz",
                        i == 1 ? "DVB LOCK" : i == 2 ? "CARRIER LOCK" : "NO LOCK", i <= 2 ? "OK" : "IDLE", -40 - 5 * i, 950 + 150 * i, 950.3 + 150 * i, 36.0);
                vars["DVBFreqListReady"] = "1";
            }
            if (mcAxis == null) StopMotors();
            motion = "stop";
            vars["curCommand"] = vars["curSubCommand"] = "stop";
        }
    }
}
