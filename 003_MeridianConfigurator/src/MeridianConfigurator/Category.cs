/*
 * Keeps an in-memory tree of categories in step with an XML price-list document, with each node
 * holding its subcategories, products and group attributes, and also presents the tree through the
 * RSaleProdCategEquivalence and IComponent interfaces. A tree is built either by reading an
 * existing XML document, where the element constructor recurses into child elements, or by
 * importing a COM category hierarchy, which writes new XML elements as it goes. Most setters write
 * through to CategoryElement, so the XML remains the persisted form, while Printer, Discount and
 * PriceListEx fall back up the parent chain. The create and delete methods change the in-memory
 * lists and the XML children together so the two stay aligned.
 */
using System;
using System.Collections;
using System.Xml;
using System.Drawing;
using System.Data.OleDb;
using System.Collections.Generic;
using ORDERSERVERLib;
using PRESISTENTCOMLib;
using System.Runtime.InteropServices;
using RESTAURANTLib;
using COMPOSITEINTRFLib;
using System.Linq;

namespace MeridianConfigurator
{
    #region Documentation for Class Category
    /************************************************************************************************************
     * Class: Category
     * 
     * Purpose: Defines a category that can contain other categories and products
     * 
    *************************************************************************************************************/
    #endregion
    public class Category : RSaleProdCategEquivalence, IComponent
    {
        /// <summary>
        /// Cached category GUID; Guid.Empty means it has not yet been read from the CATUID
        /// attribute.
        /// </summary>
        Guid _CATUID = Guid.Empty;
        public ORDERSERVERLib.SaleProdCategory MeridianCategory = null;
        public Category ParentCategory = null;
        /// <summary>
        /// Readonly, so only constructors set it; among them only the XML element constructor
        /// assigns it, so the other constructors leave it at 0.
        /// </summary>
        public readonly int OID = 0;
        public XmlElement CategoryElement = null;
        /// <summary>
        /// Set only on a root built from a document; other categories reach it through the
        /// PriceListEx property, which walks up the parents.
        /// </summary>
        public PriceListEx _PriceListEx = null;

        /// <summary>
        /// Returns only the direct children of this category's own Discounts element, and an empty
        /// list when that element is absent; CategoryElement must be set.
        /// </summary>
        public List<XmlElement> Discounts
        {
            get
            {
                XmlElement discountsElement = CategoryElement.SelectSingleNode("Discounts") as XmlElement;
                List<XmlElement> ret = new List<XmlElement>();
                if (discountsElement == null)
                    return ret;
             
                foreach (XmlElement discountEl in discountsElement.ChildNodes)
                {
                    ret.Add(discountEl);
                }
                return ret;
            }
        }

        /// <summary>
        /// Own discounts come first, followed by the parent's result, which recurses to the root,
        /// so the nearest category's discounts lead the list; duplicates are kept.
        /// </summary>
        public List<XmlElement> AllDiscountsAndParent
        {
            get
            {
                XmlElement discountsElement = CategoryElement.SelectSingleNode("Discounts") as XmlElement;
                List<XmlElement> ret = new List<XmlElement>();
                if (discountsElement != null)
                foreach (XmlElement discountEl in discountsElement.ChildNodes)
                {
                    ret.Add(discountEl);
                }
                if (ParentCategory != null)
                    ret.AddRange(ParentCategory.AllDiscountsAndParent);
                return ret;
            }
        }

        /// <summary>
        /// Parses the CATUID attribute lazily on first read; an attribute that cannot be parsed
        /// leaves Guid.Empty, so the parse is tried again on every later read.
        /// </summary>
        public Guid CATUID
        {
            get 
            {
                if (_CATUID == Guid.Empty && CategoryElement != null)
                {
                    string catUID = CategoryElement.GetAttribute("CATUID");
                    if (!string.IsNullOrEmpty(catUID))
                    {
                        try
                        {
                            // The Guid constructor throws on malformed text; that exception is
                            // swallowed here.
                            _CATUID = new Guid(catUID);
                        }
                        catch (Exception E)
                        {
                        }
                    }
                }
                return _CATUID; 
            }
            set
            {
                _CATUID = value;
                if (CategoryElement != null)
                {
                    CategoryElement.SetAttribute("CATUID", _CATUID.ToString());
                }
            }
        }

