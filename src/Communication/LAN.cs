/*
 * Links to the instrument over a TCP socket. Text commands go out with a CRLF ending, and replies
 * are read byte by byte by polling the stream until a line feed or a line-feed count is reached,
 * or the timeout passes. Each send first drains bytes already waiting, so the next read starts on
 * the new reply. Results are booleans, with the reply in msgBuf and failure text in errMsg.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Diagnostics;

namespace Communication
{
    // communication interface to instrument
    class LAN : Communication
    {

        #region Field declaration

        /// <summary>
        /// Created by OpenInterface; the other methods use it directly, so they need a successful
        /// open first.
        /// </summary>
        TcpClient LanSocket;

        #endregion

        #region Constructors

        public LAN()
        {
            msgBuf = "";
            errMsg = "";
        }

        #endregion

        #region Public method

        // Open interface(IO)
        public override bool OpenInterface(string ipaddress, string port)
        {
            bool retVal = false;
            IPAddress ip;

            try
            {
                // An address that does not parse returns false without setting errMsg.
                if (IPAddress.TryParse(ipaddress, out ip))
                {
                    LanSocket = new TcpClient();

                    // Switches off Nagle batching so short commands go out at once.
                    LanSocket.NoDelay = true;
                    // The connection waits at most 3000 ms, whatever the query timeouts are. A
                    // non-numeric port throws in Convert.ToInt32, and its message ends up in
                    // errMsg.
                    if (LanSocket.ConnectAsync(ip, Convert.ToInt32(port)).Wait(3000))
                    {
                        retVal = true;
                        errMsg = "";
                    }
                    else
                    {
                        errMsg = "Connection timeout";
                    }
                }
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
            }

            return retVal;
        }

        // Close interface(IO)
        public override bool CloseInterface()
        {
            bool retVal = false;

            try
            {
                LanSocket.Close();
                retVal = true;
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
            }

            return retVal;
        }

        #endregion

        #region Protected method

        // Transmit to resource(IO)
        protected override bool SendMsg(string strMsg)
        {
            bool retVal = false;
            Byte[] buffer;

            try
            {
                // Discards stale bytes, such as a late reply to an earlier timed-out query, so the
                // next read belongs to this command.
                clearBuffer();
                strMsg = strMsg + "\r\n";
                // Encoding.Default uses the system default encoding, while replies are decoded as
                // one char per byte.
                buffer = Encoding.Default.GetBytes(strMsg);
                LanSocket.GetStream().Write(buffer, 0, buffer.Length);
                retVal = true;
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
            }

            return retVal;
        }

        //  Receive from resource(IO)
        protected override bool ReceiveMsg(long timeout = Communication.DEF_TIMEOUT)
        {
            bool retVal = false;
            Byte[] buffer = new Byte[1024];
            Stopwatch sw = new Stopwatch();

            try
            {
                // Cleared here so a cancel requested for an earlier receive does not end this one.
                Flag_ReceiveCancel = false;
                msgBuf = "";

                sw.Start();
                while (Flag_ReceiveCancel == false)
                {
                    if (LanSocket.GetStream().DataAvailable)
                    {
                        // Reading one byte at a time stops exactly at the '\n' and leaves later
                        // bytes in the stream. Each byte becomes one char, so multi-byte text is
                        // not decoded.
                        LanSocket.GetStream().Read(buffer, 0, 1);
                        if (Convert.ToChar(buffer[0]) == '\n')
                        {
                            break;
                        }
                        else if (Convert.ToChar(buffer[0]) == '\r')
                        {
                        }
                        else
                        {
                            msgBuf += (Convert.ToChar(buffer[0])).ToString();
                        }
                    }
                    // The limit covers the whole line from the start of the receive, not the gap
                    // between bytes. With 1000 ms, a reply that trickles in over 1.2 s fails.
                    if (sw.ElapsedMilliseconds > timeout)
                    {
                        msgBuf = "";
                        errMsg = "Timeout";
                        return retVal;
                    }
                }
                sw.Stop();
                retVal = true;
            }
            catch (Exception ex)
            {
                msgBuf = "";
                errMsg = ex.Message;
            }

            return retVal;
        }

        /// <summary>
        /// With a size of 1, the inner loop below handles exactly one byte per read.
        /// </summary>
        private static readonly int READ_SIZE = 1;

        private void clearBuffer()
        {
            Byte[] buffer = new Byte[1024];

            // Stops as soon as nothing is waiting, so bytes still in transit are not removed.
            while (LanSocket.GetStream().DataAvailable)
            {
                LanSocket.GetStream().Read(buffer, 0, 1);
            }
        }

        protected override bool ReceiveMsg_all(int sampNum, long timeout = Communication.DEF_TIMEOUT)
        {
            bool retVal = false;
            Byte[] buffer = new Byte[1024];
            Stopwatch sw = new Stopwatch();
            int cnt = 0;

            try
            {
                msgBuf = "";

                sw.Start();
                // Counts '\n' characters, and a sampNum of 0 or less returns true at once with an
                // empty buffer. There is no '\r' filter here, so "1\r\n2\r\n" with sampNum 2 gives
                // "1\r2\r". The cancel flag is not read.
                while (cnt < sampNum)
                {
                    // Only bytes that have arrived are read, so the elapsed time is checked on
                    // every pass: a reply that stops short, or a closed connection, times out.
                    if (LanSocket.GetStream().DataAvailable)
                    {
                        LanSocket.GetStream().Read(buffer, 0, READ_SIZE);
                        for (int i = 0; i < READ_SIZE; i++)
                        {
                            if (Convert.ToChar(buffer[i]) == '\n')
                            {
                                cnt++;
                            }
                            else
                            {
                                msgBuf += (Convert.ToChar(buffer[i])).ToString();
                            }
                        }
                    }
                    if (sw.ElapsedMilliseconds > timeout)
                    {
                        msgBuf = "";
                        errMsg = "Timeout";
                        return retVal;
                    }
                }
                sw.Stop();
                retVal = true;
            }
            catch (Exception ex)
            {
                msgBuf = "";
                errMsg = ex.Message;
            }

            return retVal;
        }

        #endregion
    }
}
