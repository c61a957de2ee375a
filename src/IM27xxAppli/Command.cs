/*
 * Holds the instrument's command table and the query helpers built on it. The public static fields
 * are single shared CommandExe, CommandSetGet and CommandSetGetLan objects, each built from a
 * header string, a command kind or timeout from CommandSystem, and positional flags. Each helper
 * formats a query, sends it through Program.form_intf.SendQueryMsg, then takes the reply from
 * Program.form_intf.rcvMsg or the failure text from errMsg. Those fields live on the shared
 * form_intf object, so each helper reads them straight after its own send and before any further
 * send. Many helpers split the comma-separated reply into out parameters and pass the pieces to
 * MeasDataGetSet, which stores the data the rest of the program uses.
 */
using System.Collections.Generic;

namespace IM27xxAppli
{
    /// <summary>
    /// The fields are public static and not readonly, so they are created once when the type is
    /// first used, and any caller that reassigns one changes it for every other caller.
    /// </summary>
    static class Command
    {
        /// <summary>
        /// Headers that start with '*' are IEEE 488.2 common commands and the rest follow the SCPI
        /// colon tree. The constructor flags are positional, so a new entry must keep the same
        /// argument order as its neighbours.
        /// </summary>
        public static CommandExe CmdAbort = new CommandExe(":ABOR",                      CommandSystem.timeout_short, false, true, false);
        public static CommandExe CmdTrg   = new CommandExe("*TRG",                       CommandSystem.timeout_short, false, false);
        /// <summary>
        /// Passes only a header and a kind, so this entry takes the constructor's default timeout
        /// and flags rather than timeout_short.
        /// </summary>
        public static CommandSetGet CHeader = new CommandSetGet(":SYST:HEAD:CHAN", CommandKind.SET);

        /// <summary>
        /// Freq and FreqShift pass four extra flags after the timeout, and their third flag
        /// differs, while most SETGET entries below stop at the timeout.
        /// </summary>
        public static CommandSetGet Freq       = new CommandSetGet("FREQ",                 CommandKind.SETGET, CommandSystem.timeout_short,true,true, false,true);
        public static CommandSetGet FreqShift  = new CommandSetGet("FREQ:SHIF",            CommandKind.SETGET, CommandSystem.timeout_short,true,true,true,true);
        public static CommandSetGet Volt       = new CommandSetGet("LEV",                  CommandKind.SETGET, CommandSystem.timeout_short);
        public static CommandSetGet Speed      = new CommandSetGet("SPEE",                 CommandKind.SETGET, CommandSystem.timeout_short);
        public static CommandSetGet Range      = new CommandSetGet("RANG",                 CommandKind.SETGET, CommandSystem.timeout_short);
        public static CommandSetGet AutoRange  = new CommandSetGet("RANG:AUTO",            CommandKind.SETGET, CommandSystem.timeout_short);
        public static CommandSetGet TrigDelay_State = new CommandSetGet("TRIG:DEL:STAT",   CommandKind.SETGET, CommandSystem.timeout_short);
        public static CommandSetGet TrigDelay  = new CommandSetGet("TRIG:DEL",             CommandKind.SETGET, CommandSystem.timeout_short);
        public static CommandSetGet Wave       = new CommandSetGet("WAVE:NUM",             CommandKind.SETGET, CommandSystem.timeout_short);
        public static CommandSetGet Trigsync_State = new CommandSetGet("FACT:SSO",          CommandKind.SETGET, CommandSystem.timeout_short);
        public static CommandSetGet TrigSyncDelay  = new CommandSetGet("TRIG:SYNC:DEL",     CommandKind.SETGET, CommandSystem.timeout_short);
        public static CommandSetGet TrigSyncDelayAuto = new CommandSetGet("TRIG:SYNC:DEL:AUTO",     CommandKind.SETGET, CommandSystem.timeout_short);
        /// <summary>
        /// Unlike its TRIG:SYNC siblings, this entry is GET only, its header has a leading colon,
        /// and it relies on the default timeout.
        /// </summary>
        public static CommandSetGet TrigSyncDelayTotal = new CommandSetGet(":TRIG:SYNC:DEL:TOT", CommandKind.GET);
        public static CommandSetGet CCheck     = new CommandSetGet("CCH",                  CommandKind.SETGET, CommandSystem.timeout_short);
        public static CommandSetGet CCheckThreshold = new CommandSetGet("CCH:THR",         CommandKind.SETGET, CommandSystem.timeout_short);

        public static CommandSetGet OutPut     = new CommandSetGet("SYST:OUTP:TEST",  CommandKind.SETGET, CommandSystem.timeout_short);

