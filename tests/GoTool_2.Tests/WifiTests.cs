using System;
using System.Reflection;
using System.Windows.Forms;
using QLabelSDK.Component;
using Xunit;

namespace GoTool_2.Tests
{
	public sealed class WifiPrinter : OwnPrinter
	{
		public WifiPrinter() : base(51) { }
	}

	/// <summary>
	/// The Wi-Fi tab, the connect-to-AP dialog and the advanced settings dialog as a user runs them
	/// against a printer with a Wi-Fi module (GS unless a test starts another).
	/// </summary>
	public class WifiTests : IClassFixture<WifiPrinter>
	{
		/// <summary>
		/// Passes --wifi and a module name, so a test can face a printer with a different module or
		/// with none.
		/// </summary>
		private sealed class OtherPrinter : OwnPrinter
		{
			public OtherPrinter(int n, string module) : base(n, "--wifi", module) { }
		}

		private readonly StandIn printer;

		public WifiTests(WifiPrinter fixture)
		{
			printer = fixture.Printer;
		}

		/// <summary>
		/// Runs act on the next dialog of type T the program opens, once ready holds for it (or
		/// after 20 s), then closes it; the caller's click returns after that and rethrows what act
		/// threw.
		/// </summary>
		private static void OnDialog<T>(Func<T, bool> ready, Action<T> act, Action click) where T : Form
		{
			Exception error = null;
			DateTime end = DateTime.Now.AddSeconds(20);
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
			// The timer runs on the UI thread, so its ticks fire while click is blocked in the
			// dialog's modal loop. Each tick takes the first visible form of type T once ready
			// holds for it, or takes it anyway after 20 seconds.
			timer.Tick += (s, e) =>
			{
				foreach (Form form in Application.OpenForms)
				{
					T dialog = form as T;
					if (dialog != null && dialog.Visible && (ready(dialog) || DateTime.Now > end))
					{
						// The timer is stopped before act runs, so a later tick cannot pick up the
						// same dialog again while act pumps messages.
						timer.Stop();
						try
						{
							act(dialog);
						}
						catch (Exception x)
						{
							// The exception is kept instead of thrown, so the dialog is still
							// closed below and the error reaches the caller after click returns.
							error = x;
						}
						dialog.DialogResult = DialogResult.Cancel;
						return;
					}
				}
			};
			timer.Start();
			try
			{
				click();
			}
			finally
			{
				// If no dialog of type T ever shows, click returns normally and no error is
				// raised.
				timer.Dispose();
			}
			if (error != null)
			{
				throw new Exception("in " + typeof(T).Name + ": " + error.Message, error);
			}
		}

		/// <summary>
		/// Opens the advanced dialog from the Wi-Fi tab and runs act once its read (on Shown) is over.
		/// </summary>
		private static void Advanced(ConfigPage page, Func<WifiAdvancedSetting, bool> readDone, Action<WifiAdvancedSetting> act)
		{
			OnDialog(readDone, act, () => Ui.Click(page, "Btn_Wifi_Advanced"));
		}

		private static bool Read(WifiAdvancedSetting d)
		{
			return Ui.Field<Control>(d, "TabC_Wifi").Enabled && d.Enabled;
		}

		[Fact]
		public void TabShowsTheModuleAndModeAndSearchListsTheAccessPoints()
		{
			Ui.Run(() =>
			{
				ConfigPage page = OwnPrinter.Open(3);
				try
				{
					Assert.Equal("GS", Ui.Text(page, "Tb_Wifi_WiFiModuleType"));
					Assert.Equal("Station", Ui.Text(page, "Cbo_Wifi_OperatingType"));
					Ui.Click(page, "Btn_Wifi_SearchAP");
					DataGridView grid = Ui.Field<DataGridView>(page, "Grid_Wifi_APList");
					Assert.Equal(4, grid.Rows.Count);
					Assert.Equal(new object[] { "1", "Office-WPA2", "WPA2-PSK", "02:AA:00:00:00:01" },
						new[] { grid[0, 0].Value, grid[1, 0].Value, grid[2, 0].Value, grid[3, 0].Value });
					Assert.Equal(new object[] { "4", "Adhoc-Net", "WPA-PSK" }, new[] { grid[0, 3].Value, grid[1, 3].Value, grid[2, 3].Value });
				}
				finally
				{
					Ui.Done(page);
				}
			});
		}

		[Fact]
		public void ARowOpensConnectApAndTheWpaNetworkWithItsPasswordIsJoined()
		{
			Ui.Run(() =>
			{
				ConfigPage page = OwnPrinter.Open(3);
				try
				{
					Ui.Click(page, "Btn_Wifi_SearchAP");
					bool passwordOnly = false;
					// The cell handler is private, so it is invoked by reflection with column 1 of
					// row 0, the WPA2 network, which opens ConnectAP as a modal dialog.
					OnDialog<ConnectAP>(d => true, d =>
					{
						passwordOnly = Ui.Field<Control>(d, "Pnl_Password").Visible && !Ui.Field<Control>(d, "Pnl_Index").Visible;
						Ui.Text(d, "Tb_Password", "officepass1");
						Ui.Click(d, "Btn_Connect");
					}, () => typeof(ConfigPage).GetMethod("Grid_APList_CellClick", BindingFlags.Instance | BindingFlags.NonPublic)
						.Invoke(page, new object[] { null, new DataGridViewCellEventArgs(1, 0) }));
					Assert.True(passwordOnly);
					// Afterwards the printer is asked for the SSID, the key and the security
					// setting; the three reply lines must be the network, the typed password and
					// 4.
					Assert.Equal("Office-WPA2\r\nofficepass1\r\n4", page.sendCmdAndGetResult("^NW,WGETSSID\r\n^NW,WGETPSKY\r\n^NW,WGETSY").TrimEnd());
				}
				finally
				{
					Ui.Done(page);
				}
			});
		}

