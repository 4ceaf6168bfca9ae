/*
 * Runs the crypt service as a console process: CreateHost builds an unopened host with one basic
 * HTTP endpoint, and Main opens it, waits for Enter, then closes it.
 */
using System;
using System.ServiceModel;

using MyCryptographyService.ServiceContracts;
using MyCryptographyService.ServiceImplementation;

namespace MyCryptographyService.Host
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            string address = args.Length > 0 ? args[0] : "http://localhost:8080/CryptService";
            ServiceHost host = CreateHost(address);
            host.Open();
            Console.WriteLine("CryptService listening on " + address + "; press Enter to stop.");
            Console.ReadLine();
            host.Close();
        }

        /// <summary>
        /// Returns the host unopened so the tests can open it on their own address.
        /// </summary>
        public static ServiceHost CreateHost(string address)
        {
            ServiceHost host = new ServiceHost(typeof(CryptService));
            host.AddServiceEndpoint(typeof(ICryptService), new BasicHttpBinding(), address);
            return host;
        }
    }
}
