/*
 * Style handlers of the web menu configuration form store each setting as an attribute on the root
 * element of an XML document, then redraw through ShowPage or write to disk through SaveWebMenu.
 * The image buttons hash the chosen file and embed its Base64 content once per hash as an
 * ImageData child of the root. They then point a background attribute at that hash. The three font
 * pickers share one sequence: preload a FontChooser from a label and stored attributes, then on OK
 * copy family, scaled size, colour, weight, style, measured height and, when found, the font file
 * into the menu. GetMenuBtn_Click downloads a price list and web menu for a shop code, then either
 * overwrites the loaded pair or saves them as new files added to the products tree.
 */
using FontChooser;
using ICSharpCode.SharpZipLib.GZip;
using MeridianConfigurator.AlriNoService;
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Xml;
using static MeridianConfigurator.ProductsUI;

namespace MeridianConfigurator
{
    public partial class WebMenuConfigForm : Form
    {
        /// <summary>
        /// Picks a JPG or PNG file and makes it the background referenced by
        /// ItemIngredintsViewBackGroundImageID on the document root. A cancelled dialog leaves
        /// FileName empty, so File.Exists returns false and nothing changes.
        /// </summary>
        private void FormBackgrounImageBtn_Click(object sender, EventArgs e)
        {
            OpenFileDialog thePropertyOpenFileDialog = new OpenFileDialog();
            thePropertyOpenFileDialog.Filter = "Image (*.jpg)|*.jpg|Image (*.png)|*.png";
            thePropertyOpenFileDialog.ShowDialog();
            if (File.Exists(thePropertyOpenFileDialog.FileName))
            {
                // The decoded image is kept because the stored data is produced by
                // ImageToBase64String from this image, not copied from the file bytes.
                Image image = Image.FromFile(thePropertyOpenFileDialog.FileName);
                FileInfo imageFileInfo = new FileInfo(thePropertyOpenFileDialog.FileName);
                FileStream imageStream = imageFileInfo.OpenRead();
                // The ID is the Base64 text of the hash Crc32 computes over the raw file bytes.
                // Picking the same file twice, or a byte-identical copy, therefore yields the same
                // ID.
                Crc32 crc32 = new Crc32();
                // Rewinds to the first byte so the hash covers the whole file.
                imageStream.Position = 0;
                byte[] hash = crc32.ComputeHash(imageStream);
                string theImageID = System.Convert.ToBase64String(hash);
                bool aImageIDPresents = false;
                // Scans the root's existing ImageData children. A match means the content is
                // already embedded and only the reference must change.
                foreach (XmlElement anImageDataElem in CurrentPageElement.OwnerDocument.DocumentElement.SelectNodes("ImageData"))
                {
                    if (theImageID == anImageDataElem.GetAttribute("ImageID"))
                    {
                        aImageIDPresents = true;
                        break;
                    }
                }

                // Only an unseen ID adds an ImageData element, so each distinct image content is
                // stored once however many backgrounds point at it.
                if (aImageIDPresents == false)
                {
                    XmlElement anImageData = CurrentPageElement.OwnerDocument.DocumentElement.AppendChild(
                         CurrentPageElement.OwnerDocument.CreateElement("ImageData")) as XmlElement;
                    // The extension test is exact and case sensitive. ".png" is encoded as PNG and
                    // ".jpg" as JPEG, while any other spelling, such as ".PNG" or ".JPG", takes
                    // the last branch and is encoded as PNG.
                    if (imageFileInfo.Extension.ToString() == ".png")
                    {
                        anImageData.SetAttribute("ImageData", ImageToBase64String(image, System.Drawing.Imaging.ImageFormat.Png));
                    }
                    else if (imageFileInfo.Extension.ToString() == ".jpg")
                    {
                        anImageData.SetAttribute("ImageData", ImageToBase64String(image, System.Drawing.Imaging.ImageFormat.Jpeg));
                    }
                    else
                    {
                        anImageData.SetAttribute("ImageData", ImageToBase64String(image, System.Drawing.Imaging.ImageFormat.Png));
                    }
                    anImageData.SetAttribute("ImageFormat", System.Drawing.Imaging.ImageFormat.Png.ToString());
                    // The ImageID attribute is what the scan above and the background attributes
                    // match against.
                    anImageData.SetAttribute("ImageID", theImageID);
                }

                // The root attribute holds only the ID; the image itself is found through the
                // ImageData element carrying that ID. ShowPage then redraws with it.
                CurrentPageElement.OwnerDocument.DocumentElement.SetAttribute("ItemIngredintsViewBackGroundImageID", theImageID);
                ShowPage();
            }
        }
        /// <summary>
        /// Empties the exit view background reference and redraws. The ImageData element it pointed
        /// at stays in the document.
        /// </summary>
        private void CExitBackgroundBtn_Click(object sender, EventArgs e)
        {
            CurrentPageElement.OwnerDocument.DocumentElement.SetAttribute("ExitOrderItemViewBackGroundImageID", "");
            ShowPage();
        }
        /// <summary>
        /// Empties the order view background reference. As with the other reset buttons, embedded
        /// image data is not removed.
        /// </summary>
        private void CSendOrderBackgroundBtn_Click(object sender, EventArgs e)
        {
            CurrentPageElement.OwnerDocument.DocumentElement.SetAttribute("OrderTheItemBackGroundImageID", "");
            ShowPage();
        }
        /// <summary>
        /// Resets the background chosen by FormBackgrounImageBtn_Click; the image stays embedded,
        /// so choosing it again finds its ID and adds nothing.
        /// </summary>
        private void CFormBackgrounImageBtn_Click(object sender, EventArgs e)
        {
            CurrentPageElement.OwnerDocument.DocumentElement.SetAttribute("ItemIngredintsViewBackGroundImageID", "");
            ShowPage();
        }

