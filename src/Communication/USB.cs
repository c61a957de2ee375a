/*
 * Links to the instrument through a serial port at 9600 baud. Text commands go out with a CRLF
 * ending, and replies are read until a line feed, or until a set number of lines, within a
 * timeout. Each send first drains characters already waiting. As with the LAN link, results are
 * booleans, with the reply in msgBuf and failure text in errMsg.
 */
using System;
using System.Diagnostics;
using System.IO.Ports;

namespace Communication
{
    // communication interface to instrument
    class USB : Communication
    {
        #region Field declaration

        SerialPort serialPort;

        #endregion

        #region Constructors

        public USB()
        {

            msgBuf = "";
            errMsg = "";
        }

        #endregion

        #region Public method

        // Open interface(IO)
        public override bool OpenInterface(string port)
        {
            bool retVal = false;

            try
            {
                // A new port object is created on every open; settings other than name and baud
                // rate keep the SerialPort defaults.
                serialPort = new SerialPort();

                serialPort.PortName = port;
                serialPort.BaudRate = 9600;

                // Open throws for a missing or busy port, and the exception message becomes
                // errMsg.
                serialPort.Open();
                retVal = true;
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
                // Closes only a port that is open but always disposes it, so a port that failed or
                // was already closed is still released.
                if (serialPort.IsOpen == true)
                {
                    serialPort.Close();
                }
                serialPort.Dispose();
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

            try
            {
                clearBuffer();
                strMsg = strMsg + "\r\n";
                // Write(string) encodes with the port's Encoding, which is ASCII unless changed.
                serialPort.Write(strMsg);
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
            Int32 buffer;
            Stopwatch sw = new Stopwatch();

            try
            {
                msgBuf = "";

                // Cleared so an old cancel does not end this receive.
                Flag_ReceiveCancel = false;
                sw.Start();
                while (Flag_ReceiveCancel == false)
                {
                    // Polls without blocking: ReadChar runs only when data is waiting, so the loop
                    // keeps checking the timeout and the cancel flag.
                    if (serialPort.BytesToRead > 0)
                    {
                        buffer = serialPort.ReadChar();
                        // '\r' is dropped and '\n' ends the line, so "1.23\r\n" yields "1.23".
                        if (buffer == '\r')
                        {
                        }
                        else if (buffer == '\n')
                        {
                            break;
                        }
                        else
                        {
                            msgBuf += Convert.ToChar(buffer).ToString();
                        }
                    }
                    // The timeout covers the whole line from the start of the receive.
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

        private void clearBuffer()
        {
            // Reads and discards characters until none are waiting; characters that arrive later
            // are not removed.
            while (serialPort.BytesToRead > 0)
            {
                int buffer = serialPort.ReadChar();
            }
        }

        protected override bool ReceiveMsg_all(int sampNum, long timeout = Communication.DEF_TIMEOUT)
        {
            bool retVal = false;

            Stopwatch sw = new Stopwatch();
            int cnt = 0;

            try
            {
                msgBuf = "";

                Flag_ReceiveCancel = false;
                // ReadLine waits no longer than the timeout for a line that does not come.
                serialPort.ReadTimeout = (int)timeout;
                sw.Start();
                // A sampNum of 0 or less returns true with an empty buffer. The cancel flag is
                // cleared above but not read in this loop.
                while (cnt < sampNum)
                {
                    // ReadLine strips the '\n' but keeps any '\r', and lines are joined with no
                    // separator. The elapsed-time check runs between lines.
                    msgBuf += serialPort.ReadLine();
                    cnt++;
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
                // A ReadLine timeout arrives here as a TimeoutException, leaving msgBuf empty and
                // the exception message in errMsg.
                errMsg = ex.Message;
            }

            return retVal;
        }
        #endregion
    }
}
