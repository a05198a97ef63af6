/*
 * A fixed dialog that collects azimuth, elevation and pol as text, plus a "Use World" checkbox,
 * and exposes those controls as public fields. OK starts disabled. Each box's TextChanged runs
 * degree_TextChanged, which revalidates that box and then decides whether OK is enabled.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Selriren.DRALEDOR.VisualControls
{
    public class MoveTo : Form
    {
        private Label label1;
        private Label label2;
        private Label label3;
        private Button OK;
        private Button cancel;
        public TextBox azimuth;
        public TextBox elevation;
        public TextBox pol;
        public CheckBox worldCheckbox;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The flags start true because empty boxes count as valid. Each flag changes only when its
        /// own box's text changes.
        /// </summary>
        private bool azValid = true;
        private bool elValid = true;
        private bool polValid = true;
        public MoveTo()
        {
            InitializeComponent();
  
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

        #region WindowsFormDesignerGeneratedCode
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MoveTo));
            label1 = new System.Windows.Forms.Label();
            azimuth = new System.Windows.Forms.TextBox();
            elevation = new System.Windows.Forms.TextBox();
            label2 = new System.Windows.Forms.Label();
            pol = new System.Windows.Forms.TextBox();
            label3 = new System.Windows.Forms.Label();
            OK = new System.Windows.Forms.Button();
            cancel = new System.Windows.Forms.Button();
            this.worldCheckbox = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();

            label1.Location = new System.Drawing.Point(12, 25);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(66, 22);
            label1.TabIndex = 0;
            label1.Text = "Azimuth:";
            
            azimuth.Location = new System.Drawing.Point(84, 25);
            azimuth.Name = "azimuth";
            azimuth.Size = new System.Drawing.Size(100, 20);
            azimuth.TabIndex = 1;
            azimuth.TextChanged += new System.EventHandler(degree_TextChanged);
            
            elevation.Location = new System.Drawing.Point(84, 51);
            elevation.Name = "elevation";
            elevation.Size = new System.Drawing.Size(100, 20);
            elevation.TabIndex = 3;
            elevation.TextChanged += new System.EventHandler(degree_TextChanged);

            label2.Location = new System.Drawing.Point(12, 51);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(78, 22);
            label2.TabIndex = 2;
            label2.Text = "Elevation:";
            
            pol.Location = new System.Drawing.Point(84, 77);
            pol.Name = "pol";
            pol.Size = new System.Drawing.Size(100, 20);
            pol.TabIndex = 5;
            pol.TextChanged += new System.EventHandler(degree_TextChanged);
            label3.Location = new System.Drawing.Point(12, 77);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(45, 22);
            label3.TabIndex = 4;
            label3.Text = "Pol:";

            OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            OK.Enabled = false;
            OK.Location = new System.Drawing.Point(15, 133);
            OK.Name = "OK";
            OK.Size = new System.Drawing.Size(75, 23);
            OK.TabIndex = 6;
            OK.Text = "OK";
            
            cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            cancel.Location = new System.Drawing.Point(109, 133);
            cancel.Name = "cancel";
            cancel.Size = new System.Drawing.Size(75, 23);
            cancel.TabIndex = 7;
            cancel.Text = "Cancel";
            // 
            // worldCheckbox
            // 
            this.worldCheckbox.AutoSize = true;
            this.worldCheckbox.Location = new System.Drawing.Point(104, 103);
            this.worldCheckbox.Name = "worldCheckbox";
            this.worldCheckbox.Size = new System.Drawing.Size(76, 17);
            this.worldCheckbox.TabIndex = 8;
            this.worldCheckbox.Text = "Use World";
            this.worldCheckbox.UseVisualStyleBackColor = true;
            // 
            // MoveTo
            // 
            this.AcceptButton = this.OK;
            this.CancelButton = this.cancel;
            this.ClientSize = new System.Drawing.Size(209, 177);
            this.ControlBox = false;
            this.Controls.Add(this.worldCheckbox);
            this.Controls.Add(cancel);
            this.Controls.Add(OK);
            this.Controls.Add(pol);
            this.Controls.Add(label3);
            this.Controls.Add(elevation);
            this.Controls.Add(label2);
            this.Controls.Add(azimuth);
            this.Controls.Add(label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MoveTo";
            this.Text = "MoveTo";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
        

        /// <summary>
        /// degree_TextChanged()
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void degree_TextChanged(object sender, EventArgs e)
        {
            
            TextBox t = (TextBox)sender;
            decimal doubleValue;
            // The switch matches on the control's Name, so a renamed box would match no case and
            // leave every flag unchanged.
            switch (t.Name)
            {
                case "azimuth":
                    // A box is invalid only if its text is non-empty and fails to parse as a
                    // decimal. For example, "12.5" is valid, "" is valid and "abc" is invalid.
                    if (!decimal.TryParse(t.Text.ToString(), out doubleValue) && t.Text.ToString() != "") azValid = false;
                    else azValid = true;
                    break;
                case "elevation":
                    if (!decimal.TryParse(t.Text.ToString(), out doubleValue) && t.Text.ToString() != "") elValid = false;
                    else elValid = true;
                    break;
                case "pol":
                    
                    if (!decimal.TryParse(t.Text.ToString(), out doubleValue) && t.Text.ToString() != "") polValid = false;
                    else polValid = true;
                    break;
            }
            // OK needs all three boxes valid and at least one of them non-empty. For example,
            // azimuth "10" with the others empty enables OK, but all three empty keeps it
            // disabled.
            if (azValid == true && elValid == true && polValid == true)
            {
                if (azimuth.Text.ToString() == "" && elevation.Text.ToString() == "" && pol.Text.ToString() == "") OK.Enabled = false;
                else OK.Enabled = true;
            }
            else OK.Enabled = false;

        }
    }
}
