/*
 * Runs the instrument's open, short and load compensation, applies settings and keeps the form's
 * controls and the two channel displays (ctrl_AC_CH1/CH2) in step with the instrument.
 * AdjustExecution and AdjustLoadExecution wait for any measurement update to finish, disable the
 * form and send the start command. A Get…ErrAsync method then waits for the completion result on a
 * worker thread and resumes in EndAdj, which resyncs correction data, re-enables the form, reports
 * OK/NG and refetches the measurement. The shared fields adjustMode, flag_AdjSuccess and
 * flag_CableJudgeNg carry state between these steps. The change* methods and handlers update
 * controls from setting values; when the instrument rejects a change, they restore the stored
 * value and use flag_SettingChange and similar flags to ignore the control event that the restore
 * raises.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading.Tasks;
using static StringExtensions.StringExtensions;
using IM27xxAppli.Properties;

namespace IM27xxAppli
{
    public partial class Form_Main : Form
    {
        /// <summary>
        /// C検値取得
        /// </summary>
        /// <returns></returns>
        public bool contactRes(CH cH)
        {
            //IM2706、XE493の場合
            if ((Program.form_intf.GetIDModel() == Communication.MODEL.IM2706) || (Program.form_intf.GetIDModel() == Communication.MODEL.XE493))
            {
                // IM2706 and XE493 have no C-check here, so they get false without any command
                // being sent; GetEmoni serves those two models instead.
                return false;
            }

            //C検オプションの未検出
            if (!ctrl_CCheck.GetCCheck())
            {
                // If ctrl_CCheck reports the C-check option as absent, no query is made and the
                // result is false.
                return false;
            }

            // These only receive the out values of GetCCheckValue below.
            string a = "";
            string b = "";
            string c = "";
            string d = "";

            // Only a request for both channels goes on to the query; CH1 or CH2 alone returns
            // false.
            if (cH != CH.BOTH)
            {
                return false;
            }

            // The method's result is just whether this query succeeded.
            if (!Command.GetCCheckValue(out a, out b, out c, out d, false))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Eモニタ値取得
        /// </summary>
        /// <returns></returns>
        public bool GetEmoni(CH cH)
        {
            //IM2706、XE493以外の場合
            if ((Program.form_intf.GetIDModel() != Communication.MODEL.IM2706) && (Program.form_intf.GetIDModel() != Communication.MODEL.XE493))
            {
                // This is the reverse of the model check in contactRes: only IM2706 and XE493
                // reach the E-monitor query.
                return false;
            }

            string a = "";
            string b = "";

            // As in contactRes, only CH.BOTH is accepted.
            if (cH != CH.BOTH)
            {
                return false;
            }

            // True is returned only when the E-monitor query itself succeeds.
            if (!Command.GetEmoni(out a, out b, true, false))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// ケーブル切替処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBoxCableCH1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Receives the stored cable setting if the instrument rejects the new choice.
            int prev_val = 0;
            // Events raised while the form cannot take focus (hidden or disabled), or right after
            // a rollback cleared flag_SettingChange, are ignored. The flag is set again so the
            // next real user change is processed.
            if (!this.CanFocus || !flag_SettingChange)
            {
                flag_SettingChange = true;
                return;
            }

            // The selected index is sent as the PECULIAR1 setting. On success, both channels'
            // correction-valid states are resynced and both displays show the new cable name.
            if (setting.SettingChange(SETTING.PECULIAR1, comboBoxCable.SelectedIndex))
            {
                /*補正値クリア*/
                SyncCorrValid(CH.BOTH);

                /* 表示更新 */
                ctrl_AC_CH1.CableLabelUpdate(comboBoxCable.SelectedItem.ToString());
                // Both channel displays get the same cable text because a single combo box drives
                // them.
                ctrl_AC_CH2.CableLabelUpdate(comboBoxCable.SelectedItem.ToString());
            }
            else
            {
                // Clearing the flag before changeCable means the SelectedIndexChanged raised by
                // restoring the old value hits the guard above instead of sending the setting
                // again.
                flag_SettingChange = false;
                MessageBox.Show(Resources.ChangeErr);
                // The previous value is read from the CH1 setting and put back into the combo box.
                setting.SettingDataGet(SETTING.PECULIAR1, ref prev_val, CH.CH1);
                changeCable(prev_val, CH.CH1);
            }
        }

        /// <summary>
        /// 開放調整/短絡調整 ON/OFF状態切替
        /// </summary>
        /// <param name="offon"></param>
        /// <returns></returns>
        public Boolean changeState_setting(int offon, CH cH = CH.CH1)
        {
            // Stays false only if an exception is thrown; a rejected change that is rolled back
            // still returns true.
            bool result = false;

            // adjustMode (set in listBoxADJType_SelectedIndexChanged) decides which of the three
            // adjustment states is written. Any other mode sends nothing and still returns true.
            try
            {
                //CH1
                if (adjustMode == ADJUSTMODE.OPEN)
                {
                    // On rejection, offon is overwritten with the stored state, and the switch is
                    // reset to that value so the UI matches the instrument.
                    if (!setting.SettingChange(SETTING.ADJ_OPEN_STATE, offon, cH))
                    {
                        MessageBox.Show(Resources.ChangeErr);
                        setting.SettingDataGet(SETTING.ADJ_OPEN_STATE, ref offon, cH);
                        changeOpenState(offon);
                    }
                }
                else if (adjustMode == ADJUSTMODE.SHORT)
                {
                    // This is the same rollback pattern as the open branch, applied to the short
                    // adjustment state.
                    if (!setting.SettingChange(SETTING.ADJ_SHORT_STATE, offon, cH))
                    {
                        MessageBox.Show(Resources.ChangeErr);
                        setting.SettingDataGet(SETTING.ADJ_SHORT_STATE, ref offon, cH);
                        changeShortState(offon);
                    }
                }
                else if (adjustMode == ADJUSTMODE.LOAD)
                {
                    // This is the same rollback pattern as the open branch, applied to the load
                    // adjustment state.
                    if (!setting.SettingChange(SETTING.ADJ_LOAD_STATE, offon, cH))
                    {
                        MessageBox.Show(Resources.ChangeErr);
                        setting.SettingDataGet(SETTING.ADJ_LOAD_STATE, ref offon, cH);
                        changeLoadState(offon);
                    }
                }
                // This is reached whether or not the instrument accepted the change.
                result = true;
            }
            catch
            {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// 補正タイプ切替
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listBoxADJType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each branch shows exactly one of the six adjustment panels (mode × channel), hides
            // the other five and titles the group box with the channel. It records adjustMode,
            // which AdjustExecution, changeState_setting and EndAdj read. An index matching no
            // branch leaves everything unchanged.
            if (listBoxADJType.SelectedIndex == (int)ADJUSTMODEDISP.OPEN_CH1)
            {
                //開放調整:表示切替
                ctrl_OPEN_CH1.Visible = true;
                ctrl_OPEN_CH2.Visible = false;
                //短絡調整:表示切替
                ctrl_SHORT_CH1.Visible = false;
                ctrl_SHORT_CH2.Visible = false;
                //負荷調整:表示切替
                ctrl_LOAD_CH1.Visible = false;
                ctrl_LOAD_CH2.Visible = false;

                // This only labels the group; the adjusted channel itself is passed separately to
                // AdjustExecution.
                groupBoxAdj.Text = "CH1";

                // Both OPEN_CH1 and OPEN_CH2 map to the same ADJUSTMODE; the channel is kept only
                // in adjustModeDisp.
                adjustMode = ADJUSTMODE.OPEN;
                adjustModeDisp = ADJUSTMODEDISP.OPEN_CH1;
            }
            else if (listBoxADJType.SelectedIndex == (int)ADJUSTMODEDISP.OPEN_CH2)
            {
                //開放調整:表示切替
                ctrl_OPEN_CH1.Visible = false;
                ctrl_OPEN_CH2.Visible = true;
                //短絡調整:表示切替
                ctrl_SHORT_CH1.Visible = false;
                ctrl_SHORT_CH2.Visible = false;
                //負荷調整:表示切替
                ctrl_LOAD_CH1.Visible = false;
                ctrl_LOAD_CH2.Visible = false;

                groupBoxAdj.Text = "CH2";

                adjustMode = ADJUSTMODE.OPEN;
                adjustModeDisp = ADJUSTMODEDISP.OPEN_CH2;
            }
            else if (listBoxADJType.SelectedIndex == (int)ADJUSTMODEDISP.SHORT_CH1)
            {
                //短絡調整:表示切替
                ctrl_SHORT_CH1.Visible = true;
                ctrl_SHORT_CH2.Visible = false;
                //開放調整:表示切替
                ctrl_OPEN_CH1.Visible = false;
                ctrl_OPEN_CH2.Visible = false;
                //負荷調整:表示切替
                ctrl_LOAD_CH1.Visible = false;
                ctrl_LOAD_CH2.Visible = false;

                groupBoxAdj.Text = "CH1";

                adjustMode = ADJUSTMODE.SHORT;
                adjustModeDisp = ADJUSTMODEDISP.SHORT_CH1;
            }
            else if (listBoxADJType.SelectedIndex == (int)ADJUSTMODEDISP.SHORT_CH2)
            {
                //短絡調整:表示切替
                ctrl_SHORT_CH1.Visible = false;
                ctrl_SHORT_CH2.Visible = true;
                //開放調整:表示切替
                ctrl_OPEN_CH1.Visible = false;
                ctrl_OPEN_CH2.Visible = false;
                //負荷調整:表示切替
                ctrl_LOAD_CH1.Visible = false;
                ctrl_LOAD_CH2.Visible = false;

                groupBoxAdj.Text = "CH2";

                adjustMode = ADJUSTMODE.SHORT;
                adjustModeDisp = ADJUSTMODEDISP.SHORT_CH2;
            }
            else if (listBoxADJType.SelectedIndex == (int)ADJUSTMODEDISP.LOAD_CH1)
            {
                //短絡調整:表示切替
                ctrl_SHORT_CH1.Visible = false;
                ctrl_SHORT_CH2.Visible = false;
                //開放調整:表示切替
                ctrl_OPEN_CH1.Visible = false;
                ctrl_OPEN_CH2.Visible = false;
                //負荷調整:表示切替
                ctrl_LOAD_CH1.Visible = true;
                ctrl_LOAD_CH2.Visible = false;

                groupBoxAdj.Text = "CH1";

                adjustMode = ADJUSTMODE.LOAD;
                adjustModeDisp = ADJUSTMODEDISP.LOAD_CH1;
            }
            else if (listBoxADJType.SelectedIndex == (int)ADJUSTMODEDISP.LOAD_CH2)
            {
                //短絡調整:表示切替
                ctrl_SHORT_CH1.Visible = false;
                ctrl_SHORT_CH2.Visible = false;
                //開放調整:表示切替
                ctrl_OPEN_CH1.Visible = false;
                ctrl_OPEN_CH2.Visible = false;
                //負荷調整:表示切替
                ctrl_LOAD_CH1.Visible = false;
                ctrl_LOAD_CH2.Visible = true;

                groupBoxAdj.Text = "CH2";

                adjustMode = ADJUSTMODE.LOAD;
                adjustModeDisp = ADJUSTMODEDISP.LOAD_CH2;
            }
        }

        /// <summary>
        /// 開放調整日時更新
        /// </summary>
        /// <param name="date"></param>
        /// <returns></returns>
        public Boolean changeOpenDate(String date, CH cH = CH.CH1)
        {
            // adjustDisplay is indexed first by channel, then by ADJUSTMODE. Open and short share
            // this table, while load has its own per-channel array (see changeLoadDate).
            return adjustDisplay[(int)cH][(int)ADJUSTMODE.OPEN].SetAdjDate(date);
        }

        /// <summary>
        /// 短絡調整日時更新
        /// </summary>
        /// <param name="date"></param>
        /// <returns></returns>
        public Boolean changeShortDate(String date, CH cH = CH.CH1)
        {
            // Same table as changeOpenDate, at the SHORT index.
            return adjustDisplay[(int)cH][(int)ADJUSTMODE.SHORT].SetAdjDate(date);

        }

        /// <summary>
        /// 負荷調整日時情報更新
        /// </summary>
        /// <param name="date"></param>
        /// <returns></returns>
        public Boolean changeLoadDate(String date, CH cH = CH.CH1)
        {
            // adjustDisplay_Load is indexed by channel only.
            return adjustDisplay_Load[(int)cH].SetAdjDate(date);
        }

        /// <summary>
        /// 開放/短絡調整実行
        /// </summary>
        public void AdjustExecution(CH cH)
        {
            // The message loop is pumped until the measurement update finishes, so the adjustment
            // command is not sent in the middle of a fetch. DoEvents keeps the UI processing
            // events while it waits.
            while (flag_MeasValueUpdate)
            {
                System.Windows.Forms.Application.DoEvents();
            }

            // The form stays disabled for the whole adjustment; EndAdj enables it again.
            Enabled = false;

            // Both flags are reset so an earlier result cannot leak into the message EndAdj shows
            // for this run.
            flag_AdjSuccess = false;
            flag_CableJudgeNg = false;

            // Only OPEN and SHORT are started here; load adjustment needs reference values and
            // goes through AdjustLoadExecution.
            if (adjustMode == ADJUSTMODE.OPEN)
            {
                // The start command is sent first. GetAdjOpenErrAsync returns at its first await,
                // so this method returns while the result is still pending.
                Command.AdjOpen.Exe(cH);
                GetAdjOpenErrAsync(cH);
            }
            else if (adjustMode == ADJUSTMODE.SHORT)
            {
                Command.AdjShort.Exe(cH);
                GetAdjShortErrAsync(cH);
            }
        }

        /// <summary>
        /// 負荷調整実行
        /// </summary>
        public void AdjustLoadExecution(CH cH, String ref1, String ref2, String format)
        {
            // This is the same wait as in AdjustExecution, so the load command does not interleave
            // with a measurement update.
            while (flag_MeasValueUpdate)
            {
                System.Windows.Forms.Application.DoEvents();
            }

            Enabled = false;

            flag_AdjSuccess = false;
            flag_CableJudgeNg = false;

            // If the load command itself fails, EndAdj runs at once with flag_AdjSuccess still
            // false. The form is re-enabled and the NG message is shown.
            if (!Command.AdjLoad(ref1, ref2, format, cH))
            {
                EndAdj(cH);
                return;
            }

            // Only after a successful start is the completion result awaited.
            GetAdjLoadErrAsync(cH);
        }

        /// <summary>
        /// 開放調整実行結果取得処理(非同期実施)
        /// </summary>
        public async void GetAdjOpenErrAsync(CH cH)
        {
            // The blocking wait for the completion notice runs on a thread-pool thread so the UI
            // is not frozen. The code after the await resumes on the captured context, which is
            // the UI thread when started from a UI event.
            await Task.Run(() =>
            {
                /**コマンド:開放調整完了通知 実行*/
                flag_AdjSuccess = Command.GetAdjOpenErr(cH);
            });

            /*開放調整の調整結果が成功した場合 & ケーブル判定オプションが実装されている場合*/
            if ((flag_AdjSuccess == true) && (Program.form_intf.GetIDModel() == Communication.MODEL.IM2706))
            {
                /*コマンド:開放調整時ケーブルチェック判定結果取得要求 実行*/
                flag_CableJudgeNg = Command.GetAdjOpenCableCheckResultErr(cH);
            }

            // The cable-check result is queried only for IM2706 and only after a successful open
            // adjustment. EndAdj runs whether the adjustment succeeded or failed.
            EndAdj(cH);
        }

        /// <summary>
        /// 短絡調整実行結果取得処理(非同期実施)
        /// </summary>
        public async void GetAdjShortErrAsync(CH cH)
        {
            // The short adjustment uses the same worker-thread wait as open, but without the cable
            // check.
            await Task.Run(() =>
            {
                /**コマンド:短絡調整完了通知 実行*/
                flag_AdjSuccess = Command.GetAdjShortErr(cH);
            });

            // This always ends in EndAdj, which reads flag_AdjSuccess as set above.
            EndAdj(cH);
        }

        /// <summary>
        /// 負荷調整実行結果取得処理(非同期実施)
        /// </summary>
        public async void GetAdjLoadErrAsync(CH cH)
        {
            // The load adjustment result is awaited the same way; flag_CableJudgeNg stays false
            // from AdjustLoadExecution.
            await Task.Run(() =>
            {
                /**コマンド:負荷調整完了通知 実行*/
                flag_AdjSuccess = Command.GetAdjLoadErr(cH);
            });

            // This always ends in EndAdj, success or not.
            EndAdj(cH);

        }

        /// <summary>
        /// 補正値同期開始
        /// </summary>
        /// <returns></returns>
        private void SyncCorrData(CH cH)
        {
            // Sync requests are issued in this order: load, open, short. For each mode, value,
            // state and date come first, then the valid/setting items. For the load-only sync
            // types the mode argument is ADJUSTMODE.OPEN, as also in SyncLoadValid and
            // SyncCorrValid.
            setting.SyncStart(SYNCTYPE.ADJUST_VALUE, cH, ADJUSTMODE.LOAD);                 //負荷調整データ更新
            setting.SyncStart(SYNCTYPE.ADJUST_STATE, cH, ADJUSTMODE.LOAD);

            setting.SyncStart(SYNCTYPE.ADJUST_DATE, cH, ADJUSTMODE.LOAD);                  //負荷調整日更新

            setting.SyncStart(SYNCTYPE.ADJUST_LOAD_VALID, cH, ADJUSTMODE.OPEN);             //負荷調整補正データ有効取得
            setting.SyncStart(SYNCTYPE.ADJUST_LOAD_SETTING, cH, ADJUSTMODE.OPEN);           //負荷調整 取得結果に応じた設定の調整計算方式通知

            setting.SyncStart(SYNCTYPE.ADJUST_LOAD_ORIGIN, cH, ADJUSTMODE.OPEN);            //負荷調整原点データ有効取得

            setting.SyncStart(SYNCTYPE.ADJUST_VALUE, cH, ADJUSTMODE.OPEN);                 //開放調整補正値取得
            setting.SyncStart(SYNCTYPE.ADJUST_STATE, cH, ADJUSTMODE.OPEN);

            setting.SyncStart(SYNCTYPE.ADJUST_DATE, cH, ADJUSTMODE.OPEN);                  //開放調整日更新

            setting.SyncStart(SYNCTYPE.ADJUST_OPEN_SHORT_VALID, cH, ADJUSTMODE.OPEN);       //開放調整補正データ有効取得
            setting.SyncStart(SYNCTYPE.ADJUST_OPEN_SHORT_SETTING, cH, ADJUSTMODE.OPEN);     //開放調整 取得結果に応じた設定の調整計算方式通知

            setting.SyncStart(SYNCTYPE.ADJUST_VALUE, cH, ADJUSTMODE.SHORT);                //短絡調整補正値取得
            setting.SyncStart(SYNCTYPE.ADJUST_STATE, cH, ADJUSTMODE.SHORT);

            setting.SyncStart(SYNCTYPE.ADJUST_DATE, cH, ADJUSTMODE.SHORT);                 //短絡調整日更新

            setting.SyncStart(SYNCTYPE.ADJUST_OPEN_SHORT_VALID, cH, ADJUSTMODE.SHORT);      //短絡調整補正データ有効取得
            setting.SyncStart(SYNCTYPE.ADJUST_OPEN_SHORT_SETTING, cH, ADJUSTMODE.SHORT);    //短絡調整 取得結果に応じた設定の調整計算方式通知

            // Nothing is returned; the sync results are not checked here.
            return;
        }

        /// <summary>
        /// 開放/短絡/負荷調整終了後処理
        /// </summary>
        private void EndAdj(CH cH)
        {
            //補正値同期開始
            SyncCorrData(CH.BOTH);

            /* 開放/短絡/負荷調整　終了更新処理*/
            if (adjustMode == ADJUSTMODE.LOAD)
            {
                //負荷調整終了置き換え
                adjustDisplay_Load[(int)cH].EndAdj();
            }
            else
            {
                // Correction data for both channels was resynced above, whatever cH was. Only the
                // adjusted channel's display for the current open/short mode is told the
                // adjustment ended.
                adjustDisplay[(int)cH][(int)adjustMode].EndAdj();
            }


            // This undoes the Enabled = false set by AdjustExecution or AdjustLoadExecution.
            Enabled = true;
            // Stays empty unless the cable check failed, so it adds nothing to the message.
            string cableJudge = "";
            //ケーブル判定結果がNGの場合
            if(flag_CableJudgeNg == true)
            {
                // With a cable NG, the success or failure text gets a second line, e.g. the OK
                // text followed by a line break and the cable warning.
                cableJudge = "\r\n" + Resources.AdjCableJudgeNg;
            }

            //調整成功／失敗
            if (flag_AdjSuccess)
            {
                // An OK result is shown as a plain information box.
                MessageBox.Show(Resources.AdjOK + cableJudge);
            }
            else
            {
                // An NG result is shown with an error title and icon.
                MessageBox.Show(Resources.AdjNG + cableJudge, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            /* 測定値取得・表示処理 */
            //測定値取得
            string buf = "";
            // The measurement is refetched for the CH1 display type. A failure only shows a
            // message, and the graph is redrawn anyway.
            if (!Command.CmdFetch(out buf, dispTypeCH1, measValidMode, true, false))
            {
                // The two error texts are joined by a single newline.
                MessageBox.Show(Resources.ResErr + "\n" + Resources.ResErr2);
            }

            //グラフ描画
            MeasurementDrawing();

            //出力がONの場合、切断が不安定になるため
            if (radioButtonOutputON.Checked)
            {
                // When output is on, the output state is resynced (for CH1) after the adjustment,
                // because the disconnect becomes unstable otherwise.
                setting.SyncStart(SYNCTYPE.OUTPUT, CH.CH1, ADJUSTMODE.OPEN);
            }
        }

        /// <summary>
        /// 負荷補正データ有効取得
        /// </summary>
        /// <param name="cH"></param>
        public void SyncLoadValid(CH cH)
        {
            // Only the load-valid state is requested, using the same ADJUSTMODE.OPEN argument as
            // in SyncCorrData.
            setting.SyncStart(SYNCTYPE.ADJUST_LOAD_VALID, cH, ADJUSTMODE.OPEN);             //負荷調整補正データ有効取得
        }

        /// <summary>
        /// 開放/短絡補正データ有効取得
        /// </summary>
        /// <param name="cH"></param>
        /// <param name="mode"></param>
        public void SyncOpenShortValid(CH cH, ADJUSTMODE mode)
        {
            // The mode argument chooses open or short for this sync.
            setting.SyncStart(SYNCTYPE.ADJUST_OPEN_SHORT_VALID, cH, mode);  //開放/短絡調整補正データ有効取得
        }

        /// <summary>
        /// 補正クリア時の補正データ有効取得
        /// </summary>
        /// <param name="ch"></param>
        public void SyncCorrValid(CH ch)
        {
            /* 各種補正クリア時(負荷調整、開放調整、短絡調整)の補正データ有効取得の有効／無効を更新する。 */
            setting.SyncStart(SyncType: SYNCTYPE.ADJUST_LOAD_VALID, cH: ch, mode: ADJUSTMODE.OPEN);                        //負荷調整補正データ有効取得
            // After a correction clear, only the three "valid" states are refreshed, not the
            // values or dates. The cable handler calls this with CH.BOTH.
            setting.SyncStart(SyncType: SYNCTYPE.ADJUST_OPEN_SHORT_VALID, cH: ch, mode: ADJUSTMODE.OPEN);                  //開放調整補正データ有効取得
            setting.SyncStart(SyncType: SYNCTYPE.ADJUST_OPEN_SHORT_VALID, cH: ch, mode: ADJUSTMODE.SHORT);                 //短絡調整補正データ有効取得
        }

        /// <summary>
        /// 周波数コマンド引数リスト作成
        /// </summary>
        /// <param name="bit"></param>
        /// <returns></returns>
        private List<string> changeCommandArg(int bit)
        {
            // Bit i of bit selects ListFREQ_command[i], lowest bit first. For example, bit = 5
            // (binary 101) gives items 0 and 2. Bits at or beyond the list's count are ignored.
            List<string> list = new List<string>();
            int cmdbit = 1;

            for (int i = 0; i < ListFREQ_command.Count; i++)
            {
                if ((bit & cmdbit) == cmdbit)
                {
                    list.Add(ListFREQ_command[i]);
                }
                // cmdbit walks 1, 2, 4, 8 … in step with i.
                cmdbit *= 2;
            }

            return list;
        }

        /// <summary>
        /// 補正値リード
        /// </summary>
        public void ReadCorrectionValue(CH cH)
        {
            // This waits for the measurement update like the adjustment methods, so the sync does
            // not overlap a fetch.
            while (flag_MeasValueUpdate)
            {
                System.Windows.Forms.Application.DoEvents();
            }

            // Unlike EndAdj, which always syncs CH.BOTH, this syncs only the requested channel.
            SyncCorrData(cH);

        }

        #region クリックイベント

        /// <summary>
        /// メニューバー　バージョン選択
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void versionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The main form is hidden while a new version dialog is shown modally. The dialog is
            // disposed, and the main form is shown again.
            this.Visible = false;
            form_Version = new Form_Version();
            form_Version.ShowDialog(this);
            form_Version.Dispose();
            this.Visible = true;
        }

        /// <summary>
        /// メニューバー　PDFマニュアル
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pDFManualToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The manual opened depends on the connected model.
            CommonUtil.OpenManual(Program.form_intf.GetIDModel());
        }

        /// <summary>
        /// メニューバー　CommandTest
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void commandTestToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The main form is hidden while the command test dialog is modal.
            this.Visible = false;
            form_comm = new Form_Command();
            form_comm.ShowDialog();
            form_comm.Dispose();
            // After free-form commands, the current settings are backed up for EnableCH.
            // flag_connectAgain is set and the main form closes, the same ending as a successful
            // panel load.
            setting.backup(EnableCH);
            this.Visible = true;
            Program.form_intf.flag_connectAgain = true;
            this.Close();
        }

        /// <summary>
        /// メニューバー　デバッグウィンドウ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void debugWindowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Form_Debug's FormClosing enables the menu item again.
            debugWindowToolStripMenuItem.Enabled = false;
            // A new debug window is created each time, owned by this form.
            debugForm = new Form_Debug(this);
            // The window is modeless, so the main form stays usable.
            debugForm.Show(this);
        }

        /// <summary>
        /// 測定状態アイコン機能の表示／非表示切替
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void measureStateIconToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //Sender型へ変換
            ToolStripMenuItem item = (ToolStripMenuItem)sender;

            //選択状態切替
            item.Checked = !item.Checked;

            //測定状態アイコン機能の表示有無をAppConfigへ更新/保存
            Properties.Settings.Default["showMeasStateIcon"] = item.Checked;
            // Saving persists the choice so it survives a restart.
            Properties.Settings.Default.Save();

            // This reads back the value just saved, so it equals item.Checked.
            bool showMode = Properties.Settings.Default.showMeasStateIcon;

            //測定状態アイコンの表示/非表示処理
            ctrl_AC_CH1.VisibleMeasurementStateIcon(showMode);
            // The icon visibility follows the setting alone.
            ctrl_AC_CH2.VisibleMeasurementStateIcon(showMode);

            // The check-mode label needs both the icon setting and output ON. For example, icon on
            // with output off gives 0.
            showMode &= radioButtonOutputON.Checked;
            ctrl_AC_CH1.CheckModeLabelUpdate(showMode ? 1 : 0);
            ctrl_AC_CH2.CheckModeLabelUpdate(showMode ? 1 : 0);
        }

        #endregion

        #region パネルコントロール関連
        /// <summary>
        /// The confirmation defaults to No (Button2). On Yes, the current settings are saved to the
        /// panel number shown in numericUpDownPanelNum.
        /// </summary>
        private void buttonSave_Click(object sender, EventArgs e)
        {
            // The message starts with the panel number, e.g. "No.3" followed by the save prompt.
            DialogResult dialogResult = MessageBox.Show("No." + numericUpDownPanelNum.Value.ToString() + "\r\n" + Resources.PanelSave, Resources.Confirmation, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
            if (dialogResult == DialogResult.Yes)
            {
                // Panel commands are always sent for CH1.
                if (Command.PanelSave.Set(numericUpDownPanelNum.Value.ToString(), CH.CH1))
                {
                    // On success, the panel time list is resynced so the grid shows the new save
                    // time.
                    MessageBox.Show(Resources.SaveOK);
                    //情報更新
                    setting.SyncStart(SYNCTYPE.PANELTIME, CH.CH1, ADJUSTMODE.OPEN);
                }
                else
                {
                    MessageBox.Show(Resources.SaveNG, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Loading is refused for an empty panel; after a successful load the main form closes.
        /// </summary>
        private void buttonLoad_Click(object sender, EventArgs e)
        {
            // The grid row is the panel number minus one (panel 1 is row 0), and column 1 holds
            // either a time or NoData_str. The numeric value must stay within the grid's 16 rows
            // for this index.
            if (dataGridViewPanel.Rows[(int)numericUpDownPanelNum.Value - 1].Cells[1].Value.ToString() != NoData_str)
            {
                DialogResult dialogResult = MessageBox.Show("No." + numericUpDownPanelNum.Value.ToString() + "\r\n" + Resources.PanelLoad, Resources.Confirmation, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
                if (dialogResult == DialogResult.Yes)
                {
                    // On success, nothing else in this handler refreshes the view; the flag below
                    // and closing the form finish it.
                    if (Command.PanelLoad.Set(numericUpDownPanelNum.Value.ToString(), CH.CH1))
                    {
                        MessageBox.Show(Resources.LoadOK);
                        //内部情報リロードフラグON 
                        Program.form_intf.flag_connectAgain = true;
                        this.Close();
                    }
                    else
                    {
                        MessageBox.Show(Resources.LoadNG, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            else
            {
                MessageBox.Show(Resources.NoData);
                return;
            }
        }

        /// <summary>
        /// Clearing follows the same empty check and confirmation as loading.
        /// </summary>
        private void buttonPanelClear_Click(object sender, EventArgs e)
        {
            // Same row lookup as buttonLoad_Click; an empty slot only gets the NoData message.
            if (dataGridViewPanel.Rows[(int)numericUpDownPanelNum.Value - 1].Cells[1].Value.ToString() != NoData_str)
            {
                DialogResult dialogResult = MessageBox.Show("No." + numericUpDownPanelNum.Value.ToString() + "\r\n" + Resources.PanelClear, Resources.Confirmation, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
                if (dialogResult == DialogResult.Yes)
                {
                    if (Command.PanelClear.Set(numericUpDownPanelNum.Value.ToString(), CH.CH1))
                    {
                        // After a clear, the panel time is resynced so the row shows NoData_str
                        // again.
                        MessageBox.Show(Resources.ClearOK);
                        //情報更新
                        setting.SyncStart(SYNCTYPE.PANELTIME, CH.CH1, ADJUSTMODE.OPEN);
                    }
                    else
                    {
                        MessageBox.Show(Resources.ClearNG, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            else
            {
                MessageBox.Show(Resources.NoData);
                return;
            }
        }

        /// <summary>
        /// This is the same guard-and-rollback pattern as the cable handler, for the panel load
        /// type.
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            int prev_val = 0;
            if (!this.CanFocus || !flag_SettingChange)
            {
                flag_SettingChange = true;
                return;
            }

            // On success there is nothing more to update.
            if (setting.SettingChange(SETTING.PANEL_LOADTYPE, comboBoxPanelLoadType.SelectedIndex, CH.CH1))
            {
            }
            else
            {
                // Clearing the flag makes the event raised by changePanelLoadType's restore hit
                // the guard above.
                flag_SettingChange = false;
                MessageBox.Show(Resources.ChangeErr);
                setting.SettingDataGet(SETTING.PANEL_LOADTYPE, ref prev_val, CH.CH1);
                changePanelLoadType(prev_val, CH.CH1);
            }
        }

        private void numericUpDownPanelNum_ValueChanged(object sender, EventArgs e)
        {
            // The grid's current cell moves to the row for the chosen panel number (value − 1).
            dataGridViewPanel.CurrentCell = dataGridViewPanel[0, (int)(numericUpDownPanelNum.Value - 1)];
        }

        /// <summary>
        /// Clicking a row copies its number back into numericUpDownPanelNum. That raises
        /// ValueChanged, which sets the current cell to the same row.
        /// </summary>
        private void dataGridViewPanel_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            foreach (DataGridViewRow row in dataGridViewPanel.SelectedRows)
            {
                // With several rows selected, the value ends as that of the last row enumerated.
                numericUpDownPanelNum.Value = row.Index + 1;
            }
        }

        /// <summary>
        /// Keyboard navigation keeps the numeric box in step the same way as mouse clicks.
        /// </summary>
        private void dataGridViewPanel_KeyUp(object sender, KeyEventArgs e)
        {
            foreach (DataGridViewRow row in dataGridViewPanel.SelectedRows)
            {
                numericUpDownPanelNum.Value = row.Index + 1;
            }
        }

        /// <summary>
        /// Builds a fixed 16-row table, one row per panel number, each starting as NoData_str until
        /// the panel times are synced.
        /// </summary>
        private void initPanel()
        {
            //データグリッド初期化
            dataGridViewPanel.AllowUserToResizeColumns = false;
            dataGridViewPanel.AllowUserToResizeRows = false;

            dataGridViewPanel.Columns.Add("columnNo", "No");
            dataGridViewPanel.Columns[0].Width = 60;
            dataGridViewPanel.Columns[0].ReadOnly = true;
            dataGridViewPanel.Columns.Add("columnTime", Resources.PanelDate);
            dataGridViewPanel.Columns[1].Width = 240;
            dataGridViewPanel.Columns[1].ReadOnly = true;

            // Row i shows panel number i + 1.
            for (int i = 0; i < 16; i++)
            {
                dataGridViewPanel.Rows.Add();
                dataGridViewPanel.Rows[i].Cells[0].Value = (i + 1).ValueToString();
                dataGridViewPanel.Rows[i].Cells[1].Value = NoData_str;
            }

            foreach (DataGridViewColumn column in dataGridViewPanel.Columns)
            {
                // Sorting is blocked so a row's index always matches its panel number, which the
                // load, clear and selection handlers depend on.
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
        }

        #endregion パネルコントロール関連

        /// <summary>
        /// The error text box changes only when the query succeeds.
        /// </summary>
        private void buttonGetError_Click(object sender, EventArgs e)
        {
            string buf = "", respStr = "";

            if (Command.GetError(out buf, out respStr))
            {
                textBoxError.Text = respStr;
            }
        }

        /// <summary>
        /// The shared rollback path for setting changes: a rejection clears flag_SettingChange,
        /// shows the error, writes the stored value into orgPara for the caller to reapply, and
        /// returns false.
        /// </summary>
        public Boolean SettingChange(SETTING sETTING, int setPara, ref int orgPara, CH cH = CH.CH1)
        {

            // The success branch is empty; what follows runs only on success.
            if (setting.SettingChange(sETTING, setPara, cH))
            {
            }
            else
            {
                flag_SettingChange = false;
                MessageBox.Show(Resources.ChangeErr);
                setting.SettingDataGet(sETTING, ref orgPara, cH);
                return false;
            }
            // For PECULIAR2 on any model but IM2704, the chosen channel's display shows the
            // frequency shift from ctrl_FShift with "%" added; an item "2" shows as "2%". Any cH
            // other than CH1 updates the CH2 label.
            if(sETTING == SETTING.PECULIAR2 && Program.form_intf.GetIDModel() != Communication.MODEL.IM2704)
            {
                if (cH == CH.CH1)
                {
                    ctrl_AC_CH1.FreqShiftLabelUpdate(ctrl_FShift.comboBoxFreqShift_CH1.SelectedItem.ToString()+"%");
                }
                else
                {
                    ctrl_AC_CH2.FreqShiftLabelUpdate(ctrl_FShift.comboBoxFreqShift_CH2.SelectedItem.ToString()+"%");
                }
            }
            return true;
        }

        /// <summary>
        /// The radio button at mode is checked, the load-valid state is resynced for both channels,
        /// and both displays get the same frequency text. Only CH1 is accepted, and an out-of-range
        /// mode ends in the catch with false.
        /// </summary>
        public Boolean changeFreq(int mode, CH cH = CH.CH1)
        {
            bool result = false;

            try
            {
                if (cH == CH.CH1)
                {
                    radioButton_FREQ[mode].Checked = true;
                    //負荷調整補正データ有効取得
                    setting.SyncStart(SYNCTYPE.ADJUST_LOAD_VALID, CH.BOTH, ADJUSTMODE.OPEN);
                    ctrl_AC_CH1.FreqLabelUpdate(radioButton_FREQ[mode].Text);
                    ctrl_AC_CH2.FreqLabelUpdate(radioButton_FREQ[mode].Text);
                }
                else
                {
                    return false;
                }

                result = true;

            }
            catch
            {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Only IM2706 and XE493 have a frequency shift; other models return false without any
        /// change.
        /// </summary>
        public Boolean changeFreqShift(int para, CH cH = CH.CH1)
        {
            bool result = false;
            //IM2706,XE493以外の場合は存在しない
            if (Program.form_intf.GetIDModel() != Communication.MODEL.IM2706 && Program.form_intf.GetIDModel() != Communication.MODEL.XE493) return result;
            // The combo box change is delegated to ctrl_FShift; the labels update only if it
            // succeeds.
            result = ctrl_FShift.changeFreqShift(para, cH);
            if (result)
            {
                if (cH == CH.CH1)
                {
                    ctrl_AC_CH1.FreqShiftLabelUpdate(ctrl_FShift.comboBoxFreqShift_CH1.SelectedItem.ToString()+"%");
                }
                else
                {
                    ctrl_AC_CH2.FreqShiftLabelUpdate(ctrl_FShift.comboBoxFreqShift_CH2.SelectedItem.ToString()+"%");
                }
            }
            return result;
        }

        /// <summary>
        /// If the requested speed is already checked and flag_SettingChange was cleared, the flag
        /// is set again and true is returned without touching any control. This avoids the repeated
        /// messages noted above.
        /// </summary>
        public Boolean changeSpeed(int mode, CH cH = CH.CH1)
        {
            //IM2704レンジ設定における
            //macroの"WriteSpeedIndex2005"で複数回
            //RadioButton_SPEED.Checked = true;のメッセージ出力を回避
            if (radioButton_SPEED[mode].Checked && !flag_SettingChange)
            {
                flag_SettingChange = true;
                return true;
            }

            bool result = false;

            try
            {
                if (cH == CH.CH1)
                {
                    // Both displays show the same speed; only CH1 is accepted.
                    radioButton_SPEED[mode].Checked = true;
                    ctrl_AC_CH1.SpeedLabelUpdate(mode);
                    ctrl_AC_CH2.SpeedLabelUpdate(mode);
                }
                else
                {
                    return false;
                }

                result = true;

            }
            catch
            {
                result = false;
            }

            return result;
        }

        public Boolean changeVolt(int mode, CH cH = CH.CH1)
        {
            // Like the other change* methods, this returns false for a channel other than CH1 or
            // when an exception is caught, such as an out-of-range mode index.
            bool result = false;

            try
            {
                if (cH == CH.CH1)
                {
                    // The radio text is reused as the label on both displays.
                    radioButton_VOLT[mode].Checked = true;
                    ctrl_AC_CH1.VoltLabelUpdate(radioButton_VOLT[mode].Text);
                    ctrl_AC_CH2.VoltLabelUpdate(radioButton_VOLT[mode].Text);
                }
                else
                {
                    return false;
                }

                result = true;

            }
            catch
            {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// mode is 1-based: mode 3 selects index 2.
        /// </summary>
        public Boolean changeRange(decimal mode, CH cH = CH.CH1)
        {
            bool result = false;

            // Values above the item count return false at once. For example, with 5 items, mode 5
            // selects the last item and mode 6 is refused.
            if (comboBoxRange.Items.Count < mode) return result;

            try
            {
                if (cH == CH.CH1)
                {
                    //IM2704レンジ設定における
                    //macroの"WriteSpeedIndex2005"で複数回
                    //指定番号のITEMをセットするとSelectedIndexChangedを
                    //複数回発生を回避
                    if (comboBoxRange.SelectedIndex == mode - 1)
                    {
                        // The range is already selected, so only the flag is set again; no
                        // SelectedIndexChanged is raised and the labels are left as they are.
                        flag_SettingChange = true;
                    }
                    else
                    {
                        // Setting the index raises SelectedIndexChanged before the labels below
                        // are updated.
                        comboBoxRange.SelectedIndex = (int)(mode - 1);
                        ctrl_AC_CH1.RangeLabelUpdate(comboBoxRange.SelectedItem.ToString());
                        ctrl_AC_CH2.RangeLabelUpdate(comboBoxRange.SelectedItem.ToString());
                    }
                }
                else
                {
                    return false;
                }

                result = true;

            }
            catch
            {
                result = false;
            }

            return result;
        }

        public Boolean changeTrigDelay_State(int mode, CH cH = CH.CH1)
        {
            bool result = false;

            try
            {
                if (cH == CH.CH1)
                {
                    // 1 means ON; any other value means OFF.
                    if (1 == mode)
                    {
                        radioButtonTrigdelayON.Checked = true;
                    }
                    else
                    {
                        radioButtonTrigdelayOFF.Checked = true;
                    }
                }
                else
                {
                    return false;
                }

                result = true;

            }
            catch
            {
                result = false;
            }

            return result;
        }

        public Boolean changeTrigDelay(decimal val, CH cH = CH.CH1)
        {
            bool result = false;

            try
            {
                if (cH == CH.CH1)
                {
                    // A value outside the control's Minimum/Maximum makes NumericUpDown throw,
                    // which ends in the catch with false.
                    numericUpDownTrigdelay.Value = val;
                }
                else
                {
                    return false;
                }

                result = true;

            }
            catch
            {
                result = false;
            }

            return result;
        }

        public Boolean changeWave(decimal val, CH cH = CH.CH1)
        {
            //IM2704レンジ設定における
            //macroの"WriteSpeedIndex2005"で複数回
            //numericUpDownWave.Value = wave;を
            //複数回発生を回避
            if (numericUpDownWave.Value == val && !flag_SettingChange_Wave)
            {
                flag_SettingChange_Wave = true;
                return true;
            }

            bool result = false;

            try
            {
                if (cH == CH.CH1)
                {
                    // Both displays show the wave count given by the caller.
                    numericUpDownWave.Value = val;

                    ctrl_AC_CH1.WaveLabelUpdate(val);
                    ctrl_AC_CH2.WaveLabelUpdate(val);
                }
                else
                {
                    return false;
                }

                result = true;

            }
            catch
            {
                result = false;
            }

            return result;
        }

        public Boolean changeTrigSync_State(int mode, CH cH = CH.CH1)
        {
            bool result = false;

            try
            {
                if (cH == CH.CH1)
                {
                    // 1 means ON; any other value means OFF.
                    if (1 == mode)
                    {
                        radioButtonTrigsyncON.Checked = true;
                    }
                    else
                    {
                        radioButtonTrigsyncOFF.Checked = true;
                    }
                }
                else
                {
                    return false;
                }

                result = true;

            }
            catch
            {
                result = false;
            }

            return result;
        }

        public Boolean changeTrigSyncAuto(int mode, CH cH = CH.CH1)
        {
            bool result = false;

            try
            {
                if (cH == CH.CH1)
                {
                    // 1 turns the sync delay auto mode on; any other value turns it off.
                    if (1 == mode)
                    {
                        radioButtonTrigSyncDelayAutoON.Checked = true;
                    }
                    else
                    {
                        radioButtonTrigSyncDelayAutoOFF.Checked = true;
                    }
                }
                else
                {
                    return false;
                }

                result = true;

            }
            catch
            {
                result = false;
            }

            return result;
        }

        public Boolean changeTrigSync(decimal val, CH cH = CH.CH1)
        {
            bool result = false;

            try
            {
                if (cH == CH.CH1)
                {
                    // If the value is out of range, this throws before the time display is
                    // recalculated.
                    numericUpDownTrigsync.Value = val;

                    //最小/最大単位時間計算表示更新
                    changeTrigDelayTime(val);
                }
                else
                {
                    return false;
                }

                result = true;

            }
            catch
            {
                result = false;
            }

            return result;
        }

        public Boolean changeTrigSyncTotal(decimal val, CH cH = CH.CH1)
        {
            bool result = false;

            try
            {
                if (cH == CH.CH1)
                {
                    // The total is shown exactly as the decimal's ToString gives it.
                    labelTotalTrigDelayTime.Text = val.ToString();

                    //最小/最大単位時間計算表示更新
                    changeTrigDelayTimeTotal(val);
                }
                else
                {
                    return false;
                }

                result = true;

            }
            catch
            {
                result = false;
            }

            return result;
        }

        public Boolean changeCCheck(int mode, CH cH = CH.CH1)
        {
            bool result = false;

            //IM2706、XE493はC検なし
            if ((Program.form_intf.GetIDModel() == Communication.MODEL.IM2706) || (Program.form_intf.GetIDModel() == Communication.MODEL.XE493))
            {
                // Returns false for these models without touching ctrl_CCheck.
                return result;
            }

            // The result is whatever ctrl_CCheck reports.
            result = ctrl_CCheck.changeCCheck(mode, cH);

            return result;
        }

        public Boolean changeCCheckThreshold(int para, CH cH = CH.CH1)
        {
            bool result = false;

            //IM2706、XE493はC検なし
            if ((Program.form_intf.GetIDModel() == Communication.MODEL.IM2706) || (Program.form_intf.GetIDModel() == Communication.MODEL.XE493))
            {
                return result;
            }

            // The threshold change is delegated to ctrl_CCheck, and its result is returned.
            result = ctrl_CCheck.changeCCheckThreshold(para, cH);

            return result;
        }

        public Boolean changeCCheckValue(int para, CH cH = CH.CH1)
        {
            bool result = false;

            //IM2706は、負荷調整で要求するためこのダイアログでの処理は存在しない
            if ((Program.form_intf.GetIDModel() == Communication.MODEL.IM2706) || (Program.form_intf.GetIDModel() == Communication.MODEL.XE493))
            {
                // For IM2706 and XE493, false is returned before the channel check.
                return result;
            }

            try
            {
                if (cH != CH.CH1)
                {
                    return false;
                }
                else
                {
                }

                result = true;

            }
            catch
            {
                result = false;
            }

            return result;
        }

        public Boolean changeCircuit(int mode, CH cH = CH.CH1)
        {
            //IM2704レンジ設定における
            //macroの"WriteSpeedIndex2005"で複数回
            //radioButton_CIRCUIT[mode].Checked = true;のメッセージ出力を回避
            if (radioButton_CIRCUIT[mode].Checked && !flag_SettingChange_Circuit)
            {
                // This uses flag_SettingChange_Circuit for the same already-selected shortcut as
                // changeSpeed.
                flag_SettingChange_Circuit = true;
                return true;
            }

            bool result = false;

            try
            {
                // Unlike the other change* methods, there is no channel check here: any cH updates
                // the radio button and both displays.
                radioButton_CIRCUIT[mode].Checked = true;

                ctrl_AC_CH1.CircuitLabelUpdate(mode);
                ctrl_AC_CH2.CircuitLabelUpdate(mode);

                result = true;

            }
            catch
            {
                result = false;
            }

            return result;
        }

    }
}
