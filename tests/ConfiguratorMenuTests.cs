using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;
using MeridianConfigurator;
using PRESISTENTCOMLib;
using Xunit;

namespace Tests
{
	// The text menus of the configurator's tree: on the platform a
	// menu is edited through its edit copy, so each test stores a menu "Lunch" with an edit copy
	// in the host, as a licensed Edit leaves them, and works on the copy as the user does.
	[Collection("Replacement server")]
	public class ConfiguratorMenuTests
	{
		private const string MenuID = "5d0c7b52-7a4e-4f0e-9a57-0c4f3b1e2a10";
		private const string SoupUID = "3a1f0d6e-1c55-4c52-8e8c-2f5b1c7e9d01";

		private const string Starters =
			"<Category OID=\"2\"><name>Starters</name><RedColor>168</RedColor><GreenColor>211</GreenColor><BlueColor>255</BlueColor>" +
			"<GroupAttribute Name=\"Size\" />" +
			"<product OID=\"3\" UID=\"" + SoupUID + "\" PRODUID=\"6b2e4c1a-9f0d-4e5b-8a7c-1d2e3f4a5b6c\" Price=\"4\" Vat=\"13\"><name>Soup</name>" +
			"<IngredAccompProd OID=\"4\" UID=\"9e8d7c6b-5a4f-4e3d-8c2b-1a0f9e8d7c6b\" Price=\"0.5\" Group=\"0\"><name>Croutons</name></IngredAccompProd></product>" +
			"</Category><Category OID=\"5\"><name>Mains</name></Category>";

		// Stores a menu in the host as LoadMeridianData and PriceListEx.Edit store one.
		private static void StoreMenu(string name, string xml)
		{
			var priceList = new RESTAURANTLib.RPriceList();
			priceList.Name = name;
			var extension = (PriceListEx)priceList.PriceListEx;
			extension.UpDate(xml);
			priceList.GOID = extension.MenuID;
			((ISharePersistObj)priceList).Update();
		}

		private static void StoreLunchWithEditCopy(string body = Starters)
		{
			StoreMenu("Lunch", "<Menu _ProductNextOID=\"10\" MenuID=\"" + MenuID + "\" PriceListName=\"Lunch\" EditMenuID=\"" + MenuID + "_edit\"><name>Lunch</name>" + body + "</Menu>");
			StoreMenu("Lunch- Edit", "<Menu _ProductNextOID=\"10\" MenuID=\"" + MenuID + "_edit\" PriceListName=\"Lunch- Edit\" Edit=\"True\"><name>Lunch- Edit</name>" + body + "</Menu>");
		}

		// The menu as the host stored it in its database file.
		private static XmlDocument StoredMenu(HostDatabases databases, string menuID)
		{
			XElement row = XDocument.Load(Path.Combine(databases.Folder, "OrderServer.xml")).Root.Elements("Row")
				.Single(r => r.Elements("Field").Any(f => (string)f.Attribute("Name") == "GOID" && f.Value == menuID));
			var document = new XmlDocument();
			document.LoadXml(row.Elements("Field").Single(f => (string)f.Attribute("Name") == "PriceListXML").Value);
			return document;
		}

		// The names of the host's stored rows of a kind.
		private static string[] StoredNames(HostDatabases databases, string type)
		{
			return XDocument.Load(Path.Combine(databases.Folder, "OrderServer.xml")).Root.Elements("Row").Where(r => (string)r.Attribute("Type") == type)
				.Select(r => r.Elements("Field").Single(f => (string)f.Attribute("Name") == "Name").Value).ToArray();
		}

		private static RunningConfigurator Start()
		{
			var c = new RunningConfigurator();
			c.WaitFor(() => c.Node("Lunch- Edit") != null, "the menus in the tree");
			return c;
		}

