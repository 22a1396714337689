// Stand-in for the label printer that the program finds and configures: one printer answering
// on all links at once from one PrinterState. Links: TCP 127.0.0.1:<port> (a new connection per
// exchange), the USB link (loopback TCP port used by the stand-in USB driver stubs/native/trace.c),
// the serial link (a socat pty linked as /dev/ttyS_COM7, relayed to a loopback TCP port) and UDP
// discovery on 127.0.0.1:8888, its own address as for TCP (the reply goes to a loopback address only).
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace StandInPrinter
{
    /// <summary>
    /// Parses the options in pairs into the shared PrinterState, then calls Defaults so that the
    /// network lines and the Bluetooth nickname pick up the chosen TCP port and model. It then
    /// starts one accept thread for each link port, the socat relay for the serial pty and the UDP
    /// discovery thread, and sleeps for good. Every Session and the discovery reply work on this
    /// one static state and lock it while they read or change it. A bad option ends the program
    /// with exit code 2.
    /// </summary>
    static class Program
    {
        const string Usage = "usage: mono StandInPrinter.exe [--port 9100] [--usb-port 9200] [--serial-port 9300]\n"
            + "  [--serial-link /dev/ttyS_COM7] [--model SIM-420] [--dpi 203] [--status 00]\n"
            + "  [--wifi GS|KS|AXM|esp32|Qbit|none] [--paper gap|mark|continuous] [--reply 127.0.0.1:6666]";
        static readonly object logLock = new object();
        static PrinterState state = new PrinterState();
        static Process socat;

        static int Main(string[] args)
        {
            int usbPort = 9200, serialPort = 9300;
            string serialLink = "/dev/ttyS_COM7";
            IPEndPoint reply = new IPEndPoint(IPAddress.Loopback, 6666);
            try
            {
                for (int i = 0; i < args.Length; i += 2)
                {
                    if (args[i] == "--help") { Console.WriteLine(Usage); return 0; }
                    string v = args[i + 1];
                    switch (args[i])
                    {
                        case "--port": state.TcpPort = int.Parse(v); break;
                        case "--usb-port": usbPort = int.Parse(v); break;
                        case "--serial-port": serialPort = int.Parse(v); break;
                        case "--serial-link": serialLink = v; break;
                        case "--model": state.Model = v; break;
                        case "--dpi": state.Dpi = int.Parse(v); break;
                        case "--status": state.Status = v; break;
                        case "--wifi": state.WifiModule = v; break;
                        case "--paper": state.Paper = v; break;
                        case "--reply":
                            int c = v.LastIndexOf(':');
                            reply = new IPEndPoint(IPAddress.Parse(v.Substring(0, c)), int.Parse(v.Substring(c + 1)));
                            break;
                        default: throw new ArgumentException(args[i]);
                    }
                }
                if (!IPAddress.IsLoopback(reply.Address)) throw new ArgumentException("--reply must be a loopback address");
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("bad option: " + e.Message + "\n" + Usage);
                return 2;
            }
            state.Defaults();

            Listen(state.TcpPort, "tcp");
            Listen(usbPort, "usb");
            Listen(serialPort, "serial");
            StartSocat(serialLink, serialPort);
            Console.CancelKeyPress += (s, e) => StopSocat();
            AppDomain.CurrentDomain.ProcessExit += (s, e) => StopSocat();
            try
            {
                // Shared, so that several stand-ins (e.g. parallel tests) can all hear the query.
                var udp = new UdpClient();
                udp.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
                udp.Client.Bind(new IPEndPoint(IPAddress.Loopback, 8888));
                new Thread(() => Discovery(udp, reply)) { IsBackground = true }.Start();
            }
            catch (SocketException e)
            {
                Console.WriteLine("WARNING: no UDP discovery on 8888 (" + e.Message + ")");
            }

            Console.WriteLine("READY tcp=127.0.0.1:" + state.TcpPort + " usb=127.0.0.1:" + usbPort + " serial=" + serialLink
                + " (127.0.0.1:" + serialPort + ") udp=8888->" + reply + " model=" + state.Model + " dpi=" + state.Dpi
                + " fw=" + state.Version + " status=" + state.Status + " wifi=" + state.WifiModule);
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }

        public static void Log(string link, string text)
        {
            if (text.Length > 100) text = text.Substring(0, 100) + "...";
            lock (logLock) Console.WriteLine("[" + link + "] " + text.Replace("\0", "\\0"));
        }

        /// <summary>Accepts connections on 127.0.0.1:port, each served by a Session of its own.</summary>
        static void Listen(int port, string link)
        {
            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            new Thread(() =>
            {
                while (true)
                {
                    TcpClient client = listener.AcceptTcpClient();
                    client.NoDelay = true;
                    new Thread(new Session(client, state, link).Run) { IsBackground = true }.Start();
                }
            }) { IsBackground = true }.Start();
        }

        #region serial link
        static void StartSocat(string link, int port)
        {
            try
            {
                socat = Process.Start(new ProcessStartInfo("socat", "pty,raw,echo=0,link=" + link + " TCP:127.0.0.1:" + port) { UseShellExecute = false });
                Thread.Sleep(300);
                if (socat.HasExited) throw new IOException("socat ended with code " + socat.ExitCode);
            }
            catch (Exception e)
            {
                Console.WriteLine("WARNING: no serial link " + link + " (" + e.Message + "); going on without it");
                socat = null;
            }
        }

        static void StopSocat()
        {
            try { if (socat != null && !socat.HasExited) socat.Kill(); }
            catch (Exception) { }
        }
        #endregion

        #region UDP discovery
        /// <summary>Answers every "Where is ... Printer?" query with the "P" layout QlabelDlg.UDP_Server parses.</summary>
        static void Discovery(UdpClient udp, IPEndPoint reply)
        {
            var from = new IPEndPoint(IPAddress.Any, 0);
            using (var sender = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
                while (true)
                {
                    byte[] q = udp.Receive(ref from);
                    string text = Encoding.UTF8.GetString(q);
                    if (!text.StartsWith("Where is ") || !text.EndsWith(" Printer?")) continue;
                    byte[] b;
                    lock (state) b = DiscoveryReply();
                    sender.Send(b, b.Length, reply);
                    Log("udp", "query from " + from + ", answered to " + reply);
                }
        }

        /// <summary>'P', a first line, alias and serial NUL-terminated, 6 MAC bytes, the 4 bytes of 127.0.0.1, the TCP port, boot, STATUS and F/W lines.</summary>
        static byte[] DiscoveryReply()
        {
            var m = new MemoryStream();
            Action<string> text = s => { byte[] b = Encoding.UTF8.GetBytes(s); m.Write(b, 0, b.Length); };
            text("PPRINTER\r\n" + state.Alias + "\0\r\n" + state.Serial + "\0\r\n");
            byte[] mac = MacBytes();
            m.Write(mac, 0, mac.Length);
            text("\r\n");
            m.Write(new byte[] { 127, 0, 0, 1 }, 0, 4);
            text("\r\n" + state.TcpPort + "\r\n" + state.Boot + "\r\nSTATUS : " + state.Status + ",0,0\r\nF/W : " + state.Model + " " + state.Version + "\r\n");
            return m.ToArray();
        }

        static byte[] MacBytes()
        {
            return Array.ConvertAll(state.Mac.Split(':', '-'), x => Convert.ToByte(x, 16));
        }
        #endregion
    }
}
