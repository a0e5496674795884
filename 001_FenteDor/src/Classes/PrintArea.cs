using System;

namespace FenteDor.Classes
{
    /// <summary>
    /// The document and sticker printers of one area (areaC).
    /// </summary>
    [Serializable]
    public class PrintArea
    {
        public int areaC { get; set; }
        public string docPrinterName { get; set; }
        public string stickerPrinterName { get; set; }
    }
}
