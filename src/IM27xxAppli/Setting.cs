/*
 * Keeps the application's record of instrument settings for two channels and routes each change
 * between the instrument, the main form and that record. The constructor picks IM2704 or IM2706
 * string tables and data stores by model, then registers one SettingSet per SETTING in
 * settingSets, binding each to a command object and a main-form callback. SettingSet refreshes the
 * screen and/or the record, while SettingChange sends a command first and records only if the send
 * succeeds; both find their entry by scanning settingSets. Entries write back through
 * SettingDataSet, which keeps the numeric and string stores of the chosen channel in step. Derived
 * classes append model-specific entries, assign sync and build a summary string.
 */
using System.Collections.Generic;
using System.Linq;
using StringExtensions;
using Communication;

namespace IM27xxAppli
{
	/// <summary>
	/// 設定コマンド
	/// </summary>
	abstract class Setting
	{
		/// <summary>
		/// One SettingSet per setting; each is also appended to settingSets, where all lookups
		/// happen, so these fields only keep named references.
		/// </summary>
		protected SettingSet SettingSetFREQ = null;                                  // 周波数設定(コマンド送信、設定内容の更新)
		protected SettingSet SettingSetCIRCUIT = null;                               // 測定回路設定(コマンド送信、設定内容の更新)
		protected SettingSet SettingSetCIRCUIT_AUTO = null;                          // AUTO設定(コマンド送信、設定内容の更新)
		protected SettingSet SettingSetVOLT = null;                                  // 印加電圧設定(コマンド送信、設定内容の更新)
		protected SettingSet SettingSetRANGE = null;                                 // レンジ設定(コマンド送信、設定内容の更新)
		protected SettingSet SettingSetSPEED = null;                                 // 測定速度設定(コマンド送信、設定内容の更新)
		protected SettingSet SettingSetTRIGDELAY_STATE = null;                       // トリガディレイの状態設定(コマンド送信、設定内容の更新)
		protected SettingSet SettingSetTRIGSYNC_STATE = null;                        // トリガシンクの状態設定(コマンド送信、設定内容の更新)
		protected SettingSet SettingSetTRIGSYNCAUTO = null;                          // トリガシンク自動調整設定(コマンド送信、設定内容の更新)
		protected SettingSet SettingSetADJ_OPEN_STATE = null;                        // 開放補正の状態設定(コマンド送信、設定内容の更新)
		protected SettingSet SettingSetADJ_SHORT_STATE = null;                       // 短絡補正の状態設定(コマンド送信、設定内容の更新)
		protected SettingSet SettingSetADJ_LOAD_STATE = null;                        // 負荷補正の状態設定(コマンド送信、設定内容の更新)
		protected SettingSet SettingSetADJ_LOAD_VALID = null;                        // 負荷補正の有効無効設定(コマンド送信、設定内容の更新)
		protected SettingSet SettingSetTRIGSOURCE = null;                            // トリガ入力ソース設定(コマンド送信、設定内容の更新)
		protected SettingSet SettingSetPANEL_LOADTYPE = null;                        // バネルロードのタイプ設定(コマンド送信、設定内容の更新)
		protected SettingSet SettingSetBACKUP = null;                                // バックアップ(コマンド送信、設定内容の更新)
		protected SettingSet SettingSetADJ_OPEN_VALID = null;                        // 開放補正データの有効無効(コマンド送信、設定内容の更新)
		protected SettingSet SettingSetADJ_SHORT_VALID = null;                       // 短絡補正データの有効無効(コマンド送信、設定内容の更新)
		protected SettingSet SettingSetCCHECKVALUE = null;                           // CCheck判定値(コマンド送信、設定内容の更新)

		protected SettingSet SettingSetWAVE = null;                                  // 波形幅(コマンド送信、設定内容の更新)
		protected SettingSet SettingSetTRIGDELAY = null;                             // トリガディレイ(コマンド送信、設定内容の更新)
		protected SettingSet SettingSetTRIGSYNC = null;                              // トリガシンク(コマンド送信、設定内容の更新)

		protected SettingSet SettingSetIPADDRESS = null;                             // IPアドレス(コマンド送信、設定内容の更新)
		protected SettingSet SettingSetSUBNETMASK = null;                            // サブネットマスク(コマンド送信、設定内容の更新)
		protected SettingSet SettingSetGATWAY = null;                                // ゲートウェイ(コマンド送信、設定内容の更新)
		protected SettingSet SettingSetPORT = null;                                  // ポート(コマンド送信、設定内容の更新)
		protected SettingSet SettingSetMAC = null;                                   // MACアドレス(コマンド送信、設定内容の更新)

