using System;
using System.Threading;

namespace Selriren.DRALEDOR.DRALEDORRemProtCli {
    /// <summary>
    /// One live controller variable, as listed by variable.fld.list and updated by
    /// variable.data.resp. Windows bind it through VariableDataSource.BindVariable.
    /// </summary>
    public class ControllerVariable : IControllerVariable {
        private DRALEDORRemote remoteConnection;
        private string internalName;
        private string internalLabel = "";
        private string internalValue = "";
        /// <summary>
        /// -1 means no controller index has been assigned yet.
        /// </summary>
        private int controllerIndex = -1;
        private bool systemRequest = false;

        /// <summary>
        /// Raised after SetValue; posted through SyncContext when one was captured.
        /// </summary>
        public event EventHandler ValueChanged;

        public ControllerVariable(DRALEDORRemote remote, string name) {
            remoteConnection = remote;
            internalName = name;
        }

        public string Label {
            get { return internalLabel; }
        }

        public string Value {
            get { return internalValue; }
        }

        public int ControllerIndex {
            get { return controllerIndex; }
        }

        /// <summary>
        /// True while a control is bound; VariableDataSource keeps such variables across reloads.
        /// </summary>
        public bool RequestUpdates {
            get { return systemRequest; }
        }

        /// <summary>
        /// The flag BuildVariableRequests polls: a variable a control bound is wanted by the user too.
        /// </summary>
        public bool UserRequestUpdates {
            get { return systemRequest; }
        }

        public string VariableName {
            get { return internalName; }
        }

        public SynchronizationContext SyncContext { get; set; }

        public void SetSystemUpdateRequest(bool request) {
            systemRequest = request;
        }

        /// <summary>
        /// Forgets index and value before a new variable list arrives.
        /// </summary>
        public void Clear() {
            controllerIndex = -1;
            internalValue = "";
        }

        public void UpdateVariable(VariableFldList.Fields field) {
            controllerIndex = field.m_Index.Value;
            internalLabel = field.m_Label.getValue() ?? "";
        }

        public void SetValue(string value) {
            internalValue = value ?? "";
            EventHandler handler = ValueChanged;
            if (handler == null)
                return;
            if (SyncContext != null)
                SyncContext.Post(delegate { handler(this, EventArgs.Empty); }, null);
            else
                handler(this, EventArgs.Empty);
        }
    }
}
