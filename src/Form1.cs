/*
 * Runs the main window of the I2C adapter tool, which keeps a list of bus messages, sends them
 * through usbio and can log the results to a file. Each row holds number, address, data and
 * status, and its Tag keeps the write data or read count as entered. runMessageList turns each row
 * into a "W" or "R" command and shows ACK or NACK, plus the bytes read. upDateTimer repeats runs,
 * either every 100 ms when looping or at the logging interval. Logged runs build up in
 * messLogLines, and the whole file is rewritten after every run.
 */
using System;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace I2C_Adapter_V1.x
{
    public partial class Form1 : Form
    {
        //------------------------------------------------------------------
        // Form Actions //
        //------------------------------------------------------------------
        private void Form1_Load(object sender, EventArgs e)
        {
            usbio.Open();
        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The timer is stopped before the adapter is closed, so no later tick can call
            // runMessageList on a closed connection.
            upDateTimer.Stop();
            usbio.Close();
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void eEPROMToolStripMenuItem_Click(object sender, EventArgs e)
        {
            EEPROMRead eEPROMReadForm = new EEPROMRead();
            eEPROMReadForm.ShowDialog();
        }

        private void messageLoggingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MessageLoggingForm messageLoggingForm = new MessageLoggingForm();
            messageLoggingForm.ShowDialog();
        }

        //------------------------------------------------------------------
        // Message List //
        //------------------------------------------------------------------
        private void messageListView_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right)
                return;
            insertEditDeleteForm listMenu = new insertEditDeleteForm();
            listMenu.StartPosition = FormStartPosition.Manual;
            // e.Location is relative to the list view, so it is converted to screen coordinates to
            // open the menu at the click point.
            listMenu.Location = messageListView.PointToScreen(e.Location);
            listMenu.ShowDialog();
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here.
            listMenu.Dispose();
        }

        internal ListViewItem selectedMessage()
        {
            if (messageListView.SelectedItems.Count == 0)
                return null;
            return messageListView.SelectedItems[0];
        }

        // MessageCon OK: Insert puts the message before the selected one (or at the end), Edit replaces the selected one
        internal void setMessage(string address, string data)
        {
            ListViewItem message = new ListViewItem(new string[] { "", address, data, "" });
            // Tag keeps the data as entered because runMessageList overwrites the data column of a
            // read row with the bytes read, while the read count must survive for the next run.
            message.Tag = data;                 // write data, or read count
            ListViewItem selected = selectedMessage();
            // With no selection the message is appended, whatever the mode.
            if (selected == null)
                messageListView.Items.Add(message);
            else if (MessageConMode == 1)
                messageListView.Items.Insert(selected.Index, message);
            else
                messageListView.Items[selected.Index] = message;
        }

        public void removeMessage()
        {
            ListViewItem selected = selectedMessage();
            if (selected != null)
                messageListView.Items.Remove(selected);
        }

        public void reNumberMessages(int start)
        {
            // Row i gets start + i + 1, so start 0 numbers the rows 1, 2, 3.
            for (int i = 0; i < messageListView.Items.Count; i++)
                messageListView.Items[i].Text = (start + i + 1).ToString();
        }

        // "48656c" -> "48 65 6c"
        internal static string hexPairs(string hex)
        {
            StringBuilder pairs = new StringBuilder();
            // A trailing odd character is dropped: "abc" gives "ab".
            for (int i = 0; i + 1 < hex.Length; i += 2)
                pairs.Append((i == 0 ? "" : " ") + hex.Substring(i, 2));
            return pairs.ToString();
        }

        //------------------------------------------------------------------
        // Run / Loop //
        //------------------------------------------------------------------
        private void runButton_Click(object sender, EventArgs e)
        {
            // Both flags are cleared so that a stop left over from an earlier run does not end
            // this one at its first tick.
            stopFlg = upDateTimer_StopFlg = false;
            if (loopCheckBox.Checked)
            {
                runButton.Enabled = false;
                upDateTimer.Interval = 100;
                upDateTimer.Start();
            }
            runMessageList();
        }

        private void stopButton_Click(object sender, EventArgs e)
        {
            upDateTimer.Stop();
            runButton.Enabled = true;
        }

        private void upDateTimer_Tick(object sender, EventArgs e)
        {
            // Logging with a timed interval keeps the timer running even when looping is off.
            if (stopFlg || upDateTimer_StopFlg || !(loopCheckBox.Checked || messLogFileName != null))
            {
                stopButton_Click(sender, e);
                return;
            }
            runMessageList();
        }

        // Sends each message once, in order; shows the data read and ACK / NACK in its row
        private void runMessageList()
        {
            // Numbers each pass in the log and is reset to 0 when logging starts, so the first
            // logged run is 1.
            messRunNumber++;
            foreach (ListViewItem message in messageListView.Items)
            {
                string address = message.SubItems[1].Text;
                string data = (string)message.Tag;
                // The low bit of the address byte selects the direction: "a1" is a read and "a0"
                // is a write.
                bool readMessage = (Convert.ToByte(address, 16) & 0x01) == 0x01;
                string reply;
                // A read count is stored in decimal and sent as two hex digits, so "16" gives
                // "Ra110". Write data loses its spaces, so "00 00 41" gives "Wa0000041".
                if (readMessage)
                    reply = usbio.sendCMDWRes("R" + address + String.Format("{0:x2}", Convert.ToInt32(data)));
                else
                    reply = usbio.sendCMDWRes("W" + address + data.Replace(" ", ""));
                // The reply that arrives after a stop is discarded, so this row and the later rows
                // keep their old values.
                if (stopFlg)
                    break;

                // Any reply other than "N" counts as ACK. For a read, the reply is the data
                // itself, so "4142" is shown as "41 42".
                message.SubItems[3].Text = (reply == "N") ? "NACK" : "ACK";
                if (readMessage)
                    message.SubItems[2].Text = (reply == "N") ? "" : hexPairs(reply);
                if (messLogFileName != null)
                    messLogLines.Append(messRunNumber + "," +
                        DateTime.Now.ToString("MM/dd/yyyy hh:mm:ss tt", CultureInfo.InvariantCulture) + "," +
                        message.Text + "," + address + "," + message.SubItems[2].Text + "," +
                        logASCII(message.SubItems[2].Text) + "," + message.SubItems[3].Text + "\r\n");
            }
            // Because messLogLines is cleared only when logging starts, each write holds every run
            // since then.
            if (messLogFileName != null)
                writeLogFile();
        }

        //------------------------------------------------------------------
        // Message Logging //
        //------------------------------------------------------------------
        private void logCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking ends logging and its timer.
            if (!logCheckBox.Checked)
            {
                messLogFileName = null;
                upDateTimer.Stop();
                loopCheckBox.Enabled = runButton.Enabled = true;
                return;
            }
            if (loopCheckBox.Checked)
            {
                MessageLoggingWarning_Looping loopingWarning = new MessageLoggingWarning_Looping();
                loopingWarning.ShowDialog();
                // Setting Checked to false raises this handler again, and that call runs the
                // unchecked branch above. If logging goes ahead, looping is turned off instead.
                if (!MessLog_DisableMessLooping)
                {
                    logCheckBox.Checked = false;
                    return;
                }
                loopCheckBox.Checked = false;
            }
            SaveFileDialog logFileDialog = new SaveFileDialog();
            logFileDialog.Filter = MessLog_Text_RadioButton_Fsave ? "txt files (*.txt)|*.txt" : "csv files (*.csv)|*.csv";
            if (logFileDialog.ShowDialog() != DialogResult.OK)
            {
                logCheckBox.Checked = false;
                return;
            }
            loopCheckBox.Enabled = false;
            // Clears the log text of any earlier logging session.
            messLogLines.Remove(0, messLogLines.Length);
            messRunNumber = 0;
            messLogFileName = logFileDialog.FileName;
            if (!MessLog_Auto_RadioButton_Fsave)
            {
                // The interval is in milliseconds: 0 h 1 min 30 s gives (0*60+1)*60+30 = 90 s, or
                // 90000. In auto mode no timer starts, so only Run button presses are logged.
                upDateTimer.Interval = (int)(((MessLog_Hours_UpDown_Fsave * 60 + MessLog_Minutes_UpDown_Fsave) * 60
                                              + MessLog_Seconds_UpDown_Fsave) * 1000);
                upDateTimer.Start();
            }
        }

        // A dot for each byte that is not printable, and for a comma
        private string logASCII(string hexData)
        {
            StringBuilder ascii = new StringBuilder();
            // "41 2c 0a" gives "A..": the comma becomes a dot so it cannot add a field to the
            // comma-separated line. Empty data gives "".
            foreach (string hexByte in hexData.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
            {
                char c = (char)Convert.ToByte(hexByte, 16);
                ascii.Append((c < ' ' || c > '~' || c == ',') ? '.' : c);
            }
            return ascii.ToString();
        }

        private void writeLogFile()
        {
            string logText;
            // The file is written only when stringFormatter returns true. It gets the raw lines
            // and the field choices, and the result replaces the file's contents.
            if (messageLogging.stringFormatter(messLogLines.ToString(), MessLog_Text_RadioButton_Fsave,
                    MessLog_Run_CheckBox_Fsave, MessLog_TimeStamp_CheckBox_Fsave, MessLog_Message_CheckBox_Fsave,
                    MessLog_Address_CheckBox_Fsave, MessLog_HEXData_CheckBox_Fsave, MessLog_ASCIIData_CheckBox_Fsave,
                    MessLog_Status_CheckBox_Fsave, out logText))
                File.WriteAllText(messLogFileName, logText);
        }
    }
}