        /// <summary>
        /// IP address, mask and gateway use CommandSetGetLan, while LanPort on the same LAN subtree
        /// uses plain CommandSetGet. SetLAN is built from its header alone, so it takes all of the
        /// CommandExe defaults.
        /// </summary>
        public static CommandSetGetLan IPAddress    = new CommandSetGetLan("SYST:COMM:LAN:IPAD",    CommandKind.SETGET, CommandSystem.timeout_short);
        public static CommandSetGetLan Mask         = new CommandSetGetLan("SYST:COMM:LAN:SMAS",    CommandKind.SETGET, CommandSystem.timeout_short);
        public static CommandSetGetLan Gateway      = new CommandSetGetLan("SYST:COMM:LAN:GAT",     CommandKind.SETGET, CommandSystem.timeout_short);
        public static CommandSetGet    LanPort      = new CommandSetGet("SYST:COMM:LAN:CONT",       CommandKind.SETGET, CommandSystem.timeout_short);
        public static CommandExe       SetLAN       = new CommandExe("SYST:COMM:LAN:UPD");

        /// <summary>
        /// The three reset entries pass the same single true flag after timeout_short, unlike
        /// CmdAbort and CmdTrg above.
        /// </summary>
        public static CommandExe Reset = new CommandExe("*RST",                CommandSystem.timeout_short, true);
        public static CommandExe PReset = new CommandExe("PRES",                CommandSystem.timeout_short,true);
        public static CommandExe SystemReset = new CommandExe("SYST:RES",                CommandSystem.timeout_short,true);

        public static CommandSetGet Valid = new CommandSetGet(":MEAS:VAL",   CommandKind.SETGET, CommandSystem.timeout_short);

        public static CommandSetGet AdjPoint          = new CommandSetGet("CORR:POIN",      CommandKind.SETGET, CommandSystem.timeout_short);
        public static CommandSetGet Cable             = new CommandSetGet("CORR:CABL",      CommandKind.SETGET, CommandSystem.timeout_short);

        //OPEN
        public static CommandExe AdjOpen               = new CommandExe("CORR:OPEN",        CommandSystem.timeout_short,false,true,true);
        /// <summary>
        /// In each correction group, State is the only SETGET entry, while Setting, Valid and Data
        /// are GET only, and all of them pass the same three trailing true flags.
        /// </summary>
        public static CommandSetGet AdjOpenState       = new CommandSetGet("CORR:OPEN:STAT", CommandKind.SETGET,CommandSystem.timeout_short,true,true,true);
        public static CommandSetGet AdjOpenSetting     = new CommandSetGet("CORR:OPEN:SETT", CommandKind.GET,CommandSystem.timeout_short,true,true,true);
        public static CommandSetGet AdjOpenValid       = new CommandSetGet("CORR:OPEN:Valid", CommandKind.GET, CommandSystem.timeout_short,true,true,true);
        public static CommandSetGet AdjOpenData        = new CommandSetGet("CORR:OPEN:DATA", CommandKind.GET, CommandSystem.timeout_short,true,true,true);

        //SHORT
        public static CommandExe AdjShort              = new CommandExe("CORR:SHOR",        CommandSystem.timeout_short,false,true,true);
        public static CommandSetGet AdjShortState      = new CommandSetGet("CORR:SHOR:STAT", CommandKind.SETGET, CommandSystem.timeout_short, true, true, true);
        public static CommandSetGet AdjShortData       = new CommandSetGet("CORR:SHOR:DATA", CommandKind.GET, CommandSystem.timeout_short, true, true, true);
        public static CommandSetGet AdjShortSetting    = new CommandSetGet("CORR:SHOR:SETT", CommandKind.GET,CommandSystem.timeout_short,true,true,true);
        public static CommandSetGet AdjShortValid      = new CommandSetGet("CORR:SHOR:Valid", CommandKind.GET, CommandSystem.timeout_short,true,true,true);

        //LOAD
        public static CommandSetGet AdjLoadState       = new CommandSetGet("CORR:LOAD:STAT", CommandKind.SETGET, CommandSystem.timeout_short, true, true, true);
        public static CommandSetGet AdjLoadData        = new CommandSetGet("CORR:LOAD:DATA", CommandKind.GET, CommandSystem.timeout_short, true, true, true);
        public static CommandSetGet AdjLoadSetting     = new CommandSetGet("CORR:LOAD:SETT", CommandKind.GET, CommandSystem.timeout_short, true, true, true);
        public static CommandSetGet AdjLoadValid       = new CommandSetGet("CORR:LOAD:Valid", CommandKind.GET, CommandSystem.timeout_short, true, true, true);
        public static CommandSetGet AdjLoadOrigin      = new CommandSetGet("CORR:LOAD:ORIG", CommandKind.GET, CommandSystem.timeout_short, true, true, true);

        public static CommandSetGet Circuit      = new CommandSetGet("CIRC",          CommandKind.SETGET, CommandSystem.timeout_short);
        public static CommandSetGet Circuit_Auto = new CommandSetGet("CIRC:AUTO",     CommandKind.SETGET, CommandSystem.timeout_short);
        public static CommandSetGet TrigSource   = new CommandSetGet("TRIG:SOUR",     CommandKind.SETGET, CommandSystem.timeout_short);

