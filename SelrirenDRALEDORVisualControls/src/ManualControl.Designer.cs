namespace Selriren.DRALEDOR.VisualControls
{
    partial class ManualControl
    {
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
            this.jogMode = new System.Windows.Forms.CheckBox();
            this.stepSize = new System.Windows.Forms.MaskedTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.speedPictureBox = new System.Windows.Forms.PictureBox();
            this.downButton = new System.Windows.Forms.PictureBox();
            this.ccwButton = new System.Windows.Forms.PictureBox();
            this.cwButton = new System.Windows.Forms.PictureBox();
            this.upButton = new System.Windows.Forms.PictureBox();
            this.polCcwButton = new System.Windows.Forms.PictureBox();
            this.polCwButton = new System.Windows.Forms.PictureBox();
            this.ccwBack = new System.Windows.Forms.PictureBox();
            this.cwBack = new System.Windows.Forms.PictureBox();
            this.downBack = new System.Windows.Forms.PictureBox();
            this.upBack = new System.Windows.Forms.PictureBox();
            this.polCcwBack = new System.Windows.Forms.PictureBox();
            this.polCwBack = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.speedPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.downButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ccwButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cwButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.upButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.polCcwButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.polCwButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ccwBack)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cwBack)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.downBack)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.upBack)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.polCcwBack)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.polCwBack)).BeginInit();
            this.SuspendLayout();
            // 
            // titleBox
            // 
            this.titleBox.Size = new System.Drawing.Size(247, 15);
            // 
            // jogMode
            // 
            this.jogMode.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.jogMode.Location = new System.Drawing.Point(189, 61);
            this.jogMode.Name = "jogMode";
            this.jogMode.Size = new System.Drawing.Size(51, 18);
            this.jogMode.TabIndex = 7;
            this.jogMode.Text = "Step Mode";
            // 
            // stepSize
            // 
            this.stepSize.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.stepSize.Location = new System.Drawing.Point(189, 85);
            this.stepSize.Name = "stepSize";
            this.stepSize.Size = new System.Drawing.Size(35, 20);
            this.stepSize.TabIndex = 8;
            this.stepSize.Text = "010";
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(128, 87);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(64, 14);
            this.label2.TabIndex = 9;
            this.label2.Text = "Step Size:";
            // 
            // speedPictureBox
            // 
            this.speedPictureBox.Image = global::Selriren.DRALEDOR.VisualControls.Properties.Resources._1RU_Fast_Jog;
            this.speedPictureBox.Location = new System.Drawing.Point(102, 55);
            this.speedPictureBox.Name = "speedPictureBox";
            this.speedPictureBox.Size = new System.Drawing.Size(71, 29);
            this.speedPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.speedPictureBox.TabIndex = 11;
            this.speedPictureBox.TabStop = false;
            this.speedPictureBox.Click += new System.EventHandler(this.speedPictureBox_Click);
            // 
            // downButton
            // 
            this.downButton.Image = global::Selriren.DRALEDOR.VisualControls.Properties.Resources.downbutton;
            this.downButton.Location = new System.Drawing.Point(28, 76);
            this.downButton.Name = "downButton";
            this.downButton.Size = new System.Drawing.Size(45, 29);
            this.downButton.TabIndex = 3;
            this.downButton.TabStop = false;
            this.downButton.Click += new System.EventHandler(this.downButton_Click);
            this.downButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.downButton_MouseDown);
            this.downButton.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // ccwButton
            // 
            this.ccwButton.Image = global::Selriren.DRALEDOR.VisualControls.Properties.Resources.leftbutton;
            this.ccwButton.Location = new System.Drawing.Point(6, 46);
            this.ccwButton.Name = "ccwButton";
            this.ccwButton.Size = new System.Drawing.Size(45, 32);
            this.ccwButton.TabIndex = 1;
            this.ccwButton.TabStop = false;
            this.ccwButton.Click += new System.EventHandler(this.ccwButton_Click);
            this.ccwButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ccwButton_MouseDown);
            this.ccwButton.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // cwButton
            // 
            this.cwButton.Image = global::Selriren.DRALEDOR.VisualControls.Properties.Resources.rightbutton;
            this.cwButton.Location = new System.Drawing.Point(51, 47);
            this.cwButton.Name = "cwButton";
            this.cwButton.Size = new System.Drawing.Size(45, 32);
            this.cwButton.TabIndex = 2;
            this.cwButton.TabStop = false;
            this.cwButton.Click += new System.EventHandler(this.cwButton_Click);
            this.cwButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cwButton_MouseDown);
            this.cwButton.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // upButton
            // 
            this.upButton.Image = global::Selriren.DRALEDOR.VisualControls.Properties.Resources.upbutton;
            this.upButton.Location = new System.Drawing.Point(28, 17);
            this.upButton.Name = "upButton";
            this.upButton.Size = new System.Drawing.Size(40, 33);
            this.upButton.TabIndex = 10;
            this.upButton.TabStop = false;
            this.upButton.Click += new System.EventHandler(this.upButton_Click);
            this.upButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.upButton_MouseDown);
            this.upButton.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // polCcwButton
            // 
            this.polCcwButton.Image = global::Selriren.DRALEDOR.VisualControls.Properties.Resources.polccwbutton;
            this.polCcwButton.Location = new System.Drawing.Point(117, 21);
            this.polCcwButton.Name = "polCcwButton";
            this.polCcwButton.Size = new System.Drawing.Size(40, 30);
            this.polCcwButton.TabIndex = 4;
            this.polCcwButton.TabStop = false;
            this.polCcwButton.Click += new System.EventHandler(this.polCcwButton_Click);
            this.polCcwButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.polCcwButton_MouseDown);
            this.polCcwButton.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // polCwButton
            // 
            this.polCwButton.Image = global::Selriren.DRALEDOR.VisualControls.Properties.Resources.polcwbutton;
            this.polCwButton.Location = new System.Drawing.Point(174, 21);
            this.polCwButton.Name = "polCwButton";
            this.polCwButton.Size = new System.Drawing.Size(40, 30);
            this.polCwButton.TabIndex = 5;
            this.polCwButton.TabStop = false;
            this.polCwButton.Click += new System.EventHandler(this.polCwButton_Click);
            this.polCwButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.polCwButton_MouseDown);
            this.polCwButton.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // ccwBack
            // 
            this.ccwBack.Image = global::Selriren.DRALEDOR.VisualControls.Properties.Resources.LEDBackground_DRALEDORRemote2;
            this.ccwBack.Location = new System.Drawing.Point(4, 55);
            this.ccwBack.Name = "ccwBack";
            this.ccwBack.Size = new System.Drawing.Size(49, 27);
            this.ccwBack.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.ccwBack.TabIndex = 0;
            this.ccwBack.TabStop = false;
            // 
            // cwBack
            // 
            this.cwBack.Image = global::Selriren.DRALEDOR.VisualControls.Properties.Resources.LEDBackground_DRALEDORRemote2;
            this.cwBack.Location = new System.Drawing.Point(55, 55);
            this.cwBack.Name = "cwBack";
            this.cwBack.Size = new System.Drawing.Size(49, 27);
            this.cwBack.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.cwBack.TabIndex = 0;
            this.cwBack.TabStop = false;
            // 
            // downBack
            // 
            this.downBack.Image = global::Selriren.DRALEDOR.VisualControls.Properties.Resources.LEDBackground_DRALEDORRemote2;
            this.downBack.Location = new System.Drawing.Point(47, 53);
            this.downBack.Name = "downBack";
            this.downBack.Size = new System.Drawing.Size(49, 27);
            this.downBack.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.downBack.TabIndex = 0;
            this.downBack.TabStop = false;
            // 
            // upBack
            // 
            this.upBack.Image = global::Selriren.DRALEDOR.VisualControls.Properties.Resources.LEDBackground_DRALEDORRemote2;
            this.upBack.Location = new System.Drawing.Point(31, 16);
            this.upBack.Name = "upBack";
            this.upBack.Size = new System.Drawing.Size(49, 27);
            this.upBack.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.upBack.TabIndex = 0;
            this.upBack.TabStop = false;
            // 
            // polCcwBack
            // 
            this.polCcwBack.Image = global::Selriren.DRALEDOR.VisualControls.Properties.Resources.LEDBackground_DRALEDORRemote2;
            this.polCcwBack.Location = new System.Drawing.Point(112, 22);
            this.polCcwBack.Name = "polCcwBack";
            this.polCcwBack.Size = new System.Drawing.Size(49, 27);
            this.polCcwBack.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.polCcwBack.TabIndex = 0;
            this.polCcwBack.TabStop = false;
            // 
            // polCwBack
            // 
            this.polCwBack.Image = global::Selriren.DRALEDOR.VisualControls.Properties.Resources.LEDBackground_DRALEDORRemote2;
            this.polCwBack.Location = new System.Drawing.Point(178, 22);
            this.polCwBack.Name = "polCwBack";
            this.polCwBack.Size = new System.Drawing.Size(49, 27);
            this.polCwBack.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.polCwBack.TabIndex = 0;
            this.polCwBack.TabStop = false;
            // 
            // ManualControl
            // 
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(231)))), ((int)(((byte)(197)))));
            this.Controls.Add(this.speedPictureBox);
            this.Controls.Add(this.downButton);
            this.Controls.Add(this.ccwButton);
            this.Controls.Add(this.cwButton);
            this.Controls.Add(this.stepSize);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.upButton);
            this.Controls.Add(this.jogMode);
            this.Controls.Add(this.polCcwButton);
            this.Controls.Add(this.polCwButton);
            this.Name = "ManualControl";
            this.Size = new System.Drawing.Size(243, 118);
            this.Controls.SetChildIndex(this.polCwButton, 0);
            this.Controls.SetChildIndex(this.polCcwButton, 0);
            this.Controls.SetChildIndex(this.jogMode, 0);
            this.Controls.SetChildIndex(this.upButton, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.titleBox, 0);
            this.Controls.SetChildIndex(this.stepSize, 0);
            this.Controls.SetChildIndex(this.cwButton, 0);
            this.Controls.SetChildIndex(this.ccwButton, 0);
            this.Controls.SetChildIndex(this.downButton, 0);
            this.Controls.SetChildIndex(this.speedPictureBox, 0);
            ((System.ComponentModel.ISupportInitialize)(this.speedPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.downButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ccwButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cwButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.upButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.polCcwButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.polCwButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ccwBack)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cwBack)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.downBack)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.upBack)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.polCcwBack)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.polCwBack)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.PictureBox speedPictureBox;
        private System.Windows.Forms.PictureBox ccwBack;
        private System.Windows.Forms.PictureBox cwBack;
        private System.Windows.Forms.PictureBox downBack;
        private System.Windows.Forms.PictureBox upBack;
        private System.Windows.Forms.PictureBox polCcwBack;
        private System.Windows.Forms.PictureBox polCwBack;
        private System.Windows.Forms.PictureBox ccwButton;
        private System.Windows.Forms.PictureBox cwButton;
        private System.Windows.Forms.PictureBox downButton;
        private System.Windows.Forms.PictureBox polCcwButton;
        private System.Windows.Forms.PictureBox polCwButton;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox jogMode;
        private System.Windows.Forms.MaskedTextBox stepSize;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.PictureBox upButton;
    }
}
