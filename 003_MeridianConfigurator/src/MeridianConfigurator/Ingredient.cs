/*
 * Wraps one IngredAccompProd XML element and exposes its attributes and child elements as typed
 * properties. Most setters write the new value straight back into the element and, when a Product
 * is attached, stamp its ProductChangeTimeStamp with UTC now, so the XML stays the stored copy.
 * One constructor builds a new element from a price-list record and pushes the generated UID back
 * to that record. The other loads an existing element, writes defaults for missing or unparsable
 * attributes and reserves an OID in the per-document table kept by ProductsUI. Name reads and
 * writes follow the language set through LanguageContext.
 */
using System;
using System.Collections;
using System.Linq;
using System.Xml;

namespace MeridianConfigurator
{
    public class Ingredient
    {
        /// <summary>
        /// Set to true by IngredientCategory for ingredients whose element it appends or wraps
        /// under its category element.
        /// </summary>
        internal bool IngredientUnderCategory = false;
        public XmlElement IngredientElement;
        private int _InitialQuantityCode;
        public int InitialQuantityCode
        {
            get { return _InitialQuantityCode; }
            // Every assignment rewrites the attribute and touches the timestamp, even when the
            // value is unchanged.
            set
            {
                _InitialQuantityCode = value;
                IngredientElement.SetAttribute("InitialQuantityCode", _InitialQuantityCode.ToString());
                if (Product != null)
                {
                    Product.ProductChangeTimeStamp = DateTime.UtcNow;
                }
            }
        }
        private int _QuantityCode;
        public int QuantityCode
        {
            get { return _QuantityCode; }
            set
            {
                // Also driven by Selected, which sets it to 1 or 0.
                _QuantityCode = value;
                IngredientElement.SetAttribute("QuantityCode", _QuantityCode.ToString());
                if (Product != null)
                {
                    Product.ProductChangeTimeStamp = DateTime.UtcNow;
                }
            }
        }
        private double _Price;
        public double Price
        {
            get { return _Price; }
            set
            {
                _Price = value;
                IngredientElement.SetAttribute("Price", _Price.ToString());
                if (Product != null)
                {
                    Product.ProductChangeTimeStamp = DateTime.UtcNow;
                }
            }
        }
        private int _GroupNum;
        public int GroupNum
        {
            get { return _GroupNum; }
            set
            {
                _GroupNum = value;
                // The attribute is named Group, and the loading constructor reads that same name.
                IngredientElement.SetAttribute("Group", _GroupNum.ToString());
                if (Product != null)
                {
                    Product.ProductChangeTimeStamp = DateTime.UtcNow;
                }
            }
        }
        private bool _Selected;
        /// <summary>
        /// Recomputed on every read of Name: true when a current language differs from the document
        /// Locale and no translation for it was found.
        /// </summary>
        public bool UnTranslated = false;


        /// <summary>
        /// Keeps three things in step: the SelectedInPDA and QuantityRange child texts become "1"
        /// or "0", and QuantityCode becomes 1 or 0, which rewrites its own attribute and the
        /// timestamp. Missing children are not created.
        /// </summary>
        public bool Selected
        {
            get { return _Selected; }
            set
            {
                foreach (System.Xml.XmlNode node in IngredientElement.ChildNodes)
                {
                    if (node.Name == "SelectedInPDA")
                    {
                        if (value)
                        {
                            node.InnerText = "1";
                        }
                        else { node.InnerText = "0"; }
                    }
                    if (node.Name == "QuantityRange")
                    {
                        if (value)
                        {
                            node.InnerText = "1";
                        }
                        else { node.InnerText = "0"; }
                    }
                }
                _Selected = value;
                if (value)
                {
                    QuantityCode = 1;
                }
                else { QuantityCode = 0; }
            }
        }


        private string _Name;