        /// <summary>
        /// Depth-first: own discounts, then each subcategory's full result, in SubCategories order.
        /// </summary>
        public List<XmlElement> AllDiscountsAndChilds
        {
            get
            {
                XmlElement discountsElement = CategoryElement.SelectSingleNode("Discounts") as XmlElement;
                List<XmlElement> ret = new List<XmlElement>();
                if (discountsElement != null)
                foreach (XmlElement discountEl in discountsElement.ChildNodes)
                {
                    ret.Add(discountEl);
                }
                if (SubCategories != null)
                {
                    foreach (Category category in SubCategories)
                    {
                        ret.AddRange(category.AllDiscountsAndChilds);
                    }
                }
                return ret;
            }
        }

        /// <summary>
        /// Pre-order collection of the whole subtree: this category's products, then each
        /// subcategory's products recursively.
        /// </summary>
        public List<Product> GetAllProducst()
        {
            List<Product> retVal = new List<Product>();
            retVal.AddRange(Products);
            foreach (Category category in SubCategories)
            {
                retVal.AddRange(category.GetAllProducst());
            }
            return retVal;
        }

        /// <summary>
        /// Own products are searched before any subcategory, and subcategories depth-first, so the
        /// first match in that order wins; returns null when the subtree has no match.
        /// </summary>
        public Product GetProduct(int OID)
        {
            foreach (Product product in Products)
            {
                if (product.OID == OID)
                    return product;
            }
            foreach (Category category in SubCategories)
            {
                Product product = category.GetProduct(OID);
                if (product != null)
                    return product;
            }
            return null;
        }

        public Product GetProduct(Guid productUID)
        {
            foreach (Product product in Products)
            {
                if (product.PRODUID == productUID)
                    return product;
            }
            foreach (Category category in SubCategories)
            {
                Product product = category.GetProduct(productUID);
                if (product != null)
                    return product;
            }
            return null;
        }


        /// <summary>
        /// Flattens the Ingredient items of all own products and takes the first whose PRODUID
        /// matches; only when none matches does it recurse into subcategories in order.
        /// </summary>
        public Ingredient Getingredient(Guid productUID)
        {
            Ingredient retvalue = Products.Select(prod => prod.Ingredients.OfType<Ingredient>())
                                        .SelectMany(prod => prod, (prod, ingr) => new { prod, ingr })
                                        .Where(e => e.ingr.PRODUID == productUID)
                                        .Select(e => e.ingr).FirstOrDefault();
            if (retvalue != null)
                return retvalue;
            foreach (Category category in SubCategories)
            {
                retvalue = category.Getingredient(productUID);
                if (retvalue != null)
                    return retvalue;
            }
            return null;
        }

        public List<GroupAttribute> GroupAttributes = new List<GroupAttribute>();
        /// <summary>
        /// Untyped list whose items are always cast to Category by the loops in this class.
        /// </summary>
        public ArrayList SubCategories = new ArrayList();
        public List<Product> Products = new List<Product>();
        
        /// <summary>
        /// Top-level children of the root are tagged "Category" and deeper ones "SubCategory", so
        /// the tag follows whether this category itself has a parent.
        /// </summary>
        public Category NewSubCategory()
        {
            XmlElement node = null;
            if (ParentCategory != null)
                node = CategoryElement.OwnerDocument.CreateElement("SubCategory");
            else
                node = CategoryElement.OwnerDocument.CreateElement("Category");
            // The element constructor reads these defaults back, so the new category starts named
            // "New" with colour 168/211/255, which is not treated as the all-zero "unset" colour.
            node.InnerXml = "<name>New</name>" + "<RedColor>168</RedColor> " +
                    "<GreenColor>211</GreenColor><BlueColor>255</BlueColor>";
            CategoryElement.AppendChild(node);
            Category subCategory = new Category(node, this);
            SubCategories.Add(subCategory);
            return subCategory;
        }

