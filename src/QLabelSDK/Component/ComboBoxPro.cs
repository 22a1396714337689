using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace QLabelSDK.Component
{
    /// <summary>
    /// Owner-drawn combo box of ComboItemPro items: each item is painted with its text. Unless
    /// SkipBuildText is set, a later change of an item's text (e.g. on a language switch)
    /// repaints the box, so the shown text follows it.
    /// </summary>
    public class ComboBoxPro : ComboBox
    {
        [Browsable(true)]
        [DefaultValue(false)]
        public bool SkipBuildText { get; set; }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0 && e.Index < Items.Count)
            {
                ComboItemPro item = Items[e.Index] as ComboItemPro;
                if (item != null && !SkipBuildText && item.getOnTextChange() == null)
                {
                    item.setOnTextChange(Invalidate);
                }
                TextRenderer.DrawText(e.Graphics, GetItemText(Items[e.Index]), e.Font, e.Bounds, e.ForeColor,
                    TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix);
            }
            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }
    }
}
