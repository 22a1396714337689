using System.ComponentModel;
namespace GoTool_2
{
    partial class DownloadObject
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DownloadObject));
            this.Btn_Download_StartDownload = new System.Windows.Forms.Button();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.Btn_Download_Graphic = new System.Windows.Forms.Button();
            this.Btn_Download_Font = new System.Windows.Forms.Button();
            this.Btn_Download_DBFCSV = new System.Windows.Forms.Button();
            this.Btn_Download_TextFile = new System.Windows.Forms.Button();
            this.Btn_Download_AnyFile = new System.Windows.Forms.Button();
            this.Grid_Download_FileList = new System.Windows.Forms.DataGridView();
            this.Col_Download_Type = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_Download_ObjName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_Download_OrgFile = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_Download_Size = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Group_USBPath = new System.Windows.Forms.GroupBox();
            this.Btn_USBPath = new System.Windows.Forms.Button();
            this.Tb_USBPath = new System.Windows.Forms.TextBox();
            this.Pnl_USBDrive = new System.Windows.Forms.Panel();
            this.Btn_AutoFileCopy_Disable = new System.Windows.Forms.Button();
            this.Btn_AutoFileCopy_Enable = new System.Windows.Forms.Button();
            this.Lbl_TotalDownloadSize = new System.Windows.Forms.Label();
            this.Lbl_TotalDownloadSize_Value = new System.Windows.Forms.Label();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Grid_Download_FileList)).BeginInit();
            this.Group_USBPath.SuspendLayout();
            this.Pnl_USBDrive.SuspendLayout();
            this.SuspendLayout();
            // 
            // Btn_Download_StartDownload
            // 
            resources.ApplyResources(this.Btn_Download_StartDownload, "Btn_Download_StartDownload");
            this.Btn_Download_StartDownload.Name = "Btn_Download_StartDownload";
            this.Btn_Download_StartDownload.UseVisualStyleBackColor = true;
            this.Btn_Download_StartDownload.Click += new System.EventHandler(this.Btn_Download_StartDownload_Click);
            // 
            // flowLayoutPanel1
            // 
            resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.flowLayoutPanel1.Controls.Add(this.Btn_Download_Graphic);
            this.flowLayoutPanel1.Controls.Add(this.Btn_Download_Font);
            this.flowLayoutPanel1.Controls.Add(this.Btn_Download_DBFCSV);
            this.flowLayoutPanel1.Controls.Add(this.Btn_Download_TextFile);
            this.flowLayoutPanel1.Controls.Add(this.Btn_Download_AnyFile);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // Btn_Download_Graphic
            // 
            resources.ApplyResources(this.Btn_Download_Graphic, "Btn_Download_Graphic");
            this.Btn_Download_Graphic.Image = global::GoTool_2.Properties.Resources.graphic;
            this.Btn_Download_Graphic.Name = "Btn_Download_Graphic";
            this.Btn_Download_Graphic.UseVisualStyleBackColor = true;
            this.Btn_Download_Graphic.Click += new System.EventHandler(this.Btn_Download_Object_Click);
            // 
            // Btn_Download_Font
            // 
            resources.ApplyResources(this.Btn_Download_Font, "Btn_Download_Font");
            this.Btn_Download_Font.Image = global::GoTool_2.Properties.Resources.font;
            this.Btn_Download_Font.Name = "Btn_Download_Font";
            this.Btn_Download_Font.UseVisualStyleBackColor = true;
            this.Btn_Download_Font.Click += new System.EventHandler(this.Btn_Download_Font_Click);
            // 
            // Btn_Download_DBFCSV
            // 
            resources.ApplyResources(this.Btn_Download_DBFCSV, "Btn_Download_DBFCSV");
            this.Btn_Download_DBFCSV.Image = global::GoTool_2.Properties.Resources.database;
            this.Btn_Download_DBFCSV.Name = "Btn_Download_DBFCSV";
            this.Btn_Download_DBFCSV.UseVisualStyleBackColor = true;
            this.Btn_Download_DBFCSV.Click += new System.EventHandler(this.Btn_Download_DB_Click);
            // 
            // Btn_Download_TextFile
            // 
            resources.ApplyResources(this.Btn_Download_TextFile, "Btn_Download_TextFile");
            this.Btn_Download_TextFile.Image = global::GoTool_2.Properties.Resources.textfile;
            this.Btn_Download_TextFile.Name = "Btn_Download_TextFile";
            this.Btn_Download_TextFile.UseVisualStyleBackColor = true;
            this.Btn_Download_TextFile.Click += new System.EventHandler(this.Btn_Download_Object_Click);
            // 
            // Btn_Download_AnyFile
            // 
            resources.ApplyResources(this.Btn_Download_AnyFile, "Btn_Download_AnyFile");
            this.Btn_Download_AnyFile.Image = global::GoTool_2.Properties.Resources.anyfile;
            this.Btn_Download_AnyFile.Name = "Btn_Download_AnyFile";
            this.Btn_Download_AnyFile.UseVisualStyleBackColor = true;
            this.Btn_Download_AnyFile.Click += new System.EventHandler(this.Btn_Download_Object_Click);
            // 
            // Grid_Download_FileList
            // 
            resources.ApplyResources(this.Grid_Download_FileList, "Grid_Download_FileList");
            this.Grid_Download_FileList.AllowUserToAddRows = false;
            this.Grid_Download_FileList.AllowUserToDeleteRows = false;
            this.Grid_Download_FileList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.Grid_Download_FileList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.Grid_Download_FileList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Col_Download_Type,
            this.Col_Download_ObjName,
            this.Col_Download_OrgFile,
            this.Col_Download_Size});
            this.Grid_Download_FileList.MultiSelect = false;
            this.Grid_Download_FileList.Name = "Grid_Download_FileList";
            this.Grid_Download_FileList.ReadOnly = true;
            this.Grid_Download_FileList.RowTemplate.Height = 24;
            this.Grid_Download_FileList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.Grid_Download_FileList.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.Grid_Download_File_CellClick);
            this.Grid_Download_FileList.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.Grid_Download_FileList_CellMouseEnter);
            this.Grid_Download_FileList.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.Grid_Download_FileList_CellMouseLeave);
            // 
            // Col_Download_Type
            // 
            resources.ApplyResources(this.Col_Download_Type, "Col_Download_Type");
            this.Col_Download_Type.Name = "Col_Download_Type";
            this.Col_Download_Type.ReadOnly = true;
            this.Col_Download_Type.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Col_Download_Type.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Col_Download_ObjName
            // 
            resources.ApplyResources(this.Col_Download_ObjName, "Col_Download_ObjName");
            this.Col_Download_ObjName.Name = "Col_Download_ObjName";
            this.Col_Download_ObjName.ReadOnly = true;
            this.Col_Download_ObjName.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Col_Download_ObjName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Col_Download_OrgFile
            // 
            resources.ApplyResources(this.Col_Download_OrgFile, "Col_Download_OrgFile");
            this.Col_Download_OrgFile.Name = "Col_Download_OrgFile";
            this.Col_Download_OrgFile.ReadOnly = true;
            this.Col_Download_OrgFile.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Col_Download_OrgFile.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Col_Download_Size
            // 
            resources.ApplyResources(this.Col_Download_Size, "Col_Download_Size");
            this.Col_Download_Size.Name = "Col_Download_Size";
            this.Col_Download_Size.ReadOnly = true;
            // 
            // Group_USBPath
            // 
            resources.ApplyResources(this.Group_USBPath, "Group_USBPath");
            this.Group_USBPath.Controls.Add(this.Btn_USBPath);
            this.Group_USBPath.Controls.Add(this.Tb_USBPath);
            this.Group_USBPath.Name = "Group_USBPath";
            this.Group_USBPath.TabStop = false;
            // 
            // Btn_USBPath
            // 
            resources.ApplyResources(this.Btn_USBPath, "Btn_USBPath");
            this.Btn_USBPath.BackgroundImage = global::GoTool_2.Properties.Resources.folder;
            this.Btn_USBPath.Name = "Btn_USBPath";
            this.Btn_USBPath.UseVisualStyleBackColor = true;
            this.Btn_USBPath.Click += new System.EventHandler(this.Btn_USBPath_Click);
            // 
            // Tb_USBPath
            // 
            resources.ApplyResources(this.Tb_USBPath, "Tb_USBPath");
            this.Tb_USBPath.Name = "Tb_USBPath";
            this.Tb_USBPath.ReadOnly = true;
            // 
            // Pnl_USBDrive
            // 
            resources.ApplyResources(this.Pnl_USBDrive, "Pnl_USBDrive");
            this.Pnl_USBDrive.Controls.Add(this.Btn_AutoFileCopy_Disable);
            this.Pnl_USBDrive.Controls.Add(this.Btn_AutoFileCopy_Enable);
            this.Pnl_USBDrive.Controls.Add(this.Group_USBPath);
            this.Pnl_USBDrive.Name = "Pnl_USBDrive";
            // 
            // Btn_AutoFileCopy_Disable
            // 
            resources.ApplyResources(this.Btn_AutoFileCopy_Disable, "Btn_AutoFileCopy_Disable");
            this.Btn_AutoFileCopy_Disable.Name = "Btn_AutoFileCopy_Disable";
            this.Btn_AutoFileCopy_Disable.UseVisualStyleBackColor = true;
            this.Btn_AutoFileCopy_Disable.Click += new System.EventHandler(this.Btn_AutoFileCopy_Click);
            // 
            // Btn_AutoFileCopy_Enable
            // 
            resources.ApplyResources(this.Btn_AutoFileCopy_Enable, "Btn_AutoFileCopy_Enable");
            this.Btn_AutoFileCopy_Enable.Name = "Btn_AutoFileCopy_Enable";
            this.Btn_AutoFileCopy_Enable.UseVisualStyleBackColor = true;
            this.Btn_AutoFileCopy_Enable.Click += new System.EventHandler(this.Btn_AutoFileCopy_Click);
            // 
            // Lbl_TotalDownloadSize
            // 
            resources.ApplyResources(this.Lbl_TotalDownloadSize, "Lbl_TotalDownloadSize");
            this.Lbl_TotalDownloadSize.Name = "Lbl_TotalDownloadSize";
            // 
            // Lbl_TotalDownloadSize_Value
            // 
            resources.ApplyResources(this.Lbl_TotalDownloadSize_Value, "Lbl_TotalDownloadSize_Value");
            this.Lbl_TotalDownloadSize_Value.Name = "Lbl_TotalDownloadSize_Value";
            // 
            // DownloadObject
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.Lbl_TotalDownloadSize_Value);
            this.Controls.Add(this.Lbl_TotalDownloadSize);
            this.Controls.Add(this.Pnl_USBDrive);
            this.Controls.Add(this.Grid_Download_FileList);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.Btn_Download_StartDownload);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DownloadObject";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DownloadObject_FormClosing);
            this.flowLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Grid_Download_FileList)).EndInit();
            this.Group_USBPath.ResumeLayout(false);
            this.Group_USBPath.PerformLayout();
            this.Pnl_USBDrive.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private global::System.Windows.Forms.Button Btn_Download_StartDownload;
        private global::System.Windows.Forms.DataGridView Grid_Download_FileList;
        private global::System.Windows.Forms.Button Btn_Download_TextFile;
        private global::System.Windows.Forms.Button Btn_Download_AnyFile;
        private global::System.Windows.Forms.Button Btn_Download_DBFCSV;
        private global::System.Windows.Forms.Button Btn_Download_Graphic;
        private global::System.Windows.Forms.Button Btn_Download_Font;
        private global::System.Windows.Forms.GroupBox Group_USBPath;
        private global::System.Windows.Forms.Button Btn_USBPath;
        private global::System.Windows.Forms.TextBox Tb_USBPath;
        private global::System.Windows.Forms.Panel Pnl_USBDrive;
        private global::System.Windows.Forms.Label Lbl_TotalDownloadSize;
        private global::System.Windows.Forms.Label Lbl_TotalDownloadSize_Value;
        private global::System.Windows.Forms.DataGridViewTextBoxColumn Col_Download_Type;
        private global::System.Windows.Forms.DataGridViewTextBoxColumn Col_Download_ObjName;
        private global::System.Windows.Forms.DataGridViewTextBoxColumn Col_Download_OrgFile;
        private global::System.Windows.Forms.DataGridViewTextBoxColumn Col_Download_Size;
        private global::System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private global::System.Windows.Forms.Button Btn_AutoFileCopy_Disable;
        private global::System.Windows.Forms.Button Btn_AutoFileCopy_Enable;
    }
}
