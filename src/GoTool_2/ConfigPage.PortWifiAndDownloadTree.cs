using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using QLabelSDK.Component;
namespace GoTool_2
{
    public partial class ConfigPage : Form
    {
        #region Port Setting values and 802.1X

        private void Port_UI2SettingValue()
        {
            settingValue.portSetting.LANAliasName = Tb_Port_AliasName.Text;
            settingValue.portSetting.LANPort = Tb_Port_Port.Text;
            settingValue.portSetting.LANDHCP = Rb_Port_IPbyDHCP.Checked;
            settingValue.portSetting.LANIPAddress = Tb_Port_IPAddress.Text;
            settingValue.portSetting.LANSubnetMask = Tb_Port_SubnetMask.Text;
            settingValue.portSetting.LANDefaultGateway = Tb_Port_DefaultGateway.Text;
            settingValue.portSetting.LANDNSIP = Tb_Port_DNSIP.Text;
            settingValue.portSetting.LANDNSName = Tb_Port_DNSName.Text;

            settingValue.portSetting.COMBaudrate = Cbo_Port_Baudrate.Text;
            settingValue.portSetting.COMParity = Cbo_Port_Parity.Text;
            settingValue.portSetting.COMDataBits = Cbo_Port_DataBits.Text;
            settingValue.portSetting.COMStopBits = Cbo_Port_StopBits.Text;

            settingValue.portSetting.BTName = Tb_Port_BTName.Text;
            settingValue.portSetting.BTUsePinCode = Chk_Port_BTPinCode.Checked;
            settingValue.portSetting.BTPinCode = Tb_Port_BTPinCode.Text;

            // The 802.1X combo indexes are the values the printer uses, in the order of the
            // Item_Port_* items. Passwords are kept encoded, as Port_Get_Click stores them.
            settingValue.portSetting.XAuthenticationMethod = Cbo_Portx_Auth.SelectedIndex;
            settingValue.portSetting.XTLSVersion = Cbo_Portx_TLS.SelectedIndex;
            settingValue.portSetting.XInnerMethod = Cbo_Portx_Inner.SelectedIndex;
            settingValue.portSetting.XAnonymousIdentity = Txt_Portx_Identity.Text;
            settingValue.portSetting.XUsername = Txt_Portx_UserName.Text;
            settingValue.portSetting.XPassword = CommonUtils.PasswordEncode(Txt_Portx_UserPwd.Text);
            settingValue.portSetting.XCA = Txt_Portx_CA.Text;
            settingValue.portSetting.XUserCert = Txt_Portx_UserCert.Text;
            settingValue.portSetting.XPrivateKey = Txt_Portx_PrivateKey.Text;
            settingValue.portSetting.XPrivateKeyPwd = CommonUtils.PasswordEncode(Txt_Portx_PrivateKeyPwd.Text);
        }

        private void Port_SettingValue2UI()
        {
            SetText(Tb_Port_AliasName, settingValue.portSetting.LANAliasName);
            SetText(Tb_Port_Port, settingValue.portSetting.LANPort);
            // Both buttons are set, since clearing one radio button does not check the other.
            Rb_Port_IPbyDHCP.Checked = settingValue.portSetting.LANDHCP;
            Rb_Port_IPbyStatic.Checked = !settingValue.portSetting.LANDHCP;
            SetText(Tb_Port_IPAddress, settingValue.portSetting.LANIPAddress);
            SetText(Tb_Port_SubnetMask, settingValue.portSetting.LANSubnetMask);
            SetText(Tb_Port_DefaultGateway, settingValue.portSetting.LANDefaultGateway);
            SetText(Tb_Port_DNSIP, settingValue.portSetting.LANDNSIP);
            SetText(Tb_Port_DNSName, settingValue.portSetting.LANDNSName);

            // A value that is not in a list leaves that list with no selection, so Set sends no ^Y.
            Cbo_Port_Baudrate.SelectedIndex = Cbo_Port_Baudrate.FindStringExact(settingValue.portSetting.COMBaudrate ?? "");
            Cbo_Port_Parity.SelectedIndex = Cbo_Port_Parity.FindStringExact(settingValue.portSetting.COMParity ?? "");
            Cbo_Port_DataBits.SelectedIndex = Cbo_Port_DataBits.FindStringExact(settingValue.portSetting.COMDataBits ?? "");
            Cbo_Port_StopBits.SelectedIndex = Cbo_Port_StopBits.FindStringExact(settingValue.portSetting.COMStopBits ?? "");

            SetText(Tb_Port_BTName, settingValue.portSetting.BTName);
            SetCheckBox(Chk_Port_BTPinCode, settingValue.portSetting.BTUsePinCode);
            SetText(Tb_Port_BTPinCode, settingValue.portSetting.BTPinCode);

            // Selecting the method raises Cbo_Portx_Auth_SelectedIndexChanged, which lays out the
            // panels for it.
            SetValue_Combo(Cbo_Portx_Auth, settingValue.portSetting.XAuthenticationMethod);
            SetValue_Combo(Cbo_Portx_TLS, settingValue.portSetting.XTLSVersion);
            SetValue_Combo(Cbo_Portx_Inner, settingValue.portSetting.XInnerMethod);
            SetText(Txt_Portx_Identity, settingValue.portSetting.XAnonymousIdentity);
            SetText(Txt_Portx_UserName, settingValue.portSetting.XUsername);
            SetText(Txt_Portx_UserPwd, CommonUtils.PasswordDecode(settingValue.portSetting.XPassword ?? ""));
            SetText(Txt_Portx_CA, settingValue.portSetting.XCA);
            SetText(Txt_Portx_UserCert, settingValue.portSetting.XUserCert);
            SetText(Txt_Portx_PrivateKey, settingValue.portSetting.XPrivateKey);
            SetText(Txt_Portx_PrivateKeyPwd, CommonUtils.PasswordDecode(settingValue.portSetting.XPrivateKeyPwd ?? ""));
        }

