using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace PriviZo.Plugin
{
    /// <summary>
    /// 名片上的文本框：文本改变时引发 ValueChanged
    /// </summary>
    [ToolboxItem(false)]
    public class ContactTextBox : TextBox
    {
        public event EventHandler ValueChanged;

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            // This is raised after base, so TextChanged handlers have already run. It also fires
            // when Text is set in code.
            if (ValueChanged != null) ValueChanged(this, e);
        }
    }
}
