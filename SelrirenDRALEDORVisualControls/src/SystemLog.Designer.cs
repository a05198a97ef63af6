namespace Selriren.DRALEDOR.VisualControls
{
    partial class SystemLog
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SystemLog));
            this.label1 = new System.Windows.Forms.Label();
            this.logLevel = new System.Windows.Forms.ComboBox();
            this.logToFile = new System.Windows.Forms.CheckBox();
            this.captureCurrentButton = new System.Windows.Forms.Button();
            this.lineCountBox = new System.Windows.Forms.NumericUpDown();
            this.lineCountLabel = new System.Windows.Forms.Label();
            this.clearCurrentButton = new System.Windows.Forms.Button();
            this.messages = new System.Windows.Forms.ListBox();
            ((System.ComponentModel.ISupportInitialize)(this.lineCountBox)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(57, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Log Level:";
            // 
            // logLevel
            // 
            this.logLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.logLevel.FormattingEnabled = true;
            this.logLevel.Items.AddRange(new object[] {
            "none",
            "error",
            "warning",
            "info",
            "debug"});
            this.logLevel.Location = new System.Drawing.Point(93, 13);
            this.logLevel.Name = "logLevel";
            this.logLevel.Size = new System.Drawing.Size(98, 21);
            this.logLevel.TabIndex = 2;
            this.logLevel.SelectionChangeCommitted += new System.EventHandler(this.logLevel_SelectionChangeCommitted);
            // 
            // logToFile
            // 
            this.logToFile.AutoSize = true;
            this.logToFile.Location = new System.Drawing.Point(214, 16);
            this.logToFile.Name = "logToFile";
            this.logToFile.Size = new System.Drawing.Size(79, 17);
            this.logToFile.TabIndex = 4;
            this.logToFile.Text = "Log To File";
            this.logToFile.UseVisualStyleBackColor = true;
            this.logToFile.CheckedChanged += new System.EventHandler(this.logToFile_CheckedChanged);
            // 
            // captureCurrentButton
            // 
            this.captureCurrentButton.Location = new System.Drawing.Point(410, 9);
            this.captureCurrentButton.Name = "captureCurrentButton";
            this.captureCurrentButton.Size = new System.Drawing.Size(75, 23);
            this.captureCurrentButton.TabIndex = 5;
            this.captureCurrentButton.Text = "Capture";
            this.captureCurrentButton.UseVisualStyleBackColor = true;
            this.captureCurrentButton.Click += new System.EventHandler(this.captureCurrentButton_Click);
            // 
            // lineCountBox
            // 
            this.lineCountBox.Location = new System.Drawing.Point(323, 37);
            this.lineCountBox.Maximum = new decimal(new int[] {
            50000,
            0,
            0,
            0});
            this.lineCountBox.Minimum = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.lineCountBox.Name = "lineCountBox";
            this.lineCountBox.Size = new System.Drawing.Size(63, 20);
            this.lineCountBox.TabIndex = 6;
            this.lineCountBox.Value = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            this.lineCountBox.ValueChanged += new System.EventHandler(this.lineCountBox_ValueChanged);
            this.lineCountBox.LostFocus += new System.EventHandler(this.lineCountBox_LostFocus);
            // 
            // lineCountLabel
            // 
            this.lineCountLabel.AutoSize = true;
            this.lineCountLabel.Location = new System.Drawing.Point(312, 14);
            this.lineCountLabel.Name = "lineCountLabel";
            this.lineCountLabel.Size = new System.Drawing.Size(84, 13);
            this.lineCountLabel.TabIndex = 7;
            this.lineCountLabel.Text = "Number of Lines";
            // 
            // clearCurrentButton
            // 
            this.clearCurrentButton.Location = new System.Drawing.Point(410, 32);
            this.clearCurrentButton.Name = "clearCurrentButton";
            this.clearCurrentButton.Size = new System.Drawing.Size(75, 23);
            this.clearCurrentButton.TabIndex = 8;
            this.clearCurrentButton.Text = "Clear";
            this.clearCurrentButton.UseVisualStyleBackColor = true;
            this.clearCurrentButton.Click += new System.EventHandler(this.clearCurrentButton_Click);
            // 
            // messages
            // 
            this.messages.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.messages.FormattingEnabled = true;
            this.messages.Location = new System.Drawing.Point(1, 61);
            this.messages.Name = "messages";
            this.messages.Size = new System.Drawing.Size(499, 225);
            this.messages.TabIndex = 0;
            // 
            // SystemLog
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = global::Selriren.DRALEDOR.VisualControls.Properties.Settings.Default.SystemLogSize;
            this.Controls.Add(this.messages);
            this.Controls.Add(this.clearCurrentButton);
            this.Controls.Add(this.lineCountLabel);
            this.Controls.Add(this.lineCountBox);
            this.Controls.Add(this.captureCurrentButton);
            this.Controls.Add(this.logToFile);
            this.Controls.Add(this.logLevel);
            this.Controls.Add(this.label1);
            this.DataBindings.Add(new System.Windows.Forms.Binding("Location", global::Selriren.DRALEDOR.VisualControls.Properties.Settings.Default, "SystemLogLocation", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.DataBindings.Add(new System.Windows.Forms.Binding("ClientSize", global::Selriren.DRALEDOR.VisualControls.Properties.Settings.Default, "SystemLogSize", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Location = global::Selriren.DRALEDOR.VisualControls.Properties.Settings.Default.SystemLogLocation;
            this.MinimumSize = new System.Drawing.Size(516, 0);
            this.Name = "SystemLog";
            this.Text = "SystemLog";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SystemLog_FormClosing);
            this.Shown += new System.EventHandler(this.SystemLog_Shown);
            this.Resize += new System.EventHandler(this.SystemLog_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.lineCountBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox logLevel;
        private System.Windows.Forms.CheckBox logToFile;
        private System.Windows.Forms.Button captureCurrentButton;
        private System.Windows.Forms.NumericUpDown lineCountBox;
        private System.Windows.Forms.Label lineCountLabel;
        private System.Windows.Forms.Button clearCurrentButton;
        private System.Windows.Forms.ListBox messages;
    }
}
