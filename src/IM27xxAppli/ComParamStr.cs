/*
 * Holds the fixed value-string tables shared by the instrument settings, plus a per-model table of
 * value lists that a subclass fills in. The virtual lookups here return an empty string; a
 * subclass overrides them to turn an index into its own frequency, threshold or range text.
 */
namespace IM27xxAppli
{
    internal class ComParamStr
    {
        //      表ーー「IM2706ユーザーズマニュアル」P.4-46 COMMUNICATION INTERFACE.pdf
        //                          => P6 E-IM2706 Instruction Manual_jp.pdf

        static public string[] SPEED_STR = { "FAST", "MEDIUM", "SLOW", "MANUAL" };
        static public string[] VOLT_STR = { "0.5", "1.0" };
        static public string[] OFF_ON_STR = { "OFF", "ON" };
        static public string[] CIRCUIT_STR = { "SERIAL", "PARALLEL" };
        static public string[] OFF_ON_NUM_STR = { "0", "1" };
        static public string[] TRIGSOURCE_STR = { "IMMEDIATE", "EXTERNAL" };
        static public string[] PANELLOADTYPE_STR = { "ALL", "CORRECTION", "HARDWARE" };
        static public string[] TERM_STR = { "CRLF", "LF" };

        /// <summary>
        /// One row per setting, in setting order, where each row lists the accepted value strings
        /// for that setting. It stays null until a subclass constructor assigns it.
        /// </summary>
        public string[][] SettingCommandPara;

        //endNumはviewで運用するコマンド数-1
        public int ParamEndNum;

        public virtual string GetStrFreq(int para)
        {
            return "";
        }
        public virtual string GetStrCCThreshold(int para)
        {
            return "";
        }
        public virtual string GetStrRange(int para)
        {
            return "";
        }
    }
}
