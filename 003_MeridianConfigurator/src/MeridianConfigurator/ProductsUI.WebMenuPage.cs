/*
 * Each handler copies one web menu page setting from its control into the XML menu and then calls
 * SaveWebMenu. Page margins, colour, background image and label angle go on CurrentPageElement.
 * Photo margins go on selectedProductElement. Order block settings go on the root of
 * CurrentWebMenu, so one value serves every page. Nearly all handlers return first when
 * CurrentPageElement is null, so nothing is written before a page is selected. AddImageData serves
 * the background buttons: it lets the user pick a file and stores each distinct image once among
 * the root's ImageData elements.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace MeridianConfigurator
{
    /// <summary>
    /// The handlers of the web menu page that no other part holds: the margins (stored as the
    /// Category, Price and LeftColumn ones are), the page and order block colours, backgrounds
    /// and stretch, and the label angle.
    /// </summary>
    public partial class ProductsUI
    {
        #region Product margins
        /// <summary>
        /// Margins are stored as whole numbers in text. TryParse leaves a at 0 when the box is
        /// empty, non-numeric or beyond int range, so "", "abc" and "99999999999" all store "0",
        /// while "-5" stores "-5". The other margin handlers below follow the same steps.
        /// </summary>
        private void ProductBottomMargin_TextChanged(object sender, EventArgs e)
        {
            if (CurrentPageElement == null) { return; }
            int a = 0;
            int.TryParse(this.ProductBottomMargin.Text, out a);
            CurrentPageElement.SetAttribute("ProductBottomMargin", a.ToString());
            // SaveWebMenu runs only after the attribute is set, so the new value is already in the
            // XML when it runs; this happens on every keystroke in the box.
            SaveWebMenu();
        }

        private void ProductRightMargin_TextChanged(object sender, EventArgs e)
        {
            if (CurrentPageElement == null) { return; }
            int a = 0;
            int.TryParse(this.ProductRightMargin.Text, out a);
            CurrentPageElement.SetAttribute("ProductRightMargin", a.ToString());
            SaveWebMenu();
        }

        private void ProductTopMargin_TextChanged(object sender, EventArgs e)
        {
            if (CurrentPageElement == null) { return; }
            int a = 0;
            int.TryParse(this.ProductTopMargin.Text, out a);
            CurrentPageElement.SetAttribute("ProductTopMargin", a.ToString());
            SaveWebMenu();
        }

        private void ProductLeftMargin_TextChanged(object sender, EventArgs e)
        {
            if (CurrentPageElement == null) { return; }
            int a = 0;
            int.TryParse(this.ProductLeftMargin.Text, out a);
            CurrentPageElement.SetAttribute("ProductLeftMargin", a.ToString());
            SaveWebMenu();
        }
        #endregion

        #region Comments margins
        /// <summary>
        /// Comments margins sit on the same page element as the product margins, under their own
        /// attribute names.
        /// </summary>
        private void CommentsBottomMargin_TextChanged(object sender, EventArgs e)
        {
            if (CurrentPageElement == null) { return; }
            int a = 0;
            int.TryParse(this.CommentsBottomMargin.Text, out a);
            CurrentPageElement.SetAttribute("CommentsBottomMargin", a.ToString());
            SaveWebMenu();
        }

        private void CommentsRightMargin_TextChanged(object sender, EventArgs e)
        {
            if (CurrentPageElement == null) { return; }
            int a = 0;
            int.TryParse(this.CommentsRightMargin.Text, out a);
            CurrentPageElement.SetAttribute("CommentsRightMargin", a.ToString());
            SaveWebMenu();
        }

        private void CommentsTopMargin_TextChanged(object sender, EventArgs e)
        {
            if (CurrentPageElement == null) { return; }
            int a = 0;
            int.TryParse(this.CommentsTopMargin.Text, out a);
            CurrentPageElement.SetAttribute("CommentsTopMargin", a.ToString());
            SaveWebMenu();
        }

        private void CommentsLeftMargin_TextChanged(object sender, EventArgs e)
        {
            if (CurrentPageElement == null) { return; }
            int a = 0;
            int.TryParse(this.CommentsLeftMargin.Text, out a);
            CurrentPageElement.SetAttribute("CommentsLeftMargin", a.ToString());
            SaveWebMenu();
        }
        #endregion

        #region RightColumn
        private void RightColumnBottomMargin_TextChanged(object sender, EventArgs e)
        {
            if (CurrentPageElement == null) { return; }
            int a = 0;
            int.TryParse(this.RightColumnBottomMargin.Text, out a);
            CurrentPageElement.SetAttribute("RightColumnBottomMargin", a.ToString());
            SaveWebMenu();
        }

        /// <summary>
        /// Reads the RightColumnRightMargin box and writes the attribute of that name.
        /// </summary>
        private void RightColumRightMargin_TextChanged(object sender, EventArgs e)
        {
            if (CurrentPageElement == null) { return; }
            int a = 0;
            int.TryParse(this.RightColumnRightMargin.Text, out a);
            CurrentPageElement.SetAttribute("RightColumnRightMargin", a.ToString());
            SaveWebMenu();
        }

        private void RightColumnTopMargin_TextChanged(object sender, EventArgs e)
        {
            if (CurrentPageElement == null) { return; }
            int a = 0;
            int.TryParse(this.RightColumnTopMargin.Text, out a);
            CurrentPageElement.SetAttribute("RightColumnTopMargin", a.ToString());
            SaveWebMenu();
        }

        private void RightColumnLeftMargin_TextChanged(object sender, EventArgs e)
        {
            if (CurrentPageElement == null) { return; }
            int a = 0;
            int.TryParse(this.RightColumnLeftMargin.Text, out a);
            CurrentPageElement.SetAttribute("RightColumnLeftMargin", a.ToString());
            SaveWebMenu();
        }
        #endregion

        #region Photo sections its products not pages
        private void PhotoLeftMargin_TextChanged(object sender, EventArgs e)
        {
            if (CurrentPageElement == null) { return; }
            int a = 0;
            int.TryParse(this.PhotoLeftMargin.Text, out a);
            // The page check above still gates the edit, but the value goes onto the selected
            // product rather than the page. With no product selected the parsed value is dropped
            // and SaveWebMenu still runs.
            if (this.selectedProductElement != null)
            {
                this.selectedProductElement.SetAttribute("PhotoLeftMargin", a.ToString());
            }
            SaveWebMenu();
        }

        private void PhotoTopMargin_TextChanged(object sender, EventArgs e)
        {
            if (CurrentPageElement == null) { return; }
            int a = 0;
            int.TryParse(this.PhotoTopMargin.Text, out a);
            if (this.selectedProductElement != null)
            {
                this.selectedProductElement.SetAttribute("PhotoTopMargin", a.ToString());
            }
            SaveWebMenu();
        }

        private void PhotoRightMargin_TextChanged(object sender, EventArgs e)
        {
            if (CurrentPageElement == null) { return; }
            int a = 0;
            int.TryParse(this.PhotoRightMargin.Text, out a);
            if (this.selectedProductElement != null)
            {
                this.selectedProductElement.SetAttribute("PhotoRightMargin", a.ToString());
            }
            SaveWebMenu();
        }
        #endregion

        #region Order block (stored on the menu's root, shared by all pages)
        private void OrderBlockBottomMargin_TextChanged(object sender, EventArgs e)
        {
            if (CurrentPageElement == null) { return; }
            int a = 0;
            int.TryParse(this.OrderBlockBottomMargin.Text, out a);
            // Written on the menu's root element rather than the page, so changing it while any
            // page is shown changes the order block for all pages; the CurrentPageElement check
            // only gates the edit.
            CurrentWebMenu.DocumentElement.SetAttribute("OrderBlockBottomMargin", a.ToString());
            SaveWebMenu();
        }

        private void OrderBlockRightMargin_TextChanged(object sender, EventArgs e)
        {
            if (CurrentPageElement == null) { return; }
            int a = 0;
            int.TryParse(this.OrderBlockRightMargin.Text, out a);
            CurrentWebMenu.DocumentElement.SetAttribute("OrderBlockRightMargin", a.ToString());
            SaveWebMenu();
        }

        private void OrderBlockTopMargin_TextChanged(object sender, EventArgs e)
        {
            if (CurrentPageElement == null) { return; }
            int a = 0;
            int.TryParse(this.OrderBlockTopMargin.Text, out a);
            CurrentWebMenu.DocumentElement.SetAttribute("OrderBlockTopMargin", a.ToString());
            SaveWebMenu();
        }

        private void OrderBlockLeftMargin_TextChanged(object sender, EventArgs e)
        {
            if (CurrentPageElement == null) { return; }
            int a = 0;
            int.TryParse(this.OrderBlockLeftMargin.Text, out a);
            CurrentWebMenu.DocumentElement.SetAttribute("OrderBlockLeftMargin", a.ToString());
            SaveWebMenu();
        }

        private void OrderBlockStretchMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.CurrentPageElement != null)
            {
                // The selected item's ToString text is what gets stored, so the attribute holds
                // the display text of the chosen entry.
                CurrentWebMenu.DocumentElement.SetAttribute("OrderBlockStretchType", this.OrderBlockStretchMode.SelectedItem.ToString());
                // Unlike the margin handlers, this one also calls ShowPage, after the attribute is
                // set and before saving.
                this.ShowPage();
                this.SaveWebMenu();
            }
        }

        /// <summary>
        /// The product font of the order block, as a ratio of the menu's product font.
        /// </summary>
        private void OrderBlockProductFontSize_ValueChanged(object sender, EventArgs e)
        {
            // Guarded on CurrentWebMenu rather than the page, and the value is a ratio, not a
            // whole number.
            if (CurrentWebMenu != null)
            {
                // A fixed culture keeps the decimal separator constant, so 1.5 is stored as "1.5"
                // whatever the user's regional settings, and the text parses the same way on any
                // machine.
                CurrentWebMenu.DocumentElement.SetAttribute("OrderBlockProductFontSize", OrderBlockProductFontSize.Value.ToString(System.Globalization.CultureInfo.GetCultureInfo(1033)));
            }
            SaveWebMenu();
        }

        /// <summary>
        /// Stores the colour as a signed ARGB integer, as the offer view's colour is stored.
        /// </summary>
        private void OrderBlockColorBtn_Click(object sender, EventArgs e)
        {
            if (CurrentWebMenu != null && colorDialog1.ShowDialog() == DialogResult.OK)
            {
                // ToArgb packs alpha, red, green and blue into one int, so an opaque colour is
                // negative: opaque red (FF FF 00 00) is stored as "-65536".
                CurrentWebMenu.DocumentElement.SetAttribute("OrderBlockBkgColor", colorDialog1.Color.ToArgb().ToString());
                SaveWebMenu();
            }
        }

        /// <summary>
        /// The order block's background, stored once among the menu's images (by the CRC of the
        /// file) as the page backgrounds are.
        /// </summary>
        private void OrderBlockBkgBtn_Click(object sender, EventArgs e)
        {
            if (CurrentPageElement == null)
            {
                return;
            }
            // A null ID means the dialog was closed or the chosen path does not exist, and the
            // order block background is left as it was.
            string imageID = AddImageData();
            if (imageID != null)
            {
                CurrentWebMenu.DocumentElement.SetAttribute("OrderBlockBackGroundImageID", imageID);
                ShowPage();
            }
        }

        /// <summary>
        /// Lets the user pick a JPG or PNG and stores it among the menu's images; returns its ID,
        /// or null when nothing was picked.
        /// </summary>
        private string AddImageData()
        {
            // The result of ShowDialog is not checked. A cancelled dialog leaves FileName empty,
            // and File.Exists rejects that, so the method returns null.
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "Image (*.jpg)|*.jpg|Image (*.png)|*.png";
            dialog.ShowDialog();
            if (!File.Exists(dialog.FileName))
            {
                return null;
            }
            Image im = Image.FromFile(dialog.FileName);
            FileInfo fi = new FileInfo(dialog.FileName);
            string hashId;
            // The ID comes from the file's raw bytes, not the decoded image. Two identical files
            // therefore get the same ID wherever they sit, and a file re-saved with other bytes
            // gets a new one.
            using (FileStream fs = fi.OpenRead())
            {
                Crc32 crc = new Crc32();
                hashId = Convert.ToBase64String(crc.ComputeHash(fs));
            }
            // Images are kept on the document root, not on a page, so one ImageData element can
            // serve several pages and the order block.
            XmlElement root = CurrentPageElement.OwnerDocument.DocumentElement;
            // A match means the image is already stored, so its ID is returned and nothing is
            // added. Picking the same file twice therefore makes no duplicate element.
            foreach (XmlElement el in root.SelectNodes("ImageData"))
            {
                if (hashId == el.GetAttribute("ImageID"))
                {
                    return hashId;
                }
            }
            XmlElement rw = root.AppendChild(CurrentPageElement.OwnerDocument.CreateElement("ImageData")) as XmlElement;
            // Only the exact extension ".jpg" is re-encoded as JPEG. Anything else, including
            // ".png", goes through the PNG branch.
            if (fi.Extension == ".jpg")
            {
                rw.SetAttribute("ImageData", this.ImageToBase64String(im, System.Drawing.Imaging.ImageFormat.Jpeg));
            }
            else
            {
                rw.SetAttribute("ImageData", this.ImageToBase64String(im, System.Drawing.Imaging.ImageFormat.Png));
            }
            rw.SetAttribute("ImageFormat", System.Drawing.Imaging.ImageFormat.Png.ToString());
            // The ID is written last, after the data. It is the value that the page and order
            // block attributes refer to.
            rw.SetAttribute("ImageID", hashId);
            return hashId;
        }
        #endregion

        #region Page
        /// <summary>
        /// The page's colour, shown where it has no background image.
        /// </summary>
        private void PageBkColorBtn_Click(object sender, EventArgs e)
        {
            // Uses the same signed ARGB form as the order block colour, but on the current page
            // only.
            if (CurrentPageElement != null && colorDialog1.ShowDialog() == DialogResult.OK)
            {
                CurrentPageElement.SetAttribute("BackGroundColor", colorDialog1.Color.ToArgb().ToString());
                SaveWebMenu();
            }
        }

        /// <summary>
        /// A right click on the background button takes the page's background image away, as the
        /// clear buttons do for the other views.
        /// </summary>
        private void BackgroundImageBtn_MouseUp(object sender, MouseEventArgs e)
        {
            // The attribute is emptied, not removed. The ImageData element it named stays on the
            // root, where other pages or the order block may still use that ID.
            if (e.Button == MouseButtons.Right && CurrentPageElement != null)
            {
                CurrentPageElement.SetAttribute("BackGroundImageID", "");
                ShowPage();
            }
        }

        private void RotationDegree_ValueChanged(object sender, EventArgs e)
        {
            if (CurrentPageElement == null) { return; }
            // The angle is stored per page as the text of the control's Value.
            CurrentPageElement.SetAttribute("PriceLabelAngle", RotationDegree.Value.ToString());
            SaveWebMenu();
        }

        /// <summary>
        /// ProductDescription_TextChanged has stored the name at every keystroke.
        /// </summary>
        private void ProductDescription_Leave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The ingredients text is stored when the box is left (IngredientsDescription_Leave).
        /// </summary>
        private void IngredientsDescription_TextChanged(object sender, EventArgs e)
        {
        }
        #endregion
    }
}