        /// <summary>
        /// Save, Load and Clear are SET only, while LoadType and Backup can also be read back.
        /// </summary>
        public static CommandSetGet PanelSave     = new CommandSetGet("SYST:PAN:SAV",       CommandKind.SET, CommandSystem.timeout_short);
        public static CommandSetGet PanelLoad     = new CommandSetGet("SYST:PAN:LOAD",      CommandKind.SET, CommandSystem.timeout_short);
        public static CommandSetGet PanelClear    = new CommandSetGet("SYST:PAN:CLE",       CommandKind.SET, CommandSystem.timeout_short);
        public static CommandSetGet PanelLoadType = new CommandSetGet("SYST:PAN:LOAD:TYPE", CommandKind.SETGET, CommandSystem.timeout_short);
        public static CommandSetGet Backup        = new CommandSetGet("SYST:BACK",          CommandKind.SETGET, CommandSystem.timeout_short);

        public static CommandSetGet Format             = new CommandSetGet("MEAS:TYPE",      CommandKind.SETGET, CommandSystem.timeout_short, true, false, false);
        public static CommandExe SpecialReset          = new CommandExe("SPECIAL:RES", CommandSystem.timeout_short, true, false);


        /// <summary>
        /// MaxPolingTimeout defaults to timeout_long, whereas CmdFetch always waits only
        /// timeout_short.
        /// </summary>
        public static bool CmdRead(out string rcvMsg, DISPTYPE dISPTYPE, MEASVALIDMODE mEASVALIDMODE, bool check = true, bool log = true, CH cH = CH.CH1, long MaxPolingTimeout = CommandSystem.timeout_long)
        {
            bool ret = false;

            // The channel is added to the header by CommandSystem.AddCHArg. The trailing space in
            // ":READ? " is part of the string passed to it.
            ret = Program.form_intf.SendQueryMsg(CommandSystem.AddCHArg(":READ? ", cH), MaxPolingTimeout, check, log);

            if (ret)
            {
                rcvMsg = Program.form_intf.rcvMsg;
                // The return value becomes the parse result, so a reply that arrives but that
                // MeasDataSet rejects still returns false, with rcvMsg holding the raw reply.
                ret = MeasDataGetSet.MeasDataSet(rcvMsg, dISPTYPE, mEASVALIDMODE, cH);
            }
            else
            {
                // Unlike CmdFetch and CmdStatus, a failed read does not send *CLS afterwards.
                rcvMsg = Program.form_intf.errMsg;
            }

            return ret;
        }

        public static bool CmdFetch(out string rcvMsg, DISPTYPE dISPTYPE, MEASVALIDMODE mEASVALIDMODE, bool check = true, bool log = true, CH cH = CH.CH1)
        {
            bool ret = false;

            ret = Program.form_intf.SendQueryMsg(CommandSystem.AddCHArg(":FETC? ", cH), CommandSystem.timeout_short, check, log);

            if (ret)
            {
                rcvMsg = Program.form_intf.rcvMsg;
                ret = MeasDataGetSet.MeasDataSet(rcvMsg, dISPTYPE, mEASVALIDMODE, cH);
            }
            else
            {
                rcvMsg = Program.form_intf.errMsg;
                // The error text is copied before this second send because it goes through the
                // same form_intf. The *CLS result is ignored and it is sent with check false.
                Program.form_intf.SendQueryMsg("*CLS", CommandSystem.timeout_short, false); //エラークリア
            }

            return ret;
        }

        public static bool CmdStatus(out string rcvMsg, bool check = true, bool log = true)
        {
            bool ret = false;

            // The query carries the CH1 argument, yet the reply is handed to MeasStatusSet with
            // CH.BOTH.
            ret = Program.form_intf.SendQueryMsg(CommandSystem.AddCHArg(":FETC:STAT?", CH.CH1), CommandSystem.timeout_short, check, log);

            if (ret)
            {
                rcvMsg = Program.form_intf.rcvMsg;
                ret = MeasDataGetSet.MeasStatusSet(rcvMsg, CH.BOTH);
            }
            else
            {
                rcvMsg = Program.form_intf.errMsg;
                Program.form_intf.SendQueryMsg("*CLS", CommandSystem.timeout_short, false); //エラークリア
            }

            return ret;
        }

        /// <summary>
        /// The CH string is appended directly after "*IDN?" with no separator, so a caller must
        /// include any space itself. The empty default sends the bare query.
        /// </summary>
        public static bool CmdIDN(out string rcvMsg, string CH = "")
        {
            bool ret = false;

            ret = Program.form_intf.SendQueryMsg("*IDN?" + CH, CommandSystem.timeout_short);

            if (ret)
            {
                rcvMsg = Program.form_intf.rcvMsg;
            }
            else
            {
                rcvMsg = Program.form_intf.errMsg;
            }

            return ret;
        }

