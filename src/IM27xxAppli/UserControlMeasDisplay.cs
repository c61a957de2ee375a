/*
 * A measurement display control that shows two measured values with their units, voltage and
 * current monitor text, and a status line. It forwards measurement-state updates to one of two
 * embedded state controls. The constructor creates both state controls. SetDispStateType sets
 * StateType and adds the matching control to panelState, and every routing method then checks
 * StateType to pick a target. MeasurementDrawing stores the unit strings that GetDataString later
 * reads to build CSV text. SpeedLabelUpdate and WaveLabelUpdate share eSpeed and wave, so manual
 * speed shows the last wave count whichever method was called last.
 */
using System.Drawing;
using System.Windows.Forms;

namespace IM27xxAppli
{
    public partial class UserControlMeasDisplay : UserControl
    {
        // Form_Main mainForm
        private Form_Main mainForm;
        // 表示チャンネル
        private CH dispCH;
        // ラベル未選択状態
        private const int OFF = 16;
        // 計測値ラベルリスト
        private Label[] labelPara;
        // 単位ラベルリスト
        private Label[] labelUnit;

        // 表示タイプ
        private DISPTYPE disptype = DISPTYPE.AC;
        // 単位文字列 SI
        private string[] UnitStr_SI = { "", "" };
        // 単位文字列
        private string[] UnitStr = { "", "" };
        // 測定状態用コントロールEvent用定数
        private STATETYPE StateType;


        // ユーザーコントロール_IM2704用コントローリング
        private UserControlMeasStateIM2704 ctrl_IM2704;
        // ユーザーコントロール_IM2706用コントローリング
        private UserControlMeasStateIM2706 ctrl_IM2706;
        //波形ラベル
        decimal wave = 0;

        //最後に設定した測定速度
        SPEED eSpeed;

        /// <summary>
        /// コンストラクタ(ラベル初期化など)
        /// </summary>
        /// <param name="mainForm"></param>
        public UserControlMeasDisplay(Form_Main mainForm)
        {
            // InitializeComponent must run before the label arrays are built, because it creates
            // labelPara1, labelUnit1 and the rest. The two-slot arrays are indexed by a PARA value
            // cast to int.
            InitializeComponent();
            // Both state controls are created once here, but only the one picked in
            // SetDispStateType is placed on the panel.
            this.mainForm = mainForm;
            // 計測値ラベルリストを作成
            labelPara = new Label[] { labelPara1, labelPara2 };
            // 単位ラベルリストを作成
            labelUnit = new Label[] { labelUnit1,labelUnit2};
            // ユーザーコントロール_IM2704を作成
            ctrl_IM2704 = new UserControlMeasStateIM2704();
            // ユーザーコントロール_IM2706を作成
            ctrl_IM2706 = new UserControlMeasStateIM2706();


        }

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="cH"></param>
        public void Init(CH cH)
        {
            dispCH = cH;
        }

        /// <summary>
        /// 画面上の指定したパラメータの表示、非表示を行う
        /// </summary>
        /// <param name="para">パラメータ</param>
        /// <param name="enable">表示状態</param>
        private void paraEnable(PARA para, bool enable)
        {
            // The value label and the unit label at the same index are shown or hidden together.
            labelPara[(int)para].Visible = enable;
            labelUnit[(int)para].Visible = enable;
        }

        /// <summary>
        /// 画面上の指定したパラメータに設定している項目IDを返す
        /// </summary>
        /// <param name="para">パラメータ</param>
        /// <returns>項目ID</returns>
        public ITEMTYPE GetItem(PARA para)
        {
            // The result depends only on the slot, not on any setting: Para1 gives CS, Para2 gives
            // D, and anything else gives NUM.
            switch (para)
            {
                case PARA.Para1:
                    return ITEMTYPE.CS;
                case PARA.Para2:
                    return ITEMTYPE.D;
                default:
                    return ITEMTYPE.NUM;
            }
        }