        /// <summary>
        /// This group of reset handlers writes an empty value on CurrentWebMenu's root rather than
        /// through CurrentPageElement, then redraws.
        /// </summary>
        private void CItemIngrViewBkgColorBtn_Click(object sender, EventArgs e)
        {
            CurrentWebMenu.DocumentElement.SetAttribute("ItemIngrViewBkgColor", "");
            ShowPage();
        }
        /// <summary>
        /// Only the family name is emptied; size, colour, weight and style attributes for the same
        /// text keep their values.
        /// </summary>
        private void CIngredientsFontBtn_Click(object sender, EventArgs e)
        {
            CurrentWebMenu.DocumentElement.SetAttribute("OrderItemIngrsFontFamilyName", "");
            ShowPage();
        }
        private void CItemPriceFontBtn_Click(object sender, EventArgs e)
        {
            CurrentWebMenu.DocumentElement.SetAttribute("OrderItemPriceFontFamilyName", "");
            ShowPage();
        }
        private void CSendOrderFontBtn_Click(object sender, EventArgs e)
        {
            CurrentWebMenu.DocumentElement.SetAttribute("SendOrderFontFamilyName", "");
            ShowPage();
        }
        private void CCandidateIngrsLabeFontBtn_Click(object sender, EventArgs e)
        {
            CurrentWebMenu.DocumentElement.SetAttribute("CandidateIngrsLabelFontFamilyName", "");
            ShowPage();
        }
        private void CIngredientsLabeFontBtn_Click(object sender, EventArgs e)
        {
            CurrentWebMenu.DocumentElement.SetAttribute("IngredientsLabelFontFamilyName", "");
            ShowPage();
        }

        private void PolygonPoints_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Keeps selectedCategoryElement in step with the category list. It is null when nothing is
        /// selected or no Category element matches; otherwise it is the first Category under
        /// Categories whose inner text equals the selected item's text.
        /// </summary>
        private void MenuCategories_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (MenuCategories.SelectedItems.Count > 0)
            {
                // Reset first so a selection with no matching element never keeps the previous
                // category.
                selectedCategoryElement = null;
                // Selections in listView1 and listView2 are cleared whenever a category is picked.
                this.listView1.SelectedItems.Clear();
                this.listView2.SelectedItems.Clear();
                ProductDescription.Enabled = true;
                // The item text is only a default for the description box. When the matching
                // element has a non-empty TabItemText, that text replaces it; for example, item
                // "Drinks" with TabItemText "Cold drinks" shows "Cold drinks".
                ProductDescription.Text = MenuCategories.SelectedItems[0].Text;
                // A document without a Categories element leaves selectedCategoryElement null
                // while the box still shows the item text.
                if ((CurrentWebMenu.DocumentElement.SelectSingleNode("Categories") as XmlElement) != null)
                {
                    foreach (XmlElement aCategoryElement in (CurrentWebMenu.DocumentElement.SelectSingleNode("Categories") as XmlElement).SelectNodes("Category"))

                    {
                        if (aCategoryElement.InnerText == MenuCategories.SelectedItems[0].Text)
                        {
                            selectedCategoryElement = aCategoryElement;
                            if (!String.IsNullOrEmpty(selectedCategoryElement.GetAttribute("TabItemText")))
                            {
                                ProductDescription.Text = selectedCategoryElement.GetAttribute("TabItemText");
                            }
                            // Stops at the first match, so duplicate category texts resolve to the
                            // earliest element in document order.
                            break;
                        }
                    }
                }
            }
            else
            {
                selectedCategoryElement = null;
            }

        }

