/*
 * Checks which printer GetPrinter picks for a document by its print type, area, box and worker, on
 * both main window kinds. The spool holds all nine printers, with Office as the default. Area 5
 * has a document printer and a sticker printer. One department row (company 1, store 3, worker
 * list ",11,", narrow paper) maps to Narrow.
 */
using System.Collections.Generic;
using System.Management;
using FenteDor.Classes;
using FenteDor.PrintServerWS;
using PrintServerLib;
using Xunit;

namespace FenteDor.Tests
{
    public class RoutingTests
    {
        [Theory]
        [InlineData(false, 0, 5, 0, 11, "Doc5")]        // document of a configured area
        [InlineData(false, 0, 9, 0, 11, "Office")]      // no printer found: the default
        [InlineData(false, 1, 5, 0, 11, "Sticker5")]    // sticker of a configured area
        [InlineData(false, 1, 9, 0, 11, "Labels")]      // else the sticker printer
        [InlineData(false, 2, 5, 0, 11, "Pickup")]
        [InlineData(false, 3, 5, 2, 11, "Box2")]        // box n on boxPrinters[n - 1]
        [InlineData(false, 4, 5, 0, 11, "Remote")]
        [InlineData(true, 1, 9, 0, 11, "Narrow")]       // department, narrow paper, its worker
        [InlineData(true, 1, 9, 0, 12, "Labels")]       // another worker: as frmMain
        [InlineData(true, 0, 5, 0, 11, "Doc5")]         // wide paper: the narrow row does not match
        public void TheDocumentGoesToThePrinterOfItsTypeAndDepartment(bool halfFree, int printType, int area, int box, int worker, string expected)
        {
            using (new Spool("Office", "Doc5", "Sticker5", "Labels", "Pickup", "Box1", "Box2", "Remote", "Narrow"))
            {
                GlobalVars.config_Prm = new config
                {
                    printersByArea = new List<PrintArea> { new PrintArea { areaC = 5, docPrinterName = "Doc5", stickerPrinterName = "Sticker5" } },
                    printers = new List<PrintDepartment>
                    {
                        new PrintDepartment { depIndex = 1, Company = 1, SnifCompany = 0, StoreCompany = 3, workerList = ",11,", printerType = PrinterType.Narrow, printerName = "Narrow" }
                    }
                };
                // All three switches are on, so the area, sticker and box rules are all active.
                GlobalVars.SwPrintByArea = GlobalVars.SwPrintMadbeka = GlobalVars.SwPrintBox = true;
                // The area printer lists line up with printersByArea, one entry for area 5.
                GlobalVars.docPrintersByArea = new List<ManagementObject> { PrinterUtils.getPrinterObject("Doc5") };
                GlobalVars.stickerPrintersByArea = new List<ManagementObject> { PrinterUtils.getPrinterObject("Sticker5") };
                GlobalVars.MadbekaDefaultPrinter = PrinterUtils.getPrinterObject("Labels");
                GlobalVars.LikutStickerPrinter = PrinterUtils.getPrinterObject("Pickup");
                GlobalVars.boxPrinters = new List<ManagementObject> { PrinterUtils.getPrinterObject("Box1"), PrinterUtils.getPrinterObject("Box2") };
                GlobalVars.RemoteStoragePrinter = PrinterUtils.getPrinterObject("Remote");
                GlobalVars.SystemDefaultPrinter = PrinterUtils.getSystemDefaultPrinter();
                // The InlineData cases show that only the half-free window consults the department
                // rows.
                frmMain main = halfFree ? new frmMain_HalfFree() : new frmMain();
                // The document fixes company 1 and store 3, so only worker and print type change
                // between the department cases.
                Response doc = new Response { PrintType = printType, Area = area, Box = box, Company = 1, Snif = 2, Store = 3, Worker = worker };

                // GetPrinter returns a ManagementObject, and its Name property is compared with
                // the expected printer.
                Assert.Equal(expected, main.GetPrinter(doc)["Name"]);
            }
        }
    }
}
