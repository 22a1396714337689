using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Resources;
using System.Threading;
using System.Windows.Forms;

namespace GoTool_2
{
	/// <summary>
	/// Program-wide settings, tables and helpers. The setup file, the temp and xml folders and the
	/// printer model file all sit in the program's folder.
	/// </summary>
	public static class CommonUtils
	{
		#region Files and folders
		/// <summary>
		/// The folder of the program (Application.StartupPath when it runs as the program). Taken
		/// from this assembly, so a host that loads it from elsewhere still finds its files.
		/// </summary>
		private static readonly string AppFolder = Path.GetDirectoryName(typeof(CommonUtils).Assembly.Location);

		/// <summary>
		/// The INI setup file: sections Main, Download, Search and ManualConnect.
		/// </summary>
		public static string DefaultSetupFile
		{
			get { return Path.Combine(AppFolder, "Setup.ini"); }
		}

		/// <summary>
		/// Folder for generated download files. Ends with a separator because callers append file
		/// names; created when first asked for.
		/// </summary>
		public static string TempFolderpath
		{
			get { return SubFolder("Temp"); }
		}

		/// <summary>
		/// Folder of commandFiles.xml and customButton.xml. Ends with a separator; created when
		/// first asked for.
		/// </summary>
		public static string XmlFolderpath
		{
			get { return SubFolder("xml"); }
		}

		internal static string SubFolder(string name)
		{
			string folder = Path.Combine(AppFolder, name) + Path.DirectorySeparatorChar;
			Directory.CreateDirectory(folder);
			return folder;
		}
		#endregion

		#region Language
		/// <summary>
		/// The chosen LangID as an int, or -1 when no language has been chosen.
		/// </summary>
		public static int LanguageID = -1;

		/// <summary>
		/// LangID -> CultureInfo, in the order of the language menu. English is the neutral
		/// (invariant) culture, whose texts are the program's own resources.
		/// </summary>
		public static Hashtable LangHash = new Hashtable
		{
			{ LangID.English, CultureInfo.InvariantCulture },
			{ LangID.TW, new CultureInfo("zh-TW") },
			{ LangID.CN, new CultureInfo("zh-CN") },
			{ LangID.RU, new CultureInfo("ru") }
		};

		/// <summary>
		/// Reads LanguageID from the setup file; a missing or unknown value gives -1.
		/// </summary>
		public static void LoadLanguageFromFile()
		{
			int id;
			if (!int.TryParse(new clsIniFile(DefaultSetupFile).ReadString("Main", "Language", ""), out id) || !LangHash.ContainsKey((LangID)id))
				id = -1;
			LanguageID = id;
		}

		public static void SaveLanguageToFile()
		{
			new clsIniFile(DefaultSetupFile).WriteString("Main", "Language", LanguageID.ToString());
		}
		#endregion

		#region Printer search settings
		/// <summary>
		/// Baud rate text of the COM search; one of GoToolbox's Cbo_SearchCOMBaudrate items.
		/// </summary>
		public static string COMBaudrate_Search = "9600";

		public static void LoadSearchParaFromFile()
		{
			COMBaudrate_Search = new clsIniFile(DefaultSetupFile).ReadString("Search", "COMBaudrate", "9600");
			if (COMBaudrate_Search.Length == 0)
				COMBaudrate_Search = "9600";
		}

		public static void SaveSearchParaToFile()
		{
			new clsIniFile(DefaultSetupFile).WriteString("Search", "COMBaudrate", COMBaudrate_Search);
		}

		/// <summary>
		/// The manual connection panel of GoToolbox.
		/// </summary>
		public class ManualConnection
		{
			/// <summary>
			/// 0 USB, 1 COM, 2 Network, -1 none.
			/// </summary>
			public int Connection_Type;

			/// <summary>
			/// Selected index of the COM port list, -1 none.
			/// </summary>
			public int COMIndex = -1;

			public string Baud_Rate = "9600";

			public string IP = "";

			public int Port = 9100;
		}

		/// <summary>
		/// Never returns null. Values missing from the setup file take the panel's defaults (USB,
		/// no port, 9600, no IP, port 9100); the port is kept inside Num_ManualPort's range 1..65535.
		/// </summary>
		public static ManualConnection LoadManualConnectFromFile()
		{
			clsIniFile ini = new clsIniFile(DefaultSetupFile);
			string section = "ManualConnect";
			ManualConnection value = new ManualConnection();
			int number;
			if (int.TryParse(ini.ReadString(section, "Type", ""), out number))
				value.Connection_Type = number;
			if (int.TryParse(ini.ReadString(section, "COMIndex", ""), out number))
				value.COMIndex = number;
			value.Baud_Rate = ini.ReadString(section, "BaudRate", value.Baud_Rate);
			if (value.Baud_Rate.Length == 0)
				value.Baud_Rate = "9600";
			value.IP = ini.ReadString(section, "IP", value.IP);
			if (int.TryParse(ini.ReadString(section, "Port", ""), out number) && number >= 1 && number <= 65535)
				value.Port = number;
			return value;
		}

		public static void SaveManualConnectToFile(ManualConnection value)
		{
			clsIniFile ini = new clsIniFile(DefaultSetupFile);
			string section = "ManualConnect";
			ini.WriteString(section, "Type", value.Connection_Type.ToString());
			ini.WriteString(section, "COMIndex", value.COMIndex.ToString());
			ini.WriteString(section, "BaudRate", value.Baud_Rate);
			ini.WriteString(section, "IP", value.IP);
			ini.WriteString(section, "Port", value.Port.ToString());
		}
		#endregion

