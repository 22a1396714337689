// Stand-in for the label printer: the one state that every link (TCP, USB link, serial, UDP)
// reads and changes. Every reply the stand-in gives is built here from these values.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace StandInPrinter
{
    /// <summary>An object stored in the printer's memory, as ~MDIR lists it.</summary>
    class StoredObject
    {
        public string Kind;     // LBL, IMG, FNT, TTF, TTF_TABLE, ASIA, DBF, TXT
        public string Name;     // for fonts the name starts with the font id
        public string Info = ""; // Asian fonts: "<language> <w>x<h>"
        public byte[] Data;
    }

    /// <summary>The printer. Lock it while reading or changing it.</summary>
    class PrinterState
    {
        // Identity (Model, Dpi, Status, WifiModule, Paper and TcpPort from the command line)
        public string Model = "SIM-420", Fw = "1.25", Boot = "BOOT V1.00", Alias = "StandIn", Serial = "SN0000001";
        public string Mac = "02:00:00:00:00:01", Status = "00", WifiModule = "GS", Paper = "gap";
        public int Dpi = 203, TcpPort = 9100;

        // Settings (factory defaults in Defaults)
        public int Emulation, Darkness, Speed, Stripper, LabelPerCut, TearOff, SensorMode, Width, PaperType, Height, Gap;
        public int CodePage, Buzzer, SmartBack, TopOfForm, OffsetX, OffsetY, Language, Keyboard, WhenToSensing;
        public string PrintMode, MarkOffset, SerialCfg, Lockcmd, Ns, Wi, Nt;
        public bool SeeThrough;
        public TimeSpan ClockOffset;
        public Dictionary<string, string> Bt, Wifi, Dot1x, XSet;
        public Dictionary<string, byte[]> Certs = new Dictionary<string, byte[]>();
        public List<StoredObject> Objects = new List<StoredObject>();
        public bool Debug;
        public long Labels, Cuts;
        public int[] Head;

        public const int MemoryKB = 8192, HeadWidthMM = 104;
        /// <summary>The access points the stand-in "sees": type, security, MAC, RSSI, SSID.</summary>
        public static readonly string[][] AccessPoints =
        {
            new[] { "STA", "WPA2-PSK", "02:AA:00:00:00:01", "-48", "Office-WPA2" },
            new[] { "STA", "NONE", "02:AA:00:00:00:02", "-67", "Guest Open" },
            new[] { "STA", "WEP", "02:AA:00:00:00:03", "-81", "Legacy-WEP" },
            new[] { "ADH", "WPA-PSK", "02:AA:00:00:00:04", "-59", "Adhoc-Net" },
        };
        static readonly string EmulationLetters = "VGEZD"; // ~S,ESA/G/E/Z/D: the version's first letter

        public PrinterState() { Defaults(); }

        /// <summary>Factory defaults of every setting (^Z); identity and stored objects stay.</summary>
        public void Defaults()
        {
            Emulation = 0; Darkness = 10; Speed = 4; Stripper = 0; LabelPerCut = 0; TearOff = 0; SensorMode = 0;
            Width = HeadWidthMM; PaperType = 2; Height = 76; Gap = 3; MarkOffset = "0";
            CodePage = 0; Buzzer = 1; SmartBack = 0; TopOfForm = 0; OffsetX = 0; OffsetY = 0; Language = 0; Keyboard = 0;
            WhenToSensing = 0; PrintMode = "D"; SerialCfg = "96,N,8,1"; Lockcmd = "0";
            SeeThrough = true;
            Ns = "D,127.0.0.1,255.0.0.0,127.0.0.1,,,,," + TcpPort;
            Wi = Ns; Nt = "0.0.0.0,";
            Bt = new Dictionary<string, string> { { "NICKNAME", Model }, { "SSP", "1" }, { "PINCODE", "0000" } };
            Dot1x = new Dictionary<string, string> { { "METHOD", "0" }, { "TLSVERSION", "v1.2" }, { "INNERMETHOD", "0" } };
            XSet = new Dictionary<string, string>();
            WifiDefaults();
        }

        public void WifiDefaults()
        {
            Wifi = new Dictionary<string, string> {
                { "STATUS", "00" }, { "MAE", "1" }, { "TYPE", "0" }, { "SSID", "" }, { "SY", "0" }, { "WEPAUTH", "0" },
                { "WEPDK", "1" }, { "PSKEM", "2" }, { "PSKY", "" }, { "EAPM", "0" }, { "ACCOUNT", "" },
                { "PSKPASSWORD", "" }, { "RI", "60" }, { "RT", "-70" }, { "CYC", "0" } };
        }

        public string Version { get { return EmulationLetters[Emulation] + Fw; } }

        public string DpiKey { get { return Dpi >= 600 ? "2" : Dpi >= 300 ? "1" : "0"; } }

        public string Eeprom(int n)
        {
            switch (n)
            {
                case 2706: return "6495";
                case 1076: return "42360";
                case 24: return DpiKey;
                default: return "0";
            }
        }

        public string BootInfo() { return Boot + "\r\nF/W : " + Model + " " + Version; }

        /// <summary>The basic settings as ^XSET,NETCONFIG reports them (ConfigPage.BasicAndPortSettings.cs Basic_Get_Click).</summary>
        public string NetConfig()
        {
            return "^S" + Speed + ";^H" + Darkness + ";^O" + Stripper + ";^D" + LabelPerCut + ";^A" + PrintMode + ";^E" + TearOff
                + ";^G" + SensorMode + ";^W" + Width + ";^Q" + PaperType + "," + Height + "," + Gap + "," + MarkOffset
                + ";^XSET,CODEPAGE," + CodePage + ";^XSET,BACKFEED," + SmartBack + ";^XSET,TOPOFFORM," + TopOfForm
                + ";^XSET,BUZZER," + Buzzer + ";^Y" + SerialCfg;
        }

        /// <summary>The media line of ^XGET,CONFIG: ^Q length,gap for gap labels, length,mark,offset for marks.</summary>
        string MediaLine()
        {
            string q = PaperType == 2 ? Height + "," + Gap : PaperType == 3 ? Height + "," + Gap + "," + MarkOffset : Height + ",0,0";
            return "^W" + Width + "^Q" + q + "^E" + TearOff;
        }

        public string Config()
        {
            var sb = new StringBuilder();
            sb.Append("Model: ").Append(Model).Append("\r\n");
            sb.Append("Firmware: ").Append(Version).Append("\r\n");
            sb.Append("Serial number: ").Append(Serial).Append("\r\n");
            sb.Append("Alias: ").Append(Alias).Append("\r\n");
            sb.Append("Resolution: ").Append(Dpi).Append(" dpi\r\n");
            sb.Append("Print mode: ").Append(PrintMode == "D" ? "Direct thermal" : "Thermal transfer").Append("\r\n");
            sb.Append("Darkness: ").Append(Darkness).Append("  Speed: ").Append(Speed).Append("\r\n");
            sb.Append(MediaLine()).Append("\r\n");
            sb.Append("Sensor: ").Append(SeeThrough ? "See-through" : "Reflective").Append("\r\n");
            sb.Append("Auto sensing: ").Append(WhenToSensing).Append("\r\n");
            sb.Append("Lock command: ").Append(Lockcmd).Append("\r\n");
            sb.Append("Clock: ").Append((DateTime.Now + ClockOffset).ToString("yyyy/MM/dd HH:mm:ss")).Append("\r\n");
            sb.Append("Serial port: ").Append(SerialCfg).Append("\r\n");
            sb.Append("Code Page: ").Append(CodePage);
            return sb.ToString();
        }

        /// <summary>The length the printed labels took, as "&lt;metres&gt; m".</summary>
        string PrintedLength() { return (Labels * Height / 1000.0).ToString("0.00") + " m"; }

        public string PrintInfo()
        {
            return "Printed labels: " + Labels + "\r\nPrinted length: " + PrintedLength() + "\r\nCuts: " + Cuts;
        }

        public string Mileage() { return "TPH mileage: " + PrintedLength(); }

        /// <summary>
        /// Runs the sensor check (~S,SENSOR) in the mode ^G chose (0 auto, 1 see-through, 2 reflective)
        /// on the loaded paper, and takes the media found as a calibration does.
        /// </summary>
        public string Sense()
        {
            string found = SensorMode == 1 ? (Paper == "gap" ? "gap" : "continuous")
                : SensorMode == 2 ? (Paper == "mark" ? "mark" : "continuous") : Paper;
            SeeThrough = SensorMode == 1 || (SensorMode == 0 && found != "mark");
            SetMedia(found == "gap" ? "76,3" : found == "mark" ? "76,4,0+" : "76,0,0");
            return "SENSOR: GAP=" + (Paper == "gap" ? 182 : 41) + " BLINE=" + (Paper == "mark" ? 205 : 33) + " PAPER=" + found.ToUpper();
        }

        /// <summary>^Q&lt;length&gt;,&lt;gap&gt;[,&lt;offset&gt;] as ConfigPage.BasicAndPortSettings.cs sends it.</summary>
        public void SetMedia(string v)
        {
            string[] f = v.Split(',');
            int h, g;
            if (!int.TryParse(f[0], out h) || f.Length < 2 || !int.TryParse(f[1], out g)) return;
            Height = h; Gap = g;
            if (f.Length == 2) { PaperType = 2; MarkOffset = "0"; }
            else if (g == 0) { PaperType = 1; MarkOffset = f[2]; }
            else { PaperType = 3; MarkOffset = f[2]; }
        }

        public void SetEmulation(char c)
        {
            int i = "AGEZD".IndexOf(c);
            if (i >= 0) Emulation = i;
        }

        /// <summary>One resistance per print-head dot (dots from the dpi and the head width), a few out of range.</summary>
        public string TphReport()
        {
            if (Head == null)
            {
                int dots = (int)Math.Round(HeadWidthMM * Dpi / 25.4 / 8) * 8;
                var rnd = new Random(Serial.Sum(c => c));
                Head = new int[dots];
                for (int i = 0; i < dots; i++) Head[i] = 1200 + rnd.Next(-25, 26);
                for (int k = 1; k <= 3; k++) Head[rnd.Next(dots)] = k == 2 ? 700 : 1900 + 100 * k;
            }
            var sb = new StringBuilder();
            for (int i = 0; i < Head.Length; i++) sb.Append("R").Append((i + 1).ToString("0000")).Append(" = ").Append(Head[i]).Append("\r\n");
            sb.Append("Average Resistance: ").Append((int)Head.Average()).Append("\r\n");
            return sb.ToString();
        }

        /// <summary>~MDIR: "&lt;name&gt; &lt;TYPE&gt; &lt;bytes&gt; B" per object, then "&lt;n&gt; KB free".</summary>
        public string Dir()
        {
            var sb = new StringBuilder();
            foreach (var o in Objects)
            {
                if (o.Kind == "ASIA") sb.Append(o.Name.Substring(0, 1)).Append(' ').Append(o.Name.Substring(1)).Append(' ').Append(o.Info);
                else sb.Append(o.Name);
                sb.Append(' ').Append(o.Kind).Append(' ').Append(o.Data.Length).Append(" B\r\n");
            }
            sb.Append(FreeKB()).Append(" KB free");
            return sb.ToString();
        }

        public long FreeKB() { return Math.Max(0, MemoryKB - Objects.Sum(o => (long)o.Data.Length) / 1024); }

        /// <summary>Stores an object, replacing one of the same kind and name (fonts: the same id).</summary>
        public void Store(string kind, string name, byte[] data, string info = "")
        {
            bool byId = kind == "FNT" || kind == "TTF" || kind == "TTF_TABLE" || kind == "ASIA";
            Objects.RemoveAll(o => o.Kind == kind && (byId ? o.Name[0] == name[0] : string.Equals(o.Name, name, StringComparison.OrdinalIgnoreCase)));
            Objects.Add(new StoredObject { Kind = kind, Name = name, Data = data, Info = info });
        }

        /// <summary>~MDEL&lt;letter&gt;,&lt;name or font id&gt;.</summary>
        public void Delete(char letter, string arg)
        {
            string kind;
            switch (letter)
            {
                case 'F': kind = "LBL"; break;
                case 'G': kind = "IMG"; break;
                case 'D': kind = "DBF"; break;
                case 'T': kind = "TXT"; break;
                case 'E': kind = "FNT"; break;
                case 'C': kind = "TTF"; break;
                case 'B': kind = "TTF_TABLE"; break;
                case 'A': kind = "ASIA"; break;
                default: return;
            }
            bool byId = letter == 'E' || letter == 'C' || letter == 'B' || letter == 'A';
            Objects.RemoveAll(o => o.Kind == kind && (byId ? arg.Length > 0 && o.Name[0] == arg[0] : string.Equals(o.Name, arg, StringComparison.OrdinalIgnoreCase)));
        }

        /// <summary>^NW,WGETSCAN: one line, records split by '|', fields of 3, 16, 18 and 3 characters, then the SSID.</summary>
        public string Scan()
        {
            return string.Join("|", AccessPoints.Select(a => a[0].PadRight(3) + a[1].PadRight(16) + a[2].PadRight(18) + a[3].PadRight(3) + a[4]));
        }

        /// <summary>^NW,WSETJBSS,&lt;No from 1&gt;[,&lt;key&gt;[,&lt;WEP index&gt;,&lt;auth&gt;]]: joins that access point.</summary>
        public void Join(string[] f)
        {
            int n;
            if (f.Length < 1 || !int.TryParse(f[0], out n) || n < 1 || n > AccessPoints.Length) return;
            string[] ap = AccessPoints[n - 1];
            Wifi["SSID"] = ap[4];
            Wifi["TYPE"] = ap[0] == "ADH" ? "2" : "0";
            Wifi["SY"] = ap[1] == "WEP" ? "1" : ap[1] == "WPA-PSK" ? "3" : ap[1] == "WPA2-PSK" ? "4" : "0";
            if (ap[1].Contains("WPA") && f.Length > 1) Wifi["PSKY"] = f[1];
            if (ap[1] == "WEP" && f.Length > 3) { Wifi["WEPDK"] = f[2]; Wifi["WEPK," + f[2]] = f[1]; Wifi["WEPAUTH"] = f[3]; }
            Wifi["STATUS"] = "00";
        }
    }
}
