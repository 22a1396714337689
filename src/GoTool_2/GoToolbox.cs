/*
 * Runs a printer-picking dialog: it finds label printers over USB, serial ports and UDP broadcast,
 * lists them in a grid, and on Connect writes the chosen connection into printjob1 before closing
 * with DialogResult.OK. The constructor sets the UI culture and control defaults. Load restores
 * saved settings and starts discovery, and FormClosing saves them and stops the listeners. USB
 * results and UDP replies go straight to PrinterGrid_AddRow. Serial ports are probed one at a time
 * from timer1_Tick by a worker thread that signals m_ResetEvent when it finishes. Grid row header
 * N always refers to printerList[N-1], and the click and connect handlers rely on that mapping.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Resources;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using DeviceCtrl;
using GoTool_2.Properties;
using QLabelSDK;
using QlabelDlg;

namespace GoTool_2
{
    public partial class GoToolbox : Form
    {
        /// <summary>
        /// Created in the constructor after the culture is chosen; PrinterGrid_AddRow uses it for
        /// the localized text of each row's Config button.
        /// </summary>
        public static ResourceManager rm;

        /// <summary>
        /// Incremented once for each printer added by any discovery path; Btn_Rescan_Click does not
        /// reset it.
        /// </summary>
        public int totalPrinter;

        /// <summary>
        /// Shared connection object: each discovery step overwrites its CommunicationType, and the
        /// click and connect handlers then set the chosen printer's values.
        /// </summary>
        public PrintJob printjob1;

        public string workDir;

        /// <summary>
        /// Stop flag read by timer1_Tick and both wait loops; Connect and FormClosing set it, and
        /// Rescan clears it.
        /// </summary>
        private bool m_Terminated = false;
        /// <summary>
        /// Manual-reset signal between the UI and the probe thread: StartSendCommand resets it, and
        /// the thread sets it when done (timer1_Tick sets it when there is no port).
        /// </summary>
        private ManualResetEvent m_ResetEvent;
        /// <summary>
        /// Ticks counted since the last probe. timer1_Tick does nothing until it reaches 20, and a
        /// successful probe sets it to 99 so the next tick proceeds at once.
        /// </summary>
        private int timerCount = 0;
        /// <summary>
        /// Stays 0 until the first tick past the wait, then stays 1 for the rest of the scan;
        /// Rescan puts it back to 0.
        /// </summary>
        private int currentScan = 0;
        /// <summary>
        /// Position of the next port to probe, in both ComportList and printjob1.ValidCOM.
        /// </summary>
        private int commTypeIndex = 0;
        /// <summary>
        /// True while a probe thread runs, so ticks that fire during the UI's DoEvents wait return
        /// early.
        /// </summary>
        private bool m_bComLPTDetect = false;
        /// <summary>
        /// MAC+IP keys of UDP replies already handled, so a printer that answers both listeners or
        /// answers twice gets one row.
        /// </summary>
        private List<string> macList = new List<string>();

        /// <summary>
        /// Kept parallel to the grid rows: PrinterGrid_AddRow appends to both, and Rescan clears
        /// both.
        /// </summary>
        private List<UDP_Info_Printer> printerList;
        private object PrinterSearchLock = new object();

        /// <summary>
        /// Holds one COM entry per name in printjob1.ValidCOM; its count tells timer1_Tick when
        /// every port has been probed.
        /// </summary>
        private List<CommunicationType> ComportList = new List<CommunicationType>();
        private System.Threading.Timer StatusTimer;

        public string PrinterModelPath { get; set; }

        /// <summary>
        /// Two listeners, on ports 6666 and 7303, both feed ReplyPrinter_UDP once
        /// FindPrinter_Network starts them.
        /// </summary>
        private UDP_Server UdpServer = new UDP_Server(6666);
        private UDP_Server UdpServer_Kcodes = new UDP_Server(7303);

        public GoToolbox()
        {
            InitializeComponent();
            // A saved LanguageID of -1 means no choice is stored, so the else branch derives one
            // from the system culture and saves it.
            CommonUtils.LoadLanguageFromFile();
            if (CommonUtils.LanguageID != -1)
            {
                CultureInfo culInfo = (CommonUtils.LangHash[(LangID)CommonUtils.LanguageID] as CultureInfo);
                if (culInfo != null)
                {
                    System.Threading.Thread.CurrentThread.CurrentUICulture = culInfo;
                }
            }
            else
            {
                // Matches on the culture name, e.g. "zh-TW" gives TW. A name with none of TW, CN
                // or RU leaves LanguageID at -1, and that -1 is saved.
                if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name.Contains("TW"))
                {
                    CommonUtils.LanguageID = (int)LangID.TW;
                }
                else if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name.Contains("CN"))
                {
                    CommonUtils.LanguageID = (int)LangID.CN;
                }
                else if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name.Contains("RU"))
                {
                    CommonUtils.LanguageID = (int)LangID.RU;
                }
                CommonUtils.SaveLanguageToFile();
            }

            rm = new ResourceManager(typeof(GoToolbox));
            Control.CheckForIllegalCrossThreadCalls = true;
            m_ResetEvent = new ManualResetEvent(false);
            printjob1 = new PrintJob();
            printerList = new List<UDP_Info_Printer>();
            // Index 0 is the search type that Rescan treats as all interfaces.
            Cbo_SearchType.SelectedIndex = 0;
            // Checking this fires Rb_Checked_Changed, which leaves only the USB combo enabled.
            // Load may then switch to the saved connection type.
            Rb_ManualUSB.Checked = true;
            this.Cbo_ManualCOMBaudrate.SelectedIndex = 1;
        }

        private void ScanPrinter_Load(object sender, EventArgs e)
        {
            // Loads COMBaudrate_Search, which the next lines put into the search combo.
            CommonUtils.LoadSearchParaFromFile();

            FindPrinter_USB();

            // Must come before FindPrinter_COM_LPT, which parses the selected baud rate.
            Cbo_SearchCOMBaudrate.SelectedItem = CommonUtils.COMBaudrate_Search;
            FindPrinter_COM_LPT();
            FindPrinter_Network();
            // Starts the tick sequence that probes each serial port found above.
            timer1.Enabled = true;

            if (PrintJob.printerLanguage == PrinterLanguage.EPL)
            {
                Grid_Printer.Columns[Col_USB.Name].Visible = false;
            }

			// Load from saved setting
			CommonUtils.ManualConnection mCRecord = CommonUtils.LoadManualConnectFromFile();
			// Codes 0, 1 and 2 match those written in FormClosing; any other value keeps the USB
			// default set in the constructor.
			switch (mCRecord.Connection_Type)
			{
				case 0:
					Rb_ManualUSB.Checked = true;
					break;
				case 1:
					Rb_ManualCOM.Checked = true;
					break;
				case 2:
					Rb_ManualNetwork.Checked = true;
					break;
			}
			// The saved index refers to the port list of an earlier run, so it is used only if it
			// is still in range for the ports found now.
			if (Cbo_ManualCOM.Items.Count > 0 && mCRecord.COMIndex >= 0 && mCRecord.COMIndex < Cbo_ManualCOM.Items.Count)
			{
				Cbo_ManualCOM.SelectedIndex = mCRecord.COMIndex;
			}
			else {
				Cbo_ManualCOM.SelectedIndex = -1;
			}
			Cbo_ManualCOMBaudrate.SelectedItem = mCRecord.Baud_Rate;
			Tb_ManualIP.Text = mCRecord.IP;
			// Must lie within the designer's 1 to 65535 range, or the NumericUpDown setter throws.
			Num_ManualPort.Value = mCRecord.Port;
        }

        private void ScanPrinter_FormClosing(object sender, FormClosingEventArgs e)
        {
            CommonUtils.SaveSearchParaToFile();
			// Writes the same 0/1/2 codes that Load reads; -1 is stored when no radio is checked.
			CommonUtils.SaveManualConnectToFile(new CommonUtils.ManualConnection()
			{
				Connection_Type = Rb_ManualUSB.Checked ? 0 : (Rb_ManualCOM.Checked ? 1 : (Rb_ManualNetwork.Checked ? 2 : -1)),
				COMIndex = Cbo_ManualCOM.Items.Count > 0 ? Cbo_ManualCOM.SelectedIndex : -1, 
				Baud_Rate = Cbo_ManualCOMBaudrate.SelectedItem.ToString(),
				IP = Tb_ManualIP.Text,
				Port = (int)Num_ManualPort.Value
			});

            UdpServer.Stop();
            UdpServer_Kcodes.Stop();
            timer1.Enabled = false;
            if (StatusTimer != null)
            {
                StatusTimer.Dispose();
            }
            // Makes any running wait loop and the next timer tick stop.
            m_Terminated = true;
        }

        private void FindPrinter_USB()
        {
            try
            {
                printjob1.CommunicationType = CommunicationType.USB;
                // Cleared so a rescan does not duplicate aliases.
                Cbo_ManualUSB.Items.Clear();
                List<string> arrUSBPrinter = PrinterControl.GetUsbPrinter();
                if (arrUSBPrinter != null)
                {
                    foreach (string usbString in arrUSBPrinter)
                    {
                        // Only device strings containing the VID_195F marker are considered.
                        if (usbString.Contains("VID_195F"))
                        {
                            string alias = PrinterControl.UsbStrHash_To_Disp[usbString].ToString();
                            int defaultDPI; string modelName;
                            // Returns an empty name when the alias matches no known model, and
                            // such devices are skipped.
                            modelName = CommonUtils.FindPrinterModel(alias, out defaultDPI);
                            if (!string.IsNullOrEmpty(modelName))
                            {
                                UDP_Info_Printer mInfo = new UDP_Info_Printer();
                                mInfo.Interface = "USB";
                                mInfo.ModelName = modelName;
                                mInfo.DPI = defaultDPI.ToString();
                                mInfo.UsbString = usbString;
                                mInfo.AliasName = alias;
                                PrinterGrid_AddRow(this.Grid_Printer, mInfo);
                                // Btn_Connect_Click later matches this alias against printerList
                                // to recover the device string.
                                Cbo_ManualUSB.Items.Add(alias);
                                totalPrinter++;
                            }
                        }
                    }
                    if (Cbo_ManualUSB.Items.Count > 0)
                    {
                        Cbo_ManualUSB.SelectedIndex = 0;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error Occur in FindPrinter_USB(). ErrMsg = " + ex.ToString());
            }
        }

        /// <summary>
        /// Unlike FindPrinter_USB, it uses each ValidUSBPrinters string directly as the model key,
        /// with no marker filter and no manual-combo entry.
        /// </summary>
        private void AddPrinter_USB()
        {
            try
            {
                if (printjob1.ValidUSBPrinters != null)
                {
					foreach (string usbString in printjob1.ValidUSBPrinters)
                    {
                        int defaultDPI; string modelName;
                        modelName = CommonUtils.FindPrinterModel(usbString, out defaultDPI);
                        if (!string.IsNullOrEmpty(modelName))
                        {
                            UDP_Info_Printer mInfo = new UDP_Info_Printer();
                            mInfo.Interface = "USB";
                            mInfo.ModelName = modelName;
                            mInfo.DPI = defaultDPI.ToString();
                            mInfo.UsbString = usbString;
                            PrinterGrid_AddRow(this.Grid_Printer, mInfo);
                            totalPrinter++;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error Occur in OnScanUSBPort(). ErrMsg = " + ex.ToString());
            }
        }

        private void FindPrinter_COM_LPT()
        {
            int baudRate;
            // If the text does not parse, printjob1 keeps its previous baud rate.
            if (int.TryParse(Cbo_SearchCOMBaudrate.SelectedItem.ToString(), out baudRate))
            {
                printjob1.BaudRate = baudRate;
            }

            printjob1.CommunicationType = CommunicationType.COM;
            printjob1.DiscoverCOM();
            ComportList.Clear();
            // Adds one COM entry per discovered port, in the same order as ValidCOM, which
            // timer1_Tick indexes in parallel.
            for (int i = 0; i < printjob1.ValidCOM.Length; i++)
            {
                this.ComportList.Add(CommunicationType.COM);
            }

            // Binds the manual COM combo to the same array; Load then selects the saved index.
            Cbo_ManualCOM.DataSource = printjob1.ValidCOM;

        }

        private void FindPrinter_Network()
        {
            try
            {
                // Restarts the count, so the first serial probe waits 20 ticks after the
                // broadcast.
                timerCount = 0;
                this.macList.Clear();
                this.UdpServer.ReplyPrinter = ReplyPrinter_UDP;
                this.UdpServer.Start();
                this.UdpServer_Kcodes.ReplyPrinter = ReplyPrinter_UDP;
                this.UdpServer_Kcodes.Start();
                // Gives both listeners 100 ms to start before the broadcast goes out.
                Thread.Sleep(100);
                this.Send_UDP_Broadcast();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error Occur in FindPrinter_Network(). ErrMsg = " + ex.ToString());
            }
        }

        private bool Send_UDP_Broadcast()
        {
            try
            {
                // Sends a text query to port 8888, then a second request to port 7303.
                UDP_Client.Broadcast("Where is Gallarex Printer?", 8888, 0);
                UDP_Client.Broadcast_Kcodes(7303, 0);
                // Set so that ShowScanningPort reports the network scan.
                printjob1.CommunicationType = CommunicationType.Network;
                this.ShowScanningPort();
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error Occur in BroadcastUDPRequest()-2. ErrMsg = " + ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Both UDP servers call this for each reply; the grid update is marshalled inside
        /// PrinterGrid_AddRow.
        /// </summary>
        private void ReplyPrinter_UDP(UDP_Info_Printer mPrinter)
        {
            if (this.macList.Contains(mPrinter.MAC + mPrinter.IP))
            {
                return;
            }

            // The key is recorded even when the model turns out to be unknown, so repeated replies
            // from that device are ignored too.
            this.macList.Add(mPrinter.MAC + mPrinter.IP);
            int defaultDPI; string modelName;
            modelName = CommonUtils.FindPrinterModel(mPrinter.ModelName, out defaultDPI);
            if (!string.IsNullOrEmpty(modelName))
            {
                // Network rows carry the alias in UsbString as well, so the Connect path has it in
                // the same field as for USB rows.
                mPrinter.UsbString = mPrinter.AliasName;
                mPrinter.Interface = "Network";
                mPrinter.DPI = defaultDPI.ToString();
                PrinterGrid_AddRow(this.Grid_Printer, mPrinter);

                totalPrinter++;
            }
        }

        /// <summary>
        /// Uses the localized Msg_ScanningPort header text as a string store and falls back to
        /// "Scanning". For example, COM with COMName "COM3" gives "Scanning COM3 Port ...", and
        /// Network gives "Scanning Network Port ...".
        /// </summary>
        private void ShowScanningPort()
        {
            try
            {
                string ScanningPort = Msg_ScanningPort.Text;
                if (string.IsNullOrEmpty(ScanningPort))
                {
                    ScanningPort = "Scanning";
                }
                if (printjob1.CommunicationType == CommunicationType.COM)
                {
                    ScanningPort += " " + printjob1.COMName + " Port ...";
                }
                else
                {
                    ScanningPort += " " + printjob1.CommunicationType.ToString() + " Port ...";
                }
                statusLabel.Text = ScanningPort;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error Occur in ShowScanningPort(). ErrMsg = " + ex.ToString());
            }
        }

        private long IP2Long(string ip)
        {
            double address = 0.0;
            try
            {
                if (!string.IsNullOrEmpty(ip))
                {
                    string[] octets = ip.Split(new char[]
                    {
                        '.'
                    });

                    // Expects four octets, so the exponent 3 - i runs from 0 up to 3.
                    for (int i = octets.Length - 1; i >= 0; i--)
                    {
                        address += (int.Parse(octets[i]) % 256 * Math.Pow(256.0, 3 - i));
                    }
                }
            }
            catch (Exception ex)
            {
                // On a parse failure, returns the octets summed so far, counting from the right.
                MessageBox.Show("Error Occur in IP2Long(). ErrMsg = " + ex.ToString());
            }
            return (long)address;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                // Stops the timer once Connect or closing has set the flag.
                if (m_Terminated)
                {
                    timer1.Enabled = false;
                    return;
                }
                timerCount++;
                // The WinForms default interval is 100 ms, so this is a wait of about two seconds.
                if (timerCount < 20)
                {
                    return;
                }

                // Trace for two ports: the first tick past the wait probes port 0, the next tick
                // probes port 1 and resets the count, and 20 ticks later index 2 is at or past the
                // count, so completion is shown. With no ports, the first pass sets the event and
                // the next tick completes.
                if (currentScan == 1)
                {
                    if (commTypeIndex >= ComportList.Count)
                    {
                        // Waits for the last probe to signal, pumping messages so the form stays
                        // responsive.
                        while (!m_ResetEvent.WaitOne(200, false))
                        {
                            if (m_Terminated)
                            {
                                break;
                            }
                            Application.DoEvents();
                            Thread.Sleep(100);
                            if (m_Terminated)
                            {
                                break;
                            }
                        }
                        string completeText = Msg_ScanComplete.Text;
                        if (string.IsNullOrEmpty(completeText))
                        {
                            completeText = "Scan Complete";
                        }
                        statusLabel.Text = completeText;
                        timer1.Enabled = false;
                        return;
                    }
                    else if (m_bComLPTDetect)
                    {
                        return;
                    }
                    else
                    {
                        // Reset so the next probe waits the full 20 ticks.
                        timerCount = 0;
                    }
                }
                else
                {
                    // First pass after start or rescan: moves to the probing phase at port 0
                    // without waiting.
                    currentScan++;
                    commTypeIndex = 0;
                }

                if (commTypeIndex < ComportList.Count)
                {
                    printjob1.CommunicationType = ComportList[commTypeIndex];
                }
                else
                {
                    // No port to probe: signal at once, so the next tick shows completion.
                    m_ResetEvent.Set();
                    return;
                }
                if (printjob1.CommunicationType == CommunicationType.COM)
                {
                    // ComportList and ValidCOM share an index, so this is the port's name.
                    printjob1.COMName = printjob1.ValidCOM[commTypeIndex];
                }

                ShowScanningPort();

                // Advanced before StartSendCommand, so the ticks that fire inside its DoEvents
                // loop see the progress.
                commTypeIndex++;
                // Blocks this tick until the probe thread signals or the scan stops.
                StartSendCommand();
            }
            catch (Exception)
            {
            }
        }

        private void StartSendCommand()
        {
            try
            {
                // Reset before the thread starts, so a signal left by an earlier probe cannot end
                // this wait at once.
                m_ResetEvent.Reset();

                Thread queryPrinterThread;
                queryPrinterThread = new Thread(new ThreadStart(this.GetModelCommandHandshakeThread));
                queryPrinterThread.Start();

                // DoEvents can run timer1_Tick again inside this loop; m_bComLPTDetect makes those
                // nested ticks return.
                while (!m_ResetEvent.WaitOne(200, false))
                {
                    if (m_Terminated)
                    {
                        break;
                    }
                    Application.DoEvents();
                    Thread.Sleep(100);
                    if (m_Terminated)
                    {
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error Occur in StartSendCommand(). ErrMsg = " + ex.ToString());
            }
        }

        /// <summary>
        /// Runs on a worker thread: it queries the printer on the current port and adds a row if
        /// the reply names a known model.
        /// </summary>
        private void GetModelCommandHandshakeThread()
        {
            m_bComLPTDetect = true;
            try
            {
                string response = "";
                // Passes 30000 as the third SendQuery argument for COM and LPT2, and 0 for the
                // others.
                if (printjob1.CommunicationType == CommunicationType.COM || printjob1.CommunicationType == CommunicationType.LPT2)
                {
                    response = printjob1.SendQuery("\r\n~B", "F/W", 30000);
                }
                else
                {
                    response = printjob1.SendQuery("\r\n~B", "F/W", 0);
                }

                int defaultDPI; string modelName;
                modelName = CommonUtils.FindCOMPrinterModel(response, out defaultDPI);
                if (!string.IsNullOrEmpty(modelName))
                {
                    UDP_Info_Printer mInfo = new UDP_Info_Printer();
                    if (printjob1.CommunicationType == CommunicationType.COM)
                    {
                        mInfo.Interface = printjob1.COMName;
                    }
                    else
                    {
                        mInfo.Interface = printjob1.CommunicationType.ToString();
                    }
                    // For serial rows the baud rate is kept in AliasName, so it shows in the USB
                    // column.
                    mInfo.AliasName = printjob1.BaudRate.ToString();
                    mInfo.ModelName = modelName;
                    mInfo.DPI = defaultDPI.ToString();
                    PrinterGrid_AddRow(this.Grid_Printer, mInfo);
                    totalPrinter++;
                    // Lets the next tick go straight to the next port.
                    timerCount = 99;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            // Runs even after an exception. The flag is cleared before the event is set, so the
            // ticks that follow do not see a stale busy state.
            m_bComLPTDetect = false;
            m_ResetEvent.Set();
        }

        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // A click on the column header row gives RowIndex -1.
                if (e.RowIndex < 0)
                {
                    return;
                }
                this.Grid_Printer.Enabled = false;
                // The header holds the row's 1-based position from PrinterGrid_AddRow. It moves
                // with the row when the user sorts, so minus one still indexes the matching
                // printerList entry.
                int selectIndex = int.Parse(this.Grid_Printer.Rows[e.RowIndex].HeaderCell.Value.ToString()) - 1;
                string comType = printerList[selectIndex].Interface;
                
                printjob1.PrinterModel = printerList[selectIndex].ModelName;
                printjob1.Dpi = Convert.ToInt32(printerList[selectIndex].DPI);

                // Interface values are "Network", "USB", "LPT1", "LPT2", or a port name set by the
                // probe thread, which the Contains("COM") branch catches.
                if (comType == "Network")
                {
                    printjob1.CommunicationType = CommunicationType.Network;
                    printjob1.NetworkIPAddress = IP2Long(printerList[selectIndex].IP);
                    // For network printers the IP text also goes into USBName.
                    printjob1.USBName = printerList[selectIndex].IP;
                    printjob1.NetworkPort = Convert.ToInt32(printerList[selectIndex].Port);
                }
                else if (comType == "USB")
                {
                    printjob1.CommunicationType = CommunicationType.USB;
                    printjob1.USBName = printerList[selectIndex].UsbString;
                    printjob1.COMName = printerList[selectIndex].AliasName;
                }
                else if (comType == "LPT1")
                {
                    printjob1.CommunicationType = CommunicationType.LPT1;
                }
                else if (comType == "LPT2")
                {
                    printjob1.CommunicationType = CommunicationType.LPT2;
                }
                else if (comType.Contains("COM"))
                {
                    printjob1.CommunicationType = CommunicationType.COM;
                    printjob1.COMName = comType;
                }

                this.Grid_Printer.Enabled = true;

            }
            catch (Exception ex)
            {
                MessageBox.Show("Error Occur in dataGridView1_CellClick(). ErrMsg = " + ex.ToString());
            }
        }


        /// <summary>
        /// Matches PrinterGrid_AddRow's signature so it can re-invoke itself on the grid's thread.
        /// </summary>
        private delegate void UpdateGrid_CallBack(DataGridView mGrid, UDP_Info_Printer mInfo);

        private void PrinterGrid_AddRow(DataGridView mGrid, UDP_Info_Printer mInfo)
        {
            try
            {
                // Probe threads call this. With CheckForIllegalCrossThreadCalls on, touching the
                // grid off the UI thread throws, so the call is marshalled with Invoke. The grid is
                // asked, not the form: under Mono a reply during Load finds the form's
                // InvokeRequired still false while the grid's handle already belongs to the UI
                // thread.
                if (mGrid.InvokeRequired)
                {
                    UpdateGrid_CallBack d = new UpdateGrid_CallBack(this.PrinterGrid_AddRow);
                    mGrid.Invoke(d, new object[]
                    {
                        mGrid,
                        mInfo
                    });
                }
                else
                {
                    // Appended before the row so the row's header number and this list's index
                    // line up.
                    printerList.Add(mInfo);
                    lock (this.PrinterSearchLock)
                    {
                        // Growing RowCount appends one blank row, and the lines below fill it.
                        mGrid.RowCount++;
                        mGrid.Rows[mGrid.RowCount - 1].Cells["Col_Interface"].Value = mInfo.Interface;
                        mGrid.Rows[mGrid.RowCount - 1].Cells["Col_Model"].Value = mInfo.ModelName;
                        mGrid.Rows[mGrid.RowCount - 1].Cells["Col_DPI"].Value = mInfo.DPI;
                        mGrid.Rows[mGrid.RowCount - 1].Cells["Col_USB"].Value = mInfo.AliasName;
                        mGrid.Rows[mGrid.RowCount - 1].Cells["Col_MAC"].Value = mInfo.MAC;
                        mGrid.Rows[mGrid.RowCount - 1].Cells["Col_IP"].Value = mInfo.IP;
                        mGrid.Rows[mGrid.RowCount - 1].Cells["Col_Port"].Value = mInfo.Port;
                        mGrid.Rows[mGrid.RowCount - 1].Cells["Col_Config"].Value = rm.GetString("Col_Config.HeaderText");

                        // Renumbers every row 1..RowCount, which dataGridView1_CellClick decodes.
                        for (int i = 0; i < mGrid.RowCount; i++)
                        {
                            mGrid.Rows[i].HeaderCell.Value = (i + 1).ToString();
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        
        private void TabC_Main_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Tab 0 is search and tab 1 is manual; the search panel and status strip apply only to
            // search.
            if (TabC_Main.SelectedIndex == 0)
			{
				Pnl_Search.Visible = true;
                statusStrip1.Visible = true;
			}
			else if (TabC_Main.SelectedIndex == 1)
			{
                Pnl_Search.Visible = false;
                statusStrip1.Visible = false;
			}
        }

        private void Rb_Checked_Changed(object sender, EventArgs e)
        {
			// All three radios share this handler. CheckedChanged fires for the radio that was
			// cleared as well, so only the one now checked acts.
			RadioButton rb = (RadioButton)sender;

			if (rb.Checked)
			{
				if (rb.Equals(Rb_ManualUSB))
				{
					Cbo_ManualUSB.Enabled = true;
                    Pnl_COM.Enabled = false;
                    Pnl_Network.Enabled = false;
				}
				else if (rb.Equals(Rb_ManualCOM))
				{
                    Cbo_ManualUSB.Enabled = false;
					Pnl_COM.Enabled = true;
                    Pnl_Network.Enabled = false;
				}
				else if (rb.Equals(Rb_ManualNetwork))
				{
                    Cbo_ManualUSB.Enabled = false;
                    Pnl_COM.Enabled = false;
					Pnl_Network.Enabled = true;
				}
			}
        }

        private void Btn_Connect_Click(object sender, EventArgs e)
        {
            // Stops discovery first so that any pending tick or wait loop exits.
            timer1.Enabled = false;
            m_Terminated = true;

            if (TabC_Main.SelectedIndex == 0)
            {
                // Reuses the click handler on the first selected cell. With nothing selected,
                // printjob1 keeps whatever the last discovery step left.
                if (Grid_Printer.SelectedCells.Count > 0)
                {
                    DataGridViewCellEventArgs args = new DataGridViewCellEventArgs(Grid_Printer.SelectedCells[0].ColumnIndex, Grid_Printer.SelectedCells[0].RowIndex);
                    dataGridView1_CellClick(null, args);
                }
            }
            else if (TabC_Main.SelectedIndex == 1)
            {
                if (Rb_ManualUSB.Checked)
                {
                    printjob1.CommunicationType = CommunicationType.USB;
                    // Finds the device string for the chosen alias; with no match, USBName is
                    // unchanged.
                    foreach (var item in printerList)
                    {
                        if (item.AliasName == Cbo_ManualUSB.Text)
                        {
                            printjob1.USBName = item.UsbString;
                            printjob1.COMName = Cbo_ManualUSB.Text;
                            break;
                        }
                    }
                }
                else if (Rb_ManualCOM.Checked)
                {
                    printjob1.CommunicationType = CommunicationType.COM;
                    printjob1.COMName = Cbo_ManualCOM.Text;
                    printjob1.BaudRate = int.Parse(Cbo_ManualCOMBaudrate.Text);
                }
                else if (Rb_ManualNetwork.Checked)
                {
                    printjob1.CommunicationType = CommunicationType.Network;
                    printjob1.NetworkIPAddress = IP2Long(Tb_ManualIP.Text);
                    printjob1.USBName = Tb_ManualIP.Text;
                    printjob1.NetworkPort = Convert.ToInt32(Num_ManualPort.Value);
                }
            }

            // Setting DialogResult on a modal form closes it, which runs FormClosing and saves the
            // settings.
            DialogResult = DialogResult.OK;
        }

        private void Btn_Rescan_Click(object sender, EventArgs e)
        {
            // The grid and printerList are cleared together to keep the header-to-index mapping.
            Grid_Printer.Rows.Clear();
            printerList.Clear();
            timer1.Enabled = false;
            // Clears the stop flag and sets the phase back to 0, so the tick sequence runs again
            // from the first port.
            m_Terminated = false;
            currentScan = 0;

            // Index 0 scans every interface, 1 USB, 2 network and 3 serial. Only 0 and 3 start the
            // port-probing timer.
            if (Cbo_SearchType.SelectedIndex == 0)
            {
                FindPrinter_USB();
                FindPrinter_COM_LPT();
                FindPrinter_Network();
                timer1.Enabled = true;
            }
            else if (Cbo_SearchType.SelectedIndex == 1)
            {
                FindPrinter_USB();
            }
            else if (Cbo_SearchType.SelectedIndex == 2)
            {
                FindPrinter_Network();
                TimerCallback StatusUpdate = (object state) => {
                    string completeText = Msg_ScanComplete.Text;
                    if (string.IsNullOrEmpty(completeText))
                    {
                        completeText = "Scan Complete";
                    }
                    // Runs on a pool thread: the label is set on the UI thread.
                    this.BeginInvoke(new MethodInvoker(() => statusLabel.Text = completeText));
                };
                // One-shot: the status changes after 5000 ms, and period -1 disables repeats. The
                // field keeps the timer from being collected before it fires.
                StatusTimer = new System.Threading.Timer(StatusUpdate, null, 5000, -1);
            }
            else if (Cbo_SearchType.SelectedIndex == 3)
            {
                FindPrinter_COM_LPT();
                timer1.Enabled = true;
            }

            if (PrintJob.printerLanguage == PrinterLanguage.EPL)
            {
                Grid_Printer.Columns[Col_USB.Name].Visible = false;
            }
        }

        private void Cbo_COMBaudrate_SelectedIndexChanged(object sender, EventArgs e)
        {
            // All three combos share this handler, but whichever one fires, it copies the search
            // combo's text, which FormClosing saves.
            CommonUtils.COMBaudrate_Search = Cbo_SearchCOMBaudrate.Text;
        }
    }
}