		protected SettingSet SettingSetADJ_OPEN_VALUE = null;                        // 開放補正値(コマンド送信、設定内容の更新)
		protected SettingSet SettingSetADJ_SHORT_VALUE = null;                       // 短絡補正値(コマンド送信、設定内容の更新)
		protected SettingSet SettingSetADJ_LOAD_VALUE = null;                        // 負荷補正値(コマンド送信、設定内容の更新)
		protected SettingSet SettingSetADJ_OPEN_DATE = null;                         // 開放補正日時(コマンド送信、設定内容の更新)
		protected SettingSet SettingSetADJ_SHORT_DATE = null;                        // 短絡補正日時(コマンド送信、設定内容の更新)
		protected SettingSet SettingSetADJ_LOAD_DATE = null;                         // 負荷補正日時(コマンド送信、設定内容の更新)
		protected SettingSet SettingSetADJ_LOAD_SETTING = null;                      // 負荷補正時の設定値(コマンド送信、設定内容の更新)
		protected SettingSet SettingSetTRIGSYNCTOTAL = null;                         // トリガシンク積算値(コマンド送信、設定内容の更新)
		protected SettingSet SettingSetADJ_OPEN_SETTING = null;                      // 開放補正時の設定値(コマンド送信、設定内容の更新)
		protected SettingSet SettingSetADJ_SHORT_SETTING = null;                     // 短絡補正時の設定値(コマンド送信、設定内容の更新)

		protected SettingSet SettingSetOUTPUT = null;                                // 波形出力(コマンド送信、設定内容の更新)


		/// <summary>
		/// Scanned from the start by SettingSet, SettingChange and their overloads, comparing
		/// GetSetting(). Derived constructors append their model-specific entries after the base
		/// ones.
		/// </summary>
		protected List<SettingSet> settingSets = new List<SettingSet>();	// 使用するSetting一覧

		/// <summary>
		/// ComParamStr subtype chosen by model in the constructor; its SettingCommandPara turns an
		/// int parameter into the string that is stored or sent.
		/// </summary>
		public ComParamStr paramStr;
		public Form_Main mainForm;

		// 開始時の設定を記録
		public static SettingbackupDataString SettingbackupDataString = new SettingbackupDataString();

		/// <summary>
		/// Numeric and string records for CH1 and CH2; SettingDataSet writes one channel's pair and
		/// SettingDataGet reads from them.
		/// </summary>
		public SettingData settingData;
		public SettingData settingData_CH2;
		public SettingDataString settingDataString;
		public SettingDataString settingDataString_CH2;

		/// <summary>
		/// Not assigned in this class; a derived constructor must set it before SyncStart is
		/// called, as SettingIM2704 does.
		/// </summary>
		protected Sync sync;

		/// <summary>
		/// Returns a text summary of the current settings; SettingIM2704 builds it from the CH1
		/// numeric record.
		/// </summary>
		public abstract string SettingDataClass();      // 設定の文字列をクラスにして返す

