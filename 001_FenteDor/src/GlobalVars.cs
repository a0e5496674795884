/*
 * Process-wide state kept as public static fields that any code in the program can read or change:
 * a config object, login and connection flags, startup switches, and printer handles grouped for
 * printing with no area, by area and by MAC. Nothing here guards concurrent access.
 */
using FenteDor.Classes;
using System.Collections.Generic;
using System.Management;

namespace FenteDor
{
    public static class GlobalVars
    {
        public static config config_Prm;
        public static string MacAddress = string.Empty;
        public static string Lk_LoginKod = string.Empty;
        public static int index_Printer = 0;
        public static int L_index = 0;
        public static bool SwWriteBebug;
        public static bool ConnectedToInternet=false;
        public static bool UserAuthenicated = false;
        public static int PrintedDocuments = 0;

        /// <summary>
        /// Defaults apply until assigned: printing and single-instance on, debug off.
        /// </summary>
        public static bool Arg_PrintDocuments = true;
        public static bool Arg_DebugMode = false;
        public static bool Arg_OnlyOneInstance = true;
        public static bool Arg_ShowDebugWindow = false;

        // Printers
        public static ManagementObject[] Printers;

        // No Area
        public static ManagementObject SystemDefaultPrinter = null;
        public static ManagementObject MadbekaDefaultPrinter = null;
        public static ManagementObject LikutStickerPrinter = null;
        public static ManagementObject RemoteStoragePrinter = null;
        public static bool SwPrintMadbeka = false;
        public static bool SwPrintBox = false;
        /// <summary>
        /// Null rather than empty until assigned, so readers must check for null before iterating.
        /// </summary>
        public static List<ManagementObject> boxPrinters = null;

        // By Area
        public static bool SwPrintByArea = false;
        /// <summary>
        /// Also null until assigned, like the sticker list below.
        /// </summary>
        public static List<ManagementObject> docPrintersByArea = null;
        public static List<ManagementObject> stickerPrintersByArea = null;

        // By Mac
        public static bool SwPrintByMac = false;
    }
}
