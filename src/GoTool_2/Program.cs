using System;
using System.Windows.Forms;

namespace GoTool_2
{
	internal static class Program
	{
		/// <summary>
		/// The program's start: the main window is ConfigPage.
		/// </summary>
		[STAThread]
		private static void Main()
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new ConfigPage());
		}
	}
}