		// A node of the edit copy, by its path of texts below the copy.
		private static TreeNode EditNode(RunningConfigurator c, params string[] path)
		{
			return c.Ui(() =>
			{
				TreeNode node = RunningConfigurator.Walk(c.Form.ProductsTree.Nodes).First(n => n.Text == "Lunch- Edit");
				foreach (string text in path)
					node = node.Nodes.Cast<TreeNode>().First(n => n.Text == text);
				return node;
			});
		}

		private static T Control<T>(RunningConfigurator c, string name)
		{
			return (T)typeof(ProductsUI).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(c.Form);
		}

		// A right click on the node: the items that the window shows in its context menu.
		private static string[] ContextMenu(RunningConfigurator c, TreeNode node)
		{
			return c.Ui(() =>
			{
				c.Form.ProductsTree.SelectedNode = node;
				typeof(ProductsUI).GetMethod("ProductsTree_NodeMouseClick", BindingFlags.Instance | BindingFlags.NonPublic)
					.Invoke(c.Form, new object[] { c.Form.ProductsTree, new TreeNodeMouseClickEventArgs(node, MouseButtons.Right, 1, 0, 0) });
				var menu = Control<ContextMenuStrip>(c, "TreeMenu");
				string[] items = menu.Items.OfType<ToolStripMenuItem>().Where(i => i.Visible).Select(i => i.Text).ToArray();
				menu.Close();
				return items;
			});
		}

		// A right click on the node and a click on an item of its context menu; a click whose box
		// is not answered fails the test instead of waiting for ever.
		private static void ClickMenu(RunningConfigurator c, TreeNode node, string item)
		{
			Assert.Contains(item, ContextMenu(c, node));
			c.Click(() => Control<ContextMenuStrip>(c, "TreeMenu").Items.OfType<ToolStripMenuItem>().First(i => i.Text == item).PerformClick(), item);
		}

		// Answers the boxes and dialogs that the window opens next, one answer each in turn, from
		// the window's thread as the user would; returns the titles of the answered ones.
		private static System.Collections.Generic.List<string> WhenDialogsOpen(RunningConfigurator c, params Func<Form, DialogResult>[] answers)
		{
			var titles = new System.Collections.Generic.List<string>();
			var answered = new System.Collections.Generic.HashSet<Form>();
			c.Ui(() =>
			{
				var timer = new System.Windows.Forms.Timer { Interval = 100 };
				timer.Tick += (s, e) =>
				{
					Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => !(f is ProductsUI) && f.TopLevel && f.Visible && !answered.Contains(f));
					if (dialog == null)
						return;
					answered.Add(dialog);
					titles.Add(dialog.Text);
					if (answered.Count == answers.Length)
						timer.Stop();
					DialogResult result = answers[answered.Count - 1](dialog);
					if (result != DialogResult.None)
						dialog.DialogResult = result;
				};
				timer.Start();
			});
			return titles;
		}

		// The start as the program makes it: SingletonApp takes the instance mutex and runs the main
		// window. (Named mutexes are process-local under Mono, so a second process always starts.)
		[Fact]
		public void SingletonAppRunsTheMainWindowAsTheFirstInstance()
		{
			using (new HostDatabases())
			{
				StoreLunchWithEditCopy();
				ProductsUI[] before = Application.OpenForms.OfType<ProductsUI>().ToArray();
				var thread = new Thread(() => SingletonApp.Run()) { IsBackground = true };
				thread.SetApartmentState(ApartmentState.STA);
				thread.Start();
				ProductsUI window = null;
				for (var until = DateTime.Now.AddSeconds(60); window == null; Thread.Sleep(200))
				{
					Assert.True(DateTime.Now < until, "no main window");
					window = Application.OpenForms.OfType<ProductsUI>().Except(before).FirstOrDefault(f => f.IsHandleCreated
						&& (bool)f.Invoke(new Func<bool>(() => RunningConfigurator.Walk(f.ProductsTree.Nodes).Any(n => n.Text == "Lunch- Edit"))));
				}
				window.BeginInvoke(new Action(window.Close));
				Assert.True(thread.Join(TimeSpan.FromSeconds(20)), "Run did not return when the window closed");
			}
		}

