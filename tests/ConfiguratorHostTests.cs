using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using MeridianConfigurator;
using PRESISTENTCOMLib;
using RESTAURANTLib;
using Xunit;

namespace Tests
{
	// What the tests of the configurator's window share: the host's data as the host keeps it, the
	// window started as the user sees it, and the user's clicks, drops and answers to dialogs.
	public abstract class ConfiguratorWindowTests
	{
		// A committed menu "Lunch ..." (a name of its own: the shared server brings earlier tests'
		// menus too) as the host stores it: Pizzas / Margherita at 12.40 with 24% VAT, with basil
		// (1.24) in it and the note given; its ids are those given, or new ones. Gives the menu's
		// name. The host is then opened afresh, so the window makes its own objects of the menu, as
		// it does on a start.
		internal static string MakeMenu(HostDatabases db, string note = "", Guid menuID = default(Guid), Guid productUID = default(Guid))
		{
			var priceList = new RPriceList();
			priceList.Name = "Lunch " + Guid.NewGuid().ToString("N").Substring(0, 8);
			var menu = (PriceListEx)priceList.PriceListEx;
			menu.UpDate(
				"<Menu OID='1' _ProductNextOID='10' MenuID='" + (menuID == Guid.Empty ? Guid.NewGuid() : menuID) + "'><name>Lunch</name>" +
				"<Category OID='2'><name>Pizzas</name>" +
				"<product OID='3' UID='" + (productUID == Guid.Empty ? Guid.NewGuid() : productUID) + "' Price='12.4' Vat='24' Note='" + note + "'><name>Margherita</name>" +
				"<IngredAccompProd OID='4' Price='1.24'><name>Basil</name><BasicProduct>0</BasicProduct><SelectedInPDA>1</SelectedInPDA><QuantityRange>0</QuantityRange></IngredAccompProd>" +
				"</product></Category></Menu>");
			((ISharePersistObj)priceList).Update();
			menu.SynchroForm.Dispose();
			Steps.Reopen(db);
			return priceList.Name;
		}

		// The window as the user first sees it: the tree that timer1 fills once the window is up.
		internal static RunningConfigurator Start()
		{
			var c = new RunningConfigurator();
			c.WaitFor(() => RunningConfigurator.Walk(c.Form.ProductsTree.Nodes).Any(n => n.Text == "Menus"), "the tree");
			return c;
		}

		// Selects a node of the menu given (path below the menu's node, by texts).
		internal static TreeNode Select(RunningConfigurator c, string menu, params string[] path)
		{
			TreeNode node = c.Node(menu);
			Assert.NotNull(node);
			foreach (string text in path)
				node = c.Ui(() => RunningConfigurator.Walk(node.Nodes).First(n => n.Text == text));
			c.Ui(() => c.Form.ProductsTree.SelectedNode = node);
			return node;
		}

		// Answers the next modal window that matches, on the window's thread, as the user would.
		internal static Task Answer(RunningConfigurator c, Func<Form, bool> match, Action<Form> answer)
		{
			return Task.Run(() =>
			{
				for (int i = 0; i < 300; i++)
				{
					Thread.Sleep(100);
					bool answered = c.Ui(() =>
					{
						Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && match(f));
						if (dialog == null)
							return false;
						answer(dialog);
						return true;
					});
					if (answered)
						return;
				}
				throw new TimeoutException("no dialog to answer");
			});
		}