        /// <summary>
        /// Shows the 802.1X panels that a method uses: 0 none, 1 PEAP, 2 TTLS, 3 TLS, the order of
        /// the Item_Port_Auth_* items. PEAP and TTLS log in with a user name and password inside
        /// the tunnel; TLS uses the user certificate and private key instead.
        /// </summary>
        private void SetPnlVisible(int authMethod)
        {
            bool bTunnel = (authMethod == 1 || authMethod == 2);
            bool bTLS = (authMethod == 3);
            SetVisible(Pnl_Portx_TLS, bTunnel || bTLS);
            SetVisible(Pnl_Portx_Inner, bTunnel);
            SetVisible(Pnl_Portx_Identity, bTunnel || bTLS);
            SetVisible(Pnl_Portx_UserName, bTunnel);
            SetVisible(Pnl_Portx_UserPwd, bTunnel);
            SetVisible(Pnl_Portx_CA, bTunnel || bTLS);
            SetVisible(Pnl_Portx_UserCert, bTLS);
            SetVisible(Pnl_Portx_PrivateKey, bTLS);
            SetVisible(Pnl_Portx_PrivateKeyPwd, bTLS);
        }

        private void Cbo_Portx_Auth_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetPnlVisible(Cbo_Portx_Auth.SelectedIndex);
        }

        /// <summary>
        /// The set lines for the keys Port_Get_Click reads, in the same order: the three methods
        /// as numbers, then identity, user name and the two passwords as plain text.
        /// </summary>
        private String Command_802_1X_Config()
        {
            StringBuilder command = new StringBuilder();
            command.Append("~L,METHOD,").Append(settingValue.portSetting.XAuthenticationMethod).Append("\r\n");
            command.Append("~L,TLSVERSION,").Append(settingValue.portSetting.XTLSVersion).Append("\r\n");
            command.Append("~L,INNERMETHOD,").Append(settingValue.portSetting.XInnerMethod).Append("\r\n");
            command.Append("~L,IDENTITY,").Append(settingValue.portSetting.XAnonymousIdentity).Append("\r\n");
            command.Append("~L,USERNAME,").Append(settingValue.portSetting.XUsername).Append("\r\n");
            command.Append("~L,USERPASS,").Append(CommonUtils.PasswordDecode(settingValue.portSetting.XPassword ?? "")).Append("\r\n");
            command.Append("~L,PSKPASSWORD,").Append(CommonUtils.PasswordDecode(settingValue.portSetting.XPrivateKeyPwd ?? ""));
            return command.ToString();
        }

        /// <summary>
        /// Each chosen file goes out as "~L,&lt;KEY&gt;,&lt;byte count&gt;" and CRLF, the raw bytes
        /// and CRLF. Paths that are empty or do not exist are skipped, so nothing chosen gives an
        /// empty array.
        /// </summary>
        private byte[] Command_802_1X_CertiFile()
        {
            String[] keys = new String[] { "CAFILE", "USERCERT", "PRIVATEKEY" };
            String[] paths = new String[] { settingValue.portSetting.XCA, settingValue.portSetting.XUserCert, settingValue.portSetting.XPrivateKey };
            using (MemoryStream stream = new MemoryStream())
            {
                for (int i = 0; i < keys.Length; i++)
                {
                    if (String.IsNullOrEmpty(paths[i]) || !File.Exists(paths[i]))
                        continue;
                    byte[] bufferFile = File.ReadAllBytes(paths[i]);
                    byte[] header = Encoding.ASCII.GetBytes("~L," + keys[i] + "," + bufferFile.Length + "\r\n");
                    stream.Write(header, 0, header.Length);
                    stream.Write(bufferFile, 0, bufferFile.Length);
                    stream.Write(Encoding.ASCII.GetBytes("\r\n"), 0, 2);
                }
                return stream.ToArray();
            }
        }