		[Fact]
		public void AdvancedSetsSsidSecurityAndStaticAddressThatTheDialogReadsBack()
		{
			Ui.Run(() =>
			{
				ConfigPage page = OwnPrinter.Open(3);
				try
				{
					Advanced(page, Read, d =>
					{
						Assert.Equal("StandIn", Ui.Text(d, "Tb_Wifi_Alias"));
						Assert.Equal(9151, Ui.Field<NumericUpDown>(d, "Num_Wifi_Port").Value);
						Ui.Text(d, "Tb_Wifi_SSID", "Lab-5G");
						Ui.Field<ComboBoxPro>(d, "Cbo_Wifi_Security").SelectedItem = Ui.Field<ComboItemPro>(d, "Item_Wifi_Security_WPA2");
						Ui.Text(d, "Tb_Wifi_PSK", "labpass123");
						Ui.Field<RadioButton>(d, "Rb_Wifi_IPbyStatic").Checked = true;
						Ui.Text(d, "Tb_Wifi_IP", "127.0.0.9");
						Ui.Text(d, "Tb_Wifi_SubnetMask", "255.0.0.0");
						Ui.Text(d, "Tb_Wifi_DefaultGateway", "127.0.0.1");
						// Cancel on the restart question keeps the printer connected.
						Ui.AnswerNextDialog(DialogResult.Cancel, null, d);
						// d is passed as the exception because the advanced dialog is itself modal
						// and would otherwise be the form that gets answered.
						Ui.Click(d, "Btn_Wifi_Set");
					});
					Assert.True(page.bPrinterConnected);
					// The second opening reads every value back from the printer, which shows that
					// Set wrote them.
					Advanced(page, Read, d =>
					{
						Assert.Equal("Lab-5G", Ui.Text(d, "Tb_Wifi_SSID"));
						Assert.Same(Ui.Field<ComboItemPro>(d, "Item_Wifi_Security_WPA2"), Ui.Field<ComboBoxPro>(d, "Cbo_Wifi_Security").SelectedItem);
						Assert.Equal("labpass123", Ui.Text(d, "Tb_Wifi_PSK"));
						Assert.True(Ui.Field<RadioButton>(d, "Rb_Wifi_IPbyStatic").Checked);
						Assert.True(Ui.Field<Control>(d, "Table_Wifi_StaticIP").Enabled);
						Assert.Equal("127.0.0.9", Ui.Text(d, "Tb_Wifi_IP"));
					});
				}
				finally
				{
					Ui.Done(page);
				}
			});
		}

		[Fact]
		public void WithoutAModuleTheTabSaysSoAndTheDialogStaysDisabled()
		{
			using (OtherPrinter none = new OtherPrinter(52, "none"))
			{
				Ui.Run(() =>
				{
					ConfigPage page = OwnPrinter.Open(3);
					try
					{
						Assert.Equal("Not supported", Ui.Text(page, "Tb_Wifi_WiFiModuleType"));
						Assert.False(Ui.Field<Button>(page, "Btn_Wifi_SearchAP").Enabled);
						// Readiness is tied to the ^NW,WGETMODULE log entry through Mark and
						// WaitLog instead of Read, because the tab control stays disabled here and
						// Read would make OnDialog wait the full 20 seconds.
						none.Printer.Mark();
						Advanced(page, d => none.Printer.WaitLog("^NW,WGETMODULE", 0) && d.Enabled, d =>
						{
							Assert.False(Ui.Field<Control>(d, "TabC_Wifi").Enabled);
							Assert.False(Ui.Field<Button>(d, "Btn_Wifi_Set").Enabled);
						});
					}
					finally
					{
						Ui.Done(page);
					}
				});
			}
		}

		[Fact]
		public void ApModeAppliedOnTheTabIsShownByTheTabAndTheDialog()
		{
			using (OtherPrinter qbit = new OtherPrinter(53, "Qbit"))
			{
				Ui.Run(() =>
				{
					ConfigPage page = OwnPrinter.Open(3);
					try
					{
						Assert.Equal("Qbit", Ui.Text(page, "Tb_Wifi_WiFiModuleType"));
						ComboBoxPro mode = Ui.Field<ComboBoxPro>(page, "Cbo_Wifi_OperatingType");
						mode.SelectedItem = Ui.Field<ComboItemPro>(page, "Item_Wifi_Type_APMode");
						Ui.AnswerNextDialog(DialogResult.Cancel);
						Ui.Click(page, "Btn_Wifi_ActiveOperatingSetToPrinter");
						// Resetting the combo box to index 0 before Refresh means the AP shown
						// afterwards must come from the printer's reply, not from the earlier
						// selection.
						mode.SelectedIndex = 0;
						Ui.Click(page, "Btn_Wifi_Refresh");
						Assert.Equal("AP", mode.Text);
						// The dialog's own read, called as its Shown does, so that a throw fails this
						// test alone instead of leaving Mono inside a broken modal loop.
						using (WifiAdvancedSetting d = new WifiAdvancedSetting(page))
						{
							// Btn_Get_Click is private, so reflection is used; anything it throws
							// comes out as a TargetInvocationException and fails the test.
							typeof(WifiAdvancedSetting).GetMethod("Btn_Get_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(d, new object[] { null, EventArgs.Empty });
							Assert.True(Ui.Field<Control>(d, "TabC_Wifi").Enabled);
							Assert.Equal("AP", Ui.Field<ComboBoxPro>(d, "Cbo_Wifi_Type").Text);
						}
					}
					finally
					{
						Ui.Done(page);
					}
				});
			}
		}
	}
}
