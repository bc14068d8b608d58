/*
 * Lets the user edit a web menu's order-block settings and send the shop's details to a remote
 * food server service. UpdateRestaurantServerDetailData collects the shop details and sends them
 * to the service in one call. It reads form fields, the opening-hours attributes kept in
 * CurrentFoodServerData, and the address found by GetCoordinates. The other handlers each write
 * one setting into an XML document, either CurrentWebMenu or the document that owns
 * CurrentPageElement. Image pickers store each picture once as an ImageData element keyed by a
 * checksum ID, and the root attribute for that slot points to it. Most handlers end with ShowPage
 * to redraw and SaveWebMenu to write the changes out.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.Data.SqlClient;
using System.Windows.Forms.Integration;

using System.Xml.Serialization;
using System.Net.Http;
using System.Net.Http.Headers;
using Newtonsoft.Json;
using System.Runtime.Serialization.Json;
using ICSharpCode.SharpZipLib.Zip;
using System.Drawing.Imaging;
using Newtonsoft.Json.Linq;
using FontChooser;
using System.Drawing.Text;
using System.ServiceModel;
namespace MeridianConfigurator
{
    public partial class WebMenuConfigForm : Form
    {

        /// <summary>
        /// Builds one record with the shop's name, address, timing, order limits, opening hours,
        /// range, phone, categories and delivery polygon, then sends it with a single
        /// UpdateFoodServer call. Validation happens on the way: an address that does not resolve
        /// to exactly one match, or a range that does not parse, ends the method before anything is
        /// sent. Any exception, including one from the service call or from DateTime.Parse, is
        /// caught at the end and its message shown to the user.
        /// </summary>
        private void UpdateRestaurantServerDetailData()
        {

            string restaurantName = ShopName.Text;
            byte[] priceListData = Encoding.UTF8.GetBytes(CurrentpriceList.OuterXml);
            byte[] webMenuData = Encoding.UTF8.GetBytes(CurrentWebMenu.OuterXml);
            string RestaurantID = ShopCode.Text;
            // Surrounding spaces are trimmed from the shop code because it is sent as
            // FoodServerUID. An empty or null code is passed on unchanged.
            if (!string.IsNullOrEmpty(RestaurantID))
            {
                RestaurantID = RestaurantID.Trim();

            }
            try
            {
                // The client is built from the named endpoint configuration
                // "CustomBinding_ZoomMarketService" and the address held in ServerURL. The same
                // client instance is used for the UpdateFoodServer call further down.
                ZoomMarketService.ZoomMarketService tm = new ZoomMarketService.ZoomMarketServiceClient("CustomBinding_ZoomMarketService", ServerURL);
                ZoomMarketService.FoodServerData caw = new ZoomMarketService.FoodServerData();
                ZoomMarketService.AddressData addrs = new ZoomMarketService.AddressData();
                List<ZoomMarketService.AddressData> cords;
                // The logo goes through its own transfer before the address and range checks run.
                // Because of that order, it is sent even when the method later stops on "Check
                // Address" or "Check Range".
                if (IntroPicture.Image != null)
                {
                    MemoryStream MS = new MemoryStream();
                    // The picture is re-encoded as PNG into memory whatever format it was loaded
                    // from. The stream is rewound before reading, since after Save its position
                    // sits at the end.
                    IntroPicture.Image.Save(MS, System.Drawing.Imaging.ImageFormat.Png);
                    byte[] imageData = new byte[MS.Length];
                    MS.Position = 0;
                    MS.Read(imageData, 0, imageData.Length);
                    TransferLogoImage(RestaurantID, restaurantName, imageData);
                }
                else
                {
                    caw.LogoImage = null;

                }

                // Exactly one match is needed. A result with zero entries or with several entries
                // is treated as an unusable address, so nothing is sent.
                cords = GetCoordinates(ShopAddress.Text);

                if (cords.Count == 1)
                {

                    caw.Address = cords[0];

                    caw.CompanyName = restaurantName;

                    // A value that fails to parse becomes 0 instead of raising an error. This also
                    // applies to the delivery time and the minimum order price below, so "abc" in
                    // any of those boxes is sent as 0.
                    int changeIn = 0;
                    int.TryParse(ChangeOrderIn.Text, out changeIn);
                    caw.OrderPreparationTimeInMin = changeIn;

                    int literChangeIn = 0;
                    int.TryParse(DeliveryIn.Text, out literChangeIn);
                    caw.OrderDeliveryInMin = literChangeIn;

                    double minOrderprice = 0;
                    double.TryParse(textBox1.Text, out minOrderprice);
                    caw.MinimumOrderPrice = minOrderprice;

                    // Each day has its own block, and all of them follow the same rule. When the
                    // stored "<Day>Open" attribute equals "True", the From/To attributes are
                    // parsed and reduced to hour and minute on the fixed base day new
                    // DateTime(1900, 1, 1). For example, a stored time of 09:30:45 on any date
                    // becomes the base day at 09:30, and the seconds are dropped. A missing or
                    // unparsable time makes DateTime.Parse throw, and the outer catch shows that
                    // error.
                    if (CurrentFoodServerData.DocumentElement.GetAttribute("SunOpen") == bool.TrueString)
                    {
                        caw.SunFrom = DateTime.Parse(CurrentFoodServerData.DocumentElement.GetAttribute("SunFrom"));
                        caw.SunTo = DateTime.Parse(CurrentFoodServerData.DocumentElement.GetAttribute("SunTo"));
                        DateTime fls = new DateTime(1900, 1, 1);
                        fls += TimeSpan.FromHours((double)caw.SunFrom.Hour);
                        fls += TimeSpan.FromMinutes((double)caw.SunFrom.Minute);
                        caw.SunFrom = fls;
                        fls = new DateTime(1900, 1, 1);
                        fls += TimeSpan.FromHours((double)caw.SunTo.Hour);
                        fls += TimeSpan.FromMinutes((double)caw.SunTo.Minute);
                        caw.SunTo = fls;
                    }
                    else
                    {

                        caw.SunFrom = new DateTime(1900, 1, 1);
                        caw.SunTo = new DateTime(1900, 1, 1);
                    }

                    if (CurrentFoodServerData.DocumentElement.GetAttribute("SatOpen") == bool.TrueString)
                    {
                        caw.SatFrom = DateTime.Parse(CurrentFoodServerData.DocumentElement.GetAttribute("SatFrom"));
                        caw.SatTo = DateTime.Parse(CurrentFoodServerData.DocumentElement.GetAttribute("SatTo"));
                        DateTime fls = new DateTime(1900, 1, 1);
                        fls += TimeSpan.FromHours((double)caw.SatFrom.Hour);
                        fls += TimeSpan.FromMinutes((double)caw.SatFrom.Minute);
                        caw.SatFrom = fls;
                        fls = new DateTime(1900, 1, 1);
                        fls += TimeSpan.FromHours((double)caw.SatTo.Hour);
                        fls += TimeSpan.FromMinutes((double)caw.SatTo.Minute);
                        caw.SatTo = fls;
                    }
                    else
                    {

                        caw.SatFrom = new DateTime(1900, 1, 1);
                        caw.SatTo = new DateTime(1900, 1, 1);
                    }

                    if (CurrentFoodServerData.DocumentElement.GetAttribute("MonOpen") == bool.TrueString)
                    {
                        caw.MonFrom = DateTime.Parse(CurrentFoodServerData.DocumentElement.GetAttribute("MonFrom"));
                        caw.MonTo = DateTime.Parse(CurrentFoodServerData.DocumentElement.GetAttribute("MonTo"));
                        DateTime fls = new DateTime(1900, 1, 1);
                        fls += TimeSpan.FromHours((double)caw.MonFrom.Hour);
                        fls += TimeSpan.FromMinutes((double)caw.MonFrom.Minute);
                        caw.MonFrom = fls;
                        fls = new DateTime(1900, 1, 1);
                        fls += TimeSpan.FromHours((double)caw.MonTo.Hour);
                        fls += TimeSpan.FromMinutes((double)caw.MonTo.Minute);
                        caw.MonTo = fls;
                    }
                    else
                    {

                        caw.MonFrom = new DateTime(1900, 1, 1);
                        caw.MonTo = new DateTime(1900, 1, 1);
                    }

                    if (CurrentFoodServerData.DocumentElement.GetAttribute("TueOpen") == bool.TrueString)
                    {
                        caw.TueFrom = DateTime.Parse(CurrentFoodServerData.DocumentElement.GetAttribute("TueFrom"));
                        caw.TueTo = DateTime.Parse(CurrentFoodServerData.DocumentElement.GetAttribute("TueTo"));
                        DateTime fls = new DateTime(1900, 1, 1);
                        fls += TimeSpan.FromHours((double)caw.TueFrom.Hour);
                        fls += TimeSpan.FromMinutes((double)caw.TueFrom.Minute);
                        caw.TueFrom = fls;
                        fls = new DateTime(1900, 1, 1);
                        fls += TimeSpan.FromHours((double)caw.TueTo.Hour);
                        fls += TimeSpan.FromMinutes((double)caw.TueTo.Minute);
                        caw.TueTo = fls;
                    }
                    else
                    {

                        caw.TueFrom = new DateTime(1900, 1, 1);
                        caw.TueTo = new DateTime(1900, 1, 1);
                    }

                    if (CurrentFoodServerData.DocumentElement.GetAttribute("WedOpen") == bool.TrueString)
                    {
                        caw.WedFrom = DateTime.Parse(CurrentFoodServerData.DocumentElement.GetAttribute("WedFrom"));
                        caw.WedTo = DateTime.Parse(CurrentFoodServerData.DocumentElement.GetAttribute("WedTo"));
                        DateTime fls = new DateTime(1900, 1, 1);
                        fls += TimeSpan.FromHours((double)caw.WedFrom.Hour);
                        fls += TimeSpan.FromMinutes((double)caw.WedFrom.Minute);
                        caw.WedFrom = fls;
                        fls = new DateTime(1900, 1, 1);
                        fls += TimeSpan.FromHours((double)caw.WedTo.Hour);
                        fls += TimeSpan.FromMinutes((double)caw.WedTo.Minute);
                        caw.WedTo = fls;
                    }
                    else
                    {

                        caw.WedFrom = new DateTime(1900, 1, 1);
                        caw.WedTo = new DateTime(1900, 1, 1);
                    }

                    if (CurrentFoodServerData.DocumentElement.GetAttribute("ThuOpen") == bool.TrueString)
                    {
                        caw.ThuFrom = DateTime.Parse(CurrentFoodServerData.DocumentElement.GetAttribute("ThuFrom"));
                        caw.ThuTo = DateTime.Parse(CurrentFoodServerData.DocumentElement.GetAttribute("ThuTo"));
                        DateTime fls = new DateTime(1900, 1, 1);
                        fls += TimeSpan.FromHours((double)caw.ThuFrom.Hour);
                        fls += TimeSpan.FromMinutes((double)caw.ThuFrom.Minute);
                        caw.ThuFrom = fls;
                        fls = new DateTime(1900, 1, 1);
                        fls += TimeSpan.FromHours((double)caw.ThuTo.Hour);
                        fls += TimeSpan.FromMinutes((double)caw.ThuTo.Minute);
                        caw.ThuTo = fls;
                    }
                    else
                    {

                        caw.ThuFrom = new DateTime(1900, 1, 1);
                        caw.ThuTo = new DateTime(1900, 1, 1);
                    }

                    if (CurrentFoodServerData.DocumentElement.GetAttribute("FriOpen") == bool.TrueString)
                    {
                        caw.FriFrom = DateTime.Parse(CurrentFoodServerData.DocumentElement.GetAttribute("FriFrom"));
                        caw.FriTo = DateTime.Parse(CurrentFoodServerData.DocumentElement.GetAttribute("FriTo"));
                        DateTime fls = new DateTime(1900, 1, 1);
                        fls += TimeSpan.FromHours((double)caw.FriFrom.Hour);
                        fls += TimeSpan.FromMinutes((double)caw.FriFrom.Minute);
                        caw.FriFrom = fls;
                        fls = new DateTime(1900, 1, 1);
                        fls += TimeSpan.FromHours((double)caw.FriTo.Hour);
                        fls += TimeSpan.FromMinutes((double)caw.FriTo.Minute);
                        caw.FriTo = fls;
                    }
                    else
                    {

                        caw.FriFrom = new DateTime(1900, 1, 1);
                        caw.FriTo = new DateTime(1900, 1, 1);
                    }
                    // The range is the one field that fails hard. Unlike the integer and price
                    // fields, which fall back to 0, an unparsable range stops the method and
                    // nothing is sent to the service.
                    double range = 0;
                    if (!double.TryParse(ShopRange.Text, out range))
                    {
                        MessageBox.Show("Check Range");
                        return;
                    }
                    // The text box is written back with the parsed number in the current culture's
                    // format. For example, "5.50" comes back as "5.5".
                    ShopRange.Text = range.ToString();
                    caw.ServiceDistance = range;
                    caw.MobilePhone = MobilePhone.Text;
                    caw.FoodServerUID = RestaurantID;
                    // Each selected category becomes one Category element under a <main> root. For
                    // example, picking "Pizza" and "Grill" gives
                    // <main><Category>Pizza</Category><Category>Grill</Category></main>. With
                    // nothing selected the value is just <main></main>.
                    XmlDocument olv = new XmlDocument();
                    olv.LoadXml("<main></main>");
                    // Each selected item is cast to string by the foreach. The list must therefore
                    // hold string items.
                    foreach (string sv in ListRestCategories.SelectedItems)
                    {

                        olv.DocumentElement.AppendChild(olv.CreateElement(@"Category")).InnerText = sv;
                    }
                    caw.CategoriesXml = olv.OuterXml;
                    // Only the inner markup of the PolygonPoints child is sent, not the element
                    // itself. When the element is absent, PolygonCoordinates is left at its
                    // default.
                    XmlElement polygonPoints = CurrentFoodServerData.DocumentElement.SelectSingleNode("PolygonPoints") as XmlElement;
                    if (polygonPoints != null)
                    {
                        caw.PolygonCoordinates = polygonPoints.InnerXml;
                    }
                    tm.UpdateFoodServer(caw);

                    // This success message is shown only after UpdateFoodServer returns without
                    // throwing.
                    MessageBox.Show("Επιτυχής αποστολή δεδομένων");
                }
                else
                {
                    MessageBox.Show("Check Address");

                }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }

        }

        /// <summary>
        /// The raw text is stored as typed, with no parsing, into CurrentFoodServerData. The guard
        /// checks CurrentWebMenu, so nothing is stored before a menu has been loaded, such as while
        /// the form is still being filled in.
        /// </summary>
        private void ChangeOrderIn_TextChanged(object sender, EventArgs e)
        {
            if (CurrentWebMenu != null)
            {
                CurrentFoodServerData.DocumentElement.SetAttribute("ChangeOrderIn", ChangeOrderIn.Text);
                SaveWebMenu();
            }
        }

        /// <summary>
        /// Like the preparation-time handler, this stores the raw text unparsed. The numeric
        /// conversion happens only in UpdateRestaurantServerDetailData, which reads the text box
        /// directly.
        /// </summary>
        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            if (CurrentWebMenu != null)
            {
                CurrentFoodServerData.DocumentElement.SetAttribute("MinimumOrderPrice", textBox1.Text);
                SaveWebMenu();
            }
        }

        /// <summary>
        /// Removes the intro picture files that sit beside the loaded menu file, then clears the
        /// on-screen picture. CurrentWebMenu must be loaded, because its BaseURI supplies the path.
        /// </summary>
        private void IntroClear_Click(object sender, EventArgs e)
        {
            // BaseURI is turned into the local path of the menu file. The intro images
            // are expected next to the menu file, with the same name and a .jpg or .png extension.
            System.IO.FileInfo fi = new System.IO.FileInfo(new Uri(CurrentWebMenu.BaseURI).LocalPath);
            // Each delete sits in its own try block so that a failure on the .jpg file does not
            // stop the attempt on the .png file. File.Delete does not throw when the file simply
            // does not exist, and any other error is ignored.
            try
            {
                System.IO.File.Delete(fi.FullName.Replace(fi.Extension, ".jpg"));
            }
            catch (Exception err)
            {

            }


            try
            {
                System.IO.File.Delete(fi.FullName.Replace(fi.Extension, ".png"));
            }
            catch (Exception err)
            {

            }

            // Only the displayed image is cleared here. No menu attribute is changed.
            IntroPicture.Image = null;
        }



        /// <summary>
        /// Lets the user pick an image for the order block background, stores it in the page's XML
        /// document if it is not already there, and points OrderBlockBackGroundImageID at it. The
        /// Plus, Minus, Delete, Exit and Send-order image handlers below follow the same steps and
        /// differ only in the root attribute they set.
        /// </summary>
        private void OrderBlockBkgBtn_Click(object sender, EventArgs e)
        {
            OpenFileDialog openDialog = new OpenFileDialog();
            openDialog.Filter = @"Image (*.jpg)|*.jpg|Image (*.png)|*.png";
            openDialog.ShowDialog();
            // A cancelled dialog leaves FileName empty, so File.Exists is false and only the save
            // at the end runs.
            if (File.Exists(openDialog.FileName))
            {
                System.Drawing.Image i = System.Drawing.Image.FromFile(openDialog.FileName);
                System.IO.FileInfo fi = new System.IO.FileInfo(openDialog.FileName);
                System.IO.FileStream di = fi.OpenRead();
                // The image ID is the Crc32 hash of the file's bytes, encoded in Base64. Picking
                // the same file again, or a byte-identical copy, gives the same ID, and the stored
                // image is then reused instead of being added a second time.
                Crc32 nm = new Crc32();
                di.Position = 0;
                byte[] m = nm.ComputeHash(di);
                string imageID = System.Convert.ToBase64String(m);
                bool found = false;
                // CurrentPageElement must be set here, because it is used without a null check.
                // All ImageData elements sit directly under the root of its owner document and are
                // shared by every image slot.
                foreach (XmlElement o in CurrentPageElement.OwnerDocument.DocumentElement.SelectNodes("ImageData"))
                {
                    if (imageID == o.GetAttribute("ImageID"))
                    {
                        found = true;
                        break;
                    }
                }
                if (!found)
                {
                    XmlElement bakImage = CurrentPageElement.OwnerDocument.DocumentElement.AppendChild(CurrentPageElement.OwnerDocument.CreateElement("ImageData")) as XmlElement;
                    // The extension check is case-sensitive. A file named "photo.JPG" falls to the
                    // last branch and is stored PNG-encoded.
                    if (fi.Extension.ToString() == ".png")
                    {
                        bakImage.SetAttribute("ImageData", ImageToBase64String(i, System.Drawing.Imaging.ImageFormat.Png));
                    }
                    else if (fi.Extension.ToString() == ".jpg")
                    {
                        bakImage.SetAttribute("ImageData", ImageToBase64String(i, System.Drawing.Imaging.ImageFormat.Jpeg));
                    }
                    else
                    {
                        bakImage.SetAttribute("ImageData", ImageToBase64String(i, System.Drawing.Imaging.ImageFormat.Png));
                    }
                    // This attribute is set to the PNG format name in every branch, including the
                    // one that stores JPEG-encoded data.
                    bakImage.SetAttribute("ImageFormat", System.Drawing.Imaging.ImageFormat.Png.ToString());
                    bakImage.SetAttribute("ImageID", imageID);
                }
                // The slot attribute is set whether the image was newly added or already present.
                // Choosing another picture replaces the ID, but the previous ImageData element
                // stays in the document.
                CurrentPageElement.OwnerDocument.DocumentElement.SetAttribute("OrderBlockBackGroundImageID", imageID);
                ShowPage();
            }
            // The save runs even when the dialog was cancelled.
            SaveWebMenu();
        }

        /// <summary>
        /// Stores the chosen stretch mode's text on the page document's root, then redraws and
        /// saves. The handler needs an item to be selected, because SelectedItem is converted with
        /// ToString.
        /// </summary>
        private void OrderBlockStretchMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CurrentPageElement != null)
            {
                CurrentPageElement.OwnerDocument.DocumentElement.SetAttribute("OrderBlockStretchType", OrderBlockStretchMode.SelectedItem.ToString());
                ShowPage();
                SaveWebMenu();
            }
        }

        /// <summary>
        /// Same steps as the order block background handler, but the resulting image ID is stored
        /// in OrderBlockPlusImageID.
        /// </summary>
        private void PlusImageBtn_Click(object sender, EventArgs e)
        {
            OpenFileDialog openDialog = new OpenFileDialog();
            openDialog.Filter = @"Image (*.jpg)|*.jpg|Image (*.png)|*.png";
            openDialog.ShowDialog();
            if (File.Exists(openDialog.FileName))
            {
                System.Drawing.Image i = System.Drawing.Image.FromFile(openDialog.FileName);
                System.IO.FileInfo fi = new System.IO.FileInfo(openDialog.FileName);
                // The hash is taken from the file on disk, not from the decoded image. Two files
                // that show the same picture but differ in bytes therefore get different IDs.
                System.IO.FileStream di = fi.OpenRead();
                Crc32 nm = new Crc32();
                di.Position = 0;
                byte[] m = nm.ComputeHash(di);
                string imageID = System.Convert.ToBase64String(m);
                bool found = false;
                foreach (XmlElement o in CurrentPageElement.OwnerDocument.DocumentElement.SelectNodes("ImageData"))
                {
                    if (imageID == o.GetAttribute("ImageID"))
                    {
                        found = true;
                        break;
                    }
                }
                if (!found)
                {
                    XmlElement bakImage = CurrentPageElement.OwnerDocument.DocumentElement.AppendChild(CurrentPageElement.OwnerDocument.CreateElement("ImageData")) as XmlElement;
                    if (fi.Extension.ToString() == ".png")
                    {
                        bakImage.SetAttribute("ImageData", ImageToBase64String(i, System.Drawing.Imaging.ImageFormat.Png));
                    }
                    else if (fi.Extension.ToString() == ".jpg")
                    {
                        bakImage.SetAttribute("ImageData", ImageToBase64String(i, System.Drawing.Imaging.ImageFormat.Jpeg));
                    }
                    else
                    {
                        bakImage.SetAttribute("ImageData", ImageToBase64String(i, System.Drawing.Imaging.ImageFormat.Png));
                    }
                    bakImage.SetAttribute("ImageFormat", System.Drawing.Imaging.ImageFormat.Png.ToString());
                    bakImage.SetAttribute("ImageID", imageID);
                }
                // The plus image is referenced by ID only. The image data itself lives in the
                // shared ImageData element found or created above.
                CurrentPageElement.OwnerDocument.DocumentElement.SetAttribute("OrderBlockPlusImageID", imageID);
                ShowPage();
            }
            SaveWebMenu();
        }

        /// <summary>
        /// Same steps as the plus image handler, but the resulting image ID is stored in
        /// OrderBlockMinusImageID.
        /// </summary>
        private void MinusImageBtn_Click(object sender, EventArgs e)
        {
            OpenFileDialog openDialog = new OpenFileDialog();
            openDialog.Filter = @"Image (*.jpg)|*.jpg|Image (*.png)|*.png";
            openDialog.ShowDialog();
            if (File.Exists(openDialog.FileName))
            {
                System.Drawing.Image i = System.Drawing.Image.FromFile(openDialog.FileName);
                System.IO.FileInfo fi = new System.IO.FileInfo(openDialog.FileName);
                System.IO.FileStream di = fi.OpenRead();
                Crc32 nm = new Crc32();
                di.Position = 0;
                byte[] m = nm.ComputeHash(di);
                string imageID = System.Convert.ToBase64String(m);
                bool found = false;
                foreach (XmlElement o in CurrentPageElement.OwnerDocument.DocumentElement.SelectNodes("ImageData"))
                {
                    if (imageID == o.GetAttribute("ImageID"))
                    {
                        found = true;
                        break;
                    }
                }
                if (!found)
                {
                    XmlElement bakImage = CurrentPageElement.OwnerDocument.DocumentElement.AppendChild(CurrentPageElement.OwnerDocument.CreateElement("ImageData")) as XmlElement;
                    // As in the other pickers, only a lowercase ".jpg" keeps JPEG encoding. Any
                    // other extension is stored as PNG.
                    if (fi.Extension.ToString() == ".png")
                    {
                        bakImage.SetAttribute("ImageData", ImageToBase64String(i, System.Drawing.Imaging.ImageFormat.Png));
                    }
                    else if (fi.Extension.ToString() == ".jpg")
                    {
                        bakImage.SetAttribute("ImageData", ImageToBase64String(i, System.Drawing.Imaging.ImageFormat.Jpeg));
                    }
                    else
                    {
                        bakImage.SetAttribute("ImageData", ImageToBase64String(i, System.Drawing.Imaging.ImageFormat.Png));
                    }
                    bakImage.SetAttribute("ImageFormat", System.Drawing.Imaging.ImageFormat.Png.ToString());
                    bakImage.SetAttribute("ImageID", imageID);
                }
                // The minus image is referenced by ID only. The image data itself lives in the
                // shared ImageData element found or created above.
                CurrentPageElement.OwnerDocument.DocumentElement.SetAttribute("OrderBlockMinusImageID", imageID);
                ShowPage();
            }
            SaveWebMenu();
        }

        /// <summary>
        /// Picks the image for the delete control of the order block and stores its ID in
        /// OrderBlockDeleteImageID. It follows the same hash, reuse-or-add and save steps as the
        /// other image pickers.
        /// </summary>
        private void DeleteImageBtn_Click(object sender, EventArgs e)
        {
            OpenFileDialog openDialog = new OpenFileDialog();
            openDialog.Filter = @"Image (*.jpg)|*.jpg|Image (*.png)|*.png";
            openDialog.ShowDialog();
            if (File.Exists(openDialog.FileName))
            {
                System.Drawing.Image i = System.Drawing.Image.FromFile(openDialog.FileName);
                System.IO.FileInfo fi = new System.IO.FileInfo(openDialog.FileName);
                System.IO.FileStream di = fi.OpenRead();
                Crc32 nm = new Crc32();
                di.Position = 0;
                byte[] m = nm.ComputeHash(di);
                string imageID = System.Convert.ToBase64String(m);
                bool found = false;
                foreach (XmlElement o in CurrentPageElement.OwnerDocument.DocumentElement.SelectNodes("ImageData"))
                {
                    if (imageID == o.GetAttribute("ImageID"))
                    {
                        found = true;
                        break;
                    }
                }
                if (!found)
                {
                    XmlElement bakImage = CurrentPageElement.OwnerDocument.DocumentElement.AppendChild(CurrentPageElement.OwnerDocument.CreateElement("ImageData")) as XmlElement;
                    if (fi.Extension.ToString() == ".png")
                    {
                        bakImage.SetAttribute("ImageData", ImageToBase64String(i, System.Drawing.Imaging.ImageFormat.Png));
                    }
                    else if (fi.Extension.ToString() == ".jpg")
                    {
                        bakImage.SetAttribute("ImageData", ImageToBase64String(i, System.Drawing.Imaging.ImageFormat.Jpeg));
                    }
                    else
                    {
                        bakImage.SetAttribute("ImageData", ImageToBase64String(i, System.Drawing.Imaging.ImageFormat.Png));
                    }
                    bakImage.SetAttribute("ImageFormat", System.Drawing.Imaging.ImageFormat.Png.ToString());
                    bakImage.SetAttribute("ImageID", imageID);
                }
                // The delete image is referenced by ID only. The image data itself lives in the
                // shared ImageData element found or created above.
                CurrentPageElement.OwnerDocument.DocumentElement.SetAttribute("OrderBlockDeleteImageID", imageID);
                ShowPage();
            }
            SaveWebMenu();
        }

        /// <summary>
        /// Records the stretch mode for the plus image under PlusStretchType on the page document's
        /// root. The display is refreshed before the save.
        /// </summary>
        private void PlusStretchMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CurrentPageElement != null)
            {
                CurrentPageElement.OwnerDocument.DocumentElement.SetAttribute("PlusStretchType", PlusStretchMode.SelectedItem.ToString());
                ShowPage();
                SaveWebMenu();
            }
        }

        /// <summary>
        /// Records the stretch mode for the minus image under MinusStretchType. It works the same
        /// way as the plus image handler.
        /// </summary>
        private void MinusStretchMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CurrentPageElement != null)
            {
                CurrentPageElement.OwnerDocument.DocumentElement.SetAttribute("MinusStretchType", MinusStretchMode.SelectedItem.ToString());
                ShowPage();
                SaveWebMenu();
            }
        }

        /// <summary>
        /// Records the stretch mode for the delete image under DeleteStretchType. It works the same
        /// way as the plus image handler.
        /// </summary>
        private void DeleteStretchMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CurrentPageElement != null)
            {
                CurrentPageElement.OwnerDocument.DocumentElement.SetAttribute("DeleteStretchType", DeleteStretchMode.SelectedItem.ToString());
                ShowPage();
                SaveWebMenu();
            }
        }

        /// <summary>
        /// Margins are written to CurrentWebMenu's root. The stretch modes and image IDs, by
        /// contrast, go to the document that owns CurrentPageElement.
        /// </summary>
        private void OrderBlockLeftMargin_TextChanged(object sender, EventArgs e)
        {
            if (CurrentWebMenu == null)
            {
                return;
            }
            int Val = 0;
            // Text that does not parse as an integer is stored as "0" while the box keeps what was
            // typed. For example, "12px" saves 0, and an empty box also saves 0.
            int.TryParse(OrderBlockLeftMargin.Text, out Val);
            CurrentWebMenu.DocumentElement.SetAttribute("OrderBlockLeftMargin", Val.ToString());
            SaveWebMenu();
        }

        /// <summary>
        /// Same as the left margin handler, but for OrderBlockTopMargin. Each keystroke writes the
        /// value and saves the menu.
        /// </summary>
        private void OrderBlockTopMargin_TextChanged(object sender, EventArgs e)
        {
            if (CurrentWebMenu == null)
            {
                return;
            }
            int Val = 0;
            int.TryParse(OrderBlockTopMargin.Text, out Val);
            CurrentWebMenu.DocumentElement.SetAttribute("OrderBlockTopMargin", Val.ToString());
            SaveWebMenu();
        }

        /// <summary>
        /// Same as the left margin handler, but for OrderBlockRightMargin. Unparsable text is
        /// stored as "0".
        /// </summary>
        private void OrderBlockRightMargin_TextChanged(object sender, EventArgs e)
        {
            if (CurrentWebMenu == null)
            {
                return;
            }
            int Val = 0;
            int.TryParse(OrderBlockRightMargin.Text, out Val);
            CurrentWebMenu.DocumentElement.SetAttribute("OrderBlockRightMargin", Val.ToString());
            SaveWebMenu();
        }

        /// <summary>
        /// Same as the left margin handler, but for OrderBlockBottomMargin. Unparsable text is
        /// stored as "0".
        /// </summary>
        private void OrderBlockBottomMargin_TextChanged(object sender, EventArgs e)
        {
            if (CurrentWebMenu == null)
            {
                return;
            }
            int Val = 0;
            int.TryParse(OrderBlockBottomMargin.Text, out Val);
            CurrentWebMenu.DocumentElement.SetAttribute("OrderBlockBottomMargin", Val.ToString());
            SaveWebMenu();
        }


        private void label59_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Picks the background image for the exit control of the order item view and stores its ID
        /// in ExitOrderItemViewBackGroundImageID. It uses the same shared ImageData store as the
        /// order block images.
        /// </summary>
        private void ExitBackgroundBtn_Click(object sender, EventArgs e)
        {
            OpenFileDialog openDialog = new OpenFileDialog();
            openDialog.Filter = @"Image (*.jpg)|*.jpg|Image (*.png)|*.png";
            openDialog.ShowDialog();
            if (File.Exists(openDialog.FileName))
            {
                System.Drawing.Image i = System.Drawing.Image.FromFile(openDialog.FileName);
                System.IO.FileInfo fi = new System.IO.FileInfo(openDialog.FileName);
                System.IO.FileStream di = fi.OpenRead();
                Crc32 nm = new Crc32();
                di.Position = 0;
                byte[] m = nm.ComputeHash(di);
                string imageID = System.Convert.ToBase64String(m);
                bool found = false;
                foreach (XmlElement o in CurrentPageElement.OwnerDocument.DocumentElement.SelectNodes("ImageData"))
                {
                    if (imageID == o.GetAttribute("ImageID"))
                    {
                        found = true;
                        break;
                    }
                }
                if (!found)
                {
                    XmlElement bakImage = CurrentPageElement.OwnerDocument.DocumentElement.AppendChild(CurrentPageElement.OwnerDocument.CreateElement("ImageData")) as XmlElement;
                    if (fi.Extension.ToString() == ".png")
                    {
                        bakImage.SetAttribute("ImageData", ImageToBase64String(i, System.Drawing.Imaging.ImageFormat.Png));
                    }
                    else if (fi.Extension.ToString() == ".jpg")
                    {
                        bakImage.SetAttribute("ImageData", ImageToBase64String(i, System.Drawing.Imaging.ImageFormat.Jpeg));
                    }
                    else
                    {
                        bakImage.SetAttribute("ImageData", ImageToBase64String(i, System.Drawing.Imaging.ImageFormat.Png));
                    }
                    bakImage.SetAttribute("ImageFormat", System.Drawing.Imaging.ImageFormat.Png.ToString());
                    bakImage.SetAttribute("ImageID", imageID);
                }
                // The attribute name differs from the OrderBlock* names, but the value is still an
                // ID into the same ImageData elements.
                CurrentPageElement.OwnerDocument.DocumentElement.SetAttribute("ExitOrderItemViewBackGroundImageID", imageID);
                ShowPage();
            }
            SaveWebMenu();
        }

        private void label55_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Picks the background image for the send-order control and stores its ID in
        /// OrderTheItemBackGroundImageID. It follows the same hash, reuse-or-add, redraw and save
        /// steps as the other image pickers.
        /// </summary>
        private void SendOrderBackgroundBtn_Click(object sender, EventArgs e)
        {
            OpenFileDialog openDialog = new OpenFileDialog();
            openDialog.Filter = @"Image (*.jpg)|*.jpg|Image (*.png)|*.png";
            openDialog.ShowDialog();
            if (File.Exists(openDialog.FileName))
            {
                System.Drawing.Image i = System.Drawing.Image.FromFile(openDialog.FileName);
                System.IO.FileInfo fi = new System.IO.FileInfo(openDialog.FileName);
                System.IO.FileStream di = fi.OpenRead();
                Crc32 nm = new Crc32();
                di.Position = 0;
                byte[] m = nm.ComputeHash(di);
                string imageID = System.Convert.ToBase64String(m);
                bool found = false;
                foreach (XmlElement o in CurrentPageElement.OwnerDocument.DocumentElement.SelectNodes("ImageData"))
                {
                    if (imageID == o.GetAttribute("ImageID"))
                    {
                        found = true;
                        break;
                    }
                }
                if (!found)
                {
                    XmlElement bakImage = CurrentPageElement.OwnerDocument.DocumentElement.AppendChild(CurrentPageElement.OwnerDocument.CreateElement("ImageData")) as XmlElement;
                    if (fi.Extension.ToString() == ".png")
                    {
                        bakImage.SetAttribute("ImageData", ImageToBase64String(i, System.Drawing.Imaging.ImageFormat.Png));
                    }
                    else if (fi.Extension.ToString() == ".jpg")
                    {
                        bakImage.SetAttribute("ImageData", ImageToBase64String(i, System.Drawing.Imaging.ImageFormat.Jpeg));
                    }
                    else
                    {
                        bakImage.SetAttribute("ImageData", ImageToBase64String(i, System.Drawing.Imaging.ImageFormat.Png));
                    }
                    bakImage.SetAttribute("ImageFormat", System.Drawing.Imaging.ImageFormat.Png.ToString());
                    bakImage.SetAttribute("ImageID", imageID);
                }
                // The ID is written even when an identical image was already stored. In that case
                // several slots can point to the same ImageData element.
                CurrentPageElement.OwnerDocument.DocumentElement.SetAttribute("OrderTheItemBackGroundImageID", imageID);
                ShowPage();
            }
            SaveWebMenu();
        }
    }

}
