using System;

namespace FenteDor.Classes
{
    public enum PrinterType { Wide = 0, Narrow = 1 }

    /// <summary>
    /// One row of the department-printer screen: documents of this company, warehouse, branch
    /// (0 = any) and workers (empty or "," = any, else ",c1,c2,") print on printerName.
    /// </summary>
    [Serializable]
    public class PrintDepartment
    {
        public int depIndex { get; set; }
        public string printerName { get; set; }
        public PrinterType printerType { get; set; }
        public int StoreCompany { get; set; }
        public int SnifCompany { get; set; }
        public int Company { get; set; }
        public string workerList { get; set; }
    }
}
