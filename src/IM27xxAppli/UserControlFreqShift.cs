/*
 * Offers a frequency shift selector for each of two channels and relays user picks to the main
 * form. The constructor fills both combo boxes from the same ComParamStrIM2706.FSHIFT_STR strings,
 * so an index means the same entry on either channel. Each handler drops an event, and sets the
 * main form's setting-change flag back to true, when the control cannot take focus or that flag is
 * false. Otherwise it sends the index to mainForm.SettingChange with its own channel.
 * changeFreqShift is the way back in: it writes an index onto one combo.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace IM27xxAppli
{
    /// <summary>
    /// 周波数シフト フォーム
    /// </summary>
    public partial class UserControlFreqShift : UserControl
    {
        private Form_Main mainForm;

        #region 初期化メソッド
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public UserControlFreqShift(Form_Main mainForm)
        {
            InitializeComponent();

            // マザーフォームの格納
            this.mainForm = mainForm;

            // Clearing first removes anything the designer resources put in, so each list holds
            // the FSHIFT_STR entries in their original order.
            comboBoxFreqShift_CH1.Items.Clear();
            comboBoxFreqShift_CH2.Items.Clear();
            List<string> mode = new List<string>();
            mode.AddRange(ComParamStrIM2706.FSHIFT_STR);
            comboBoxFreqShift_CH1.Items.AddRange(mode.ToArray());    // CH1コンボボックスの設定
            comboBoxFreqShift_CH2.Items.AddRange(mode.ToArray());    // CH2コンボボックスの設定
        }
        #endregion

        #region イベント処理
        /// <summary>
        /// 周波数シフト CH1
        /// </summary>
        private void comboBoxFreqShift_CH1_SelectedIndexChanged(object sender, EventArgs e)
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

            // 周波数シフト設定変更
            if (!mainForm.SettingChange(SETTING.PECULIAR2, comboBoxFreqShift_CH1.SelectedIndex, ref result, CH.CH1))
            {
                // 設定する
                mainForm.changeFreqShift(result);
            }
            else
            {
                // 反応なしの場合は、CH合わせ補正有効を更新する
                mainForm.SyncCorrValid(CH.BOTH);
            }
        }
        /// <summary>
        /// 周波数シフト CH2
        /// </summary>
        private void comboBoxFreqShift_CH2_SelectedIndexChanged(object sender, EventArgs e)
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

            // 周波数シフト設定変更
            if (!mainForm.SettingChange(SETTING.PECULIAR2, comboBoxFreqShift_CH2.SelectedIndex, ref result, CH.CH2))
            {
                // 設定する
                mainForm.changeFreqShift(result, CH.CH2);
            }
            else
            {
                // 反応なしの場合は、CH合わせ補正有効を更新する
                mainForm.SyncCorrValid(CH.BOTH);
            }
        }
        #endregion

        #region フォーム公開メソッド

        /// <summary>
        /// 周波数シフトの値取得
        /// </summary>
        /// <param name="para">モード値</param>
        /// <param name="cH">周波数シフト機能のチャネル番号</param>
        public bool changeFreqShift(int para, CH cH = CH.CH1)
        {
            bool result = false;

            try
            {
                // 周波数シフト機能
                if (cH == CH.CH1)
                {
                    comboBoxFreqShift_CH1.SelectedIndex = para;
                }
                else
                {
                    comboBoxFreqShift_CH2.SelectedIndex = para;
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
        #endregion
    }
}