        /// <summary>
        /// One handler serves the three browse buttons and tells them apart by Name. Cancelling
        /// keeps the old path.
        /// </summary>
        private void Btn_Port_ChoseCA_Click(object sender, EventArgs e)
        {
            OpenFileDialog OpenCaFileDlg = new OpenFileDialog();
            string btnName = ((Button)sender).Name;
            TextBox target;
            if (btnName == "Btn_Portx_CA")
            {
                OpenCaFileDlg.Filter = "PEM File (*.pem)|*.pem|CRT File (*.crt)|*.crt|All File (*.*)|*.*";
                target = Txt_Portx_CA;
            }
            else if (btnName == "Btn_Portx_UserCert")
            {
                OpenCaFileDlg.Filter = "PEM File (*.pem)|*.pem|CRT File (*.crt)|*.crt|All File (*.*)|*.*";
                target = Txt_Portx_UserCert;
            }
            else if (btnName == "Btn_Portx_PrivateKey")
            {
                OpenCaFileDlg.Filter = "PEM File (*.pem)|*.pem|Key File (*.key)|*.key|All File (*.*)|*.*";
                target = Txt_Portx_PrivateKey;
            }
            else
            {
                return;
            }
            if (OpenCaFileDlg.ShowDialog() == DialogResult.OK)
            {
                target.Text = OpenCaFileDlg.FileName;
            }
        }

        private void Btn_Port_Del_Click(object sender, EventArgs e)
        {
            string btnName = ((Button)sender).Name;
            if (btnName == "Btn_Portx_CA_Del")
            {
                Txt_Portx_CA.Clear();
            }
            else if (btnName == "Btn_Portx_UserCert_Del")
            {
                Txt_Portx_UserCert.Clear();
            }
            else if (btnName == "Btn_Portx_PrivateKey_Del")
            {
                Txt_Portx_PrivateKey.Clear();
            }
        }
        #endregion

        #region Wifi Setting

        private void InitialWifiSettingValue()
        {
            // A new connection may have another module, so nothing of the last one is kept.
            WifiModule = WifiModuleType.NotSupported;
            m_bNewWiFiCmd = false;
            SetText(Tb_Wifi_WiFiModuleType, "");
            Cbo_Wifi_OperatingType.Items.Clear();
            Grid_Wifi_APList.Rows.Clear();
        }

        /// <summary>
        /// True when the text is a whole number, such as "00" or "-60"; false for "", null and
        /// words like "Ad-hoc".
        /// </summary>
        public bool isNumber(string text)
        {
            int value;
            return !String.IsNullOrEmpty(text) && Int32.TryParse(text.Trim(), out value);
        }

        /// <summary>
        /// Asks the printer for its Wi-Fi module. The reply is the module name, or nothing when no
        /// module is fitted. AXM, esp32 and Qbit take their address as ^WI, the others as ^NS.
        /// Touches no control, so a worker thread may call it.
        /// </summary>
        public bool Check_WiFi_ModuleType()
        {
            String result = sendCmdAndGetResult("^NW,WGETMODULE", 3, true).Trim();
            switch (result.ToUpper())
            {
                case "KS": WifiModule = WifiModuleType.KS; break;
                case "GS": WifiModule = WifiModuleType.GS; break;
                case "AXM": WifiModule = WifiModuleType.AXM; break;
                case "ESP32": WifiModule = WifiModuleType.esp32; break;
                case "QBIT": WifiModule = WifiModuleType.Qbit; break;
                default: WifiModule = WifiModuleType.NotSupported; break;
            }
            m_bNewWiFiCmd = (WifiModule == WifiModuleType.AXM || WifiModule == WifiModuleType.esp32 || WifiModule == WifiModuleType.Qbit);
            return WifiModule != WifiModuleType.NotSupported;
        }

