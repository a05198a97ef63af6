namespace DRALEDORRemote
{
    partial class SatList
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SatList));
            this.satListDataGrid = new System.Windows.Forms.DataGridView();
            this.useDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.nameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.locationDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.polDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.inclinationDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.iDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tLE1DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tLE2DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.changeColumn = new System.Windows.Forms.DataGridViewButtonColumn();
            this.satelliteItemBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.closeButton = new System.Windows.Forms.Button();
            this.importTLEButton = new System.Windows.Forms.Button();
            this.addButton = new System.Windows.Forms.Button();
            this.saveButton = new System.Windows.Forms.Button();
            this.visibleCheckbox = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.satListDataGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.satelliteItemBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // satListDataGrid
            // 
            this.satListDataGrid.AllowUserToAddRows = false;
            this.satListDataGrid.AllowUserToDeleteRows = false;
            this.satListDataGrid.AllowUserToResizeRows = false;
            this.satListDataGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.satListDataGrid.AutoGenerateColumns = false;
            this.satListDataGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.satListDataGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.useDataGridViewCheckBoxColumn,
            this.nameDataGridViewTextBoxColumn,
            this.locationDataGridViewTextBoxColumn,
            this.polDataGridViewTextBoxColumn,
            this.inclinationDataGridViewTextBoxColumn,
            this.iDDataGridViewTextBoxColumn,
            this.tLE1DataGridViewTextBoxColumn,
            this.tLE2DataGridViewTextBoxColumn,
            this.changeColumn});
            this.satListDataGrid.DataSource = this.satelliteItemBindingSource;
            this.satListDataGrid.Location = new System.Drawing.Point(12, 12);
            this.satListDataGrid.Name = "satListDataGrid";
            this.satListDataGrid.RowHeadersVisible = false;
            this.satListDataGrid.Size = new System.Drawing.Size(1161, 333);
            this.satListDataGrid.TabIndex = 0;
            this.satListDataGrid.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.satListDataGrid_CellClick);
            this.satListDataGrid.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.satListDataGrid_CellValueChanged);
            this.satListDataGrid.Sorted += new System.EventHandler(this.satListDataGrid_Sorted);
            // 
            // useDataGridViewCheckBoxColumn
            // 
            this.useDataGridViewCheckBoxColumn.DataPropertyName = "Use";
            this.useDataGridViewCheckBoxColumn.HeaderText = "Use";
            this.useDataGridViewCheckBoxColumn.Name = "useDataGridViewCheckBoxColumn";
            this.useDataGridViewCheckBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.useDataGridViewCheckBoxColumn.Width = 40;
            // 
            // nameDataGridViewTextBoxColumn
            // 
            this.nameDataGridViewTextBoxColumn.DataPropertyName = "Name";
            this.nameDataGridViewTextBoxColumn.HeaderText = "Name";
            this.nameDataGridViewTextBoxColumn.Name = "nameDataGridViewTextBoxColumn";
            this.nameDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // locationDataGridViewTextBoxColumn
            // 
            this.locationDataGridViewTextBoxColumn.DataPropertyName = "Location";
            this.locationDataGridViewTextBoxColumn.HeaderText = "Location";
            this.locationDataGridViewTextBoxColumn.Name = "locationDataGridViewTextBoxColumn";
            this.locationDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // polDataGridViewTextBoxColumn
            // 
            this.polDataGridViewTextBoxColumn.DataPropertyName = "Pol";
            this.polDataGridViewTextBoxColumn.HeaderText = "Pol";
            this.polDataGridViewTextBoxColumn.Items.AddRange(new object[] {
            "Horizontal",
            "Vertical"});
            this.polDataGridViewTextBoxColumn.Name = "polDataGridViewTextBoxColumn";
            this.polDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // inclinationDataGridViewTextBoxColumn
            // 
            this.inclinationDataGridViewTextBoxColumn.DataPropertyName = "Inclination";
            this.inclinationDataGridViewTextBoxColumn.HeaderText = "Inclination";
            this.inclinationDataGridViewTextBoxColumn.Name = "inclinationDataGridViewTextBoxColumn";
            this.inclinationDataGridViewTextBoxColumn.ReadOnly = true;
            this.inclinationDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // iDDataGridViewTextBoxColumn
            // 
            this.iDDataGridViewTextBoxColumn.DataPropertyName = "ID";
            this.iDDataGridViewTextBoxColumn.HeaderText = "ID";
            this.iDDataGridViewTextBoxColumn.Name = "iDDataGridViewTextBoxColumn";
            this.iDDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // tLE1DataGridViewTextBoxColumn
            // 
            this.tLE1DataGridViewTextBoxColumn.DataPropertyName = "TLE1";
            this.tLE1DataGridViewTextBoxColumn.HeaderText = "TLE1";
            this.tLE1DataGridViewTextBoxColumn.Name = "tLE1DataGridViewTextBoxColumn";
            this.tLE1DataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.tLE1DataGridViewTextBoxColumn.Width = 250;
            // 
            // tLE2DataGridViewTextBoxColumn
            // 
            this.tLE2DataGridViewTextBoxColumn.DataPropertyName = "TLE2";
            this.tLE2DataGridViewTextBoxColumn.HeaderText = "TLE2";
            this.tLE2DataGridViewTextBoxColumn.Name = "tLE2DataGridViewTextBoxColumn";
            this.tLE2DataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.tLE2DataGridViewTextBoxColumn.Width = 250;
            // 
            // changeColumn
            // 
            this.changeColumn.HeaderText = "Remove";
            this.changeColumn.Name = "changeColumn";
            this.changeColumn.ReadOnly = true;
            this.changeColumn.Text = "Remove";
            this.changeColumn.UseColumnTextForButtonValue = true;
            // 
            // satelliteItemBindingSource
            // 
            this.satelliteItemBindingSource.DataSource = typeof(DRALEDORRemote.SatelliteItem);
            // 
            // closeButton
            // 
            this.closeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.closeButton.Location = new System.Drawing.Point(1098, 351);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(75, 23);
            this.closeButton.TabIndex = 3;
            this.closeButton.Text = "Close";
            this.closeButton.UseVisualStyleBackColor = true;
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // importTLEButton
            // 
            this.importTLEButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.importTLEButton.Location = new System.Drawing.Point(12, 351);
            this.importTLEButton.Name = "importTLEButton";
            this.importTLEButton.Size = new System.Drawing.Size(115, 23);
            this.importTLEButton.TabIndex = 4;
            this.importTLEButton.Text = "Import TLE Data";
            this.importTLEButton.UseVisualStyleBackColor = true;
            this.importTLEButton.Visible = false;
            this.importTLEButton.Click += new System.EventHandler(this.importTLEButton_Click);
            // 
            // addButton
            // 
            this.addButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.addButton.Location = new System.Drawing.Point(856, 351);
            this.addButton.Name = "addButton";
            this.addButton.Size = new System.Drawing.Size(115, 23);
            this.addButton.TabIndex = 5;
            this.addButton.Text = "Add Custom Satellite";
            this.addButton.UseVisualStyleBackColor = true;
            this.addButton.Click += new System.EventHandler(this.addButton_Click);
            // 
            // saveButton
            // 
            this.saveButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.saveButton.Location = new System.Drawing.Point(977, 351);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(115, 23);
            this.saveButton.TabIndex = 6;
            this.saveButton.Text = "Save Satellite List";
            this.saveButton.UseVisualStyleBackColor = true;
            this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
            // 
            // visibleCheckbox
            // 
            this.visibleCheckbox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.visibleCheckbox.AutoSize = true;
            this.visibleCheckbox.Location = new System.Drawing.Point(647, 355);
            this.visibleCheckbox.Name = "visibleCheckbox";
            this.visibleCheckbox.Size = new System.Drawing.Size(149, 17);
            this.visibleCheckbox.TabIndex = 7;
            this.visibleCheckbox.Text = "Show Visible Targets Only";
            this.visibleCheckbox.UseVisualStyleBackColor = true;
            this.visibleCheckbox.CheckedChanged += new System.EventHandler(this.visibleCheckbox_CheckedChanged);
            // 
            // SatList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1185, 386);
            this.Controls.Add(this.visibleCheckbox);
            this.Controls.Add(this.saveButton);
            this.Controls.Add(this.addButton);
            this.Controls.Add(this.importTLEButton);
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.satListDataGrid);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "SatList";
            this.Text = "Satellite List";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SatList_FormClosing);
            this.Load += new System.EventHandler(this.SatList_Load);
            this.Shown += new System.EventHandler(this.SatList_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.satListDataGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.satelliteItemBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView satListDataGrid;
        private System.Windows.Forms.Button closeButton;
        private System.Windows.Forms.BindingSource satelliteItemBindingSource;
        private System.Windows.Forms.Button importTLEButton;
        private System.Windows.Forms.Button addButton;
        private System.Windows.Forms.Button saveButton;
        private System.Windows.Forms.DataGridViewCheckBoxColumn useDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn locationDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewComboBoxColumn polDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn inclinationDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn iDDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn tLE1DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn tLE2DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewButtonColumn changeColumn;
        private System.Windows.Forms.CheckBox visibleCheckbox;
    }
}