		public Setting(Form_Main mainForm, MODEL model)
		{
			this.mainForm = mainForm;

			// Any model other than IM2704 gets the IM2706 tables and stores, so paramStr and all
			// four data objects always come from the same model.
			if (model == MODEL.IM2704)
			{
				paramStr = new ComParamStrIM2704();
				settingData = new SettingDataIM2704();
				settingData_CH2 = new SettingDataIM2704();
				settingDataString = new SettingDataStringIM2704();
				settingDataString_CH2 = new SettingDataStringIM2704();
			}
			else
			{
				paramStr = new ComParamStrIM2706();
				settingData = new SettingDataIM2706();
				settingData_CH2 = new SettingDataIM2706();
				settingDataString = new SettingDataStringIM2706();
				settingDataString_CH2 = new SettingDataStringIM2706();
			}

			// SETTING.FREQ
			SettingSetFREQ = new SettingSet(SETTING.FREQ, paramStr, this, Command.Freq,
														mainForm.changeFreq, null, null);
			// Each entry pairs the setting with a command object and one main-form callback. The
			// slot the callback fills (int, decimal or string) decides which SettingSet.Set
			// overload can refresh the screen for it, so FREQ takes int values.
			settingSets.Add(SettingSetFREQ);

			// SETTING.CIRCUIT
			SettingSetCIRCUIT = new SettingSet(SETTING.CIRCUIT, paramStr, this, Command.Circuit,
														mainForm.changeCircuit, null, null);
			settingSets.Add(SettingSetCIRCUIT);

			// SETTING.CIRCUIT_AUTO
			SettingSetCIRCUIT_AUTO = new SettingSet(SETTING.CIRCUIT_AUTO, paramStr, this, Command.Circuit_Auto,
														mainForm.changeCircuit_AUTO, null, null);
			settingSets.Add(SettingSetCIRCUIT_AUTO);

			// SETTING.VOLT
			SettingSetVOLT = new SettingSet(SETTING.VOLT, paramStr, this, Command.Volt,
														mainForm.changeVolt, null, null);
			settingSets.Add(SettingSetVOLT);

			// SETTING.RANGE
			SettingSetRANGE = new SettingSet(SETTING.RANGE, paramStr, this, Command.Range,
														null, mainForm.changeRange, null);
			// RANGE, like WAVE, TRIGDELAY, TRIGSYNC, PORT and TRIGSYNCTOTAL, puts its callback in
			// the decimal slot, so its screen updates go through the decimal overloads.
			settingSets.Add(SettingSetRANGE);

			// SETTING.SPEED
			SettingSetSPEED = new SettingSet(SETTING.SPEED, paramStr, this, Command.Speed,
														mainForm.changeSpeed, null, null);
			settingSets.Add(SettingSetSPEED);

			// SETTING.TRIGDELAY_STATE
			SettingSetTRIGDELAY_STATE = new SettingSet(SETTING.TRIGDELAY_STATE, paramStr, this, Command.TrigDelay_State,
														mainForm.changeTrigDelay_State, null, null);
			settingSets.Add(SettingSetTRIGDELAY_STATE);

			// SETTING.TRIGSYNC_STATE
			SettingSetTRIGSYNC_STATE = new SettingSet(SETTING.TRIGSYNC_STATE, paramStr, this, Command.Trigsync_State,
														mainForm.changeTrigSync_State, null, null);
			settingSets.Add(SettingSetTRIGSYNC_STATE);

			// SETTING.TRIGSYNCAUTO
			SettingSetTRIGSYNCAUTO = new SettingSet(SETTING.TRIGSYNCAUTO, paramStr, this, Command.TrigSyncDelayAuto,
														mainForm.changeTrigSyncAuto, null, null);
			settingSets.Add(SettingSetTRIGSYNCAUTO);

			// SETTING.ADJ_OPEN_STATE
			SettingSetADJ_OPEN_STATE = new SettingSet(SETTING.ADJ_OPEN_STATE, paramStr, this, Command.AdjOpenState,
														mainForm.changeOpenState, null, null);
			settingSets.Add(SettingSetADJ_OPEN_STATE);

			// SETTING.ADJ_SHORT_STATE
			SettingSetADJ_SHORT_STATE = new SettingSet(SETTING.ADJ_SHORT_STATE, paramStr, this, Command.AdjShortState,
														mainForm.changeShortState, null, null);
			settingSets.Add(SettingSetADJ_SHORT_STATE);

			// SETTING.ADJ_LOAD_STATE
			SettingSetADJ_LOAD_STATE = new SettingSet(SETTING.ADJ_LOAD_STATE, paramStr, this, Command.AdjLoadState,
														mainForm.changeLoadState, null, null);
			settingSets.Add(SettingSetADJ_LOAD_STATE);

			// SETTING.ADJ_LOAD_VALID
			SettingSetADJ_LOAD_VALID = new SettingSet(SETTING.ADJ_LOAD_VALID, paramStr, this, Command.AdjLoadValid,
														mainForm.changeLoadValid, null, null);
			settingSets.Add(SettingSetADJ_LOAD_VALID);

			// SETTING.TRIGSOURCE
			SettingSetTRIGSOURCE = new SettingSet(SETTING.TRIGSOURCE, paramStr, this, Command.TrigSource,
														mainForm.changeTrigSource, null, null);
			settingSets.Add(SettingSetTRIGSOURCE);

			// SETTING.PANEL_LOADTYPE
			SettingSetPANEL_LOADTYPE = new SettingSet(SETTING.PANEL_LOADTYPE, paramStr, this, Command.PanelLoadType,
														mainForm.changePanelLoadType, null, null);
			settingSets.Add(SettingSetPANEL_LOADTYPE);

			// SETTING.BACKUP
			SettingSetBACKUP = new SettingSet(SETTING.BACKUP, paramStr, this, Command.Backup,
														mainForm.changeBackup, null, null);
			settingSets.Add(SettingSetBACKUP);

			// SETTING.ADJ_OPEN_VALID
			SettingSetADJ_OPEN_VALID = new SettingSet(SETTING.ADJ_OPEN_VALID, paramStr, this, Command.AdjOpenValid,
														mainForm.changeOpenValid, null, null);
			settingSets.Add(SettingSetADJ_OPEN_VALID);

			// SETTING.ADJ_SHORT_VALID
			SettingSetADJ_SHORT_VALID = new SettingSet(SETTING.ADJ_SHORT_VALID, paramStr, this, Command.AdjShortValid,
														mainForm.changeShortValid, null, null);
			settingSets.Add(SettingSetADJ_SHORT_VALID);

			// SETTING.CCHECKVALUE
			SettingSetCCHECKVALUE = new SettingSet(SETTING.CCHECKVALUE, paramStr, this, null,
														mainForm.changeCCheckValue, null, null);
			// CCHECKVALUE has no command object. SettingChange for it returns false without
			// sending anything, so it can only be updated through SettingSet.
			settingSets.Add(SettingSetCCHECKVALUE);

			// SETTING.WAVE
			SettingSetWAVE = new SettingSet(SETTING.WAVE, paramStr, this, Command.Wave,
														null, mainForm.changeWave, null);
			settingSets.Add(SettingSetWAVE);

			// SETTING.TRIGDELAY
			SettingSetTRIGDELAY = new SettingSet(SETTING.TRIGDELAY, paramStr, this, Command.TrigDelay,
														null, mainForm.changeTrigDelay, null);
			settingSets.Add(SettingSetTRIGDELAY);

			// SETTING.TRIGSYNC
			SettingSetTRIGSYNC = new SettingSet(SETTING.TRIGSYNC, paramStr, this, Command.TrigSyncDelay,
														null, mainForm.changeTrigSync, null);
			settingSets.Add(SettingSetTRIGSYNC);

			// SETTING.IPADDRESS
			SettingSetIPADDRESS = new SettingSet(SETTING.IPADDRESS, paramStr, this, Command.IPAddress,
														null, null, mainForm.changeIPAddress);
			// IPADDRESS and the network, correction-value, date and correction-setting entries
			// below use the string slot, so they are updated with strings that are stored as
			// given.
			settingSets.Add(SettingSetIPADDRESS);

			// SETTING.SUBNETMASK
			SettingSetSUBNETMASK = new SettingSet(SETTING.SUBNETMASK, paramStr, this, Command.Mask,
														null, null, mainForm.changeMask);
			settingSets.Add(SettingSetSUBNETMASK);

			// SETTING.GATWAY
			SettingSetGATWAY = new SettingSet(SETTING.GATWAY, paramStr, this, Command.Gateway,
														null, null, mainForm.changeGateway);
			settingSets.Add(SettingSetGATWAY);

			// SETTING.PORT
			SettingSetPORT = new SettingSet(SETTING.PORT, paramStr, this, Command.LanPort,
														null, mainForm.changePort, null);
			settingSets.Add(SettingSetPORT);

			// SETTING.MAC
			SettingSetMAC = new SettingSet(SETTING.MAC, paramStr, this, null,
														null, null, mainForm.changeMAC);
			// MAC, like the three date entries, has no command object, so SettingChange always
			// returns false for it.
			settingSets.Add(SettingSetMAC);

			// SETTING.ADJ_OPEN_VALUE
			SettingSetADJ_OPEN_VALUE = new SettingSet(SETTING.ADJ_OPEN_VALUE, paramStr, this, Command.AdjOpenData,
														null, null, mainForm.changeOpenvalue);
			settingSets.Add(SettingSetADJ_OPEN_VALUE);

			// SETTING.ADJ_SHORT_VALUE
			SettingSetADJ_SHORT_VALUE = new SettingSet(SETTING.ADJ_SHORT_VALUE, paramStr, this, Command.AdjShortData,
														null, null, mainForm.changeShortValue);
			settingSets.Add(SettingSetADJ_SHORT_VALUE);

			// SETTING.ADJ_LOAD_VALUE
			SettingSetADJ_LOAD_VALUE = new SettingSet(SETTING.ADJ_LOAD_VALUE, paramStr, this, Command.AdjLoadData,
														null, null, mainForm.changeLoadValue);
			settingSets.Add(SettingSetADJ_LOAD_VALUE);

			// SETTING.ADJ_OPEN_DATE
			SettingSetADJ_OPEN_DATE = new SettingSet(SETTING.ADJ_OPEN_DATE, paramStr, this, null,
														null, null, mainForm.changeOpenDate);
			settingSets.Add(SettingSetADJ_OPEN_DATE);

			// SETTING.ADJ_SHORT_DATE
			SettingSetADJ_SHORT_DATE = new SettingSet(SETTING.ADJ_SHORT_DATE, paramStr, this, null,
														null, null, mainForm.changeShortDate);
			settingSets.Add(SettingSetADJ_SHORT_DATE);

			// SETTING.ADJ_LOAD_DATE
			SettingSetADJ_LOAD_DATE = new SettingSet(SETTING.ADJ_LOAD_DATE, paramStr, this, null,
														null, null, mainForm.changeLoadDate);
			settingSets.Add(SettingSetADJ_LOAD_DATE);

			// SETTING.ADJ_LOAD_SETTING
			SettingSetADJ_LOAD_SETTING = new SettingSet(SETTING.ADJ_LOAD_SETTING, paramStr, this, Command.AdjLoadSetting,
														null, null, mainForm.changeLoadSetting);
			settingSets.Add(SettingSetADJ_LOAD_SETTING);

			// SETTING.TRIGSYNCTOTAL
			SettingSetTRIGSYNCTOTAL = new SettingSet(SETTING.TRIGSYNCTOTAL, paramStr, this, Command.TrigSyncDelayTotal,
														null, mainForm.changeTrigSyncTotal, null);
			settingSets.Add(SettingSetTRIGSYNCTOTAL);

			// SETTING.ADJ_OPEN_SETTING
			SettingSetADJ_OPEN_SETTING = new SettingSet(SETTING.ADJ_OPEN_SETTING, paramStr, this, Command.AdjOpenSetting,
														null, null, mainForm.changeOpenSetting);
			settingSets.Add(SettingSetADJ_OPEN_SETTING);

			// SETTING.ADJ_SHORT_SETTING
			SettingSetADJ_SHORT_SETTING = new SettingSet(SETTING.ADJ_SHORT_SETTING, paramStr, this, Command.AdjShortSetting,
														null, null, mainForm.changeShortSetting);
			settingSets.Add(SettingSetADJ_SHORT_SETTING);

			// SETTING.OUTPUT
			SettingSetOUTPUT = new SettingSet(SETTING.OUTPUT, paramStr, this, Command.OutPut,
														mainForm.changeOutput, null, null);
			settingSets.Add(SettingSetOUTPUT);
		}

