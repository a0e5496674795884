/*
 * Checks the printing library against a spool folder that Spool creates and PRINTSPOOL points at.
 * It covers raw ESC/POS jobs built from tagged text, the weight and barcode tags, failure with no
 * default printer, table layout, printer listing, the OPOS path that writes opos.txt, the XML
 * print log, and the Example program end to end. Expected bytes are built as strings and compared
 * through Latin-1 (code page 28591), which maps each char 0–255 to the same byte value, so command
 * and code-page bytes can be written as \x escapes.
 */
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using PrintServerLib;
using PrintServerLib.Printing;
using Xunit;

namespace FenteDor.Tests
{
    public class PrintingTests
    {
        /// <summary>
        /// ESC (0x1B) starts most ESC/POS commands in the expected output.
        /// </summary>
        const string ESC = "\x1b";
        static readonly Encoding Latin1 = Encoding.GetEncoding(28591);

        [Fact]
        public void RawPrintOfATaggedReceiptGivesEscPosBytesInTheSpoolJob()
        {
            using (Spool spool = new Spool("Main", "Other"))
            {
                string receipt = "שלום\n<B>Total 12\n<BARCODE>123456</BARCODE>\n<CUT>";

                // RawPrint.StrErr is the assertion message, so a failure shows the library's
                // error.
                Assert.True(RawPrint.RawPrintMain_OPOS(receipt, "receipt", 1), RawPrint.StrErr);

                // Hebrew is reversed and moved to the DOS Hebrew code page (U+05D0 -> 0x80).
                string expected = ESC + "!\0" + ESC + "3<"
                    + ESC + "a\x01" + "\x8d\x85\x8c\x99" + "\n"
                    + ESC + "a\x01" + ESC + "E\x01" + "Total 12 " + ESC + "E\0" + "\n"
                    + ESC + "a\x01" + "\x1dh<\x1dw\x02\x1dkI\x08{B" + "123456" + "\x10" + "\n"
                    + ESC + "a\x01" + new string('\n', 8) + ESC + "J\n" + ESC + "i" + "\n"
                    + new string('\n', 5) + ESC + "J\n" + ESC + "i";
                // Worked example: ש ל ו ם (U+05E9, U+05DC, U+05D5, U+05DD) become 0x99 0x8C 0x85
                // 0x8D by their offset from U+05D0, and appear reversed as 8D 85 8C 99. The job is
                // 1.prn under Main, the default printer.
                Assert.Equal(Latin1.GetBytes(expected), spool.Job("Main", 1));
                // Nothing is written for the other printer.
                Assert.False(Directory.EnumerateFiles(Path.Combine(spool.Folder, "Other")).Any());
            }
        }

        [Fact]
        public void RawPrintOfALineThatStartsWithLessThanAndHasNoTagEndPrintsItAsText()
        {
            using (Spool spool = new Spool("Main"))
            {
                // Runs on a task with a 10-second wait, so a print that never returns fails the
                // test instead of blocking the run.
                Task<bool> print = Task.Run(() => RawPrint.RawPrintMain_OPOS("<C>Weights\n<10 kg per box\n<CUT>", "weights", 1));

                Assert.True(print.Wait(10000), "the job did not return");
                Assert.True(print.Result, RawPrint.StrErr);
                // Printed as text, reshaped right to left as every line is.
                Assert.Contains(ESC + "a\x01" + "kg per box <10" + "\n", Latin1.GetString(spool.Job("Main", 1)));
            }
        }

        [Fact]
        public void TheWeightTagSendsItsWidthByteInTheSystemCodePage()
        {
            using (Spool spool = new Spool("Main"))
            {
                Assert.True(RawPrint.RawPrintMain_OPOS("<MISHKAL>12.5 kg\n<CUT>", "weight", 1), RawPrint.StrErr);

                // GS W takes a two-byte width, low byte first. Here 0x90 + 0x01 × 256 = 400, and
                // 0x90 must reach the job unchanged.
                Assert.Contains("\x1dW\x90\x01" + ESC + "a\x01", Latin1.GetString(spool.Job("Main", 1)));
            }
        }

        [Fact]
        public void APrintWithoutADefaultPrinterFails()
        {
            // With no printers, Spool writes no default file, so there is no printer to open.
            using (new Spool())
            {
                Assert.False(RawPrint.RawPrintMain_OPOS("<B>Total 12\n<CUT>", "receipt", 1));
                Assert.Contains("OpenPrinter failed", RawPrint.StrErr);
            }
        }

