/*
 * Drives the EEPROM window through its private handlers, much as a user would. Each test selects a
 * part and loads or fills the hex buffer, then runs program, read or verify, or S-Record and Intel
 * HEX loading, or the grid edits. Processes run on the window's eEPROMReadTimer, so a run counts
 * as finished once that timer is disabled. Modal dialogs block the click that raises them, so each
 * answer is registered before the click. A fresh main window and EEPROM window are built for every
 * test and torn down after it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using I2C_Adapter_V1.x;
using Xunit;
using static I2C_Adapter.Tests.FormDriver;

namespace I2C_Adapter.Tests
{
    public class EEPROMWindowTests : IDisposable
    {
        readonly Form1 mainForm;
        EEPROMRead window;

        public EEPROMWindowTests()
        {
            // Static, so its value can carry over from an earlier test in the same process; it is
            // cleared before the window is opened.
            Form1.EEPROMReadFormOpen = false;
            mainForm = MainWindow();
            window = OpenWindow();
        }

        public void Dispose()
        {
            window.Dispose();
            mainForm.Close();
        }

        /// <summary>
        /// After Show, DoEvents pumps the pending messages so the window's Load work has run before
        /// any control is read.
        /// </summary>
        static EEPROMRead OpenWindow()
        {
            EEPROMRead eEPROMRead = new EEPROMRead();
            eEPROMRead.Show();
            Application.DoEvents();
            return eEPROMRead;
        }

        /// <summary>
        /// The part combo is filtered by manufacturer, so the manufacturer is set first.
        /// </summary>
        void SelectPart(string manufacture, string part)
        {
            Get<ComboBox>(window, "manufactureComboBox").Text = manufacture;
            Get<ComboBox>(window, "EEPROMcomboBox").Text = part;
        }

        DataGridView Grid => Get<DataGridView>(window, "dataGridView1");
        /// <summary>
        /// Returns the whole buffer as one lower-case hex string, two characters per byte, which is
        /// the form the tests compare against.
        /// </summary>
        string Buffer => (string)Call(window, "saveBufferData");
        string Status => Get<TextBox>(window, "statusTextBox").Text;

        /// <summary>
        /// The click only starts the process; the loop pumps messages so the timer ticks run until
        /// the timer turns itself off.
        /// </summary>
        void RunProcess(string button)
        {
            Click(window, button);
            RunUntil(() => !Get<Timer>(window, "eEPROMReadTimer").Enabled);
        }

        /// <summary>
        /// Byte i is (i*7 + seed) &amp; 0xff, so neighbouring bytes differ and an offset error
        /// shows. For example, seed 1 and i = 16 give 113 = 0x71, the first byte of the dump line
        /// checked in Binary_buffer_round_trip_and_text_dump.
        /// </summary>
        static string Pattern(int bytes, int seed)
        {
            return string.Concat(Enumerable.Range(0, bytes).Select(i => ((i * 7 + seed) & 0xff).ToString("x2")));
        }

        [Fact]
        public void Selecting_a_part_lays_out_its_size_rows_and_chip_selects()
        {
            SelectPart("Microchip", "24LC512");

            Assert.Equal("64K", Get<TextBox>(window, "memorySizeTextBox").Text);
            // 64K is 65536 bytes at 16 per row, so 4096 rows; no data has been read yet, so the
            // last hex cell still shows the "--" placeholder.
            Assert.Equal(4096, Grid.RowCount);
            Assert.Equal("--", Grid.Rows[4095].Cells[15].Value);
            Assert.True(Get<NumericUpDown>(window, "cS0_UpDown").Visible);
            Assert.True(Get<NumericUpDown>(window, "cS2_UpDown").Visible);
            Assert.True(Get<Button>(window, "preFillbutton").Enabled);

            SelectPart("ST Micro", "M24C08");                  // chip select A2 only
            Assert.False(Get<NumericUpDown>(window, "cS0_UpDown").Visible);
            Assert.True(Get<NumericUpDown>(window, "cS2_UpDown").Visible);

            SelectPart("Block Read", "2K, 1 byte addr");       // its own device code, which may not be left empty
            TextBox deviceCode = Get<TextBox>(window, "deviceCodeTextBox");
            Assert.False(deviceCode.ReadOnly);
            deviceCode.Text = "";
            string message = null;
            WhenMessageShown(text => message = text);
            CancelEventArgs validating = new CancelEventArgs();
            Call(window, "deviceCodeTextBox_Validating", deviceCode, validating);
            Assert.True(validating.Cancel);
            Assert.Equal("Error: Non-hexidecimal value entered", message);
        }

        [Fact]
        public void Program_then_Read_brings_the_same_bytes_back()
        {
            SelectPart("Microchip", "24LC32A");
            // 24LC32A holds 4096 bytes, so the pattern fills the part exactly.
            string pattern = Pattern(4096, 3);
            Call(window, "refillBuffer", pattern);

            WhenShown<programmingWarningForm>(warning => Click(warning, "oKbutton_Click"));
            RunProcess("programButton_Click");
            Assert.Equal("EEPROM Programmed", Status);

            // Overwriting the buffer with zeros makes the final comparison prove that the bytes
            // came from the part and not from what was left in the buffer.
            Call(window, "preFillBuffer", "00");
            RunProcess("runButton_Click");
            Assert.Equal("EEPROM Read Complete", Status);
            Assert.Equal(pattern, Buffer);
            Assert.Equal(100, Get<ProgressBar>(window, "statusProgressBar").Value);
            Assert.True(Get<Button>(window, "programButton").Enabled);
        }

        [Fact]
        public void Program_is_not_started_when_the_warning_is_cancelled()
        {
            SelectPart("Microchip", "24LC32A");
            Call(window, "preFillBuffer", "11");
            WhenShown<programmingWarningForm>(warning => Click(warning, "cancelButton_Click"));
            Click(window, "programButton_Click");

            Assert.False(Get<Timer>(window, "eEPROMReadTimer").Enabled);
            Assert.Equal("Device Selected: 24LC32A", Status);
        }

        [Fact]
        public void Verify_marks_and_counts_the_byte_that_differs()
        {
            SelectPart("Microchip", "24LC32A");
            Call(window, "refillBuffer", Pattern(4096, 5));
            WhenShown<programmingWarningForm>(warning => Click(warning, "oKbutton_Click"));
            RunProcess("programButton_Click");

            RunProcess("verifyButton_Click");
            Assert.Equal("EEPROM Verified", Status);

            // As with a user edit, the cell is made current before its value changes.
            Grid.CurrentCell = Grid.Rows[100].Cells[7];
            // Byte 100*16 + 7 = 1607 was programmed as (1607*7 + 5) & 0xff = 0xf6, so "ee" differs
            // from the part in exactly one byte.
            Grid.Rows[100].Cells[7].Value = "ee";
            RunProcess("verifyButton_Click");

            Assert.Equal(1, Get<int>(window, "verificationErrorByteCNT"));
            Assert.Contains("1 bytes differ", Status);
            // The differing byte is marked in both its hex cell and its ASCII cell, 17 columns to
            // the right; its untouched neighbour keeps the default colour.
            Assert.NotEqual(Color.White, Grid.Rows[100].Cells[7].Style.BackColor);
            Assert.NotEqual(Color.White, Grid.Rows[100].Cells[7 + 17].Style.BackColor);
            Assert.Equal(Color.Empty, Grid.Rows[100].Cells[8].Style.BackColor);
        }

        [Fact]
        public void A_part_that_does_not_answer_ends_the_read()
        {
            SelectPart("Microchip", "24LC32A");
            Get<NumericUpDown>(window, "cS0_UpDown").Text = "1";     // a2: no device there
            RunProcess("runButton_Click");

            Assert.Contains("NACK", Status);
            Assert.Equal("--", Grid.Rows[0].Cells[0].Value);
            Assert.True(Get<Button>(window, "runButton").Enabled);
        }

        [Fact]
        public void Stop_ends_a_read()
        {
            // 24LC512 is the largest part used here, so its read is still running when Stop is
            // clicked.
            SelectPart("Microchip", "24LC512");
            Click(window, "runButton_Click");
            Click(window, "stopButton_Click");
            RunUntil(() => !Get<Timer>(window, "eEPROMReadTimer").Enabled);

            Assert.Equal("Stopped!", Status);
            Assert.True(Get<ComboBox>(window, "EEPROMcomboBox").Enabled);
        }

        [Fact]
        public void PreFill_and_typed_bytes_keep_hex_and_ASCII_cells_together()
        {
            // AT24C02 has 256 bytes, which is why the fill is checked as 256 repeats of "41".
            SelectPart("Atmel", "AT24C02");
            Get<TextBox>(window, "fillValueTextBox").Text = "41";
            Click(window, "preFillbutton_Click");
            Assert.Equal(string.Concat(Enumerable.Repeat("41", 256)), Buffer);
            Assert.Equal('A', Grid.Rows[15].Cells[17 + 15].Value);

            Grid.CurrentCell = Grid.Rows[2].Cells[3];
            // A single typed digit is padded to two, and 0x07 has no printable character, so its
            // ASCII cell shows '.'.
            Grid.Rows[2].Cells[3].Value = "7";
            Assert.Equal("07", Grid.Rows[2].Cells[3].Value);
            Assert.Equal('.', Grid.Rows[2].Cells[3 + 17].Value);

            Grid.CurrentCell = Grid.Rows[2].Cells[4 + 17];
            // Typing a character in the ASCII cell sets the matching hex cell: 'z' becomes 7a.
            Grid.Rows[2].Cells[4 + 17].Value = "z";
            Assert.Equal("7a", Grid.Rows[2].Cells[4].Value);

            Grid.CurrentCell = Grid.Rows[2].Cells[5 + 17];     // an emptied cell keeps its byte
            Grid.Rows[2].Cells[5 + 17].Value = "";
            Assert.Equal("41", Grid.Rows[2].Cells[5].Value);
            Assert.Equal("A", Grid.Rows[2].Cells[5 + 17].Value.ToString());

            string message = null;
            WhenMessageShown(text => message = text);
            // An empty hex cell is refused with a message, and the cell goes back to the byte it
            // held before the edit.
            Grid.CurrentCell = Grid.Rows[2].Cells[6];
            Grid.Rows[2].Cells[6].Value = "";
            Assert.Equal("Invalid Hex Value!", message);
            Assert.Equal("41", Grid.Rows[2].Cells[6].Value);
        }

        [Fact]
        public void SRecord_and_Intel_HEX_text_reads_back_into_an_empty_buffer()
        {
            SelectPart("Microchip", "24LC32A");
            string pattern = Pattern(4096, 9);
            Call(window, "refillBuffer", pattern);
            // Both record texts are built from the same 4096-byte pattern and are then replayed
            // line by line into an emptied buffer.
            string sRecords = (string)Call(window, "createSRecordFile");
            string hexRecords = (string)Call(window, "createHEXRecordFile");

            foreach (string records in new[] { sRecords, hexRecords })
            {
                // 256 rows of 16 bytes rebuild an empty 4096-byte buffer, so only the records can
                // refill it.
                Call(window, "addRowsBuffer", 256);
                bool sRecord = records == sRecords;
                foreach (string line in records.Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries))
                {
                    object[] args = { line, null, null };
                    // verifySRecord and verifyHEXRecord hand their error text back through
                    // args[1], and that text becomes the assertion message.
                    Assert.True((bool)Call(window, sRecord ? "verifySRecord" : "verifyHEXRecord", args), (string)args[1]);
                    Assert.True((bool)Call(window, sRecord ? "displaySRecord" : "displayHEXRecord", line));
                }
                Assert.Equal(pattern, Buffer);
            }
        }

        [Fact]
        public void SRecord_and_Intel_HEX_files_with_data_past_the_part_are_refused()
        {
            SelectPart("Microchip", "24LC32A");
            string pattern = Pattern(4096, 2);
            Call(window, "refillBuffer", pattern);
            // A single temp file is rewritten for each format and deleted at the end.
            string file = System.IO.Path.GetTempFileName();

            // a record that runs past the part on the last line; one that starts at the part's size
            foreach (string[] open in new[] { new[] { "openFileDialog3", "toolStripMenuItem_SRecordRead_Click",
                                                      "S1130ff8000102030405060708090a0b0c0d0e0f6d" },
                                              new[] { "openFileDialog2", "toolStripMenuItem_HEXFileRead_Click",
                                                      ":10100000000102030405060708090a0b0c0d0e0f68\r\n:00000001FF" } })
            {
                System.IO.File.WriteAllText(file, open[2]);
                Get<OpenFileDialog>(window, open[0]).FileName = file;
                // The file dialog is a Form nested in CommonDialog, and pressing its accept button
                // opens the file name set just above.
                WhenShown<Form>(dialog => dialog.AcceptButton.PerformClick(), typeof(CommonDialog));
                string message = null;
                WhenMessageShown(text => message = text);
                Click(window, open[1]);

                Assert.Contains("File Size > Device Size", message);
                // The refused file must leave the buffer exactly as it was before the load.
                Assert.Equal(pattern, Buffer);
            }
            System.IO.File.Delete(file);
        }

        [Fact]
        public void An_SRecord_with_a_bad_checksum_is_refused()
        {
            // The last byte, 00, is a wrong checksum for this record.
            object[] args = { "S1130000000102030405060708090a0b0c0d0e0f00", null, null };
            Assert.False((bool)Call(window, "verifySRecord", args));
            Assert.Equal("S-Record - Check-sum error!", args[1]);

            args[0] = "S1130000000102030405060708090a0b0c0d0e0f";    // byte count one short
            Assert.False((bool)Call(window, "verifySRecord", args));
            Assert.Equal("S-Record - Byte count mis-match!", args[1]);
        }

        [Fact]
        public void Binary_buffer_round_trip_and_text_dump()
        {
            SelectPart("Microchip", "24LC32A");
            string pattern = Pattern(4096, 1);
            Call(window, "refillBuffer", pattern);
            // The byte array has one entry per byte of the 4096-byte part.
            byte[] binary = (byte[])Call(window, "getDataBufferRtnByte");
            Assert.Equal(4096, binary.Length);

            Call(window, "addRowsBuffer", 256);
            // The buffer is emptied first, so matching the pattern proves the binary-to-hex
            // conversion restored every byte.
            Call(window, "refillBuffer", (string)Call(window, "convertBinToHexStr", binary));
            Assert.Equal(pattern, Buffer);

            Call(window, "createEEPROMDataTextFile");
            string dump = Get<string>(window, "saveString");
            Assert.Contains(" Device: 24LC32A", dump);
            // Offset 0x0010 begins with 0x71 'q' and 0x78 'x', and the remaining bytes, 0x7f and
            // above, print as dots.
            Assert.Contains("0010 71 78 7f 86 8d 94 9b a2 a9 b0 b7 be c5 cc d3 da   qx..............", dump);
        }

        [Fact]
        public void OK_keeps_settings_and_buffer_for_the_next_opening_Cancel_does_not()
        {
            SelectPart("ST Micro", "M24512");
            Call(window, "preFillBuffer", "5a");
            Click(window, "oKbutton_Click");

            window = OpenWindow();
            Assert.Equal("M24512", Get<ComboBox>(window, "EEPROMcomboBox").Text);
            // M24512 holds 65536 bytes, and all of them are kept from the fill made before OK.
            Assert.Equal(string.Concat(Enumerable.Repeat("5a", 65536)), Buffer);

            SelectPart("NXP", "PCF8570");
            // Cancel drops both the PCF8570 choice and its buffer, so the next window opens with
            // the settings last kept by OK.
            Click(window, "cancelButton_Click");
            window = OpenWindow();
            Assert.Equal("M24512", Get<ComboBox>(window, "EEPROMcomboBox").Text);
        }
    }
}
