using System;

namespace PriviZo.Plugin
{
    public partial class TextViewChildInfo
    {
        /// <summary>
        /// Value follows what is typed in the child's text box.
        /// </summary>
        private void textBox_ValueChanged(object sender, EventArgs e)
        {
            this.value = textBox.Text;
        }
    }
}
