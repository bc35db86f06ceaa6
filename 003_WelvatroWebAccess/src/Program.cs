using System;
using System.Configuration;
using System.Threading;

namespace Welvatro.WebAccess
{
    /// <summary>
    /// Starts the web service on the address of its App.config and serves until the process ends.
    /// </summary>
    static class Program
    {
        static void Main()
        {
            string address = ConfigurationManager.AppSettings["ServiceAddress"];
            // The databases of the connection strings' |DataDirectory| sit beside the program.
            AppDomain.CurrentDomain.SetData("DataDirectory", AppDomain.CurrentDomain.BaseDirectory);
            using (var service = new WebService(address))
            {
                service.Start();
                Console.WriteLine("Welvatro.WebAccess listening on " + address);
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
