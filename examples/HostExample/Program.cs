using System;
using System.IO;
using MeridianConfigurator;
using ORDERSERVERLib;
using PRESISTENTCOMLib;
using RESTAURANTLib;

namespace HostExample
{
    // The point-of-sale host's part for the configurator (003): it binds its databases (a new pair
    // in the data folder every run), keeps a price list, has the price list's extension (PriceListEx)
    // made and filled from it, opens the configurator as a dialog on it and, once the user closes
    // it, takes an order: routes its line to a production place, loads the day's order items and
    // prints the tickets through its printer (here a stand-in that writes them out).
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            string folder = args.Length == 2 && args[0] == "--data" ? args[1] : Path.Combine(Path.GetTempPath(), "HostExample");
            Directory.CreateDirectory(folder);
            DBmanipulatorClass databases = new DBmanipulatorClass();
            foreach (string alias in new[] { "OrderServer", "salesappreg" })
            {
                File.Delete(Path.Combine(folder, alias + ".xml"));
                databases.SetDbPath(alias, Path.Combine(folder, alias + ".xml"), "", "", "");
            }

            // A price list in the database: Lunch, whose category Food holds Pizza (10.00 net,
            // 24% VAT) with its ingredient Cheese.
            VatCategory vat = new VatCategory();
            vat.VatPerc = 24;
            ((ISharePersistObj)vat).Update();
            RMaterialProduct cheese = new RMaterialProduct();
            cheese.Name = "Cheese";
            ((ISharePersistObj)cheese).Update();
            RIngredAccompProd withCheese = new RIngredAccompProd();
            withCheese.Name = "Cheese";
            withCheese.price = 1;
            withCheese.QuantCode = 1;
            withCheese.PutIngreddAccompProd((MaterialProduct)cheese);
            ((ISharePersistObj)withCheese).Update();
            RMaterialProduct pizza = new RMaterialProduct();
            pizza.Name = "Pizza";
            pizza.vat = vat;
            pizza.AddIngredAccompProd(withCheese);
            ((ISharePersistObj)pizza).Update();
            RPriceList lunch = new RPriceList();
            lunch.Name = "Lunch";
            ((ISharePersistObj)lunch).Update();
            RSaleProdCategEquivalence food = new RSaleProdCategEquivalence();
            food.Name = "Food";
            food.AddRMaterialProduct(pizza);
            food.Update();
            ((COMPOSITEINTRFLib.IComponent)lunch.GetRootCategory()).Add((COMPOSITEINTRFLib.IComponent)food);
            ProductPrice price = lunch.GetPriceFor((SaleProduct)pizza, 1);
            price.Price = 10;
            ((ISharePersistObj)price).Update();

            // The price list's extension, made from PriceListEx's class id, filled from the price
            // list and stored with it.
            IPriceListEx menu = (IPriceListEx)lunch.PriceListEx;
            menu.TransferData(lunch);
            ((ISharePersistObj)lunch).Update();
            Product pizzaInMenu = (Product)menu.GetProductPrice(pizza);
            Console.WriteLine("menu: {0} in {1} at {2}", pizzaInMenu.Name, ((Category)menu.GetCategory(pizza)).Name, pizzaInMenu.Price);

            // Two production places, with the products the configurator gave each: the kitchen
            // cooks the pizzas, the grill the cheese.
            RProductionPlace kitchen = Place("Kitchen", pizza.GOID, "Pizza");
            RProductionPlace grill = Place("Grill", ((Ingredient)pizzaInMenu.Ingredients[0]).PRODUID.ToString(), "*Cheese");

            // The configurator as a dialog on the price list; the host waits until it is closed.
            UIACTIVEXLib.IDialog configurator = new ProductsUI();
            configurator.ViewModal(lunch);

            // An order at table 3 from the device pda1: two pizzas.
            RMaterialOrder order = new RMaterialOrder();
            order.tableNumber = 3;
            order.CodeNumber = 1;
            order.itsPriceList = lunch;
            order.ordDate = DateTime.Now;
            order.Update();
            RMaterialOrderItem line = new RMaterialOrderItem();
            line.Name = "Pizza";
            line.Amount = 2;
            line.Price = pizzaInMenu.Price;
            line.tableNumber = 3;
            line.DeviceID = "pda1";
            line.MoveDate = DateTime.Now;
            line.PutSaleProduct((SaleProduct)pizza);
            order.AddOrderItem((OrderItem)line);
            ((ISharePersistObj)line).Update();

            // The line goes to its production place; its ingredients may make tickets for others.
            IProductionPlaceEx places = new ProductionPlaceEx();
            RProductionPlace place = (RProductionPlace)places.GetRProductionPlaceFor(pizza.GOID, line.DeviceID, line.tableNumber);
            line.PRodPlaceID = place.IntOID;
            ((ISharePersistObj)line).Update();
            Console.WriteLine("{0} goes to {1}", line.Name, place.Name);
            IPsetItemCol tickets = (IPsetItemCol)places.GetSubOrderItems(line);
            for (int i = 1; i <= tickets.Count(); i++)
            {
                RMaterialOrderItem ticket = (RMaterialOrderItem)tickets.Item(i);
                Console.WriteLine("{0} goes to {1}", ticket.Name, ((ISharePersistObj)places.GettheProductionPlace(ticket.PRodPlaceID)).Name);
            }

            // The day's order items and their kinds (1 table, 2 delivery, 3 takeaway).
            IRestaurantOrderItemsEx orderItems = new RestaurantOrderItemsEx();
            orderItems.LoadOrderItems(DateTime.Today, DateTime.Today.AddDays(1));
            Console.WriteLine("kind of the line {0}: {1}", line.IntOID, orderItems.GetOrderItemType(line.IntOID));

            // The tickets printed through the host's printer.
            RawPrintReport.RawPrintReportFactoryClass = new Printer(folder);
            IRawPrintReport report = new RawPrintReport();
            PsetItemColForLoad kitchenLines = new PsetItemColForLoad();
            kitchenLines.AddItem((IPSetObject)line);
            Console.WriteLine("kitchen ticket printed: {0}", report.PrintOrder(order, kitchenLines, "Order", kitchen.PrinterName));
            Console.WriteLine("grill ticket printed: {0}", report.PrintOrder(order, tickets, "Order", grill.PrinterName));

            // The host ends its process, and with it the configurator's menu synchronisation threads.
            Environment.Exit(0);
        }

        static RProductionPlace Place(string name, string product, string productName)
        {
            RProductionPlace place = new RProductionPlace();
            place.Name = name;
            place.PrinterName = name + " printer";
            place.ProductionPlaceEx = "<Main><Products><Product Name='" + productName + "' PRODUID='" + product + "'/></Products></Main>";
            ((ISharePersistObj)place).Update();
            return place;
        }
    }
}
