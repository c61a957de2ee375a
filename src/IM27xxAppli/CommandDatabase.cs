namespace IM27xxAppli
{
    #region enum

    /// <summary>
    /// コマンドの種類
    /// </summary>
    enum CommandKind
    {
        SET,
        GET,
        SETGET
    };

    public enum ITEMTYPE { Z, Y, PH, CS, CP, D, LS, LP, Q, RS, G, RP, X, B, V, I, NUM };

    public enum PARA { Para1, Para2 };

    public enum VOLT { VOLT_05V, VOLT_1V };

    public enum DISPMEAS { C_D, Z_PH, R_X };

    /// <summary>
    /// 周波数設定のときに呼ばれるChangeFuncの型
    /// </summary>
    /// <param name="para"></param>
    /// <param name="ch"></param>
    /// <returns></returns>
    internal delegate bool ChangeFunc_decimal(decimal para, CH ch);

    /// <summary>
    /// サイクル数、波形平均・デジタルフィルタ設定のときに呼ばれるChangeFuncの型
    /// </summary>
    /// <param name="para"></param>
    /// <param name="ch"></param>
    /// <returns></returns>
    internal delegate bool ChangeFunc_int(int para, CH ch);

    /// <summary>
    /// タイトルの設定のときに呼ばれるChangeFuncの型
    /// </summary>
    /// <param name="para"></param>
    /// <param name="ch"></param>
    /// <returns></returns>
    internal delegate bool ChangeFunc_string(string para, CH ch);

    /// <summary>
    /// トリガの発生方法。
    /// </summary>
    public enum TRIG
    {
        INT,    // :READ? (the program triggers each measurement)
        EXT,    // :FETC? (the last measurement)
    };
    /// <summary>
    /// 周波数 (Low, High), the index into the model's FREQ_STR
    /// </summary>
    public enum FREQ { LOW, HIGH };
    public enum TRIGSOURCE
    {
        IMM,
        EXT,
    };
    /// <summary>
    /// 測定応答速度
    /// </summary>
    public enum SPEED
    {
        FAST,
        MED,
        SLOW,
        MANUAL,
    };

    public enum FORMAT
    {
        EXP,
        UNIT,
        EXP3
    };

    public enum CIRCUIT
    {
        SER,
        PAR
    };

    /// <summary>
    /// 終端コード
    /// </summary>
    public enum TERM
    {
        CRLF,
        CR
    };

    /// <summary>
    /// 測定関連の情報のフォーマットタイプ
    /// </summary>
    public enum MEASFORMAT
    {
        MEAS_BASIC,
        MEAS_CUBED,
        MEAS_UNIT,
    };

    /// <summary>
    /// MEAS_VALID要求で指定できる値
    /// </summary>
    public enum MEASVALIDMODE : int
    {
        /// <summary>
        /// Bit 1 alone requests only the measured values. MEAS_STATUS is this value OR 0x10, adding
        /// bit 4, so the status is returned as well. The members are bit patterns sent to the
        /// meter, not a sequence, so their values must not be renumbered.
        /// </summary>
        MEASONLY = 0x02,      //2進数で0000 0010
        MEAS_STATUS = 0x12    //2進数で0001 0010
    };

    public enum DISPTYPE { DC, AC, Diode, C_D };

    public enum MODE : int { DC, AC, DIODEPOS, DIODENEG };

    /// <summary>
    /// FetchTraceコマンドのパラメータ
    /// </summary>
    public enum FT
    {
        //------------------
        //    CH1
        //------------------
        Stat_ch1,      //status
        /// <summary>
        /// Each CH2 member sits exactly 19 after its CH1 twin, for example C_ch2 = C_ch1 + 19. This
        /// offset holds only while both channel blocks keep the same members in the same order.
        /// </summary>
        C_ch1,         //C
        D_ch1,         //D
        V_ch1,         //V
        I_ch1,         //I
        E1_ch1,
        E2_ch1,
        Os1_ch1,
        Os2_ch1,
        OcDac_ch1,        //OC_DAC
        OcAd1_bef_ch1,        //OC_CH1_BEF
        OcAd1_smp_ch1,        //OC_CH1_SW
        OcAd1_alw_ch1,        //OC_CH1_ALW
        OcAd2_bef_ch1,        //OC_CH2_BEF
        OcAd2_smp_ch1,        //OC_CH2_SW
        OcAd2_alw_ch1,        //OC_CH2_ALW
        OcAd3_bef_ch1,        //OC_CH3_BEF
        OcAd3_smp_ch1,        //OC_CH3_SW
        OcAd3_alw_ch1,        //OC_CH3_ALW
		//------------------
		//    CH2
		//------------------
		Stat_ch2,      //status
        C_ch2,         //C
        D_ch2,         //D
        V_ch2,         //V
        I_ch2,         //I
        E1_ch2,
        E2_ch2,
        Os1_ch2,
        Os2_ch2,
        OcDac_ch2,        //OC_DAC
        OcAd1_bef_ch2,        //OC_CH1_BEF
        OcAd1_smp_ch2,        //OC_CH1_SW
        OcAd1_alw_ch2,        //OC_CH1_ALW
        OcAd2_bef_ch2,        //OC_CH2_BEF
        OcAd2_smp_ch2,        //OC_CH2_SW
        OcAd2_alw_ch2,        //OC_CH2_ALW
        OcAd3_bef_ch2,        //OC_CH3_BEF
        OcAd3_smp_ch2,        //OC_CH3_SW
        OcAd3_alw_ch2,        //OC_CH3_ALW
        /// <summary>
        /// The temperature and fan items come after both channel blocks, so adding them here does
        /// not disturb the fixed CH1 to CH2 offset.
        /// </summary>
        TmprPcb_Ch1,    //TMPR_PCB1
        TmprDie_Ch1,    //TMPR_DIE1
        TmprPcb_Ch2,    //TMPR_PCB2
        TmprDie_Ch2,    //TMPR_DIE2
        FanCycle,       //FAN_CYCLE_IR
        /// <summary>
        /// This is a count marker, not a trace item. With 19 entries per channel, 2 × 19 + 5 = 43,
        /// so it equals 43 and can size arrays indexed by FT. New items must go before it.
        /// </summary>
        factTraceNumMax//ダミー
    }

    /// <summary>
    /// 設定と測定の項目
    /// </summary>
    public enum SETTING
    {
        FREQ,            //周波数
        CIRCUIT,         //等価回路
        CIRCUIT_AUTO,    //等価回路の自動設定
        VOLT,            //OSC信号レベル
        RANGE,           //測定レンジ
        SPEED,           //測定速度
        LOWC_STATE,      //LOWC
        TRIGDELAY_STATE, //トリガディレイ
        TRIGSYNC_STATE,   // 同期トリガ
        TRIGSYNCAUTO,     // 同期トリガ　自動
        ADJ_OPEN_STATE,  //オープン アジャスト
        ADJ_SHORT_STATE, //ショート アジャスト
        ADJ_LOAD_STATE,  //ロードアジャストON/OFF
        ADJ_LOAD_VALID,  //ロードアジャスト補正値採用
        TRIGSOURCE,      //TRIGSOURCE
        PANEL_LOADTYPE,  //接点補正パネルロード種類
        BACKUP,          //設定状態をメモリに保存する
        TERM,            //終端コード
        OUTPUT,          //外部出力端子

        PECULIAR1,       //単体のLCRメータと異なる設定
        PECULIAR2,

        ADJ_OPEN_VALID,   //オープン アジャスト採用
        ADJ_SHORT_VALID,   //ショート アジャスト採用

        CCHECKVALUE,     //接触検査判定基準値
        LOWC,            //ローC値
        WAVE,            //測定波形
        TRIGDELAY,       //トリガディレイ[s]

        TRIGSYNC,        //同期トリガ
        IPADDRESS,      //IPアドレス
        SUBNETMASK,     //サブネットマスク
        GATWAY,         //ゲートウェイ
        PORT,           //LANポート
        MAC,            //MACアドレス

        ADJ_POINT,        //アジャストポイント
        ADJ_OPEN_VALUE, //オープン アジャスト値
        ADJ_SHORT_VALUE, //ショート アジャスト値
        ADJ_LOAD_VALUE,  //ロードアジャスト値

        ADJ_OPEN_DATE,  //オープン アジャスト日
        ADJ_SHORT_DATE,  //ショート アジャスト日
        ADJ_LOAD_DATE,   //ロードアジャスト日

        ADJ_LOAD_SETTING,   //補正実行時の測定条件

        PANEL_TIME,       //Time

        TRIGSYNCTOTAL,    //同期トリガtotal本数

        ADJ_OPEN_SETTING, //オープン アジャスト実行時の測定条件
        ADJ_SHORT_SETTING, //ショート アジャスト実行時の測定条件 

        /// <summary>
        /// This is the last implicitly numbered member. Inserting a member above PECULIAR1 moves it
        /// off 19, so the alias values below stop matching it.
        /// </summary>
        ADJ_LOAD_ORIGIN,

        //----------------------------------------

        CABLE = 19, //機種の違いを吸収するためのエイリアス
        FREQSHIFT = 20,
        CCHECK = 19,
        CCHECKTHRESHOLD = 20
    };

    public enum CH
    {
        CH1,
        CH2,
        /// <summary>
        /// BOTH and NON follow the two real channels, so CH1 = 0 and CH2 = 1 can still serve
        /// directly as channel indexes.
        /// </summary>
        BOTH,
        NON
    };

    /// <summary>
    /// Outputコマンドのパラメータ
    /// </summary>
    public enum OFFON
    {
        OFF,
        ON
    };

    /// <summary>
    /// パネルロードの種類
    /// </summary>
    public enum PANELLOADTYPE
    {
        ALL,
        CORR,
        HARD,
    }

    /// <summary>
    /// 同期する設定の種類
    /// </summary>
    public enum SYNCTYPE
    {
        ALL,                   //すべて
        LAN,                   //LAN設定
        SPEED,                 //測定速度
        WAVE,                  //測定波形
        CIRCUIT,               //等価回路モード
        CIRCUIT_AUTO,          //等価回路モード最適化
        RANGE,                 //測定レンジ
        ADJUST_STATE,          //オープン・ショート・ロードアジャストON/OFF＆補正値した値採用のON/OFF
        ADJUST_VALUE,         //オープン・ショート・ロードアジャスト補正値保存した値
        ADJUST_DATE,           //オープン・ショート・ロードアジャスト日時
        ADJUST_LOAD_SETTING,     //補正実行時の測定条件
        ADJUST_LOAD_VALID,       //ロードアジャスト補正値採用
        PANELTIME,               //Time
        TRIGSYNCTOTAL,           //同期トリガ　Total本数
        ADJUST_OPEN_SHORT_SETTING,//オープン・ショート・アジャスト実行時の測定条件
        ADJUST_OPEN_SHORT_VALID, //オープン・ショートアジャスト補正値採用

        OUTPUT,                  //OUTPUT出力

        ADJUST_LOAD_ORIGIN
    };

    public enum SETTYPE
    {
        SET_PARA,
        SET_NUM,
        SET_STR
    };

    public enum SET
    {
        FORM_AND_DATA,
        DATA
    };

    /// <summary>
    /// 機種の種類
    /// </summary>
    public enum STATETYPE
    {
        IM2704,
        IM2706
    };

    /// <summary>
    /// アジャストの種類
    /// </summary>
    public enum ADJUSTMODE
    {
        OPEN,
        SHORT,
        LOAD,
    }; 

    /// <summary>
    /// アジャストの種類とチャンネルの組み合わせ
    /// </summary>
    public enum ADJUSTMODEDISP
    {
        /// <summary>
        /// Each mode is followed by its CH2 entry, so a value equals mode × 2 + channel. For
        /// example, SHORT_CH2 = 1 × 2 + 1 = 3.
        /// </summary>
        OPEN_CH1,
        OPEN_CH2,
        SHORT_CH1,
        SHORT_CH2,
        LOAD_CH1,
        LOAD_CH2,
    };

    #endregion enum

    #region クラス定義

    public struct MeasTime
    {
        /// <summary>
        /// The total is a long while the other fields are int, so it has room to add up many
        /// per-reading times before the average is taken.
        /// </summary>
        public long total;
        public int ave;
        public int max;
        public int min;
        public int latest;
    };

    public struct MeasPramMaxMin
    {
        public double inival;
        public double total;
        public double ave;
        public double max;
        public double min;
        public double latest;        
        /// <summary>
        /// The running sum of squared deviations is kept apart from the total, so spread can be
        /// derived without storing every reading.
        /// </summary>
        public double totalSquaredDeviation;
        public double statResult;
    };
    
    #endregion クラス定義
}