		/// <summary>
		/// 設定文字列共用データセット
		/// </summary>
		/// <param name="setting">設定コマンド種別</param>
		/// <param name="para">設定引数値（整数）</param>
		/// <param name="cH">Chアドレスタグ</param>
		public void SettingDataSet(SETTING setting, int para, CH cH = CH.CH1)
		{
			if (cH == CH.CH1)
			{
				settingData.Set(setting, para);
				// Stores the index in the numeric record, then the string at position para of the
				// setting's row in the string record. A para past the end of that row throws
				// IndexOutOfRangeException after the numeric store has already been written. A cH
				// other than CH1 or CH2 stores nothing.
				settingDataString.Set(setting, paramStr.SettingCommandPara[(int)setting][para]);
			}
			else if(cH == CH.CH2)
			{
				settingData_CH2.Set(setting, para);
				settingDataString_CH2.Set(setting, paramStr.SettingCommandPara[(int)setting][para]);
			}
		}

		/// <summary>
		/// 設定文字列共用データセット
		/// </summary>
		/// <param name="setting">設定コマンド種別</param>
		/// <param name="para">設定引数値（decimal）</param>
		/// <param name="cH">Chアドレスタグ</param>
		public void SettingDataSet(SETTING setting, decimal para, CH cH = CH.CH1)
		{
			if (cH == CH.CH1)
			{
				settingData.Set(setting, para);
				// The text form comes from ValueToString("G"), the same formatting
				// SettingSet.Change uses for the command it sends, so the stored string matches
				// what went to the instrument.
				settingDataString.Set(setting, para.ValueToString("G"));
			}
			else if(cH == CH.CH2)
			{
				settingData_CH2.Set(setting, para);
				settingDataString_CH2.Set(setting, para.ValueToString("G"));
			}
		}

