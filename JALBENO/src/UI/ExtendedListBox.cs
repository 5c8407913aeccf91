/*
 * An owner-drawn list box that shows an optional icon and text for each ExtendedListBoxItem, and a
 * tooltip for the item under the mouse.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace JALBENO.UI
{
    public class ExtendedListBox : ListBox
    {
        private ToolTip toolTip = null;

        public ImageList ImageList { get; set; }

        public ExtendedListBox ()
        {
            this.DrawMode = DrawMode.OwnerDrawFixed;
            this.toolTip = new ToolTip();
        }

        /// <summary>
        /// Looks up the item under the pointer on every move and sets its tooltip, or an empty
        /// string when the pointer is past the items.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            string tooltipText = "";
            int index = this.IndexFromPoint(e.Location);
            if (index >= 0 && index < this.Items.Count)
            {
                tooltipText = ((ExtendedListBoxItem)this.Items[index]).Tooltip;
            }
            this.toolTip.SetToolTip(this, tooltipText);
            base.OnMouseMove(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                this.toolTip.Dispose();
            base.Dispose(disposing);
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            e.DrawFocusRectangle();

            ExtendedListBoxItem elbi;
            Rectangle bounds = e.Bounds;
            // Without an ImageList the icon width is zero, so text starts 2 pixels from the left
            // edge instead of icon width plus 2.
            Size iconSize = this.ImageList != null ? this.ImageList.ImageSize : new Size(0, 0);

            try
            {
                // When the list is empty e.Index is -1 and this throws; the catch below then skips
                // drawing.
                elbi = (ExtendedListBoxItem)this.Items[e.Index];
                if (elbi.ImageIndex != -1)
                {
                    this.ImageList.Draw(e.Graphics, bounds.Left, bounds.Top, elbi.ImageIndex);
                }
                using (SolidBrush brush = new SolidBrush(e.ForeColor))
                    e.Graphics.DrawString(elbi.Text, e.Font, brush, bounds.Left + iconSize.Width + 2, bounds.Top + 2);
            }
            catch { } // Let only the base control handle exceptions

            base.OnDrawItem(e);
        }
    }
}
