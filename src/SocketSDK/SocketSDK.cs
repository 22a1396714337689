/*
 * Keeps one TCP connection to a printer in static shared state. OpenPort connects to
 * NetworkIP:PortNo, the SendStringToPrinter overloads write bytes, and ReadString or
 * BlockReadString collect a reply that GetReceiveString and GetReceiveByte return. OpenPort, both
 * send overloads and ReadString each take the single-permit gate, reset commandEnd, start a worker
 * thread and block until that thread sets commandEnd; they then judge success from LastError. A
 * worker either makes the socket call synchronously, or starts an asynchronous call and polls
 * bActionEnd until the completion callback or the timeout timer sets it. The send and read calls
 * check clientSocket.Connected at once, so OpenPort has to succeed first; the XSET helpers at the
 * end build query-and-parse exchanges on top of them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using LogCtrl;
using System.Threading;
using System.Net.Sockets;
using System.Net;
using System.Windows.Forms;
using System.IO;

namespace SocketSDK
{
    public class SocketSDK
    {
        /// <summary>
        /// Progress and outcome codes stored in LastError. Each public method compares LastError
        /// with its matching OK value (SocketConnectOK, SocketSendCommandOK or
        /// SocketReceiveCommandOK) to decide its bool result, so every other value, CommNotComplete
        /// included, counts as failure.
        /// </summary>
        public enum SocketErrorDefine
        {
            NoneError = 0x00,
            CommNotComplete = 0x01,
            ParametersError = 0x02,
            SocketEngineBusy = 0x03,
            UserAbourt = 0x04,
            TimeoutReach = 0x05,
            SocketNewFail = 0x06,
            SocketConnectFail = 0x07,
            SocketConnectOK = 0x08,
            SocketDisconnectedWhenStartToSend = 0x09,
            SocketSendCommandFail = 0x0A,
            SocketSendCommandOK = 0x0B,
            SocketDisconnectedWhenStartToReceive = 0x0C,
            SocketReceiveCommandOK = 0x0D,
            SocketReceiveCommandFail = 0x0E
        }

        /// <summary>
        /// Set both NetworkIP and PortNo before OpenPort. NetworkIP goes through IPAddress.Parse
        /// with no host-name lookup, and the socket is InterNetwork, so it has to be an IPv4
        /// address literal.
        /// </summary>
        public static string NetworkIP;
        public static int PortNo;
        /// <summary>
        /// Holds the first reply line from CheckPrinterStatus, which runs only when an asynchronous
        /// open times out; it is emptied at the start of each check.
        /// </summary>
        public static string printerStateString;
        private const int MaxOpenInterval = 5000;
        private const int MaxSendInterval = 5000;
        /// <summary>
        /// Milliseconds, used by the timeout timer, by SendTimeout and, times 1000, by the connect
        /// poll. OpenPort overwrites it with MaxOpenInterval, so a value from SetTimeoutInterval
        /// lasts only until the next OpenPort.
        /// </summary>
        private static int timeoutInterval;
        /// <summary>
        /// Target of the asynchronous receive. It is cleared before each read and decoded whole
        /// afterwards, so the zeros past the received bytes mark the end of the text.
        /// </summary>
        private static byte[] packetBuffer = new byte[2048];
        /// <summary>
        /// Bytes of the send in progress; the asynchronous callback replaces it with the unsent
        /// remainder.
        /// </summary>
        private static byte[] byteData;
        private static string errString;
        /// <summary>
        /// Text of the latest reply; it is reset at the start of each read and appended to by the
        /// read code.
        /// </summary>
        private static string receiveBuffer;
        /// <summary>
        /// Raw bytes of the latest reply, cleared at the start of each read.
        /// </summary>
        private static List<byte> ReadByteData = new List<byte>();
        /// <summary>
        /// Outcome of the latest operation. Worker threads, callbacks and Timeout_Reach write it,
        /// and the calling thread reads it after commandEnd is signalled.
        /// </summary>
        private static SocketErrorDefine LastError;
        /// <summary>
        /// Set by the completion callbacks or by Timeout_Reach to end the polling loops of the
        /// asynchronous workers; it is volatile so those loops see the change.
        /// </summary>
        private static volatile bool bActionEnd;
        private static System.Timers.Timer timer;
        private static Socket clientSocket;
        /// <summary>
        /// A single permit, so only one operation runs at a time. A caller waits up to 1 s for it
        /// and otherwise fails with SocketEngineBusy.
        /// </summary>
        private static Semaphore gate = new Semaphore(1, 1);
        /// <summary>
        /// The caller resets it before starting a worker, and the worker sets it in its finally
        /// block, so the caller's WaitOne returns on every exit path of the worker.
        /// </summary>
        private static ManualResetEvent commandEnd = new ManualResetEvent(false);

        /// <summary>
        /// While true, OpenPort and both send overloads start the _Sync worker variants instead of
        /// the asynchronous ones.
        /// </summary>
        private static bool bSyncSend = true;
        public static bool m_bNewWiFiCmd = false;
        /// <summary>
        /// True while an asynchronous send is pending; Timeout_Reach then offers to keep waiting
        /// instead of failing.
        /// </summary>
        private static bool bSending = false;
        /// <summary>
        /// Counts consecutive short sends in SendData_Sync across calls. It is reset by a full send
        /// or when the user is asked.
        /// </summary>
        private static int SkipSendFailCnt = 0;
        /// <summary>
        /// Raised by the System.Timers.Timer on a thread-pool thread. Disabling the timer first
        /// keeps AutoReset from firing it again while the dialog is open. If a send is pending and
        /// the user answers Yes, the timer restarts for another full interval and nothing else
        /// changes. Otherwise LastError becomes TimeoutReach and bActionEnd ends the waiting worker
        /// loop.
        /// </summary>
        public static void Timeout_Reach(object sender, System.Timers.ElapsedEventArgs e)
        {
            timer.Enabled = false;
            if (bSending)
            {
                if (MessageBox.Show("Network Timeout Reach.\r\nDo you want to continue to wait for the data to be sent ?", "ERROR_IO_PENDING", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    timer.Enabled = true;
                    return;
                }
            }
            LastError = SocketErrorDefine.TimeoutReach;
            Log.Debug("<< Warning >> Timeout Reach !!");
            bActionEnd = true;
        }

        /// <summary>
        /// Creates the timer on first use and reloads Interval on every call, so a timeoutInterval
        /// changed since the last wait applies to this one.
        /// </summary>
        private static void EnableTimer()
        {
            if (timer == null)
            {
                timer = new System.Timers.Timer(timeoutInterval);
                timer.Elapsed += new System.Timers.ElapsedEventHandler(Timeout_Reach);
                timer.AutoReset = true;
            }
            timer.Interval = timeoutInterval;
            timer.Enabled = true;
        }

        /// <summary>
        /// The value is in milliseconds. OpenPort resets it to 5000, so call this after OpenPort
        /// for a different send or read timeout.
        /// </summary>
        public static void SetTimeoutInterval(int Interval)
        {
            Log.Debug("Set Timeout Interval = " + Interval.ToString() + " ms");
            timeoutInterval = Interval;
        }

        public static bool OpenPort()
        {
            try
            {
                Boolean bRetVal = false;

                // Drops any existing socket first, so each open starts a fresh connection.
                ClosePort();

                // 5000 ms; in Connect_Sync this becomes a Poll of 5,000,000 µs.
                timeoutInterval = MaxOpenInterval; // 5sec To Open Port

                // CommNotComplete stays in place if no step reports a result, and it counts as
                // failure below.
                LastError = SocketErrorDefine.CommNotComplete;
                bActionEnd = false;
                if (String.IsNullOrEmpty(NetworkIP))
                {
                    LastError = SocketErrorDefine.ParametersError;
                    return false;
                }

                // Lock Object To Prevent System Busy
                if (!gate.WaitOne(1000, true))
                {
                    LastError = SocketErrorDefine.SocketEngineBusy;
                    return false;
                }

                // Has to be reset before the thread starts; a signal left over from an earlier
                // operation would make WaitOne return at once.
                commandEnd.Reset();

                Log.Debug("[Connect] " + NetworkIP + " [Port] " + PortNo.ToString() + " [Timeout] " + timeoutInterval.ToString());

                Thread thdComm;
                // The sync worker connects by itself. The async worker starts BeginConnect and
                // polls until Connect_Callback or Timeout_Reach sets bActionEnd.
                if (bSyncSend == true)
                {
                    thdComm = new Thread(OpenPort_Thread_Sync);
                }
                else
                {
                    thdComm = new Thread(OpenPort_Thread);
                }
                thdComm.Start();

                // Blocks the calling thread, a UI thread included, until the worker's finally
                // block sets commandEnd.
                commandEnd.WaitOne();

                if (LastError == SocketErrorDefine.SocketConnectOK)
                {
                    bRetVal = true;
                }
                else
                {
                    Log.Debug("<< Warning >> Connect Fail !! " + LastError.ToString());
                }
                // The sync worker creates the timer if it is missing. Switching it off here stops
                // a wait the async path may have left running.
                timer.Enabled = false;
                gate.Release();

                return bRetVal;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Thread To Open Port
        /// </summary>

        private static void OpenPort_Thread()
        {
            // Asynchronous open. A connect that does not finish within timeoutInterval ends
            // through Timeout_Reach.
            try
            {
                // Connect only starts the connect; the outcome arrives later in Connect_Callback.
                if (!Connect())
                {
                    return;
                }

                // The timer starts after BeginConnect, so its interval measures only the connect
                // wait.
                EnableTimer();

                // Checks every 20 ms until Connect_Callback or Timeout_Reach sets bActionEnd.
                while (bActionEnd == false)
                {
                    Thread.Sleep(20);
                }

                return;
            }
            catch (Exception e)
            {
                Log.Debug("<< Warning >> [OpenPort_Thread] Error. " + e.ToString());
                return;
            }
            finally
            {
                try
                {
                    if (timer != null)
                    {
                        if (timer.Enabled == true)
                        {
                            timer.Enabled = false;
                        }
                    }

                    // On a timeout the pending connect is dropped by closing the socket. A
                    // separate connection on port 4900 then asks for the printer state.
                    if (LastError == SocketErrorDefine.TimeoutReach)
                    {
                        if (clientSocket != null)
                        {
                            clientSocket.Close();
                        }
                        // 往網路卡丟Printer State指令確認K3Wi是否卡住
                        CheckPrinterStatus();
                    }
                }
                catch (Exception)
                {
                }
                // Sits outside the inner try, so the caller is released even if the cleanup
                // throws.
                commandEnd.Set();
            }
        }

        /// <summary>
        /// Thread To Open Port
        /// </summary>

        private static void OpenPort_Thread_Sync()
        {
            try
            {
                // The timer is created disabled, so OpenPort can safely switch it off later. The
                // synchronous connect does its own timing with Poll.
                if (timer == null)
                {
                    timer = new System.Timers.Timer(timeoutInterval);
                    timer.Elapsed += new System.Timers.ElapsedEventHandler(Timeout_Reach);
                    timer.AutoReset = true;
                    timer.Enabled = false;
                }

                // Connect_Sync writes LastError itself, and OpenPort reads only LastError, so the
                // bool result is not needed here.
                Connect_Sync();

                return;
            }
            catch (Exception e)
            {
                Log.Debug("<< Warning >> [OpenPort_Thread_Sync] Error. " + e.ToString());
                return;
            }
            finally
            {
                commandEnd.Set();
            }
        }
        /// <summary>
        /// Opens a separate connection on port 4900 and sends one line, "printer state". The first
        /// reply line is stored in printerStateString. It waits at most 3 s for that line. Errors
        /// only go to the console, leaving the string empty; the connection is closed either way.
        /// </summary>
        private static void CheckPrinterStatus()
        {
            TcpClient client = null;
            try
            {
                Log.Debug("[Check Printer Status] " + NetworkIP + " [Port] 4900 ");
                printerStateString = "";
                client = new TcpClient(NetworkIP, 4900);
                NetworkStream stream = new NetworkStream(client.Client);
                StreamReader reader = new StreamReader(stream);
                StreamWriter writer = new StreamWriter(stream);
                Log.Debug(">>>> printer state");
                writer.WriteLine("printer state");
                writer.Flush();
                reader.BaseStream.ReadTimeout = 3000;
                printerStateString = reader.ReadLine();
                Log.Debug("<<<< " + printerStateString.ToString());
                reader.Close();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            finally
            {
                if (client != null)
                {
                    client.Close();
                }
            }
        }

        /// <summary>
        /// Do Socket Connect Ex.
        /// </summary>
        private static bool Connect_Sync()
        {
            try
            {
                // A socket that is still connected is reused. Since OpenPort calls ClosePort
                // first, clientSocket is normally null here and a new IPv4 TCP socket is made.
                if (clientSocket == null || !clientSocket.Connected)
                {
                    clientSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.IP);
                    if (clientSocket == null)
                    {
                        LastError = SocketErrorDefine.SocketNewFail;
                        return false;
                    }
                }

                // IPAddress.Parse throws on text that is not an address, and the outer catch turns
                // that into SocketNewFail.
                IPAddress clientIP = IPAddress.Parse(NetworkIP);
                if (clientIP == null)
                {
                    LastError = SocketErrorDefine.SocketNewFail;
                    return false;
                }

                IPEndPoint clientEnd = new IPEndPoint(clientIP, PortNo);
                if (clientEnd == null)
                {
                    LastError = SocketErrorDefine.SocketNewFail;
                    return false;
                }

                try
                {
                    // In non-blocking mode Connect throws WouldBlock while the handshake runs,
                    // which lets Poll below put a time limit on the wait.
                    clientSocket.Blocking = false;
                    clientSocket.Connect(clientEnd);
                }
                catch (SocketException e)
                {
                    // Any error other than WouldBlock is a real connect failure, and the socket is
                    // closed at once.
                    if (e.ErrorCode != (int)SocketError.WouldBlock)
                    {
                        clientSocket.Close();
                        LastError = SocketErrorDefine.SocketNewFail;
                        return false;
                    }

                    // Poll takes microseconds: 5000 ms × 1000 = 5,000,000 µs, so the handshake
                    // gets 5 s to make the socket writable.
                    if (!clientSocket.Poll((timeoutInterval * 1000), SelectMode.SelectWrite))
                    {
                        clientSocket.Close();
                        LastError = SocketErrorDefine.TimeoutReach;
                        return false;
                    }

                    // A refused connect also polls as writable; only a connected socket goes on.
                    if (!clientSocket.Connected)
                    {
                        clientSocket.Close();
                        LastError = SocketErrorDefine.SocketConnectFail;
                        return false;
                    }

                    // Switches back to blocking mode so that later Send and Receive calls wait
                    // normally.
                    clientSocket.Blocking = true;
                    LastError = SocketErrorDefine.SocketConnectOK;
                    return true;
                }
            }
            catch (Exception)
            {
                LastError = SocketErrorDefine.SocketNewFail;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Do Socket Connect.
        /// </summary>
        private static bool Connect()
        {
            try
            {
                if (clientSocket == null || !clientSocket.Connected)
                {
                    clientSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.IP);
                    if (clientSocket == null)
                    {
                        LastError = SocketErrorDefine.SocketNewFail;
                        return false;
                    }
                }

                IPAddress clientIP = IPAddress.Parse(NetworkIP);
                if (clientIP == null)
                {
                    LastError = SocketErrorDefine.SocketNewFail;
                    return false;
                }

                IPEndPoint clientEnd = new IPEndPoint(clientIP, PortNo);
                if (clientEnd == null)
                {
                    LastError = SocketErrorDefine.SocketNewFail;
                    return false;
                }
                // Returns at once; Connect_Callback records the outcome and sets bActionEnd.
                clientSocket.BeginConnect(clientEnd, new AsyncCallback(Connect_Callback), null);
            }
            catch (Exception)
            {
                LastError = SocketErrorDefine.SocketNewFail;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Finish The Socket Connect Data Transfer
        /// </summary>
        private static void Connect_Callback(IAsyncResult result)
        {
            try
            {
                // If the socket is not connected when the callback runs, the connect counts as
                // failed and EndConnect is not called.
                if (clientSocket == null || !clientSocket.Connected)
                {
                    LastError = SocketErrorDefine.SocketConnectFail;
                    return;
                }

                // EndConnect rethrows any connect error, and the catch turns it into
                // SocketConnectFail.
                clientSocket.EndConnect(result);
                LastError = SocketErrorDefine.SocketConnectOK;
                return;
            }
            catch (Exception)
            {
                LastError = SocketErrorDefine.SocketConnectFail;
                return;
            }
            finally
            {
                // Set on every exit, so OpenPort_Thread stops polling.
                bActionEnd = true;
            }
        }

        /// <summary>
        /// Start To Close Comm Port
        /// </summary>
        /// <returns>it is success,return true.it is Failure,return false</returns>
        public static bool ClosePort()
        {
            try
            {
                // Having nothing to close counts as success, which lets OpenPort call ClosePort
                // unconditionally.
                if (clientSocket == null)
                {
                    return true;
                }

                Log.Debug("[Disconnect] " + NetworkIP);
                Log.Debug("".PadLeft(20, '-'));
                // Disconnect(false) shuts the connection down without keeping the socket reusable,
                // and Close then releases it.
                clientSocket.Disconnect(false);
                clientSocket.Close();
                clientSocket = null;
                return true;
            }
            catch (Exception e)
            {
                // If Disconnect throws, the socket is still closed and cleared, but the method
                // returns false and keeps the message in errString.
                errString = e.Message;
                clientSocket.Close();
                clientSocket = null;
                return false;
            }
        }

        /// <summary>
        /// Start To Send String To Printer
        /// </summary>
        /// <param name="command">String That Will Be Sent</param>
        /// <returns>it is success,return true.it is Failure,return false</returns>
        public static bool SendStringToPrinter(string command)
        {
            Boolean bRetVal = false;

            try
            {

                LastError = SocketErrorDefine.CommNotComplete;
                bActionEnd = false;
                // If no socket exists this throws, and the catch returns false with LastError
                // still CommNotComplete.
                if (!clientSocket.Connected)
                {
                    LastError = SocketErrorDefine.SocketDisconnectedWhenStartToSend;
                    return false;
                }

                // Lock Object To Prevent System Busy
                if (!gate.WaitOne(1000, true))
                {
                    LastError = SocketErrorDefine.SocketEngineBusy;
                    return false;
                }

                // ASCII encoding turns every non-ASCII character into '?', so only 7-bit text
                // reaches the printer unchanged.
                byteData = Encoding.ASCII.GetBytes(command);
                Log.Debug("Send String To Printer : " + byteData.Length.ToString() + " bytes");

                commandEnd.Reset();

                Thread thdComm;
                // The worker sends byteData and sets commandEnd when it is done.
                if (bSyncSend == true)
                {
                    thdComm = new Thread(SendStringToPrinter_Thread_Sync);
                }
                else
                {
                    thdComm = new Thread(SendStringToPrinter_Thread);
                }
                thdComm.Start();

                commandEnd.WaitOne();

                // Only SendCommandOK counts as success; TimeoutReach or any other value returns
                // false.
                if (LastError == SocketErrorDefine.SocketSendCommandOK)
                {
                    bRetVal = true;
                }
                timer.Enabled = false;
                gate.Release();
            }
            catch (Exception)
            {
                bRetVal = false;
            }

            return bRetVal;
        }

        /// <summary>
        /// Start To Send File To Printer-ex
        /// </summary>
        /// <param name="command">Byte Array That Will Be Sent</param>
        /// <returns>it is success,return true.it is Failure,return false</returns>
        public static bool SendStringToPrinter(byte[] command)
        {
            Boolean bRetVal = false;

            try
            {
                // SendData_Sync and SendData each set SendTimeout from timeoutInterval again
                // before the actual send.
                clientSocket.SendTimeout = 60000; // 60sec To Send Data

                LastError = SocketErrorDefine.CommNotComplete;
                bActionEnd = false;
                if (!clientSocket.Connected)
                {
                    LastError = SocketErrorDefine.SocketDisconnectedWhenStartToSend;
                    return false;
                }

                // Lock Object To Prevent System Busy
                if (!gate.WaitOne(1000, true))
                {
                    LastError = SocketErrorDefine.SocketEngineBusy;
                    return false;
                }

                // Works on a copy, so the caller may reuse its array, and the workers can shorten
                // byteData without touching it.
                byteData = new byte[command.GetLength(0)];
                command.CopyTo(byteData, 0);

                commandEnd.Reset();

                Log.Debug("Send Byte To Printer : " + byteData.Length.ToString() + " bytes");
                Thread thdComm;
                if (bSyncSend == true)
                {
                    thdComm = new Thread(SendStringToPrinter_Thread_Sync);
                }
                else
                {
                    thdComm = new Thread(SendStringToPrinter_Thread);
                }
                thdComm.Start();

                commandEnd.WaitOne();

                if (LastError == SocketErrorDefine.SocketSendCommandOK)
                {
                    bRetVal = true;
                }
                timer.Enabled = false;
                gate.Release();
            }
            catch (Exception)
            {
                bRetVal = false;
            }

            return bRetVal;
        }

        /// <summary>
        /// Thread To Send String
        /// </summary>

        private static void SendStringToPrinter_Thread_Sync()
        {
            try
            {
                // On success SendData_Sync sets SendCommandOK itself; only failure is written
                // here.
                if (!SendData_Sync(byteData))
                {
                    LastError = SocketErrorDefine.SocketSendCommandFail;
                }

                return;
            }
            catch (Exception e)
            {
                Log.Debug("<< Warning >> SendStringToPrinter_Thread_Sync Error. " + e.ToString());
                LastError = SocketErrorDefine.SocketSendCommandFail;
                return;
            }
            finally
            {

                // Releases the caller whether the send succeeded, failed or threw.
                commandEnd.Set();
            }
        }
        private static void SendStringToPrinter_Thread()
        {
            try
            {
                // SendData only queues BeginSend; SendData_Callback reports how it ended.
                if (!SendData())
                {
                    LastError = SocketErrorDefine.SocketSendCommandFail;
                    return;
                }

                EnableTimer();

                // Checks every 1 ms until SendData_Callback or Timeout_Reach sets bActionEnd.
                while (bActionEnd == false)
                {
                    Thread.Sleep(1);
                }

                return;
            }
            catch (Exception e)
            {
                Log.Debug("<< Warning >> SendStringToPrinter_Thread Error. " + e.ToString());
                LastError = SocketErrorDefine.SocketSendCommandFail;
                return;
            }
            finally
            {
                try
                {
                    if (timer != null)
                    {
                        if (timer.Enabled)
                        {
                            timer.Enabled = false;
                        }
                    }

                    // After a timeout the socket is closed, so OpenPort has to run again before
                    // any further traffic.
                    if (LastError == SocketErrorDefine.TimeoutReach)
                    {
                        Log.Debug("<< Warning >> Timeout Reach (Send Data)");
                        if (clientSocket != null)
                        {
                            clientSocket.Close();
                        }
                    }
                }
                catch (Exception)
                {
                }
                commandEnd.Set();
            }
        }

        // Synchronous Send Data
        private static bool SendData_Sync(byte[] byteSendData)
        {
            int nSentSize = 0;
            try
            {
                // In milliseconds; it limits each blocking Send.
                clientSocket.SendTimeout = timeoutInterval;
                // Waits up to 10,000,000 µs, that is 10 s, for the socket to accept data. If it
                // does not, nSentSize stays 0 and the whole buffer counts as unsent.
                if (clientSocket.Poll(10000000, SelectMode.SelectWrite))
                {
                    nSentSize = clientSocket.Send(byteSendData);
                }
                // A short send is retried with the rest. For example, with 1000 bytes and 600
                // sent, a 400-byte array starting at offset 600 is sent next.
                if (nSentSize != byteSendData.Length)
                {
                    // The first four short sends in a row each wait 4 s. The fifth resets the
                    // counter and asks the user, and No ends the send with false.
                    if (SkipSendFailCnt > 3)
                    {
                        SkipSendFailCnt = 0;
                        if (MessageBox.Show("Network Timeout Reach.\r\nDo you want to continue to wait for the data to be sent ?", "ERROR_IO_PENDING", MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        SkipSendFailCnt++;
                        Thread.Sleep(4000);
                    }
                    byte[] newData = new byte[byteSendData.Length - nSentSize];
                    Array.Copy(byteSendData, nSentSize, newData, 0, newData.Length);
                    byteSendData = newData;
                    // Each retry is a recursive call, so the stack grows by one frame per short
                    // send.
                    if (!SendData_Sync(byteSendData))
                    {
                        return false;
                    }
                }
                else
                {
                    // A full send clears the count of consecutive short sends.
                    SkipSendFailCnt = 0;
                }
            }
            catch (Exception e)
            {
                Log.Debug("Send Data (SendData_Sync) Error : " + e.ToString());
                errString = e.Message;
                return false;
            }
            // Each level that finishes without error sets SendCommandOK, and the outermost return
            // decides the result.
            LastError = SocketErrorDefine.SocketSendCommandOK;
            return true;
        }
        /// <summary>
        /// Do Socket Send.
        /// </summary>
        private static bool SendData()
        {
            try
            {
                // Marks the send as pending, so Timeout_Reach asks the user before giving up.
                bSending = true;
                Log.Debug("Send Data : " + byteData.Length.ToString());
                clientSocket.SendTimeout = timeoutInterval;
                // clientSocket is passed as the state object, but the callback uses the static
                // field instead.
                clientSocket.BeginSend(byteData, 0, byteData.Length, SocketFlags.None, new AsyncCallback(SendData_Callback), clientSocket);
            }
            catch (Exception e)
            {
                Log.Debug("Send Data (BeginSend) Error : " + e.ToString());
                errString = e.Message;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Finish The Socket Send Data Transfer
        /// </summary>
        private static void SendData_Callback(IAsyncResult result)
        {
            try
            {
                // EndSend returns the number of bytes sent or rethrows the send error, which the
                // catch handles.
                Int32 nSentSize = clientSocket.EndSend(result);
                if (nSentSize != byteData.Length)
                {
                    // On a short send the user decides. Yes copies the unsent tail of byteData,
                    // the same way SendData_Sync does, and sends it with this same callback.
                    if (MessageBox.Show("Network Timeout Reach.\r\nDo you want to continue to wait for the data to be sent ?", "ERROR_IO_PENDING", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        byte[] newData = new byte[byteData.Length - nSentSize];
                        Array.Copy(byteData, nSentSize, newData, 0, newData.Length);
                        byteData = newData;
                        clientSocket.BeginSend(byteData, 0, byteData.Length, SocketFlags.None
                                                , new AsyncCallback(SendData_Callback), clientSocket);
                        return;
                    }
                }
                // IsCompleted is already true once EndSend has returned, so the result here
                // depends on whether EndSend threw.
                if (result.IsCompleted)
                {
                    LastError = SocketErrorDefine.SocketSendCommandOK;
                }
                else
                {
                    LastError = SocketErrorDefine.SocketSendCommandFail;
                    Log.Debug("Send Data Error : IsCompleted = false");
                }
            }
            catch (Exception e)
            {
                Log.Debug("Send Data (EndSend) Error : " + e.ToString());
                LastError = SocketErrorDefine.SocketSendCommandFail;
                errString = e.Message;
            }
            finally
            {
                // Ends the polling loop in SendStringToPrinter_Thread on every path out of the
                // try.
                bActionEnd = true;
            }
            bSending = false;
        }

        /// <summary>
        /// A synchronous read with no worker thread or timer. The caller blocks inside
        /// Socket.Receive until that call returns.
        /// </summary>
        public static bool BlockReadString()
        {
            bool bRetVal = false;

            LastError = SocketErrorDefine.CommNotComplete;
            bActionEnd = false;

            if (!clientSocket.Connected)
            {
                LastError = SocketErrorDefine.SocketDisconnectedWhenStartToReceive;
                return false;
            }


            // Lock Object To Prevent System Busy
            if (!gate.WaitOne(1000, true))
            {
                LastError = SocketErrorDefine.SocketEngineBusy;
                return false;
            }

            Array.Clear(packetBuffer, 0, packetBuffer.GetUpperBound(0));
            // Takes at most 512 bytes per call; anything more stays queued for the next read.
            Byte[] communicationBuffer = new Byte[512];
            receiveBuffer = "";
            ReadByteData.Clear();
            try
            {
                int readSize = clientSocket.Receive(communicationBuffer);
                if (readSize > 0)
                {
                    bRetVal = true;
                    Byte[] readBytes = new byte[readSize];
                    Array.Copy(communicationBuffer, 0, readBytes, 0, readSize);
                    ReadByteData.AddRange(readBytes);
                    char[] delimiter = { '\0' };
                    // The whole zero-filled buffer is decoded and split at NUL, so bytes past
                    // readSize drop out and only the first non-empty piece is kept. For example,
                    // "1\r\n" followed by zeros gives "1\r\n".
                    string[] receivedData = Encoding.UTF8.GetString(communicationBuffer).Split(delimiter, StringSplitOptions.RemoveEmptyEntries);
                    if (receivedData.Length > 0)
                    {
                        receiveBuffer += receivedData[0];
                    }
                }
            }
            finally
            {
                // Releases the gate even when Receive throws; the exception itself still reaches
                // the caller.
                gate.Release();
            }
            return bRetVal;
        }
        /// <summary>
        /// Start To Read String From Printer
        /// </summary>
        /// <returns>it is success,return true.it is Failure,return false</returns>
        public static bool ReadString()
        {
            Boolean bRetVal = false;

            try
            {
                LastError = SocketErrorDefine.CommNotComplete;
                bActionEnd = false;

                if (!clientSocket.Connected)
                {
                    LastError = SocketErrorDefine.SocketDisconnectedWhenStartToReceive;
                    return false;
                }


                // Lock Object To Prevent System Busy
                if (!gate.WaitOne(1000, true))
                {
                    LastError = SocketErrorDefine.SocketEngineBusy;
                    return false;
                }

                // Clearing matters because ReadData_Callback decodes the whole buffer, and the
                // zeros past the new bytes have to end the text.
                Array.Clear(packetBuffer, 0, packetBuffer.GetUpperBound(0));
                receiveBuffer = "";
                ReadByteData.Clear();
                commandEnd.Reset();

                // Always uses the asynchronous reader, so the wait is limited by the timer through
                // timeoutInterval.
                Thread thdComm = new Thread(ReadString_Thread);
                thdComm.Start();

                commandEnd.WaitOne();
                if (LastError == SocketErrorDefine.SocketReceiveCommandOK)
                {
                    bRetVal = true;
                }
                // The reader thread started the timer through EnableTimer unless ReadData failed
                // first.
                timer.Enabled = false;
                gate.Release();
            }
            catch (Exception)
            {
                bRetVal = false;
            }

            return bRetVal;
        }

        /// <summary>
        /// Thread To Read String 
        /// </summary>
        public static void ReadString_Thread()
        {
            try
            {
                // ReadData only starts BeginReceive; ReadData_Callback fills the buffers and sets
                // LastError.
                if (!ReadData())
                {
                    LastError = SocketErrorDefine.SocketReceiveCommandFail;
                    return;
                }

                EnableTimer();

                while (bActionEnd == false)
                {
                    Thread.Sleep(20);
                }

                return;
            }
            catch (Exception)
            {
                LastError = SocketErrorDefine.SocketReceiveCommandFail;
                return;
            }
            finally
            {
                try
                {
                    if (timer != null)
                    {
                        if (timer.Enabled)
                        {
                            timer.Enabled = false;
                        }
                    }

                    // A receive that timed out is dropped by closing the socket, so the connection
                    // has to be opened again.
                    if (LastError == SocketErrorDefine.TimeoutReach)
                    {
                        if (clientSocket != null)
                        {
                            clientSocket.Close();
                        }
                    }
                }
                catch (Exception)
                {
                }
                commandEnd.Set();
            }
        }

        /// <summary>
        /// Do Socket Recv.
        /// </summary>

        private static bool ReadData()
        {
            try
            {
                // GetUpperBound gives 2047 for the 2048-byte buffer, so the receive never writes
                // the last byte and the decoded text always ends in a NUL.
                int len = packetBuffer.GetUpperBound(0);
                // Only one receive is made: the reply is whatever arrives in the first chunk, at
                // most 2047 bytes.
                clientSocket.BeginReceive(packetBuffer, 0, len, SocketFlags.None, new AsyncCallback(ReadData_Callback), null);
            }
            catch (Exception e)
            {
                Log.Debug("Read Data (BeginReceive) Error : " + e.ToString());
                errString = e.Message;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Finish The Socket Recv Data Transfer
        /// </summary>
        private static void ReadData_Callback(IAsyncResult result)
        {
            char[] delimiter = { '\0' };
            try
            {
                

                // Check how many data had been received
                int readSize = clientSocket.EndReceive(result);
                // ReadByteData gets the bytes exactly as received, embedded NULs included.
                if (readSize > 0)
                {
                    Byte[] readBytes = new byte[readSize];
                    Array.Copy(packetBuffer, 0, readBytes, 0, readSize);
                    ReadByteData.AddRange(readBytes);
                }

                // Copy Received Data To Reception Buffer
                string[] receivedData = Encoding.UTF8.GetString(packetBuffer).Split(delimiter, StringSplitOptions.RemoveEmptyEntries);
                // Only the first non-empty NUL-separated piece is appended; text after an embedded
                // NUL stays in ReadByteData but not in receiveBuffer.
                if (receivedData.Length > 0)
                {
                    receiveBuffer += receivedData[0];
                }

                // No bytes means the printer closed the connection: the read fails.
                LastError = readSize > 0 ? SocketErrorDefine.SocketReceiveCommandOK : SocketErrorDefine.SocketReceiveCommandFail;
                return;
            }
            catch (Exception e)
            {
                Log.Debug("Read Data (EndReceive) Error : " + e.ToString());
                LastError = SocketErrorDefine.SocketReceiveCommandFail;
                errString = e.Message;
                return;
            }
            finally
            {
                // Ends the loop in ReadString_Thread after success, failure or an exception.
                bActionEnd = true;
            }
        }

        /// <summary>
        /// Get Receive Buffer
        /// </summary>
        public static string GetReceiveString()
        {
            // Text from the latest read; it is empty if that read decoded no text.
            return receiveBuffer;
        }

        /// <summary>
        /// Get Receive Byte Buffer
        /// </summary>
        public static List<byte> GetReceiveByte()
        {
            // Returns the shared list itself, which the next read clears and refills, so copy it
            // to keep the data.
            return ReadByteData;
        }

        /// <summary>
        /// Disable Active Response Network Process
        /// </summary>
        /// <returns>
        /// -1 : Fail
        ///  0 : Already Disable
        ///  1 : OK
        /// </returns>
        public static int DisableActiveResponseNetworkProcess()
        {
            string[] delimiter = { "\r\n" };
            // Asks for the current setting first; -1 means the send failed.
            if (!SendStringToPrinter("^XSET,ACTIVERESPONSE\r\n"))
                return -1;
            // Keeps reading until some CRLF-separated line is a single digit. Other lines are
            // skipped, and a failed or timed-out read returns -1.
            while (true)
            {
                if (!ReadString())
                    return -1;
                string[] receiveStrings = GetReceiveString().Split(delimiter, StringSplitOptions.RemoveEmptyEntries);
                for (int i = 0; i < receiveStrings.Length; i++)
                {
                    // For example, the reply "OK\r\n1\r\n" splits into OK and 1. Since 1 is not 0,
                    // ^XSET,ACTIVERESPONSE,0 is sent and the method returns 1; a 0 returns 0
                    // without sending anything.
                    if ((receiveStrings[i].Length == 1) && Char.IsDigit(receiveStrings[i][0]))
                    {
                        if (Convert.ToInt32(receiveStrings[i].Substring(0, 1)) == 0)
                            return 0;
                        // Only the send is checked; no reply to the disabling command is read.
                        if (!SendStringToPrinter("^XSET,ACTIVERESPONSE,0\r\n"))
                            return -1;
                        return 1;
                    }
                }
            }
        }

        /// <summary>
        /// Enable Active Response Network Process
        /// </summary>
        public static void RestoreActiveResponseNetworkProcess()
        {
            // Sends the enabling command and ignores whether the send succeeded.
            SendStringToPrinter("^XSET,ACTIVERESPONSE,1\r\n");
        }

        /// <summary>
        /// Get Printer bDNSc_enable/bsmtpURL_enable Setting
        /// </summary>
        public static int GetNetConfig(out bool bDNSc_enable, out bool bsmtpURL_enable)
        {
            // Splitting on both commas and CRLF turns a one-line comma list into separate fields.
            string[] delimiters = { ",", "\r\n" };

            // Both flags are false on every failure path: -1 comes back when the send or the
            // single read fails.
            bDNSc_enable = bsmtpURL_enable = false;
            if (!SendStringToPrinter("^XSET,NETSPEED\r\n"))
                return -1;
            if (!ReadString())
                return -1;
            string recvStr = GetReceiveString();
            string[] sets = recvStr.Split(delimiters, StringSplitOptions.RemoveEmptyEntries);
            // A reply with only one field still returns 1 and leaves both flags false.
            if (sets.Length == 1)
                return 1;
            // For example, "100,1,0\r\n" gives the fields 100, 1 and 0, so bDNSc_enable becomes
            // true and bsmtpURL_enable stays false; the first field is not examined.
            if ((sets.Length >= 2) && (sets[1] == "1"))
                bDNSc_enable = true;
            if ((sets.Length >= 3) && (sets[2] == "1"))
                bsmtpURL_enable = true;
            return 1;
        }
    }
}
