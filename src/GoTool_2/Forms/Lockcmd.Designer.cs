namespace GoTool_2.Forms
{
    partial class Lockcmd
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Lockcmd));
            this.Lbl_Lockcmd = new System.Windows.Forms.Label();
            this.Tb_Lockcmd = new System.Windows.Forms.TextBox();
            this.Btn_Get = new System.Windows.Forms.Button();
            this.Btn_Set = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // Lbl_Lockcmd
            // 
            resources.ApplyResources(this.Lbl_Lockcmd, "Lbl_Lockcmd");
            this.Lbl_Lockcmd.Name = "Lbl_Lockcmd";
            // 
            // Tb_Lockcmd
            // 
            resources.ApplyResources(this.Tb_Lockcmd, "Tb_Lockcmd");
            this.Tb_Lockcmd.Name = "Tb_Lockcmd";
            // 
            // Btn_Get
            // 
            resources.ApplyResources(this.Btn_Get, "Btn_Get");
            this.Btn_Get.Name = "Btn_Get";
            this.Btn_Get.UseVisualStyleBackColor = true;
            this.Btn_Get.Click += new System.EventHandler(this.Btn_Get_Click);
            // 
            // Btn_Set
            // 
            resources.ApplyResources(this.Btn_Set, "Btn_Set");
            this.Btn_Set.Name = "Btn_Set";
            this.Btn_Set.UseVisualStyleBackColor = true;
            this.Btn_Set.Click += new System.EventHandler(this.Btn_Set_Click);
            // 
            // Lockcmd
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.Lbl_Lockcmd);
            this.Controls.Add(this.Tb_Lockcmd);
            this.Controls.Add(this.Btn_Get);
            this.Controls.Add(this.Btn_Set);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Lockcmd";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Shown += new System.EventHandler(this.Lockcmd_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label Lbl_Lockcmd;
        private System.Windows.Forms.TextBox Tb_Lockcmd;
        private System.Windows.Forms.Button Btn_Get;
        private System.Windows.Forms.Button Btn_Set;
    }
}
