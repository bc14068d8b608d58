using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using MeridianConfigurator;
using ORDERSERVERLib;
using PRESISTENTCOMLib;
using RESTAURANTLib;
using Xunit;

namespace Tests
{
	// The configurator's classes as the point-of-sale host drives them (examples/HostExample): the
	// dialog, the price list's extension, the production places, the order items and the printing.
	[Collection("Replacement server")]
	public class HostExampleTests
	{
		// The host's price list Lunch: Food holds Pizza (10.00 net, 24% VAT) with the ingredient Cheese.
		private class Lunch
		{
			public readonly RPriceList PriceList = new RPriceList();
			public readonly RMaterialProduct Pizza = new RMaterialProduct();
			public readonly RIngredAccompProd Cheese = new RIngredAccompProd();
			public readonly ProductPrice Price;

			public Lunch()
			{
				var vat = new VatCategory();
				vat.VatPerc = 24;
				((ISharePersistObj)vat).Update();
				var cheese = new RMaterialProduct();
				cheese.Name = "Cheese";
				((ISharePersistObj)cheese).Update();
				Cheese.Name = "Cheese";
				Cheese.QuantCode = 1;
				Cheese.PutIngreddAccompProd((MaterialProduct)cheese);
				((ISharePersistObj)Cheese).Update();
				Pizza.Name = "Pizza";
				Pizza.vat = vat;
				Pizza.AddIngredAccompProd(Cheese);
				((ISharePersistObj)Pizza).Update();
				PriceList.Name = "Lunch";
				((ISharePersistObj)PriceList).Update();
				var food = new RSaleProdCategEquivalence();
				food.Name = "Food";
				food.AddRMaterialProduct(Pizza);
				food.Update();
				((COMPOSITEINTRFLib.IComponent)PriceList.GetRootCategory()).Add((COMPOSITEINTRFLib.IComponent)food);
				Price = PriceList.GetPriceFor((SaleProduct)Pizza, 1);
				Price.Price = 10;
				((ISharePersistObj)Price).Update();
			}

			// The extension made by the host and filled from the price list, as the example does.
			public IPriceListEx Menu()
			{
				var menu = (IPriceListEx)PriceList.PriceListEx;
				menu.TransferData(PriceList);
				((ISharePersistObj)PriceList).Update();
				return menu;
			}

			public Ingredient CheeseInMenu()
			{
				return (Ingredient)((Product)Menu().GetProductPrice(Pizza)).Ingredients[0];
			}
		}

		// A production place with the products the configurator gave it.
		private static RProductionPlace Place(string name, string products, string attributes = "")
		{
			var place = new RProductionPlace();
			place.Name = name;
			place.PrinterName = name + " printer";
			place.ProductionPlaceEx = "<Main" + attributes + ">" + products + "</Main>";
			((ISharePersistObj)place).Update();
			return place;
		}

		private static string Holding(string product)
		{
			return "<Products><Product PRODUID='" + product + "'/></Products>";
		}

		// Two pizzas for table 3 from the device pda1, stored as the host stores them.
		private static RMaterialOrderItem Order(Lunch lunch)
		{
			var order = new RMaterialOrder();
			order.tableNumber = 3;
			order.itsPriceList = lunch.PriceList;
			order.Update();
			var line = new RMaterialOrderItem();
			line.Name = "Pizza";
			line.Amount = 2;
			line.tableNumber = 3;
			line.DeviceID = "pda1";
			line.PutSaleProduct((SaleProduct)lunch.Pizza);
			order.AddOrderItem((OrderItem)line);
			((ISharePersistObj)line).Update();
			return line;
		}

		private static string[] Tickets(object items)
		{
			var col = (IPsetItemCol)items;
			return Enumerable.Range(1, col.Count()).Select(i => (RMaterialOrderItem)col.Item(i))
				.Select(t => t.Name + " x" + t.Amount + " @" + t.PRodPlaceID).ToArray();
		}

