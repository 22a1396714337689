namespace GoTool_2
{
    partial class FontSelect
    {
        /// <summary>
        /// 必要的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.RadioButton Rb_SoftFont;
        private System.Windows.Forms.RadioButton Rb_AsianFont;
        private System.Windows.Forms.RadioButton Rb_TTF;
        private System.Windows.Forms.RadioButton Rb_TTFFromFile;
        private System.Windows.Forms.RadioButton Rb_TTFTable;
        private System.Windows.Forms.Button Btn_OK;
        private System.Windows.Forms.ComboBox Cbo_FontID;
        private System.Windows.Forms.Label Lbl_FontID;
        private System.Windows.Forms.Panel Pnl_Asian;
        private System.Windows.Forms.RadioButton Rb_Asian_Korea;
        private System.Windows.Forms.RadioButton Rb_Asian_Japan;
        private System.Windows.Forms.RadioButton Rb_Asian_CN;
        private System.Windows.Forms.RadioButton Rb_Asian_CT;
        private System.Windows.Forms.ComboBox Cbo_Asian_FontSize;
        private System.Windows.Forms.TextBox Tb_CustomFontName;
        private System.Windows.Forms.CheckBox Chk_CustomFontName;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FontSelect));
            this.Rb_SoftFont = new System.Windows.Forms.RadioButton();
            this.Rb_AsianFont = new System.Windows.Forms.RadioButton();
            this.Rb_TTF = new System.Windows.Forms.RadioButton();
            this.Rb_TTFFromFile = new System.Windows.Forms.RadioButton();
            this.Rb_TTFTable = new System.Windows.Forms.RadioButton();
            this.Btn_OK = new System.Windows.Forms.Button();
            this.Cbo_FontID = new System.Windows.Forms.ComboBox();
            this.Lbl_FontID = new System.Windows.Forms.Label();
            this.Pnl_Asian = new System.Windows.Forms.Panel();
            this.Tb_CustomFontName = new System.Windows.Forms.TextBox();
            this.Chk_CustomFontName = new System.Windows.Forms.CheckBox();
            this.Cbo_Asian_FontSize = new System.Windows.Forms.ComboBox();
            this.Rb_Asian_Korea = new System.Windows.Forms.RadioButton();
            this.Rb_Asian_Japan = new System.Windows.Forms.RadioButton();
            this.Rb_Asian_CN = new System.Windows.Forms.RadioButton();
            this.Rb_Asian_CT = new System.Windows.Forms.RadioButton();
            this.Pnl_Asian.SuspendLayout();
            this.SuspendLayout();
            // 
            // Rb_SoftFont
            // 
            resources.ApplyResources(this.Rb_SoftFont, "Rb_SoftFont");
            this.Rb_SoftFont.Name = "Rb_SoftFont";
            this.Rb_SoftFont.TabStop = true;
            this.Rb_SoftFont.UseVisualStyleBackColor = true;
            this.Rb_SoftFont.CheckedChanged += new System.EventHandler(this.Rb_SoftFont_CheckedChanged);
            // 
            // Rb_AsianFont
            // 
            resources.ApplyResources(this.Rb_AsianFont, "Rb_AsianFont");
            this.Rb_AsianFont.Name = "Rb_AsianFont";
            this.Rb_AsianFont.TabStop = true;
            this.Rb_AsianFont.UseVisualStyleBackColor = true;
            this.Rb_AsianFont.CheckedChanged += new System.EventHandler(this.Rb_SoftFont_CheckedChanged);
            // 
            // Rb_TTF
            // 
            resources.ApplyResources(this.Rb_TTF, "Rb_TTF");
            this.Rb_TTF.Name = "Rb_TTF";
            this.Rb_TTF.TabStop = true;
            this.Rb_TTF.UseVisualStyleBackColor = true;
            this.Rb_TTF.CheckedChanged += new System.EventHandler(this.Rb_SoftFont_CheckedChanged);
            // 
            // Rb_TTFFromFile
            // 
            resources.ApplyResources(this.Rb_TTFFromFile, "Rb_TTFFromFile");
            this.Rb_TTFFromFile.Name = "Rb_TTFFromFile";
            this.Rb_TTFFromFile.TabStop = true;
            this.Rb_TTFFromFile.UseVisualStyleBackColor = true;
            this.Rb_TTFFromFile.CheckedChanged += new System.EventHandler(this.Rb_SoftFont_CheckedChanged);
            // 
            // Rb_TTFTable
            // 
            resources.ApplyResources(this.Rb_TTFTable, "Rb_TTFTable");
            this.Rb_TTFTable.Name = "Rb_TTFTable";
            this.Rb_TTFTable.TabStop = true;
            this.Rb_TTFTable.UseVisualStyleBackColor = true;
            this.Rb_TTFTable.CheckedChanged += new System.EventHandler(this.Rb_SoftFont_CheckedChanged);
            // 
            // Btn_OK
            // 
            resources.ApplyResources(this.Btn_OK, "Btn_OK");
            this.Btn_OK.Name = "Btn_OK";
            this.Btn_OK.UseVisualStyleBackColor = true;
            this.Btn_OK.Click += new System.EventHandler(this.Btn_OK_Click);
            // 
            // Cbo_FontID
            // 
            resources.ApplyResources(this.Cbo_FontID, "Cbo_FontID");
            this.Cbo_FontID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cbo_FontID.FormattingEnabled = true;
            this.Cbo_FontID.Name = "Cbo_FontID";
            // 
            // Lbl_FontID
            // 
            resources.ApplyResources(this.Lbl_FontID, "Lbl_FontID");
            this.Lbl_FontID.Name = "Lbl_FontID";
            // 
            // Pnl_Asian
            // 
            resources.ApplyResources(this.Pnl_Asian, "Pnl_Asian");
            this.Pnl_Asian.Controls.Add(this.Tb_CustomFontName);
            this.Pnl_Asian.Controls.Add(this.Chk_CustomFontName);
            this.Pnl_Asian.Controls.Add(this.Cbo_Asian_FontSize);
            this.Pnl_Asian.Controls.Add(this.Rb_Asian_Korea);
            this.Pnl_Asian.Controls.Add(this.Rb_Asian_Japan);
            this.Pnl_Asian.Controls.Add(this.Rb_Asian_CN);
            this.Pnl_Asian.Controls.Add(this.Rb_Asian_CT);
            this.Pnl_Asian.Name = "Pnl_Asian";
            // 
            // Tb_CustomFontName
            // 
            resources.ApplyResources(this.Tb_CustomFontName, "Tb_CustomFontName");
            this.Tb_CustomFontName.Name = "Tb_CustomFontName";
            this.Tb_CustomFontName.TextChanged += new System.EventHandler(this.Tb_CustomFontName_TextChanged);
            // 
            // Chk_CustomFontName
            // 
            resources.ApplyResources(this.Chk_CustomFontName, "Chk_CustomFontName");
            this.Chk_CustomFontName.Name = "Chk_CustomFontName";
            this.Chk_CustomFontName.UseVisualStyleBackColor = true;
            this.Chk_CustomFontName.CheckedChanged += new System.EventHandler(this.Chk_CustomFontName_CheckedChanged);
            // 
            // Cbo_Asian_FontSize
            // 
            resources.ApplyResources(this.Cbo_Asian_FontSize, "Cbo_Asian_FontSize");
            this.Cbo_Asian_FontSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cbo_Asian_FontSize.FormattingEnabled = true;
            this.Cbo_Asian_FontSize.Items.AddRange(new object[] {
            resources.GetString("Cbo_Asian_FontSize.Items"),
            resources.GetString("Cbo_Asian_FontSize.Items1")});
            this.Cbo_Asian_FontSize.Name = "Cbo_Asian_FontSize";
            // 
            // Rb_Asian_Korea
            // 
            resources.ApplyResources(this.Rb_Asian_Korea, "Rb_Asian_Korea");
            this.Rb_Asian_Korea.Name = "Rb_Asian_Korea";
            this.Rb_Asian_Korea.TabStop = true;
            this.Rb_Asian_Korea.UseVisualStyleBackColor = true;
            this.Rb_Asian_Korea.CheckedChanged += new System.EventHandler(this.Rb_Asian_CheckedChanged);
            // 
            // Rb_Asian_Japan
            // 
            resources.ApplyResources(this.Rb_Asian_Japan, "Rb_Asian_Japan");
            this.Rb_Asian_Japan.Name = "Rb_Asian_Japan";
            this.Rb_Asian_Japan.TabStop = true;
            this.Rb_Asian_Japan.UseVisualStyleBackColor = true;
            this.Rb_Asian_Japan.CheckedChanged += new System.EventHandler(this.Rb_Asian_CheckedChanged);
            // 
            // Rb_Asian_CN
            // 
            resources.ApplyResources(this.Rb_Asian_CN, "Rb_Asian_CN");
            this.Rb_Asian_CN.Name = "Rb_Asian_CN";
            this.Rb_Asian_CN.TabStop = true;
            this.Rb_Asian_CN.UseVisualStyleBackColor = true;
            this.Rb_Asian_CN.CheckedChanged += new System.EventHandler(this.Rb_Asian_CheckedChanged);
            // 
            // Rb_Asian_CT
            // 
            resources.ApplyResources(this.Rb_Asian_CT, "Rb_Asian_CT");
            this.Rb_Asian_CT.Name = "Rb_Asian_CT";
            this.Rb_Asian_CT.TabStop = true;
            this.Rb_Asian_CT.UseVisualStyleBackColor = true;
            this.Rb_Asian_CT.CheckedChanged += new System.EventHandler(this.Rb_Asian_CheckedChanged);
            // 
            // FontSelect
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.Pnl_Asian);
            this.Controls.Add(this.Lbl_FontID);
            this.Controls.Add(this.Cbo_FontID);
            this.Controls.Add(this.Btn_OK);
            this.Controls.Add(this.Rb_TTFTable);
            this.Controls.Add(this.Rb_TTFFromFile);
            this.Controls.Add(this.Rb_TTF);
            this.Controls.Add(this.Rb_AsianFont);
            this.Controls.Add(this.Rb_SoftFont);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FontSelect";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Pnl_Asian.ResumeLayout(false);
            this.Pnl_Asian.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
