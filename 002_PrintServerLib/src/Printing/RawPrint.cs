/*
 * Turns tagged receipt text into printer control bytes and sends it as a raw job to the default
 * Windows printer. RawPrintMain_OPOS rewrites tags found at the start of each line into byte
 * sequences. It wraps the text in fixed setup bytes and trailing feed bytes, then hands the string
 * to RawPrintMain once per copy. RawPrintMain opens the default printer, starts a RAW document and
 * writes the string's bytes in the system code page. Failures are not thrown to callers: both
 * paths return false and append a message with a step marker to the static StrErr, which
 * RawPrintMain_OPOS clears when it starts.
 */
using System;
using System.Runtime.InteropServices;
using System.IO.Ports;

namespace PrintServerLib.Printing
{
    /// <summary>
    /// Passed by ref to StartDocPrinter at level 1. The three wide-string fields are marshalled in
    /// declaration order, so that order must match the native structure. pOutputFile is left null
    /// here.
    /// </summary>
    public struct DOCINFO
    {
        [MarshalAs(UnmanagedType.LPWStr)]
        public string pDocName;

        [MarshalAs(UnmanagedType.LPWStr)]
        public string pOutputFile;

        [MarshalAs(UnmanagedType.LPWStr)]
        public string pDataType;
    }
    public class RawPrint
    {
        /// <summary>
        /// Default width in characters for the &lt;DL&gt; tag, used by the three-argument
        /// RawPrintMain_OPOS; at 48, a &lt;DL&gt; becomes 48 dashes. Because it is static, a change
        /// affects every later call.
        /// </summary>
        public static int PrinterWidth = 48;

        /// <summary>
        /// Shared error log. RawPrintMain only appends to it, while RawPrintMain_OPOS clears it
        /// first, so after an OPOS call it holds only that call's errors.
        /// </summary>
        public static string StrErr = "";

        /// <summary>
        /// Writes Data and a line terminator to the named port at 19200 baud, no parity, with DTR
        /// raised. The ASCII encoding turns every non-ASCII character into '?'.
        /// </summary>
        private static void SerialPrint(string Data, string Port)
        {
            SerialPort Serial = new SerialPort(Port);
            Serial.Close();

            Serial.BaudRate = 19200;
            Serial.Parity = Parity.None;
            Serial.DtrEnable = true;
            Serial.Encoding = System.Text.Encoding.ASCII;
            Serial.Open();
            Serial.WriteLine(Data);
            Serial.Close();
        }

        /// <summary>
        /// Sends the whole job once per copy and returns only the last copy's result, so an earlier
        /// false is overwritten. Copies of zero or less prints nothing and returns true.
        /// </summary>
        public static bool RawPrintMain(string Data, string DocumentName, int Copies)
        {
            bool Print = true;
            for (int i = 0; i < Copies; i++)
            {
                Print = RawPrintMain(Data, DocumentName);
            }
            return Print;
        }
        public static bool RawPrintMain(string Data, string DocumentName)
        {
            IntPtr hPrinter;
            hPrinter = new System.IntPtr();
            int pcWritten = 0;
            DOCINFO DocInfo = new DOCINFO();
            DocInfo.pDocName = DocumentName;
            // RAW has the spooler pass the bytes to the device unchanged, so the control codes
            // built by RawPrintMain_OPOS reach the printer.
            DocInfo.pDataType = "RAW";

            // Step marker copied into StrErr when an exception is caught, showing how far the job
            // got; "0.1" means the settings were read but opening failed.
            string Line = "0.0";
            try
            {
                // A new PrinterSettings names the system default printer, so the job always goes
                // there.
                System.Drawing.Printing.PrinterSettings PsSettings = new System.Drawing.Printing.PrinterSettings();
                Line = "0.1";
                // A printer that does not open, or a job that does not start, is an error like any
                // other below, so nothing is reported printed.
                if (PrintDirect.OpenPrinter(PsSettings.PrinterName, ref hPrinter, 0) == 0)
                    throw new Exception("OpenPrinter failed");
                Line = "0.2";
                if (PrintDirect.StartDocPrinter(hPrinter, 1, ref DocInfo) == 0)
                {
                    PrintDirect.ClosePrinter(hPrinter);
                    throw new Exception("StartDocPrinter failed");
                }
                Line = "0.3";
                PrintDirect.StartPagePrinter(hPrinter);
                Line = "0.4";
                // The text goes out in the system code page, the one it was built with, as the
                // bytes themselves: a marshalled string would end at the first NUL (ESC ! 0).
                byte[] bytes = System.Text.Encoding.Default.GetBytes(Data);
                PrintDirect.WritePrinter(hPrinter, bytes, bytes.Length, ref pcWritten);
                Line = "0.5";
            }
            catch (Exception eOpen)
            {
                // The error keeps this method's name and the step marker; the caller only sees
                // false.
                StrErr += Environment.NewLine + " func-RawPrintMain exeption==>" + eOpen.Message + ", LineErr==>" + Line;
                Console.WriteLine(eOpen.Message);
                return false;
            }
            // Remember to print. It will not go though if you don't do the next line.
            PrintDirect.EndPagePrinter(hPrinter);
            PrintDirect.EndDocPrinter(hPrinter);
            PrintDirect.ClosePrinter(hPrinter);
            return true;
        }

