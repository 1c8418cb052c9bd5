/*
 * Hosts a single ComboBox and passes its Validated event on through DoValidated. Clear resets only
 * IsValueChanged and leaves the combo box's items and text as they are.
 */
using System;
using System.Windows.Forms;
using PriviZo.UILibrary;

namespace PriviZo.Plugin.Controls
{
    public class ComboBoxInfoView : ContactInfoView
    {
        private ComboBox comboBox;
        public ComboBoxInfoView(string label) : base(label)
        {
            comboBox = new ComboBox();
            comboBox.Validated += this.comboBox_Validated;
            Controls.Add(comboBox);
        }
        
        public ComboBox ComboBox
        {
            get { return comboBox; }
        }

        private void comboBox_Validated(object sender, EventArgs e)
        {
            this.DoValidated(sender, e);
        }
        
        public override void Clear()
        {
            this.IsValueChanged = false;
        }
    }
}
