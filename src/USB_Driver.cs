/*
 * Wraps an FTDI USB device for a text command protocol. Open finds the first free matching unit,
 * opens it and configures it. The send methods frame each command as "$", the text and a carriage
 * return, then poll the receive queue until a reply ending in "!" arrives, and Close releases the
 * device. Each public method catches the ArgumentException thrown by its private worker, shows it
 * in a message box and returns -1 or an empty string. Several workers also set static stop flags
 * on Form1 and EEPROMRead when communication fails. All methods share one FTDI object, so Open
 * must succeed before any send or read.
 */
using System;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using FTD2XX_NET;

using System.Collections.Generic;


namespace I2C_Adapter_V1.x
{
    /// <summary>
    /// Each method returns a fixed string; the class holds no state.
    /// </summary>
    internal class simulationVectors
    {

        public string simTxWrite()
        {
            return "44";
        }

        public string simErrorByteCNT()
        {
            return "20";
        }
    }

    public class USBIO
    {
        /// <summary>
        /// Single device handle owned by this instance; every read, write and setting below goes
        /// through it, and it stays unopened until Open succeeds.
        /// </summary>
        private FTDI FtdiDevice = new FTDI();


        /* FTDI Status */
        private uint ftdiDeviceCount = 0;
        /// <summary>
        /// Holds the status of the latest FTDI call made in Open and the setting methods; the send
        /// and read workers test their call results inline instead.
        /// </summary>
        private FTDI.FT_STATUS ftStatus = FTDI.FT_STATUS.FT_OK;
        
        /// <summary>
        /// Static, so every USBIO instance shares it; each sendCMDWRes_VarBufferX call clears it
        /// and appends to it, so those calls must not overlap.
        /// </summary>
        public static volatile StringBuilder tempBuffer = new StringBuilder();
        public void Close()
        {
            FtdiDevice.Close();
        }
        /// <summary>
        /// Returns 0 after opening and configuring a matching unit, otherwise shows a message and
        /// returns -1. A failed count, zero devices, a failed list, a failed open, all matching
        /// units already holding a handle, and no matching unit each give -1.
        /// </summary>
        public int Open()
        {
            // Open first available device
            ftStatus = FtdiDevice.GetNumberOfDevices(ref ftdiDeviceCount);
            if (ftStatus != FTDI.FT_STATUS.FT_OK)
            {
                MessageBox.Show("USB Error!! (0012)");
                return (-1);
            }
            if (ftdiDeviceCount == 0)
            {
                MessageBox.Show("No USB Connection!");
                return (-1);
            }
            // Allocate storage for device info list
            FTDI.FT_DEVICE_INFO_NODE[] ftdiDeviceList = new FTDI.FT_DEVICE_INFO_NODE[ftdiDeviceCount];
            ftStatus = FtdiDevice.GetDeviceList(ftdiDeviceList);
            if (ftStatus != FTDI.FT_STATUS.FT_OK)
            {
                MessageBox.Show("USB Error!! (0013)");
                return (-1);
            }

            string desc;
            string serNum;
            // Records whether any matching unit was seen, so the final message can tell "all in
            // use" apart from "not connected".
            bool jifound = false;
            for (uint i = 0; i < ftdiDeviceCount; i++)
            {
                desc = ftdiDeviceList[i].Description;
                if (desc.Contains("JI-300") == true)
                {
                    jifound = true;
                    // A zero handle in the info node marks the unit as not yet opened; a unit with
                    // a handle is skipped and the scan goes on to the next entry.
                    if (ftdiDeviceList[i].ftHandle == IntPtr.Zero)
                    {
                        serNum = ftdiDeviceList[i].SerialNumber;
                        ftStatus = FtdiDevice.OpenBySerialNumber(serNum);
                        if (ftStatus != FTDI.FT_STATUS.FT_OK)
                        {
                            MessageBox.Show("USB Error!! (0014)");
                            return (-1);
                        }
                        // Configuration runs only on the success path, right after opening.
                        setFlowControl();
                        return 0;
                    }
                }            
            }
            if (jifound == true)
            {
                MessageBox.Show("Applciation could not open JI-300. All JI-300 units are in use!");
                return (-1);
            }                
            else            
            {
                MessageBox.Show("JI-300 unit not connected!");
                return (-1);
            }
        }
        /// <summary>
        /// Applies flow control with the given control value and Xon/Xoff characters and shows a
        /// message if that fails, then sets the latency timer to 8 ms.
        /// </summary>
        public void setFlowControl()
        {
            ftStatus = FtdiDevice.SetFlowControl(0x100, 0xff, 0xfe);
            if (ftStatus != FTDI.FT_STATUS.FT_OK)
            {
                MessageBox.Show("FTDI: Flow Control Setting Error");
            }
            ftStatus = FtdiDevice.SetLatency(8);
       
        }
        /// <summary>
        /// Sets the latency timer to 2 ms, replacing the 8 ms set by setFlowControl when called
        /// after it.
        /// </summary>
        public void setLatencyTimer()
        {
            ftStatus = FtdiDevice.SetLatency(2);
            if (ftStatus != FTDI.FT_STATUS.FT_OK)
            {
                MessageBox.Show("FTDI: Latency Timer Setting Error");
                return;
            }
        }
        
