/*
 * Pulls settings from the connected instrument into the application's Setting store, either one
 * group at a time or in one full pass. The constructor binds each setting key to a display name
 * and a command object as a SyncSetting, whose Sync(channel) call returns success. Dates, range,
 * panel times, MAC, contact-check and measured values are read by dedicated methods that call
 * Command directly and write through setting.SettingSet with SET.FORM_AND_DATA. SyncStart
 * dispatches one SYNCTYPE to the matching step, while Sync_ALL runs the whole sequence in a fixed
 * order in which a failed gating step asks the user, through IsNotContinueSync, whether to go on.
 * Failures are reported with MessageBox dialogs instead of exceptions, and model subclasses
 * override the virtual steps.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using StringExtensions;
using Communication;


namespace IM27xxAppli
{
    class Sync
    {
        //*******************************************************************
        //
        //*******************************************************************
        protected Setting setting;
        /// <summary>
        /// One SyncSetting per instrument setting, all created in the constructor; the SETTYPE and
        /// the final bool are forwarded unchanged to SyncSetting.
        /// </summary>
        protected SyncSetting SyncCircuit;
        protected SyncSetting SyncCircuit_AUTO;
        protected SyncSetting SyncFreq;	
        protected SyncSetting SyncVolt;	
        protected SyncSetting SyncSpeed;	
        protected SyncSetting SyncTrigDelayState;	
        protected SyncSetting SyncLoadValid;	
        protected SyncSetting SyncOpenValid;	
        protected SyncSetting SyncShortValid;	
        protected SyncSetting SyncCCheck;	
        protected SyncSetting SyncCCheckThreshold;	
        protected SyncSetting SyncTrigsyncState;	
        protected SyncSetting SyncOpenState;	
        protected SyncSetting SyncShortState;	
        protected SyncSetting SyncLoadState;	
        protected SyncSetting SyncTrigsyncAuto;		
        protected SyncSetting SyncTrigSource;	
        protected SyncSetting SyncPanelLoadType;	
        protected SyncSetting SyncBackup;	
        protected SyncSetting SyncFreqShift;	
        protected SyncSetting SyncCable;	
        protected SyncSetting SyncTrigDelay;	
        protected SyncSetting SyncWave;	
        protected SyncSetting SyncTrigsync;	
        protected SyncSetting SyncTrigsyncTotal;	
        protected SyncSetting SyncOpenValue;	
        protected SyncSetting SyncShortValue;	
        protected SyncSetting SyncLoadValue;
        protected SyncSetting SyncLoadOrigin;
        protected SyncSetting SyncLoadSetting;	
        protected SyncSetting SyncIPAddress;	
        protected SyncSetting SyncMask;	
        protected SyncSetting SyncGateway;	
        protected SyncSetting SyncPort;	
        protected SyncSetting SyncOpenSetting;	
        protected SyncSetting SyncShortSetting;	
        protected SyncSetting SyncOutput;	//IM2704用
        //*******************************************************************
        //  メソッド
        //*******************************************************************
        public Sync(Setting setting)
        {
            //------------------------------------------------------
            // 初期化
            //------------------------------------------------------
            this.setting = setting;
            SyncCircuit = new SyncSetting(SETTING.CIRCUIT, "Circuit", Command.Circuit, setting, SETTYPE.SET_PARA, true);
            SyncCircuit_AUTO = new SyncSetting(SETTING.CIRCUIT_AUTO, "Circuit Auto", Command.Circuit_Auto, setting, SETTYPE.SET_PARA, true);
            SyncFreq = new SyncSetting(SETTING.FREQ, "Frequency", Command.Freq, setting, SETTYPE.SET_PARA, true);
            SyncVolt = new SyncSetting(SETTING.VOLT, "Level", Command.Volt, setting, SETTYPE.SET_PARA, true);
            SyncSpeed = new SyncSetting(SETTING.SPEED, "Speed", Command.Speed, setting, SETTYPE.SET_PARA, true);
            SyncTrigDelayState = new SyncSetting(SETTING.TRIGDELAY_STATE, "Trig Delay", Command.TrigDelay_State, setting, SETTYPE.SET_PARA, true);
            SyncLoadValid = new SyncSetting(SETTING.ADJ_LOAD_VALID, "Load Valid", Command.AdjLoadValid, setting, SETTYPE.SET_PARA, true);
            SyncOpenValid = new SyncSetting(SETTING.ADJ_OPEN_VALID, "Open Valid", Command.AdjOpenValid, setting, SETTYPE.SET_PARA, true);
            SyncShortValid = new SyncSetting(SETTING.ADJ_SHORT_VALID, "Short Valid", Command.AdjShortValid, setting, SETTYPE.SET_PARA, true);
            // PECULIAR1 and PECULIAR2 are each bound twice, to Contact Check and C.Check Threshold
            // here and to Cable and FreqShift below. The base Sync_ALL reads only the first pair
            // and SyncIM2706.Sync_ALL only the second, so one full pass never writes both into the
            // same key.
            SyncCCheck = new SyncSetting(SETTING.PECULIAR1, "Contact Check", Command.CCheck, setting, SETTYPE.SET_PARA, true);
            SyncCCheckThreshold = new SyncSetting(SETTING.PECULIAR2, "C.Check Threshold", Command.CCheckThreshold, setting, SETTYPE.SET_PARA, true);
            SyncTrigsyncState = new SyncSetting(SETTING.TRIGSYNC_STATE, "Trigger Sync", Command.Trigsync_State, setting, SETTYPE.SET_PARA, true);
            SyncOpenState = new SyncSetting(SETTING.ADJ_OPEN_STATE, "Open Adjustment", Command.AdjOpenState, setting, SETTYPE.SET_PARA, true);
            SyncShortState = new SyncSetting(SETTING.ADJ_SHORT_STATE, "Short Adjustment", Command.AdjShortState, setting, SETTYPE.SET_PARA, true);
            SyncLoadState = new SyncSetting(SETTING.ADJ_LOAD_STATE, "Load Adjustment", Command.AdjLoadState, setting, SETTYPE.SET_PARA, true);
            SyncTrigsyncAuto = new SyncSetting(SETTING.TRIGSYNCAUTO, "Trigger Sync Delay Auto", Command.TrigSyncDelayAuto, setting, SETTYPE.SET_PARA, true);
            SyncTrigSource = new SyncSetting(SETTING.TRIGSOURCE, "Trigger Source", Command.TrigSource, setting, SETTYPE.SET_PARA, true);
            SyncPanelLoadType = new SyncSetting(SETTING.PANEL_LOADTYPE, "Panel LoadType", Command.PanelLoadType, setting, SETTYPE.SET_PARA, true);
            SyncBackup = new SyncSetting(SETTING.BACKUP, "Backup setting", Command.Backup, setting, SETTYPE.SET_PARA, true);
            // 2706
            SyncFreqShift = new SyncSetting(SETTING.PECULIAR2, "FreqShift", Command.FreqShift, setting, SETTYPE.SET_PARA, true);
            // The only SyncSetting created with false as the final argument.
            SyncCable = new SyncSetting(SETTING.PECULIAR1, "Cable", Command.Cable, setting, SETTYPE.SET_PARA, false);
            SyncTrigDelay = new SyncSetting(SETTING.TRIGDELAY, "Trig Delay", Command.TrigDelay, setting, SETTYPE.SET_NUM, true);
            SyncWave = new SyncSetting(SETTING.WAVE, "Wave", Command.Wave, setting, SETTYPE.SET_NUM, true);
            SyncTrigsync = new SyncSetting(SETTING.TRIGSYNC, "Trigger Sync Delay", Command.TrigSyncDelay, setting, SETTYPE.SET_NUM, true);
            SyncTrigsyncTotal = new SyncSetting(SETTING.TRIGSYNCTOTAL, "Trigger Sync Delay Total", Command.TrigSyncDelayTotal, setting, SETTYPE.SET_NUM, true);
            SyncOpenValue = new SyncSetting(SETTING.ADJ_OPEN_VALUE, "Open Adjustment Value", Command.AdjOpenData, setting, SETTYPE.SET_STR, true);
            SyncShortValue = new SyncSetting(SETTING.ADJ_SHORT_VALUE, "Short Adjustment Value", Command.AdjShortData, setting, SETTYPE.SET_STR, true);
            SyncLoadValue = new SyncSetting(SETTING.ADJ_LOAD_VALUE, "Load Adjustment Value", Command.AdjLoadData, setting, SETTYPE.SET_STR, true);
            SyncLoadOrigin = new SyncSetting(SETTING.ADJ_LOAD_ORIGIN, "Load Original Value", Command.AdjLoadOrigin, setting, SETTYPE.SET_STR, true);
            SyncLoadSetting = new SyncSetting(SETTING.ADJ_LOAD_SETTING, "Load Adjustment Setting", Command.AdjLoadSetting, setting, SETTYPE.SET_STR, true);
            SyncIPAddress = new SyncSetting(SETTING.IPADDRESS, "IP Address", Command.IPAddress, setting, SETTYPE.SET_STR, true);
            SyncMask = new SyncSetting(SETTING.SUBNETMASK, "Subnet Mask", Command.Mask, setting, SETTYPE.SET_STR, true);
            SyncGateway = new SyncSetting(SETTING.GATWAY, "Gateway", Command.Gateway, setting, SETTYPE.SET_STR, true);
            SyncPort = new SyncSetting(SETTING.PORT, "LAN Port", Command.LanPort, setting, SETTYPE.SET_NUM, true);
            // 2706 Add
            SyncOpenSetting = new SyncSetting(SETTING.ADJ_OPEN_SETTING, "Open Adjustment Setting", Command.AdjOpenSetting, setting, SETTYPE.SET_STR, true);
            SyncShortSetting = new SyncSetting(SETTING.ADJ_SHORT_SETTING, "Short Adjustment Setting", Command.AdjShortSetting, setting, SETTYPE.SET_STR, true);
            // 2704 Add
            SyncOutput = new SyncSetting(SETTING.OUTPUT, "Output Setting", Command.OutPut, setting, SETTYPE.SET_PARA, true);
        }

        //*******************************************************************
        // 機能：全同期にした時に時間取るので、種類毎に単発取得
        //*******************************************************************
        public void SyncStart(SYNCTYPE synctype, CH cH = CH.CH1, ADJUSTMODE aDJUSTMODE = ADJUSTMODE.OPEN)
        {
            // The method is void, so the caller gets no result; failures surface only through the
            // steps themselves. A SYNCTYPE with no case does nothing.
            switch (synctype)
            {
                case SYNCTYPE.ALL:
                    Sync_ALL(cH);
                    break;
                case SYNCTYPE.LAN:
                    Sync_LAN();
                    break;
                case SYNCTYPE.SPEED:
                    SyncSpeed.Sync(cH);
                    break;
                case SYNCTYPE.WAVE:
                    SyncWave.Sync(cH);
                    break;
                case SYNCTYPE.CIRCUIT:
                    // CIRCUIT, CIRCUIT_AUTO, PANELTIME, TRIGSYNCTOTAL and OUTPUT ignore cH and
                    // always use CH1, as the same settings do in Sync_ALL.
                    SyncCircuit.Sync(CH.CH1);
                    break;
                case SYNCTYPE.CIRCUIT_AUTO:
                    SyncCircuit_AUTO.Sync(CH.CH1);
                    break;

                case SYNCTYPE.RANGE:
                    // Both autoRange flags are OFF, so SyncRange always takes its OFF branch from
                    // here.
                    Sync_RANGE(cH, OFFON.OFF, OFFON.OFF);
                    break;
                case SYNCTYPE.ADJUST_STATE:
                    // The ADJUST cases use aDJUSTMODE, which is OPEN when the caller omits it.
                    Sync_ADJUST_State(aDJUSTMODE, cH);
                    break;
                case SYNCTYPE.ADJUST_VALUE:
                    Sync_ADJUST_Value(aDJUSTMODE, cH);
                    break;
                case SYNCTYPE.ADJUST_DATE:
                    Sync_ADJUST_Date(aDJUSTMODE, cH);
                    break;
                case SYNCTYPE.ADJUST_LOAD_SETTING:
                    SyncLoadSetting.Sync(cH);
                    break;
                case SYNCTYPE.ADJUST_LOAD_VALID:
                    SyncLoadValid.Sync(cH);
                    break;
                case SYNCTYPE.ADJUST_OPEN_SHORT_SETTING:
                    // The base implementation is empty, so this case does nothing unless a
                    // subclass overrides Sync_OpenShortSetting; ADJUST_LOAD_ORIGIN below works the
                    // same way.
                    Sync_OpenShortSetting(aDJUSTMODE, cH);
                    break;
                case SYNCTYPE.ADJUST_OPEN_SHORT_VALID:
                    Sync_OpenShortValid(aDJUSTMODE, cH);
                    break;
                case SYNCTYPE.PANELTIME:
                    SyncPanelTime(CH.CH1);
                    break;

                // 2706
                case SYNCTYPE.TRIGSYNCTOTAL:
                    SyncTrigsyncTotal.Sync(CH.CH1);
                    break;

                // IM2704用
                case SYNCTYPE.OUTPUT:
                    SyncOutput.Sync(CH.CH1);
                    break;
                case SYNCTYPE.ADJUST_LOAD_ORIGIN:
                    Sync_LoadOrigin(cH);
                    break;
            }
        }
        //*******************************************************************
        //*******************************************************************
        protected virtual void Sync_ALL(CH cH)
        {
            //----------------------------
            // Adjustment Date
            //----------------------------
            if (cH == CH.BOTH)
            {
                //瞬時値画面があるので、先に短時間で終了するAdjustment Dateを取得することで計測を中断させる
                SyncShortDate(CH.CH1);
                // With BOTH, all three dates are read for CH1 and then for CH2; any other value
                // reads the three for that channel alone.
                SyncOpenDate(CH.CH1);
                SyncLoadDate(CH.CH1);
                SyncShortDate(CH.CH2);
                SyncOpenDate(CH.CH2);
                SyncLoadDate(CH.CH2);
            }
            else
            {
                // Date results are ignored, so a failed date shows only its own message and the
                // pass continues.
                SyncShortDate(cH);
                SyncOpenDate(cH);
                SyncLoadDate(cH);
            }

            //----------------------------
            // Adjustment Adjust
            //----------------------------
            if (!IsNotContinueSync(SyncOpenState.Sync(cH)))
            {
                // Each adjustment state gates everything after it: if the state read fails and the
                // user answers No, the whole pass ends. The value, valid and setting reads between
                // the gates are not checked, so their failures never stop the pass.
                SyncOpenValue.Sync(cH);
                SyncOpenValid.Sync(cH);
                if (!IsNotContinueSync(SyncShortState.Sync(cH)))
                {
                    SyncShortValue.Sync(cH);
                    SyncShortValid.Sync(cH);
                    if (!IsNotContinueSync(SyncLoadState.Sync(cH)))
                    {
                        SyncLoadValue.Sync(cH);
                        SyncLoadValid.Sync(cH);
                        SyncLoadSetting.Sync(cH);

                        // SyncMeasure uses cH and its result is ignored, so a failed fetch or
                        // monitor read shows a message without stopping the pass.
                        SyncMeasure(cH);
                        // The && chain runs left to right and short-circuits: when a step fails
                        // and the user answers No, IsNotContinueSync returns true, the condition
                        // becomes false and no later step runs. From here on every read uses CH1
                        // whatever cH is.
                        if (!IsNotContinueSync(SyncTrigSource.Sync(CH.CH1)) 
                            && !IsNotContinueSync(SyncFreq.Sync(CH.CH1))
                            && !IsNotContinueSync(SyncSpeed.Sync(CH.CH1))
                            && !IsNotContinueSync(SyncRange(CH.CH1, OFFON.OFF))
                            && !IsNotContinueSync(SyncVolt.Sync(CH.CH1))
                            && !IsNotContinueSync(SyncWave.Sync(CH.CH1))
                            && !IsNotContinueSync(SyncCCheck.Sync(CH.CH1))
                            && !IsNotContinueSync(SyncCCheckThreshold.Sync(CH.CH1))
                            )
                        {
                            /* C.Check Value */
                            SyncCCheckValue(CH.CH1);

                            // Runs only if the first chain completed; the same stop rule applies,
                            // and a stop here skips the LAN, backup and output reads.
                            if (!IsNotContinueSync(SyncTrigsyncState.Sync(CH.CH1))
                                && !IsNotContinueSync(SyncTrigsync.Sync(CH.CH1))
                                && !IsNotContinueSync(SyncTrigsyncAuto.Sync(CH.CH1))
                                && !IsNotContinueSync(SyncTrigsyncTotal.Sync(CH.CH1))
                                && !IsNotContinueSync(SyncTrigDelayState.Sync(CH.CH1))
                                && !IsNotContinueSync(SyncTrigDelay.Sync(CH.CH1)) //2704はここ!!
                                && !IsNotContinueSync(SyncCircuit.Sync(CH.CH1)) 
                                && !IsNotContinueSync(SyncCircuit_AUTO.Sync(CH.CH1)) 
                                && !IsNotContinueSync(SyncPanelTime(CH.CH1)) 
                                && !IsNotContinueSync(SyncPanelLoadType.Sync(CH.CH1))
                                )
                            {
                                // These reads are not gated, so each one runs even if the one
                                // before it failed.
                                SyncIPAddress.Sync(CH.CH1);
                                SyncMask.Sync(CH.CH1);
                                SyncGateway.Sync(CH.CH1);
                                SyncPort.Sync(CH.CH1);
                                SyncMAC();
                                SyncBackup.Sync(CH.CH1);

                                // Output is read only for an IM2704 whose version string sorts at
                                // or after "V1.01a" under String.Compare's culture-sensitive
                                // ordering: "V1.02" passes, while "V1.01" sorts before "V1.01a"
                                // and is skipped. Nothing follows, so IsNotContinueSync only gives
                                // the prompt.
                                if (Program.form_intf.GetIDModel() == MODEL.IM2704 && String.Compare(Program.form_intf.GetVersion(), "V1.01a") >= 0)
                                {
                                    IsNotContinueSync(SyncOutput.Sync(CH.CH1));
                                }
                            }
                        }
                    }
                }
            }
        }
        //*******************************************************************
        protected void Sync_LAN()
        {
            // The same LAN reads as at the end of Sync_ALL without Backup, all on CH1 and none
            // gated.
            SyncIPAddress.Sync(CH.CH1);
            SyncMask.Sync(CH.CH1);
            SyncGateway.Sync(CH.CH1);
            SyncPort.Sync(CH.CH1);
            SyncMAC();
        }
        //*******************************************************************
        //*******************************************************************
        // 2706 Add
        protected void Sync_RANGE(CH cH = CH.CH1, OFFON autoRangeCH1 = OFFON.OFF, OFFON autoRangeCH2 = OFFON.OFF)
        {
            // BOTH reads CH1 then CH2, each with its own autoRange flag; any other CH value reads
            // nothing.
            if (cH == CH.BOTH)
            {
                SyncRange(CH.CH1, autoRangeCH1);
                SyncRange(CH.CH2, autoRangeCH2);
            }
            else if (cH == CH.CH1)
            {
                SyncRange(CH.CH1, autoRangeCH1);
            }
            else if (cH == CH.CH2)
            {
                SyncRange(CH.CH2, autoRangeCH2);
            }
        }
        //*******************************************************************
        protected void Sync_ADJUST_State(ADJUSTMODE adjustMode, CH cH = CH.CH1)
        {
            // Any mode other than OPEN or SHORT selects the load state.
            if (adjustMode == ADJUSTMODE.OPEN)
            {
                SyncOpenState.Sync(cH);
            }
            else if (adjustMode == ADJUSTMODE.SHORT)
            {
                SyncShortState.Sync(cH);
            }
            else
            {
                SyncLoadState.Sync(cH);
            }
        }
        //*******************************************************************
        protected void Sync_ADJUST_Value(ADJUSTMODE adjustMode, CH cH = CH.CH1)
        {
            // Same mode mapping as Sync_ADJUST_State: anything other than OPEN or SHORT reads the
            // load value.
            if (adjustMode == ADJUSTMODE.OPEN)
            {
                SyncOpenValue.Sync(cH);
            }
            else if (adjustMode == ADJUSTMODE.SHORT)
            {
                SyncShortValue.Sync(cH);
            }
            else
            {
                SyncLoadValue.Sync(cH);
            }
        }
        protected void Sync_ADJUST_Date(ADJUSTMODE adjustMode, CH cH = CH.CH1)
        {
            // BOTH is expanded here into CH1 then CH2 for the chosen mode; any other value is
            // passed through as given. Modes other than OPEN or SHORT read the load date.
            if (cH == CH.BOTH)
            {
                if (adjustMode == ADJUSTMODE.OPEN)
                {
                    SyncOpenDate(CH.CH1);
                    SyncOpenDate(CH.CH2);
                }
                else if (adjustMode == ADJUSTMODE.SHORT)
                {
                    SyncShortDate(CH.CH1);
                    SyncShortDate(CH.CH2);
                }
                else
                {
                    SyncLoadDate(CH.CH1);
                    SyncLoadDate(CH.CH2);
                }
            }
            else
            {
                if (adjustMode == ADJUSTMODE.OPEN)
                {
                    SyncOpenDate(cH);
                }
                else if (adjustMode == ADJUSTMODE.SHORT)
                {
                    SyncShortDate(cH);
                }
                else
                {
                    SyncLoadDate(cH);
                }
            }
        }
        //*******************************************************************
        // IM2706で修正するので、ここはvirtualのImplementationは持たない
        protected virtual void Sync_OpenShortSetting(ADJUSTMODE aDJUSTMODE, CH cH = CH.CH1)
        {
        }
        //*******************************************************************
        protected virtual void Sync_OpenShortValid(ADJUSTMODE aDJUSTMODE, CH cH = CH.CH1)
        {
            // Any other mode, such as LOAD, reads nothing here; the load valid flag has its own
            // SYNCTYPE.ADJUST_LOAD_VALID case.
            if (aDJUSTMODE == ADJUSTMODE.OPEN)
            {
                SyncOpenValid.Sync(cH);
            }
            else if (aDJUSTMODE == ADJUSTMODE.SHORT)
            {
                SyncShortValid.Sync(cH);
            }
        }
        /// <summary>
        /// Empty in the base class, so only a subclass supplies the load-origin step.
        /// </summary>
        protected virtual void Sync_LoadOrigin(CH cH = CH.CH1)
        {

        }
        //////////////////////////////////////////////////////////////////////
        protected bool SyncMeasure(CH cH = CH.CH1)
        {
            bool okflg = false;

            // Moni is tried only after Fetch succeeds, and the message names the stage that
            // failed; the result is true only when both succeed. Both calls go to the Setting
            // store rather than through Command.
            if (setting.Fetch(cH))
            {
                if (setting.Moni(cH))
                {
                    okflg = true;
                }
                else
                {
                    MessageBox.Show("Monitor Value:\r\n" + IM27xxAppli.Properties.Resources.SyncErr);
                }
            }
            else
            {
                MessageBox.Show("Measure Value:\r\n" + IM27xxAppli.Properties.Resources.SyncErr);
            }

            return okflg;
        }
        //*******************************************************************
        // 2706 Add
        //*******************************************************************
        protected bool SyncRange(CH cH = CH.CH1, OFFON autoRange = OFFON.OFF)
        {
            string rcvMsg = "";

            bool okflg = false;
            decimal range = 0;

            

            // autoRange ON passes false as GetRange's third argument and OFF passes true; every
            // call in Sync and SyncIM2706 passes OFF.
            if (autoRange == OFFON.ON)
            {
                okflg = Command.GetRange(out rcvMsg, cH, false);
            }
            else
            {
                okflg = Command.GetRange(out rcvMsg, cH, true);
            }

            if (okflg)
            {
                // The reply is converted to a decimal and stored as RANGE for cH. The return
                // reflects only the query, so a failed store shows a message yet still returns
                // true.
                TryParse.StringToValue(rcvMsg, out range);
                if (!setting.SettingSet(SET.FORM_AND_DATA, SETTING.RANGE, range, cH))
                    MessageBox.Show("Range:\r\n" + IM27xxAppli.Properties.Resources.SyncErr);
            }
            else
            {
                MessageBox.Show("Range:\r\n" + IM27xxAppli.Properties.Resources.SyncErr);
            }
            return okflg;
        }

        protected bool SyncCCheckValue(CH cH = CH.CH1)
        {
            string resistance = "";
            string voltage = "";
            string current = "";
            string loadSetting = "";

            bool okflg = false;

            // true is passed as the fifth argument; the return and the message depend only on
            // whether the query succeeded, and nothing is written to setting here.
            okflg = Command.GetCCheckValue(out resistance, out voltage, out current,out loadSetting,true,cH);

            if (!okflg)
            {
                MessageBox.Show("C.Check Value:\r\n" + IM27xxAppli.Properties.Resources.SyncErr);
            }
            return okflg;
        }


        //*******************************************************************
        protected bool SyncShortDate(CH cH)
        {
            string month, day, year;
            string hour, minute, second;

            string date = "00/00/00  00:00:00";
            bool okflg = false;

            if (Command.GetAdjShortTime(out month, out day, out year, out hour, out minute, out second, cH))
            {
                // The six parts are joined as month/day/year, two spaces, hour:minute:second, e.g.
                // parts "aa","bb","cc","dd","ee","ff" give "aa/bb/cc  dd:ee:ff". The result is
                // true only when both the query and the store succeed.
                date = month + "/" + day + "/" + year + "  " + hour + ":" + minute + ":" + second;
                if (!setting.SettingSet(SET.FORM_AND_DATA, SETTING.ADJ_SHORT_DATE, date, cH))
                    MessageBox.Show("Short Adjustment Time:\r\n" + IM27xxAppli.Properties.Resources.SyncErr);
                else
                    okflg = true;
            }
            else
            {
                MessageBox.Show("Short Adjustment Time:\r\n" + IM27xxAppli.Properties.Resources.SyncErr);
            }
            return okflg;
        }
        //*******************************************************************
        protected bool SyncOpenDate(CH cH)
        {
            string month, day, year;
            string hour, minute, second;

            string date = "00/00/00  00:00:00";
            bool okflg = false;

            if (Command.GetAdjOpenTime(out month, out day, out year, out hour, out minute, out second, cH))
            {
                // Same flow and format as SyncShortDate, stored under ADJ_OPEN_DATE.
                date = month + "/" + day + "/" + year + "  " + hour + ":" + minute + ":" + second;
                if (!setting.SettingSet(SET.FORM_AND_DATA, SETTING.ADJ_OPEN_DATE, date, cH))
                    MessageBox.Show("Open Adjustment Time:\r\n" + IM27xxAppli.Properties.Resources.SyncErr);
                else
                    okflg = true;
            }
            else
            {
                MessageBox.Show("Open Adjustment Time:\r\n" + IM27xxAppli.Properties.Resources.SyncErr);
            }
            return okflg;
        }
        //*******************************************************************
        protected bool SyncLoadDate(CH cH)
        {
            string month, day, year;
            string hour, minute, second;

            string date = "00/00/00  00:00:00";
            bool okflg = false;

            if (Command.GetAdjLoadTime(out month, out day, out year, out hour, out minute, out second, cH))
            {
                // Same flow and format as SyncShortDate, stored under ADJ_LOAD_DATE.
                date = month + "/" + day + "/" + year + "  " + hour + ":" + minute + ":" + second;
                if (!setting.SettingSet(SET.FORM_AND_DATA, SETTING.ADJ_LOAD_DATE, date, cH))
                    MessageBox.Show("Load Adjustment Time:\r\n" + IM27xxAppli.Properties.Resources.SyncErr);
                else
                    okflg = true;
            }
            else
            {
                MessageBox.Show("Load Adjustment Time:\r\n" + IM27xxAppli.Properties.Resources.SyncErr);
            }
            return okflg;
        }
        protected bool SyncAdjustPoint(CH cH)
        {
            string value;

            bool okflg = false;

            if (Command.AdjPoint.Get(out value, cH))
            {
                // The reply is stored as a string under ADJ_POINT; true only when both the query
                // and the store succeed.
                if (!setting.SettingSet(SET.FORM_AND_DATA, SETTING.ADJ_POINT, value, cH))
                    MessageBox.Show("Adjustment Point:\r\n" + IM27xxAppli.Properties.Resources.SyncErr);
                else
                    okflg = true;
            }
            else
            {
                MessageBox.Show("Adjustment Point:\r\n" + IM27xxAppli.Properties.Resources.SyncErr);
            }
            return okflg;
        }
        //*******************************************************************
        protected bool SyncPanelTime(CH cH = CH.CH1)
        {
            string month;

            bool okflg = true;
            List<String> month_list = new List<String>();

            // Queries panels "1" to "16". A failure clears okflg but the loop goes on, so all 16
            // are always queried and the list holds only the successful replies.
            for (int i = 1; i <= 16; i++)
            {
                if (!Command.GetPanelTime(i.ToString(), out month, cH))
                {
                    okflg = false;
                }
                else
                {
                    month_list.Add(month);
                }
            }

            if (okflg)
            {
                // Stored only when every query succeeded, so a stored list always has 16 entries
                // in panel order. A failed store shows a message but the return stays true.
                if (!setting.SettingSet(SET.FORM_AND_DATA, SETTING.PANEL_TIME, month_list, cH))
                    MessageBox.Show("Panel Deta:\r\n" + IM27xxAppli.Properties.Resources.SyncErr);
            }
            else
            {
                MessageBox.Show("Panel Deta:\r\n" + IM27xxAppli.Properties.Resources.SyncErr);
            }
            return okflg;
        }
        //*******************************************************************
        protected bool SyncMAC()
        {
            string month;

            bool okflg = false;

            if (Command.GetMAC(out month))
            {
                // The MAC address is stored under CH1, since this read takes no channel.
                if (!setting.SettingSet(SET.FORM_AND_DATA, SETTING.MAC, month, CH.CH1))
                    MessageBox.Show("MAC Address:\r\n" + IM27xxAppli.Properties.Resources.SyncErr);
                else
                    okflg = true;
            }
            else
            {
                MessageBox.Show("MAC Adress:\r\n" + IM27xxAppli.Properties.Resources.SyncErr);
            }
            return okflg;
        }
        //*******************************************************************
        protected bool IsNotContinueSync(bool sync_res)
        {
            bool res = false;

            // A successful result returns false at once with no dialog. On failure the user gets a
            // Yes/No question with No as the default button: Yes returns false so the caller
            // continues, No shows a stop notice and returns true. Callers negate the result to
            // decide whether to go on.
            if (!(sync_res))
            {
                DialogResult dgres = MessageBox.Show(IM27xxAppli.Properties.Resources.SyncErrContinueQ,
                    IM27xxAppli.Properties.Resources.Confirmation, MessageBoxButtons.YesNo, 
                    MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);

                if (dgres == System.Windows.Forms.DialogResult.No)
                {
                    res = true;
                    MessageBox.Show(IM27xxAppli.Properties.Resources.SyncErrStop,
                    IM27xxAppli.Properties.Resources.Confirmation, MessageBoxButtons.OK, 
                    MessageBoxIcon.Information, MessageBoxDefaultButton.Button2);
                }
            }
            return res;
        }
    }
}
