using System;
using System.IO.Ports;

namespace DeviceCtrl
{
    /// <summary>
    /// Serial printer link (port and baud rate from ComInfo; 8 data bits, no parity, one stop
    /// bit). The read thread polls the port, because Mono never raises DataReceived.
    /// </summary>
    public class clsDevComPort : IDev
    {
        private SerialPort Port;

        public override bool Open(out string errMsg)
        {
            errMsg = "";
            Close();
            try
            {
                Port = new SerialPort(ComInfo.ComName, ComInfo.BaudRate > 0 ? ComInfo.BaudRate : 9600, Parity.None, 8, StopBits.One);
                Port.WriteTimeout = 3000;
                Port.Open();
                // Drops anything left over from an earlier exchange.
                Port.DiscardInBuffer();
            }
            catch (Exception e)
            {
                errMsg = e.Message;
                Port = null;
                return false;
            }
            StartRead();
            return true;
        }

        public override void Close()
        {
            bOpened = false;
            WaitRead();
            SerialPort p = Port;
            Port = null;
            try
            {
                if (p != null)
                    p.Close();
            }
            catch (Exception)
            {
            }
        }

        protected override bool SendData(byte[] data, int offset, int count)
        {
            Port.Write(data, offset, count);
            return true;
        }

        protected override int ReadData(byte[] buf)
        {
            SerialPort p = Port;
            if (p == null || !p.IsOpen)
                return -1;
            int n = p.BytesToRead;
            return n > 0 ? p.Read(buf, 0, Math.Min(n, buf.Length)) : 0;
        }
    }
}