        /// <summary>
        /// Raised by the Name setter only when the name actually changes, with the new name as
        /// argument.
        /// </summary>
        public event NameChangedHandle NameChanged;
        public string Name
        {
            // Picks the source by comparing LanguageContext.CurrentLanguageName with the Locale
            // attribute of the document root. With no current language, or the same one, it reads
            // <name>. Otherwise, for example with Locale "el" and current language "en", it
            // returns the lg_name/en text and falls back to <name> when that is missing. If
            // lg_name or the chosen element is absent, the cached _Name is returned unchanged.
            get
            {
                UnTranslated = false;

                string languageName = IngredientElement.OwnerDocument.DocumentElement.GetAttribute("Locale");
                string currentLanguageName = LanguageContext.CurrentLanguageName;
                if (currentLanguageName != null && currentLanguageName != languageName)
                {
                    UnTranslated = true;
                    XmlElement lg_name = IngredientElement.SelectSingleNode("lg_name") as XmlElement;
                    if (lg_name != null)
                    {
                        XmlElement Lname = lg_name.SelectSingleNode(currentLanguageName) as XmlElement;
                        if (Lname != null)
                        {
                            _Name = Lname.InnerText;
                            UnTranslated = false;
                        }
                        else
                        {
                            XmlElement name = IngredientElement.SelectSingleNode("name") as XmlElement;
                            if (name != null)
                            {
                                _Name = name.InnerText;
                            }
                        }
                    }
                }
                else
                {
                    XmlElement element = IngredientElement.SelectSingleNode("name") as XmlElement;
                    if (element != null)
                    {
                        _Name = element.InnerText;
                    }
                }
                return _Name;
            }
            set
            {
                // The comparison uses the cached _Name from the last read or write, not the XML.
                if (_Name != value)
                {
                    
                    foreach (XmlNode node in IngredientElement.ChildNodes)
                    {
                        if (node.Name == "name" && (LanguageContext.CurrentLanguageName == null || LanguageContext.CurrentLanguageName == IngredientElement.OwnerDocument.DocumentElement.GetAttribute("Locale")))
                        {
                            node.InnerText = value;
                            break;
                        }
                    }
                    
                    string languageName = IngredientElement.OwnerDocument.DocumentElement.GetAttribute("Locale");
                    string currentLanguageName = LanguageContext.CurrentLanguageName;
                    // A translated name goes into lg_name/<language>, creating lg_name and the
                    // language element on first use, and leaves <name> alone. Otherwise <name> is
                    // written and created if absent.
                    if (currentLanguageName != null && currentLanguageName != languageName)
                    {
                        XmlElement lg_name = IngredientElement.SelectSingleNode("lg_name") as XmlElement;
                        if (lg_name == null)
                        {
                            lg_name = IngredientElement.OwnerDocument.CreateElement("lg_name");
                            IngredientElement.AppendChild(lg_name);
                        }
                        XmlElement translatedNameElement = lg_name.SelectSingleNode(currentLanguageName) as XmlElement;
                        if (translatedNameElement == null)
                        {
                            translatedNameElement = lg_name.OwnerDocument.CreateElement(currentLanguageName);
                            lg_name.AppendChild(translatedNameElement);
                        }
                        translatedNameElement.InnerText = value;
                    }
                    else
                    {
                        XmlElement nameElement = IngredientElement.SelectSingleNode("name") as XmlElement;
                        if (nameElement == null)
                        {
                            nameElement = IngredientElement.OwnerDocument.CreateElement("name");
                            IngredientElement.AppendChild(nameElement);
                        }
                        nameElement.InnerText = value;
                    }

                    // Only a real rename clears RMaterialProduct and raises NameChanged, while the
                    // timestamp below is stamped even when the value was the same.
                    if (Product != null)
                    {
                        Product.RMaterialProduct = null;
                    }
                    _Name = value;
                    if (NameChanged != null) { NameChanged(this, _Name); }
                }
                if (Product != null)
                {
                    Product.ProductChangeTimeStamp = DateTime.UtcNow;
                }
            }
        }
        public readonly int OID;
        private System.Guid _UID;

        public System.Guid UID
        {
            get
            {
                // Resolved lazily from the UID attribute. A missing or unparsable attribute gets a
                // new random GUID that is written back, so the first read can change the XML and
                // later reads return the same value.
                if (_UID == System.Guid.Empty && IngredientElement != null)
                {
                    string uidstr = IngredientElement.GetAttribute("UID");
                    if (!string.IsNullOrEmpty(uidstr))
                    {
                        try
                        {
                            _UID = new Guid(uidstr);

                        }
                        catch (Exception ex)
                        {
                            _UID = System.Guid.NewGuid();
                            IngredientElement.SetAttribute("UID", _UID.ToString());
                        }
                    }
                    else
                    {
                        _UID = System.Guid.NewGuid();
                        IngredientElement.SetAttribute("UID", _UID.ToString());
                    }
                }
                return _UID;
            }
            set
            {
                _UID = value;
                if (IngredientElement != null) { IngredientElement.SetAttribute("UID", _UID.ToString()); }
                if (Product != null)
                {
                    Product.ProductChangeTimeStamp = DateTime.UtcNow;
                }
            }
        }
        private System.Guid _PRODUID;
        public System.Guid PRODUID
        {
            get
            {
                // Unlike UID, a missing or unparsable attribute is not replaced: the getter
                // returns Guid.Empty and tries to parse again on the next read.
                if (_PRODUID == System.Guid.Empty && IngredientElement != null)
                {
                    string uidstr = IngredientElement.GetAttribute("PRODUID");
                    if (!string.IsNullOrEmpty(uidstr))
                    {
                        try
                        {
                            _PRODUID = new Guid(uidstr);

                        }
                        catch (Exception ex)
                        {
                        }
                    }
                }
                return _PRODUID;
            }
            set
            {
                _PRODUID = value;
                if (IngredientElement != null)
                {
                    IngredientElement.SetAttribute("PRODUID", _PRODUID.ToString());
                }
                if (Product != null)
                {
                    Product.ProductChangeTimeStamp = DateTime.UtcNow;
                }
            }
        }