        /// <summary>
        /// The new product element gets its name from a resource and a fresh PRODUID, so it never
        /// collides with an existing product's GUID.
        /// </summary>
        public Product NewProduct()
        {
            XmlElement node = CategoryElement.OwnerDocument.CreateElement("product");
            node.InnerXml = "<name>" + Properties.Resources.NewItem + "</name>";
            CategoryElement.AppendChild(node);
            Product product = new Product(this, node);
            product.PRODUID = Guid.NewGuid();
            Products.Add(product);
            return product;
        }
        /// <summary>
        /// Group attribute elements are placed before the first product element so that they
        /// precede products in the XML; Products[0].ProductElement must be a child of
        /// CategoryElement for InsertBefore to work.
        /// </summary>
        public GroupAttribute NewGroupAttribute()
        {
            XmlElement node = CategoryElement.OwnerDocument.CreateElement("GroupAttribute");
            if (Products.Count > 0)
                CategoryElement.InsertBefore(node, Products[0].ProductElement);
            else
                CategoryElement.AppendChild(node);
            GroupAttribute groupAttribute = new GroupAttribute(this, node);
            groupAttribute.Name = "new attribute";
            GroupAttributes.Add(groupAttribute);
            return groupAttribute;
        }
        /// <summary>
        /// The XML element is detached from whatever node is its parent, so it must still be
        /// attached when this runs.
        /// </summary>
        public void DeleteProduct(Product product)
        {
            if (Products.Contains(product))
                Products.Remove(product);
            product.ProductElement.ParentNode.RemoveChild(product.ProductElement);
        }
        public void DeleteGoupAttribute(GroupAttribute groupAttribute)
        {
            if (GroupAttributes.Contains(groupAttribute))
                GroupAttributes.Remove(groupAttribute);
            groupAttribute.GroupAttributeElement.ParentNode.RemoveChild(groupAttribute.GroupAttributeElement);
        }

        /// <summary>
        /// An element that is already detached is ignored entirely, list included.
        /// </summary>
        public void DeleteSubCategory(Category category)
        {
            if(category.CategoryElement.ParentNode != null)
            {
                if (SubCategories.Contains(category))
                    SubCategories.Remove(category);
                category.CategoryElement.ParentNode.RemoveChild(category.CategoryElement);
            }
        }

