/*
 * Fills the products window when it loads: ProductsUI_Load sets up list drawing and the embedded
 * room designer, then runs LoadTree and FinishLoad inside one BeginUpdate/EndUpdate pair, and
 * finally syncs the menu document's Locale attribute with the Locale box. LoadTree pairs each menu
 * with its edit copy and deletes edit copies that no menu points to. It then adds production
 * places, waiters, rooms, tills and devices, and hangs each menu or room assigned to a device
 * under that device by matching MenuID or RoomID. FinishLoad fills the day and language lists and
 * the cinfo map that the Locale step reads, so it must run before that step. When
 * OutOfCommercePlatform is set, LoadMeridianConfiguratorData downloads each listed menu into a
 * folder per owner, caches it as a file stamped with the server's update time, and groups the
 * menus under one node per owner.
 */
using ICSharpCode.SharpZipLib.Zip;
using RestaurantRoomDesigner;
using SALESAPPREGLib;
using SoftwareLock;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;
using UIACTIVEXLib;
using WinFormUserIterface;
namespace MeridianConfigurator
{
	public partial class ProductsUI : System.Windows.Forms.Form, UIACTIVEXLib.IDialog, UIACTIVEXLib.IGuestView, WinFormUserIterface.IMenuCommadImage
	{
		/// <summary>
		/// Runs once when the form loads; the outer BeginUpdate holds tree redraw across LoadTree
		/// and FinishLoad, which nest their own BeginUpdate/EndUpdate pairs, so the tree repaints
		/// only after the outermost EndUpdate.
		/// </summary>
		private void ProductsUI_Load(object sender, EventArgs e)
		{
			// A failure to read the lock code is ignored and leaves SerialLabel as it was, so the
			// rest of the load still runs.
			try
			{
				SerialLabel.Text = SoftwareLock.Locker.CurrentAppLocker.GetLockCode();
			}
			catch (Exception)
			{
			}
			ProductsTree.BeginUpdate();
			try
			{
				BackColor = System.Drawing.Color.White;
				// With OwnerDraw on, the list view paints nothing itself; the two handlers hooked
				// below draw every sub-item and column header.
				IngredientsListView.OwnerDraw = true;
				IngredientsListView.DrawSubItem += DrawSubItem;
				IngredientsListView.DrawColumnHeader += DrawColumns;
				// The room designer is a Form; TopLevel false lets it be added to a tab page as a
				// plain child control, and Dock Fill with no control box makes it fill
				// RoomDesignerPage without a caption.
				RoomDesignerControl = new RestaurantRoomDesignerControl
				{
					TopLevel = false,
					Visible = true,
					MinimizeBox = false,
					MaximizeBox = false,
					ControlBox = false,
					Dock = System.Windows.Forms.DockStyle.Fill
				};
				RoomDesignerPage.Controls.Add(RoomDesignerControl);
				TranslationLanguage.SelectedValueChanged += new System.EventHandler(TranslationLanguage_SelectedValueChanged);
				// An exception from the room or till part of LoadTree is not caught there, so it
				// leaves this method through the finally below and FinishLoad and the Locale step
				// do not run.
				LoadTree();
				FinishLoad();
			}
			finally
			{
				ProductsTree.EndUpdate();
			}
			// Once FinishLoad has filled the Locale box: if the menu document has a Locale
			// attribute, the box is set from it. If the attribute is missing and a language is
			// selected, that language's culture name is written back into the document.
			if (_PriceList != null)
			{
				try
				{
					// The Locale attribute sits on the root element of the document owning the
					// menu's category element. Any failure here, such as a missing category or a
					// selected name that is not a cinfo key (the indexer throws), is swallowed.
					XmlDocument xmlDocument = PriceList.MenuCategory.CategoryElement.OwnerDocument;
					string localeName = xmlDocument.DocumentElement.GetAttribute("Locale");
					if (!string.IsNullOrWhiteSpace(localeName))
					{
						try
						{
							// CultureInfo throws for an unknown name, and the catch then falls
							// back to the current culture. Example: "fr" gives "French", which
							// matches an item FinishLoad added from the neutral cultures.
							Locale.SelectedItem = new System.Globalization.CultureInfo(localeName).EnglishName;
						}
						catch (Exception)
						{
							Locale.SelectedItem = System.Globalization.CultureInfo.CurrentCulture.EnglishName;
						}
					}
					else if (Locale.SelectedItem != null && !string.IsNullOrWhiteSpace(cinfo[Locale.SelectedItem.ToString()].Name))
					{
						// Only the culture name is stored, e.g. "English" is saved as "en", which
						// the branch above turns back into the English name on the next load.
						xmlDocument.DocumentElement.SetAttribute("Locale", cinfo[Locale.SelectedItem.ToString()].Name);
					}
				}
				catch (Exception)
				{
				}
			}
		}

