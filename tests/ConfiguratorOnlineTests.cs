using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.ServiceModel;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using ICSharpCode.SharpZipLib.Zip;
using MeridianConfigurator;
using MeridianConfigurator.WebMeridianMenusService;
using PRESISTENTCOMLib;
using Xunit;

namespace Tests
{
	// The configurator's online menus and their online edit, share, commit, abort and
	// translation, against the replacement server.
	[Collection("Replacement server")]
	public class ConfiguratorOnlineTests
	{
		private readonly ReplacementServer server;

		public ConfiguratorOnlineTests(ReplacementServer server)
		{
			this.server = server;
		}

		[Fact]
		public void MenusAndHallsUploadAndADeletedMenuLeavesTheServer()
		{
			using (var host = new HostDatabases())
			{
				string dinner = Steps.NewPriceList("Dinner");
				Guid menuID = new Guid(dinner);
				Guid hallID = Steps.NewHall("Garden");
				Guid newMenuID;
				Steps.Reopen(host);
				using (var c = new RunningConfigurator())
				using (Steps.Syncing(c))
				{
					Steps.WaitForTree(c);
					IMeridianMenus menus = Steps.MenuServer();
					Steps.Eventually(() => menus.GetTextMenuTimestamp(menuID) > DateTime.MinValue, "the menu's upload");
					// The stamp the menu keeps is the one the server holds: the next pass compares them.
					string stamp = c.Ui(() => ((ProductsUI.CategoryTreeNode)c.Node("Dinner")).Category.XMLDocument.DocumentElement.GetAttribute("Timestamp"));
					Assert.Equal(DateTime.Parse(stamp, System.Globalization.CultureInfo.GetCultureInfo(1033)), menus.GetTextMenuTimestamp(menuID));
					Assert.Contains("Dinner", Steps.Published(server, "meridiantextmenus", menuID));
					Steps.Eventually(() => menus.GetMeridianRoomTimestamp(hallID) > DateTime.MinValue, "the hall's upload");
					Assert.Contains("Garden", Steps.Published(server, "meridianrooms", hallID));

					// A menu from the host and one made in this session are deleted.
					Steps.Select(c, "Menus");
					Steps.Click(c, "NewPriceList_Click");
					TreeNode newMenu = c.Ui(() => c.Form.ProductsTree.SelectedNode);
					newMenuID = new Guid(c.Ui(() => Steps.MenuOf(newMenu).MenuID));
					Steps.Eventually(() => menus.GetTextMenuTimestamp(newMenuID) > DateTime.MinValue, "the new menu's upload");
					foreach (TreeNode menu in new[] { c.Node("Dinner"), newMenu })
					{
						c.Ui(() => c.Form.ProductsTree.SelectedNode = menu);
						Steps.Click(c, "DeleteMenu_Click", form => Steps.Press(form, "Yes"));
						Assert.Null(c.Ui(() => menu.TreeView));
					}
					Thread.Sleep(3000);
					foreach (Guid id in new[] { menuID, newMenuID })
					{
						Assert.Equal(DateTime.MinValue, menus.GetTextMenuTimestamp(id));
						Assert.Null(Steps.Published(server, "meridiantextmenus", id));
					}
					string hostRows = File.ReadAllText(Path.Combine(host.Folder, "OrderServer-opened.xml"));
					Assert.DoesNotContain(menuID.ToString(), hostRows);
					Assert.DoesNotContain(newMenuID.ToString(), hostRows);
				}
				// They stay deleted when the configurator starts again.
				Steps.Reopen(host, "-opened");
				using (var c = new RunningConfigurator())
				using (Steps.Syncing(c))
				{
					Steps.WaitForTree(c);
					c.WaitFor(() => c.Node("Garden") != null, "the hall");
					string[] menuIDs = c.Ui(() => RunningConfigurator.Walk(c.Form.ProductsTree.Nodes).OfType<ProductsUI.CategoryTreeNode>()
						.Where(n => n.PriceList != null).Select(n => Steps.MenuOf(n).MenuID).ToArray());
					Assert.DoesNotContain(menuID.ToString(), menuIDs);
					Assert.DoesNotContain(newMenuID.ToString(), menuIDs);
				}
			}
		}