        /// <summary>
        /// Builds this category and its whole subtree from a COM category, creating XML as it goes;
        /// when element is the document root, XMLDocument is set, which routes Name to the
        /// PriceListName attribute.
        /// </summary>
        public Category(XmlElement element, RSaleProdCategEquivalence category, Category parentCategory, RESTAURANTLib.RPriceList priceList)
        {
            if (element.OwnerDocument.DocumentElement == element)
                XMLDocument = element.OwnerDocument;
            ParentCategory = parentCategory;
            CategoryElement = element;

            if (parentCategory != null)
            {
                // Name for non-root categories goes through the setter, which overwrites the
                // placeholder "name" element created by the parent.
                Name = (category as ISharePersistObj).Name;
                // Only the OID attribute is written here; the readonly OID field stays 0 in this
                // constructor.
                element.SetAttribute("OID", (category as ISharePersistObj).IntOID.ToString());
                // Product.maxOID tracks the largest imported OID, for example a category with
                // IntOID 12 raises a maximum of 10 to 12.
                if ((category as ISharePersistObj).IntOID > Product.maxOID)
                    Product.maxOID = (category as ISharePersistObj).IntOID;
                // The Color setter overwrites the placeholder RedColor/GreenColor/BlueColor
                // children that the parent created.
                this.Color = Color.FromArgb(category.RedColor, category.GreenColor, category.BlueColor);
            }
            else
                _Name = (category as ISharePersistObj).Name;

            IPsetItemCol cats = category.GetCollection();
            int numCategories = cats.Count();
            // COM collections are 1-based, hence Item(i + 1); each child gets a placeholder
            // element that is appended before the recursive constructor fills it, and a failure on
            // one child skips only that child.
            for (int i = 0; i != cats.Count(); i++)
            {
                try
                {
                    RSaleProdCategEquivalence curCategory = cats.Item(i + 1) as RSaleProdCategEquivalence;
                    string name = (curCategory as ISharePersistObj).Name;
                    XmlElement subElement = null;

                    // The tag choice uses this category's parent, matching the rule in
                    // NewSubCategory.
                    if (ParentCategory != null)
                        subElement = CategoryElement.OwnerDocument.CreateElement("SubCategory");
                    else
                        subElement = CategoryElement.OwnerDocument.CreateElement("Category");
                    subElement.InnerXml = "<name>New</name>" + "<RedColor>168</RedColor> "
                                          + "<GreenColor>211</GreenColor><BlueColor>255</BlueColor>";
                    CategoryElement.AppendChild(subElement);
                    SubCategories.Add(new Category(subElement, curCategory, this, priceList));
                }
                catch (Exception exc)
                {
                }
            }

            RMatProdCollection matProdCol = category.theProdCollection;
            // numCategories is reused here as the product count for the loop below.
            numCategories = matProdCol.Count;

            // When the COM category has a source category, a CATUID is ensured and pushed to that
            // source's GOID so the two sides can be matched.
            if (category.the_RSaleProdCategory != null)
            {
                if (CATUID == Guid.Empty)
                    CATUID = Guid.NewGuid();
                category.the_RSaleProdCategory.GOID = CATUID.ToString();
            }
            // we need to get the print order and printer if exists before getting the products            
            PrintOrder = 0;
            Printer = "";

            // PrintOrder is copied from the COM category only on the first product, so a category
            // with no products keeps PrintOrder 0.
            for (int k = 0; k != numCategories; k++)
            {
                try
                {
                    // Products are also fetched 1-based, with the index cast to Int16 as GetAt
                    // expects.
                    RMaterialProduct materialProduct = matProdCol.GetAt((Int16)(k + 1));

                    if (k == 0)
                    {
                        PrintOrder = category.printingOrder;
                    }

                    // Every imported product gets one UTC timestamp as both its synchronization
                    // stamp for the price list row and its change stamp, and its PRODUID is
                    // written back as the COM product's GOID.
                    Product pd = new Product(this, materialProduct, priceList);
                    DateTime dtTimeStamp = DateTime.UtcNow;
                    pd.SetSychronizationTimeStamp(dtTimeStamp, priceList.RowGOID);
                    materialProduct.GOID = pd.PRODUID.ToString();
                    pd.ProductChangeTimeStamp = dtTimeStamp;
                    Products.Add(pd);
                }
                catch (Exception exc)
                {

                }
            }
        }
        /// <summary>
        /// Creates a category with no XML element; every XML write in the property setters is
        /// skipped for such an instance.
        /// </summary>
        public Category(string name, Category category)
        {
            ParentCategory = category;
            _Name = name;
        }