        //#################
        // Send/receive command
        //###############
        static simulationVectors sim = new simulationVectors();
        /// <summary>
        /// Returns 0 when the device acknowledged the command, or -1 after showing the error.
        /// </summary>
        public int sendCMD(string command)
        {
            try
            {
                sendCMDx(command);
                return 0;
            }
            catch (ArgumentException exception)
            {
                MessageBox.Show("Error: " + exception.Message + " Command: sendCMD()");
                return -1;
            }
        }
        /// <summary>
        /// Sends one command and waits for a reply ending in "!", whose text is discarded. For
        /// command "ABC" the bytes written are "$ABC\r".
        /// </summary>
        private void sendCMDx(string command)
        {
            command = "$" + command + "\r";
            byte[] bytes = Encoding.Default.GetBytes(command);
            uint bytesWritten = 0;

            if (FtdiDevice.Write(bytes, bytes.Length, ref bytesWritten) != FTDI.FT_STATUS.FT_OK)
            {
                Form1.stopFlg = true;
                Form1.upDateTimer_StopFlg = true;
                EEPROMRead.eEPROMStopTimer = true;
                throw new ArgumentException("No USB Comm! Check USB Connection. Error#(005)");
            }


            byte[] replyBytes = new byte[64];
            string reply = "";
            uint bytesAvailable = 0;
            uint bytesRead = 0;
            // Polls up to 25 times with 2 ms pauses, at least about 50 ms in all. Chunks
            // accumulate because a reply can arrive in pieces, e.g. "OK" then "!".
            for (int i = 0; i < 25; i++)
            {
                FtdiDevice.GetRxBytesAvailable(ref bytesAvailable);
                if (bytesAvailable != 0)
                {
                    FtdiDevice.Read(replyBytes, bytesAvailable, ref bytesRead);
                    reply = reply + Encoding.Default.GetString(replyBytes, 0, (int)bytesRead);
                    if (reply.Length > 0)
                    {
                        if (reply.EndsWith("!"))
                        {
                            return;
                        }
                    }
                }
                Thread.Sleep(2);
            }
            // Bytes arrived but never ended in "!", so only an invalid-response error is raised
            // and the stop flags stay unset.
            if (reply.Length > 0)
            {
                throw new ArgumentException("Invalid command Response! Error#(006)");
            }

            // Nothing arrived at all, so the same stop flags as a failed write are raised before
            // throwing.
            Form1.stopFlg = true;
            Form1.upDateTimer_StopFlg = true;
            EEPROMRead.eEPROMStopTimer = true;
            throw new ArgumentException("No USB Response! Check USB Connection. Error#(007)");
        }

