using StringExtensions;

namespace IM27xxAppli
{
    /// <summary>
    /// Status, contact resistance and E monitor of one channel, as the meter last reported them.
    /// </summary>
    class MeasData
    {
        public string Valid = "";
        public string ResH = "-";
        public string ResL = "-";
        public string Emoni = "";
    }

    /// <summary>
    /// Parses the measurement replies (:READ?, :FETC?, :FETC:STAT?, :MON?, :CCH:VAL?, :FACT:DATA:MEAS?)
    /// into the per-channel values that the display reads, indexed by ITEMTYPE.
    /// </summary>
    static class MeasDataGetSet
    {
        public static readonly string[] StrItemType = System.Enum.GetNames(typeof(ITEMTYPE));
        public static readonly string[] ParaUnit = { "Ω", "S", "°", "F", "F", "", "H", "H", "", "Ω", "S", "Ω", "Ω", "S", "V", "A" };

        public static string[] ParaCH1 = NewPara();
        public static string[] ParaCH2 = NewPara();
        public static MeasData measData = new MeasData();
        public static MeasData measData_CH2 = new MeasData();

        private static string[] NewPara()
        {
            string[] para = new string[(int)ITEMTYPE.NUM];
            for (int i = 0; i < para.Length; i++) para[i] = "";
            return para;
        }

        /// <summary>
        /// :READ? / :FETC? reply. Per channel "status,C,D" (MEAS_STATUS) or "C,D" (MEASONLY); a query
        /// without a channel answers both channels, one with a channel only that channel.
        /// </summary>
        public static bool MeasDataSet(string msg, DISPTYPE dISPTYPE, MEASVALIDMODE mEASVALIDMODE, CH cH)
        {
            if (dISPTYPE != DISPTYPE.C_D || msg == null) return false;
            string[] strs = msg.Trim().Split(',');
            int num = (mEASVALIDMODE == MEASVALIDMODE.MEAS_STATUS) ? 3 : 2;

            if (cH != CH.CH2 && strs.Length == num * 2)
            {
                return SetChannel(strs, 0, num, CH.CH1) && SetChannel(strs, num, num, CH.CH2);
            }
            if (cH != CH.BOTH && strs.Length == num)
            {
                return SetChannel(strs, 0, num, cH);
            }
            return false;
        }

        private static bool SetChannel(string[] strs, int start, int num, CH cH)
        {
            int status;
            double c, d;
            string statusStr = (num == 3) ? strs[start].Trim() : "0";
            string cStr = strs[start + num - 2].Trim();
            string dStr = strs[start + num - 1].Trim();
            if (!TryParse.StringToValue(statusStr, out status) || !TryParse.StringToValue(cStr, out c) || !TryParse.StringToValue(dStr, out d))
            {
                return false;
            }
            string[] para = (cH == CH.CH2) ? ParaCH2 : ParaCH1;
            para[(int)ITEMTYPE.CS] = cStr;
            para[(int)ITEMTYPE.D] = dStr;
            if (num == 3) GetMeasData(cH).Valid = statusStr;
            return true;
        }

        /// <summary>
        /// :FACT:DATA:MEAS? reply: the item's value for CH1 and CH2.
        /// </summary>
        public static bool MeasDataSet(string msg, ITEMTYPE iTEMTYPE, CH cH)
        {
            string[] strs = msg.Trim().Split(',');
            if (strs.Length < 2) return false;
            ParaCH1[(int)iTEMTYPE] = strs[0].Trim();
            ParaCH2[(int)iTEMTYPE] = strs[1].Trim();
            return true;
        }

        /// <summary>
        /// :FETC:STAT? reply: "status CH1,status CH2".
        /// </summary>
        public static bool MeasStatusSet(string msg, CH cH)
        {
            string[] strs = msg.Trim().Split(',');
            if (strs.Length < 2) return false;
            measData.Valid = strs[0].Trim();
            measData_CH2.Valid = strs[1].Trim();
            return true;
        }

        public static void MoniDataSet(string v, string i, CH cH)
        {
            string[] para = (cH == CH.CH2) ? ParaCH2 : ParaCH1;
            para[(int)ITEMTYPE.V] = v.Trim();
            para[(int)ITEMTYPE.I] = i.Trim();
        }

        public static void ContactResDataSet(string resH, string resL, CH cH)
        {
            GetMeasData(cH).ResH = resH.Trim();
            GetMeasData(cH).ResL = resL.Trim();
        }

        public static void EmoniDataSet(string emoni, CH cH)
        {
            GetMeasData(cH).Emoni = emoni;
        }

        private static MeasData GetMeasData(CH cH)
        {
            return (cH == CH.CH2) ? measData_CH2 : measData;
        }
    }
}
