namespace Selriren.DRALEDOR.VisualControls
{
    partial class ShowMovesForm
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ShowMovesForm));
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.PositionsTab = new System.Windows.Forms.TabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.az3LED = new System.Windows.Forms.PictureBox();
            this.el3LED = new System.Windows.Forms.PictureBox();
            this.pol3LED = new System.Windows.Forms.PictureBox();
            this.pol2LED = new System.Windows.Forms.PictureBox();
            this.el2LED = new System.Windows.Forms.PictureBox();
            this.az2LED = new System.Windows.Forms.PictureBox();
            this.pol1LED = new System.Windows.Forms.PictureBox();
            this.el1LED = new System.Windows.Forms.PictureBox();
            this.az1LED = new System.Windows.Forms.PictureBox();
            this.move3LED = new System.Windows.Forms.PictureBox();
            this.move2LED = new System.Windows.Forms.PictureBox();
            this.move1LED = new System.Windows.Forms.PictureBox();
            this.useMove3 = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.azMove1 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.elMove1 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.polMove1 = new System.Windows.Forms.TextBox();
            this.polMove3 = new System.Windows.Forms.TextBox();
            this.azMove2 = new System.Windows.Forms.TextBox();
            this.elMove3 = new System.Windows.Forms.TextBox();
            this.elMove2 = new System.Windows.Forms.TextBox();
            this.azMove3 = new System.Windows.Forms.TextBox();
            this.polMove2 = new System.Windows.Forms.TextBox();
            this.SpeedsTab = new System.Windows.Forms.TabPage();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.polSpeedChangeFormula = new System.Windows.Forms.TextBox();
            this.elSpeedChangeFormula = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.speedAz = new System.Windows.Forms.CheckBox();
            this.speedPol = new System.Windows.Forms.CheckBox();
            this.speedEl = new System.Windows.Forms.CheckBox();
            this.azSpeedChangeFormula = new System.Windows.Forms.TextBox();
            this.AccelDecelTab = new System.Windows.Forms.TabPage();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.polDecFormula = new System.Windows.Forms.TextBox();
            this.elDecFormula = new System.Windows.Forms.TextBox();
            this.azDecFormula = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.polAccFormula = new System.Windows.Forms.TextBox();
            this.elAccFormula = new System.Windows.Forms.TextBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.azDec = new System.Windows.Forms.CheckBox();
            this.polDec = new System.Windows.Forms.CheckBox();
            this.elDec = new System.Windows.Forms.CheckBox();
            this.azAcc = new System.Windows.Forms.CheckBox();
            this.polAcc = new System.Windows.Forms.CheckBox();
            this.elAcc = new System.Windows.Forms.CheckBox();
            this.azAccFormula = new System.Windows.Forms.TextBox();
            this.DistincesTab = new System.Windows.Forms.TabPage();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.polDistanceChangeFormula = new System.Windows.Forms.TextBox();
            this.elDistanceChangeFormula = new System.Windows.Forms.TextBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.distAz = new System.Windows.Forms.CheckBox();
            this.distPol = new System.Windows.Forms.CheckBox();
            this.distEl = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.distMethDiffAz = new System.Windows.Forms.CheckBox();
            this.distMethDiffPol = new System.Windows.Forms.CheckBox();
            this.distMethStaticAz = new System.Windows.Forms.CheckBox();
            this.distMethStaticPol = new System.Windows.Forms.CheckBox();
            this.distMethStaticEl = new System.Windows.Forms.CheckBox();
            this.distMethDiffEl = new System.Windows.Forms.CheckBox();
            this.azDistanceChangeFormula = new System.Windows.Forms.TextBox();
            this.RecorderTab = new System.Windows.Forms.TabPage();
            this.dataGridView = new System.Windows.Forms.DataGridView();
            this.TimeCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CyclesCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.startPosCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.endPosCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.speedCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.accCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.decCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HelpTab = new System.Windows.Forms.TabPage();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.button4 = new System.Windows.Forms.Button();
            this.internalShowMoves = new System.Windows.Forms.CheckBox();
            this.contPanel = new System.Windows.Forms.Panel();
            this.button7 = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.button6 = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.contCheckBox = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cyclesCompleteTextBox = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cyclesTextBox = new System.Windows.Forms.TextBox();
            this.stopButton = new System.Windows.Forms.Button();
            this.buttonPanel = new System.Windows.Forms.Panel();
            this.button3 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.internalPanel = new System.Windows.Forms.Panel();
            this.richTextBox2 = new System.Windows.Forms.RichTextBox();
            this.progressLabel = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.useJogMoves = new System.Windows.Forms.CheckBox();
            this.backgroundWorker2 = new System.ComponentModel.BackgroundWorker();
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.label23 = new System.Windows.Forms.Label();
            this.jogTimeD3 = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.jogTimeD2 = new System.Windows.Forms.TextBox();
            this.jogTimeD1 = new System.Windows.Forms.TextBox();
            this.jogUse3 = new System.Windows.Forms.CheckBox();
            this.lable4 = new System.Windows.Forms.Label();
            this.lable3 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.jogTimeDelay3 = new System.Windows.Forms.TextBox();
            this.jogTimeDelay2 = new System.Windows.Forms.TextBox();
            this.jogPolDir3 = new System.Windows.Forms.ComboBox();
            this.jogElDir3 = new System.Windows.Forms.ComboBox();
            this.jogAzDir3 = new System.Windows.Forms.ComboBox();
            this.label36 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.jogPolDir2 = new System.Windows.Forms.ComboBox();
            this.jogElDir2 = new System.Windows.Forms.ComboBox();
            this.jogAzDir2 = new System.Windows.Forms.ComboBox();
            this.label33 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.jogPolDir1 = new System.Windows.Forms.ComboBox();
            this.jogElDir1 = new System.Windows.Forms.ComboBox();
            this.jogAzDir1 = new System.Windows.Forms.ComboBox();
            this.label30 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.jogTimeDelay1 = new System.Windows.Forms.TextBox();
            this.tabControl1.SuspendLayout();
            this.PositionsTab.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.az3LED)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.el3LED)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pol3LED)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pol2LED)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.el2LED)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.az2LED)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pol1LED)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.el1LED)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.az1LED)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.move3LED)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.move2LED)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.move1LED)).BeginInit();
            this.SpeedsTab.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.AccelDecelTab.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.DistincesTab.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.RecorderTab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            this.HelpTab.SuspendLayout();
            this.contPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.buttonPanel.SuspendLayout();
            this.internalPanel.SuspendLayout();
            this.tabControl2.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.PositionsTab);
            this.tabControl1.Controls.Add(this.SpeedsTab);
            this.tabControl1.Controls.Add(this.AccelDecelTab);
            this.tabControl1.Controls.Add(this.DistincesTab);
            this.tabControl1.Controls.Add(this.RecorderTab);
            this.tabControl1.Controls.Add(this.HelpTab);
            this.tabControl1.Location = new System.Drawing.Point(15, 64);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(367, 176);
            this.tabControl1.TabIndex = 28;
            // 
            // PositionsTab
            // 
            this.PositionsTab.Controls.Add(this.panel1);
            this.PositionsTab.Location = new System.Drawing.Point(4, 22);
            this.PositionsTab.Name = "PositionsTab";
            this.PositionsTab.Padding = new System.Windows.Forms.Padding(3);
            this.PositionsTab.Size = new System.Drawing.Size(359, 150);
            this.PositionsTab.TabIndex = 0;
            this.PositionsTab.Text = "Positions";
            this.PositionsTab.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Control;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.az3LED);
            this.panel1.Controls.Add(this.el3LED);
            this.panel1.Controls.Add(this.pol3LED);
            this.panel1.Controls.Add(this.pol2LED);
            this.panel1.Controls.Add(this.el2LED);
            this.panel1.Controls.Add(this.az2LED);
            this.panel1.Controls.Add(this.pol1LED);
            this.panel1.Controls.Add(this.el1LED);
            this.panel1.Controls.Add(this.az1LED);
            this.panel1.Controls.Add(this.move3LED);
            this.panel1.Controls.Add(this.move2LED);
            this.panel1.Controls.Add(this.move1LED);
            this.panel1.Controls.Add(this.useMove3);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.azMove1);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.elMove1);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.polMove1);
            this.panel1.Controls.Add(this.polMove3);
            this.panel1.Controls.Add(this.azMove2);
            this.panel1.Controls.Add(this.elMove3);
            this.panel1.Controls.Add(this.elMove2);
            this.panel1.Controls.Add(this.azMove3);
            this.panel1.Controls.Add(this.polMove2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(353, 144);
            this.panel1.TabIndex = 18;
            // 
            // az3LED
            // 
            this.az3LED.Image = Selriren.DRALEDOR.VisualControls.Properties.Resources.led_sq_18_black;
            this.az3LED.Location = new System.Drawing.Point(298, 29);
            this.az3LED.Name = "az3LED";
            this.az3LED.Size = new System.Drawing.Size(13, 16);
            this.az3LED.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.az3LED.TabIndex = 33;
            this.az3LED.TabStop = false;
            // 
            // el3LED
            // 
            this.el3LED.Image = Selriren.DRALEDOR.VisualControls.Properties.Resources.led_sq_18_black;
            this.el3LED.Location = new System.Drawing.Point(298, 55);
            this.el3LED.Name = "el3LED";
            this.el3LED.Size = new System.Drawing.Size(13, 16);
            this.el3LED.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.el3LED.TabIndex = 32;
            this.el3LED.TabStop = false;
            // 
            // pol3LED
            // 
            this.pol3LED.Image = Selriren.DRALEDOR.VisualControls.Properties.Resources.led_sq_18_black;
            this.pol3LED.Location = new System.Drawing.Point(298, 81);
            this.pol3LED.Name = "pol3LED";
            this.pol3LED.Size = new System.Drawing.Size(13, 16);
            this.pol3LED.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pol3LED.TabIndex = 31;
            this.pol3LED.TabStop = false;
            // 
            // pol2LED
            // 
            this.pol2LED.Image = Selriren.DRALEDOR.VisualControls.Properties.Resources.led_sq_18_black;
            this.pol2LED.Location = new System.Drawing.Point(202, 81);
            this.pol2LED.Name = "pol2LED";
            this.pol2LED.Size = new System.Drawing.Size(13, 16);
            this.pol2LED.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pol2LED.TabIndex = 30;
            this.pol2LED.TabStop = false;
            // 
            // el2LED
            // 
            this.el2LED.Image = Selriren.DRALEDOR.VisualControls.Properties.Resources.led_sq_18_black;
            this.el2LED.Location = new System.Drawing.Point(202, 55);
            this.el2LED.Name = "el2LED";
            this.el2LED.Size = new System.Drawing.Size(13, 16);
            this.el2LED.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.el2LED.TabIndex = 29;
            this.el2LED.TabStop = false;
            // 
            // az2LED
            // 
            this.az2LED.Image = Selriren.DRALEDOR.VisualControls.Properties.Resources.led_sq_18_black;
            this.az2LED.Location = new System.Drawing.Point(202, 29);
            this.az2LED.Name = "az2LED";
            this.az2LED.Size = new System.Drawing.Size(13, 16);
            this.az2LED.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.az2LED.TabIndex = 28;
            this.az2LED.TabStop = false;
            // 
            // pol1LED
            // 
            this.pol1LED.Image = Selriren.DRALEDOR.VisualControls.Properties.Resources.led_sq_18_black;
            this.pol1LED.Location = new System.Drawing.Point(103, 81);
            this.pol1LED.Name = "pol1LED";
            this.pol1LED.Size = new System.Drawing.Size(13, 16);
            this.pol1LED.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pol1LED.TabIndex = 27;
            this.pol1LED.TabStop = false;
            // 
            // el1LED
            // 
            this.el1LED.Image = Selriren.DRALEDOR.VisualControls.Properties.Resources.led_sq_18_black;
            this.el1LED.Location = new System.Drawing.Point(104, 55);
            this.el1LED.Name = "el1LED";
            this.el1LED.Size = new System.Drawing.Size(13, 16);
            this.el1LED.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.el1LED.TabIndex = 26;
            this.el1LED.TabStop = false;
            // 
            // az1LED
            // 
            this.az1LED.Image = Selriren.DRALEDOR.VisualControls.Properties.Resources.led_sq_18_black;
            this.az1LED.Location = new System.Drawing.Point(103, 29);
            this.az1LED.Name = "az1LED";
            this.az1LED.Size = new System.Drawing.Size(13, 16);
            this.az1LED.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.az1LED.TabIndex = 25;
            this.az1LED.TabStop = false;
            // 
            // move3LED
            // 
            this.move3LED.Image = ((System.Drawing.Image)(resources.GetObject("move3LED.Image")));
            this.move3LED.Location = new System.Drawing.Point(251, 104);
            this.move3LED.Name = "move3LED";
            this.move3LED.Size = new System.Drawing.Size(23, 18);
            this.move3LED.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.move3LED.TabIndex = 24;
            this.move3LED.TabStop = false;
            // 
            // move2LED
            // 
            this.move2LED.Image = ((System.Drawing.Image)(resources.GetObject("move2LED.Image")));
            this.move2LED.Location = new System.Drawing.Point(158, 104);
            this.move2LED.Name = "move2LED";
            this.move2LED.Size = new System.Drawing.Size(23, 18);
            this.move2LED.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.move2LED.TabIndex = 23;
            this.move2LED.TabStop = false;
            // 
            // move1LED
            // 
            this.move1LED.Image = ((System.Drawing.Image)(resources.GetObject("move1LED.Image")));
            this.move1LED.Location = new System.Drawing.Point(59, 104);
            this.move1LED.Name = "move1LED";
            this.move1LED.Size = new System.Drawing.Size(23, 18);
            this.move1LED.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.move1LED.TabIndex = 22;
            this.move1LED.TabStop = false;
            // 
            // useMove3
            // 
            this.useMove3.AutoSize = true;
            this.useMove3.Location = new System.Drawing.Point(238, 3);
            this.useMove3.Name = "useMove3";
            this.useMove3.Size = new System.Drawing.Size(45, 17);
            this.useMove3.TabIndex = 3;
            this.useMove3.Text = "Use";
            this.useMove3.UseVisualStyleBackColor = true;
            this.useMove3.CheckedChanged += new System.EventHandler(this.useMove3_CheckedChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 81);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(25, 13);
            this.label3.TabIndex = 15;
            this.label3.Text = "Pol.";
            // 
            // azMove1
            // 
            this.azMove1.BackColor = System.Drawing.SystemColors.Window;
            this.azMove1.Location = new System.Drawing.Point(43, 26);
            this.azMove1.Name = "azMove1";
            this.azMove1.Size = new System.Drawing.Size(54, 20);
            this.azMove1.TabIndex = 4;
            this.azMove1.Text = "0.00";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(2, 55);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(19, 13);
            this.label2.TabIndex = 14;
            this.label2.Text = "El.";
            // 
            // elMove1
            // 
            this.elMove1.BackColor = System.Drawing.SystemColors.Window;
            this.elMove1.Location = new System.Drawing.Point(44, 52);
            this.elMove1.Name = "elMove1";
            this.elMove1.Size = new System.Drawing.Size(54, 20);
            this.elMove1.TabIndex = 5;
            this.elMove1.Text = "0.00";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(2, 29);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(22, 13);
            this.label1.TabIndex = 13;
            this.label1.Text = "Az.";
            // 
            // polMove1
            // 
            this.polMove1.BackColor = System.Drawing.SystemColors.Window;
            this.polMove1.Location = new System.Drawing.Point(43, 78);
            this.polMove1.Name = "polMove1";
            this.polMove1.Size = new System.Drawing.Size(54, 20);
            this.polMove1.TabIndex = 6;
            this.polMove1.Text = "0.00";
            // 
            // polMove3
            // 
            this.polMove3.BackColor = System.Drawing.Color.Gray;
            this.polMove3.Location = new System.Drawing.Point(238, 78);
            this.polMove3.Name = "polMove3";
            this.polMove3.Size = new System.Drawing.Size(54, 20);
            this.polMove3.TabIndex = 12;
            this.polMove3.Text = "0.00";
            // 
            // azMove2
            // 
            this.azMove2.BackColor = System.Drawing.SystemColors.Window;
            this.azMove2.Location = new System.Drawing.Point(142, 26);
            this.azMove2.Name = "azMove2";
            this.azMove2.Size = new System.Drawing.Size(54, 20);
            this.azMove2.TabIndex = 7;
            this.azMove2.Text = "0.00";
            // 
            // elMove3
            // 
            this.elMove3.BackColor = System.Drawing.Color.Gray;
            this.elMove3.Location = new System.Drawing.Point(238, 52);
            this.elMove3.Name = "elMove3";
            this.elMove3.Size = new System.Drawing.Size(54, 20);
            this.elMove3.TabIndex = 11;
            this.elMove3.Text = "0.00";
            // 
            // elMove2
            // 
            this.elMove2.BackColor = System.Drawing.SystemColors.Window;
            this.elMove2.Location = new System.Drawing.Point(142, 52);
            this.elMove2.Name = "elMove2";
            this.elMove2.Size = new System.Drawing.Size(54, 20);
            this.elMove2.TabIndex = 8;
            this.elMove2.Text = "0.00";
            // 
            // azMove3
            // 
            this.azMove3.BackColor = System.Drawing.Color.Gray;
            this.azMove3.Location = new System.Drawing.Point(238, 26);
            this.azMove3.Name = "azMove3";
            this.azMove3.Size = new System.Drawing.Size(54, 20);
            this.azMove3.TabIndex = 10;
            this.azMove3.Text = "0.00";
            // 
            // polMove2
            // 
            this.polMove2.BackColor = System.Drawing.SystemColors.Window;
            this.polMove2.Location = new System.Drawing.Point(142, 78);
            this.polMove2.Name = "polMove2";
            this.polMove2.Size = new System.Drawing.Size(54, 20);
            this.polMove2.TabIndex = 9;
            this.polMove2.Text = "0.00";
            // 
            // SpeedsTab
            // 
            this.SpeedsTab.Controls.Add(this.label8);
            this.SpeedsTab.Controls.Add(this.label7);
            this.SpeedsTab.Controls.Add(this.label6);
            this.SpeedsTab.Controls.Add(this.polSpeedChangeFormula);
            this.SpeedsTab.Controls.Add(this.elSpeedChangeFormula);
            this.SpeedsTab.Controls.Add(this.groupBox2);
            this.SpeedsTab.Controls.Add(this.azSpeedChangeFormula);
            this.SpeedsTab.Location = new System.Drawing.Point(4, 22);
            this.SpeedsTab.Name = "SpeedsTab";
            this.SpeedsTab.Padding = new System.Windows.Forms.Padding(3);
            this.SpeedsTab.Size = new System.Drawing.Size(359, 150);
            this.SpeedsTab.TabIndex = 1;
            this.SpeedsTab.Text = "Speeds";
            this.SpeedsTab.UseVisualStyleBackColor = true;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(6, 111);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(139, 13);
            this.label8.TabIndex = 20;
            this.label8.Text = "Pol. Speed Change Formula";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(6, 63);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(133, 13);
            this.label7.TabIndex = 19;
            this.label7.Text = "El. Speed Change Formula";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 14);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(136, 13);
            this.label6.TabIndex = 18;
            this.label6.Text = "Az. Speed Change Formula";
            // 
            // polSpeedChangeFormula
            // 
            this.polSpeedChangeFormula.Location = new System.Drawing.Point(9, 127);
            this.polSpeedChangeFormula.Name = "polSpeedChangeFormula";
            this.polSpeedChangeFormula.Size = new System.Drawing.Size(165, 20);
            this.polSpeedChangeFormula.TabIndex = 16;
            this.polSpeedChangeFormula.TextChanged += new System.EventHandler(this.polSpeedChangeFormula_TextChanged);
            // 
            // elSpeedChangeFormula
            // 
            this.elSpeedChangeFormula.Location = new System.Drawing.Point(9, 79);
            this.elSpeedChangeFormula.Name = "elSpeedChangeFormula";
            this.elSpeedChangeFormula.Size = new System.Drawing.Size(165, 20);
            this.elSpeedChangeFormula.TabIndex = 14;
            this.elSpeedChangeFormula.TextChanged += new System.EventHandler(this.elSpeedChangeFormula_TextChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.speedAz);
            this.groupBox2.Controls.Add(this.speedPol);
            this.groupBox2.Controls.Add(this.speedEl);
            this.groupBox2.Location = new System.Drawing.Point(245, 7);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(83, 92);
            this.groupBox2.TabIndex = 13;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Use Speed";
            // 
            // speedAz
            // 
            this.speedAz.AutoSize = true;
            this.speedAz.Location = new System.Drawing.Point(6, 19);
            this.speedAz.Name = "speedAz";
            this.speedAz.Size = new System.Drawing.Size(63, 17);
            this.speedAz.TabIndex = 6;
            this.speedAz.Text = "Azimuth";
            this.speedAz.UseVisualStyleBackColor = true;
            this.speedAz.CheckedChanged += new System.EventHandler(this.speedAz_CheckedChanged);
            // 
            // speedPol
            // 
            this.speedPol.AutoSize = true;
            this.speedPol.Location = new System.Drawing.Point(6, 65);
            this.speedPol.Name = "speedPol";
            this.speedPol.Size = new System.Drawing.Size(44, 17);
            this.speedPol.TabIndex = 10;
            this.speedPol.Text = "Pol.";
            this.speedPol.UseVisualStyleBackColor = true;
            this.speedPol.CheckedChanged += new System.EventHandler(this.speedPol_CheckedChanged);
            // 
            // speedEl
            // 
            this.speedEl.AutoSize = true;
            this.speedEl.Location = new System.Drawing.Point(6, 42);
            this.speedEl.Name = "speedEl";
            this.speedEl.Size = new System.Drawing.Size(70, 17);
            this.speedEl.TabIndex = 8;
            this.speedEl.Text = "Elevation";
            this.speedEl.UseVisualStyleBackColor = true;
            this.speedEl.CheckedChanged += new System.EventHandler(this.speedEl_CheckedChanged);
            // 
            // azSpeedChangeFormula
            // 
            this.azSpeedChangeFormula.Location = new System.Drawing.Point(9, 30);
            this.azSpeedChangeFormula.Name = "azSpeedChangeFormula";
            this.azSpeedChangeFormula.Size = new System.Drawing.Size(165, 20);
            this.azSpeedChangeFormula.TabIndex = 1;
            this.azSpeedChangeFormula.TextChanged += new System.EventHandler(this.azSpeedChangeFormula_TextChanged);
            // 
            // AccelDecelTab
            // 
            this.AccelDecelTab.Controls.Add(this.label15);
            this.AccelDecelTab.Controls.Add(this.label16);
            this.AccelDecelTab.Controls.Add(this.label17);
            this.AccelDecelTab.Controls.Add(this.polDecFormula);
            this.AccelDecelTab.Controls.Add(this.elDecFormula);
            this.AccelDecelTab.Controls.Add(this.azDecFormula);
            this.AccelDecelTab.Controls.Add(this.label12);
            this.AccelDecelTab.Controls.Add(this.label13);
            this.AccelDecelTab.Controls.Add(this.label14);
            this.AccelDecelTab.Controls.Add(this.polAccFormula);
            this.AccelDecelTab.Controls.Add(this.elAccFormula);
            this.AccelDecelTab.Controls.Add(this.groupBox4);
            this.AccelDecelTab.Controls.Add(this.azAccFormula);
            this.AccelDecelTab.Location = new System.Drawing.Point(4, 22);
            this.AccelDecelTab.Name = "AccelDecelTab";
            this.AccelDecelTab.Padding = new System.Windows.Forms.Padding(3);
            this.AccelDecelTab.Size = new System.Drawing.Size(359, 150);
            this.AccelDecelTab.TabIndex = 4;
            this.AccelDecelTab.Text = "Accel./Deccel.";
            this.AccelDecelTab.UseVisualStyleBackColor = true;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(127, 109);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(128, 13);
            this.label15.TabIndex = 33;
            this.label15.Text = "Pol. Deceleration Formula";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(127, 61);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(122, 13);
            this.label16.TabIndex = 32;
            this.label16.Text = "El. Deceleration Formula";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(127, 12);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(125, 13);
            this.label17.TabIndex = 31;
            this.label17.Text = "Az. Deceleration Formula";
            // 
            // polDecFormula
            // 
            this.polDecFormula.Location = new System.Drawing.Point(130, 125);
            this.polDecFormula.Name = "polDecFormula";
            this.polDecFormula.Size = new System.Drawing.Size(118, 20);
            this.polDecFormula.TabIndex = 30;
            this.polDecFormula.TextChanged += new System.EventHandler(this.polDecFormula_TextChanged);
            // 
            // elDecFormula
            // 
            this.elDecFormula.Location = new System.Drawing.Point(130, 77);
            this.elDecFormula.Name = "elDecFormula";
            this.elDecFormula.Size = new System.Drawing.Size(118, 20);
            this.elDecFormula.TabIndex = 29;
            this.elDecFormula.TextChanged += new System.EventHandler(this.elDecFormula_TextChanged);
            // 
            // azDecFormula
            // 
            this.azDecFormula.Location = new System.Drawing.Point(130, 28);
            this.azDecFormula.Name = "azDecFormula";
            this.azDecFormula.Size = new System.Drawing.Size(118, 20);
            this.azDecFormula.TabIndex = 28;
            this.azDecFormula.TextChanged += new System.EventHandler(this.azDecFormula_TextChanged);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(3, 109);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(127, 13);
            this.label12.TabIndex = 27;
            this.label12.Text = "Pol. Acceleration Formula";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(3, 61);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(121, 13);
            this.label13.TabIndex = 26;
            this.label13.Text = "El. Acceleration Formula";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(3, 12);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(124, 13);
            this.label14.TabIndex = 25;
            this.label14.Text = "Az. Acceleration Formula";
            // 
            // polAccFormula
            // 
            this.polAccFormula.Location = new System.Drawing.Point(6, 125);
            this.polAccFormula.Name = "polAccFormula";
            this.polAccFormula.Size = new System.Drawing.Size(118, 20);
            this.polAccFormula.TabIndex = 24;
            this.polAccFormula.TextChanged += new System.EventHandler(this.polAccFormula_TextChanged);
            // 
            // elAccFormula
            // 
            this.elAccFormula.Location = new System.Drawing.Point(6, 77);
            this.elAccFormula.Name = "elAccFormula";
            this.elAccFormula.Size = new System.Drawing.Size(118, 20);
            this.elAccFormula.TabIndex = 23;
            this.elAccFormula.TextChanged += new System.EventHandler(this.elAccFormula_TextChanged);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.azDec);
            this.groupBox4.Controls.Add(this.polDec);
            this.groupBox4.Controls.Add(this.elDec);
            this.groupBox4.Controls.Add(this.azAcc);
            this.groupBox4.Controls.Add(this.polAcc);
            this.groupBox4.Controls.Add(this.elAcc);
            this.groupBox4.Location = new System.Drawing.Point(257, 6);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(96, 138);
            this.groupBox4.TabIndex = 22;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Use Acc./Dec.";
            // 
            // azDec
            // 
            this.azDec.AutoSize = true;
            this.azDec.Location = new System.Drawing.Point(6, 79);
            this.azDec.Name = "azDec";
            this.azDec.Size = new System.Drawing.Size(67, 17);
            this.azDec.TabIndex = 11;
            this.azDec.Text = "Az. Dec.";
            this.azDec.UseVisualStyleBackColor = true;
            this.azDec.CheckedChanged += new System.EventHandler(this.azDec_CheckedChanged);
            // 
            // polDec
            // 
            this.polDec.AutoSize = true;
            this.polDec.Location = new System.Drawing.Point(6, 120);
            this.polDec.Name = "polDec";
            this.polDec.Size = new System.Drawing.Size(70, 17);
            this.polDec.TabIndex = 13;
            this.polDec.Text = "Pol. Dec.";
            this.polDec.UseVisualStyleBackColor = true;
            this.polDec.CheckedChanged += new System.EventHandler(this.polDec_CheckedChanged);
            // 
            // elDec
            // 
            this.elDec.AutoSize = true;
            this.elDec.Location = new System.Drawing.Point(6, 100);
            this.elDec.Name = "elDec";
            this.elDec.Size = new System.Drawing.Size(64, 17);
            this.elDec.TabIndex = 12;
            this.elDec.Text = "El. Dec.";
            this.elDec.UseVisualStyleBackColor = true;
            this.elDec.CheckedChanged += new System.EventHandler(this.elDec_CheckedChanged);
            // 
            // azAcc
            // 
            this.azAcc.AutoSize = true;
            this.azAcc.Location = new System.Drawing.Point(6, 19);
            this.azAcc.Name = "azAcc";
            this.azAcc.Size = new System.Drawing.Size(66, 17);
            this.azAcc.TabIndex = 6;
            this.azAcc.Text = "Az. Acc.";
            this.azAcc.UseVisualStyleBackColor = true;
            this.azAcc.CheckedChanged += new System.EventHandler(this.azAcc_CheckedChanged);
            // 
            // polAcc
            // 
            this.polAcc.AutoSize = true;
            this.polAcc.Location = new System.Drawing.Point(6, 59);
            this.polAcc.Name = "polAcc";
            this.polAcc.Size = new System.Drawing.Size(69, 17);
            this.polAcc.TabIndex = 10;
            this.polAcc.Text = "Pol. Acc.";
            this.polAcc.UseVisualStyleBackColor = true;
            this.polAcc.CheckedChanged += new System.EventHandler(this.polAcc_CheckedChanged);
            // 
            // elAcc
            // 
            this.elAcc.AutoSize = true;
            this.elAcc.Location = new System.Drawing.Point(6, 39);
            this.elAcc.Name = "elAcc";
            this.elAcc.Size = new System.Drawing.Size(63, 17);
            this.elAcc.TabIndex = 8;
            this.elAcc.Text = "El. Acc.";
            this.elAcc.UseVisualStyleBackColor = true;
            this.elAcc.CheckedChanged += new System.EventHandler(this.elAcc_CheckedChanged);
            // 
            // azAccFormula
            // 
            this.azAccFormula.Location = new System.Drawing.Point(6, 28);
            this.azAccFormula.Name = "azAccFormula";
            this.azAccFormula.Size = new System.Drawing.Size(118, 20);
            this.azAccFormula.TabIndex = 21;
            this.azAccFormula.TextChanged += new System.EventHandler(this.azAccFormula_TextChanged);
            // 
            // DistincesTab
            // 
            this.DistincesTab.Controls.Add(this.label11);
            this.DistincesTab.Controls.Add(this.label10);
            this.DistincesTab.Controls.Add(this.label9);
            this.DistincesTab.Controls.Add(this.polDistanceChangeFormula);
            this.DistincesTab.Controls.Add(this.elDistanceChangeFormula);
            this.DistincesTab.Controls.Add(this.groupBox3);
            this.DistincesTab.Controls.Add(this.groupBox1);
            this.DistincesTab.Controls.Add(this.azDistanceChangeFormula);
            this.DistincesTab.Location = new System.Drawing.Point(4, 22);
            this.DistincesTab.Name = "DistincesTab";
            this.DistincesTab.Padding = new System.Windows.Forms.Padding(3);
            this.DistincesTab.Size = new System.Drawing.Size(359, 150);
            this.DistincesTab.TabIndex = 3;
            this.DistincesTab.Text = "Distances";
            this.DistincesTab.UseVisualStyleBackColor = true;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(6, 111);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(150, 13);
            this.label11.TabIndex = 24;
            this.label11.Text = "Pol. Distance Change Formula";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(6, 62);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(144, 13);
            this.label10.TabIndex = 23;
            this.label10.Text = "El. Distance Change Formula";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(6, 12);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(147, 13);
            this.label9.TabIndex = 22;
            this.label9.Text = "Az. Distance Change Formula";
            // 
            // polDistanceChangeFormula
            // 
            this.polDistanceChangeFormula.Location = new System.Drawing.Point(6, 127);
            this.polDistanceChangeFormula.Name = "polDistanceChangeFormula";
            this.polDistanceChangeFormula.Size = new System.Drawing.Size(143, 20);
            this.polDistanceChangeFormula.TabIndex = 21;
            this.polDistanceChangeFormula.TextChanged += new System.EventHandler(this.polDistanceChangeFormula_TextChanged);
            // 
            // elDistanceChangeFormula
            // 
            this.elDistanceChangeFormula.Location = new System.Drawing.Point(6, 78);
            this.elDistanceChangeFormula.Name = "elDistanceChangeFormula";
            this.elDistanceChangeFormula.Size = new System.Drawing.Size(143, 20);
            this.elDistanceChangeFormula.TabIndex = 19;
            this.elDistanceChangeFormula.TextChanged += new System.EventHandler(this.elDistanceChangeFormula_TextChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.distAz);
            this.groupBox3.Controls.Add(this.distPol);
            this.groupBox3.Controls.Add(this.distEl);
            this.groupBox3.Location = new System.Drawing.Point(171, 103);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(185, 44);
            this.groupBox3.TabIndex = 18;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Use Dist.";
            // 
            // distAz
            // 
            this.distAz.AutoSize = true;
            this.distAz.Location = new System.Drawing.Point(6, 19);
            this.distAz.Name = "distAz";
            this.distAz.Size = new System.Drawing.Size(63, 17);
            this.distAz.TabIndex = 6;
            this.distAz.Text = "Azimuth";
            this.distAz.UseVisualStyleBackColor = true;
            this.distAz.CheckedChanged += new System.EventHandler(this.distAz_CheckedChanged);
            // 
            // distPol
            // 
            this.distPol.AutoSize = true;
            this.distPol.Location = new System.Drawing.Point(138, 19);
            this.distPol.Name = "distPol";
            this.distPol.Size = new System.Drawing.Size(44, 17);
            this.distPol.TabIndex = 10;
            this.distPol.Text = "Pol.";
            this.distPol.UseVisualStyleBackColor = true;
            this.distPol.CheckedChanged += new System.EventHandler(this.distPol_CheckedChanged);
            // 
            // distEl
            // 
            this.distEl.AutoSize = true;
            this.distEl.Location = new System.Drawing.Point(70, 19);
            this.distEl.Name = "distEl";
            this.distEl.Size = new System.Drawing.Size(70, 17);
            this.distEl.TabIndex = 8;
            this.distEl.Text = "Elevation";
            this.distEl.UseVisualStyleBackColor = true;
            this.distEl.CheckedChanged += new System.EventHandler(this.distEl_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.distMethDiffAz);
            this.groupBox1.Controls.Add(this.distMethDiffPol);
            this.groupBox1.Controls.Add(this.distMethStaticAz);
            this.groupBox1.Controls.Add(this.distMethStaticPol);
            this.groupBox1.Controls.Add(this.distMethStaticEl);
            this.groupBox1.Controls.Add(this.distMethDiffEl);
            this.groupBox1.Location = new System.Drawing.Point(171, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(182, 92);
            this.groupBox1.TabIndex = 17;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Distance Methods";
            // 
            // distMethDiffAz
            // 
            this.distMethDiffAz.AutoSize = true;
            this.distMethDiffAz.Location = new System.Drawing.Point(110, 19);
            this.distMethDiffAz.Name = "distMethDiffAz";
            this.distMethDiffAz.Size = new System.Drawing.Size(63, 17);
            this.distMethDiffAz.TabIndex = 7;
            this.distMethDiffAz.Text = "Diff. Az.";
            this.distMethDiffAz.UseVisualStyleBackColor = true;
            // 
            // distMethDiffPol
            // 
            this.distMethDiffPol.AutoSize = true;
            this.distMethDiffPol.Location = new System.Drawing.Point(110, 65);
            this.distMethDiffPol.Name = "distMethDiffPol";
            this.distMethDiffPol.Size = new System.Drawing.Size(66, 17);
            this.distMethDiffPol.TabIndex = 11;
            this.distMethDiffPol.Text = "Diff. Pol.";
            this.distMethDiffPol.UseVisualStyleBackColor = true;
            // 
            // distMethStaticAz
            // 
            this.distMethStaticAz.AutoSize = true;
            this.distMethStaticAz.Location = new System.Drawing.Point(6, 19);
            this.distMethStaticAz.Name = "distMethStaticAz";
            this.distMethStaticAz.Size = new System.Drawing.Size(71, 17);
            this.distMethStaticAz.TabIndex = 6;
            this.distMethStaticAz.Text = "Static Az.";
            this.distMethStaticAz.UseVisualStyleBackColor = true;
            // 
            // distMethStaticPol
            // 
            this.distMethStaticPol.AutoSize = true;
            this.distMethStaticPol.Location = new System.Drawing.Point(6, 65);
            this.distMethStaticPol.Name = "distMethStaticPol";
            this.distMethStaticPol.Size = new System.Drawing.Size(74, 17);
            this.distMethStaticPol.TabIndex = 10;
            this.distMethStaticPol.Text = "Static Pol.";
            this.distMethStaticPol.UseVisualStyleBackColor = true;
            // 
            // distMethStaticEl
            // 
            this.distMethStaticEl.AutoSize = true;
            this.distMethStaticEl.Location = new System.Drawing.Point(6, 42);
            this.distMethStaticEl.Name = "distMethStaticEl";
            this.distMethStaticEl.Size = new System.Drawing.Size(68, 17);
            this.distMethStaticEl.TabIndex = 8;
            this.distMethStaticEl.Text = "Static El.";
            this.distMethStaticEl.UseVisualStyleBackColor = true;
            // 
            // distMethDiffEl
            // 
            this.distMethDiffEl.AutoSize = true;
            this.distMethDiffEl.Location = new System.Drawing.Point(110, 42);
            this.distMethDiffEl.Name = "distMethDiffEl";
            this.distMethDiffEl.Size = new System.Drawing.Size(60, 17);
            this.distMethDiffEl.TabIndex = 9;
            this.distMethDiffEl.Text = "Diff. El.";
            this.distMethDiffEl.UseVisualStyleBackColor = true;
            // 
            // azDistanceChangeFormula
            // 
            this.azDistanceChangeFormula.Location = new System.Drawing.Point(6, 28);
            this.azDistanceChangeFormula.Name = "azDistanceChangeFormula";
            this.azDistanceChangeFormula.Size = new System.Drawing.Size(143, 20);
            this.azDistanceChangeFormula.TabIndex = 15;
            this.azDistanceChangeFormula.TextChanged += new System.EventHandler(this.azDistanceChangeFormula_TextChanged);
            // 
            // RecorderTab
            // 
            this.RecorderTab.Controls.Add(this.dataGridView);
            this.RecorderTab.Location = new System.Drawing.Point(4, 22);
            this.RecorderTab.Name = "RecorderTab";
            this.RecorderTab.Padding = new System.Windows.Forms.Padding(3);
            this.RecorderTab.Size = new System.Drawing.Size(359, 150);
            this.RecorderTab.TabIndex = 2;
            this.RecorderTab.Text = "Recorder";
            this.RecorderTab.UseVisualStyleBackColor = true;
            // 
            // dataGridView
            // 
            this.dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.TimeCol,
            this.CyclesCol,
            this.startPosCol,
            this.endPosCol,
            this.speedCol,
            this.accCol,
            this.decCol});
            this.dataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView.Location = new System.Drawing.Point(3, 3);
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.RowHeadersVisible = false;
            this.dataGridView.Size = new System.Drawing.Size(353, 144);
            this.dataGridView.TabIndex = 0;
            // 
            // TimeCol
            // 
            this.TimeCol.HeaderText = "Time";
            this.TimeCol.Name = "TimeCol";
            this.TimeCol.Width = 75;
            // 
            // CyclesCol
            // 
            this.CyclesCol.HeaderText = "Cycles";
            this.CyclesCol.Name = "CyclesCol";
            // 
            // startPosCol
            // 
            this.startPosCol.HeaderText = "Start Position";
            this.startPosCol.Name = "startPosCol";
            // 
            // endPosCol
            // 
            this.endPosCol.HeaderText = "End Position";
            this.endPosCol.Name = "endPosCol";
            // 
            // speedCol
            // 
            this.speedCol.HeaderText = "Full Speed Req.";
            this.speedCol.Name = "speedCol";
            // 
            // accCol
            // 
            this.accCol.HeaderText = "Acceleration";
            this.accCol.Name = "accCol";
            // 
            // decCol
            // 
            this.decCol.HeaderText = "Deceleration";
            this.decCol.Name = "decCol";
            // 
            // HelpTab
            // 
            this.HelpTab.Controls.Add(this.richTextBox1);
            this.HelpTab.Location = new System.Drawing.Point(4, 22);
            this.HelpTab.Name = "HelpTab";
            this.HelpTab.Padding = new System.Windows.Forms.Padding(3);
            this.HelpTab.Size = new System.Drawing.Size(359, 150);
            this.HelpTab.TabIndex = 5;
            this.HelpTab.Text = "Help";
            this.HelpTab.UseVisualStyleBackColor = true;
            // 
            // richTextBox1
            // 
            this.richTextBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBox1.Location = new System.Drawing.Point(3, 3);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.Size = new System.Drawing.Size(353, 144);
            this.richTextBox1.TabIndex = 0;
            this.richTextBox1.Text = resources.GetString("richTextBox1.Text");
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(280, 35);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(75, 23);
            this.button4.TabIndex = 19;
            this.button4.Text = "ALL";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // internalShowMoves
            // 
            this.internalShowMoves.AutoSize = true;
            this.internalShowMoves.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.internalShowMoves.Location = new System.Drawing.Point(15, 12);
            this.internalShowMoves.Name = "internalShowMoves";
            this.internalShowMoves.Size = new System.Drawing.Size(166, 17);
            this.internalShowMoves.TabIndex = 31;
            this.internalShowMoves.Text = "Internal Show Movement";
            this.internalShowMoves.UseVisualStyleBackColor = true;
            this.internalShowMoves.CheckedChanged += new System.EventHandler(this.internalShowMoves_CheckedChanged);
            // 
            // contPanel
            // 
            this.contPanel.Controls.Add(this.button7);
            this.contPanel.Controls.Add(this.pictureBox1);
            this.contPanel.Controls.Add(this.button6);
            this.contPanel.Controls.Add(this.button5);
            this.contPanel.Controls.Add(this.contCheckBox);
            this.contPanel.Controls.Add(this.label5);
            this.contPanel.Controls.Add(this.cyclesCompleteTextBox);
            this.contPanel.Controls.Add(this.label4);
            this.contPanel.Controls.Add(this.cyclesTextBox);
            this.contPanel.Location = new System.Drawing.Point(5, 246);
            this.contPanel.Name = "contPanel";
            this.contPanel.Size = new System.Drawing.Size(385, 116);
            this.contPanel.TabIndex = 32;
            // 
            // button7
            // 
            this.button7.Location = new System.Drawing.Point(221, 69);
            this.button7.Name = "button7";
            this.button7.Size = new System.Drawing.Size(156, 23);
            this.button7.TabIndex = 37;
            this.button7.Text = "Clear Data";
            this.button7.UseVisualStyleBackColor = true;
            this.button7.Click += new System.EventHandler(this.button7_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = Selriren.DRALEDOR.VisualControls.Properties.Resources.saveFile;
            this.pictureBox1.Location = new System.Drawing.Point(165, 12);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Padding = new System.Windows.Forms.Padding(1);
            this.pictureBox1.Size = new System.Drawing.Size(50, 37);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 36;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // button6
            // 
            this.button6.Location = new System.Drawing.Point(221, 41);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(156, 23);
            this.button6.TabIndex = 34;
            this.button6.Text = "Show SatTant";
            this.button6.UseVisualStyleBackColor = true;
            // 
            // button5
            // 
            this.button5.Location = new System.Drawing.Point(221, 12);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(156, 23);
            this.button5.TabIndex = 33;
            this.button5.Text = "Show Acquire";
            this.button5.UseVisualStyleBackColor = true;
            // 
            // contCheckBox
            // 
            this.contCheckBox.AutoSize = true;
            this.contCheckBox.Location = new System.Drawing.Point(18, 26);
            this.contCheckBox.Name = "contCheckBox";
            this.contCheckBox.Size = new System.Drawing.Size(79, 17);
            this.contCheckBox.TabIndex = 32;
            this.contCheckBox.Text = "Continuous";
            this.contCheckBox.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(16, 70);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(91, 13);
            this.label5.TabIndex = 31;
            this.label5.Text = "Completed Cycles";
            // 
            // cyclesCompleteTextBox
            // 
            this.cyclesCompleteTextBox.Location = new System.Drawing.Point(14, 86);
            this.cyclesCompleteTextBox.Name = "cyclesCompleteTextBox";
            this.cyclesCompleteTextBox.ReadOnly = true;
            this.cyclesCompleteTextBox.Size = new System.Drawing.Size(100, 20);
            this.cyclesCompleteTextBox.TabIndex = 30;
            this.cyclesCompleteTextBox.Text = "0";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(15, 10);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(77, 13);
            this.label4.TabIndex = 29;
            this.label4.Text = "Desired Cycles";
            // 
            // cyclesTextBox
            // 
            this.cyclesTextBox.Location = new System.Drawing.Point(13, 44);
            this.cyclesTextBox.Name = "cyclesTextBox";
            this.cyclesTextBox.Size = new System.Drawing.Size(100, 20);
            this.cyclesTextBox.TabIndex = 28;
            // 
            // stopButton
            // 
            this.stopButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.stopButton.Location = new System.Drawing.Point(307, 368);
            this.stopButton.Name = "stopButton";
            this.stopButton.Size = new System.Drawing.Size(75, 23);
            this.stopButton.TabIndex = 35;
            this.stopButton.Text = "STOP ";
            this.stopButton.UseVisualStyleBackColor = true;
            this.stopButton.Click += new System.EventHandler(this.stopButton_Click);
            // 
            // buttonPanel
            // 
            this.buttonPanel.Controls.Add(this.button3);
            this.buttonPanel.Controls.Add(this.button2);
            this.buttonPanel.Controls.Add(this.button1);
            this.buttonPanel.Location = new System.Drawing.Point(12, 35);
            this.buttonPanel.Name = "buttonPanel";
            this.buttonPanel.Size = new System.Drawing.Size(268, 23);
            this.buttonPanel.TabIndex = 33;
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(161, 0);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(104, 23);
            this.button3.TabIndex = 20;
            this.button3.Text = "Polarization";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(80, 0);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 19;
            this.button2.Text = "Elevation ";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(-1, 0);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 18;
            this.button1.Text = "Azimuth";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.WorkerReportsProgress = true;
            this.backgroundWorker1.WorkerSupportsCancellation = true;
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker1_ProgressChanged);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // internalPanel
            // 
            this.internalPanel.Controls.Add(this.richTextBox2);
            this.internalPanel.Controls.Add(this.progressLabel);
            this.internalPanel.Controls.Add(this.progressBar1);
            this.internalPanel.Location = new System.Drawing.Point(5, 242);
            this.internalPanel.Name = "internalPanel";
            this.internalPanel.Size = new System.Drawing.Size(385, 117);
            this.internalPanel.TabIndex = 36;
            this.internalPanel.Visible = false;
            // 
            // richTextBox2
            // 
            this.richTextBox2.Location = new System.Drawing.Point(14, 73);
            this.richTextBox2.Name = "richTextBox2";
            this.richTextBox2.ReadOnly = true;
            this.richTextBox2.Size = new System.Drawing.Size(363, 37);
            this.richTextBox2.TabIndex = 37;
            this.richTextBox2.Text = "Once started Internal Show Movement will continue until a \"stop\" or \"acquire\" command is sent to the controller.";
            // 
            // progressLabel
            // 
            this.progressLabel.AutoSize = true;
            this.progressLabel.Location = new System.Drawing.Point(12, 41);
            this.progressLabel.Name = "progressLabel";
            this.progressLabel.Size = new System.Drawing.Size(0, 13);
            this.progressLabel.TabIndex = 5;
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(11, 7);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(359, 23);
            this.progressBar1.TabIndex = 4;
            // 
            // useJogMoves
            // 
            this.useJogMoves.AutoSize = true;
            this.useJogMoves.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.useJogMoves.Location = new System.Drawing.Point(225, 12);
            this.useJogMoves.Name = "useJogMoves";
            this.useJogMoves.Size = new System.Drawing.Size(113, 17);
            this.useJogMoves.TabIndex = 37;
            this.useJogMoves.Text = "Use Jog Moves";
            this.useJogMoves.UseVisualStyleBackColor = true;
            this.useJogMoves.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // backgroundWorker2
            // 
            this.backgroundWorker2.WorkerReportsProgress = true;
            this.backgroundWorker2.WorkerSupportsCancellation = true;
            this.backgroundWorker2.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker2_DoWork);
            // 
            // tabControl2
            // 
            this.tabControl2.Controls.Add(this.tabPage1);
            this.tabControl2.Location = new System.Drawing.Point(5, 64);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedIndex = 0;
            this.tabControl2.Size = new System.Drawing.Size(414, 179);
            this.tabControl2.TabIndex = 38;
            this.tabControl2.Visible = false;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.label23);
            this.tabPage1.Controls.Add(this.jogTimeD3);
            this.tabPage1.Controls.Add(this.label22);
            this.tabPage1.Controls.Add(this.label21);
            this.tabPage1.Controls.Add(this.jogTimeD2);
            this.tabPage1.Controls.Add(this.jogTimeD1);
            this.tabPage1.Controls.Add(this.jogUse3);
            this.tabPage1.Controls.Add(this.lable4);
            this.tabPage1.Controls.Add(this.lable3);
            this.tabPage1.Controls.Add(this.label18);
            this.tabPage1.Controls.Add(this.jogTimeDelay3);
            this.tabPage1.Controls.Add(this.jogTimeDelay2);
            this.tabPage1.Controls.Add(this.jogPolDir3);
            this.tabPage1.Controls.Add(this.jogElDir3);
            this.tabPage1.Controls.Add(this.jogAzDir3);
            this.tabPage1.Controls.Add(this.label36);
            this.tabPage1.Controls.Add(this.label35);
            this.tabPage1.Controls.Add(this.label27);
            this.tabPage1.Controls.Add(this.jogPolDir2);
            this.tabPage1.Controls.Add(this.jogElDir2);
            this.tabPage1.Controls.Add(this.jogAzDir2);
            this.tabPage1.Controls.Add(this.label33);
            this.tabPage1.Controls.Add(this.label31);
            this.tabPage1.Controls.Add(this.label24);
            this.tabPage1.Controls.Add(this.jogPolDir1);
            this.tabPage1.Controls.Add(this.jogElDir1);
            this.tabPage1.Controls.Add(this.jogAzDir1);
            this.tabPage1.Controls.Add(this.label30);
            this.tabPage1.Controls.Add(this.label20);
            this.tabPage1.Controls.Add(this.label19);
            this.tabPage1.Controls.Add(this.jogTimeDelay1);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(406, 153);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Jog";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(242, 132);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(44, 13);
            this.label23.TabIndex = 37;
            this.label23.Text = "Time D.";
            // 
            // jogTimeD3
            // 
            this.jogTimeD3.Location = new System.Drawing.Point(288, 127);
            this.jogTimeD3.Name = "jogTimeD3";
            this.jogTimeD3.Size = new System.Drawing.Size(68, 20);
            this.jogTimeD3.TabIndex = 36;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(122, 132);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(44, 13);
            this.label22.TabIndex = 35;
            this.label22.Text = "Time D.";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(2, 132);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(44, 13);
            this.label21.TabIndex = 34;
            this.label21.Text = "Time D.";
            // 
            // jogTimeD2
            // 
            this.jogTimeD2.Location = new System.Drawing.Point(168, 127);
            this.jogTimeD2.Name = "jogTimeD2";
            this.jogTimeD2.Size = new System.Drawing.Size(68, 20);
            this.jogTimeD2.TabIndex = 33;
            // 
            // jogTimeD1
            // 
            this.jogTimeD1.Location = new System.Drawing.Point(49, 127);
            this.jogTimeD1.Name = "jogTimeD1";
            this.jogTimeD1.Size = new System.Drawing.Size(68, 20);
            this.jogTimeD1.TabIndex = 32;
            // 
            // jogUse3
            // 
            this.jogUse3.AutoSize = true;
            this.jogUse3.Location = new System.Drawing.Point(288, 0);
            this.jogUse3.Name = "jogUse3";
            this.jogUse3.Size = new System.Drawing.Size(48, 17);
            this.jogUse3.TabIndex = 31;
            this.jogUse3.Text = "USE";
            this.jogUse3.UseVisualStyleBackColor = true;
            // 
            // lable4
            // 
            this.lable4.AutoSize = true;
            this.lable4.Location = new System.Drawing.Point(242, 107);
            this.lable4.Name = "lable4";
            this.lable4.Size = new System.Drawing.Size(41, 13);
            this.lable4.TabIndex = 30;
            this.lable4.Text = "Run D.";
            // 
            // lable3
            // 
            this.lable3.AutoSize = true;
            this.lable3.Location = new System.Drawing.Point(122, 107);
            this.lable3.Name = "lable3";
            this.lable3.Size = new System.Drawing.Size(41, 13);
            this.lable3.TabIndex = 29;
            this.lable3.Text = "Run D.";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(1, 107);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(41, 13);
            this.label18.TabIndex = 28;
            this.label18.Text = "Run D.";
            // 
            // jogTimeDelay3
            // 
            this.jogTimeDelay3.Location = new System.Drawing.Point(288, 104);
            this.jogTimeDelay3.Name = "jogTimeDelay3";
            this.jogTimeDelay3.Size = new System.Drawing.Size(68, 20);
            this.jogTimeDelay3.TabIndex = 27;
            // 
            // jogTimeDelay2
            // 
            this.jogTimeDelay2.Location = new System.Drawing.Point(168, 104);
            this.jogTimeDelay2.Name = "jogTimeDelay2";
            this.jogTimeDelay2.Size = new System.Drawing.Size(68, 20);
            this.jogTimeDelay2.TabIndex = 26;
            // 
            // jogPolDir3
            // 
            this.jogPolDir3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.jogPolDir3.FormattingEnabled = true;
            this.jogPolDir3.Items.AddRange(new object[] {
            "NONE",
            "CW",
            "CCW"});
            this.jogPolDir3.Location = new System.Drawing.Point(288, 77);
            this.jogPolDir3.Name = "jogPolDir3";
            this.jogPolDir3.Size = new System.Drawing.Size(68, 21);
            this.jogPolDir3.TabIndex = 25;
            // 
            // jogElDir3
            // 
            this.jogElDir3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.jogElDir3.FormattingEnabled = true;
            this.jogElDir3.Items.AddRange(new object[] {
            "NONE",
            "UP",
            "DOWN"});
            this.jogElDir3.Location = new System.Drawing.Point(288, 49);
            this.jogElDir3.Name = "jogElDir3";
            this.jogElDir3.Size = new System.Drawing.Size(68, 21);
            this.jogElDir3.TabIndex = 24;
            // 
            // jogAzDir3
            // 
            this.jogAzDir3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.jogAzDir3.FormattingEnabled = true;
            this.jogAzDir3.Items.AddRange(new object[] {
            "NONE",
            "CW",
            "CCW"});
            this.jogAzDir3.Location = new System.Drawing.Point(288, 22);
            this.jogAzDir3.Name = "jogAzDir3";
            this.jogAzDir3.Size = new System.Drawing.Size(68, 21);
            this.jogAzDir3.TabIndex = 23;
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(241, 81);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(50, 13);
            this.label36.TabIndex = 22;
            this.label36.Text = "Pol Dir. 1";
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(242, 52);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(44, 13);
            this.label35.TabIndex = 21;
            this.label35.Text = "El Dir. 1";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(241, 25);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(47, 13);
            this.label27.TabIndex = 20;
            this.label27.Text = "Az Dir. 1";
            // 
            // jogPolDir2
            // 
            this.jogPolDir2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.jogPolDir2.FormattingEnabled = true;
            this.jogPolDir2.Items.AddRange(new object[] {
            "NONE",
            "CW",
            "CCW"});
            this.jogPolDir2.Location = new System.Drawing.Point(168, 77);
            this.jogPolDir2.Name = "jogPolDir2";
            this.jogPolDir2.Size = new System.Drawing.Size(68, 21);
            this.jogPolDir2.TabIndex = 19;
            // 
            // jogElDir2
            // 
            this.jogElDir2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.jogElDir2.FormattingEnabled = true;
            this.jogElDir2.Items.AddRange(new object[] {
            "NONE",
            "UP",
            "DOWN"});
            this.jogElDir2.Location = new System.Drawing.Point(168, 49);
            this.jogElDir2.Name = "jogElDir2";
            this.jogElDir2.Size = new System.Drawing.Size(68, 21);
            this.jogElDir2.TabIndex = 18;
            // 
            // jogAzDir2
            // 
            this.jogAzDir2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.jogAzDir2.FormattingEnabled = true;
            this.jogAzDir2.Items.AddRange(new object[] {
            "NONE",
            "CW",
            "CCW"});
            this.jogAzDir2.Location = new System.Drawing.Point(168, 22);
            this.jogAzDir2.Name = "jogAzDir2";
            this.jogAzDir2.Size = new System.Drawing.Size(68, 21);
            this.jogAzDir2.TabIndex = 17;
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(121, 81);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(50, 13);
            this.label33.TabIndex = 16;
            this.label33.Text = "Pol Dir. 1";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(122, 52);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(44, 13);
            this.label31.TabIndex = 15;
            this.label31.Text = "El Dir. 1";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(121, 25);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(47, 13);
            this.label24.TabIndex = 14;
            this.label24.Text = "Az Dir. 1";
            // 
            // jogPolDir1
            // 
            this.jogPolDir1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.jogPolDir1.FormattingEnabled = true;
            this.jogPolDir1.Items.AddRange(new object[] {
            "NONE",
            "CW",
            "CCW"});
            this.jogPolDir1.Location = new System.Drawing.Point(48, 77);
            this.jogPolDir1.Name = "jogPolDir1";
            this.jogPolDir1.Size = new System.Drawing.Size(68, 21);
            this.jogPolDir1.TabIndex = 13;
            // 
            // jogElDir1
            // 
            this.jogElDir1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.jogElDir1.FormattingEnabled = true;
            this.jogElDir1.Items.AddRange(new object[] {
            "NONE",
            "UP",
            "DOWN"});
            this.jogElDir1.Location = new System.Drawing.Point(48, 49);
            this.jogElDir1.Name = "jogElDir1";
            this.jogElDir1.Size = new System.Drawing.Size(68, 21);
            this.jogElDir1.TabIndex = 12;
            // 
            // jogAzDir1
            // 
            this.jogAzDir1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.jogAzDir1.FormattingEnabled = true;
            this.jogAzDir1.Items.AddRange(new object[] {
            "NONE",
            "CW",
            "CCW"});
            this.jogAzDir1.Location = new System.Drawing.Point(48, 22);
            this.jogAzDir1.Name = "jogAzDir1";
            this.jogAzDir1.Size = new System.Drawing.Size(68, 21);
            this.jogAzDir1.TabIndex = 11;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(1, 81);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(50, 13);
            this.label30.TabIndex = 10;
            this.label30.Text = "Pol Dir. 1";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(2, 52);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(44, 13);
            this.label20.TabIndex = 9;
            this.label20.Text = "El Dir. 1";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(1, 25);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(47, 13);
            this.label19.TabIndex = 8;
            this.label19.Text = "Az Dir. 1";
            // 
            // jogTimeDelay1
            // 
            this.jogTimeDelay1.Location = new System.Drawing.Point(49, 104);
            this.jogTimeDelay1.Name = "jogTimeDelay1";
            this.jogTimeDelay1.Size = new System.Drawing.Size(68, 20);
            this.jogTimeDelay1.TabIndex = 2;
            // 
            // ShowMovesForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = Selriren.DRALEDOR.VisualControls.Properties.Settings.Default.ShowMovesFormSize;
            this.Controls.Add(this.tabControl2);
            this.Controls.Add(this.useJogMoves);
            this.Controls.Add(this.buttonPanel);
            this.Controls.Add(this.contPanel);
            this.Controls.Add(this.stopButton);
            this.Controls.Add(this.internalShowMoves);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.button4);
            this.Controls.Add(this.internalPanel);
            this.DataBindings.Add(new System.Windows.Forms.Binding("Location", Selriren.DRALEDOR.VisualControls.Properties.Settings.Default, "ShowMovesFormLocation", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.DataBindings.Add(new System.Windows.Forms.Binding("ClientSize", Selriren.DRALEDOR.VisualControls.Properties.Settings.Default, "ShowMovesFormSize", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Location = Selriren.DRALEDOR.VisualControls.Properties.Settings.Default.ShowMovesFormLocation;
            this.Name = "ShowMovesForm";
            this.Text = "Show Movement";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ShowMovesForm_FormClosing);
            this.Load += new System.EventHandler(this.ShowMovesForm_Load);
            this.tabControl1.ResumeLayout(false);
            this.PositionsTab.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.az3LED)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.el3LED)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pol3LED)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pol2LED)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.el2LED)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.az2LED)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pol1LED)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.el1LED)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.az1LED)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.move3LED)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.move2LED)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.move1LED)).EndInit();
            this.SpeedsTab.ResumeLayout(false);
            this.SpeedsTab.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.AccelDecelTab.ResumeLayout(false);
            this.AccelDecelTab.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.DistincesTab.ResumeLayout(false);
            this.DistincesTab.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.RecorderTab.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            this.HelpTab.ResumeLayout(false);
            this.contPanel.ResumeLayout(false);
            this.contPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.buttonPanel.ResumeLayout(false);
            this.internalPanel.ResumeLayout(false);
            this.internalPanel.PerformLayout();
            this.tabControl2.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox useMove3;
        private System.Windows.Forms.TextBox azMove1;
        private System.Windows.Forms.TextBox elMove1;
        private System.Windows.Forms.TextBox polMove1;
        private System.Windows.Forms.TextBox azMove2;
        private System.Windows.Forms.TextBox elMove2;
        private System.Windows.Forms.TextBox polMove2;
        private System.Windows.Forms.TextBox azMove3;
        private System.Windows.Forms.TextBox elMove3;
        private System.Windows.Forms.TextBox polMove3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.PictureBox move3LED;
        private System.Windows.Forms.PictureBox move2LED;
        private System.Windows.Forms.PictureBox move1LED;
        private System.Windows.Forms.PictureBox az3LED;
        private System.Windows.Forms.PictureBox el3LED;
        private System.Windows.Forms.PictureBox pol3LED;
        private System.Windows.Forms.PictureBox pol2LED;
        private System.Windows.Forms.PictureBox el2LED;
        private System.Windows.Forms.PictureBox az2LED;
        private System.Windows.Forms.PictureBox pol1LED;
        private System.Windows.Forms.PictureBox el1LED;
        private System.Windows.Forms.PictureBox az1LED;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage PositionsTab;
        private System.Windows.Forms.TabPage SpeedsTab;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox speedAz;
        private System.Windows.Forms.CheckBox speedPol;
        private System.Windows.Forms.CheckBox speedEl;
        private System.Windows.Forms.TextBox azSpeedChangeFormula;
        private System.Windows.Forms.TabPage RecorderTab;
        private System.Windows.Forms.DataGridView dataGridView;
        private System.Windows.Forms.TabPage DistincesTab;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.CheckBox distAz;
        private System.Windows.Forms.CheckBox distPol;
        private System.Windows.Forms.CheckBox distEl;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox distMethDiffAz;
        private System.Windows.Forms.CheckBox distMethDiffPol;
        private System.Windows.Forms.CheckBox distMethStaticAz;
        private System.Windows.Forms.CheckBox distMethStaticPol;
        private System.Windows.Forms.CheckBox distMethStaticEl;
        private System.Windows.Forms.CheckBox distMethDiffEl;
        private System.Windows.Forms.TextBox azDistanceChangeFormula;
        private System.Windows.Forms.TextBox polSpeedChangeFormula;
        private System.Windows.Forms.TextBox elSpeedChangeFormula;
        private System.Windows.Forms.TextBox polDistanceChangeFormula;
        private System.Windows.Forms.TextBox elDistanceChangeFormula;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TabPage AccelDecelTab;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox polDecFormula;
        private System.Windows.Forms.TextBox elDecFormula;
        private System.Windows.Forms.TextBox azDecFormula;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox polAccFormula;
        private System.Windows.Forms.TextBox elAccFormula;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.CheckBox azDec;
        private System.Windows.Forms.CheckBox polDec;
        private System.Windows.Forms.CheckBox elDec;
        private System.Windows.Forms.CheckBox azAcc;
        private System.Windows.Forms.CheckBox polAcc;
        private System.Windows.Forms.CheckBox elAcc;
        private System.Windows.Forms.TextBox azAccFormula;
        private System.Windows.Forms.TabPage HelpTab;
        private System.Windows.Forms.RichTextBox richTextBox1;
        private System.Windows.Forms.DataGridViewTextBoxColumn TimeCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn CyclesCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn startPosCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn endPosCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn speedCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn accCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn decCol;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.Windows.Forms.CheckBox internalShowMoves;
        private System.Windows.Forms.Panel contPanel;
        private System.Windows.Forms.Button button7;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button stopButton;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.CheckBox contCheckBox;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox cyclesCompleteTextBox;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox cyclesTextBox;
        private System.Windows.Forms.Panel buttonPanel;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button1;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.Panel internalPanel;
        private System.Windows.Forms.Label progressLabel;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.RichTextBox richTextBox2;
        private System.Windows.Forms.CheckBox useJogMoves;
        private System.ComponentModel.BackgroundWorker backgroundWorker2;
        private System.Windows.Forms.TabControl tabControl2;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.TextBox jogTimeD3;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox jogTimeD2;
        private System.Windows.Forms.TextBox jogTimeD1;
        private System.Windows.Forms.CheckBox jogUse3;
        private System.Windows.Forms.Label lable4;
        private System.Windows.Forms.Label lable3;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox jogTimeDelay3;
        private System.Windows.Forms.TextBox jogTimeDelay2;
        private System.Windows.Forms.ComboBox jogPolDir3;
        private System.Windows.Forms.ComboBox jogElDir3;
        private System.Windows.Forms.ComboBox jogAzDir3;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.ComboBox jogPolDir2;
        private System.Windows.Forms.ComboBox jogElDir2;
        private System.Windows.Forms.ComboBox jogAzDir2;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.ComboBox jogPolDir1;
        private System.Windows.Forms.ComboBox jogElDir1;
        private System.Windows.Forms.ComboBox jogAzDir1;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox jogTimeDelay1;
    }
}
