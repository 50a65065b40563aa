/*
 * Dialog for entering or editing one I2C message: an address byte plus data. On load, edit mode
 * with a selected list row fills the fields from that row's second column and its Tag. OK runs
 * validMessage, which also normalizes both fields, then hands them to the main form's setMessage
 * and closes; a failed check shows the error and leaves the dialog open. Cancel closes with
 * nothing passed on.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

namespace I2C_Adapter_V1.x
{
    public partial class MessageCon : Form
    {
        private void MessageCon_Load(object sender, EventArgs e)
        {
            ListViewItem selected = Program.mainForm.selectedMessage();
            if (Form1.MessageConMode == 2 && selected != null)
            {
                Text = "Edit Message";
                addressTextBox.Text = selected.SubItems[1].Text;
                dataTextBox.Text = (string)selected.Tag;
            }
        }

        private void oKbutton_Click(object sender, EventArgs e)
        {
            string errorString;
            if (!validMessage(out errorString))
            {
                MessageBox.Show("Error: " + errorString);
                return;
            }
            Program.mainForm.setMessage(addressTextBox.Text, dataTextBox.Text);
            Close();
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        // Checks the message and writes it back in the list's form: "a0", "00 00 48" or a read count
        private bool validMessage(out string errorString)
        {
            byte address;
            if (!Byte.TryParse(addressTextBox.Text, NumberStyles.AllowHexSpecifier, null, out address))
            {
                errorString = "Address is not a hex byte!";
                return false;
            }
            // An odd address (R/W bit set, e.g. a1) is a read, so the data field holds a byte
            // count rather than bytes.
            if ((address & 0x01) == 0x01)
            {
                int readCount;
                if (!Int32.TryParse(dataTextBox.Text, out readCount) || readCount < 1 || readCount > 255)
                {
                    errorString = "Read count must be a number from 1 to 255!";
                    return false;
                }
                dataTextBox.Text = readCount.ToString();
            }
            else
            {
                string hexData = dataTextBox.Text.Replace(" ", "");
                // Spaces are dropped first, so "00 0048" counts as three bytes; an odd digit count
                // such as "abc" fails, and empty data passes.
                bool validHex = (hexData.Length % 2 == 0);
                foreach (char c in hexData)
                    validHex &= EEPROMRead.IsHexChar(c);
                if (!validHex)
                {
                    errorString = "Data must be hex bytes!";
                    return false;
                }
                dataTextBox.Text = Form1.hexPairs(hexData.ToLower());
            }
            // Rewritten as two lowercase digits, e.g. "A" becomes "0a".
            addressTextBox.Text = String.Format("{0:x2}", address);
            errorString = "";
            return true;
        }
    }
}
