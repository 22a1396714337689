#pragma warning disable 1591

namespace GoTool_2
{
    partial class ConfigPage
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponentPart2()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigPage));
            this.Col_Status_FilePath.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            resources.ApplyResources(this.Col_Status_FilePath, "Col_Status_FilePath");
            this.Col_Status_FilePath.Name = "Col_Status_FilePath";
            this.Col_Status_FilePath.ReadOnly = true;
            this.Col_Status_FilePath.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Col_Status_Size.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            resources.ApplyResources(this.Col_Status_Size, "Col_Status_Size");
            this.Col_Status_Size.Name = "Col_Status_Size";
            this.Col_Status_Size.ReadOnly = true;
            this.Col_Status_Size.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.panel2.Controls.Add(this.Btn_Status_RemoveFile);
            this.panel2.Controls.Add(this.Btn_Status_AddFile);
            this.panel2.Controls.Add(this.Btn_Status_SendFile);
            this.errorProvider1.SetError(this.panel2, resources.GetString("panel2.Error"));
            this.errorProvider1.SetIconAlignment(this.panel2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panel2.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.panel2, ((int)(resources.GetObject("panel2.IconPadding"))));
            this.panel2.Name = "panel2";
            this.toolTip1.SetToolTip(this.panel2, resources.GetString("panel2.ToolTip"));
            // 
            // Btn_Status_RemoveFile
            // 
            resources.ApplyResources(this.Btn_Status_RemoveFile, "Btn_Status_RemoveFile");
            this.errorProvider1.SetError(this.Btn_Status_RemoveFile, resources.GetString("Btn_Status_RemoveFile.Error"));
            this.errorProvider1.SetIconAlignment(this.Btn_Status_RemoveFile, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("Btn_Status_RemoveFile.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.Btn_Status_RemoveFile, ((int)(resources.GetObject("Btn_Status_RemoveFile.IconPadding"))));
            this.Btn_Status_RemoveFile.Name = "Btn_Status_RemoveFile";
            this.toolTip1.SetToolTip(this.Btn_Status_RemoveFile, resources.GetString("Btn_Status_RemoveFile.ToolTip"));
            this.Btn_Status_RemoveFile.UseVisualStyleBackColor = true;
            this.Btn_Status_RemoveFile.Click += new System.EventHandler(this.Btn_Status_RemoveFile_Click);
            // 
            // Btn_Status_AddFile
            // 
            resources.ApplyResources(this.Btn_Status_AddFile, "Btn_Status_AddFile");
            this.errorProvider1.SetError(this.Btn_Status_AddFile, resources.GetString("Btn_Status_AddFile.Error"));
            this.errorProvider1.SetIconAlignment(this.Btn_Status_AddFile, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("Btn_Status_AddFile.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.Btn_Status_AddFile, ((int)(resources.GetObject("Btn_Status_AddFile.IconPadding"))));
            this.Btn_Status_AddFile.Name = "Btn_Status_AddFile";
            this.toolTip1.SetToolTip(this.Btn_Status_AddFile, resources.GetString("Btn_Status_AddFile.ToolTip"));
            this.Btn_Status_AddFile.UseVisualStyleBackColor = true;
            this.Btn_Status_AddFile.Click += new System.EventHandler(this.Btn_Status_AddFile_Click);
            // 
            // Btn_Status_SendFile
            // 
            resources.ApplyResources(this.Btn_Status_SendFile, "Btn_Status_SendFile");
            this.errorProvider1.SetError(this.Btn_Status_SendFile, resources.GetString("Btn_Status_SendFile.Error"));
            this.errorProvider1.SetIconAlignment(this.Btn_Status_SendFile, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("Btn_Status_SendFile.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.Btn_Status_SendFile, ((int)(resources.GetObject("Btn_Status_SendFile.IconPadding"))));
            this.Btn_Status_SendFile.Name = "Btn_Status_SendFile";
            this.toolTip1.SetToolTip(this.Btn_Status_SendFile, resources.GetString("Btn_Status_SendFile.ToolTip"));
            this.Btn_Status_SendFile.UseVisualStyleBackColor = true;
            this.Btn_Status_SendFile.Click += new System.EventHandler(this.Btn_Status_SendFile_Click);
            // 
            // Pnl_Terminal
            // 
            resources.ApplyResources(this.Pnl_Terminal, "Pnl_Terminal");
            this.Pnl_Terminal.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Pnl_Terminal.Controls.Add(this.Tb_Status_Terminal);
            this.Pnl_Terminal.Controls.Add(this.Btn_Status_ClearTerminal);
            this.errorProvider1.SetError(this.Pnl_Terminal, resources.GetString("Pnl_Terminal.Error"));
            this.errorProvider1.SetIconAlignment(this.Pnl_Terminal, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("Pnl_Terminal.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.Pnl_Terminal, ((int)(resources.GetObject("Pnl_Terminal.IconPadding"))));
            this.Pnl_Terminal.Name = "Pnl_Terminal";
            this.toolTip1.SetToolTip(this.Pnl_Terminal, resources.GetString("Pnl_Terminal.ToolTip"));
            // 
            // Tb_Status_Terminal
            // 
            resources.ApplyResources(this.Tb_Status_Terminal, "Tb_Status_Terminal");
            this.Tb_Status_Terminal.BackColor = System.Drawing.SystemColors.Info;
            this.errorProvider1.SetError(this.Tb_Status_Terminal, resources.GetString("Tb_Status_Terminal.Error"));
            this.errorProvider1.SetIconAlignment(this.Tb_Status_Terminal, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("Tb_Status_Terminal.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.Tb_Status_Terminal, ((int)(resources.GetObject("Tb_Status_Terminal.IconPadding"))));
            this.Tb_Status_Terminal.Name = "Tb_Status_Terminal";
            this.Tb_Status_Terminal.ReadOnly = true;
            this.toolTip1.SetToolTip(this.Tb_Status_Terminal, resources.GetString("Tb_Status_Terminal.ToolTip"));
            // 
            // Btn_Status_ClearTerminal
            // 
            resources.ApplyResources(this.Btn_Status_ClearTerminal, "Btn_Status_ClearTerminal");
            this.Btn_Status_ClearTerminal.BackColor = System.Drawing.Color.White;
            this.errorProvider1.SetError(this.Btn_Status_ClearTerminal, resources.GetString("Btn_Status_ClearTerminal.Error"));
            this.errorProvider1.SetIconAlignment(this.Btn_Status_ClearTerminal, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("Btn_Status_ClearTerminal.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.Btn_Status_ClearTerminal, ((int)(resources.GetObject("Btn_Status_ClearTerminal.IconPadding"))));
            this.Btn_Status_ClearTerminal.Name = "Btn_Status_ClearTerminal";
            this.toolTip1.SetToolTip(this.Btn_Status_ClearTerminal, resources.GetString("Btn_Status_ClearTerminal.ToolTip"));
            this.Btn_Status_ClearTerminal.UseVisualStyleBackColor = false;
            this.Btn_Status_ClearTerminal.Click += new System.EventHandler(this.Btn_Status_ClearTerminal_Click);
            // 
            // Tab_MainBasicSetting
            // 
            resources.ApplyResources(this.Tab_MainBasicSetting, "Tab_MainBasicSetting");
            this.Tab_MainBasicSetting.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(203)))), ((int)(((byte)(203)))));
            this.Tab_MainBasicSetting.Controls.Add(this.groupBox1);
            this.Tab_MainBasicSetting.Controls.Add(this.tableLayoutPanel1);
            this.Tab_MainBasicSetting.Controls.Add(this.Btn_Basic_Set);
            this.Tab_MainBasicSetting.Controls.Add(this.Btn_Basic_Get);
            this.Tab_MainBasicSetting.Name = "Tab_MainBasicSetting";
            this.toolTip1.SetToolTip(this.Tab_MainBasicSetting, resources.GetString("Tab_MainBasicSetting.ToolTip"));
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.Pnl_Basic_RTCSetting);
            this.groupBox1.Controls.Add(this.Chk_Basic_RTC);
            this.errorProvider1.SetError(this.groupBox1, resources.GetString("groupBox1.Error"));
            this.errorProvider1.SetIconAlignment(this.groupBox1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupBox1.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.groupBox1, ((int)(resources.GetObject("groupBox1.IconPadding"))));
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            this.toolTip1.SetToolTip(this.groupBox1, resources.GetString("groupBox1.ToolTip"));
            // 
            // Pnl_Basic_RTCSetting
            // 
            resources.ApplyResources(this.Pnl_Basic_RTCSetting, "Pnl_Basic_RTCSetting");
            this.Pnl_Basic_RTCSetting.Controls.Add(this.Rb_Basic_RTCbyPC);
            this.Pnl_Basic_RTCSetting.Controls.Add(this.DTP_Basic_RTCTime);
            this.Pnl_Basic_RTCSetting.Controls.Add(this.Rb_Basic_RTCbyUser);
            this.Pnl_Basic_RTCSetting.Controls.Add(this.DTP_Basic_RTCDate);
            this.errorProvider1.SetError(this.Pnl_Basic_RTCSetting, resources.GetString("Pnl_Basic_RTCSetting.Error"));
            this.errorProvider1.SetIconAlignment(this.Pnl_Basic_RTCSetting, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("Pnl_Basic_RTCSetting.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.Pnl_Basic_RTCSetting, ((int)(resources.GetObject("Pnl_Basic_RTCSetting.IconPadding"))));
            this.Pnl_Basic_RTCSetting.Name = "Pnl_Basic_RTCSetting";
            this.toolTip1.SetToolTip(this.Pnl_Basic_RTCSetting, resources.GetString("Pnl_Basic_RTCSetting.ToolTip"));
            // 
            // Rb_Basic_RTCbyPC
            // 
            resources.ApplyResources(this.Rb_Basic_RTCbyPC, "Rb_Basic_RTCbyPC");
            this.Rb_Basic_RTCbyPC.Checked = true;
            this.errorProvider1.SetError(this.Rb_Basic_RTCbyPC, resources.GetString("Rb_Basic_RTCbyPC.Error"));
            this.errorProvider1.SetIconAlignment(this.Rb_Basic_RTCbyPC, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("Rb_Basic_RTCbyPC.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.Rb_Basic_RTCbyPC, ((int)(resources.GetObject("Rb_Basic_RTCbyPC.IconPadding"))));
            this.Rb_Basic_RTCbyPC.Name = "Rb_Basic_RTCbyPC";
            this.Rb_Basic_RTCbyPC.TabStop = true;
            this.toolTip1.SetToolTip(this.Rb_Basic_RTCbyPC, resources.GetString("Rb_Basic_RTCbyPC.ToolTip"));
            this.Rb_Basic_RTCbyPC.UseVisualStyleBackColor = true;
            this.Rb_Basic_RTCbyPC.CheckedChanged += new System.EventHandler(this.Rb_Basic_RTCby_CheckedChanged);
            // 
            // DTP_Basic_RTCTime
            // 
            resources.ApplyResources(this.DTP_Basic_RTCTime, "DTP_Basic_RTCTime");
            this.errorProvider1.SetError(this.DTP_Basic_RTCTime, resources.GetString("DTP_Basic_RTCTime.Error"));
            this.DTP_Basic_RTCTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.errorProvider1.SetIconAlignment(this.DTP_Basic_RTCTime, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("DTP_Basic_RTCTime.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.DTP_Basic_RTCTime, ((int)(resources.GetObject("DTP_Basic_RTCTime.IconPadding"))));
            this.DTP_Basic_RTCTime.Name = "DTP_Basic_RTCTime";
            this.DTP_Basic_RTCTime.ShowUpDown = true;
            this.toolTip1.SetToolTip(this.DTP_Basic_RTCTime, resources.GetString("DTP_Basic_RTCTime.ToolTip"));
            // 
            // Rb_Basic_RTCbyUser
            // 
            resources.ApplyResources(this.Rb_Basic_RTCbyUser, "Rb_Basic_RTCbyUser");
            this.errorProvider1.SetError(this.Rb_Basic_RTCbyUser, resources.GetString("Rb_Basic_RTCbyUser.Error"));
            this.errorProvider1.SetIconAlignment(this.Rb_Basic_RTCbyUser, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("Rb_Basic_RTCbyUser.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.Rb_Basic_RTCbyUser, ((int)(resources.GetObject("Rb_Basic_RTCbyUser.IconPadding"))));
            this.Rb_Basic_RTCbyUser.Name = "Rb_Basic_RTCbyUser";
            this.toolTip1.SetToolTip(this.Rb_Basic_RTCbyUser, resources.GetString("Rb_Basic_RTCbyUser.ToolTip"));
            this.Rb_Basic_RTCbyUser.UseVisualStyleBackColor = true;
            this.Rb_Basic_RTCbyUser.CheckedChanged += new System.EventHandler(this.Rb_Basic_RTCby_CheckedChanged);
            // 
            // DTP_Basic_RTCDate
            // 
            resources.ApplyResources(this.DTP_Basic_RTCDate, "DTP_Basic_RTCDate");
            this.errorProvider1.SetError(this.DTP_Basic_RTCDate, resources.GetString("DTP_Basic_RTCDate.Error"));
            this.DTP_Basic_RTCDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.errorProvider1.SetIconAlignment(this.DTP_Basic_RTCDate, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("DTP_Basic_RTCDate.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.DTP_Basic_RTCDate, ((int)(resources.GetObject("DTP_Basic_RTCDate.IconPadding"))));
            this.DTP_Basic_RTCDate.Name = "DTP_Basic_RTCDate";
            this.toolTip1.SetToolTip(this.DTP_Basic_RTCDate, resources.GetString("DTP_Basic_RTCDate.ToolTip"));
            // 
            // Chk_Basic_RTC
            // 
            resources.ApplyResources(this.Chk_Basic_RTC, "Chk_Basic_RTC");
            this.errorProvider1.SetError(this.Chk_Basic_RTC, resources.GetString("Chk_Basic_RTC.Error"));
            this.errorProvider1.SetIconAlignment(this.Chk_Basic_RTC, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("Chk_Basic_RTC.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.Chk_Basic_RTC, ((int)(resources.GetObject("Chk_Basic_RTC.IconPadding"))));
            this.Chk_Basic_RTC.Name = "Chk_Basic_RTC";
            this.toolTip1.SetToolTip(this.Chk_Basic_RTC, resources.GetString("Chk_Basic_RTC.ToolTip"));
            this.Chk_Basic_RTC.UseVisualStyleBackColor = true;
            this.Chk_Basic_RTC.CheckedChanged += new System.EventHandler(this.Chk_Basic_RTC_CheckedChanged);
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.Cbo_Basic_TopOfForm, 3, 7);
            this.tableLayoutPanel1.Controls.Add(this.Lbl_Basic_PrinterModel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.Lbl_Basic_DPI, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.Lbl_Basic_CodepageSetting, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.Lbl_Basic_HorizontalOffset, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.Tb_Basic_Model, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.Lbl_Basic_Darkness, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.Lbl_Basic_VerticalOffset, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.Lbl_Basic_Speed, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.Lbl_Basic_LCDLanguage, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.Lbl_Basic_Stripper, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.Lbl_Basic_KeyboardSetting, 2, 4);
            this.tableLayoutPanel1.Controls.Add(this.Lbl_Basic_LabelperCut, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.Lbl_Basic_Buzzer, 2, 5);
            this.tableLayoutPanel1.Controls.Add(this.Lbl_Basic_PrintingMode, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.Lbl_Basic_TearoffPosition, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.Lbl_Basic_AutoSensorMode, 0, 8);
            this.tableLayoutPanel1.Controls.Add(this.Lbl_Basic_SmartBackfeed, 2, 6);
            this.tableLayoutPanel1.Controls.Add(this.Lbl_Basic_TopofForm, 2, 7);
            this.tableLayoutPanel1.Controls.Add(this.Lbl_Basic_PLSimulation, 2, 8);
            this.tableLayoutPanel1.Controls.Add(this.Tb_Basic_DPI, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.CBO_Basic_Stripper, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.CBO_Basic_PrintingMode, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.CBO_Basic_AutoSensorMode, 1, 8);
            this.tableLayoutPanel1.Controls.Add(this.CBO_Basic_CodepageSetup, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.CBO_Basic_LCDLanguage, 3, 3);
            this.tableLayoutPanel1.Controls.Add(this.CBO_Basic_KeyboardSetting, 3, 4);
            this.tableLayoutPanel1.Controls.Add(this.CBO_Basic_Buzzer, 3, 5);
            this.tableLayoutPanel1.Controls.Add(this.CBO_Basic_SmartBackfeed, 3, 6);
            this.tableLayoutPanel1.Controls.Add(this.CBO_Basic_PLSimulation, 3, 8);
            this.tableLayoutPanel1.Controls.Add(this.NUM_Basic_LabelPerCut, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.NUM_Basic_TearOffPos, 1, 7);
            this.tableLayoutPanel1.Controls.Add(this.NUM_Basic_HorizontalOffset, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.NUM_Basic_VerticalOffset, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.NUM_Basic_Darkness, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.NUM_Basic_Speed, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel3, 1, 9);
            this.tableLayoutPanel1.Controls.Add(this.Lbl_Basic_PaperSize, 0, 9);
            this.tableLayoutPanel1.Controls.Add(this.Lbl_Basic_PaperType, 2, 9);
            this.tableLayoutPanel1.Controls.Add(this.CBO_Basic_PaperType, 3, 9);
            this.errorProvider1.SetError(this.tableLayoutPanel1, resources.GetString("tableLayoutPanel1.Error"));
            this.errorProvider1.SetIconAlignment(this.tableLayoutPanel1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tableLayoutPanel1.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.tableLayoutPanel1, ((int)(resources.GetObject("tableLayoutPanel1.IconPadding"))));
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.toolTip1.SetToolTip(this.tableLayoutPanel1, resources.GetString("tableLayoutPanel1.ToolTip"));
            // 
            // Cbo_Basic_TopOfForm
            // 
            resources.ApplyResources(this.Cbo_Basic_TopOfForm, "Cbo_Basic_TopOfForm");
            this.Cbo_Basic_TopOfForm.BackColor = System.Drawing.Color.White;
            this.Cbo_Basic_TopOfForm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.errorProvider1.SetError(this.Cbo_Basic_TopOfForm, resources.GetString("Cbo_Basic_TopOfForm.Error"));
            this.Cbo_Basic_TopOfForm.FormattingEnabled = true;
            this.errorProvider1.SetIconAlignment(this.Cbo_Basic_TopOfForm, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("Cbo_Basic_TopOfForm.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.Cbo_Basic_TopOfForm, ((int)(resources.GetObject("Cbo_Basic_TopOfForm.IconPadding"))));
            this.Cbo_Basic_TopOfForm.Items.AddRange(new object[] {
            resources.GetString("Cbo_Basic_TopOfForm.Items"),
            resources.GetString("Cbo_Basic_TopOfForm.Items1"),
            resources.GetString("Cbo_Basic_TopOfForm.Items2"),
            resources.GetString("Cbo_Basic_TopOfForm.Items3")});
            this.Cbo_Basic_TopOfForm.Name = "Cbo_Basic_TopOfForm";
            this.toolTip1.SetToolTip(this.Cbo_Basic_TopOfForm, resources.GetString("Cbo_Basic_TopOfForm.ToolTip"));
            // 
            // Lbl_Basic_PrinterModel
            // 
            resources.ApplyResources(this.Lbl_Basic_PrinterModel, "Lbl_Basic_PrinterModel");
            this.Lbl_Basic_PrinterModel.AutoEllipsis = true;
            this.errorProvider1.SetError(this.Lbl_Basic_PrinterModel, resources.GetString("Lbl_Basic_PrinterModel.Error"));
            this.errorProvider1.SetIconAlignment(this.Lbl_Basic_PrinterModel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("Lbl_Basic_PrinterModel.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.Lbl_Basic_PrinterModel, ((int)(resources.GetObject("Lbl_Basic_PrinterModel.IconPadding"))));
            this.Lbl_Basic_PrinterModel.Name = "Lbl_Basic_PrinterModel";
            this.toolTip1.SetToolTip(this.Lbl_Basic_PrinterModel, resources.GetString("Lbl_Basic_PrinterModel.ToolTip"));
            // 
            // Lbl_Basic_DPI
            // 
            resources.ApplyResources(this.Lbl_Basic_DPI, "Lbl_Basic_DPI");
            this.Lbl_Basic_DPI.AutoEllipsis = true;
            this.errorProvider1.SetError(this.Lbl_Basic_DPI, resources.GetString("Lbl_Basic_DPI.Error"));
            this.errorProvider1.SetIconAlignment(this.Lbl_Basic_DPI, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("Lbl_Basic_DPI.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.Lbl_Basic_DPI, ((int)(resources.GetObject("Lbl_Basic_DPI.IconPadding"))));
            this.Lbl_Basic_DPI.Name = "Lbl_Basic_DPI";
            this.toolTip1.SetToolTip(this.Lbl_Basic_DPI, resources.GetString("Lbl_Basic_DPI.ToolTip"));
            // 
            // Lbl_Basic_CodepageSetting
            // 
            resources.ApplyResources(this.Lbl_Basic_CodepageSetting, "Lbl_Basic_CodepageSetting");
            this.Lbl_Basic_CodepageSetting.AutoEllipsis = true;
            this.errorProvider1.SetError(this.Lbl_Basic_CodepageSetting, resources.GetString("Lbl_Basic_CodepageSetting.Error"));
            this.errorProvider1.SetIconAlignment(this.Lbl_Basic_CodepageSetting, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("Lbl_Basic_CodepageSetting.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.Lbl_Basic_CodepageSetting, ((int)(resources.GetObject("Lbl_Basic_CodepageSetting.IconPadding"))));
            this.Lbl_Basic_CodepageSetting.Name = "Lbl_Basic_CodepageSetting";
            this.toolTip1.SetToolTip(this.Lbl_Basic_CodepageSetting, resources.GetString("Lbl_Basic_CodepageSetting.ToolTip"));
            // 
            // Lbl_Basic_HorizontalOffset
            // 
            resources.ApplyResources(this.Lbl_Basic_HorizontalOffset, "Lbl_Basic_HorizontalOffset");
            this.Lbl_Basic_HorizontalOffset.AutoEllipsis = true;
            this.errorProvider1.SetError(this.Lbl_Basic_HorizontalOffset, resources.GetString("Lbl_Basic_HorizontalOffset.Error"));
            this.errorProvider1.SetIconAlignment(this.Lbl_Basic_HorizontalOffset, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("Lbl_Basic_HorizontalOffset.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.Lbl_Basic_HorizontalOffset, ((int)(resources.GetObject("Lbl_Basic_HorizontalOffset.IconPadding"))));
            this.Lbl_Basic_HorizontalOffset.Name = "Lbl_Basic_HorizontalOffset";
            this.toolTip1.SetToolTip(this.Lbl_Basic_HorizontalOffset, resources.GetString("Lbl_Basic_HorizontalOffset.ToolTip"));
            // 
            // Tb_Basic_Model
            // 
            resources.ApplyResources(this.Tb_Basic_Model, "Tb_Basic_Model");
            this.errorProvider1.SetError(this.Tb_Basic_Model, resources.GetString("Tb_Basic_Model.Error"));
            this.errorProvider1.SetIconAlignment(this.Tb_Basic_Model, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("Tb_Basic_Model.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.Tb_Basic_Model, ((int)(resources.GetObject("Tb_Basic_Model.IconPadding"))));
            this.Tb_Basic_Model.Name = "Tb_Basic_Model";
            this.Tb_Basic_Model.ReadOnly = true;
            this.toolTip1.SetToolTip(this.Tb_Basic_Model, resources.GetString("Tb_Basic_Model.ToolTip"));
            // 
            // Lbl_Basic_Darkness
            // 
            resources.ApplyResources(this.Lbl_Basic_Darkness, "Lbl_Basic_Darkness");
            this.Lbl_Basic_Darkness.AutoEllipsis = true;
            this.errorProvider1.SetError(this.Lbl_Basic_Darkness, resources.GetString("Lbl_Basic_Darkness.Error"));
            this.errorProvider1.SetIconAlignment(this.Lbl_Basic_Darkness, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("Lbl_Basic_Darkness.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.Lbl_Basic_Darkness, ((int)(resources.GetObject("Lbl_Basic_Darkness.IconPadding"))));
            this.Lbl_Basic_Darkness.Name = "Lbl_Basic_Darkness";
            this.toolTip1.SetToolTip(this.Lbl_Basic_Darkness, resources.GetString("Lbl_Basic_Darkness.ToolTip"));
            // 
            // Lbl_Basic_VerticalOffset
            // 
            resources.ApplyResources(this.Lbl_Basic_VerticalOffset, "Lbl_Basic_VerticalOffset");
            this.Lbl_Basic_VerticalOffset.AutoEllipsis = true;
            this.errorProvider1.SetError(this.Lbl_Basic_VerticalOffset, resources.GetString("Lbl_Basic_VerticalOffset.Error"));
            this.errorProvider1.SetIconAlignment(this.Lbl_Basic_VerticalOffset, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("Lbl_Basic_VerticalOffset.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.Lbl_Basic_VerticalOffset, ((int)(resources.GetObject("Lbl_Basic_VerticalOffset.IconPadding"))));
            this.Lbl_Basic_VerticalOffset.Name = "Lbl_Basic_VerticalOffset";
            this.toolTip1.SetToolTip(this.Lbl_Basic_VerticalOffset, resources.GetString("Lbl_Basic_VerticalOffset.ToolTip"));
            // 
            // Lbl_Basic_Speed
            // 
            resources.ApplyResources(this.Lbl_Basic_Speed, "Lbl_Basic_Speed");
            this.Lbl_Basic_Speed.AutoEllipsis = true;
            this.errorProvider1.SetError(this.Lbl_Basic_Speed, resources.GetString("Lbl_Basic_Speed.Error"));
            this.errorProvider1.SetIconAlignment(this.Lbl_Basic_Speed, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("Lbl_Basic_Speed.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.Lbl_Basic_Speed, ((int)(resources.GetObject("Lbl_Basic_Speed.IconPadding"))));
            this.Lbl_Basic_Speed.Name = "Lbl_Basic_Speed";
            this.toolTip1.SetToolTip(this.Lbl_Basic_Speed, resources.GetString("Lbl_Basic_Speed.ToolTip"));
            // 
            // Lbl_Basic_LCDLanguage
            // 
            resources.ApplyResources(this.Lbl_Basic_LCDLanguage, "Lbl_Basic_LCDLanguage");
            this.Lbl_Basic_LCDLanguage.AutoEllipsis = true;
            this.errorProvider1.SetError(this.Lbl_Basic_LCDLanguage, resources.GetString("Lbl_Basic_LCDLanguage.Error"));
            this.errorProvider1.SetIconAlignment(this.Lbl_Basic_LCDLanguage, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("Lbl_Basic_LCDLanguage.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.Lbl_Basic_LCDLanguage, ((int)(resources.GetObject("Lbl_Basic_LCDLanguage.IconPadding"))));
            this.Lbl_Basic_LCDLanguage.Name = "Lbl_Basic_LCDLanguage";
            this.toolTip1.SetToolTip(this.Lbl_Basic_LCDLanguage, resources.GetString("Lbl_Basic_LCDLanguage.ToolTip"));
            // 
            // Lbl_Basic_Stripper
            // 
            resources.ApplyResources(this.Lbl_Basic_Stripper, "Lbl_Basic_Stripper");
            this.Lbl_Basic_Stripper.AutoEllipsis = true;
            this.errorProvider1.SetError(this.Lbl_Basic_Stripper, resources.GetString("Lbl_Basic_Stripper.Error"));
            this.errorProvider1.SetIconAlignment(this.Lbl_Basic_Stripper, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("Lbl_Basic_Stripper.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.Lbl_Basic_Stripper, ((int)(resources.GetObject("Lbl_Basic_Stripper.IconPadding"))));
            this.Lbl_Basic_Stripper.Name = "Lbl_Basic_Stripper";
            this.toolTip1.SetToolTip(this.Lbl_Basic_Stripper, resources.GetString("Lbl_Basic_Stripper.ToolTip"));
            // 
            // Lbl_Basic_KeyboardSetting
            // 
            resources.ApplyResources(this.Lbl_Basic_KeyboardSetting, "Lbl_Basic_KeyboardSetting");
            this.Lbl_Basic_KeyboardSetting.AutoEllipsis = true;
            this.errorProvider1.SetError(this.Lbl_Basic_KeyboardSetting, resources.GetString("Lbl_Basic_KeyboardSetting.Error"));
            this.errorProvider1.SetIconAlignment(this.Lbl_Basic_KeyboardSetting, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("Lbl_Basic_KeyboardSetting.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.Lbl_Basic_KeyboardSetting, ((int)(resources.GetObject("Lbl_Basic_KeyboardSetting.IconPadding"))));
            this.Lbl_Basic_KeyboardSetting.Name = "Lbl_Basic_KeyboardSetting";
            this.toolTip1.SetToolTip(this.Lbl_Basic_KeyboardSetting, resources.GetString("Lbl_Basic_KeyboardSetting.ToolTip"));
            // 
            // Lbl_Basic_LabelperCut
            // 
            resources.ApplyResources(this.Lbl_Basic_LabelperCut, "Lbl_Basic_LabelperCut");
            this.Lbl_Basic_LabelperCut.AutoEllipsis = true;
            this.errorProvider1.SetError(this.Lbl_Basic_LabelperCut, resources.GetString("Lbl_Basic_LabelperCut.Error"));
            this.errorProvider1.SetIconAlignment(this.Lbl_Basic_LabelperCut, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("Lbl_Basic_LabelperCut.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.Lbl_Basic_LabelperCut, ((int)(resources.GetObject("Lbl_Basic_LabelperCut.IconPadding"))));
            this.Lbl_Basic_LabelperCut.Name = "Lbl_Basic_LabelperCut";
            this.toolTip1.SetToolTip(this.Lbl_Basic_LabelperCut, resources.GetString("Lbl_Basic_LabelperCut.ToolTip"));
            // 
            // Lbl_Basic_Buzzer
            // 
            resources.ApplyResources(this.Lbl_Basic_Buzzer, "Lbl_Basic_Buzzer");
            this.Lbl_Basic_Buzzer.AutoEllipsis = true;
            this.errorProvider1.SetError(this.Lbl_Basic_Buzzer, resources.GetString("Lbl_Basic_Buzzer.Error"));
            this.errorProvider1.SetIconAlignment(this.Lbl_Basic_Buzzer, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("Lbl_Basic_Buzzer.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.Lbl_Basic_Buzzer, ((int)(resources.GetObject("Lbl_Basic_Buzzer.IconPadding"))));
            this.Lbl_Basic_Buzzer.Name = "Lbl_Basic_Buzzer";
            this.toolTip1.SetToolTip(this.Lbl_Basic_Buzzer, resources.GetString("Lbl_Basic_Buzzer.ToolTip"));
            // 
            // Lbl_Basic_PrintingMode
            // 
            resources.ApplyResources(this.Lbl_Basic_PrintingMode, "Lbl_Basic_PrintingMode");
            this.Lbl_Basic_PrintingMode.AutoEllipsis = true;
            this.errorProvider1.SetError(this.Lbl_Basic_PrintingMode, resources.GetString("Lbl_Basic_PrintingMode.Error"));
            this.errorProvider1.SetIconAlignment(this.Lbl_Basic_PrintingMode, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("Lbl_Basic_PrintingMode.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.Lbl_Basic_PrintingMode, ((int)(resources.GetObject("Lbl_Basic_PrintingMode.IconPadding"))));
            this.Lbl_Basic_PrintingMode.Name = "Lbl_Basic_PrintingMode";
            this.toolTip1.SetToolTip(this.Lbl_Basic_PrintingMode, resources.GetString("Lbl_Basic_PrintingMode.ToolTip"));
            // 
            // Lbl_Basic_TearoffPosition
            // 
            resources.ApplyResources(this.Lbl_Basic_TearoffPosition, "Lbl_Basic_TearoffPosition");
            this.Lbl_Basic_TearoffPosition.AutoEllipsis = true;
            this.errorProvider1.SetError(this.Lbl_Basic_TearoffPosition, resources.GetString("Lbl_Basic_TearoffPosition.Error"));
            this.errorProvider1.SetIconAlignment(this.Lbl_Basic_TearoffPosition, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("Lbl_Basic_TearoffPosition.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.Lbl_Basic_TearoffPosition, ((int)(resources.GetObject("Lbl_Basic_TearoffPosition.IconPadding"))));
            this.Lbl_Basic_TearoffPosition.Name = "Lbl_Basic_TearoffPosition";
            this.toolTip1.SetToolTip(this.Lbl_Basic_TearoffPosition, resources.GetString("Lbl_Basic_TearoffPosition.ToolTip"));
            // 
            // Lbl_Basic_AutoSensorMode
            // 
            resources.ApplyResources(this.Lbl_Basic_AutoSensorMode, "Lbl_Basic_AutoSensorMode");
            this.Lbl_Basic_AutoSensorMode.AutoEllipsis = true;
            this.errorProvider1.SetError(this.Lbl_Basic_AutoSensorMode, resources.GetString("Lbl_Basic_AutoSensorMode.Error"));
            this.errorProvider1.SetIconAlignment(this.Lbl_Basic_AutoSensorMode, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("Lbl_Basic_AutoSensorMode.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.Lbl_Basic_AutoSensorMode, ((int)(resources.GetObject("Lbl_Basic_AutoSensorMode.IconPadding"))));
            this.Lbl_Basic_AutoSensorMode.Name = "Lbl_Basic_AutoSensorMode";
            this.toolTip1.SetToolTip(this.Lbl_Basic_AutoSensorMode, resources.GetString("Lbl_Basic_AutoSensorMode.ToolTip"));
            // 
            // Lbl_Basic_SmartBackfeed
            // 
            resources.ApplyResources(this.Lbl_Basic_SmartBackfeed, "Lbl_Basic_SmartBackfeed");
            this.Lbl_Basic_SmartBackfeed.AutoEllipsis = true;
            this.errorProvider1.SetError(this.Lbl_Basic_SmartBackfeed, resources.GetString("Lbl_Basic_SmartBackfeed.Error"));
            this.errorProvider1.SetIconAlignment(this.Lbl_Basic_SmartBackfeed, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("Lbl_Basic_SmartBackfeed.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.Lbl_Basic_SmartBackfeed, ((int)(resources.GetObject("Lbl_Basic_SmartBackfeed.IconPadding"))));
            this.Lbl_Basic_SmartBackfeed.Name = "Lbl_Basic_SmartBackfeed";
            this.toolTip1.SetToolTip(this.Lbl_Basic_SmartBackfeed, resources.GetString("Lbl_Basic_SmartBackfeed.ToolTip"));
            // 
            // Lbl_Basic_TopofForm
            // 
            resources.ApplyResources(this.Lbl_Basic_TopofForm, "Lbl_Basic_TopofForm");
            this.Lbl_Basic_TopofForm.AutoEllipsis = true;
            this.errorProvider1.SetError(this.Lbl_Basic_TopofForm, resources.GetString("Lbl_Basic_TopofForm.Error"));
            this.errorProvider1.SetIconAlignment(this.Lbl_Basic_TopofForm, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("Lbl_Basic_TopofForm.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.Lbl_Basic_TopofForm, ((int)(resources.GetObject("Lbl_Basic_TopofForm.IconPadding"))));
            this.Lbl_Basic_TopofForm.Name = "Lbl_Basic_TopofForm";
            this.toolTip1.SetToolTip(this.Lbl_Basic_TopofForm, resources.GetString("Lbl_Basic_TopofForm.ToolTip"));
            // 
            // Lbl_Basic_PLSimulation
            // 
            resources.ApplyResources(this.Lbl_Basic_PLSimulation, "Lbl_Basic_PLSimulation");
            this.Lbl_Basic_PLSimulation.AutoEllipsis = true;
            this.errorProvider1.SetError(this.Lbl_Basic_PLSimulation, resources.GetString("Lbl_Basic_PLSimulation.Error"));
            this.errorProvider1.SetIconAlignment(this.Lbl_Basic_PLSimulation, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("Lbl_Basic_PLSimulation.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.Lbl_Basic_PLSimulation, ((int)(resources.GetObject("Lbl_Basic_PLSimulation.IconPadding"))));
            this.Lbl_Basic_PLSimulation.Name = "Lbl_Basic_PLSimulation";
            this.toolTip1.SetToolTip(this.Lbl_Basic_PLSimulation, resources.GetString("Lbl_Basic_PLSimulation.ToolTip"));
            // 
            // Tb_Basic_DPI
            // 
            resources.ApplyResources(this.Tb_Basic_DPI, "Tb_Basic_DPI");
            this.errorProvider1.SetError(this.Tb_Basic_DPI, resources.GetString("Tb_Basic_DPI.Error"));
            this.errorProvider1.SetIconAlignment(this.Tb_Basic_DPI, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("Tb_Basic_DPI.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.Tb_Basic_DPI, ((int)(resources.GetObject("Tb_Basic_DPI.IconPadding"))));
            this.Tb_Basic_DPI.Name = "Tb_Basic_DPI";
            this.Tb_Basic_DPI.ReadOnly = true;
            this.toolTip1.SetToolTip(this.Tb_Basic_DPI, resources.GetString("Tb_Basic_DPI.ToolTip"));
            // 
            // CBO_Basic_Stripper
            // 
            resources.ApplyResources(this.CBO_Basic_Stripper, "CBO_Basic_Stripper");
            this.CBO_Basic_Stripper.BackColor = System.Drawing.Color.White;
            this.CBO_Basic_Stripper.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.errorProvider1.SetError(this.CBO_Basic_Stripper, resources.GetString("CBO_Basic_Stripper.Error"));
            this.CBO_Basic_Stripper.FormattingEnabled = true;
            this.errorProvider1.SetIconAlignment(this.CBO_Basic_Stripper, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("CBO_Basic_Stripper.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.CBO_Basic_Stripper, ((int)(resources.GetObject("CBO_Basic_Stripper.IconPadding"))));
            this.CBO_Basic_Stripper.Items.AddRange(new object[] {
            resources.GetString("CBO_Basic_Stripper.Items"),
            resources.GetString("CBO_Basic_Stripper.Items1"),
            resources.GetString("CBO_Basic_Stripper.Items2")});
            this.CBO_Basic_Stripper.Name = "CBO_Basic_Stripper";
            this.toolTip1.SetToolTip(this.CBO_Basic_Stripper, resources.GetString("CBO_Basic_Stripper.ToolTip"));
            // 
            // CBO_Basic_PrintingMode
            // 
            resources.ApplyResources(this.CBO_Basic_PrintingMode, "CBO_Basic_PrintingMode");
            this.CBO_Basic_PrintingMode.BackColor = System.Drawing.Color.White;
            this.CBO_Basic_PrintingMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.errorProvider1.SetError(this.CBO_Basic_PrintingMode, resources.GetString("CBO_Basic_PrintingMode.Error"));
            this.CBO_Basic_PrintingMode.FormattingEnabled = true;
            this.errorProvider1.SetIconAlignment(this.CBO_Basic_PrintingMode, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("CBO_Basic_PrintingMode.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.CBO_Basic_PrintingMode, ((int)(resources.GetObject("CBO_Basic_PrintingMode.IconPadding"))));
            this.CBO_Basic_PrintingMode.Items.AddRange(new object[] {
            resources.GetString("CBO_Basic_PrintingMode.Items"),
            resources.GetString("CBO_Basic_PrintingMode.Items1")});
            this.CBO_Basic_PrintingMode.Name = "CBO_Basic_PrintingMode";
            this.toolTip1.SetToolTip(this.CBO_Basic_PrintingMode, resources.GetString("CBO_Basic_PrintingMode.ToolTip"));
            // 
            // CBO_Basic_AutoSensorMode
            // 
            resources.ApplyResources(this.CBO_Basic_AutoSensorMode, "CBO_Basic_AutoSensorMode");
            this.CBO_Basic_AutoSensorMode.BackColor = System.Drawing.Color.White;
            this.CBO_Basic_AutoSensorMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.errorProvider1.SetError(this.CBO_Basic_AutoSensorMode, resources.GetString("CBO_Basic_AutoSensorMode.Error"));
            this.CBO_Basic_AutoSensorMode.FormattingEnabled = true;
            this.errorProvider1.SetIconAlignment(this.CBO_Basic_AutoSensorMode, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("CBO_Basic_AutoSensorMode.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.CBO_Basic_AutoSensorMode, ((int)(resources.GetObject("CBO_Basic_AutoSensorMode.IconPadding"))));
            this.CBO_Basic_AutoSensorMode.Items.AddRange(new object[] {
            resources.GetString("CBO_Basic_AutoSensorMode.Items"),
            resources.GetString("CBO_Basic_AutoSensorMode.Items1"),
            resources.GetString("CBO_Basic_AutoSensorMode.Items2")});
            this.CBO_Basic_AutoSensorMode.Name = "CBO_Basic_AutoSensorMode";
            this.toolTip1.SetToolTip(this.CBO_Basic_AutoSensorMode, resources.GetString("CBO_Basic_AutoSensorMode.ToolTip"));
            // 
            // CBO_Basic_CodepageSetup
            // 
            resources.ApplyResources(this.CBO_Basic_CodepageSetup, "CBO_Basic_CodepageSetup");
            this.CBO_Basic_CodepageSetup.BackColor = System.Drawing.Color.White;
            this.CBO_Basic_CodepageSetup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.errorProvider1.SetError(this.CBO_Basic_CodepageSetup, resources.GetString("CBO_Basic_CodepageSetup.Error"));
            this.CBO_Basic_CodepageSetup.FormattingEnabled = true;
            this.errorProvider1.SetIconAlignment(this.CBO_Basic_CodepageSetup, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("CBO_Basic_CodepageSetup.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.CBO_Basic_CodepageSetup, ((int)(resources.GetObject("CBO_Basic_CodepageSetup.IconPadding"))));
            this.CBO_Basic_CodepageSetup.Items.AddRange(new object[] {
            resources.GetString("CBO_Basic_CodepageSetup.Items"),
            resources.GetString("CBO_Basic_CodepageSetup.Items1"),
            resources.GetString("CBO_Basic_CodepageSetup.Items2"),
            resources.GetString("CBO_Basic_CodepageSetup.Items3"),
            resources.GetString("CBO_Basic_CodepageSetup.Items4"),
            resources.GetString("CBO_Basic_CodepageSetup.Items5"),
            resources.GetString("CBO_Basic_CodepageSetup.Items6"),
            resources.GetString("CBO_Basic_CodepageSetup.Items7"),
            resources.GetString("CBO_Basic_CodepageSetup.Items8"),
            resources.GetString("CBO_Basic_CodepageSetup.Items9"),
            resources.GetString("CBO_Basic_CodepageSetup.Items10"),
            resources.GetString("CBO_Basic_CodepageSetup.Items11"),
            resources.GetString("CBO_Basic_CodepageSetup.Items12"),
            resources.GetString("CBO_Basic_CodepageSetup.Items13"),
            resources.GetString("CBO_Basic_CodepageSetup.Items14"),
            resources.GetString("CBO_Basic_CodepageSetup.Items15"),
            resources.GetString("CBO_Basic_CodepageSetup.Items16"),
            resources.GetString("CBO_Basic_CodepageSetup.Items17"),
            resources.GetString("CBO_Basic_CodepageSetup.Items18"),
            resources.GetString("CBO_Basic_CodepageSetup.Items19"),
            resources.GetString("CBO_Basic_CodepageSetup.Items20")});
            this.CBO_Basic_CodepageSetup.Name = "CBO_Basic_CodepageSetup";
            this.toolTip1.SetToolTip(this.CBO_Basic_CodepageSetup, resources.GetString("CBO_Basic_CodepageSetup.ToolTip"));
            // 
            // CBO_Basic_LCDLanguage
            // 
            resources.ApplyResources(this.CBO_Basic_LCDLanguage, "CBO_Basic_LCDLanguage");
            this.CBO_Basic_LCDLanguage.BackColor = System.Drawing.Color.White;
            this.CBO_Basic_LCDLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.errorProvider1.SetError(this.CBO_Basic_LCDLanguage, resources.GetString("CBO_Basic_LCDLanguage.Error"));
            this.CBO_Basic_LCDLanguage.FormattingEnabled = true;
            this.errorProvider1.SetIconAlignment(this.CBO_Basic_LCDLanguage, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("CBO_Basic_LCDLanguage.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.CBO_Basic_LCDLanguage, ((int)(resources.GetObject("CBO_Basic_LCDLanguage.IconPadding"))));
            this.CBO_Basic_LCDLanguage.Items.AddRange(new object[] {
            resources.GetString("CBO_Basic_LCDLanguage.Items"),
            resources.GetString("CBO_Basic_LCDLanguage.Items1"),
            resources.GetString("CBO_Basic_LCDLanguage.Items2"),
            resources.GetString("CBO_Basic_LCDLanguage.Items3"),
            resources.GetString("CBO_Basic_LCDLanguage.Items4"),
            resources.GetString("CBO_Basic_LCDLanguage.Items5"),
            resources.GetString("CBO_Basic_LCDLanguage.Items6"),
            resources.GetString("CBO_Basic_LCDLanguage.Items7"),
            resources.GetString("CBO_Basic_LCDLanguage.Items8"),
            resources.GetString("CBO_Basic_LCDLanguage.Items9")});
            this.CBO_Basic_LCDLanguage.Name = "CBO_Basic_LCDLanguage";
            this.toolTip1.SetToolTip(this.CBO_Basic_LCDLanguage, resources.GetString("CBO_Basic_LCDLanguage.ToolTip"));
            // 
            // CBO_Basic_KeyboardSetting
            // 
            resources.ApplyResources(this.CBO_Basic_KeyboardSetting, "CBO_Basic_KeyboardSetting");
            this.CBO_Basic_KeyboardSetting.BackColor = System.Drawing.Color.White;
            this.CBO_Basic_KeyboardSetting.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.errorProvider1.SetError(this.CBO_Basic_KeyboardSetting, resources.GetString("CBO_Basic_KeyboardSetting.Error"));
            this.CBO_Basic_KeyboardSetting.FormattingEnabled = true;
            this.errorProvider1.SetIconAlignment(this.CBO_Basic_KeyboardSetting, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("CBO_Basic_KeyboardSetting.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.CBO_Basic_KeyboardSetting, ((int)(resources.GetObject("CBO_Basic_KeyboardSetting.IconPadding"))));
            this.CBO_Basic_KeyboardSetting.Items.AddRange(new object[] {
            resources.GetString("CBO_Basic_KeyboardSetting.Items"),
            resources.GetString("CBO_Basic_KeyboardSetting.Items1"),
            resources.GetString("CBO_Basic_KeyboardSetting.Items2"),
            resources.GetString("CBO_Basic_KeyboardSetting.Items3"),
            resources.GetString("CBO_Basic_KeyboardSetting.Items4"),
            resources.GetString("CBO_Basic_KeyboardSetting.Items5"),
            resources.GetString("CBO_Basic_KeyboardSetting.Items6"),
            resources.GetString("CBO_Basic_KeyboardSetting.Items7"),
            resources.GetString("CBO_Basic_KeyboardSetting.Items8"),
            resources.GetString("CBO_Basic_KeyboardSetting.Items9"),
            resources.GetString("CBO_Basic_KeyboardSetting.Items10"),
            resources.GetString("CBO_Basic_KeyboardSetting.Items11"),
            resources.GetString("CBO_Basic_KeyboardSetting.Items12"),
            resources.GetString("CBO_Basic_KeyboardSetting.Items13"),
            resources.GetString("CBO_Basic_KeyboardSetting.Items14")});
            this.CBO_Basic_KeyboardSetting.Name = "CBO_Basic_KeyboardSetting";
            this.toolTip1.SetToolTip(this.CBO_Basic_KeyboardSetting, resources.GetString("CBO_Basic_KeyboardSetting.ToolTip"));
            // 
            // CBO_Basic_Buzzer
            // 
            resources.ApplyResources(this.CBO_Basic_Buzzer, "CBO_Basic_Buzzer");
            this.CBO_Basic_Buzzer.BackColor = System.Drawing.Color.White;
            this.CBO_Basic_Buzzer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.errorProvider1.SetError(this.CBO_Basic_Buzzer, resources.GetString("CBO_Basic_Buzzer.Error"));
            this.CBO_Basic_Buzzer.FormattingEnabled = true;
            this.errorProvider1.SetIconAlignment(this.CBO_Basic_Buzzer, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("CBO_Basic_Buzzer.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.CBO_Basic_Buzzer, ((int)(resources.GetObject("CBO_Basic_Buzzer.IconPadding"))));
            this.CBO_Basic_Buzzer.Items.AddRange(new object[] {
            resources.GetString("CBO_Basic_Buzzer.Items"),
            resources.GetString("CBO_Basic_Buzzer.Items1")});
            this.CBO_Basic_Buzzer.Name = "CBO_Basic_Buzzer";
            this.toolTip1.SetToolTip(this.CBO_Basic_Buzzer, resources.GetString("CBO_Basic_Buzzer.ToolTip"));
            // 
            // CBO_Basic_SmartBackfeed
            // 
            resources.ApplyResources(this.CBO_Basic_SmartBackfeed, "CBO_Basic_SmartBackfeed");
            this.CBO_Basic_SmartBackfeed.BackColor = System.Drawing.Color.White;
            this.CBO_Basic_SmartBackfeed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.errorProvider1.SetError(this.CBO_Basic_SmartBackfeed, resources.GetString("CBO_Basic_SmartBackfeed.Error"));
            this.CBO_Basic_SmartBackfeed.FormattingEnabled = true;
            this.errorProvider1.SetIconAlignment(this.CBO_Basic_SmartBackfeed, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("CBO_Basic_SmartBackfeed.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.CBO_Basic_SmartBackfeed, ((int)(resources.GetObject("CBO_Basic_SmartBackfeed.IconPadding"))));
            this.CBO_Basic_SmartBackfeed.Items.AddRange(new object[] {
            resources.GetString("CBO_Basic_SmartBackfeed.Items"),
            resources.GetString("CBO_Basic_SmartBackfeed.Items1")});
            this.CBO_Basic_SmartBackfeed.Name = "CBO_Basic_SmartBackfeed";
            this.toolTip1.SetToolTip(this.CBO_Basic_SmartBackfeed, resources.GetString("CBO_Basic_SmartBackfeed.ToolTip"));
            // 
            // CBO_Basic_PLSimulation
            // 
            resources.ApplyResources(this.CBO_Basic_PLSimulation, "CBO_Basic_PLSimulation");
            this.CBO_Basic_PLSimulation.BackColor = System.Drawing.Color.White;
            this.CBO_Basic_PLSimulation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.errorProvider1.SetError(this.CBO_Basic_PLSimulation, resources.GetString("CBO_Basic_PLSimulation.Error"));
            this.CBO_Basic_PLSimulation.FormattingEnabled = true;
            this.errorProvider1.SetIconAlignment(this.CBO_Basic_PLSimulation, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("CBO_Basic_PLSimulation.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.CBO_Basic_PLSimulation, ((int)(resources.GetObject("CBO_Basic_PLSimulation.IconPadding"))));
            this.CBO_Basic_PLSimulation.Items.AddRange(new object[] {
            resources.GetString("CBO_Basic_PLSimulation.Items"),
            resources.GetString("CBO_Basic_PLSimulation.Items1"),
            resources.GetString("CBO_Basic_PLSimulation.Items2"),
            resources.GetString("CBO_Basic_PLSimulation.Items3"),
            resources.GetString("CBO_Basic_PLSimulation.Items4")});
            this.CBO_Basic_PLSimulation.Name = "CBO_Basic_PLSimulation";
            this.toolTip1.SetToolTip(this.CBO_Basic_PLSimulation, resources.GetString("CBO_Basic_PLSimulation.ToolTip"));
            // 
            // NUM_Basic_LabelPerCut
            // 
            resources.ApplyResources(this.NUM_Basic_LabelPerCut, "NUM_Basic_LabelPerCut");
            this.errorProvider1.SetError(this.NUM_Basic_LabelPerCut, resources.GetString("NUM_Basic_LabelPerCut.Error"));
            this.errorProvider1.SetIconAlignment(this.NUM_Basic_LabelPerCut, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("NUM_Basic_LabelPerCut.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.NUM_Basic_LabelPerCut, ((int)(resources.GetObject("NUM_Basic_LabelPerCut.IconPadding"))));
            this.NUM_Basic_LabelPerCut.Maximum = new decimal(new int[] {
            32767,
            0,
            0,
            0});
            this.NUM_Basic_LabelPerCut.Name = "NUM_Basic_LabelPerCut";
            this.toolTip1.SetToolTip(this.NUM_Basic_LabelPerCut, resources.GetString("NUM_Basic_LabelPerCut.ToolTip"));
            // 
            // NUM_Basic_TearOffPos
            // 
            resources.ApplyResources(this.NUM_Basic_TearOffPos, "NUM_Basic_TearOffPos");
            this.errorProvider1.SetError(this.NUM_Basic_TearOffPos, resources.GetString("NUM_Basic_TearOffPos.Error"));
            this.errorProvider1.SetIconAlignment(this.NUM_Basic_TearOffPos, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("NUM_Basic_TearOffPos.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.NUM_Basic_TearOffPos, ((int)(resources.GetObject("NUM_Basic_TearOffPos.IconPadding"))));
            this.NUM_Basic_TearOffPos.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.NUM_Basic_TearOffPos.Name = "NUM_Basic_TearOffPos";
            this.toolTip1.SetToolTip(this.NUM_Basic_TearOffPos, resources.GetString("NUM_Basic_TearOffPos.ToolTip"));
            // 
            // NUM_Basic_HorizontalOffset
            // 
            resources.ApplyResources(this.NUM_Basic_HorizontalOffset, "NUM_Basic_HorizontalOffset");
            this.errorProvider1.SetError(this.NUM_Basic_HorizontalOffset, resources.GetString("NUM_Basic_HorizontalOffset.Error"));
            this.errorProvider1.SetIconAlignment(this.NUM_Basic_HorizontalOffset, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("NUM_Basic_HorizontalOffset.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.NUM_Basic_HorizontalOffset, ((int)(resources.GetObject("NUM_Basic_HorizontalOffset.IconPadding"))));
            this.NUM_Basic_HorizontalOffset.Maximum = new decimal(new int[] {
            400,
            0,
            0,
            0});
            this.NUM_Basic_HorizontalOffset.Minimum = new decimal(new int[] {
            400,
            0,
            0,
            -2147483648});
            this.NUM_Basic_HorizontalOffset.Name = "NUM_Basic_HorizontalOffset";
            this.toolTip1.SetToolTip(this.NUM_Basic_HorizontalOffset, resources.GetString("NUM_Basic_HorizontalOffset.ToolTip"));
            // 
            // NUM_Basic_VerticalOffset
            // 
            resources.ApplyResources(this.NUM_Basic_VerticalOffset, "NUM_Basic_VerticalOffset");
            this.errorProvider1.SetError(this.NUM_Basic_VerticalOffset, resources.GetString("NUM_Basic_VerticalOffset.Error"));
            this.errorProvider1.SetIconAlignment(this.NUM_Basic_VerticalOffset, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("NUM_Basic_VerticalOffset.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.NUM_Basic_VerticalOffset, ((int)(resources.GetObject("NUM_Basic_VerticalOffset.IconPadding"))));
            this.NUM_Basic_VerticalOffset.Maximum = new decimal(new int[] {
            400,
            0,
            0,
            0});
            this.NUM_Basic_VerticalOffset.Minimum = new decimal(new int[] {
            400,
            0,
            0,
            -2147483648});
            this.NUM_Basic_VerticalOffset.Name = "NUM_Basic_VerticalOffset";
            this.toolTip1.SetToolTip(this.NUM_Basic_VerticalOffset, resources.GetString("NUM_Basic_VerticalOffset.ToolTip"));
            // 
            // NUM_Basic_Darkness
            // 
            resources.ApplyResources(this.NUM_Basic_Darkness, "NUM_Basic_Darkness");
            this.errorProvider1.SetError(this.NUM_Basic_Darkness, resources.GetString("NUM_Basic_Darkness.Error"));
            this.errorProvider1.SetIconAlignment(this.NUM_Basic_Darkness, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("NUM_Basic_Darkness.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.NUM_Basic_Darkness, ((int)(resources.GetObject("NUM_Basic_Darkness.IconPadding"))));
            this.NUM_Basic_Darkness.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.NUM_Basic_Darkness.Name = "NUM_Basic_Darkness";
            this.toolTip1.SetToolTip(this.NUM_Basic_Darkness, resources.GetString("NUM_Basic_Darkness.ToolTip"));
            this.NUM_Basic_Darkness.Value = new decimal(new int[] {
            8,
            0,
            0,
            0});
            // 
            // NUM_Basic_Speed
            // 
            resources.ApplyResources(this.NUM_Basic_Speed, "NUM_Basic_Speed");
            this.errorProvider1.SetError(this.NUM_Basic_Speed, resources.GetString("NUM_Basic_Speed.Error"));
            this.errorProvider1.SetIconAlignment(this.NUM_Basic_Speed, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("NUM_Basic_Speed.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.NUM_Basic_Speed, ((int)(resources.GetObject("NUM_Basic_Speed.IconPadding"))));
            this.NUM_Basic_Speed.Maximum = new decimal(new int[] {
            16,
            0,
            0,
            0});
            this.NUM_Basic_Speed.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.NUM_Basic_Speed.Name = "NUM_Basic_Speed";
            this.toolTip1.SetToolTip(this.NUM_Basic_Speed, resources.GetString("NUM_Basic_Speed.ToolTip"));
            this.NUM_Basic_Speed.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.NUM_Basic_PaperHeight, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.NUM_Basic_PaperWidth, 0, 0);
            this.errorProvider1.SetError(this.tableLayoutPanel3, resources.GetString("tableLayoutPanel3.Error"));
            this.errorProvider1.SetIconAlignment(this.tableLayoutPanel3, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tableLayoutPanel3.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.tableLayoutPanel3, ((int)(resources.GetObject("tableLayoutPanel3.IconPadding"))));
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.toolTip1.SetToolTip(this.tableLayoutPanel3, resources.GetString("tableLayoutPanel3.ToolTip"));
            // 
            // NUM_Basic_PaperHeight
            // 
            resources.ApplyResources(this.NUM_Basic_PaperHeight, "NUM_Basic_PaperHeight");
            this.errorProvider1.SetError(this.NUM_Basic_PaperHeight, resources.GetString("NUM_Basic_PaperHeight.Error"));
            this.errorProvider1.SetIconAlignment(this.NUM_Basic_PaperHeight, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("NUM_Basic_PaperHeight.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.NUM_Basic_PaperHeight, ((int)(resources.GetObject("NUM_Basic_PaperHeight.IconPadding"))));
        }
        #endregion
    }
}
