/*
 * A Button that, once ShowSplit is set, paints a drop-down arrow at its right edge and opens its
 * ContextMenuStrip below itself when pressed there. Presses elsewhere act like a normal button.
 */
namespace PriviZo.Plugin
{
    using System.Drawing;
    using System.Windows.Forms;
    using System.Windows.Forms.VisualStyles;

    internal class SplitButton : Button
    {
        Rectangle dropDownRectangle = new Rectangle();
        const int pushButtonWidth = 14;

        PushButtonState _state;

        private bool showSplit;
        public bool ShowSplit
        {
            set { showSplit = value; }
        }
        private PushButtonState State
        {
            get { return _state; }
        }

        /// <summary>
        /// With the split shown, the right part carries an arrow and opens the ContextMenuStrip.
        /// </summary>
        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);
            if (!showSplit) return;
            // Example for a 75x23 button: the rectangle is at x 60, y 4, 14 wide and 15 high, and
            // the arrow is centred at (67, 11). The rectangle is only updated during a paint with
            // the split shown, so presses before that paint miss it.
            dropDownRectangle = new Rectangle(ClientRectangle.Right - pushButtonWidth - 1, 4, pushButtonWidth, ClientRectangle.Height - 8);
            int x = dropDownRectangle.Left + dropDownRectangle.Width / 2, y = dropDownRectangle.Top + dropDownRectangle.Height / 2;
            pevent.Graphics.FillPolygon(SystemBrushes.ControlText, new Point[] { new Point(x - 3, y - 1), new Point(x + 4, y - 1), new Point(x, y + 3) });
        }

        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            if (showSplit && ContextMenuStrip != null && dropDownRectangle.Contains(mevent.Location))
            {
                // The menu opens at the button's left edge, just below its bottom.
                ContextMenuStrip.Show(this, 0, Height);
                // Without the capture the release that follows raises no Click.
                Capture = false;
                // Skipping the base handler keeps the button from drawing as pushed.
                return;
            }
            base.OnMouseDown(mevent);
        }
    }
}
