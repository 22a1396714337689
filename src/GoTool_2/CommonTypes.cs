/*
 * Shared data types and one image helper for the tool. They include a command button's label and
 * command, a font description built from style bit flags, and descriptors for files in download
 * and command lists. The helper converts any bitmap to a 1-bit-per-pixel image whose width is
 * padded to whole bytes. SettingValue groups nested setting sections and stores them in the INI
 * file at CommonUtils.DefaultSetupFile. Its save and load write or read the "Main" section first
 * and then delegate to the Download section.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GoTool_2
{
	/// <summary>
	/// Pairs a button caption with the command string it stands for. The parameterless constructor
	/// leaves both fields null.
	/// </summary>
	public class CustomButton
	{
		public string DisplayText;

		public string Command;

		public CustomButton()
		{
		}

		public CustomButton(string displayText, string command)
		{
			DisplayText = displayText;
			Command = command;
		}
	}

	/// <summary>
	/// Font description whose defaults are size 12, face "Arial", weight 550, no italic, underline
	/// or strikeout, and bTrueType set.
	/// </summary>
	public class GoLabelFONT : ICloneable
	{
		public int lfWidth;

		public byte lfItalic;

		public byte lfUnderline;

		public byte lfStrikeOut;

		public float size = 12f;

		public int lfWeight = 550;

		public string lfFaceName = "Arial";

		public bool bTrueType = true;

		public GoLabelFONT()
		{
			size = 12f;
			lfFaceName = "Arial";
			lfWeight = 550;

			lfItalic = 0;
			lfUnderline = 0;
			lfStrikeOut = 0;
			bTrueType = true;
		}

		/// <summary>
		/// The fs argument is a bit set that uses the same values as FontStyle: 1 bold, 2 italic, 4
		/// underline and 8 strikeout. For example, fs = 5 gives lfWeight 700 and lfUnderline 1,
		/// with italic and strikeout left at 0. Without bit 1 the weight stays 550.
		/// </summary>
		public GoLabelFONT(string family, float fsize, int fs)
		{
			size = fsize;
			lfFaceName = family;
			lfWeight = 550;

			lfItalic = 0;
			lfUnderline = 0;
			lfStrikeOut = 0;
			if ((fs & 1) == 1)
			{
				lfWeight = 700;
			}
			if ((fs & 2) == 2)
			{
				lfItalic = 1;
			}
			if ((fs & 4) == 4)
			{
				lfUnderline = 1;
			}
			if ((fs & 8) == 8)
			{
				lfStrikeOut = 1;
			}
			bTrueType = true;
		}

		/// <summary>
		/// Decodes fs exactly like the three-argument constructor. The only difference is that
		/// bTrueType is taken from the caller instead of being forced to true.
		/// </summary>
		public GoLabelFONT(string family, float fsize, int fs, bool bTruetype)
		{
			size = fsize;
			lfFaceName = family;
			lfWeight = 550;

			lfItalic = 0;
			lfUnderline = 0;
			lfStrikeOut = 0;
			if ((fs & 1) == 1)
			{
				lfWeight = 700;
			}
			if ((fs & 2) == 2)
			{
				lfItalic = 1;
			}
			if ((fs & 4) == 4)
			{
				lfUnderline = 1;
			}
			if ((fs & 8) == 8)
			{
				lfStrikeOut = 1;
			}
			bTrueType = bTruetype;
		}

		/// <summary>
		/// A memberwise copy is enough here, because every field is a value type or an immutable
		/// string.
		/// </summary>
		public virtual object Clone()
		{
			return MemberwiseClone();
		}
	}

	/// <summary>
	/// Describes one file queued for download, with its DownloadObject.FileType category, display
	/// name, path and size.
	/// </summary>
	internal class DownloadFile
	{
		public DownloadObject.FileType Type;

		public string Name;

		public string FilePath;

		public int Size;

		public DownloadFile(DownloadObject.FileType type, string name, string filePath, int size)
		{
			Type = type;
			Name = name;
			FilePath = filePath;
			Size = size;
		}
	}

	/// <summary>
	/// Describes one command file in a list; Checked records whether it is selected and starts
	/// false in the full constructor.
	/// </summary>
	public class CommandFile
	{
		public bool Checked;

		public string Name;

		public string FilePath;

		public int Size;

		public CommandFile()
		{
		}

		public CommandFile(string name, string filePath, int size)
		{
			Checked = false;
			Name = name;
			FilePath = filePath;
			Size = size;
		}
	}

	public class ImgProc
	{

		/// <summary>
		/// The width is rounded up to a multiple of 8 so that every row fills whole bytes; for
		/// example, a width of 13 becomes (13+7)/8*8 = 16. Clearing the canvas to white and drawing
		/// onto it flattens any source format onto white, so the padding columns come out white.
		/// The caller owns the returned bitmap; the intermediate 24bpp bitmap is disposed here.
		/// </summary>
		internal static Bitmap AnyBitmapTo1Bits(Bitmap Bitmap_Ori)
		{
			int paddedWidth = (Bitmap_Ori.Width + 7) / 8 * 8;
			int height = Bitmap_Ori.Height;
			Bitmap rgbBitmap = new Bitmap(paddedWidth, height, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
			Graphics graphics = Graphics.FromImage(rgbBitmap);
			graphics.Clear(Color.White);
			graphics.DrawImage(Bitmap_Ori, 0, 0, Bitmap_Ori.Width, Bitmap_Ori.Height);
			graphics.Dispose();
			Bitmap monoBitmap = new Bitmap(paddedWidth, height, System.Drawing.Imaging.PixelFormat.Format1bppIndexed);
			Rectangle rect = new Rectangle(0, 0, paddedWidth, height);
			System.Drawing.Imaging.BitmapData rgbData = rgbBitmap.LockBits(rect, System.Drawing.Imaging.ImageLockMode.ReadOnly, rgbBitmap.PixelFormat);
			System.Drawing.Imaging.BitmapData monoData = monoBitmap.LockBits(rect, System.Drawing.Imaging.ImageLockMode.ReadWrite, monoBitmap.PixelFormat);
			IntPtr rgbScan0 = rgbData.Scan0;
			IntPtr monoScan0 = monoData.Scan0;
			int rgbByteCount = rgbData.Stride * rgbBitmap.Height;
			int monoByteCount = monoData.Stride * rgbBitmap.Height;
			// This is the count of used bytes per 24bpp row. The source stride may be larger, and
			// the end of each row below skips that trailing padding.
			int rgbRowBytes = rgbBitmap.Width * 3;
			int monoStride = monoData.Stride;
			byte[] rgbBytes = new byte[rgbByteCount];
			System.Runtime.InteropServices.Marshal.Copy(rgbScan0, rgbBytes, 0, rgbByteCount);
			byte[] monoBytes = new byte[monoByteCount];
			// The mono buffer is copied in first so that bytes this method never writes, such as
			// the stride padding after each row, keep their existing values when the buffer is
			// copied back.
			System.Runtime.InteropServices.Marshal.Copy(monoScan0, monoBytes, 0, monoByteCount);
			// A pixel counts as dark only when all three channel bytes are at or below 192. For
			// example, channels (180, 190, 200) give a set (light) bit because one channel exceeds
			// the threshold.
			byte blackThreshold = 192;
			// Pixels are packed most significant bit first, so pixel x of a byte uses mask 128 >>
			// (x % 8). The clearMasks array holds the bitwise complement of each of these masks.
			byte[] bitMasks = new byte[]
			{
				128,
				64,
				32,
				16,
				8,
				4,
				2,
				1
			};
			byte[] clearMasks = new byte[]
			{
				127,
				191,
				223,
				239,
				247,
				251,
				253,
				254
			};
			int y = 0;
			int outIndex = 0;
			int inIndex = 0;
			while (y < rgbBitmap.Height)
			{
				// Each output row starts at its own stride offset, because the mono stride can be
				// larger than width / 8 bytes.
				outIndex = y * monoStride;
				int x = 0;
				int bit = 0;
				while (x < rgbBitmap.Width)
				{
					// After eight pixels the next output byte begins. Each new byte is preset to
					// 255 (all bits set), and dark pixels then clear their own bit.
					if (bit == 8)
					{
						bit = 0;
						outIndex++;
					}
					if (bit == 0)
					{
						monoBytes[outIndex] = 255;
					}
					if (rgbBytes[inIndex] <= blackThreshold && rgbBytes[inIndex + 1] <= blackThreshold && rgbBytes[inIndex + 2] <= blackThreshold)
					{
						monoBytes[outIndex] = (byte)(monoBytes[outIndex] & clearMasks[bit]);
					}
					else
					{
						monoBytes[outIndex] = (byte)(monoBytes[outIndex] | bitMasks[bit]);
					}
					x++;
					bit++;
					inIndex += 3;
				}
				inIndex += rgbData.Stride - rgbRowBytes;
				y++;
			}
			// The modified bytes must be copied back while the bits are still locked, or the
			// changes never reach the bitmap.
			System.Runtime.InteropServices.Marshal.Copy(monoBytes, 0, monoScan0, monoByteCount);
			rgbBitmap.UnlockBits(rgbData);
			monoBitmap.UnlockBits(monoData);
			rgbBitmap.Dispose();
			return monoBitmap;
		}
	}

	/// <summary>
	/// The constructor creates every nested section, so the four section fields are never null on a
	/// new instance.
	/// </summary>
	public class SettingValue
	{
		public class BasicSetting
		{
			public bool Enable;

			public int Darkness;

			public int Speed;

			public int Stripper;

			public int LabelPerCut;

			public string PrintingMode = "";

			public int TearOffPosition;

			public int AutoSensorMode;

			public int CodePage;

			public int HorizentalOffset;

			public int VerticalOffset;

			public int LCDLanguage;

			public int Keyboard;

			public int Buzzer;

			public int SmartBackFeed;

			public int TopOfForm;

			public int PLSimulation;

			public int PaperWidth;

			public int PaperHeight;

			public int PaperType;

			public void SaveToFile()
			{
				new clsIniFile(CommonUtils.DefaultSetupFile);
			}
		}

		public class PortSetting
		{
			public bool Enable;

			public string COMBaudrate;

			public string COMParity = "";

			public string COMDataBits;

			public string COMStopBits;

			public string BTName = " ";

			public bool BTUsePinCode;

			public string BTPinCode;

			public string LANAliasName;

			public string LANPort;

			public bool LANDHCP;

			public string LANDefaultGateway;

			public string LANIPAddress;

			public string LANSubnetMask;

			public string LANDNSIP;

			public string LANDNSName;

			public int XAuthenticationMethod;

			public int XTLSVersion;

			public int XInnerMethod;

			public string XAnonymousIdentity;

			public string XUsername;

			public string XPassword;

			public string XCA;

			public string XUserCert;

			public string XPrivateKey;

			public string XPrivateKeyPwd;

			public void SaveToFile()
			{
				new clsIniFile(CommonUtils.DefaultSetupFile);
			}
		}

		public class WifiSetting
		{
			public bool Enable;

			public int Active;

			public string SSID = "";

			public int OperatingMode;

			public string AliasName = "";

			public int Port;

			public bool DHCP;

			public string IP = "";

			public string SubnetMask = "";

			public string DefaultGateway = "";

			public QLabelSDK.Component.ComboItemPro Security;

			public QLabelSDK.Component.ComboItemPro Authentication;

			public int DefaultKey;

			public int WepKeybits1;

			public string WepKey1 = "";

			public int WepInputType1;

			public int WepKeybits2;

			public string WepKey2 = "";

			public int WepInputType2;

			public int WepKeybits3;

			public string WepKey3 = "";

			public int WepInputType3;

			public int WepKeybits4;

			public string WepKey4 = "";

			public int WepInputType4;

			public QLabelSDK.Component.ComboItemPro PSKEncryption;

			public string PSK = "";

			public QLabelSDK.Component.ComboItemPro EAPMethod;

			public string EAPAccount = "";

			public string EAPPassword = "";

			public int ReInterval;

			public string UserCertificate = "";

			public string PrivateKey = "";

			public string CACertificate = "";

			public string PrivateKeyPassword = "";

			public int Property = -1;

			public string MacAddr1 = "";

			public string MacAddr2 = "";

			public string MacAddr3 = "";

			public string MacAddr4 = "";

			public string MacAddr5 = "";

			public int RoamingThreshold;

			public int CountryCode;

			public void SaveToFile()
			{
				new clsIniFile(CommonUtils.DefaultSetupFile);
			}
		}

		public class Download
		{
			public string USBDrivePath = "";

			public void SaveToFile()
			{
				// Stores the path under key "USBDrivePath" in section "Download". LoadFromFile
				// below reads the same section and key.
				clsIniFile clsIniFile = new clsIniFile(CommonUtils.DefaultSetupFile);
				string section = "Download";
				clsIniFile.WriteString(section, "USBDrivePath", USBDrivePath);
			}

			public void LoadFromFile()
			{
				clsIniFile clsIniFile = new clsIniFile(CommonUtils.DefaultSetupFile);
				string section = "Download";
				// If the key is missing, the path falls back to an empty string.
				USBDrivePath = clsIniFile.ReadString(section, "USBDrivePath", "");
			}
		}

		public BasicSetting basicSetting;

		public PortSetting portSetting;

		public WifiSetting wifiSetting;

		public Download download;

		public SettingValue()
		{
			basicSetting = new BasicSetting();
			portSetting = new PortSetting();
			wifiSetting = new WifiSetting();
			download = new Download();
		}

		/// <summary>
		/// Writes the fixed application name to section "Main" and then saves the Download section.
		/// It calls no other section's SaveToFile.
		/// </summary>
		public void SaveToFile()
		{
			clsIniFile clsIniFile = new clsIniFile(CommonUtils.DefaultSetupFile);
			string section = "Main";
			clsIniFile.WriteString(section, "APPName", "GoToolII");
			download.SaveToFile();
		}

		/// <summary>
		/// Reads the "Main" section and then restores USBDrivePath through the Download section's
		/// LoadFromFile.
		/// </summary>
		public void LoadFromFile()
		{
			clsIniFile clsIniFile = new clsIniFile(CommonUtils.DefaultSetupFile);
			string section = "Main";
			clsIniFile.ReadString(section, "APPName", "");
			download.LoadFromFile();
		}
	}
}
