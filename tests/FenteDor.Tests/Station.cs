using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using Microsoft.Win32;
using PrintServerLib;

namespace FenteDor.Tests
{
    /// <summary>
    /// This PC as a print station: a spool of printers (also listed in Mono's registry), the
    /// print-server stand-in on a free port serving Data with this PC's MAC, and both URLs
    /// pointing at it.
    /// </summary>
    public sealed class Station : IDisposable
    {
        public const string Data = @"<PrintServer>
  <Station Mac='{MAC}' LoginKod='1742' Lk='1' Company='1' Snif='1' Store='1' Odbc='DEMO' SwSQL='1' MacC='7' />
  <Station Mac='{MAC}' LoginKod='' Lk='2' Company='1' Snif='1' Store='1' Odbc='SHOP' SwSQL='0' MacC='8' />
  <Company C='1' FullNm='חברה א'>
    <Snif C='1' FullNm='סניף 1' />
    <Store C='1' FullNm='מחסן 1' />
    <Store C='2' FullNm='מחסן 2' />
    <Worker C='11' FullNm='דנה' Snif='1' Store='1' />
    <Worker C='12' FullNm='יוסי' Snif='1' Store='1' />
  </Company>
  <Company C='2' FullNm='חברה ב' />
  <Doc Counter='101' MishtachCounter='5' Doc='5001' DocURL='docs/5001' Lk='1' Odbc='DEMO' MacC='7' WorkStationC='3' Copies='1' PrintType='0' Area='4' Box='2' Company='1' Snif='1' Store='1' Worker='11'>שלום
&lt;B&gt;Total</Doc>
  <Doc Counter='102' Doc='5002' Lk='1' Odbc='DEMO' MacC='7' Copies='1' PrintType='0' Company='1' Snif='1' Store='1' Worker='11' />
</PrintServer>";

        public static readonly string Mac = FirstMac();

        public readonly Spool Spool;
        public readonly PrintServer.Server Server;

        public Station(params string[] printers)
        {
            Spool = new Spool(printers);
            string dataFile = Path.Combine(Spool.Folder, "..", "data.xml");
            File.WriteAllText(dataFile, Data.Replace("{MAC}", Mac));
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Server = new PrintServer.Server(port, dataFile);
            Server.Start();
            Properties.Settings.Default["ConnURL"] = PrintServerLib.GlobalVars.ConnURL = "http://127.0.0.1:" + port + "/PrintServer/";
            Properties.Settings.Default["FenteDor_PrintServerWS_MainWs"] = "http://127.0.0.1:" + port + "/PrintServer.asmx";
            PrintServerLib.GlobalVars.GlobalVars_L.Clear();

            string key = @"Software\Microsoft\Windows NT\CurrentVersion\PrinterPorts";
            Registry.CurrentUser.DeleteSubKeyTree(key, false);
            using (RegistryKey ports = Registry.CurrentUser.CreateSubKey(key))
                foreach (string printer in printers)
                    ports.SetValue(printer, "winspool,Ne00:,15,45");
        }

        private static string FirstMac()
        {
            ClientMACAddressList list = new ClientMACAddressList();
            list.FillList();
            return list.getMac(0);
        }

        /// <summary>
        /// Runs action, which must run a message loop (Application.Run, ShowDialog), and meanwhile
        /// hands each window that it shows (message boxes and dialogs included) to handle until
        /// handle returns true for it.
        /// </summary>
        public static void WithWindows(Action action, Func<Form, bool> handle)
        {
            // Windows already open are not the action's.
            HashSet<Form> done = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                // A window is marked before handle runs, since handle may open a modal window
                // whose message loop ticks this timer again.
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                    if (form.Visible && done.Add(form) && !handle(form))
                        done.Remove(form);
            };
            timer.Start();
            try { action(); }
            finally { timer.Dispose(); }
        }

        public static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        public void Dispose()
        {
            Server.Stop();
            Spool.Dispose();
        }
    }
}