		[Fact]
		public void EditedPanelsAreSavedIntoTheMenuAndTheHost()
		{
			using (var databases = new HostDatabases())
			{
				StoreLunchWithEditCopy();
				using (var c = Start())
				{
					Steps.Select(c, EditNode(c, "Starters", "Soup"));
					c.Ui(() =>
					{
						Control<TextBox>(c, "ProductName").Text = "Tomato soup ";
						Control<TextBox>(c, "ProductPrice").Text = "5.5";
						Control<TextBox>(c, "ProductNote").Text = "hot";
					});
					Steps.Select(c, EditNode(c, "Starters"));
					c.Ui(() =>
					{
						Control<TextBox>(c, "CategoryName").Text = "Soups";
						Control<TextBox>(c, "PrintOrder").Text = "two";
						Control<CheckBox>(c, "HideInternet").Checked = true;
						Control<TextBox>(c, "CategoryDiscount").Text = "10";
					});
					Steps.Select(c, EditNode(c, "Soups", "Tomato soup", "Croutons"));
					c.Ui(() =>
					{
						Control<TextBox>(c, "IngredientName").Text = "Bread";
						Control<TextBox>(c, "IngrPrice").Text = "0.7";
					});
					Steps.Select(c, EditNode(c, "Soups", "Size"));
					c.Ui(() => Control<TextBox>(c, "AttributeName").Text = "Bowl");
					// With a translation language chosen, the name goes in as the translation.
					Steps.Select(c, EditNode(c, "Soups", "Tomato soup"));
					c.Ui(() => Control<ComboBox>(c, "TranslationLanguage").SelectedItem = "Greek");
					c.Ui(() => Control<TextBox>(c, "ProductName").Text = "Σούπα");
					// A price box left empty keeps the product's price.
					c.Ui(() => Control<TextBox>(c, "ProductPrice").Text = "");
					Steps.Select(c, EditNode(c));

					XmlDocument stored = StoredMenu(databases, MenuID + "_edit");
					var category = (XmlElement)stored.SelectSingleNode("/Menu/Category[name='Soups']");
					Assert.Equal("True", category.GetAttribute("HideOnInternet"));
					Assert.Equal("0", category.GetAttribute("PrintOrder"));
					Assert.Equal("10", category.GetAttribute("Discount"));
					var product = (XmlElement)category.SelectSingleNode("product[name='Tomato soup']");
					Assert.Equal(5.5, double.Parse(product.GetAttribute("Price")));
					Assert.Equal("hot", product.GetAttribute("Note"));
					Assert.Equal("Σούπα", product.SelectSingleNode("lg_name/el").InnerText);
					Assert.Equal(0.7, double.Parse(((XmlElement)product.SelectSingleNode("IngredAccompProd[name='Bread']")).GetAttribute("Price")));
					Assert.NotNull(category.SelectSingleNode("GroupAttribute[@Name='Bowl']"));
					// The original menu is not touched by its copy's edits.
					Assert.NotNull(StoredMenu(databases, MenuID).SelectSingleNode("/Menu/Category/product[name='Soup']"));
				}
			}
		}

		// On the platform the VAT box is read-only: "..." chooses one of the host's VAT categories.
		[Fact]
		public void AVatCategoryChosenWithTheButtonIsStoredWithTheProduct()
		{
			using (var databases = new HostDatabases())
			{
				StoreLunchWithEditCopy();
				var vatCategories = new[] { 13.0, 24.0 }.Select(percentage =>
				{
					var vat = new ORDERSERVERLib.VatCategory();
					vat.VatPerc = percentage;
					vat.Update();
					return vat;
				}).ToArray();
				using (var c = Start())
				{
					Steps.Select(c, EditNode(c, "Starters", "Soup"));
					WhenDialogsOpen(c, dialog =>
					{
						((PriceSelectionList)dialog).ListBox.SelectedIndex = 1;
						return DialogResult.None;
					});
					Button selectVat = Control<Button>(c, "SelectVATBtn");
					c.Click(() => selectVat.PerformClick(), "\"...\"");
					Assert.Equal("24", c.Ui(() => Control<TextBox>(c, "Vat").Text));
					Steps.Select(c, EditNode(c, "Starters"));

					var product = (XmlElement)StoredMenu(databases, MenuID + "_edit").SelectSingleNode("//product[name='Soup']");
					Assert.Equal("24", product.GetAttribute("Vat"));
					Assert.Equal(vatCategories[1].IntOID.ToString(), product.GetAttribute("VatCategoryID"));
				}
			}
		}