        public static bool GetRange(out string rcvMsg, CH cH = CH.CH1, bool log = true)
        {
            bool ret = false;

            // check is always true here; only logging can be turned off by the caller.
            ret = Program.form_intf.SendQueryMsg(CommandSystem.AddCHArg("RANG? ", cH), CommandSystem.timeout_short, true, log);

            if (ret)
            {
                rcvMsg = Program.form_intf.rcvMsg;
            }
            else
            {
                rcvMsg = Program.form_intf.errMsg;
            }

            return ret;
        }

        /// <summary>
        /// The reply is expected to hold four comma-separated fields, mapped in order to CH1 high,
        /// CH1 low, CH2 high and CH2 low.
        /// </summary>
        public static bool GetCCheckValue(out string ch1_h, out string ch1_l, out string ch2_h, out string ch2_l, bool log = true, CH cH = CH.CH1)
        {
            bool ret = false;
            string rcvMsg = "";

            ret = Program.form_intf.SendQueryMsg(CommandSystem.AddCHArg(":CCH:VAL? ", cH), CommandSystem.timeout_short, true, log);

            try
            {
                if (ret)
                {
                    rcvMsg = Program.form_intf.rcvMsg;

                    // For example, "a,b,c,d" gives ch1_h "a", ch1_l "b", ch2_h "c" and ch2_l "d".
                    // A reply with three fields throws at strs[3] and falls into the catch.
                    string[] strs = rcvMsg.Split(',');
                    ch1_h = strs[0];
                    ch1_l = strs[1];
                    ch2_h = strs[2];
                    ch2_l = strs[3];
                }
                else
                {
                    ch1_h = ch1_l = ch2_h = ch2_l = "-";
                }
            }
            catch
            {
                // The catch resets all four values to "-" so that every out value is assigned
                // before they are stored. ret keeps the send result even when parsing fails.
                ch1_h = ch1_l = ch2_h = ch2_l = "-";
            }

            // Both channels are stored on every call, including when the values are the "-"
            // placeholders.
            MeasDataGetSet.ContactResDataSet(ch1_h, ch1_l, CH.CH1);
            MeasDataGetSet.ContactResDataSet(ch2_h, ch2_l, CH.CH2);

            return ret;
        }

        //ロード補正：Reference1,Reference2
        public static bool AdjLoad(string reference1, string reference2, string Format, CH cH = CH.CH1)
        {
            bool ret = false;

            // The query is built as the channel prefix followed by the three arguments joined with
            // commas. For example, reference1 "r1", reference2 "r2" and Format "f" add "r1,r2,f".
            // It is sent with check false and logging on.
            ret = Program.form_intf.SendQueryMsg(CommandSystem.AddCHArg_comma("CORR:LOAD ", cH, true) + reference1 + ',' + reference2 + ',' + Format, CommandSystem.timeout_short, false, true);
            // errMsg is copied into CommandSystem even after a successful send, so
            // CommandSystem.errMsg always holds whatever form_intf last reported.
            CommandSystem.errMsg = Program.form_intf.errMsg;
            return ret;
        }

        public static bool GetMAC(out string rcvMsg)
        {
            bool ret = false;

            ret = Program.form_intf.SendQueryMsg(":SYST:COMM:LAN:MAC?", CommandSystem.timeout_short);

            if (ret)
            {
                // Double quotes are stripped from the reply, so a quoted string reply comes back
                // bare. On failure the error text is returned unchanged.
                rcvMsg = Program.form_intf.rcvMsg.Replace("\"", "");
            }
            else
            {
                rcvMsg = Program.form_intf.errMsg;
            }

            return ret;
        }

        //日付の設定
        //引き数：year "YYYY" 年, month "MM" 月, day "DD" 日
        public static bool SetDate(string year, string month, string day)
        {
            bool ret = false;

            // The three strings are joined unchecked, so ("Y","M","D") sends ":SYST:DATE Y,M,D".
            // Any formatting is the caller's responsibility.
            ret = Program.form_intf.SendQueryMsg(":SYST:DATE " + year + "," + month + "," + day, CommandSystem.timeout_short);
            CommandSystem.errMsg = Program.form_intf.errMsg;
            return ret;
        }

        public static bool GetDate(out string rcvMsg)
        {
            bool ret = false;

            ret = Program.form_intf.SendQueryMsg(":SYSTem:DATE?", CommandSystem.timeout_short);

            if (ret)
            {
                rcvMsg = Program.form_intf.rcvMsg;
            }
            else
            {
                rcvMsg = Program.form_intf.errMsg;
            }

            return ret;
        }

