using System.Reflection;
using System.Text;
using Xunit;

namespace GoTool_2.Tests
{
	/// <summary>
	/// Program-wide settings and tables (CommonUtils) as the program reads and writes them.
	/// </summary>
	public class SettingsTests
	{
		[Fact]
		public void KnownModelIsFoundInsideALongerNameAndUnknownGivesEmpty()
		{
			int dpi;
			Assert.Equal("SIM-420", CommonUtils.FindPrinterModel("Acme SIM-420 USB", out dpi));
			Assert.Equal(203, dpi);
			Assert.Equal("", CommonUtils.FindPrinterModel("Other 9000", out dpi));
			Assert.Equal(0, dpi);
		}

		[Fact]
		public void DownloadPathSurvivesARestartOfTheSettings()
		{
			SettingValue saved = new SettingValue();
			saved.download.USBDrivePath = "/tmp/usb drive";
			saved.SaveToFile();

			SettingValue loaded = new SettingValue();
			loaded.LoadFromFile();
			Assert.Equal("/tmp/usb drive", loaded.download.USBDrivePath);
		}

		[Fact]
		public void FirmwareCrcIsTheModbusCrc16()
		{
			MethodInfo crc = typeof(ConfigPage).GetMethod("CalculateCRC", BindingFlags.Instance | BindingFlags.NonPublic);
			ushort value = 0xFFFF;
			Ui.Run(() =>
			{
				using (ConfigPage page = new ConfigPage())
				{
					foreach (byte b in Encoding.ASCII.GetBytes("123456789"))
					{
						value = (ushort)crc.Invoke(page, new object[] { value, b });
					}
				}
			});
			// The check value 0x4B37, held with its bytes in the order they are sent (low byte first).
			Assert.Equal(0x374B, value);
		}
	}
}
