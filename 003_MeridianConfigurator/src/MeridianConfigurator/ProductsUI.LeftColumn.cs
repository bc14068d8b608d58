/*
 * Handles the left-hand lists of the product editor: the current page's item list (listView1), a
 * second list (listView2), dropping items onto the page, deleting rows and filling the name and
 * description boxes. A dropped product, offer, category or single image file becomes an element
 * under the first child of CurrentPageElement. It also gets a ListViewItem whose Tag holds that
 * element, so list order mirrors XML child order. Each edit ends in SaveWebMenu, which either
 * stamps the graphic menu document or writes the web menu and food server data back to their
 * files, and then calls ShowPage. SaveWebMenu does nothing while OnlistView1SelectionIndexChanged,
 * OnLoadMenu or OnShowPageData is set, so selection changes made from code do not trigger saves.
 */
using System;
using System.Net.Http;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using WinFormUserIterface;
using System.Drawing;
using System.Xml;
using System.IO;
using System.Collections.Generic;
using UIACTIVEXLib;
using WebMenuView;
using Newtonsoft.Json;
using System.Globalization;

namespace MeridianConfigurator
{
	public partial class ProductsUI : Form, IDialog, IGuestView, IMenuCommadImage
	{
        private void OfferViewBkgColorBtn_Click(object sender, EventArgs e)
        {

        }


        private void OfferBackgrounImageBtn_Click(object sender, EventArgs e)
        {

        }



        private void COfferTitleBtn_Click(object sender, EventArgs e)
        {
            
        }

        private void OfferTitleBtn_Click(object sender, EventArgs e)
        {
            
        }

        private void OfferTitle_TextChanged(object sender, EventArgs e)
        {
            
        }




        /// <summary>
        /// Writes the box text as MinimumOrderPrice on the food server data root and saves straight
        /// away, so each text change causes a save. Nothing happens while CurrentWebMenu is null.
        /// </summary>
        private void MinOrderPrice_TextChanged(object sender, EventArgs e)
        {
            if (CurrentWebMenu != null)
            {
                CurrentFoodServerData.DocumentElement.SetAttribute("MinimumOrderPrice", textBox1.Text);
                SaveWebMenu();
            }
        }

        /// <summary>
        /// There are two save paths. With a graphic menu open, only its in-memory document is
        /// stamped, and this method writes no file itself. Otherwise, both XML documents are
        /// written to disk. Either path returns early while any of the three busy flags is set, and
        /// ShowPage is skipped too.
        /// </summary>
        private void SaveWebMenu()
        {
            if (CurrentGraphicMenuEx != null)
            {
                if (OnlistView1SelectionIndexChanged || OnLoadMenu || OnShowPageData)
                    return;
                // The UTC time is formatted with a fixed culture, so the stored text does not
                // depend on the user's regional settings.
                DateTime SaveTime = DateTime.Now.ToUniversalTime();
                CurrentGraphicMenuEx.GraphicMenuDoc.DocumentElement.SetAttribute("SaveTime", SaveTime.ToString(CultureInfo.GetCultureInfo(1033)));
                // Timestamp is emptied each time a new SaveTime is written.
                CurrentGraphicMenuEx.GraphicMenuDoc.DocumentElement.SetAttribute("Timestamp", "");
                ShowPage();
            }
            else
            {
                if (OnlistView1SelectionIndexChanged || OnLoadMenu || OnShowPageData)
                    return;

                CurrentWebMenu.Save(new Uri(CurrentWebMenu.BaseURI).LocalPath);
                CurrentFoodServerData.Save(new Uri(CurrentFoodServerData.BaseURI).LocalPath);
                ShowPage();
            }
        }

        /// <summary>
        /// Shows the selected page row in the description editors. Selecting here clears any
        /// selection in MenuCategories and listView2, so only one list supplies
        /// selectedProductElement. If this handler is re-entered while the flag is set, it returns
        /// at once.
        /// </summary>
        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (OnlistView1SelectionIndexChanged)
                return;

