/*
 * Self-hosts Service1 over WCF with one basic HTTP endpoint for IService at a fixed local address,
 * serving until Enter is pressed and then closing the host.
 */
using System;
using System.ServiceModel;

namespace wsqlcon
{
    // Stand-in for the IIS host: serves Service1 over basicHttpBinding.
    class Program
    {
        static void Main()
        {
            ServiceHost host = new ServiceHost(typeof(Service1), new Uri("http://localhost:8080/Service1.svc"));
            host.AddServiceEndpoint(typeof(IService), new BasicHttpBinding(), "");
            host.Open();
            Console.WriteLine("Listening at " + host.BaseAddresses[0] + "; press Enter to stop.");
            Console.ReadLine();
            host.Close();
        }
    }
}
