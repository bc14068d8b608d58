/*
 * Loads the web-menu editor's controls from XML, edits opening hours, and decides what may be
 * dropped onto the first product list. ShowPage copies a page element's margins, stretch modes and
 * two item lists into the form, converts stored image data to the format its file name implies,
 * and asks the user to pick one entry when a product UID matches several price-list products. It
 * then redraws the book preview and writes CurrentWebMenu back to its file. CurrentPageElement,
 * LastCategoryName and the flags OnShowPageData, OnlistView1SelectionIndexChanged and OnLoadMenu
 * are shared between calls. OpenTime_Click puts the hours stored on CurrentFoodServerData's root
 * into `form`, and writes them back only when that dialog returns OK.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using MeridianConfigurator;
using ICSharpCode.SharpZipLib.Zip;
using DorviZa;
using System.Net.Http;
using Newtonsoft.Json.Linq;
using System.Security.Cryptography;
using System.Drawing.Imaging;
using System.Globalization;
using WinFormUserIterface;
using System.ServiceModel;
using SoftwareLock;
using System.Runtime.InteropServices;
using static MeridianConfigurator.ProductsUI;

namespace MeridianConfigurator
{
    public partial class WebMenuConfigForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Fills MenuCategories with the inner text of each direct "Category" child of the given
        /// element, in document order. The relative XPath finds only direct children, so nested
        /// categories are not listed. An element with no such children leaves the list empty, and
        /// two categories with the same text both appear.
        /// </summary>
        void LoadWebMenuCategories(XmlElement categoriesElement)
        {
            // Cleared first so that reloading replaces the entries instead of adding to them.
            MenuCategories.Items.Clear();

            foreach (XmlNode category in categoriesElement.SelectNodes("Category"))
            {
                MenuCategories.Items.Add(category.InnerText);
            }
        }

        /// <summary>
        /// The opening-hours dialog is reached only after PasswordForm returns OK. Until then
        /// nothing is read or changed. The times and open flags are all stored as attributes on the
        /// root element of CurrentFoodServerData.
        /// </summary>
        private void OpenTime_Click(object sender, EventArgs e)
        {
            PasswordForm passwordForm = new PasswordForm();  
            if (passwordForm.ShowDialog() == DialogResult.OK)
            {
                // GetAttribute returns an empty string when an attribute is missing, so a document
                // without stored hours passes empty text to the pickers.
                form.GeneralFrom.Text = CurrentFoodServerData.DocumentElement.GetAttribute("GenFrom");
                form.GeneralTo.Text = CurrentFoodServerData.DocumentElement.GetAttribute("GenTo");
                form.GeneralFrom.Text = CurrentFoodServerData.DocumentElement.GetAttribute("GenFrom");
                form.SunFrom.Text = CurrentFoodServerData.DocumentElement.GetAttribute("SunFrom");
                form.SunTo.Text = CurrentFoodServerData.DocumentElement.GetAttribute("SunTo");
                form.MondayFrom.Text = CurrentFoodServerData.DocumentElement.GetAttribute("MonFrom");
                form.MondayTo.Text = CurrentFoodServerData.DocumentElement.GetAttribute("MonTo");
                form.TuesdayFrom.Text = CurrentFoodServerData.DocumentElement.GetAttribute("TueFrom");
                form.TueTo.Text = CurrentFoodServerData.DocumentElement.GetAttribute("TueTo");
                form.WedFrom.Text = CurrentFoodServerData.DocumentElement.GetAttribute("WedFrom");
                form.WedTo.Text = CurrentFoodServerData.DocumentElement.GetAttribute("WedTo");
                form.ThuFrom.Text = CurrentFoodServerData.DocumentElement.GetAttribute("ThuFrom");
                form.ThuTo.Text = CurrentFoodServerData.DocumentElement.GetAttribute("ThuTo");
                form.FriFrom.Text = CurrentFoodServerData.DocumentElement.GetAttribute("FriFrom");
                form.FriTo.Text = CurrentFoodServerData.DocumentElement.GetAttribute("FriTo");
                form.SatFrom.Text = CurrentFoodServerData.DocumentElement.GetAttribute("SatFrom");
                form.SatTo.Text = CurrentFoodServerData.DocumentElement.GetAttribute("SatTo");

                // Only the exact string "False" unchecks a day. Any other value, including a
                // missing attribute, leaves the checkbox as it is and writes "True" into the
                // document. That write changes the in-memory document even if the hours dialog is
                // cancelled later.
                string monOpenText = CurrentFoodServerData.DocumentElement.GetAttribute("MonOpen");
                if (monOpenText == "False")
                {
                    form.Monday.Checked = false;
                }
                else
                {
                    CurrentFoodServerData.DocumentElement.SetAttribute("MonOpen", "True");
                }

                string tueOpenText = CurrentFoodServerData.DocumentElement.GetAttribute("TueOpen");
                if (tueOpenText == "False")
                {
                    form.Tuesday.Checked = false;
                }
                else
                {
                    CurrentFoodServerData.DocumentElement.SetAttribute("TueOpen", "True");
                }

                string wedOpenText = CurrentFoodServerData.DocumentElement.GetAttribute("WedOpen");
                if (wedOpenText == "False")
                {
                    form.Wednesday.Checked = false;
                }
                else
                {
                    CurrentFoodServerData.DocumentElement.SetAttribute("WedOpen", "True");
                }

                string thuOpenText = CurrentFoodServerData.DocumentElement.GetAttribute("ThuOpen");
                if (thuOpenText == "False")
                {
                    form.Thursday.Checked = false;
                }
                else
                {
                    CurrentFoodServerData.DocumentElement.SetAttribute("ThuOpen", "True");
                }

                string friOpenText = CurrentFoodServerData.DocumentElement.GetAttribute("FriOpen");
                if (friOpenText == "False")
                {
                    form.Friday.Checked = false;
                }
                else
                {
                    CurrentFoodServerData.DocumentElement.SetAttribute("FriOpen", "True");
                }

                string satOpenText = CurrentFoodServerData.DocumentElement.GetAttribute("SatOpen");
                if (satOpenText == "False")
                {
                    form.Saterday.Checked = false;
                }
                else
                {
                    CurrentFoodServerData.DocumentElement.SetAttribute("SatOpen", "True");
                }

                // Sunday is unchecked by the same "False" test, but another value here causes no
                // write to the document.
                string sunOpenText = CurrentFoodServerData.DocumentElement.GetAttribute("SunOpen");
                if (sunOpenText == "False")
                {
                    form.Sunday.Checked = false;
                }

                form.MondayFrom.Text = CurrentFoodServerData.DocumentElement.GetAttribute("MonFrom");
                form.MondayTo.Text = CurrentFoodServerData.DocumentElement.GetAttribute("MonTo");
                form.TuesdayFrom.Text = CurrentFoodServerData.DocumentElement.GetAttribute("TueFrom");
                form.TueTo.Text = CurrentFoodServerData.DocumentElement.GetAttribute("TueTo");
                form.WedFrom.Text = CurrentFoodServerData.DocumentElement.GetAttribute("WedFrom");
                form.WedTo.Text = CurrentFoodServerData.DocumentElement.GetAttribute("WedTo");
                form.ThuFrom.Text = CurrentFoodServerData.DocumentElement.GetAttribute("ThuFrom");
                form.ThuTo.Text = CurrentFoodServerData.DocumentElement.GetAttribute("ThuTo");
                form.FriFrom.Text = CurrentFoodServerData.DocumentElement.GetAttribute("FriFrom");
                form.FriTo.Text = CurrentFoodServerData.DocumentElement.GetAttribute("FriTo");
                form.SatFrom.Text = CurrentFoodServerData.DocumentElement.GetAttribute("SatFrom");
                form.SatTo.Text = CurrentFoodServerData.DocumentElement.GetAttribute("SatTo");
                form.SunFrom.Text = CurrentFoodServerData.DocumentElement.GetAttribute("SunFrom");
                form.SunTo.Text = CurrentFoodServerData.DocumentElement.GetAttribute("SunTo");

                // Only OK copies the dialog back. After Cancel the stored times stay as they were,
                // and only the open-flag normalisation above has changed the document.
                if (form.ShowDialog() == DialogResult.OK)
                {                   
                    // Set before the attributes are written, and only on the OK path.
                    WorkingHoursChecked = true;
                    // The times are read from the pickers' values: a closed dialog's picker can have lost
                    // its text with its handle.
                    CurrentFoodServerData.DocumentElement.SetAttribute("GenFrom", form.GeneralFrom.Value.ToLongTimeString());
                    CurrentFoodServerData.DocumentElement.SetAttribute("GenTo", form.GeneralTo.Value.ToLongTimeString());
                    // bool.ToString gives "True" or "False", so a day unchecked here is saved as
                    // "False". That is the exact value the reading code above tests for. For
                    // example, clearing Monday gives MonOpen="False", and the next opening of the
                    // dialog unchecks Monday.
                    CurrentFoodServerData.DocumentElement.SetAttribute("MonOpen", form.Monday.Checked.ToString());
                    CurrentFoodServerData.DocumentElement.SetAttribute("TueOpen", form.Tuesday.Checked.ToString());
                    CurrentFoodServerData.DocumentElement.SetAttribute("WedOpen", form.Wednesday.Checked.ToString());
                    CurrentFoodServerData.DocumentElement.SetAttribute("ThuOpen", form.Thursday.Checked.ToString());
                    CurrentFoodServerData.DocumentElement.SetAttribute("FriOpen", form.Friday.Checked.ToString());
                    CurrentFoodServerData.DocumentElement.SetAttribute("SatOpen", form.Saterday.Checked.ToString());
                    CurrentFoodServerData.DocumentElement.SetAttribute("SunOpen", form.Sunday.Checked.ToString());
                    // ToLongTimeString formats using the current culture's long time pattern, so
                    // the stored text depends on the machine's regional settings.
                    CurrentFoodServerData.DocumentElement.SetAttribute("MonFrom", form.MondayFrom.Value.ToLongTimeString());
                    CurrentFoodServerData.DocumentElement.SetAttribute("MonTo", form.MondayTo.Value.ToLongTimeString());
                    CurrentFoodServerData.DocumentElement.SetAttribute("TueFrom", form.TuesdayFrom.Value.ToLongTimeString());
                    CurrentFoodServerData.DocumentElement.SetAttribute("TueTo", form.TueTo.Value.ToLongTimeString());
                    CurrentFoodServerData.DocumentElement.SetAttribute("WedFrom", form.WedFrom.Value.ToLongTimeString());
                    CurrentFoodServerData.DocumentElement.SetAttribute("WedTo", form.WedTo.Value.ToLongTimeString());
                    CurrentFoodServerData.DocumentElement.SetAttribute("ThuFrom", form.ThuFrom.Value.ToLongTimeString());
                    CurrentFoodServerData.DocumentElement.SetAttribute("ThuTo", form.ThuTo.Value.ToLongTimeString());
                    CurrentFoodServerData.DocumentElement.SetAttribute("FriFrom", form.FriFrom.Value.ToLongTimeString());
                    CurrentFoodServerData.DocumentElement.SetAttribute("FriTo", form.FriTo.Value.ToLongTimeString());
                    CurrentFoodServerData.DocumentElement.SetAttribute("SatFrom", form.SatFrom.Value.ToLongTimeString());
                    CurrentFoodServerData.DocumentElement.SetAttribute("SatTo", form.SatTo.Value.ToLongTimeString());
                    CurrentFoodServerData.DocumentElement.SetAttribute("SunFrom", form.SunFrom.Value.ToLongTimeString());
                    CurrentFoodServerData.DocumentElement.SetAttribute("SunTo", form.SunTo.Value.ToLongTimeString());
                    // Called once, after every hours attribute has been set, so the save includes
                    // the whole set of changes.
                    SaveWebMenu();
                }
            }
        }

        /// <summary>
        /// Does nothing while OnlistView1SelectionIndexChanged or OnLoadMenu is set. Otherwise it
        /// shows CurrentPageElement again in the current culture. Because the page passed in equals
        /// CurrentPageElement, the overload skips its field-loading block. Only the previews, the
        /// book page and the save run.
        /// </summary>
        void ShowPage()
        {
            if (OnlistView1SelectionIndexChanged|| OnLoadMenu)
            {                
                return;
            }
            ShowPage(CurrentPageElement, CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Shows a page in the editor. When the page differs from the current one, its margins,
        /// stretch modes and both item lists are loaded. In every case the book preview is redrawn
        /// and CurrentWebMenu is saved. Any exception in the body is caught by the outer catch and
        /// ends the call quietly, which skips the save.
        /// </summary>
        void ShowPage(XmlElement pageElement, CultureInfo culture)
        {
            try
            {
                // Re-entry guard. The flag is set just below and cleared in the finally block, so
                // an exception cannot leave it set.
                if (OnShowPageData)
                {                                      
                    return;
                }
                OnShowPageData = true;
                // Preview errors are caught on their own, so a failing preview still lets the
                // fields, preview and save below run.
                if (pageElement != null)
                {
                    // The helper views need WPF; where it is missing the page's fields are still
                    // loaded below.
                    try
                    {
                        ShowPreviews(pageElement);
                    }
                    catch (Exception)
                    {
                    }
                }                
                // Fields and lists are reloaded only when the page changes. Showing the same page
                // again keeps the list views and anything typed into the text boxes.
                if (CurrentPageElement != pageElement)
                {
                    // Both lists are emptied before CurrentPageElement is replaced, so items from
                    // the previous page cannot mix with the new ones.
                    listView1.Items.Clear();
                    listView2.Items.Clear();
                    CurrentPageElement = pageElement;
                    LeftColumnLeftMargin.Text = CurrentPageElement.GetAttribute("LeftColumnLeftMargin");
                    LeftColumnRightMargin.Text = CurrentPageElement.GetAttribute("LeftColumnRightMargin");
                    LeftColumnTopMargin.Text = CurrentPageElement.GetAttribute("LeftColumnTopMargin");
                    LeftColumnBottomMargin.Text = CurrentPageElement.GetAttribute("LeftColumnBottomMargin");
                    // An empty StretchType selects the first entry of StretchMode. Otherwise the
                    // stored text is selected as the item.
                    string stretchType = CurrentPageElement.GetAttribute("StretchType");
                    if (string.IsNullOrEmpty(stretchType))
                    {
                        StretchMode.SelectedIndex = 0;
                    }
                    else
                    {
                        StretchMode.SelectedItem = stretchType;
                    }
                    // Blank margins are shown as "0". For example, a page with no
                    // LeftColumnTopMargin attribute shows 0 in that box.
                    if (string.IsNullOrEmpty(LeftColumnLeftMargin.Text) )
                    {
                        LeftColumnLeftMargin.Text = "0";
                    }
                    if (string.IsNullOrEmpty(LeftColumnRightMargin.Text))
                    {
                        LeftColumnRightMargin.Text = "0";
                    }
                    if (string.IsNullOrEmpty(LeftColumnTopMargin.Text))
                    {
                        LeftColumnTopMargin.Text = "0";
                    }
                    if (string.IsNullOrEmpty(LeftColumnBottomMargin.Text))
                    {
                        LeftColumnBottomMargin.Text = "0";
                    }

                    // These four stretch modes come from the root of the page's document, not from
                    // the page. They are therefore the same for every page in that document.
                    stretchType = CurrentPageElement.OwnerDocument.DocumentElement.GetAttribute("OrderBlockStretchType");
                    if (string.IsNullOrEmpty(stretchType))
                    {
                        OrderBlockStretchMode.SelectedIndex = 0;
                    }
                    else
                    {
                        OrderBlockStretchMode.SelectedItem = stretchType;
                    }

                    stretchType = CurrentPageElement.OwnerDocument.DocumentElement.GetAttribute("PlusStretchType");
                    if (string.IsNullOrEmpty(stretchType))
                    {
                        PlusStretchMode.SelectedIndex = 0;
                    }
                    else
                    {
                        PlusStretchMode.SelectedItem = stretchType;
                    }

                    stretchType = CurrentPageElement.OwnerDocument.DocumentElement.GetAttribute("DeleteStretchType");
                    if (string.IsNullOrEmpty(stretchType))
                    {
                        DeleteStretchMode.SelectedIndex = 0;
                    }
                    else
                    {
                        DeleteStretchMode.SelectedItem = stretchType;
                    }

                    stretchType = CurrentPageElement.OwnerDocument.DocumentElement.GetAttribute("MinusStretchType");
                    if (string.IsNullOrEmpty(stretchType))
                    {
                        MinusStretchMode.SelectedIndex = 0;
                    }
                    else
                    {
                        MinusStretchMode.SelectedItem = stretchType;
                    }


                    // Right-column, product, price-label and comment margins follow the same rule
                    // as the left column: read from the page, with blanks shown as "0".
                    RightColumnLeftMargin.Text = CurrentPageElement.GetAttribute("RightColumnLeftMargin");
                    RightColumnRightMargin.Text = CurrentPageElement.GetAttribute("RightColumnRightMargin");
                    RightColumnTopMargin.Text = CurrentPageElement.GetAttribute("RightColumnTopMargin");
                    RightColumnBottomMargin.Text = CurrentPageElement.GetAttribute("RightColumnBottomMargin");

                    if (string.IsNullOrEmpty(RightColumnLeftMargin.Text))
                    {
                        RightColumnLeftMargin.Text = "0";
                    }
                    if (string.IsNullOrEmpty(RightColumnRightMargin.Text))
                    {
                        RightColumnRightMargin.Text = "0";
                    }
                    if (string.IsNullOrEmpty(RightColumnTopMargin.Text))
                    {
                        RightColumnTopMargin.Text = "0";
                    }
                    if (string.IsNullOrEmpty(RightColumnBottomMargin.Text))
                    {
                        RightColumnBottomMargin.Text = "0";
                    }


                    ProductLeftMargin.Text = CurrentPageElement.GetAttribute("ProductLeftMargin");
                    ProductRightMargin.Text = CurrentPageElement.GetAttribute("ProductRightMargin");
                    ProductTopMargin.Text = CurrentPageElement.GetAttribute("ProductTopMargin");
                    ProductBottomMargin.Text = CurrentPageElement.GetAttribute("ProductBottomMargin");
                    if (string.IsNullOrEmpty(ProductLeftMargin.Text))
                    {
                        ProductLeftMargin.Text = "0";
                    }
                    if (string.IsNullOrEmpty(ProductRightMargin.Text))
                    {
                        ProductRightMargin.Text = "0";
                    }
                    if (string.IsNullOrEmpty(ProductTopMargin.Text))
                    {
                        ProductTopMargin.Text = "0";
                    }
                    if (string.IsNullOrEmpty(ProductBottomMargin.Text))
                    {
                        ProductBottomMargin.Text = "0";
                    }

                    PriceLabelLeftMargin.Text = CurrentPageElement.GetAttribute("PriceLabelLeftMargin");
                    PriceLabelRightMargin.Text = CurrentPageElement.GetAttribute("PriceLabelRightMargin");
                    PriceLabelTopMargin.Text = CurrentPageElement.GetAttribute("PriceLabelTopMargin");
                    PriceLabelBottomMargin.Text = CurrentPageElement.GetAttribute("PriceLabelBottomMargin");
                    if (string.IsNullOrEmpty(PriceLabelLeftMargin.Text))
                    {
                        PriceLabelLeftMargin.Text = "0";
                    }
                    if (string.IsNullOrEmpty(PriceLabelRightMargin.Text))
                    {
                        PriceLabelRightMargin.Text = "0";
                    }
                    if (string.IsNullOrEmpty(PriceLabelTopMargin.Text))
                    {
                        PriceLabelTopMargin.Text = "0";
                    }
                    if (string.IsNullOrEmpty(PriceLabelBottomMargin.Text))
                    {
                        PriceLabelBottomMargin.Text = "0";
                    }

                    CommentsLeftMargin.Text = CurrentPageElement.GetAttribute("CommentsLeftMargin");
                    CommentsRightMargin.Text = CurrentPageElement.GetAttribute("CommentsRightMargin");
                    CommentsTopMargin.Text = CurrentPageElement.GetAttribute("CommentsTopMargin");
                    CommentsBottomMargin.Text = CurrentPageElement.GetAttribute("CommentsBottomMargin");
                    if (string.IsNullOrEmpty(CommentsLeftMargin.Text))
                    {
                        CommentsLeftMargin.Text = "0";
                    }
                    if (string.IsNullOrEmpty(CommentsRightMargin.Text))
                    {
                        CommentsRightMargin.Text = "0";
                    }
                    if (string.IsNullOrEmpty(CommentsTopMargin.Text))
                    {
                        CommentsTopMargin.Text = "0";
                    }
                    if (string.IsNullOrEmpty(CommentsBottomMargin.Text))
                    {
                        CommentsBottomMargin.Text = "0";
                    }

                    // Photo margins are not read from the page in this method. A box left blank
                    // becomes "0", and any other text stays as it was.
                    if (string.IsNullOrEmpty(PhotoLeftMargin.Text))
                    {
                        PhotoLeftMargin.Text = "0";
                    }
                    if (string.IsNullOrEmpty(PhotoRightMargin.Text))
                    {
                        PhotoRightMargin.Text = "0";
                    }
                    if (string.IsNullOrEmpty(PhotoTopMargin.Text))
                    {
                        PhotoTopMargin.Text = "0";
                    }
                    if (string.IsNullOrEmpty(PhotoBottomMargin.Text))
                    {
                        PhotoBottomMargin.Text = "0";
                    }

                    PriceLeftMargin.Text = CurrentPageElement.GetAttribute("PriceLeftMargin");
                    PriceRightMargin.Text = CurrentPageElement.GetAttribute("PriceRightMargin");
                    PriceTopMargin.Text = CurrentPageElement.GetAttribute("PriceTopMargin");
                    PriceBottomMargin.Text = CurrentPageElement.GetAttribute("PriceBottomMargin");
                    if (string.IsNullOrEmpty(PriceLeftMargin.Text))
                    {
                        PriceLeftMargin.Text = "0";
                    }
                    if (string.IsNullOrEmpty(PriceRightMargin.Text))
                    {
                        PriceRightMargin.Text = "0";
                    }
                    if (string.IsNullOrEmpty(PriceTopMargin.Text))
                    {
                        PriceTopMargin.Text = "0";
                    }
                    if (string.IsNullOrEmpty(PriceBottomMargin.Text))
                    {
                        PriceBottomMargin.Text = "0";
                    }

                    // Category margins are read from the page, with blanks replaced by "0".
                    CategoryLeftMargin.Text = CurrentPageElement.GetAttribute("CategoryLeftMargin");
                    CategoryRightMargin.Text = CurrentPageElement.GetAttribute("CategoryRightMargin");
                    CategoryTopMargin.Text = CurrentPageElement.GetAttribute("CategoryTopMargin");
                    CategoryBottomMargin.Text = CurrentPageElement.GetAttribute("CategoryBottomMargin");

                    if (string.IsNullOrEmpty(CategoryLeftMargin.Text))
                    {
                        CategoryLeftMargin.Text = "0";
                    }
                    if (string.IsNullOrEmpty(CategoryRightMargin.Text))
                    {
                        CategoryRightMargin.Text = "0";
                    }
                    if (string.IsNullOrEmpty(CategoryTopMargin.Text))
                    {
                        CategoryTopMargin.Text = "0";
                    }
                    if (string.IsNullOrEmpty(CategoryBottomMargin.Text))
                    {
                        CategoryBottomMargin.Text = "0";
                    }

                    // Order-block margins are read from the root of CurrentWebMenu rather than
                    // from the page or its own document.
                    OrderBlockLeftMargin.Text = CurrentWebMenu.DocumentElement.GetAttribute("OrderBlockLeftMargin");
                    OrderBlockRightMargin.Text = CurrentWebMenu.DocumentElement.GetAttribute("OrderBlockRightMargin");
                    OrderBlockTopMargin.Text = CurrentWebMenu.DocumentElement.GetAttribute("OrderBlockTopMargin");
                    OrderBlockBottomMargin.Text = CurrentWebMenu.DocumentElement.GetAttribute("OrderBlockBottomMargin");

                    if (string.IsNullOrEmpty(OrderBlockLeftMargin.Text))
                    {
                        OrderBlockLeftMargin.Text = "0";
                    }
                    if (string.IsNullOrEmpty(OrderBlockRightMargin.Text))
                    {
                        OrderBlockRightMargin.Text = "0";
                    }
                    if (string.IsNullOrEmpty(OrderBlockTopMargin.Text))
                    {
                        OrderBlockTopMargin.Text = "0";
                    }
                    if (string.IsNullOrEmpty(OrderBlockBottomMargin.Text))
                    {
                        OrderBlockBottomMargin.Text = "0";
                    }
                    // The children of the page's first child fill listView1. Each child must be an
                    // element: the foreach cast runs outside the per-item try, so a text or
                    // comment node ends the whole call through the outer catch, before the save.
                    foreach (XmlElement productElement in CurrentPageElement.ChildNodes[0].ChildNodes)
                    {
                        // Per-item guard. An element that fails anywhere below is skipped and not
                        // listed, and the remaining elements are still processed.
                        try
                        {
                            // The listed text defaults to the element's own Name attribute. For
                            // Product elements it is replaced further down when the UID matches a
                            // price-list product.
                            string Name = productElement.GetAttribute("Name");
                            // The Image element's base64 data is decoded and its actual format is
                            // compared with the extension of its Name. When they differ, the data
                            // is re-encoded and stored back on the element. The extension is the
                            // text after the first ".", lower-cased. "Logo.PNG" gives "png",
                            // "a.b.png" gives "b.png", which matches no case, and a name with no
                            // dot uses the whole name because IndexOf returns -1.
                            if (productElement.Name == "Image")
                            {
                               Image img=  ImageFromBase64String(productElement.GetAttribute("ImageData"));
                                // A ".png" name whose data is not PNG is stored again as PNG.
                                if ((productElement.GetAttribute("Name").Substring(productElement.GetAttribute("Name").IndexOf(".") + 1).ToLower() == "png" && (img as Bitmap).RawFormat.Equals(ImageFormat.Png) == false))
                                {
                                    productElement.SetAttribute("ImageData", ImageToBase64String(img,ImageFormat.Png));
                                }
                                // A ".jpg" name whose data is not JPEG is stored again as JPEG.
                                if ((productElement.GetAttribute("Name").Substring(productElement.GetAttribute("Name").IndexOf(".") + 1).ToLower() == "jpg" && (img as Bitmap).RawFormat.Equals(ImageFormat.Jpeg) == false))
                                {
                                    productElement.SetAttribute("ImageData", ImageToBase64String(img, ImageFormat.Jpeg));
                                }
                                if ((productElement.GetAttribute("Name").Substring(productElement.GetAttribute("Name").IndexOf(".") + 1).ToLower() == "gif" && (img as Bitmap).RawFormat.Equals(ImageFormat.Png) == false))
                                {
                                    productElement.SetAttribute("ImageData", ImageToBase64String(img, ImageFormat.Png));
                                }
                            }
                            // PriceListProducts maps a UID to the price-list products that carry
                            // it. More than one entry means the menu item is ambiguous, so the
                            // user is asked which product it stands for.
                            if (productElement.Name == "Product")
                            {
                                if (PriceListProducts.ContainsKey(productElement.GetAttribute("UID")) && PriceListProducts[productElement.GetAttribute("UID")].Count>1)
                                {
                                    // The prompt names the item as "CategoryName-->Name". For
                                    // example, category Drinks and product Cola give
                                    // "Drinks-->Cola".
                                    string nameItem = productElement.GetAttribute("CategoryName") + "-->"+ productElement.GetAttribute("Name");
                                    var selector = new ProductSelectionForm();
                                    selector.MenuProduct.Text = nameItem;
                                    foreach (var prod in PriceListProducts[productElement.GetAttribute("UID")])
                                    {
                                        // Each candidate is wrapped in a ProductElement for the
                                        // list box. The wrapper's Product is what the chosen
                                        // entry's UID is read from below.
                                        selector.ProductSelection.Items.Add(new ProductElement(prod));
                                    }
                                  
                                    // Cancel or no selection changes nothing and saves nothing, so
                                    // the same item is offered again the next time this page is
                                    // loaded.
                                    if (selector.ShowDialog()== DialogResult.OK && selector.ProductSelection.SelectedItem !=null)
                                    {
                                        (selector.ProductSelection.SelectedItem as ProductElement).Product.UID = Guid.NewGuid();
                                        (selector.ProductSelection.SelectedItem as ProductElement).Product.ProductElement.SetAttribute("UID", (selector.ProductSelection.SelectedItem as ProductElement).Product.UID.ToString());
                                        // The chosen product gets a fresh Guid on both the
                                        // price-list element and the menu element. This links the
                                        // two by a UID that no other product shares.
                                        productElement.SetAttribute("UID", (selector.ProductSelection.SelectedItem as ProductElement).Product.UID.ToString());
                                        // Both documents are saved to the local path of their
                                        // BaseURI, so each must have been loaded from a file. An
                                        // empty BaseURI makes the Uri constructor throw, and this
                                        // item is then skipped by the catch.
                                        productElement.OwnerDocument.Save(new Uri(productElement.OwnerDocument.BaseURI).LocalPath);
                                        (selector.ProductSelection.SelectedItem as ProductElement).Product.ProductElement.OwnerDocument.Save(new Uri((selector.ProductSelection.SelectedItem as ProductElement).Product.ProductElement.OwnerDocument.BaseURI).LocalPath);

                                    }


                                }
                                
                                
                                // When the UID is known, the listed name comes from the first
                                // matching price-list product. For example, a menu item named
                                // "Cola" whose UID maps to a product named "Cola 0.5l" is listed
                                // as "Cola 0.5l".
                                if (PriceListProducts.ContainsKey(productElement.GetAttribute("UID")) && PriceListProducts[productElement.GetAttribute("UID")].Count > 0)
                                {
                                    Name = PriceListProducts[productElement.GetAttribute("UID")][0].Name;
                                }
                            }
                            // The element is kept in the item's Tag so other handlers can get from
                            // a list row back to its XML.
                            listView1.Items.Add(Name).Tag = productElement;
                        }
                        catch (Exception ex)
                        {
                            continue;
                        }
                    }
                    // The children of the page's second child fill listView2 under the same
                    // per-item rules. Here the ambiguous-UID prompt and the price-list name lookup
                    // run for every element, not only for elements named Product.
                    foreach (XmlElement productElement in CurrentPageElement.ChildNodes[1].ChildNodes)
                    {
                        try
                        {
                            string Name = productElement.GetAttribute("Name");
                            if (productElement.Name == "Image")
                            {
                                // The same extension check as for the first list is applied to
                                // Image elements here.
                                Image oldImage = ImageFromBase64String(productElement.GetAttribute("ImageData"));

                                if ((productElement.GetAttribute("Name").Substring(productElement.GetAttribute("Name").IndexOf(".") + 1).ToLower() == "png" && (oldImage as Bitmap).RawFormat.Equals(ImageFormat.Png) == false))
                                {
                                    productElement.SetAttribute("ImageData", ImageToBase64String(oldImage, ImageFormat.Png));
                                }
                                if ((productElement.GetAttribute("Name").Substring(productElement.GetAttribute("Name").IndexOf(".") + 1).ToLower() == "jpg" && (oldImage as Bitmap).RawFormat.Equals(ImageFormat.Jpeg) == false))
                                {
                                    productElement.SetAttribute("ImageData", ImageToBase64String(oldImage, ImageFormat.Jpeg));
                                }
                                if ((productElement.GetAttribute("Name").Substring(productElement.GetAttribute("Name").IndexOf(".") + 1).ToLower() == "gif" && (oldImage as Bitmap).RawFormat.Equals(ImageFormat.Gif) == false))
                                {
                                    productElement.SetAttribute("ImageData", ImageToBase64String(oldImage, ImageFormat.Gif));
                                }
                            }

                            // The same UID disambiguation as above. Both documents are saved when
                            // the user picks a product.
                            if (PriceListProducts.ContainsKey(productElement.GetAttribute("UID")) && PriceListProducts[productElement.GetAttribute("UID")].Count > 1)
                            {
                                string nameItem = productElement.GetAttribute("CategoryName") + "-->" + productElement.GetAttribute("Name");
                                var selector = new ProductSelectionForm();
                                selector.MenuProduct.Text = nameItem;
                                foreach (var prod in PriceListProducts[productElement.GetAttribute("UID")])
                                {
                                    selector.ProductSelection.Items.Add(new ProductElement(prod));
                                }

                                if (selector.ShowDialog() == DialogResult.OK && selector.ProductSelection.SelectedItem != null)
                                {
                                    (selector.ProductSelection.SelectedItem as ProductElement).Product.UID = Guid.NewGuid();
                                    (selector.ProductSelection.SelectedItem as ProductElement).Product.ProductElement.SetAttribute("UID", (selector.ProductSelection.SelectedItem as ProductElement).Product.UID.ToString());
                                    productElement.SetAttribute("UID", (selector.ProductSelection.SelectedItem as ProductElement).Product.UID.ToString());
                                    productElement.OwnerDocument.Save(new Uri(productElement.OwnerDocument.BaseURI).LocalPath);
                                    (selector.ProductSelection.SelectedItem as ProductElement).Product.ProductElement.OwnerDocument.Save(new Uri((selector.ProductSelection.SelectedItem as ProductElement).Product.ProductElement.OwnerDocument.BaseURI).LocalPath);

                                }

                                if (PriceListProducts.ContainsKey(productElement.GetAttribute("UID")) && PriceListProducts[productElement.GetAttribute("UID")].Count > 0)
                                {
                                    Name = PriceListProducts[productElement.GetAttribute("UID")][0].Name;
                                }
                            }
                            // As with listView1, the XML element is stored in the Tag for the
                            // handlers.
                            listView2.Items.Add(Name).Tag = productElement;
                        }
                        catch (Exception ex)
                        {
                            continue;
                        }
                    }
                }
                // The previous LastCategoryName is kept so that LoadData's update through ref can
                // be undone. With an even Pages index, for example 2, the name is cleared before
                // the preview and LoadData's new value is kept. With an odd index, for example 3,
                // the old name is put back after the preview.
                var old = LastCategoryName;
                if (Pages.SelectedIndex % 2 == 0)
                {
                    LastCategoryName = "";
                }                
                // The preview needs WPF; where it is missing the page is still saved below.
                try
                {
                    // LoadData receives LastCategoryName by reference through ShowBookPage, which
                    // is why the value is set before this call and restored after it.
                    ShowBookPage(culture);
                }
                catch (Exception)
                {
                }
                if (Pages.SelectedIndex % 2 != 0)
                {
                    LastCategoryName = old;
                }
                // Writes CurrentWebMenu to the file it was loaded from. This runs even when only
                // the same page is shown again, so the image re-encodings made above are persisted
                // here.
                CurrentWebMenu.Save(new Uri(CurrentWebMenu.BaseURI).LocalPath);
            }
            catch (Exception ex)
            {

            }
            finally
            {
                // Runs on every exit, including the early return and swallowed exceptions, so the
                // next call is not blocked.
                OnShowPageData = false;
            }            
        }

        /// <summary>
        /// Passes the page's owning document to orderBlock and IngredientChooser. It then builds a
        /// new BaloonTooltip, hosts it in a WinForms ElementHost and puts that host into
        /// OfferBallonViewHost in place of the previous contents. Each call creates a fresh tooltip
        /// view.
        /// </summary>
        private void ShowPreviews(XmlElement pageElement)
        {
            orderBlock.Show(pageElement.OwnerDocument);
            IngredientChooser.Show(pageElement.OwnerDocument);
            OfferBaloon = new BaloonTooltip();
            OfferBallonViewHost.Controls.Clear();
            // ElementHost places a WPF element inside a WinForms control. It is sized to the
            // container and docked to fill it, so it follows later resizes.
            var host = new System.Windows.Forms.Integration.ElementHost();
            host.Dock = DockStyle.Fill;
            host.Size = OfferBallonViewHost.Size;
            host.Child = OfferBaloon;
            // The tooltip is given the document before its host is added to the container.
            OfferBaloon.Show(pageElement.OwnerDocument);
            OfferBallonViewHost.Controls.Add(host);
        }

        /// <summary>
        /// Redraws the book-style preview of CurrentPageElement with ProductPrices and the given
        /// culture. LastCategoryName is passed by reference, so LoadData can change it, and
        /// ShowPage restores or keeps the result depending on the page index.
        /// </summary>
        private void ShowBookPage(CultureInfo culture)
        {
            menuView.LoadData(CurrentPageElement, ProductPrices, culture,ref LastCategoryName);
        }

        private void button1_Click(object sender, EventArgs e)
        {

           
        }

        /// <summary>
        /// Accepts a drop of exactly one file that can be decoded as an image, or a dragged Product
        /// or OfferTreeNode. Any other payload gets None. A drop of several files leaves Effect
        /// unchanged.
        /// </summary>
        private void listView1_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                try
                {
                    string[] strFiles = (string[])e.Data.GetData(DataFormats.FileDrop);
                    // Only a single dropped file is considered.
                    if (strFiles.Length == 1)
                    {
                        FileInfo imageFile = new FileInfo(strFiles[0]);
                        // The file is fully decoded only to test that it is an image, and the
                        // Image is disposed at once.
                        using (Image image = Image.FromFile(imageFile.FullName))
                        if (image != null)
                        { 
                            e.Effect = DragDropEffects.Copy;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any failure while reading the file rejects the drop.
                    e.Effect = DragDropEffects.None;
                }

            }
            else if (e.Data.GetDataPresent(typeof(Product)) )
            {
                e.Effect = DragDropEffects.Copy;
            }
            else if (e.Data.GetDataPresent(typeof(OfferTreeNode)))
            {
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// Runs repeatedly while the pointer moves over listView1. It checks the payload and then
        /// selects the row under the pointer as the drop target. Products, categories and offers
        /// are rejected here if their XML belongs to a document other than CurrentpriceList.
        /// </summary>
        private void listView1_DragOver(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                try
                {
                    // The file check is repeated here because DragOver decides Effect again on
                    // every move.
                    string[] strFiles = (string[])e.Data.GetData(DataFormats.FileDrop);
                    if (strFiles.Length == 1)
                    {
                        FileInfo imageFile = new FileInfo(strFiles[0]);
                        using (Image image = Image.FromFile(imageFile.FullName))
                        if (image != null)
                        {
                            e.Effect = DragDropEffects.Copy;
                        }
                    }
                }
                catch (Exception ex)
                {
                    e.Effect = DragDropEffects.None;
                    return;
                }
            }
            else if (e.Data.GetDataPresent(typeof(Product)) || e.Data.GetDataPresent(typeof(Category)) || e.Data.GetDataPresent(typeof(OfferTreeNode)))
            {
                // The as-casts give null for the types the payload doesn't contain, so only the
                // ones actually dragged are checked against CurrentpriceList.
                var product = e.Data.GetData(typeof(Product)) as Product;
                var category = e.Data.GetData(typeof(Category)) as Category;
                var offer = e.Data.GetData(typeof(OfferTreeNode)) as OfferTreeNode;
                // A product from another price list is refused before the row selection below is
                // reached.
                if (product != null && product.ProductElement.OwnerDocument != CurrentpriceList)
                {
                    e.Effect = DragDropEffects.None;
                    return;
                }
                if (category != null && category.CategoryElement.OwnerDocument != CurrentpriceList)
                {
                    e.Effect = DragDropEffects.None;
                    return;
                }
                if (offer != null && offer.OfferElement.OwnerDocument != CurrentpriceList)
                {
                    e.Effect = DragDropEffects.None;
                    return;
                }
                e.Effect = DragDropEffects.None;


            }
            else
            {
                // Unrecognised payloads leave Effect and the selection untouched.
                return;
            }
            // A payload that passed the checks above is accepted as a copy before the target row
            // is looked up.
            e.Effect = DragDropEffects.Copy;
            // e.X and e.Y are screen coordinates, so they are converted to listView1's client
            // coordinates before the lookup.
            var pt = listView1.PointToClient(new Point(e.X, e.Y));
            // The row is looked up at a fixed x of 10, so only the pointer's height matters. A
            // pointer at x 300 still finds the row at that y, as long as the point at x 10 lies
            // inside the row.
            ListViewItem item = listView1.GetItemAt(10, pt.Y);

            // Over empty space below the rows, the selection is cleared so that no row appears to
            // be the target.
            if (item == null)
            {              
                listView1.SelectedItems.Clear();
                return;
            }
            // The selection is changed only when the hovered row is not already selected, so
            // repeated DragOver events over one row don't keep resetting it.
            if (!item.Selected)
            {
                listView1.SelectedItems.Clear();
                if (item != null)
                {
                    item.Selected = true;
                }
            }

        }

        private void listView1_DragLeave(object sender, EventArgs e)
        {

        }

        private void listView1_MouseMove(object sender, MouseEventArgs e)
        {
        }

    }
}
