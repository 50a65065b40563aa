/*
 * Checks the main window's message logging, both in Text and Excel format and on a schedule, and
 * checks the settings form that chooses the columns. Logging settings are static fields of Form1
 * and carry between tests, so the constructor sets every column on, with Text and Auto modes,
 * before building the window. It then adds a write, an address set and a three-byte read, and each
 * test runs or ticks that list into a temp log file that is deleted afterwards.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using I2C_Adapter_V1.x;
using Xunit;
using static I2C_Adapter.Tests.FormDriver;

namespace I2C_Adapter.Tests
{
    public class LoggingTests : IDisposable
    {
        readonly Form1 mainForm;
        readonly string logFile = Path.GetTempFileName();

        public LoggingTests()
        {
            // Each column flag is a static field named MessLog_<column>_CheckBox_Fsave and is set
            // by reflection.
            foreach (string column in new[] { "Run", "TimeStamp", "Message", "Address", "HEXData", "ASCIIData", "Status" })
                Set(typeof(Form1), "MessLog_" + column + "_CheckBox_Fsave", true);
            Form1.MessLog_Text_RadioButton_Fsave = Form1.MessLog_Auto_RadioButton_Fsave = true;
            mainForm = MainWindow();
            // The first message writes 41 2c 0a at address 0x0040, the second sets the address
            // back to 0x0040, and the third reads those three bytes.
            foreach (string[] message in new[] { new[] { "a0", "00 40 41 2c 0a" }, new[] { "a0", "00 40" }, new[] { "a1", "3" } })
            {
                // setMessage adds a new message while MessageConMode is 1, so the mode is set
                // again before each message.
                Form1.MessageConMode = 1;
                Call(mainForm, "setMessage", message[0], message[1]);
            }
            mainForm.reNumberMessages(0);
        }

        public void Dispose()
        {
            mainForm.Close();
            File.Delete(logFile);
        }

        /// <summary>
        /// Returns the whole log file after one run of the list.
        /// </summary>
        string[] LoggedRun()
        {
            Set(mainForm, "messLogFileName", logFile);         // as the Log check box's SaveFileDialog sets it
            Click(mainForm, "runButton_Click");
            return File.ReadAllLines(logFile);
        }

        [Fact]
        public void A_logged_run_writes_the_header_and_a_column_line_a_message_in_Text_format()
        {
            string[] log = LoggedRun();

            Assert.Equal("I2C Read Message Log file", log[0]);
            Assert.StartsWith("Run #  Timestamp  Msg #   Addr", log[5]);
            // In the last line the run is 1, the message is 3 at a1, and the data 41 2c 0a shows
            // in ASCII as "A..", followed by ACK.
            Assert.Matches(@"^1      \d\d:\d\d:\d\d   3       a1      41 2c 0a {42}A\.\. {15}ACK {17}$", log[log.Length - 1]);
            Assert.Equal(3, log.Count(line => line.StartsWith("1 ")));
        }

        [Fact]
        public void Excel_format_writes_comma_lines_without_the_column_turned_off_for_every_run()
        {
            Form1.MessLog_Text_RadioButton_Fsave = false;
            Form1.MessLog_ASCIIData_CheckBox_Fsave = false;
            // Two runs go to the same file, so its lines hold both runs, 3 ACK lines each, 6 in
            // all.
            LoggedRun();
            string[] log = LoggedRun();

            Assert.Equal("Run #, Timestamp, Msg #, Addr, Data - Binary, Status ", log[5]);
            // log[7] is the first message of run 1; with ASCIIData off that field is left out, and
            // the header at log[5] lacks it too.
            Assert.Matches(@"^1, \d\d:\d\d:\d\d,1,a0,00 40 41 2c 0a,ACK $", log[7]);
            Assert.Matches(@"^2, \d\d:\d\d:\d\d,3,a1,41 2c 0a,ACK $", log[log.Length - 1]);
            Assert.Equal(6, log.Count(line => line.Contains(",ACK")));
        }

        [Fact]
        public void Scheduled_logging_runs_and_logs_the_list_on_each_timer_tick()
        {
            Set(mainForm, "messLogFileName", logFile);
            // Each tick runs the list and logs it, so the second tick writes three lines of run 2.
            Click(mainForm, "upDateTimer_Tick");
            Click(mainForm, "upDateTimer_Tick");

            Assert.Equal(3, File.ReadAllLines(logFile).Count(line => line.StartsWith("2 ")));
        }

        [Fact]
        public void Exit_on_the_looping_warning_leaves_logging_off()
        {
            Get<CheckBox>(mainForm, "loopCheckBox").Checked = true;
            Form1.MessLog_DisableMessLooping = true;
            // The looping warning is shown modally when logging is turned on, so its answer is
            // registered first.
            WhenShown<MessageLoggingWarning_Looping>(warning => Click(warning, "messLoopingExitButton_Click"));
            Get<CheckBox>(mainForm, "logCheckBox").Checked = true;

            Assert.False(Get<CheckBox>(mainForm, "logCheckBox").Checked);
            Assert.True(Get<CheckBox>(mainForm, "loopCheckBox").Checked);
            Assert.Null(Get<string>(mainForm, "messLogFileName"));
        }

        [Fact]
        public void Logging_settings_are_kept_by_OK_which_needs_a_checked_column_and_an_interval()
        {
            MessageLoggingForm settings = new MessageLoggingForm();
            settings.Show();
            // OK copies the form's choices into Form1's static Fsave fields.
            Get<CheckBox>(settings, "MessLog_Status_CheckBox").Checked = false;
            Get<RadioButton>(settings, "MessLog_Excel_RadioButton").Checked = true;
            Click(settings, "oKbutton_Click");
            Assert.False(Form1.MessLog_Status_CheckBox_Fsave);
            Assert.False(Form1.MessLog_Text_RadioButton_Fsave);

            settings = new MessageLoggingForm();
            settings.Show();
            // The test relies on Status having been saved unchecked by the OK above, so with these
            // six cleared no column is left and checkForOneCheck fails.
            foreach (string column in new[] { "Run", "TimeStamp", "Message", "Address", "HEXData", "ASCIIData" })
                Get<CheckBox>(settings, "MessLog_" + column + "_CheckBox").Checked = false;
            Assert.False((bool)Call(settings, "checkForOneCheck"));
            Get<RadioButton>(settings, "MessLog_Scheduled_RadioButton").Checked = true;
            // With Scheduled chosen and no interval entered, checkForOneSecond fails.
            Assert.False((bool)Call(settings, "checkForOneSecond"));
            settings.Close();
        }

        [Fact]
        public void StringFormatter_refuses_a_line_with_the_wrong_number_of_commas()
        {
            object messageLogging = Activator.CreateInstance(typeof(Form1).Assembly.GetType("I2C_Adapter_V1.x.MessageLoggingClass"));
            foreach (bool columns in new[] { true, false })
            {
                // This line has six fields and no status. It is refused whether the columns flag
                // is true or false, and adding the status field makes it accepted.
                object[] args = { "1,02/01/2026 10:00:00 AM,1,a0,00,.\r\n", columns, true, true, true, true, true, true, true, null };
                Assert.False((bool)Call(messageLogging, "stringFormatter", args));
                args[0] = "1,02/01/2026 10:00:00 AM,1,a0,00,.,ACK\r\n";
                Assert.True((bool)Call(messageLogging, "stringFormatter", args));
            }
        }
    }
}