		/// <summary>
		/// 設定文字列共用データセット
		/// </summary>
		/// <param name="setting">設定コマンド種別</param>
		/// <param name="para">設定引数値（string）</param>
		/// <param name="cH">Chアドレスタグ</param>
		public void SettingDataSet(SETTING setting, string para, CH cH = CH.CH1)
		{
			if (cH == CH.CH1)
			{
				// Only the string record changes; the numeric record for this setting keeps its
				// previous value.
				settingDataString.Set(setting, para);
			}
			else if(cH == CH.CH2)
			{
				settingDataString_CH2.Set(setting, para);
			}
		}

		/// <summary>
		/// 1回測定の準備
		/// </summary>
		/// <param name="cH">Chアドレスタグ</param>
		public void InitMeasSetting(CH cH)
		{
			string strTmp = "";
			// Saves CH1's current Valid and Format responses in the shared static backup before
			// replacing them, so that Restore can send them back. Valid then becomes 18 and Format
			// 0.
			Command.Valid.Get(out strTmp, CH.CH1);
			SettingbackupDataString.MeasValid = strTmp;					// valid
			Command.Valid.Set(18.ValueToString("G"), CH.CH1);

			Command.Format.Get(out strTmp, CH.CH1);
			SettingbackupDataString.MeasFormat = strTmp;					// Format
			Command.Format.Set(0.ValueToString("G"), CH.CH1);

			mainForm.measValidMode = MEASVALIDMODE.MEAS_STATUS;
		}