		/// <summary>
		/// Builds the tree below the window's own setup: the menus and graphic menus (or, when none
		/// was given, starts timer1, which loads them and calls this again), then the production
		/// places, waiters, halls, tills and devices.
		/// </summary>
		private void LoadTree()
		{
			ProductsTree.BeginUpdate();
			try
			{
				// With neither a single list nor a set, only the timer is started; the production
				// places, rooms, tills and devices below are still loaded on this call.
				if (PriceList == null && PriceLists == null)
				{
					timer1.Enabled = true;
				}
				else
				{
					if (PriceLists != null)
					{
						// TextMenusTreeNode and TheGraphicMenusTreeNode are set only here and
						// below in multi-list mode; with a single PriceList they stay unset and
						// the device loop skips text and graphic menus.
						CompanyTreeNode companyTreeNode = new CompanyTreeNode("Menus", new ArrayList(), this);
						TextMenusTreeNode = companyTreeNode;
						ProductsTree.Nodes.Add(companyTreeNode);
						// editPriceLists starts as every list and each list given a node is taken
						// out, so what remains at the end are edit copies no shown menu points to,
						// plus any non-edit list whose MenuCategory is null.
						List<PriceListEx> editPriceLists = PriceLists.ToList();
						// Only non-edit lists are walked; each one's edit copy, if found, is added
						// right after it so the pair sits together under the Menus node.
						foreach (PriceListEx priceList in PriceLists.Where((PriceListEx x) => !x.IsEdit))
						{
							if (priceList.MenuCategory != null)
							{
								CategoryTreeNode categoryTreeNode = new CategoryTreeNode(priceList.MenuCategory, this, priceList);
								categoryTreeNode.Text = priceList.Name;
								categoryTreeNode.Category.Name = priceList.Name;
								companyTreeNode.Nodes.Add(categoryTreeNode);
								editPriceLists.Remove(priceList);
								if (!string.IsNullOrWhiteSpace(priceList.EditMenuID))
								{
									// A shared edit copy with the matching MenuID wins; otherwise
									// any edit copy with that MenuID is taken.
									PriceListEx priceListEx = PriceLists.Where((PriceListEx x) => x.MenuID == priceList.EditMenuID && x.IsEdit && x.IsShared).FirstOrDefault();
									if (priceListEx == null)
									{
										priceListEx = PriceLists.Where((PriceListEx x) => x.MenuID == priceList.EditMenuID && x.IsEdit).FirstOrDefault();
									}
									// When no edit copy is found, the EditMenuID attribute is
									// taken off the menu document and the list is saved, so the
									// dangling link is gone on the next load.
									if (priceListEx == null || !priceListEx.IsEdit)
									{
										priceListEx = null;
										priceList.MenuCategory.XMLDocument.DocumentElement.RemoveAttribute("EditMenuID");
										priceList.Name = priceList.Name;
										priceList.Save();
									}
									if (priceListEx != null)
									{
										CategoryTreeNode categoryTreeNode2 = new CategoryTreeNode(priceListEx.MenuCategory, this, priceListEx);
										categoryTreeNode2.Text = priceListEx.Name;
										categoryTreeNode2.Category.Name = priceListEx.Name;
										companyTreeNode.Nodes.Add(categoryTreeNode2);
										editPriceLists.Remove(priceListEx);
									}
								}
							}
						}
						// Leftovers are dropped from PriceLists and, when the underlying object
						// supports it, deleted from the store with Delete(1). Looping over the
						// copy is what lets PriceLists change inside the loop.
						foreach (PriceListEx unusedPriceList in editPriceLists)
						{
							if (PriceLists.Contains(unusedPriceList))
							{
								PriceLists.Remove(unusedPriceList);
							}
							if (unusedPriceList.RPriceList is PRESISTENTCOMLib.ISharePersistObj)
							{
								(unusedPriceList.RPriceList as PRESISTENTCOMLib.ISharePersistObj).Delete(1);
							}
						}
					}
					else if (PriceList != null && PriceList.MenuCategory != null)
					{
						// Single-list mode: the category node goes straight onto the tree root,
						// with no Menus parent and no price list passed.
						CategoryTreeNode categoryTreeNode3 = new CategoryTreeNode(PriceList.MenuCategory, this)
						{
							Name = PriceList.Name
						};
						ProductsTree.Nodes.Add(categoryTreeNode3);
					}
					// Graphic menus load only in multi-list mode with the same pairing as text
					// menus, except that the edit copy is matched by MenuID alone, with no IsEdit
					// or IsShared check.
					if (PriceLists != null)
					{
						GraphicMenusTreeNode graphicMenusTreeNode = new GraphicMenusTreeNode();
						TheGraphicMenusTreeNode = graphicMenusTreeNode;
						ProductsTree.Nodes.Add(graphicMenusTreeNode);
						List<GraphicMenuEx> editGraphicMenus = GraphicMenus.ToList();
						foreach (GraphicMenuEx graphicMenu in GraphicMenus.Where((GraphicMenuEx x) => !x.IsEdit))
						{
							GraphicMenuEx graphicMenuEx = graphicMenu;
							graphicMenusTreeNode.Nodes.Add(new GraphicMenuTreeNode(graphicMenuEx));
							// Only the non-edit menus get the Refresh handler; their paired edit
							// copies do not.
							graphicMenuEx.Refresh += new RefreshGraphicMenuHandle(GraphicMenuEx_Refresh);
							editGraphicMenus.Remove(graphicMenu);
							if (!string.IsNullOrWhiteSpace(graphicMenuEx.EditMenuID))
							{
								GraphicMenuEx graphicMenuEx2 = GraphicMenus.Where((GraphicMenuEx x) => x.MenuID == graphicMenuEx.EditMenuID).FirstOrDefault();
								if (graphicMenuEx2 != null)
								{
									graphicMenusTreeNode.Nodes.Add(new GraphicMenuTreeNode(graphicMenuEx2));
									editGraphicMenus.Remove(graphicMenuEx2);
								}
							}
						}
						// Unpaired graphic menus are removed and deleted the same way; the cast
						// expects RGraphicMenu to implement ISharePersistObj.
						foreach (GraphicMenuEx unusedGraphicMenu in editGraphicMenus)
						{
							if (GraphicMenus.Contains(unusedGraphicMenu))
							{
								GraphicMenus.Remove(unusedGraphicMenu);
							}
							if (unusedGraphicMenu.RGraphicMenu != null)
							{
								((PRESISTENTCOMLib.ISharePersistObj)unusedGraphicMenu.RGraphicMenu).Delete(1);
							}
						}
					}
				}
				string webDeviceID = SoftwareLock.Locker.GetWebDeviceID();
				// Any exception here, a failed GetDevices call included, is swallowed; the
				// production places and waiters nodes may then be missing or partly filled, and
				// Devices can stay null for the retry below.
				try
				{
					if (!OutOfCommercePlatform)
					{
						Devices = MeridianMenus.GetDevices("", "", webDeviceID, SoftwareLock.Locker.CurrentAppLocker.AppID);
						ProductionPlacesNode = new ProductionPlaces();
						ProductsTree.Nodes.Add(ProductionPlacesNode);
						List<RESTAURANTLib.RProductionPlace> productionPlaces = (new RESTAURANTLib.RProductionPlaceFactory() as PRESISTENTCOMLib.IPersistentSet).GetPsetItemCol().ToList<RESTAURANTLib.RProductionPlace>();
						// Each production place node is built with the current PriceLists and
						// Devices, either of which can be null at this point.
						ProductionPlacesNode.Nodes.AddRange(productionPlaces.Select((RESTAURANTLib.RProductionPlace productionPlace) => new ProductionPlaceNode(new ProductionPlaceEx(productionPlace), PriceLists, Devices)).OfType<System.Windows.Forms.TreeNode>().ToArray());
						// DefaultProductionPlaces holds its own ProductionPlaceEx wrappers,
						// separate from those inside the tree nodes.
						DefaultProductionPlaces = (from RESTAURANTLib.RProductionPlace productionPlace in productionPlaces
						select new ProductionPlaceEx(productionPlace)).ToList<ProductionPlaceEx>();
						WaitersNode = new Waiters();
						ProductsTree.Nodes.Add(WaitersNode);
						List<RESTAURANTLib.RWaiter> waiters = (new RESTAURANTLib.RWaiterFactory() as PRESISTENTCOMLib.IPersistentSet).GetPsetItemCol().ToList<RESTAURANTLib.RWaiter>();
						WaitersNode.Nodes.AddRange(waiters.Select((RESTAURANTLib.RWaiter waiter) => new WaiterNode(waiter)).OfType<System.Windows.Forms.TreeNode>().ToArray());
					}
				}
				catch (Exception)
				{
				}
				// Rooms and tills load outside any catch, so a failure here ends LoadTree.
				if (!OutOfCommercePlatform)
				{
					PRESISTENTCOMLib.IPsetItemCol psetItemCol = (new RESTAURANTLib.RRoomFactory() as PRESISTENTCOMLib.IPersistentSet).GetPsetItemCol();
					ProductsTree.Nodes.Add(TheRestaurantRooms);
					// The persistent room set is consulted only for its count; the nodes
					// themselves come from RestaurantRooms.
					if (psetItemCol.Count() > 0)
					{
						foreach (RestaurantRoomEx restaurantRoom in RestaurantRooms)
						{
							RoomTreeNode roomTreeNode = new RoomTreeNode(restaurantRoom, ProductsTree);
							TheRestaurantRooms.Nodes.Add(roomTreeNode);
							// Each room node gets its production place children here, as each
							// device node does below.
							LoadProductionPlaces(roomTreeNode);
						}
					}
					ProductsTree.Nodes.Add(ThePosDevicesTreeNode);
					List<Pos> posList = (new PosFactory() as PRESISTENTCOMLib.IPersistentSet).GetPsetItemCol().ToList<Pos>();
					foreach (Pos pos in posList)
					{
						ThePosDevicesTreeNode.Nodes.Add(new PosTreeNode(pos));
					}
				}
				try
				{
					if (!OutOfCommercePlatform)
					{
						MeridiantDevices meridiantDevices = new MeridiantDevices();
						ProductsTree.Nodes.Add(meridiantDevices);
						// Devices is null if the first GetDevices call failed; the service is
						// asked once more here.
						if (Devices == null)
						{
							Devices = new WebMeridianMenusService.MeridianDeviceData[0];
							Devices = MeridianMenus.GetDevices("", "", webDeviceID, SoftwareLock.Locker.CurrentAppLocker.AppID);
						}
						WebMeridianMenusService.MeridianDeviceData[] devices = Devices;
						for (int i = 0; i < devices.Length; i++)
						{
							WebMeridianMenusService.MeridianDeviceData meridianDeviceData = devices[i];
							MeridiantDevice meridiantDevice = new MeridiantDevice(meridianDeviceData);
							meridiantDevices.Nodes.Add(meridiantDevice);
							LoadProductionPlaces(meridiantDevice);
							WebMeridianMenusService.MeridianMenuData[] meridianMenusData = meridianDeviceData.MeridianMenusData;
							foreach (WebMeridianMenusService.MeridianMenuData meridianMenuData in meridianMenusData)
							{
								// Menus the service lists for the device but does not mark as
								// assigned get no child node.
								if (!meridianMenuData.DeviceAssigned)
								{
									continue;
								}
								// Each assigned menu is matched by MenuID against the MenuID
								// attribute of the loaded text or graphic menu documents, or
								// against a room's RoomID; only the first match adds a child, and
								// a menu with no loaded match adds none.
								if (meridianMenuData.MenuType == WebMeridianMenusService.MenuType.TextMenu)
								{
									if (TextMenusTreeNode == null)
									{
										continue;
									}
									foreach (CategoryTreeNode node in TextMenusTreeNode.Nodes)
									{
										if (node.Category.XMLDocument.DocumentElement.GetAttribute("MenuID") == meridianMenuData.MenuID)
										{
											// A text menu shows under the device as a plain
											// TreeNode tagged with the Category, not as a
											// CategoryTreeNode, so it carries no price list; image
											// 1 is used selected or not.
											TreeNode node2 = new TreeNode(node.Category.Name)
											{
												Tag = node.Category,
												ImageIndex = 1,
												SelectedImageIndex = 1
											};
											meridiantDevice.Nodes.Add(node2);
											break;
										}
									}
								}
								else if (meridianMenuData.MenuType == WebMeridianMenusService.MenuType.GraphicMenu)
								{
									if (TheGraphicMenusTreeNode == null)
									{
										continue;
									}
									foreach (GraphicMenuTreeNode node3 in TheGraphicMenusTreeNode.Nodes)
									{
										if (node3.GraphicMenuEx.GraphicMenuDoc.DocumentElement.GetAttribute("MenuID") == meridianMenuData.MenuID)
										{
											// The new node wraps the same GraphicMenuEx, so the
											// device's entry and the one under graphic menus share
											// one object.
											meridiantDevice.Nodes.Add(new GraphicMenuTreeNode(node3.GraphicMenuEx));
											break;
										}
									}
								}
								else
								{
									if (meridianMenuData.MenuType != WebMeridianMenusService.MenuType.MeridianRoom || TheRestaurantRooms == null)
									{
										continue;
									}
									foreach (RoomTreeNode node4 in TheRestaurantRooms.Nodes)
									{
										if (node4.RestaurantRoom.MeridianRoomDoc.Root.GetAttribute("RoomID") == meridianMenuData.MenuID)
										{
											// As with graphic menus, the device's room node shares
											// the RestaurantRoomEx of the matching room node.
											meridiantDevice.Nodes.Add(new RoomTreeNode(node4.RestaurantRoom, ProductsTree));
											break;
										}
									}
								}
							}
						}
					}
				}
				catch (Exception)
				{
				}
			}
			finally
			{
				ProductsTree.EndUpdate();
			}
		}

