/*
 * Defines the base for instrument links: the IO methods are virtual and return false here, so a
 * working link comes from a subclass that overrides opening, closing, sending and receiving. The
 * public query methods send a message first and, only when it contains '?', read one reply line or
 * a counted number of lines. Subclasses keep the last reply in msgBuf and the last failure text in
 * errMsg, and their single-line receive loops read Flag_ReceiveCancel while waiting.
 */
namespace Communication
{
    // communication interface base
    class Communication
    {
        #region Field declaration

        /// <summary>
        /// Timeouts are in milliseconds and are compared with a Stopwatch's elapsed milliseconds in
        /// the receive loops.
        /// </summary>
        public const long DEF_TIMEOUT = 1000;
        public const long LONG_TIMEOUT = 20000;
        /// <summary>
        /// Elapsed time never exceeds long.MaxValue, so this value switches off the elapsed-time
        /// check.
        /// </summary>
        public const long NO_TIMEOUT = long.MaxValue;

        protected string msgBuf;
        protected string errMsg;
        /// <summary>
        /// Set from outside, for example by Device.ReceiveCancel, to end a waiting single-line
        /// receive; the single-line receive methods clear it when they start.
        /// </summary>
        public bool Flag_ReceiveCancel;

        #endregion

        #region Properties

        public string MsgBuf
        {
            get
            {
                return msgBuf;
            }
        }

        public string ErrMsg
        {
            get
            {
                return errMsg;
            }
        }

        #endregion

        #region Public method

        // Open interface(IO)
        public virtual bool OpenInterface(string port)
        {
            return false;
        }

        // Open interface(IO)
        public virtual bool OpenInterface(string address, string port)
        {
            return false;
        }

        // Close interface(IO)
        public virtual bool CloseInterface()
        {
            return false;
        }

        // Transmit and receive the response when the message is a query
        public bool SendQueryMsg(string strMsg, long timeout = DEF_TIMEOUT)
        {
            bool retVal = false;

            retVal = SendMsg(strMsg);
            // The '?' may sit anywhere in the message. "*IDN?" waits for a reply, while a command
            // with no '?' returns true right after a successful send and leaves msgBuf as it was.
            if (retVal == true && strMsg.IndexOf('?') != -1)
            {
                retVal = ReceiveMsg(timeout);
            }

            return retVal;
        }

        // Transmit and receive several responses when the message is a query
        public bool SendQueryMsg_all(string strMsg, int sampNum, long timeout = DEF_TIMEOUT)
        {
            bool retVal = false;

            retVal = SendMsg(strMsg);
            if (retVal == true && strMsg.IndexOf('?') != -1)
            {
                // sampNum is the number of reply lines to collect; subclasses join them into
                // msgBuf.
                retVal = ReceiveMsg_all(sampNum, timeout);
            }

            return retVal;
        }

        #endregion

        #region Protected method

        // Transmit to resource(IO)
        protected virtual bool SendMsg(string strMsg)
        {
            return false;
        }

        //  Receive from resource(IO)
        protected virtual bool ReceiveMsg(long timeout = DEF_TIMEOUT)
        {
            return false;
        }

        protected virtual bool ReceiveMsg_all(int sampNum, long timeout = DEF_TIMEOUT)
        {
            return false;
        }

        #endregion
    }
}
