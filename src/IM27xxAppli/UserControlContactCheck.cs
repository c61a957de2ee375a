/*
 * Lets the user turn contact impedance checking on or off and choose its threshold. User changes
 * go to the main form, and the main form can push values back in. Both handlers drop an event, and
 * set the main form's setting-change flag back to true, unless the control can take focus and that
 * flag is already true. A user change goes to mainForm.SettingChange on channel CH1. When that
 * call returns false, the value it wrote into result is applied through the main form's own change
 * method. The public change methods set the controls directly and return false for any channel
 * other than CH1 or on an exception.
 */
using System;
using System.Windows.Forms;

namespace IM27xxAppli
{
    /// <summary>
    /// 接触インピーダンスチェック フォーム
    /// </summary>
    public partial class UserControlContactCheck : UserControl
    {
        /// <summary>
        /// Main form given to the constructor; every handler calls into it, so a null here makes
        /// any user event throw.
        /// </summary>
        private Form_Main mainForm;

        #region 初期化メソッド
        /// <summary>
        /// コンストラクター
        /// </summary>
        public UserControlContactCheck(Form_Main mainForm)
        {
            InitializeComponent();

            // マザーフォームの格納
            this.mainForm = mainForm;
        }
        #endregion

        #region イベント処理

        /// <summary>
        /// 接触インピーダンスチェック ON
        /// </summary>
        private void radioButtonCCHeckON_CheckedChanged(object sender, EventArgs e)
        {
            int result = 0;
            int status;

            // フォーカスあるかどうか
            // またはフォームロード終了チェック
            if (!this.CanFocus || !mainForm.Getflag_SettingChange())
            {
                // ユーザー操作以外：処理をしない
                mainForm.Setflag_SettingChange(true);
                return;
            }

            // 判定＝OFF
            if (radioButtonCCHeckOFF.Checked)
            {
                status = 0;
            }
            // 判定＝ON
            else
            {
                status = 1;
            }

            // モード設定変更
            if (!mainForm.SettingChange(SETTING.PECULIAR1, status, ref result, CH.CH1))
            {
                // 設定する
                mainForm.changeCCheck(result);
            }
        }

        /// <summary>
        /// 接触インピーダンス閾値 変更時
        /// </summary>
        private void comboBoxThreshold_SelectedIndexChanged(object sender, EventArgs e)
        {
            int result = 0;

            //
            // フォーカスあるかどうか	またはフォームロード終了チェック
            //
            if (!this.CanFocus || !mainForm.Getflag_SettingChange())
            {
                // ユーザー操作以外：処理をしない
                mainForm.Setflag_SettingChange(true);
                return;
            }

            // モード設定変更
            if (!mainForm.SettingChange(SETTING.PECULIAR2, comboBoxThreshold.SelectedIndex, ref result, CH.CH1))
            {
                // 設定する
                mainForm.changeCCheckThreshold(result);
            }
        }
        #endregion

        #region フォーム公開メソッド

        /// <summary>
        /// 接触インピーダンスチェックの値取得
        /// </summary>
        /// <param name="mode">モード値</param>
        /// <param name="cH">接触インピーダンスチェック機能のチャネル番号</param>
        public bool changeCCheck(int mode, CH cH = CH.CH1)
        {
            bool result = false;

            try
            {
                // 接触インピーダンスチェック機能
                if (cH == CH.CH1)
                {
                    // Only mode 1 checks ON; any other value, such as 0 or 2, checks OFF. When the
                    // state actually changes, CheckedChanged re-enters the handler above, which
                    // then passes through its guard.
                    if (1 == mode)
                        radioButtonCCHeckON.Checked = true;
                    else
                        radioButtonCCHeckOFF.Checked = true;
                }
                // 接触インピーダンスチェック機能
                else
                {
                    return false;
                }

                result = true;
            }
            catch
            {
                // Error
                result = false;
            }

            return result;
        }

        /// <summary>
        /// 接触インピーダンスチェック閾値の値取得
        /// </summary>
        /// <param name="para">モード値</param>
        /// <param name="cH">接触インピーダンスチェック機能のチャネル番号</param>
        public bool changeCCheckThreshold(int para, CH cH = CH.CH1)
        {
            bool result = false;

            try
            {
                // 接触インピーダンスチェック機能
                if (cH == CH.CH1)
                {
                    // The combo is filled with ten items, so para must be -1 to 9; any other value
                    // throws ArgumentOutOfRangeException, and the catch below turns that into
                    // false.
                    comboBoxThreshold.SelectedIndex = para;
                }
                // 接触インピーダンスチェック機能
                else
                {
                    return false;
                }

                result = true;
            }
            catch
            {
                // Error
                result = false;
            }

            return result;
        }

        /// <summary>
        /// 接触インピーダンスチェック判定取得
        /// </summary>
        public bool GetCCheck()
        {
            // 設定
            if (radioButtonCCHeckON.Checked)
                return true;
            // リセット
            else
                return false;
        }

        #endregion
    }
}