        //時刻設定
        //引き数：hour "HH" 時, minute "MM" 分, seconds "SS" 秒
        public static bool SetTime(string hour, string minute, string seconds)
        {
            bool ret = false;

            // Built the same way as SetDate: hour, minute and seconds joined by commas with no
            // validation.
            ret = Program.form_intf.SendQueryMsg(":SYST:TIME " + hour + "," + minute + "," + seconds, CommandSystem.timeout_short);
            CommandSystem.errMsg = Program.form_intf.errMsg;
            return ret;
        }

        public static bool GetTime(out string rcvMsg)
        {
            bool ret = false;

            ret = Program.form_intf.SendQueryMsg(":SYST:TIME?", CommandSystem.timeout_short);

            if (ret)
            {
                rcvMsg = Program.form_intf.rcvMsg;
            }
            else
            {
                rcvMsg = Program.form_intf.errMsg;
            }

            return ret;
        }

        public static bool GetFPGAVersion(out string rcvMsg, string idn = "MAIN")
        {
            bool ret = false;

            // idn follows the header after one space, and the default sends ":SYSTem:FPGA? MAIN".
            ret = Program.form_intf.SendQueryMsg(":SYSTem:FPGA? "+idn, CommandSystem.timeout_short);

            if (ret)
            {
                rcvMsg = Program.form_intf.rcvMsg;
            }
            else
            {
                rcvMsg = Program.form_intf.errMsg;
            }

            return ret;
        }

        public static bool GetFPGAVersion_TH(out string rcvMsg, CH cH = CH.CH1)
        {
            bool ret = false;

            ret = Program.form_intf.SendQueryMsg(CommandSystem.AddCHArg(":SYSTem:FPGA:TH? ", cH), CommandSystem.timeout_short);

            if (ret)
            {
                rcvMsg = Program.form_intf.rcvMsg;
            }
            else
            {
                rcvMsg = Program.form_intf.errMsg;
            }

            // This check runs on the reply and on the error text alike, so any string equal to
            // "00000000" makes the method return false.
            if (rcvMsg == "00000000")
            {
                ret = false; //検出部なし
            }

            return ret;
        }

        /// <summary>
        /// Returns true only when the first query succeeds with "ON" and the second query then
        /// either fails or returns anything other than "0". Any other first reply, or a failed
        /// first send, gives false.
        /// </summary>
        public static bool GetAdjOpenCableCheckResultErr(CH cH = CH.CH1)
        {
            bool ret = false;
            bool retSend = false;

            retSend = Program.form_intf.SendQueryMsg("CORR:OPEN:CABL:CHEC?", CommandSystem.timeout_short);
            if (retSend && Program.form_intf.rcvMsg == "ON")
            {
                // The per-channel query is sent only after the first check returns "ON". It uses
                // AddCHArg with the extra true flag, like the other correction queries.
                retSend = Program.form_intf.SendQueryMsg(CommandSystem.AddCHArg("CORR:CABL:CHEC:RES? ", cH, true), CommandSystem.timeout_short);
                if (retSend && Program.form_intf.rcvMsg == "0")
                {
                    ret = false;
                }
                else
                {
                    ret = true;
                }
            }

            return ret;
        }

        /// <summary>
        /// The result is true only when the send succeeds and the reply is exactly "0". A failed
        /// send or any other reply gives false. The wait is timeout_long.
        /// </summary>
        public static bool GetAdjOpenErr(CH cH = CH.CH1)
        {
            bool ret = false;
            ret = Program.form_intf.SendQueryMsg(CommandSystem.AddCHArg("CORR:OPEN:ERR? ", cH, true), CommandSystem.timeout_long);
            if (ret)
            {
                if (Program.form_intf.rcvMsg == "0")
                {
                    ret = true;
                }
                else
                {
                    ret = false;
                }
            }
            return ret;
        }

        public static bool GetAdjOpenTime(out string year, out string month, out string day, out string hour, out string minute, out string second, CH cH = CH.CH1)
        {
            bool ret = false;
            string rcvMsg = "";

            year = month = day = hour = minute = second = "";

            // All six out values start as "" so they are assigned even when the send or the parse
            // fails.
            ret = Program.form_intf.SendQueryMsg(CommandSystem.AddCHArg(":CORRection:OPEN:DATetime? ", cH, true), CommandSystem.timeout_short);

            if (ret)
            {
                rcvMsg = Program.form_intf.rcvMsg;
                try
                {
                    string[] strs = rcvMsg.Split(',');
                    year = strs[0];      //年
                    month = strs[1];     //月
                    day = strs[2];       //日
                    hour = strs[3];      //時
                    minute = strs[4];    //分
                    second = strs[5];    //秒
                }
                catch
                {
                    // Fields parsed before the exception keep their values. For example, the reply
                    // "a,b,c" sets year, month and day, throws at strs[3], leaves hour, minute and
                    // second as "", and returns false.
                    ret = false;
                }

            }
            else
            {
                CommandSystem.errMsg = Program.form_intf.errMsg;
            }

            return ret;
        }

