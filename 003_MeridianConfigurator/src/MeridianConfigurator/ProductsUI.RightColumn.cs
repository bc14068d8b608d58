/*
 * Handles the right-hand editing column of the products form. Users can drag products, offers,
 * categories and single image files into the page item list, delete items, and edit shop fields,
 * category tabs, restaurant types and the two price fonts. Every edit is written into XML
 * documents held by the form and then saved through SaveWebMenu, usually followed by ShowPage to
 * redraw. Page items, category tabs and fonts go into CurrentWebMenu; shop fields and restaurant
 * types go into CurrentFoodServerData. Rows in listView2 follow the order of the children of the
 * current page's second child node, and each row's Tag holds its XmlElement, so drops insert and
 * deletes remove in both places together. Selecting a price-list tree node reloads the menu tied
 * to that node's document and rebuilds the UID-to-products map.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using UIACTIVEXLib;
using System.Xml;
using WinFormUserIterface;
using System.Collections;
using FontChooser;
using System.Windows.Media;
using System.Drawing.Drawing2D;
using System.Globalization;
using ICSharpCode.SharpZipLib.Zip;
using FontFamily = System.Windows.Media.FontFamily;
using Color = System.Windows.Media.Color;
using Path = System.Windows.Shapes.Path;
using System.Security.Principal;
using System.Xml.Linq;
using WebMenuView;

namespace MeridianConfigurator
{
    public partial class ProductsUI : System.Windows.Forms.Form, UIACTIVEXLib.IDialog, UIACTIVEXLib.IGuestView, IMenuCommadImage
    {
        /// <summary>
        /// Each recognised payload type is handled in its own independent block, so a data object
        /// that carries several of them adds one row per type. New rows go before the selected row,
        /// which listView2_DragOver keeps on the row under the cursor; when nothing is selected
        /// they are appended.
        /// </summary>
        private void listView2_DragDrop(object sender, DragEventArgs e)
        {
            MeridianConfigurator.Product product = e.Data.GetData(typeof(MeridianConfigurator.Product)) as MeridianConfigurator.Product;
            Category listCategory = e.Data.GetData(typeof(Category)) as Category;
            OfferTreeNode offerTree = e.Data.GetData(typeof(OfferTreeNode)) as OfferTreeNode;
            XmlElement newProdElement;
            XmlElement imgElement;
            XmlDocument doc;
            if (product != null)
            {
                // The first product dropped onto a menu that has no price list binds the menu to
                // that product's price list UID, in lower case. The comparison below then passes
                // for it.
                if (CurrentWebMenu.DocumentElement.GetAttribute("MeridianPriceListOID") == "")
                {
                    CurrentWebMenu.DocumentElement.SetAttribute("MeridianPriceListOID", product.Category.PriceListEx.UID.ToString().ToLower());
                }

                // Both sides are lowercased, so a stored UID that differs only in case still
                // matches. A product from any other price list is refused with a message, nothing
                // changes, and ShowPage is not reached.
                if (CurrentWebMenu.DocumentElement.GetAttribute("MeridianPriceListOID").ToLower() != product.Category.PriceListEx.UID.ToString().ToLower())
                {
                    MessageBox.Show("Menu price list mismatch");
                    return;
                }
                else
                {
                    if (listView2.SelectedIndices.Count > 0)
                    {
                        Category cat = product.Category;
                        for (; cat.HideOnIndernet; cat = cat.ParentCategory)
                        { }
                        // The page's item elements live under its second child node, and their
                        // indexes match listView2 rows. Inserting before the child at the selected
                        // index keeps the XML and the list in the same order.
                        newProdElement = CurrentPageElement.ChildNodes[1].InsertBefore(
                                    CurrentWebMenu.CreateElement("Product"),
                                    CurrentPageElement.ChildNodes[1].ChildNodes[listView2.SelectedIndices[0]]) as XmlElement;

                        newProdElement.SetAttribute("Name", product.Name);
                        newProdElement.SetAttribute("IngredientDescription", product.Note);
                        newProdElement.SetAttribute("OID", product.OID.ToString());
                        newProdElement.SetAttribute("UID", product.UID.ToString());
                        newProdElement.SetAttribute("CategoryName", product.Category.Name);

                        // The Tag ties the row to its element, so a delete in listView2_KeyUp can
                        // remove the element directly.
                        listView2.Items.Insert(listView2.SelectedIndices[0], product.Name).Tag = newProdElement;
                    }
                    else
                    {
                        Category cat = product.Category;
                        for (; cat.HideOnIndernet; cat = cat.ParentCategory)
                        { }

                        newProdElement = CurrentPageElement.ChildNodes[1].AppendChild(
                          CurrentWebMenu.CreateElement("Product")) as XmlElement;

                        newProdElement.SetAttribute("Name", product.Name);
                        newProdElement.SetAttribute("IngredientDescription", product.Note);
                        newProdElement.SetAttribute("OID", $"{product.OID}");
                        newProdElement.SetAttribute("UID", $"{product.UID}");
                        newProdElement.SetAttribute("CategoryName", product.Category.Name);

                        // Appending puts both the row and the element last, which keeps the index
                        // pairing that inserts rely on.
                        listView2.Items.Add(product.Name).Tag = newProdElement;
                    }

                    // After a product drop, the price list it came from becomes current.
                    // ProductPrices is then rebuilt from every product element anywhere in that
                    // document, keyed by UID; if two elements share a UID, the later one in
                    // document order wins.
                    doc = product.Category.CategoryElement.OwnerDocument;
                    CurrentpriceList = doc;
                    ProductPrices.Clear();

                    foreach (XmlNode node in doc.DocumentElement.SelectNodes("//product"))
                    {
                        string productUI = (node as XmlElement).GetAttribute("UID");
                        string productPrice = (node as XmlElement).GetAttribute("Price");
                        ProductPrices[productUI] = node as XmlElement;
                    }


                    SaveWebMenu();
                }
            }

            // Offers carry no object id, so OID is fixed at "0". The name and UID are copied from
            // the offer's XML, and Offer is written as "True", the text of true.ToString().
            if (offerTree != null)
            {
                if (listView2.SelectedIndices.Count > 0)
                {
                    newProdElement = CurrentPageElement.ChildNodes[1].InsertBefore(
                                     CurrentWebMenu.CreateElement("Product"),
                                     CurrentPageElement.ChildNodes[1].ChildNodes[listView2.SelectedIndices[0]]) as XmlElement;
                    newProdElement.SetAttribute("Name", offerTree.OfferElement.GetAttribute("Description"));
                    newProdElement.SetAttribute("OID", "0");
                    newProdElement.SetAttribute("UID", offerTree.OfferElement.GetAttribute("UID"));
                    newProdElement.SetAttribute("Offer", true.ToString());
                    listView2.Items.Insert(listView2.SelectedIndices[0], offerTree.OfferElement.GetAttribute("Description")).Tag = newProdElement;
                }
                else
                {
                    Category cat = product?.Category;
                    for (; cat != null && cat.HideOnIndernet; cat = cat.ParentCategory)
                    { }

                    newProdElement = CurrentPageElement.ChildNodes[1].AppendChild(
                                    CurrentWebMenu.CreateElement("Product")) as XmlElement;
                    newProdElement.SetAttribute("Name", offerTree.OfferElement.GetAttribute("Description"));
                    newProdElement.SetAttribute("OID", "0");
                    newProdElement.SetAttribute("UID", offerTree.OfferElement.GetAttribute("UID"));
                    newProdElement.SetAttribute("Offer", true.ToString());

                    listView2.Items.Add(offerTree.OfferElement.GetAttribute("Description")).Tag = newProdElement;

                }

                SaveWebMenu();
            }

            // A category row has an empty Name and keeps the category's OID, UID and name, flagged
            // with Category set to "True". Like a product drop, it also makes the category's price
            // list current and rebuilds ProductPrices.
            if (listCategory != null)
            {
                if (listView2.SelectedIndices.Count > 0)
                {
                    newProdElement = CurrentPageElement.ChildNodes[1].InsertBefore(
                                     CurrentWebMenu.CreateElement("Product"),
                                     CurrentPageElement.ChildNodes[1].ChildNodes[listView2.SelectedIndices[0]]) as XmlElement;
                    newProdElement.SetAttribute("Name", "");
                    newProdElement.SetAttribute("OID", listCategory.OID.ToString());
                    newProdElement.SetAttribute("UID", listCategory.CATUID.ToString());
                    newProdElement.SetAttribute("CategoryName", listCategory.Name);
                    newProdElement.SetAttribute("Category", true.ToString());
                    listView2.Items.Insert(listView2.SelectedIndices[0], listCategory.Name).Tag = newProdElement;
                }
                else
                {
                    newProdElement = CurrentPageElement.ChildNodes[1].AppendChild(
                                      CurrentWebMenu.CreateElement("Product")) as XmlElement;
                    newProdElement.SetAttribute("Name", "");
                    newProdElement.SetAttribute("OID", listCategory.OID.ToString());
                    newProdElement.SetAttribute("UID", listCategory.CATUID.ToString());
                    newProdElement.SetAttribute("CategoryName", listCategory.Name);
                    newProdElement.SetAttribute("Category", true.ToString());
                    listView2.Items.Add(listCategory.Name).Tag = newProdElement;
                }
                doc = listCategory.CategoryElement.OwnerDocument;
                CurrentpriceList = doc;
                ProductPrices.Clear();

                foreach (XmlNode node in doc.DocumentElement.SelectNodes("//product"))
                {
                    string productUI = (node as XmlElement).GetAttribute("UID");
                    string productPrice = (node as XmlElement).GetAttribute("Price");
                    ProductPrices[productUI] = node as XmlElement;
                }

                SaveWebMenu();
            }

            // Only a drop of exactly one file is handled. The file must load as an image, and it
            // is stored in the element as PNG data encoded to a Base64 string, under the file's
            // name. Any failure to load or convert is swallowed, and the page stays unchanged.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                // Get the files that are being copied over
                try
                {
                    String[] files = (String[])e.Data.GetData(DataFormats.FileDrop);
                    if (files.Length == 1)
                    {
                        FileInfo fileInfo = new FileInfo(files[0]);
                        using (System.Drawing.Image image = System.Drawing.Image.FromFile(fileInfo.FullName))
                        if (image != null)
                        {
                            if (listView2.SelectedIndices.Count > 0)
                            {
                                imgElement = CurrentPageElement.ChildNodes[1].InsertBefore(
                                            CurrentWebMenu.CreateElement("Image"),
                                            CurrentPageElement.ChildNodes[1].ChildNodes[listView2.SelectedIndices[0]]) as XmlElement;
                                imgElement.SetAttribute("Name", fileInfo.Name);
                                imgElement.SetAttribute("ImageData", ImageToBase64String(image, System.Drawing.Imaging.ImageFormat.Png));
                                listView2.Items.Insert(listView2.SelectedIndices[0], fileInfo.Name).Tag = imgElement;
                            }
                            else
                            {
                                imgElement = CurrentPageElement.ChildNodes[1].AppendChild(
                                                CurrentWebMenu.CreateElement("Image")) as XmlElement;
                                imgElement.SetAttribute("Name", fileInfo.Name);
                                imgElement.SetAttribute("ImageData", ImageToBase64String(image, System.Drawing.Imaging.ImageFormat.Png));
                                listView2.Items.Add(fileInfo.Name).Tag = imgElement;
                            }
                            SaveWebMenu();
                        }
                    }
                }
                catch (Exception ee)
                {
                }

            }
            // Runs after every drop, including a refused or unrecognised one, so the page view is
            // redrawn from the current XML.
            ShowPage();
        }

        /// <summary>
        /// Decides the cursor effect on entry. A single file is accepted only if it actually loads
        /// as an image, and a load failure turns the drop off. Products and offers are accepted;
        /// any other non-file payload is refused.
        /// </summary>
        private void listView2_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                // Get the files that are being copied over
                try
                {
                    String[] files = (String[])e.Data.GetData(DataFormats.FileDrop);
                    if (files.Length == 1)
                    {
                        FileInfo fileInfo = new FileInfo(files[0]);
                        using (System.Drawing.Image image = System.Drawing.Image.FromFile(fileInfo.FullName))
                        if (image != null)
                        {
                            e.Effect = DragDropEffects.Copy;
                        }
                    }
                }
                catch (Exception ee)
                {
                    e.Effect = DragDropEffects.None;
                }
            }
            else
            {
                if (e.Data.GetDataPresent(typeof(MeridianConfigurator.Product)))
                {
                    e.Effect = DragDropEffects.Copy;
                    return;
                }
                if (e.Data.GetDataPresent(typeof(OfferTreeNode)))
                {
                    e.Effect = DragDropEffects.Copy;
                    return;
                }

                e.Effect = DragDropEffects.None;
            }
        }

        private void listView2_DragLeave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Besides setting the effect, this keeps the selection on the row under the pointer, which
        /// listView2_DragDrop uses as its insertion point. A file that fails to load, or a payload
        /// of no known type, returns before the selection is touched.
        /// </summary>
        private void listView2_DragOver(object sender, DragEventArgs e)
        {
            ListViewItem dragToItem;
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                // Get the files that are being copied over
                try
                {
                    String[] files = (String[])e.Data.GetData(DataFormats.FileDrop);
                    if (files.Length == 1)
                    {
                        FileInfo fileInfo = new FileInfo(files[0]);
                        using (System.Drawing.Image image = System.Drawing.Image.FromFile(fileInfo.FullName))
                        if (image != null)
                        {
                            e.Effect = DragDropEffects.Copy;
                        }
                    }
                }
                catch (Exception ee)
                {
                    e.Effect = DragDropEffects.None;
                    return;
                }
            }
            else
            if (e.Data.GetDataPresent(typeof(MeridianConfigurator.Product)) ||
                e.Data.GetDataPresent(typeof(Category)) ||
                e.Data.GetDataPresent(typeof(OfferTreeNode)))
            {
                MeridianConfigurator.Product product = e.Data.GetData(typeof(MeridianConfigurator.Product)) as MeridianConfigurator.Product;
                Category listCategory = e.Data.GetData(typeof(Category)) as Category;
                OfferTreeNode productOffer = e.Data.GetData(typeof(OfferTreeNode)) as OfferTreeNode;

                if (product == null && listCategory == null && productOffer == null)
                {
                    e.Effect = DragDropEffects.None;
                    return;
                }

                // The branch falls through, so for a recognised payload the Copy assignment below
                // sets the final effect and the row tracking still runs.
                e.Effect = DragDropEffects.None;
            }
            else
                return;

            e.Effect = DragDropEffects.Copy;

            // The screen coordinates from the event are first converted to the list's client
            // coordinates. The fixed x of 10 then picks the row at the pointer's height, whatever
            // its horizontal position.
            dragToItem = listView2.GetItemAt(10, listView2.PointToClient(new System.Drawing.Point(e.X, e.Y)).Y);
            if (dragToItem == null)
            {
                // Over empty space nothing stays selected, so a drop there appends at the end of
                // the page.
                listView2.SelectedItems.Clear();
                return;
            }
            if (!dragToItem.Selected)
            {
                listView2.SelectedItems.Clear();
                if (dragToItem != null)
                    dragToItem.Selected = true;
            }
        }

        /// <summary>
        /// Iterates over a copy of the selection because rows are removed inside the loop, which
        /// would otherwise change SelectedItems during enumeration. Each removed element is saved
        /// at once, and the row before it is selected so the selection stays near the deleted spot.
        /// Deleting row 0 selects row 1, which becomes the new row 0 after the removal.
        /// </summary>
        private void listView2_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                foreach (ListViewItem item in new System.Collections.ArrayList(listView2.SelectedItems))
                {
                    XmlElement element = item.Tag as XmlElement;
                    element.ParentNode.RemoveChild(element);
                    SaveWebMenu();
                    if (item.Index - 1 >= 0)
                        listView2.Items[item.Index - 1].Selected = true;
                    else
                    if (listView2.Items.Count > 1)
                        listView2.Items[1].Selected = true;

                    listView2.Items.Remove(item);
                }
                // The page is redrawn once, after all selected rows are gone.
                ShowPage();
            }
        }

        /// <summary>
        /// Every keystroke writes the field into the root of the food server data and saves, so the
        /// stored value matches the text box at all times; the two handlers below work the same
        /// way.
        /// </summary>
        private void ShopName_TextChanged(object sender, EventArgs e)
        {
            CurrentFoodServerData.DocumentElement.SetAttribute("ShopName", ShopName.Text);
            SaveWebMenu();
        }

        private void ShopRange_TextChanged(object sender, EventArgs e)
        {
            CurrentFoodServerData.DocumentElement.SetAttribute("ShopRange", ShopRange.Text);
            SaveWebMenu();
        }

        private void ShopAddress_TextChanged(object sender, EventArgs e)
        {
            CurrentFoodServerData.DocumentElement.SetAttribute("ShopAddress", ShopAddress.Text);
            SaveWebMenu();
        }

        /// <summary>
        /// Recurses up ParentCategory until it reaches a category without a parent. For example, a
        /// category two levels deep returns its grandparent. The given category must not be null.
        /// </summary>
        Category GetRootCategory(Category category)
        {
            if (category.ParentCategory != null)
            {
                return GetRootCategory(category.ParentCategory);
            }
            return category;
        }
        /// <summary>
        /// When the selected node belongs to another price list document, or a graphic menu was
        /// shown, the menu tied to that document is loaded first. The product map is always built
        /// from the root category so it covers the whole tree.
        /// </summary>
        private void OnPriceListNodeChaned(object sender, TreeViewEventArgs e)
        {
            if (e.Node is CategoryTreeNode && (e.Node as CategoryTreeNode).Category != null)
            {
                // The reload also happens when a graphic menu is showing, even for the same
                // document. Leaving a graphic menu for a price-list node therefore always reloads
                // the web menu.
                if ((e.Node as CategoryTreeNode).Category.CategoryElement.OwnerDocument != CurrentpriceList || CurrentGraphicMenuEx != null)
                {
                    LoadPriceListWebMenu((e.Node as CategoryTreeNode).Category.CategoryElement.OwnerDocument);
                }
                LoadPriceListProductsMaps(GetRootCategory((e.Node as CategoryTreeNode).Category));
            }

            // For category nodes the menu is loaded before the map is rebuilt; for product nodes
            // the map is rebuilt first.
            if (e.Node is ProductTreeNode)
            {
                 LoadPriceListProductsMaps(GetRootCategory((e.Node as ProductTreeNode).Product.Category));
                if ((e.Node as ProductTreeNode).Product.ProductElement.OwnerDocument != CurrentpriceList || CurrentGraphicMenuEx != null)
                {
                    LoadPriceListWebMenu((e.Node as ProductTreeNode).Product.ProductElement.OwnerDocument);
                }
            }

            // Ingredient nodes only reload the menu and leave PriceListProducts as it was.
            if (e.Node is IngredientTreeNode)
            {
                if ((e.Node as IngredientTreeNode).Ingredient.IngredientElement.OwnerDocument != CurrentpriceList || CurrentGraphicMenuEx != null)
                {
                    LoadPriceListWebMenu((e.Node as IngredientTreeNode).Ingredient.IngredientElement.OwnerDocument);
                }
            }
        }

        /// <summary>
        /// Clears the map first so it holds the products of one category tree only, then fills it
        /// depth first.
        /// </summary>
        private void LoadPriceListProductsMaps(Category category)
        {
            PriceListProducts.Clear();

            LoadCategoryProductsMaps(category);
        }
        /// <summary>
        /// Groups products by their UID text. A UID found in several categories of the tree gets a
        /// list with one entry per occurrence, in visiting order: the category's own products
        /// first, then each subcategory in turn.
        /// </summary>
        private void LoadCategoryProductsMaps(Category category)
        {
            foreach (MeridianConfigurator.Product product in category.Products)
            {
                if (!PriceListProducts.ContainsKey(product.UID.ToString()))
                {
                    PriceListProducts[product.UID.ToString()] = new List<MeridianConfigurator.Product>();
                }
                PriceListProducts[product.UID.ToString()].Add(product);

            }
            foreach (Category subCategory in category.SubCategories)
            {
                LoadCategoryProductsMaps(subCategory);
            }
        }
        private void PriceLabelFontBtn_Click(object sender, EventArgs e)
        {
            // The font dialog needs WPF; where it is missing the click changes nothing.
            try
            {
                ChoosePriceLabelFont(sender, e);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Seeds the dialog from the PriceLabelFont label's family, size and colour. Weight and
        /// style come from the web menu's saved attributes, and only when a page is open. An
        /// unparsable weight or an unmatched style leaves the dialog's default.
        /// </summary>
        private void ChoosePriceLabelFont(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            Label r_label_Font = PriceLabelFont;
            FontChooser.FontChooser fontChooser = new FontChooser.FontChooser();
            fontChooser.FontColor = System.Windows.Media.Color.FromArgb(r_label_Font.ForeColor.A, r_label_Font.ForeColor.R, r_label_Font.ForeColor.G, r_label_Font.ForeColor.B);
            fontChooser.SelectedFontFamily = new System.Windows.Media.FontFamily(r_label_Font.Font.FontFamily.Name);
            fontChooser.SelectedFontSize = r_label_Font.Font.Size;
            fontChooser.FontColor = System.Windows.Media.Color.FromArgb(r_label_Font.ForeColor.A, r_label_Font.ForeColor.R, r_label_Font.ForeColor.G, r_label_Font.ForeColor.B);
            if (CurrentPageElement != null)
            {
                int intWeigth = 0;
                // The weight is stored as an OpenType number; for example, "700" maps back to bold
                // through FromOpenTypeWeight.
                if (Int32.TryParse(CurrentWebMenu.DocumentElement.GetAttribute("PriceLabelFontWeight"), out intWeigth))
                {
                    fontChooser.SelectedFontWeight = System.Windows.FontWeight.FromOpenTypeWeight(intWeigth);
                }
                // The style attribute is compared with the text of each WPF style, which is the
                // same text written to it after the dialog.
                if (System.Windows.FontStyles.Italic.ToString() == CurrentWebMenu.DocumentElement.GetAttribute("PriceLabelFontStyle"))
                {
                    fontChooser.SelectedFontStyle = System.Windows.FontStyles.Italic;
                }
                if (System.Windows.FontStyles.Normal.ToString() == CurrentWebMenu.DocumentElement.GetAttribute("PriceLabelFontStyle"))
                {
                    fontChooser.SelectedFontStyle = System.Windows.FontStyles.Normal;
                }
                if (System.Windows.FontStyles.Oblique.ToString() == CurrentWebMenu.DocumentElement.GetAttribute("PriceLabelFontStyle"))
                {
                    fontChooser.SelectedFontStyle = System.Windows.FontStyles.Oblique;
                }
            }
            if (fontChooser.ShowDialog().Value)
            {
                try
                {
                    // The label shows the chosen family and size unchanged, while the size written
                    // to the menu is divided by 1.7. For example, 17 in the dialog gives a
                    // 17-point label and "10" as PriceLabelFontSize.
                    r_label_Font.Font = new System.Drawing.Font(new System.Drawing.FontFamily(fontChooser.SelectedFontFamily.Source), (float)fontChooser.SelectedFontSize);
                    r_label_Font.Text = r_label_Font.Font.FontFamily.Name;
                    fontChooser.SelectedFontSize /= 1.7;
                    r_label_Font.ForeColor = System.Drawing.Color.FromArgb(fontChooser.FontColor.A, fontChooser.FontColor.R, fontChooser.FontColor.G, fontChooser.FontColor.B);
                    CurrentWebMenu.DocumentElement.SetAttribute("PriceLabelFontFamilyName", fontChooser.SelectedFontFamily.Source);
                    // Culture 1033 fixes the number format, so the stored size uses a period as
                    // the decimal separator on any user locale, for example 12.5 rather than 12,5.
                    CurrentWebMenu.DocumentElement.SetAttribute("PriceLabelFontSize", fontChooser.SelectedFontSize.ToString(System.Globalization.CultureInfo.GetCultureInfo(1033)));
                    // The colour is stored as text of the signed 32-bit ARGB integer. Opaque
                    // colours give negative numbers because the alpha byte fills the top bits;
                    // opaque black, for example, is -16777216.
                    CurrentWebMenu.DocumentElement.SetAttribute("PriceLabelFontColor", r_label_Font.ForeColor.ToArgb().ToString());
                    CurrentWebMenu.DocumentElement.SetAttribute("PriceLabelFontWeight", fontChooser.SelectedFontWeight.ToOpenTypeWeight().ToString(System.Globalization.CultureInfo.GetCultureInfo(1033)));
                    CurrentWebMenu.DocumentElement.SetAttribute("PriceLabelFontWeightName", fontChooser.SelectedFontWeight.ToString());
                    CurrentWebMenu.DocumentElement.SetAttribute("PriceLabelFontStyle", fontChooser.SelectedFontStyle.ToString());
                    string FontFilePath = "";
                    // The family name is looked up in WidowsFonts.FontFamilyFiles to find a font
                    // file. If the name is absent, the path is null and File.Exists returns false,
                    // so no file is embedded.
                    WidowsFonts.FontFamilyFiles.TryGetValue(r_label_Font.Font.FontFamily.Name, out FontFilePath);
                    if (System.IO.File.Exists(FontFilePath))
                    {
                        FileInfo fileInfo = new FileInfo(FontFilePath);
                        // The whole font file is read into memory and handed to SaveFont with the
                        // menu root and the file's name. The PriceLabelFontFile attribute is
                        // emptied just before.
                        System.IO.Stream fileStream = File.OpenRead(FontFilePath);
                        byte[] fileData = new byte[fileStream.Length];
                        fileStream.Read(fileData, 0, fileData.Length);
                        fileStream.Close();
                        CurrentWebMenu.DocumentElement.SetAttribute("PriceLabelFontFile", "");
                        SaveFont(CurrentWebMenu.DocumentElement, fileInfo.Name, fileData);
                        CurrentWebMenu.DocumentElement.SetAttribute("PriceLabelFontFileName", fileInfo.Name);
                    }

                    // The height of "ABC" is measured with the chosen face at the divided size and
                    // stored, giving a line height in WPF device-independent units for that font.
                    FormattedText formattedTK = new FormattedText(
                                                "ABC",
                                                 System.Globalization.CultureInfo.CurrentCulture,
                                                 System.Windows.FlowDirection.LeftToRight,
                                                 new Typeface(fontChooser.SelectedFontFamily, fontChooser.SelectedFontStyle, fontChooser.SelectedFontWeight, fontChooser.SelectedFontStretch),
                                                 fontChooser.SelectedFontSize,
                                                 new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(r_label_Font.ForeColor.A, r_label_Font.ForeColor.R, r_label_Font.ForeColor.G, r_label_Font.ForeColor.B)));
                    CurrentWebMenu.DocumentElement.SetAttribute("PriceLabelFontHeigh", formattedTK.Height.ToString(System.Globalization.CultureInfo.GetCultureInfo(1033)));

                    SaveWebMenu();
                }
                catch (Exception ee)
                {
                    // Any failure while applying the choice is shown to the user. Attributes set
                    // before the failure stay in the document, but SaveWebMenu is skipped.
                    MessageBox.Show(ee.Message);
                }
            }
            Cursor = Cursors.Default;
            ShowPage();
        }

        private void PriceFontBtn_Click(object sender, EventArgs e)
        {
            // The font dialog needs WPF; where it is missing the click changes nothing.
            try
            {
                ChoosePriceFont(sender, e);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Works like ChoosePriceLabelFont, but for the price font. The dialog is seeded from the
        /// PriceFontSize field instead of the label's size, and the label is always drawn at 10
        /// points, so it only shows the family name.
        /// </summary>
        private void ChoosePriceFont(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            Label r_label_Font = PriceFont;
            FontChooser.FontChooser fontChooser = new FontChooser.FontChooser();
            fontChooser.FontColor = System.Windows.Media.Color.FromArgb(r_label_Font.ForeColor.A, r_label_Font.ForeColor.R, r_label_Font.ForeColor.G, r_label_Font.ForeColor.B);
            fontChooser.SelectedFontFamily = new System.Windows.Media.FontFamily(r_label_Font.Font.FontFamily.Name);
            fontChooser.SelectedFontSize = PriceFontSize;
            fontChooser.FontColor = System.Windows.Media.Color.FromArgb(r_label_Font.ForeColor.A, r_label_Font.ForeColor.R, r_label_Font.ForeColor.G, r_label_Font.ForeColor.B);
            if (CurrentPageElement != null)
            {
                int intWeigth = 0;
                if (Int32.TryParse(CurrentWebMenu.DocumentElement.GetAttribute("PriceFontWeight"), out intWeigth))
                {
                    fontChooser.SelectedFontWeight = System.Windows.FontWeight.FromOpenTypeWeight(intWeigth);
                }
                if (System.Windows.FontStyles.Italic.ToString() == CurrentWebMenu.DocumentElement.GetAttribute("PriceFontStyle"))
                {
                    fontChooser.SelectedFontStyle = System.Windows.FontStyles.Italic;
                }
                if (System.Windows.FontStyles.Normal.ToString() == CurrentWebMenu.DocumentElement.GetAttribute("PriceFontStyle"))
                {
                    fontChooser.SelectedFontStyle = System.Windows.FontStyles.Normal;
                }
                if (System.Windows.FontStyles.Oblique.ToString() == CurrentWebMenu.DocumentElement.GetAttribute("PriceFontStyle"))
                {
                    fontChooser.SelectedFontStyle = System.Windows.FontStyles.Oblique;
                }
            }
            if (fontChooser.ShowDialog().Value)
            {
                try
                {
                    r_label_Font.Font = new System.Drawing.Font(new System.Drawing.FontFamily(fontChooser.SelectedFontFamily.Source), 10);
                    r_label_Font.Text = r_label_Font.Font.FontFamily.Name;
                    // PriceFontSize keeps the undivided dialog size, which seeds the next dialog;
                    // only the stored attribute is divided by 1.7. For example, 17 is kept as 17
                    // and written as "10".
                    PriceFontSize = (float)fontChooser.SelectedFontSize;
                    fontChooser.SelectedFontSize /= 1.7;
                    r_label_Font.ForeColor = System.Drawing.Color.FromArgb(fontChooser.FontColor.A, fontChooser.FontColor.R, fontChooser.FontColor.G, fontChooser.FontColor.B);
                    CurrentWebMenu.DocumentElement.SetAttribute("PriceFontFamilyName", fontChooser.SelectedFontFamily.Source);
                    CurrentWebMenu.DocumentElement.SetAttribute("PriceFontSize", fontChooser.SelectedFontSize.ToString(System.Globalization.CultureInfo.GetCultureInfo(1033)));
                    CurrentWebMenu.DocumentElement.SetAttribute("PriceFontColor", r_label_Font.ForeColor.ToArgb().ToString());
                    CurrentWebMenu.DocumentElement.SetAttribute("PriceFontWeight", fontChooser.SelectedFontWeight.ToOpenTypeWeight().ToString(System.Globalization.CultureInfo.GetCultureInfo(1033)));
                    CurrentWebMenu.DocumentElement.SetAttribute("PriceFontWeightName", fontChooser.SelectedFontWeight.ToString());
                    CurrentWebMenu.DocumentElement.SetAttribute("PriceFontStyle", fontChooser.SelectedFontStyle.ToString());
                    string FontFilePath = "";
                    WidowsFonts.FontFamilyFiles.TryGetValue(r_label_Font.Font.FontFamily.Name, out FontFilePath);
                    if (System.IO.File.Exists(FontFilePath))
                    {
                        FileInfo fileInfo = new FileInfo(FontFilePath);
                        System.IO.Stream fileStream = File.OpenRead(FontFilePath);
                        byte[] fileData = new byte[fileStream.Length];
                        fileStream.Read(fileData, 0, fileData.Length);
                        fileStream.Close();
                        CurrentWebMenu.DocumentElement.SetAttribute("PriceFontFile", "");
                        SaveFont(CurrentWebMenu.DocumentElement, fileInfo.Name, fileData);
                        CurrentWebMenu.DocumentElement.SetAttribute("PriceFontFileName", fileInfo.Name);
                    }

                    FormattedText formattedTK = new FormattedText(
                                                "ABC",
                                                 System.Globalization.CultureInfo.CurrentCulture,
                                                 System.Windows.FlowDirection.LeftToRight,
                                                 new Typeface(fontChooser.SelectedFontFamily, fontChooser.SelectedFontStyle, fontChooser.SelectedFontWeight, fontChooser.SelectedFontStretch),
                                                 fontChooser.SelectedFontSize,
                                                 new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(r_label_Font.ForeColor.A, r_label_Font.ForeColor.R, r_label_Font.ForeColor.G, r_label_Font.ForeColor.B)));
                    CurrentWebMenu.DocumentElement.SetAttribute("PriceFontHeigh", formattedTK.Height.ToString(System.Globalization.CultureInfo.GetCultureInfo(1033)));

                    SaveWebMenu();
                }
                catch (Exception ee)
                {
                    MessageBox.Show(ee.Message);
                }
            }
            Cursor = Cursors.Default;
            ShowPage();
        }

        /// <summary>
        /// The category tab list accepts only Category payloads.
        /// </summary>
        private void MenuCategories_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(Category)))
            {
                e.Effect = DragDropEffects.Copy;
                return;
            }

            e.Effect = DragDropEffects.None;
        }

        /// <summary>
        /// Selecting a tab clears the product list selections and shows the tab's name in
        /// ProductDescription for editing. If a saved Category element with the same text has a
        /// TabItemText, that text is shown instead. selectedCategoryElement holds the matching
        /// element, or null when nothing matches or nothing is selected.
        /// </summary>
        private void MenuCategories_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (MenuCategories.SelectedItems.Count > 0)
            {
                selectedCategoryElement = null;
                listView1.SelectedItems.Clear();
                listView2.SelectedItems.Clear();
                ProductDescription.Enabled = true;
                ProductDescription.Text = MenuCategories.SelectedItems[0].Text;
                if (CurrentWebMenu.DocumentElement.SelectSingleNode("Categories") != null)
                {
                    foreach (XmlElement item in (CurrentWebMenu.DocumentElement.SelectSingleNode("Categories") as XmlElement).SelectNodes("Category"))
                    {
                        // Elements are matched by inner text, so the first one with that name
                        // wins. An empty TabItemText leaves the tab name shown, though the element
                        // is still remembered.
                        if (item.InnerText == MenuCategories.SelectedItems[0].Text)
                        {
                            selectedCategoryElement = item;
                            if (string.IsNullOrEmpty(selectedCategoryElement.GetAttribute("TabItemText")))
                                break;
                            ProductDescription.Text = selectedCategoryElement.GetAttribute("TabItemText");
                            return;
                        }
                    }
                }
            }
            else
            {
                selectedCategoryElement = null;
            }
        }

        /// <summary>
        /// Category names must be unique in the tab list, so a name already present ends the drop
        /// with no change. The Categories container is created under the menu root on first use,
        /// and each tab is a Category element with the name as its text.
        /// </summary>
        private void MenuCategories_DragDrop(object sender, DragEventArgs e)
        {
            Category listCategory = e.Data.GetData(typeof(Category)) as Category;
            if (listCategory != null)
            {
                foreach (ListViewItem item in MenuCategories.Items)
                {
                    if (item.Text == listCategory.Name)
                        return;
                }

                MenuCategories.Items.Add(listCategory.Name);

                XmlElement rootElement = CurrentWebMenu.DocumentElement.SelectSingleNode("Categories") as XmlElement;
                if (rootElement == null)
                    rootElement = CurrentWebMenu.DocumentElement.AppendChild(CurrentWebMenu.CreateElement("Categories")) as XmlElement;
                rootElement.AppendChild(CurrentWebMenu.CreateElement("Category")).InnerText = listCategory.Name;

                SaveWebMenu();

            }
        }

        /// <summary>
        /// Deletion removes the first Category element whose text matches the selected tab, then
        /// removes the row and moves the selection to the previous row. For example, deleting row 3
        /// selects row 2, and deleting row 0 selects the new row 0 if any rows remain.
        /// </summary>
        private void MenuCategories_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                if (MenuCategories.SelectedItems.Count > 0)
                {
                    if (CurrentWebMenu.DocumentElement.SelectSingleNode("Categories") != null)
                    {
                        foreach (XmlElement item in (CurrentWebMenu.DocumentElement.SelectSingleNode("Categories") as XmlElement).SelectNodes("Category"))
                        {
                            if (item.InnerText == MenuCategories.SelectedItems[0].Text)
                            {
                                item.ParentNode.RemoveChild(item);
                                SaveWebMenu();
                                break;
                            }
                        }
                    }
                    // The index is read before removal because the selection is gone once the row
                    // is removed.
                    int nextIndex = MenuCategories.SelectedIndices[0];
                    MenuCategories.Items.Remove(MenuCategories.SelectedItems[0]);
                    nextIndex--;
                    if (nextIndex < 0)
                        nextIndex = 0;
                    if (MenuCategories.Items.Count > 0)
                    {
                        MenuCategories.Items[nextIndex].Selected = true;
                    }
                }
            }
        }
        /// <summary>
        /// Stores the selected restaurant types as one semicolon-separated attribute. Selecting
        /// "Pizza" and "Sushi" gives "Pizza;Sushi", and an empty selection gives an empty string.
        /// Events raised while OnLoadMenu is set write nothing. Without a web menu, the selection
        /// is cleared and nothing is stored.
        /// </summary>
        private void ListRestCategories_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (OnLoadMenu)
                return;
            if (CurrentWebMenu == null)
            {
                ListRestCategories.ClearSelected();
                return;
            }
            String RestType = "";

            for (int count = 0; count < ListRestCategories.SelectedItems.Count; count++)
            {
                if (!string.IsNullOrEmpty(RestType))
                {
                    RestType += ";";
                }
                RestType += ListRestCategories.SelectedItems[count].ToString();
            }
            CurrentFoodServerData.DocumentElement.SetAttribute("RestType", RestType);
            SaveWebMenu();
        }

        /// <summary>
        /// Repeats the same join when focus leaves the list, without the OnLoadMenu check, so the
        /// attribute is rewritten from the final selection.
        /// </summary>
        private void ListRestCategories_Leave(object sender, EventArgs e)
        {
            if (CurrentWebMenu == null)
            {
                ListRestCategories.ClearSelected();
                return;
            }
            string RestType = "";

            for (int count = 0; count < ListRestCategories.SelectedItems.Count; count++)
            {
                if (!string.IsNullOrEmpty(RestType))
                {
                    RestType += ";";
                }
                RestType += ListRestCategories.SelectedItems[count].ToString();
            }
            CurrentFoodServerData.DocumentElement.SetAttribute("RestType", RestType);
            SaveWebMenu();
        }
        /// <summary>
        /// Opens a second, separate ProductsUI as a modal dialog; this form waits until it closes.
        /// </summary>
        private void MeridanConfingBtn_Click(object sender, EventArgs e)
        {
            ProductsUI conf = new ProductsUI();
            conf.ShowDialog();
        }
    }
}