        /// <summary>
        /// Returns the reply without its trailing "!", or an empty string after showing the error.
        /// A reply of just "!" also yields an empty string, so callers cannot tell it from a
        /// failure by value alone.
        /// </summary>
        public string sendCMDWRes(string command)
        {
            try
            {
                return sendCMDWResx(command);
            }
            catch (ArgumentException exception)
            {
                MessageBox.Show("Error: " + exception.Message + " Command: sendCMDWRes()");

                return "";
            }
        }
        private string sendCMDWResx(string command)
        {

            command = "$" + command + "\r";
            byte[] bytes = Encoding.Default.GetBytes(command);
            uint bytesWritten = 0;

            if (FtdiDevice.Write(bytes, bytes.Length, ref bytesWritten) != FTDI.FT_STATUS.FT_OK)
            {
                Form1.stopFlg = true;
                Form1.upDateTimer_StopFlg = true;
                EEPROMRead.eEPROMStopTimer = true;
                throw new ArgumentException("No USB Comm! Check USB Connection. Error#(008A)");
            }
            // A 260-byte buffer and 5 ms pauses allow a longer reply than sendCMDx: 25 polls take
            // at least about 125 ms.
            byte[] replyBytes = new byte[260];
            string reply = "";
            uint bytesAvailable = 0;
            uint bytesRead = 0;
            for (int i = 0; i < 25; i++)
            {
                FtdiDevice.GetRxBytesAvailable(ref bytesAvailable);
                if (bytesAvailable != 0)
                {
                    FtdiDevice.Read(replyBytes, bytesAvailable, ref bytesRead);

                    reply = reply + Encoding.Default.GetString(replyBytes, 0, (int)bytesRead);


                    if (reply.Length > 0)
                    {
                        if (reply.EndsWith("!"))
                        {
                            // TrimEnd strips every trailing "!", so "12!" and "12!!" both become
                            // "12".
                            return reply.TrimEnd('!');
                        }
                    }
                }
                Thread.Sleep(5);


            }
            // Unlike sendCMDx, a partial reply without "!" is not told apart from silence; both
            // raise the stop flags and error 010A.
            Form1.stopFlg = true;
            Form1.upDateTimer_StopFlg = true;
            EEPROMRead.eEPROMStopTimer = true;
            throw new ArgumentException("No USB Response! Check USB Connection. Error#(010A)");
        }


