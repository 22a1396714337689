/*
 * Tree view that treats a double click as a single click, toggles a node's check box when the node
 * is clicked, and paints its own selection and focus highlight. A mouse press selects the node
 * under the cursor, flips its check state, copies it to the direct children and updates the
 * parent. OnAfterCheck acts only on check changes made with the mouse. GetDrawRectangle is a
 * static helper that lays out a node's column cells using a DataGridView's column widths.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace QLabelSDK.Component
{
    public class TreeViewPro : TreeView
    {
        protected override void WndProc(ref Message m)
        {
            // Because the message is rewritten before the base call, the second click of a double
            // click reaches the base control as another press.
            if (m.Msg == 0x203)            // identified double click
            {
                //convert to single click

                m.Msg = 0x201;             // and pass it on
            }

            // Any exception thrown while the base control handles a message is reported through
            // the application's thread-exception path.
            try
            {
                base.WndProc(ref m);
            }
            catch (Exception ex)
            {
                Application.OnThreadException(ex);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            TreeNode toggleNode = this.GetNodeAt(e.X, e.Y);

            if (toggleNode != null)
            {
                this.SelectedNode = toggleNode;

                if (this.CheckBoxes)
                {
                    toggleNode.Checked = !toggleNode.Checked;

                    // Only direct children change: setting Checked from code raises AfterCheck
                    // with a non-mouse action, which OnAfterCheck ignores, so grandchildren keep
                    // their state.
                    foreach (TreeNode node in toggleNode.Nodes)
                    {
                        node.Checked = toggleNode.Checked;
                    }

                    if (toggleNode.Parent != null)
                    {
                        // Unchecking a child always clears the parent; checking one sets the
                        // parent only once no sibling is unchecked, e.g. with siblings A and B,
                        // checking A leaves the parent clear until B is checked too.
                        if (toggleNode.Checked == false)
                        {
                            toggleNode.Parent.Checked = false;
                        }
                        else
                        {
                            if (toggleNode.Parent != null)
                            {
                                var nodes = toggleNode.Parent.Nodes.Cast<TreeNode>().Where(mNode => mNode.Checked == false);
                                if (nodes == null || nodes.Count() == 0)
                                {
                                    toggleNode.Parent.Checked = true;
                                }
                            }
                        }
                    }
                }
            }
        }

        protected override void OnAfterCheck(TreeViewEventArgs e)
        {
            base.OnAfterCheck(e);

            // The Checked changes made by this override and by OnMouseDown arrive with a non-mouse
            // action and stop here, so the method never re-enters itself.
            if (e.Action != TreeViewAction.ByMouse)
            {
                return;
            }

            if (this.CheckBoxes)
            {
                e.Node.Checked = !e.Node.Checked;

                foreach (TreeNode node in e.Node.Nodes)
                {
                    node.Checked = e.Node.Checked;
                }

                if (e.Node.Parent != null)
                {
                    if (e.Node.Checked == false)
                    {
                        e.Node.Parent.Checked = false;
                    }
                }
            }
        }

        protected override void OnAfterExpand(TreeViewEventArgs e)
        {
            base.OnAfterExpand(e);
            this.Refresh();
        }

        /// <summary>
        /// Returns the cell for column nColIdx and advances both ref values: nColIdx by one and
        /// PosX by the column width. Column 0 starts 2 pixels right of the node's X and ignores
        /// PosX. With widths 120 and 80 and PosX 0, the calls give X = bounds.X + 2 (width 120,
        /// PosX 120), then X = 120 (width 80, PosX 200).
        /// </summary>
        public static Rectangle GetDrawRectangle(ref DrawTreeNodeEventArgs e, ref int PosX, ref int nColIdx, DataGridView mGrid, int Offset_Y)
        {
            int nColWidth = GetColumnWidth(mGrid, nColIdx);
            Rectangle nodeBounds = e.Bounds;
            Rectangle nodeDraw;
            if (nColIdx++ == 0)
            {
                nodeDraw = new System.Drawing.Rectangle(nodeBounds.X + 2, nodeBounds.Y + Offset_Y, nColWidth, nodeBounds.Height);
            }
            else
            {
                nodeDraw = new System.Drawing.Rectangle(PosX, nodeBounds.Y + Offset_Y, nColWidth, nodeBounds.Height);
            }

            PosX = PosX + nColWidth;
            return nodeDraw;
        }

        static int GetColumnWidth(DataGridView mGrid, int nColIdx)
        {
            // Width used when the grid has no column at this index.
            int nWidth = 200;
            if (mGrid.Columns != null && mGrid.Columns.Count > nColIdx)
            {
                nWidth = mGrid.Columns[nColIdx].Width;
            }

            return nWidth;
        }

        protected override void OnDrawNode(DrawTreeNodeEventArgs e)
        {
            // Widened to the control's full width so the highlight spans the whole row.
            System.Drawing.Rectangle nodeBounds = new Rectangle(e.Bounds.X, e.Bounds.Y, this.Width, e.Bounds.Height);

            if ((e.State & TreeNodeStates.Selected) != 0)
            {
                using (System.Drawing.Drawing2D.LinearGradientBrush gradientBrush = new System.Drawing.Drawing2D.LinearGradientBrush(nodeBounds, System.Drawing.Color.White, System.Drawing.Color.LightSkyBlue, System.Drawing.Drawing2D.LinearGradientMode.Vertical))
                    e.Graphics.FillRectangle(gradientBrush, nodeBounds);
            }

            if ((e.State & TreeNodeStates.Focused) != 0)
            {
                using (Pen focusPen = new Pen(Color.LightSkyBlue))
                {
                    focusPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;

                    // DrawRectangle draws one pixel past width and height, so shrinking by one
                    // keeps the outline inside the row.
                    nodeBounds.Size = new Size(nodeBounds.Width - 1, nodeBounds.Height - 1);
                    e.Graphics.DrawRectangle(focusPen, nodeBounds);
                }
            }

            base.OnDrawNode(e);
        }

    }
}