        /// <summary>
        /// 画面上の指定したパラメータの文字列の設定
        /// </summary>
        /// <param name="para">パラメータ</param>
        /// <param name="measStr">計測値の文字列</param>
        /// <param name="unitStr">単位文字列</param>
        /// <param name="unitStr_SI">SI単位文字列</param>
        public void MeasurementDrawing(PARA para, string measStr, string unitStr = "", string unitStr_SI = "")
        {
            // The unit parts are stored before the labels change so GetDataString can rebuild the
            // same text later. The stores index two-slot arrays, so only PARA values whose int
            // form is 0 or 1 fit.
            UnitStr_SI[(int)para] = unitStr_SI;
            UnitStr[(int)para] = unitStr;
            switch (para)
            {
                case PARA.Para1:
                    labelPara1.Text = measStr;
                    // The unit label shows the prefix followed by the unit. For example, "n" with
                    // "F" gives "nF".
                    labelUnit1.Text = unitStr_SI + unitStr;
                    break;
                case PARA.Para2:
                    labelPara2.Text = measStr;
                    labelUnit2.Text = unitStr_SI + unitStr;
                    break;
            }
        }

        /// <summary>
        /// モニター値設定
        /// </summary>
        /// <param name="VStr"></param>
        /// <param name="IStr"></param>
        public void MoniDrawing(string VStr, string IStr)
        {
            // The V and A units are fixed here, so callers pass only the number. For example, VStr
            // "1.00" gives "V " + Monitor + ":1.00V".
            labelVmoni.Text = "V " + Properties.Resources.Monitor + ":" + VStr + "V";
            labelImoni.Text = "I " + Properties.Resources.Monitor + ":" + IStr + "A";
        }

        /// <summary>
        /// 測定ステータス設定
        /// </summary>
        /// <param name="status"></param>
        public void StatusDrawing(string status)
        {


            // Any StateType other than IM2704 goes to the IM2706 table, including a StateType that
            // was never set.
            if (StateType == STATETYPE.IM2704)
            {
                StatusDrawing_IM2704(status);
            }
            else
            {
                StatusDrawing_IM2706(status);
            }
        }
        /// <summary>
        /// IM2704 用　計測異常内容の文字をputする
        /// </summary>
        /// <param name="status"></param>
        public void StatusDrawing_IM2704(string status)
        {
            // Spaces are removed so a padded code such as " 9" still matches "9", and the stripped
            // code is what gets shown. Codes 0 and 1 are drawn in black, and every other code,
            // known or not, in red. An unknown code is shown alone, with no text after it.
            status = status.Replace(" ", "");
            switch (status)
            {
                case "99":
                    labelStatus.Text = status + "  " + Properties.Resources.MachineAbnormality;
                    labelStatus.ForeColor = Color.Red;
                    break;
                case "14":
                    labelStatus.Text = status + "  " + Properties.Resources.MeasContErr; //接触異常
                    labelStatus.ForeColor = Color.Red;
                    break;
                case "13":
                    labelStatus.Text = status + "  " + Properties.Resources.MeasContErrL;
                    labelStatus.ForeColor = Color.Red;
                    break;
                case "12":
                    labelStatus.Text = status + "  " + Properties.Resources.MeasContErrH;
                    labelStatus.ForeColor = Color.Red;
                    break;
                case "10":
                    labelStatus.Text = status + "  " + Properties.Resources.MeasDischargeErr;//放電動作
                    labelStatus.ForeColor = Color.Red;
                    break;
                case "9":
                    labelStatus.Text = status + "  " + Properties.Resources.MeasAbnormality;//計測異常
                    labelStatus.ForeColor = Color.Red;
                    break;
                case "8":
                    labelStatus.Text = status + "  " + Properties.Resources.MeasCurrentErr;//電流が過大
                    labelStatus.ForeColor = Color.Red;
                    break;
                case "7":
                    labelStatus.Text = status + "  " + Properties.Resources.MeasRangeOver;//計測範囲外オーバー
                    labelStatus.ForeColor = Color.Red;
                    break;
                case "6":
                    labelStatus.Text = status + "  " + Properties.Resources.MeasConstVoltErr;// 定電圧出力異常
                    labelStatus.ForeColor = Color.Red;
                    break;
                case "2":
                    labelStatus.Text = status + "  " + Properties.Resources.MeasOutRange;//測定範囲外
                    labelStatus.ForeColor = Color.Red;
                    break;
                case "1":
                    labelStatus.Text = status + "  " + Properties.Resources.NoMeas; // 未測定
                    labelStatus.ForeColor = Color.Black;
                    break;
                case "0":
                    labelStatus.Text = status + "  " + Properties.Resources.MeasNormality; //正常に終了した
                    labelStatus.ForeColor = Color.Black;
                    break;
                default:
                    labelStatus.Text = status;
                    labelStatus.ForeColor = Color.Red;
                    break;
            }
        }
        /// <summary>
        /// IM2706 用　計測異常内容の文字をputする
        /// </summary>
        /// <param name="status"></param>
        public void StatusDrawing_IM2706(string status)
        {
            // This table differs from the IM2704 one. For example, code "10" shows the overvoltage
            // text here but the discharge text on IM2704, and codes 6, 8 and 11 to 14 fall to the
            // default case.
            status = status.Replace(" ", "");
            switch (status)
            {
                case "99":
                    labelStatus.Text = status + "  " + Properties.Resources.MachineAbnormality;
                    labelStatus.ForeColor = Color.Red;
                    break;
                case "10":
                    labelStatus.Text = status + "  " + Properties.Resources.MeasOverVoltErr; //過電圧
                    labelStatus.ForeColor = Color.Red;
                    break;
                case "9":
                    labelStatus.Text = status + "  " + Properties.Resources.MeasVoltPeakOverErr;//電圧ピークオーバー
                    labelStatus.ForeColor = Color.Red;
                    break;
                case "7":
                    labelStatus.Text = status + "  " + Properties.Resources.MeasOverLoad;//過負荷
                    labelStatus.ForeColor = Color.Red;
                    break;
                case "5":
                    labelStatus.Text = status + "  " + Properties.Resources.MeasUnbalanced;// 不均衡
                    labelStatus.ForeColor = Color.Red;
                    break;
                case "4":
                    labelStatus.Text = status + "  " + Properties.Resources.MeasTransientV;//過渡電圧
                    labelStatus.ForeColor = Color.Red;
                    break;
                case "3":
                    labelStatus.Text = status + "  " + Properties.Resources.MeasInvlidCorr;//補正データが無効です
                    labelStatus.ForeColor = Color.Red;
                    break;
                case "2":
                    labelStatus.Text = status + "  " + Properties.Resources.MeasOutRange;//測定範囲外
                    labelStatus.ForeColor = Color.Red;
                    break;
                case "1":
                    labelStatus.Text = status + "  " + Properties.Resources.NoMeas; // 未測定
                    labelStatus.ForeColor = Color.Black;
                    break;
                case "0":
                    labelStatus.Text = status + "  " + Properties.Resources.MeasNormality; //正常に終了した
                    labelStatus.ForeColor = Color.Black;
                    break;
                default:
                    labelStatus.Text = status;
                    labelStatus.ForeColor = Color.Red;
                    break;
            }
        }

