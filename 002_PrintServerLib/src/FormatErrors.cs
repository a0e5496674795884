/*
 * Records exceptions in an XML error file placed in the executing assembly's folder. HandleError
 * sends the message and source to WindowLog. While _outPutToFile is true, it then calls
 * WriteToFile. WriteToFile first calls getFile, which builds a new XmlDocument with an "errors"
 * root and sets _errFilePath. WriteToFile then appends one ERROR element, with date and time
 * attributes and one child for each non-empty exception field, and saves the document. Because
 * _alwaysNewFile is true, getFile never loads the existing file, so each save replaces it with a
 * document holding just the latest error. parseStackError breaks the stack trace into "part"
 * elements.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using log4net;
using System.Xml;
using System.IO;
using System.Reflection;

namespace PrintServerLib
{
    public static class FormatErrors
    {
        private static string _errFileName = "errLog_" +
            System.IO.Path.GetFileNameWithoutExtension(Assembly.GetExecutingAssembly().CodeBase) + ".xml";
        /// <summary>
        /// The error file in the assembly's folder, set by getFile; WriteToFile saves there.
        /// </summary>
        private static string _errFilePath = null;
        /// <summary>
        /// getFile replaces this document on every call, so it holds only the document currently
        /// being written.
        /// </summary>
        private static XmlDocument _doc = null;
        /// <summary>
        /// When this is false, HandleError passes the exception to ShowMessage instead of writing
        /// the file.
        /// </summary>
        private static bool _outPutToFile = true;
        /// <summary>
        /// When this is false, getFile loads an existing error file, so new errors are added to it.
        /// A file that fails to load is replaced by a fresh document.
        /// </summary>
        private static bool _alwaysNewFile = true;

        /// <summary>
        /// The window log gets only the message and the source; the full record goes to the file.
        /// </summary>
        public static void HandleError(Exception ex)
        {
            WindowLog.WiteLogToWindow("ERROR:\nMessage: " + ex.Message + "\nSource: " + ex.Source);
            if (_outPutToFile)
                WriteToFile(ex);
            else
                ShowMessage(ex);
        }

        /// <summary>
        /// Builds one "Label: value" line, ending in CRLF, for each field that is not string.Empty.
        /// The order is Message, Data, Help link, Source, Target Site, Stack Trace.
        /// </summary>
        public static string CreateMessageFromException(Exception ex)
        {
            string msgToBringBack = "";
            if (ex.Message != string.Empty)
            {
                msgToBringBack += "Message: " + ex.Message + "\r\n";
            }
            if (DataText(ex) != string.Empty)
            {
                msgToBringBack += "Data: " + DataText(ex) + "\r\n";
            }
            if (ex.HelpLink != string.Empty)
            {
                msgToBringBack += "Help link: " + ex.HelpLink + "\r\n";
            }
            if (ex.Source != string.Empty)
            {
                msgToBringBack += "Source: " + ex.Source + "\r\n";
            }
            if (ex.TargetSite.ToString() != string.Empty)
            {
                msgToBringBack += "Target Site: " + ex.TargetSite.ToString() + "\r\n";
            }
            if (ex.StackTrace != string.Empty)
            {
                msgToBringBack += "Stack Trace: " + ex.StackTrace + "\r\n";
            }

            return msgToBringBack;
        }

        /// <summary>
        /// The exception's Data entries as "key=value" pairs, or an empty string when it has none.
        /// </summary>
        private static string DataText(Exception ex)
        {
            // Exception.Data is a non-generic IDictionary, so Cast<object> is needed before
            // Select. Data holding "a"→1 and "b"→2 gives "a=1, b=2", in the order the dictionary
            // enumerates its keys.
            return string.Join(", ", ex.Data.Keys.Cast<object>().Select(key => key + "=" + ex.Data[key]));
        }

        private static void ShowMessage(Exception ex)
        { 
            string msgToBringBack="";
            if (ex.Message != string.Empty)
            { 
               msgToBringBack += "Message: " + ex.Message +"\r\n";
            }
            if (DataText(ex) != string.Empty)
            { 
                msgToBringBack += "Data: " + DataText(ex) + "\r\n";
            }
            if (ex.HelpLink != string.Empty)
            { 
                msgToBringBack += "Help link: " + ex.HelpLink + "\r\n";
            }
            if (ex.Source != string.Empty)
            { 
                msgToBringBack += "Source: " + ex.Source + "\r\n";
            }
            if (ex.TargetSite.ToString() != string.Empty)
            { 
                msgToBringBack += "Target Site: " + ex.TargetSite.ToString() + "\r\n";
            }
            if (ex.StackTrace != string.Empty)
            { 
                msgToBringBack += "Stack Trace: " + ex.StackTrace + "\r\n";
            }
      }

        /// <summary>
        /// getFile must run first, because it sets _doc and _errFilePath, which the rest of this
        /// method uses.
        /// </summary>
        private static void WriteToFile(Exception ex)
        {
            getFile();

            string msg = ex.Message;
            string data = DataText(ex);
            string help = ex.HelpLink;
            string source = ex.Source;
            string target = ex.TargetSite.ToString();
            string stack = ex.StackTrace;
            // In .NET custom formats '/' is the culture's date separator, so under some cultures
            // the date shows '.' or '-' between day, month and two-digit year. The time is in
            // 24-hour form.
            string dt=DateTime.Now.ToString("dd/MM/yy");
            string tm = DateTime.Now.ToString("HH:mm:ss");

            // root is the "errors" element that getFile created, or loaded from the file.
            XmlNode root = _doc.SelectSingleNode("errors");
            XmlNode errNode = _doc.CreateElement("ERROR");

            XmlAttribute attDate = _doc.CreateAttribute("date");
            attDate.Value = dt;
            XmlAttribute attTime = _doc.CreateAttribute("time");
            attTime.Value = tm;
            errNode.Attributes.Append(attDate);
            errNode.Attributes.Append(attTime);

            if (msg != string.Empty)
            {
                XmlNode node = _doc.CreateElement("Message");
                XmlText txt = _doc.CreateTextNode(msg);
                node.AppendChild(txt);
                errNode.AppendChild(node);
            }
            if (data != string.Empty)
            {
                XmlNode node = _doc.CreateElement("Data");
                XmlText txt = _doc.CreateTextNode(data);
                node.AppendChild(txt);
                errNode.AppendChild(node);
            }
            if (help != string.Empty)
            {
                XmlNode node = _doc.CreateElement("Help");
                XmlText txt = _doc.CreateTextNode(help);
                node.AppendChild(txt);
                errNode.AppendChild(node);
            }
            if (source != string.Empty)
            {
                XmlNode node = _doc.CreateElement("Source");
                XmlText txt = _doc.CreateTextNode(source);
                node.AppendChild(txt);
                errNode.AppendChild(node);
            }
            if (target != string.Empty)
            {
                XmlNode node = _doc.CreateElement("Target");
                XmlText txt = _doc.CreateTextNode(target);
                node.AppendChild(txt);
                errNode.AppendChild(node);
            }
            // The stack is stored as "part" children rather than as one text node.
            if (stack != string.Empty)
            {
                XmlNode node = _doc.CreateElement("Stack");
                parseStackError(ref node,stack);
                errNode.AppendChild(node);
            }

            root.AppendChild(errNode);
            // Save writes the whole document to _errFilePath and replaces the file's earlier
            // content.
            _doc.Save(_errFilePath);
        }


        private static void parseStackError(ref XmlNode node, string message)
        {
            try
            {
                string msg = message.Replace(" at ", "#").Trim();

                string[] parts = msg.Split('#');
                foreach (string item in parts)
                {
                    string str = item.Replace(" in ", "#");
                    str = str.Replace(":line ", "#");
                    string[] arr = str.Split('#');

                    // The empty piece before the first frame, and frames without file information,
                    // have only one field and are skipped. A frame with a file but no line number
                    // gets an empty line.
                    if (arr.Length < 2)
                        continue;

                    string at = arr[0];
                    string FilePath = arr[1];
                    string line = arr.Length > 2 ? arr[2].Trim() : string.Empty;

                    XmlNode errNode = _doc.CreateElement("part");
                    XmlAttribute atrAt = _doc.CreateAttribute("at");
                    XmlAttribute atrLine = _doc.CreateAttribute("line");
                    atrAt.Value = at;
                    atrLine.Value = line;
                    errNode.Attributes.Append(atrLine);
                    errNode.Attributes.Append(atrAt);
                    node.AppendChild(errNode);
                }
            }
            catch (Exception) { }

        }

        private static void getFile()
        {
            // A fresh document is created on every call, whether or not the file is then loaded
            // into it.
            _doc = new XmlDocument();
            bool isLoaded = false;
            string str = Assembly.GetExecutingAssembly().CodeBase;
            str = str.Replace(Path.GetFileName(str),"");
            str = new Uri(str).LocalPath;
            str +=  _errFileName;
            _errFilePath = str;
            // The file is loaded only when it exists and _alwaysNewFile is false. A failed load is
            // swallowed, and the fresh document below is used instead.
            if (File.Exists(str) && (!_alwaysNewFile))
            {
                try 
                { 
                    _doc.Load(str);
                    isLoaded = true;
                }
                catch { }
            }
            // The declaration is appended before the root element, because XmlDocument requires
            // the declaration to be the first node.
            if (!isLoaded)
            {
                // Write down the XML declaration
                XmlDeclaration xmldecl = _doc.CreateXmlDeclaration("1.0", null, null);
                XmlNode errNode = _doc.CreateElement("errors");
                _doc.AppendChild(xmldecl);
                _doc.AppendChild(errNode);
            }
        }

    }
}
