using System;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace GoTool_2.Tests
{
	/// <summary>
	/// The main window as the program starts it, against the stand-in printer.
	/// </summary>
	public class MainWindowTests
	{
		[Fact]
		public void OpensAndConnectsToTheFirstUsbPrinterOnShown()
		{
			StandIn printer = StandIn.Shared;
			Ui.Run(() =>
			{
				ConfigPage page = Ui.OpenConnected();
				try
				{
					Assert.Contains("SIM-420", Ui.Field<ToolStripMenuItem>(page, "printerToolStripMenuItem").Text);
					TabControl tabs = Ui.Field<TabControl>(page, "tabControl1");
					Assert.Equal(5, tabs.TabPages.Count);
				}
				finally
				{
					Ui.Done(page);
				}
			});
		}

		/// <summary>
		/// The Downloads tab's tree, with a window message handed to it as the system does.
		/// </summary>
		private sealed class Tree : QLabelSDK.Component.TreeViewPro
		{
			public void Send(int msg)
			{
				Message m = Message.Create(Handle, msg, IntPtr.Zero, IntPtr.Zero);
				WndProc(ref m);
			}
		}

		[Fact]
		public void AFaultWhileTheTreeHandlesAMessageIsReported()
		{
			Exception reported = null;
			ThreadExceptionEventHandler report = (s, e) => reported = e.Exception;
			Ui.Run(() =>
			{
				Application.ThreadException += report;
				try
				{
					using (Tree tree = new Tree())
					{
						tree.MouseDown += (s, e) => { throw new InvalidOperationException("tree fault"); };
						tree.CreateControl();
						tree.Send(0x201);
					}
				}
				finally
				{
					Application.ThreadException -= report;
				}
			});
			Assert.NotNull(reported);
			Assert.Equal("tree fault", reported.Message);
		}
	}
}
