using System;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using FTD2XX_NET;

using System.Collections.Generic;


namespace I2C_Adapter_V1.x
{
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
        private FTDI FtdiDevice = new FTDI();


        /* FTDI Status */
        private uint ftdiDeviceCount = 0;
        private FTDI.FT_STATUS ftStatus = FTDI.FT_STATUS.FT_OK;
        
        public static volatile StringBuilder tempBuffer = new StringBuilder();
        public void Close()
        {
            FtdiDevice.Close();
        }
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
            bool jifound = false;
            for (uint i = 0; i < ftdiDeviceCount; i++)
            {
                desc = ftdiDeviceList[i].Description;
                desc = desc.ToString();
                if (desc.Contains("JI-300") == true)
                {
                    jifound = true;
                    if (ftdiDeviceList[i].ftHandle == (IntPtr)0)
                    {
                        serNum = ftdiDeviceList[i].SerialNumber;
                        ftStatus = FtdiDevice.OpenBySerialNumber(serNum);
                        if (ftStatus != FTDI.FT_STATUS.FT_OK)
                        {
                            MessageBox.Show("USB Error!! (0014)");
                            return (-1);
                        }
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
        public void setFlowControl()
        {
            ftStatus = FtdiDevice.SetFlowControl(0x100, 0xff, 0xfe);
            if (ftStatus != FTDI.FT_STATUS.FT_OK)
            {
                MessageBox.Show("FTDI: Flow Control Setting Error");
            }
            ftStatus = FtdiDevice.SetLatency(8);
       
        }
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
        public int sendCMD(string str1)
        {
            try
            {
                sendCMDx(str1);
                return 0;
            }
            catch (ArgumentException exception)
            {
                MessageBox.Show("Error: " + exception.Message + " Command: sendCMD()");
                return -1;
            }
        }
        private void sendCMDx(string str1)
        {
            str1 = "$" + str1 + "\r";
            byte[] bytes = Encoding.Default.GetBytes(str1);
            uint num = 0;
            int length = bytes.Length;
            uint num1 = 0;

            num = Convert.ToUInt32(FtdiDevice.Write(bytes, length, ref num1));
            if (num != 0)
            {
                Form1.stopFlg = true;
                Form1.upDateTimer_StopFlg = true;
                EEPROMRead.eEPROMStopTimer = true;
                throw new ArgumentException("No USB Comm! Check USB Connection. Error#(005)");
            }


            byte[] bytes1 = new byte[64];
            string str2 = "";
            uint num2 = 0;
            uint num3 = 0;
            for (int i = 0; i < 25; i++)
            {
                FtdiDevice.GetRxBytesAvailable(ref num2);
                if (num2 != 0)
                {
                    FtdiDevice.Read(bytes1, num2, ref num3);
                    str2 = str2 + Encoding.Default.GetString(bytes1, 0, (int)num3);
                    if (str2.Length > 0)
                    {
                        if (str2.EndsWith("!"))
                        {
                            return;
                        }
                    }
                }
                Thread.Sleep(2);
            }
            if (str2.Length > 0)
            {
                throw new ArgumentException("Invalid command Response! Error#(006)");
            }

            Form1.stopFlg = true;
            Form1.upDateTimer_StopFlg = true;
            EEPROMRead.eEPROMStopTimer = true;
            throw new ArgumentException("No USB Response! Check USB Connection. Error#(007)");
        }

        public string sendCMDWRes(string str1)
        {
            try
            {
                return sendCMDWResx(str1);
            }
            catch (ArgumentException exception)
            {
                MessageBox.Show("Error: " + exception.Message + " Command: sendCMDWRes()");

                return "";
            }
        }
        private string sendCMDWResx(string str1)
        {

            str1 = "$" + str1 + "\r";
            byte[] bytes = Encoding.Default.GetBytes(str1);
            uint num = 0;
            int length = bytes.Length;
            uint num1 = 0;

            num = Convert.ToUInt32(FtdiDevice.Write(bytes, length, ref num1));
            if (num != 0)
            {
                Form1.stopFlg = true;
                Form1.upDateTimer_StopFlg = true;
                EEPROMRead.eEPROMStopTimer = true;
                throw new ArgumentException("No USB Comm! Check USB Connection. Error#(008A)");
            }
            byte[] bytes1 = new byte[260];
            string str2 = "";
            uint num2 = 0;
            uint num3 = 0;
            for (int i = 0; i < 25; i++)
            {
                FtdiDevice.GetRxBytesAvailable(ref num2);
                if (num2 != 0)
                {
                    FtdiDevice.Read(bytes1, num2, ref num3);

                    str2 = str2 + Encoding.Default.GetString(bytes1, 0, (int)num3);


                    if (str2.Length > 0)
                    {
                        if (str2.EndsWith("!"))
                        {
                            str2 = str2.TrimEnd('!');
                            return str2;
                        }
                    }
                }
                Thread.Sleep(5);


            }
            Form1.stopFlg = true;
            Form1.upDateTimer_StopFlg = true;
            EEPROMRead.eEPROMStopTimer = true;
            throw new ArgumentException("No USB Response! Check USB Connection. Error#(010A)");
        }


        public int sendCMDNoCheck(string str1)
        {
            try
            {
                sendCMDNoCheckX(str1);
                return 0;
            }
            catch (ArgumentException exception)
            {
                MessageBox.Show("Error: " + exception.Message + " Command: sendCMDNoCheck()");
                return -1;
            }
        }
        private void sendCMDNoCheckX(string str1)
        {
            str1 = "$" + str1 + "\r";
            byte[] bytes = Encoding.Default.GetBytes(str1);
            uint num = 0;
            int length = bytes.Length;
            uint num1 = 0;

            num = Convert.ToUInt32(FtdiDevice.Write(bytes, length, ref num1));
            if (num != 0)
            {
                throw new ArgumentException("No USB Comm! Check USB Connection. Error: sendCMDNoCheckX()");
            }

        }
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
        private string getStreamUSBDatax()
        {
            byte[] bytes = new byte[100000];
            string str2 = "";
            uint num2 = 0;
            uint num3 = 0;
            FtdiDevice.GetRxBytesAvailable(ref num2);
            FtdiDevice.Read(bytes, num2, ref num3);
            str2 = str2 + Encoding.Default.GetString(bytes, 0, (int)num3);

            return str2;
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
        private void flushUSBBufferX()
        {
            byte[] bytes = new byte[8192];
            string str2;
            uint num2 = 0;
            uint num3 = 0;

            FtdiDevice.GetRxBytesAvailable(ref num2);

            while (num2 != 0)
            {
                uint C = Convert.ToUInt32(FtdiDevice.GetRxBytesAvailable(ref num2));
                if (C != 0)
                {
                    throw new ArgumentException("No USB Comm! Check USB Connection. Error: flushUSBBufferX()");
                }
                FtdiDevice.Read(bytes, num2, ref num3);
                str2 = Encoding.Default.GetString(bytes, 0, (int)num3);
            }
        }

        public string sendCMDWRes_VarBuffer(string str1, int buffDepth)
        {
            try
            {
                return sendCMDWRes_VarBufferX(str1, buffDepth);
            }
            catch (ArgumentException exception)
            {
                MessageBox.Show("Error: " + exception.Message + " Command: sendCMDWRes_VarBufferX()");
                return "";
            }
        }
        private string sendCMDWRes_VarBufferX(string str1, int buffDepth)
        {
            tempBuffer.Remove(0, tempBuffer.Length);    // Clear temp buffer for next command
            str1 = "$" + str1 + "\r";
            byte[] bytes = Encoding.Default.GetBytes(str1);
            uint num = 0;
            int length = bytes.Length;
            uint num1 = 0;

            num = Convert.ToUInt32(FtdiDevice.Write(bytes, length, ref num1));
            if (num != 0)
            {
                throw new ArgumentException("No USB Comm! Check USB Connection. Error#(008)");
            }
            byte[] bytes1 = new byte[buffDepth];
            string str2 = "";
            uint num2 = 0;
            int totalBytes = 0;
            uint num3 = 0;
            for (int i = 0; i < 75; i++)
            {
                FtdiDevice.GetRxBytesAvailable(ref num2);
                totalBytes = totalBytes + (int)num2;

                if (num2 != 0)
                {
                    FtdiDevice.Read(bytes1, num2, ref num3);
                    str2 = Encoding.Default.GetString(bytes1, 0, (int)num3);

                    tempBuffer.Append(str2);
                    if (str2.Length > 0)
                    {
                        if (str2.EndsWith("!"))
                        {
                            str2 = tempBuffer.ToString();
                            return str2;
                        }

                    }
                }
                Thread.Sleep(20);
            }
            throw new ArgumentException("No USB Response! Check USB Connection. Error#(010)");
        }
    }
}
