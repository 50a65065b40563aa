/*
 * Runs an EEPROM dialog in Windows Forms. Picking a manufacturer fills the part list, and picking
 * a part makes ePROM_Decode set the size, the row count (16 bytes per row), the number of address
 * bytes, the chip-select mode and the page size in shared fields. i2CDeviceAddressMethod then
 * turns the chip-select spinners, that mode and the hex device code into I2C address strings. Run
 * locks the controls, builds those strings and starts eEPROMReadTimer, whose ticks hand off to
 * timerTickProcess. The grid pairs hex columns with character columns, kept in step by the cell
 * enter and value changed handlers. Settings and buffer contents go into static Form1 fields so
 * the next opening can restore them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace I2C_Adapter_V1.x
{
    public partial class EEPROMRead : Form
    {
        //------------------------------------------------------------------
        // Select ePROM Part Number //
        //------------------------------------------------------------------
        private bool ePROM_Decode()
        {
            // Decodes the exact part text in EEPROMcomboBox into the geometry the rest of the form
            // reads: byte count shown as text, rowCountSet as rows of 16 bytes, deviceAddByteCnt
            // address bytes, deviceChipSelCnt (which chip-select bits i2CDeviceAddressMethod
            // keeps) and pageWriteCnt. Returns true for a listed name and false otherwise. The
            // three buttons are enabled first so a match leaves them on; the default case turns
            // them back off through clearEEPROMInfo.
            runButton.Enabled = programButton.Enabled = verifyButton.Enabled = true;
            // Counts are zeroed before the switch so a case that does not set one leaves zero, not
            // the previous part's value; the generic size entries and the 24AA1025 group leave
            // pageWriteCnt at 0. deviceChipSelCnt is not reset here, but every case assigns it.
            pageWriteCnt = 0;
            rowCountSet = 0;
            deviceAddByteCnt = 0;
            // Matching is by exact string, so each label must stay identical to the entries that
            // manufactureComboBox_SelectedIndexChanged loads into the list; a name in the list
            // with no case here falls to default.
            switch (EEPROMcomboBox.Text)
            {
                // Generic sizes use device code 0 instead of A, chip-select mode 3 and no page
                // size. rowCountSet is the byte count over 16, so 128 / 16 = 8 rows.
                case "1K, 1 byte addr":
                    memorySizeTextBox.Text = "128";
                    deviceCodeTextBox.Text = "0";
                    rowCountSet = 8;
                    deviceAddByteCnt = 1;
                    deviceChipSelCnt = 3;
                    break;
                case "2K, 1 byte addr":
                    memorySizeTextBox.Text = "256";
                    deviceCodeTextBox.Text = "0";
                    rowCountSet = 16;
                    deviceAddByteCnt = 1;
                    deviceChipSelCnt = 3;
                    break;
                case "4K, 1 byte addr":
                    memorySizeTextBox.Text = "512";
                    deviceCodeTextBox.Text = "0";
                    rowCountSet = 32;
                    deviceAddByteCnt = 1;
                    deviceChipSelCnt = 3;
                    break;
                case "8K, 1 byte addr":
                    memorySizeTextBox.Text = "1024";
                    deviceCodeTextBox.Text = "0";
                    rowCountSet = 64;
                    deviceAddByteCnt = 1;
                    deviceChipSelCnt = 3;
                    break;
                case "16K, 1 byte addr":
                    memorySizeTextBox.Text = "2048";
                    deviceCodeTextBox.Text = "0";
                    rowCountSet = 128;
                    deviceAddByteCnt = 1;
                    deviceChipSelCnt = 3;
                    break;
                // From here the size text is abbreviated (4K for 4096 bytes) and two address bytes
                // are used; 4096 / 16 = 256 rows.
                case "32K, 2 byte addr":
                    memorySizeTextBox.Text = "4K";
                    deviceCodeTextBox.Text = "0";
                    rowCountSet = 256;
                    deviceAddByteCnt = 2;
                    deviceChipSelCnt = 3;
                    break;
                case "64K, 2 byte addr":
                    memorySizeTextBox.Text = "8K";
                    deviceCodeTextBox.Text = "0";
                    rowCountSet = 512;
                    deviceAddByteCnt = 2;
                    deviceChipSelCnt = 3;
                    break;
                case "128K, 2 byte addr":
                    memorySizeTextBox.Text = "16K";
                    deviceCodeTextBox.Text = "0";
                    rowCountSet = 1024;
                    deviceAddByteCnt = 2;
                    deviceChipSelCnt = 3;
                    break;
                case "256K, 2 byte addr":
                    memorySizeTextBox.Text = "32K";
                    deviceCodeTextBox.Text = "0";
                    rowCountSet = 2048;
                    deviceAddByteCnt = 2;
                    deviceChipSelCnt = 3;
                    break;
                case "512K, 2 byte addr":
                    memorySizeTextBox.Text = "64K";
                    deviceCodeTextBox.Text = "0";
                    rowCountSet = 4096;
                    deviceAddByteCnt = 2;
                    deviceChipSelCnt = 3;
                    break;
                case "1024K, 2 byte addr":
                    memorySizeTextBox.Text = "128K";
                    deviceCodeTextBox.Text = "0";
                    rowCountSet = 8192;
                    deviceAddByteCnt = 2;
                    deviceChipSelCnt = 3;
                    break;
                //--- Microchip ---//
                case "24AA00":
                case "24LC00":
                case "24C00":
                    // Chip-select mode 0 makes i2CDeviceAddressMethod clear all three chip-select
                    // bits, so the spinners do not change the address for these parts. The 16
                    // bytes fill a single grid row.
                    memorySizeTextBox.Text = "16";          // Bytes
                    deviceCodeTextBox.Text = "A";
                    rowCountSet = 1;
                    deviceAddByteCnt = 1;
                    deviceChipSelCnt = 0;                   // Disabled
                    pageWriteCnt = 1;
                    break;
                case "24AA01":
                case "24LC01B":
                case "24AA014":
                case "24LC014":
                case "24LC21A":
                case "24LCS21A":
                    memorySizeTextBox.Text = "128";         // Bytes
                    deviceCodeTextBox.Text = "A";
                    rowCountSet = 8;
                    deviceAddByteCnt = 1;
                    deviceChipSelCnt = 0;                   // Disabled
                    pageWriteCnt = 8;                      // 8bytes
                    break;
                // Same geometry as the group above except mode 3, so all three chip-select bits
                // count for this part.
                case "24C01C":
                    memorySizeTextBox.Text = "128";         // Bytes
                    deviceCodeTextBox.Text = "A";
                    rowCountSet = 8;
                    deviceAddByteCnt = 1;
                    deviceChipSelCnt = 3;
                    pageWriteCnt = 8;                      // 8bytes
                    break;
                case "24AA02":
                case "24LC02B":
                case "24LC22A":
                case "24LCS22A":
                    memorySizeTextBox.Text = "256";         // Bytes
                    deviceCodeTextBox.Text = "A";
                    rowCountSet = 16;
                    deviceAddByteCnt = 1;
                    deviceChipSelCnt = 0;                   // Disabled
                    pageWriteCnt = 8;                      // 8bytes
                    break;
                case "24AA024":
                case "24LC024":
                case "24AA025":
                case "24LC025":
                case "24C02C":
                    memorySizeTextBox.Text = "256";         // Bytes
                    deviceCodeTextBox.Text = "A";
                    rowCountSet = 16;
                    deviceAddByteCnt = 1;
                    deviceChipSelCnt = 3;
                    pageWriteCnt = 8;                      // 8bytes
                    break;
                case "24AA04":
                case "24LC04B":
                    memorySizeTextBox.Text = "512";         // Bytes
                    deviceCodeTextBox.Text = "A";
                    rowCountSet = 32;
                    deviceAddByteCnt = 1;
                    deviceChipSelCnt = 0;                   // Disabled
                    pageWriteCnt = 16;                     // 16bytes
                    break;
                case "24AA08":
                case "24LC08B":
                    memorySizeTextBox.Text = "1024";        // Bytes
                    deviceCodeTextBox.Text = "A";
                    rowCountSet = 64;
                    deviceAddByteCnt = 1;
                    deviceChipSelCnt = 0;                   // Disabled
                    pageWriteCnt = 16;                     // 16bytes
                    break;
                case "24AA16":
                case "24LC16B":
                    memorySizeTextBox.Text = "2048";        // Bytes
                    deviceCodeTextBox.Text = "A";
                    rowCountSet = 128;
                    deviceAddByteCnt = 1;
                    deviceChipSelCnt = 0;                   // Disabled
                    pageWriteCnt = 16;                     // 16bytes
                    break;
                case "24AA32A":
                case "24LC32A":
                    memorySizeTextBox.Text = "4K";          // Bytes
                    deviceCodeTextBox.Text = "A";
                    rowCountSet = 256;
                    deviceAddByteCnt = 2;
                    deviceChipSelCnt = 3;
                    pageWriteCnt = 32;                     // 32bytes
                    break;
                case "24AA64":
                case "24LC64":
                case "24FC64":
                case "24AA65":
                case "24LC65":
                case "24C65":
                    memorySizeTextBox.Text = "8K";          // Bytes
                    deviceCodeTextBox.Text = "A";
                    rowCountSet = 512;
                    deviceAddByteCnt = 2;
                    deviceChipSelCnt = 3;
                    pageWriteCnt = 32;                     // 32bytes
                    break;
                case "24AA128":
                case "24LC128":
                case "24FC128":
                    memorySizeTextBox.Text = "16K";         // Bytes
                    deviceCodeTextBox.Text = "A";
                    rowCountSet = 1024;
                    deviceAddByteCnt = 2;
                    deviceChipSelCnt = 3;
                    pageWriteCnt = 64;                     // 64bytes
                    break;
                case "24AA256":
                case "24LC256":
                case "24FC256":
                    memorySizeTextBox.Text = "32K";         // Bytes
                    deviceCodeTextBox.Text = "A";
                    rowCountSet = 2048;
                    deviceAddByteCnt = 2;
                    deviceChipSelCnt = 3;
                    pageWriteCnt = 64;                     // 64bytes
                    break;
                case "24AA512":
                case "24LC512":
                case "24FC512":
                    memorySizeTextBox.Text = "64K";         // Bytes
                    deviceCodeTextBox.Text = "A";
                    rowCountSet = 4096;
                    deviceAddByteCnt = 2;
                    deviceChipSelCnt = 3;
                    pageWriteCnt = 128;                     // 128bytes
                    break;
                case "24AA515":
                case "24LC515":
                case "24FC515":
                    memorySizeTextBox.Text = "64K";         // Bytes
                    deviceCodeTextBox.Text = "A";
                    rowCountSet = 4096;
                    deviceAddByteCnt = 2;
                    // Mode 21 keeps address bits 1 and 2 (from cS0 and cS1) and drops the cS2 bit,
                    // through mask 0x06 in i2CDeviceAddressMethod.
                    deviceChipSelCnt = 21;
                    pageWriteCnt = 64;                      // 64bytes
                    break;
                case "24AA1025":
                case "24LC1025":
                case "24FC1025":
                    memorySizeTextBox.Text = "128K";        // Bytes
                    deviceCodeTextBox.Text = "A";
                    // No pageWriteCnt is set in this group, so it keeps the 0 given before the
                    // switch.
                    rowCountSet = 8192;
                    deviceAddByteCnt = 2;
                    deviceChipSelCnt = 21;
                    break;
                //--- NXP ---//
                case "PCA8581":
                case "PCA8581C":
                case "PCF8570":
                    memorySizeTextBox.Text = "128";         // Bytes
                    deviceCodeTextBox.Text = "A";
                    rowCountSet = 8;
                    deviceAddByteCnt = 1;
                    deviceChipSelCnt = 3;
                    pageWriteCnt = 8;                      // 8bytes
                    break;
                case "PCF8582C":
                case "PCF85102C":
                    memorySizeTextBox.Text = "256";         // Bytes
                    deviceCodeTextBox.Text = "A";
                    rowCountSet = 16;
                    deviceAddByteCnt = 1;
                    deviceChipSelCnt = 3;
                    pageWriteCnt = 8;                       // 8bytes
                    break;
                case "PCF85103C":
                    memorySizeTextBox.Text = "256";         // Bytes
                    // Device code 2 gives an address high nibble of 0x20 instead of 0xA0 once
                    // i2CDeviceAddressMethod shifts it left by four.
                    deviceCodeTextBox.Text = "2";
                    rowCountSet = 16;
                    deviceAddByteCnt = 1;
                    deviceChipSelCnt = 3;
                    pageWriteCnt = 8;                       // 8bytes
                    break;
                case "PCF8594C":
                    memorySizeTextBox.Text = "512";         // Bytes
                    deviceCodeTextBox.Text = "A";
                    rowCountSet = 32;
                    deviceAddByteCnt = 1;
                    // Mode 2 keeps the cS1 and cS2 bits (mask 0x0C) and drops cS0.
                    deviceChipSelCnt = 2;
                    pageWriteCnt = 8;                       // 8bytes
                    break;
                case "PCF8598C":
                    memorySizeTextBox.Text = "1024";        // Bytes
                    deviceCodeTextBox.Text = "A";
                    rowCountSet = 64;
                    deviceAddByteCnt = 1;
                    // Mode 1 keeps only the cS2 bit (mask 0x08).
                    deviceChipSelCnt = 1;
                    pageWriteCnt = 8;                       // 8bytes
                    break;
                case "PCF85116":
                    memorySizeTextBox.Text = "2048";        // Bytes
                    deviceCodeTextBox.Text = "A";
                    rowCountSet = 128;
                    deviceAddByteCnt = 1;
                    // Mode 0: no chip-select bit takes part in the address.
                    deviceChipSelCnt = 0;
                    pageWriteCnt = 8;                       // 8bytes
                    break;
                //--- ST Micro ---//
                case "M24C01":
                    memorySizeTextBox.Text = "128";         // Bytes
                    deviceCodeTextBox.Text = "A";
                    rowCountSet = 8;
                    deviceAddByteCnt = 1;
                    deviceChipSelCnt = 3;
                    pageWriteCnt = 16;                      // 16bytes
                    break;
                case "M24C02":
                    memorySizeTextBox.Text = "256";         // Bytes
                    deviceCodeTextBox.Text = "A";
                    rowCountSet = 16;
                    deviceAddByteCnt = 1;
                    deviceChipSelCnt = 3;
                    pageWriteCnt = 16;                      // 16bytes
                    break;
                case "M24C04":
                    memorySizeTextBox.Text = "512";         // Bytes
                    deviceCodeTextBox.Text = "A";
                    rowCountSet = 32;
                    deviceAddByteCnt = 1;
                    deviceChipSelCnt = 2;
                    pageWriteCnt = 16;                      // 16bytes
                    break;
                case "M24C08":
                    memorySizeTextBox.Text = "1024";        // Bytes
                    deviceCodeTextBox.Text = "A";
                    rowCountSet = 64;
                    deviceAddByteCnt = 1;
                    deviceChipSelCnt = 1;
                    pageWriteCnt = 16;                      // 16bytes
                    break;
                case "M24C16":
                    memorySizeTextBox.Text = "2048";        // Bytes
                    deviceCodeTextBox.Text = "A";
                    rowCountSet = 128;
                    deviceAddByteCnt = 1;
                    deviceChipSelCnt = 0;
                    pageWriteCnt = 16;                      // 16bytes
                    break;
                case "M24C32":
                    memorySizeTextBox.Text = "4K";          // Bytes
                    deviceCodeTextBox.Text = "A";
                    rowCountSet = 256;
                    deviceAddByteCnt = 1;
                    deviceChipSelCnt = 3;
                    pageWriteCnt = 32;                      // 32bytes
                    break;
                case "M24C64":
                    memorySizeTextBox.Text = "8K";          // Bytes
                    deviceCodeTextBox.Text = "A";
                    rowCountSet = 512;
                    deviceAddByteCnt = 2;
                    deviceChipSelCnt = 3;
                    pageWriteCnt = 32;                      // 32bytes
                    break;
                case "M24128":
                    memorySizeTextBox.Text = "16K";         // Bytes
                    deviceCodeTextBox.Text = "A";
                    rowCountSet = 1024;
                    deviceAddByteCnt = 2;
                    deviceChipSelCnt = 3;
                    pageWriteCnt = 64;                      // 64bytes
                    break;
                case "M24256":
                    memorySizeTextBox.Text = "32K";         // Bytes
                    deviceCodeTextBox.Text = "A";
                    rowCountSet = 2048;
                    deviceAddByteCnt = 2;
                    deviceChipSelCnt = 3;
                    pageWriteCnt = 64;                      // 64bytes
                    break;
                case "M24512":
                    memorySizeTextBox.Text = "64K";         // Bytes
                    deviceCodeTextBox.Text = "A";
                    rowCountSet = 4096;
                    deviceAddByteCnt = 2;
                    deviceChipSelCnt = 3;
                    pageWriteCnt = 128;                     // 128bytes
                    break;
                case "M24M01":
                    memorySizeTextBox.Text = "128K";         // Bytes
                    deviceCodeTextBox.Text = "A";
                    rowCountSet = 8192;
                    deviceAddByteCnt = 2;
                    deviceChipSelCnt = 2;
                    pageWriteCnt = 128;                      // 128bytes
                    break;
                //--- Atmel ---//
                case "AT24C01A":
                case "AT24C01B":
                // The plain 24Cxx names that the Generic manufacturer lists land in these Atmel
                // groups, so they share Atmel's settings.
                case "24C01":
                    memorySizeTextBox.Text = "128";         // Bytes
                    deviceCodeTextBox.Text = "A";
                    rowCountSet = 8;
                    deviceAddByteCnt = 1;
                    deviceChipSelCnt = 3;
                    pageWriteCnt = 8;                       // 8bytes
                    break;
                case "AT24C02":
                case "AT24C02B":
                case "AT24HC02B":
                case "AT34C02C":
                case "24C02":
                    memorySizeTextBox.Text = "256";         // Bytes
                    deviceCodeTextBox.Text = "A";
                    rowCountSet = 16;
                    deviceAddByteCnt = 1;
                    deviceChipSelCnt = 3;
                    pageWriteCnt = 8;                       // 8bytes
                    break;
                case "AT24C04":
                case "AT24C04B":
                case "AT24HC04B":
                case "24C04":
                    memorySizeTextBox.Text = "512";         // Bytes
                    deviceCodeTextBox.Text = "A";
                    rowCountSet = 32;
                    deviceAddByteCnt = 1;
                    deviceChipSelCnt = 2;
                    pageWriteCnt = 8;                       // 8bytes
                    break;
                case "AT24C08A":
                case "AT24C08B":
                case "24C08":
                    memorySizeTextBox.Text = "1024";        // Bytes
                    deviceCodeTextBox.Text = "A";
                    rowCountSet = 64;
                    deviceAddByteCnt = 1;
                    deviceChipSelCnt = 1;
                    pageWriteCnt = 16;                      // 16bytes
                    break;
                case "AT24C16A":
                case "AT24C16B":
                case "24C16":
                    memorySizeTextBox.Text = "2048";        // Bytes
                    deviceCodeTextBox.Text = "A";
                    rowCountSet = 128;
                    deviceAddByteCnt = 1;
                    deviceChipSelCnt = 0;
                    pageWriteCnt = 16;                      // 16bytes
                    break;
                case "AT24C32A":
                case "AT24C32C":
                case "24C32":
                    memorySizeTextBox.Text = "4K";          // Bytes
                    deviceCodeTextBox.Text = "A";
                    rowCountSet = 256;
                    deviceAddByteCnt = 2;
                    deviceChipSelCnt = 3;
                    pageWriteCnt = 16;                      // 16bytes
                    break;
                case "AT24C64A":
                case "AT24C64B":
                case "AT24C64C":
                case "24C64":
                    memorySizeTextBox.Text = "8K";          // Bytes
                    deviceCodeTextBox.Text = "A";
                    rowCountSet = 512;
                    deviceAddByteCnt = 2;
                    deviceChipSelCnt = 3;
                    pageWriteCnt = 32;                      // 32bytes
                    break;
                case "AT24C128B":
                case "24C128":
                    memorySizeTextBox.Text = "16K";         // Bytes
                    deviceCodeTextBox.Text = "A";
                    rowCountSet = 1024;
                    deviceAddByteCnt = 2;
                    deviceChipSelCnt = 3;
                    pageWriteCnt = 64;                      // 64bytes
                    break;
                case "AT24C128":
                    memorySizeTextBox.Text = "16K";         // Bytes
                    deviceCodeTextBox.Text = "A";
                    rowCountSet = 1024;
                    deviceAddByteCnt = 2;
                    // Differs from AT24C128B above only in chip-select mode 21 instead of 3.
                    deviceChipSelCnt = 21;
                    pageWriteCnt = 64;                      // 64bytes
                    break;
                case "AT24C256B":
                case "24C256":
                    memorySizeTextBox.Text = "32K";         // Bytes
                    deviceCodeTextBox.Text = "A";
                    rowCountSet = 2048;
                    deviceAddByteCnt = 2;
                    deviceChipSelCnt = 3;
                    pageWriteCnt = 64;                      // 64bytes
                    break;
                case "AT24C256":
                    memorySizeTextBox.Text = "32K";         // Bytes
                    deviceCodeTextBox.Text = "A";
                    rowCountSet = 2048;
                    deviceAddByteCnt = 2;
                    deviceChipSelCnt = 21;
                    pageWriteCnt = 64;                      // 64bytes
                    break;
                case "AT24C512B":
                case "24C512":
                    memorySizeTextBox.Text = "64K";         // Bytes
                    deviceCodeTextBox.Text = "A";
                    rowCountSet = 4096;
                    deviceAddByteCnt = 2;
                    deviceChipSelCnt = 3;
                    pageWriteCnt = 128;                     // 128bytes
                    break;
                case "AT24C1024B":
                case "24C1024":
                    memorySizeTextBox.Text = "128K";        // Bytes
                    deviceCodeTextBox.Text = "A";
                    rowCountSet = 8192;
                    deviceAddByteCnt = 2;
                    deviceChipSelCnt = 2;
                    pageWriteCnt = 128;                     // 128bytes
                    break;
                //------------------------------------
                //--- No part number selected. ---//
                default:
                    // Any unlisted text, including the empty text left after a manufacturer
                    // change, clears the device info and disables the buttons enabled at the top.
                    clearEEPROMInfo();
                    return false;
            }
            return true;            // Return a valid select.
        }
        //------------------------------------------------------------------
        // Clear ePROM Information //
        //------------------------------------------------------------------
        private void clearEEPROMInfo()
        {
            // Puts the form in a no-device state: the chip-select spinners are hidden, size and
            // device code blanked, the row count set to zero, and run, verify, stop and program
            // disabled so nothing can start until a part is decoded again.
            cS0_UpDown.Visible = cS1_UpDown.Visible = cS2_UpDown.Visible = false;
            memorySizeTextBox.Text = "";
            deviceCodeTextBox.Text = "";
            rowCountSet = 0;
            // Called with zero rows, matching the rowCountSet just set.
            addRowsBuffer(0);
            runButton.Enabled = verifyButton.Enabled = stopButton.Enabled =
            programButton.Enabled = false;
        }
        //------------------------------------------------------------------
        // I2C Device Address Method //
        //------------------------------------------------------------------
        private void i2CDeviceAddressMethod()
        {
            // Builds the device address byte: the spinners give bits 1 to 3, the part's
            // chip-select mode masks them, and the hex device code becomes the top nibble. Bit 0,
            // the read/write bit, starts clear and is set only in the read strings below.
            // ePROM_Decode must already have run for the current part so deviceChipSelCnt and
            // deviceCodeTextBox match it.
            i2CDeviceAddressByte = 0;
            // Spinner text is compared to "1" exactly; any other text leaves that bit clear.
            if (cS0_UpDown.Text == "1") i2CDeviceAddressByte |= 0x02;
            if (cS1_UpDown.Text == "1") i2CDeviceAddressByte |= 0x04;
            if (cS2_UpDown.Text == "1") i2CDeviceAddressByte |= 0x08;
            // Example with mode 3, cS0 = 1 and cS2 = 1: 0x02 | 0x08 = 0x0A, and 0x0A & 0x0E stays
            // 0x0A. With mode 1 the same spinners give 0x0A & 0x08 = 0x08. A mode value not listed
            // leaves the bits unmasked.
            switch (deviceChipSelCnt)
            {
                case 3: i2CDeviceAddressByte &= 0x0E; break;
                case 2: i2CDeviceAddressByte &= 0x0C; break;
                case 21: i2CDeviceAddressByte &= 0x06; break;
                case 1: i2CDeviceAddressByte &= 0x08; break;
                case 0: i2CDeviceAddressByte = 0x00; break;
            }

            UInt32 i32D4bits;
            string sDevCode = deviceCodeTextBox.Text;
            // Convert.ToUInt16 with base 16 throws FormatException on text that is not hex, which
            // matters once Block Read makes the device code editable. The shift moves the code
            // into bits 4 to 7. The byte cast keeps only the low eight bits, so code 1A becomes
            // 0x1A0 and ends as 0xA0.
            i32D4bits = Convert.ToUInt16(sDevCode, 16);
            i32D4bits = i32D4bits << 4;
            // Continuing the example with code A: 0x0A | 0xA0 = 0xAA.
            i2CDeviceAddressByte |= (byte)i32D4bits;

            // Addresses are kept as two-digit lowercase hex text. For 0xAA the write form stays
            // aa, since bit 0 is already clear, and the read form is ab.
            i2CDeviceAddressStr = String.Format("{0:x2}", i2CDeviceAddressByte);
            i2CDevAddWriteStr = String.Format("{0:x2}", (i2CDeviceAddressByte & (~0x01)));
            i2CDevAddReadStr = String.Format("{0:x2}", (i2CDeviceAddressByte | 0x01));

            // Eight read addresses step by 2 from the base read address, the size of one
            // chip-select bit. With all chip-select bits clear and code A they run a1, a3, a5 up
            // to af. The sums are formed on the int before formatting, so a base with chip-select
            // bits already set goes higher, e.g. ab + 0x0e = b9.
            i2CDevAddReadStrBLK0 = String.Format("{0:x2}", (i2CDeviceAddressByte | 0x01));
            i2CDevAddReadStrBLK1 = String.Format("{0:x2}", (i2CDeviceAddressByte | 0x01) + 0x02);
            i2CDevAddReadStrBLK2 = String.Format("{0:x2}", (i2CDeviceAddressByte | 0x01) + 0x04);
            i2CDevAddReadStrBLK3 = String.Format("{0:x2}", (i2CDeviceAddressByte | 0x01) + 0x06);
            i2CDevAddReadStrBLK4 = String.Format("{0:x2}", (i2CDeviceAddressByte | 0x01) + 0x08);
            i2CDevAddReadStrBLK5 = String.Format("{0:x2}", (i2CDeviceAddressByte | 0x01) + 0x0A);
            i2CDevAddReadStrBLK6 = String.Format("{0:x2}", (i2CDeviceAddressByte | 0x01) + 0x0C);
            i2CDevAddReadStrBLK7 = String.Format("{0:x2}", (i2CDeviceAddressByte | 0x01) + 0x0E);
        }
        //------------------------------------------------------------------
        // Save Settings When "OK" Button is Press //
        //------------------------------------------------------------------
        private void saveSettingsMethod()
        {
            // Copies the dialog's choices into static Form1 fields so they outlive this form;
            // EEPROMRead_Load reads them back once EEPROMReadFormOpen is true. The block-read
            // device code is stored from deviceCodeTextBox, and saveBufferData's result is kept
            // for refillBuffer.
            Form1.blkReadAddrCode_Global = deviceCodeTextBox.Text;
            Form1.manufactureComboBox_Global = manufactureComboBox.Text;
            Form1.EEPROMcomboBox_Global = EEPROMcomboBox.Text;
            Form1.cS0_UpDown_Global = cS0_UpDown.Text;
            Form1.cS1_UpDown_Global = cS1_UpDown.Text;
            Form1.cS2_UpDown_Global = cS2_UpDown.Text;
            Form1.fillValueTextBox_Global = fillValueTextBox.Text;
            Form1.saveBufferData_Global = saveBufferData();
            // This flag switches EEPROMRead_Load from default selections to the saved values
            // above.
            Form1.EEPROMReadFormOpen = true;
        }
        //------------------------------------------------------------------
        // Create EEPROM Data File //
        //------------------------------------------------------------------
        private void createEEPROMDataTextFile()
        {
            // Builds a text dump of the grid into saveString. It has a header with time,
            // manufacturer and device, a ruler of column offsets 00 to 0f, and one line per grid
            // row giving its byte address, 16 hex cells and their character rendering. The text is
            // only stored in the field here; nothing is written out.
            string sCharBuffer = "";
            int i, j;
            int rows;
            String sFormat;
            System.DateTime saveTime;
            rows = dataGridView1.RowCount;


            sCharBuffer += "\r\n";
            // The DateTime is appended with its default ToString, so the format follows the
            // current culture.
            saveTime = System.DateTime.Now;
            sCharBuffer += " Date: " + saveTime;
            sCharBuffer += "\r\n";
            // - - - - - - - - - - - - - - - - - -
            sCharBuffer += " Manufacture: " + manufactureComboBox.Text + "\r\n";
            sCharBuffer += " Device: " + EEPROMcomboBox.Text + "\r\n\r\n";
            sCharBuffer += "                     Hex Data" +
                           "                           ASCII Data\r\n";

            // The address width follows the row count so the largest address fits: 8192 rows end
            // at 0x1fff0 (five digits), 4096 rows at 0xfff0 (four), 16 rows at 0xf0 (two). The
            // padding spaces grow with the digits so the ruler lines up over the hex columns.
            if (rows > 4096)
            {
                sFormat = "{0:x5}";
                sCharBuffer += "      ";            // two added
            }
            else if (rows > 16)
            {
                sFormat = "{0:x4}";
                sCharBuffer += "     ";             // one added
            }
            else
            {
                sFormat = "{0:x2}";
                sCharBuffer += "   ";               // no added
            }
            // The ruler numbers the 16 byte positions 00 to 0f.
            for (i = 0; i < 16; i++)
            {
                sCharBuffer += String.Format("{0:x2}", i);
                sCharBuffer += " ";
            }
            sCharBuffer += "\r\n";
            sCharBuffer += "\r\n";
            // - - - - - - - - - - - - - - - - - -
            StringBuilder TextStorage = new StringBuilder(sCharBuffer);
            StringBuilder rowHexBuffer = new StringBuilder();
            string sTextBuffer;
            //-
            if ((rows > 0) && "--" != dataGridView1.Rows[0].Cells[0].Value.ToString())
            {
                // The dump is filled only when the grid has rows and its first cell is not the --
                // placeholder; otherwise saveString holds only the header. Reaching here also sets
                // bufferActive, which lets dataGridView1_CellEnter start recording cell values.
                bufferActive = true;
                for (i = 0; i < rows; i++)
                {
                    // Each row holds 16 bytes, so row i starts at address i * 16; row 3 prints as
                    // 0030 in four-digit mode.
                    sTextBuffer = String.Format(sFormat, (i * 16));
                    TextStorage.Append(sTextBuffer + " ");
                    for (j = 0; j < 16; j++)
                    {
                        sTextBuffer = dataGridView1.Rows[i].Cells[j].Value.ToString();
                        // The row's hex text is gathered without separators for hexASCIIConvert,
                        // while TextStorage receives the same text with spaces.
                        rowHexBuffer.Append(sTextBuffer);
                        TextStorage.Append(sTextBuffer + " ");
                    }
                    sTextBuffer = hexASCIIConvert(rowHexBuffer.ToString());
                    // Emptied for each row so every character column covers only its own 16 bytes.
                    rowHexBuffer.Remove(0, rowHexBuffer.Length);
                    TextStorage.Append("  " + sTextBuffer);
                    // After every eighth row an extra line break leaves a blank line, so the dump
                    // is grouped in blocks of 128 bytes.
                    if (((i + 1) % 8) == 0)
                        TextStorage.Append("\r\n");
                    TextStorage.Append("\r\n");

                    // The last row has no next row to test, so the check below is skipped rather
                    // than indexing past the grid.
                    if ((i + 1) == rows)
                        continue;
                    // A -- in the next row's first cell marks the end of loaded data; setting i to
                    // rows ends the loop after this row.
                    if ("--" == dataGridView1.Rows[i + 1].Cells[0].Value.ToString())
                        i = rows;
                }
            }
            saveString = TextStorage.ToString();
        }
        //------------------------------------------------------------------
        // Form Actions //
        //------------------------------------------------------------------
        private void EEPROMRead_Load(object sender, EventArgs e)
        {
            //--- Load Last Saved Settings ---//
            if (Form1.EEPROMReadFormOpen)
            {
                // A previous save exists, so it is restored. The manufacturer goes first because
                // its change handler clears the part list and the part text, and a part set before
                // it would be wiped.
                manufactureComboBox.Text = Form1.manufactureComboBox_Global;
                EEPROMcomboBox.Text = Form1.EEPROMcomboBox_Global;
                cS0_UpDown.Text = Form1.cS0_UpDown_Global;
                cS1_UpDown.Text = Form1.cS1_UpDown_Global;
                cS2_UpDown.Text = Form1.cS2_UpDown_Global;
                fillValueTextBox.Text = Form1.fillValueTextBox_Global;
            }
            else
            {
                // First opening: the fifth manufacturer entry is selected, then the first part in
                // the list its handler loads.
                manufactureComboBox.SelectedIndex = 4;
                EEPROMcomboBox.SelectedIndex = 0;
            }
            statusProgressBar.Value = 0;
            // eEPROMSelected runs only after both combo boxes hold their final values.
            eEPROMSelected();

            // For Block Read the editable device code is put back from the saved value, because
            // the steps above may have reset the box: clearEEPROMInfo blanks it and ePROM_Decode
            // sets 0 for the generic sizes.
            if (manufactureComboBox.Text == "Block Read")
                deviceCodeTextBox.Text = Form1.blkReadAddrCode_Global;

            if (Form1.EEPROMReadFormOpen)
            {
                // The saved buffer is restored last, after the part and its geometry are in place.
                refillBuffer(Form1.saveBufferData_Global);
            }
        }
        //------------------------------------------------------------------
        private void dataGridView1_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Handles a finished edit in either half of a row: columns 0 to 15 hold hex bytes and
            // columns 17 to 32 the matching characters, 17 apart. The cell comes from
            // CurrentCellAddress rather than e, so it is the cell that has focus.
            int rows = dataGridView1.RowCount;
            // An empty grid has no current cell to read.
            if (0 == rows)
                return;

            int i = dataGridView1.CurrentCellAddress.X;
            int j = dataGridView1.CurrentCellAddress.Y;
            string cellValue = dataGridView1.Rows[j].Cells[i].Value.ToString();
            char colAsciiChar;
            string sHexBuffer;

            if (i < 16)
            {
                // A single digit is padded and the text lowercased, so typing A in a hex cell
                // becomes 0a before the cell is rewritten.
                if (cellValue.Length == 1)
                    cellValue = "0" + cellValue;
                cellValue = cellValue.ToLower();
                dataGridView1.Rows[j].Cells[i].Value = cellValue;

                // hexStr_to_ASCIIChar throws on text that is not a valid hex byte. The edit is
                // then undone by putting back cellHexStr, the text the cell held when
                // dataGridView1_CellEnter last ran.
                try
                {
                    colAsciiChar = hexStr_to_ASCIIChar(cellValue);
                }
                catch (Exception)
                {
                    MessageBox.Show("Invalid Hex Value!");
                    dataGridView1.Rows[j].Cells[i].Value = cellHexStr;
                    return;
                }
                // On success the character goes to the matching column 17 to the right, so column
                // 3 updates column 20.
                dataGridView1.Rows[j].Cells[i + 17].Value = colAsciiChar;
            }
            else
            {
                // An emptied character cell is undone from cellHexStr, which for a character
                // column holds the character it had before the edit.
                if (cellValue == "")
                {
                    dataGridView1.Rows[j].Cells[i].Value = cellHexStr;
                    return;
                }
                // Only the first character typed counts: A stores 41 in the hex column 17 to the
                // left.
                sHexBuffer = aSCIIChar_to_HexStr(cellValue);
                sHexBuffer = sHexBuffer.ToLower();
                dataGridView1.Rows[j].Cells[i - 17].Value = sHexBuffer;
            }
        }
        //------------------------------------------------------------------
        private string aSCIIChar_to_HexStr(string aSCIIChar)
        {
            // Convert to Ascii code
            System.Text.ASCIIEncoding asciiEncoding = new System.Text.ASCIIEncoding();
            // Characters outside ASCII become ? (0x3f) under ASCIIEncoding's default fallback.
            // byteArray[0] needs at least one byte, which is why the caller turns away empty text
            // first.
            byte[] byteArray = asciiEncoding.GetBytes(aSCIIChar);
            int asciiCode = byteArray[0];

            // Convert to Hex
            string resultHexStr = String.Format("{0:x2}", asciiCode);
            // Formatted as two lowercase hex digits, e.g. 65 becomes 41.
            return resultHexStr;
        }
        //------------------------------------------------------------------
        private void dataGridView1_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Records the text a cell holds on entry, so dataGridView1_CellValueChanged can
            // restore it after a rejected edit. Nothing is recorded while bufferActive is false;
            // createEEPROMDataTextFile sets it when it finds data in the grid.
            if (false == bufferActive)
                return;

            int rows = dataGridView1.RowCount;
            int i = dataGridView1.CurrentCellAddress.X;
            int j = dataGridView1.CurrentCellAddress.Y;

            // Column 16 belongs to neither half (hex is 0 to 15, characters 17 to 32), so it is
            // skipped.
            if ((0 == rows) || (16 == i))
                return;
            try
            {
                // A null cell value makes ToString throw; the catch then records 00 as the value
                // to restore.
                cellHexStr = dataGridView1.Rows[j].Cells[i].Value.ToString();
            }
            catch (Exception)
            {
                cellHexStr = "00";
            }
        }
        //------------------------------------------------------------------
        // OK Button Press //
        //------------------------------------------------------------------
        private void oKbutton_Click(object sender, EventArgs e)
        {
            // OK and Exit both stop any read, save the settings and close, so the next opening
            // restores these choices.
            EEPROMCurrentState = EEPROMstate.Stop;
            saveSettingsMethod();
            Close();
        }
        //------------------------------------------------------------------
        // Menu - Exit //
        //------------------------------------------------------------------
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            EEPROMCurrentState = EEPROMstate.Stop;
            saveSettingsMethod();
            Close();
        }
        //------------------------------------------------------------------
        // Cancel Button Press //
        //------------------------------------------------------------------
        private void cancelButton_Click(object sender, EventArgs e)
        {
            // Cancel closes without saveSettingsMethod, so the next opening gets what OK, Exit or
            // Run last saved, or the defaults if nothing was saved.
            EEPROMCurrentState = EEPROMstate.Stop;
            Close();
        }
        //------------------------------------------------------------------
        // Form Is Closing //
        //------------------------------------------------------------------
        private void EEPROMRead_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Every close route ends here, including the window's close box, so the state is Stop
            // whenever the form goes away.
            EEPROMCurrentState = EEPROMstate.Stop;
        }
        //------------------------------------------------------------------
        private void EEPROMcomboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A new part clears marked cells and then reapplies the selection through
            // eEPROMSelected.
            clearMarkedCells();
            eEPROMSelected();
        }
        //------------------------------------------------------------------
        // Manufacture ComboBox has Selected Index Change
        //------------------------------------------------------------------
        private void manufactureComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Refills the part list for the chosen manufacturer. Clearing the list and its text
            // leaves no part selected, and clearEEPROMInfo below drops the previous part's
            // settings. Every name loaded must match a case label in ePROM_Decode exactly.
            EEPROMcomboBox.Items.Clear();
            EEPROMcomboBox.Text = "";
            // The array named generic holds sizes, not parts, and is shown for Block Read; its
            // entries match the first cases in ePROM_Decode, which use device code 0.
            string[] generic = new string[] 
                {   "1K, 1 byte addr",    
                    "2K, 1 byte addr",    
                    "4K, 1 byte addr",    
                    "8K, 1 byte addr",    
                    "16K, 1 byte addr",    
                    "32K, 2 byte addr",    
                    "64K, 2 byte addr",    
                    "128K, 2 byte addr",    
                    "256K, 2 byte addr",    
                    "512K, 2 byte addr",    
                    "1024K, 2 byte addr"    
                };
            //-
            string[] nxp = new string[] 
                {   "PCA8581",
                    "PCA8581C", 
                    "PCF8570",
                    "PCF8582C",	
                    "PCF85102C",
                    "PCF85103C",
                    "PCF8594C", 
                    "PCF8598C", 
                    "PCF85116"
                };
            //-
            string[] microchip = new string[] 
                {   "24C01", 
                    "24C02", 
                    "24C04",   
                    "24C08", 
                    "24C16", 
                    "24C32", 
                    "24C64", 
                    "24C128",
                    "24C256",    
                    "24C512", 
                    "24C1024"  
                };
            //-
            string[] atmel = new string[] 
                {   "AT24C01A",
                    "AT24C01B", 
                    "AT24C02",
                    "AT24C02B",
                    "AT24HC02B",
                    "AT34C02C",
                    "AT24C04",
                    "AT24C04B",
                    "AT24HC04B", 
                    "AT24C08A",
                    "AT24C08B", 
                    "AT24C16A",  
                    "AT24C16B",  
                    "AT24C32A",  
                    "AT24C32C",
                    "AT24C64A",
                    "AT24C64B",
                    "AT24C64C",
                    "AT24C128", 
                    "AT24C128B", 
                    "AT24C256",
                    "AT24C256B",  
                    "AT24C512B",
                    "AT24C1024B", 
                };
            //-
            string[] mchp = new string[] 
                {   "24AA00", 
                    "24LC00", 
                    "24C00", 
                    "24AA01",
                    "24LC01B",
                    "24AA014", 
                    "24LC014", 
                    "24C01C",
                    "24LC21A",
                    "24LCS21A",
                    "24AA02",
                    "24LC02B",
                    "24AA024",
                    "24LC024",
                    "24AA025",
                    "24LC025",
                    "24C02C", 
                    "24LC22A",
                    "24LCS22A",
                    "24AA04",
                    "24LC04B",
                    "24AA08", 
                    "24LC08B", 
                    "24AA16",
                    "24LC16B",
                    "24AA32A",
                    "24LC32A",
                    "24AA64", 
                    "24LC64", 
                    "24FC64",
                    "24AA65", 
                    "24LC65", 
                    "24C65", 
                    "24AA128", 
                    "24LC128", 
                    "24FC128",
                    "24AA256", 
                    "24LC256", 
                    "24FC256", 
                    "24AA512", 
                    "24LC512", 
                    "24FC512"   
                };
            //-
            string[] st = new string[] 
                {   "M24C01", 
                    "M24C02", 
                    "M24C04",   
                    "M24C08", 
                    "M24C16", 
                    "M24C32", 
                    "M24C64", 
                    "M24128",
                    "M24256",    
                    "M24512", 
                    "M24M01"  
                };
            // The device code is read-only except for Block Read, where it is typed in and then
            // parsed as hex by i2CDeviceAddressMethod.
            deviceCodeTextBox.ReadOnly = true;
            switch (manufactureComboBox.Text)
            {
                case "Atmel": EEPROMcomboBox.Items.AddRange(atmel); break;
                case "Microchip": EEPROMcomboBox.Items.AddRange(mchp); break;
                case "ST Micro": EEPROMcomboBox.Items.AddRange(st); break;
                // Generic shows the array named microchip, whose plain 24Cxx names ePROM_Decode
                // handles together with the Atmel parts.
                case "Generic": EEPROMcomboBox.Items.AddRange(microchip); break;
                case "NXP": EEPROMcomboBox.Items.AddRange(nxp); break;
                case "Block Read":
                    EEPROMcomboBox.Items.AddRange(generic);
                    deviceCodeTextBox.ReadOnly = false;
                    break;
                // Any other manufacturer text leaves the part list empty.
                default: EEPROMcomboBox.Items.Clear(); break;
            }
            // With no part chosen, device info is cleared, and pre-fill and the file menu items
            // stay off until a part is picked.
            clearEEPROMInfo();
            statusTextBox.Text = "No Device Selected";
            preFillbutton.Enabled = false;
            fileToolStripItems_Disabled();
        }
        //------------------------------------------------------------------
        // Run EEPROM Process //
        //------------------------------------------------------------------
        private void runButton_Click(object sender, EventArgs e)
        {
            // Starts a read. It clears marks and the eEpromDatStorSB builder, saves settings, and
            // locks every control that could change the part or address. Then it builds the
            // address strings and starts eEPROMReadTimer, whose ticks move the process on through
            // timerTickProcess.
            clearMarkedCells();
            eEpromDatStorSB.Remove(0, eEpromDatStorSB.Length);
            // Saving here keeps the settings used for this read even if the form later closes with
            // Cancel.
            saveSettingsMethod();
            preFillbutton.Enabled = false;
            fileToolStripItems_Disabled();
            //--
            verifyButton.Enabled = runButton.Enabled = programButton.Enabled = false;
            stopButton.Enabled = true;
            manufactureComboBox.Enabled =
            EEPROMcomboBox.Enabled =
            cS0_UpDown.Enabled =
            cS1_UpDown.Enabled =
            cS2_UpDown.Enabled = false;
            statusTextBox.Text = "Reading EEPROM";
            statusProgressBar.Value = 0;
            // The state is set to Read before the timer starts, so the first tick already sees it.
            EEPROMCurrentState = EEPROMstate.Read;
            // Address strings are built after the chip-select spinners are disabled, so they match
            // settings that cannot change during the read.
            i2CDeviceAddressMethod();
            eEPROMStopTimer = false;

            // The stop flag and the buffer row position are reset so each run starts at row 0.
            bufferRowWritePosition = 0;
            eEPROMReadTimer.Enabled = true;
            eEPROMReadTimer.Start();
        }
        //------------------------------------------------------------------
        // EEPROM Read Timer Tick (Timer) //
        //------------------------------------------------------------------
        private void eEPROMReadTimer_Tick(object sender, EventArgs e)
        {
            // Each tick of this Windows Forms timer runs on the UI thread, so timerTickProcess
            // works with the grid and controls without marshalling.
            timerTickProcess();
        }
    }
}
