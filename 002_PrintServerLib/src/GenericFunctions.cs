/*
 * Network and login helpers. IsConnected checks reachability by requesting a fixed web address.
 * IsConnectedToInternet asks wininet for the connection state. TryLogIn sends the MAC address and
 * login code to a login page through SendDataToPage and parses the XML reply into the shared
 * GlobalVars.GlobalVars_L list. It maps the outcome to a GlobalVars.LoginStatus: LoginOk when at
 * least one row is accepted, LoginFailed when none is, and ServerError on any exception.
 */
using System;
using System.Runtime.InteropServices;
using System.Net;
using System.Windows.Forms;
using System.Xml;

namespace PrintServerLib
{
    public static class GenericFunctions
    {
        [DllImport("wininet.dll")]
        private extern static bool InternetGetConnectedState(out int Description, int ReservedValue);

        [DllImport("winspool.drv", EntryPoint = "SetPrinter")]
        public static extern int SetDefaultPrinter(int hPrinter, int Level, ref byte pPrinter, int Command);

        /// <summary>
        /// Returns true only when a response arrives. Any exception gives false, including an HTTP
        /// error status, which GetResponse raises as a WebException.
        /// </summary>
        public static bool IsConnected()
        {
            Uri url = new Uri("http://mobile.printservice.example");
            WebRequest wr = WebRequest.Create(url);
            try
            {
                WebResponse resWbe = wr.GetResponse();
                resWbe.Close();
                wr = null;
                return true;
            }
            catch
            {
                wr = null;
                return false;
            }
        }

        public static bool IsConnectedToInternet()
        {
            int Desc;
            // Only the boolean result is used; the connection flags written to Desc are discarded.
            return InternetGetConnectedState(out Desc, 0);
        }

        /// <summary>
        /// Sends the MAC address and login code as query parameters. GlobalVars_L then holds one
        /// GVars entry per row with msg="OK".
        /// </summary>
        public static GlobalVars.LoginStatus TryLogIn(string mac, string LoginKod)
        {
            string param = "Mac=" + mac + "&LoginLk=" + LoginKod;
            try
            {
                WindowLog.WiteLogToWindow("sending data to --> LoginMac_N.asp?" + param);
                string response = SendDataToPage.sendURLParameters("LoginMac_N.asp", param);
                WindowLog.WiteLogToWindow("recieved data frm page LoginMac_N.asp:\n" + response);

                XmlDocument responseDoc = new XmlDocument();
                // With XmlResolver set to null, external DTDs or entities referenced in the
                // response are not fetched while parsing.
                responseDoc.XmlResolver = null;
                responseDoc.InnerXml = response;
                XmlNodeList rows = responseDoc.SelectNodes("root/row");

                // The shared list is cleared before parsing, so a reply with no accepted rows
                // leaves it empty. Rows are added one at a time, so an exception partway through
                // keeps the earlier rows while returning ServerError.
                GlobalVars.GlobalVars_L.Clear();
                foreach (XmlNode xnode in rows)
                {
                    // Rows whose msg is not "OK" are skipped. A row with no msg attribute throws
                    // here, and the call ends as ServerError.
                    if (xnode.Attributes.GetNamedItem("msg").Value == "OK")
                    {
                        GlobalVars.GVars gVar;
                        gVar.Lk = Int32.Parse(xnode.Attributes.GetNamedItem("Lk").Value);
                        gVar.Company = Int32.Parse(xnode.Attributes.GetNamedItem("Company").Value);
                        gVar.Store = Int32.Parse(xnode.Attributes.GetNamedItem("Store").Value);
                        gVar.Snif = Int32.Parse(xnode.Attributes.GetNamedItem("Snif").Value);
                        gVar.SwSQL = Int32.Parse(xnode.Attributes.GetNamedItem("SwSQL").Value);
                        gVar.Odbc = xnode.Attributes.GetNamedItem("Odbc").Value.Trim();
                        // MacC is optional and defaults to 0. A missing or non-numeric value in
                        // any of the other required attributes throws, which ends as ServerError.
                        gVar.MacC = 0;
                        if (xnode.Attributes.GetNamedItem("MacC") != null)
                            gVar.MacC = Int32.Parse(xnode.Attributes.GetNamedItem("MacC").Value);

                        GlobalVars.GlobalVars_L.Add(gVar);
                    }
                }
                if (GlobalVars.GlobalVars_L.Count > 0)
                    return GlobalVars.LoginStatus.LoginOk;
                else return GlobalVars.LoginStatus.LoginFailed;

            }
            catch (Exception ex)
            {
                FormatErrors.HandleError(ex);
                return GlobalVars.LoginStatus.ServerError;
            }
        }
    }
}