		[Fact]
		public void EditingAMenuStaysRefusedWithoutALicence()
		{
			using (var host = new HostDatabases())
			{
				string lunch = Steps.NewPriceList("Lunch");
				Guid menuID = new Guid(lunch);
				Steps.NewGraphicMenu("Lunch board", lunch);
				Steps.Reopen(host);
				using (var c = new RunningConfigurator())
				using (Steps.Syncing(c))
				{
					Steps.WaitForTree(c);
					IMeridianMenus menus = Steps.MenuServer();
					Steps.Eventually(() => menus.GetTextMenuTimestamp(menuID) > DateTime.MinValue, "the menu's upload");

					foreach (string node in new[] { "Lunch", "Lunch board" })
					{
						Steps.Select(c, node);
						Steps.Click(c, "EditMenu_Click");
					}

					Assert.Null(c.Node("Lunch- Edit"));
					Assert.Null(c.Node("Lunch board - Edit"));
					Assert.Null(Steps.Menu(menus, menuID).EditMenuHttpPath);
					Assert.Null(Steps.PriceListAction(server, lunch));
				}
			}
		}

		[Fact]
		public void SharingAMenuOpensEditCopiesThatCommitToTheServer()
		{
			using (var host = new HostDatabases())
			{
				string lunch = Steps.NewPriceList("Lunch");
				Guid menuID = new Guid(lunch);
				Guid boardID = Steps.NewGraphicMenu("Lunch board", lunch);
				Steps.Reopen(host);
				using (var c = new RunningConfigurator())
				using (Steps.Syncing(c))
				{
					Steps.WaitForTree(c);
					IMeridianMenus menus = Steps.MenuServer();
					Steps.Eventually(() => menus.GetTextMenuTimestamp(menuID) > DateTime.MinValue, "the menu's upload");

					Steps.Share(c, "Lunch board", "anna@example.org");

					Assert.NotNull(c.Node("Lunch- Edit"));
					Assert.NotNull(c.Node("Lunch board - Edit"));
					Assert.NotNull(Steps.Menu(menus, menuID).EditMenuHttpPath);
					Assert.Equal("anna@example.org", menus.GetGraphicMenuGrandAccessUser(boardID));
					Assert.Equal("Edit", Steps.PriceListAction(server, lunch));

					Steps.Select(c, "Lunch");
					Steps.Click(c, "CommitChangesMenu_Click");
					Assert.Null(c.Node("Lunch- Edit"));
					Assert.Null(Steps.Menu(menus, menuID).EditMenuHttpPath);
					Assert.Equal("Commit", Steps.PriceListAction(server, lunch));

					Steps.Select(c, "Lunch board");
					Steps.Click(c, "CommitChangesMenu_Click");
					Assert.Null(c.Node("Lunch board - Edit"));
					Assert.NotNull(Steps.Published(server, "meridiangraphictmenus", boardID));
					Assert.Equal("anna@example.org", menus.GetGraphicMenuGrandAccessUser(boardID));
				}
			}
		}

