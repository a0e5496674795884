/*
 * Drives one OPOS receipt printer. The constructor and initPrinter overloads open, claim and
 * enable the shared static device; Print splits a job on <CUT> tags and hands each piece to
 * PrintT; PrintT chooses barcode, long-text or plain-text output and formats text through
 * setOposFX. setOposFX turns line-leading tags into OPOS escape sequences and aligns each line
 * with AlignRight, AlignCenter and PrintBuilder.bestRTL_Line. The static fields station, SetFX and
 * retries carry state between these calls: station is set only in initPrinter, and SetFX is set by
 * PrintT before any text is formatted. Most exceptions are swallowed, so a failure usually shows
 * only as nothing printed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using POS.Devices;

namespace PrintServerLib.Printing
{
    /// <summary>
    /// Wraps one OPOS receipt printer. Printer is static and shared by every instance, and each
    /// constructor closes the device it holds and replaces it.
    /// </summary>
    public class OPOS
    {
        /// <summary>
        /// The device every method here works on. The Printer parameters of the overloads below
        /// shadow this field, but each caller in this class passes this same object.
        /// </summary>
        public static OPOSPOSPrinterClass Printer;

        /// <summary>
        /// Used only by the overloads that take no LDN. Print and PrintT pass on the LDN given to
        /// them instead.
        /// </summary>
        private string PrimaryPrinterOPOS_LDN;

        /// <summary>
        /// Builds a new device object, then opens, claims and enables it with the given logical
        /// device name. A failure leaves the device unclaimed without raising an exception, and
        /// Print detects that later through DeviceEnabled and Claimed.
        /// </summary>
        public OPOS(string _PrimaryPrinterOPOS_LDN)
        {
            PrimaryPrinterOPOS_LDN = _PrimaryPrinterOPOS_LDN;

            if (Printer != null)
                Printer.Close();
            Printer = new OPOSPOSPrinterClass();
            // open and initiolaize the printer			
            initPrinter();
        }

        public void initPrinter()
        {
            initPrinter(Printer, PrimaryPrinterOPOS_LDN);
        }

        public void initPrinter(OPOSPOSPrinterClass Printer, string LDN)
        {
            initPrinter(Printer, LDN, true);
        }

        public void initPrinter(bool DoRelease)
        {
            initPrinter(Printer, PrimaryPrinterOPOS_LDN, DoRelease);
        }

        /// <summary>
        /// Sets the receipt station, then opens, claims and enables the device, stopping at the
        /// first step whose ResultCode is not success. It returns at once when the device is
        /// already claimed and enabled.
        /// </summary>
        public void initPrinter(OPOSPOSPrinterClass Printer, string LDN, bool DoRelease)
        {
            try
            {
                station = 2; // Receipt printer stayion
                // printer is already claimed and enabled
                if (Printer.Claimed && Printer.DeviceEnabled)
                    return;
                // open the printer
                Printer.Open(LDN);
                // Open counts as done on success or when State reads 2. Otherwise nothing further
                // is tried and the device stays closed.
                if (Printer.ResultCode == OPOS_SUCCESS || Printer.State == 2)
                {
                    // aquire the printer ownership , by setting Claim=true  "Exclusive access is requested to the device by setting Claim to true"
                    Printer.ClaimDevice(1000);
                    // rech the requested resolution, set device enabled
                    if (Printer.ResultCode == OPOS_SUCCESS)
                    {
                        // Enabling is the last step. Its ResultCode is checked, but the method
                        // ends either way, so callers read DeviceEnabled to learn the outcome.
                        Printer.DeviceEnabled = true;
                        if (Printer.ResultCode != OPOS_SUCCESS)
                        {
                            return;
                        }

                    }
                    else
                    {
                        return;
                    }
                }
                else
                {
                    return;
                }
            }
            catch (Exception)
            {
            }
            finally
            {
            }

        }

        /// <summary>
        /// Reprints of a failed piece in a row, at most MAX_RETRIES; cleared when a print ends.
        /// </summary>
        public static int retries = 0;
        const int MAX_RETRIES = 3;

        /// <summary>
        /// Makes sure the device is claimed and enabled, then prints each &lt;CUT&gt;-separated
        /// piece through PrintT. The finally block runs even after an early return, so retries is
        /// reset at the end of every call.
        /// </summary>
        public void Print(string str, bool _SetFX, string LDN, int PrinterWidth, int CharSet)
        {
            try
            {
                // printer onjct to work with
                if (!Printer.DeviceEnabled || !Printer.Claimed)
                {
                    // printer not initiolized yet
                    if (Printer.DeviceName == "[Error]")
                        initPrinter(Printer, LDN, false);
                    else
                    {
                        // printer has been seizied by others
                        Printer.ClaimDevice(500);
                        // Neither step's result is checked here; the DeviceEnabled test below
                        // decides.
                        Printer.DeviceEnabled = true;
                    }
                }
                // If the device is still disabled, another initPrinter attempt is made only when
                // OPOSError returns true. In every other case the job is dropped without printing.
                if (!Printer.DeviceEnabled) // printer is still not claimed
                    if (OPOSError(Printer))
                    {
                        initPrinter(Printer, LDN, false);
                        // printer is still not claimed, report and drop request
                        if (!Printer.DeviceEnabled)
                            return;
                    }
                    else
                        return;
                string[] printSplitStr;
                // RemoveEmptyEntries drops empty pieces. For "A<CUT><CUT>B<CUT>" PrintT runs only
                // twice, for "A" and "B".
                printSplitStr = str.Split(new string[] { "<CUT>" }, StringSplitOptions.RemoveEmptyEntries);
                for (int i = 0; i < printSplitStr.Length; i++)
                {
                    string prStr = printSplitStr[i];
                    PrintT(prStr, _SetFX, Printer, LDN, PrinterWidth, CharSet);
                }

            }
            catch
            {

            }
            finally
            {
                retries = 0;
                CheckRelease(Printer, "Primary");
            }
        }

        /// <summary>
        /// Prints one piece. Text between &lt;BARCODE&gt; tags prints as Code128, and text between
        /// &lt;EANBARCODE&gt; tags prints as EAN13. Other text goes through setOposFX and is sent
        /// in chunks when it is longer than CUT_TEXT_ABOVE_LINES lines. Afterwards, a failing
        /// ResultCode leads to reclaiming the device and printing again through Print, bounded by
        /// retries.
        /// </summary>
        private void PrintT(string str, bool _SetFX, OPOSPOSPrinterClass Printer, string LDN, int PrinterWidth, int CharSet)
        {
            try
            {
                // setOposFX reads this static flag, so it must be set before any text below is
                // formatted. The value stays in place for later calls.
                SetFX = _SetFX;
                bool noCut = false;
                // The literal text chr(10) becomes a real line feed, so the '\n' splits below see
                // it.
                str = str.Replace("chr(10)", char.ConvertFromUtf32(10));
                // replace backticks with spaces
                str = str.Replace("`", " ");

                // The tag is removed from the text and only this flag is kept. Rotation is then
                // requested before each text segment is printed.
                bool rotate = str.Contains("<ROTATE>");
                if (rotate)
                    str = str.Replace("<ROTATE>", "");

                if (str.Contains("<ROTATE>"))
                {
                    Printer.RotatePrint(station, ROTATE_MODE);
                    str = str.Replace("<ROTATE>", "");
                }
                // send characterSet if not 0 ( don't use remote parameter)
                if (CharSet != 0)
                    Printer.CharacterSet = CharSet;

                string[] SplitStr;
                // Code128 settings apply unless the piece holds <EANBARCODE> tags, which switch
                // the type and replace the readable-text position, height and module values.
                int BarcodeType = BARCODE_CODE128;
                int hriPos = -2;
                int hriFont = -13;
                int height = 50;
                int module = 5;
                // StringSplitOptions.None keeps empty entries, so even indexes are always text and
                // odd indexes are barcode data. For "A<BARCODE>123</BARCODE>B" the parts are "A",
                // "123" and "B": at i=0, A prints and then barcode 123; at i=2, B prints as the
                // last segment.
                SplitStr = str.Split(new string[] { "<BARCODE>", "</BARCODE>" }, StringSplitOptions.None);
                // Only one tag kind is parsed per piece. Once <BARCODE> is found, any <EANBARCODE>
                // tags stay in the text.
                if (SplitStr.Length > 1)
                    BarcodeType = BARCODE_CODE128;
                else
                {
                    SplitStr = str.Split(new string[] { "<EANBARCODE>", "</EANBARCODE>" }, StringSplitOptions.None);
                    if (SplitStr.Length > 1)
                    {
                        BarcodeType = BARCODE_EAN13;
                        hriPos = -3;
                        hriFont = -13;
                        height = 80;
                        module = 300;
                    }
                }

                if (SplitStr.Length > 1)
                {
                    for (int i = 0; i < SplitStr.Length; i += 2)
                    {
                        if (rotate)
                        {
                            Printer.RotatePrint(station, ROTATE_MODE);
                            Printer.RotateSpecial = ROTATE_MODE;
                        }
                        if (i + 1 < SplitStr.Length)
                        {
                            // noCut is true, so no paper cut falls between this text and the
                            // barcode that follows it.
                            Printer.PrintNormal(station, setOposFX(SplitStr[i], true, PrinterWidth));
                            var barcodStr = SplitStr[i + 1];
                            Printer.PrintBarCode(station, barcodStr, BarcodeType, height,
                                                              module,
                                                              hriPos, hriFont);
                        }
                        else
                        {
                            // The final text segment has noCut false, so with SetFX on it ends
                            // with a cut.
                            Printer.PrintNormal(station, setOposFX(SplitStr[i], noCut, PrinterWidth));
                        }
                    }
                }
                else
                {
                    if (rotate)
                    {
                        Printer.RotatePrint(station, ROTATE_MODE);
                        Printer.RotateSpecial = ROTATE_MODE;
                    }

                    var lines = str.Split('\n');
                    if (lines.Length > CUT_TEXT_ABOVE_LINES)
                    {
                        StringBuilder newString = new StringBuilder();
                        for (int i = 0; i < lines.Length; i++)
                        {
                            newString.AppendLine(lines[i]);
                            if (i > 0 && i % CUT_TEXT_ABOVE_LINES == 0)
                            {
                                var formatedStr = setOposFX(newString.ToString(), noCut, PrinterWidth);
                                Printer.PrintImmediate(station, formatedStr);
                                newString.Length = 0;
                            }
                        }

                        if (newString.Length > 0)
                        {
                            var formatedStr = setOposFX(newString.ToString(), noCut, PrinterWidth);
                            Printer.PrintImmediate(station, formatedStr);
                            newString.Length = 0;
                        }

                    }
                    else
                    {
                        // Text at or below the line limit goes out as a single PrintNormal call.
                        var formatedStr = setOposFX(str, noCut, PrinterWidth);
                        Printer.PrintNormal(station, formatedStr);
                    }

                }

                // check for printer error
                if (Printer.ResultCode != OPOS_SUCCESS)
                {
                    // Releases and reclaims the device, then prints the whole piece again from the
                    // start through Print, up to MAX_RETRIES times.
                    if (Printer.ResultCode == OPOS_E_NOTCLAIMED
                        || Printer.ResultCode == OPOS_E_ILLEGAL)
                    {
                        // printer has been seized by someone else. try to reinitialize

                        try
                        {
                            // A failed release is ignored, so the claim is still attempted.
                            Printer.ReleaseDevice();
                        }
                        catch
                        { }
                        Printer.ClaimDevice(500);
                        if (retries++ < MAX_RETRIES)
                            Print(str, _SetFX, LDN, PrinterWidth, CharSet);
                    }
                    // if it's not permanent problem, try to handle temporary error
                    bool retry = OPOSError(Printer);
                    // Printing again through Print happens only when OPOSError returns true and
                    // retries has not reached MAX_RETRIES.
                    if (retry && retries++ < MAX_RETRIES)
                        Print(str, _SetFX, LDN, PrinterWidth, CharSet);
                    else
                        return;
                }

            }
            catch
            {

            }
        }


        /// <summary>
        /// Line count above which PrintT sends plain text in chunks.
        /// </summary>
        static readonly int CUT_TEXT_ABOVE_LINES = 300;
        /// <summary>
        /// Set by PrintT for each piece. When false, setOposFX returns text unchanged.
        /// </summary>
        static bool SetFX = false;

        /// <summary>
        /// Values compared against ResultCode. ROTATE_MODE and the barcode types are passed
        /// directly to RotatePrint, RotateSpecial and PrintBarCode.
        /// </summary>
        const int OPOS_SUCCESS = 0;
        const int OPOS_E_NOTCLAIMED = 103;
        const int OPOS_E_ILLEGAL = 106;
        const int ROTATE_MODE = 259;
        const int BARCODE_EAN13 = 104;
        const int BARCODE_CODE128 = 110;

        /// <summary>
        /// Turns tagged text into OPOS escape sequences line by line. A line's leading tags select
        /// its style, and &lt;R&gt; or &lt;L&gt; select right or left alignment, with center as the
        /// default. Each line ends with a return to normal print and a line feed, so no style
        /// carries into the next line. Unless noCut is set, a feed-and-cut sequence ends the
        /// result.
        /// </summary>
        private static string setOposFX(string str, bool noCut, int PrinterWidth)
        {
            if (!SetFX)
                return str;
            else
            {
                try
                {
                    string retStr = "";
                    // <NL> becomes a line break before the split below, so the text after it
                    // starts a new line with its own tags.
                    str = str.Replace("<NL>", "\r\n");
                    string lf = char.ConvertFromUtf32(10);
                    string esc = char.ConvertFromUtf32(27);
                    // <DL> expands to a full-width dash line; for example, 42 dashes when
                    // PrinterWidth is 42.
                    string DashedLineStr = "".PadRight(PrinterWidth, '-');
                    // bold
                    string BoldStr = esc + "|bC";// "\x1B|bC";
                    // double width and height
                    string bigStr = esc + "|4C";//"\x1B|4C";
                    // double height
                    string Larger3 = esc + "|3C";//"\x1B|3C";
                    // double width
                    string Larger2 = esc + "|2C";//"\x1B|2C";
                    // reverse video
                    string Invert = esc + "|rvC";//"\x1B|rvC";
                    // replaced by thick underline and bold
                    Invert = esc + "|2uC" + esc + "|bC";//"\x1B|2uC\x1B|bC"
                    // thick underline
                    string underline = esc + "|2uC";//"\x1B|2uC";
                    // feed and paper cut
                    string cut = esc + "|4fP";//"\x1B|4fP";
                    // The leading newline puts the cut after the current line's text.
                    cut = "\n" + cut;
                    string GapReset = esc + "|1B";//"\x1B|1B";
                    // split to lines by (\n)
                    string[] tmpLines = str.Replace("\r", "").Split(new char[] { '\n' });
                    for (int i = 0; i < tmpLines.Length; i++)
                    {
                        //============= format line according to tags =================
                        string FormatStr = "";
                        string normalString = esc + "|N"; // normal print
                        //---------- add preffix FX formating -----------------
                        while (tmpLines[i].Contains("<") && tmpLines[i].Contains(">"))
                        {
                            //--- move the leading tag from the line to the format string ---
                            string stag = tmpLines[i].Substring(0, tmpLines[i].IndexOf(">") + 1);
                            // Everything from the start of the line through the first '>' moves
                            // into FormatStr, and known tags are swapped for escape sequences
                            // after each move. <R> and <L> are left as text for the alignment test
                            // below. The loop ends once the line no longer contains both '<' and
                            // '>'.
                            FormatStr += stag;
                            tmpLines[i] = tmpLines[i].Remove(0, stag.Length);

                            FormatStr = FormatStr.Replace("<B>", BoldStr);
                            FormatStr = FormatStr.Replace("<DL>", DashedLineStr);
                            FormatStr = FormatStr.Replace("<X>", bigStr);
                            FormatStr = FormatStr.Replace("<H>", Larger3);
                            FormatStr = FormatStr.Replace("<W>", Larger2);
                            FormatStr = FormatStr.Replace("<V>", Invert);
                            FormatStr = FormatStr.Replace("<U>", underline);
                            FormatStr = FormatStr.Replace("<O>", GapReset);
                            FormatStr = FormatStr.Replace("<CUT>", cut);
                        }
                        // align according to specified tag
                        var width = FormatStr.Contains(bigStr) ? (PrinterWidth / 2) : PrinterWidth;
                        // Width is halved when the double width and height sequence is present,
                        // since each character then takes two columns; for example, 42 becomes 21.
                        if (FormatStr.Contains("<R>"))
                        {
                            FormatStr = FormatStr.Replace("<R>", "");
                            // Padding is added after the right-to-left reordering, so it is
                            // measured against the text as printed.
                            retStr += FormatStr + AlignRight(PrintBuilder.bestRTL_Line(tmpLines[i], true), width) + esc + "|N" + lf;
                        }
                        else if (FormatStr.Contains("<L>"))
                        {
                            FormatStr = FormatStr.Replace("<L>", "");
                            // Left-aligned lines get no padding.
                            retStr += FormatStr + PrintBuilder.bestRTL_Line(tmpLines[i], true) + esc + "|N" + lf;
                        }
                        else
                            retStr += FormatStr + AlignCenter(
                                PrintBuilder.bestRTL_Line(tmpLines[i], true), width) + esc + "|N" + lf;
                        //=============================================================
                    }

                    // Any <CUT> text still present also becomes a cut sequence.
                    retStr = retStr.Replace("<CUT>", cut);
                    if (!noCut)
                        retStr += cut;

                    return retStr;
                }
                catch
                {
                    // Any exception gives an empty string, so that segment prints nothing.
                    return "";
                }
            }
        }

        /// <summary>
        /// Truncates to LineWidth and pads with leading spaces: "abc" at width 6 gives "   abc".
        /// The length test ignores newlines, but the pad count uses the full length.
        /// </summary>
        public static string AlignRight(string str, int LineWidth)
        {
            if (str.Replace("\n", "").Length > LineWidth)
                str = str.Substring(0, LineWidth);
            string retStr = str;
            for (int i = 0; i < LineWidth - str.Length; i++)
            {
                retStr = " " + retStr;
            }
            return retStr;
        }

        /// <summary>
        /// Splits the spare columns evenly, with any odd column on the right: "abc" at width 8
        /// leaves 5, giving 2 spaces before and 3 after. Padding is cut from a fixed run of spaces,
        /// so a half-width longer than that run makes Substring throw.
        /// </summary>
        public static string AlignCenter(string str, int LineWidth)
        {
            if (str.Length > LineWidth)
                str = str.Substring(0, LineWidth);
            string strFormat = "                                                 ";
            string ret = strFormat.Substring(0, (LineWidth - str.Length) / 2) + str + strFormat.Substring(0, (LineWidth - str.Length) / 2) + strFormat.Substring(0, (LineWidth - str.Length) % 2);
            return ret;
        }

        private void CheckRelease(OPOSPOSPrinterClass Printer, string PrinterType)
        {
        }


        private bool OPOSError(OPOSPOSPrinterClass Printer)
        {
            try
            {
                return false;

            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Set to the receipt station in initPrinter and passed to every print, rotate and barcode
        /// call.
        /// </summary>
        static int station;
    }
}