		/// <summary>
		/// バックアップした設定を元に戻す
		/// </summary>
		/// <param name="cH">Chアドレスタグ</param>
		public void Restore(CH cH)
		{
			// Sends back whatever the static backup holds, so it must follow InitMeasSetting or
			// backup. The backup is shared by every Setting instance, so the latest save from any
			// of them is what gets restored.
			Command.Valid.Set(SettingbackupDataString.MeasValid, CH.CH1);
			Command.Format.Set(SettingbackupDataString.MeasFormat, CH.CH1);
		}

		/// <summary>
		///  バックアップ
		/// </summary>
		/// <param name="cH">Chアドレスタグ</param>
		public void backup(CH cH)
		{
			string strTmp = "";

			// Same capture as the start of InitMeasSetting, but leaves the instrument settings and
			// the form's measValidMode unchanged.
			Command.Valid.Get(out strTmp, CH.CH1);
			SettingbackupDataString.MeasValid = strTmp;					// valid
			Command.Format.Get(out strTmp, CH.CH1);
			SettingbackupDataString.MeasFormat = strTmp;					// Format
		}

		/// <summary>
		/// 指定シンクロナス処理開始
		/// </summary>
		/// <param name="synctype">シンクロナス処理の種類</param>
		/// <param name="cH">Chアドレスタグ</param>
		/// <param name="aDJUSTMODE">補正動作を行うモード</param>
		public void SyncStart(SYNCTYPE SyncType, CH cH = CH.CH1, ADJUSTMODE mode = ADJUSTMODE.OPEN)
		{
			// Throws NullReferenceException if no derived constructor assigned sync.
			sync.SyncStart(SyncType, cH, mode);
		}
		/// <summary>
		/// メインフォームのフェッチ動作を呼び出す
		/// </summary>
		/// <param name="cH">Chアドレスタグ</param>
		public bool Fetch(CH cH)
		{
			return mainForm.Fetch(cH);
		}

		/// <summary>
		/// メインフォームのモニ動作を呼び出す
		/// </summary>
		/// <param name="cH">Chアドレスタグ</param>
		public bool Moni(CH cH)
		{
			return mainForm.moni(cH);
		}