		// The user the menu is shared with uploads a newer copy: the shared edit copy takes it from
		// the menu storage; aborting the edit keeps the menu as it was, here and on the server.
		[Fact]
		public void ASharedEditCopyTakesTheNewerCopyAndAnAbortKeepsTheMenu()
		{
			using (var host = new HostDatabases())
			{
				string lunch = Steps.NewPriceList("Lunch");
				Guid menuID = new Guid(lunch);
				Steps.NewGraphicMenu("Lunch board", lunch);
				Steps.Reopen(host);
				using (var c = new RunningConfigurator())
				using (Steps.Syncing(c))
				{
					Steps.WaitForTree(c);
					IMeridianMenus menus = Steps.MenuServer();
					Steps.Eventually(() => menus.GetTextMenuTimestamp(menuID) > DateTime.MinValue, "the menu's upload");
					Steps.Share(c, "Lunch board", "anna@example.org");

					Guid anna = menus.RegisterUser("anna@example.org", "secret", "Anna's", "", "");
					XDocument copy = XDocument.Parse(c.Ui(() => Steps.MenuOf(c.Node("Lunch- Edit")).PriceListXML));
					copy.Root.Add(new XElement("Category", new XAttribute("OID", "2"), new XElement("name", "Desserts")));
					byte[] zipped = Steps.Zip(copy.ToString());
					Assert.Equal("", menus.StartUpdateTextMenu(menuID, "", "annas-device", "", anna, zipped));
					Assert.Equal("", menus.FinalUpdateTextMenu(menuID, "Lunch", "", "annas-device", "", anna, new byte[0], DateTime.UtcNow.AddMinutes(1)));

					c.WaitFor(() => Steps.MenuOf(c.Node("Lunch- Edit")).PriceListXML.Contains("Desserts"), "the newer copy");

					Steps.Select(c, "Lunch board");
					Steps.Click(c, "AbortChangesMenu_Click");

					Assert.Null(c.Node("Lunch- Edit"));
					Assert.DoesNotContain("Desserts", c.Ui(() => Steps.MenuOf(c.Node("Lunch")).PriceListXML));
					Assert.Null(Steps.Menu(menus, menuID).EditMenuHttpPath);
					Assert.DoesNotContain("Desserts", Steps.Published(server, "meridiantextmenus", menuID));
				}
			}
		}

		// Translation is asked for all of the configurator's menus at the translation service; the
		// service has no engine, it takes the request. With no language chosen nothing is asked.
		[Fact]
		public void MenusAreSentForTranslationOnceALanguageIsChosen()
		{
			using (var host = new HostDatabases())
			{
				string lunch = Steps.NewPriceList("Lunch");
				Guid menuID = new Guid(lunch);
				Steps.Reopen(host);
				using (var c = new RunningConfigurator())
				using (Steps.Syncing(c))
				{
					Steps.WaitForTree(c);
					IMeridianMenus menus = Steps.MenuServer();
					Steps.Eventually(() => menus.GetTextMenuTimestamp(menuID) > DateTime.MinValue, "the menu's upload");
					string log = Path.Combine(server.DataFolder, "translations.log");
					Func<string[]> requests = () => File.Exists(log) ? File.ReadAllLines(log).Where(l => l.Contains(lunch)).ToArray() : new string[0];

					Steps.Select(c, "Menus");
					Steps.Click(c, "TranslateMenu_Click", form => Steps.Press(form, "OK"));
					Assert.Empty(requests());

					c.Ui(() => c.Form.Controls.Find("TranslationLanguage", true).OfType<ComboBox>().Single().SelectedItem = "German");
					Steps.Select(c, "Menus");
					Steps.Click(c, "TranslateMenu_Click", form => Steps.Press(form, "OK"));
					Assert.Contains("\"TargetLang\":\"de\"", Assert.Single(requests()));
				}
			}
		}
	}

	// The steps the online and device tests share: the host's data made through its own classes,
	// the user's selections and clicks on the window's thread, and looks at the replacement server.
	internal static class Steps
	{
		// A price list as the host keeps one, with its menu; its menu ID. The menu object made
		// here belongs to the test's thread: it neither syncs nor stays open (the window makes its
		// own, see Reopen).
		public static string NewPriceList(string name)
		{
			PriceListEx.BlockPriceListSynch = true;
			try
			{
				var priceList = new RESTAURANTLib.RPriceList();
				priceList.Name = name;
				var extension = (PriceListEx)priceList.PriceListEx;
				extension.UpDate("");
				extension.Name = name;
				((ISharePersistObj)priceList).Update();
				extension.SynchroForm.Close();
				return extension.MenuID;
			}
			finally
			{
				PriceListEx.BlockPriceListSynch = false;
			}
		}

