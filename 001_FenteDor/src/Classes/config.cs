using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace FenteDor.Classes
{
    /// <summary>
    /// The station's local configuration: login code and printers. The file Config.xml in the
    /// working directory holds one serialized config.
    /// </summary>
    [Serializable]
    public class config
    {
        static readonly string FILE_NAME = "Config.xml";

        public string LoginKod { get; set; }
        public string StikerDefaultPrinter { get; set; }
        public bool SwPrintMadbeka { get; set; }
        public string Likut_StickerPrinter { get; set; }
        public bool SwPrintByMac { get; set; }
        public string RemoteStoragePrinter { get; set; }
        public List<string> boxPrinters { get; set; }
        public bool SwPrintBoxes { get; set; }
        public List<PrintArea> printersByArea { get; set; }
        public bool SwPrintByArea { get; set; }
        public List<PrintDepartment> printers { get; set; }

        /// <summary>
        /// Replaces the department printers and saves the whole configuration.
        /// </summary>
        public bool SetDepartmentPrinters(List<PrintDepartment> _printers)
        {
            printers = _printers;
            return SaveToXML(this);
        }

        public static bool SaveToXML(config obj)
        {
            try
            {
                XmlSerializer x = new XmlSerializer(typeof(config));
                // StreamWriter overwrites the whole file.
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

        /// <summary>
        /// Any failure, including a missing file, returns an empty configuration.
        /// </summary>
        public static config LoadFromXML()
        {
            try
            {
                XmlSerializer deserializer = new XmlSerializer(typeof(config));
                TextReader textReader = new StreamReader(FILE_NAME);
                config Prefs;
                Prefs = (config)deserializer.Deserialize(textReader);
                textReader.Close();
                return Prefs;
            }
            catch
            {
                return new config();
            }
        }
    }
}
