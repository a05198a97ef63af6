using System;
using Selriren.DRALEDOR.DRALEDORRemProtCli;

namespace Selriren.DRALEDOR.VisualControls
{
    /// <summary>
    /// One status row: the field label and the live value of the controller variable with the
    /// row's Name, on one line.
    /// </summary>
    public class StatusVariable : SystemLabel
    {
        public enum BindingType
        {
            DataAndLabel
        }

        public static int DefaultHeight = 16;

        private string label = "";
        private ControllerVariable variable;

        public StatusVariable()
        {
            Height = DefaultHeight;
        }

        public new string Label
        {
            get { return label; }
            set
            {
                label = value;
                ShowValue();
            }
        }

        /// <summary>
        /// Bind from the UI thread: the variable then raises ValueChanged on it.
        /// </summary>
        public void BindVariable(DRALEDORRemote remote, BindingType type)
        {
            variable = remote.dataSource.BindVariable(Name);
            variable.ValueChanged += new EventHandler(variable_ValueChanged);
            ShowValue();
        }

        private void variable_ValueChanged(object sender, EventArgs e)
        {
            ShowValue();
        }

        private void ShowValue()
        {
            Text = label + ": " + (variable == null ? "" : variable.Value);
        }
    }
}
