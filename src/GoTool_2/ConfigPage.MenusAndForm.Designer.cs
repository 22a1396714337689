namespace GoTool_2
{
    public partial class ConfigPage
    {
        /// <summary>
        /// Last part of the designer code: the menus, the status box, the combo items, the form
        /// itself and its events, the workers, and the layout resumes matching InitializeComponent.
        /// </summary>
        private void InitializeComponentPart5()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigPage));
            this.errorProvider1.SetIconAlignment(this.textBox25, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBox25.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.textBox25, ((int)(resources.GetObject("textBox25.IconPadding"))));
            this.textBox25.Name = "textBox25";
            this.toolTip1.SetToolTip(this.textBox25, resources.GetString("textBox25.ToolTip"));
            resources.ApplyResources(this.label54, "label54");
            this.errorProvider1.SetError(this.label54, resources.GetString("label54.Error"));
            this.errorProvider1.SetIconAlignment(this.label54, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label54.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.label54, ((int)(resources.GetObject("label54.IconPadding"))));
            this.label54.Name = "label54";
            this.toolTip1.SetToolTip(this.label54, resources.GetString("label54.ToolTip"));
            resources.ApplyResources(this.label49, "label49");
            this.errorProvider1.SetError(this.label49, resources.GetString("label49.Error"));
            this.errorProvider1.SetIconAlignment(this.label49, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label49.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.label49, ((int)(resources.GetObject("label49.IconPadding"))));
            this.label49.Name = "label49";
            this.toolTip1.SetToolTip(this.label49, resources.GetString("label49.ToolTip"));
            // menuStrip1: the position of each language item is its LangID.
            resources.ApplyResources(this.menuStrip1, "menuStrip1");
            this.errorProvider1.SetError(this.menuStrip1, resources.GetString("menuStrip1.Error"));
            this.errorProvider1.SetIconAlignment(this.menuStrip1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("menuStrip1.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.menuStrip1, ((int)(resources.GetObject("menuStrip1.IconPadding"))));
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolsToolStripMenuItem,
            this.printerToolStripMenuItem,
            this.languageToolStripMenuItem,
            this.advancedToolStripMenuItem,
            this.aboutToolStripMenuItem});
            this.menuStrip1.Name = "menuStrip1";
            this.toolTip1.SetToolTip(this.menuStrip1, resources.GetString("menuStrip1.ToolTip"));
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tPHToolToolStripMenuItem,
            this.sensorToolToolStripMenuItem,
            this.lOCKCMDToolStripMenuItem});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            resources.ApplyResources(this.toolsToolStripMenuItem, "toolsToolStripMenuItem");
            this.tPHToolToolStripMenuItem.Name = "tPHToolToolStripMenuItem";
            resources.ApplyResources(this.tPHToolToolStripMenuItem, "tPHToolToolStripMenuItem");
            this.tPHToolToolStripMenuItem.Click += new System.EventHandler(this.TPHToolStripMenuItem_Click);
            this.sensorToolToolStripMenuItem.Name = "sensorToolToolStripMenuItem";
            resources.ApplyResources(this.sensorToolToolStripMenuItem, "sensorToolToolStripMenuItem");
            this.sensorToolToolStripMenuItem.Click += new System.EventHandler(this.SensorToolStripMenuItem_Click);
            this.lOCKCMDToolStripMenuItem.Name = "lOCKCMDToolStripMenuItem";
            resources.ApplyResources(this.lOCKCMDToolStripMenuItem, "lOCKCMDToolStripMenuItem");
            this.lOCKCMDToolStripMenuItem.Click += new System.EventHandler(this.LockcmdToolStripMenuItem_Click);
            this.printerToolStripMenuItem.BackColor = System.Drawing.Color.Gold;
            this.printerToolStripMenuItem.Name = "printerToolStripMenuItem";
            resources.ApplyResources(this.printerToolStripMenuItem, "printerToolStripMenuItem");
            this.printerToolStripMenuItem.Click += new System.EventHandler(this.printerToolStripMenuItem_Click);
            this.languageToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.englishToolStripMenuItem,
            this.chineseTraditionalToolStripMenuItem,
            this.chineseSimplifyToolStripMenuItem,
            this.russianToolStripMenuItem});
            this.languageToolStripMenuItem.Name = "languageToolStripMenuItem";
            resources.ApplyResources(this.languageToolStripMenuItem, "languageToolStripMenuItem");
            this.languageToolStripMenuItem.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.languageToolStripMenuItem_DropDownItemClicked);
            this.englishToolStripMenuItem.Name = "englishToolStripMenuItem";
            resources.ApplyResources(this.englishToolStripMenuItem, "englishToolStripMenuItem");
            this.chineseTraditionalToolStripMenuItem.Name = "chineseTraditionalToolStripMenuItem";
            resources.ApplyResources(this.chineseTraditionalToolStripMenuItem, "chineseTraditionalToolStripMenuItem");
            this.chineseSimplifyToolStripMenuItem.Name = "chineseSimplifyToolStripMenuItem";
            resources.ApplyResources(this.chineseSimplifyToolStripMenuItem, "chineseSimplifyToolStripMenuItem");
            this.russianToolStripMenuItem.Name = "russianToolStripMenuItem";
            resources.ApplyResources(this.russianToolStripMenuItem, "russianToolStripMenuItem");
            this.advancedToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.debugLogModeToolStripMenuItem,
            this.DLModeToolStripMenuItem,
            this.setupAutoSensingToolStripMenuItem});
            this.advancedToolStripMenuItem.Name = "advancedToolStripMenuItem";
            resources.ApplyResources(this.advancedToolStripMenuItem, "advancedToolStripMenuItem");
            this.advancedToolStripMenuItem.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.advancedToolStripMenuItem_DropDownItemClicked);
            this.debugLogModeToolStripMenuItem.Name = "debugLogModeToolStripMenuItem";
            resources.ApplyResources(this.debugLogModeToolStripMenuItem, "debugLogModeToolStripMenuItem");
            this.DLModeToolStripMenuItem.Name = "DLModeToolStripMenuItem";
            resources.ApplyResources(this.DLModeToolStripMenuItem, "DLModeToolStripMenuItem");
            this.setupAutoSensingToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.noneToolStripMenuItem,
            this.whenTurnOnToolStripMenuItem,
            this.whenCoverClosedToolStripMenuItem,
            this.whenOnOrClosedToolStripMenuItem});
            this.setupAutoSensingToolStripMenuItem.Name = "setupAutoSensingToolStripMenuItem";
            resources.ApplyResources(this.setupAutoSensingToolStripMenuItem, "setupAutoSensingToolStripMenuItem");
            this.setupAutoSensingToolStripMenuItem.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.setupAutoSensingToolStripMenuItem_DropDownItemClicked);
            this.noneToolStripMenuItem.Name = "noneToolStripMenuItem";
            resources.ApplyResources(this.noneToolStripMenuItem, "noneToolStripMenuItem");
            this.whenTurnOnToolStripMenuItem.Name = "whenTurnOnToolStripMenuItem";
            resources.ApplyResources(this.whenTurnOnToolStripMenuItem, "whenTurnOnToolStripMenuItem");
            this.whenCoverClosedToolStripMenuItem.Name = "whenCoverClosedToolStripMenuItem";
            resources.ApplyResources(this.whenCoverClosedToolStripMenuItem, "whenCoverClosedToolStripMenuItem");
            this.whenOnOrClosedToolStripMenuItem.Name = "whenOnOrClosedToolStripMenuItem";
            resources.ApplyResources(this.whenOnOrClosedToolStripMenuItem, "whenOnOrClosedToolStripMenuItem");
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            resources.ApplyResources(this.aboutToolStripMenuItem, "aboutToolStripMenuItem");
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // Btn_GetPrinterStatus: its colour is also the status box colour for a ready printer.
            resources.ApplyResources(this.Btn_GetPrinterStatus, "Btn_GetPrinterStatus");
            this.Btn_GetPrinterStatus.BackColor = System.Drawing.Color.LightGreen;
            this.errorProvider1.SetError(this.Btn_GetPrinterStatus, resources.GetString("Btn_GetPrinterStatus.Error"));
            this.errorProvider1.SetIconAlignment(this.Btn_GetPrinterStatus, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("Btn_GetPrinterStatus.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.Btn_GetPrinterStatus, ((int)(resources.GetObject("Btn_GetPrinterStatus.IconPadding"))));
            this.Btn_GetPrinterStatus.Name = "Btn_GetPrinterStatus";
            this.toolTip1.SetToolTip(this.Btn_GetPrinterStatus, resources.GetString("Btn_GetPrinterStatus.ToolTip"));
            this.Btn_GetPrinterStatus.UseVisualStyleBackColor = false;
            this.Btn_GetPrinterStatus.Click += new System.EventHandler(this.Btn_Status_Command_Click);
            resources.ApplyResources(this.Tb_PrinterStatus, "Tb_PrinterStatus");
            this.errorProvider1.SetError(this.Tb_PrinterStatus, resources.GetString("Tb_PrinterStatus.Error"));
            this.errorProvider1.SetIconAlignment(this.Tb_PrinterStatus, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("Tb_PrinterStatus.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.Tb_PrinterStatus, ((int)(resources.GetObject("Tb_PrinterStatus.IconPadding"))));
            this.Tb_PrinterStatus.Name = "Tb_PrinterStatus";
            this.Tb_PrinterStatus.ReadOnly = true;
            this.toolTip1.SetToolTip(this.Tb_PrinterStatus, resources.GetString("Tb_PrinterStatus.ToolTip"));
            // menuStrip2: its two items show the USB string and the firmware text at run time.
            resources.ApplyResources(this.menuStrip2, "menuStrip2");
            this.errorProvider1.SetError(this.menuStrip2, resources.GetString("menuStrip2.Error"));
            this.errorProvider1.SetIconAlignment(this.menuStrip2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("menuStrip2.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.menuStrip2, ((int)(resources.GetObject("menuStrip2.IconPadding"))));
            this.menuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.usbStringtoolStripMenuItem,
            this.BtoolStripMenuItem});
            this.menuStrip2.Name = "menuStrip2";
            this.toolTip1.SetToolTip(this.menuStrip2, resources.GetString("menuStrip2.ToolTip"));
            this.usbStringtoolStripMenuItem.Name = "usbStringtoolStripMenuItem";
            resources.ApplyResources(this.usbStringtoolStripMenuItem, "usbStringtoolStripMenuItem");
            this.BtoolStripMenuItem.Name = "BtoolStripMenuItem";
            resources.ApplyResources(this.BtoolStripMenuItem, "BtoolStripMenuItem");
            // The 802.1X and Wi-Fi mode items, added to their combos in declaration order.
            this.Cbo_Portx_Auth.Items.Add(this.Item_Port_Auth_None);
            this.Cbo_Portx_Auth.Items.Add(this.Item_Port_Auth_PEAP);
            this.Cbo_Portx_Auth.Items.Add(this.Item_Port_Auth_TTLS);
            this.Cbo_Portx_Auth.Items.Add(this.Item_Port_Auth_TLS);
            this.Cbo_Portx_TLS.Items.Add(this.Item_Port_TLS_10);
            this.Cbo_Portx_TLS.Items.Add(this.Item_Port_TLS_12);
            this.Cbo_Portx_TLS.Items.Add(this.Item_Port_TLS_13);
            this.Cbo_Portx_Inner.Items.Add(this.Item_Port_Inner_Pap);
            this.Cbo_Portx_Inner.Items.Add(this.Item_Port_Inner_Chap);
            this.Cbo_Portx_Inner.Items.Add(this.Item_Port_Inner_MSChap);
            this.Cbo_Portx_Inner.Items.Add(this.Item_Port_Inner_MSChapV2);
            this.Cbo_Wifi_OperatingType.Items.Add(this.Item_Wifi_Type_StationMode);
            this.Cbo_Wifi_OperatingType.Items.Add(this.Item_Wifi_Type_AdHoc);
            this.Cbo_Wifi_OperatingType.Items.Add(this.Item_Wifi_Type_APMode);
            resources.ApplyResources(this.Item_Port_Auth_None, "Item_Port_Auth_None");
            this.Item_Port_Auth_None.Name = "Item_Port_Auth_None";
            resources.ApplyResources(this.Item_Port_Auth_PEAP, "Item_Port_Auth_PEAP");
            this.Item_Port_Auth_PEAP.Name = "Item_Port_Auth_PEAP";
            resources.ApplyResources(this.Item_Port_Auth_TTLS, "Item_Port_Auth_TTLS");
            this.Item_Port_Auth_TTLS.Name = "Item_Port_Auth_TTLS";
            resources.ApplyResources(this.Item_Port_Auth_TLS, "Item_Port_Auth_TLS");
            this.Item_Port_Auth_TLS.Name = "Item_Port_Auth_TLS";
            resources.ApplyResources(this.Item_Port_TLS_10, "Item_Port_TLS_10");
            this.Item_Port_TLS_10.Name = "Item_Port_TLS_10";
            resources.ApplyResources(this.Item_Port_TLS_12, "Item_Port_TLS_12");
            this.Item_Port_TLS_12.Name = "Item_Port_TLS_12";
            resources.ApplyResources(this.Item_Port_TLS_13, "Item_Port_TLS_13");
            this.Item_Port_TLS_13.Name = "Item_Port_TLS_13";
            resources.ApplyResources(this.Item_Port_Inner_Pap, "Item_Port_Inner_Pap");
            this.Item_Port_Inner_Pap.Name = "Item_Port_Inner_Pap";
            resources.ApplyResources(this.Item_Port_Inner_Chap, "Item_Port_Inner_Chap");
            this.Item_Port_Inner_Chap.Name = "Item_Port_Inner_Chap";
            resources.ApplyResources(this.Item_Port_Inner_MSChap, "Item_Port_Inner_MSChap");
            this.Item_Port_Inner_MSChap.Name = "Item_Port_Inner_MSChap";
            resources.ApplyResources(this.Item_Port_Inner_MSChapV2, "Item_Port_Inner_MSChapV2");
            this.Item_Port_Inner_MSChapV2.Name = "Item_Port_Inner_MSChapV2";
            resources.ApplyResources(this.Item_Wifi_Type_StationMode, "Item_Wifi_Type_StationMode");
            this.Item_Wifi_Type_StationMode.Name = "Item_Wifi_Type_StationMode";
            resources.ApplyResources(this.Item_Wifi_Type_AdHoc, "Item_Wifi_Type_AdHoc");
            this.Item_Wifi_Type_AdHoc.Name = "Item_Wifi_Type_AdHoc";
            resources.ApplyResources(this.Item_Wifi_Type_APMode, "Item_Wifi_Type_APMode");
            this.Item_Wifi_Type_APMode.Name = "Item_Wifi_Type_APMode";
            this.errorProvider1.ContainerControl = this;
            // The four workers; each completion closes the Loading box the caller waits on.
            this.BackgroundWorker_SendByte.DoWork += new System.ComponentModel.DoWorkEventHandler(this.BackgroundWorker_SendByte_DoWork);
            this.BackgroundWorker_SendByte.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.BackgroundWorker_SendRead_RunWorkerCompleted);
            this.BackgroundWorker_SendRead.DoWork += new System.ComponentModel.DoWorkEventHandler(this.BackgroundWorker_SendRead_DoWork);
            this.BackgroundWorker_SendRead.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.BackgroundWorker_SendRead_RunWorkerCompleted);
            this.BackgroundWorker_StatusCheck.DoWork += new System.ComponentModel.DoWorkEventHandler(this.BackgroundWorker_StatusCheck_DoWork);
            this.BackgroundWorker_StatusCheck.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.BackgroundWorker_SendRead_RunWorkerCompleted);
            this.BackgroundWorker_SendRead_NoCheck.DoWork += new System.ComponentModel.DoWorkEventHandler(this.BackgroundWorker_SendReadNoCheck_DoWork);
            this.BackgroundWorker_SendRead_NoCheck.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.BackgroundWorker_SendRead_RunWorkerCompleted);
            // imageList_Wifi_SignalStrength: one image per signal level for the AP grid.
            this.imageList_Wifi_SignalStrength.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList_Wifi_SignalStrength.ImageStream")));
            this.imageList_Wifi_SignalStrength.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList_Wifi_SignalStrength.Images.SetKeyName(0, "signal0.png");
            this.imageList_Wifi_SignalStrength.Images.SetKeyName(1, "signal1.png");
            this.imageList_Wifi_SignalStrength.Images.SetKeyName(2, "signal2.png");
            this.imageList_Wifi_SignalStrength.Images.SetKeyName(3, "signal3.png");
            this.imageList_Wifi_SignalStrength.Images.SetKeyName(4, "signal4.png");
            // ConfigPage: KeyPreview lets the form see the keys of the advanced-function passphrase.
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.Btn_GetPrinterStatus);
            this.Controls.Add(this.Tb_PrinterStatus);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.menuStrip2);
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "ConfigPage";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ConfigPage_FormClosing);
            this.Shown += new System.EventHandler(this.ConfigPage_Shown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ConfigPage_KeyPress);
            this.tabControl1.ResumeLayout(false);
            this.Tab_MainStatus.ResumeLayout(false);
            this.Pnl_StatusButtons.ResumeLayout(false);
            this.TabC_Status_Functions.ResumeLayout(false);
            this.Tab_Status_BasicCommands.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.Pnl_Status_SendCommand.ResumeLayout(false);
            this.Pnl_Status_SendCommand.PerformLayout();
            this.Tab_Status_Customize.ResumeLayout(false);
            this.flowLayoutPanel2.ResumeLayout(false);
            this.Tab_Status_FromFile.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Grid_Status_CommandFile)).EndInit();
            this.panel2.ResumeLayout(false);
            this.Pnl_Terminal.ResumeLayout(false);
            this.Pnl_Terminal.PerformLayout();
            this.Tab_MainBasicSetting.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.Pnl_Basic_RTCSetting.ResumeLayout(false);
            this.Pnl_Basic_RTCSetting.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUM_Basic_LabelPerCut)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUM_Basic_TearOffPos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUM_Basic_HorizontalOffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUM_Basic_VerticalOffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUM_Basic_Darkness)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUM_Basic_Speed)).EndInit();
            this.tableLayoutPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.NUM_Basic_PaperHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUM_Basic_PaperWidth)).EndInit();
            this.Tab_MainPortSetting.ResumeLayout(false);
            this.TabC_Port_Setting.ResumeLayout(false);
            this.Tab_LanIP.ResumeLayout(false);
            this.Tab_LanIP.PerformLayout();
            this.Table_Port_StaticIP.ResumeLayout(false);
            this.Table_Port_StaticIP.PerformLayout();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.Tab_Lan8021X.ResumeLayout(false);
            this.FlowPnl_8021X.ResumeLayout(false);
            this.Pnl_Portx_Auth.ResumeLayout(false);
            this.Pnl_Portx_Auth.PerformLayout();
            this.Pnl_Portx_TLS.ResumeLayout(false);
            this.Pnl_Portx_TLS.PerformLayout();
            this.Pnl_Portx_Inner.ResumeLayout(false);
            this.Pnl_Portx_Inner.PerformLayout();
            this.Pnl_Portx_Identity.ResumeLayout(false);
            this.Pnl_Portx_Identity.PerformLayout();
            this.Pnl_Portx_UserName.ResumeLayout(false);
            this.Pnl_Portx_UserName.PerformLayout();
            this.Pnl_Portx_UserPwd.ResumeLayout(false);
            this.Pnl_Portx_UserPwd.PerformLayout();
            this.Pnl_Portx_CA.ResumeLayout(false);
            this.Pnl_Portx_CA.PerformLayout();
            this.Pnl_Portx_UserCert.ResumeLayout(false);
            this.Pnl_Portx_UserCert.PerformLayout();
            this.Pnl_Portx_PrivateKey.ResumeLayout(false);
            this.Pnl_Portx_PrivateKey.PerformLayout();
            this.Pnl_Portx_PrivateKeyPwd.ResumeLayout(false);
            this.Pnl_Portx_PrivateKeyPwd.PerformLayout();
            this.Tab_COMPort.ResumeLayout(false);
            this.GB_Port_COMPort.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.Tab_BT.ResumeLayout(false);
            this.GB_Port_BluetoothClassic.ResumeLayout(false);
            this.GB_Port_BluetoothClassic.PerformLayout();
            this.Tab_MainWifiSetting.ResumeLayout(false);
            this.Tab_MainWifiSetting.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Grid_Wifi_APList)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.Tab_MainDownloads.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Grid_Download_Column)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.Pnl_Download_USBDrivePath.ResumeLayout(false);
            this.Pnl_Download_USBDrivePath.PerformLayout();
            this.Tab_MainUpdate.ResumeLayout(false);
            this.Group_Update_Firmware.ResumeLayout(false);
            this.Group_Update_Firmware.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.menuStrip2.ResumeLayout(false);
            this.menuStrip2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
