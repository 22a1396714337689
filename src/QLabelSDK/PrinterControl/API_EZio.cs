/*
 * Declares P/Invoke entry points into the native printer library Trace.dll for opening a serial or
 * USB port, enumerating USB printers, sending and receiving raw bytes, and controlling the
 * library's log. Each method binds to the export named in EntryPoint, so C# names such as OpenCom
 * and SendBuf differ from the exported ones.
 */
using System.Runtime.InteropServices;

namespace QLabelSDK.PrinterControl
{
    class API_EZio
    {
        /// <summary>
        /// portid has no MarshalAs attribute, so the default DllImport character set passes it as
        /// an ANSI string, like the LPStr parameters.
        /// </summary>
        [DllImport(@"\SDK\Trace.dll", EntryPoint = "openport")]
        public static extern bool OpenCom(string portid);

        [DllImport(@"\SDK\Trace.dll", EntryPoint = "closeport")]
        public static extern void CloseCom();

        [DllImport(@"\SDK\Trace.dll", EntryPoint = "setbaudrate")]
        public static extern bool setbaudrate(int baudrate);

        [DllImport(@"\SDK\Trace.dll", EntryPoint = "OpenUSB")]
        public static extern bool OpenUSB([MarshalAs(UnmanagedType.LPStr)] string szPrinter);

        /// <summary>
        /// The caller allocates this byte array; it is passed as a pointer, so whatever the native
        /// side writes lands in the caller's buffer.
        /// </summary>
        [DllImport(@"\SDK\Trace.dll", EntryPoint = "FindFirstUSB")]
        public static extern bool FindFirstUSB([MarshalAs(UnmanagedType.LPArray)] byte[] szPrinter);

        [DllImport(@"\SDK\Trace.dll", EntryPoint = "FindNextUSB")]
        public static extern bool FindNextUSB([MarshalAs(UnmanagedType.LPArray)] byte[] szPrinter);

        /// <summary>
        /// dwCount tells the native side how many bytes of pBytes to use, so the array must hold at
        /// least that many.
        /// </summary>
        [DllImport(@"\SDK\Trace.dll", EntryPoint = "sendbuf")]
        public static extern int SendBuf([MarshalAs(UnmanagedType.LPArray)] byte[] pBytes, int dwCount);

        [DllImport(@"\SDK\Trace.dll", EntryPoint = "RcvBuf")]
        public static extern int RcvBuf([MarshalAs(UnmanagedType.LPArray)] byte[] pBytes, int dwCount);    

        [DllImport(@"\SDK\Trace.dll", EntryPoint = "SetLogPath")]
        public static extern void SetLogPath([MarshalAs(UnmanagedType.LPStr)] string LogPath);

        [DllImport(@"\SDK\Trace.dll", EntryPoint = "EnableLog")]
        public static extern void EnableLog(int nEnabled);
    }

}
