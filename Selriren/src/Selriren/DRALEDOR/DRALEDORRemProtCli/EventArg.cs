/*
 * Wraps each kind of message payload from the remote protocol client in its own EventArgs
 * subclass, so it can be delivered through standard .NET event handlers. Every class except
 * ConnectTickEventArgs holds exactly one value, which its constructor sets and a read-write
 * property exposes. ConnectStatusEventArgs holds a string; the others hold a protocol object, and
 * each property shares its payload type's name. No constructor checks its argument, so null passes
 * through to handlers. ConnectTickEventArgs carries nothing, so the event being raised is the
 * whole signal.
 */
using System;
using XMLObjectCS;

namespace Selriren.DRALEDOR.DRALEDORRemProtCli {
    /// <summary>
    /// The EventArgs for Connection Status
    /// </summary>
    public class ConnectStatusEventArgs : EventArgs {
        /// <summary>
        /// Holds whatever text the raiser supplied; this class sets no list of allowed status
        /// values.
        /// </summary>
        private String connectStatus;
        /// <summary>
        /// Gets and Sets the Status of the connection
        /// </summary>
        public String ConnectStatus {
            get {
                return this.connectStatus;
            }
            // Because the setter is public, a handler can overwrite the status; when the same
            // instance reaches several handlers, the later ones see that change.
            set {
                connectStatus = value;
            }
        }
        /// <summary>
        /// ConnectStatusEventArgs provides the status of connectivity between the 
        /// event originator and the client
        /// </summary>
        /// <param name="status"></param>
        public ConnectStatusEventArgs( String status) {
            // No check is made, so null or empty text reaches handlers unchanged.
            this.connectStatus = status;
        }
    }

    /// <summary>
    /// The event args for Connection Tick
    /// </summary>
    public class ConnectTickEventArgs : EventArgs {
        /// <summary>
        /// Takes no arguments and stores nothing; a handler learns only that a tick happened, from
        /// the event being raised.
        /// </summary>
        public ConnectTickEventArgs() {
        }
    }

    /// <summary>
    /// The event args for GraphResp
    /// </summary>
    public class GraphRespEventArgs : EventArgs {
        private GraphResp data;
        /// <summary>
        /// The property shares its type's name, which C# allows, so handlers read it as
        /// e.GraphResp.
        /// </summary>
        public GraphResp GraphResp {
            get {
                return this.data;
            }
            set {
                data = value;
            }
        }
        /// <summary>
        /// Stores the argument without a null check; new GraphRespEventArgs(null).GraphResp yields
        /// null.
        /// </summary>
        public GraphRespEventArgs(GraphResp inputData) {
            this.data = inputData;
        }
    }

    /// <summary>
    /// The event args for LoginResponse
    /// </summary>
    public class LoginResponseEventArgs : EventArgs {
        private LoginResponse data;
        /// <summary>
        /// The getter returns the field directly, with no lazy creation, so it yields whatever the
        /// constructor or the last set stored.
        /// </summary>
        public LoginResponse LoginResponse {
            get {
                return this.data;
            }
            set {
                data = value;
            }
        }
        /// <summary>
        /// Null passes through unchecked, so a handler must not assume a login result is present.
        /// </summary>
        public LoginResponseEventArgs(LoginResponse inputData) {
            this.data = inputData;
        }
    }

    /// <summary>
    /// The event args for ProcResp
    /// </summary>
    public class ProcRespEventArgs : EventArgs {
        private ProcResp data;
        /// <summary>
        /// Reads and writes go straight to one field; nothing is notified when a handler replaces
        /// the value.
        /// </summary>
        public ProcResp ProcResp {
            get {
                return this.data;
            }
            set {
                data = value;
            }
        }
        /// <summary>
        /// Like the other payload constructors here, this stores the argument with no validation.
        /// </summary>
        public ProcRespEventArgs(ProcResp inputData) {
            this.data = inputData;
        }
    }


    /// <summary>
    /// The event args for VersionResp
    /// </summary>
    public class VersionRespEventArgs : EventArgs {
        /// <summary>
        /// Sole state of the class; EventArgs adds no instance fields of its own.
        /// </summary>
        private VersionResp data;
        public VersionResp VersionResp {
            get {
                return this.data;
            }
            set {
                data = value;
            }
        }
        /// <summary>
        /// Null is not rejected, so a version event can arrive with no version data.
        /// </summary>
        public VersionRespEventArgs(VersionResp inputData) {
            this.data = inputData;
        }
    }

