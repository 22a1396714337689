/*
 * Opens a TCP connection with a bounded wait and plugs it into IDev: Open connects, then calls
 * StartRead, the read thread pulls bytes through ReadData, and WriteByte sends through SendData.
 * Close clears Client and Stream before closing the socket, so the read thread ends.
 */
using System;
using System.Net.Sockets;

namespace DeviceCtrl
{
    /// <summary>
    /// TCP printer link to host:port (a new connection per Open).
    /// </summary>
    public class clsDevSocket : IDev
    {
        private const int ConnectTimeout = 3000;
        private string Host;
        private int Port;
        private TcpClient Client;
        private NetworkStream Stream;

        public clsDevSocket(string host, int port)
        {
            Host = host;
            Port = port;
        }

        public override bool Open(out string errMsg)
        {
            errMsg = "";
            // Drops any earlier connection, so each Open starts a fresh one.
            Close();
            TcpClient client = new TcpClient();
            try
            {
                IAsyncResult ar = client.BeginConnect(Host, Port, null, null);
                // Waits at most ConnectTimeout (3000 ms); on timeout the client is closed and Open
                // returns false.
                if (!ar.AsyncWaitHandle.WaitOne(ConnectTimeout))
                {
                    client.Close();
                    errMsg = "Connect to " + Host + ":" + Port + " timed out";
                    return false;
                }
                // EndConnect rethrows a failed connect (for example, a refused port), which the
                // catch turns into errMsg.
                client.EndConnect(ar);
                client.NoDelay = true;
                Stream = client.GetStream();
                // Set only after a full connect, so after a failed Open, Close finds nothing to
                // close.
                Client = client;
            }
            catch (Exception e)
            {
                client.Close();
                errMsg = e.Message;
                return false;
            }
            StartRead();
            return true;
        }

        public override void Close()
        {
            bOpened = false;
            TcpClient c = Client;
            Client = null;
            Stream = null;
            // Closing first ends the blocking read of the read thread.
            if (c != null)
                c.Close();
            WaitRead();
        }

        protected override bool SendData(byte[] data, int offset, int count)
        {
            Stream.Write(data, offset, count);
            return true;
        }

        protected override int ReadData(byte[] buf)
        {
            NetworkStream s = Stream;
            if (s == null)
                return -1;
            // Blocks until data arrives or the socket closes; if the read throws, the read loop
            // treats it as -1 and stops.
            int n = s.Read(buf, 0, buf.Length);
            // 0 means the printer closed the connection.
            return n > 0 ? n : -1;
        }
    }
}
