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
        /// <summary>
        /// Write-only. The collection editor sets it when there is more than one item type to
        /// offer.
        /// </summary>
        public bool ShowSplit
        {
            set { showSplit = value; }
        }
        private PushButtonState State
        {
            get { return _state; }
        }
    }
}