        /// <summary>
        /// Loads a category and its subtree from XML: group attributes first, then HideOnInternet,
        /// then colours, name, products and subcategories in document order, then the OID,
        /// BridgeOID, PrintOrder, Printer and Discount attributes.
        /// </summary>
        public Category(XmlElement element, Category category)
        {
            ParentCategory = category;
            CategoryElement = element;

            int iRed = 0;
            int iGreen = 0;
            int iBlue = 0;
            foreach (XmlNode child in element.ChildNodes)
            {
                if (child.Name == "GroupAttribute")
                {
                    GroupAttributes.Add(new GroupAttribute(this, child as XmlElement));
                }
            }
            
            if (!string.IsNullOrEmpty(CategoryElement.GetAttribute("HideOnInternet")))
            {
                try
                {
                    // bool.Parse accepts "True" or "False" in any case; any other text is
                    // swallowed and leaves the default false.
                    _HideOnInternet = bool.Parse(CategoryElement.GetAttribute("HideOnInternet"));
                }
                catch (Exception exc)
                {
                }
            }
            
            foreach (XmlNode child in element.ChildNodes)
            {
                // The colour values are parsed without a guard, so non-numeric text throws out of
                // the constructor.
                if (child.Name == "RedColor")
                    iRed = int.Parse(child.InnerText);
                if (child.Name == "GreenColor")
                    iGreen = int.Parse(child.InnerText);
                if (child.Name == "BlueColor")
                    iBlue = int.Parse(child.InnerText);
                if (child.Name == "name")
                    _Name = child.InnerText;
                if (child.Name == "product")
                {
                    Product product = new Product(this, child as XmlElement);
                    Products.Add(product);
                }
                if (child.Name == "Category" || child.Name == "SubCategory")
                {
                    Category subCategory = new Category(child as XmlElement, this);
                    SubCategories.Add(subCategory);
                }
            }
            // An all-zero or missing colour is treated as unset and becomes white, for example
            // 0/0/0 reads back as 255/255/255.
            _Color = Color.FromArgb(iRed, iGreen, iBlue);
            if (iRed == 0 && iGreen == 0 && iBlue == 0)
                _Color = Color.FromArgb(255, 255, 255);
            try
            {
                //If config exist OID attribute
                if (CategoryElement.Attributes["OID"] != null)
                {
                    OID = Convert.ToInt32(CategoryElement.GetAttribute("OID"), 10);
                    // ProductsUI.priceListObjects keeps one Hashtable per XML document that maps
                    // an OID to its object, and it is created on first use.
                    if (!ProductsUI.priceListObjects.Contains(CategoryElement.OwnerDocument))
                    {
                        ProductsUI.priceListObjects[CategoryElement.OwnerDocument] = new System.Collections.Hashtable();
                    }
                    ProductsUI.ProductsDoc = CategoryElement.OwnerDocument;
                    //The table must not have the same OID in two objects
                    while (((Hashtable)ProductsUI.priceListObjects[CategoryElement.OwnerDocument]).Contains(OID))
                        OID = ProductsUI.ProductNextOID;

                    ((Hashtable)ProductsUI.priceListObjects[CategoryElement.OwnerDocument])[OID] = this;
                    CategoryElement.SetAttribute("OID", OID.ToString());
                }
                else
                {
                    // A missing OID attribute, or one that fails to parse, is replaced by a new
                    // OID from ProductsUI.ProductNextOID.
                    OID = ProductsUI.ProductNextOID;
                    CategoryElement.SetAttribute("OID", OID.ToString());
                }
            }
            catch (Exception ex)
            {
                OID = ProductsUI.ProductNextOID;
                CategoryElement.SetAttribute("OID", OID.ToString());
            }
            try
            {
                //If config exist BridgeOID attribute
                if (CategoryElement.Attributes["BridgeOID"] != null)
                {
                    _BridgeOID = Convert.ToInt32(CategoryElement.GetAttribute("BridgeOID"), 10);
                }
                else
                {
                    // Writing the default 0 when the attribute is missing ensures a BridgeOID
                    // attribute always exists after loading; PrintOrder below follows the same
                    // rule.
                    CategoryElement.SetAttribute("BridgeOID", _BridgeOID.ToString());
                }
            }
            catch (Exception ex)
            {
                CategoryElement.SetAttribute("BridgeOID", _BridgeOID.ToString());
            }

            try
            {
                if (CategoryElement.Attributes["PrintOrder"] != null)
                {
                    _PrintOrder = Convert.ToInt32(CategoryElement.GetAttribute("PrintOrder"), 10);
                }
                else
                {
                    CategoryElement.SetAttribute("PrintOrder", _PrintOrder.ToString());
                }
            }
            catch (Exception ex)
            {
                CategoryElement.SetAttribute("PrintOrder", _PrintOrder.ToString());
            }
            try
            {
                // XmlElement.GetAttribute returns an empty string for a missing attribute, which
                // the Printer getter treats as blank and resolves through the parent; Discount
                // below works the same way.
                _Printer = CategoryElement.GetAttribute("Printer");
            }
            catch (Exception ex)
            {
                CategoryElement.SetAttribute("Printer", _Printer);
            }

            try
            {
                _Discount = CategoryElement.GetAttribute("Discount");
            }
            catch (Exception ex)
            {
                CategoryElement.SetAttribute("Discount", _Discount);
            }
        }

        /// <summary>
        /// Only the root holds a PriceListEx, so every descendant returns the root's value.
        /// </summary>
        public PriceListEx PriceListEx
        {
            get
            {
                if (ParentCategory != null)
                    return ParentCategory.PriceListEx;
                else
                    return _PriceListEx;
            }
        }

