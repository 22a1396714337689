using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using QLabelSDK.PrinterControl;

namespace DeviceCtrl
{
    /// <summary>
    /// Lists the USB printers through the Trace driver's FindFirstUSB/FindNextUSB (WMI does not
    /// run under Mono). A device string looks like USB\VID_195F&amp;PID_xxxx\product name.
    /// </summary>
    public static class PrinterControl
    {
        /// <summary>
        /// Device string -> display name (the product name at the end of the device string).
        /// </summary>
        public static Hashtable UsbStrHash_To_Disp = new Hashtable();

        /// <summary>
        /// Display name -> device string, the name clsDevUSB.Open takes.
        /// </summary>
        public static Hashtable UsbStrHash_To_Ori = new Hashtable();

        /// <summary>
        /// Returns the device strings of the attached USB printers (empty when none or when the
        /// driver is missing) and refills both maps.
        /// </summary>
        public static List<string> GetUsbPrinter()
        {
            List<string> list = new List<string>();
            UsbStrHash_To_Disp.Clear();
            UsbStrHash_To_Ori.Clear();
            byte[] buf = new byte[1024];
            try
            {
                bool bFound = Environment.Is64BitProcess ? API_EZio_64.FindFirstUSB(buf) : API_EZio.FindFirstUSB(buf);
                while (bFound)
                {
                    int len = Array.IndexOf(buf, (byte)0);
                    string devStr = Encoding.ASCII.GetString(buf, 0, len < 0 ? buf.Length : len);
                    // A repeated string means the driver has run out of new devices.
                    if (devStr.Length == 0 || list.Contains(devStr))
                        break;
                    list.Add(devStr);
                    string dispName = devStr.Substring(devStr.LastIndexOf('\\') + 1);
                    UsbStrHash_To_Disp[devStr] = dispName;
                    UsbStrHash_To_Ori[dispName] = devStr;
                    Array.Clear(buf, 0, buf.Length);
                    bFound = Environment.Is64BitProcess ? API_EZio_64.FindNextUSB(buf) : API_EZio.FindNextUSB(buf);
                }
            }
            catch (Exception)
            {
            }
            return list;
        }
    }
}
