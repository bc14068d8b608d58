/*
 * Removes the item behind the previously selected node of the products tree, both from the tree
 * and from the model or store behind it. Depending on the node kind and its parent, it updates
 * production places, price-list categories, products, ingredients, group attributes, rooms and
 * graphic menus. Model changes run first, then CheckOffers, then the tree node is removed, then
 * the change is saved. The save goes to the open price list's record when there is one, and to the
 * element's XML file when there is not. Removing a room, category or graphic menu placed under a
 * device only unlinks it from that device.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Net.Http;
using System.Runtime.InteropServices;
using System.Runtime.Remoting.Messaging;
using System.Windows.Forms;
using System.Xml.Linq;

using ICSharpCode.SharpZipLib.Zip;

using MeridianConfigurator.Properties;
using MeridianConfigurator.WebMeridianMenusService;

using MWControlSuite;

using PRESISTENTCOMLib;
using RESTAURANTLib;

using RestaurantRoomDesigner;

using UIACTIVEXLib;

using WinFormUserIterface;

using Application = System.Windows.Forms.Application;
using Control = System.Windows.Forms.Control;
using DataTable = System.Data.DataTable;
using Form = System.Windows.Forms.Form;
using MessageBox = System.Windows.Forms.MessageBox;

namespace MeridianConfigurator {
	public partial class ProductsUI : Form, IDialog, IGuestView, IMenuCommadImage {
    
        /// <summary>
        /// Deletes whatever PrevSelTreeNode points to. The branches are separate ifs rather than an
        /// else chain, so a node that matches more than one test is handled by each of them in
        /// turn. Later tests still read Parent and Tag of a node that an earlier branch may already
        /// have removed from the tree. The node's kinds are taken before any removal: removing the
        /// selected node selects another one, and with it PrevSelTreeNode moves.
        /// </summary>
        private void DeleteSelectTreeNode()
        {
            IngredientTreeNode ingredientObject = PrevSelTreeNode as IngredientTreeNode;
            ProductTreeNode productObject = PrevSelTreeNode as ProductTreeNode;
            CategoryTreeNode categoryObject = PrevSelTreeNode as CategoryTreeNode;
            CompanyTreeNode companyObject = PrevSelTreeNode as CompanyTreeNode;
            GroupAttributeTreeNode groupAttributeObject = PrevSelTreeNode as GroupAttributeTreeNode;
            RoomTreeNode roomObj = PrevSelTreeNode as RoomTreeNode;
            GraphicMenuTreeNode graphicMenuObj = PrevSelTreeNode as GraphicMenuTreeNode;
            ProductionPlaceProductNode productionPlaceProductNode = PrevSelTreeNode as ProductionPlaceProductNode;
            WaiterNode waiterNode = PrevSelTreeNode as WaiterNode;

            // A product inside a production place: the product is dropped from the production
            // place's model, the node is removed, and the production place is saved.
            if (productionPlaceProductNode != null && productionPlaceProductNode.Parent is ProductionPlaceNode)
            {
                // The parent is kept in a local first because a TreeNode's Parent is null once
                // Remove has run, and Save below still needs the production place.
                ProductionPlaceNode productionPlaceNode = productionPlaceProductNode.Parent as ProductionPlaceNode;
                (productionPlaceProductNode.Parent as ProductionPlaceNode).ProductionPlace.RemoveProduct(productionPlaceProductNode.PRODUID);
                productionPlaceProductNode.Remove();
                productionPlaceNode.ProductionPlace.Save();
            }

            // A production place node deletes its persistent record and then its node, with no
            // confirmation asked.
            if (PrevSelTreeNode is ProductionPlaceNode)
            {
                ((PrevSelTreeNode as ProductionPlaceNode).ProductionPlace.RProductionPlace as ISharePersistObj).Delete(1);
                PrevSelTreeNode.Remove();
            }

            // A node tagged with a ProductionPlaceNode is that place's link to a device or a room.
            // It is removed only when RemoveDevice or RemoveRoom reports success; on false the
            // node stays.
            if (PrevSelTreeNode.Tag is ProductionPlaceNode)
            {
                // The device is the node's grandparent, one level above the parent. If this
                // removes the node, its Parent becomes null, so the room test below fails and the
                // node is not handled twice.
                if ((PrevSelTreeNode.Parent.Parent is MeridiantDevice) && ((PrevSelTreeNode.Tag as ProductionPlaceNode).ProductionPlace.RemoveDevice((PrevSelTreeNode.Parent.Parent as MeridiantDevice).MeridianDevice.DeviceID)))
                {
                    PrevSelTreeNode.Remove();
                }
                if ((PrevSelTreeNode.Parent is RoomTreeNode) && ((PrevSelTreeNode.Tag as ProductionPlaceNode).ProductionPlace.RemoveRoom((PrevSelTreeNode.Parent as RoomTreeNode).RestaurantRoom.MeridianRoomDoc.Root.Attribute("RoomID").Value)))
                {
                    PrevSelTreeNode.Remove();
                }
            }

            // A group attribute's parent is taken to be a CategoryTreeNode; the attribute is
            // deleted from that category's model before the node goes.
            GroupAttributeTreeNode groupAttributeTreeNode = groupAttributeObject;
            if (groupAttributeTreeNode != null)
            {
                (groupAttributeTreeNode.Parent as CategoryTreeNode).Category.DeleteGoupAttribute(groupAttributeTreeNode.GroupAttribute);
                CheckOffers();
                (groupAttributeTreeNode.Parent as CategoryTreeNode).Nodes.Remove(groupAttributeTreeNode);
                if (PriceList != null)
                {
                    PriceList.Name = PriceList.Name;
                    if (PriceList.RPriceList is RPriceList)
                        (PriceList.RPriceList as RPriceList).Update();
                }
                else
                    groupAttributeTreeNode.GroupAttribute.GroupAttributeElement.OwnerDocument.Save(groupAttributeTreeNode.GroupAttribute.GroupAttributeElement.OwnerDocument.BaseURI.Replace("file:///", ""));
            }

            // An ingredient whose parent is a product is deleted from that product.
            if (ingredientObject != null)
                if (ingredientObject.Parent is ProductTreeNode)
                { //Индгредиент продукта
                    (ingredientObject.Parent as ProductTreeNode).Product.DeleteIngredient(ingredientObject.Ingredient);
                    CheckOffers();
                    (ingredientObject.Parent as ProductTreeNode).Nodes.Remove(ingredientObject);
                    if (PriceList != null)
                    {
                        PriceList.Name = PriceList.Name;
                        if (PriceList.RPriceList is RPriceList)
                            (PriceList.RPriceList as RPriceList).Update();
                    }
                    else
                        ingredientObject.Ingredient.IngredientElement.OwnerDocument.Save(ingredientObject.Ingredient.IngredientElement.OwnerDocument.BaseURI.Replace("file:///", ""));
                }
            // An ingredient inside an ingredient category: the model deletion goes to the product
            // two levels up, which is the grandparent of the ingredient node.
            if (ingredientObject != null)
                if (ingredientObject.Parent is CategoryTreeNode)
                {
                    (ingredientObject.Parent.Parent as ProductTreeNode).Product.DeleteIngredient(ingredientObject.Ingredient);
                    CheckOffers();
                    (ingredientObject.Parent.Parent as ProductTreeNode).Nodes.Remove(ingredientObject);
                    if (PriceList != null)
                    {
                        PriceList.Name = PriceList.Name;
                        if (PriceList.RPriceList is RPriceList)
                            (PriceList.RPriceList as RPriceList).Update();
                    }
                    else
                        ingredientObject.Ingredient.IngredientElement.OwnerDocument.Save(ingredientObject.Ingredient.IngredientElement.OwnerDocument.BaseURI.Replace("file:///", ""));
                }

            // Product deletion. It can also delete the product's stored material record, then
            // always deletes it from the parent category and saves like the other branches.
            if (productObject != null)
            {
                // Only when OutOfCommercePlatform is false is the stored material product
                // considered for deletion.
                if (!OutOfCommercePlatform)
                {
                    // The price-list factory is created once here and used by both branches below
                    // to scan every stored price list.
                    IPersistentSet RPriceListFactory = new RPriceListFactory() as IPersistentSet;
                    if (productObject.Product.RMaterialProduct != null)
                    {
                        // Only a material product flagged NewProduct is a candidate for deleting
                        // its stored record.
                        if (productObject.Product.RMaterialProduct.NewProduct)
                        {
                            bool deleteProduct = true;
                            IPsetItemCol RPriceListT = RPriceListFactory.GetPsetItemCol();
                            // The collection is indexed from 1, so with Count 3 the loop reads
                            // Item(1), Item(2) and Item(3).
                            for (int i = 0; i != RPriceListT.Count(); i++)
                            {
                                PriceListEx RPriceListN = (RPriceListT.Item(i + 1) as RPriceList).PriceListEx as PriceListEx;
                                // The stored product stays if any price list holds a different
                                // product object for the same material product, i.e. it is still
                                // in use elsewhere.
                                if (RPriceListN != null && RPriceListN.GetProduct(productObject.Product.RMaterialProduct) != null && RPriceListN.GetProduct(productObject.Product.RMaterialProduct) != productObject.Product)
                                    deleteProduct = false;
                            }
                            if (deleteProduct)
                                (productObject.Product.RMaterialProduct as ISharePersistObj).Delete(1);
                        }
                    }
                    else
                    {
                        // With no material product attached, the record is looked up by the
                        // product's UID in the GOID column.
                        IPersistentSet RMaterialProductFactory = new RMaterialProductFactory() as IPersistentSet;
                        IPsetItemCol RMaterialProductT = RMaterialProductFactory.StrSeek(string.Format("WHERE GOID = '{0}'", productObject.Product.UID.ToString()));
                        // Only an exact single match that is also flagged new is a candidate; zero
                        // or several matches leave the store untouched.
                        if (RMaterialProductT.Count() == 1 && (RMaterialProductT.Item(1) as RMaterialProduct).NewProduct)
                        {
                            bool deleteProduct = true;
                            IPsetItemCol RPriceListT = RPriceListFactory.GetPsetItemCol();
                            for (int i = 0; i != RPriceListT.Count(); i++)
                            {
                                PriceListEx RPriceListN = (RPriceListT.Item(i + 1) as RPriceList).PriceListEx as PriceListEx;
                                if (RPriceListN != null && RPriceListN.GetProduct(RMaterialProductT.Item(1) as RMaterialProduct) != null && RPriceListN.GetProduct(RMaterialProductT.Item(1) as RMaterialProduct) != productObject.Product)
                                    deleteProduct = false;
                            }
                            if (deleteProduct)
                                RMaterialProductT.Item(1).Delete(1);
                        }
                    }
                }
                (productObject.Parent as CategoryTreeNode).Category.DeleteProduct(productObject.Product);
                // As in every branch, the model deletion comes before CheckOffers and the removal
                // of the tree node.
                CheckOffers();
                (productObject.Parent as CategoryTreeNode).Nodes.Remove(productObject);
                if (PriceList != null)
                {
                    PriceList.Name = PriceList.Name;
                    if (PriceList.RPriceList is RPriceList)
                        (PriceList.RPriceList as RPriceList).Update();
                }
                else
                    productObject.Product.ProductElement.OwnerDocument.Save(productObject.Product.ProductElement.OwnerDocument.BaseURI.Replace("file:///", ""));
            }

            CategoryTreeNode categoryTreeNode = categoryObject;
            // Categories are the only kind deleted after a Yes/No confirmation that shows the node
            // text; answering No leaves everything in place.
            if (categoryTreeNode != null && MessageBox.Show(Resources.EraseQuestion + " " + categoryTreeNode.Text, "Meridian", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // A category without a parent is not removed here.
                if (categoryTreeNode.Parent != null)
                {
                    // A subcategory is deleted from its parent category and saved like the other
                    // branches.
                    if (categoryTreeNode.Parent is CategoryTreeNode)
                    {
                        (categoryTreeNode.Parent as CategoryTreeNode).Category.DeleteSubCategory(categoryTreeNode.Category);
                        CheckOffers();
                        (categoryTreeNode.Parent as CategoryTreeNode).Nodes.Remove(categoryTreeNode);
                        if (PriceList != null)
                        {
                            PriceList.Name = PriceList.Name;
                            if (PriceList.RPriceList is RPriceList)
                                (PriceList.RPriceList as RPriceList).Update();
                        }
                        else
                            categoryTreeNode.Category.CategoryElement.OwnerDocument.Save(categoryTreeNode.Category.CategoryElement.OwnerDocument.BaseURI.Replace("file:///", ""));
                    }
                    // A category under a product is an ingredient category and is deleted through
                    // IngredientCategory. If the previous branch ran, Parent is now null, so this
                    // test and the next one fail.
                    if (categoryTreeNode.Parent is ProductTreeNode)
                    {
                        (categoryTreeNode.Parent as ProductTreeNode).Product.DeleteIngredientCategory(categoryTreeNode.IngredientCategory);
                        CheckOffers();
                        (categoryTreeNode.Parent as ProductTreeNode).Nodes.Remove(categoryTreeNode);
                        if (PriceList != null)
                        {
                            PriceList.Name = PriceList.Name;
                            if (PriceList.RPriceList is RPriceList)
                                (PriceList.RPriceList as RPriceList).Update();
                        }
                        else
                            categoryTreeNode.IngredientCategory.CategoryElement.OwnerDocument.Save(categoryTreeNode.IngredientCategory.CategoryElement.OwnerDocument.BaseURI.Replace("file:///", ""));
                    }
                    // A category directly under a company stands for a whole price list, reached
                    // through the tree's currently selected node.
                    if (categoryTreeNode.Parent is CompanyTreeNode)
                    {
                        PriceListEx priceList = (ProductsTree.SelectedNode as CategoryTreeNode).PriceList.PriceListEx as PriceListEx;
                        // The price list is deleted only when it is not being edited, not shared
                        // and has no EditMenuID. Otherwise nothing changes and the node stays.
                        // Synchronization is stopped before Delete.
                        if (!priceList.IsEdit && !priceList.IsShared && string.IsNullOrWhiteSpace(priceList.EditMenuID))
                        {
                            ((ProductsTree.SelectedNode as CategoryTreeNode).PriceList.PriceListEx as PriceListEx).StopSynchronization = true;
                            ((ProductsTree.SelectedNode as CategoryTreeNode).PriceList.PriceListEx as PriceListEx).Delete();
                            (ProductsTree.SelectedNode as CategoryTreeNode).Remove();
                        }
                    }
                }
            }
            CompanyTreeNode CompanyTreeNode = companyObject;
            if (CompanyTreeNode != null)
            {
                // A company node is removed only when it has no child nodes left; it has no model
                // of its own to delete here.
                if (CompanyTreeNode.Nodes.Count == 0)
                {
                    ProductsTree.Nodes.Remove(CompanyTreeNode);
                }
            }

            RoomTreeNode RoomTreeNode = roomObj;
            if (RoomTreeNode != null)
            {
                // A room under a device only has its graphic-menu link to that device removed. The
                // room itself is kept, identified by its RoomID, which must parse as a GUID.
                if (RoomTreeNode.Parent is MeridiantDevice)
                {
                    Guid RoomGuid = new Guid(RoomTreeNode.RestaurantRoom.MeridianRoomDoc.Root.GetAttribute("RoomID"));
                    MeridianMenus.RemoveMeridianDeviceGraphicMenu((RoomTreeNode.Parent as MeridiantDevice).MeridianDevice.DeviceID, "", RoomTreeNode.RestaurantRoom.Name, RoomGuid);
                    RoomTreeNode.Remove();
                }
                else
                {
                    // The room designer is cleared of any shown room before the room is deleted
                    // and its node removed.
                    RoomDesignerControl.ShowRoom(null);
                    RoomTreeNode.RestaurantRoom.Delete();
                    RoomTreeNode.Remove();
                }
            }

            if (PrevSelTreeNode != null)
            {
                // A node tagged with a Category under a device is unlinked from that device by the
                // UID of the category's price list.
                if (PrevSelTreeNode.Tag is Category && PrevSelTreeNode.Parent is MeridiantDevice)
                {
                    Guid MenuGuid = (PrevSelTreeNode.Tag as Category).PriceListEx.UID;
                    MeridianMenus.RemoveMeridianDeviceGraphicMenu((PrevSelTreeNode.Parent as MeridiantDevice).MeridianDevice.DeviceID, "", (PrevSelTreeNode.Tag as Category).Name, MenuGuid);
                    PrevSelTreeNode.Remove();
                }
            }

            // A graphic menu under a device is only unlinked, using its MenuID, which must parse
            // as a GUID. Elsewhere, synchronization is stopped and the menu itself is deleted.
            if (graphicMenuObj != null)
            {
                if (graphicMenuObj.Parent is MeridiantDevice)
                {
                    Guid GraphicMenuGuid = new Guid(graphicMenuObj.GraphicMenuEx.GraphicMenuDoc.DocumentElement.GetAttribute("MenuID"));
                    MeridianMenus.RemoveMeridianDeviceGraphicMenu((graphicMenuObj.Parent as MeridiantDevice).MeridianDevice.DeviceID, "", graphicMenuObj.GraphicMenuEx.Name, GraphicMenuGuid);
                    graphicMenuObj.Remove();
                }
                else
                {
                    graphicMenuObj.GraphicMenuEx.StopSynchronization = true;
                    graphicMenuObj.GraphicMenuEx.Delete();
                    graphicMenuObj.Remove();
                }
            }
            // For a waiter node, a message with the waiter's name is shown.
            if (waiterNode != null)
            {
                MessageBox.Show("Delete " + (waiterNode.RWaiter as ISharePersistObj).Name);
            }
        }
    }
}