        /// <summary>
        /// 接触抵抗を設定
        /// </summary>
        /// <param name="resH"></param>
        /// <param name="resL"></param>
        /// <param name="ccheck"></param>
        public void ContactResistanceDrawing(string resH, string resL, int ccheck)
        {
            // Contact resistance is drawn only on the IM2704 state control. For IM2706 the call is
            // ignored, and any other StateType also goes to IM2704.
            if (StateType == STATETYPE.IM2706)
            {
                return;
            }
            else
            {
                ctrl_IM2704.ContactResistanceDrawing(resH,resL,ccheck);
            }
        }

        /// <summary>
        /// 測定画面の表示タイプを変更
        /// </summary>
        /// <param name="type"></param>
        public void ChangeDisplayType(DISPTYPE type)
        {
            // Only the stored display type changes. The labels are left as they are, and a value
            // outside the three cases leaves disptype unchanged.
            switch (type)
            {
                case DISPTYPE.AC:
                    disptype = DISPTYPE.AC;
                    break;
                case DISPTYPE.DC:
                    disptype = DISPTYPE.DC;
                    break;
                case DISPTYPE.Diode:
                    disptype = DISPTYPE.Diode;
                    break;
            }
        }

        /// <summary>
        /// CSV出力用の文字列を作成
        /// </summary>
        /// <returns></returns>
        public string GetDataString()
        {
            // AC gives two CRLF-separated lines of value plus prefix, then a comma and the unit.
            // For example, "12.3400" with "n" and "F" gives "12.3400n,F". DC and Diode give an
            // empty string.
            string str = "";

            switch (disptype)
            {
                case DISPTYPE.AC:
                    str = labelPara1.Text + UnitStr_SI[0] + "," + UnitStr[0];
                    str = str + "\r\n" + labelPara2.Text + UnitStr_SI[1] + "," + UnitStr[1];
                    break;
                case DISPTYPE.DC:
                    break;
                case DISPTYPE.Diode:
                    break;
            }

            return str;
        }

