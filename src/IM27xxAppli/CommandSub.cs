/*
 * Wraps instrument commands as objects that build a command string, send it through
 * Program.form_intf.SendQueryMsg with per-object timeout and flags, and report success as a bool.
 * CommandBase holds the command text and send options fixed at construction. CommandSetGet adds
 * Set, which sends the command, a space, an optional channel and an argument, and Get, which sends
 * the command with "?" and reads the reply from form_intf.rcvMsg. Subclasses can override
 * argProcessing and rcvMsgProcessing to rewrite outgoing arguments and incoming replies, as the
 * LAN variant does for decimal separators. CommandExe sends a bare command with no argument. Set
 * and Exe copy the interface's error text into the shared static CommandSystem.errMsg, so only the
 * latest call's error is kept there.
 */
using System;


namespace IM27xxAppli
{
    //*****************************************************************
    // System用
    //*****************************************************************
    static class CommandSystem
    {
        // Error情報
        public static string errMsg = "";

        // Timeouts [ms]: short for plain replies, long for replies that wait for a measurement or an adjustment
        public const long timeout_short = 3000;
        public const long timeout_long = 60000;

        // 同期中断
        public static void CommandReceiveAbort()
        {
            Program.form_intf.ReceiveCancel();
        }


        //*****************************************************************
        // コマンドにチャンネルをもたせるかどうかで使い分ける
        //*****************************************************************
        public static string AddCHArg_comma(string cmd, CH cH, bool flag_OnCH = false)
        {
            // CH2 always gets "CH2,", CH1 gets "CH1," only when flag_OnCH is set, and any other CH
            // value such as BOTH adds nothing. The trailing comma lets an argument follow, e.g.
            // "ABC " with CH2 becomes "ABC CH2,".
            string option = "";

            if (cH == CH.CH1)
            {
                if (flag_OnCH) option = "CH1,";
                else option = "";
            }
            else if (cH == CH.CH2)
            {
                option = "CH2,";
            }

            cmd += option;
            return cmd;
        }
        public static string AddCHArg(string cmd, CH cH, bool flag_OnCH = false)
        {
            // Same channel rule as AddCHArg_comma but without the comma, for commands where
            // nothing follows the channel, e.g. "ABC? " with CH1 and flag_OnCH false stays "ABC?
            // ".
            string option = "";

            if (cH == CH.CH1)
            {
                if (flag_OnCH) option = "CH1";
                else option = "";
            }
            else if (cH == CH.CH2)
            {
                option = "CH2";
            }
            cmd += option;
            return cmd;
        }
    }
    //*****************************************************************
    // 通常
    //*****************************************************************
    class CommandBase
    {
        /// <summary>
        /// These options are captured once by the constructor and forwarded unchanged to
        /// SendQueryMsg on every call; what check, log and opc do is decided by form_intf.
        /// </summary>
        protected long timeout;
        protected Boolean check;
        protected Boolean log;
        /// <summary>
        /// A SET object refuses Get and a GET object refuses Set; any other kind allows both.
        /// </summary>
        protected CommandKind commandKind;
        protected string cmd;
        /// <summary>
        /// When true, CH1 is written into the command explicitly; when false, CH1 is implied by
        /// leaving the channel out.
        /// </summary>
        protected Boolean flag_OnCH;
        protected Boolean opc;

        //----------------------------------------------
        // 機能：コンストラクタ
        //----------------------------------------------
        public CommandBase(string _cmd, CommandKind _commandKind, long _timeout = 1 * 1000,
            bool _check = true, bool _log = true, bool _flag_OnCH = false, bool _opc = false)
        {
            cmd = _cmd;
            commandKind = _commandKind;
            timeout = _timeout;
            check = _check;
            log = _log;
            flag_OnCH = _flag_OnCH;
            opc = _opc;
        }

    }
    class CommandSetGet : CommandBase
    {
        //----------------------------------------------
        // 機能：コンストラクタ
        //----------------------------------------------
        public CommandSetGet(string _cmd, CommandKind _commandKind, long _timeout = 1 * 1000,
            bool _check = true, bool _log = true, bool _flag_OnCH = false, bool _opc = false) : base(_cmd, _commandKind, _timeout, _check, _log, _flag_OnCH, _opc)
        {
        }