    /// <summary>
    /// The event args for StatusFldList
    /// </summary>
    public class StatusFldListEventArgs : EventArgs {
        private StatusFldList data;
        /// <summary>
        /// Same shape as the other payload properties: one read-write slot named after its type.
        /// </summary>
        public StatusFldList StatusFldList {
            get {
                return this.data;
            }
            set {
                data = value;
            }
        }
        /// <summary>
        /// The field list is stored as given; an empty list and null are both accepted without a
        /// check.
        /// </summary>
        public StatusFldListEventArgs(StatusFldList inputData) {
            this.data = inputData;
        }
    }

    /// <summary>
    /// The event args for StatusDataResp
    /// </summary>
    public class StatusDataRespEventArgs : EventArgs {
        private StatusDataResp data;
        public StatusDataResp StatusDataResp {
            get {
                return this.data;
            }
            set {
                data = value;
            }
        }
        /// <summary>
        /// Stores the status data as given; a later set on the property replaces it for any handler
        /// that reads afterwards.
        /// </summary>
        public StatusDataRespEventArgs(StatusDataResp inputData) {
            this.data = inputData;
        }
    }

    /// <summary>
    /// The event args for VariableFldList
    /// </summary>
    public class VariableFldListEventArgs : EventArgs {
        /// <summary>
        /// Holds the same type that VariableDataSource.SetVariableList takes and walks through via
        /// m_Fields.
        /// </summary>
        private VariableFldList data;
        public VariableFldList VariableFldList {
            get {
                return this.data;
            }
            set {
                data = value;
            }
        }
        /// <summary>
        /// Accepts null, since nothing here checks the argument.
        /// </summary>
        public VariableFldListEventArgs(VariableFldList inputData) {
            this.data = inputData;
        }
    }

    /// <summary>
    /// The event args for VariableDataResp
    /// </summary>
    public class VariableDataRespEventArgs : EventArgs {
        /// <summary>
        /// Holds the same type that VariableDataSource.UpdateData(VariableDataResp) takes and reads
        /// through m_FieldData.
        /// </summary>
        private VariableDataResp data;
        public VariableDataResp VariableDataResp {
            get {
                return this.data;
            }
            set {
                data = value;
            }
        }
        /// <summary>
        /// Stored without validation, like every constructor in this file.
        /// </summary>
        public VariableDataRespEventArgs(VariableDataResp inputData) {
            this.data = inputData;
        }
    }

    /// <summary>
    /// The event args for CalListResp
    /// </summary>
    public class CalListRespEventArgs : EventArgs {
        /// <summary>
        /// One read-write slot for the CalListResp payload; nothing else is carried.
        /// </summary>
        private CalListResp data;
        public CalListResp CalListResp {
            get {
                return this.data;
            }
            set {
                data = value;
            }
        }
        public CalListRespEventArgs(CalListResp inputData) {
            this.data = inputData;
        }
    }

    /// <summary>
    /// The event args for CalExeForm
    /// </summary>
    public class CalExeFormEventArgs : EventArgs {
        /// <summary>
        /// Backing field; the constructor fills it, and the property setter may later replace it.
        /// </summary>
        private CalExeForm data;
        public CalExeForm CalExeForm {
            get {
                return this.data;
            }
            set {
                data = value;
            }
        }
        public CalExeFormEventArgs(CalExeForm inputData) {
            this.data = inputData;
        }
    }

    /// <summary>
    /// The event args for CmdResp
    /// </summary>
    public class CmdRespEventArgs : EventArgs {
        /// <summary>
        /// Only state of the class; handlers get the CmdResp object exactly as the constructor or
        /// setter last stored it.
        /// </summary>
        private CmdResp data;
        public CmdResp CmdResp {
            get {
                return this.data;
            }
            set {
                data = value;
            }
        }
        public CmdRespEventArgs(CmdResp inputData) {
            this.data = inputData;
        }
    }
    /// <summary>
    /// The event args for LogResp
    /// </summary>
    public class LogRespEventArgs : EventArgs {
        /// <summary>
        /// Backing field; a null argument to the constructor leaves it null.
        /// </summary>
        private LogResp data;
        public LogResp LogResp {
            get {
                return this.data;
            }
            set {
                data = value;
            }
        }
        public LogRespEventArgs(LogResp inputData) {
            this.data = inputData;
        }
    }
    /// <summary>
    /// The event args for DataLogResp
    /// </summary>
    public class DataLogRespEventArgs : EventArgs {
        /// <summary>
        /// One field with no default of its own: until set again, it holds what the constructor
        /// received.
        /// </summary>
        private DataLogResp data;
        public DataLogResp DataLogResp {
            get {
                return this.data;
            }
            set {
                data = value;
            }
        }
        public DataLogRespEventArgs(DataLogResp inputData) {
            this.data = inputData;
        }
    }

