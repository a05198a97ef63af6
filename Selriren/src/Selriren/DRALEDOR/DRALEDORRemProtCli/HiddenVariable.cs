namespace Selriren.DRALEDOR.DRALEDORRemProtCli {
    /// <summary>
    /// represents a variable hidden within a signal processing calulation
    /// </summary>
    public class HiddenVariable : IControllerVariable {
        private string internalName;
        private string internalValue;
        /// <summary>
        /// -1 means no controller index has been assigned yet.
        /// </summary>
        private int controllerIndex = -1;

        public HiddenVariable(string name) {
            internalName = name;
            // Starts as an empty string rather than null, so Value can be read before any update
            // arrives.
            internalValue = "";
        }
        /// <summary>
        /// gets or sets the VariableLabel for this variable - irrelevent for
        /// a hidden variable
        /// </summary>
        public string Label {
            get {
                // A hidden variable has no label, so reads always give an empty string and writes
                // are dropped.
                return "";
            }
            set { }
        }

        /// <summary>
        /// gets or sets the value of the variable
        /// </summary>
        public string Value {
            get {
                return internalValue;
            }
            set {
                internalValue = value;
            }
        }

        /// <summary>
        /// get the current controller index for this object
        /// </summary>
        public int ControllerIndex {
            get {
                return controllerIndex;
            }
            set {
                controllerIndex = value;
            }
        }

        /// <summary>
        /// indicates that the controller needs to provide updates about
        /// the state of this variable
        /// </summary>
        public bool RequestUpdates {
            get {
                // Always true, so a hidden variable is always asked for from the controller.
                return true;
            }
        }

        /// <summary>
        /// gets or sets the name of the variable that this object corresponds to
        /// </summary>
        public string VariableName {
            get {
                return internalName;
            }
            set {
                internalName = value;
            }
        }
    }
}
