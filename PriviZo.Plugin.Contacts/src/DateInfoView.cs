/*
 * Hosts a DateTimePicker and passes its Validated event on through DoValidated. Value is a
 * separate auto-property, not tied to the picker's date, and Clear resets only IsValueChanged.
 */
using System;
using System.Windows.Forms;

namespace PriviZo.Plugin
{
    public class DateInfoView : ContactInfoView
    {
        private DateTimePicker datePicker;
        public DateInfoView(string label) : base(label)
        {
            datePicker = new DateTimePicker();
            datePicker.Validated += this.datePicker_Validated;
            Controls.Add(datePicker);
        }

        private void datePicker_Validated(object sender, EventArgs e)
        {
            this.DoValidated(sender, e);
        }
        
        public override void Clear()
        {
            this.IsValueChanged = false;
        }

        public string Value
        {
            get;
            set;
        }
    }
}
