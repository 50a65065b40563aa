using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.IO.Ports;
using FTD2XX_NET;


namespace I2C_Adapter_V1.x
{
    /// <summary>
    /// Turns lines of seven comma-separated fields into either fixed-width columns or a reduced
    /// comma list, with a header. The enable flags are fields written by each stringFormatter call
    /// and read by both the line formatters and the header.
    /// </summary>
    class MessageLoggingClass
    {
        /// <summary>
        /// Shared by both line formatters and cleared on entry to each, so one instance must not
        /// format two lines at the same time.
        /// </summary>
        private System.Text.StringBuilder formattedLine = new System.Text.StringBuilder();  // defines data formatted out to the log file

        // This is the CSV Column position & total width
        private const int RUNNUM_WIDTH = 6;    // column 2 // Run #  //  Total Width      : 6
        /// <summary>
        /// The header indents this title by one space, and it must still fit within this width.
        /// </summary>
        private const int TIMESTAMP_WIDTH = 12;  // column 3 // Timestamp //  Total Width   : 12
        private const int MESSAGENUM_WIDTH = 8;   // column 4 // Msg #    //  Total Width   : 8
        private const int ADDRESS_WIDTH = 8;   // column 5 // Addr     //  Total Width   : 8
        // { Binary string is always 50 characters }
        private const int HEXDATA_WIDTH = 50;   // column 6 // Data - Binary //  Total Width : 50
        private const int ASCIIDATA_WIDTH = 18;   // column 7 // Data - ASCII  // Total Width : 18
        private const int STATUS_WIDTH = 20;   // column 8 // Status //
        private const int COLUMN_SEPARATOR = 6;

        private bool RunNum_Enable;
        private bool TimeStamp_Enable;
        private bool MessNum_Enable;
        private bool Address_Enable;
        private bool HexData_Enable;
        private bool ASCIIData_Enable;
        private bool Status_Enable;
   
        /// <summary>
        /// Splits strInput on "\r\n" and formats each line. It returns true only if every line
        /// passes; then strOutFormatted is the header followed by all formatted lines.
        /// </summary>
        public bool stringFormatter(string strInput,
                                    bool columnData_Enable,
                                    bool RunNum_EnableI,
                                    bool TimeStamp_EnableI,
                                    bool MessNum_EnableI,
                                    bool Address_EnableI,
                                    bool HexData_EnableI,
                                    bool ASCIIData_EnableI,
                                    bool Status_EnableI,
                                    out string strOutFormatted)
        {
            bool functionStatus;

            strOutFormatted = ""; 

            RunNum_Enable = RunNum_EnableI;
            TimeStamp_Enable = TimeStamp_EnableI;
            MessNum_Enable = MessNum_EnableI;
            Address_Enable = Address_EnableI;
            HexData_Enable = HexData_EnableI;
            ASCIIData_Enable = ASCIIData_EnableI;
            Status_Enable = Status_EnableI;

            System.Text.StringBuilder strAll = new System.Text.StringBuilder();
            strAll.Clear();
            // option 1 : CSV logging     (280 bytes per line; data as binary text)
            // option 2 : Column Logging  (65  bytes per line; small & medium data packets) (doesn't include header row)
            //              Run #, Timestamp,    Msg #, Addr, Data - Binary                                         Status
            // bytes   : (    6) + (  1 + 11) + (  8) + (8) + (?? >= 20; 50 max)                               + (17)
            //        
            string[] strArray = System.Text.RegularExpressions.Regex.Split(strInput, "\r\n");
            string strFormatted;
            // run the sring formatter for each line
            if (columnData_Enable == true)
            {
                // format the text into columns
                foreach (string lineString in strArray)
                {
                    // An empty element, such as the one after a trailing "\r\n", returns true with
                    // empty text and adds nothing.
                    functionStatus = stringFormatter_ColumnText(lineString, out strFormatted);
                    strAll.Append(strFormatted);
                    // On failure strOutFormatted stays "", so every line already appended,
                    // including any error text in strFormatted, is dropped.
                    if (functionStatus == false) 
                    {
                        // if there was an error in formatter, stop formatting
                        return false;
                    }
                }
            }
            else 
            {
                // format the text into comma seprated
                foreach (string lineString in strArray)
                {
                    functionStatus = stringFormatter_CommaText(lineString, out strFormatted);
                    strAll.Append(strFormatted);
                    if (functionStatus == false)
                    {
                        // if there was an error in formatter, stop formatting
                        return false;
                    }
                }
            
            }

            
            // The header is built after the lines but placed first. It reads the same enable
            // fields set above, so those assignments must stay ahead of both the formatting and
            // this call.
            strOutFormatted = messageLogging_Header(columnData_Enable);  // add the header text
            strOutFormatted += strAll.ToString();           // add the incoming formatted message

            return true;
        }


        
        
