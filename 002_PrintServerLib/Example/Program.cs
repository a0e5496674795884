using System;
using System.IO;
using System.Linq;
using PrintServerLib.Printing;

namespace PrintServerLib.Example
{
    /// <summary>
    /// Example of the library: lays out a tab-separated file as a table, prints it in ESC/POS on the
    /// default printer and through OPOS on the device named on the command line, and records both
    /// prints in PrintLog.xml.
    /// </summary>
    static class Program
    {
        static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.WriteLine("Usage: Example.exe <file.tsv> <OPOS device name>");
                return 1;
            }
            string text = File.ReadAllText(args[0]).Replace("\r", "");
            // Equal columns across the printer's width.
            int cols = text.Split('\n')[0].Split('\t').Length;
            string table = PrintBuilder.BuildTblStr(text, cols, Enumerable.Repeat(RawPrint.PrinterWidth / cols, cols).ToArray()) + "<CUT>";

            bool printed = RawPrint.RawPrintMain_OPOS(table, args[0], 1);
            string defaultPrinter = PrinterUtils.getSystemDefaultPrinter()?["Name"].ToString();
            PrintLog.SetPrintLog(args[0], 1, 0, 0, !printed, defaultPrinter);
            Console.WriteLine("ESC/POS on " + defaultPrinter + ": " + (printed ? "printed" : RawPrint.StrErr));

            OPOS opos = new OPOS(args[1]);
            bool enabled = OPOS.Printer.DeviceEnabled;
            opos.Print(table, true, args[1], RawPrint.PrinterWidth, 0);
            PrintLog.SetPrintLog(args[0], 2, 0, 0, !enabled, args[1]);
            Console.WriteLine("OPOS on " + args[1] + ": " + (enabled ? "printed" : "the device did not open"));
            Console.WriteLine("Connected to a network: " + (GenericFunctions.IsConnectedToInternet() ? "yes" : "no"));
            return printed && enabled ? 0 : 2;
        }
    }
}
