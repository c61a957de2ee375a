using System.Windows.Forms;
using StringExtensions;

namespace IM27xxAppli
{
    /// <summary>
    /// Reads one setting back from the meter and hands it to Setting, which stores it and updates
    /// the form. SET_PARA replies are matched against the setting's string row, SET_NUM replies are
    /// parsed as numbers and SET_STR replies are passed on as received.
    /// </summary>
    class SyncSetting
    {
        protected SETTING eSetting;
        protected string name;
        protected CommandSetGet command;
        protected Setting setting;
        protected SETTYPE setType;
        /// <summary>
        /// true: the setting is kept per channel, so CH.BOTH reads CH1 and CH2. false: one value
        /// for the meter, read on CH1.
        /// </summary>
        protected bool perChannel;

        public SyncSetting(SETTING eSetting, string name, CommandSetGet command, Setting setting, SETTYPE setType, bool perChannel)
        {
            this.eSetting = eSetting;
            this.name = name;
            this.command = command;
            this.setting = setting;
            this.setType = setType;
            this.perChannel = perChannel;
        }

        public bool Sync(CH cH = CH.CH1)
        {
            if (!perChannel || cH == CH.NON)
            {
                cH = CH.CH1;
            }
            if (cH == CH.BOTH)
            {
                bool ch1 = Sync(CH.CH1);
                bool ch2 = Sync(CH.CH2);
                return ch1 && ch2;
            }

            string rcvMsg;
            bool okflg = false;
            if (command.Get(out rcvMsg, cH))
            {
                rcvMsg = rcvMsg.Trim();
                switch (setType)
                {
                    case SETTYPE.SET_PARA:
                        int para = 0;
                        okflg = setting.SettingChangeStringToNum(eSetting, rcvMsg, ref para)
                            && setting.SettingSet(SET.FORM_AND_DATA, eSetting, para, cH);
                        break;
                    case SETTYPE.SET_NUM:
                        decimal val;
                        okflg = TryParse.StringToValue(rcvMsg, out val)
                            && setting.SettingSet(SET.FORM_AND_DATA, eSetting, val, cH);
                        break;
                    default:
                        okflg = setting.SettingSet(SET.FORM_AND_DATA, eSetting, rcvMsg, cH);
                        break;
                }
            }
            if (!okflg)
            {
                MessageBox.Show(name + ":\r\n" + IM27xxAppli.Properties.Resources.SyncErr);
            }
            return okflg;
        }
    }
}
