using FenteDor.Classes;
using FenteDor.PrintServerWS;
using PrintServerLib;
using PrintServerLib.Printing;
using System;
using System.Collections.Generic;
using System.Management;
using System.Windows.Forms;

namespace FenteDor
{
    /// <summary>
    /// Main window: logs this PC in to the print server by its MAC address, then polls the server
    /// for documents and prints each one on the printer that the configuration picks.
    /// </summary>
    public partial class frmMain : Form
    {
        private ClientMACAddressList macList = new ClientMACAddressList();

        public frmMain()
        {
            InitializeComponent();
        }

        private void frmMain_Shown(object sender, EventArgs e)
        {
            if (GlobalVars.Arg_ShowDebugWindow)
            {
                PrintServerLib.GlobalVars.SwWriteBebug = true;
                new frmDebug().Show();
            }

            // This PC is known to the server by its first network card.
            macList.FillList();
            GlobalVars.MacAddress = macList.getMac(0);
            lblMac.Text = GlobalVars.MacAddress;

            // Without a configured login code the login window asks for one and logs in itself.
            PrintServerLib.GlobalVars.LoginStatus status;
            if (string.IsNullOrEmpty(GlobalVars.config_Prm.LoginKod) && new FrmLogin().ShowDialog(this) == DialogResult.OK)
                status = PrintServerLib.GlobalVars.LoginStatus.LoginOk;
            else
                status = GenericFunctions.TryLogIn(GlobalVars.MacAddress, GlobalVars.config_Prm.LoginKod);
            WindowLog.WiteLogToWindow("login " + GlobalVars.MacAddress + ": " + status);

            switch (status)
            {
                case PrintServerLib.GlobalVars.LoginStatus.LoginOk:
                    GlobalVars.UserAuthenicated = true;
                    lblLoginStatus.Text = "מחובר";
                    if (GlobalVars.Arg_PrintDocuments)
                        timerPrint.Start();
                    break;
                case PrintServerLib.GlobalVars.LoginStatus.LoginFailed:
                    // The server does not know this PC: show the cards so that one can be registered.
                    lblLoginStatus.Text = "כרטיס הרשת אינו רשום";
                    new frmNetworkConn(getAdapters()).ShowDialog(this);
                    break;
                default:
                    lblLoginStatus.Text = "שגיאת שרת";
                    break;
            }
        }

        /// <summary>
        /// This PC's network cards, read again, as "name^mac^name^mac", the form frmNetworkConn reads.
        /// </summary>
        private string getAdapters()
        {
            macList.FillList();
            List<string> adapters = new List<string>();
            for (int i = 0; i < macList.getLength(); i++)
                adapters.Add(macList.getName(i) + "^" + macList.getMac(i));
            return string.Join("^", adapters);
        }

        private void timerPrint_Tick(object sender, EventArgs e)
        {
            // The timer waits while a document prints, so one poll never overlaps the next.
            timerPrint.Stop();
            try
            {
                PrintNextDocument();
            }
            catch (Exception ex)
            {
                FormatErrors.HandleError(ex);
            }
            timerPrint.Start();
        }