		///-------------------------------///
		///設定セット
		///引数		: SET set				: SET.FORM_AND_DATA(画面更新と実データ)
		///						: SET.DATA(実データのみ)
		///         : SETTING setting		: 設定
		///         : int para				: パラメータ
		///         : CH cH					: Chインデックス
		///-------------------------------///
		public bool SettingSet(SET set, SETTING setting, int para, CH cH = CH.CH1)
		{
			bool ret = false;
			{
                // Settings whose numeric value is above ParamEndNum, the last row of the parameter
                // table, are refused before any lookup; for IM2706 that limit is 22. The decimal
                // and string overloads have no such check.
                if (paramStr.ParamEndNum < (int)setting)
                {
					return ret;
				}
			}
			// The scan does not stop at a match: every entry with this setting is called and ret
			// keeps the last result, or stays false when none matches.
			for (int i = 0; i < settingSets.Count(); i++)
			{
				if (settingSets[i].GetSetting() == setting)
				{
					ret = settingSets[i].Set(set, para, cH);
				}
			}
			return ret;
		}

		///-------------------------------///
		///設定セット
		///引数		: SET set				: SET.FORM_AND_DATA(画面更新と実データ)
		///						: SET.DATA(実データのみ)
		///         : SETTING setting		: 設定
		///			: decimal para			: パラメータ
		///			:CH cH					: Chインデックス
		///-------------------------------///
		public bool SettingSet(SET set, SETTING setting, decimal val, CH cH = CH.CH1)
		{
			bool ret = false;

			// Returns false when no entry matches, and also when SettingSet.Set fails, e.g.
			// FORM_AND_DATA for an entry with no decimal callback.
			for (int i = 0; i < settingSets.Count(); i++)
			{
				if (settingSets[i].GetSetting() == setting)
				{
					ret = settingSets[i].Set(set, val, cH);
				}
			}
			return ret;
		}
		/// <summary>
		/// With SET.DATA every registered entry succeeds, and the string is stored without touching
		/// the numeric record.
		/// </summary>
		public bool SettingSet(SET set, SETTING setting, string val, CH cH = CH.CH1)
		{
			bool ret = false;

			for (int i = 0; i < settingSets.Count(); i++)
			{
				if (settingSets[i].GetSetting() == setting)
				{
					ret = settingSets[i].Set(set, val, cH);
				}
			}
			return ret;
		}

		///-------------------------------///
		///設定セット(主にRESULT、OFFSETを更新）
		///引数		: SET set				: SET.FORM_AND_DATA(画面更新と実データ)
		///						: SET.DATA(実データのみ)
		///					: SETTING setting		: 設定
		///         : List<string>				: パラメータ
		///						:CH cH					: Chインデックス
		///-------------------------------///
		public bool SettingSet(SET set, SETTING setting, List<string> para, CH cH = CH.CH1)
		{
			bool ret = false;

			// Only PANEL_TIME is handled; any other setting and any DATA-only request return false.
			if(setting == SETTING.PANEL_TIME)
			{
				// A DATA-only request is refused, so the record is written only after
				// changePanelTime accepts the list.
				if(set == SET.FORM_AND_DATA)
				{
					ret = mainForm.changePanelTime(para, cH);
				}
				else
				{
					ret = false;
				}
				// The whole list is handed to the string record. With an empty list the loop never
				// runs, so nothing is stored although true is returned.
				if(ret)
				{
					// インデックスに応じたリストに格納する
					for (int i = 0; i < para.Count; i++)
					{
						if (cH == CH.CH1)
						{
							settingDataString.Set(setting, para);
						}
						else if(cH == CH.CH2)
						{
							settingDataString_CH2.Set(setting, para);
						}
					}
				}
			}
			else
			{
				ret = false;
			}
			return ret;
		}

		///-------------------------------///
		///コマンド生成付き設定セット
		///引数		: SETTING setting		: 設定
		///         : int para				: パラメータ
		///					: CH cH					: Chインデックス
		///-------------------------------///
		public bool SettingChange(SETTING setting, int para, CH cH = CH.CH1)
		{
			bool ret = false;

			for (int i = 0; i < settingSets.Count(); i++)
			{
				if (settingSets[i].GetSetting() == setting)
				{
					// SettingSet.Change sends the parameter's table string through the entry's
					// command object. Only if that send succeeds does it record the value, with
					// SET.DATA, so the screen is not refreshed. Entries without a command object
					// return false.
					ret = settingSets[i].Change(setting, para, cH);
				}
			}
			return ret;
		}

