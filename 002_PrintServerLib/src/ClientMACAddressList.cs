/*
 * Lists the machine's network adapters through a WMI query of Win32_NetworkAdapterConfiguration.
 * It keeps only the adapters that report a MAC address, each as one "description^mac" string.
 * FillList must run before the index accessors. getName and getMac split a stored entry on '^' and
 * return piece 0 or piece 1, or null when the index is at or past the end.
 */
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;
using System.Windows.Forms;

namespace PrintServerLib
{
    public class ClientMACAddressList
    {
        /// <summary>
        /// Each entry has the form "description^mac". getName and getMac read pieces 0 and 1 of
        /// this form.
        /// </summary>
        private List<string> _list;
        
        private static readonly ILog log = LogManager.GetLogger(typeof(ClientMACAddressList));

        public ClientMACAddressList()
        {
            GlobalVars.InitLoggingLevel();

            _list = new List<string>();
        }

        public void FillList()
        {
            // Clearing first makes each call reflect only the adapters present now, with no
            // duplicates from earlier calls.
            _list.Clear();
            // get information on network connections
            ManagementObjectSearcher MOS = new ManagementObjectSearcher("SELECT * FROM Win32_NetworkAdapterConfiguration");
            ManagementObjectCollection MOC = MOS.Get();

            foreach (ManagementObject moc in MOC)
            {
                string Description = moc["Description"].ToString(); /* Network Card Description like IBM PRO 100 */
                try
                {
                    // A null MACAddress property becomes an empty string, so that adapter is
                    // skipped. An exception inside the try is logged, and the loop goes on with
                    // the next adapter.
                    string mac = (moc["MACAddress"] != null) ? moc["MACAddress"].ToString() : string.Empty;
                    if (mac != string.Empty)
                    {
                        string str = moc["Description"]?.ToString() + "^" + moc["MACAddress"]?.ToString();
                        _list.Add(str);
                    }
                }
                catch (Exception ex)
                {
                    log.Error("Exception in ClientMACAddressList", ex);
                }
            }
            // The collection and the searcher are disposed only after the loop has read every
            // adapter.
            MOC.Dispose();
            MOS.Dispose();
        }

        public int getLength()
        {
            return _list.Count;
        }

        public string getName(int index)
        {
            // Only an index at or past Count returns null.
            if (index >= _list.Count)
                return null;
            string[] arr = _list[index].Split('^');
            return arr[0];
        }

        public string getMac(int index)
        {
            if (index >= _list.Count)
                return null;
            string[] arr = _list[index].Split('^');
            return arr[1];
        }
    }
}
