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
	}
}
