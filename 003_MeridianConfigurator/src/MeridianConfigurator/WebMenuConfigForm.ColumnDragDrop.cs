/*
 * Edits one web-menu page shown as two list views, each mirroring a container under
 * CurrentPageElement: listView1 maps to ChildNodes[0] and listView2 to ChildNodes[1], and each
 * list item's Tag holds its XmlElement. The drag handlers accept products, categories and offers
 * from the loaded price list, or a single image file. For each one they create a Product or Image
 * element at the selected index or at the end, and the Delete key removes entries again. Edits go
 * through SaveWebMenu, which writes both XML documents back to their files and redraws through
 * ShowPage, except while one of the load, display or selection flags is set. A font chooser stores
 * the product font settings as attributes on the web menu's root element.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Net.Http;
using System.Windows.Documents;
using System.Windows.Forms;
using System.Xml;
using ICSharpCode.SharpZipLib.Zip;
using Newtonsoft.Json;
using RestaurantRoomDesigner;
using SoftwareLock;
using WinFormUserIterface;
using WooCommerceNET.WooCommerce.v3;

namespace MeridianConfigurator
{
    public partial class WebMenuConfigForm : Form
    {
        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Re-entry guard. Clearing listView2's selection and setting the text boxes below can
            // raise further events. While the flag is true this handler returns at once, and
            // SaveWebMenu returns without writing.
            if (OnlistView1SelectionIndexChanged)
                return;

            // Selecting in listView1 deselects every item in MenuCategories. The selection is
            // copied into an ArrayList first, because un-selecting an item changes SelectedItems
            // while it is being enumerated.
            if (listView1.SelectedIndices.Count > 0)
            {
                foreach (ListViewItem Item in new ArrayList(MenuCategories.SelectedItems))
                {
                    Item.Selected = false;
                }
            }
            OnlistView1SelectionIndexChanged = true;
            try
            {
                if (listView1.SelectedIndices.Count > 0)
                {
                    // Tag holds the XmlElement created for this row by a drop handler, so the
                    // editors read from and refer to the web menu document itself.
                    selectedProductElement = listView1.SelectedItems[0].Tag as XmlElement;
                    IngredientsDescription.Enabled = true;
                    ProductDescription.Enabled = true;
                    if (listView2.SelectedIndices.Count > 0)
                    {
                        // Only one of the two lists keeps a selection, so the editors refer to a
                        // single element.
                        listView2.SelectedItems.Clear();
                    }
                    IngredientsDescription.Text = selectedProductElement.GetAttribute("IngredientDescription");
                    ProductDescription.Text = selectedProductElement.GetAttribute("Name");
                }
                else
                {
                    // The editors are cleared and disabled only when neither list has a selection.
                    // If listView2 still has one, the editors are left as they are.
                    if (listView2.SelectedIndices.Count == 0)
                    {
                        selectedProductElement = null;
                        IngredientsDescription.Enabled = false;
                        IngredientsDescription.Text = "";
                        ProductDescription.Enabled = false;
                        ProductDescription.Text = "";
                    }
                }
            }
            finally
            {
                // Resetting in finally keeps the guard from staying true after an exception, which
                // would make every later selection change return early.
                OnlistView1SelectionIndexChanged = false;
            }
            // Image elements carry four margin attributes. An attribute that is missing reads as
            // an empty string and is shown as "0".
            if (selectedProductElement != null && selectedProductElement.Name == "Image")
            {
                PhotoMargin.Enabled = true;
                PhotoLeftMargin.Text = selectedProductElement.GetAttribute("PhotoLeftMargin");
                PhotoRightMargin.Text = selectedProductElement.GetAttribute("PhotoRightMargin");
                PhotoTopMargin.Text = selectedProductElement.GetAttribute("PhotoTopMargin");
                PhotoBottomMargin.Text = selectedProductElement.GetAttribute("PhotoBottomMargin");
                if (string.IsNullOrEmpty(PhotoLeftMargin.Text))
                    PhotoLeftMargin.Text = "0";
                if (string.IsNullOrEmpty(PhotoRightMargin.Text))
                    PhotoRightMargin.Text = "0";
                if (string.IsNullOrEmpty(PhotoTopMargin.Text))
                    PhotoTopMargin.Text = "0";
                if (string.IsNullOrEmpty(PhotoBottomMargin.Text))
                    PhotoBottomMargin.Text = "0";
            }
            else
            {
                PhotoMargin.Enabled = false;
            }
        }

        private void listView1_Resize(object sender, EventArgs e)
        {
            // Keeps the single column as wide as the control minus 5 pixels. For example, a list
            // 300 pixels wide gets a 295-pixel column.
            listView1.Columns[0].Width = listView1.Width - 5;
        }

        private void listView2_Resize(object sender, EventArgs e)
        {
            listView2.Columns[0].Width = listView2.Width - 5;
        }

        /// <summary>
        /// Each kind of dragged data is checked in turn (product, offer, category, file), so one
        /// drop adds entries for every kind it carries.
        /// </summary>
        private void listView2_DragDrop(object sender, DragEventArgs e)
        {
            // For a type not in the data object, GetData returns null and that branch is skipped.
            Product data = (e.Data.GetData(typeof(Product)) as Product);
            Category catData = (e.Data.GetData(typeof(Category)) as Category);
            ProductsUI.OfferTreeNode offerData = (e.Data.GetData(typeof(ProductsUI.OfferTreeNode)) as ProductsUI.OfferTreeNode);
            if (data != null)
            {
                // Inserting before the selected row at both the XML and the list level keeps row i
                // of listView2 equal to child i of ChildNodes[1]. With no selection, both get the
                // new entry at the end.
                if (listView2.SelectedIndices.Count > 0)
                {
                    XmlElement element = CurrentPageElement.ChildNodes[1].InsertBefore(CurrentWebMenu.CreateElement("Product"), CurrentPageElement.ChildNodes[1].ChildNodes[listView2.SelectedIndices[0]]) as XmlElement;
                    // Attributes are copied from the product as strings; Name is also the row
                    // text.
                    element.SetAttribute("Name", data.Name);
                    element.SetAttribute("IngredientDescription", data.Note);
                    element.SetAttribute("OID", data.OID.ToString());
                    element.SetAttribute("UID", data.UID.ToString());
                    element.SetAttribute("CategoryName", data.Category.Name);
                    listView2.Items.Insert(listView2.SelectedIndices[0], data.Name).Tag = element;
                }
                else
                {
                    XmlElement element = CurrentPageElement.ChildNodes[1].AppendChild(CurrentWebMenu.CreateElement("Product")) as XmlElement;
                    element.SetAttribute("Name", data.Name);
                    element.SetAttribute("IngredientDescription", data.Note);
                    element.SetAttribute("OID", data.OID.ToString());
                    element.SetAttribute("UID", data.UID.ToString());
                    element.SetAttribute("CategoryName", data.Category.Name);
                    listView2.Items.Add(data.Name).Tag = element;
                }
                // Writes the documents and redraws, unless a load, display or selection update is
                // running.
                SaveWebMenu();
            }

            if (offerData != null)
            {
                if (listView1.SelectedIndices.Count > 0)
                {
                    XmlElement element = CurrentPageElement.ChildNodes[0].InsertBefore(CurrentWebMenu.CreateElement("Product"), CurrentPageElement.ChildNodes[0].ChildNodes[listView1.SelectedIndices[0]]) as XmlElement;
                    element.SetAttribute("Name", offerData.OfferElement.GetAttribute("Description"));
                    element.SetAttribute("OID", "0");
                    element.SetAttribute("UID", offerData.OfferElement.GetAttribute("UID"));
                    element.SetAttribute("Offer", true.ToString());
                    listView1.Items.Insert(listView1.SelectedIndices[0], offerData.OfferElement.GetAttribute("Description")).Tag = element;
                }
                else
                {
                    XmlElement element = CurrentPageElement.ChildNodes[0].AppendChild(CurrentWebMenu.CreateElement("Product")) as XmlElement;
                    element.SetAttribute("Name", offerData.OfferElement.GetAttribute("Description"));
                    element.SetAttribute("OID", "0");
                    element.SetAttribute("UID", offerData.OfferElement.GetAttribute("UID"));
                    element.SetAttribute("Offer", true.ToString());
                    listView1.Items.Add(offerData.OfferElement.GetAttribute("Description")).Tag = element;
                }
                SaveWebMenu();
            }

            if (catData != null)
            {
                // A dropped category adds one Product element per entry of catData.Products, in
                // that order, and saves after each one.
                foreach (Product product in catData.Products)
                {
                    if (listView2.SelectedIndices.Count > 0)
                    {
                        XmlElement element = CurrentPageElement.ChildNodes[1].InsertBefore(CurrentWebMenu.CreateElement("Product"), CurrentPageElement.ChildNodes[1].ChildNodes[listView2.SelectedIndices[0]]) as XmlElement;
                        element.SetAttribute("Name", product.Name);
                        element.SetAttribute("IngredientDescription", product.Note);
                        element.SetAttribute("OID", product.OID.ToString());
                        element.SetAttribute("UID", product.UID.ToString());
                        element.SetAttribute("CategoryName", product.Category.Name);
                        listView2.Items.Insert(listView2.SelectedIndices[0], product.Name).Tag = element;
                    }
                    else
                    {
                        XmlElement element = CurrentPageElement.ChildNodes[1].AppendChild(CurrentWebMenu.CreateElement("Product")) as XmlElement;
                        element.SetAttribute("Name", product.Name);
                        element.SetAttribute("IngredientDescription", product.Note);
                        element.SetAttribute("OID", product.OID.ToString());
                        element.SetAttribute("UID", product.UID.ToString());
                        element.SetAttribute("CategoryName", product.Category.Name);
                        listView2.Items.Add(product.Name).Tag = element;
                    }
                    SaveWebMenu();
                }
            }
            // File drops are taken only when exactly one file is dropped. Image.FromFile throws
            // for a file it cannot read as an image, and the empty catch then ignores the drop, so
            // nothing is added.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                try
                {
                    string[] fileList = (string[])e.Data.GetData(DataFormats.FileDrop, false);
                    if (fileList.Length==1)
                    {
                        FileInfo CustomImageInfo = new FileInfo(fileList[0]);
                        // The image is re-encoded as PNG base64 into ImageData before the using
                        // block disposes it, so the element carries the picture itself and only
                        // the file name is kept from the source.
                        using (Image CustomImage = Image.FromFile(CustomImageInfo.FullName))
                        if (CustomImage != null)
                        {
                            if (listView2.SelectedIndices.Count > 0)
                            {
                                XmlElement element = CurrentPageElement.ChildNodes[1].InsertBefore(CurrentWebMenu.CreateElement("Image"), CurrentPageElement.ChildNodes[1].ChildNodes[listView2.SelectedIndices[0]]) as XmlElement;
                                element.SetAttribute("Name", CustomImageInfo.Name);
                                element.SetAttribute("ImageData", ImageToBase64String(CustomImage, System.Drawing.Imaging.ImageFormat.Png));
                                listView2.Items.Insert(listView2.SelectedIndices[0], CustomImageInfo.Name).Tag = element;
                            }
                            else
                            {
                                XmlElement element = CurrentPageElement.ChildNodes[1].AppendChild(CurrentWebMenu.CreateElement("Image")) as XmlElement;
                                element.SetAttribute("Name", CustomImageInfo.Name);
                                element.SetAttribute("ImageData", ImageToBase64String(CustomImage, System.Drawing.Imaging.ImageFormat.Png));
                                listView2.Items.Add(CustomImageInfo.Name).Tag = element;
                            }
                            SaveWebMenu();
                        }
                    }
                }
                catch(Exception ex)
                {

                }
            }
            // The page is redrawn after every drop, even when nothing was added.
            ShowPage();
        }

        /// <summary>
        /// Writes CurrentWebMenu and CurrentFoodServerData to the local paths of the URIs they were
        /// loaded from, then redraws the page.
        /// </summary>
        private void SaveWebMenu()
        {
            // Any of the three flags stops the save. This keeps changes made while selecting,
            // loading a menu or showing page data from being written part-way.
            if (OnlistView1SelectionIndexChanged || OnLoadMenu || OnShowPageData == true)
                return;
            // new Uri(BaseURI).LocalPath turns the document's file URI back into a file-system
            // path. This needs a BaseURI that parses as a URI.
            CurrentWebMenu.Save(new Uri(CurrentWebMenu.BaseURI).LocalPath);
            CurrentFoodServerData.Save(new Uri(CurrentFoodServerData.BaseURI).LocalPath);
            ShowPage();
        }

        /// <summary>
        /// Decides at drag entry whether listView2 offers Copy: for a single file that opens as an
        /// image, or for items whose XML belongs to CurrentpriceList.
        /// </summary>
        private void listView2_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                try
                {
                    string[] fileList = (string[])e.Data.GetData(DataFormats.FileDrop, false);
                    // With more than one file, Effect is left unchanged.
                    if (fileList.Length == 1)
                    {
                        FileInfo CustomImageInfo = new FileInfo(fileList[0]);
                        // The file is opened only to test that it is an image. A failure lands in
                        // the catch, which refuses the drop.
                        using (Image CustomImage = Image.FromFile(CustomImageInfo.FullName))
                        if (CustomImage != null)
                        {
                            e.Effect = DragDropEffects.Copy;
                        }
                    }
                }
                catch(Exception ex)
                {
                    e.Effect = DragDropEffects.None;
                }
            }
            else
            {
                if (e.Data.GetDataPresent(typeof(Product)) || e.Data.GetDataPresent(typeof(Category)) || e.Data.GetDataPresent(typeof(ProductsUI.CategoryTreeNode)))
                {
                    Product data = (e.Data.GetData(typeof(Product)) as Product);
                    Category catData = (e.Data.GetData(typeof(Category)) as Category);
                    ProductsUI.OfferTreeNode offerData = (e.Data.GetData(typeof(ProductsUI.OfferTreeNode)) as ProductsUI.OfferTreeNode);
                    // Comparing OwnerDocument accepts only items dragged from the price list that
                    // is currently loaded; items of any other document get None.
                    if (data != null && data.ProductElement.OwnerDocument == CurrentpriceList)
                    {
                        e.Effect = DragDropEffects.Copy;
                    }
                    else
                    {
                        if (catData != null && catData.CategoryElement.OwnerDocument == CurrentpriceList)
                        {
                            e.Effect = DragDropEffects.Copy;
                        }
                        else
                        {
                            if (offerData != null && offerData.OfferElement.OwnerDocument == CurrentpriceList)
                            {
                                e.Effect = DragDropEffects.Copy;
                            }
                            else
                                e.Effect = DragDropEffects.None;
                        }
                    }

                }
            }
        }

        private void listView2_DragLeave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Runs on every mouse move over listView2. When the drop is accepted, it selects the row
        /// under the pointer so that listView2_DragDrop inserts before that row.
        /// </summary>
        private void listView2_DragOver(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                try
                {
                    string[] fileList = (string[])e.Data.GetData(DataFormats.FileDrop, false);
                    if (fileList.Length == 1)
                    {
                        FileInfo CustomImageInfo = new FileInfo(fileList[0]);
                        // Opening through a stream with image-data validation turned off keeps
                        // this repeated check cheaper than Image.FromFile; both using blocks close
                        // the file again.
                        using (FileStream CustomImageStream = File.OpenRead(CustomImageInfo.FullName))
                        using (Image CustomImage = Image.FromStream(CustomImageStream, false, false))
                        {
                            if (CustomImage != null)
                            {
                                e.Effect = DragDropEffects.Copy;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // An unreadable or non-image file refuses the drop and returns before the row
                    // tracking below.
                    e.Effect = DragDropEffects.None;
                    return;
                }
            }
            else
            {
                if (e.Data.GetDataPresent(typeof(Product)) || e.Data.GetDataPresent(typeof(Category)) || e.Data.GetDataPresent(typeof(ProductsUI.OfferTreeNode)))
                {
                    Product data = (e.Data.GetData(typeof(Product)) as Product);
                    Category catData = (e.Data.GetData(typeof(Category)) as Category);
                    ProductsUI.OfferTreeNode offerData = (e.Data.GetData(typeof(ProductsUI.OfferTreeNode)) as ProductsUI.OfferTreeNode);

                    // An item from another document refuses the drop and returns. Items that pass
                    // these checks reach the Copy assignment after this block, which replaces the
                    // None set at its end.
                    if (data != null && data.ProductElement.OwnerDocument != CurrentpriceList)
                    {
                        e.Effect = DragDropEffects.None;
                        return;
                    }
                    if (catData != null && catData.CategoryElement.OwnerDocument != CurrentpriceList)
                    {
                        e.Effect = DragDropEffects.None;
                        return;
                    }
                    if (offerData != null && offerData.OfferElement.OwnerDocument != CurrentpriceList)
                    {
                        e.Effect = DragDropEffects.None;
                        return;
                    }
                    e.Effect = DragDropEffects.None;
                }
                else
                {
                    // Data of any other kind returns without touching Effect or the selection.
                    return;
                }
            }
            e.Effect = DragDropEffects.Copy;
            // Hit test at x = 10 and the pointer's client y, so a row is found even when the
            // pointer is right of its text. For example, screen point (500, 400) over a list whose
            // client origin is at screen (420, 300) tests (10, 100).
            ListViewItem Item = listView2.GetItemAt(10, listView2.PointToClient(new Point(e.X, e.Y)).Y);
            // Below the last row the selection is cleared, so the drop appends at the end.
            if (Item == null)
            {
                listView2.SelectedItems.Clear();
                return;
            }
            // The hovered row becomes the only selected one, and the drop inserts before
            // SelectedIndices[0].
            if (!Item.Selected)
            {
                listView2.SelectedItems.Clear();
                if (Item != null)
                {
                    Item.Selected = true;
                }
            }
        }

        /// <summary>
        /// Delete removes every selected row of listView2 and its XML element, saving after each
        /// one, then selects a neighbour and redraws.
        /// </summary>
        private void listView2_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                // The selection is copied because selecting neighbours and removing rows change
                // SelectedItems during the loop. A neighbour selected here is not in the copy, so
                // it is not deleted as well.
                foreach (ListViewItem item in new ArrayList(listView2.SelectedItems))
                {
                    XmlElement element = (item.Tag as XmlElement);
                    element.ParentNode.RemoveChild(element);
                    SaveWebMenu();
                    // The new selection is the previous row, or row 1 when the first row is
                    // deleted, since row 1 becomes the first after removal. For example, deleting
                    // index 3 selects index 2; deleting index 0 of 4 rows selects the old index 1,
                    // which is index 0 afterwards.
                    if (item.Index-1 >= 0)
                    {
                        listView2.Items[item.Index - 1].Selected = true;
                    }
                    else
                    {
                        if (listView2.Items.Count > 1)
                        {
                            listView2.Items[1].Selected = true;
                        }
                    }
                    listView2.Items.Remove(item);
                }
                ShowPage();
            }
        }

        /// <summary>
        /// Drop target for listView1, writing into ChildNodes[0]. It handles the same four kinds of
        /// data as listView2_DragDrop, but builds product entries from group names and links the
        /// web menu to the source price list.
        /// </summary>
        private void listView1_DragDrop(object sender, DragEventArgs e)
        {
            Product data = (e.Data.GetData(typeof(Product)) as Product);
            Category catData = (e.Data.GetData(typeof(Category)) as Category);
            ProductsUI.OfferTreeNode offerData = (e.Data.GetData(typeof(ProductsUI.OfferTreeNode)) as ProductsUI.OfferTreeNode);
            if (data != null)
            {
                // The first product or category dropped copies MeridianPriceListOID from the price
                // list's root onto the web menu's root. Later drops keep the value already there.
                if (CurrentWebMenu.DocumentElement.GetAttribute("MeridianPriceListOID") == "")
                {
                    string priceListOID = data.ProductElement.OwnerDocument.DocumentElement.GetAttribute("MeridianPriceListOID");
                    CurrentWebMenu.DocumentElement.SetAttribute("MeridianPriceListOID", priceListOID);
                }
                if (listView1.SelectedIndices.Count > 0)
                {
                    // Climbs from the product's category to the nearest ancestor not marked
                    // HideOnIndernet. That category supplies CategoryName and decides, through its
                    // GroupAttributes, whether grouped children are added.
                    Category itemCategory = data.Category;
                    while (itemCategory.HideOnIndernet)
                        itemCategory = itemCategory.ParentCategory;
                    XmlElement element = CurrentPageElement.ChildNodes[0].InsertBefore(CurrentWebMenu.CreateElement("Product"), CurrentPageElement.ChildNodes[0].ChildNodes[listView1.SelectedIndices[0]]) as XmlElement;
                    // The row and the element show GroupName rather than Name, so the variants of
                    // one group appear as a single entry.
                    element.SetAttribute("Name", data.GroupName);
                    element.SetAttribute("OID", data.OID.ToString());
                    element.SetAttribute("UID", data.UID.ToString());
                    element.SetAttribute("CategoryName", itemCategory.Name);
                    element.SetAttribute("IngredientDescription", data.Note);
                    listView1.Items.Insert(listView1.SelectedIndices[0], data.GroupName).Tag = element;
                    // When the visible category has group attributes, each product in it whose
                    // GroupName matches gets a GroupedProduct child holding its UID and
                    // groupAttribute. For example, a group of three variants gives three children,
                    // including the dragged product when the category's list contains it.
                    if (itemCategory.GroupAttributes.Count > 0)
                    {
                        foreach (Product product in GetGroupedProducts(itemCategory, data))
                        {
                            XmlElement subElement = element.AppendChild(CurrentWebMenu.CreateElement("GroupedProduct")) as XmlElement;
                            subElement.SetAttribute("UID", product.UID.ToString());
                            subElement.SetAttribute("groupAttribute", product.GrouAttribute);
                        }
                    }
                }
                else
                {
                    Category itemCategory = data.Category;
                    while (itemCategory.HideOnIndernet)
                        itemCategory = itemCategory.ParentCategory;
                    XmlElement element = CurrentPageElement.ChildNodes[0].AppendChild(CurrentWebMenu.CreateElement("Product")) as XmlElement;
                    element.SetAttribute("Name", data.GroupName);
                    element.SetAttribute("OID", data.OID.ToString());
                    element.SetAttribute("UID", data.UID.ToString());
                    element.SetAttribute("CategoryName", itemCategory.Name);
                    element.SetAttribute("IngredientDescription", data.Note);
                    listView1.Items.Add(data.GroupName).Tag = element;
                    if (itemCategory.GroupAttributes.Count > 0)
                    {
                        foreach (Product product in GetGroupedProducts(itemCategory, data))
                        {
                            XmlElement subElement = element.AppendChild(CurrentWebMenu.CreateElement("GroupedProduct")) as XmlElement;
                            subElement.SetAttribute("UID", product.UID.ToString());
                            subElement.SetAttribute("groupAttribute", product.GrouAttribute);
                        }
                    }
                }
                SaveWebMenu();               
            }

            // Offers are stored with OID "0", an empty CategoryName, the offer's UID, and Offer =
            // "True" (the text of bool true), using the offer's Description as the name.
            if (offerData != null)
            {
                {
                    if (listView1.SelectedIndices.Count > 0)
                    {
                        XmlElement element = CurrentPageElement.ChildNodes[0].InsertBefore(CurrentWebMenu.CreateElement("Product"), CurrentPageElement.ChildNodes[0].ChildNodes[listView1.SelectedIndices[0]]) as XmlElement;
                        element.SetAttribute("Name", offerData.OfferElement.GetAttribute("Description"));
                        element.SetAttribute("OID", "0");
                        element.SetAttribute("CategoryName", "");
                        element.SetAttribute("UID", offerData.OfferElement.GetAttribute("UID"));
                        element.SetAttribute("Offer", true.ToString());
                        listView1.Items.Insert(listView1.SelectedIndices[0], offerData.OfferElement.GetAttribute("Description")).Tag = element;
                    }
                    else
                    {
                        XmlElement element = CurrentPageElement.ChildNodes[0].AppendChild(CurrentWebMenu.CreateElement("Product")) as XmlElement;
                        element.SetAttribute("Name", offerData.OfferElement.GetAttribute("Description"));
                        element.SetAttribute("OID", "0");
                        element.SetAttribute("CategoryName", "");
                        element.SetAttribute("UID", offerData.OfferElement.GetAttribute("UID"));
                        element.SetAttribute("Offer", true.ToString());
                        listView1.Items.Add(offerData.OfferElement.GetAttribute("Description")).Tag = element;
                    }
                    SaveWebMenu();
                }
            }

            // Products of a dropped category use their own Name and Category and get no
            // GroupedProduct children.
            if (catData != null)
            {
                if (CurrentWebMenu.DocumentElement.GetAttribute("MeridianPriceListOID") == "")
                {
                    string priceListOID = catData.CategoryElement.OwnerDocument.DocumentElement.GetAttribute("MeridianPriceListOID");
                    CurrentWebMenu.DocumentElement.SetAttribute("MeridianPriceListOID", priceListOID);
                }
                foreach (Product product in catData.Products)
                {
                    if (listView1.SelectedIndices.Count > 0)
                    {
                        XmlElement element = CurrentPageElement.ChildNodes[0].InsertBefore(CurrentWebMenu.CreateElement("Product"), CurrentPageElement.ChildNodes[0].ChildNodes[listView1.SelectedIndices[0]]) as XmlElement;
                        element.SetAttribute("Name", product.Name);
                        element.SetAttribute("IngredientDescription", product.Note);
                        element.SetAttribute("OID", product.OID.ToString());
                        element.SetAttribute("UID", product.UID.ToString());
                        element.SetAttribute("CategoryName", product.Category.Name);
                        listView1.Items.Insert(listView1.SelectedIndices[0], product.Name).Tag = element;
                    }
                    else
                    {
                        XmlElement element = CurrentPageElement.ChildNodes[0].AppendChild(CurrentWebMenu.CreateElement("Product")) as XmlElement;
                        element.SetAttribute("Name", product.Name);
                        element.SetAttribute("IngredientDescription", product.Note);
                        element.SetAttribute("OID", product.OID.ToString());
                        element.SetAttribute("UID", product.UID.ToString());
                        element.SetAttribute("CategoryName", product.Category.Name);
                        listView1.Items.Add(product.Name).Tag = element;
                    }
                    SaveWebMenu();
                }               
            }

                // A single image file is embedded as a PNG base64 Image element, exactly as in
                // listView2_DragDrop but in ChildNodes[0].
                if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                try
                {
                    string[] fileList = (string[])e.Data.GetData(DataFormats.FileDrop, false);
                    if (fileList.Length == 1)
                    {
                        FileInfo CustomImageInfo = new FileInfo(fileList[0]);
                        using (Image CustomImage = Image.FromFile(CustomImageInfo.FullName))
                        if (CustomImage != null)
                        {
                            if (listView1.SelectedIndices.Count > 0)
                            {
                                XmlElement element = CurrentPageElement.ChildNodes[0].InsertBefore(CurrentWebMenu.CreateElement("Image"), CurrentPageElement.ChildNodes[0].ChildNodes[listView1.SelectedIndices[0]]) as XmlElement;
                                element.SetAttribute("Name", CustomImageInfo.Name);
                                element.SetAttribute("ImageData", ImageToBase64String(CustomImage, System.Drawing.Imaging.ImageFormat.Png));
                                listView1.Items.Insert(listView1.SelectedIndices[0], CustomImageInfo.Name).Tag = element;
                            }
                            else
                            {
                                XmlElement element = CurrentPageElement.ChildNodes[0].AppendChild(CurrentWebMenu.CreateElement("Image")) as XmlElement;
                                element.SetAttribute("Name", CustomImageInfo.Name);
                                element.SetAttribute("ImageData", ImageToBase64String(CustomImage, System.Drawing.Imaging.ImageFormat.Png));
                                listView1.Items.Add(CustomImageInfo.Name).Tag = element;
                            }
                            SaveWebMenu();
                        }
                    }
                }
                catch (Exception ex)
                {

                }
            }
            ShowPage();
        }

        /// <summary>
        /// Scans productCategory.GetAllProducst() in order and returns every product whose
        /// GroupName equals the given product's, using exact, case-sensitive string equality.
        /// Returns an empty list when nothing matches.
        /// </summary>
        private List<Product> GetGroupedProducts(Category productCategory, Product product)
        {
            List<Product> list = new List<Product>();
            foreach (Product gp in productCategory.GetAllProducst())
            {
                if(product.GroupName == gp.GroupName)list.Add(gp);
            }
            return list;
        }


        /// <summary>
        /// Convert Image to Base64 String
        /// </summary>
        /// <param name="imageData">Image</param>
        /// <param name="imageFormat">Image format</param>
        /// <returns>Base64 string</returns>
        public string ImageToBase64String(Image imageData, System.Drawing.Imaging.ImageFormat imageFormat)
        {
            string strData;
            // The whole encoded buffer is converted; ImageFromBase64String reverses this.
            MemoryStream ms = new MemoryStream();
            imageData.Save(ms, imageFormat);
            strData = System.Convert.ToBase64String(ms.ToArray());
            ms.Close();
            ms = null;
            return strData;
        }

        /// <summary>
        /// Convert Image Base64 String to Image
        /// </summary>
        /// <param name="base64">Base64 String</param>
        /// <returns></returns>
        public Image ImageFromBase64String(string base64)
        {
            // A null or empty string returns null rather than an image. Text that is not valid
            // base64 makes Convert.FromBase64String throw FormatException.
            if (string.IsNullOrEmpty(base64))
                return null;
            byte[] data = System.Convert.FromBase64String(base64);
            // The stream is not disposed: GDI+ needs the source stream of Image.FromStream to stay
            // open for the image's lifetime.
            MemoryStream ms = new MemoryStream(data);
            Image img = Image.FromStream(ms);
            return img;
        }

        /// <summary>
        /// Delete in listView1 removes rows and their XML elements with the same
        /// neighbour-selection rule as listView2_KeyUp.
        /// </summary>
        private void listView1_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                foreach (ListViewItem item in new ArrayList(listView1.SelectedItems))
                {
                    XmlElement element = (item.Tag as XmlElement);
                    element.ParentNode.RemoveChild(element);
                    SaveWebMenu();
                    if (item.Index - 1 >= 0)
                    {
                        listView1.Items[item.Index - 1].Selected = true;
                    }
                    else
                    {
                        if (listView1.Items.Count>1)
                        {
                            listView1.Items[1].Selected = true;
                        }
                    }
                    listView1.Items.Remove(item);
                }
                ShowPage();
            }
        }

        private void ProductFontBtn_Click(object sender, EventArgs e)
        {
            // The font dialog needs WPF; where it is missing the click changes nothing.
            try
            {
                // Exceptions thrown outside ChooseProductFont's inner try, such as while creating
                // the WPF dialog, end up here and are ignored.
                ChooseProductFont(sender, e);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Presets the WPF font chooser from the ProductFont label and the stored weight and style.
        /// On OK it updates the label and writes family, size, colour, weight, style, the embedded
        /// font file and a measured text height onto the web menu root.
        /// </summary>
        private void ChooseProductFont(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            Label PresentationFont = ProductFont;
            FontChooser.FontChooser dlg = new FontChooser.FontChooser();
            dlg.FontColor = System.Windows.Media.Color.FromArgb(PresentationFont.ForeColor.A, PresentationFont.ForeColor.R, PresentationFont.ForeColor.G, PresentationFont.ForeColor.B);
            dlg.SelectedFontFamily = new System.Windows.Media.FontFamily(PresentationFont.Font.FontFamily.Name);
            dlg.SelectedFontSize = PresentationFont.Font.Size;
            dlg.FontColor = System.Windows.Media.Color.FromArgb(PresentationFont.ForeColor.A, PresentationFont.ForeColor.R, PresentationFont.ForeColor.G, PresentationFont.ForeColor.B);
            if (CurrentPageElement != null)
            {
                int weight = 0;
                // A missing or non-numeric ProductFontWeight leaves the dialog's default weight.
                if (int.TryParse(CurrentWebMenu.DocumentElement.GetAttribute("ProductFontWeight"), out weight))
                {
                    dlg.SelectedFontWeight = System.Windows.FontWeight.FromOpenTypeWeight(weight);
                }

                // The stored style is compared with the names of the WPF FontStyles values; any
                // other text leaves the default style.
                if (System.Windows.FontStyles.Italic.ToString() == CurrentWebMenu.DocumentElement.GetAttribute("ProductFontStyle"))
                    dlg.SelectedFontStyle = System.Windows.FontStyles.Italic;
                if (System.Windows.FontStyles.Normal.ToString() == CurrentWebMenu.DocumentElement.GetAttribute("ProductFontStyle"))
                    dlg.SelectedFontStyle = System.Windows.FontStyles.Normal;
                if (System.Windows.FontStyles.Oblique.ToString() == CurrentWebMenu.DocumentElement.GetAttribute("ProductFontStyle"))
                    dlg.SelectedFontStyle = System.Windows.FontStyles.Oblique;
            }
            // ShowDialog returns bool?, and its Value is true only when the dialog was accepted.
            if (dlg.ShowDialog().Value)
            {
                try
                {
                    // The label shows the chosen family at the dialog's full size, while the size
                    // stored below is reduced.
                    PresentationFont.Font = new Font(new FontFamily(dlg.SelectedFontFamily.Source), (float)dlg.SelectedFontSize);
                    PresentationFont.Text = PresentationFont.Font.FontFamily.Name;
                    // The stored size is the dialog size divided by 1.7; for example, 17 becomes
                    // 10 and 12 becomes about 7.06. The height measurement below also uses this
                    // reduced size.
                    dlg.SelectedFontSize = dlg.SelectedFontSize / 1.7;
                    PresentationFont.ForeColor = System.Drawing.Color.FromArgb(dlg.FontColor.A, dlg.FontColor.R, dlg.FontColor.G, dlg.FontColor.B);
                    CurrentWebMenu.DocumentElement.SetAttribute("ProductFontFamilyName", dlg.SelectedFontFamily.Source);
                    // LCID 1033 is en-US, so numbers are written with "." as the decimal separator
                    // whatever the user's culture is.
                    CurrentWebMenu.DocumentElement.SetAttribute("ProductFontSize", dlg.SelectedFontSize.ToString(System.Globalization.CultureInfo.GetCultureInfo(1033)));
                    // ToArgb packs alpha, red, green and blue into one int, so opaque colours are
                    // negative; opaque black is stored as -16777216.
                    CurrentWebMenu.DocumentElement.SetAttribute("ProductFontColor", PresentationFont.ForeColor.ToArgb().ToString());
                    // The weight is stored as its OpenType number (400 for normal, 700 for bold),
                    // and ProductFontWeightName keeps its WPF name.
                    CurrentWebMenu.DocumentElement.SetAttribute("ProductFontWeight", dlg.SelectedFontWeight.ToOpenTypeWeight().ToString(System.Globalization.CultureInfo.GetCultureInfo(1033)));
                    CurrentWebMenu.DocumentElement.SetAttribute("ProductFontWeightName", dlg.SelectedFontWeight.ToString());
                    CurrentWebMenu.DocumentElement.SetAttribute("ProductFontStyle", dlg.SelectedFontStyle.ToString());
                    string fontFile = "";
                    // Looks up the font file by family name. When it is found and exists, its
                    // bytes go to SaveFont under the file name and ProductFontFileName is updated.
                    // Otherwise the font-file attributes from an earlier choice are left as they
                    // were.
                    if (WidowsFonts.FontFamilyFiles.TryGetValue(PresentationFont.Font.FontFamily.Name, out fontFile))
                    {
                        if (File.Exists(fontFile))
                        {
                            FileInfo fileInfo = new FileInfo(fontFile);
                            Stream fontStream = File.OpenRead(fontFile);
                            byte[] fontBytes = new byte[fontStream.Length];
                            fontStream.Read(fontBytes, 0, fontBytes.Length);
                            fontStream.Close();
                            CurrentWebMenu.DocumentElement.SetAttribute("ProductFontFile", "");
                            SaveFont(CurrentWebMenu.DocumentElement, fileInfo.Name, fontBytes);
                            CurrentWebMenu.DocumentElement.SetAttribute("ProductFontFileName", fileInfo.Name);
                        }
                    }
                    // Measures "ABC" in the chosen typeface at the reduced size and stores its
                    // height in en-US number format as ProductFontHeigh.
                    System.Windows.Media.FormattedText text = new System.Windows.Media.FormattedText("ABC",
                        System.Globalization.CultureInfo.CurrentCulture, System.Windows.FlowDirection.LeftToRight, new System.Windows.Media.Typeface(dlg.SelectedFontFamily,
                        dlg.SelectedFontStyle, dlg.SelectedFontWeight, dlg.SelectedFontStretch), dlg.SelectedFontSize,
                        new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(PresentationFont.ForeColor.A, PresentationFont.ForeColor.R, PresentationFont.ForeColor.G, PresentationFont.ForeColor.B)));
                    CurrentWebMenu.DocumentElement.SetAttribute("ProductFontHeigh", text.Height.ToString(System.Globalization.CultureInfo.GetCultureInfo(1033)));
                    SaveWebMenu();
                }
                catch (Exception ex)
                {
                    // A failure while applying the font shows its message. Attributes set before
                    // the failure stay in the document without being saved here.
                    MessageBox.Show(ex.Message);
                }
            }
            // The cursor is restored and the page redrawn whether the dialog was accepted or
            // cancelled.
            this.Cursor = Cursors.Default;
            ShowPage();
        }


    }
}
