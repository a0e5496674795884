/*
 * Declares the Windows spooler functions in winspool.drv for sending raw data to a named printer.
 * The spooler expects OpenPrinter, then StartDocPrinter, StartPagePrinter and one or more
 * WritePrinter calls, then EndPagePrinter, EndDocPrinter and ClosePrinter, each given the handle
 * from OpenPrinter. Each returns nonzero on success and zero on failure.
 */
using System;
using System.Runtime.InteropServices;

namespace PrintServerLib.Printing
{
    public class PrintDirect
    {
        /// <summary>
        /// phPrinter receives the handle that every other call here takes. It stays open until
        /// ClosePrinter is called.
        /// </summary>
        [DllImport("winspool.drv", EntryPoint = "OpenPrinter", CharSet = CharSet.Unicode,
            CallingConvention = CallingConvention.StdCall)]
        public static extern int OpenPrinter(string pPrinterName, ref IntPtr phPrinter, int pDefault);

        /// <summary>
        /// Level selects the layout that pDocInfo must have, so the DOCINFO passed has to match the
        /// level.
        /// </summary>
        [DllImport("winspool.drv", EntryPoint = "StartDocPrinter", CharSet = CharSet.Unicode,
            CallingConvention = CallingConvention.StdCall)]
        public static extern int StartDocPrinter(IntPtr hPrinter, int Level, ref DOCINFO pDocInfo);

        [DllImport("winspool.drv", EntryPoint = "StartPagePrinter", CharSet = CharSet.Unicode,
            ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int StartPagePrinter(IntPtr hPrinter);
      
        /// <summary>
        /// The data is passed as bytes in the system code page, embedded NULs included, so buf
        /// counts bytes, and pcWritten receives the bytes actually written.
        /// </summary>
        [DllImport("winspool.drv", EntryPoint = "WritePrinter", CharSet = CharSet.Ansi,
            ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int WritePrinter(IntPtr hPrinter, byte[] data, int buf, ref int pcWritten);

        [DllImport("winspool.drv", EntryPoint = "EndPagePrinter", CharSet = CharSet.Unicode,
            ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int EndPagePrinter(IntPtr hPrinter);

        [DllImport("winspool.drv", EntryPoint = "EndDocPrinter", CharSet = CharSet.Unicode,
            ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int EndDocPrinter(IntPtr hPrinter);

        [DllImport("winspool.drv", EntryPoint = "ClosePrinter", CharSet = CharSet.Unicode,
            ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int ClosePrinter(IntPtr hPrinter);
    }
}
