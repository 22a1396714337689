// Stand-in for the label printer: the command interpreter. One Session serves one connection
// (a TCP exchange, the USB link of stubs/native/trace.c or the serial pty through socat): it reads
// CR/LF-separated commands, reads the exact byte count of binary payloads, and answers from the
// shared PrinterState on the same connection.
using System;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace StandInPrinter
{
    /// <summary>
    /// Each line is logged first, and any binary payload the line announces is read in full before
    /// the PrinterState lock is taken; Execute then acts on the line under that lock. Replies
    /// collect in pending and are written together when the buffered input runs out and nothing
    /// more is waiting, before a Separate write, or when the link closes; Separate sends its text
    /// as a write of its own, followed by the 40 ms pause. A ^L line starts collecting label lines
    /// until E, which stores the label under the name from an earlier ~MSAVE or, without one, adds
    /// one printed label. After ~O, a line ending in _FW_MARK_STRING followed by a
    /// D&lt;n&gt;,&lt;size&gt; line runs the firmware check. Lines that match no command are
    /// dropped without a reply.
    /// </summary>
    class Session
    {
        /// <summary>Pause after a separate write, so the reader gets it as a chunk of its own.</summary>
        const int Gap = 40;
        static readonly Regex AtFile = new Regex(@"^AT\+W[A-Z]+FILE=\d+,$");
        static readonly Regex Sized = new Regex(@"^(~EN|~H,FNT|~H,TTF|~H,TTF_TABLE|~L,DBASE|~L,DBASECSV),(.+),(\d+)$");
        static readonly Regex CertFile = new Regex(@"^~L,(CAFILE|USERCERT|PRIVATEKEY),(\d+)$");
        static readonly Regex Asian = new Regex(@"^~([CcFf]),(\d),([^,]*),(\d+),(\d+),(\d+),(\d+)$");
        static readonly Regex FwLength = new Regex(@"^D\d+,(\d+)$");

        readonly NetworkStream io;
        readonly PrinterState p;
        readonly string link;
        readonly StringBuilder pending = new StringBuilder();
        readonly byte[] buf = new byte[65536];
        int pos, len, lastTerm, fwStage;
        StringBuilder label;
        string saveLabel;

        public Session(TcpClient client, PrinterState state, string linkName)
        {
            io = client.GetStream();
            p = state;
            link = linkName;
        }

        public void Run()
        {
            try
            {
                string line;
                while ((line = ReadLine()) != null)
                    if (line.Length > 0) Handle(line);
                Flush();
            }
            catch (Exception e)
            {
                if (!(e is IOException || e is ObjectDisposedException)) Program.Log(link, "error: " + e.Message);
            }
            finally { io.Close(); }
        }

        #region input
        /// <summary>Next byte; before waiting for more input the pending replies are written.</summary>
        int Next()
        {
            if (pos == len)
            {
                if (!io.DataAvailable) Flush();
                len = io.Read(buf, 0, buf.Length);
                pos = 0;
                if (len <= 0) { len = 0; return -1; }
            }
            return buf[pos++];
        }

        /// <summary>A line up to CR or LF (not included); "AT+W...FILE=&lt;n&gt;," ends at its comma.</summary>
        string ReadLine()
        {
            var b = new MemoryStream();
            int c;
            while ((c = Next()) >= 0)
            {
                if (c == '\r' || c == '\n') { lastTerm = c; return Text(b); }
                b.WriteByte((byte)c);
                if (c == ',' && b.GetBuffer()[0] == 'A' && AtFile.IsMatch(Text(b))) { lastTerm = c; return Text(b); }
            }
            lastTerm = -1;
            return b.Length > 0 ? Text(b) : null;
        }

        static string Text(MemoryStream b) { return Encoding.UTF8.GetString(b.GetBuffer(), 0, (int)b.Length); }

        /// <summary>Exactly n bytes (fewer only when the link closes); skipLF drops the LF of a CRLF header.</summary>
        byte[] ReadExact(int n, bool skipLF)
        {
            if (skipLF && lastTerm == '\r' && n > 0)
            {
                int c = Next();
                if (c >= 0 && c != '\n') pos--;
            }
            var data = new byte[n];
            int got = 0;
            while (got < n)
            {
                if (pos == len)
                {
                    int c = Next();
                    if (c < 0) return null;
                    data[got++] = (byte)c;
                    continue;
                }
                int take = Math.Min(n - got, len - pos);
                Buffer.BlockCopy(buf, pos, data, got, take);
                pos += take;
                got += take;
            }
            return data;
        }
        #endregion

        #region output
        void Reply(object text) { pending.Append(text).Append("\r\n"); }

        void Flush()
        {
            if (pending.Length == 0) return;
            Write(pending.ToString());
            pending.Clear();
        }

        /// <summary>Writes text as a write of its own (the EEPROM echoes, the status code, the TPH report).</summary>
        void Separate(string text)
        {
            Flush();
            Write(text);
        }

        void Write(string text)
        {
            byte[] b = Encoding.UTF8.GetBytes(text);
            io.Write(b, 0, b.Length);
            io.Flush();
            Thread.Sleep(Gap);
        }
        #endregion

        /// <summary>Reads the payload a command carries (outside the lock), then runs it.</summary>
        void Handle(string line)
        {
            Program.Log(link, line);
            byte[] data = null;
            Match m;
            if ((m = Sized.Match(line)).Success) data = ReadExact(int.Parse(m.Groups[3].Value), line.StartsWith("~L,"));
            else if ((m = CertFile.Match(line)).Success) data = ReadExact(int.Parse(m.Groups[2].Value), true);
            else if (AtFile.IsMatch(line)) data = ReadExact(int.Parse(line.Substring(line.IndexOf('=') + 1).TrimEnd(',')), false);
            else if ((m = Asian.Match(line)).Success)
            {
                int total = int.Parse(m.Groups[7].Value);
                data = ReadExact(total + (total + 999) / 1000, false);
            }
            else if (line.StartsWith("~MSETT,"))
            {
                byte[] n = ReadExact(8, true);
                int size;
                if (n != null && int.TryParse(Encoding.ASCII.GetString(n), out size)) data = ReadExact(size, false);
            }
            else if (fwStage == 2 && (m = FwLength.Match(line)).Success) data = ReadExact(2 + int.Parse(m.Groups[1].Value) + 2 + 128, true);
            lock (p)
            {
                if (p.Debug && line != "~S,DUMP0") Reply("DEBUG: " + line);
                Execute(line, data, m);
            }
        }

        void Execute(string line, byte[] data, Match m)
        {
            if (label != null)
            {
                if (line != "E") { label.Append(line).Append("\r\n"); return; }
                label.Append("E\r\n");
                if (saveLabel != null) p.Store("LBL", saveLabel, Encoding.UTF8.GetBytes(label.ToString()));
                else p.Labels++;
                label = null; saveLabel = null;
                return;
            }
            if (fwStage > 0 && Firmware(line, data)) return;
            string v;
            int n;
            switch (line)
            {
                case "~S,CHECK": Separate(p.Status + "\r\n"); return;
                case "~S,SENSOR": Reply(p.Sense()); return;
                case "~S,DUMP1": p.Debug = true; return;
                case "~S,DUMP0": p.Debug = false; return;
                case "~S,DUMP": case "~S,FEED": return;
                case "~S,CANCEL": p.Status = "00"; return;
                case "~S,OFFSETX": Reply(p.OffsetX); return;
                case "~S,OFFSETY": Reply(p.OffsetY); return;
                case "~B": Reply(p.BootInfo()); return;
                case "~X6": Reply(p.Mileage()); return;
                case "~MDIR": Reply(p.Dir()); return;
                case "~MDEL*": p.Objects.Clear(); return;
                case "~Z": p.Debug = false; return;
                case "^Z": p.Defaults(); return;
                case "~O": fwStage = 1; return;
                case "^XSET,NETCONFIG": Reply(p.NetConfig()); return;
                case "^XSET,ALIAS": Reply(p.Alias); return;
                case "^XGET,CONFIG": Reply(p.Config()); return;
                case "^XGET,PRINTINFO": Reply(p.PrintInfo()); return;
                case "^XGET,TPHRESISTANCE": Separate(p.TphReport()); return;
                case "^XGET,LANGUAGE": Reply(p.Language); return;
                case "^XGET,KEYBOARD": Reply(p.Keyboard); return;
                case "^XGET,LOCKCMD": Reply("LOCKCMD=" + p.Lockcmd); return;
                case "^NS": Reply(p.Ns); return;
                case "^WI": Reply(p.Wi); return;
                case "^NT": Reply(p.Nt); return;
            }
            if (line.StartsWith("~~INTERNALCOMMANDM5,") && int.TryParse(line.Substring(20), out n)) Separate("EEPROM[" + n + "]=" + p.Eeprom(n) + "\r\n");
            else if (line.StartsWith("~S,OFFSETX,") && int.TryParse(line.Substring(11), out n)) p.OffsetX = n;
            else if (line.StartsWith("~S,OFFSETY,") && int.TryParse(line.Substring(11), out n)) p.OffsetY = n;
            else if (line.StartsWith("~S,ES") && line.Length == 6) p.SetEmulation(line[5]);
            else if (line.StartsWith("~P") && int.TryParse(line.Substring(2), out n)) { if (p.Labels > 0) p.Labels += n; }
            else if (line.StartsWith("~D") && line.Length > 2 && char.IsDigit(line[2])) SetClock(line.Substring(2));
            else if (line.StartsWith("~MDEL") && line.Length > 6 && line[6] == ',') p.Delete(line[5], line.Substring(7));
            else if (line.StartsWith("~MSAVE,") && line.Length > 7) saveLabel = line.Substring(7);
            else if (line.StartsWith("^L")) label = new StringBuilder(line + "\r\n");
            else if (line.StartsWith("~MSETT,")) { if (data != null) p.Store("TXT", line.Substring(7), data); }
            else if (m.Success && m.Groups.Count == 4) StoreSized(m, data);
            else if (m.Success && line.StartsWith("~L,")) { if (data != null) Cert(m.Groups[1].Value, data); }
            else if (m.Success && m.Groups.Count == 8)
            {
                if (data == null) return;
                // The font data without the checksum byte that follows every 1000-byte block.
                var font = new byte[int.Parse(m.Groups[7].Value)];
                for (int i = 0, j = 0; i < font.Length; i++, j++)
                {
                    if (i > 0 && i % 1000 == 0) j++;
                    font[i] = data[j];
                }
                p.Store("ASIA", m.Groups[2].Value + m.Groups[3].Value, font, Language(m.Groups[1].Value[0]) + " " + m.Groups[4].Value + "x" + m.Groups[5].Value);
            }
            else if (line.StartsWith("AT+W")) { if (data != null) Cert(line.Substring(3, line.IndexOf('=') - 3), data); else if (line.EndsWith("=")) p.Certs.Remove(line.Substring(3, line.Length - 4)); }
            else if (line.StartsWith("~L,")) Dot1x(line.Substring(3));
            else if (line.StartsWith("^XSET,")) XSet(line.Substring(6));
            else if (line.StartsWith("^XGET,")) { if (p.XSet.TryGetValue(line.Substring(6), out v)) Reply(v); }
            else if (line.StartsWith("^XSETCUT,DOCUTTING,")) p.Cuts++;
            else if (line.StartsWith("^NS") && line.Length > 3) p.Ns = line.Substring(3);
            else if (line.StartsWith("^WI") && line.Length > 3) p.Wi = line.Substring(3);
            else if (line.StartsWith("^NT,")) p.Nt = line.Substring(4);
            else if (line.StartsWith("^NW,B")) KeyValue(p.Bt, line.Substring(5));
            else if (line.StartsWith("^NW,W")) Wifi(line.Substring(5));
            else if (line.Length > 2 && line[0] == '^') Basic(line[1], line.Substring(2));
        }

        #region command groups
        void Basic(char c, string v)
        {
            int n;
            bool num = int.TryParse(v, out n);
            switch (c)
            {
                case 'H': if (num) p.Darkness = n; break;
                case 'S': if (num) p.Speed = n; break;
                case 'O': if (num) p.Stripper = n; break;
                case 'D': if (num) p.LabelPerCut = n; break;
                case 'E': if (num) p.TearOff = n; break;
                case 'G': if (num) p.SensorMode = n; break;
                case 'W': if (num) p.Width = n; break;
                case 'A': if (v == "D" || v == "T") p.PrintMode = v; break;
                case 'Q': p.SetMedia(v); break;
                case 'Y': if (v.Split(',').Length == 4 && char.IsDigit(v[0])) p.SerialCfg = v; break;
            }
        }

        void XSet(string s)
        {
            string[] f = s.Split(new[] { ',' }, 2);
            string name = f[0], v = f.Length > 1 ? f[1] : null;
            int n;
            if (v == null)
            {
                if (p.XSet.TryGetValue(name, out v)) Reply(v);
                return;
            }
            bool num = int.TryParse(v, out n);
            switch (name)
            {
                case "ALIAS": p.Alias = v; break;
                case "LOCKCMD": p.Lockcmd = v; break;
                case "CODEPAGE": if (num) p.CodePage = n; break;
                case "LANGUAGE": if (num) p.Language = n; break;
                case "KEYBOARD": if (num) p.Keyboard = n; break;
                case "BUZZER": if (num) p.Buzzer = n; break;
                case "SMARTBACK": case "BACKFEED": if (num) p.SmartBack = n; break;
                case "TOPOFFORM": if (num) p.TopOfForm = n; break;
                case "WHENTOSENSING": if (num) p.WhenToSensing = n; break;
                case "BEEP": break;
                default: p.XSet[name] = v; break;
            }
        }

        /// <summary>~L,&lt;KEY&gt; answers the 802.1X value ("Not Set" when empty, a file's size); ~L,&lt;KEY&gt;,&lt;value&gt; sets it.</summary>
        void Dot1x(string s)
        {
            string[] f = s.Split(new[] { ',' }, 2);
            byte[] file;
            string v;
            if (f.Length > 1) p.Dot1x[f[0]] = f[1];
            else if (p.Certs.TryGetValue(f[0], out file)) Reply(file.Length + " bytes");
            else Reply(p.Dot1x.TryGetValue(f[0], out v) && v.Length > 0 ? v : "Not Set");
        }

        void Cert(string key, byte[] data)
        {
            if (data.Length == 0) p.Certs.Remove(key);
            else p.Certs[key] = data;
            Program.Log(link, key + " file kept: " + data.Length + " bytes");
        }

        void KeyValue(System.Collections.Generic.Dictionary<string, string> d, string s)
        {
            string[] f = s.Split(new[] { ',' }, 2);
            string v;
            if (f.Length > 1) d[f[0]] = f[1];
            else Reply(d.TryGetValue(f[0], out v) ? v : "");
        }

        /// <summary>^NW,W...: nothing at all when no Wi-Fi module is fitted.</summary>
        void Wifi(string s)
        {
            if (p.WifiModule == "none") return;
            if (s == "GETMODULE") Reply(p.WifiModule);
            else if (s == "GETSCAN") Reply(p.Scan());
            else if (s.StartsWith("GET")) { string v; Reply(p.Wifi.TryGetValue(s.Substring(3), out v) ? v : ""); }
            else if (s.StartsWith("SETJBSS,")) p.Join(s.Substring(8).Split(','));
            else if (s == "SETDV") p.WifiDefaults();
            else if (s.StartsWith("SETWEPK,") && s.Length > 9) p.Wifi["WEPK," + s[8]] = s.Length > 10 ? s.Substring(10) : "";
            else if (s.StartsWith("SET") && s.Contains(",")) p.Wifi[s.Substring(3, s.IndexOf(',') - 3)] = s.Substring(s.IndexOf(',') + 1);
        }

        void StoreSized(Match m, byte[] data)
        {
            if (data == null) return;
            string cmd = m.Groups[1].Value, name = m.Groups[2].Value;
            switch (cmd)
            {
                case "~EN": p.Store("IMG", name, data); break;
                case "~H,FNT": p.Store("FNT", name, data); break;
                case "~H,TTF": p.Store("TTF", name, data); break;
                case "~H,TTF_TABLE": p.Store("TTF_TABLE", name, data); break;
                case "~L,DBASE": case "~L,DBASECSV": p.Store("DBF", name, data); break;
            }
        }

        static string Language(char marker)
        {
            return marker == 'C' ? "BIG5" : marker == 'c' ? "GB" : marker == 'F' ? "KSC" : "JIS";
        }

        /// <summary>~D&lt;MM&gt;,&lt;DD&gt;,&lt;YY&gt;,&lt;hh&gt;,&lt;mm&gt;,&lt;ss&gt; sets the real-time clock.</summary>
        void SetClock(string s)
        {
            int[] f = s.Split(',').Select(x => { int i; return int.TryParse(x, out i) ? i : -1; }).ToArray();
            if (f.Length != 6 || f.Any(i => i < 0)) return;
            try { p.ClockOffset = new DateTime(2000 + f[2], f[0], f[1], f[3], f[4], f[5]) - DateTime.Now; }
            catch (ArgumentException) { }
        }

        /// <summary>
        /// The firmware wrapper of ConfigPage.DownloadsAndUpdate.cs: "~O", the mark line, "D0,&lt;size&gt;", 2 CR, the image, its
        /// Modbus CRC-16 (low byte first) and the bytes 0..127. A right one gives the version it
        /// carries (the first "V&lt;digits&gt;.&lt;digits&gt;" in the image), a wrong one is rejected.
        /// </summary>
        bool Firmware(string line, byte[] data)
        {
            if (fwStage == 1)
            {
                fwStage = line.EndsWith("_FW_MARK_STRING,") ? 2 : 0;
                return fwStage == 2;
            }
            if (!FwLength.IsMatch(line)) { fwStage = 0; return false; }
            fwStage = 0;
            int size = data == null ? -1 : data.Length - 132;
            bool ok = size >= 0 && data[0] == 13 && data[1] == 13;
            for (int i = 0; ok && i < 128; i++) ok = data[size + 4 + i] == i;
            if (ok)
            {
                ushort crc = 0xFFFF;
                for (int i = 2; i < size + 2; i++)
                {
                    crc ^= data[i];
                    for (int k = 0; k < 8; k++) crc = (crc & 1) != 0 ? (ushort)((crc >> 1) ^ 0xA001) : (ushort)(crc >> 1);
                }
                ok = data[size + 2] == (crc & 0xFF) && data[size + 3] == (crc >> 8);
            }
            if (ok)
            {
                Match v = Regex.Match(Encoding.ASCII.GetString(data, 2, size), @"V(\d+\.\d+)");
                if (v.Success) p.Fw = v.Groups[1].Value;
            }
            Program.Log(link, ok ? "firmware accepted, version " + p.Version : "firmware rejected (length or CRC wrong)");
            return true;
        }
        #endregion
    }
}