        //********************
        public static bool RawPrintMain_OPOS(string Data, string DocumentName, int Copies)
        {
            return RawPrintMain_OPOS(Data, DocumentName, Copies, 0, PrinterWidth);
        }

        /// <summary>
        /// CharSet 255 prepends a character-table command carrying that value, and any other value
        /// sends none. _PrinterWidth sets the length of &lt;DL&gt; lines.
        /// </summary>
        public static bool RawPrintMain_OPOS(string Data, string DocumentName, int Copies, int CharSet, int _PrinterWidth)
        {
            StrErr = "";
            // Step marker for the catch below; inside the loop the line index is appended, so
            // "7.3" means the fourth line.
            string Line = "0";
            try
            {
                // Each command is built as bytes and turned into a string of one char per byte so
                // it can be spliced in with Replace. All of these bytes are below 128, so ASCII
                // keeps them as they are.
                byte[] PrinterNormal = new byte[] { 27, 33, 0 };
                byte[] CharacterSet = new byte[] { 27, 116 };
                byte[] JustCenter = new byte[] { 27, 97, 1 };
                string StrJustCenter = System.Text.Encoding.ASCII.GetString(JustCenter);
                byte[] JustRIGHT = new byte[] { 27, 97, 2 };
                string StrJustRIGHT = System.Text.Encoding.ASCII.GetString(JustRIGHT);
                byte[] JustLeft = new byte[] { 27, 97, 0 };
                string StrJustLeft = System.Text.Encoding.ASCII.GetString(JustLeft);
                byte[] BoldOn = new byte[] { 27, 69, 1 };
                string StrBoldOn = System.Text.Encoding.ASCII.GetString(BoldOn);
                byte[] BoldOff = new byte[] { 27, 69, 0 };
                string StrBoldOff = System.Text.Encoding.ASCII.GetString(BoldOff);
                byte[] BoxBig = new byte[] { 29, 33, 0x12 };
                string StrBoxBig = System.Text.Encoding.ASCII.GetString(BoxBig);
                byte[] BoxNormal = new byte[] { 29, 33, 0 };
                string StrBoxNormal = System.Text.Encoding.ASCII.GetString(BoxNormal);
                byte[] HBigCharacter = new byte[] { 29, 33, 1 };
                string StrHBigCharacter = System.Text.Encoding.ASCII.GetString(HBigCharacter);
                byte[] HNormalCharacter = new byte[] { 29, 33, 0 };
                string StrHNormalCharacter = System.Text.Encoding.ASCII.GetString(HNormalCharacter);
                byte[] BigCharacter = new byte[] { 29, 33, 0 };
                string StrBigCharacter = System.Text.Encoding.ASCII.GetString(BigCharacter);
                byte[] NormalCharacter = new byte[] { 29, 33, 0 };
                string StrNormalCharacter = System.Text.Encoding.ASCII.GetString(NormalCharacter);
                byte[] HAlphaFont = new byte[] { 0x1b, 0x4d, 48 };
                string StrHAlphaFont = System.Text.Encoding.ASCII.GetString(HAlphaFont);
                byte[] CUP = new byte[] { 0x1d, 0x42, 1 };
                string StrCUP = System.Text.Encoding.ASCII.GetString(CUP);
                byte[] CDOWN = new byte[] { 0x1d, 0x42, 0 };
                string StrCDOWN = System.Text.Encoding.ASCII.GetString(CDOWN);
                byte[] UnderlineOn = new byte[] { 0x1b, 0x2d, 1 };
                string StrUnderlineOn = System.Text.Encoding.ASCII.GetString(UnderlineOn);
                byte[] UnderlineOff = new byte[] { 0x1b, 0x2d, 0 };
                string StrUnderlineOff = System.Text.Encoding.ASCII.GetString(UnderlineOff);
                Line = "1";
                byte[] BarCodeCode39 = new byte[] { 0x1D, 0x68, 60, 0x1D, 0x77, 2, 0x1D, 0x6B, 73 };
                string StrBarCodeCode39 = System.Text.Encoding.ASCII.GetString(BarCodeCode39);
                byte[] BarCodeEAN = new byte[] { 0x1D, 0x68, 80, 0x1D, 0x77, 3, 0x1D, 0x6B, 0x02 };
                string StrBarCodeEAN = System.Text.Encoding.ASCII.GetString(BarCodeEAN);
                byte[] BarcodeAscii = new byte[] { 16 };
                string StrBarcodeAscii = System.Text.Encoding.ASCII.GetString(BarcodeAscii);
                byte[] NewLine = new byte[] { 0x0A, 0x0A, 0x0A, 0x0A, 0x0A, 0x0A, 0x0A, 0x0A, 0x1b, 0x4a, 0x0A, 0x1b, 0x69 };
                string StrNewLine = System.Text.Encoding.ASCII.GetString(NewLine);              
                byte[] Line180 = new byte[] { 27, 123, 1 };
                string StrLine180 = System.Text.Encoding.ASCII.GetString(Line180);
                byte[] Line0 = new byte[] { 27, 123, 0 };
                string StrLine0 = System.Text.Encoding.ASCII.GetString(Line0);

                byte[] fixRTLPrint = new byte[] { 27, 255, 0x1d, 0x57, 0x90, 01, 27, 0x61, 1 };
                // Bytes above 127 go through the system code page, as the whole job does.
                string StrfixRTLPrint = System.Text.Encoding.Default.GetString(fixRTLPrint);
                // Replaced anywhere in the text and before the split, so it works mid-line and
                // never reaches the tag loop.
                Data = Data.Replace("<MISHKAL>", StrfixRTLPrint);

                Line = "2";
                string LineFeed = "\n";
                byte[] LF = new byte[] { 10 };
                string StrLF = System.Text.Encoding.Default.GetString(LF);
                Line = "3";
                // After the split on '\n', lines produced by <NL> keep a trailing '\r'. It is
                // printed and counts toward the barcode length byte.
                Data = Data.Replace("<NL>", "\r\n");
                Line = "4";

              string AfterFunctions = "";
                string[] lstData = Data.Split('\n');
                for (int i = 0; i < lstData.Length; i++)
                {
                    string Functions = "";
                    string StrFunctionsOff="";
                    Line = "5." + i;
                    // Only tags at the very start of a line are taken as commands; a "<" later in
                    // the line is printed as text, and so is a line that starts with "<" but
                    // holds no ">".
                    while (lstData[i].IndexOf("<") == 0 && lstData[i].Contains(">"))
                    {
                        // For "<B><C>Total" the first pass takes "<B>" and adds "</B>" to the off
                        // string, leaving "<C>Total"; the second pass takes "<C>". Functions ends
                        // as bold-on plus center, and the off string as bold-off alone, since
                        // closing alignment tags map to nothing.
                        string strF = lstData[i].Substring(0, lstData[i].IndexOf(">") + 1);
                        Functions += strF;
                        StrFunctionsOff += strF.Replace("<", "</");
                        Line="6."+i;
                        lstData[i] = lstData[i].Remove(0, strF.Length);
                        Line = "7." + i;
                        string DashedLineStr = "".PadRight(_PrinterWidth, '-');
                        // The replacements run over the whole accumulated strings on each pass,
                        // and tags already replaced are gone. An unknown tag such as <Z> is still
                        // removed from the text but stays literal, so "<Z>" prints before the line
                        // and "</Z>" after it.
                        Functions = Functions.Replace("<ROTATE>", StrLine180);
                        StrFunctionsOff = StrFunctionsOff.Replace("</ROTATE>", StrLine0);
                        Functions = Functions.Replace("<B>", StrBoldOn);
                        StrFunctionsOff = StrFunctionsOff.Replace("</B>", StrBoldOff);
                        Functions = Functions.Replace("<X>", StrBoxBig);
                        StrFunctionsOff = StrFunctionsOff.Replace("</X>", StrBoxNormal);
                        Functions = Functions.Replace("<H>", StrHBigCharacter);
                        StrFunctionsOff = StrFunctionsOff.Replace("</H>", StrHNormalCharacter);
                        Functions = Functions.Replace("<V>", StrCUP);
                        StrFunctionsOff = StrFunctionsOff.Replace("</V>", StrCDOWN);
                        Functions = Functions.Replace("<U>", StrUnderlineOn);
                        StrFunctionsOff = StrFunctionsOff.Replace("</U>", StrUnderlineOff);
                        // <R> emits the right-justify command twice.
                        Functions = Functions.Replace("<R>", StrJustRIGHT + StrJustRIGHT);
                        StrFunctionsOff = StrFunctionsOff.Replace("</R>", "");
                        Functions = Functions.Replace("<C>", StrJustCenter);
                        StrFunctionsOff = StrFunctionsOff.Replace("</C>", "");
                        Functions = Functions.Replace("<L>", StrJustLeft);
                        StrFunctionsOff = StrFunctionsOff.Replace("</L>", "");
                        Line = "8." + i;
                        Functions = Functions.Replace("<DL>", DashedLineStr);
                        StrFunctionsOff = StrFunctionsOff.Replace("</DL>", "");
                        Functions = Functions.Replace("<CUT>", StrNewLine);
                        StrFunctionsOff = StrFunctionsOff.Replace("</CUT>", "");              
                        // The tag is present only in the pass that added it, so the length byte is
                        // appended once. The byte is the remaining text length after the closing
                        // tag is dropped, plus 2: "<BARCODE>12345</BARCODE>" gives 5 + 2 = 7. The
                        // cast wraps, so a length of 254 gives 0.
                        if (Functions.Contains("<BARCODE>"))
                        {
                            Functions = Functions.Replace("<BARCODE>", StrBarCodeCode39);
                            StrFunctionsOff = StrFunctionsOff.Replace("</BARCODE>", StrBarcodeAscii);
                            lstData[i] = lstData[i].Replace("</BARCODE>", "");
                            Functions += System.Text.Encoding.Default.GetString(new byte[] { (byte)(lstData[i].Length+2), 123, 66 });
                        }
                        Line = "9." + i;
                        // Same as <BARCODE> but with no length byte; the remaining text follows
                        // the EAN command directly.
                        if (Functions.Contains("<EANBARCODE>"))
                        {
                            Functions = Functions.Replace("<EANBARCODE>", StrBarCodeEAN);
                            StrFunctionsOff = StrFunctionsOff.Replace("</EANBARCODE>", StrBarcodeAscii);
                            lstData[i] = lstData[i].Replace("</EANBARCODE>", "");
                        }
                        Line = "10." + i;
                    }
                    Line = "11." + i;

                    // The text left after the tags, with any '\n' removed, passes through
                    // PrintBuilder.bestRTL_Line before it is wrapped.
                    string StrDataFromJavascript = PrintBuilder.bestRTL_Line(lstData[i].Replace(LineFeed, ""), true);  
                    // Every line begins with the center command, so an untagged line prints
                    // centered and an <L> or <R> tag overrides it. The off string follows the
                    // text, so bold, underline and sizes reset at the end of each line.
                    AfterFunctions += StrJustCenter + Functions + StrDataFromJavascript + StrFunctionsOff + LineFeed;
                    Line = "12." + i;
                }

                byte[] NewLine1 = new byte[] { 0x0A, 0x0A, 0x0A, 0x0A, 0x0A, 0x1b, 0x4a, 0x0A, 0x1b, 0x69 };
                byte[] CharacterSetUTF = new byte[] { 27, 116, 0 };

                byte[] Lh = new byte[] { 27, 0x33, 60 };
                AfterFunctions = System.Text.Encoding.Default.GetString(Lh) + AfterFunctions;
                AfterFunctions += System.Text.Encoding.Default.GetString(NewLine1);
                Line = "13";
                if (CharSet == 255)
                {
                    CharacterSetUTF = new byte[] { 27, 116, 255 };
                    AfterFunctions = System.Text.Encoding.Default.GetString(CharacterSetUTF) + AfterFunctions;
                }
                Line = "14";
                // The prepends run in reverse of the sent order. The job starts with
                // PrinterNormal, then the 255 table command if asked for, then Lh, the lines and
                // NewLine1.
                AfterFunctions = System.Text.Encoding.Default.GetString(PrinterNormal) + AfterFunctions;
                // Drops one space before each line feed: "Total \n" becomes "Total\n", and a line
                // ending in two spaces keeps one.
                AfterFunctions = AfterFunctions.Replace(" \n", StrLF);
                Line = "15";
                // A false from RawPrintMain is returned as is, with its own message already in
                // StrErr.
                return RawPrintMain(AfterFunctions, DocumentName, Copies);
            }
            catch (Exception eOpen)
            {
                Console.WriteLine(eOpen.Message) ;
                // This appends to the StrErr cleared at the start, so it holds only this call's
                // failure.
                StrErr += Environment.NewLine+"error! exeption==>" + eOpen.Message + " #ErrLine==>" + Line;
                return false;
            }
        }
    }
}
