/*
 * Dialog that collects credentials for one listed wireless network and sends a single join command
 * through the owning ConfigPage. The constructor reads the network number, name and security type
 * from apInfo and hides the panels that type does not need. Btn_Connect_Click repeats the same
 * security checks to decide which fields go into the command, so the two branches must stay in
 * step.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace GoTool_2
{
    public partial class ConnectAP : Form
    {
        private ConfigPage configPage;
        private int Number;
        private String SSID;
        private String Security;

        /// <summary>
        /// apInfo holds the network number, name and security type. int.Parse throws if the first
        /// entry isn't numeric.
        /// </summary>
        public ConnectAP(ConfigPage c, String[] apInfo)
        {
            InitializeComponent();
            configPage = c;
            Number = int.Parse(apInfo[0]);
            SSID = apInfo[1];
            Tb_APName.Text = SSID;
            Security = apInfo[2];
            // Order matters here: an exact NONE match is tested first, then substring matches, so
            // a type containing both WPA and WEP takes the WPA branch.
            if (Security.ToUpper().Equals("NONE"))
            {
                Pnl_Password.Visible = false;
                Pnl_Authentication.Visible = false;
                Pnl_Index.Visible = false;
            }
            else if (Security.ToUpper().Contains("WPA"))
            {
                Pnl_Authentication.Visible = false;
                Pnl_Index.Visible = false;
            }
            else if (Security.ToUpper().Contains("WEP"))
            {
                Pnl_Authentication.Visible = true;
                Pnl_Index.Visible = true;
            }
            // Both lists start at their first entry even when hidden, so SelectedIndex is not -1
            // when read on connect.
            Cbo_Authentication.SelectedIndex = 0;
            Cbo_Index.SelectedIndex = 0;
        }

        private void Btn_Connect_Click(object sender, EventArgs e)
        {
            StringBuilder sb = new StringBuilder("^NW,WSETJBSS,");
            if (Security.ToUpper().Equals("NONE"))
            {
                sb.Append(Number);
            }
            else if (Security.ToUpper().Contains("WPA"))
            {
                sb.Append(Number).Append(",").Append(Tb_Password.Text);
            }
            else if (Security.ToUpper().Contains("WEP"))
            {
                // The key index is sent one-based and authentication zero-based; for example,
                // network 3, password abc, second key, first method gives ^NW,WSETJBSS,3,abc,2,0.
                sb.Append(Number).Append(",").Append(Tb_Password.Text).Append(",").Append(Cbo_Index.SelectedIndex+1);
                sb.Append(",").Append(Cbo_Authentication.SelectedIndex);
            }
            configPage.sendCmdWithoutResult(sb.ToString());
            // Setting OK before closing lets the caller of ShowDialog tell a sent command from a
            // cancel.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void Btn_Cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// The password shows in clear only while a button is held on the box; MouseUp masks it
        /// again.
        /// </summary>
        private void ShowPassword_MouseDown(object sender, MouseEventArgs e)
        {
            (sender as TextBox).UseSystemPasswordChar = false;
        }

        private void ShowPassword_MouseUp(object sender, MouseEventArgs e)
        {
            (sender as TextBox).UseSystemPasswordChar = true;
        }
    }
}
