/*
 * Confirmation dialog whose OK button sets EEPROMRead.programDeviceFlag to true and closes; Cancel
 * closes without touching the flag.
 */
using System;
using System.Windows.Forms;

namespace I2C_Adapter_V1.x
{
    public partial class programmingWarningForm : Form
    {
        private void oKbutton_Click(object sender, EventArgs e)
        {
            EEPROMRead.programDeviceFlag = true;
            Close();
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
