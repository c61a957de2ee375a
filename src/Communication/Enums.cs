/*
 * Declares the connection kinds, the instrument model identifiers with an OTHER fallback, and the
 * byte-sized event status register flags.
 */
namespace Communication
{
    public enum COMMTYPE
    {
        USB,
        LAN,
    };

    public enum MODEL
    {
        XM043,
        IM3504,
        XE458,
        IM2730,
        IM2704,
        IM2706,
        XE493,

        OTHER
    };

    /// <summary>
    /// 標準イベントステータスレジスタ
    /// </summary>
    // Byte型で使用する。
    enum ESR:byte
    {
        /// <summary>
        /// Each value is a single distinct bit, so several flags can be combined and tested with
        /// bitwise operators inside one byte.
        /// </summary>
        OPC = 1,
        RQC = 2,
        QYE = 4,
        DDE = 8,
        EXE = 16,
        CME = 32,
        URQ = 64,
        PON = 128
    };

}
