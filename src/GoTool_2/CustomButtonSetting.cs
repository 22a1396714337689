using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace GoTool_2
{
    /// <summary>
    /// Edits the custom buttons of the status tab: one row per button, its display text and the
    /// command it sends. The caller's list is copied, so Cancel leaves it untouched.
    /// </summary>
    public partial class CustomButtonSetting : Form
    {
        /// <summary>
        /// The edited buttons, in row order, filled on OK.
        /// </summary>
        public List<CustomButton> customButtonsList = new List<CustomButton>();

        public CustomButtonSetting(List<CustomButton> buttons)
        {
            InitializeComponent();

            foreach (CustomButton c in buttons)
            {
                Grid_Buttons.Rows.Add(c.DisplayText, c.Command);
            }
        }

        private void Btn_Add_Click(object sender, EventArgs e)
        {
            int i = Grid_Buttons.Rows.Add("", "");
            Grid_Buttons.CurrentCell = Grid_Buttons.Rows[i].Cells[0];
            Grid_Buttons.BeginEdit(true);
        }

        private void Btn_Remove_Click(object sender, EventArgs e)
        {
            if (Grid_Buttons.CurrentRow != null)
                Grid_Buttons.Rows.Remove(Grid_Buttons.CurrentRow);
        }

        /// <summary>
        /// Rows with neither a text nor a command are dropped.
        /// </summary>
        private void Btn_OK_Click(object sender, EventArgs e)
        {
            Grid_Buttons.EndEdit();
            customButtonsList.Clear();
            foreach (DataGridViewRow row in Grid_Buttons.Rows)
            {
                string text = Convert.ToString(row.Cells[0].Value);
                string command = Convert.ToString(row.Cells[1].Value);
                if (text.Length != 0 || command.Length != 0)
                    customButtonsList.Add(new CustomButton(text, command));
            }
            this.DialogResult = DialogResult.OK;
        }
    }
}
