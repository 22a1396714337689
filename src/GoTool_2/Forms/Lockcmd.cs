using System;
using System.Windows.Forms;

namespace GoTool_2.Forms
{
    /// <summary>
    /// Reads and sets the printer's command lock (^XGET,LOCKCMD / ^XSET,LOCKCMD,value) through
    /// the main window's connection.
    /// </summary>
    public partial class Lockcmd : Form
    {
        private ConfigPage configPage;

        public Lockcmd(ConfigPage c)
        {
            InitializeComponent();

            configPage = c;
        }

        private void Lockcmd_Shown(object sender, EventArgs e)
        {
            if (configPage.bPrinterConnected)
                Btn_Get_Click(sender, e);
        }

        /// <summary>
        /// The reply is a line "LOCKCMD=value"; the value is what follows the "=".
        /// </summary>
        private void Btn_Get_Click(object sender, EventArgs e)
        {
            string result = configPage.sendCmdAndGetResult("^XGET,LOCKCMD", 3, true);
            foreach (string s in result.Split(new string[] { "\r\n" }, StringSplitOptions.None))
            {
                if (s.Contains("LOCKCMD="))
                {
                    Tb_Lockcmd.Text = s.Substring(s.IndexOf('=') + 1).Trim();
                    return;
                }
            }
            CommonUtils.ShowPopupMessage(ShowMessage.ReadDataErrorMessage, "", MessageBoxButtons.OK, MessageBoxIcon.None);
        }

        /// <summary>
        /// Sends the value and reads it back, so the box shows what the printer now holds.
        /// </summary>
        private void Btn_Set_Click(object sender, EventArgs e)
        {
            configPage.sendCmdWithoutResult("^XSET,LOCKCMD," + Tb_Lockcmd.Text.Trim());
            Btn_Get_Click(sender, e);
        }
    }
}
