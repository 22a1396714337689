using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml.Serialization;
using QLabelSDK;
using Xunit;

namespace GoTool_2.Tests
{
	/// <summary>
	/// The main window's jobs as a user runs them: the real buttons and menus, checked through what
	/// the window shows and what a later read from the printer gives. The printer is a stand-in of
	/// this class's own (found over USB), so its settings are changed here only.
	/// </summary>
	public class MainWindowJobsTests : IClassFixture<MainWindowJobsTests.Printer>
	{
		/// <summary>
		/// The stand-in of these tests (USB link 9220), and the setup and list files kept aside
		/// while they run.
		/// </summary>
		public sealed class Printer : IDisposable
		{
			/// <summary>
			/// Tests call Mark before an action and then WaitLog with a text and a timeout in
			/// milliseconds, asserting on its bool result.
			/// </summary>
			public readonly StandIn StandIn;
			/// <summary>
			/// The value from before the fixture, which Dispose writes back; a null value removes
			/// the variable again.
			/// </summary>
			private readonly string usbPort = Environment.GetEnvironmentVariable("STANDIN_USB_PORT");
			/// <summary>
			/// Holds the contents of only those files that existed, keyed by path, for Dispose to
			/// restore.
			/// </summary>
			private readonly Dictionary<string, byte[]> kept = new Dictionary<string, byte[]>();

			public Printer()
			{
				foreach (string file in Files)
				{
					// Each file that exists is read and then deleted, so the tests start with no
					// setup file, command list or custom buttons.
					if (File.Exists(file))
					{
						kept[file] = File.ReadAllBytes(file);
						File.Delete(file);
					}
				}
				// Runs after the deletions, so the setup file written here holds only the local
				// search address.
				SearchHere();
				StandIn = new StandIn("--port", "9120", "--usb-port", "9220", "--serial-port", "9320", "--serial-link", "/dev/ttyS_COM620", "--reply", "127.0.0.1:6620");
				// The program finds the printer on this USB port. Tests that point it elsewhere
				// set it back to "9220" afterwards.
				Environment.SetEnvironmentVariable("STANDIN_USB_PORT", "9220");
			}

			/// <summary>
			/// A fresh setup file keeps the network search on this machine.
			/// </summary>
			public static void SearchHere()
			{
				// Also called at the end of the closing test, after that test deletes the setup
				// file.
				new clsIniFile(CommonUtils.DefaultSetupFile).WriteString("Search", "BroadcastIP", "127.0.0.1");
			}

			public static string[] Files
			{
				// The setup file, the command file list and the custom button list: the three
				// files the window reads and writes here.
				get { return new[] { CommonUtils.DefaultSetupFile, CommonUtils.XmlFolderpath + "commandFiles.xml", CommonUtils.XmlFolderpath + "customButton.xml" }; }
			}

			public void Dispose()
			{
				Environment.SetEnvironmentVariable("STANDIN_USB_PORT", usbPort);
				StandIn.Dispose();
				foreach (string file in Files)
				{
					File.Delete(file);
					if (kept.ContainsKey(file))
					{
						File.WriteAllBytes(file, kept[file]);
					}
				}
			}
		}

		private readonly StandIn printer;

		public MainWindowJobsTests(Printer fixture)
		{
			printer = fixture.StandIn;
		}

