/*
 * Tests that run the configurator window through RunningConfigurator, set and read controls on its
 * UI thread through c.Ui, and check three things: what the window shows, the files it leaves in
 * the owner's folder, and what it sends to the replacement server. The constructor uploads the
 * owner's menus through the IMeridianMenus service in the order the owner's configurator would.
 * Start waits until the window lists them, and Dispose deletes the owner's folder. Steps and
 * WebMenuConfigTests supply the shared selecting, publishing and dialog helpers.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using MeridianConfigurator;
using MeridianConfigurator.WebMeridianMenusService;
using Xunit;

namespace Tests
{
	// The configurator started off the commerce platform (SingletonApp.Main with
	// /OutOfCommercePlatform). Its menus are the owner's menus on the menu server: each test puts
	// on the replacement server the menus of an owner of its own, a text menu "Lunch" and a
	// graphic menu, each shared for editing (an open edit copy), as the owner's configurator
	// leaves them.
	[Collection("Replacement server")]
	public class ConfiguratorOffPlatformTests : IDisposable
	{
		private readonly ReplacementServer server;
		/// <summary>
		/// Eight random hex characters give each test its own owner, and so its own account, folder
		/// and node, on the shared replacement server.
		/// </summary>
		private readonly string owner = "Owner " + Guid.NewGuid().ToString("N").Substring(0, 8);
		private readonly Guid textMenu = Guid.NewGuid();
		private readonly Guid graphicMenu = Guid.NewGuid();
		private readonly IMeridianMenus menus = Steps.MenuServer();
		private readonly Guid credential;

		public ConfiguratorOffPlatformTests(ReplacementServer server)
		{
			this.server = server;
			// The credential that comes back is what every Upload sends as the owner's account.
			credential = menus.RegisterUser(owner.Replace(" ", "") + "@example.org", "pw", owner, "", "");
			// The order matters: the published menu is uploaded, MakeTextMenuEdit opens its edit
			// copy, and the copy is uploaded with the "_edit" MenuID and the name "Lunch- Edit".
			Upload(false, textMenu, "Lunch", Lunch("", "4"));
			menus.MakeTextMenuEdit(textMenu);
			Upload(false, textMenu, "Lunch- Edit", Lunch("_edit", "4"));
			// {0} is the MenuID suffix and {1} holds the extra attributes; MeridianPriceListOID
			// ties the graphic menu to the text menu's id.
			string layout = "<Main ProductFontFamilyName=\"Microsoft Sans Serif\" _ProductNextOID=\"1\" OID=\"1\" MeridianPriceListOID=\"" + textMenu + "\" MenuID=\"" + graphicMenu + "{0}\" {1}><Page><FirstColumn/><SecondColumn/></Page></Main>";
			Upload(true, graphicMenu, "Board", string.Format(layout, "", "Name=\"Board\""));
			menus.MakeGraphicMenuEdit(graphicMenu);
			Upload(true, graphicMenu, "Board - Edit", string.Format(layout, "_edit", "Name=\"Board - Edit\" Edit=\"True\" Share=\"True\""));
			// The shop-data test selects "Grill" from the ListRestCategories list, so this file
			// must contain it.
			File.WriteAllLines(Path.Combine(server.DataFolder, "restcategories.txt"), new[] { "Grill", "Pizza" });
		}

		public void Dispose()
		{
			// Only the owner's local folder is removed; what was uploaded stays on the server.
			if (Directory.Exists(Folder))
				Directory.Delete(Folder, true);
		}

		private string Lunch(string copy, string price)
		{
			string name = copy == "" ? "Lunch" : "Lunch- Edit";
			// The price is pasted as given, so tests can look for the exact text Price="9.9" in
			// the downloaded file; UID and PRODUID are new on every call.
			return "<Menu _ProductNextOID=\"10\" MenuID=\"" + textMenu + copy + "\" PriceListName=\"" + name + "\"" + (copy == "" ? "" : " Edit=\"True\" Share=\"True\"") + "><name>" + name + "</name>" +
				"<Category OID=\"2\"><name>Starters</name><product OID=\"3\" UID=\"" + Guid.NewGuid() + "\" PRODUID=\"" + Guid.NewGuid() + "\" Price=\"" + price + "\" Vat=\"13\"><name>Soup</name></product></Category></Menu>";
		}

		// An upload of the owner's configurator (this machine's device id, the owner's account).
		private void Upload(bool graphic, Guid id, string name, string xml)
		{
			// Each upload is a start step carrying the zipped XML, then a final step with the name
			// and an empty byte array; both must answer "", which this test treats as success.
			string device = SoftwareLock.Locker.GetWebDeviceID();
			byte[] zipped = Steps.Zip(xml);
			if (graphic)
			{
				Assert.Equal("", menus.StartUpdateGraphicMenu(id, "", device, "", credential, zipped));
				Assert.Equal("", menus.FinalUpdateGraphicMenu(id, name, "", device, "", credential, new byte[0], DateTime.UtcNow));
			}
			else
			{
				Assert.Equal("", menus.StartUpdateTextMenu(id, "", device, "", credential, zipped));
				Assert.Equal("", menus.FinalUpdateTextMenu(id, name, "", device, "", credential, new byte[0], DateTime.UtcNow));
			}
		}

		// Where the configurator keeps the owner's menus.
		private string Folder
		{
			get { return Path.Combine(CommerceSuite.AppRegistry.AppConfigFolder, owner); }
		}

		// The window as SingletonApp starts it off the platform, with the owner's menus in its tree.
		private RunningConfigurator Start(CultureInfo culture = null)
		{
			var c = new RunningConfigurator(new[] { "/OutOfCommercePlatform" }, culture);
			// The edit copy's node appearing under the owner's node is what tells the test the
			// owner's menus have loaded.
			c.WaitFor(() => Node(c, "Lunch- Edit") != null, "the owner's menus");
			return c;
		}

		// A node below the owner's node, by its path of texts.
		private TreeNode Node(RunningConfigurator c, params string[] path)
		{
			// The ?. steps return null when a level is missing instead of throwing, so WaitFor can
			// poll Node until the tree fills in.
			return c.Ui(() =>
			{
				TreeNode node = c.Form.ProductsTree.Nodes.Cast<TreeNode>().FirstOrDefault(n => n.Text == owner);
				foreach (string text in path)
					node = node?.Nodes.Cast<TreeNode>().FirstOrDefault(n => n.Text == text);
				return node;
			});
		}

		private static T Find<T>(RunningConfigurator c, string name) where T : Control
		{
			// First throws when no control has this name, so a renamed control fails the test
			// here.
			return c.Ui(() => c.Form.Controls.Find(name, true).OfType<T>().First());
		}

		[Fact]
		public void TheOwnersMenusAreKeptAsFilesAndANewerCopyIsDownloadedAgain()
		{
			using (var c = Start())
			{
				Assert.NotNull(Node(c, "Graphic Menus", "Board - Edit"));
				Assert.Contains("Price=\"4\"", File.ReadAllText(Path.Combine(Folder, textMenu + "_1.xml")));
			}
			// A newer copy is uploaded while no window is open; the second Start must download it
			// again over the file it kept, and the tree must show 9.9.
			Upload(false, textMenu, "Lunch- Edit", Lunch("_edit", "9.9"));
			using (var c = Start())
			{
				Assert.Contains("Price=\"9.9\"", File.ReadAllText(Path.Combine(Folder, textMenu + "_1.xml")));
				Assert.Equal(9.9, c.Ui(() => ((ProductsUI.ProductTreeNode)Node(c, "Lunch- Edit", "Starters", "Soup")).Product.Price));
			}
		}

		[Fact]
		public void AnEditedProductIsSavedToTheMenusFileAndSentWithSendPricelist()
		{
			using (var c = Start())
			{
				Steps.Select(c, Node(c, "Lunch- Edit", "Starters", "Soup"));
				c.Ui(() =>
				{
					c.Form.Controls.Find("ProductName", true)[0].Text = "Fish soup";
					c.Form.Controls.Find("ProductPrice", true)[0].Text = "6.5";
				});
				// Leaving the product for another node stores the edit in the menu's file.
				Steps.Select(c, Node(c, "Lunch- Edit"));
				Assert.Contains("<name>Fish soup</name>", File.ReadAllText(Path.Combine(Folder, textMenu + "_1.xml")));

				// button1 is the send-pricelist button; Published returns what arrived on the
				// server for the "_edit" copy.
				c.Ui(() => Find<Button>(c, "button1").PerformClick());
				string sent = Steps.Published(server, "meridiantextmenus", textMenu, "_edit");
				Assert.Contains("<name>Fish soup</name>", sent);
				Assert.Contains("Price=\"6.5\"", sent);
			}
		}

		// The shop data of the menu's web menu, its intro picture and its opening hours (a new
		// password typed twice, then a wrong one refused).
		[Fact]
		public void TheWebMenuInfoOfAMenuKeepsItsShopDataPictureAndOpeningHours()
		{
			// A blank 120×60 PNG in the temp folder, named after the owner; it is deleted only
			// when every assertion before the Delete passes.
			string picture = Path.Combine(Path.GetTempPath(), owner + ".png");
			using (var image = new System.Drawing.Bitmap(120, 60))
				image.Save(picture, System.Drawing.Imaging.ImageFormat.Png);
			using (var c = Start())
			{
				// The menu's graphic menu shown first.
				Steps.Select(c, Node(c, "Graphic Menus", "Board - Edit"));
				Steps.Select(c, Node(c, "Lunch- Edit"));
				c.Ui(() =>
				{
					TabPage page = Find<TabPage>(c, "LorvizoInfo");
					((TabControl)page.Parent).SelectedTab = page;
					Find<TextBox>(c, "ShopName").Text = "Harbour Tavern";
					Find<TextBox>(c, "ShopAddress").Text = "2 Quay Street";
					Find<TextBox>(c, "ShopRange").Text = "4";
					var categories = Find<ListBox>(c, "ListRestCategories");
					categories.SetSelected(categories.Items.IndexOf("Grill"), true);
				});
				// Only a form of type DialogForm gets an answer: the path is typed into its
				// editable combo box and Open is pressed. Every other form gets null.
				using (new WebMenuConfigTests.Answers(c.Form, f => f.GetType().Name == "DialogForm" ? () =>
				{
					Steps.Controls(f).OfType<ComboBox>().First(b => b.DropDownStyle == ComboBoxStyle.DropDown).Text = picture;
					Steps.Press(f, "Open");
				} : (Action)null))
				{
					Button choose = Find<Button>(c, "ChooseIntro");
					c.Click(() => choose.PerformClick(), "the intro picture");
				}
				Assert.NotNull(c.Ui(() => Find<PictureBox>(c, "IntroPicture").Image));

				// SetOpeningHours sets the hours checked below: Sunday closed and Monday from
				// 9:30.
				WebMenuConfigTests.SetOpeningHours(c, Find<Button>(c, "OpenTime"));
			}
			// Single expects exactly one shop-data file in the owner's folder after the window
			// closes.
			XElement data = XDocument.Load(Directory.GetFiles(Folder, "FoodServerData*.xml").Single()).Root;
			Assert.Equal("Harbour Tavern", (string)data.Attribute("ShopName"));
			Assert.Equal("2 Quay Street", (string)data.Attribute("ShopAddress"));
			Assert.Equal("4", (string)data.Attribute("ShopRange"));
			Assert.Equal("Grill", (string)data.Attribute("RestType"));
			Assert.Equal("False", (string)data.Attribute("SunOpen"));
			Assert.Equal(new TimeSpan(9, 30, 0), DateTime.Parse((string)data.Attribute("MonFrom")).TimeOfDay);
			Assert.True(File.Exists(Path.Combine(Folder, "WebMenu.png")));
			File.Delete(picture);
		}

		// A second menu of the owner, "Brunch", beside Lunch: each keeps its own shop data.
		[Fact]
		public void TwoMenusOfTheOwnerKeepAndShowTheirOwnShopData()
		{
			Guid brunch = Guid.NewGuid();
			// Both the menu id and every "Lunch" are replaced, so the edit copy of the new menu is
			// named "Brunch- Edit".
			Func<string, string> asBrunch = xml => xml.Replace(textMenu.ToString(), brunch.ToString()).Replace("Lunch", "Brunch");
			Upload(false, brunch, "Brunch", asBrunch(Lunch("", "4")));
			menus.MakeTextMenuEdit(brunch);
			Upload(false, brunch, "Brunch- Edit", asBrunch(Lunch("_edit", "4")));
			string[] names = { "Lunch", "Brunch" };
			using (var c = Start())
			{
				// The second menu can appear after Start has already seen Lunch's edit copy, so
				// the test waits for it too.
				c.WaitFor(() => Node(c, "Brunch- Edit") != null, "the second menu");
				foreach (string name in names)
				{
					Steps.Select(c, Node(c, name + "- Edit"));
					c.Ui(() =>
					{
						TabPage page = Find<TabPage>(c, "LorvizoInfo");
						((TabControl)page.Parent).SelectedTab = page;
						Find<TextBox>(c, "ShopName").Text = name + " Corner";
					});
				}
				Steps.Select(c, Node(c, "Lunch- Edit"));
				Assert.Equal("Lunch Corner", c.Ui(() => Find<TextBox>(c, "ShopName").Text));
			}
			// ToDictionary throws if two files share a shop name. The assertion then expects each
			// "Corner" name to sit in the file whose MeridianPriceListOID matches that menu's own
			// _1.xml file.
			var kept = Directory.GetFiles(Folder, "FoodServerData*.xml").Select(f => XDocument.Load(f).Root).ToDictionary(r => (string)r.Attribute("ShopName"), r => (string)r.Attribute("MeridianPriceListOID"));
			Assert.Equal(new[] { textMenu, brunch }.Select(id => (string)XDocument.Load(Path.Combine(Folder, id + "_1.xml")).Root.Attribute("MeridianPriceListOID")), names.Select(name => kept[name + " Corner"]));
			using (var c = Start())
			{
				c.WaitFor(() => Node(c, "Brunch- Edit") != null, "the second menu");
				// Selecting Lunch before Brunch checks that switching menus reloads the shop name,
				// not just showing the one kept from the previous selection.
				Steps.Select(c, Node(c, "Lunch- Edit"));
				Steps.Select(c, Node(c, "Brunch- Edit"));
				Assert.Equal("Brunch Corner", c.Ui(() => Find<TextBox>(c, "ShopName").Text));
			}
		}

		[Fact]
		public void TheOrderCheckSettingsOfAMenusWebMenuAreShownAgain()
		{
			using (var c = Start())
			{
				Steps.Select(c, Node(c, "Lunch- Edit"));
				c.Ui(() =>
				{
					Find<TextBox>(c, "OrderBlockLeftMargin").Text = "12";
					Find<ComboBox>(c, "OrderBlockStretchMode").SelectedItem = "Fill";
					Find<NumericUpDown>(c, "OrderBlockProductFontSize").Value = 1.25m;
				});
			}
			// Kept in the menu's own web menu, beside it (not in the graphic menu's file).
			Assert.Contains("OrderBlockProductFontSize=\"1.25\"", File.ReadAllText(Path.Combine(Folder, "WebMenu.xml")));
			using (var c = Start())
			{
				Steps.Select(c, Node(c, "Lunch- Edit"));
				Assert.Equal("12", c.Ui(() => Find<TextBox>(c, "OrderBlockLeftMargin").Text));
				Assert.Equal("Fill", c.Ui(() => Find<ComboBox>(c, "OrderBlockStretchMode").Text));
				Assert.Equal(1.25m, c.Ui(() => Find<NumericUpDown>(c, "OrderBlockProductFontSize").Value));
			}
		}

		// The chooser lists the cultures of the program's translator and shows the language kept
		// in the product's settings. (Under Mono no keyboard of a real culture counts as installed,
		// so choosing one is refused with the program's warning.)
		[Fact]
		public void TheLanguageChooserListsTheCulturesAndShowsTheKeptChoice()
		{
			// The language is kept under the current user's registry, in a key named by the
			// translator's ProductGuid, as el-GR's three-letter ISO name.
			string settings = "Software\\ZaldavexSoftware\\{" + WinFormUserIterface.UserInterfaceTranslator.ProductGuid + "}";
			using (var key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(settings))
				key.SetValue("Language", CultureInfo.GetCultureInfo("el-GR").ThreeLetterISOLanguageName);
			try
			{
				using (var c = Start(CultureInfo.GetCultureInfo("el-GR")))
				{
					var chooser = Find<ComboBox>(c, "LanguageSel");
					Assert.True(c.Ui(() => chooser.Visible));
					// el-GR is expected to be the only culture the chooser lists.
					Assert.Equal(new[] { "el-GR" }, c.Ui(() => chooser.Items.Cast<string>().ToArray()));
					Assert.Equal("el-GR", c.Ui(() => chooser.Text));
				}
			}
			finally
			{
				// The other tests start without a kept language.
				using (var key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(settings))
					key.DeleteValue("Language", false);
			}
		}

		[Fact]
		public void AGraphicMenuIsSentWithSendMenu()
		{
			using (var c = Start())
			{
				Steps.Select(c, Node(c, "Graphic Menus", "Board - Edit"));
				// Adding a page to the one-page layout means the graphic menu published for the
				// "_edit" copy must have two Page elements.
				c.Ui(() => Find<Button>(c, "AddPageBtn").PerformClick());
				Assert.True(c.Ui(() => Find<Button>(c, "SendMenuBtn").Visible));
				c.Ui(() => Find<Button>(c, "SendMenuBtn").PerformClick());
				Assert.Equal(2, XDocument.Parse(Steps.Published(server, "meridiangraphictmenus", graphicMenu, "_edit")).Root.Elements("Page").Count());
			}
		}
	}
}
