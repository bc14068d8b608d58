using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

namespace MeridianConfigurator
{
    /// <summary>
    /// The handlers of the tree, its context menu and the detail panels.
    /// </summary>
    public partial class ProductsUI
    {
        #region Window
        /// <summary>
        /// Started by ProductsUI_Load when the window was given no menu: loads the host's menus,
        /// graphic menus and halls and the device's online menus, then builds the tree again with
        /// them. Off the platform the menus come from LoadMeridianConfiguratorData instead.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            if (OutOfCommercePlatform)
            {
                return;
            }
            LoadMeridianData();
            ProductsTree.BeginUpdate();
            try
            {
                PrevSelTreeNode = null;
                ProductsTree.Nodes.Clear();
                TheRestaurantRooms.Nodes.Clear();
                ThePosDevicesTreeNode.Nodes.Clear();
                LoadTree();
            }
            finally
            {
                ProductsTree.EndUpdate();
            }
        }

        /// <summary>
        /// The hand-held devices' servers started by OnLoad stop with the window, and the word
        /// processor started by a spell check is closed.
        /// </summary>
        private void ProductsUI_HandleDestroyed(object sender, EventArgs e)
        {
            // A handle made again (for example when the window becomes a control) is no end.
            if (RecreatingHandle)
            {
                return;
            }
            ServerSocket.Stop();
            BroadCastServerSocket.Stop();
            if (WordApp != null)
            {
                object missing = Type.Missing;
                WordApp.Quit(ref missing, ref missing, ref missing);
                WordApp = null;
            }
        }
        #endregion

        #region Tree context menu
        private void CopyMenu_Click(object sender, EventArgs e)
        {
            this.Copy_Click(sender, e);
        }

        /// <summary>
        /// Deletes the selected node; several selected ingredients are deleted one after the
        /// other.
        /// </summary>
        private void DeleteMenu_Click(object sender, EventArgs e)
        {
            if (ProductsTree.SelNodes.Count > 1)
            {
                foreach (MWControlSuite.MWTreeNodeWrapper nodeWrapper in ProductsTree.SelNodes.Values.OfType<MWControlSuite.MWTreeNodeWrapper>().ToList())
                {
                    PrevSelTreeNode = nodeWrapper.Node;
                    DeleteSelectTreeNode();
                }
                return;
            }
            if (PrevSelTreeNode != null)
            {
                DeleteSelectTreeNode();
            }
        }

