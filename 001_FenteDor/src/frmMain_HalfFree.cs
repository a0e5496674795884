using FenteDor.Classes;
using FenteDor.PrintServerWS;
using PrintServerLib;
using System;
using System.Management;

namespace FenteDor
{
    /// <summary>
    /// Main window of the stations that print by department: a document goes first to the printer
    /// of its department (frmDefaultPrinter_HalfFree), and otherwise as in frmMain.
    /// </summary>
    public partial class frmMain_HalfFree : frmMain
    {
        public frmMain_HalfFree()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The first department row of the document's company and warehouse, with its branch or
        /// any branch (0), its worker or any worker (empty or ","), and the paper the document
        /// needs: narrow for stickers (types 1 and 2), wide for the rest.
        /// </summary>
        internal override ManagementObject GetPrinter(Response doc)
        {
            PrinterType printerType = (doc.PrintType == 1 || doc.PrintType == 2) ? PrinterType.Narrow : PrinterType.Wide;
            if (GlobalVars.config_Prm.printers != null)
                foreach (PrintDepartment dep in GlobalVars.config_Prm.printers)
                {
                    if (dep.Company == doc.Company && dep.StoreCompany == doc.Store
                        && (dep.SnifCompany == 0 || dep.SnifCompany == doc.Snif)
                        && (string.IsNullOrEmpty(dep.workerList) || dep.workerList.Trim() == "," || dep.workerList.Contains("," + doc.Worker + ","))
                        && dep.printerType == printerType)
                        return PrinterUtils.getPrinterObject(dep.printerName) ?? base.GetPrinter(doc);
                }
            return base.GetPrinter(doc);
        }

        private void mnuPrinters_Click(object sender, EventArgs e)
        {
            new frmDefaultPrinter_HalfFree().ShowDialog(this);
        }
    }
}