        /// <summary>
        /// Same rule as GetAdjOpenErr, for the short correction: true only for a successful reply
        /// of "0".
        /// </summary>
        public static bool GetAdjShortErr(CH cH = CH.CH1)
        {
            bool ret = false;
            ret = Program.form_intf.SendQueryMsg(CommandSystem.AddCHArg("CORR:SHOR:ERR? ", cH, true), CommandSystem.timeout_long);
            if (ret)
            {
                if (Program.form_intf.rcvMsg == "0")
                {
                    ret = true;
                }
                else
                {
                    ret = false;
                }
            }
            return ret;
        }

        public static bool GetAdjShortTime(out string year, out string month, out string day, out string hour, out string minute, out string second, CH cH = CH.CH1)
        {
            bool ret = false;
            string rcvMsg = "";

            year = month = day = hour = minute = second = "";

            // Same parsing and partial-fill behaviour as GetAdjOpenTime, for the short correction.
            ret = Program.form_intf.SendQueryMsg(CommandSystem.AddCHArg(":CORRection:SHORt:DATetime? ", cH, true), CommandSystem.timeout_short);

            if (ret)
            {
                rcvMsg = Program.form_intf.rcvMsg;
                try
                {
                    string[] strs = rcvMsg.Split(',');
                    year = strs[0];      //年
                    month = strs[1];     //月
                    day = strs[2];       //日
                    hour = strs[3];      //時
                    minute = strs[4];    //分
                    second = strs[5];    //秒
                }
                catch
                {
                    ret = false;
                }

            }
            else
            {
                CommandSystem.errMsg = Program.form_intf.errMsg;
            }

            return ret;
        }

        /// <summary>
        /// Same rule as GetAdjOpenErr, for the load correction.
        /// </summary>
        public static bool GetAdjLoadErr(CH cH = CH.CH1)
        {
            bool ret = false;
            ret = Program.form_intf.SendQueryMsg(CommandSystem.AddCHArg("CORR:LOAD:ERR? ", cH, true), CommandSystem.timeout_long);
            if (ret)
            {
                if (Program.form_intf.rcvMsg == "0")
                {
                    ret = true;
                }
                else
                {
                    ret = false;
                }
            }
            return ret;
        }

        public static bool GetAdjLoadTime(out string year, out string month, out string day, out string hour, out string minute, out string second, CH cH = CH.CH1)
        {
            bool ret = false;
            string rcvMsg = "";

            year = month = day = hour = minute = second = "";

            // Same parsing and partial-fill behaviour as GetAdjOpenTime, for the load correction.
            ret = Program.form_intf.SendQueryMsg(CommandSystem.AddCHArg(":CORRection:LOAD:DATetime? ", cH, true), CommandSystem.timeout_short);

            if (ret)
            {
                rcvMsg = Program.form_intf.rcvMsg;
                try
                {
                    string[] strs = rcvMsg.Split(',');
                    year = strs[0];      //年
                    month = strs[1];     //月
                    day = strs[2];       //日
                    hour = strs[3];      //時
                    minute = strs[4];    //分
                    second = strs[5];    //秒
                }
                catch
                {
                    ret = false;
                }

            }
            else
            {
                CommandSystem.errMsg = Program.form_intf.errMsg;
            }

            return ret;
        }

       

        public static bool GetAdjTime(out string year, out string month, out string day, CH cH = CH.CH1)
        {
            bool ret = false;
            string rcvMsg = "";

            year = month = day = "";

            // Uses AddCHArg without the extra flag that the correction queries pass. Only the
            // first three fields are read, and any further fields are ignored.
            ret = Program.form_intf.SendQueryMsg(CommandSystem.AddCHArg(":SYST:ADJ:DATE? ", cH), CommandSystem.timeout_short);

            if (ret)
            {
                rcvMsg = Program.form_intf.rcvMsg;
                try
                {
                    string[] strs = rcvMsg.Split(',');
                    year = strs[0];      //年
                    month = strs[1];     //月
                    day = strs[2];       //日
                }
                catch
                {
                    ret = false;
                }

            }
            else
            {
                CommandSystem.errMsg = Program.form_intf.errMsg;
            }

            return ret;
        }

        public static bool GetCalTime(out string year, out string month, out string day, CH cH = CH.CH1)
        {
            bool ret = false;
            string rcvMsg = "";

            year = month = day = "";

            // Same as GetAdjTime but for the calibration date header, with the same three-field
            // parse.
            ret = Program.form_intf.SendQueryMsg(CommandSystem.AddCHArg(":SYST:CAL:DATE? ", cH), CommandSystem.timeout_short);

            if (ret)
            {
                rcvMsg = Program.form_intf.rcvMsg;
                try
                {
                    string[] strs = rcvMsg.Split(',');
                    year = strs[0];      //年
                    month = strs[1];     //月
                    day = strs[2];       //日
                }
                catch
                {
                    ret = false;
                }

            }
            else
            {
                CommandSystem.errMsg = Program.form_intf.errMsg;
            }

            return ret;
        }