        /// <summary>
        /// Puts what Copy took into the selected node: products and sub-categories into a
        /// category, ingredients and ingredient categories into a product, ingredients into an
        /// ingredient category, products and ingredients into a production place, and a copy of
        /// the copied graphic menu into the graphic menus. Copied products keep their UID, so the
        /// menus see one product in two places.
        /// </summary>
        private void PasteMenu_Click(object sender, EventArgs e)
        {
            TreeNode target = ProductsTree.SelectedNode;
            if (target is GraphicMenusTreeNode)
            {
                if (CopyGraphicMenu != null)
                {
                    PasteGraphicMenu(target);
                }
                return;
            }

            CategoryTreeNode catnode = target as CategoryTreeNode;
            ProductTreeNode prodnode = target as ProductTreeNode;
            ProductionPlaceNode productionPlaceNode = target as ProductionPlaceNode;
            XmlDocument document = null;
            foreach (object item in CopyItems.ToList())
            {
                Product product = item as Product;
                Category category = item as Category;
                Ingredient ingredient = item as Ingredient;
                IngredientCategory ingredientCategory = item as IngredientCategory;

                if (productionPlaceNode != null)
                {
                    if (product != null)
                        AddToProductionPlace(productionPlaceNode, product, null);
                    if (ingredient != null)
                        AddToProductionPlace(productionPlaceNode, null, ingredient);
                    continue;
                }

                if (catnode != null && catnode.Category != null)
                {
                    Category targetCategory = catnode.Category;
                    document = targetCategory.CategoryElement.OwnerDocument;
                    if (product != null)
                    {
                        XmlElement element = document.ImportNode(product.ProductElement, true) as XmlElement;
                        targetCategory.CategoryElement.AppendChild(element);
                        Product newProduct = new Product(targetCategory, element);
                        targetCategory.Products.Add(newProduct);
                        catnode.Nodes.Add(new ProductTreeNode(newProduct, this));
                    }
                    if (category != null && !IsSameOrAncestor(category, targetCategory))
                    {
                        // The element is named as NewSubCategory names it: a menu's root holds
                        // Category elements, the categories below it SubCategory elements.
                        XmlElement element = CopyElement(category.CategoryElement, document, targetCategory.ParentCategory != null ? "SubCategory" : "Category");
                        targetCategory.CategoryElement.AppendChild(element);
                        Category newCategory = new Category(element, targetCategory);
                        targetCategory.SubCategories.Add(newCategory);
                        catnode.Nodes.Add(new CategoryTreeNode(newCategory, this));
                    }
                }

                if (catnode != null && catnode.IngredientCategory != null && ingredient != null)
                {
                    document = catnode.IngredientCategory.CategoryElement.OwnerDocument;
                    Ingredient newIngredient = catnode.IngredientCategory.NewIngredient(ingredient.IngredientElement);
                    catnode.Nodes.Add(new IngredientTreeNode(newIngredient, this));
                }

                if (prodnode != null)
                {
                    Product targetProduct = prodnode.Product;
                    document = targetProduct.ProductElement.OwnerDocument;
                    if (ingredient != null)
                    {
                        // Copied as IngredientCategory.NewIngredient copies one: the content and
                        // the prices, under a new UID.
                        XmlElement element = document.CreateElement("IngredAccompProd");
                        element.InnerXml = ingredient.IngredientElement.InnerXml;
                        element.SetAttribute("HideFromClient", ingredient.IngredientElement.GetAttribute("HideFromClient"));
                        element.SetAttribute("Price", ingredient.IngredientElement.GetAttribute("Price"));
                        element.SetAttribute("QuantityCode", ingredient.IngredientElement.GetAttribute("QuantityCode"));
                        element.SetAttribute("InitialQuantityCode", ingredient.IngredientElement.GetAttribute("InitialQuantityCode"));
                        element.SetAttribute("Group", ingredient.IngredientElement.GetAttribute("Group"));
                        targetProduct.ProductElement.AppendChild(element);
                        Ingredient newIngredient = new Ingredient(element, targetProduct);
                        targetProduct.Ingredients.Add(newIngredient);
                        prodnode.Nodes.Add(new IngredientTreeNode(newIngredient, this));
                    }
                    if (ingredientCategory != null)
                    {
                        XmlElement element = document.ImportNode(ingredientCategory.CategoryElement, true) as XmlElement;
                        targetProduct.ProductElement.AppendChild(element);
                        IngredientCategory newIngredientCategory = new IngredientCategory(element, targetProduct);
                        targetProduct.IngredientCategories.Add(newIngredientCategory);
                        targetProduct.Ingredients.AddRange(newIngredientCategory.Ingredients);
                        prodnode.Nodes.Insert(0, new CategoryTreeNode(newIngredientCategory));
                    }
                }
            }
            if (document != null)
            {
                this.CheckOffers();
                SaveEditedPriceList(document);
            }
        }

        /// <summary>
        /// A pasted graphic menu is a new menu made from the copied one: a stored graphic menu of
        /// the host on the platform, a document with a new MenuID off it.
        /// </summary>
        private void PasteGraphicMenu(TreeNode graphicMenusNode)
        {
            GraphicMenuEx newGraphicMenu;
            if (!OutOfCommercePlatform)
            {
                RESTAURANTLib.RGraphicMenu rm = (RESTAURANTLib.RGraphicMenu)new RESTAURANTLib.RGraphicMenuClass();
                rm.Name = CopyGraphicMenu.Name;
                rm.Update();
                newGraphicMenu = new GraphicMenuEx(rm, CopyGraphicMenu);
            }
            else
            {
                XmlDocument document = new XmlDocument();
                document.LoadXml(CopyGraphicMenu.GraphicMenuDoc.OuterXml);
                document.DocumentElement.SetAttribute("MenuID", Guid.NewGuid().ToString());
                newGraphicMenu = new GraphicMenuEx(document);
            }
            graphicMenusNode.Nodes.Add(new GraphicMenuTreeNode(newGraphicMenu));
        }

