/*
 * Manages one instrument connection. It records the link type and port settings, builds a USB or
 * LAN link on open, and identifies the instrument before the open is reported as successful. Calls
 * go SelectInterface, then SetUSB or SetLAN, then OpenInterface, which runs Initialise (GetModel,
 * then InitHeader for three models) through the same query path callers use. Each query runs under
 * a lock on the link and copies the reply into receiveBuf. It may then follow with *OPC? and *ESR?
 * checks, whose failures become errorMsg.
 */
using System;

using IM27xxAppli;
using static IM27xxAppli.Command;

namespace Communication
{
    /// <summary>
    /// Resource manager class.
    /// </summary>
    class Device
    {
        /// <summary>
        /// USB interface
        /// </summary>
        private string usbPort;

        /// <summary>
        /// LAN interface
        /// </summary>
        private string ipAddress;
        /// <summary>
        /// Kept as text and converted to an integer only when the LAN link opens.
        /// </summary>
        private string ipPort;

        /// <summary>
        /// Communication interface
        /// </summary>
        private Communication intf;

        /// <summary>
        /// Model setting information
        /// </summary>
        private MODEL modelName;
        /// <summary>
        /// Holds the whole reply to *IDN?, which GetModel splits into the model fields below.
        /// </summary>
        private string modelID;
        private string modelSerial;
        private string modelVersion;
        private string modelNameStr;

        /// <summary>
        /// Interface
        /// </summary>
        protected COMMTYPE selectedCommtype;
        /// <summary>
        /// Copy of the last reply, taken before any follow-up check query replaces the link's
        /// buffer; set to "" when a query fails.
        /// </summary>
        private string receiveBuf;
        private string errorMsg;


        /// <summary>
        /// Device ID property.
        /// </summary>
        public string ModelID
        {
            get
            {
                return modelID;
            }
        }

        /// <summary>
        /// Device name property.
        /// </summary>
        public MODEL ModelName
        {
            get
            {
                return modelName;
            }
        }

        /// <summary>
        /// Model Serial Number property.
        /// </summary>
        public string ModelSerial
        {
            get
            {
                return modelSerial;
            }
        }

        /// <summary>
        /// アプリケーションバージョン property.
        /// </summary>
        public string ModelVersion
        {
            get
            {
                return modelVersion;
            }
        }

        /// <summary>
        /// Device name property.
        /// </summary>
        public string ModelNameStr
        {
            get
            {
                return modelNameStr;
            }
        }
        /// <summary>
        /// Interface property.
        /// </summary>
        public COMMTYPE SelectedCommtype
        {
            get
            {
                return selectedCommtype;
            }
        }


        /// <summary>
        /// Constructor.
        /// </summary>
        public Device()
        {
            // Defaults used until SetUSB or SetLAN changes them; they are read only when
            // OpenInterface runs.
            usbPort = "COM1";
            ipAddress = "192.168.0.1";
            ipPort = "3500";
        }

        /// <summary>
        /// Received data property.
        /// </summary>
        public string ReceiveBuf
        {
            get
            {
                return receiveBuf;
            }
        }

        /// <summary>
        /// Error message property.
        /// </summary>
        public string ErrorMsg
        {
            get
            {
                return errorMsg;
            }
        }

        /// <summary>
        /// Open the communication interface connection.
        /// </summary>
        /// <returns></returns>
        public bool OpenInterface()
        {
            bool retVal = false;

            // A new interface object is created on every open and replaces any earlier one, which
            // is closed first.
            if (intf != null)
            {
                intf.CloseInterface();
            }
            switch (selectedCommtype)
            {
                case COMMTYPE.USB:
                    intf = new USB();
                    retVal = intf.OpenInterface(usbPort);
                    break;
                case COMMTYPE.LAN:
                    intf = new LAN();
                    retVal = intf.OpenInterface(ipAddress, ipPort);
                    break;
                default:
                    retVal = false;
                    break;
            }
            if (retVal == true)
            {
                // Identification runs only on a link that opened, and if it fails the whole open
                // counts as failed.
                retVal = Initialise();
            }
            // This replaces any message that Initialise set, so after an open errorMsg holds the
            // link's own last error text.
            errorMsg = intf.ErrMsg;
            if (retVal == false)
            {
                // A failed open or identification closes the link again, so no half-set-up
                // connection stays open.
                intf.CloseInterface();
            }
            return retVal;
        }

