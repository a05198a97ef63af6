namespace Selriren.DRALEDOR.VisualControls
{
    partial class ModemForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ModemForm));
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.label7 = new System.Windows.Forms.Label();
            this.CurrentSignalSource = new VariableDisplay();
            this.button1 = new System.Windows.Forms.Button();
            this.subnetLED = new System.Windows.Forms.PictureBox();
            this.subnetMessage = new System.Windows.Forms.TextBox();
            this.clientSubnet = new System.Windows.Forms.TextBox();
            this.clientIPaddress = new System.Windows.Forms.TextBox();
            this.modemSubnet = new System.Windows.Forms.TextBox();
            this.modemIPaddress = new System.Windows.Forms.TextBox();
            this.controllerSubnet = new System.Windows.Forms.TextBox();
            this.controllerIP = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.ModemData8 = new VariableDisplay();
            this.ModemData7 = new VariableDisplay();
            this.ModemData6 = new VariableDisplay();
            this.ModemData5 = new VariableDisplay();
            this.ModemData4 = new VariableDisplay();
            this.ModemData3 = new VariableDisplay();
            this.ModemData2 = new VariableDisplay();
            this.ModemData1 = new VariableDisplay();
            this.ModemLabel8 = new VariableDisplay();
            this.ModemLabel7 = new VariableDisplay();
            this.ModemLabel6 = new VariableDisplay();
            this.ModemLabel5 = new VariableDisplay();
            this.ModemLabel4 = new VariableDisplay();
            this.ModemLabel3 = new VariableDisplay();
            this.ModemLabel2 = new VariableDisplay();
            this.ModemLabel1 = new VariableDisplay();
            ((System.ComponentModel.ISupportInitialize)(this.subnetLED)).BeginInit();
            this.SuspendLayout();
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.WorkerReportsProgress = true;
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 10);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(78, 13);
            this.label7.TabIndex = 58;
            this.label7.Text = "Device In Use:";
            // 
            // CurrentSignalSource
            // 
            this.CurrentSignalSource.BackColor = System.Drawing.Color.FromArgb(238, 231, 197);
            this.CurrentSignalSource.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.CurrentSignalSource.ControllerIndex = -1;
            this.CurrentSignalSource.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.CurrentSignalSource.Label = "";
            this.CurrentSignalSource.Location = new System.Drawing.Point(152, 9);
            this.CurrentSignalSource.Name = "CurrentSignalSource";
            this.CurrentSignalSource.Size = new System.Drawing.Size(131, 17);
            this.CurrentSignalSource.TabIndex = 57;
            this.CurrentSignalSource.Value = "";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(266, 186);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(57, 23);
            this.button1.TabIndex = 55;
            this.button1.Text = "Get Info";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // subnetLED
            // 
            this.subnetLED.Image = Selriren.DRALEDOR.VisualControls.Properties.Resources.square_led_black;
            this.subnetLED.Location = new System.Drawing.Point(15, 318);
            this.subnetLED.Name = "subnetLED";
            this.subnetLED.Size = new System.Drawing.Size(20, 17);
            this.subnetLED.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.subnetLED.TabIndex = 54;
            this.subnetLED.TabStop = false;
            this.subnetLED.Visible = false;
            // 
            // subnetMessage
            // 
            this.subnetMessage.BackColor = System.Drawing.Color.FromArgb(238, 231, 197);
            this.subnetMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.subnetMessage.Location = new System.Drawing.Point(50, 317);
            this.subnetMessage.Name = "subnetMessage";
            this.subnetMessage.ReadOnly = true;
            this.subnetMessage.Size = new System.Drawing.Size(257, 18);
            this.subnetMessage.TabIndex = 52;
            this.subnetMessage.Visible = false;
            // 
            // clientSubnet
            // 
            this.clientSubnet.BackColor = System.Drawing.Color.FromArgb(238, 231, 197);
            this.clientSubnet.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.clientSubnet.Location = new System.Drawing.Point(114, 293);
            this.clientSubnet.Name = "clientSubnet";
            this.clientSubnet.ReadOnly = true;
            this.clientSubnet.Size = new System.Drawing.Size(145, 18);
            this.clientSubnet.TabIndex = 50;
            this.clientSubnet.Visible = false;
            // 
            // clientIPaddress
            // 
            this.clientIPaddress.BackColor = System.Drawing.Color.FromArgb(238, 231, 197);
            this.clientIPaddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.clientIPaddress.Location = new System.Drawing.Point(114, 276);
            this.clientIPaddress.Name = "clientIPaddress";
            this.clientIPaddress.ReadOnly = true;
            this.clientIPaddress.Size = new System.Drawing.Size(145, 18);
            this.clientIPaddress.TabIndex = 49;
            this.clientIPaddress.Visible = false;
            // 
            // modemSubnet
            // 
            this.modemSubnet.BackColor = System.Drawing.Color.FromArgb(238, 231, 197);
            this.modemSubnet.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.modemSubnet.Location = new System.Drawing.Point(114, 246);
            this.modemSubnet.Name = "modemSubnet";
            this.modemSubnet.ReadOnly = true;
            this.modemSubnet.Size = new System.Drawing.Size(145, 18);
            this.modemSubnet.TabIndex = 48;
            this.modemSubnet.Visible = false;
            // 
            // modemIPaddress
            // 
            this.modemIPaddress.BackColor = System.Drawing.Color.FromArgb(238, 231, 197);
            this.modemIPaddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.modemIPaddress.Location = new System.Drawing.Point(114, 229);
            this.modemIPaddress.Name = "modemIPaddress";
            this.modemIPaddress.ReadOnly = true;
            this.modemIPaddress.Size = new System.Drawing.Size(145, 18);
            this.modemIPaddress.TabIndex = 47;
            this.modemIPaddress.Visible = false;
            // 
            // controllerSubnet
            // 
            this.controllerSubnet.BackColor = System.Drawing.Color.FromArgb(238, 231, 197);
            this.controllerSubnet.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.controllerSubnet.Location = new System.Drawing.Point(114, 203);
            this.controllerSubnet.Name = "controllerSubnet";
            this.controllerSubnet.ReadOnly = true;
            this.controllerSubnet.Size = new System.Drawing.Size(145, 18);
            this.controllerSubnet.TabIndex = 46;
            this.controllerSubnet.Visible = false;
            // 
            // controllerIP
            // 
            this.controllerIP.BackColor = System.Drawing.Color.FromArgb(238, 231, 197);
            this.controllerIP.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.controllerIP.Location = new System.Drawing.Point(114, 186);
            this.controllerIP.Name = "controllerIP";
            this.controllerIP.ReadOnly = true;
            this.controllerIP.Size = new System.Drawing.Size(145, 18);
            this.controllerIP.TabIndex = 45;
            this.controllerIP.Visible = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 298);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(95, 13);
            this.label6.TabIndex = 35;
            this.label6.Text = "Client CPU Subnet";
            this.label6.Visible = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 281);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(71, 13);
            this.label5.TabIndex = 33;
            this.label5.Text = "Client CPU IP";
            this.label5.Visible = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 251);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(79, 13);
            this.label4.TabIndex = 31;
            this.label4.Text = "Modem Subnet";
            this.label4.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 234);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(55, 13);
            this.label3.TabIndex = 29;
            this.label3.Text = "Modem IP";
            this.label3.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 205);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(88, 13);
            this.label2.TabIndex = 27;
            this.label2.Text = "Controller Subnet";
            this.label2.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 188);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(64, 13);
            this.label1.TabIndex = 25;
            this.label1.Text = "Controller IP";
            this.label1.Visible = false;
            // 
            // ModemData8
            // 
            this.ModemData8.BackColor = System.Drawing.Color.FromArgb(238, 231, 197);
            this.ModemData8.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ModemData8.ControllerIndex = -1;
            this.ModemData8.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.ModemData8.Label = "";
            this.ModemData8.Location = new System.Drawing.Point(152, 156);
            this.ModemData8.Name = "ModemData8";
            this.ModemData8.Size = new System.Drawing.Size(131, 17);
            this.ModemData8.TabIndex = 16;
            this.ModemData8.Value = "";
            // 
            // ModemData7
            // 
            this.ModemData7.BackColor = System.Drawing.Color.FromArgb(238, 231, 197);
            this.ModemData7.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ModemData7.ControllerIndex = -1;
            this.ModemData7.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.ModemData7.Label = "";
            this.ModemData7.Location = new System.Drawing.Point(152, 139);
            this.ModemData7.Name = "ModemData7";
            this.ModemData7.Size = new System.Drawing.Size(131, 17);
            this.ModemData7.TabIndex = 15;
            this.ModemData7.Value = "";
            // 
            // ModemData6
            // 
            this.ModemData6.BackColor = System.Drawing.Color.FromArgb(238, 231, 197);
            this.ModemData6.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ModemData6.ControllerIndex = -1;
            this.ModemData6.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.ModemData6.Label = "";
            this.ModemData6.Location = new System.Drawing.Point(152, 122);
            this.ModemData6.Name = "ModemData6";
            this.ModemData6.Size = new System.Drawing.Size(131, 17);
            this.ModemData6.TabIndex = 14;
            this.ModemData6.Value = "";
            // 
            // ModemData5
            // 
            this.ModemData5.BackColor = System.Drawing.Color.FromArgb(238, 231, 197);
            this.ModemData5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ModemData5.ControllerIndex = -1;
            this.ModemData5.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.ModemData5.Label = "";
            this.ModemData5.Location = new System.Drawing.Point(152, 105);
            this.ModemData5.Name = "ModemData5";
            this.ModemData5.Size = new System.Drawing.Size(131, 17);
            this.ModemData5.TabIndex = 13;
            this.ModemData5.Value = "";
            // 
            // ModemData4
            // 
            this.ModemData4.BackColor = System.Drawing.Color.FromArgb(238, 231, 197);
            this.ModemData4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ModemData4.ControllerIndex = -1;
            this.ModemData4.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.ModemData4.Label = "";
            this.ModemData4.Location = new System.Drawing.Point(152, 88);
            this.ModemData4.Name = "ModemData4";
            this.ModemData4.Size = new System.Drawing.Size(131, 17);
            this.ModemData4.TabIndex = 12;
            this.ModemData4.Value = "";
            // 
            // ModemData3
            // 
            this.ModemData3.BackColor = System.Drawing.Color.FromArgb(238, 231, 197);
            this.ModemData3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ModemData3.ControllerIndex = -1;
            this.ModemData3.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.ModemData3.Label = "";
            this.ModemData3.Location = new System.Drawing.Point(152, 71);
            this.ModemData3.Name = "ModemData3";
            this.ModemData3.Size = new System.Drawing.Size(131, 17);
            this.ModemData3.TabIndex = 11;
            this.ModemData3.Value = "";
            // 
            // ModemData2
            // 
            this.ModemData2.BackColor = System.Drawing.Color.FromArgb(238, 231, 197);
            this.ModemData2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ModemData2.ControllerIndex = -1;
            this.ModemData2.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.ModemData2.Label = "";
            this.ModemData2.Location = new System.Drawing.Point(152, 54);
            this.ModemData2.Name = "ModemData2";
            this.ModemData2.Size = new System.Drawing.Size(131, 17);
            this.ModemData2.TabIndex = 10;
            this.ModemData2.Value = "";
            // 
            // ModemData1
            // 
            this.ModemData1.BackColor = System.Drawing.Color.FromArgb(238, 231, 197);
            this.ModemData1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ModemData1.ControllerIndex = -1;
            this.ModemData1.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.ModemData1.Label = "";
            this.ModemData1.Location = new System.Drawing.Point(152, 37);
            this.ModemData1.Name = "ModemData1";
            this.ModemData1.Size = new System.Drawing.Size(131, 17);
            this.ModemData1.TabIndex = 9;
            this.ModemData1.Value = "";
            // 
            // ModemLabel8
            // 
            this.ModemLabel8.BackColor = System.Drawing.Color.FromArgb(238, 231, 197);
            this.ModemLabel8.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ModemLabel8.ControllerIndex = -1;
            this.ModemLabel8.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.ModemLabel8.Label = "";
            this.ModemLabel8.Location = new System.Drawing.Point(12, 156);
            this.ModemLabel8.Name = "ModemLabel8";
            this.ModemLabel8.Size = new System.Drawing.Size(134, 17);
            this.ModemLabel8.TabIndex = 8;
            this.ModemLabel8.Value = "";
            // 
            // ModemLabel7
            // 
            this.ModemLabel7.BackColor = System.Drawing.Color.FromArgb(238, 231, 197);
            this.ModemLabel7.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ModemLabel7.ControllerIndex = -1;
            this.ModemLabel7.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.ModemLabel7.Label = "";
            this.ModemLabel7.Location = new System.Drawing.Point(12, 139);
            this.ModemLabel7.Name = "ModemLabel7";
            this.ModemLabel7.Size = new System.Drawing.Size(134, 17);
            this.ModemLabel7.TabIndex = 7;
            this.ModemLabel7.Value = "";
            // 
            // ModemLabel6
            // 
            this.ModemLabel6.BackColor = System.Drawing.Color.FromArgb(238, 231, 197);
            this.ModemLabel6.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ModemLabel6.ControllerIndex = -1;
            this.ModemLabel6.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.ModemLabel6.Label = "";
            this.ModemLabel6.Location = new System.Drawing.Point(12, 122);
            this.ModemLabel6.Name = "ModemLabel6";
            this.ModemLabel6.Size = new System.Drawing.Size(134, 17);
            this.ModemLabel6.TabIndex = 6;
            this.ModemLabel6.Value = "";
            // 
            // ModemLabel5
            // 
            this.ModemLabel5.BackColor = System.Drawing.Color.FromArgb(238, 231, 197);
            this.ModemLabel5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ModemLabel5.ControllerIndex = -1;
            this.ModemLabel5.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.ModemLabel5.Label = "";
            this.ModemLabel5.Location = new System.Drawing.Point(12, 105);
            this.ModemLabel5.Name = "ModemLabel5";
            this.ModemLabel5.Size = new System.Drawing.Size(134, 17);
            this.ModemLabel5.TabIndex = 5;
            this.ModemLabel5.Value = "";
            // 
            // ModemLabel4
            // 
            this.ModemLabel4.BackColor = System.Drawing.Color.FromArgb(238, 231, 197);
            this.ModemLabel4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ModemLabel4.ControllerIndex = -1;
            this.ModemLabel4.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.ModemLabel4.Label = "";
            this.ModemLabel4.Location = new System.Drawing.Point(12, 88);
            this.ModemLabel4.Name = "ModemLabel4";
            this.ModemLabel4.Size = new System.Drawing.Size(134, 17);
            this.ModemLabel4.TabIndex = 4;
            this.ModemLabel4.Value = "";
            // 
            // ModemLabel3
            // 
            this.ModemLabel3.BackColor = System.Drawing.Color.FromArgb(238, 231, 197);
            this.ModemLabel3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ModemLabel3.ControllerIndex = -1;
            this.ModemLabel3.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.ModemLabel3.Label = "";
            this.ModemLabel3.Location = new System.Drawing.Point(12, 71);
            this.ModemLabel3.Name = "ModemLabel3";
            this.ModemLabel3.Size = new System.Drawing.Size(134, 17);
            this.ModemLabel3.TabIndex = 3;
            this.ModemLabel3.Value = "";
            // 
            // ModemLabel2
            // 
            this.ModemLabel2.BackColor = System.Drawing.Color.FromArgb(238, 231, 197);
            this.ModemLabel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ModemLabel2.ControllerIndex = -1;
            this.ModemLabel2.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.ModemLabel2.Label = "";
            this.ModemLabel2.Location = new System.Drawing.Point(12, 54);
            this.ModemLabel2.Name = "ModemLabel2";
            this.ModemLabel2.Size = new System.Drawing.Size(134, 17);
            this.ModemLabel2.TabIndex = 2;
            this.ModemLabel2.Value = "";
            // 
            // ModemLabel1
            // 
            this.ModemLabel1.BackColor = System.Drawing.Color.FromArgb(238, 231, 197);
            this.ModemLabel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ModemLabel1.ControllerIndex = -1;
            this.ModemLabel1.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.ModemLabel1.Label = "";
            this.ModemLabel1.Location = new System.Drawing.Point(12, 37);
            this.ModemLabel1.Name = "ModemLabel1";
            this.ModemLabel1.Size = new System.Drawing.Size(134, 17);
            this.ModemLabel1.TabIndex = 1;
            this.ModemLabel1.Value = "";
            // 
            // ModemForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.FromArgb(238, 231, 197);
            this.ClientSize = Selriren.DRALEDOR.VisualControls.Properties.Settings.Default.ModemFormSize;
            this.Controls.Add(this.label7);
            this.Controls.Add(this.CurrentSignalSource);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.subnetLED);
            this.Controls.Add(this.subnetMessage);
            this.Controls.Add(this.clientSubnet);
            this.Controls.Add(this.clientIPaddress);
            this.Controls.Add(this.modemSubnet);
            this.Controls.Add(this.modemIPaddress);
            this.Controls.Add(this.controllerSubnet);
            this.Controls.Add(this.controllerIP);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.ModemData8);
            this.Controls.Add(this.ModemData7);
            this.Controls.Add(this.ModemData6);
            this.Controls.Add(this.ModemData5);
            this.Controls.Add(this.ModemData4);
            this.Controls.Add(this.ModemData3);
            this.Controls.Add(this.ModemData2);
            this.Controls.Add(this.ModemData1);
            this.Controls.Add(this.ModemLabel8);
            this.Controls.Add(this.ModemLabel7);
            this.Controls.Add(this.ModemLabel6);
            this.Controls.Add(this.ModemLabel5);
            this.Controls.Add(this.ModemLabel4);
            this.Controls.Add(this.ModemLabel3);
            this.Controls.Add(this.ModemLabel2);
            this.Controls.Add(this.ModemLabel1);
            this.DataBindings.Add(new System.Windows.Forms.Binding("Location", Selriren.DRALEDOR.VisualControls.Properties.Settings.Default, "ModemFormLocation", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.DataBindings.Add(new System.Windows.Forms.Binding("ClientSize", Selriren.DRALEDOR.VisualControls.Properties.Settings.Default, "ModemFormSize", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Location = Selriren.DRALEDOR.VisualControls.Properties.Settings.Default.ModemFormLocation;
            this.MaximumSize = new System.Drawing.Size(310, 220);
            this.MinimumSize = new System.Drawing.Size(310, 220);
            this.Name = "ModemForm";
            this.Text = "Current Device Stats";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ModemForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.subnetLED)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private VariableDisplay ModemLabel1;
        private VariableDisplay ModemLabel2;
        private VariableDisplay ModemLabel3;
        private VariableDisplay ModemLabel4;
        private VariableDisplay ModemLabel5;
        private VariableDisplay ModemLabel6;
        private VariableDisplay ModemLabel7;
        private VariableDisplay ModemLabel8;
        private VariableDisplay ModemData1;
        private VariableDisplay ModemData2;
        private VariableDisplay ModemData3;
        private VariableDisplay ModemData4;
        private VariableDisplay ModemData5;
        private VariableDisplay ModemData6;
        private VariableDisplay ModemData7;
        private VariableDisplay ModemData8;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox controllerIP;
        private System.Windows.Forms.TextBox controllerSubnet;
        private System.Windows.Forms.TextBox modemIPaddress;
        private System.Windows.Forms.TextBox modemSubnet;
        private System.Windows.Forms.TextBox clientIPaddress;
        private System.Windows.Forms.TextBox clientSubnet;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.TextBox subnetMessage;
        private System.Windows.Forms.PictureBox subnetLED;
        private System.Windows.Forms.Button button1;
        private VariableDisplay CurrentSignalSource;
        private System.Windows.Forms.Label label7;
    }
}