		///-------------------------------///
		///コマンド生成付き設定セット(全実行後の値比較用)
		///引数		: SETTING setting		: 設定
		///			: decimal para			: パラメータ
		///					: CH cH					: Chインデックス
		///-------------------------------///
		public bool SettingChange(SETTING setting, decimal val, CH cH = CH.CH1)
		{
			bool ret = false;

			for (int i = 0; i < settingSets.Count(); i++)
			{
				if (settingSets[i].GetSetting() == setting)
				{
					// The value is sent in its ValueToString("G") form before it is recorded.
					ret = settingSets[i].Change(setting, val, cH);
				}
			}
			return ret;
		}

		///-------------------------------///
		///コマンド生成付き設定セット(全実行後の値比較用)
		///引数		: SETTING setting		: 設定
		///			: string para			: パラメータ
		///					: CH cH					: Chインデックス
		///-------------------------------///
		public bool SettingChange(SETTING setting, string val, CH cH = CH.CH1)
		{
			bool ret = false;

			for (int i = 0; i < settingSets.Count(); i++)
			{
				if (settingSets[i].GetSetting() == setting)
				{
					// The string is sent unchanged and, on success, stored only in the string
					// record.
					ret = settingSets[i].Change(setting, val, cH);
				}
			}
			return ret;
		}

        ///-------------------------------///
        ///設定データ示す引数を引き渡したいパラメータに書き換え
        ///引数		: SETTING setting		: 設定
        ///         : ref int para				: 値が代入される引数自身
        ///					: CH cH					: Chインデックス
        ///-------------------------------///
		public bool SettingDataGet(SETTING setting, ref int para, CH cH = CH.CH1)
		{
			bool ret = false;
			// A cH other than CH1 or CH2 returns false and leaves para as passed in.
			if (cH == CH.CH1)
			{
				ret = (settingData.Get(setting, ref para));
			}
			else if(cH == CH.CH2)
			{
				ret = (settingData_CH2.Get(setting, ref para));
			}
			return ret;
		}
		///-------------------------------///
		///設定データ示す引数を引き渡したいパラメータに書き換え
		///引数		: SETTING setting		: 設定
		///     : ref decimal para				: 値が代入される引数自身
		///					: CH cH					: Chインデックス
		///-------------------------------///
		public bool SettingDataGet(SETTING setting, ref decimal para, CH cH = CH.CH1)
		{
			bool ret = false;

			if (cH == CH.CH1)
			{
				ret = (settingData.Get(setting, ref para));
			}
			else if(cH == CH.CH2)
			{
				ret = (settingData_CH2.Get(setting, ref para));
			}
			return ret;
		}
		///-------------------------------///
		///設定データ示す引数を引き渡したいパラメータに書き換え
		///引数		: SETTING setting		: 設定
		///		: ref string para				: 値が代入される引数自身
		///				: CH cH					: Chインデックス
		///-------------------------------///
		public bool SettingDataGet(SETTING setting, ref string para, CH cH = CH.CH1)
		{
			bool ret = false;
			if (cH == CH.CH1)
			{
				ret = settingDataString.Get(setting, ref para);
			}
			else if(cH == CH.CH2)
			{
				ret = settingDataString_CH2.Get(setting, ref para);
			}
			return ret;
		}

		/// <summary>
		/// 文字列の設定値の値を、そこに格納されている添字の値に変更
		/// </summary>
		/// <param name="setting">設定事項（コマンド名）</param>
		/// <param name="paraStr">設定する文字列</param>
		/// <param name="paraNum">出力する、一致した添字の番地</param>
		/// <returns>true:一致あり、false:不一致</returns>
		public bool SettingChangeStringToNum(SETTING setting, string paraStr, ref int paraNum)
		{
			bool ret = false;

			{
				// Linear search of the setting's parameter row using exact string equality. The
				// loop does not break, so the last matching index wins, and paraNum is left
				// unchanged when nothing matches. Example: on IM2706, if the setting's row is
				// FSHIFT_STR, "+1" gives 4, while "1" finds nothing.
				for (int j = 0; j < paramStr.SettingCommandPara[(int)setting].Count(); j++)
				{
					if (paraStr == (paramStr.SettingCommandPara[(int)setting][j]))
					{
						paraNum = j ;
						ret = true;
					}
				}
			}
			return ret;
		}
	}
}
