/*
 * Hosts controls tied to a remote connection. Assigning RemoteConnection rebinds the "Value" of
 * every direct child that implements IControllerVariable to the remote variable with the same
 * name. It then calls the OnRemoteChanged hook for subclasses.
 */
using System;
using System.Windows.Forms;
using Selriren.DRALEDOR.DRALEDORRemProtCli;

namespace Selriren.DRALEDOR.VisualControls
{
    public class ControlForm : Form
    {
        protected DRALEDORRemote remoteConnection;
        public DRALEDORRemote RemoteConnection
        {
            set
            {
                remoteConnection = value;
                foreach (System.Windows.Forms.Control c in this.Controls)
                {
                    if (c is IControllerVariable)
                    {
                        c.DataBindings.Clear();
                        c.DataBindings.Add("Value", remoteConnection.dataSource.BindVariable(c.Name), "Value");
                    }
                }

                OnRemoteChanged();
            }
        }

        public virtual void OnRemoteChanged()
        {
        }

        public void Clear()
        {
            Console.WriteLine("Clearing {0}", this.ToString());
            // Only controls whose exact type is StatusVariable are removed. The index advances
            // only when nothing was removed, because RemoveAt shifts the next control into slot i.
            for (int i = 0; i < this.Controls.Count; )
            {
                if (this.Controls[i].GetType() == typeof(StatusVariable))
                {
                    this.Controls.RemoveAt(i);
                }
                else
                {
                    i += 1;
                }
            }
        }

        protected delegate void MethodInvoker();
    }
}