		// The host's object editor (UIACTIVEXLib.MenuCommandEdit): sets a field and presses OK.
		internal static Action<Form> EditField(string field, string value)
		{
			return form =>
			{
				DataGridView grid = form.Controls.OfType<DataGridView>().Single();
				DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[0].Value == field);
				row.Cells[1].Value = value;
				((Button)form.AcceptButton).PerformClick();
			};
		}

		// Drags what the user drags (a product, or a tree node) and drops it on a node of the tree.
		internal static void Drop(RunningConfigurator c, object dragged, TreeNode target)
		{
			c.Ui(() =>
			{
				target.EnsureVisible();
				Rectangle bounds = target.Bounds;
				Point at = c.Form.ProductsTree.PointToScreen(new Point(bounds.X + bounds.Width / 2, bounds.Y + bounds.Height / 2));
				var drop = new DragEventArgs(new DataObject(dragged), 0, at.X, at.Y, DragDropEffects.Copy, DragDropEffects.Copy);
				typeof(ProductsUI).GetMethod("ProductsTree_DragDrop", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c.Form, new object[] { c.Form.ProductsTree, drop });
			});
		}

		internal static T[] Rows<T>(IPersistentSet set)
		{
			IPsetItemCol rows = set.GetPsetItemCol();
			return Enumerable.Range(1, rows.Count()).Select(i => rows.Item(i)).OfType<T>().ToArray();
		}

	}

	// The configurator's jobs on the point-of-sale host's own objects: card terminals, production
	// places, waiters, halls and the product sync, through the tree's menu handlers.
	[Collection("Replacement server")]
	public class ConfiguratorHostTests : ConfiguratorWindowTests
	{
		private readonly ReplacementServer server;

		public ConfiguratorHostTests(ReplacementServer server)
		{
			this.server = server;
		}

		[Fact]
		public void CardTerminalsAreMadeEditedAndDeletedInTheHost()
		{
			using (new HostDatabases())
			using (var c = Start())
			{
				Select(c, "Τερματικά Pos");
				Steps.Click(c, "NewPos_Click");
				SALESAPPREGLib.Pos pos = Rows<SALESAPPREGLib.Pos>(new SALESAPPREGLib.PosFactory() as IPersistentSet).Single();
				Assert.Equal("Τερματικό POS", ((ISharePersistObj)pos).Name);

				Select(c, "Τερματικό POS");
				Task answered = Answer(c, f => f is PosForm, f =>
				{
					Assert.Equal("23", f.Controls["PortED"].Text);
					f.Controls["NameED"].Text = "Bar";
					f.Controls["IPAddressED"].Text = "127.0.0.1";
					f.Controls["PosSelector"].Text = "VivaWallet";
					f.Controls["Timeout"].Text = "thirty";
					((Button)f.Controls["SaveBtn"]).PerformClick();
				});
				Steps.Click(c, "EditPos_Click");
				answered.Wait();
				Assert.Equal("Bar", c.Ui(() => c.Form.ProductsTree.SelectedNode.Text));
				Assert.Equal(new object[] { "Bar", "127.0.0.1", "23", "VivaWallet", 0 }, new object[] { ((ISharePersistObj)pos).Name, pos.PosIP, pos.PosPort, pos.Type, pos.Timeout });

				// Closed without Save: nothing changes.
				answered = Answer(c, f => f is PosForm, f => { f.Controls["NameED"].Text = "Cellar"; f.Close(); });
				Steps.Click(c, "EditPos_Click");
				answered.Wait();
				Assert.Equal("Bar", ((ISharePersistObj)pos).Name);

				Steps.Click(c, "DeletePos_Click");
				Assert.Empty(Rows<SALESAPPREGLib.Pos>(new SALESAPPREGLib.PosFactory() as IPersistentSet));
				Assert.DoesNotContain("Bar", c.TreeTexts());
			}
		}
	
		[Fact]
		public void AProductionPlaceIsMadeEditedAndGivenAProductAndADevice()
		{
			using (var db = new HostDatabases())
			{
				Guid menuID = Guid.NewGuid();
				string menu = MakeMenu(db, "", menuID);
				using (var c = Start())
				using (Steps.Syncing(c))
				{
					Select(c, "Production Places");
					Steps.Click(c, "NewProductionPlace_Click");
					Select(c, "Παρασκευαστήριο");
					Task answered = Answer(c, f => f is ProductionPlaceForm, f =>
					{
						f.Controls["NameED"].Text = "Kitchen";
						((CheckBox)f.Controls["PrintOrderItemForIngredient"]).Checked = true;
						((Button)f.Controls["SaveBtn"]).PerformClick();
					}).ContinueWith(t => Answer(c, f => f.Text == "Kitchen", f => ((Button)f.AcceptButton).PerformClick())).Unwrap();
					Steps.Click(c, "EditProductionPlace_Click");
					answered.Wait();
					TreeNode kitchen = c.Node("Kitchen");
					Assert.IsType<ProductsUI.ProductionPlaceNode>(kitchen);

					Product margherita = ((ProductsUI.ProductTreeNode)Select(c, menu, "Margherita")).Product;
					Drop(c, margherita, kitchen);
					// Dropped twice, it is there once.
					Drop(c, margherita, kitchen);
					Assert.Equal(new[] { "Margherita" }, c.Ui(() => kitchen.Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray()));

					RProductionPlace place = Rows<RProductionPlace>(new RProductionPlaceFactory() as IPersistentSet).Single();
					var stored = System.Xml.Linq.XElement.Parse(place.ProductionPlaceEx);
					Assert.Equal("Kitchen", ((ISharePersistObj)place).Name);
					Assert.Equal("True", (string)stored.Attribute("PrintOrderItemForIngredient"));
					Assert.Equal(margherita.PRODUID.ToString(), stored.Element("Products").Elements("Product").Single().Attribute("PRODUID").Value);

					// The window puts its menu on the server; a hand-held device then takes it and
					// names itself, as the device's program does.
					c.WaitFor(() => File.Exists(Path.Combine(server.DataFolder, "menus.xml")) && File.ReadAllText(Path.Combine(server.DataFolder, "menus.xml")).Contains(menuID.ToString()), "the menu on the server");
				}
				string tablet = "TABLET-" + menuID.ToString("N").Substring(0, 6);
				using (var client = new MeridianConfigurator.WebMeridianMenusService.MeridianMenusClient(new System.ServiceModel.BasicHttpBinding(), new System.ServiceModel.EndpointAddress(System.Configuration.ConfigurationManager.AppSettings["MeridianMenuServerURL"])))
				{
					client.AssignMeridianDeviceTextMenu(tablet, "", menu, menuID);
					client.SetMeridianDeviceName(tablet, "", "Bar " + tablet);
				}
				// On the next start the device is listed; the place dropped on it serves it.
				using (var c = Start())
				using (Steps.Syncing(c))
				{
					TreeNode device = c.Node("Bar " + tablet);
					Drop(c, c.Node("Kitchen"), device);
					Assert.Equal(new[] { "Kitchen" }, c.Ui(() => device.Nodes.OfType<ProductsUI.ProductionPlaces>().Single().Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray()));
					RProductionPlace place = Rows<RProductionPlace>(new RProductionPlaceFactory() as IPersistentSet).Single();
					Assert.Equal(tablet, System.Xml.Linq.XElement.Parse(place.ProductionPlaceEx).Element("Devices").Element("Device").Value);
				}
			}
		}

		[Fact]
		public void WaitersAreMadeAndEditedAndShowTheirOrders()
		{
			using (new HostDatabases())
			{
				// An order of Nikos as the host's till keeps it: 2 x 5.00 and 1 x 3.00, net, at 24%.
				var nikos = new RWaiter();
				nikos.Name = "Nikos";
				((ISharePersistObj)nikos).Update();
				var order = new RMaterialOrder();
				order.Name = "Table 4";
				order.itsWaiter = nikos;
				((ISharePersistObj)order).Update();
				foreach (double[] line in new[] { new[] { 5.0, 2 }, new[] { 3.0, 1 } })
				{
					var item = new RMaterialOrderItem();
					item.Price = line[0];
					item.Amount = line[1];
					item.vat = 24;
					order.AddOrderItem((ORDERSERVERLib.OrderItem)item);
				}
				using (var c = Start())
				{
					Select(c, "Waiters");
					Task answered = Answer(c, f => f.Controls.OfType<DataGridView>().Any(), EditField("Name", "Maria"));
					Steps.Click(c, "NewWaiter_Click");
					answered.Wait();
					Assert.Contains("Maria", c.Ui(() => c.Node("Waiters").Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray()));

					Select(c, "Maria");
					answered = Answer(c, f => f.Text == "Maria", EditField("Name", "Maria K."));
					Steps.Click(c, "EditWaiter_Click");
					answered.Wait();
					Assert.Equal("Maria K.", c.Ui(() => c.Form.ProductsTree.SelectedNode.Text));

					// A new waiter whose editor is cancelled is not made.
					Select(c, "Waiters");
					answered = Answer(c, f => f.Controls.OfType<DataGridView>().Any(), f => ((Button)f.CancelButton).PerformClick());
					Steps.Click(c, "NewWaiter_Click");
					answered.Wait();
					Assert.Equal(new[] { "Maria K.", "Nikos" }, Rows<ISharePersistObj>(new RWaiterFactory() as IPersistentSet).Select(w => w.Name).OrderBy(n => n).ToArray());

					Select(c, "Nikos");
					string[][] shown = null;
					answered = Answer(c, f => f.Controls.OfType<ListView>().Any(), f =>
					{
						shown = f.Controls.OfType<ListView>().Single().Items.Cast<ListViewItem>().Select(i => new[] { i.SubItems[0].Text, i.SubItems[3].Text, 16.12.ToString("N2") }).ToArray();
						f.Close();
					});
					Steps.Click(c, "WaiterOrders_Click");
					answered.Wait();
					Assert.Equal("Table 4", shown[0][0]);
					Assert.Equal(shown[0][2], shown[0][1]);
					Assert.Equal(2, shown.Length);
				}
			}
		}

		[Fact]
		public void ANewHallShowsItsTablesAndTheyReachTheHost()
		{
			using (var db = new HostDatabases())
			{
				// A hall whose plan has tables 1 and 2 and one not numbered yet (0); the host has table 1.
				var terrace = new RRoom();
				((ISharePersistObj)terrace).Name = "Terrace";
				var plan = new System.Xml.Linq.XElement("Room", new System.Xml.Linq.XAttribute("RoomID", Guid.NewGuid()), new System.Xml.Linq.XAttribute("RoomName", "Terrace"),
					new System.Xml.Linq.XElement("Root", new System.Xml.Linq.XElement("DesignerItems", new[] { "1", "2", "0" }.Select(n =>
						new System.Xml.Linq.XElement("DesignerItem", new System.Xml.Linq.XElement("Content", new System.Xml.Linq.XElement("Table", new System.Xml.Linq.XAttribute("TableNumber", n), new System.Xml.Linq.XAttribute("TableName", "T" + n)).ToString()))))));
				terrace.RoomViews = plan.ToString();
				var one = new RTable();
				one.resNumber = 1;
				((ISharePersistObj)one).Update();
				terrace.AddCommitedResource((RResource)one);
				((ISharePersistObj)terrace).Update();
				using (var c = Start())
				using (Steps.Syncing(c))
				{
					TreeNode halls = Select(c, "Halls");
					TreeNode[] before = c.Ui(() => halls.Nodes.Cast<TreeNode>().ToArray());
					Steps.Click(c, "NewRoom_Click");
					var hallNode = (ProductsUI.RoomTreeNode)c.Ui(() => halls.Nodes.Cast<TreeNode>().Except(before).Single());
					Assert.Equal("Hall", hallNode.Text);
					c.Ui(() => c.Form.ProductsTree.SelectedNode = hallNode);
					Button addTable = c.Ui(() => Steps.Controls(c.Form).OfType<Button>().Single(b => b.Text == "Add table"));
					c.Ui(() => addTable.PerformClick());
					ListView tables = c.Ui(() => addTable.Parent.Parent.Controls.OfType<ListView>().Single());
					Assert.Equal("Table 1", c.Ui(() => tables.Items.Cast<ListViewItem>().Single().SubItems[1].Text));

					// The halls' tables reach the host on the halls' next pass (every 12 seconds).
					RRoom hall = hallNode.RestaurantRoom.RRoom;
					Func<RRoom, int[]> numbers = room => Enumerable.Range(1, room.CommitedResources.Count).Select(i => ((RTable)room.CommitedResources.GetAt((short)i)).resNumber).OrderBy(n => n).ToArray();
					c.WaitFor(() => numbers(hall).Length == 1 && numbers(terrace).Length == 2, "the tables in the host", 40);
					Assert.Equal(new[] { 1 }, numbers(hall));
					Assert.Equal(new[] { 1, 2 }, numbers(terrace));
					Assert.Equal("Table 1", ((ISharePersistObj)hall.CommitedResources.GetAt(1)).Name);
				}
			}
		}

		[Fact]
		public void MoreBringsTheProductIntoTheHostOpensTheHostsEditorAndSyncsAgain()
		{
			using (var db = new HostDatabases())
			{
				string menu = MakeMenu(db);
				using (var c = Start())
				using (Steps.Syncing(c))
				{
					Product margherita = ((ProductsUI.ProductTreeNode)Select(c, menu, "Margherita")).Product;
					Task answered = Answer(c, f => f.Controls.OfType<DataGridView>().Any(), f =>
					{
						Assert.Equal("Margherita", f.Text);
						((Button)f.AcceptButton).PerformClick();
					});
					Steps.Click(c, "MoreMenu_Click");
					answered.Wait();

					var stored = (new RMaterialProductFactory() as IPersistentSet).StrSeek("WHERE GOID = '" + margherita.PRODUID + "'");
					Assert.Equal(1, stored.Count());
					var product = (RMaterialProduct)stored.Item(1);
					Assert.Equal("Margherita", ((ISharePersistObj)product).Name);
					Assert.Equal(10.0, product.Price, 6);
					Assert.Equal(24.0, product.vat.VatPerc);
					Assert.Equal("ΤΕΜΑΧΙΟ", ((ISharePersistObj)product.DefUnit).Name);
					ORDERSERVERLib.SaleProdCategory category = product.GetProductCategory();
					Assert.Equal("Pizzas", ((ISharePersistObj)category).Name);
					var root = (COMPOSITEINTRFLib.IComponent)((ORDERSERVERLib.SalesDepartment)Rows<object>(new ORDERSERVERLib.SalesDepartmentFactory() as IPersistentSet).Single()).GetRootCategory();
					Assert.Contains((object)category, Enumerable.Range(1, root.GetCollection().Count()).Select(i => (object)root.GetCollection().Item(i)).ToArray());
					Assert.Equal(1, product.theIngredAccompProds.Count);
					RIngredAccompProd basil = product.theIngredAccompProds.GetAt(1);
					Assert.Equal("Basil", basil.Name);
					Assert.Equal(((Ingredient)margherita.Ingredients[0]).UID.ToString(), basil.GOID);
					Assert.Equal(1.0, basil.price, 6);
					Assert.Equal(1, basil.CheckInSelection);
					Assert.Equal("Συστατικά", ((ISharePersistObj)basil.GetIngredAccomp().GetProductCategory()).Name);

					// The menu's price changes (as a committed edit brings it) and More syncs again:
					// the same host product changes; nothing is added twice.
					c.Ui(() => margherita.Price = 18.6);
					answered = Answer(c, f => f.Controls.OfType<DataGridView>().Any(), f => ((Button)f.AcceptButton).PerformClick());
					Steps.Click(c, "MoreMenu_Click");
					answered.Wait();
					Assert.Equal(15.0, Rows<RMaterialProduct>(new RMaterialProductFactory() as IPersistentSet).Single(p => ((ISharePersistObj)p).Name == "Margherita").Price, 6);
					Assert.Equal(1, product.theIngredAccompProds.Count);
					Assert.Single(Rows<ORDERSERVERLib.VatCategory>(new ORDERSERVERLib.VatCategoryFactory() as IPersistentSet));
					Assert.Single(Rows<RSaleProdCategory>(new RSaleProdCategoryFactory() as IPersistentSet), x => ((ISharePersistObj)x).Name == "Pizzas");
				}
			}
		}
	}
}
