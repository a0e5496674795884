/*
 * Keeps a log of print jobs in PrintLog.xml, in the current working directory, as an XmlSerializer
 * list of PrintLog records. SetPrintLog builds a record stamped with the current time and passes
 * it to AppandToXML. When the file is absent, AppandToXML creates it through SaveToXML. Otherwise
 * it serializes the single record, strips the namespace declarations and XML declaration, and
 * appends the record under the file's existing root. LoadFromXML reads the whole list back. Each
 * method reports failure by returning false or an empty list rather than throwing.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

namespace PrintServerLib
{
    [Serializable]
    public class PrintLog
    {
        /// <summary>
        /// The name is relative, so the file path depends on the process's current directory.
        /// </summary>
        static readonly string FILE_NAME = "PrintLog.xml";

        public DateTime DateNow { get; set; }
        public string DocURL { get; set; }
        public int Mobile_PrintServer_Counter { get; set; }
        public long Doc { get; set; }
        public int WorkStationC { get; set; }
        public bool SwError { get; set; }
        public string PrinterNm { get; set; }

        public PrintLog()
        {
            DocURL = string.Empty;
            // DateNow is set at construction, so each record carries the time its object was
            // created.
            DateNow = DateTime.Now;
            Doc = 0;
        }

        public static bool SetPrintLog(string _DocURL, int _Mobile_PrintServer_Counter, long _Doc, int _WorkStationC, bool _SwError, string _PrinterNm)
        {
            PrintLog newItem = new PrintLog()
            {
                DocURL = _DocURL,
                Mobile_PrintServer_Counter = _Mobile_PrintServer_Counter,
                Doc = _Doc,
                WorkStationC = _WorkStationC,
                SwError = _SwError,
                PrinterNm = _PrinterNm
            };
            return AppandToXML(newItem);
        }

        /// <summary>
        /// Replaces any existing file with the whole list. XmlSerializer names the root element
        /// ArrayOfPrintLog, which is the root AppandToXML appends to.
        /// </summary>
        public static bool SaveToXML(List<PrintLog> obj)
        {
            try
            {
                XmlSerializer x = new XmlSerializer(typeof(List<PrintLog>));
                TextWriter tx = new StreamWriter(FILE_NAME);

                x.Serialize(tx, obj);
                tx.Close();

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        
        public static bool AppandToXML(PrintLog obj)
        {
            try
            {
                // The first record creates the file as a one-item list, so the file always has the
                // list root that later appends need.
                if (!FileExists())
                {
                    List<PrintLog> ls = new List<PrintLog>();
                    ls.Add(obj);
                    return SaveToXML(ls);
                }

                XmlDocument doc = new XmlDocument();
                // Load the XML file in to the Document
                doc.Load(FILE_NAME);
                // Create a new node
                XmlNode node = doc.CreateNode(XmlNodeType.Element, "PrintLog", null);
                XmlSerializer x = new XmlSerializer(typeof(PrintLog));
                System.IO.StringWriter stringWriter = new System.IO.StringWriter();
                x.Serialize(stringWriter, obj);
                // StringWriter output starts with a utf-16 XML declaration, and its root carries
                // xsi and xsd namespace declarations. Both are removed before the text is set as
                // InnerXml. The Replace calls match exact text, so output in any other form passes
                // through unchanged.
                node.InnerXml = stringWriter.ToString().Replace("xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\"", "").Replace("<?xml version=\"1.0\" encoding=\"utf-16\"?>", "");

                // Add the serialized record, not the node that wraps it, to exist file
                doc.DocumentElement.AppendChild(node["PrintLog"]);
                doc.Save(FILE_NAME);

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Any failure, whether a missing file or unreadable XML, returns an empty list, so callers
        /// cannot tell an empty log from an unreadable one.
        /// </summary>
        public static List<PrintLog> LoadFromXML()
        {
            try
            {

                XmlSerializer deserializer = new XmlSerializer(typeof(List<PrintLog>));
                // The file is closed whether or not it reads.
                using (TextReader textReader = new StreamReader(FILE_NAME))
                {
                    List<PrintLog> Prefs;
                    Prefs = (List<PrintLog>)deserializer.Deserialize(textReader);
                    textReader.Close();
                    return Prefs;
                }
            }
            catch
            {
                return new List<PrintLog>();
            }
        }

        public static bool FileExists()
        {
            // Returns false when the file is absent or when the check throws.
            try
            {
                if (File.Exists(FILE_NAME))
                {
                    return true;
                }
            }
            catch
            {
            }
            return false;
        }
    }
}
