// Stands in for the servers the programs call, which cannot be had here: the maker's menu server
// (IMeridianMenus), its shop service (ZoomMarketService and the AlriNo service), its storage of
// menus, the application-registration file and message server, the price-list sync service,
// the menu translation endpoints, the update server of 002's product catalogue, and the outside
// geocoder and WooCommerce shop.
// One process on 127.0.0.1: WCF (BasicHttpBinding, SOAP 1.1, no security) on one port and plain
// HTTP on a second one, because one Mono process cannot share a port between a ServiceHost and an
// HttpListener. Everything it is given is kept in the data folder, so a restart keeps it.
//
//   mono MenuServer.exe --data <dir> [--wcf-port 8090] [--http-port 8091]
using System;
using System.IO;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.Threading;
using System.Xml;

namespace MenuServer
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            string data = null;
            int wcfPort = 8090, httpPort = 8091;
            for (int i = 0; i < args.Length; i++)
            {
                string value = i + 1 < args.Length ? args[i + 1] : null;
                switch (args[i])
                {
                    case "--data": data = value; i++; break;
                    case "--wcf-port": wcfPort = int.Parse(value); i++; break;
                    case "--http-port": httpPort = int.Parse(value); i++; break;
                    default:
                        Console.Error.WriteLine("usage: mono MenuServer.exe --data <dir> [--wcf-port 8090] [--http-port 8091]");
                        return 2;
                }
            }
            if (string.IsNullOrWhiteSpace(data))
            {
                Console.Error.WriteLine("usage: mono MenuServer.exe --data <dir> [--wcf-port 8090] [--http-port 8091]");
                return 2;
            }

            var store = new Store(Path.GetFullPath(data), "http://127.0.0.1:" + wcfPort + "/", "http://127.0.0.1:" + httpPort + "/");

            var binding = new BasicHttpBinding(BasicHttpSecurityMode.None)
            {
                MaxReceivedMessageSize = 64 * 1024 * 1024,
                MaxBufferSize = 64 * 1024 * 1024,
                ReaderQuotas = XmlDictionaryReaderQuotas.Max
            };

            // One ServiceHost for all three services on one listen address: under Mono a second
            // ServiceHost on the same port fails, and of several listen addresses on one port only
            // the first is answered. The configurator makes its AlriNo client with the shop
            // service's address, so that address answers the AlriNo contract too.
            var listenUri = new Uri(store.WcfBase);
            var host = new ServiceHost(new MenuServices(store), listenUri);
            host.AddServiceEndpoint(typeof(IMeridianMenus), binding, "MeridianMenus.svc", listenUri);
            host.AddServiceEndpoint(typeof(IZoomMarketService), binding, "ZoomMarketService.svc", listenUri);
            host.AddServiceEndpoint(typeof(IAlriNoService), binding, "ZoomMarketService.svc", listenUri);
            host.AddServiceEndpoint(typeof(IAlriNoService), binding, "AlriNoService.svc", listenUri);
            ShowFaults(host);
            host.Open();

            var http = new HttpServer(store);
            http.Start();

            Console.WriteLine("MenuServer: data " + store.Root);
            Console.WriteLine("MenuServer: WCF  " + store.WcfBase + "MeridianMenus.svc, ZoomMarketService.svc, AlriNoService.svc");
            Console.WriteLine("MenuServer: HTTP " + store.HttpBase);
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }

        // A service error reaches the caller as a fault with its message, as the programs show it.
        private static void ShowFaults(ServiceHost host)
        {
            var debug = host.Description.Behaviors.Find<ServiceDebugBehavior>();
            if (debug == null)
            {
                debug = new ServiceDebugBehavior();
                host.Description.Behaviors.Add(debug);
            }
            debug.IncludeExceptionDetailInFaults = true;
        }
    }
}