        /// <summary>
        /// Close the communication interface connection.
        /// </summary>
        /// <returns></returns>
        public bool CloseInterface()
        {
            bool retVal = false;

            // Uses the link made by the last OpenInterface, so it needs an earlier open.
            retVal = intf.CloseInterface();

            return retVal;
        }

        /// <summary>
        /// Transmits to the resource and receives the response on the remote.
        /// </summary>
        /// <returns></returns>
        public bool SendQueryMsg(string strMsg, long timeout = Communication.DEF_TIMEOUT, bool check = true,bool opc=false)
        {
            bool retVal = false;

            lock (intf)
            {
                retVal = intf.SendQueryMsg(strMsg, timeout);
                if (retVal == true)
                {
                    // Saved now because CheckOPC and CheckESR reuse the link and replace its
                    // MsgBuf.
                    receiveBuf = intf.MsgBuf;
                    if (opc)
                    {
                        // An OPC failure returns at once, so the ESR check is skipped and errorMsg
                        // holds the OPC message.
                        if (CheckOPC() == false)
                        {
                            return (false);
                        }
                    }
                    //ESRチェック
                    if (check == true)
                    {
                        // With check on, the result is the ESR outcome even for commands without
                        // '?', so a plain setting command costs an extra *ESR? round trip.
                        retVal = CheckESR();
                    }
                }
                else
                {
                    receiveBuf = "";
                    errorMsg = intf.ErrMsg;
                }
            }

            return (retVal);
        }

        /// <summary>
        /// Collects sampNum reply lines into receiveBuf as one string and, unlike SendQueryMsg,
        /// runs no OPC or ESR check.
        /// </summary>
        public bool SendQueryMsg_all(string strMsg, int sampNum, long timeout = Communication.DEF_TIMEOUT, bool check = true)
        {
            bool retVal = false;

            lock (intf)
            {
                retVal = intf.SendQueryMsg_all(strMsg, sampNum, timeout);
                if (retVal == true)
                {
                    receiveBuf = intf.MsgBuf;
                }
                else
                {
                    receiveBuf = "";
                    errorMsg = intf.ErrMsg;
                }
            }

            return (retVal);
        }

        /// <summary>
        /// Reads the event status register and maps its bits to messages. Bit EXE is tested before
        /// CME, so when both are set the CommandErrEXE message is reported. Other bits are
        /// ignored.
        /// </summary>
        private bool CheckESR()
        {
            bool retVal = false;

            // The send result is overwritten below, and only the parse of MsgBuf decides. A
            // receive that times out or throws leaves MsgBuf empty, so the parse fails and
            // CommandErrESR is reported.
            retVal = intf.SendQueryMsg("*ESR?");
            Byte bESR;
            // The reply must parse as a byte with the invariant culture: "32" or "+32" parse,
            // while "256" or text fail and give CommandErrESR.
            if (StringExtensions.TryParse.StringToValue(intf.MsgBuf,out bESR))
            {
                if ((bESR & (byte)ESR.EXE) == (byte)ESR.EXE)
                {
                    errorMsg = IM27xxAppli.Properties.Resources.CommandErrEXE;
                    retVal = false;
                }
                else if ((bESR & (byte)ESR.CME) == (byte)ESR.CME)
                {
                    errorMsg = IM27xxAppli.Properties.Resources.CommandErr;
                    retVal = false;
                }
                else
                {
                    retVal = true;
                }
            }
            else
            {
                retVal = false;
                errorMsg = IM27xxAppli.Properties.Resources.CommandErrESR;
            }

            return (retVal);
        }

        /// <summary>
        /// Check operation complete.
        /// </summary>
        /// <returns></returns>
        private bool CheckOPC()//Operation Complete 動作完了
        {
            bool retVal = false;

            // *OPC? gets the 20-second LONG_TIMEOUT because the instrument sends its reply only
            // after pending operations finish. The send result is ignored and only the reply text
            // decides.
            retVal = intf.SendQueryMsg("*OPC?",Communication.LONG_TIMEOUT);
            // Only an exact "1" passes. A timed-out receive leaves "" and fails, and the receive
            // loops have already dropped the '\r'.
            if (intf.MsgBuf == "1")
            {
                retVal = true;
            }
            else
            {
                retVal = false;
                errorMsg = IM27xxAppli.Properties.Resources.CommandErrOPC;
            }
            return retVal;
        }

