using Xunit;

namespace GoTool_2.Tests
{
	/// <summary>
	/// Program-wide settings and tables (CommonUtils) as the program reads and writes them.
	/// </summary>
	public class SettingsTests
	{
		[Fact]
		public void KnownModelIsFoundInsideALongerNameAndUnknownGivesEmpty()
		{
			int dpi;
			Assert.Equal("SIM-420", CommonUtils.FindPrinterModel("Acme SIM-420 USB", out dpi));
			Assert.Equal(203, dpi);
			Assert.Equal("", CommonUtils.FindPrinterModel("Other 9000", out dpi));
			Assert.Equal(0, dpi);
		}

		[Fact]
		public void LanguageSurvivesARestartOfTheSettings()
		{
			CommonUtils.LanguageID = (int)LangID.RU;
			CommonUtils.SaveLanguageToFile();
			CommonUtils.LanguageID = -1;
			CommonUtils.LoadLanguageFromFile();
			Assert.Equal((int)LangID.RU, CommonUtils.LanguageID);
		}
	}
}
