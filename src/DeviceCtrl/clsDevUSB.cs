using System;
using QLabelSDK.PrinterControl;

namespace DeviceCtrl
{
    /// <summary>
    /// USB printer link through the Trace driver (API_EZio / API_EZio_64 by process bitness).
    /// The driver holds one open port at a time; its RcvBuf waits a short time for data, so the
    /// read thread polls it.
    /// </summary>
    public class clsDevUSB : IDev
    {
        /// <summary>
        /// bReadCallBack is the initial bUseReadCallBack.
        /// </summary>
        public clsDevUSB(bool bReadCallBack)
        {
            bUseReadCallBack = bReadCallBack;
        }

        public override bool Open(out string errMsg)
        {
            errMsg = "";
            Close();
            try
            {
                if (!(Environment.Is64BitProcess ? API_EZio_64.OpenUSB(UsbName) : API_EZio.OpenUSB(UsbName)))
                {
                    errMsg = "Cannot open USB printer " + UsbName;
                    return false;
                }
            }
            catch (Exception e)
            {
                errMsg = e.Message;
                return false;
            }
            StartRead();
            return true;
        }

        public override void Close()
        {
            if (!bOpened)
                return;
            bOpened = false;
            WaitRead();
            try
            {
                if (Environment.Is64BitProcess)
                    API_EZio_64.CloseCom();
                else
                    API_EZio.CloseCom();
            }
            catch (Exception)
            {
            }
        }

        protected override bool SendData(byte[] data, int offset, int count)
        {
            byte[] packet = new byte[count];
            Array.Copy(data, offset, packet, 0, count);
            int n = Environment.Is64BitProcess ? API_EZio_64.SendBuf(packet, count) : API_EZio.SendBuf(packet, count);
            return n == count;
        }

        protected override int ReadData(byte[] buf)
        {
            int n = Environment.Is64BitProcess ? API_EZio_64.RcvBuf(buf, buf.Length) : API_EZio.RcvBuf(buf, buf.Length);
            return n > 0 ? n : 0;
        }
    }
}