        /// <summary>
        /// Shows the module and the operating mode (0 Station, 1 AP, 2 Ad-Hoc) on the Wi-Fi tab,
        /// through the invoking helpers so a worker thread may call it.
        /// </summary>
        public void Wifi_SettingValue2UI()
        {
            SetText(Tb_Wifi_WiFiModuleType, WifiModule == WifiModuleType.NotSupported ? "Not supported" : WifiModule.ToString());
            SetCombo_ItemAdd(Cbo_Wifi_OperatingType);
            ComboItemPro mode = Item_Wifi_Type_StationMode;
            if (settingValue.wifiSetting.OperatingMode == 1)
                mode = Item_Wifi_Type_APMode;
            else if (settingValue.wifiSetting.OperatingMode == 2)
                mode = Item_Wifi_Type_AdHoc;
            SetCombo_SelectedItem(Cbo_Wifi_OperatingType, mode);
        }

        private void Btn_Wifi_Refresh_Click(object sender, EventArgs e)
        {
            SetEnable(this, false);
            // Nothing changes on screen when the printer is not ready.
            if (sendStatusCheckBeforeCmd(3))
            {
                Grid_Wifi_APList.Rows.Clear();
                bool bModule = Check_WiFi_ModuleType();
                if (bModule)
                {
                    String result = sendCmdAndGetResult("^NW,WGETTYPE", 3, true).Trim();
                    if (isNumber(result))
                        settingValue.wifiSetting.OperatingMode = Int32.Parse(result);
                    else
                        settingValue.wifiSetting.OperatingMode = (result == "Ad-hoc") ? 2 : 0;
                }
                else
                {
                    Cbo_Wifi_OperatingType.Items.Clear();
                }
                Wifi_SettingValue2UI();
                SetEnable(panel1, bModule);
                SetEnable(Btn_Wifi_SearchAP, bModule);
            }
            SetEnable(this, true);
        }

        /// <summary>
        /// The scan reply is one line of records split by '|'. Each record holds fixed-width,
        /// space-padded fields: type, security, MAC and RSSI, then the SSID as the rest. The
        /// records are numbered from 1 in reply order, the number ConnectAP sends back.
        /// </summary>
        private void Btn_Wifi_SearchAP_Click(object sender, EventArgs e)
        {
            SetEnable(this, false);
            Grid_Wifi_APList.Rows.Clear();
            if (sendStatusCheckBeforeCmd(3))
            {
                String result = sendCmdAndGetResult("^NW,WGETSCAN", 5, true).Trim(new char[] { '\r', '\n' });
                int macStart = TYPE_LENGTH + SECURITY_LENGTH;
                int ssidStart = macStart + MAC_LENGTH + RSSI_LENGTH;
                int number = 0;
                foreach (String record in result.Split(new char[] { '|' }))
                {
                    if (record.Length < ssidStart)
                        continue;
                    String security = record.Substring(TYPE_LENGTH, SECURITY_LENGTH).Trim();
                    String mac = record.Substring(macStart, MAC_LENGTH).Trim();
                    String rssi = record.Substring(macStart + MAC_LENGTH, RSSI_LENGTH).Trim();
                    String ssid = record.Substring(ssidStart).Trim();
                    number++;
                    UpdateAPGrid(Grid_Wifi_APList, new String[] { number.ToString(), ssid, security, mac, rssi });
                }
            }
            SetEnable(this, true);
        }

