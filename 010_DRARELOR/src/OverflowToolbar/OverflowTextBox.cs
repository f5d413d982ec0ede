/*
 * A toolbar text box that widens to fill the horizontal space left on its strip by the overflow
 * button and the other visible items, splitting that space evenly with other boxes of the same
 * type.
 */
using System.Windows.Forms;

namespace OverflowToolbar
{
    internal class OverflowTextBox : ToolStripTextBox
    {
        public override System.Drawing.Size GetPreferredSize(System.Drawing.Size constrainingSize)
        {
            if (this.DesignMode)
                return base.GetPreferredSize(constrainingSize);

            // Hidden boxes, boxes moved to the overflow menu and boxes on vertical strips keep
            // their default size.
            if (!this.Visible || this.IsOnOverflow || this.Owner.Orientation == Orientation.Vertical)
                return this.DefaultSize;

            int length = this.Owner.DisplayRectangle.Width;
            if (this.Owner.OverflowButton.Visible)
                length -= this.Owner.OverflowButton.Width + this.Owner.OverflowButton.Margin.Horizontal;

            int num = 0;
            foreach (ToolStripItem obj in this.Owner.Items)
            {
                if (obj.IsOnOverflow || !obj.Visible)
                    continue;
                // Boxes of this type give up only their margins, since their own widths are what
                // is being shared out.
                if (obj is OverflowTextBox)
                {
                    ++num;
                    length -= obj.Margin.Horizontal;
                }
                else
                {
                    length -= obj.Width + obj.Margin.Horizontal;
                }
            }
            // For example, 300 pixels left and two such boxes give each 150, and the default width
            // is the floor.
            if (num > 1)
                length /= num;
            if (length < this.DefaultSize.Width)
                length = this.DefaultSize.Width;

            System.Drawing.Size size = base.GetPreferredSize(constrainingSize);
            size.Width = length;
            size.Height = this.Height;
            return size;
        }
    }
}
