namespace IM27xxAppli
{
    partial class Form_Main
    {
        void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Main));
            this.buttonTrigger = new System.Windows.Forms.Button();
            this.buttonChangeFormSize = new System.Windows.Forms.Button();
            this.panelMeasDisplay_CH1 = new System.Windows.Forms.Panel();
            this.panelMeasDisplay_CH2 = new System.Windows.Forms.Panel();
            this.groupBoxMeasDisp = new System.Windows.Forms.GroupBox();
            this.labelMeasTypeDX = new System.Windows.Forms.Label();
            this.labelMeasTypeCR = new System.Windows.Forms.Label();
            this.labelCommunicationTime = new System.Windows.Forms.Label();
            this.groupBoxDispSetting = new System.Windows.Forms.GroupBox();
            this.label53 = new System.Windows.Forms.Label();
            this.comboBoxMeasFormat = new System.Windows.Forms.ComboBox();
            this.comboBoxTriggertype = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.numericUpDownInterval = new System.Windows.Forms.NumericUpDown();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.radioButtonDisplayUpdate_OFF = new System.Windows.Forms.RadioButton();
            this.radioButtonDisplayUpdate_ON = new System.Windows.Forms.RadioButton();
            this.groupBoxMeasCH2 = new System.Windows.Forms.GroupBox();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBoxMeasCH1 = new System.Windows.Forms.GroupBox();
            this.pictureBox_logo = new System.Windows.Forms.PictureBox();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.toolToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.commandTestToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.debugWindowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.measureStateIconToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.versionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pDFManualToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tabPageCommand = new System.Windows.Forms.TabPage();
            this.label9 = new System.Windows.Forms.Label();
            this.GroupBox2 = new System.Windows.Forms.GroupBox();
            this.buttonClearComm = new System.Windows.Forms.Button();
            this.groupBoxTimeout = new System.Windows.Forms.GroupBox();
            this.radioButtonTimeout_30s = new System.Windows.Forms.RadioButton();
            this.radioButtonTimeout_10s = new System.Windows.Forms.RadioButton();
            this.radioButtonTimeout_1s = new System.Windows.Forms.RadioButton();
            this.textBoxComLog = new System.Windows.Forms.TextBox();
            this.GroupBox1 = new System.Windows.Forms.GroupBox();
            this.buttonSend = new System.Windows.Forms.Button();
            this.comboBoxCOMM = new System.Windows.Forms.ComboBox();
            this.tabPageLog = new System.Windows.Forms.TabPage();
            this.richTextBoxSendLog = new System.Windows.Forms.RichTextBox();
            this.buttonClear = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.tabPageSYS = new System.Windows.Forms.TabPage();
            this.groupBoxOutput = new System.Windows.Forms.GroupBox();
            this.radioButtonOutputOFF = new System.Windows.Forms.RadioButton();
            this.radioButtonOutputON = new System.Windows.Forms.RadioButton();
            this.groupBoxBackup = new System.Windows.Forms.GroupBox();
            this.radioButtonBackupOFF = new System.Windows.Forms.RadioButton();
            this.radioButtonBackupON = new System.Windows.Forms.RadioButton();
            this.groupBoxTime = new System.Windows.Forms.GroupBox();
            this.buttonTimeRead = new System.Windows.Forms.Button();
            this.textBoxTime = new System.Windows.Forms.TextBox();
            this.textBoxTimeSet = new System.Windows.Forms.TextBox();
            this.radioButtonTimeSelf = new System.Windows.Forms.RadioButton();
            this.radioButtonTimeNow = new System.Windows.Forms.RadioButton();
            this.textBoxDate = new System.Windows.Forms.TextBox();
            this.buttonTimeWrite = new System.Windows.Forms.Button();
            this.groupBoxReset = new System.Windows.Forms.GroupBox();
            this.buttonFull = new System.Windows.Forms.Button();
            this.buttonSysReset = new System.Windows.Forms.Button();
            this.buttonResetSystem = new System.Windows.Forms.Button();
            this.buttonResetNormal = new System.Windows.Forms.Button();
            this.groupBoxLan = new System.Windows.Forms.GroupBox();
            this.buttonSet = new System.Windows.Forms.Button();
            this.label11 = new System.Windows.Forms.Label();
            this.labelMAC = new System.Windows.Forms.Label();
            this.textBoxGateway = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.numericUpDownPort = new System.Windows.Forms.NumericUpDown();
            this.textBoxSubnetmask = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.textBoxIPaddress = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.tabPageADJ = new System.Windows.Forms.TabPage();
            this.groupBoxCable = new System.Windows.Forms.GroupBox();
            this.comboBoxCable = new System.Windows.Forms.ComboBox();
            this.groupBoxAdj = new System.Windows.Forms.GroupBox();
            this.panelAdjust = new System.Windows.Forms.Panel();
            this.listBoxADJType = new System.Windows.Forms.ListBox();
            this.tabPageMain = new System.Windows.Forms.TabPage();
            this.groupBoxSetting = new System.Windows.Forms.GroupBox();
            this.panelSettingControl = new System.Windows.Forms.Panel();
            this.groupBoxTrigSource = new System.Windows.Forms.GroupBox();
            this.comboBoxTrigSource = new System.Windows.Forms.ComboBox();
            this.groupBoxTrigsync = new System.Windows.Forms.GroupBox();
            this.label_Trigsync = new System.Windows.Forms.Label();
            this.labelTotalTrigDelayTime_s = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.labelTotalTrigDelayTime = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.radioButtonTrigsyncON = new System.Windows.Forms.RadioButton();
            this.radioButtonTrigsyncOFF = new System.Windows.Forms.RadioButton();
            this.groupBoxTrigSyncDelayAuto = new System.Windows.Forms.GroupBox();
            this.radioButtonTrigSyncDelayAutoOFF = new System.Windows.Forms.RadioButton();
            this.radioButtonTrigSyncDelayAutoON = new System.Windows.Forms.RadioButton();
            this.labelTrigDelayTime = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.numericUpDownTrigsync = new System.Windows.Forms.NumericUpDown();
            this.groupBoxCircuit = new System.Windows.Forms.GroupBox();
            this.checkBoxCIRCUIT_AUTO = new System.Windows.Forms.CheckBox();
            this.radioButtonCircuitPAR = new System.Windows.Forms.RadioButton();
            this.radioButtonCircuitSER = new System.Windows.Forms.RadioButton();
            this.groupBoxFreq = new System.Windows.Forms.GroupBox();
            this.radioButtonFreqHigh = new System.Windows.Forms.RadioButton();
            this.radioButtonFreqLow = new System.Windows.Forms.RadioButton();
            this.groupBoxVolt = new System.Windows.Forms.GroupBox();
            this.radioButtonVolt1V = new System.Windows.Forms.RadioButton();
            this.radioButtonVolt05V = new System.Windows.Forms.RadioButton();
            this.groupBoxTrigdelay = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.radioButtonTrigdelayOFF = new System.Windows.Forms.RadioButton();
            this.numericUpDownTrigdelay = new System.Windows.Forms.NumericUpDown();
            this.radioButtonTrigdelayON = new System.Windows.Forms.RadioButton();
            this.groupBoxRange = new System.Windows.Forms.GroupBox();
            this.comboBoxRange = new System.Windows.Forms.ComboBox();
            this.groupBoxSpeed = new System.Windows.Forms.GroupBox();
            this.radioButtonSpeedSLOW = new System.Windows.Forms.RadioButton();
            this.groupBoxWave = new System.Windows.Forms.GroupBox();
            this.numericUpDownWave = new System.Windows.Forms.NumericUpDown();
            this.radioButtonSpeedFAST = new System.Windows.Forms.RadioButton();
            this.radioButtonSpeedMANUAL = new System.Windows.Forms.RadioButton();
            this.radioButtonSpeedMED = new System.Windows.Forms.RadioButton();
            this.tabControlSetting = new System.Windows.Forms.TabControl();
            this.tabPagePanel = new System.Windows.Forms.TabPage();
            this.label6 = new System.Windows.Forms.Label();
            this.comboBoxPanelLoadType = new System.Windows.Forms.ComboBox();
            this.buttonPanelClear = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.dataGridViewPanel = new System.Windows.Forms.DataGridView();
            this.numericUpDownPanelNum = new System.Windows.Forms.NumericUpDown();
            this.buttonLoad = new System.Windows.Forms.Button();
            this.buttonSave = new System.Windows.Forms.Button();
            this.tabPageInfo = new System.Windows.Forms.TabPage();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.textBoxError = new System.Windows.Forms.TextBox();
            this.buttonGetError = new System.Windows.Forms.Button();
            this.groupBoxInfo = new System.Windows.Forms.GroupBox();
            this.labelCPUVersion = new System.Windows.Forms.Label();
            this.labelMain = new System.Windows.Forms.Label();
            this.labelCalDataCH1 = new System.Windows.Forms.Label();
            this.labelAdjDataCH1 = new System.Windows.Forms.Label();
            this.labelCalCH1 = new System.Windows.Forms.Label();
            this.labelAdjCH1 = new System.Windows.Forms.Label();
            this.labelFpgaSub = new System.Windows.Forms.Label();
            this.labelFPGASubVer = new System.Windows.Forms.Label();
            this.labelFpgaMain = new System.Windows.Forms.Label();
            this.labelFPGAVer = new System.Windows.Forms.Label();
            this.toolTipReset = new System.Windows.Forms.ToolTip(this.components);
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.groupBoxMeasDisp.SuspendLayout();
            this.groupBoxDispSetting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownInterval)).BeginInit();
            this.groupBoxMeasCH2.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.groupBoxMeasCH1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_logo)).BeginInit();
            this.menuStrip1.SuspendLayout();
            this.tabPageCommand.SuspendLayout();
            this.GroupBox2.SuspendLayout();
            this.groupBoxTimeout.SuspendLayout();
            this.GroupBox1.SuspendLayout();
            this.tabPageLog.SuspendLayout();
            this.tabPageSYS.SuspendLayout();
            this.groupBoxOutput.SuspendLayout();
            this.groupBoxBackup.SuspendLayout();
            this.groupBoxTime.SuspendLayout();
            this.groupBoxReset.SuspendLayout();
            this.groupBoxLan.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPort)).BeginInit();
            this.tabPageADJ.SuspendLayout();
            this.groupBoxCable.SuspendLayout();
            this.groupBoxAdj.SuspendLayout();
            this.tabPageMain.SuspendLayout();
            this.groupBoxSetting.SuspendLayout();
            this.groupBoxTrigSource.SuspendLayout();
            this.groupBoxTrigsync.SuspendLayout();
            this.groupBoxTrigSyncDelayAuto.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTrigsync)).BeginInit();
            this.groupBoxCircuit.SuspendLayout();
            this.groupBoxFreq.SuspendLayout();
            this.groupBoxVolt.SuspendLayout();
            this.groupBoxTrigdelay.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTrigdelay)).BeginInit();
            this.groupBoxRange.SuspendLayout();
            this.groupBoxSpeed.SuspendLayout();
            this.groupBoxWave.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWave)).BeginInit();
            this.tabControlSetting.SuspendLayout();
            this.tabPagePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPanelNum)).BeginInit();
            this.tabPageInfo.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBoxInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonTrigger
            // 
            resources.ApplyResources(this.buttonTrigger, "buttonTrigger");
            this.buttonTrigger.Name = "buttonTrigger";
            this.toolTipReset.SetToolTip(this.buttonTrigger, resources.GetString("buttonTrigger.ToolTip"));
            this.buttonTrigger.UseVisualStyleBackColor = true;
            this.buttonTrigger.Click += new System.EventHandler(this.buttonTrigger_Click);
            // 
            // buttonChangeFormSize
            // 
            resources.ApplyResources(this.buttonChangeFormSize, "buttonChangeFormSize");
            this.buttonChangeFormSize.Name = "buttonChangeFormSize";
            this.buttonChangeFormSize.UseVisualStyleBackColor = true;
            this.buttonChangeFormSize.Click += new System.EventHandler(this.buttonChangeFormSize_Click);
            // 
            // panelMeasDisplay_CH1
            // 
            this.panelMeasDisplay_CH1.BackColor = System.Drawing.SystemColors.ControlLightLight;
            resources.ApplyResources(this.panelMeasDisplay_CH1, "panelMeasDisplay_CH1");
            this.panelMeasDisplay_CH1.Name = "panelMeasDisplay_CH1";
            // 
            // panelMeasDisplay_CH2
            // 
            this.panelMeasDisplay_CH2.BackColor = System.Drawing.SystemColors.ControlLightLight;
            resources.ApplyResources(this.panelMeasDisplay_CH2, "panelMeasDisplay_CH2");
            this.panelMeasDisplay_CH2.Name = "panelMeasDisplay_CH2";
            // 
            // groupBoxMeasDisp
            // 
            this.groupBoxMeasDisp.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.groupBoxMeasDisp.CausesValidation = false;
            this.groupBoxMeasDisp.Controls.Add(this.labelMeasTypeDX);
            this.groupBoxMeasDisp.Controls.Add(this.labelMeasTypeCR);
            this.groupBoxMeasDisp.Controls.Add(this.labelCommunicationTime);
            this.groupBoxMeasDisp.Controls.Add(this.groupBoxDispSetting);
            this.groupBoxMeasDisp.Controls.Add(this.groupBoxMeasCH2);
            this.groupBoxMeasDisp.Controls.Add(this.groupBoxMeasCH1);
            resources.ApplyResources(this.groupBoxMeasDisp, "groupBoxMeasDisp");
            this.groupBoxMeasDisp.Name = "groupBoxMeasDisp";
            this.groupBoxMeasDisp.TabStop = false;
            // 
            // labelMeasTypeDX
            // 
            resources.ApplyResources(this.labelMeasTypeDX, "labelMeasTypeDX");
            this.labelMeasTypeDX.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.labelMeasTypeDX.Name = "labelMeasTypeDX";
            this.labelMeasTypeDX.Click += new System.EventHandler(this.labelMeasTypeDX_Click);
            // 
            // labelMeasTypeCR
            // 
            resources.ApplyResources(this.labelMeasTypeCR, "labelMeasTypeCR");
            this.labelMeasTypeCR.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.labelMeasTypeCR.Name = "labelMeasTypeCR";
            this.labelMeasTypeCR.Click += new System.EventHandler(this.labelMeasTypeCR_Click);
            // 
            // labelCommunicationTime
            // 
            resources.ApplyResources(this.labelCommunicationTime, "labelCommunicationTime");
            this.labelCommunicationTime.Name = "labelCommunicationTime";
            // 
            // groupBoxDispSetting
            // 
            this.groupBoxDispSetting.Controls.Add(this.label53);
            this.groupBoxDispSetting.Controls.Add(this.comboBoxMeasFormat);
            this.groupBoxDispSetting.Controls.Add(this.comboBoxTriggertype);
            this.groupBoxDispSetting.Controls.Add(this.label3);
            this.groupBoxDispSetting.Controls.Add(this.label13);
            this.groupBoxDispSetting.Controls.Add(this.numericUpDownInterval);
            this.groupBoxDispSetting.Controls.Add(this.label14);
            this.groupBoxDispSetting.Controls.Add(this.label15);
            this.groupBoxDispSetting.Controls.Add(this.radioButtonDisplayUpdate_OFF);
            this.groupBoxDispSetting.Controls.Add(this.radioButtonDisplayUpdate_ON);
            resources.ApplyResources(this.groupBoxDispSetting, "groupBoxDispSetting");
            this.groupBoxDispSetting.Name = "groupBoxDispSetting";
            this.groupBoxDispSetting.TabStop = false;
            // 
            // label53
            // 
            resources.ApplyResources(this.label53, "label53");
            this.label53.Name = "label53";
            // 
            // comboBoxMeasFormat
            // 
            this.comboBoxMeasFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBoxMeasFormat, "comboBoxMeasFormat");
            this.comboBoxMeasFormat.FormattingEnabled = true;
            this.comboBoxMeasFormat.Items.AddRange(new object[] {
            resources.GetString("comboBoxMeasFormat.Items"),
            resources.GetString("comboBoxMeasFormat.Items1"),
            resources.GetString("comboBoxMeasFormat.Items2")});
            this.comboBoxMeasFormat.Name = "comboBoxMeasFormat";
            this.comboBoxMeasFormat.SelectedIndexChanged += new System.EventHandler(this.comboBoxMeasFormat_SelectedIndexChanged);
            // 
            // comboBoxTriggertype
            // 
            this.comboBoxTriggertype.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBoxTriggertype, "comboBoxTriggertype");
            this.comboBoxTriggertype.FormattingEnabled = true;
            this.comboBoxTriggertype.Items.AddRange(new object[] {
            resources.GetString("comboBoxTriggertype.Items"),
            resources.GetString("comboBoxTriggertype.Items1")});
            this.comboBoxTriggertype.Name = "comboBoxTriggertype";
            this.comboBoxTriggertype.SelectedIndexChanged += new System.EventHandler(this.comboBoxTriggertype_SelectedIndexChanged);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // numericUpDownInterval
            // 
            resources.ApplyResources(this.numericUpDownInterval, "numericUpDownInterval");
            this.numericUpDownInterval.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numericUpDownInterval.Minimum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.numericUpDownInterval.Name = "numericUpDownInterval";
            this.numericUpDownInterval.Value = new decimal(new int[] {
            500,
            0,
            0,
            0});
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // radioButtonDisplayUpdate_OFF
            // 
            resources.ApplyResources(this.radioButtonDisplayUpdate_OFF, "radioButtonDisplayUpdate_OFF");
            this.radioButtonDisplayUpdate_OFF.Checked = true;
            this.radioButtonDisplayUpdate_OFF.Name = "radioButtonDisplayUpdate_OFF";
            this.radioButtonDisplayUpdate_OFF.TabStop = true;
            this.radioButtonDisplayUpdate_OFF.UseVisualStyleBackColor = true;
            // 
            // radioButtonDisplayUpdate_ON
            // 
            resources.ApplyResources(this.radioButtonDisplayUpdate_ON, "radioButtonDisplayUpdate_ON");
            this.radioButtonDisplayUpdate_ON.Name = "radioButtonDisplayUpdate_ON";
            this.radioButtonDisplayUpdate_ON.UseVisualStyleBackColor = true;
            this.radioButtonDisplayUpdate_ON.CheckedChanged += new System.EventHandler(this.radioButtonDisplayUpdate_ON_CheckedChanged);
            // 
            // groupBoxMeasCH2
            // 
            this.groupBoxMeasCH2.ContextMenuStrip = this.contextMenuStrip1;
            this.groupBoxMeasCH2.Controls.Add(this.panelMeasDisplay_CH2);
            resources.ApplyResources(this.groupBoxMeasCH2, "groupBoxMeasCH2");
            this.groupBoxMeasCH2.Name = "groupBoxMeasCH2";
            this.groupBoxMeasCH2.TabStop = false;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            resources.ApplyResources(this.copyToolStripMenuItem, "copyToolStripMenuItem");
            this.copyToolStripMenuItem.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
            // 
            // groupBoxMeasCH1
            // 
            this.groupBoxMeasCH1.ContextMenuStrip = this.contextMenuStrip1;
            this.groupBoxMeasCH1.Controls.Add(this.panelMeasDisplay_CH1);
            resources.ApplyResources(this.groupBoxMeasCH1, "groupBoxMeasCH1");
            this.groupBoxMeasCH1.Name = "groupBoxMeasCH1";
            this.groupBoxMeasCH1.TabStop = false;
            // 
            // pictureBox_logo
            // 
            resources.ApplyResources(this.pictureBox_logo, "pictureBox_logo");
            this.pictureBox_logo.BackColor = System.Drawing.Color.White;
            this.pictureBox_logo.Image = global::IM27xxAppli.Properties.Resources.BRILAVEL_logo_bl_n_cut;
            this.pictureBox_logo.Name = "pictureBox_logo";
            this.pictureBox_logo.TabStop = false;
            // 
            // menuStrip1
            // 
            this.menuStrip1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(96)))), ((int)(((byte)(175)))));
            resources.ApplyResources(this.menuStrip1, "menuStrip1");
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Name = "menuStrip1";
            // 
            // toolToolStripMenuItem
            // 
            this.toolToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.commandTestToolStripMenuItem,
            this.debugWindowToolStripMenuItem,
            this.measureStateIconToolStripMenuItem});
            this.toolToolStripMenuItem.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.toolToolStripMenuItem.Name = "toolToolStripMenuItem";
            resources.ApplyResources(this.toolToolStripMenuItem, "toolToolStripMenuItem");
            // 
            // commandTestToolStripMenuItem
            // 
            this.commandTestToolStripMenuItem.Name = "commandTestToolStripMenuItem";
            resources.ApplyResources(this.commandTestToolStripMenuItem, "commandTestToolStripMenuItem");
            this.commandTestToolStripMenuItem.Click += new System.EventHandler(this.commandTestToolStripMenuItem_Click);
            // 
            // debugWindowToolStripMenuItem
            // 
            resources.ApplyResources(this.debugWindowToolStripMenuItem, "debugWindowToolStripMenuItem");
            this.debugWindowToolStripMenuItem.ForeColor = System.Drawing.Color.OrangeRed;
            this.debugWindowToolStripMenuItem.Name = "debugWindowToolStripMenuItem";
            this.debugWindowToolStripMenuItem.Click += new System.EventHandler(this.debugWindowToolStripMenuItem_Click);
            // 
            // measureStateIconToolStripMenuItem
            // 
            this.measureStateIconToolStripMenuItem.Name = "measureStateIconToolStripMenuItem";
            resources.ApplyResources(this.measureStateIconToolStripMenuItem, "measureStateIconToolStripMenuItem");
            this.measureStateIconToolStripMenuItem.Click += new System.EventHandler(this.measureStateIconToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.versionToolStripMenuItem,
            this.pDFManualToolStripMenuItem});
            this.helpToolStripMenuItem.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            resources.ApplyResources(this.helpToolStripMenuItem, "helpToolStripMenuItem");
            // 
            // versionToolStripMenuItem
            // 
            this.versionToolStripMenuItem.Name = "versionToolStripMenuItem";
            resources.ApplyResources(this.versionToolStripMenuItem, "versionToolStripMenuItem");
            this.versionToolStripMenuItem.Click += new System.EventHandler(this.versionToolStripMenuItem_Click);
            // 
            // pDFManualToolStripMenuItem
            // 
            this.pDFManualToolStripMenuItem.Name = "pDFManualToolStripMenuItem";
            resources.ApplyResources(this.pDFManualToolStripMenuItem, "pDFManualToolStripMenuItem");
            this.pDFManualToolStripMenuItem.Click += new System.EventHandler(this.pDFManualToolStripMenuItem_Click);
            // 
            // tabPageCommand
            // 
            this.tabPageCommand.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.tabPageCommand.Controls.Add(this.label9);
            this.tabPageCommand.Controls.Add(this.GroupBox2);
            this.tabPageCommand.Controls.Add(this.GroupBox1);
            resources.ApplyResources(this.tabPageCommand, "tabPageCommand");
            this.tabPageCommand.Name = "tabPageCommand";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.ForeColor = System.Drawing.Color.OrangeRed;
            this.label9.Name = "label9";
            // 
            // GroupBox2
            // 
            this.GroupBox2.Controls.Add(this.buttonClearComm);
            this.GroupBox2.Controls.Add(this.groupBoxTimeout);
            this.GroupBox2.Controls.Add(this.textBoxComLog);
            resources.ApplyResources(this.GroupBox2, "GroupBox2");
            this.GroupBox2.Name = "GroupBox2";
            this.GroupBox2.TabStop = false;
            // 
            // buttonClearComm
            // 
            resources.ApplyResources(this.buttonClearComm, "buttonClearComm");
            this.buttonClearComm.Name = "buttonClearComm";
            this.buttonClearComm.UseVisualStyleBackColor = true;
            this.buttonClearComm.Click += new System.EventHandler(this.buttonClearComm_Click);
            // 
            // groupBoxTimeout
            // 
            this.groupBoxTimeout.Controls.Add(this.radioButtonTimeout_30s);
            this.groupBoxTimeout.Controls.Add(this.radioButtonTimeout_10s);
            this.groupBoxTimeout.Controls.Add(this.radioButtonTimeout_1s);
            resources.ApplyResources(this.groupBoxTimeout, "groupBoxTimeout");
            this.groupBoxTimeout.Name = "groupBoxTimeout";
            this.groupBoxTimeout.TabStop = false;
            // 
            // radioButtonTimeout_30s
            // 
            resources.ApplyResources(this.radioButtonTimeout_30s, "radioButtonTimeout_30s");
            this.radioButtonTimeout_30s.Name = "radioButtonTimeout_30s";
            this.radioButtonTimeout_30s.UseVisualStyleBackColor = true;
            // 
            // radioButtonTimeout_10s
            // 
            resources.ApplyResources(this.radioButtonTimeout_10s, "radioButtonTimeout_10s");
            this.radioButtonTimeout_10s.Name = "radioButtonTimeout_10s";
            this.radioButtonTimeout_10s.UseVisualStyleBackColor = true;
            // 
            // radioButtonTimeout_1s
            // 
            resources.ApplyResources(this.radioButtonTimeout_1s, "radioButtonTimeout_1s");
            this.radioButtonTimeout_1s.Checked = true;
            this.radioButtonTimeout_1s.Name = "radioButtonTimeout_1s";
            this.radioButtonTimeout_1s.TabStop = true;
            this.radioButtonTimeout_1s.UseVisualStyleBackColor = true;
            // 
            // textBoxComLog
            // 
            resources.ApplyResources(this.textBoxComLog, "textBoxComLog");
            this.textBoxComLog.Name = "textBoxComLog";
            this.textBoxComLog.ReadOnly = true;
            // 
            // GroupBox1
            // 
            this.GroupBox1.Controls.Add(this.buttonSend);
            this.GroupBox1.Controls.Add(this.comboBoxCOMM);
            resources.ApplyResources(this.GroupBox1, "GroupBox1");
            this.GroupBox1.Name = "GroupBox1";
            this.GroupBox1.TabStop = false;
            // 
            // buttonSend
            // 
            resources.ApplyResources(this.buttonSend, "buttonSend");
            this.buttonSend.Name = "buttonSend";
            this.buttonSend.UseVisualStyleBackColor = true;
            this.buttonSend.Click += new System.EventHandler(this.buttonSend_Click);
            // 
            // comboBoxCOMM
            // 
            resources.ApplyResources(this.comboBoxCOMM, "comboBoxCOMM");
            this.comboBoxCOMM.FormattingEnabled = true;
            this.comboBoxCOMM.Name = "comboBoxCOMM";
            // 
            // tabPageLog
            // 
            this.tabPageLog.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.tabPageLog.Controls.Add(this.richTextBoxSendLog);
            this.tabPageLog.Controls.Add(this.buttonClear);
            this.tabPageLog.Controls.Add(this.label1);
            resources.ApplyResources(this.tabPageLog, "tabPageLog");
            this.tabPageLog.Name = "tabPageLog";
            // 
            // richTextBoxSendLog
            // 
            this.richTextBoxSendLog.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.richTextBoxSendLog, "richTextBoxSendLog");
            this.richTextBoxSendLog.ForeColor = System.Drawing.Color.Black;
            this.richTextBoxSendLog.Name = "richTextBoxSendLog";
            this.richTextBoxSendLog.ReadOnly = true;
            this.richTextBoxSendLog.TabStop = false;
            // 
            // buttonClear
            // 
            resources.ApplyResources(this.buttonClear, "buttonClear");
            this.buttonClear.Name = "buttonClear";
            this.buttonClear.UseVisualStyleBackColor = true;
            this.buttonClear.Click += new System.EventHandler(this.buttonClear_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // tabPageSYS
            // 
            this.tabPageSYS.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.tabPageSYS.Controls.Add(this.groupBoxOutput);
            this.tabPageSYS.Controls.Add(this.groupBoxBackup);
            this.tabPageSYS.Controls.Add(this.groupBoxTime);
            this.tabPageSYS.Controls.Add(this.groupBoxReset);
            this.tabPageSYS.Controls.Add(this.groupBoxLan);
            resources.ApplyResources(this.tabPageSYS, "tabPageSYS");
            this.tabPageSYS.Name = "tabPageSYS";
            // 
            // groupBoxOutput
            // 
            this.groupBoxOutput.Controls.Add(this.radioButtonOutputOFF);
            this.groupBoxOutput.Controls.Add(this.radioButtonOutputON);
            resources.ApplyResources(this.groupBoxOutput, "groupBoxOutput");
            this.groupBoxOutput.Name = "groupBoxOutput";
            this.groupBoxOutput.TabStop = false;
            this.toolTipReset.SetToolTip(this.groupBoxOutput, resources.GetString("groupBoxOutput.ToolTip"));
            // 
            // radioButtonOutputOFF
            // 
            resources.ApplyResources(this.radioButtonOutputOFF, "radioButtonOutputOFF");
            this.radioButtonOutputOFF.Checked = true;
            this.radioButtonOutputOFF.Name = "radioButtonOutputOFF";
            this.radioButtonOutputOFF.TabStop = true;
            this.radioButtonOutputOFF.UseVisualStyleBackColor = true;
            // 
            // radioButtonOutputON
            // 
            resources.ApplyResources(this.radioButtonOutputON, "radioButtonOutputON");
            this.radioButtonOutputON.Name = "radioButtonOutputON";
            this.radioButtonOutputON.UseVisualStyleBackColor = true;
            this.radioButtonOutputON.CheckedChanged += new System.EventHandler(this.radioButtonOutputON_CheckedChanged);
            // 
            // groupBoxBackup
            // 
            this.groupBoxBackup.Controls.Add(this.radioButtonBackupOFF);
            this.groupBoxBackup.Controls.Add(this.radioButtonBackupON);
            resources.ApplyResources(this.groupBoxBackup, "groupBoxBackup");
            this.groupBoxBackup.Name = "groupBoxBackup";
            this.groupBoxBackup.TabStop = false;
            this.toolTipReset.SetToolTip(this.groupBoxBackup, resources.GetString("groupBoxBackup.ToolTip"));
            // 
            // radioButtonBackupOFF
            // 
            resources.ApplyResources(this.radioButtonBackupOFF, "radioButtonBackupOFF");
            this.radioButtonBackupOFF.Name = "radioButtonBackupOFF";
            this.radioButtonBackupOFF.UseVisualStyleBackColor = true;
            // 
            // radioButtonBackupON
            // 
            resources.ApplyResources(this.radioButtonBackupON, "radioButtonBackupON");
            this.radioButtonBackupON.Checked = true;
            this.radioButtonBackupON.Name = "radioButtonBackupON";
            this.radioButtonBackupON.TabStop = true;
            this.radioButtonBackupON.UseVisualStyleBackColor = true;
            this.radioButtonBackupON.CheckedChanged += new System.EventHandler(this.radioButtonBackupON_CheckedChanged);
            // 
            // groupBoxTime
            // 
            this.groupBoxTime.Controls.Add(this.buttonTimeRead);
            this.groupBoxTime.Controls.Add(this.textBoxTime);
            this.groupBoxTime.Controls.Add(this.textBoxTimeSet);
            this.groupBoxTime.Controls.Add(this.radioButtonTimeSelf);
            this.groupBoxTime.Controls.Add(this.radioButtonTimeNow);
            this.groupBoxTime.Controls.Add(this.textBoxDate);
            this.groupBoxTime.Controls.Add(this.buttonTimeWrite);
            resources.ApplyResources(this.groupBoxTime, "groupBoxTime");
            this.groupBoxTime.Name = "groupBoxTime";
            this.groupBoxTime.TabStop = false;
            // 
            // buttonTimeRead
            // 
            resources.ApplyResources(this.buttonTimeRead, "buttonTimeRead");
            this.buttonTimeRead.Name = "buttonTimeRead";
            this.toolTipReset.SetToolTip(this.buttonTimeRead, resources.GetString("buttonTimeRead.ToolTip"));
            this.buttonTimeRead.UseVisualStyleBackColor = true;
            this.buttonTimeRead.Click += new System.EventHandler(this.buttonTimeRead_Click);
            // 
            // textBoxTime
            // 
            resources.ApplyResources(this.textBoxTime, "textBoxTime");
            this.textBoxTime.Name = "textBoxTime";
            this.textBoxTime.ReadOnly = true;
            // 
            // textBoxTimeSet
            // 
            resources.ApplyResources(this.textBoxTimeSet, "textBoxTimeSet");
            this.textBoxTimeSet.Name = "textBoxTimeSet";
            // 
            // radioButtonTimeSelf
            // 
            resources.ApplyResources(this.radioButtonTimeSelf, "radioButtonTimeSelf");
            this.radioButtonTimeSelf.Name = "radioButtonTimeSelf";
            this.radioButtonTimeSelf.UseVisualStyleBackColor = true;
            this.radioButtonTimeSelf.CheckedChanged += new System.EventHandler(this.radioButtonTimeSelf_CheckedChanged);
            // 
            // radioButtonTimeNow
            // 
            resources.ApplyResources(this.radioButtonTimeNow, "radioButtonTimeNow");
            this.radioButtonTimeNow.Checked = true;
            this.radioButtonTimeNow.Name = "radioButtonTimeNow";
            this.radioButtonTimeNow.TabStop = true;
            this.radioButtonTimeNow.UseVisualStyleBackColor = true;
            this.radioButtonTimeNow.CheckedChanged += new System.EventHandler(this.radioButtonTimeNow_CheckedChanged);
            // 
            // textBoxDate
            // 
            resources.ApplyResources(this.textBoxDate, "textBoxDate");
            this.textBoxDate.Name = "textBoxDate";
            // 
            // buttonTimeWrite
            // 
            resources.ApplyResources(this.buttonTimeWrite, "buttonTimeWrite");
            this.buttonTimeWrite.Name = "buttonTimeWrite";
            this.toolTipReset.SetToolTip(this.buttonTimeWrite, resources.GetString("buttonTimeWrite.ToolTip"));
            this.buttonTimeWrite.UseVisualStyleBackColor = true;
            this.buttonTimeWrite.Click += new System.EventHandler(this.buttonTimeWrite_Click);
            // 
            // groupBoxReset
            // 
            this.groupBoxReset.Controls.Add(this.buttonFull);
            this.groupBoxReset.Controls.Add(this.buttonSysReset);
            this.groupBoxReset.Controls.Add(this.buttonResetSystem);
            this.groupBoxReset.Controls.Add(this.buttonResetNormal);
            resources.ApplyResources(this.groupBoxReset, "groupBoxReset");
            this.groupBoxReset.Name = "groupBoxReset";
            this.groupBoxReset.TabStop = false;
            // 
            // buttonFull
            // 
            resources.ApplyResources(this.buttonFull, "buttonFull");
            this.buttonFull.Name = "buttonFull";
            this.toolTipReset.SetToolTip(this.buttonFull, resources.GetString("buttonFull.ToolTip"));
            this.buttonFull.UseVisualStyleBackColor = true;
            this.buttonFull.Click += new System.EventHandler(this.buttonFull_Click);
            // 
            // buttonSysReset
            // 
            resources.ApplyResources(this.buttonSysReset, "buttonSysReset");
            this.buttonSysReset.Name = "buttonSysReset";
            this.toolTipReset.SetToolTip(this.buttonSysReset, resources.GetString("buttonSysReset.ToolTip"));
            this.buttonSysReset.UseVisualStyleBackColor = true;
            this.buttonSysReset.Click += new System.EventHandler(this.buttonSysReset_Click);
            // 
            // buttonResetSystem
            // 
            resources.ApplyResources(this.buttonResetSystem, "buttonResetSystem");
            this.buttonResetSystem.Name = "buttonResetSystem";
            this.toolTipReset.SetToolTip(this.buttonResetSystem, resources.GetString("buttonResetSystem.ToolTip"));
            this.buttonResetSystem.UseVisualStyleBackColor = true;
            this.buttonResetSystem.Click += new System.EventHandler(this.buttonResetSystem_Click);
            // 
            // buttonResetNormal
            // 
            resources.ApplyResources(this.buttonResetNormal, "buttonResetNormal");
            this.buttonResetNormal.Name = "buttonResetNormal";
            this.toolTipReset.SetToolTip(this.buttonResetNormal, resources.GetString("buttonResetNormal.ToolTip"));
            this.buttonResetNormal.UseVisualStyleBackColor = true;
            this.buttonResetNormal.Click += new System.EventHandler(this.buttonResetNormal_Click);
            // 
            // groupBoxLan
            // 
            this.groupBoxLan.Controls.Add(this.buttonSet);
            this.groupBoxLan.Controls.Add(this.label11);
            this.groupBoxLan.Controls.Add(this.labelMAC);
            this.groupBoxLan.Controls.Add(this.textBoxGateway);
            this.groupBoxLan.Controls.Add(this.label24);
            this.groupBoxLan.Controls.Add(this.numericUpDownPort);
            this.groupBoxLan.Controls.Add(this.textBoxSubnetmask);
            this.groupBoxLan.Controls.Add(this.label25);
            this.groupBoxLan.Controls.Add(this.label23);
            this.groupBoxLan.Controls.Add(this.textBoxIPaddress);
            this.groupBoxLan.Controls.Add(this.label22);
            resources.ApplyResources(this.groupBoxLan, "groupBoxLan");
            this.groupBoxLan.Name = "groupBoxLan";
            this.groupBoxLan.TabStop = false;
            // 
            // buttonSet
            // 
            resources.ApplyResources(this.buttonSet, "buttonSet");
            this.buttonSet.Name = "buttonSet";
            this.toolTipReset.SetToolTip(this.buttonSet, resources.GetString("buttonSet.ToolTip"));
            this.buttonSet.UseVisualStyleBackColor = true;
            this.buttonSet.Click += new System.EventHandler(this.buttonChangeAndSet_Click_1);
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // labelMAC
            // 
            resources.ApplyResources(this.labelMAC, "labelMAC");
            this.labelMAC.Name = "labelMAC";
            // 
            // textBoxGateway
            // 
            resources.ApplyResources(this.textBoxGateway, "textBoxGateway");
            this.textBoxGateway.Name = "textBoxGateway";
            this.toolTipReset.SetToolTip(this.textBoxGateway, resources.GetString("textBoxGateway.ToolTip"));
            // 
            // label24
            // 
            resources.ApplyResources(this.label24, "label24");
            this.label24.Name = "label24";
            // 
            // numericUpDownPort
            // 
            resources.ApplyResources(this.numericUpDownPort, "numericUpDownPort");
            this.numericUpDownPort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDownPort.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownPort.Name = "numericUpDownPort";
            this.toolTipReset.SetToolTip(this.numericUpDownPort, resources.GetString("numericUpDownPort.ToolTip"));
            this.numericUpDownPort.Value = new decimal(new int[] {
            3500,
            0,
            0,
            0});
            // 
            // textBoxSubnetmask
            // 
            resources.ApplyResources(this.textBoxSubnetmask, "textBoxSubnetmask");
            this.textBoxSubnetmask.Name = "textBoxSubnetmask";
            this.toolTipReset.SetToolTip(this.textBoxSubnetmask, resources.GetString("textBoxSubnetmask.ToolTip"));
            // 
            // label25
            // 
            resources.ApplyResources(this.label25, "label25");
            this.label25.Name = "label25";
            // 
            // label23
            // 
            resources.ApplyResources(this.label23, "label23");
            this.label23.Name = "label23";
            // 
            // textBoxIPaddress
            // 
            resources.ApplyResources(this.textBoxIPaddress, "textBoxIPaddress");
            this.textBoxIPaddress.Name = "textBoxIPaddress";
            this.toolTipReset.SetToolTip(this.textBoxIPaddress, resources.GetString("textBoxIPaddress.ToolTip"));
            // 
            // label22
            // 
            resources.ApplyResources(this.label22, "label22");
            this.label22.Name = "label22";
            // 
            // tabPageADJ
            // 
            this.tabPageADJ.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.tabPageADJ.Controls.Add(this.groupBoxCable);
            this.tabPageADJ.Controls.Add(this.groupBoxAdj);
            this.tabPageADJ.Controls.Add(this.listBoxADJType);
            resources.ApplyResources(this.tabPageADJ, "tabPageADJ");
            this.tabPageADJ.Name = "tabPageADJ";
            // 
            // groupBoxCable
            // 
            this.groupBoxCable.Controls.Add(this.comboBoxCable);
            resources.ApplyResources(this.groupBoxCable, "groupBoxCable");
            this.groupBoxCable.Name = "groupBoxCable";
            this.groupBoxCable.TabStop = false;
            this.toolTipReset.SetToolTip(this.groupBoxCable, resources.GetString("groupBoxCable.ToolTip"));
            // 
            // comboBoxCable
            // 
            this.comboBoxCable.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCable.FormattingEnabled = true;
            this.comboBoxCable.Items.AddRange(new object[] {
            resources.GetString("comboBoxCable.Items"),
            resources.GetString("comboBoxCable.Items1"),
            resources.GetString("comboBoxCable.Items2"),
            resources.GetString("comboBoxCable.Items3")});
            resources.ApplyResources(this.comboBoxCable, "comboBoxCable");
            this.comboBoxCable.Name = "comboBoxCable";
            this.comboBoxCable.SelectedIndexChanged += new System.EventHandler(this.comboBoxCableCH1_SelectedIndexChanged);
            // 
            // groupBoxAdj
            // 
            this.groupBoxAdj.Controls.Add(this.panelAdjust);
            resources.ApplyResources(this.groupBoxAdj, "groupBoxAdj");
            this.groupBoxAdj.Name = "groupBoxAdj";
            this.groupBoxAdj.TabStop = false;
            // 
            // panelAdjust
            // 
            resources.ApplyResources(this.panelAdjust, "panelAdjust");
            this.panelAdjust.Name = "panelAdjust";
            // 
            // listBoxADJType
            // 
            this.listBoxADJType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            resources.ApplyResources(this.listBoxADJType, "listBoxADJType");
            this.listBoxADJType.FormattingEnabled = true;
            this.listBoxADJType.Items.AddRange(new object[] {
            resources.GetString("listBoxADJType.Items"),
            resources.GetString("listBoxADJType.Items1"),
            resources.GetString("listBoxADJType.Items2"),
            resources.GetString("listBoxADJType.Items3"),
            resources.GetString("listBoxADJType.Items4"),
            resources.GetString("listBoxADJType.Items5")});
            this.listBoxADJType.Name = "listBoxADJType";
            this.listBoxADJType.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.listBoxADJType_DrawItem);
            this.listBoxADJType.SelectedIndexChanged += new System.EventHandler(this.listBoxADJType_SelectedIndexChanged);
            // 
            // tabPageMain
            // 
            this.tabPageMain.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.tabPageMain.Controls.Add(this.groupBoxSetting);
            resources.ApplyResources(this.tabPageMain, "tabPageMain");
            this.tabPageMain.Name = "tabPageMain";
            // 
            // groupBoxSetting
            // 
            this.groupBoxSetting.ContextMenuStrip = this.contextMenuStrip1;
            this.groupBoxSetting.Controls.Add(this.panelSettingControl);
            this.groupBoxSetting.Controls.Add(this.groupBoxTrigSource);
            this.groupBoxSetting.Controls.Add(this.groupBoxTrigsync);
            this.groupBoxSetting.Controls.Add(this.groupBoxCircuit);
            this.groupBoxSetting.Controls.Add(this.groupBoxFreq);
            this.groupBoxSetting.Controls.Add(this.groupBoxVolt);
            this.groupBoxSetting.Controls.Add(this.groupBoxTrigdelay);
            this.groupBoxSetting.Controls.Add(this.groupBoxRange);
            this.groupBoxSetting.Controls.Add(this.groupBoxSpeed);
            resources.ApplyResources(this.groupBoxSetting, "groupBoxSetting");
            this.groupBoxSetting.Name = "groupBoxSetting";
            this.groupBoxSetting.TabStop = false;
            // 
            // panelSettingControl
            // 
            resources.ApplyResources(this.panelSettingControl, "panelSettingControl");
            this.panelSettingControl.Name = "panelSettingControl";
            // 
            // groupBoxTrigSource
            // 
            this.groupBoxTrigSource.Controls.Add(this.comboBoxTrigSource);
            resources.ApplyResources(this.groupBoxTrigSource, "groupBoxTrigSource");
            this.groupBoxTrigSource.Name = "groupBoxTrigSource";
            this.groupBoxTrigSource.TabStop = false;
            this.toolTipReset.SetToolTip(this.groupBoxTrigSource, resources.GetString("groupBoxTrigSource.ToolTip"));
            // 
            // comboBoxTrigSource
            // 
            this.comboBoxTrigSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTrigSource.FormattingEnabled = true;
            this.comboBoxTrigSource.Items.AddRange(new object[] {
            resources.GetString("comboBoxTrigSource.Items"),
            resources.GetString("comboBoxTrigSource.Items1")});
            resources.ApplyResources(this.comboBoxTrigSource, "comboBoxTrigSource");
            this.comboBoxTrigSource.Name = "comboBoxTrigSource";
            this.comboBoxTrigSource.SelectedIndexChanged += new System.EventHandler(this.comboBoxTrigSource_SelectedIndexChanged);
            // 
            // groupBoxTrigsync
            // 
            this.groupBoxTrigsync.Controls.Add(this.label_Trigsync);
            this.groupBoxTrigsync.Controls.Add(this.labelTotalTrigDelayTime_s);
            this.groupBoxTrigsync.Controls.Add(this.label8);
            this.groupBoxTrigsync.Controls.Add(this.labelTotalTrigDelayTime);
            this.groupBoxTrigsync.Controls.Add(this.label7);
            this.groupBoxTrigsync.Controls.Add(this.radioButtonTrigsyncON);
            this.groupBoxTrigsync.Controls.Add(this.radioButtonTrigsyncOFF);
            this.groupBoxTrigsync.Controls.Add(this.groupBoxTrigSyncDelayAuto);
            this.groupBoxTrigsync.Controls.Add(this.labelTrigDelayTime);
            this.groupBoxTrigsync.Controls.Add(this.label4);
            this.groupBoxTrigsync.Controls.Add(this.numericUpDownTrigsync);
            resources.ApplyResources(this.groupBoxTrigsync, "groupBoxTrigsync");
            this.groupBoxTrigsync.Name = "groupBoxTrigsync";
            this.groupBoxTrigsync.TabStop = false;
            this.toolTipReset.SetToolTip(this.groupBoxTrigsync, resources.GetString("groupBoxTrigsync.ToolTip"));
            // 
            // label_Trigsync
            // 
            resources.ApplyResources(this.label_Trigsync, "label_Trigsync");
            this.label_Trigsync.BackColor = System.Drawing.Color.Transparent;
            this.label_Trigsync.ForeColor = System.Drawing.Color.OrangeRed;
            this.label_Trigsync.Name = "label_Trigsync";
            // 
            // labelTotalTrigDelayTime_s
            // 
            resources.ApplyResources(this.labelTotalTrigDelayTime_s, "labelTotalTrigDelayTime_s");
            this.labelTotalTrigDelayTime_s.Name = "labelTotalTrigDelayTime_s";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // labelTotalTrigDelayTime
            // 
            resources.ApplyResources(this.labelTotalTrigDelayTime, "labelTotalTrigDelayTime");
            this.labelTotalTrigDelayTime.Name = "labelTotalTrigDelayTime";
            this.toolTipReset.SetToolTip(this.labelTotalTrigDelayTime, resources.GetString("labelTotalTrigDelayTime.ToolTip"));
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // radioButtonTrigsyncON
            // 
            resources.ApplyResources(this.radioButtonTrigsyncON, "radioButtonTrigsyncON");
            this.radioButtonTrigsyncON.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonTrigsyncON.ForeColor = System.Drawing.Color.OrangeRed;
            this.radioButtonTrigsyncON.Name = "radioButtonTrigsyncON";
            this.radioButtonTrigsyncON.UseVisualStyleBackColor = false;
            // 
            // radioButtonTrigsyncOFF
            // 
            resources.ApplyResources(this.radioButtonTrigsyncOFF, "radioButtonTrigsyncOFF");
            this.radioButtonTrigsyncOFF.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonTrigsyncOFF.Checked = true;
            this.radioButtonTrigsyncOFF.ForeColor = System.Drawing.Color.OrangeRed;
            this.radioButtonTrigsyncOFF.Name = "radioButtonTrigsyncOFF";
            this.radioButtonTrigsyncOFF.TabStop = true;
            this.radioButtonTrigsyncOFF.UseVisualStyleBackColor = false;
            this.radioButtonTrigsyncOFF.CheckedChanged += new System.EventHandler(this.radioButtonTrigsyncOFF_CheckedChanged);
            // 
            // groupBoxTrigSyncDelayAuto
            // 
            this.groupBoxTrigSyncDelayAuto.Controls.Add(this.radioButtonTrigSyncDelayAutoOFF);
            this.groupBoxTrigSyncDelayAuto.Controls.Add(this.radioButtonTrigSyncDelayAutoON);
            resources.ApplyResources(this.groupBoxTrigSyncDelayAuto, "groupBoxTrigSyncDelayAuto");
            this.groupBoxTrigSyncDelayAuto.Name = "groupBoxTrigSyncDelayAuto";
            this.groupBoxTrigSyncDelayAuto.TabStop = false;
            this.toolTipReset.SetToolTip(this.groupBoxTrigSyncDelayAuto, resources.GetString("groupBoxTrigSyncDelayAuto.ToolTip"));
            // 
            // radioButtonTrigSyncDelayAutoOFF
            // 
            resources.ApplyResources(this.radioButtonTrigSyncDelayAutoOFF, "radioButtonTrigSyncDelayAutoOFF");
            this.radioButtonTrigSyncDelayAutoOFF.Checked = true;
            this.radioButtonTrigSyncDelayAutoOFF.Name = "radioButtonTrigSyncDelayAutoOFF";
            this.radioButtonTrigSyncDelayAutoOFF.TabStop = true;
            this.radioButtonTrigSyncDelayAutoOFF.UseVisualStyleBackColor = true;
            // 
            // radioButtonTrigSyncDelayAutoON
            // 
            resources.ApplyResources(this.radioButtonTrigSyncDelayAutoON, "radioButtonTrigSyncDelayAutoON");
            this.radioButtonTrigSyncDelayAutoON.Name = "radioButtonTrigSyncDelayAutoON";
            this.radioButtonTrigSyncDelayAutoON.UseVisualStyleBackColor = true;
            this.radioButtonTrigSyncDelayAutoON.CheckedChanged += new System.EventHandler(this.radioButtonTrigSyncDelayAutoON_CheckedChanged);
            // 
            // labelTrigDelayTime
            // 
            resources.ApplyResources(this.labelTrigDelayTime, "labelTrigDelayTime");
            this.labelTrigDelayTime.Name = "labelTrigDelayTime";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // numericUpDownTrigsync
            // 
            resources.ApplyResources(this.numericUpDownTrigsync, "numericUpDownTrigsync");
            this.numericUpDownTrigsync.Maximum = new decimal(new int[] {
            3600,
            0,
            0,
            0});
            this.numericUpDownTrigsync.Name = "numericUpDownTrigsync";
            this.numericUpDownTrigsync.ValueChanged += new System.EventHandler(this.numericUpDownTrigsync_ValueChanged);
            // 
            // groupBoxCircuit
            // 
            this.groupBoxCircuit.Controls.Add(this.checkBoxCIRCUIT_AUTO);
            this.groupBoxCircuit.Controls.Add(this.radioButtonCircuitPAR);
            this.groupBoxCircuit.Controls.Add(this.radioButtonCircuitSER);
            resources.ApplyResources(this.groupBoxCircuit, "groupBoxCircuit");
            this.groupBoxCircuit.Name = "groupBoxCircuit";
            this.groupBoxCircuit.TabStop = false;
            this.toolTipReset.SetToolTip(this.groupBoxCircuit, resources.GetString("groupBoxCircuit.ToolTip"));
            // 
            // checkBoxCIRCUIT_AUTO
            // 
            resources.ApplyResources(this.checkBoxCIRCUIT_AUTO, "checkBoxCIRCUIT_AUTO");
            this.checkBoxCIRCUIT_AUTO.Name = "checkBoxCIRCUIT_AUTO";
            this.toolTipReset.SetToolTip(this.checkBoxCIRCUIT_AUTO, resources.GetString("checkBoxCIRCUIT_AUTO.ToolTip"));
            this.checkBoxCIRCUIT_AUTO.UseVisualStyleBackColor = true;
            this.checkBoxCIRCUIT_AUTO.CheckedChanged += new System.EventHandler(this.checkBoxCIRCUIT_AUTO_CheckedChanged);
            // 
            // radioButtonCircuitPAR
            // 
            resources.ApplyResources(this.radioButtonCircuitPAR, "radioButtonCircuitPAR");
            this.radioButtonCircuitPAR.Name = "radioButtonCircuitPAR";
            this.radioButtonCircuitPAR.UseVisualStyleBackColor = true;
            // 
            // radioButtonCircuitSER
            // 
            resources.ApplyResources(this.radioButtonCircuitSER, "radioButtonCircuitSER");
            this.radioButtonCircuitSER.Name = "radioButtonCircuitSER";
            this.radioButtonCircuitSER.UseVisualStyleBackColor = true;
            this.radioButtonCircuitSER.CheckedChanged += new System.EventHandler(this.radioButtonCircuitSER_CheckedChanged);
            // 
            // groupBoxFreq
            // 
            this.groupBoxFreq.Controls.Add(this.radioButtonFreqHigh);
            this.groupBoxFreq.Controls.Add(this.radioButtonFreqLow);
            resources.ApplyResources(this.groupBoxFreq, "groupBoxFreq");
            this.groupBoxFreq.Name = "groupBoxFreq";
            this.groupBoxFreq.TabStop = false;
            this.toolTipReset.SetToolTip(this.groupBoxFreq, resources.GetString("groupBoxFreq.ToolTip"));
            // 
            // radioButtonFreqHigh
            // 
            resources.ApplyResources(this.radioButtonFreqHigh, "radioButtonFreqHigh");
            this.radioButtonFreqHigh.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonFreqHigh.Checked = true;
            this.radioButtonFreqHigh.Name = "radioButtonFreqHigh";
            this.radioButtonFreqHigh.TabStop = true;
            this.radioButtonFreqHigh.UseVisualStyleBackColor = false;
            // 
            // radioButtonFreqLow
            // 
            resources.ApplyResources(this.radioButtonFreqLow, "radioButtonFreqLow");
            this.radioButtonFreqLow.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonFreqLow.Name = "radioButtonFreqLow";
            this.radioButtonFreqLow.UseVisualStyleBackColor = false;
            this.radioButtonFreqLow.CheckedChanged += new System.EventHandler(this.radioButtonFreqLow_CheckedChanged);
            // 
            // groupBoxVolt
            // 
            this.groupBoxVolt.Controls.Add(this.radioButtonVolt1V);
            this.groupBoxVolt.Controls.Add(this.radioButtonVolt05V);
            resources.ApplyResources(this.groupBoxVolt, "groupBoxVolt");
            this.groupBoxVolt.Name = "groupBoxVolt";
            this.groupBoxVolt.TabStop = false;
            this.toolTipReset.SetToolTip(this.groupBoxVolt, resources.GetString("groupBoxVolt.ToolTip"));
            // 
            // radioButtonVolt1V
            // 
            resources.ApplyResources(this.radioButtonVolt1V, "radioButtonVolt1V");
            this.radioButtonVolt1V.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonVolt1V.Checked = true;
            this.radioButtonVolt1V.Name = "radioButtonVolt1V";
            this.radioButtonVolt1V.TabStop = true;
            this.radioButtonVolt1V.UseVisualStyleBackColor = false;
            // 
            // radioButtonVolt05V
            // 
            resources.ApplyResources(this.radioButtonVolt05V, "radioButtonVolt05V");
            this.radioButtonVolt05V.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonVolt05V.Name = "radioButtonVolt05V";
            this.radioButtonVolt05V.UseVisualStyleBackColor = false;
            this.radioButtonVolt05V.CheckedChanged += new System.EventHandler(this.radioButtonVolt01V_CheckedChanged);
            // 
            // groupBoxTrigdelay
            // 
            this.groupBoxTrigdelay.Controls.Add(this.label5);
            this.groupBoxTrigdelay.Controls.Add(this.radioButtonTrigdelayOFF);
            this.groupBoxTrigdelay.Controls.Add(this.numericUpDownTrigdelay);
            this.groupBoxTrigdelay.Controls.Add(this.radioButtonTrigdelayON);
            resources.ApplyResources(this.groupBoxTrigdelay, "groupBoxTrigdelay");
            this.groupBoxTrigdelay.Name = "groupBoxTrigdelay";
            this.groupBoxTrigdelay.TabStop = false;
            this.toolTipReset.SetToolTip(this.groupBoxTrigdelay, resources.GetString("groupBoxTrigdelay.ToolTip"));
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // radioButtonTrigdelayOFF
            // 
            resources.ApplyResources(this.radioButtonTrigdelayOFF, "radioButtonTrigdelayOFF");
            this.radioButtonTrigdelayOFF.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonTrigdelayOFF.Checked = true;
            this.radioButtonTrigdelayOFF.Name = "radioButtonTrigdelayOFF";
            this.radioButtonTrigdelayOFF.TabStop = true;
            this.radioButtonTrigdelayOFF.UseVisualStyleBackColor = false;
            this.radioButtonTrigdelayOFF.CheckedChanged += new System.EventHandler(this.radioButtonTrigdelayOFF_CheckedChanged);
            // 
            // numericUpDownTrigdelay
            // 
            this.numericUpDownTrigdelay.DecimalPlaces = 4;
            this.numericUpDownTrigdelay.Increment = new decimal(new int[] {
            1,
            0,
            0,
            262144});
            resources.ApplyResources(this.numericUpDownTrigdelay, "numericUpDownTrigdelay");
            this.numericUpDownTrigdelay.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            262144});
            this.numericUpDownTrigdelay.Name = "numericUpDownTrigdelay";
            this.numericUpDownTrigdelay.ValueChanged += new System.EventHandler(this.numericUpDownTrigdelay_ValueChanged);
            // 
            // radioButtonTrigdelayON
            // 
            resources.ApplyResources(this.radioButtonTrigdelayON, "radioButtonTrigdelayON");
            this.radioButtonTrigdelayON.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonTrigdelayON.Name = "radioButtonTrigdelayON";
            this.radioButtonTrigdelayON.UseVisualStyleBackColor = false;
            this.radioButtonTrigdelayON.CheckedChanged += new System.EventHandler(this.radioButtonTrigdelayON_CheckedChanged);
            // 
            // groupBoxRange
            // 
            this.groupBoxRange.Controls.Add(this.comboBoxRange);
            resources.ApplyResources(this.groupBoxRange, "groupBoxRange");
            this.groupBoxRange.Name = "groupBoxRange";
            this.groupBoxRange.TabStop = false;
            this.toolTipReset.SetToolTip(this.groupBoxRange, resources.GetString("groupBoxRange.ToolTip"));
            // 
            // comboBoxRange
            // 
            this.comboBoxRange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRange.FormattingEnabled = true;
            this.comboBoxRange.Items.AddRange(new object[] {
            resources.GetString("comboBoxRange.Items"),
            resources.GetString("comboBoxRange.Items1"),
            resources.GetString("comboBoxRange.Items2"),
            resources.GetString("comboBoxRange.Items3"),
            resources.GetString("comboBoxRange.Items4"),
            resources.GetString("comboBoxRange.Items5"),
            resources.GetString("comboBoxRange.Items6"),
            resources.GetString("comboBoxRange.Items7"),
            resources.GetString("comboBoxRange.Items8"),
            resources.GetString("comboBoxRange.Items9"),
            resources.GetString("comboBoxRange.Items10"),
            resources.GetString("comboBoxRange.Items11"),
            resources.GetString("comboBoxRange.Items12"),
            resources.GetString("comboBoxRange.Items13"),
            resources.GetString("comboBoxRange.Items14"),
            resources.GetString("comboBoxRange.Items15"),
            resources.GetString("comboBoxRange.Items16"),
            resources.GetString("comboBoxRange.Items17"),
            resources.GetString("comboBoxRange.Items18"),
            resources.GetString("comboBoxRange.Items19"),
            resources.GetString("comboBoxRange.Items20"),
            resources.GetString("comboBoxRange.Items21"),
            resources.GetString("comboBoxRange.Items22")});
            resources.ApplyResources(this.comboBoxRange, "comboBoxRange");
            this.comboBoxRange.Name = "comboBoxRange";
            this.comboBoxRange.SelectedIndexChanged += new System.EventHandler(this.comboBoxRange_SelectedIndexChanged);
            // 
            // groupBoxSpeed
            // 
            this.groupBoxSpeed.Controls.Add(this.radioButtonSpeedSLOW);
            this.groupBoxSpeed.Controls.Add(this.groupBoxWave);
            this.groupBoxSpeed.Controls.Add(this.radioButtonSpeedFAST);
            this.groupBoxSpeed.Controls.Add(this.radioButtonSpeedMANUAL);
            this.groupBoxSpeed.Controls.Add(this.radioButtonSpeedMED);
            resources.ApplyResources(this.groupBoxSpeed, "groupBoxSpeed");
            this.groupBoxSpeed.Name = "groupBoxSpeed";
            this.groupBoxSpeed.TabStop = false;
            this.toolTipReset.SetToolTip(this.groupBoxSpeed, resources.GetString("groupBoxSpeed.ToolTip"));
            // 
            // radioButtonSpeedSLOW
            // 
            resources.ApplyResources(this.radioButtonSpeedSLOW, "radioButtonSpeedSLOW");
            this.radioButtonSpeedSLOW.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonSpeedSLOW.Name = "radioButtonSpeedSLOW";
            this.radioButtonSpeedSLOW.UseVisualStyleBackColor = false;
            this.radioButtonSpeedSLOW.CheckedChanged += new System.EventHandler(this.radioButtonSpeedSLOW_CheckedChanged);
            // 
            // groupBoxWave
            // 
            this.groupBoxWave.Controls.Add(this.numericUpDownWave);
            resources.ApplyResources(this.groupBoxWave, "groupBoxWave");
            this.groupBoxWave.Name = "groupBoxWave";
            this.groupBoxWave.TabStop = false;
            this.toolTipReset.SetToolTip(this.groupBoxWave, resources.GetString("groupBoxWave.ToolTip"));
            // 
            // numericUpDownWave
            // 
            resources.ApplyResources(this.numericUpDownWave, "numericUpDownWave");
            this.numericUpDownWave.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDownWave.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownWave.Name = "numericUpDownWave";
            this.numericUpDownWave.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownWave.ValueChanged += new System.EventHandler(this.numericUpDownWave_ValueChanged);
            // 
            // radioButtonSpeedFAST
            // 
            resources.ApplyResources(this.radioButtonSpeedFAST, "radioButtonSpeedFAST");
            this.radioButtonSpeedFAST.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonSpeedFAST.Name = "radioButtonSpeedFAST";
            this.radioButtonSpeedFAST.UseVisualStyleBackColor = false;
            this.radioButtonSpeedFAST.CheckedChanged += new System.EventHandler(this.radioButtonSpeedFAST_CheckedChanged);
            // 
            // radioButtonSpeedMANUAL
            // 
            resources.ApplyResources(this.radioButtonSpeedMANUAL, "radioButtonSpeedMANUAL");
            this.radioButtonSpeedMANUAL.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonSpeedMANUAL.Checked = true;
            this.radioButtonSpeedMANUAL.Name = "radioButtonSpeedMANUAL";
            this.radioButtonSpeedMANUAL.TabStop = true;
            this.radioButtonSpeedMANUAL.UseVisualStyleBackColor = false;
            this.radioButtonSpeedMANUAL.CheckedChanged += new System.EventHandler(this.radioButtonSpeedMANUAL_CheckedChanged);
            // 
            // radioButtonSpeedMED
            // 
            resources.ApplyResources(this.radioButtonSpeedMED, "radioButtonSpeedMED");
            this.radioButtonSpeedMED.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonSpeedMED.Name = "radioButtonSpeedMED";
            this.radioButtonSpeedMED.UseVisualStyleBackColor = false;
            this.radioButtonSpeedMED.CheckedChanged += new System.EventHandler(this.radioButtonSpeedMED_CheckedChanged);
            // 
            // tabControlSetting
            // 
            this.tabControlSetting.Controls.Add(this.tabPageMain);
            this.tabControlSetting.Controls.Add(this.tabPageADJ);
            this.tabControlSetting.Controls.Add(this.tabPagePanel);
            this.tabControlSetting.Controls.Add(this.tabPageSYS);
            this.tabControlSetting.Controls.Add(this.tabPageInfo);
            this.tabControlSetting.Controls.Add(this.tabPageLog);
            this.tabControlSetting.Controls.Add(this.tabPageCommand);
            resources.ApplyResources(this.tabControlSetting, "tabControlSetting");
            this.tabControlSetting.Name = "tabControlSetting";
            this.tabControlSetting.SelectedIndex = 0;
            // 
            // tabPagePanel
            // 
            this.tabPagePanel.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.tabPagePanel.Controls.Add(this.label6);
            this.tabPagePanel.Controls.Add(this.comboBoxPanelLoadType);
            this.tabPagePanel.Controls.Add(this.buttonPanelClear);
            this.tabPagePanel.Controls.Add(this.label2);
            this.tabPagePanel.Controls.Add(this.dataGridViewPanel);
            this.tabPagePanel.Controls.Add(this.numericUpDownPanelNum);
            this.tabPagePanel.Controls.Add(this.buttonLoad);
            this.tabPagePanel.Controls.Add(this.buttonSave);
            resources.ApplyResources(this.tabPagePanel, "tabPagePanel");
            this.tabPagePanel.Name = "tabPagePanel";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // comboBoxPanelLoadType
            // 
            this.comboBoxPanelLoadType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPanelLoadType.FormattingEnabled = true;
            this.comboBoxPanelLoadType.Items.AddRange(new object[] {
            resources.GetString("comboBoxPanelLoadType.Items"),
            resources.GetString("comboBoxPanelLoadType.Items1"),
            resources.GetString("comboBoxPanelLoadType.Items2")});
            resources.ApplyResources(this.comboBoxPanelLoadType, "comboBoxPanelLoadType");
            this.comboBoxPanelLoadType.Name = "comboBoxPanelLoadType";
            this.toolTipReset.SetToolTip(this.comboBoxPanelLoadType, resources.GetString("comboBoxPanelLoadType.ToolTip"));
            this.comboBoxPanelLoadType.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // buttonPanelClear
            // 
            resources.ApplyResources(this.buttonPanelClear, "buttonPanelClear");
            this.buttonPanelClear.Name = "buttonPanelClear";
            this.toolTipReset.SetToolTip(this.buttonPanelClear, resources.GetString("buttonPanelClear.ToolTip"));
            this.buttonPanelClear.UseVisualStyleBackColor = true;
            this.buttonPanelClear.Click += new System.EventHandler(this.buttonPanelClear_Click);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // dataGridViewPanel
            // 
            this.dataGridViewPanel.AllowUserToAddRows = false;
            this.dataGridViewPanel.AllowUserToDeleteRows = false;
            this.dataGridViewPanel.AllowUserToResizeColumns = false;
            this.dataGridViewPanel.AllowUserToResizeRows = false;
            this.dataGridViewPanel.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            resources.ApplyResources(this.dataGridViewPanel, "dataGridViewPanel");
            this.dataGridViewPanel.MultiSelect = false;
            this.dataGridViewPanel.Name = "dataGridViewPanel";
            this.dataGridViewPanel.ReadOnly = true;
            this.dataGridViewPanel.RowHeadersVisible = false;
            this.dataGridViewPanel.RowTemplate.Height = 21;
            this.dataGridViewPanel.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewPanel.TabStop = false;
            this.dataGridViewPanel.CellMouseUp += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridViewPanel_CellMouseUp);
            this.dataGridViewPanel.KeyUp += new System.Windows.Forms.KeyEventHandler(this.dataGridViewPanel_KeyUp);
            // 
            // numericUpDownPanelNum
            // 
            resources.ApplyResources(this.numericUpDownPanelNum, "numericUpDownPanelNum");
            this.numericUpDownPanelNum.Maximum = new decimal(new int[] {
            16,
            0,
            0,
            0});
            this.numericUpDownPanelNum.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownPanelNum.Name = "numericUpDownPanelNum";
            this.numericUpDownPanelNum.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownPanelNum.ValueChanged += new System.EventHandler(this.numericUpDownPanelNum_ValueChanged);
            // 
            // buttonLoad
            // 
            resources.ApplyResources(this.buttonLoad, "buttonLoad");
            this.buttonLoad.Name = "buttonLoad";
            this.toolTipReset.SetToolTip(this.buttonLoad, resources.GetString("buttonLoad.ToolTip"));
            this.buttonLoad.UseVisualStyleBackColor = true;
            this.buttonLoad.Click += new System.EventHandler(this.buttonLoad_Click);
            // 
            // buttonSave
            // 
            resources.ApplyResources(this.buttonSave, "buttonSave");
            this.buttonSave.Name = "buttonSave";
            this.toolTipReset.SetToolTip(this.buttonSave, resources.GetString("buttonSave.ToolTip"));
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // tabPageInfo
            // 
            this.tabPageInfo.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.tabPageInfo.Controls.Add(this.groupBox3);
            this.tabPageInfo.Controls.Add(this.groupBoxInfo);
            resources.ApplyResources(this.tabPageInfo, "tabPageInfo");
            this.tabPageInfo.Name = "tabPageInfo";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.textBoxError);
            this.groupBox3.Controls.Add(this.buttonGetError);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // textBoxError
            // 
            resources.ApplyResources(this.textBoxError, "textBoxError");
            this.textBoxError.Name = "textBoxError";
            this.textBoxError.ReadOnly = true;
            // 
            // buttonGetError
            // 
            resources.ApplyResources(this.buttonGetError, "buttonGetError");
            this.buttonGetError.Name = "buttonGetError";
            this.toolTipReset.SetToolTip(this.buttonGetError, resources.GetString("buttonGetError.ToolTip"));
            this.buttonGetError.UseVisualStyleBackColor = true;
            this.buttonGetError.Click += new System.EventHandler(this.buttonGetError_Click);
            // 
            // groupBoxInfo
            // 
            this.groupBoxInfo.ContextMenuStrip = this.contextMenuStrip1;
            this.groupBoxInfo.Controls.Add(this.labelCPUVersion);
            this.groupBoxInfo.Controls.Add(this.labelMain);
            this.groupBoxInfo.Controls.Add(this.labelCalDataCH1);
            this.groupBoxInfo.Controls.Add(this.labelAdjDataCH1);
            this.groupBoxInfo.Controls.Add(this.labelCalCH1);
            this.groupBoxInfo.Controls.Add(this.labelAdjCH1);
            this.groupBoxInfo.Controls.Add(this.labelFpgaSub);
            this.groupBoxInfo.Controls.Add(this.labelFPGASubVer);
            this.groupBoxInfo.Controls.Add(this.labelFpgaMain);
            this.groupBoxInfo.Controls.Add(this.labelFPGAVer);
            resources.ApplyResources(this.groupBoxInfo, "groupBoxInfo");
            this.groupBoxInfo.Name = "groupBoxInfo";
            this.groupBoxInfo.TabStop = false;
            // 
            // labelCPUVersion
            // 
            resources.ApplyResources(this.labelCPUVersion, "labelCPUVersion");
            this.labelCPUVersion.Name = "labelCPUVersion";
            // 
            // labelMain
            // 
            resources.ApplyResources(this.labelMain, "labelMain");
            this.labelMain.Name = "labelMain";
            // 
            // labelCalDataCH1
            // 
            resources.ApplyResources(this.labelCalDataCH1, "labelCalDataCH1");
            this.labelCalDataCH1.Name = "labelCalDataCH1";
            // 
            // labelAdjDataCH1
            // 
            resources.ApplyResources(this.labelAdjDataCH1, "labelAdjDataCH1");
            this.labelAdjDataCH1.Name = "labelAdjDataCH1";
            // 
            // labelCalCH1
            // 
            resources.ApplyResources(this.labelCalCH1, "labelCalCH1");
            this.labelCalCH1.Name = "labelCalCH1";
            // 
            // labelAdjCH1
            // 
            resources.ApplyResources(this.labelAdjCH1, "labelAdjCH1");
            this.labelAdjCH1.Name = "labelAdjCH1";
            // 
            // labelFpgaSub
            // 
            resources.ApplyResources(this.labelFpgaSub, "labelFpgaSub");
            this.labelFpgaSub.Name = "labelFpgaSub";
            // 
            // labelFPGASubVer
            // 
            resources.ApplyResources(this.labelFPGASubVer, "labelFPGASubVer");
            this.labelFPGASubVer.Name = "labelFPGASubVer";
            // 
            // labelFpgaMain
            // 
            resources.ApplyResources(this.labelFpgaMain, "labelFpgaMain");
            this.labelFpgaMain.Name = "labelFpgaMain";
            // 
            // labelFPGAVer
            // 
            resources.ApplyResources(this.labelFPGAVer, "labelFPGAVer");
            this.labelFPGAVer.Name = "labelFPGAVer";
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.pictureBox_logo);
            this.splitContainer1.Panel1.Controls.Add(this.menuStrip1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.groupBoxMeasDisp);
            this.splitContainer1.Panel2.Controls.Add(this.tabControlSetting);
            this.splitContainer1.Panel2.Controls.Add(this.buttonChangeFormSize);
            this.splitContainer1.Panel2.Controls.Add(this.buttonTrigger);
            this.splitContainer1.TabStop = false;
            // 
            // Form_Main
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.Controls.Add(this.splitContainer1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.Name = "Form_Main";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_Main_FormClosing);
            this.Load += new System.EventHandler(this.Form_Main_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form_Main_KeyDown);
            this.groupBoxMeasDisp.ResumeLayout(false);
            this.groupBoxMeasDisp.PerformLayout();
            this.groupBoxDispSetting.ResumeLayout(false);
            this.groupBoxDispSetting.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownInterval)).EndInit();
            this.groupBoxMeasCH2.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.groupBoxMeasCH1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_logo)).EndInit();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.tabPageCommand.ResumeLayout(false);
            this.tabPageCommand.PerformLayout();
            this.GroupBox2.ResumeLayout(false);
            this.GroupBox2.PerformLayout();
            this.groupBoxTimeout.ResumeLayout(false);
            this.groupBoxTimeout.PerformLayout();
            this.GroupBox1.ResumeLayout(false);
            this.tabPageLog.ResumeLayout(false);
            this.tabPageLog.PerformLayout();
            this.tabPageSYS.ResumeLayout(false);
            this.groupBoxOutput.ResumeLayout(false);
            this.groupBoxOutput.PerformLayout();
            this.groupBoxBackup.ResumeLayout(false);
            this.groupBoxBackup.PerformLayout();
            this.groupBoxTime.ResumeLayout(false);
            this.groupBoxTime.PerformLayout();
            this.groupBoxReset.ResumeLayout(false);
            this.groupBoxLan.ResumeLayout(false);
            this.groupBoxLan.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPort)).EndInit();
            this.tabPageADJ.ResumeLayout(false);
            this.groupBoxCable.ResumeLayout(false);
            this.groupBoxAdj.ResumeLayout(false);
            this.tabPageMain.ResumeLayout(false);
            this.groupBoxSetting.ResumeLayout(false);
            this.groupBoxTrigSource.ResumeLayout(false);
            this.groupBoxTrigsync.ResumeLayout(false);
            this.groupBoxTrigsync.PerformLayout();
            this.groupBoxTrigSyncDelayAuto.ResumeLayout(false);
            this.groupBoxTrigSyncDelayAuto.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTrigsync)).EndInit();
            this.groupBoxCircuit.ResumeLayout(false);
            this.groupBoxCircuit.PerformLayout();
            this.groupBoxFreq.ResumeLayout(false);
            this.groupBoxFreq.PerformLayout();
            this.groupBoxVolt.ResumeLayout(false);
            this.groupBoxVolt.PerformLayout();
            this.groupBoxTrigdelay.ResumeLayout(false);
            this.groupBoxTrigdelay.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTrigdelay)).EndInit();
            this.groupBoxRange.ResumeLayout(false);
            this.groupBoxSpeed.ResumeLayout(false);
            this.groupBoxSpeed.PerformLayout();
            this.groupBoxWave.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWave)).EndInit();
            this.tabControlSetting.ResumeLayout(false);
            this.tabPagePanel.ResumeLayout(false);
            this.tabPagePanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPanelNum)).EndInit();
            this.tabPageInfo.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBoxInfo.ResumeLayout(false);
            this.groupBoxInfo.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
