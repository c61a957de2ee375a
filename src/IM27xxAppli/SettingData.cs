using System.Collections.Generic;

namespace IM27xxAppli
{
    /// <summary>
    /// IM2704: contact check (PECULIAR1) and its threshold (PECULIAR2) besides the common keys.
    /// </summary>
    class SettingDataIM2704 : SettingData
    {
        public SettingDataIM2704() : base()
        {
            this.intDic.Add(SETTING.CCHECK, 0);
            this.intDic.Add(SETTING.CCHECKTHRESHOLD, 0);
        }
    }

    /// <summary>
    /// IM2706: cable (PECULIAR1) and frequency shift (PECULIAR2) besides the common keys.
    /// </summary>
    class SettingDataIM2706 : SettingData
    {
        public SettingDataIM2706() : base()
        {
            this.intDic.Add(SETTING.CABLE, 0);
            this.intDic.Add(SETTING.FREQSHIFT, 0);
        }
    }

    /// <summary>
    /// Every setting as the text sent to or read from the meter, and the panel date list.
    /// </summary>
    class SettingDataString
    {
        protected Dictionary<SETTING, string> strDic = new Dictionary<SETTING, string>();
        protected Dictionary<SETTING, List<string>> listDic = new Dictionary<SETTING, List<string>>();
        protected SettingDataString() { }

        public void Set(SETTING sETTING, string para)
        {
            strDic[sETTING] = para;
        }
        public void Set(SETTING sETTING, List<string> para)
        {
            listDic[sETTING] = new List<string>(para);
        }
        /// <summary>
        /// Returns false and leaves para unchanged when nothing was stored for the key.
        /// </summary>
        public bool Get(SETTING sETTING, ref string para)
        {
            if (!strDic.ContainsKey(sETTING))
            {
                return false;
            }
            para = strDic[sETTING];
            return true;
        }
    }

    class SettingDataStringIM2704 : SettingDataString
    {
    }

    class SettingDataStringIM2706 : SettingDataString
    {
    }

    /// <summary>
    /// :MEAS:VAL and MEAS:TYPE as they were before the program changed them; Setting.Restore sends them back.
    /// ChHeader is the channel header setting that Device read at connect, before it set it OFF.
    /// </summary>
    class SettingbackupDataString
    {
        public static string ChHeader = "";
        public string MeasValid = "";
        public string MeasFormat = "";
    }
}
