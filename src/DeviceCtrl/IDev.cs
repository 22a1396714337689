using System;
using System.Text;
using System.Threading;

namespace DeviceCtrl
{
    /// <summary>
    /// Serial parameters that clsDevComPort.Open uses. A class, so callers can set its members
    /// through the ComInfo property.
    /// </summary>
    public class ComPortInfo
    {
        public string ComName { get; set; }
        public int BaudRate { get; set; }
    }

    /// <summary>
    /// Common device handle for the USB, serial and TCP links. While the device is open and
    /// bUseReadCallBack is set, a read thread hands every received chunk to DataReceiveCallback.
    /// A failed open or write gives false (and an error text), never an exception.
    /// </summary>
    public abstract class IDev
    {
        public string UsbName { get; set; }
        public bool bUseReadCallBack { get; set; }
        public ComPortInfo ComInfo { get; } = new ComPortInfo();

        /// <summary>
        /// A delegate, not an event, so callers can test it against null before -= and +=.
        /// Called on the read thread, once per received chunk.
        /// </summary>
        public Action<byte[]> DataReceiveCallback { get; set; }

        protected volatile bool bOpened;
        private Thread ReadThread;

        /// <summary>
        /// Opens the named device (for USB the device string from PrinterControl).
        /// </summary>
        public bool Open(string name, out string errMsg)
        {
            UsbName = name;
            return Open(out errMsg);
        }

        /// <summary>
        /// Opens the device with the parameters already given (UsbName, ComInfo or host and port).
        /// </summary>
        public abstract bool Open(out string errMsg);

        /// <summary>
        /// Closes the link and stops the read thread; safe to call more than once and from any
        /// thread.
        /// </summary>
        public abstract void Close();

        /// <summary>
        /// Sends count bytes of data from offset; false when the link did not take them all.
        /// </summary>
        protected abstract bool SendData(byte[] data, int offset, int count);

        /// <summary>
        /// Reads what has arrived into buf: the byte count, 0 when nothing yet, below 0 when the
        /// link is gone.
        /// </summary>
        protected abstract int ReadData(byte[] buf);

        /// <summary>
        /// Sends all of data in packets of at most maxPacket bytes.
        /// </summary>
        public bool WriteByte(byte[] data, int maxPacket)
        {
            if (!bOpened || data == null)
                return false;
            if (maxPacket <= 0)
                maxPacket = Math.Max(data.Length, 1);
            try
            {
                for (int i = 0; i < data.Length; i += maxPacket)
                {
                    if (!SendData(data, i, Math.Min(maxPacket, data.Length - i)))
                        return false;
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Sends text as it is (commands already end in CR LF).
        /// </summary>
        public bool Write(string text)
        {
            return WriteByte(Encoding.Default.GetBytes(text), 1024);
        }

        /// <summary>
        /// Marks the device open and starts the read thread when the callback mode is on.
        /// </summary>
        protected void StartRead()
        {
            bOpened = true;
            if (!bUseReadCallBack)
                return;
            ReadThread = new Thread(Thread_Read);
            ReadThread.IsBackground = true;
            ReadThread.Start();
        }

        /// <summary>
        /// Waits a short time for the read thread to end; bOpened must already be false.
        /// </summary>
        protected void WaitRead()
        {
            Thread t = ReadThread;
            ReadThread = null;
            if (t != null && t != Thread.CurrentThread)
                t.Join(1000);
        }

        private void Thread_Read()
        {
            byte[] buf = new byte[4096];
            while (bOpened)
            {
                int n;
                try
                {
                    n = ReadData(buf);
                }
                catch (Exception)
                {
                    n = -1;
                }
                if (n < 0)
                    break;
                if (n == 0)
                {
                    Thread.Sleep(10);
                    continue;
                }
                byte[] chunk = new byte[n];
                Array.Copy(buf, chunk, n);
                Action<byte[]> callback = DataReceiveCallback;
                try
                {
                    if (callback != null)
                        callback(chunk);
                }
                catch (Exception)
                {
                }
            }
        }
    }
}
