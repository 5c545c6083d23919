namespace VirtualDUTdemo
{
    partial class MainForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel statusStripLabel;
        private System.Windows.Forms.SplitContainer splitContainerMain;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelNetworkControls;
        private System.Windows.Forms.SplitContainer splitContainerIPaddresses;
        private System.Windows.Forms.GroupBox groupBoxServerAddress;
        private System.Windows.Forms.TextBox textBoxLocalIP;
        private System.Windows.Forms.GroupBox groupBoxClientAddress;
        private System.Windows.Forms.TextBox textBoxRemotIP;
        private System.Windows.Forms.GroupBox groupBoxPortSettings;
        private System.Windows.Forms.Button buttonChangePort;
        private System.Windows.Forms.MaskedTextBox maskedTextBoxPort;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelDUTcontrols;
        private System.Windows.Forms.GroupBox groupBoxBitErrors;
        private System.Windows.Forms.Button buttonResetCounters;
        private System.Windows.Forms.ComboBox comboBoxErrorRatio;
        private System.Windows.Forms.Label labelDiscriptionErrorRatio;
        private System.Windows.Forms.Button buttonInsertSingleError;
        private System.Windows.Forms.GroupBox groupBoxSynchronization;
        private System.Windows.Forms.Label labelSynchronizationStatus;
        private System.Windows.Forms.GroupBox groupBoxSystemStatus;
        private System.Windows.Forms.Label labelDeviceMode;
        private System.Windows.Forms.Label labelDescriptionDeviceMode;
        private System.Windows.Forms.Label labelLane;
        private System.Windows.Forms.Label labelDiscriptionLane;
        private System.Windows.Forms.TextBox textBoxLog;
        private System.Windows.Forms.Label labelDiscriptionLog;
        private System.Windows.Forms.Button buttonClearLog;
        private System.Windows.Forms.Button buttonHideShowLog;
        private System.Windows.Forms.Button buttonDisconnect;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.statusStripLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.splitContainerMain = new System.Windows.Forms.SplitContainer();
            this.tableLayoutPanelNetworkControls = new System.Windows.Forms.TableLayoutPanel();
            this.splitContainerIPaddresses = new System.Windows.Forms.SplitContainer();
            this.groupBoxServerAddress = new System.Windows.Forms.GroupBox();
            this.textBoxLocalIP = new System.Windows.Forms.TextBox();
            this.groupBoxClientAddress = new System.Windows.Forms.GroupBox();
            this.textBoxRemotIP = new System.Windows.Forms.TextBox();
            this.groupBoxPortSettings = new System.Windows.Forms.GroupBox();
            this.buttonChangePort = new System.Windows.Forms.Button();
            this.maskedTextBoxPort = new System.Windows.Forms.MaskedTextBox();
            this.buttonDisconnect = new System.Windows.Forms.Button();
            this.tableLayoutPanelDUTcontrols = new System.Windows.Forms.TableLayoutPanel();
            this.groupBoxBitErrors = new System.Windows.Forms.GroupBox();
            this.buttonResetCounters = new System.Windows.Forms.Button();
            this.comboBoxErrorRatio = new System.Windows.Forms.ComboBox();
            this.labelDiscriptionErrorRatio = new System.Windows.Forms.Label();
            this.buttonInsertSingleError = new System.Windows.Forms.Button();
            this.groupBoxSynchronization = new System.Windows.Forms.GroupBox();
            this.labelSynchronizationStatus = new System.Windows.Forms.Label();
            this.groupBoxSystemStatus = new System.Windows.Forms.GroupBox();
            this.labelDeviceMode = new System.Windows.Forms.Label();
            this.labelDescriptionDeviceMode = new System.Windows.Forms.Label();
            this.labelLane = new System.Windows.Forms.Label();
            this.labelDiscriptionLane = new System.Windows.Forms.Label();
            this.textBoxLog = new System.Windows.Forms.TextBox();
            this.labelDiscriptionLog = new System.Windows.Forms.Label();
            this.buttonClearLog = new System.Windows.Forms.Button();
            this.buttonHideShowLog = new System.Windows.Forms.Button();
            this.statusStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerMain)).BeginInit();
            this.splitContainerMain.Panel1.SuspendLayout();
            this.splitContainerMain.Panel2.SuspendLayout();
            this.splitContainerMain.SuspendLayout();
            this.tableLayoutPanelNetworkControls.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerIPaddresses)).BeginInit();
            this.splitContainerIPaddresses.Panel1.SuspendLayout();
            this.splitContainerIPaddresses.Panel2.SuspendLayout();
            this.splitContainerIPaddresses.SuspendLayout();
            this.groupBoxServerAddress.SuspendLayout();
            this.groupBoxClientAddress.SuspendLayout();
            this.groupBoxPortSettings.SuspendLayout();
            this.tableLayoutPanelDUTcontrols.SuspendLayout();
            this.groupBoxBitErrors.SuspendLayout();
            this.groupBoxSynchronization.SuspendLayout();
            this.groupBoxSystemStatus.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusStrip
            // 
            this.statusStrip.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusStripLabel});
            this.statusStrip.Location = new System.Drawing.Point(0, 747);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(1228, 37);
            this.statusStrip.SizingGrip = false;
            this.statusStrip.TabIndex = 15;
            this.statusStrip.Text = "...";
            // 
            // statusStripLabel
            // 
            this.statusStripLabel.Name = "statusStripLabel";
            this.statusStripLabel.Size = new System.Drawing.Size(30, 32);
            this.statusStripLabel.Text = "...";
            // 
            // splitContainerMain
            // 
            this.splitContainerMain.Location = new System.Drawing.Point(12, 12);
            this.splitContainerMain.Name = "splitContainerMain";
            this.splitContainerMain.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerMain.Panel1
            // 
            this.splitContainerMain.Panel1.Controls.Add(this.tableLayoutPanelNetworkControls);
            // 
            // splitContainerMain.Panel2
            // 
            this.splitContainerMain.Panel2.Controls.Add(this.tableLayoutPanelDUTcontrols);
            this.splitContainerMain.Size = new System.Drawing.Size(1204, 500);
            this.splitContainerMain.SplitterDistance = 190;
            this.splitContainerMain.SplitterWidth = 40;
            this.splitContainerMain.TabIndex = 42;
            // 
            // tableLayoutPanelNetworkControls
            // 
            this.tableLayoutPanelNetworkControls.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelNetworkControls.ColumnCount = 3;
            this.tableLayoutPanelNetworkControls.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanelNetworkControls.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanelNetworkControls.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanelNetworkControls.Controls.Add(this.splitContainerIPaddresses, 1, 0);
            this.tableLayoutPanelNetworkControls.Controls.Add(this.groupBoxPortSettings, 0, 0);
            this.tableLayoutPanelNetworkControls.Controls.Add(this.buttonDisconnect, 2, 0);
            this.tableLayoutPanelNetworkControls.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelNetworkControls.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            this.tableLayoutPanelNetworkControls.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelNetworkControls.Name = "tableLayoutPanelNetworkControls";
            this.tableLayoutPanelNetworkControls.RowCount = 1;
            this.tableLayoutPanelNetworkControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelNetworkControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 190F));
            this.tableLayoutPanelNetworkControls.Size = new System.Drawing.Size(1204, 190);
            this.tableLayoutPanelNetworkControls.TabIndex = 42;
            // 
            // splitContainerIPaddresses
            // 
            this.splitContainerIPaddresses.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerIPaddresses.Location = new System.Drawing.Point(404, 3);
            this.splitContainerIPaddresses.Name = "splitContainerIPaddresses";
            this.splitContainerIPaddresses.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerIPaddresses.Panel1
            // 
            this.splitContainerIPaddresses.Panel1.Controls.Add(this.groupBoxServerAddress);
            // 
            // splitContainerIPaddresses.Panel2
            // 
            this.splitContainerIPaddresses.Panel2.Controls.Add(this.groupBoxClientAddress);
            this.splitContainerIPaddresses.Size = new System.Drawing.Size(395, 184);
            this.splitContainerIPaddresses.SplitterDistance = 45;
            this.splitContainerIPaddresses.SplitterWidth = 5;
            this.splitContainerIPaddresses.TabIndex = 42;
            // 
            // groupBoxServerAddress
            // 
            this.groupBoxServerAddress.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupBoxServerAddress.Controls.Add(this.textBoxLocalIP);
            this.groupBoxServerAddress.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBoxServerAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.875F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxServerAddress.Location = new System.Drawing.Point(0, 0);
            this.groupBoxServerAddress.Name = "groupBoxServerAddress";
            this.groupBoxServerAddress.Size = new System.Drawing.Size(395, 70);
            this.groupBoxServerAddress.TabIndex = 34;
            this.groupBoxServerAddress.TabStop = false;
            this.groupBoxServerAddress.Text = "DUT (Server) IP Address: ";
            // 
            // textBoxLocalIP
            // 
            this.textBoxLocalIP.Location = new System.Drawing.Point(11, 30);
            this.textBoxLocalIP.MaxLength = 15;
            this.textBoxLocalIP.Name = "textBoxLocalIP";
            this.textBoxLocalIP.ReadOnly = true;
            this.textBoxLocalIP.Size = new System.Drawing.Size(240, 31);
            this.textBoxLocalIP.TabIndex = 2;
            this.textBoxLocalIP.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // groupBoxClientAddress
            // 
            this.groupBoxClientAddress.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupBoxClientAddress.Controls.Add(this.textBoxRemotIP);
            this.groupBoxClientAddress.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBoxClientAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.875F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxClientAddress.Location = new System.Drawing.Point(0, 0);
            this.groupBoxClientAddress.Name = "groupBoxClientAddress";
            this.groupBoxClientAddress.Size = new System.Drawing.Size(395, 70);
            this.groupBoxClientAddress.TabIndex = 34;
            this.groupBoxClientAddress.TabStop = false;
            this.groupBoxClientAddress.Text = "BERT (Client) IP Address: ";
            // 
            // textBoxRemotIP
            // 
            this.textBoxRemotIP.Location = new System.Drawing.Point(11, 30);
            this.textBoxRemotIP.MaxLength = 15;
            this.textBoxRemotIP.Name = "textBoxRemotIP";
            this.textBoxRemotIP.ReadOnly = true;
            this.textBoxRemotIP.Size = new System.Drawing.Size(240, 31);
            this.textBoxRemotIP.TabIndex = 3;
            this.textBoxRemotIP.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // groupBoxPortSettings
            // 
            this.groupBoxPortSettings.Controls.Add(this.buttonChangePort);
            this.groupBoxPortSettings.Controls.Add(this.maskedTextBoxPort);
            this.groupBoxPortSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxPortSettings.Location = new System.Drawing.Point(3, 3);
            this.groupBoxPortSettings.Name = "groupBoxPortSettings";
            this.groupBoxPortSettings.Size = new System.Drawing.Size(395, 184);
            this.groupBoxPortSettings.TabIndex = 41;
            this.groupBoxPortSettings.TabStop = false;
            this.groupBoxPortSettings.Text = "Port: ";
            // 
            // buttonChangePort
            // 
            this.buttonChangePort.Location = new System.Drawing.Point(81, 25);
            this.buttonChangePort.Name = "buttonChangePort";
            this.buttonChangePort.Size = new System.Drawing.Size(177, 48);
            this.buttonChangePort.TabIndex = 1;
            this.buttonChangePort.Text = "Change Port";
            this.buttonChangePort.UseVisualStyleBackColor = true;
            this.buttonChangePort.Click += new System.EventHandler(this.buttonChangePort_Click);
            // 
            // maskedTextBoxPort
            // 
            this.maskedTextBoxPort.Location = new System.Drawing.Point(6, 29);
            this.maskedTextBoxPort.Mask = "0000";
            this.maskedTextBoxPort.Name = "maskedTextBoxPort";
            this.maskedTextBoxPort.Size = new System.Drawing.Size(69, 31);
            this.maskedTextBoxPort.TabIndex = 0;
            this.maskedTextBoxPort.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // buttonDisconnect
            // 
            this.buttonDisconnect.AutoSize = true;
            this.buttonDisconnect.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buttonDisconnect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonDisconnect.Enabled = false;
            this.buttonDisconnect.Location = new System.Drawing.Point(832, 50);
            this.buttonDisconnect.Margin = new System.Windows.Forms.Padding(30, 50, 30, 50);
            this.buttonDisconnect.Name = "buttonDisconnect";
            this.buttonDisconnect.Size = new System.Drawing.Size(342, 90);
            this.buttonDisconnect.TabIndex = 4;
            this.buttonDisconnect.Text = "Reset Connection to BERT";
            this.buttonDisconnect.UseVisualStyleBackColor = true;
            this.buttonDisconnect.Click += new System.EventHandler(this.buttonDisconnect_Click);
            // 
            // tableLayoutPanelDUTcontrols
            // 
            this.tableLayoutPanelDUTcontrols.ColumnCount = 3;
            this.tableLayoutPanelDUTcontrols.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanelDUTcontrols.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanelDUTcontrols.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanelDUTcontrols.Controls.Add(this.groupBoxBitErrors, 0, 0);
            this.tableLayoutPanelDUTcontrols.Controls.Add(this.groupBoxSynchronization, 1, 0);
            this.tableLayoutPanelDUTcontrols.Controls.Add(this.groupBoxSystemStatus, 2, 0);
            this.tableLayoutPanelDUTcontrols.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelDUTcontrols.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            this.tableLayoutPanelDUTcontrols.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelDUTcontrols.Name = "tableLayoutPanelDUTcontrols";
            this.tableLayoutPanelDUTcontrols.RowCount = 1;
            this.tableLayoutPanelDUTcontrols.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelDUTcontrols.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 270F));
            this.tableLayoutPanelDUTcontrols.Size = new System.Drawing.Size(1204, 270);
            this.tableLayoutPanelDUTcontrols.TabIndex = 38;
            // 
            // groupBoxBitErrors
            // 
            this.groupBoxBitErrors.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxBitErrors.Controls.Add(this.buttonResetCounters);
            this.groupBoxBitErrors.Controls.Add(this.comboBoxErrorRatio);
            this.groupBoxBitErrors.Controls.Add(this.labelDiscriptionErrorRatio);
            this.groupBoxBitErrors.Controls.Add(this.buttonInsertSingleError);
            this.groupBoxBitErrors.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxBitErrors.Location = new System.Drawing.Point(3, 3);
            this.groupBoxBitErrors.Name = "groupBoxBitErrors";
            this.groupBoxBitErrors.Size = new System.Drawing.Size(395, 264);
            this.groupBoxBitErrors.TabIndex = 0;
            this.groupBoxBitErrors.TabStop = false;
            this.groupBoxBitErrors.Text = "Bit Errors";
            // 
            // buttonResetCounters
            // 
            this.buttonResetCounters.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.875F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonResetCounters.Location = new System.Drawing.Point(81, 176);
            this.buttonResetCounters.Name = "buttonResetCounters";
            this.buttonResetCounters.Size = new System.Drawing.Size(250, 48);
            this.buttonResetCounters.TabIndex = 7;
            this.buttonResetCounters.Text = "Reset Counters";
            this.buttonResetCounters.UseVisualStyleBackColor = true;
            this.buttonResetCounters.Click += new System.EventHandler(this.buttonResetCounters_Click);
            // 
            // comboBoxErrorRatio
            // 
            this.comboBoxErrorRatio.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.875F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxErrorRatio.FormattingEnabled = true;
            this.comboBoxErrorRatio.Location = new System.Drawing.Point(209, 71);
            this.comboBoxErrorRatio.Name = "comboBoxErrorRatio";
            this.comboBoxErrorRatio.Size = new System.Drawing.Size(121, 33);
            this.comboBoxErrorRatio.TabIndex = 5;
            this.comboBoxErrorRatio.SelectedIndexChanged += new System.EventHandler(this.comboBoxErrorRatio_SelectedIndexChanged);
            this.comboBoxErrorRatio.TextUpdate += new System.EventHandler(this.comboBoxErrorRatio_TextUpdate);
            // 
            // labelDiscriptionErrorRatio
            // 
            this.labelDiscriptionErrorRatio.AutoSize = true;
            this.labelDiscriptionErrorRatio.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.875F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDiscriptionErrorRatio.Location = new System.Drawing.Point(76, 80);
            this.labelDiscriptionErrorRatio.Name = "labelDiscriptionErrorRatio";
            this.labelDiscriptionErrorRatio.Size = new System.Drawing.Size(127, 25);
            this.labelDiscriptionErrorRatio.TabIndex = 36;
            this.labelDiscriptionErrorRatio.Text = "Error Ratio: ";
            // 
            // buttonInsertSingleError
            // 
            this.buttonInsertSingleError.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.875F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonInsertSingleError.Location = new System.Drawing.Point(81, 122);
            this.buttonInsertSingleError.Name = "buttonInsertSingleError";
            this.buttonInsertSingleError.Size = new System.Drawing.Size(250, 48);
            this.buttonInsertSingleError.TabIndex = 6;
            this.buttonInsertSingleError.Text = "Insert an single Error";
            this.buttonInsertSingleError.UseVisualStyleBackColor = true;
            this.buttonInsertSingleError.Click += new System.EventHandler(this.buttonInsertSingleError_Click);
            // 
            // groupBoxSynchronization
            // 
            this.groupBoxSynchronization.Controls.Add(this.labelSynchronizationStatus);
            this.groupBoxSynchronization.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxSynchronization.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxSynchronization.Location = new System.Drawing.Point(404, 3);
            this.groupBoxSynchronization.Name = "groupBoxSynchronization";
            this.groupBoxSynchronization.Size = new System.Drawing.Size(395, 264);
            this.groupBoxSynchronization.TabIndex = 1;
            this.groupBoxSynchronization.TabStop = false;
            this.groupBoxSynchronization.Text = "Synchronization";
            // 
            // labelSynchronizationStatus
            // 
            this.labelSynchronizationStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelSynchronizationStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSynchronizationStatus.ForeColor = System.Drawing.Color.Red;
            this.labelSynchronizationStatus.Location = new System.Drawing.Point(3, 34);
            this.labelSynchronizationStatus.Name = "labelSynchronizationStatus";
            this.labelSynchronizationStatus.Size = new System.Drawing.Size(389, 227);
            this.labelSynchronizationStatus.TabIndex = 31;
            this.labelSynchronizationStatus.Text = "Out of Sync";
            this.labelSynchronizationStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBoxSystemStatus
            // 
            this.groupBoxSystemStatus.Controls.Add(this.labelDeviceMode);
            this.groupBoxSystemStatus.Controls.Add(this.labelDescriptionDeviceMode);
            this.groupBoxSystemStatus.Controls.Add(this.labelLane);
            this.groupBoxSystemStatus.Controls.Add(this.labelDiscriptionLane);
            this.groupBoxSystemStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxSystemStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxSystemStatus.Location = new System.Drawing.Point(805, 3);
            this.groupBoxSystemStatus.Name = "groupBoxSystemStatus";
            this.groupBoxSystemStatus.Size = new System.Drawing.Size(396, 264);
            this.groupBoxSystemStatus.TabIndex = 2;
            this.groupBoxSystemStatus.TabStop = false;
            this.groupBoxSystemStatus.Text = "System Status";
            // 
            // labelDeviceMode
            // 
            this.labelDeviceMode.AutoSize = true;
            this.labelDeviceMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDeviceMode.Location = new System.Drawing.Point(242, 151);
            this.labelDeviceMode.Name = "labelDeviceMode";
            this.labelDeviceMode.Size = new System.Drawing.Size(88, 29);
            this.labelDeviceMode.TabIndex = 38;
            this.labelDeviceMode.Text = "Mode0";
            // 
            // labelDescriptionDeviceMode
            // 
            this.labelDescriptionDeviceMode.AutoSize = true;
            this.labelDescriptionDeviceMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDescriptionDeviceMode.Location = new System.Drawing.Point(69, 151);
            this.labelDescriptionDeviceMode.Name = "labelDescriptionDeviceMode";
            this.labelDescriptionDeviceMode.Size = new System.Drawing.Size(167, 29);
            this.labelDescriptionDeviceMode.TabIndex = 37;
            this.labelDescriptionDeviceMode.Text = "Device Mode: ";
            // 
            // labelLane
            // 
            this.labelLane.AutoSize = true;
            this.labelLane.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelLane.Location = new System.Drawing.Point(242, 81);
            this.labelLane.Name = "labelLane";
            this.labelLane.Size = new System.Drawing.Size(79, 29);
            this.labelLane.TabIndex = 36;
            this.labelLane.Text = "Lane0";
            // 
            // labelDiscriptionLane
            // 
            this.labelDiscriptionLane.AutoSize = true;
            this.labelDiscriptionLane.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDiscriptionLane.Location = new System.Drawing.Point(69, 80);
            this.labelDiscriptionLane.Name = "labelDiscriptionLane";
            this.labelDiscriptionLane.Size = new System.Drawing.Size(78, 29);
            this.labelDiscriptionLane.TabIndex = 35;
            this.labelDiscriptionLane.Text = "Lane: ";
            // 
            // textBoxLog
            // 
            this.textBoxLog.Location = new System.Drawing.Point(6, 583);
            this.textBoxLog.Multiline = true;
            this.textBoxLog.Name = "textBoxLog";
            this.textBoxLog.ReadOnly = true;
            this.textBoxLog.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBoxLog.Size = new System.Drawing.Size(1208, 149);
            this.textBoxLog.TabIndex = 100;
            this.textBoxLog.Visible = false;
            // 
            // labelDiscriptionLog
            // 
            this.labelDiscriptionLog.AutoSize = true;
            this.labelDiscriptionLog.Location = new System.Drawing.Point(8, 542);
            this.labelDiscriptionLog.Name = "labelDiscriptionLog";
            this.labelDiscriptionLog.Size = new System.Drawing.Size(54, 25);
            this.labelDiscriptionLog.TabIndex = 18;
            this.labelDiscriptionLog.Text = "Log:";
            // 
            // buttonClearLog
            // 
            this.buttonClearLog.Location = new System.Drawing.Point(1064, 534);
            this.buttonClearLog.Name = "buttonClearLog";
            this.buttonClearLog.Size = new System.Drawing.Size(150, 40);
            this.buttonClearLog.TabIndex = 9;
            this.buttonClearLog.Text = "Clear Log";
            this.buttonClearLog.UseVisualStyleBackColor = true;
            this.buttonClearLog.Click += new System.EventHandler(this.buttonClearLog_Click);
            // 
            // buttonHideShowLog
            // 
            this.buttonHideShowLog.Location = new System.Drawing.Point(817, 534);
            this.buttonHideShowLog.Name = "buttonHideShowLog";
            this.buttonHideShowLog.Size = new System.Drawing.Size(230, 40);
            this.buttonHideShowLog.TabIndex = 8;
            this.buttonHideShowLog.Text = "Show /  Hide Log";
            this.buttonHideShowLog.UseVisualStyleBackColor = true;
            this.buttonHideShowLog.Click += new System.EventHandler(this.buttonHideShowLog_Click);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(12F, 25F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1228, 784);
            this.Controls.Add(this.splitContainerMain);
            this.Controls.Add(this.buttonHideShowLog);
            this.Controls.Add(this.buttonClearLog);
            this.Controls.Add(this.labelDiscriptionLog);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.textBoxLog);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.Text = "DUT Control Interface Demo";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ServerMainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.splitContainerMain.Panel1.ResumeLayout(false);
            this.splitContainerMain.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerMain)).EndInit();
            this.splitContainerMain.ResumeLayout(false);
            this.tableLayoutPanelNetworkControls.ResumeLayout(false);
            this.tableLayoutPanelNetworkControls.PerformLayout();
            this.splitContainerIPaddresses.Panel1.ResumeLayout(false);
            this.splitContainerIPaddresses.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerIPaddresses)).EndInit();
            this.splitContainerIPaddresses.ResumeLayout(false);
            this.groupBoxServerAddress.ResumeLayout(false);
            this.groupBoxServerAddress.PerformLayout();
            this.groupBoxClientAddress.ResumeLayout(false);
            this.groupBoxClientAddress.PerformLayout();
            this.groupBoxPortSettings.ResumeLayout(false);
            this.groupBoxPortSettings.PerformLayout();
            this.tableLayoutPanelDUTcontrols.ResumeLayout(false);
            this.groupBoxBitErrors.ResumeLayout(false);
            this.groupBoxBitErrors.PerformLayout();
            this.groupBoxSynchronization.ResumeLayout(false);
            this.groupBoxSystemStatus.ResumeLayout(false);
            this.groupBoxSystemStatus.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
