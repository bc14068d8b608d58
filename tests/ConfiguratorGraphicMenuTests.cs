using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using MeridianConfigurator;
using PRESISTENTCOMLib;
using Xunit;

namespace Tests
{
	// The graphic (book page) menu of the main window. On the platform only an open edit copy of a
	// graphic menu can be changed, and the licence stand-in refuses the edit that makes one, so
	// the host's database is given a menu whose edit copy is already open (as a licensed edit
	// leaves it): its two stored rows and their files in the configurator's folder.
	[Collection("Replacement server")]
	public class ConfiguratorGraphicMenuTests
	{
		private const string Layout = "<Main ProductFontFamilyName=\"Microsoft Sans Serif\" _ProductNextOID=\"1\" OID=\"1\" CategoryFontFamilyName=\"Microsoft Sans Serif\" PriceFontFamilyName=\"Microsoft Sans Serif\" CommentsFontFamilyName=\"Microsoft Sans Serif\"><Page><FirstColumn/><SecondColumn/></Page></Main>";

		private static string MenuFile(Guid id, string suffix)
		{
			return Path.Combine(CommerceSuite.AppRegistry.AppConfigFolder, "GraphicMenu", id.ToString("N") + suffix + ".xml");
		}

		// A price list "Lunch" (Mains: Soup, Steak; Drinks: Cola) and the graphic menu "Book" with
		// its open edit copy "Book - Edit".
		private static Guid MakeMenus()
		{
			var priceList = new RESTAURANTLib.RPriceList();
			priceList.Name = "Lunch";
			var extension = (PriceListEx)priceList.PriceListEx;
			extension.UpDate("<Menu PriceListName=\"Lunch\" OID=\"1\" _ProductNextOID=\"10\"><Category OID=\"2\"><name>Mains</name><product OID=\"4\" Price=\"4.5\"><name>Soup</name></product><product OID=\"5\" Price=\"12\"><name>Steak</name></product></Category><Category OID=\"3\"><name>Drinks</name><product OID=\"6\" Price=\"2\"><name>Cola</name></product></Category></Menu>");
			extension.Name = "Lunch";
			((ISharePersistObj)priceList).Update();

			Guid id = Guid.NewGuid();
			Directory.CreateDirectory(Path.GetDirectoryName(MenuFile(id, "")));
			var original = new XmlDocument();
			original.LoadXml(Layout);
			original.DocumentElement.SetAttribute("MenuID", id.ToString());
			original.DocumentElement.SetAttribute("EditMenuID", id + "_edit");
			original.Save(MenuFile(id, ""));
			var edit = new XmlDocument();
			edit.LoadXml(Layout);
			edit.DocumentElement.SetAttribute("MenuID", id + "_edit");
			edit.DocumentElement.SetAttribute("Edit", true.ToString());
			edit.Save(MenuFile(id, "_edit"));
			foreach (var row in new[] { new[] { "Book", id.ToString() }, new[] { "Book - Edit", id + "_edit" } })
			{
				var graphicMenu = new RESTAURANTLib.RGraphicMenu();
				graphicMenu.Name = row[0];
				graphicMenu.GraphicsMenuStream = row[1];
				((ISharePersistObj)graphicMenu).Update();
			}
			return id;
		}

		private static T Find<T>(Form form, string name) where T : Control
		{
			return (T)form.Controls.Find(name, true).Single();
		}

		// A drop on a column, as Windows Forms raises it at the end of a drag from the tree or
		// from a folder.
		private static void Drop(Control column, DataObject dragged)
		{
			typeof(Control).GetMethod("OnDragDrop", BindingFlags.NonPublic | BindingFlags.Instance)
				.Invoke(column, new object[] { new DragEventArgs(dragged, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy) });
		}

