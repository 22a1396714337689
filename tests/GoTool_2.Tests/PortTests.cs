/*
 * Exercises the main window's Port tab against a StandIn printer that PortTests gets through
 * xUnit's class fixture. OwnPrinter starts that printer on links derived from one number and
 * points STANDIN_USB_PORT at its USB port for as long as the fixture lives. Each test runs
 * SetAndReadBack, which opens the Port tab, applies the test's changes, clicks Set, puts wrong
 * values into some boxes, clicks Get and then asserts on what the tab shows. Because the boxes are
 * changed after Set, the final checks can only pass if Get filled them again from the printer.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using QLabelSDK.Component;
using Xunit;

namespace GoTool_2.Tests
{
	/// <summary>
	/// A stand-in printer of one test class, found over USB while the class runs (its links on
	/// ports of its own), and the main window opened on it.
	/// </summary>
	public class OwnPrinter : IDisposable
	{
		/// <summary>
		/// Started by the constructor and killed by Dispose; tests use it to Mark and WaitLog on
		/// the printer's output.
		/// </summary>
		public readonly StandIn Printer;
		/// <summary>
		/// Field initializers run before the constructor body, so this holds the value from before
		/// the fixture, or null if none was set.
		/// </summary>
		private readonly string usbPort = Environment.GetEnvironmentVariable("STANDIN_USB_PORT");

		protected OwnPrinter(int n, params string[] options)
		{
			string[] links = { "--port", "91" + n, "--usb-port", "92" + n, "--serial-port", "93" + n,
				"--serial-link", "/dev/ttyS_COM4" + n, "--reply", "127.0.0.1:66" + n };
			// The links come first and the caller's options follow. StandIn joins them with single
			// spaces, so each element must be a single word.
			string[] all = new string[links.Length + options.Length];
			links.CopyTo(all, 0);
			options.CopyTo(all, links.Length);
			// StandIn waits up to 20 s for READY and throws otherwise, so a failed start leaves
			// the environment variable untouched.
			Printer = new StandIn(all);
			// Environment variables are process-wide, so every window opened in this process sees
			// this port until Dispose.
			Environment.SetEnvironmentVariable("STANDIN_USB_PORT", "92" + n);
		}

		public void Dispose()
		{
			// Passing null deletes the variable, which returns the process to its earlier state
			// when no value was set before.
			Environment.SetEnvironmentVariable("STANDIN_USB_PORT", usbPort);
			Printer.Dispose();
		}

		/// <summary>
		/// On the UI thread: the main window as the program opens it (it connects over USB on
		/// Shown), with the main tab chosen (which reads that tab as a first visit does).
		/// </summary>
		public static ConfigPage Open(int mainTab)
		{
			// The window comes back already connected, because the Shown handler has run.
			ConfigPage page = Ui.OpenConnected();
			// A TabControl raises its selection events only when the index actually changes, so
			// asking for the tab that is already selected would not trigger its read.
			Ui.Field<TabControl>(page, "tabControl1").SelectedIndex = mainTab;
			return page;
		}
	}

	public sealed class PortPrinter : OwnPrinter
	{
		/// <summary>
		/// 50 gives this class links of its own, apart from the shared printer's default 9100/9200
		/// and from ToolsPrinter's 41.
		/// </summary>
		public PortPrinter() : base(50) { }
	}

	/// <summary>
	/// The Port tab's sub-tabs as a user runs them: read on selection, changed, Set, and read again
	/// (Get), through the window's own buttons.
	/// </summary>
	public class PortTests : IClassFixture<PortPrinter>
	{
		private readonly StandIn printer;

		public PortTests(PortPrinter fixture)
		{
			// xUnit creates the fixture once for the class, so every test here talks to the same
			// printer process, and its settings persist from one test to the next.
			printer = fixture.Printer;
		}

		/// <summary>
		/// Opens the Port tab on a sub-tab (read on selection), runs change, clicks Set (answering
		/// its "Setup completed"), spoils the boxes with wrong values and clicks Get, then runs
		/// check on what the tab shows.
		/// </summary>
		private void SetAndReadBack(int subTab, Action<ConfigPage> change, Action<ConfigPage> spoil, Action<ConfigPage> check)
		{
			// Everything runs inside Ui.Run, which keeps the window on the UI thread.
			Ui.Run(() =>
			{
				ConfigPage page = OwnPrinter.Open(2);
				try
				{
					Ui.Field<TabControl>(page, "TabC_Port_Setting").SelectedIndex = subTab;
					change(page);
					// The answer is queued before the click, because Set shows its "Setup
					// completed" box modally and would otherwise block the sequence.
					Ui.AnswerNextDialog(DialogResult.OK);
					Ui.Click(page, "Btn_Port_Set");
					// spoil must leave values that differ from the ones set, so a passing check
					// proves Get overwrote them.
					spoil(page);
					Ui.Click(page, "Btn_Port_Get");
					check(page);
				}
				finally
				{
					// Runs even when an assertion fails, so no window is left open for the next
					// test.
					Ui.Done(page);
				}
			});
		}

		[Fact]
		public void LanStaticAddressWithAnEmptyDnsBoxIsSetAndReadBack()
		{
			SetAndReadBack(0, page =>
			{
				Assert.Equal("StandIn", Ui.Text(page, "Tb_Port_AliasName"));
				Assert.True(Ui.Field<RadioButton>(page, "Rb_Port_IPbyDHCP").Checked);
				Ui.Text(page, "Tb_Port_AliasName", "Counter-2");
				// Choosing static is what check later expects to find enabled through
				// Table_Port_StaticIP.
				Ui.Field<RadioButton>(page, "Rb_Port_IPbyStatic").Checked = true;
				Ui.Text(page, "Tb_Port_IPAddress", "127.0.0.5");
				Ui.Text(page, "Tb_Port_SubnetMask", "255.255.0.0");
				Ui.Text(page, "Tb_Port_DefaultGateway", "127.0.0.254");
				Ui.Text(page, "Tb_Port_Port", "9101");
				Ui.Text(page, "Tb_Port_DNSIP", "");
			}, page =>
			{
				// Selecting DHCP again means the Static assertion in check depends on Get choosing
				// the radio button from the printer's reply.
				Ui.Field<RadioButton>(page, "Rb_Port_IPbyDHCP").Checked = true;
				Ui.Text(page, "Tb_Port_IPAddress", "");
			}, page =>
			{
				Assert.Equal("Counter-2", Ui.Text(page, "Tb_Port_AliasName"));
				Assert.True(Ui.Field<RadioButton>(page, "Rb_Port_IPbyStatic").Checked);
				Assert.False(Ui.Field<RadioButton>(page, "Rb_Port_IPbyDHCP").Checked);
				Assert.True(Ui.Field<Control>(page, "Table_Port_StaticIP").Enabled);
				Assert.Equal("127.0.0.5", Ui.Text(page, "Tb_Port_IPAddress"));
				Assert.Equal("255.255.0.0", Ui.Text(page, "Tb_Port_SubnetMask"));
				Assert.Equal("127.0.0.254", Ui.Text(page, "Tb_Port_DefaultGateway"));
				Assert.Equal("9101", Ui.Text(page, "Tb_Port_Port"));
				// No ^NT went out, so the printer keeps the DNS server it had.
				Assert.Equal("0.0.0.0", Ui.Text(page, "Tb_Port_DNSIP"));
			});
		}

		[Fact]
		public void Dot1xShowsThePanelsOfEachMethodAndPeapWithACaFileIsSetAndReadBack()
		{
			// A small PEM-shaped file serves as the CA certificate; its byte length is what the
			// printer log is expected to report.
			string ca = Path.GetTempFileName();
			File.WriteAllText(ca, "-----BEGIN CERTIFICATE-----\nMIIB\n-----END CERTIFICATE-----\n");
			string[] panels = { "Pnl_Portx_TLS", "Pnl_Portx_Inner", "Pnl_Portx_Identity", "Pnl_Portx_UserName", "Pnl_Portx_UserPwd",
				"Pnl_Portx_CA", "Pnl_Portx_UserCert", "Pnl_Portx_PrivateKey", "Pnl_Portx_PrivateKeyPwd" };
			// Builds one '0' or '1' per panel in array order; for example "101001111" means TLS,
			// Identity, CA, UserCert, PrivateKey and PrivateKeyPwd are visible.
			Func<ConfigPage, string> shown = page => string.Join("", Array.ConvertAll(panels, p => Ui.Field<Control>(page, p).Visible ? "1" : "0"));
			try
			{
				SetAndReadBack(1, page =>
				{
					ComboBoxPro method = Ui.Field<ComboBoxPro>(page, "Cbo_Portx_Auth");
					Assert.Equal(0, method.SelectedIndex);
					// Method 0 hides all nine panels.
					Assert.Equal("000000000", shown(page));
					method.SelectedIndex = 3;
					Assert.Equal("101001111", shown(page));
					method.SelectedIndex = 2;
					// "111111000" shows the first six panels, TLS through CA, and hides the three
					// key and certificate panels.
					Assert.Equal("111111000", shown(page));
					method.SelectedIndex = 1;
					Assert.Equal("111111000", shown(page));

					Ui.Text(page, "Txt_Portx_Identity", "anon");
					Ui.Text(page, "Txt_Portx_UserName", "alice");
					Ui.Text(page, "Txt_Portx_UserPwd", "s3cret");
					// The file dialog that Btn_Portx_CA opens is answered with OK once
					// Ui.PickFiles has chosen ca, so the path reaches Txt_Portx_CA without user
					// input.
					Ui.AnswerNextDialog(DialogResult.OK, d => Ui.PickFiles(d, ca));
					Ui.Click(page, "Btn_Portx_CA");
					Assert.Equal(ca, Ui.Text(page, "Txt_Portx_CA"));
					// The log is cleared just before Set, so the CAFILE line that spoil waits for
					// must come from this Set.
					printer.Mark();
				}, page =>
				{
					// Awaited after Set has returned; the expected count is the temp file's length
					// on disk.
					Assert.True(printer.WaitLog("CAFILE file kept: " + new FileInfo(ca).Length + " bytes", 3000));
					// The CA path is deleted and the method reset, so check's expectation of
					// method 1 and its six panels must come from Get.
					Ui.Click(page, "Btn_Portx_CA_Del");
					Assert.Equal("", Ui.Text(page, "Txt_Portx_CA"));
					Ui.Field<ComboBoxPro>(page, "Cbo_Portx_Auth").SelectedIndex = 0;
					Ui.Text(page, "Txt_Portx_UserName", "");
				}, page =>
				{
					Assert.Equal(1, Ui.Field<ComboBoxPro>(page, "Cbo_Portx_Auth").SelectedIndex);
					Assert.Equal("111111000", shown(page));
					Assert.Equal("anon", Ui.Text(page, "Txt_Portx_Identity"));
					Assert.Equal("alice", Ui.Text(page, "Txt_Portx_UserName"));
					Assert.Equal("s3cret", Ui.Text(page, "Txt_Portx_UserPwd"));
				});
			}
			finally
			{
				File.Delete(ca);
			}
		}

		[Fact]
		public void ComPortSettingsAreSetAndReadBack()
		{
			SetAndReadBack(2, page =>
			{
				Assert.Equal("9600", Ui.Text(page, "Cbo_Port_Baudrate"));
				Assert.Equal("N", Ui.Text(page, "Cbo_Port_Parity"));
				// SelectedItem matches these strings against the combo items by equality, so each
				// value must be an existing item.
				Ui.Field<ComboBox>(page, "Cbo_Port_Baudrate").SelectedItem = "115200";
				Ui.Field<ComboBox>(page, "Cbo_Port_Parity").SelectedItem = "E";
				Ui.Field<ComboBox>(page, "Cbo_Port_DataBits").SelectedItem = "7";
				Ui.Field<ComboBox>(page, "Cbo_Port_StopBits").SelectedItem = "2";
			}, page =>
			{
				// Index 0 moves both boxes away from the set values, assuming the first items are
				// not 115200 and E.
				Ui.Field<ComboBox>(page, "Cbo_Port_Baudrate").SelectedIndex = 0;
				Ui.Field<ComboBox>(page, "Cbo_Port_Parity").SelectedIndex = 0;
			}, page =>
			{
				Assert.Equal("115200", Ui.Text(page, "Cbo_Port_Baudrate"));
				Assert.Equal("E", Ui.Text(page, "Cbo_Port_Parity"));
				Assert.Equal("7", Ui.Text(page, "Cbo_Port_DataBits"));
				Assert.Equal("2", Ui.Text(page, "Cbo_Port_StopBits"));
			});
		}

		[Fact]
		public void BluetoothNameAndPinAreSetAndReadBack()
		{
			SetAndReadBack(3, page =>
			{
				// The starting name is the printer's model, as the search tests also show in the
				// USB row.
				Assert.Equal("SIM-420", Ui.Text(page, "Tb_Port_BTName"));
				Assert.False(Ui.Field<CheckBox>(page, "Chk_Port_BTPinCode").Checked);
				Ui.Text(page, "Tb_Port_BTName", "Counter-BT");
				Ui.Field<CheckBox>(page, "Chk_Port_BTPinCode").Checked = true;
				Ui.Text(page, "Tb_Port_BTPinCode", "4321");
			}, page =>
			{
				Ui.Text(page, "Tb_Port_BTName", "x");
				// Unchecking the PIN box means check's Checked assertion depends on Get ticking it
				// again.
				Ui.Field<CheckBox>(page, "Chk_Port_BTPinCode").Checked = false;
			}, page =>
			{
				Assert.Equal("Counter-BT", Ui.Text(page, "Tb_Port_BTName"));
				Assert.True(Ui.Field<CheckBox>(page, "Chk_Port_BTPinCode").Checked);
				Assert.Equal("4321", Ui.Text(page, "Tb_Port_BTPinCode"));
			});
		}
	}
}
