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
				using (ConfigPage page = new ConfigPage())
				{
					page.Show();
					ToolStripMenuItem menu = Ui.Field<ToolStripMenuItem>(page, "printerToolStripMenuItem");
					Assert.True(Ui.PumpUntil(() => page.bPrinterConnected && menu.Text.Contains("[USB]")), menu.Text);
					Assert.Contains("SIM-420", menu.Text);
					TabControl tabs = Ui.Field<TabControl>(page, "tabControl1");
					Assert.Equal(5, tabs.TabPages.Count);
					page.Hide();
				}
			});
		}
	}
}