        /// <summary>
        /// Call this before the routing methods, so that StateType agrees with the control actually
        /// placed in panelState.
        /// </summary>
        public void SetDispStateType(STATETYPE type)
        {
            StateType = type;

            if (StateType == STATETYPE.IM2704)
            {
                this.panelState.Controls.Add(ctrl_IM2704);
            }
            else
            {
                this.panelState.Controls.Add(ctrl_IM2706);
            }
        }

        /// <summary>
        /// Unlike StatusDrawing, a StateType that is neither model does nothing here.
        /// </summary>
        public void VisibleMeasurementStateIcon(bool enable)
        {
            if (StateType == STATETYPE.IM2704)
            {
                ctrl_IM2704.VisibleCorrState(enable);
            }
            else if(StateType == STATETYPE.IM2706)
            {
                ctrl_IM2706.VisibleCorrState(enable);
            }

        }

        /// <summary>
        /// Only the IM2706 state control has this display. For any other StateType the call does
        /// nothing.
        /// </summary>
        public void EMoniDrawing(string str)
        {
            if (StateType == STATETYPE.IM2706)
            {
                ctrl_IM2706.EMoniDrawing(str);
            }
        }

        /// <summary>
        /// 計測状態　Open表示
        /// </summary>
        public void OpenLabelUpdate(OFFON state, OFFON valid)
        {
            // The open, short and load updates pass the state and validity pair through unchanged
            // to the active model's control.
            if (StateType == STATETYPE.IM2704)
            {
                ctrl_IM2704.OpenLabelUpdate(state,valid);
            }
            else if(StateType == STATETYPE.IM2706)
            {
                ctrl_IM2706.OpenLabelUpdate(state, valid);
            }
        }

        /// <summary>
        /// 計測状態　ショート表示更新
        /// </summary>
        public void ShortLabelUpdate(OFFON state, OFFON valid)
        {
            if (StateType == STATETYPE.IM2704)
            {
                ctrl_IM2704.ShortLabelUpdate(state, valid);
            }
            else if (StateType == STATETYPE.IM2706)
            {
                ctrl_IM2706.ShortLabelUpdate(state, valid);
            }
        }

        /// <summary>
        /// 計測状態　ロード表示更新
        /// </summary>
        public void LoadLabelUpdate(OFFON state, OFFON valid)
        {
            if (StateType == STATETYPE.IM2704)
            {
                ctrl_IM2704.LoadLabelUpdate(state, valid);
            }
            else if (StateType == STATETYPE.IM2706)
            {
                ctrl_IM2706.LoadLabelUpdate(state, valid);
            }
        }

        /// <summary>
        /// 計測状態　オートシフト 表示更新
        /// </summary>
        public void FreqShiftLabelUpdate(string str)
        {
            // The frequency-shift and cable-length displays exist only on the IM2706 control.
            if (StateType == STATETYPE.IM2706)
            {
                ctrl_IM2706.FreqShiftLabelUpdate(str);
            }
        }

        /// <summary>
        /// 計測状態　ケーブル長 表示更新
        /// </summary>
        public void CableLabelUpdate(string str)
        {
            if (StateType == STATETYPE.IM2706)
            {
                ctrl_IM2706.CableLabelUpdate(str);
            }
        }
        /// <summary>
        /// 計測状態　電圧 表示更新
        /// </summary>
        public void VoltLabelUpdate(string str)
        {
            // The voltage, frequency and range texts are forwarded as given, with no conversion.
            if (StateType == STATETYPE.IM2704)
            {
                ctrl_IM2704.VoltLabelUpdate(str);
            }
            else if (StateType == STATETYPE.IM2706)
            {
                ctrl_IM2706.VoltLabelUpdate(str);
            }
        }
        /// <summary>
        /// 計測状態　周波数 表示更新
        /// </summary>
        public void FreqLabelUpdate(string str)
        {
            if (StateType == STATETYPE.IM2704)
            {
                ctrl_IM2704.FreqLabelUpdate(str);
            }
            else if (StateType == STATETYPE.IM2706)
            {
                ctrl_IM2706.FreqLabelUpdate(str);
            }
        }
        /// <summary>
        /// 計測状態　レンジ 表示更新
        /// </summary>
        public void RangeLabelUpdate(string str)
        {
            if (StateType == STATETYPE.IM2704)
            {

                ctrl_IM2704.RangeLabelUpdate(str);
            }
            else if (StateType == STATETYPE.IM2706)
            {
                ctrl_IM2706.RangeLabelUpdate(str);
            }
        }

