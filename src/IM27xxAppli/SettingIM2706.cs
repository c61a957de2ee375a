/*
 * Describes the IM2706 model's settings and the store that holds setting values. The constructor
 * installs a SyncIM2706 and appends three extra SettingSet entries to the inherited settingSets
 * list. SettingDataClass reads the current values back through Get from settingData and, for the
 * second frequency shift only, from settingData_CH2. It joins them into one comma-separated
 * "Name:value" string that begins with the model tag. SettingDataBase keeps separate int and
 * decimal tables whose keys are fixed once constructed, and SettingData seeds those tables with
 * zero.
 */
using System.Collections.Generic;

namespace IM27xxAppli
{
    class SettingIM2706:Setting
    {
        protected SettingSet SettingSetCABLE;
        protected SettingSet SettingSetFREQSHIFT;
        protected SettingSet SettingSetADJ_LOAD_ORIGIN;

        public SettingIM2706(Form_Main mainForm, Communication.MODEL model):base(mainForm, model)
        {
            // The sync object is created first and is handed this instance, before any of the
            // model-specific sets below exist.
            sync = new SyncIM2706(this);
            //PECULIAR1
            SettingSetCABLE = new SettingSet(
                                                      SETTING.PECULIAR1,
                                                      this.paramStr,
                                                      this,
                                                      Command.Cable,
                                                      mainForm.changeCable,
                                                      null,
                                                      null);
            this.settingSets.Add(SettingSetCABLE);

            //PECULIAR2
            SettingSetFREQSHIFT = new SettingSet(
                                                      SETTING.PECULIAR2,
                                                      this.paramStr,
                                                      this,
                                                      Command.FreqShift,
                                                      mainForm.changeFreqShift,
                                                      null,
                                                      null);
            this.settingSets.Add(SettingSetFREQSHIFT);

            //ADJ_LOAD_ORIGIN
            SettingSetADJ_LOAD_ORIGIN = new SettingSet(
                                                      SETTING.ADJ_LOAD_ORIGIN,
                                                      this.paramStr,
                                                      this,
                                                      Command.AdjLoadOrigin,
                                                      null,
                                                      null,
                                                      mainForm.changeLoadOrigin);
            this.settingSets.Add(SettingSetADJ_LOAD_ORIGIN);

        }

        /// <summary>
        /// Every value starts at zero and keeps it if Get finds no entry, because Get returns false
        /// without writing to the ref argument; the string therefore always lists all fourteen
        /// fields.
        /// </summary>
        public override string SettingDataClass()
        {
            string paramSet = "";

            // The Get overload is picked by the ref variable's type, so each of these must match
            // the table its key lives in: FREQ read into a decimal would hit the decimal table,
            // return false and stay 0.
            int freq = 0,
                speed = 0,
                volt = 0,
                circuit = 0,
                circuitAuto = 0,
                triggerSource = 0,
                trigsyncAuto = 0;
            decimal range = 0,
                     wave = 0,
                     trigsyncTotal = 0,
                     trigdelay = 0;
            int shiftCH1 = 0;
            int shiftCH2 = 0;
            this.settingData.Get(SETTING.FREQ, ref freq);
            this.settingData.Get(SETTING.SPEED, ref speed);
            this.settingData.Get(SETTING.VOLT, ref volt);
            this.settingData.Get(SETTING.RANGE, ref range);
            this.settingData.Get(SETTING.CIRCUIT, ref circuit);
            this.settingData.Get(SETTING.CIRCUIT_AUTO, ref circuitAuto);
            this.settingData.Get(SETTING.WAVE, ref wave);
            this.settingData.Get(SETTING.TRIGDELAY, ref trigdelay);
            this.settingData.Get(SETTING.TRIGSYNC, ref trigsyncTotal);
            this.settingData.Get(SETTING.TRIGSYNCAUTO, ref trigsyncAuto);
            this.settingData.Get(SETTING.TRIGSOURCE, ref triggerSource);
            // Channel 1's shift comes from the main settingData and channel 2's from
            // settingData_CH2, both under the same PECULIAR2 key.
            this.settingData.Get(SETTING.PECULIAR2, ref shiftCH1);

            this.settingData_CH2.Get(SETTING.PECULIAR2, ref shiftCH2);

            // Example with all values still zero:
            // "MODEL:IM2706,Freq:0,Level:0,Speed:0,Range:0,...,FreqShiftCH2:0"; the volt value is
            // labelled Level.
            paramSet = ("MODEL:IM2706"
               + ",Freq:" + freq.ToString()
               + ",Level:" + volt.ToString()
               + ",Speed:" + speed.ToString()
               + ",Range:" + range.ToString()
               + ",Circuit:" + circuit.ToString()
               + ",Circuit_Auto:" + circuitAuto.ToString()
               + ",Wave:" + wave.ToString()
               + ",Trigdelay:" + trigdelay.ToString()
               + ",Trigsync:" + trigsyncTotal.ToString()
               + ",TrigsyncAuto:" + trigsyncAuto.ToString()
               + ",TrigSource:" + triggerSource.ToString()
               + ",FreqShiftCH1:" + shiftCH1.ToString()
               + ",FreqShiftCH2:" + shiftCH2.ToString());

            return paramSet;
        }
    }


