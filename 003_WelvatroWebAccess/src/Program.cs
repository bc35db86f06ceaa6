using System;
using System.Configuration;
using System.Threading;

namespace Welvatro.WebAccess
{
    /// <summary>
    /// Starts the web service on the address of the App.config and serves until the process ends.
    /// </summary>
    static class Program
    {
        static void Main()
        {
            string address = ConfigurationManager.AppSettings["ServiceAddress"];
            using (var service = new WebService(address))
            {
                service.Start();
                Console.WriteLine("Welvatro.WebAccess listening on " + address);
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
