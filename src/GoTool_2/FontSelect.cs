/*
 * Shows a dialog for picking a printer font type and font ID, with extra choices when the type is
 * Asian. The caller passes lists of IDs already in use. Checking a type radio button refills the
 * ID combo box and marks taken IDs with ":Used". Checking an Asian language radio button refills
 * the size combo box. Btn_OK_Click reads the checked controls into the public fields and closes
 * the dialog with OK, so the caller reads fontID, fontType, fontSize, bCustomFontName and
 * customFontName only after an OK result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace GoTool_2
{
    public partial class FontSelect : Form
    {
        /// <summary>
        /// Size labels for the Asian size combo box. The key is the language code plus the dot
        /// size. Rb_Asian_CheckedChanged always adds the 16x16 entry before the 24x24 entry, so the
        /// size index is 0 for 16 and 1 for 24.
        /// </summary>
        Dictionary<string, string> _SizeByte = new Dictionary<string, string>
        {
            {"CT16", "16x16 (440,320 bytes)"},
            {"CT24", "24x24 (991,232 bytes)"},
            {"CN16", "16x16 (264,192 bytes)"},
            {"CN24", "24x24 (595,968 bytes)"},
            {"JP16", "16x16 (366,592 bytes)"},
            {"JP24", "24x24 (823,296 bytes)"},
            {"KR16", "16x16 (282,624 bytes)"},
            {"KR24", "24x24 (636,928 bytes)"}
        };
        public string fontID;
        public FontType fontType;
        public int fontSize;
        /// <summary>
        /// One list of taken IDs per font kind, as the handlers index it: 0 for soft fonts, 1 for
        /// Asian fonts, 2 for TTF and TTF from file, 3 for TTF table.
        /// </summary>
        private List<List<string>> usedFontID;
        public bool bCustomFontName;
        public string customFontName = "";
        /// <summary>
        /// usedID needs at least four inner lists before the TTF table type is picked. Each inner
        /// list is copied, so later changes to the caller's lists do not change which IDs show as
        /// used.
        /// </summary>
        public FontSelect(List<List<string>> usedID)
        {
            InitializeComponent();
            usedFontID = new List<List<string>>();
            foreach (var item in usedID)
            {
                usedFontID.Add(new List<string>(item));
            }
            // This must come after usedFontID is filled, because checking the button raises
            // Rb_SoftFont_CheckedChanged, which reads usedFontID[0] and fills the ID combo box.
            Rb_SoftFont.Checked = true;
        }

        private void Btn_OK_Click(object sender, EventArgs e)
        {
            // Taken IDs carry a ":Used" suffix. If the user does not confirm with OK, the method
            // returns and the dialog stays open with nothing changed.
            if (Cbo_FontID.Text.Contains("Used"))
            {
                if(CommonUtils.ShowPopupMessage(ShowMessage.DuplicateFileInPrinterMessage, "", MessageBoxButtons.OKCancel, MessageBoxIcon.None) != DialogResult.OK)
                {
                    return;
                }
            }
            // Only the five type buttons sit directly on the form, so exactly one of them is
            // checked here. The four Asian buttons belong to Pnl_Asian's controls and form a
            // separate group.
            foreach (var item in this.Controls.OfType<RadioButton>())
            {
                if (item.Checked)
                {
                    switch (item.Name)
                    {
                        case "Rb_SoftFont":
                            fontType = FontType.Soft;
                            break;
                        case "Rb_AsianFont":
                            foreach (var ctrl in Pnl_Asian.Controls.OfType<RadioButton>())
                            {
                                if (ctrl.Checked)
                                {
                                    switch (ctrl.Name)
                                    {
                                        case "Rb_Asian_CT":
                                            fontType = FontType.AsianCT;
                                            break;
                                        case "Rb_Asian_CN":
                                            fontType = FontType.AsianCN;
                                            break;
                                        case "Rb_Asian_Japan":
                                            fontType = FontType.AsianJapan;
                                            break;
                                        case "Rb_Asian_Korea":
                                            fontType = FontType.AsianKorea;
                                            break;
                                    }
                                }
                            }
                            // An empty name turns the custom-name flag off even when the check box
                            // is ticked. For other font types the flag keeps whatever the check
                            // box last set.
                            if (customFontName.Length == 0)
                            {
                                bCustomFontName = false;
                            }
                            break;
                        case "Rb_TTF":
                            fontType = FontType.TTF;
                            break;
                        case "Rb_TTFFromFile":
                            fontType = FontType.TTFFile;
                            break;
                        case "Rb_TTFTable":
                            fontType = FontType.TTFTable;
                            break;
                    }
                }
            }
            // Strips the suffix, so an item shown as "C:Used" gives fontID "C".
            fontID = Cbo_FontID.Text.Replace(":Used","");
            // This is read for every font type. It is 0 or 1 after an Asian size was listed, and
            // -1 if the combo box has no selection.
            fontSize = Cbo_Asian_FontSize.SelectedIndex;
            // Setting DialogResult closes the dialog when it was shown modally.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// All five type buttons share this handler. Each change raises it for both the button
        /// being unchecked and the one being checked, so the Checked test keeps the work to the new
        /// choice.
        /// </summary>
        private void Rb_SoftFont_CheckedChanged(object sender, EventArgs e)
        {
            if (((RadioButton)sender).Checked)
            {
                if (((RadioButton)sender).Name.Contains("Soft"))
                {

                    Cbo_FontID.Items.Clear();
                    // Lists the letters A to Z, 26 items, adding ":Used" to letters found in the
                    // soft-font list.
                    for (int i = 'A'; i <= 'Z'; i++)
                    {
                        if (usedFontID[0].Contains(((char)i).ToString()))
                        {
                            Cbo_FontID.Items.Add(((char)i).ToString() + ":Used");
                        }
                        else
                        {
                            Cbo_FontID.Items.Add(((char)i).ToString());
                        }
                    }
                    Pnl_Asian.Visible = false;
                }
                else if (((RadioButton)sender).Name.Contains("Asian"))
                {

                    Cbo_FontID.Items.Clear();
                    // Asian font IDs are the numbers 1 to 4, checked against usedFontID[1].
                    for (int i = 1; i <= 4; i++)
                    {
                        if (usedFontID[1].Contains(i.ToString()))
                        {
                            Cbo_FontID.Items.Add(i.ToString() + ":Used");
                        }
                        else
                        {
                            Cbo_FontID.Items.Add(i.ToString());
                        }
                    }
                    Pnl_Asian.Visible = true;
                    // This raises Rb_Asian_CheckedChanged, which fills the size list. If CT was
                    // already checked, no event fires and the existing CT sizes remain.
                    Rb_Asian_CT.Checked = true;
                }
                else if (((RadioButton)sender).Name.Contains("TTF"))
                {
                    // Rb_TTFTable and Rb_TTFFromFile both contain "TTF", so they are told apart
                    // here by "Table" and "File". Plain Rb_TTF falls through to the last branch.
                    if (((RadioButton)sender).Name.Contains("Table"))
                    {

                        Cbo_FontID.Items.Clear();
                        for (int i = 'A'; i <= 'Z'; i++)
                        {
                            if (usedFontID[3].Contains(((char)i).ToString()))
                            {
                                Cbo_FontID.Items.Add(((char)i).ToString() + ":Used");
                            }
                            else
                            {
                                Cbo_FontID.Items.Add(((char)i).ToString());
                            }
                        }
                        Pnl_Asian.Visible = false;
                    }
                    else if (((RadioButton)sender).Name.Contains("File"))
                    {

                        Cbo_FontID.Items.Clear();
                        for (int i = 'A'; i <= 'Z'; i++)
                        {
                            if (usedFontID[2].Contains(((char)i).ToString()))
                            {
                                Cbo_FontID.Items.Add(((char)i).ToString() + ":Used");
                            }
                            else
                            {
                                Cbo_FontID.Items.Add(((char)i).ToString());
                            }
                        }
                        Pnl_Asian.Visible = false;
                    }
                    else
                    {

                        Cbo_FontID.Items.Clear();
                        for (int i = 'A'; i <= 'Z'; i++)
                        {
                            if (usedFontID[2].Contains(((char)i).ToString()))
                            {
                                Cbo_FontID.Items.Add(((char)i).ToString() + ":Used");
                            }
                            else
                            {
                                Cbo_FontID.Items.Add(((char)i).ToString());
                            }
                        }
                        Pnl_Asian.Visible = false;
                    }
                }
                // Every branch refills the list, so item 0 always exists and the first ID becomes
                // the default.
                Cbo_FontID.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Shared by the four Asian language buttons. The sender's name picks which pair of entries
        /// from _SizeByte fills the size list.
        /// </summary>
        private void Rb_Asian_CheckedChanged(object sender, EventArgs e)
        {
            if (((RadioButton)sender).Checked)
            {
                Cbo_Asian_FontSize.Items.Clear();
                if (((RadioButton)sender).Name.Contains("CT"))
                {
                    Cbo_Asian_FontSize.Items.Add(_SizeByte["CT16"]);
                    Cbo_Asian_FontSize.Items.Add(_SizeByte["CT24"]);
                }
                else if (((RadioButton)sender).Name.Contains("CN"))
                {
                    Cbo_Asian_FontSize.Items.Add(_SizeByte["CN16"]);
                    Cbo_Asian_FontSize.Items.Add(_SizeByte["CN24"]);
                }
                else if (((RadioButton)sender).Name.Contains("Japan"))
                {
                    Cbo_Asian_FontSize.Items.Add(_SizeByte["JP16"]);
                    Cbo_Asian_FontSize.Items.Add(_SizeByte["JP24"]);
                }
                else if (((RadioButton)sender).Name.Contains("Korea"))
                {
                    Cbo_Asian_FontSize.Items.Add(_SizeByte["KR16"]);
                    Cbo_Asian_FontSize.Items.Add(_SizeByte["KR24"]);
                }
                else
                {
                    Cbo_Asian_FontSize.Items.Add(" ");
                }
                Cbo_Asian_FontSize.SelectedIndex = 1;//经讨论，默认选择24x24的点阵。   2021-9-30
            }
        }

        private void Chk_CustomFontName_CheckedChanged(object sender, EventArgs e)
        {
            // The text box is editable only while the box is ticked. The ticked state is kept in
            // bCustomFontName for the caller.
            Tb_CustomFontName.Enabled = Chk_CustomFontName.Checked;
            bCustomFontName = Chk_CustomFontName.Checked;
        }

        private void Tb_CustomFontName_TextChanged(object sender, EventArgs e)
        {
            // customFontName is kept in step with every edit, so Btn_OK_Click sees the current
            // text without reading the text box.
            customFontName = Tb_CustomFontName.Text;
        }
    }
}
