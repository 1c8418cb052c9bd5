using System;
using System.Windows.Forms;

namespace PriviZo.Plugin
{
    public class DateInfoView : ContactInfoView
    {
        private DateTimePicker textBox;
        public DateInfoView(string label) : base(label)
        {
            textBox = new DateTimePicker();
            textBox.Validated += this.textBox_Validated;
            Controls.Add(textBox);
        }

        private void textBox_Validated(object sender, EventArgs e)
        {
            this.DoValidated(sender, e);
        }
        
        /// <summary>
        /// Only the change flag is reset; the picker's date and Value stay as they are.
        /// </summary>
        public override void Clear()
        {
            this.IsValueChanged = false;
        }

        /// <summary>
        /// Auto-property, held separately from the picker's date.
        /// </summary>
        public string Value
        {
            get;
            set;
        }
    }
}