        /// <summary>
        /// Root constructor: the document element is this category's element, and only its direct
        /// "Category" children are loaded, each recursively; OID and the other attributes are not
        /// read for the root.
        /// </summary>
        public Category(XmlDocument xmlDocument, Category category, PriceListEx priceListEx)
        {
            _PriceListEx = priceListEx;
            XMLDocument = xmlDocument;
            ParentCategory = category;
            CategoryElement = xmlDocument.DocumentElement;
            foreach (XmlElement child in xmlDocument.DocumentElement.SelectNodes("Category"))
            {
                Category subCategory = new Category(child, this);
                SubCategories.Add(subCategory);
            }
        }
        Color _Color;
        /// <summary>
        /// The setter updates only the colour child elements that already exist and never creates
        /// missing ones, while the cached _Color is always updated.
        /// </summary>
        public Color Color
        {
            get
            {
                return _Color;
            }
            set
            {
                if (CategoryElement != null)
                {
                    foreach (XmlNode child in CategoryElement.ChildNodes)
                    {
                        if (child.Name == "RedColor")
                            child.InnerText = value.R.ToString();
                        if (child.Name == "GreenColor")
                            child.InnerText = value.G.ToString();
                        if (child.Name == "BlueColor")
                            child.InnerText = value.B.ToString();
                    }
                }
                _Color = value;
            }
        }
        
        bool _HideOnInternet = false;
        /// <summary>
        /// Writes "True" or "False" to the HideOnInternet attribute, so CategoryElement must be
        /// set.
        /// </summary>
        public bool HideOnIndernet
        {
            get
            {
                return _HideOnInternet;
            }
            set
            {
                CategoryElement.SetAttribute("HideOnInternet", value.ToString());
                _HideOnInternet = value;
            }
        }

        int _BridgeOID = 0;
        public int BridgeOID
        {
            get
            {
                return _BridgeOID;
            }
            set
            {
                if (CategoryElement != null)
                {
                    CategoryElement.SetAttribute("BridgeOID", value.ToString());
                }
                _BridgeOID = value;
            }
        }

        /// <summary>
        /// Set as a side effect of reading Name: true when the current language differs from the
        /// document Locale and no lg_name entry exists for that language.
        /// </summary>
        public bool UnTranslated = false;

