namespace DRALEDORRemote
{
    partial class Configuration
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.refreshButton = new System.Windows.Forms.Button();
            this.searchButton = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.searchTextbox = new System.Windows.Forms.TextBox();
            this.addButton = new System.Windows.Forms.Button();
            this.removeButton = new System.Windows.Forms.Button();
            this.undoButton = new System.Windows.Forms.Button();
            this.closeButton = new System.Windows.Forms.Button();
            this.saveButton = new System.Windows.Forms.Button();
            this.genericDownloadButton = new System.Windows.Forms.Button();
            this.genericUploadButton = new System.Windows.Forms.Button();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.corePage = new System.Windows.Forms.TabPage();
            this.corePanel = new System.Windows.Forms.Panel();
            this.corePropertyGrid = new System.Windows.Forms.PropertyGrid();
            this.targetPage = new System.Windows.Forms.TabPage();
            this.targetSelectionPanel = new System.Windows.Forms.Panel();
            this.profileSelection = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.satelliteSelection = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.currentSatelliteTB = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.primaryLabel = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.SignalSourceScan1 = new System.Windows.Forms.ComboBox();
            this.SignalSourceCoarse1 = new System.Windows.Forms.ComboBox();
            this.SignalSourceFine1 = new System.Windows.Forms.ComboBox();
            this.addSecondSrcButton = new System.Windows.Forms.PictureBox();
            this.secLabel1 = new System.Windows.Forms.Label();
            this.secLabel2 = new System.Windows.Forms.Label();
            this.secLabel3 = new System.Windows.Forms.Label();
            this.secLabel4 = new System.Windows.Forms.Label();
            this.SignalSourceScan2 = new System.Windows.Forms.ComboBox();
            this.SignalSourceCoarse2 = new System.Windows.Forms.ComboBox();
            this.SignalSourceFine2 = new System.Windows.Forms.ComboBox();
            this.addThirdSrcButton = new System.Windows.Forms.PictureBox();
            this.terLabel1 = new System.Windows.Forms.Label();
            this.terLabel2 = new System.Windows.Forms.Label();
            this.terLabel3 = new System.Windows.Forms.Label();
            this.terLabel4 = new System.Windows.Forms.Label();
            this.SignalSourceScan3 = new System.Windows.Forms.ComboBox();
            this.SignalSourceCoarse3 = new System.Windows.Forms.ComboBox();
            this.SignalSourceFine3 = new System.Windows.Forms.ComboBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.targetPropertyGrid = new System.Windows.Forms.PropertyGrid();
            this.signalPage = new System.Windows.Forms.TabPage();
            this.panel4 = new System.Windows.Forms.Panel();
            this.sigTreeView = new System.Windows.Forms.TreeView();
            this.panel5 = new System.Windows.Forms.Panel();
            this.signalPropertyGrid = new System.Windows.Forms.PropertyGrid();
            this.feedTab = new System.Windows.Forms.TabPage();
            this.feedTreeViewPanel = new System.Windows.Forms.Panel();
            this.feedTreeView = new System.Windows.Forms.TreeView();
            this.feedPropertyGridPanel = new System.Windows.Forms.Panel();
            this.feedPropertyGrid = new System.Windows.Forms.PropertyGrid();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.panel1.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.corePage.SuspendLayout();
            this.corePanel.SuspendLayout();
            this.targetPage.SuspendLayout();
            this.targetSelectionPanel.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.signalPage.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel5.SuspendLayout();
            this.feedTab.SuspendLayout();
            this.feedTreeViewPanel.SuspendLayout();
            this.feedPropertyGridPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.addSecondSrcButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.addThirdSrcButton)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.saveButton);
            this.panel1.Controls.Add(this.undoButton);
            this.panel1.Controls.Add(this.refreshButton);
            this.panel1.Controls.Add(this.addButton);
            this.panel1.Controls.Add(this.removeButton);
            this.panel1.Controls.Add(this.genericDownloadButton);
            this.panel1.Controls.Add(this.genericUploadButton);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.searchTextbox);
            this.panel1.Controls.Add(this.searchButton);
            this.panel1.Controls.Add(this.closeButton);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Size = new System.Drawing.Size(884, 32);
            this.panel1.Name = "panel1";
            this.panel1.TabIndex = 0;
            // 
            // refreshButton
            // 
            this.refreshButton.Location = new System.Drawing.Point(158, 4);
            this.refreshButton.Size = new System.Drawing.Size(72, 23);
            this.refreshButton.Text = "Refresh";
            this.refreshButton.Name = "refreshButton";
            this.refreshButton.TabIndex = 1;
            this.refreshButton.UseVisualStyleBackColor = true;
            this.refreshButton.Click += new System.EventHandler(this.refreshButton_Click);
            // 
            // searchButton
            // 
            this.searchButton.Location = new System.Drawing.Point(742, 4);
            this.searchButton.Size = new System.Drawing.Size(60, 23);
            this.searchButton.Text = "Search";
            this.searchButton.Name = "searchButton";
            this.searchButton.TabIndex = 2;
            this.searchButton.UseVisualStyleBackColor = true;
            this.searchButton.Click += new System.EventHandler(this.searchButton_Click);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(542, 8);
            this.label1.Size = new System.Drawing.Size(44, 13);
            this.label1.Text = "Search:";
            this.label1.Name = "label1";
            this.label1.TabIndex = 3;
            this.label1.AutoSize = true;
            // 
            // searchTextbox
            // 
            this.searchTextbox.Location = new System.Drawing.Point(588, 5);
            this.searchTextbox.Size = new System.Drawing.Size(150, 20);
            this.searchTextbox.Name = "searchTextbox";
            this.searchTextbox.TabIndex = 4;
            // 
            // addButton
            // 
            this.addButton.Location = new System.Drawing.Point(386, 4);
            this.addButton.Size = new System.Drawing.Size(72, 23);
            this.addButton.Text = "Add";
            this.addButton.Name = "addButton";
            this.addButton.TabIndex = 5;
            this.addButton.UseVisualStyleBackColor = true;
            this.addButton.Click += new System.EventHandler(this.addButton_Click);
            // 
            // removeButton
            // 
            this.removeButton.Location = new System.Drawing.Point(462, 4);
            this.removeButton.Size = new System.Drawing.Size(72, 23);
            this.removeButton.Text = "Remove";
            this.removeButton.Name = "removeButton";
            this.removeButton.TabIndex = 6;
            this.removeButton.UseVisualStyleBackColor = true;
            this.removeButton.Click += new System.EventHandler(this.removeButton_Click);
            // 
            // undoButton
            // 
            this.undoButton.Location = new System.Drawing.Point(82, 4);
            this.undoButton.Size = new System.Drawing.Size(72, 23);
            this.undoButton.Text = "Undo";
            this.undoButton.Enabled = false;
            this.undoButton.Name = "undoButton";
            this.undoButton.TabIndex = 7;
            this.undoButton.UseVisualStyleBackColor = true;
            this.undoButton.Click += new System.EventHandler(this.undoButton_Click);
            // 
            // closeButton
            // 
            this.closeButton.Location = new System.Drawing.Point(806, 4);
            this.closeButton.Size = new System.Drawing.Size(60, 23);
            this.closeButton.Text = "Close";
            this.closeButton.Name = "closeButton";
            this.closeButton.TabIndex = 8;
            this.closeButton.UseVisualStyleBackColor = true;
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // saveButton
            // 
            this.saveButton.Location = new System.Drawing.Point(6, 4);
            this.saveButton.Size = new System.Drawing.Size(72, 23);
            this.saveButton.Text = "Save";
            this.saveButton.Enabled = false;
            this.saveButton.Name = "saveButton";
            this.saveButton.TabIndex = 9;
            this.saveButton.UseVisualStyleBackColor = true;
            this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
            // 
            // genericDownloadButton
            // 
            this.genericDownloadButton.Location = new System.Drawing.Point(234, 4);
            this.genericDownloadButton.Size = new System.Drawing.Size(72, 23);
            this.genericDownloadButton.Text = "Download";
            this.genericDownloadButton.Name = "genericDownloadButton";
            this.genericDownloadButton.TabIndex = 10;
            this.genericDownloadButton.UseVisualStyleBackColor = true;
            this.genericDownloadButton.Click += new System.EventHandler(this.genericDownloadButton_Click);
            // 
            // genericUploadButton
            // 
            this.genericUploadButton.Location = new System.Drawing.Point(310, 4);
            this.genericUploadButton.Size = new System.Drawing.Size(72, 23);
            this.genericUploadButton.Text = "Upload";
            this.genericUploadButton.Name = "genericUploadButton";
            this.genericUploadButton.TabIndex = 11;
            this.genericUploadButton.UseVisualStyleBackColor = true;
            this.genericUploadButton.Click += new System.EventHandler(this.genericUploadButton_Click);
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.corePage);
            this.tabControl.Controls.Add(this.targetPage);
            this.tabControl.Controls.Add(this.signalPage);
            this.tabControl.Controls.Add(this.feedTab);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.TabIndex = 12;
            this.tabControl.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabControl_Selecting);
            // 
            // corePage
            // 
            this.corePage.Controls.Add(this.corePanel);
            this.corePage.Text = "Core";
            this.corePage.Name = "corePage";
            this.corePage.TabIndex = 13;
            this.corePage.UseVisualStyleBackColor = true;
            // 
            // corePanel
            // 
            this.corePanel.Controls.Add(this.corePropertyGrid);
            this.corePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.corePanel.Name = "corePanel";
            this.corePanel.TabIndex = 14;
            // 
            // corePropertyGrid
            // 
            this.corePropertyGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.corePropertyGrid.Name = "corePropertyGrid";
            this.corePropertyGrid.TabIndex = 15;
            this.corePropertyGrid.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.corePropertyGrid_PropertyValueChanged);
            // 
            // targetPage
            // 
            this.targetPage.Controls.Add(this.panel3);
            this.targetPage.Controls.Add(this.panel2);
            this.targetPage.Controls.Add(this.targetSelectionPanel);
            this.targetPage.Text = "Target";
            this.targetPage.Name = "targetPage";
            this.targetPage.TabIndex = 16;
            this.targetPage.UseVisualStyleBackColor = true;
            // 
            // targetSelectionPanel
            // 
            this.targetSelectionPanel.Controls.Add(this.label3);
            this.targetSelectionPanel.Controls.Add(this.profileSelection);
            this.targetSelectionPanel.Controls.Add(this.label2);
            this.targetSelectionPanel.Controls.Add(this.satelliteSelection);
            this.targetSelectionPanel.Controls.Add(this.label7);
            this.targetSelectionPanel.Controls.Add(this.currentSatelliteTB);
            this.targetSelectionPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.targetSelectionPanel.Size = new System.Drawing.Size(876, 34);
            this.targetSelectionPanel.Name = "targetSelectionPanel";
            this.targetSelectionPanel.TabIndex = 17;
            // 
            // profileSelection
            // 
            this.profileSelection.Location = new System.Drawing.Point(50, 6);
            this.profileSelection.Size = new System.Drawing.Size(180, 21);
            this.profileSelection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.profileSelection.Name = "profileSelection";
            this.profileSelection.TabIndex = 18;
            this.profileSelection.SelectionChangeCommitted += new System.EventHandler(this.profileSelection_SelectionChangeCommitted);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(6, 10);
            this.label3.Size = new System.Drawing.Size(40, 13);
            this.label3.Text = "Profile:";
            this.label3.Name = "label3";
            this.label3.TabIndex = 19;
            this.label3.AutoSize = true;
            // 
            // satelliteSelection
            // 
            this.satelliteSelection.Location = new System.Drawing.Point(296, 6);
            this.satelliteSelection.Size = new System.Drawing.Size(180, 21);
            this.satelliteSelection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.satelliteSelection.Name = "satelliteSelection";
            this.satelliteSelection.TabIndex = 20;
            this.satelliteSelection.SelectionChangeCommitted += new System.EventHandler(this.satelliteSelection_SelectionChangeCommitted);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(240, 10);
            this.label2.Size = new System.Drawing.Size(52, 13);
            this.label2.Text = "Satellite:";
            this.label2.Name = "label2";
            this.label2.TabIndex = 21;
            this.label2.AutoSize = true;
            // 
            // currentSatelliteTB
            // 
            this.currentSatelliteTB.Location = new System.Drawing.Point(580, 6);
            this.currentSatelliteTB.Size = new System.Drawing.Size(180, 20);
            this.currentSatelliteTB.ReadOnly = true;
            this.currentSatelliteTB.Name = "currentSatelliteTB";
            this.currentSatelliteTB.TabIndex = 22;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(486, 10);
            this.label7.Size = new System.Drawing.Size(92, 13);
            this.label7.Text = "Current Satellite:";
            this.label7.Name = "label7";
            this.label7.TabIndex = 23;
            this.label7.AutoSize = true;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.primaryLabel);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.label5);
            this.panel2.Controls.Add(this.label6);
            this.panel2.Controls.Add(this.SignalSourceScan1);
            this.panel2.Controls.Add(this.SignalSourceCoarse1);
            this.panel2.Controls.Add(this.SignalSourceFine1);
            this.panel2.Controls.Add(this.addSecondSrcButton);
            this.panel2.Controls.Add(this.secLabel1);
            this.panel2.Controls.Add(this.secLabel2);
            this.panel2.Controls.Add(this.secLabel3);
            this.panel2.Controls.Add(this.secLabel4);
            this.panel2.Controls.Add(this.SignalSourceScan2);
            this.panel2.Controls.Add(this.SignalSourceCoarse2);
            this.panel2.Controls.Add(this.SignalSourceFine2);
            this.panel2.Controls.Add(this.addThirdSrcButton);
            this.panel2.Controls.Add(this.terLabel1);
            this.panel2.Controls.Add(this.terLabel2);
            this.panel2.Controls.Add(this.terLabel3);
            this.panel2.Controls.Add(this.terLabel4);
            this.panel2.Controls.Add(this.SignalSourceScan3);
            this.panel2.Controls.Add(this.SignalSourceCoarse3);
            this.panel2.Controls.Add(this.SignalSourceFine3);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Size = new System.Drawing.Size(876, 138);
            this.panel2.Name = "panel2";
            this.panel2.TabIndex = 24;
            // 
            // primaryLabel
            // 
            this.primaryLabel.Location = new System.Drawing.Point(6, 24);
            this.primaryLabel.Size = new System.Drawing.Size(110, 13);
            this.primaryLabel.Text = "Primary Source";
            this.primaryLabel.Name = "primaryLabel";
            this.primaryLabel.TabIndex = 25;
            this.primaryLabel.AutoSize = true;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(120, 4);
            this.label4.Size = new System.Drawing.Size(150, 13);
            this.label4.Text = "Scan";
            this.label4.Name = "label4";
            this.label4.TabIndex = 26;
            this.label4.AutoSize = true;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(280, 4);
            this.label5.Size = new System.Drawing.Size(150, 13);
            this.label5.Text = "Coarse Peak";
            this.label5.Name = "label5";
            this.label5.TabIndex = 27;
            this.label5.AutoSize = true;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(440, 4);
            this.label6.Size = new System.Drawing.Size(150, 13);
            this.label6.Text = "Fine Peak";
            this.label6.Name = "label6";
            this.label6.TabIndex = 28;
            this.label6.AutoSize = true;
            // 
            // SignalSourceScan1
            // 
            this.SignalSourceScan1.Location = new System.Drawing.Point(120, 20);
            this.SignalSourceScan1.Size = new System.Drawing.Size(150, 21);
            this.SignalSourceScan1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SignalSourceScan1.Name = "SignalSourceScan1";
            this.SignalSourceScan1.TabIndex = 29;
            this.SignalSourceScan1.SelectionChangeCommitted += new System.EventHandler(this.SignalSource_SelectionChangeCommitted);
            // 
            // SignalSourceCoarse1
            // 
            this.SignalSourceCoarse1.Location = new System.Drawing.Point(280, 20);
            this.SignalSourceCoarse1.Size = new System.Drawing.Size(150, 21);
            this.SignalSourceCoarse1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SignalSourceCoarse1.Name = "SignalSourceCoarse1";
            this.SignalSourceCoarse1.TabIndex = 30;
            this.SignalSourceCoarse1.SelectionChangeCommitted += new System.EventHandler(this.SignalSource_SelectionChangeCommitted);
            // 
            // SignalSourceFine1
            // 
            this.SignalSourceFine1.Location = new System.Drawing.Point(440, 20);
            this.SignalSourceFine1.Size = new System.Drawing.Size(150, 21);
            this.SignalSourceFine1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SignalSourceFine1.Name = "SignalSourceFine1";
            this.SignalSourceFine1.TabIndex = 31;
            this.SignalSourceFine1.SelectionChangeCommitted += new System.EventHandler(this.SignalSource_SelectionChangeCommitted);
            // 
            // addSecondSrcButton
            // 
            this.addSecondSrcButton.Location = new System.Drawing.Point(600, 20);
            this.addSecondSrcButton.Size = new System.Drawing.Size(21, 21);
            this.addSecondSrcButton.BackColor = System.Drawing.Color.LightGreen;
            this.addSecondSrcButton.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.addSecondSrcButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.addSecondSrcButton.Name = "addSecondSrcButton";
            this.addSecondSrcButton.TabIndex = 32;
            this.addSecondSrcButton.TabStop = false;
            this.addSecondSrcButton.Click += new System.EventHandler(this.addSecondSrcButton_Click);
            // 
            // secLabel1
            // 
            this.secLabel1.Location = new System.Drawing.Point(6, 68);
            this.secLabel1.Size = new System.Drawing.Size(110, 13);
            this.secLabel1.Text = "Secondary Source";
            this.secLabel1.Name = "secLabel1";
            this.secLabel1.TabIndex = 33;
            this.secLabel1.AutoSize = true;
            // 
            // secLabel2
            // 
            this.secLabel2.Location = new System.Drawing.Point(120, 48);
            this.secLabel2.Size = new System.Drawing.Size(150, 13);
            this.secLabel2.Text = "Scan";
            this.secLabel2.Name = "secLabel2";
            this.secLabel2.TabIndex = 34;
            this.secLabel2.AutoSize = true;
            // 
            // secLabel3
            // 
            this.secLabel3.Location = new System.Drawing.Point(280, 48);
            this.secLabel3.Size = new System.Drawing.Size(150, 13);
            this.secLabel3.Text = "Coarse Peak";
            this.secLabel3.Name = "secLabel3";
            this.secLabel3.TabIndex = 35;
            this.secLabel3.AutoSize = true;
            // 
            // secLabel4
            // 
            this.secLabel4.Location = new System.Drawing.Point(440, 48);
            this.secLabel4.Size = new System.Drawing.Size(150, 13);
            this.secLabel4.Text = "Fine Peak";
            this.secLabel4.Name = "secLabel4";
            this.secLabel4.TabIndex = 36;
            this.secLabel4.AutoSize = true;
            // 
            // SignalSourceScan2
            // 
            this.SignalSourceScan2.Location = new System.Drawing.Point(120, 64);
            this.SignalSourceScan2.Size = new System.Drawing.Size(150, 21);
            this.SignalSourceScan2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SignalSourceScan2.Name = "SignalSourceScan2";
            this.SignalSourceScan2.TabIndex = 37;
            this.SignalSourceScan2.SelectionChangeCommitted += new System.EventHandler(this.SignalSource_SelectionChangeCommitted);
            // 
            // SignalSourceCoarse2
            // 
            this.SignalSourceCoarse2.Location = new System.Drawing.Point(280, 64);
            this.SignalSourceCoarse2.Size = new System.Drawing.Size(150, 21);
            this.SignalSourceCoarse2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SignalSourceCoarse2.Name = "SignalSourceCoarse2";
            this.SignalSourceCoarse2.TabIndex = 38;
            this.SignalSourceCoarse2.SelectionChangeCommitted += new System.EventHandler(this.SignalSource_SelectionChangeCommitted);
            // 
            // SignalSourceFine2
            // 
            this.SignalSourceFine2.Location = new System.Drawing.Point(440, 64);
            this.SignalSourceFine2.Size = new System.Drawing.Size(150, 21);
            this.SignalSourceFine2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SignalSourceFine2.Name = "SignalSourceFine2";
            this.SignalSourceFine2.TabIndex = 39;
            this.SignalSourceFine2.SelectionChangeCommitted += new System.EventHandler(this.SignalSource_SelectionChangeCommitted);
            // 
            // addThirdSrcButton
            // 
            this.addThirdSrcButton.Location = new System.Drawing.Point(600, 64);
            this.addThirdSrcButton.Size = new System.Drawing.Size(21, 21);
            this.addThirdSrcButton.BackColor = System.Drawing.Color.LightGreen;
            this.addThirdSrcButton.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.addThirdSrcButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.addThirdSrcButton.Name = "addThirdSrcButton";
            this.addThirdSrcButton.TabIndex = 40;
            this.addThirdSrcButton.TabStop = false;
            this.addThirdSrcButton.Click += new System.EventHandler(this.addThirdSrcButton_Click);
            // 
            // terLabel1
            // 
            this.terLabel1.Location = new System.Drawing.Point(6, 112);
            this.terLabel1.Size = new System.Drawing.Size(110, 13);
            this.terLabel1.Text = "Tertiary Source";
            this.terLabel1.Name = "terLabel1";
            this.terLabel1.TabIndex = 41;
            this.terLabel1.AutoSize = true;
            // 
            // terLabel2
            // 
            this.terLabel2.Location = new System.Drawing.Point(120, 92);
            this.terLabel2.Size = new System.Drawing.Size(150, 13);
            this.terLabel2.Text = "Scan";
            this.terLabel2.Name = "terLabel2";
            this.terLabel2.TabIndex = 42;
            this.terLabel2.AutoSize = true;
            // 
            // terLabel3
            // 
            this.terLabel3.Location = new System.Drawing.Point(280, 92);
            this.terLabel3.Size = new System.Drawing.Size(150, 13);
            this.terLabel3.Text = "Coarse Peak";
            this.terLabel3.Name = "terLabel3";
            this.terLabel3.TabIndex = 43;
            this.terLabel3.AutoSize = true;
            // 
            // terLabel4
            // 
            this.terLabel4.Location = new System.Drawing.Point(440, 92);
            this.terLabel4.Size = new System.Drawing.Size(150, 13);
            this.terLabel4.Text = "Fine Peak";
            this.terLabel4.Name = "terLabel4";
            this.terLabel4.TabIndex = 44;
            this.terLabel4.AutoSize = true;
            // 
            // SignalSourceScan3
            // 
            this.SignalSourceScan3.Location = new System.Drawing.Point(120, 108);
            this.SignalSourceScan3.Size = new System.Drawing.Size(150, 21);
            this.SignalSourceScan3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SignalSourceScan3.Name = "SignalSourceScan3";
            this.SignalSourceScan3.TabIndex = 45;
            this.SignalSourceScan3.SelectionChangeCommitted += new System.EventHandler(this.SignalSource_SelectionChangeCommitted);
            // 
            // SignalSourceCoarse3
            // 
            this.SignalSourceCoarse3.Location = new System.Drawing.Point(280, 108);
            this.SignalSourceCoarse3.Size = new System.Drawing.Size(150, 21);
            this.SignalSourceCoarse3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SignalSourceCoarse3.Name = "SignalSourceCoarse3";
            this.SignalSourceCoarse3.TabIndex = 46;
            this.SignalSourceCoarse3.SelectionChangeCommitted += new System.EventHandler(this.SignalSource_SelectionChangeCommitted);
            // 
            // SignalSourceFine3
            // 
            this.SignalSourceFine3.Location = new System.Drawing.Point(440, 108);
            this.SignalSourceFine3.Size = new System.Drawing.Size(150, 21);
            this.SignalSourceFine3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SignalSourceFine3.Name = "SignalSourceFine3";
            this.SignalSourceFine3.TabIndex = 47;
            this.SignalSourceFine3.SelectionChangeCommitted += new System.EventHandler(this.SignalSource_SelectionChangeCommitted);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.targetPropertyGrid);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Name = "panel3";
            this.panel3.TabIndex = 48;
            // 
            // targetPropertyGrid
            // 
            this.targetPropertyGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.targetPropertyGrid.Name = "targetPropertyGrid";
            this.targetPropertyGrid.TabIndex = 49;
            this.targetPropertyGrid.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.targetPropertyGrid_PropertyValueChanged);
            // 
            // signalPage
            // 
            this.signalPage.Controls.Add(this.panel5);
            this.signalPage.Controls.Add(this.panel4);
            this.signalPage.Text = "Signal";
            this.signalPage.Name = "signalPage";
            this.signalPage.TabIndex = 50;
            this.signalPage.UseVisualStyleBackColor = true;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.sigTreeView);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel4.Size = new System.Drawing.Size(200, 560);
            this.panel4.Name = "panel4";
            this.panel4.TabIndex = 51;
            // 
            // sigTreeView
            // 
            this.sigTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sigTreeView.HideSelection = false;
            this.sigTreeView.Name = "sigTreeView";
            this.sigTreeView.TabIndex = 52;
            this.sigTreeView.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.sigTreeView_NodeMouseClick);
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.signalPropertyGrid);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Name = "panel5";
            this.panel5.TabIndex = 53;
            // 
            // signalPropertyGrid
            // 
            this.signalPropertyGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.signalPropertyGrid.Name = "signalPropertyGrid";
            this.signalPropertyGrid.TabIndex = 54;
            this.signalPropertyGrid.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.signalPropertyGrid_PropertyValueChanged);
            // 
            // feedTab
            // 
            this.feedTab.Controls.Add(this.feedPropertyGridPanel);
            this.feedTab.Controls.Add(this.feedTreeViewPanel);
            this.feedTab.Text = "Feed";
            this.feedTab.Name = "feedTab";
            this.feedTab.TabIndex = 55;
            this.feedTab.UseVisualStyleBackColor = true;
            // 
            // feedTreeViewPanel
            // 
            this.feedTreeViewPanel.Controls.Add(this.feedTreeView);
            this.feedTreeViewPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.feedTreeViewPanel.Size = new System.Drawing.Size(200, 560);
            this.feedTreeViewPanel.Name = "feedTreeViewPanel";
            this.feedTreeViewPanel.TabIndex = 56;
            // 
            // feedTreeView
            // 
            this.feedTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.feedTreeView.HideSelection = false;
            this.feedTreeView.Name = "feedTreeView";
            this.feedTreeView.TabIndex = 57;
            this.feedTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.feedTreeView_AfterSelect);
            // 
            // feedPropertyGridPanel
            // 
            this.feedPropertyGridPanel.Controls.Add(this.feedPropertyGrid);
            this.feedPropertyGridPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.feedPropertyGridPanel.Name = "feedPropertyGridPanel";
            this.feedPropertyGridPanel.TabIndex = 58;
            // 
            // feedPropertyGrid
            // 
            this.feedPropertyGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.feedPropertyGrid.Name = "feedPropertyGrid";
            this.feedPropertyGrid.TabIndex = 59;
            this.feedPropertyGrid.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.feedPropertyGrid_PropertyValueChanged);
            // 
            // toolTip
            // 
            this.toolTip.SetToolTip(this.addSecondSrcButton, "Add a second acquisition source");
            this.toolTip.SetToolTip(this.addThirdSrcButton, "Add a third acquisition source");
            // 
            // openFileDialog
            // 
            this.openFileDialog.Filter = "Conf (*.conf)|*.conf";
            // 
            // Configuration
            // 
            this.ClientSize = new System.Drawing.Size(884, 661);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.panel1);
            this.Name = "Configuration";
            this.Text = "Configuration";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Configuration_FormClosing);
            this.Shown += new System.EventHandler(this.Configuration_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.addSecondSrcButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.addThirdSrcButton)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tabControl.ResumeLayout(false);
            this.corePage.ResumeLayout(false);
            this.corePanel.ResumeLayout(false);
            this.targetPage.ResumeLayout(false);
            this.targetSelectionPanel.ResumeLayout(false);
            this.targetSelectionPanel.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.signalPage.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.feedTab.ResumeLayout(false);
            this.feedTreeViewPanel.ResumeLayout(false);
            this.feedPropertyGridPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
