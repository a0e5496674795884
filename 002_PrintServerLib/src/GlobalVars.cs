/*
 * Holds process-wide state shared by the library. This includes ConnURL and the flags, and
 * GlobalVars_L, which TryLogIn fills with one GVars entry per accepted login row. It also provides
 * a helper that sets the log4net threshold to WARN, a daily debug text writer, and the LoginStatus
 * codes that TryLogIn returns.
 */
using System;
using System.Collections.Generic;
using System.IO;
using log4net;

namespace PrintServerLib
{
    public static class GlobalVars
    {
        public static string ConnURL;
        public static bool WrapResponseWithXML = true;
        public static string WARN_LEVEL = "WARN";

        public struct GVars
        {
            public int Lk;
            public int Company;
            public int Store;
            public int Snif;
            public string Odbc;
            public int SwSQL;
            public int MacC;
        }

        public static List<GVars> GlobalVars_L = new List<GVars>();
        public static bool SwWriteBebug = false;


        public static void InitLoggingLevel()
        {
            // Sets the threshold of the default repository, so events below WARN are dropped for
            // every logger in it, not just the caller's.
            log4net.LogManager.GetRepository().Threshold =
                log4net.LogManager.GetRepository().LevelMap[WARN_LEVEL];
        }

        public static void WriteDebugTxt(string Msg)
        {
            WriteToTxt(Msg);

        }

        public static bool WriteToTxt(string Msg)
        {
            // The path is relative, so the file lands in the current working directory. The name
            // holds day, month and four-digit year, so each day gets its own file.
            string path = @"Debug_" + DateTime.Today.ToString("ddMMyyyy") + ".txt";
            if (!File.Exists(path))
                File.Create(path).Close();
            // Appends one line of the form "timestamp - message". The method returns true or
            // throws; it never returns false.
            File.AppendAllText(path, DateTime.Now.ToString() + " - " + Msg + Environment.NewLine);
            return true;
        }

        public enum LoginStatus { ServerError = 0, LoginOk = 1, LoginFailed = 2 }
    }
}