		[Fact]
		public void NewMenusCategoriesProductsIngredientsAndAttributesComeFromTheContextMenu()
		{
			using (var databases = new HostDatabases())
			{
				StoreLunchWithEditCopy();
				using (var c = Start())
				{
					ClickMenu(c, c.Node("Menus"), "New Menu");
					ClickMenu(c, EditNode(c), "New Category");
					c.Ui(() => Control<TextBox>(c, "CategoryName").Text = "Desserts");
					ClickMenu(c, EditNode(c, "New"), "New Product");
					c.Ui(() =>
					{
						Control<TextBox>(c, "ProductName").Text = "Cake";
						Control<TextBox>(c, "ProductPrice").Text = "3";
					});
					ClickMenu(c, EditNode(c, "Desserts", "New item"), "New Ingredient");
					c.Ui(() => Control<TextBox>(c, "IngredientName").Text = "Cream");
					ClickMenu(c, EditNode(c, "Desserts"), "New Attribute");
					c.Ui(() => Control<TextBox>(c, "AttributeName").Text = "Portion");
					WhenDialogsOpen(c, dialog =>
					{
						Control<ColorDialog>(c, "colorDialog1").Color = System.Drawing.Color.FromArgb(200, 30, 40);
						return DialogResult.OK;
					});
					ClickMenu(c, EditNode(c, "Desserts"), "Category Color");

					Assert.Contains("New Menu", StoredNames(databases, "RESTAURANTLib.RPriceListClass"));
					Assert.Contains("New Menu", c.TreeTexts());
					var category = (XmlElement)StoredMenu(databases, MenuID + "_edit").SelectSingleNode("/Menu/Category[name='Desserts']");
					Assert.Equal("200", category.SelectSingleNode("RedColor").InnerText);
					Assert.Equal("Portion", ((XmlElement)category.SelectSingleNode("GroupAttribute")).GetAttribute("Name"));
					var product = (XmlElement)category.SelectSingleNode("product[name='Cake']");
					Assert.Equal("3", product.GetAttribute("Price"));
					Assert.NotNull(product.SelectSingleNode("IngredAccompProd[name='Cream']"));
				}
			}
		}

		[Fact]
		public void CopiedProductsArePastedAndDeletesAskAndCheckTheOffers()
		{
			const string Offers = "<Offers><Offer Description=\"Lunch deal\" UID=\"0f1e2d3c-4b5a-4978-8695-a4b3c2d1e0f9\"><OfferSection><Product UID=\"" + SoupUID + "\" Name=\"Soup\" /></OfferSection></Offer></Offers>";
			using (var databases = new HostDatabases())
			{
				StoreLunchWithEditCopy(Starters + Offers);
				using (var c = Start())
				{
					ClickMenu(c, EditNode(c, "Starters", "Soup"), "Copy");
					ClickMenu(c, EditNode(c, "Mains"), "Paste");
					XmlElement pasted = (XmlElement)StoredMenu(databases, MenuID + "_edit").SelectSingleNode("/Menu/Category[name='Mains']/product[name='Soup']");
					Assert.Equal(SoupUID, pasted.GetAttribute("UID"));

					// The offer's product is still in the menu after its copy goes; when the last
					// one goes, the offer is shown as broken.
					var boxes = WhenDialogsOpen(c, box => DialogResult.OK);
					ClickMenu(c, EditNode(c, "Mains", "Soup"), "Delete");
					Assert.Empty(boxes);
					ClickMenu(c, EditNode(c, "Starters", "Soup"), "Delete");
					Assert.Equal(new[] { "Check Offer" }, boxes);
					Assert.Null(StoredMenu(databases, MenuID + "_edit").SelectSingleNode("//product[name='Soup']"));

					// A category goes only when the user says yes; the broken offer is shown again.
					WhenDialogsOpen(c, box => DialogResult.No);
					ClickMenu(c, EditNode(c, "Mains"), "Delete");
					Assert.NotNull(EditNode(c, "Mains"));
					boxes = WhenDialogsOpen(c, box => DialogResult.Yes, box => DialogResult.OK);
					ClickMenu(c, EditNode(c, "Mains"), "Delete");
					Assert.Equal(new[] { "Meridian", "Check Offer" }, boxes);
					Assert.Null(StoredMenu(databases, MenuID + "_edit").SelectSingleNode("/Menu/Category[name='Mains']"));
					Assert.NotNull(EditNode(c, "Starters"));
				}
			}
		}

