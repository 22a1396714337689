/*
 * Reads the printer's Wi-Fi module settings over the ConfigPage command channel, shows them on
 * three tabs, and writes edited values back. When the form is shown it clicks Get. Get checks the
 * module type and readiness, sends batches of ^NW queries, stores the parsed replies in
 * configPage.settingValue.wifiSetting, then copies that object into the controls and saves it to
 * file. Changing the operating mode, security or EAP method refills the combo lists and turns
 * panels on or off for the current WifiModule, and those Enabled states decide which commands Set
 * builds. Set copies the controls back into wifiSetting, sends the basic, security and other
 * groups in that order, streams any certificate files, saves, and after confirmation sends a final
 * command and closes with the printer marked disconnected.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Resources;
using QLabelSDK.Component;

namespace GoTool_2
{
    public partial class WifiAdvancedSetting : Form
    {
        /// <summary>
        /// Owner page that supplies the connection, the module type, the shared settingValue object
        /// and helpers such as SetText and SetValue_Combo. Every read and write in this form goes
        /// through it.
        /// </summary>
        ConfigPage configPage;
        /// <summary>
        /// Result flag set by the fetch sequence. Both Btn_Get_Click and backgroundWorker1_DoWork
        /// clear it first and set it only after the whole chain of checks and queries has passed.
        /// </summary>
        bool success;
        /// <summary>
        /// Static, so every instance shares it, and each new form replaces it with a manager built
        /// for this form type.
        /// </summary>
        public static ResourceManager rm;
        /// <summary>
        /// Created with the form. backgroundWorker1_RunWorkerCompleted closes it.
        /// </summary>
        private Loading loading = new Loading();
        /// <summary>
        /// Builds the controls, then narrows the operating-mode list and the SSID length to what
        /// the detected WifiModule accepts. After construction the tabs and Set stay disabled until
        /// a successful Get, unless there is no settingValue to read into.
        /// </summary>
        public WifiAdvancedSetting(ConfigPage c)
        {
            InitializeComponent();

            configPage = c;
            rm = new ResourceManager(typeof(WifiAdvancedSetting));
            // Locks editing so nothing can be changed or sent before the module's current values
            // have been loaded.
            TabC_Wifi.Enabled = false;
            // Going from unchecked to checked raises CheckedChanged, so
            // Rb_Wifi_IPby_CheckedChanged runs here and disables the static IP table from the
            // start.
            Rb_Wifi_IPbyDHCP.Checked = true;
            Btn_Wifi_Set.Enabled = false;

            // Each module type gets its own operating-mode items and SSID limit: KS 32, GS 15, AXM
            // 31, esp32 32, Qbit 15. Items.Clear drops the three designer items first, so only the
            // listed modes can be chosen.
            switch (configPage.WifiModule)
            {
                case WifiModuleType.KS:
                    // KS offers Station plus exactly one extra mode. The extra mode depends on the
                    // printer version.
                    Cbo_Wifi_Type.Items.Clear();
                    Cbo_Wifi_Type.Items.Add(Item_Wifi_Type_StationMode);
                    // With printerVersion 5 the second entry is AP mode. With any other version it
                    // is Ad-hoc.
                    if (ConfigPage.printerVersion == 5)
                    {
                        Cbo_Wifi_Type.Items.Add(Item_Wifi_Type_APMode);
                    }
                    else
                    {
                        Cbo_Wifi_Type.Items.Add(Item_Wifi_Type_AdHoc);
                    }
                    // MaxLength only limits what the user types, not text assigned in code, so any
                    // existing text longer than the limit is cut explicitly. For example, a
                    // 40-character SSID becomes its first 32 characters.
                    Tb_Wifi_SSID.MaxLength = 32;
                    if (Tb_Wifi_SSID.Text.Length > 32)
                    {
                        Tb_Wifi_SSID.Text = Tb_Wifi_SSID.Text.Substring(0, 32);
                    }
                    break;
                // GS gets Station mode only, which is why Cbo_Wifi_Type_SelectedIndexChanged has
                // no AP branch for GS.
                case WifiModuleType.GS:
                    Cbo_Wifi_Type.Items.Clear();
                    Cbo_Wifi_Type.Items.Add(Item_Wifi_Type_StationMode);
                    Tb_Wifi_SSID.MaxLength = 15;
                    if (Tb_Wifi_SSID.Text.Length > 15)
                    {
                        Tb_Wifi_SSID.Text = Tb_Wifi_SSID.Text.Substring(0, 15);
                    }
                    break;
                // AXM allows Station and AP, and SSIDs of at most 31 characters.
                case WifiModuleType.AXM:
                    Cbo_Wifi_Type.Items.Clear();
                    Cbo_Wifi_Type.Items.Add(Item_Wifi_Type_StationMode);
                    Cbo_Wifi_Type.Items.Add(Item_Wifi_Type_APMode);
                    Tb_Wifi_SSID.MaxLength = 31;
                    if (Tb_Wifi_SSID.Text.Length > 31)
                    {
                        Tb_Wifi_SSID.Text = Tb_Wifi_SSID.Text.Substring(0, 31);
                    }
                    break;
                // esp32 has the same mode list as AXM but allows a 32-character SSID.
                case WifiModuleType.esp32:
                    Cbo_Wifi_Type.Items.Clear();
                    Cbo_Wifi_Type.Items.Add(Item_Wifi_Type_StationMode);
                    Cbo_Wifi_Type.Items.Add(Item_Wifi_Type_APMode);
                    Tb_Wifi_SSID.MaxLength = 32;
                    if (Tb_Wifi_SSID.Text.Length > 32)
                    {
                        Tb_Wifi_SSID.Text = Tb_Wifi_SSID.Text.Substring(0, 32);
                    }
                    break;
                // Qbit offers Station and AP with the shorter 15-character SSID limit used for GS.
                case WifiModuleType.Qbit:
                    Cbo_Wifi_Type.Items.Clear();
                    Cbo_Wifi_Type.Items.Add(Item_Wifi_Type_StationMode);
                    Cbo_Wifi_Type.Items.Add(Item_Wifi_Type_APMode);
                    Tb_Wifi_SSID.MaxLength = 15;
                    if (Tb_Wifi_SSID.Text.Length > 15)
                    {
                        Tb_Wifi_SSID.Text = Tb_Wifi_SSID.Text.Substring(0, 15);
                    }
                    break;
                // For None, the designer's three type items and the default SSID length stay in
                // place.
                case WifiModuleType.None:
                    break;
                
            }

            // Pressing and releasing the mouse on each password box calls the ConfigPage handlers.
            // The designer masks these boxes with UseSystemPasswordChar, and these handlers are
            // the only mouse hooks on them.
            Tb_Wifi_PSK.MouseDown += new MouseEventHandler(configPage.ShowPassword_MouseDown);
            Tb_Wifi_PSK.MouseUp += new MouseEventHandler(configPage.ShowPassword_MouseUp);

            Tb_Wifi_EAPPassword.MouseDown += new MouseEventHandler(configPage.ShowPassword_MouseDown);
            Tb_Wifi_EAPPassword.MouseUp += new MouseEventHandler(configPage.ShowPassword_MouseUp);

            Tb_Wifi_EAPPrivateKeyPassword.MouseDown += new MouseEventHandler(configPage.ShowPassword_MouseDown);
            Tb_Wifi_EAPPrivateKeyPassword.MouseUp += new MouseEventHandler(configPage.ShowPassword_MouseUp);

            // With no settingValue there is nothing to read into, so Get is disabled and the tabs
            // are unlocked for editing right away.
            if (configPage.settingValue == null)
            {
                Btn_Wifi_Get.Enabled = false;
                TabC_Wifi.Enabled = true;
            }
        }

        /// <summary>
        /// Starts the fetch as soon as the form appears. PerformClick raises Click only when the
        /// button can be selected, so when the constructor has disabled Get nothing is fetched.
        /// </summary>
        private void WifiAdvancedSetting_Shown(object sender, EventArgs e)
        {
            Btn_Wifi_Get.PerformClick();
        }

        /// <summary>
        /// Runs the full send. Only after every group has been sent does it save the settings and
        /// ask whether to restart. If the user cancels, the values stay sent and saved and the form
        /// stays open.
        /// </summary>
        private void Btn_Set_Click(object sender, EventArgs e)
        {
            if (Wifi_Set_Click())
            {
                SaveWifiSettingToFile();
                if (CommonUtils.ShowPopupMessage(ShowMessage.RestartToApplyMessage,
                    "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
                {
                    // Sent only after the user confirms the restart prompt. The form then closes
                    // with DialogResult.OK and clears bPrinterConnected, so the caller treats the
                    // link as gone.
                    configPage.sendCmdWithoutResult("~Z");
                    DialogResult = DialogResult.OK;
                    configPage.bPrinterConnected = false;
                    this.Close();
                }
            }
        }

        /// <summary>
        /// Returns false when the module is not ready or when any group fails. The groups are sent
        /// in order, so if Security fails, the Basic commands have already gone out and Others is
        /// never sent.
        /// </summary>
        private bool Wifi_Set_Click()
        {
            if (Check_WiFi_ModuleReady())
            {
                // For GS modules this command is sent before any setting. A matching WPARSESUSPEND
                // command follows after all three groups succeed.
                if (configPage.WifiModule == WifiModuleType.GS)
                {
                    configPage.sendCmdWithoutResult("^NW,WREBOOTB4SETTING");
                }

                // The group order matters. Wifi_Set_Basic copies the controls into wifiSetting
                // before it builds its command, and each failure shows the caption of the tab
                // whose group failed.
                if (!Wifi_Set_Basic())
                {
                    CommonUtils.ShowPopupMessage(ShowMessage.SendDataErrorMessage, Tab_Wifi_Basic.Text,
                        MessageBoxButtons.OK, MessageBoxIcon.None);
                    return false;
                }
                if (!Wifi_Set_Security())
                {
                    CommonUtils.ShowPopupMessage(ShowMessage.SendDataErrorMessage, Tab_Wifi_Security.Text,
                        MessageBoxButtons.OK, MessageBoxIcon.None);
                    return false;
                }
                if (!Wifi_Set_Others())
                {
                    CommonUtils.ShowPopupMessage(ShowMessage.SendDataErrorMessage, Tab_Wifi_Others.Text,
                        MessageBoxButtons.OK, MessageBoxIcon.None);
                    return false;
                }

                // This is reached only when all three groups returned true. An earlier failure
                // returns without sending this GS closing command.
                if (configPage.WifiModule == WifiModuleType.GS)
                {
                    configPage.sendCmdWithoutResult("^NW,WPARSESUSPEND,2000");
                }
            }
            else
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes the shared wifiSetting by calling its SaveToFile. It is called after a successful
        /// Get and after a successful Set, so the file follows the last values exchanged with the
        /// module.
        /// </summary>
        public void SaveWifiSettingToFile()
        {
            configPage.settingValue.wifiSetting.SaveToFile();
        }

        /// <summary>
        /// Fetches and displays the module's settings. The whole form is disabled during the
        /// exchange and re-enabled afterwards. Success unlocks the tabs and Set; failure locks
        /// both, so stale or partial values cannot be sent back.
        /// </summary>
        private void Btn_Get_Click(object sender, EventArgs e)
        {
            configPage.SetEnable(this, false);
            success = false;
            // Each step runs only if the previous one passed: module type check, readiness poll,
            // then the batched queries. configPage.Wifi_SettingValue2UI is called only when all of
            // them pass.
            if (configPage.Check_WiFi_ModuleType())
            {
                if (Check_WiFi_ModuleReady())
                {
                    if (Wifi_Get_ModuleSetting())
                    {
                        configPage.Wifi_SettingValue2UI();
                        success = true;
                    }
                }
            }

            if (success)
            {
                // Runs before the tabs are filled so that panel Enabled states match the module.
                // The SelectedItem assignments below can raise the combo events that run it again.
                SetUIAccordingToModule();
                // Basic must come before Security. Setting Cbo_Wifi_Type raises
                // Cbo_Wifi_Type_SelectedIndexChanged, which clears and refills the security,
                // authentication, PSK encryption and EAP lists. If security were filled first, its
                // selection would be wiped by that refill.
                Wifi_Basic_SettingValue2UI();
                Wifi_Security_SettingValue2UI();
                Wifi_Others_SettingValue2UI();
                // Saves right after loading, so the file matches what the module reported even if
                // the user never presses Set.
                SaveWifiSettingToFile();
                TabC_Wifi.Enabled = true;
                Btn_Wifi_Set.Enabled = true;
            }
            else
            {
                // On failure the tabs and Set stay locked. Values already written into wifiSetting
                // by a partial read are neither shown nor saved.
                TabC_Wifi.Enabled = false;
                Btn_Wifi_Set.Enabled = false;
            }
            // The form is re-enabled only on this path. An exception from the query chain leaves
            // this method before reaching it.
            configPage.SetEnable(this, true);
        }

        /// <summary>
        /// Asks the module for its status. Only a numeric reply other than "00" counts as not
        /// ready. Any reply that isNumber does not accept, and an empty reply, counts as ready. Any
        /// exception is shown to the user and treated as not ready.
        /// </summary>
        bool Check_WiFi_ModuleReady()
        {
            try
            {
                // The reply is trimmed before any test, so surrounding line breaks do not stop
                // "00" from matching.
                string result = configPage.sendCmdAndGetResult("^NW,WGETSTATUS", 3, true).Trim(); //00: Ready
                if (configPage.isNumber(result))
                {
                    // For example, a reply of "01" returns false, while "00" and "" both fall
                    // through to true.
                    if (result != "00" && result != "") //module not ready
                        return false;
                }
            }
            catch (Exception e)
            {
                // The exception message is shown before returning false, so callers such as
                // Wifi_Set_Click and Btn_Get_Click show no message of their own for this case.
                MessageBox.Show(e.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Queries the module in several batches and writes every value into
        /// configPage.settingValue.wifiSetting. Each batch joins commands with CRLF and splits the
        /// reply on CRLF, so reply line i belongs to the i-th command sent. Some fields fall back
        /// to defaults when blank. Parse failures outside the local try blocks leave the method as
        /// exceptions, so the caller's success flag stays false.
        /// </summary>
        bool Wifi_Get_ModuleSetting()
        {
            string result;
            string[] resultTemp;

            // Active, OperatingMode
            result = configPage.sendCmdAndGetResult("^NW,WGETMAE\r\n^NW,WGETTYPE", 3, true);
            // StringSplitOptions.None keeps empty lines, so a blank answer still takes its slot
            // and later indexes keep lining up with the commands.
            resultTemp = result.Split(new string[] { "\r\n" }, StringSplitOptions.None);
            // int.Parse has no fallback here. A blank or non-numeric first line throws out of the
            // method.
            configPage.settingValue.wifiSetting.Active = int.Parse(resultTemp[0].Trim());
            // Some modules answer the type query with text instead of a number. "Ad-hoc" becomes 1
            // and any other text becomes 0. Wifi_Basic_SettingValue2UI shows 1 as AP mode and 2 as
            // Ad-hoc.
            if (!configPage.isNumber(resultTemp[1]))
            {
                if (resultTemp[1] == "Ad-hoc")
                {
                    resultTemp[1] = "1";
                }
                else
                {
                    resultTemp[1] = "0";
                }
            }
            configPage.settingValue.wifiSetting.OperatingMode = int.Parse(resultTemp[1].Trim());

            // SSID
            result = configPage.sendCmdAndGetResult("^NW,WGETSSID", 3, true);
            // Only CR and LF are trimmed, so leading or trailing spaces in the SSID are kept.
            configPage.settingValue.wifiSetting.SSID = result.Trim(new char[] { '\r', '\n' });

            // AliasName, DHCP/IP/SubnetMask/DefaultGateway, Port
            StringBuilder command = new StringBuilder("^XSET,ALIAS\r\n");
            // m_bNewWiFiCmd selects ^WI or ^NS for the network query. Wifi_Set_Basic makes the
            // same choice for the write, so both directions use one command family.
            if (configPage.m_bNewWiFiCmd)
                command.Append("^WI");
            else
                command.Append("^NS");

            result = configPage.sendCmdAndGetResult(command.ToString(), 3, true);
            resultTemp = result.Split(new string[] { "\r\n" }, StringSplitOptions.None);
            // Alias replies are cut to 16 characters before the line breaks are trimmed.
            if (resultTemp[0].Length > 16)
            {
                resultTemp[0] = resultTemp[0].Substring(0, 16);
            }
            configPage.settingValue.wifiSetting.AliasName = resultTemp[0].Trim(new char[] { '\r', '\n' });
            // The network line is comma-separated: mode flag, IP, mask, gateway, four further
            // fields, then the port at index 8. For example, "D,ip,mask,gw,,,,,9100" gives DHCP
            // true and Port 9100.
            string[] temp = resultTemp[1].Split(new char[] { ',' });


            // A line with fewer than nine fields or a non-numeric port throws inside this block.
            // The message is shown, and the fields assigned before the failure keep their new
            // values.
            try
            {
                // Only an exact "D" means DHCP. Any other first field, including "P", means a
                // static address.
                if (temp[0] == "D")
                {
                    configPage.settingValue.wifiSetting.DHCP = true;
                }
                else
                {
                    configPage.settingValue.wifiSetting.DHCP = false;

                }
                configPage.settingValue.wifiSetting.IP = temp[1];
                configPage.settingValue.wifiSetting.SubnetMask = temp[2];
                configPage.settingValue.wifiSetting.DefaultGateway = temp[3];
                configPage.settingValue.wifiSetting.Port = int.Parse(temp[8]);
            }
            catch (Exception se)
            {
                // This catch does not stop the method, so the security and other queries still run
                // and the method can still return true.
                MessageBox.Show(se.Message);
            }

            // Security, Authentication, DefaultKey, WepKeybits1, WepKey1, WepInputType1...
            // PSKEncryption, PSK, EAPMethod, EAPAccount, EAPPassword, PrivateKeyPassword, ReInterval
            command = new StringBuilder("^NW,WGETSY\r\n^NW,WGETWEPAUTH\r\n^NW,WGETWEPDK\r\n");
            command.Append("^NW,WGETWEPK,1\r\n^NW,WGETWEPK,2\r\n^NW,WGETWEPK,3\r\n^NW,WGETWEPK,4\r\n");
            command.Append("^NW,WGETPSKEM\r\n^NW,WGETPSKY\r\n^NW,WGETEAPM\r\n^NW,WGETACCOUNT\r\n^NW,WGETPSKPASSWORD\r\n^NW,WGETRI\r\n");
            
            // Indexes up to 12 are read without checking the reply length. A reply with fewer
            // lines throws IndexOutOfRangeException out of this method.
            result = configPage.sendCmdAndGetResult(command.ToString(), 3, true);
            resultTemp = result.Split(new string[] { "\r\n" }, StringSplitOptions.None);
            int security;
            // TryParse leaves security at 0 on failure, so an unreadable reply shows as no
            // security.
            int.TryParse(resultTemp[0], out security);

            // Wifi_Set_Security sends MIX as 4, the same code as WPA2. For esp32 and AXM a 4 read
            // back is turned into 8 so the combo shows MIX. For other modules a 4 stays WPA2.
            if (configPage.WifiModule == WifiModuleType.esp32 || configPage.WifiModule == WifiModuleType.AXM)
            {
                if (security == 4)
                {
                    security = 8;
                }
            }
            // Code 2 and any unknown value fall to the default and show as None.
            switch (security)
            {
                case 0: configPage.settingValue.wifiSetting.Security = Item_Wifi_Security_None; break;
                case 1: configPage.settingValue.wifiSetting.Security = Item_Wifi_Security_WEP; break;
                case 3: configPage.settingValue.wifiSetting.Security = Item_Wifi_Security_WPA; break;
                case 4: configPage.settingValue.wifiSetting.Security = Item_Wifi_Security_WPA2; break;
                case 5: configPage.settingValue.wifiSetting.Security = Item_Wifi_Security_WPAx; break;
                case 6: configPage.settingValue.wifiSetting.Security = Item_Wifi_Security_WPA2x; break;
                case 7: configPage.settingValue.wifiSetting.Security = Item_Wifi_Security_WEPx; break;
                case 8: configPage.settingValue.wifiSetting.Security = Item_Wifi_Security_MIX; break;
                default: configPage.settingValue.wifiSetting.Security = Item_Wifi_Security_None; break;
            }

            int authentication;
            int.TryParse(resultTemp[1], out authentication);
            // This switch has no default case. A value outside 0 to 2 leaves the previous
            // Authentication item in place.
            switch (authentication)
            {
                case 0: configPage.settingValue.wifiSetting.Authentication = Item_Wifi_Authentication_Open; break;
                case 1: configPage.settingValue.wifiSetting.Authentication = Item_Wifi_Authentication_Shared; break;
                case 2: configPage.settingValue.wifiSetting.Authentication = Item_Wifi_Authentication_Auto; break;
            }
            try
            {
                // The module counts keys from 1 and the combo from 0. A reply of "3" is stored as
                // 2. A non-numeric reply becomes -1, which leaves no key selected.
                // Wifi_Set_Security adds 1 back when sending.
                resultTemp[2] = (int.Parse(resultTemp[2]) - 1).ToString();
            }
            catch (Exception)
            {
                resultTemp[2] = "-1";
            }
            configPage.settingValue.wifiSetting.DefaultKey = int.Parse(resultTemp[2].Trim());

            // Key size and input type are guessed from the key length alone. SetWepKeyCboIdx shows
            // how each length maps to the combo indexes.
            SetWepKeyCboIdx(out configPage.settingValue.wifiSetting.WepKeybits1,
                out configPage.settingValue.wifiSetting.WepInputType1, resultTemp[3].Trim(new char[] { '\r', '\n' }));
            // Keys are stored encoded with PasswordEncode. Wifi_Security_SettingValue2UI decodes
            // them before putting them into the text boxes.
            configPage.settingValue.wifiSetting.WepKey1 = CommonUtils.PasswordEncode(resultTemp[3].Trim(new char[] { '\r', '\n' }));
            SetWepKeyCboIdx(out configPage.settingValue.wifiSetting.WepKeybits2,
                out configPage.settingValue.wifiSetting.WepInputType2, resultTemp[4].Trim(new char[] { '\r', '\n' }));
            configPage.settingValue.wifiSetting.WepKey2 = CommonUtils.PasswordEncode(resultTemp[4].Trim(new char[] { '\r', '\n' }));
            SetWepKeyCboIdx(out configPage.settingValue.wifiSetting.WepKeybits3,
                out configPage.settingValue.wifiSetting.WepInputType3, resultTemp[5].Trim(new char[] { '\r', '\n' }));
            configPage.settingValue.wifiSetting.WepKey3 = CommonUtils.PasswordEncode(resultTemp[5].Trim(new char[] { '\r', '\n' }));
            SetWepKeyCboIdx(out configPage.settingValue.wifiSetting.WepKeybits4,
                out configPage.settingValue.wifiSetting.WepInputType4, resultTemp[6].Trim(new char[] { '\r', '\n' }));
            configPage.settingValue.wifiSetting.WepKey4 = CommonUtils.PasswordEncode(resultTemp[6].Trim(new char[] { '\r', '\n' }));

            // Blank becomes -1, which matches no case below, so the previous PSKEncryption item is
            // kept.
            if (resultTemp[7].Trim() == "")
            {
                resultTemp[7] = "-1";
            }
            int encryption; int.TryParse(resultTemp[7], out encryption);
            switch (encryption)
            {
                case 0: configPage.settingValue.wifiSetting.PSKEncryption = Item_Wifi_PSKEncryption_TKIP; break;
                case 1: configPage.settingValue.wifiSetting.PSKEncryption = Item_Wifi_PSKEncryption_AES; break;
                case 2: configPage.settingValue.wifiSetting.PSKEncryption = Item_Wifi_PSKEncryption_Auto; break;
            }

            // The PSK is stored as plain text, unlike the WEP keys and passwords, and
            // Wifi_Security_SettingValue2UI puts it into the box without decoding.
            configPage.settingValue.wifiSetting.PSK = resultTemp[8].Trim(new char[] { '\r', '\n' });
            if (resultTemp[9].Trim() == "")
            {
                resultTemp[9] = "-1";
            }

            // A blank reply is first mapped to -1. Both -1 and 0 select Disable. Values above 4
            // leave the previous item.
            int EAPMethod; int.TryParse(resultTemp[9], out EAPMethod);
            switch (EAPMethod)
            {
                case 0:
                case -1: configPage.settingValue.wifiSetting.EAPMethod = Item_Wifi_EAPMethod_Disable; break;
                case 1: configPage.settingValue.wifiSetting.EAPMethod = Item_Wifi_EAPMethod_TLS; break;
                case 2: configPage.settingValue.wifiSetting.EAPMethod = Item_Wifi_EAPMethod_PEAP; break;
                case 3: configPage.settingValue.wifiSetting.EAPMethod = Item_Wifi_EAPMethod_MSCHAPv2; break;
                case 4: configPage.settingValue.wifiSetting.EAPMethod = Item_Wifi_EAPMethod_TTLS; break;
            }
            // The account line has the form "account,password". Only the first two comma fields
            // are used, so a password that itself contains a comma is cut at that comma.
            temp = resultTemp[10].Trim(new char[] { '\r', '\n' }).Split(new char[] { ',' });
            if (temp.Length != 0)
            {
                configPage.settingValue.wifiSetting.EAPAccount = temp[0];
            }
            else 
            {
                configPage.settingValue.wifiSetting.EAPAccount = "";
            }
            // Without a second field the password is cleared rather than kept from before.
            if (temp.Length > 1)
            {
                temp[1] = temp[1].Replace("\r", "");
                temp[1] = temp[1].Replace("\n", "");
                configPage.settingValue.wifiSetting.EAPPassword = CommonUtils.PasswordEncode(temp[1]);
            }
            else
            {
                configPage.settingValue.wifiSetting.EAPPassword = "";
            }
            // Unlike the other lines, this one is encoded without trimming.
            configPage.settingValue.wifiSetting.PrivateKeyPassword = CommonUtils.PasswordEncode(resultTemp[11]);
            try
            {
                // A blank interval becomes 2, the minimum of Num_Wifi_ReInterval. Any other
                // unparsable value also falls back to 2 in the catch.
                if (resultTemp[12].Trim() == "")
                {
                    resultTemp[12] = "2";
                }
                configPage.settingValue.wifiSetting.ReInterval = int.Parse(resultTemp[12].Trim());
            }
            catch
            {
                configPage.settingValue.wifiSetting.ReInterval = 2;
            }

            // RoamingThreshold, CountryCode
            command = new StringBuilder("^NW,WGETRT\r\n");
            // The roaming threshold is queried in its own round trip, separate from the security
            // batch.
            result = configPage.sendCmdAndGetResult(command.ToString(), 3, true);
            resultTemp = result.Split(new string[] { "\r\n" }, StringSplitOptions.None);
            // There is no fallback here, unlike CountryCode below. A blank or non-numeric reply
            // throws out of the method.
            configPage.settingValue.wifiSetting.RoamingThreshold = int.Parse(resultTemp[0].Trim());
            result = configPage.sendCmdAndGetResult("^NW,WGETCYC", 3, true);
            // A blank country reply is stored as -1 instead of throwing.
            if (result.Trim() == "")
            {
                result = "-1";
            }
            configPage.settingValue.wifiSetting.CountryCode = (int.Parse(result.Trim()));

            // There is no failure return. Any problem either throws or has already been handled
            // with a default.
            return true;
        }

        /// <summary>
        /// Maps a WEP key's length to the key-size and input-type combo indexes. Index 0 of the
        /// input type is hex and index 1 is ASCII, as in CheckWepKeyValue.
        /// </summary>
        void SetWepKeyCboIdx(out int WepKeybits, out int WepInputType, string strData)
        {
            // For example, a 13-character key gives bits 2 and type 1 (ASCII). A 26-character key
            // gives bits 2 and type 0 (hex). These are the reverse of the MaxLength values in
            // CheckWepKeyValue.
            if (strData.Length == 5)
            {
                WepKeybits = 1;
                WepInputType = 1;
            }
            else if (strData.Length == 10)
            {
                WepKeybits = 1;
                WepInputType = 0;
            }
            else if (strData.Length == 13)
            {
                WepKeybits = 2;
                WepInputType = 1;
            }
            else if (strData.Length == 26)
            {
                WepKeybits = 2;
                WepInputType = 0;
            }
            else
            {
                // Empty keys and any other length fall to bits 0 and type 0.
                WepKeybits = 0;
                WepInputType = 0;
            }
        }

        /// <summary>
        /// Runs the same type, readiness and query chain as Btn_Get_Click. It only sets success and
        /// does not touch the form's controls, since it runs on a worker thread.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {

            success = false;
            if (configPage.Check_WiFi_ModuleType())
            {
                if (Check_WiFi_ModuleReady())
                {
                    if (Wifi_Get_ModuleSetting())
                    {
                        configPage.Wifi_SettingValue2UI();
                        success = true;
                    }
                }
            }
        }

        /// <summary>
        /// Closes the shared loading dialog once the worker has finished.
        /// </summary>
        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            loading.Close(); //Worker 完成操作后，强行关闭无模式对话框线程
        }

        #region Tab_Wifi_Basic

        /// <summary>
        /// After confirmation, sends the module reset, tells the user to restart, and closes with
        /// DialogResult.OK and bPrinterConnected cleared. Cancelling sends nothing.
        /// </summary>
        private void Btn_Wifi_Reset_Click(object sender, EventArgs e)
        {
            if (CommonUtils.ShowPopupMessage(ShowMessage.ResetWifiModuleMessage,
                "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
            {
                // Sent without waiting for a reply. The form closes whatever the module does.
                configPage.sendCmdWithoutResult("^NW,WSETDV");
                CommonUtils.ShowPopupMessage(ShowMessage.RestartMessage, "",
                    MessageBoxButtons.OK, MessageBoxIcon.None);
                DialogResult = DialogResult.OK;
                configPage.bPrinterConnected = false;
                this.Close();
            }
        }

        /// <summary>
        /// Rebuilds the security, authentication, PSK encryption and EAP lists for the module type
        /// and the selected operating mode. Items.Clear resets each selection to -1, so the
        /// fallback at the end selects index 0. When that fallback selects a new security index,
        /// Cbo_Wifi_Security_SelectedIndexChanged runs and panel states are recomputed.
        /// </summary>
        private void Cbo_Wifi_Type_SelectedIndexChanged(object sender, EventArgs e)
        {
            // KS station mode lists every security item except MIX. Ad-hoc allows only None and
            // WEP. KS offers three PSK encryptions and four EAP methods, leaving out TTLS.
            if (configPage.WifiModule == WifiModuleType.KS)
            {
                if (Cbo_Wifi_Type.SelectedItem == Item_Wifi_Type_StationMode)
                {
                    Cbo_Wifi_Security.Items.Clear();
                    Cbo_Wifi_Security.Items.Add(Item_Wifi_Security_None);
                    Cbo_Wifi_Security.Items.Add(Item_Wifi_Security_WEP);
                    Cbo_Wifi_Security.Items.Add(Item_Wifi_Security_WPA);
                    Cbo_Wifi_Security.Items.Add(Item_Wifi_Security_WPA2);
                    Cbo_Wifi_Security.Items.Add(Item_Wifi_Security_WPAx);
                    Cbo_Wifi_Security.Items.Add(Item_Wifi_Security_WPA2x);
                    Cbo_Wifi_Security.Items.Add(Item_Wifi_Security_WEPx);
                }
                else if (Cbo_Wifi_Type.SelectedItem == Item_Wifi_Type_AdHoc)
                {
                    Cbo_Wifi_Security.Items.Clear();
                    Cbo_Wifi_Security.Items.Add(Item_Wifi_Security_None);
                    Cbo_Wifi_Security.Items.Add(Item_Wifi_Security_WEP);
                }

                // KS authentication offers Open and Shared only, not Auto.
                Cbo_Wifi_Authentication.Items.Clear();
                Cbo_Wifi_Authentication.Items.Add(Item_Wifi_Authentication_Open);
                Cbo_Wifi_Authentication.Items.Add(Item_Wifi_Authentication_Shared);

                Cbo_Wifi_PSKEncryption.Items.Clear();
                Cbo_Wifi_PSKEncryption.Items.Add(Item_Wifi_PSKEncryption_TKIP);
                Cbo_Wifi_PSKEncryption.Items.Add(Item_Wifi_PSKEncryption_AES);
                Cbo_Wifi_PSKEncryption.Items.Add(Item_Wifi_PSKEncryption_Auto);

                Cbo_Wifi_EAPMethod.Items.Clear();
                Cbo_Wifi_EAPMethod.Items.Add(Item_Wifi_EAPMethod_Disable);
                Cbo_Wifi_EAPMethod.Items.Add(Item_Wifi_EAPMethod_TLS);
                Cbo_Wifi_EAPMethod.Items.Add(Item_Wifi_EAPMethod_PEAP);
                Cbo_Wifi_EAPMethod.Items.Add(Item_Wifi_EAPMethod_MSCHAPv2);

            }
            else if (configPage.WifiModule == WifiModuleType.AXM)
            {
                // AXM never offers WPA, WPA2 or the x variants. AP mode drops WEP as well.
                if (Cbo_Wifi_Type.SelectedItem == Item_Wifi_Type_StationMode)
                {
                    Cbo_Wifi_Security.Items.Clear();
                    Cbo_Wifi_Security.Items.Add(Item_Wifi_Security_None);
                    Cbo_Wifi_Security.Items.Add(Item_Wifi_Security_WEP);
                    Cbo_Wifi_Security.Items.Add(Item_Wifi_Security_MIX);
                }
                else if (Cbo_Wifi_Type.SelectedItem == Item_Wifi_Type_APMode)
                {
                    Cbo_Wifi_Security.Items.Clear();
                    Cbo_Wifi_Security.Items.Add(Item_Wifi_Security_None);
                    Cbo_Wifi_Security.Items.Add(Item_Wifi_Security_MIX);
                }

                Cbo_Wifi_Authentication.Items.Clear();
                Cbo_Wifi_Authentication.Items.Add(Item_Wifi_Authentication_Auto);

                Cbo_Wifi_PSKEncryption.Items.Clear();
                Cbo_Wifi_PSKEncryption.Items.Add(Item_Wifi_PSKEncryption_Auto);

                Cbo_Wifi_EAPMethod.Items.Clear();
                Cbo_Wifi_EAPMethod.Items.Add(Item_Wifi_EAPMethod_Disable);
                // The EAP combo is disabled for AXM. The only other line in this form that touches
                // its own Enabled is the Qbit and GS branches below, which also disable it.
                Cbo_Wifi_EAPMethod.Enabled = false;
            }
            else if (configPage.WifiModule == WifiModuleType.esp32)
            {
                // esp32 station mode adds WPA2x, so it is the one module besides KS whose lists
                // let the EAP group turn on.
                if (Cbo_Wifi_Type.SelectedItem == Item_Wifi_Type_StationMode)
                {
                    Cbo_Wifi_Security.Items.Clear();
                    Cbo_Wifi_Security.Items.Add(Item_Wifi_Security_None);
                    Cbo_Wifi_Security.Items.Add(Item_Wifi_Security_WEP);
                    Cbo_Wifi_Security.Items.Add(Item_Wifi_Security_MIX);
                    Cbo_Wifi_Security.Items.Add(Item_Wifi_Security_WPA2x);
                }
                else if (Cbo_Wifi_Type.SelectedItem == Item_Wifi_Type_APMode)
                {
                    Cbo_Wifi_Security.Items.Clear();
                    Cbo_Wifi_Security.Items.Add(Item_Wifi_Security_None);
                    Cbo_Wifi_Security.Items.Add(Item_Wifi_Security_MIX);
                }

                Cbo_Wifi_Authentication.Items.Clear();
                Cbo_Wifi_Authentication.Items.Add(Item_Wifi_Authentication_Auto);

                Cbo_Wifi_PSKEncryption.Items.Clear();
                Cbo_Wifi_PSKEncryption.Items.Add(Item_Wifi_PSKEncryption_Auto);

                Cbo_Wifi_EAPMethod.Items.Clear();
                Cbo_Wifi_EAPMethod.Items.Add(Item_Wifi_EAPMethod_Disable);
                Cbo_Wifi_EAPMethod.Items.Add(Item_Wifi_EAPMethod_TLS);
                Cbo_Wifi_EAPMethod.Items.Add(Item_Wifi_EAPMethod_PEAP);
                Cbo_Wifi_EAPMethod.Items.Add(Item_Wifi_EAPMethod_MSCHAPv2);

            }
            else if (configPage.WifiModule == WifiModuleType.Qbit)
            {
                // Qbit AP mode allows only None.
                if (Cbo_Wifi_Type.SelectedItem == Item_Wifi_Type_StationMode)
                {
                    Cbo_Wifi_Security.Items.Clear();
                    Cbo_Wifi_Security.Items.Add(Item_Wifi_Security_None);
                    Cbo_Wifi_Security.Items.Add(Item_Wifi_Security_WEP);
                    Cbo_Wifi_Security.Items.Add(Item_Wifi_Security_MIX);
                }
                else if (Cbo_Wifi_Type.SelectedItem == Item_Wifi_Type_APMode)
                {
                    Cbo_Wifi_Security.Items.Clear();
                    Cbo_Wifi_Security.Items.Add(Item_Wifi_Security_None);
                }

                Cbo_Wifi_Authentication.Items.Clear();
                Cbo_Wifi_Authentication.Items.Add(Item_Wifi_Authentication_Auto);

                Cbo_Wifi_PSKEncryption.Items.Clear();
                Cbo_Wifi_PSKEncryption.Items.Add(Item_Wifi_PSKEncryption_Auto);

                Cbo_Wifi_EAPMethod.Items.Clear();
                Cbo_Wifi_EAPMethod.Items.Add(Item_Wifi_EAPMethod_Disable);
                Cbo_Wifi_EAPMethod.Enabled = false;
            }
            else if (configPage.WifiModule == WifiModuleType.GS)
            {
                // GS has only Station mode in its type list, so it needs no AP branch. PSK
                // encryption is fixed at Auto and EAP at Disable.
                if (Cbo_Wifi_Type.SelectedItem == Item_Wifi_Type_StationMode)
                {
                    Cbo_Wifi_Security.Items.Clear();
                    Cbo_Wifi_Security.Items.Add(Item_Wifi_Security_None);
                    Cbo_Wifi_Security.Items.Add(Item_Wifi_Security_WEP);
                    Cbo_Wifi_Security.Items.Add(Item_Wifi_Security_WPA);
                    Cbo_Wifi_Security.Items.Add(Item_Wifi_Security_WPA2);
                    Cbo_Wifi_Security.Items.Add(Item_Wifi_Security_MIX);
                }
              
                Cbo_Wifi_Authentication.Items.Clear();
                Cbo_Wifi_Authentication.Items.Add(Item_Wifi_Authentication_Open);
                Cbo_Wifi_Authentication.Items.Add(Item_Wifi_Authentication_Shared);
                Cbo_Wifi_PSKEncryption.Items.Clear();
                Cbo_Wifi_PSKEncryption.Items.Add(Item_Wifi_PSKEncryption_Auto);
                Cbo_Wifi_EAPMethod.Items.Clear();
                Cbo_Wifi_EAPMethod.Items.Add(Item_Wifi_EAPMethod_Disable);
                Cbo_Wifi_EAPMethod.Enabled = false;
            }
            // For example, after a refill the security combo is at -1, and setting it to 0 selects
            // None and raises its change event.
            if (Cbo_Wifi_Security.SelectedIndex == -1)
            {
                Cbo_Wifi_Security.SelectedIndex = 0;
            }
            if (Cbo_Wifi_Authentication.SelectedIndex == -1)
            {
                Cbo_Wifi_Authentication.SelectedIndex = 0;
            }
            if (Cbo_Wifi_PSKEncryption.SelectedIndex == -1)
            {
                Cbo_Wifi_PSKEncryption.SelectedIndex = 0;
            }
            if (Cbo_Wifi_EAPMethod.SelectedIndex == -1)
            {
                Cbo_Wifi_EAPMethod.SelectedIndex = 0;
            }
            // Clears any error marks left by an earlier failed Set, because the lists they
            // referred to may have changed.
            errorProvider1.Clear();
        }

        /// <summary>
        /// Handles both IP radio buttons. The static address table is editable only while the
        /// Static button is checked, and the inset border marks it as active.
        /// </summary>
        private void Rb_Wifi_IPby_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton targetBtn = (RadioButton)sender;

            // Each radio button raises CheckedChanged both when it is checked and when it is
            // unchecked. Only the checked one takes a branch, so the change is applied once.
            if (targetBtn.Name == "Rb_Wifi_IPbyDHCP" && targetBtn.Checked)
            {
                Table_Wifi_StaticIP.Enabled = false;
                Table_Wifi_StaticIP.CellBorderStyle = TableLayoutPanelCellBorderStyle.None;
            }
            else if (targetBtn.Name == "Rb_Wifi_IPbyStatic" && targetBtn.Checked)
            {
                Table_Wifi_StaticIP.Enabled = true;
                Table_Wifi_StaticIP.CellBorderStyle = TableLayoutPanelCellBorderStyle.Inset;
            }
        }

        /// <summary>
        /// Copies the Basic tab into wifiSetting and sends one CRLF-joined batch: enable, SSID,
        /// type, alias and the network line. Any exception is shown and returns false before or
        /// instead of the send.
        /// </summary>
        bool Wifi_Set_Basic()
        {
            bool result = false;
            try
            {
                // This runs first, so wifiSetting holds the edited values even if building or
                // sending the command fails.
                Wifi_Basic_UI2SettingValue();

                StringBuilder command = new StringBuilder();
                //OperatingMode
                command.Append("^NW,WSETMAE,1\r\n");
                // SSID and alias are tested on the text boxes, not on wifiSetting, though the two
                // now hold the same text. An empty box leaves the module's current value alone.
                if (!string.IsNullOrEmpty(Tb_Wifi_SSID.Text))
                {
                    command.Append("^NW,WSETSSID,").Append(configPage.settingValue.wifiSetting.SSID).Append("\r\n");
                }
                // OperatingMode is sent as a number: 0 station, 1 AP, 2 Ad-hoc, as set in
                // Wifi_Basic_UI2SettingValue.
                command.Append("^NW,WSETTYPE,").Append(configPage.settingValue.wifiSetting.OperatingMode).Append("\r\n");
                if (!string.IsNullOrEmpty(Tb_Wifi_Alias.Text))
                {
                    command.Append("^XSET,ALIAS,").Append(configPage.settingValue.wifiSetting.AliasName).Append("\r\n");
                }
                // Same ^WI or ^NS choice as in Wifi_Get_ModuleSetting, so the write uses the field
                // layout that the read parses.
                if (configPage.m_bNewWiFiCmd)
                    command.Append("^WI");
                else
                    command.Append("^NS");
                // P marks a static address and D marks DHCP. The IP fields are sent in both cases.
                if (!configPage.settingValue.wifiSetting.DHCP)
                {
                    command.Append("P,");
                }
                else
                {
                    command.Append("D,");
                }
                command.Append(configPage.settingValue.wifiSetting.IP);
                command.Append(",");
                command.Append(configPage.settingValue.wifiSetting.SubnetMask);
                command.Append(",");
                command.Append(configPage.settingValue.wifiSetting.DefaultGateway);
                // The five commas leave four empty fields, so the port lands at index 8. For
                // example, "D,ip,mask,gw,,,,,9100", which is the index Wifi_Get_ModuleSetting
                // reads.
                command.Append(",,,,,");
                command.Append(configPage.settingValue.wifiSetting.Port);
                command.Append("\r\n");
                // The whole group goes out in one call with no reply checked, so true here means
                // it was sent, not that the module accepted it.
                configPage.sendCmdWithoutResult(command.ToString());

                result = true;

            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
            return result;
        }

        /// <summary>
        /// Copies the Basic tab into wifiSetting. Text fields are copied as they are, with no
        /// format check on the IP values.
        /// </summary>
        void Wifi_Basic_UI2SettingValue()
        {
            configPage.settingValue.wifiSetting.SSID = Tb_Wifi_SSID.Text;
            configPage.settingValue.wifiSetting.AliasName = Tb_Wifi_Alias.Text;
            configPage.settingValue.wifiSetting.Port = (int)Num_Wifi_Port.Value;
            configPage.settingValue.wifiSetting.DHCP = Rb_Wifi_IPbyDHCP.Checked;
            configPage.settingValue.wifiSetting.IP = Tb_Wifi_IP.Text;
            configPage.settingValue.wifiSetting.SubnetMask = Tb_Wifi_SubnetMask.Text;
            configPage.settingValue.wifiSetting.DefaultGateway = Tb_Wifi_DefaultGateway.Text;
            // AP maps to 1, Ad-hoc to 2, and Station or no selection to 0.
            configPage.settingValue.wifiSetting.OperatingMode = Cbo_Wifi_Type.SelectedItem == Item_Wifi_Type_APMode ? 1 : (Cbo_Wifi_Type.SelectedItem == Item_Wifi_Type_AdHoc ? 2 : 0);
        }

        /// <summary>
        /// Fills the Basic tab from wifiSetting. Setting Cbo_Wifi_Type here raises its change
        /// event, which rebuilds the security lists before Wifi_Security_SettingValue2UI runs.
        /// </summary>
        void Wifi_Basic_SettingValue2UI()
        {
            configPage.SetText(Tb_Wifi_SSID, configPage.settingValue.wifiSetting.SSID);
            // An OperatingMode outside 0 to 2 leaves the current selection unchanged. A mode
            // missing from the list built by the constructor leaves no selection.
            if (configPage.settingValue.wifiSetting.OperatingMode == 0)
            {
                Cbo_Wifi_Type.SelectedItem = Item_Wifi_Type_StationMode;
            }
            else if (configPage.settingValue.wifiSetting.OperatingMode == 1)
            {
                Cbo_Wifi_Type.SelectedItem = Item_Wifi_Type_APMode;
            }
            else if (configPage.settingValue.wifiSetting.OperatingMode == 2)
            {
                Cbo_Wifi_Type.SelectedItem = Item_Wifi_Type_AdHoc;
            }

            configPage.SetText(Tb_Wifi_Alias, configPage.settingValue.wifiSetting.AliasName);
            configPage.SetValue_Int(Num_Wifi_Port, configPage.settingValue.wifiSetting.Port);

            // Both buttons are set explicitly. Their CheckedChanged handler then enables or
            // disables the static table to match.
            Rb_Wifi_IPbyDHCP.Checked = configPage.settingValue.wifiSetting.DHCP;
            Rb_Wifi_IPbyStatic.Checked = !configPage.settingValue.wifiSetting.DHCP;

            configPage.SetText(Tb_Wifi_IP, configPage.settingValue.wifiSetting.IP);
            configPage.SetText(Tb_Wifi_SubnetMask, configPage.settingValue.wifiSetting.SubnetMask);
            configPage.SetText(Tb_Wifi_DefaultGateway, configPage.settingValue.wifiSetting.DefaultGateway);

        }
        #endregion

        #region Tab Wifi Security
        /// <summary>
        /// Any security change recomputes which panels are usable.
        /// </summary>
        private void Cbo_Wifi_Security_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetUIAccordingToModule();
        }
        /// <summary>
        /// Enables or disables the panels of the encryption group by name for the current module,
        /// security item and operating mode, then switches the whole EAP group. Wifi_Set_Security
        /// and the Send*File methods decide what to send by reading these Enabled states. A control
        /// inside a disabled panel reports Enabled false.
        /// </summary>
        private void SetUIAccordingToModule()
        {
            // For AXM, None leaves only the security selector. Station with WEP opens the
            // default-key and WEP key panels. Station with MIX, and AP mode, open only the PSK
            // panels.
            if (configPage.WifiModule == WifiModuleType.AXM)
            {
                bool isModeAP = Cbo_Wifi_Type.SelectedItem == Item_Wifi_Type_APMode;
                // The security test is repeated for every panel. Only the panel's name changes
                // from one pass to the next.
                foreach (Control item in Grp_Wifi_Encryption.Controls)
                {
                    if (Cbo_Wifi_Security.SelectedItem == Item_Wifi_Security_None)
                    {
                        if (item.Name == "Pnl_Wifi_Security")
                        {
                            item.Enabled = true;
                        }
                        else
                        {
                            item.Enabled = false;
                        }
                    }
                    else if (Cbo_Wifi_Security.SelectedItem == Item_Wifi_Security_WEP ||
                        Cbo_Wifi_Security.SelectedItem == Item_Wifi_Security_MIX)
                    {
                        bool isSecurityWEP = Cbo_Wifi_Security.SelectedItem == Item_Wifi_Security_WEP;
                        // AP mode never uses the WEP panels here. WEP in AP mode falls into the
                        // PSK branch.
                        if (!isModeAP && isSecurityWEP)//Station && WEP
                        {
                            if (item.Name == "Pnl_Wifi_Security" || item.Name.Contains("Pnl_Wifi_WepKey")
                                || item.Name.Contains("Pnl_Wifi_DefaultKey"))
                            {
                                item.Enabled = true;
                            }
                            else
                            {
                                item.Enabled = false;
                            }
                        }
                        else//(Station  MIX) || AP
                        {
                            // "Wifi_PSK" is contained in both Pnl_Wifi_PSKEncryption and
                            // Pnl_Wifi_PSK, so this one test enables both panels.
                            if (item.Name == "Pnl_Wifi_Security" || item.Name.Contains("Wifi_PSK"))
                            {
                                item.Enabled = true;
                            }
                            else
                            {
                                item.Enabled = false;
                            }
                        }
                    }
                }
            }
            else if (configPage.WifiModule == WifiModuleType.KS)
            {
                // KS also opens the Authentication panel for WEP. The x variants behave like None
                // for this group.
                bool supportWPA2 = true;
                try
                {
                    // This compares enum values, so the result depends on the declaration order of
                    // WifiModuleType. Inside this branch the module is always KS, so the result is
                    // fixed for that member.
                    supportWPA2 = configPage.WifiModule > WifiModuleType.GS;
                    // supportWPA2 true allows a 64-character PSK. False allows 63.
                    Tb_Wifi_PSK.MaxLength = supportWPA2 ? 64 : 63;
                }
                catch
                { }
                foreach (Control item in Grp_Wifi_Encryption.Controls)
                {
                    if (Cbo_Wifi_Security.SelectedItem == Item_Wifi_Security_None ||
                        Cbo_Wifi_Security.SelectedItem == Item_Wifi_Security_WEPx ||
                        Cbo_Wifi_Security.SelectedItem == Item_Wifi_Security_WPAx ||
                        Cbo_Wifi_Security.SelectedItem == Item_Wifi_Security_WPA2x)
                    {
                        if (item.Name == "Pnl_Wifi_Security")
                        {
                            item.Enabled = true;
                        }
                        else
                        {
                            item.Enabled = false;
                        }
                    }
                    else if (Cbo_Wifi_Security.SelectedItem == Item_Wifi_Security_WEP)
                    {
                        if (item.Name == "Pnl_Wifi_Security" || item.Name.Contains("Pnl_Wifi_WepKey") ||
                            item.Name.Contains("Pnl_Wifi_DefaultKey") || item.Name.Contains("Pnl_Wifi_Authentication"))
                        {
                            item.Enabled = true;
                        }
                        else
                        {
                            item.Enabled = false;
                        }
                    }
                    else if (Cbo_Wifi_Security.SelectedItem == Item_Wifi_Security_WPA ||
                            Cbo_Wifi_Security.SelectedItem == Item_Wifi_Security_WPA2)
                    {
                        if (item.Name == "Pnl_Wifi_Security" || item.Name.Contains("Wifi_PSK"))
                        {
                            item.Enabled = true;
                        }
                        else
                        {
                            item.Enabled = false;
                        }
                        // For WPA and WPA2 the encryption panel is locked and its value is chosen
                        // in code.
                        Pnl_Wifi_PSKEncryption.Enabled = false;
                        // With supportWPA2 the value is Auto. Otherwise WPA gets TKIP and WPA2
                        // gets AES.
                        Cbo_Wifi_PSKEncryption.SelectedItem =
                            supportWPA2 ? Item_Wifi_PSKEncryption_Auto :
                            Cbo_Wifi_Security.SelectedItem == Item_Wifi_Security_WPA ? Item_Wifi_PSKEncryption_TKIP : Item_Wifi_PSKEncryption_AES;
                    }
                }

            }
            else if (configPage.WifiModule == WifiModuleType.esp32)
            {
                // esp32 follows the AXM rules and adds WPA2x. In station mode WPA2x locks every
                // panel but the selector; in AP mode it opens the PSK panels.
                bool isModeAP = Cbo_Wifi_Type.SelectedItem == Item_Wifi_Type_APMode;
                foreach (Control item in Grp_Wifi_Encryption.Controls)
                {
                    if (Cbo_Wifi_Security.SelectedItem == Item_Wifi_Security_None)
                    {
                        if (item.Name == "Pnl_Wifi_Security")
                        {
                            item.Enabled = true;
                        }
                        else
                        {
                            item.Enabled = false;
                        }
                    }
                    else if (Cbo_Wifi_Security.SelectedItem == Item_Wifi_Security_WEP ||
                        Cbo_Wifi_Security.SelectedItem == Item_Wifi_Security_MIX)
                    {
                        bool isSecurityWEP = Cbo_Wifi_Security.SelectedItem == Item_Wifi_Security_WEP;
                        if (!isModeAP && isSecurityWEP)//Station && WEP
                        {
                            if (item.Name == "Pnl_Wifi_Security" || item.Name.Contains("Pnl_Wifi_WepKey") ||
                                item.Name.Contains("Pnl_Wifi_DefaultKey") )
                            {
                                item.Enabled = true;
                            }
                            else
                            {
                                item.Enabled = false;
                            }
                        }
                        else//(Station  MIX) || AP
                        {
                            if (item.Name == "Pnl_Wifi_Security" || item.Name.Contains("Wifi_PSK"))
                            {
                                item.Enabled = true;
                            }
                            else
                            {
                                item.Enabled = false;
                            }
                        }
                    }
                    else if (Cbo_Wifi_Security.SelectedItem == Item_Wifi_Security_WPA2x)
                    {
                        if (!isModeAP)//Station
                        {
                            if (item.Name == "Pnl_Wifi_Security")
                            {
                                item.Enabled = true;
                            }
                            else
                            {
                                item.Enabled = false;
                            }
                        }
                        else//AP
                        {
                            if (item.Name == "Pnl_Wifi_Security" || item.Name.Contains("Wifi_PSK"))
                            {
                                item.Enabled = true;
                            }
                            else
                            {
                                item.Enabled = false;
                            }
                        }
                    }
                }
            }
            else if (configPage.WifiModule == WifiModuleType.GS)
            {
                
                // GS treats WPA, WPA2 and MIX alike by opening the PSK panels. WEP also opens
                // Authentication.
                foreach (Control item in Grp_Wifi_Encryption.Controls)
                {
                    if (Cbo_Wifi_Security.SelectedItem == Item_Wifi_Security_None)
                    {
                        if (item.Name == "Pnl_Wifi_Security")
                        {
                            item.Enabled = true;
                        }
                        else
                        {
                            item.Enabled = false;
                        }
                    }
                    else if (Cbo_Wifi_Security.SelectedItem == Item_Wifi_Security_WEP)
                    {
                        if (item.Name == "Pnl_Wifi_Security" || item.Name.Contains("Pnl_Wifi_WepKey") ||
                            item.Name.Contains("Pnl_Wifi_DefaultKey") || item.Name.Contains("Pnl_Wifi_Authentication"))
                        {
                            item.Enabled = true;
                        }
                        else
                        {
                            item.Enabled = false;
                        }
                    }
                    else if (Cbo_Wifi_Security.SelectedItem == Item_Wifi_Security_WPA ||
                         Cbo_Wifi_Security.SelectedItem == Item_Wifi_Security_WPA2 ||
                         Cbo_Wifi_Security.SelectedItem == Item_Wifi_Security_MIX)
                    {
                        if (item.Name == "Pnl_Wifi_Security" || item.Name.Contains("Wifi_PSK"))
                        {
                            item.Enabled = true;
                        }
                        else
                        {
                            item.Enabled = false;
                        }
                    }
                }
            }
            else if (configPage.WifiModule == WifiModuleType.Qbit)
            {
            }
            // Error marks are cleared on every pass so a mark on a now-disabled panel does not
            // stay visible.
            errorProvider1.Clear();

            // None, WEP, WPA, WPA2 and MIX count as the plain modes and always disable EAP. Only
            // WPAx, WPA2x and WEPx open the EAP group. Qbit reaches this part too, although its
            // encryption branch above changes nothing.
            if (Cbo_Wifi_Security.SelectedItem == Item_Wifi_Security_None || Cbo_Wifi_Security.SelectedItem == Item_Wifi_Security_WEP ||
                Cbo_Wifi_Security.SelectedItem == Item_Wifi_Security_WPA || Cbo_Wifi_Security.SelectedItem == Item_Wifi_Security_WPA2 ||
                                 Cbo_Wifi_Security.SelectedItem == Item_Wifi_Security_MIX)
            {
                // Setting Disable raises the EAP handler if the selection changes. The loop then
                // disables every EAP panel, whatever that handler enabled.
                Cbo_Wifi_EAPMethod.SelectedItem = Item_Wifi_EAPMethod_Disable;
                for (int j = 0; j < Grp_Wifi_EAP.Controls.Count; j++)
                {
                    Grp_Wifi_EAP.Controls[j].Enabled = false;
                }
            }
            else
            {
                // The whole group is enabled first, then narrowed: the EAP handler picks the
                // panels for the chosen method.
                for (int j = 0; j < Grp_Wifi_EAP.Controls.Count; j++)
                {
                    Grp_Wifi_EAP.Controls[j].Enabled = true;
                }
                // It is called directly because the EAP selection may not have changed, and an
                // unchanged selection raises no event.
                Cbo_Wifi_EAPMethod_SelectedIndexChanged(null, null);
                
                // The re-authentication interval is editable only on KS. Other modules keep it
                // disabled even in EAP modes.
                if (configPage.WifiModule != WifiModuleType.KS)
                {
                    Pnl_Wifi_Interval.Enabled = false;
                }
                
            }
        }

        /// <summary>
        /// 當選擇不同的安全機制時, 會出現對應的畫面
        /// </summary>
        private void Cbo_Wifi_EAPMethod_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each method enables its own set of panels. TLS uses account, certificates, key and
            // key password but no password. PEAP and MSCHAPv2 use account, password and the CA
            // certificate only. TTLS uses all six. With no selection, nothing changes.
            ComboItemPro EAPMethod = (ComboItemPro)Cbo_Wifi_EAPMethod.SelectedItem;

            if (EAPMethod == Item_Wifi_EAPMethod_Disable)
            {
                Pnl_Wifi_EAPAccount.Enabled = false;
                Pnl_Wifi_EAPPassword.Enabled = false;
                Pnl_Wifi_UserCA.Enabled = false;
                Pnl_Wifi_PrivateKey.Enabled = false;
                Pnl_Wifi_CACertificate.Enabled = false;
                Pnl_Wifi_EAPPrivateKeyPassword.Enabled = false;
            }
            else if (EAPMethod == Item_Wifi_EAPMethod_TLS)
            {
                Pnl_Wifi_EAPAccount.Enabled = true;
                Pnl_Wifi_EAPPassword.Enabled = false;
                Pnl_Wifi_UserCA.Enabled = true;
                Pnl_Wifi_PrivateKey.Enabled = true;
                Pnl_Wifi_CACertificate.Enabled = true;
                Pnl_Wifi_EAPPrivateKeyPassword.Enabled = true;
            }
            else if (EAPMethod == Item_Wifi_EAPMethod_PEAP)
            {
                Pnl_Wifi_EAPAccount.Enabled = true;
                Pnl_Wifi_EAPPassword.Enabled = true;
                Pnl_Wifi_UserCA.Enabled = false;
                Pnl_Wifi_PrivateKey.Enabled = false;
                Pnl_Wifi_CACertificate.Enabled = true;
                Pnl_Wifi_EAPPrivateKeyPassword.Enabled = false;
            }
            else if (EAPMethod == Item_Wifi_EAPMethod_MSCHAPv2)
            {
                Pnl_Wifi_EAPAccount.Enabled = true;
                Pnl_Wifi_EAPPassword.Enabled = true;
                Pnl_Wifi_UserCA.Enabled = false;
                Pnl_Wifi_PrivateKey.Enabled = false;
                Pnl_Wifi_CACertificate.Enabled = true;
                Pnl_Wifi_EAPPrivateKeyPassword.Enabled = false;
            }
            else if (EAPMethod == Item_Wifi_EAPMethod_TTLS)
            {
                Pnl_Wifi_EAPAccount.Enabled = true;
                Pnl_Wifi_EAPPassword.Enabled = true;
                Pnl_Wifi_UserCA.Enabled = true;
                Pnl_Wifi_PrivateKey.Enabled = true;
                Pnl_Wifi_CACertificate.Enabled = true;
                Pnl_Wifi_EAPPrivateKeyPassword.Enabled = true;
            }
        }

        /// <summary>
        /// 按下ClearUserCA[清除UserCA檔案路徑], ClearPrivateKey[清除PrivateKey檔案路徑], ClearCACert[清除CACert檔案路徑]
        /// </summary>
        private void Btn_Wifi_Del_Click(object sender, EventArgs e)
        {
            // One handler serves all three clear buttons. It tells them apart by the sender's
            // Name, so renaming a button in the designer breaks the match.
            string btnName = ((Button)sender).Name;
            if (btnName == "Btn_Wifi_DelUserCertificate")
            {
                Tb_Wifi_UserCertificate.Clear();
            }
            else if (btnName == "Btn_Wifi_DelPrivateKey")
            {
                Tb_Wifi_PrivateKey.Clear();
            }
            else if (btnName == "Btn_Wifi_DelCACertificate")
            {
                Tb_Wifi_CACertificate.Clear();
            }
        }

        /// <summary>
        /// 按下Browse UserCA[瀏覽UserCA], Browse PrivateKey[瀏覽PrivateKey], Browse CACert[瀏覽CACertific]
        /// </summary>
        private void Btn_Wifi_ChoseCA_Click(object sender, EventArgs e)
        {
            // Shared by the three browse buttons and dispatched on the sender's Name. Only the
            // path is stored in the read-only box; the file is read later by the Send*File methods
            // during Set.
            OpenFileDialog OpenCaFileDlg = new OpenFileDialog();
            string btnName = ((Button)sender).Name;
            if (btnName == "Btn_Wifi_ChoseUserCertificate")
            {
                OpenCaFileDlg.Filter = "PEM File (*.pem)|*.pem|CRT File (*.crt)|*.crt|All File (*.*)|*.*";
                if (OpenCaFileDlg.ShowDialog() == DialogResult.OK)
                {
                    Tb_Wifi_UserCertificate.Text = OpenCaFileDlg.FileName;
                }
            }
            else if (btnName == "Btn_Wifi_ChosePrivateKey")
            {
                OpenCaFileDlg.Filter = "PEM File (*.pem)|*.pem|CRT File (*.crt)|*.crt|All File (*.*)|*.*";
                if (OpenCaFileDlg.ShowDialog() == DialogResult.OK)
                {
                    Tb_Wifi_PrivateKey.Text = OpenCaFileDlg.FileName;
                }
            }
            else if (btnName == "Btn_Wifi_ChoseCACertificate")
            {
                // The CA dialog adds a .key filter. The user-certificate and private-key dialogs
                // offer PEM, CRT and all files.
                OpenCaFileDlg.Filter = "PEM File (*.pem)|*.pem|Key File (*.key)|*.key|CRT File (*.crt)|*.crt|All File (*.*)|*.*";
                if (OpenCaFileDlg.ShowDialog() == DialogResult.OK)
                {
                    Tb_Wifi_CACertificate.Text = OpenCaFileDlg.FileName;
                }
            }
        }

        /// <summary>
        /// Wired to the text box, key-size and input-type events of all four WEP rows. Any change
        /// re-checks every row, not only the one that raised the event.
        /// </summary>
        private void CheckWepKeyValue(object sender, EventArgs e)
        {
            try
            {
                CheckWepKeyValue(Cbo_Wifi_WepKeybits1, Cbo_Wifi_WepInputType1, Tb_Wifi_WepKey1);
                CheckWepKeyValue(Cbo_Wifi_WepKeybits2, Cbo_Wifi_WepInputType2, Tb_Wifi_WepKey2);
                CheckWepKeyValue(Cbo_Wifi_WepKeybits3, Cbo_Wifi_WepInputType3, Tb_Wifi_WepKey3);
                CheckWepKeyValue(Cbo_Wifi_WepKeybits4, Cbo_Wifi_WepInputType4, Tb_Wifi_WepKey4);
            }
            catch (Exception exp)
            {
                MessageBox.Show(this, exp.ToString());
            }

        }

        /// <summary>
        /// Sets the key box's MaxLength from the key-size index and input type, strips non-hex
        /// characters in hex mode, and cuts longer text. Size index 1 allows 10 hex or 5 ASCII
        /// characters. Index 2 allows 26 hex or 13 ASCII. Index 0 sets MaxLength to 0.
        /// </summary>
        private void CheckWepKeyValue(ComboBoxPro mComboBoxEx, ComboBoxPro mComboInputType, TextBox mTextBox)
        {
            try
            {
                if (mComboBoxEx.SelectedIndex == 0)
                {
                    mTextBox.MaxLength = 0;
                }
                else if (mComboBoxEx.SelectedIndex == 1)
                {
                    if (mComboInputType.SelectedIndex == 0)//HEX
                    {
                        mTextBox.MaxLength = 10;
                    }
                    else//ASCII
                    {
                        mTextBox.MaxLength = 5;
                    }
                }
                else if (mComboBoxEx.SelectedIndex == 2)
                {
                    if (mComboInputType.SelectedIndex == 0)//HEX
                    {
                        mTextBox.MaxLength = 26;
                    }
                    else//ASCII
                    {
                        mTextBox.MaxLength = 13;
                    }
                }
                // In ASCII mode any characters are kept. Only hex mode filters.
                if (mComboInputType.SelectedIndex == 0)//HEX
                    HexOnly(mTextBox);

                // Cutting the text raises TextChanged, which runs this check again. The second
                // pass changes nothing, so the calls stop there.
                if (mTextBox.Text.Length > mTextBox.MaxLength)
                {
                    mTextBox.Text = mTextBox.Text.Substring(0, mTextBox.MaxLength);
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show(this, exp.ToString());
            }
        }

        /// <summary>
        /// 設定 mTextBox只能輸入 A~F、0~9
        /// </summary>
        private void HexOnly(TextBox mTextBox)
        {
            // Removes every character outside 0-9, a-f and A-F, and puts the caret where the
            // lowest removed character was. For example, "1G2" becomes "12" with the caret at 1.
            try
            {
                int originalSelectionStart = mTextBox.SelectionStart;
                string stateText = mTextBox.Text;
                // The scan runs from the end so that removing a character does not shift the
                // positions still to be checked.
                for (int i = stateText.Length - 1; i >= 0; i--)
                {
                    if (!System.Text.RegularExpressions.Regex.IsMatch(stateText.Substring(i, 1), "^[0-9]+$") &&
                        !System.Text.RegularExpressions.Regex.IsMatch(stateText.Substring(i, 1), "^[a-f]+$") &&
                        !System.Text.RegularExpressions.Regex.IsMatch(stateText.Substring(i, 1), "^[A-F]+$"))
                    {
                        stateText = stateText.Remove(i, 1);
                        originalSelectionStart = i;
                    }
                }
                // Text is assigned only when something was removed, so a valid key does not raise
                // TextChanged again.
                if (stateText.Length != mTextBox.Text.Length)
                {
                    mTextBox.Text = stateText;
                    mTextBox.SelectionStart = originalSelectionStart;
                }
                // The caret is restored on every call, even when nothing was removed.
                mTextBox.SelectionStart = originalSelectionStart;
            }
            catch (Exception exp)
            {
                MessageBox.Show(this, exp.ToString());
            }
        }

        /// <summary>
        /// 儲存 WifiAdvancedSettingTabPage
        /// </summary>
        bool Wifi_Set_Security()
        {
            // Builds every security command into one string and sends it once. Each validation
            // failure returns before that send, so a rejected form sends nothing from this group.
            // Which commands are included follows the Enabled state left by SetUIAccordingToModule
            // and the EAP method handler.
            bool result = false;
            // Any exception while building or sending is shown and returns false. The certificate
            // files are sent only after the main command batch has gone out.
            try
            {
                // After this copy, the security, authentication and EAP choices come from
                // wifiSetting, while the WEP keys and PSK are read straight from the text boxes.
                Wifi_Security_UI2SettingValue();

                StringBuilder command = new StringBuilder();
                // Codes are None 0, WEP 1, WPA 3, WPA2 4, WPAx 5, WPA2x 6, WEPx 7. No selection
                // appends nothing, and the command is sent with an empty value.
                command.Append("^NW,WSETSY,");
                //Security
                if (configPage.settingValue.wifiSetting.Security == Item_Wifi_Security_None)
                {
                    command.Append(0);
                }
                else if (configPage.settingValue.wifiSetting.Security == Item_Wifi_Security_WEP)
                {
                    command.Append(1);
                }
                else if (configPage.settingValue.wifiSetting.Security == Item_Wifi_Security_WPA)
                {
                    command.Append(3);
                }
                else if (configPage.settingValue.wifiSetting.Security == Item_Wifi_Security_WPA2)
                {
                    command.Append(4);
                }
                else if (configPage.settingValue.wifiSetting.Security == Item_Wifi_Security_WPAx)
                {
                    command.Append(5);
                }
                else if (configPage.settingValue.wifiSetting.Security == Item_Wifi_Security_WPA2x)
                {
                    command.Append(6);
                }
                else if (configPage.settingValue.wifiSetting.Security == Item_Wifi_Security_WEPx)
                {
                    command.Append(7);
                }
                else if (configPage.settingValue.wifiSetting.Security == Item_Wifi_Security_MIX)
                {
                    // MIX is sent as 4, the same as WPA2. Wifi_Get_ModuleSetting turns a 4 back
                    // into MIX only for esp32 and AXM.
                    command.Append(4);
                }
                command.Append("\r\n");

                // Open is 0, Shared 1, Auto 2. With no selection the command goes out with an
                // empty value.
                command.Append("^NW,WSETWEPAUTH,");
                //Authentication
                if (configPage.settingValue.wifiSetting.Authentication == Item_Wifi_Authentication_Open)
                {
                    command.Append(0);
                }
                else if (configPage.settingValue.wifiSetting.Authentication == Item_Wifi_Authentication_Shared)
                {
                    command.Append(1);
                }
                else if (configPage.settingValue.wifiSetting.Authentication == Item_Wifi_Authentication_Auto)
                {
                    command.Append(2);
                }
                command.Append("\r\n");
                //DefaultKey
                command.Append("^NW,WSETWEPDK,").Append(configPage.settingValue.wifiSetting.DefaultKey + 1).Append("\r\n");
                //WepKey1
                if (Tb_Wifi_WepKey1.Enabled)
                {
                    //資料檢查
                    if (!(Tb_Wifi_WepKey1.Text.Length == 0 ||
                        Tb_Wifi_WepKey1.Text.Length == 5 || Tb_Wifi_WepKey1.Text.Length == 10 ||
                        Tb_Wifi_WepKey1.Text.Length == 13 || Tb_Wifi_WepKey1.Text.Length == 26))
                    {
                        // A key is checked only while its box is enabled. Accepted lengths are 0,
                        // 5, 10, 13 and 26, whichever input type is chosen. On failure the box is
                        // marked, and nothing from this group has been sent yet.
                        MessageBox.Show("[" + Tb_Wifi_WepKey1.Name + "] Data Length is Invalid. \r\n(Acceptable data length are 0, 5, 10, 13, 26)");
                        errorProvider1.SetError(Tb_Wifi_WepKey1, "Data Length is Invalid");
                        return false;
                    }

                    // Only GS converts ASCII keys (input type 1) to hex before sending. Every
                    // other module gets the text as typed.
                    if (configPage.WifiModule == WifiModuleType.GS)
                    {
                        if (Cbo_Wifi_WepInputType1.SelectedIndex == 1)
                        {
                            string tempWEPKEY = "";
                            string strTemp = Tb_Wifi_WepKey1.Text;
                            for (int i = 0; i < strTemp.Length; i++)
                            {
                                // Each character becomes its code as two upper-case hex digits, so
                                // "abcde" is sent as "6162636465".
                                tempWEPKEY += ((int)strTemp[i]).ToString("X2");
                            }
                            command.Append("^NW,WSETWEPK,1,").Append(tempWEPKEY).Append("\r\n");
                        }
                        else
                        {
                            command.Append("^NW,WSETWEPK,1,").Append(Tb_Wifi_WepKey1.Text).Append("\r\n");
                        }

                    }
                    else
                    {
                        command.Append("^NW,WSETWEPK,1,").Append(Tb_Wifi_WepKey1.Text).Append("\r\n");
                    }
                }
                //WepKey2
                if (Tb_Wifi_WepKey2.Enabled)
                {
                    //資料檢查
                    if (!(Tb_Wifi_WepKey2.Text.Length == 0 ||
                        Tb_Wifi_WepKey2.Text.Length == 5 || Tb_Wifi_WepKey2.Text.Length == 10 ||
                        Tb_Wifi_WepKey2.Text.Length == 13 || Tb_Wifi_WepKey2.Text.Length == 26))
                    {
                        MessageBox.Show("[" + Tb_Wifi_WepKey2.Name + "] Data Length is Invalid. \r\n(Acceptable data length are 0, 5, 10, 13, 26)");
                        errorProvider1.SetError(Tb_Wifi_WepKey2, "Data Length is Invalid");
                        return false;
                    }

                    // Key 2 follows the same length rule and GS conversion as key 1.
                    if (configPage.WifiModule == WifiModuleType.GS)
                    {
                        if (Cbo_Wifi_WepInputType2.SelectedIndex == 1)
                        {
                            string tempWEPKEY = "";
                            string strTemp = Tb_Wifi_WepKey2.Text;
                            for (int i = 0; i < strTemp.Length; i++)
                            {
                                tempWEPKEY += ((int)strTemp[i]).ToString("X2");
                            }
                            command.Append("^NW,WSETWEPK,2,").Append(tempWEPKEY).Append("\r\n");
                        }
                        else
                        {
                            command.Append("^NW,WSETWEPK,2,").Append(Tb_Wifi_WepKey2.Text).Append("\r\n");
                        }
                    }
                    else
                    {
                        command.Append("^NW,WSETWEPK,2,").Append(Tb_Wifi_WepKey2.Text).Append("\r\n");
                    }
                }
                //WepKey3
                if (Tb_Wifi_WepKey3.Enabled)
                {
                    //資料檢查
                    if (!(Tb_Wifi_WepKey3.Text.Length == 0 ||
                        Tb_Wifi_WepKey3.Text.Length == 5 || Tb_Wifi_WepKey3.Text.Length == 10 ||
                        Tb_Wifi_WepKey3.Text.Length == 13 || Tb_Wifi_WepKey3.Text.Length == 26))
                    {
                        MessageBox.Show("[" + Tb_Wifi_WepKey3.Name + "] Data Length is Invalid. \r\n(Acceptable data length are 0, 5, 10, 13, 26)");
                        errorProvider1.SetError(Tb_Wifi_WepKey3, "Data Length is Invalid");
                        return false;
                    }

                    // Key 3 follows the same length rule and GS conversion as key 1.
                    if (configPage.WifiModule == WifiModuleType.GS)
                    {
                        if (Cbo_Wifi_WepInputType3.SelectedIndex == 1)
                        {
                            string tempWEPKEY = "";
                            string strTemp = Tb_Wifi_WepKey3.Text;
                            for (int i = 0; i < strTemp.Length; i++)
                            {
                                tempWEPKEY += ((int)strTemp[i]).ToString("X2");
                            }
                            command.Append("^NW,WSETWEPK,3,").Append(tempWEPKEY).Append("\r\n");
                        }
                        else
                        {
                            command.Append("^NW,WSETWEPK,3,").Append(Tb_Wifi_WepKey3.Text).Append("\r\n");
                        }
                    }
                    else
                    {
                        command.Append("^NW,WSETWEPK,3,").Append(Tb_Wifi_WepKey3.Text).Append("\r\n");
                    }
                }
                //WepKey4
                if (Tb_Wifi_WepKey4.Enabled)
                {
                    //資料檢查
                    if (!(Tb_Wifi_WepKey4.Text.Length == 0 ||
                        Tb_Wifi_WepKey4.Text.Length == 5 || Tb_Wifi_WepKey4.Text.Length == 10 ||
                        Tb_Wifi_WepKey4.Text.Length == 13 || Tb_Wifi_WepKey4.Text.Length == 26))
                    {
                        MessageBox.Show("[" + Tb_Wifi_WepKey4.Name + "] Data Length is Invalid. \r\n(Acceptable data length are 0, 5, 10, 13, 26)");
                        errorProvider1.SetError(Tb_Wifi_WepKey4, "Data Length is Invalid");
                        return false;
                    }

                    // Key 4 follows the same length rule and GS conversion as key 1.
                    if (configPage.WifiModule == WifiModuleType.GS)
                    {
                        if (Cbo_Wifi_WepInputType4.SelectedIndex == 1)
                        {
                            string tempWEPKEY = "";
                            string strTemp = Tb_Wifi_WepKey4.Text;
                            for (int i = 0; i < strTemp.Length; i++)
                            {
                                tempWEPKEY += ((int)strTemp[i]).ToString("X2");
                            }
                            command.Append("^NW,WSETWEPK,4,").Append(tempWEPKEY).Append("\r\n");
                        }
                        else
                        {
                            command.Append("^NW,WSETWEPK,4,").Append(Tb_Wifi_WepKey4.Text).Append("\r\n");
                        }
                    }
                    else
                    {
                        command.Append("^NW,WSETWEPK,4,").Append(Tb_Wifi_WepKey4.Text).Append("\r\n");
                    }
                }

                //PSKEncryption
                if (configPage.WifiModule != WifiModuleType.GS &&
                    (configPage.WifiModule == WifiModuleType.GS || Cbo_Wifi_Security.SelectedIndex != 0 && Cbo_Wifi_Security.SelectedIndex != 1))
                {
                    // This block is reached only for modules other than GS, and only when the
                    // security position in the current list is neither 0 nor 1, including -1. For
                    // those modules this inner test always holds. The position depends on the list
                    // built for the mode; for example, on AXM station mode index 2 is MIX.
                    if (Cbo_Wifi_PSKEncryption.Enabled ||
                        configPage.WifiModule != WifiModuleType.GS)
                    {
                        // With no PSK encryption selected, 0 is sent, the same code as TKIP.
                        int PSKEncryption_ = 0;
                        if (configPage.settingValue.wifiSetting.PSKEncryption == Item_Wifi_PSKEncryption_TKIP)
                        {
                            PSKEncryption_ = 0;
                        }
                        else if (configPage.settingValue.wifiSetting.PSKEncryption == Item_Wifi_PSKEncryption_AES)
                        {
                            PSKEncryption_ = 1;
                        }
                        else if (configPage.settingValue.wifiSetting.PSKEncryption == Item_Wifi_PSKEncryption_Auto)
                        {
                            PSKEncryption_ = 2;
                        }
                        command.Append("^NW,WSETPSKEM,").Append(PSKEncryption_).Append("\r\n");
                    }
                }

                //PSK
                if (Tb_Wifi_PSK.Enabled)
                {
                    //資料檢查
                    if (Tb_Wifi_PSK.Text.Length < 8)
                    {
                        // Only a minimum of 8 characters is checked here. The upper limit comes
                        // from the box's MaxLength.
                        MessageBox.Show("[" + Tb_Wifi_PSK.Name + "] Data Length is Invalid. \r\n(Acceptable data length range is 8 ~ 63");
                        errorProvider1.SetError(Tb_Wifi_PSK, "Data Length is Invalid");
                        return false;
                    }
                    // The PSK is sent as typed. Wifi_Security_UI2SettingValue stores it unencoded
                    // as well.
                    command.Append("^NW,WSETPSKY,").Append(Tb_Wifi_PSK.Text).Append("\r\n");
                }

                // Maps the EAP item to its code: Disable 0, TLS 1, PEAP 2, MSCHAPv2 3, TTLS 4. No
                // selection keeps 0.
                int EAPMethod_ = 0;
                if (configPage.settingValue.wifiSetting.EAPMethod == Item_Wifi_EAPMethod_Disable)
                {
                    EAPMethod_ = 0;
                }
                else if (configPage.settingValue.wifiSetting.EAPMethod == Item_Wifi_EAPMethod_TLS)
                {
                    EAPMethod_ = 1;
                }
                else if (configPage.settingValue.wifiSetting.EAPMethod == Item_Wifi_EAPMethod_PEAP)
                {
                    EAPMethod_ = 2;
                }
                else if (configPage.settingValue.wifiSetting.EAPMethod == Item_Wifi_EAPMethod_MSCHAPv2)
                {
                    EAPMethod_ = 3;
                }
                else if (configPage.settingValue.wifiSetting.EAPMethod == Item_Wifi_EAPMethod_TTLS)
                {
                    EAPMethod_ = 4;
                }
                
                //EAPMethod
                if (Cbo_Wifi_EAPMethod.Enabled ||
                    configPage.settingValue.wifiSetting.Security == Item_Wifi_Security_None || configPage.settingValue.wifiSetting.Security == Item_Wifi_Security_WEP ||
                    configPage.settingValue.wifiSetting.Security == Item_Wifi_Security_WPA || configPage.settingValue.wifiSetting.Security == Item_Wifi_Security_WPA2 ||
                    configPage.settingValue.wifiSetting.Security == Item_Wifi_Security_MIX)
                {
                    // For the plain security modes SetUIAccordingToModule forces Disable and turns
                    // the EAP group off. The condition still lets code 0 be sent in that case.
                    command.Append("^NW,WSETEAPM,").Append(EAPMethod_).Append("\r\n");
                }
         

                //EAPAccount && EAPPassword
                if (Tb_Wifi_EAPAccount.Enabled)
                {
                    //資料檢查
                    if (configPage.settingValue.wifiSetting.EAPAccount.Length != 0 && configPage.settingValue.wifiSetting.EAPPassword.Length != 0)
                    {
                        // When the account box is enabled, both account and password are required.
                        // Either one empty aborts before anything from this group is sent.
                        // The stored password is decoded, so the module gets the text as typed.
                        command.Append("^NW,WSETACCOUNT,").Append(configPage.settingValue.wifiSetting.EAPAccount);
                        command.Append(",").Append(CommonUtils.PasswordDecode(configPage.settingValue.wifiSetting.EAPPassword)).Append("\r\n");
                    }
                    else
                    {
                        // Returning here skips the send, so commands already built in this group
                        // are dropped along with it.
                        MessageBox.Show("[EAP Account] or [EAP Password] is Empty.");
                        return false;
                    }
                }

                // The interval is sent only while its panel is enabled, which
                // SetUIAccordingToModule allows only on KS in an EAP mode.
                if (Pnl_Wifi_Interval.Enabled)
                {
                    command.Append("^NW,WSETRI,").Append(configPage.settingValue.wifiSetting.ReInterval).Append("\r\n");
                }

                // When the key-password panel is enabled, an empty password stops the whole group
                // before it is sent.
                if (Pnl_Wifi_EAPPrivateKeyPassword.Enabled)
                {
                    if (configPage.settingValue.wifiSetting.PrivateKeyPassword.Length != 0)
                    {
                        command.Append("^NW,WSETPSKPASSWORD,").Append(CommonUtils.PasswordDecode(configPage.settingValue.wifiSetting.PrivateKeyPassword));
                        command.Append("\r\n");
                    }
                    else
                    {
                        MessageBox.Show("[Private Key Password] is Empty.");
                        return false;
                    }
                }

                // Added only while the EAP combo is enabled, after all other commands in the
                // batch.
                if (Cbo_Wifi_EAPMethod.Enabled)
                {
                    command.Append("^YZ2\r\n");
                }
                // The whole group goes out in one call with no reply read.
                configPage.sendCmdWithoutResult(command.ToString());

                // Each file is sent on its own, after the text commands and in a fixed order:
                // client certificate, private key, CA certificate. Each one is skipped when its
                // browse button is disabled.
                SendClientCertificate();
                SendKeyFile();
                SendCaCertificate();

                result = true;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
            return result;
        }

        /// <summary>
        /// Send UserCertificate
        /// </summary>
        private void SendClientCertificate()
        {
            // Streams the client certificate to the module when its browse button is enabled. A
            // path that does not exist sends nothing. An empty path keeps the normal color; a
            // non-empty missing path turns the box pink so the user can see it was skipped.
            if (!Btn_Wifi_ChoseUserCertificate.Enabled)
            {
                return;
            }

            // File.Exists returns false for an empty or null path, so the empty case arrives here
            // too.
            if (!File.Exists(configPage.settingValue.wifiSetting.UserCertificate))
            {
                if (configPage.settingValue.wifiSetting.UserCertificate == "")
                {
                    Tb_Wifi_UserCertificate.BackColor = System.Drawing.SystemColors.Info;
                }
                else
                {
                    Tb_Wifi_UserCertificate.BackColor = System.Drawing.Color.LightPink;
                }
            }
            else
            {
                Tb_Wifi_UserCertificate.BackColor = System.Drawing.SystemColors.Info;
                FileInfo FileData = new FileInfo(configPage.settingValue.wifiSetting.UserCertificate);
                // The frame is the ASCII header with the file's byte length, then the raw file,
                // then CRLF. For example, a 1200-byte file gives a 20-byte header
                // "AT+WCLIENTFILE=1200,", so the buffer is 20 + 1200 + 2 = 1222 bytes.
                string strCommand = "AT+WCLIENTFILE=" + FileData.Length.ToString() + ",";
                byte[] commandbuffer = Encoding.ASCII.GetBytes(strCommand);
                byte[] bufferFile = File.ReadAllBytes(configPage.settingValue.wifiSetting.UserCertificate);
                // The buffer is sized exactly so the three copies below fill it end to end.
                byte[] bufferSend = new byte[commandbuffer.Length + bufferFile.Length + Encoding.ASCII.GetBytes("\r\n").Length];
                Array.Copy(commandbuffer, 0, bufferSend, 0, commandbuffer.Length);
                Array.Copy(bufferFile, 0, bufferSend, commandbuffer.Length, bufferFile.Length);
                Array.Copy(Encoding.ASCII.GetBytes("\r\n"), 0, bufferSend, commandbuffer.Length + bufferFile.Length, Encoding.ASCII.GetBytes("\r\n").Length);
                // The frame is sent as raw bytes without waiting for a reply.
                configPage.sendBytesWithoutResult(bufferSend);
            }
        }
        /// <summary>
        /// Send PrivateKey
        /// </summary>
        private void SendKeyFile()
        {
            // Same rules and frame layout as SendClientCertificate, with the key-file header. An
            // empty path sends nothing here.
            if (!Btn_Wifi_ChosePrivateKey.Enabled)
            {
                return;

            }

            if (!File.Exists(configPage.settingValue.wifiSetting.PrivateKey))
            {
                if (configPage.settingValue.wifiSetting.PrivateKey == "")
                {
                    Tb_Wifi_PrivateKey.BackColor = System.Drawing.SystemColors.Info;
                }
                else
                {
                    Tb_Wifi_PrivateKey.BackColor = System.Drawing.Color.LightPink;
                }
            }
            else
            {
                Tb_Wifi_PrivateKey.BackColor = System.Drawing.SystemColors.Info;
                FileInfo FileData = new FileInfo(configPage.settingValue.wifiSetting.PrivateKey);
                string strCommand = "AT+WKEYFILE=" + FileData.Length.ToString() + ",";
                byte[] commandbuffer = Encoding.ASCII.GetBytes(strCommand);
                byte[] bufferFile = File.ReadAllBytes(configPage.settingValue.wifiSetting.PrivateKey);
                byte[] bufferSend = new byte[commandbuffer.Length + bufferFile.Length + Encoding.ASCII.GetBytes("\r\n").Length];
                Array.Copy(commandbuffer, 0, bufferSend, 0, commandbuffer.Length);
                Array.Copy(bufferFile, 0, bufferSend, commandbuffer.Length, bufferFile.Length);
                Array.Copy(Encoding.ASCII.GetBytes("\r\n"), 0, bufferSend, commandbuffer.Length + bufferFile.Length, Encoding.ASCII.GetBytes("\r\n").Length);
                configPage.sendBytesWithoutResult(bufferSend);
            }
        }
        /// <summary>
        /// Send CACertificate
        /// </summary>
        private void SendCaCertificate()
        {
            // Same rules and frame layout as the other file senders, except that an empty path
            // still sends the bare CA command.
            if (!Btn_Wifi_ChoseCACertificate.Enabled)
            {
                return;
            }

            if (!File.Exists(configPage.settingValue.wifiSetting.CACertificate))
            {
                if (configPage.settingValue.wifiSetting.CACertificate == "")
                {
                    Tb_Wifi_CACertificate.BackColor = System.Drawing.SystemColors.Info;
                    //[不使用憑證驗證]，可直接送出AT+WCAFILE=
                    configPage.sendCmdWithoutResult("AT+WCAFILE=");
                }
                else
                {
                    // A missing file at a non-empty path sends nothing, not even the empty
                    // command.
                    Tb_Wifi_CACertificate.BackColor = System.Drawing.Color.LightPink;
                }
            }
            else
            {
                Tb_Wifi_CACertificate.BackColor = System.Drawing.SystemColors.Info;
                FileInfo FileData = new FileInfo(configPage.settingValue.wifiSetting.CACertificate);
                string strCommand = "AT+WCAFILE=" + FileData.Length.ToString() + ",";
                byte[] commandbuffer = Encoding.ASCII.GetBytes(strCommand);
                byte[] bufferFile = File.ReadAllBytes(configPage.settingValue.wifiSetting.CACertificate);
                byte[] bufferSend = new byte[commandbuffer.Length + bufferFile.Length + Encoding.ASCII.GetBytes("\r\n").Length];
                Array.Copy(commandbuffer, 0, bufferSend, 0, commandbuffer.Length);
                Array.Copy(bufferFile, 0, bufferSend, commandbuffer.Length, bufferFile.Length);
                Array.Copy(Encoding.ASCII.GetBytes("\r\n"), 0, bufferSend, commandbuffer.Length + bufferFile.Length, Encoding.ASCII.GetBytes("\r\n").Length);
                configPage.sendBytesWithoutResult(bufferSend);
            }
        }

        /// <summary>
        /// 同步UI 元件的值 到設定值
        /// </summary>
        private void Wifi_Security_UI2SettingValue()
        {
            // Copies every security control into wifiSetting. Combo choices are stored as the item
            // objects themselves, and the default key and WEP rows as indexes. WEP keys and
            // passwords are stored through PasswordEncode.
            configPage.settingValue.wifiSetting.Security = (ComboItemPro)Cbo_Wifi_Security.SelectedItem;
            configPage.settingValue.wifiSetting.Authentication = (ComboItemPro)Cbo_Wifi_Authentication.SelectedItem;
            // The 0-based index is stored here. Wifi_Set_Security adds 1 when sending.
            configPage.settingValue.wifiSetting.DefaultKey = Cbo_Wifi_DefaultKey.SelectedIndex;
            configPage.settingValue.wifiSetting.WepKeybits1 = Cbo_Wifi_WepKeybits1.SelectedIndex;
            configPage.settingValue.wifiSetting.WepKey1 = CommonUtils.PasswordEncode(Tb_Wifi_WepKey1.Text);
            configPage.settingValue.wifiSetting.WepInputType1 = Cbo_Wifi_WepInputType1.SelectedIndex;
            configPage.settingValue.wifiSetting.WepKeybits2 = Cbo_Wifi_WepKeybits2.SelectedIndex;
            configPage.settingValue.wifiSetting.WepKey2 = CommonUtils.PasswordEncode(Tb_Wifi_WepKey2.Text);
            configPage.settingValue.wifiSetting.WepInputType2 = Cbo_Wifi_WepInputType2.SelectedIndex;
            configPage.settingValue.wifiSetting.WepKeybits3 = Cbo_Wifi_WepKeybits3.SelectedIndex;
            configPage.settingValue.wifiSetting.WepKey3 = CommonUtils.PasswordEncode(Tb_Wifi_WepKey3.Text);
            configPage.settingValue.wifiSetting.WepInputType3 = Cbo_Wifi_WepInputType3.SelectedIndex;
            configPage.settingValue.wifiSetting.WepKeybits4 = Cbo_Wifi_WepKeybits4.SelectedIndex;
            configPage.settingValue.wifiSetting.WepKey4 = CommonUtils.PasswordEncode(Tb_Wifi_WepKey4.Text);
            configPage.settingValue.wifiSetting.WepInputType4 = Cbo_Wifi_WepInputType4.SelectedIndex;
            configPage.settingValue.wifiSetting.PSKEncryption = (ComboItemPro)Cbo_Wifi_PSKEncryption.SelectedItem;
            // The PSK is stored as plain text, matching how Wifi_Get_ModuleSetting stores it.
            configPage.settingValue.wifiSetting.PSK = Tb_Wifi_PSK.Text;
            configPage.settingValue.wifiSetting.EAPMethod = (ComboItemPro)Cbo_Wifi_EAPMethod.SelectedItem;

            configPage.settingValue.wifiSetting.EAPAccount = Tb_Wifi_EAPAccount.Text;
            configPage.settingValue.wifiSetting.EAPPassword = CommonUtils.PasswordEncode(Tb_Wifi_EAPPassword.Text);
            // The NumericUpDown keeps this within 2 to 4320, so the cast does not lose range.
            configPage.settingValue.wifiSetting.ReInterval = (int)Num_Wifi_ReInterval.Value;
            configPage.settingValue.wifiSetting.UserCertificate = Tb_Wifi_UserCertificate.Text;
            configPage.settingValue.wifiSetting.PrivateKey = Tb_Wifi_PrivateKey.Text;
            configPage.settingValue.wifiSetting.CACertificate = Tb_Wifi_CACertificate.Text;
            configPage.settingValue.wifiSetting.PrivateKeyPassword = CommonUtils.PasswordEncode(Tb_Wifi_EAPPrivateKeyPassword.Text);
        }

        /// <summary>
        /// 同步設定值到UI 元件
        /// </summary>
        private void Wifi_Security_SettingValue2UI()
        {

            // Fills the Security tab from wifiSetting. The security item is set first, which
            // raises SetUIAccordingToModule if the selection changes. The WEP combos are set
            // before the key texts, so CheckWepKeyValue's limits are already in place when the
            // text arrives.
            Cbo_Wifi_Security.SelectedItem = configPage.settingValue.wifiSetting.Security;
            Cbo_Wifi_Authentication.SelectedItem = configPage.settingValue.wifiSetting.Authentication;
            // DefaultKey may be -1 after an unreadable reply.
            configPage.SetValue_Combo(Cbo_Wifi_DefaultKey, configPage.settingValue.wifiSetting.DefaultKey);
            configPage.SetValue_Combo(Cbo_Wifi_WepKeybits1, configPage.settingValue.wifiSetting.WepKeybits1);
            configPage.SetValue_Combo(Cbo_Wifi_WepInputType1, configPage.settingValue.wifiSetting.WepInputType1);
            configPage.SetValue_Combo(Cbo_Wifi_WepKeybits2, configPage.settingValue.wifiSetting.WepKeybits2);
            configPage.SetValue_Combo(Cbo_Wifi_WepInputType2, configPage.settingValue.wifiSetting.WepInputType2);
            configPage.SetValue_Combo(Cbo_Wifi_WepKeybits3, configPage.settingValue.wifiSetting.WepKeybits3);
            configPage.SetValue_Combo(Cbo_Wifi_WepInputType3, configPage.settingValue.wifiSetting.WepInputType3);
            configPage.SetValue_Combo(Cbo_Wifi_WepKeybits4, configPage.settingValue.wifiSetting.WepKeybits4);
            configPage.SetValue_Combo(Cbo_Wifi_WepInputType4, configPage.settingValue.wifiSetting.WepInputType4);
            Cbo_Wifi_PSKEncryption.SelectedItem = configPage.settingValue.wifiSetting.PSKEncryption;
            Cbo_Wifi_EAPMethod.SelectedItem = configPage.settingValue.wifiSetting.EAPMethod;

            // Setting the EAP item to the one already selected raises no event, so the handler is
            // called directly to set the EAP panels.
            Cbo_Wifi_EAPMethod_SelectedIndexChanged(null, null);

            // The stored keys are decoded so the boxes show the text as typed. Each assignment
            // raises TextChanged and the WEP check.
            configPage.SetText(Tb_Wifi_WepKey1, CommonUtils.PasswordDecode(configPage.settingValue.wifiSetting.WepKey1));
            configPage.SetText(Tb_Wifi_WepKey2, CommonUtils.PasswordDecode(configPage.settingValue.wifiSetting.WepKey2));
            configPage.SetText(Tb_Wifi_WepKey3, CommonUtils.PasswordDecode(configPage.settingValue.wifiSetting.WepKey3));
            configPage.SetText(Tb_Wifi_WepKey4, CommonUtils.PasswordDecode(configPage.settingValue.wifiSetting.WepKey4));
            configPage.SetText(Tb_Wifi_PSK, configPage.settingValue.wifiSetting.PSK);

            configPage.SetText(Tb_Wifi_EAPAccount, configPage.settingValue.wifiSetting.EAPAccount);
            configPage.SetText(Tb_Wifi_EAPPassword, CommonUtils.PasswordDecode(configPage.settingValue.wifiSetting.EAPPassword));
            configPage.SetText(Tb_Wifi_UserCertificate, configPage.settingValue.wifiSetting.UserCertificate);
            configPage.SetText(Tb_Wifi_PrivateKey, configPage.settingValue.wifiSetting.PrivateKey);
            configPage.SetText(Tb_Wifi_CACertificate, configPage.settingValue.wifiSetting.CACertificate);
            configPage.SetText(Tb_Wifi_EAPPrivateKeyPassword, CommonUtils.PasswordDecode(configPage.settingValue.wifiSetting.PrivateKeyPassword));
            // ReInterval from the module is already defaulted to 2 when the reply was blank or
            // unreadable.
            configPage.SetValue_Int(Num_Wifi_ReInterval, configPage.settingValue.wifiSetting.ReInterval);
        }
        #endregion
        #region Tab_Wifi_Others
        /// <summary>
        /// 儲存 WifiAdvancedSettingTabPage
        /// </summary>
        bool Wifi_Set_Others()
        {
            // Copies the Others tab into wifiSetting and sends the roaming threshold, plus the
            // country code when it can be used. Any exception is shown and returns false.
            bool result = false;
            try
            {
                Wifi_Others_UI2SettingValue();

                StringBuilder command = new StringBuilder();
                //RoamingThreshold
                command.Append("^NW,WSETRT,").Append(configPage.settingValue.wifiSetting.RoamingThreshold).Append("\r\n");
                //CountryCode
                if (Cbo_Wifi_CountryCode.Enabled
                    && !string.IsNullOrEmpty(Cbo_Wifi_CountryCode.Text))//原本設定的不存在, 清空此欄位時則會送出none
                {
                    // CountryCode is the combo's SelectedIndex, sent as a number.
                    command.Append("^NW,WSETCYC,").Append(configPage.settingValue.wifiSetting.CountryCode).Append("\r\n");
                }

                // Sent in one call with no reply read, so true means it was sent.
                configPage.sendCmdWithoutResult(command.ToString());

                result = true;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
            return result;
        }

        void Wifi_Others_UI2SettingValue()
        {
            // The designer limits this box to -99 through 0, so the cast always fits.
            configPage.settingValue.wifiSetting.RoamingThreshold = (int)Num_Wifi_RoamingThreshold.Value;
            // The country is stored as the list position. With no selection this is -1, but then
            // the combo text is empty and Wifi_Set_Others does not send it.
            configPage.settingValue.wifiSetting.CountryCode = Cbo_Wifi_CountryCode.SelectedIndex;
        }

        void Wifi_Others_SettingValue2UI()
        {
            // RoamingThreshold is the raw number read from the module.
            configPage.SetValue_Int(Num_Wifi_RoamingThreshold, configPage.settingValue.wifiSetting.RoamingThreshold);
            // CountryCode is the raw module number, or -1 when the reply was blank, and it is used
            // as the combo index.
            configPage.SetValue_Combo(Cbo_Wifi_CountryCode, configPage.settingValue.wifiSetting.CountryCode);
        }
        #endregion

    }
}
