/*
 * Edits and publishes a restaurant web menu held as XML. The font buttons let the user pick price
 * and comment fonts through a WPF font dialog, then store the choice, a scaled size, the font file
 * and a measured text height as attributes on the web menu root. The page list and the background
 * image button change the page shown and the images embedded in that same document. The upload
 * button geocodes the shop address, zips the price list and web menu XML, and sends them and the
 * logo to the configured market service in chunks, using a Start, Update, End call sequence.
 * ClearImages deletes ImageData elements that no page or root attribute refers to, and saved edits
 * go through SaveWebMenu.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
 using System.Windows.Media;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.ServiceModel;
using System.Net;
using System.Globalization;
using ICSharpCode.SharpZipLib.Zip;
using CommerceSuite;
using System.Net.Http;
using MeridianConfigurator.ZoomMarketService;
namespace MeridianConfigurator
{
    public partial class WebMenuConfigForm : Form
    {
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
        /// Shows the font dialog seeded from the PriceFont label. On OK it copies the choice back
        /// to the label and to Price* attributes on the web menu root, then saves. The cursor reset
        /// and ShowPage run after the dialog whether the user confirms or cancels. An exception
        /// thrown before the inner try leaves this method early and is dropped by
        /// PriceFontBtn_Click.
        /// </summary>
        private void ChoosePriceFont(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            Label PriceFontLabel = (Label)PriceFont;
            FontChooser.FontChooser fontChooser = new FontChooser.FontChooser();
            fontChooser.FontColor = System.Windows.Media.Color.FromArgb(PriceFontLabel.ForeColor.A, PriceFontLabel.ForeColor.R, PriceFontLabel.ForeColor.G, PriceFontLabel.ForeColor.B);
            fontChooser.SelectedFontFamily = new System.Windows.Media.FontFamily(PriceFontLabel.Font.FontFamily.Name);
            fontChooser.SelectedFontSize = PriceFontLabel.Font.Size;
            fontChooser.FontColor = System.Windows.Media.Color.FromArgb(PriceFontLabel.ForeColor.A, PriceFontLabel.ForeColor.R, PriceFontLabel.ForeColor.G, PriceFontLabel.ForeColor.B);
            // The saved weight and style are read only when a page is current, and they come from
            // the root element, not the page. A missing or non-numeric PriceFontWeight leaves the
            // dialog's default weight.
            if (CurrentPageElement != null)
            {
                int fontWeightOpenType = 0;
                if (int.TryParse(CurrentWebMenu.DocumentElement.GetAttribute("PriceFontWeight"), out fontWeightOpenType))
                {
                    fontChooser.SelectedFontWeight = System.Windows.FontWeight.FromOpenTypeWeight(fontWeightOpenType);
                }

                // The style is matched against the exact names WPF's FontStyles produce (Italic,
                // Normal, Oblique), which are the same strings written back below. Any other
                // stored value leaves the dialog's style as it was.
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
            // ShowDialog returns a nullable bool, and Value is true only when the user confirmed.
            if (fontChooser.ShowDialog().Value)
            {
                try
                {
                    // The label shows the full chosen size, while the size stored below is this
                    // size divided by 1.7.
                    PriceFontLabel.Font = new Font(new System.Drawing.FontFamily(fontChooser.SelectedFontFamily.Source), (float)fontChooser.SelectedFontSize);
                    PriceFontLabel.Text = PriceFontLabel.Font.FontFamily.Name;
                    // Scaling the dialog's own size means the saved PriceFontSize and the measured
                    // height both use the reduced value. A choice of 17 is stored as 10, and 12 as
                    // about 7.06.
                    fontChooser.SelectedFontSize = (double)fontChooser.SelectedFontSize / 1.7;
                    PriceFontLabel.ForeColor = System.Drawing.Color.FromArgb(fontChooser.FontColor.A, fontChooser.FontColor.R, fontChooser.FontColor.G, fontChooser.FontColor.B);

                    CurrentWebMenu.DocumentElement.SetAttribute("PriceFontFamilyName", fontChooser.SelectedFontFamily.Source);
                    // Culture 1033 (en-US) keeps the decimal separator a dot whatever the user's
                    // locale, so the stored size parses the same way everywhere.
                    CurrentWebMenu.DocumentElement.SetAttribute("PriceFontSize", fontChooser.SelectedFontSize.ToString(CultureInfo.GetCultureInfo(1033).NumberFormat));
                    // The color is stored as the signed 32-bit ARGB integer, so opaque white
                    // becomes -1.
                    CurrentWebMenu.DocumentElement.SetAttribute("PriceFontColor", PriceFontLabel.ForeColor.ToArgb().ToString());
                    CurrentWebMenu.DocumentElement.SetAttribute("PriceFontWeight", fontChooser.SelectedFontWeight.ToOpenTypeWeight().ToString(CultureInfo.GetCultureInfo(1033).NumberFormat));
                    CurrentWebMenu.DocumentElement.SetAttribute("PriceFontWeightName", fontChooser.SelectedFontWeight.ToString());
                    CurrentWebMenu.DocumentElement.SetAttribute("PriceFontStyle", fontChooser.SelectedFontStyle.ToString());

                    // TryGetValue sets the path to null when the family is not in the map, and
                    // File.Exists(null) is false. An unknown family therefore skips the file step
                    // and keeps any earlier PriceFontFileName.
                    string fontFileName = "";
                    WidowsFonts.FontFamilyFiles.TryGetValue(PriceFontLabel.Font.FontFamily.Name, out fontFileName);
                    if (File.Exists(fontFileName))
                    {
                        FileInfo fileInfo = new FileInfo(fontFileName);
                        Stream stream = File.OpenRead(fontFileName);
                        byte[] logoImageBytes = new byte[stream.Length];
                        // Reads the whole font file into memory. The byte buffer is handed to
                        // SaveFont together with the file's bare name.
                        stream.Read(logoImageBytes, 0, logoImageBytes.Length);
                        stream.Close();

                        CurrentWebMenu.DocumentElement.SetAttribute("PriceFontFile", "");
                        SaveFont(CurrentWebMenu.DocumentElement, fileInfo.Name, logoImageBytes);
                        CurrentWebMenu.DocumentElement.SetAttribute("PriceFontFileName", fileInfo.Name);
                    }

                    // Measures the sample text at the scaled size with the chosen typeface. Only
                    // its Height is kept, stored as PriceFontHeigh in en-US number format.
                    FormattedText formattedText3VAT = new FormattedText("ABC", CultureInfo.CurrentCulture, System.Windows.FlowDirection.LeftToRight,
                                              new System.Windows.Media.Typeface(fontChooser.SelectedFontFamily, fontChooser.SelectedFontStyle, fontChooser.SelectedFontWeight, fontChooser.SelectedFontStretch),
                                              fontChooser.SelectedFontSize,
                                              new SolidColorBrush(System.Windows.Media.Color.FromArgb(PriceFontLabel.ForeColor.A, PriceFontLabel.ForeColor.R, PriceFontLabel.ForeColor.G, PriceFontLabel.ForeColor.B)));
                    CurrentWebMenu.DocumentElement.SetAttribute("PriceFontHeigh", formattedText3VAT.Height.ToString(CultureInfo.GetCultureInfo(1033).NumberFormat));

                    // The document is saved only after every attribute is set. An exception in
                    // this block shows its message and skips the save, but attributes already set
                    // remain in the in-memory document.
                    SaveWebMenu();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            this.Cursor = Cursors.Default;
            ShowPage();
        }
        private void CommentsFontBtn_Click(object sender, EventArgs e)
        {
            // The font dialog needs WPF; where it is missing the click changes nothing.
            try
            {
                ChooseCommentsFont(sender, e);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Follows the same flow as ChooseCommentsFont's price counterpart, driving the
        /// CommentsFont label and the Comments* attributes of the web menu root.
        /// </summary>
        private void ChooseCommentsFont(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            Label CommentsFontLabel = (Label)CommentsFont;
            FontChooser.FontChooser fontChooser = new FontChooser.FontChooser();
            fontChooser.FontColor = System.Windows.Media.Color.FromArgb(CommentsFontLabel.ForeColor.A, CommentsFontLabel.ForeColor.R, CommentsFontLabel.ForeColor.G, CommentsFontLabel.ForeColor.B);
            fontChooser.SelectedFontFamily = new System.Windows.Media.FontFamily(CommentsFontLabel.Font.FontFamily.Name);
            fontChooser.SelectedFontSize = CommentsFontLabel.Font.Size;
            fontChooser.FontColor = System.Windows.Media.Color.FromArgb(CommentsFontLabel.ForeColor.A, CommentsFontLabel.ForeColor.R, CommentsFontLabel.ForeColor.G, CommentsFontLabel.ForeColor.B);

            // As for prices, the stored weight and style are read from the root only while a page
            // is current.
            if (CurrentPageElement != null)
            {
                int fontWeightOpenType = 0;
                if (int.TryParse(CurrentWebMenu.DocumentElement.GetAttribute("CommentsFontWeight"), out fontWeightOpenType))
                {
                    fontChooser.SelectedFontWeight = System.Windows.FontWeight.FromOpenTypeWeight(fontWeightOpenType);
                }

                if (System.Windows.FontStyles.Italic.ToString() == CurrentWebMenu.DocumentElement.GetAttribute("CommentsFontStyle"))
                {
                    fontChooser.SelectedFontStyle = System.Windows.FontStyles.Italic;
                }
                if (System.Windows.FontStyles.Normal.ToString() == CurrentWebMenu.DocumentElement.GetAttribute("CommentsFontStyle"))
                {
                    fontChooser.SelectedFontStyle = System.Windows.FontStyles.Normal;
                }
                if (System.Windows.FontStyles.Oblique.ToString() == CurrentWebMenu.DocumentElement.GetAttribute("CommentsFontStyle"))
                {
                    fontChooser.SelectedFontStyle = System.Windows.FontStyles.Oblique;
                }
            }
            if (fontChooser.ShowDialog().Value)
            {
                try
                {
                    CommentsFontLabel.Font = new Font(new System.Drawing.FontFamily(fontChooser.SelectedFontFamily.Source), (float)fontChooser.SelectedFontSize);
                    CommentsFontLabel.Text = CommentsFontLabel.Font.FontFamily.Name;
                    // The stored size and the measured height use the chosen size divided by 1.7,
                    // while the label keeps the full size.
                    fontChooser.SelectedFontSize = (double)fontChooser.SelectedFontSize / 1.7;
                    CommentsFontLabel.ForeColor = System.Drawing.Color.FromArgb(fontChooser.FontColor.A, fontChooser.FontColor.R, fontChooser.FontColor.G, fontChooser.FontColor.B);

                    CurrentWebMenu.DocumentElement.SetAttribute("CommentsFontFamilyName", fontChooser.SelectedFontFamily.Source);
                    CurrentWebMenu.DocumentElement.SetAttribute("CommentsFontSize", fontChooser.SelectedFontSize.ToString(CultureInfo.GetCultureInfo(1033).NumberFormat));
                    CurrentWebMenu.DocumentElement.SetAttribute("CommentsFontColor", CommentsFontLabel.ForeColor.ToArgb().ToString());
                    CurrentWebMenu.DocumentElement.SetAttribute("CommentsFontWeight", fontChooser.SelectedFontWeight.ToOpenTypeWeight().ToString(CultureInfo.GetCultureInfo(1033).NumberFormat));
                    CurrentWebMenu.DocumentElement.SetAttribute("CommentsFontWeightName", fontChooser.SelectedFontWeight.ToString());
                    CurrentWebMenu.DocumentElement.SetAttribute("CommentsFontStyle", fontChooser.SelectedFontStyle.ToString());

                    // An unknown family yields a null path that File.Exists rejects, so any
                    // previous CommentsFontFileName stays in place.
                    string fontFileName = "";
                    WidowsFonts.FontFamilyFiles.TryGetValue(CommentsFontLabel.Font.FontFamily.Name, out fontFileName);
                    if (File.Exists(fontFileName))
                    {
                        FileInfo fileInfo = new FileInfo(fontFileName);
                        Stream stream = File.OpenRead(fontFileName);
                        byte[] logoImageBytes = new byte[stream.Length];
                        stream.Read(logoImageBytes, 0, logoImageBytes.Length);
                        stream.Close();

                        CurrentWebMenu.DocumentElement.SetAttribute("CommentsFontFile", "");
                        SaveFont(CurrentWebMenu.DocumentElement, fileInfo.Name, logoImageBytes);
                        CurrentWebMenu.DocumentElement.SetAttribute("CommentsFontFileName", fileInfo.Name);
                    }

                    // Measures the height of the sample text at the scaled size and stores it as
                    // CommentsFontHeigh with a dot decimal separator.
                    FormattedText formattedText3VAT = new FormattedText("ABC", CultureInfo.CurrentCulture, System.Windows.FlowDirection.LeftToRight,
                                              new System.Windows.Media.Typeface(fontChooser.SelectedFontFamily, fontChooser.SelectedFontStyle, fontChooser.SelectedFontWeight, fontChooser.SelectedFontStretch),
                                              fontChooser.SelectedFontSize,
                                              new SolidColorBrush(System.Windows.Media.Color.FromArgb(CommentsFontLabel.ForeColor.A, CommentsFontLabel.ForeColor.R, CommentsFontLabel.ForeColor.G, CommentsFontLabel.ForeColor.B)));
                    CurrentWebMenu.DocumentElement.SetAttribute("CommentsFontHeigh", formattedText3VAT.Height.ToString(CultureInfo.GetCultureInfo(1033).NumberFormat));

                    SaveWebMenu();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            // Runs after both confirm and cancel, restoring the cursor and redrawing the page.
            this.Cursor = Cursors.Default;
            ShowPage();
        }

        /// <summary>
        /// Geocodes a free-text address into zero or more AddressData entries by calling the URL in
        /// the GeocoderURL app setting and parsing its XML reply. Spaces become commas, and the
        /// query adds ",+GR", sensor=false and language=el, so "Main St 5" is sent as
        /// "Main,St,5,+GR". The list stays empty unless the reply's first child reads OK.
        /// </summary>
        public List<AddressData> GetCoordinates(string address)
        {
            string requestUri = string.Format(System.Configuration.ConfigurationManager.AppSettings["GeocoderURL"] + "?address={0},+GR&sensor=false&language=el", address.Replace(" ", ","));
            string strReply = GetResponseToHttpRequest(requestUri);
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.LoadXml(strReply);
            List<AddressData> ads = new List<AddressData>();
            // The status comes from the first child of the reply's root. Any text other than OK
            // returns the empty list without reading any results.
            if (xmlDoc.DocumentElement.FirstChild.InnerText == "OK")
            {
                foreach (XmlElement elm in xmlDoc.DocumentElement.SelectNodes("result"))
                {
                    double Longitude = 0;
                    double Latitude = 0;
                    XmlElement locationElm = elm.SelectSingleNode("geometry").SelectSingleNode("location") as XmlElement;
                    // Coordinates are parsed with en-US rules, so "37.98" reads with a dot
                    // decimal. A value that fails to parse stays 0.
                    double.TryParse(locationElm.SelectSingleNode("lat").InnerText, NumberStyles.Number, CultureInfo.GetCultureInfo(1033).NumberFormat, out Latitude);
                    double.TryParse(locationElm.SelectSingleNode("lng").InnerText, NumberStyles.Number, CultureInfo.GetCultureInfo(1033).NumberFormat, out Longitude);
                    // The parameter is reused to hold each result's formatted address, so after
                    // the loop it holds the last one.
                    address = elm.SelectSingleNode("formatted_address").InnerText;

                    AddressData ad = new AddressData();
                    ad.Latitude = Latitude;
                    ad.Longitude = Longitude;
                    ad.Address = address;
                    ads.Add(ad);

                    // Each address_component/type node is checked against five type names, and its
                    // sibling long_name is copied to the matching field. A component listing
                    // several types can fill several fields, and a later component of the same
                    // type overwrites an earlier one.
                    foreach (XmlNode cnd in elm.SelectNodes("address_component/type"))
                    {
                        if (cnd.InnerText == "street_number")
                        {
                            ad.StreetNumber = cnd.ParentNode.SelectSingleNode("long_name").InnerText;
                        }
                        if (cnd.InnerText == "route")
                        {
                            ad.Street = cnd.ParentNode.SelectSingleNode("long_name").InnerText;
                        }
                        if (cnd.InnerText == "administrative_area_level_2")
                        {
                            ad.Area = cnd.ParentNode.SelectSingleNode("long_name").InnerText;
                        }
                        if (cnd.InnerText == "administrative_area_level_1")
                        {
                            ad.Region = cnd.ParentNode.SelectSingleNode("long_name").InnerText;
                        }
                        if (cnd.InnerText == "postal_code")
                        {
                            ad.PostalCode = cnd.ParentNode.SelectSingleNode("long_name").InnerText;
                        }
                    }
                }
            }
            return ads;
        }

        /// <summary>
        /// Performs a blocking GET and returns the whole response body decoded as UTF-8. Network
        /// and HTTP status errors reach the caller as exceptions from GetResponse.
        /// </summary>
        private static string GetResponseToHttpRequest(string requestUrl)
        {
            HttpWebRequest request = WebRequest.Create(requestUrl) as HttpWebRequest;
            HttpWebResponse response = request.GetResponse() as HttpWebResponse;
            Stream resStream = response.GetResponseStream();
            StreamReader reader = new StreamReader(resStream, Encoding.UTF8);
            string strReply = reader.ReadToEnd();
            response.Close();
            resStream.Close();
            reader.Close();
            return strReply;
        }
        /// <summary>
        /// Publishes the shop in this order: uploads the logo if one is set, geocodes the address,
        /// checks the range, builds the server data and categories XML, then sends the zipped price
        /// list and web menu. Any exception from these steps is caught and its message shown.
        /// </summary>
        private void UpdateServersBtn_Click(object sender, EventArgs e)
        {
            string companyName = ShopName.Text;
            // Both documents are serialized to UTF-8 bytes up front, before any check, from their
            // current in-memory state.
            byte[] priceListBytes = Encoding.UTF8.GetBytes(CurrentpriceList.OuterXml);
            byte[] webMenuBytes = Encoding.UTF8.GetBytes(CurrentWebMenu.OuterXml);

            string foodServerUID = ShopCode.Text;
            if (!string.IsNullOrEmpty(foodServerUID))
            {
                foodServerUID = foodServerUID.Trim();
            }
            try
            {
                ZoomMarketService.ZoomMarketService ZoomService = new ZoomMarketServiceClient("CustomBinding_ZoomMarketService", ServerURL);
                FoodServerData FoodServerData = new FoodServerData();
                AddressData addressDataget = new AddressData();

                // The logo is re-encoded as PNG and sent before the address is checked. It
                // therefore reaches the server even when the address or range check below stops
                // the upload.
                if (IntroPicture.Image != null)
                {
                    MemoryStream ms = new MemoryStream();
                    IntroPicture.Image.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                    // The position is reset to 0 because Save leaves the stream at its end. The
                    // buffer is sized from the full stream length.
                    byte[] logoImageBytes = new byte[(int)(ms.Length)];
                    ms.Position = 0; ms.Read(logoImageBytes, 0, logoImageBytes.Length);
                    TransferLogoImage(foodServerUID, companyName, logoImageBytes);
                }
                else
                {
                    FoodServerData.LogoImage = null;
                }

                var addressData = GetCoordinates(ShopAddress.Text);
                // Exactly one geocoding match is required. Both zero matches and an ambiguous
                // address with several matches end in the Check Address message.
                if (addressData.Count == 1)
                {
                    FoodServerData.Address = addressData[0];
                    FoodServerData.CompanyName = companyName;
                    double range = 0;
                    // The range is parsed with the current culture and written back in normalized
                    // form, so "2.50" becomes "2.5" under a dot-decimal culture. A non-number
                    // stops the upload after the logo has already been sent.
                    if (!double.TryParse(ShopRange.Text, out range))
                    {
                        MessageBox.Show("Check Range");
                        return;
                    }
                    ShopRange.Text = range.ToString();
                    FoodServerData.ServiceDistance = range;
                    FoodServerData.FoodServerUID = foodServerUID;
                    FoodServerData.MobilePhone = MobilePhone.Text;

                    XmlDocument categoriesDoc = new XmlDocument();
                    categoriesDoc.LoadXml("<main></main>");
                    // Selected categories become <main><Category>name</Category>...</main>. With
                    // none selected, the XML is just <main></main>.
                    foreach (string restCatg in this.ListRestCategories.SelectedItems)
                    {
                        categoriesDoc.DocumentElement.AppendChild(categoriesDoc.CreateElement("Category")).InnerText = restCatg;
                    }

                    FoodServerData.CategoriesXml = categoriesDoc.OuterXml;
                    UpdateRestaurantServerDetailData();

                    // Each payload is zipped before its chunked transfer. The price list goes
                    // first, then the web menu.
                    priceListBytes = Compress(priceListBytes);
                    TransferPriceList(foodServerUID, companyName, priceListBytes);

                    webMenuBytes = Compress(webMenuBytes);
                    TransferWebMenu(foodServerUID, companyName, webMenuBytes);
                }
                else
                {
                    MessageBox.Show("Check Address");
                    return;
                }
                // Reached whenever no exception escapes, including when a transfer method stopped
                // early after showing a server error.
                MessageBox.Show("Επιτυχής αποστολή δεδομένων");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Unzips a buffer and returns the contents of all its entries joined in archive order.
        /// Each entry is copied in reads of up to 2048 bytes until Read returns 0, so a 5000-byte
        /// entry is read as 2048, 2048 and 904 bytes. An archive with no entries gives an empty
        /// array.
        /// </summary>
        internal static byte[] DeCompress(byte[] buffer)
        {
            MemoryStream streamIn = new MemoryStream(buffer);
            MemoryStream streamOut = new MemoryStream();

            using (ZipInputStream zipStream = new ZipInputStream(streamIn))
            {
                ZipEntry entry;
                while ((entry = zipStream.GetNextEntry()) != null)
                {
                    int size = 2048;
                    byte[] data = new byte[2048];
                    while (true)
                    {
                        size = zipStream.Read(data, 0, data.Length);
                        if (size > 0)
                        {
                            streamOut.Write(data, 0, size);
                        }
                        else
                        {
                            break;
                        }
                    }
                }
            }

            // Copies the collected output into an array of exact length. Position must be rewound
            // first because writing left it at the end.
            buffer = new byte[streamOut.Length];
            streamOut.Position = 0;
            streamOut.Read(buffer, 0, buffer.Length);
            streamOut.Close();
            return buffer;
        }
        /// <summary>
        /// Zips the buffer as a single entry named data at compression level 2, using the file
        /// named data in AppConfigFolder as scratch space. The archive is written there, closed,
        /// then read back whole. The file is recreated on each call and is left on disk afterwards.
        /// </summary>
        private static byte[] Compress(byte[] buffer)
        {
            FileStream strm = System.IO.File.Open(AppRegistry.AppConfigFolder + "\\data", FileMode.Create, FileAccess.Write, FileShare.Write);
            ZipOutputStream zipstrm = new ZipOutputStream(strm);
            zipstrm.SetLevel(2);
            ZipEntry xmlentry = new ZipEntry("data");
            zipstrm.PutNextEntry(xmlentry);
            zipstrm.Write(buffer, 0, buffer.Length);
            // Finish writes the zip central directory. The file must be complete and closed before
            // it is reopened for reading.
            zipstrm.Finish();
            zipstrm.Close();
            strm.Close();

            strm = System.IO.File.Open(AppRegistry.AppConfigFolder + "\\data", FileMode.Open, FileAccess.Read);
            buffer = new byte[strm.Length];
            strm.Read(buffer, 0, buffer.Length);
            strm.Close();
            return buffer;
        }
        /// <summary>
        /// Sends the price list in chunks of bufferLength bytes: the first chunk through
        /// StartUpdatePriceList, middle chunks through UpdatePriceList and the last through
        /// EndUpdatePriceList. With bufferLength 1000, a 2500-byte list goes as Start 1000, Update
        /// 1000, End 500. A 2000-byte list goes as Start 1000, End 1000, and an empty list makes no
        /// call at all.
        /// </summary>
        private static void TransferPriceList(string foodServerUID, string companyName, byte[] priceList)
        {
            ZoomMarketService.ZoomMarketService ZoomService = new ZoomMarketServiceClient("CustomBinding_ZoomMarketService", ServerURL);
            bool isFirst = true;
            int i = 0;
            while (i < priceList.Length)
            {
                // The test is strictly greater, so a remainder equal to bufferLength is treated as
                // the last chunk.
                if ((priceList.Length - i) > bufferLength)
                {
                    byte[] block = new byte[bufferLength];
                    for (int k = 0; k < block.Length; k++)
                    {
                        block[k] = priceList[i++];
                    }
                    if (isFirst)
                    {
                        // A non-empty string from Start is a server error. It is shown, and the
                        // transfer stops with nothing further sent.
                        string error = ZoomService.StartUpdatePriceList(foodServerUID, companyName, block);
                        if (!string.IsNullOrEmpty(error))
                        {
                            MessageBox.Show(error);
                            return;
                        }

                        isFirst = false;
                    }
                    else
                    {
                        ZoomService.UpdatePriceList(foodServerUID, block);
                    }
                }
                else
                {
                    // Here the whole payload fits in one chunk and nothing has been sent yet.
                    // Start carries all of it, and End follows with an empty block to close the
                    // sequence, as for a 600-byte list with bufferLength 1000.
                    if (isFirst)
                    {
                        byte[] block = new byte[priceList.Length - i];
                        for (int k = 0; k < block.Length; k++)
                        {
                            block[k] = priceList[i++];
                        }

                        string error = ZoomService.StartUpdatePriceList(foodServerUID, companyName, block);
                        if (!string.IsNullOrEmpty(error))
                        {
                            MessageBox.Show(error);
                            return;
                        }
                        block = new byte[0];
                        ZoomService.EndUpdatePriceList(foodServerUID, companyName, block);
                    }
                    else
                    {
                        // This is the final chunk after earlier ones. The copy advances i to the
                        // array length, which ends the loop.
                        byte[] block = new byte[priceList.Length - i];
                        for (int k = 0; k < block.Length; k++)
                        {
                            block[k] = priceList[i++];
                        }

                        string error = ZoomService.EndUpdatePriceList(foodServerUID, companyName, block);
                    }
                }
            }
        }

        /// <summary>
        /// Uses the same chunked Start, Update, End protocol as TransferPriceList, but with the
        /// logo image operations. A logo of exactly bufferLength bytes goes as Start with every
        /// byte, followed by End with an empty block.
        /// </summary>
        private static void TransferLogoImage(string foodServerUID, string companyName, byte[] logImage)
        {
            ZoomMarketService.ZoomMarketService ZoomService = new ZoomMarketServiceClient("CustomBinding_ZoomMarketService", ServerURL);
            bool isFirst = true;
            int i = 0;
            while (i < logImage.Length)
            {
                if ((logImage.Length - i) > bufferLength)
                {
                    byte[] block = new byte[bufferLength];
                    for (int k = 0; k < block.Length; k++)
                    {
                        block[k] = logImage[i++];
                    }
                    if (isFirst)
                    {
                        // An error from the first chunk is shown and aborts the transfer, leaving
                        // the rest of the image unsent.
                        string error = ZoomService.StartUpdateLogoImage(foodServerUID, companyName, block);
                        if (!string.IsNullOrEmpty(error))
                        {
                            MessageBox.Show(error);
                            return;
                        }

                        isFirst = false;
                    }
                    else
                    {
                        ZoomService.UpdateLogoImage(foodServerUID, block);
                    }
                }
                else
                {
                    if (isFirst)
                    {
                        byte[] block = new byte[logImage.Length - i];
                        for (int k = 0; k < block.Length; k++)
                        {
                            block[k] = logImage[i++];
                        }

                        string error = ZoomService.StartUpdateLogoImage(foodServerUID, companyName, block);
                        if (!string.IsNullOrEmpty(error))
                        {
                            MessageBox.Show(error);
                            return;
                        }
                        // Sends the empty closing block for a logo that fit entirely in the first
                        // chunk.
                        block = new byte[0];
                        ZoomService.EndUpdateLogoImage(foodServerUID, companyName, block);
                    }
                    else
                    {
                        byte[] block = new byte[logImage.Length - i];
                        for (int k = 0; k < block.Length; k++)
                        {
                            block[k] = logImage[i++];
                        }

                        string error = ZoomService.EndUpdateLogoImage(foodServerUID, companyName, block);
                    }
                }
            }
        }
        /// <summary>
        /// Uploads the zipped web menu in chunks with the same Start, Update, End sequence as the
        /// other transfers.
        /// </summary>
        private static void TransferWebMenu(string foodServerUID, string companyName, byte[] webMenu)
        {
            ZoomMarketService.ZoomMarketService ZoomService = new ZoomMarketServiceClient("CustomBinding_ZoomMarketService", ServerURL);
            bool isFirst = true;
            int i = 0;
            while (i < webMenu.Length)
            {
                if ((webMenu.Length - i) > bufferLength)
                {
                    byte[] block = new byte[bufferLength];
                    for (int k = 0; k < block.Length; k++)
                    {
                        block[k] = webMenu[i++];
                    }
                    if (isFirst)
                    {
                        string error = ZoomService.StartUpdateWebMenu(foodServerUID, companyName, block);
                        if (!string.IsNullOrEmpty(error))
                        {
                            MessageBox.Show(error);
                            return;
                        }

                        isFirst = false;
                    }
                    else
                    {
                        ZoomService.UpdateWebMenu(foodServerUID, block);
                    }
                }
                else
                {
                    if (isFirst)
                    {
                        byte[] block = new byte[webMenu.Length - i];
                        for (int k = 0; k < block.Length; k++)
                        {
                            block[k] = webMenu[i++];
                        }

                        // Start's error string decides whether the upload continues. The
                        // single-chunk case then closes with an empty End block.
                        string error = ZoomService.StartUpdateWebMenu(foodServerUID, companyName, block);
                        if (!string.IsNullOrEmpty(error))
                        {
                            MessageBox.Show(error);
                            return;
                        }
                        block = new byte[0];
                        error = ZoomService.EndUpdateWebMenu(foodServerUID, companyName, block);
                    }
                    else
                    {
                        byte[] block = new byte[webMenu.Length - i];
                        for (int k = 0; k < block.Length; k++)
                        {
                            block[k] = webMenu[i++];
                        }

                        string error = ZoomService.EndUpdateWebMenu(foodServerUID, companyName, block);
                    }
                }
            }
        }

        /// <summary>
        /// Before showing the selected page, sets LastCategoryName. It is empty for even positions;
        /// for odd positions it is the CategoryName of the last Product on the preceding list item,
        /// so selecting item 3 inspects item 2's element.
        /// </summary>
        private void Pages_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Pages.SelectedItem != null)
            {

                if (Pages.SelectedIndex % 2 == 0)
                {
                    LastCategoryName = "";
                }
                else
                {
                    LastCategoryName = "";
                    XmlElement page = (Pages.Items[Pages.SelectedIndex - 1] as PageItem).Element;
                    // The second child node is checked first, and the first child only when the
                    // second holds no Product, so the last product of ChildNodes[1] takes
                    // priority. If neither holds products, the name stays empty.
                    if (page.ChildNodes[1].SelectNodes("Product").Count > 0)
                    {
                        XmlElement prd = page.ChildNodes[1].SelectNodes("Product")[page.ChildNodes[1].SelectNodes("Product").Count - 1] as XmlElement;
                        LastCategoryName = prd.GetAttribute("CategoryName");
                    }
                    else
                    {
                        if (page.ChildNodes[0].SelectNodes("Product").Count > 0)
                        {
                            XmlElement prd = page.ChildNodes[0].SelectNodes("Product")[page.ChildNodes[0].SelectNodes("Product").Count - 1] as XmlElement;
                            LastCategoryName = prd.GetAttribute("CategoryName");
                        }
                    }
                }

                // Renders the selected page with the current UI culture once LastCategoryName has
                // been set.
                ShowPage((Pages.SelectedItem as PageItem).Element, CultureInfo.CurrentCulture);
            }
        }

        /// <summary>
        /// Lets the user pick a JPG or PNG and embeds it once in the web menu as an ImageData
        /// element keyed by the CRC32 of the file's bytes. It then points the current page's
        /// BackGroundImageID at that image. Cancelling leaves FileName empty, which File.Exists
        /// rejects, but the cleanup and save below still run.
        /// </summary>
        private void BackgroundImageBtn_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "Image (*.jpg)|*.jpg|Image (*.png)|*.png";
            openFileDialog.ShowDialog();
            if (File.Exists(openFileDialog.FileName))
            {
                System.Drawing.Image img = System.Drawing.Image.FromFile(openFileDialog.FileName);
                FileInfo pictureInfo = new FileInfo(openFileDialog.FileName);
                FileStream fs = pictureInfo.OpenRead();
                Crc32 crc32a = new Crc32();
                fs.Position = 0;
                // The image ID is the CRC32 hash of the file's bytes, Base64-encoded. Picking the
                // same file again therefore reuses the existing ImageData instead of adding a
                // copy.
                byte[] imageBytes = crc32a.ComputeHash(fs);
                string imageID = Convert.ToBase64String(imageBytes);
                bool exists = false;
                foreach (XmlElement existingImage in CurrentPageElement.OwnerDocument.DocumentElement.SelectNodes("ImageData"))
                {
                    if (imageID == existingImage.GetAttribute("ImageID"))
                    {
                        exists = true;
                        break;
                    }
                }
                if (!exists)
                {
                    XmlElement imageElement = CurrentPageElement.OwnerDocument.DocumentElement.AppendChild(CurrentPageElement.OwnerDocument.CreateElement("ImageData")) as XmlElement;
                    // The extension test is case-sensitive: ".png" is encoded as PNG, ".jpg" as
                    // JPEG, and anything else, such as ".JPG", as PNG.
                    if (pictureInfo.Extension.ToString() == ".png")
                    {
                        imageElement.SetAttribute("ImageData", ImageToBase64String(img, ImageFormat.Png));
                    }
                    else
                    {
                        if (pictureInfo.Extension.ToString() == ".jpg")
                        {
                            imageElement.SetAttribute("ImageData", ImageToBase64String(img, ImageFormat.Jpeg));
                        }
                        else
                        {
                            imageElement.SetAttribute("ImageData", ImageToBase64String(img, ImageFormat.Png));
                        }
                    }
                    imageElement.SetAttribute("ImageFormat", ImageFormat.Png.ToString());
                    imageElement.SetAttribute("ImageID", imageID);
                }
                (CurrentPageElement as XmlElement).SetAttribute("BackGroundImageID", imageID);
                ShowPage();
            }
            // Drops images that are no longer referenced, such as the page's previous background,
            // then saves.
            ClearImages();
            SaveWebMenu();
        }

        /// <summary>
        /// Removes ImageData elements under the web menu root that nothing refers to. It collects
        /// all ImageData elements by ImageID, then strikes off every ID used as a page's
        /// BackGroundImageID or in one of the listed root attributes. Whatever remains is deleted
        /// and the document saved. Nothing happens when no page is current.
        /// </summary>
        public void ClearImages()
        {
            if (CurrentPageElement != null)
            {
                Dictionary<string, XmlElement> images = new Dictionary<string, XmlElement>();
                foreach (XmlElement it in CurrentPageElement.OwnerDocument.DocumentElement.SelectNodes("ImageData"))
                {
                    // The map is keyed by ID, so when two ImageData elements share an ID only the
                    // later one is kept here, and the earlier one is never removed by this method.
                    images[it.GetAttribute("ImageID")] = it;
                }

                string imagekey = "";
                // Only direct Page children of the root are scanned for BackGroundImageID.
                foreach (XmlElement it in CurrentPageElement.OwnerDocument.DocumentElement.SelectNodes("Page"))
                {
                    imagekey = it.GetAttribute("BackGroundImageID");
                    if (!string.IsNullOrEmpty(imagekey))
                    {
                        if (images.ContainsKey(imagekey))
                        {
                            images.Remove(imagekey);
                        }
                    }
                }

                // Each root-level image attribute below protects its image the same way. An image
                // referenced only by an attribute not in this list is deleted.
                imagekey = CurrentPageElement.OwnerDocument.DocumentElement.GetAttribute("OrderBlockBackGroundImageID");
                if (!string.IsNullOrEmpty(imagekey))
                {
                    if (images.ContainsKey(imagekey))
                    {
                        images.Remove(imagekey);
                    }
                }

                imagekey = CurrentPageElement.OwnerDocument.DocumentElement.GetAttribute("OrderBlockPlusImageID");
                if (!string.IsNullOrEmpty(imagekey))
                {
                    if (images.ContainsKey(imagekey))
                    {
                        images.Remove(imagekey);
                    }
                }

                imagekey = CurrentPageElement.OwnerDocument.DocumentElement.GetAttribute("OrderBlockMinusImageID");
                if (!string.IsNullOrEmpty(imagekey))
                {
                    if (images.ContainsKey(imagekey))
                    {
                        images.Remove(imagekey);
                    }
                }
                imagekey = CurrentPageElement.OwnerDocument.DocumentElement.GetAttribute("OrderTheItemBackGroundImageID");
                if (!string.IsNullOrEmpty(imagekey))
                {
                    if (images.ContainsKey(imagekey))
                    {
                        images.Remove(imagekey);
                    }
                }
                imagekey = CurrentPageElement.OwnerDocument.DocumentElement.GetAttribute("ExitOrderItemViewBackGroundImageID");
                if (!string.IsNullOrEmpty(imagekey))
                {
                    if (images.ContainsKey(imagekey))
                    {
                        images.Remove(imagekey);
                    }
                }

                imagekey = CurrentPageElement.OwnerDocument.DocumentElement.GetAttribute("OrderBlockDeleteImageID");
                if (!string.IsNullOrEmpty(imagekey))
                {
                    if (images.ContainsKey(imagekey))
                    {
                        images.Remove(imagekey);
                    }
                }

                imagekey = CurrentPageElement.OwnerDocument.DocumentElement.GetAttribute("OrderBlockScrollUpImageID");
                if (!string.IsNullOrEmpty(imagekey))
                {
                    if (images.ContainsKey(imagekey))
                    {
                        images.Remove(imagekey);
                    }
                }

                imagekey = CurrentPageElement.OwnerDocument.DocumentElement.GetAttribute("OrderBlockScrollDownImageID");
                if (!string.IsNullOrEmpty(imagekey))
                {
                    if (images.ContainsKey(imagekey))
                    {
                        images.Remove(imagekey);
                    }
                }

                imagekey = CurrentPageElement.OwnerDocument.DocumentElement.GetAttribute("ItemIngredintsViewBackGroundImageID");
                if (!string.IsNullOrEmpty(imagekey))
                {
                    if (images.ContainsKey(imagekey))
                    {
                        images.Remove(imagekey);
                    }
                }

                // Deletion waits until every reference has been checked, so an image used by any
                // page or listed attribute survives.
                foreach (XmlElement it in images.Values)
                {
                    it.ParentNode.RemoveChild(it);
                }
                SaveWebMenu();
            }
        }
    }
}
