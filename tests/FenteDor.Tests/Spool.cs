using System;
using System.IO;

namespace FenteDor.Tests
{
    /// <summary>
    /// A fresh working directory with a spool folder of the given printers (the first is the
    /// default), as the stand-ins read it; PRINTSPOOL points at it for the life of the test.
    /// </summary>
    public sealed class Spool : IDisposable
    {
        public readonly string Folder;
        private readonly string oldDirectory = Environment.CurrentDirectory;

        public Spool(params string[] printers)
        {
            string work = Path.Combine(Path.GetTempPath(), "fentedor-" + Guid.NewGuid().ToString("N"));
            Folder = Path.Combine(work, "spool");
            foreach (string printer in printers)
                Directory.CreateDirectory(Path.Combine(Folder, printer));
            Directory.CreateDirectory(Folder);
            if (printers.Length > 0)
                File.WriteAllText(Path.Combine(Folder, "default"), printers[0]);
            Environment.CurrentDirectory = work;
            Environment.SetEnvironmentVariable("PRINTSPOOL", Folder);
        }

        public byte[] Job(string printer, int n)
        {
            return File.ReadAllBytes(Path.Combine(Folder, printer, n + ".prn"));
        }

        public void Dispose()
        {
            Environment.CurrentDirectory = oldDirectory;
            Environment.SetEnvironmentVariable("PRINTSPOOL", null);
        }
    }
}
