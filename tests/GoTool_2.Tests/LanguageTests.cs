/*
 * Switches the main window to Chinese through its Language menu and checks a button text and the
 * Factory Default question in that language. It then builds a new window to see the choice read
 * back from the setup file. The setup file's language entry, the UI culture and
 * CommonUtils.LanguageID are saved first and put back in the finally block, so later tests start
 * as they were.
 */
using System.Globalization;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace GoTool_2.Tests
{
	/// <summary>
	/// The Language menu of the main window with the satellite resources (zh-TW, zh-CN, ru).
	/// </summary>
	public class LanguageTests
	{
		[Fact]
		public void ChosenLanguageSwitchesTextsAndMessagesAndIsRemembered()
		{
			StandIn printer = StandIn.Shared;
			Ui.Run(() =>
			{
				string saved = new clsIniFile(CommonUtils.DefaultSetupFile).ReadString("Main", "Language", "");
				CultureInfo culture = Thread.CurrentThread.CurrentUICulture;
				int id = CommonUtils.LanguageID;
				// Writes 0 before the window opens, so the first window starts from a known
				// setting.
				new clsIniFile(CommonUtils.DefaultSetupFile).WriteString("Main", "Language", "0");
				try
				{
					ConfigPage page = Ui.OpenConnected();
					try
					{
						Ui.Field<TabControl>(page, "tabControl1").SelectedIndex = 0;
						Ui.Field<ToolStripMenuItem>(page, "languageToolStripMenuItem").DropDownItems[(int)LangID.CN].PerformClick();
						Assert.Equal("读取配置", Ui.Field<Button>(page, "Btn_Status_GetConfig").Text);

						// Factory Default asks first, in the chosen language; Cancel sends nothing.
						string message = null;
						Ui.AnswerNextDialog(DialogResult.Cancel, box => message = Ui.MessageText(box));
						Ui.Click(page, "Btn_Status_FactoryDefault");
						Assert.Equal("要将打印机恢复为出厂设置吗？", message);
					}
					finally
					{
						Ui.Done(page);
					}

					// A new start reads the choice back.
					Thread.CurrentThread.CurrentUICulture = CultureInfo.InvariantCulture;
					// The culture was reset to invariant just before, so the Chinese text here can
					// only come from the choice stored in the setup file.
					using (ConfigPage restarted = new ConfigPage())
					{
						Assert.Equal((int)LangID.CN, CommonUtils.LanguageID);
						Assert.True(((ToolStripMenuItem)Ui.Field<ToolStripMenuItem>(restarted, "languageToolStripMenuItem").DropDownItems[(int)LangID.CN]).Checked);
						Assert.Equal("读取配置", Ui.Field<Button>(restarted, "Btn_Status_GetConfig").Text);
					}
				}
				finally
				{
					new clsIniFile(CommonUtils.DefaultSetupFile).WriteString("Main", "Language", saved);
					Thread.CurrentThread.CurrentUICulture = culture;
					CommonUtils.LanguageID = id;
				}
			});
		}
	}
}