        private static bool IsSameOrAncestor(Category category, Category of)
        {
            for (Category c = of; c != null; c = c.ParentCategory)
            {
                if (c == category)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// A copy of the element, under the given name, in the given document.
        /// </summary>
        private static XmlElement CopyElement(XmlElement source, XmlDocument document, string name)
        {
            XmlElement element = document.CreateElement(name);
            foreach (XmlAttribute attribute in source.Attributes)
            {
                element.SetAttribute(attribute.Name, attribute.Value);
            }
            foreach (XmlNode child in source.ChildNodes)
            {
                element.AppendChild(document.ImportNode(child, true));
            }
            return element;
        }

        /// <summary>
        /// As the New* handlers store an edit: the selected price list through its host record,
        /// or the document to its file.
        /// </summary>
        private void SaveEditedPriceList(XmlDocument document)
        {
            if (PriceList != null)
            {
                PriceList.Name = PriceList.Name;
                if (PriceList.RPriceList is RESTAURANTLib.RPriceList)
                {
                    (PriceList.RPriceList as RESTAURANTLib.RPriceList).Update();
                }
            }
            else
            {
                document.Save(document.BaseURI.Replace("file:///", ""));
            }
        }

        /// <summary>
        /// A new, empty menu under the selected company node: on the platform a price list stored
        /// by the host (as LoadMeridianData stores the menus it imports), off it a menu file in the
        /// menus' folder.
        /// </summary>
        private void NewPriceList_Click(object sender, EventArgs e)
        {
            CompanyTreeNode companyNode = ProductsTree.SelectedNode as CompanyTreeNode;
            if (companyNode == null)
            {
                return;
            }
            PriceListEx priceList;
            if (!OutOfCommercePlatform)
            {
                RESTAURANTLib.RPriceList rPriceList = (RESTAURANTLib.RPriceList)new RESTAURANTLib.RPriceList();
                rPriceList.Name = "New Menu";
                priceList = rPriceList.PriceListEx as PriceListEx;
                priceList.UpDate("");
                rPriceList.GOID = priceList.OrgMenuID;
                (rPriceList as PRESISTENTCOMLib.ISharePersistObj).Update();
            }
            else
            {
                priceList = new PriceListEx();
                priceList.PriceListXML = "";
                priceList.Name = "New Menu";
                priceList.FilePath = PriceListsPath + "\\" + ToFileName(priceList.MenuID) + ".xml";
                priceList.Save();
            }
            if (PriceLists == null)
            {
                PriceLists = new List<PriceListEx>();
            }
            PriceLists.Add(priceList);
            CategoryTreeNode priceListNode = new CategoryTreeNode(priceList.MenuCategory, this, priceList);
            priceListNode.Text = priceList.Name;
            companyNode.Nodes.Add(priceListNode);
            ProductsTree.SelectedNode = priceListNode;
        }

        private void NewGroupAttribute_Click(object sender, EventArgs e)
        {
            CategoryTreeNode catnode = PrevSelTreeNode as CategoryTreeNode;
            if (catnode != null && catnode.Category != null)
            {
                GroupAttribute groupAttribute = catnode.Category.NewGroupAttribute();
                GroupAttributeTreeNode newAttribute = new GroupAttributeTreeNode(groupAttribute);
                // The attribute goes after the category's other attributes, as its element goes
                // before the category's products.
                catnode.Nodes.Insert(catnode.Nodes.OfType<GroupAttributeTreeNode>().Count(), newAttribute);
                ProductsTree.SelectedNode = newAttribute;
                this.CheckOffers();
                SaveEditedPriceList(catnode.Category.CategoryElement.OwnerDocument);
                AttributeName.Focus();
            }
        }

        /// <summary>
        /// The colour of the selected category's buttons on the tills.
        /// </summary>
        private void ColorBtn_Click(object sender, EventArgs e)
        {
            CategoryTreeNode catnode = PrevSelTreeNode as CategoryTreeNode;
            if (catnode == null || catnode.Category == null)
            {
                return;
            }
            colorDialog1.Color = catnode.Category.Color;
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                catnode.Category.Color = colorDialog1.Color;
                SaveEditedPriceList(catnode.Category.CategoryElement.OwnerDocument);
            }
        }
        #endregion

        #region Tree
        private void ProductsTree_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// A right click selects the node under the pointer, so that the context menu is about
        /// that node.
        /// </summary>
        private void ProductsTree_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                TreeNode node = ProductsTree.GetNodeAt(e.X, e.Y);
                if (node != null && ProductsTree.SelectedNode != node)
                {
                    ProductsTree.SelectedNode = node;
                }
            }
        }

        /// <summary>
        /// Only the nodes that store their own name take a new label: halls and tills.
        /// </summary>
        private void ProductsTree_BeforeLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            if (!(e.Node is RoomTreeNode) && !(e.Node is PosTreeNode))
            {
                e.CancelEdit = true;
            }
        }

        private void ProductsTree_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            // A cancelled edit gives no label.
            if (e.Label == null)
            {
                return;
            }
            e.Node.Text = e.Label;
            if (e.Node is RoomTreeNode)
            {
                (e.Node as RoomTreeNode).TextChange();
            }
            if (e.Node is PosTreeNode)
            {
                (e.Node as PosTreeNode).TextChange();
            }
        }

        /// <summary>
        /// A product or a category is dragged as itself, for the web menu lists; any other node as
        /// the node, for the drops on the tree.
        /// </summary>
        private void ProductsTree_ItemDrag(object sender, ItemDragEventArgs e)
        {
            TreeNode node = e.Item as TreeNode;
            if (node is ProductTreeNode)
            {
                ProductsTree.DoDragDrop((node as ProductTreeNode).Product, DragDropEffects.Copy);
            }
            else if (node is CategoryTreeNode && (node as CategoryTreeNode).Category != null)
            {
                ProductsTree.DoDragDrop((node as CategoryTreeNode).Category, DragDropEffects.Copy);
            }
            else if (node != null)
            {
                ProductsTree.DoDragDrop(node, DragDropEffects.Copy);
            }
        }

        private static TreeNode DraggedNode(IDataObject data)
        {
            foreach (string format in data.GetFormats())
            {
                TreeNode node = data.GetData(format) as TreeNode;
                if (node != null)
                    return node;
            }
            return null;
        }

        private static bool IsTreeDrag(IDataObject data)
        {
            return data.GetDataPresent(typeof(Product)) || data.GetDataPresent(typeof(Category)) || DraggedNode(data) != null;
        }

        private void ProductsTree_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = IsTreeDrag(e.Data) ? DragDropEffects.Copy : DragDropEffects.None;
        }

        private void ProductsTree_DragOver(object sender, DragEventArgs e)
        {
            TreeNode target = ProductsTree.GetNodeAt(ProductsTree.PointToClient(new Point(e.X, e.Y)));
            e.Effect = target != null && IsTreeDrag(e.Data) ? DragDropEffects.Copy : DragDropEffects.None;
        }

        /// <summary>
        /// What a drop on the tree assigns: products and ingredients to a production place;
        /// production places, tills, graphic menus, halls and menus to a device; production places
        /// and graphic menus to a hall (each once). A group attribute dropped on another of its
        /// category goes before it.
        /// </summary>
        private void ProductsTree_DragDrop(object sender, DragEventArgs e)
        {
            TreeNode target = ProductsTree.GetNodeAt(ProductsTree.PointToClient(new Point(e.X, e.Y)));
            if (target == null)
            {
                return;
            }
            Product product = e.Data.GetData(typeof(Product)) as Product;
            Category category = e.Data.GetData(typeof(Category)) as Category;
            TreeNode node = DraggedNode(e.Data);

            ProductionPlaceNode productionPlaceNode = target as ProductionPlaceNode;
            if (productionPlaceNode != null)
            {
                if (product != null)
                    AddToProductionPlace(productionPlaceNode, product, null);
                if (node is IngredientTreeNode)
                    AddToProductionPlace(productionPlaceNode, null, (node as IngredientTreeNode).Ingredient);
                return;
            }

            MeridiantDevice device = target as MeridiantDevice;
            if (device != null)
            {
                string deviceID = device.MeridianDevice.DeviceID;
                if (node is ProductionPlaceNode && !(node as ProductionPlaceNode).ProductionPlace.Devices.Contains(deviceID))
                {
                    (node as ProductionPlaceNode).ProductionPlace.AddDevice(deviceID);
                    TreeNode productionPlaces = device.Nodes.OfType<ProductionPlaces>().FirstOrDefault();
                    if (productionPlaces == null)
                    {
                        productionPlaces = new ProductionPlaces();
                        device.Nodes.Add(productionPlaces);
                    }
                    TreeNode productionPlace = new TreeNode(node.Text);
                    productionPlace.ImageIndex = node.ImageIndex;
                    productionPlace.SelectedImageIndex = node.SelectedImageIndex;
                    productionPlace.Tag = node;
                    productionPlaces.Nodes.Add(productionPlace);
                }
                if (node is PosTreeNode && !(";" + (node as PosTreeNode).Pos.AssignedDevices).Contains(";" + deviceID + ";"))
                {
                    (node as PosTreeNode).AddDevice(deviceID);
                    PosDevicesTreeNode posDevices = new PosDevicesTreeNode();
                    device.Nodes.Add(posDevices);
                    TreeNode pos = new TreeNode(node.Text);
                    pos.Tag = node;
                    posDevices.Nodes.Add(pos);
                }
                if (node is GraphicMenuTreeNode)
                {
                    GraphicMenuEx graphicMenu = (node as GraphicMenuTreeNode).GraphicMenuEx;
                    Guid menuID = new Guid(graphicMenu.GraphicMenuDoc.DocumentElement.GetAttribute("MenuID"));
                    MeridianMenus.AssignMeridianDeviceGraphicMenu(deviceID, "", graphicMenu.Name, menuID);
                    device.Nodes.Add(new GraphicMenuTreeNode(graphicMenu));
                }
                if (node is RoomTreeNode)
                {
                    RestaurantRoomEx room = (node as RoomTreeNode).RestaurantRoom;
                    Guid roomID = new Guid(room.MeridianRoomDoc.Root.Attribute("RoomID").Value);
                    MeridianMenus.AssignMeridianDeviceRoom(deviceID, "", room.Name, roomID);
                    device.Nodes.Add(new RoomTreeNode(room, ProductsTree));
                }
                // A whole menu (its root category) is assigned as a text menu, shown as the
                // device's menus are shown by ProductsUI_Load.
                if (category != null && category.ParentCategory == null && category.PriceListEx != null)
                {
                    MeridianMenus.AssignMeridianDeviceTextMenu(deviceID, "", category.Name, category.PriceListEx.UID);
                    TreeNode menu = new TreeNode(category.Name);
                    menu.Tag = category;
                    menu.ImageIndex = (int)TreeViewImageTypes.Menus;
                    menu.SelectedImageIndex = (int)TreeViewImageTypes.Menus;
                    device.Nodes.Add(menu);
                }
                return;
            }

            RoomTreeNode roomNode = target as RoomTreeNode;
            if (roomNode != null)
            {
                string roomID = roomNode.RestaurantRoom.MeridianRoomDoc.Root.Attribute("RoomID").Value;
                if (node is ProductionPlaceNode && !(node as ProductionPlaceNode).ProductionPlace.Rooms.Contains(roomID))
                {
                    (node as ProductionPlaceNode).ProductionPlace.AddRoom(roomID);
                    TreeNode productionPlace = new TreeNode(node.Text);
                    productionPlace.Tag = node;
                    roomNode.Nodes.Add(productionPlace);
                }
                if (node is GraphicMenuTreeNode && !roomNode.Nodes.Cast<TreeNode>().Any(x => x.Tag == node))
                {
                    roomNode.AddGraphicMenu((node as GraphicMenuTreeNode).GraphicMenuEx);
                    TreeNode graphicMenu = new TreeNode(node.Text);
                    graphicMenu.ImageIndex = (int)TreeViewImageTypes.GraphicsMenu;
                    graphicMenu.SelectedImageIndex = (int)TreeViewImageTypes.GraphicsMenu;
                    graphicMenu.Tag = node;
                    roomNode.Nodes.Add(graphicMenu);
                }
                return;
            }

            GroupAttributeTreeNode attributeNode = node as GroupAttributeTreeNode;
            GroupAttributeTreeNode beforeNode = target as GroupAttributeTreeNode;
            if (attributeNode != null && beforeNode != null && attributeNode != beforeNode && attributeNode.Parent == beforeNode.Parent)
            {
                CategoryTreeNode catnode = beforeNode.Parent as CategoryTreeNode;
                catnode.Category.MoveBeforeGroupAttribute(attributeNode.GroupAttribute, beforeNode.GroupAttribute);
                attributeNode.Remove();
                catnode.Nodes.Insert(beforeNode.Index, attributeNode);
                SaveEditedPriceList(catnode.Category.CategoryElement.OwnerDocument);
            }
        }

        /// <summary>
        /// Adds a product or an ingredient to a production place, stores the place and shows the
        /// new entry; one already there is left as it is.
        /// </summary>
        private void AddToProductionPlace(ProductionPlaceNode productionPlaceNode, Product product, Ingredient ingredient)
        {
            ProductionPlaceEx productionPlace = productionPlaceNode.ProductionPlace;
            if (product != null && productionPlace.AddProduct(product))
            {
                productionPlace.Save();
                productionPlaceNode.Nodes.Add(new ProductionPlaceProductNode(product.PRODUID, product.Name));
            }
            if (ingredient != null && productionPlace.AddProduct(ingredient))
            {
                productionPlace.Save();
                productionPlaceNode.Nodes.Add(new ProductionPlaceProductNode(ingredient.PRODUID, "*" + ingredient.Name));
            }
        }
        #endregion

        #region Detail panels
        /// <summary>
        /// The detail fields are stored as they are left, as ProductPrice and MenuName are.
        /// </summary>
        private void ProductNote_Leave(object sender, EventArgs e)
        {
            Save();
        }

        private void GroupBox_Leave(object sender, EventArgs e)
        {
            Save();
        }

        private void IngrSelection_Leave(object sender, EventArgs e)
        {
            Save();
        }

        private void IngrSelection_Click(object sender, EventArgs e)
        {
            Save();
        }

        /// <summary>
        /// Chooses one of the host's VAT categories for the product; Save stores it.
        /// </summary>
        private void SelectVATBtn_Click(object sender, EventArgs e)
        {
            PriceSelectionList psl = new PriceSelectionList();
            psl.ListBox.DisplayMember = "VatPerc";
            PRESISTENTCOMLib.IPsetItemCol vatCategories = (new ORDERSERVERLib.VatCategoryFactory() as PRESISTENTCOMLib.IPersistentSet).GetPsetItemCol();
            for (int i = 1; i <= vatCategories.Count(); i++)
            {
                psl.ListBox.Items.Add(vatCategories.Item(i));
            }
            if (psl.ListBox.Items.Count > 0 && psl.ShowDialog() == DialogResult.OK)
            {
                SelvatCategory = psl.ListBox.SelectedItem as ORDERSERVERLib.VatCategory;
                Vat.Text = SelvatCategory.VatPerc.ToString();
            }
        }

        /// <summary>
        /// Save takes the box into the category while the category panel shows.
        /// </summary>
        private void HideInternet_CheckedChanged(object sender, EventArgs e)
        {
            Save();
        }

        /// <summary>
        /// Save writes the chosen locale into the edited menu.
        /// </summary>
        private void Locale_SelectedIndexChanged(object sender, EventArgs e)
        {
            Save();
        }

        /// <summary>
        /// Save has written the panels into the menu; this stores the menu: the selected price
        /// list, or the edited document to its file.
        /// </summary>
        private void SaveData_Click(object sender, EventArgs e)
        {
            if (PriceList != null)
            {
                PriceList.Save();
            }
            else if (ProductsDoc != null && !string.IsNullOrEmpty(ProductxmlPath))
            {
                ProductsDoc.Save(ProductxmlPath);
            }
            YouMastSave = false;
        }

        /// <summary>
        /// Sends the selected menu to the menu server.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            CategoryTreeNode catnode = PrevSelTreeNode as CategoryTreeNode;
            if (catnode != null && catnode.Category != null && catnode.Category.PriceListEx != null)
            {
                catnode.Category.PriceListEx.TransferTextMenu();
            }
        }

        /// <summary>
        /// Sends the selected graphic menu to the menu server; the button shows off the platform.
        /// </summary>
        private void SendMenuBtn_Click(object sender, EventArgs e)
        {
            GraphicMenuTreeNode graphicMenuNode = ProductsTree.SelectedNode as GraphicMenuTreeNode;
            if (graphicMenuNode != null)
            {
                graphicMenuNode.GraphicMenuEx.TransferGraphicMenu();
            }
        }

        /// <summary>
        /// Brings the selected menu's products into the host, as the Sync menu does.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            SyncMenu_Click(sender, e);
        }

        /// <summary>
        /// The products of the selected category: choosing one selects its node.
        /// </summary>
        private void ProductsListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            CategoryTreeNode catnode = PrevSelTreeNode as CategoryTreeNode;
            if (SaveSuspend || catnode == null || ProductsListView.SelectedItems.Count == 0)
            {
                return;
            }
            Product product = ProductsListView.SelectedItems[0].Tag as Product;
            ProductTreeNode productNode = catnode.Nodes.OfType<ProductTreeNode>().Where(x => x.Product == product).FirstOrDefault();
            if (productNode != null)
            {
                ProductsTree.SelectedNode = productNode;
            }
        }

        /// <summary>
        /// Choosing ingredients in the list shows the first of them in the ingredient panel, whose
        /// edits Save then writes into all of them.
        /// </summary>
        private void IngredientsListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            // While a node's ingredients are listed, ProductsTree_AfterSelNodeChanged fills the
            // panels itself.
            if (SaveSuspend || IngredientsListView.SelectedItems.Count == 0)
            {
                return;
            }
            Ingredient ingredient = IngredientsListView.SelectedItems[0].Tag as Ingredient;
            if (ingredient == null)
            {
                return;
            }
            SaveSuspend = true;
            try
            {
                IngredientName.Text = ingredient.Name;
                IngrPrice.Text = ingredient.Price.ToString();
                IngrSelection.Checked = ingredient.Selected;
                IngrHideInternet.Checked = ingredient.HideFromClient;
                GroupBox.Text = ingredient.GroupNum.ToString();
                ProductPanel.Visible = false;
                IngredientPanel.Visible = true;
            }
            finally
            {
                SaveSuspend = false;
            }
        }

        /// <summary>
        /// Sorts the ingredients by the clicked column; a second click on it reverses the order.
        /// </summary>
        private void IngredientsListView_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            IngredientsSortAscending = IngredientsSortColumn != e.Column || !IngredientsSortAscending;
            IngredientsSortColumn = e.Column;
            IngredientsListView.ListViewItemSorter = new ListViewItemComparer(e.Column, IngredientsSortAscending);
            IngredientsListView.Sort();
        }

        private void DiscountName_TextChanged(object sender, EventArgs e)
        {
            if (_DiscountElement != null)
            {
                _DiscountElement.SetAttribute("Description", DiscountName.Text);
                YouMastSave = true;
            }
        }

        private void OverPriceDiscount_TextChanged(object sender, EventArgs e)
        {
            if (_DiscountElement != null)
            {
                _DiscountElement.SetAttribute("Discount", OverPriceDiscount.Text);
                YouMastSave = true;
            }
        }
        #endregion

        #region File bar
        /// <summary>
        /// Copies the file shown in the bar (the edited menu's file) to a file the user chooses.
        /// </summary>
        private void CopyFile_Click(object sender, EventArgs e)
        {
            if (!File.Exists(FileName.Text))
            {
                return;
            }
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.FileName = Path.GetFileName(FileName.Text);
            dialog.Filter = "XML (*.xml)|*.xml";
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                File.Copy(FileName.Text, dialog.FileName, true);
            }
        }

        /// <summary>
        /// Opens the folder of the file shown in the bar.
        /// </summary>
        private void OpenFolder_Click(object sender, EventArgs e)
        {
            if (File.Exists(FileName.Text))
            {
                Process.Start(Path.GetDirectoryName(FileName.Text));
            }
        }

        private void ChangeFolder_Click(object sender, EventArgs e)
        {
        }
        #endregion

        #region Designer-connected, nothing to do
        private void tableLayoutPanel1_Paint(object sender, PaintEventArgs e)
        {
        }

        private void tabPage5_Click(object sender, EventArgs e)
        {
        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {
        }

        private void selectedOffer_Load(object sender, EventArgs e)
        {
        }
        #endregion
    }
}