        private bool stringFormatter_ColumnText(string line, out string formatString)
        {
            formattedLine.Clear();
            int lastIndex = 0;
            int currentIndex = 0;
            int totalStringLength = line.Length;
            string cellString = "";

            formatString = "";


            // check for an empty line //
            if (line.Length == 0)   // handle the empty line feed condition first   
            { return true; }     // don't process & go to the next line 



            // check for the right number of commas //    // count them using the split function
            int commaCount = (line.Split(',').Length - 1);
            // Six commas mean exactly seven cells, one per switch case below. Any other count
            // rejects the line with no error text.
            if (commaCount != 6)  // all of the Columns are not enabled (0-6 commas)
            { return false; }

            // check for starting comma //
            if (line[0] == ',')  // the message starts with a comma
            {
                // A leading comma is rejected here, so the first cell is never empty and the
                // search from index 1 below finds the first comma.
                formatString = "Error: Begin";
                return false;
            }

            // check for ending comma //
            if (line[totalStringLength - 1] == ',')
            {
                // A trailing comma is rejected here, so the seventh cell, taken after the last
                // comma, is never empty.
                formatString = "Error: End";
                return false;
            }

            // get each cell from the line input //
            lastIndex = 0;
            // i runs from 1 to 7, one pass per cell, matching switch cases 1 to 7.
            for (int i = 1; i < 8; i++)
            {
                cellString = "";
                // After the first pass lastIndex holds a comma position, and IndexOf starting
                // there returns that same comma. So currentIndex is the comma before cell i and
                // nextIndex is the comma after it, or -1 for the seventh cell.
                currentIndex = line.IndexOf(",", lastIndex);           // 1st comma index
                int nextIndex = line.IndexOf(",", currentIndex + 1);   // 2nd comma index

                // Cell #1 is at the front of the string
                if (i == 1)
                {
                    lastIndex = 0;
                    // line[0] is never a comma, so searching from 1 finds the same first comma as
                    // searching from 0.
                    nextIndex = line.IndexOf(",", lastIndex + 1);   // get the first inner comma index

                    cellString = line.Substring(0, nextIndex);  // take from the whole string
                }
                // there is no comma after the current one
                else if (currentIndex != -1 && nextIndex == -1)
                {
                    // this is the last cell string
                    cellString = line.Substring(currentIndex + 1);
                }
                // there are 2 or more commas left;
                else if (nextIndex - currentIndex == 1)  // an empty cell; two commas next to eachother
                {
                    cellString = "";
                }
                else // there is an outside comma and an inner comma
                {
                    cellString = line.Substring(currentIndex + 1, nextIndex - (currentIndex + 1));
                }

                // On the seventh pass nextIndex is -1, but the loop ends before it would be used.
                lastIndex = nextIndex;

                // evaluate the indexed sub-string
                switch (i)
                {
                    case 1:
                        // PadRight never truncates, so a cell longer than its width pushes every
                        // later column to the right. A disabled cell becomes "" and takes no
                        // width.
                        if (RunNum_Enable == true) { cellString = cellString.PadRight(RUNNUM_WIDTH, Convert.ToChar(" ")); }
                        else { cellString = ""; }
                        break;
                    case 2:
                        // The timestamp is cut down before padding. The reduced value still starts
                        // with a space.
                        if (TimeStamp_Enable == true) { cellString = timeStampFormatter(cellString); cellString = cellString.PadRight(TIMESTAMP_WIDTH, Convert.ToChar(" ")); }
                        else { cellString = ""; }
                        break;
                    case 3:
                        if (MessNum_Enable == true) { cellString = cellString.PadRight(MESSAGENUM_WIDTH, Convert.ToChar(" ")); }
                        else { cellString = ""; }
                        break;
                    case 4:
                        if (Address_Enable == true) { cellString = cellString.PadRight(ADDRESS_WIDTH, Convert.ToChar(" ")); }
                        else { cellString = ""; }
                        break;
                    case 5:
                        if (HexData_Enable == true) { cellString = cellString.PadRight(HEXDATA_WIDTH, Convert.ToChar(" ")); }
                        else { cellString = ""; }
                        break;
                    case 6:
                        if (ASCIIData_Enable == true) { cellString = cellString.PadRight(ASCIIDATA_WIDTH, Convert.ToChar(" ")); }
                        else { cellString = ""; }
                        break;
                    case 7:
                        if (Status_Enable == true) { cellString = cellString.PadRight(STATUS_WIDTH, Convert.ToChar(" ")); }
                        else { cellString = ""; }
                        break;
                    default:
                        // the switch menu didn't find a correct selection
                        formatString = "Error: Switch";
                        return false;
                }

                formattedLine.Append(cellString);
            }
            formatString += formattedLine.ToString();
            // append an enter operation
            formatString += "\r\n";

            return true;
        } // end of function