		#region Printer models
		/// <summary>
		/// The supported models from PrinterModel.txt beside the program (lines "name,dpi"; '#'
		/// starts a comment), longest name first so that a name containing another wins.
		/// </summary>
		private static List<KeyValuePair<string, int>> printerModels;

		private static List<KeyValuePair<string, int>> PrinterModels
		{
			get
			{
				if (printerModels == null)
				{
					List<KeyValuePair<string, int>> list = new List<KeyValuePair<string, int>>();
					string file = Path.Combine(AppFolder, "PrinterModel.txt");
					if (File.Exists(file))
					{
						foreach (string line in File.ReadAllLines(file))
						{
							string[] fields = line.Split(',');
							int dpi;
							if (!line.TrimStart().StartsWith("#") && fields.Length == 2 && fields[0].Trim().Length != 0 && int.TryParse(fields[1].Trim(), out dpi))
								list.Add(new KeyValuePair<string, int>(fields[0].Trim(), dpi));
						}
					}
					list.Sort((a, b) => b.Key.Length.CompareTo(a.Key.Length));
					printerModels = list;
				}
				return printerModels;
			}
		}

		/// <summary>
		/// Finds a supported model name inside a USB display name or a UDP model name, e.g.
		/// "Acme SIM-420 USB" gives "SIM-420" and its default dpi. Unknown names give "" and 0.
		/// </summary>
		public static string FindPrinterModel(string name, out int defaultDpi)
		{
			defaultDpi = 0;
			if (string.IsNullOrEmpty(name))
				return "";
			foreach (KeyValuePair<string, int> model in PrinterModels)
			{
				if (name.IndexOf(model.Key, StringComparison.OrdinalIgnoreCase) >= 0)
				{
					defaultDpi = model.Value;
					return model.Key;
				}
			}
			return "";
		}

		/// <summary>
		/// The same search over the printer's answer to ~B (its F/W line names the model).
		/// </summary>
		public static string FindCOMPrinterModel(string reply, out int defaultDpi)
		{
			return FindPrinterModel(reply, out defaultDpi);
		}
		#endregion

		#region Printer tables
		/// <summary>
		/// The value of the EEPROM[24]= reply line -> print resolution in dpi.
		/// </summary>
		public static Dictionary<string, int> PrinterDPI = new Dictionary<string, int>
		{
			{ "0", 203 },
			{ "1", 300 },
			{ "2", 600 }
		};

		/// <summary>
		/// The ~S,CHECK status code -> its description; the same codes and texts as the UDP
		/// discovery reply (UDP_Server.GetStatusDesc).
		/// </summary>
		public static Dictionary<string, string> PrinterStatusString = new Dictionary<string, string>
		{
			{ "00", "Ready" },
			{ "01", "MediaEmpty or MediaJam" },
			{ "02", "MediaEmpty or MediaJam" },
			{ "03", "Ribbon Empty" },
			{ "04", "Printhead Up ( Open )" },
			{ "05", "Rewinder Full" },
			{ "06", "File System Full" },
			{ "07", "Filename NotFound" },
			{ "08", "Duplicate Name" },
			{ "09", "Syntax error" },
			{ "10", "Cutter JAM" },
			{ "11", "Extended Memory Not Found" },
			{ "13", "Waiting Peel" },
			{ "20", "Pause" },
			{ "21", "In Setting Mode" },
			{ "22", "In Keyboard Mode" },
			{ "50", "Printer is Printing" },
			{ "60", "Data in Process" },
			{ "62", "TPH Over Heat" }
		};

		/// <summary>
		/// The two lookup tables of the table-driven Modbus CRC-16 (reflected polynomial 0xA001):
		/// auchCRCHi[i] is the low byte and auchCRCLo[i] the high byte of the CRC of byte i.
		/// </summary>
		public static byte[] auchCRCHi = new byte[256];

		public static byte[] auchCRCLo = new byte[256];

		static CommonUtils()
		{
			for (int i = 0; i < 256; i++)
			{
				int crc = i;
				for (int bit = 0; bit < 8; bit++)
					crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xA001 : crc >> 1;
				auchCRCHi[i] = (byte)(crc & 0xFF);
				auchCRCLo[i] = (byte)(crc >> 8);
			}
		}
		#endregion

		#region Passwords
		/// <summary>
		/// Form in which the settings hold a password. The Wi-Fi dialog sends the stored EAP and
		/// private-key passwords to the printer as they are (^NW,WSETACCOUNT, ^NW,WSETPSKPASSWORD),
		/// and the settings are never written to a file, so the stored form must be the plain
		/// password: the encoding is the identity ("" stays "").
		/// </summary>
		public static string PasswordEncode(string plain)
		{
			return plain;
		}

		/// <summary>
		/// Reverses PasswordEncode.
		/// </summary>
		public static string PasswordDecode(string stored)
		{
			return stored;
		}
		#endregion

		#region Messages
		private static ResourceManager messages = new ResourceManager("GoTool_2.Messages", typeof(CommonUtils).Assembly);

		/// <summary>
		/// Shows the text of msg in the current UI language (Messages resources; the name itself
		/// when no text exists) and returns the button pressed.
		/// </summary>
		public static DialogResult ShowPopupMessage(ShowMessage msg, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
		{
			string text = messages.GetString(msg.ToString(), Thread.CurrentThread.CurrentUICulture) ?? msg.ToString();
			return MessageBox.Show(text, caption, buttons, icon);
		}
		#endregion
	}
}
