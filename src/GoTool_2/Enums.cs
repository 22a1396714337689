namespace GoTool_2
{
	/// <summary>
	/// Messages shown by CommonUtils.ShowPopupMessage. Each name is the key of its text in the
	/// Messages resources (Messages.resx and its language files).
	/// </summary>
	public enum ShowMessage
	{
		DeleteAllFilesInMemoryMessage,
		DownloadFailedMessage,
		DownloadFinishedMessage,
		DuplicateFileInPrinterMessage,
		FactoryDefaultMessage,
		PrinterErrorMessage,
		ReadDataErrorMessage,
		RemoveItemFromListMessage,
		ResetWifiModuleMessage,
		RestartMessage,
		RestartToApplyMessage,
		SendDataErrorMessage,
		SetupCompletedMessage,
		USBOnlyMessage,
		UpdateFWCompleteMessage
	}

	/// <summary>
	/// Languages of the language menu. The values are the positions of the menu items, so the
	/// order must stay English, Traditional Chinese, Simplified Chinese, Russian.
	/// </summary>
	public enum LangID
	{
		English = 0,
		TW = 1,
		CN = 2,
		RU = 3
	}

	/// <summary>
	/// Wi-Fi module fitted in the printer. The module values count up from KS = 50 in the order
	/// the modules came out, so WifiAdvancedSetting's test "WifiModule > GS" is true for the modules
	/// after GS (AXM, esp32, Qbit) and false for KS and GS.
	/// </summary>
	public enum WifiModuleType
	{
		NotSupported = -1,
		None = 0,
		KS = 50,
		GS = 51,
		AXM = 52,
		esp32 = 53,
		Qbit = 54
	}

	/// <summary>
	/// Kind of font chosen in FontSelect.
	/// </summary>
	public enum FontType
	{
		Soft,
		AsianCT,
		AsianCN,
		AsianJapan,
		AsianKorea,
		TTF,
		TTFFile,
		TTFTable
	}

	/// <summary>
	/// Auto sensing modes, as sent in ^G&lt;n&gt;: 0 calibrates and lets the printer choose the
	/// sensor, 1 uses the see-through sensor, 2 the reflective one.
	/// </summary>
	public enum AutoSensing
	{
		Calibration = 0,
		Throughout = 1,
		Reflective = 2
	}
}
