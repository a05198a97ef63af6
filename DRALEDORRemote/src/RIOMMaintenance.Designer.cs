namespace DRALEDORRemote
{
    partial class RIOMMaintenance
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RIOMMaintenance));
            this.DD_azimuth = new System.Windows.Forms.ComboBox();
            this.CB_azimuth = new System.Windows.Forms.CheckBox();
            this.CB_elevation = new System.Windows.Forms.CheckBox();
            this.CB_polarization = new System.Windows.Forms.CheckBox();
            this.CB_navigation = new System.Windows.Forms.CheckBox();
            this.CB_digio = new System.Windows.Forms.CheckBox();
            this.CB_dvb = new System.Windows.Forms.CheckBox();
            this.CB_slide = new System.Windows.Forms.CheckBox();
            this.CB_panelDisplay = new System.Windows.Forms.CheckBox();
            this.CB_panelRG = new System.Windows.Forms.CheckBox();
            this.CB_baseplate = new System.Windows.Forms.CheckBox();
            this.CB_boresight = new System.Windows.Forms.CheckBox();
            this.DD_elevation = new System.Windows.Forms.ComboBox();
            this.DD_polarization = new System.Windows.Forms.ComboBox();
            this.DD_navigation = new System.Windows.Forms.ComboBox();
            this.DD_digio = new System.Windows.Forms.ComboBox();
            this.DD_dvb = new System.Windows.Forms.ComboBox();
            this.DD_slide = new System.Windows.Forms.ComboBox();
            this.DD_panelDisplay = new System.Windows.Forms.ComboBox();
            this.DD_panelRG = new System.Windows.Forms.ComboBox();
            this.DD_baseplate = new System.Windows.Forms.ComboBox();
            this.DD_boresight = new System.Windows.Forms.ComboBox();
            this.programButton = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.programPanel = new System.Windows.Forms.Panel();
            this.DD_auxTilt2 = new System.Windows.Forms.ComboBox();
            this.CB_auxTilt2 = new System.Windows.Forms.CheckBox();
            this.DD_auxTilt1 = new System.Windows.Forms.ComboBox();
            this.CB_auxTilt1 = new System.Windows.Forms.CheckBox();
            this.uploadButton = new System.Windows.Forms.Button();
            this.deletePanel = new System.Windows.Forms.Panel();
            this.deletePayloadButton = new System.Windows.Forms.Button();
            this.deleteCheckList = new System.Windows.Forms.CheckedListBox();
            this.label2 = new System.Windows.Forms.Label();
            this.uploadPanel = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.progressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.CB_selriren = new System.Windows.Forms.CheckBox();
            this.DD_selriren = new System.Windows.Forms.ComboBox();
            this.programPanel.SuspendLayout();
            this.deletePanel.SuspendLayout();
            this.uploadPanel.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // DD_azimuth
            // 
            this.DD_azimuth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DD_azimuth.Enabled = false;
            this.DD_azimuth.FormattingEnabled = true;
            this.DD_azimuth.Location = new System.Drawing.Point(145, 36);
            this.DD_azimuth.Name = "DD_azimuth";
            this.DD_azimuth.Size = new System.Drawing.Size(223, 21);
            this.DD_azimuth.TabIndex = 0;
            // 
            // CB_azimuth
            // 
            this.CB_azimuth.AutoSize = true;
            this.CB_azimuth.Location = new System.Drawing.Point(24, 38);
            this.CB_azimuth.Name = "CB_azimuth";
            this.CB_azimuth.Size = new System.Drawing.Size(63, 17);
            this.CB_azimuth.TabIndex = 1;
            this.CB_azimuth.Text = "Azimuth";
            this.CB_azimuth.UseVisualStyleBackColor = true;
            this.CB_azimuth.Click += new System.EventHandler(this.CB_Click);
            // 
            // CB_elevation
            // 
            this.CB_elevation.AutoSize = true;
            this.CB_elevation.Location = new System.Drawing.Point(24, 61);
            this.CB_elevation.Name = "CB_elevation";
            this.CB_elevation.Size = new System.Drawing.Size(70, 17);
            this.CB_elevation.TabIndex = 2;
            this.CB_elevation.Text = "Elevation";
            this.CB_elevation.UseVisualStyleBackColor = true;
            this.CB_elevation.Click += new System.EventHandler(this.CB_Click);
            // 
            // CB_polarization
            // 
            this.CB_polarization.AutoSize = true;
            this.CB_polarization.Location = new System.Drawing.Point(24, 84);
            this.CB_polarization.Name = "CB_polarization";
            this.CB_polarization.Size = new System.Drawing.Size(80, 17);
            this.CB_polarization.TabIndex = 3;
            this.CB_polarization.Text = "Polarization";
            this.CB_polarization.UseVisualStyleBackColor = true;
            this.CB_polarization.Click += new System.EventHandler(this.CB_Click);
            // 
            // CB_navigation
            // 
            this.CB_navigation.AutoSize = true;
            this.CB_navigation.Location = new System.Drawing.Point(24, 107);
            this.CB_navigation.Name = "CB_navigation";
            this.CB_navigation.Size = new System.Drawing.Size(77, 17);
            this.CB_navigation.TabIndex = 4;
            this.CB_navigation.Text = "Navigation";
            this.CB_navigation.UseVisualStyleBackColor = true;
            this.CB_navigation.Click += new System.EventHandler(this.CB_Click);
            // 
            // CB_digio
            // 
            this.CB_digio.AutoSize = true;
            this.CB_digio.Location = new System.Drawing.Point(24, 130);
            this.CB_digio.Name = "CB_digio";
            this.CB_digio.Size = new System.Drawing.Size(69, 17);
            this.CB_digio.TabIndex = 5;
            this.CB_digio.Text = "Digital IO";
            this.CB_digio.UseVisualStyleBackColor = true;
            this.CB_digio.Click += new System.EventHandler(this.CB_Click);
            // 
            // CB_dvb
            // 
            this.CB_dvb.AutoSize = true;
            this.CB_dvb.Location = new System.Drawing.Point(24, 153);
            this.CB_dvb.Name = "CB_dvb";
            this.CB_dvb.Size = new System.Drawing.Size(48, 17);
            this.CB_dvb.TabIndex = 6;
            this.CB_dvb.Text = "DVB";
            this.CB_dvb.UseVisualStyleBackColor = true;
            this.CB_dvb.Click += new System.EventHandler(this.CB_Click);
            // 
            // CB_slide
            // 
            this.CB_slide.AutoSize = true;
            this.CB_slide.Location = new System.Drawing.Point(24, 199);
            this.CB_slide.Name = "CB_slide";
            this.CB_slide.Size = new System.Drawing.Size(49, 17);
            this.CB_slide.TabIndex = 7;
            this.CB_slide.Text = "Slide";
            this.CB_slide.UseVisualStyleBackColor = true;
            this.CB_slide.Click += new System.EventHandler(this.CB_Click);
            // 
            // CB_panelDisplay
            // 
            this.CB_panelDisplay.AutoSize = true;
            this.CB_panelDisplay.Location = new System.Drawing.Point(24, 222);
            this.CB_panelDisplay.Name = "CB_panelDisplay";
            this.CB_panelDisplay.Size = new System.Drawing.Size(96, 17);
            this.CB_panelDisplay.TabIndex = 9;
            this.CB_panelDisplay.Text = "Panel (Display)";
            this.CB_panelDisplay.UseVisualStyleBackColor = true;
            this.CB_panelDisplay.Click += new System.EventHandler(this.CB_Click);
            // 
            // CB_panelRG
            // 
            this.CB_panelRG.AutoSize = true;
            this.CB_panelRG.Location = new System.Drawing.Point(24, 245);
            this.CB_panelRG.Name = "CB_panelRG";
            this.CB_panelRG.Size = new System.Drawing.Size(122, 17);
            this.CB_panelRG.TabIndex = 10;
            this.CB_panelRG.Text = "Panel (R/G Buttons)";
            this.CB_panelRG.UseVisualStyleBackColor = true;
            this.CB_panelRG.Click += new System.EventHandler(this.CB_Click);
            // 
            // CB_baseplate
            // 
            this.CB_baseplate.AutoSize = true;
            this.CB_baseplate.Location = new System.Drawing.Point(24, 268);
            this.CB_baseplate.Name = "CB_baseplate";
            this.CB_baseplate.Size = new System.Drawing.Size(73, 17);
            this.CB_baseplate.TabIndex = 11;
            this.CB_baseplate.Text = "Baseplate";
            this.CB_baseplate.UseVisualStyleBackColor = true;
            this.CB_baseplate.Click += new System.EventHandler(this.CB_Click);
            // 
            // CB_boresight
            // 
            this.CB_boresight.AutoSize = true;
            this.CB_boresight.Location = new System.Drawing.Point(24, 291);
            this.CB_boresight.Name = "CB_boresight";
            this.CB_boresight.Size = new System.Drawing.Size(70, 17);
            this.CB_boresight.TabIndex = 12;
            this.CB_boresight.Text = "Boresight";
            this.CB_boresight.UseVisualStyleBackColor = true;
            this.CB_boresight.Click += new System.EventHandler(this.CB_Click);
            // 
            // DD_elevation
            // 
            this.DD_elevation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DD_elevation.Enabled = false;
            this.DD_elevation.FormattingEnabled = true;
            this.DD_elevation.Location = new System.Drawing.Point(145, 59);
            this.DD_elevation.Name = "DD_elevation";
            this.DD_elevation.Size = new System.Drawing.Size(223, 21);
            this.DD_elevation.TabIndex = 13;
            // 
            // DD_polarization
            // 
            this.DD_polarization.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DD_polarization.Enabled = false;
            this.DD_polarization.FormattingEnabled = true;
            this.DD_polarization.Location = new System.Drawing.Point(145, 82);
            this.DD_polarization.Name = "DD_polarization";
            this.DD_polarization.Size = new System.Drawing.Size(223, 21);
            this.DD_polarization.TabIndex = 14;
            // 
            // DD_navigation
            // 
            this.DD_navigation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DD_navigation.Enabled = false;
            this.DD_navigation.FormattingEnabled = true;
            this.DD_navigation.Location = new System.Drawing.Point(145, 105);
            this.DD_navigation.Name = "DD_navigation";
            this.DD_navigation.Size = new System.Drawing.Size(223, 21);
            this.DD_navigation.TabIndex = 15;
            // 
            // DD_digio
            // 
            this.DD_digio.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DD_digio.Enabled = false;
            this.DD_digio.FormattingEnabled = true;
            this.DD_digio.Location = new System.Drawing.Point(145, 128);
            this.DD_digio.Name = "DD_digio";
            this.DD_digio.Size = new System.Drawing.Size(223, 21);
            this.DD_digio.TabIndex = 16;
            // 
            // DD_dvb
            // 
            this.DD_dvb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DD_dvb.Enabled = false;
            this.DD_dvb.FormattingEnabled = true;
            this.DD_dvb.Location = new System.Drawing.Point(145, 151);
            this.DD_dvb.Name = "DD_dvb";
            this.DD_dvb.Size = new System.Drawing.Size(223, 21);
            this.DD_dvb.TabIndex = 17;
            // 
            // DD_slide
            // 
            this.DD_slide.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DD_slide.Enabled = false;
            this.DD_slide.FormattingEnabled = true;
            this.DD_slide.Location = new System.Drawing.Point(145, 197);
            this.DD_slide.Name = "DD_slide";
            this.DD_slide.Size = new System.Drawing.Size(223, 21);
            this.DD_slide.TabIndex = 18;
            // 
            // DD_panelDisplay
            // 
            this.DD_panelDisplay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DD_panelDisplay.Enabled = false;
            this.DD_panelDisplay.FormattingEnabled = true;
            this.DD_panelDisplay.Location = new System.Drawing.Point(145, 220);
            this.DD_panelDisplay.Name = "DD_panelDisplay";
            this.DD_panelDisplay.Size = new System.Drawing.Size(223, 21);
            this.DD_panelDisplay.TabIndex = 20;
            // 
            // DD_panelRG
            // 
            this.DD_panelRG.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DD_panelRG.Enabled = false;
            this.DD_panelRG.FormattingEnabled = true;
            this.DD_panelRG.Location = new System.Drawing.Point(145, 243);
            this.DD_panelRG.Name = "DD_panelRG";
            this.DD_panelRG.Size = new System.Drawing.Size(223, 21);
            this.DD_panelRG.TabIndex = 21;
            // 
            // DD_baseplate
            // 
            this.DD_baseplate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DD_baseplate.Enabled = false;
            this.DD_baseplate.FormattingEnabled = true;
            this.DD_baseplate.Location = new System.Drawing.Point(145, 266);
            this.DD_baseplate.Name = "DD_baseplate";
            this.DD_baseplate.Size = new System.Drawing.Size(223, 21);
            this.DD_baseplate.TabIndex = 22;
            // 
            // DD_boresight
            // 
            this.DD_boresight.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DD_boresight.Enabled = false;
            this.DD_boresight.FormattingEnabled = true;
            this.DD_boresight.Location = new System.Drawing.Point(145, 289);
            this.DD_boresight.Name = "DD_boresight";
            this.DD_boresight.Size = new System.Drawing.Size(223, 21);
            this.DD_boresight.TabIndex = 23;
            // 
            // programButton
            // 
            this.programButton.Location = new System.Drawing.Point(145, 370);
            this.programButton.Name = "programButton";
            this.programButton.Size = new System.Drawing.Size(121, 23);
            this.programButton.TabIndex = 24;
            this.programButton.Text = "Program RIOM(s)";
            this.programButton.UseVisualStyleBackColor = true;
            this.programButton.Click += new System.EventHandler(this.programButton_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(142, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(103, 13);
            this.label1.TabIndex = 25;
            this.label1.Text = "Program RIOM(s)";
            // 
            // programPanel
            // 
            this.programPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.programPanel.Controls.Add(this.CB_selriren);
            this.programPanel.Controls.Add(this.DD_selriren);
            this.programPanel.Controls.Add(this.DD_auxTilt2);
            this.programPanel.Controls.Add(this.CB_auxTilt2);
            this.programPanel.Controls.Add(this.DD_auxTilt1);
            this.programPanel.Controls.Add(this.CB_auxTilt1);
            this.programPanel.Controls.Add(this.label1);
            this.programPanel.Controls.Add(this.DD_azimuth);
            this.programPanel.Controls.Add(this.programButton);
            this.programPanel.Controls.Add(this.CB_azimuth);
            this.programPanel.Controls.Add(this.DD_boresight);
            this.programPanel.Controls.Add(this.CB_elevation);
            this.programPanel.Controls.Add(this.DD_baseplate);
            this.programPanel.Controls.Add(this.CB_polarization);
            this.programPanel.Controls.Add(this.DD_panelRG);
            this.programPanel.Controls.Add(this.CB_navigation);
            this.programPanel.Controls.Add(this.DD_panelDisplay);
            this.programPanel.Controls.Add(this.CB_digio);
            this.programPanel.Controls.Add(this.CB_dvb);
            this.programPanel.Controls.Add(this.DD_slide);
            this.programPanel.Controls.Add(this.CB_slide);
            this.programPanel.Controls.Add(this.DD_dvb);
            this.programPanel.Controls.Add(this.DD_digio);
            this.programPanel.Controls.Add(this.CB_panelDisplay);
            this.programPanel.Controls.Add(this.DD_navigation);
            this.programPanel.Controls.Add(this.CB_panelRG);
            this.programPanel.Controls.Add(this.DD_polarization);
            this.programPanel.Controls.Add(this.CB_baseplate);
            this.programPanel.Controls.Add(this.DD_elevation);
            this.programPanel.Controls.Add(this.CB_boresight);
            this.programPanel.Location = new System.Drawing.Point(413, 12);
            this.programPanel.Name = "programPanel";
            this.programPanel.Size = new System.Drawing.Size(395, 410);
            this.programPanel.TabIndex = 26;
            // 
            // DD_auxTilt2
            // 
            this.DD_auxTilt2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DD_auxTilt2.Enabled = false;
            this.DD_auxTilt2.FormattingEnabled = true;
            this.DD_auxTilt2.Location = new System.Drawing.Point(145, 334);
            this.DD_auxTilt2.Name = "DD_auxTilt2";
            this.DD_auxTilt2.Size = new System.Drawing.Size(223, 21);
            this.DD_auxTilt2.TabIndex = 29;
            // 
            // CB_auxTilt2
            // 
            this.CB_auxTilt2.AutoSize = true;
            this.CB_auxTilt2.Location = new System.Drawing.Point(24, 336);
            this.CB_auxTilt2.Name = "CB_auxTilt2";
            this.CB_auxTilt2.Size = new System.Drawing.Size(105, 17);
            this.CB_auxTilt2.TabIndex = 28;
            this.CB_auxTilt2.Text = "Auxiliary Tilt Two";
            this.CB_auxTilt2.UseVisualStyleBackColor = true;
            this.CB_auxTilt2.Click += new System.EventHandler(this.CB_Click);
            // 
            // DD_auxTilt1
            // 
            this.DD_auxTilt1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DD_auxTilt1.Enabled = false;
            this.DD_auxTilt1.FormattingEnabled = true;
            this.DD_auxTilt1.Location = new System.Drawing.Point(145, 312);
            this.DD_auxTilt1.Name = "DD_auxTilt1";
            this.DD_auxTilt1.Size = new System.Drawing.Size(223, 21);
            this.DD_auxTilt1.TabIndex = 27;
            // 
            // CB_auxTilt1
            // 
            this.CB_auxTilt1.AutoSize = true;
            this.CB_auxTilt1.Location = new System.Drawing.Point(24, 314);
            this.CB_auxTilt1.Name = "CB_auxTilt1";
            this.CB_auxTilt1.Size = new System.Drawing.Size(104, 17);
            this.CB_auxTilt1.TabIndex = 26;
            this.CB_auxTilt1.Text = "Auxiliary Tilt One";
            this.CB_auxTilt1.UseVisualStyleBackColor = true;
            this.CB_auxTilt1.Click += new System.EventHandler(this.CB_Click);
            // 
            // uploadButton
            // 
            this.uploadButton.Location = new System.Drawing.Point(127, 36);
            this.uploadButton.Name = "uploadButton";
            this.uploadButton.Size = new System.Drawing.Size(140, 23);
            this.uploadButton.TabIndex = 27;
            this.uploadButton.Text = "Upload RIOM Payload";
            this.uploadButton.UseVisualStyleBackColor = true;
            this.uploadButton.Click += new System.EventHandler(this.uploadButton_Click);
            // 
            // deletePanel
            // 
            this.deletePanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.deletePanel.Controls.Add(this.deletePayloadButton);
            this.deletePanel.Controls.Add(this.deleteCheckList);
            this.deletePanel.Controls.Add(this.label2);
            this.deletePanel.Location = new System.Drawing.Point(12, 93);
            this.deletePanel.Name = "deletePanel";
            this.deletePanel.Size = new System.Drawing.Size(395, 329);
            this.deletePanel.TabIndex = 30;
            // 
            // deletePayloadButton
            // 
            this.deletePayloadButton.Location = new System.Drawing.Point(110, 289);
            this.deletePayloadButton.Name = "deletePayloadButton";
            this.deletePayloadButton.Size = new System.Drawing.Size(157, 23);
            this.deletePayloadButton.TabIndex = 31;
            this.deletePayloadButton.Text = "Delete Selected Payloads";
            this.deletePayloadButton.UseVisualStyleBackColor = true;
            this.deletePayloadButton.Click += new System.EventHandler(this.deletePayloadButton_Click);
            // 
            // deleteCheckList
            // 
            this.deleteCheckList.CheckOnClick = true;
            this.deleteCheckList.FormattingEnabled = true;
            this.deleteCheckList.Location = new System.Drawing.Point(17, 30);
            this.deleteCheckList.Name = "deleteCheckList";
            this.deleteCheckList.Size = new System.Drawing.Size(358, 244);
            this.deleteCheckList.TabIndex = 30;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(152, 10);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 13);
            this.label2.TabIndex = 26;
            this.label2.Text = "Delete RIOM";
            // 
            // uploadPanel
            // 
            this.uploadPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.uploadPanel.Controls.Add(this.label3);
            this.uploadPanel.Controls.Add(this.uploadButton);
            this.uploadPanel.Location = new System.Drawing.Point(12, 12);
            this.uploadPanel.Name = "uploadPanel";
            this.uploadPanel.Size = new System.Drawing.Size(395, 75);
            this.uploadPanel.TabIndex = 31;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(152, 10);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(83, 13);
            this.label3.TabIndex = 26;
            this.label3.Text = "Upload RIOM";
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.progressBar,
            this.statusLabel});
            this.statusStrip1.Location = new System.Drawing.Point(0, 425);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(819, 22);
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.TabIndex = 32;
            // 
            // progressBar
            // 
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(175, 16);
            // 
            // statusLabel
            // 
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Size = new System.Drawing.Size(627, 17);
            this.statusLabel.Spring = true;
            // 
            // CB_selriren
            // 
            this.CB_selriren.AutoSize = true;
            this.CB_selriren.Location = new System.Drawing.Point(24, 176);
            this.CB_selriren.Name = "CB_selriren";
            this.CB_selriren.Size = new System.Drawing.Size(92, 17);
            this.CB_selriren.TabIndex = 30;
            this.CB_selriren.Text = "SELRIREN Receiver";
            this.CB_selriren.UseVisualStyleBackColor = true;
            this.CB_selriren.Click += new System.EventHandler(this.CB_Click);
            // 
            // DD_selriren
            // 
            this.DD_selriren.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DD_selriren.Enabled = false;
            this.DD_selriren.FormattingEnabled = true;
            this.DD_selriren.Location = new System.Drawing.Point(145, 174);
            this.DD_selriren.Name = "DD_selriren";
            this.DD_selriren.Size = new System.Drawing.Size(223, 21);
            this.DD_selriren.TabIndex = 31;
            // 
            // RIOMMaintenance
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(819, 447);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.uploadPanel);
            this.Controls.Add(this.deletePanel);
            this.Controls.Add(this.programPanel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "RIOMMaintenance";
            this.Text = "RIOM Maintenance";
            this.Shown += new System.EventHandler(this.RIOMMaintenance_Shown);
            this.programPanel.ResumeLayout(false);
            this.programPanel.PerformLayout();
            this.deletePanel.ResumeLayout(false);
            this.deletePanel.PerformLayout();
            this.uploadPanel.ResumeLayout(false);
            this.uploadPanel.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ComboBox DD_azimuth;
        private System.Windows.Forms.CheckBox CB_azimuth;
        private System.Windows.Forms.CheckBox CB_elevation;
        private System.Windows.Forms.CheckBox CB_polarization;
        private System.Windows.Forms.CheckBox CB_navigation;
        private System.Windows.Forms.CheckBox CB_digio;
        private System.Windows.Forms.CheckBox CB_dvb;
        private System.Windows.Forms.CheckBox CB_slide;
        private System.Windows.Forms.CheckBox CB_panelDisplay;
        private System.Windows.Forms.CheckBox CB_panelRG;
        private System.Windows.Forms.CheckBox CB_baseplate;
        private System.Windows.Forms.CheckBox CB_boresight;
        private System.Windows.Forms.ComboBox DD_elevation;
        private System.Windows.Forms.ComboBox DD_polarization;
        private System.Windows.Forms.ComboBox DD_navigation;
        private System.Windows.Forms.ComboBox DD_digio;
        private System.Windows.Forms.ComboBox DD_dvb;
        private System.Windows.Forms.ComboBox DD_slide;
        private System.Windows.Forms.ComboBox DD_panelDisplay;
        private System.Windows.Forms.ComboBox DD_panelRG;
        private System.Windows.Forms.ComboBox DD_baseplate;
        private System.Windows.Forms.ComboBox DD_boresight;
        private System.Windows.Forms.Button programButton;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel programPanel;
        private System.Windows.Forms.Button uploadButton;
        private System.Windows.Forms.Panel deletePanel;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel uploadPanel;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripProgressBar progressBar;
        private System.Windows.Forms.ToolStripStatusLabel statusLabel;
        private System.Windows.Forms.CheckedListBox deleteCheckList;
        private System.Windows.Forms.Button deletePayloadButton;
        private System.Windows.Forms.ComboBox DD_auxTilt2;
        private System.Windows.Forms.CheckBox CB_auxTilt2;
        private System.Windows.Forms.ComboBox DD_auxTilt1;
        private System.Windows.Forms.CheckBox CB_auxTilt1;
        private System.Windows.Forms.CheckBox CB_selriren;
        private System.Windows.Forms.ComboBox DD_selriren;
    }
}