        /// <summary>
        /// Returns 0 once the bytes are written and -1 on a write failure. No reply is awaited, so
        /// any answer stays queued for a later getStreamUSBData or flushUSBBuffer.
        /// </summary>
        public int sendCMDNoCheck(string command)
        {
            try
            {
                sendCMDNoCheckX(command);
                return 0;
            }
            catch (ArgumentException exception)
            {
                MessageBox.Show("Error: " + exception.Message + " Command: sendCMDNoCheck()");
                return -1;
            }
        }
        /// <summary>
        /// A write failure here throws without touching the stop flags.
        /// </summary>
        private void sendCMDNoCheckX(string command)
        {
            command = "$" + command + "\r";
            byte[] bytes = Encoding.Default.GetBytes(command);
            uint bytesWritten = 0;

            if (FtdiDevice.Write(bytes, bytes.Length, ref bytesWritten) != FTDI.FT_STATUS.FT_OK)
            {
                throw new ArgumentException("No USB Comm! Check USB Connection. Error: sendCMDNoCheckX()");
            }

        }
        /// <summary>
        /// Returns the text queued right now, or an empty string when nothing is queued or an error
        /// was shown.
        /// </summary>
        public string getStreamUSBData()
        {
            try
            {
                return getStreamUSBDatax();
            }
            catch (ArgumentException exception)
            {
                MessageBox.Show("Error: " + exception.Message + " Command: getStreamUSBData()");

                return "";
            }
        }
        /// <summary>
        /// Reads once with no waiting and no terminator check, so a reply still in transit can be
        /// split across calls.
        /// </summary>
        private string getStreamUSBDatax()
        {
            byte[] bytes = new byte[100000];
            uint bytesAvailable = 0;
            uint bytesRead = 0;
            FtdiDevice.GetRxBytesAvailable(ref bytesAvailable);
            FtdiDevice.Read(bytes, bytesAvailable, ref bytesRead);
            return Encoding.Default.GetString(bytes, 0, (int)bytesRead);
        }
        public void flushUSBBuffer()
        {
            try
            {
                flushUSBBufferX();
            }
            catch (ArgumentException exception)
            {
                MessageBox.Show("Error: " + exception.Message + " Command: flushUSBBuffer()");
            }
        }
        /// <summary>
        /// Reads and discards queued bytes until the driver reports none left, so the next
        /// command's reply does not start with stale data.
        /// </summary>
        private void flushUSBBufferX()
        {
            byte[] bytes = new byte[8192];
            uint bytesAvailable = 0;
            uint bytesRead = 0;

            FtdiDevice.GetRxBytesAvailable(ref bytesAvailable);

            // The count is queried again inside each pass before reading, so the loop ends once a
            // query reports zero.
            while (bytesAvailable != 0)
            {
                if (FtdiDevice.GetRxBytesAvailable(ref bytesAvailable) != FTDI.FT_STATUS.FT_OK)
                {
                    throw new ArgumentException("No USB Comm! Check USB Connection. Error: flushUSBBufferX()");
                }
                FtdiDevice.Read(bytes, bytesAvailable, ref bytesRead);
            }
        }

        /// <summary>
        /// Returns the whole reply with its "!" kept, or an empty string after showing the error;
        /// buffDepth sets the size of the read buffer.
        /// </summary>
        public string sendCMDWRes_VarBuffer(string command, int buffDepth)
        {
            try
            {
                return sendCMDWRes_VarBufferX(command, buffDepth);
            }
            catch (ArgumentException exception)
            {
                MessageBox.Show("Error: " + exception.Message + " Command: sendCMDWRes_VarBufferX()");
                return "";
            }
        }
        private string sendCMDWRes_VarBufferX(string command, int buffDepth)
        {
            tempBuffer.Remove(0, tempBuffer.Length);    // Clear temp buffer for next command
            command = "$" + command + "\r";
            byte[] bytes = Encoding.Default.GetBytes(command);
            uint bytesWritten = 0;

            if (FtdiDevice.Write(bytes, bytes.Length, ref bytesWritten) != FTDI.FT_STATUS.FT_OK)
            {
                throw new ArgumentException("No USB Comm! Check USB Connection. Error#(008)");
            }
            byte[] replyBytes = new byte[buffDepth];
            string chunk = "";
            uint bytesAvailable = 0;
            uint bytesRead = 0;
            // Up to 75 polls with 20 ms pauses, at least about 1.5 s, give long replies more time
            // than the other send methods.
            for (int i = 0; i < 75; i++)
            {
                FtdiDevice.GetRxBytesAvailable(ref bytesAvailable);

                if (bytesAvailable != 0)
                {
                    FtdiDevice.Read(replyBytes, bytesAvailable, ref bytesRead);
                    chunk = Encoding.Default.GetString(replyBytes, 0, (int)bytesRead);

                    tempBuffer.Append(chunk);
                    if (chunk.Length > 0)
                    {
                        // Only the latest chunk is tested for "!", not the text gathered so far.
                        if (chunk.EndsWith("!"))
                        {
                            return tempBuffer.ToString();
                        }

                    }
                }
                Thread.Sleep(20);
            }
            // A timeout here leaves the Form1 and EEPROMRead stop flags unchanged, unlike sendCMDx
            // and sendCMDWResx.
            throw new ArgumentException("No USB Response! Check USB Connection. Error#(010)");
        }
    }
}
