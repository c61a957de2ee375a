/*
 * Builds and drives the main window of a two-channel measuring application. The constructor
 * creates the per-channel measurement display and adjustment user controls and places them in
 * panels. Form_Main_Load restores saved GUI values, asks Program.form_intf which model is
 * connected, adapts lists and limits to that model, then creates the matching Setting object and
 * syncs the device before the first drawing. Other threads reach the UI through the *_Invoke
 * wrappers, and MeasurementDrawing formats strings from MeasDataGetSet for the
 * UserControlMeasDisplay controls. Read, Fetch, moni and GetDebugParameter wrap Command calls and
 * report success as a bool. The sync and drawing methods use setting, so they need Load to have
 * created it first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace IM27xxAppli
{
    public partial class Form_Main : Form
    {
        #region 変数定義
        /// <summary>
        /// Cleared by MeasurementDrawingEnd when a drawing cycle finishes.
        /// </summary>
        bool flag_MeasValueUpdate = false;

        bool flag_AdjSuccess = false;
        bool flag_CableJudgeNg = false;

        bool flag_DuringMeasChangeSetting = false;
        bool flag_Full = true;

        /// <summary>
        /// Starts true and is read and written from outside through Setflag_SettingChange and
        /// Getflag_SettingChange.
        /// </summary>
        bool flag_SettingChange = true;
        bool flag_SettingChange_Wave = true;
        bool flag_SettingChange_Circuit = true;

        //表示設定系
        Form_Version form_Version;
        Form_Command form_comm;
        /// <summary>
        /// Built in the constructor with this form passed in.
        /// </summary>
        Timer timer;

        /// <summary>
        /// Set to CH.BOTH in Load for every accepted model. MeasurementDrawing uses it to choose
        /// between drawing both channels or one, and it is passed to setting for initialisation,
        /// sync and restore.
        /// </summary>
        public CH EnableCH;
        /// <summary>
        /// Filled in Load by casting comboBoxTriggertype.SelectedIndex, so the combo's item order
        /// has to match the TRIG enum order.
        /// </summary>
        TRIG trig = TRIG.INT;

        //可変機能
        internal Setting setting;//モデル毎の設定変数を継承させる
        internal Form_Debug debugForm;  // the debug window this screen opened, while it is open
        ADJUSTMODEDISP adjustModeDisp; //検出／オプション
        ADJUSTMODE adjustMode;         //OPEN/SHORT/LOAD

        Control selectedControl;

        /// <summary>
        /// Both widths are only defaults here; Load overwrites them with the designer sizes once
        /// the form has been laid out.
        /// </summary>
        int mainFormWidth = 1140;
        int groupBoxMeasDispWidth = 630;

        int DispMeas;

        /// <summary>
        /// Filled in Load, with the lower-value button at index 0; the speed array holds FAST, MED,
        /// SLOW, MANUAL in that order.
        /// </summary>
        RadioButton[] radioButton_FREQ;
        RadioButton[] radioButton_CIRCUIT;
        RadioButton[] radioButton_SPEED;
        RadioButton[] radioButton_VOLT;

        /// <summary>
        /// DispInit passes these adjustment-point labels to the OPEN and SHORT controls: the
        /// two-entry list goes to the first model checked and the four-entry list to the others.
        /// Both models get the same voltage list.
        /// </summary>
        private readonly string[] ListADJ_Freq_120Hz = { "120Hz", "1KHz" };
        private readonly string[] ListADJ_Freq_1MHz = { "1kHz (500mV)", "1MHz (500mV)", "1kHz (1V)", "1MHz (1V)" };
        private readonly string[] ListADJ_Volt = { "500mV" };

        private readonly List<string> ListFREQ_command = new List<string>
        {
            "120-0.5",
            "120-1.0",
            "1000-0.5",
            "1000-1.0"
        };

        /// <summary>
        /// Indexed by (int)ch in MeasurementDrawing2, so CH.CH1 and CH.CH2 must cast to 0 and 1. A
        /// CH.BOTH value must never reach that index.
        /// </summary>
        UserControlMeasDisplay[] measDisplay;
        public UserControlMeasDisplay ctrl_AC_CH1;
        public UserControlMeasDisplay ctrl_AC_CH2;

        /// <summary>
        /// Jagged array built in Load: the first index picks the channel, the second picks OPEN (0)
        /// or SHORT (1).
        /// </summary>
        UserControlAdjust[][] adjustDisplay;
        UserControlAdjustLoad[] adjustDisplay_Load;
        UserControlAdjust[] adjustDisplay_CH1;
        UserControlAdjust[] adjustDisplay_CH2;
        public UserControlAdjust ctrl_OPEN_CH1;
        public UserControlAdjust ctrl_OPEN_CH2;
        public UserControlAdjust ctrl_SHORT_CH1;
        public UserControlAdjust ctrl_SHORT_CH2;
        public UserControlAdjustLoad ctrl_LOAD_CH1;
        public UserControlAdjustLoad ctrl_LOAD_CH2;
        public UserControlContactCheck ctrl_CCheck;
        public UserControlFreqShift ctrl_FShift;

        const string NoData_str = "NO DATA";

        #region コントロール
        private IContainer components;
        private Button buttonChangeFormSize;
        private GroupBox groupBoxMeasDisp;
        private Label labelCommunicationTime;
        private Label label13;
        private NumericUpDown numericUpDownInterval;
        private Label label14;
        private Label label15;
        private RadioButton radioButtonDisplayUpdate_ON;
        private GroupBox groupBoxMeasCH2;
        private GroupBox groupBoxMeasCH1;
        private ComboBox comboBoxTriggertype;
        private Label label3;
        public ComboBox comboBoxMeasFormat;
        private Label label53;
        private Panel panelMeasDisplay_CH1;
        private Panel panelMeasDisplay_CH2;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem helpToolStripMenuItem;
        private ToolStripMenuItem versionToolStripMenuItem;
        public Button buttonTrigger;
        public GroupBox groupBoxDispSetting;
        public RadioButton radioButtonDisplayUpdate_OFF;
        private TabPage tabPageCommand;
        private GroupBox groupBoxTimeout;
        private RadioButton radioButtonTimeout_30s;
        private RadioButton radioButtonTimeout_10s;
        private RadioButton radioButtonTimeout_1s;
        internal GroupBox GroupBox2;
        internal Button buttonClearComm;
        internal TextBox textBoxComLog;
        internal GroupBox GroupBox1;
        internal Button buttonSend;
        internal ComboBox comboBoxCOMM;
        private TabPage tabPageLog;
        private Button buttonClear;
        private Label label1;
        private TabPage tabPageSYS;
        private GroupBox groupBoxTime;
        private Button buttonTimeRead;
        private TextBox textBoxTime;
        private TextBox textBoxTimeSet;
        private RadioButton radioButtonTimeSelf;
        private RadioButton radioButtonTimeNow;
        private TextBox textBoxDate;
        private Button buttonTimeWrite;
        private GroupBox groupBoxReset;
        private Button buttonResetSystem;
        private Button buttonResetNormal;
        private GroupBox groupBoxLan;
        private Button buttonSet;
        private Label label11;
        private Label labelMAC;
        private TextBox textBoxGateway;
        private Label label24;
        private NumericUpDown numericUpDownPort;
        private TextBox textBoxSubnetmask;
        private Label label25;
        private Label label23;
        private TextBox textBoxIPaddress;
        private Label label22;
        private TabPage tabPageADJ;
        private TabPage tabPageMain;
        private GroupBox groupBoxRange;
        private GroupBox groupBoxTrigsync;
        private RadioButton radioButtonTrigsyncOFF;
        private NumericUpDown numericUpDownTrigsync;
        public RadioButton radioButtonTrigsyncON;
        private GroupBox groupBoxTrigdelay;
        private Label label5;
        private RadioButton radioButtonTrigdelayOFF;
        private NumericUpDown numericUpDownTrigdelay;
        private RadioButton radioButtonTrigdelayON;
        private GroupBox groupBoxSpeed;
        private GroupBox groupBoxWave;
        private NumericUpDown numericUpDownWave;
        private RadioButton radioButtonSpeedSLOW;
        private RadioButton radioButtonSpeedFAST;
        private RadioButton radioButtonSpeedMANUAL;
        private RadioButton radioButtonSpeedMED;
        public TabControl tabControlSetting;
        private ListBox listBoxADJType;
        private GroupBox groupBoxAdj;
        private Panel panelAdjust;
        private GroupBox groupBoxVolt;
        private RadioButton radioButtonVolt1V;
        private RadioButton radioButtonVolt05V;
        public ComboBox comboBoxRange;
        private ToolStripMenuItem pDFManualToolStripMenuItem;
        private ToolStripMenuItem toolToolStripMenuItem;
        private ToolStripMenuItem commandTestToolStripMenuItem;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem copyToolStripMenuItem;
        private GroupBox groupBoxSetting;
        private GroupBox groupBoxFreq;
        private RadioButton radioButtonFreqHigh;
        private RadioButton radioButtonFreqLow;
        private GroupBox groupBoxCircuit;
        private CheckBox checkBoxCIRCUIT_AUTO;
        private RadioButton radioButtonCircuitPAR;
        private RadioButton radioButtonCircuitSER;
        private TabPage tabPageInfo;
        private GroupBox groupBoxInfo;
        private Label labelCPUVersion;
        private Label labelMain;
        private Label labelCalDataCH1;
        private Label labelAdjDataCH1;
        private Label labelCalCH1;
        private Label labelAdjCH1;
        private Label labelFpgaSub;
        public Label labelFPGASubVer;
        private Label labelFpgaMain;
        public Label labelFPGAVer;
        private Label labelMeasTypeDX;
        private Label labelMeasTypeCR;
        private TabPage tabPagePanel;
        private GroupBox groupBoxTrigSource;
        private ComboBox comboBoxTrigSource;
        private Label label2;
        private DataGridView dataGridViewPanel;
        private NumericUpDown numericUpDownPanelNum;
        private Button buttonLoad;
        private Button buttonSave;
        private Button buttonPanelClear;
        private Label label6;
        private ComboBox comboBoxPanelLoadType;
        private Button buttonSysReset;
        private GroupBox groupBoxBackup;
        private RadioButton radioButtonBackupOFF;
        private RadioButton radioButtonBackupON;
        private Button buttonFull;
        private Label labelTrigDelayTime;
        private Label label4;
        private ToolTip toolTipReset;
        private GroupBox groupBox3;
        private TextBox textBoxError;
        private Button buttonGetError;
        private GroupBox groupBoxTrigSyncDelayAuto;
        private RadioButton radioButtonTrigSyncDelayAutoOFF;
        private RadioButton radioButtonTrigSyncDelayAutoON;
        private Label labelTotalTrigDelayTime;
        private Label label7;
        private Label labelTotalTrigDelayTime_s;
        private Label label8;
        private GroupBox groupBoxCable;
        private Panel panelSettingControl;
        public ComboBox comboBoxCable;
        private GroupBox groupBoxOutput;
        private RadioButton radioButtonOutputOFF;
        private RadioButton radioButtonOutputON;
        private PictureBox pictureBox_logo;
        private SplitContainer splitContainer1;
        private RichTextBox richTextBoxSendLog;
        private Label label_Trigsync;
        private Label label9;
        public ToolStripMenuItem debugWindowToolStripMenuItem;
        private ToolStripMenuItem measureStateIconToolStripMenuItem;
        #endregion


        #region //データ関連
        /// <summary>
        /// Passed on every CmdRead and CmdFetch request.
        /// </summary>
        public MEASVALIDMODE measValidMode = MEASVALIDMODE.MEASONLY;
        #endregion

        /// <summary>
        /// Starts at the external source, so Read waits with no time limit until this index is
        /// changed.
        /// </summary>
        public int comboBoxTrigSourceSelectIndex=(int)TRIGSOURCE.EXT;

        // As on Windows, the form takes focus only once it is shown: under Mono it can while it
        // still loads, and the handlers below would then send what the start-up read-back sets.
        private bool shown;
        /// <summary>
        /// Because of `new`, this version only applies to code that reaches CanFocus through a
        /// Form_Main reference. Calls made through a Control or Form reference still get the base
        /// property.
        /// </summary>
        private new bool CanFocus { get { return shown && base.CanFocus; } }
        /// <summary>
        /// Display type sent with the channel-1 read and fetch requests.
        /// </summary>
        private DISPTYPE dispTypeCH1 = DISPTYPE.C_D;


        #endregion
        public Form_Main()
        {
            InitializeComponent();
            // Registered before any handler can run, so shown turns true on the first Shown event
            // and CanFocus opens from then on.
            this.Shown += (sender, e) => shown = true;
            // Under Mono the log keeps the colour of its lines only once its handle exists.
            _ = richTextBoxSendLog.Handle;

            timer = new Timer(this);

            ctrl_AC_CH1 = new UserControlMeasDisplay(this);
            ctrl_AC_CH2 = new UserControlMeasDisplay(this);

            // Each display learns its channel before it is placed in its panel.
            ctrl_AC_CH1.Init(CH.CH1);
            ctrl_AC_CH2.Init(CH.CH2);

            panelMeasDisplay_CH1.Controls.Add(ctrl_AC_CH1);
            panelMeasDisplay_CH2.Controls.Add(ctrl_AC_CH2);

            ctrl_CCheck = new UserControlContactCheck(this);
            ctrl_FShift = new UserControlFreqShift(this);

            ctrl_OPEN_CH1 = new UserControlAdjust(this);
            ctrl_OPEN_CH2 = new UserControlAdjust(this);
            ctrl_SHORT_CH1 = new UserControlAdjust(this);
            ctrl_SHORT_CH2 = new UserControlAdjust(this);
            ctrl_LOAD_CH1 = new UserControlAdjustLoad(this);
            ctrl_LOAD_CH2 = new UserControlAdjustLoad(this);


            // OPEN and SHORT controls get their channel and mode here. The load controls only take
            // a channel.
            ctrl_OPEN_CH1.SetInit(CH.CH1, ADJUSTMODE.OPEN);
            ctrl_OPEN_CH2.SetInit(CH.CH2, ADJUSTMODE.OPEN);
            ctrl_SHORT_CH1.SetInit(CH.CH1, ADJUSTMODE.SHORT);
            ctrl_SHORT_CH2.SetInit(CH.CH2, ADJUSTMODE.SHORT);
            ctrl_LOAD_CH1.SetInit(CH.CH1);
            ctrl_LOAD_CH2.SetInit(CH.CH2);


            // All six adjustment controls share panelAdjust; this code does not decide which one
            // is in front.
            panelAdjust.Controls.Add(ctrl_OPEN_CH1);
            panelAdjust.Controls.Add(ctrl_SHORT_CH1);
            panelAdjust.Controls.Add(ctrl_OPEN_CH2);
            panelAdjust.Controls.Add(ctrl_SHORT_CH2);
            panelAdjust.Controls.Add(ctrl_LOAD_CH1);
            panelAdjust.Controls.Add(ctrl_LOAD_CH2);

        }

        private void Form_Main_Load(object sender, EventArgs e)
        {
            // Read in Load rather than the constructor so that the sizes reflect the form after it
            // has been laid out.
            mainFormWidth = this.Width;
            groupBoxMeasDispWidth = groupBoxMeasDisp.Width;

            // The lookup arrays are built here from the controls created in the constructor;
            // MeasurementDrawing2 and the adjustment code index into them.
            measDisplay = new UserControlMeasDisplay[2] { ctrl_AC_CH1, ctrl_AC_CH2 };
            adjustDisplay_CH1 = new UserControlAdjust[2] { ctrl_OPEN_CH1, ctrl_SHORT_CH1 };
            adjustDisplay_CH2 = new UserControlAdjust[2] { ctrl_OPEN_CH2, ctrl_SHORT_CH2 };
            adjustDisplay = new UserControlAdjust[2][] { adjustDisplay_CH1, adjustDisplay_CH2 };
            adjustDisplay_Load = new UserControlAdjustLoad[2] { ctrl_LOAD_CH1, ctrl_LOAD_CH2 };

            radioButton_FREQ = new RadioButton[2] { radioButtonFreqLow, radioButtonFreqHigh };
            radioButton_CIRCUIT = new RadioButton[2] { radioButtonCircuitSER, radioButtonCircuitPAR };
            radioButton_SPEED = new RadioButton[4] { radioButtonSpeedFAST, radioButtonSpeedMED, radioButtonSpeedSLOW, radioButtonSpeedMANUAL };
            radioButton_VOLT = new RadioButton[2] { radioButtonVolt05V, radioButtonVolt1V };

            #region 前回サンプリングタイムを反映
            // Any exception while reloading or assigning a saved value sends all four values to
            // the defaults. For example, a saved combo index past the item count, or an interval
            // outside the NumericUpDown range, would throw here.
            try
            {
                Properties.Settings.Default.Reload();//設定値を再読み込み
                //一部設定値をGUIに反映
                numericUpDownInterval.Value = Properties.Settings.Default.Updateinterval;
                comboBoxTriggertype.SelectedIndex = Properties.Settings.Default.comboBoxTriggertype;
                comboBoxMeasFormat.SelectedIndex = Properties.Settings.Default.comboBoxMeasFormat;
                measureStateIconToolStripMenuItem.Checked = Properties.Settings.Default.showMeasStateIcon;
            }
            catch
            {
                // Fallback values: an interval of 500, the first item of each combo, and the state
                // icon turned off.
                numericUpDownInterval.Value = 500;
                comboBoxTriggertype.SelectedIndex = 0;
                comboBoxMeasFormat.SelectedIndex = 0;
                measureStateIconToolStripMenuItem.Checked = false;
            }
            //GUIの操作値を、内部変数に格納
            listBoxADJType.SelectedIndex = 0;
            // Taken after the try/catch so that it follows whichever index was actually applied.
            trig = (TRIG)comboBoxTriggertype.SelectedIndex;
            #endregion

            initPanel();

            Communication.MODEL idMode;
            // Only three model values are accepted; any other value shows a compatibility message
            // and closes the form.
            idMode = Program.form_intf.GetIDModel();
            if ((idMode == Communication.MODEL.IM2704) ||
                (idMode == Communication.MODEL.IM2706) ||
                (idMode == Communication.MODEL.XE493))
            {
                // A version string of exactly "V0.00" is treated as boot mode. The form warns and
                // closes, and the return skips all remaining setup, so setting stays null.
                if (Program.form_intf.GetVersion() == "V0.00")
                {
                    string message = string.Format(Properties.Resources.WarningVersionUpgrade, Program.form_intf.GetIDModelStr());
                    MessageBox.Show(Properties.Resources.WarningBootmode + "\n" + message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    this.Close();
                    return;
                }

                EnableCH = CH.BOTH;

                string strVersion;
                // The same out variable is reused for the main and sub versions; each label gets
                // whatever text the call returns.
                Command.GetFPGAVersion(out strVersion, "MAIN");
                labelFPGAVer.Text = strVersion;

                Command.GetFPGAVersion(out strVersion, "SUB");
                labelFPGASubVer.Text = strVersion;

                // Init and DispInit run before setting exists, because they only touch controls.
                Init(idMode);

                DispInit(idMode);
                ctrl_OPEN_CH1.SetModel(idMode);
                ctrl_OPEN_CH2.SetModel(idMode);
                ctrl_SHORT_CH1.SetModel(idMode);
                ctrl_SHORT_CH2.SetModel(idMode);
                ctrl_LOAD_CH1.SetModel(idMode);
                ctrl_LOAD_CH2.SetModel(idMode);

                // Only the first model value gets SettingIM2704; both other accepted values fall
                // through to SettingIM2706.
                if (idMode == Communication.MODEL.IM2704)
                {
                    setting = new SettingIM2704(this, idMode);
                }
                else
                {
                    setting = new SettingIM2706(this, idMode);
                }
                // Order matters: the measurement settings are initialised, then everything is
                // synced for the enabled channels, and only then is the current data drawn.
                setting.InitMeasSetting(EnableCH);
                setting.SyncStart(SYNCTYPE.ALL, EnableCH, ADJUSTMODE.OPEN);
                MeasurementDrawing();

                string strYear, strMonth, strDay;
                // The label changes only when the call succeeds; otherwise it keeps its designer
                // text. The year comes back as two digits, and "20" is put in front of it, so yy
                // becomes 20yy.
                if (Command.GetAdjTime(out strYear, out strMonth, out strDay, CH.CH1) == true)
                {
                    labelAdjDataCH1.Text = "20" + strYear + "/" + strMonth + "/" + strDay;
                }

                if (Command.GetCalTime(out strYear, out strMonth, out strDay, CH.CH1) == true)
                {
                    labelCalDataCH1.Text = "20" + strYear + "/" + strMonth + "/" + strDay;
                }

                labelCPUVersion.Text = Program.form_intf.GetSerial() + " / " + Program.form_intf.GetVersion();

                //IM2704の一部バージョンではOUTPUT制御ができないため非表示
                if (idMode == Communication.MODEL.IM2704 && (string.Compare(Program.form_intf.GetVersion(), "V1.01a") < 0))
                {
                    groupBoxOutput.Visible = false;
                    ctrl_AC_CH1.CheckModeLabelUpdate(0);
                    ctrl_AC_CH2.CheckModeLabelUpdate(0);
                }
            }
            else
            {
                // Reached for any model outside the three accepted values; Close is called without
                // a return, but no code follows.
                MessageBox.Show(Properties.Resources.CommErr + "\n" + Properties.Resources.CompatibleDevice + "\n" + "IM2704" + "\n" + "IM2706");
                this.Close();
            }
        }

        /// <summary>
        /// The model argument is ignored: the command tab is removed for every model.
        /// </summary>
        public void Init(Communication.MODEL model)
        {
            tabControlSetting.TabPages.Remove(tabPageCommand);
        }

        /// <summary>
        /// Fills the range combo and sets the model-specific labels, state type, trigger-sync
        /// maximum, adjustment points and extra setting control. The first model value takes the if
        /// branch and every other model takes the else branch.
        /// </summary>
        public void DispInit(Communication.MODEL model)
        {
            comboBoxRange.Items.Clear();
            List<string> RANGE_STR = new List<string>();
            if (model == Communication.MODEL.IM2704)
            {
                RANGE_STR.AddRange(ComParamStrIM2704.RANGE_STR);
                radioButtonFreqLow.Text = "120Hz";
                radioButtonFreqHigh.Text = "1kHz";
                ctrl_AC_CH1.SetDispStateType(STATETYPE.IM2704);
                ctrl_AC_CH2.SetDispStateType(STATETYPE.IM2704);
                groupBoxCable.Visible = false;
                // The trigger-sync upper limit is 3600 for the first model and 10000 for the
                // others.
                numericUpDownTrigsync.Maximum = 3600;
                ctrl_OPEN_CH1.InsertADJPoint(ListADJ_Freq_120Hz, ListADJ_Volt);
                ctrl_OPEN_CH2.InsertADJPoint(ListADJ_Freq_120Hz, ListADJ_Volt);
                ctrl_SHORT_CH1.InsertADJPoint(ListADJ_Freq_120Hz, ListADJ_Volt);
                ctrl_SHORT_CH2.InsertADJPoint(ListADJ_Freq_120Hz, ListADJ_Volt);
                // The first model gets the contact-check control in panelSettingControl, and the
                // others get the frequency-shift control instead.
                panelSettingControl.Controls.Add(ctrl_CCheck);

            }
            else
            {
                RANGE_STR.AddRange(ComParamStrIM2706.RANGE_STR);
                radioButtonFreqLow.Text = "1kHz";
                radioButtonFreqHigh.Text = "1MHz";
                ctrl_AC_CH1.SetDispStateType(STATETYPE.IM2706);
                ctrl_AC_CH2.SetDispStateType(STATETYPE.IM2706);

                groupBoxCable.Visible = true;
                numericUpDownTrigsync.Maximum = 10000;
                ctrl_OPEN_CH1.InsertADJPoint(ListADJ_Freq_1MHz, ListADJ_Volt);
                ctrl_OPEN_CH2.InsertADJPoint(ListADJ_Freq_1MHz, ListADJ_Volt);
                ctrl_SHORT_CH1.InsertADJPoint(ListADJ_Freq_1MHz, ListADJ_Volt);
                ctrl_SHORT_CH2.InsertADJPoint(ListADJ_Freq_1MHz, ListADJ_Volt);
                panelSettingControl.Controls.Add(ctrl_FShift);

            }
            // Drops the first range string, so combo index i shows list entry i+1. This throws if
            // the model's list is empty.
            RANGE_STR.RemoveRange(0, 1);
            comboBoxRange.Items.AddRange(RANGE_STR.ToArray());

        }

        public void Setflag_SettingChange(bool flag) { flag_SettingChange = flag; }
        public bool Getflag_SettingChange() { return flag_SettingChange; }

        /// <summary>
        /// Saves three GUI values and, for accepted models, restores the device settings through
        /// setting.
        /// </summary>
        private void Form_Main_FormClosing(object sender, FormClosingEventArgs e)
        {
            radioButtonDisplayUpdate_OFF.Checked = true;

            // showMeasStateIcon is read in Load but not written here.
            Properties.Settings.Default.Updateinterval = numericUpDownInterval.Value;
            Properties.Settings.Default.comboBoxTriggertype = comboBoxTriggertype.SelectedIndex;
            Properties.Settings.Default.comboBoxMeasFormat = comboBoxMeasFormat.SelectedIndex;
            Properties.Settings.Default.Save();

            Communication.MODEL idMode = Program.form_intf.GetIDModel();
            if( (idMode == Communication.MODEL.IM2704) ||
                (idMode == Communication.MODEL.IM2706) ||
                (idMode == Communication.MODEL.XE493) )  
                setting?.Restore(EnableCH);//前のモデルの設定を保障
        }


        //------------------------------------------------------------------------
        //GUI文字出力
        //------------------------------------------------------------------------
        
        private string outputdata = "";
        #region  Invokeメソッド
        /// <summary>
        /// Parameterless delegate type used by every Invoke wrapper below; inside this class the
        /// name hides System.Delegate.
        /// </summary>
        delegate void Delegate();
        /// <summary>
        /// Invoke blocks until the UI thread has run OutputLog. Any exception is swallowed, such as
        /// the form's handle being gone after close, and the message is then dropped.
        /// </summary>
        public void OutputLog_Invoke(string strMsg)
        {
            outputdata = strMsg;
            try { this.Invoke(new Delegate(OutputLog)); }
            catch { }
        }
        /// <summary>
        /// Like the wrapper above, each of these runs its method synchronously on the UI thread and
        /// ignores failures.
        /// </summary>
        public void FormEnable_Invoke()
        {
            try { this.Invoke(new Delegate(FormEnable)); }
            catch { }
        }
        public void FormDisable_Invoke()
        {
            try { this.Invoke(new Delegate(FormDisable)); }
            catch { }
        }
        public void MeasurementDrawing_Invoke()
        {
            try { this.Invoke(new Delegate(MeasurementDrawing)); }
            catch { }
        }
        public void syncRangeCH1_Invoke()
        {
            try { this.Invoke(new Delegate(syncRangeCH1)); }
            catch { }
        }
        public void syncRangeCH2_Invoke()
        {
            try { this.Invoke(new Delegate(syncRangeCH2)); }
            catch { }
        }
        #endregion
        /// <summary>
        /// Range sync for channel 1 only; the OPEN mode argument is fixed here.
        /// </summary>
        private void syncRangeCH1()
        {
            setting.SyncStart( SYNCTYPE.RANGE, CH.CH1, ADJUSTMODE.OPEN);
        }

        private void syncRangeCH2()
        {
            setting.SyncStart( SYNCTYPE.RANGE, CH.CH2, ADJUSTMODE.OPEN);
        }

        /// <summary>
        /// The match is case-sensitive. "Timeout reached" turns red, but "Error 5" and "timeout"
        /// stay black because they contain neither "error" nor "Timeout".
        /// </summary>
        private void OutputLog()
        {
            if (outputdata.IndexOf("エラー") >= 0 ||
                outputdata.IndexOf("error") >= 0 ||
                outputdata.IndexOf("Timeout") >= 0)
            {
                // The colour is set on the current selection before the text is appended.
                richTextBoxSendLog.SelectionColor = System.Drawing.Color.Red;
            }
            else
            {
                richTextBoxSendLog.SelectionColor = System.Drawing.Color.Black;
            }
            richTextBoxSendLog.AppendText(outputdata + "\r\n");
        }


        private void FormEnable()
        {
            tabPageCommand.Enabled = true;
            tabPageMain.Enabled = true;
            groupBoxDispSetting.Enabled = true;
            buttonTrigger.Enabled = true;
        }
        /// <summary>
        /// Unlike FormEnable, this also switches display updating off, and FormEnable does not
        /// switch it back on.
        /// </summary>
        private void FormDisable()
        {
            radioButtonDisplayUpdate_OFF.Checked = true;
            tabPageCommand.Enabled = false;
            tabPageMain.Enabled = false;
            groupBoxDispSetting.Enabled = false;
            buttonTrigger.Enabled = false;
        }

        //------------------------------------------------------------------------
        //リアルタイム画面表示
        //------------------------------------------------------------------------
        public void MeasurementDrawingEnd(bool Timer)
        {
            flag_MeasValueUpdate = false;
            setting.SyncStart(SYNCTYPE.OUTPUT, CH.CH1, ADJUSTMODE.OPEN);
        }

        /// <summary>
        /// While the debug window this screen opened is open, each reading also feeds its fact
        /// trace: the trace is read here, on the reading's thread, and drawn on the window's.
        /// </summary>
        public void FactTrace()
        {
            // The field is copied into a local once, so the null check and both calls below use
            // the same window even if debugForm is cleared meanwhile.
            Form_Debug debug = debugForm;
            if (debug == null || !Command.GetDebugFactTrace(out string trace)) return;
            debug.SetFactTrace(trace);
            // BeginInvoke queues the drawing on the debug window's thread and returns without
            // waiting for it.
            debug.BeginInvoke((Action)debug.FactTraceDrawing);
        }

        public void MeasurementDrawing()
        {
            if (EnableCH == CH.BOTH)
            {
                MeasurementDrawing2(CH.CH1);
                MeasurementDrawing2(CH.CH2);
            }
            else
            {
                MeasurementDrawing2(EnableCH);
            }
        }

        /// <summary>
        /// Draws both display parameters for one channel, then the contact-resistance and monitor
        /// values, then the status. When called with no argument it draws channel 1.
        /// </summary>
        public void MeasurementDrawing2(CH ch = CH.CH1)
        {
            #region 測定値表示
            ITEMTYPE paratype;
            for (int i = 0; i <= 1; i++)
            {
                // The loop covers PARA values 0 and 1; GetDispMeas maps each to the item whose
                // string and unit are shown.
                paratype = GetDispMeas((PARA)i);
                try
                {
                    string value;
                    string Unit = MeasDataGetSet.ParaUnit[(int)paratype];
                    string Order = "";
                    if (ch == CH.CH1)
                    {
                        value = MeasDataGetSet.ParaCH1[(int)paratype];
                    }
                    else
                    {
                        value = MeasDataGetSet.ParaCH2[(int)paratype];
                    }
                    // Format index 0 leaves the string as stored. Index 2 converts to
                    // three-decimal exponent form. Index 1 converts PH, D and Q to plain decimals
                    // and every other item to a scaled value plus an order prefix in Order.
                    if (comboBoxMeasFormat.SelectedIndex == 2)  // EXP3 0.000E-00
                    {
                        NumberExtensions.EXPtoEXP3(value, out value);
                    }
                    if (comboBoxMeasFormat.SelectedIndex == 1)
                    {
                        switch (paratype)
                        {
                            case ITEMTYPE.PH:
                            case ITEMTYPE.D:
                            case ITEMTYPE.Q:
                                NumberExtensions.EXPtoDecimal(value, out value);
                                break;
                            default:  // EXPtoUNIT 0.000u
                                NumberExtensions.EXPtoUNIT(value, out value, out Order);
                                break;
                        }
                    }
                    // Removes a leading plus sign, so "+1.234E-03" is shown as "1.234E-03".
                    value = value.TrimStart('+');
                    measDisplay[(int)ch].MeasurementDrawing((PARA)i, value, Unit, Order);
                }
                catch
                {
                    // Any failure while looking up or converting a value draws "0.00000E+00" with
                    // no unit or prefix instead.
                    measDisplay[(int)ch].MeasurementDrawing((PARA)i, "0.00000E+00", "", "");
                }
            }
            #endregion
            #region 接点抵抗値およびモニタ表示

            string resh, resl, res;
            string runit = "", lunit = "";

            int igen = 0;


            // igen is always read for channel 1, even when channel 2 is being drawn.
            setting.SettingDataGet(SETTING.PECULIAR1, ref igen, CH.CH1);
            if (ch == CH.CH1)
            {
                // Entries 14 and 15 of the channel's parameter strings feed the monitor display.
                resh = MeasDataGetSet.ParaCH1[14];
                resl = MeasDataGetSet.ParaCH1[15];
                res = MeasDataGetSet.measData.Valid;

                measDisplay[(int)ch].ContactResistanceDrawing(MeasDataGetSet.measData.ResH, MeasDataGetSet.measData.ResL, igen);
            }
            else
            {
                resh = MeasDataGetSet.ParaCH2[14];
                resl = MeasDataGetSet.ParaCH2[15];
                res = MeasDataGetSet.measData_CH2.Valid;

                measDisplay[(int)ch].ContactResistanceDrawing(MeasDataGetSet.measData_CH2.ResH, MeasDataGetSet.measData_CH2.ResL, igen);
            }

            // For the monitor values only index 1 adds a unit prefix. Index 0 leaves both strings
            // and their empty suffixes as they are, and there is no decimal case here.
            if (comboBoxMeasFormat.SelectedIndex == 1)  // EXPtoUNIT 0.000u
            {
                NumberExtensions.EXPtoUNIT(resl, out resl, out lunit);
                NumberExtensions.EXPtoUNIT(resh, out resh, out runit);

            }
            else if (comboBoxMeasFormat.SelectedIndex == 2)  // EXP3 0.000E-00
            {
                NumberExtensions.EXPtoEXP3(resl, out resl);
                NumberExtensions.EXPtoEXP3(resh, out resh);
            }

            resh = resh.TrimStart('+');
            resl = resl.TrimStart('+');
            measDisplay[(int)ch].MoniDrawing(resh + runit, resl + lunit);
            #endregion

            #region ステータス表示
            measDisplay[(int)ch].StatusDrawing(res);
            #endregion
        }

        /// <summary>
        /// Any time of 9999 or more shows "10s Over"; 9998 still shows as "9998ms".
        /// </summary>
        public void TimeDrawing(long time)
        {
            if (time >= 9999)
            {
                labelCommunicationTime.Text = Properties.Resources.CommunicationTime + "10s" + " Over";
            }
            else
            {
                labelCommunicationTime.Text = Properties.Resources.CommunicationTime + time.ToString() + "ms";
            }
        }

        /// <summary>
        /// Acts only while display update is ON. Because it switches the update off, repeated calls
        /// show the message once until the update is turned on again.
        /// </summary>
        public void StopDrawing()
        {
            if (radioButtonDisplayUpdate_ON.Checked == true)
            {
                radioButtonDisplayUpdate_OFF.Checked = true;
                MessageBox.Show(Properties.Resources.ResErr + "\n" + Properties.Resources.ResErr2);
            }
        }


        //------------------------------------------------------------------------
        //通信コマンド送受信
        //------------------------------------------------------------------------
        public bool Read(CH cH)
        {
            string read_str = "";
            // The default limit that applies when the trigger source is not external.
            long MaxTimeout = Communication.Communication.LONG_TIMEOUT;    //Read時の最大タイムアウト秒数
            if (comboBoxTrigSourceSelectIndex == (int)TRIGSOURCE.EXT)
            {
                // The external trigger source makes the read wait with no time limit
                // (NO_TIMEOUT), because the measurement only finishes when the trigger arrives.
                // Every other source is capped at LONG_TIMEOUT.
                MaxTimeout = Communication.Communication.NO_TIMEOUT;
            }
            // Only CH.BOTH is accepted, and any other value fails without contacting the device.
            // The request itself is issued for channel 1 with dispTypeCH1, and the string read
            // back is not used here.
            if (cH != CH.BOTH)
            {
                return false;
            }
            if (Command.CmdRead(out read_str, dispTypeCH1, measValidMode,
                true, false, CH.CH1, MaxPolingTimeout: MaxTimeout) == false)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Works like Read, but no polling timeout is passed, so CmdFetch uses its own default.
        /// </summary>
        public bool Fetch(CH cH)
        {
            string read_str = "";
            if (cH != CH.BOTH)
            {
                return false;
            }
            if (Command.CmdFetch(out read_str, dispTypeCH1, measValidMode,
                true, false, CH.CH1) == false)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Fetches Z, PH, RS and X in that order. It stops at the first failure, so later items are
        /// not requested. The strings read back are discarded here.
        /// </summary>
        public bool GetDebugParameter()
        {
            string read_str = "";

            if (Command.CmdFactFetch(out read_str, ITEMTYPE.Z) == false)
            {
                return false;
            }
            if (Command.CmdFactFetch(out read_str, ITEMTYPE.PH) == false)
            {
                return false;
            }
            if (Command.CmdFactFetch(out read_str, ITEMTYPE.RS) == false)
            {
                return false;
            }
            if (Command.CmdFactFetch(out read_str, ITEMTYPE.X) == false)
            {
                return false;
            }
            return true;
        }
        //モニタリング
        public bool moni(CH cH)
        {
            string strv_l = "";
            string stri_l = "";
            string strv_h = "";
            string stri_h = "";

            if (cH != CH.BOTH)
            {
                return false;
            }
            if (Command.Getmoni(out strv_l, out stri_l, out strv_h, out stri_h) == false)
            {
                return false;
            }
            return true;
        }
    }
}