        public static bool GetPanelTime(string para, out string rcvMsg, CH cH = CH.CH1)
        {
            rcvMsg = "";
            // para follows the channel prefix built by AddCHArg_comma, so the query ends with the
            // caller's own text.
            bool ret = Program.form_intf.SendQueryMsg(CommandSystem.AddCHArg_comma(":SYST:PAN:DAT? ", cH) + para, CommandSystem.timeout_short);
            if (ret)
            {
                rcvMsg = Program.form_intf.rcvMsg;
            }
            else
            {
                rcvMsg = Program.form_intf.errMsg;
            }
            // Always returns true, so a caller can only detect failure by seeing that rcvMsg holds
            // the error text.
            return true;
        }

        public static bool GetError(out string errNo, out string errStr, CH cH = CH.CH1)
        {
            bool ret = false;
            string rcvMsg = "";

            errNo = errStr = "";

            // Unlike the date queries, the reply is parsed on failure too, so the error text
            // itself is split.
            ret = Program.form_intf.SendQueryMsg(CommandSystem.AddCHArg(":SYST:ERR?", cH), CommandSystem.timeout_short);

            if (ret)
            {
                rcvMsg = Program.form_intf.rcvMsg;
            }
            else
            {
                rcvMsg = Program.form_intf.errMsg;
            }

            // A reply such as N,"text" gives errNo "N" and errStr "text" without quotes. A reply
            // with no comma keeps errNo as the whole reply, leaves errStr "", and returns false.
            try
            {
                string[] strs = rcvMsg.Split(',');
                errNo = strs[0];
                errStr = strs[1].Replace("\"", "");
            }
            catch
            {
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// The combined reply is expected to hold four fields: CH1 voltage, CH1 current, CH2
        /// voltage and CH2 current.
        /// </summary>
        public static bool Getmoni(out string rcvMsgV, out string rcvMsgI, out string rcvMsgV_CH2, out string rcvMsgI_CH2, bool check = true, bool log = true)
        {
            bool ret = false;
            string rcvMsg = "";
            try
            {
                ret = Program.form_intf.SendQueryMsg(":MON?", CommandSystem.timeout_short, check, log);

                if (ret)
                {
                    rcvMsg = Program.form_intf.rcvMsg;
                    // A reply with fewer than four fields throws here and lands in the catch,
                    // while ret stays true from the send.
                    string[] strs = rcvMsg.Split(',');
                    rcvMsgV = strs[0];
                    rcvMsgI = strs[1];
                    rcvMsgV_CH2 = strs[2];
                    rcvMsgI_CH2 = strs[3];
                }
                else
                {
                    // On a failed send, all four values carry the same error text, and that text
                    // is what gets stored for both channels below.
                    rcvMsg = Program.form_intf.errMsg;
                    rcvMsgV = rcvMsg;
                    rcvMsgI = rcvMsg;
                    rcvMsgV_CH2 = rcvMsg;
                    rcvMsgI_CH2 = rcvMsg;
                }
            }
            catch
            {
                // The catch covers both the send and the split, and sets every value to "" so that
                // all out values are assigned.
                rcvMsgV = rcvMsgI = rcvMsgV_CH2 = rcvMsgI_CH2 = "";
            }

            // Both channels are stored on every call, whether the values are readings, error text
            // or "".
            MeasDataGetSet.MoniDataSet(rcvMsgV, rcvMsgI, CH.CH1);
            MeasDataGetSet.MoniDataSet(rcvMsgV_CH2, rcvMsgI_CH2, CH.CH2);

            return ret;
        }

        public static bool GetEmoni(out string rcvMsgE, out string rcvMsgE_CH2, bool check = true, bool log = true)
        {
            // Both channel queries always run because each call finishes before &&, so a CH1
            // failure does not skip CH2. The result is true only when both succeed.
            bool retCh1 = GetEmoni(out rcvMsgE, CH.CH1, check, log);
            bool retCh2 = GetEmoni(out rcvMsgE_CH2, CH.CH2, check, log);

            return retCh1 && retCh2;
        }

        public static bool GetEmoni(out string rcvMsgE, CH cH, bool check = true, bool log = true)
        {
            bool ret = false;
            try
            {
                ret = Program.form_intf.SendQueryMsg(CommandSystem.AddCHArg(":FACT:VLP? ", cH, true), CommandSystem.timeout_short, check, log);

                if (ret)
                {
                    rcvMsgE = Program.form_intf.rcvMsg;
                }
                else
                {
                    rcvMsgE = Program.form_intf.errMsg;
                }
            }
            catch
            {
                // Only an exception gives "-". A failed send instead stores the error text.
                rcvMsgE = "-";
            }

            MeasDataGetSet.EmoniDataSet(rcvMsgE, cH);

            return ret;
        }



        public static bool GetDebugTemp(out string TempDetection, out string TempMain, out string TempDigital, CH cH = CH.CH1)
        {
            string rcvMsg = "";
            bool ret = false;

            // Sent with logging off and a long timeout. Only TempDetection receives the reply;
            // TempMain and TempDigital stay "".
            ret = Program.form_intf.SendQueryMsg(CommandSystem.AddCHArg(":SYSTem:FPGA:TH:TEMPerature?", cH), CommandSystem.timeout_long, true, false);

            if (ret)
            {
                rcvMsg = Program.form_intf.rcvMsg;
                TempDetection = rcvMsg;
                TempMain = "";
                TempDigital = "";
            }
            else
            {
                TempDetection = TempMain = TempDigital = Program.form_intf.errMsg;
            }

            return ret;
        }

        public static bool GetDebugMeasTime(out string index, out string eom, out string calc, CH cH = CH.CH1)
        {
            string rcvMsg = "";
            bool ret = false;

            ret = Program.form_intf.SendQueryMsg(CommandSystem.AddCHArg(":MEASure:TIME?", cH), CommandSystem.timeout_long, true, false);
            if (ret)
            {
                rcvMsg = Program.form_intf.rcvMsg;
                // Unlike the date parsers, this code has no catch, so a reply with fewer than two
                // fields raises IndexOutOfRangeException to the caller.
                string[] strs = rcvMsg.Split(',');
                index = strs[0];
                eom = strs[1];

                int indexTime = 0;
                int eomTime = 0;

                StringExtensions.TryParse.StringToValue(index, out indexTime);
                StringExtensions.TryParse.StringToValue(eom, out eomTime);

                // calc is eom minus index, so index "120" and eom "450" give "330".
                calc = "" + (eomTime - indexTime);
            }
            else
            {
                index = eom = calc = Program.form_intf.errMsg;

            }

            return ret;
        }

        public static bool CmdFactFetch(out string rcvMsg, ITEMTYPE iTEMTYPE, bool check = true, bool log = true)
        {
            bool ret = false;

            // The item name is looked up in StrItemType by the enum's integer value, so that
            // array's order must match ITEMTYPE.
            ret = Program.form_intf.SendQueryMsg(":FACT:DATA:MEAS? " + MeasDataGetSet.StrItemType[(int)iTEMTYPE], CommandSystem.timeout_short, check, log);
            if (ret)
            {
                rcvMsg = Program.form_intf.rcvMsg;
                // Parsed for CH.BOTH, and as in CmdFetch, a parse failure turns the result false.
                ret = MeasDataGetSet.MeasDataSet(rcvMsg, iTEMTYPE, CH.BOTH);
            }
            else
            {
                rcvMsg = Program.form_intf.errMsg;
                Program.form_intf.SendQueryMsg("*CLS", CommandSystem.timeout_short, false); //エラークリア
            }

            return ret;
        }

        public static bool GetFpgaWaveAll(ref List<string> rcvMsg, string cH, int sampNum)
        {
            bool ret = false;

            // Uses SendQueryMsg_all, which also receives sampNum, with the long timeout. cH and
            // sampNum are appended after the header, separated by a comma.
            ret = Program.form_intf.SendQueryMsg_all("FACT:FPGA:WAVE:GET?" + cH + "," + sampNum, sampNum, CommandSystem.timeout_long);

            if (ret)
            {
                // The reply is split on carriage returns and added to the caller's list. The list
                // is not cleared, so repeated calls accumulate entries, and a failure adds a
                // single error entry.
                rcvMsg.AddRange(Program.form_intf.rcvMsg.Split('\r'));
            }
            else
            {
                rcvMsg.Add(Program.form_intf.errMsg);
            }

            return ret;
        }

        public static bool GetDebugFactTrace(out string rcvMsg)
        {
            bool ret = false;

            // Sent with check and logging both off. The reply or error text is returned as is.
            ret = Program.form_intf.SendQueryMsg(":FACT:TRACE?", CommandSystem.timeout_short, false, false);

            if (ret)
            {
                rcvMsg = Program.form_intf.rcvMsg;
            }
            else
            {
                rcvMsg = Program.form_intf.errMsg;
            }

            return ret;
        }

        public static bool GetSystemMonitor(out string rcvMsg)
        {
            bool ret = false;

            // Like GetDebugFactTrace, it sends with check and logging off and returns the raw
            // reply.
            ret = Program.form_intf.SendQueryMsg(":SYST:MON?", CommandSystem.timeout_short, false, false);

            if (ret)
            {
                rcvMsg = Program.form_intf.rcvMsg;
            }
            else
            {
                rcvMsg = Program.form_intf.errMsg;
            }

            return ret;
        }

    }
}
