/*
 * Runs the connection dialog. On load it fills the LAN address and port from saved settings, lists
 * USB ports and may run an update check. Connect configures the static Communication.Device from
 * the checked radio button, opens it, shows Form_Main modally until it closes, and then closes the
 * device. SendQueryMsg passes commands to that device, copies its reply and error text into rcvMsg
 * and errMsg, and logs both to the main form once it exists. Because intf is static, every
 * instance of this form drives the same device.
 */
using System;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using StringExtensions;

namespace IM27xxAppli
{
    public class Form_Interface : Form
    {
        /// <summary>
        /// The static device is shared by all instances, so SetInterface, connect, IfClose and the
        /// query methods all act on one connection.
        /// </summary>
        private static Communication.Device intf = new Communication.Device();
        /// <summary>
        /// rcvMsg and errMsg are overwritten on every SendQueryMsg or SendQueryMsg_all call, so
        /// read them right after the call that filled them.
        /// </summary>
        public string rcvMsg;
        public string errMsg;
        /// <summary>
        /// Nothing in this class sets this flag to true; buttonConnect_Click reads it after connect
        /// returns and clears it before retrying.
        /// </summary>
        public bool flag_connectAgain;
        Form_Main form_main;
        Form_Version form_Version;
        Form_Option form_Option;
        Form_Message form_Message;
        /// <summary>
        /// Ip "" and Port -1 are markers meaning no override; lanSettingUpdate copies only values
        /// that differ from them into the LAN controls.
        /// </summary>
        public string Ip = "";
        public decimal Port = -1;

        private COM com = new COM();

        private System.ComponentModel.IContainer components;
        internal System.Windows.Forms.Button buttonExit;
        internal System.Windows.Forms.Button buttonConnect;
        private System.Windows.Forms.GroupBox groupBox1;
        internal System.Windows.Forms.Button buttonUpdate;
        internal System.Windows.Forms.RadioButton radioButtonLAN;
        internal System.Windows.Forms.Label label3;
        internal System.Windows.Forms.Label label5;
        internal System.Windows.Forms.RadioButton radioButtonUSB;
        internal System.Windows.Forms.ComboBox comboBoxUSBport;
        private NumericUpDown numericUpDownLANPort;
        internal System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox textBoxIP;

        public Form_Interface()
        {
            CommonUtil.Initialise();

            InitializeComponent();
        }

        private void Form_Interface_Load(object sender, EventArgs e)
        {
            //Default Load
            try
            {
                // Any exception here drops into the defaults, including a saved LANPort outside
                // the control's 1 to 65535 range, which makes NumericUpDown.Value throw. In that
                // case an IP already loaded is replaced by the default too.
                Properties.Settings.Default.Reload();
                textBoxIP.Text = Properties.Settings.Default.IPAddress;
                numericUpDownLANPort.Value = Properties.Settings.Default.LANPort;
            }
            catch
            {
                textBoxIP.Text = "192.168.1.1";
                numericUpDownLANPort.Value = 23;
            }
            InitUSBPort();

            // The update runs inside Load, and the DoEvents loop keeps the UI pumping until
            // Flag_Setup goes false; Load does not finish before then.
            if (Properties.Settings.Default.VersionCheck == true)
            {
                Update update = new Update();
                update.Execution(false);
                while (update.Flag_Setup){  System.Windows.Forms.Application.DoEvents();}
                // Under Mono, an Application.Exit made while this form loads (the update's setup
                // started) closes the forms but the quit it posts to the closed form is lost, so
                // the message loop runs on with no window; as on Windows, the program ends here.
                if (IsDisposed) Environment.Exit(0);
            }
        }

        /// <summary>
        /// A null port array forces LAN and disables the USB controls. A non-null array is assumed
        /// to hold at least one name, since SelectedIndex = 0 needs an item. Enabling USB again
        /// does not re-check its radio button.
        /// </summary>
        private void InitUSBPort()
        {
            // USBポート名を取得する
            string[] port = com.GetDeviceNames_Vendor("108F"); 
            int i = 0;

            // 表示ボックスをクリアする
            comboBoxUSBport.Items.Clear();

            // USBポートが見つからない場合
            if (port == null)
            {
                radioButtonLAN.Checked = true;
                radioButtonUSB.Enabled = false;
                comboBoxUSBport.Enabled = false;
                return;
            }

            // 表示ボックスにポート名を表示する
            for (i = 0; i <= port.Length - 1; i += 1)
            {
                comboBoxUSBport.Items.Add(port[i]);
            }

            // ポート名の表示位置を設定する
            comboBoxUSBport.SelectedIndex = 0;

            radioButtonUSB.Enabled = true;
            comboBoxUSBport.Enabled = true;
        }

