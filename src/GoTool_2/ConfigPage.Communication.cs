/*
 * Handles the printer link for the configuration form, together with the form's persisted lists,
 * localisation and menu handlers. Each request follows one path. A public method on the UI thread
 * packs the command into a BackgroundWorker argument, starts the worker and blocks on a modal
 * Loading dialog. The worker opens a fresh device through PrinterOpen, writes the pieces and then
 * drains the byte chunks that DataReceiveCallback queues in ReadByteList under ReadLock. It
 * gathers text in SavedStringDataList, which the UI thread joins after the dialog closes before
 * calling PrinterClose. The shared state (mPrinter, both lists and bPrinterConnected) assumes one
 * request runs at a time, and each request opens and closes its own connection.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;
using System.Globalization;
using System.Threading;
using System.Xml.Serialization;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.ComponentModel;
using DeviceCtrl;
using LogCtrl;
using GoTool_2.Forms;
using Sensor_Tool;
using TPH_Tool;
using System.Management;




namespace GoTool_2
{
    public partial class ConfigPage : Form
    {
        /// <summary>
        /// Rebuilds the command file grid from commandFiles.xml in the XML folder, passing each
        /// stored entry to CommandFileGrid_AddRow in file order.
        /// </summary>
        private void LoadCommandFileListFromFile()
        {


            // Both the in-memory list and the grid are emptied before the file check, so a missing
            // commandFiles.xml leaves them empty rather than keeping earlier rows.
            commandFileList.Clear();
            Grid_Status_CommandFile.Rows.Clear();

            XmlSerializer serializer = new XmlSerializer(typeof(List<CommandFile>));



            if (!File.Exists(CommonUtils.XmlFolderpath + "commandFiles.xml"))
            {
                return;
            }

            using (var saveFile = new FileStream(CommonUtils.XmlFolderpath + "commandFiles.xml", FileMode.Open))
            {
                // An unreadable or malformed file makes XmlSerializer.Deserialize throw here,
                // after the clears above, so the exception reaches the caller with the list and
                // grid already empty.
                List<CommandFile> tempCommandFileList = (List<CommandFile>)serializer.Deserialize(saveFile);

                foreach (CommandFile c in tempCommandFileList)
                {
                    CommandFileGrid_AddRow(Grid_Status_CommandFile, c);

                }
                saveFile.Close();

            }
        }
        /// <summary>
        /// FileMode.Create truncates any existing customButton.xml, so the file always holds
        /// exactly the current customButtonList; LoadCustomButtonListFromFile reads the same path
        /// back.
        /// </summary>
        private void SaveCustomButtonListToFile()
        {
            XmlSerializer serializer = new XmlSerializer(typeof(List<CustomButton>));

            using (var saveFile = new FileStream(CommonUtils.XmlFolderpath + "customButton.xml", FileMode.Create))
            {
                serializer.Serialize(saveFile, customButtonList);
                saveFile.Close();
            }
        }

        /// <summary>
        /// Recreates one panel button per saved CustomButton and refills customButtonList from
        /// customButton.xml; a missing file returns early and leaves the current buttons in place.
        /// </summary>
        private void LoadCustomButtonListFromFile()
        {
            XmlSerializer serializer = new XmlSerializer(typeof(List<CustomButton>));

            if (!File.Exists(CommonUtils.XmlFolderpath + "customButton.xml"))
            {
                return;
            }
            using (var saveFile = new FileStream(CommonUtils.XmlFolderpath + "customButton.xml", FileMode.Open))
            {
                // Deserialization happens before anything is cleared, so a file that fails to
                // parse throws here and the existing buttons and list survive untouched.
                List<CustomButton> tempCustomButtonList = (List<CustomButton>)serializer.Deserialize(saveFile);
                customButtonList.Clear();
                flowLayoutPanel2.Controls.Clear();

                foreach (CustomButton c in tempCustomButtonList)
                {
                    // Every custom button copies the size of Btn_Status_GetConfig so they line up
                    // in the flow panel, and shows the entry's DisplayText.
                    Button btn = new Button();
                    btn.Size = Btn_Status_GetConfig.Size;
                    btn.BackColor = System.Drawing.Color.White;

                    btn.Text = c.DisplayText;
                    // The deserialized entry rides along in Tag, so the one shared click handler
                    // attached below can get per-button data from whichever button raised the
                    // click.
                    btn.Tag = c;
                    btn.Click += Btn_Status_Custom_Click;

                    flowLayoutPanel2.Controls.Add(btn);
                    customButtonList.Add(c);
                }
                // The Set button was removed by the Controls.Clear above and is re-added last, so
                // it always sits after every custom button.
                flowLayoutPanel2.Controls.Add(Btn_Status_Custom_Set);
                saveFile.Close();
            }
        }
        /// <summary>
        /// Opens the TPH tool modally and hands it this form, so the tool can reach this page's
        /// public methods while the page itself is blocked.
        /// </summary>
        private void TPHToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TPHTool f = new TPHTool(this);
            f.ShowDialog();
        }

        private void SensorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SensorTool f = new SensorTool(this);
            f.ShowDialog();


        }
        private void LockcmdToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Lockcmd f = new Lockcmd(this);
            f.ShowDialog();
        }

        /// <summary>
        /// While dump mode is on, every attempt to leave the current tab is cancelled, so the user
        /// stays on the tab where dump mode was started.
        /// </summary>
        private void tabControl1_Deselecting(object sender, TabControlCancelEventArgs e)
        {
            if (bDumpMode)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Selecting a tab triggers the one-time read for that tab's data.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            GetDataFromPrinter(((TabControl)sender).SelectedIndex);

        }
        /// <summary>
        /// Reads each settings tab lazily, at most once per flag, by clicking that tab's
        /// Get/Refresh button. For example, the first switch to index 2 clicks Btn_Port_Get and
        /// sets bReadPort, and later switches to index 2 do nothing. Index 0, and any index above
        /// 4, never read.
        /// </summary>
        private void GetDataFromPrinter(int tabIndex)
        {
            switch (tabIndex)
            {
                case 1:
                    if (!bReadBasic)
                    {
                        Btn_Basic_Get.PerformClick();
                        bReadBasic = true;
                    }
                    break;
                case 2:
                    if (!bReadPort)
                    {
                        Btn_Port_Get.PerformClick();
                        bReadPort = true;
                    }
                    break;
                case 3:
                    if (!bReadWifi)
                    {
                        Btn_Wifi_Refresh.PerformClick();
                        bReadWifi = true;
                    }
                    break;
                case 4:
                    if (!bReadDownload)
                    {
                        Btn_Download_Refresh.PerformClick();
                        bReadDownload = true;
                    }
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Watches typed characters for a fixed unlock sequence that reveals the advanced features;
        /// once bAdvanceFunc is set, key presses are ignored.
        /// </summary>
        private void ConfigPage_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Control characters such as Backspace or Enter are skipped before touching the
            // buffer, so they neither extend nor reset a partial sequence.
            if (char.IsControl(e.KeyChar))
            {
                return;
            }
            if (bAdvanceFunc)
            {
                return;
            }
            string advancePassword = "godexfae";
            m_AdvanceFuncPwd += e.KeyChar;
            // The buffer must stay a prefix of the sequence. Typing its first two letters keeps a
            // two-character buffer, but any wrong character empties it, and that wrong character
            // is discarded rather than starting a new attempt.
            if (!advancePassword.StartsWith(m_AdvanceFuncPwd) || m_AdvanceFuncPwd.Length > advancePassword.Length)
            {
                m_AdvanceFuncPwd = "";
                return;
            }
            else if (m_AdvanceFuncPwd.Equals(advancePassword))
            {
                // On a full match, the hidden update tab and three menu items are attached. The
                // texts are then reapplied so the new items get localised, and the buffer is
                // reset.
                tabControl1.TabPages.Add(Tab_MainUpdate);

                toolsToolStripMenuItem.DropDownItems.Add(this.sensorToolToolStripMenuItem);
                toolsToolStripMenuItem.DropDownItems.Add(this.lOCKCMDToolStripMenuItem);
                advancedToolStripMenuItem.DropDownItems.Add(this.DLModeToolStripMenuItem);

                SetLanguageText();

                bAdvanceFunc = true;
                m_AdvanceFuncPwd = "";
            }

        }


        /// <summary>
        /// Shuts the application down in a fixed order: temp files are removed, debug logging is
        /// stopped, the device is closed on its own thread while settings are saved, and then the
        /// process exits.
        /// </summary>
        private void ConfigPage_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Each file in the temp folder is deleted. Any IO error, such as a file still in
                // use, is swallowed so that closing continues.
                if (Directory.Exists(CommonUtils.TempFolderpath))
                {
                    string[] files = Directory.GetFiles(CommonUtils.TempFolderpath);
                    foreach (string file in files)
                    {
                        File.Delete(file);
                    }
                }

            }
            catch (Exception)
            {

            }


            // Clearing the flag and then pumping messages for about 300 ms (30 × 10 ms) lets
            // pending UI work run before the link is torn down.
            if (bDebugLogMode)
            {
                bDebugLogMode = false;
                for (int i = 0; i < 30; i++)
                {
                    Application.DoEvents();
                    Thread.Sleep(10);
                }
            }

            // Queued replies are dropped and PrinterClose runs on a separate thread. Meanwhile the
            // UI thread writes the start tab, the command file list and the settings to disk.
            ReadByteList.Clear();
            Thread ClosePrinter = new Thread(PrinterClose);
            ClosePrinter.Start();

            SaveStartTabToFile();
            SaveCommandFileListToFile();
            SaveSetting_File();
            // A second wait of about 300 ms, with message pumping, leaves time for the close
            // thread, which first sleeps 20 ms, to finish before the forced exit.
            for (int i = 0; i < 30; i++)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            GC.Collect();
            GC.WaitForPendingFinalizers();
            try
            {
                // Environment.Exit ends the process even if other foreground threads are still
                // running.
                System.Environment.Exit(0);
            }
            catch (Exception)
            {

            }
        }



        /// <summary>
        /// Replaces any open device with a new USB device bound to printJob.USBName, with
        /// callback-based reading, and reports whether it opened.
        /// </summary>
        private Boolean UsePrinter_USB()
        {
            if (mPrinter != null)
            {
                mPrinter.Close();
                mPrinter = null;
            }

            mPrinter = new DeviceCtrl.clsDevUSB(true);
            mPrinter.UsbName = printJob.USBName;
            mPrinter.bUseReadCallBack = true;

            // Removing the handler before adding it keeps DataReceiveCallback attached exactly
            // once, so each incoming chunk is queued only once.
            if (mPrinter.DataReceiveCallback != null)
                mPrinter.DataReceiveCallback -= DataReceiveCallback;


            mPrinter.DataReceiveCallback += DataReceiveCallback;

            string ErrMsg;
            // The error text from Open is discarded; callers only see the boolean.
            return mPrinter.Open(mPrinter.UsbName, out ErrMsg);
        }

        /// <summary>
        /// Same pattern as the USB variant for a serial port, taking the port name and baud rate
        /// from printJob.
        /// </summary>
        private Boolean UsePrinter_COM()
        {
            if (mPrinter != null)
            {
                mPrinter.Close();
                mPrinter = null;
            }

            mPrinter = new DeviceCtrl.clsDevComPort();
            mPrinter.bUseReadCallBack = true;
            if (mPrinter.DataReceiveCallback != null)
                mPrinter.DataReceiveCallback -= DataReceiveCallback;


            mPrinter.DataReceiveCallback += DataReceiveCallback;

            // The port name and baud rate must be set before Open, which reads them from ComInfo.
            mPrinter.ComInfo.ComName = printJob.COMName;
            mPrinter.ComInfo.BaudRate = printJob.BaudRate;
            string ErrMsg;

            return mPrinter.Open(out ErrMsg);
        }

        /// <summary>
        /// Socket variant of the pattern. It passes printJob.USBName to clsDevSocket together with
        /// either printJob.NetworkPort or an explicit port.
        /// </summary>
        private Boolean UsePrinter_NET(int port = -1)
        {
            if (mPrinter != null)
            {
                mPrinter.Close();
                mPrinter = null;
            }

            // The default of -1 means "use the configured printJob.NetworkPort"; any other value
            // overrides it for this connection only.
            if (port == -1)
            {
                mPrinter = new DeviceCtrl.clsDevSocket(printJob.USBName, printJob.NetworkPort);
            }
            else
            {
                mPrinter = new DeviceCtrl.clsDevSocket(printJob.USBName, port);
            }

            mPrinter.bUseReadCallBack = true;
            if (mPrinter.DataReceiveCallback != null)
                mPrinter.DataReceiveCallback -= DataReceiveCallback;


            mPrinter.DataReceiveCallback += DataReceiveCallback;
            string ErrMsg;
            return mPrinter.Open(out ErrMsg);

        }

        /// <summary>
        /// Switches the UI language to the clicked menu entry, relabels the form, persists the
        /// choice and moves the check mark.
        /// </summary>
        private void languageToolStripMenuItem_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // The item's position doubles as the language id. For example, clicking the third
            // entry gives index 2, which is cast to LangID to look up its CultureInfo in
            // CommonUtils.LangHash.
            int index = languageToolStripMenuItem.DropDownItems.IndexOf(e.ClickedItem);
            // Clicking the language already in use does nothing.
            if (index != CommonUtils.LanguageID)
            {

                // The UI culture is switched before SetLanguageText runs, so the texts are
                // reapplied under the new culture.
                Thread.CurrentThread.CurrentUICulture = (CultureInfo)CommonUtils.LangHash[(LangID)index];

                SetLanguageText();

                CommonUtils.LanguageID = index;
                CommonUtils.SaveLanguageToFile();

                // Only the clicked entry stays checked, so the menu behaves like a radio group.
                for (int i = 0; i < languageToolStripMenuItem.DropDownItems.Count; i++)
                {
                    if (i == index)
                    {
                        ((ToolStripMenuItem)languageToolStripMenuItem.DropDownItems[i]).Checked = true;
                    }
                    else
                    {
                        ((ToolStripMenuItem)languageToolStripMenuItem.DropDownItems[i]).Checked = false;
                    }
                }
                this.Refresh();

            }



        }

        private void SetLanguageText()
        {
            SetControlsTextID(this.Controls);
        }






        /// <summary>
        /// Walks a control collection depth-first and relabels controls from rm using keys built
        /// from control names. Menus, grids, list views, tree views and combo boxes each get their
        /// own key scheme, and no recursion happens below them.
        /// </summary>
        private void SetControlsTextID(IList controls)
        {
            // With no rm set, nothing is relabelled and the current texts stay.
            if (rm == null)
            {
                return;
            }

            try
            {
                // For every control, the key is Name + ".Text"; an empty or missing lookup leaves
                // the old text in place.
                foreach (Control c in controls)
                {
                    //////////////////////////////// For Menustrip/////////////////////////////////
                    var tempText = rm.GetString(c.Name + ".Text");
                    if (!string.IsNullOrEmpty(tempText))
                    {
                        c.Text = tempText;
                    }
                    // For any control whose type name contains "Menu", top items and their direct
                    // submenu items are relabelled. The printer menu is left as is, along with its
                    // submenu, while bPrinterConnected is true.
                    if (c.GetType().Name.Contains("Menu"))
                    {
                        foreach (ToolStripMenuItem MenuTop in (c as ToolStrip).Items)
                        {
                            if (!(MenuTop.Name.Contains("printerToolStripMenuItem") && bPrinterConnected))
                            {
                                tempText = rm.GetString(MenuTop.Name + ".Text");
                                if (!string.IsNullOrEmpty(tempText))
                                {
                                    MenuTop.Text = tempText;
                                }

                                foreach (ToolStripMenuItem MenuSub in MenuTop.DropDownItems)
                                {
                                    tempText = rm.GetString(MenuSub.Name + ".Text");
                                    if (!string.IsNullOrEmpty(tempText))
                                    {
                                        MenuSub.Text = tempText;
                                    }
                                }
                            }

                        }

                        // Menus are fully handled above, so the generic recursion at the end is
                        // skipped for them.
                        continue;
                    }

                    /////////////////////////// For DataGrid ///////////////////////////////////////
                    if (c.GetType().Name.Contains("DataGrid"))
                    {
                        // Grid columns use the key column.Name + ".HeaderText", so the cell
                        // contents are not affected.
                        foreach (DataGridViewColumn column in (c as DataGridView).Columns)
                        {
                            tempText = rm.GetString(column.Name + ".HeaderText");
                            if (!string.IsNullOrEmpty(tempText))
                            {
                                column.HeaderText = tempText;
                            }
                        }
                        continue;
                    }

                    /////////////////////// For ListView /////////////////////////////////
                    if (c.GetType().Name.Contains("ListView"))
                    {
                        // List view headers are keyed only by position ("columnHeader0",
                        // "columnHeader1", …), so every ListView on the form gets the same header
                        // texts.
                        for (int i = 0; i < (c as ListView).Columns.Count; i++)
                        {
                            ColumnHeader header = (c as ListView).Columns[i];
                            tempText = rm.GetString("columnHeader" + i.ToString() + ".Text");
                            if (!string.IsNullOrEmpty(tempText))
                            {
                                header.Text = tempText;
                            }
                        }
                        continue;
                    }

                    //////////////// For TreeView  /////////////////////////////////
                    else if (c.GetType().Name.Contains("TreeView"))
                    {
                        // Tree views are rebuilt rather than renamed. The node count is kept, the
                        // nodes are recreated from resources with keys
                        // "TreeView_Download_FileList.Nodes", then "…Nodes1", "…Nodes2" and so on,
                        // and each is named from DownloadRootNames[i]. For three nodes the keys
                        // are Nodes, Nodes1 and Nodes2.
                        int Nodecount = (c as TreeView).Nodes.Count;
                        (c as TreeView).Nodes.Clear();
                        for (int i = 0; i < Nodecount; i++)
                        {
                            // A node that fails to load, or a DownloadRootNames index out of
                            // range, only skips that node, so the tree may end up with fewer nodes
                            // than before.
                            try
                            {
                                (c as TreeView).Nodes.Add((TreeNode)rm.GetObject("TreeView_Download_FileList.Nodes" + (i == 0 ? "" : i.ToString())));
                                (c as TreeView).Nodes[(c as TreeView).Nodes.Count - 1].Name = DownloadRootNames[i];
                            }
                            catch
                            {

                            }
                        }
                        continue;
                    }

                    ////////////////////// For ComboBox  //////////////////////////////////
                    else if (c.GetType().Name.Equals("ComboBox"))
                    {
                        // Only controls whose type name is exactly "ComboBox" match, so subclasses
                        // fall through to recursion. Items are rebuilt by position (Name.Items,
                        // Name.Items1, …) and the old SelectedIndex is restored afterwards, so a
                        // two-item box keeps its choice.
                        int SelectedIndex = (c as ComboBox).SelectedIndex;
                        int Itemcount = (c as ComboBox).Items.Count;
                        (c as ComboBox).Items.Clear();
                        for (int i = 0; i < Itemcount; i++)
                        {
                            try
                            {
                                (c as ComboBox).Items.Add(rm.GetString(c.Name + ".Items" + (i == 0 ? "" : i.ToString())));
                            }
                            catch
                            {

                            }
                        }
                        (c as ComboBox).SelectedIndex = SelectedIndex;
                        continue;
                    }

                    else if (c.Name.Equals("Btn_Status_DumpMode"))
                    {
                        // The dump mode button gets its " (ON)" or " (OFF)" suffix appended
                        // through AddText after its text was reset above, and its children are not
                        // visited.
                        AddText(Btn_Status_DumpMode, bDumpMode ? " (ON)" : " (OFF)");
                    }
                    else
                    {
                        // Every other control, including panels and tab pages, is recursed into so
                        // that nested controls are reached.
                        SetControlsTextID(c.Controls);
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception ends the whole pass. Controls not yet reached keep their old text,
                // and the error is shown over this form.
                MessageBox.Show(this, e.ToString());
            }

        }





        /// <summary>
        /// Opens the debug log or download mode dialog, depending on the clicked item's name. The
        /// first name that matches wins, and other items are ignored.
        /// </summary>
        private void advancedToolStripMenuItem_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (e.ClickedItem.Name.Contains("debugLog"))
            {
                DebugLogMode DebugModeForm = new DebugLogMode(this);
                DebugModeForm.ShowDialog();
            }
            else if (e.ClickedItem.Name.Contains("DLMode"))
            {
                DLMode DLMForm = new DLMode();
                DLMForm.ShowDialog();
            }
        }

        /// <summary>
        /// Maps the auto-sensing menu choices to the value sent with ^XSET,WHENTOSENSING: none is
        /// 0, TurnOn is 1, CoverClosed is 2 and OnOrClosed is 3. The checks run in that order and
        /// the first name match wins.
        /// </summary>
        private void setupAutoSensingToolStripMenuItem_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (e.ClickedItem.Name.Contains("none"))
            {
                sendCmdWithoutResult("^XSET,WHENTOSENSING,0");
            }

            else if (e.ClickedItem.Name.Contains("TurnOn"))
            {
                sendCmdWithoutResult("^XSET,WHENTOSENSING,1");
            }

            else if (e.ClickedItem.Name.Contains("CoverClosed"))
            {
                sendCmdWithoutResult("^XSET,WHENTOSENSING,2");
            }
            else if (e.ClickedItem.Name.Contains("OnOrClosed"))
            {
                sendCmdWithoutResult("^XSET,WHENTOSENSING,3");
            }
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            About aboutForm = new About();
            aboutForm.ShowDialog();
        }





        /// <summary>
        /// Opens mPrinter for the configured communication type. COM1 and COM share the serial
        /// path, and an unknown type returns false without touching the device.
        /// </summary>
        public bool PrinterOpen(int port = -1)
        {
            switch (printJob.CommunicationType)
            {
                case QLabelSDK.CommunicationType.COM1:
                case QLabelSDK.CommunicationType.COM:
                    return UsePrinter_COM();

                case QLabelSDK.CommunicationType.USB:
                    return UsePrinter_USB();

                case QLabelSDK.CommunicationType.Network:
                    // Only the network path uses the port argument; -1 falls back to the
                    // configured network port.
                    if (port == -1)
                    {
                        return UsePrinter_NET();
                    }
                    else
                    {
                        return UsePrinter_NET(port);
                    }

                default:
                    return false;

            }
        }

        /// <summary>
        /// Closes and drops the current device after a 20 ms pause. It runs both on the UI thread
        /// and on the closing thread, and it reports exceptions in a message box instead of
        /// throwing.
        /// </summary>
        public void PrinterClose()
        {
            try
            {
                Thread.Sleep(20);
                if (mPrinter != null)
                {
                    mPrinter.Close();
                }
                mPrinter = null;
            }

            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }
        /// <summary>
        /// Receives every chunk read from the device and, when debug logging is on, logs the raw
        /// bytes first. The workers also call it to inject "[Send Data Error]" text, which is then
        /// treated like a reply.
        /// </summary>
        private void DataReceiveCallback(Byte[] ReadData)
        {
            if (_bDebugLogMode)
            {
                Log.RawByte(ReadData);
            }

            // Each chunk is appended as one entry under ReadLock. The workers consume entries from
            // the front, so chunk boundaries are those of the device reads, not of lines.
            lock (ReadLock)
            {
                ReadByteList.Add(ReadData);
            }
        }

        /// <summary>
        /// Sends raw bytes without waiting for a reply. It returns false at once when no printer is
        /// connected; otherwise it returns the success flag the worker left behind.
        /// </summary>
        public bool sendBytesWithoutResult(byte[] b)
        {
            if (!bPrinterConnected)
            {
                return false;
            }
            // The flag is cleared before the worker starts, so any early return in the worker
            // leaves the call reporting failure.
            bSendbyteSuccess = false;
            BackgroundWorker_SendByte.RunWorkerAsync(b);
            // A fresh Loading dialog is shown modally. This UI thread waits until the dialog
            // closes, and only then closes the device and reads the flag.
            loading.Dispose();
            loading = new Loading();
            loading.ShowDialog();
            PrinterClose();
            return bSendbyteSuccess;
        }
        /// <summary>
        /// Opens the device and streams the buffer in SendData_Max-sized pieces, updating the
        /// progress bar. It ends by discarding any replies and setting bSendbyteSuccess.
        /// </summary>
        private void BackgroundWorker_SendByte_DoWork(object sender, DoWorkEventArgs e)
        {
            if (!PrinterOpen())
            {
                PrinterClose();
                bSendbyteSuccess = false;
                return;
            }
            SavedByteDataList.Clear();
            byte[] b = (byte[])e.Argument;
            int totalSize = b.Length;

            int Size = SendData_Max;

            byte[] temp_data = new byte[Size];

            int j = 0;

            // Pieces are cut at SendData_Max and the last one is shortened. For example, if
            // SendData_Max were 4096 and the buffer 10000 bytes, the pieces would be 4096, 4096
            // and 1808 bytes.
            while (j < totalSize)
            {
                if (Size > totalSize - j)
                {
                    temp_data = new byte[totalSize - j];
                }
                Array.Copy(b, j, temp_data, 0, temp_data.Length);

                bool result = false;
                int FailCount = 0;

                // Each piece is retried until a write succeeds. The eleventh failed write ends the
                // worker with bSendbyteSuccess false and no further pieces sent.
                while (result == false)
                {
                    result = mPrinter.WriteByte(temp_data, Size);

                    if (!result)
                    {
                        Console.WriteLine("[Write] False");

                        FailCount++;
                    }
                    if (FailCount > 10)
                    {
                        bSendbyteSuccess = false;
                        return;
                    }




                }

                // A 100 ms pause follows only the first piece, giving the device time after the
                // start of the transfer.
                if (j == 0)
                {
                    Thread.Sleep(100);
                }
                // The progress is the offset in hundredths of the total. For 2000 bytes the step
                // is 20, so an offset of 1000 shows 50. For buffers under 100 bytes the step is
                // forced to 1, which avoids dividing by zero.
                int progressStep = totalSize / 100;
                if (progressStep == 0)
                {
                    progressStep = 1;
                }
                loading.SetProgressBar(j / progressStep);
                j += Size;
            }
            // After the last piece, the worker waits 100 ms and then empties the receive queue, so
            // stray replies do not leak into the next request.
            Thread.Sleep(100);
            lock (ReadLock)
            {
                ReadByteList.Clear();
            }
            bSendbyteSuccess = true;

        }

        /// <summary>
        /// Appends CRLF and sends the command as ASCII through sendBytesWithoutResult, discarding
        /// the success flag.
        /// </summary>
        public void sendCmdWithoutResult(string s)
        {
            sendBytesWithoutResult(Encoding.ASCII.GetBytes(s + "\r\n"));
        }



        /// <summary>
        /// Sends one command and returns all reply text gathered before the worker finished, or an
        /// empty string when not connected or when nothing arrived in time.
        /// </summary>
        public string sendCmdAndGetResult(string s, double timeOut = 3, bool checkHandShake = true)
        {
            if (!bPrinterConnected)
            {
                return "";
            }


            List<string> sendBytesList = new List<string>();
            sendBytesList.Add(s);



            // Serial links always take the no-handshake worker with a fixed 2.5 s timeout, and the
            // timeOut argument is ignored. Other links take it with timeOut only when
            // checkHandShake is false. Otherwise the marker-framed worker runs with timeOut; for
            // example, USB with the defaults uses BackgroundWorker_SendRead and 3 s.
            if ((printJob.CommunicationType == QLabelSDK.CommunicationType.COM) || (printJob.CommunicationType == QLabelSDK.CommunicationType.COM1) || (!checkHandShake))
            {
                if ((printJob.CommunicationType == QLabelSDK.CommunicationType.COM) || (printJob.CommunicationType == QLabelSDK.CommunicationType.COM1))
                {
                    // The timeout travels as a string in the second list slot; the worker parses
                    // it back with double.Parse.
                    sendBytesList.Add(2.5.ToString());
                }
                else
                {
                    sendBytesList.Add(timeOut.ToString());
                }




                BackgroundWorker_SendRead_NoCheck.RunWorkerAsync(sendBytesList);
            }
            else
            {
                sendBytesList.Add(timeOut.ToString());
                BackgroundWorker_SendRead.RunWorkerAsync(sendBytesList);
            }





            // The modal Loading dialog blocks here until it is closed, so SavedStringDataList is
            // read only after the worker's collection is over.
            loading.Dispose();
            loading = new Loading();
            loading.ShowDialog();
            /*
             *當SavedStringDataList項目為0 表示無法於指定時間內取得回傳
             *可透過增加timeOut來增加取得回傳率
             */
            StringBuilder sb = new StringBuilder();


            // Chunks are joined in arrival order under ReadLock and the list is cleared, so the
            // next request starts from empty.
            lock (ReadLock)
            {
                foreach (string part in SavedStringDataList)
                {
                    sb.Append(part);

                }
                SavedStringDataList.Clear();
            }
            PrinterClose();

            return sb.ToString();

        }

        /// <summary>
        /// Sends the command framed between a start mark command and an end mark command, then
        /// keeps only the reply text that arrives between the two matching echoes.
        /// </summary>
        private void BackgroundWorker_SendRead_DoWork(object sender, DoWorkEventArgs e)
        {
            if (!PrinterOpen())
            {
                return;
            }

            int Delayms = 20;
            SavedByteDataList.Clear();
            List<string> sendString = e.Argument as List<string>;

            //構造 ~~INTERNALCOMMANDM5,2706\r\n
            //     sendString[0]
            //     ~~INTERNALCOMMANDM5,1076\r\n
            //當取得EEPROM[EndID]後，結束取得

            string StartMarkCmd = "~~INTERNALCOMMANDM5,2706\r\n";
            string EndMarkCmd = "~~INTERNALCOMMANDM5,1076\r\n";

            // The send order is start mark, command, CRLF, end mark. The start and end echoes then
            // bracket the command's output in the reply stream.
            List<byte[]> sendBytesList = new List<byte[]>();
            sendBytesList.Add(Encoding.ASCII.GetBytes(StartMarkCmd));
            sendBytesList.Add(Encoding.ASCII.GetBytes(sendString[0]));
            sendBytesList.Add(Encoding.ASCII.GetBytes("\r\n"));
            sendBytesList.Add(Encoding.ASCII.GetBytes(EndMarkCmd));





            // The receive queue is emptied before anything is sent, so leftover chunks from
            // earlier traffic cannot be taken as replies.
            lock (ReadLock)
            {
                ReadByteList.Clear();
            }
            // Pieces are sent in order. Each one is retried every 20 ms, and the sixth failed
            // attempt ends the worker before reading, which leaves an empty result.
            while (true)
            {
                try
                {
                    if (sendBytesList == null || sendBytesList.Count == 0)
                    {
                        Thread.Sleep(Delayms);
                        break;
                    }
                    byte[] piece;

                    lock (SendLock)
                    {
                        piece = sendBytesList[0];
                        sendBytesList.RemoveAt(0);
                    }
                    bool bSendResult = false;
                    int iSendTimes = 0;
                    while (!bSendResult)
                    {
                        if (iSendTimes > 0)
                        {
                            Thread.Sleep(Delayms);
                        }

                        bSendResult = mPrinter.WriteByte(piece, SendData_Max);

                        Console.WriteLine("[Send]{0}", piece.Length);
                        iSendTimes++;
                        if (!bSendResult && iSendTimes > 5)
                        {
                            Console.WriteLine("[Send Fail]5 Times");
                            return;
                        }
                    }
                }
                catch (Exception ee)
                {

                    Console.WriteLine("[Send Data Error]");
                    DataReceiveCallback(Encoding.ASCII.GetBytes("[Send Data Error]\r\n" + ee.ToString()));
                }
            }


            // This is an idle timeout. UpdateTime is reset whenever the queue has data, so the
            // worker gives up only after the parsed timeout passes with no new chunk; with 3 s, a
            // steady trickle of replies keeps it reading.
            bool bStart = false;
            DateTime UpdateTime = DateTime.Now;
            while (true)
            {
                if (ReadByteList == null || ReadByteList.Count == 0)
                {
                    Thread.Sleep(Delayms);
                    if ((DateTime.Now - UpdateTime).TotalSeconds > double.Parse(sendString[1]))
                    {
                        return;
                    }
                    continue;
                }
                else
                {
                    UpdateTime = DateTime.Now;
                }
                try
                {
                    lock (ReadLock)
                    {
                        byte[] readBytes = ReadByteList[0];
                        ReadByteList.RemoveAt(0);

                        string sText = Encoding.ASCII.GetString(readBytes);



                        // Before the start echo, whole chunks are logged and discarded. The chunk
                        // that holds the echo has that line removed, and any remaining text in it
                        // is kept as the first result.
                        if (!bStart)
                        {
                            if (sText.Contains("EEPROM[2706]=6495"))
                            {
                                bStart = true;
                                Console.WriteLine("[Receive]Start");

                                sText = sText.Replace("EEPROM[2706]=6495\r\n", "");

                                if (!String.IsNullOrEmpty(sText))
                                {
                                    SavedStringDataList.Add(sText);
                                }

                                continue;
                            }
                            else
                            {

                                Console.WriteLine("[Receive]Garbage");
                                Console.WriteLine(sText);
                                continue;
                            }

                        }
                        else
                        {
                            // The chunk containing the end echo has that line removed, keeps any
                            // remaining text and ends the read. Without that echo, reading ends
                            // only on the idle timeout.
                            if (sText.Contains("EEPROM[1076]=42360"))
                            {
                                Console.WriteLine("[Receive]End");
                                sText = sText.Replace("EEPROM[1076]=42360\r\n", "");

                                if (!String.IsNullOrEmpty(sText))
                                {
                                    SavedStringDataList.Add(sText);
                                }

                                break;
                            }
                        }

                        // Chunks between the two echoes are kept unchanged.
                        SavedStringDataList.Add(sText);
                    }

                }
                catch (Exception)
                {

                }
            }
        }


        /// <summary>
        /// Closes the Loading dialog so the waiting caller resumes. A failure to close is ignored.
        /// </summary>
        private void BackgroundWorker_SendRead_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                loading.Close();
            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// Asks the printer for its status code, shows the code with its description in
        /// Tb_PrinterStatus, and returns true only when the code is "00".
        /// </summary>
        public bool sendStatusCheckBeforeCmd(double timeout = 3)
        {
            if (!bPrinterConnected)
            {
                return false;
            }

            List<string> sendBytesList = new List<string>();
            // The command starts with CRLF and the worker adds another CRLF after it.
            sendBytesList.Add("\r\n~S,CHECK");
            sendBytesList.Add(timeout.ToString());
            BackgroundWorker_StatusCheck.RunWorkerAsync(sendBytesList);


            loading.Dispose();
            loading = new Loading();
            loading.ShowDialog();
            /*
             *當SavedStringDataList項目為0 表示無法於指定時間內取得回傳
             *可透過增加timeOut來增加取得回傳率
             */
            StringBuilder sb = new StringBuilder("");

            lock (ReadLock)
            {
                foreach (string part in SavedStringDataList)
                {
                    sb.Append(part);
                }
                SavedStringDataList.Clear();
            }

            PrinterClose();

            // The reply is trimmed before comparing. "00\r\n" becomes "00" and passes, keeping the
            // button's normal color. "Read Failed", or an empty reply after the device failed to
            // open, fails and paints the box Crimson.
            string checkResult = sb.ToString().Trim();

            bool bResult;
            Color rColor;

            if (checkResult == "00")
            {
                bResult = true;
                rColor = Btn_GetPrinterStatus.BackColor;
            }
            else
            {
                bResult = false;
                rColor = Color.Crimson;
            }
            string statusStr;
            // Codes missing from CommonUtils.PrinterStatusString are shown with the description
            // "Error".
            if (!CommonUtils.PrinterStatusString.TryGetValue(checkResult, out statusStr))
            {
                statusStr = "Error";
            }
            SetText(Tb_PrinterStatus, checkResult + "\r\n" + statusStr);
            SetBkColor(Tb_PrinterStatus, rColor);

            Console.WriteLine("[Check Status]" + bResult.ToString());
            return bResult;
        }

        /// <summary>
        /// Sends the status query, then waits for a single chunk holding a two-digit code and
        /// stores it as the only result.
        /// </summary>
        private void BackgroundWorker_StatusCheck_DoWork(object sender, DoWorkEventArgs e)
        {

            if (!PrinterOpen())
            {
                return;
            }

            int Delayms = 20;

            SavedByteDataList.Clear();
            List<string> sendString = e.Argument as List<string>;

            List<byte[]> sendBytesList = new List<byte[]>();
            sendBytesList.Add(Encoding.ASCII.GetBytes(sendString[0]));
            sendBytesList.Add(Encoding.ASCII.GetBytes("\r\n"));


            lock (ReadLock)
            {
                ReadByteList.Clear();
            }

            while (true)
            {
                try
                {
                    if (sendBytesList == null || sendBytesList.Count == 0)
                    {
                        Thread.Sleep(Delayms);
                        break;
                    }
                    byte[] piece;

                    lock (SendLock)
                    {
                        piece = sendBytesList[0];
                        sendBytesList.RemoveAt(0);
                    }
                    bool bSendResult = false;
                    int iSendTimes = 0;
                    while (!bSendResult)
                    {
                        if (iSendTimes > 0)
                        {
                            Thread.Sleep(Delayms);
                        }

                        bSendResult = mPrinter.WriteByte(piece, SendData_Max);

                        iSendTimes++;
                        if (!bSendResult && iSendTimes > 5)
                        {
                            return;
                        }
                    }
                }
                catch (Exception eee)
                {
                    DataReceiveCallback(Encoding.ASCII.GetBytes("[Send Data Error]\r\n" + eee.ToString()));
                }
            }

            // Unlike the framed worker, dateTime is never reset, so the parsed value is a total
            // limit. When it passes without a code, "Read Failed" becomes the result.
            DateTime dateTime = DateTime.Now;
            while (true)
            {
                if (ReadByteList == null || ReadByteList.Count == 0)
                {
                    Thread.Sleep(Delayms);
                    if ((DateTime.Now - dateTime).TotalSeconds > double.Parse(sendString[1]))
                    {
                        SavedStringDataList.Add("Read Failed");
                        return;
                    }
                    continue;
                }

                try
                {
                    lock (ReadLock)
                    {
                        byte[] readBytes = ReadByteList[0];
                        ReadByteList.RemoveAt(0);

                        string sText = Encoding.ASCII.GetString(readBytes);
                        Console.WriteLine("[Receive]Original");
                        Console.WriteLine(sText);




                        // A chunk counts only when it starts with exactly two digits followed by
                        // CRLF, as "00\r\n" does. Any other chunk, including injected error text,
                        // is discarded and waiting continues.
                        string regExp = @"^\d{2}\r\n";
                        if (Regex.IsMatch(sText, regExp))
                        {
                            SavedStringDataList.Add(sText);
                            break;
                        }

                    }
                }
                catch (Exception)
                {

                }
            }
        }
        /// <summary>
        /// Sends the command and keeps every reply chunk without framing. It stops on a timeout or,
        /// in auto-sensing mode, at the chunk that contains "Code Page".
        /// </summary>
        private void BackgroundWorker_SendReadNoCheck_DoWork(object sender, DoWorkEventArgs e)
        {
            if (!PrinterOpen())
            {
                return;
            }

            int Delayms = 20;
            SavedByteDataList.Clear();
            List<string> sendString = e.Argument as List<string>;

            List<byte[]> sendBytesList = new List<byte[]>();
            sendBytesList.Add(Encoding.ASCII.GetBytes(sendString[0]));
            sendBytesList.Add(Encoding.ASCII.GetBytes("\r\n"));





            lock (ReadLock)
            {
                ReadByteList.Clear();
            }

            while (true)
            {
                try
                {
                    if (sendBytesList == null || sendBytesList.Count == 0)
                    {
                        Thread.Sleep(Delayms);
                        break;
                    }
                    byte[] piece;

                    lock (SendLock)
                    {
                        piece = sendBytesList[0];
                        sendBytesList.RemoveAt(0);
                    }
                    bool bSendResult = false;
                    int iSendTimes = 0;
                    while (!bSendResult)
                    {
                        if (iSendTimes > 0)
                        {
                            Thread.Sleep(Delayms);
                        }

                        bSendResult = mPrinter.WriteByte(piece, SendData_Max);


                        iSendTimes++;
                        // This worker allows only four attempts per piece, and the fourth failure
                        // ends it before any reading.
                        if (!bSendResult && iSendTimes > 3)
                        {
                            return;
                        }
                    }
                }
                catch (Exception eee)
                {
                    DataReceiveCallback(Encoding.ASCII.GetBytes("[Send Data Error]\r\n" + eee.ToString()));
                }
            }


            DateTime dateTime = DateTime.Now;
            while (true)
            {
                if (ReadByteList == null || ReadByteList.Count == 0)
                {
                    Thread.Sleep(Delayms);
                    if ((DateTime.Now - dateTime).TotalSeconds > double.Parse(sendString[1]))
                    {
                        return;
                    }
                    continue;
                }
                // Outside auto sensing, each arriving chunk restarts the clock, so reading ends
                // after the timeout passes in silence. In auto sensing the clock is never
                // restarted, which makes the timeout a total limit unless "Code Page" arrives
                // first.
                if (!bAutoSensing)
                {
                    dateTime = DateTime.Now;
                }
                try
                {
                    lock (ReadLock)
                    {
                        byte[] readBytes = ReadByteList[0];
                        ReadByteList.RemoveAt(0);
                        string sText = Encoding.ASCII.GetString(readBytes);
                        // Every chunk is kept, including any injected "[Send Data Error]" text, so
                        // such errors appear in the caller's returned string.
                        SavedStringDataList.Add(sText);

                        if (bAutoSensing)
                        {
                            if (sText.Contains("Code Page"))
                            {
                                break;
                            }
                        }
                    }

                }
                catch (Exception)
                {

                }
            }
        }

        #region basic and port setting
        /////////////////////BASIC////////////////////////////
        private void Btn_Set_Click(object sender, EventArgs e)
        {
            // The Set action depends on the selected tab's name. A setting is saved to file only
            // when applying it to the printer reports success, and the Wifi tab does nothing here.
            switch (tabControl1.SelectedTab.Name)
            {
                case "Tab_MainBasicSetting":
                    if ((Basic_Set_Click()))
                    {
                        SaveBasicSettingToFile();
                    }
                    break;

                case "Tab_MainPortSetting":
                    if ((Port_Set_Click()))
                    {
                        SavePortSettingToFile();
                       
                        // For printerVersion 5, a port change asks for a restart. Confirming sends
                        // ~Z and marks the printer as disconnected; cancelling keeps the saved
                        // settings but sends nothing.
                        if (printerVersion == 5)
                        {
                            if (CommonUtils.ShowPopupMessage(ShowMessage.RestartToApplyMessage, "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
                            {
                                sendCmdWithoutResult("~Z");
                                bPrinterConnected = false;
                            }
                        }
                    }
                    break;

                case "Tab_MainWifiSetting":
                    break;
                default:
                    break;

            }
        }

        #endregion

    }
}
