/*
 * Builds the products tree's right-click menu and holds the handlers for sync, web menu update and
 * product more. Menu items are created once, kept in fields with their Click handlers, and on each
 * right click are put into a fresh ContextMenuStrip. Which items go in depends on the selected
 * node's type, the current PriceList's LockUI state and the static OutOfCommercePlatform flag. The
 * handlers work on PrevSelTreeNode or SelectedNode and push changes through the price list's
 * SynchroForm or its Save.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using UIACTIVEXLib;
using PRESISTENTCOMLib;
using RESTAURANTLib;
using System.Drawing;
using MWControlSuite;
using System.Linq;
using System.Data;
using System.Runtime.InteropServices;
using ICSharpCode.SharpZipLib.Zip;
using MeridianConfigurator;
using WooCommerceNET.WooCommerce.v3;

namespace MeridianConfigurator
{
    #region ProductsUI
    public partial class ProductsUI : Form, IDialog, IGuestView, WinFormUserIterface.IMenuCommadImage
    {
        /// <summary>
        /// Searched in WoocommerceUpdateMenu_Click for the entry whose OrgMenuID matches a graphic
        /// menu's MeridianPriceListOID attribute.
        /// </summary>
        private List<PriceListEx> PriceLists;
        public MWTreeView ProductsTree;
        /// <summary>
        /// Static, so it applies to every ProductsUI at once. When true, a company node gets no
        /// Translate, a price-list category gets no Edit, Commit or Abort, and a graphic menu
        /// offers only a separator and Delete.
        /// </summary>
        public static bool OutOfCommercePlatform = false;

        /// <summary>
        /// These items are created on the first right click and then reused by every later menu.
        /// Click handlers are attached only at creation, so reuse never subscribes a handler twice.
        /// </summary>
        private ToolStripMenuItem CutMenu;
        private ToolStripMenuItem CopyMenu;
        private ToolStripMenuItem PasteMenu;
        private ToolStripMenuItem DeleteMenu;
        private ToolStripMenuItem SyncMenu;
        private ToolStripMenuItem ShareMenu;
        private ToolStripMenuItem EditMenu;
        private ToolStripMenuItem CommitChangesMenu;
        private ToolStripMenuItem AbortChangesMenu;
        private ToolStripMenuItem EditProductionPlace;
        private ToolStripMenuItem EditWaiter;
        private ToolStripMenuItem NewWaiter;
        private ToolStripMenuItem WaiterOrders;
        private ToolStripMenuItem EditMeridianDevice;
        private ToolStripMenuItem NewCategoryMenu;
        private ToolStripMenuItem NewProductMenu;
        private ToolStripMenuItem NewAttributeMenu;
        private ToolStripMenuItem NewIngredientMenu;
        private ToolStripMenuItem MoreMenu;
        private ToolStripMenuItem CategoryColorMenu;
        private ToolStripMenuItem NewPriceListMenu;
        private ToolStripMenuItem NewGraphicMenu;
        private ToolStripMenuItem NewProductionPlace;
        private ToolStripMenuItem NewRoom;
        private ToolStripMenuItem NewPos;
        private ToolStripMenuItem DeletePos;
        private ToolStripMenuItem EditPos;
        private ToolStripMenuItem SpellCheckMenu;
        private ToolStripMenuItem WoocommerceUpdateMenu;
        private ToolStripMenuItem TranslateMenu;
        // The menu shown last: its items are taken out of it before they go into the next one.
        private ContextMenuStrip TreeMenu;

        private void ProductsTree_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // Supplies the Cut, Copy, Paste and Delete images from the form's resources; it is
                // read only while those items are still null.
                System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProductsUI));
                // A menu item keeps the strip it was first shown in as its parent under Mono unless
                // that strip lets it go, and is then neither drawn nor clicked in the next menu.
                if (TreeMenu != null)
                {
                    TreeMenu.Items.Clear();
                }
                ContextMenuStrip Menu = new ContextMenuStrip();
                TreeMenu = Menu;

                if (CutMenu == null)
                {
                    CutMenu = new ToolStripMenuItem("Cut");
                    CutMenu.Image = (System.Drawing.Image)resources.GetObject("Cut.Image");
                }

                if (CopyMenu == null)
                {
                    CopyMenu = new ToolStripMenuItem("Copy");
                    CopyMenu.Click += CopyMenu_Click;
                    CopyMenu.Image = (System.Drawing.Image)resources.GetObject("Copy.Image");
                }
                if (PasteMenu == null)
                {
                    PasteMenu = new ToolStripMenuItem("Paste");
                    PasteMenu.Click += PasteMenu_Click;
                    PasteMenu.Image = (System.Drawing.Image)resources.GetObject("Paste.Image");
                }
                if (Menu.Items.Count > 0)
                {
                    Menu.Items.Add("-");
                }
                if (DeleteMenu == null)
                {
                    DeleteMenu = new ToolStripMenuItem("Delete");
                    DeleteMenu.Click += DeleteMenu_Click;
                    DeleteMenu.Image = (System.Drawing.Image)resources.GetObject("Delete.Image");
                }
                if (SyncMenu == null)
                {
                    SyncMenu = new ToolStripMenuItem("SyncMenu");
                    SyncMenu.Click += SyncMenu_Click;
                }
                if (ShareMenu == null)
                {
                    ShareMenu = new ToolStripMenuItem("Share");
                    ShareMenu.Click += ShareMenu_Click;
                }

                if (EditMenu == null)
                {
                    EditMenu = new ToolStripMenuItem("Edit");
                    EditMenu.Click += EditMenu_Click;
                }

                if (CommitChangesMenu == null)
                {
                    CommitChangesMenu = new ToolStripMenuItem("Commit Changes");
                    CommitChangesMenu.Click += CommitChangesMenu_Click;
                }
                if (AbortChangesMenu == null)
                {
                    AbortChangesMenu = new ToolStripMenuItem("Abort Changes");
                    AbortChangesMenu.Click += AbortChangesMenu_Click;
                }

                if (NewCategoryMenu == null)
                {
                    NewCategoryMenu = new ToolStripMenuItem("New Category");
                    NewCategoryMenu.Click += NewCategoryMenu_Click;
                }
                if (NewAttributeMenu == null)
                {
                    NewAttributeMenu = new ToolStripMenuItem("New Attribute");
                    NewAttributeMenu.Click += NewAttributeMenu_Click;
                }
                if (NewProductMenu == null)
                {
                    NewProductMenu = new ToolStripMenuItem("New Product");
                    NewProductMenu.Click += NewProductMenu_Click;
                }
                if (NewIngredientMenu == null)
                {
                    NewIngredientMenu = new ToolStripMenuItem("New Ingredient");
                    NewIngredientMenu.Click += NewIngredientMenu_Click;
                }
                if (MoreMenu == null)
                {
                    MoreMenu = new ToolStripMenuItem("Product More");
                    MoreMenu.Click += MoreMenu_Click;
                }

                if (CategoryColorMenu == null)
                {
                    CategoryColorMenu = new ToolStripMenuItem("Category Color");
                    CategoryColorMenu.Click += CategoryColorMenu_Click;
                }

                if (NewPriceListMenu == null)
                {
                    // NewGraphicMenu has the same caption. Users tell them apart only by the node
                    // they are on: this one appears for a company node, the other for the graphic
                    // menus node.
                    NewPriceListMenu = new ToolStripMenuItem("New Menu");
                    NewPriceListMenu.Click += NewPriceListMenu_Click;
                }

                if (NewGraphicMenu == null)
                {
                    NewGraphicMenu = new ToolStripMenuItem("New Menu");
                    NewGraphicMenu.Click += NewGraphicMenu_Click;
                }

                if (NewRoom == null)
                {
                    NewRoom = new ToolStripMenuItem("New Hall");
                    NewRoom.Click += NewRoom_Click;
                }

                if (NewPos == null)
                {
                    NewPos = new ToolStripMenuItem("Νεο τερατικό POS");
                    NewPos.Click += NewPos_Click;
                }

				// EditPos is created inside this block, so it exists exactly when DeletePos does.
				// A POS node always gets both.
				if (DeletePos == null)
				{
                    DeletePos = new ToolStripMenuItem("Delete");
                    DeletePos.Click += DeletePos_Click;

                    EditPos = new ToolStripMenuItem("Edit");
                    EditPos.Click += EditPos_Click;
                }

                if (NewProductionPlace == null)
                {
                    NewProductionPlace = new ToolStripMenuItem("Νέο Παρασκευαστήριο");
                    NewProductionPlace.Click += NewProductionPlace_Click;
                }


                if (EditProductionPlace == null)
                {
                    EditProductionPlace = new ToolStripMenuItem("Edit");
                    EditProductionPlace.Click += EditProductionPlace_Click;
                }

                // WaiterOrders and NewWaiter depend on the EditWaiter null test, so all three must
                // be set or cleared together.
                if (EditWaiter == null)
                {
                    EditWaiter = new ToolStripMenuItem("Edit");
                    EditWaiter.Click += EditWaiter_Click;
                    WaiterOrders = new ToolStripMenuItem("Orders");
                    WaiterOrders.Click += WaiterOrders_Click;
                    NewWaiter = new ToolStripMenuItem("New");
                    NewWaiter.Click += NewWaiter_Click;
                }

                if (EditMeridianDevice == null)
                {
                    EditMeridianDevice = new ToolStripMenuItem("Edit");
                    EditMeridianDevice.Click += EditMeridianDevice_Click;
                }

                if (SpellCheckMenu == null)
                {
                    SpellCheckMenu = new ToolStripMenuItem("Spell Check");
                    SpellCheckMenu.Click += SpellCheckMenu_Click;
                }

                if (WoocommerceUpdateMenu == null)
                {
                    WoocommerceUpdateMenu = new ToolStripMenuItem("Web menu update");
                    WoocommerceUpdateMenu.Click += WoocommerceUpdateMenu_Click;
                }

                if (TranslateMenu == null)
                {
                    TranslateMenu = new ToolStripMenuItem("Translate Menu");
                    TranslateMenu.Click += TranslateMenu_Click;
                }

				// SelNodes holds MWTreeNodeWrapper values. Copy is offered when the number of
				// wrapped product nodes equals the selection size. For example, three selected
				// products give 3 == 3 and Copy shows; two products plus a category give 2 != 3
				// and it does not.
				if (ProductsTree.SelNodes.Count == ProductsTree.SelNodes.Values.OfType<MWTreeNodeWrapper>().Select(x => x.Node).OfType<ProductTreeNode>().ToList().Count)
				{
					Menu.Items.Add(CopyMenu);
				}

				// The same count test for ingredients, so a selection made only of ingredients can
				// also be copied.
				if (ProductsTree.SelNodes.Count == ProductsTree.SelNodes.Values.OfType<MWTreeNodeWrapper>().Select(x => x.Node).OfType<IngredientTreeNode>().ToList().Count)
				{
					Menu.Items.Add(CopyMenu);
				}

				// With several nodes selected, Delete is offered only if every one is an
				// ingredient and the current PriceList exists and is not locked.
				if (ProductsTree.SelNodes.Count > 1)
                {
                    if (ProductsTree.SelNodes.OfType<DictionaryEntry>().Select(x => x.Value).OfType<MWTreeNodeWrapper>().All(x => x.Node is IngredientTreeNode) && PriceList != null && !PriceList.LockUI)
                    {
                        Menu.Items.Add(DeleteMenu);
                    }
                }

                // Single selection. The type tests below do not exclude each other, so one node
                // can collect items from several blocks. A top-level category with a price list,
                // for example, passes both the price-list test and the non-ingredient category
                // test.
                if (ProductsTree.SelNodes.Count == 1)
                {
                    if (ProductsTree.SelectedNode is CompanyTreeNode)
                    {
                        Menu.Items.Add(NewPriceListMenu);
                    }
                    if (ProductsTree.SelectedNode is ProductionPlaces)
                    {
                        Menu.Items.Add(NewProductionPlace);
                    }
                    if (ProductsTree.SelectedNode is GraphicMenusTreeNode)
                    {
                        Menu.Items.Add(NewGraphicMenu);
                    }
                    if (ProductsTree.SelectedNode is RestaurantRoomsTreeNode)
                    {
                        Menu.Items.Add(NewRoom);
                    }
                    if (ProductsTree.SelectedNode is PosTreeNode)
                    {
						Menu.Items.Add(DeletePos);
                        Menu.Items.Add(EditPos);
                    }
                    if (ProductsTree.SelectedNode is PosDevicesTreeNode)
                    {
                        Menu.Items.Add(NewPos);
                    }
                    if (ProductsTree.SelectedNode is CompanyTreeNode && !OutOfCommercePlatform)
                    {
                        Menu.Items.Add(TranslateMenu);
                    }
                    // The second test checks the node's Tag, not the node itself, against
                    // ProductionPlaceNode.
                    if (ProductsTree.SelectedNode is ProductionPlaceProductNode
                        || ProductsTree.SelectedNode.Tag is ProductionPlaceNode)
                    {
                        Menu.Items.Add(DeleteMenu);
                    }
                    if (ProductsTree.SelectedNode is RoomTreeNode)
                    {
                        Menu.Items.Add(DeleteMenu);
                    }
                    // The category must carry a PriceList and the platform flag must be off. Its
                    // PriceListEx then decides between the idle pair (Edit, Delete) and the
                    // pending-edit pair (Commit, Abort).
                    if (ProductsTree.SelectedNode is CategoryTreeNode && ((ProductsTree.SelectedNode as CategoryTreeNode).PriceList != null && !OutOfCommercePlatform))
                    {
                        PriceListEx pl = (ProductsTree.SelectedNode as CategoryTreeNode).PriceList.PriceListEx as PriceListEx;
                        // A non-blank EditMenuID marks a pending edit, so the two pairs never
                        // appear together. If IsEdit or IsShared is set while EditMenuID is blank,
                        // neither pair is added.
                        if (!pl.IsEdit && !pl.IsShared && string.IsNullOrWhiteSpace(pl.EditMenuID)) 
                        {
                            Menu.Items.Add(EditMenu);
                            Menu.Items.Add(DeleteMenu);
                        }
                        if (!string.IsNullOrWhiteSpace(pl.EditMenuID)) 
                        {
                            Menu.Items.Add(CommitChangesMenu);
                            Menu.Items.Add(AbortChangesMenu);
                        }
                    }

                    if (ProductsTree.SelectedNode is GraphicMenuTreeNode)
                    {
                        if (!OutOfCommercePlatform)
                        {
                            // Graphic menus follow the same three-way rule as price lists. Idle
                            // means not IsEdit, not IsShared and a blank EditMenuID, and it adds
                            // Copy, Edit, Share, Spell Check and Delete.
                            if (!((ProductsTree.SelectedNode as GraphicMenuTreeNode).GraphicMenuEx.IsEdit) 
                                && !((ProductsTree.SelectedNode as GraphicMenuTreeNode).GraphicMenuEx.IsShared)
                                && string.IsNullOrWhiteSpace((ProductsTree.SelectedNode as GraphicMenuTreeNode).GraphicMenuEx.EditMenuID))
                            {
                                Menu.Items.Add(CopyMenu);
                                Menu.Items.Add(EditMenu);
                                Menu.Items.Add(ShareMenu);
                                Menu.Items.Add(SpellCheckMenu);
                                Menu.Items.Add("-");
                                Menu.Items.Add(DeleteMenu);
                            }
                            if (!string.IsNullOrWhiteSpace((ProductsTree.SelectedNode as GraphicMenuTreeNode).GraphicMenuEx.EditMenuID))
                            {
                                Menu.Items.Add(CommitChangesMenu);
                                Menu.Items.Add(AbortChangesMenu);
                            }
                            // Web menu update is added in every edit state, as long as the
                            // platform flag is off.
                            Menu.Items.Add(WoocommerceUpdateMenu);
                        }
                        else
                        {
                            Menu.Items.Add("-");
                            Menu.Items.Add(DeleteMenu);                        
                        }
                    }


                    if (ProductsTree.SelectedNode is GraphicMenusTreeNode)
                    {
                        Menu.Items.Add(PasteMenu);
                    }

                    // Children of a device node get Delete, while the device node itself gets only
                    // its Edit item.
                    if (ProductsTree.SelectedNode.Parent is MeridiantDevice)
                    {
                        Menu.Items.Add(DeleteMenu);
                    }
                    if (ProductsTree.SelectedNode is MeridiantDevice)
                    {
                        Menu.Items.Add(EditMeridianDevice);
                    }

                    // An ingredient category allows adding, pasting and deleting ingredients
                    // whatever the lock state.
                    if (ProductsTree.SelectedNode is CategoryTreeNode && (ProductsTree.SelectedNode as CategoryTreeNode).IngredientCategory != null)
                    {
                        Menu.Items.Add(NewIngredientMenu);
                        Menu.Items.Add(PasteMenu);
                        Menu.Items.Add(DeleteMenu);
                    }
                    if (ProductsTree.SelectedNode is CategoryTreeNode && ((ProductsTree.SelectedNode as CategoryTreeNode).IngredientCategory == null))
                    {
                        // If the current PriceList is missing or has LockUI set, a product
                        // category is reduced to Copy.
                        if (PriceList != null && !PriceList.LockUI)
                        {
                            Menu.Items.Add(CutMenu);
                            Menu.Items.Add(CopyMenu);
                            Menu.Items.Add(PasteMenu);

                            // A top-level category that carries a price list is deletable only
                            // when that list is idle: not in edit, not shared, with a blank
                            // EditMenuID. Nested categories are always deletable here.
                            if (ProductsTree.SelectedNode.Parent is CompanyTreeNode && (ProductsTree.SelectedNode as CategoryTreeNode).PriceList != null)
                            {
                                PriceListEx pl = (ProductsTree.SelectedNode as CategoryTreeNode).PriceList.PriceListEx as PriceListEx;
                                if (!pl.IsEdit && !pl.IsShared && string.IsNullOrWhiteSpace(pl.EditMenuID))
                                {
                                    Menu.Items.Add(DeleteMenu);
                                }
                            }
                            else
                            {
                                Menu.Items.Add(DeleteMenu);
                            }
                           
                            Menu.Items.Add("-");
                            Menu.Items.Add(NewCategoryMenu);
                            Menu.Items.Add(NewAttributeMenu);
                            Menu.Items.Add(NewProductMenu);
                            Menu.Items.Add(CategoryColorMenu);
                            Menu.Items.Add(SyncMenu);
                            // Spell check is offered only for a category directly under the
                            // company node.
                            if (ProductsTree.SelectedNode.Parent is CompanyTreeNode)
                            {
                                Menu.Items.Add(SpellCheckMenu);
                            }
                        }
                        else
                        {
                            Menu.Items.Add(CopyMenu);
                        }
                    }
                    if (ProductsTree.SelectedNode is ProductTreeNode)
                    {
                        // An unlocked list allows full editing of a product. A locked or missing
                        // list leaves only Product More, which opens the material editor, and
                        // Copy.
                        if (PriceList != null && !PriceList.LockUI)
                        {
                            Menu.Items.Add(CutMenu);
                            Menu.Items.Add(CopyMenu);
                            Menu.Items.Add(PasteMenu);
                            Menu.Items.Add(DeleteMenu);
                            Menu.Items.Add("-");
                            Menu.Items.Add(NewCategoryMenu);
                            Menu.Items.Add(NewIngredientMenu);
                        }
                        else
                        {
                            Menu.Items.Add(MoreMenu);
                            Menu.Items.Add(CopyMenu);
                        }
                    }
                    if (ProductsTree.SelectedNode is IngredientTreeNode && PriceList != null && !PriceList.LockUI)
                    {
                        Menu.Items.Add(DeleteMenu);
                    }
                    if (ProductsTree.SelectedNode is ProductionPlaceNode)
                    {
                        Menu.Items.Add(CutMenu);
                        Menu.Items.Add(CopyMenu);
                        Menu.Items.Add(PasteMenu);
                        Menu.Items.Add(DeleteMenu);
                        Menu.Items.Add(EditProductionPlace);
                    }
                    if (ProductsTree.SelectedNode is WaiterNode)
                    {
                        Menu.Items.Add(EditWaiter);
                        Menu.Items.Add(WaiterOrders);
                        Menu.Items.Add(DeleteMenu);
                    }
                    if (ProductsTree.SelectedNode is Waiters)
                    {
                        Menu.Items.Add(NewWaiter);
                    }
                }
                // e.Location is relative to the tree. It is turned into screen coordinates and
                // then into this form's client coordinates, because Show(this, point) measures
                // from the form.
                Menu.Show(this, this.PointToClient(ProductsTree.PointToScreen(e.Location)));

            }
        }


        private void SyncMenu_Click(object sender, EventArgs e)
        {
            // Works on PrevSelTreeNode, not SelectedNode. Nothing happens unless that node is a
            // category.
            CategoryTreeNode ctreeNode = PrevSelTreeNode as CategoryTreeNode;
            if (ctreeNode != null)
            {
                try
                {
                    // Save runs only after ReSyncProduct returns. An exception from either call is
                    // caught and dropped, so the click then has no visible result.
                    ctreeNode.Category.ReSyncProduct();
                    ctreeNode.Category.PriceListEx.Save();
                }
                catch (Exception) { }
            }
        }
        

        private void WoocommerceUpdateMenu_Click(object sender, EventArgs e)
        {
            if (ProductsTree.SelectedNode is GraphicMenuTreeNode)
            {
                GraphicMenuEx gm = (ProductsTree.SelectedNode as GraphicMenuTreeNode).GraphicMenuEx;
                // The attribute must parse as a GUID, or the constructor throws. The parse and
                // ToString round trip turn it into lowercase hyphenated form before it is compared
                // with OrgMenuID, so an upper-case or braced attribute still matches a list stored
                // in that form.
                Guid pltOID = new Guid(gm.GraphicMenuDoc.DocumentElement.GetAttribute("MeridianPriceListOID"));
                // FirstOrDefault yields null when no price list matches, and that null is passed
                // on to WebSiteUpdate.
                PriceListEx priceListEx = PriceLists.Where(x => x.OrgMenuID == pltOID.ToString()).FirstOrDefault();

                WebSiteUpdate((ProductsTree.SelectedNode as GraphicMenuTreeNode).GraphicMenuEx, priceListEx);
            }
        }

        private void MoreMenu_Click(object sender, EventArgs e)
        {
            // Uses PrevSelTreeNode and does nothing unless it is a product node.
            ProductTreeNode productTreeNode = PrevSelTreeNode as ProductTreeNode;
            if (productTreeNode != null)
            {
                Product product = productTreeNode.Product;

                // The change time is stamped in UTC before the product is pushed.
                product.ProductChangeTimeStamp = DateTime.UtcNow;
                // Synchronization is paused around UpdateProduct. The finally block resumes it
                // even if the update throws.
                product.Category.PriceListEx.StopSynchronization = true;
                try
                {
                    product.RMaterialProduct = null;
                    product.Category.PriceListEx.SynchroForm.UpdateProduct(product, (product.Category.PriceListEx.RPriceList as RPriceList).RowGOID);
                }
                finally
                {
                    product.Category.PriceListEx.StopSynchronization = false;
                }

                // Looks up the material product whose GOID equals the product's PRODUID. The value
                // comes from a Guid, so it is inserted into the WHERE text as its string form.
                IPersistentSet RMaterialProductSet = new RMaterialProductFactory() as IPersistentSet;

                IPsetItemCol Items = RMaterialProductSet.StrSeek(string.Format("WHERE GOID = '{0}'", product.PRODUID.ToString()));
                
                IEditCommand EditCommand = new MenuCommandEdit() as IEditCommand;

                // The editor opens only when at least one row matches. Once Edit returns, the
                // product is pushed again with the same RowGOID.
                if (Items.Count() > 0)
                {
                    EditCommand.Edit(Items.Item(1));
                    try
                    {
                        product.RMaterialProduct = null;
                        product.Category.PriceListEx.SynchroForm.UpdateProduct(product, (product.Category.PriceListEx.RPriceList as RPriceList).RowGOID);
                    }
                    finally
                    {
                        product.Category.PriceListEx.StopSynchronization = false;
                    }
                }
            }
        }
    }
    #endregion
}
