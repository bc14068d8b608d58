using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using ICSharpCode.SharpZipLib.Zip;
using MeridianConfigurator;
using PRESISTENTCOMLib;
using Xunit;

namespace Tests
{
	// The web-menu configuration dialog (WebMenuConfigForm) and the shop data it keeps. Its web
	// menus belong to price lists kept as files in the menus' folder; such a price list comes
	// from the shop server ("Get Menu"). Each test puts a shop of its own on the replacement
	// server, as another configurator would have uploaded it.
	[Collection("Replacement server")]
	public class WebMenuConfigTests : IDisposable
	{
		private readonly ReplacementServer server;
		private readonly string shop = "T" + Guid.NewGuid().ToString("N").Substring(0, 8);
		private readonly string menus = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "/ZaldavexSoftware/Configurator";
		private readonly string[] filesBefore;
		private readonly string photo;

		public WebMenuConfigTests(ReplacementServer server)
		{
			this.server = server;
			Directory.CreateDirectory(menus);
			filesBefore = Directory.GetFiles(menus);
			string oid = Guid.NewGuid().ToString();
			// A photo in the right column, kept at full quality as a camera gives it.
			using (var bitmap = new System.Drawing.Bitmap(16, 16))
			using (var stream = new MemoryStream())
			{
				var quality = new EncoderParameters(1);
				quality.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, 100L);
				bitmap.Save(stream, ImageCodecInfo.GetImageEncoders().First(e => e.FormatID == ImageFormat.Jpeg.Guid), quality);
				photo = Convert.ToBase64String(stream.ToArray());
			}
			string folder = Path.Combine(server.DataFolder, "foodservers", shop);
			Directory.CreateDirectory(folder);
			File.WriteAllBytes(Path.Combine(folder, "pricelist.zpl"), Steps.Zip("<Menu PriceListName=\"Dinner\" CompanyName=\"" + shop + "\" MeridianPriceListOID=\"" + oid + "\" OID=\"1\" _ProductNextOID=\"10\"><Category OID=\"2\"><name>Grill</name><product OID=\"4\" Price=\"9\" UID=\"" + Guid.NewGuid() + "\"><name>Souvlaki</name></product></Category></Menu>"));
			File.WriteAllBytes(Path.Combine(folder, "webmenu.zpl"), Steps.Zip("<Main ProductFontFamilyName=\"Microsoft Sans Serif\" MeridianPriceListOID=\"" + oid + "\" ShopCode=\"" + shop + "\" ShopName=\"Tavern\" ShopAddress=\"1 Harbour Road\" ShopRange=\"3\"><Page BackGroundImageID=\"bg\"><FirstColumn><Product Name=\"Souvlaki\" CategoryName=\"Grill\"/></FirstColumn><SecondColumn><Image Name=\"dish.jpg\" ImageData=\"" + photo + "\"/></SecondColumn></Page><ImageData ImageID=\"bg\" ImageFormat=\"Png\" ImageData=\"" + Convert.ToBase64String(new byte[] { 137, 80, 78, 71 }) + "\"/></Main>"));
			File.WriteAllLines(Path.Combine(server.DataFolder, "restcategories.txt"), new[] { "Grill", "Pizza" });
		}

		public void Dispose()
		{
			foreach (string file in Directory.GetFiles(menus).Except(filesBefore))
				File.Delete(file);
		}

		private static string Unzip(string path)
		{
			using (var zip = new ZipInputStream(File.OpenRead(path)))
			{
				zip.GetNextEntry();
				return new StreamReader(zip, Encoding.UTF8).ReadToEnd();
			}
		}

		// The dialog's own control of that name (the configurator it holds has controls of the
		// same names).
		private static T Find<T>(Form form, string name) where T : Control
		{
			return (T)form.Controls.Find(name, true).Single(c => c.FindForm() == form);
		}

		// Opens the dialog as ProductsUI.button3_Click_1 does (its button is hidden) and waits
		// for it.
		private static WebMenuConfigForm OpenDialog(RunningConfigurator c)
		{
			c.Form.BeginInvoke(new Action(() => new WebMenuConfigForm().ShowDialog()));
			c.WaitFor(() => Application.OpenForms.OfType<WebMenuConfigForm>().Any(f => f.Visible), "the web-menu dialog");
			return c.Ui(() => Application.OpenForms.OfType<WebMenuConfigForm>().Single());
		}

