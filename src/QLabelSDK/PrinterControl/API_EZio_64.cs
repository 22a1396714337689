/*
 * Binds the same native entry points as API_EZio to Trace64.dll instead, since a 64-bit process
 * can load only a 64-bit native library. The declarations match one for one, so callers can switch
 * between the classes without changing arguments.
 */
using System.Runtime.InteropServices;

namespace QLabelSDK.PrinterControl
{
    class API_EZio_64
    {
        /// <summary>
        /// Exports are resolved on first call, so a missing DLL or entry point shows up as
        /// DllNotFoundException or EntryPointNotFoundException at that call.
        /// </summary>
        [DllImport(@"\SDK\Trace64.dll", EntryPoint = "openport")]
        public static extern bool OpenCom(string portid);

        [DllImport(@"\SDK\Trace64.dll", EntryPoint = "closeport")]
        public static extern void CloseCom();

        [DllImport(@"\SDK\Trace64.dll", EntryPoint = "setbaudrate")]
        public static extern bool setbaudrate(int baudrate);

        [DllImport(@"\SDK\Trace64.dll", EntryPoint = "OpenUSB")]
        public static extern bool OpenUSB([MarshalAs(UnmanagedType.LPStr)] string szPrinter);

        [DllImport(@"\SDK\Trace64.dll", EntryPoint = "FindFirstUSB")]
        public static extern bool FindFirstUSB([MarshalAs(UnmanagedType.LPArray)] byte[] szPrinter);

        [DllImport(@"\SDK\Trace64.dll", EntryPoint = "FindNextUSB")]
        public static extern bool FindNextUSB([MarshalAs(UnmanagedType.LPArray)] byte[] szPrinter);

        [DllImport(@"\SDK\Trace64.dll", EntryPoint = "sendbuf")]
        public static extern int SendBuf([MarshalAs(UnmanagedType.LPArray)] byte[] pBytes, int dwCount);

        /// <summary>
        /// The caller allocates pBytes, and it must be at least dwCount bytes long.
        /// </summary>
        [DllImport(@"\SDK\Trace64.dll", EntryPoint = "RcvBuf")]
        public static extern int RcvBuf([MarshalAs(UnmanagedType.LPArray)] byte[] pBytes, int dwCount);

        [DllImport(@"\SDK\Trace64.dll", EntryPoint = "SetLogPath")]
        public static extern void SetLogPath([MarshalAs(UnmanagedType.LPStr)] string LogPath);

        [DllImport(@"\SDK\Trace64.dll", EntryPoint = "EnableLog")]
        public static extern void EnableLog(int nEnabled);
    }
}
