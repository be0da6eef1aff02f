/*
 * Extends a WinForms ListView in details view so that cells can act as check boxes, and reports
 * clicks on cells by column index. A cell counts as checked when its text is "b", drawn in a
 * Marlett font that the control owns. On mouse-up, the selected row is hit-tested against each
 * subitem rectangle fetched from the native control, and the matching column is raised through
 * ContentClick.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace FTDTUtil
{
    class CheckedListView : ListView
    {
        private const int LVIR_BOUNDS = 0;
        private const int LVM_GETSUBITEMRECT = 0x1038;

        /// <summary>
        /// Created once at the control's font size and shared by every check cell; it is released
        /// in Dispose only when disposing.
        /// </summary>
        private Font m_checkMarkFont;

        /// <summary>
        /// Single selection matters because OnMouseUp reports only SelectedItems[0].
        /// </summary>
        public CheckedListView()
        {
            View = View.Details;
            MultiSelect = false;
            FullRowSelect = true;

            this.MouseUp += OnMouseUp;
            m_checkMarkFont = new Font("Marlett", Font.Size);

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                m_checkMarkFont.Dispose();
            base.Dispose(disposing);
        }

        protected static void AddTextSubItem(ListViewItem item, string val)
        {
            item.SubItems.Add("");
            int ind = item.SubItems.Count - 1;
            // Turning off item styling lets each cell keep its own font, which check cells in the
            // same row rely on.
            item.UseItemStyleForSubItems = false;
            item.SubItems[ind].Text = val;
        }

        /// <summary>
        /// Appends an empty cell and makes it a check cell, so cells must be added in column order.
        /// </summary>
        public void AddCheckedSubItem(ListViewItem item, bool val)
        {
            item.SubItems.Add("");
            this.SetCheck(item, item.SubItems.Count - 1, val);
        }

        /// <summary>
        /// Set check mark for SubItem;
        /// </summary>
        /// <param name="item"></param>
        /// <param name="columnIndex">index of column containing checkbox subItem</param>
        /// <param name="val">true to set check mark. false to clear mark</param>
        public void SetCheck(ListViewItem item, int columnIndex, bool val)
        {
            item.SubItems[columnIndex].Font = m_checkMarkFont;
            item.UseItemStyleForSubItems = false;
            item.SubItems[columnIndex].Text = val ? "b" : "";
        }

        /// <summary>
        /// The marker text is the only record of checked state; any other text, including empty,
        /// reads as unchecked.
        /// </summary>
        public static bool IsChecked(ListViewItem.ListViewSubItem subItem)
        {
            if (subItem.Text == "b")
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Row or column indexes past the end return false rather than throwing.
        /// </summary>
        public bool IsChecked(int row, int col)
        {
            if (row < Items.Count && col < Items[row].SubItems.Count && Items[row].SubItems[col].Text == "b")
            {
                return true;
            }

            return false;

        }

        /// <summary>
        /// The item reported is the selected row, which is not necessarily the row under the
        /// pointer.
        /// </summary>
        void OnMouseUp(object sender, MouseEventArgs e)
        {
            if (SelectedItems.Count == 0)
                return;

            int columnIndex = GetListViewSubItem(new Point(e.X, e.Y));
            if (columnIndex == -1)
                return;

            FireContentClick(columnIndex, SelectedItems[0]);
        }

        [Description("Occurs when user clicks some content in ListView")]
        [Category("ListViewDetail")]
        public event ListViewContentClickHandler ContentClick;

        internal class ListViewContentClickEventArgs : EventArgs
        {
            public int ColumnIndex;
            public ListViewItem Item;

            public ListViewContentClickEventArgs(int columnIndex, ListViewItem item)
            {
                ColumnIndex = columnIndex;
                Item = item;
            }
        }

        public delegate void ListViewContentClickHandler(object sender, ListViewContentClickEventArgs e);

        void FireContentClick(int columnIndex, ListViewItem item)
        {
            if (ContentClick != null)
                ContentClick(this, new ListViewContentClickEventArgs(columnIndex, item));
        }

        // return index of SubItem
        // -1 if no SubItem matched or click outside the range of subItems
        int GetListViewSubItem(Point pt)
        {
            // If no row lies under the point, the selected row is hit-tested instead.
            ListViewItem item = GetItemAt(pt.X, pt.Y);
            if (item == null && SelectedItems.Count > 0) //workaround for badly behavior when clicking on groupItem 
                item = SelectedItems[0];

            int nResult = -1;
            ListViewItem.ListViewSubItem subItemResult = null;
            if (item != null)
                for (int i = 1; i <= item.SubItems.Count - 1; i++)
                {
                    subItemResult = item.SubItems[i];
                    RECT rcSubItem = new RECT();
                    rcSubItem.top = i;
                    rcSubItem.left = LVIR_BOUNDS;
                    // LVM_GETSUBITEMRECT reads the subitem index from top and the rectangle type
                    // from left, then overwrites the struct with that cell's bounds.
                    SendMessage(this.Handle, LVM_GETSUBITEMRECT, item.Index, ref rcSubItem);

                    // Suppose column 1 spans x 100–180 and column 2 spans x 180–260. Then x 50
                    // falls left of column 1 and gives 0, x 200 gives 2, and x 300 passes every
                    // cell and gives -1.
                    if (pt.X < rcSubItem.left)
                    {
                        subItemResult = item.SubItems[0];
                        nResult = 0;
                        break;
                    }
                    if (pt.X >= rcSubItem.left && pt.X <= rcSubItem.right)
                    {
                        nResult = i;
                        break;
                    }
                    // always return null for checkbox column so that there's no sound effect for it 
                    subItemResult = null;
                }
            // subItemResult stays null when the loop finds no cell or when the row has only one
            // column, so both cases give -1.
            if (subItemResult == null)
                nResult = -1;

            return nResult;
        }
        [DllImport("user32.dll")]
        static extern int SendMessage(IntPtr hWnd, int wMsg, int wParam, ref RECT lParam);

        private struct RECT
        {
            public int left;
            public int top;
            public int right;
            public int bottom;
        }
    }
} 