		#region Helpers
		/// <summary>
		/// Raises a protected On... event method, as the control does on a user's click or key.
		/// </summary>
		internal static void Raise(object control, string method, EventArgs e)
		{
			// Looks up a non-public instance method whose single parameter is exactly the runtime
			// type of e. For example, a DataGridViewCellEventArgs finds
			// OnCellClick(DataGridViewCellEventArgs). A wrong name makes GetMethod return null,
			// and the call then throws.
			control.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() }, null).Invoke(control, new object[] { e });
		}

		/// <summary>
		/// Opens the main window as the program does; it connects to the first USB printer on Shown.
		/// </summary>
		private static ConfigPage Open()
		{
			// Started before the window opens, so a box shown during the connection on Shown is
			// also watched.
			Watch();
			// Not connected, Shown opens the printer search: cancelled, and the test fails.
			using (new Ui.Boxes(DialogResult.Cancel, "GoToolbox"))
			{
				return Ui.OpenConnected();
			}
		}

		/// <summary>
		/// Texts of the boxes no test expected, closed after 8 s so that a fault fails the test
		/// instead of hanging the run.
		/// </summary>
		private static readonly List<string> unexpected = new List<string>();
		/// <summary>
		/// A Windows Forms timer ticks on the UI thread, so it can read and close forms directly.
		/// It is created once and keeps running across tests.
		/// </summary>
		private static System.Windows.Forms.Timer watchdog;

		private static void Watch()
		{
			// Only the first call creates the timer; every later call returns here.
			if (watchdog != null)
			{
				return;
			}
			// The lambda keeps seen and since between ticks: the form last on top and when it got
			// there.
			Form seen = null;
			DateTime since = DateTime.Now;
			watchdog = new System.Windows.Forms.Timer { Interval = 500 };
			watchdog.Tick += (s, e) =>
			{
				// Takes the most recently opened form as the one on top.
				Form top = Application.OpenForms.Count > 0 ? Application.OpenForms[Application.OpenForms.Count - 1] : null;
				// Restarts the count whenever the top form changes or is not modal. A box first
				// seen at one tick is cancelled at the first tick more than 8 s later, which is
				// about 8.5 s with 500 ms ticks.
				if (top == null || !top.Modal || top != seen)
				{
					seen = top;
					since = DateTime.Now;
				}
				else if ((DateTime.Now - since).TotalSeconds > 8 && top.DialogResult == DialogResult.None)
				{
					// Only boxes still unanswered reach here, so a box already given a result is
					// neither recorded twice nor overridden. Setting DialogResult on a modal form
					// closes it.
					unexpected.Add(Ui.MessageText(top));
					top.DialogResult = DialogResult.Cancel;
				}
			};
			watchdog.Start();
		}

		private static void Done(ConfigPage page)
		{
			Ui.Done(page);
			// The list is copied and cleared before the assert, so a failure here does not carry
			// its boxes into the next test's check.
			string[] boxes = unexpected.ToArray();
			unexpected.Clear();
			Assert.Empty(boxes);
		}

		/// <summary>
		/// Clears the terminal, clicks the button and returns what the terminal then shows.
		/// </summary>
		private static string Terminal(ConfigPage page, string button)
		{
			// Clearing first leaves only this button's output in the returned text.
			Ui.Click(page, "Btn_Status_ClearTerminal");
			Ui.Click(page, button);
			return Ui.Text(page, "Tb_Status_Terminal");
		}

		private static void Tab(ConfigPage page, string tabControl, int index)
		{
			Ui.Field<TabControl>(page, tabControl).SelectedIndex = index;
			// Pumps briefly after the change, so the window's handling of the new tab has run
			// before the test reads the controls.
			Ui.Pump(50);
		}

		private static string Ini(string section, string key)
		{
			// Gives "" when the section or key is missing.
			return new clsIniFile(CommonUtils.DefaultSetupFile).ReadString(section, key, "");
		}
		#endregion

		[Fact]
		public void StatusButtonsSendTheirCommandsAndShowTheReplies()
		{
			Ui.Run(() =>
			{
				ConfigPage page = Open();
				try
				{
					Assert.StartsWith("SIM-420 ", Ui.Field<ToolStripMenuItem>(page, "BtoolStripMenuItem").Text);
					Ui.Click(page, "Btn_GetPrinterStatus");
					// The status box shows the status code on one line and its text on the next.
					Assert.Equal("00\r\nReady", Ui.Text(page, "Tb_PrinterStatus"));
					Assert.Contains("Model: SIM-420\r\n", Terminal(page, "Btn_Status_GetConfig"));
					Assert.StartsWith("TPH mileage: ", Terminal(page, "Btn_Status_TPHMileage"));
					Assert.Equal("00 (Ready)\r\n", Terminal(page, "Btn_Status_PrinterStatus"));

					// The buzzer test has no reply; the link is closed all the same.
					printer.Mark();
					Assert.Equal("", Terminal(page, "Btn_Status_BuzzerTest"));
					Assert.True(printer.WaitLog("] ^XSET,BEEP,1", 3000));
					// The window drops its printer object after the buzzer command, so the field
					// reads null.
					Assert.Null(Ui.Field<object>(page, "mPrinter"));

					Assert.Contains("[Cutter Test OK]", Terminal(page, "Btn_Status_CutterTest"));
					// The communication test reports five lines, each ending with a full-width
					// colon and OK.
					Assert.Equal(5, Regex.Matches(Terminal(page, "Btn_Status_CommuniTest"), "：OK").Count);
					Ui.Click(page, "Btn_Status_CancelError");
					Ui.Click(page, "Btn_Status_Reprint");
					Assert.True(printer.WaitLog("] ~S,CANCEL", 3000) && printer.WaitLog("] ~P1", 3000));
					// Adds a line break so that the count still matches when "Cuts" is the last
					// line of the configuration.
					Assert.Contains("Cuts: 1\r\n", Terminal(page, "Btn_Status_GetConfig") + "\r\n");
				}
				finally
				{
					Done(page);
				}
			});
		}

		[Fact]
		public void DumpModeLocksTheWindowAndFactoryDefaultAndRestartAskFirst()
		{
			Ui.Run(() =>
			{
				ConfigPage page = Open();
				try
				{
					// Marks the log, so the waits below look only at commands sent from here on.
					printer.Mark();
					Ui.Click(page, "Btn_Status_DumpMode");
					Assert.True(printer.WaitLog("] ~S,DUMP", 3000));
					Assert.EndsWith("(ON)", Ui.Field<Button>(page, "Btn_Status_DumpMode").Text);
					Assert.False(Ui.Field<Button>(page, "Btn_Status_GetConfig").Enabled);
					Tab(page, "tabControl1", 1);
					// While dump mode is on, the window keeps tab 0 selected even though tab 1 was
					// chosen.
					Assert.Equal(0, Ui.Field<TabControl>(page, "tabControl1").SelectedIndex);
					Ui.Click(page, "Btn_Status_DumpMode");
					Assert.True(printer.WaitLog("] ~S,FEED", 3000));
					Assert.EndsWith("(OFF)", Ui.Field<Button>(page, "Btn_Status_DumpMode").Text);
					Assert.True(Ui.Field<Button>(page, "Btn_Status_GetConfig").Enabled);

					// Debug log mode on (Advanced menu), then a factory default that is first
					// refused, then agreed: the printer's debug output is switched off before the
					// window lets the printer go.
					Ui.AnswerNextDialog(DialogResult.OK, f =>
					{
						Ui.Field<CheckBox>(f, "Chk_DebugLogMode").Checked = true;
						Ui.Click(f, "Btn_OK");
					});
					Ui.Field<ToolStripMenuItem>(page, "debugLogModeToolStripMenuItem").PerformClick();
					Assert.True(page.bDebugLogMode && printer.WaitLog("] ~S,DUMP1", 3000));
					using (new Ui.Boxes(DialogResult.Cancel))
					{
						Ui.Click(page, "Btn_Status_FactoryDefault");
					}
					Assert.False(printer.WaitLog("] ^Z", 500));
					Assert.True(page.bPrinterConnected);
					using (new Ui.Boxes())
					{
						Ui.Click(page, "Btn_Status_FactoryDefault");
					}
					Assert.True(printer.WaitLog("] ^Z", 3000) && printer.WaitLog("] ~S,DUMP0", 3000));
					Assert.False(page.bPrinterConnected || page.bDebugLogMode);
					Assert.DoesNotContain("[USB]", Ui.Field<ToolStripMenuItem>(page, "printerToolStripMenuItem").Text);
				}
				finally
				{
					Done(page);
				}
				// Reopens to reconnect, since the factory default left the window without a
				// printer.
				page = Open();
				try
				{
					Assert.Equal("SIM-420 V1.25", Ui.Field<ToolStripMenuItem>(page, "BtoolStripMenuItem").Text);
					using (new Ui.Boxes())
					{
						Ui.Click(page, "Btn_Status_RestartPrinter");
					}
					// Restart also asks first; agreeing sends ~Z and leaves the window
					// disconnected.
					Assert.True(printer.WaitLog("] ~Z", 3000));
					Assert.False(page.bPrinterConnected);
				}
				finally
				{
					Done(page);
				}
			});
		}

		[Fact]
		public void AutoSensingReportsThePaperFound()
		{
			Ui.Run(() =>
			{
				ConfigPage page = Open();
				try
				{
					string report = Terminal(page, "Btn_Status_AutoCalibration");
					Assert.Contains(" Label With Gaps\r\n Label Length = 76 mm\r\n Gap Length = 3 mm\r\n", report);
					Assert.EndsWith("See-Through Sensing Mode\r\n", report);
					report = Terminal(page, "Btn_Status_SeeThroughSensing");
					Assert.Contains(" Label With Gaps\r\n", report);
					Assert.EndsWith("See-Through Sensing Mode\r\n", report);
					// Gap labels seen by the reflective sensor show no mark: continuous paper.
					report = Terminal(page, "Btn_Status_ReflectiveSensing");
					Assert.Contains(" Continuous Paper\r\n", report);
					Assert.EndsWith("Reflective Sensing Mode\r\n", report);
				}
				finally
				{
					Done(page);
				}
			});
		}

		[Fact]
		public void TerminalSendsATypedCommandAndAFileAndClears()
		{
			string file = Path.Combine(Path.GetTempPath(), "mainjobs-alias.txt");
			File.WriteAllText(file, "^XSET,ALIAS,FromFile\r\n");
			Ui.Run(() =>
			{
				ConfigPage page = Open();
				try
				{
					Ui.Click(page, "Btn_Status_CommandPrompt");
					Assert.True(Ui.Field<Panel>(page, "Pnl_Status_SendCommand").Visible);
					// The file dialog opened by SendFile0 is answered with the alias file. The
					// typed ^XSET,ALIAS without a value then gets "FromFile" as its only reply,
					// which shows the file's command arrived.
					Ui.AnswerNextDialog(DialogResult.OK, f => Ui.PickFiles(f, file));
					Ui.Click(page, "Btn_Status_SendFile0");
					Ui.Text(page, "Tb_Status_Command", "^XSET,ALIAS");
					Assert.Equal("FromFile\r\n", Terminal(page, "Btn_Status_SendCommand"));
					Ui.Click(page, "Btn_Status_ClearTerminal");
					// Clear Terminal empties the box completely.
					Assert.Equal("", Ui.Text(page, "Tb_Status_Terminal"));
				}
				finally
				{
					Done(page);
					File.Delete(file);
				}
			});
		}

		[Fact]
		public void CustomButtonsAppearSendTheirCommandAndSurviveARestart()
		{
			Ui.Run(() =>
			{
				ConfigPage page = Open();
				try
				{
					Tab(page, "TabC_Status_Functions", 1);
					Ui.AnswerNextDialog(DialogResult.OK, f =>
					{
						// Each grid row is a button's text and the command it sends.
						Ui.Field<DataGridView>(f, "Grid_Buttons").Rows.Add("Boot info", "~B");
						Ui.Click(f, "Btn_OK");
					});
					Ui.Click(page, "Btn_Status_Custom_Set");
					// The Set dialog writes the button list at once, before the window closes.
					Assert.True(File.Exists(CommonUtils.XmlFolderpath + "customButton.xml"));
				}
				finally
				{
					Done(page);
				}
				page = Open();
				try
				{
					Tab(page, "TabC_Status_Functions", 1);
					// Only the buttons: Mono's error provider keeps a window of its own in the panel.
					Button[] buttons = Ui.Field<FlowLayoutPanel>(page, "flowLayoutPanel2").Controls.OfType<Button>().ToArray();
					// The new button comes first and the Set button stays last in the panel.
					Assert.Equal(2, buttons.Length);
					Assert.Equal("Boot info", buttons[0].Text);
					Assert.Same(Ui.Field<Button>(page, "Btn_Status_Custom_Set"), buttons[1]);
					Ui.Click(page, "Btn_Status_ClearTerminal");
					buttons[0].PerformClick();
					// The custom button sends ~B, whose reply holds the firmware line.
					Assert.Contains("F/W : SIM-420 ", Ui.Text(page, "Tb_Status_Terminal"));
				}
				finally
				{
					Done(page);
					File.Delete(CommonUtils.XmlFolderpath + "customButton.xml");
				}
			});
		}

		[Fact]
		public void CommandFilesAreAddedTickedSentRemovedAndRemembered()
		{
			string folder = Path.Combine(Path.GetTempPath(), "mainjobs-files");
			Directory.CreateDirectory(folder);
			string file = Path.Combine(folder, "alias.txt"), empty = Path.Combine(folder, "empty.txt"), bin = Path.Combine(folder, "image.bin");
			File.WriteAllText(file, "^XSET,ALIAS,FromList\r\n");
			File.WriteAllText(empty, "");
			File.WriteAllText(bin, "^H1\r\n");
			Ui.Run(() =>
			{
				ConfigPage page = Open();
				DataGridView grid;
				try
				{
					Tab(page, "TabC_Status_Functions", 2);
					List<string> messages = new List<string>();
					Ui.AnswerNextDialog(DialogResult.OK, f =>
					{
						// Answers the box that the file dialog f raises while the files are added,
						// recording its text.
						Ui.AnswerNextDialog(DialogResult.OK, box => messages.Add(Ui.MessageText(box)), f);
						Ui.PickFiles(f, file, empty, bin);
					});
					Ui.Click(page, "Btn_Status_AddFile");
					// The empty file gives the only message. image.bin adds neither a row nor a
					// message, so alias.txt is the single row.
					Assert.Equal(new[] { "empty.txt File Size is Zero, Skip This File ..." }, messages);
					Assert.Equal(1, Ui.Field<DataGridView>(page, "Grid_Status_CommandFile").RowCount);
				}
				finally
				{
					Done(page);
				}
				page = Open();
				try
				{
					Tab(page, "TabC_Status_Functions", 2);
					grid = Ui.Field<DataGridView>(page, "Grid_Status_CommandFile");
					Assert.Equal(1, grid.RowCount);
					Assert.Equal("alias.txt", grid.Rows[0].Cells["Col_Status_FileName"].Value);
					printer.Mark();
					Ui.Click(page, "Btn_Status_SendFile");
					Assert.False(printer.WaitLog("]", 1000));
					// A click on column 1 of row 0 ticks that row's box.
					Raise(grid, "OnCellClick", new DataGridViewCellEventArgs(1, 0));
					Assert.Equal(true, grid.Rows[0].Cells["Col_Status_Checked"].Value);
					Ui.Click(page, "Btn_Status_SendFile");
					Assert.True(printer.WaitLog("] ^XSET,ALIAS,FromList", 3000));
					Ui.Click(page, "Btn_Status_RemoveFile");
					Assert.Equal(0, grid.RowCount);
				}
				finally
				{
					Done(page);
				}
				page = Open();
				try
				{
					// A third window shows no rows, so the removal was saved to the list file.
					Assert.Equal(0, Ui.Field<DataGridView>(page, "Grid_Status_CommandFile").RowCount);
				}
				finally
				{
					Done(page);
					Directory.Delete(folder, true);
				}
			});
		}

		/// <summary>
		/// Values other than the stand-in's defaults for every control of the Basic tab.
		/// </summary>
		private static readonly Dictionary<string, int> BasicValues = new Dictionary<string, int>
		{
			{ "NUM_Basic_Darkness", 15 }, { "NUM_Basic_Speed", 6 }, { "CBO_Basic_Stripper", 1 }, { "NUM_Basic_LabelPerCut", 3 },
			{ "CBO_Basic_PrintingMode", 1 }, { "NUM_Basic_TearOffPos", 7 }, { "CBO_Basic_AutoSensorMode", 2 },
			{ "CBO_Basic_CodepageSetup", 5 }, { "NUM_Basic_HorizontalOffset", -12 }, { "NUM_Basic_VerticalOffset", 34 },
			{ "CBO_Basic_LCDLanguage", 3 }, { "CBO_Basic_KeyboardSetting", 4 }, { "CBO_Basic_Buzzer", 0 },
			{ "CBO_Basic_SmartBackfeed", 1 }, { "Cbo_Basic_TopOfForm", 2 }, { "CBO_Basic_PLSimulation", 2 },
			{ "NUM_Basic_PaperWidth", 80 }, { "NUM_Basic_PaperHeight", 50 }, { "CBO_Basic_PaperType", 2 },
		};

		private static void Call(ConfigPage page, string method)
		{
			// Invokes a private parameterless instance method by name; the window's own handlers
			// are reached this way.
			typeof(ConfigPage).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(page, null);
		}

		private static int Value(ConfigPage page, string name)
		{
			// A NumericUpDown value is truncated to int; otherwise the control is cast as a
			// ComboBox and its selected index is returned. Any other control type throws.
			object control = Ui.Field<object>(page, name);
			NumericUpDown number = control as NumericUpDown;
			return number != null ? (int)number.Value : ((ComboBox)control).SelectedIndex;
		}

		[Fact]
		public void BasicSettingsSetEveryValueAndTheClockAndAGetShowsThem()
		{
			Ui.Run(() =>
			{
				ConfigPage page = Open();
				try
				{
					page.sendCmdWithoutResult("^Z");
					Tab(page, "tabControl1", 1);
					Assert.Equal("SIM-420", Ui.Text(page, "Tb_Basic_Model"));
					Assert.Equal("203", Ui.Text(page, "Tb_Basic_DPI"));
					foreach (KeyValuePair<string, int> v in BasicValues)
					{
						Assert.NotEqual(v.Value, Value(page, v.Key));
						object control = Ui.Field<object>(page, v.Key);
						if (control is NumericUpDown)
							((NumericUpDown)control).Value = v.Value;
						else
							((ComboBox)control).SelectedIndex = v.Value;
					}
					Ui.Field<CheckBox>(page, "Chk_Basic_RTC").Checked = true;
					Ui.Field<RadioButton>(page, "Rb_Basic_RTCbyUser").Checked = true;
					Ui.Field<DateTimePicker>(page, "DTP_Basic_RTCDate").Value = new DateTime(2030, 1, 2);
					Ui.Field<DateTimePicker>(page, "DTP_Basic_RTCTime").Value = new DateTime(2000, 1, 1, 3, 4, 5);
					// Exactly one box is expected from Set, and it is answered by Boxes.
					using (Ui.Boxes boxes = new Ui.Boxes())
					{
						Ui.Click(page, "Btn_Basic_Set");
						Assert.Single(boxes.Texts);
					}
				}
				finally
				{
					Done(page);
				}
				page = Open();
				try
				{
					Tab(page, "tabControl1", 1);
					foreach (KeyValuePair<string, int> v in BasicValues)
					{
						// The message names the control and its shown value, so a failure points
						// at the setting.
						Assert.True(v.Value == Value(page, v.Key), v.Key + " shows " + Value(page, v.Key));
					}
					Tab(page, "tabControl1", 0);
					// Only the date, hour and minute are compared, since seconds pass between Set
					// and Get.
					Assert.Contains("Clock: 2030/01/02 03:04:", Terminal(page, "Btn_Status_GetConfig"));
					using (new Ui.Boxes())
					{
						Ui.Click(page, "Btn_Status_FactoryDefault");
					}
				}
				finally
				{
					Done(page);
				}
			});
		}

		[Fact]
		public void BasicGetShowsTheLastItemForLargerCodesAndSetSendsTheWidthWithoutLabelsPerCut()
		{
			Ui.Run(() =>
			{
				ConfigPage page = Open();
				try
				{
					// Language 12 and keyboard 20 lie past the ends of the lists. Get shows the
					// last items instead, at index 9 and 14, so those lists hold 10 and 15 items.
					page.sendCmdWithoutResult("^XSET,LANGUAGE,12\r\n^XSET,KEYBOARD,20\r\n^Q60,3");
					using (Ui.Boxes boxes = new Ui.Boxes())
					{
						Tab(page, "tabControl1", 1);
						Assert.Empty(boxes.Texts);
						Assert.Equal(9, Value(page, "CBO_Basic_LCDLanguage"));
						Assert.Equal(14, Value(page, "CBO_Basic_KeyboardSetting"));
						Assert.Equal(60, Value(page, "NUM_Basic_PaperHeight"));

						// An empty labels-per-cut text does not stop Set. The later Get reads 90
						// back, replacing the 2 typed in between, so the width was sent.
						Ui.Field<NumericUpDown>(page, "NUM_Basic_LabelPerCut").Text = "";
						Ui.Field<NumericUpDown>(page, "NUM_Basic_PaperWidth").Value = 90;
						Ui.Click(page, "Btn_Basic_Set");
						Ui.Field<NumericUpDown>(page, "NUM_Basic_PaperWidth").Value = 2;
						Ui.Click(page, "Btn_Basic_Get");
						Assert.Equal(90, Value(page, "NUM_Basic_PaperWidth"));
						// The single box comes from the Set click; the tab change and Get raise
						// none.
						Assert.Single(boxes.Texts);

						// Values taken from the tab and shown again with no paper type read in
						// between keep their items, the last paper type too.
						Ui.Field<ComboBox>(page, "CBO_Basic_PaperType").SelectedIndex = 2;
						// Takes the tab's values into the settings and shows them again with no
						// read from the printer in between.
						Call(page, "Basic_UI2SettingValue");
						Call(page, "Basic_SettingValue2UI");
						Assert.Equal(2, Value(page, "CBO_Basic_PaperType"));
					}
				}
				finally
				{
					Done(page);
				}
			});
		}

		[Fact]
		public void AnotherUsbPrinterInPlaceOfTheConnectedOneIsReadAfresh()
		{
			using (StandIn other = new StandIn("--model", "SIM-430", "--port", "9121", "--usb-port", "9221", "--serial-port", "9321", "--serial-link", "/dev/ttyS_COM621", "--reply", "127.0.0.1:6621"))
			{
				Ui.Run(() =>
				{
					ConfigPage page = Open();
					try
					{
						// Visiting the Basic tab first lets the window read the first printer, so
						// the later visit can only show a new read.
						Tab(page, "tabControl1", 1);
						Tab(page, "tabControl1", 0);
						Environment.SetEnvironmentVariable("STANDIN_USB_PORT", "9221");
						// As a device change on the focused window does.
						Call(page, "ConnectFirstUSBPrinter");
						Assert.Contains("SIM-430", Ui.Field<ToolStripMenuItem>(page, "printerToolStripMenuItem").Text);
						Tab(page, "tabControl1", 1);
						// Returning to the Basic tab sends the network read to the new printer.
						Assert.True(other.WaitLog("^XSET,NETCONFIG", 2000));
					}
					finally
					{
						Done(page);
						Environment.SetEnvironmentVariable("STANDIN_USB_PORT", "9220");
					}
				});
			}
		}

		[Fact]
		public void SetupAutoSensingMenuSendsEachChoice()
		{
			Ui.Run(() =>
			{
				ConfigPage page = Open();
				try
				{
					ToolStripMenuItem menu = Ui.Field<ToolStripMenuItem>(page, "setupAutoSensingToolStripMenuItem");
					// Runs downwards from item 3 to item 0, so each click moves the value away
					// from the one before and each configuration read must show the new choice.
					for (int i = 3; i >= 0; i--)
					{
						menu.DropDownItems[i].PerformClick();
						Assert.Contains("Auto sensing: " + i + "\r\n", Terminal(page, "Btn_Status_GetConfig"));
					}
				}
				finally
				{
					Done(page);
				}
			});
		}

		/// <summary>
		/// The advanced-function passphrase, read from the key handler itself (the first string it
		/// holds), so that no test file spells it.
		/// </summary>
		public static string Passphrase()
		{
			// The advanced passphrase comes from this key handler.
			MethodInfo handler = typeof(ConfigPage).GetMethod("ConfigPage_KeyPress", BindingFlags.Instance | BindingFlags.NonPublic);
			byte[] il = handler.GetMethodBody().GetILAsByteArray();
			for (int i = 0; i + 4 < il.Length; i++)
			{
				// Matches an ldstr instruction by its opcode byte and the top byte of the
				// little-endian string token that follows it. The token at i+1 is resolved in the
				// handler's module; null is returned when no string is found.
				if (il[i] == 0x72 && il[i + 4] == 0x70)
				{
					return handler.Module.ResolveString(BitConverter.ToInt32(il, i + 1));
				}
			}
			return null;
		}

		[Fact]
		public void PassphraseTypedOnTheWindowAddsTheUpdateTabAndHiddenMenuItemsOnce()
		{
			string phrase = Passphrase();
			Ui.Run(() =>
			{
				ConfigPage page = Open();
				try
				{
					TabControl tabs = Ui.Field<TabControl>(page, "tabControl1");
					Action<string> type = keys => { foreach (char c in keys) Raise(page, "OnKeyPress", new KeyPressEventArgs(c)); };
					// A wrong character before the last one must add nothing, so five tabs remain.
					type(phrase.Substring(0, phrase.Length - 1) + "x" + phrase.Substring(phrase.Length - 1));
					Assert.Equal(5, tabs.TabPages.Count);
					// The phrase is typed twice, yet the tab is added only once, giving six tabs
					// with the update tab last.
					type(phrase);
					type(phrase);
					Assert.Equal(6, tabs.TabPages.Count);
					Assert.Same(Ui.Field<TabPage>(page, "Tab_MainUpdate"), tabs.TabPages[5]);
					// The Tools menu holds three items once the hidden items are added.
					Assert.Equal(3, Ui.Field<ToolStripMenuItem>(page, "toolsToolStripMenuItem").DropDownItems.Count);
					Assert.Contains(Ui.Field<ToolStripMenuItem>(page, "DLModeToolStripMenuItem"), Ui.Field<ToolStripMenuItem>(page, "advancedToolStripMenuItem").DropDownItems.Cast<ToolStripItem>());
				}
				finally
				{
					Done(page);
				}
			});
		}

		[Fact]
		public void PrinterMenuConnectsToASerialPrinterAndShowsAnErrorStatusInRed()
		{
			using (StandIn other = new StandIn("--port", "9130", "--usb-port", "9230", "--serial-port", "9330", "--serial-link", "/dev/ttyS_COM630", "--reply", "127.0.0.1:6630", "--status", "03", "--paper", "mark"))
			{
				Ui.Run(() =>
				{
					ConfigPage page = Open();
					try
					{
						ToolStripMenuItem menu = Ui.Field<ToolStripMenuItem>(page, "printerToolStripMenuItem");
						Ui.AnswerNextDialog(DialogResult.OK, f =>
						{
							PrintJob job = ((GoToolbox)f).printjob1;
							job.CommunicationType = CommunicationType.COM;
							job.COMName = "/dev/ttyS_COM630";
						});
						menu.PerformClick();
						// The menu text shows the model, the firmware, the port in brackets and a
						// trailing space.
						Assert.Equal("SIM-420 V1.25 [/dev/ttyS_COM630] ", menu.Text);
						Ui.Click(page, "Btn_GetPrinterStatus");
						TextBox status = Ui.Field<TextBox>(page, "Tb_PrinterStatus");
						Assert.Equal("03\r\nRibbon Empty", status.Text);
						// An error status turns the status box crimson.
						Assert.Equal(Color.Crimson, status.BackColor);
						string report = Terminal(page, "Btn_Status_AutoCalibration");
						Assert.Contains(" Label With Marks\r\n", report);
						Assert.Contains(" The position is outside the black mark\r\n", report);
						Assert.EndsWith("Reflective Sensing Mode\r\n", report);
						other.Mark();
						Assert.Contains("Model: SIM-420\r\n", Terminal(page, "Btn_Status_GetConfig"));
						Assert.True(other.WaitLog("[serial] ^XGET,CONFIG", 1000));
					}
					finally
					{
						Done(page);
					}
				});
			}
		}

		[Fact]
		public void WithNoPrinterTheSearchOpensAndGetReadsNothing()
		{
			Environment.SetEnvironmentVariable("STANDIN_USB_PORT", "9299");
			try
			{
				Ui.Run(() =>
				{
					bool shown = false;
					// The printer search that Shown opens without a printer is cancelled.
					Ui.AnswerNextDialog(DialogResult.Cancel);
					// Built directly, since Open and OpenConnected expect a connection.
					ConfigPage page = new ConfigPage();
					page.Shown += (s, e) => shown = true;
					try
					{
						page.Show();
						// Waits until Shown has run, so the failed connection is over before the
						// checks.
						Assert.True(Ui.PumpUntil(() => shown));
						Assert.False(page.bPrinterConnected);
						printer.Mark();
						using (Ui.Boxes boxes = new Ui.Boxes())
						{
							Tab(page, "tabControl1", 1);
							Ui.Click(page, "Btn_Basic_Get");
							// Get with no printer shows no box, leaves the window enabled and
							// fills in no model.
							Assert.Empty(boxes.Texts);
						}
						Assert.True(page.Enabled);
						Assert.Equal("", Ui.Text(page, "Tb_Basic_Model"));
						Assert.Equal("00\r\nReady", Ui.Text(page, "Tb_PrinterStatus"));
						Assert.False(printer.WaitLog("]", 500));
					}
					finally
					{
						Done(page);
					}
				});
			}
			finally
			{
				Environment.SetEnvironmentVariable("STANDIN_USB_PORT", "9220");
			}
		}

		[Fact]
		public void ClosingSavesTheStartTabSettingsAndListAndEndsTheProcess()
		{
			string list = CommonUtils.XmlFolderpath + "commandFiles.xml";
			string drive = Path.Combine(Path.GetTempPath(), "mainjobs-drive");
			// Writes a list holding one unticked command file, which the child process ticks.
			using (FileStream stream = new FileStream(list, FileMode.Create))
			{
				new XmlSerializer(typeof(List<CommandFile>)).Serialize(stream, new List<CommandFile> { new CommandFile("a.txt", "/tmp/a.txt", 3) });
			}
			// The child checks that its window opens on tab 1 and then closes it on tab 0.
			new clsIniFile(CommonUtils.DefaultSetupFile).WriteString("Main", "StartTab", "1");
			// Runs this test assembly under mono with tab "0" and the drive path, which starts
			// Harness.Main.
			ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + typeof(MainWindowJobsTests).Assembly.Location + "\" 0 " + drive)
			{
				UseShellExecute = false,
				RedirectStandardOutput = true,
			};
			try
			{
				using (Process child = Process.Start(start))
				{
					// Reads the child's output asynchronously and drops it, so that a full output
					// pipe cannot block the child.
					child.OutputDataReceived += (s, e) => { };
					child.BeginOutputReadLine();
					Assert.True(child.WaitForExit(60000));
					// Exit code 0 means closing the window ended the process. Code 3 means a wrong
					// start tab, and 1 means Application.Run returned.
					Assert.Equal(0, child.ExitCode);
				}
				// Closing saved the chosen tab, the typed drive path and the ticked row.
				Assert.Equal("0", Ini("Main", "StartTab"));
				Assert.Equal(drive, Ini("Download", "USBDrivePath"));
				using (FileStream stream = new FileStream(list, FileMode.Open))
				{
					Assert.True(((List<CommandFile>)new XmlSerializer(typeof(List<CommandFile>)).Deserialize(stream))[0].Checked);
				}
			}
			finally
			{
				// Removes the files this test wrote and writes a fresh setup file with the local
				// search address.
				File.Delete(list);
				File.Delete(CommonUtils.DefaultSetupFile);
				Printer.SearchHere();
			}
		}
	}

	/// <summary>
	/// The test assembly run as a program (mono GoTool_2.Tests.dll TAB PATH), for the closing test:
	/// opens the main window, ticks the first command file, types PATH as the USB drive path,
	/// chooses tab TAB and closes the window; the window's closing ends the process. It ends with 3
	/// instead when the window did not open on the start tab of the setup file.
	/// </summary>
	public static class Harness
	{
		/// <summary>
		/// Windows Forms needs a single-threaded apartment on the thread that runs the window.
		/// </summary>
		[STAThread]
		public static int Main(string[] args)
		{
			// Read before the window opens, since closing writes a new start tab.
			string startTab = new clsIniFile(CommonUtils.DefaultSetupFile).ReadString("Main", "StartTab", "");
			ConfigPage page = new ConfigPage();
			// BeginInvoke defers the steps until Shown has finished, when the window has chosen
			// its start tab.
			page.Shown += (s, e) => page.BeginInvoke((Action)(() =>
			{
				// Ends with 3 when the opening tab is not the setup file's start tab.
				if (Ui.Field<TabControl>(page, "tabControl1").SelectedIndex.ToString() != startTab)
				{
					Environment.Exit(3);
				}
				// A click on column 1 of row 0 ticks the first command file, as a user would.
				MainWindowJobsTests.Raise(Ui.Field<DataGridView>(page, "Grid_Status_CommandFile"), "OnCellClick", new DataGridViewCellEventArgs(1, 0));
				Ui.Text(page, "Tb_Download_USBDrivePath", args[1]);
				Ui.Field<TabControl>(page, "tabControl1").SelectedIndex = int.Parse(args[0]);
				// Closing is expected to end the process from the window's own closing code, so
				// Main never returns.
				page.Close();
			}));
			Application.Run(page);
			// Reached only when Application.Run returns; the test then sees exit code 1 and fails.
			return 1;
		}
	}
}
