/*
 * Event handlers for a WinForms configuration form that copy user edits into XML documents held by
 * the form, then call SaveWebMenu. Margins go onto the selected page element. Price-label font
 * settings, order font sizes and the discount flag go onto the root of CurrentWebMenu. The phone
 * number goes onto the root of CurrentFoodServerData, and ingredient text onto the selected
 * product element. The font button opens a WPF font dialog, applies the choice to a preview label
 * and records the size, colour, weight, style, an embedded font file and a measured text height.
 * The picture export decodes base64 image attributes into files inside a folder the user picks,
 * skipping any target that would resolve outside it.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using System.Security.Cryptography;
using System.Security;
using System.Drawing.Imaging;
using System.Diagnostics;
using ICSharpCode.SharpZipLib.Zip;
using WebMenuView;
using FontChooser;
using System.Drawing;

namespace MeridianConfigurator
{
    public partial class WebMenuConfigForm : Form
    {
        /// <summary>
        /// All four margin handlers work the same way. With no page element selected, nothing is
        /// written or saved. Otherwise the text is parsed as an int and saved on every change. Text
        /// that fails to parse, such as "", "-" or "12.5", leaves y at 0, so the attribute becomes
        /// "0".
        /// </summary>
        private void PriceLabelLeftMargin_TextChanged(object sender, EventArgs e)
        {
            if (CurrentPageElement == null)
            {
                return;
            }
            int y = 0;
            int.TryParse(PriceLabelLeftMargin.Text, out y);
            CurrentPageElement.SetAttribute("PriceLabelLeftMargin", y.ToString());
            SaveWebMenu();
        }

        private void PriceLabelTopMargin_TextChanged(object sender, EventArgs e)
        {
            if (CurrentPageElement == null)
            {
                return;
            }
            int y = 0;
            int.TryParse(PriceLabelTopMargin.Text, out y);
            CurrentPageElement.SetAttribute("PriceLabelTopMargin", y.ToString());
            SaveWebMenu();
        }

        private void PriceLabelRightMargin_TextChanged(object sender, EventArgs e)
        {
            if (CurrentPageElement == null)
            {
                return;
            }
            int y = 0;
            int.TryParse(PriceLabelRightMargin.Text, out y);
            CurrentPageElement.SetAttribute("PriceLabelRightMargin", y.ToString());
            SaveWebMenu();
        }

        private void PriceLabelBottomMargin_TextChanged(object sender, EventArgs e)
        {
            if (CurrentPageElement == null)
            {
                return;
            }
            int y = 0;
            int.TryParse(PriceLabelBottomMargin.Text, out y);
            CurrentPageElement.SetAttribute("PriceLabelBottomMargin", y.ToString());
            SaveWebMenu();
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
        /// Fills the dialog from PriceLabelFont's current font and colour, and from the weight and
        /// style attributes on the menu root. On OK it applies and stores the choice. The cursor
        /// reset and ShowPage run whether the dialog was accepted, cancelled or hit a caught error.
        /// </summary>
        private void ChoosePriceLabelFont(object sender, EventArgs e)
        {
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

            Label PriceLabel = PriceLabelFont;
            FontChooser.FontChooser fontChooser = new FontChooser.FontChooser();
            fontChooser.FontColor = System.Windows.Media.Color.FromArgb(PriceLabel.ForeColor.A, PriceLabel.ForeColor.R, PriceLabel.ForeColor.G, PriceLabel.ForeColor.B);
            fontChooser.SelectedFontFamily = new System.Windows.Media.FontFamily(PriceLabel.Font.FontFamily.Name);
            fontChooser.SelectedFontSize = PriceLabel.Font.Size;
            fontChooser.FontColor = System.Windows.Media.Color.FromArgb(PriceLabel.ForeColor.A, PriceLabel.ForeColor.R, PriceLabel.ForeColor.G, PriceLabel.ForeColor.B);

            // The guard tests the page element, but the values are read from CurrentWebMenu's root
            // element.
            if (CurrentPageElement != null)
            {
                int fontweight = 0;
                // Weight is stored as an OpenType number, so 700 maps back to Bold. Style matches
                // the names "Italic", "Normal" or "Oblique". A missing attribute matches none of
                // them and leaves the dialog's default.
                if (int.TryParse(CurrentWebMenu.DocumentElement.GetAttribute("PriceLabelFontWeight"), out fontweight))
                {
                    fontChooser.SelectedFontWeight = System.Windows.FontWeight.FromOpenTypeWeight(fontweight);
                }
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

            // ShowDialog returns a nullable bool, so false and null are both treated as cancel.
            if (fontChooser.ShowDialog() == true)
            {
                try
                {

                    PriceLabel.Font = new System.Drawing.Font(new System.Drawing.FontFamily(fontChooser.SelectedFontFamily.Source), (float)fontChooser.SelectedFontSize);
                    PriceLabel.Text = PriceLabel.Font.FontFamily.Name;

                    // The stored and measured size is the dialog size divided by 1.7, e.g. 17
                    // becomes 10, while the preview label keeps the full 17.
                    fontChooser.SelectedFontSize = fontChooser.SelectedFontSize / 1.7;

                    PriceLabel.ForeColor = System.Drawing.Color.FromArgb(fontChooser.FontColor.A, fontChooser.FontColor.R, fontChooser.FontColor.G, fontChooser.FontColor.B);

                    CurrentWebMenu.DocumentElement.SetAttribute("PriceLabelFontFamilyName", fontChooser.SelectedFontFamily.Source);
                    // Culture 1033 (en-US) keeps '.' as the decimal separator, so 10.5 is never
                    // written as "10,5" under another culture.
                    CurrentWebMenu.DocumentElement.SetAttribute("PriceLabelFontSize", fontChooser.SelectedFontSize.ToString(System.Globalization.CultureInfo.GetCultureInfo(1033)));
                    // ToArgb packs the colour into a signed int; opaque white, for example, is
                    // stored as -1.
                    CurrentWebMenu.DocumentElement.SetAttribute("PriceLabelFontColor", PriceLabel.ForeColor.ToArgb().ToString());
                    CurrentWebMenu.DocumentElement.SetAttribute("PriceLabelFontWeight", fontChooser.SelectedFontWeight.ToOpenTypeWeight().ToString(System.Globalization.CultureInfo.GetCultureInfo(1033)));
                    CurrentWebMenu.DocumentElement.SetAttribute("PriceLabelFontWeightName", fontChooser.SelectedFontWeight.ToString());
                    CurrentWebMenu.DocumentElement.SetAttribute("PriceLabelFontStyle", fontChooser.SelectedFontStyle.ToString());

                    string winFontPath = ""; 
                    // If the family name is not in the lookup, the path stays empty and
                    // File.Exists is false. No file is embedded and the earlier font-file
                    // attributes stay as they were.
                    WidowsFonts.FontFamilyFiles.TryGetValue(PriceLabel.Font.FontFamily.Name,out winFontPath);
                    if (File.Exists(winFontPath))
                    {
                        FileInfo f = new FileInfo(winFontPath);
                        FileStream fs = File.OpenRead(winFontPath);
                        byte[] filearray = new byte[fs.Length];
                        fs.Read(filearray, 0, filearray.Length);
                        fs.Close();

                        // PriceLabelFontFile is blanked before SaveFont receives the root, the
                        // file name and the raw bytes; the file name is then recorded on its own.
                        CurrentWebMenu.DocumentElement.SetAttribute("PriceLabelFontFile", "");
                        SaveFont(CurrentWebMenu.DocumentElement, f.Name, filearray);
                        CurrentWebMenu.DocumentElement.SetAttribute("PriceLabelFontFileName", f.Name);
                    }
                    
                    System.Windows.Media.FormattedText formattedText;
                    // WPF measures the height of "ABC" in the chosen typeface at the scaled size.
                    // The result is stored under PriceLabelFontHeigh with a '.' decimal point.
                    formattedText = new System.Windows.Media.FormattedText("ABC",
                            System.Globalization.CultureInfo.CurrentCulture,
                            System.Windows.FlowDirection.LeftToRight,
                            new System.Windows.Media.Typeface(fontChooser.SelectedFontFamily, fontChooser.SelectedFontStyle, fontChooser.SelectedFontWeight, fontChooser.SelectedFontStretch),
                            fontChooser.SelectedFontSize,
                            new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(PriceLabel.ForeColor.A, PriceLabel.ForeColor.R, PriceLabel.ForeColor.G, PriceLabel.ForeColor.B)));

                    CurrentWebMenu.DocumentElement.SetAttribute("PriceLabelFontHeigh", formattedText.Height.ToString(System.Globalization.CultureInfo.GetCultureInfo(1033)));
                    SaveWebMenu();
                }
                catch (Exception ex)
                {
                    // Attributes set before the failure stay in the document, but SaveWebMenu is
                    // not reached on this path.
                    MessageBox.Show(ex.Message);
                }
            }
            this.Cursor = System.Windows.Forms.Cursors.Default;
            ShowPage();
        }

        private void MobilePhone_TextChanged(object sender, EventArgs e)
        {
            // The phone number goes into CurrentFoodServerData, not the web menu, yet SaveWebMenu
            // is the save step called.
            CurrentFoodServerData.DocumentElement.SetAttribute("MobilePhone", MobilePhone.Text);
            SaveWebMenu();
        }
         
        private void OrderItemFontSize_ValueChanged(object sender, EventArgs e)
        {
            if (CurrentWebMenu != null)
            {
                // The value goes into the attribute named OrderItemFontSizeRation, formatted with
                // en-US rules. SaveWebMenu runs even when no menu is loaded.
                CurrentWebMenu.DocumentElement.SetAttribute("OrderItemFontSizeRation", OrderItemFontSize.Value.ToString(System.Globalization.CultureInfo.GetCultureInfo(1033)));
            }
            SaveWebMenu();
        }

        private void OrderBlockProductFontSize_ValueChanged(object sender, EventArgs e)
        {
            if (CurrentWebMenu != null)
            {
                CurrentWebMenu.DocumentElement.SetAttribute("OrderBlockProductFontSize", OrderBlockProductFontSize.Value.ToString(System.Globalization.CultureInfo.GetCultureInfo(1033)));
            }
            SaveWebMenu();
        }

        private void IngredientsDescription_Leave(object sender, EventArgs e) 
        {
            // Text is kept only if a product is selected when focus leaves the box; ShowPage
            // refreshes the view in either case.
            if (selectedProductElement != null)
            {
                selectedProductElement.SetAttribute("IngredientDescription", this.IngredientsDescription.Text);
                SaveWebMenu();
            }
            ShowPage();
        }

        private void ExtractPicturesBtn_Click(object sender, EventArgs e)
        {
            string path = null;
            // The folder dialog starts in the directory part of FileName.Text, e.g.
            // "C:\menus\cafe.xml" gives "C:\menus". With no backslash it starts in the
            // application's base directory.
            int lastIndexOf = FileName.Text.LastIndexOf("\\");
            if (lastIndexOf == -1)
            {
                path = System.AppDomain.CurrentDomain.BaseDirectory;
            }
            else
            {
                path = FileName.Text.Substring(0, lastIndexOf);
            }
            folderBrowserDialog.SelectedPath = path;
            if (folderBrowserDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK) 
            {
                if (CurrentWebMenu != null)
                {
                    PublishImages(CurrentWebMenu, new DirectoryInfo(folderBrowserDialog.SelectedPath));
                    // Explorer receives the starting path computed above, not the folder chosen in
                    // the dialog.
                    String argument = "/select, " + path;
                    // Where there is no explorer.exe the pictures are extracted all the same.
                    try
                    {
                        System.Diagnostics.Process.Start("explorer.exe", argument);
                    }
                    catch (Exception)
                    {
                    }

                }
            }
        }

        /// <summary>
        /// Works in two passes. ImageData children of the root get a fresh GUID name, with their
        /// ImageFormat attribute as the extension. Image elements at any depth are written under
        /// their Name attribute. FileMode.Create truncates an existing file, so two Image elements
        /// with the same Name leave only the last one's bytes.
        /// </summary>
        private void PublishImages(XmlDocument webmenuDoc, DirectoryInfo path)
        {

            foreach (XmlElement ImageData in webmenuDoc.DocumentElement.SelectNodes("ImageData"))
            {
                // An empty attribute decodes to zero bytes and yields an empty file. Invalid
                // base64 throws FormatException, which ends the export and keeps any files already
                // written.
                Byte[] FileSource = Convert.FromBase64String(ImageData.GetAttribute("ImageData"));
                string ImgDataPath = path.FullName + "\\" + System.Guid.NewGuid().ToString();
                ImgDataPath = ImgDataPath + "." + ImageData.GetAttribute("ImageFormat");
                if (!IsInsideFolder(path, ImgDataPath))
                {
                    continue;
                }
                
                FileStream fileStream2 = new FileStream(ImgDataPath, FileMode.OpenOrCreate, FileAccess.ReadWrite);
                fileStream2.Write(FileSource, 0, FileSource.Length);

                fileStream2.Close();
                
            }


            foreach (XmlElement Image in webmenuDoc.DocumentElement.SelectNodes("//Image"))
            {
                Byte[] FileSource = Convert.FromBase64String(Image.GetAttribute("ImageData"));
                string ImagePath = path.FullName + "\\";
                ImagePath = ImagePath + Image.GetAttribute("Name");
                // A Name such as "..\x.png", or a rooted path, resolves outside the chosen folder
                // and is skipped.
                if (!IsInsideFolder(path, ImagePath))
                {
                    continue;
                }
                FileStream fileStream = new FileStream(ImagePath, FileMode.Create, FileAccess.ReadWrite);
                fileStream.Write(FileSource, 0, FileSource.Length);
                fileStream.Close();
            }
        }

        private static bool IsInsideFolder(DirectoryInfo folder, string filePath)
        {
            // The trailing separator matters: the prefix "C:\out\" rejects "C:\outside\a.png",
            // which a bare "C:\out" would accept. The comparison is ordinal and ignores case.
            string basePath = Path.GetFullPath(folder.FullName);
            if (!basePath.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                basePath += Path.DirectorySeparatorChar;
            }
            return Path.GetFullPath(filePath).StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
        }

        private void DiscountVizibleOnMenu_CheckedChanged(object sender, EventArgs e)
        {
            // The checkbox state is stored as "True" or "False".
            CurrentWebMenu.DocumentElement.SetAttribute("DiscountVizibleOnMenu", DiscountVizibleOnMenu.Checked.ToString());
            SaveWebMenu();
        }

        protected override void Dispose(bool disposing)
        {
            // The designer's component container is released only for an explicit dispose, before
            // the base form cleans up.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