    class SettingDataBase
    {
        /// <summary>
        /// Keys are split by value type; a key registered in only one table is invisible to the
        /// other table's Get and Set.
        /// </summary>
        protected Dictionary<SETTING, int> intDic = new Dictionary<SETTING, int>();
        protected Dictionary<SETTING, decimal> decimalDic = new Dictionary<SETTING, decimal>();
        protected SettingDataBase() { }

        /// <summary>
        /// Returns false and leaves para untouched when the key was never registered, so callers'
        /// initial values act as defaults.
        /// </summary>
        public bool Get(SETTING sETTING, ref int para)
        {
            if (!intDic.ContainsKey(sETTING))
            {
                return false;
            }
            para = intDic[sETTING];
            return true;
        }
        /// <summary>
        /// Only overwrites existing keys and never adds one, so the set of keys is fixed by the
        /// subclass constructor and a false return means the key is unknown.
        /// </summary>
        public bool Set(SETTING sETTING, int para)
        {
            if (!intDic.ContainsKey(sETTING))
            {
                return false;
            }
            intDic[sETTING] = para;
            return true;
        }
        public bool Get(SETTING sETTING, ref decimal para)
        {
            if (!decimalDic.ContainsKey(sETTING))
            {
                return false;
            }
            para = decimalDic[sETTING];
            return true;
        }
        /// <summary>
        /// An int literal such as Set(SETTING.RANGE, 0) binds to the int overload, so decimal keys
        /// need a decimal argument like 0m to be stored.
        /// </summary>
        public bool Set(SETTING sETTING, decimal para)
        {
            if (!decimalDic.ContainsKey(sETTING))
            {
                return false;
            }
            decimalDic[sETTING] = para;
            return true;
        }
    }

    class SettingData : SettingDataBase
    {
        /// <summary>
        /// Protected, so only subclasses can create instances; Dictionary.Add throws on a repeated
        /// key, so each key may appear once across these calls.
        /// </summary>
        protected SettingData() : base()
        {
            this.intDic.Add(SETTING.CIRCUIT, 0);
            this.intDic.Add(SETTING.CIRCUIT_AUTO, 0);
            this.intDic.Add(SETTING.FREQ, 0);
            this.intDic.Add(SETTING.SPEED, 0);
            this.intDic.Add(SETTING.LOWC_STATE, 0);
            this.intDic.Add(SETTING.TRIGDELAY_STATE, 0);
            this.intDic.Add(SETTING.TRIGSYNC_STATE, 0);
            this.intDic.Add(SETTING.TRIGSYNCAUTO, 0);
            this.intDic.Add(SETTING.ADJ_OPEN_STATE, 0);
            this.intDic.Add(SETTING.ADJ_SHORT_STATE, 0);
            this.intDic.Add(SETTING.ADJ_LOAD_STATE, 0);
            this.intDic.Add(SETTING.VOLT, 0);
            this.intDic.Add(SETTING.ADJ_LOAD_VALID, 0);
            this.intDic.Add(SETTING.ADJ_OPEN_VALID, 0);
            this.intDic.Add(SETTING.ADJ_SHORT_VALID, 0);
            this.intDic.Add(SETTING.TRIGSOURCE, 0);
            this.intDic.Add(SETTING.PANEL_LOADTYPE, 0);
            this.intDic.Add(SETTING.TERM, 0);
            this.intDic.Add(SETTING.BACKUP, 0);
            this.intDic.Add(SETTING.OUTPUT, 0);
            // These seven keys accept only decimal Get and Set; all other keys listed here accept
            // only int.
            this.decimalDic.Add(SETTING.RANGE, 0);
            this.decimalDic.Add(SETTING.LOWC, 0);
            this.decimalDic.Add(SETTING.WAVE, 0);
            this.decimalDic.Add(SETTING.TRIGDELAY, 0);
            this.decimalDic.Add(SETTING.TRIGSYNC, 0);
            this.decimalDic.Add(SETTING.TRIGSYNCTOTAL, 0);
            this.decimalDic.Add(SETTING.PORT, 0);
        }
    }
}