            if (listView1.SelectedIndices.Count > 0)
            {
                // The selection is copied into an ArrayList first because deselecting items
                // changes SelectedItems while it is being enumerated.
                foreach (ListViewItem item in new System.Collections.ArrayList(MenuCategories.SelectedItems))
                    item.Selected = false;
            }

            // The flag is set before listView2 is cleared and the text loaded, so SaveWebMenu
            // ignores edits raised meanwhile. The finally block resets it even if loading throws.
            OnlistView1SelectionIndexChanged = true;
            try
            {
                if (listView1.SelectedIndices.Count > 0)
                {
                    // The Tag is the XML element created for this row when it was dropped or
                    // loaded.
                    selectedProductElement = listView1.SelectedItems[0].Tag as XmlElement;

                    IngredientsDescription.Enabled = true;
                    ProductDescription.Enabled = true;
                    if (listView2.SelectedIndices.Count != 0)
                    {
                        listView2.SelectedItems.Clear();
                    }

                    // The chosen translation language name is mapped through cinfo to a culture
                    // name. An empty choice passes null. LoadNameDescription reads the language
                    // from LanguageContext.CurrentLanguageName inside this using scope.
                    var languageName = TranslationLanguage.Text;
                    string tob = null;
                    if (!string.IsNullOrWhiteSpace(languageName))
                    {
                        tob = cinfo[languageName].Name;
                    }
                    using (new LanguageContext(tob))
                    {
                        LoadNameDescription(selectedProductElement);
                    }
                }
                else
                {
                    // The editors are cleared only when listView2 has no selection either, because
                    // a row there may still be the active element.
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
                OnlistView1SelectionIndexChanged = false;
            }

            // Image rows expose their four photo margins, and a missing attribute shows as 0. For
            // example, an element with only PhotoLeftMargin="4" shows 4, 0, 0, 0.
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

        /// <summary>
        /// Keeps the single column 5 pixels narrower than the control; for example, a 300-pixel
        /// list gets a 295-pixel column.
        /// </summary>
        private void listView1_Resize(object sender, EventArgs e)
        {
            listView1.Columns[0].Width = listView1.Width - 5;
        }

        /// <summary>
        /// Returns every product of the category whose GroupName equals the given product's
        /// GroupName, in the order GetAllProducst yields them. A category with no such product
        /// gives an empty list.
        /// </summary>
        private List<Product> GetGroupedProducts(Category productCategory, Product product)
        {


            List<Product> groupResults = new List<Product>();
            foreach (Product prod in productCategory.GetAllProducst())
            {
                if (product.GroupName == prod.GroupName)
                {
                    groupResults.Add(prod);
                }

            }

            return groupResults;
        }


        /// <summary>
        /// Handles drops on the page list. A new element goes before the first selected row, or at
        /// the end when nothing is selected, under CurrentPageElement.ChildNodes[0]. The list row
        /// is inserted at the same index, so rows and XML children stay aligned. A product, offer
        /// node, category and file list are checked one after another. ShowPage runs at the end
        /// unless the price list check returns early.
        /// </summary>
        private void listView1_DragDrop(object sender, DragEventArgs e)
        {
            // GetData yields null for a format the drag does not carry, so only the variables for
            // the carried types are non-null.
            Product MenuProduct = e.Data.GetData(typeof(Product)) as Product;
            Category MenuCategory = e.Data.GetData(typeof(Category)) as Category;
            OfferTreeNode OfferNode = e.Data.GetData(typeof(OfferTreeNode)) as OfferTreeNode;

            if (MenuProduct != null)
            {

                // The first product dropped on a menu without a price list sets
                // MeridianPriceListOID to its price list UID in lower case. A later product from a
                // different price list is refused with a message, and nothing is added.
                if (CurrentWebMenu.DocumentElement.GetAttribute("MeridianPriceListOID") == "")
                {
                    CurrentWebMenu.DocumentElement.SetAttribute("MeridianPriceListOID", MenuProduct.Category.PriceListEx.UID.ToString().ToLower());
                }
                // Both sides are lower-cased, so the comparison ignores letter case in the stored
                // UID.
                if (CurrentWebMenu.DocumentElement.GetAttribute("MeridianPriceListOID").ToLower() != MenuProduct.Category.PriceListEx.UID.ToString().ToLower())
                {
                    MessageBox.Show("Menu price list mismatch");
                    return;
                }
                if (listView1.SelectedIndices.Count > 0)
                {
                    Category categoryElement = MenuProduct.Category;
                    // Climbs ParentCategory while HideOnIndernet is true. CategoryName and
                    // lg_catname are therefore taken from the first ancestor where it is false;
                    // for example, a product in a hidden 'Sauces' under 'Mains' is stored with
                    // 'Mains'.
                    while (categoryElement.HideOnIndernet)
                        categoryElement = categoryElement.ParentCategory;

                    // The selected row index is used as a child index. This depends on
                    // ChildNodes[0] holding exactly one child per list row, in the same order.
                    XmlElement element = CurrentPageElement.ChildNodes[0].InsertBefore(CurrentWebMenu.CreateElement("Product"), CurrentPageElement.ChildNodes[0].ChildNodes[listView1.SelectedIndices[0]]) as XmlElement;
                    element.SetAttribute("Name", MenuProduct.GroupName);
                    element.SetAttribute("OID", MenuProduct.OID.ToString());
                    element.SetAttribute("UID", MenuProduct.UID.ToString());
                    element.SetAttribute("CategoryName", categoryElement.Name);
                    element.SetAttribute("IngredientDescription", MenuProduct.Note);
                    // Translation subtrees are copied by InnerXml. The category's lg_name becomes
                    // lg_catname, and the product's lg_name and lg_note keep their names.
                    // LoadNameDescription later reads translations from these copies on the menu
                    // element.
                    if (categoryElement.CategoryElement.SelectSingleNode("lg_name") != null)
                    {
                        var lgNameElement = element.OwnerDocument.CreateElement("lg_catname");
                        lgNameElement.InnerXml = categoryElement.CategoryElement.SelectSingleNode("lg_name").InnerXml;
                        element.AppendChild(lgNameElement);
                    }

                    
                        var nameDescElement = MenuProduct.ProductElement.SelectSingleNode("lg_name") as XmlElement;
                        if (nameDescElement != null)
                        {
                            var lgNameElement = element.OwnerDocument.CreateElement("lg_name");
                            lgNameElement.InnerXml = nameDescElement.InnerXml;

                            element.AppendChild(lgNameElement);
                    }

                    var ingrDescElement = MenuProduct.ProductElement.SelectSingleNode("lg_note") as XmlElement;
                    if (ingrDescElement != null)
                    {
                        var lgNoteElement = element.OwnerDocument.CreateElement("lg_note");
                        lgNoteElement.InnerXml = ingrDescElement.InnerXml;
                        element.AppendChild(lgNoteElement);
                    }

                    // The row is inserted at the same index used for the XML insert, so the new
                    // row lands directly above the selected one.
                    ListViewItem sitem = listView1.Items.Insert(listView1.SelectedIndices[0], MenuProduct.GroupName);
                    sitem.Tag = element;

                    // When the category defines group attributes, each product sharing the group
                    // name is recorded as a GroupedProduct child with its UID and GrouAttribute
                    // value.
                    if (categoryElement.GroupAttributes.Count > 0)
                    {
                        foreach (Product prod in GetGroupedProducts(categoryElement, MenuProduct))

                        {
                            XmlElement productElement = element.AppendChild(CurrentWebMenu.CreateElement("GroupedProduct")) as XmlElement;
                            productElement.SetAttribute("UID", prod.UID.ToString());
                            productElement.SetAttribute("groupAttribute", prod.GrouAttribute);

                        }
                    }


                }
                else
                {
                    // Appending at the end stores the same lg_catname, lg_name and lg_note copies.
                    // Translations for such entries are then found as for inserted entries.
                    Category categoryElement = MenuProduct.Category;
                    while (categoryElement.HideOnIndernet)
                        categoryElement = categoryElement.ParentCategory;

                    XmlElement element = CurrentPageElement.ChildNodes[0].AppendChild(CurrentWebMenu.CreateElement("Product")) as XmlElement;
                    element.SetAttribute("Name", MenuProduct.GroupName);
                    element.SetAttribute("OID", MenuProduct.OID.ToString());
                    element.SetAttribute("UID", MenuProduct.UID.ToString());
                    element.SetAttribute("CategoryName", categoryElement.Name);
                    element.SetAttribute("IngredientDescription", MenuProduct.Note);
                    if (categoryElement.CategoryElement.SelectSingleNode("lg_name") != null)
                    {
                        var lgNameElement = element.OwnerDocument.CreateElement("lg_catname");
                        lgNameElement.InnerXml = categoryElement.CategoryElement.SelectSingleNode("lg_name").InnerXml;
                        element.AppendChild(lgNameElement);
                    }
                    var nameDescElement = MenuProduct.ProductElement.SelectSingleNode("lg_name") as XmlElement;
                    if (nameDescElement != null)
                    {
                        var lgNameElement = element.OwnerDocument.CreateElement("lg_name");
                        lgNameElement.InnerXml = nameDescElement.InnerXml;
                        element.AppendChild(lgNameElement);
                    }
                    var ingrDescElement = MenuProduct.ProductElement.SelectSingleNode("lg_note") as XmlElement;
                    if (ingrDescElement != null)
                    {
                        var lgNoteElement = element.OwnerDocument.CreateElement("lg_note");
                        lgNoteElement.InnerXml = ingrDescElement.InnerXml;
                        element.AppendChild(lgNoteElement);
                    }

                    // Add puts the row last, matching the AppendChild above.
                    listView1.Items.Add(MenuProduct.GroupName).Tag = element;

                    if (categoryElement.GroupAttributes.Count > 0)
                    {
                        foreach (Product prod in GetGroupedProducts(categoryElement, MenuProduct))

                        {
                            XmlElement productElement = element.AppendChild(CurrentWebMenu.CreateElement("GroupedProduct")) as XmlElement;
                            productElement.SetAttribute("UID", prod.UID.ToString());
                            productElement.SetAttribute("groupAttribute", prod.GrouAttribute);

                        }
                    }
                }

                // The source price list document becomes CurrentpriceList. ProductPrices is
                // rebuilt from every product element anywhere in it, keyed by UID, and a repeated
                // UID keeps the last element found.
                XmlDocument xdoc = MenuProduct.Category.CategoryElement.OwnerDocument;
                CurrentpriceList = xdoc;
                ProductPrices.Clear();
                foreach (XmlNode node in xdoc.DocumentElement.SelectNodes("//product"))
                {
                    string MenuProductUid = (node as XmlElement).GetAttribute("UID");
                    string MenuProductPrice = (node as XmlElement)?.GetAttribute("Price");
                    ProductPrices[MenuProductUid] = node as XmlElement;
                }
                SaveWebMenu();
             }
            // An offer is stored as a Product element with OID 0, an empty CategoryName and
            // Offer="True". Its name and list text come from the offer's Description, and no price
            // list check applies.
            if (OfferNode != null)
            {


                if (listView1.SelectedIndices.Count > 0)
                {
                    XmlElement element = CurrentPageElement.ChildNodes[0].InsertBefore(CurrentWebMenu.CreateElement("Product"), CurrentPageElement.ChildNodes[0].ChildNodes[listView1.SelectedIndices[0]]) as XmlElement;
                    element.SetAttribute("Name", OfferNode.OfferElement.GetAttribute("Description"));
                    element.SetAttribute("OID", "0");
                    element.SetAttribute("CategoryName", "");
                    element.SetAttribute("UID", OfferNode.OfferElement.GetAttribute("UID"));
                    element.SetAttribute("Offer", true.ToString());

                    ListViewItem sitem = listView1.Items.Insert(listView1.SelectedIndices[0], OfferNode.OfferElement.GetAttribute("Description"));
                    sitem.Tag = element;
                }
                else
                {
                    XmlElement element = CurrentPageElement.ChildNodes[0].AppendChild(CurrentWebMenu.CreateElement("Product")) as XmlElement;
                    element.SetAttribute("Name", OfferNode.OfferElement.GetAttribute("Description"));
                    element.SetAttribute("OID", "0");
                    element.SetAttribute("CategoryName", "");
                    element.SetAttribute("UID", OfferNode.OfferElement.GetAttribute("UID"));
                    element.SetAttribute("Offer", true.ToString());

                    listView1.Items.Add(OfferNode.OfferElement.GetAttribute("Description")).Tag = element;
                }

                SaveWebMenu();


            }

            // A category is stored as a Product element with an empty Name, the category's CATUID
            // as UID and Category="True". Here an empty MeridianPriceListOID is filled from the
            // category's price list.
            if (MenuCategory != null)
            {
                if (CurrentWebMenu.DocumentElement.GetAttribute("MeridianPriceListOID") == "")
                {
                    CurrentWebMenu.DocumentElement.SetAttribute("MeridianPriceListOID", MenuCategory.PriceListEx.UID.ToString().ToLower());
                }
                if (listView1.SelectedIndices.Count > 0)
                {
                    XmlElement element = CurrentPageElement.ChildNodes[0].InsertBefore(CurrentWebMenu.CreateElement("Product"), CurrentPageElement.ChildNodes[0].ChildNodes[listView1.SelectedIndices[0]]) as XmlElement;
                    element.SetAttribute("Name", "");
                    element.SetAttribute("OID", MenuCategory.OID.ToString());
                    element.SetAttribute("UID", MenuCategory.CATUID.ToString());
                    element.SetAttribute("CategoryName", MenuCategory.Name);
                    element.SetAttribute("Category", true.ToString());

                    ListViewItem sitem = listView1.Items.Insert(listView1.SelectedIndices[0], MenuCategory.Name);
                    sitem.Tag = element;
                }
                else
                {
                    XmlElement element = CurrentPageElement.ChildNodes[0].AppendChild(CurrentWebMenu.CreateElement("Product")) as XmlElement;
                    element.SetAttribute("Name", "");
                    element.SetAttribute("OID", MenuCategory.OID.ToString());
                    element.SetAttribute("UID", MenuCategory.CATUID.ToString());
                    element.SetAttribute("CategoryName", MenuCategory.Name);
                    element.SetAttribute("Category", true.ToString());

                    listView1.Items.Add(MenuCategory.Name).Tag = element;
                }
                // ProductPrices is rebuilt the same way as for a product drop, from the category's
                // price list document.
                XmlDocument xdoc = MenuCategory.CategoryElement.OwnerDocument;
                CurrentpriceList = xdoc;
                ProductPrices.Clear();
                foreach (XmlNode node in xdoc.DocumentElement.SelectNodes("//product"))
                {
                    string MenuProductUid = (node as XmlElement).GetAttribute("UID");
                    string MenuProductPrice = (node as XmlElement)?.GetAttribute("Price");
                    ProductPrices[MenuProductUid] = node as XmlElement;
                }
                SaveWebMenu();
            }
            // Only a single dropped file is handled; a drop of two or more files adds nothing. Any
            // exception from reading or encoding the file is caught and ignored.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                try
                {
                    string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
                    if (files.Length == 1)
                    {
                        FileInfo fileInfo = new FileInfo(files[0]);
                        // Disposing the decoded image releases the file that Image.FromFile keeps
                        // open, after it has been re-encoded as PNG in base64 for ImageData.
                        using (Image img = Image.FromFile(fileInfo.FullName))
                        if (img != null)
                        {
                            if (listView1.SelectedIndices.Count > 0)
                            {
                                XmlElement element = CurrentPageElement.ChildNodes[0].InsertBefore(CurrentWebMenu.CreateElement("Image"), CurrentPageElement.ChildNodes[0].ChildNodes[listView1.SelectedIndices[0]]) as XmlElement;
                                element.SetAttribute("Name", fileInfo.Name);
                                element.SetAttribute("ImageData", ImageToBase64String(img, System.Drawing.Imaging.ImageFormat.Png));

                                ListViewItem sitem = listView1.Items.Insert(listView1.SelectedIndices[0], fileInfo.Name);
                                sitem.Tag = element;
                            }
                            else
                            {
                                XmlElement element = CurrentPageElement.ChildNodes[0].AppendChild(CurrentWebMenu.CreateElement("Image")) as XmlElement;
                                element.SetAttribute("Name", fileInfo.Name);
                                element.SetAttribute("ImageData", ImageToBase64String(img, System.Drawing.Imaging.ImageFormat.Png));

                                listView1.Items.Add(fileInfo.Name).Tag = element;
                            }
                            SaveWebMenu();
                        }
                    }

                }
                catch (Exception)
                {
                }

            }
            ShowPage();

        }

