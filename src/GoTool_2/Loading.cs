/*
 * Small progress dialog with no control box that opens with a marquee bar and switches to a
 * percentage bar once progress is reported. SetProgressBar and SetProgressText can be called from
 * any thread; they marshal themselves onto the UI thread before touching controls. The caption
 * joins the localized Tb_Loading.Text resource with the value, so 40 yields that text followed by
 * "... 40 %". Escape closes the form.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using DeviceCtrl;
using System.Management;
using System.Resources;


namespace GoTool_2
{
    public partial class Loading : System.Windows.Forms.Form
    {
        delegate void ProgressBar_CallBack(int value);
        delegate void ProgressText_CallBack(int value);

        /// <summary>
        /// Static, so every new Loading form replaces it; SetProgressText reads it to build the
        /// caption.
        /// </summary>
        public static ResourceManager rm;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox Tb_Loading;

        public Loading()
        {
            InitializeComponent();
            rm = new ResourceManager(typeof(Loading));
        }

        public void SetProgressBar(int value)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    ProgressBar_CallBack back = new ProgressBar_CallBack(this.SetProgressBar);
                    this.Invoke(back, new object[] { value });
                }
                else
                {
                    // The first reported value turns the marquee into a block bar so that Value is
                    // drawn.
                    if (progressBar1.Style != ProgressBarStyle.Blocks)
                    {
                        progressBar1.Style = ProgressBarStyle.Blocks;
                    }
                    // If setting Value throws, for example for a value outside the bar's range,
                    // the exception is swallowed and the caption is left unchanged.
                    progressBar1.Value = value;
                    SetProgressText(value);
                }
            }
            catch (Exception)
            {
            }
        }

        private void SetProgressText(int value)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    ProgressText_CallBack back = new ProgressText_CallBack(SetProgressText);
                    this.Invoke(back, new object[] { value });
                    return;
                }
                Tb_Loading.Text = rm.GetString("Tb_Loading.Text") + ("... " + value.ToString() + " %");
            }
            catch (Exception)
            {
            }
        }

        private void Loading_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                Close();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Loading));
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.panel1 = new System.Windows.Forms.Panel();
            this.Tb_Loading = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // progressBar1
            // 
            resources.ApplyResources(this.progressBar1, "progressBar1");
            this.progressBar1.MarqueeAnimationSpeed = 30;
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // Tb_Loading
            // 
            resources.ApplyResources(this.Tb_Loading, "Tb_Loading");
            this.Tb_Loading.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.Tb_Loading.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Tb_Loading.CausesValidation = false;
            this.Tb_Loading.Cursor = System.Windows.Forms.Cursors.AppStarting;
            this.Tb_Loading.Name = "Tb_Loading";
            this.Tb_Loading.ReadOnly = true;
            // 
            // Loading
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ControlBox = false;
            this.Controls.Add(this.Tb_Loading);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.progressBar1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "Loading";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Loading_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
