// Starts the print-server stand-in (Server.cs): PrintServer.exe [port] [data file].
using System;
using System.IO;
using System.Threading;

namespace PrintServer
{
    static class Program
    {
        static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8642;
            string dataFile = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data.xml");
            Server server = new Server(port, dataFile);
            server.Start();
            Console.WriteLine("print-server stand-in on http://127.0.0.1:" + port + "/ with " + dataFile);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