        /// <summary>
        /// Asks the server for the next document, prints it, records it in the print log and then
        /// removes it from the queue, or reports the print error to the server.
        /// </summary>
        internal void PrintNextDocument()
        {
            PrintServerLib.GlobalVars.GVars station = PrintServerLib.GlobalVars.GlobalVars_L[0];
            MainWs wsprint = new MainWs();
            wsprint.Timeout = 10000;
            // With SwPrintByMac only the documents sent to this PC come back.
            RequestParam prm = new RequestParam()
            {
                Lk = station.Lk,
                Company = station.Company,
                Snif = station.Snif,
                Store = station.Store,
                Odbc = station.Odbc,
                SwSQL = station.SwSQL,
                MacC = GlobalVars.SwPrintByMac ? station.MacC : 0
            };
            WindowLog.WiteLogToWindow("GetDocToPrint");
            Response doc = wsprint.GetDocToPrint(prm);
            if (doc == null || string.IsNullOrEmpty(doc.Counter))
                return;

            ManagementObject printer = GetPrinter(doc);
            string printerName = printer != null ? printer["Name"].ToString() : string.Empty;
            WindowLog.WiteLogToWindow("document " + doc.Doc + " (type " + doc.PrintType + ") --> " + printerName);
            // The raw print goes to the default printer, so the target is made the default for it.
            PrinterUtils.setDefaultPrinter(printer);
            bool printed = RawPrint.RawPrintMain_OPOS(doc.StrPrint, doc.Doc.ToString(), doc.Copies);
            PrinterUtils.setDefaultPrinter(GlobalVars.SystemDefaultPrinter);

            int counter;
            int.TryParse(doc.Counter, out counter);
            PrintLog.SetPrintLog(doc.DocURL, counter, doc.Doc, doc.WorkStationC, !printed, printerName);
            if (printed)
            {
                wsprint.DelMobile_PrintServer(station.Odbc, station.SwSQL, doc.Counter, doc.MishtachCounter);
                GlobalVars.PrintedDocuments++;
                lblPrintedDocuments.Text = GlobalVars.PrintedDocuments.ToString();
                WindowLog.WiteLogToWindow("`document " + doc.Doc + " printed and removed from the queue");
            }
            else
            {
                WindowLog.WiteLogToWindow("~document " + doc.Doc + " not printed:" + RawPrint.StrErr);
                wsprint.SendError(new PickupRequestParam()
                {
                    Lk = station.Lk,
                    Company = station.Company,
                    Snif = station.Snif,
                    Store = station.Store,
                    Odbc = station.Odbc,
                    SwSQL = station.SwSQL,
                    MacC = prm.MacC
                }, RawPrint.StrErr);
            }
        }

        /// <summary>
        /// The printer for a document by its PrintType: 0 document and 1 sticker by area (a
        /// sticker else on the sticker printer), 2 pickup sticker, 3 box label by box number,
        /// 4 remote storage. With none found, the system default printer.
        /// </summary>
        internal virtual ManagementObject GetPrinter(Response doc)
        {
            ManagementObject printer = null;
            switch (doc.PrintType)
            {
                case 0:
                    printer = getAreaPrinter(GlobalVars.docPrintersByArea, doc.Area);
                    break;
                case 1:
                    printer = getAreaPrinter(GlobalVars.stickerPrintersByArea, doc.Area);
                    if (printer == null && GlobalVars.SwPrintMadbeka)
                        printer = GlobalVars.MadbekaDefaultPrinter;
                    break;
                case 2:
                    printer = GlobalVars.LikutStickerPrinter;
                    break;
                case 3:
                    if (GlobalVars.SwPrintBox && doc.Box > 0 && doc.Box <= GlobalVars.boxPrinters.Count)
                        printer = GlobalVars.boxPrinters[doc.Box - 1];
                    break;
                case 4:
                    printer = GlobalVars.RemoteStoragePrinter;
                    break;
            }
            return printer ?? GlobalVars.SystemDefaultPrinter;
        }

        /// <summary>
        /// Index i of the by-area printer lists belongs to entry i of config.printersByArea.
        /// </summary>
        private ManagementObject getAreaPrinter(List<ManagementObject> printers, int area)
        {
            if (!GlobalVars.SwPrintByArea)
                return null;
            for (int i = 0; i < GlobalVars.config_Prm.printersByArea.Count; i++)
                if (GlobalVars.config_Prm.printersByArea[i].areaC == area)
                    return printers[i];
            return null;
        }

        private void mnuNetworkConn_Click(object sender, EventArgs e)
        {
            new frmNetworkConn(getAdapters()).ShowDialog(this);
        }

        private void mnuExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
