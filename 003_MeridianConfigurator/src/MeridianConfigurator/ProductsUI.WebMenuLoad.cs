#define Without_Comments_On_Fake_Popup

using System;

using System.Drawing;
using System.Windows.Forms;
using System.Xml;

using System.IO;
using System.Globalization;
using System.Runtime.InteropServices;
using File = System.IO.File;

namespace MeridianConfigurator
{
    public partial class ProductsUI : Form, UIACTIVEXLib.IDialog, UIACTIVEXLib.IGuestView, WinFormUserIterface.IMenuCommadImage
    {
        private void NewIngredientChooser()
        {
            this.IngredientChooser = new DorviZa.PopUpCtrl();
            (this.OrderItemViewHost.Controls[0] as System.Windows.Forms.Integration.ElementHost).Child = this.IngredientChooser;
        }

        private void LoadPriceListWebMenu(XmlDocument priceListDoc)
        {
#if Without_Comments_On_Fake_Popup
            if (this.BeforeLoad)
            {
                return;
            }
#endif
            if (this.CurrentGraphicMenuEx != null)
            {
                this.CurrentGraphicMenuEx.Save(true);
                // The text menu's web menu is shown now (LoadGraphicMenu sets its own again).
                this.CurrentGraphicMenuEx = null;
            }
            // The ingredient chooser preview needs WPF; where it is missing the web menu still loads.
            try
            {
                this.NewIngredientChooser();
            }
            catch (Exception)
            {
            }
            this.LastCategoryName = "";
            this.PhotoMargin.Enabled = false;
            try
            {
                this.MenuCategories.Items.Clear();
                this.OnLoadMenu = true;
                DirectoryInfo directoryInfo = new DirectoryInfo(this.FileFolder);
                this.CurrentWebMenu = null;
                this.CurrentFoodServerData = null;
                this.CurrentPageElement = null;
                this.StretchMode.SelectedIndex = 0;
                this.OrderBlockStretchMode.SelectedIndex = 0;
                if (string.IsNullOrEmpty(priceListDoc.DocumentElement.GetAttribute("MeridianPriceListOID")))
                {
                    priceListDoc.DocumentElement.SetAttribute("MeridianPriceListOID", Guid.NewGuid().ToString());
                    if (!string.IsNullOrEmpty(priceListDoc.BaseURI))
                    {
                        string path = new Uri(priceListDoc.BaseURI).LocalPath;
                        priceListDoc.Save(path);
                    }
                }
                if (!string.IsNullOrEmpty(priceListDoc.BaseURI))
                {
                    foreach (FileInfo xmlFile in new FileInfo(new Uri(priceListDoc.BaseURI).LocalPath).Directory.GetFiles("*.xml", SearchOption.TopDirectoryOnly))
                    {
                        try
                        {
                            XmlDocument candidateDoc = new XmlDocument();
                            candidateDoc.Load(xmlFile.FullName);
                            if (candidateDoc.DocumentElement.Attributes.GetNamedItem("ProductFontFamilyName") != null && !string.IsNullOrEmpty(priceListDoc.DocumentElement.GetAttribute("MeridianPriceListOID")) && priceListDoc.DocumentElement.GetAttribute("MeridianPriceListOID") == candidateDoc.DocumentElement.GetAttribute("MeridianPriceListOID"))
                            {
                                this.CurrentWebMenu = candidateDoc;
                            }
                            else if (!string.IsNullOrEmpty(candidateDoc.DocumentElement.GetAttribute("IsFoodServerData")) && priceListDoc.DocumentElement.GetAttribute("MeridianPriceListOID") == candidateDoc.DocumentElement.GetAttribute("MeridianPriceListOID"))
                            {
                                this.CurrentFoodServerData = candidateDoc;
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                    if (this.CurrentFoodServerData == null)
                    {
                        FileInfo fileInfo    = new FileInfo(new Uri(priceListDoc.BaseURI).LocalPath);
                        string   fileNumbest = "";
                        for (int filenumber = 0; File.Exists(fileInfo.Directory.FullName + "\\FoodServerData" + fileNumbest + ".xml");)
                        {
                            filenumber++;
                            fileNumbest = filenumber.ToString();
                        }
                        this.CurrentFoodServerData = new XmlDocument();
                        this.CurrentFoodServerData.LoadXml("<Main/>");
                        this.CurrentFoodServerData.DocumentElement.SetAttribute("IsFoodServerData", true.ToString());
                        this.CurrentFoodServerData.DocumentElement.SetAttribute("MeridianPriceListOID", priceListDoc.DocumentElement.GetAttribute("MeridianPriceListOID"));
                        this.CurrentFoodServerData.Save(fileInfo.Directory.FullName + "\\FoodServerData" + fileNumbest + ".xml");
                        this.CurrentFoodServerData.Load(fileInfo.Directory.FullName + "\\FoodServerData" + fileNumbest + ".xml");
                        if (this.CurrentWebMenu != null)
                        {
                            this.CurrentFoodServerData.DocumentElement.SetAttribute("RestType", this.CurrentWebMenu.DocumentElement.GetAttribute("RestType"));
                            this.CurrentFoodServerData.DocumentElement.SetAttribute("ShopName", this.CurrentWebMenu.DocumentElement.GetAttribute("ShopName"));
                            this.CurrentFoodServerData.DocumentElement.SetAttribute("ShopAddress", this.CurrentWebMenu.DocumentElement.GetAttribute("ShopAddress"));
                            this.CurrentFoodServerData.DocumentElement.SetAttribute("ShopCode", this.CurrentWebMenu.DocumentElement.GetAttribute("ShopCode"));
                            this.CurrentFoodServerData.DocumentElement.SetAttribute("ShopRange", this.CurrentWebMenu.DocumentElement.GetAttribute("ShopRange"));
                            this.CurrentFoodServerData.DocumentElement.SetAttribute("MobilePhone", this.CurrentWebMenu.DocumentElement.GetAttribute("MobilePhone"));
                            this.CurrentFoodServerData.DocumentElement.SetAttribute("ChangeOrderIn", this.CurrentWebMenu.DocumentElement.GetAttribute("ChangeOrderIn"));
                            this.CurrentFoodServerData.DocumentElement.SetAttribute("MinimumOrderPrice", this.CurrentWebMenu.DocumentElement.GetAttribute("MinimumOrderPrice"));
                            this.CurrentFoodServerData.DocumentElement.SetAttribute("DeliveryIn", this.CurrentWebMenu.DocumentElement.GetAttribute("DeliveryIn"));
                            this.CurrentFoodServerData.DocumentElement.SetAttribute("GenFrom", this.CurrentWebMenu.DocumentElement.GetAttribute("GenFrom"));
                            this.CurrentFoodServerData.DocumentElement.SetAttribute("GenTo", this.CurrentWebMenu.DocumentElement.GetAttribute("GenTo"));
                            this.CurrentFoodServerData.DocumentElement.SetAttribute("MonOpen", this.CurrentWebMenu.DocumentElement.GetAttribute("MonOpen"));
                            this.CurrentFoodServerData.DocumentElement.SetAttribute("TueOpen", this.CurrentWebMenu.DocumentElement.GetAttribute("TueOpen"));
                            this.CurrentFoodServerData.DocumentElement.SetAttribute("WedOpen", this.CurrentWebMenu.DocumentElement.GetAttribute("WedOpen"));
                            this.CurrentFoodServerData.DocumentElement.SetAttribute("ThuOpen", this.CurrentWebMenu.DocumentElement.GetAttribute("ThuOpen"));
                            this.CurrentFoodServerData.DocumentElement.SetAttribute("FriOpen", this.CurrentWebMenu.DocumentElement.GetAttribute("FriOpen"));
                            this.CurrentFoodServerData.DocumentElement.SetAttribute("SatOpen", this.CurrentWebMenu.DocumentElement.GetAttribute("SatOpen"));
                            this.CurrentFoodServerData.DocumentElement.SetAttribute("SunOpen", this.CurrentWebMenu.DocumentElement.GetAttribute("SunOpen"));
                            this.CurrentFoodServerData.DocumentElement.SetAttribute("MonFrom", this.CurrentWebMenu.DocumentElement.GetAttribute("MonFrom"));
                            this.CurrentFoodServerData.DocumentElement.SetAttribute("MonTo", this.CurrentWebMenu.DocumentElement.GetAttribute("MonTo"));
                            this.CurrentFoodServerData.DocumentElement.SetAttribute("TueFrom", this.CurrentWebMenu.DocumentElement.GetAttribute("TueFrom"));
                            this.CurrentFoodServerData.DocumentElement.SetAttribute("TueTo", this.CurrentWebMenu.DocumentElement.GetAttribute("TueTo"));
                            this.CurrentFoodServerData.DocumentElement.SetAttribute("WedFrom", this.CurrentWebMenu.DocumentElement.GetAttribute("WedFrom"));
                            this.CurrentFoodServerData.DocumentElement.SetAttribute("WedTo", this.CurrentWebMenu.DocumentElement.GetAttribute("WedTo"));
                            this.CurrentFoodServerData.DocumentElement.SetAttribute("ThuFrom", this.CurrentWebMenu.DocumentElement.GetAttribute("ThuFrom"));
                            this.CurrentFoodServerData.DocumentElement.SetAttribute("ThuTo", this.CurrentWebMenu.DocumentElement.GetAttribute("ThuTo"));
                            this.CurrentFoodServerData.DocumentElement.SetAttribute("FriFrom", this.CurrentWebMenu.DocumentElement.GetAttribute("FriFrom"));
                            this.CurrentFoodServerData.DocumentElement.SetAttribute("FriTo", this.CurrentWebMenu.DocumentElement.GetAttribute("FriTo"));
                            this.CurrentFoodServerData.DocumentElement.SetAttribute("SatFrom", this.CurrentWebMenu.DocumentElement.GetAttribute("SatFrom"));
                            this.CurrentFoodServerData.DocumentElement.SetAttribute("SatTo", this.CurrentWebMenu.DocumentElement.GetAttribute("SatTo"));
                            this.CurrentFoodServerData.DocumentElement.SetAttribute("SunFrom", this.CurrentWebMenu.DocumentElement.GetAttribute("SunFrom"));
                            this.CurrentFoodServerData.DocumentElement.SetAttribute("SunTo", this.CurrentWebMenu.DocumentElement.GetAttribute("SunTo"));
                            if (this.CurrentWebMenu.DocumentElement.SelectSingleNode("PolygonPoints") != null)
                            {
                                XmlElement polygonPoints = this.CurrentFoodServerData.DocumentElement.AppendChild(this.CurrentFoodServerData.CreateElement("PolygonPoints")) as XmlElement;
                                polygonPoints.InnerXml = this.CurrentWebMenu.DocumentElement.SelectSingleNode("PolygonPoints").InnerXml;
                            }
                            this.CurrentFoodServerData.Save(new Uri(this.CurrentFoodServerData.BaseURI).LocalPath);
                        }
                    }
                }
                else
                {
                    this.CurrentpriceList = priceListDoc;
                    foreach (XmlNode xmlProduct in priceListDoc.DocumentElement.SelectNodes("//product"))
                    {
                        string uid = (xmlProduct as XmlElement).GetAttribute("UID");
                        string      productPrice       = (xmlProduct as XmlElement).GetAttribute("Price");
                        this.ProductPrices[uid] = xmlProduct as XmlElement;
                    }
                    return;
                }
                // The layouts are kept beside the price list (see below); only the price list's own is shown.
                foreach (FileInfo menuFile in new FileInfo(new Uri(priceListDoc.BaseURI).LocalPath).Directory.GetFiles("*.xml", SearchOption.AllDirectories))
                {
                    this.CurrentWebMenu = new XmlDocument();
                    try
                    {
                        this.CurrentWebMenu.Load(menuFile.FullName);
                        if (this.CurrentWebMenu.DocumentElement.Attributes.GetNamedItem("ProductFontFamilyName") == null
                            || this.CurrentWebMenu.DocumentElement.GetAttribute("MeridianPriceListOID") != priceListDoc.DocumentElement.GetAttribute("MeridianPriceListOID"))
                        {
                            this.CurrentWebMenu = null;
                            continue;
                        }
                    }
                    catch (Exception)
                    {
                        this.CurrentWebMenu = null;
                        continue;
                    }
                    this.ListRestCategories.ClearSelected();
                    string restType = this.CurrentFoodServerData.DocumentElement.GetAttribute("RestType");
                    if (!string.IsNullOrEmpty(this.CurrentWebMenu.DocumentElement.GetAttribute("CommentsFontName")) && string.IsNullOrEmpty(this.CurrentWebMenu.DocumentElement.GetAttribute("CommentsFontFileName")))
                    {
                        this.CurrentWebMenu.DocumentElement.SetAttribute("CommentsFontFileName", this.CurrentWebMenu.DocumentElement.GetAttribute("CommentsFontName"));
                        this.CurrentWebMenu.Save(new Uri(this.CurrentWebMenu.BaseURI).LocalPath);
                    }
                    decimal orderItemFontRatio = decimal.One;
                    decimal.TryParse(this.CurrentWebMenu.DocumentElement.GetAttribute("OrderItemFontSizeRation"), NumberStyles.Any, CultureInfo.GetCultureInfo(1033), out orderItemFontRatio);
                    if (orderItemFontRatio == decimal.Zero)
                    {
                        orderItemFontRatio = decimal.One;
                    }
                    this.OrderItemFontSize.Value = orderItemFontRatio;
                    decimal orderBlockFontRatio = decimal.One;
                    decimal.TryParse(this.CurrentWebMenu.DocumentElement.GetAttribute("OrderBlockProductFontSize"), NumberStyles.Any, CultureInfo.GetCultureInfo(1033), out orderBlockFontRatio);
                    if (orderBlockFontRatio == decimal.Zero)
                    {
                        orderBlockFontRatio = decimal.One;
                    }
                    this.OrderBlockProductFontSize.Value = orderBlockFontRatio;
                    int separatorIndex = restType.IndexOf(";");
                    while (separatorIndex != -1)
                    {
                        this.ListRestCategories.SelectedItem = restType.Substring(0, separatorIndex);
                        restType = restType.Substring(separatorIndex + 1);
                        separatorIndex  = restType.IndexOf(";");
                    }
                    if (restType.Length > 0)
                    {
                        this.ListRestCategories.SelectedItem = restType;
                    }
                    this.CurrentpriceList = priceListDoc;
                    this.ProductPrices.Clear();
                    foreach (XmlNode xmlProduct2 in priceListDoc.DocumentElement.SelectNodes("//product"))
                    {
                        string uid2 = (xmlProduct2 as XmlElement).GetAttribute("UID");
                        string      productPrice2       = (xmlProduct2 as XmlElement).GetAttribute("Price");
                        this.ProductPrices[uid2] = xmlProduct2 as XmlElement;
                    }
                    this.ShopName.Text    = this.CurrentFoodServerData.DocumentElement.GetAttribute("ShopName");
                    this.ShopAddress.Text = this.CurrentFoodServerData.DocumentElement.GetAttribute("ShopAddress");
                    this.ShopCode.Text    = this.CurrentWebMenu.DocumentElement.GetAttribute("ShopCode");
                    if (!string.IsNullOrEmpty(this.ShopCode.Text))
                    {
                        this.ShopCode.Text = this.ShopCode.Text.Trim();
                    }
                    this.ShopRange.Text    = this.CurrentFoodServerData.DocumentElement.GetAttribute("ShopRange");
                    this.MobilePhone.Text  = this.CurrentFoodServerData.DocumentElement.GetAttribute("MobilePhone");
                    this.ChangeOrderIn.Text = this.CurrentFoodServerData.DocumentElement.GetAttribute("ChangeOrderIn");
                    this.textBox1.Text     = this.CurrentFoodServerData.DocumentElement.GetAttribute("MinimumOrderPrice");
                    this.DeliveryIn.Text   = this.CurrentFoodServerData.DocumentElement.GetAttribute("DeliveryIn");
                    bool discountVizibleOnMenu = false;
                    bool.TryParse(this.CurrentWebMenu.DocumentElement.GetAttribute("DiscountVizibleOnMenu"), out discountVizibleOnMenu);
                    this.DiscountVizibleOnMenu.Checked = discountVizibleOnMenu;
                    string fontFamilyName = this.CurrentWebMenu.DocumentElement.GetAttribute("ProductFontFamilyName");
                    if (!string.IsNullOrEmpty(fontFamilyName))
                    {
                        float productFontSize = 9f;
                        if (float.TryParse(this.CurrentWebMenu.DocumentElement.GetAttribute("ProductFontSize"), NumberStyles.Number, CultureInfo.GetCultureInfo(1033), out productFontSize))
                        {
                            if (productFontSize > 500f)
                            {
                                float.TryParse(this.CurrentWebMenu.DocumentElement.GetAttribute("ProductFontSize"), NumberStyles.Number, CultureInfo.GetCultureInfo(1032), out productFontSize);
                            }
                            productFontSize *= 1.7f;
                        }
                        else
                        {
                            productFontSize  =  9f;
                            productFontSize *= 1.7f;
                        }
                        int productColor = 0;
                        int.TryParse(this.CurrentWebMenu.DocumentElement.GetAttribute("ProductFontColor"), out productColor);
                        try
                        {
                            this.ProductFont.Font = new System.Drawing.Font(fontFamilyName, productFontSize);
                        }
                        catch (Exception)
                        {
                        }
                        this.ProductFont.ForeColor = Color.FromArgb(productColor);
                        this.ProductFont.Text      = this.ProductFont.Font.FontFamily.Name;
                    }
                    fontFamilyName = this.CurrentWebMenu.DocumentElement.GetAttribute("PriceFontFamilyName");
                    if (!string.IsNullOrEmpty(fontFamilyName))
                    {
                        float priceFontSize = 9f;
                        if (float.TryParse(this.CurrentWebMenu.DocumentElement.GetAttribute("PriceFontSize"), NumberStyles.Number, CultureInfo.GetCultureInfo(1033), out priceFontSize))
                        {
                            if (priceFontSize > 500f)
                            {
                                float.TryParse(this.CurrentWebMenu.DocumentElement.GetAttribute("PriceFontSize"), NumberStyles.Number, CultureInfo.GetCultureInfo(1032), out priceFontSize);
                            }
                            priceFontSize *= 1.7f;
                        }
                        else
                        {
                            priceFontSize  =  9f;
                            priceFontSize *= 1.7f;
                        }
                        int priceColor = 0;
                        int.TryParse(this.CurrentWebMenu.DocumentElement.GetAttribute("PriceFontColor"), out priceColor);
                        this.PriceFont.Font      = new System.Drawing.Font(fontFamilyName, priceFontSize);
                        this.PriceFont.ForeColor = Color.FromArgb(priceColor);
                        this.PriceFont.Text      = this.PriceFont.Font.FontFamily.Name;
                    }
                    fontFamilyName = this.CurrentWebMenu.DocumentElement.GetAttribute("PriceLabelFontFamilyName");
                    if (!string.IsNullOrEmpty(fontFamilyName))
                    {
                        float priceLabelFontSize = 9f;
                        if (float.TryParse(this.CurrentWebMenu.DocumentElement.GetAttribute("PriceLabelFontSize"), NumberStyles.Number, CultureInfo.GetCultureInfo(1033), out priceLabelFontSize))
                        {
                            if (priceLabelFontSize > 500f)
                            {
                                float.TryParse(this.CurrentWebMenu.DocumentElement.GetAttribute("PriceLabelFontSize"), NumberStyles.Number, CultureInfo.GetCultureInfo(1032), out priceLabelFontSize);
                            }
                            priceLabelFontSize *= 1.7f;
                        }
                        else
                        {
                            priceLabelFontSize  =  9f;
                            priceLabelFontSize *= 1.7f;
                        }
                        int priceLabelColor = 0;
                        int.TryParse(this.CurrentWebMenu.DocumentElement.GetAttribute("PriceLabelFontColor"), out priceLabelColor);
                        this.PriceLabelFont.Font      = new System.Drawing.Font(fontFamilyName, priceLabelFontSize);
                        this.PriceLabelFont.ForeColor = Color.FromArgb(priceLabelColor);
                        this.PriceLabelFont.Text      = this.PriceLabelFont.Font.FontFamily.Name;
                    }
                    fontFamilyName = this.CurrentWebMenu.DocumentElement.GetAttribute("CategoryFontFamilyName");
                    if (!string.IsNullOrEmpty(fontFamilyName))
                    {
                        float categoryFontSize = 9f;
                        if (float.TryParse(this.CurrentWebMenu.DocumentElement.GetAttribute("CategoryFontSize"), NumberStyles.Number, CultureInfo.GetCultureInfo(1033), out categoryFontSize))
                        {
                            if (categoryFontSize > 500f)
                            {
                                float.TryParse(this.CurrentWebMenu.DocumentElement.GetAttribute("CategoryFontSize"), NumberStyles.Number, CultureInfo.GetCultureInfo(1032), out categoryFontSize);
                            }
                            categoryFontSize *= 1.7f;
                        }
                        else
                        {
                            categoryFontSize  =  9f;
                            categoryFontSize *= 1.7f;
                        }
                        int categoryColor = 0;
                        int.TryParse(this.CurrentWebMenu.DocumentElement.GetAttribute("CategoryFontColor"), out categoryColor);
                        this.CategoryFont.Font      = new System.Drawing.Font(fontFamilyName, categoryFontSize);
                        this.CategoryFont.ForeColor = Color.FromArgb(categoryColor);
                        this.CategoryFont.Text      = this.CategoryFont.Font.FontFamily.Name;
                    }
                    fontFamilyName = this.CurrentWebMenu.DocumentElement.GetAttribute("CommentsFontFamilyName");
                    if (!string.IsNullOrEmpty(fontFamilyName))
                    {
                        float commentsFontSize = 9f;
                        if (float.TryParse(this.CurrentWebMenu.DocumentElement.GetAttribute("CommentsFontSize"), NumberStyles.Number, CultureInfo.GetCultureInfo(1033), out commentsFontSize))
                        {
                            if (commentsFontSize > 500f)
                            {
                                float.TryParse(this.CurrentWebMenu.DocumentElement.GetAttribute("CommentsFontSize"), NumberStyles.Number, CultureInfo.GetCultureInfo(1032), out commentsFontSize);
                            }
                            commentsFontSize *= 1.7f;
                        }
                        else
                        {
                            commentsFontSize  =  9f;
                            commentsFontSize *= 1.7f;
                        }
                        int commentsColor = 0;
                        int.TryParse(this.CurrentWebMenu.DocumentElement.GetAttribute("CommentsFontColor"), out commentsColor);
                        this.CommentsFont.Font      = new System.Drawing.Font(fontFamilyName, commentsFontSize);
                        this.CommentsFont.ForeColor = Color.FromArgb(commentsColor);
                        this.CommentsFont.Text      = this.CommentsFont.Font.FontFamily.Name;
                    }
                    fontFamilyName = this.CurrentWebMenu.DocumentElement.GetAttribute("IngredientsLabelFontFamilyName");
                    if (!string.IsNullOrEmpty(fontFamilyName))
                    {
                        float ingredientsLabelFontSize = 9f;
                        if (float.TryParse(this.CurrentWebMenu.DocumentElement.GetAttribute("IngredientsLabelFontSize"), NumberStyles.Number, CultureInfo.GetCultureInfo(1033), out ingredientsLabelFontSize))
                        {
                            if (ingredientsLabelFontSize > 500f)
                            {
                                float.TryParse(this.CurrentWebMenu.DocumentElement.GetAttribute("IngredientsLabelFontSize"), NumberStyles.Number, CultureInfo.GetCultureInfo(1032), out ingredientsLabelFontSize);
                            }
                            ingredientsLabelFontSize *= 1.7f;
                        }
                        else
                        {
                            ingredientsLabelFontSize  =  9f;
                            ingredientsLabelFontSize *= 1.7f;
                        }
                        int ingredientsLabelColor = 0;
                        int.TryParse(this.CurrentWebMenu.DocumentElement.GetAttribute("IngredientsLabelFontColor"), out ingredientsLabelColor);
                        try
                        {
                            this.IngredientsLabelFont.Font = new System.Drawing.Font(fontFamilyName, ingredientsLabelFontSize);
                        }
                        catch (Exception)
                        {
                        }
                        this.IngredientsLabelFont.ForeColor = Color.FromArgb(ingredientsLabelColor);
                        this.IngredientsLabelFont.Text      = this.IngredientsLabelFont.Font.FontFamily.Name;
                    }
                    else
                    {
                        this.IngredientsLabelFont.Text = "";
                    }
                    fontFamilyName = this.CurrentWebMenu.DocumentElement.GetAttribute("SingleSelectionLabelFontFamilyName");
                    if (!string.IsNullOrEmpty(fontFamilyName))
                    {
                        float singleSelectionFontSize = 9f;
                        if (float.TryParse(this.CurrentWebMenu.DocumentElement.GetAttribute("SingleSelectionLabelFontSize"), NumberStyles.Number, CultureInfo.GetCultureInfo(1033), out singleSelectionFontSize))
                        {
                            if (singleSelectionFontSize > 500f)
                            {
                                float.TryParse(this.CurrentWebMenu.DocumentElement.GetAttribute("SingleSelectionLabelFontSize"), NumberStyles.Number, CultureInfo.GetCultureInfo(1032), out singleSelectionFontSize);
                            }
                            singleSelectionFontSize *= 1.7f;
                        }
                        else
                        {
                            singleSelectionFontSize  =  9f;
                            singleSelectionFontSize *= 1.7f;
                        }
                        int singleSelectionColor = 0;
                        int.TryParse(this.CurrentWebMenu.DocumentElement.GetAttribute("SingleSelectionLabelFontColor"), out singleSelectionColor);
                        try
                        {
                            this.SingleSelectionLabelFont.Font = new System.Drawing.Font(fontFamilyName, singleSelectionFontSize);
                        }
                        catch (Exception)
                        {
                        }
                        this.SingleSelectionLabelFont.ForeColor = Color.FromArgb(singleSelectionColor);
                        this.SingleSelectionLabelFont.Text      = this.SingleSelectionLabelFont.Font.FontFamily.Name;
                    }
                    else
                    {
                        this.SingleSelectionLabelFont.Text = "";
                    }
                    fontFamilyName = this.CurrentWebMenu.DocumentElement.GetAttribute("OfferLabelFontFamilyName");
                    if (!string.IsNullOrEmpty(fontFamilyName))
                    {
                        float offerFontSize = 9f;
                        if (float.TryParse(this.CurrentWebMenu.DocumentElement.GetAttribute("OfferLabelFontSize"), NumberStyles.Number, CultureInfo.GetCultureInfo(1033), out offerFontSize))
                        {
                            if (offerFontSize > 500f)
                            {
                                float.TryParse(this.CurrentWebMenu.DocumentElement.GetAttribute("OfferLabelFontSize"), NumberStyles.Number, CultureInfo.GetCultureInfo(1032), out offerFontSize);
                            }
                            offerFontSize *= 1.7f;
                        }
                        else
                        {
                            offerFontSize  =  9f;
                            offerFontSize *= 1.7f;
                        }
                        int offerColor = 0;
                        int.TryParse(this.CurrentWebMenu.DocumentElement.GetAttribute("OfferLabelFontColor"), out offerColor);
                        try
                        {
                            this.Offer.Font = new System.Drawing.Font(fontFamilyName, offerFontSize);
                        }
                        catch (Exception)
                        {
                        }
                        this.Offer.ForeColor = Color.FromArgb(offerColor);
                        this.Offer.Text      = this.OfferTitle.Font.FontFamily.Name;
                    }
                    else
                    {
                        this.Offer.Text = "";
                    }
                    fontFamilyName = this.CurrentWebMenu.DocumentElement.GetAttribute("OfferTitleLabelFontFamilyName");
                    if (!string.IsNullOrEmpty(fontFamilyName))
                    {
                        float offerTitleFontSize = 9f;
                        if (float.TryParse(this.CurrentWebMenu.DocumentElement.GetAttribute("OfferTitleLabelFontSize"), NumberStyles.Number, CultureInfo.GetCultureInfo(1033), out offerTitleFontSize))
                        {
                            if (offerTitleFontSize > 500f)
                            {
                                float.TryParse(this.CurrentWebMenu.DocumentElement.GetAttribute("OfferTitleLabelFontSize"), NumberStyles.Number, CultureInfo.GetCultureInfo(1032), out offerTitleFontSize);
                            }
                            offerTitleFontSize *= 1.7f;
                        }
                        else
                        {
                            offerTitleFontSize  =  9f;
                            offerTitleFontSize *= 1.7f;
                        }
                        int offerTitleColor = 0;
                        int.TryParse(this.CurrentWebMenu.DocumentElement.GetAttribute("OfferTitleLabelFontColor"), out offerTitleColor);
                        try
                        {
                            this.OfferTitleLB.Font = new System.Drawing.Font(fontFamilyName, offerTitleFontSize);
                        }
                        catch (Exception)
                        {
                        }
                        this.OfferTitleLB.ForeColor = Color.FromArgb(offerTitleColor);
                        this.OfferTitle.Text        = this.CurrentWebMenu.DocumentElement.GetAttribute("OfferTitle");
                        if (string.IsNullOrEmpty(this.OfferTitle.Text))
                        {
                            this.OfferTitle.Text = "Offer Title";
                        }
                        this.OfferTitleLB.Text = this.OfferTitle.Font.FontFamily.Name;
                    }
                    else
                    {
                        this.OfferTitle.Text = "";
                    }
                    fontFamilyName = this.CurrentWebMenu.DocumentElement.GetAttribute("CandidateIngrsLabelFontFamilyName");
                    if (!string.IsNullOrEmpty(fontFamilyName))
                    {
                        float candidateIngrsFontSize = 9f;
                        if (float.TryParse(this.CurrentWebMenu.DocumentElement.GetAttribute("CandidateIngrsLabelFontSize"), NumberStyles.Number, CultureInfo.GetCultureInfo(1033), out candidateIngrsFontSize))
                        {
                            if (candidateIngrsFontSize > 500f)
                            {
                                float.TryParse(this.CurrentWebMenu.DocumentElement.GetAttribute("CandidateIngrsLabelFontSize"), NumberStyles.Number, CultureInfo.GetCultureInfo(1032), out candidateIngrsFontSize);
                            }
                            candidateIngrsFontSize *= 1.7f;
                        }
                        else
                        {
                            candidateIngrsFontSize  =  9f;
                            candidateIngrsFontSize *= 1.7f;
                        }
                        int candidateIngrsColor = 0;
                        int.TryParse(this.CurrentWebMenu.DocumentElement.GetAttribute("CandidateIngrsLabelFontColor"), out candidateIngrsColor);
                        try
                        {
                            this.CandidateIngrsLabeFont.Font = new System.Drawing.Font(fontFamilyName, candidateIngrsFontSize);
                        }
                        catch (Exception)
                        {
                        }
                        this.CandidateIngrsLabeFont.ForeColor = Color.FromArgb(candidateIngrsColor);
                        this.CandidateIngrsLabeFont.Text      = this.CandidateIngrsLabeFont.Font.FontFamily.Name;
                    }
                    else
                    {
                        this.CandidateIngrsLabeFont.Text = "";
                    }
                    fontFamilyName = this.CurrentWebMenu.DocumentElement.GetAttribute("SendOrderFontFamilyName");
                    if (!string.IsNullOrEmpty(fontFamilyName))
                    {
                        float sendOrderFontSize = 9f;
                        if (float.TryParse(this.CurrentWebMenu.DocumentElement.GetAttribute("SendOrderFontSize"), NumberStyles.Number, CultureInfo.GetCultureInfo(1033), out sendOrderFontSize))
                        {
                            if (sendOrderFontSize > 500f)
                            {
                                float.TryParse(this.CurrentWebMenu.DocumentElement.GetAttribute("SendOrderFontSize"), NumberStyles.Number, CultureInfo.GetCultureInfo(1032), out sendOrderFontSize);
                            }
                            sendOrderFontSize *= 1.7f;
                        }
                        else
                        {
                            sendOrderFontSize  =  9f;
                            sendOrderFontSize *= 1.7f;
                        }
                        int sendOrderColor = 0;
                        int.TryParse(this.CurrentWebMenu.DocumentElement.GetAttribute("SendOrderFontColor"), out sendOrderColor);
                        this.SendOrderFont.Font      = new System.Drawing.Font(fontFamilyName, sendOrderFontSize);
                        this.SendOrderFont.ForeColor = Color.FromArgb(sendOrderColor);
                        this.SendOrderFont.Text      = this.SendOrderFont.Font.FontFamily.Name;
                    }
                    else
                    {
                        this.SendOrderFont.Text = "";
                    }
                    fontFamilyName = this.CurrentWebMenu.DocumentElement.GetAttribute("OrderItemPriceFontFamilyName");
                    if (!string.IsNullOrEmpty(fontFamilyName))
                    {
                        float itemPriceFontSize = 9f;
                        if (float.TryParse(this.CurrentWebMenu.DocumentElement.GetAttribute("OrderItemPriceFontSize"), NumberStyles.Number, CultureInfo.GetCultureInfo(1033), out itemPriceFontSize))
                        {
                            if (itemPriceFontSize > 500f)
                            {
                                float.TryParse(this.CurrentWebMenu.DocumentElement.GetAttribute("OrderItemPriceFontSize"), NumberStyles.Number, CultureInfo.GetCultureInfo(1032), out itemPriceFontSize);
                            }
                            itemPriceFontSize *= 1.7f;
                        }
                        else
                        {
                            itemPriceFontSize  =  9f;
                            itemPriceFontSize *= 1.7f;
                        }
                        int itemPriceColor = 0;
                        int.TryParse(this.CurrentWebMenu.DocumentElement.GetAttribute("OrderItemPriceFontColor"), out itemPriceColor);
                        this.ItemPriceFont.Font      = new System.Drawing.Font(fontFamilyName, itemPriceFontSize);
                        this.ItemPriceFont.ForeColor = Color.FromArgb(itemPriceColor);
                        this.ItemPriceFont.Text      = this.ItemPriceFont.Font.FontFamily.Name;
                    }
                    else
                    {
                        this.ItemPriceFont.Text = "";
                    }
                    fontFamilyName = this.CurrentWebMenu.DocumentElement.GetAttribute("OrderItemIngrsFontFamilyName");
                    if (!string.IsNullOrEmpty(fontFamilyName))
                    {
                        float ingredientsFontSize = 9f;
                        if (float.TryParse(this.CurrentWebMenu.DocumentElement.GetAttribute("OrderItemIngrsFontSize"), NumberStyles.Number, CultureInfo.GetCultureInfo(1033), out ingredientsFontSize))
                        {
                            if (ingredientsFontSize > 500f)
                            {
                                float.TryParse(this.CurrentWebMenu.DocumentElement.GetAttribute("OrderItemIngrsFontSize"), NumberStyles.Number, CultureInfo.GetCultureInfo(1032), out ingredientsFontSize);
                            }
                            ingredientsFontSize *= 1.7f;
                        }
                        else
                        {
                            ingredientsFontSize  =  9f;
                            ingredientsFontSize *= 1.7f;
                        }
                        int ingredientsColor = 0;
                        int.TryParse(this.CurrentWebMenu.DocumentElement.GetAttribute("OrderItemIngrsFontColor"), out ingredientsColor);
                        this.IngredientsFont.Font      = new System.Drawing.Font(fontFamilyName, ingredientsFontSize);
                        this.IngredientsFont.ForeColor = Color.FromArgb(ingredientsColor);
                        this.IngredientsFont.Text      = this.IngredientsFont.Font.FontFamily.Name;
                    }
                    else
                    {
                        this.IngredientsFont.Text = "";
                    }
                    int pageNumber = 1;
                    this.Pages.Items.Clear();
                    foreach (object childNode in this.CurrentWebMenu.DocumentElement.ChildNodes)
                    {
                        XmlElement pageElement = (XmlElement)childNode;
                        if (!(pageElement.Name != "Page"))
                        {
                            ComboBox.ObjectCollection items = this.Pages.Items;
                            string pageName = "Page - ";
                            int page = pageNumber++;
                            items.Add(new ProductsUI.PageItem(pageName + page.ToString(), pageElement));
                            if (this.Pages.Items.Count == 1)
                            {
                                this.Pages.SelectedItem = this.Pages.Items[0];
                            }
                        }
                    }

                    this.ProductFont.Text = this.ProductFont.Font.FontFamily.Name;
                    this.CurrentPageElement = (this.CurrentWebMenu.DocumentElement.SelectNodes("Page")[0] as XmlElement);

                    this.ShowPage();
                    if (this.CurrentWebMenu.DocumentElement.SelectSingleNode("Categories") != null)
                    {
                        this.LoadWebMenuCategories(this.CurrentWebMenu.DocumentElement.SelectSingleNode("Categories") as XmlElement);
                    }
                    this.IntroPicture.Image = null;
                    FileInfo introFile      = new FileInfo(new Uri(this.CurrentWebMenu.BaseURI).LocalPath);
                    if (File.Exists(introFile.FullName.Replace(introFile.Extension, ".png")))
                    {
                        Stream stream = File.OpenRead(introFile.FullName.Replace(introFile.Extension, ".png"));
                        byte[] buffer = new byte[stream.Length];
                        stream.Read(buffer, 0, buffer.Length);
                        MemoryStream imageStream = new MemoryStream(buffer);
                        this.IntroPicture.Image = new Bitmap(imageStream);
                        stream.Close();
                        break;
                    }
                    if (File.Exists(introFile.FullName.Replace(introFile.Extension, ".jpg")))
                    {
                        Stream stream2 = File.OpenRead(introFile.FullName.Replace(introFile.Extension, ".jpg"));
                        byte[] buffer2 = new byte[stream2.Length];
                        stream2.Read(buffer2, 0, buffer2.Length);
                        MemoryStream imageStream2 = new MemoryStream(buffer2);
                        this.IntroPicture.Image = new Bitmap(imageStream2);
                        stream2.Close();
                        break;
                    }
                    break;
                }
                if (this.CurrentWebMenu == null)
                {
                    this.CurrentpriceList = priceListDoc;
                    this.ProductPrices.Clear();
                    foreach (XmlNode xmlProduct3 in priceListDoc.DocumentElement.SelectNodes("//product"))
                    {
                        string uid3 = (xmlProduct3 as XmlElement).GetAttribute("UID");
                        string      productPrice3       = (xmlProduct3 as XmlElement).GetAttribute("Price");
                        this.ProductPrices[uid3] = xmlProduct3 as XmlElement;
                    }
                    this.CurrentWebMenu = new XmlDocument();
                    this.CurrentWebMenu.LoadXml("<Main ProductFontFamilyName=\"Microsoft Sans Serif\"  _ProductNextOID=\"1\" OID=\"1\" CategoryFontFamilyName=\"Microsoft Sans Serif\" CategoryFontSize=\"7.05882352941176\" CategoryFontColor=\"-16777216\" CategoryFontHeigh=\"7.99\" PriceFontFamilyName=\"Microsoft Sans Serif\" PriceFontSize=\"7.05882352941176\" PriceFontColor=\"-16777216\" PriceFontHeigh=\"7.99\" ProductFontSize=\"7.05882352941176\" ProductFontColor=\"-16777216\" ProductFontHeigh=\"7.99\" CommentsFontFamilyName=\"Microsoft Sans Serif\" CommentsFontSize=\"7.05882352941176\" CommentsFontColor=\"-16777216\" CommentsFontHeigh=\"7.99\"><Page><FirstColumn/><SecondColumn/></Page></Main>");
                    this.CurrentWebMenu.DocumentElement.SetAttribute("ProductFontFamilyName", "Microsoft Sans Serif");
                    this.CurrentWebMenu.DocumentElement.SetAttribute("MeridianPriceListOID", priceListDoc.DocumentElement.GetAttribute("MeridianPriceListOID"));
                    string       fileSuffix  = "";
                    int          fileIndex   = 0;
                    FileInfo     webMenuFile = new FileInfo(new Uri(priceListDoc.BaseURI).LocalPath);
                    while (File.Exists(webMenuFile.Directory.FullName + "\\WebMenu" + fileSuffix + ".xml"))
                    {
                        fileIndex++;
                        fileSuffix = fileIndex.ToString();
                    }
                    this.CurrentWebMenu.Save(webMenuFile.Directory.FullName + "\\WebMenu" + fileSuffix + ".xml");
                    this.CurrentWebMenu.Load(webMenuFile.Directory.FullName + "\\WebMenu" + fileSuffix + ".xml");
                    this.ShopName.Text = this.CurrentFoodServerData.DocumentElement.GetAttribute("ShopName");
                    this.ShopAddress.Text = this.CurrentFoodServerData.DocumentElement.GetAttribute("ShopAddress");
                    this.ShopCode.Text = this.CurrentWebMenu.DocumentElement.GetAttribute("ShopCode");
                    this.ShopRange.Text = this.CurrentFoodServerData.DocumentElement.GetAttribute("ShopRange");
                    this.MobilePhone.Text = this.CurrentFoodServerData.DocumentElement.GetAttribute("MobilePhone");
                    if (!string.IsNullOrEmpty(this.ShopCode.Text))
                    {
                        this.ShopCode.Text = this.ShopCode.Text.Trim();
                    }
                    string defaultFontFamilyName = this.CurrentWebMenu.DocumentElement.GetAttribute("ProductFontFamilyName");
                    if (!string.IsNullOrEmpty(defaultFontFamilyName))
                    {
                        float defaultProductFontSize = 9f;
                        if (float.TryParse(this.CurrentWebMenu.DocumentElement.GetAttribute("ProductFontSize"), NumberStyles.Number, CultureInfo.GetCultureInfo(1033), out defaultProductFontSize))
                        {
                            if (defaultProductFontSize > 500f)
                            {
                                float.TryParse(this.CurrentWebMenu.DocumentElement.GetAttribute("ProductFontSize"), NumberStyles.Number, CultureInfo.GetCultureInfo(1032), out defaultProductFontSize);
                            }
                            defaultProductFontSize *= 1.7f;
                        }
                        else
                        {
                            defaultProductFontSize  =  9f;
                            defaultProductFontSize *= 1.7f;
                        }
                        int defaultProductColor = 0;
                        int.TryParse(this.CurrentWebMenu.DocumentElement.GetAttribute("ProductFontColor"), out defaultProductColor);
                        this.ProductFont.Font = new System.Drawing.Font(defaultFontFamilyName, defaultProductFontSize);
                        this.ProductFont.ForeColor = Color.FromArgb(defaultProductColor);
                        this.ProductFont.Text = this.ProductFont.Font.FontFamily.Name;
                    }
                    defaultFontFamilyName = this.CurrentWebMenu.DocumentElement.GetAttribute("PriceFontFamilyName");
                    if (!string.IsNullOrEmpty(defaultFontFamilyName))
                    {
                        float defaultPriceFontSize = 9f;
                        if (float.TryParse(this.CurrentWebMenu.DocumentElement.GetAttribute("PriceFontSize"), NumberStyles.Number, CultureInfo.GetCultureInfo(1033), out defaultPriceFontSize))
                        {
                            if (defaultPriceFontSize > 500f)
                            {
                                float.TryParse(this.CurrentWebMenu.DocumentElement.GetAttribute("PriceFontSize"), NumberStyles.Number, CultureInfo.GetCultureInfo(1032), out defaultPriceFontSize);
                            }
                            defaultPriceFontSize *= 1.7f;
                        }
                        else
                        {
                            defaultPriceFontSize  =  9f;
                            defaultPriceFontSize *= 1.7f;
                        }
                        int defaultPriceColor = 0;
                        int.TryParse(this.CurrentWebMenu.DocumentElement.GetAttribute("PriceFontColor"), out defaultPriceColor);
                        this.PriceFont.Font = new System.Drawing.Font(defaultFontFamilyName, defaultPriceFontSize);
                        this.PriceFont.ForeColor = Color.FromArgb(defaultPriceColor);
                        this.PriceFont.Text = this.PriceFont.Font.FontFamily.Name;
                    }
                    defaultFontFamilyName = this.CurrentWebMenu.DocumentElement.GetAttribute("CategoryFontFamilyName");
                    if (!string.IsNullOrEmpty(defaultFontFamilyName))
                    {
                        float defaultCategoryFontSize = 9f;
                        if (float.TryParse(this.CurrentWebMenu.DocumentElement.GetAttribute("CategoryFontSize"), NumberStyles.Number, CultureInfo.GetCultureInfo(1033), out defaultCategoryFontSize))
                        {
                            if (defaultCategoryFontSize > 500f)
                            {
                                float.TryParse(this.CurrentWebMenu.DocumentElement.GetAttribute("CategoryFontSize"), NumberStyles.Number, CultureInfo.GetCultureInfo(1032), out defaultCategoryFontSize);
                            }
                            defaultCategoryFontSize *= 1.7f;
                        }
                        else
                        {
                            defaultCategoryFontSize  =  9f;
                            defaultCategoryFontSize *= 1.7f;
                        }
                        int defaultCategoryColor = 0;
                        int.TryParse(this.CurrentWebMenu.DocumentElement.GetAttribute("CategoryFontColor"), out defaultCategoryColor);
                        this.CategoryFont.Font = new System.Drawing.Font(defaultFontFamilyName, defaultCategoryFontSize);
                        this.CategoryFont.ForeColor = Color.FromArgb(defaultCategoryColor);
                        this.CategoryFont.Text = this.CategoryFont.Font.FontFamily.Name;
                    }
                    defaultFontFamilyName = this.CurrentWebMenu.DocumentElement.GetAttribute("CommentsFontFamilyName");
                    if (!string.IsNullOrEmpty(defaultFontFamilyName))
                    {
                        float defaultCommentsFontSize = 9f;
                        if (float.TryParse(this.CurrentWebMenu.DocumentElement.GetAttribute("CommentsFontSize"), NumberStyles.Number, CultureInfo.GetCultureInfo(1033), out defaultCommentsFontSize))
                        {
                            if (defaultCommentsFontSize > 500f)
                            {
                                float.TryParse(this.CurrentWebMenu.DocumentElement.GetAttribute("CommentsFontSize"), NumberStyles.Number, CultureInfo.GetCultureInfo(1032), out defaultCommentsFontSize);
                            }
                            defaultCommentsFontSize *= 1.7f;
                        }
                        else
                        {
                            defaultCommentsFontSize  =  9f;
                            defaultCommentsFontSize *= 1.7f;
                        }
                        int defaultCommentsColor = 0;
                        int.TryParse(this.CurrentWebMenu.DocumentElement.GetAttribute("CommentsFontColor"), out defaultCommentsColor);
                        this.CommentsFont.Font = new System.Drawing.Font(defaultFontFamilyName, defaultCommentsFontSize);
                        this.CommentsFont.ForeColor = Color.FromArgb(defaultCommentsColor);
                        this.CommentsFont.Text = this.CommentsFont.Font.FontFamily.Name;
                    }
                    this.CurrentWebMenu.Save(webMenuFile.Directory.FullName + "\\WebMenu" + fileSuffix + ".xml");
                    this.CurrentWebMenu.Load(webMenuFile.Directory.FullName + "\\WebMenu" + fileSuffix + ".xml");
                    int defaultPageNumber = 1;
                    this.Pages.Items.Clear();
                    foreach (object childNode2 in this.CurrentWebMenu.DocumentElement.ChildNodes)
                    {
                        XmlElement pageElement2 = (XmlElement)childNode2;
                        if (!(pageElement2.Name != "Page"))
                        {
                            ComboBox.ObjectCollection items2 = this.Pages.Items;
                            string pageName2 = "Page - ";
                            int page = defaultPageNumber++;
                            items2.Add(new ProductsUI.PageItem(pageName2 + page.ToString(), pageElement2));
                            if (this.Pages.Items.Count == 1)
                            {
                                this.Pages.SelectedItem = this.Pages.Items[0];
                                this.CurrentPageElement = pageElement2;
                            }
                        }
                    }
                    this.ProductFont.Text = this.ProductFont.Font.FontFamily.Name;
                    this.CurrentPageElement = (this.CurrentWebMenu.DocumentElement.ChildNodes[0] as XmlElement);
                    this.ShowPage();
                }
            }
            finally
            {
                this.OnLoadMenu = false;
                this.ShowPage();
                string webMenuPath = "";
                if (this.CurrentWebMenu != null)
                {
                    webMenuPath = new Uri(this.CurrentWebMenu.BaseURI).LocalPath;
                    this.FileName.Text = webMenuPath.Replace("/", "\\");
                }
            }
        }
    }
}
