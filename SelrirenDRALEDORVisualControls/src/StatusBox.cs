/*
 * Shows a controller's status fields as a vertical stack of StatusVariable rows above three
 * MotorStatus indicators for azimuth, elevation and pol. When the remote connection sends its
 * field list, the handler moves to the UI thread. ResetFields then adds one bound row per field
 * that is neither a motor field nor on the ignore list. Relayout places every control and runs
 * again on each resize, line height change and new field list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using Selriren.DRALEDOR.DRALEDORRemProtCli;

namespace Selriren.DRALEDOR.VisualControls
{
    public class StatusBox : ControlPane
    {
        private MotorStatus azMotorStatus;
        private MotorStatus elMotorStatus;
        private MotorStatus polMotorStatus;
        private int lineHeight = StatusVariable.DefaultHeight;
        private List<string> ignoreList = new List<string>();
        private bool ErrorMessages = false;
        private System.ComponentModel.IContainer components = null;

        public StatusBox()
        {
            InitializeComponent();
        }
        /// <summary>
        /// These write-only settings are forwarded to the motor indicators created in
        /// InitializeComponent.
        /// </summary>
        public bool useErrorMessages
        {
            set
            {
                ErrorMessages = value;
                azMotorStatus.typeErrorMes = value;
                elMotorStatus.typeErrorMes = value;
                polMotorStatus.typeErrorMes = value;
            }
        }
        public bool invertAzMotorStatus
        {
            set
            {
                azMotorStatus.typeInverted = value;
            }
        }
        public bool invertElMotorStatus
        {
            set
            {
                elMotorStatus.typeInverted = value;
            }
        }
        public bool invertPolMotorStatus
        {
            set
            {
                polMotorStatus.typeInverted = value;
            }
        }
        public bool invertAzMotorMoveStatus
        {
            set
            {
                azMotorStatus.typeMoveInverted = value;
            }
        }
        public bool invertElMotorMoveStatus
        {
            set
            {
                elMotorStatus.typeMoveInverted = value;
            }
        }
        public bool invertPolMotorMoveStatus
        {
            set
            {
                polMotorStatus.typeMoveInverted = value;
            }
        }
        private void TestMode()
        {
            Clear();
            Relayout();
        }

        /// <summary>
        /// Both get and set copy, so later edits to either array have no effect, and a null value
        /// throws from the List constructor. The list is checked only as fields are added, so a
        /// change shows at the next field list.
        /// </summary>
        public string[] IgnoreList
        {
            get { return ignoreList.ToArray(); }
            set { ignoreList = new List<string>(value); }
        }

        public int LineHeight
        {
            get { return lineHeight; }
            // Relayout resizes the rows at once. The motor indicators do not depend on this value.
            set
            {
                lineHeight = value;
                Relayout();
            }
        }

        /// <summary>
        /// The cast throws if the connection is not a DRALEDORRemProtConnection2. Each call adds
        /// another handler.
        /// </summary>
        public override void OnRemoteChanged()
        {
            ((DRALEDORRemProtConnection2)remoteConnection).StatusFldListEvent += new StatusFldListEventHandler(remoteConnection_StatusFldListEvent);
        }

        private void remoteConnection_StatusFldListEvent(object sender, StatusFldListEventArgs e)
        {

            System.Console.WriteLine("** Status box got FieldList event");

            // Events may arrive on another thread. BeginInvoke queues the rebuild on the UI thread
            // without blocking the sender, since ResetFields changes Controls.
            if (InvokeRequired)
            {
                this.BeginInvoke((MethodInvoker)delegate
                {
                    ResetFields(e.StatusFldList);
                });
            }
            else
            {
                ResetFields(e.StatusFldList);
            }
        }

        private void ResetFields(StatusFldList fields)
        {
            System.Console.WriteLine("** Status box ResetFields");

            Clear();

            for (int i = 0; i < fields.m_Fields.Count; i++)
            {
                System.Diagnostics.Debug.WriteLine("AddVariable(" + ((StatusFldType)fields.m_Fields[i]).m_Name.getValue() + ");");
                AddVariable(fields.m_Fields[i]);
            }

            // Runs once after all rows are added rather than once per row.
            Relayout();
        }

        public StatusBox(System.ComponentModel.IContainer container)
        {
            // Registers with the container before the child controls are built.
            container.Add(this);
            InitializeComponent();
        }

        /// <summary>
        /// Makes two passes over Controls. The first counts exact StatusVariable instances to size
        /// the array, and the second fills it with their Names in control order. The exact type
        /// test leaves out the MotorStatus controls and any StatusVariable subclass, so three rows
        /// plus three indicators give a length of 3.
        /// </summary>
        public string[] GetStringList()
        {
            string[] variableList;
            int count = 0;

            for (int i = 0; i < this.Controls.Count; i++)
            {
                if (this.Controls[i].GetType() == typeof(StatusVariable))
                {
                    count++;
                }
            }

            variableList = new string[count];
            count = 0;

            for (int i = 0; i < this.Controls.Count; i++)
            {
                if (this.Controls[i].GetType() == typeof(StatusVariable))
                {
                    variableList.SetValue(this.Controls[i].Name, count);
                    count++;
                }
            }

            return variableList;
        }

        public void Relayout()
        {


            this.SuspendLayout();

            // Rows start below the title box when it is visible. Each row then takes lineHeight
            // plus yPadding, and its width leaves xPadding on both sides plus 4 more pixels.
            int posY = yPadding;

            if (titleBox.Visible)
            {
                posY += titleBox.Height;
            }

            for (int i = 0; i < this.Controls.Count; i++)
            {
                if (this.Controls[i].GetType() == typeof(StatusVariable))
                {
                    this.Controls[i].Top = posY;
                    this.Controls[i].Left = xPadding;
                    this.Controls[i].Height = lineHeight;
                    this.Controls[i].Width = this.Width - (xPadding * 2 + 4);
                    posY += lineHeight + yPadding;
                }
            }

            // Worked example at the default 160x119: size and width are 53, and (int)(53/1.5) is
            // 35. controlTop is 119-35+2=86, so each indicator's Top is 79, at Left 1, 54 and 107.
            int controlSize = this.Width / 3;
            int controlWidth = this.Width / 3;
            int adjust = 7;
            int controlTop = this.Height - (int)(controlSize/1.5) + yPadding;


            azMotorStatus.Top = controlTop - adjust;
            azMotorStatus.Left = xPadding;
            azMotorStatus.Size = new Size(controlWidth, controlSize);

            elMotorStatus.Top = controlTop - adjust;
            elMotorStatus.Left = xPadding + controlWidth;
            elMotorStatus.Size = new Size(controlWidth, controlSize);

            polMotorStatus.Top = controlTop - adjust;
            polMotorStatus.Left = xPadding + (controlWidth)*2;
            polMotorStatus.Size = new Size(controlWidth, controlSize);

            System.Diagnostics.Debug.WriteLine("StatusBox Size (" + this.Width + "x" + this.Height + ")\n");
            System.Diagnostics.Debug.WriteLine("Motor Ind. Size (" + controlWidth + "x" + controlSize + ")\n");

            this.ResumeLayout();
        }

        public void AddVariable(StatusFldType field)
        {
            bool ignore = false;

            // Motor status fields never become rows, since the MotorStatus controls show them.
            // "AzStow" only logs and skips the ignore list check, so it is added even when listed
            // there. The name matches are case-sensitive.
            if (field.m_Name.getValue().Equals("AzMotorStatus"))
            {
                ignore = true;
            }
            else if (field.m_Name.getValue().Equals("ElMotorStatus"))
            {
                ignore = true;
            }
            else if (field.m_Name.getValue().Equals("PolMotorStatus"))
            {
                ignore = true;
            }
            else if (field.m_Name.getValue().Equals("AzStow"))
            {
                System.Diagnostics.Debug.WriteLine("AzStow seen!");
            }
            else
            {
                for (int f = 0; f < ignoreList.Count; f++)
                {
                    if (field.m_Name.getValue().Equals(ignoreList[f]))
                    {
                        ignore = true;
                        break;
                    }
                }
            }

            if (!ignore)
            {
                // The row is added to Controls before binding. Relayout, run by the caller, gives
                // it its place.
                StatusVariable v = new StatusVariable();
                v.Name = field.m_Name.getValue();
                v.Label = field.m_Label.getValue();
                this.Controls.Add(v);
                v.BindVariable(remoteConnection, StatusVariable.BindingType.DataAndLabel);
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {		
            this.SuspendLayout();

            this.azMotorStatus = new MotorStatus();
            this.elMotorStatus = new MotorStatus();
            this.polMotorStatus = new MotorStatus();

            this.azMotorStatus.Name = "AzMotorStatus";
            this.elMotorStatus.Name = "ElMotorStatus";
            this.polMotorStatus.Name = "PolMotorStatus";

            this.azMotorStatus.Label = "Azimuth";
            this.elMotorStatus.Label = "Elevation";
            this.polMotorStatus.Label = "Pol";
            azMotorStatus.typeMotorAxis = "az";
            azMotorStatus.typeOfLEDs = "arrow";
            elMotorStatus.typeMotorAxis = "el";
            elMotorStatus.typeOfLEDs = "arrow";
            polMotorStatus.typeMotorAxis = "pol";
            polMotorStatus.typeOfLEDs = "arrow";
            this.Controls.Add(this.azMotorStatus);
            this.Controls.Add(this.elMotorStatus);
            this.Controls.Add(this.polMotorStatus);

            this.Resize += new EventHandler(StatusBox_Resize);
            Relayout();

            this.BackColor = SystemLabel.DefaultBackColor;
            this.Name = "StatusBox";
            this.Size = new System.Drawing.Size(160, 119);
            this.AutoSize = false;


            this.ResumeLayout(false);
        }
        #endregion

        public void ResizeWindow(int width, int height)
        {
            // Setting Size raises Resize, whose handler calls Relayout, so rows and indicators
            // follow the new size.
            this.Size = new Size(width, height);
        }

        private void StatusBox_Resize(object sender, EventArgs e)
        {
            Relayout();
        }

        /// <summary>
        /// Static, so every StatusBox shares these. Relayout uses them for row spacing and margins.
        /// </summary>
        private static int yPadding = 2; // px
        private static int xPadding = 1;
    }
}