		/// <summary>
		/// The rest of the load, done once: the day and language lists, the work folders, the host
		/// address, the web menu views, the tab pages and, off the platform, the online menus.
		/// </summary>
		private void FinishLoad()
		{
			ProductsTree.BeginUpdate();
			try
			{
				// Steps back to Sunday of this week, as Sunday is 0 in DayOfWeek. Example: on a
				// Wednesday 3 days are subtracted, the loop adds the names Sunday through Saturday
				// in the current culture's format, and item 0, Sunday's name, is selected.
				DateTime dt = DateTime.Now - TimeSpan.FromDays((int)DateTime.Now.DayOfWeek);
				for (int j = 0; j < 7; j++)
				{
					DayOfWeek.Items.Add((dt + TimeSpan.FromDays(j)).ToString("dddd"));
				}
				DayOfWeek.SelectedItem = DayOfWeek.Items[0];
				OffersList.OffersList.SelectedIndexChanged += new System.EventHandler(OffersList_SelectedIndexChanged);
				OffersList.OffersList.DoubleClick += new System.EventHandler(OffersList_DoubleClick);
				selectedOffer.textBox1.TextChanged += new System.EventHandler(MinOrderPrice_TextChanged);
				// Both language boxes list every neutral culture by English name; cinfo maps that
				// name back to its CultureInfo, keeping the first culture when two share a name,
				// and ProductsUI_Load reads it to write the Locale attribute.
				System.Globalization.CultureInfo[] cultures = System.Globalization.CultureInfo.GetCultures(System.Globalization.CultureTypes.NeutralCultures);
				foreach (System.Globalization.CultureInfo cultureInfo in cultures)
				{
					Locale.Items.Add(cultureInfo.EnglishName);
					TranslationLanguage.Items.Add(cultureInfo.EnglishName);
					try
					{
						if (!cinfo.ContainsKey(cultureInfo.EnglishName))
						{
							cinfo.Add(cultureInfo.EnglishName, cultureInfo);
						}
					}
					catch (Exception)
					{
					}
				}
				// The current culture is set first and its parent then overrides it, so a specific
				// culture such as English (United States) selects its neutral parent English, one
				// of the listed items.
				Locale.SelectedItem = System.Globalization.CultureInfo.CurrentCulture.EnglishName;
				if (System.Globalization.CultureInfo.CurrentCulture.Parent != null)
				{
					Locale.SelectedItem = System.Globalization.CultureInfo.CurrentCulture.Parent.EnglishName;
				}
				try
				{
					// The configurator folder under the user's documents is made if missing; a
					// failure anywhere in this block is swallowed and skips the remaining steps
					// inside it.
					PriceListsPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\ZaldavexSoftware\\Configurator";
					if (!Directory.Exists(PriceListsPath))
					{
						Directory.CreateDirectory(PriceListsPath);
					}
					try
					{
						IPHostEntry iPHostEntry = null;
						// Shows the first address the computer's own name resolves to; on failure
						// the message and stack trace appear in two boxes and loading goes on.
						iPHostEntry = Dns.Resolve(SystemInformation.ComputerName);
						System.Net.IPAddress iPAddress = iPHostEntry.AddressList[0];
						IPAddress.Text = iPAddress.ToString();
					}
					catch (Exception ex)
					{
						MessageBox.Show(ex.Message);
						MessageBox.Show(ex.StackTrace);
					}
					// When the form has a parent, the tree is moved out of its container into the
					// form itself. Index 0 puts it at the front of the z-order, and since docking
					// runs from the back, its Fill dock takes whatever space the other docked
					// controls leave.
					if (Parent != null)
					{
						ProductsTree.Parent.Controls.Remove(ProductsTree);
						Controls.Add(ProductsTree);
						Controls.SetChildIndex(ProductsTree, 0);
						ProductsTree.Dock = System.Windows.Forms.DockStyle.Fill;
					}
					try
					{
						// Errors setting up the graphic menu views are ignored so the rest of the
						// load is unaffected.
						InitializeGraphicsMenu();
					}
					catch (Exception)
					{
					}
				}
				catch
				{
				}
				// These pages are taken out of the tab control so they are not shown; the page
				// objects stay in their fields.
				if (tabControl1.Controls.Contains(IngredientsPage))
				{
					tabControl1.Controls.Remove(IngredientsPage);
				}
				if (tabControl1.Controls.Contains(OfferPage))
				{
					tabControl1.Controls.Remove(OfferPage);
				}
				if (tabControl1.Controls.Contains(tabPage2))
				{
					tabControl1.Controls.Remove(tabPage2);
				}
				if (tabControl1.Controls.Contains(tabPage4))
				{
					tabControl1.Controls.Remove(tabPage4);
				}
				if (tabControl1.Controls.Contains(tabPage10))
				{
					tabControl1.Controls.Remove(tabPage10);
				}
				if (tabControl1.Controls.Contains(tabPage11))
				{
					tabControl1.Controls.Remove(tabPage11);
				}
				if (tabControl1.Controls.Contains(AsfameInfo))
				{
					tabControl1.Controls.Remove(AsfameInfo);
				}
				// Online menus load only when OutOfCommercePlatform is set, which is also when
				// LoadTree skipped production places, waiters, rooms, tills and devices.
				if (OutOfCommercePlatform)
				{
					LoadMeridianConfiguratorData();
				}
			}
			finally
			{
				ProductsTree.EndUpdate();
			}
		}
		/// <summary>
		/// Runs the selection handler with no event args, then refreshes each CategoryTreeNode
		/// directly under each top-level CompanyTreeNode after the translation language changes;
		/// BeginUpdate keeps the tree from repainting node by node.
		/// </summary>
		private void TranslationLanguage_SelectedValueChanged(object sender, EventArgs e)
		{
			ProductsTree_AfterSelNodeChanged(this, null);
			ProductsTree.BeginUpdate();
			try
			{
				foreach (CompanyTreeNode item in ProductsTree.Nodes.OfType<CompanyTreeNode>())
				{
					foreach (CategoryTreeNode item2 in item.Nodes.OfType<CategoryTreeNode>())
					{
						item2.Refresh();
					}
				}
			}
			finally
			{
				ProductsTree.EndUpdate();
			}
		}
		/// <summary>
		/// Swaps each character the file system forbids in a file name for an underscore, e.g.
		/// "Menu:1/2" becomes "Menu_1_2" on Windows.
		/// </summary>
		private static string ToFileName(string name)
		{
			foreach (char invalidChar in Path.GetInvalidFileNameChars())
			{
				name = name.Replace(invalidChar, '_');
			}
			return name;
		}
		/// <summary>
		/// Downloads the menus the web service lists for this device and app and shows them grouped
		/// by owner. Each is kept as MenuID_EditVersion.xml in its owner's folder under
		/// AppConfigFolder and fetched again only when the server's LastUpdateTime is newer than
		/// the file's write time.
		/// </summary>
		private void LoadMeridianConfiguratorData()
		{
			// With no current locker, appID stays null and the concatenation below passes the web
			// device ID alone.
			string appID = null;
			if (SoftwareLock.Locker.CurrentAppLocker != null)
			{
				appID = SoftwareLock.Locker.CurrentAppLocker.AppID;
			}
			string webDeviceID = SoftwareLock.Locker.GetWebDeviceID();
			try
			{
				string path = null;
				WebMeridianMenusService.MeridianMenuData[] meridianMenus = MeridianMenus.GetMeridianMenus(webDeviceID + appID);
				CompanyTreeNode companyTreeNode = null;
				WebMeridianMenusService.MeridianMenuData[] menuArray = meridianMenus;
				for (int i = 0; i < menuArray.Length; i++)
				{
					WebMeridianMenusService.MeridianMenuData meridianMenuData = menuArray[i];
					// Each menu has its own catch, so a menu that fails to download or parse is
					// skipped and the rest still load.
					try
					{
						// The owner folder uses the trimmed title, or the owner ID when the title
						// is blank, with forbidden characters replaced as ToFileName does.
						// Example: title " Cafe/Bar " becomes folder "Cafe_Bar".
						if (string.IsNullOrWhiteSpace(meridianMenuData.OwnerTitle))
						{
							path = meridianMenuData.OwnerID;
						}
						else
						{
							path = meridianMenuData.OwnerTitle.Trim();
						}
						char[] invalidFileNameChars = Path.GetInvalidFileNameChars();
						foreach (char oldChar in invalidFileNameChars)
						{
							path = path.Replace(oldChar, '_');
						}
						path = CommerceSuite.AppRegistry.AppConfigFolder + "\\" + path;
						if (!Directory.Exists(path))
						{
							Directory.CreateDirectory(path);
						}
						// The owner node is looked up by the untrimmed OwnerTitle, so later menus
						// of one owner reuse the node made for the first of them.
						companyTreeNode = (from x in ProductsTree.Nodes.OfType<CompanyTreeNode>()
						where x.Text == meridianMenuData.OwnerTitle
						select x).FirstOrDefault();
						if (meridianMenuData.MenuType == WebMeridianMenusService.MenuType.TextMenu)
						{
							if (PriceLists == null)
							{
								PriceLists = new List<PriceListEx>();
							}
							// Example: MenuID "m1" with EditVersion 3 is stored as m1_3.xml in the
							// owner folder.
							path = path + "\\" + ToFileName(meridianMenuData.MenuID + "_" + meridianMenuData.EditVersion + ".xml");
							XmlDocument xmlDocument = null;
							if (File.Exists(path))
							{
								FileInfo fileInfo = new FileInfo(path);
								// Both times are compared in UTC. Example: a file written at 10:00
								// with a server time of 10:05 is fetched again; once its time is
								// set to 10:05 below, the next load reads it from disk.
								if (fileInfo.LastWriteTime.ToUniversalTime() < meridianMenuData.LastUpdateTime.ToUniversalTime())
								{
									// The download is decompressed, read as UTF-8 XML, saved,
									// stamped with the server's time and read back from the file,
									// so the category works on the document as stored.
									WebClient webClient = new WebClient();
									byte[] data = webClient.DownloadData(meridianMenuData.EditMenuHttpPath);
									data = WebMenuConfigForm.DeCompress(data);
									string xml = Encoding.UTF8.GetString(data, 0, data.Length);
									xmlDocument = new XmlDocument();
									xmlDocument.LoadXml(xml);
									xmlDocument.Save(path);
									File.SetLastWriteTime(path, meridianMenuData.LastUpdateTime);
									xmlDocument = new XmlDocument();
									xmlDocument.Load(path);
								}
							}
							else
							{
								WebClient webClient2 = new WebClient();
								byte[] data = webClient2.DownloadData(meridianMenuData.EditMenuHttpPath);
								data = WebMenuConfigForm.DeCompress(data);
								string xml2 = Encoding.UTF8.GetString(data, 0, data.Length);
								xmlDocument = new XmlDocument();
								xmlDocument.LoadXml(xml2);
								xmlDocument.Save(path);
								File.SetLastWriteTime(path, meridianMenuData.LastUpdateTime);
								xmlDocument = new XmlDocument();
								xmlDocument.Load(path);
							}
							PriceListEx priceListEx = new PriceListEx();
							// xmlDocument is still null when the cached file is current, so it is
							// read from disk here.
							if (xmlDocument == null)
							{
								xmlDocument = new XmlDocument();
								xmlDocument.Load(path);
							}
							// The document read from the file keeps its path for the menu's web menu and shop data.
							priceListEx.MenuCategory = new Category(xmlDocument, null, priceListEx);
							priceListEx.FilePath = path;
							if (priceListEx.MenuCategory != null)
							{
								CategoryTreeNode categoryTreeNode = new CategoryTreeNode(priceListEx.MenuCategory, this, priceListEx);
								categoryTreeNode.Text = priceListEx.Name;
								categoryTreeNode.Category.Name = priceListEx.Name;
								// The owner's company node is made on its first menu and added at
								// the tree root after any nodes LoadTree made.
								if (companyTreeNode == null)
								{
									companyTreeNode = new CompanyTreeNode(meridianMenuData.OwnerTitle, new ArrayList(), this);
									ProductsTree.Nodes.Add(companyTreeNode);
								}
								companyTreeNode.Nodes.Add(categoryTreeNode);
							}
							// PriceLists gets the entry only when nothing above threw, so it stays
							// in step with the tree nodes.
							PriceLists.Add(priceListEx);
						}
						// Text menus end here; graphic menus go on only when they have a download
						// path.
						if (meridianMenuData.MenuType != WebMeridianMenusService.MenuType.GraphicMenu || string.IsNullOrWhiteSpace(meridianMenuData.EditMenuHttpPath))
						{
							continue;
						}
						XmlDocument xmlDocument2 = null;
						// The graphic file follows the same naming and caching rule as text menus.
						path = path + "\\" + ToFileName(meridianMenuData.MenuID + "_" + meridianMenuData.EditVersion + ".xml");
						if (File.Exists(path))
						{
							FileInfo fileInfo2 = new FileInfo(path);
							if (fileInfo2.LastWriteTime.ToUniversalTime() < meridianMenuData.LastUpdateTime.ToUniversalTime())
							{
								WebClient webClient3 = new WebClient();
								byte[] data = webClient3.DownloadData(meridianMenuData.EditMenuHttpPath);
								data = WebMenuConfigForm.DeCompress(data);
								string xml3 = Encoding.UTF8.GetString(data, 0, data.Length);
								xmlDocument2 = new XmlDocument();
								xmlDocument2.LoadXml(xml3);
								xmlDocument2.Save(path);
								File.SetLastWriteTime(path, meridianMenuData.LastUpdateTime);
								// The stamped file is read back into the same document.
								xmlDocument2.Load(path);
							}
						}
						else
						{
							WebClient webClient4 = new WebClient();
							byte[] data = webClient4.DownloadData(meridianMenuData.EditMenuHttpPath);
							data = WebMenuConfigForm.DeCompress(data);
							string xml4 = Encoding.UTF8.GetString(data, 0, data.Length);
							xmlDocument2 = new XmlDocument();
							xmlDocument2.LoadXml(xml4);
							xmlDocument2.Save(path);
							File.SetLastWriteTime(path, meridianMenuData.LastUpdateTime);
							xmlDocument2.Load(path);
						}
						if (xmlDocument2 == null)
						{
							xmlDocument2 = new XmlDocument();
							xmlDocument2.Load(path);
						}
						if (companyTreeNode == null)
						{
							companyTreeNode = new CompanyTreeNode(meridianMenuData.OwnerTitle, new ArrayList(), this);
							ProductsTree.Nodes.Add(companyTreeNode);
						}
						// Each owner gets at most one graphic menus group, made on its first
						// graphic menu; unlike in LoadTree, these nodes sit under the company node
						// and their menus are not added to GraphicMenus.
						GraphicMenusTreeNode graphicMenusTreeNode = companyTreeNode.Nodes.OfType<GraphicMenusTreeNode>().FirstOrDefault();
						if (graphicMenusTreeNode == null)
						{
							graphicMenusTreeNode = new GraphicMenusTreeNode();
							companyTreeNode.Nodes.Add(graphicMenusTreeNode);
						}
						graphicMenusTreeNode.Nodes.Add(new GraphicMenuTreeNode(new GraphicMenuEx(xmlDocument2)));
					}
					catch (Exception)
					{
					}
				}
			}
			catch (Exception ex2)
			{
				// Only a failure outside the per-menu catch, such as the GetMeridianMenus call,
				// reaches here; its message and stack trace are shown in two boxes.
				MessageBox.Show(ex2.Message);
				MessageBox.Show(ex2.StackTrace);
			}
		}
	}
}