        /// <summary>
        /// Keeps the text from the first space up to the second space, including the leading space:
        /// "a b c" gives " b". A non-empty value needs at least two spaces, or the start or length
        /// passed to Substring goes negative. Empty input comes back unchanged.
        /// </summary>
        private string timeStampFormatter(string timeStamp) 
        {
            string strOut;
            int firstSpaceIndex = timeStamp.IndexOf(' ');
            int secondSpaceIndex = timeStamp.IndexOf(' ', firstSpaceIndex + 1);
            int subStrLength = secondSpaceIndex - firstSpaceIndex;

            if (timeStamp.Length > 0)
            {
                strOut = timeStamp.Substring(firstSpaceIndex, subStrLength);
            }
            else { strOut = timeStamp; }

            return strOut;
        }

        /// <summary>
        /// Same cell parsing and rejection rules as the column formatter, but it sets no error text
        /// on failure.
        /// </summary>
        private bool stringFormatter_CommaText(string line, out string formatString)
        {
            formattedLine.Clear();
            int lastIndex = 0;
            int currentIndex = 0;
            int totalStringLength = line.Length;
            string cellString = "";

            formatString = "";

            // check for an empty line //
            if (line.Length == 0)   // handle the empty line feed condition first   
            { return true; }     // don't process & go to the next line 



            // check for the right number of commas //    // count them using the split function
            int commaCount = (line.Split(',').Length - 1);
            if (commaCount != 6)  // all of the Columns are not enabled (0-6 commas)
            { return false; }

            // check for starting comma //
            if (line[0] == ',')  // the message starts with a comma
            { return false; }

            // check for ending comma //
            if (line[totalStringLength - 1] == ',')
            { return false; }

            // get each cell from the line input //
            lastIndex = 0;
            for (int i = 1; i < 8; i++)
            {
                cellString = "";
                currentIndex = line.IndexOf(",", lastIndex);           // 1st comma index
                int nextIndex = line.IndexOf(",", currentIndex + 1);   // 2nd comma index

                // Cell #1 is at the front of the string
                if (i == 1)
                {
                    lastIndex = 0;
                    nextIndex = line.IndexOf(",", lastIndex + 1);   // get the first inner comma index

                    cellString = line.Substring(0, nextIndex);  // take from the whole string
                }
                // there is no comma after the current one
                else if (currentIndex != -1 && nextIndex == -1)
                {
                    // this is the last cell string
                    cellString = line.Substring(currentIndex + 1);
                }
                // there are 2 or more commas left;
                else if (nextIndex - currentIndex == 1)  // an empty cell; two commas next to eachother
                {
                    cellString = "";
                }
                else // there is an outside comma and an inner comma
                {
                    cellString = line.Substring(currentIndex + 1, nextIndex - (currentIndex + 1));
                }

                lastIndex = nextIndex;


                // evaluate the indexed sub-string
                switch (i)
                {
                    case 1:
                        if (RunNum_Enable == true) { cellString += ","; }
                        else { cellString = ""; }
                        break;
                    case 2:
                        if (TimeStamp_Enable == true)
                        {   
                            // Same reduction as in column mode; only the enabled cells appear,
                            // each followed by a comma. Example: "1,a b c,3,4,5,6,7" with all
                            // enabled gives "1, b,3,4,5,6,7 ".
                            cellString = timeStampFormatter(cellString); cellString += ",";
                        }
                        else { cellString = ""; }
                        break;
                    case 3:
                        if (MessNum_Enable == true) { cellString += ","; }
                        else { cellString = ""; }
                        break;
                    case 4:
                        if (Address_Enable == true) { cellString += ","; }
                        else { cellString = ""; }
                        break;
                    case 5:
                        if (HexData_Enable == true) { cellString += ","; }
                        else { cellString = ""; }
                        break;
                    case 6:
                        if (ASCIIData_Enable == true) { cellString += ","; }
                        else { cellString = ""; }
                        break;
                    case 7:
                        // The last cell gets a space instead of a comma, so a full CSV line ends
                        // in a space. With Status disabled the line ends in the comma of the last
                        // enabled cell.
                        if (Status_Enable == true) { cellString += " "; }
                        else { cellString = ""; }
                        break;
                    default:
                        // the switch menu didn't find a correct selection
                        return false;
                }

                formattedLine.Append(cellString);
            }
            formatString = formattedLine.ToString();
            // append an enter operation
            formatString += "\r\n";

            return true;
        } // end of function
          // ************************************************************************ // 
        private string messageLogging_Header(bool columnData)
        {
            string all_header = "";
            string m0 = "";
            string m1 = "";
            string m_padding = "";
            int temp = 0;
            string tempString = "";
            DateTime now = DateTime.Now;

            all_header +="I2C Read Message Log file\r\n";
            all_header +="\r\n";
            // DateTime.Now is turned to text in the current culture's format.
            all_header +=" Date: " + now + "\r\n";
            all_header +="___________________________________________________________\r\n";

            //subject row
            if (RunNum_Enable == true)
            {
                m1 = "Run #";
                if (columnData == true)
                {
                    temp = 0;
                    // The underline matches the title length, so both rows get the same indent and
                    // the same padded width.
                    tempString = new string('_',m1.Length);
                    tempString = tempString.PadLeft(temp + tempString.Length, Convert.ToChar(" "));
                    m_padding += tempString.PadRight(RUNNUM_WIDTH, Convert.ToChar(" "));
                    m1 = m1.PadLeft(temp + m1.Length, Convert.ToChar(" "));
                    m0 += m1.PadRight(RUNNUM_WIDTH, Convert.ToChar(" "));
                }
                else { m0 = m0 + m1 + ", "; }
            }
            if (TimeStamp_Enable == true) 
            {
                m1 = "Timestamp";
                if (columnData == true)
                {
                    // The Timestamp title is indented one space, as the reduced timestamp values
                    // are.
                    temp = -1 + 2;
                    tempString = new string('_', m1.Length);
                    tempString = tempString.PadLeft(temp + tempString.Length, Convert.ToChar(" "));
                    m_padding += tempString.PadRight(TIMESTAMP_WIDTH, Convert.ToChar(" "));
                    m1 = m1.PadLeft(temp + m1.Length, Convert.ToChar(" "));
                    m0 += m1.PadRight(TIMESTAMP_WIDTH, Convert.ToChar(" "));
                }
                else { m0 = m0 + m1 + ", "; }
            }
            if (MessNum_Enable == true) 
            {
                m1 = "Msg #";
                if (columnData == true)
                {
                    temp = 0;
                    tempString = new string('_', m1.Length);
                    tempString = tempString.PadLeft(temp + tempString.Length, Convert.ToChar(" "));
                    m_padding += tempString.PadRight(MESSAGENUM_WIDTH, Convert.ToChar(" "));
                    m1 = m1.PadLeft(temp + m1.Length, Convert.ToChar(" "));
                    m0 += m1.PadRight(MESSAGENUM_WIDTH, Convert.ToChar(" "));
                }
                else { m0 = m0 + m1 + ", "; }
            }
            if (Address_Enable == true) 
            {
                m1 = "Addr";
                if (columnData == true)
                {
                    temp = 0;
                    tempString = new string('_', m1.Length);
                    tempString = tempString.PadLeft(temp + tempString.Length, Convert.ToChar(" "));
                    m_padding += tempString.PadRight(ADDRESS_WIDTH, Convert.ToChar(" "));
                    m1 = m1.PadLeft(temp + m1.Length, Convert.ToChar(" "));
                    m0 += m1.PadRight(ADDRESS_WIDTH, Convert.ToChar(" "));
                }
                else { m0 = m0 + m1 + ", "; }
            }
            if (HexData_Enable == true)
            {
                m1 = "Data - Binary";
                if (columnData == true)
                {
                    // The underline is the title length plus TIMESTAMP_WIDTH, 13 + 12 = 25
                    // underscores, indented 11 to 36 and padded to 50. The title is indented 17 to
                    // 30 and padded to 50, so both rows stay HEXDATA_WIDTH wide like the data
                    // cells.
                    temp = -15 + 26;
                    tempString = new string('_', m1.Length + TIMESTAMP_WIDTH);
                    tempString = tempString.PadLeft(temp + tempString.Length, Convert.ToChar(" "));
                    m_padding += tempString.PadRight(HEXDATA_WIDTH, Convert.ToChar(" "));
                    temp = -15 + 32;
                    m1 = m1.PadLeft(temp + m1.Length, Convert.ToChar(" "));
                    m0 += m1.PadRight(HEXDATA_WIDTH, Convert.ToChar(" "));
                }
                else { m0 = m0 + m1 + ", "; }
            }
            if (ASCIIData_Enable == true) 
            {
                m1 = "Data - ASCII";
                if (columnData == true)
                {
                    temp = 0;
                    tempString = new string('_', m1.Length);
                    tempString = tempString.PadLeft(temp + tempString.Length, Convert.ToChar(" "));
                    m_padding += tempString.PadRight(ASCIIDATA_WIDTH, Convert.ToChar(" "));
                    m1 = m1.PadLeft(temp + m1.Length, Convert.ToChar(" "));
                    m0 += m1.PadRight(ASCIIDATA_WIDTH, Convert.ToChar(" "));
                }
                else { m0 = m0 + m1 + ", "; }
            }
            if (Status_Enable == true) 
            {
                m1 = "Status";
                if (columnData == true)
                {
                    temp = 0;
                    tempString = new string('_', m1.Length);
                    tempString = tempString.PadLeft(temp + tempString.Length, Convert.ToChar(" "));
                    m_padding += tempString.PadRight(STATUS_WIDTH, Convert.ToChar(" "));
                    m1 = m1.PadLeft(temp + m1.Length, Convert.ToChar(" "));
                    m0 += m1.PadRight(STATUS_WIDTH, Convert.ToChar(" "));
                }
                else { m0 = m0 + m1 + " "; }
            }


            all_header += "\r\n";    // print an empty row
            all_header = all_header + m0 + "\r\n";

            // Only column mode gets the underscore row; CSV mode has titles alone.
            if (columnData == true)
            { all_header = all_header +"" + m_padding + "\r\n"; }

            all_header = all_header + "\r\n";

            return all_header;  
        }// end of function