		[Fact]
		public void TheHostOpensTheConfiguratorAsADialogOnItsPriceList()
		{
			using (new HostDatabases())
			{
				int answer = 0;
				string[] tree = null;
				object locale = null;
				Exception failure = null;
				// The host's own thread makes the price list and its extension, then opens the dialog.
				var host = new Thread(() =>
				{
					// Closes the dialog from its own thread once it shows, as the user does.
					var timer = new System.Windows.Forms.Timer { Interval = 200 };
					timer.Tick += (s, e) =>
					{
						var shown = Application.OpenForms.OfType<ProductsUI>().FirstOrDefault(f => f.Visible);
						if (shown == null)
							return;
						timer.Stop();
						tree = RunningConfigurator.Walk(shown.ProductsTree.Nodes).Select(n => n.Text).ToArray();
						locale = ((ComboBox)shown.Controls.Find("Locale", true).Single()).SelectedItem;
						shown.Close();
					};
					try
					{
						var lunch = new Lunch();
						lunch.Menu();
						timer.Start();
						answer = ((UIACTIVEXLib.IDialog)new ProductsUI()).ViewModal(lunch.PriceList);
						// Shown on the price list of a menu made for Greek, the window takes its locale.
						((PriceListEx)lunch.PriceList.PriceListEx).MenuCategory.CategoryElement.OwnerDocument.DocumentElement.SetAttribute("Locale", "el");
						var view = new ProductsUI();
						((UIACTIVEXLib.IDialog)view).View(lunch.PriceList, 0, 0);
						timer.Start();
						Application.Run(view);
					}
					catch (Exception ex)
					{
						failure = ex;
					}
				}) { IsBackground = true };
				host.SetApartmentState(ApartmentState.STA);
				host.Start();
				Assert.True(host.Join(TimeSpan.FromSeconds(90)), "the dialog did not close");
				Assert.Null(failure);
				Assert.Equal(1, answer);
				Assert.Contains("Lunch", tree);
				Assert.Contains("Food", tree);
				Assert.Equal("Greek", locale);
			}
		}

		[Fact]
		public void ThePriceListsExtensionIsMadeAndFilledFromThePriceList()
		{
			using (new HostDatabases())
			{
				var lunch = new Lunch();
				var menu = lunch.Menu();
				Assert.Same(lunch.PriceList, menu.RPriceList);
				Assert.Contains("MenuID=\"" + lunch.PriceList.RowGOID + "\"", menu.PriceListXML);
				var pizza = (Product)menu.GetProductPrice(lunch.Pizza);
				Assert.Equal(12.4, pizza.Price, 6);
				Assert.Equal(lunch.Pizza.GOID, pizza.PRODUID.ToString());
				Assert.Equal("Food", ((Category)menu.GetCategory(lunch.Pizza)).Name);

				// An update rebuilds the menu from the price list: the new price, Food still once.
				lunch.Price.Price = 20;
				menu = lunch.Menu();
				Assert.Equal(24.8, ((Product)menu.GetProductPrice(lunch.Pizza)).Price, 6);
				Assert.Single(((PriceListEx)menu).MenuCategory.SubCategories);

				// A product of no category of the list is in no menu.
				var water = new RMaterialProduct();
				water.Name = "Water";
				water.GOID = Guid.NewGuid().ToString();
				((ISharePersistObj)water).Update();
				Assert.Null(menu.GetProductPrice(water));
				Assert.Null(menu.GetCategory(water));
			}
		}

		[Fact]
		public void AnOrderLineGoesToTheProductionPlaceOfItsProduct()
		{
			using (new HostDatabases())
			{
				var lunch = new Lunch();
				lunch.Menu();
				var kitchen = Place("Kitchen", Holding(lunch.Pizza.GOID));
				var line = Order(lunch);
				IProductionPlaceEx places = new ProductionPlaceEx();
				((ProductionPlaceEx)places).RefreshDefaultProductionPlaces();

				Assert.Same(kitchen, places.GetRProductionPlaceFor(lunch.Pizza.GOID, line.DeviceID, line.tableNumber));
				Assert.Same(kitchen, places.GettheProductionPlace(kitchen.IntOID));
				Assert.Null(places.GetRProductionPlaceFor(Guid.NewGuid().ToString(), line.DeviceID, 3));

				// A product of two places goes to the one of the device that took the order.
				var terrace = Place("Terrace bar", Holding(lunch.Pizza.GOID) + "<Devices><Device>pda1</Device></Devices>");
				((ProductionPlaceEx)places).RefreshDefaultProductionPlaces();
				Assert.Same(terrace, places.GetRProductionPlaceFor(lunch.Pizza.GOID, "pda1", 3));
				Assert.Null(places.GetRProductionPlaceFor(lunch.Pizza.GOID, "pda2", 3));
			}
		}

