/*
 * Drives the printer search dialog, GoToolbox, against the shared StandIn printer on its default
 * links. Open writes the broadcast address into the setup file before the dialog is built, because
 * showing the dialog starts the All search; Rescan then picks another kind of search. BoxesUntil
 * pumps messages until the status label reads Scan Complete and returns how many message boxes
 * opened along the way, which the tests expect to be zero. Connect turns a grid row into the
 * dialog's PrintJob, and a ~B query sent through it is matched in the printer's log for that link.
 * The last test drives the Loading box from a worker thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using QLabelSDK;
using Xunit;

namespace GoTool_2.Tests
{
	/// <summary>
	/// The printer search dialog (GoToolbox) against the stand-in printer: each search kind, the
	/// row or manual entry Connect turns into a printjob1, and the progress box (Loading).
	/// </summary>
	public class SearchTests
	{
		/// <summary>
		/// Four minutes, for searches that include the serial probes; the network-only search is
		/// given 10 s.
		/// </summary>
		private const int SerialSearchMs = 240000;

		/// <summary>
		/// Opens the dialog (its Load runs the "All" search) with the network search sent to
		/// broadcastIP.
		/// </summary>
		private static GoToolbox Open(string broadcastIP = "127.0.0.1")
		{
			// This has to be written before the dialog exists, because its Load starts a search.
			new clsIniFile(CommonUtils.DefaultSetupFile).WriteString("Search", "BroadcastIP", broadcastIP);
			GoToolbox tool = new GoToolbox();
			tool.Show();
			return tool;
		}

		/// <summary>
		/// Selects a search kind and presses Rescan, after a moment so that the replies to the
		/// Load's search are in and its serial probes have not begun.
		/// </summary>
		private static void Rescan(GoToolbox tool, string kind)
		{
			Ui.Pump(1000);
			ComboBox type = Ui.Field<ComboBox>(tool, "Cbo_SearchType");
			type.SelectedItem = kind;
			// Confirms the kind is one of the list's items and is now the box's text.
			Assert.Equal(kind, type.Text);
			Ui.Click(tool, "Btn_Rescan");
		}

		private static string Status(GoToolbox tool)
		{
			return Ui.Field<ToolStripStatusLabel>(tool, "statusLabel").Text;
		}

		private static List<DataGridViewRow> Rows(GoToolbox tool)
		{
			// A new list taken at call time, so rows the search adds later are not in it.
			return Ui.Field<DataGridView>(tool, "Grid_Printer").Rows.Cast<DataGridViewRow>().ToList();
		}

		private static string Cell(DataGridViewRow row, string column)
		{
			// Empty cells read as "", so callers compare strings without null checks.
			object value = row.Cells[column].Value;
			return value == null ? "" : value.ToString();
		}

		/// <summary>
		/// Pumps until condition holds, answering and counting every message box or modal dialog
		/// that opens meanwhile.
		/// </summary>
		private static int BoxesUntil(Func<bool> condition, int timeoutMs)
		{
			using (Ui.Boxes boxes = new Ui.Boxes())
			{
				// A timeout fails the test here, so callers only get a count after the condition
				// held.
				Assert.True(Ui.PumpUntil(condition, timeoutMs), "timed out");
				// Read inside the using block, while Boxes is still collecting.
				return boxes.Texts.Count;
			}
		}

		/// <summary>
		/// Selects the row as a user clicks it, presses Connect and returns the dialog's job.
		/// </summary>
		private static PrintJob Connect(GoToolbox tool, DataGridViewRow row)
		{
			DataGridView grid = Ui.Field<DataGridView>(tool, "Grid_Printer");
			// Setting CurrentCell selects that row, as a click on its model cell would.
			grid.CurrentCell = row.Cells["Col_Model"];
			Ui.Click(tool, "Btn_Connect");
			// OK shows Connect accepted the selection before printjob1 is read.
			Assert.Equal(DialogResult.OK, tool.DialogResult);
			return tool.printjob1;
		}

		[Fact]
		public void AllSearchListsEachLinkAndEachRowConnectsThroughIt()
		{
			// The first access starts the shared printer; later tests in this run reuse that
			// process.
			StandIn printer = StandIn.Shared;
			Ui.Run(() =>
			{
				GoToolbox tool = Open();
				try
				{
					Assert.Equal("All", Ui.Field<ComboBox>(tool, "Cbo_SearchType").Text);
					// Zero means the whole All search, serial probes included, finished without
					// any message box.
					Assert.Equal(0, BoxesUntil(() => Status(tool) == "Scan Complete", SerialSearchMs));
					List<DataGridViewRow> rows = Rows(tool);
					// Single fails if a link is missing or listed twice.
					DataGridViewRow usb = rows.Single(r => Cell(r, "Col_Interface") == "USB");
					DataGridViewRow serial = rows.Single(r => Cell(r, "Col_Interface") == "/dev/ttyS_COM7");
					DataGridViewRow net = rows.Single(r => Cell(r, "Col_Interface") == "Network");
					foreach (DataGridViewRow row in new[] { usb, serial, net })
					{
						Assert.Equal("SIM-420", Cell(row, "Col_Model"));
						Assert.Equal("203", Cell(row, "Col_DPI"));
						Assert.Equal("Config", Cell(row, "Col_Config"));
					}
					Assert.Equal("SIM-420", Cell(usb, "Col_USB"));
					// Col_USB holds something different per link: the model for USB, the baud rate
					// for serial and the alias name for the network row.
					Assert.Equal("9600", Cell(serial, "Col_USB"));
					Assert.Equal("StandIn", Cell(net, "Col_USB"));
					Assert.Equal("02-00-00-00-00-01", Cell(net, "Col_MAC"));
					Assert.Equal("127.0.0.1", Cell(net, "Col_IP"));
					Assert.Equal("9100", Cell(net, "Col_Port"));
					// Header values are row numbers; as many distinct values as rows means no
					// number repeats.
					Assert.Equal(rows.Count, rows.Select(r => r.HeaderCell.Value).Distinct().Count());

					PrintJob job = Connect(tool, usb);
					Assert.Equal(CommunicationType.USB, job.CommunicationType);
					Assert.StartsWith(@"USB\VID_195F&PID_", job.USBName);
					Assert.Equal("SIM-420", job.COMName);
					Assert.Equal(203, job.Dpi);
					// Marking before each query means the WaitLog that follows can only match this
					// query on this link.
					printer.Mark();
					Assert.Contains("F/W : SIM-420", job.SendQuery("\r\n~B", "F/W", 0));
					Assert.True(printer.WaitLog("[usb] ~B", 2000), "usb");

					job = Connect(tool, serial);
					Assert.Equal(CommunicationType.COM, job.CommunicationType);
					Assert.Equal("/dev/ttyS_COM7", job.COMName);
					Assert.Equal(9600, job.BaudRate);
					printer.Mark();
					Assert.Contains("F/W : SIM-420", job.SendQuery("\r\n~B", "F/W", 0));
					Assert.True(printer.WaitLog("[serial] ~B", 2000), "serial");

					job = Connect(tool, net);
					Assert.Equal(CommunicationType.Network, job.CommunicationType);
					Assert.Equal("127.0.0.1", job.USBName);
					Assert.Equal(0x7F000001L, job.NetworkIPAddress);
					Assert.Equal(9100, job.NetworkPort);
					printer.Mark();
					Assert.Contains("F/W : SIM-420", job.SendQuery("\r\n~B", "F/W", 0));
					Assert.True(printer.WaitLog("[tcp] ~B", 2000), "tcp");
				}
				finally
				{
					tool.Close();
				}
			});
		}

		[Fact]
		public void UsbOnlySearchListsOnlyUsbRows()
		{
			StandIn printer = StandIn.Shared;
			Ui.Run(() =>
			{
				GoToolbox tool = Open();
				try
				{
					Rescan(tool, "USB only");
					// A fixed pause, since this search has no status the test waits for.
					Ui.Pump(1000);
					List<DataGridViewRow> rows = Rows(tool);
					Assert.Single(rows);
					Assert.Equal("USB", Cell(rows[0], "Col_Interface"));
					// Header "1" on the only row shows the grid was cleared and numbering
					// restarted by the rescan.
					Assert.Equal("1", rows[0].HeaderCell.Value);
				}
				finally
				{
					tool.Close();
				}
			});
		}

		/// <summary>
		/// A network-only search sent to broadcastIP: where the stand-in answers (127.0.0.1) it
		/// lists only its network row, where nothing answers (127.0.0.2) it ends empty; with no
		/// error box either way.
		/// </summary>
		[Theory]
		[InlineData("127.0.0.1", true)]
		[InlineData("127.0.0.2", false)]
		public void NetworkOnlySearchListsOnlyTheNetworkRowsThatAnswerThenCompletes(string broadcastIP, bool answers)
		{
			StandIn printer = StandIn.Shared;
			Ui.Run(() =>
			{
				GoToolbox tool = Open(broadcastIP);
				try
				{
					Rescan(tool, "Network only");
					// Checked before any pumping, so this is the status Rescan set as it started
					// the search.
					Assert.Equal("Scanning Network Port ...", Status(tool));
					Assert.Equal(0, BoxesUntil(() => Status(tool) == "Scan Complete", 10000));
					List<DataGridViewRow> rows = Rows(tool);
					if (answers)
					{
						Assert.Single(rows);
						Assert.Equal("Network", Cell(rows[0], "Col_Interface"));
						Assert.Equal("127.0.0.1", Cell(rows[0], "Col_IP"));
					}
					else
					{
						Assert.Empty(rows);
					}
				}
				finally
				{
					tool.Close();
					// Runs whether or not the asserts passed, after the dialog has closed.
					MainWindowJobsTests.Printer.SearchHere();
				}
			});
		}

		[Fact]
		public void ClosingDuringANetworkSearchStopsItsStatusTimer()
		{
			StandIn printer = StandIn.Shared;
			Ui.Run(() =>
			{
				GoToolbox tool = Open();
				Rescan(tool, "Network only");
				// Closed while the network search started by Rescan is still running.
				tool.Close();
				// The status timer fires 5 s after the search; on a closed form it would end the run.
				Ui.Pump(6000);
			});
		}

		[Fact]
		public void SerialOnlySearchListsOnlySerialRows()
		{
			StandIn printer = StandIn.Shared;
			Ui.Run(() =>
			{
				GoToolbox tool = Open();
				try
				{
					Rescan(tool, "COM/LPT only");
					Assert.Equal(0, BoxesUntil(() => Status(tool) == "Scan Complete", SerialSearchMs));
					List<DataGridViewRow> rows = Rows(tool);
					Assert.Contains(rows, r => Cell(r, "Col_Interface") == "/dev/ttyS_COM7");
					// Every row must have COM in its interface, so no USB or Network row may
					// appear.
					Assert.All(rows, r => Assert.Contains("COM", Cell(r, "Col_Interface")));
				}
				finally
				{
					tool.Close();
				}
			});
		}

		[Fact]
		public void ManualNetworkEntryConnectsTheMainWindowOverTcp()
		{
			StandIn printer = StandIn.Shared;
			Ui.Run(() =>
			{
				ConfigPage page = Ui.OpenConnected();
				try
				{
					ToolStripMenuItem menu = Ui.Field<ToolStripMenuItem>(page, "printerToolStripMenuItem");
					Ui.AnswerNextDialog(DialogResult.OK, f =>
					{
						Ui.Field<TabControl>(f, "TabC_Main").SelectedIndex = 1;
						Ui.Field<RadioButton>(f, "Rb_ManualNetwork").Checked = true;
						Ui.Text(f, "Tb_ManualIP", "127.0.0.1");
						Ui.Field<NumericUpDown>(f, "Num_ManualPort").Value = 9100;
						Ui.Click(f, "Btn_Connect");
					}, page);
					printer.Mark();
					menu.PerformClick();
					// Finding this line in the tcp log shows the window's first exchange went over
					// the manual network link.
					Assert.True(printer.WaitLog("[tcp] ~~INTERNALCOMMANDM5,24", 2000));
					Assert.True(page.bPrinterConnected);
					// The menu shows model, version, link type and address of the connected
					// printer.
					Assert.Equal("SIM-420 V1.25 [Network] 127.0.0.1", menu.Text);
				}
				finally
				{
					Ui.Done(page);
				}
			});
		}

		[Fact]
		public void ProgressFromAWorkerShowsItsPercentAndIgnoresValuesOutOfRange()
		{
			Ui.Run(() =>
			{
				using (Loading loading = new Loading())
				{
					loading.Show();
					ProgressBar bar = Ui.Field<ProgressBar>(loading, "progressBar1");
					TextBox text = Ui.Field<TextBox>(loading, "Tb_Loading");
					// Marquee until the first value arrives.
					Assert.Equal(ProgressBarStyle.Marquee, bar.Style);
					// These calls come from a thread other than the UI thread; PumpUntil keeps the
					// UI thread processing messages until the worker ends, so any update posted
					// back is applied before the asserts.
					Thread worker = new Thread(() => { loading.SetProgressBar(40); loading.SetProgressBar(150); });
					worker.Start();
					Assert.True(Ui.PumpUntil(() => !worker.IsAlive, 5000));
					Assert.Equal(ProgressBarStyle.Blocks, bar.Style);
					// 150 is out of range and leaves 40 in place, in both the bar and the text.
					Assert.Equal(40, bar.Value);
					Assert.Equal("Loading... 40 %", text.Text);
					loading.Close();
				}
			});
		}
	}
}
