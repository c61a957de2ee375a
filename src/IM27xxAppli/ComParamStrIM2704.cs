/*
 * Supplies the IM2704 value strings. RANGE_STR, FREQ_STR and CCHECKTHRESHOLD_STR are laid out so
 * that an enum value cast to int indexes its own text. The constructor builds SettingCommandPara
 * as 23 rows, one per setting the view uses, and sets ParamEndNum to the last row index. The three
 * overrides turn a raw index from the instrument or the view into display text through these
 * tables.
 */
namespace IM27xxAppli
{
    internal class ComParamStrIM2704 : ComParamStr
    {
        //      表ーー「IM2704ユーザーズマニュアル」P.6-13 表6.46(1) 概要 
        public enum RANGE
        {
            /// <summary>
            /// RANGE_ERROR is value 0 and pairs with the "-" entry at index 0 of RANGE_STR, so
            /// every real range starts at index 1.
            /// </summary>
            RANGE_ERROR,
            RANGE_10pF,
            RANGE_22pF,
            RANGE_47pF,
            RANGE_100pF,
            RANGE_220pF,
            RANGE_470pF,
            RANGE_1nF,
            RANGE_2_2nF,
            RANGE_4_7nF,
            RANGE_10nF,
            RANGE_22nF,
            RANGE_47nF,
            RANGE_100nF,
            RANGE_220nF,
            RANGE_470nF,
            RANGE_1uF,
            RANGE_2_2uF,
            RANGE_4_7uF,
            RANGE_10uF,
            RANGE_22uF,
            RANGE_47uF,
            RANGE_100uF,
            RANGE_220uF
        };
        //      表ーー「IM2704ユーザーズマニュアル」P.6-13 表6.46(2) 測定周波数
        public enum FREQ
        {
            /// <summary>
            /// FREQ_120Hz (0) and FREQ_1KHz (1) index FREQ_STR, giving "120" and "1000".
            /// </summary>
            FREQ_120Hz,
            FREQ_1KHz
        };
        //      表ーー「IM2704ユーザーズマニュアル」P.6-13 表6.46(4) 接触抵抗判定電流
        public enum CCHECKTHRESHOLD
        {
            /// <summary>
            /// Each step is 100 apart, so value n maps to (n + 1) * 100 through
            /// CCHECKTHRESHOLD_STR. For example, CCHECK_300 is 2 and gives "300".
            /// </summary>
            CCHECK_100,//100uA
            CCHECK_200,//200uA
            CCHECK_300,//300uA
            CCHECK_400,
            CCHECK_500,
            CCHECK_600,
            CCHECK_700,
            CCHECK_800,
            CCHECK_900,
            CCHECK_1000 //1000uA
        }

        /// <summary>
        /// The 24 entries follow RANGE one to one: index 0 is "-" and index 23 (RANGE_220uF) is
        /// "220uF". Adding a range means adding it to both in the same place.
        /// </summary>
        static public string[] RANGE_STR = { "-", "10pF", "22pF", "47pF" ,
            "100pF", "220pF", "470pF", "1nF", "2.2nF", "4.7nF", "10nF",
            "22nF", "47nF", "100nF", "220nF", "470nF", "1uF", "2.2uF",
            "4.7uF", "10uF", "22uF", "47uF", "100uF", "220uF" };

        static public string[] FREQ_STR = { "120", "1000" };

        /// <summary>
        /// Ten entries that line up with CCHECKTHRESHOLD, from index 0 ("100") to index 9 ("1000").
        /// </summary>
        static public string[] CCHECKTHRESHOLD_STR = { "100", "200", "300", "400", "500", "600", "700", "800", "900", "1000" };
        public ComParamStrIM2704() : base()
        {
            // Row order is the setting order used by the view, so rows must not be reordered
            // without changing their users. Every OFF_ON_STR row refers to the same shared array,
            // so a change to one of those rows shows up in all of them.
            SettingCommandPara = new string[][] {
                FREQ_STR,                       // 周波数                   ---> SENS:PMET:CORRECTED:FREQUENCY[?]
                CIRCUIT_STR,                    // 回路設定モード            ---> SENS:PMET:CORRECTED:CIRCUIT?
                OFF_ON_STR,                     // ケーブル長オートシフト    ---> SENS:PMET:CORRECTED:CABLESHIFT?
                VOLT_STR,                       // 定電圧レベル              --->
                RANGE_STR,                      // 測定レンジ               ---> SENS:PMET:CORRECTED:RANGE?
                SPEED_STR,                      // 測定速度                 ---> SENS:PMET:CORRECTED:INTEGRATION?
                OFF_ON_STR,                     // 測定速度オート           --->
                OFF_ON_STR,                     // 内蔵パルスコントローラ    ---> SENS:PMET:CORRECTED:SPC[?]
                OFF_ON_STR,                     // アベレージング           ---> SENS:PMET:CORRECTED:AVERAGING[?]
                OFF_ON_STR,                     // deltaモード              ---> SENS:PMET:CORRECTED:DELTA[?]
                OFF_ON_STR,                     // deltaパーセントモード     ---> SENS:PMET:CORRECTED:DELTAP[?]
                OFF_ON_STR,                     // ロードの定義             ---> SENS:PMET:CORRECTED:LDEF[?]
                OFF_ON_STR,                     // 外部トリガ               ---> PROG:LOAD:TRIGSOURCE[?]
                OFF_ON_STR,                     // トリガ検出               --->
                TRIGSOURCE_STR,                 // トリガソース             ---> TRIG:SOURCE[?]
                PANELLOADTYPE_STR,              // パネルスネーブ           ---> PROG:LOAD:PANELTYPE[?]
                OFF_ON_STR,                     // データファイルの出力     ---> PROG:LOAD:DFO[?]
                TERM_STR,                       // ターミネータ設定         ---> SYST:COMM:SERIAL:TERM[?]
                OFF_ON_STR,                     // 外部コンパレータ         ---> SENS:PMET:ECOMP[?]
                OFF_ON_STR,                     // 接触抵抗オート           ---> SENS:PMET:CORRECTED:CCHECK[?]
                CCHECKTHRESHOLD_STR,            // 接触抵抗判定電流         ---> SENS:PMET:CC:ITHRESHOLD[?]
                OFF_ON_STR,                     // 接触抵抗判定電圧         --->
                OFF_ON_STR                      // 接触抵抗判定電流/電圧    --->
            };

            //値はMainからEndNum迄をViewに反映する
            ParamEndNum = 22;
        }

        /// <summary>
        /// Indexes FREQ_STR with no range check, so only 0 and 1 return text, and any other index
        /// throws.
        /// </summary>
        public override string GetStrFreq(int para)
        {
            return FREQ_STR[para];
        }
        public override string GetStrCCThreshold(int para)
        {
            return CCHECKTHRESHOLD_STR[para];
        }
        /// <summary>
        /// Returns an empty string for any index above RANGE_220uF (23), for example 24. An index
        /// from 1 to 23 gives the range text, and 0 gives "-".
        /// </summary>
        public override string GetStrRange(int para)
        {
            if (para > (int)RANGE.RANGE_220uF)
            {
                return "";
            }
            return RANGE_STR[para];
        }
    }
}
