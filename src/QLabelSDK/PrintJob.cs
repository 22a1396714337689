using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO.Ports;
using System.Text;
using System.Threading;
using DeviceCtrl;

namespace QLabelSDK
{
    /// <summary>
    /// Connection kinds; the names are shown and compared as text.
    /// </summary>
    public enum CommunicationType
    {
        USB,
        COM,
        COM1,
        LPT1,
        LPT2,
        Network
    }

    public enum PrinterLanguage
    {
        EZPL,
        GZPL,
        EPL
    }

    /// <summary>
    /// Description of the selected printer connection. USBName holds the USB device string, or
    /// the IP address text for Network; COMName the serial port name, or the display name for USB.
    /// </summary>
    public class PrintJob
    {
        /// <summary>
        /// Used by SendQuery when it is given 0.
        /// </summary>
        private const int DefaultQueryTimeout = 3000;

        public static PrinterLanguage printerLanguage;

        public CommunicationType CommunicationType { get; set; }
        public string USBName { get; set; }
        public string COMName { get; set; }
        public int BaudRate { get; set; } = 9600;
        public long NetworkIPAddress { get; set; }
        public int NetworkPort { get; set; } = 9100;
        public string PrinterModel { get; set; }
        public int Dpi { get; set; }
        public string[] ValidCOM { get; private set; } = new string[0];

        /// <summary>
        /// Device strings of the attached USB printers.
        /// </summary>
        public IEnumerable<string> ValidUSBPrinters
        {
            get { return DeviceCtrl.PrinterControl.GetUsbPrinter(); }
        }

        /// <summary>
        /// The device SendQuery has open, so closeport can close it.
        /// </summary>
        private IDev mDev;

        public void DiscoverCOM()
        {
            ValidCOM = SerialPort.GetPortNames();
        }

        /// <summary>
        /// Opens the link CommunicationType names, sends command (with CR LF added), and collects
        /// the reply until it holds expectedToken and its line and the printer has been quiet for
        /// 100 ms, or until timeoutMs passes (0 = 3000 ms). Closes the link and returns what was
        /// received, "" when nothing was.
        /// </summary>
        public string SendQuery(string command, string expectedToken, int timeoutMs)
        {
            IDev dev;
            switch (CommunicationType)
            {
                case CommunicationType.USB:
                    dev = new clsDevUSB(true);
                    dev.UsbName = USBName;
                    break;
                case CommunicationType.COM:
                case CommunicationType.COM1:
                    dev = new clsDevComPort();
                    dev.ComInfo.ComName = string.IsNullOrEmpty(COMName) ? CommunicationType.ToString() : COMName;
                    dev.ComInfo.BaudRate = BaudRate;
                    break;
                case CommunicationType.Network:
                    dev = new clsDevSocket(USBName, NetworkPort);
                    break;
                default:
                    return "";
            }
            if (timeoutMs <= 0)
                timeoutMs = DefaultQueryTimeout;

            object replyLock = new object();
            StringBuilder reply = new StringBuilder();
            Stopwatch sinceData = Stopwatch.StartNew();
            dev.bUseReadCallBack = true;
            dev.DataReceiveCallback += delegate (byte[] data)
            {
                lock (replyLock)
                {
                    reply.Append(Encoding.ASCII.GetString(data));
                    sinceData.Restart();
                }
            };

            closeport();
            mDev = dev;
            string errMsg;
            if (!dev.Open(out errMsg))
            {
                closeport();
                return "";
            }
            if (!command.EndsWith("\r\n"))
                command += "\r\n";
            if (dev.Write(command))
            {
                Stopwatch total = Stopwatch.StartNew();
                while (total.ElapsedMilliseconds < timeoutMs)
                {
                    Thread.Sleep(20);
                    lock (replyLock)
                    {
                        string text = reply.ToString();
                        int i = string.IsNullOrEmpty(expectedToken) ? 0 : text.IndexOf(expectedToken);
                        if (text.Length > 0 && i >= 0 && text.IndexOf('\n', i) >= 0 && sinceData.ElapsedMilliseconds >= 100)
                            break;
                    }
                }
            }
            closeport();
            lock (replyLock)
            {
                return reply.ToString();
            }
        }

        public void closeport()
        {
            IDev dev = mDev;
            mDev = null;
            if (dev != null)
                dev.Close();
        }
    }
}