    /// <summary>
    /// The event args for ConfigList
    /// </summary>
    public class ConfigListRespEventArgs : EventArgs {
        private ConfigListResp data;
        /// <summary>
        /// The property takes the payload type's name, ConfigListResp, as in every payload class
        /// here.
        /// </summary>
        public ConfigListResp ConfigListResp {
            get {
                return this.data;
            }
            set {
                data = value;
            }
        }
        public ConfigListRespEventArgs(ConfigListResp inputData) {
            this.data = inputData;
        }
    }

    /// <summary>
    /// The event args for ConfigChanged
    /// </summary>
    public class ConfigChangedEventArgs : EventArgs {
        /// <summary>
        /// The payload has no Resp suffix, but it is stored and exposed the same way as the
        /// response payloads.
        /// </summary>
        private ConfigChanged data;
        public ConfigChanged ConfigChanged {
            get {
                return this.data;
            }
            set {
                data = value;
            }
        }
        public ConfigChangedEventArgs(ConfigChanged inputData) {
            this.data = inputData;
        }
    }

    /// <summary>
    /// The event args for SatListResp
    /// </summary>
    public class SatListRespEventArgs : EventArgs {
        /// <summary>
        /// Replaced only through the public setter; the class exposes no other way to change it.
        /// </summary>
        private SatListResp data;
        public SatListResp SatListResp {
            get {
                return this.data;
            }
            set {
                data = value;
            }
        }
        public SatListRespEventArgs(SatListResp inputData) {
            this.data = inputData;
        }
    }

    /// <summary>
    /// The event args for ConfigFileResp
    /// </summary>
    public class ConfigFileRespEventArgs : EventArgs {
        private ConfigFileResp data;
        public ConfigFileResp ConfigFileResp {
            get {
                return this.data;
            }
            set {
                data = value;
            }
        }
        /// <summary>
        /// Stored with no check; handlers that read e.ConfigFileResp should allow for null.
        /// </summary>
        public ConfigFileRespEventArgs(ConfigFileResp inputData) {
            this.data = inputData;
        }
    }

    /// <summary>
    /// The event args for AlarmResp
    /// </summary>
    public class AlarmRespEventArgs : EventArgs {
        /// <summary>
        /// One field for the AlarmResp payload; EventArgs contributes no data.
        /// </summary>
        private AlarmResp data;
        public AlarmResp AlarmResp {
            get {
                return this.data;
            }
            set {
                data = value;
            }
        }
        public AlarmRespEventArgs(AlarmResp inputData) {
            this.data = inputData;
        }
    }

    /// <summary>
    /// The event args for SpecAlarmResp
    /// </summary>
    public class SpecAlarmRespEventArgs : EventArgs {
        /// <summary>
        /// Differs from AlarmRespEventArgs only in its payload type; the shape is the same.
        /// </summary>
        private SpecAlarmResp data;
        public SpecAlarmResp SpecAlarmResp {
            get {
                return this.data;
            }
            set {
                data = value;
            }
        }
        public SpecAlarmRespEventArgs(SpecAlarmResp inputData) {
            this.data = inputData;
        }
    }

    /// <summary>
    /// The event args for LayoutResp
    /// </summary>
    public class LayoutRespEventArgs : EventArgs {
        private LayoutResp data;
        /// <summary>
        /// The getter returns the stored field as is, so reading it has no side effects.
        /// </summary>
        public LayoutResp LayoutResp {
            get {
                return this.data;
            }
            set {
                data = value;
            }
        }
        public LayoutRespEventArgs(LayoutResp inputData) {
            this.data = inputData;
        }
    }

    /// <summary>
    /// The event args for AutoConfigResp
    /// </summary>
    public class AutoConfigRespEventArgs : EventArgs {
        /// <summary>
        /// The constructor and the setter both write this field, and nothing else does.
        /// </summary>
        private AutoConfigResp data;
        public AutoConfigResp AutoConfigResp {
            get {
                return this.data;
            }
            set {
                data = value;
            }
        }
        public AutoConfigRespEventArgs(AutoConfigResp inputData) {
            this.data = inputData;
        }
    }

