using System;
using System.IO;
using System.Text;

namespace LogCtrl
{
    /// <summary>
    /// The debug log of the debug-log mode: one file per session in the log folder beside the
    /// program. Init starts a session, ChangeFileName ends it; nothing is written outside a
    /// session. Debug lines are timestamped text, RawByte writes the received bytes as they are.
    /// </summary>
    public static class Log
    {
        private static object LogLock = new object();
        private static FileStream LogFile;

        /// <summary>
        /// Starts a session: opens (creates) this session's file.
        /// </summary>
        public static void Init()
        {
            lock (LogLock)
            {
                if (LogFile != null)
                    return;
                try
                {
                    string name = Path.Combine(GoTool_2.CommonUtils.SubFolder("log"), "Debug_" + DateTime.Now.ToString("yyyyMMdd_HHmmss_fff") + ".log");
                    LogFile = new FileStream(name, FileMode.Append, FileAccess.Write, FileShare.Read);
                }
                catch (Exception)
                {
                    LogFile = null;
                }
            }
        }

        public static void Debug(string line)
        {
            Write(Encoding.UTF8.GetBytes(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " " + line + "\r\n"));
        }

        public static void RawByte(byte[] data)
        {
            if (data != null)
                Write(data);
        }

        public static void Flush()
        {
            lock (LogLock)
            {
                if (LogFile != null)
                    LogFile.Flush();
            }
        }

        /// <summary>
        /// Closes the current file; the next Init starts a new one.
        /// </summary>
        public static void ChangeFileName()
        {
            lock (LogLock)
            {
                if (LogFile != null)
                    LogFile.Close();
                LogFile = null;
            }
        }

        private static void Write(byte[] data)
        {
            lock (LogLock)
            {
                try
                {
                    if (LogFile != null)
                        LogFile.Write(data, 0, data.Length);
                }
                catch (Exception)
                {
                }
            }
        }
    }
}