        /// <summary>
        /// Adds one access point row: number, SSID, security, MAC and the signal image. RSSI -90
        /// dBm or weaker takes the first image and -30 dBm or stronger the last.
        /// </summary>
        private void UpdateAPGrid(DataGridView mGrid, String[] dataArray)
        {
            try
            {
                if (InvokeRequired)
                {
                    UpdateAPGrid_CallBack updateAPGrid = UpdateAPGrid;
                    Invoke(updateAPGrid, new object[] { mGrid, dataArray });
                }
                else
                {
                    Image signal = null;
                    int count = imageList_Wifi_SignalStrength.Images.Count;
                    int rssi;
                    if (count > 0 && Int32.TryParse(dataArray[4], out rssi))
                        signal = imageList_Wifi_SignalStrength.Images[Math.Max(0, Math.Min(count - 1, (rssi + 90) * count / 60))];
                    mGrid.Rows.Add(dataArray[0], dataArray[1], dataArray[2], dataArray[3], signal);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        private void Grid_APList_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A click on the header row has index -1.
            if (e.RowIndex < 0)
                return;
            DataGridViewRow row = Grid_Wifi_APList.Rows[e.RowIndex];
            using (ConnectAP connectAP = new ConnectAP(this, new String[] {
                Convert.ToString(row.Cells[Col_Wifi_No.Index].Value),
                Convert.ToString(row.Cells[Col_Wifi_SSID.Index].Value),
                Convert.ToString(row.Cells[Col_Wifi_Security.Index].Value) }))
            {
                connectAP.ShowDialog();
            }
        }

        private void Btn_Wifi_Advanced_Click(object sender, EventArgs e)
        {
            using (WifiAdvancedSetting wifiAdvancedSetting = new WifiAdvancedSetting(this))
            {
                wifiAdvancedSetting.ShowDialog();
            }
        }

        /// <summary>
        /// Sends the chosen mode with the code the advanced dialog uses (0 Station, 1 AP, 2
        /// Ad-Hoc) and offers the same restart.
        /// </summary>
        private void Btn_Wifi_ActiveOperatingSetToPrinter_Click(object sender, EventArgs e)
        {
            ComboItemPro item = Cbo_Wifi_OperatingType.SelectedItem as ComboItemPro;
            if (item == null || !sendStatusCheckBeforeCmd(3))
                return;
            int mode = 0;
            if (item == Item_Wifi_Type_APMode)
                mode = 1;
            else if (item == Item_Wifi_Type_AdHoc)
                mode = 2;
            sendCmdWithoutResult("^NW,WSETTYPE," + mode);
            settingValue.wifiSetting.OperatingMode = mode;
            if (CommonUtils.ShowPopupMessage(ShowMessage.RestartToApplyMessage,
                "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
            {
                sendCmdWithoutResult("~Z");
                bPrinterConnected = false;
            }
        }
        #endregion

        #region Download tree

        /// <summary>
        /// Names of the download tree's category nodes, as ConfigPage.resx gives them. Mono's
        /// TreeNode deserializer drops them, and every lookup is keyed by Name, so SetLanguageText
        /// names each node it loads from the resources with these.
        /// </summary>
        private static readonly string[] DownloadRootNames = { "Node_LBL", "Node_IMG", "Node_FONT", "Node_DBF", "Node_TXT", "Node_Memory" };

        private void InitialDownloadValue()
        {
            Hash_FileType.Clear();
            Hash_FileName.Clear();
            Hash_FileSize.Clear();
            foreach (TreeNode tempNode in TreeView_Download_FileList.Nodes)
            {
                NodeCheck(tempNode, false);
                NodeClear(tempNode);
            }
            // Both caches start as copies of the empty category nodes, so switching the view never
            // leaves the tree without them.
            CopyTreeView(TreeView_Download_FileList, tempPrinterTreeView);
            CopyTreeView(TreeView_Download_FileList, tempUSBTreeView);
            Rb_Download_PrinterFile.Checked = true;
            Btn_Download_Delete.Enabled = bPrinterConnected;
            Btn_Download_DeleteAll.Enabled = bPrinterConnected;
            TreeView_Refresh(TreeView_Download_FileList);
        }

        /// <summary>
        /// Replaces target's nodes with deep copies of source's. Clone keeps Name, Text, Tag,
        /// ImageIndex, SelectedImageIndex, Checked and the children; the Name is the key into the
        /// Hash_File* tables.
        /// </summary>
        private void CopyTreeView(TreeViewPro source, TreeViewPro target)
        {
            target.BeginUpdate();
            target.Nodes.Clear();
            foreach (TreeNode node in source.Nodes)
            {
                target.Nodes.Add((TreeNode)node.Clone());
            }
            target.EndUpdate();
        }

        public void NodeAdd(TreeNodeCollection mTreeNodeCollection, TreeNode mTreeNode)
        {
            try
            {
                if (InvokeRequired)
                {
                    NodeAdd_CallBack nodeAdd_CallBack = NodeAdd;
                    Invoke(nodeAdd_CallBack, new object[] { mTreeNodeCollection, mTreeNode });
                }
                else
                {
                    mTreeNodeCollection.Add(mTreeNode);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        public void NodeClear(TreeNode mTreeNode)
        {
            try
            {
                if (InvokeRequired)
                {
                    NodeClear_CallBack nodeClear_CallBack = NodeClear;
                    Invoke(nodeClear_CallBack, new object[] { mTreeNode });
                }
                else
                {
                    mTreeNode.Nodes.Clear();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        public void NodeCheck(TreeNode mTreeNode, bool check)
        {
            try
            {
                if (InvokeRequired)
                {
                    NodeCheck_CallBack nodeCheck_CallBack = NodeCheck;
                    Invoke(nodeCheck_CallBack, new object[] { mTreeNode, check });
                }
                else
                {
                    mTreeNode.Checked = check;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
        #endregion
    }
}
