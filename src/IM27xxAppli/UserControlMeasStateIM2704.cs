/*
 * Draws a compact status strip of measurement conditions. It has contact resistance readouts for H
 * and L, plus small tag labels for correction, frequency, voltage, range, speed, circuit and check
 * mode. The tags are shown or hidden together from the showMeasStateIcon setting, first in the
 * constructor and again on each VisibleCorrState call. The text tags are overwritten as given by
 * their update methods. The OPEN, SHORT and LOAD tags are colored by one shared helper from a
 * correction state and a validity flag. The check-mode tag is also set by CheckModeLabelUpdate, so
 * the later of the two calls decides whether it shows.
 */
using System.Drawing;
using System.Windows.Forms;

namespace IM27xxAppli
{
    public partial class UserControlMeasStateIM2704 : UserControl
    {
        #region 初期化メソッド
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public UserControlMeasStateIM2704()
        {
            InitializeComponent();

            // 設定に合わせて表示切り替え
            VisibleCorrState(Properties.Settings.Default.showMeasStateIcon);
        }
        #endregion

        #region フォーム公開メソッド

        /// <summary>
        /// 各状態の表示切替
        /// </summary>
        /// <param name="tf">表示・非表示</param>
        public void VisibleCorrState(bool tf)
        {
            // The contact readouts and their two captions are not in this set and stay visible
            // whatever tf is. labelCheckMode follows tf alone here and ignores the IsShow last
            // passed to CheckModeLabelUpdate.
            labelLoad.Visible = tf;
            labelOpen.Visible = tf;
            labelShort.Visible = tf;
            labelFreq.Visible = tf;
            labelVolt.Visible = tf;
            labelRange.Visible = tf;
            labelSpeed.Visible = tf;
            labelCircuit.Visible = tf;
            labelCheckMode.Visible = tf;
        }

        /// <summary>
        /// 接触抵抗更新
        /// </summary>
        public void ContactResistanceDrawing(string resH, string resL, int ccheck)
        {
            // Only ccheck 1 shows the values; for example, resH "12.5" becomes "12.5 Ω". Any other
            // value, such as 0, shows " -" on both sides.
            if (ccheck == 1)
            {
                labelContactH.Text = resH + " Ω";
                labelContactL.Text = resL + " Ω";
            }
            else
            {
                labelContactH.Text = " -";
                labelContactL.Text = " -";
            }
        }

        /// <summary>
        /// 測定電圧ラベル更新
        /// </summary>
        /// <param name="str">文字</param>
        public void VoltLabelUpdate(string str)
        {
            // The string is shown exactly as given; unlike the contact readouts, no unit is
            // appended.
            labelVolt.Text = str;
        }

        /// <summary>
        /// 測定周波数ラベル更新
        /// </summary>
        /// <param name="str">文字</param>
        public void FreqLabelUpdate(string str)
        {
            labelFreq.Text = str;
        }

        /// <summary>
        /// レンジラベル更新
        /// </summary>
        /// <param name="str">文字</param>
        public void RangeLabelUpdate(string str)
        {
            labelRange.Text = str;
        }

        /// <summary>
        /// 測定速度ラベル更新
        /// </summary>
        /// <param name="str">文字</param>
        public void SpeedLabelUpdate(string str)
        {
            labelSpeed.Text = str;
        }

        /// <summary>
        /// 測定回路方式ラベル更新
        /// </summary>
        /// <param name="str">文字</param>
        public void CircuitLabelUpdate(string str)
        {
            labelCircuit.Text = str;
        }

        /// <summary>
        /// 補正ラベルの描画
        /// </summary>
        /// <param name="state">有効</param>
        /// <param name="valid">未実施・実施</param>
        /// <param name="label">描画対象ラベル</param>
        private void CorrLabelDrawing(OFFON state, OFFON valid, Label label)
        {
            // 補正－OFF
            if (OFFON.OFF == state)
            {
                // 灰色
                label.BackColor = Color.LightGray;
            }
            // 補正－ON
            else
            {
                // 測定未実施
                if (OFFON.OFF == valid)
                {
                    // 赤色
                    label.BackColor = Color.Salmon;
                }
                // 有効判定実施済み
                else
                {
                    // 青色
                    label.BackColor = Color.DeepSkyBlue;
                }
            }
        }

        /// <summary>
        /// OPENラベル更新
        /// </summary>
        /// <param name="state">補正状態</param>
        /// <param name="valid">補正有効状態</param>
        public void OpenLabelUpdate(OFFON state, OFFON valid)
        {
            // State OFF gives light gray whatever valid is. State ON gives salmon when valid is
            // OFF and sky blue otherwise. Until the first update, each tag keeps the designer's
            // ControlLightLight background.
            CorrLabelDrawing(state, valid, labelOpen);
        }

        /// <summary>
        /// SHORTラベル更新
        /// </summary>
        /// <param name="state">補正状態</param>
        /// <param name="valid">補正有効状態</param>
        public void ShortLabelUpdate(OFFON state, OFFON valid)
        {
            CorrLabelDrawing(state, valid, labelShort);
        }

        /// <summary>
        /// LOADラベル更新
        /// </summary>
        /// <param name="state">補正状態</param>
        /// <param name="valid">補正有効状態</param>
        public void LoadLabelUpdate(OFFON state, OFFON valid)
        {
            CorrLabelDrawing(state, valid, labelLoad);
        }

        /// <summary>
        /// チェックモードラベル更新
        /// </summary>
        /// <param name="IsShow">表示有無（プロパティ）</param>
        public void CheckModeLabelUpdate(bool IsShow)
        {
            // プロパティ：ステータス表示を見る
            labelCheckMode.Visible = IsShow && Properties.Settings.Default.showMeasStateIcon;
        }
        #endregion

    }
}
