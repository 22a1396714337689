/*
 * Builds text commands from the form's controls, sends them to the printer and parses the replies
 * back into settingValue, for basic print settings and for port settings. Each group follows one
 * cycle. A UI2SettingValue method copies the controls into settingValue.basicSetting or
 * settingValue.portSetting. A Set method turns those fields into one string of "\r\n"-ended
 * commands for sendCmdWithoutResult. A Get method sends queries through sendCmdAndGetResult,
 * parses the reply into the same fields and calls SettingValue2UI to refresh the controls. Port
 * commands depend on the selected tab of TabC_Port_Setting, and DoAutoSensing separately reports
 * sensed media to the status terminal.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Threading;
namespace GoTool_2
{
    public partial class ConfigPage : Form
    {
        /// <summary>
        /// Runs media sensing in the given mode and writes a text report of the detected media to the
        /// status terminal. If no "^W" line with a Q field comes back, it reports failure instead.
        /// </summary>
        private void DoAutoSensing(int mode) {
            // The flag stays true for the whole exchange and is cleared only after the report is
            // written.
            bAutoSensing = true;
            // Selects the sensing mode, then asks for the sensor reading and the configuration in
            // one batch; the wait argument is 15 here, against 3 for the other queries in this
            // file.
            String result = sendCmdAndGetResult("^G" + mode + "\r\n~S,SENSOR\r\n^XGET,CONFIG",15, false);
            // Empty entries are kept, so a blank reply gives one empty line and the report ends up
            // as the failure message.
            String[] ar = result.Split(new String[] { "\r\n" }, StringSplitOptions.None);
            String ret = "";
            bool bSensed = false;
            foreach (String s in ar) {
                if (s.StartsWith("^W")) {
                    // Splitting on '^' separates the commands packed into one "^W" line; only
                    // pieces containing a 'Q' are read as media data.
                    foreach (String ss in s.Split(new Char[]{'^'})) {
                        if (ss.Contains("Q")) {
                            // Every 'Q' is removed before splitting, so a piece "Q60,3" gives the
                            // fields "60" and "3".
                            String[] w = ss.Replace("Q", "").Split(new Char[] { ',' });
                            // The field count picks the media kind: two fields are label length
                            // and gap length, three are read as a mark or continuous layout, and
                            // any other count is ignored and does not count as sensed.
                            if (w.Length == 2) {
                                ret += "======================\r\n";
                                ret += " Label With Gaps\r\n";
                                ret += " Label Length = " + w[0] + " mm\r\n";
                                ret += " Gap Length = " + w[1] + " mm\r\n";
                                ret += "======================\r\n";
                                bSensed = true;
                            }
                            else if (w.Length == 3) {
                                
                                // The sign in the third field decides the wording: "+" reports the
                                // top of form outside the black mark, "-" within it, and no sign
                                // reports continuous paper.
                                if (w[2].Contains("+")) {
                                    ret += "======================\r\n";
                                    ret += " Label With Marks\r\n";
                                    ret += " Label Length = " + w[0] + " mm\r\n";
                                    ret += " Black Mark Width = " + w[1] + " mm\r\n";
                                    ret += " Black line to top of form position = " + w[2] + " mm\r\n";
                                    ret += " The position is outside the black mark\r\n";
                                    ret += "======================\r\n";
                                }
                                else if (w[2].Contains("-")) {
                                    ret += "======================\r\n";
                                    ret += " Label With Marks\r\n";
                                    ret += " Label Length = " + w[0] + " mm\r\n";
                                    ret += " Black Mark Width = " + w[1] + " mm\r\n";
                                    ret += " Black line to top of form position = " + w[2] + " mm\r\n";
                                    ret += " The position is within the black mark\r\n";
                                    ret += "======================\r\n";
                                }
                                else {
                                    // For continuous paper the second field is not reported; the
                                    // third field is shown as the feed length.
                                    ret += "======================\r\n";
                                    ret += " Continuous Paper\r\n";
                                    ret += " Label Length = " + w[0] + " mm\r\n";
                                    ret += " Feed Paper Length = " + w[2] + " mm\r\n";
                                    ret += "======================\r\n";
                                }
                                // Any three-field piece counts as sensed, whichever of the three
                                // branches produced its text.
                                bSensed = true;
                            }
                        }
                    }
                }
            }
            // The sensing-mode line is added only after media data was found; a mode value
            // matching none of the three cases adds no mode text, only the line ending.
            if (bSensed) {
                switch (mode) {
                    case (int)AutoSensing.Calibration:
                        // In calibration mode the mode comes from the reply: any "See" anywhere in
                        // the whole result reports see-through, otherwise reflective.
                        if (result.Contains("See")) ret += "See-Through Sensing Mode";
                        else ret += "Reflective Sensing Mode";
                        break;
                    case (int)AutoSensing.Throughout: ret += "See-Through Sensing Mode"; break;
                    case (int)AutoSensing.Reflective: ret += "Reflective Sensing Mode"; break;
                }
                ret += "\r\n";
            }
            else ret += "Auto-Sensing Fail\r\nNo Data Return\r\n";

            // The report is written once, after all lines are parsed, so several "^W" blocks
            // appear together in one terminal entry.
            AddText(Tb_Status_Terminal, ret);
            bAutoSensing = false;
        }

        #region Basic Setting
        /// <summary>
        /// Shows model and DPI from printJob when a model is known; a missing job or model, or any
        /// exception while reading them, leaves both boxes empty.
        /// </summary>
        private void InitialBasicSettingValue() {
            try {
                if (printJob != null && printJob.PrinterModel != null) {
                    Tb_Basic_Model.Text = printJob.PrinterModel;
                    Tb_Basic_DPI.Text = printJob.Dpi.ToString();
                }
                else {
                    Tb_Basic_Model.Text = "";
                    Tb_Basic_DPI.Text = "";
                }
            }
            catch (Exception)
            {
                Tb_Basic_Model.Text = "";
                Tb_Basic_DPI.Text = "";
            }
        }

        /// <summary>
        /// Sends every basic setting whose control has text, then shows a completion popup. Returns
        /// true on success; any exception is shown in a message box and gives false.
        /// </summary>
        private bool Basic_Set_Click() {
            try {
                // The controls are copied into settingValue first, because each command below
                // takes its value from settingValue.basicSetting and not from the control.
                Basic_UI2SettingValue();
                StringBuilder command = new StringBuilder();
                // Each command is added only when its control's Text is non-empty, so a cleared
                // control leaves that setting unchanged on the printer.
                if (!String.IsNullOrEmpty(NUM_Basic_Darkness.Text))
                    command.Append("^H").Append(settingValue.basicSetting.Darkness).Append("\r\n");

                if (!String.IsNullOrEmpty(NUM_Basic_Speed.Text))
                    command.Append("^S").Append(settingValue.basicSetting.Speed).Append("\r\n");

                if (!String.IsNullOrEmpty(CBO_Basic_Stripper.Text))
                    command.Append("^O").Append(settingValue.basicSetting.Stripper).Append("\r\n");

                if (!String.IsNullOrEmpty(NUM_Basic_LabelPerCut.Text))
                    command.Append("^D").Append(settingValue.basicSetting.LabelPerCut).Append("\r\n");

                if (!String.IsNullOrEmpty(CBO_Basic_PrintingMode.Text))
                    command.Append("^A").Append(settingValue.basicSetting.PrintingMode).Append("\r\n");

                if (!String.IsNullOrEmpty(NUM_Basic_TearOffPos.Text))
                    command.Append("^E").Append(settingValue.basicSetting.TearOffPosition).Append("\r\n");

                if (!String.IsNullOrEmpty(CBO_Basic_AutoSensorMode.Text))
                    command.Append("^G").Append(settingValue.basicSetting.AutoSensorMode).Append("\r\n");
                
                if (!String.IsNullOrEmpty(CBO_Basic_CodepageSetup.Text))
                    command.Append("^XSET,CODEPAGE,").Append(settingValue.basicSetting.CodePage).Append("\r\n");
                
                if (!String.IsNullOrEmpty(NUM_Basic_HorizontalOffset.Text))
                    command.Append("~S,OFFSETX,").Append(settingValue.basicSetting.HorizentalOffset).Append("\r\n");
                
                if (!String.IsNullOrEmpty(NUM_Basic_VerticalOffset.Text))
                    command.Append("~S,OFFSETY,").Append(settingValue.basicSetting.VerticalOffset).Append("\r\n");
                
                if (!String.IsNullOrEmpty(CBO_Basic_LCDLanguage.Text))
                    command.Append("^XSET,LANGUAGE,").Append(settingValue.basicSetting.LCDLanguage).Append("\r\n");
                
                if (!String.IsNullOrEmpty(CBO_Basic_KeyboardSetting.Text))
                    command.Append("^XSET,KEYBOARD,").Append(settingValue.basicSetting.Keyboard).Append("\r\n");
                
                if (!String.IsNullOrEmpty(CBO_Basic_Buzzer.Text))
                    command.Append("^XSET,BUZZER,").Append(settingValue.basicSetting.Buzzer).Append("\r\n");

                if (!String.IsNullOrEmpty(CBO_Basic_SmartBackfeed.Text))
                    command.Append("^XSET,SMARTBACK,").Append(settingValue.basicSetting.SmartBackFeed).Append("\r\n");

                if (!String.IsNullOrEmpty(Cbo_Basic_TopOfForm.Text))
                    command.Append("^XSET,TOPOFFORM,").Append(settingValue.basicSetting.TopOfForm).Append("\r\n");
                
                // The emulation index 0 to 4 becomes one letter after "~S,ES" (A, G, E, Z, D); an
                // index outside 0 to 4 leaves "~S,ES" with no line ending, so the next command
                // follows on the same line.
                if (!String.IsNullOrEmpty(CBO_Basic_PLSimulation.Text)) {
                    command.Append("~S,ES");
                    switch (settingValue.basicSetting.PLSimulation) {
                        case 0: command.Append("A").Append("\r\n"); break;
                        case 1: command.Append("G").Append("\r\n"); break;
                        case 2: command.Append("E").Append("\r\n"); break;
                        case 3: command.Append("Z").Append("\r\n"); break;
                        case 4: command.Append("D").Append("\r\n"); break;
                    }
                }

                if (!String.IsNullOrEmpty(NUM_Basic_PaperWidth.Text))
                    command.Append("^W").Append(settingValue.basicSetting.PaperWidth).Append("\r\n");
                
                if (!String.IsNullOrEmpty(CBO_Basic_PaperType.Text) && !String.IsNullOrEmpty(NUM_Basic_PaperHeight.Text)) {
                    // The media command carries the height followed by type-specific fields. Type
                    // 1 (combo index 0) gives "^Q<h>,0,0", type 2 gives "^Q<h>,3" and type 3
                    // gives "^Q<h>,1,1+". Any other type leaves a trailing comma.
                    command.Append("^Q").Append(settingValue.basicSetting.PaperHeight).Append(",");
                    // PaperType is stored as a zero-based combo index, so one is added to reach
                    // the 1 to 3 cases here.
                    switch (settingValue.basicSetting.PaperType + 1) {
                        case 1: command.Append("0,0"); break;   //Continuous
                        case 2: command.Append("3"); break;     //Punch
                        case 3: command.Append("1,1+"); break;  //Black Mark
                    }
                    command.Append("\r\n");
                }

                // The clock command is sent only when the box is checked, using either the PC
                // clock or the two pickers.
                if(Chk_Basic_RTC.Checked) {
                    String sy, sM, sd, sh, sm, ss;
                    if (Rb_Basic_RTCbyPC.Checked) {
                        // Formatting as "yyyyMMddHHmmss" fixes every field at two digits from
                        // index 2 on, so the substrings give two-digit year, month, day, hour,
                        // minute and second.
                        String nowTime = DateTime.Now.ToString("yyyyMMddHHmmss");
                        sy = nowTime.Substring(2,2);
                        sM = nowTime.Substring(4, 2);
                        sd = nowTime.Substring(6, 2);
                        sh = nowTime.Substring(8, 2);
                        sm = nowTime.Substring(10,2);
                        ss = nowTime.Substring(12, 2);
                    }
                    else {
                        // In user mode the date parts come from the date picker and the time parts
                        // from the separate time picker; each picker supplies only its own half.
                        String sDate = DTP_Basic_RTCDate.Value.ToString("yyyyMMddHHmmss");
                        sy = sDate.Substring(2, 2);
                        sM = sDate.Substring(4, 2);
                        sd = sDate.Substring(6, 2);
                        String sTime = DTP_Basic_RTCTime.Value.ToString("yyyyMMddHHmmss");
                        sh = sTime.Substring(8, 2);
                        sm = sTime.Substring(10,2);
                        ss = sTime.Substring(12, 2);
                    }
                    // The clock command takes month, day and two-digit year, then hour, minute and
                    // second, all comma-separated.
                    command.Append("~D").Append(sM).Append(",").Append(sd).Append(",").Append(sy).Append(",");
                    command.Append(sh).Append(",").Append(sm).Append(",").Append(ss).Append("\r\n");
                }
                // All collected commands go out in one send; if no control has text and RTC is
                // off, the string is empty.
                sendCmdWithoutResult(command.ToString());
                // Waits one second after sending before showing the completion popup.
                Thread.Sleep(1000);
                CommonUtils.ShowPopupMessage(ShowMessage.SetupCompletedMessage, "", MessageBoxButtons.OK, MessageBoxIcon.None);
                return true;
            }
            catch (Exception e) {
                MessageBox.Show(e.Message);
                return false;
            }
        }

        /// <summary>
        /// Queries the basic settings, parses the reply into settingValue.basicSetting and
        /// refreshes the controls; any exception during parsing or the UI update is shown in a
        /// message box instead.
        /// </summary>
        private void Basic_Get_Click() {
            // The reply is parsed by its leading characters, not by the order of these queries.
            StringBuilder command = new StringBuilder("~B\r\n^XSET,NETCONFIG\r\n~S,OFFSETX\r\n~S,OFFSETY\r\n");
            command.Append("^XGET,LANGUAGE\r\n^XGET,KEYBOARD\r\n");
            String sRetData = sendCmdAndGetResult(command.ToString(), 3, true);

            try {
                // The reply is taken as ';'-separated segments; a segment starting with '^'
                // carries one setting, and a segment starting with 'B' is read as a block of
                // lines.
                String[] sRet = sRetData.Split(new Char[] { ';' });
                foreach (String s in sRet) {
                    // The value is everything after the two-character prefix, so "^H12" gives
                    // "12"; a segment shorter than two characters throws here and goes to the
                    // catch, so no controls are updated.
                    String val = s.Substring(2);
                    if (s.ToCharArray()[0] == '^') {
                        switch (s.ToCharArray()[1]) {
                            // These prefixes are skipped without reading their values.
                            case 'B': continue;
                            case 'C': continue;
                            case 'F': continue;
                            case 'P': continue;
                            case 'R': continue;
                            case 'T': continue;
                            case 'U': continue;
                            case 'V': continue;
                            case 'H': settingValue.basicSetting.Darkness = Int32.Parse(val); continue;
                            case 'S': settingValue.basicSetting.Speed = Int32.Parse(val); continue;
                            case 'O': settingValue.basicSetting.Stripper = Int32.Parse(val); continue;
                            case 'D': settingValue.basicSetting.LabelPerCut = Int32.Parse(val); continue;
                            case 'A': settingValue.basicSetting.PrintingMode = val; continue;
                            case 'E': settingValue.basicSetting.TearOffPosition = Int32.Parse(val); continue;
                            case 'G': settingValue.basicSetting.AutoSensorMode = Int32.Parse(val); continue;
                            case 'W': settingValue.basicSetting.PaperWidth = Int32.Parse(val); continue;
                            // "^X" segments are comma-separated with the value in the third field,
                            // so "^XSET,BUZZER,1" sets Buzzer to 1; a segment matching none of the
                            // four names is skipped.
                            case 'X':
                                String[] xRet = s.Split(new Char[] { ',' }); //,000429
                                if (s.Contains("CODEPAGE")) { settingValue.basicSetting.CodePage = Int32.Parse(xRet[2]); continue; }
                                else if (s.Contains("BUZZER")) { settingValue.basicSetting.Buzzer = Int32.Parse(xRet[2]); continue; }
                                else if (s.Contains("BACKFEED")) { settingValue.basicSetting.SmartBackFeed = Int32.Parse(xRet[2]); continue; }
                                else if (s.Contains("TOPOFFORM")) { settingValue.basicSetting.TopOfForm = Int32.Parse(xRet[2]); continue; }
                                continue;
                            case 'Y':
                                String[] yRet = s.Split(new String[] { "\r\n" }, StringSplitOptions.None);//037,4410000,LANG=0,KEY=0
                                if (yRet.Length > 4) {
                                    settingValue.basicSetting.HorizentalOffset = Int32.Parse(yRet[1]);
                                    settingValue.basicSetting.VerticalOffset = Int32.Parse(yRet[2]);
                                    // The language index is capped at 9 and the keyboard index at
                                    // 14, the last items of their combo boxes, so a larger value
                                    // from the printer still maps to an entry in them.
                                    settingValue.basicSetting.LCDLanguage = Math.Min(Int32.Parse(yRet[3]), 9);
                                    settingValue.basicSetting.Keyboard = Math.Min(Int32.Parse(yRet[4]), 14);
                                }
                                continue;
                            // "^Q" needs at least four comma fields; the digits after "^Q" in the
                            // first field give the paper type and the second field gives the
                            // height.
                            case 'Q':
                                String[] qRet = s.Split(new Char[] { ',' }); //004,000549,02
                                if (qRet.Length > 3) {
                                    // The type is stored one lower to match the combo index, so a
                                    // first field of "^Q2" stores 1; Set adds the one back.
                                    settingValue.basicSetting.PaperType = Int32.Parse(qRet[0].Substring(2)) - 1;
                                    settingValue.basicSetting.PaperHeight = Int32.Parse(qRet[1]);
                                }
                                continue;
                        }
                    }
                    else if (s.ToCharArray()[0] == 'B') {
                        String[] bRet = s.Split(new String[] { "\r\n" }, StringSplitOptions.None);
                        switch (bRet[1].Substring(bRet[1].LastIndexOf(" ") + 1).ToCharArray()[0]) {
                            case 'V': settingValue.basicSetting.PLSimulation = 0; break;
                            case 'G': settingValue.basicSetting.PLSimulation = 1; break;
                            case 'E': settingValue.basicSetting.PLSimulation = 2; break;
                            case 'Z': settingValue.basicSetting.PLSimulation = 3; break;
                            case 'D': settingValue.basicSetting.PLSimulation = 4; break;
                            // 'F', or any unlisted letter, leaves PLSimulation as it was.
                            case 'F': break;
                        }
                        if (bRet[2].ToCharArray()[0] == 'D') {
                            if (bRet[3].ToCharArray()[0] == '^') {
                                val = bRet[3].Substring(2);
                                if (bRet[3].ToCharArray()[1] == 'S') settingValue.basicSetting.Speed = Int32.Parse(val);
                            }
                        }
                        else if (bRet[2].ToCharArray()[0] == '^') {
                            val = bRet[2].Substring(2);
                            if (bRet[2].ToCharArray()[1] == 'S') settingValue.basicSetting.Speed = Int32.Parse(val);
                        }
                    }
                }
                // Controls are refreshed only after every segment parsed; fields with no segment
                // in the reply keep their earlier values.
                Basic_SettingValue2UI();
            }
            catch (Exception e) {
                MessageBox.Show(e.Message);
            }
        }

        /// <summary>
        /// The RTC panel is usable only while the RTC box is checked.
        /// </summary>
        private void Chk_Basic_RTC_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox chk = (CheckBox)sender;
            Pnl_Basic_RTCSetting.Enabled = chk.Checked;
        }

        /// <summary>
        /// Shared by both clock radio buttons and told apart by name; only the button turning
        /// checked acts, since the button turning unchecked also raises this event.
        /// </summary>
        private void Rb_Basic_RTCby_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rb = (RadioButton)sender;
            if(rb.Name == "Rb_Basic_RTCbyPC")
            {
                if (rb.Checked)
                {
                    DTP_Basic_RTCDate.Enabled = false;
                    DTP_Basic_RTCTime.Enabled = false;
                }
            }
            else if (rb.Name == "Rb_Basic_RTCbyUser")
            {
                if (rb.Checked)
                {
                    DTP_Basic_RTCDate.Enabled = true;
                    DTP_Basic_RTCTime.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Copies every basic control into settingValue.basicSetting, whether or not the control
        /// has text; Set then decides by control text which values to send.
        /// </summary>
        private void Basic_UI2SettingValue() {
            settingValue.basicSetting.Darkness = (Int32)NUM_Basic_Darkness.Value;
            settingValue.basicSetting.Speed = (Int32)NUM_Basic_Speed.Value;
            settingValue.basicSetting.Stripper = CBO_Basic_Stripper.SelectedIndex;
            settingValue.basicSetting.LabelPerCut = (Int32)NUM_Basic_LabelPerCut.Value;
            // Printing mode is kept as a letter: combo index 0 is "D" and any other index is "T".
            settingValue.basicSetting.PrintingMode = CBO_Basic_PrintingMode.SelectedIndex == 0 ? "D" : "T";
            settingValue.basicSetting.TearOffPosition = (Int32)NUM_Basic_TearOffPos.Value;
            settingValue.basicSetting.AutoSensorMode = CBO_Basic_AutoSensorMode.SelectedIndex;
            settingValue.basicSetting.CodePage = CBO_Basic_CodepageSetup.SelectedIndex; 
            settingValue.basicSetting.HorizentalOffset = (Int32)NUM_Basic_HorizontalOffset.Value;
            settingValue.basicSetting.VerticalOffset = (Int32)NUM_Basic_VerticalOffset.Value;
            settingValue.basicSetting.LCDLanguage = CBO_Basic_LCDLanguage.SelectedIndex;
            settingValue.basicSetting.Keyboard = CBO_Basic_KeyboardSetting.SelectedIndex;
            settingValue.basicSetting.Buzzer = CBO_Basic_Buzzer.SelectedIndex;
            settingValue.basicSetting.SmartBackFeed = CBO_Basic_SmartBackfeed.SelectedIndex;
            settingValue.basicSetting.TopOfForm = Cbo_Basic_TopOfForm.SelectedIndex;
            settingValue.basicSetting.PLSimulation = CBO_Basic_PLSimulation.SelectedIndex;
            settingValue.basicSetting.PaperWidth = (Int32)NUM_Basic_PaperWidth.Value;
            settingValue.basicSetting.PaperHeight = (Int32)NUM_Basic_PaperHeight.Value;
            // The paper type is stored as the combo index, as a Get stores it; the "^Q" command
            // adds one for its 1 to 3 cases.
            settingValue.basicSetting.PaperType = CBO_Basic_PaperType.SelectedIndex;
        }

        /// <summary>
        /// Writes settingValue.basicSetting back to the controls. A value outside a NumericUpDown's
        /// range or a combo's items throws ArgumentOutOfRangeException, which Basic_Get_Click's
        /// catch shows as a message.
        /// </summary>
        private void Basic_SettingValue2UI() {
            NUM_Basic_Darkness.Value = settingValue.basicSetting.Darkness;
            NUM_Basic_Speed.Value = settingValue.basicSetting.Speed;
            CBO_Basic_Stripper.SelectedIndex = settingValue.basicSetting.Stripper;
            NUM_Basic_LabelPerCut.Value = settingValue.basicSetting.LabelPerCut;
            // Only "D" maps to index 0; any other letter shows as index 1.
            CBO_Basic_PrintingMode.SelectedIndex = settingValue.basicSetting.PrintingMode.Equals("D") ? 0 : 1;
            NUM_Basic_TearOffPos.Value = settingValue.basicSetting.TearOffPosition;
            CBO_Basic_AutoSensorMode.SelectedIndex = settingValue.basicSetting.AutoSensorMode;
            CBO_Basic_CodepageSetup.SelectedIndex = settingValue.basicSetting.CodePage;
            NUM_Basic_HorizontalOffset.Value = settingValue.basicSetting.HorizentalOffset;
            NUM_Basic_VerticalOffset.Value = settingValue.basicSetting.VerticalOffset;
            CBO_Basic_LCDLanguage.SelectedIndex = settingValue.basicSetting.LCDLanguage;
            CBO_Basic_KeyboardSetting.SelectedIndex = settingValue.basicSetting.Keyboard;
            CBO_Basic_Buzzer.SelectedIndex = settingValue.basicSetting.Buzzer;
            CBO_Basic_SmartBackfeed.SelectedIndex = settingValue.basicSetting.SmartBackFeed;
            Cbo_Basic_TopOfForm.SelectedIndex = settingValue.basicSetting.TopOfForm;
            CBO_Basic_PLSimulation.SelectedIndex = settingValue.basicSetting.PLSimulation;
            NUM_Basic_PaperWidth.Value = settingValue.basicSetting.PaperWidth;
            NUM_Basic_PaperHeight.Value = settingValue.basicSetting.PaperHeight;
            CBO_Basic_PaperType.SelectedIndex = settingValue.basicSetting.PaperType;
        }
        #endregion

        #region Port Setting

        /// <summary>
        /// Starts with DHCP selected and hides the Bluetooth PIN controls when printerVersion is 5.
        /// </summary>
        private void InitialPortSettingValue()
        {
            Rb_Port_IPbyDHCP.Checked = true;
            Chk_Port_BTPinCode.Visible = (printerVersion != 5);
            Tb_Port_BTPinCode.Visible = (printerVersion != 5);
        }

        /// <summary>
        /// Sends the settings of the currently selected port tab and shows a completion popup;
        /// returns true on success, and any exception is shown as an error message and gives false.
        /// </summary>
        private bool Port_Set_Click() {
            bool ret = false;
            try {
                Port_UI2SettingValue();

                StringBuilder command = new StringBuilder("");
                // Tab names are matched with Contains, so the branch order decides which of two
                // overlapping names wins.
                String tabPage = TabC_Port_Setting.SelectedTab.Name;
                if (tabPage.Contains("Tab_LanIP")) {
                    if (!String.IsNullOrEmpty(Tb_Port_AliasName.Text))
                        command.Append("^XSET,ALIAS,").Append(settingValue.portSetting.LANAliasName).Append("\r\n");
                    
                        // The network line is added even when the alias box is empty: "D" for DHCP
                        // or "P" for static, then address, mask and gateway.
                        command.Append("^NS").Append(settingValue.portSetting.LANDHCP ? "D" : "P").Append(",");
                        command.Append(settingValue.portSetting.LANIPAddress).Append(",");
                        command.Append(settingValue.portSetting.LANSubnetMask).Append(",");
                        // Five empty fields sit between gateway and port; Port_Get_Click reads the
                        // port from the last field for this reason.
                        command.Append(settingValue.portSetting.LANDefaultGateway).Append(",,,,,");
                        command.Append(settingValue.portSetting.LANPort).Append("\r\n");
                    // DNS server and name are sent only when the DNS address box has text.
                    if (!String.IsNullOrEmpty(Tb_Port_DNSIP.Text)) {
                        command.Append("^NT,").Append(settingValue.portSetting.LANDNSIP).Append(",");
                        command.Append(settingValue.portSetting.LANDNSName).Append("\r\n");
                    }
                }
                else if (tabPage.Contains("Tab_Lan8021X")) {
                    // 802.1X settings are sent here as a text part and then a byte part, in that
                    // order; nothing is added to command, so the later send for this tab has an
                    // empty string.
                    String commandString = Command_802_1X_Config();
                    byte[] commandByte = Command_802_1X_CertiFile();
                    sendCmdWithoutResult(commandString);
                    sendBytesWithoutResult(commandByte);

                }
                else if (tabPage.Contains("Tab_COMPort")) {
                    // The serial line is built only when all four combos have text.
                    if (!String.IsNullOrEmpty(Cbo_Port_Baudrate.Text) && !String.IsNullOrEmpty(Cbo_Port_Parity.Text) && !String.IsNullOrEmpty(Cbo_Port_DataBits.Text) && !String.IsNullOrEmpty(Cbo_Port_StopBits.Text)) {
                        command.Append("^Y");
                        // Only the first two characters of the baud rate are sent, so "115200"
                        // becomes "11" and "9600" becomes "96"; Port_Get_Click maps these prefixes
                        // back.
                        command.Append(settingValue.portSetting.COMBaudrate.Substring(0, 2)).Append(",");
                        command.Append(settingValue.portSetting.COMParity).Append(",");
                        command.Append(settingValue.portSetting.COMDataBits).Append(",");
                        command.Append(settingValue.portSetting.COMStopBits).Append("\r\n");
                    }
                }
                else if (tabPage.Contains("Tab_BT")) {
                    // An empty stored name is sent as a single space.
                    if (!String.IsNullOrEmpty(Tb_Port_BTName.Text)) {
                        String sName = settingValue.portSetting.BTName;
                        command.Append("^NW,BNICKNAME,").Append(String.IsNullOrEmpty(sName) ? " " : sName).Append("\r\n");
                    }

                    // Inverted flag: 0 when the PIN is used and 1 when not, sent on every
                    // Bluetooth set; Port_Get_Click reads anything other than 1 as PIN in use.
                    Int32 use = settingValue.portSetting.BTUsePinCode ? 0 : 1;
                    command.Append("^NW,BSSP,").Append(use).Append("\r\n");

                    if (!String.IsNullOrEmpty(Tb_Port_BTPinCode.Text)) {
                        String sPin = settingValue.portSetting.BTPinCode;
                        command.Append("^NW,BPINCODE,").Append(String.IsNullOrEmpty(sPin) ? " " : sPin).Append("\r\n");
                    }
                }
                // One send for the whole tab, then a half-second wait before the popup.
                sendCmdWithoutResult(command.ToString());
                Thread.Sleep(500);
                CommonUtils.ShowPopupMessage(ShowMessage.SetupCompletedMessage, "", MessageBoxButtons.OK, MessageBoxIcon.None);
                ret = true;
            }
            catch (Exception e) {
                MessageBox.Show(e.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return ret;
        }

        /// <summary>
        /// Reads the settings of the selected port tab into settingValue.portSetting and always
        /// finishes by refreshing the port controls, even when a query returned too little to
        /// parse.
        /// </summary>
        private void Port_Get_Click() {
            String tabPage = TabC_Port_Setting.SelectedTab.Name;
            if (tabPage.Contains("Tab_LanIP")) {
                // The three replies are expected on the first three lines: alias, network settings
                // and DNS.
                String[] ret = sendCmdAndGetResult("^XSET,ALIAS\r\n^NS\r\n^NT", 3, true).Split(new String[] { "\r\n" }, StringSplitOptions.None);
                if (ret.Length >= 3) {
                    settingValue.portSetting.LANAliasName = ret[0];
                    // Network fields: a first field containing "D" means DHCP, then address, mask
                    // and gateway, with the port taken from the last field to skip the empty ones.
                    String[] sub = ret[1].Split(new Char[]{','});

                    settingValue.portSetting.LANDHCP = sub[0].Contains("D");
                    settingValue.portSetting.LANIPAddress = sub[1];
                    settingValue.portSetting.LANSubnetMask = sub[2];
                    settingValue.portSetting.LANDefaultGateway = sub[3];
                    settingValue.portSetting.LANPort = sub[(sub.Length - 1)];
                    // The DNS line gives the server address first and, when present, a name with
                    // every "?" removed.
                    sub = ret[2].Split(new Char[] { ',' });
                    settingValue.portSetting.LANDNSIP = sub[0];
                    if (sub.Length > 1)
                        settingValue.portSetting.LANDNSName = sub[1].Replace("?","");
                }
            }
            else if (tabPage.Contains("Tab_Lan8021X")) {
                // Stays 0 unless the METHOD reply parses, and picks which 802.1X panels are shown
                // afterwards.
                int authMethod = 0;
                try {
                    StringBuilder command = new StringBuilder();
                    // Seven queries, one per line; the reply lines are matched to them by
                    // position, index 0 for METHOD through index 6 for PSKPASSWORD.
                    command.AppendLine("~L,METHOD");
                    command.AppendLine("~L,TLSVERSION");
                    command.AppendLine("~L,INNERMETHOD");
                    command.AppendLine("~L,IDENTITY");
                    command.AppendLine("~L,USERNAME");
                    command.AppendLine("~L,USERPASS");
                    command.AppendLine("~L,PSKPASSWORD");
                    String result = sendCmdAndGetResult(command.ToString(), 3, true);
                    String[] splitCommand = new String[]{ "\r\n" , "\r" , "\n" };
                    // Counts the non-empty query lines, which is 7, to check the reply has at
                    // least one line per query.
                    Int32 commandcount = command.ToString().Split(splitCommand, StringSplitOptions.RemoveEmptyEntries).Length;
                    // Splits on any of the three line-break forms and keeps empty entries, so
                    // positions stay aligned with the queries.
                    String[] ret = result.Split(splitCommand, StringSplitOptions.None);
                    // An empty reply or fewer than seven lines disables the 802.1X panel and
                    // throws "Not Support", which the catch below shows.
                    if (result == "" || ret.Length < commandcount) {
                        FlowPnl_8021X.Enabled = false;
                        throw new Exception("Not Support");
                    }
                    FlowPnl_8021X.Enabled = true;
                    // Lines past index 6 are trimmed but not stored.
                    for (int i = 0; i < ret.Length; i++) {
                        if (String.IsNullOrEmpty(ret[i]))
                            ret[i] = "";
                        ret[i] = ret[i].Trim();
                        // A METHOD reply that is not an integer is stored as 0.
                        if (i == 0) {   //METHOD
                            Int32 method;
                            if (!Int32.TryParse(ret[i], out method)) method = 0;
                            settingValue.portSetting.XAuthenticationMethod = method;
                            authMethod = method;
                        }
                        else if (i == 1) {  //VERSION
                            // "v1.2" gives 1; any other reply falls to the else, where an integer
                            // is stored as is and anything else, such as "v1.0", ends as 0.
                            if (ret[i].Contains("v1.0")) settingValue.portSetting.XTLSVersion = 0;
                            if (ret[i].Contains("v1.2")) settingValue.portSetting.XTLSVersion = 1;
                            else {
                                Int32 version;
                                if (Int32.TryParse(ret[i], out version)) settingValue.portSetting.XTLSVersion = version;
                                else settingValue.portSetting.XTLSVersion = 0;
                            }
                        }
                        else if (i == 2) {  //INNERMETHOD
                            Int32 method;
                            if (!Int32.TryParse(ret[i], out method)) method = 0;
                            settingValue.portSetting.XInnerMethod = method;
                        }
                        else if (i == 3) {  //IDENTITY
                            // The "Not Set" reply is stored as an empty string, for IDENTITY and
                            // the three fields after it.
                            if (ret[i].Contains("Not Set")) ret[i] = "";
                            settingValue.portSetting.XAnonymousIdentity = ret[i];
                        }
                        else if (i == 4) {  //USERNAME
                            if (ret[i].Contains("Not Set")) ret[i] = "";
                            settingValue.portSetting.XUsername = ret[i];
                        }
                        else if (i == 5) {  //USERPASS
                            if (ret[i].Contains("Not Set")) ret[i] = "";
                            // Both password replies are passed through CommonUtils.PasswordEncode
                            // before they are stored.
                            settingValue.portSetting.XPassword = CommonUtils.PasswordEncode( ret[i]);
                        }
                        else if (i == 6) {  //PSKPASSWORD
                            if (ret[i].Contains("Not Set")) ret[i] = "";
                            settingValue.portSetting.XPrivateKeyPwd = CommonUtils.PasswordEncode(ret[i]);
                        }
                    }
                    // Shows the panels for the METHOD value read above, or for 0 when it did not
                    // parse.
                    SetPnlVisible(authMethod);
                } catch (Exception ex) {
                    MessageBox.Show(ex.Message, this.Text);
                }
            }
            else if (tabPage.Contains("Tab_COMPort")) {
                String[] ret = sendCmdAndGetResult("^XGET,CONFIG",3,true).Split(new String[]{"\r\n"}, StringSplitOptions.None);
                foreach (String s in ret) {
                    // The serial settings are read from the configuration line containing "Serial
                    // port"; the text after the "Serial port: " prefix length must hold exactly
                    // four comma fields.
                    if (s.Contains("Serial port")) {
                        String[] tmp = s.Substring("Serial port: ".Length).Split(new Char[] { ',' });
                        if (tmp.Length == 4) {
                            // The first field is the two-character baud prefix that Port_Set_Click
                            // sends, mapped back to the full rate, so "11" gives "115200".
                            switch (tmp[0]) {
                                case "48":
                                    settingValue.portSetting.COMBaudrate = "4800";
                                    break;
                                case "19":
                                    settingValue.portSetting.COMBaudrate = "19200";
                                    break;
                                case "38":
                                    settingValue.portSetting.COMBaudrate = "38400";
                                    break;
                                case "57":
                                    settingValue.portSetting.COMBaudrate = "57600";
                                    break;
                                case "11":
                                    settingValue.portSetting.COMBaudrate = "115200";
                                    break;
                                case "23":
                                    settingValue.portSetting.COMBaudrate = "230400";
                                    break;
                                case "46":
                                    settingValue.portSetting.COMBaudrate = "460800";
                                    break;
                                case "92":
                                    settingValue.portSetting.COMBaudrate = "921600";
                                    break;
                                // Any unknown prefix, including "96", is shown as 9600.
                                default:
                                    settingValue.portSetting.COMBaudrate = "9600";
                                    break;
                            }
                            settingValue.portSetting.COMParity = tmp[1];
                            settingValue.portSetting.COMDataBits = tmp[2];
                            settingValue.portSetting.COMStopBits = tmp[3];
                        }
                    }
                }
            }
            else if (tabPage.Contains("Tab_BT")) {
                // The three replies are expected on the first three lines: name, PIN use flag and
                // PIN code.
                String[] ret = sendCmdAndGetResult("^NW,BNICKNAME\r\n^NW,BSSP\r\n^NW,BPINCODE",3, true).Split(new String[]{"\r\n"},StringSplitOptions.None);
                if ( ret.Length >= 3) {
                    settingValue.portSetting.BTName = ret[0];
                    Int32 col;
                    // A flag that does not parse is taken as 1, which reads as PIN not in use.
                    if (!Int32.TryParse(ret[1], out col)) col = 1;
                    settingValue.portSetting.BTUsePinCode = (col != 1);
                    settingValue.portSetting.BTPinCode = ret[2];
                }
            }
            Port_SettingValue2UI();
        }

        /// <summary>
        /// Switching port tabs triggers the Get button's Click, so each tab is filled from the
        /// printer when shown.
        /// </summary>
        private void TabC_Port_Setting_SelectedIndexChanged(object sender, EventArgs e) {
            Btn_Port_Get.PerformClick();
        }
        #region IP
        /// <summary>
        /// Shared by both IP radio buttons; the static-address table is enabled with inset borders
        /// only while static is chosen, and disabled with no borders for DHCP.
        /// </summary>
        private void Rb_Port_IPby_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rb = (RadioButton)sender;
            if (rb.Name == "Rb_Port_IPbyDHCP")
            {
                if (rb.Checked)
                {
                    Table_Port_StaticIP.Enabled = false;
                    Table_Port_StaticIP.CellBorderStyle = TableLayoutPanelCellBorderStyle.None;
                }
            }
            else if (rb.Name == "Rb_Port_IPbyStatic")
            {
                if (rb.Checked)
                {
                    Table_Port_StaticIP.Enabled = true;
                    Table_Port_StaticIP.CellBorderStyle = TableLayoutPanelCellBorderStyle.Inset;
                }
            }
        }
        #endregion


        #endregion

    }
}
