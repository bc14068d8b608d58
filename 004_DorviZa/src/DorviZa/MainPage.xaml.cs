/*
 * Builds one page of a priced product list from XML into two StackPanel columns. LoadData reads
 * the page background and margins and the document-wide font settings, then calls LoadColumn for
 * the left column element and then the right one. LoadColumn walks Product, Image and Offer
 * elements and emits category headings, names, prices, notes and pictures; GetCategoryAttributes
 * and GetCategoryName decide the headings and the price columns. State shared across calls is the
 * categoryName property and the CategoryAttributeGridColumnsInfo list, so columns and pages must
 * be loaded in reading order. Layout is forced repeatedly so that measured sizes can feed later
 * steps.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Xml;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Effects;
using System.Windows.Media.Imaging;
using System.Windows.Shapes;
using System.Windows.Input;


namespace DorviZa
{
   
    public partial class MainPage : UserControl
    {
        /// <summary>
        /// Culture whose texts are the element attributes themselves. When the requested culture's
        /// Name equals this one's, GetCategoryName and LoadColumn skip the lg_ translation
        /// children. Left null, its Name counts as the empty string.
        /// </summary>
        public CultureInfo DefaultCulture;

        public MainPage()
        {
            // Must run before LoadData, which writes to LeftColumn, RightColumn and
            // ProductColumnA.
            InitializeComponent();
        }

        /// <summary>
        /// One price column of the category being laid out. The header grid built with the heading
        /// and every product row's price grid register here, and all of them later get column
        /// ColumnIndex set to MaxWidh, so prices line up under their labels.
        /// </summary>
        private class CategoryAttributeGridColumnInfo
        {
            /// <summary>
            /// Position in each registered grid's ColumnDefinitions; equals the index of the
            /// attribute name in the category's list of price columns.
            /// </summary>
            public int ColumnIndex;
            /// <summary>
            /// Widest width seen so far: it starts at the header label's measured width and grows
            /// to any wider product price plus the left and right price margins.
            /// </summary>
            public double MaxWidh;
            /// <summary>
            /// Grids whose column at ColumnIndex receives MaxWidh; the header grid comes first,
            /// then one grid per product row.
            /// </summary>
            public List<Grid> PriceGrids = new List<Grid>();
        }

        /// <summary>
        /// Entries for the category being laid out. The list lives on the instance, so it survives
        /// from the left column to the right one and from one LoadData call to the next; it is
        /// written into the grids and replaced when a new heading starts, and written again at the
        /// end of each LoadColumn.
        /// </summary>
        private List<CategoryAttributeGridColumnInfo> CategoryAttributeGridColumnsInfo = new List<CategoryAttributeGridColumnInfo>();
        

        /// <summary>
        /// Fills this page from its XML element. lastCategoryName brings in the heading in force at
        /// the end of the previous page and returns the one in force after this page, so a category
        /// running over a page break gets no repeated heading. A null page element changes nothing,
        /// lastCategoryName included.
        /// </summary>
        public void LoadData(XmlElement pageElement, Dictionary<string, XmlElement> productPrices, CultureInfo culture, ref string lastCategoryName)
        {
            if (pageElement == null) return;
            ImageBrush background = new ImageBrush();

            Image BackGroudImage = null;

            // The background picture is looked up by ID among the ImageData children of the
            // document root, and the first with a matching ImageID wins. A match whose ImageData
            // attribute is empty decodes to null, so the page falls through to the colour branch.
            string backGroundImageID = pageElement.GetAttribute("BackGroundImageID");
            foreach (XmlElement imageDataElement in pageElement.OwnerDocument.DocumentElement.SelectNodes("ImageData"))
            {


                if (backGroundImageID == imageDataElement.GetAttribute("ImageID"))
                {
                    BackGroudImage = ImageFromBase64String(imageDataElement.GetAttribute("ImageData"));
                    break;
                }


            }
            if (BackGroudImage != null)
            {
              
                background.ImageSource = BackGroudImage.Source;
                // Stretch.None is the default; a StretchType naming a Stretch member, such as
                // Uniform or Fill, replaces it, and text that Enum.Parse rejects is swallowed so
                // None stays.
                background.Stretch = Stretch.None;
                string stretchValue = pageElement.GetAttribute("StretchType");
                if (!string.IsNullOrEmpty(stretchValue))
                {
                    try
                    {
                        background.Stretch =(Stretch) Enum.Parse(typeof(Stretch), stretchValue);
                    }
                    catch (Exception)
                    {
                       
                    }
                }

                // Only ProductColumnA gets the background; the two columns draw on top of it.
                this.ProductColumnA.Background = background;
            }
            else
            {
                int backColorValue = 0;
                // BackGroundColor is one signed integer packing alpha, red, green and blue from
                // the high byte down, and each cast keeps the low 8 bits of its shift. For example
                // -16776961 is 0xFF0000FF and gives A 255, R 0, G 0, B 255. A missing or
                // non-integer value falls back to the fixed colour below.
                if (int.TryParse(pageElement.GetAttribute("BackGroundColor"), out backColorValue))
                {
                    byte aa = (byte)(backColorValue >> 24);
                    byte rr = (byte)(backColorValue >> 16);
                    byte gg = (byte)(backColorValue >> 8);
                    byte bb = (byte)backColorValue;
                    this.ProductColumnA.Background = new SolidColorBrush(Color.FromArgb(aa, rr, gg, bb));
                }
                else
                {
                    this.ProductColumnA.Background = new SolidColorBrush(Color.FromArgb(255, 249, 237, 220));
                }
            }


            // The page's first two child nodes are the left and right columns. A child that is not
            // an element, or a missing second child, gives null, and LoadColumn then leaves that
            // column empty.
            XmlElement firstColumn = pageElement.ChildNodes[0] as XmlElement;
            XmlElement secondColumn = pageElement.ChildNodes[1] as XmlElement;

            DropShadowEffect effect = new DropShadowEffect();
            effect.Color = new Color { A = 255, B = 100, G = 0, R = 180 };





           // Each margin side is an integer attribute of the page. Missing or non-integer text
           // leaves 0, because TryParse writes 0 on failure. The column margins are applied at
           // once; the item margins below are handed to LoadColumn for every row.
           int leftcolumnleftmargin=0;
            int leftcolumntopmargin=0;
            int leftcolumnrightmargin=0;
             int leftcolumnbottommargin=0;
             int.TryParse(pageElement.GetAttribute("LeftColumnLeftMargin"), out leftcolumnleftmargin);
            int.TryParse(pageElement.GetAttribute("LeftColumnTopMargin"), out leftcolumntopmargin);
            int.TryParse(pageElement.GetAttribute("LeftColumnRightMargin"), out leftcolumnrightmargin);
            int.TryParse(pageElement.GetAttribute("LeftColumnBottomMargin"), out leftcolumnbottommargin);

            this.LeftColumn.Margin = new Thickness(leftcolumnleftmargin, leftcolumntopmargin, leftcolumnrightmargin, leftcolumnbottommargin);


            int rightcolumnleftmargin =0;
            int rightcolumntopmargin =0;
            int rightcolumnrightmargin =0;
            int rightcolumnbottommargin = 0;
            
            int.TryParse(pageElement.GetAttribute("RightColumnLeftMargin"), out rightcolumnleftmargin);
            int.TryParse(pageElement.GetAttribute("RightColumnTopMargin"), out rightcolumntopmargin);
            int.TryParse(pageElement.GetAttribute("RightColumnRightMargin"), out rightcolumnrightmargin);
            int.TryParse(pageElement.GetAttribute("RightColumnBottomMargin"), out rightcolumnbottommargin);
            this.RightColumn.Margin = new Thickness(rightcolumnleftmargin, rightcolumntopmargin, rightcolumnrightmargin, rightcolumnbottommargin);

        int productLeftmargin =0;
            int productTopmargin =0;
            int productRightmargin =0;
            int productBottommargin =0;
            int.TryParse(pageElement.GetAttribute("ProductLeftMargin"), out productLeftmargin);
            int.TryParse(pageElement.GetAttribute("ProductTopMargin"), out productTopmargin);
            int.TryParse(pageElement.GetAttribute("ProductRightMargin"), out productRightmargin);
            int.TryParse(pageElement.GetAttribute("ProductBottomMargin"), out productBottommargin);

            // Product, comment, photo, price and category margins follow the same rule: one
            // attribute per side, 0 when absent or unreadable.
            Thickness productMargin = new Thickness(productLeftmargin, productTopmargin, productRightmargin, productBottommargin); ;



            int commentsLefttmargin =0;
            int commentsToptmargin =0;
            int commentsRighttmargin =0;
            int commentsBottomtmargin =0;

            int.TryParse(pageElement.GetAttribute("CommentsLeftMargin"), out commentsLefttmargin);
            int.TryParse(pageElement.GetAttribute("CommentsTopMargin"), out commentsToptmargin);
            int.TryParse(pageElement.GetAttribute("CommentsRightMargin"), out commentsRighttmargin);
            int.TryParse(pageElement.GetAttribute("CommentsBottomMargin"), out commentsBottomtmargin);
            Thickness commentsMargin = new Thickness(commentsLefttmargin, commentsToptmargin, commentsRighttmargin, commentsBottomtmargin);


            int photoLefttmargin =0;
            int photoToptmargin =0;
            int photoRighttmargin =0;
            int photoBottomtmargin=0;
            int.TryParse(pageElement.GetAttribute("PhotoLeftMargin"), out photoLefttmargin);
            int.TryParse(pageElement.GetAttribute("PhotoTopMargin"), out photoToptmargin);
            int.TryParse(pageElement.GetAttribute("PhotoRightMargin"), out photoRighttmargin);
            int.TryParse(pageElement.GetAttribute("PhotoBottomMargin"), out photoBottomtmargin);

            Thickness photoMargin = new Thickness(photoLefttmargin, photoToptmargin, photoRighttmargin, photoBottomtmargin);



            int priceLefttmargin =0;
            int priceToptmargin=0;
            int priceRighttmargin =0;
            int priceBottomtmargin =0;
            int.TryParse(pageElement.GetAttribute("PriceLeftMargin"), out priceLefttmargin);
            int.TryParse(pageElement.GetAttribute("PriceTopMargin"), out priceToptmargin);
            int.TryParse(pageElement.GetAttribute("PriceRightMargin"), out priceRighttmargin);
            int.TryParse(pageElement.GetAttribute("PriceBottomMargin"), out priceBottomtmargin);
            Thickness priceMargin = new Thickness(priceLefttmargin, priceToptmargin, priceRighttmargin, priceBottomtmargin);



            int categoryLefttmargin =0;
            int categoryToptmargin =0;
            int categoryRighttmargin =0;
            int categoryBottomtmargin =0;
            int.TryParse(pageElement.GetAttribute("CategoryLeftMargin"), out categoryLefttmargin);
            int.TryParse(pageElement.GetAttribute("CategoryTopMargin"), out categoryToptmargin);
            int.TryParse(pageElement.GetAttribute("CategoryRightMargin"), out categoryRighttmargin);
            int.TryParse(pageElement.GetAttribute("CategoryBottomMargin"), out categoryBottomtmargin);
            Thickness categoryMargin = new Thickness(categoryLefttmargin, categoryToptmargin, categoryRighttmargin, categoryBottomtmargin);


            effect.ShadowDepth = 2;
            effect.Opacity = 0.8;
            double height = LeftColumn.ActualHeight;
            // Both columns are emptied, so calling LoadData again rebuilds the page instead of
            // appending to it.
            LeftColumn.Children.Clear();
            RightColumn.Children.Clear();
            FontFamily defaultFontFamily = this.FontFamily;

            // Fonts come from the document root, so every page shares them. Without a family name
            // the size, height and colour keep these defaults (5, 7 and the fixed colour); with
            // one, each value is parsed again, and a missing or unreadable size or height then
            // becomes 0, because TryParse writes 0 on failure.
            double productFontSize = 5;



            Color productFontColor = System.Windows.Media.Color.FromArgb(System.Convert.ToByte(255), System.Convert.ToByte(251), System.Convert.ToByte(0), System.Convert.ToByte(75));
            string productFontFamilyName = pageElement.OwnerDocument.DocumentElement.GetAttribute("ProductFontFamilyName");
            double productFontHeigh = 7;
            if (!String.IsNullOrEmpty(productFontFamilyName))
            {
                // LCID 1033 is en-US, so the decimal separator is a point whatever the machine
                // culture; NumberStyles.Any also allows signs, grouping separators and a currency
                // symbol.
                double.TryParse(pageElement.OwnerDocument.DocumentElement.GetAttribute("ProductFontSize"), NumberStyles.Any, CultureInfo.GetCultureInfo(1033), out productFontSize);
                int productFontColorInt = 0;
                // The colour uses the same packed ARGB integer as BackGroundColor; a missing value
                // gives 0, which is fully transparent black.
                int.TryParse(pageElement.OwnerDocument.DocumentElement.GetAttribute("ProductFontColor"), out productFontColorInt);

                byte a = (byte)(productFontColorInt >> 24); byte r = (byte)(productFontColorInt >> 16);
                byte g = (byte)(productFontColorInt >> 8); byte b = (byte)(productFontColorInt);

                productFontColor = System.Windows.Media.Color.FromArgb(a, r, g, b);
                double.TryParse(pageElement.OwnerDocument.DocumentElement.GetAttribute("ProductFontHeigh"), NumberStyles.Any, CultureInfo.GetCultureInfo(1033), out productFontHeigh);
            }
            FontStyle productFontStyle = FontStyles.Normal;
            // The style is matched against the exact names Italic, Normal and Oblique; any other
            // text, including another letter case, leaves Normal.
            if (FontStyles.Italic.ToString() == pageElement.OwnerDocument.DocumentElement.GetAttribute("ProductFontStyle"))
            {
                productFontStyle = FontStyles.Italic;
            }
            if (FontStyles.Normal.ToString() == pageElement.OwnerDocument.DocumentElement.GetAttribute("ProductFontStyle"))
            {
                productFontStyle = FontStyles.Normal;
            }
            if (FontStyles.Oblique.ToString() == pageElement.OwnerDocument.DocumentElement.GetAttribute("ProductFontStyle"))
            {
                productFontStyle = FontStyles.Oblique;
            }
            int productTypeWeight = 0;

            // A weight of 0, which is also the result of missing or bad text, means keep the
            // block's default weight. LoadColumn calls FontWeight.FromOpenTypeWeight only for
            // non-zero values, and that method accepts 1 to 999.
            int.TryParse(pageElement.OwnerDocument.DocumentElement.GetAttribute("ProductFontWeight"), out productTypeWeight);
            FontFamily priceFontFamily = this.FontFamily;
            double PriceFontSize = 5;
            double PriceFontHeigh = 7;
            Color PriceFontColor = System.Windows.Media.Color.FromArgb(System.Convert.ToByte(255), System.Convert.ToByte(251), System.Convert.ToByte(0), System.Convert.ToByte(75));
            string priceFontFamilyName = pageElement.OwnerDocument.DocumentElement.GetAttribute("PriceFontFamilyName");
            if (!String.IsNullOrEmpty(priceFontFamilyName))
            {
                double.TryParse(pageElement.OwnerDocument.DocumentElement.GetAttribute("PriceFontSize"), NumberStyles.Any, CultureInfo.GetCultureInfo(1033), out PriceFontSize);
                // The product and category fonts travel to LoadColumn as names and become
                // FontFamily objects per block there, while the price family is built once here.
                priceFontFamily = new FontFamily(priceFontFamilyName);

                int productPriceColorInt = 0;
                int.TryParse(pageElement.OwnerDocument.DocumentElement.GetAttribute("PriceFontColor"), out productPriceColorInt);

                byte a = (byte)(productPriceColorInt >> 24); byte r = (byte)(productPriceColorInt >> 16);
                byte g = (byte)(productPriceColorInt >> 8); byte b = (byte)(productPriceColorInt);

                PriceFontColor = System.Windows.Media.Color.FromArgb(a, r, g, b);
                double.TryParse(pageElement.OwnerDocument.DocumentElement.GetAttribute("PriceFontHeigh"), NumberStyles.Any, CultureInfo.GetCultureInfo(1033), out PriceFontHeigh);
            }

            FontStyle priceFontStyle = FontStyles.Normal;
            if (FontStyles.Italic.ToString() == pageElement.OwnerDocument.DocumentElement.GetAttribute("PriceFontStyle"))
            {
                priceFontStyle = FontStyles.Italic;
            }
            if (FontStyles.Normal.ToString() == pageElement.OwnerDocument.DocumentElement.GetAttribute("PriceFontStyle"))
            {
                priceFontStyle = FontStyles.Normal;
            }
            if (FontStyles.Oblique.ToString() == pageElement.OwnerDocument.DocumentElement.GetAttribute("PriceFontStyle"))
            {
                priceFontStyle = FontStyles.Oblique;
            }
            int priceTypeWeight;
            int.TryParse(pageElement.OwnerDocument.DocumentElement.GetAttribute("PriceFontWeight"), out priceTypeWeight);
            FontFamily defaultCategoryFontFamily = this.FontFamily;
            double CategoryFontSize = 5;
            double categoryFontHeigh = 7;
            Color CategoryFontColor = System.Windows.Media.Color.FromArgb(System.Convert.ToByte(255), System.Convert.ToByte(251), System.Convert.ToByte(0), System.Convert.ToByte(75));
            string categoryFontFamilyName = pageElement.OwnerDocument.DocumentElement.GetAttribute("CategoryFontFamilyName");
            if (!String.IsNullOrEmpty(categoryFontFamilyName))
            {
                double.TryParse(pageElement.OwnerDocument.DocumentElement.GetAttribute("CategoryFontSize"), NumberStyles.Any, CultureInfo.GetCultureInfo(1033), out CategoryFontSize);
             
                int categoryFontColorInt = 0;
                int.TryParse(pageElement.OwnerDocument.DocumentElement.GetAttribute("CategoryFontColor"), out categoryFontColorInt);

                byte a = (byte)(categoryFontColorInt >> 24); byte r = (byte)(categoryFontColorInt >> 16);
                byte g = (byte)(categoryFontColorInt >> 8); byte b = (byte)(categoryFontColorInt);


                CategoryFontColor = System.Windows.Media.Color.FromArgb(a, r, g, b);

                double.TryParse(pageElement.OwnerDocument.DocumentElement.GetAttribute("CategoryFontHeigh"), NumberStyles.Any, CultureInfo.GetCultureInfo(1033), out categoryFontHeigh);
            }

            FontStyle categoryFontStyle = FontStyles.Normal;
            if (FontStyles.Italic.ToString() == pageElement.OwnerDocument.DocumentElement.GetAttribute("CategoryFontStyle"))
            {
                categoryFontStyle = FontStyles.Italic;
            }
            if (FontStyles.Normal.ToString() == pageElement.OwnerDocument.DocumentElement.GetAttribute("CategoryFontStyle"))
            {
                categoryFontStyle = FontStyles.Normal;
            }
            if (FontStyles.Oblique.ToString() == pageElement.OwnerDocument.DocumentElement.GetAttribute("CategoryFontStyle"))
            {
                categoryFontStyle = FontStyles.Oblique;
            }
            int categoryTypeWeight =0;
            int.TryParse(pageElement.OwnerDocument.DocumentElement.GetAttribute("CategoryFontWeight"), out categoryTypeWeight);
            FontFamily commentsFontFamily = this.FontFamily;
            double commentsFontSize = 5;
            double commentsFontHeigh = 7;
            Color commentsFontColor = System.Windows.Media.Color.FromArgb(System.Convert.ToByte(255), System.Convert.ToByte(251), System.Convert.ToByte(0), System.Convert.ToByte(75));
            string commentsFontFamilyName = pageElement.OwnerDocument.DocumentElement.GetAttribute("CommentsFontFamilyName");
            if (!String.IsNullOrEmpty(commentsFontFamilyName))
            {
                // The comments family is also built once here; without a name it stays the
                // control's own FontFamily.
                commentsFontFamily = new FontFamily(commentsFontFamilyName);

                double.TryParse(pageElement.OwnerDocument.DocumentElement.GetAttribute("CommentsFontSize"), NumberStyles.Any, CultureInfo.GetCultureInfo(1033), out commentsFontSize);
                int commentsFontColorInt = 0;
                int.TryParse(pageElement.OwnerDocument.DocumentElement.GetAttribute("CommentsFontColor"), out commentsFontColorInt);

                byte a = (byte)(commentsFontColorInt >> 24); byte r = (byte)(commentsFontColorInt >> 16);
                byte g = (byte)(commentsFontColorInt >> 8); byte b = (byte)(commentsFontColorInt);

                commentsFontColor = System.Windows.Media.Color.FromArgb(a, r, g, b);

                double.TryParse(pageElement.OwnerDocument.DocumentElement.GetAttribute("CommentsFontHeigh"), NumberStyles.Any, CultureInfo.GetCultureInfo(1033), out commentsFontHeigh);
            }
            FontStyle commentsFontStyle = FontStyles.Normal;
            if (FontStyles.Italic.ToString() == pageElement.OwnerDocument.DocumentElement.GetAttribute("CommentsFontStyle"))
            {
                commentsFontStyle = FontStyles.Italic;
            }
            if (FontStyles.Normal.ToString() == pageElement.OwnerDocument.DocumentElement.GetAttribute("CommentsFontStyle"))
            {
                commentsFontStyle = FontStyles.Normal;
            }
            if (FontStyles.Oblique.ToString() == pageElement.OwnerDocument.DocumentElement.GetAttribute("CommentsFontStyle"))
            {
                commentsFontStyle = FontStyles.Oblique;
            }
            int commentsTypeWeight = 0;
            int.TryParse(pageElement.OwnerDocument.DocumentElement.GetAttribute("CommentsFontWeight"), out commentsTypeWeight);

            // categoryName is what LoadColumn compares against. Seeding it from the previous page
            // and reading it back after both columns makes the left column continue the previous
            // page and the right column continue the left.
            categoryName = lastCategoryName;

            // The left column must be loaded before the right one, because the right column's
            // first product compares its category with the last heading the left column left in
            // categoryName.
            LoadColumn(this.LeftColumn, productPrices, firstColumn, productFontSize, productFontColor, productFontFamilyName, productFontHeigh, productTypeWeight, productFontStyle, priceFontFamily, PriceFontSize, PriceFontColor, priceTypeWeight, priceFontStyle, CategoryFontSize, categoryFontHeigh, CategoryFontColor, categoryFontFamilyName, categoryTypeWeight, categoryFontStyle, commentsFontFamily, commentsFontSize, commentsFontColor, commentsFontHeigh, commentsTypeWeight, commentsFontStyle, productMargin, commentsMargin, photoMargin, priceMargin, categoryMargin, culture);
            LoadColumn(this.RightColumn, productPrices, secondColumn, productFontSize, productFontColor, productFontFamilyName, productFontHeigh, productTypeWeight, productFontStyle, priceFontFamily, PriceFontSize, PriceFontColor, priceTypeWeight, priceFontStyle, CategoryFontSize, categoryFontHeigh, CategoryFontColor, categoryFontFamilyName, categoryTypeWeight, categoryFontStyle, commentsFontFamily, commentsFontSize, commentsFontColor, commentsFontHeigh, commentsTypeWeight, commentsFontStyle, productMargin, commentsMargin, photoMargin, priceMargin, categoryMargin, culture);

            lastCategoryName = categoryName;
        
            // Forces a layout pass so the page's measured sizes are current when LoadData returns.
            this.UpdateLayout();

      
           double w= ProductColumnA.ActualWidth;
            

            double h = ProductColumnA.ActualHeight;



        }

        /// <summary>
        /// Returns the price column labels for the category that starts at productElement: the
        /// GroupAttribute names of the product's price group, kept only if a grouped product of
        /// this product or of a following Product with the same CategoryName uses them, plus an
        /// empty label in front when some product has an ungrouped or plain price. Returns an empty
        /// list when the product has no price entry or its group defines no attributes.
        /// </summary>
        private List<string> GetCategoryAttributes(XmlElement productElement, Dictionary<string, XmlElement> productPrices)
        {
       

            string productUID = productElement.GetAttribute("UID");
            // Products without an entry in productPrices get no price columns, and LoadColumn then
            // shows a single empty price for them.
            if (!productPrices.ContainsKey(productUID)) return new List<string>();

            // The price entry's parent is its group; groups marked HideOnInternet="True" are
            // passed over upward until an ancestor without that mark is found, and its
            // GroupAttribute children define the columns.
            XmlNode parentNode = productPrices[productUID].ParentNode;
            while (parentNode is XmlElement && (parentNode as XmlElement).GetAttribute("HideOnInternet") == "True")
            {
                parentNode = parentNode.ParentNode;
            }
            if (parentNode.SelectNodes("GroupAttribute").Count > 0)
            {
                List<string> attributes = new List<string>();
                foreach (XmlElement groupAttributeNode in parentNode.SelectNodes("GroupAttribute"))
                {
                    attributes.Add(groupAttributeNode.GetAttribute("Name"));
                }
                // attributesDeleted starts with every name and loses each one that a grouped
                // product's price entry names in GrouAttribute; whatever remains at the end is
                // removed from the result. Example: names Small and Large, this product's grouped
                // items priced only as Large, and the next product in the category with no grouped
                // items: the result is an empty label followed by Large.
                List<string> attributesDeleted = new List<string>(attributes);

                
                foreach (XmlElement groupedProductNode in productElement.SelectNodes("GroupedProduct"))
                {
                    if (productPrices.ContainsKey(groupedProductNode.GetAttribute("UID")))
                    {
                        // An empty GrouAttribute means an ungrouped price, which gets an
                        // empty-named column at the front, inserted at most once.
                        if (productPrices[groupedProductNode.GetAttribute("UID")].GetAttribute("GrouAttribute") == "" && !attributes.Contains(""))
                        {
                            attributes.Insert(0, "");
                        }
                        if (attributesDeleted.Contains(productPrices[groupedProductNode.GetAttribute("UID")].GetAttribute("GrouAttribute")))
                        {
                            attributesDeleted.Remove(productPrices[groupedProductNode.GetAttribute("UID")].GetAttribute("GrouAttribute"));
                        }
                    }
                }

                // A product with no GroupedProduct children has one plain price, so it also needs
                // the empty front column.
                if (productElement.SelectNodes("GroupedProduct").Count == 0 && !attributes.Contains(""))
                {
                    attributes.Insert(0, "");
                }

                // The scan of following siblings compares the raw CategoryName attribute, not the
                // translated heading. It ends at the first Product of another category and steps
                // over siblings of other names, such as Image or Offer.
                String lastCategory = productElement.GetAttribute("CategoryName");
                while (productElement.NextSibling != null)
                {
                    if (productElement.NextSibling.Name != "Product")
                    {
                        productElement = productElement.NextSibling as XmlElement;
                        continue;
                    }
                    if ((productElement.NextSibling as XmlElement).GetAttribute("CategoryName") != lastCategory)
                    {
                        break;
                    }
                    else
                    {
                        productElement = productElement.NextSibling as XmlElement;
                        foreach (XmlElement groupedProductNode in productElement.SelectNodes("GroupedProduct"))
                        {
                            if (productPrices.ContainsKey(groupedProductNode.GetAttribute("UID")))
                            {
                                if (productPrices[groupedProductNode.GetAttribute("UID")].GetAttribute("GrouAttribute") == "" && !attributes.Contains(""))
                                {
                                    attributes.Insert(0, "");
                                }
                                if (attributesDeleted.Contains(productPrices[groupedProductNode.GetAttribute("UID")].GetAttribute("GrouAttribute")))
                                {
                                    attributesDeleted.Remove(productPrices[groupedProductNode.GetAttribute("UID")].GetAttribute("GrouAttribute"));
                                }
                            }
                        }
                        if (productElement.SelectNodes("GroupedProduct").Count == 0 && !attributes.Contains(""))
                        {
                            attributes.Insert(0, "");
                        }
                    }
                }
                // Only names that no scanned product uses are dropped, so a column stays even if a
                // single product in the category fills it.
                foreach (string attributeDelted in attributesDeleted)
                {
                    attributes.Remove(attributeDelted);
                }
                return attributes;
            }
            else
            {
                return new List<string>();
            }
        }
        

        /// <summary>
        /// Heading text most recently emitted, or inherited from the previous page or column; each
        /// product's translated category name is compared with it to decide when a new heading
        /// starts.
        /// </summary>
        private string categoryName { get; set; }

        /// <summary>
        /// Returns the heading for element in culture. A translation is looked for only when
        /// culture is given and its Name differs from DefaultCulture's: the child lg_catname, then
        /// its child named after the culture (for example de-DE), whose inner text is used. Any
        /// missing step falls back to the CategoryName attribute, which is empty when absent.
        /// </summary>
        public string GetCategoryName(XmlElement element,CultureInfo culture)
        {
            string defaultLanguage = "";
            if (DefaultCulture != null)
            {
                defaultLanguage = DefaultCulture.Name;
            }

            string selectedLanguage = null;
            if (culture != null)
            {
                selectedLanguage = culture.Name;
            }
                if (selectedLanguage != null && selectedLanguage != defaultLanguage )
                {
                    XmlElement lg_node = element.SelectSingleNode("lg_catname") as XmlElement;
                    if (lg_node != null)
                    {
                        XmlElement lg_i_node = lg_node.SelectSingleNode(selectedLanguage) as XmlElement;
                        if (lg_i_node != null)
                        {
                            return lg_i_node.InnerText;
                        }
                        else
                        {
                            return element.GetAttribute("CategoryName");
                        }
                    }
                    else
                    {
                        return element.GetAttribute("CategoryName");
                    }

                }
                else
                {
                    return element.GetAttribute("CategoryName");
                }
           
        
        }

        /// <summary>
        /// Renders one column element into the given StackPanel with the styles and margins
        /// prepared by LoadData, reading and updating categoryName and
        /// CategoryAttributeGridColumnsInfo. Because later steps read ActualWidth and ActualHeight,
        /// it calls UpdateLayout after adding elements, so each measurement reflects what is
        /// already in the column.
        /// </summary>
        private void LoadColumn(StackPanel column, Dictionary<string, XmlElement> productPrices, XmlElement firstColumn,double productFontSize,Color productFontColor,string productFontFamilyName,double productFontHeigh,int productTypeWeight,FontStyle productFontStyle,FontFamily priceFontFamily, double PriceFontSize, Color PriceFontColor, int priceTypeWeight, FontStyle priceFontStyle, double CategoryFontSize, double categoryFontHeigh, Color CategoryFontColor, string categoryFontFamilyName, int categoryTypeWeight, FontStyle categoryFontStyle, FontFamily commentsFontFamily, double commentsFontSize, Color commentsFontColor, double commentsFontHeigh, int commentsTypeWeight, FontStyle commentsFontStyle, Thickness productMargin, Thickness commentsMargin, Thickness photoMargin, Thickness priceMargin, Thickness categoryMargin, CultureInfo culture)
        {

            // Grids holding a red Line and a copy of a price text; once layout has measured the
            // texts, each line's X2 is set to its text's width.
            List<Grid> discountLines = new List<Grid>();



            // Filler added after all items; its bottom margin is 300 minus the summed height of
            // headings, product rows, notes and images, so 220 units of content give a filler
            // margin of 80. Offers are not counted.
            TextBlock spaceBlock = null;
            double elementSum = 0;

            
                spaceBlock = new TextBlock();

                elementSum = 0;
          
                List<string> priceColumnsGroups=null;
                List<double> maxPriceWidhs = null;
                Grid grid = null;

            // A null column element adds nothing to the column, not even the filler.
            if (firstColumn == null) return;
            // The column's parent is the page element; price label rotation and the price cell
            // margin are page attributes, while the label font comes from the document root.
            XmlElement menuElement = firstColumn.ParentNode as XmlElement;
            int angle = 0;
            int centerx = 0;
            int centery = 0;
            bool newRotationFormat = false;

            int.TryParse(menuElement.GetAttribute("PriceLabelAngle"), out angle);
            int.TryParse(menuElement.GetAttribute("PriceLabelCenterX"), out centerx);
            int.TryParse(menuElement.GetAttribute("PriceLabelCenterY"), out centery);
            bool.TryParse(menuElement.GetAttribute("NewRotationFormat"), out newRotationFormat);
            int priceLabelLefttmargin = 0;
            int priceLabelToptmargin = 0;
            int priceLabelRighttmargin = 0;
            int priceLabelBottomtmargin = 0;
            int.TryParse(menuElement.GetAttribute("PriceLabelLeftMargin"), out priceLabelLefttmargin);
            int.TryParse(menuElement.GetAttribute("PriceLabelTopMargin"), out priceLabelToptmargin);
            int.TryParse(menuElement.GetAttribute("PriceLabelRightMargin"), out priceLabelRighttmargin);
            int.TryParse(menuElement.GetAttribute("PriceLabelBottomMargin"), out priceLabelBottomtmargin);
            Thickness priceLabelMargin = new Thickness(priceLabelLefttmargin, priceLabelToptmargin, priceLabelRighttmargin, priceLabelBottomtmargin);

            // Rotation settings: PriceLabelAngle in degrees, and CenterX and CenterY, which also
            // become the label's left and bottom margin.
            Thickness priceLabelRotationMargin = new Thickness(centerx, 0, 0, centery);
            FontFamily defaultPriceLabelFontFamily = this.FontFamily;
            double PriceLabelFontSize = 5;
            
            Color PriceLabelFontColor = System.Windows.Media.Color.FromArgb(System.Convert.ToByte(255), System.Convert.ToByte(251), System.Convert.ToByte(0), System.Convert.ToByte(75));
            // Same defaulting as the fonts in LoadData: without a family name the label keeps size
            // 5 and the fixed colour; with one, an unreadable size becomes 0.
            string PriceLabelFontFamilyName = menuElement.OwnerDocument.DocumentElement.GetAttribute("PriceLabelFontFamilyName");
                double PriceLabelFontHeigh=7;
            if (!String.IsNullOrEmpty(PriceLabelFontFamilyName))
            {
               
                double.TryParse(menuElement.OwnerDocument.DocumentElement.GetAttribute("PriceLabelFontSize"), NumberStyles.Any, CultureInfo.GetCultureInfo(1033), out PriceLabelFontSize);
                int priceLabelColorInt = 0;
                int.TryParse(menuElement.OwnerDocument.DocumentElement.GetAttribute("PriceLabelFontColor"), out priceLabelColorInt);

                byte a = (byte)(priceLabelColorInt >> 24); byte r = (byte)(priceLabelColorInt >> 16);
                byte g = (byte)(priceLabelColorInt >> 8); byte b = (byte)(priceLabelColorInt);

                PriceLabelFontColor = System.Windows.Media.Color.FromArgb(a, r, g, b);
                double.TryParse(menuElement.OwnerDocument.DocumentElement.GetAttribute("PriceLabelFontHeigh"), NumberStyles.Any, CultureInfo.GetCultureInfo(1033), out PriceLabelFontHeigh);
            }
            FontStyle PriceLabelFontStyle = FontStyles.Normal;
            if (FontStyles.Italic.ToString() == menuElement.OwnerDocument.DocumentElement.GetAttribute("PriceLabelFontStyle"))
            {
                PriceLabelFontStyle = FontStyles.Italic;
            }
            if (FontStyles.Normal.ToString() == menuElement.OwnerDocument.DocumentElement.GetAttribute("PriceLabelFontStyle"))
            {
                PriceLabelFontStyle = FontStyles.Normal;
            }
            if (FontStyles.Oblique.ToString() == menuElement.OwnerDocument.DocumentElement.GetAttribute("PriceLabelFontStyle"))
            {
                PriceLabelFontStyle = FontStyles.Oblique;
            }
            int PriceLabelTypeWeight = 0;
            int.TryParse(menuElement.OwnerDocument.DocumentElement.GetAttribute("PriceLabelFontWeight"), out PriceLabelTypeWeight);






            // True until the column's first Product, which always gets heading processing, so each
            // column starts with its own price label row and fresh width bookkeeping even when the
            // category continues.
            bool isFirstRun = true;
            foreach (XmlElement element in firstColumn.ChildNodes)
            {
                if (element.Name == "Product")
                {
                    
                    // A heading is processed when the translated category differs from the last
                    // one, or for the column's first product.
                    if (categoryName != GetCategoryName(element,culture) || isFirstRun)
                    {
                        // Price columns are derived once per heading, from the first product of
                        // the category, and reused for every product until the next heading.
                        priceColumnsGroups = GetCategoryAttributes(element, productPrices);
                        maxPriceWidhs = null;

                        // Before a new category starts, the previous category's widths are written
                        // into all its grids; the list is then replaced, so each category's
                        // columns are sized on their own.
                        foreach (CategoryAttributeGridColumnInfo priceColumnInfo in CategoryAttributeGridColumnsInfo)
                        {
                            foreach (Grid priceGrid in priceColumnInfo.PriceGrids)
                            {
                                priceGrid.ColumnDefinitions[priceColumnInfo.ColumnIndex].Width = new GridLength(priceColumnInfo.MaxWidh);
                            }
                        }
                        CategoryAttributeGridColumnsInfo = new List<CategoryAttributeGridColumnInfo>();

                        // The heading block wraps and takes the category font; a family is set
                        // only when a name was given, and the weight only when non-zero.
                        TextBlock categoryBlock = new TextBlock();
                        categoryBlock.Text = GetCategoryName(element,culture);
                        categoryBlock.FontSize = CategoryFontSize;
                        if (!string.IsNullOrEmpty(categoryFontFamilyName))
                        {
                            categoryBlock.FontFamily = new FontFamily(categoryFontFamilyName);
                        }
                        if (categoryTypeWeight != 0)
                        {
                            categoryBlock.FontWeight = FontWeight.FromOpenTypeWeight(categoryTypeWeight);
                        }
                        categoryBlock.FontStyle = categoryFontStyle;
                        categoryBlock.Foreground = new SolidColorBrush(CategoryFontColor);
                        categoryBlock.Margin = categoryMargin;
                        categoryBlock.TextWrapping = TextWrapping.Wrap;
                        grid = new Grid();
                        categoryBlock.SetValue(Grid.ColumnProperty, 0);
                        // The heading text is added only when the name really changed; when a
                        // column or page starts inside a continuing category, only the price label
                        // row is shown.
                        if (categoryName != GetCategoryName(element,culture))
                        {
                            grid.Children.Add(categoryBlock);
                        }
                        
                        categoryName = GetCategoryName(element,culture);
                        Grid priceSGrid = null;
                        // With price columns, a label row is built: one grid column per attribute
                        // name, each holding the name as text (the empty name gives an empty
                        // label), rotated by PriceLabelAngle.
                        if (priceColumnsGroups.Count > 0)
                        {
                            priceSGrid = new Grid();
                            priceSGrid.HorizontalAlignment = HorizontalAlignment.Right;
                            priceSGrid.Margin = priceMargin;
                            priceSGrid.SetValue(Grid.ColumnProperty, 1);

                            int i = 0;
                            grid.Children.Add(priceSGrid);
                            foreach (string priceColumn in priceColumnsGroups)
                            {
                                priceSGrid.ColumnDefinitions.Add(new ColumnDefinition());

                                TextBlock priceBlock = new TextBlock();


                                if (!String.IsNullOrEmpty(PriceLabelFontFamilyName))
                                {
                                    priceBlock.FontFamily = new FontFamily(PriceLabelFontFamilyName);
                                }
                                if (PriceLabelTypeWeight != 0)
                                {
                                    priceBlock.FontWeight = FontWeight.FromOpenTypeWeight(PriceLabelTypeWeight);
                                }
                                priceBlock.FontSize = PriceLabelFontSize;
                                priceBlock.Foreground = new SolidColorBrush(PriceLabelFontColor);

                                priceBlock.HorizontalAlignment = HorizontalAlignment.Left;
                                priceBlock.Margin = priceLabelRotationMargin;

                                // An origin of 0.5, 0.5 rotates about the middle of the label; as
                                // a render transform, the rotation does not change the space
                                // layout reserves for it.
                                priceBlock.RenderTransformOrigin = new Point(0.5, 0.5);
                                priceBlock.RenderTransform = new RotateTransform();

                                (priceBlock.RenderTransform as RotateTransform).Angle = angle;

                                // Without NewRotationFormat, CenterX and CenterY also move the
                                // rotation point away from that middle by the given units; with
                                // it, only the middle is used.
                                if (!newRotationFormat)
                                {
                                    (priceBlock.RenderTransform as RotateTransform).CenterX = centerx;

                                    (priceBlock.RenderTransform as RotateTransform).CenterY = centery;
                                }
                                else
                                {
                                    priceBlock.Margin = new Thickness(centerx, centery, 0, 0);


                                }




                                if (PriceLabelTypeWeight != 0)
                                {
                                    priceBlock.FontWeight = FontWeight.FromOpenTypeWeight(PriceLabelTypeWeight);
                                }
                                priceBlock.FontStyle = PriceLabelFontStyle;


                                priceBlock.Text = priceColumn;


                                // Whichever branch ran above, the label ends with CenterX as its
                                // left margin and CenterY as its bottom margin.
                                priceBlock.Margin = priceLabelRotationMargin;
                                // i++ places each label in the next column, matching its index in
                                // priceColumnsGroups.
                                priceBlock.SetValue(Grid.ColumnProperty, i++);


                                priceSGrid.Children.Add(priceBlock);
                                FormattedText formattedText = new FormattedText(
    priceBlock.Text,
    CultureInfo.CurrentCulture,
    FlowDirection.LeftToRight,
    new Typeface(priceBlock.FontFamily, priceBlock.FontStyle, priceBlock.FontWeight, priceBlock.FontStretch),
    priceBlock.FontSize,
    priceBlock.Foreground);
                                double ff = formattedText.Width;
                            }
                        }

                       

                        column.Children.Add(grid);

                        FormattedText formattedText3 = new FormattedText(
    categoryBlock.Text,
    CultureInfo.CurrentCulture,
    FlowDirection.LeftToRight,
    new Typeface(categoryBlock.FontFamily, categoryBlock.FontStyle, categoryBlock.FontWeight, categoryBlock.FontStretch ),
    categoryBlock.FontSize,
    categoryBlock.Foreground);
                        
                        // Layout must run here so the label widths read next are real; an element
                        // not yet laid out reports ActualWidth 0.
                        this.UpdateLayout();
                        if (priceSGrid != null)
                        {
                            // All labels get the width of the widest, so rotated labels share one
                            // box, and with a positive angle their text is right-aligned in it.
                            // Example: labels 30 and 42 wide both become 42 wide.
                            double maxSpaceSize = 0;
                            foreach (TextBlock obj in priceSGrid.Children)
                            {
                                if (maxSpaceSize < obj.ActualWidth) {
                                    maxSpaceSize = obj.ActualWidth;
                                }
                                
                            }
                            if (maxSpaceSize > 0)
                            {

                                foreach (TextBlock priceBlock in priceSGrid.Children)
                                {
                                    priceBlock.Width = maxSpaceSize;
                                    if (angle > 0)
                                    {
                                        priceBlock.TextAlignment = TextAlignment.Right;
                                    }
                                }
                            }

                            // One entry per label column, holding the label's width from the
                            // layout pass above as the column's starting MaxWidh and the header
                            // grid as the first grid to resize. Product rows of this category then
                            // add their grids and widen entries by index.
                            foreach (FrameworkElement spaceBlock2 in priceSGrid.Children)
                            {


                                if (maxPriceWidhs == null)
                                {
                                    maxPriceWidhs = new List<double>();
                                }
                                if (spaceBlock2.ActualWidth == 0)
                                {
                                    maxPriceWidhs.Add(0);
                                }
                                else
                                {
                                    maxPriceWidhs.Add(spaceBlock2.ActualWidth);
                                }
                                CategoryAttributeGridColumnInfo priceColumnInfo = new CategoryAttributeGridColumnInfo();
                                priceColumnInfo.ColumnIndex = maxPriceWidhs.Count - 1;
                                priceColumnInfo.MaxWidh = maxPriceWidhs[maxPriceWidhs.Count - 1];
                                priceColumnInfo.PriceGrids.Add(priceSGrid);
                                CategoryAttributeGridColumnsInfo.Add(priceColumnInfo);
                               


                            }

       

                        }

                        // The heading row's height counts toward the filler calculation.
                        elementSum += grid.ActualHeight;
                    }
                    isFirstRun = false;
                    
                    // The product row grid defines no columns, so the name and the price panel
                    // share its single cell, and the price sits on the right through its right
                    // alignment.
                    Grid productGrid = new Grid();

                    TextBlock productBlock = new TextBlock();


                    productBlock.TextWrapping = TextWrapping.Wrap;
                    // Same language rule as GetCategoryName, applied to the product name: lg_name
                    // and its child named after the culture, else the Name attribute.
                    // selectedLanguage and defaultLanguage are reused below for the note.
                    string defaultLanguage = "";
                    if (DefaultCulture != null)
                    {
                        defaultLanguage = DefaultCulture.Name;
                    }
                    
                    string selectedLanguage = null;
                    if (culture != null)
                    {
                        selectedLanguage = culture.Name;
                    }
                        if (selectedLanguage != null && selectedLanguage != defaultLanguage)
                        {

                            XmlElement lg_node = element.SelectSingleNode("lg_name") as XmlElement;
                            if (lg_node != null)
                            {
                                XmlElement lg_i_node = lg_node.SelectSingleNode(selectedLanguage) as XmlElement;
                                if (lg_i_node != null)
                                { 
                                    productBlock.Text=lg_i_node.InnerText;
                                }
                                else
                                {
                                    productBlock.Text = element.GetAttribute("Name");
                                }

                            }
                            else
                            {
                                productBlock.Text = element.GetAttribute("Name");
                            }


                        }
                        else
                        {
                            productBlock.Text = element.GetAttribute("Name");
                        }

                  
                   
                    // Product name styling: the family only when a name was given, the weight only
                    // when non-zero.
                    productBlock.FontSize = productFontSize;
                    if (!string.IsNullOrEmpty(productFontFamilyName))
                    {
                        productBlock.FontFamily = new FontFamily(productFontFamilyName);
                    }
                    if (productTypeWeight != 0)
                    {
                        productBlock.FontWeight = FontWeight.FromOpenTypeWeight(productTypeWeight);
                    }
                    productBlock.FontStyle = productFontStyle;
                    productBlock.Foreground = new SolidColorBrush(productFontColor);
                
                    productBlock.Margin = productMargin;
                
         
                    productGrid.Children.Add(productBlock);
                    // A single price is shown when the category has no price columns or the
                    // product has no price entry; in the latter case its text stays empty.
                    if (priceColumnsGroups == null || priceColumnsGroups.Count == 0 || !productPrices.ContainsKey(element.GetAttribute("UID")))
                    {
          
                        
                            TextBlock priceBlock = new TextBlock();

                            if (productPrices.ContainsKey(element.GetAttribute("UID"))
                                )
                            {
                                // Commas become points and the text is read as en-US, so 12,5 and
                                // 12.5 both give 12.5, shown by the n format in the current
                                // culture (12.50 under en-US). A value such as 1.234,50 becomes
                                // 1.234.50, fails to parse and leaves 0, and a zero price leaves
                                // the text empty.
                                string valueString = productPrices[element.GetAttribute("UID")].GetAttribute("Price").Replace(",", ".");
                                double resultPrice = 0;
                                double.TryParse(valueString, NumberStyles.Number, CultureInfo.GetCultureInfo("en-US"), out resultPrice);

                                if (resultPrice != 0)
                                {
                                    priceBlock.Text = resultPrice.ToString("n");
                                }
                            }
                            priceBlock.FontFamily = priceFontFamily;
                            priceBlock.FontSize = PriceFontSize;
                            priceBlock.Foreground = new SolidColorBrush(PriceFontColor);

                            // SemiBold is the fallback; a non-zero PriceFontWeight replaces it.
                            priceBlock.FontWeight = FontWeights.SemiBold;

                            priceBlock.HorizontalAlignment = HorizontalAlignment.Right;

                            if (priceTypeWeight != 0)
                            {
                                priceBlock.FontWeight = FontWeight.FromOpenTypeWeight(priceTypeWeight);
                            }
                            priceBlock.FontStyle = priceFontStyle;

                            // A second block with the same text and style sits in a Grid above the
                            // price. When DiscountVizibleOnMenu is True that grid also gets a red
                            // line over the text; otherwise the lower price block is collapsed and
                            // only this copy shows.
                            TextBlock priceTransperentBlock = new TextBlock();
                            priceTransperentBlock.Text = priceBlock.Text;
                            priceTransperentBlock.FontFamily = priceFontFamily;
                            priceTransperentBlock.FontSize = PriceFontSize;
                            priceTransperentBlock.Foreground = new SolidColorBrush(PriceFontColor);

                            priceTransperentBlock.FontWeight = FontWeights.SemiBold;

                            priceTransperentBlock.HorizontalAlignment = HorizontalAlignment.Right;

                            if (priceTypeWeight != 0)
                            {
                                priceTransperentBlock.FontWeight = FontWeight.FromOpenTypeWeight(priceTypeWeight);
                            }
                            priceTransperentBlock.FontStyle = priceFontStyle;




                            Grid spaceBlock2 = new Grid();

                            // Registered even when no line is added; the final loop adjusts only
                            // grids whose first child is a Line.
                            discountLines.Add(spaceBlock2);

                            Line line = new Line();
                            line.Stroke = new SolidColorBrush(Colors.Red);
                            line.HorizontalAlignment = HorizontalAlignment.Right;
                            line.VerticalAlignment = System.Windows.VerticalAlignment.Center;
                            if (menuElement.OwnerDocument.DocumentElement.GetAttribute("DiscountVizibleOnMenu") == "True")
                            {
                                spaceBlock2.Children.Add(line);
                            }
                            else
                            {
                                priceBlock.Foreground = new SolidColorBrush(Colors.Transparent);
                                priceBlock.Visibility = Visibility.Collapsed;
                            }



                            // Added after the line, so in a grid with a line the line is child 0
                            // and this text child 1, the order the loop at the end of LoadColumn
                            // relies on.
                            spaceBlock2.Children.Add(priceTransperentBlock);

                            StackPanel spaceStackPanel = new StackPanel();
                            spaceStackPanel.Children.Add(spaceBlock2);
                            spaceStackPanel.Children.Add(priceBlock);
                            // The single price panel takes the page's price margins.
                            spaceStackPanel.Margin = priceMargin;

                            productGrid.Children.Add(spaceStackPanel);
                        

                    }
                    else
                    {

                        // With price columns, one cell per attribute name in the same order as the
                        // header, inside a right-aligned grid whose column widths are fixed later
                        // from CategoryAttributeGridColumnsInfo.
                        Grid priceSGrid = new Grid();
                        priceSGrid.HorizontalAlignment = HorizontalAlignment.Right;

                        priceSGrid.Margin = priceMargin;



                        priceSGrid.SetValue(Grid.ColumnProperty, 1);

                        int i = 0;
                        productGrid.Children.Add(priceSGrid);
                        foreach (string priceColumn in priceColumnsGroups)
                        {
                            TextBlock priceBlock = new TextBlock();

                            priceBlock.FontFamily = priceFontFamily;
                            priceBlock.FontSize = PriceFontSize;
                            priceBlock.Foreground = new SolidColorBrush(PriceFontColor);

                            priceBlock.FontWeight = FontWeights.SemiBold;

                            priceBlock.HorizontalAlignment = HorizontalAlignment.Center;

                            if (priceTypeWeight != 0)
                            {
                                priceBlock.FontWeight = FontWeight.FromOpenTypeWeight(priceTypeWeight);
                            }
                            priceBlock.FontStyle = priceFontStyle;



                            ColumnDefinition column2 = new ColumnDefinition();
                            priceSGrid.ColumnDefinitions.Add(column2);



                            // As in the single-price case, each cell stacks a grid (optional red
                            // line plus a copy of the text) above the price block itself.
                            Grid spaceBlock2 = new Grid();

                            Line line = new Line();
                            line.Stroke = new SolidColorBrush(Colors.Red);
                            line.HorizontalAlignment = HorizontalAlignment.Center;
                            line.VerticalAlignment = System.Windows.VerticalAlignment.Center;



                            TextBlock priceTransperentBlock = new TextBlock();
                            if (menuElement.OwnerDocument.DocumentElement.GetAttribute("DiscountVizibleOnMenu") == "True")
                            {
                                spaceBlock2.Children.Add(line);
                            }
                            else
                            {
                                priceBlock.Foreground = new SolidColorBrush(Colors.Transparent);
                                priceBlock.Visibility = Visibility.Collapsed;
                            }

                            priceTransperentBlock.FontFamily = priceFontFamily;
                            priceTransperentBlock.FontSize = PriceFontSize;
                            priceTransperentBlock.Foreground = new SolidColorBrush(PriceFontColor);

                            priceTransperentBlock.FontWeight = FontWeights.SemiBold;

                            priceTransperentBlock.HorizontalAlignment = HorizontalAlignment.Center;

                            if (priceTypeWeight != 0)
                            {
                                priceTransperentBlock.FontWeight = FontWeight.FromOpenTypeWeight(priceTypeWeight);
                            }
                            priceTransperentBlock.FontStyle = priceFontStyle;







                            StackPanel spaceStackPanel = new StackPanel();
                            spaceStackPanel.SetValue(Grid.ColumnProperty, i);
                            // Each price cell uses the page's PriceLabel margins, not the price
                            // margins.
                            spaceStackPanel.Margin = priceLabelMargin;

                            spaceStackPanel.Children.Add(spaceBlock2);
                            discountLines.Add(spaceBlock2);
                            spaceBlock2.Children.Add(priceTransperentBlock);

                            spaceStackPanel.Children.Add(priceBlock);



                            priceSGrid.Children.Add(spaceStackPanel);

                            // The cell's price comes from a grouped product whose price entry
                            // names this column in GrouAttribute. If several match, the last
                            // non-zero price read wins; if none match or all are 0, the cell stays
                            // empty.
                            foreach (XmlElement childProductElement in element.SelectNodes("GroupedProduct"))
                            {
                                if (productPrices.ContainsKey(childProductElement.GetAttribute("UID")))
                                {
                                    if (productPrices[childProductElement.GetAttribute("UID")].GetAttribute("GrouAttribute") == priceColumn)
                                    {
                                        if (productPrices.ContainsKey(childProductElement.GetAttribute("UID")))
                                        {
                                            string valueString = productPrices[childProductElement.GetAttribute("UID")].GetAttribute("Price").Replace(",", ".");
                                            double resultPrice = 0; double.TryParse(valueString, NumberStyles.Number, CultureInfo.GetCultureInfo("en-US"), out resultPrice);

                                            if (resultPrice != 0)
                                            {
                                                priceBlock.Text = resultPrice.ToString("n");
                                            }
                                        }
                                    }
                                }
                            }
                            // The copy above the price gets its text only now, once the price is
                            // known.
                            priceTransperentBlock.Text = priceBlock.Text;



                            FormattedText formattedText = new FormattedText(
                                        priceBlock.Text,
                                        CultureInfo.CurrentCulture,
                                        FlowDirection.LeftToRight,
                                        new Typeface(priceBlock.FontFamily, priceBlock.FontStyle, priceBlock.FontWeight, priceBlock.FontStretch),
                                        priceBlock.FontSize,
                                        priceBlock.Foreground);

                            // Width this cell needs: the text width measured with the block's font
                            // plus the left and right price margins, for example 28.5 + 4 + 4 =
                            // 36.5.
                            double priceWidth = formattedText.Width + priceMargin.Left + priceMargin.Right;

                            // Index i matches the header entry for the same column; this relies on
                            // the heading step having built one entry per name in
                            // priceColumnsGroups for the current category.
                            CategoryAttributeGridColumnsInfo[i].PriceGrids.Add(priceSGrid);
                           
                            // MaxWidh only grows, so the column ends as wide as its widest label
                            // or price.
                            if (CategoryAttributeGridColumnsInfo[i].MaxWidh < priceWidth)
                            {

                                CategoryAttributeGridColumnsInfo[i].MaxWidh = priceWidth;
                                
                            }

                            this.UpdateLayout();


                            ++i;
                        }


                    }
                    // The note falls back to ExtraLight unless CommentsFontWeight is non-zero.
                    TextBlock commentsBlock = new TextBlock();
               
                    commentsBlock.FontSize = commentsFontSize;
                    commentsBlock.FontFamily = commentsFontFamily;
                    commentsBlock.Foreground = new SolidColorBrush(commentsFontColor);
               
                    commentsBlock.FontWeight = FontWeights.ExtraLight;
                    if (commentsTypeWeight != 0)
                    {
                        commentsBlock.FontWeight = FontWeight.FromOpenTypeWeight(commentsTypeWeight);
                    }
                    commentsBlock.FontStyle = commentsFontStyle;
                  
                    string commentsText = "";
                    // The note text follows the same language rule through lg_note, falling back
                    // to the IngredientDescription attribute.
                    if (selectedLanguage != null && selectedLanguage != defaultLanguage)
                    {

                        XmlElement lg_node = element.SelectSingleNode("lg_note") as XmlElement;
                        if (lg_node != null)
                        {
                            XmlElement lg_i_node = lg_node.SelectSingleNode(selectedLanguage) as XmlElement;
                            if (lg_i_node != null)
                            {
                                commentsText = lg_i_node.InnerText;
                            }
                            else
                            {
                                commentsText = element.GetAttribute("IngredientDescription");
                            }

                        }
                        else
                        {
                            commentsText = element.GetAttribute("IngredientDescription");
                        }


                    }
                    else
                    {
                        commentsText = element.GetAttribute("IngredientDescription");
                    }


                    commentsBlock.Text = commentsText;

                    commentsBlock.TextWrapping = TextWrapping.Wrap;

                    commentsBlock.Margin = commentsMargin;

                    commentsBlock.MouseLeftButtonDown += ingredients_MouseLeftButtonDown;
                    // Product name blocks get MouseEnter and MouseLeave handlers, and the note
                    // block a left-button handler.
                    productBlock.MouseEnter += product_MouseEnter;

                    productBlock.MouseLeave += product_MouseLeave;

                    Grid commentsGrid = new Grid();
                    // An empty note leaves commentsGrid empty, and the grid is then not added to
                    // the column.
                    if (!String.IsNullOrEmpty(commentsBlock.Text))
                    {
                        commentsGrid.Children.Add(commentsBlock);
                    }

                    FormattedText formattedText1 = new FormattedText(
            productBlock.Text,
            CultureInfo.CurrentCulture,
            FlowDirection.LeftToRight,
            new Typeface(productBlock.FontFamily, productBlock.FontStyle, productBlock.FontWeight, productBlock.FontStretch),
            productBlock.FontSize,
            productBlock.Foreground);





                    commentsBlock.Margin = new Thickness(commentsMargin.Left, commentsMargin.Top, commentsMargin.Right, commentsMargin.Bottom);

                    FormattedText formattedText2 = new FormattedText(
                         commentsBlock.Text,
                        CultureInfo.CurrentCulture,
                        FlowDirection.LeftToRight,
                        new Typeface(commentsBlock.FontFamily, commentsBlock.FontStyle, commentsBlock.FontWeight, commentsBlock.FontStretch),
                        commentsBlock.FontSize,
                        commentsBlock.Foreground);






                    column.Children.Add(productGrid);
                    if (commentsGrid.Children.Count > 0)
                    {
                        column.Children.Add(commentsGrid);
                    }
                      
                    // Layout runs before the row and note heights are read for the filler sum.
                    this.UpdateLayout();




                    elementSum += productGrid.ActualHeight + commentsGrid.ActualHeight;
                }
                else if (element.Name == "Image")
                {
                    // Image elements carry their bitmap as base64 in ImageData; empty data decodes
                    // to null and the element is skipped.
                    Grid imageGrid = new Grid();
                    Image image = ImageFromBase64String(element.GetAttribute("ImageData"));
                    if (image == null) continue;

                    imageGrid.Children.Add(image);
                    column.Children.Add(imageGrid);

                    // Shown at half the bitmap's pixel width, with integer division: 301 pixels
                    // give a width of 150.
                    image.Width = (image.Source as BitmapImage).PixelWidth / 2;

                    image.HorizontalAlignment = HorizontalAlignment.Left;
                    image.Margin = photoMargin;


                    this.UpdateLayout();
                    // The height is measured with the current photo margin, before the element's
                    // own margins are applied below.
                    elementSum += imageGrid.ActualHeight;
                    int photoLefttmargin = 0;
                    int photoToptmargin = 0;
                    int photoRighttmargin = 0;
                    int photoBottomtmargin = 0;
                    // An Image element's own Photo margin attributes replace the page ones, absent
                    // values becoming 0. A left margin that would reach past the column's left
                    // edge becomes 0, for example column left margin 10 with photo left -15. The
                    // new value also carries over as the starting margin, and so the measured
                    // height, of later images in this column.
                    int.TryParse(element.GetAttribute("PhotoLeftMargin"), out photoLefttmargin);
                    int.TryParse(element.GetAttribute("PhotoTopMargin"), out photoToptmargin);
                    int.TryParse(element.GetAttribute("PhotoRightMargin"), out photoRighttmargin);
                    int.TryParse(element.GetAttribute("PhotoBottomMargin"), out photoBottomtmargin);
                    if (column.Margin.Left + photoLefttmargin < 0)
                    {
                        photoLefttmargin = 0;
                    }
                    photoMargin = new Thickness(photoLefttmargin, photoToptmargin, photoRighttmargin, photoBottomtmargin);
                    image.Margin = photoMargin;

                }
                else if (element.Name == "Offer")
                {

                    // Offer elements show only their Name with the product font and margin; they
                    // have no price, note or translation, and their height is not added to the
                    // filler sum.
                    Grid productGrid = new Grid();

                    TextBlock productBlock = new TextBlock();

                    productBlock.TextWrapping = TextWrapping.Wrap;

                   productBlock.Text = element.GetAttribute("Name");
                    productBlock.FontSize = productFontSize;
                   if (!String.IsNullOrEmpty(productFontFamilyName))
                    {
                        productBlock.FontFamily = new FontFamily(productFontFamilyName);
                    }
                    if (productTypeWeight != 0)
                    {
                        productBlock.FontWeight = FontWeight.FromOpenTypeWeight(productTypeWeight);
                    }
                   productBlock.FontStyle = productFontStyle;
                   productBlock.Foreground = new SolidColorBrush(productFontColor);

                    productBlock.Margin = productMargin;

       
                    productGrid.Children.Add(productBlock);
                    column.Children.Add(productGrid);




                }


                // Layout after every element keeps the column's sizes current for the next
                // element's measurements.
                this.UpdateLayout();



                double fff = column.ActualHeight;




            }
            // The filler margin is set only after every element has been measured and added to
            // elementSum.
            spaceBlock.Margin = new Thickness(0, 0, 0, 300 - elementSum);


            Grid emptygrid = new Grid();
            emptygrid.Children.Add(spaceBlock);
            column.Children.Add(emptygrid);
            this.UpdateLayout();
            // With all texts laid out, each red line is stretched from 0 to the width of the price
            // text it covers.
            foreach (Grid discountLine in discountLines)
            {

                if (discountLine.Children[0] is Line){
               ( discountLine.Children[0] as Line).X2 = (discountLine.Children[1] as TextBlock).ActualWidth;
            }
            }
            // The last category's widths are written here, since otherwise only a following
            // heading would write them. The list is not cleared, so the next column's first
            // product writes it once more before replacing it.
            foreach (CategoryAttributeGridColumnInfo priceColumnInfo in CategoryAttributeGridColumnsInfo)
            {
                foreach (Grid priceGrid in priceColumnInfo.PriceGrids)
                {
                    priceGrid.ColumnDefinitions[priceColumnInfo.ColumnIndex].Width = new GridLength(priceColumnInfo.MaxWidh);
                }
            }
            this.UpdateLayout();
        }

    

        /// <summary>
        /// Decodes base64 text into an Image backed by a BitmapImage. Empty text yields no bytes
        /// and returns null; text that is not valid base64 makes Convert.FromBase64String throw
        /// FormatException. The stream must be assigned between BeginInit and EndInit.
        /// </summary>
        public Image ImageFromBase64String(string base64)
        {
            MemoryStream str = new MemoryStream(System.Convert.FromBase64String(base64));
            if (str.Length == 0)
                return null;

            BitmapImage bim = new BitmapImage();

            bim.BeginInit();

            bim.StreamSource = str;

            bim.EndInit();

            return new Image() { Source = bim };
        }


     

    

        private void product_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            
        }

        private void image_Loaded(object sender, RoutedEventArgs e)
        {

            
        }



      

        /// <summary>
        /// Subscribed to MouseLeave of every product name block created in LoadColumn.
        /// </summary>
        private void product_MouseLeave(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Subscribed to MouseEnter of every product name block created in LoadColumn.
        /// </summary>
        private void product_MouseEnter(object sender, MouseEventArgs e)
        {
        }



        /// <summary>
        /// Subscribed to MouseLeftButtonDown of every note block created in LoadColumn.
        /// </summary>
        void ingredients_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
          
        }
        
        
    
        private void UserControl_SizeChanged(object sender, SizeChangedEventArgs e)
        {
           
       

        }




      


    }
}