        [Fact]
        public void ATableRowWithFewerCellsThanColumnsKeepsTheTableWidth()
        {
            // Three columns of width 10. The second row has only two cells, yet it is still padded
            // out to 30 characters.
            string table = PrintBuilder.BuildTblStr("item\tqty\tprice\nnote\t8.50\n", 3, new[] { 10, 10, 10 }, false);

            Assert.Equal(new[] { "item      qty       price     ", "note      8.50                " }, table.TrimEnd('\n').Split('\n'));
        }

        [Fact]
        public void ThePrinterListHoldsEachPrinterOnce()
        {
            using (new Spool("Main", "Other"))
            {
                // The list is fetched twice, so the count below shows that a second call does not
                // add duplicates.
                PrinterUtils.getPrinterList();

                Assert.Equal(2, PrinterUtils.getPrinterList().Count);
                Assert.Equal(new[] { "Main", "Other" }, PrinterUtils.getPrinters());
            }
        }

        [Fact]
        public void OposPrintWritesEachCutPieceWithFxTagsAndBarcodes()
        {
            using (Spool spool = new Spool("Main", "Receipt"))
            {
                OPOS opos = new OPOS("Receipt");

                // Arguments: the text, a flag, the device name, and a line width of 48. Each <CUT>
                // closes a piece.
                opos.Print("<B>שלום\n<BARCODE>123</BARCODE><CUT><R>end<CUT>", true, "Receipt", 48, 0);

                string cut = "\n" + ESC + "|4fP";
                string spaces = new string(' ', 48);
                // The centred line is 22 + 4 + 22 = 48 characters, and the right-aligned "end " is
                // 44 + 4 = 48. Blank lines are 48 spaces, and each piece ends with a newline and
                // ESC|4fP.
                string expected = ESC + "|bC" + new string(' ', 22) + "\x8d\x85\x8c\x99" + new string(' ', 22) + ESC + "|N\n"
                    + spaces + ESC + "|N\n"
                    + "[BARCODE 110] 123\n"
                    + spaces + ESC + "|N\n" + cut
                    + new string(' ', 44) + "end " + ESC + "|N\n" + cut;
                Assert.Equal(expected, File.ReadAllText(Path.Combine(spool.Folder, "Receipt", "opos.txt"), Latin1));
            }
        }

        [Fact]
        public void PrintLogKeepsEveryRecord()
        {
            using (new Spool())
            {
                Assert.True(PrintLog.SetPrintLog("doc1.pdf", 7, 1001, 3, false, "Main"));
                Assert.True(PrintLog.SetPrintLog("doc2.pdf", 8, 1002, 3, true, "Other"));

                // Records come back in the order they were written, one per SetPrintLog call.
                var log = PrintLog.LoadFromXML();

                Assert.Equal(new[] { "doc1.pdf", "doc2.pdf" }, log.Select(l => l.DocURL));
                Assert.Equal(new[] { 7, 8 }, log.Select(l => l.Mobile_PrintServer_Counter));
                Assert.Equal(new[] { 1001L, 1002L }, log.Select(l => l.Doc));
                Assert.Equal(new[] { false, true }, log.Select(l => l.SwError));
                Assert.Equal(new[] { "Main", "Other" }, log.Select(l => l.PrinterNm));
            }
        }

        [Fact]
        public void TheExamplePrintsATableOnTheDefaultPrinterAndAnOposDeviceAndLogsBoth()
        {
            using (Spool spool = new Spool("Office", "Receipt"))
            {
                File.WriteAllText("table.tsv", "item\tqty\nmilk\t2\n");
                MethodInfo main = Assembly.Load("Example").GetType("PrintServerLib.Example.Program").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);

                // Main gets the table file and the OPOS device name, and returns 0 on success.
                Assert.Equal(0, main.Invoke(null, new object[] { new[] { "table.tsv", "Receipt" } }));

                // The table row appears with its columns in reverse order, both in the default
                // printer's job and in the device's opos.txt.
                Assert.Contains("2                    milk", Latin1.GetString(spool.Job("Office", 1)));
                Assert.Contains("2                    milk", File.ReadAllText(Path.Combine(spool.Folder, "Receipt", "opos.txt"), Latin1));
                // One log record per target, default printer first.
                Assert.Equal(new[] { "Office", "Receipt" }, PrintLog.LoadFromXML().Select(l => l.PrinterNm));
            }
        }
    }
}