		[Fact]
		public void AnIngredientOfAnotherProductionPlaceMakesItsOwnTicket()
		{
			using (new HostDatabases())
			{
				var lunch = new Lunch();
				string cheese = lunch.CheeseInMenu().PRODUID.ToString();
				Place("Kitchen", Holding(lunch.Pizza.GOID));
				var grill = Place("Grill", Holding(cheese));
				var line = Order(lunch);
				IProductionPlaceEx places = new ProductionPlaceEx();
				((ProductionPlaceEx)places).RefreshDefaultProductionPlaces();

				Assert.Equal(new[] { "Cheese - Pizza x1 @" + grill.IntOID }, Tickets(places.GetSubOrderItems(line)));

				// A place that prints whole items gets a copy of the line instead.
				var wholeGrill = Place("Grill", Holding(cheese), " PrintOrderItemForIngredient='True'");
				((ISharePersistObj)grill).Delete(1);
				((ProductionPlaceEx)places).RefreshDefaultProductionPlaces();
				Assert.Equal(new[] { "Pizza x2 @" + wholeGrill.IntOID }, Tickets(places.GetSubOrderItems(line)));

				// Without cheese: no ticket.
				var without = new RIngredAccompProd();
				without.GOID = lunch.Cheese.GOID;
				without.HasChange = 1;
				without.QuantCode = 0;
				line.AddIngredAccomp(without);
				Assert.Empty(Tickets(places.GetSubOrderItems(line)));
			}
		}

		[Fact]
		public void OrderItemsLoadWithoutTheHostsSqlServerAndHaveNoKind()
		{
			using (new HostDatabases())
			{
				var line = Order(new Lunch());
				IRestaurantOrderItemsEx items = new RestaurantOrderItemsEx();
				items.LoadOrderItems(DateTime.Today, DateTime.Today.AddDays(1));
				// The kinds come from the host's SQL server only; the stand-in has none.
				Assert.Equal(0, items.GetOrderItemType(((ISharePersistObj)line).IntOID));
			}
		}

		// The host's printer as a test sees it: what each report was asked to print.
		private class Printer : IRawPrintReportFactoryClass, IRawPrintReport
		{
			public string Printed;
			public bool Fails;

			public IRawPrintReport CreateRawReport()
			{
				return this;
			}

			public bool PrintOrder(object mOrder, object orderItems, string reportName, string printerName)
			{
				if (Fails)
					throw new InvalidOperationException("out of paper");
				Printed = reportName + " " + ((RMaterialOrder)mOrder).tableNumber + " " + string.Join(",", Tickets(orderItems)) + " on " + printerName;
				return true;
			}
		}

		[Fact]
		public void AnOrderPrintsThroughThePrinterTheHostHandsIn()
		{
			using (new HostDatabases())
			{
				var line = Order(new Lunch());
				var lines = new PsetItemColForLoad();
				lines.AddItem((IPSetObject)line);
				var order = line.GetOrder();
				IRawPrintReport report = new RawPrintReport();
				var printer = new Printer();
				try
				{
					Assert.False(report.PrintOrder(order, lines, "Order", "Kitchen printer"));
					RawPrintReport.RawPrintReportFactoryClass = printer;
					Assert.True(report.PrintOrder(order, lines, "Order", "Kitchen printer"));
					Assert.Equal("Order 3 Pizza x2 @0 on Kitchen printer", printer.Printed);
					printer.Fails = true;
					Assert.False(report.PrintOrder(order, lines, "Order", "Kitchen printer"));
				}
				finally
				{
					RawPrintReport.RawPrintReportFactoryClass = null;
				}
			}
		}
	}
}
