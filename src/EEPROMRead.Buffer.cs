/*
 * Holds an EEPROM memory image in a grid, edits and saves it, and reads, verifies or programs it
 * over I2C. Each grid row holds 16 hex byte cells in columns 0–15 and their printable characters
 * in columns 17–32; column 16 is left empty. The button handlers set shared state
 * (EEPROMCurrentState, the address counters and eEPROMStopTimer) and start eEPROMReadTimer.
 * timerTickProcess then handles a slice of up to 256 bytes per tick through eEPROMCommand, and
 * endTimerProcess stops the timer and re-enables the controls. The file menu handlers convert the
 * grid to and from raw binary, Motorola S-record and Intel HEX, checking every input line in a
 * first pass before a second pass writes any data. refillBuffer rebuilds all rows from a string of
 * hex pairs, and rowCountSet fixes the image at rowCountSet * 16 bytes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using MyDataGridView;
using System.IO;

namespace I2C_Adapter_V1.x
{
    public partial class EEPROMRead : Form
    {
        #region Device Status Code
        /// <summary>
        /// States that drive timerTickProcess. Read and VerifyWrite both go through
        /// readTickProcess. RefillBuffend lasts one tick and moves the collected read data into the
        /// grid. Program goes through programTickProcess, and Stop or any other value ends the
        /// timer process.
        /// </summary>
        public enum EEPROMstate
        {
            Stop = 0,
            Read = 1,
            /// <summary>
            /// Set by readTickProcess once the last row has been read, so the grid is rebuilt on
            /// the next tick and not in the middle of a read.
            /// </summary>
            RefillBuffend = 2,
            Program = 3,
            VerifyWrite = 4
        } ;
        #endregion

        #region Event Handlers -  Button Event Handlers
        /// <summary>
        /// Clears any Verify marks, then sets every byte of the buffer to the hex value typed in
        /// fillValueTextBox.
        /// </summary>
        private void preFillbutton_Click(object sender, EventArgs e)
        {
            clearMarkedCells();
            preFillBuffer(fillValueTextBox.Text);
        }

        private void programButton_Click(object sender, EventArgs e)
        {
            clearMarkedCells();
            // pageWriteCnt is the page size that programTickProcess splits its writes into. At
            // zero no page could be written, so programming is refused before any state changes.
            if (pageWriteCnt == 0)
            {
                MessageBox.Show("No programming driver available for this device!");
                return;
            }

            // Programming only goes ahead if programDeviceFlag is true once the modal dialog
            // closes. The flag is cleared first so that a true value left from an earlier run
            // cannot skip the confirmation.
            programDeviceFlag = false;
            programmingWarningForm confirmProg = new programmingWarningForm();
            confirmProg.ShowDialog();
            if (!programDeviceFlag)
                return;

            saveSettingsMethod();
            // Set bottons and text box
            preFillbutton.Enabled = false;
            // These controls are disabled so that the buffer, part and chip selects cannot change
            // while the timer runs. endTimerProcess turns all of them back on.
            fileToolStripItems_Disabled();
            verifyButton.Enabled = false;
            runButton.Enabled = false;
            programButton.Enabled = false;
            stopButton.Enabled = true;
            manufactureComboBox.Enabled = false;
            EEPROMcomboBox.Enabled = false;
            cS0_UpDown.Enabled = false;
            cS1_UpDown.Enabled = false;
            cS2_UpDown.Enabled = false;
            statusTextBox.Text = "Programming Device";
            statusProgressBar.Value = 0;
            
            // program the device
            i2CDeviceAddressMethod();
            // An i2cProgAddress of 0 makes the first programTickProcess tick take a fresh hex
            // snapshot of the grid into eEpromDatStorSB.
            i2cProgAddress = 0;
            i2cProgAddressPointer = 0;
            EEPROMCurrentState = EEPROMstate.Program;
            // Cleared before the timer starts, because a set flag makes the first tick end at once
            // with "USB Error! Stopped."
            eEPROMStopTimer = false;
            eEPROMReadTimer.Enabled = true;
            eEPROMReadTimer.Start();
        }
        
        /// <summary>
        /// Only changes the state. The timer keeps running until its next tick reaches the default
        /// case of timerTickProcess, which calls endTimerProcess and restores the controls.
        /// </summary>
        private void stopButton_Click(object sender, EventArgs e)
        {
            statusTextBox.Text = "Stopped!";
            EEPROMCurrentState = EEPROMstate.Stop;
        }

        /// <summary>
        /// Reads the whole device back and compares each byte with the grid, marking differences in
        /// red. Verification starts at row 0 with the mismatch count reset to zero.
        /// </summary>
        private void verifyButton_Click(object sender, EventArgs e)
        {
            clearMarkedCells();
            saveSettingsMethod();
            // Set bottons and text box
            preFillbutton.Enabled = false;
            fileToolStripItems_Disabled();
            verifyButton.Enabled = false;
            runButton.Enabled = false;
            programButton.Enabled = false;
            stopButton.Enabled = true;
            manufactureComboBox.Enabled = false;
            EEPROMcomboBox.Enabled = false;
            cS0_UpDown.Enabled = false;
            cS1_UpDown.Enabled = false;
            cS2_UpDown.Enabled = false;
            statusTextBox.Text = "Verifying EEPROM";
            statusProgressBar.Value = 0;
            EEPROMCurrentState = EEPROMstate.VerifyWrite;
            i2CDeviceAddressMethod();
            eEPROMStopTimer = false;
            bufferRowWritePosition = 0;
            verificationErrorByteCNT = 0;
            eEPROMReadTimer.Enabled = true;
            eEPROMReadTimer.Start();
        }
        #endregion


        /// <summary>
        /// Resets every marked hex cell and its ASCII twin at column j + 17 to black on white.
        /// readTickProcess always colours both cells together, so checking only the hex cell is
        /// enough. A zero count means nothing was marked since the last clear, so the grid walk is
        /// skipped.
        /// </summary>
        private void clearMarkedCells()
        {
            if (verificationErrorByteCNT == 0)
                return;
           
            int rowCnt = rowCountSet;
            for (int i = 0; i < rowCnt; i++)
                for (int j = 0; j < 16; j++)
                    if (dataGridView1.Rows[i].Cells[j].Style.BackColor != Color.White)
                    {
                        dataGridView1.Rows[i].Cells[j].Style.BackColor = Color.White;
                        dataGridView1.Rows[i].Cells[j].Style.ForeColor = Color.Black;

                        dataGridView1.Rows[i].Cells[j + 17].Style.BackColor = Color.White;
                        dataGridView1.Rows[i].Cells[j + 17].Style.ForeColor = Color.Black;
                    }
            verificationErrorByteCNT = 0;
        }

        #region  Menu Methods
        // File menu
        #region "*.txt"
        private void saveDataAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The text written is saveString, as it stands after createEEPROMDataTextFile has run.
            System.IO.Stream myStream;
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            createEEPROMDataTextFile();
            saveFileDialog1.Filter = "txt files (*.txt)|*.txt";
            saveFileDialog1.FilterIndex = 1;
            saveFileDialog1.RestoreDirectory = true;

            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                if ((myStream = saveFileDialog1.OpenFile()) != null)
                {
                    StreamWriter sw = new StreamWriter(myStream);
                    sw.Write(saveString);
                    sw.Close();
                }
            }
        }
        #endregion

        #region  Check for valid data input in textboxes

        // deviceCodeTextBox and associated methods
        #region  deviceCodeTextBox Validatation
        private bool convertDataByte(string hexValue)
        {
            // Returns true on error, which is the reverse of a usual success flag. On success the
            // parsed value is left in deviceCodeInt, which both validators then read back. For
            // example, "1A" stores 26 and returns false, while "G1" shows the message and returns
            // true.
            try
            {
                deviceCodeInt = Convert.ToUInt32(hexValue, 16);
                return false;
            }
            catch (Exception)
            {
                MessageBox.Show("Error: Non-hexidecimal value entered");
                return true;
            }

        }

        private void deviceCodeTextBox_Validating(object sender, CancelEventArgs e)
        {
            // An empty box is accepted only while no part is selected (rowCountSet is 0).
            // Otherwise the text must parse as hex, or focus stays in the box.
            if (deviceCodeTextBox.Text == "" && rowCountSet == 0)
                return;     // empty while no part is selected
            if (convertDataByte(deviceCodeTextBox.Text))
                e.Cancel = true;
            else
            {
                e.Cancel = false;
                // Rewrites the value as uppercase hex with no padding, so "0a" becomes "A".
                deviceCodeTextBox.Text = String.Format("{0:X1}", deviceCodeInt);
            }
        }
        #endregion


        // Edit Menu
        private void fillValueTextBox_Validating(object sender, CancelEventArgs e)
        {
            if (convertDataByte(fillValueTextBox.Text))
                e.Cancel = true;
            else
            {
                e.Cancel = false;
                // Rewrites the value as two lowercase hex digits to match the grid cells, so "F"
                // becomes "0f".
                fillValueTextBox.Text = String.Format("{0:x2}", deviceCodeInt);
            }
        }
        #endregion

        #region "File"  and "Open"
        /// <summary>
        /// Called when a part is selected and when a timer run ends.
        /// </summary>
        private void fileToolStripItems_Enabled()
        {
            openToolStripMenuItem.Enabled = true;
            saveAsToolStripMenuItem.Enabled = true;
            saveDataAsToolStripMenuItem.Enabled = true;
        }

        /// <summary>
        /// Called while a timer run is active and when no part is selected.
        /// </summary>
        private void fileToolStripItems_Disabled()
        {
            openToolStripMenuItem.Enabled = false;
            saveAsToolStripMenuItem.Enabled = false;
            saveDataAsToolStripMenuItem.Enabled = false;
        }

        #region  binary file method
        //  Binary File Read --------------------------------------------
        private void toolStripMenuItem_BinaryFileRead_Click(object sender, EventArgs e)
        {

            // Reads the whole file in chunks of up to 128 KiB into a MemoryStream, then checks
            // that its size equals the device size exactly before loading.
            openFileDialog1.Filter = "Binary files (*.bin)|*.bin|All files (*.*)|*.*";
            openFileDialog1.FilterIndex = 1;
            DialogResult result = openFileDialog1.ShowDialog();
            if (!result.Equals(DialogResult.OK))
                return;

            System.IO.Stream myStream;
            myStream = openFileDialog1.OpenFile();
            Boolean readingFile = true;
            byte[] fileBytes = new byte[131072];
            int bytesRead;
            using (MemoryStream MS = new MemoryStream())
            {
                while (readingFile)
                {
                    bytesRead = myStream.Read(fileBytes, 0, fileBytes.Length);
                    if (bytesRead > 0)
                        MS.Write(fileBytes, 0, bytesRead);
                    else
                    {
                        readingFile = false;
                        // From here fileBytes holds exactly the file's bytes rather than the
                        // 131072-byte read buffer.
                        fileBytes = MS.ToArray();
                    }
                }
            }
            myStream.Close();
            string filebuffer;
            System.Text.ASCIIEncoding asen = new System.Text.ASCIIEncoding();
            // ASCIIEncoding gives one character per byte, so filebuffer.Length equals the file
            // size in bytes. The string is used only for the size check below.
            filebuffer = asen.GetString(fileBytes);
            string hexData = convertBinToHexStr(fileBytes);

            // The file must match the part exactly. For example, a 256-row part needs a file of
            // exactly 4096 bytes, and a shorter or longer file leaves the grid unchanged.
            if ((filebuffer.Length) > rowCountSet * 16)
            {
                MessageBox.Show("Error!!\r\nFile Size > Device Memory Size.\r\nBuffer will not be loaded.");
                return;
            }
            else if (filebuffer.Length < (rowCountSet * 16))
            {
                MessageBox.Show("Error!!\r\nFile Size < Device Memory Size.\r\nBuffer will not be loaded.");
                return;
            }

            // Each file byte becomes two lowercase hex digits, so refillBuffer fills every cell in
            // address order.
            refillBuffer(hexData);
        }

        /// <summary>
        /// For example, bytes {0x0A, 0xFF} give "0aff".
        /// </summary>
        private string convertBinToHexStr(byte[] buffer)
        {
            StringBuilder outStrBuilder = new StringBuilder();
            foreach (byte t in buffer)
            {
                outStrBuilder.Append(String.Format("{0:x2}", t));
            }
            return outStrBuilder.ToString();
        }

        // binary file write   
        private void toolStripMenu_BinaryFileWrite_Click(object sender, EventArgs e)
        {
            // Zero rows means no part is selected, so there is nothing to write.
            if (dataGridView1.RowCount == 0)
                return;

            // Cells showing "--" come back as 0xff.
            byte[] outBuffer = getDataBufferRtnByte();

            saveFileDialog1.Filter = "Binary files (*.bin)|*.bin";
            saveFileDialog1.FilterIndex = 1;
            DialogResult result = saveFileDialog1.ShowDialog();
            if (!result.Equals(DialogResult.OK))
                return;

            Stream myStream = saveFileDialog1.OpenFile();
            BinaryWriter binWriter = new BinaryWriter(myStream);
            // Writes 16 bytes per grid row. saveBufferData gives two characters per cell, so this
            // equals outBuffer's length.
            int bufferSize = 16 * dataGridView1.RowCount;
            binWriter.Write(outBuffer, 0, bufferSize);
            binWriter.Flush();
            binWriter.Close();
            myStream.Close();
        }
        #endregion

        #region  S-Record file   - Menus
        private void toolStripItem_SRecordFileWrite_Click(object sender, EventArgs e)
        {
            if (dataGridView1.RowCount == 0)
                return;

            System.IO.Stream myStream;
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            // The file text is built before the dialog opens.
            string sRecordFile = createSRecordFile();
            saveFileDialog1.Filter = "S19 files (*.s19)|*.s19";
            saveFileDialog1.FilterIndex = 1;
            saveFileDialog1.RestoreDirectory = true;

            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                if ((myStream = saveFileDialog1.OpenFile()) != null)
                {
                    StreamWriter sw = new StreamWriter(myStream);
                    sw.Write(sRecordFile);
                    sw.Close();
                }
            }
        }

        /// <summary>
        /// Builds the S0 header line, then one data record per grid row with 16 data bytes, then
        /// the S9 termination line. When the first cell shows "--" the buffer counts as empty, and
        /// only the S9 line is returned.
        /// </summary>
        private string createSRecordFile()
        {
            string endOfLineStr = "\r\n";
            string record0_str = "S00600004844521B" + endOfLineStr;

            int rowCnt = dataGridView1.RowCount;
            StringBuilder FullRecordStrBuilder = new StringBuilder();
            StringBuilder singleRecordStrBuilder = new StringBuilder();
            string field;

            if (rowCnt > 0)
                if ("--" != (dataGridView1.Rows[0].Cells[0].Value.ToString()))
                {
                    bufferActive = true;
                    FullRecordStrBuilder.Append(record0_str);
                    for (int i = 0; i < rowCnt; i++)
                    {
                        singleRecordStrBuilder.Remove(0, singleRecordStrBuilder.Length);

                        // 4096 rows × 16 is 65536 bytes, the most a 16-bit address can reach.
                        // Larger parts use S2 records with 24-bit addresses. Count 0x14 = 20 is 3
                        // address bytes, 16 data bytes and 1 checksum byte, and count 0x13 = 19 is
                        // the same with a 2-byte address.
                        if (rowCnt > 4096)
                        {
                            singleRecordStrBuilder.Append("S2");
                            singleRecordStrBuilder.Append("14");
                            // The row's start address: row 5 gives 0x50, written as "000050".
                            field = String.Format("{0:x6}", i * 16);
                            singleRecordStrBuilder.Append(field);
                        }
                        else
                        {
                            singleRecordStrBuilder.Append("S1");
                            singleRecordStrBuilder.Append("13");
                            field = String.Format("{0:x4}", i * 16);
                            singleRecordStrBuilder.Append(field);
                        }

                        for (int j = 0; j < 16; j++)
                        {
                            field = dataGridView1.Rows[i].Cells[j].Value.ToString();
                            singleRecordStrBuilder.Append(field);
                        }

                        string byteStr;
                        string recordStr = singleRecordStrBuilder.ToString();
                        // Half the character count, minus one for the "Sn" type pair, is the
                        // number of count, address and data bytes. For example, an S1 line of 4 +
                        // 4 + 32 characters gives len 19, and the sum starts at index 2 to skip
                        // "S1".
                        int len = ((recordStr.Length) / 2) - 1;
                        byte checkSumByte = 0;
                        for (int i1 = 0; i1 < len; i1++)
                        {
                            byteStr = recordStr.Substring(2 + i1 * 2, 2);
                            checkSumByte += Convert.ToByte(byteStr, 16);
                        }
                        // The one's complement of the byte sum, so all bytes from the count up to
                        // and including the checksum add to 0xff. verifySRecord checks for that
                        // value.
                        checkSumByte = (byte)~checkSumByte; // one's complement

                        byteStr = String.Format("{0:x2}", checkSumByte);
                        singleRecordStrBuilder.Append(byteStr);
                        singleRecordStrBuilder.Append(endOfLineStr);
                        FullRecordStrBuilder.Append(singleRecordStrBuilder.ToString());
                    }
                }

            // The termination record is added whether or not any data records were written.
            field = "S9030000FC" + endOfLineStr;
            FullRecordStrBuilder.Append(field);
            return FullRecordStrBuilder.ToString();
        }

        // S19 record read
        private void toolStripMenuItem_SRecordRead_Click(object sender, EventArgs e)
        {
            // Makes two passes over the file. The first checks every line and that its end address
            // fits the device. Only if every line passes does the second pass reopen the file and
            // write its data into the grid, so a bad file leaves the grid unchanged.
            openFileDialog3.Filter = "S19 files (*.s19)|*.s19|All files (*.*)|*.*";
            openFileDialog3.FilterIndex = 1;
            DialogResult result = openFileDialog3.ShowDialog();
            if (!result.Equals(DialogResult.OK))
                return;

            System.IO.Stream myStream;
            myStream = openFileDialog3.OpenFile();
            StreamReader sr = new StreamReader(myStream);
            string line, errString;
            int k = 0;
            Boolean stopbool;
            int maxAddress;
            stopbool = false;
            // Each pass handles at most 10000 lines.
            while ((k < 10000) && (stopbool == false))
            {
                k++;
                line = sr.ReadLine();
                bool validSRecord = verifySRecord(line, out errString, out maxAddress);
                if (!validSRecord)
                {
                    stopbool = true;
                    MessageBox.Show("Error!!  " + errString);
                    sr.Close();
                    return;
                }

                // EndOfStream is tested after the line has been handled, so the last line is still
                // checked.
                if (sr.EndOfStream)
                {
                    stopbool = true;
                    sr.Close();
                }
                // maxAddress is one past a record's last byte, so a record that ends exactly at
                // the device size passes. For example, 16 bytes at 0x0FF0 give 4096, which fits a
                // 256-row part.
                if (maxAddress > dataGridView1.RowCount * 16)
                {
                    int eepromSize = dataGridView1.RowCount * 16;
                    MessageBox.Show("Error!!\r\nFile Size > Device Size.\r\nBuffer will not be loaded.\r\n\nFile Size >= "
                        + maxAddress + " bytes\r\nDevice Size = " + eepromSize + " bytes");
                    sr.Close();
                    return;
                }
            }

            // decode and buffer records
            System.IO.Stream myStream2;
            // Opening the file again starts the second pass from its first line.
            myStream2 = openFileDialog3.OpenFile();
            StreamReader sr2 = new StreamReader(myStream2); 
            k = 0;
            stopbool = false;
            while ((k < 10000) && (stopbool == false))
            {
                k++;
                line = sr2.ReadLine();
                Boolean bSuccessfulParse = displaySRecord(line);
                if (!bSuccessfulParse)
                {
                    sr2.Close();
                    return;
                }

                if (sr2.EndOfStream)
                {
                    stopbool = true;
                    sr2.Close();
                }
            }
        }

        /// <summary>
        /// Writes one data record into the hex and ASCII cells starting at its address. Records
        /// that are not data records are accepted and skipped, and false means a syntax error that
        /// the caller stops on.
        /// </summary>
        private bool displaySRecord(string record)
        {
            String field;
            // S0, S5, S7, S8 and S9 records carry no buffer data.
            if (record[1] != '1' && record[1] != '2' && record[1] != '3')
                return true; // Just ignore non data records

            field = record.Substring(2, 2);
            int dataLength = Convert.ToInt32(field, 16);
            int address, dataStartPosition;

            if (record[1] == '1')
            {
                field = record.Substring(4, 4);
                address = Convert.ToInt32(field, 16);
                dataStartPosition = 8;
                // The count byte also covers the address and checksum. An S1 count of 0x13 = 19
                // leaves 16 data bytes.
                dataLength = dataLength - 3; // 16 bit address and 1 byte checksum
            }
            else if (record[1] == '2')
            {
                field = record.Substring(4, 6);
                address = Convert.ToInt32(field, 16);
                dataStartPosition = 10;
                dataLength = dataLength - 4; // 24 bit address and 1 byte checksum
            }
            else
            {
                field = record.Substring(4, 8);
                address = Convert.ToInt32(field, 16);
                dataStartPosition = 12;
                dataLength = dataLength - 5;    // 32 bit address and 1 byte checksum
            }

            if (dataLength == 0)
                return true;

            if (dataLength < 0 || dataLength > 64)
            {
                MessageBox.Show("Error!!\r\nS-Record Syntax Error");
                return false;
            }

            // Splits the address into a grid row and column. For example, 0x25 gives row 2, column
            // 5.
            int rowNumber = address / 16;
            int rowIndex = address - (rowNumber * 16);
            bufferActive = true;
            char tmpChar;
            for (int i = 0; i < dataLength; i++)
            {
                field = record.Substring(dataStartPosition + (i * 2), 2);
                dataGridView1.Rows[rowNumber].Cells[rowIndex].Value = field;

                tmpChar = hexStr_to_ASCIIChar(field);
                dataGridView1.Rows[rowNumber].Cells[rowIndex + 17].Value = tmpChar;

                // After column 15 the next byte goes to column 0 of the next row, so a record that
                // crosses a row boundary keeps its byte order.
                if (rowIndex == 15)
                {
                    rowIndex = 0;
                    rowNumber++;
                }
                else
                    rowIndex++;
            }
            return true;
        }

        /// <summary>
        /// Checks one S-record line: a known type, all hex digits, a length limit, the count byte
        /// against the line length, and the checksum. For data records it also returns one past the
        /// last data address, and other types leave maxAddress at 0, so they never fail the size
        /// check.
        /// </summary>
        private bool verifySRecord(string record, out string errorString, out int maxAddress)
        {
            string field;
            maxAddress = 0;
            if (record[0] != 'S')
            {
                errorString = "Not an S-Record file!";
                return false;
            }

            if ((record[1] != '0') && (record[1] != '1') && (record[1] != '2')
                && (record[1] != '3') && (record[1] != '5') && (record[1] != '7')
                && (record[1] != '8') && (record[1] != '9'))
            {
                errorString = "Invalid S-Record data!";
                return false;
            }

            // Every character after 'S', including the type digit, must be a hex digit.
            string recString = record.Substring(1);
            Boolean validRecString = validHexString(recString);
            if (validRecString == false)
            {
                errorString = "S-Record - Invalid S-record data!";
                return false;
            }

            field = record.Substring(2, 2);
            int recLen = Convert.ToInt32(field, 16);
            if (recLen > 78)
            {
                errorString = "S-Record - Record too long!";
                return false;
            }

            // The count byte must equal the number of byte pairs after "Sn" and the count. A
            // 16-byte S1 line is 42 characters, and (42 − 4) / 2 = 19 = 0x13.
            if (((record.Length - 4) / 2) != recLen)
            {
                errorString = "S-Record - Byte count mis-match!";
                return false;
            }

            byte checkSumValue = 0;
            // Sums the count byte and the recLen bytes after it, including the checksum. A valid
            // record sums to 0xff modulo 256.
            for (int i = 0; i < recLen + 1; i++)
            {
                field = record.Substring(2 + i * 2, 2);
                checkSumValue += Convert.ToByte(field, 16);
            }

            if (checkSumValue != 255)
            {
                errorString = "S-Record - Check-sum error!";
                return false;
            }

            // maxAddress: the address after the record's last data byte
            if (record[1] == '1')
            {
                field = record.Substring(4, 4);
                maxAddress = Convert.ToInt32(field, 16) + recLen - 3;
            }
            else if (record[1] == '2')
            {
                field = record.Substring(4, 6);
                maxAddress = Convert.ToInt32(field, 16) + recLen - 4;
            }
            else if (record[1] == '3')
            {
                field = record.Substring(4, 8);
                maxAddress = Convert.ToInt32(field, 16) + recLen - 5;
            }

            errorString = "Valid S-Record";
            return true;
        }

        /// <summary>
        /// True for an empty string. Otherwise every character must pass IsHexChar.
        /// </summary>
        private bool validHexString(string hexString)
        {
            foreach (char c in hexString)
            {
                if (!IsHexChar(c))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Uppercases the character, then does a binary search of HEX_CHARS, which must be sorted
        /// ascending for the search to be correct.
        /// </summary>
        public static bool IsHexChar(char c)
        {
            c = Char.ToUpper(c);
            return Array.BinarySearch<char>(HEX_CHARS, c) >= 0;
        }
        #endregion

        #region  Hex file   - Menus
        /// <summary>
        /// Intel HEX output is limited to 4096 rows because createHEXRecordFile writes only 16-bit
        /// addresses and no extended address records.
        /// </summary>
        private void ToolStripItem_HEXFileWrite_Click(object sender, EventArgs e)
        {
            if (dataGridView1.RowCount == 0)
                return;

            if (dataGridView1.RowCount > 4096)
            {
                MessageBox.Show("Error!!\r\nData storage is limited to 64K for Intel HEX file format.");
                return;
            }

            System.IO.Stream myStream;
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            string hexFile = createHEXRecordFile();
            saveFileDialog1.Filter = "HEX files (*.hex)|*.hex";
            saveFileDialog1.FilterIndex = 1;
            saveFileDialog1.RestoreDirectory = true;

            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                if ((myStream = saveFileDialog1.OpenFile()) != null)
                {
                    StreamWriter sw = new StreamWriter(myStream);
                    sw.Write(hexFile);
                    sw.Close();
                }
            }
        }

        /// <summary>
        /// Each grid row becomes ":10", a 4-digit address, record type "00", 16 data bytes and a
        /// checksum, and the data ends with the end-of-file record. A "--" first cell gives only
        /// the end-of-file record.
        /// </summary>
        private string createHEXRecordFile()
        {
            string endOfLineStr = "\r\n";

            int rowCnt = dataGridView1.RowCount;
            StringBuilder FullRecordStrBuilder = new StringBuilder();
            StringBuilder singleRecordStrBuilder = new StringBuilder();
            string field;

            if (rowCnt > 0)
                if ("--" != (dataGridView1.Rows[0].Cells[0].Value.ToString()))
                {
                    bufferActive = true;
                    for (int i = 0; i < rowCnt; i++)
                    {
                        singleRecordStrBuilder.Remove(0, singleRecordStrBuilder.Length);
                        singleRecordStrBuilder.Append(":");
                        singleRecordStrBuilder.Append("10");

                        field = String.Format("{0:x4}", i * 16);
                        singleRecordStrBuilder.Append(field);
                        singleRecordStrBuilder.Append("00");

                        for (int j = 0; j < 16; j++)
                        {
                            field = dataGridView1.Rows[i].Cells[j].Value.ToString();
                            singleRecordStrBuilder.Append(field);
                        }

                        string byteStr;
                        string recordStr = singleRecordStrBuilder.ToString();
                        // Leaves out the ':' and counts the bytes from the count field to the end
                        // of the data. For example, 1 + 2 + 4 + 2 + 32 = 41 characters gives 20
                        // bytes.
                        int len = (recordStr.Length - 1) / 2;
                        byte checkSumByte = 0;
                        for (int i1 = 0; i1 < len; i1++)
                        {
                            byteStr = recordStr.Substring(1 + i1 * 2, 2);
                            checkSumByte += Convert.ToByte(byteStr, 16);
                        }
                        checkSumByte = (byte)~checkSumByte; // one's complement
                        // The two's complement, so all bytes of a line add to zero. For example, a
                        // sum of 0x3C gives ~0x3C = 0xC3, plus 1 = 0xC4, and 0x3C + 0xC4 = 0x100,
                        // which is 0 as a byte.
                        checkSumByte = (byte)(1 + checkSumByte);
                        byteStr = String.Format("{0:x2}", checkSumByte);
                        singleRecordStrBuilder.Append(byteStr);
                        singleRecordStrBuilder.Append(endOfLineStr);
                        FullRecordStrBuilder.Append(singleRecordStrBuilder.ToString());
                    }
                }

            // The end-of-file record, type 01.
            field = ":00000001FF" + endOfLineStr;
            FullRecordStrBuilder.Append(field);
            return FullRecordStrBuilder.ToString();
        }

        // HEX record read
        private void toolStripMenuItem_HEXFileRead_Click(object sender, EventArgs e)
        {
            // Uses the same two-pass scheme as the S-record reader: every line is checked first,
            // and the file is reopened to decode only if all lines pass.
            openFileDialog2.Filter = "Intel HEX files (*.hex)|*.hex|All files (*.*)|*.*";
            openFileDialog2.FilterIndex = 1;
            DialogResult result = openFileDialog2.ShowDialog();
            if (!result.Equals(DialogResult.OK))
                return;

            System.IO.Stream myStream;
            myStream = openFileDialog2.OpenFile();
            StreamReader sr = new StreamReader(myStream);
            string line, errString;
            int k = 0;
            Boolean stopbool;
            int maxAddress=0;
            stopbool = false;
            while ((k < 10000) && (stopbool == false))
            {
                k++;
                line = sr.ReadLine();
                bool validHEXRecord = verifyHEXRecord(line, out errString, out maxAddress);
                if (!validHEXRecord)
                {
                    stopbool = true;
                    MessageBox.Show("Error!!  " + errString);
                    sr.Close();
                    return;
                }

                if (sr.EndOfStream)
                {
                    stopbool = true;
                    sr.Close();
                }
                if (maxAddress > dataGridView1.RowCount * 16)
                {
                    int eepromSize = dataGridView1.RowCount * 16;
                    MessageBox.Show("Error!!\r\nFile Size > Device Size.\r\nBuffer will not be loaded.\r\n\nFile Size >= "
                        + maxAddress + " bytes\r\nDevice Size = " + eepromSize + " bytes");
                    sr.Close();
                    return;
                }
            }

            sr.Close();
            // decode and buffer records
            System.IO.Stream myStream2;
            myStream2 = openFileDialog2.OpenFile();
            StreamReader sr2 = new StreamReader(myStream2);
            k = 0;
            stopbool = false;
            while ((k < 10000) && (stopbool == false))
            {
                k++;
                line = sr2.ReadLine();
                Boolean bSuccessfulParse = displayHEXRecord(line);
                if (!bSuccessfulParse)
                {
                    sr2.Close();
                    return;
                }

                if (sr2.EndOfStream)
                {
                    stopbool = true;
                    sr2.Close();
                }
            }
        }


        /// <summary>
        /// Only type "00" records are written into the grid. Type 01 and 02 records are accepted
        /// and skipped, so addresses come only from each data record's 16-bit field.
        /// </summary>
        private bool displayHEXRecord(string record)
        {
            string field = record.Substring(7, 2);
            if (field != "00")
                return true; // Just ignore non data records

            field = record.Substring(1, 2);
            int dataLength = Convert.ToInt32(field, 16);
            field = record.Substring(3, 4);
            int address = Convert.ToInt32(field, 16);
            // Data starts after the ':', 2 count digits, 4 address digits and 2 type digits, at
            // index 9.
            int dataStartPosition = 9;

            if (dataLength == 0)
                return true;

            if (dataLength < 0 || dataLength > 64)
            {
                MessageBox.Show("Error!!\r\n HEXRecord Syntax Error");
                return false;
            }

            // Example: address 0x0123 gives row 0x12 and column 3.
            int rowNumber = address / 16;
            int rowIndex = address - (rowNumber * 16);
            bufferActive = true;
            char tmpChar;
            for (int i = 0; i < dataLength; i++)
            {
                field = record.Substring(dataStartPosition + (i * 2), 2);
                dataGridView1.Rows[rowNumber].Cells[rowIndex].Value = field;

                tmpChar = hexStr_to_ASCIIChar(field);
                dataGridView1.Rows[rowNumber].Cells[rowIndex + 17].Value = tmpChar;

                if (rowIndex == 15)
                {
                    rowIndex = 0;
                    rowNumber++;
                }
                else
                    rowIndex++;
            }
            return true;
        }

        /// <summary>
        /// Checks one Intel HEX line: the leading ':', record type 00, 01 or 02, a length limit,
        /// the count byte against the line length, and the checksum. On success it returns one past
        /// the last data address in maxAddress.
        /// </summary>
        private bool verifyHEXRecord(string record, out string errorString, out int maxAddress)
        {
            string field;
            byte checkSumValue;
            maxAddress = 0;
            if (record[0] != ':')
            {
                errorString = "Not a HEX-Record file!";
                return false;
            }

            // Half the full line length, used here only for the length limit. It is recomputed
            // below for the checksum.
            int recLen = record.Length / 2;

            field = record.Substring(7, 2);
            /*    Data record value  00,
                  Last record (end of file record), value 01,
                  Extended segment address record, value 02  */
            if ((field != "00") && (field != "01") && (field != "02") )
            {
                errorString = "Invalid HEX-Record data!";
                return false;
            }

            if (recLen > 78)
            {
                errorString = "HEX-Record - Record too long!";
                return false;
            }

            field = record.Substring(1, 2);
            int dataLen = Convert.ToInt32(field, 16);
            // Eleven characters are the ':', count, address, type and checksum, and the rest is
            // data. A 16-byte record is 43 characters, and (43 − 11) / 2 = 16.
            if (((record.Length - 11) / 2) != dataLen)
            {
                errorString = "HEX-Record - Byte count mis-match!";
                return false;
            }

            // Every byte after the ':', including the checksum, is summed. A valid record gives 0
            // modulo 256.
            recLen = (record.Length - 1) / 2;
            checkSumValue = 0;
            for (int i = 0; i < recLen; i++)
            {
                field = record.Substring(1 + i * 2, 2);
                checkSumValue += Convert.ToByte(field, 16);
            }

            if (checkSumValue != 0)
            {
                errorString = "HEX-Record - Check-sum error!";
                // Shows the failing sum in its own message, in addition to the message the caller
                // shows from errorString.
                MessageBox.Show("HEX-Record - Check-sum error!" + checkSumValue.ToString());
                return false;
            }

            field = record.Substring(3, 4);
            maxAddress = Convert.ToInt32(field, 16) + dataLen;     // the address after the record's last data byte

            errorString = "Valid HEX-Record";
            return true;
        }

        #endregion

        #endregion

        #endregion

        #region  Part Selection and Buffer Methods
        /// <summary>
        /// Runs after a part is chosen. ePROM_Decode decides whether the part is usable, and on
        /// success the chip-select controls are shown and the grid is laid out with rowCountSet
        /// rows of "--".
        /// </summary>
        private void eEPROMSelected()
        {
            if (!ePROM_Decode())
            {
                statusTextBox.Text = "No Device Selected";
                preFillbutton.Enabled = false;
                fileToolStripItems_Disabled();
                return;
            }
            // deviceChipSelCnt chooses the chip-select inputs to show: 3 shows all three, 2 shows
            // CS1 and CS2, 1 shows CS2 only, and 21 shows CS0 and CS1.
            cS0_UpDown.Visible = (deviceChipSelCnt == 3) || (deviceChipSelCnt == 21);
            cS1_UpDown.Visible = (deviceChipSelCnt == 3) || (deviceChipSelCnt == 2) || (deviceChipSelCnt == 21);
            cS2_UpDown.Visible = (deviceChipSelCnt == 3) || (deviceChipSelCnt == 2) || (deviceChipSelCnt == 1);
            addRowsBuffer(rowCountSet);
            statusTextBox.Text = "Device Selected: " + EEPROMcomboBox.Text;
            statusProgressBar.Value = 0;
            preFillbutton.Enabled = true;
            fileToolStripItems_Enabled();
        }

        // Lays out the rows, every byte showing "--" (no data)
        private void addRowsBuffer(int rows)
        {
            // rowCountSet has to be set first, because refillBuffer sizes the grid from it.
            rowCountSet = rows;
            refillBuffer("");
        }

        private void preFillBuffer(string hexFill)
        {
            // Normalises the fill value to two lowercase digits ("A" becomes "0a"), then repeats
            // it once per byte. For example, 8 rows give 128 copies, which is 256 characters.
            hexFill = String.Format("{0:x2}", Convert.ToByte(hexFill, 16));
            refillBuffer(new StringBuilder().Insert(0, hexFill, rowCountSet * 16).ToString());
        }

        // Fills the hex and ASCII cells from a string of hex pairs; bytes past its end show "--"
        private void refillBuffer(string hexString)
        {
            // 16 hex values, one empty separator at index 16, and 16 ASCII values. A single array
            // is reused for every row because CreateCells takes in the values as each row is
            // built.
            object[] rowValues = new object[33];
            DataGridViewRow[] rows = new DataGridViewRow[rowCountSet];
            for (int i = 0; i < rowCountSet; i++)
            {
                for (int j = 0; j < 16; j++)
                {
                    // k is the character offset of byte (i, j) in hexString. For example, row 2,
                    // column 3 is byte 35, which is offset 70.
                    int k = (i * 16 + j) * 2;
                    // A string shorter than the image leaves the rest as "--". Characters past
                    // rowCountSet * 16 bytes are ignored.
                    string hexStr = (k + 2 <= hexString.Length) ? hexString.Substring(k, 2) : "--";
                    rowValues[j] = hexStr;
                    rowValues[j + 17] = ("--" == hexStr) ? (object)"" : hexStr_to_ASCIIChar(hexStr);
                }
                rows[i] = new DataGridViewRow();
                rows[i].CreateCells(dataGridView1, rowValues);     // values set before the row is in the grid
            }
            // The rows are built off-grid first, and the grid is cleared and filled in one
            // AddRange.
            dataGridView1.Rows.Clear();
            dataGridView1.Rows.AddRange(rows);
            // An empty string marks the buffer as holding no data.
            bufferActive = (hexString.Length > 0);
        }

        /// <summary>
        /// Joins the hex cells of all rows in address order. "--" cells are kept as they are, so
        /// each cell still adds two characters.
        /// </summary>
        private string saveBufferData()
        {
            StringBuilder hexData = new StringBuilder();
            for (int i = 0; i < dataGridView1.RowCount; i++)
                for (int j = 0; j < 16; j++)
                    hexData.Append(dataGridView1.Rows[i].Cells[j].Value);
            return hexData.ToString();
        }

        private byte[] getDataBufferRtnByte()
        {
            string hexData = saveBufferData();
            // AllowHexSpecifier parses pairs such as "0a" but fails for "--".
            byte[] dataBuffer = new byte[hexData.Length / 2];
            for (int i = 0; i < dataBuffer.Length; i++)
                if (!Byte.TryParse(hexData.Substring(i * 2, 2), System.Globalization.NumberStyles.AllowHexSpecifier, null, out dataBuffer[i]))
                    dataBuffer[i] = 0xff;           // "--": no data, as an erased part
            return dataBuffer;
        }

        // A dot for a byte that is not printable
        private char hexStr_to_ASCIIChar(string hexStr)
        {
            // Bytes 0x20 to 0x7E show as themselves and any other byte shows as '.'. For example,
            // "41" gives 'A' and "0d" gives '.'.
            char aSCIIChar = (char)Convert.ToByte(hexStr, 16);
            return (aSCIIChar < ' ' || aSCIIChar > '~') ? '.' : aSCIIChar;
        }

        /// <summary>
        /// Converts each pair of hex digits in turn. A trailing odd character is ignored.
        /// </summary>
        private string hexASCIIConvert(string hexString)
        {
            StringBuilder aSCIIString = new StringBuilder();
            for (int i = 0; i + 1 < hexString.Length; i += 2)
                aSCIIString.Append(hexStr_to_ASCIIChar(hexString.Substring(i, 2)));
            return aSCIIString.ToString();
        }
        #endregion

        #region  EEPROM Timer Process - Read, Program, Verify
        /// <summary>
        /// A multiple of 16, so with rowCountSet * 16 always a multiple of 16, every tick handles
        /// whole rows.
        /// </summary>
        private const int TICK_BYTES = 256;         // bytes read, verified or programmed in one timer tick

        /// <summary>
        /// Runs on each tick of eEPROMReadTimer. A set eEPROMStopTimer ends the run before any
        /// state work.
        /// </summary>
        private void timerTickProcess()
        {
            if (eEPROMStopTimer)
            {
                endTimerProcess("USB Error! Stopped.");
                return;
            }
            switch (EEPROMCurrentState)
            {
                case EEPROMstate.Read:
                case EEPROMstate.VerifyWrite:
                    readTickProcess();
                    break;
                case EEPROMstate.RefillBuffend:
                    // Loads the whole read image collected in eEpromDatStorSB into the grid at
                    // once.
                    refillBuffer(eEpromDatStorSB.ToString());
                    endTimerProcess("EEPROM Read Complete");
                    break;
                case EEPROMstate.Program:
                    programTickProcess();
                    break;
                default:
                    endTimerProcess("Stopped!");
                    break;
            }
        }

        /// <summary>
        /// Handles one tick of Read or Verify. A "W" command with the device and memory address
        /// sets the part's pointer, then "R" commands of up to 128 bytes each collect up to 256
        /// bytes. For example, on a 32-row part the first tick reads 0–255, the progress bar shows
        /// 16 × 100 / 32 = 50, and the second tick finishes.
        /// </summary>
        private void readTickProcess()
        {
            int address = bufferRowWritePosition * 16;
            // The start address is always a multiple of 256, because each full tick advances 16
            // rows. A tick therefore stays inside one 256-byte block, which deviceReadAddress
            // depends on for one-address-byte parts.
            int byteCount = Math.Min(TICK_BYTES, rowCountSet * 16 - address);
            if (eEPROMCommand("W" + deviceWriteAddress(address)) == null)
                return;
            StringBuilder hexData = new StringBuilder();
            for (int n = 0; n < byteCount; n += 128)
            {
                // The byte count is two hex digits, so 128 is sent as "80".
                string reply = eEPROMCommand("R" + deviceReadAddress(address) + String.Format("{0:x2}", Math.Min(128, byteCount - n)));
                if (reply == null)
                    return;
                hexData.Append(reply);
            }

            if (EEPROMCurrentState == EEPROMstate.Read)
                eEpromDatStorSB.Append(hexData.ToString());
            else
                for (int k = 0; k < byteCount; k++)
                {
                    DataGridViewRow row = dataGridView1.Rows[(address + k) / 16];
                    int column = (address + k) % 16;
                    // The grid text is lowercased and compared with the reply's two characters for
                    // byte k.
                    if (row.Cells[column].Value.ToString().ToLower() != hexData.ToString(k * 2, 2))
                    {
                        // The hex cell and its ASCII twin are marked together, which
                        // clearMarkedCells relies on.
                        row.Cells[column].Style.BackColor = row.Cells[column + 17].Style.BackColor = Color.Red;
                        row.Cells[column].Style.ForeColor = row.Cells[column + 17].Style.ForeColor = Color.White;
                        verificationErrorByteCNT++;
                    }
                }
            // byteCount is a multiple of 16, so this advances by whole rows.
            bufferRowWritePosition += byteCount / 16;
            statusProgressBar.Value = bufferRowWritePosition * 100 / rowCountSet;
            if (bufferRowWritePosition < rowCountSet)
                return;

            // A completed read waits one more tick in RefillBuffend. A verify ends at once and
            // reports its mismatch count.
            if (EEPROMCurrentState == EEPROMstate.Read)
                EEPROMCurrentState = EEPROMstate.RefillBuffend;
            else if (verificationErrorByteCNT == 0)
                endTimerProcess("EEPROM Verified");
            else
                endTimerProcess("Verify Error: " + verificationErrorByteCNT + " bytes differ");
        }

        // Writes the buffer in pages of pageWriteCnt bytes from address 0
        private void programTickProcess()
        {
            // Writes at most 256 bytes per tick, split into pages of up to pageWriteCnt bytes. For
            // example, with 64-byte pages one tick sends writes at 0, 64, 128 and 192.
            int memorySize = rowCountSet * 16;
            if (i2cProgAddress == 0)
            {
                // On the first tick the grid is copied as hex into eEpromDatStorSB, with "--" as
                // ff, and every later page is taken from that copy.
                eEpromDatStorSB.Remove(0, eEpromDatStorSB.Length);
                eEpromDatStorSB.Append(convertBinToHexStr(getDataBufferRtnByte()));
            }
            int tickEnd = Math.Min(i2cProgAddress + TICK_BYTES, memorySize);
            while (i2cProgAddress < tickEnd)
            {
                // The last page is shortened so that it ends at the memory size.
                int pageBytes = Math.Min(pageWriteCnt, memorySize - i2cProgAddress);
                // Each write sends the address bytes followed by the page data. Page bytes start
                // at character i2cProgAddress * 2 of the snapshot.
                if (eEPROMCommand("W" + deviceWriteAddress(i2cProgAddress) + eEpromDatStorSB.ToString(i2cProgAddress * 2, pageBytes * 2)) == null)
                    return;
                i2cProgAddress += pageBytes;
            }
            statusProgressBar.Value = i2cProgAddress * 100 / memorySize;
            // Reaching the memory size ends the run.
            if (i2cProgAddress >= memorySize)
                endTimerProcess("EEPROM Programmed");
        }

        // The device read address: for one address byte parts, with the block bits of the 256-byte block
        private string deviceReadAddress(int address)
        {
            // Parts with two address bytes use one fixed read address. Other parts pick one of
            // eight block strings from bits 8–10 of the address, so 0x2A0 gives (0x2A0 >> 8) & 7 =
            // 2 and block 2.
            if (deviceAddByteCnt == 2)
                return i2CDevAddReadStr;
            string[] blockReadStr = { i2CDevAddReadStrBLK0, i2CDevAddReadStrBLK1, i2CDevAddReadStrBLK2, i2CDevAddReadStrBLK3,
                                      i2CDevAddReadStrBLK4, i2CDevAddReadStrBLK5, i2CDevAddReadStrBLK6, i2CDevAddReadStrBLK7 };
            return blockReadStr[(address >> 8) & 0x07];
        }

        // The device write address and memory address bytes that set the part's address pointer
        private string deviceWriteAddress(int address)
        {
            // Two-byte parts take the write address plus 4 hex digits, so 0x1234 adds "1234".
            // One-byte parts clear the I2C read/write bit of the block's read address and add the
            // low address byte. For example, read "a3" and address 0x2A0 give "a2a0".
            if (deviceAddByteCnt == 2)
                return i2CDevAddWriteStr + String.Format("{0:x4}", address & 0xffff);
            return String.Format("{0:x2}{1:x2}", Convert.ToByte(deviceReadAddress(address), 16) & 0xfe, address & 0xff);
        }

        // Sends a command through Form1's USBIO: the reply, or null when the process ended (USB error; no device answered)
        private string eEPROMCommand(string command)
        {
            // eEPROMStopTimer is tested after the call, so a failure during this command ends the
            // run. A reply of "N" is taken as a NACK. On null the timer has already been stopped,
            // and callers return without sending more commands this tick.
            string reply = Form1.usbio.sendCMDWRes(command);
            if (eEPROMStopTimer)
            {
                endTimerProcess("USB Error! Stopped.");
                return null;
            }
            if (reply == "N")
            {
                endTimerProcess("No device answered (NACK)!");
                return null;
            }
            return reply;
        }

        /// <summary>
        /// The common exit for every timer run. It stops the timer, sets the state to Stop, turns
        /// back on the controls the button handlers disabled, and shows the final status.
        /// </summary>
        private void endTimerProcess(string status)
        {
            eEPROMReadTimer.Stop();
            eEPROMReadTimer.Enabled = false;
            EEPROMCurrentState = EEPROMstate.Stop;
            runButton.Enabled = programButton.Enabled = verifyButton.Enabled = true;
            stopButton.Enabled = false;
            manufactureComboBox.Enabled = EEPROMcomboBox.Enabled = true;
            cS0_UpDown.Enabled = cS1_UpDown.Enabled = cS2_UpDown.Enabled = true;
            preFillbutton.Enabled = true;
            fileToolStripItems_Enabled();
            statusTextBox.Text = status;
            dataGridView1.Invalidate();             // repaints the cells that Verify marked
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only for an explicit Dispose call, when
            // disposing is true.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