        /// <summary>
        /// Select the communication interface (USB/LAN).
        /// </summary>
        /// <param name="commtype"></param>
        /// <returns></returns>
        public bool SelectInterface(COMMTYPE commtype)
        {
            bool retval = false;

            // Only records the type. It takes effect at the next OpenInterface, and an existing
            // link stays as it is until then.
            switch (commtype)
            {
                case COMMTYPE.USB:
                    selectedCommtype = commtype;
                    retval = true;
                    break;
                case COMMTYPE.LAN:
                    selectedCommtype = commtype;
                    retval = true;
                    break;
                default:
                    retval = false;
                    break;
            }
            return retval;
        }

        /// <summary>
        /// USB setting.
        /// </summary>
        /// <param name="comport"></param>
        /// <returns></returns>
        public bool SetUSB(string comport)
        {
            bool retval = false;

            // Stored without any check; a bad port name shows up as an open failure carrying the
            // serial port's message.
            usbPort = comport;
            retval = true;

            return retval;
        }

        /// <summary>
        /// LAN setting.
        /// </summary>
        /// <param name="ipaddress"></param>
        /// <param name="ipport"></param>
        /// <returns></returns>
        public bool SetLAN(string ipaddress, string ipport)
        {
            bool retval = false;

            // Stored without any check; LAN.OpenInterface is where an address or port that does
            // not parse fails.
            ipAddress = ipaddress;
            ipPort = ipport;
            retval = true;

            return retval;
        }

        /// <summary>
        /// Initial communication setting.
        /// </summary>
        /// <returns></returns>
        protected bool Initialise()
        {
            bool retval = true;

            // The result reflects identification only, because the result of InitHeader is
            // ignored.
            retval = GetModel();//モデルNO取得

            // A failed identification sets OTHER, so header setup is skipped in that case.
            if (modelName == MODEL.IM2704 ||
                modelName == MODEL.IM2706 ||
                modelName == MODEL.XE493)
            {
                    InitHeader();//ヘッダー情報の取得
            }
            return retval;
        }

        protected bool GetModel()
        {
            CmdAbort.Exe(CH.CH1);
            // check and opc are false, so identification is a bare query with no ESR or OPC round
            // trip.
            if (SendQueryMsg("*IDN?", Communication.DEF_TIMEOUT,false,false))
            {
                try
                {
                    modelID = receiveBuf;
                    // Expects at least four comma-separated fields: "A,B,C,D" gives name "B",
                    // serial "C" and version "D", and any extra fields are ignored.
                    string[] model = modelID.Split(',');
                    switch (model[1])
                    {
                        case "IM2704":
                            modelName = MODEL.IM2704;
                            break;
                        case "IM2706":
                            modelName = MODEL.IM2706;
                            break;
                        case "XE493":
                            modelName = MODEL.XE493;
                            break;
                        default:
                            // An unrecognised name still counts as success; it is stored as OTHER,
                            // with the raw name in modelNameStr.
                            modelName = MODEL.OTHER;
                            break;
                    }
                    // With fewer than four fields this index throws, and the catch below replaces
                    // any fields already set.
                    modelSerial = model[2];
                    modelVersion = model[3];
                    modelNameStr = model[1];
                    return true;
                }
                catch
                {
                    modelSerial = "NON";
                    modelVersion = "NON";
                    modelName = MODEL.OTHER;
                    modelNameStr = "";
                    return false;
                }
            }
            else
            {
                modelSerial = "NON";
                modelVersion = "NON";
                modelName = MODEL.OTHER;
                modelNameStr = "";
                return false;
            }
        }

        protected bool InitHeader()
        {
            //ヘッダー情報の取得
            //ヘッダー情報ONの場合はOFFにする
            if (SendQueryMsg(":SYST:HEAD:CHAN?"))
            {
                // Saves the current header setting before changing it. With the default ESR check,
                // an ESR error also leads to the else branch.
                SettingbackupDataString.ChHeader = receiveBuf;
            }
            else
            {
                SettingbackupDataString.ChHeader = "OFF";
            }
            // Switching the header off also goes through the ESR check, and that outcome is the
            // method's result.
            bool res = SendQueryMsg(":SYST:HEAD:CHAN OFF");
            return res;
        }

        public void ReceiveCancel()
        {
            // Sets the flag polled by the single-line receive loops, which then end with success
            // and the text read so far. It takes no lock, so it can be called while another thread
            // waits inside SendQueryMsg. The multi-line receives do not poll this flag.
            intf.Flag_ReceiveCancel = true;
        }
    }
}