		[Fact]
		public void TheSpellCheckCorrectsTheMenusTextsUntilStopped()
		{
			const string Texts =
				"<Category OID=\"2\"><name>Sald</name>" +
				"<product OID=\"3\" UID=\"" + SoupUID + "\" PRODUID=\"6b2e4c1a-9f0d-4e5b-8a7c-1d2e3f4a5b6c\"><name>Sald bowl</name></product>" +
				"<product OID=\"4\" UID=\"7c6b5a49-3827-4615-9a0b-c1d2e3f4a5b6\" PRODUID=\"8d7c6b5a-4938-4726-8b1a-0c9d8e7f6a5b\" Note=\"Salsa verde\"><name>Tuna</name></product>" +
				"<product OID=\"5\" UID=\"9e8d7c6b-5a49-4837-8c2b-1a0f9e8d7c6c\" PRODUID=\"0a9b8c7d-6e5f-4a3b-9c1d-2e3f4a5b6c7e\"><name>Sald plate</name></product>" +
				"</Category>";
			using (var databases = new HostDatabases())
			{
				StoreLunchWithEditCopy(Texts);
				using (var c = Start())
				{
					// The category's name: Change All; the first product's name is then corrected
					// without asking; at the second product's note the user stops.
					var dialogs = WhenDialogsOpen(c,
						dialog => { Steps.Press(dialog, "Change All"); return DialogResult.None; },
						dialog => { Steps.Press(dialog, "Stop"); return DialogResult.None; });
					ClickMenu(c, EditNode(c), "Spell Check");

					Assert.Equal(2, dialogs.Count);
					XmlElement category = (XmlElement)StoredMenu(databases, MenuID + "_edit").SelectSingleNode("/Menu/Category");
					Assert.Equal("salad", category.SelectSingleNode("name").InnerText);
					Assert.Equal(new[] { "salad bowl", "Tuna", "Sald plate" }, category.SelectNodes("product/name").Cast<XmlNode>().Select(n => n.InnerText));
					Assert.Equal("Salsa verde", ((XmlElement)category.SelectSingleNode("product[name='Tuna']")).GetAttribute("Note"));
					Assert.Equal("salad", EditNode(c, "salad").Text);
				}
			}
		}

		// On the platform a menu is changed only through its edit copy: the menu itself offers
		// no new items and its panels are locked.
		[Fact]
		public void TheMenuItselfIsLockedWhileItsCopyIsEdited()
		{
			using (new HostDatabases())
			{
				StoreLunchWithEditCopy();
				using (var c = Start())
				{
					TreeNode lunch = c.Node("Lunch");
					Assert.DoesNotContain("New Category", ContextMenu(c, lunch));
					Assert.DoesNotContain("New Product", ContextMenu(c, lunch.Nodes[0]));
					Assert.False(c.Ui(() => Control<Control>(c, "CategoryPanel").Enabled));
					Assert.Contains("New Category", ContextMenu(c, EditNode(c)));
				}
			}
		}
	}
}
