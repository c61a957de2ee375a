/*
 * Specializes the synchronization sequence for the IM2706 by overriding Sync's full pass together
 * with its open/short setting, open/short valid and load origin steps, reusing the SyncSetting
 * objects and helpers built by the base constructor. Compared with the base Sync_ALL, the full
 * pass also reads the open and short settings and the load origin, gates measurement on the Cable
 * setting, reads FreqShift in place of the contact-check items, and reads Output with no model or
 * version check.
 */
namespace IM27xxAppli
{
    //-----------------------------------------------------------------------
    // IM2706
    //-----------------------------------------------------------------------
    class SyncIM2706 : Sync
    {
        public SyncIM2706(Setting setting):base(setting)
        {
        }
        protected override void Sync_ALL(CH cH)
        {
            
            //----------------------------
            // Adjustment Date
            //----------------------------
            if (cH == CH.BOTH)
            {
                //瞬時値画面があるので、先に短時間で終了するAdjustment Dateを取得することで計測を中断させる
                SyncShortDate(CH.CH1);
                // Date reads and the adjustment-state gates below follow the same order and rules
                // as the base Sync_ALL.
                SyncOpenDate(CH.CH1);
                SyncLoadDate(CH.CH1);
                SyncShortDate(CH.CH2);
                SyncOpenDate(CH.CH2);
                SyncLoadDate(CH.CH2);
            }
            else
            {
                SyncShortDate(cH);
                SyncOpenDate(cH);
                SyncLoadDate(cH);
            }

            //----------------------------
            // Adjustment Adjust
            //----------------------------
            if (!IsNotContinueSync(SyncOpenState.Sync(cH)))
            {
                SyncOpenValue.Sync(cH);
                SyncOpenValid.Sync(cH);
                // The open and short setting reads are ungated, like the value and valid reads
                // around them.
                SyncOpenSetting.Sync(cH);
                if (!IsNotContinueSync(SyncShortState.Sync(cH)))
                {
                    SyncShortValue.Sync(cH);
                    SyncShortValid.Sync(cH);
                    SyncShortSetting.Sync(cH);
                    if (!IsNotContinueSync(SyncLoadState.Sync(cH)))
                    {
                        SyncLoadValue.Sync(cH);
                        SyncLoadValid.Sync(cH);
                        SyncLoadSetting.Sync(cH);
                        // Also ungated; this is the only place in the full pass where the load
                        // origin is read.
                        SyncLoadOrigin.Sync(cH);

                        // Cable is read on CH1 and gates SyncMeasure and everything after it; if
                        // it fails and the user answers No, the pass ends before any measurement
                        // is read.
                        if (!IsNotContinueSync(SyncCable.Sync(CH.CH1)))
                        {
                            SyncMeasure(cH);
                            // One chain replaces the base's two: FreqShift uses cH while the other
                            // reads use CH1, there is no contact-check step, and the first failure
                            // the user declines ends the chain.
                            if (!IsNotContinueSync(SyncFreqShift.Sync(cH))
                                && !IsNotContinueSync(SyncTrigSource.Sync(CH.CH1))
                                && !IsNotContinueSync(SyncFreq.Sync(CH.CH1))
                                && !IsNotContinueSync(SyncSpeed.Sync(CH.CH1))
                                && !IsNotContinueSync(SyncRange(CH.CH1, OFFON.OFF))
                                && !IsNotContinueSync(SyncVolt.Sync(CH.CH1))
                                && !IsNotContinueSync(SyncWave.Sync(CH.CH1))
                                && !IsNotContinueSync(SyncTrigsyncState.Sync(CH.CH1))
                                && !IsNotContinueSync(SyncTrigsync.Sync(CH.CH1))
                                && !IsNotContinueSync(SyncTrigsyncAuto.Sync(CH.CH1))
                                && !IsNotContinueSync(SyncTrigsyncTotal.Sync(CH.CH1))
                                && !IsNotContinueSync(SyncTrigDelayState.Sync(CH.CH1))
                                && !IsNotContinueSync(SyncTrigDelay.Sync(CH.CH1))
                                && !IsNotContinueSync(SyncCircuit.Sync(CH.CH1))
                                && !IsNotContinueSync(SyncCircuit_AUTO.Sync(CH.CH1))
                                && !IsNotContinueSync(SyncPanelTime(CH.CH1))
                                && !IsNotContinueSync(SyncPanelLoadType.Sync(CH.CH1))
                                )
                            {
                                // These reads are ungated, as in the base class, and run only if
                                // the whole chain above completed.
                                SyncIPAddress.Sync(CH.CH1);
                                SyncMask.Sync(CH.CH1);
                                SyncGateway.Sync(CH.CH1);
                                SyncPort.Sync(CH.CH1);
                                SyncMAC();
                                SyncBackup.Sync(CH.CH1);
                                // Read on every IM2706 full pass; nothing follows, so the call
                                // only gives the user the prompt.
                                IsNotContinueSync(SyncOutput.Sync(CH.CH1));
                            }
                        }
                    }
                }
            }
        }
        protected override void Sync_OpenShortSetting(ADJUSTMODE aDJUSTMODE, CH cH = CH.CH1) 
        {
            // Fills the base class's empty hook so SYNCTYPE.ADJUST_OPEN_SHORT_SETTING takes
            // effect; any mode other than OPEN or SHORT reads nothing.
            if ( aDJUSTMODE == ADJUSTMODE.OPEN  )
            {
                SyncOpenSetting.Sync(cH);
            }
            else if ( aDJUSTMODE == ADJUSTMODE.SHORT )
            {
                SyncShortSetting.Sync(cH);
            }
        }
        protected override void Sync_OpenShortValid(ADJUSTMODE aDJUSTMODE, CH cH = CH.CH1) 
        {
            // Same mapping as the base implementation: OPEN and SHORT read their valid flags,
            // other modes read nothing.
            if ( aDJUSTMODE == ADJUSTMODE.OPEN  )
            {
                SyncOpenValid.Sync(cH);
            }
            else if ( aDJUSTMODE == ADJUSTMODE.SHORT )
            {
                SyncShortValid.Sync(cH);
            }
        }
        protected override void Sync_LoadOrigin(CH cH = CH.CH1)
        {
            // Gives SYNCTYPE.ADJUST_LOAD_ORIGIN in SyncStart an effect, which it lacks in the base
            // class.
            SyncLoadOrigin.Sync(cH);
        }

    }
}
