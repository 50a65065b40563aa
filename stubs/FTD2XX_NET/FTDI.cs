/*
 * STAND-IN for FTDI's driver wrapper FTD2XX_NET.dll and for the JI-300 unit behind it.
 * It is not FTDI's code: it has only the members that src/USB_Driver.cs calls, reports one
 * JI-300 and answers the adapter's commands (../shared/JI-300.md), framed as "$" + command + "\r":
 *
 *   command          what the unit does on the I2C bus                        reply
 *   W aa dd dd ...   START, address byte aa (R/W bit 0), each data byte, STOP  "!" when the device acknowledged;
 *                                                                              "N!" when no device answered
 *   R aa nn          START, address byte aa (R/W bit 1), reads nn bytes        the bytes read as hex pairs, then "!";
 *                    (nn in hex, 01 to ff), STOP                               "N!" when no device answered
 *
 * The bus holds one serial EEPROM like a 24LC512: 64 KB, two address bytes, 128-byte pages, chip
 * selects tied low, so it answers address byte a0 (write) and a1 (read) and no other. A write's first
 * two data bytes set its address pointer and the bytes after them are stored from there, rolling over
 * at the end of the page; a read returns bytes from the pointer on, rolling over at the end of memory.
 * It starts erased (every byte ff) and keeps what was written for as long as the process runs.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace FTD2XX_NET
{
    public class FTDI
    {
        public enum FT_STATUS
        {
            FT_OK = 0,
            FT_DEVICE_NOT_FOUND,
            FT_DEVICE_NOT_OPENED
        }

        public class FT_DEVICE_INFO_NODE
        {
            public string Description;
            public string SerialNumber;
            public IntPtr ftHandle;
        }

        private const string unitSerialNumber = "JI300001";
        private const int memorySize = 0x10000;
        private const int pageSize = 128;
        private static readonly byte[] memory = erasedMemory();
        private static int addressPointer;

        private readonly Queue<byte> rxQueue = new Queue<byte>();
        private bool opened;

        private static byte[] erasedMemory()
        {
            byte[] bytes = new byte[memorySize];
            for (int i = 0; i < memorySize; i++)
                bytes[i] = 0xff;
            return bytes;
        }

        public FT_STATUS GetNumberOfDevices(ref uint devcount)
        {
            devcount = 1;
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS GetDeviceList(FT_DEVICE_INFO_NODE[] devicelist)
        {
            devicelist[0] = new FT_DEVICE_INFO_NODE();
            devicelist[0].Description = "JI-300 USB to I2C Adapter";
            devicelist[0].SerialNumber = unitSerialNumber;
            devicelist[0].ftHandle = IntPtr.Zero;
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS OpenBySerialNumber(string serialnumber)
        {
            if (serialnumber != unitSerialNumber)
                return FT_STATUS.FT_DEVICE_NOT_FOUND;
            opened = true;
            rxQueue.Clear();
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS SetFlowControl(ushort FlowControl, byte Xon, byte Xoff)
        {
            return opened ? FT_STATUS.FT_OK : FT_STATUS.FT_DEVICE_NOT_OPENED;
        }

        public FT_STATUS SetLatency(byte Latency)
        {
            return opened ? FT_STATUS.FT_OK : FT_STATUS.FT_DEVICE_NOT_OPENED;
        }

        public FT_STATUS Close()
        {
            opened = false;
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS Write(byte[] dataBuffer, int numBytesToWrite, ref uint numBytesWritten)
        {
            if (!opened)
                return FT_STATUS.FT_DEVICE_NOT_OPENED;
            string reply = busCommand(Encoding.ASCII.GetString(dataBuffer, 0, numBytesToWrite));
            foreach (char c in reply)
                rxQueue.Enqueue((byte)c);
            numBytesWritten = (uint)numBytesToWrite;
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS GetRxBytesAvailable(ref uint RxQueue)
        {
            if (!opened)
                return FT_STATUS.FT_DEVICE_NOT_OPENED;
            RxQueue = (uint)Math.Min(rxQueue.Count, 62);    // one USB packet carries 62 bytes at most
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS Read(byte[] dataBuffer, uint numBytesToRead, ref uint numBytesRead)
        {
            if (!opened)
                return FT_STATUS.FT_DEVICE_NOT_OPENED;
            numBytesRead = 0;
            while (numBytesRead < numBytesToRead && numBytesRead < dataBuffer.Length && rxQueue.Count > 0)
                dataBuffer[numBytesRead++] = rxQueue.Dequeue();
            return FT_STATUS.FT_OK;
        }

        // The unit: runs one framed command on the bus and gives its reply ("" for what it can't read)
        private static string busCommand(string frame)
        {
            if (frame.Length < 4 || frame[0] != '$' || !frame.EndsWith("\r"))
                return "";
            byte[] bytes = hexBytes(frame.Substring(2, frame.Length - 3));
            if (bytes == null || bytes.Length == 0)
                return "";

            switch (frame[1])
            {
                case 'W':
                    if (bytes[0] != 0xa0)
                        return "N!";
                    if (bytes.Length >= 3)
                    {
                        addressPointer = (bytes[1] << 8) | bytes[2];
                        for (int i = 3; i < bytes.Length; i++)
                        {
                            memory[addressPointer] = bytes[i];
                            addressPointer = (addressPointer & ~(pageSize - 1)) | ((addressPointer + 1) & (pageSize - 1));
                        }
                    }
                    return "!";
                case 'R':
                    if (bytes.Length != 2)
                        return "";
                    if (bytes[0] != 0xa1)
                        return "N!";
                    StringBuilder reply = new StringBuilder();
                    for (int i = 0; i < bytes[1]; i++)
                    {
                        reply.Append(memory[addressPointer].ToString("x2"));
                        addressPointer = (addressPointer + 1) % memorySize;
                    }
                    return reply.Append("!").ToString();
                default:
                    return "";
            }
        }

        private static byte[] hexBytes(string hex)
        {
            if (hex.Length % 2 != 0)
                return null;
            byte[] bytes = new byte[hex.Length / 2];
            try
            {
                for (int i = 0; i < bytes.Length; i++)
                    bytes[i] = Convert.ToByte(hex.Substring(i * 2, 2), 16);
            }
            catch (FormatException)
            {
                return null;
            }
            return bytes;
        }
    }
}
