using System.Windows.Forms;
namespace DRALEDORRemote
{
    partial class DVBForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DVBForm));
            this.forceScanButton = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.DVBAcqStateTB = new System.Windows.Forms.TextBox();
            this.DVBSigLvlTB = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.DVBLockTB = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.DVBSearchFreqTB = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.DVBAcqFreqTB = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.DVBBWTB = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.DVBRxCntTB = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.DVBTxCntTB = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.DVBModSysTB = new System.Windows.Forms.TextBox();
            this.DVBPolTB = new System.Windows.Forms.TextBox();
            this.DVBWEFlagTB = new System.Windows.Forms.TextBox();
            this.DVBOrbitPosTB = new System.Windows.Forms.TextBox();
            this.DVBSatFreqTB = new System.Windows.Forms.TextBox();
            this.DVBNetworkIDTB = new System.Windows.Forms.TextBox();
            this.DVBStreamIDTB = new System.Windows.Forms.TextBox();
            this.DVBIEStateTB = new System.Windows.Forms.TextBox();
            this.DVBSymRateTB = new System.Windows.Forms.TextBox();
            this.DVBModTypeTB = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.DVBSNRTB = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.DVBCodeRateTB = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.DVBBitRateTB = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.DVBSigInvTB = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.dvbDataGrid = new System.Windows.Forms.DataGridView();
            this.lockState = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ieeState = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sigLvl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.searchFreq = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.acqFreq = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bandwidth = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.assignButton = new System.Windows.Forms.DataGridViewButtonColumn();
            this.captureButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dvbDataGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // forceScanButton
            // 
            this.forceScanButton.Location = new System.Drawing.Point(12, 615);
            this.forceScanButton.Name = "forceScanButton";
            this.forceScanButton.Size = new System.Drawing.Size(166, 23);
            this.forceScanButton.TabIndex = 0;
            this.forceScanButton.TabStop = false;
            this.forceScanButton.Text = "Frequency Scan ";
            this.forceScanButton.UseVisualStyleBackColor = true;
            this.forceScanButton.Click += new System.EventHandler(this.forceScanButton_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 27);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(89, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Acquisition State:";
            // 
            // DVBAcqStateTB
            // 
            this.DVBAcqStateTB.Location = new System.Drawing.Point(116, 24);
            this.DVBAcqStateTB.Name = "DVBAcqStateTB";
            this.DVBAcqStateTB.ReadOnly = true;
            this.DVBAcqStateTB.Size = new System.Drawing.Size(181, 20);
            this.DVBAcqStateTB.TabIndex = 2;
            this.DVBAcqStateTB.TabStop = false;
            // 
            // DVBSigLvlTB
            // 
            this.DVBSigLvlTB.Location = new System.Drawing.Point(116, 50);
            this.DVBSigLvlTB.Name = "DVBSigLvlTB";
            this.DVBSigLvlTB.ReadOnly = true;
            this.DVBSigLvlTB.Size = new System.Drawing.Size(181, 20);
            this.DVBSigLvlTB.TabIndex = 4;
            this.DVBSigLvlTB.TabStop = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 53);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(68, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Signal Level:";
            // 
            // DVBLockTB
            // 
            this.DVBLockTB.Location = new System.Drawing.Point(116, 76);
            this.DVBLockTB.Name = "DVBLockTB";
            this.DVBLockTB.ReadOnly = true;
            this.DVBLockTB.Size = new System.Drawing.Size(181, 20);
            this.DVBLockTB.TabIndex = 6;
            this.DVBLockTB.TabStop = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 79);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(67, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "Lock Status:";
            // 
            // DVBSearchFreqTB
            // 
            this.DVBSearchFreqTB.Location = new System.Drawing.Point(116, 102);
            this.DVBSearchFreqTB.Name = "DVBSearchFreqTB";
            this.DVBSearchFreqTB.ReadOnly = true;
            this.DVBSearchFreqTB.Size = new System.Drawing.Size(181, 20);
            this.DVBSearchFreqTB.TabIndex = 8;
            this.DVBSearchFreqTB.TabStop = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 105);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(97, 13);
            this.label4.TabIndex = 7;
            this.label4.Text = "Search Frequency:";
            // 
            // DVBAcqFreqTB
            // 
            this.DVBAcqFreqTB.Location = new System.Drawing.Point(116, 128);
            this.DVBAcqFreqTB.Name = "DVBAcqFreqTB";
            this.DVBAcqFreqTB.ReadOnly = true;
            this.DVBAcqFreqTB.Size = new System.Drawing.Size(181, 20);
            this.DVBAcqFreqTB.TabIndex = 10;
            this.DVBAcqFreqTB.TabStop = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 131);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(82, 13);
            this.label5.TabIndex = 9;
            this.label5.Text = "Acq Frequency:";
            // 
            // DVBBWTB
            // 
            this.DVBBWTB.Location = new System.Drawing.Point(116, 154);
            this.DVBBWTB.Name = "DVBBWTB";
            this.DVBBWTB.ReadOnly = true;
            this.DVBBWTB.Size = new System.Drawing.Size(181, 20);
            this.DVBBWTB.TabIndex = 12;
            this.DVBBWTB.TabStop = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 157);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(60, 13);
            this.label6.TabIndex = 11;
            this.label6.Text = "Bandwidth:";
            // 
            // DVBRxCntTB
            // 
            this.DVBRxCntTB.Location = new System.Drawing.Point(116, 181);
            this.DVBRxCntTB.Name = "DVBRxCntTB";
            this.DVBRxCntTB.ReadOnly = true;
            this.DVBRxCntTB.Size = new System.Drawing.Size(181, 20);
            this.DVBRxCntTB.TabIndex = 14;
            this.DVBRxCntTB.TabStop = false;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 184);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(81, 13);
            this.label7.TabIndex = 13;
            this.label7.Text = "Receive Count:";
            // 
            // DVBTxCntTB
            // 
            this.DVBTxCntTB.Location = new System.Drawing.Point(116, 207);
            this.DVBTxCntTB.Name = "DVBTxCntTB";
            this.DVBTxCntTB.ReadOnly = true;
            this.DVBTxCntTB.Size = new System.Drawing.Size(181, 20);
            this.DVBTxCntTB.TabIndex = 16;
            this.DVBTxCntTB.TabStop = false;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(12, 210);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(81, 13);
            this.label8.TabIndex = 15;
            this.label8.Text = "Transmit Count:";
            // 
            // DVBModSysTB
            // 
            this.DVBModSysTB.Location = new System.Drawing.Point(465, 207);
            this.DVBModSysTB.Name = "DVBModSysTB";
            this.DVBModSysTB.ReadOnly = true;
            this.DVBModSysTB.Size = new System.Drawing.Size(182, 20);
            this.DVBModSysTB.TabIndex = 24;
            this.DVBModSysTB.TabStop = false;
            // 
            // DVBPolTB
            // 
            this.DVBPolTB.Location = new System.Drawing.Point(465, 181);
            this.DVBPolTB.Name = "DVBPolTB";
            this.DVBPolTB.ReadOnly = true;
            this.DVBPolTB.Size = new System.Drawing.Size(182, 20);
            this.DVBPolTB.TabIndex = 23;
            this.DVBPolTB.TabStop = false;
            // 
            // DVBWEFlagTB
            // 
            this.DVBWEFlagTB.Location = new System.Drawing.Point(465, 154);
            this.DVBWEFlagTB.Name = "DVBWEFlagTB";
            this.DVBWEFlagTB.ReadOnly = true;
            this.DVBWEFlagTB.Size = new System.Drawing.Size(182, 20);
            this.DVBWEFlagTB.TabIndex = 22;
            this.DVBWEFlagTB.TabStop = false;
            // 
            // DVBOrbitPosTB
            // 
            this.DVBOrbitPosTB.Location = new System.Drawing.Point(465, 128);
            this.DVBOrbitPosTB.Name = "DVBOrbitPosTB";
            this.DVBOrbitPosTB.ReadOnly = true;
            this.DVBOrbitPosTB.Size = new System.Drawing.Size(182, 20);
            this.DVBOrbitPosTB.TabIndex = 21;
            this.DVBOrbitPosTB.TabStop = false;
            // 
            // DVBSatFreqTB
            // 
            this.DVBSatFreqTB.Location = new System.Drawing.Point(465, 102);
            this.DVBSatFreqTB.Name = "DVBSatFreqTB";
            this.DVBSatFreqTB.ReadOnly = true;
            this.DVBSatFreqTB.Size = new System.Drawing.Size(182, 20);
            this.DVBSatFreqTB.TabIndex = 20;
            this.DVBSatFreqTB.TabStop = false;
            // 
            // DVBNetworkIDTB
            // 
            this.DVBNetworkIDTB.Location = new System.Drawing.Point(465, 76);
            this.DVBNetworkIDTB.Name = "DVBNetworkIDTB";
            this.DVBNetworkIDTB.ReadOnly = true;
            this.DVBNetworkIDTB.Size = new System.Drawing.Size(182, 20);
            this.DVBNetworkIDTB.TabIndex = 19;
            this.DVBNetworkIDTB.TabStop = false;
            // 
            // DVBStreamIDTB
            // 
            this.DVBStreamIDTB.Location = new System.Drawing.Point(465, 50);
            this.DVBStreamIDTB.Name = "DVBStreamIDTB";
            this.DVBStreamIDTB.ReadOnly = true;
            this.DVBStreamIDTB.Size = new System.Drawing.Size(182, 20);
            this.DVBStreamIDTB.TabIndex = 18;
            this.DVBStreamIDTB.TabStop = false;
            // 
            // DVBIEStateTB
            // 
            this.DVBIEStateTB.Location = new System.Drawing.Point(465, 24);
            this.DVBIEStateTB.Name = "DVBIEStateTB";
            this.DVBIEStateTB.ReadOnly = true;
            this.DVBIEStateTB.Size = new System.Drawing.Size(182, 20);
            this.DVBIEStateTB.TabIndex = 17;
            this.DVBIEStateTB.TabStop = false;
            // 
            // DVBSymRateTB
            // 
            this.DVBSymRateTB.Location = new System.Drawing.Point(116, 283);
            this.DVBSymRateTB.Name = "DVBSymRateTB";
            this.DVBSymRateTB.ReadOnly = true;
            this.DVBSymRateTB.Size = new System.Drawing.Size(181, 20);
            this.DVBSymRateTB.TabIndex = 26;
            this.DVBSymRateTB.TabStop = false;
            // 
            // DVBModTypeTB
            // 
            this.DVBModTypeTB.Location = new System.Drawing.Point(465, 233);
            this.DVBModTypeTB.Name = "DVBModTypeTB";
            this.DVBModTypeTB.ReadOnly = true;
            this.DVBModTypeTB.Size = new System.Drawing.Size(182, 20);
            this.DVBModTypeTB.TabIndex = 25;
            this.DVBModTypeTB.TabStop = false;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(12, 286);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(70, 13);
            this.label9.TabIndex = 27;
            this.label9.Text = "Symbol Rate:";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(360, 183);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(64, 13);
            this.label10.TabIndex = 45;
            this.label10.Text = "Polarization:";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(360, 235);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(89, 13);
            this.label11.TabIndex = 42;
            this.label11.Text = "Modulation Type:";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(360, 209);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(99, 13);
            this.label12.TabIndex = 40;
            this.label12.Text = "Modulation System:";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(359, 157);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(82, 13);
            this.label13.TabIndex = 38;
            this.label13.Text = "West East Flag:";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(359, 131);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(80, 13);
            this.label14.TabIndex = 36;
            this.label14.Text = "Orbital Position:";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(359, 105);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(100, 13);
            this.label15.TabIndex = 34;
            this.label15.Text = "Satellite Frequency:";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(359, 79);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(64, 13);
            this.label16.TabIndex = 32;
            this.label16.Text = "Network ID:";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(359, 53);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(57, 13);
            this.label17.TabIndex = 30;
            this.label17.Text = "Stream ID:";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(359, 27);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(92, 13);
            this.label18.TabIndex = 28;
            this.label18.Text = "Info Engine State:";
            // 
            // DVBSNRTB
            // 
            this.DVBSNRTB.Location = new System.Drawing.Point(466, 256);
            this.DVBSNRTB.Name = "DVBSNRTB";
            this.DVBSNRTB.ReadOnly = true;
            this.DVBSNRTB.Size = new System.Drawing.Size(181, 20);
            this.DVBSNRTB.TabIndex = 47;
            this.DVBSNRTB.TabStop = false;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(359, 259);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(33, 13);
            this.label19.TabIndex = 46;
            this.label19.Text = "SNR:";
            // 
            // DVBCodeRateTB
            // 
            this.DVBCodeRateTB.Location = new System.Drawing.Point(116, 233);
            this.DVBCodeRateTB.Name = "DVBCodeRateTB";
            this.DVBCodeRateTB.ReadOnly = true;
            this.DVBCodeRateTB.Size = new System.Drawing.Size(181, 20);
            this.DVBCodeRateTB.TabIndex = 49;
            this.DVBCodeRateTB.TabStop = false;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(12, 236);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(61, 13);
            this.label20.TabIndex = 48;
            this.label20.Text = "Code Rate:";
            // 
            // DVBBitRateTB
            // 
            this.DVBBitRateTB.Location = new System.Drawing.Point(116, 259);
            this.DVBBitRateTB.Name = "DVBBitRateTB";
            this.DVBBitRateTB.ReadOnly = true;
            this.DVBBitRateTB.Size = new System.Drawing.Size(181, 20);
            this.DVBBitRateTB.TabIndex = 51;
            this.DVBBitRateTB.TabStop = false;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(12, 262);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(48, 13);
            this.label21.TabIndex = 50;
            this.label21.Text = "Bit Rate:";
            // 
            // DVBSigInvTB
            // 
            this.DVBSigInvTB.Location = new System.Drawing.Point(466, 283);
            this.DVBSigInvTB.Name = "DVBSigInvTB";
            this.DVBSigInvTB.ReadOnly = true;
            this.DVBSigInvTB.Size = new System.Drawing.Size(181, 20);
            this.DVBSigInvTB.TabIndex = 53;
            this.DVBSigInvTB.TabStop = false;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(359, 286);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(85, 13);
            this.label22.TabIndex = 52;
            this.label22.Text = "Signal Inversion:";
            // 
            // dvbDataGrid
            // 
            this.dvbDataGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dvbDataGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.lockState,
            this.ieeState,
            this.sigLvl,
            this.searchFreq,
            this.acqFreq,
            this.bandwidth,
            this.assignButton});
            this.dvbDataGrid.Location = new System.Drawing.Point(12, 321);
            this.dvbDataGrid.Name = "dvbDataGrid";
            this.dvbDataGrid.RowHeadersVisible = false;
            this.dvbDataGrid.Size = new System.Drawing.Size(636, 288);
            this.dvbDataGrid.TabIndex = 59;
            this.dvbDataGrid.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dvbDataGrid_CellClick);
            // 
            // lockState
            // 
            this.lockState.HeaderText = "Lock State";
            this.lockState.Name = "lockState";
            this.lockState.ReadOnly = true;
            // 
            // ieeState
            // 
            this.ieeState.HeaderText = "IEE State";
            this.ieeState.Name = "ieeState";
            this.ieeState.ReadOnly = true;
            this.ieeState.Width = 75;
            // 
            // sigLvl
            // 
            this.sigLvl.HeaderText = "Signal Level";
            this.sigLvl.Name = "sigLvl";
            this.sigLvl.ReadOnly = true;
            this.sigLvl.Width = 88;
            // 
            // searchFreq
            // 
            this.searchFreq.HeaderText = "Search Freq";
            this.searchFreq.Name = "searchFreq";
            this.searchFreq.ReadOnly = true;
            this.searchFreq.Width = 95;
            // 
            // acqFreq
            // 
            this.acqFreq.HeaderText = "Acq Freq";
            this.acqFreq.Name = "acqFreq";
            this.acqFreq.ReadOnly = true;
            this.acqFreq.Width = 95;
            // 
            // bandwidth
            // 
            this.bandwidth.HeaderText = "Bandwidth";
            this.bandwidth.Name = "bandwidth";
            this.bandwidth.ReadOnly = true;
            this.bandwidth.Width = 90;
            // 
            // assignButton
            // 
            this.assignButton.HeaderText = "";
            this.assignButton.Name = "assignButton";
            this.assignButton.ReadOnly = true;
            this.assignButton.Text = "Assign Freq";
            this.assignButton.Width = 90;
            // 
            // captureButton
            // 
            this.captureButton.Location = new System.Drawing.Point(483, 615);
            this.captureButton.Name = "captureButton";
            this.captureButton.Size = new System.Drawing.Size(166, 23);
            this.captureButton.TabIndex = 60;
            this.captureButton.TabStop = false;
            this.captureButton.Text = "Capture Results";
            this.captureButton.UseVisualStyleBackColor = true;
            this.captureButton.Click += new System.EventHandler(this.captureButton_Click);
            // 
            // DVBForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(661, 650);
            this.Controls.Add(this.captureButton);
            this.Controls.Add(this.dvbDataGrid);
            this.Controls.Add(this.DVBSigInvTB);
            this.Controls.Add(this.label22);
            this.Controls.Add(this.DVBBitRateTB);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.DVBCodeRateTB);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.DVBSNRTB);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.DVBSymRateTB);
            this.Controls.Add(this.DVBModTypeTB);
            this.Controls.Add(this.DVBModSysTB);
            this.Controls.Add(this.DVBPolTB);
            this.Controls.Add(this.DVBWEFlagTB);
            this.Controls.Add(this.DVBOrbitPosTB);
            this.Controls.Add(this.DVBSatFreqTB);
            this.Controls.Add(this.DVBNetworkIDTB);
            this.Controls.Add(this.DVBStreamIDTB);
            this.Controls.Add(this.DVBIEStateTB);
            this.Controls.Add(this.DVBTxCntTB);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.DVBRxCntTB);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.DVBBWTB);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.DVBAcqFreqTB);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.DVBSearchFreqTB);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.DVBLockTB);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.DVBSigLvlTB);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.DVBAcqStateTB);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.forceScanButton);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "DVBForm";
            this.Text = "DVB-S2 ";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DVBForm_FormClosing);
            this.Shown += new System.EventHandler(this.DVBForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.dvbDataGrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private Button forceScanButton;
        private Label label1;
        private TextBox DVBAcqStateTB;
        private TextBox DVBSigLvlTB;
        private Label label2;
        private TextBox DVBLockTB;
        private Label label3;
        private TextBox DVBSearchFreqTB;
        private Label label4;
        private TextBox DVBAcqFreqTB;
        private Label label5;
        private TextBox DVBBWTB;
        private Label label6;
        private TextBox DVBRxCntTB;
        private Label label7;
        private TextBox DVBTxCntTB;
        private Label label8;
        private TextBox DVBModSysTB;
        private TextBox DVBPolTB;
        private TextBox DVBWEFlagTB;
        private TextBox DVBOrbitPosTB;
        private TextBox DVBSatFreqTB;
        private TextBox DVBNetworkIDTB;
        private TextBox DVBStreamIDTB;
        private TextBox DVBIEStateTB;
        private TextBox DVBSymRateTB;
        private TextBox DVBModTypeTB;
        private Label label9;
        private Label label10;
        private Label label11;
        private Label label12;
        private Label label13;
        private Label label14;
        private Label label15;
        private Label label16;
        private Label label17;
        private Label label18;
        private TextBox DVBSNRTB;
        private Label label19;
        private TextBox DVBCodeRateTB;
        private Label label20;
        private TextBox DVBBitRateTB;
        private Label label21;
        private TextBox DVBSigInvTB;
        private Label label22;
        private DataGridView dvbDataGrid;
        private DataGridViewTextBoxColumn lockState;
        private DataGridViewTextBoxColumn ieeState;
        private DataGridViewTextBoxColumn sigLvl;
        private DataGridViewTextBoxColumn searchFreq;
        private DataGridViewTextBoxColumn acqFreq;
        private DataGridViewTextBoxColumn bandwidth;
        private DataGridViewButtonColumn assignButton;
        private Button captureButton;
    }
}
