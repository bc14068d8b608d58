using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using MeridianConfigurator;
using Microsoft.Win32;
using Newtonsoft.Json.Linq;
using PRESISTENTCOMLib;
using RESTAURANTLib;
using Xunit;

namespace Tests
{
	// The web-shop update of a graphic menu (WooCommerceUpdater): the products of the menu it shows
	// reach the shop of the replacement server, whose address the user's registry holds.
	[Collection("Replacement server")]
	public class WebShopTests : ConfiguratorWindowTests
	{
		private readonly ReplacementServer server;
		private readonly Guid menuID = Guid.NewGuid(), productUID = Guid.NewGuid();

		public WebShopTests(ReplacementServer server)
		{
			this.server = server;
		}

		// The menu of MakeMenu and a graphic menu that shows its Margherita, as the host keeps them.
		private string MakeMenus(HostDatabases db)
		{
			var graphicMenu = new RGraphicMenu();
			((ISharePersistObj)graphicMenu).Name = "Shop " + menuID.ToString("N").Substring(0, 8);
			graphicMenu.GraphicsMenuStream = new System.Xml.Linq.XElement("Main",
				new System.Xml.Linq.XAttribute("MenuID", Guid.NewGuid()),
				new System.Xml.Linq.XAttribute("MeridianPriceListOID", menuID),
				new System.Xml.Linq.XAttribute("ProductFontFamilyName", "Microsoft Sans Serif"),
				new System.Xml.Linq.XAttribute("Comments", new string(' ', 1000)),
				new System.Xml.Linq.XElement("Page",
					new System.Xml.Linq.XElement("FirstColumn", new System.Xml.Linq.XElement("Product", new System.Xml.Linq.XAttribute("Name", "Margherita"), new System.Xml.Linq.XAttribute("UID", productUID))),
					new System.Xml.Linq.XElement("SecondColumn"))).ToString();
			((ISharePersistObj)graphicMenu).Update();
			MakeMenu(db, "", menuID, productUID);
			return ((ISharePersistObj)graphicMenu).Name;
		}

		// The shop's address in the user's registry, as WooCommerceUpdater reads it; null takes it away.
		private void Shop(string address)
		{
			using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\ValneLio\WooCommerce"))
			{
				if (address == null)
					key.DeleteValue("WoocommerceURL", false);
				else
					key.SetValue("WoocommerceURL", address);
				key.Flush();
			}
		}

		private JObject[] Stored(string resource)
		{
			string file = Path.Combine(server.DataFolder, "woocommerce", resource + ".json");
			try
			{
				return JArray.Parse(File.ReadAllText(file)).OfType<JObject>().ToArray();
			}
			catch (Exception e) when (e is IOException || e is Newtonsoft.Json.JsonException)
			{
				// None yet, or the server is writing it.
				return new JObject[0];
			}
		}

		private JObject[] ShopProducts()
		{
			return Stored("products").Where(p => (string)p["sku"] == productUID.ToString("N")).ToArray();
		}

		private Product Margherita(RunningConfigurator c)
		{
			return c.Ui(() => RunningConfigurator.Walk(c.Form.ProductsTree.Nodes).OfType<ProductsUI.ProductTreeNode>().First(n => n.Product.UID == productUID).Product);
		}

		private void Update(RunningConfigurator c, string graphicMenu)
		{
			TreeNode node = c.Node(graphicMenu);
			c.Ui(() =>
			{
				try
				{
					c.Form.ProductsTree.SelectedNode = node;
				}
				catch (Exception e) when (e is FileNotFoundException || e is TypeLoadException)
				{
					// The selection shows the graphic menu's WPF preview, which Mono cannot load;
					// the node is selected all the same (a user gets the error and goes on).
				}
			});
			Steps.Click(c, "WoocommerceUpdateMenu_Click");
		}

		[Fact]
		public void TheMenusProductsReachTheShopWithTheirCategory()
		{
			using (var db = new HostDatabases())
			{
				string graphicMenu = MakeMenus(db);
				Shop(null);
				try
				{
					using (var c = Start())
					using (Steps.Syncing(c))
					{
						// No shop address: nothing is sent.
						Update(c, graphicMenu);
						Thread.Sleep(2000);
						Assert.Empty(ShopProducts());

						Shop(server.CatalogueUrl.GetLeftPart(UriPartial.Authority));
						Update(c, graphicMenu);
						c.WaitFor(() => ShopProducts().Length == 1, "the product in the shop", 30);
						JObject product = ShopProducts().Single();
						Assert.Equal("Margherita", (string)product["name"]);
						Assert.Equal("12.4", (string)product["regular_price"]);
						JObject category = Stored("products_categories").Single(x => (int)x["id"] == (int)product["categories"][0]["id"]);
						Assert.Equal("Pizzas", (string)category["name"]);
						// The menu keeps the shop's id of its product, and the next update changes
						// that product; the category is not made again.
						Product margherita = Margherita(c);
						c.WaitFor(() => margherita.WCCode == (string)product["id"], "the shop's id in the menu");
						int categories = Stored("products_categories").Length;
						c.Ui(() => margherita.Price = 14.5);
						Update(c, graphicMenu);
						c.WaitFor(() => (string)ShopProducts().Single()["regular_price"] == "14.5", "the new price in the shop", 30);
						Assert.Equal(categories, Stored("products_categories").Length);
					}
				}
				finally
				{
					Shop(null);
				}
			}
		}
	}
}
