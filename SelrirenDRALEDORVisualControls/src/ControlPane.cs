using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Selriren.DRALEDOR.VisualControls
{
    /// <summary>
    /// ControlPane class
    /// Base class for custom user controls.  This class provides basic functionality common
    /// to most controls, such as the coloring and default positioning of controls.
    /// 
    /// </summary>
    /// <remarks>
    /// <para> To implement a measurement userControl, derive new classes from this class.</para>
    /// </remarks>
    public class ControlPane : UserControl
    {
        protected Label titleBox;

        /// <summary>
        /// Construct a control pane.
        /// 
        /// The BorderStyle is set to Fixed3D.
        /// </summary>
        public ControlPane()
        {
            BorderStyle = BorderStyle.Fixed3D;
            InitializeComponent();
            BackColor = DefaultBackColor;

            titleBox = new Label();
            // Height is the font size plus 4 px, with the size taken in pixels because the font
            // below uses GraphicsUnit.Pixel.
            titleBox.Size = new Size(Size.Width, Convert.ToInt32(SystemLabel.DefaultFontSize) + 4);
            titleBox.Location = new Point(0, 0);
            // Chained assignment: the pane's own BackColor ends up as this title colour,
            // overriding the two earlier assignments.
            BackColor = titleBox.BackColor = Color.FromArgb(59, 89, 175);
            titleBox.ForeColor = Color.WhiteSmoke;
            titleBox.Font =
                new Font(SystemLabel.DefaultFontName, SystemLabel.DefaultFontSize, FontStyle.Bold, GraphicsUnit.Pixel);
            // Hidden until PaneTitle is given non-empty text.
            titleBox.Visible = false;
            Controls.Add(titleBox);
            ResumeLayout(false);

            this.Resize += new EventHandler(ControlPane_Resize);
        }

        public static void SaveProperties()
        {
            Selriren.DRALEDOR.VisualControls.Properties.Settings.Default.Save();

        }

        private void ControlPane_Resize(object sender, EventArgs e)
        {
            // Only the width tracks the pane; the height stays tied to the font size.
            titleBox.Size = new Size(Size.Width, Convert.ToInt32(SystemLabel.DefaultFontSize) + 4);
        }

        #region FormDesigner Generated Code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ControlPane
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(231)))), ((int)(((byte)(197)))));
            this.Name = "ControlPane";
            this.ResumeLayout(false);

        }

        #endregion


        /// <summary>
        /// Static and hides Control.DefaultBackColor, so the pane default comes from SystemLabel.
        /// </summary>
        public static new Color DefaultBackColor
        {
            get { return SystemLabel.DefaultBackColor; }
        }

        public string PaneTitle
        {
            set
            {
                titleBox.Text = value;
                if (titleBox.Text.Length > 0)
                {
                    titleBox.Visible = true;
                }
                else
                {
                    titleBox.Visible = false;
                }
            }
            get { return titleBox.Text; }
        }

        /// <summary>
        /// Zero while the title is hidden, so derived panes can offset their child layout by this
        /// value in either case.
        /// </summary>
        public int TitleBoxHeight
        {
            get
            {
                if (titleBox.Visible)
                {
                    return titleBox.Height;
                }
                else
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// ABSTitleBoxHeight   
        /// 
        /// The height of the title box independent of whether it is currently visible
        /// </summary>
        public int ABSTitleBoxHeight
        {
            get { return titleBox.Height; }
        }


        protected Selriren.DRALEDOR.DRALEDORRemProtCli.DRALEDORRemote remoteConnection;


        public event RemoteChangedEventHandler RemoteChangedEvent;

        public Selriren.DRALEDOR.DRALEDORRemProtCli.DRALEDORRemote RemoteConnection
        {
            set
            {
                remoteConnection = value;
                // Only direct children implementing IControllerVariable are rebound, each to the
                // remote variable with the same Name as the control. Clearing first keeps repeated
                // assignments from stacking bindings. A null connection throws here when such a
                // child exists.
                foreach (Control c in Controls)
                {
                    if (c is Selriren.DRALEDOR.DRALEDORRemProtCli.IControllerVariable)
                    {
                        c.DataBindings.Clear();
                        c.DataBindings.Add("Value", remoteConnection.dataSource.BindVariable(c.Name), "Value");
                    }
                }

                // Runs after rebinding, so overrides see the new bindings.
                OnRemoteChanged();

            }
        }


        public virtual void OnRemoteChanged()
        {

        }

        protected delegate void MethodInvoker();


        /// <summary>
        /// Clear()
        /// 
        /// This function clears the plotted values contained in a control
        /// </summary>
        public void Clear()
        {
            // step through all child classes in the current control
            // We need to remove all status variables.
            System.Console.WriteLine("Clearing {0}", this.ToString());
            // The index advances only when nothing was removed, because RemoveAt shifts later
            // controls down. The exact type test leaves subclasses of StatusVariable in place.
            for (int i = 0; i < Controls.Count; )
            {
                if (Controls[i].GetType() == typeof(StatusVariable))
                    Controls.RemoveAt(i);
                else
                    i++;
            }
        }
    }
}
