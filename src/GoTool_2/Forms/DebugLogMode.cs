using System;
using System.Windows.Forms;

namespace GoTool_2.Forms
{
    /// <summary>
    /// Switches the main window's debug log mode. While it is on, every chunk the printer sends is
    /// written to the log file.
    /// </summary>
    public partial class DebugLogMode : Form
    {
        private ConfigPage configPage;

        public DebugLogMode(ConfigPage c)
        {
            InitializeComponent();

            configPage = c;
            Chk_DebugLogMode.Checked = configPage.bDebugLogMode;
        }

        private void Btn_OK_Click(object sender, EventArgs e)
        {
            if (Chk_DebugLogMode.Checked != configPage.bDebugLogMode)
            {
                // The setter starts the log when turned on, and sends ~S,DUMP0 and closes the log
                // when turned off. The printer's debug output is asked for only once the log is
                // running, so its first bytes are kept.
                configPage.bDebugLogMode = Chk_DebugLogMode.Checked;
                if (configPage.bDebugLogMode)
                    configPage.sendCmdWithoutResult("~S,DUMP1");
            }
            this.DialogResult = DialogResult.OK;
        }
    }
}
