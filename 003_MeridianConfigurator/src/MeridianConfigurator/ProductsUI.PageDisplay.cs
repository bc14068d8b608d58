/*
 * Loads one menu page's XML element into the editing form and writes edits from the form's
 * controls back into the XML. ShowPage(XmlElement) fills the margin boxes, the stretch-mode lists
 * and the two item lists from the page element, refreshes the previews and the book page view, and
 * then saves CurrentWebMenu to its file. The OnShowPageData flag stops that fill from running
 * again while the controls it sets raise their own change events. The TextChanged handlers work
 * the other way: each parses its box as an int, stores it as an attribute of CurrentPageElement
 * (or of selectedProductElement for photo margins) and calls SaveWebMenu. Page selection works out
 * LastCategoryName from the previous page before showing the page, and images travel as base64
 * strings in XML attributes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Xml;
using DorviZa;

namespace MeridianConfigurator
{
    [ComVisible(true)]
    [Guid("9EBE354F-C526-434e-aabf-ab63f3f5c16f")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces(typeof(UIACTIVEXLib.IDialog))]
    public partial class ProductsUI : System.Windows.Forms.Form,UIACTIVEXLib.IDialog,UIACTIVEXLib.IGuestView,WinFormUserIterface.IMenuCommadImage
    {
        /// <summary>
        /// Refreshes the page already in CurrentPageElement. It does nothing while the list
        /// selection handler, menu loading or a page fill is running, so control events raised
        /// during those operations cannot start a nested refresh. Because it passes the current
        /// element, ShowPage(XmlElement) finds no page change, so the boxes and lists keep their
        /// values and only the previews, the book page and the saved menu are redone.
        /// </summary>
        private void ShowPage()
        {
            if (this.OnlistView1SelectionIndexChanged || this.OnLoadMenu||this.OnShowPageData)
            {
                return;
            }

            ShowPage(CurrentPageElement);
            // The splitter is centred only once. For example, a width of 800 gives a distance of
            // 400, and later calls leave any position the user has dragged to, because the flag
            // stays true.
            if (!columnsSpliterInited)
            {
                ColumnsListsSliter.SplitterDistance = ColumnsListsSliter.Width / 2;
                columnsSpliterInited = true;
            }
        }
        /// <summary>
        /// Saves the image into a memory stream in the given format and base64-encodes the bytes,
        /// giving the string stored in ImageData attributes. The format argument alone decides the
        /// encoding, so passing Png for a JPEG source produces PNG bytes; ImageFromBase64String
        /// reverses the process.
        /// </summary>
        public string ImageToBase64String(Image imageData,ImageFormat imageFormat)
        {
            string result;
            MemoryStream ms = new MemoryStream();
            imageData.Save(ms, imageFormat);
            result= Convert.ToBase64String(ms.ToArray());
            ms.Close();
            ms = null;
            return result;
        }
        /// <summary>
        /// Returns null for a null or empty string; otherwise Convert.FromBase64String decodes the
        /// text, and it throws FormatException on text that is not valid base64. The stream is left
        /// open because GDI+ needs the stream behind an image created by Image.FromStream to stay
        /// open while that image is used.
        /// </summary>
        public Image ImageFromBase64String(string base64)
        {
            if (string.IsNullOrEmpty(base64))
            {
                return null;
            }
            MemoryStream ms = new MemoryStream(System.Convert.FromBase64String(base64));
            Image outpumImage = Image.FromStream(ms);
            return outpumImage;
        }
        /// <summary>
        /// Shows a page in four steps: the previews from the given element; the controls and both
        /// lists, but only when the page changes; the book page; and finally a save of
        /// CurrentWebMenu. Each step that can fail is wrapped, so a failure in one step does not
        /// stop the flag from being cleared.
        /// </summary>
        private void ShowPage(XmlElement pageElement)
        {
            try
            {
                // Guard against re-entry: the flag is set before any control is touched and is
                // cleared in the finally block, so it is reset after a normal return and after any
                // exception caught below.
                if (this.OnShowPageData)
                {
                    return;
                }
                this.OnShowPageData = true;
                // ShowPreviews receives the new element directly because CurrentPageElement still
                // refers to the previous page at this point.
                if (pageElement != null)
                {
                    // The previews need WPF; where it is missing the page's controls are still
                    // filled below.
                    try
                    {
                        this.ShowPreviews(pageElement);
                    }
                    catch (Exception)
                    {
                    }
                }
                // Controls are refilled only when a different page arrives. Passing the element
                // already current skips this whole block, which is what the parameterless ShowPage
                // relies on.
                if (this.CurrentPageElement != pageElement)
                {
                    // CurrentPageElement is assigned before any Text is set. A TextChanged handler
                    // that writes to CurrentPageElement therefore writes into the page being
                    // shown, not into the page being left.
                    this.listView1.Items.Clear();
                    this.listView2.Items.Clear();
                    this.CurrentPageElement = pageElement;
                    this.LeftColumnLeftMargin.Text = this.CurrentPageElement.GetAttribute("LeftColumnLeftMargin");
                    this.LeftColumnRightMargin.Text = this.CurrentPageElement.GetAttribute("LeftColumnRightMargin");
                    this.LeftColumnTopMargin.Text = this.CurrentPageElement.GetAttribute("LeftColumnTopMargin");
                    this.LeftColumnBottomMargin.Text = this.CurrentPageElement.GetAttribute("LeftColumnBottomMargin");
                    // A missing or non-numeric PriceLabelAngle leaves a at 0. decimal.TryParse
                    // uses the current culture, so "15.5" parses as 15.5 only where the decimal
                    // separator is a point.
                    decimal a = 0;
                    decimal.TryParse(this.CurrentPageElement.GetAttribute("PriceLabelAngle"), out a);
                    this.RotationDegree.Value = a;

                    // An empty StretchType selects the first entry; otherwise the stored text is
                    // set as the selected item.
                    string stretchType = this.CurrentPageElement.GetAttribute("StretchType");
                    if (string.IsNullOrEmpty(stretchType))
                    {
                        StretchMode.SelectedIndex = 0;
                    }
                    else
                    {
                        StretchMode.SelectedItem = stretchType;
                    }

                    // Each margin block first copies the attribute into its box and then replaces
                    // an empty box with "0". A missing attribute makes GetAttribute return an
                    // empty string, so the box shows "0". Each of these assignments raises
                    // TextChanged again.
                    if (string.IsNullOrEmpty(this.LeftColumnLeftMargin.Text))
                    {
                        this.LeftColumnLeftMargin.Text = "0";
                    }
                    if (string.IsNullOrEmpty(this.LeftColumnRightMargin.Text))
                    {
                        this.LeftColumnRightMargin.Text = "0";
                    }
                    if (string.IsNullOrEmpty(this.LeftColumnTopMargin.Text))
                    {
                        this.LeftColumnTopMargin.Text = "0";
                    }
                    if (string.IsNullOrEmpty(this.LeftColumnBottomMargin.Text))
                    {
                        this.LeftColumnBottomMargin.Text = "0";
                    }
                    //odrer block stretch type------------------------------------------------------
                    stretchType = this.CurrentPageElement.OwnerDocument.DocumentElement.GetAttribute("OrderBlockStretchType");
                    // The order block, plus, delete and minus stretch types are read from the root
                    // element of the page's document, not from the page itself. They are therefore
                    // shared by every page in that document, and each uses the same rule: empty
                    // selects index 0.
                    if (string.IsNullOrEmpty(stretchType))
                    {
                        OrderBlockStretchMode.SelectedIndex = 0;
                    }
                    else
                    {
                        OrderBlockStretchMode.SelectedItem = stretchType;
                    }
                    stretchType = this.CurrentPageElement.OwnerDocument.DocumentElement.GetAttribute("PlusStretchType");
                    if (string.IsNullOrEmpty(stretchType))
                    {
                        PlusStretchMode.SelectedIndex = 0;
                    }
                    else
                    {
                        PlusStretchMode.SelectedItem = stretchType;
                    }
                    stretchType = this.CurrentPageElement.OwnerDocument.DocumentElement.GetAttribute("DeleteStretchType");
                    if (string.IsNullOrEmpty(stretchType))
                    {
                        DeleteStretchMode.SelectedIndex = 0;
                    }
                    else
                    {
                        DeleteStretchMode.SelectedItem = stretchType;
                    }
                    stretchType = this.CurrentPageElement.OwnerDocument.DocumentElement.GetAttribute("MinusStretchType");
                    if (string.IsNullOrEmpty(stretchType))
                    {
                        MinusStretchMode.SelectedIndex = 0;
                    }
                    else
                    {
                        MinusStretchMode.SelectedItem = stretchType;
                    }


                    // The right column, product, price label, comments, price and category margins
                    // follow the same read-then-default-to-"0" pattern, each from an attribute of
                    // the page element with the matching name.
                    this.RightColumnLeftMargin.Text = this.CurrentPageElement.GetAttribute("RightColumnLeftMargin");
                    this.RightColumnRightMargin.Text = this.CurrentPageElement.GetAttribute("RightColumnRightMargin");
                    this.RightColumnTopMargin.Text = this.CurrentPageElement.GetAttribute("RightColumnTopMargin");
                    this.RightColumnBottomMargin.Text = this.CurrentPageElement.GetAttribute("RightColumnBottomMargin");
                    if (string.IsNullOrEmpty(this.RightColumnLeftMargin.Text))
                    {
                        this.RightColumnLeftMargin.Text = "0";
                    }
                    if (string.IsNullOrEmpty(this.RightColumnRightMargin.Text))
                    {
                        this.RightColumnRightMargin.Text = "0";
                    }
                    if (string.IsNullOrEmpty(this.RightColumnTopMargin.Text))
                    {
                        this.RightColumnTopMargin.Text = "0";
                    }
                    if (string.IsNullOrEmpty(this.RightColumnBottomMargin.Text))
                    {
                        this.RightColumnBottomMargin.Text = "0";
                    }
                    this.ProductLeftMargin.Text = this.CurrentPageElement.GetAttribute("ProductLeftMargin");
                    this.ProductRightMargin.Text = this.CurrentPageElement.GetAttribute("ProductRightMargin");
                    this.ProductTopMargin.Text = this.CurrentPageElement.GetAttribute("ProductTopMargin");
                    this.ProductBottomMargin.Text = this.CurrentPageElement.GetAttribute("ProductBottomMargin");
                    if (string.IsNullOrEmpty(this.ProductLeftMargin.Text))
                    {
                        this.ProductLeftMargin.Text = "0";
                    }
                    if (string.IsNullOrEmpty(this.ProductRightMargin.Text))
                    {
                        this.ProductRightMargin.Text = "0";
                    }
                    if (string.IsNullOrEmpty(this.ProductTopMargin.Text))
                    {
                        this.ProductTopMargin.Text = "0";
                    }
                    if (string.IsNullOrEmpty(this.ProductBottomMargin.Text))
                    {
                        this.ProductBottomMargin.Text = "0";
                    }

                    this.PriceLabelLeftMargin.Text = this.CurrentPageElement.GetAttribute("PriceLabelLeftMargin");
                    this.PriceLabelRightMargin.Text = this.CurrentPageElement.GetAttribute("PriceLabelRightMargin");
                    this.PriceLabelTopMargin.Text = this.CurrentPageElement.GetAttribute("PriceLabelTopMargin");
                    this.PriceLabelBottomMargin.Text = this.CurrentPageElement.GetAttribute("PriceLabelBottomMargin");
                    if (string.IsNullOrEmpty(this.PriceLabelLeftMargin.Text))
                    {
                        this.PriceLabelLeftMargin.Text = "0";
                    }
                    if (string.IsNullOrEmpty(this.PriceLabelRightMargin.Text))
                    {
                        this.PriceLabelRightMargin.Text = "0";
                    }
                    if (string.IsNullOrEmpty(this.PriceLabelTopMargin.Text))
                    {
                        this.PriceLabelTopMargin.Text = "0";
                    }
                    if (string.IsNullOrEmpty(this.PriceLabelBottomMargin.Text))
                    {
                        this.PriceLabelBottomMargin.Text = "0";
                    }

                    this.CommentsLeftMargin.Text = this.CurrentPageElement.GetAttribute("CommentsLeftMargin");
                    this.CommentsRightMargin.Text = this.CurrentPageElement.GetAttribute("CommentsRightMargin");
                    this.CommentsTopMargin.Text = this.CurrentPageElement.GetAttribute("CommentsTopMargin");
                    this.CommentsBottomMargin.Text = this.CurrentPageElement.GetAttribute("CommentsBottomMargin");
                    if (string.IsNullOrEmpty(this.CommentsLeftMargin.Text))
                    {
                        this.CommentsLeftMargin.Text = "0";
                    }
                    if (string.IsNullOrEmpty(this.CommentsRightMargin.Text))
                    {
                        this.CommentsRightMargin.Text = "0";
                    }
                    if (string.IsNullOrEmpty(this.CommentsTopMargin.Text))
                    {
                        this.CommentsTopMargin.Text = "0";
                    }
                    if (string.IsNullOrEmpty(this.CommentsBottomMargin.Text))
                    {
                        this.CommentsBottomMargin.Text = "0";
                    }

                    // The photo margins are not read from the page. Only an empty box is set to
                    // "0" and existing values are kept, because PhotoBottomMargin_TextChanged
                    // stores these margins on selectedProductElement rather than on the page.
                    if (string.IsNullOrEmpty(this.PhotoLeftMargin.Text))
                    {
                        this.PhotoLeftMargin.Text = "0";
                    }
                    if (string.IsNullOrEmpty(this.PhotoRightMargin.Text))
                    {
                        this.PhotoRightMargin.Text = "0";
                    }
                    if (string.IsNullOrEmpty(this.PhotoTopMargin.Text))
                    {
                        this.PhotoTopMargin.Text = "0";
                    }
                    if (string.IsNullOrEmpty(this.PhotoBottomMargin.Text))
                    {
                        this.PhotoBottomMargin.Text = "0";
                    }

                    this.PriceLeftMargin.Text = this.CurrentPageElement.GetAttribute("PriceLeftMargin");
                    this.PriceRightMargin.Text = this.CurrentPageElement.GetAttribute("PriceRightMargin");
                    this.PriceTopMargin.Text = this.CurrentPageElement.GetAttribute("PriceTopMargin");
                    this.PriceBottomMargin.Text = this.CurrentPageElement.GetAttribute("PriceBottomMargin");
                    if (string.IsNullOrEmpty(this.PriceLeftMargin.Text))
                    {
                        this.PriceLeftMargin.Text = "0";
                    }
                    if (string.IsNullOrEmpty(this.PriceRightMargin.Text))
                    {
                        this.PriceRightMargin.Text = "0";
                    }
                    if (string.IsNullOrEmpty(this.PriceTopMargin.Text))
                    {
                        this.PriceTopMargin.Text = "0";
                    }
                    if (string.IsNullOrEmpty(this.PriceBottomMargin.Text))
                    {
                        this.PriceBottomMargin.Text = "0";
                    }

                    this.CategoryLeftMargin.Text = this.CurrentPageElement.GetAttribute("CategoryLeftMargin");
                    this.CategoryRightMargin.Text = this.CurrentPageElement.GetAttribute("CategoryRightMargin");
                    this.CategoryTopMargin.Text = this.CurrentPageElement.GetAttribute("CategoryTopMargin");
                    this.CategoryBottomMargin.Text = this.CurrentPageElement.GetAttribute("CategoryBottomMargin");
                    if (string.IsNullOrEmpty(this.CategoryLeftMargin.Text))
                    {
                        this.CategoryLeftMargin.Text = "0";
                    }
                    if (string.IsNullOrEmpty(this.CategoryRightMargin.Text))
                    {
                        this.CategoryRightMargin.Text = "0";
                    }
                    if (string.IsNullOrEmpty(this.CategoryTopMargin.Text))
                    {
                        this.CategoryTopMargin.Text = "0";
                    }
                    if (string.IsNullOrEmpty(this.CategoryBottomMargin.Text))
                    {
                        this.CategoryBottomMargin.Text = "0";
                    }
                    // The order block margins come from CurrentWebMenu's root element, not from
                    // the page's owner document that the stretch types above use.
                    this.OrderBlockLeftMargin.Text = this.CurrentWebMenu.DocumentElement.GetAttribute("OrderBlockLeftMargin");
                    this.OrderBlockRightMargin.Text = this.CurrentWebMenu.DocumentElement.GetAttribute("OrderBlockRightMargin");
                    this.OrderBlockTopMargin.Text = this.CurrentWebMenu.DocumentElement.GetAttribute("OrderBlockTopMargin");
                    this.OrderBlockBottomMargin.Text = this.CurrentWebMenu.DocumentElement.GetAttribute("OrderBlockBottomMargin");
                    if (string.IsNullOrEmpty(this.OrderBlockLeftMargin.Text))
                    {
                        this.OrderBlockLeftMargin.Text = "0";
                    }
                    if (string.IsNullOrEmpty(this.OrderBlockRightMargin.Text))
                    {
                        this.OrderBlockRightMargin.Text = "0";
                    }
                    if (string.IsNullOrEmpty(this.OrderBlockTopMargin.Text))
                    {
                        this.OrderBlockTopMargin.Text = "0";
                    }
                    if (string.IsNullOrEmpty(this.OrderBlockBottomMargin.Text))
                    {
                        this.OrderBlockBottomMargin.Text = "0";
                    }

                    // The children of the page's first child element fill listView1. Each entry
                    // has its own try/catch, so an entry that throws is skipped and left out of
                    // the list while the loop continues with the next one.
                    foreach (XmlElement el in CurrentPageElement.ChildNodes[0].ChildNodes)
                    {
                        try
                        {
                            string name = el.GetAttribute("Name");
                            // The extension is the part of Name after its first dot: "logo.png"
                            // gives IndexOf 4 and so "png". "a.b.png" gives "b.png", which matches
                            // none of the checks, and a name with no dot yields the whole name. An
                            // image stored in a format other than its extension's is re-encoded,
                            // and the new data lives only in the XML until the save at the end of
                            // ShowPage.
                            if (el.Name == "Image")
                            {
                                Image im = this.ImageFromBase64String(el.GetAttribute("ImageData"));
                                // The && short-circuits, so RawFormat is read only when the
                                // extension matches. With empty ImageData, im is null and reading
                                // RawFormat throws, which makes the per-entry catch skip that
                                // entry.
                                if (el.GetAttribute("Name").Substring(el.GetAttribute("Name").IndexOf(".") + 1).ToLower() == "png" && !(im as Bitmap).RawFormat.Equals(ImageFormat.Png))
                                {
                                    el.SetAttribute("ImageData", this.ImageToBase64String(im, ImageFormat.Png));
                                }
                                if (el.GetAttribute("Name").Substring(el.GetAttribute("Name").IndexOf(".") + 1).ToLower() == "jpg" && !(im as Bitmap).RawFormat.Equals(ImageFormat.Jpeg))
                                {
                                    el.SetAttribute("ImageData", this.ImageToBase64String(im, ImageFormat.Jpeg));
                                }
                                if (el.GetAttribute("Name").Substring(el.GetAttribute("Name").IndexOf(".") + 1).ToLower() == "gif" && !(im as Bitmap).RawFormat.Equals(ImageFormat.Png))
                                {
                                    el.SetAttribute("ImageData", this.ImageToBase64String(im, ImageFormat.Png));
                                }
                            }
                            // A product whose UID maps to more than one price-list product opens a
                            // dialog that lists all the candidates under a "CategoryName-->Name"
                            // caption, so the user can pick which one this menu entry stands for.
                            if (el.Name == "Product")
                            {
                                if (this.PriceListProducts.ContainsKey(el.GetAttribute("UID")) && this.PriceListProducts[el.GetAttribute("UID")].Count > 1)
                                {
                                    string str = el.GetAttribute("CategoryName") + "-->" + el.GetAttribute("Name");
                                    ProductSelectionForm psf = new ProductSelectionForm();
                                    psf.MenuProduct.Text = str;
                                    foreach (Product product in this.PriceListProducts[el.GetAttribute("UID")])
                                    {
                                        psf.ProductSelection.Items.Add(new ProductElement(product));
                                    }
                                    if (psf.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                                    {
                                        // On OK with a selection, the chosen product receives a
                                        // fresh Guid, which is written to both its own XML element
                                        // and the menu entry so the two share a UID. Both owner
                                        // documents are then saved at once to the local paths of
                                        // their BaseURI. Cancelling, or pressing OK with nothing
                                        // selected, leaves the UID unchanged.
                                        if (psf.ProductSelection.SelectedItem != null)
                                        {
                                            (psf.ProductSelection.SelectedItem as ProductElement).Product.UID = Guid.NewGuid();
                                            (psf.ProductSelection.SelectedItem as ProductElement).Product.ProductElement.SetAttribute("UID", (psf.ProductSelection.SelectedItem as ProductElement).Product.UID.ToString());
                                            el.SetAttribute("UID", (psf.ProductSelection.SelectedItem as ProductElement).Product.UID.ToString());
                                            el.OwnerDocument.Save(new Uri(el.OwnerDocument.BaseURI).LocalPath);
                                            (psf.ProductSelection.SelectedItem as ProductElement).Product.ProductElement.OwnerDocument.Save(new Uri((psf.ProductSelection.SelectedItem as ProductElement).Product.ProductElement.OwnerDocument.BaseURI).LocalPath);
                                        }
                                    }
                                }

                                // The displayed name starts as the entry's Name attribute and is
                                // replaced by the first price-list match for the UID now on the
                                // element. An entry whose Category attribute equals "True" (the
                                // value of true.ToString()) shows its CategoryName instead; for
                                // example, Category="True" and CategoryName="Drinks" shows
                                // "Drinks".
                                if (this.PriceListProducts.ContainsKey(el.GetAttribute("UID")) && this.PriceListProducts[el.GetAttribute("UID")].Count > 0)
                                {
                                    name = this.PriceListProducts[el.GetAttribute("UID")][0].Name;
                                }
                                if (el.GetAttribute("Category") == true.ToString())
                                {
                                    name = el.GetAttribute("CategoryName");
                                }
                            }
                            // The Tag holds the XmlElement itself, so the list item maps straight
                            // back to the XML node it came from.
                            this.listView1.Items.Add(name).Tag = el;
                        }
                        catch (Exception e)
                        {

                        }
                    }

                    // The children of the page's second child element fill listView2 in the same
                    // way. Here, however, the product matching below is not limited to elements
                    // named Product.
                    foreach (XmlElement el in CurrentPageElement.ChildNodes[1].ChildNodes)
                    {
                        try
                        {
                            string name = el.GetAttribute("Name");
                            if (el.Name == "Image")
                            {
                                Image im = this.ImageFromBase64String(el.GetAttribute("ImageData"));
                                // The right column re-encodes a "gif" entry only when it is not
                                // already GIF, and a "jpg" entry only when it is not already
                                // JPEG. Unlike the left column, a "gif" name is
                                // re-encoded as GIF here.
                                if (el.GetAttribute("Name").Substring(el.GetAttribute("Name").IndexOf(".") + 1).ToLower() == "png" && !(im as Bitmap).RawFormat.Equals(ImageFormat.Png))
                                {
                                    el.SetAttribute("ImageData", this.ImageToBase64String(im, ImageFormat.Png));
                                }
                                if (el.GetAttribute("Name").Substring(el.GetAttribute("Name").IndexOf(".") + 1).ToLower() == "jpg" && !(im as Bitmap).RawFormat.Equals(ImageFormat.Jpeg))
                                {
                                    el.SetAttribute("ImageData", this.ImageToBase64String(im, ImageFormat.Jpeg));
                                }
                                if (el.GetAttribute("Name").Substring(el.GetAttribute("Name").IndexOf(".") + 1).ToLower() == "gif" && !(im as Bitmap).RawFormat.Equals(ImageFormat.Gif))
                                {
                                    el.SetAttribute("ImageData", this.ImageToBase64String(im, ImageFormat.Gif));
                                }
                            }
                            // Any element in this column whose UID attribute has more than one
                            // price-list match opens the selection dialog, whatever its element
                            // name.
                            if (this.PriceListProducts.ContainsKey(el.GetAttribute("UID")) && this.PriceListProducts[el.GetAttribute("UID")].Count > 1)
                            {
                                string str = el.GetAttribute("CategoryName") + "-->" + el.GetAttribute("Name");
                                ProductSelectionForm psf = new ProductSelectionForm();
                                psf.MenuProduct.Text = str;
                                foreach (Product product in this.PriceListProducts[el.GetAttribute("UID")])
                                {
                                    psf.ProductSelection.Items.Add(new ProductElement(product));
                                }
                                if (psf.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                                {
                                    if (psf.ProductSelection.SelectedItem != null)
                                    {
                                        (psf.ProductSelection.SelectedItem as ProductElement).Product.UID = Guid.NewGuid();
                                        (psf.ProductSelection.SelectedItem as ProductElement).Product.ProductElement.SetAttribute("UID", (psf.ProductSelection.SelectedItem as ProductElement).Product.UID.ToString());
                                        el.SetAttribute("UID", (psf.ProductSelection.SelectedItem as ProductElement).Product.UID.ToString());
                                        el.OwnerDocument.Save(new Uri(el.OwnerDocument.BaseURI).LocalPath);
                                        (psf.ProductSelection.SelectedItem as ProductElement).Product.ProductElement.OwnerDocument.Save(new Uri((psf.ProductSelection.SelectedItem as ProductElement).Product.ProductElement.OwnerDocument.BaseURI).LocalPath);
                                    }
                                }
                            }

                            if (this.PriceListProducts.ContainsKey(el.GetAttribute("UID")) && this.PriceListProducts[el.GetAttribute("UID")].Count > 0)
                            {
                                name = this.PriceListProducts[el.GetAttribute("UID")][0].Name;
                            }
                            if (el.GetAttribute("Category") == true.ToString())
                            {
                                name = el.GetAttribute("CategoryName");
                            }
                            this.listView2.Items.Add(name).Tag = el;
                        }
                        catch (Exception e)
                        {

                        }
                    }
                }
                #region On default culture load websites and do calculate hier must be culture of window not culture of page
                // LastCategoryName is shared with the book page load. It is cleared for even page
                // indexes before ShowBookPage, and for odd indexes it is put back afterwards to
                // the value saved here, so the value set by Pages_SelectedIndexChanged for the
                // previous page survives. On even pages, whatever LoadData leaves in it stays.
                string OldLastCategoryName = LastCategoryName;
                
                {
                    if ((Pages.SelectedIndex % 2) == 0)
                    {
                        LastCategoryName = "";
                    }
                }

                // The book page preview needs WPF; where it is missing the page is still saved
                // below.
                try
                {
                    this.ShowBookPage();
                }
                catch (Exception)
                {
                }
                {
                    if ((Pages.SelectedIndex % 2) != 0)
                    {
                        LastCategoryName = OldLastCategoryName;
                    }
                }
                #endregion
                // The menu is written back only when it has a non-empty BaseURI, meaning it was
                // loaded from a location. Uri.LocalPath turns a file URI into a file system path
                // for XmlDocument.Save.
                if (CurrentWebMenu != null && !string.IsNullOrEmpty(CurrentWebMenu.BaseURI))
                {
                    CurrentWebMenu.Save(new Uri(CurrentWebMenu.BaseURI).LocalPath);
                }
                // The return still runs the finally block. The empty catch below hides any
                // exception from the steps above, so a fill that fails partway leaves the controls
                // partly updated while the flag is still cleared.
                return;
            }
            catch (Exception)
            {
            }
            finally
            {
                this.OnShowPageData = false;
            }
        }

        /// <summary>
        /// Gives the order block and the ingredient chooser the page's document, then builds a new
        /// balloon tooltip on every call. The host panel is cleared first, so it holds only the
        /// latest ElementHost, which docks to fill the panel. The tooltip is given the document
        /// before its host is added to the panel.
        /// </summary>
        private void ShowPreviews(XmlElement pageElement)
        {
            this.orderBlock.Show(pageElement.OwnerDocument);
            this.IngredientChooser.Show(pageElement.OwnerDocument);

            this.OfferBaloon = new DorviZa.BaloonTooltip();
            this.OfferBallonViewHost.Controls.Clear();
            System.Windows.Forms.Integration.ElementHost el = new System.Windows.Forms.Integration.ElementHost();
            el.Dock = System.Windows.Forms.DockStyle.Fill;
            el.Size = this.OfferBallonViewHost.Size;
            el.Child = this.OfferBaloon;
            this.OfferBaloon.Show(pageElement.OwnerDocument);
            this.OfferBallonViewHost.Controls.Add(el);
        }

        /// <summary>
        /// The view's default culture is the thread's current culture unless the Locale box names
        /// one, in which case it is looked up through cinfo by that text. The culture passed for
        /// the content is chosen from TranslationLanguage in the same way.
        /// </summary>
        private void ShowBookPage()
        {
            menuView.DefaultCulture = System.Globalization.CultureInfo.CurrentCulture;
            if (!string.IsNullOrWhiteSpace(this.Locale.Text))
            {
                menuView.DefaultCulture = cinfo[this.Locale.Text];
            }
            System.Globalization.CultureInfo actualCulture = System.Globalization.CultureInfo.CurrentCulture;
            if (!string.IsNullOrWhiteSpace(this.TranslationLanguage.Text))
            {
                actualCulture= (cinfo[this.TranslationLanguage.Text]);
            }
            // LastCategoryName is passed by reference, so LoadData can change it; ShowPage depends
            // on this when it restores the value on odd pages.
            menuView.LoadData(CurrentPageElement, ProductPrices, actualCulture, ref LastCategoryName);
        }

        private void button1_Click_1(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Stores the chosen stretch type on the page, refreshes it and saves. Changing the
        /// selection inside a ShowPage fill sets the attribute again, and the parameterless
        /// ShowPage then returns at once because OnShowPageData is still set.
        /// </summary>
        private void StretchMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.CurrentPageElement != null)
            {
                this.CurrentPageElement.SetAttribute("StretchType", this.StretchMode.SelectedItem.ToString());
                this.ShowPage();
                this.SaveWebMenu();
            }
        }

        /// <summary>
        /// Adds a background image to the page's document unless it is already stored there, and
        /// points the page at it by a content hash.
        /// </summary>
        private void BackgroundImageBtn_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.OpenFileDialog dialog = new System.Windows.Forms.OpenFileDialog();
            dialog.Filter = "Image (*.jpg)|*.jpg|Image (*.png)|*.png";
            dialog.ShowDialog();
            // When the dialog is cancelled, FileName stays empty, File.Exists returns false, and
            // nothing happens.
            if (File.Exists(dialog.FileName))
            {
                Image im = Image.FromFile(dialog.FileName);
                FileInfo fi = new FileInfo(dialog.FileName);
                FileStream fs = fi.OpenRead();
                // The ID is the base64 text of Crc32.ComputeHash over the file's bytes, so
                // choosing the same file twice gives the same ImageID.
                Crc32 crc = new Crc32();
                fs.Position = 0;
                byte[] dataCrch = crc.ComputeHash(fs);
                string hashId = Convert.ToBase64String(dataCrch);
                bool alreadyexists = false;
                // Images are deduplicated by ImageID among the ImageData children of the document
                // root; the first match stops the search.
                foreach (XmlElement el in CurrentPageElement.OwnerDocument.DocumentElement.SelectNodes("ImageData"))
                {
                    if (hashId == el.GetAttribute("ImageID"))
                    {
                        alreadyexists = true;
                        break;
                    }
                }
                if (!alreadyexists)
                {
                    // A new entry is appended under the document root, not under the page, so any
                    // page in the document can refer to it.
                    XmlElement rw = this.CurrentPageElement.OwnerDocument.DocumentElement.AppendChild(this.CurrentPageElement.OwnerDocument.CreateElement("ImageData")) as XmlElement;
                    // The extension comparison is exact and case-sensitive: ".png" is stored as
                    // PNG and ".jpg" as JPEG, while any other extension, such as ".JPG", falls
                    // through to PNG.
                    if (fi.Extension.ToString() == ".png")
                    {
                        rw.SetAttribute("ImageData", this.ImageToBase64String(im, ImageFormat.Png));
                    }
                    else if (fi.Extension.ToString() == ".jpg")
                    {
                        rw.SetAttribute("ImageData", this.ImageToBase64String(im, ImageFormat.Jpeg));
                    }
                    else
                    {
                        rw.SetAttribute("ImageData", this.ImageToBase64String(im, ImageFormat.Png));
                    }
                    // Every new entry records Png's ToString() as its ImageFormat attribute,
                    // whichever encoding was used above.
                    rw.SetAttribute("ImageFormat", ImageFormat.Png.ToString());
                    rw.SetAttribute("ImageID", hashId);
                }
                // The page keeps only the ID, and this line runs even when the image already
                // existed, so reselecting a stored file just points the page at the existing
                // entry.
                this.CurrentPageElement.SetAttribute("BackGroundImageID", hashId);
                this.ShowPage();
            }
        }

        /// <summary>
        /// Sets LastCategoryName before the newly selected page is shown. An even index clears it.
        /// An odd index takes the CategoryName of the last Product in the previous page's second
        /// child, or in its first child if the second has none, and stays empty if neither has
        /// products.
        /// </summary>
        private void Pages_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Pages.SelectedItem != null)
            {
                if(Pages.SelectedIndex%2==0)
                {
                    LastCategoryName = "";
                }
                if (Pages.SelectedIndex % 2 == 1)
                {
                    LastCategoryName = "";
                    // An odd index is at least 1, so the previous item always exists. For example,
                    // selecting index 3 reads the element of item 2.
                    XmlElement prevEl =(Pages.Items[Pages.SelectedIndex-1] as PageItem).Element;
                    if (prevEl.ChildNodes[1].SelectNodes("Product").Count > 0)
                    {
                        // The last Product node wins. If item 2's second child holds products A
                        // then B, LastCategoryName becomes B's CategoryName.
                        XmlElement prodCatEl = prevEl.ChildNodes[1].SelectNodes("Product")[prevEl.ChildNodes[1].SelectNodes("Product").Count-1] as XmlElement;
                        LastCategoryName = prodCatEl.GetAttribute("CategoryName");
                    }
                    else if (prevEl.ChildNodes[0].SelectNodes("Product").Count > 0)
                    {
                        XmlElement prodCatEl = prevEl.ChildNodes[0].SelectNodes("Product")[prevEl.ChildNodes[0].SelectNodes("Product").Count - 1] as XmlElement;
                        LastCategoryName = prodCatEl.GetAttribute("CategoryName");
                    }
                }
                // This calls ShowPage(XmlElement) directly, so only OnShowPageData is checked
                // here, not the list and menu flags that the parameterless overload checks.
                this.ShowPage((Pages.SelectedItem as PageItem).Element);
            }
        }
        #region Offer Baloon edit preview
        #region Margins

        #region
        /// <summary>
        /// Each margin handler parses its box with int.TryParse and stores the result. Text that
        /// does not parse, such as "12px" or an empty box, is stored as "0", and the menu is saved
        /// on every change.
        /// </summary>
        private void PriceLabelBottomMargin_TextChanged(object sender, EventArgs e)
        {
            if (CurrentPageElement == null) { return; }
            int a = 0;
            int.TryParse(this.PriceLabelBottomMargin.Text, out a);
            this.CurrentPageElement.SetAttribute("PriceLabelBottomMargin", a.ToString());
            this.SaveWebMenu();
        }
        #endregion
        #region

        private void PriceLabelRightMargin_TextChanged(object sender, EventArgs e)
        {

            if (CurrentPageElement == null) { return; }
            int a = 0;
            int.TryParse(this.PriceLabelRightMargin.Text, out a);
            this.CurrentPageElement.SetAttribute("PriceLabelRightMargin", a.ToString());
            this.SaveWebMenu();

        }
        #endregion
        #region

        private void PriceLabelTopMargin_TextChanged(object sender, EventArgs e)
        {
            if (CurrentPageElement == null) { return; }
            int a = 0;
            int.TryParse(this.PriceLabelTopMargin.Text, out a);
            this.CurrentPageElement.SetAttribute("PriceLabelTopMargin", a.ToString());
            this.SaveWebMenu();
        }
        #endregion
        #region

        private void PriceLabelLeftMargin_TextChanged(object sender, EventArgs e)
        {

            if (CurrentPageElement == null) { return; }
            int a = 0;
            int.TryParse(this.PriceLabelLeftMargin.Text, out a);
            this.CurrentPageElement.SetAttribute("PriceLabelLeftMargin", a.ToString());
            this.SaveWebMenu();
        }
        #endregion
        #endregion
        #region Center of rotated text
        /// <summary>
        /// Both centre handlers store the parsed coordinate and also set NewRotationFormat to
        /// "True" on the page, so editing either coordinate marks the page with that attribute.
        /// </summary>
        private void CenterΥ_TextChanged(object sender, EventArgs e)
        {
            if (CurrentPageElement == null) { return; }
            int a = 0;
            int.TryParse(this.CenterΥ.Text, out a);
            this.CurrentPageElement.SetAttribute("PriceLabelCenterY", a.ToString());
            this.CurrentPageElement.SetAttribute("NewRotationFormat", true.ToString());
            this.SaveWebMenu();
        }

        private void CenterX_TextChanged(object sender, EventArgs e)
        {
            if (CurrentPageElement == null) { return; }
            int a = 0;
            int.TryParse(this.CenterX.Text, out a);
            this.CurrentPageElement.SetAttribute("PriceLabelCenterX", a.ToString());
            this.CurrentPageElement.SetAttribute("NewRotationFormat", true.ToString());

            this.SaveWebMenu();
        }
        #endregion
        #region Angle
        private void Angle_TextChanged(object sender, EventArgs e)
        {
        }
        #endregion
        #endregion
        //Category section
        #region Margins
        #region
        private void CategoryBottomMargin_TextChanged(object sender, EventArgs e)
        {
            // Same parse, store and save pattern as the price label handlers, writing to the
            // attributes of the same name that ShowPage reads back into these boxes.
            if (CurrentPageElement == null) { return; }
            int a = 0;
            int.TryParse(this.CategoryBottomMargin.Text, out a);
            CurrentPageElement.SetAttribute("CategoryBottomMargin", a.ToString());
            SaveWebMenu();
        }
        #endregion
        #region
        private void CategoryRightMargin_TextChanged(object sender, EventArgs e)
        {
            if (CurrentPageElement == null) { return; }
            int a = 0;
            int.TryParse(this.CategoryRightMargin.Text, out a);
            CurrentPageElement.SetAttribute("CategoryRightMargin", a.ToString());
            SaveWebMenu();

        }
        #endregion
        #region
        private void CategoryTopMargin_TextChanged(object sender, EventArgs e)
        {
            if (CurrentPageElement == null) { return; }
            int a = 0;
            int.TryParse(this.CategoryTopMargin.Text, out a);
            CurrentPageElement.SetAttribute("CategoryTopMargin", a.ToString());
            SaveWebMenu();

        }
        #endregion
        #region
        private void CategoryLeftMargin_TextChanged(object sender, EventArgs e)
        {
            if (CurrentPageElement == null) { return; }
            int a = 0;
            int.TryParse(this.CategoryLeftMargin.Text, out a);
            CurrentPageElement.SetAttribute("CategoryLeftMargin", a.ToString());
            SaveWebMenu();
        }
        #endregion
        #endregion
        //price
        #region Margins
        #region
        private void PriceBottomMargin_TextChanged(object sender, EventArgs e)
        {
            if (CurrentPageElement == null) { return; }
            int a = 0;
            int.TryParse(this.PriceBottomMargin.Text, out a);
            CurrentPageElement.SetAttribute("PriceBottomMargin", a.ToString());
            SaveWebMenu();
        }
        #endregion
        #region
        private void PriceRightMargin_TextChanged(object sender, EventArgs e)
        {
            if (CurrentPageElement == null) { return; }
            int a = 0;
            int.TryParse(this.PriceRightMargin.Text, out a);
            // Only this margin rejects negative values: "-5" returns without writing, so the
            // attribute keeps its previous value. Unparsable text still becomes 0 and is stored.
            // The other margin handlers store negative numbers as they are.
            if (a < 0) { return; }
            CurrentPageElement.SetAttribute("PriceRightMargin", a.ToString());
            SaveWebMenu();
        }
        #endregion
        #region
        private void PriceTopMargin_TextChanged(object sender, EventArgs e)
        {
            if (CurrentPageElement == null) { return; }
            int a = 0;
            int.TryParse(this.PriceTopMargin.Text, out a);
            CurrentPageElement.SetAttribute("PriceTopMargin", a.ToString());
            SaveWebMenu();
        }
        #endregion
        #region
        private void PriceLeftMargin_TextChanged(object sender, EventArgs e)
        {
            if (CurrentPageElement == null) { return; }
            int a = 0;
            int.TryParse(this.PriceLeftMargin.Text, out a);
            CurrentPageElement.SetAttribute("PriceLeftMargin", a.ToString());
            SaveWebMenu();
        }
        #endregion
        #endregion

        //for the save operation on preview menu -for the elements editing
        #region LetfColumn
        private void LeftColumnBotomMargin_TextChanged(object sender, EventArgs e)
        {
            // The handler's name spells Botom, but it reads LeftColumnBottomMargin and writes the
            // LeftColumnBottomMargin attribute that ShowPage reads.
            if (CurrentPageElement == null) { return; }
            int a = 0;
            int.TryParse(this.LeftColumnBottomMargin.Text, out a);
            CurrentPageElement.SetAttribute("LeftColumnBottomMargin", a.ToString());
            SaveWebMenu();
        }

        private void LeftColumnRightMargin_TextChanged(object sender, EventArgs e)
        {
            if (CurrentPageElement == null) { return; }
            int a = 0;
            int.TryParse(this.LeftColumnRightMargin.Text, out a);
            CurrentPageElement.SetAttribute("LeftColumnRightMargin", a.ToString());
            SaveWebMenu();
        }

        private void LeftColumnTopMargin_TextChanged(object sender, EventArgs e)
        {
            if (CurrentPageElement == null) { return; }
            int a = 0;
            int.TryParse(this.LeftColumnTopMargin.Text, out a);
            CurrentPageElement.SetAttribute("LeftColumnTopMargin", a.ToString());
            SaveWebMenu();
        }

        private void LeftColumnLeftMargin_TextChanged(object sender, EventArgs e)
        {

            if (CurrentPageElement == null) { return; }
            int a = 0;
            int.TryParse(this.LeftColumnLeftMargin.Text, out a);
            CurrentPageElement.SetAttribute("LeftColumnLeftMargin", a.ToString());
            SaveWebMenu();
        }
        #endregion

        #region Photo sections its products not pages
        private void PhotoBottomMargin_TextChanged(object sender, EventArgs e)
        {
            // This still needs a current page even though the value is stored on the selected
            // product element, not on the page.
            if (CurrentPageElement == null) { return; }
            int a = 0;
            int.TryParse(this.PhotoBottomMargin.Text, out a);
            {
                // With no product selected the value is dropped, but SaveWebMenu still runs.
                if (this.selectedProductElement != null)
                {
                    this.selectedProductElement.SetAttribute("PhotoBottomMargin", a.ToString());
                }
            }
            SaveWebMenu();
        }
        #endregion
    }}
