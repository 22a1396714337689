using System;
using System.Net.Sockets;
using System.Net;
using System.Collections.Generic;
using System.Text;
using System.Net.NetworkInformation;

namespace QlabelDlg
{
    public class UDP_Client
    {
        /// <summary>
        /// Opens a new socket bound to the given local address for each datagram and sends it to
        /// the address of the setup file's [Search] BroadcastIP (by default the limited broadcast
        /// address 255.255.255.255). A loopback address there is sent from 127.0.0.1 instead of
        /// the adapter. Every exception is swallowed, so an unparsable address or a local port
        /// already in use just drops the packet; the socket is closed either way.
        /// </summary>
        private static void Send(byte[] ByteData, string NetworkCard_IP, int RemotePort, int LocalPort = 0)
        {
            UdpClient udpc = null;
            try
            {
                IPAddress Destination = IPAddress.Parse(new GoTool_2.clsIniFile(GoTool_2.CommonUtils.DefaultSetupFile).ReadString("Search", "BroadcastIP", "255.255.255.255"));
                if (IPAddress.IsLoopback(Destination))
                { NetworkCard_IP = IPAddress.Loopback.ToString(); }
                IPEndPoint EP;
                // An empty address binds to IPAddress.Any and lets the OS choose the adapter.
                if (true == string.IsNullOrEmpty(NetworkCard_IP))
                { EP = new IPEndPoint(IPAddress.Any, LocalPort); }
                else
                { EP = new IPEndPoint(IPAddress.Parse(NetworkCard_IP), LocalPort); }
                IPEndPoint RemoteIpEndPoint = new IPEndPoint(Destination, RemotePort);
                udpc = new UdpClient(EP);
                udpc.Send(ByteData, ByteData.Length, RemoteIpEndPoint);
            }
            catch (Exception)
            {
            }
            finally
            {
                if (udpc != null)
                {
                    udpc.Close();
                }
            }
        }

        /// <summary>
        /// Lists this host's IPv4 addresses as resolved by DNS. On failure the list is empty and
        /// Broadcast sends nothing.
        /// </summary>
        private static List<string> GetNetCardList()
        {
            List<string> NetCardIP_List = new List<string>();
            try
            {
                IPAddress[] ipAddresses = Dns.GetHostEntry(Dns.GetHostName()).AddressList;
                foreach (IPAddress ipAddr in ipAddresses)
                {
                    if (ipAddr.AddressFamily == AddressFamily.InterNetwork)
                    {
                        NetCardIP_List.Add(ipAddr.ToString());
                    }
                }
            }
            catch(Exception)
            {
                
            }
            return NetCardIP_List;
        }
        #region # Broadcast 廣播命令 #

        public static void Broadcast(string SendData, int RemotePort, int LocalPort = 0)
        {
            List<string> NetCardList = GetNetCardList();

            int i, j;
            byte[] ByteData = Encoding.UTF8.GetBytes(SendData);
            // Each datagram goes out five times per address. For example, two addresses give ten
            // datagrams, so listeners can see duplicates.
            for (i = 0; i < 5; i++)
            {
                for (j = 0; j < NetCardList.Count; j++)
                {
                    Send(ByteData, NetCardList[j], RemotePort, LocalPort);
                }
            }
        }

        #endregion

        #region # BroadcastKC300 廣播命令 #

        public static void Broadcast_Kcodes(int RemotePort = 7303, int LocalPort = 0)
        {
            clsGetNetCard.ScanNetDevice();

            int total = clsGetNetCard.NetCard.Count;
            for (int i = 0; i < total; i++)
            {
                string sIP = ((strcNetCard)clsGetNetCard.NetCard[i]).IP;
                string sMAC = ((strcNetCard)clsGetNetCard.NetCard[i]).MAC;

                // The 19-character text fills bytes 0–18 and the rest, up to 53 bytes, is zero.
                // That puts the MAC right behind it at bytes 19–24.
                byte[] ByteData = Encoding.ASCII.GetBytes("WHERE ARE YOU KC300".PadRight(53, '\0'));
                // PhysicalAddress text has 12 hex digits and no separators. Any other length
                // leaves the MAC bytes zero.
                if (false == string.IsNullOrEmpty(sMAC) && (sMAC.Length == 12))
                {
                    ByteData[19] = Convert.ToByte(sMAC.Substring(0, 2), 16);
                    ByteData[20] = Convert.ToByte(sMAC.Substring(2, 2), 16);
                    ByteData[21] = Convert.ToByte(sMAC.Substring(4, 2), 16);
                    ByteData[22] = Convert.ToByte(sMAC.Substring(6, 2), 16);
                    ByteData[23] = Convert.ToByte(sMAC.Substring(8, 2), 16);
                    ByteData[24] = Convert.ToByte(sMAC.Substring(10, 2), 16);
                }

                // Fixed values, not taken from the clock.
                ByteData[25] = 227;
                ByteData[26] = 7;   // Year;

                // Each clock field is a single byte at a stride of four; the bytes between them
                // stay zero. All come from one reading of the clock.
                DateTime now = DateTime.Now;
                ByteData[29] = (byte)now.Month;    // Month
                ByteData[33] = (byte)now.Day;  // Day
                ByteData[37] = (byte)now.Hour;     // Hour
                ByteData[41] = (byte)now.Minute;       // Min
                ByteData[45] = (byte)now.Second;       // Sec

                ByteData[50] = 8;

                // Each send is bound to local port 7303 on that adapter's address.
                Send(ByteData, sIP, RemotePort, 7303);
            }
        }

        #endregion
    }
}
