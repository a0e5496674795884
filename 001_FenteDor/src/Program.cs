/*
 * Starts a Windows Forms printing client: it copies the connection URL from app settings into the
 * shared PrintServerLib globals, reads command-line switches and may refuse to start when another
 * instance is running. It then loads the XML config and looks up each configured printer name as a
 * WMI ManagementObject stored in GlobalVars, and opens one of two main forms. readArguments must
 * run before the mutex check because -i clears Arg_OnlyOneInstance. The config must load before
 * any printer lookup. Any exception during startup is shown in a message box and Main then
 * returns.
 */
using FenteDor.Classes;
using PrintServerLib;
using System;
using System.Collections.Generic;
using System.Management;
using System.Windows.Forms;

namespace FenteDor
{
    static class Program
    {
        static string APP_GUID = "8AE918D2-BA73-4d18-98EF-C6770FD5B0C7";
        /// <summary>
        /// Kept in a static field so the mutex object stays referenced while Main runs the message
        /// loop.
        /// </summary>
        static System.Threading.Mutex instanceMutex;
        [STAThread]
        static void Main(string[] args)
        {
            try
            {
                PrintServerLib.GlobalVars.ConnURL = Properties.Settings.Default.ConnURL;
                readArguments(args);
                if (GlobalVars.Arg_OnlyOneInstance)
                {
                    bool createdNew;
                    // The "Global\\" prefix makes the name visible across all sessions on the
                    // machine; createdNew is false when some other process already made it, so
                    // this process exits before showing any UI.
                    instanceMutex = new System.Threading.Mutex(true, "Global\\" + APP_GUID, out createdNew);
                    if (!createdNew)
                    {
                        return;
                    }
                }
                GlobalVars.config_Prm = config.LoadFromXML();

                GlobalVars.SystemDefaultPrinter = PrinterUtils.getSystemDefaultPrinter();

                // GlobalVars.SwPrintMadbeka is assigned only when a sticker printer name is
                // present and the switch is on; otherwise it keeps whatever value it already had.
                if (!string.IsNullOrEmpty(GlobalVars.config_Prm.StikerDefaultPrinter) && GlobalVars.config_Prm.SwPrintMadbeka)
                {
                    GlobalVars.MadbekaDefaultPrinter = PrinterUtils.getPrinterObject(GlobalVars.config_Prm.StikerDefaultPrinter);
                    GlobalVars.SwPrintMadbeka = GlobalVars.config_Prm.SwPrintMadbeka;
                }

                if (!string.IsNullOrEmpty(GlobalVars.config_Prm.Likut_StickerPrinter) && GlobalVars.config_Prm.SwPrintMadbeka)
                {
                    GlobalVars.LikutStickerPrinter = PrinterUtils.getPrinterObject(GlobalVars.config_Prm.Likut_StickerPrinter);
                    GlobalVars.SwPrintMadbeka = GlobalVars.config_Prm.SwPrintMadbeka;
                }

                // Unlike the other switches, SwPrintByMac is copied without checking for a printer
                // name.
                GlobalVars.SwPrintByMac = GlobalVars.config_Prm.SwPrintByMac;

                if (!string.IsNullOrEmpty(GlobalVars.config_Prm.RemoteStoragePrinter))
                    GlobalVars.RemoteStoragePrinter = PrinterUtils.getPrinterObject(GlobalVars.config_Prm.RemoteStoragePrinter);

                // Each name in boxPrinters becomes the ManagementObject at the same index, so list
                // positions match the config.
                if (GlobalVars.config_Prm.boxPrinters != null && GlobalVars.config_Prm.SwPrintBoxes)
                {
                    GlobalVars.boxPrinters = new List<ManagementObject>();
                    for (int i = 0; i < GlobalVars.config_Prm.boxPrinters.Count; i++)
                    {
                        GlobalVars.boxPrinters.Add(PrinterUtils.getPrinterObject(GlobalVars.config_Prm.boxPrinters[i]));
                    }
                    GlobalVars.SwPrintBox = GlobalVars.config_Prm.SwPrintBoxes;
                }

                // Two parallel lists are built from printersByArea, so index i in
                // docPrintersByArea and in stickerPrintersByArea refers to the same area entry.
                if (GlobalVars.config_Prm.printersByArea != null && GlobalVars.config_Prm.SwPrintByArea)
                {
                    GlobalVars.docPrintersByArea = new List<ManagementObject>();
                    for (int i = 0; i < GlobalVars.config_Prm.printersByArea.Count; i++)
                    {
                        GlobalVars.docPrintersByArea.Add(PrinterUtils.getPrinterObject(GlobalVars.config_Prm.printersByArea[i].docPrinterName));
                    }
                    GlobalVars.stickerPrintersByArea = new List<ManagementObject>();
                    for (int i = 0; i < GlobalVars.config_Prm.printersByArea.Count; i++)
                    {
                        GlobalVars.stickerPrintersByArea.Add(PrinterUtils.getPrinterObject(GlobalVars.config_Prm.printersByArea[i].stickerPrinterName));
                    }
                    GlobalVars.SwPrintByArea = GlobalVars.config_Prm.SwPrintByArea;
                }

                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);

                // Only these two exact LoginKod strings open frmMain_HalfFree; any other value,
                // including null, opens frmMain.
                if (GlobalVars.config_Prm.LoginKod == "1742" || GlobalVars.config_Prm.LoginKod == "1258")
                    Application.Run(new frmMain_HalfFree());
                else Application.Run(new frmMain());
            }
            catch (Exception ex)
            {
                MessageBox.Show("error: " + ex.Message);
            }
        }
        static void readArguments(string[] args)
        {
            // Switches must match exactly and are case-sensitive; unknown ones are ignored and
            // repeats do no harm.
            for (int i = 0; i < args.Length; i++)
            {
                switch (args[i])
                {
                    case "-d":
                        GlobalVars.Arg_ShowDebugWindow = true;
                        break;
                    case "-p":
                        GlobalVars.Arg_PrintDocuments = false;
                        break;
                    case "-i":
                        GlobalVars.Arg_OnlyOneInstance = false;
                        break;
                    case "-h":
                        // After the help box closes, parsing continues and the app still starts.
                        ShowHelp();
                        break;
                    default:
                        break;
                }
            }
        }
        static void ShowHelp()
        {
            // The help text leaves out -d.
            string str = string.Empty;
            str += "-p: Don't print documents\n";
            str += "-i: Allow many instances\n";
            str += "-h: Help window\n";
            MessageBox.Show(str, "Help");
        }
    }
}