		private void GetMenu(RunningConfigurator c, WebMenuConfigForm dialog)
		{
			c.Ui(() =>
			{
				Find<TextBox>(dialog, "DownLoadShop").Text = shop;
				Find<Button>(dialog, "GetMenuBtn").PerformClick();
			});
		}

		private string MenuFile(string suffix)
		{
			return Path.Combine(menus, shop + suffix + ".xml");
		}

		private XmlDocument ShopData()
		{
			var data = new XmlDocument();
			foreach (string file in Directory.GetFiles(menus, "FoodServerData*.xml").Except(filesBefore))
			{
				data.Load(file);
				return data;
			}
			return null;
		}

		// Answers the modal windows a job opens, on the window's thread, as the user would: a
		// timer looks at the topmost window every 200 ms. A message box is closed and its text
		// kept; any other window is offered to the answer, whose action is then posted to it.
		internal sealed class Answers : IDisposable
		{
			public readonly List<string> Messages = new List<string>();
			private readonly Form owner;
			private readonly Func<Form, Action> answer;
			private System.Windows.Forms.Timer timer;

			public Answers(Form owner, Func<Form, Action> answer)
			{
				this.owner = owner;
				this.answer = answer;
				owner.Invoke(new Action(() =>
				{
					timer = new System.Windows.Forms.Timer { Interval = 200 };
					timer.Tick += (s, e) => Round();
					timer.Start();
				}));
			}

			private void Round()
			{
				Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible);
				if (top == null)
					return;
				if (top.GetType().Name == "MessageBoxForm")
				{
					Messages.Add((string)top.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(top));
					top.Close();
					return;
				}
				Action action = answer(top);
				if (action != null)
					top.BeginInvoke(action);
			}

