/*
 * Enumerates every network interface into strcNetCard records, keeping all of them in
 * NetDeviceList and the usable IPv4 ones, with a derived subnet, in NetCard. Both lists are static
 * and cleared at the start of each ScanNetDevice call, so readers see only the latest scan.
 */
using System;
using System.Windows.Forms;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Collections;

namespace QlabelDlg
{
    public class strcNetCard
    {
        public string Name;
        public string Description;
        public string Type;
        public string Speed;
        public string MAC;
        public string IP;
        public OperationalStatus Status;
        public bool IsReceiveOnly;
        public string IPv4Mask;
        public string SubNet;

        /// <summary>
        /// Every string field starts as "", so an interface without a hardware or IPv4 address
        /// keeps an empty string that the NetCard filter can test.
        /// </summary>
        public strcNetCard()
        {
            Name = "";
            Description = "";
            Type = "";
            Speed = "";
            MAC = "";
            IP = "";
            Status = OperationalStatus.Unknown;
            IsReceiveOnly = false;
            IPv4Mask = "";
            SubNet = "";
        }
    }

    //*******************************************************************************************
    // 用此 class，可掃描出電腦的所有網路設備。
    //  - clsGetNetCard.ScanNetDevice();
    //  - clsGetNetCard.NetDeviceList = 所有的網路設備。
    //  - clsGetNetCard.NetCard = 和 IP Address 以及 MAC address 存在且未停用的網卡
    //*******************************************************************************************
    class clsGetNetCard
    {
        /// <summary>
        /// Holds only interfaces that passed the filter in ScanNetDevice. Items are strcNetCard and
        /// must be cast when read.
        /// </summary>
        public static ArrayList NetCard = new ArrayList(); // for strcNetCard
        public static ArrayList NetDeviceList = new ArrayList(); // for strcNetCard
        public static void ScanNetDevice()
        {
            NetDeviceList.Clear();
            NetCard.Clear();

            NetworkInterface[] Devices = NetworkInterface.GetAllNetworkInterfaces();
            foreach (NetworkInterface Device in Devices)
            {
                strcNetCard s = new strcNetCard();
                s.Name = Device.Name;
                s.Description = Device.Description;
                s.Type = Device.NetworkInterfaceType.ToString();
                // Speed is in bits per second, reduced to millions with integer division, so
                // 1,000,000,000 becomes "1000 MB".
                s.Speed = (Device.Speed / 1000 / 1000).ToString() + " MB";
                // PhysicalAddress text has no separators, such as twelve hex digits for Ethernet,
                // and is empty for an interface with no hardware address.
                s.MAC = Device.GetPhysicalAddress().ToString();
                s.Status = Device.OperationalStatus;
                s.IsReceiveOnly = Device.IsReceiveOnly;

                IPInterfaceProperties Properties = Device.GetIPProperties();
                foreach (UnicastIPAddressInformation UnicastIPAddressInformation in Properties.UnicastAddresses)
                {
                    // Compares the two enum names as text; both are "InterNetwork", so only IPv4
                    // entries pass, and when there are several the last one wins.
                    if (UnicastIPAddressInformation.Address.AddressFamily.ToString() == ProtocolFamily.InterNetwork.ToString())
                    {
                        s.IP = UnicastIPAddressInformation.Address.ToString();
                        s.IPv4Mask = UnicastIPAddressInformation.IPv4Mask?.ToString();
                    }
                }
                NetDeviceList.Add(s);

                // Interfaces that are down, or that lack a hardware address or an IPv4 address,
                // appear only in NetDeviceList.
                if ((s.MAC != "") && (s.IP != "") && (s.Status != OperationalStatus.Down))
                {
                    long lIP = IP2Long(s.IP);
                    long lMask = IP2Long(s.IPv4Mask);
                    s.SubNet = IPAddress.Parse((lIP & lMask).ToString()).ToString();
                    NetCard.Add(s);
                }
            }
        }

        /// <summary>
        /// Builds the 32-bit value with the first octet most significant. Null or empty input gives
        /// 0, a non-numeric octet throws, and an octet above 255 wraps, so 300 counts as 44.
        /// </summary>
        public static long IP2Long(string ip)
        {
            double ips = 0;

            if (!string.IsNullOrEmpty(ip))
            {
                string[] split = ip.Split('.');

                for (int i = split.Length - 1; i >= 0; i--)
                {
                    ips = ips + (int.Parse(split[i]) % 256) * Math.Pow(256, (3 - i));
                }
            }
            return (long)ips;
        }
    }
}
