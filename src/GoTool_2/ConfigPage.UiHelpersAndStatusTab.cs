/*
 * Adds the configuration form's Get button, settings-file load and save, a set of control setters,
 * printer selection from the menu, owner-drawn tab headers, and the Status tab's command buttons
 * and command-file list. Most setters follow one pattern: called off the UI thread, they call
 * themselves again through Invoke with a matching callback delegate; on the UI thread they change
 * the control and show any exception in a message box. Status-tab handlers send printer commands
 * through sendCmdAndGetResult or sendCmdWithoutResult and append replies to Tb_Status_Terminal
 * with AddText. The command-file grid and commandFileList stay in step: rows are added and removed
 * at the same index in both. Row headers hold 1-based positions that CommandFileGrid_CellClick
 * turns back into list indices.
 */
using QLabelSDK;
using QLabelSDK.Component;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace GoTool_2
{
    public partial class ConfigPage : System.Windows.Forms.Form
    {
        #region Get button, settings file and thread-safe control updates

        /// <summary>
        /// Disables the whole form while reading, so a second click cannot start another read. The
        /// form is enabled again after the status check fails or no tab case matches, as well as
        /// after a successful read.
        /// </summary>
        private void Btn_Get_Click(object sender, EventArgs e)
        {
            SetEnable(this, false);
            // When sendStatusCheckBeforeCmd returns false, nothing is read and no settings file is
            // written.
            if (sendStatusCheckBeforeCmd(3))
            {
                // Cases match the TabPage Name, not its displayed text. Only the basic and port
                // tabs are handled, and each writes its freshly read values to the settings file
                // right away.
                switch (tabControl1.SelectedTab.Name)
                {
                    case "Tab_MainBasicSetting":
                        Basic_Get_Click();
                        SaveBasicSettingToFile();
                        break;

                    case "Tab_MainPortSetting":
                        Port_Get_Click();
                        SavePortSettingToFile();
                        break;
                }

            }
            SetEnable(this, true);
        }

        /// <summary>
        /// Replaces settingValue with a new instance before loading, so in-memory values not yet
        /// saved are dropped. Only the USB drive path is copied into a control here.
        /// </summary>
        public void LoadSetting_File()
        {
            settingValue = new SettingValue();
            settingValue.LoadFromFile();
            Tb_Download_USBDrivePath.Text = settingValue.download.USBDrivePath;
        }

        /// <summary>
        /// Writes all three settings sections. The download section is refreshed from its text box
        /// first; the basic and port sections are written as they stand in settingValue.
        /// </summary>
        public void SaveSetting_File()
        {
            SaveBasicSettingToFile();
            SavePortSettingToFile();
            SaveDownloadToFile();
        }

        public void SaveBasicSettingToFile()
        {
            settingValue.basicSetting.SaveToFile();
        }

        public void SavePortSettingToFile()
        {
            settingValue.portSetting.SaveToFile();
        }

        public void SaveDownloadToFile()
        {
            // The text box holds the current drive path, so it is copied back before saving;
            // without this step, edits made in the box would not reach the file.
            settingValue.download.USBDrivePath = Tb_Download_USBDrivePath.Text;
            settingValue.download.SaveToFile();
        }

        /// <summary>
        /// Appends text rather than replacing it. On the UI thread it handles TextBox, RichTextBox
        /// and Button; any other control type is left unchanged. A button's text is concatenated,
        /// which is how the dump-mode button gets its " (ON)" or " (OFF)" suffix after SetText.
        /// </summary>
        public void AddText(Control mControl, string mData)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    TextChange_CallBack setText = new TextChange_CallBack(AddText);
                    this.Invoke(setText, mControl, mData);
                }
                else
                {
                    // RichTextBox and TextBox both derive from TextBoxBase but not from each
                    // other, so each needs its own branch.
                    if (mControl as System.Windows.Forms.TextBox != null)
                    {
                        ((System.Windows.Forms.TextBox)mControl).AppendText(mData);
                    }
                    else if (mControl as System.Windows.Forms.RichTextBox != null)
                    {
                        ((System.Windows.Forms.RichTextBox)mControl).AppendText(mData);
                    }
                    else if (mControl as Button != null)
                    {
                        ((Button)mControl).Text += mData;

                    }
                }

            }
            catch (Exception ex)
            {
                // A failure is shown in a message box and not thrown to the caller.
                MessageBox.Show(ex.ToString());
            }
        }

        // 取代原來的 mControl.Text = mData
        public void SetText(Control mControl, string mData)
        {
            try
            {
                // Invoke runs this same method on the UI thread and waits for it, so the text is
                // set once the call returns.
                if (this.InvokeRequired)
                {
                    TextChange_CallBack setText = new TextChange_CallBack(SetText);
                    this.Invoke(setText, mControl, mData);
                }
                else
                {
                    // Null becomes an empty string, so callers may pass null to blank the control.
                    if (string.IsNullOrEmpty(mData))
                    {
                        mData = "";
                    }
                    mControl.Text = mData;
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
        /// <summary>
        /// Clamps nData into the control's Minimum..Maximum range before assigning, because
        /// NumericUpDown.Value throws outside that range. Example: with Minimum 0 and Maximum 100,
        /// 150 becomes 100 and -5 becomes 0. There is no InvokeRequired branch here, so callers
        /// must already be on the UI thread.
        /// </summary>
        public void SetValue_Int(NumericUpDown mObject, int nData)
        {

            try
            {
                if (nData < mObject.Minimum)
                {
                    mObject.Value = mObject.Minimum;
                }
                else if (nData > mObject.Maximum)
                {
                    mObject.Value = mObject.Maximum;
                }
                else
                {
                    mObject.Value = nData;
                }
            }
            catch (Exception ex)
            {
                // The control's Name is used as the caption, so the message shows which field
                // failed.
                MessageBox.Show(ex.ToString(), mObject.Name);
            }
        }

        /// <summary>
        /// An index at or past the item count falls back to the first item instead of throwing.
        /// Example: with 3 items, index 5 selects index 0. Negative indices pass the check and are
        /// assigned as given.
        /// </summary>
        public void SetValue_Combo(ComboBoxPro mObject, int nIdx)
        {
            try
            {
                if (nIdx < mObject.Items.Count)
                {
                    mObject.SelectedIndex = nIdx;
                }
                else
                {
                    mObject.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                // On failure the user sees the read-error popup, and the combo falls back to its
                // first item.
                CommonUtils.ShowPopupMessage(ShowMessage.ReadDataErrorMessage, "", MessageBoxButtons.OK, MessageBoxIcon.None);
                mObject.SelectedIndex = 0;
            }
        }


        /// <summary>
        /// Takes a Control so that it fits EnableChange_CallBack, the same (Control, bool) delegate
        /// SetEnable uses. The cast to CheckBox throws for other controls, and that error is shown
        /// in a message box.
        /// </summary>
        public void SetCheckBox(Control checkBox, bool b)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    EnableChange_CallBack checkChange = new EnableChange_CallBack(SetCheckBox);
                    this.Invoke(checkChange, checkBox, b);
                }
                else
                {
                    ((CheckBox)checkBox).Checked = b;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
        /// <summary>
        /// Moves a Visible change onto the UI thread, the same way SetEnable does for Enabled.
        /// </summary>
        public void SetVisible(Control control, bool b)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    VisibleChange_CallBack visibleChange = new VisibleChange_CallBack(SetVisible);
                    this.Invoke(visibleChange, control, b);
                }
                else
                {
                    control.Visible = b;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Rebuilds the Wi-Fi type choices from the current WifiModule. Each module case except
        /// None clears the list first; None leaves the existing items as they are. GS offers
        /// station mode only, while AXM, esp32 and Qbit offer station and AP mode.
        /// </summary>
        public void SetCombo_ItemAdd(ComboBoxPro combo)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    ComboAddItem_CallBack comboChange = new ComboAddItem_CallBack(SetCombo_ItemAdd);
                    this.Invoke(comboChange, combo);
                }
                else
                {
                    switch (this.WifiModule)
                    {
                        case WifiModuleType.None:
                            break;
                        case WifiModuleType.KS:
                            combo.Items.Clear();
                            combo.Items.Add(this.Item_Wifi_Type_StationMode);
                            // Only KS depends on printerVersion: version 5 adds AP mode and any
                            // other version adds ad hoc. printerVersion is one of the values
                            // printerToolStripMenuItem_Click takes from the version reply.
                            if (printerVersion == 5)
                            {
                                combo.Items.Add(this.Item_Wifi_Type_APMode);
                            }
                            else
                            {
                                combo.Items.Add(this.Item_Wifi_Type_AdHoc);
                            }
                            break;
                        case WifiModuleType.GS:
                            combo.Items.Clear();
                            combo.Items.Add(this.Item_Wifi_Type_StationMode);
                            break;
                        case WifiModuleType.AXM:
                            combo.Items.Clear();
                            combo.Items.Add(this.Item_Wifi_Type_StationMode);
                            combo.Items.Add(this.Item_Wifi_Type_APMode);
                            break;
                        case WifiModuleType.esp32:
                            combo.Items.Clear();
                            combo.Items.Add(this.Item_Wifi_Type_StationMode);
                            combo.Items.Add(this.Item_Wifi_Type_APMode);
                            break;
                        case WifiModuleType.Qbit:
                            combo.Items.Clear();
                            combo.Items.Add(this.Item_Wifi_Type_StationMode);
                            combo.Items.Add(this.Item_Wifi_Type_APMode);
                            break;
                    }
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
        /// <summary>
        /// Selects comboItem only when it is among the items. Otherwise the selection is cleared
        /// with -1, so the previous choice is not left showing.
        /// </summary>
        public void SetCombo_SelectedItem(ComboBoxPro combo, ComboItemPro comboItem)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    ComboSelectedItem_CallBack comboChange = new ComboSelectedItem_CallBack(this.SetCombo_SelectedItem);
                    this.Invoke(comboChange, combo, comboItem);
                }
                else
                {
                    if (combo.Items.Contains(comboItem))
                    {
                        combo.SelectedItem = comboItem;
                    }
                    else
                    {
                        combo.SelectedIndex = -1;
                    }
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Writes BackColor only when it differs from mColor, so repeated calls with the same color
        /// leave the control untouched.
        /// </summary>
        public void SetBkColor(Control mControl, Color mColor)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    ColorChange_CallBack setColor = new ColorChange_CallBack(SetBkColor);
                    this.Invoke(setColor, mControl, mColor);
                }
                else
                {
                    if (mControl.BackColor != mColor)
                    {
                        mControl.BackColor = mColor;
                    }

                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Called both on the whole form (Btn_Get_Click) and on single buttons or the menu strip.
        /// Disabling a container also makes every control inside it unusable.
        /// </summary>
        public void SetEnable(Control mControl, bool enable)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    EnableChange_CallBack enableChange = new EnableChange_CallBack(this.SetEnable);
                    this.Invoke(enableChange, mControl, enable);
                }
                else
                {
                    mControl.Enabled = enable;
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// The password shows in clear text only while the mouse button is held on the box; the
        /// MouseUp handler below masks it again. sender must be a TextBox, or the cast throws.
        /// </summary>
        public void ShowPassword_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            TextBox obj = (TextBox)sender;
            obj.UseSystemPasswordChar = false;
        }

        public void ShowPassword_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            TextBox obj = (TextBox)sender;
            obj.UseSystemPasswordChar = true;
        }

        public void ShowPrinterErrorMessage()
        {
            CommonUtils.ShowPopupMessage(ShowMessage.PrinterErrorMessage, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// ToolStripMenuItem is not a Control, so menu items need their own text and color setters.
        /// InvokeRequired is checked on the form, and null text becomes empty as in SetText.
        /// </summary>
        public void SetMenuText(ToolStripMenuItem mItem, string mData)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    MenuTextChange_CallBack setText = new MenuTextChange_CallBack(this.SetMenuText);
                    this.Invoke(setText, mItem, mData);
                }
                else
                {
                    if (string.IsNullOrEmpty(mData))
                    {
                        mData = "";
                    }
                    mItem.Text = mData;
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Like SetBkColor, the color is written only when it changes.
        /// </summary>
        public void SetMenuBColor(ToolStripMenuItem mItem, Color mColor)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    MenuBColorChange_CallBack setColor = new MenuBColorChange_CallBack(this.SetMenuBColor);
                    this.Invoke(setColor, mItem, mColor);
                }
                else
                {
                    if (mItem.BackColor != mColor)
                    {
                        mItem.BackColor = mColor;
                    }

                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }

        }
        #endregion

        /// <summary>
        /// Opens the printer picker. On OK it resets USBString and BInfo, turns debug log mode off,
        /// takes the chosen print job, and queries the printer once for its version, resolution and
        /// firmware lines. On cancel nothing changes and InitialUIValue is not called.
        /// </summary>
        private void printerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GoToolbox tool = new GoToolbox();
            if (tool.ShowDialog() == DialogResult.OK)
            {
                USBString = "";
                BInfo = "";
                try
                {
                    bDebugLogMode = false;
                    // bPrinterConnected is set to true before the query; the catch sets it back to
                    // false if any step below throws.
                    bPrinterConnected = true;

                    printJob = tool.printjob1;
                    // The reply is split on CRLF with empty entries kept, so line positions stay
                    // fixed. A reply with fewer than two lines makes getinfo[1] throw, and the
                    // printer is then marked not connected.
                    string[] getinfo = sendCmdAndGetResult("\r\n~B\r\n~~INTERNALCOMMANDM5,24", 2.5, false).Split(new string[] { "\r\n" }, StringSplitOptions.None);
                    // Drops the first six characters of the second reply line. The rest is the
                    // version, which is shown in the menu and stored in BInfo.
                    string QLVersion = getinfo[1].Remove(0, 6);
                    BInfo = QLVersion;

                    // Menu text is the version followed by the port in brackets: the COM name for
                    // a COM connection, otherwise the connection type name. Network connections
                    // also get USBName appended.
                    if (printJob.CommunicationType == CommunicationType.COM)
                    {
                        this.printerToolStripMenuItem.Text = QLVersion + " [" + printJob.COMName + "] ";
                    }
                    else
                    {
                        this.printerToolStripMenuItem.Text = QLVersion + " [" + printJob.CommunicationType.ToString() + "] ";
                    }

                    if (printJob.CommunicationType == CommunicationType.Network)
                    {
                        this.printerToolStripMenuItem.Text += printJob.USBName;
                    }

                    // For USB connections, the job's COMName is what gets stored in USBString.
                    if (printJob.CommunicationType == CommunicationType.USB)
                    {
                        USBString = printJob.COMName;
                    }

                    // printerVersion is the single digit just before the last dot of the version.
                    // Example: for "1.5.12" the last dot is at index 3, so the character at index
                    // 2, '5', gives 5. A version with no dot indexes at -2, which throws into the
                    // catch.
                    printerVersion = Convert.ToInt32(QLVersion[QLVersion.LastIndexOf('.') - 1].ToString());


                    // Scans every reply line. A line containing "EEPROM[24]=" supplies the
                    // resolution key, and a line containing "F/W" supplies the model.
                    foreach (string ss in getinfo)
                    {
                        if (ss.Contains("EEPROM[24]="))
                        {
                            string resolution = ss.Replace("EEPROM[24]=", "");
                            int dpivalue;
                            // TryGetValue leaves dpivalue at 0 when the key is missing, so an
                            // unknown resolution sets Dpi to 0.
                            CommonUtils.PrinterDPI.TryGetValue(resolution, out dpivalue);
                            printJob.Dpi = dpivalue;
                        }
                        else if (ss.Contains("F/W"))
                        {
                            // Drops the first six characters, then removes everything from the
                            // last space on. Example: if what remains after six characters is
                            // "AB-100 V2.3", the model is "AB-100". With no space, Remove(-1)
                            // throws into the catch.
                            string FW = ss.Remove(0, 6);
                            int lastSpace = FW.LastIndexOf(' ');
                            printJob.PrinterModel = FW.Remove(lastSpace);
                        }
                    }

                }
                catch
                {
                    bPrinterConnected = false;
                }
                finally
                {
                    // Runs whether or not the query succeeded, so the UI is rebuilt from the
                    // updated bPrinterConnected and printJob.
                    InitialUIValue();
                }
            }
        }

        /// <summary>
        /// Owner-draws each tab header. The selected tab gets a darker gray fill and bold text in
        /// the form's font; other tabs get a lighter fill and the event's font. The fill covers
        /// e.Bounds, the text is centered in GetTabRect, and every brush, font and format made here
        /// is disposed before returning.
        /// </summary>
        private void tabLeft_DrawItem(object sender, DrawItemEventArgs e)
        {
            TabControl ctrl = (TabControl)sender;
            var page = ctrl.TabPages[e.Index];
            if (page == null) { return; }

            string text = page.Text;
            var textBounds = ctrl.GetTabRect(e.Index);

            var sf_h = new StringFormat();
            sf_h.Alignment = StringAlignment.Center;
            sf_h.LineAlignment = StringAlignment.Center;

            var normalBarBrush = new SolidBrush(Color.FromArgb(230, 230, 230));
            var selectedBarBrush = new SolidBrush(Color.FromArgb(203, 203, 203));

            // A state that combines Selected with other flags (such as focus) is drawn as
            // selected too.
            if ((e.State & DrawItemState.Selected) != 0)
            {
                e.Graphics.FillRectangle(selectedBarBrush, e.Bounds);
                var font = new Font(Font.Name, Font.Size, FontStyle.Bold);
                e.Graphics.DrawString(text, font, Brushes.Black, textBounds, sf_h);
                font.Dispose();
            }
            else
            {
                e.Graphics.FillRectangle(normalBarBrush, e.Bounds);
                e.Graphics.DrawString(text, e.Font, Brushes.Black, textBounds, sf_h);
            }
            normalBarBrush.Dispose();
            selectedBarBrush.Dispose();
            sf_h.Dispose();
        }

        /// <summary>
        /// Points control at the terminal box, then reloads the command-file list and the
        /// custom-button list from their files.
        /// </summary>
        private void InitialStatusValue()
        {
            control = Tb_Status_Terminal;
            LoadCommandFileListFromFile();
            LoadCustomButtonListFromFile();
        }

        /// <summary>
        /// A tab whose Name contains "FromFile" takes the whole status area: the terminal panel is
        /// removed and the button panel fills the space. Any other tab puts the terminal panel back
        /// and docks the buttons to the left.
        /// </summary>
        private void TabC_Status_Functions_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (TabC_Status_Functions.SelectedTab.Name.Contains("FromFile"))
            {
                Tab_MainStatus.Controls.Remove(Pnl_Terminal);
                Pnl_StatusButtons.Dock = DockStyle.Fill;
            }
            else
            {
                Tab_MainStatus.Controls.Add(Pnl_Terminal);
                Pnl_StatusButtons.Dock = DockStyle.Left;
            }
        }

        /// <summary>
        /// One handler serves the status buttons and dispatches on the sender's Name, so a button's
        /// Name must match its case exactly; an unknown name does nothing. Everything runs
        /// synchronously inside the click handler, including the sleeps and loops of the cutter and
        /// communication tests.
        /// </summary>
        private void Btn_Status_Command_Click(object sender, EventArgs e)
        {
            string result;
            int maxtest, testnumber;
            string name = ((Button)sender).Name;

            switch (name)
            {
                case "Btn_Status_GetConfig":
                    AddText(Tb_Status_Terminal, sendCmdAndGetResult("^XGET,CONFIG\r\n^XGET,PRINTINFO", 3, true));
                    break;
                case "Btn_Status_AutoCalibration":
                    DoAutoSensing((int)AutoSensing.Calibration);
                    break;
                case "Btn_Status_DumpMode":
                    // The command sent depends on the state before toggling: FEED when dump mode
                    // is on, DUMP when it is off. Status_SetDumpModeButtonEnable also gets the old
                    // state, so entering dump mode (old false) disables the other buttons and
                    // leaving it (old true) enables them again.
                    if (bDumpMode)
                    {
                        sendCmdWithoutResult("~S,FEED");
                    }
                    else
                    {
                        sendCmdWithoutResult("~S,DUMP");
                    }
                    Status_SetDumpModeButtonEnable(bDumpMode);
                    bDumpMode = !bDumpMode;
                    // The label is reset from resources before the new state is appended, so the
                    // suffix does not pile up across clicks.
                    SetText(Btn_Status_DumpMode, rm.GetString("Btn_Status_DumpMode.Text"));
                    AddText(Btn_Status_DumpMode, bDumpMode ? " (ON)" : " (OFF)");
                    break;
                case "Btn_Status_RestartPrinter":
                    // Only after the user confirms is the restart command sent and the printer
                    // marked not connected. Cancel leaves everything as is.
                    if (CommonUtils.ShowPopupMessage(ShowMessage.RestartMessage, "Warning",
                        MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.OK)
                    {
                        sendCmdWithoutResult("~Z");
                        bPrinterConnected = false;
                    }
                    break;
                case "Btn_Status_CommandPrompt":
                    Pnl_Status_SendCommand.Visible = !Pnl_Status_SendCommand.Visible;
                    break;
                case "Btn_Status_CancelError":
                    sendCmdWithoutResult("~S,CANCEL");
                    break;
                case "Btn_Status_SendCommand":
                    // Sends the raw text of the command box and appends whatever reply comes back.
                    AddText(Tb_Status_Terminal, sendCmdAndGetResult(Tb_Status_Command.Text, 2, false));
                    break;
                case "Btn_Status_CutterTest":
                    // Every status button is disabled for the test and enabled again at the end.
                    // The status reply is looked up in CommonUtils.PrinterStatusString for a
                    // readable name, with "Error" as the fallback.
                    Status_SetAllButtonEnable(false);
                    AddText(Tb_Status_Terminal, "===================\r\nCutter Test Start\r\n");
                    sendCmdWithoutResult("^XSETCUT,DOCUTTING,1");
                    AddText(Tb_Status_Terminal, "Test cmd:^XSETCUT,DOCUTTING,1\r\n");
                    AddText(Tb_Status_Terminal, "Check Status...\r\n");
                    System.Threading.Thread.Sleep(3000);
                    result = sendCmdAndGetResult("~S,CHECK", 3, false).Trim();
                    string str;
                    if (result.Length != 0)
                    {
                        if (!CommonUtils.PrinterStatusString.TryGetValue(result, out str))
                        {
                            str = "Error";
                        }
                        AddText(Tb_Status_Terminal, result + " (" + str + ")" + "\r\nResult ==> ");
                        // A reply without "00" is reported as no cutter and cancelled right away.
                        // An empty reply skips the verdict entirely.
                        if (!result.Contains("00"))
                        {
                            AddText(Tb_Status_Terminal, " [No Cutter]\r\n");
                            sendCmdWithoutResult("~S,CANCEL");
                        }
                        else
                        {
                            AddText(Tb_Status_Terminal, " [Cutter Test OK]\r\n");
                        }
                    }
                    // CANCEL is sent again at the end whatever the result was.
                    System.Threading.Thread.Sleep(300);
                    AddText(Tb_Status_Terminal, "Test Finished\r\n===================\r\n");
                    sendCmdWithoutResult("~S,CANCEL");
                    Status_SetAllButtonEnable(true);
                    break;
                case "Btn_Status_SeeThroughSensing":
                    DoAutoSensing((int)AutoSensing.Throughout);
                    break;
                case "Btn_Status_PrinterStatus":
                    {
                        string tmp;
                        // Same lookup as in the cutter test: an unknown or empty reply is shown
                        // with "(Error)".
                        result = sendCmdAndGetResult("~S,CHECK", 2, false).Trim();
                        if (!CommonUtils.PrinterStatusString.TryGetValue(result, out tmp))
                        {
                            tmp = "Error";
                        }
                        AddText(Tb_Status_Terminal, result + " (" + tmp + ")" + "\r\n");
                    }
                    break;
                case "Btn_GetPrinterStatus":
                    // The bool returned by the status check is not used here.
                    sendStatusCheckBeforeCmd(3);
                    break;
                case "Btn_Status_ReflectiveSensing":
                    DoAutoSensing((int)AutoSensing.Reflective);
                    break;
                // Sends any chosen file as raw bytes, without the size and extension checks that
                // Btn_Status_AddFile_Click applies.
                case "Btn_Status_SendFile0":
                    OpenFileDialog openFileDialog1 = new OpenFileDialog();

                    if (openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        byte[] b = File.ReadAllBytes(openFileDialog1.FileName);
                        sendBytesWithoutResult(b);
                    }
                    break;
                case "Btn_Status_BuzzerTest":
                    AddText(Tb_Status_Terminal, sendCmdAndGetResult("^XSET,BEEP,1", 3, true));
                    break;
                case "Btn_Status_TPHMileage":
                    AddText(Tb_Status_Terminal, sendCmdAndGetResult("~X6", 3, true));
                    break;
                // Mirrors the restart case: only a confirmed factory reset is sent, and the
                // printer is then marked not connected.
                case "Btn_Status_FactoryDefault":
                    if (CommonUtils.ShowPopupMessage(ShowMessage.FactoryDefaultMessage, "Warning",
                        MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.OK)
                    {
                        sendCmdWithoutResult("^Z");
                        bPrinterConnected = false;
                    }
                    break;
                case "Btn_Status_Reprint":
                    sendCmdWithoutResult("~P1");
                    break;
                // maxtest is one past the number of rounds, so testnumber runs from 1 to 5 and
                // each line shows n/5. A round counts as OK when the reply is non-empty and
                // contains "00".
                case "Btn_Status_CommuniTest":
                    Status_SetAllButtonEnable(false);
                    AddText(Tb_Status_Terminal, "===================\r\n" + "Communication Test Start..." + "\r\n");

                    maxtest = 5 + 1;
                    for (testnumber = 1; testnumber < maxtest; testnumber++)
                    {
                        DateTime start = DateTime.Now;
                        result = sendCmdAndGetResult("~S,CHECK", 3, true);
                        if (result.Length != 0 && result.Contains("00"))
                        {
                            AddText(Tb_Status_Terminal, "Test-(" + testnumber + "/" + (maxtest - 1) + ")：" + "OK" + " ");
                        }
                        else
                        {
                            AddText(Tb_Status_Terminal, "Test-(" + testnumber + "/" + (maxtest - 1) + ")：" + "Fail" + " ");
                        }
                        // Time per round is measured with DateTime.Now around the send. Example: a
                        // reply taking 120 ms prints "Test-(1/5)：OK 120(ms)".
                        int elapsedMs = (int)(DateTime.Now - start).TotalMilliseconds;
                        AddText(Tb_Status_Terminal, elapsedMs.ToString() + "(ms)\r\n");
                    }
                    AddText(Tb_Status_Terminal, "Test Finish" + "\r\n" + "===================\r\n");
                    Status_SetAllButtonEnable(true);
                    break;
                default:
                    break;
            }
            return;
        }

        /// <summary>
        /// Opens the editor with the current list. On OK the list and the panel are rebuilt from
        /// the form's result and saved; on cancel nothing changes.
        /// </summary>
        private void Btn_Status_Custom_Set_Click(object sender, EventArgs e)
        {
            CustomButtonSetting form = new CustomButtonSetting(customButtonList);
            if (form.ShowDialog() == DialogResult.OK)
            {
                customButtonList.Clear();
                // The old custom buttons are disposed, which also takes them off the panel; the
                // settings button is added back below.
                for (int i = flowLayoutPanel2.Controls.Count - 1; i >= 0; i--)
                    if (flowLayoutPanel2.Controls[i] != Btn_Status_Custom_Set) flowLayoutPanel2.Controls[i].Dispose();
                // Clear also detaches Btn_Status_Custom_Set, which the dispose loop skipped, so
                // that button survives to be added again.
                flowLayoutPanel2.Controls.Clear();
                foreach (CustomButton customButton in form.customButtonsList)
                {
                    Button button = new Button();
                    button.Size = Btn_Status_GetConfig.Size;
                    button.BackColor = System.Drawing.Color.White;
                    button.Text = customButton.DisplayText;
                    button.Tag = customButton;
                    button.Click += new System.EventHandler(Btn_Status_Custom_Click);
                    flowLayoutPanel2.Controls.Add(button);
                    customButtonList.Add(customButton);
                }

                // The settings button is added back last, so it stays at the end of the flow after
                // the custom buttons. Each custom button copies GetConfig's size and keeps its
                // CustomButton in Tag.
                flowLayoutPanel2.Controls.Add(Btn_Status_Custom_Set);
                SaveCustomButtonListToFile();
            }
        }

        /// <summary>
        /// Tag holds the CustomButton set when this button was built. Its Command is sent and the
        /// reply appended to the terminal.
        /// </summary>
        private void Btn_Status_Custom_Click(object sender, EventArgs e)
        {
            CustomButton customButton = (CustomButton)((Button)sender).Tag;
            this.AddText(this.Tb_Status_Terminal, this.sendCmdAndGetResult(customButton.Command, 3, true));
        }

        /// <summary>
        /// Sends every checked file in list order as raw bytes. A missing file is reported by name
        /// and skipped, and the remaining files still go out.
        /// </summary>
        private void Btn_Status_SendFile_Click(object sender, EventArgs e)
        {
            foreach (CommandFile commandFile in commandFileList)
            {
                if (commandFile.Checked)
                {
                    if (File.Exists(commandFile.FilePath))
                    {
                        byte[] b = File.ReadAllBytes(commandFile.FilePath);
                        sendBytesWithoutResult(b);
                    }
                    else
                    {
                        MessageBox.Show(commandFile.Name + ": File not found.");
                    }
                }
            }
        }

        /// <summary>
        /// Multi-select is on. Each chosen file that exists, is not empty and whose extension does
        /// not contain "bin" is added to the grid and the list, and the list is saved once at the
        /// end. SafeFileNames[i] is the name without its path and pairs with FileNames[i].
        /// </summary>
        private void Btn_Status_AddFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Multiselect = true;
            if (openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                for (int i = 0; i < openFileDialog1.FileNames.Length; ++i)
                {
                    string filepath = openFileDialog1.FileNames[i];
                    if (File.Exists(filepath))
                    {
                        FileInfo fileInfo = new FileInfo(filepath);
                        if (fileInfo.Length == 0)
                        {
                            MessageBox.Show(openFileDialog1.SafeFileNames[i] + " File Size is Zero, Skip This File ...");
                            continue;
                        }
                        // Files whose extension contains "bin", such as ".bin", are skipped with
                        // no message, unlike empty files.
                        if (Path.GetExtension(openFileDialog1.FileNames[i]).ToLower().Contains("bin"))
                        {
                            continue;
                        }
                        this.CommandFileGrid_AddRow(this.Grid_Status_CommandFile, new CommandFile(openFileDialog1.SafeFileNames[i], filepath, (int)fileInfo.Length));
                    }
                }
                this.SaveCommandFileListToFile();
            }
        }

        /// <summary>
        /// Walks rows from last to first, so removing a row does not shift the indices still to be
        /// visited. Each checked row is removed from the grid and the list at the same index, then
        /// the list is saved.
        /// </summary>
        private void Btn_Status_RemoveFile_Click(object sender, EventArgs e)
        {
            for (int i = Grid_Status_CommandFile.RowCount - 1; i >= 0; --i)
            {
                if ((bool)Grid_Status_CommandFile.Rows[i].Cells["Col_Status_Checked"].Value)
                {
                    this.CommandFileGrid_RemoveRow(this.Grid_Status_CommandFile, i);
                }
            }
            this.SaveCommandFileListToFile();
        }


        /// <summary>
        /// A click on a data row, in any column, toggles that file's Checked. The header holds the
        /// 1-based position written by AddRow and RemoveRow, so subtracting 1 gives the list index.
        /// Example: header "3" toggles commandFileList[2]. Header-row clicks (RowIndex -1) are
        /// ignored, and any failure is swallowed.
        /// </summary>
        private void CommandFileGrid_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0)
                {
                    return;
                }
                int index = int.Parse(Grid_Status_CommandFile.Rows[e.RowIndex].HeaderCell.Value.ToString()) - 1;
                this.commandFileList[index].Checked = !this.commandFileList[index].Checked;
                Grid_Status_CommandFile.Rows[e.RowIndex].Cells["Col_Status_Checked"].Value = this.commandFileList[index].Checked;
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Adds the file to commandFileList and a row to the grid, keeping both in the same order.
        /// It then numbers every header from 1 to RowCount, which CommandFileGrid_CellClick relies
        /// on.
        /// </summary>
        private void CommandFileGrid_AddRow(DataGridView mGrid, CommandFile mFile)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    UpdateGrid_CallBack updateGrid = new UpdateGrid_CallBack(CommandFileGrid_AddRow);
                    this.Invoke(updateGrid, mGrid, mFile);
                }
                else
                {
                    commandFileList.Add(mFile);
                    mGrid.RowCount++;
                    mGrid.Rows[mGrid.RowCount - 1].Cells["Col_Status_Checked"].Value = mFile.Checked;
                    mGrid.Rows[mGrid.RowCount - 1].Cells["Col_Status_FileName"].Value = mFile.Name;
                    mGrid.Rows[mGrid.RowCount - 1].Cells["Col_Status_FilePath"].Value = mFile.FilePath;
                    mGrid.Rows[mGrid.RowCount - 1].Cells["Col_Status_Size"].Value = mFile.Size;
                    for (int i = 0; i < mGrid.RowCount; i++)
                    {
                        mGrid.Rows[i].HeaderCell.Value = (i + 1).ToString();
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// Removes the entry at index from both the list and the grid, then renumbers so headers
        /// stay 1-based with no gaps. Example: after removing the first of three rows, the old
        /// third row shows "2".
        /// </summary>
        private void CommandFileGrid_RemoveRow(DataGridView mGrid, int index)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    RemoveGrid_CallBack removeGrid = new RemoveGrid_CallBack(CommandFileGrid_RemoveRow);
                    this.Invoke(removeGrid, mGrid, index);
                }
                else
                {
                    commandFileList.RemoveAt(index);
                    mGrid.Rows.RemoveAt(index);
                    for (int i = 0; i < mGrid.RowCount; i++)
                    {
                        mGrid.Rows[i].HeaderCell.Value = (i + 1).ToString();
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Switches the buttons that are blocked in dump mode, plus the menu strip.
        /// Btn_Status_DumpMode, Btn_Status_PrinterStatus and Btn_Status_CommandPrompt are not
        /// touched, so dump mode can still be turned off.
        /// </summary>
        private void Status_SetDumpModeButtonEnable(bool e)
        {
            SetEnable(Btn_Status_GetConfig, e);
            SetEnable(Btn_Status_AutoCalibration, e);
            SetEnable(Btn_Status_TPHMileage, e);
            SetEnable(Btn_Status_ReflectiveSensing, e);
            SetEnable(Btn_Status_SeeThroughSensing, e);
            SetEnable(Btn_Status_CutterTest, e);
            SetEnable(Btn_Status_BuzzerTest, e);
            SetEnable(Btn_Status_CommuniTest, e);
            SetEnable(Btn_Status_CancelError, e);
            SetEnable(Btn_Status_Reprint, e);
            SetEnable(Btn_Status_FactoryDefault, e);
            SetEnable(Btn_Status_RestartPrinter, e);
            SetEnable(Btn_GetPrinterStatus, e);
            SetEnable(menuStrip1, e);
        }

        /// <summary>
        /// Used around the cutter and communication tests. Unlike the dump-mode list, it includes
        /// the dump-mode, printer-status and command-prompt buttons, but not Btn_GetPrinterStatus
        /// or the menu strip.
        /// </summary>
        private void Status_SetAllButtonEnable(bool e)
        {
            SetEnable(Btn_Status_GetConfig, e);
            SetEnable(Btn_Status_AutoCalibration, e);
            SetEnable(Btn_Status_TPHMileage, e);
            SetEnable(Btn_Status_ReflectiveSensing, e);
            SetEnable(Btn_Status_SeeThroughSensing, e);
            SetEnable(Btn_Status_CutterTest, e);
            SetEnable(Btn_Status_BuzzerTest, e);
            SetEnable(Btn_Status_CommuniTest, e);
            SetEnable(Btn_Status_DumpMode, e);
            SetEnable(Btn_Status_PrinterStatus, e);
            SetEnable(Btn_Status_CancelError, e);
            SetEnable(Btn_Status_Reprint, e);
            SetEnable(Btn_Status_FactoryDefault, e);
            SetEnable(Btn_Status_RestartPrinter, e);
            SetEnable(Btn_Status_CommandPrompt, e);
        }

        #region 功能開關
        /// <summary>
        /// Clears only the terminal text; nothing is sent to the printer.
        /// </summary>
        private void Btn_Status_ClearTerminal_Click(object sender, EventArgs e)
        {
            Tb_Status_Terminal.Clear();
        }

        #endregion
    }
}
