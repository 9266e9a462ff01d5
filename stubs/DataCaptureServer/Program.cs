// Stand-in for the ERP server's data capture SOAP service, which can't be had here.
// Usage: DataCaptureServer.exe PORT [DATAFILE]; it serves http://127.0.0.1:PORT/ until stopped.
using System;
using System.IO;
using System.Threading;

namespace DataCaptureServer
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            string dataFile = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data.xml");
            new Server(dataFile).Start(int.Parse(args[0]));
            Console.WriteLine("Data capture service stand-in listening on http://127.0.0.1:" + args[0] + "/");
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