        private bool stringFormatter_FullComma_NotUsed(string strInput) 
        {
            string[] strArray = System.Text.RegularExpressions.Regex.Split(strInput, "\r\n");
            string singleLine = strArray[0];
            return false;
        }

        private bool stringFormatter_CommaText_Short_NotUsed(string line, out bool shortString ,out string dataBinary, out string dataASCII) 
        {
            formattedLine.Clear();
            int lastIndex = 0;
            int currentIndex = 0;
            int totalStringLength = line.Length;
            string cellString = "";
            
            dataBinary = "";
            dataASCII = "";

            shortString = false;
            
            // check for an empty line //
            if (line.Length == 0)   // handle the empty line feed condition first   
            { return true; }     // don't process & go to the next line 

            // check for the right number of commas //    // count them using the split function
            int commaCount = (line.Split(',').Length - 1);
            if (commaCount != 6)  // all of the Columns are not enabled (0-6 commas)
            { return false; }

            // check for starting comma //
            if (line[0] == ',')  // the message starts with a comma
            { return false; }

            // check for ending comma //
            if (line[totalStringLength - 1] == ',')
            { return false; }

            // get each cell from the line input //
            lastIndex = 0;
            for (int i = 1; i < 7; i++)
            {
                cellString = "";
                currentIndex = line.IndexOf(",", lastIndex);           // 1st comma index
                int nextIndex = line.IndexOf(",", currentIndex + 1);   // 2nd comma index

                // Cell #1 is at the front of the string
                if (i == 1)
                {
                    lastIndex = 0;
                    nextIndex = line.IndexOf(",", lastIndex + 1);   // get the first inner comma index

                    cellString = line.Substring(0, nextIndex);  // take from the whole string

                    
                    if (cellString != "" || cellString != " ") 
                    {
                        shortString = false;
                        return true;                     // go to the next thing
                    }
                } 

                else if (i == 5) 
                {
                    dataBinary = line.Substring(currentIndex + 1, nextIndex - (currentIndex + 1));
                }

                else if (i == 6)  // string end
                {
                    dataASCII = line.Substring(currentIndex + 1, nextIndex - (currentIndex + 1));
                    shortString = true;
                    return true;
                }

            }

            return false;
        } // end of function

    }
}