        /// <summary>
        /// 計測状態　測定速度 表示更新
        /// </summary>
        public void SpeedLabelUpdate(int para)
        {
            // The speed is remembered in eSpeed so WaveLabelUpdate knows whether to redraw. MANUAL
            // shows "M " plus the last wave, so a wave of 4 gives "M 4". Medium is shown as "MED",
            // and a value outside the four cases forwards an empty string.
            string strSpeed = "";
            eSpeed = (SPEED)para;
            switch (eSpeed)
            {
                case SPEED.FAST:
                    strSpeed = "FAST";
                    break;
                case SPEED.MED:
                    strSpeed = "MED";
                    break;
                case SPEED.SLOW:
                    strSpeed = "SLOW";
                    break;
                case SPEED.MANUAL:
                    strSpeed = "M " + wave.ToString();
                    break;
            }

            if (StateType == STATETYPE.IM2704)
            {
                ctrl_IM2704.SpeedLabelUpdate(strSpeed);
            }
            else if (StateType == STATETYPE.IM2706)
            {
                ctrl_IM2706.SpeedLabelUpdate(strSpeed);
            }
        }

        /// <summary>
        /// 計測状態　波数 表示更新
        /// </summary>
        public void WaveLabelUpdate( decimal _wave)
        {
            // The wave is stored even when it is not drawn, so a later switch to MANUAL in
            // SpeedLabelUpdate shows it. The label is redrawn only while the current speed is
            // MANUAL.
            string strSpeed = "";
            wave = _wave;

            if(eSpeed == SPEED.MANUAL)
            {
                strSpeed = "M " + wave.ToString();
            }
            else
            {
                return;
            }

            if (StateType == STATETYPE.IM2704)
            {
                ctrl_IM2704.SpeedLabelUpdate(strSpeed);
            }
            else if (StateType == STATETYPE.IM2706)
            {
                ctrl_IM2706.SpeedLabelUpdate(strSpeed);
            }
        }



        /// <summary>
        /// 計測状態　回路設定 表示更新
        /// </summary>
        public void CircuitLabelUpdate(int para)
        {
            // 0 gives "Cs" and 1 gives "Cp", the same index order as CIRCUIT_STR (SERIAL,
            // PARALLEL). Any other value forwards an empty string.
            string strCircuit = "";
            if (para == 1)
            {
                strCircuit = "Cp";
            }
            else if (para == 0)
            {
                strCircuit = "Cs";
            }
            if (StateType == STATETYPE.IM2704)
            {
                ctrl_IM2704.CircuitLabelUpdate(strCircuit);
            }
            else if (StateType == STATETYPE.IM2706)
            {
                ctrl_IM2706.CircuitLabelUpdate(strCircuit);
            }
        }

        /// <summary>
        /// 計測状態　チェックモード 表示更新
        /// </summary>
        public void CheckModeLabelUpdate(int onoff)
        {
            // Any nonzero value counts as on. The IM2704 and IM2706 branches convert it the same
            // way and differ only in which control receives it.
            if (StateType == STATETYPE.IM2704)
            {
                bool enable;
                if (onoff != 0)
                {
                    enable = true;
                }
                else
                {
                    enable = false;
                }


                ctrl_IM2704.CheckModeLabelUpdate(enable);
            }
            else if (StateType == STATETYPE.IM2706)
            {
                bool enable;
                if (onoff != 0)
                {
                    enable = true;
                }
                else
                {
                    enable = false;
                }

                ctrl_IM2706.CheckModeLabelUpdate(enable);
            }
        }
    }
}