    /// <summary>
    /// The event args for ConfigSetResp
    /// </summary>
    public class ConfigSetRespEventArgs : EventArgs {
        /// <summary>
        /// Set first by the constructor; later writes come only through the property setter.
        /// </summary>
        private ConfigSetResp data;
        public ConfigSetResp ConfigSetResp {
            get {
                return this.data;
            }
            set {
                data = value;
            }
        }
        public ConfigSetRespEventArgs(ConfigSetResp inputData) {
            this.data = inputData;
        }
    }

    /// <summary>
    /// The event args for SigConfigSetResp
    /// </summary>
    public class SigConfigSetRespEventArgs : EventArgs {
        /// <summary>
        /// Not interchangeable with ConfigSetRespEventArgs, since each holds its own payload type.
        /// </summary>
        private SigConfigSetResp data;
        public SigConfigSetResp SigConfigSetResp {
            get {
                return this.data;
            }
            set {
                data = value;
            }
        }
        public SigConfigSetRespEventArgs(SigConfigSetResp inputData) {
            this.data = inputData;
        }
    }

    /// <summary>
    /// The event args for ModuleListResp
    /// </summary>
    public class ModuleListRespEventArgs : EventArgs {
        private ModuleListResp data;
        public ModuleListResp ModuleListResp {
            get {
                return this.data;
            }
            set {
                data = value;
            }
        }
        /// <summary>
        /// Null is accepted, since the constructor does not check.
        /// </summary>
        public ModuleListRespEventArgs(ModuleListResp inputData) {
            this.data = inputData;
        }
    }

    /// <summary>
    /// The event args for BroadcastResp
    /// </summary>
    public class BroadcastRespEventArgs : EventArgs {
        private BroadcastResp data;
        /// <summary>
        /// One read-write slot; the setter replaces the payload for any handler that reads after
        /// it.
        /// </summary>
        public BroadcastResp BroadcastResp {
            get {
                return this.data;
            }
            set {
                data = value;
            }
        }
        public BroadcastRespEventArgs(BroadcastResp inputData) {
            this.data = inputData;
        }
    }

    /// <summary>
    /// The event args for TimeResp
    /// </summary>
    public class TimeRespEventArgs : EventArgs {
        /// <summary>
        /// Only field; the class adds nothing to EventArgs beyond this payload.
        /// </summary>
        private TimeResp data;
        public TimeResp TimeResp {
            get {
                return this.data;
            }
            set {
                data = value;
            }
        }
        public TimeRespEventArgs(TimeResp inputData) {
            this.data = inputData;
        }
    }

    /// <summary>
    /// The event args for ModuleResp
    /// </summary>
    public class ModuleRespEventArgs : EventArgs {
        /// <summary>
        /// Distinct from ModuleListRespEventArgs: this holds a ModuleResp, not a ModuleListResp.
        /// </summary>
        private ModuleResp data;
        public ModuleResp ModuleResp {
            get {
                return this.data;
            }
            set {
                data = value;
            }
        }
        public ModuleRespEventArgs(ModuleResp inputData) {
            this.data = inputData;
        }
    }

    /// <summary>
    /// The event args for UserListResp
    /// </summary>
    public class UserListRespEventArgs : EventArgs {
        private UserListResp data;
        public UserListResp UserListResp {
            get {
                return this.data;
            }
            set {
                data = value;
            }
        }
        /// <summary>
        /// Stored as passed in, with no check for null.
        /// </summary>
        public UserListRespEventArgs(UserListResp inputData) {
            this.data = inputData;
        }
    }
    /// <summary>
    /// The event args for PromptUser
    /// </summary>
    public class PromptUserEventArgs : EventArgs {
        /// <summary>
        /// Holds the PromptUser payload as given; the setter lets it be replaced after
        /// construction.
        /// </summary>
        private PromptUser data;
        public PromptUser PromptUser {
            get {
                return this.data;
            }
            set {
                data = value;
            }
        }
        public PromptUserEventArgs(PromptUser inputData) {
            this.data = inputData;
        }
    }

    /// <summary>
    /// The event args for PromptClose
    /// </summary>
    public class PromptCloseEventArgs : EventArgs {
        /// <summary>
        /// Holds the PromptClose payload; like PromptUserEventArgs, it has one unchecked field.
        /// </summary>
        private PromptClose data;
        public PromptClose PromptClose {
            get {
                return this.data;
            }
            set {
                data = value;
            }
        }
        public PromptCloseEventArgs(PromptClose inputData) {
            this.data = inputData;
        }
    }
}