        string _Name;
        /// <summary>
        /// A root with XMLDocument returns the PriceListName attribute; otherwise, when the current
        /// language differs from the document Locale, lg_name/&lt;language&gt; is used, falling
        /// back to "name", and in the default language "name" is used directly. The value found is
        /// cached in _Name.
        /// </summary>
        public string Name
        {
            get
            {
                UnTranslated = false;
                if (XMLDocument != null)
                {
                    return XMLDocument.DocumentElement.GetAttribute("PriceListName");
                }
                else if (CategoryElement != null)
                {
                    string docCulture = CategoryElement.OwnerDocument.DocumentElement.GetAttribute("Locale");
                    string currCulture = LanguageContext.CurrentLanguageName;
                    // Example: with Locale "en" and current language "fr", an lg_name/fr element
                    // gives the name; when lg_name is absent entirely, the last cached _Name is
                    // returned.
                    if (currCulture != null && currCulture != docCulture)
                    {
                        UnTranslated = true;
                        XmlElement lgNames = CategoryElement.SelectSingleNode("lg_name") as XmlElement;
                        if (lgNames != null)
                        {
                            XmlElement lgName = lgNames.SelectSingleNode(currCulture) as XmlElement;
                            if (lgName != null)
                            {
                                _Name = lgName.InnerText;
                                UnTranslated = false;
                                return _Name;
                            }
                            //Locale should be displayed
                            lgNames = CategoryElement.SelectSingleNode("name") as XmlElement;
                            if (lgNames != null)
                            {
                                _Name = lgNames.InnerText;
                                return _Name;
                            }
                        }
                    }
                    else //default culture
                    {
                        XmlElement lgNames = CategoryElement.SelectSingleNode("name") as XmlElement;
                        if (lgNames != null)
                        {
                            _Name = lgNames.InnerText;
                            return _Name;
                        }
                    }
                }
                return _Name;
            }
            set
            {
                // XML is written only when the value differs from the cached _Name; a translated
                // name goes to lg_name/<language> and a default-language name to "name", creating
                // any missing elements.
                if (CategoryElement != null && _Name != value)
                {
                    string docCulture = CategoryElement.OwnerDocument.DocumentElement.GetAttribute("Locale");
                    string currCulture = LanguageContext.CurrentLanguageName;
                    if (currCulture != null && currCulture != docCulture)
                    {
                        XmlElement lgNames = CategoryElement.SelectSingleNode("lg_name") as XmlElement;
                        if (lgNames == null)
                        {
                            lgNames = CategoryElement.OwnerDocument.CreateElement("lg_name");
                            CategoryElement.AppendChild(lgNames);
                        }
                        XmlElement lgName = lgNames.SelectSingleNode(currCulture) as XmlElement;
                        if (lgName == null)
                        {
                            lgName = lgNames.OwnerDocument.CreateElement(currCulture);
                            lgNames.AppendChild(lgName);
                        }
                        lgName.InnerText = value;
                    }
                    else //default culture
                    {
                        XmlElement lgName = CategoryElement.SelectSingleNode("name") as XmlElement;
                        if (lgName == null)
                        {
                            lgName = CategoryElement.OwnerDocument.CreateElement("name");
                            CategoryElement.AppendChild(lgName);
                        }
                        lgName.InnerText = value;
                    }
                }
                // The cache is always updated, and a root also mirrors the value into the
                // PriceListName attribute.
                _Name = value;
                if (XMLDocument != null)
                {
                    XMLDocument.DocumentElement.SetAttribute("PriceListName", value);
                }
            }
        }
        int _PrintOrder = 0;
        public int PrintOrder
        {
            get
            {
                return _PrintOrder;
            }
            set
            {
                _PrintOrder = value;
                if (CategoryElement != null)
                {
                    CategoryElement.SetAttribute("PrintOrder", _PrintOrder.ToString());
                }
            }
        }
        string _Printer = null;
        public string Printer
        {
            get
            {
                // Blank or whitespace-only printers resolve through the parent chain, while the
                // root returns its own value even when blank.
                if ((_Printer == null || _Printer.Trim().Length == 0) && ParentCategory != null)
                {
                    return ParentCategory.Printer;
                }
                return _Printer;
            }
            set
            {
                _Printer = value;
                if (CategoryElement != null)
                {
                    CategoryElement.SetAttribute("Printer", _Printer);
                }
            }
        }
        string _Discount = null;
        public string Discount
        {
            get
            {
                // Resolves like Printer: a blank value is inherited from the nearest ancestor with
                // a non-blank value.
                if ((_Discount == null || _Discount.Trim().Length == 0) && ParentCategory != null)
                {
                    return ParentCategory.Discount;
                }
                return _Discount;
            }
            set
            {
                _Discount = value;
                if (CategoryElement != null)
                {
                    CategoryElement.SetAttribute("Discount", _Discount);
                }
            }
        }
        /// <summary>
        /// Set only for categories built on the document root; its presence changes what Name reads
        /// and writes.
        /// </summary>
        public XmlDocument XMLDocument;

        /// <summary>
        /// Only the XML order changes, and the GroupAttributes list keeps its order; both elements
        /// must be children of CategoryElement.
        /// </summary>
        internal void MoveBeforeGroupAttribute(GroupAttribute groupAttribute, GroupAttribute refGroupAttribute)
        {
            CategoryElement.RemoveChild(groupAttribute.GroupAttributeElement);
            CategoryElement.InsertBefore(groupAttribute.GroupAttributeElement, refGroupAttribute.GroupAttributeElement);
        }

        #region SaleProdCategEquivalence implementation

        /// <summary>
        /// Most interface members below return fixed values and ignore their setters; the
        /// meaningful getters derive their values from this in-memory category.
        /// </summary>
        public int Add(COMPOSITEINTRFLib.IComponent The_component)
        {
            return 0;
        }

        public void AddRMaterialProduct(RESTAURANTLib.RMaterialProduct newProd)
        {
        }

        /// <summary>
        /// The Red, Green and Blue getters read from Color, so they follow the colour loaded from
        /// or written to XML.
        /// </summary>
        public byte BlueColor
        {
            get
            {
                return Color.B;
            }
            set
            {
            }
        }

        public string CategoryCode
        {
            get
            {
                return "";
            }
            set
            {
            }
        }

        public void DeleteRMatProduct(RESTAURANTLib.RMaterialProduct a_matProd)
        {
        }

        public void DeleteRSaleProdCateg(RESTAURANTLib.RSaleProdCategory a_RSaleprodCateg)
        {
        }

        public RESTAURANTLib.RSaleProdCategEquivalence FindCategory(string categCode)
        {
            return null;
        }