		// The host's databases as the configurator finds them when it starts: read from their
		// files, so that the window makes its own objects of the rows made above.
		public static void Reopen(HostDatabases host, string from = "")
		{
			var databases = new DBmanipulatorClass();
			foreach (string alias in new[] { "OrderServer", "salesappreg" })
			{
				string file = Path.Combine(host.Folder, alias + from + ".xml");
				string opened = Path.Combine(host.Folder, alias + from + "-opened.xml");
				if (File.Exists(file))
					File.Copy(file, opened);
				databases.SetDbPath(alias, opened, "", "", "");
			}
		}

		// A graphic menu as the host keeps one: its layout, linked to the text menu its products
		// come from.
		public static Guid NewGraphicMenu(string name, string priceListMenuID)
		{
			Guid id = Guid.NewGuid();
			var layout = new XElement("Main", new XAttribute("MenuID", id), new XAttribute("MeridianPriceListOID", priceListMenuID),
				new XAttribute("MenuName", name), new XAttribute("_ProductNextOID", "1"), new XAttribute("OID", "1"),
				new XAttribute("ProductFontFamilyName", "Microsoft Sans Serif"), new XAttribute("ProductFontSize", "7.05882352941176"));
			while (layout.ToString().Length < 1000)
				layout.Add(new XElement("Page", new XElement("FirstColumn"), new XElement("SecondColumn")));
			var menu = new RESTAURANTLib.RGraphicMenu();
			menu.Name = name;
			menu.GraphicsMenuStream = layout.ToString();
			((ISharePersistObj)menu).Update();
			return id;
		}

		public static Guid NewHall(string name)
		{
			Guid id = Guid.NewGuid();
			var hall = new RESTAURANTLib.RRoom();
			hall.Name = name;
			hall.RoomViews = new XElement("Room", new XAttribute("RoomID", id), new XAttribute("RoomName", name)).ToString();
			((ISharePersistObj)hall).Update();
			return id;
		}

		// Ends the syncing of the window's menus, graphic menus and halls when the test is done
		// with it (use it inside the window's using), as the end of the program does: their sync
		// threads stop with the first open form, which in this test process may be a form left by
		// an earlier window.
		public static IDisposable Syncing(RunningConfigurator c)
		{
			return new Ending(() => c.Ui(() =>
			{
				foreach (TreeNode node in RunningConfigurator.Walk(c.Form.ProductsTree.Nodes))
				{
					if (node is ProductsUI.CategoryTreeNode && ((ProductsUI.CategoryTreeNode)node).PriceList != null)
						MenuOf(node).StopSynchronization = true;
					if (node is ProductsUI.GraphicMenuTreeNode)
						((ProductsUI.GraphicMenuTreeNode)node).GraphicMenuEx.StopSynchronization = true;
					if (node is ProductsUI.RoomTreeNode)
						((ProductsUI.RoomTreeNode)node).RestaurantRoom.StopSynchronization = true;
				}
				foreach (string list in new[] { "PriceLists", "GraphicMenus", "RestaurantRooms" })
					foreach (object item in (System.Collections.IEnumerable)typeof(ProductsUI).GetField(list, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(c.Form) ?? new object[0])
						item.GetType().GetField("StopSynchronization").SetValue(item, true);
				foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f != c.Form && !f.InvokeRequired).ToList())
					form.Close();
			}));
		}

		private sealed class Ending : IDisposable
		{
			private readonly Action end;

			public Ending(Action end)
			{
				this.end = end;
			}

			public void Dispose()
			{
				end();
			}
		}

		public static void WaitForTree(RunningConfigurator c)
		{
			c.WaitFor(() => c.Form.ProductsTree.Nodes.Count >= 7, "the tree");
		}

		public static void Select(RunningConfigurator c, string node)
		{
			TreeNode found = c.Node(node);
			Assert.True(found != null, "no node " + node);
			Select(c, found);
		}

		// A click on a node.
		public static void Select(RunningConfigurator c, TreeNode node)
		{
			c.Ui(() => c.Form.ProductsTree.SelectedNode = node);
		}

