/*
 * Handles the main form's keyboard shortcuts, setting controls, command console, list drawing and
 * context-menu copy. Most setting handlers follow one pattern: they return early, re-arming a
 * guard flag, when the form cannot take focus or the flag is false. Otherwise they send the new
 * value through setting.SettingChange for CH1. On failure they read the stored value back with
 * SettingDataGet and restore the control with the matching change method. On success they clear a
 * guard flag, call SyncStart for dependent settings and refresh the labels of both ctrl_AC panels.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Communication;

namespace IM27xxAppli
{
    /// <summary>
    /// メインフォーム です(^^)
    /// </summary>
    public partial class Form_Main : System.Windows.Forms.Form
    {
        /// <summary>
        /// クリップボードにコピー・クリップボードから貼り付け
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Form_Main_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Stays empty unless a Ctrl+V paste reads text from the clipboard.
            string clipboardStr = "";
            // Set by Paste through its out parameter and used only to choose which message box to
            // show.
            bool settingReflect = false;

            //メイン画面の場合に下記動作を実行する
            if (tabControlSetting.SelectedIndex == 0)
            {
                // Read on every key press while the first tab is shown, so the Ctrl+V branch below
                // can check that the clipboard holds text before it pastes.
                IDataObject data = Clipboard.GetDataObject();

                // 操作判定
                if (e.Control && e.KeyCode == Keys.C)
                {
                    // The same text that the context-menu copy produces for groupBoxSetting, so
                    // either copy can be pasted back with Ctrl+V.
                    Clipboard.SetDataObject(setting.SettingDataClass());
                }
                else if (e.Control && e.KeyCode == Keys.V && data != null && data.GetDataPresent(DataFormats.Text))
                {
                    // 測定値更新中ならreturn
                    if (flag_MeasValueUpdate)
                    {
                        // Pasting would call many change methods at once, so it is refused while
                        // flag_MeasValueUpdate is set and no setting is touched.
                        MessageBox.Show("測定値更新中はこの操作はできません。");
                        return;
                    }
                    else
                    {
                        // The data-present check above guarantees that text exists before this
                        // cast.
                        clipboardStr = (string)data.GetData(DataFormats.Text);
                        // Paste may apply some entries before it fails, so a false result can
                        // still leave part of the settings changed.
                        Paste(clipboardStr, out settingReflect);

                        // False when the model header does not match, a key is unknown, or any
                        // value fails to parse.
                        if (settingReflect)
                            MessageBox.Show("設定に反映しました。");
                        else
                        {
                            MessageBox.Show("このデータは設定に反映できません。");
                        }
                    }
                }
            }

            // Checked outside the tab test, so this shortcut sets flag_DuringMeasChangeSetting on
            // any tab, and nothing here clears it again.
            if (e.KeyCode == Keys.E && e.Control && e.Shift)
            {
                // Ctrl + Shift + 'E'が押下された場合、測定値更新中でも設定変更を行えるようにする
                flag_DuringMeasChangeSetting = true;
            }
        }

        /// <summary>
        /// 貼り付けた文字列から設定を反映する
        /// </summary>
        /// <param name="restoreStr">貼付し設定を上げる文字列</param>
        /// <param name="reflect">設定の反映処理を行ったかどうか</param>
        private void Paste(string restoreStr, out bool reflect)
        {
            // Starts true and is cleared by any rejected or failing entry, so one bad entry makes
            // the whole paste report failure.
            reflect = true;
            // Holds the most recent Speed value. It stays -1 until a Speed entry is read, which
            // lets Wave be applied only after a Speed of 3 or more.
            int freqSelect = -1;

            // Any exception from Split indexing or Parse ends the loop at the catch, and entries
            // applied before it stay applied.
            try
            {
                // The expected text is comma-separated "Key:value" pairs, for example
                // "MODEL:name,Speed:3,Wave:10". There is no escaping, so values cannot contain ','
                // or ':'.
                string[] setData = restoreStr.Split(',');
                for (int i = 0; i <= setData.Length - 1; i++)
                {
                    // An entry with no ':' gives a single-element array, and reading dataPara[1]
                    // then throws into the catch.
                    string[] dataPara = setData[i].Split(':');
                    // The first entry must be the model header. An empty string splits into one
                    // empty entry and fails here.
                    if (i == 0)
                    {
                        if (dataPara[0] != "MODEL")
                        {
                            reflect = false;
                            break;
                        }

                        // The model string is taken from the connected interface, so a copy from a
                        // different model is rejected before any setting changes.
                        MODEL ID_version = Program.form_intf.GetIDModel();
                        
                        // The index lookup assumes every MODEL value has an entry in
                        // ModelStr.ModelString.
                        if (dataPara[1] != ModelStr.ModelString[(int)ID_version])
                        {
                            reflect = false;
                            break;
                        }     
                        // The header is only compared and sets nothing.
                        continue;
                    }
                    
                    // Entries are applied in text order, and each one goes straight to CH1 except
                    // FreqShiftCH2.
                    switch (dataPara[0])
                    {
                        // Lowc and LowcPercent are accepted so they do not trip the default case,
                        // but they are not applied.
                        case "Lowc":
                            continue;
                        case "LowcPercent":
                            continue;
                        case "Freq":
                            changeFreq(int.Parse(dataPara[1]), CH.CH1);
                            continue;
                        case "Level":
                            changeVolt(int.Parse(dataPara[1]), CH.CH1);
                            continue;
                        case "Speed":
                            changeSpeed(int.Parse(dataPara[1]), CH.CH1);
                            // Recorded after the change so that a later Wave entry can see it. For
                            // example, "Speed:2" leaves freqSelect at 2 and a following Wave entry
                            // is skipped.
                            freqSelect = int.Parse(dataPara[1]);
                            continue;
                        case "Range":
                            changeRange(decimal.Parse(dataPara[1]), CH.CH1);
                            continue;
                        case "Circuit":
                            changeCircuit(int.Parse(dataPara[1]), CH.CH1);
                            continue;
                        case "Circuit_Auto":
                            changeCircuit_AUTO(int.Parse(dataPara[1]), CH.CH1);
                            continue;
                        case "Wave":
                            // With "Speed:3,Wave:10", freqSelect is 3 and the wave count is set to
                            // 10. If Wave comes before any Speed, freqSelect is -1 and the entry
                            // is ignored without marking failure.
                            if (freqSelect < 3)
                                continue;

                            changeWave(decimal.Parse(dataPara[1]), CH.CH1);
                            continue;
                        case "Trigdelay":
                            changeTrigDelay(decimal.Parse(dataPara[1]), CH.CH1);
                            continue;
                        case "Trigsync":
                            changeTrigSync(decimal.Parse(dataPara[1]), CH.CH1);
                            continue;
                        case "TrigsyncAuto":
                            changeTrigSyncAuto(int.Parse(dataPara[1]), CH.CH1);
                            continue;
                        case "TrigSource":
                            changeTrigSource(int.Parse(dataPara[1]), CH.CH1);
                            continue;
                        case "CCheck":
                            changeCCheck(int.Parse(dataPara[1]), CH.CH1);
                            continue;
                        case "Threshold":
                            changeCCheckThreshold(int.Parse(dataPara[1]), CH.CH1);
                            continue;
                        case "FreqShiftCH1":
                            changeFreqShift(int.Parse(dataPara[1]), CH.CH1);
                            continue;
                        case "FreqShiftCH2":
                            changeFreqShift(int.Parse(dataPara[1]), CH.CH2);
                            continue;
                        // An unknown key marks the paste as failed.
                        default:
                            reflect = false;
                            // This break leaves only the switch, so the loop goes on and later
                            // known entries are still applied.
                            break;
                    }
                }
            }
            catch
            {
                // Any parse or index exception is caught here and reported only as a failed paste.
                reflect = false;
            }
        }
        /// <summary>
        ///  測定回路切り替え
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radioButtonCircuitSER_CheckedChanged(object sender, System.EventArgs e)
        {
            // Overwritten below in every path that reaches SettingChange.
            int output = (int)CIRCUIT.SER;

            //初回起動時はスルー
            if (!this.CanFocus || !flag_SettingChange_Circuit)
            {
                flag_SettingChange_Circuit = true;
                return;
            }

            if (radioButtonCircuitSER.Checked)
                output = (int)CIRCUIT.SER;
            else
                output = (int)CIRCUIT.PAR;

            // Only SER or PAR is sent, depending on which button is checked, always for CH1.
            if (!setting.SettingChange(SETTING.CIRCUIT, output, CH.CH1))
            {
                // Cleared before the control is restored, so if changeCircuit moves the radio
                // buttons, the event it raises returns early and re-arms this flag.
                flag_SettingChange_Circuit = false;
                MessageBox.Show(Properties.Resources.ChangeErr);

                int set = 0;
                // The value stored in setting is treated as the truth after a rejected change.
                setting.SettingDataGet(SETTING.CIRCUIT, ref set, CH.CH1);
                changeCircuit(set, CH.CH1);
                return;
            }

            // Clears the guard used by the circuit-auto handler before syncing that setting, so
            // that handler's next event only re-arms its flag. The auto handler clears this
            // handler's guard in the same way.
            flag_SettingChange = false;
            setting.SyncStart(SYNCTYPE.CIRCUIT_AUTO, CH.CH1, ADJUSTMODE.OPEN);
            // Load-correction validity is re-evaluated for both channels because the circuit
            // affects both.
            setting.SyncStart(SYNCTYPE.ADJUST_LOAD_VALID, CH.BOTH, ADJUSTMODE.OPEN);

            //計測表示画面で、計測方式を切り替えた場合、アンプがつかない問題を解消する
            ctrl_AC_CH1.CircuitLabelUpdate(output);
            // Both channel panels show the same circuit label, since the setting is sent only for
            // CH1.
            ctrl_AC_CH2.CircuitLabelUpdate(output);
        }
        /// <summary>
        /// 測定回路AUTO ON/OFF切り替え
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBoxCIRCUIT_AUTO_CheckedChanged(object sender, System.EventArgs e)
        {
            // Overwritten below with OFFON.ON or OFFON.OFF before it is used.
            int output = (int)CIRCUIT.SER;

            //初回起動時はスルー
            if (!this.CanFocus || !flag_SettingChange)
            {
                flag_SettingChange = true;
                return;
            }

            if (checkBoxCIRCUIT_AUTO.Checked)
                output = (int)OFFON.ON;
            else
                output = (int)OFFON.OFF;

            if (!setting.SettingChange(SETTING.CIRCUIT_AUTO, output, CH.CH1))
            {
                flag_SettingChange = false;
                MessageBox.Show(Properties.Resources.ChangeErr);

                int set = 0;
                setting.SettingDataGet(SETTING.CIRCUIT_AUTO, ref set, CH.CH1);
                changeCircuit_AUTO(set, CH.CH1);
                return;
            }

            // Clears the circuit handler's guard before syncing the circuit, which automatic
            // selection may have changed.
            flag_SettingChange_Circuit = false;
            setting.SyncStart(SYNCTYPE.CIRCUIT, CH.CH1, ADJUSTMODE.OPEN);
            setting.SyncStart(SYNCTYPE.ADJUST_LOAD_VALID, CH.BOTH, ADJUSTMODE.OPEN);
        }
        /// <summary>
        /// 測定周波数切り替え
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radioButtonFreqLow_CheckedChanged(object sender, System.EventArgs e)
        {
            // Receives the stored frequency if the change is rejected.
            int old = 0;
            int wk = 0;

            //初回起動時はスルー
            if (!this.CanFocus || !flag_SettingChange)
            {
                flag_SettingChange = true;
                return;
            }

            // wk also indexes radioButton_FREQ below, so the FREQ values double as array positions
            // for the label text.
            if (radioButtonFreqLow.Checked) //LOW FREQ
                wk = (int)FREQ.LOW;
            else //HIGH FREQ
                wk = (int)FREQ.HIGH;

            if (!setting.SettingChange(SETTING.FREQ, wk, CH.CH1))
            {
                flag_SettingChange = false;
                MessageBox.Show(Properties.Resources.ChangeErr);

                // After flag_SettingChange is cleared above, the event raised by restoring the
                // buttons is swallowed.
                setting.SettingDataGet(SETTING.FREQ, ref old, CH.CH1);
                changeFreq(old, CH.CH1);
                return;
            }

            // The total trigger-sync value is re-synced first, before the dependent settings
            // below.
            setting.SyncStart(SYNCTYPE.TRIGSYNCTOTAL, CH.CH1, ADJUSTMODE.OPEN);

            // Each guard is cleared just before the SyncStart of the setting whose handler checks
            // it: flag_SettingChange before RANGE and flag_SettingChange_Wave before WAVE.
            flag_SettingChange = false;
            setting.SyncStart(SYNCTYPE.RANGE, CH.CH1, ADJUSTMODE.OPEN);
            flag_SettingChange_Wave = false;
            setting.SyncStart(SYNCTYPE.WAVE, CH.CH1, ADJUSTMODE.OPEN);
            // Open and short correction validity are refreshed separately for both channels, then
            // load validity.
            setting.SyncStart(SYNCTYPE.ADJUST_OPEN_SHORT_VALID, CH.BOTH, ADJUSTMODE.OPEN);
            setting.SyncStart(SYNCTYPE.ADJUST_OPEN_SHORT_VALID, CH.BOTH, ADJUSTMODE.SHORT);
            setting.SyncStart(SYNCTYPE.ADJUST_LOAD_VALID, CH.BOTH, ADJUSTMODE.OPEN);

            // The circuit is re-synced only while automatic circuit selection is on.
            if (checkBoxCIRCUIT_AUTO.Checked)
            {
                flag_SettingChange_Circuit = false;
                setting.SyncStart(SYNCTYPE.CIRCUIT, CH.CH1, ADJUSTMODE.OPEN);
            }

            //計測表示画面で、計測方式を切り替えた場合、アンプがつかない問題を解消する
            ctrl_AC_CH1.FreqLabelUpdate(radioButton_FREQ[wk].Text);
            ctrl_AC_CH2.FreqLabelUpdate(radioButton_FREQ[wk].Text);
        }

        /// <summary>
        /// Changes the measurement range. The range number sent is the combo-box index plus one, so
        /// the first item is range 1.
        /// </summary>
        private void comboBoxRange_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            decimal set = 0;

            //初回起動時はスルー
            if (!this.CanFocus || !flag_SettingChange)
            {
                // When the guard is clear, the event came from a programmatic range change, so the
                // total trigger-sync value is still refreshed before re-arming. A call that fails
                // only on CanFocus does not sync.
                if (!flag_SettingChange)
                {
                    setting.SyncStart(SYNCTYPE.TRIGSYNCTOTAL, CH.CH1, ADJUSTMODE.OPEN);
                }
                flag_SettingChange = true;
                return;
            }

            // Disabled while the change is sent and enabled again on both the failure and success
            // paths.
            comboBoxRange.Enabled = false;

            // For example, SelectedIndex 2 is sent as range 3.0m.
            if (!setting.SettingChange(SETTING.RANGE, (decimal)comboBoxRange.SelectedIndex + 1, CH.CH1))
            {
                flag_SettingChange = false;
                MessageBox.Show(Properties.Resources.ChangeErr);
                setting.SettingDataGet(SETTING.RANGE, ref set, CH.CH1);
                // Restores the combo box to the stored range, and its event is swallowed by the
                // cleared guard.
                changeRange(set, CH.CH1);
                comboBoxRange.Enabled = true;
                return;
            }
            setting.SyncStart(SYNCTYPE.TRIGSYNCTOTAL, CH.CH1, ADJUSTMODE.OPEN);
            setting.SyncStart(SYNCTYPE.ADJUST_LOAD_VALID, CH.BOTH, ADJUSTMODE.OPEN);
            if (checkBoxCIRCUIT_AUTO.Checked)
            {
                flag_SettingChange_Circuit = false;
                setting.SyncStart(SYNCTYPE.CIRCUIT, CH.CH1, ADJUSTMODE.OPEN);
            }

            //計測表示画面で、計測方式を切り替えた場合、アンプがつかない問題を解消する
            ctrl_AC_CH1.RangeLabelUpdate(comboBoxRange.SelectedItem.ToString());
            ctrl_AC_CH2.RangeLabelUpdate(comboBoxRange.SelectedItem.ToString());

            comboBoxRange.Enabled = true;
        }

        /// <summary>
        /// 測定スピード切り替え
        /// </summary>
        private void radioButtonSpeed_CheckedChanged()
        {
            // Shared by the four speed wrappers, which have already checked that their button
            // became checked and that the form can take focus, so only the guard flag is tested
            // here.
            int old = 0;
            int wk = 0;

            if (!flag_SettingChange)
            {
                flag_SettingChange = true;
                return;
            }

            // Scans every button, and the last checked one wins. If none is checked, wk stays 0.
            for (int loop = 0; loop < radioButton_SPEED.Length; loop++)
            {
                if (radioButton_SPEED[loop].Checked)
                    wk = loop;
            }

            // The speed code sent is the button's position in radioButton_SPEED, so the array
            // order sets the numbering that Paste's "Speed" entries and the Wave rule rely on.
            if (!setting.SettingChange(SETTING.SPEED, wk, CH.CH1))
            {
                flag_SettingChange = false;
                MessageBox.Show(Properties.Resources.ChangeErr);

                setting.SettingDataGet(SETTING.SPEED, ref old, CH.CH1);
                changeSpeed(old, CH.CH1);
                return;
            }

            // Clears the wave guard before syncing the wave count, whose allowed value depends on
            // speed.
            flag_SettingChange_Wave = false;
            setting.SyncStart(SYNCTYPE.WAVE, CH.CH1, ADJUSTMODE.OPEN);
            setting.SyncStart(SYNCTYPE.ADJUST_LOAD_VALID, CH.BOTH, ADJUSTMODE.OPEN);

            ctrl_AC_CH1.SpeedLabelUpdate(wk);
            ctrl_AC_CH2.SpeedLabelUpdate(wk);
        }
        /// <summary>
        /// Switching between radio buttons raises CheckedChanged for both buttons, and only the one
        /// becoming checked runs the shared handler, so it runs once per switch.
        /// </summary>
        private void radioButtonSpeedFAST_CheckedChanged(object sender, System.EventArgs e)
        {
            //初回起動時はスルー
            if (!radioButtonSpeedFAST.Checked || !this.CanFocus)
                return;

            this.radioButtonSpeed_CheckedChanged();
        }
        private void radioButtonSpeedMED_CheckedChanged(object sender, System.EventArgs e)
        {
            //初回起動時はスルー
            if (!radioButtonSpeedMED.Checked || !this.CanFocus)
                return;

            this.radioButtonSpeed_CheckedChanged();
        }
        private void radioButtonSpeedSLOW_CheckedChanged(object sender, System.EventArgs e)
        {
            //初回起動時はスルー
            if (!radioButtonSpeedSLOW.Checked || !this.CanFocus)
                return;

            this.radioButtonSpeed_CheckedChanged();
        }
        private void radioButtonSpeedMANUAL_CheckedChanged(object sender, System.EventArgs e)
        {
            //初回起動時はスルー
            if (!radioButtonSpeedMANUAL.Checked || !this.CanFocus)
                return;

            this.radioButtonSpeed_CheckedChanged();
        }
        /// <summary>
        /// トリガ遅延時間を切り替え
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDownTrigdelay_ValueChanged(object sender, System.EventArgs e)
        {
            // Receives the stored delay if the change is rejected.
            decimal old = 0;

            //初回起動時はスルー
            if (!this.CanFocus || !flag_SettingChange)
            {
                flag_SettingChange = true;
                // The guard path enables the numeric control again.
                numericUpDownTrigdelay.Enabled = true;
                return;
            }

            // The decimal value is sent as shown in the control, for CH1.
            if (!setting.SettingChange(SETTING.TRIGDELAY, numericUpDownTrigdelay.Value, CH.CH1))
            {
                flag_SettingChange = false;
                MessageBox.Show(Properties.Resources.ChangeErr);

                setting.SettingDataGet(SETTING.TRIGDELAY, ref old, CH.CH1);
                changeTrigDelay(old, CH.CH1);
                return;
            }
        }
        /// <summary>
        /// トリガ遅延時間 ON/OFF切り替え
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radioButtonTrigdelayOFF_CheckedChanged(object sender, System.EventArgs e)
        {
            int old = 0;

            //初回起動時はスルー
            // The button being unchecked leaves the flag to the one being checked.
            if (!radioButtonTrigdelayOFF.Checked)
                return;
            // This runs only for the button that became checked, so a programmatic switch consumes
            // the cleared guard once.
            if (!this.CanFocus || !flag_SettingChange)
            {
                flag_SettingChange = true;
                return;
            }

            // OFF is sent as a fixed value because this handler runs only when the OFF button is
            // checked.
            if (!setting.SettingChange(SETTING.TRIGDELAY_STATE, (int)OFFON.OFF, CH.CH1))
            {
                flag_SettingChange = false;
                MessageBox.Show(Properties.Resources.ChangeErr);

                setting.SettingDataGet(SETTING.TRIGDELAY_STATE, ref old, CH.CH1);
                // Restores both state buttons from the stored value.
                changeTrigDelay_State(old, CH.CH1);
                return;
            }
        }
        /// <summary>
        /// トリガ遅延時間 ON/OFF切り替え
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radioButtonTrigdelayON_CheckedChanged(object sender, System.EventArgs e)
        {
            int old = 0;

            //初回起動時はスルー
            // The button being unchecked leaves the flag to the one being checked.
            if (!radioButtonTrigdelayON.Checked)
                return;
            if (!this.CanFocus || !flag_SettingChange)
            {
                flag_SettingChange = true;
                return;
            }


            // The ON counterpart of the OFF handler. Each button has its own handler and sends its
            // own fixed value.
            if (!setting.SettingChange(SETTING.TRIGDELAY_STATE, (int)OFFON.ON, CH.CH1))
            {
                flag_SettingChange = false;
                MessageBox.Show(Properties.Resources.ChangeErr);

                setting.SettingDataGet(SETTING.TRIGDELAY_STATE, ref old, CH.CH1);
                changeTrigDelay_State(old, CH.CH1);
                return;
            }
        }
        /// <summary>
        /// 波数を切り替え
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDownWave_ValueChanged(object sender, System.EventArgs e)
        {
            // Receives the stored wave count if the change is rejected.
            decimal old = 0;

            //初回起動時はスルー
            if (!this.CanFocus || !flag_SettingChange_Wave)
            {
                flag_SettingChange_Wave = true;
                return;
            }

            if (!setting.SettingChange(SETTING.WAVE, numericUpDownWave.Value, CH.CH1))
            {
                flag_SettingChange_Wave = false;
                MessageBox.Show(Properties.Resources.ChangeErr);

                setting.SettingDataGet(SETTING.WAVE, ref old, CH.CH1);
                changeWave(old, CH.CH1);
                return;
            }

            // Clears the shared guard before syncing speed, which changes with the wave count. The
            // speed handler clears the wave guard the same way.
            flag_SettingChange = false;
            setting.SyncStart(SYNCTYPE.SPEED, CH.CH1, ADJUSTMODE.OPEN);
            setting.SyncStart(SYNCTYPE.ADJUST_LOAD_VALID, CH.BOTH, ADJUSTMODE.OPEN);

            //計測表示画面で、計測方式を切り替えた場合、アンプがつかない問題を解消する
            ctrl_AC_CH1.WaveLabelUpdate(numericUpDownWave.Value);
            ctrl_AC_CH2.WaveLabelUpdate(numericUpDownWave.Value);
        }
        /// <summary>
        /// トリガ同期信号 遅延 ON/OFF切り替え
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radioButtonTrigsyncOFF_CheckedChanged(object sender, System.EventArgs e)
        {
            // Receives the stored state if the change is rejected.
            int old = 0;
            int wk = 0;

            //初回起動時はスルー
            if (!this.CanFocus || !flag_SettingChange)
            {
                flag_SettingChange = true;
                return;
            }

            // The state follows whichever button is checked when the event fires, so it works no
            // matter which button raised it.
            if (radioButtonTrigsyncOFF.Checked)
                wk = (int)OFFON.OFF;
            else
                wk = (int)OFFON.ON;

            if (!setting.SettingChange(SETTING.TRIGSYNC_STATE, wk, CH.CH1))
            {
                flag_SettingChange = false;
                MessageBox.Show(Properties.Resources.ChangeErr);

                setting.SettingDataGet(SETTING.TRIGSYNC_STATE, ref old, CH.CH1);
                changeTrigSync_State(old, CH.CH1);
                return;
            }
        }
        /// <summary>
        /// トリガ同期信号 遅延(ミリ秒)を切り替え
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDownTrigsync_ValueChanged(object sender, System.EventArgs e)
        {
            decimal old = 0;

            //初回起動時はスルー
            if (!this.CanFocus || !flag_SettingChange)
            {
                flag_SettingChange = true;
                // The guard path enables this control again, like the trigger-delay control.
                numericUpDownTrigsync.Enabled = true;
                return;
            }

            if (!setting.SettingChange(SETTING.TRIGSYNC, numericUpDownTrigsync.Value, CH.CH1))
            {
                flag_SettingChange = false;
                MessageBox.Show(Properties.Resources.ChangeErr);

                setting.SettingDataGet(SETTING.TRIGSYNC, ref old, CH.CH1);
                changeTrigSync(old, CH.CH1);
                return;
            }

            // The accepted sync value is passed on to changeTrigDelayTime before the total is
            // re-synced.
            changeTrigDelayTime(numericUpDownTrigsync.Value);
            setting.SyncStart(SYNCTYPE.TRIGSYNCTOTAL, CH.CH1, ADJUSTMODE.OPEN);
        }
        /// <summary>
        /// トリガ同期信号 遅延 自動で合わせる ON/OFF切り替え
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radioButtonTrigSyncDelayAutoON_CheckedChanged(object sender, System.EventArgs e)
        {

            int old = 0;
            int wk = 0;

            //初回起動時はスルー
            if (!this.CanFocus || !flag_SettingChange)
            {
                flag_SettingChange = true;
                return;
            }

            // The checked AUTO button sends ON, and anything else counts as MANUAL and sends OFF.
            if (radioButtonTrigSyncDelayAutoON.Checked) //AUTO
                wk = (int)OFFON.ON;
            else //MANUAL
                wk = (int)OFFON.OFF;

            if (!setting.SettingChange(SETTING.TRIGSYNCAUTO, wk, CH.CH1))
            {
                flag_SettingChange = false;
                MessageBox.Show(Properties.Resources.ChangeErr);

                setting.SettingDataGet(SETTING.TRIGSYNCAUTO, ref old, CH.CH1);
                changeTrigSyncAuto(old, CH.CH1);
                return;
            }

            // Automatic or manual adjustment changes the total trigger-sync value, so it is
            // re-synced.
            setting.SyncStart(SYNCTYPE.TRIGSYNCTOTAL, CH.CH1, ADJUSTMODE.OPEN);
        }
        /// <summary>
        /// 測定レベルを切り替え
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radioButtonVolt01V_CheckedChanged(object sender, System.EventArgs e)
        {
            int old = 0;
            int wk = 0;

            //初回起動時はスルー
            if (!this.CanFocus || !flag_SettingChange)
            {
                // As in the range handler, a programmatic level change still refreshes the total
                // trigger-sync value before re-arming the guard.
                if (!flag_SettingChange)
                {
                    setting.SyncStart(SYNCTYPE.TRIGSYNCTOTAL, CH.CH1, ADJUSTMODE.OPEN);
                }
                flag_SettingChange = true;
                return;
            }

            // The 0.5 V button decides the level, and any other state sends VOLT_1V.
            if (radioButtonVolt05V.Checked)
                wk = (int)VOLT.VOLT_05V;
            else
                wk = (int)VOLT.VOLT_1V;

            if (!setting.SettingChange(SETTING.VOLT, wk, CH.CH1))
            {
                flag_SettingChange = false;
                MessageBox.Show(Properties.Resources.ChangeErr);

                setting.SettingDataGet(SETTING.VOLT, ref old, CH.CH1);
                changeVolt(old, CH.CH1);
                return;
            }

            // Cleared before syncing the range, so the range handler's programmatic event is
            // swallowed. That handler then also re-syncs the total trigger-sync value.
            flag_SettingChange = false;

            setting.SyncStart(SYNCTYPE.RANGE, CH.CH1, ADJUSTMODE.OPEN);
            setting.SyncStart(SYNCTYPE.TRIGSYNCTOTAL, CH.CH1, ADJUSTMODE.OPEN);
            // Correction validity for both channels is refreshed after the level changes.
            SyncCorrValid(CH.BOTH);

            //計測表示画面で、計測方式を切り替えた場合、アンプがつかない問題を解消する
            if (radioButtonVolt05V.Checked)
            {
                ctrl_AC_CH1.VoltLabelUpdate(radioButtonVolt05V.Text);
                ctrl_AC_CH2.VoltLabelUpdate(radioButtonVolt05V.Text);
            }
            else
            {
                ctrl_AC_CH1.VoltLabelUpdate(radioButtonVolt1V.Text);
                ctrl_AC_CH2.VoltLabelUpdate(radioButtonVolt1V.Text);
            }
        }

        /// <summary>
        /// トリガソースを切り替え
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBoxTrigSource_SelectedIndexChanged(object sender, System.EventArgs e)
        {

            // Receives the stored source if the change is rejected.
            int old = 0;

            //[Trigger]ボタンの有効/無効
            if (comboBoxTrigSource.SelectedIndex == (int)TRIGSOURCE.EXT)
                buttonTrigger.Enabled = false;
            else
                buttonTrigger.Enabled = true;

            // Also cached before the guard, so it always holds the index shown in the combo box.
            comboBoxTrigSourceSelectIndex = comboBoxTrigSource.SelectedIndex;

            //初回起動時はスルー
            if (!this.CanFocus || !flag_SettingChange)
            {
                flag_SettingChange = true;
                return;
            }

            comboBoxTrigSource.Enabled = false;

            // The combo-box index is sent directly as the trigger-source value, so the item order
            // must match TRIGSOURCE.
            if (!setting.SettingChange(SETTING.TRIGSOURCE, comboBoxTrigSource.SelectedIndex, CH.CH1))
            {
                flag_SettingChange = false;
                MessageBox.Show(Properties.Resources.ChangeErr);

                setting.SettingDataGet(SETTING.TRIGSOURCE, ref old, CH.CH1);
                changeTrigSource(old, CH.CH1);
            }

            comboBoxTrigSource.Enabled = true;
        }
        /// <summary>
        /// メモリーバックアップ ON/OFF切り替え
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radioButtonBackupON_CheckedChanged(object sender, System.EventArgs e)
        {
            int old = 0;
            int wk = 0;

            //初回起動時はスルー
            if (!this.CanFocus || !flag_SettingChange)
            {
                flag_SettingChange = true;
                return;
            }

            // The state follows whichever button is checked when the event fires.
            if (radioButtonBackupON.Checked)
                wk = (int)OFFON.ON;
            else
                wk = (int)OFFON.OFF;

            if (!setting.SettingChange(SETTING.BACKUP, wk, CH.CH1))
            {
                flag_SettingChange = false;
                MessageBox.Show(Properties.Resources.ChangeErr);

                setting.SettingDataGet(SETTING.BACKUP, ref old, CH.CH1);
                changeBackup(old, CH.CH1);
                return;
            }
        }

        /// <summary>
        /// Switches the check output ON or OFF and shows the mode on both channel panels.
        /// </summary>
        private void radioButtonOutputON_CheckedChanged(object sender, System.EventArgs e)
        {
            int old = 0;
            int wk = 0;

            if (radioButtonOutputON.Checked)
                wk = (int)OFFON.ON;
            else
                wk = (int)OFFON.OFF;

            // The labels are updated before the guard, so programmatic changes also refresh them.
            ctrl_AC_CH1.CheckModeLabelUpdate(wk);
            ctrl_AC_CH2.CheckModeLabelUpdate(wk);

            //初回起動時はスルー
            if (!this.CanFocus || !flag_SettingChange)
            {
                flag_SettingChange = true;
                return;
            }

            if (!setting.SettingChange(SETTING.OUTPUT, wk, CH.CH1))
            {
                flag_SettingChange = false;
                MessageBox.Show(Properties.Resources.ChangeErr);

                setting.SettingDataGet(SETTING.OUTPUT, ref old, CH.CH1);
                changeOutput(old, CH.CH1);
                return;
            }
        }

        private void buttonClearComm_Click(object sender, System.EventArgs e)
        {
            textBoxComLog.Clear();
        }

        private void buttonSend_Click(object sender, System.EventArgs e)
        {
            AnyCommand();
        }

        /// <summary>
        /// Sends the text of comboBoxCOMM as a raw query, logs the reply or an error, and keeps the
        /// command in the drop-down history.
        /// </summary>
        public void AnyCommand()
        {
            string readResult = "";
            // The timeout is in milliseconds and stays at 1000 if no timeout button is checked.
            long timeout = 1 * 1000;

            // タイムアウト値の設定
            if (radioButtonTimeout_1s.Checked)
                timeout = 1 * 1000;
            else if (radioButtonTimeout_10s.Checked)
                timeout = 10 * 1000;
            else if (radioButtonTimeout_30s.Checked)
                timeout = 30 * 1000;

            //通信
            if (Program.form_intf.SendQueryMsg(comboBoxCOMM.Text.Trim(), timeout, false, false, false))
            {
                // The reply is read from the interface's rcvMsg only after SendQueryMsg returns
                // true.
                readResult = Program.form_intf.rcvMsg;
            }
            else
            {
                // A failed call cannot tell a timeout from a command error, so both get this one
                // text.
                readResult = "Timeout or Command Error";
            }

            // 結果表示
            if (readResult != "")
                textBoxComLog.AppendText(readResult + "\r\n");

            // コマンドの登録
            if (!comboBoxCOMM.Items.Contains(comboBoxCOMM.Text.Trim()))
            {
                comboBoxCOMM.Items.Add(comboBoxCOMM.Text.Trim());
            }
        }

        /// <summary>
        /// 文字の描画処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listBoxADJType_DrawItem(object sender, DrawItemEventArgs e)
        {
            // The event can be raised with Index -1, for example for an empty list, and nothing is
            // drawn then.
            if (e.Index < 0) return;
            //ListBoxに表示されている項目の背景を描画する
            e.DrawBackground();

            //文字詳細指定
            Brush mybrush = new SolidBrush(e.ForeColor);
            StringFormat stringFormat = new StringFormat();

            stringFormat.Alignment = StringAlignment.Near;
            stringFormat.LineAlignment = StringAlignment.Center;

            //文字を指定の色で描画
            e.Graphics.DrawString(listBoxADJType.Items[e.Index].ToString(), e.Font, mybrush, e.Bounds, stringFormat);
            // The brush and string format are created for each item, so they are disposed right
            // after drawing.
            mybrush.Dispose();
            stringFormat.Dispose();

            e.DrawFocusRectangle();

            //項目の下端に1ピクセルの実線（濃い灰色）を描画する
            e.Graphics.DrawLine(Pens.DarkGray, e.Bounds.X, e.Bounds.Y + e.Bounds.Height - 1, e.Bounds.X + e.Bounds.Width, e.Bounds.Y + e.Bounds.Height - 1);

        }

        /// <summary>
        /// Copies text for whichever group box opened the context menu, using selectedControl set
        /// in contextMenuStrip1_Opening.
        /// </summary>
        private void copyToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            string s = "";

            if (selectedControl == groupBoxInfo)
            {
                // Each line joins a caption label with its value label, followed by CRLF.
                s = labelMain.Text + labelCPUVersion.Text + "\r\n" +
                    labelFpgaMain.Text + labelFPGAVer.Text + "\r\n" +
                    labelFpgaSub.Text + labelFPGASubVer.Text + "\r\n" +
                    labelAdjCH1.Text + labelAdjDataCH1.Text + "\r\n" +
                    labelCalCH1.Text + labelCalDataCH1.Text + "\r\n";
            }
            else if (selectedControl == groupBoxMeasCH1)
            {
                s = ctrl_AC_CH1.GetDataString();
            }
            else if (selectedControl == groupBoxMeasCH2)
            {
                s = ctrl_AC_CH2.GetDataString();
            }
            else if (selectedControl == groupBoxSetting)
            {
                s = setting.SettingDataClass();
            }

            // If the menu came from any other control, s stays empty and an empty string is
            // copied.
            Clipboard.SetDataObject(s);
        }

        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            ContextMenuStrip menu = (ContextMenuStrip)sender;
            // Recorded when the menu opens, which comes before any of its item clicks, so the copy
            // handler knows which control was right-clicked.
            selectedControl = menu.SourceControl;
        }

        private void labelMeasTypeCR_Click(object sender, EventArgs e)
        {
        }
        private void labelMeasTypeDX_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Cycles the displayed measurement pair and wraps from R_X back to C_D. The increment
        /// relies on the DISPMEAS values between C_D and R_X being consecutive.
        /// </summary>
        private void ChangeDispMeas()
        {
            if (DispMeas == (int)DISPMEAS.R_X)
                DispMeas = (int)DISPMEAS.C_D;
            else
                DispMeas++;
        }

        private void UpdateMeasLabel()
        {
            // Any value that is neither C_D nor Z_PH shows R and X, which matches the default
            // branches of GetDispMeas.
            switch (DispMeas)
            {
                case (int)DISPMEAS.C_D:
                    labelMeasTypeCR.Text = "C";
                    labelMeasTypeDX.Text = "D";
                    break;
                case (int)DISPMEAS.Z_PH:
                    labelMeasTypeCR.Text = "Z";
                    labelMeasTypeDX.Text = "P";
                    break;
                default:
                    labelMeasTypeCR.Text = "R";
                    labelMeasTypeDX.Text = "X";
                    break;
            }
        }

        /// <summary>
        /// Maps a display position to the item type for the current DispMeas. Para1 is the first
        /// quantity of the pair and Para2 the second.
        /// </summary>
        private ITEMTYPE GetDispMeas(PARA para)
        {
            switch (para)
            {
                case PARA.Para1:
                    switch (DispMeas)
                    {
                        case (int)DISPMEAS.C_D: return ITEMTYPE.CS;
                        case (int)DISPMEAS.Z_PH: return ITEMTYPE.Z;
                        default: return ITEMTYPE.RS;
                    }
                case PARA.Para2:
                    switch (DispMeas)
                    {
                        case (int)DISPMEAS.C_D: return ITEMTYPE.D;
                        case (int)DISPMEAS.Z_PH: return ITEMTYPE.PH;
                        default: return ITEMTYPE.X;
                    }
                default:
                    // Any PARA other than Para1 or Para2 gives ITEMTYPE.NUM.
                    return ITEMTYPE.NUM;
            }
        }


        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit dispose, not during finalization.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // The base form still runs for both values of disposing.
            base.Dispose(disposing);
        }
    }
}
