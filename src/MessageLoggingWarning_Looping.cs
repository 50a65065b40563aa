/*
 * Dialog whose OK sets Form1.MessLog_DisableMessLooping true and whose Exit sets it false; both
 * then close it, and it has no control box.
 */
using System;
using System.Windows.Forms;
namespace I2C_Adapter_V1.x
{
    public partial class MessageLoggingWarning_Looping : Form
    {
        private void messLoopingDisableButton_Click(object sender, EventArgs e)
        {
            Form1.MessLog_DisableMessLooping = true;
            Close();
        }

        private void messLoopingExitButton_Click(object sender, EventArgs e)
        {
            Form1.MessLog_DisableMessLooping = false;
            Close();
        }
    }

}
