/*
 * Listens for UDP datagrams on one port across all local interfaces and turns printer discovery
 * answers into UDP_Info_Printer objects. Start launches a listener thread and waits for it to
 * bind. The thread loops on Receive, lets the ComputerReply delegate build an optional answer,
 * parses the datagram, and then sends that answer to the sender. Datagrams whose text starts with
 * "THIS IS KC300" are read as fixed-width fields, those whose first byte is "P" as CRLF-separated
 * lines, and all others go to an empty handler. Results reach ReplyPrinter on the listener thread,
 * and Stop ends the loop by setting flags and closing the socket that Receive blocks on.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace QlabelDlg
{
    public class UDP_Server
    {
        private int ListenPort { get; set; }
        private IPEndPoint LocalEP { get; set; }

        private UdpClient Server { get; set; }
        /// <summary>
        /// Set by Stop and polled by the loop for 10 ms each round. ListenUDP resets it on entry,
        /// so a restart after Stop does not exit at once.
        /// </summary>
        private ManualResetEvent StopFlag = new ManualResetEvent(false);
        /// <summary>
        /// Signalled by the listener thread once the socket is bound, or after a bind failure has
        /// been recorded; either way this is what wakes Start.
        /// </summary>
        private ManualResetEvent StartOkFlag = new ManualResetEvent(false);
        /// <summary>
        /// Checked around each blocking step, so a datagram received while stopping is neither
        /// parsed nor answered.
        /// </summary>
        private bool bStop = false;

        /// <summary>
        /// Empty after a successful Start; otherwise it holds the exception message with the port
        /// appended by Start.
        /// </summary>
        public string StartErrorMsg { get; set; }
        /// <summary>
        /// Called on the listener thread with each raw datagram and its sender. A non-empty result
        /// is sent back to that sender.
        /// </summary>
        public Func<byte[], IPEndPoint, byte[]> ComputerReply { get; set; }
        /// <summary>
        /// Invoked on the listener thread, so handlers that touch UI controls have to move that
        /// work to the UI thread themselves.
        /// </summary>
        public System.Action<UDP_Info_Printer> ReplyPrinter { get; set; }

        #region # Construct, Destruct #
        public UDP_Server(int nListenPort)
        {
            ListenPort = nListenPort;
        }

        /// <summary>
        /// The finalizer calls Stop, so a collected server still closes its socket. Stop swallows
        /// every exception, so nothing escapes the finalizer.
        /// </summary>
        ~UDP_Server()
        {
            Stop();
        }
        #endregion

        #region # Start / Stop #

        public bool Start()
        {
            try
            {
                // Clearing the message and the start flag and dropping bStop before the thread
                // starts lets the same instance be started again after Stop.
                StartErrorMsg = "";
                StartOkFlag.Reset();
                bStop = false;

                Thread ListenThread = new Thread(new ThreadStart(ListenUDP));
                ListenThread.Start();

                // Runs up to 30 rounds of a 100 ms wait plus a 10 ms sleep, about 3.3 seconds in
                // all, and leaves as soon as the thread signals.
                for (int i = 0; i < 30; i++)
                {
                    if(true == StartOkFlag.WaitOne(100))
                    {
                        break;
                    }
                    Thread.Sleep(10);
                }

                // Success is judged only by the absence of an error message, because the thread
                // writes its message before signalling a failure.
                if (string.IsNullOrEmpty(StartErrorMsg))
                {
                    return true;
                }
                // For example, a bind failure on port 9100 yields the socket's message followed by
                // " ( Listen Port = 9100 )".
                StartErrorMsg += " ( Listen Port = " + ListenPort.ToString() + " )";
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public void Stop()
        {
            try
            {
                // bStop is set before the socket is closed. The Receive that then fails therefore
                // sees the flag and is not treated as a single dropped datagram.
                bStop = true;
                StopFlag.Set();
                if (null != Server)
                {
                    Server.Close();
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region # ListenUDP / Analysis #
        /// <summary>
        /// Runs on its own thread for the life of the server. Binding to IPAddress.Any accepts
        /// datagrams arriving on any local interface.
        /// </summary>
        private void ListenUDP()
        {
            try
            {
                StopFlag.Reset();
                LocalEP = new IPEndPoint(IPAddress.Any, ListenPort);
                Server = new UdpClient(LocalEP);
                // Signalled only after the UdpClient has been constructed, so Start never reports
                // success before the port is bound.
                StartOkFlag.Set();
                while (false == StopFlag.WaitOne(10))
                {
                    try
                    {
                        if (true == bStop)
                        {
                            break;
                        }

                        // Receive overwrites this endpoint with the sender's address and port,
                        // which later serves as the reply target.
                        IPEndPoint RemoteIpEndPoint = new IPEndPoint(IPAddress.Any, ListenPort);
                        Byte[] ReceiveData_Byte = Server.Receive(ref RemoteIpEndPoint);

                        if (true == bStop)
                        {
                            break;
                        }

                        Byte[] ReplyData_Byte = null;
                        if (null != ComputerReply)
                        {
                            // The reply is computed before parsing but sent only after
                            // Analysis_UdpReply, so a ReplyPrinter handler runs before the answer
                            // goes out.
                            ReplyData_Byte = ComputerReply(ReceiveData_Byte, RemoteIpEndPoint);
                        }

                        if (true == bStop)
                        {
                            break;
                        }

                        string IP = "";
                        if ((null != RemoteIpEndPoint) && (null != RemoteIpEndPoint.Address))
                        {
                            IP = RemoteIpEndPoint.Address.ToString();
                        }

                        // Only the sender's address is passed on for parsing; its port is not.
                        Analysis_UdpReply(ReceiveData_Byte, IP);

                        if ((null != ReplyData_Byte) && (ReplyData_Byte.Length != 0))
                        {
                            Server.Send(ReplyData_Byte, ReplyData_Byte.Length, RemoteIpEndPoint);
                        }
                    }
                    catch (Exception) when (false == bStop)
                    {
                        // A failing reply handler or a reset reported by Receive drops only
                        // this datagram; the listener goes on until Stop.
                    }
                }
            }
            catch (Exception exp)
            {
                // Reached when binding fails, and also when Stop closes the socket, because the
                // per-datagram filter lets exceptions through once bStop is true. The message is
                // stored before StartOkFlag is set, so Start reads it once woken.
                StartErrorMsg = exp.Message;
                StartOkFlag.Set();
            }
        }

        private void Analysis_UdpReply(Byte[] ReceiveData_Byte, string IP = "")
        {
            #region # 解析反應 #

            // A null or zero-length datagram is ignored, and no printer is reported for it.
            if ((null == ReceiveData_Byte) || (0 == ReceiveData_Byte.Length))
            {
                return;
            }

            // The whole datagram is decoded as UTF-8, trimmed and upper-cased, so the marker
            // matches regardless of case or leading whitespace.
            if (System.Text.Encoding.UTF8.GetString(ReceiveData_Byte).Trim().ToUpper().StartsWith("THIS IS KC300"))
            {
                Analysis_UdpReply_Printer_Kcodes(ReceiveData_Byte, IP);
                return;
            }

            // GetStr consumes the first byte through its ref argument, so both handlers below
            // receive the array without that leading type byte.
            string sFirstChar = GetStr(ref ReceiveData_Byte, 1);
            if (sFirstChar == "P") //Printer
            {
                Analysis_UdpReply_Printer(ReceiveData_Byte);
            }
            else //Computer
            {
                Analysis_UdpReply_Computer(ReceiveData_Byte);
            }
            #endregion
        }

        /// <summary>
        /// Expects a header line ending in CRLF, then the alias, serial number, six raw MAC bytes,
        /// raw IPv4 bytes and port text, followed by a boot code version and optional STATUS and
        /// F/W lines. Any index or parse error ends in the empty catch, and then no printer is
        /// reported.
        /// </summary>
        private void Analysis_UdpReply_Printer(Byte[] ReceiveData_Byte)
        {
            try
            {
                UDP_Info_Printer pi = new UDP_Info_Printer();

                // Skips past the first CRLF. The alias is read up to the first NUL byte, not up to
                // the end of the line.
                int Offset = GetNextLinePos(0, ReceiveData_Byte);
                String[] StringSplit = Encoding.UTF8.GetString(ReceiveData_Byte, Offset, ReceiveData_Byte.Length - Offset).Split((char)0); //AliasName
                pi.AliasName = StringSplit[0];

                Offset = GetNextLinePos(Offset, ReceiveData_Byte);
                if (Offset == -1)
                {
                    pi.SerialNo = "";
                }
                else
                {
                    StringSplit = Encoding.UTF8.GetString(ReceiveData_Byte, Offset, ReceiveData_Byte.Length - Offset).Split((char)0); //SerialNo
                    pi.SerialNo = StringSplit[0];
                }

                Offset = GetNextLinePos(Offset, ReceiveData_Byte);
                if (Offset == -1)
                {
                    pi.MAC = "";
                }
                else
                {
                    // Six raw bytes become upper-case hex pairs joined by dashes; for example, 00
                    // 1B 82 0A 0C 0D gives "00-1B-82-0A-0C-0D".
                    pi.MAC = String.Format("{0:X2}", ReceiveData_Byte[Offset]) + "-" + String.Format("{0:X2}", ReceiveData_Byte[Offset + 1]) + "-" + String.Format("{0:X2}", ReceiveData_Byte[Offset + 2]) + "-" + String.Format("{0:X2}", ReceiveData_Byte[Offset + 3]) + "-"
                           + String.Format("{0:X2}", ReceiveData_Byte[Offset + 4]) + "-" + String.Format("{0:X2}", ReceiveData_Byte[Offset + 5]);
                }

                Offset += 8;// " " + 4 Byte IP + " "
                pi.IP = String.Format("{0}", ReceiveData_Byte[Offset]) + "." + String.Format("{0}", ReceiveData_Byte[Offset + 1]) + "." + String.Format("{0}", ReceiveData_Byte[Offset + 2]) + "." + String.Format("{0}", ReceiveData_Byte[Offset + 3]);

                // The port text begins six bytes after the start of the IP and is taken as the
                // first non-empty CRLF-delimited piece.
                Offset += 6; // object port + " "
                String[] LineSeparator = new String[] { "\r\n" };
                StringSplit = Encoding.ASCII.GetString(ReceiveData_Byte, Offset, ReceiveData_Byte.Length - Offset).Split(LineSeparator, StringSplitOptions.RemoveEmptyEntries);//Port + "/"
                pi.Port = StringSplit[0];

                // These defaults remain when the reply carries no STATUS or F/W line.
                pi.StatusCode = "";
                pi.StatusDesc = "Not Support";
                pi.FwVersion = "Unknown Version";
                pi.DNS_Enable = "0";
                pi.SmtpURL_Enable = "0";

                Offset = GetNextLinePos(Offset, ReceiveData_Byte);
                StringSplit = Encoding.ASCII.GetString(ReceiveData_Byte, Offset, ReceiveData_Byte.Length - Offset).Split(LineSeparator, StringSplitOptions.RemoveEmptyEntries);//Bootcode Version + "\r\n" + ... // 舊起始版本的 Status 不回報
                // The first non-empty line after the port line is the boot code version; later
                // lines are matched by prefix.
                if (StringSplit.Length != 0)
                {
                    pi.BootCodeVersion = StringSplit[0];
                }
                for (int i = 1; i < StringSplit.Length; i++)
                {
                    if (StringSplit[i].StartsWith("STATUS"))
                    {
                        char[] SplitChar = new Char[1];
                        SplitChar[0] = ',';
                        // Skips nine characters of prefix and separator, then splits on commas. A
                        // remainder of "00,1,1" gives StatusCode "00", StatusDesc "Ready",
                        // DNS_Enable "1" and SmtpURL_Enable "1"; missing fields keep "0".
                        string[] StatusArraySplit = StringSplit[i].Substring(9, StringSplit[i].Length - 9).Split(SplitChar, StringSplitOptions.RemoveEmptyEntries);
                        pi.StatusCode = StatusArraySplit[0];
                        pi.StatusDesc = GetStatusDesc(pi.StatusCode);

                        if (StatusArraySplit.Length > 1)
                        {
                            if (StatusArraySplit[1] == "1") { pi.DNS_Enable = "1"; }
                            if (StatusArraySplit.Length > 2 && StatusArraySplit[2] == "1") { pi.SmtpURL_Enable = "1"; }
                        }
                    }
                    else if (StringSplit[i].StartsWith("F/W")) //F/W
                    {
                        string VersionString;
                        if (StringSplit[i].Contains("("))
                        {
                            // Drops the six-character prefix and, when a parenthesis exists,
                            // everything from the character before the last "(". In "F/W : AB 100
                            // V1.2 (x)" the "(" is at 18, so the 11 characters "AB 100 V1.2"
                            // remain.
                            VersionString = StringSplit[i].Substring(6, StringSplit[i].LastIndexOf('(') - 7);
                        }
                        else
                        {
                            VersionString = StringSplit[i].Substring(6);
                        }
                        char[] SplitChar = new Char[1];
                        SplitChar[0] = ' ';
                        // The last space-separated token becomes FwVersion and the others rejoin
                        // as ModelName, so "AB 100 V1.2" gives "V1.2" and "AB 100".
                        String[] VersionSplit = VersionString.Split(SplitChar);

                        // Version
                        pi.FwVersion = VersionSplit[VersionSplit.Length - 1];

                        // Model name, there is space character in the model name.
                        pi.ModelName = VersionSplit[0];
                        for (int j = 1; j < VersionSplit.Length - 1; j++)
                        {
                            pi.ModelName += (" " + VersionSplit[j]);
                        }
                    }
                }
                if (null != ReplyPrinter)
                {
                    ReplyPrinter(pi);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Reads fixed-width fields in order, each cut at its first NUL: 13 bytes, 6 MAC bytes, 16
        /// for the alias, 20, 32 and 34, and then the rest from byte 121 as version text. The IP
        /// comes from the sender, since the layout carries none, and Port is fixed at 9100.
        /// </summary>
        private void Analysis_UdpReply_Printer_Kcodes(Byte[] OriByteData, string IP)
        {
            try
            {
                UDP_Info_Printer pi = new UDP_Info_Printer();
                string machineType = GetStr(ref OriByteData, 13);
                pi.IP = IP;
                pi.MAC = GetMAC(ref OriByteData);
                pi.AliasName = GetStr(ref OriByteData, 16);
                string SSID = GetStr(ref OriByteData, 20);
                string Resv = GetStr(ref OriByteData, 32);
                string Readme = GetStr(ref OriByteData, 34);
                string version = GetStr(ref OriByteData, 0);
                // A version text of "M1 2.05" yields ModelName "M1" and FwVersion "2.05"; with no
                // space, FwVersion is empty.
                string[] Ary_Info = version.Split(new Char[] { ' ' });
                pi.ModelName = Ary_Info[0];
                pi.FwVersion = (Ary_Info.Length > 1) ? Ary_Info[1] : "";
                pi.Port = "9100";
                if (null != ReplyPrinter)
                {
                    ReplyPrinter(pi);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// It assumes LF follows the CR. For example, in "AB\r\nCD" from 0 the CR is at 2, so 4 is
        /// returned; with no CR at or after fromPos it returns -1.
        /// </summary>
        private int GetNextLinePos(int fromPos, Byte[] testData)
        {
            while ((fromPos < testData.Length) && (testData[fromPos] != '\r'))
            {
                fromPos++;
            }

            if (fromPos >= testData.Length)
            {
                return -1;
            }

            fromPos += 2; // for "\r\n"
            return fromPos;
        }

        private void Analysis_UdpReply_Computer(Byte[] ReceiveData_Byte)
        {
        }

        /// <summary>
        /// With ByteLen 0 it reads the whole remaining array. If the array is shorter than ByteLen,
        /// decoding throws, the error goes to the console, "" is returned and OriData stays
        /// untrimmed, so the following fields shift.
        /// </summary>
        private string GetStr(ref Byte[] OriData, int ByteLen = 0)
        {
            string ResultStr = "";

            try
            {
                if (0 == ByteLen)
                {
                    ByteLen = OriData.Length;
                }
                ResultStr = System.Text.Encoding.UTF8.GetString(OriData, 0, ByteLen);
                ResultStr = ResultStr.Split((char)0)[0];
                OriData = TrimTopBytes(OriData, ByteLen);
            }
            catch (Exception exp)
            {
                System.Console.WriteLine(exp.ToString());
            }

            return ResultStr;
        }

        /// <summary>
        /// Reads ByteLen bytes as upper-case hex pairs and then drops them. A short array stops
        /// with a partial string and no trim.
        /// </summary>
        private string GetHex(ref Byte[] OriData, int ByteLen)
        {
            string ResultStr = "";

            try
            {
                for (int i = 0; i < ByteLen; i++)
                {
                    ResultStr += String.Format("{0:X2}", OriData[i]);
                }
                OriData = TrimTopBytes(OriData, ByteLen);
            }
            catch (Exception exp)
            {
                System.Console.WriteLine(exp.ToString());
            }

            return ResultStr;
        }

        /// <summary>
        /// Returns the decimal text of the first byte, so 200 gives "200", and drops that byte.
        /// </summary>
        private string GetInt(ref Byte[] OriData)
        {
            string ResultStr = "";

            try
            {
                ResultStr += OriData[0];
                OriData = TrimTopBytes(OriData, 1);
            }
            catch (Exception exp)
            {
                System.Console.WriteLine(exp.ToString());
            }

            return ResultStr;
        }

        /// <summary>
        /// Calls GetHex six times with one byte each, so the MAC consumes exactly six bytes and
        /// reads like "AA-BB-CC-DD-EE-FF".
        /// </summary>
        private string GetMAC(ref Byte[] OriData)
        {
            string ResultStr = "";

            try
            {
                ResultStr = GetHex(ref OriData, 1);
                for (int i = 0; i < 5; i++)
                {
                    ResultStr += ("-" + GetHex(ref OriData, 1));
                }
            }
            catch (Exception exp)
            {
                System.Console.WriteLine(exp.ToString());
            }

            return ResultStr;
        }

        /// <summary>
        /// Returns a new array without the first TrimLen bytes. A TrimLen beyond the length makes
        /// the new size negative, the allocation throws, and null is returned.
        /// </summary>
        private Byte[] TrimTopBytes(Byte[] OriData, int TrimLen)
        {
            try
            {
                Int32 NewLen = OriData.Length - TrimLen;
                Byte[] NewData_Byte = new Byte[NewLen];
                Array.Copy(OriData, TrimLen, NewData_Byte, 0, NewLen);
                return NewData_Byte;
            }
            catch (Exception exp)
            {
                System.Console.WriteLine(exp.ToString());
                return null;
            }
        }

        private string GetStatusDesc(string StatusCode)
        {
            string Result = "";
            // Codes are compared after trimming. "01" and "02" share one description, and any
            // unlisted code, such as "12", gives "Unknown Status".
            switch (StatusCode.Trim())
            {
                case "00":
                    Result = "Ready";
                    break;
                case "01":
                    Result = "MediaEmpty or MediaJam";
                    break;
                case "02":
                    Result = "MediaEmpty or MediaJam";
                    break;
                case "03":
                    Result = "Ribbon Empty";
                    break;
                case "04":
                    Result = "Printhead Up ( Open )";
                    break;
                case "05":
                    Result = "Rewinder Full";
                    break;
                case "06":
                    Result = "File System Full";
                    break;
                case "07":
                    Result = "Filename NotFound";
                    break;
                case "08":
                    Result = "Duplicate Name";
                    break;
                case "09":
                    Result = "Syntax error";
                    break;
                case "10":
                    Result = "Cutter JAM";
                    break;
                case "11":
                    Result = "Extended Memory Not Found";
                    break;
                case "13":
                    Result = "Waiting Peel";
                    break;
                case "20":
                    Result = "Pause";
                    break;
                case "21":
                    Result = "In Setting Mode";
                    break;
                case "22":
                    Result = "In Keyboard Mode";
                    break;
                case "50":
                    Result = "Printer is Printing";
                    break;
                case "60":
                    Result = "Data in Process";
                    break;
                case "62":
                    Result = "TPH Over Heat";
                    break;
                default:
                    Result = "Unknown Status";
                    break;
            }
            return Result;
        }
        #endregion
    }
}