		// Raises a handler of the window as its menu item does; a dialog it opens is answered by
		// the given action, from a timer on the window's thread.
		public static void Click(RunningConfigurator c, string handler, Action<Form> answer = null)
		{
			MethodInfo method = typeof(ProductsUI).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic);
			c.Ui(() =>
			{
				using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
				{
					timer.Tick += (s, e) =>
					{
						foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
							answer(form);
					};
					if (answer != null)
						timer.Start();
					method.Invoke(c.Form, new object[] { null, EventArgs.Empty });
				}
			});
		}

		public static void Share(RunningConfigurator c, string graphicMenu, string user)
		{
			Select(c, graphicMenu);
			Click(c, "ShareMenu_Click", form =>
			{
				((ShareItemForm)form).GrandAccessTextBox.Text = user;
				Press(form, "OK");
			});
		}

		public static void Press(Form form, string button)
		{
			Controls(form).OfType<Button>().First(b => b.Text == button).PerformClick();
		}

		public static System.Collections.Generic.IEnumerable<Control> Controls(Control parent)
		{
			foreach (Control child in parent.Controls)
			{
				yield return child;
				foreach (Control grandChild in Controls(child))
					yield return grandChild;
			}
		}

		public static PriceListEx MenuOf(TreeNode node)
		{
			return (PriceListEx)((ProductsUI.CategoryTreeNode)node).PriceList.PriceListEx;
		}

		// The test's own calls to the menu server stand for another program's (a menu device, the
		// user a menu is shared with). They run outside xunit's synchronization context: Mono's
		// client completes its calls through the calling thread's context, which xunit runs on
		// the test's own thread.
		public static IMeridianMenus MenuServer()
		{
			SynchronizationContext.SetSynchronizationContext(null);
			var binding = new BasicHttpBinding { MaxReceivedMessageSize = 1 << 24 };
			return new MeridianMenusClient(binding, new EndpointAddress(ConfigurationManager.AppSettings["MeridianMenuServerURL"]));
		}

		// The menu as the server lists it among the configurator's menus.
		public static MeridianMenuData Menu(IMeridianMenus menus, Guid id)
		{
			return menus.GetAppOwnerMeridianMenus("", "", SoftwareLock.Locker.GetWebDeviceID(), null).Single(m => m.MenuID == id.ToString());
		}

		// The menu (or its copy, "_edit") as the menu storage serves it, unzipped; null when it serves none.
		public static string Published(ReplacementServer server, string folder, Guid id, string copy = "")
		{
			try
			{
				using (var client = new WebClient())
				using (var zip = new ZipInputStream(new MemoryStream(client.DownloadData(ConfigurationManager.AppSettings["MenusStorageURL"] + folder + "/" + id + copy + ".zpl"))))
				{
					zip.GetNextEntry();
					return new StreamReader(zip, Encoding.UTF8).ReadToEnd();
				}
			}
			catch (WebException ex) when ((ex.Response as HttpWebResponse)?.StatusCode == HttpStatusCode.NotFound)
			{
				return null;
			}
		}

		// The last action the price-list sync service was told for the menu.
		public static string PriceListAction(ReplacementServer server, string menuID)
		{
			string file = Path.Combine(server.DataFolder, "pricelists.xml");
			if (!File.Exists(file))
				return null;
			return XDocument.Load(file).Root.Elements("PriceList").Where(e => (string)e.Attribute("ID") == menuID).Select(e => (string)e.Attribute("Action")).SingleOrDefault();
		}

		public static byte[] Zip(string xml)
		{
			var data = new MemoryStream();
			using (var zip = new ZipOutputStream(data))
			{
				zip.PutNextEntry(new ZipEntry("data"));
				byte[] bytes = Encoding.UTF8.GetBytes(xml);
				zip.Write(bytes, 0, bytes.Length);
			}
			return data.ToArray();
		}

		public static void Eventually(Func<bool> condition, string what, int seconds = 90)
		{
			DateTime until = DateTime.Now.AddSeconds(seconds);
			while (!condition())
			{
				Assert.True(DateTime.Now < until, "timed out waiting for " + what);
				Thread.Sleep(250);
			}
		}
	}
}