        /// <summary>
        /// Wraps the subcategories, which lets a Category tree act as the COM source passed to the
        /// import constructor.
        /// </summary>
        public PRESISTENTCOMLib.IPsetItemCol GetCollection()
        {
            List<ISharePersistObj> list = new List<ISharePersistObj>();
            foreach (Category category in SubCategories)
            {
                list.Add(category as ISharePersistObj);
            }
            return new Collection(list);
        }

        public RESTAURANTLib.RSaleProdCategEquivalence GetEquivCategFromSource(RESTAURANTLib.RSaleProdCategory a_Categ)
        {
            return null;
        }

        public byte GreenColor
        {
            get
            {
                return Color.G;
            }
            set
            {
            }
        }

        /// <summary>
        /// Counts products, whereas GetNumOfContObj counts subcategories.
        /// </summary>
        public int NumOfContObj
        {
            get
            {
                return Products.Count;
            }
            set
            {
            }
        }

        public int PDACategoryColor
        {
            get
            {
                return Color.ToArgb();
            }
            set
            {
            }
        }

        public string PrinterName
        {
            get
            {
                return Printer;
            }
            set
            {
            }
        }

        public byte RedColor
        {
            get
            {
                return Color.R;
            }
            set
            {
            }
        }

        public int Remove(COMPOSITEINTRFLib.IComponent The_component)
        {
            return 0;
        }

        /// <summary>
        /// Returns 1 for the root and 0 for every other category.
        /// </summary>
        public int RootEquivCategory
        {
            get
            {
                if (ParentCategory == null)
                    return 1;
                else
                    return 0;
            }
            set
            {
            }
        }

        public int ScanNumber
        {
            get
            {
                return 0;
            }
            set
            {
            }
        }

        public int printingOrder
        {
            get
            {
                return PrintOrder;
            }
            set
            {
             
            }
        }
        static SynchroForm _synchroForm;
        /// <summary>
        /// Created on first access and then shared by all Category instances.
        /// </summary>
        private static MeridianConfigurator.SynchroForm synchroForm
        {
            get
            {
                if (_synchroForm == null)
                {
                    _synchroForm = new MeridianConfigurator.SynchroForm();
                }
                return _synchroForm;
            }
        }

        /// <summary>
        /// Builds a new COM collection on every read, holding only products that have an
        /// RMaterialProduct.
        /// </summary>
        public RESTAURANTLib.RMatProdCollection theProdCollection
        {
            get
            {
                RESTAURANTLib.RMatProdCollection retVal = (RESTAURANTLib.RMatProdCollection)new RESTAURANTLib.RMatProdCollectionClass();
                foreach (Product product in Products)
                {
                    if (product.RMaterialProduct != null)
                    {
                        retVal.Add(product.RMaterialProduct as RESTAURANTLib.RMaterialProduct);
                    }
                }
                return retVal;
            }
            set
            {

            }
        }

        /// <summary>
        /// Always null, so when a Category is the import source the CATUID and GOID exchange in the
        /// import constructor is skipped.
        /// </summary>
        public RSaleProdCategory the_RSaleProdCategory
        {
            get
            {
                return null;
            }
            set
            {

            }
        }
        #endregion

        #region ISharePersistObj

        public int Delete(int IgnoreRefIntgr)
        {
            return 0;
        }

        public object GetObjectType()
        {
            return null;
        }

        /// <summary>
        /// Exposes the OID that was settled on during loading.
        /// </summary>
        public int IntOID
        {
            get
            {
                return OID;
            }
            set
            {

            }
        }

        public int LockForDelete()
        {
            return 0;
        }

        public void Refresh()
        {
        }

        public int UnlockForDelete()
        {
            return 0;
        }

        public int Update()
        {
            return 0;
        }

        #endregion
        public int GetNumOfContObj()
        {
            return GetCollection().Count();
        }

        /// <summary>
        /// Stamps every product in the subtree with the current UTC time, handling subcategories
        /// before this category's own products; each product takes its own UtcNow reading.
        /// </summary>
        internal void ReSyncProduct()
        {
            foreach (Category cat in SubCategories)
            {
                cat.ReSyncProduct();
            }
            foreach (Product product in Products)
            {
                product.ProductChangeTimeStamp = DateTime.UtcNow;
            }
        }
    }
}
