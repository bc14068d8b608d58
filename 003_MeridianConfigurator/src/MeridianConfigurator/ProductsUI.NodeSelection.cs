/*
 * Fills the editing panels of the products screen from whatever is selected in the products tree,
 * and handles the commands that add categories, products and ingredients or copy the selection.
 * ProductsTree_BeforeSelect saves before the selection moves; ProductsTree_AfterSelNodeChanged
 * then hides every panel, works out the node type and shows only the matching panel, filled from
 * that node's XML-backed model. Along the way it sets the shared fields PriceList, ProductsDoc,
 * ProductxmlPath and PrevSelTreeNode, which the New... handlers then read to know where to add a
 * child and how to persist it. Copy_Click only records the selection in the Copy... fields and
 * CopyItems.
 */
namespace MeridianConfigurator
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;
    using System.Xml;

    partial class ProductsUI
    {
        /// <summary>
        /// Runs after the tree selection changes. It first sets toolbar and lock state, then,
        /// inside a language context chosen from TranslationLanguage, switches tabs, hides every
        /// panel and reveals the one for the selected node type. Several node-type blocks can touch
        /// the same labels and PriceList, and the later blocks overwrite the earlier ones.
        /// SaveSuspend is held true for the whole refill and is reset in the finally block even if
        /// loading throws.
        /// </summary>
        private void ProductsTree_AfterSelNodeChanged(object sender, MWControlSuite.MWPropertyEventArgs e)
        {

            // Inside the commerce platform the VAT field is read-only. Outside it the field stays
            // editable and the VAT selector button is hidden instead.
            if (!OutOfCommercePlatform)
            {
                Vat.ReadOnly = true;
            }
            else
            {
                SelectVATBtn.Visible = false;

            }
            // A graphic menu carries its own LockUI flag, and the graphic editor is locked or
            // unlocked to match it each time such a node is selected.
            if (ProductsTree.SelectedNode is ProductsUI.GraphicMenuTreeNode)
            {
                if ((ProductsTree.SelectedNode as ProductsUI.GraphicMenuTreeNode).GraphicMenuEx.LockUI)
                {
                    LockGraphicUI();
                }
                else
                {
                    UnLockGraphicUI();
                }
            }
            // The text menu lock comes from the category's price list. Categories with no price
            // list leave the lock state as it was.
            if (ProductsTree.SelectedNode is ProductsUI.CategoryTreeNode && (ProductsTree.SelectedNode as ProductsUI.CategoryTreeNode).PriceList != null)
            {
                if (((ProductsTree.SelectedNode as ProductsUI.CategoryTreeNode).PriceList.PriceListEx as PriceListEx).LockUI)
                {
                    LockTextMenuUI();
                }
                else
                {
                    UnLockTextMenuUI();
                }

            }


            // Sending a menu is offered only outside the commerce platform and only for a graphic
            // menu node. Every other case hides and disables the button.
            if (OutOfCommercePlatform && ProductsTree.SelectedNode is ProductsUI.GraphicMenuTreeNode)
            {
                this.SendMenuBtn.Visible = true;
                this.SendMenuBtn.Enabled = true;
            }
            else
            {
                this.SendMenuBtn.Visible = false;
                this.SendMenuBtn.Enabled = false;
            }

            try
            {
                // An empty or blank language box gives a null language for the context. Otherwise
                // the text is used as a key into cinfo, and the entry's Name is taken.
                string land = TranslationLanguage.Text;
                string langstr = null;
                if (!string.IsNullOrWhiteSpace(land))
                {
                    langstr = cinfo[land].Name;
                }
                // Everything that reads translatable model text runs inside this using block, so
                // the language context is disposed when loading ends.
                using (new LanguageContext(langstr))
                {


                    if (ProductsTree.SelectedNode is ProductsUI.GraphicMenuTreeNode)
                    {
                        tabControl1.SelectTab(GraphicMenuPage);
                    }
                    if (ProductsTree.SelectedNode is ProductsUI.OrderBlockTreeNode)
                    {
                        tabControl1.SelectTab(OrderBlockPage);
                    }
                    if (ProductsTree.SelectedNode is ProductsUI.RoomTreeNode)
                    {
                        tabControl1.SelectTab(RoomDesignerPage);
                        RoomDesignerControl.ShowRoom((ProductsTree.SelectedNode as ProductsUI.RoomTreeNode).RestaurantRoom as RestaurantRoomDesigner.IRestaurantRoom);
                    }
                    // The first tab is swapped between ProductPage and IngredientsPage depending
                    // on the node type. Inserting at index 1 and then removing index 0 drops the
                    // old first page, so the new page lands at index 0. For example, with
                    // IngredientsPage first, ProductPage goes to index 1, IngredientsPage is
                    // removed, and ProductPage is now index 0.
                    if (ProductsTree.SelectedNode is ProductsUI.CategoryTreeNode && tabControl1.TabPages[0] != ProductPage)
                    {
                        // The new page is selected only when the removed page was the one showing.
                        // Otherwise the user stays on the tab they had open.
                        if (tabControl1.SelectedIndex == 0)
                        {
                            tabControl1.TabPages.Insert(1, ProductPage);
                            tabControl1.TabPages.RemoveAt(0);
                            tabControl1.SelectTab(ProductPage);
                        }
                        else
                        {
                            tabControl1.TabPages.Insert(1, ProductPage);
                            tabControl1.TabPages.RemoveAt(0);
                        }
                    }
                    // Same swap as for categories, but IngredientsPage becomes the first tab for a
                    // product node.
                    if (ProductsTree.SelectedNode is ProductsUI.ProductTreeNode && tabControl1.TabPages[0] != IngredientsPage)
                    {
                        if (tabControl1.SelectedIndex == 0)
                        {
                            tabControl1.TabPages.Insert(1, this.IngredientsPage);
                            tabControl1.TabPages.RemoveAt(0);
                            tabControl1.SelectTab(IngredientsPage);
                        }
                        else
                        {
                            tabControl1.TabPages.Insert(1, this.IngredientsPage);
                            tabControl1.TabPages.RemoveAt(0);
                        }
                    }
                    // Raised before any field is filled, and cleared only in the finally block
                    // below.
                    this.SaveSuspend = true;

                    // At most one of these casts is non-null. Each later block tests its own
                    // variable, so a node of any other type only gets the hidden panels and
                    // disabled controls set below.
                    ProductsUI.ProductTreeNode productnode = ProductsTree.SelectedNode as ProductsUI.ProductTreeNode;
                    ProductsUI.CategoryTreeNode categorynode = ProductsTree.SelectedNode as ProductsUI.CategoryTreeNode;
                    ProductsUI.IngredientTreeNode ingredientnode = ProductsTree.SelectedNode as ProductsUI.IngredientTreeNode;
                    ProductsUI.CompanyTreeNode companynode = ProductsTree.SelectedNode as ProductsUI.CompanyTreeNode;
                    ProductsUI.GroupAttributeTreeNode groupatribute = ProductsTree.SelectedNode as ProductsUI.GroupAttributeTreeNode;
                    ProductsUI.GraphicMenuTreeNode graphicmenu = ProductsTree.SelectedNode as ProductsUI.GraphicMenuTreeNode;

                    // Every panel and the type-specific controls start hidden or disabled. The
                    // node blocks below re-show only what applies, so nothing from the previously
                    // selected node stays visible.
                    ProductPanel.Visible = false;
                    AttributePanel.Visible = false;
                    CompanyPanel.Visible = false;
                    CategoryPanel.Visible = false;
                    IngredientPanel.Visible = false;
                    MenuPanel.Visible = false;
                    
                    this.GroupAddtributeSelector.Enabled = false;
                    this.OfferIngrCount.Visible = false;
                    this.IngrOfferPrice.Visible = false;
                    this.label9.Visible = false;
                    this.label10.Visible = false;
                    this.CategoryDiscount.Visible = false;
                    this.CategoryDiscountLabel.Visible = false;
                    // With a multi-selection SelectedNode can be null. In that case the first
                    // entry in SelNodes becomes PrevSelTreeNode, so the New... handlers still have
                    // a node to work from.
                    if (ProductsTree.SelectedNode == null && ProductsTree.SelNodes.Count > 0)
                    {
                        foreach (MWControlSuite.MWTreeNodeWrapper nw in ProductsTree.SelNodes.Values)
                        {
                            PrevSelTreeNode = nw.Node;
                            break;
                        }

                    }
                    else
                    {
                        PrevSelTreeNode = ProductsTree.SelectedNode;
                    }
                    // Group attribute nodes only show a name. The price list is resolved from the
                    // document that owns the attribute element.
                    if (groupatribute != null)
                    {
                        AttributeName.Text = groupatribute.Text;
                        label1.Text = Properties.Resources.GroupAttribute;
                        label2.Visible = false;
                        label3.Visible = false;
                        NoteText.Visible = false;
                        ProductNote.Visible = false;

                        AttributePanel.Visible = true;
                        PriceList = GetPriceList(groupatribute.GroupAttribute.GroupAttributeElement.OwnerDocument);
                    }
                    if (companynode != null)
                    {
                        CompanyName.Text = companynode.Text;
                        label1.Text = Properties.Resources.Company;
                        label2.Visible = false;
                        label3.Visible = false;
                        NoteText.Visible = false;
                        ProductNote.Visible = false;
                        CompanyPanel.Visible = true;
                    }
                    // The list shows every ingredient in the multi-selection, not just the focused
                    // one. Each row is Name, Price, "V" when Selected, and the group number, which
                    // is left blank when it is 0. Rows are marked selected so they match the tree
                    // selection.
                    if (ingredientnode != null)
                    {

                        this.IngredientsListView.Items.Clear();
                        foreach (MWControlSuite.MWTreeNodeWrapper mwnode in ProductsTree.SelNodes.Values)
                        {

                            if (mwnode.Node is ProductsUI.IngredientTreeNode)
                            {
                                Ingredient ingr = (mwnode.Node as ProductsUI.IngredientTreeNode).Ingredient;

                                ListViewItem item = new ListViewItem(ingr.Name);
                                item.SubItems.Add(ingr.Price.ToString());
                                if (ingr.Selected)
                                {
                                    item.SubItems.Add("V");
                                }
                                else
                                {
                                    item.SubItems.Add("");
                                }
                                if (ingr.GroupNum == 0)
                                {
                                    item.SubItems.Add("");
                                }
                                else
                                {
                                    item.SubItems.Add(ingr.GroupNum.ToString());
                                }
                                item.Tag = ingr;
                                this.IngredientsListView.Items.Add(item);
                                item.Selected = true;
                            }
                        }
                        ProductsDoc = ingredientnode.Ingredient.IngredientElement.OwnerDocument;
                        this.OffersList.PriceLsistDocument = ProductsDoc;
                        ProductxmlPath = ProductsDoc.BaseURI.Replace("file:///", "");
                        label2.Visible = true;
                        // label3 is hidden here and then shown again a few lines below, so it ends
                        // up visible.
                        label3.Visible = false;
                        IngrSelection.Visible = true;
                        HideInternet.Visible = true;
                        GroupText.Visible = true;
                        GroupBox.Visible = true;
                        label3.Visible = true;

                        label1.Text = Properties.Resources.Ingredient;
                        label2.Text = Properties.Resources.Charge;
                        label3.Text = Properties.Resources.Recipe;
                        IngrSelection.Text = Properties.Resources.Recipe;
                        NoteText.Visible = false;
                        ProductNote.Visible = false;
                        IngredientPanel.Visible = true;
                        IngredientName.Text = ingredientnode.Ingredient.Name;
                        IngrPrice.Text = ingredientnode.Ingredient.Price.ToString();
                        IngrSelection.Checked = ingredientnode.Ingredient.Selected;
                        // The checkbox simply mirrors HideFromClient.
                        if (ingredientnode.Ingredient.HideFromClient)
                        {
                            IngrHideInternet.Checked = true;
                        }
                        else
                        {
                            IngrHideInternet.Checked = false;

                        }
                        GroupBox.Text = ingredientnode.Ingredient.GroupNum.ToString();
                        PriceList = GetPriceList(ingredientnode.Ingredient.IngredientElement.OwnerDocument);
                    }
                    // For products the list holds the ingredients of every selected product node,
                    // added in order. Unlike the ingredient case, the rows are not marked
                    // selected.
                    if (productnode != null)
                    {
                        PriceList = GetPriceList(productnode.Product.ProductElement.OwnerDocument);
                        IngredientsListView.Items.Clear();
                        foreach (MWControlSuite.MWTreeNodeWrapper mwnode in ProductsTree.SelNodes.Values)
                        {

                            if (mwnode.Node is ProductsUI.ProductTreeNode)
                            {
                                foreach (Ingredient ingr in (mwnode.Node as ProductsUI.ProductTreeNode).Product.Ingredients)
                                {
                                    ListViewItem item = new ListViewItem(ingr.Name);
                                    item.SubItems.Add(ingr.Price.ToString());
                                    if (ingr.Selected)
                                    {
                                        item.SubItems.Add("V");
                                    }
                                    else
                                    {
                                        item.SubItems.Add("");
                                    }
                                    if (ingr.GroupNum == 0)
                                    {
                                        item.SubItems.Add("");
                                    }
                                    else
                                    {
                                        item.SubItems.Add(ingr.GroupNum.ToString());
                                    }
                                    item.Tag = ingr;
                                    this.IngredientsListView.Items.Add(item);
                                }
                            }
                        }
                        ProductsDoc = productnode.Product.ProductElement.OwnerDocument;
                        this.OffersList.PriceLsistDocument = ProductsDoc;
                        ProductxmlPath = ProductsDoc.BaseURI.Replace("file:///", "");
                        // This picks the first entry, so OfferIngrCount must already hold at least
                        // one item.
                        OfferIngrCount.SelectedIndex = 0;
                        OfferIngrCount.Visible = true;
                        IngrOfferPrice.Visible = true;
                        label9.Visible = true;
                        label10.Visible = true;
                        IngrSelection.Visible = false;
                        GroupBox.Visible = false;
                        GroupText.Visible = false;
                        label2.Visible = true;
                        label3.Visible = true;
                        label1.Text = Properties.Resources.Product;
                        label2.Text = Properties.Resources.Price;
                        label3.Text = Properties.Resources.Vat;
                        label10.Text = Properties.Resources.OfferPrice;
                        IngrSelection.Text = Properties.Resources.Vat;
                        NoteText.Visible = true;
                        ProductNote.Visible = true;
                        ProductPanel.Visible = true;
                        ProductName.Text = productnode.Product.GroupName;
                        ProductPrice.Text = productnode.Product.Price.ToString();
                        BlockDiscount.Checked = productnode.Product.BlockDiscount;
                        Vat.Text = productnode.Product.Vat.ToString();
                        ProductNote.Text = productnode.Product.Note;
                        // The attribute list comes from the product's own category or, if that is
                        // empty, the nearest ancestor category that has attributes. Index 0 is
                        // always the "None" entry, so a product whose GrouAttribute matches no
                        // attribute shows "None".
                        List<GroupAttribute> getgroupAttribute = GetGrooupAttribute(productnode.Product.Category);
                        if(getgroupAttribute.Count > 0)
                        {
                            GroupAddtributeSelector.Enabled = true;
                            GroupAddtributeSelector.Items.Clear();
                            GroupAddtributeSelector.Items.Add("None");
                            int indexsel = 0;
                            foreach (GroupAttribute att in getgroupAttribute)
                            {

                                if (att.Name == productnode.Product.GrouAttribute)
                                {
                                    // Items.Add returns the index of the new item, so indexsel
                                    // ends up at the matching attribute. If several attributes
                                    // share the name, the last match wins.
                                    indexsel = GroupAddtributeSelector.Items.Add(att);
                                }
                                else
                                {
                                    GroupAddtributeSelector.Items.Add(att);
                                }
                            }
                            // The flag is raised only for this programmatic assignment and lowered
                            // right after it.
                            SuspendAttributGroupSelectedIndexChange = true;
                            GroupAddtributeSelector.SelectedIndex = indexsel;
                            SuspendAttributGroupSelectedIndexChange = false;
                        }
                    }
                    // These two buttons are re-enabled further down only for a root category.
                    button1.Enabled = false;
                    button2.Enabled = false;
                    // A graphic menu node fills MenuPanel and loads the menu into the graphic
                    // editor.
                    if (graphicmenu != null)
                    {
                        this.MenuPanel.Visible = true;
                        this.MenuName.Text = graphicmenu.Text;
                        LoadGraphicMenu(graphicmenu.GraphicMenuEx);

                    }
                    if (categorynode != null)
                    {
                        // A category whose parent is a product is an ingredient category. Its
                        // price list is found through the parent product's category document, when
                        // that category has an element.
                        if (categorynode.Parent is ProductsUI.ProductTreeNode && (categorynode.Parent as ProductsUI.ProductTreeNode).Product.Category.CategoryElement != null)
                        {
                            PriceList = GetPriceList((categorynode.Parent as ProductsUI.ProductTreeNode).Product.Category.CategoryElement.OwnerDocument);
                        }
                        if (categorynode.IngredientCategory != null)
                        {

                            CategoryPanel.Visible = true;
                            CategoryName.Text = categorynode.IngredientCategory.Name;

                        }

                    }
                    // A regular category uses the document of its element, or its XMLDocument when
                    // it has no element.
                    if (categorynode != null && categorynode.Category != null)
                    {
                        if (categorynode.Category.CategoryElement != null)
                        {
                            PriceList = GetPriceList(categorynode.Category.CategoryElement.OwnerDocument);
                        }
                        else
                            PriceList = GetPriceList(categorynode.Category.XMLDocument);
                        // When the category is the price list's own MenuCategory, it is treated as
                        // the menu itself and shown in MenuPanel rather than CategoryPanel.
                        if (PriceList != null && PriceList.MenuCategory == categorynode.Category)
                        {
                            MenuName.Text = PriceList.Name;
                            MenuPanel.Visible = true;
                        }
                        else
                        {
                            CategoryPanel.Visible = true;

                        }
                        // Only the category's direct Products are listed here, each item tagged
                        // with its Product.
                        ProductsListView.Items.Clear();
                        foreach (Product prod in categorynode.Category.Products)
                        {
                            ListViewItem vitem = new ListViewItem(prod.Name);
                            vitem.Tag = prod;
                            this.ProductsListView.Items.Add(vitem);
                        }
                        this.DiscountElement = null;
                        this.multipleDiscount.Category = categorynode.Category;
                        // The current selection is taken from the first product returned by
                        // GetAllProducst. The Count > 0 test before it keeps that [0] from going
                        // out of range. Unlike products, categories use only the direct parent's
                        // attributes, with no search further up.
                        if (categorynode.Category != null && categorynode.Category.ParentCategory != null && categorynode.Category.ParentCategory.GroupAttributes.Count > 0
                            && categorynode.Category.ParentCategory.GroupAttributes.Count > 0 && categorynode.Category.GetAllProducst().Count > 0)
                        {
                            GroupAddtributeSelector.Enabled = true;
                            GroupAddtributeSelector.Items.Clear();
                            GroupAddtributeSelector.Items.Add("None");
                            int indexsel = 0;
                            foreach (GroupAttribute att in categorynode.Category.ParentCategory.GroupAttributes)
                            {
                                
                                if (att.Name == categorynode.Category.GetAllProducst()[0].GrouAttribute)
                                {
                                    indexsel = GroupAddtributeSelector.Items.Add(att);
                                }
                                else
                                {
                                    GroupAddtributeSelector.Items.Add(att);
                                }
                            }
                            SuspendAttributGroupSelectedIndexChange = true;
                            GroupAddtributeSelector.SelectedIndex = indexsel;
                            SuspendAttributGroupSelectedIndexChange = false;
                        }
                        IngrSelection.Visible = false;
                        GroupText.Visible = false;
                        GroupBox.Visible = false;
                        CategoryDiscount.Visible = true;
                        CategoryDiscountLabel.Visible = true;
                        NoteText.Visible = false;
                        ProductNote.Visible = false;
                        if (categorynode.IngredientCategory != null)
                        {
                            CategoryName.Text = categorynode.IngredientCategory.Name;


                        }
                        if (categorynode.Category != null)
                        {
                            if (categorynode.Category.HideOnIndernet)
                            {
                                HideInternet.Checked = true;
                            }
                            else
                            {
                                HideInternet.Checked = false;

                            }
                            ProductsDoc = categorynode.Category.CategoryElement != null ? categorynode.Category.CategoryElement.OwnerDocument : categorynode.Category.XMLDocument;
                            // A missing or unparsable attribute leaves the value at 0. Parsing
                            // uses the current culture.
                            double discount = 0;
                            double.TryParse(ProductsDoc.DocumentElement.GetAttribute("Discount"), out discount);

                            double overprice = 0;
                            double.TryParse(ProductsDoc.DocumentElement.GetAttribute("OverPrice"), out overprice);

                            double overpricediscount = 0;
                            double.TryParse(ProductsDoc.DocumentElement.GetAttribute("OverPriceDiscount"), out overpricediscount);
                            // The root-level Discount, OverPrice and OverPriceDiscount attributes
                            // are moved into a new Discounts/Discount element, and only when no
                            // Discounts element exists yet. After the move the three root
                            // attributes are set to empty strings, so they read as 0 on later
                            // selections. This edits ProductsDoc in memory just by selecting the
                            // node.
                            if (discount != 0 || overpricediscount != 0)
                            {
                                XmlElement discountrange = ProductsDoc.DocumentElement.SelectSingleNode("Discounts") as XmlElement;
                                if (discountrange == null)
                                {
                                    discountrange = ProductsDoc.DocumentElement.AppendChild(ProductsDoc.CreateElement("Discounts")) as XmlElement;
                                    XmlElement discnode = discountrange.AppendChild(discountrange.OwnerDocument.CreateElement("Discount")) as XmlElement;

                                    discnode.SetAttribute("Description", "Price list discount");
                                    discnode.SetAttribute("UID", Guid.NewGuid().ToString());
                                    // Both values write the same Discount attribute, and discount
                                    // is written last. For example, with discount 5 and
                                    // overpricediscount 10 the element ends with Discount="5".
                                    if (overpricediscount != 0)
                                    {
                                        discnode.SetAttribute("Discount", overpricediscount.ToString());
                                    }
                                    if (discount != 0)
                                    {
                                        discnode.SetAttribute("Discount", discount.ToString());
                                    }
                                    if (overprice != 0)
                                    {
                                        discnode.SetAttribute("OverPrice", overprice.ToString());
                                    }
                                    ProductsDoc.DocumentElement.SetAttribute("OverPriceDiscount", "");
                                    ProductsDoc.DocumentElement.SetAttribute("Discount", "");
                                    ProductsDoc.DocumentElement.SetAttribute("OverPrice", "");
                                }

                            }
                            // The discount editor and the offers list are pointed at the same
                            // category and document. FileName shows the document path with forward
                            // slashes turned into backslashes.
                            multipleDiscount.Category = categorynode.Category;
                            this.OffersList.PriceLsistDocument = ProductsDoc;
                            ProductxmlPath = ProductsDoc.BaseURI.Replace("file:///", "");
                            FileName.Text = ProductxmlPath.Replace("/", "\\");
                            // A category with no parent is a top-level price list category, and
                            // only then are button1 and button2 enabled.
                            if (categorynode.Category.ParentCategory == null)
                            {
                                button1.Enabled = true;
                                button2.Enabled = true;
                            }
                            label2.Visible = true;
                            label3.Visible = true;
                            label1.Text = Properties.Resources.Category;
                            label2.Text = Properties.Resources.Position;
                            label3.Text = Properties.Resources.Printer;

                        }
                        // Ingredient categories take their document from their element. For them
                        // the Position and Printer labels are hidden.
                        if (categorynode.IngredientCategory != null)
                        {
                            ProductsDoc = categorynode.IngredientCategory.CategoryElement.OwnerDocument;
                            this.OffersList.PriceLsistDocument = ProductsDoc;
                            ProductxmlPath = ProductsDoc.BaseURI.Replace("file:///", "");
                            FileName.Text = ProductxmlPath.Replace("/", "\\");
                            label1.Text = Properties.Resources.Category;
                            label2.Visible = false;
                            label3.Visible = false;
                        }

                        // If a node had both kinds of category, the ingredient category's name
                        // would be the one shown, because it is assigned last.
                        if (categorynode.Category != null)
                        {
                            CategoryName.Text = categorynode.Category.Name;

                        }
                        if (categorynode.IngredientCategory != null)
                        {
                            CategoryName.Text = categorynode.IngredientCategory.Name;

                        }
                        // A category directly under a company is a price list, so its caption
                        // changes and the product-only fields are hidden.
                        if (categorynode.Parent is ProductsUI.CompanyTreeNode)
                        {
                            label1.Text = Properties.Resources.Pricelist;
                            label2.Visible = false;
                            label3.Visible = false;
                            NoteText.Visible = false;
                            ProductNote.Visible = false;

                        }
                        // Print order, printer and discount text come straight from the category
                        // model.
                        if (categorynode.Category != null)
                        {
                            PrintOrder.Text = categorynode.Category.PrintOrder.ToString();
                            PrinterName.Text = categorynode.Category.Printer;
                            CategoryDiscount.Text = categorynode.Category.Discount;
                        }
                    }
                }
            }
            finally
            {
                this.SaveSuspend = false;
            }
        }
        /// <summary>
        /// Searches upward through the category's ancestors and returns the first non-empty
        /// GroupAttributes list. If no category up to the root has any attributes, the root's empty
        /// list is returned. For example, an empty subcategory under a parent with two attributes
        /// gets the parent's list of two. The list is returned by reference, not copied.
        /// </summary>
        private List<GroupAttribute> GetGrooupAttribute(Category category)
        {
            if (category.GroupAttributes.Count > 0)
            {
                return category.GroupAttributes;
            }
            if (category.ParentCategory == null)
            {
                return category.GroupAttributes;
            }
            return GetGrooupAttribute(category.ParentCategory);

        }
        private void textBox1_Leave(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Saves before the selection moves, while the panels still hold the values of the node
        /// being left.
        /// </summary>
        private void ProductsTree_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            Save();
        }

        /// <summary>
        /// Adds to the node recorded in PrevSelTreeNode. A category node gets a new subcategory
        /// appended, and a product node gets a new ingredient category inserted as its first child.
        /// </summary>
        private void NewCategory_Click(object sender, EventArgs e)
        {
            CategoryTreeNode catnode = PrevSelTreeNode as CategoryTreeNode;
            ProductTreeNode prodnode = PrevSelTreeNode as ProductTreeNode;

            if (catnode != null && catnode.Category != null)
            {
                Category cat = catnode.Category.NewSubCategory();
                // CheckOffers runs before anything is persisted.
                this.CheckOffers();
                if (PriceList != null)
                {
                    // Assigns the name back to itself, so the Name setter runs without changing
                    // the value. A price list backed by an RESTAURANTLib.RPriceList is then
                    // updated through it.
                    PriceList.Name = PriceList.Name;
                    if (PriceList.RPriceList is RESTAURANTLib.RPriceList)
                    {
                        (PriceList.RPriceList as RESTAURANTLib.RPriceList).Update();
                    }
                }
                else
                {
                    // With no price list, the category's XML document is written straight to the
                    // path taken from its BaseURI.
                    catnode.Category.CategoryElement.OwnerDocument.Save(catnode.Category.CategoryElement.OwnerDocument.BaseURI.Replace("file:///", ""));
                }

                // Selecting the new node triggers the save and reload handlers, so the category
                // panel opens on the empty category ready for its name.
                CategoryTreeNode newcat = new CategoryTreeNode(cat, this);
                catnode.Nodes.Add(newcat);
                ProductsTree.SelectedNode = newcat;
                CategoryName.Focus();

            }
            // The ingredient category branch adds the node but does not run CheckOffers or save
            // anything.
            if (prodnode != null)
            {
                IngredientCategory cat = prodnode.Product.NewIngredientCategory();
                CategoryTreeNode newcat = new CategoryTreeNode(cat);
                prodnode.Nodes.Insert(0, newcat);
                ProductsTree.SelectedNode = newcat;
                IngredientName.Focus();
            }

        }

        /// <summary>
        /// Only works when PrevSelTreeNode is a category with a Category. The new product is
        /// appended, selected, then persisted either through the price list or by saving the
        /// category's document to its file path.
        /// </summary>
        private void NewProduct_Click(object sender, EventArgs e)
        {
            CategoryTreeNode catnode = PrevSelTreeNode as CategoryTreeNode;
            if (catnode != null && catnode.Category != null)
            {
                Product prod = catnode.Category.NewProduct();
                ProductTreeNode newprod = new ProductTreeNode(prod, this);
                catnode.Nodes.Add(newprod);
                ProductsTree.SelectedNode = newprod;
                this.CheckOffers();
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
                    catnode.Category.CategoryElement.OwnerDocument.Save(catnode.Category.CategoryElement.OwnerDocument.BaseURI.Replace("file:///", ""));

                }
                // Focus moves to the name field first, and then the new node is selected again
                // through its own TreeView.
                ProductName.Focus();
                newprod.TreeView.SelectedNode = newprod;
            }
        }

        /// <summary>
        /// Adds an ingredient under the remembered product or ingredient category node. Both
        /// branches follow the same order: create, add the node, select it, run CheckOffers,
        /// persist, focus the name.
        /// </summary>
        private void NewIngredient_Click(object sender, EventArgs e)
        {
            ProductTreeNode prodnode = PrevSelTreeNode as ProductTreeNode;
            CategoryTreeNode catnode = PrevSelTreeNode as CategoryTreeNode;

            if (prodnode != null)
            {
                // The product's RMaterialProduct is cleared before the ingredient is created.
                prodnode.Product.RMaterialProduct = null;
                Ingredient ingr = prodnode.Product.NewIngredient();
                IngredientTreeNode newingr = new IngredientTreeNode(ingr, this);
                prodnode.Nodes.Add(newingr);
                ProductsTree.SelectedNode = newingr;
                this.CheckOffers();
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
                    // With no price list, the product's own owner document is saved to the path
                    // taken from its BaseURI.
                    prodnode.Product.ProductElement.OwnerDocument.Save(prodnode.Product.ProductElement.OwnerDocument.BaseURI.Replace("file:///", ""));
                }
                IngredientName.Focus();
                newingr.TreeView.SelectedNode = newingr;
            }
            if (catnode != null && catnode.IngredientCategory != null)
            {
                Ingredient ingr = catnode.IngredientCategory.NewIngredient();
                IngredientTreeNode newingr = new IngredientTreeNode(ingr, this);
                catnode.Nodes.Add(newingr);
                ProductsTree.SelectedNode = newingr;
                this.CheckOffers();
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
                    catnode.IngredientCategory.CategoryElement.OwnerDocument.Save(catnode.IngredientCategory.CategoryElement.OwnerDocument.BaseURI.Replace("file:///", ""));
                }
                IngredientName.Focus();
                newingr.TreeView.SelectedNode = newingr;
            }

        }

        private void Delete_Click(object sender, EventArgs e)
        {
        }

        private void IngrSelection_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Rebuilds the copy state from scratch: every Copy... field and CopyItems are cleared
        /// first.
        /// </summary>
        private void Copy_Click(object sender, EventArgs e)
        {
            CopyIngredient = null;
            CopyCategory = null;
            CopyProduct = null;
            CopyIngredientCategory = null;
            CopyGraphicMenu = null;
            CopyItems.Clear();
            // When every selected node is a product, CopyItems holds exactly those products and
            // the method returns. With an empty selection both counts are 0, so this branch also
            // returns and CopyItems stays empty.
            if (ProductsTree.SelNodes.Count == ProductsTree.SelNodes.Values.OfType<MWControlSuite.MWTreeNodeWrapper>().Select(x => x.Node).OfType<ProductTreeNode>().ToList().Count)
            {
                CopyItems.AddRange(ProductsTree.SelNodes.Values.OfType<MWControlSuite.MWTreeNodeWrapper>().Select(x => x.Node).OfType<ProductTreeNode>().Select(x => x.Product).ToList());
                return;
            }
            // The same all-of-one-kind shortcut, for a selection made only of ingredients.
            if (ProductsTree.SelNodes.Count == ProductsTree.SelNodes.Values.OfType<MWControlSuite.MWTreeNodeWrapper>().Select(x => x.Node).OfType<IngredientTreeNode>().ToList().Count)
            {
                CopyItems.AddRange(ProductsTree.SelNodes.Values.OfType<MWControlSuite.MWTreeNodeWrapper>().Select(x => x.Node).OfType<IngredientTreeNode>().Select(x => x.Ingredient).ToList());
                return;
            }

            // A single selected graphic menu is kept in CopyGraphicMenu. The loop below adds
            // nothing to CopyItems for it.
            if (ProductsTree.SelNodes.Values.Count == 1 
                && ProductsTree.SelNodes.Values.OfType<MWControlSuite.MWTreeNodeWrapper>().FirstOrDefault().Node is GraphicMenuTreeNode)
            {
                this.CopyGraphicMenu  = (ProductsTree.SelNodes.Values.OfType<MWControlSuite.MWTreeNodeWrapper>().FirstOrDefault().Node as GraphicMenuTreeNode).GraphicMenuEx;
            }

            // The Copy... fields are not reset between iterations, so each pass adds every field
            // set so far. For example, selecting a category and then an ingredient adds the
            // category on the first pass, then the ingredient and the category again on the
            // second.
            foreach (MWControlSuite.MWTreeNodeWrapper nw in ProductsTree.SelNodes.Values)
            {
                ProductTreeNode prodnode = nw.Node as ProductTreeNode;
                CategoryTreeNode catnode = nw.Node as CategoryTreeNode;
                IngredientTreeNode ingredientnode = nw.Node as IngredientTreeNode;
                if (prodnode != null)
                {
                    this.CopyProduct = prodnode.Product;
                }

                if (catnode != null)
                {
                    // A category node sets both fields. Whichever of Category or
                    // IngredientCategory is null is simply not added.
                    this.CopyCategory = catnode.Category;
                    this.CopyIngredientCategory = catnode.IngredientCategory;
                }
                if (ingredientnode != null)
                {
                    this.CopyIngredient = ingredientnode.Ingredient;
                }
                if (CopyIngredient != null)
                {
                    CopyItems.Add(CopyIngredient);
                }
                if (CopyCategory != null)
                {
                    CopyItems.Add(CopyCategory);
                }
                if (CopyIngredientCategory != null)
                {
                    CopyItems.Add(CopyIngredientCategory);
                }
                if (CopyProduct != null)
                {
                    CopyItems.Add(CopyProduct);
                }

            }
        }
    }
}
