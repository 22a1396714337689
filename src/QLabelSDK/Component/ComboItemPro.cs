/*
 * An item control whose ToString returns its Text, so lists that show items by ToString display
 * that text. Setting Text to a different value first updates the base text and then calls the one
 * callback registered through setOnTextChange. Setting an equal value does neither.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace QLabelSDK.Component
{
    public class ComboItemPro:Control
    {

        /// <summary>
        /// Declares its own value, separate from the inherited Control.Name; which one is read
        /// depends on the reference type used.
        /// </summary>
        [Browsable(true)]
        public string Name { get; set; }

        /// <summary>
        /// 改变文本时执行委托
        /// </summary>
        private Action OnTextChange { get; set; }

        public override string Text
        {
            get
            {
                return base.Text;
            }

            set
            {
                // The callback runs after base.Text is updated, so it sees the new value.
                if (base.Text != value)
                {
                    base.Text = value;
                    if (OnTextChange != null)
                    {
                        OnTextChange();
                    }
                }
            }
        }

        /// <summary>
        /// 设置onTextChange委托
        /// </summary>
        /// <param name="action"></param>
        public void setOnTextChange(Action action)
        {
            // Replaces any earlier callback; passing null turns notification off.
            OnTextChange = action;
        }
        /// <summary>
        /// 获得onTextChange委托
        /// </summary>
        public Action getOnTextChange()
        {
            return OnTextChange;
        }
        public ComboItemPro()
        {
        }
        public ComboItemPro(string mText)
        {
            // No callback is registered yet, so this sets the text without notification.
            this.Text = mText;
        }
        public override string ToString()
        {
            return this.Text;
        }
    }
}
