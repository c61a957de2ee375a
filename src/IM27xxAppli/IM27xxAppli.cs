namespace IM27xxAppli
{
    //チャート表示用定数
    enum MeasuringMode
    {
        AC_IMPEDANCE,
        DC_IMPEDANCE,
        DIODE
    }
    enum ItemStringAC
    {
        CS_D,
        L_Rdc,
        C_Rdc,
        LS_Q,
        CP_Q,
        Z_TH,
        R_TH,
        X_TH,
        Y_TH,
        G_TH,
        B_TH,
        THETA_TH,    //シータ
        RS_XS,
        G_B,
        RP_XP
    }

    /// <summary>
    /// Each value is the power of ten for its prefix. The number conversion uses E as the exclusive
    /// upper limit and z as the lowest exponent converted.
    /// </summary>
    enum SI
    {
        E = 18,			// E(エクサ)
        P = 15,			// P(ペタ)
        T = 12,			// T(テラ)
        G = 9,			// G(ギガ)
        M = 6,			// M(メガ)
        K = 3,			// k(キロ)
        m = -3,			// m(ミリ)
        u = -6,			// μ(マイクロ)
        n = -9,			// n(ナノ)
        p = -12,			// p(ピコ)
        f = -15,			// f(フェムト)
        a = -18,			// a(アト)
        z = -21,			// z(ゼプト)
    }

    /// <summary>
    /// 比較モード
    /// </summary>
    enum CHMOD
    {
        MASTER,
        SL1,//換算する
        SL2,//換算する

    }



    enum PROBE
    {
        NONE,   // プローブ選択なし
        P4825,
        P4826,
    }

    /// <summary>
    /// 補正状態
    /// </summary>
    enum KAN
    {
        /// <summary>
        /// 補正動作中
        /// </summary>
        COMPEN,
        /// <summary>
        /// 補正完了
        /// </summary>
        COMPED,
        /// <summary>
        /// 補正失敗
        /// </summary>
        COMPER
    }

    enum CURRENT_LEVEL
    {
        TOP,
        BOTTOM,
        CHASSIS,
    }
    enum CORRECTION_ITEM
    {
        OPEN,
        SHORT,
        LOAD
    }

    enum COMMAND_RET
    {
        Normal,
        Error,
        Timeout
    }


    enum PARA_UNIT
    {
        Pata1_SI,
        Pata1_UNIT,
        Para2_SI,
        Para2_UNIT,
        Vmoni_SI,
        Vmoni_UNIT,
        Imoni_SI,
        Imoni_UNIT
    }
}
