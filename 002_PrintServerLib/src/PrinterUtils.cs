/*
 * WMI helpers for Win32_Printer. getPrinterList refills the shared _printers list with the
 * ManagementObject of each installed printer. getPrinters reads names from that list, so it shows
 * only what the last getPrinterList call found. The other lookups run their own query on each
 * call: by the default flag, by one name, or by several names. setDefaultPrinter invokes the WMI
 * SetDefaultPrinter method on a printer object. getPrinterObject and getPrinterObjectsArray return
 * null instead of throwing when nothing matches or WMI fails.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;
using Microsoft.Win32;

namespace PrintServerLib
{
    public class PrinterUtils
    {

        /// <summary>
        /// Shared across callers. getPrinterList refills it with the installed printers.
        /// </summary>
        public static List<object> _printers = new List<object>();

        /// <summary>
        /// Callers receive the shared list itself, not a copy, so a later call also changes a list
        /// they already hold.
        /// </summary>
        public static List<object> getPrinterList()
        {

            // get information on installed printers
            ManagementObjectSearcher MOS = new ManagementObjectSearcher("SELECT * FROM Win32_Printer");
            ManagementObjectCollection MOC = MOS.Get();

            _printers.Clear();
            foreach (ManagementObject moc in MOC)
            {
                _printers.Add(moc);
            }
            return _printers;
        }



        public static string[] getPrinters()
        {
            // The list is empty until getPrinterList has been called.
            List<string> printers = new List<string>();
            foreach (ManagementObject moc in _printers)
            {
                printers.Add(moc["name"].ToString());
            }
            return printers.ToArray();
        }


        public static ManagementObject getSystemDefaultPrinter()
        {
            ManagementObjectSearcher MOS = new ManagementObjectSearcher("SELECT * FROM Win32_Printer");
            ManagementObjectCollection MOC = MOS.Get();
            foreach (ManagementObject moc in MOC)
            {
                // Returns the first printer whose Default property reads "true" in any letter
                // case, or null when no printer is the default.
                if (moc["default"].ToString().ToLower() == "true")
                    return moc;
            }
            return null;
        }


        public static ManagementObject getPrinterObject(string PrinterName)
        {
            try
            {
                // The literal string "null" is treated the same as a missing name.
                if ((string.IsNullOrEmpty(PrinterName)) ||
                    (PrinterName == "null"))
                    return null;

                ManagementObjectSearcher MOS = new ManagementObjectSearcher("SELECT * FROM Win32_Printer");
                ManagementObjectCollection MOC = MOS.Get();
                foreach (ManagementObject moc in MOC)
                {
                    // The match is exact and case-sensitive, and the first matching printer is
                    // returned.
                    if (moc["name"].ToString() == PrinterName)
                        return moc;
                }

            }
            catch (Exception)
            {

            }
            return null;
        }


        public static bool setDefaultPrinter(ManagementObject PrinterName)
        {
            // A null printer returns false without calling WMI.
            if (PrinterName == null)
                return false;
            try
            {
                // Invokes the SetDefaultPrinter method of Win32_Printer. Any WMI failure, or a
                // nonzero return code, returns false.
                return Convert.ToUInt32(PrinterName.InvokeMethod("SetDefaultPrinter", new object[] { PrinterName["name"].ToString() })) == 0;
            }
            catch
            {
                return false;
            }
            
            
        }


        /// <summary>
        /// Returns the matched printers in the order of PrinterNames. A name listed twice adds its
        /// printer twice. For names {"A","null","B"} where only A is installed, the result is a
        /// one-item array holding A. An empty array, no matches or any exception, including a null
        /// argument, returns null.
        /// </summary>
        public static ManagementObject[] getPrinterObjectsArray(string[] PrinterNames)
        {
            List<ManagementObject> foundPrinters = new List<ManagementObject>();
            try
            {
                if (PrinterNames.Length == 0)
                    return null;

                ManagementObjectSearcher MOS = new ManagementObjectSearcher("SELECT * FROM Win32_Printer");
                ManagementObjectCollection MOC = MOS.Get();
                foreach (string pr in PrinterNames)
                {
                    if ((string.IsNullOrEmpty(pr)) ||
                     (pr == "null"))
                        continue;

                    foreach (ManagementObject moc in MOC)
                    {
                        if (moc["name"].ToString() == pr)
                        {
                            foundPrinters.Add(moc);
                        }
                    }
                }
                // When nothing is found the method returns null, not an empty array.
                if (foundPrinters.Count == 0)
                    return null;

                return foundPrinters.ToArray();

            }
            catch (Exception)
            {

            }
            return null;
        }

    }



}
