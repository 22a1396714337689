/*
 * Declares private delegate types for the ConfigPage form, each describing a method that takes a
 * target and the value to apply to it. Targets include grids, controls, menu items, tree nodes and
 * combo boxes. The types hold no state and impose no call order.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Ports;
using QLabelSDK.Component;
using GoTool_2;

namespace GoTool_2
{
	public partial class ConfigPage : System.Windows.Forms.Form
	{
        #region private/public member

        #region delegate

        /// <summary>
        /// Pairs a grid with a whole CommandFile rather than with prepared row values.
        /// </summary>
        private delegate void UpdateGrid_CallBack(DataGridView mGrid, CommandFile mFile);

        private delegate void UpdateAPGrid_CallBack(DataGridView mGrid, String[] dataArray);

        /// <summary>
        /// Takes no arguments, so any target it acts on must come from outside its parameters.
        /// </summary>
        private delegate void progressBarStyle_CallBack();

        private delegate void TextChange_CallBack(Control mControl, string mData);

        private delegate void MenuTextChange_CallBack(ToolStripMenuItem mItem, string mData);

        private delegate void ColorChange_CallBack(Control mControl, Color mColor);

        /// <summary>
        /// Kept apart from ColorChange_CallBack because ToolStripMenuItem does not derive from
        /// Control and cannot be passed as that delegate's first argument.
        /// </summary>
        private delegate void MenuBColorChange_CallBack(ToolStripMenuItem mItem, Color mColor);

        private delegate void VisibleChange_CallBack(Control mControl, bool visible);

        private delegate void EnableChange_CallBack(Control mControl, bool enable);

        private delegate void RemoveGrid_CallBack(DataGridView mGrid, int index);

        private delegate void NodeClear_CallBack(TreeNode mTreeNode);

        private delegate void NodeAdd_CallBack(TreeNodeCollection mTreeNodeCollection, TreeNode mTreeNode);

        private delegate void TreeView_CallBack(TreeViewPro mTreeView);

        private delegate void NodeCheck_CallBack(TreeNode mTreeNode, bool check);

        private delegate void ComboAddItem_CallBack(ComboBoxPro combo);

        private delegate void ComboSelectedItem_CallBack(ComboBoxPro combo, ComboItemPro comboItem);

        #endregion

        #endregion
	}
}
