using System;

namespace QlabelDlg
{
    /// <summary>
    /// One discovered printer, filled by UDP_Server from a single reply. Fields the reply does not
    /// carry stay empty strings or their defaults.
    /// </summary>
    public class UDP_Info_Printer
    {
        public string IP = "";
        public string Port = "";

        public string Interface = "";      //KC300DA用 : USB / ETHERNET
        public string DPI = "";            //KC300DA用 : 
        public string UsbString = "";      //KC300DA用 : QL500 403

        public string AliasName = "";
        public string SerialNo = "";
        public string MAC = "";

        public string Type = "Default"; // "Default", "Kcodes"

        public string BootCodeVersion = "";
        public string ModelName = "";
        public string FwVersion = "";
        public string PcbVersion = "";
        public string StatusCode = ""; // "00":ready, "10":cutter jam, etc...
        public string StatusDesc = ""; // "Ready", "MediaEmpty or MediaJam", etc...

        /// <summary>
        /// Set to "1" only when the STATUS line of the reply reports the feature; otherwise "0".
        /// </summary>
        public string DNS_Enable = "0";
        public string SmtpURL_Enable = "0";
    }
}
