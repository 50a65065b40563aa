/*
 * Dialog that edits the message-logging settings held in static Form1 fields. Load fills the
 * controls from those fields, and the interval inputs are enabled only in Scheduled mode. OK
 * writes every value back, but only after two checks pass: at least one data column is chosen, and
 * the interval is nonzero when Scheduled is picked. Cancel, or closing any other way, leaves the
 * Form1 fields unchanged.
 */
using System;
using System.Windows.Forms;

namespace I2C_Adapter_V1.x
{
    public partial class MessageLoggingForm : Form
    {
        /// <summary>
        /// Only one flag is stored for the mode, so Scheduled is set to its negation; Excel is
        /// likewise the negation of the Text flag.
        /// </summary>
        private void MessageLoggingForm_Load(object sender, EventArgs e)
        {
            MessLog_Auto_RadioButton.Checked = Form1. MessLog_Auto_RadioButton_Fsave;
            MessLog_Scheduled_RadioButton.Checked = !Form1.MessLog_Auto_RadioButton_Fsave;
            // CheckedChanged fires only when Checked actually changes, so this explicit call keeps
            // the time inputs matched to the mode even when Scheduled keeps its designer state.
            ScheduledInterval_Update();
            // NumericUpDown throws ArgumentOutOfRangeException for a value outside its range,
            // which is 0 to 24 for hours and 0 to 59 for minutes and seconds.
            MessLog_Hours_UpDown.Value = Form1.MessLog_Hours_UpDown_Fsave;
            MessLog_Minutes_UpDown.Value = Form1.MessLog_Minutes_UpDown_Fsave;
            MessLog_Seconds_UpDown.Value = Form1.MessLog_Seconds_UpDown_Fsave;
            MessLog_Run_CheckBox.Checked = Form1.MessLog_Run_CheckBox_Fsave;
            MessLog_TimeStamp_CheckBox.Checked = Form1.MessLog_TimeStamp_CheckBox_Fsave;
            MessLog_Message_CheckBox.Checked = Form1.MessLog_Message_CheckBox_Fsave;
            MessLog_Address_CheckBox.Checked = Form1.MessLog_Address_CheckBox_Fsave;
            MessLog_HEXData_CheckBox.Checked = Form1.MessLog_HEXData_CheckBox_Fsave;
            MessLog_ASCIIData_CheckBox.Checked = Form1.MessLog_ASCIIData_CheckBox_Fsave;
            MessLog_Status_CheckBox.Checked = Form1.MessLog_Status_CheckBox_Fsave;
            MessLog_Text_RadioButton.Checked = Form1.MessLog_Text_RadioButton_Fsave;
            MessLog_Excel_RadioButton.Checked = !Form1.MessLog_Text_RadioButton_Fsave;
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {

            Close();
        }

        private void oKbutton_Click(object sender, EventArgs e)
        {

            // A failed check only shows a message box and leaves the dialog open with the user's
            // edits, so nothing is written to Form1 until both checks pass.
            if(!checkForOneCheck())
                MessageBox.Show("Error: No Log Data Checked!");
            else
            {
                // The interval is checked only in Scheduled mode; in Auto mode 0:00:00 passes, and
                // the time values are still saved below.
                if(MessLog_Scheduled_RadioButton.Checked && !checkForOneSecond())
                    MessageBox.Show("Error: Scheduled Interval Time must be > 0!");
                else
                {
                    Form1.MessLog_Auto_RadioButton_Fsave = MessLog_Auto_RadioButton.Checked;
                    Form1.MessLog_Hours_UpDown_Fsave =  MessLog_Hours_UpDown.Value;
                    Form1.MessLog_Minutes_UpDown_Fsave = MessLog_Minutes_UpDown.Value;
                    Form1.MessLog_Seconds_UpDown_Fsave = MessLog_Seconds_UpDown.Value;
                    Form1.MessLog_Run_CheckBox_Fsave = MessLog_Run_CheckBox.Checked;
                    Form1.MessLog_TimeStamp_CheckBox_Fsave = MessLog_TimeStamp_CheckBox.Checked;
                    Form1.MessLog_Message_CheckBox_Fsave = MessLog_Message_CheckBox.Checked;
                    Form1.MessLog_Address_CheckBox_Fsave = MessLog_Address_CheckBox.Checked;
                    Form1.MessLog_HEXData_CheckBox_Fsave = MessLog_HEXData_CheckBox.Checked;
                    Form1.MessLog_ASCIIData_CheckBox_Fsave = MessLog_ASCIIData_CheckBox.Checked;
                    Form1.MessLog_Status_CheckBox_Fsave = MessLog_Status_CheckBox.Checked;
                    Form1.MessLog_Text_RadioButton_Fsave = MessLog_Text_RadioButton.Checked;
                    Close();
                }
            }
        }

        /// <summary>
        /// Returns true at the first checked data box, so false means all seven are unchecked; for
        /// example, only Status checked still gives true.
        /// </summary>
        private bool checkForOneCheck()
        {
            if (MessLog_Run_CheckBox.Checked)
                return true;
            if (MessLog_TimeStamp_CheckBox.Checked)
                return true;
            if (MessLog_Message_CheckBox.Checked)
                return true;
            if (MessLog_Address_CheckBox.Checked)
                return true;
            if (MessLog_HEXData_CheckBox.Checked)
                return true;
            if (MessLog_ASCIIData_CheckBox.Checked)
                return true;
            if (MessLog_Status_CheckBox.Checked)
                return true;

            return false;
        }

        /// <summary>
        /// Any nonzero field is enough: 0:00:00 returns false, while 0:00:01 or 1:00:00 returns
        /// true.
        /// </summary>
        private bool checkForOneSecond()
        {
            if (MessLog_Hours_UpDown.Value > 0)
                return true;
            if (MessLog_Minutes_UpDown.Value > 0)
                return true;
            if (MessLog_Seconds_UpDown.Value > 0)
                return true;
            return false;
        }

        private void MessLog_Scheduled_RadioButton_CheckedChanged(object sender, EventArgs e)
        {
            ScheduledInterval_Update();
        }

        /// <summary>
        /// Greys out or enables the three spin boxes with their labels and colons together; it
        /// never resets their values.
        /// </summary>
        private void ScheduledInterval_Update()
        {
            if (MessLog_Scheduled_RadioButton.Checked)
            {
                labelHours.Enabled = true;
                labelMinutes.Enabled = true;
                labelSeconds.Enabled = true;
                MessLog_Hours_UpDown.Enabled = true;
                MessLog_Minutes_UpDown.Enabled = true;
                MessLog_Seconds_UpDown.Enabled = true;
                labelColon1.Enabled = true;
                labelColon2.Enabled = true;
            }
            else
            {
                labelHours.Enabled = false;
                labelMinutes.Enabled = false;
                labelSeconds.Enabled = false;
                MessLog_Hours_UpDown.Enabled = false;
                MessLog_Minutes_UpDown.Enabled = false;
                MessLog_Seconds_UpDown.Enabled = false;
                labelColon1.Enabled = false;
                labelColon2.Enabled = false;
            }
        }
    }
}
