/*
 * Exercises the Tools and Advanced functions of the main window against a StandIn printer of its
 * own, ToolsPrinter, which the class shares through xUnit's class fixture. Most tests open the
 * window with ConnectedAndUnlocked, which connects over USB and feeds the passphrase in one key at
 * a time. They then drive a tool form or menu item and check both what the form shows and what the
 * printer logged. xUnit builds a new ToolsTests for each test, so the constructor's Mark clears
 * lines from earlier tests, and the WaitLog calls after Ui.Run match only this test's commands.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using GoTool_2.Forms;
using QLabelSDK;
using Sensor_Tool;
using TPH_Tool;
using Xunit;

namespace GoTool_2.Tests
{
	/// <summary>
	/// A stand-in printer of the tools' own (paper with black marks), found as the only USB printer
	/// while ToolsTests run, so that their settings and the firmware they load touch no other test.
	/// </summary>
	public sealed class ToolsPrinter : OwnPrinter
	{
		/// <summary>
		/// 41 gives links 9141, 9241 and 9341, and --paper mark is what the sensor test later reads
		/// back as PAPER=MARK.
		/// </summary>
		public ToolsPrinter() : base(41, "--paper", "mark") { }
	}

	/// <summary>
	/// The Tools and Advanced menus, the hidden Update tab and About, as a user drives them with
	/// the printer connected over USB.
	/// </summary>
	public class ToolsTests : IClassFixture<ToolsPrinter>
	{
		private readonly StandIn printer;

		public ToolsTests(ToolsPrinter fixture)
		{
			printer = fixture.Printer;
			// Runs once per test, since xUnit creates a new instance for each one.
			printer.Mark();
		}

		/// <summary>
		/// Shows the main window, which connects to the USB printer by itself, and types the
		/// passphrase that shows the advanced functions.
		/// </summary>
		private static ConfigPage ConnectedAndUnlocked()
		{
			// Connected already by the window's Shown handler.
			ConfigPage page = Ui.OpenConnected();
			foreach (char c in MainWindowJobsTests.Passphrase())
			{
				// Each character goes to the window's OnKeyPress as a separate key press, in
				// order.
				MainWindowJobsTests.Raise(page, "OnKeyPress", new KeyPressEventArgs(c));
			}
			return page;
		}

		[Fact]
		public void TphToolChartsTheDotsListsTheBadOnesAndSavesTheFiles()
		{
			// A fresh folder is made the current directory because the tool writes TPHToolData
			// under it; finally restores the directory and deletes the folder.
			string folder = Path.Combine(Path.GetTempPath(), "tphtool-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(folder);
			string before = Environment.CurrentDirectory;
			Environment.CurrentDirectory = folder;
			try
			{
				Ui.Run(() =>
				{
					ConfigPage page = ConnectedAndUnlocked();
					// On screen as a whole, as the menu's dialog centred on the main window is: the
					// tool saves a screenshot of its own area.
					TPHTool tool = new TPHTool(page) { StartPosition = FormStartPosition.Manual, Location = new System.Drawing.Point(0, 0) };
					try
					{
						tool.Show();
						Ui.Click(tool, "Btn_TPH");
						// Waits until the button's caption is back to TPH Dot Test and the busy
						// label reads Idle, which marks the end of the run.
						Assert.True(Ui.PumpUntil(() => Ui.Field<Button>(tool, "Btn_TPH").Text == "TPH Dot Test" && Ui.Field<Label>(tool, "label_busy").Text == "Idle"));

						// The limits are the printer's average plus 15 % and minus 10 %.
						string reply = Ui.Field<RichTextBox>(tool, "Rich_Reply").Text;
						// Takes the number after the colon on the Average Resistance: line;
						// int.Parse accepts the leading space.
						int avg = int.Parse(reply.Split('\n').First(l => l.StartsWith("Average Resistance:")).Split(':')[1]);
						// The casts truncate: an average of 4321 gives 4969.15 → 4969 as upper and
						// 3888.9 → 3888 as lower.
						int upper = (int)(avg * 1.15), lower = (int)(avg * 0.9);
						Assert.Equal(upper.ToString(), Ui.Field<Label>(tool, "label_upper").Text);
						Assert.Equal(lower.ToString(), Ui.Field<Label>(tool, "label_lower").Text);
						// Dot lines are the CRLF-separated lines that contain '='.
						string[] dots = reply.Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries).Where(l => l.Contains("=")).ToArray();
						// A dot is bad only when strictly above upper or below lower, so a value
						// equal to a limit is good.
						string[] bad = dots.Where(l => int.Parse(l.Split('=')[1]) > upper || int.Parse(l.Split('=')[1]) < lower).ToArray();
						// Requires the printer's data to contain bad dots, so the count check
						// below is meaningful.
						Assert.NotEmpty(bad);
						Assert.Equal(bad.Length.ToString(), Ui.Field<Label>(tool, "label_baddot").Text);

						var chart = Ui.Field<System.Windows.Forms.DataVisualization.Charting.Chart>(tool, "chart1");
						// Series 0 has one point per dot, series 1 is the upper limit line, and
						// series 3 marks the bad dots at 100.
						Assert.Equal(dots.Length, chart.Series[0].Points.Count);
						Assert.All(chart.Series[1].Points, p => Assert.Equal(upper, p.YValues[0]));
						Assert.Equal(bad.Length, chart.Series[3].Points.Count(p => p.YValues[0] == 100));

						string[] saved = Directory.GetFiles(Path.Combine(folder, "TPHToolData")).Select(Path.GetFileName).OrderBy(n => n).ToArray();
						// Names are sorted, and their third '_' part gives ALL, BAD, NUM, PIC in
						// that order, which is why saved[3] is the screenshot.
						Assert.Equal(new[] { "ALL", "BAD", "NUM", "PIC" }, saved.Select(n => n.Split('_')[2]).ToArray());
						Assert.All(saved, n => Assert.StartsWith("TPH_SIM-420_", n));
						Func<string, string> file = kind => File.ReadAllText(Path.Combine(folder, "TPHToolData", saved.First(n => n.Contains("_" + kind + "_"))));
						Assert.Equal(bad, file("BAD").Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries));
						// The ALL file is the reply text exactly.
						Assert.Equal(reply, file("ALL"));
						Assert.Equal(dots.Length, file("NUM").Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries).Length);
						using (Image shot = Image.FromFile(Path.Combine(folder, "TPHToolData", saved[3])))
						{
							// The screenshot has the form's width only because the form sits fully
							// on screen at 0,0.
							Assert.Equal(tool.Width, shot.Width);
						}

						// A reply whose average line comes in two pieces is charted once that line is whole.
						typeof(TPHTool).GetField("bTPH", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(tool, true);
						RichTextBox replyBox = Ui.Field<RichTextBox>(tool, "Rich_Reply");
						using (Ui.Boxes boxes = new Ui.Boxes())
						{
							// The first write stops partway through the average line, and neither
							// write may raise a message box.
							replyBox.Text = "R0001 = 4300\nR0002 = 4342\nAverage Resist";
							replyBox.AppendText("ance: 4321\n");
							Assert.Empty(boxes.Texts);
						}
						// 4321 comes from the joined line "Average Resistance: 4321".
						Assert.Equal("4321", Ui.Field<Label>(tool, "label_avg").Text);
						Assert.True(Ui.PumpUntil(() => Ui.Field<Label>(tool, "label_busy").Text == "Idle"));
					}
					finally
					{
						tool.Close();
						Ui.Done(page);
					}
				});
			}
			finally
			{
				Environment.CurrentDirectory = before;
				Directory.Delete(folder, true);
			}
			// Checked after Ui.Run, against everything logged since the constructor's Mark.
			Assert.True(printer.WaitLog("[usb] ^XGET,TPHRESISTANCE", 1000));
		}

		[Fact]
		public void TphToolOverTheNetworkShowsTheUsbOnlyMessageAndStaysDisabled()
		{
			string shown = null;
			Ui.Run(() =>
			{
				using (ConfigPage page = new ConfigPage())
				{
					// A network job marked connected, with no real link behind it; 9141 is this
					// class's port.
					page.printJob = new PrintJob { CommunicationType = CommunicationType.Network, USBName = "127.0.0.1", NetworkPort = 9141 };
					page.bPrinterConnected = true;
					TPHTool tool = new TPHTool(page);
					// Captures the text of the box that Show opens.
					Ui.AnswerNextDialog(DialogResult.OK, box => shown = Ui.MessageText(box));
					tool.Show();
					Assert.True(Ui.PumpUntil(() => shown != null));
					// The tool stays unusable after the message.
					Assert.False(Ui.Field<Button>(tool, "Btn_TPH").Enabled);
					tool.Close();
				}
			});
			Assert.Equal("This tool works over a USB connection only.", shown);
		}

		[Fact]
		public void DlModeSendsTheChosenCommandOverUsbAndShowsTheReply()
		{
			Ui.Run(() =>
			{
				DLMode dl = new DLMode();
				try
				{
					dl.Show();
					// The printer is found without a window, as the only USB printer while
					// STANDIN_USB_PORT points at ToolsPrinter.
					Assert.Equal("SIM-420", Ui.Field<ComboBox>(dl, "Cbo_USBPrinter").Text);
					ComboBox commands = Ui.Field<ComboBox>(dl, "Cbo_Commands");
					// IndexOf returns -1 if ~B is not in the list, which leaves nothing selected.
					commands.SelectedIndex = commands.Items.IndexOf("~B");
					Ui.Click(dl, "Btn_Send");
					TextBox received = Ui.Field<TextBox>(dl, "Tb_Receive");
					// The received text is the failure message, so a timeout shows what did come
					// back.
					Assert.True(Ui.PumpUntil(() => received.Text.Contains("F/W : SIM-420 V")), received.Text);
				}
				finally
				{
					dl.Close();
				}
			});
			Assert.True(printer.WaitLog("[usb] ~B", 1000));
		}

		[Fact]
		public void FirmwareUpdateIsTakenByThePrinterAndACorruptedImageIsRejected()
		{
			string folder = Path.Combine(Path.GetTempPath(), "firmware-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(folder);
			string image = Path.Combine(folder, "FW_NEW.bin");
			byte[] data = new byte[20000];
			// A fixed seed makes the image the same on every run.
			new Random(7).NextBytes(data);
			// The only readable content, at offset 100; the accepted log line is expected to name
			// V9.87.
			Encoding.ASCII.GetBytes("SIM-420 firmware V9.87").CopyTo(data, 100);
			File.WriteAllBytes(image, data);
			// Connects, runs check on the window (if given) and sends the firmware at path.
			Action<string, Action<ConfigPage>> send = (path, check) => Ui.Run(() =>
			{
				ConfigPage page = ConnectedAndUnlocked();
				if (check != null)
				{
					check(page);
				}
				// The Update tab must be in the tab list, which the unlock is expected to provide.
				Assert.Contains(Ui.Field<TabPage>(page, "Tab_MainUpdate"), Ui.Field<TabControl>(page, "tabControl1").TabPages.Cast<TabPage>());
				Ui.Field<TabControl>(page, "tabControl1").SelectedTab = Ui.Field<TabPage>(page, "Tab_MainUpdate");
				Ui.Text(page, "Tb_Update_FirmwarePath", path);
				// No callback: the box is simply answered with OK.
				Ui.AnswerNextDialog(DialogResult.OK, null, page);
				Ui.Click(page, "Btn_Update_SendFirmware");
				// After the send, the window counts as disconnected.
				Assert.False(page.bPrinterConnected);
				Ui.Done(page);
			});
			try
			{
				send(image, null);
				Assert.True(printer.WaitLog("firmware accepted, version V9.87", 5000));

				// The program's wrapped image with one byte changed, sent as it is (a "V5." name),
				// once the printer has reported the new version on the next connect.
				byte[] wrapped = File.ReadAllBytes(CommonUtils.TempFolderpath + "FW_NEW.bin");
				// XOR with 0x55 flips four bits of the byte 1000 from the end, so that byte always
				// changes.
				wrapped[wrapped.Length - 1000] ^= 0x55;
				File.WriteAllBytes(Path.Combine(folder, "FW_V5.0.bin"), wrapped);
				// Marked before the second send, so the rejected line cannot come from earlier
				// output.
				printer.Mark();
				// check confirms the reconnect reports V9.87 before the altered image goes out.
				send(Path.Combine(folder, "FW_V5.0.bin"), page => Assert.Contains("SIM-420 V9.87", Ui.Field<ToolStripMenuItem>(page, "printerToolStripMenuItem").Text));
				Assert.True(printer.WaitLog("firmware rejected", 5000));
			}
			finally
			{
				Directory.Delete(folder, true);
			}
		}

		[Fact]
		public void SensorToolRunsTheSensorCheckAndShowsWhatThePrinterFound()
		{
			Ui.Run(() =>
			{
				ConfigPage page = ConnectedAndUnlocked();
				using (SensorTool tool = new SensorTool(page))
				{
					tool.Show();
					Ui.Click(tool, "Btn_Sensor");
					// Read right after the click, so the button's handler fills the box before
					// returning.
					Assert.Contains("PAPER=MARK", Ui.Text(tool, "Tb_Sensor"));
				}
				Ui.Done(page);
			});
			// Matched against this test's log only, after the window is closed.
			Assert.True(printer.WaitLog("[usb] ~S,SENSOR", 1000));
		}

		[Fact]
		public void LockcmdShowsTheLockAndSetsIt()
		{
			Ui.Run(() =>
			{
				ConfigPage page = ConnectedAndUnlocked();
				using (Lockcmd dialog = new Lockcmd(page))
				{
					dialog.Show();
					TextBox value = Ui.Field<TextBox>(dialog, "Tb_Lockcmd");
					// The dialog reads the lock when it is shown; pumping until "0" waits for that
					// read.
					Assert.True(Ui.PumpUntil(() => value.Text == "0"));
					value.Text = "1";
					Ui.Click(dialog, "Btn_Set");
				}
				// A new dialog reads what the printer now holds.
				using (Lockcmd dialog = new Lockcmd(page))
				{
					dialog.Show();
					Assert.True(Ui.PumpUntil(() => Ui.Text(dialog, "Tb_Lockcmd") == "1"));
					Ui.Text(dialog, "Tb_Lockcmd", "0");
					// Set back to 0, so the printer ends with the value it started with.
					Ui.Click(dialog, "Btn_Set");
				}
				Ui.Done(page);
			});
			// Only the first Set is checked here; the second, to 0, follows it in the log.
			Assert.True(printer.WaitLog("[usb] ^XSET,LOCKCMD,1", 1000));
		}

		[Fact]
		public void WithoutAPrinterTheSensorToolAndLockcmdSayNothingCameBack()
		{
			string shown = null;
			Ui.Run(() =>
			{
				// A new ConfigPage with no printer connected.
				using (ConfigPage page = new ConfigPage())
				using (SensorTool sensor = new SensorTool(page))
				using (Lockcmd lockcmd = new Lockcmd(page))
				{
					sensor.Show();
					Ui.Click(sensor, "Btn_Sensor");
					// The command is echoed, followed by No Data Return.
					Assert.Equal("~S,SENSOR\r\nNo Data Return\r\n", Ui.Text(sensor, "Tb_Sensor"));
					lockcmd.Show();
					Ui.Pump(200);
					Ui.AnswerNextDialog(DialogResult.OK, box => shown = Ui.MessageText(box));
					// The box captured above must say the read failed, and the field stays empty.
					Ui.Click(lockcmd, "Btn_Get");
					Assert.Equal("", Ui.Text(lockcmd, "Tb_Lockcmd"));
				}
			});
			Assert.Equal("Reading data from the printer failed.", shown);
		}

		[Fact]
		public void DebugLogModeLogsWhatThePrinterSendsUntilItIsTurnedOff()
		{
			// Files already in the log folder are listed first, so the new one is found by
			// difference.
			string logs = Path.Combine(StandIn.BinFolder, "log");
			string[] old = Directory.Exists(logs) ? Directory.GetFiles(logs) : new string[0];
			Ui.Run(() =>
			{
				ConfigPage page = ConnectedAndUnlocked();
				ToolStripMenuItem item = Ui.Field<ToolStripMenuItem>(page, "debugLogModeToolStripMenuItem");
				Action<bool> choose = on =>
				{
					Ui.AnswerNextDialog(DialogResult.OK, f =>
					{
						Ui.Field<CheckBox>(f, "Chk_DebugLogMode").Checked = on;
						Ui.Click(f, "Btn_OK");
					}, page);
					// A click in the Advanced menu (handled by the menu's DropDownItemClicked).
					item.PerformClick();
				};
				choose(true);
				// The dialog's OK must set both the window's flag and the menu check mark.
				Assert.True(page.bDebugLogMode && item.Checked);
				Ui.Field<TabControl>(page, "tabControl1").SelectedIndex = 0;
				// The first GetConfig is made while logging is on, from the first main tab.
				Ui.Click(page, "Btn_Status_GetConfig");
				choose(false);
				// Turning it off clears both again.
				Assert.False(page.bDebugLogMode || item.Checked);
				// Nothing more is logged once it is off.
				Ui.Click(page, "Btn_Status_GetConfig");
				Ui.Done(page);
			});
			// The second GetConfig still reached the printer even though it is not in the log
			// file.
			Assert.True(printer.WaitLog("[usb] ~S,DUMP0", 1000));
			// Exactly one new file, or Single throws.
			string file = Directory.GetFiles(logs).Except(old).Single();
			string log = File.ReadAllText(file);
			File.Delete(file);
			Assert.Contains("DEBUG: ^XGET,CONFIG", log);
			// Counts occurrences by splitting: one "Model: SIM-420" gives two pieces, so only the
			// first reply was logged.
			Assert.Equal(1, log.Split(new[] { "Model: SIM-420" }, StringSplitOptions.None).Length - 1);
		}

		[Fact]
		public void AboutShowsTheProgramsVersion()
		{
			string text = null;
			Ui.Run(() =>
			{
				using (ConfigPage page = new ConfigPage())
				{
					// Captures both labels from the About dialog before it is answered.
					Ui.AnswerNextDialog(DialogResult.OK, f => text = Ui.Field<Label>(f, "Lbl_Name").Text + "|" + Ui.Field<Label>(f, "Lbl_Copyright").Text);
					Ui.Field<ToolStripMenuItem>(page, "aboutToolStripMenuItem").PerformClick();
				}
			});
			// ToString(3) keeps major, minor and build, e.g. 1.2.3.
			Assert.Equal("GoTool_2 V" + typeof(ConfigPage).Assembly.GetName().Version.ToString(3) + "|Copyright (c) GoTool_2 developers", text);
		}
	}
}