        /// <summary>
        /// Delete removes each selected row and its XML element, with a save after each removal.
        /// Before a row goes, the row above it is selected, or row 1 when row 0 is deleted, so a
        /// selection remains for later deletes and drop placement.
        /// </summary>
        private void listView1_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                // The loop runs over a copy because removing items and changing the selection both
                // alter SelectedItems.
                foreach (ListViewItem item in new System.Collections.ArrayList(listView1.SelectedItems))
                {
                    XmlElement element = item.Tag as XmlElement;
                    element.ParentNode.RemoveChild(element);
                    SaveWebMenu();
                    // For example, deleting row 3 selects row 2. Deleting row 0 of several selects
                    // row 1, which becomes row 0 once the item is removed.
                    if ((item.Index - 1) >= 0)
                    {
                        listView1.Items[item.Index - 1].Selected = true;
                    }
                    else if (listView1.Items.Count > 1)
                    {
                        listView1.Items[1].Selected = true;
                    }
                    listView1.Items.Remove(item);
                }
                ShowPage();

            }
        }
        /// <summary>
        /// Allows a copy when the drag holds one file that opens as an image, or a product or an
        /// offer node. The file is decoded once here just to test it, and a failure sets the effect
        /// to None.
        /// </summary>
        private void listView1_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                try
                {
                    string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
                    if (files.Length == 1)
                    {
                        FileInfo fileInfo = new FileInfo(files[0]);
                        using (Image img = Image.FromFile(fileInfo.FullName))
                        if (img != null)
                        {
                            e.Effect = DragDropEffects.Copy;

                        }
                    }

                }
                catch (Exception)
                {
                    e.Effect = DragDropEffects.None;
                }
            }
            else if (e.Data.GetDataPresent(typeof(Product)) || e.Data.GetDataPresent(typeof(OfferTreeNode)))
            {
                e.Effect = DragDropEffects.Copy;
            }
            else
                e.Effect = DragDropEffects.None;
        }

        /// <summary>
        /// Runs on each mouse move during a drag. A file that fails to load ends with no effect,
        /// and a drag with none of the known formats leaves the effect as it was. In every other
        /// case the effect becomes Copy and the row under the pointer is selected. That selection
        /// decides where DragDrop inserts, and no row under the pointer clears the selection so the
        /// drop appends.
        /// </summary>
        private void listView1_DragOver(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                try
                {
                    string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
                    if (files.Length == 1)
                    {
                        FileInfo fileInfo = new FileInfo(files[0]);
                        using (Image img = Image.FromFile(fileInfo.FullName))
                        if (img != null)
                        {
                            e.Effect = DragDropEffects.Copy;

                        }
                    }

                }
                catch (Exception)
                {
                    e.Effect = DragDropEffects.None;
                    return;
                }

            }
            else if (e.Data.GetDataPresent(typeof(Product)) || e.Data.GetDataPresent(typeof(Category)) ||e.Data.GetDataPresent(typeof(OfferTreeNode)))
            {
                Product prod = e.Data.GetData(typeof(Product)) as Product;
                Category cat = e.Data.GetData(typeof(Category)) as Category;
                OfferTreeNode off = e.Data.GetData(typeof(OfferTreeNode)) as OfferTreeNode;
                if (prod == null && cat == null && off == null)
                {
                    e.Effect = DragDropEffects.None;
                    return;
                }
                else
                {
                    e.Effect = DragDropEffects.None;
                }
            }
            else
            {
                return;
            }

            e.Effect = DragDropEffects.Copy;

            // Hit-tests at x = 10 in client coordinates, so only the pointer's vertical position
            // matters. The screen point from the event is converted to client coordinates first.
            ListViewItem item = listView1.GetItemAt(10, listView1.PointToClient(new Point(e.X, e.Y)).Y);
            if (item == null)
            {
                listView1.SelectedItems.Clear();
                return;
            }

            // The selection changes only when the pointer is over a different row, so moving
            // within the same row raises no selection events.
            if (!item.Selected)
            {
                listView1.SelectedItems.Clear();
                if (item != null)
                {
                    item.Selected = true;
                }
            }


        }

        /// <summary>
        /// Does for the second list what listView1's handler does: clears the MenuCategories and
        /// listView1 selections and loads the element's texts in the chosen language.
        /// </summary>
        private void listView2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listView2.SelectedIndices.Count > 0)
            {
                foreach (ListViewItem item in new System.Collections.ArrayList(MenuCategories.SelectedItems))
                    item.Selected = false;
            }

            if (listView2.SelectedIndices.Count > 0)
            {
                selectedProductElement = listView2.SelectedItems[0].Tag as XmlElement;
                IngredientsDescription.Enabled = true;
                ProductDescription.Enabled = true;

                // Clearing listView1 raises its handler. Because listView2 still has a selection
                // there, that handler keeps the selectedProductElement set above.
                listView1.SelectedItems.Clear();

                var languageName = TranslationLanguage.Text;
                string tob = null;
                if (!string.IsNullOrWhiteSpace(languageName))
                {
                    tob = cinfo[languageName].Name;
                }
                using (new LanguageContext(tob))
                {
                    LoadNameDescription(selectedProductElement);
                }
            }
            else
            {
                // The editors are emptied only when neither list has a selection.
                if (listView1.SelectedIndices.Count == 0)
                {
                    selectedProductElement = null;
                    IngredientsDescription.Enabled = false;
                    ProductDescription.Enabled = false;
                    IngredientsDescription.Text = "";
                    ProductDescription.Text = "";
                }
            }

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

        /// <summary>
        /// Fills ProductDescription and IngredientsDescription for the element in
        /// LanguageContext.CurrentLanguageName. It holds SuspendProductDescriptionChange true
        /// meanwhile and resets it in finally. When that language is set and differs from the
        /// original locale, the texts come from its child under lg_name (lg_catname for an
        /// empty-GUID UID) and under lg_note. They fall back to Name, CategoryName or
        /// IngredientDescription, and a box turns red when its translation container is missing.
        /// </summary>
        private void LoadNameDescription(XmlElement productElement)
        {
            try
            {
                SuspendProductDescriptionChange = true;
                var productOriginalMenuId = productElement.OwnerDocument.DocumentElement.GetAttribute("MeridianPriceListOID");
                // The menu's price list UID is parsed as a GUID. The price list whose OrgMenuID
                // matches it supplies the original locale. If none matches, orgLanguage stays
                // empty.
                Guid originalLocale;
                Guid.TryParse(productOriginalMenuId, out originalLocale);
                string orgLanguage = "";

                foreach (var pl in PriceLists)
                {
                    // OrgMenuID is compared with the parsed GUID in Guid.ToString's lowercase
                    // hyphenated form. The first matching price list's Locale attribute becomes
                    // orgLanguage.
                    if(pl.OrgMenuID == originalLocale.ToString())
                    {
                        orgLanguage = pl.MenuCategory.CategoryElement.OwnerDocument.DocumentElement.GetAttribute("Locale");
                        break;
                    }
                }

                var languageName = LanguageContext.CurrentLanguageName;
                
                // Both colours are reset first, so any red comes only from this call.
                ProductDescription.ForeColor = Color.Black;
                IngredientsDescription.ForeColor = Color.Black;
                if (languageName != null && languageName != orgLanguage)
                {
                    System.Xml.XmlElement nameDescElement = productElement.SelectSingleNode("lg_name") as XmlElement;
                    // An element whose UID equals Guid.Empty reads lg_catname instead of lg_name.
                    // If lg_catname is absent, it takes the red fallback branch.
                    if (productElement.GetAttribute("UID") == Guid.Empty.ToString())
                    {
                        XmlElement catNameDescElement = productElement.SelectSingleNode("lg_catname") as XmlElement;
                        nameDescElement = catNameDescElement;
                    }

                    if (nameDescElement != null)
                    {
                        // The language name is used as an XPath child name; for example, language
                        // 'fr' reads the text of the fr element inside lg_name.
                        var descElement = nameDescElement.SelectSingleNode(languageName) as XmlElement;
                        if (descElement != null)
                        {
                            ProductDescription.Text = descElement.InnerText;
                        }
                        else
                        {
                            // A missing entry for this language falls back to Name, then to
                            // CategoryName for empty-GUID elements, without red. Only a missing
                            // container turns the box red.
                            ProductDescription.Text = productElement.GetAttribute("Name");

                            if (productElement.GetAttribute("UID") == Guid.Empty.ToString() && string.IsNullOrWhiteSpace(ProductDescription.Text))
                                ProductDescription.Text = productElement.GetAttribute("CategoryName");

                        }
                    }
                    else
                    {
                        ProductDescription.Text = productElement.GetAttribute("Name");

                        if (productElement.GetAttribute("UID") == Guid.Empty.ToString() && string.IsNullOrWhiteSpace(ProductDescription.Text))
                            ProductDescription.Text = productElement.GetAttribute("CategoryName");
                        ProductDescription.ForeColor = Color.Red;
                    }
                    nameDescElement = productElement.SelectSingleNode("lg_note") as XmlElement;
                    if (nameDescElement != null)
                    {
                        var descElement = nameDescElement.SelectSingleNode(languageName) as XmlElement;
                        if (descElement != null)
                        {
                            IngredientsDescription.Text = descElement.InnerText;
                        }
                        else
                        {
                            IngredientsDescription.Text = productElement.GetAttribute("IngredientDescription");
                        }
                    }
                    else
                    {
                        IngredientsDescription.Text = productElement.GetAttribute("IngredientDescription");
                        IngredientsDescription.ForeColor = Color.Red;
                    }
                }
                else
                {
                    // With no language chosen, or when the chosen language is the original locale,
                    // the untranslated attributes are shown.
                    IngredientsDescription.Text = productElement.GetAttribute("IngredientDescription");
                    ProductDescription.Text = productElement.GetAttribute("Name");
                    if (productElement.GetAttribute("UID") == Guid.Empty.ToString() && string.IsNullOrWhiteSpace(ProductDescription.Text))
                        ProductDescription.Text = productElement.GetAttribute("CategoryName");
                }
            }
            finally
            {
                SuspendProductDescriptionChange = false;
            }

        }

        /// <summary>
        /// Applies the same column width rule as listView1_Resize: control width minus 5 pixels.
        /// </summary>
        private void listView2_Resize(object sender, EventArgs e)
        {

            listView2.Columns[0].Width = listView2.Width - 5;

        }
    }
}
