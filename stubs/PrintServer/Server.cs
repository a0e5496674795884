// Stand-in for the print server, which can't be had here. On 127.0.0.1 it serves the page
// LoginMac_N.asp and the SOAP operations of the MainWs service that FenteDor calls
// (GetCompanyList, GetSnifList, GetStoreList, GetWorkers, GetDocToPrint, DelMobile_PrintServer,
// SendError), each answer computed from an XML data file and the request:
//   <Station Mac LoginKod Lk Company Snif Store Odbc SwSQL MacC/>       one per registered PC
//   <Company C FullNm> <Snif C FullNm/> <Store C FullNm/> <Worker C FullNm Snif Store/> </Company>
//   <Doc Counter MishtachCounter Doc DocURL Lk Odbc MacC WorkStationC Copies PrintType Area Box
//        Company Snif Store Worker>text to print</Doc>                  the queue, in order
// The queue lives in memory: DelMobile_PrintServer removes a document until the next start, and
// SendError sets the error on the document last handed to that station, which leaves the queue.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace PrintServer
{
    public class Server
    {
        static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        static readonly XNamespace Tempuri = "http://tempuri.org/";
        static readonly string[] ResponseFields = { "Counter", "MishtachCounter", "Doc", "DocURL", "WorkStationC",
            "Copies", "PrintType", "Area", "Box", "Company", "Snif", "Store", "Worker" };

        private readonly XElement data;
        private readonly HttpListener listener = new HttpListener();
        private XElement lastDoc;

        public Server(int port, string dataFile)
        {
            data = XElement.Load(dataFile);
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        }

        public void Start()
        {
            listener.Start();
            Thread thread = new Thread(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext context;
                    try { context = listener.GetContext(); }
                    catch (Exception) { return; }
                    Serve(context);
                }
            });
            thread.IsBackground = true;
            thread.Start();
        }

        public void Stop()
        {
            listener.Close();
        }

        private void Serve(HttpListenerContext context)
        {
            string reply;
            Encoding encoding = Encoding.UTF8;
            try
            {
                if (context.Request.Url.AbsolutePath.EndsWith("/LoginMac_N.asp", StringComparison.OrdinalIgnoreCase))
                {
                    reply = Login(context.Request.QueryString["Mac"], context.Request.QueryString["LoginLk"]);
                    context.Response.ContentType = "text/xml; charset=windows-1255";
                    encoding = Encoding.GetEncoding(1255);
                }
                else
                {
                    string body = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
                    reply = Envelope(Call(XElement.Parse(body).Element(Soap + "Body").Elements().First()));
                    context.Response.ContentType = "text/xml; charset=utf-8";
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("error: " + ex.Message);
                context.Response.StatusCode = 500;
                context.Response.ContentType = "text/xml; charset=utf-8";
                reply = Envelope(new XElement(Soap + "Fault", new XElement("faultcode", "soap:Server"), new XElement("faultstring", ex.Message)));
            }
            byte[] bytes = encoding.GetBytes(reply);
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        /// <summary>One row with msg="OK" per station of this MAC and login code.</summary>
        private string Login(string mac, string loginKod)
        {
            XElement root = new XElement("root");
            foreach (XElement station in data.Elements("Station"))
                if (string.Equals((string)station.Attribute("Mac"), mac, StringComparison.OrdinalIgnoreCase)
                    && ((string)station.Attribute("LoginKod") ?? "") == (loginKod ?? ""))
                    root.Add(new XElement("row", new XAttribute("msg", "OK"),
                        station.Attributes().Where(a => a.Name != "Mac" && a.Name != "LoginKod")));
            Console.WriteLine("LoginMac_N.asp " + mac + " " + loginKod + ": " + root.Elements().Count() + " station(s)");
            return root.ToString(SaveOptions.DisableFormatting);
        }

        private XElement Call(XElement request)
        {
            string operation = request.Name.LocalName;
            XElement prm = request.Element(Tempuri + "prm");
            XElement result = new XElement(Tempuri + (operation + "Result"));
            XElement company = prm == null ? null : data.Elements("Company").FirstOrDefault(c => Value(c, "C") == Value(prm, "Company"));
            switch (operation)
            {
                case "GetCompanyList":
                    result.Add(List("Company", data.Elements("Company")));
                    break;
                case "GetSnifList":
                    result.Add(List("SnifCompany", company == null ? null : company.Elements("Snif")));
                    break;
                case "GetStoreList":
                    result.Add(List("StoreCompany", company == null ? null : company.Elements("Store")));
                    break;
                case "GetWorkers":
                    if (company != null)
                        result.Add(company.Elements("Worker")
                            .Where(w => Matches(w, prm, "Snif") && Matches(w, prm, "Store"))
                            .Select(w => Item("Worker", w)));
                    break;
                case "GetDocToPrint":
                    lastDoc = data.Elements("Doc").FirstOrDefault(d => d.Attribute("Error") == null
                        && Value(d, "Lk") == Value(prm, "Lk") && Value(d, "Odbc") == Value(prm, "Odbc")
                        && (Value(prm, "MacC") == "0" || Value(d, "MacC") == Value(prm, "MacC")));
                    if (lastDoc == null)
                        result = null;
                    else
                    {
                        result.Add(ResponseFields.Where(f => lastDoc.Attribute(f) != null)
                            .Select(f => new XElement(Tempuri + f, Value(lastDoc, f))));
                        if (lastDoc.Value != "")
                            result.Add(new XElement(Tempuri + "StrPrint", lastDoc.Value));
                    }
                    Console.WriteLine("GetDocToPrint Lk=" + Value(prm, "Lk") + " MacC=" + Value(prm, "MacC") + ": "
                        + (lastDoc == null ? "none" : "document " + Value(lastDoc, "Doc")));
                    break;
                case "DelMobile_PrintServer":
                    XElement doc = data.Elements("Doc").FirstOrDefault(d => Value(d, "Odbc") == Value(request, "Odbc")
                        && Value(d, "Counter") == Value(request, "Counter") && Value(d, "MishtachCounter") == Value(request, "MishtachCounter"));
                    if (doc != null)
                        doc.Remove();
                    Console.WriteLine("DelMobile_PrintServer Counter=" + Value(request, "Counter") + ": " + (doc == null ? "not found" : "removed"));
                    break;
                case "SendError":
                    bool known = lastDoc != null && lastDoc.Parent != null && Value(lastDoc, "Lk") == Value(prm, "Lk");
                    if (known)
                        lastDoc.SetAttributeValue("Error", Value(request, "StrErr"));
                    result.Value = known ? "true" : "false";
                    Console.WriteLine("SendError " + (known ? "document " + Value(lastDoc, "Doc") : "no document") + ": " + Value(request, "StrErr"));
                    break;
                default:
                    throw new NotSupportedException("the stand-in does not serve " + operation);
            }
            if (operation.EndsWith("List") || operation == "GetWorkers")
                Console.WriteLine(operation + " Company=" + Value(prm, "Company") + ": " + result.Elements().Count() + " item(s)");
            return new XElement(Tempuri + (operation + "Response"), result);
        }

        private static string Value(XElement element, string name)
        {
            XElement child = element.Element(Tempuri + name);
            if (child != null)
                return child.Value;
            return (string)element.Attribute(name) ?? "";
        }

        /// <summary>A request value of 0 (or none) matches any.</summary>
        private static bool Matches(XElement item, XElement prm, string name)
        {
            string wanted = Value(prm, name);
            return wanted == "" || wanted == "0" || Value(item, name) == wanted;
        }

        /// <summary>A list for a combo box: a blank C=0 entry ("none"), then the items.</summary>
        private static XElement[] List(string type, IEnumerable<XElement> items)
        {
            return new[] { new XElement(Tempuri + type, new XElement(Tempuri + "C", 0), new XElement(Tempuri + "FullNm", "")) }
                .Concat((items ?? Enumerable.Empty<XElement>()).Select(i => Item(type, i))).ToArray();
        }

        private static XElement Item(string type, XElement item)
        {
            return new XElement(Tempuri + type, new XElement(Tempuri + "C", Value(item, "C")), new XElement(Tempuri + "FullNm", Value(item, "FullNm")));
        }

        private static string Envelope(XElement content)
        {
            return "<?xml version=\"1.0\" encoding=\"utf-8\"?>"
                + new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", Soap), new XElement(Soap + "Body", content))
                    .ToString(SaveOptions.DisableFormatting);
        }
    }
}