			public void Dispose()
			{
				owner.Invoke(new Action(() => timer.Dispose()));
			}
		}

		[Fact]
		public void AMenuGotBackFromTheShopServerIsUploadedAgainWithItsLogoAndItsPicturesExtracted()
		{
			using (new HostDatabases())
			using (var c = new RunningConfigurator())
			{
				// The shop's intro picture kept beside its web menu, as a former choice left it.
				using (var logo = new System.Drawing.Bitmap(20, 10))
					logo.Save(MenuFile("_WebMenu").Replace(".xml", ".png"), System.Drawing.Imaging.ImageFormat.Png);
				var dialog = OpenDialog(c);
				GetMenu(c, dialog);
				c.Ui(() =>
				{
					Assert.Equal("Tavern", Find<TextBox>(dialog, "ShopName").Text);
					Assert.Equal("Souvlaki", Find<ListView>(dialog, "listView1").Items[0].Text);
					Find<TextBox>(dialog, "ShopRange").Text = "5";
				});
				using (var answers = new Answers(c.Form, f => null))
				{
					c.Ui(() => Find<Button>(dialog, "UpdateServersBtn").PerformClick());
					Assert.Equal(2, answers.Messages.Count);
				}
				string uploaded = Path.Combine(server.DataFolder, "foodservers", shop);
				Assert.Contains("Souvlaki", Unzip(Path.Combine(uploaded, "pricelist.zpl")));
				Assert.Contains("ShopCode=\"" + shop + "\"", Unzip(Path.Combine(uploaded, "webmenu.zpl")));
				Assert.Contains(photo, Unzip(Path.Combine(uploaded, "webmenu.zpl")));
				Assert.True(new FileInfo(Path.Combine(uploaded, "logo.png")).Length > 0);
				Assert.Contains("<ServiceDistance>5</ServiceDistance>", File.ReadAllText(Path.Combine(uploaded, "foodserver.xml")));

				string[] before = Directory.GetFiles(menus);
				using (new Answers(c.Form, f => f.GetType().Name == "DialogForm" ? () => Click(f) : (Action)null))
					c.Ui(() => Find<Button>(dialog, "ExtractPicturesBtn").PerformClick());
				string picture = Directory.GetFiles(menus, "*.Png").Except(before).Single();
				Assert.Equal(new byte[] { 137, 80, 78, 71 }, File.ReadAllBytes(picture));
				c.Ui(() => dialog.Close());
			}
		}

		[Fact]
		public void TheShopsNameAddressRangeCategoryAndOpeningHoursAreKeptInItsShopData()
		{
			using (new HostDatabases())
			using (var c = new RunningConfigurator())
			{
				var dialog = OpenDialog(c);
				GetMenu(c, dialog);
				c.Ui(() =>
				{
					Find<TextBox>(dialog, "ShopName").Text = "Harbour Tavern";
					Find<TextBox>(dialog, "ShopAddress").Text = "2 Quay Street";
					Find<TextBox>(dialog, "ShopRange").Text = "4";
					var categories = Find<ListBox>(dialog, "ListRestCategories");
					categories.SetSelected(categories.Items.IndexOf("Grill"), true);
				});
				SetOpeningHours(c, c.Ui(() => Find<Button>(dialog, "OpenTime")));
				c.Ui(() => dialog.Close());
			}
			var data = ShopData().DocumentElement;
			Assert.Equal("Harbour Tavern", data.GetAttribute("ShopName"));
			Assert.Equal("2 Quay Street", data.GetAttribute("ShopAddress"));
			Assert.Equal("4", data.GetAttribute("ShopRange"));
			Assert.Equal("Grill", data.GetAttribute("RestType"));
			Assert.Equal("True", data.GetAttribute("MonOpen"));
			Assert.Equal("False", data.GetAttribute("SunOpen"));
			Assert.Equal(new TimeSpan(9, 30, 0), DateTime.Parse(data.GetAttribute("MonFrom")).TimeOfDay);
		}

		[Fact]
		public void AnUnknownShopGetsNoMenuAndARangeThatIsNoNumberOrAnAddressNotFoundIsNotUploaded()
		{
			using (new HostDatabases())
			using (var c = new RunningConfigurator())
			{
				var dialog = OpenDialog(c);
				using (var answers = new Answers(c.Form, f => null))
				{
					c.Ui(() =>
					{
						Find<TextBox>(dialog, "DownLoadShop").Text = "nosuch" + shop;
						Find<Button>(dialog, "GetMenuBtn").PerformClick();
						Assert.Equal("nosuch" + shop, Find<TextBox>(dialog, "DownLoadShop").Text);
					});
					Assert.Single(answers.Messages);
				}
				Assert.False(File.Exists(MenuFile("")));
				GetMenu(c, dialog);
				string priceList = Path.Combine(server.DataFolder, "foodservers", shop, "pricelist.zpl");
				byte[] before = File.ReadAllBytes(priceList);
				c.Ui(() => Find<TextBox>(dialog, "ShopRange").Text = "far");
				using (var answers = new Answers(c.Form, f => null))
				{
					c.Ui(() => Find<Button>(dialog, "UpdateServersBtn").PerformClick());
					Assert.Contains("Check Range", answers.Messages);
				}
				Assert.Equal(before, File.ReadAllBytes(priceList));
				c.Ui(() => Find<TextBox>(dialog, "ShopAddress").Text = "");
				using (var answers = new Answers(c.Form, f => null))
				{
					c.Ui(() => Find<Button>(dialog, "UpdateServersBtn").PerformClick());
					Assert.Equal(new[] { "Check Address" }, answers.Messages);
				}
				Assert.Equal(before, File.ReadAllBytes(priceList));
				c.Ui(() => dialog.Close());
			}
		}

		// The dialog holds a second configurator window as a control; a menu got back joins its
		// tree as a company of its own.
		[Fact]
		public void TheDialogsConfiguratorIsAControlWhoseTreeTakesTheMenuGotBack()
		{
			using (new HostDatabases())
			{
				var priceList = new RESTAURANTLib.RPriceList();
				priceList.Name = "Lunch";
				((PriceListEx)priceList.PriceListEx).UpDate("");
				((PriceListEx)priceList.PriceListEx).Name = "Lunch";
				((ISharePersistObj)priceList).Update();
				using (var c = new RunningConfigurator())
				{
					var dialog = OpenDialog(c);
					var inner = c.Ui(() => dialog.Controls.Find("ProductsTree", true).Select(t => t.FindForm()).OfType<ProductsUI>().Single());
					c.WaitFor(() => RunningConfigurator.Walk(inner.ProductsTree.Nodes).Any(n => n.Text == "Lunch"), "the menus in the dialog's configurator");
					GetMenu(c, dialog);
					c.Ui(() =>
					{
						Assert.False(inner.TopLevel);
						var company = inner.ProductsTree.Nodes.Cast<TreeNode>().Single(n => n.Text == shop);
						Assert.Equal("Dinner", company.Nodes[0].Text);
						Assert.Same(company.Nodes[0], inner.ProductsTree.SelectedNode);
						dialog.Close();
					});
					Assert.DoesNotContain(shop, c.TreeTexts());
				}
			}
		}

		// A host menu has no file: selecting it in the dialog's configurator looks for no layout.
		[Fact]
		public void AHostMenuSelectedInTheDialogsConfiguratorLeavesTheDialogOpen()
		{
			using (new HostDatabases())
			{
				Steps.NewPriceList("Lunch");
				using (var c = new RunningConfigurator())
				{
					var dialog = OpenDialog(c);
					var inner = c.Ui(() => dialog.Controls.Find("ProductsTree", true).Select(t => t.FindForm()).OfType<ProductsUI>().Single());
					c.WaitFor(() => RunningConfigurator.Walk(inner.ProductsTree.Nodes).Any(n => n.Text == "Lunch"), "the menus in the dialog's configurator");
					c.Ui(() => inner.ProductsTree.SelectedNode = RunningConfigurator.Walk(inner.ProductsTree.Nodes).First(n => n.Text == "Lunch"));
					Assert.True(c.Ui(() => dialog.Visible));
					c.Ui(() => dialog.Close());
				}
			}
		}

		// The opening hours behind their password, as a user sets them the first time: a new
		// password typed twice, Sunday closed and Monday from 9:30; then a wrong password.
		internal static void SetOpeningHours(RunningConfigurator c, Button openTime)
		{
			using (var key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey("Software\\ZaldavexSoftware\\{" + WinFormUserIterface.UserInterfaceTranslator.ProductGuid + "}"))
				key.DeleteValue("PasswordHash", false);
			// A new password is typed twice: a confirmation that differs is refused first.
			string confirmation = "px";
			using (var answers = new Answers(c.Form, f =>
			{
				if (f is PasswordForm)
					return () =>
					{
						Find<TextBox>(f, "Password").Text = "pw";
						Find<TextBox>(f, "ConfirmPassword").Text = confirmation;
						confirmation = "pw";
						Find<Button>(f, "OkBtn").PerformClick();
					};
				if (f is Form2)
					return () =>
					{
						Find<CheckBox>(f, "Sunday").Checked = false;
						Find<DateTimePicker>(f, "MondayFrom").Value = new DateTime(2020, 1, 1, 9, 30, 0);
						Find<Button>(f, "Save").PerformClick();
					};
				return null;
			}))
			{
				c.Click(() => openTime.PerformClick(), "Opening hours");
				Assert.Equal(new[] { "Check confirm password" }, answers.Messages);
			}
			// With a password kept, a wrong one is refused and a cancel changes nothing.
			bool refused = false;
			using (var answers = new Answers(c.Form, f =>
			{
				if (!(f is PasswordForm))
					return null;
				return () =>
				{
					Find<TextBox>(f, "Password").Text = "nope";
					Find<Button>(f, refused ? "CancelBtn" : "OkBtn").PerformClick();
					refused = true;
				};
			}))
			{
				c.Click(() => openTime.PerformClick(), "Opening hours");
				Assert.Equal(new[] { "Invalid password" }, answers.Messages);
			}
		}

		// The OK of a folder dialog.
		private static void Click(Form dialog)
		{
			(dialog.AcceptButton ?? dialog.Controls.Cast<Control>().OfType<Button>().First(b => b.DialogResult == DialogResult.OK)).PerformClick();
		}
	}
}
