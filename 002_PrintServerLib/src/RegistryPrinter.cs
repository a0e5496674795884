/*
 * Reads and changes printer entries in the current user's registry. InstalledPrinters turns each
 * value under the PrinterPorts key into a RegistryPrinter that holds the value's name and its data
 * string. SetAsDefaultPrinter writes the Device value under the Windows key from that name and the
 * first two comma-separated fields of the data. GetDefaultPrinter reads Device back and matches
 * its first field against InstalledPrinters.
 */
using System;
using Microsoft.Win32;

namespace PrintServerLib
{
    public class RegistryPrinter
    {
        private string name;
        private string value;

        internal RegistryPrinter(string name,string value) 
        {
            this.name = name;
            this.value = value;
        }
        public static RegistryPrinter[] InstalledPrinters 
        {
            get
            {
                string DevicePath = @"Software\Microsoft\Windows NT\CurrentVersion\PrinterPorts";
                RegistryKey devicekey = Registry.CurrentUser.OpenSubKey(DevicePath,false);
                string[] keynames = devicekey.GetValueNames();
                RegistryPrinter[] printers = new RegistryPrinter[keynames.Length];
                // Each value's data is cast to string. A value named "P" with data "a,b,c" gives
                // Name "P" and Value "a,b,c".
                for (int i=0;i<keynames.Length;i++) printers[i]=new RegistryPrinter(keynames[i],(string)devicekey.GetValue(keynames[i]));
                devicekey.Close();
                return printers;
           }     
        }
        public string Name 
        {
            get 
            {
                return name;
            }
            set 
            {
                string DevicePath = @"Software\Microsoft\Windows NT\CurrentVersion\PrinterPorts";
                RegistryKey devicekey = Registry.CurrentUser.OpenSubKey(DevicePath,true);
                devicekey.SetValue(value, Value);
                devicekey.DeleteValue(name);
                name = value;
                devicekey.Close();
            }
        }
        public string Value 
        {
            get 
            {
                return value;
            }
        }

        public void SetAsDefaultPrinter() 
        {
            string WindowsPath = @"Software\Microsoft\Windows NT\CurrentVersion\Windows";
            RegistryKey windowskey = Registry.CurrentUser.OpenSubKey(WindowsPath,true);
            // The data needs at least two comma-separated fields. For name "P" and data "a,b,c",
            // Device becomes "P,a,b".
            string[] devicevalue = value.Split(',');
            windowskey.SetValue("Device",name+","+devicevalue[0]+","+devicevalue[1]);
            windowskey.Close();
        }

        public static RegistryPrinter GetDefaultPrinter() 
        {
            string WindowsPath = @"Software\Microsoft\Windows NT\CurrentVersion\Windows";
            RegistryKey windowskey = Registry.CurrentUser.OpenSubKey(WindowsPath,false);
            // Only the part before the first comma of Device is compared with the printer names.
            string devicevalue = ((string)windowskey.GetValue("Device")).Split(',')[0];
            windowskey.Close();
            foreach (RegistryPrinter printer in RegistryPrinter.InstalledPrinters)
                if (printer.Name == devicevalue) return printer;
            return null;
        }
    }
}
