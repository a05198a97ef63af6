namespace DRALEDORRemote
{
    partial class RFChannelControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RFChannelControl));
            this.channelSelect = new System.Windows.Forms.TrackBar();
            this.chan1Label = new System.Windows.Forms.Label();
            this.chan2Label = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.saveButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.channelSelect)).BeginInit();
            this.SuspendLayout();
            // 
            // channelSelect
            // 
            this.channelSelect.LargeChange = 1;
            this.channelSelect.Location = new System.Drawing.Point(36, 49);
            this.channelSelect.Maximum = 1;
            this.channelSelect.Name = "channelSelect";
            this.channelSelect.Size = new System.Drawing.Size(204, 45);
            this.channelSelect.TabIndex = 0;
            this.channelSelect.TabStop = false;
            this.channelSelect.Scroll += new System.EventHandler(this.channelSelect_Scroll);
            // 
            // chan1Label
            // 
            this.chan1Label.AutoSize = true;
            this.chan1Label.Location = new System.Drawing.Point(22, 81);
            this.chan1Label.Name = "chan1Label";
            this.chan1Label.Size = new System.Drawing.Size(55, 13);
            this.chan1Label.TabIndex = 1;
            this.chan1Label.Text = "Channel 1";
            this.chan1Label.Click += new System.EventHandler(this.chan1Label_Click);
            // 
            // chan2Label
            // 
            this.chan2Label.AutoSize = true;
            this.chan2Label.Location = new System.Drawing.Point(199, 81);
            this.chan2Label.Name = "chan2Label";
            this.chan2Label.Size = new System.Drawing.Size(55, 13);
            this.chan2Label.TabIndex = 2;
            this.chan2Label.Text = "Channel 2";
            this.chan2Label.Click += new System.EventHandler(this.chan2Label_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(83, 21);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(117, 13);
            this.label3.TabIndex = 3;
            this.label3.Text = "RF Channel Control";
            // 
            // saveButton
            // 
            this.saveButton.Enabled = false;
            this.saveButton.Location = new System.Drawing.Point(101, 108);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(75, 23);
            this.saveButton.TabIndex = 4;
            this.saveButton.Text = "Save";
            this.saveButton.UseVisualStyleBackColor = true;
            this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
            // 
            // RFChannelControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 143);
            this.Controls.Add(this.saveButton);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.chan2Label);
            this.Controls.Add(this.chan1Label);
            this.Controls.Add(this.channelSelect);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "RFChannelControl";
            this.Text = "RF Channel Control";
            this.Shown += new System.EventHandler(this.RFChannelControl_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.channelSelect)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TrackBar channelSelect;
        private System.Windows.Forms.Label chan1Label;
        private System.Windows.Forms.Label chan2Label;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button saveButton;
    }
}
