using System;
using System.IO;
using System.Threading;
using System.Xml;
using MeridianConfigurator;
using MeridianConfiguratorBridge;
using PRESISTENTCOMLib;

namespace BridgeExample
{
    // The point-of-sale host's part for the bridge plug-in (006): it binds its databases (a new
    // pair in the data folder every run), has its tables 1 to 4, creates the bridge, starts it and
    // hands it a price list's category tree. Then the bridge serves devices until Ctrl+C.
    static class Program
    {
        const string Menu =
            "<Menu PriceListName='Lunch'>" +
            "<Category Printer='Bar'><name>Drinks</name><RedColor>200</RedColor><GreenColor>220</GreenColor><BlueColor>255</BlueColor>" +
            "<product Price='2.48' Vat='24'><name>Cola</name></product>" +
            "<SubCategory><name>Coffees</name><product Price='3.1' Vat='24'><name>Espresso</name></product></SubCategory></Category>" +
            "<Category><name>Food</name><product Price='12.4' Vat='24'><name>Pizza</name>" +
            "<IngredAccompProd Price='1.24'><name>Olives</name><SelectedInPDA>1</SelectedInPDA></IngredAccompProd></product></Category>" +
            "</Menu>";

        static void Main(string[] args)
        {
            string folder = args.Length == 2 && args[0] == "--data" ? args[1] : Path.Combine(Path.GetTempPath(), "BridgeExample");
            Directory.CreateDirectory(folder);
            DBmanipulatorClass databases = new DBmanipulatorClass();
            foreach (string alias in new[] { "OrderServer", "salesappreg" })
            {
                File.Delete(Path.Combine(folder, alias + ".xml"));
                databases.SetDbPath(alias, Path.Combine(folder, alias + ".xml"), "", "", "");
            }
            for (int number = 1; number <= 4; number++)
            {
                RESTAURANTLib.RTable table = new RESTAURANTLib.RTable();
                table.Name = "Table " + number;
                table.resNumber = number;
                ((ISharePersistObj)table).Update();
            }

            MeridianBridge bridge = new MeridianBridge();
            bridge.Start();
            XmlDocument menu = new XmlDocument();
            menu.LoadXml(Menu);
            ProductsUI.ProductsDoc = menu;
            bridge.TransferPriceList(new Category(menu, null, null));

            IPsetItemCol products = (new RESTAURANTLib.RMaterialProductFactory() as IPersistentSet).GetPsetItemCol();
            for (int i = 1; i <= products.Count(); i++)
                Console.WriteLine("product {0}: {1}", products.Item(i).IntOID, products.Item(i).Name);
            Console.WriteLine("Host database: {0}. The bridge serves devices on port 49185; Ctrl+C ends.", folder);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
