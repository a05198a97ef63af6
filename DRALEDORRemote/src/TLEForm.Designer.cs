namespace DRALEDORRemote {

  partial class TLEForm {

    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    private void InitializeComponent() {
      this.undoButton = new System.Windows.Forms.Button();
      this.curAzOffset = new System.Windows.Forms.TextBox();
      this.curElOffset = new System.Windows.Forms.TextBox();
      this.tleMessage = new System.Windows.Forms.ToolStripStatusLabel();
      this.curPolOffset = new System.Windows.Forms.TextBox();
      this.label4 = new System.Windows.Forms.Label();
      this.label3 = new System.Windows.Forms.Label();
      this.label2 = new System.Windows.Forms.Label();
      this.statusStrip1 = new System.Windows.Forms.StatusStrip();
      this.saveButton = new System.Windows.Forms.Button();
      this.clearButton = new System.Windows.Forms.Button();
      this.label1 = new System.Windows.Forms.Label();
      this.stepSize = new System.Windows.Forms.NumericUpDown();
      this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
      this.polCCWButton = new System.Windows.Forms.PictureBox();
      this.elUpButton = new System.Windows.Forms.PictureBox();
      this.polCWButton = new System.Windows.Forms.PictureBox();
      this.azCWButton = new System.Windows.Forms.PictureBox();
      this.elDownButton = new System.Windows.Forms.PictureBox();
      this.azCCWButton = new System.Windows.Forms.PictureBox();
      this.statusStrip1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.stepSize)).BeginInit();
      this.tableLayoutPanel1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.polCCWButton)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.elUpButton)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.polCWButton)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.azCWButton)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.elDownButton)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.azCCWButton)).BeginInit();
      this.SuspendLayout();
      // 
      // undoButton
      // 
      this.undoButton.Location = new System.Drawing.Point(29, 236);
      this.undoButton.Name = "undoButton";
      this.undoButton.Size = new System.Drawing.Size(188, 23);
      this.undoButton.TabIndex = 30;
      this.undoButton.TabStop = false;
      this.undoButton.Text = "Undo Changes to Offset";
      this.undoButton.UseVisualStyleBackColor = true;
      this.undoButton.Click += new System.EventHandler(this.undoButton_Click);
      // 
      // curAzOffset
      // 
      this.curAzOffset.Location = new System.Drawing.Point(150, 161);
      this.curAzOffset.Name = "curAzOffset";
      this.curAzOffset.ReadOnly = true;
      this.curAzOffset.Size = new System.Drawing.Size(88, 20);
      this.curAzOffset.TabIndex = 29;
      this.curAzOffset.TabStop = false;
      // 
      // curElOffset
      // 
      this.curElOffset.Location = new System.Drawing.Point(150, 182);
      this.curElOffset.Name = "curElOffset";
      this.curElOffset.ReadOnly = true;
      this.curElOffset.Size = new System.Drawing.Size(88, 20);
      this.curElOffset.TabIndex = 28;
      this.curElOffset.TabStop = false;
      // 
      // tleMessage
      // 
      this.tleMessage.Name = "tleMessage";
      this.tleMessage.Size = new System.Drawing.Size(235, 17);
      this.tleMessage.Spring = true;
      // 
      // curPolOffset
      // 
      this.curPolOffset.Location = new System.Drawing.Point(150, 204);
      this.curPolOffset.Name = "curPolOffset";
      this.curPolOffset.ReadOnly = true;
      this.curPolOffset.Size = new System.Drawing.Size(88, 20);
      this.curPolOffset.TabIndex = 27;
      this.curPolOffset.TabStop = false;
      // 
      // label4
      // 
      this.label4.AutoSize = true;
      this.label4.Location = new System.Drawing.Point(12, 207);
      this.label4.Name = "label4";
      this.label4.Size = new System.Drawing.Size(132, 13);
      this.label4.TabIndex = 26;
      this.label4.Text = "Current Polarization Offset:";
      // 
      // label3
      // 
      this.label3.AutoSize = true;
      this.label3.Location = new System.Drawing.Point(12, 185);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(122, 13);
      this.label3.TabIndex = 25;
      this.label3.Text = "Current Elevation Offset:";
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Location = new System.Drawing.Point(12, 164);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(115, 13);
      this.label2.TabIndex = 24;
      this.label2.Text = "Current Azimuth Offset:";
      // 
      // statusStrip1
      // 
      this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tleMessage});
      this.statusStrip1.Location = new System.Drawing.Point(0, 324);
      this.statusStrip1.Name = "statusStrip1";
      this.statusStrip1.Size = new System.Drawing.Size(250, 22);
      this.statusStrip1.SizingGrip = false;
      this.statusStrip1.TabIndex = 23;
      // 
      // saveButton
      // 
      this.saveButton.Location = new System.Drawing.Point(29, 294);
      this.saveButton.Name = "saveButton";
      this.saveButton.Size = new System.Drawing.Size(188, 23);
      this.saveButton.TabIndex = 22;
      this.saveButton.TabStop = false;
      this.saveButton.Text = "Save Offsets and Resume Tracking";
      this.saveButton.UseVisualStyleBackColor = true;
      this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
      // 
      // clearButton
      // 
      this.clearButton.Location = new System.Drawing.Point(29, 265);
      this.clearButton.Name = "clearButton";
      this.clearButton.Size = new System.Drawing.Size(188, 23);
      this.clearButton.TabIndex = 21;
      this.clearButton.TabStop = false;
      this.clearButton.Text = "Zero Out Current Offsets";
      this.clearButton.UseVisualStyleBackColor = true;
      this.clearButton.Click += new System.EventHandler(this.clearButton_Click);
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(62, 129);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(55, 13);
      this.label1.TabIndex = 19;
      this.label1.Text = "Step Size:";
      // 
      // stepSize
      // 
      this.stepSize.DecimalPlaces = 2;
      this.stepSize.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
      this.stepSize.Location = new System.Drawing.Point(123, 127);
      this.stepSize.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
      this.stepSize.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            131072});
      this.stepSize.Name = "stepSize";
      this.stepSize.Size = new System.Drawing.Size(74, 20);
      this.stepSize.TabIndex = 20;
      this.stepSize.TabStop = false;
      this.stepSize.Value = new decimal(new int[] {
            2,
            0,
            0,
            131072});
      this.stepSize.Validating += new System.ComponentModel.CancelEventHandler(this.stepSize_Validating);
      // 
      // tableLayoutPanel1
      // 
      this.tableLayoutPanel1.ColumnCount = 3;
      this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
      this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
      this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
      this.tableLayoutPanel1.Controls.Add(this.polCCWButton, 0, 0);
      this.tableLayoutPanel1.Controls.Add(this.elUpButton, 1, 0);
      this.tableLayoutPanel1.Controls.Add(this.polCWButton, 2, 0);
      this.tableLayoutPanel1.Controls.Add(this.azCWButton, 2, 1);
      this.tableLayoutPanel1.Controls.Add(this.elDownButton, 1, 1);
      this.tableLayoutPanel1.Controls.Add(this.azCCWButton, 0, 1);
      this.tableLayoutPanel1.Location = new System.Drawing.Point(2, 1);
      this.tableLayoutPanel1.Name = "tableLayoutPanel1";
      this.tableLayoutPanel1.RowCount = 2;
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
      this.tableLayoutPanel1.Size = new System.Drawing.Size(245, 115);
      this.tableLayoutPanel1.TabIndex = 18;
      // 
      // polCCWButton
      // 
      this.polCCWButton.Dock = System.Windows.Forms.DockStyle.Fill;
      this.polCCWButton.Image = global::DRALEDORRemote.Properties.Resources.TLE_Pol_CCW;
      this.polCCWButton.Location = new System.Drawing.Point(3, 3);
      this.polCCWButton.Name = "polCCWButton";
      this.polCCWButton.Size = new System.Drawing.Size(75, 51);
      this.polCCWButton.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
      this.polCCWButton.TabIndex = 0;
      this.polCCWButton.TabStop = false;
      this.polCCWButton.Click += new System.EventHandler(this.polCCWButton_Click);
      this.polCCWButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.polCCWButton_MouseDown);
      this.polCCWButton.MouseUp += new System.Windows.Forms.MouseEventHandler(this.offset_MouseUp);
      // 
      // elUpButton
      // 
      this.elUpButton.Dock = System.Windows.Forms.DockStyle.Fill;
      this.elUpButton.Image = global::DRALEDORRemote.Properties.Resources.TLE_El_Up;
      this.elUpButton.Location = new System.Drawing.Point(84, 3);
      this.elUpButton.Name = "elUpButton";
      this.elUpButton.Size = new System.Drawing.Size(75, 51);
      this.elUpButton.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
      this.elUpButton.TabIndex = 1;
      this.elUpButton.TabStop = false;
      this.elUpButton.Click += new System.EventHandler(this.elUpButton_Click);
      this.elUpButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.elUpButton_MouseDown);
      this.elUpButton.MouseUp += new System.Windows.Forms.MouseEventHandler(this.offset_MouseUp);
      // 
      // polCWButton
      // 
      this.polCWButton.Dock = System.Windows.Forms.DockStyle.Fill;
      this.polCWButton.Image = global::DRALEDORRemote.Properties.Resources.TLE_Pol_CW;
      this.polCWButton.Location = new System.Drawing.Point(165, 3);
      this.polCWButton.Name = "polCWButton";
      this.polCWButton.Size = new System.Drawing.Size(77, 51);
      this.polCWButton.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
      this.polCWButton.TabIndex = 2;
      this.polCWButton.TabStop = false;
      this.polCWButton.Click += new System.EventHandler(this.polCWButton_Click);
      this.polCWButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.polCWButton_MouseDown);
      this.polCWButton.MouseUp += new System.Windows.Forms.MouseEventHandler(this.offset_MouseUp);
      // 
      // azCWButton
      // 
      this.azCWButton.Dock = System.Windows.Forms.DockStyle.Fill;
      this.azCWButton.Image = global::DRALEDORRemote.Properties.Resources.TLE_Az_CW;
      this.azCWButton.Location = new System.Drawing.Point(165, 60);
      this.azCWButton.Name = "azCWButton";
      this.azCWButton.Size = new System.Drawing.Size(77, 52);
      this.azCWButton.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
      this.azCWButton.TabIndex = 3;
      this.azCWButton.TabStop = false;
      this.azCWButton.Click += new System.EventHandler(this.azCWButton_Click);
      this.azCWButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.azCWButton_MouseDown);
      this.azCWButton.MouseUp += new System.Windows.Forms.MouseEventHandler(this.offset_MouseUp);
      // 
      // elDownButton
      // 
      this.elDownButton.Dock = System.Windows.Forms.DockStyle.Fill;
      this.elDownButton.Image = global::DRALEDORRemote.Properties.Resources.TLE_El_Down;
      this.elDownButton.Location = new System.Drawing.Point(84, 60);
      this.elDownButton.Name = "elDownButton";
      this.elDownButton.Size = new System.Drawing.Size(75, 52);
      this.elDownButton.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
      this.elDownButton.TabIndex = 4;
      this.elDownButton.TabStop = false;
      this.elDownButton.Click += new System.EventHandler(this.elDownButton_Click);
      this.elDownButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.elDownButton_MouseDown);
      this.elDownButton.MouseUp += new System.Windows.Forms.MouseEventHandler(this.offset_MouseUp);
      // 
      // azCCWButton
      // 
      this.azCCWButton.Dock = System.Windows.Forms.DockStyle.Fill;
      this.azCCWButton.Image = global::DRALEDORRemote.Properties.Resources.TLE_Az_CCW;
      this.azCCWButton.Location = new System.Drawing.Point(3, 60);
      this.azCCWButton.Name = "azCCWButton";
      this.azCCWButton.Size = new System.Drawing.Size(75, 52);
      this.azCCWButton.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
      this.azCCWButton.TabIndex = 5;
      this.azCCWButton.TabStop = false;
      this.azCCWButton.Click += new System.EventHandler(this.azCCWButton_Click);
      this.azCCWButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.azCCWButton_MouseDown);
      this.azCCWButton.MouseUp += new System.Windows.Forms.MouseEventHandler(this.offset_MouseUp);
      // 
      // TLEForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(250, 346);
      this.Controls.Add(this.undoButton);
      this.Controls.Add(this.curAzOffset);
      this.Controls.Add(this.curElOffset);
      this.Controls.Add(this.curPolOffset);
      this.Controls.Add(this.label4);
      this.Controls.Add(this.label3);
      this.Controls.Add(this.label2);
      this.Controls.Add(this.statusStrip1);
      this.Controls.Add(this.saveButton);
      this.Controls.Add(this.clearButton);
      this.Controls.Add(this.label1);
      this.Controls.Add(this.stepSize);
      this.Controls.Add(this.tableLayoutPanel1);
      this.Name = "TLEForm";
      this.Text = "TLE Offset Control";
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TLEForm_FormClosing);
      this.Shown += new System.EventHandler(this.TLEForm_Shown);
      this.statusStrip1.ResumeLayout(false);
      this.statusStrip1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.stepSize)).EndInit();
      this.tableLayoutPanel1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.polCCWButton)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.elUpButton)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.polCWButton)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.azCWButton)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.elDownButton)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.azCCWButton)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion

    private System.Windows.Forms.Button undoButton;
    private System.Windows.Forms.TextBox curAzOffset;
    private System.Windows.Forms.TextBox curElOffset;
    private System.Windows.Forms.ToolStripStatusLabel tleMessage;
    private System.Windows.Forms.TextBox curPolOffset;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.StatusStrip statusStrip1;
    private System.Windows.Forms.Button saveButton;
    private System.Windows.Forms.Button clearButton;
    private System.Windows.Forms.PictureBox polCCWButton;
    private System.Windows.Forms.PictureBox elUpButton;
    private System.Windows.Forms.PictureBox polCWButton;
    private System.Windows.Forms.PictureBox azCWButton;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.PictureBox elDownButton;
    private System.Windows.Forms.NumericUpDown stepSize;
    private System.Windows.Forms.PictureBox azCCWButton;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
  }
}
