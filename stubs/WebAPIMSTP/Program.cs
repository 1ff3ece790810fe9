// Replacement for the WebAPIMSTP web service: a console program serving {address}/WebAPIMSTP/api/
// from data.json beside it. Argument: the address, default http://localhost:13015/.
using System;
using System.IO;

namespace WebAPIMSTP
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            string address = args.Length > 0 ? args[0] : "http://localhost:13015/";
            var server = new WebServer(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data.json"));
            server.Start(address);
            Console.WriteLine("WebAPIMSTP replacement serving " + address.TrimEnd('/') + "/WebAPIMSTP/api/ (Ctrl+C stops it)");
            System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
        }
    }
}
