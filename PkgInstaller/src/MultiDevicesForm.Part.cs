using System;

namespace PkgInstaller
{
    public partial class MultiDevicesForm
    {
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Combo rows must follow _devices in order, index for index.
            _selectedDevice = _devices[cmbDevices.SelectedIndex];
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