        /// <summary>
        /// A command counts as a query if it contains any '?'. For example, "*IDN?" logs "&lt;&lt;
        /// *IDN?" followed by "&gt;&gt; " plus the reply, or the error on failure. A command with
        /// no '?' clears rcvMsg and logs only a failure. With log false, rcvMsg keeps the device
        /// buffer even for non-queries. While form_main is null, before connect creates it, nothing
        /// is logged.
        /// </summary>
        public bool SendQueryMsg(string strMsg, long timeout = Communication.Communication.DEF_TIMEOUT, bool check = true, bool log = true, bool opc = false)
        {
            Regex g = new Regex(@"[?]");
            bool ret = false;

            ret = intf.SendQueryMsg(strMsg, timeout, check, opc);

            rcvMsg = intf.ReceiveBuf;
            errMsg = intf.ErrorMsg;

            if (log)
            {
                if (form_main != null) form_main.OutputLog_Invoke("<< " + strMsg);
                if (g.IsMatch(strMsg))
                {   // 問合せの場合
                    if (ret)
                    {
                        if (form_main != null) form_main.OutputLog_Invoke(">> " + rcvMsg);
                    }
                    else
                    {
                        if (form_main != null) form_main.OutputLog_Invoke(">> " + errMsg);
                    }
                }
                else
                {
                    // 照会以外は
                    rcvMsg = "";
                    if (!ret)
                    {
                        if (form_main != null) form_main.OutputLog_Invoke(">> " + errMsg);
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Unlike SendQueryMsg, this writes nothing to the log and always passes true as the fourth
        /// argument to the device.
        /// </summary>
        public bool SendQueryMsg_all(string strMsg, int sampNum, long timeout = Communication.Communication.DEF_TIMEOUT, bool log = true)
        {
            bool ret = false;
            ret = intf.SendQueryMsg_all(strMsg, sampNum, timeout, true);
            rcvMsg = intf.ReceiveBuf;
            errMsg = intf.ErrorMsg;
            return ret;
        }

        /// <summary>
        /// The second call overwrites ret, so the result reflects only SetLAN or SetUSB. If neither
        /// radio button is checked, it returns false without touching the device.
        /// </summary>
        public bool SetInterface()
        {
            bool ret = false;
            if (radioButtonLAN.Checked)
            {
                ret = intf.SelectInterface(Communication.COMMTYPE.LAN);
                ret = intf.SetLAN(textBoxIP.Text,numericUpDownLANPort.Value.ValueToString("G"));
            }
            else if (radioButtonUSB.Checked)
            {
                ret = intf.SelectInterface(Communication.COMMTYPE.USB);
                ret = intf.SetUSB(com.GetPortNumber(comboBoxUSBport.Text));
            }
            return ret;
        }

        /// <summary>
        /// These getters pass the shared device's identification fields straight through.
        /// </summary>
        public Communication.MODEL GetIDModel()
        {
            return intf.ModelName;
        }
        public string GetVersion()
        {
            return intf.ModelVersion;
        }

        public string GetSerial()
        {
            return intf.ModelSerial;
        }

        public string GetIDModelStr()
        {
            return intf.ModelNameStr;
        }

        public Communication.COMMTYPE GetCommtype()
        {
            return intf.SelectedCommtype;
        }

        /// <summary>
        /// The address is saved only for LAN and only after the open succeeds. EndConnect runs once
        /// on every path, and on success it runs after Form_Main is built so the connecting message
        /// stays up while the main form is created. ShowDialog blocks until the main form closes,
        /// and only then is the device closed.
        /// </summary>
        public void connect()
        {
            if (SetInterface())
            {
                if (intf.OpenInterface())
                {
                    if (radioButtonLAN.Checked == true)
                    {
                        Properties.Settings.Default.IPAddress = textBoxIP.Text;
                        Properties.Settings.Default.LANPort = numericUpDownLANPort.Value;
                        Properties.Settings.Default.Save();
                    }

                    this.Visible = false;
                    form_main = new Form_Main();

                    EndConnect();

                    form_main.ShowDialog();
                    form_main.Dispose();
                    this.Visible = true;

                    if (!intf.CloseInterface())
                    {
                        MessageBox.Show(Properties.Resources.CloseErr);
                    }
                }
                else
                {
                    EndConnect();
                    MessageBox.Show(Properties.Resources.OpenErr + "\r\n" + intf.ErrorMsg);
                }
            }
            else
            {
                EndConnect();
                MessageBox.Show(Properties.Resources.ParaErr);
            }
        }

        public void ReceiveCancel()
        {
            intf.ReceiveCancel();
        }

        /// <summary>
        /// Unlike connect, this ignores the result of CloseInterface.
        /// </summary>
        public void IfClose()
        {
            intf.CloseInterface();
        }

        private void lanSettingUpdate()
        {
            if (Ip != "")
            {
                textBoxIP.Text = Ip;
            }
            if (Port != -1)
            {
                numericUpDownLANPort.Value = Port;
            }
        }

        /// <summary>
        /// Controls are disabled and the message box is shown non-modally and refreshed so it
        /// paints before connect blocks the UI thread. Before retrying, FormEnable(true) must run
        /// because PerformClick raises Click only on an enabled button. For LAN, the thread sleeps
        /// 1000 ms before the retry.
        /// </summary>
        private void buttonConnect_Click(object sender, EventArgs e)
        {
            FormEnable(false);
            form_Message = new Form_Message();
            form_Message.StartPosition = FormStartPosition.CenterParent;
            form_Message.labelMsg.Text = Properties.Resources.Connecting;
            form_Message.Width = 180;
            form_Message.Show(this);
            form_Message.Refresh();

            connect();

            lanSettingUpdate();

            // The main screen can ask for a reconnect through flag_connectAgain; the flag is
            // cleared first so the retried click does not loop forever.
            if (flag_connectAgain)
            {
                flag_connectAgain = false;
                if (radioButtonLAN.Checked == true)
                {
                    Thread.Sleep(1000);
                }
                FormEnable(true);
                buttonConnect.PerformClick();
            }
            else
            {
                FormEnable(true);
            }
        }

        private void buttonExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void buttonUpdate_Click(object sender, EventArgs e)
        {
            InitUSBPort();
        }

        /// <summary>
        /// The message form is disposed but the field is not cleared, so later calls dispose the
        /// same instance again.
        /// </summary>
        public void EndConnect()
        {
            if (form_Message != null)
            {
                form_Message.Dispose();
            }
        }

        /// <summary>
        /// This form is hidden while the version dialog is open and shown again when it closes.
        /// </summary>
        private void versionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Visible = false;
            form_Version = new Form_Version();
            form_Version.ShowDialog(this);
            form_Version.Dispose();
            this.Visible = true;
        }

        /// <summary>
        /// After the option dialog closes, the whole application restarts, so this form is never
        /// made visible again.
        /// </summary>
        private void optionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Visible = false;
            form_Option = new Form_Option();
            form_Option.ShowDialog(this);
            form_Option.Dispose();

            System.Windows.Forms.Application.Restart();
        }

        private MenuStrip menuStrip1;

        /// <summary>
        /// The manual is always opened for MODEL.IM2706, whatever device is connected.
        /// </summary>
        private void pDFManualToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CommonUtil.OpenManual(Communication.MODEL.IM2706);
        }


        /// <summary>
        /// buttonUpdate sits inside groupBox1, so it is disabled along with the group.
        /// </summary>
        private void FormEnable(bool enable)
        {
            groupBox1.Enabled = enable;
            buttonConnect.Enabled = enable;
            buttonExit.Enabled = enable;
            menuStrip1.Enabled = enable;
        }

        private ToolStripMenuItem helpToolStripMenuItem;
        private ToolStripMenuItem versionToolStripMenuItem;
        private ToolStripMenuItem toolToolStripMenuItem;
        private ToolStripMenuItem optionToolStripMenuItem;
        private ToolStripMenuItem pDFManualToolStripMenuItem;
        private PictureBox pictureBox_logo;
        private SplitContainer splitContainer1;

        /// <summary>
        /// Disposes the designer's component container before the base form cleans up its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード 

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Interface));
            this.buttonExit = new System.Windows.Forms.Button();
            this.buttonConnect = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.buttonUpdate = new System.Windows.Forms.Button();
            this.radioButtonLAN = new System.Windows.Forms.RadioButton();
            this.label3 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.radioButtonUSB = new System.Windows.Forms.RadioButton();
            this.comboBoxUSBport = new System.Windows.Forms.ComboBox();
            this.numericUpDownLANPort = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.textBoxIP = new System.Windows.Forms.TextBox();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.toolToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.versionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pDFManualToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pictureBox_logo = new System.Windows.Forms.PictureBox();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLANPort)).BeginInit();
            this.menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_logo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonExit
            // 
            resources.ApplyResources(this.buttonExit, "buttonExit");
            this.buttonExit.Name = "buttonExit";
            this.buttonExit.UseVisualStyleBackColor = true;
            this.buttonExit.Click += new System.EventHandler(this.buttonExit_Click);
            // 
            // buttonConnect
            // 
            resources.ApplyResources(this.buttonConnect, "buttonConnect");
            this.buttonConnect.Name = "buttonConnect";
            this.buttonConnect.UseVisualStyleBackColor = true;
            this.buttonConnect.Click += new System.EventHandler(this.buttonConnect_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.groupBox1.Controls.Add(this.buttonUpdate);
            this.groupBox1.Controls.Add(this.radioButtonLAN);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.radioButtonUSB);
            this.groupBox1.Controls.Add(this.comboBoxUSBport);
            this.groupBox1.Controls.Add(this.numericUpDownLANPort);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.textBoxIP);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // buttonUpdate
            // 
            resources.ApplyResources(this.buttonUpdate, "buttonUpdate");
            this.buttonUpdate.Name = "buttonUpdate";
            this.buttonUpdate.UseVisualStyleBackColor = true;
            this.buttonUpdate.Click += new System.EventHandler(this.buttonUpdate_Click);
            // 
            // radioButtonLAN
            // 
            resources.ApplyResources(this.radioButtonLAN, "radioButtonLAN");
            this.radioButtonLAN.Name = "radioButtonLAN";
            this.radioButtonLAN.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // radioButtonUSB
            // 
            resources.ApplyResources(this.radioButtonUSB, "radioButtonUSB");
            this.radioButtonUSB.Checked = true;
            this.radioButtonUSB.Name = "radioButtonUSB";
            this.radioButtonUSB.TabStop = true;
            this.radioButtonUSB.UseVisualStyleBackColor = true;
            // 
            // comboBoxUSBport
            // 
            this.comboBoxUSBport.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxUSBport.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxUSBport, "comboBoxUSBport");
            this.comboBoxUSBport.Name = "comboBoxUSBport";
            // 
            // numericUpDownLANPort
            // 
            resources.ApplyResources(this.numericUpDownLANPort, "numericUpDownLANPort");
            this.numericUpDownLANPort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDownLANPort.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownLANPort.Name = "numericUpDownLANPort";
            this.numericUpDownLANPort.Value = new decimal(new int[] {
            23,
            0,
            0,
            0});
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // textBoxIP
            // 
            resources.ApplyResources(this.textBoxIP, "textBoxIP");
            this.textBoxIP.Name = "textBoxIP";
            // 
            // menuStrip1
            // 
            this.menuStrip1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(62)))), ((int)(((byte)(96)))), ((int)(((byte)(175)))));
            resources.ApplyResources(this.menuStrip1, "menuStrip1");
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Name = "menuStrip1";
            // 
            // toolToolStripMenuItem
            // 
            this.toolToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.optionToolStripMenuItem});
            this.toolToolStripMenuItem.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.toolToolStripMenuItem.Name = "toolToolStripMenuItem";
            resources.ApplyResources(this.toolToolStripMenuItem, "toolToolStripMenuItem");
            // 
            // optionToolStripMenuItem
            // 
            this.optionToolStripMenuItem.Name = "optionToolStripMenuItem";
            resources.ApplyResources(this.optionToolStripMenuItem, "optionToolStripMenuItem");
            this.optionToolStripMenuItem.Click += new System.EventHandler(this.optionToolStripMenuItem_Click);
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
            // pictureBox_logo
            // 
            this.pictureBox_logo.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.pictureBox_logo, "pictureBox_logo");
            this.pictureBox_logo.Image = global::IM27xxAppli.Properties.Resources.BRILAVEL_logo_bl_n_cut;
            this.pictureBox_logo.Name = "pictureBox_logo";
            this.pictureBox_logo.TabStop = false;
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
            this.splitContainer1.Panel2.Controls.Add(this.buttonExit);
            this.splitContainer1.Panel2.Controls.Add(this.buttonConnect);
            this.splitContainer1.Panel2.Controls.Add(this.groupBox1);
            this.splitContainer1.TabStop = false;
            // 
            // Form_Interface
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.Controls.Add(this.splitContainer1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_Interface";
            this.Load += new System.EventHandler(this.Form_Interface_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLANPort)).EndInit();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_logo)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
