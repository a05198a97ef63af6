using System.Drawing;
using System.Windows.Forms;
namespace DRALEDORRemote
{
    partial class CompassCalibration
    {
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DRALEDORRemote.CompassCalibration));
            this.statusLabel = new System.Windows.Forms.Label();
            this.closeButton = new System.Windows.Forms.Button();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.manualCal = new System.Windows.Forms.Button();
            this.manualToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.settingsToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.romCal = new System.Windows.Forms.Button();
            this.romToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // statusLabel
            // 
            this.statusLabel.AutoSize = true;
            this.statusLabel.Location = new System.Drawing.Point(14, 9);
            this.statusLabel.MinimumSize = new System.Drawing.Size(264, 0);
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Size = new System.Drawing.Size(264, 13);
            this.statusLabel.TabIndex = 16;
            this.statusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // closeButton
            // 
            this.closeButton.Location = new System.Drawing.Point(12, 121);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(266, 23);
            this.closeButton.TabIndex = 15;
            this.closeButton.Text = "Close";
            this.closeButton.UseVisualStyleBackColor = true;
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(12, 25);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(264, 23);
            this.progressBar1.TabIndex = 12;
            // 
            // manualCal
            // 
            this.manualCal.Location = new System.Drawing.Point(12, 94);
            this.manualCal.Name = "manualCal";
            this.manualCal.Size = new System.Drawing.Size(266, 23);
            this.manualCal.TabIndex = 17;
            this.manualCal.Text = "Start Manual Calibration";
            this.manualCal.UseVisualStyleBackColor = true;
            this.manualCal.Click += new System.EventHandler(this.manualCal_Click);
            // 
            // romCal
            // 
            this.romCal.Location = new System.Drawing.Point(12, 65);
            this.romCal.Name = "romCal";
            this.romCal.Size = new System.Drawing.Size(266, 23);
            this.romCal.TabIndex = 18;
            this.romCal.Text = "Automated Calibration";
            this.romCal.UseVisualStyleBackColor = true;
            this.romCal.Click += new System.EventHandler(this.romCal_Click);
            // 
            // CompassCalibration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(290, 156);
            this.Controls.Add(this.romCal);
            this.Controls.Add(this.manualCal);
            this.Controls.Add(this.statusLabel);
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.progressBar1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "CompassCalibration";
            this.Text = "Compass Calibration";
            this.Shown += new System.EventHandler(this.CompassCalibration_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