        private bool _HideFromClient;
        public bool HideFromClient
        {
            get { return _HideFromClient; }
            set
            {
                // Stored as bool.ToString text, which bool.Parse in the loading constructor reads
                // back. Unlike the other setters, this one does not touch the timestamp.
                _HideFromClient = value;
                IngredientElement.SetAttribute("HideFromClient", value.ToString());
            }
        }


        public string CategoryName { get; internal set; }
        /// <summary>
        /// Owner whose timestamp the setters stamp; only the loading constructor assigns it.
        /// </summary>
        internal Product Product;
        /// <summary>
        /// creates new ingredient from price list 
        /// </summary>
        /// <param name="product"></param>
        /// <param name="RIngredAccompProd"></param>
        /// <returns></returns>
        public Ingredient(Product product, RESTAURANTLib.RIngredAccompProd RIngredAccompProd)
        {
            // The element is created in the product's document with default children and appended
            // under its ProductElement; the setters below then fill it in.
            IngredientElement = product.ProductElement.OwnerDocument.CreateElement("IngredAccompProd");
            IngredientElement.InnerXml = "<name>" + Properties.Resources.NewIngredient + "</name>" +
"<BasicProduct>0</BasicProduct>" +
"<SelectedInPDA>0</SelectedInPDA>" +
"<QuantityRange>0</QuantityRange>";
            product.ProductElement.AppendChild(IngredientElement);
            // This constructor leaves the Product field unset, so the setters it calls write the
            // XML but stamp no timestamp.
            this.Name = RIngredAccompProd.Name;
            // CheckInSelection equal to 1 selects it, and any other value clears it; either way
            // QuantityCode is set to 1 or 0 as well.
            if (RIngredAccompProd.CheckInSelection == 1)
            {
                Selected = true;
            }
            else { Selected = false; }
            OID = RIngredAccompProd.IntOID;
            // Keeps Product.maxOID at the largest OID seen.
            if (OID > Product.maxOID) Product.maxOID = OID;
            IngredientElement.SetAttribute("OID", OID.ToString());
            // The price-list price is grossed up by the product's Vat percentage: a price of 10
            // with Vat 24 gives 10 × 1.24 = 12.4.
            Price = RIngredAccompProd.price * (1 + product.Vat / 100.0);
            PRODUID = System.Guid.NewGuid();
            // The new element has no UID attribute, so reading UID here generates and writes one.
            // That value is stored on the price-list record as its GOID before the record is
            // updated.
            RIngredAccompProd.GOID = UID.ToString();
            PRESISTENTCOMLib.ISharePersistObj persistObj = (PRESISTENTCOMLib.ISharePersistObj)RIngredAccompProd;
            persistObj.Name = persistObj.Name;
            persistObj.Update();
        }
        /// <summary>
        /// creates new ingredient from setting 
        /// </summary>
        /// <param name="element"></param>
        /// <param name="product"></param>
        /// <returns></returns>
        public Ingredient(XmlNode element, Product product)
        {
            // Product is assigned first so that setters called during loading can stamp its
            // timestamp.
            this.Product = product;
            IngredientElement = element as XmlElement;
            // Only the name and SelectedInPDA children are read, and the name goes straight into
            // the cache without looking at translations.
            foreach (System.Xml.XmlNode node in element.ChildNodes)
            {
                System.Xml.XmlElement child = node as System.Xml.XmlElement;
                if (child == null) continue;
                if (child.Name == "name")
                {
                    this._Name = child.InnerText;
                }
                if (child.Name == "SelectedInPDA")
                {
                    int sel = Convert.ToInt32(child.InnerText, 10);
             
                    if (sel != 0)
                    {
                        this._Selected = true;
                        // _QuantityCode has not been read from the attribute yet and is still 0. A
                        // selected ingredient therefore always gets QuantityCode 1 through the
                        // setter, which overwrites the stored attribute and stamps the product
                        // before the attribute is read back further down.
                        if (QuantityCode != 1) { QuantityCode = 1; }
                    }
                    else
                    {
                        this._Selected = false;
                    }

            

                }
            }
                // The attributes below follow one pattern: parse when present, otherwise write the
                // default back. A load that completes leaves HideFromClient, Price, OID,
                // QuantityCode, InitialQuantityCode and Group on the element.
                if (IngredientElement.HasAttribute("HideFromClient"))
                {
                    _HideFromClient = bool.Parse(IngredientElement.GetAttribute("HideFromClient"));
                }
                else
                {
                    IngredientElement.SetAttribute("HideFromClient", _HideFromClient.ToString());
                }
                try
                {
                    string priceStr = IngredientElement.GetAttribute("Price");
                    _Price = Convert.ToDouble(IngredientElement.GetAttribute("Price"));

                }
                catch (Exception)
                {
                    IngredientElement.SetAttribute("Price", "0");
                }
                try
                {
                    // OIDs are unique per XML document: ProductsUI.priceListObjects holds one
                    // Hashtable per document that maps each OID to its owner. If another object
                    // already owns the parsed OID, numbers are drawn from
                    // ProductsUI.ProductNextOID until a free one turns up. For example, two
                    // elements both saved with OID 7 load as 7 and a new number. The winner is
                    // registered and written back, and ProductsDoc is set to this document on the
                    // way.
                    OID = Convert.ToInt32(IngredientElement.GetAttribute("OID"), 10);
                    if (!ProductsUI.priceListObjects.Contains(IngredientElement.OwnerDocument))
                        ProductsUI.priceListObjects[IngredientElement.OwnerDocument]=new Hashtable();
                    ProductsUI.ProductsDoc = IngredientElement.OwnerDocument;
                    while ((ProductsUI.priceListObjects[IngredientElement.OwnerDocument] as Hashtable).Contains(OID) && ((ProductsUI.priceListObjects[IngredientElement.OwnerDocument] as Hashtable)[OID] != this))
                        OID = ProductsUI.ProductNextOID;
                    (ProductsUI.priceListObjects[IngredientElement.OwnerDocument] as Hashtable)[OID] = this;
                    IngredientElement.SetAttribute("OID", OID.ToString());
                }
                catch (Exception)
                {
                    // A missing or unparsable OID takes the next OID without being registered in
                    // the per-document table.
                    OID = ProductsUI.ProductNextOID;
                    IngredientElement.SetAttribute("OID", OID.ToString());
                }
                try
                {
                    // For a selected ingredient this reads back the 1 written above. A missing
                    // attribute gets the default 0 written, and an unparsable one is overwritten
                    // with the current value.
                    if (IngredientElement.HasAttribute("QuantityCode"))
                    { _QuantityCode = Convert.ToInt32(IngredientElement.GetAttribute("QuantityCode"), 10); }
                    else IngredientElement.SetAttribute("QuantityCode", _QuantityCode.ToString());
                }
                catch (Exception)
                {
                    IngredientElement.SetAttribute("QuantityCode", _QuantityCode.ToString());
                }
                try
                {
                    if (IngredientElement.HasAttribute("InitialQuantityCode"))
                    { _InitialQuantityCode = Convert.ToInt32(IngredientElement.GetAttribute("InitialQuantityCode"), 10); }
                    else IngredientElement.SetAttribute("InitialQuantityCode", _InitialQuantityCode.ToString());
                }
                catch (Exception)
                {
                    IngredientElement.SetAttribute("InitialQuantityCode", _InitialQuantityCode.ToString());
                }
                try
                {
                    if (IngredientElement.HasAttribute("Group"))
                    {
                        // An empty Group attribute becomes "0" without throwing; a missing one is
                        // written as 0 too.
                        if (IngredientElement.GetAttribute("Group").Length > 0)
                        { _GroupNum = Convert.ToInt32(IngredientElement.GetAttribute("Group"), 10); }
                        else IngredientElement.SetAttribute("Group", "0");
                    }
                    else IngredientElement.SetAttribute("Group", _GroupNum.ToString());
                }
                catch (Exception)
                {
                    IngredientElement.SetAttribute("Group", _GroupNum.ToString());
                }
        }
    }
}