        private void ChangeFolder_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Empties the stored single selection label family and redraws. Size, colour, weight,
        /// style, height and file name written by ChooseSingleSelectionLabel stay as they are.
        /// </summary>
        private void CSingleSelectionLabelBtn_Click(object sender, EventArgs e)
        {
            CurrentWebMenu.DocumentElement.SetAttribute("SingleSelectionLabelFontFamilyName", "");
            ShowPage();

        }
        private void SingleSelectionLabelBtn_Click(object sender, EventArgs e)
        {
            // The font dialog needs WPF; where it is missing the click changes nothing.
            try
            {
                ChooseSingleSelectionLabel(sender, e);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Shows a FontChooser for the SingleSelectionLabelFont label and, on OK, writes the choice
        /// as SingleSelectionLabel attributes on the web menu root and saves. With no web menu
        /// loaded it returns before changing the cursor.
        /// </summary>
        private void ChooseSingleSelectionLabel(object sender, EventArgs e)
        {
            if (CurrentWebMenu == null)
            {
                return;
            }
            this.Cursor = Cursors.WaitCursor;
            // The label supplies the starting family, size and colour, so the dialog opens on what
            // is shown on the form.
            Label aLabel = SingleSelectionLabelFont;
            FontChooser.FontChooser theFontChooser = new FontChooser.FontChooser();
            theFontChooser.FontColor = System.Windows.Media.Color.FromArgb(aLabel.ForeColor.A, aLabel.ForeColor.R,
                                                                           aLabel.ForeColor.G, aLabel.ForeColor.B);
            theFontChooser.SelectedFontFamily = new System.Windows.Media.FontFamily(aLabel.Font.FontFamily.Name);
            theFontChooser.SelectedFontSize = aLabel.Font.Size;
            theFontChooser.FontColor = System.Windows.Media.Color.FromArgb(aLabel.ForeColor.A, aLabel.ForeColor.R,
                                                                           aLabel.ForeColor.G, aLabel.ForeColor.B);
            // Weight and style are preloaded from stored attributes only while a page element is
            // current. Otherwise the chooser keeps its own defaults for them.
            if (CurrentPageElement != null)
            {
                int anOpenTypeWeight = 0;
                // The weight is stored as an OpenType number such as 400 or 700. A missing or
                // non-numeric attribute fails TryParse and leaves the chooser's weight as it was.
                if (int.TryParse(CurrentWebMenu.DocumentElement.GetAttribute("SingleSelectionLabelFontWeight"), out anOpenTypeWeight))
                {
                    theFontChooser.SelectedFontWeight = System.Windows.FontWeight.FromOpenTypeWeight(anOpenTypeWeight);
                }
                // The stored style is compared with the names of FontStyles Italic, Normal and
                // Oblique. Any other text, including an empty attribute, leaves the chooser's
                // style unchanged.
                if (FontStyles.Italic.ToString() == CurrentWebMenu.DocumentElement.GetAttribute("SingleSelectionLabelFontStyle"))
                {
                    theFontChooser.SelectedFontStyle = FontStyles.Italic;
                }
                if (FontStyles.Normal.ToString() == CurrentWebMenu.DocumentElement.GetAttribute("SingleSelectionLabelFontStyle"))
                {
                    theFontChooser.SelectedFontStyle = FontStyles.Normal;
                }
                if (FontStyles.Oblique.ToString() == CurrentWebMenu.DocumentElement.GetAttribute("SingleSelectionLabelFontStyle"))
                {
                    theFontChooser.SelectedFontStyle = FontStyles.Oblique;
                }
            }

            // Everything below runs only when the dialog returns true; on cancel only ShowPage and
            // the cursor reset follow.
            if (theFontChooser.ShowDialog().Value)
            {
                try
                {
                    // The WinForms label receives family and size only. Weight and style live in
                    // the attributes and in the measurement below, not on the label font.
                    aLabel.Font = new Font(
                        new System.Drawing.FontFamily(theFontChooser.SelectedFontFamily.Source),
                        (float)theFontChooser.SelectedFontSize
                        );
                    // The label then displays the chosen family's name as its text.
                    aLabel.Text = aLabel.Font.FontFamily.Name;
                    aLabel.ForeColor = System.Drawing.Color.FromArgb(theFontChooser.FontColor.A, theFontChooser.FontColor.R,
                                                                    theFontChooser.FontColor.G, theFontChooser.FontColor.B);
                    CurrentWebMenu.DocumentElement.SetAttribute("SingleSelectionLabelFontFamilyName", theFontChooser.SelectedFontFamily.Source);
                    // The size is stored divided by 1.7 and formatted with culture 1033, so the
                    // decimal separator does not follow the user's locale. For example, chooser
                    // size 17 is stored as "10" and size 8.5 as "5".
                    CurrentWebMenu.DocumentElement.SetAttribute("SingleSelectionLabelFontSize", (theFontChooser.SelectedFontSize / 1.7).ToString(CultureInfo.GetCultureInfo(1033)));
                    // The colour is stored as its signed ARGB integer; opaque red, 0xFFFF0000, is
                    // written as "-65536".
                    CurrentWebMenu.DocumentElement.SetAttribute("SingleSelectionLabelFontColor", aLabel.ForeColor.ToArgb().ToString());
                    // The weight goes in twice: as an OpenType number, such as "700" for bold, and
                    // as the FontWeight name in the WeightName attribute.
                    CurrentWebMenu.DocumentElement.SetAttribute("SingleSelectionLabelFontWeight", theFontChooser.SelectedFontWeight.ToOpenTypeWeight().ToString(CultureInfo.GetCultureInfo(1033)));
                    CurrentWebMenu.DocumentElement.SetAttribute("SingleSelectionLabelFontWeightName", theFontChooser.SelectedFontWeight.ToString());
                    CurrentWebMenu.DocumentElement.SetAttribute("SingleSelectionLabelFontStyle", theFontChooser.SelectedFontStyle.ToString());
                    string aFontFamilyFile = "";
                    // The font file is looked up by the label's family name. On a miss TryGetValue
                    // sets the path to null, File.Exists returns false, and no font data is
                    // embedded while the earlier attributes still stand.
                    WidowsFonts.FontFamilyFiles.TryGetValue(aLabel.Font.FontFamily.Name, out aFontFamilyFile);
                    if (File.Exists(aFontFamilyFile))
                    {
                        FileInfo aFiInfo = new FileInfo(aFontFamilyFile);
                        Stream aSt = File.OpenRead(aFontFamilyFile);
                        byte[] FontData = new byte[aSt.Length];
                        aSt.Read(FontData, 0, FontData.Length);
                        aSt.Close();
                        // SaveFont receives the file name and the file's whole contents. The
                        // label's own attributes keep only that file name, with the FontFile
                        // attribute emptied.
                        SaveFont(CurrentWebMenu.DocumentElement, aFiInfo.Name, FontData);
                        CurrentWebMenu.DocumentElement.SetAttribute("SingleSelectionLabelFontFile", "");
                        CurrentWebMenu.DocumentElement.SetAttribute("SingleSelectionLabelFontFileName", aFiInfo.Name);
                    }

                    // Measures the sample "ABC" with the full typeface of family, style, weight
                    // and stretch at the unscaled chooser size. Its height is what the Heigh
                    // attribute below records.
                    FormattedText aText = new FormattedText("ABC",
                                                                                          System.Globalization.CultureInfo.CurrentCulture,
                                                                                          System.Windows.FlowDirection.LeftToRight,
                                                                                          new Typeface(theFontChooser.SelectedFontFamily,
                                                                                                       theFontChooser.SelectedFontStyle,
                                                                                                       theFontChooser.SelectedFontWeight,
                                                                                                       theFontChooser.SelectedFontStretch),
                                                                                         theFontChooser.SelectedFontSize,
                                                                                         new SolidColorBrush(System.Windows.Media.Color.FromArgb(aLabel.ForeColor.A, aLabel.ForeColor.R,
                                                                                                                           aLabel.ForeColor.G, aLabel.ForeColor.B)));
                    // The height is formatted with culture 1033 like the size, so the stored
                    // number parses the same on any machine.
                    CurrentWebMenu.DocumentElement.SetAttribute("SingleSelectionLabelFontHeigh", aText.Height.ToString(CultureInfo.GetCultureInfo(1033)));
                    // Saving happens only when every step above succeeded. An exception shows its
                    // message instead, and the label and attributes already changed before it stay
                    // changed in memory but are not saved here.
                    SaveWebMenu();
                }
                catch (Exception someEx)
                {
                    System.Windows.Forms.MessageBox.Show(someEx.Message);
                }

            }
            // Redraws after Cancel as well as after OK, so the page always reflects the stored
            // attributes.
            ShowPage();
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// The offer title has no reset action; this handler does nothing.
        /// </summary>
        private void COfferTitleBtn_Click(object sender, EventArgs e)
        {

        }

        private void OfferTitleBtn_Click(object sender, EventArgs e)
        {
            // The font dialog needs WPF; where it is missing the click changes nothing.
            try
            {
                ChooseOfferTitle(sender, e);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Same sequence as ChooseSingleSelectionLabel, for the OfferTitleLB label and the
        /// OfferTitleLabel attributes. Here only the label's font and colour are assigned; its text
        /// is left alone.
        /// </summary>
        private void ChooseOfferTitle(object sender, EventArgs e)
        {
            if (CurrentWebMenu == null)
            {
                return;
            }
            this.Cursor = Cursors.WaitCursor;
            Label aLabel = OfferTitleLB;
            FontChooser.FontChooser theFontChooser = new FontChooser.FontChooser();
            theFontChooser.FontColor = System.Windows.Media.Color.FromArgb(aLabel.ForeColor.A, aLabel.ForeColor.R,
                                                                           aLabel.ForeColor.G, aLabel.ForeColor.B);
            theFontChooser.SelectedFontFamily = new System.Windows.Media.FontFamily(aLabel.Font.FontFamily.Name);
            theFontChooser.SelectedFontSize = aLabel.Font.Size;
            theFontChooser.FontColor = System.Windows.Media.Color.FromArgb(aLabel.ForeColor.A, aLabel.ForeColor.R,
                                                                           aLabel.ForeColor.G, aLabel.ForeColor.B);
            // As in the other pickers, stored weight and style are preloaded only while a page
            // element is current.
            if (CurrentPageElement != null)
            {
                int anOpenTypeWeight = 0;
                if (int.TryParse(CurrentWebMenu.DocumentElement.GetAttribute("OfferTitleLabelFontWeight"), out anOpenTypeWeight))
                {
                    theFontChooser.SelectedFontWeight = System.Windows.FontWeight.FromOpenTypeWeight(anOpenTypeWeight);
                }
                if (FontStyles.Italic.ToString() == CurrentWebMenu.DocumentElement.GetAttribute("OfferTitleLabelFontStyle"))
                {
                    theFontChooser.SelectedFontStyle = FontStyles.Italic;
                }
                if (FontStyles.Normal.ToString() == CurrentWebMenu.DocumentElement.GetAttribute("OfferTitleLabelFontStyle"))
                {
                    theFontChooser.SelectedFontStyle = FontStyles.Normal;
                }
                if (FontStyles.Oblique.ToString() == CurrentWebMenu.DocumentElement.GetAttribute("OfferTitleLabelFontStyle"))
                {
                    theFontChooser.SelectedFontStyle = FontStyles.Oblique;
                }
            }

            if (theFontChooser.ShowDialog().Value)
            {
                try
                {
                    aLabel.Font = new Font(
                        new System.Drawing.FontFamily(theFontChooser.SelectedFontFamily.Source),
                        (float)theFontChooser.SelectedFontSize
                        );
                    aLabel.ForeColor = System.Drawing.Color.FromArgb(theFontChooser.FontColor.A, theFontChooser.FontColor.R,
                                                                    theFontChooser.FontColor.G, theFontChooser.FontColor.B);
                    CurrentWebMenu.DocumentElement.SetAttribute("OfferTitleLabelFontFamilyName", theFontChooser.SelectedFontFamily.Source);
                    // Stored size is the chooser size divided by 1.7; a size of 25.5 is written as
                    // "15".
                    CurrentWebMenu.DocumentElement.SetAttribute("OfferTitleLabelFontSize", (theFontChooser.SelectedFontSize / 1.7).ToString(CultureInfo.GetCultureInfo(1033)));
                    CurrentWebMenu.DocumentElement.SetAttribute("OfferTitleLabelFontColor", aLabel.ForeColor.ToArgb().ToString());
                    CurrentWebMenu.DocumentElement.SetAttribute("OfferTitleLabelFontWeight", theFontChooser.SelectedFontWeight.ToOpenTypeWeight().ToString(CultureInfo.GetCultureInfo(1033)));
                    CurrentWebMenu.DocumentElement.SetAttribute("OfferTitleLabelFontWeightName", theFontChooser.SelectedFontWeight.ToString());
                    CurrentWebMenu.DocumentElement.SetAttribute("OfferTitleLabelFontStyle", theFontChooser.SelectedFontStyle.ToString());
                    string aFontFamilyFile = "";
                    // A family with no known file leaves OfferTitleLabelFontFileName at whatever
                    // value it had before.
                    WidowsFonts.FontFamilyFiles.TryGetValue(aLabel.Font.FontFamily.Name, out aFontFamilyFile);
                    if (File.Exists(aFontFamilyFile))
                    {
                        FileInfo aFiInfo = new FileInfo(aFontFamilyFile);
                        Stream aSt = File.OpenRead(aFontFamilyFile);
                        byte[] FontData = new byte[aSt.Length];
                        aSt.Read(FontData, 0, FontData.Length);
                        aSt.Close();
                        SaveFont(CurrentWebMenu.DocumentElement, aFiInfo.Name, FontData);
                        CurrentWebMenu.DocumentElement.SetAttribute("OfferTitleLabelFontFile", "");
                        CurrentWebMenu.DocumentElement.SetAttribute("OfferTitleLabelFontFileName", aFiInfo.Name);
                    }

                    // The height of "ABC" in the chosen typeface is measured at the dialog size,
                    // not at the stored, scaled size.
                    FormattedText aText = new FormattedText("ABC",
                                                                                          System.Globalization.CultureInfo.CurrentCulture,
                                                                                          System.Windows.FlowDirection.LeftToRight,
                                                                                          new Typeface(theFontChooser.SelectedFontFamily,
                                                                                                       theFontChooser.SelectedFontStyle,
                                                                                                       theFontChooser.SelectedFontWeight,
                                                                                                       theFontChooser.SelectedFontStretch),
                                                                                         theFontChooser.SelectedFontSize,
                                                                                         new SolidColorBrush(System.Windows.Media.Color.FromArgb(aLabel.ForeColor.A, aLabel.ForeColor.R,
                                                                                                                           aLabel.ForeColor.G, aLabel.ForeColor.B)));
                    CurrentWebMenu.DocumentElement.SetAttribute("OfferTitleLabelFontHeigh", aText.Height.ToString(CultureInfo.GetCultureInfo(1033)));
                    // Reached only when no step in the try block threw; a failure shows its
                    // message and skips the save.
                    SaveWebMenu();
                }
                catch (Exception someEx)
                {
                    System.Windows.Forms.MessageBox.Show(someEx.Message);
                }
            }

            // Redraw runs whether or not the dialog returned true.
            ShowPage();

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Stores the colour as a signed ARGB integer, only when the dialog closes with OK.
        /// </summary>
        private void OfferViewBkgColorBtn_Click(object sender, EventArgs e)
        {
            if (CurrentWebMenu != null)
            {
                if (this.colorDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    CurrentWebMenu.DocumentElement.SetAttribute("OfferViewBkgColor", this.colorDialog1.Color.ToArgb().ToString());
                // ShowPage also runs after Cancel, redrawing with the unchanged colour.
                ShowPage();
            }
        }
        /// <summary>
        /// Empties the stored offer view colour and redraws.
        /// </summary>
        private void COfferViewBkgColorBtn_Click(object sender, EventArgs e)
        {
            CurrentWebMenu.DocumentElement.SetAttribute("OfferViewBkgColor", "");
            ShowPage();
        }

        /// <summary>
        /// Same hashing and single-storage flow as FormBackgrounImageBtn_Click, but the resulting
        /// ID goes into OfferBackGroundImageID.
        /// </summary>
        private void OfferBackgrounImageBtn_Click(object sender, EventArgs e)
        {
            OpenFileDialog thePropertyOpenFileDialog = new OpenFileDialog();
            thePropertyOpenFileDialog.Filter = "Image (*.jpg)|*.jpg|Image (*.png)|*.png";
            thePropertyOpenFileDialog.ShowDialog();
            if (File.Exists(thePropertyOpenFileDialog.FileName))
            {
                Image image = Image.FromFile(thePropertyOpenFileDialog.FileName);
                FileInfo imageFileInfo = new FileInfo(thePropertyOpenFileDialog.FileName);
                FileStream imageStream = imageFileInfo.OpenRead();
                Crc32 crc32 = new Crc32();
                imageStream.Position = 0;
                byte[] hash = crc32.ComputeHash(imageStream);
                // Identical file bytes give identical IDs, so the offer and item backgrounds can
                // share one ImageData element.
                string theImageID = System.Convert.ToBase64String(hash);
                bool aImageIDPresents = false;
                foreach (XmlElement anImageDataElem in CurrentPageElement.OwnerDocument.DocumentElement.SelectNodes("ImageData"))
                {
                    if (theImageID == anImageDataElem.GetAttribute("ImageID"))
                    {
                        aImageIDPresents = true;
                        break;
                    }
                }

                // An image already embedded by either background button is reused without
                // re-encoding.
                if (aImageIDPresents == false)
                {
                    XmlElement anImageData = CurrentPageElement.OwnerDocument.DocumentElement.AppendChild(
                         CurrentPageElement.OwnerDocument.CreateElement("ImageData")) as XmlElement;
                    if (imageFileInfo.Extension.ToString() == ".png")
                    {
                        anImageData.SetAttribute("ImageData", ImageToBase64String(image, System.Drawing.Imaging.ImageFormat.Png));
                    }
                    else if (imageFileInfo.Extension.ToString() == ".jpg")
                    {
                        anImageData.SetAttribute("ImageData", ImageToBase64String(image, System.Drawing.Imaging.ImageFormat.Jpeg));
                    }
                    else
                    {
                        anImageData.SetAttribute("ImageData", ImageToBase64String(image, System.Drawing.Imaging.ImageFormat.Png));
                    }
                    anImageData.SetAttribute("ImageFormat", System.Drawing.Imaging.ImageFormat.Png.ToString());
                    anImageData.SetAttribute("ImageID", theImageID);
                }

                // Only the reference changes when the ID already existed; the redraw picks up the
                // image through it.
                CurrentPageElement.OwnerDocument.DocumentElement.SetAttribute("OfferBackGroundImageID", theImageID);
                ShowPage();
            }
        }
        /// <summary>
        /// Empties the offer background reference and redraws; the embedded image stays.
        /// </summary>
        private void COfferBackgrounImageBtn_Click(object sender, EventArgs e)
        {
            CurrentPageElement.OwnerDocument.DocumentElement.SetAttribute("OfferBackGroundImageID", "");
            ShowPage();
        }

        /// <summary>
        /// Wraps ChooseOffer the same way the other font buttons wrap their pickers.
        /// </summary>
        private void OfferBtn_Click(object sender, EventArgs e)
        {
            // The font dialog needs WPF; where it is missing the click changes nothing.
            try
            {
                ChooseOffer(sender, e);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Same sequence as ChooseSingleSelectionLabel, for the Offer label and the OfferLabel
        /// attributes. The label's text becomes the chosen family name, and the method ends by
        /// resetting the cursor.
        /// </summary>
        private void ChooseOffer(object sender, EventArgs e)
        {
            if (CurrentWebMenu == null)
            {
                return;
            }
            this.Cursor = Cursors.WaitCursor;
            Label aLabel = Offer;
            FontChooser.FontChooser theFontChooser = new FontChooser.FontChooser();
            theFontChooser.FontColor = System.Windows.Media.Color.FromArgb(aLabel.ForeColor.A, aLabel.ForeColor.R,
                                                                           aLabel.ForeColor.G, aLabel.ForeColor.B);
            theFontChooser.SelectedFontFamily = new System.Windows.Media.FontFamily(aLabel.Font.FontFamily.Name);
            theFontChooser.SelectedFontSize = aLabel.Font.Size;
            theFontChooser.FontColor = System.Windows.Media.Color.FromArgb(aLabel.ForeColor.A, aLabel.ForeColor.R,
                                                                           aLabel.ForeColor.G, aLabel.ForeColor.B);
            // Weight and style come from OfferLabelFontWeight and OfferLabelFontStyle, read only
            // while a page element is current.
            if (CurrentPageElement != null)
            {
                int anOpenTypeWeight = 0;
                if (int.TryParse(CurrentWebMenu.DocumentElement.GetAttribute("OfferLabelFontWeight"), out anOpenTypeWeight))
                {
                    theFontChooser.SelectedFontWeight = System.Windows.FontWeight.FromOpenTypeWeight(anOpenTypeWeight);
                }
                if (FontStyles.Italic.ToString() == CurrentWebMenu.DocumentElement.GetAttribute("OfferLabelFontStyle"))
                {
                    theFontChooser.SelectedFontStyle = FontStyles.Italic;
                }
                if (FontStyles.Normal.ToString() == CurrentWebMenu.DocumentElement.GetAttribute("OfferLabelFontStyle"))
                {
                    theFontChooser.SelectedFontStyle = FontStyles.Normal;
                }
                if (FontStyles.Oblique.ToString() == CurrentWebMenu.DocumentElement.GetAttribute("OfferLabelFontStyle"))
                {
                    theFontChooser.SelectedFontStyle = FontStyles.Oblique;
                }
            }

            if (theFontChooser.ShowDialog().Value)
            {
                try
                {
                    aLabel.Font = new Font(
                        new System.Drawing.FontFamily(theFontChooser.SelectedFontFamily.Source),
                        (float)theFontChooser.SelectedFontSize
                        );
                    aLabel.Text = aLabel.Font.FontFamily.Name;
                    aLabel.ForeColor = System.Drawing.Color.FromArgb(theFontChooser.FontColor.A, theFontChooser.FontColor.R,
                                                                        theFontChooser.FontColor.G, theFontChooser.FontColor.B);
                    CurrentWebMenu.DocumentElement.SetAttribute("OfferLabelFontFamilyName", theFontChooser.SelectedFontFamily.Source);
                    // Example: chooser size 34 is stored as "20", formatted with culture 1033.
                    CurrentWebMenu.DocumentElement.SetAttribute("OfferLabelFontSize", (theFontChooser.SelectedFontSize / 1.7).ToString(CultureInfo.GetCultureInfo(1033)));
                    CurrentWebMenu.DocumentElement.SetAttribute("OfferLabelFontColor", aLabel.ForeColor.ToArgb().ToString());
                    CurrentWebMenu.DocumentElement.SetAttribute("OfferLabelFontWeight", theFontChooser.SelectedFontWeight.ToOpenTypeWeight().ToString(CultureInfo.GetCultureInfo(1033)));
                    CurrentWebMenu.DocumentElement.SetAttribute("OfferLabelFontWeightName", theFontChooser.SelectedFontWeight.ToString());
                    CurrentWebMenu.DocumentElement.SetAttribute("OfferLabelFontStyle", theFontChooser.SelectedFontStyle.ToString());
                    string aFontFamilyFile = "";
                    // Lookup uses the family name as the WinForms font reports it after the label
                    // font has been replaced.
                    WidowsFonts.FontFamilyFiles.TryGetValue(aLabel.Font.FontFamily.Name, out aFontFamilyFile);
                    if (File.Exists(aFontFamilyFile))
                    {
                        FileInfo aFiInfo = new FileInfo(aFontFamilyFile);
                        Stream aSt = File.OpenRead(aFontFamilyFile);
                        byte[] FontData = new byte[aSt.Length];
                        aSt.Read(FontData, 0, FontData.Length);
                        aSt.Close();
                        SaveFont(CurrentWebMenu.DocumentElement, aFiInfo.Name, FontData);
                        CurrentWebMenu.DocumentElement.SetAttribute("OfferLabelFontFile", "");
                        CurrentWebMenu.DocumentElement.SetAttribute("OfferLabelFontFileName", aFiInfo.Name);
                    }

                    // Measured height reflects the chosen style and weight even though the label
                    // itself shows neither.
                    FormattedText aText = new FormattedText("ABC",
                                                                                          System.Globalization.CultureInfo.CurrentCulture,
                                                                                          System.Windows.FlowDirection.LeftToRight,
                                                                                          new Typeface(theFontChooser.SelectedFontFamily,
                                                                                                       theFontChooser.SelectedFontStyle,
                                                                                                       theFontChooser.SelectedFontWeight,
                                                                                                       theFontChooser.SelectedFontStretch),
                                                                                         theFontChooser.SelectedFontSize,
                                                                                         new SolidColorBrush(System.Windows.Media.Color.FromArgb(aLabel.ForeColor.A, aLabel.ForeColor.R,
                                                                                                                           aLabel.ForeColor.G, aLabel.ForeColor.B)));
                    CurrentWebMenu.DocumentElement.SetAttribute("OfferLabelFontHeigh", aText.Height.ToString(CultureInfo.GetCultureInfo(1033)));
                    // Saving is skipped when an earlier step threw.
                    SaveWebMenu();
                }
                catch (Exception someEx)
                {
                    System.Windows.Forms.MessageBox.Show(someEx.Message);
                }
            }

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Copies the text into OfferTitle on every change without saving. The value reaches disk
        /// with the next SaveWebMenu call made by another handler.
        /// </summary>
        private void OfferTitle_TextChanged(object sender, EventArgs e)
        {
            CurrentWebMenu.DocumentElement.SetAttribute("OfferTitle", OfferTitle.Text);
        }

        /// <summary>
        /// Imports a .gpx XML file into a PolygonPoints element of CurrentFoodServerData, not of
        /// the web menu document.
        /// </summary>
        private void PolygonPointsBtn_Click(object sender, EventArgs e)
        {
            OpenFileDialog theImportFileDialog = new OpenFileDialog();
            theImportFileDialog.Filter = "Area (*.gpx)|*.gpx";
            if (theImportFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // Any exception while loading, copying or saving is swallowed without a message. A
                // file that fails to parse leaves PolygonPoints as it was.
                try
                {
                    XmlDocument thePolygonPointsXmlDocument = new XmlDocument();
                    thePolygonPointsXmlDocument.Load(theImportFileDialog.FileName);
                    // The element is created on first use, so repeated imports reuse a single
                    // PolygonPoints element.
                    XmlElement aPolygonPointsElement = CurrentFoodServerData.DocumentElement.SelectSingleNode("PolygonPoints") as XmlElement;
                    if (aPolygonPointsElement == null)
                    {
                        aPolygonPointsElement = CurrentFoodServerData.DocumentElement.AppendChild(CurrentFoodServerData.CreateElement("PolygonPoints")) as XmlElement;
                    }
                    // Setting InnerXml replaces all earlier content with the imported root
                    // element, so each import overwrites the previous one instead of adding to it.
                    aPolygonPointsElement.InnerXml = thePolygonPointsXmlDocument.DocumentElement.OuterXml;
                    SaveWebMenu();
                }
                catch (Exception)
                {

                }
            }
        }

        /// <summary>
        /// Fetches the price list and web menu for the shop code typed in DownLoadShop. It then
        /// either overwrites the loaded pair or stores the download as new files shown in the
        /// products tree.
        /// </summary>
        private void GetMenuBtn_Click(object sender, EventArgs e)
        {
            try
            {
                WebClient aWebClient = new WebClient();

                // The client is built from an endpoint configuration name and ServerURL; each Get
                // call returns the path to download for the shop code.
                AlriNoServiceClient service = new AlriNoServiceClient("CustomBinding_AlriNoService", ServerURL);
                String Path = service.GetFoodSreverPriceListPath(DownLoadShop.Text);
                // Each download passes through DeCompress, is decoded as UTF-8 and is parsed. A
                // failure at any step jumps to the catch, shows its message and leaves
                // DownLoadShop unchanged.
                byte[] PriceData = aWebClient.DownloadData(Path);
                PriceData = DeCompress(PriceData);
                string PriceString = Encoding.UTF8.GetString(PriceData, 0, PriceData.Length);
                XmlDocument DownloadPricelistDocument = new XmlDocument();
                DownloadPricelistDocument.LoadXml(PriceString);

                Path = service.GetFoodSreverFullWebMenuPath(DownLoadShop.Text);
                byte[] WebMenuData = aWebClient.DownloadData(Path);
                WebMenuData = DeCompress(WebMenuData);
                string WebMenuString = Encoding.UTF8.GetString(WebMenuData, 0, WebMenuData.Length);
                XmlDocument DownloadWebMenuDocument = new XmlDocument();
                DownloadWebMenuDocument.LoadXml(WebMenuString);

                // Overwriting applies only when a web menu is loaded and the downloaded ShopCode
                // equals its ShopCode. Every other case goes to the new-files branch.
                if (_CurrentWebMenu != null && DownloadWebMenuDocument.DocumentElement.GetAttribute("ShopCode") == CurrentWebMenu.DocumentElement.GetAttribute("ShopCode"))
                {
                    // The question is a WPF box; where WPF is missing the catch below ends the download.
                    if (AskReplaceWebMenu())
                    {
                        // Both documents are written over the files the current ones came from,
                        // found through their BaseURI.
                        DownloadWebMenuDocument.Save(new Uri(_CurrentWebMenu.BaseURI).LocalPath);
                        DownloadPricelistDocument.Save(new Uri(CurrentpriceList.BaseURI).LocalPath);
                        LoadPriceListWebMenu(DownloadPricelistDocument);
                        // The selected node may be a category deep in the tree. Climbing Parent
                        // finds its company node, whose children are searched for the node built
                        // on the current price list.
                        TreeNode aTreeNode = ((WebMenuConfig.Panel1.Controls[0].Controls["ProductsTree"] as TreeView).SelectedNode);
                        if (!(aTreeNode is CompanyTreeNode))
                        {
                            while (aTreeNode != null && !(aTreeNode is CompanyTreeNode))
                            {
                                aTreeNode = aTreeNode.Parent;
                            }
                            // When no company node lies above the selection, no tree node is
                            // reloaded although the files were already overwritten.
                            if (aTreeNode != null)
                            {
                                foreach (TreeNode aNode in aTreeNode.Nodes)
                                {
                                    // Nodes are matched by identity of the root element, not by
                                    // name. The first match is reloaded from a Category built on
                                    // the downloaded price list, and the search stops.
                                    if ((aNode as CategoryTreeNode).Category.CategoryElement.OwnerDocument.DocumentElement == CurrentpriceList.DocumentElement)
                                    {
                                        Category aCategory = new Category(DownloadPricelistDocument, null, null);
                                        (aNode as CategoryTreeNode).ReloadCategory(aCategory);
                                        break;
                                    }
                                }

                            }
                        }
                        else
                        {
                            // With the company node itself selected, its children are searched
                            // directly.
                            foreach (TreeNode aNode in aTreeNode.Nodes)
                            {
                                if ((aNode as CategoryTreeNode).Category.CategoryElement.OwnerDocument.DocumentElement == CurrentpriceList.DocumentElement)
                                {
                                    Category aCategory = new Category(DownloadPricelistDocument, null, null);
                                    (aNode as CategoryTreeNode).ReloadCategory(aCategory);
                                    break;
                                }
                            }
                        }
                    }
                }
                else if (Directory.Exists(ProductsUI.PriceListsPath))
                {
                    // Without a matching loaded menu, the download is stored as new files only
                    // when the price lists folder exists; otherwise nothing is stored, but the
                    // shop code is still cleared.
                    ArrayList aCategoriesDocs = new ArrayList();

                    string aCompanyName = DownloadPricelistDocument.DocumentElement.GetAttribute("CompanyName");
                    // File names are made unique with a counter. If Acme.xml exists, Acme1 and
                    // then Acme2 are tried until a free name is found.
                    string aPricelistFileName = aCompanyName; int anI = 1;
                    while (File.Exists(PriceListFilePath(aPricelistFileName)))
                    {
                        aPricelistFileName = aCompanyName + anI.ToString(); anI++;
                    }
                    // Saving and then loading from the same path makes the document's BaseURI the
                    // new file, which the overwrite branch later relies on.
                    DownloadPricelistDocument.Save(PriceListFilePath(aPricelistFileName));
                    DownloadPricelistDocument.Load(PriceListFilePath(aPricelistFileName));

                    aCategoriesDocs.Add(DownloadPricelistDocument);
                    // The web menu gets its own counter sequence, such as Acme_WebMenu and then
                    // Acme_WebMenu1.
                    aPricelistFileName = aCompanyName + "_WebMenu"; anI = 1;
                    while (File.Exists(PriceListFilePath(aPricelistFileName)))
                    {
                        aPricelistFileName = aCompanyName + "_WebMenu" + anI.ToString(); anI++;
                    }
                    DownloadWebMenuDocument.Save(PriceListFilePath(aPricelistFileName));
                    DownloadWebMenuDocument.Load(PriceListFilePath(aPricelistFileName));

                    // The products tree is reached as the ProductsTree control inside the first
                    // control of WebMenuConfig.Panel1.
                    TreeView theProductsTree = (WebMenuConfig.Panel1.Controls[0].Controls["ProductsTree"] as TreeView);

                    CompanyTreeNode aRootTreeNode = null;
                    // The company nodes among the tree's root nodes are matched by their display
                    // text against the downloaded CompanyName.
                    foreach (CompanyTreeNode aTreeNode in theProductsTree.Nodes.OfType<CompanyTreeNode>())
                    {
                        if (aTreeNode.Text == aCompanyName)
                        {
                            aRootTreeNode = aTreeNode; break;
                        }
                    }
                    // A new company node is built with the price list as its only document, and
                    // its first child is selected. The downloaded pair become current before
                    // LoadPriceListWebMenu runs.
                    if (aRootTreeNode == null)
                    {
                        aRootTreeNode = new CompanyTreeNode(aCompanyName, aCategoriesDocs, theProductsTree.Parent as ProductsUI);
                        theProductsTree.Nodes.Add(aRootTreeNode);
                        theProductsTree.SelectedNode = aRootTreeNode.Nodes[0];
                        CurrentpriceList = DownloadPricelistDocument; _CurrentWebMenu = DownloadWebMenuDocument;
                        LoadPriceListWebMenu(DownloadPricelistDocument);
                    }
                    else
                    {
                        // An existing company node gets one more category node for the downloaded
                        // price list, and that node is selected. The current documents are not
                        // switched.
                        Category rootCategory = new Category(DownloadPricelistDocument, null, null);
                        CategoryTreeNode aCategoryTreeNode = new CategoryTreeNode(rootCategory, theProductsTree.Parent as ProductsUI);
                        aRootTreeNode.Nodes.Add(aCategoryTreeNode);
                        theProductsTree.SelectedNode = aCategoryTreeNode;
                    }
                }
                // Reached only when nothing above threw, including when the user declined the
                // overwrite.
                DownLoadShop.Text = "";
            }
            catch (Exception someEx)
            {
                System.Windows.Forms.MessageBox.Show(someEx.Message);
            }
        }

        /// <summary>
        /// Asks through a WPF message box whose default answer is No; returns true only for Yes.
        /// </summary>
        private static bool AskReplaceWebMenu()
        {
            return System.Windows.MessageBox.Show("There is already Webmenu with the same name in this location", "Lorvizo.gr",
                MessageBoxButton.YesNo, MessageBoxImage.Asterisk, MessageBoxResult.No) == MessageBoxResult.Yes;
        }

        /// <summary>
        /// Builds the .xml path for a file name under ProductsUI.PriceListsPath and throws
        /// ArgumentException when the resolved path falls outside that folder.
        /// </summary>
        private static string PriceListFilePath(string aFileName)
        {
            string aFilePath = ProductsUI.PriceListsPath + "\\" + aFileName + ".xml";
            string aFolder = System.IO.Path.GetFullPath(ProductsUI.PriceListsPath);
            // The separator is appended so a sibling folder that shares the prefix, such as
            // C:\Lists2 compared with C:\Lists, does not pass the check.
            if (!aFolder.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString()))
            {
                aFolder += System.IO.Path.DirectorySeparatorChar;
            }
            // With PriceListsPath C:\Lists, "Acme" resolves to C:\Lists\Acme.xml and is returned,
            // while "..\Acme" resolves to C:\Acme.xml and throws. The comparison ignores case.
            if (!System.IO.Path.GetFullPath(aFilePath).StartsWith(aFolder, StringComparison.OrdinalIgnoreCase))
            {
                throw new ArgumentException("The file name does not lie within the price lists folder.", "aFileName");
            }
            return aFilePath;
        }

        /// <summary>
        /// Stores the price label angle on the current page and saves on every edit. Text that is
        /// not a whole number, such as "12a" or an empty box, is written as 0.
        /// </summary>
        private void Angle_TextChanged(object sender, EventArgs e)
        {
            if (CurrentPageElement == null)
            {
                return;
            }
            int anAngle = 0;
            int.TryParse(Angle.Text, out anAngle);
            CurrentPageElement.SetAttribute("PriceLabelAngle", anAngle.ToString());
            SaveWebMenu();
        }

        /// <summary>
        /// Stores the price label centre X on the current page on each edit; text that does not
        /// parse as an integer is written as 0.
        /// </summary>
        private void CenterX_TextChanged(object sender, EventArgs e)
        {
            if (CurrentPageElement == null)
            {
                return;
            }
            int theX = 0;
            int.TryParse(CenterX.Text, out theX);
            CurrentPageElement.SetAttribute("PriceLabelCenterX", theX.ToString());
            SaveWebMenu();
        }

        /// <summary>
        /// Same as CenterX_TextChanged for the Y coordinate, stored in PriceLabelCenterY and saved
        /// at once.
        /// </summary>
        private void CenterΥ_TextChanged(object sender, EventArgs e)
        {
            if (CurrentPageElement == null)
            {
                return;
            }
            int theY = 0;
            int.TryParse(CenterΥ.Text, out theY);
            CurrentPageElement.SetAttribute("PriceLabelCenterY", theY.ToString());
            SaveWebMenu();
        }
    }




}
