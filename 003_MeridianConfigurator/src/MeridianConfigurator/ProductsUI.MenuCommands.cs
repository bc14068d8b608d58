/*
 * Runs the products tree's menu commands: editing and creating waiters, devices, production
 * places, POS terminals, rooms and graphic menus, spell-checking a menu's texts, translating menus
 * through the web service and sending a graphic menu's products to an online shop. Most handlers
 * act on ProductsTree.SelectedNode and do nothing unless it has the expected node type. Several of
 * them persist through COM objects only when OutOfCommercePlatform is false. Spell-checking shares
 * WordApp, Words and exit_from_loop across SpellCheckMenu_Click, SpellCheckCategory and
 * SpellCheck. The MeridianMenus property creates the web service client on first use and reuses it
 * for translation and its callback.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;
using System.ServiceModel;
using System.Threading.Tasks;
using RESTAURANTLib;
using MeridianConfigurator.WebMeridianMenusService;

namespace MeridianConfigurator
{
    public partial class ProductsUI
    {
        /// <summary>
        /// Opens the COM editor on the selected waiter's RWaiter. Only a return value of 1 relabels
        /// the node with the waiter's persisted Name, so any other result leaves the tree text as
        /// it was.
        /// </summary>
        private void EditWaiter_Click(object sender, EventArgs e)
        {
            var f = new UIACTIVEXLib.MenuCommandEditClass() as UIACTIVEXLib.IEditCommand;
            if (this.ProductsTree.SelectedNode is WaiterNode)
            {
                RWaiter rw = (this.ProductsTree.SelectedNode as WaiterNode).RWaiter;
                if (f.Edit(rw) == 1)
                    ProductsTree.SelectedNode.Text = (rw as PRESISTENTCOMLib.ISharePersistObj).Name;
            }
        }

        private void EditMeridianDevice_Click(object sender, EventArgs e)
        {
            if (this.ProductsTree.SelectedNode is MeridiantDevice)
            {
                if (!OutOfCommercePlatform)
                {
                    PRESISTENTCOMLib.IPersistentSet rpdaf = new RESTAURANTLib.RPDAFactoryClass() as PRESISTENTCOMLib.IPersistentSet;
                    // Looks up the stored record whose DeviceID matches the selected device
                    // through the factory's StrSeek filter and takes Item(1) of the result.
                    RPDA rpda = rpdaf.StrSeek(string.Format(" WHERE DeviceID = '{0}'", ((this.ProductsTree.SelectedNode as MeridiantDevice).MeridianDevice.DeviceID))).Item(1) as RPDA;
                    // When no stored record exists, one is created with the device's ID and name
                    // and saved before the dialog opens, so the dialog always gets a persisted
                    // record.
                    if (rpda == null)
                    {
                        rpda = (RPDA)new RESTAURANTLib.RPDAClass();
                        rpda.DeviceID = (this.ProductsTree.SelectedNode as MeridiantDevice).MeridianDevice.DeviceID;
                        (rpda as PRESISTENTCOMLib.ISharePersistObj).Name = (this.ProductsTree.SelectedNode as MeridiantDevice).MeridianDevice.DeviceName;
                        (rpda as PRESISTENTCOMLib.ISharePersistObj).Update();
                    }
                    // The node is relabelled only when the dialog returns OK.
                    if (MeridianConfigurator.MeridianDeviceForm.EditMerdianDevice(this, rpda) == DialogResult.OK)
                        ProductsTree.SelectedNode.Text = (rpda as PRESISTENTCOMLib.ISharePersistObj).Name;
                }
            }
        }

        private void EditProductionPlace_Click(object sender, EventArgs e)
        {
            var f = new UIACTIVEXLib.MenuCommandEditClass() as UIACTIVEXLib.IEditCommand;
            if (this.ProductsTree.SelectedNode is ProductionPlaceNode)
            {
                // The dialog's result is not checked. The form edits the wrapper with the known
                // devices, then the COM editor opens on the underlying RProductionPlace, and the
                // node is relabelled from the wrapper's Name whatever either editor returned.
                ProductionPlaceForm ppf = new ProductionPlaceForm((this.ProductsTree.SelectedNode as ProductionPlaceNode).ProductionPlace, this.Devices);
                ppf.ShowDialog();
                RESTAURANTLib.RProductionPlace rpp = (this.ProductsTree.SelectedNode as ProductionPlaceNode).ProductionPlace.RProductionPlace;
                f.Edit(rpp);
                (this.ProductsTree.SelectedNode as ProductionPlaceNode).Text = (this.ProductsTree.SelectedNode as ProductionPlaceNode).ProductionPlace.Name;
            }
        }

        private void NewProductionPlace_Click(object sender, EventArgs e)
        {
            // The production place is stored under a fixed default name before its node is added.
            // The node gets the current price lists and an empty device array.
            RESTAURANTLib.RProductionPlace rpp = (RESTAURANTLib.RProductionPlace)new RESTAURANTLib.RProductionPlaceClass();
            (rpp as PRESISTENTCOMLib.ISharePersistObj).Name = "Παρασκευαστήριο";
            (rpp as PRESISTENTCOMLib.ISharePersistObj).Update();
            this.ProductionPlacesNode.Nodes.Add(new ProductionPlaceNode(new ProductionPlaceEx(rpp), this.PriceLists, new MeridianDeviceData[0]));
        }

        private void NewPos_Click(object sender, EventArgs e)
        {
            // Creates and stores a terminal under a default name and adds it under the POS devices
            // node. Any exception is caught and discarded, so if creation or Update fails, no node
            // is added.
            try
            {
                SALESAPPREGLib.Pos p = (SALESAPPREGLib.Pos)new SALESAPPREGLib.PosClass();
                p.Name = "Τερματικό POS";
                p.Update();
                PosTreeNode pos = new PosTreeNode(p);
                this.ThePosDevicesTreeNode.Nodes.Add(pos);
            }
            catch (Exception ex)
            { }
        }

        private void DeletePos_Click(object sender, EventArgs e)
        {
            // Pos.Delete is only called when running on the commerce platform; the node goes with
            // the stored terminal.
            if (this.ProductsTree.SelectedNode is PosTreeNode && !OutOfCommercePlatform)
            {
                (this.ProductsTree.SelectedNode as PosTreeNode).Pos.Delete(1);
                this.ProductsTree.SelectedNode.Remove();
            }
        }

        private void EditPos_Click(object sender, EventArgs e)
        {
            // Editing is possible only on the commerce platform, and the label changes only when
            // PosForm returns OK.
            if (this.ProductsTree.SelectedNode is PosTreeNode && !OutOfCommercePlatform)
            {
                if (PosForm.Edit(this, (this.ProductsTree.SelectedNode as PosTreeNode).Pos) == DialogResult.OK)
                    ProductsTree.SelectedNode.Text = (this.ProductsTree.SelectedNode as PosTreeNode).Pos.Name;
            }
        }

        private void NewRoom_Click(object sender, EventArgs e)
        {
            if (this.ProductsTree.SelectedNode is RestaurantRoomsTreeNode)
            {
                // The template's empty RoomID is replaced on the next line with a new GUID, so
                // every room created here gets its own identifier. The name starts as "Hall".
                System.Xml.Linq.XDocument xdoc = System.Xml.Linq.XDocument.Parse("<Room RoomID = \"\"  RoomName = \"Hall\"/>");
                xdoc.Root.SetAttributeValue("RoomID", Guid.NewGuid().ToString());
                RestaurantRoomEx rex = new RestaurantRoomEx(xdoc);
                this.TheRestaurantRooms.Nodes.Add(new RoomTreeNode(rex, this.ProductsTree));
                // The Refresh handler is attached after the node is in TheRestaurantRooms, so
                // changes the room reports later reach RestaurantRoomEx_Refresh.
                rex.Refresh += new RefreshRestaurantRoomHandle(this.RestaurantRoomEx_Refresh);
            }
        }

        private void NewGraphicMenu_Click(object sender, EventArgs e)
        {
            if (this.ProductsTree.SelectedNode is GraphicMenusTreeNode)
            {
                // On the platform the menu is a stored COM object with a default name. Off the
                // platform it exists only as the XML document built below.
                if (!OutOfCommercePlatform)
                {
                    RESTAURANTLib.RGraphicMenu rm = (RESTAURANTLib.RGraphicMenu)new RESTAURANTLib.RGraphicMenuClass();
                    rm.Name = "New Graphic Menu";
                    rm.Update();
                    var global = new GraphicMenuEx(rm);
                    var rt = new GraphicMenuTreeNode(global);
                    this.ProductsTree.SelectedNode.Nodes.Add(rt);
                }
                else
                {
                    System.Xml.XmlDocument px = new System.Xml.XmlDocument();
                    // The template holds default font attributes and a single Page with empty
                    // FirstColumn and SecondColumn elements.
                    px.LoadXml("<Main ProductFontFamilyName=\"Microsoft Sans Serif\"  _ProductNextOID=\"1\" OID=\"1\" CategoryFontFamilyName=\"Microsoft Sans Serif\" CategoryFontSize=\"7.05882352941176\" CategoryFontColor=\"-16777216\" CategoryFontHeigh=\"7.99\" PriceFontFamilyName=\"Microsoft Sans Serif\" PriceFontSize=\"7.05882352941176\" PriceFontColor=\"-16777216\" PriceFontHeigh=\"7.99\" ProductFontSize=\"7.05882352941176\" ProductFontColor=\"-16777216\" ProductFontHeigh=\"7.99\" CommentsFontFamilyName=\"Microsoft Sans Serif\" CommentsFontSize=\"7.05882352941176\" CommentsFontColor=\"-16777216\" CommentsFontHeigh=\"7.99\"><Page><FirstColumn/><SecondColumn/></Page></Main>");
                    px.DocumentElement.SetAttribute("ProductFontFamilyName", "Microsoft Sans Serif");
                    // The template has no MenuID attribute, so the test below succeeds and each
                    // new menu gets a fresh GUID as its MenuID.
                    string menuId = px.DocumentElement.GetAttribute("MenuID");

                    if (string.IsNullOrEmpty(menuId))
                    {
                        px.DocumentElement.SetAttribute("MenuID", System.Guid.NewGuid().ToString());
                    }

                    var global = new GraphicMenuEx(px);
                    var rt = new GraphicMenuTreeNode(global);
                    this.ProductsTree.SelectedNode.Nodes.Add(rt);
                }
            }
        }


        /// <summary>
        /// Spell-checks the texts of the selected menu: the names of its categories, products and
        /// ingredients and the products' notes. The word processor (WordApp) is started on the
        /// first check and kept; the corrections chosen with Change All are kept in Words for the
        /// following texts, and the dialog's Stop (exit_from_loop) ends the check.
        /// </summary>
        private void SpellCheckMenu_Click(object sender, EventArgs e)
        {
            // Only a category node with a loaded Category is checked. Any other selection returns
            // before Word is started.
            var et = this.ProductsTree.SelectedNode as CategoryTreeNode;
            if (et == null || et.Category == null)
                return;
            if (WordApp == null)
                WordApp = new Microsoft.Office.Interop.Word.Application();
            // Clearing the stop flag here lets a check that was stopped earlier run again from the
            // start.
            exit_from_loop = false;
            SpellCheckCategory(et.Category);
            // Refreshes the node so it shows the corrected names, then saves the document that
            // owns the category element as the edited price list.
            et.Refresh();
            SaveEditedPriceList(et.Category.CategoryElement.OwnerDocument);
        }

        private void SpellCheckCategory(Category category)
        {
            // A menu's root category is the menu, whose name is not a text of it.
            if (category.ParentCategory != null)
            {
                // Corrected text is written back only when it differs, so setters run only for
                // items that changed.
                string name = SpellCheck(category.Name, Properties.Resources.Category);
                if (name != category.Name)
                    category.Name = name;
            }
            // The walk is depth-first: all subcategories come before this category's own products,
            // and the stop flag is tested before each of them.
            foreach (Category subCategory in category.SubCategories)
            {
                if (exit_from_loop)
                    return;
                SpellCheckCategory(subCategory);
            }
            foreach (Product product in category.Products)
            {
                if (exit_from_loop)
                    return;
                string name = SpellCheck(product.Name, Properties.Resources.Product);
                if (name != product.Name)
                    product.Name = name;
                // Notes are checked with the Product item type, like product names.
                string note = SpellCheck(product.Note, Properties.Resources.Product);
                if (note != product.Note)
                    product.Note = note;
                // This loop does not test the stop flag itself. Once the flag is set, SpellCheck
                // returns every text unchanged, so the remaining ingredients are skipped in
                // effect.
                foreach (Ingredient ingredient in product.Ingredients)
                {
                    string ingredientName = SpellCheck(ingredient.Name, Properties.Resources.Ingredient);
                    if (ingredientName != ingredient.Name)
                        ingredient.Name = ingredientName;
                }
            }
        }

        /// <summary>
        /// One text through SpellErrors; a text with no word of two letters (all that SpellErrors
        /// checks) is left as it is.
        /// </summary>
        private string SpellCheck(string text, string itemType)
        {
            // The pattern matches two letters in a row, because it matches word characters other
            // than underscore and digits. For example, "A1" and "12 €" are returned unchanged,
            // while "Ok" is checked.
            if (exit_from_loop || string.IsNullOrWhiteSpace(text) || !System.Text.RegularExpressions.Regex.IsMatch(text, @"[^\W_\d]{2}"))
                return text;
            // A new SpellErrors is made for each text, but they all share the same Words.
            SpellErrors spellErrors = new SpellErrors();
            spellErrors.Words = Words;
            spellErrors.ItemType.Text = itemType;
            return spellErrors.MySpellChecking(text);
        }

        /// <summary>
        /// Completes the asynchronous translation call first, then downloads the translated text
        /// menu of the current PriceList and decompresses it. It decodes the bytes as UTF-8 and
        /// hands the XML to the price list's SynchroForm to reload.
        /// </summary>
        public void TranslateTextMenuCallback(IAsyncResult result)
        {
            MeridianMenus.EndTranslateTextMenu(result);
            System.Net.WebClient wc = new System.Net.WebClient();
            // The path is appended to MenusStorageURL without a separator, so the setting must end
            // with one. For a base ending in "/", the result is base + "meridiantextmenus/" + UID
            // + ".zpl".
            string uri = string.Format(System.Configuration.ConfigurationManager.AppSettings["MenusStorageURL"] + "meridiantextmenus/{0}.zpl", PriceList.UID);
            byte[] bufferZip = wc.DownloadData(uri);
            bufferZip = WebMenuConfigForm.DeCompress(bufferZip);
            string xmlText = System.Text.Encoding.UTF8.GetString(bufferZip, 0, bufferZip.Length);
            PriceList.SynchroForm.RefreshPriceList(PriceList, xmlText);
        }


        /// <summary>
        /// The first access builds a BasicHttpBinding against PriceListEx.ServerURL and caches the
        /// client in _MeridianMenus. The binding uses text encoding, buffered transfer, one-minute
        /// open and close timeouts, ten-minute send and receive timeouts, and 524288-byte limits.
        /// Later accesses reuse that client, so a changed ServerURL is not picked up. Larger
        /// messages are rejected by the binding.
        /// </summary>
        IMeridianMenus MeridianMenus
        {
            get
            {
                if (_MeridianMenus == null)
                {
                    BasicHttpBinding basicHttpBinding = new BasicHttpBinding
                    {
                        Name = "Name your binding here",
                        CloseTimeout = new TimeSpan(0, 1, 0),
                        OpenTimeout = new TimeSpan(0, 1, 0),
                        ReceiveTimeout = new TimeSpan(0, 10, 0),
                        SendTimeout = new TimeSpan(0, 10, 0),
                        AllowCookies = false,
                        BypassProxyOnLocal = false,
                        HostNameComparisonMode = HostNameComparisonMode.StrongWildcard,
                        MaxBufferSize = 524288,
                        MaxBufferPoolSize = 524288,
                        MaxReceivedMessageSize = 524288,
                        MessageEncoding = WSMessageEncoding.Text,
                        TransferMode = TransferMode.Buffered,
                        UseDefaultWebProxy = true
                    };
                    EndpointAddress endpointAddress = new EndpointAddress(PriceListEx.ServerURL);
                    _MeridianMenus = new MeridianMenusClient(basicHttpBinding, endpointAddress);
                }
                return _MeridianMenus;
            }
        }
        private async void TranslateMenu_Click(object sender, EventArgs e)
        {
            // A price list or graphic menu with a non-blank EditMenuID has an edit that is not yet
            // committed, and any such edit stops the translation.
            var modifiedPriceLists = PriceLists.Where(x => !string.IsNullOrWhiteSpace(x.EditMenuID)).Count();
            var modifiedGraphicMenus = GraphicMenus.Where(x => !string.IsNullOrWhiteSpace(x.EditMenuID)).Count();
            if (modifiedPriceLists > 0 || modifiedGraphicMenus>0)
            {
                MessageBox.Show("Commit all edit menus and try again");
                return;
            }
            System.Globalization.CultureInfo targetCultInf = null;
            if (!string.IsNullOrWhiteSpace(TranslationLanguage.Text))
            {
                targetCultInf = cinfo[TranslationLanguage.Text];
            }
            System.Globalization.CultureInfo srcCultInf = null;
            // The source culture comes from the Locale selection through TryGetValue, so an
            // unknown locale leaves srcCultInf null rather than throwing here.
            cinfo.TryGetValue(Locale.SelectedItem.ToString(), out srcCultInf);
            if (targetCultInf == null)
            {
                MessageBox.Show("Choose translation language", "Zaldavex Software");
                return;
            }

            if (
                MessageBox.Show("You choose to traslate menus in " + targetCultInf.EnglishName, "Zaldavex Software",
                    MessageBoxButtons.OKCancel) != DialogResult.OK)
            {
                return;
            }

            // The license dialog is shown before the service is contacted.
            var appLic = new SoftwareLock.AppLicense(Guid.Parse("{634335CE-D01F-4BCE-8A72-505C87916184}"));
            appLic.ShowDialog();
            string appID = null;
            if (SoftwareLock.Locker.CurrentAppLocker != null)
                appID = SoftwareLock.Locker.CurrentAppLocker.AppID;
            // The service key is the web device ID followed by the locker's AppID. With no current
            // locker, appID stays null and the key is the device ID alone.
            string mid = SoftwareLock.Locker.GetWebDeviceID();
            MeridianMenuData[] menus = MeridianMenus.GetMeridianMenus(mid + appID);
            // Only graphic and text menus go into the request. Menus of any other type returned by
            // the service are left out.
            var textraphicMenus = menus.Where(x => x.MenuType == MeridianConfigurator.WebMeridianMenusService.MenuType.GraphicMenu || x.MenuType == MeridianConfigurator.WebMeridianMenusService.MenuType.TextMenu);
            var translateRequest = new TranslateMenus()
            {
                SourceLang = srcCultInf.Name,
                TargetLang = targetCultInf.Name,
                Menus = textraphicMenus.Select(x => new MenuID() { ID = x.MenuID, MenuType = x.MenuType }).ToList()
            };

            TranslateMenus(translateRequest);
            // The message is shown as soon as TranslateMenus returns.
            MessageBox.Show("Translation has finished successfully");
        }

        //Create a Dictionary that maps a category with products
        private void LoadPriceListProductsMaps(Category category, Dictionary<string, List<Product>> priceListProducts)
        {
            // Clearing first makes the map describe only the given price list, even when a
            // dictionary is reused.
            priceListProducts.Clear();
            LoadCategoryProductsMaps(category, priceListProducts);
        }

        private void LoadCategoryProductsMaps(Category category, Dictionary<string, List<Product>> priceListProducts)
        {
            foreach (Product product in category.Products)
            {
                // Products are grouped by UID string in visiting order: this category's own
                // products come first, then those of its subcategories. For example, a UID found
                // in the root and in one subcategory maps to [root product, subcategory product],
                // and WebSiteUpdate sends the first.
                if (!priceListProducts.ContainsKey(product.UID.ToString()))
                {
                    priceListProducts[product.UID.ToString()] = new List<Product>();
                }
                priceListProducts[product.UID.ToString()].Add(product);
            }

            foreach (Category subCategory in category.SubCategories)
            {
                LoadCategoryProductsMaps(subCategory, priceListProducts);
            }
        }
        /// <summary>
        /// Returns at once when no shop URL is set or the graphic menu has an uncommitted edit.
        /// Otherwise the work runs in a Task.Run that is not awaited, so the caller continues
        /// immediately. The products are sent one after another, then PriceList is set and the data
        /// is saved.
        /// </summary>
        private void WebSiteUpdate(GraphicMenuEx graphicMenu, PriceListEx priceListEx)
        {
            if (string.IsNullOrWhiteSpace(WooCommerceUpdater.WoocommerceURL))
            {
                return;
            }
            if (!string.IsNullOrWhiteSpace(graphicMenu.EditMenuID))
                return;
            Task.Run(async () =>
            {
                WooCommerceUpdater.WebPriceListID = priceListEx.MenuID;
                Dictionary<string, List<Product>> priceListProducts = new Dictionary<string, List<Product>>();
                LoadPriceListProductsMaps(priceListEx.MenuCategory, priceListProducts);
                // The loop reads an XDocument parsed from the graphic menu's OuterXml, not the
                // XmlDocument itself.
                XDocument xDoc = XDocument.Parse(graphicMenu.GraphicMenuDoc.OuterXml);

                int count = 10;
                // An element counts as a category only when its Category attribute equals
                // true.ToString(), "True". A missing attribute or any other value makes it a
                // product.
                foreach (var xel in xDoc.Root.Descendants("Product").Where(x => (x.Attribute("Category") == null || x.Attribute("Category").Value != true.ToString())))
                {
                        // A UID that the menu holds but the price list lacks is skipped, so the
                        // remaining products are still sent and the save below still runs.
                        List<Product> products;
                        if (priceListProducts.TryGetValue(xel.Attribute("UID").Value, out products) && products.Count > 0)
                        {
                            // Sends the first price-list product with that UID, using the Name
                            // attribute from the graphic menu element as the shop name.
                            await WooCommerceUpdater.TransferProduct(products[0], xel.GetAttribute("Name"));
                        }
                }
                PriceList = priceListEx;
                // SaveData_Click runs with null sender and arguments after every product has been
                // awaited.
                SaveData_Click(null, null);
            });

        }
        /// <summary>
        /// These menu-item handlers forward to the existing handlers with the same sender and
        /// arguments, so the menu and those handlers behave the same.
        /// </summary>
        private void NewPriceListMenu_Click(object sender, EventArgs e)
        {
            this.NewPriceList_Click(sender, e);
        }

        private void CategoryColorMenu_Click(object sender, EventArgs e)
        {
            this.ColorBtn_Click(sender, e);
        }

        private void NewIngredientMenu_Click(object sender, EventArgs e)
        {
            this.NewIngredient_Click(sender, e);
        }

        private void NewProductMenu_Click(object sender, EventArgs e)
        {
            this.NewProduct_Click(sender, e);
        }

        private void NewAttributeMenu_Click(object sender, EventArgs e)
        {
            this.NewGroupAttribute_Click(sender, e);
        }

        private void NewCategoryMenu_Click(object sender, EventArgs e)
        {
            this.NewCategory_Click(sender, e);
        }

        private void button3_Click_1(object sender, EventArgs e)
        {
            var x = new WebMenuConfigForm();
            x.ShowDialog();
        }

        private XmlDocument CurrentWebMenu
        {
            get { return _CurrentWebMenu; }
            // The OpenTime control is enabled only while a web menu document is loaded, and it is
            // disabled again when null is assigned.
            set
            {
                _CurrentWebMenu = value;
                if (_CurrentWebMenu != null)
                {
                    OpenTime.Enabled = true;
                }
                else
                {
                    OpenTime.Enabled = false;
                }
            }
        }

        private XmlDocument CurrentFoodServerData
        {
            get { return _CurrentFoodServerData; }
            set
            {
                _CurrentFoodServerData = value;
            }
        }

        /// <summary>
        /// Replaces the list with the inner text of each Category element directly under
        /// categoriesElement. Category elements nested deeper are not listed, because the XPath
        /// selects children only.
        /// </summary>
        private void LoadWebMenuCategories(XmlElement categoriesElement)
        {
            MenuCategories.Items.Clear();
            var menuCategoriesXml = categoriesElement.SelectNodes("Category");
            foreach (XmlNode categoryItem in menuCategoriesXml)
            {
                MenuCategories.Items.Add(categoryItem.InnerText);
            }
        }
    }
}