		[Fact]
		public void ABookPageGetsPagesColumnsAPictureAndMarginsAndIsSavedToItsFile()
		{
			using (new HostDatabases())
			{
				Guid id = MakeMenus();
				string picture = Path.Combine(Path.GetTempPath(), id.ToString("N"), "dish.png");
				Directory.CreateDirectory(Path.GetDirectoryName(picture));
				using (var image = new System.Drawing.Bitmap(8, 6))
					image.Save(picture, System.Drawing.Imaging.ImageFormat.Png);
				try
				{
					using (var c = new RunningConfigurator())
					{
						c.WaitFor(() => c.Node("Book - Edit") != null && c.Node("Soup") != null, "the menus in the tree");
						c.Ui(() =>
						{
							var form = c.Form;
							form.ProductsTree.SelectedNode = c.Node("Book - Edit");
							Find<Button>(form, "AddPageBtn").PerformClick();
							Assert.Equal(2, Find<ComboBox>(form, "Pages").Items.Count);
							// The font dialog needs WPF, which is missing here: the click changes nothing.
							Find<Button>(form, "ProductFontBtn").PerformClick();
							Find<ComboBox>(form, "Pages").SelectedIndex = 0;
							Drop(Find<ListView>(form, "listView1"), new DataObject(((ProductsUI.ProductTreeNode)c.Node("Soup")).Product));
							Drop(Find<ListView>(form, "listView2"), new DataObject(((ProductsUI.CategoryTreeNode)c.Node("Drinks")).Category));
							Drop(Find<ListView>(form, "listView1"), new DataObject(DataFormats.FileDrop, new[] { picture }));
							Find<TextBox>(form, "LeftColumnLeftMargin").Text = "12";
							Find<ComboBox>(form, "Pages").SelectedIndex = 1;
							Find<Button>(form, "DeletePageBtn").PerformClick();
							Assert.Equal(new[] { "Soup", "dish.png" }, Find<ListView>(form, "listView1").Items.Cast<ListViewItem>().Select(i => i.Text));
						});
					}
					var saved = new XmlDocument();
					saved.Load(MenuFile(id, "_edit"));
					var page = (XmlElement)saved.DocumentElement.SelectSingleNode("Page");
					Assert.Single(saved.DocumentElement.SelectNodes("Page"));
					Assert.Equal("12", page.GetAttribute("LeftColumnLeftMargin"));
					Assert.Equal("Soup", ((XmlElement)page.SelectSingleNode("FirstColumn/Product")).GetAttribute("Name"));
					Assert.NotEqual("", ((XmlElement)page.SelectSingleNode("FirstColumn/Image[@Name='dish.png']")).GetAttribute("ImageData"));
					var category = (XmlElement)page.SelectSingleNode("SecondColumn/Product");
					Assert.Equal("Drinks", category.GetAttribute("CategoryName"));
					Assert.Equal(true.ToString(), category.GetAttribute("Category"));
					Assert.NotEqual("", saved.DocumentElement.GetAttribute("MeridianPriceListOID"));
				}
				finally
				{
					File.Delete(MenuFile(id, ""));
					File.Delete(MenuFile(id, "_edit"));
					Directory.Delete(Path.GetDirectoryName(picture), true);
				}
			}
		}

		// The order check's product font size is kept on the layout and shown again on the next start.
		[Fact]
		public void TheOrderChecksProductFontSizeIsShownAgainAfterARestart()
		{
			using (new HostDatabases())
			{
				Guid id = MakeMenus();
				try
				{
					Func<RunningConfigurator, NumericUpDown> box = c =>
					{
						c.WaitFor(() => c.Node("Book - Edit") != null, "the graphic menus in the tree");
						c.Ui(() => c.Form.ProductsTree.SelectedNode = c.Node("Book - Edit"));
						return c.Ui(() => Find<NumericUpDown>(c.Form, "OrderBlockProductFontSize"));
					};
					using (var c = new RunningConfigurator())
					{
						NumericUpDown size = box(c);
						c.Ui(() => size.Value = 1.25m);
					}
					using (var c = new RunningConfigurator())
					{
						NumericUpDown size = box(c);
						Assert.Equal(1.25m, c.Ui(() => size.Value));
					}
				}
				finally
				{
					File.Delete(MenuFile(id, ""));
					File.Delete(MenuFile(id, "_edit"));
				}
			}
		}

		// Only the open edit copy can be changed, and its last page cannot be deleted.
		[Fact]
		public void TheMenuItselfIsLockedAndTheEditCopyKeepsItsLastPage()
		{
			using (new HostDatabases())
			{
				Guid id = MakeMenus();
				try
				{
					using (var c = new RunningConfigurator())
					{
						c.WaitFor(() => c.Node("Book - Edit") != null, "the graphic menus in the tree");
						c.Ui(() =>
						{
							var form = c.Form;
							form.ProductsTree.SelectedNode = c.Node("Book");
							Assert.False(Find<Button>(form, "AddPageBtn").Enabled);
							Assert.False(Find<ListView>(form, "listView1").Enabled);
							form.ProductsTree.SelectedNode = c.Node("Book - Edit");
							Assert.True(Find<Button>(form, "AddPageBtn").Enabled);
							Find<Button>(form, "DeletePageBtn").PerformClick();
							Assert.Single(Find<ComboBox>(form, "Pages").Items);
							Assert.Equal("0", Find<TextBox>(form, "LeftColumnLeftMargin").Text);
						});
					}
					var saved = new XmlDocument();
					saved.Load(MenuFile(id, "_edit"));
					Assert.Single(saved.DocumentElement.SelectNodes("Page"));
				}
				finally
				{
					File.Delete(MenuFile(id, ""));
					File.Delete(MenuFile(id, "_edit"));
				}
			}
		}
	}
}