        //----------------------------------------------
        // 機能：IM送信
        //----------------------------------------------
        public bool Set(string arg, CH cH = CH.CH1)
        {
            bool okflg = false;

            // The refusal is reported through CommandSystem.errMsg and returns false without
            // sending anything.
            if (commandKind == CommandKind.GET)
            {
                CommandSystem.errMsg = "Noting Command";
                return okflg;
            }

            // Only the argument goes through argProcessing, not the channel part; e.g. cmd "ABC",
            // arg "1.5", CH2 gives "ABC CH2,1.5".
            okflg = Program.form_intf.SendQueryMsg(CommandSystem.AddCHArg_comma(cmd + " ", cH, flag_OnCH) + argProcessing(arg), timeout, check, log, opc);

            // Overwritten after every send, including successful ones, so callers should read it
            // right after the call.
            CommandSystem.errMsg = Program.form_intf.errMsg;
            return okflg;
        }
        //----------------------------------------------
        // 機能：IM送信
        //----------------------------------------------
        public bool Get(out string rcvMsg, CH cH = CH.CH1)
        {
            bool okflg = false;

            if (commandKind == CommandKind.SET)
            {
                // On refusal the message goes into rcvMsg rather than CommandSystem.errMsg.
                rcvMsg = "Noting Command";
                return okflg;
            }

            // Queries never pass opc through; false is sent whatever the constructor received.
            okflg = Program.form_intf.SendQueryMsg(CommandSystem.AddCHArg(cmd + "? ", cH, flag_OnCH), timeout, check, log, false);


            // Only a successful reply passes through rcvMsgProcessing; on failure rcvMsg holds
            // form_intf.errMsg instead, so callers must check the return before treating rcvMsg as
            // data. Get does not update CommandSystem.errMsg.
            if (okflg)
            {
                rcvMsg = rcvMsgProcessing(Program.form_intf.rcvMsg);
            }
            else
            {
                rcvMsg = Program.form_intf.errMsg;
            }

            return okflg;
        }
        //----------------------------------------------
        // 機能：受信した情報加工
        //----------------------------------------------
        protected virtual string rcvMsgProcessing(string rcvMsg)
        {
            // Both hooks are the identity here; subclasses override them to reformat values in
            // either direction.
            return rcvMsg;
        }
        //----------------------------------------------
        // 機能：送信した情報加工
        //----------------------------------------------
        protected virtual string argProcessing(string arg)
        {
            return arg;
        }
    }
    //*****************************************************************
    // LAN用
    //*****************************************************************
    class CommandSetGetLan : CommandSetGet
    {
        //----------------------------------------------
        // 機能：コンストラクタ
        //----------------------------------------------
        public CommandSetGetLan(string _cmd, CommandKind _commandKind, long _timeout = 1 * 1000,
            bool _check = true, bool _log = true, bool _flag_OnCH = false, bool _opc = false)
            : base(_cmd, _commandKind, _timeout, _check, _log, _flag_OnCH, _opc)
        {
        }

        //----------------------------------------------
        // 機能：受信した情報加工
        //----------------------------------------------
        protected override string rcvMsgProcessing(string rcvMsg)
        {
            string sendStr;

            // Every comma in the reply becomes a dot, e.g. "1,5" becomes "1.5".
            sendStr = rcvMsg.Replace(',','.');

            return sendStr;

        }
        //----------------------------------------------
        // 機能：送信した情報加工
        //----------------------------------------------
        protected override string argProcessing(string arg)
        {
            // Dots become commas only in the argument, so the separator added after the channel is
            // unaffected: arg "1.5" on CH2 sends "ABC CH2,1,5".
            return (arg.Replace('.', ','));
        }  
    }

    //*****************************************************************
    // 上と似てるが、送信単発ので、分けてみました。
    //*****************************************************************
    class CommandExe : CommandBase
    {
        
        //----------------------------------------------
        // 機能：コンストラクタ
        //----------------------------------------------
        public CommandExe(string _cmd, long _timeout = 1 * 1000,
            bool _check = true, bool _log = true, bool _flag_OnCH = false, bool _opc = false) : base(_cmd, CommandKind.SET, _timeout, _check, _log, _flag_OnCH, _opc)
        {
        }

        //----------------------------------------------
        // 機能：IM送信
        //----------------------------------------------
        public bool Exe(CH cH = CH.CH1)
        {
            bool okflg = false;

            // Uses AddCHArg without the comma since no argument follows, e.g. cmd "ABC" with CH1
            // and flag_OnCH false sends "ABC ".
            okflg = Program.form_intf.SendQueryMsg(CommandSystem.AddCHArg(cmd + " ", cH, flag_OnCH), timeout, check, log, opc);


            CommandSystem.errMsg = Program.form_intf.errMsg;
            return okflg;
        }
    }
}
