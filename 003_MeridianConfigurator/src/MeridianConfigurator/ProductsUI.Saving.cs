/*
 * Supports editing the products form and saving those edits. Device and room nodes get copies of
 * their production places and POS devices. A room or graphic menu that refreshes while selected is
 * shown again. The application server is asked to translate menus. Start-up of the graphic-menu
 * area hosts the WPF previews and fills the category list. Save copies the edit panels back into
 * the object behind the last-selected tree node, or into the selected ingredient list items, and
 * saves the price list when a value changed. CheckOffers checks that each offer in the selected
 * node's document names existing categories and products.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;

using System.Drawing;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Forms;
using System.Windows.Forms.Integration;





using UIACTIVEXLib;
using ORDERSERVERLib;
using SoftwareLock;
using System.Globalization;

using System.Xml.Linq;
using System.Xml.XPath;
using System.Runtime.InteropServices;
using System.Net.Http;
using System.Net.WebSockets;
using Newtonsoft.Json;
using System.Linq;
using DorviZa;
using System.Resources;
using MeridianConfigurator.WebMeridianMenusService;


namespace MeridianConfigurator
{
    public partial class ProductsUI:Form,  IDialog, IGuestView, WinFormUserIterface.IMenuCommadImage
    {
        #region ROOMS Management 



        /// <summary>
        /// Builds the child nodes of a device node. Production places whose Devices list holds this
        /// device's ID are copied under one ProductionPlaces group node. That group is created at
        /// the first match, so a device with no places gets no empty group. Each copy keeps the
        /// source node in Tag and takes the images of ProductionPlacesNode.
        /// </summary>
        void LoadProductionPlaces(MeridiantDevice meridiantDevice)
        {
            TreeNode productionPlaces = null;

            foreach (ProductionPlaceNode node in ProductionPlacesNode.Nodes)
            {
                if (node.ProductionPlace.Devices.Contains(meridiantDevice.MeridianDevice.DeviceID))
                {
                    if (productionPlaces == null)
                    {
                        productionPlaces = new ProductsUI.ProductionPlaces();
                        meridiantDevice.Nodes.Add(productionPlaces);
                    }

                    TreeNode ProductionPlace = new TreeNode(node.Text);
                    ProductionPlace.ImageIndex = ProductionPlacesNode.ImageIndex;
                    ProductionPlace.SelectedImageIndex = ProductionPlacesNode.SelectedImageIndex;
                    ProductionPlace.Tag = node;
                    productionPlaces.Nodes.Add(ProductionPlace);
                }
            }

            foreach (PosTreeNode node in ThePosDevicesTreeNode.Nodes)
            {
                // The group variable is declared inside the loop, so it is null for every POS
                // node. Each matching POS node therefore adds its own PosDevicesTreeNode group to
                // the device node, while the production places above share a single group.
                PosDevicesTreeNode aproductionPlaces = null;

                // AssignedDevices is a string of device IDs each followed by ';'. The ID is
                // matched whole, for example ";7;" for device 7, so "17;" does not match.
                if ((";" + node.Pos.AssignedDevices).Contains(";" + meridiantDevice.MeridianDevice.DeviceID + ";"))
                {
                    if (aproductionPlaces == null)
                    {
                        aproductionPlaces = new PosDevicesTreeNode();
                        meridiantDevice.Nodes.Add(aproductionPlaces);
                    }


                    // The POS copies get no image indexes, so they show the tree's default image.
                    // Tag holds the source PosTreeNode.
                    TreeNode ProductionPlace = new TreeNode(node.Text);
                    ProductionPlace.Tag = node;
                    aproductionPlaces.Nodes.Add(ProductionPlace);
                }
            }
        }

        /// <summary>
        /// Copies each production place whose Rooms contains this room's ID straight under the room
        /// node, with no group node. The ID is read from the RoomID attribute on the root of the
        /// room's XML document.
        /// </summary>
        void LoadProductionPlaces(RoomTreeNode room)
        {
            foreach (ProductionPlaceNode node in ProductionPlacesNode?.Nodes)
            {
                if (node.ProductionPlace.Rooms.Contains(room.RestaurantRoom.MeridianRoomDoc.Root.Attribute("RoomID").Value))
                {
                    TreeNode ProductionPlace = new TreeNode(node.Text);
                    ProductionPlace.Tag = node;
                    room.Nodes.Add(ProductionPlace);
                }
            }
        }

        /// <summary>
        /// Runs when a room object reports a refresh. The designer reloads the room only when that
        /// room's node is the tree's selected node, so refreshes of rooms not on screen change
        /// nothing visible.
        /// </summary>
        private void RestaurantRoomEx_Refresh(RestaurantRoomEx restaurantRoomEx)
        {
            foreach (RoomTreeNode room in TheRestaurantRooms.Nodes)
            {
                if (room.RestaurantRoom == restaurantRoomEx && ProductsTree.SelectedNode == room)
                {
                    RoomDesignerControl.ShowRoom((ProductsTree.SelectedNode as RoomTreeNode).RestaurantRoom);
                }
            }
        }

        /// <summary>
        /// Sends a GET to the menus/TranslateTextMenu route on the server URL held by Locker. The
        /// menu ID and the source and target language codes form the last three path segments. The
        /// task completes when the reply arrives, and the reply's content is not read here.
        /// </summary>
        async Task TranslateTextMenu(Guid menuID, string fromlang, string tolang)
        {
            HttpClient httpClient = new HttpClient();
            var response = await httpClient.GetAsync(Locker.ZaldavexApplicationServerUrl + string.Format("menus/TranslateTextMenu/{0}/{1}/{2}", menuID, fromlang, tolang));
        }

        /// <summary>
        /// Serializes the request object with Json.NET and posts it as UTF-8 JSON to
        /// menus/TranslateMenus. Because the method is async void, callers cannot await it or see
        /// its errors. The client is disposed when the using block ends.
        /// </summary>
        async void TranslateMenus(TranslateMenus translateMenus)
        {
            string Data = JsonConvert.SerializeObject(translateMenus);

            using (HttpClient client = new HttpClient())
            {
                try
                {
                    var response = client.PostAsync(new Uri(Locker.ZaldavexApplicationServerUrl + "menus/TranslateMenus"),new StringContent(Data, Encoding.UTF8, "application/json"));
                    // Wait blocks the calling thread until the post finishes. A failed post
                    // surfaces here as an AggregateException, and the empty catch below absorbs
                    // it.
                    response.Wait();

                    var result = response.Result;
                }
                catch (Exception ex)
                {
                }
            }
        }


        /// <summary>
        /// Same request pattern as TranslateTextMenu, sent to the TranslateGraphicMenu route with
        /// the menu ID and the two language codes.
        /// </summary>
        async Task TranslateGraphicMenu(Guid menuID, string fromlang, string tolang)
        {
            HttpClient httpClient = new HttpClient();
            var response = await httpClient.GetAsync(Locker.ZaldavexApplicationServerUrl + string.Format("menus/TranslateGraphicMenu/{0}/{1}/{2}", menuID, fromlang, tolang));
        }
        #region Graphics Menus
        /// <summary>
        /// Mirrors RestaurantRoomEx_Refresh for graphic menus. LoadGraphicMenu runs only when the
        /// refreshed menu's node is the one currently selected.
        /// </summary>
        private void GraphicMenuEx_Refresh(GraphicMenuEx graphicMenuEx)
        {

            foreach (ProductsUI.GraphicMenuTreeNode graphicMenu in TheGraphicMenusTreeNode.Nodes)
            {
                if (graphicMenu.GraphicMenuEx == graphicMenuEx && ProductsTree.SelectedNode == graphicMenu)
                {
                    LoadGraphicMenu(graphicMenuEx);
                }
            }
        }


        #endregion
        #endregion

        /// <summary>
        /// Sets up the graphic-menu side in a fixed sequence: previews, service client, work
        /// folder, category list, then event wiring. Each step has its own try, so a failure in one
        /// does not stop the ones after it. The outer catch reports anything that escapes those
        /// inner blocks.
        /// </summary>
        void InitializeGraphicsMenu()
        {
            BeforeLoad = false;
            MeridanConfingBtn.Visible = false;
            try
            {
                // The previews need WPF; where it is missing they are left out and the set-up goes on.
                try
                {
                    HostPreviews();
                }
                catch (Exception)
                {
                }


                ZoomMarketService.ZoomMarketService ZoomMarketSrv = null;

                try
                {
                    // The client is built from the named endpoint configuration and ServerURL. If
                    // construction throws, ZoomMarketSrv stays null. The GetRestCategories call
                    // below then throws, and its catch leaves the category list as it was.
                    ZoomMarketSrv = new ZoomMarketService.ZoomMarketServiceClient("CustomBinding_ZoomMarketService", ServerURL);
                }
                catch (Exception ex)
                {
                }

                try
                {
                    // The work folder is the menus' folder under the user's Documents folder, where
                    // the layouts are saved next to their price lists; it is created on first use.
                    FileFolder = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\ZaldavexSoftware\Configurator";


                    if (!Directory.Exists(FileFolder))
                    {
                        Directory.CreateDirectory(FileFolder);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + " " + ex.StackTrace);
                }

                try
                {
                    // The list is cleared only after the service call returns. A failed call
                    // therefore keeps the earlier items instead of leaving an empty list.
                    string[] Cats = ZoomMarketSrv.GetRestCategories();
                    ListRestCategories.Items.Clear();
                    for (int i = 0; i < Cats.Length; ++i)
                        ListRestCategories.Items.Add(Cats[i]);
                }
                catch (Exception exc)
                {
                    string m = exc.Message.ToString();
                }

                // The AfterSelect and PriceListLoaded handlers are attached only while PriceLists
                // is null. A call made after PriceLists has a value adds no second subscription to
                // either event.
                if (PriceLists == null)
                {
                    ProductsTree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(OnPriceListNodeChaned);
                    PriceListLoaded += WebMenuConfigForm_PriceListLoaded;
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message + "  " + exc.StackTrace);
            }
        }

        /// <summary>
        /// Hosts the four WPF views in their WinForms panels through ElementHost.
        /// </summary>
        private void HostPreviews()
        {
            // The four WPF views are created first and kept in fields, so other code can reach
            // them. Each view is then placed in its own ElementHost, docked to fill its WinForms
            // panel and sized from that panel.
            this.menuView = new DorviZa.MainPage();
            this.orderBlock = new DorviZa.OrderBlock();
            this.IngredientChooser = new DorviZa.PopUpCtrl();
            this.OfferBaloon = new DorviZa.BaloonTooltip();
            ElementHost bookPageElementHost = new ElementHost();
            bookPageElementHost.Dock = DockStyle.Fill;
            bookPageElementHost.Size = BookPageHost.Size;
            bookPageElementHost.Child = this.menuView;
            BookPageHost.Controls.Add(bookPageElementHost);

            ElementHost OrderBlockElementHost = new ElementHost();
            OrderBlockElementHost.Dock = DockStyle.Fill;
            OrderBlockElementHost.Size = OrderBlockHost.Size;
            OrderBlockElementHost.Child = this.orderBlock;
            OrderBlockHost.Controls.Add(OrderBlockElementHost);

            ElementHost IngredientChooserElementHost = new ElementHost();
            IngredientChooserElementHost.Dock = DockStyle.Fill;
            IngredientChooserElementHost.Size = OrderItemViewHost.Size;
            IngredientChooserElementHost.Child = this.IngredientChooser;
            OrderItemViewHost.Controls.Add(IngredientChooserElementHost);

            ElementHost OfferBallonViewElementHost = new ElementHost();
            OfferBallonViewElementHost.Dock = DockStyle.Fill;
            OfferBallonViewElementHost.Size = OfferBallonViewHost.Size;
            OfferBallonViewElementHost.Child = this.OfferBaloon;
            OfferBallonViewHost.Controls.Add(OfferBallonViewElementHost);
        }

        /// <summary>
        /// A loaded price list is shown as a text menu only when CurrentWebMenu is null. Loading a
        /// price list therefore does not replace a web menu already on screen.
        /// </summary>
        private void WebMenuConfigForm_PriceListLoaded(XmlDocument priceListDoc)
        {
            if (CurrentWebMenu == null)
            {
                LoadPriceListWebMenu(priceListDoc);
            }
        }


        /// <summary>
        /// Double-clicking an offer switches the tab control to its second page (index 1).
        /// </summary>
        private void OffersList_DoubleClick(object sender, EventArgs e)
        {
            tabControl1.SelectedIndex = 1;
        }

        private void OffersList_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (OffersList.OffersList.SelectedItems.Count > 0)
            {
                // Only the first selected offer is shown. The as-cast passes null when the item's
                // Tag is not an XmlElement.
                selectedOffer.ShowOffer(OffersList.OffersList.SelectedItems[0].Tag as XmlElement);
            }
        }


        /// <summary>
        /// Writes the edit panels back into the model. SaveSuspend turns the whole method into a
        /// no-op. When ingredient list items are selected, only they are updated, and the method
        /// returns early. Otherwise the object behind PrevSelTreeNode is updated according to its
        /// node type. haschanges records whether any compared value differed, and it decides
        /// whether PriceList.Save runs at the end.
        /// </summary>
        public void Save()
        {
            bool haschanges = false;

            if (SaveSuspend)
            {
                return;
            }

            String sel = TranslationLanguage.Text;
            String lang = null;

            if (!string.IsNullOrWhiteSpace(sel))
            {
                // The translation combo's text is the key into cinfo. The culture name found there
                // becomes the LanguageContext language, and blank text gives a null language.
                lang = cinfo[sel].Name;
            }
            // The using block disposes the LanguageContext on every exit, including the early
            // returns below.
            using (LanguageContext temp = new LanguageContext(lang))
            {

                // Every selected ingredient receives the same panel values, so several can be
                // edited at once. This path saves through SaveData_Click and returns before the
                // tree-node path and PriceList.Save.
                if (IngredientsListView.SelectedItems.Count > 0)
                {
                    foreach (System.Windows.Forms.ListViewItem item in IngredientsListView.SelectedItems)
                    {
                        Ingredient ingredint = item.Tag as Ingredient;

                        double price;
                        int GroupNum;

                        // TryParse yields 0 for unparsable text. The group assignment below uses
                        // Convert, which throws FormatException on the same text. The exception is
                        // not caught in Save.
                        double.TryParse(IngrPrice.Text, out price);
                        int.TryParse(GroupBox.Text, out GroupNum);

                        // Only price, group, name and the selected flag are compared. Ticking
                        // IngrHideInternet alone does not count as a change.
                        if (
                            ingredint.Price != price ||
                            ingredint.GroupNum != GroupNum ||
                            ingredint.Name != IngredientName.Text ||
                            ingredint.Selected != IngrSelection.Checked
                            )
                        {

                            ingredint.Name = IngredientName.Text;
                            item.Text = IngredientName.Text;
                            ingredint.Price = price;
                            // Columns 1 to 3 of the list row show price, a "V" mark for selected,
                            // and the group number. A group of 0 is shown as blank.
                            item.SubItems[1].Text = ingredint.Price.ToString();

                            ingredint.Selected = IngrSelection.Checked;

                            if (IngrSelection.Checked)
                            {
                                item.SubItems[2].Text = "V";
                            }
                            else
                            {
                                item.SubItems[2].Text = "";
                            }
                            ingredint.GroupNum = Convert.ToInt32(GroupBox.Text);

                            if (ingredint.GroupNum == 0)
                            {
                                item.SubItems[3].Text = "";
                            }
                            else
                            {
                                item.SubItems[3].Text = ingredint.GroupNum.ToString();
                            }

                            if (IngrHideInternet.Checked == true)
                            {
                                // The hide box only ever sets QuantityCode to -1. Unticking it
                                // leaves whatever value QuantityCode already has.
                                ingredint.QuantityCode = -1;
                            }

                            YouMastSave = true;
                            haschanges = true;
                        }
                    }

                    if (haschanges == true)
                    {
                        // SaveData_Click is called with null sender and arguments, and only when
                        // at least one selected item changed.
                        SaveData_Click(null, null);
                    }
                    return;
                }

                // PrevSelTreeNode is the node whose values fill the panels. Each block below tests
                // it with an as-cast and runs only for its own node type. productsDoc collects the
                // XML document touched, so its Locale can be updated at the end.
                if (PrevSelTreeNode != null)
                {
                    XmlDocument productsDoc = null;

                    ProductTreeNode prodnode = PrevSelTreeNode as ProductTreeNode;

                    if (prodnode != null)
                    {
                        string name = ProductName.Text.Trim();
                        // Price and VAT are converted unconditionally, even when nothing changed.
                        // Text that is empty or not a number keeps the product's current value.
                        double price;
                        double vat;
                        if (!double.TryParse(ProductPrice.Text, out price)) price = prodnode.Product.Price;
                        if (!double.TryParse(Vat.Text, out vat)) vat = prodnode.Product.Vat;
                        bool blockDiscount = this.BlockDiscount.Checked;
                        string note = this.ProductNote.Text;

                        if (prodnode.Product.ProductElement != null)
                        {
                            productsDoc = prodnode.Product.ProductElement.OwnerDocument;
                        }

                        // A product with a group attribute is compared by its GroupName, not its
                        // Name. The product's Name is then set from the box whenever any compared
                        // field differs.
                        string canchanName = prodnode.Product.Name;

                        if (prodnode.Product.GrouAttribute != null)
                        {
                            canchanName = prodnode.Product.GroupName;
                        }

                        if (name != canchanName
                            || price != prodnode.Product.Price
                            || blockDiscount != prodnode.Product.BlockDiscount
                            || vat != prodnode.Product.Vat
                            || note != prodnode.Product.Note)
                        {
                            prodnode.Product.Name = name;
                            prodnode.ForeColor = System.Drawing.Color.Black;
                            prodnode.Product.Price = price;
                            prodnode.Product.BlockDiscount = blockDiscount;
                            prodnode.Product.Vat = vat;

                            // A VAT category is written only when one was chosen, and only as part
                            // of a detected change. SelvatCategory is cleared just below whatever
                            // the node type, so a choice applies to one Save at most.
                            if (SelvatCategory != null)
                            {
                                prodnode.Product.VatCategoryID = SelvatCategory.IntOID;
                            }
                            prodnode.Product.Note = note;
                            YouMastSave = true;
                            haschanges = true;
                        }
                        // The node text is reset to the product name even when nothing changed.
                        prodnode.Text = prodnode.Product.Name;
                    }

                    SelvatCategory = null;

                    GraphicMenuTreeNode graphicNode = PrevSelTreeNode as GraphicMenuTreeNode;
                    if (graphicNode != null)
                    {
                        // A graphic menu's name is copied unconditionally. haschanges is not
                        // raised, so renaming a graphic menu alone does not trigger
                        // PriceList.Save.
                        graphicNode.Text = MenuName.Text;
                        graphicNode.GraphicMenuEx.Name = graphicNode.Text;
                    }

                    CategoryTreeNode category = PrevSelTreeNode as CategoryTreeNode;
                    // The category that is the current price list's MenuCategory takes its name
                    // from the MenuName box, not CategoryName. The server-side name is updated
                    // only when the price list is neither being edited nor shared.
                    if (category != null && PriceList != null && category.Category == PriceList.MenuCategory)
                    {
                        if (category.Category.XMLDocument != null)
                        {
                            PriceListEx pricelist = GetPriceList(category.Category.XMLDocument);

                            if (pricelist != null)
                            {
                                pricelist.Name = MenuName.Text;
                                if (pricelist.IsEdit == false && pricelist.IsShared == false)
                                {
                                    MeridianMenus.SetTextMenuName(Guid.Parse(pricelist.MenuID), MenuName.Text);
                                }
                            }
                            category.Text = MenuName.Text;
                        }
                    }
                    else if (category != null)
                    {
                        // For any other category, the node text follows the box before the
                        // comparison, so the tree shows the typed name even when no change is
                        // detected.
                        category.Text = CategoryName.Text;

                        string name = CategoryName.Text.Trim();
                        int PrintOrderValue = 0;

                        try
                        {
                            // Text that fails the base-10 conversion leaves PrintOrderValue at 0,
                            // because the exception is swallowed. For example, "3a" gives 0 and
                            // "12" gives 12.
                            PrintOrderValue = Convert.ToInt32(PrintOrder.Text, 10);
                        }
                        catch (Exception ex)
                        {
                        }

                        string Printer = PrinterName.Text;
                        string discount = CategoryDiscount.Text;

                        // A top-level category (no parent) stores the typed name in the
                        // PriceListName attribute of its element. Its document also becomes
                        // productsDoc, so its Locale is checked later.
                        if (category.Category != null && category.Category.ParentCategory == null)
                        {
                            productsDoc = category.Category.CategoryElement.OwnerDocument;

                            category.Category.CategoryElement.SetAttribute("PriceListName", CategoryName.Text);
                        }

                        if (CategoryPanel.Visible && category.Category != null)
                        {
                            // HideOnIndernet is copied whenever the category panel is visible.
                            // This happens outside the change test, so it does not raise
                            // haschanges.
                            category.Category.HideOnIndernet = HideInternet.Checked;
                        }


                        if (category.Category != null)
                        {
                            // Name, print order, printer and discount are compared. Any difference
                            // writes all four and, when the category belongs to a price list
                            // document, renames that price list under the same IsEdit and IsShared
                            // rule as above.
                            if (category.Category.Name != name || category.Category.PrintOrder != PrintOrderValue
                                || category.Category.Printer != Printer || category.Category.Discount != discount)
                            {
                                category.Category.Name = CategoryName.Text;
                                category.ForeColor = System.Drawing.Color.Black;
                                category.Category.PrintOrder = PrintOrderValue;
                                category.Category.Printer = PrinterName.Text;
                                category.Category.Discount = CategoryDiscount.Text;


                                if (category.Category.XMLDocument != null)
                                {
                                    PriceListEx pricelist = GetPriceList(category.Category.XMLDocument);

                                    if (pricelist != null)
                                    {
                                        pricelist.Name = CategoryName.Text;
                                        if (pricelist.IsEdit == false && pricelist.IsShared == false)
                                        {
                                            MeridianMenus.SetTextMenuName(Guid.Parse(pricelist.MenuID), CategoryName.Text);
                                        }
                                    }
                                }

                                try
                                {

                                    YouMastSave = true;
                                    haschanges = true;
                                }
                                catch (System.Exception ex)
                                {
                                    int a = 0;
                                }
                            }
                        }

                        // An ingredient category only carries a name, so a differing name is the
                        // only change recorded for it.
                        if (category.IngredientCategory != null && category.IngredientCategory.Name != name)
                        {
                            category.IngredientCategory.Name = CategoryName.Text;

                            try
                            {
                                YouMastSave = true;
                                haschanges = true;
                            }
                            catch (System.Exception ex)
                            {
                                int a = 0;
                            }
                        }
                    }

                    IngredientTreeNode ingredintNode = PrevSelTreeNode as IngredientTreeNode;
                    if (ingredintNode != null)
                    {
                        double price;
                        int GroupNum;

                        double.TryParse(IngrPrice.Text, out price);
                        int.TryParse(GroupBox.Text, out GroupNum);

                        if (
                            ingredintNode.Ingredient.Price != price ||
                            ingredintNode.Ingredient.GroupNum != GroupNum ||
                            ingredintNode.Ingredient.Name != IngredientName.Text ||
                            ingredintNode.Ingredient.Selected != IngrSelection.Checked
                            )
                        {
                            ingredintNode.Text = IngredientName.Text;
                            ingredintNode.ForeColor = System.Drawing.Color.Black;
                            ingredintNode.Ingredient.Name = IngredientName.Text;
                            ingredintNode.Ingredient.Price = Convert.ToDouble(IngrPrice.Text);
                            ingredintNode.Ingredient.GroupNum = Convert.ToInt32(GroupBox.Text);
                            ingredintNode.Ingredient.Selected = IngrSelection.Checked;

                            if (IngrHideInternet.Checked == true)
                            {
                                ingredintNode.Ingredient.QuantityCode = -1;
                            }

                            YouMastSave = true;
                            haschanges = true;
                            if (ingredintNode.Ingredient.IngredientElement != null)
                            {
                                productsDoc = ingredintNode.Ingredient.IngredientElement.OwnerDocument;
                            }
                        }
                    }


                    GroupAttributeTreeNode groupAttributeNode = PrevSelTreeNode as GroupAttributeTreeNode;
                    if (groupAttributeNode != null)
                    {
                        // An attribute's name is copied every time. A differing name raises
                        // haschanges but not YouMastSave.
                        if (groupAttributeNode.GroupAttribute.Name != AttributeName.Text)
                        {
                            haschanges = true;
                        }

                        groupAttributeNode.Text = AttributeName.Text;
                        groupAttributeNode.GroupAttribute.Name = AttributeName.Text;
                    }

                    CompanyTreeNode companyNode = PrevSelTreeNode as CompanyTreeNode;

                    // Renaming a company writes CompanyName on the root of each child category's
                    // document. YouMastSave and haschanges are raised only when the company node
                    // has at least one child.
                    if (companyNode != null && companyNode.Text != CompanyName.Text)
                    {
                        companyNode.Text = CompanyName.Text;
                        foreach (CategoryTreeNode categoryNode in companyNode.Nodes)
                        {
                            YouMastSave = true;
                            haschanges = true;
                            categoryNode.Category.CategoryElement.OwnerDocument.DocumentElement.SetAttribute("CompanyName", companyNode.Text);
                            productsDoc = categoryNode.Category.CategoryElement.OwnerDocument;
                        }
                    }
                    if (productsDoc != null)
                    {
                        int i = Locale.SelectedIndex;
                        CultureInfo ci;
                        // The selected Locale item's text is looked up in cinfo. The culture name
                        // found is written to the root Locale attribute only when it differs. The
                        // box then shows the stored value.
                        cinfo.TryGetValue(Locale.SelectedItem.ToString(), out ci);


                        if (productsDoc.DocumentElement.GetAttribute("Locale") != ci.Name)
                        {
                            productsDoc.DocumentElement.SetAttribute("Locale", ci.Name);
                            YouMastSave = true;
                            haschanges = true;
                        }
                        string s = productsDoc.DocumentElement.GetAttribute("Locale");
                        Locale.Text = s;
                    }
                }



                // The single & evaluates both operands. For bool values it gives the same result
                // as &&, so the price list is saved only when it exists and a change was recorded.
                if ((PriceList != null & haschanges))
                {
                    PriceList.Save();
                }

            }
        }
        /// <summary>
        /// Validates offers in the document behind the selected node. The later type tests override
        /// earlier ones, so an ingredient category's document wins over a category's. Returns false
        /// at the first offer whose category is missing or has no products, or whose product UID is
        /// unknown, and shows a message naming the offer. It also returns false on any exception.
        /// It returns true when no document is found.
        /// </summary>
        public bool CheckOffers()
        {

            try
            {
                XmlDocument productsDoc = null;

                if (ProductsTree.SelectedNode is CategoryTreeNode && (ProductsTree.SelectedNode as CategoryTreeNode).Category != null)
                {
                    productsDoc = (ProductsTree.SelectedNode as CategoryTreeNode).Category.CategoryElement.OwnerDocument;
                }
                if (ProductsTree.SelectedNode is CategoryTreeNode && (ProductsTree.SelectedNode as CategoryTreeNode).IngredientCategory != null)
                {
                    productsDoc = (ProductsTree.SelectedNode as CategoryTreeNode).IngredientCategory.CategoryElement.OwnerDocument;
                }
                if (ProductsTree.SelectedNode is ProductTreeNode)
                {
                    productsDoc = (ProductsTree.SelectedNode as ProductTreeNode).Product.Category.CategoryElement.OwnerDocument;
                }
                if (ProductsTree.SelectedNode is IngredientTreeNode)
                {
                    productsDoc = (ProductsTree.SelectedNode as IngredientTreeNode).Ingredient.IngredientElement.OwnerDocument;
                }

                if (productsDoc != null)
                {
                    Dictionary<Guid, Product> Products = new Dictionary<Guid, Product>();

                    foreach (Product product in MainCategory.GetAllProducst())
                    {
                        // Every product under MainCategory is indexed by UID. The indexer
                        // assignment means a duplicate UID overwrites the earlier entry instead of
                        // throwing.
                        Products[product.UID] = product;
                    }

                    // "//OfferSection" matches offer sections at any depth in the document. The
                    // offer's Description is read from each section's parent element.
                    foreach (XmlElement OfferElement in productsDoc.DocumentElement.SelectNodes("//OfferSection"))
                    {
                        XmlElement CategoryElement = OfferElement.SelectSingleNode("Category") as XmlElement;
                        if (CategoryElement != null)
                        {
                            string CategoryName = CategoryElement.GetAttribute("Name");
                            Category category = this.GetCategory(MainCategory, CategoryName);

                            if (category == null || category.GetAllProducst().Count == 0)
                            {
                                MessageBox.Show("Offer Name : " + (OfferElement.ParentNode as XmlElement).GetAttribute("Description") + "\r\nCategory : " + CategoryName, "Check Offer");
                                return false;
                            }
                        }

                        foreach (XmlElement ProductElement in OfferElement.SelectNodes("Product"))
                        {
                            // An empty or malformed UID makes the Guid constructor throw. The
                            // outer catch turns that into a false result with no message.
                            Guid guid = new Guid(ProductElement.GetAttribute("UID"));
                            if (Products.ContainsKey(guid) == false)
                            {
                                MessageBox.Show("Offer Name : " + (OfferElement.ParentNode as XmlElement).GetAttribute("Description") + "\r\nProduct : " + ProductElement.GetAttribute("Name"), "Check Offer");
                                return false;
                            }


                        }
                    }
                }

                return true;
            }
            catch (System.Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Depth-first search that returns the first category whose name matches exactly and
        /// case-sensitively. Each category is checked before its subcategories. For example, in
        /// Main &gt; Drinks &gt; Hot, a search for "Hot" checks Main, then Drinks, then Hot.
        /// Returns null when nothing matches.
        /// </summary>
        private Category GetCategory(Category category, string categoryName)
        {
            if (category.Name == categoryName)
            {
                return category;
            }

            foreach (Category subCat in category.SubCategories)
            {
                category = GetCategory(subCat, categoryName);

                if (category != null)
                {
                    return category;
                }
            }

            return null;
        }

        /// <summary>
        /// Plain accessor over _PrevSelTreeNode, with no extra logic in either direction.
        /// </summary>
        System.Windows.Forms.TreeNode PrevSelTreeNode
        {
            get
            {
                return _PrevSelTreeNode;
            }
            set
            {
                _PrevSelTreeNode = value;
            }
        }

        private void ProductsTree_AfterSelect(object sender, TreeViewEventArgs e)
        {
        }

        /// <summary>
        /// Disables four editing panels. UnLockTextMenuUI also enables MenuPanel, which this method
        /// never disables, so MenuPanel stays enabled through a lock.
        /// </summary>
        void LockTextMenuUI()
        {
            ProductPanel.Enabled = false;
            CategoryPanel.Enabled = false;
            IngredientPanel.Enabled = false;
            AttributePanel.Enabled = false;
        }
        void UnLockTextMenuUI()
        {
            ProductPanel.Enabled = true;
            CategoryPanel.Enabled = true;
            IngredientPanel.Enabled = true;
            MenuPanel.Enabled = true;
            AttributePanel.Enabled = true;
        }

        /// <summary>
        /// Disables the page and image controls of the graphic editor. OrderBlockPage is set to
        /// enabled in both this method and UnLockGraphicUI, so it stays usable while locked.
        /// </summary>
        void LockGraphicUI()
        {
            DeletePageBtn.Enabled = false;
            AddPageBtn.Enabled = false;
            BackgroundImageBtn.Enabled = false;
            StretchMode.Enabled = false;
            PageBkColorBtn.Enabled = false;
            groupBox3.Enabled = false;
            tabControl2.Enabled = false;
            listView1.Enabled = false;
            listView2.Enabled = false;
            OrderBlockPage.Enabled = true;
        }


        void UnLockGraphicUI()
        {
            DeletePageBtn.Enabled = true;
            AddPageBtn.Enabled = true;
            BackgroundImageBtn.Enabled = true;
            StretchMode.Enabled = true;
            PageBkColorBtn.Enabled = true;
            groupBox3.Enabled = true;
            tabControl2.Enabled = true;
            listView1.Enabled = true;
            listView2.Enabled = true;
            OrderBlockPage.Enabled = true;
        }
    }
}
